using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NORVOLOR.Extender.Testharness.Tests
{
    /// <summary>
    /// The colour-combo helpers of ColorConverter, which touch no WPF type and so run under Mono.
    /// </summary>
    public class ColorConverterTests
    {
        [Fact]
        public void PickColourComboItemSelectsTheArgbMatchAndOtherwiseLeavesTheSelection()
        {
            using (ComboBox combo = new ComboBox())
            {
                combo.Items.AddRange(ColorConverter.GetSystemDrawingColors().Cast<object>().ToArray());

                // An unnamed colour with Red's ARGB selects the named item.
                ColorConverter.PickColourComboItem(combo, Color.FromArgb(255, 0, 0));
                Assert.Equal(Color.Red, combo.SelectedItem);

                ColorConverter.PickColourComboItem(combo, Color.FromArgb(1, 2, 3));
                Assert.Equal(Color.Red, combo.SelectedItem);
            }
        }

        [Fact]
        public void GetSystemDrawingColorsGivesANewListOfTheNamedColoursOnEachCall()
        {
            var first = ColorConverter.GetSystemDrawingColors();
            var second = ColorConverter.GetSystemDrawingColors();

            Assert.NotSame(first, second);
            Assert.Equal(first, second);
            Assert.Contains(Color.Red, first);
            Assert.DoesNotContain(first, color => color.IsSystemColor);
        }
    }
}
