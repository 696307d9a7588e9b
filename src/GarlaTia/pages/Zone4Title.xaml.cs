using GarlaTia.mode;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Title of masking zone 4: the project's file name, read when the page is made.
    /// </summary>
    public partial class Zone4Title : Page
    {
        public Zone4Title()
        {
            InitializeComponent();
            fileName.Content = AllData.getInstance().fileName;
        }
    }
}
