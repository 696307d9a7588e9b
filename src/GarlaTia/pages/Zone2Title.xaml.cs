using GarlaTia.mode;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Title of masking zone 2: the project's file name, read when the page is made.
    /// </summary>
    public partial class Zone2Title : Page
    {
        public Zone2Title()
        {
            InitializeComponent();
            fileName.Content = AllData.getInstance().fileName;
        }
    }
}
