using GarlaTia.viewmode;
using System.Windows;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Masking zone 3 page: the 20 EQ bands of a new MaskingEqZone3.
    /// </summary>
    public partial class MaskingSettingZone3 : Page
    {
        public MaskingSettingZone3()
        {
            InitializeComponent();

            MaskingEqZone3 viewModel = new MaskingEqZone3();
            DataContext = viewModel;
        }

        /// <summary>
        /// Hands a slider's Loaded event args to the view model's OnLoaded.
        /// </summary>
        private void sliderLoaded(object sender, RoutedEventArgs e)
        {
            ((MaskingEqZone3)DataContext).OnLoaded.Execute(e);
        }

        /// <summary>
        /// Hands the slider itself to the view model's OnSliderChangedCommand.
        /// </summary>
        private void sliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ((MaskingEqZone3)DataContext).OnSliderChangedCommand.Execute(sender);
        }
    }
}
