using GarlaTia.viewmode;
using System.Windows;
using System.Windows.Controls;

namespace GarlaTia.pages
{
    /// <summary>
    /// Foot of masking zone 3: Reset EQ and the commissioning ramp, handled by the zone's page.
    /// </summary>
    public partial class MaskingZone3Foot : Page
    {
        public MaskingZone3Foot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the button to the zone's resetEq, which asks its own question before a reset.
        /// </summary>
        private void buttonClick(object sender, RoutedEventArgs e)
        {
            ByPassResetViewMode.m_ByPassReset(sender);
        }
    }
}
