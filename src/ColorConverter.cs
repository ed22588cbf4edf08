using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Converts colours between Windows Forms (System.Drawing) and WPF (System.Windows.Media),
    /// and fills and selects the colour combos of the visual settings windows.
    /// </summary>
    public static class ColorConverter
    {
        /// <summary>
        /// Gets the WPF colour with the same ARGB as a System.Drawing colour.
        /// </summary>
        public static System.Windows.Media.Color Convert(Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Gets the System.Drawing colour with the same ARGB as a WPF colour.
        /// </summary>
        public static Color Convert(System.Windows.Media.Color color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// Gets a new list of the named (non-system) System.Drawing colours, so that each combo
        /// binds its own list.
        /// </summary>
        public static List<Color> GetSystemDrawingColors()
        {
            return ((KnownColor[])System.Enum.GetValues(typeof(KnownColor)))
                .Select(Color.FromKnownColor)
                .Where(color => !color.IsSystemColor)
                .ToList();
        }

        /// <summary>
        /// Selects the combo item whose ARGB equals the colour's; where none does, the selection
        /// is left as it is.
        /// </summary>
        public static void PickColourComboItem(ComboBox comboBox, Color color)
        {
            foreach (object item in comboBox.Items)
            {
                if (item is Color itemColor && itemColor.ToArgb() == color.ToArgb())
                {
                    comboBox.SelectedItem = item;
                    return;
                }
            }
        }
    }
}
