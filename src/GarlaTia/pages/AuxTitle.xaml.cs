using GarlaTia.viewmode;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Title of the Aux page: the project's file name and its SHS EQ.
    /// </summary>
    public partial class AuxTitle : Page
    {
        public AuxTitle()
        {
            InitializeComponent();
            DataContext = new AuxTitleModeView();
        }
    }
}
