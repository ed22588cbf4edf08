// Part of the stand-in for the Extender library: the electron image contract.
using System.Drawing;

namespace NORVOLOR.Extender.Data.Image
{
    /// <summary>
    /// An image acquired from one electron input source (or an element map).
    /// </summary>
    public interface IElectronImage : IImageCorrection
    {
        /// <summary>Gets or sets the image's name.</summary>
        string Label { get; set; }

        /// <summary>
        /// Gets the pixel value at a point; ArgumentOutOfRangeException outside the image.
        /// </summary>
        int GetData(Point point);
    }
}
