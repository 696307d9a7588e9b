using GarlaTia.viewmode;
using System.Windows;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Masking zone 4 page: the 20 EQ bands of a new MaskingEqZone4.
    /// </summary>
    public partial class MaskingSettingZone4 : Page
    {
        public MaskingSettingZone4()
        {
            InitializeComponent();

            MaskingEqZone4 viewModel = new MaskingEqZone4();
            DataContext = viewModel;
        }

        /// <summary>
        /// Hands a slider's Loaded event args to the view model's OnLoaded.
        /// </summary>
        private void sliderLoaded(object sender, RoutedEventArgs e)
        {
            ((MaskingEqZone4)DataContext).OnLoaded.Execute(e);
        }

        /// <summary>
        /// Hands the slider itself to the view model's OnSliderChangedCommand.
        /// </summary>
        private void sliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ((MaskingEqZone4)DataContext).OnSliderChangedCommand.Execute(sender);
        }
    }
}
