// SKELETON (lead): replaced by the WPF helper.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using NORVOLOR.Extender.Data;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Processing.Quant;

namespace NORVOLOR.Extender.Controls
{
    public enum ElementComboDisplayFormat { AtomicNumber, AtomicNumberAndSymbol }
    public enum QuantResultFormat { Ratio, Percent }
    public enum QuantResultCategory { All, Matched, Noneligible }
    public class ElementInfo { public string ElementName { get; set; } }
    public class PeriodicTableControl : FrameworkElement
    {
        public ObservableCollection<int> IncludedElements { get; } = new ObservableCollection<int>();
        public ObservableCollection<int> ExcludedElements { get; } = new ObservableCollection<int>();
        public ObservableCollection<int> UnsetElements { get; } = new ObservableCollection<int>();
        public bool ShowElementColors { get; set; }
        public System.Windows.Controls.SelectionMode SelectionMode { get; set; }
        public void IncludeElements(int[] e) { }
        public void ExcludeElements(int[] e) { }
        public void Clear(int[] e) { }
        public void ClearAll() { }
        public void EnableElements(bool enabled, int[] e) { }
        public void SetElementColor(int z, Color c) { }
        public ElementInfo LookupElementInfo(int z) => null;
    }
    public class ElementCombo : System.Windows.Controls.ComboBox, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public ElementComboDisplayFormat DisplayFormat { get; set; }
        public int CurrentElement { get; set; }
    }
}
namespace NORVOLOR.Extender.Controls.Common
{
    public enum ExportImageType { Bmp, Png, Tiff }
}
namespace NORVOLOR.Extender.Controls.Image
{
    public enum ImageInteractionTool { None, Zoom, Pan }
    public class ImageViewer : FrameworkElement
    {
        public IImageCorrection DisplayImage { get; set; }
        public ImageInteractionTool InteractionTool { get; set; }
    }
}
namespace NORVOLOR.Extender.Controls.Spectrum
{
    using NORVOLOR.Extender.Controls.Common;
    public enum InteractionTool { None, Zoom, Pan }
    public enum ScaleType { Linear, Logarithmic }
    public class SpectrumViewer : FrameworkElement
    {
        public IEdSpectrum Spectrum { get; set; }
        public double MaximumEnergy { get; set; }
        public bool IsXAxisAutoScaleEnabled { get; set; }
        public bool IsYAxisAutoScaleEnabled { get; set; }
        public ScaleType YAxisType { get; set; }
        public InteractionTool InteractionTool { get; set; }
        public void AddComparisonSpectrum(IEdSpectrum s, Color c) { }
        public void ClearComparisonSpectra() { }
        public void SEMQuantify(ISEMQuantSettings s) { }
        public byte[] CreateImage(ExportImageType t) => throw new NotImplementedException();
        public byte[] CreateImage(ExportImageType t, int w, int h) => throw new NotImplementedException();
    }
}
