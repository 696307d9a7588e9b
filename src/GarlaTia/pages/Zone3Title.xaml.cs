using GarlaTia.mode;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Title of masking zone 3: the project's file name, read when the page is made.
    /// </summary>
    public partial class Zone3Title : Page
    {
        public Zone3Title()
        {
            InitializeComponent();
            fileName.Content = AllData.getInstance().fileName;
        }
    }
}
