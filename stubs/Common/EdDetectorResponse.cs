// Part of the stand-in for the Extender library: how the ED detector records X-rays, shared by the
// acquisition simulator and the processing so that the data and its analysis agree.
using System;

namespace NORVOLOR.Extender.Common
{
    /// <summary>
    /// The ED detector's resolution and window transmission.
    /// </summary>
    internal static class EdDetectorResponse
    {
        /// <summary>
        /// Gets the detector's full width at half maximum in keV at an energy: 130 eV at Mn K-alpha
        /// (5.9 keV), from FWHM^2 = noise^2 + c E with 45 eV of electronic noise.
        /// </summary>
        internal static double Fwhm(double energy)
        {
            return Math.Sqrt((0.045 * 0.045) + (0.002523 * Math.Max(0, energy)));
        }

        /// <summary>
        /// Gets the share of X-rays of an energy (keV) that pass the detector window: exp(-(0.3 / E)^3).
        /// </summary>
        internal static double Efficiency(double energy)
        {
            return Math.Exp(-Math.Pow(0.3 / energy, 3));
        }
    }
}
