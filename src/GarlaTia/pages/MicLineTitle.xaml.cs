using GarlaTia.viewmode;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Title of the Mic/Line page: the project's file name and its SHS EQ.
    /// </summary>
    public partial class MicLineTitle : Page
    {
        public MicLineTitle()
        {
            InitializeComponent();
            DataContext = new MicLineTitleModeView();
        }
    }
}
