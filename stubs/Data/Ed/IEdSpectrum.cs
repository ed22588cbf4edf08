// Part of the stand-in for the Extender library: the ED spectrum contract.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace NORVOLOR.Extender.Data.Ed
{
    /// <summary>
    /// An energy-dispersive X-ray spectrum. PropertyChanged is raised for "RealTimeSeconds",
    /// "LiveTimeSeconds", "OutputRate" and "DeadTime" while it is acquired.
    /// </summary>
    public interface IEdSpectrum : INotifyPropertyChanged
    {
        /// <summary>Raised whenever the channel counts change.</summary>
        event EventHandler DataChanged;

        /// <summary>Gets or sets the spectrum's name.</summary>
        string Label { get; set; }

        /// <summary>Gets the live time acquired, in seconds.</summary>
        double LiveTimeSeconds { get; }

        /// <summary>Gets the real time acquired, in seconds.</summary>
        double RealTimeSeconds { get; }

        /// <summary>Gets the atomic numbers of the elements identified in the spectrum, ascending.</summary>
        IEnumerable<int> IdentifiedElements { get; }

        /// <summary>Marks an element as identified in the spectrum, or not.</summary>
        void SetIdentifiedElement(int atomicNumber, bool identified);

        /// <summary>Writes the spectrum in the ESD format that DataFactory.LoadEdSpectrum reads.</summary>
        byte[] Save();
    }
}
