// Part of the stand-in for the Extender library: the SEM quantification and its results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using NORVOLOR.Extender.Acquisition;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Processing.Ed;

namespace NORVOLOR.Extender.Processing.Quant
{
    /// <summary>
    /// Quantifies a spectrum without standards. The background (SNIP) is removed, then Gaussian
    /// peaks at every line in range of the measured and deconvolution elements are fitted together
    /// by weighted least squares, which also gives each area's counting-statistics sigma. An
    /// element's weight percent is its principal line's area divided by a simple sensitivity:
    /// the line's RelativeIntensity times the detector efficiency at its energy times the counts
    /// that a unit of line intensity brings, which the continuum between the lines gives through
    /// Kramers' law (<see cref="SimulatedSpecimen.Continuum"/>) for the mean atomic number of the
    /// composition found. The stand-in makes NO matrix (ZAF) and NO coating correction; the
    /// coating, the ion type and the number of ions are kept in the settings only.
    /// </summary>
    internal static class SEMQuantification
    {
        private const string NoCorrection = "The stand-in makes no matrix or coating correction.";

        /// <summary>Standard atomic weights of elements 1 to 103 (mass number for unstable ones).</summary>
        private static readonly double[] AtomicWeights =
        {
            1.008, 4.003, 6.94, 9.012, 10.81, 12.01, 14.01, 16.00, 19.00, 20.18, 22.99, 24.31, 26.98, 28.09, 30.97,
            32.06, 35.45, 39.95, 39.10, 40.08, 44.96, 47.87, 50.94, 52.00, 54.94, 55.85, 58.93, 58.69, 63.55, 65.38,
            69.72, 72.63, 74.92, 78.97, 79.90, 83.80, 85.47, 87.62, 88.91, 91.22, 92.91, 95.95, 98, 101.1, 102.9,
            106.4, 107.9, 112.4, 114.8, 118.7, 121.8, 127.6, 126.9, 131.3, 132.9, 137.3, 138.9, 140.1, 140.9, 144.2,
            145, 150.4, 152.0, 157.3, 158.9, 162.5, 164.9, 167.3, 168.9, 173.0, 175.0, 178.5, 180.9, 183.8, 186.2,
            190.2, 192.2, 195.1, 197.0, 200.6, 204.4, 207.2, 209.0, 209, 210, 222, 223, 226, 227, 232.0, 231.0, 238.0,
            237, 244, 243, 247, 247, 251, 252, 257, 258, 259, 266,
        };

        /// <summary>The usual oxide valence of elements 1 to 103, one digit each (0: takes no oxygen).</summary>
        private const string Valences =
            "1012345000123456001234532222223434001234567432123434001234333333333333345674423212340012345444333333333";

