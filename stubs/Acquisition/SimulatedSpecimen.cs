// Part of the stand-in for the Extender library: the simulated specimen under the simulated beam.
using System;
using System.Collections.Generic;
using System.Linq;
using NORVOLOR.Extender.Acquisition.Image;
using NORVOLOR.Extender.Common;

namespace NORVOLOR.Extender.Acquisition
{
    /// <summary>
    /// One phase of the simulated specimen: a name and a composition.
    /// </summary>
    public sealed class SpecimenPhase
    {
        internal SpecimenPhase(string name, params (int AtomicNumber, double Fraction)[] composition)
        {
            this.Name = name;
            this.Composition = composition.ToDictionary(c => c.AtomicNumber, c => c.Fraction);
            this.MeanAtomicNumber = composition.Sum(c => c.AtomicNumber * c.Fraction);
        }

        /// <summary>Gets the phase's name.</summary>
        public string Name { get; }

        /// <summary>Gets the weight fraction of each element, by atomic number.</summary>
        public IReadOnlyDictionary<int, double> Composition { get; }

        /// <summary>Gets the mass-weighted mean atomic number.</summary>
        public double MeanAtomicNumber { get; }

        /// <summary>Gets the name.</summary>
        public override string ToString()
        {
            return this.Name;
        }
    }

    /// <summary>
    /// The specimen under the simulated 20 kV beam, in field coordinates 0 to 1 (x to the right,
    /// y down): round particles of stainless steel, rutile and calcite on a silicon substrate, and a
    /// square pure cobalt pad (the calibration standard) near the bottom right corner. It gives the
    /// X-rays (lines from <see cref="XRayLines"/> broadened to the detector's resolution over a
    /// Kramers continuum, both seen through the detector window) and the electron signals there.
    /// </summary>
    public static class SimulatedSpecimen
    {
        /// <summary>The beam energy in keV.</summary>
        public const double BeamEnergy = 20.0;

        /// <summary>The element of the calibration standard (cobalt).</summary>
        public const int StandardElement = 27;

        /// <summary>The silicon substrate.</summary>
        public static readonly SpecimenPhase Substrate = new SpecimenPhase("Silicon", (14, 1.0));

        /// <summary>Stainless steel particles.</summary>
        public static readonly SpecimenPhase Steel = new SpecimenPhase("Stainless steel", (26, 0.70), (24, 0.19), (28, 0.11));

        /// <summary>Rutile (TiO2) particles.</summary>
        public static readonly SpecimenPhase Rutile = new SpecimenPhase("Rutile", (22, 0.60), (8, 0.40));

        /// <summary>Calcite (CaCO3) particles.</summary>
        public static readonly SpecimenPhase Calcite = new SpecimenPhase("Calcite", (20, 0.40), (6, 0.12), (8, 0.48));

        /// <summary>The pure cobalt calibration standard.</summary>
        public static readonly SpecimenPhase Standard = new SpecimenPhase("Cobalt standard", (StandardElement, 1.0));

        /// <summary>The input count rate at the shortest process time, per second.</summary>
        private const double FullInputRate = 240000.0;

        /// <summary>The dead time per counted photon, in seconds.</summary>
        private const double DeadTimePerCount = 2.5e-6;

        /// <summary>The continuum per keV, per unit of mean atomic number, relative to a K line.</summary>
        private const double ContinuumConstant = 0.0003;

        /// <summary>The standard pad's edges: it spans this square.</summary>
        private const double PadStart = 0.82, PadEnd = 0.97;

        private static readonly (double X, double Y, double Radius, SpecimenPhase Phase)[] Particles =
        {
            (0.25, 0.30, 0.12, Steel), (0.62, 0.68, 0.09, Steel), (0.85, 0.45, 0.05, Steel),
            (0.65, 0.25, 0.10, Rutile), (0.22, 0.75, 0.08, Rutile),
            (0.45, 0.50, 0.06, Calcite), (0.42, 0.88, 0.05, Calcite),
        };

