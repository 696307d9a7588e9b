/*
 * Links a microphone and line settings screen to the object returned by AllData.getInstance().
 * Every property reads and writes a field of that object directly, so this view model keeps no
 * copy of the values. Most setters write the field and then pass the property name, a reference to
 * that field and the new value to setNotifyChanged from ViewModeBase. Commands are created on
 * demand and route button clicks, slider events and text entry to private handlers. Those handlers
 * change values only through the public setters, so clamping and notification still run. The
 * constructor also places a reset handler in a static slot on ByPassResetViewMode.
 */
using System;
using System.Collections.Generic;
using GarlaTia.mode;
using GeneralUI;
using GeneralUI.cls;

namespace GarlaTia.viewmode
{
   public class MicLineViewMode:ViewModeBase
    {
        /// <summary>
        /// Each command field starts null and is filled the first time its public property is read,
        /// so each command object is built once per view model and reused after that.
        /// </summary>
        private GeneralCommand m_addCommand;
        private GeneralCommand m_subCommand;
        private GeneralCommand m_OnLoaded;
        private GeneralCommand m_OnChangedCommand;
        private GeneralCommand m_onTextBoxEnter;

        #region 公共属性
        /// <summary>
        /// Zone level properties 1 to 4 map to zoneDatas[0] to zoneDatas[3]. The getter drops bit 7
        /// with the 0x7F mask, so the result is always 0 to 127. For example, a stored 0x95 reads
        /// as 0x15, which is 21.
        /// </summary>
        public byte micLineZone1
        {

            get
            {
                return Convert.ToByte((AllData.getInstance().zoneDatas[0].mic_volue) & 0x7F);
            }
            set
            {
                // The setter keeps the mute bit and stores the level in the low seven bits.
                // It raises notifications for both the level and the mute property because they
                // share one field.
                value = Convert.ToByte((AllData.getInstance().zoneDatas[0].mic_volue & 0x80) | (value & 0x7F));
                // Worked example: with 0x95 stored and 200 (0xC8) assigned, 0x80 | (0xC8 & 0x7F)
                // gives 0xC8. Bit 7 survives and the level becomes 0x48, which is 72. Input above
                // 127 therefore wraps modulo 128 instead of being clamped.
                AllData.getInstance().zoneDatas[0].mic_volue = value;
                setNotifyChanged<byte>("micLineZone1", ref AllData.getInstance().zoneDatas[0].mic_volue, value);
                setNotifyChanged<byte>("muteMicLineZone1", ref AllData.getInstance().zoneDatas[0].mic_volue, value);
            }
        }

        /// <summary>
        /// Same rules as micLineZone1, applied to zoneDatas[1]. The four zone level properties
        /// differ only in the index and in the names they notify.
        /// </summary>
        public byte micLineZone2
        {

            get
            {
                return Convert.ToByte((AllData.getInstance().zoneDatas[1].mic_volue) & 0x7F);
            }
            set
            {
                value = Convert.ToByte((AllData.getInstance().zoneDatas[1].mic_volue & 0x80) | (value & 0x7F));
                AllData.getInstance().zoneDatas[1].mic_volue = value;
                setNotifyChanged<byte>("micLineZone2", ref AllData.getInstance().zoneDatas[1].mic_volue, value);
                setNotifyChanged<byte>("muteMicLineZone2", ref AllData.getInstance().zoneDatas[1].mic_volue, value);
            }
        }

        public byte micLineZone3
        {

            get
            {
                return Convert.ToByte((AllData.getInstance().zoneDatas[2].mic_volue) & 0x7F);
            }
            set
            {
                value = Convert.ToByte((AllData.getInstance().zoneDatas[2].mic_volue & 0x80) | (value & 0x7F));
                AllData.getInstance().zoneDatas[2].mic_volue = value;
                setNotifyChanged<byte>("micLineZone3", ref AllData.getInstance().zoneDatas[2].mic_volue, value);
                setNotifyChanged<byte>("muteMicLineZone3", ref AllData.getInstance().zoneDatas[2].mic_volue, value);
            }
        }

