// Part of the stand-in for the Extender library: creates the detector and microscope controls.
using System;
using System.Collections.Generic;
using NORVOLOR.Extender.DetectorControl;
using NORVOLOR.Extender.MicroscopeControl;

namespace NORVOLOR.Extender
{
    /// <summary>
    /// Creates the detector and microscope controls.
    /// </summary>
    public static partial class AcquireFactory
    {
        /// <summary>Creates the controls of the ED detectors fitted (one here).</summary>
        public static IList<IEdDetectorControl> CreateEdDetectorControl() => throw new NotImplementedException();

        /// <summary>Creates a microscope controller.</summary>
        public static IMicroscopeController CreateMicroscopeControl() => throw new NotImplementedException();
    }
}
