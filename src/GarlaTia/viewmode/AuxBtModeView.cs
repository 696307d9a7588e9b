/*
 * Binds a settings screen to the AllData singleton: each property reads or writes one field of
 * that shared object, and every setter passes that field by ref, with the new value, to
 * setNotifyChanged from ViewModeBase. Four zones pack a volume and a flag into one byte each. Five
 * bands each hold a gain and a frequency step. Element 1 of the limiter and filter arrays backs
 * the remaining settings. Lazily built GeneralCommand properties route button presses, text entry
 * and slider events to private handlers, which change values only through these setters, so clamps
 * and notifications still apply.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Shapes;
using GarlaTia.mode;
using GeneralUI.cls;

namespace GarlaTia.viewmode
{
    public class AuxBtModeView : ViewModeBase
    {
        /// <summary>
        /// Each command field stays null until its property is first read, then holds the one
        /// GeneralCommand built there, so every binding gets the same instance.
        /// </summary>
        private GeneralCommand m_addCommand;
        private GeneralCommand m_subCommand;
        private GeneralCommand m_OnLoaded;
        private GeneralCommand m_SliderChangedCommmand;
        private GeneralCommand m_onTextBoxEnter;

        /// <summary>
        /// Zone 1 volume as 0-127, taken from the low seven bits of zoneDatas[0].aux_volue.
        /// </summary>
        public byte auxBtZone1
        {
            get
            {
                // Masking with 127 drops bit 7, so a stored 133 (128 + 5) reads as 5.
                return Convert.ToByte(AllData.getInstance().zoneDatas[0].aux_volue & 127);
            }
            set
            {
                // Example: stored 133 and an incoming 20 give (133 & 128) | (20 & 127) = 128 | 20
                // = 148. An incoming value above 127 loses its top bit, so 200 keeps only 72.
                value = Convert.ToByte((AllData.getInstance().zoneDatas[0].aux_volue & 128) | (value & 127));
                AllData.getInstance().zoneDatas[0].aux_volue = value;
                setNotifyChanged("auxBtZone1", ref AllData.getInstance().zoneDatas[0].aux_volue, value);
                // The byte holds the volume in bits 0-6 and a mute flag in bit 7. Only the volume
                // bits are set, so the flag is kept. The mute property is
                // notified too because it reads the same byte.
                setNotifyChanged("muteAuxBtZone1", ref AllData.getInstance().zoneDatas[0].aux_volue, value);
            }
        }

        /// <summary>
        /// Same packing as auxBtZone1, applied to zoneDatas[1]; auxBtZone3 and auxBtZone4 repeat it
        /// for indexes 2 and 3.
        /// </summary>
        public byte auxBtZone2
        {
            get
            {
                return Convert.ToByte(AllData.getInstance().zoneDatas[1].aux_volue & 127);
            }
            set
            {
                value = Convert.ToByte((AllData.getInstance().zoneDatas[1].aux_volue & 128) | (value & 127));
                AllData.getInstance().zoneDatas[1].aux_volue = value;
                setNotifyChanged("auxBtZone2", ref AllData.getInstance().zoneDatas[1].aux_volue, value);
                setNotifyChanged("muteAuxBtZone2", ref AllData.getInstance().zoneDatas[1].aux_volue, value);
            }
        }

        public byte auxBtZone3
        {
            get
            {
                return Convert.ToByte(AllData.getInstance().zoneDatas[2].aux_volue & 127);
            }
            set
            {
                value = Convert.ToByte((AllData.getInstance().zoneDatas[2].aux_volue & 128) | (value & 127));
                AllData.getInstance().zoneDatas[2].aux_volue = value;
                setNotifyChanged("auxBtZone3", ref AllData.getInstance().zoneDatas[2].aux_volue, value);
                setNotifyChanged("muteAuxBtZone3", ref AllData.getInstance().zoneDatas[2].aux_volue, value);
            }
        }

        public byte auxBtZone4
        {
            get
            {
                return Convert.ToByte(AllData.getInstance().zoneDatas[3].aux_volue & 127);
            }
            set
            {
                value = Convert.ToByte((AllData.getInstance().zoneDatas[3].aux_volue & 128) | (value & 127));
                AllData.getInstance().zoneDatas[3].aux_volue = value;
                setNotifyChanged("auxBtZone4", ref AllData.getInstance().zoneDatas[3].aux_volue, value);
                setNotifyChanged("muteAuxBtZone4", ref AllData.getInstance().zoneDatas[3].aux_volue, value);
            }
        }

        /// <summary>
        /// Flag for zone 1 in bit 7 of the byte that auxBtZone1 also uses; muteAuxBtZone2 to
        /// muteAuxBtZone4 repeat this for zoneDatas[1] to zoneDatas[3].
        /// </summary>
        public byte muteAuxBtZone1
        {
            get
            {
                // Returns the whole byte with bit 7 included, so a stored 133 reads as 133 here
                // but as 5 through auxBtZone1.
                return AllData.getInstance().zoneDatas[0].aux_volue;
            }
            set
            {
                byte data = 0;
                // Only an incoming 1 clears bit 7 and keeps the seven volume bits; 0 and every
                // other value set it. So 133 with value 1 becomes 5, and 5 with value 0 becomes
                // 133.
                if (value == 1)
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[0].aux_volue & 127);
                }
                else
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[0].aux_volue | 128);
                }
                setNotifyChanged("muteAuxBtZone1", ref AllData.getInstance().zoneDatas[0].aux_volue, data);
            }
        }

        public byte muteAuxBtZone2
        {
            get
            {
                return AllData.getInstance().zoneDatas[1].aux_volue;
            }
            set
            {
                byte data = 0;
                if (value == 1)
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[1].aux_volue & 127);
                }
                else
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[1].aux_volue | 128);
                }
                setNotifyChanged("muteAuxBtZone2", ref AllData.getInstance().zoneDatas[1].aux_volue, data);
            }
        }

        public byte muteAuxBtZone3
        {
            get
            {
                return AllData.getInstance().zoneDatas[2].aux_volue;
            }
            set
            {
                byte data = 0;
                if (value == 1)
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[2].aux_volue & 127);
                }
                else
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[2].aux_volue | 128);
                }
                setNotifyChanged("muteAuxBtZone3", ref AllData.getInstance().zoneDatas[2].aux_volue, data);
            }
        }

        public byte muteAuxBtZone4
        {
            get
            {
                return AllData.getInstance().zoneDatas[3].aux_volue;
            }
            set
            {
                byte data = 0;
                if (value == 1)
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[3].aux_volue & 127);
                }
                else
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[3].aux_volue | 128);
                }
                setNotifyChanged("muteAuxBtZone4", ref AllData.getInstance().zoneDatas[3].aux_volue, data);
            }
        }

        /// <summary>
        /// Gain of band 1, stored in auxFrequencyEqs[0].eq; bands 2 to 5 use indexes 1 to 4, and
        /// ResetEq sets all five to 24.
        /// </summary>
        public byte auxBtEq1
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[0].eq;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[0].eq = value;
                setNotifyChanged("auxBtEq1", ref AllData.getInstance().auxFrequencyEqs[0].eq, value);
            }
        }

        public byte auxBtEq2
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[1].eq;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[1].eq = value;
                setNotifyChanged("auxBtEq2", ref AllData.getInstance().auxFrequencyEqs[1].eq, value);
            }
        }

        public byte auxBtEq3
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[2].eq;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[2].eq = value;
                setNotifyChanged("auxBtEq3", ref AllData.getInstance().auxFrequencyEqs[2].eq, value);
            }
        }

        public byte auxBtEq4
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[3].eq;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[3].eq = value;
                setNotifyChanged("auxBtEq4", ref AllData.getInstance().auxFrequencyEqs[3].eq, value);
            }
        }

        public byte auxBtEq5
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[4].eq;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[4].eq = value;
                setNotifyChanged("auxBtEq5", ref AllData.getInstance().auxFrequencyEqs[4].eq, value);
            }
        }

        /// <summary>
        /// Frequency step of band 1, in the same auxFrequencyEqs[0] element whose eq auxBtEq1
        /// holds. The setter takes any ushort; only the step buttons hold it to 0-366.
        /// </summary>
        public ushort auxBtFq1
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[0].frequency;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[0].frequency = value;
                setNotifyChanged("auxBtFq1", ref AllData.getInstance().auxFrequencyEqs[0].frequency, value);
            }
        }

        public ushort auxBtFq2
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[1].frequency;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[1].frequency = value;
                setNotifyChanged("auxBtFq2", ref AllData.getInstance().auxFrequencyEqs[1].frequency, value);
            }
        }

        public ushort auxBtFq3
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[2].frequency;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[2].frequency = value;
                setNotifyChanged("auxBtFq3", ref AllData.getInstance().auxFrequencyEqs[2].frequency, value);
            }
        }

        public ushort auxBtFq4
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[3].frequency;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[3].frequency = value;
                setNotifyChanged("auxBtFq4", ref AllData.getInstance().auxFrequencyEqs[3].frequency, value);
            }
        }

        public ushort auxBtFq5
        {
            get
            {
                return AllData.getInstance().auxFrequencyEqs[4].frequency;
            }
            set
            {
                AllData.getInstance().auxFrequencyEqs[4].frequency = value;
                setNotifyChanged("auxBtFq5", ref AllData.getInstance().auxFrequencyEqs[4].frequency, value);
            }
        }

        /// <summary>
        /// Backed by element 1 of limiterVoxSence, as voxSence is; the setter stores any byte
        /// unchanged.
        /// </summary>
        public byte limiter
        {
            get
            {
                return AllData.getInstance().limiterVoxSence[1].limiter;
            }
            set
            {
                AllData.getInstance().limiterVoxSence[1].limiter = value;
                setNotifyChanged("limiter", ref AllData.getInstance().limiterVoxSence[1].limiter, value);
            }
        }

        /// <summary>
        /// Shows the stored level to the view as an index 0-3 and turns an index back into one of
        /// four stored levels.
        /// </summary>
        public byte voxSence
        {
            get
            {
                byte index = 0;
                // Mapping: 0 to 0, 24 to 1, 48 to 2, 60 to 3. Any other stored level reads as
                // index 0.
                switch (AllData.getInstance().limiterVoxSence[1].voxSence)
                {
                    case 0:
                        index = 0;
                        break;
                    case 24:
                        index = 1;
                        break;
                    case 48:
                        index = 2;
                        break;
                    case 60:
                        index = 3;
                        break;
                    default:
                        break;
                }
                return index;
            }
            set
            {
                byte level = 0;
                // Reverse mapping; an index outside 0-3 leaves level at 0, so setting 7 stores 0.
                switch (value)
                {
                    case 0:
                        level = 0;
                        break;
                    case 1:
                        level = 24;
                        break;
                    case 2:
                        level = 48;
                        break;
                    case 3:
                        level = 60;
                        break;
                    default:
                        break;
                }
                AllData.getInstance().limiterVoxSence[1].voxSence = level;
                setNotifyChanged("voxSence", ref AllData.getInstance().limiterVoxSence[1].voxSence, level);
            }
        }

        /// <summary>
        /// High-pass frequency step, kept in hiLowPasssAndByPass[1].
        /// </summary>
        public ushort hiPass
        {
            get
            {
                return AllData.getInstance().hiLowPasssAndByPass[1].hiFrequency;
            }
            set
            {
                // Clamps into 6-286, so 3 stores 6, 300 stores 286 and 100 stores 100. addHPF
                // tests against 366, so at 286 a press asks for 287 and the clamp keeps 286.
                ushort hifrequenecy = 6;
                if (value < 6)
                {
                    hifrequenecy = 6;
                }
                else if (value > 286)
                {
                    hifrequenecy = 286;
                }
                else
                {
                    hifrequenecy = value;
                }
                AllData.getInstance().hiLowPasssAndByPass[1].hiFrequency = hifrequenecy;
                setNotifyChanged("hiPass", ref AllData.getInstance().hiLowPasssAndByPass[1].hiFrequency, hifrequenecy);
            }
        }

        /// <summary>
        /// On/off byte for the high-pass filter, stored without checks; ResetEq sets both this and
        /// lowPassOnOff to 1.
        /// </summary>
        public byte hiPassOnOff
        {
            get
            {
                return AllData.getInstance().hiLowPasssAndByPass[1].hiOnOff;
            }
            set
            {
                AllData.getInstance().hiLowPasssAndByPass[1].hiOnOff = value;
                setNotifyChanged("hiPassOnOff", ref AllData.getInstance().hiLowPasssAndByPass[1].hiOnOff, value);
            }
        }

        /// <summary>
        /// Low-pass frequency step, in the same hiLowPasssAndByPass[1] element as hiPass.
        /// </summary>
        public ushort lowPass
        {
            get
            {
                return AllData.getInstance().hiLowPasssAndByPass[1].lowFrequency;
            }
            set
            {
                // Only a lower bound of 16 applies, with no upper clamp, so the 366 that ResetEq
                // writes is stored as given.
                ushort lowfrequency = 16;
                if (value < 16)
                {
                    lowfrequency = 16;
                }
                else
                {
                    lowfrequency = value;
                }
                AllData.getInstance().hiLowPasssAndByPass[1].lowFrequency = lowfrequency;
                setNotifyChanged("lowPass", ref AllData.getInstance().hiLowPasssAndByPass[1].lowFrequency, lowfrequency);
            }
        }

        public byte lowPassOnOff
        {
            get
            {
                return AllData.getInstance().hiLowPasssAndByPass[1].lowOnOff;
            }
            set
            {
                AllData.getInstance().hiLowPasssAndByPass[1].lowOnOff = value;
                setNotifyChanged("lowPassOnOff", ref AllData.getInstance().hiLowPasssAndByPass[1].lowOnOff, value);
            }
        }

        /// <summary>
        /// The command parameter reaches addFun, which acts only when it is the pressed
        /// RepeatButton itself.
        /// </summary>
        public GeneralCommand addCommand
        {
            get
            {
                if (m_addCommand == null)
                {
                    m_addCommand = new GeneralCommand(para =>
                    {
                        addFun(para);
                    });
                }
                return m_addCommand;
            }
        }

        /// <summary>
        /// Same shape as addCommand, routing the pressed RepeatButton to subFun.
        /// </summary>
        public GeneralCommand subCommand
        {
            get
            {
                if (m_subCommand == null)
                {
                    m_subCommand = new GeneralCommand(para =>
                    {
                        subFun(para);
                    });
                }
                return m_subCommand;
            }
        }

        /// <summary>
        /// The parameter must be the RoutedEventArgs of the load event, whose Source onLoaded casts
        /// to CustomSlider.
        /// </summary>
        public GeneralCommand OnLoaded
        {
            get
            {
                if (m_OnLoaded == null)
                {
                    m_OnLoaded = new GeneralCommand(param =>
                    {
                        onLoaded(param);
                    });
                }
                return m_OnLoaded;
            }
        }

        /// <summary>
        /// Unlike OnLoaded, this command expects the CustomSlider itself as its parameter.
        /// </summary>
        public GeneralCommand OnSliderChangedCommand
        {
            get
            {
                if (m_SliderChangedCommmand == null)
                {
                    m_SliderChangedCommmand = new GeneralCommand(param =>
                    {
                        SliderChangeValue(param);
                    });
                }
                return m_SliderChangedCommmand;
            }
        }

        /// <summary>
        /// Expects the TextBox as its parameter; onTextBoxEnter picks the target setting from the
        /// box's Name.
        /// </summary>
        public GeneralCommand OnTextBoxEnter
        {
            get
            {
                if (m_onTextBoxEnter == null)
                {
                    m_onTextBoxEnter = new GeneralCommand(para =>
                    {
                        onTextBoxEnter(para);
                    });
                }
                return m_onTextBoxEnter;
            }
        }

        public AuxBtModeView()
        {
            // m_ByPassReset is reached through the type name, so it is static; each construction
            // overwrites it, and the last instance built is the one whose buttonFunc it holds.
            ByPassResetViewMode.m_ByPassReset = new ByPassResetViewMode.ByPassAndReset(buttonFunc);
        }

        /// <summary>
        /// Steps one setting up by one. The RepeatButton's Tag names the setting; a sender of
        /// another type returns at once, and an unknown Tag does nothing.
        /// </summary>
        private void addFun(object sender)
        {
            RepeatButton btn = sender as RepeatButton;
            if (btn == null)
            {
                return;
            }
            switch (btn.Tag.ToString())
            {
                case "addAuxBt1":
                    // Each band frequency stops at 366: at 365 a press gives 366, and at 366
                    // further presses do nothing.
                    if (auxBtFq1 < 366)
                    {
                        auxBtFq1++;
                    }
                    break;
                case "addAuxBt2":
                    if (auxBtFq2 < 366)
                    {
                        auxBtFq2++;
                    }
                    break;
                case "addAuxBt3":
                    if (auxBtFq3 < 366)
                    {
                        auxBtFq3++;
                    }
                    break;
                case "addAuxBt4":
                    if (auxBtFq4 < 366)
                    {
                        auxBtFq4++;
                    }
                    break;
                case "addAuxBt5":
                    if (auxBtFq5 < 366)
                    {
                        auxBtFq5++;
                    }
                    break;
                // hiPass passes the same 366 test, but its own setter caps it at 286.
                case "addHPF":
                    if (hiPass < 366)
                    {
                        hiPass++;
                    }
                    break;
                case "addLPF":
                    if (lowPass < 366)
                    {
                        lowPass++;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Mirror of addFun for the sub tags, using the same RepeatButton Tag lookup.
        /// </summary>
        private void subFun(object sender)
        {
            RepeatButton btn = sender as RepeatButton;
            if (btn == null)
            {
                return;
            }
            switch (btn.Tag.ToString())
            {
                case "subAuxBt1":
                    // Testing for > 0 before decrementing keeps the ushort from wrapping, since 0
                    // - 1 would store 65535.
                    if (auxBtFq1 > 0)
                    {
                        auxBtFq1--;
                    }
                    break;
                case "subAuxBt2":
                    if (auxBtFq2 > 0)
                    {
                        auxBtFq2--;
                    }
                    break;
                case "subAuxBt3":
                    if (auxBtFq3 > 0)
                    {
                        auxBtFq3--;
                    }
                    break;
                case "subAuxBt4":
                    if (auxBtFq4 > 0)
                    {
                        auxBtFq4--;
                    }
                    break;
                case "subAuxBt5":
                    if (auxBtFq5 > 0)
                    {
                        auxBtFq5--;
                    }
                    break;
                // The > 0 test never blocks hiPass because its setter never stores less than 6; at
                // 6 a press requests 5 and the clamp stores 6 again.
                case "subHPF":
                    if (hiPass > 0)
                    {
                        hiPass--;
                    }
                    break;
                // The same holds for lowPass with its floor of 16: at 16 a press requests 15 and
                // 16 is stored.
                case "subLPF":
                    if (lowPass > 0)
                    {
                        lowPass--;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs as the ByPassResetViewMode callback; the CustomButton's Tag selects the action.
        /// </summary>
        private void buttonFunc(object sender)
        {
            switch ((sender as CustomButton).Tag.ToString())
            {
                case "ResetEq":
                    // Defaults go through the property setters, so each one is passed to
                    // setNotifyChanged and the filter values pass their clamps.
                    auxBtEq1 = 24;
                    auxBtEq2 = 24;
                    auxBtEq3 = 24;
                    auxBtEq4 = 24;
                    auxBtEq5 = 24;
                    // Default band frequency steps are 16, 96, 121, 171 and 226 for bands 1 to 5.
                    auxBtFq1 = 16;
                    auxBtFq2 = 96;
                    auxBtFq3 = 121;
                    auxBtFq4 = 171;
                    auxBtFq5 = 226;
                    // 16 lies inside hiPass's 6-286 range and is stored unchanged; lowPass gets
                    // 366, the top step addLPF reaches.
                    hiPass = 16;
                    lowPass = 366;
                    hiPassOnOff = 1;
                    lowPassOnOff = 1;
                    break;
                // ByPassEq is matched but changes nothing.
                case "ByPassEq":
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the first Line found inside a slider to visible or collapsed when the slider loads,
        /// based on its Maximum and current Value.
        /// </summary>
        private void onLoaded(object sender)
        {
            CustomSlider slider = (sender as RoutedEventArgs).Source as CustomSlider;
            List<Line> zero = FindControl.findChildred<Line>(slider);
            // A slider with no Line child is left alone.
            if (zero != null && zero.Count > 0)
            {
                // Maximum is cast to int, so a fractional maximum is truncated before matching;
                // any maximum other than 48, 60 or 80 leaves the Line as it is.
                switch ((int)slider.Maximum)
                {
                    case 48:
                        // For a maximum of 48, the Line shows only when the value is exactly half,
                        // 24; for 60 and 80 it shows only at the maximum itself.
                        if (slider.Maximum * 0.5 == slider.Value)
                        {
                            zero[0].Visibility = Visibility.Visible;
                        }
                        else
                        {
                            zero[0].Visibility = Visibility.Collapsed;
                        }
                        break;
                    case 60:
                        if (slider.Value == 60)
                        {
                            zero[0].Visibility = Visibility.Visible;
                        }
                        else
                        {
                            zero[0].Visibility = Visibility.Collapsed;
                        }
                        break;
                    case 80:
                        if (slider.Value == 80)
                        {
                            zero[0].Visibility = Visibility.Visible;
                        }
                        else
                        {
                            zero[0].Visibility = Visibility.Collapsed;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the same visibility rule as onLoaded each time the value changes, so the Line
        /// follows the slider.
        /// </summary>
        private void SliderChangeValue(object sender)
        {
            CustomSlider slider = (CustomSlider)sender;
            List<Line> zero = FindControl.findChildred<Line>(slider);
            if (zero != null && zero.Count > 0)
            {
                // Convert.ToByte rounds Maximum to the nearest whole number and throws
                // OverflowException for a maximum outside the byte range.
                switch (Convert.ToByte(slider.Maximum))
                {
                    case 60:
                        if (slider.Value == 60)
                        {
                            zero[0].Visibility = Visibility.Visible;
                        }
                        else
                        {
                            zero[0].Visibility = Visibility.Collapsed;
                        }
                        break;
                    case 48:
                        // Compares with 24 directly, which matches onLoaded's half-of-48 test.
                        if (slider.Value == 24)
                        {
                            zero[0].Visibility = Visibility.Visible;
                        }
                        else
                        {
                            zero[0].Visibility = Visibility.Collapsed;
                        }
                        break;
                    case 80:
                        if (slider.Value == 80)
                        {
                            zero[0].Visibility = Visibility.Visible;
                        }
                        else
                        {
                            zero[0].Visibility = Visibility.Collapsed;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Parses a frequency typed into a TextBox, converts it with fqToFQIndex and stores it in
        /// the setting named by the box's Name.
        /// </summary>
        private void onTextBoxEnter(object para)
        {
            TextBox box = para as TextBox;
            ushort value = 50;
            // Empty text returns before any parsing, leaving every setting unchanged.
            if (box.Text.Equals(""))
            {
                return;
            }
            try
            {
                string str = box.Text;
                // A K or k after at least one character marks thousands. One at position 0 does
                // not count and falls through to the plain parse, which then fails.
                if (str.IndexOf("K") > 0 || str.IndexOf("k") > 0)
                {
                    if (str.IndexOf("K") > 0)
                    {
                        // An upper-case K is looked for first. Everything from the marker on is
                        // dropped, so "2k5" becomes 2000.
                        str = box.Text.Substring(0, box.Text.IndexOf("K"));
                    }
                    else
                    {
                        str = box.Text.Substring(0, box.Text.IndexOf("k"));
                    }
                    // Example: "1.5k" keeps "1.5", and 1.5 * 1000 = 1500. The cast from decimal
                    // throws OverflowException for results above 65535, such as "70k", which the
                    // catch handles.
                    value = (ushort)(Convert.ToDecimal(str) * 1000);
                }
                else
                {
                    // ushort.Parse throws FormatException for text that is not a whole number,
                    // such as "12.5" without a K, and OverflowException above 65535; both land in
                    // the catch.
                    value = ushort.Parse(str);
                }
            }
            catch (Exception)
            {
                // Any parse failure writes "100" into the box and selects it, leaving every stored
                // setting as it was.
                box.Text = "100";
                box.SelectAll();
                return;
            }
            // The parsed value goes through fqToFQIndex and then the target property's setter, so
            // hiPass still clamps to 6-286 and lowPass to at least 16; a Name not listed stores
            // nothing.
            switch (box.Name)
            {
                case "aux1":
                    auxBtFq1 = fqToFQIndex(value, true);
                    break;
                case "aux2":
                    auxBtFq2 = fqToFQIndex(value, true);
                    break;
                case "aux3":
                    auxBtFq3 = fqToFQIndex(value, true);
                    break;
                case "aux4":
                    auxBtFq4 = fqToFQIndex(value, true);
                    break;
                case "aux5":
                    auxBtFq5 = fqToFQIndex(value, true);
                    break;
                case "auxHPF":
                    hiPass = fqToFQIndex(value, true);
                    break;
                case "auxLPF":
                    // Only the low-pass box passes false to fqToFQIndex; every other box passes
                    // true.
                    lowPass = fqToFQIndex(value, false);
                    break;
                default:
                    break;
            }
        }
    }
}
