/*
 * Exposes the aux bypass flag, stored in the second entry of the shared AllData instance's
 * hiLowPasssAndByPass list, as a bool for binding. It also offers a command that asks the user to
 * confirm and then passes its parameter to ByPassResetViewMode.m_ByPassReset.
 */
using GeneralUI.cls;
using GeneralUI.windows;
using GarlaTia.mode;

namespace GarlaTia.viewmode
{
    public class AuxBtFootViewMode : ViewModeBase
    {

        public bool auxByPass
        {
            get
            {
                // Only the byte 0x01 reads as true; any other stored value reads as false.
                if (AllData.getInstance().hiLowPasssAndByPass[1].byPassEq == 0x01)
                { return true; }

                return false;
            }
            set
            {
                // True is stored as 0x01 and false as 0x00, so a later read returns the same bool
                // that was set.
                if (value == true)
                { AllData.getInstance().hiLowPasssAndByPass[1].byPassEq = 0x01; }
                else
                { AllData.getInstance().hiLowPasssAndByPass[1].byPassEq = 0x00; }

                setNotifyChanged("auxByPass", ref AllData.getInstance().hiLowPasssAndByPass[1].byPassEq, AllData.getInstance().hiLowPasssAndByPass[1].byPassEq);
            }
        }

        private GeneralCommand m_ButtonClickCommand;
        public GeneralCommand buttonClickCommand
        {
            get
            {
                // The command is created on first access, and later reads return that same
                // instance.
                if (m_ButtonClickCommand == null)
                {
                    m_ButtonClickCommand = new GeneralCommand(
                        (para) =>
                        {
                            buttonFunc(para);
                        }
                        );
                }
                return m_ButtonClickCommand;
            }
        }
        private void buttonFunc(object sender)
        {
            // The reset runs only if the user answers yes to the question box.
            if (MessageBoxEx.Question("ResetEq to 0 dB\n are you sure reset?", null))
            {
                ByPassResetViewMode.m_ByPassReset(sender);
            }
        }
    }
}
