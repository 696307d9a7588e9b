/*
 * Exposes the twenty zone-1 masking EQ bands held in the shared AllData singleton as bindable byte
 * properties, and handles the zone's reset and ramp buttons and the marker lines on its sliders.
 * Property maskingEqN reads and writes maskingEqs[N-1].zone1Eq, so the view and every other reader
 * of AllData share the same values. The constructor registers resetEq as the static bypass/reset
 * handler. Two commands, one on slider load and one on value change, keep a Line inside each
 * slider visible only while a slider with maximum 40 sits at 30, which is the value the reset
 * writes.
 */
using System;
using System.Windows;
using System.Windows.Shapes;
using GeneralUI.cls;
using GeneralUI.windows;
using GarlaTia.mode;
using GarlaTia.windows;

namespace GarlaTia.viewmode
{
    /// <summary>
    /// 对应界面的eq的修改
    /// </summary>
    public class MaskingEqZone1 : ViewModeBase
    {
        #region
        /// <summary>
        /// Band 1 maps to element 0. maskingEqs must hold at least twenty entries, or reading or
        /// writing the higher bands throws IndexOutOfRangeException.
        /// </summary>
        public byte maskingEq1
        {
            get
            {
                return AllData.getInstance().maskingEqs[0].zone1Eq;
            }
            set
            {
                // The value is stored directly, then passed to setNotifyChanged with a reference
                // to the same field under this property's name, and that name must match the
                // binding path.
                AllData.getInstance().maskingEqs[0].zone1Eq = value;
                setNotifyChanged("maskingEq1", ref AllData.getInstance().maskingEqs[0].zone1Eq, value);
            }
        }

        /// <summary>
        /// Band 2 maps to element 1 and uses the same write-then-notify steps as band 1.
        /// </summary>
        public byte maskingEq2
        {
            get
            {
                return AllData.getInstance().maskingEqs[1].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[1].zone1Eq = value;
                setNotifyChanged("maskingEq2", ref AllData.getInstance().maskingEqs[1].zone1Eq, value);
            }
        }

        /// <summary>
        /// Each later band follows the same mapping, with an index one less than the band number.
        /// </summary>
        public byte maskingEq3
        {
            get
            {
                return AllData.getInstance().maskingEqs[2].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[2].zone1Eq = value;
                setNotifyChanged("maskingEq3", ref AllData.getInstance().maskingEqs[2].zone1Eq, value);
            }
        }

        public byte maskingEq4
        {
            get
            {
                return AllData.getInstance().maskingEqs[3].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[3].zone1Eq = value;
                setNotifyChanged("maskingEq4", ref AllData.getInstance().maskingEqs[3].zone1Eq, value);
            }
        }
        public byte maskingEq5
        {
            get
            {
                return AllData.getInstance().maskingEqs[4].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[4].zone1Eq = value;
                setNotifyChanged("maskingEq5", ref AllData.getInstance().maskingEqs[4].zone1Eq, value);
            }
        }
        public byte maskingEq6
        {
            get
            {
                return AllData.getInstance().maskingEqs[5].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[5].zone1Eq = value;
                setNotifyChanged("maskingEq6", ref AllData.getInstance().maskingEqs[5].zone1Eq, value);
            }
        }

        public byte maskingEq7
        {
            get
            {
                return AllData.getInstance().maskingEqs[6].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[6].zone1Eq = value;
                setNotifyChanged("maskingEq7", ref AllData.getInstance().maskingEqs[6].zone1Eq, value);
            }
        }
        /// <summary>
        /// Band 8 maps to element 7; the name string passed to setNotifyChanged must change
        /// together with the property name.
        /// </summary>
        public byte maskingEq8
        {
            get
            {
                return AllData.getInstance().maskingEqs[7].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[7].zone1Eq = value;
                setNotifyChanged("maskingEq8", ref AllData.getInstance().maskingEqs[7].zone1Eq, value);
            }
        }

        public byte maskingEq9
        {
            get
            {
                return AllData.getInstance().maskingEqs[8].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[8].zone1Eq = value;
                setNotifyChanged("maskingEq9", ref AllData.getInstance().maskingEqs[8].zone1Eq, value);
            }
        }

        public byte maskingEq10
        {
            get
            {
                return AllData.getInstance().maskingEqs[9].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[9].zone1Eq = value;
                setNotifyChanged("maskingEq10", ref AllData.getInstance().maskingEqs[9].zone1Eq, value);
            }
        }

        public byte maskingEq11
        {
            get
            {
                return AllData.getInstance().maskingEqs[10].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[10].zone1Eq = value;
                setNotifyChanged("maskingEq11", ref AllData.getInstance().maskingEqs[10].zone1Eq, value);
            }
        }
        public byte maskingEq12
        {
            get
            {
                return AllData.getInstance().maskingEqs[11].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[11].zone1Eq = value;
                setNotifyChanged("maskingEq12", ref AllData.getInstance().maskingEqs[11].zone1Eq, value);
            }
        }
        public byte maskingEq13
        {
            get
            {
                return AllData.getInstance().maskingEqs[12].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[12].zone1Eq = value;
                setNotifyChanged("maskingEq13", ref AllData.getInstance().maskingEqs[12].zone1Eq, value);
            }
        }

        /// <summary>
        /// Band 14 maps to element 13; a wrong index here would make this slider edit another
        /// band's value.
        /// </summary>
        public byte maskingEq14
        {
            get
            {
                return AllData.getInstance().maskingEqs[13].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[13].zone1Eq = value;
                setNotifyChanged("maskingEq14", ref AllData.getInstance().maskingEqs[13].zone1Eq, value);
            }
        }
        public byte maskingEq15
        {
            get
            {
                return AllData.getInstance().maskingEqs[14].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[14].zone1Eq = value;
                setNotifyChanged("maskingEq15", ref AllData.getInstance().maskingEqs[14].zone1Eq, value);
            }
        }

