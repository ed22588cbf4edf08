// Part of the stand-in for the Extender library: the SEM quantification contracts.
using System;
using System.Collections.Generic;

namespace NORVOLOR.Extender.Processing.Quant
{
    /// <summary>How the element concentrations are completed.</summary>
    public enum ProcessingOption
    {
        /// <summary>Every element is measured.</summary>
        AllElements,

        /// <summary>The combined element takes 100 % less the others.</summary>
        ElementByDifference,

        /// <summary>Oxygen is computed from the other elements and their valences.</summary>
        ElementByStoichiometry,
    }

    /// <summary>The ion that stoichiometry balances.</summary>
    public enum IonType
    {
        /// <summary>Oxygen, for oxides.</summary>
        OxygenSEM,
    }

    /// <summary>Which elements are quantified.</summary>
    public enum ElementListType
    {
        /// <summary>The spectrum's identified elements.</summary>
        CurrentSpectrum,

        /// <summary>The fixed list that SetElement builds.</summary>
        FixedListSpectrum,

        /// <summary>Both.</summary>
        CurrentAndFixedListSpectra,
    }

    /// <summary>How a quantification went.</summary>
    public enum QuantStatus
    {
        /// <summary>Every element was quantified.</summary>
        Success,

        /// <summary>Results were made, with something to note in the message.</summary>
        Warning,
    }

    /// <summary>The coating on the sample.</summary>
    public interface ISampleCoating
    {
        /// <summary>Gets or sets a value indicating whether the sample is coated.</summary>
        bool IsCoated { get; set; }

        /// <summary>Gets or sets the coating thickness in nm.</summary>
        double Thickness { get; set; }

        /// <summary>Gets or sets the coating density in g/cm3.</summary>
        double Density { get; set; }

        /// <summary>Gets or sets the coating element's atomic number.</summary>
        int CoatingElement { get; set; }
    }

    /// <summary>
    /// The settings of a SEM quantification.
    /// </summary>
    public interface ISEMQuantSettings
    {
        /// <summary>Gets or sets how the concentrations are completed.</summary>
        ProcessingOption ProcessingOption { get; set; }

        /// <summary>Gets or sets the element computed by difference or stoichiometry.</summary>
        int CombinedElement { get; set; }

        /// <summary>Gets or sets the ion that stoichiometry balances.</summary>
        IonType TypeOfIon { get; set; }

        /// <summary>Gets or sets the number of ions (kept with the settings).</summary>
        double NumberOfIons { get; set; }

        /// <summary>Gets the sample coating.</summary>
        ISampleCoating SampleCoating { get; }

        /// <summary>Gets or sets a value indicating whether weak elements are left out.</summary>
        bool Thresholding { get; set; }

        /// <summary>Gets or sets how many sigma an element must reach when thresholding.</summary>
        double SigmaLevel { get; set; }

        /// <summary>Gets or sets a value indicating whether the results are scaled to 100 %.</summary>
        bool Normalised { get; set; }

        /// <summary>Gets the elements fitted only to separate overlapping peaks.</summary>
        IEnumerable<int> DeconvolutionElements { get; }

        /// <summary>Adds or removes a deconvolution element; ArgumentOutOfRangeException outside 1 to 103.</summary>
        void SetDeconvolutionElement(int atomicNumber, bool deconvolve);

        /// <summary>Removes every deconvolution element.</summary>
        void ClearDeconvolutionElements();

        /// <summary>Gets or sets which elements are quantified.</summary>
        ElementListType TypeOfElementList { get; set; }

        /// <summary>Adds or removes an element of the fixed list.</summary>
        void SetElement(int atomicNumber, bool included);
    }

    /// <summary>The result for one element.</summary>
    public interface ISEMQuantResult
    {
        /// <summary>Gets a value indicating whether the element is a quantified line.</summary>
        bool IsQuantLine { get; }

        /// <summary>Gets the element.</summary>
        int AtomicNumber { get; }

        /// <summary>Gets the line measured, for example "Ka".</summary>
        string LineType { get; }

        /// <summary>Gets the weight percent.</summary>
        double WeightPercent { get; }

        /// <summary>Gets the weight percent's one-sigma error.</summary>
        double WeightPercentSigma { get; }

        /// <summary>Gets the atomic percent.</summary>
        double AtomicPercent { get; }
    }

    /// <summary>How a quantification went, with its results.</summary>
    public interface ISEMQuantStatus
    {
        /// <summary>Gets the outcome.</summary>
        QuantStatus Status { get; }

        /// <summary>Gets a text about the outcome.</summary>
        string StatusMessage { get; }

        /// <summary>Gets one result per element.</summary>
        IEnumerable<ISEMQuantResult> Results { get; }
    }

    /// <summary>
    /// Thrown when there is nothing to quantify.
    /// </summary>
    [Serializable]
    public class QuantificationException : Exception
    {
        /// <summary>Initializes a new instance of the <see cref="QuantificationException"/> class.</summary>
        public QuantificationException(string message)
            : base(message)
        {
        }
    }
}
