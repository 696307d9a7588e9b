// Stands in for the maker's GeneralUI library, which can't be had.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace GeneralUI.cls
{
    /// <summary>
    /// A Slider whose default template (Themes/Generic.xaml) holds the zero-mark Line.
    /// </summary>
    public class CustomSlider : Slider
    {
        static CustomSlider()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomSlider), new FrameworkPropertyMetadata(typeof(CustomSlider)));
        }
    }

    public class CustomButton : Button
    {
    }

    public class FindControl
    {
        /// <summary>
        /// Every T below parent in the visual tree.
        /// </summary>
        public static List<T> findChildred<T>(DependencyObject parent) where T : DependencyObject
        {
            List<T> found = new List<T>();
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T)
                {
                    found.Add((T)child);
                }
                found.AddRange(findChildred<T>(child));
            }
            return found;
        }
    }
}
