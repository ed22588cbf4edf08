// Part of the stand-in for the Extender library: the WPF periodic table for including and excluding elements.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Controls.Common;
using NORVOLOR.Extender.Controls.Styles;

namespace NORVOLOR.Extender.Controls
{
    /// <summary>
    /// What the periodic table knows of an element.
    /// </summary>
    public class ElementInfo
    {
        /// <summary>Gets or sets the element's name, for example "Iron".</summary>
        public string ElementName { get; set; }
    }

    /// <summary>
    /// The elements 1 to 103 in the standard periodic table layout, each in exactly one of
    /// IncludedElements, ExcludedElements and UnsetElements (all start unset). A click on an
    /// enabled element moves it on from unset to included to excluded and back to unset; in
    /// SelectionMode.Multiple one press and drag moves each enabled element it passes over once. Cells are
    /// drawn with <see cref="PeriodicTableStyle"/>; included cells are framed green, excluded ones
    /// red, and the space between the cells is left to the host's background.
    /// </summary>
    public class PeriodicTableControl : FrameworkElement
    {
        private static readonly Color IncludedColor = Colors.MediumSeaGreen;
        private static readonly Color ExcludedColor = Colors.IndianRed;
        private readonly HashSet<int> disabledElements = new HashSet<int>();
        private readonly Dictionary<int, Color> elementColors = new Dictionary<int, Color>();
        private bool showElementColors;
        private HashSet<int> draggedElements;

        /// <summary>
        /// Initializes a new instance of the <see cref="PeriodicTableControl"/> class with every element unset.
        /// </summary>
        public PeriodicTableControl()
        {
            for (int element = 1; element <= ElementProperties.MaximumAtomicNumber; element++)
            {
                this.UnsetElements.Add(element);
            }

            var restyle = new DispatchedUpdate(this, this.InvalidateVisual);
            this.Loaded += (sender, e) =>
            {
                PeriodicTableStyle.Changed -= restyle.Request;
                PeriodicTableStyle.Changed += restyle.Request;
            };
            this.Unloaded += (sender, e) => PeriodicTableStyle.Changed -= restyle.Request;
        }

        /// <summary>Gets the included elements, ascending; each move raises Add or Remove, ClearAll a Reset.</summary>
        public ObservableCollection<int> IncludedElements { get; } = new ObservableCollection<int>();

        /// <summary>Gets the excluded elements, ascending; each move raises Add or Remove, ClearAll a Reset.</summary>
        public ObservableCollection<int> ExcludedElements { get; } = new ObservableCollection<int>();

        /// <summary>Gets the elements neither included nor excluded, ascending.</summary>
        public ObservableCollection<int> UnsetElements { get; } = new ObservableCollection<int>();

        /// <summary>Gets or sets a value indicating whether the colours set with SetElementColor are drawn.</summary>
        public bool ShowElementColors
        {
            get => this.showElementColors;
            set
            {
                this.showElementColors = value;
                this.InvalidateVisual();
            }
        }

        /// <summary>Gets or sets the selection mode: Single moves the clicked element, Multiple every element a drag passes over.</summary>
        public SelectionMode SelectionMode { get; set; }

        /// <summary>Moves the elements to IncludedElements.</summary>
        public void IncludeElements(int[] elements) => this.Move(elements, this.IncludedElements);

        /// <summary>Moves the elements to ExcludedElements.</summary>
        public void ExcludeElements(int[] elements) => this.Move(elements, this.ExcludedElements);

        /// <summary>Moves the elements back to UnsetElements.</summary>
        public void Clear(int[] elements) => this.Move(elements, this.UnsetElements);

        /// <summary>Empties IncludedElements and ExcludedElements with one Reset each and moves their elements back to UnsetElements.</summary>
        public void ClearAll()
        {
            int[] elements = this.IncludedElements.Concat(this.ExcludedElements).ToArray();
            this.IncludedElements.Clear();
            this.ExcludedElements.Clear();
            this.Move(elements, this.UnsetElements);
        }

        /// <summary>Enables the elements, or greys them out so that a click leaves them as they are.</summary>
        public void EnableElements(bool enabled, int[] elements)
        {
            foreach (int element in elements)
            {
                if (enabled)
                {
                    this.disabledElements.Remove(element);
                }
                else
                {
                    this.disabledElements.Add(element);
                }
            }

            this.InvalidateVisual();
        }

        /// <summary>Sets the colour an element's cell is filled with while ShowElementColors is on; Transparent removes it.</summary>
        public void SetElementColor(int atomicNumber, Color color)
        {
            this.elementColors[atomicNumber] = color;
            this.InvalidateVisual();
        }

        /// <summary>Gets the element's info for 1 to 103, otherwise null.</summary>
        public ElementInfo LookupElementInfo(int atomicNumber)
        {
            return atomicNumber >= 1 && atomicNumber <= ElementProperties.MaximumAtomicNumber
                ? new ElementInfo { ElementName = ElementProperties.GetElementName(atomicNumber) }
                : null;
        }

