/*
 * Page code-behind that builds its XAML components first, then sets a new MixerLevelModeView as
 * its data context for binding.
 */
using GarlaTia.viewmode;
using System.Windows;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// MixerLevels.xaml에 대한 상호 작용 논리
    /// </summary>

    public partial class MixerLevels : Page
    {
        public MixerLevels()
        {
            InitializeComponent();
            
            MixerLevelModeView viewModel = new MixerLevelModeView();
            DataContext = viewModel;

        }
    }

}
