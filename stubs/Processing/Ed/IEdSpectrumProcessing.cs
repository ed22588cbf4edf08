// Part of the stand-in for the Extender library: the spectrum processing contract.
using System.Collections.Generic;
using System.Drawing;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Processing.Quant;

namespace NORVOLOR.Extender.Processing.Ed
{
    /// <summary>
    /// Identifies, measures, quantifies and exports ED spectra.
    /// </summary>
    public interface IEdSpectrumProcessing
    {
        /// <summary>Finds the elements in a spectrum and makes them its identified elements.</summary>
        IEnumerable<int> IdentifyElements(IEdSpectrum spectrum, IAutoIdSettings settings);

        /// <summary>Labels the given elements' peaks, or the identified elements' when null.</summary>
        void UpdatePeakLabels(IEdSpectrum spectrum, IEnumerable<int> elements);

        /// <summary>Measures the centre and width of an element's strongest line.</summary>
        IPeakParameters CalculatePeakParameters(IEdSpectrum spectrum, int atomicNumber);

        /// <summary>Quantifies a spectrum.</summary>
        ISEMQuantStatus SEMQuantifySpectrum(IEdSpectrum spectrum, ISEMQuantSettings settings);

        /// <summary>Plots a spectrum's counts.</summary>
        Bitmap CreateBitmap(IEdSpectrum spectrum, short width, short height);

        /// <summary>Writes a spectrum as an IEX text file.</summary>
        void CreateIexSpectrum(string path, IEdSpectrum spectrum);
    }
}
