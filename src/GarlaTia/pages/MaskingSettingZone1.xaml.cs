using GarlaTia.viewmode;
using System.Windows;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Masking zone 1 page: the 20 EQ bands of a new MaskingEqZone1.
    /// </summary>
    public partial class MaskingSettingZone1 : Page
    {
        public MaskingSettingZone1()
        {
            InitializeComponent();

            MaskingEqZone1 viewModel = new MaskingEqZone1();
            DataContext = viewModel;
        }

        /// <summary>
        /// Hands a slider's Loaded event args to the view model's OnLoaded.
        /// </summary>
        private void sliderLoaded(object sender, RoutedEventArgs e)
        {
            ((MaskingEqZone1)DataContext).OnLoaded.Execute(e);
        }

        /// <summary>
        /// Hands the slider itself to the view model's OnSliderChangedCommand.
        /// </summary>
        private void sliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ((MaskingEqZone1)DataContext).OnSliderChangedCommand.Execute(sender);
        }
    }
}
