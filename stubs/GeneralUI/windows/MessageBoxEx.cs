// Stands in for the maker's GeneralUI library, which can't be had.
using System.Linq;
using System.Windows;

namespace GeneralUI.windows
{
    public class MessageBoxEx
    {
        /// <summary>
        /// True when Yes is chosen.
        /// </summary>
        public static bool Question(string text, Window owner = null)
        {
            return show(text, owner, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }

        public static void Warning(string text, Window owner)
        {
            show(text, owner, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        public static void Info(string text, Window owner)
        {
            show(text, owner, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        private static MessageBoxResult show(string text, Window owner, MessageBoxButton button, MessageBoxImage image)
        {
            if (owner == null)
            {
                return MessageBox.Show(text, "", button, image);
            }
            return MessageBox.Show(owner, text, "", button, image);
        }
    }

    public class ControlHelper
    {
        /// <summary>
        /// The application's active window, else its main window.
        /// </summary>
        public static Window GetTopWindow()
        {
            return Application.Current.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive) ?? Application.Current.MainWindow;
        }
    }
}
