// Part of the stand-in for the Extender library: the stand-in's IEX text format for spectra.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using NORVOLOR.Extender.Data.Ed;

namespace NORVOLOR.Extender.Processing.Ed
{
    /// <summary>
    /// Writes and reads spectra as IEX text: a first line naming the format, then "Label: ",
    /// "EnergyRange: " (keV), "RealTimeSeconds: ", "LiveTimeSeconds: ", "IdentifiedElements: "
    /// (atomic numbers separated by spaces) and "Channels: " lines, then one count per line.
    /// Numbers are written and read in the invariant culture.
    /// </summary>
    internal static class IexFormat
    {
        /// <summary>The first line of an IEX file.</summary>
        internal const string FirstLine = "IEX1 spectrum";

        /// <summary>Writes a spectrum to a file, replacing it.</summary>
        internal static void Write(string path, EdSpectrum spectrum)
        {
            int[] counts = spectrum.GetCounts();
            var text = new StringBuilder();
            text.AppendLine(FirstLine);
            text.AppendLine("Label: " + spectrum.Label);
            text.AppendLine("EnergyRange: " + spectrum.EnergyRange.ToString("R", CultureInfo.InvariantCulture));
            text.AppendLine("RealTimeSeconds: " + spectrum.RealTimeSeconds.ToString("R", CultureInfo.InvariantCulture));
            text.AppendLine("LiveTimeSeconds: " + spectrum.LiveTimeSeconds.ToString("R", CultureInfo.InvariantCulture));
            text.AppendLine("IdentifiedElements: " + string.Join(" ", spectrum.IdentifiedElements.Select(z => z.ToString(CultureInfo.InvariantCulture))));
            text.AppendLine("Channels: " + counts.Length.ToString(CultureInfo.InvariantCulture));
            foreach (int count in counts)
            {
                text.AppendLine(count.ToString(CultureInfo.InvariantCulture));
            }

            File.WriteAllText(path, text.ToString());
        }

        /// <summary>
        /// Reads a spectrum written by <see cref="Write"/>; InvalidDataException or
        /// FormatException for other text.
        /// </summary>
        internal static EdSpectrum Read(BinaryReader reader)
        {
            var text = new StreamReader(reader.BaseStream);
            string Next(string key)
            {
                string line = text.ReadLine();
                if (line == null || !line.StartsWith(key, StringComparison.Ordinal))
                {
                    throw new InvalidDataException("Not an IEX spectrum.");
                }

                return line.Substring(key.Length);
            }

            double Number(string key) => double.Parse(Next(key), NumberStyles.Float, CultureInfo.InvariantCulture);

            Next(FirstLine);
            string label = Next("Label: ");
            double energyRange = Number("EnergyRange: ");
            double realTime = Number("RealTimeSeconds: ");
            double liveTime = Number("LiveTimeSeconds: ");
            int[] elements = Next("IdentifiedElements: ").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(z => int.Parse(z, NumberStyles.Integer, CultureInfo.InvariantCulture)).ToArray();
            var counts = new int[int.Parse(Next("Channels: "), NumberStyles.Integer, CultureInfo.InvariantCulture)];
            for (int i = 0; i < counts.Length; i++)
            {
                counts[i] = int.Parse(Next(string.Empty), NumberStyles.Integer, CultureInfo.InvariantCulture);
            }

            var spectrum = new EdSpectrum(counts.Length, energyRange) { Label = label };
            spectrum.AddCounts(counts, realTime, liveTime);
            foreach (int z in elements)
            {
                spectrum.SetIdentifiedElement(z, true);
            }

            return spectrum;
        }
    }
}
