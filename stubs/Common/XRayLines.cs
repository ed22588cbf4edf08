// Part of the stand-in for the Extender library: the X-ray lines of the elements, the one source
// that the processing, the peak labels and the acquisition simulator use.
using System;
using System.Collections.Generic;

namespace NORVOLOR.Extender.Common
{
    /// <summary>
    /// One principal X-ray line of an element.
    /// </summary>
    public sealed class XRayLine
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XRayLine"/> class.
        /// </summary>
        public XRayLine(int atomicNumber, string lineType, double energy, double relativeIntensity)
        {
            this.AtomicNumber = atomicNumber;
            this.LineType = lineType;
            this.Energy = energy;
            this.RelativeIntensity = relativeIntensity;
        }

        /// <summary>Gets the atomic number of the emitting element.</summary>
        public int AtomicNumber { get; }

        /// <summary>Gets the line's name: "Ka", "La" or "Ma".</summary>
        public string LineType { get; }

        /// <summary>Gets the line energy in keV.</summary>
        public double Energy { get; }

        /// <summary>Gets how strongly the simulated beam excites the line, relative to a K line.</summary>
        public double RelativeIntensity { get; }

        /// <summary>Gets the label drawn at the peak, for example "Fe Ka".</summary>
        public override string ToString()
        {
            return ElementProperties.GetElementSymbol(this.AtomicNumber) + " " + this.LineType;
        }
    }

    /// <summary>
    /// The K-alpha, L-alpha and M-alpha line energies of the elements from Moseley's law: the square
    /// root of a line's energy rises linearly with the atomic number, sqrt(E) = a (Z - s). The slope a
    /// and screening s of each series are fitted here through two measured lines (K: Si and Ni,
    /// L: Ag and W, M: W and U), which puts the other elements' lines within about 2 % of theirs.
    /// Lines below 0.09 keV (H to Li) are not given: an ED detector does not see them.
    /// </summary>
    public static class XRayLines
    {
        /// <summary>
        /// The highest line energy that the simulated 20 kV beam excites well enough to analyse.
        /// </summary>
        public const double MaximumAnalysedEnergy = 15.0;

        /// <summary>
        /// Gets the element's K-alpha (from beryllium), L-alpha (from calcium) and M-alpha (from
        /// lanthanum) lines, highest energy first.
        /// </summary>
        public static IList<XRayLine> GetLines(int atomicNumber)
        {
            ElementProperties.CheckAtomicNumber(atomicNumber);
            var lines = new List<XRayLine>();
            if (atomicNumber >= 4)
            {
                lines.Add(new XRayLine(atomicNumber, "Ka", Moseley(atomicNumber, 0.10111, 0.954), 1.0));
            }

            if (atomicNumber >= 20)
            {
                lines.Add(new XRayLine(atomicNumber, "La", Moseley(atomicNumber, 0.043352, 7.154), 0.7));
            }

            if (atomicNumber >= 57)
            {
                lines.Add(new XRayLine(atomicNumber, "Ma", Moseley(atomicNumber, 0.02494, 20.6), 0.5));
            }

            return lines;
        }

        /// <summary>
        /// Gets the line used to identify and measure the element in a spectrum that reaches
        /// maximumEnergy keV: the highest-energy line up to that energy and up to
        /// <see cref="MaximumAnalysedEnergy"/>, or null when the element has none there.
        /// </summary>
        public static XRayLine GetPrincipalLine(int atomicNumber, double maximumEnergy)
        {
            double limit = Math.Min(maximumEnergy, MaximumAnalysedEnergy);
            foreach (XRayLine line in GetLines(atomicNumber))
            {
                if (line.Energy <= limit)
                {
                    return line;
                }
            }

            return null;
        }

        private static double Moseley(int atomicNumber, double slope, double screening)
        {
            double root = slope * (atomicNumber - screening);
            return root * root;
        }
    }
}
