// Part of the stand-in for the Extender library: how a spectrum viewer shows quant results.
namespace NORVOLOR.Extender.Controls
{
    /// <summary>
    /// How the weight of each quant result is written.
    /// </summary>
    public enum QuantResultFormat
    {
        /// <summary>As a fraction of 1, for example 0.2531.</summary>
        Ratio,

        /// <summary>As weight percent, for example 25.31 wt%.</summary>
        Percent,
    }

    /// <summary>
    /// Which quant results are shown.
    /// </summary>
    public enum QuantResultCategory
    {
        /// <summary>Every result.</summary>
        All,

        /// <summary>The results measured on a line of the spectrum.</summary>
        Matched,

        /// <summary>The results not measured on a line (computed, or fitted only to deconvolve).</summary>
        Noneligible,
    }
}
