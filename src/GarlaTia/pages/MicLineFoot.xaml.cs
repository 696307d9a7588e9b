using GarlaTia.viewmode;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Foot whose Reset EQ asks, then hands the button to the page's reset.
    /// </summary>
    public partial class MicLineFoot : Page
    {
        public MicLineFoot()
        {
            InitializeComponent();
            DataContext = new AuxBtFootViewMode();
        }
    }
}