        /// <summary>Quantifies a spectrum with the settings.</summary>
        internal static ISEMQuantStatus Quantify(EdSpectrum spectrum, ISEMQuantSettings settings)
        {
            var listed = new SortedSet<int>();
            if (settings.TypeOfElementList != ElementListType.FixedListSpectrum)
            {
                listed.UnionWith(spectrum.IdentifiedElements);
            }

            if (settings.TypeOfElementList != ElementListType.CurrentSpectrum)
            {
                listed.UnionWith(((SEMQuantSettings)settings).FixedElements);
            }

            bool computed = settings.ProcessingOption != ProcessingOption.AllElements;
            int combined = settings.ProcessingOption == ProcessingOption.ElementByStoichiometry ? 8 : settings.CombinedElement;
            double range = spectrum.EnergyRange;
            int[] measured = listed.Where(z => !(computed && z == combined)).ToArray();
            if (!measured.Any(z => XRayLines.GetPrincipalLine(z, range) != null))
            {
                throw new QuantificationException("There are no elements with a line in range to quantify.");
            }

            int[] counts = spectrum.GetCounts();
            if (counts.All(c => c == 0))
            {
                throw new QuantificationException("The spectrum has no counts to quantify.");
            }

            double[] background = EdSpectrumProcessing.Background(spectrum, counts);
            var fitted = measured.Union(settings.DeconvolutionElements).Where(z => XRayLines.GetPrincipalLine(z, range) != null).ToArray();
            XRayLine[] lines = fitted.SelectMany(z => XRayLines.GetLines(z).Where(l => l.Energy <= range)).ToArray();
            (double[] areas, double[] sigmas) = Fit(spectrum, counts, background, lines);
            double scale = 100 / CountsPerIntensity(spectrum, counts, lines);

            var notes = new List<string>();
            var results = new SortedDictionary<int, QuantResult>();
            foreach (int z in measured.Union(settings.DeconvolutionElements))
            {
                XRayLine line = XRayLines.GetPrincipalLine(z, range);
                int k = Array.IndexOf(lines, lines.FirstOrDefault(l => l.AtomicNumber == z && l.LineType == line?.LineType));
                var result = new QuantResult(z, line?.LineType ?? string.Empty);
                results[z] = result;
                if (!measured.Contains(z))
                {
                    continue;
                }

                if (k < 0)
                {
                    notes.Add(Symbol(z) + " has no line in range.");
                    continue;
                }

                double sensitivity = line.RelativeIntensity * EdDetectorResponse.Efficiency(line.Energy);
                result.WeightPercent = scale * areas[k] / sensitivity;
                result.WeightPercentSigma = scale * sigmas[k] / sensitivity;
                result.IsQuantLine = !settings.Thresholding || result.WeightPercent >= settings.SigmaLevel * result.WeightPercentSigma;
                if (!result.IsQuantLine)
                {
                    notes.Add(string.Format(CultureInfo.InvariantCulture, "{0} is under {1} sigma.", Symbol(z), settings.SigmaLevel));
                    result.WeightPercent = result.WeightPercentSigma = 0;
                }
            }

            // The weights so far are for a mean atomic number of 1, as the continuum grows with it:
            // scale them by that of the composition found, the computed element's share included.
            double Combined(double factor) => settings.ProcessingOption == ProcessingOption.ElementByDifference
                ? 100 - (factor * results.Values.Sum(r => r.WeightPercent))
                : factor * results.Values.Sum(r => r.WeightPercent / AtomicWeights[r.AtomicNumber - 1] * (Valences[r.AtomicNumber - 1] - '0') / 2) * AtomicWeights[7];
            double meanZ = 1;
            for (double previous = 0; Math.Abs(meanZ - previous) > 1e-9 * meanZ;)
            {
                previous = meanZ;
                double other = computed ? Math.Max(0, Combined(previous)) : 0;
                double sum = (previous * results.Values.Sum(r => r.WeightPercent)) + other;
                meanZ = sum > 0 ? ((previous * results.Values.Sum(r => r.WeightPercent * r.AtomicNumber)) + (other * combined)) / sum : previous;
            }

            foreach (QuantResult result in results.Values)
            {
                result.WeightPercent *= meanZ;
                result.WeightPercentSigma *= meanZ;
            }

            if (computed)
            {
                double weight = Combined(1);
                if (weight < 0)
                {
                    notes.Add(Symbol(combined) + " by difference is below zero: the rest adds to more than 100 %.");
                    weight = 0;
                }

                results[combined] = new QuantResult(combined, string.Empty) { IsQuantLine = true, WeightPercent = weight };
            }

            double total = results.Values.Sum(r => r.WeightPercent);
            if (settings.Normalised && total > 0)
            {
                foreach (QuantResult result in results.Values)
                {
                    result.WeightPercent *= 100 / total;
                    result.WeightPercentSigma *= 100 / total;
                }
            }

            double moles = results.Values.Sum(r => r.WeightPercent / AtomicWeights[r.AtomicNumber - 1]);
            foreach (QuantResult result in results.Values)
            {
                result.AtomicPercent = moles > 0 ? 100 * result.WeightPercent / AtomicWeights[result.AtomicNumber - 1] / moles : 0;
            }

            string message = string.Format(
                CultureInfo.InvariantCulture,
                "{0} quantified from background-subtracted peak areas over simple line sensitivities{1}. {2}",
                measured.Any(z => results[z].IsQuantLine) ? string.Join(", ", measured.Where(z => results[z].IsQuantLine).Select(Symbol)) : "No element",
                computed ? ", " + Symbol(combined) + (settings.ProcessingOption == ProcessingOption.ElementByDifference ? " by difference" : " by stoichiometry") : string.Empty,
                NoCorrection);
            return new QuantStatusResult(
                notes.Count == 0 ? QuantStatus.Success : QuantStatus.Warning,
                notes.Count == 0 ? message : message + " " + string.Join(" ", notes),
                results.Values.ToArray());
        }

        private static string Symbol(int atomicNumber) => ElementProperties.GetElementSymbol(atomicNumber);

        /// <summary>Tells whether an energy lies within 1.5 FWHM of any of the lines.</summary>
        private static bool NearALine(XRayLine[] lines, double energy) => lines.Any(l => Math.Abs(l.Energy - energy) <= 1.5 * EdDetectorResponse.Fwhm(l.Energy));

