/*
 * Binds twenty zone 4 equaliser bands to the shared AllData.maskingEqs entries and answers the
 * zone 4 foot buttons through a static delegate slot. Building an instance stores its resetEq in
 * ByPassResetViewMode.m_ByPassReset, replacing whatever was there, and the foot page's click
 * handler calls that slot with the clicked button. resetEq picks its action from the button's Tag:
 * a confirmed reset sets every band to 30, and the ramp tag opens the commissioning window. The
 * page's slider Loaded and ValueChanged handlers run OnLoaded and OnSliderChangedCommand, which
 * show a slider's zero-mark line only while a slider whose Maximum is 40 sits at 30. Both commands
 * are built on first read and then reused.
 */
using GarlaTia.mode;
using GarlaTia.windows;
using GeneralUI;
using GeneralUI.cls;
using GeneralUI.windows;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Shapes;

namespace GarlaTia.viewmode
{
    /// <summary>
    /// View model for the zone 4 equaliser screen. Each of the twenty band properties reads and
    /// writes the zone4Eq byte of one entry in the shared AllData.maskingEqs list, so these values
    /// are the ones every other user of AllData sees.
    /// </summary>
    public class MaskingEqZone4 : ViewModeBase
    {
        /// <summary>
        /// Band numbers are one higher than list indexes, so maskingEq1 reads entry 0 and
        /// maskingEq20 reads entry 19. The list must hold at least twenty entries or the lookups
        /// throw.
        /// </summary>
        public byte maskingEq1
        {
            get { return AllData.getInstance().maskingEqs[0].zone4Eq; }
            // The shared byte is written before setNotifyChanged is called with a ref to the same
            // field, so AllData holds the new value whatever that call then does. The ref argument
            // needs zone4Eq to be a field, not a property.
            set { AllData.getInstance().maskingEqs[0].zone4Eq = value; setNotifyChanged("maskingEq1", ref AllData.getInstance().maskingEqs[0].zone4Eq, value); }
        }

        public byte maskingEq2
        {
            get { return AllData.getInstance().maskingEqs[1].zone4Eq; }
            set { AllData.getInstance().maskingEqs[1].zone4Eq = value; setNotifyChanged("maskingEq2", ref AllData.getInstance().maskingEqs[1].zone4Eq, value); }
        }

        public byte maskingEq3
        {
            get { return AllData.getInstance().maskingEqs[2].zone4Eq; }
            set { AllData.getInstance().maskingEqs[2].zone4Eq = value; setNotifyChanged("maskingEq3", ref AllData.getInstance().maskingEqs[2].zone4Eq, value); }
        }

        public byte maskingEq4
        {
            get { return AllData.getInstance().maskingEqs[3].zone4Eq; }
            set { AllData.getInstance().maskingEqs[3].zone4Eq = value; setNotifyChanged("maskingEq4", ref AllData.getInstance().maskingEqs[3].zone4Eq, value); }
        }

        public byte maskingEq5
        {
            get { return AllData.getInstance().maskingEqs[4].zone4Eq; }
            set { AllData.getInstance().maskingEqs[4].zone4Eq = value; setNotifyChanged("maskingEq5", ref AllData.getInstance().maskingEqs[4].zone4Eq, value); }
        }

        public byte maskingEq6
        {
            get { return AllData.getInstance().maskingEqs[5].zone4Eq; }
            set { AllData.getInstance().maskingEqs[5].zone4Eq = value; setNotifyChanged("maskingEq6", ref AllData.getInstance().maskingEqs[5].zone4Eq, value); }
        }

        public byte maskingEq7
        {
            get { return AllData.getInstance().maskingEqs[6].zone4Eq; }
            set { AllData.getInstance().maskingEqs[6].zone4Eq = value; setNotifyChanged("maskingEq7", ref AllData.getInstance().maskingEqs[6].zone4Eq, value); }
        }

        public byte maskingEq8
        {
            get { return AllData.getInstance().maskingEqs[7].zone4Eq; }
            set { AllData.getInstance().maskingEqs[7].zone4Eq = value; setNotifyChanged("maskingEq8", ref AllData.getInstance().maskingEqs[7].zone4Eq, value); }
        }

        public byte maskingEq9
        {
            get { return AllData.getInstance().maskingEqs[8].zone4Eq; }
            set { AllData.getInstance().maskingEqs[8].zone4Eq = value; setNotifyChanged("maskingEq9", ref AllData.getInstance().maskingEqs[8].zone4Eq, value); }
        }

