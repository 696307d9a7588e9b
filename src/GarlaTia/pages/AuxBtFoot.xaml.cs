using GarlaTia.viewmode;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Foot whose Reset EQ asks, then hands the button to the page's reset.
    /// </summary>
    public partial class AuxBtFoot : Page
    {
        public AuxBtFoot()
        {
            InitializeComponent();
            DataContext = new AuxBtFootViewMode();
        }
    }
}
