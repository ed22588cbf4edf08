// Part of the stand-in for the Extender library: the spectrum processing (element identification,
// peak labels, peak parameters, quantification, plots and IEX export).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Processing.Quant;

namespace NORVOLOR.Extender.Processing.Ed
{
    /// <summary>
    /// Identifies, measures, quantifies and exports the stand-in's spectra. Every element is
    /// identified, measured and quantified by its principal line
    /// (<see cref="XRayLines.GetPrincipalLine"/>); peak widths follow the detector resolution of
    /// <see cref="EdDetectorResponse.Fwhm"/>.
    /// </summary>
    public class EdSpectrumProcessing : IEdSpectrumProcessing
    {
        /// <summary>How many sigma of counting noise a peak must stand above its background.</summary>
        private const double DetectionSigma = 4.0;

        /// <summary>
        /// How well a straight line through the side windows gives the continuum under a peak
        /// window (the continuum bends, most near its low-energy maximum): to about 5 %.
        /// </summary>
        private const double BackgroundUncertainty = 0.05;

        /// <summary>
        /// Finds the elements whose principal line stands clearly above its background and whose
        /// other lines in range are there as it predicts (<see cref="ShowsItsLines"/>), from the
        /// highest-energy line down. A peak goes to the element with the line nearest its centroid
        /// (the tail of Ni K-alpha is no ytterbium), and the lower lines of each element found are
        /// stripped from the counts (their areas by <see cref="PredictedArea"/>, down to the
        /// continuum at most): the Fe L-alpha peak is no fluorine, but oxygen beside Cr L-alpha is
        /// still found. Known elements are always in the result, excluded and disabled ones never.
        /// Replaces the spectrum's identified elements with the result, which is ascending.
        /// </summary>
        public IEnumerable<int> IdentifyElements(IEdSpectrum spectrum, IAutoIdSettings settings)
        {
            var edSpectrum = (EdSpectrum)spectrum;
            double range = edSpectrum.EnergyRange;
            int[] counts = edSpectrum.GetCounts();
            double[] residual = counts.Select(c => (double)c).ToArray();
            double[] background = Background(edSpectrum, counts);
            XRayLine[] principals = Enumerable.Range(1, ElementProperties.MaximumAtomicNumber)
                .Select(z => XRayLines.GetPrincipalLine(z, range)).Where(l => l != null).OrderByDescending(l => l.Energy).ToArray();

            // The elements that may explain a peak: those with a peak at their principal line and
            // their other lines there, and the known ones.
            var explainers = principals
                .Where(l => StandsOut(edSpectrum, counts, residual, background, l.Energy, out _, out double area) && ShowsItsLines(edSpectrum, counts, residual, background, l, area))
                .Select(l => l.AtomicNumber).Concat(settings.KnownElements).Distinct().ToArray();
            var found = new List<int>();
            foreach (XRayLine principal in principals)
            {
                int z = principal.AtomicNumber;
                if (StandsOut(edSpectrum, counts, residual, background, principal.Energy, out double centroid, out double area)
                    && ShowsItsLines(edSpectrum, counts, residual, background, principal, area)
                    && IsBestExplanation(z, centroid, explainers, range))
                {
                    found.Add(z);
                    foreach (XRayLine line in XRayLines.GetLines(z).Where(l => l.Energy < principal.Energy))
                    {
                        double lineArea = PredictedArea(line, principal, area);
                        for (int i = 0; i < residual.Length; i++)
                        {
                            residual[i] = Math.Max(residual[i] - Gaussian(edSpectrum, lineArea, line.Energy, i), Math.Min(residual[i], background[i]));
                        }
                    }
                }
            }

            var skipped = new HashSet<int>(settings.ExcludedElements.Concat(settings.DisabledElements));
            int[] result = found.Concat(settings.KnownElements).Where(z => !skipped.Contains(z)).Distinct().OrderBy(z => z).ToArray();
            foreach (int z in edSpectrum.IdentifiedElements)
            {
                edSpectrum.SetIdentifiedElement(z, false);
            }

            foreach (int z in result)
            {
                edSpectrum.SetIdentifiedElement(z, true);
            }

            return result;
        }

