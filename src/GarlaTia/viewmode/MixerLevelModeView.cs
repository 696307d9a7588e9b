/*
 * Maps twelve byte properties onto the shared AllData.zoneDatas list, three per zone: masterZoneN
 * to master_volume, maskingZoneN to masking_value and privacyZoneN to masking_privcy, where zone N
 * is entry N minus one. Every getter reads AllData afresh and the view model keeps no copy of any
 * value, so anything else that writes zoneDatas is seen on the next read. Each setter writes the
 * shared field first, then hands setNotifyChanged the property name and a ref to that field.
 */
using GarlaTia.mode;
using GeneralUI.cls;

namespace GarlaTia.viewmode
{
    /// <summary>
    /// View model for the mixer page: per zone the master volume, masking volume and masking
    /// privacy, read and written straight in the shared AllData instance.
    /// </summary>
    public class MixerLevelModeView : ViewModeBase
    {
        /// <summary>
        /// Zone 1 is entry 0 and zone 4 is entry 3, so zoneDatas must hold at least four entries or
        /// the lookups throw.
        /// </summary>
        public byte masterZone1
        {
            get
            {
                return AllData.getInstance().zoneDatas[0].master_volume;
            }
            set
            {
                // The value lands in AllData before setNotifyChanged runs, so the stored byte
                // changes whatever that call does. The ref argument needs master_volume to be a
                // field.
                AllData.getInstance().zoneDatas[0].master_volume = value;
                // The string is passed as the property name, so renaming the property means
                // changing this literal too.
                setNotifyChanged<byte>("masterZone1", ref AllData.getInstance().zoneDatas[0].master_volume, value);
            }
        }

        public byte masterZone2
        {
            get
            {
                return AllData.getInstance().zoneDatas[1].master_volume;
            }
            set
            {
                AllData.getInstance().zoneDatas[1].master_volume = value;
                setNotifyChanged<byte>("masterZone2", ref AllData.getInstance().zoneDatas[1].master_volume, value);
            }
        }

        public byte masterZone3
        {
            get
            {
                return AllData.getInstance().zoneDatas[2].master_volume;
            }
            set
            {
                AllData.getInstance().zoneDatas[2].master_volume = value;
                setNotifyChanged<byte>("masterZone3", ref AllData.getInstance().zoneDatas[2].master_volume, value);
            }
        }

        public byte masterZone4
        {
            get
            {
                return AllData.getInstance().zoneDatas[3].master_volume;
            }
            set
            {
                AllData.getInstance().zoneDatas[3].master_volume = value;
                setNotifyChanged<byte>("masterZone4", ref AllData.getInstance().zoneDatas[3].master_volume, value);
            }
        }

        /// <summary>
        /// Each zone's masking level is stored in masking_value of the same entry its master volume
        /// uses.
        /// </summary>
        public byte maskingZone1
        {
            get
            {
                return AllData.getInstance().zoneDatas[0].masking_value;
            }
            set
            {
                AllData.getInstance().zoneDatas[0].masking_value = value;
                setNotifyChanged<byte>("maskingZone1", ref AllData.getInstance().zoneDatas[0].masking_value, value);
            }
        }

        public byte maskingZone2
        {
            get
            {
                return AllData.getInstance().zoneDatas[1].masking_value;
            }
            set
            {
                AllData.getInstance().zoneDatas[1].masking_value = value;
                setNotifyChanged<byte>("maskingZone2", ref AllData.getInstance().zoneDatas[1].masking_value, value);
            }
        }

        public byte maskingZone3
        {
            get
            {
                return AllData.getInstance().zoneDatas[2].masking_value;
            }
            set
            {
                AllData.getInstance().zoneDatas[2].masking_value = value;
                setNotifyChanged<byte>("maskingZone3", ref AllData.getInstance().zoneDatas[2].masking_value, value);
            }
        }

        public byte maskingZone4
        {
            get
            {
                return AllData.getInstance().zoneDatas[3].masking_value;
            }
            set
            {
                AllData.getInstance().zoneDatas[3].masking_value = value;
                setNotifyChanged<byte>("maskingZone4", ref AllData.getInstance().zoneDatas[3].masking_value, value);
            }
        }

        /// <summary>
        /// Each zone's privacy value is held in the masking_privcy field of its entry.
        /// </summary>
        public byte privacyZone1
        {
            get
            {
                return AllData.getInstance().zoneDatas[0].masking_privcy;
            }
            set
            {
                AllData.getInstance().zoneDatas[0].masking_privcy = value;
                setNotifyChanged<byte>("privacyZone1", ref AllData.getInstance().zoneDatas[0].masking_privcy, value);
            }
        }

        public byte privacyZone2
        {
            get
            {
                return AllData.getInstance().zoneDatas[1].masking_privcy;
            }
            set
            {
                AllData.getInstance().zoneDatas[1].masking_privcy = value;
                setNotifyChanged<byte>("privacyZone2", ref AllData.getInstance().zoneDatas[1].masking_privcy, value);
            }
        }

        public byte privacyZone3
        {
            get
            {
                return AllData.getInstance().zoneDatas[2].masking_privcy;
            }
            set
            {
                AllData.getInstance().zoneDatas[2].masking_privcy = value;
                setNotifyChanged<byte>("privacyZone3", ref AllData.getInstance().zoneDatas[2].masking_privcy, value);
            }
        }

        /// <summary>
        /// Zone 4's privacy is entry 3, the highest index any property here touches.
        /// </summary>
        public byte privacyZone4
        {
            get
            {
                return AllData.getInstance().zoneDatas[3].masking_privcy;
            }
            set
            {
                AllData.getInstance().zoneDatas[3].masking_privcy = value;
                setNotifyChanged<byte>("privacyZone4", ref AllData.getInstance().zoneDatas[3].masking_privcy, value);
            }
        }
    }
}
