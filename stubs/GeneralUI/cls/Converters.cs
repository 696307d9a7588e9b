// Stands in for the maker's GeneralUI library, which can't be had.
using System;
using System.Globalization;
using System.Windows.Data;

namespace GeneralUI.cls
{
    /// <summary>
    /// Frequency step to Hz text: "197" below 1 kHz, "1.426k" and "20k" from 1 kHz up.
    /// </summary>
    public class FrequencyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            int hz = ViewModeBase.stepToHz(System.Convert.ToInt32(value));
            if (hz < 1000)
            {
                return hz.ToString();
            }
            // Current culture, as the boxes' Return handlers read it back with Convert.ToDecimal.
            return (hz / 1000.0).ToString("0.###", CultureInfo.CurrentCulture) + "k";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }

    /// <summary>
    /// Zone byte to the mute toggle: checked (on) while bit 7 is clear; back to 1 for checked
    /// and 0 for unchecked, which the mute setters read as unmute and mute.
    /// </summary>
    public class MuteConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (System.Convert.ToByte(value) & 0x80) == 0;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return true.Equals(value) ? (byte)1 : (byte)0;
        }
    }
}