        public byte maskingEq16
        {
            get
            {
                return AllData.getInstance().maskingEqs[15].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[15].zone1Eq = value;
                setNotifyChanged("maskingEq16", ref AllData.getInstance().maskingEqs[15].zone1Eq, value);
            }
        }
        public byte maskingEq17
        {
            get
            {
                return AllData.getInstance().maskingEqs[16].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[16].zone1Eq = value;
                setNotifyChanged("maskingEq17", ref AllData.getInstance().maskingEqs[16].zone1Eq, value);
            }
        }
        public byte maskingEq18
        {
            get
            {
                return AllData.getInstance().maskingEqs[17].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[17].zone1Eq = value;
                setNotifyChanged("maskingEq18", ref AllData.getInstance().maskingEqs[17].zone1Eq, value);
            }
        }
        public byte maskingEq19
        {
            get
            {
                return AllData.getInstance().maskingEqs[18].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[18].zone1Eq = value;
                setNotifyChanged("maskingEq19", ref AllData.getInstance().maskingEqs[18].zone1Eq, value);
            }
        }
        /// <summary>
        /// Last band, element 19; the reset below writes all twenty bands.
        /// </summary>
        public byte maskingEq20
        {
            get
            {
                return AllData.getInstance().maskingEqs[19].zone1Eq;
            }
            set
            {
                AllData.getInstance().maskingEqs[19].zone1Eq = value;
                setNotifyChanged("maskingEq20", ref AllData.getInstance().maskingEqs[19].zone1Eq, value);
            }
        }  
        #endregion
        public MaskingEqZone1()
        {
            // Assigning replaces any earlier handler, so whatever ByPassResetViewMode invokes
            // through m_ByPassReset reaches the most recently constructed instance.
            ByPassResetViewMode.m_ByPassReset = new ByPassResetViewMode.ByPassAndReset(resetEq);
        }
        private void resetEq(object sender)
        {
            // The sender must be a CustomButton; its Tag selects the action and is logged first,
            // and Tags other than ResetEq and SCRZone1 do nothing.
            Console.WriteLine("===========================" + (sender as CustomButton).Tag.ToString());
            switch ((sender as CustomButton).Tag.ToString())
            {
                case "ResetEq":
                    if (MessageBoxEx.Question("ResetEq to 0 dB\n are you sure reset?", null))
                    {
                        // After confirmation every band is set to 30, the value the prompt
                        // presents as 0 dB. Each assignment goes through its property, so every
                        // value is stored in AllData and passed to setNotifyChanged by name.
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
                    break;
                case "SCRZone1":
                    // The ramp window opens without blocking and has the top window as owner, so
                    // it stays above that window while the rest of the interface stays usable.
                    SystemCommissioningRamp scr = new SystemCommissioningRamp(0)
                    {
                        Owner = ControlHelper.GetTopWindow()
                    };
                    scr.Show();
                    break;
            }
        }


        #region onLoaded()
        private GeneralCommand m_OnLoaded;
        public GeneralCommand OnLoaded
        {
            get 
            {
                if (m_OnLoaded == null)
                {
                    // Created on first access; the parameter is the slider's Loaded event args,
                    // not the slider itself.
                    m_OnLoaded = new GeneralCommand((param)=>
                        {
                            onLoaded(param);
                        });
                }
                return m_OnLoaded; 
            }
        }
        private void onLoaded(object sender)
        {
            // Source gives the slider that raised Loaded, and the first Line found inside it acts
            // as the marker.
            CustomSlider slider = (sender as RoutedEventArgs).Source as CustomSlider;
            var lines = FindControl.findChildred<Line>(slider);
            // A slider with no Line inside it is left alone.
            if (lines != null && lines.Count > 0)
            {
                int maximum = (int)slider.Maximum;
                // Only sliders whose maximum is 40 are handled: the marker shows at exactly 30 and
                // hides otherwise, so 30 shows it while 29 or 31 hide it. Sliders with any other
                // maximum keep their marker's current visibility.
                if (maximum == 40)
                {
                    if (slider.Value == 30)
                        lines[0].Visibility = Visibility.Visible;
                    else
                        lines[0].Visibility = Visibility.Hidden;
                }
            }
        }

        #endregion

        #region SliderValueChanged

        private GeneralCommand m_SliderChangedCommmand;
        public GeneralCommand OnSliderChangedCommand
        {
            get 
            {
                if (m_SliderChangedCommmand == null)
                {
                    // Unlike OnLoaded, this command receives the CustomSlider itself, so the
                    // binding must pass the slider as the command parameter.
                    m_SliderChangedCommmand = new GeneralCommand((param) =>
                    {
                        SliderChangeValue(param);
                    });
                }
                return m_SliderChangedCommmand; 
            }
        }
        private void SliderChangeValue(object sender)
        {
            // This is a direct cast, so a parameter that is not a CustomSlider throws
            // InvalidCastException instead of being ignored.
            CustomSlider customSlider = (CustomSlider)sender;
            var lines = FindControl.findChildred<Line>(customSlider);
            if (lines != null && lines.Count > 0)
            {
                // Convert.ToByte rounds the double maximum and throws OverflowException outside 0
                // to 255, so slider maxima must fit in a byte; 40.0 gives 40.
                Byte maxValue = Convert.ToByte(customSlider.Maximum);
                if (maxValue == 40)
                {
                    // Repeats the Loaded check on every change, so moving a maximum-40 slider onto
                    // 30 shows the marker and moving it off hides it again.
                    if (customSlider.Value == 30)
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


        #endregion
    }
}
