using GarlaTia.viewmode;
using System.Windows;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Masking zone 2 page: the 20 EQ bands of a new MaskingEqZone2.
    /// </summary>
    public partial class MaskingSettingZone2 : Page
    {
        public MaskingSettingZone2()
        {
            InitializeComponent();

            MaskingEqZone2 viewModel = new MaskingEqZone2();
            DataContext = viewModel;
        }

        /// <summary>
        /// Hands a slider's Loaded event args to the view model's OnLoaded.
        /// </summary>
        private void sliderLoaded(object sender, RoutedEventArgs e)
        {
            ((MaskingEqZone2)DataContext).OnLoaded.Execute(e);
        }

        /// <summary>
        /// Hands the slider itself to the view model's OnSliderChangedCommand.
        /// </summary>
        private void sliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ((MaskingEqZone2)DataContext).OnSliderChangedCommand.Execute(sender);
        }
    }
}
