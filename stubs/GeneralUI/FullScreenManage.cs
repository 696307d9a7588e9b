// Stands in for the maker's GeneralUI library, which can't be had.
using System.Windows;

namespace GeneralUI
{
    public class FullScreenManage
    {
        /// <summary>
        /// Keeps the maximized window within the screen's work area.
        /// </summary>
        public static void RepairWpfWindowFullScreenBehavior(Window window)
        {
            window.MaxWidth = SystemParameters.WorkArea.Width;
            window.MaxHeight = SystemParameters.WorkArea.Height;
        }
    }
}
