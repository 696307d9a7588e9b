using System.Windows;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// MixerLevelFoot.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class MixerLevelFoot : Page
    {
        public MixerLevelFoot()
        {
            // Named label has no data context here; it only shows what the markup sets.
            InitializeComponent();

        }
    }
}
