/*
 * Loads the comparison spectra from the ComparisonSpectra folder beside the test assembly. It runs
 * them through OIHelper.EdSpectrumProcessing with the shared AutoIdSettings and SEMQuantSettings,
 * then checks element identification, quantification, peak fitting, labels, file round trips and
 * argument checks. Because those settings objects are shared, Dispose runs after each test to
 * reset the quant options and clear every element's selected, known and excluded flag. Some tests
 * acquire live one-second spectra of SimulatedSpecimen through AcquireField and add them together
 * with Sum to get longer spectra.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using NORVOLOR.Extender.Acquisition;
using NORVOLOR.Extender.Acquisition.Ed;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Data;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Data.Image;
using NORVOLOR.Extender.Processing.Quant;
using Xunit;

namespace NORVOLOR.Extender.Testharness.Tests
{
    /// <summary>
    /// The spectrum, file and processing jobs, through OIHelper's shared objects and the shipped
    /// comparison spectra. Each test puts the shared settings back as it found them.
    /// </summary>
    public sealed class ProcessingTests : IDisposable
    {
        /// <summary>
        /// Writes the values the tests take as their baseline: all elements, combined element 8, no
        /// thresholding, sigma 3, normalised, and the element list taken from the spectrum. The
        /// loop covers atomic numbers 1 through MaximumAtomicNumber inclusive.
        /// </summary>
        public void Dispose()
        {
            ISEMQuantSettings quant = OIHelper.SEMQuantSettings;
            quant.ProcessingOption = ProcessingOption.AllElements;
            quant.CombinedElement = 8;
            quant.Thresholding = false;
            quant.SigmaLevel = 3;
            quant.Normalised = true;
            quant.TypeOfElementList = ElementListType.CurrentSpectrum;
            quant.ClearDeconvolutionElements();
            for (int z = 1; z <= ElementProperties.MaximumAtomicNumber; z++)
            {
                quant.SetElement(z, false);
                OIHelper.AutoIdSettings.SetKnownElement(z, false);
                OIHelper.AutoIdSettings.SetExcludedElement(z, false);
            }
        }

        [Fact]
        public void TheThreeShippedSpectraLoadWithTheirLabels()
        {
            foreach (string name in new[] { "Nickel", "Preview spectrum", "Tungsten particle" })
            {
                // The cast to EdSpectrum gives access to Label and the time properties.
                var spectrum = (EdSpectrum)Load(name);

                Assert.Equal(name, spectrum.Label);
                Assert.Equal(2048, spectrum.NumberOfChannels);
                // Real time must exceed live time, and each spectrum must hold more than 10000
                // counts.
                Assert.True(spectrum.LiveTimeSeconds > 0 && spectrum.RealTimeSeconds > spectrum.LiveTimeSeconds);
                Assert.True(spectrum.TotalCounts > 10000);
            }
        }

        [Fact]
        public void IdentifyElementsFindsEachShippedSpectrumsElementsAndMarksThem()
        {
            // Each expected list is in ascending order, because Assert.Equal compares sequences
            // element by element.
            foreach ((string name, int[] elements) in new[]
            {
                ("Nickel", new[] { 28 }),
                ("Tungsten particle", new[] { 6, 8, 14, 74 }), // Si found beside the W M-alpha line
                ("Preview spectrum", new[] { 8, 14, 24, 26, 28 }), // O found beside the Cr L-alpha line
            })
            {
                IEdSpectrum spectrum = Load(name);

                Assert.Equal(elements, OIHelper.EdSpectrumProcessing.IdentifyElements(spectrum, OIHelper.AutoIdSettings));
                // IdentifyElements both returns the elements and marks them on the spectrum.
                Assert.Equal(elements, spectrum.IdentifiedElements);
            }
        }

        /// <summary>
        /// On 1 s spectra of the field, auto-ID names no element the field does not hold (no Cf for
        /// Ca K-alpha, no Er for Co K-alpha); on 10 s it finds every element of the field it shows.
        /// </summary>
        [Fact]
        public void IdentifyElementsNamesOnlyTheFieldsElementsAndEachThatItShows()
        {
            // Every atomic number in any phase's composition; repeats do no harm because Except
            // works as a set.
            int[] field = SimulatedSpecimen.Phases.SelectMany(p => p.Composition.Keys).ToArray();
            EdSpectrum[] spectra = AcquireField(20);

            // Each single one-second spectrum may miss elements but must name none outside the
            // field.
            Assert.All(spectra, s => Assert.Empty(OIHelper.EdSpectrumProcessing.IdentifyElements(s, OIHelper.AutoIdSettings).Except(field)));
            // Ten one-second spectra added together act as one 10 s spectrum.
            var found = OIHelper.EdSpectrumProcessing.IdentifyElements(Sum(spectra.Take(10)), OIHelper.AutoIdSettings);
            // Carbon is filtered out because it is found only in some runs.
            Assert.Equal(new[] { 8, 14, 20, 22, 24, 26, 27, 28 }, found.Where(z => z != 6)); // carbon (0.2 wt%) now and then
        }

        /// <summary>
        /// Un-normalised totals come near 100 wt% whatever the mean atomic number (the field's is
        /// about 15, the tungsten particle's 64), and oxygen by difference on the field near its 3 wt%.
        /// </summary>
        [Fact]
        public void UnnormalisedTotalsComeNear100AndOxygenByDifferenceNearItsShare()
        {
            EdSpectrum field = Sum(AcquireField(10));
            // With normalisation off, the totals show the raw sum of the weight percents.
            OIHelper.SEMQuantSettings.Normalised = false;
            foreach (IEdSpectrum spectrum in new[] { Load("Nickel"), Load("Preview spectrum"), Load("Tungsten particle"), field })
            {
                // The quant below uses the identified elements, since the list type is
                // CurrentSpectrum after Dispose.
                OIHelper.EdSpectrumProcessing.IdentifyElements(spectrum, OIHelper.AutoIdSettings);
                var results = OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(spectrum, OIHelper.SEMQuantSettings).Results;
                Assert.InRange(results.Sum(r => r.WeightPercent), 96, 104);
            }

            // The combined element is still 8 from Dispose, so oxygen is computed by difference
            // here.
            OIHelper.SEMQuantSettings.ProcessingOption = ProcessingOption.ElementByDifference;
            var oxygen = OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(field, OIHelper.SEMQuantSettings).Results.Single(r => r.AtomicNumber == 8);
            Assert.InRange(oxygen.WeightPercent, 1, 8);
        }

        [Fact]
        public void CalculatePeakParametersPutsNickelKAlphaAt748KeV()
        {
            var peak = OIHelper.EdSpectrumProcessing.CalculatePeakParameters(Load("Nickel"), 28);

            Assert.InRange(peak.Centre, 7.47, 7.49);
            Assert.InRange(peak.FWHM, 0.13, 0.16); // the detector's 145 eV there
        }

        [Fact]
        public void SEMQuantifySpectrumNormalisesTheWeightPercentsTo100()
        {
            IEdSpectrum spectrum = Load("Preview spectrum");
            OIHelper.EdSpectrumProcessing.IdentifyElements(spectrum, OIHelper.AutoIdSettings);

            ISEMQuantStatus status = OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(spectrum, OIHelper.SEMQuantSettings);

            Assert.Equal(QuantStatus.Success, status.Status);
            Assert.Contains("no matrix or coating correction", status.StatusMessage);
            Assert.Equal(new[] { 8, 14, 24, 26, 28 }, status.Results.Select(r => r.AtomicNumber));
            Assert.All(status.Results, r => Assert.True(r.IsQuantLine && r.WeightPercentSigma > 0));
            Assert.Equal("Ka", status.Results.First().LineType);
            Assert.Equal(100, status.Results.Sum(r => r.WeightPercent), 6);
            Assert.Equal(100, status.Results.Sum(r => r.AtomicPercent), 6);
            Assert.InRange(status.Results.Single(r => r.AtomicNumber == 26).WeightPercent, 50, 60); // made with 55
        }

        [Fact]
        public void KnownElementsAreAlwaysFoundExcludedAndDisabledNever()
        {
            IEdSpectrum spectrum = Load("Nickel");
            // Atomic numbers 1 to 3 are disabled by default.
            Assert.Equal(new[] { 1, 2, 3 }, OIHelper.AutoIdSettings.DisabledElements);
            OIHelper.AutoIdSettings.SetKnownElement(26, true);
            OIHelper.AutoIdSettings.SetKnownElement(2, true);
            OIHelper.AutoIdSettings.SetExcludedElement(28, true);

            // Iron is known, so it is reported even on a nickel spectrum. Helium is known but
            // disabled, so it is not, and nickel is excluded, so its own peak is ignored.
            Assert.Equal(new[] { 26 }, OIHelper.EdSpectrumProcessing.IdentifyElements(spectrum, OIHelper.AutoIdSettings));

            // Marking an element excluded takes it out of the known ones.
            OIHelper.AutoIdSettings.SetExcludedElement(26, true);
            // Excluding iron drops it from the known list, leaving only helium.
            Assert.Equal(new[] { 2 }, OIHelper.AutoIdSettings.KnownElements);
        }

        [Fact]
        public void UpdatePeakLabelsLabelsTheIdentifiedElementsLinesInRange()
        {
            var spectrum = (EdSpectrum)Load("Tungsten particle");
            // Only tungsten is marked; a null second argument is accepted.
            spectrum.SetIdentifiedElement(74, true);

            OIHelper.EdSpectrumProcessing.UpdatePeakLabels(spectrum, null);

            Assert.Equal(new[] { "W La", "W Ma" }, spectrum.PeakLabels.Select(l => l.ToString()));
            Assert.Throws<ArgumentNullException>(() => OIHelper.EdSpectrumProcessing.UpdatePeakLabels(null, null));
        }

        [Fact]
        public void SymbolLookupTrimsAndRefusesTextThatIsNoSymbol()
        {
            // Surrounding spaces and line breaks are trimmed before the lookup.
            Assert.Equal(26, ElementProperties.GetAtomicNumberByElementSymbol(" Fe\r\n"));
            Assert.Equal("Tungsten", ElementProperties.GetElementName(74));
            Assert.Throws<FormatException>(() => ElementProperties.GetAtomicNumberByElementSymbol("Xx"));
            Assert.Throws<FormatException>(() => ElementProperties.GetAtomicNumberByElementSymbol(string.Empty));
        }

        [Fact]
        public void BytesThatAreNoSpectrumOrImageThrowSerializationException()
        {
            // Valid spectrum bytes serve as bytes that are not an image, and written to a file
            // they are bytes the Iex loader must refuse.
            byte[] spectrumBytes = Load("Nickel").Save();
            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(path, spectrumBytes);

                Assert.Throws<SerializationException>(() => DataFactory.LoadEdSpectrum(new byte[] { 1, 2, 3 }));
                Assert.Throws<SerializationException>(() => DataFactory.LoadElectronImage(spectrumBytes));
                Assert.Throws<SerializationException>(() => DataFactory.LoadEdSpectrumFromIex(path));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SpectraRoundTripThroughEsdAndIexAndImagesThroughSave()
        {
            var original = (EdSpectrum)Load("Preview spectrum");
            // An identified element is set so the test can check that the flag survives both
            // formats.
            original.SetIdentifiedElement(26, true);
            string path = Path.GetTempFileName();
            try
            {
                OIHelper.EdSpectrumProcessing.CreateIexSpectrum(path, original);

                // The in-memory Save copy and the Iex file copy are checked by the same
                // assertions.
                foreach (var copy in new[] { (EdSpectrum)DataFactory.LoadEdSpectrum(original.Save()), (EdSpectrum)DataFactory.LoadEdSpectrumFromIex(path) })
                {
                    Assert.Equal(original.Label, copy.Label);
                    Assert.Equal(original.EnergyRange, copy.EnergyRange);
                    Assert.Equal(original.LiveTimeSeconds, copy.LiveTimeSeconds);
                    Assert.Equal(original.RealTimeSeconds, copy.RealTimeSeconds);
                    Assert.Equal(new[] { 26 }, copy.IdentifiedElements);
                    Assert.Equal(original.GetCounts(), copy.GetCounts());
                }
            }
            finally
            {
                File.Delete(path);
            }

            // Three columns by two rows. SetRow(1, ...) fills the second row, so the point at
            // column 1, row 1 holds 8.
            var image = new ElectronImage(3, 2) { Label = "Image 1" };
            image.SetRow(1, new[] { 7, 8, 9 });
            IElectronImage loaded = DataFactory.LoadElectronImage(image.Save());
            Assert.Equal("Image 1", loaded.Label);
            Assert.Equal(8, loaded.GetData(new System.Drawing.Point(1, 1)));
        }

        [Fact]
        public void ByDifferenceTheCombinedElementTakes100LessTheRest()
        {
            IEdSpectrum spectrum = Load("Preview spectrum");
            OIHelper.EdSpectrumProcessing.IdentifyElements(spectrum, OIHelper.AutoIdSettings);
            OIHelper.SEMQuantSettings.ProcessingOption = ProcessingOption.ElementByDifference;
            // With iron as the combined element, its weight is 100 minus the sum of the others,
            // with zero sigma; if the others sum to 45, iron gets 55.
            OIHelper.SEMQuantSettings.CombinedElement = 26;
            OIHelper.SEMQuantSettings.Normalised = false;

            var results = OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(spectrum, OIHelper.SEMQuantSettings).Results.ToArray();

            var iron = results.Single(r => r.AtomicNumber == 26);
            Assert.True(iron.IsQuantLine);
            Assert.Equal(0, iron.WeightPercentSigma);
            Assert.Equal(100 - results.Where(r => r != iron).Sum(r => r.WeightPercent), iron.WeightPercent, 9);
        }

        [Fact]
        public void ByStoichiometryOxygenComesFromTheValencesNotTheOxygenPeak()
        {
            IEdSpectrum spectrum = Load("Preview spectrum");
            OIHelper.EdSpectrumProcessing.IdentifyElements(spectrum, OIHelper.AutoIdSettings);
            OIHelper.SEMQuantSettings.ProcessingOption = ProcessingOption.ElementByStoichiometry;
            OIHelper.SEMQuantSettings.Normalised = false;

            var weights = OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(spectrum, OIHelper.SEMQuantSettings).Results
                .ToDictionary(r => r.AtomicNumber, r => r.WeightPercent);

            // SiO2, Cr2O3, FeO and NiO: oxygen atoms per metal atom 2, 1.5, 1 and 1.
            double oxygen = 16.00 * ((weights[14] / 28.09 * 2) + (weights[24] / 52.00 * 1.5) + (weights[26] / 55.85) + (weights[28] / 58.69));
            Assert.Equal(oxygen, weights[8], 9);
        }

        [Fact]
        public void TheFixedListIsQuantifiedAndThresholdingDropsWeakElements()
        {
            // With the fixed list, hafnium and nickel are both quantified as quant lines even
            // though nothing is identified.
            IEdSpectrum spectrum = Load("Nickel"); // nothing identified on it
            OIHelper.SEMQuantSettings.TypeOfElementList = ElementListType.FixedListSpectrum;
            OIHelper.SEMQuantSettings.SetElement(72, true); // hafnium, as RbFixedList sets it
            OIHelper.SEMQuantSettings.SetElement(28, true);
            Assert.All(OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(spectrum, OIHelper.SEMQuantSettings).Results, r => Assert.True(r.IsQuantLine));

            // At 3 sigma, hafnium is too weak and is dropped with a Warning status, leaving nickel
            // at 100 wt%.
            OIHelper.SEMQuantSettings.Thresholding = true;
            OIHelper.SEMQuantSettings.SigmaLevel = 3;
            ISEMQuantStatus status = OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(spectrum, OIHelper.SEMQuantSettings);

            Assert.Equal(QuantStatus.Warning, status.Status);
            Assert.Equal(new[] { 28 }, status.Results.Where(r => r.IsQuantLine).Select(r => r.AtomicNumber));
            Assert.Equal(100, status.Results.Single(r => r.AtomicNumber == 28).WeightPercent, 9);
        }

        [Fact]
        public void ADeconvolutionOnlyElementIsFittedButNoQuantLine()
        {
            IEdSpectrum spectrum = Load("Tungsten particle");
            foreach (int z in new[] { 6, 8, 74 })
            {
                spectrum.SetIdentifiedElement(z, true);
            }

            // Silicon is added as a deconvolution-only element: it is fitted and listed, but has 0
            // wt% and no quant line, while the quant lines still sum to 100.
            OIHelper.SEMQuantSettings.SetDeconvolutionElement(14, true);
            var results = OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(spectrum, OIHelper.SEMQuantSettings).Results.ToArray();

            Assert.Equal(new[] { 6, 8, 14, 74 }, results.Select(r => r.AtomicNumber));
            Assert.False(results.Single(r => r.AtomicNumber == 14).IsQuantLine);
            Assert.Equal(0, results.Single(r => r.AtomicNumber == 14).WeightPercent);
            Assert.Equal(100, results.Where(r => r.IsQuantLine).Sum(r => r.WeightPercent), 9);
        }

        [Fact]
        public void DeconvolutionElementsOutside1To103AreRefused()
        {
            // Only 1 to 103 are accepted, so 0 and 104 throw.
            Assert.Throws<ArgumentOutOfRangeException>(() => OIHelper.SEMQuantSettings.SetDeconvolutionElement(0, true));
            Assert.Throws<ArgumentOutOfRangeException>(() => OIHelper.SEMQuantSettings.SetDeconvolutionElement(104, true));

            OIHelper.SEMQuantSettings.SetDeconvolutionElement(26, true);
            OIHelper.SEMQuantSettings.ClearDeconvolutionElements();
            Assert.Empty(OIHelper.SEMQuantSettings.DeconvolutionElements);
        }

        [Fact]
        public void CalculatePeakParametersNeedsALineInRangeWithCounts()
        {
            // Element 3 has no usable line with counts on the nickel spectrum, and a new empty
            // spectrum has no counts for nickel, so both calls throw.
            Assert.Throws<InvalidOperationException>(() => OIHelper.EdSpectrumProcessing.CalculatePeakParameters(Load("Nickel"), 3));
            Assert.Throws<InvalidOperationException>(() => OIHelper.EdSpectrumProcessing.CalculatePeakParameters(new EdSpectrum(2048, 20), 28));
        }

        [Fact]
        public void QuantificationNeedsASpectrumElementsAndCounts()
        {
            var empty = new EdSpectrum(2048, 20);
            empty.SetIdentifiedElement(28, true);

            // Null is refused outright. The loaded nickel spectrum has no identified elements, and
            // the empty one has an element but no counts.
            Assert.Throws<ArgumentNullException>(() => OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(null, OIHelper.SEMQuantSettings));
            Assert.Throws<QuantificationException>(() => OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(Load("Nickel"), OIHelper.SEMQuantSettings));
            Assert.Throws<QuantificationException>(() => OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(empty, OIHelper.SEMQuantSettings));
        }

        [Fact]
        public void CreateBitmapPlotsAtTheSizeAskedAndRefusesAnEmptySize()
        {
            var spectrum = (EdSpectrum)Load("Nickel");
            int[] counts = spectrum.GetCounts();
            // Maps the tallest channel to a bitmap column, multiplying before dividing so integer
            // division does not give zero; channel 1000 of 2048 maps to 1000 * 300 / 2048 = 146.
            int tallest = Array.IndexOf(counts, counts.Max()) * 300 / counts.Length;

            using (var bitmap = OIHelper.EdSpectrumProcessing.CreateBitmap(spectrum, 300, 120))
            {
                Assert.Equal(300, bitmap.Width);
                Assert.Equal(120, bitmap.Height);
                Assert.NotEqual(bitmap.GetPixel(0, 0), bitmap.GetPixel(tallest, 0)); // the highest channel's bar reaches the top
            }

            // A zero width is refused.
            Assert.Throws<ArgumentException>(() => OIHelper.EdSpectrumProcessing.CreateBitmap(spectrum, 0, 120));
        }

        /// <summary>
        /// Acquires 1 s FixedTime spectra of the field with MainForm's settings, each on a server of
        /// its own so that they run together.
        /// </summary>
        private static EdSpectrum[] AcquireField(int count)
        {
            // Each spectrum gets its own server so all the acquisitions run at once. The returned
            // spectra are used only after every server has stopped, within 15 s.
            var servers = Enumerable.Range(0, count).Select(i => AcquireFactory.CreateEdSpectrumServer()).ToArray();
            var spectra = servers.Select(server => (EdSpectrum)server.StartAcquisition(
                AcquisitionTests.Configure(AcquireFactory.CreateEdSpectrumSettings(), EdAcquireMode.FixedTime, 1))).ToArray();
            Assert.True(FormPump.Until(() => servers.All(s => !s.IsAcquiring), 15));
            return spectra;
        }

        private static EdSpectrum Sum(IEnumerable<EdSpectrum> spectra)
        {
            // AddCounts adds each spectrum's channel counts and its real and live times into the
            // running sum.
            var sum = new EdSpectrum(2048, 20);
            foreach (EdSpectrum spectrum in spectra)
            {
                sum.AddCounts(spectrum.GetCounts(), spectrum.RealTimeSeconds, spectrum.LiveTimeSeconds);
            }

            return sum;
        }

        private static IEdSpectrum Load(string name)
        {
            // Reads the named .spec file from the ComparisonSpectra folder under the application
            // base directory.
            return DataFactory.LoadEdSpectrum(File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ComparisonSpectra", name + ".spec")));
        }
    }
}
