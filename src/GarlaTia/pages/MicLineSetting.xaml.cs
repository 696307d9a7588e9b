using GeneralUI.cls;
using GarlaTia.viewmode;
using System.Windows;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// MicLineSetting.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MicLineSetting : Page
    {
        /// <summary>
        /// Each page builds its own view model instance, so state kept in it is not shared with
        /// other pages unless it goes through AllData.
        /// </summary>
        public MicLineSetting()
        {
            InitializeComponent();

            // InitializeComponent runs first, so the named controls exist before bindings resolve
            // against this DataContext.
            MicLineViewMode viewModel = new MicLineViewMode();
            DataContext = viewModel;
        }

        /// <summary>
        /// Hands a slider's Loaded event args to the view model's OnLoaded.
        /// </summary>
        private void sliderLoaded(object sender, RoutedEventArgs e)
        {
            ((MicLineViewMode)DataContext).OnLoaded.Execute(e);
        }

        /// <summary>
        /// Hands the slider itself to the view model's OnSliderChangedCommand.
        /// </summary>
        private void sliderValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            ((MicLineViewMode)DataContext).OnSliderChangedCommand.Execute(sender);
        }

    }
}
