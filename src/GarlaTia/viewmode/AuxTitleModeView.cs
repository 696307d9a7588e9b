/*
 * Binds the AllData singleton's file name as a read-only title and its aux byte as a read-write
 * value. The setter stores the byte in AllData before calling setNotifyChanged under the property
 * name.
 */
using GeneralUI.cls;
using GarlaTia.mode;
using System.Windows;


namespace GarlaTia.viewmode
{
    public class AuxTitleModeView : ViewModeBase
    {
        public string  titleFileName  
        {
            get
            {
                return AllData.getInstance().fileName;
            }
        }

        public byte auxSHSEQ
        {
            get
            {
                return AllData.getInstance().aux;
            }
            set
            {
                AllData.getInstance().aux = value;
                setNotifyChanged("auxSHSEQ",ref AllData.getInstance().aux  , value);
            }
        }
    }
}
