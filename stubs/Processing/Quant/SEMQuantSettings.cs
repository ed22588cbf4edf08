// Part of the stand-in for the Extender library: the SEM quant settings and the sample coating.
using System.Collections.Generic;
using System.Linq;
using NORVOLOR.Extender.Common;

namespace NORVOLOR.Extender.Processing.Quant
{
    /// <summary>
    /// The settings of a SEM quantification. Coating, ion type and number of ions are kept for the
    /// caller; the stand-in's quantification does not use them.
    /// </summary>
    public class SEMQuantSettings : ISEMQuantSettings
    {
        private readonly SortedSet<int> deconvolutionElements = new SortedSet<int>();
        private readonly SortedSet<int> fixedElements = new SortedSet<int>();

        /// <inheritdoc/>
        public ProcessingOption ProcessingOption { get; set; } = ProcessingOption.AllElements;

        /// <inheritdoc/>
        public int CombinedElement { get; set; } = 8;

        /// <inheritdoc/>
        public IonType TypeOfIon { get; set; } = IonType.OxygenSEM;

        /// <inheritdoc/>
        public double NumberOfIons { get; set; } = 3.0;

        /// <inheritdoc/>
        public ISampleCoating SampleCoating { get; } = new SampleCoating();

        /// <inheritdoc/>
        public bool Thresholding { get; set; }

        /// <inheritdoc/>
        public double SigmaLevel { get; set; } = 3.0;

        /// <inheritdoc/>
        public bool Normalised { get; set; } = true;

        /// <inheritdoc/>
        public IEnumerable<int> DeconvolutionElements => this.deconvolutionElements.ToArray();

        /// <inheritdoc/>
        public ElementListType TypeOfElementList { get; set; } = ElementListType.CurrentSpectrum;

        /// <summary>Gets the fixed element list that SetElement builds.</summary>
        internal IEnumerable<int> FixedElements => this.fixedElements.ToArray();

        /// <inheritdoc/>
        public void SetDeconvolutionElement(int atomicNumber, bool deconvolve)
        {
            Set(this.deconvolutionElements, atomicNumber, deconvolve);
        }

        /// <inheritdoc/>
        public void ClearDeconvolutionElements()
        {
            this.deconvolutionElements.Clear();
        }

        /// <inheritdoc/>
        public void SetElement(int atomicNumber, bool included)
        {
            Set(this.fixedElements, atomicNumber, included);
        }

        private static void Set(SortedSet<int> set, int atomicNumber, bool add)
        {
            ElementProperties.CheckAtomicNumber(atomicNumber);
            if (add)
            {
                set.Add(atomicNumber);
            }
            else
            {
                set.Remove(atomicNumber);
            }
        }
    }

    /// <summary>
    /// The coating on the sample; by default an uncoated sample, with a 20 nm carbon coat ready.
    /// </summary>
    public class SampleCoating : ISampleCoating
    {
        /// <inheritdoc/>
        public bool IsCoated { get; set; }

        /// <inheritdoc/>
        public double Thickness { get; set; } = 20.0;

        /// <inheritdoc/>
        public double Density { get; set; } = 2.25;

        /// <inheritdoc/>
        public int CoatingElement { get; set; } = 6;
    }
}