        public byte maskingEq10
        {
            get { return AllData.getInstance().maskingEqs[9].zone4Eq; }
            set { AllData.getInstance().maskingEqs[9].zone4Eq = value; setNotifyChanged("maskingEq10", ref AllData.getInstance().maskingEqs[9].zone4Eq, value); }
        }

        public byte maskingEq11
        {
            get { return AllData.getInstance().maskingEqs[10].zone4Eq; }
            set { AllData.getInstance().maskingEqs[10].zone4Eq = value; setNotifyChanged("maskingEq11", ref AllData.getInstance().maskingEqs[10].zone4Eq, value); }
        }

        public byte maskingEq12
        {
            get { return AllData.getInstance().maskingEqs[11].zone4Eq; }
            set { AllData.getInstance().maskingEqs[11].zone4Eq = value; setNotifyChanged("maskingEq12", ref AllData.getInstance().maskingEqs[11].zone4Eq, value); }
        }

        public byte maskingEq13
        {
            get { return AllData.getInstance().maskingEqs[12].zone4Eq; }
            set { AllData.getInstance().maskingEqs[12].zone4Eq = value; setNotifyChanged("maskingEq13", ref AllData.getInstance().maskingEqs[12].zone4Eq, value); }
        }

        public byte maskingEq14
        {
            get { return AllData.getInstance().maskingEqs[13].zone4Eq; }
            set { AllData.getInstance().maskingEqs[13].zone4Eq = value; setNotifyChanged("maskingEq14", ref AllData.getInstance().maskingEqs[13].zone4Eq, value); }
        }

        public byte maskingEq15
        {
            get { return AllData.getInstance().maskingEqs[14].zone4Eq; }
            set { AllData.getInstance().maskingEqs[14].zone4Eq = value; setNotifyChanged("maskingEq15", ref AllData.getInstance().maskingEqs[14].zone4Eq, value); }
        }

        public byte maskingEq16
        {
            get { return AllData.getInstance().maskingEqs[15].zone4Eq; }
            set { AllData.getInstance().maskingEqs[15].zone4Eq = value; setNotifyChanged("maskingEq16", ref AllData.getInstance().maskingEqs[15].zone4Eq, value); }
        }

        public byte maskingEq17
        {
            get { return AllData.getInstance().maskingEqs[16].zone4Eq; }
            set { AllData.getInstance().maskingEqs[16].zone4Eq = value; setNotifyChanged("maskingEq17", ref AllData.getInstance().maskingEqs[16].zone4Eq, value); }
        }

        public byte maskingEq18
        {
            get { return AllData.getInstance().maskingEqs[17].zone4Eq; }
            set { AllData.getInstance().maskingEqs[17].zone4Eq = value; setNotifyChanged("maskingEq18", ref AllData.getInstance().maskingEqs[17].zone4Eq, value); }
        }

        public byte maskingEq19
        {
            get { return AllData.getInstance().maskingEqs[18].zone4Eq; }
            set { AllData.getInstance().maskingEqs[18].zone4Eq = value; setNotifyChanged("maskingEq19", ref AllData.getInstance().maskingEqs[18].zone4Eq, value); }
        }

        /// <summary>
        /// This is the last band, and resetEq names all twenty setters one by one, so a band added
        /// here needs its own line there too.
        /// </summary>
        public byte maskingEq20
        {
            get { return AllData.getInstance().maskingEqs[19].zone4Eq; }
            set { AllData.getInstance().maskingEqs[19].zone4Eq = value; setNotifyChanged("maskingEq20", ref AllData.getInstance().maskingEqs[19].zone4Eq, value); }
        }

        public MaskingEqZone4()
        {
            // The slot holds a single delegate, so each new instance replaces the handler stored
            // before it, and foot clicks reach whichever handler was stored last. Until something
            // is stored the slot is null, and invoking it throws NullReferenceException.
            ByPassResetViewMode.m_ByPassReset = new ByPassResetViewMode.ByPassAndReset(resetEq);
        }

        /// <summary>
        /// Built once on first read; the lambda passes the page's RoutedEventArgs on unchanged.
        /// </summary>
        private GeneralCommand m_OnLoad;
        public GeneralCommand OnLoaded
        {
            get
            {
                if (m_OnLoad == null)
                {
                    m_OnLoad = new GeneralCommand(
                    (param) =>
                    {
                        onLoaded(param);
                    }
                    );
                }
                return m_OnLoad;
            }
        }

