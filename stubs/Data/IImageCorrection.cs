// Part of the stand-in for the Extender library: the contract of an image that can be shown and saved.
namespace NORVOLOR.Extender.Data
{
    /// <summary>
    /// An image that the image viewer can show and that can be saved.
    /// </summary>
    public interface IImageCorrection
    {
        /// <summary>Writes the image in the format that DataFactory.LoadElectronImage reads.</summary>
        byte[] Save();
    }
}
