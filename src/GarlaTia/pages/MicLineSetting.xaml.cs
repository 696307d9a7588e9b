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

    }
}