        /// <summary>
        /// Gets the counts that a unit of line intensity brings, for a mean atomic number of 1: the
        /// counts of the channels away from the lines, which hold only continuum, over the continuum
        /// that <see cref="SimulatedSpecimen.Continuum"/> gives them.
        /// </summary>
        private static double CountsPerIntensity(EdSpectrum spectrum, int[] counts, XRayLine[] lines)
        {
            double measured = 0, model = 0;
            for (int i = 0; i < counts.Length; i++)
            {
                if (!NearALine(lines, spectrum.ChannelEnergy(i)))
                {
                    measured += counts[i];
                    model += SimulatedSpecimen.Continuum(1, spectrum.ChannelEnergy(i)) * spectrum.EnergyPerChannel;
                }
            }

            return Math.Max(1, measured) / model;
        }

        /// <summary>
        /// Fits unit-area Gaussians at the lines to the background-subtracted counts within 1.5
        /// FWHM of any line, weighting each channel by 1 / counts; returns the areas and their
        /// sigmas (the diagonal of the inverted normal matrix).
        /// </summary>
        private static (double[] Areas, double[] Sigmas) Fit(EdSpectrum spectrum, int[] counts, double[] background, XRayLine[] lines)
        {
            int n = lines.Length;
            var matrix = new double[n, n];
            var vector = new double[n];
            var shape = new double[n];
            for (int i = 0; i < counts.Length; i++)
            {
                if (!NearALine(lines, spectrum.ChannelEnergy(i)))
                {
                    continue;
                }

                for (int k = 0; k < n; k++)
                {
                    shape[k] = EdSpectrumProcessing.Gaussian(spectrum, 1, lines[k].Energy, i);
                }

                double weight = 1.0 / Math.Max(1, counts[i]);
                for (int k = 0; k < n; k++)
                {
                    vector[k] += weight * shape[k] * (counts[i] - background[i]);
                    for (int m = 0; m < n; m++)
                    {
                        matrix[k, m] += weight * shape[k] * shape[m];
                    }
                }
            }

            double[,] inverse = Invert(matrix);
            var areas = new double[n];
            var sigmas = new double[n];
            for (int k = 0; k < n; k++)
            {
                for (int m = 0; m < n; m++)
                {
                    areas[k] += inverse[k, m] * vector[m];
                }

                sigmas[k] = Math.Sqrt(Math.Max(0, inverse[k, k]));
            }

            return (areas, sigmas);
        }

        /// <summary>Inverts a small symmetric positive matrix by Gauss-Jordan elimination.</summary>
        private static double[,] Invert(double[,] a)
        {
            int n = a.GetLength(0);
            var inverse = new double[n, n];
            for (int k = 0; k < n; k++)
            {
                inverse[k, k] = 1;
                a[k, k] = (a[k, k] * (1 + 1e-9)) + 1e-300;
            }

            for (int c = 0; c < n; c++)
            {
                double pivot = a[c, c];
                for (int j = 0; j < n; j++)
                {
                    a[c, j] /= pivot;
                    inverse[c, j] /= pivot;
                }

                for (int r = 0; r < n; r++)
                {
                    double factor = a[r, c];
                    if (r == c || factor == 0)
                    {
                        continue;
                    }

                    for (int j = 0; j < n; j++)
                    {
                        a[r, j] -= factor * a[c, j];
                        inverse[r, j] -= factor * inverse[c, j];
                    }
                }
            }

            return inverse;
        }

        /// <summary>One element's result.</summary>
        private sealed class QuantResult : ISEMQuantResult
        {
            /// <summary>Initializes a new, not yet quantified result.</summary>
            public QuantResult(int atomicNumber, string lineType)
            {
                this.AtomicNumber = atomicNumber;
                this.LineType = lineType;
            }

            /// <inheritdoc/>
            public bool IsQuantLine { get; set; }

            /// <inheritdoc/>
            public int AtomicNumber { get; }

            /// <inheritdoc/>
            public string LineType { get; }

            /// <inheritdoc/>
            public double WeightPercent { get; set; }

            /// <inheritdoc/>
            public double WeightPercentSigma { get; set; }

            /// <inheritdoc/>
            public double AtomicPercent { get; set; }
        }

        /// <summary>How the quantification went.</summary>
        private sealed class QuantStatusResult : ISEMQuantStatus
        {
            /// <summary>Initializes a new instance of the class.</summary>
            public QuantStatusResult(QuantStatus status, string statusMessage, IEnumerable<ISEMQuantResult> results)
            {
                this.Status = status;
                this.StatusMessage = statusMessage;
                this.Results = results;
            }

            /// <inheritdoc/>
            public QuantStatus Status { get; }

            /// <inheritdoc/>
            public string StatusMessage { get; }

            /// <inheritdoc/>
            public IEnumerable<ISEMQuantResult> Results { get; }
        }
    }
}
