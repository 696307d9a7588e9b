/*
 * Binds the AllData singleton's file name as a read-only title and its micLine byte as a
 * read-write value. The setter writes AllData first and then calls setNotifyChanged under the
 * property name.
 */
using GeneralUI.cls;
using GarlaTia.mode;
using System.Windows;


namespace GarlaTia.viewmode
{
    public class MicLineTitleModeView : ViewModeBase
    {
        public string  titleFileName  
        {
            get
            {
                return AllData.getInstance().fileName;
            }
        }

        public byte micLineSHSEQ
        {
            get
            {
                return AllData.getInstance().micLine;
            }
            set
            {
                AllData.getInstance().micLine = value;
                setNotifyChanged("micLineSHSEQ",ref AllData.getInstance().micLine  , value);
            }
        }
    }
}