        private static readonly Lazy<IDictionary<SpecimenPhase, double>> FieldFractions =
            new Lazy<IDictionary<SpecimenPhase, double>>(MeasureFieldFractions);

        /// <summary>Gets every phase of the specimen.</summary>
        public static IList<SpecimenPhase> Phases { get; } = new[] { Substrate, Steel, Rutile, Calcite, Standard };

        /// <summary>Gets the area fraction of each phase over the whole field.</summary>
        internal static IDictionary<SpecimenPhase, double> WholeField => FieldFractions.Value;

        /// <summary>Gets the standard alone, as the beam measurement sees it.</summary>
        internal static IDictionary<SpecimenPhase, double> StandardOnly { get; } = new Dictionary<SpecimenPhase, double> { { Standard, 1.0 } };

        /// <summary>
        /// Gets the phase at a point of the field.
        /// </summary>
        public static SpecimenPhase PhaseAt(double x, double y)
        {
            return Locate(x, y, out _);
        }

        /// <summary>Gets the input count rate at a process time: a longer one lets fewer counts in.</summary>
        internal static double InputRate(int processTime)
        {
            return FullInputRate / processTime;
        }

        /// <summary>Gets the fraction of real time that the detector is dead at a process time.</summary>
        internal static double DeadTimeFraction(int processTime)
        {
            double load = InputRate(processTime) * DeadTimePerCount;
            return load / (1 + load);
        }

        /// <summary>
        /// Gets the cumulative probability over the channels of a spectrum that a photon from the
        /// given mixture of phases lands in each; the last entry (1) is the bin above the range.
        /// </summary>
        internal static double[] EmissionCdf(IDictionary<SpecimenPhase, double> phases, int channels, double range)
        {
            double width = range / channels;
            var weights = new double[channels + 1];
            foreach (KeyValuePair<SpecimenPhase, double> part in phases)
            {
                double kramers = ContinuumConstant * part.Key.MeanAtomicNumber * part.Value;
                for (int i = 0; i < channels; i++)
                {
                    double energy = (i + 0.5) * width;
                    weights[i] += part.Value * Continuum(part.Key.MeanAtomicNumber, energy) * width;
                }

                if (range < BeamEnergy)
                {
                    weights[channels] += kramers * ((BeamEnergy * Math.Log(BeamEnergy / range)) - (BeamEnergy - range));
                }

                foreach (KeyValuePair<int, double> element in part.Key.Composition)
                {
                    foreach (XRayLine line in XRayLines.GetLines(element.Key).Where(l => l.Energy < BeamEnergy))
                    {
                        AddLine(weights, width, line.Energy, part.Value * element.Value * line.RelativeIntensity * EdDetectorResponse.Efficiency(line.Energy));
                    }
                }
            }

            double total = weights.Sum();
            double sum = 0;
            for (int i = 0; i <= channels; i++)
            {
                sum += weights[i];
                weights[i] = sum / total;
            }

            weights[channels] = 1.0;
            return weights;
        }

        /// <summary>
        /// Gets the continuum per keV at an energy, relative to a K line, that a phase of a mean
        /// atomic number emits through the detector window: Kramers' law, which the quantification
        /// uses too.
        /// </summary>
        internal static double Continuum(double meanAtomicNumber, double energy)
        {
            return energy < BeamEnergy ? ContinuumConstant * meanAtomicNumber * (BeamEnergy - energy) / energy * EdDetectorResponse.Efficiency(energy) : 0;
        }

        /// <summary>
        /// Draws a Poisson number of photons with the given mean from a distribution of
        /// <see cref="EmissionCdf"/> and adds each to its channel; returns how many came in (those
        /// above the range too).
        /// </summary>
        internal static long CountPhotons(double[] cdf, double mean, Random random, int[] channelCounts)
        {
            long photons = Poisson(mean, random);
            for (long n = 0; n < photons; n++)
            {
                int channel = DrawChannel(cdf, random);
                if (channel < channelCounts.Length)
                {
                    channelCounts[channel]++;
                }
            }

            return photons;
        }