        public byte micLineZone4
        {

            get
            {
                return Convert.ToByte((AllData.getInstance().zoneDatas[3].mic_volue) & 0x7F);
            }
            set
            {
                value = Convert.ToByte((AllData.getInstance().zoneDatas[3].mic_volue & 0x80) | (value & 0x7F));
                AllData.getInstance().zoneDatas[3].mic_volue = value;
                setNotifyChanged<byte>("micLineZone4", ref AllData.getInstance().zoneDatas[3].mic_volue, value);
                setNotifyChanged<byte>("muteMicLineZone4", ref AllData.getInstance().zoneDatas[3].mic_volue, value);
            }
        }

        /// <summary>
        /// The getter returns the whole stored byte with bit 7 and the level together, not a 0 or 1
        /// flag. A binding therefore sees 0x95, not 1, for a zone whose byte is 0x95, and this
        /// value also changes whenever the level changes.
        /// </summary>
        public byte muteMicLineZone1
        {

            get
            {
                return AllData.getInstance().zoneDatas[0].mic_volue;
            }
            set
            {
                byte data=0;
                // Only the exact value 1 clears bit 7. Any other value, including 0 and 2, sets
                // it. The level bits are kept in both cases: 0x95 with 1 gives 0x15, and 0x15 with
                // 0 gives 0x95.
                if (value==1)
                {
                    data= Convert.ToByte((AllData.getInstance().zoneDatas[0].mic_volue) & 0x7F);
                }
                else
                {
                    data= Convert.ToByte(AllData.getInstance().zoneDatas[0].mic_volue| 0x80);
                    
                }
                // Unlike the level setter, no direct write to the field comes before this call.
                // The new byte is handed to setNotifyChanged with a reference to the field, and
                // only the mute name is passed. The level bits are unchanged, so the matching
                // level property reads the same value.
                setNotifyChanged<byte>("muteMicLineZone1", ref AllData.getInstance().zoneDatas[0].mic_volue, data);
            }
        }