        /// <summary>Draws the element cells.</summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            double pixelsPerDip = VisualTreeHelper.GetDpi(this).PixelsPerDip;
            Brush background = new SolidColorBrush(PeriodicTableStyle.Background);
            for (int element = 1; element <= ElementProperties.MaximumAtomicNumber; element++)
            {
                Rect cell = this.CellRect(element);
                Color fill;
                Brush brush = this.showElementColors && this.elementColors.TryGetValue(element, out fill) && fill.A > 0
                    ? new SolidColorBrush(fill)
                    : background;
                Pen frame = this.IncludedElements.Contains(element) ? new Pen(new SolidColorBrush(IncludedColor), 3)
                    : this.ExcludedElements.Contains(element) ? new Pen(new SolidColorBrush(ExcludedColor), 3)
                    : new Pen(new SolidColorBrush(PeriodicTableStyle.Foreground), 0.5);
                bool disabled = this.disabledElements.Contains(element);
                if (disabled)
                {
                    drawingContext.PushOpacity(0.35);
                }

                drawingContext.DrawRectangle(brush, frame, cell);
                FormattedText number = DrawingText.Create(
                    element.ToString(CultureInfo.InvariantCulture), PeriodicTableStyle.Foreground, PeriodicTableStyle.FontSize * 0.6, pixelsPerDip);
                drawingContext.DrawText(number, new Point(cell.Left + 3, cell.Top + 2));
                FormattedText symbol = DrawingText.Create(
                    ElementProperties.GetElementSymbol(element), PeriodicTableStyle.Foreground, PeriodicTableStyle.FontSize, pixelsPerDip);
                drawingContext.DrawText(symbol, new Point(cell.Left + ((cell.Width - symbol.Width) / 2), cell.Top + ((cell.Height - symbol.Height) / 2) + 2));
                if (disabled)
                {
                    drawingContext.Pop();
                }
            }
        }

        /// <summary>Moves a clicked, enabled element on; in SelectionMode.Multiple a drag starts here.</summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            if (this.SelectionMode == SelectionMode.Multiple && this.CaptureMouse())
            {
                this.draggedElements = new HashSet<int>();
            }

            e.Handled = this.MoveOn(e.GetPosition(this));
        }

        /// <summary>Moves on, once in a drag, each enabled element the pointer passes over.</summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.draggedElements != null)
            {
                this.MoveOn(e.GetPosition(this));
            }
        }

        /// <summary>Ends a drag.</summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            this.ReleaseMouseCapture();
        }

        /// <summary>Ends a drag when the mouse capture is lost.</summary>
        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);
            this.draggedElements = null;
        }

        /// <summary>
        /// Gets the row (0 to 6 the periods, 7 and 8 the lanthanides and actinides from Ce and Th)
        /// and the column (0 to 17) of an element.
        /// </summary>
        private static void Position(int element, out int row, out int column)
        {
            if (element <= 2)
            {
                row = 0;
                column = element == 1 ? 0 : 17;
            }
            else if (element <= 18)
            {
                row = element <= 10 ? 1 : 2;
                int index = element - (row == 1 ? 3 : 11);
                column = index < 2 ? index : index + 10;
            }
            else if (element <= 54)
            {
                row = element <= 36 ? 3 : 4;
                column = element - (row == 3 ? 19 : 37);
            }
            else if ((element >= 58 && element <= 71) || element >= 90)
            {
                row = element <= 71 ? 7 : 8;
                column = element - (row == 7 ? 55 : 87);
            }
            else
            {
                row = element < 87 ? 5 : 6;
                int index = element - (row == 5 ? 55 : 87);
                column = index <= 2 ? index : index - 14;
            }
        }

        /// <summary>Gets an element's cell: 18 columns by 9 rows, with half a row between the periods and the f-block.</summary>
        private Rect CellRect(int element)
        {
            Position(element, out int row, out int column);
            double width = this.RenderSize.Width / 18;
            double height = this.RenderSize.Height / 9.5;
            return new Rect(
                (column * width) + 1,
                ((row + (row >= 7 ? 0.5 : 0)) * height) + 1,
                System.Math.Max(0, width - 2),
                System.Math.Max(0, height - 2));
        }

        /// <summary>
        /// Moves the enabled element at a point on: unset to included, included to excluded,
        /// excluded to unset; in a drag, an element already moved stays. Returns whether an element was hit.
        /// </summary>
        private bool MoveOn(Point point)
        {
            for (int element = 1; element <= ElementProperties.MaximumAtomicNumber; element++)
            {
                if (this.CellRect(element).Contains(point) && !this.disabledElements.Contains(element))
                {
                    if (this.draggedElements == null || this.draggedElements.Add(element))
                    {
                        var elements = new[] { element };
                        if (this.UnsetElements.Contains(element))
                        {
                            this.IncludeElements(elements);
                        }
                        else if (this.IncludedElements.Contains(element))
                        {
                            this.ExcludeElements(elements);
                        }
                        else
                        {
                            this.Clear(elements);
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>Moves elements that are not there yet into a collection, keeping it ascending.</summary>
        private void Move(int[] elements, ObservableCollection<int> target)
        {
            foreach (int element in elements)
            {
                ElementProperties.CheckAtomicNumber(element);
                if (target.Contains(element))
                {
                    continue;
                }

                this.IncludedElements.Remove(element);
                this.ExcludedElements.Remove(element);
                this.UnsetElements.Remove(element);
                int index = 0;
                while (index < target.Count && target[index] < element)
                {
                    index++;
                }

                target.Insert(index, element);
            }

            this.InvalidateVisual();
        }
    }
}