        /// <inheritdoc/>
        public void UpdatePeakLabels(IEdSpectrum spectrum, IEnumerable<int> elements)
        {
            if (spectrum == null)
            {
                throw new ArgumentNullException(nameof(spectrum));
            }

            var edSpectrum = (EdSpectrum)spectrum;
            edSpectrum.PeakLabels = (elements ?? spectrum.IdentifiedElements)
                .SelectMany(z => XRayLines.GetLines(z).Where(l => l.Energy <= edSpectrum.EnergyRange))
                .ToList();
        }

        /// <summary>
        /// Measures the centroid and, from the second moment, the FWHM of the background-removed
        /// counts within 1.5 FWHM of the element's principal line (the window re-centred once on
        /// the centroid).
        /// </summary>
        public IPeakParameters CalculatePeakParameters(IEdSpectrum spectrum, int atomicNumber)
        {
            var edSpectrum = (EdSpectrum)spectrum;
            XRayLine line = XRayLines.GetPrincipalLine(atomicNumber, edSpectrum.EnergyRange)
                ?? throw new InvalidOperationException(ElementProperties.GetElementSymbol(atomicNumber) + " has no line in the spectrum's range.");
            int[] counts = edSpectrum.GetCounts();
            double[] background = Background(edSpectrum, counts);
            double centre = line.Energy;
            double variance = 0;
            for (int pass = 0; pass < 2; pass++)
            {
                double half = 1.5 * EdDetectorResponse.Fwhm(centre), net = 0, sum = 0, first = 0, second = 0;
                for (int i = edSpectrum.EnergyChannel(centre - half); i <= edSpectrum.EnergyChannel(centre + half); i++)
                {
                    double value = counts[i] - background[i], energy = edSpectrum.ChannelEnergy(i);
                    net += value;
                    value = Math.Max(0, value);
                    sum += value;
                    first += value * energy;
                    second += value * energy * energy;
                }

                if (net <= 0)
                {
                    throw new InvalidOperationException("There are no counts at the " + line + " line.");
                }

                centre = first / sum;
                variance = (second / sum) - (centre * centre);
            }

            return new PeakParameters(centre, 2.3548 * Math.Sqrt(Math.Max(0, variance)));
        }

        /// <inheritdoc/>
        public ISEMQuantStatus SEMQuantifySpectrum(IEdSpectrum spectrum, ISEMQuantSettings settings)
        {
            if (spectrum == null)
            {
                throw new ArgumentNullException(nameof(spectrum));
            }

            return SEMQuantification.Quantify((EdSpectrum)spectrum, settings);
        }

        /// <summary>
        /// Plots the counts, linear from zero to the highest channel, one bar per pixel column.
        /// </summary>
        public Bitmap CreateBitmap(IEdSpectrum spectrum, short width, short height)
        {
            if (spectrum == null)
            {
                throw new ArgumentNullException(nameof(spectrum));
            }

            if (width < 1 || height < 1)
            {
                throw new ArgumentException("A bitmap needs at least one pixel each way.");
            }

            int[] counts = ((EdSpectrum)spectrum).GetCounts();
            double top = Math.Max(1, counts.Max());
            var bitmap = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (var pen = new Pen(Color.SteelBlue))
            {
                graphics.Clear(Color.White);
                for (int x = 0; x < width; x++)
                {
                    int first = x * counts.Length / width;
                    int last = Math.Max(first, ((x + 1) * counts.Length / width) - 1);
                    int highest = counts.Skip(first).Take(last - first + 1).Max();
                    graphics.DrawLine(pen, x, height - 1, x, (int)Math.Round((height - 1) * (1 - (highest / top))));
                }
            }

            return bitmap;
        }

        /// <inheritdoc/>
        public void CreateIexSpectrum(string path, IEdSpectrum spectrum)
        {
            IexFormat.Write(path, (EdSpectrum)spectrum);
        }

