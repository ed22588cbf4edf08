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
    /// The measured K-alpha1, L-alpha1 and M-alpha1 line energies of the elements (for calcium, whose
    /// 3d shell is empty, its L-alpha1,2 line), from the standard tables. Lines below 0.1 keV (H to
    /// Li) are not given: an ED detector does not see them.
    /// </summary>
    public static class XRayLines
    {
        /// <summary>
        /// The highest line energy that the simulated 20 kV beam excites well enough to analyse.
        /// </summary>
        public const double MaximumAnalysedEnergy = 15.0;

        /// <summary>The K-alpha1 energies in eV from beryllium (4) to promethium (61): those below 40 keV.</summary>
        private static readonly int[] KAlpha =
        {
            108, 183, 277, 392, 525, 677, 848, 1041, 1254, 1487, 1740, 2010, 2308, 2622, 2957, 3314,
            3692, 4091, 4511, 4952, 5415, 5899, 6404, 6930, 7478, 8048, 8639, 9252, 9886, 10544,
            11222, 11924, 12651, 13395, 14165, 14958, 15775, 16615, 17479, 18367, 19279, 20216,
            21177, 22163, 23174, 24210, 25271, 26359, 27472, 28612, 29782, 30973, 32194, 33442,
            34720, 36026, 37361, 38725,
        };

        /// <summary>The L-alpha1 energies in eV from calcium (20, L-alpha1,2) to lawrencium (103).</summary>
        private static readonly int[] LAlpha =
        {
            341, 396, 452, 511, 572, 637, 704, 776, 851, 930, 1012, 1098, 1188, 1282, 1379, 1481,
            1581, 1694, 1806, 1923, 2042, 2166, 2293, 2424, 2558, 2697, 2839, 2984, 3134, 3287,
            3444, 3605, 3769, 3938, 4106, 4286, 4466, 4651, 4840, 5033, 5230, 5432, 5636, 5846,
            6058, 6273, 6495, 6720, 6949, 7180, 7416, 7656, 7899, 8146, 8398, 8652, 8911, 9175,
            9443, 9713, 9989, 10268, 10551, 10839, 11130, 11426, 11726, 12031, 12339, 12651, 12968,
            13291, 13618, 13946, 14282, 14620, 14961, 15308, 15660, 16016, 16377, 16741, 17110,
            17483,
        };

        /// <summary>The M-alpha1 energies in eV from lanthanum (57) to lawrencium (103).</summary>
        private static readonly int[] MAlpha =
        {
            833, 883, 929, 976, 1023, 1075, 1131, 1185, 1239, 1291, 1348, 1405, 1462, 1522, 1582,
            1645, 1710, 1773, 1837, 1909, 1979, 2050, 2122, 2195, 2270, 2348, 2422, 2502, 2582,
            2662, 2745, 2826, 2912, 2997, 3087, 3171, 3261, 3351, 3444, 3539, 3632, 3727, 3822,
            3919, 4018, 4117, 4218,
        };

        /// <summary>
        /// Gets the element's K-alpha (beryllium to promethium), L-alpha (from calcium) and M-alpha
        /// (from lanthanum) lines, highest energy first.
        /// </summary>
        public static IList<XRayLine> GetLines(int atomicNumber)
        {
            ElementProperties.CheckAtomicNumber(atomicNumber);
            var lines = new List<XRayLine>();
            if (atomicNumber >= 4 && atomicNumber < 4 + KAlpha.Length)
            {
                lines.Add(new XRayLine(atomicNumber, "Ka", KAlpha[atomicNumber - 4] / 1000.0, 1.0));
            }

            if (atomicNumber >= 20)
            {
                lines.Add(new XRayLine(atomicNumber, "La", LAlpha[atomicNumber - 20] / 1000.0, 0.7));
            }

            if (atomicNumber >= 57)
            {
                lines.Add(new XRayLine(atomicNumber, "Ma", MAlpha[atomicNumber - 57] / 1000.0, 0.5));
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
    }
}
