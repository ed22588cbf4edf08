// Part of the stand-in for the Extender library: the spectrum class behind IEdSpectrum.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using NORVOLOR.Extender.Common;

namespace NORVOLOR.Extender.Data.Ed
{
    /// <summary>
    /// Channel counts over 0 to EnergyRange keV, with the times they were acquired over, the
    /// identified elements and the peak labels to draw.
    /// </summary>
    public class EdSpectrum : IEdSpectrum
    {
        /// <summary>The first bytes of the ESD format.</summary>
        internal const string EsdMagic = "ESD1";

        private readonly object sync = new object();
        private readonly int[] counts;
        private readonly SortedSet<int> identifiedElements = new SortedSet<int>();
        private IList<XRayLine> peakLabels = new List<XRayLine>();
        private string label = string.Empty;

        /// <summary>
        /// Initializes a new, empty instance of the <see cref="EdSpectrum"/> class.
        /// </summary>
        public EdSpectrum(int numberOfChannels, double energyRange)
        {
            this.counts = new int[numberOfChannels];
            this.EnergyRange = energyRange;
        }

        /// <inheritdoc/>
        public event EventHandler DataChanged;

        /// <inheritdoc/>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc/>
        public string Label
        {
            get => this.label;
            set
            {
                this.label = value;
                this.RaisePropertyChanged(nameof(this.Label));
            }
        }

        /// <inheritdoc/>
        public double LiveTimeSeconds { get; private set; }

        /// <inheritdoc/>
        public double RealTimeSeconds { get; private set; }

        /// <summary>Gets the number of channels.</summary>
        public int NumberOfChannels => this.counts.Length;

        /// <summary>Gets the energy at the top of the last channel, in keV.</summary>
        public double EnergyRange { get; }

        /// <summary>Gets the width of one channel, in keV.</summary>
        public double EnergyPerChannel => this.EnergyRange / this.counts.Length;

        /// <inheritdoc/>
        public IEnumerable<int> IdentifiedElements
        {
            get
            {
                lock (this.sync)
                {
                    return this.identifiedElements.ToArray();
                }
            }
        }

        /// <summary>
        /// Gets or sets the lines labelled on the spectrum's peaks.
        /// </summary>
        public IList<XRayLine> PeakLabels
        {
            get => this.peakLabels;
            set
            {
                this.peakLabels = value ?? new List<XRayLine>();
                this.RaisePropertyChanged(nameof(this.PeakLabels));
            }
        }

        /// <summary>Gets the sum of all channel counts.</summary>
        public long TotalCounts
        {
            get
            {
                lock (this.sync)
                {
                    return this.counts.Sum(c => (long)c);
                }
            }
        }

        /// <inheritdoc/>
        public void SetIdentifiedElement(int atomicNumber, bool identified)
        {
            ElementProperties.CheckAtomicNumber(atomicNumber);
            lock (this.sync)
            {
                if (identified)
                {
                    this.identifiedElements.Add(atomicNumber);
                }
                else
                {
                    this.identifiedElements.Remove(atomicNumber);
                }
            }
        }

        /// <summary>
        /// Gets a copy of the channel counts.
        /// </summary>
        public int[] GetCounts()
        {
            lock (this.sync)
            {
                return (int[])this.counts.Clone();
            }
        }

        /// <summary>Gets the energy at the middle of a channel, in keV.</summary>
        public double ChannelEnergy(int channel)
        {
            return (channel + 0.5) * this.EnergyPerChannel;
        }

        /// <summary>Gets the channel that holds an energy, clamped to the spectrum.</summary>
        public int EnergyChannel(double energy)
        {
            return Math.Max(0, Math.Min(this.counts.Length - 1, (int)(energy / this.EnergyPerChannel)));
        }

        /// <summary>
        /// Adds counts channel by channel and extends the times, then raises PropertyChanged for
        /// both times and DataChanged.
        /// </summary>
        public void AddCounts(int[] increments, double realSeconds, double liveSeconds)
        {
            lock (this.sync)
            {
                for (int i = 0; i < this.counts.Length; i++)
                {
                    this.counts[i] += increments[i];
                }

                this.RealTimeSeconds += realSeconds;
                this.LiveTimeSeconds += liveSeconds;
            }

            this.RaisePropertyChanged(nameof(this.RealTimeSeconds));
            this.RaisePropertyChanged(nameof(this.LiveTimeSeconds));
            this.DataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raises PropertyChanged for the named property (the acquisition raises "OutputRate" and
        /// "DeadTime" through it).
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <inheritdoc/>
        public byte[] Save()
        {
            using (var stream = new MemoryStream())
            using (var writer = new BinaryWriter(stream))
            {
                lock (this.sync)
                {
                    writer.Write(EsdMagic);
                    writer.Write(this.label ?? string.Empty);
                    writer.Write(this.EnergyRange);
                    writer.Write(this.RealTimeSeconds);
                    writer.Write(this.LiveTimeSeconds);
                    writer.Write(this.identifiedElements.Count);
                    foreach (int element in this.identifiedElements)
                    {
                        writer.Write(element);
                    }

                    writer.Write(this.counts.Length);
                    foreach (int count in this.counts)
                    {
                        writer.Write(count);
                    }
                }

                writer.Flush();
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Reads a spectrum written by <see cref="Save"/>; EndOfStreamException or
        /// InvalidDataException for other bytes.
        /// </summary>
        internal static EdSpectrum Read(BinaryReader reader)
        {
            if (reader.ReadString() != EsdMagic)
            {
                throw new InvalidDataException("Not an ESD spectrum.");
            }

            string label = reader.ReadString();
            double energyRange = reader.ReadDouble();
            double realTime = reader.ReadDouble();
            double liveTime = reader.ReadDouble();
            int[] elements = new int[reader.ReadInt32()];
            for (int i = 0; i < elements.Length; i++)
            {
                elements[i] = reader.ReadInt32();
            }

            int[] channelCounts = new int[reader.ReadInt32()];
            for (int i = 0; i < channelCounts.Length; i++)
            {
                channelCounts[i] = reader.ReadInt32();
            }

            var spectrum = new EdSpectrum(channelCounts.Length, energyRange) { label = label };
            spectrum.AddCounts(channelCounts, realTime, liveTime);
            foreach (int element in elements)
            {
                spectrum.SetIdentifiedElement(element, true);
            }

            return spectrum;
        }

        /// <summary>Gets the label, which lists show.</summary>
        public override string ToString()
        {
            return this.Label;
        }
    }
}