        /// <summary>
        /// Estimates the continuum under the peaks: SNIP clipping of the square root of the
        /// five-channel smoothed counts, with windows growing to 1.5 FWHM.
        /// </summary>
        internal static double[] Background(EdSpectrum spectrum, int[] counts)
        {
            int n = counts.Length;
            var v = new double[n];
            for (int i = 0; i < n; i++)
            {
                int first = Math.Max(0, i - 2), last = Math.Min(n - 1, i + 2);
                v[i] = Math.Sqrt(counts.Skip(first).Take(last - first + 1).Average());
            }

            double widest = 1.5 * EdDetectorResponse.Fwhm(spectrum.EnergyRange) / spectrum.EnergyPerChannel;
            for (int p = 1; p <= widest; p++)
            {
                var clipped = (double[])v.Clone();
                for (int i = p; i < n - p; i++)
                {
                    if (p <= 1.5 * EdDetectorResponse.Fwhm(spectrum.ChannelEnergy(i)) / spectrum.EnergyPerChannel)
                    {
                        clipped[i] = Math.Min(v[i], (v[i - p] + v[i + p]) / 2);
                    }
                }

                v = clipped;
            }

            return v.Select(x => x * x).ToArray();
        }

        /// <summary>
        /// Gets the counts that a Gaussian peak of the given area at a line puts in a channel.
        /// </summary>
        internal static double Gaussian(EdSpectrum spectrum, double area, double lineEnergy, int channel)
        {
            double sigma = EdDetectorResponse.Fwhm(lineEnergy) / 2.3548, x = (spectrum.ChannelEnergy(channel) - lineEnergy) / sigma;
            return Math.Abs(x) > 8 ? 0 : area * spectrum.EnergyPerChannel / (sigma * Math.Sqrt(2 * Math.PI)) * Math.Exp(-x * x / 2);
        }

        /// <summary>
        /// Tells whether the residual counts within 0.6 FWHM of an energy stand more than
        /// <see cref="DetectionSigma"/> sigma (of the counts' noise and the
        /// <see cref="BackgroundUncertainty"/>) above the mean of the windows 1.2 to 2 FWHM either
        /// side and above the background (the bump that SNIP leaves under a strong stripped line,
        /// such as Fe L-alpha beside F K-alpha, is no peak); gives the peak's area and its centroid
        /// (a mean shift from the highest channel within half a FWHM of the energy).
        /// </summary>
        private static bool StandsOut(EdSpectrum spectrum, int[] counts, double[] residual, double[] background, double energy, out double centroid, out double area)
        {
            double fwhm = EdDetectorResponse.Fwhm(energy);
            centroid = energy;
            area = 0;
            double[] Window(double from, double to)
            {
                int first = spectrum.EnergyChannel(from), last = spectrum.EnergyChannel(to);
                return from < 0 || to > spectrum.EnergyRange
                    ? new double[4]
                    : new double[] { residual.Skip(first).Take(last - first + 1).Sum(), counts.Skip(first).Take(last - first + 1).Sum(), last - first + 1, background.Skip(first).Take(last - first + 1).Sum() };
            }

            double[] peak = Window(energy - (0.6 * fwhm), energy + (0.6 * fwhm));
            double[] low = Window(energy - (2 * fwhm), energy - (1.2 * fwhm));
            double[] high = Window(energy + (1.2 * fwhm), energy + (2 * fwhm));
            double sideChannels = low[2] + high[2];
            if (peak[2] == 0 || sideChannels == 0)
            {
                return false;
            }

            double level = (low[0] + high[0]) / sideChannels, under = peak[2] * level;
            double noise = peak[1] + (peak[2] * peak[2] * (low[1] + high[1]) / sideChannels / sideChannels);
            if (Math.Min(peak[0] - under, peak[0] - peak[3]) <= DetectionSigma * Math.Sqrt(noise + Math.Pow(BackgroundUncertainty * Math.Max(under, peak[3]), 2)))
            {
                return false;
            }

            area = (peak[0] - under) / Enumerable.Range(spectrum.EnergyChannel(energy - (0.6 * fwhm)), (int)peak[2]).Sum(i => Gaussian(spectrum, 1, energy, i));
            int top = spectrum.EnergyChannel(energy - (fwhm / 2));
            for (int i = top; i <= spectrum.EnergyChannel(energy + (fwhm / 2)); i++)
            {
                top = residual[i] > residual[top] ? i : top;
            }

            centroid = spectrum.ChannelEnergy(top);
            for (int pass = 0; pass < 3; pass++)
            {
                double sum = 0, first = 0;
                for (int i = spectrum.EnergyChannel(centroid - (fwhm / 2)); i <= spectrum.EnergyChannel(centroid + (fwhm / 2)); i++)
                {
                    double value = Math.Max(0, residual[i] - level);
                    sum += value;
                    first += value * spectrum.ChannelEnergy(i);
                }

                centroid = sum > 0 ? first / sum : centroid;
            }

            return true;
        }