        /// <summary>
        /// This is called through the static slot with the clicked button as sender, so sender must
        /// be a CustomButton or the cast throws InvalidCastException.
        /// </summary>
        private void resetEq(object sender)
        {
            // Tag must be non-null. A tag other than "ResetEq" or "SCRZone4" falls through both
            // branches, and nothing happens.
            string tag = ((CustomButton)sender).Tag.ToString();
            if (tag == "ResetEq")
            {
                // Declining leaves every band untouched.
                if (MessageBoxEx.Question("ResetEq to 0 dB\n are you sure reset?") == false)
                {
                    return;
                }
                else
                {
                    // Each band is set through its property rather than the list, so the setter's
                    // setNotifyChanged call runs once per band. 30 is the value at which
                    // onSliderChanged shows the zero-mark line on a slider whose Maximum is 40.
                    maskingEq1 = 30;
                    maskingEq2 = 30;
                    maskingEq3 = 30;
                    maskingEq4 = 30;
                    maskingEq5 = 30;
                    maskingEq6 = 30;
                    maskingEq7 = 30;
                    maskingEq8 = 30;
                    maskingEq9 = 30;
                    maskingEq10 = 30;
                    maskingEq11 = 30;
                    maskingEq12 = 30;
                    maskingEq13 = 30;
                    maskingEq14 = 30;
                    maskingEq15 = 30;
                    maskingEq16 = 30;
                    maskingEq17 = 30;
                    maskingEq18 = 30;
                    maskingEq19 = 30;
                    maskingEq20 = 30;
                }
            }
            else if (tag == "SCRZone4")
            {
                // The ramp window is given one less than the zone number: zone 4 passes 3.
                SystemCommissioningRamp ramp = new SystemCommissioningRamp(3);
                // The ramp window is owned by the top window, so it stays in front of it. Show
                // returns at once, and each click opens another ramp window.
                ramp.Owner = ControlHelper.GetTopWindow();
                ramp.Show();
            }

        }

        /// <summary>
        /// Runs on each slider's Loaded event, so the mark is right before any value change. The
        /// parameter is the event args, and their Source must be the CustomSlider.
        /// </summary>
        private void onLoaded(Object sender)
        {
            CustomSlider slider = (sender as RoutedEventArgs).Source as CustomSlider;
            // The search is depth-first in child order, and each match is listed before its own
            // descendants, so lines[0] is the first Line in the template. A slider with no Line is
            // left alone.
            List<Line> lines = FindControl.findChildred<Line>(slider);
            if (lines != null && lines.Count > 0)
            {
                int iMaximum = (int)slider.Maximum;
                // The (int) cast truncates, so a Maximum of 40.7 still counts as 40. The line of a
                // slider with any other maximum is never touched.
                if (iMaximum == 40)
                {
                    // This is an exact double comparison: 30 shows the line, while 29.9 or 30.1
                    // hides it.
                    if (slider.Value == 30)
                    {
                        lines[0].Visibility = Visibility.Visible;
                    }
                    else
                    {
                        lines[0].Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        /// <summary>
        /// Built once on first read. The page passes the slider itself, not the event args.
        /// </summary>
        private GeneralCommand m_OnSliderChangedCommand;
        public GeneralCommand OnSliderChangedCommand
        {
            get
            {
                if (m_OnSliderChangedCommand == null)
                {
                    m_OnSliderChangedCommand = new GeneralCommand(
                    (param) =>
                    {
                        onSliderChanged(param);
                    }
                    );
                }
                return m_OnSliderChangedCommand;
            }
        }

        /// <summary>
        /// Applies the same rule as onLoaded, but runs on every ValueChanged so the mark follows
        /// the slider. Here the parameter is the slider rather than event args.
        /// </summary>
        private void onSliderChanged(Object sender)
        {
            CustomSlider slider = (CustomSlider)sender;
            List<Line> lines = FindControl.findChildred<Line>(slider);
            if (lines != null && lines.Count > 0)
            {
                // Convert.ToByte rounds instead of truncating, so a Maximum of 39.6 counts as 40
                // here but as 39 in onLoaded. A Maximum above 255 throws OverflowException.
                byte iMaximum = Convert.ToByte(slider.Maximum);
                if (iMaximum == 40)
                {
                    if (slider.Value == 30)
                    {
                        lines[0].Visibility = Visibility.Visible;
                    }
                    else
                    {
                        lines[0].Visibility = Visibility.Hidden;
                    }
                }
            }
        }
    }
}