        /// <summary>
        /// Same bit rule as muteMicLineZone1: 1 clears bit 7 of zoneDatas[1].mic_volue and any
        /// other value sets it.
        /// </summary>
        public byte muteMicLineZone2
        {

            get
            {
                return AllData.getInstance().zoneDatas[1].mic_volue;
            }
            set
            {
                byte data = 0;
                if (value == 1)
                {
                    data = Convert.ToByte((AllData.getInstance().zoneDatas[1].mic_volue) & 0x7F);
                }
                else
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[1].mic_volue | 0x80);

                }
                setNotifyChanged<byte>("muteMicLineZone2", ref AllData.getInstance().zoneDatas[1].mic_volue, data);
            }
        }

        /// <summary>
        /// Same bit rule as muteMicLineZone1, applied to zoneDatas[2].
        /// </summary>
        public byte muteMicLineZone3
        {

            get
            {
                return AllData.getInstance().zoneDatas[2].mic_volue;
            }
            set
            {
                byte data = 0;
                if (value == 1)
                {
                    data = Convert.ToByte((AllData.getInstance().zoneDatas[2].mic_volue) & 0x7F);
                }
                else
                {
                    data = Convert.ToByte(AllData.getInstance().zoneDatas[2].mic_volue | 0x80);

                }
                setNotifyChanged<byte>("muteMicLineZone3", ref AllData.getInstance().zoneDatas[2].mic_volue, data);
            }
        }
        /// <summary>
        /// Same bit rule as muteMicLineZone1, applied to zoneDatas[3].
        /// </summary>
        public byte muteMicLineZone4
        {

            get
            {
                return AllData.getInstance().zoneDatas[3].mic_volue;
            }
            set
            {
                byte data = 0;
                if (value==1)
                {
                    data= Convert.ToByte((AllData.getInstance().zoneDatas[3].mic_volue) & 0x7F);
                }
                else
                {
                    data= Convert.ToByte(AllData.getInstance().zoneDatas[3].mic_volue|0x80);
                    
                }
                setNotifyChanged<byte>("muteMicLineZone4", ref AllData.getInstance().zoneDatas[3].mic_volue, data);
            }
        }
        /// <summary>
        /// The five EQ gain properties map to micFrequencyEqs[0] to [4].eq and pass values through
        /// unchanged, with no range check. The reset handler sets each of them to 0x18, which is
        /// 24.
        /// </summary>
        public byte micLineEq1
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[0].eq;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[0].eq = value;
                setNotifyChanged<byte>("micLineEq1", ref AllData.getInstance().micFrequencyEqs[0].eq, value);
            }
        }

        public byte micLineEq2
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[1].eq;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[1].eq = value;
                setNotifyChanged<byte>("micLineEq2", ref AllData.getInstance().micFrequencyEqs[1].eq, value);
            }
        }

        public byte micLineEq3
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[2].eq;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[2].eq = value;
                setNotifyChanged<byte>("micLineEq3", ref AllData.getInstance().micFrequencyEqs[2].eq, value);
            }
        }

        public byte micLineEq4
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[3].eq;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[3].eq = value;
                setNotifyChanged<byte>("micLineEq4", ref AllData.getInstance().micFrequencyEqs[3].eq, value);
            }
        }

        public byte micLineEq5
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[4].eq;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[4].eq = value;
                setNotifyChanged<byte>("micLineEq5", ref AllData.getInstance().micFrequencyEqs[4].eq, value);
            }
        }



        /// <summary>
        /// The five frequency properties store micFrequencyEqs[i].frequency without a range check.
        /// The add and sub handlers keep button steps within 0 to 366. A direct assignment or a
        /// result from fqToFQIndex is stored exactly as given.
        /// </summary>
        public ushort micLineFq1
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[0].frequency;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[0].frequency = value;
                setNotifyChanged<ushort>("micLineFq1", ref AllData.getInstance().micFrequencyEqs[0].frequency, value);
            }
        }

        public ushort micLineFq2
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[1].frequency;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[1].frequency = value;
                setNotifyChanged<ushort>("micLineFq2", ref AllData.getInstance().micFrequencyEqs[1].frequency, value);
            }
        }

        public ushort micLineFq3
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[2].frequency;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[2].frequency = value;
                setNotifyChanged<ushort>("micLineFq3", ref AllData.getInstance().micFrequencyEqs[2].frequency, value);
            }
        }

        public ushort micLineFq4
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[3].frequency;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[3].frequency = value;
                setNotifyChanged<ushort>("micLineFq4", ref AllData.getInstance().micFrequencyEqs[3].frequency, value);
            }
        }

        public ushort micLineFq5
        {

            get
            {
                return AllData.getInstance().micFrequencyEqs[4].frequency;
            }
            set
            {
                AllData.getInstance().micFrequencyEqs[4].frequency = value;
                setNotifyChanged<ushort>("micLineFq5", ref AllData.getInstance().micFrequencyEqs[4].frequency, value);
            }
        }

        public ushort feedBack
        {

            // A stored 0 is replaced by 36 and written back to AllData, so just reading this
            // property can change the shared data.
            get
            {
                if (AllData.getInstance().feedback == 0)
                {
                    AllData.getInstance().feedback = 36;
                }
                // The stored value is mapped to the displayed value in two pieces. Below 121, the
                // range 36..120 is stretched by 145/85 with integer division, so 36 shows 0 and
                // 120 shows 143 (84*145/85 = 143). From 121 up, the display is a plain +24 offset,
                // so 121 shows 145.
                if (AllData.getInstance().feedback < 121)
                {
                    return Convert.ToUInt16(((AllData.getInstance().feedback - 36) * 145)/85);
                }
                else
                {
                    return Convert.ToUInt16(AllData.getInstance().feedback + 24);
                }
            }
            set
            {
                ushort data = 0;
                // This is the inverse mapping. Below 145, the value is scaled by 85/145 and
                // shifted by 36: 100 gives 8500/145 = 58, then 94. From 145 up, the stored value
                // is value - 24, so 145 stores 121. Both steps truncate, so writing 100 reads back
                // as 98, because (94-36)*145/85 = 98.
                if (value<145)
                {
                    data = Convert.ToUInt16((value * 85) / 145 + 36);
                }
                else
                {
                    data = Convert.ToUInt16(value - 24);
                }
                AllData.getInstance().feedback = data;
                setNotifyChanged<ushort>("feedBack", ref AllData.getInstance().feedback, data);
            }
        }

        public byte feedBackOnOff
        {

            get
            {
                return AllData.getInstance().feedBackOnOff;
            }
            set
            {
                // This setter only writes the field and does not call setNotifyChanged, so no
                // change notification is raised from here.
                AllData.getInstance().feedBackOnOff = value;
            }
        }

        /// <summary>
        /// micLineOnOff, auxMuteReceiveOnOff and phantomOnOff pass the byte through unchanged and
        /// notify under their own names. No value range is enforced.
        /// </summary>
        public byte micLineOnOff
        {

            get
            {
                return AllData.getInstance().lineMicOnoff;
            }
            set
            {
                AllData.getInstance().lineMicOnoff = value;
                setNotifyChanged<byte>("micLineOnOff", ref AllData.getInstance().lineMicOnoff, value);
            }
        }

        public byte auxMuteReceiveOnOff
        {

            get
            {
                return AllData.getInstance().auxMuteReceiveOnOff;
            }
            set
            {
                AllData.getInstance().auxMuteReceiveOnOff = value;
                setNotifyChanged<
                    byte>("auxMuteReceiveOnOff", ref AllData.getInstance().auxMuteReceiveOnOff, value);
            }
        }

        public byte phantomOnOff
        {

            get
            {
                return AllData.getInstance().phantomOnOff;
            }
            set
            {
                AllData.getInstance().phantomOnOff = value;
                setNotifyChanged<byte>("phantomOnOff", ref AllData.getInstance().phantomOnOff, value);
            }
        }
        /// <summary>
        /// voxSence and limiter both use entry 0 of limiterVoxSence. No other entry of that array
        /// is read or written in this view model.
        /// </summary>
        public byte voxSence
        {
            get
            {
                return AllData.getInstance().limiterVoxSence[0].voxSence;
            }
            set
            {
                AllData.getInstance().limiterVoxSence[0].voxSence = value;
                setNotifyChanged<byte>("voxSence", ref AllData.getInstance().limiterVoxSence[0].voxSence, value);
            }
        }
        public byte limiter
        {
            get
            {
                return AllData.getInstance().limiterVoxSence[0].limiter;
            }
            set
            {
                AllData.getInstance().limiterVoxSence[0].limiter = value;
                setNotifyChanged<byte>("limiter", ref AllData.getInstance().limiterVoxSence[0].limiter, value);
            }
        }
        public ushort hiPass
        {
            get
            {
                return AllData.getInstance().hiLowPasssAndByPass[0].hiFrequency;
            }
            set
            {
                // Clamps to 6..286: 3 becomes 6, 300 becomes 286 and 100 stays 100. Because of the
                // upper bound, the addHPF step, which checks against 366, writes 287 at 286 and
                // the setter stores 286 again.
                ushort data = 0x06;
                if (value < 6)
                {
                    data = 0x06;
                }
                else if (value > 286)
                {
                    data = 286;
                }
                else
                {
                    data = value;
                }
                AllData.getInstance().hiLowPasssAndByPass[0].hiFrequency = data;
                setNotifyChanged<ushort>("hiPass", ref AllData.getInstance().hiLowPasssAndByPass[0].hiFrequency, data);
            }
        }
        public byte hiPassOnOff
        {
            get
            {
                return AllData.getInstance().hiLowPasssAndByPass[0].hiOnOff;
            }
            set
            {
                AllData.getInstance().hiLowPasssAndByPass[0].hiOnOff = value;
                setNotifyChanged<byte>("hiPassOnOff", ref AllData.getInstance().hiLowPasssAndByPass[0].hiOnOff, value);
            }
        }
        public ushort lowPass
        {
            get
            {
                return AllData.getInstance().hiLowPasssAndByPass[0].lowFrequency;
            }
            set
            {
                // Only a lower bound of 16 applies here, with no upper clamp. The add handler
                // stops at 366, which is also the value the reset handler writes.
                ushort data = 16;
                if (value < 16)
                {
                    data = 16;
                }
                else
                {
                    data = value;
                }
                AllData.getInstance().hiLowPasssAndByPass[0].lowFrequency = data;
                setNotifyChanged<ushort>("lowPass", ref AllData.getInstance().hiLowPasssAndByPass[0].lowFrequency, data);
            }
        }
        /// <summary>
        /// hiPassOnOff and lowPassOnOff use entry 0 of hiLowPasssAndByPass, like hiPass and
        /// lowPass, and store any byte as given.
        /// </summary>
        public byte lowPassOnOff
        {
            get
            {
                return AllData.getInstance().hiLowPasssAndByPass[0].lowOnOff;
            }
            set
            {
                AllData.getInstance().hiLowPasssAndByPass[0].lowOnOff = value;
                setNotifyChanged<byte>("lowPassOnOff", ref AllData.getInstance().hiLowPasssAndByPass[0].lowOnOff, value);
            }
        }
        #endregion
        public MicLineViewMode()
        {
            // m_ByPassReset is a single static field assigned with =. The most recently
            // constructed MicLineViewMode therefore replaces any handler an earlier instance
            // stored there.
            ByPassResetViewMode.m_ByPassReset=new ByPassResetViewMode.ByPassAndReset(byPassReset);
        }
        /// <summary>
        /// Bound to the increment buttons. The lambda forwards the command parameter unchanged, and
        /// addFun expects that parameter to be the RepeatButton itself.
        /// </summary>
        public GeneralCommand addCommand
        {
            get
            {
                if (m_addCommand == null)
                {
                    m_addCommand=new GeneralCommand(para=>{
                        addFun(para);
                    });
                }
                return m_addCommand;
            }
        }
        /// <summary>
        /// Bound to the decrement buttons. The parameter is forwarded to subFun, which has the same
        /// RepeatButton requirement as addFun.
        /// </summary>
        public GeneralCommand subCommand
        {
            get
            {
                if (m_subCommand == null)
                {
                    m_subCommand = new GeneralCommand(para => {
                        subFun(para);
                    });
                }
                return m_subCommand;
            }
        }
        /// <summary>
        /// Forwards its parameter to onLoaded, which expects RoutedEventArgs whose Source is a
        /// CustomSlider.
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
        /// Unlike OnLoaded, this command's parameter must be the CustomSlider itself, because
        /// SliderChangeValue casts it directly.
        /// </summary>
        public GeneralCommand OnSliderChangedCommand
        {
            get
            {
                if (m_OnChangedCommand == null)
                {

                    m_OnChangedCommand = new GeneralCommand(param =>
                    {
                        SliderChangeValue(param);
                    });
                }
                return m_OnChangedCommand;
            }
        }
        /// <summary>
        /// The parameter must be the TextBox being edited. Its Name decides which frequency
        /// property receives the parsed value.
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

        #region private fun
        private void addFun(object sender)
        {
            // The command parameter must be a RepeatButton with a Tag. A button without a Tag
            // returns before anything changes.
            System.Windows.Controls.Primitives.RepeatButton button = sender as System.Windows.Controls.Primitives.RepeatButton;
            if (button.Tag == null)
            {
                return;
            }
            // The Tag string picks the target. Each case reads the current value through the
            // getter, checks it against 366, and writes value + 1 back through the setter so
            // clamping and notification run. Tags not listed fall to default and change nothing.
            switch (button.Tag.ToString())
            {
                case "addMicLine1":
                    if (micLineFq1< 366)
                    {
                        micLineFq1 = (ushort)(micLineFq1 + 1);
                    }
                    break;
                case "addMicLine2":
                    if (micLineFq2 < 366)
                    {
                        micLineFq2 = (ushort)(micLineFq2 + 1);
                    }
                    break;
                case "addMicLine3":
                    if (micLineFq3 < 366)
                    {
                        micLineFq3 = (ushort)(micLineFq3 + 1);
                    }
                    break;
                case "addMicLine4":
                    if (micLineFq4 < 366)
                    {
                        micLineFq4 = (ushort)(micLineFq4 + 1);
                    }
                    break;
                case "addMicLine5":
                    if (micLineFq5 < 366)
                    {
                        micLineFq5 = (ushort)(micLineFq5 + 1);
                    }
                    break;
                case "addHPF":
                    if (hiPass < 366)
                    {
                        hiPass=(ushort)(hiPass + 1);
                    }
                    break;
                case "addLPF":
                    if (lowPass < 366)
                    {
                        lowPass=(ushort)(lowPass + 1);
                    }
                    break;
                default:
                    break;
            }
        }
        private void subFun(object sender)
        {
            System.Windows.Controls.Primitives.RepeatButton button = sender as System.Windows.Controls.Primitives.RepeatButton;
            if (button.Tag == null)
            {
                return;
            }
            // Mirrors addFun with a floor of 0 in place of the ceiling of 366, which also keeps
            // the ushort subtraction from wrapping below zero. For hiPass and lowPass the setters'
            // floors of 6 and 16 are reached first: subtracting at 6 writes 5, and the setter
            // stores 6.
            switch (button.Tag.ToString())
            {
                case "subMicLine1":
                    if (micLineFq1 > 0)
                    {
                        micLineFq1 = (ushort)(micLineFq1 - 1);
                    }
                    break;
                case "subMicLine2":
                    if (micLineFq2 > 0)
                    {
                        micLineFq2 = (ushort)(micLineFq2 - 1);
                    }
                    break;
                case "subMicLine3":
                    if (micLineFq3 > 0)
                    {
                        micLineFq3 = (ushort)(micLineFq3 - 1);
                    }
                    break;
                case "subMicLine4":
                    if (micLineFq4 > 0)
                    {
                        micLineFq4 = (ushort)(micLineFq4 - 1);
                    }
                    break;
                case "subMicLine5":
                    if (micLineFq5 > 0)
                    {
                        micLineFq5 = (ushort)(micLineFq5 - 1);
                    }
                    break;
                case "subHPF":
                    if (hiPass > 0)
                    {
                        hiPass = (ushort)(hiPass - 1);
                    }
                    break;
                case "subLPF":
                    if (lowPass > 0)
                    {
                        lowPass = (ushort)(lowPass - 1);
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// The sender is cast to CustomButton and its Tag selects the action. ResetEq writes
        /// default values through the public setters, so each one runs its own clamping and
        /// notification. ByPassEq is accepted but changes nothing.
        /// </summary>
        private void byPassReset(object sender)
        {
            switch ((sender as CustomButton).Tag.ToString())
            {
                case "ResetEq":
                    {                                              
                        // 0x18 is 24, the value at which a slider with maximum 48 shows its marker
                        // line in onLoaded and SliderChangeValue.
                        micLineEq1 = 0x18;
                        micLineEq2 = 0x18;
                        micLineEq3 = 0x18;
                        micLineEq4 = 0x18;
                        micLineEq5 = 0x18;

                        // Starting values for the five band frequencies. They are stored as given,
                        // because those setters have no range check.
                        micLineFq1 = 16;
                        micLineFq2 = 96;
                        micLineFq3 = 121;
                        micLineFq4 = 171;
                        micLineFq5 = 226;

                        // hiPass 16 lies inside its 6..286 clamp and lowPass 366 is above its
                        // floor of 16, so both are stored unchanged.
                        hiPass = 16;
                        lowPass = 366;

                        hiPassOnOff = 1;
                        lowPassOnOff = 1;
                    }
                    break;
                case "ByPassEq":
                    {
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Makes the first Line found under the slider visible only when the slider sits at its
        /// marker value, and hides it otherwise. The marker is the midpoint 24 for maximum 48 and
        /// the top value for maximum 60 or 80. Other maxima leave the line as it is.
        /// </summary>
        public void onLoaded(object sender)
        {
            // The parameter here is the routed event args, and the slider is taken from its
            // Source, not passed in directly.
            CustomSlider slider = (sender as System.Windows.RoutedEventArgs).Source as CustomSlider;
            List<System.Windows.Shapes.Line> items = FindControl.findChildred<System.Windows.Shapes.Line>(slider);
            // Nothing happens when no Line is found. Only items[0] is used, even if the slider
            // contains several lines.
            if (items!=null&&items.Count>0)
            {
                // The (int) cast truncates the double maximum, so 48.7 would still select case 48.
                switch ((int)slider.Maximum)
                {
                    case 48:
                        if (slider.Maximum * 0.5 == slider.Value)
                        {
                            items[0].Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            items[0].Visibility = System.Windows.Visibility.Hidden;
                        }
                        break;
                    case 60:
                        if (slider.Value == 60)
                        {
                            items[0].Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            items[0].Visibility = System.Windows.Visibility.Hidden;
                        }
                        break;
                    case 80:
                        if (slider.Value == 80)
                        {
                            items[0].Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            items[0].Visibility = System.Windows.Visibility.Hidden;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Applies the same marker rules as onLoaded whenever the slider changes. Here the command
        /// parameter is the slider itself, not event args.
        /// </summary>
        private void SliderChangeValue(object sender)
        {
            CustomSlider slider = (CustomSlider)sender;
            List<System.Windows.Shapes.Line> items = FindControl.findChildred<System.Windows.Shapes.Line>(slider);
            if (items != null && items.Count > 0)
            {
                // The check keeps Convert.ToByte within range, since it throws OverflowException
                // above 255. Sliders with larger maxima are skipped. Convert.ToByte rounds to the
                // nearest whole number, so a maximum of 47.6 matches case 48, while onLoaded's
                // cast would give 47.
                if (slider.Maximum < 255)
                {
                    switch (Convert.ToByte(slider.Maximum))
                    {
                        case 48:
                            if (slider.Value == 24)
                            {
                                items[0].Visibility = System.Windows.Visibility.Visible;
                            }
                            else
                            {
                                items[0].Visibility = System.Windows.Visibility.Hidden;
                            }
                            break;
                        case 60:
                            if (slider.Value == 60)
                            {
                                items[0].Visibility = System.Windows.Visibility.Visible;
                            }
                            else
                            {
                                items[0].Visibility = System.Windows.Visibility.Hidden;
                            }
                            break;
                        case 80:
                            if (slider.Value == 80)
                            {
                                items[0].Visibility = System.Windows.Visibility.Visible;
                            }
                            else
                            {
                                items[0].Visibility = System.Windows.Visibility.Hidden;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Parses a frequency typed into a TextBox, converts it with fqToFQIndex, and stores it in
        /// the property chosen by the box's Name.
        /// </summary>
        private void onTextBoxEnter(object para)
        {
            System.Windows.Controls.TextBox box = para as System.Windows.Controls.TextBox;
            // 50 is only a starting value, because every path that reaches the switch assigns
            // value first.
            ushort value = 50;
            // Empty text leaves every value unchanged. Text made only of spaces is not caught
            // here; it fails in the parser below and ends in the catch block.
            if (box.Text.Equals(""))
            {
                return;
            }
            try
            {
                string str = box.Text;
                // A K or k counts only after the first character (IndexOf > 0). The text before it
                // is parsed as a decimal in the current culture and multiplied by 1000, so 1.5k
                // gives 1500 and 2.3456K gives 2345 after truncation. An uppercase K is searched
                // for first.
                if ((str.IndexOf("K") > 0 || str.IndexOf("k") > 0))
                {
                    if (str.IndexOf("K") > 0)
                    {
                        str = box.Text.Substring(0, box.Text.IndexOf("K"));
                    }
                    else
                    {
                        str = box.Text.Substring(0, box.Text.IndexOf("k"));
                    }
                    value = (ushort)(Convert.ToDecimal(str) * 1000);
                }
                else
                {
                    // Without a suffix, the text must be a whole number from 0 to 65535. Input
                    // such as 1.5, 70000 or a leading K throws and is handled by the catch.
                    value = ushort.Parse(str);
                }
            }
            catch
            {
                // Any parse or range failure, including a K value whose product exceeds 65535 in
                // the decimal-to-ushort cast, resets the text to 100 and selects it. The method
                // then returns before the switch, so no property changes.
                box.Text = "100";
                box.SelectAll();
                return;
            }
            // Only the low-pass box passes false to fqToFQIndex; the others pass true. Results go
            // through the public setters, so hiPass is still clamped to 6..286 and lowPass raised
            // to at least 16. Names not listed are ignored.
            switch (box.Name)
            {
                case "micLine1":
                    micLineFq1 = fqToFQIndex(value, true);
                    break;
                case "micLine2":
                    micLineFq2 = fqToFQIndex(value, true);
                    break;
                case "micLine3":
                    micLineFq3 = fqToFQIndex(value, true);
                    break;
                case "micLine4":
                    micLineFq4 = fqToFQIndex(value, true);
                    break;
                case "micLine5":
                    micLineFq5 = fqToFQIndex(value, true);
                    break;
                case "micLineHPF":
                    hiPass = fqToFQIndex(value, true);
                    break;
                case "micLineLPF":
                    lowPass = fqToFQIndex(value,false);
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
