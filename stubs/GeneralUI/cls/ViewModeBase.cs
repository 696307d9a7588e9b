// Stands in for the maker's GeneralUI library, which can't be had.
using System;
using System.ComponentModel;

namespace GeneralUI.cls
{
    public class ViewModeBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stores value into field and always raises PropertyChanged(name).
        /// </summary>
        protected void setNotifyChanged<T>(string name, ref T field, T value)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Hz to a step of the 0..366 frequency table: down gives the highest step at or below hz,
        /// otherwise the lowest step at or above it.
        /// </summary>
        protected ushort fqToFQIndex(ushort hz, bool down)
        {
            ushort step = down ? (ushort)366 : (ushort)0;
            if (down)
            {
                while (step > 0 && stepToHz(step) > hz) { step--; }
            }
            else
            {
                while (step < 366 && stepToHz(step) < hz) { step++; }
            }
            return step;
        }

        /// <summary>
        /// Hz(i) = round(20 * 1000^(i/366)), 20 Hz to 20 kHz.
        /// </summary>
        internal static int stepToHz(int step)
        {
            return (int)Math.Round(20 * Math.Pow(1000, step / 366.0));
        }
    }
}
