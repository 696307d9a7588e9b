using GarlaTia.mode;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Title of masking zone 1: the project's file name, read when the page is made.
    /// </summary>
    public partial class Zone1Title : Page
    {
        public Zone1Title()
        {
            InitializeComponent();
            fileName.Content = AllData.getInstance().fileName;
        }
    }
}
