/*
 * Binds the day and on/off bytes of one of four scrs entries in the shared AllData instance,
 * chosen by the type byte given to the constructor. Each getter and setter switches on that byte
 * to reach the entry, and each setter writes the field and then calls setNotifyChanged with the
 * property name. It also provides a command that closes the window holding the visual passed as
 * its parameter, and a CheckCmd factory.
 */
using GeneralUI.cls;
using GarlaTia.mode;
using System;
using System.Windows;
using System.Windows.Media;

namespace GarlaTia.viewmode
{
    public class ScrViewMode : ViewModeBase
    {
        /// <summary>
        /// Set only by the constructor; 0x00 to 0x03 index scrs[0] to scrs[3].
        /// </summary>
        private byte mType; 
        public byte Day
        {
            get
            {
                // 15 is returned when mType falls outside 0x00 to 0x03. For example, with type 5,
                // Day reads 15.
                byte ret = 15;
                switch (mType)
                {
                    case 0x00: ret = AllData.getInstance().scrs[0].scrDay; break;
                    case 0x01: ret = AllData.getInstance().scrs[1].scrDay; break;
                    case 0x02: ret = AllData.getInstance().scrs[2].scrDay; break;
                    case 0x03: ret = AllData.getInstance().scrs[3].scrDay; break;
                }
                return ret;
            }
            set
            {
                // When mType matches no case, the write is dropped and no notification is raised.
                switch (mType)
                {
                    case 0x00: AllData.getInstance().scrs[0].scrDay = value; setNotifyChanged("Day", ref AllData.getInstance().scrs[0].scrDay, value); break;
                    case 0x01: AllData.getInstance().scrs[1].scrDay = value; setNotifyChanged("Day", ref AllData.getInstance().scrs[1].scrDay, value); break;
                    case 0x02: AllData.getInstance().scrs[2].scrDay = value; setNotifyChanged("Day", ref AllData.getInstance().scrs[2].scrDay, value); break;
                    case 0x03: AllData.getInstance().scrs[3].scrDay = value; setNotifyChanged("Day", ref AllData.getInstance().scrs[3].scrDay, value); break;
                }
            }
        }
        //对线路进行定时，实时反馈对线路定时开启和关闭状态;    
        public byte OnOff
        {
            get
            {
                // 4 is returned when mType matches no scrs entry.
                byte ret = 4;

                switch (mType)
                {
                    case 0x00: ret = AllData.getInstance().scrs[0].scrOnOff; break;
                    case 0x01: ret = AllData.getInstance().scrs[1].scrOnOff; break;
                    case 0x02: ret = AllData.getInstance().scrs[2].scrOnOff; break;
                    case 0x03: ret = AllData.getInstance().scrs[3].scrOnOff; break;
                }

                // Every read of OnOff writes the current value to the console.
                Console.WriteLine("onOff==============================" + ret);

                 return ret;
            }
            set{
            
                switch (mType)
                {
                    case 0x00: AllData.getInstance().scrs[0].scrOnOff = value; setNotifyChanged("OnOff", ref AllData.getInstance().scrs[0].scrOnOff, value); break;
                    case 0x01: AllData.getInstance().scrs[1].scrOnOff = value; setNotifyChanged("OnOff", ref AllData.getInstance().scrs[1].scrOnOff, value); break;
                    case 0x02: AllData.getInstance().scrs[2].scrOnOff = value; setNotifyChanged("OnOff", ref AllData.getInstance().scrs[2].scrOnOff, value); break;
                    case 0x03: AllData.getInstance().scrs[3].scrOnOff = value; setNotifyChanged("OnOff", ref AllData.getInstance().scrs[3].scrOnOff, value); break;
                }
            }
        }
        private GeneralCommand m_close;
        public GeneralCommand close
        {

            get
            {
                if (m_close == null)
                {
                    m_close = new GeneralCommand(
                        (para) =>
                        {
                            // The command does nothing unless its parameter is a Visual hosted in
                            // a Window.
                            Visual visual = para as Visual;
                            if (visual == null) { return; }

                            Window window = Window.GetWindow(visual);
                            if (window == null) { return; }

                            window.Close();
                        }
                        );
                }
                return m_close;
            }
        }
        /// <summary>
        /// The type must be 0 to 3 for the properties to reach an scrs entry.
        /// </summary>
        public ScrViewMode(byte type)
        {
            mType = type;
        }
        private GeneralCommand m_CheckCmd;
        public GeneralCommand CheckCmd(object sender)
        {
            // The command is built on the first call and reused after that, and its action returns
            // at once.
            if (m_CheckCmd == null)
            {
                m_CheckCmd = new GeneralCommand(
                    (para) =>
                    {
                        return;
                    }
                    );
            }
            return m_CheckCmd;
        }
    }
}
