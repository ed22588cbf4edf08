// Part of the stand-in for the Extender library: the auto-ID settings and peak parameter contracts.
using System.Collections.Generic;

namespace NORVOLOR.Extender.Processing
{
    /// <summary>
    /// What element auto-identification must, must not and cannot report.
    /// </summary>
    public interface IAutoIdSettings
    {
        /// <summary>Gets the elements always reported.</summary>
        IEnumerable<int> KnownElements { get; }

        /// <summary>Gets the elements never reported.</summary>
        IEnumerable<int> ExcludedElements { get; }

        /// <summary>Gets the elements auto-ID can never report (those an ED detector cannot see).</summary>
        IEnumerable<int> DisabledElements { get; }

        /// <summary>Adds an element to the known elements, or removes it.</summary>
        void SetKnownElement(int atomicNumber, bool known);

        /// <summary>Adds an element to the excluded elements, or removes it.</summary>
        void SetExcludedElement(int atomicNumber, bool excluded);
    }

    /// <summary>
    /// The measured position and width of a peak.
    /// </summary>
    public interface IPeakParameters
    {
        /// <summary>Gets the peak centre in keV.</summary>
        double Centre { get; }

        /// <summary>Gets the full width at half maximum in keV.</summary>
        double FWHM { get; }
    }
}
