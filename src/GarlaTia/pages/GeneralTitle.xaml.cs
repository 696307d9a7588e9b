using GarlaTia.mode;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Title of the mixer page: the project's file name, read when the page is made; the main
    /// window refreshes the title frame after open, save and reset.
    /// </summary>
    public partial class GeneralTitle : Page
    {
        public GeneralTitle()
        {
            InitializeComponent();
            fileName.Content = AllData.getInstance().fileName;
        }
    }
}
