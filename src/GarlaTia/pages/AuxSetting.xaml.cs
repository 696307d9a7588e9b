using GarlaTia.viewmode;
using System.Windows;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Aux page over a new AuxBtModeView.
    /// </summary>
    public partial class AuxSetting : Page
    {
        public AuxSetting()
        {
            InitializeComponent();

            AuxBtModeView viewModel = new AuxBtModeView();
            DataContext = viewModel;
        }

        /// <summary>
        /// Hands a slider's Loaded event args to the view model's OnLoaded.
        /// </summary>
        private void sliderLoaded(object sender, RoutedEventArgs e)
        {
            ((AuxBtModeView)DataContext).OnLoaded.Execute(e);
        }

        /// <summary>
        /// Hands the slider itself to the view model's OnSliderChangedCommand.
        /// </summary>
        private void sliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ((AuxBtModeView)DataContext).OnSliderChangedCommand.Execute(sender);
        }
    }
}