        /// <summary>Draws the channel of one photon (the channel count for one above the range).</summary>
        internal static int DrawChannel(double[] cdf, Random random)
        {
            int index = Array.BinarySearch(cdf, random.NextDouble());
            return index < 0 ? ~index : index;
        }

        /// <summary>Draws a Poisson-distributed count (normal approximation above a mean of 30).</summary>
        internal static long Poisson(double mean, Random random)
        {
            if (mean < 30)
            {
                double limit = Math.Exp(-mean), product = random.NextDouble();
                long count = 0;
                while (product > limit)
                {
                    count++;
                    product *= random.NextDouble();
                }

                return count;
            }

            double gauss = Math.Sqrt(-2 * Math.Log(1 - random.NextDouble())) * Math.Cos(2 * Math.PI * random.NextDouble());
            return Math.Max(0, (long)Math.Round(mean + (Math.Sqrt(mean) * gauss)));
        }

        /// <summary>
        /// Gets the mean electron signal (0 to 4095) at a point: backscattered electrons rise with the
        /// phase's mean atomic number; secondary electrons rise a little with it and strongly with
        /// the tilt of a particle's round surface, so particles show bright rims.
        /// </summary>
        internal static double ElectronSignal(ImageInputSources source, double x, double y)
        {
            SpecimenPhase phase = Locate(x, y, out double cosine);
            double z = phase.MeanAtomicNumber;
            if (source == ImageInputSources.BSE)
            {
                return 10000 * (-0.0254 + (0.016 * z) - (1.86e-4 * z * z) + (8.3e-7 * z * z * z));
            }

            return Math.Min(4095, 800 * (1 + (0.02 * z)) / Math.Max(cosine, 0.25));
        }

        private static SpecimenPhase Locate(double x, double y, out double cosine)
        {
            cosine = 1;
            if (x >= PadStart && x <= PadEnd && y >= PadStart && y <= PadEnd)
            {
                return Standard;
            }

            foreach (var particle in Particles)
            {
                double distance2 = ((x - particle.X) * (x - particle.X)) + ((y - particle.Y) * (y - particle.Y));
                if (distance2 < particle.Radius * particle.Radius)
                {
                    cosine = Math.Sqrt(1 - (distance2 / (particle.Radius * particle.Radius)));
                    return particle.Phase;
                }
            }

            return Substrate;
        }

        private static void AddLine(double[] weights, double width, double energy, double weight)
        {
            int channels = weights.Length - 1;
            double sigma = EdDetectorResponse.Fwhm(energy) / 2.3548;
            int first = Math.Max(0, (int)((energy - (5 * sigma)) / width));
            int last = Math.Min(channels - 1, (int)((energy + (5 * sigma)) / width));
            if (energy >= channels * width)
            {
                weights[channels] += weight;
                return;
            }

            var shape = new double[last - first + 1];
            for (int i = first; i <= last; i++)
            {
                double offset = ((i + 0.5) * width) - energy;
                shape[i - first] = Math.Exp(-offset * offset / (2 * sigma * sigma));
            }

            double total = shape.Sum();
            for (int i = first; i <= last; i++)
            {
                weights[i] += weight * shape[i - first] / total;
            }
        }

        private static IDictionary<SpecimenPhase, double> MeasureFieldFractions()
        {
            const int Grid = 256;
            var fractions = Phases.ToDictionary(p => p, p => 0.0);
            for (int y = 0; y < Grid; y++)
            {
                for (int x = 0; x < Grid; x++)
                {
                    fractions[PhaseAt((x + 0.5) / Grid, (y + 0.5) / Grid)] += 1.0 / (Grid * Grid);
                }
            }

            return fractions;
        }
    }
}
