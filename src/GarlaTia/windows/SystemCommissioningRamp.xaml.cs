/*
 * Code-behind for a window whose days TextBox edits a day count bound to a ScrViewMode of the
 * given type. On focus, the box remembers its number and clears. On focus loss or Enter, it keeps
 * only the digits, restores the old number if none remain, clamps the result to 1 to 14, and shows
 * it with two digits. Non-digit keystrokes are rejected as they are typed.
 */
using GarlaTia.viewmode;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace GarlaTia.windows
{
    /// <summary>
    /// SystemCommissioningRamp.xaml 的交互逻辑
    /// </summary>
    public partial class SystemCommissioningRamp
    { 
        public SystemCommissioningRamp(byte type)
        {
            InitializeComponent();
            days.KeyDown += keyDown;
            days.LostFocus += lastFoucs;
            days.GotFocus += gotFoucs;
            days.PreviewTextInput += tb_PreviewTextInput;

            DataContext = new ScrViewMode(type);
        }

        private void keyDown(Object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Return:
                    {
                        // Enter commits the value through the same cleanup as losing focus, then
                        // moves focus on.
                        lastFoucs(sender,e);

                        TextBox tb = sender as TextBox; if (tb == null) { return; }

                        UIElement focused = e.OriginalSource as UIElement; //The cursor Element

                        // Marking Enter as handled stops it from being processed further once
                        // focus has been moved.
                        e.Handled = true;

                        focused.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next)); //Move the focues to the next Element
                        break;
                    }
            }
        }

        /// <summary>
        /// -1 means no number was captured on focus, so an empty box is left empty.
        /// </summary>
        private int oldDay = -1;
        private void lastFoucs(Object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox; if (tb == null) { return; }

            // Pasted text and spaces are dropped, as typing them is rejected.
            string str = Regex.Replace(tb.Text, "[^0-9]", "");
            // An emptied box gets back the number it had on focus. For example, "07" gives oldDay
            // 7, the box is cleared, and leaving it empty shows "07" again.
            if (str.Equals("") || str.Length == 0)
            {
                if (-1 == oldDay) { return; }
                str = string.Format("{0}", oldDay);
            }

            // Digits too many for an int are over 14 too.
            int ret;
            if (!int.TryParse(str, out ret)) { ret = 14; }

            // For example, "20" becomes "14", "0" becomes "01", and "3" becomes "03".
            if (ret > 14) { ret = 14; }
            else if (ret == 0) { ret = 1; }

            tb.Text = string.Format("{0:D02}", ret);
        }

        private void gotFoucs(Object sender, RoutedEventArgs e)
        {
            TextBox tb = sender as TextBox; if (tb == null) { return; }

            // The shown number is saved so it can be restored, and the box is cleared so typing
            // starts fresh.
            oldDay = Convert.ToInt16(tb.Text);
            tb.Text = "";
        }

        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            Regex re = new Regex("[^0-9]");
            // Input containing any non-digit is marked handled, so it never reaches the box.
            e.Handled = re.IsMatch(e.Text);
        }
    }
}
