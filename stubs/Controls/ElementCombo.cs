// Part of the stand-in for the Extender library: the WPF combo for choosing one element.
using System.ComponentModel;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Media;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Controls.Common;
using NORVOLOR.Extender.Controls.Styles;

namespace NORVOLOR.Extender.Controls
{
    /// <summary>
    /// How an element combo writes each element.
    /// </summary>
    public enum ElementComboDisplayFormat
    {
        /// <summary>The atomic number, for example "26".</summary>
        AtomicNumber,

        /// <summary>The atomic number and the symbol, for example "26 Fe".</summary>
        AtomicNumberAndSymbol,
    }

    /// <summary>
    /// A combo of the elements 1 to 103 in the colours and font size of <see cref="ElementComboStyle"/>.
    /// It starts on hydrogen.
    /// </summary>
    public class ElementCombo : ComboBox, INotifyPropertyChanged
    {
        private readonly DispatchedUpdate restyle;
        private ElementComboDisplayFormat displayFormat;

        /// <summary>
        /// Initializes a new instance of the <see cref="ElementCombo"/> class.
        /// </summary>
        public ElementCombo()
        {
            for (int element = 1; element <= ElementProperties.MaximumAtomicNumber; element++)
            {
                this.Items.Add(new ComboBoxItem());
            }

            this.ShowItems();
            this.SelectedIndex = 0;
            this.ApplyStyle();
            this.restyle = new DispatchedUpdate(this, this.ApplyStyle);
            this.Loaded += (sender, e) =>
            {
                ElementComboStyle.Changed -= this.restyle.Request;
                ElementComboStyle.Changed += this.restyle.Request;
                this.ApplyStyle();
            };
            this.Unloaded += (sender, e) => ElementComboStyle.Changed -= this.restyle.Request;
        }

        /// <summary>Raised with "CurrentElement" when the selected element changes.</summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Gets or sets how the elements are written.</summary>
        public ElementComboDisplayFormat DisplayFormat
        {
            get => this.displayFormat;
            set
            {
                this.displayFormat = value;
                this.ShowItems();
            }
        }

        /// <summary>Gets or sets the atomic number of the selected element.</summary>
        public int CurrentElement
        {
            get => this.SelectedIndex + 1;
            set => this.SelectedIndex = value - 1;
        }

        /// <summary>Raises PropertyChanged for CurrentElement.</summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.CurrentElement)));
        }

        private void ShowItems()
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                string number = (i + 1).ToString(CultureInfo.InvariantCulture);
                ((ComboBoxItem)this.Items[i]).Content = this.displayFormat == ElementComboDisplayFormat.AtomicNumber
                    ? number
                    : number + " " + ElementProperties.GetElementSymbol(i + 1);
            }
        }

        private void ApplyStyle()
        {
            var background = new SolidColorBrush(ElementComboStyle.Background);
            this.Background = background;
            this.Foreground = new SolidColorBrush(ElementComboStyle.Foreground);
            this.FontSize = ElementComboStyle.ComboFontSize;
            foreach (ComboBoxItem item in this.Items)
            {
                item.Background = background;
            }
        }
    }
}
