// Part of the stand-in for the Extender library: creates the processing objects.
using NORVOLOR.Extender.Processing;
using NORVOLOR.Extender.Processing.Ed;
using NORVOLOR.Extender.Processing.Quant;

namespace NORVOLOR.Extender
{
    /// <summary>
    /// Creates the spectrum processing and its settings; each call returns a new object.
    /// </summary>
    public static class ProcessingFactory
    {
        /// <summary>Creates the spectrum processing.</summary>
        public static IEdSpectrumProcessing CreateSpectrumProcessing() => new EdSpectrumProcessing();

        /// <summary>Creates auto-ID settings.</summary>
        public static IAutoIdSettings CreateAutoIdSettings() => new AutoIdentificationSettings();

        /// <summary>Creates SEM quant settings.</summary>
        public static ISEMQuantSettings CreateSEMQuantSettings() => new SEMQuantSettings();
    }
}