        /// <summary>
        /// Tells whether the spectrum shows the element's other lines in range as its principal
        /// line's area predicts them (<see cref="PredictedArea"/>). A line is missing when the
        /// residual counts within 0.6 FWHM of it stand above the background, or above the lower of
        /// the side windows of <see cref="StandsOut"/> (a cluster of lines lifts the one or the
        /// other), by less than half its predicted peak and short of it by more than
        /// <see cref="DetectionSigma"/> sigma: so Co K-alpha is no Er L-alpha without Er M-alpha.
        /// </summary>
        private static bool ShowsItsLines(EdSpectrum spectrum, int[] counts, double[] residual, double[] background, XRayLine principal, double area)
        {
            double Mean(double from, double to) => residual.Skip(spectrum.EnergyChannel(from)).Take(spectrum.EnergyChannel(to) - spectrum.EnergyChannel(from) + 1).Average();
            foreach (XRayLine line in XRayLines.GetLines(principal.AtomicNumber).Where(l => l.LineType != principal.LineType && l.Energy <= spectrum.EnergyRange))
            {
                double fwhm = EdDetectorResponse.Fwhm(line.Energy), lineArea = PredictedArea(line, principal, area);
                double level = Math.Min(Mean(line.Energy - (2 * fwhm), line.Energy - (1.2 * fwhm)), Mean(line.Energy + (1.2 * fwhm), line.Energy + (2 * fwhm)));
                double aboveBackground = 0, aboveSides = 0, predicted = 0, noise = 0, under = 0;
                for (int i = spectrum.EnergyChannel(line.Energy - (0.6 * fwhm)); i <= spectrum.EnergyChannel(line.Energy + (0.6 * fwhm)); i++)
                {
                    aboveBackground += residual[i] - background[i];
                    aboveSides += residual[i] - level;
                    predicted += Gaussian(spectrum, lineArea, line.Energy, i);
                    noise += counts[i];
                    under += background[i];
                }

                double shown = Math.Max(aboveBackground, aboveSides);
                if (shown < predicted / 2 && predicted - shown > DetectionSigma * Math.Sqrt(noise + Math.Pow(BackgroundUncertainty * under, 2)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Gets the area of one of an element's lines from that of its principal line, in the ratio
        /// of RelativeIntensity times <see cref="EdDetectorResponse.Efficiency"/>.
        /// </summary>
        private static double PredictedArea(XRayLine line, XRayLine principal, double principalArea)
        {
            return principalArea * line.RelativeIntensity * EdDetectorResponse.Efficiency(line.Energy) / (principal.RelativeIntensity * EdDetectorResponse.Efficiency(principal.Energy));
        }

        /// <summary>
        /// Tells whether an element's principal line lies within half a FWHM of the peak centroid
        /// and no other explaining element has a line nearer to it; a line that is not its
        /// element's principal line (which then stands out elsewhere) wins ties up to a quarter FWHM.
        /// </summary>
        private static bool IsBestExplanation(int atomicNumber, double centroid, IEnumerable<int> explainers, double energyRange)
        {
            double fwhm = EdDetectorResponse.Fwhm(centroid);
            double offset = Math.Abs(XRayLines.GetPrincipalLine(atomicNumber, energyRange).Energy - centroid);
            return offset <= fwhm / 2 && !explainers.Where(z => z != atomicNumber).Any(z => XRayLines.GetLines(z).Any(l =>
                l.Energy <= energyRange
                && Math.Abs(l.Energy - centroid) < offset + (l.LineType == XRayLines.GetPrincipalLine(z, energyRange)?.LineType ? 0 : fwhm / 4)));
        }
    }

    /// <summary>
    /// The measured centre and width of a peak.
    /// </summary>
    public class PeakParameters : IPeakParameters
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PeakParameters"/> class.
        /// </summary>
        public PeakParameters(double centre, double fwhm)
        {
            this.Centre = centre;
            this.FWHM = fwhm;
        }

        /// <inheritdoc/>
        public double Centre { get; }

        /// <inheritdoc/>
        public double FWHM { get; }
    }
}
