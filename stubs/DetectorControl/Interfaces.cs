// Part of the stand-in for the Extender library: the X-ray detector control contracts.
using System;

namespace NORVOLOR.Extender.DetectorControl
{
    /// <summary>Where the detector slide stands.</summary>
    public enum DetectorSlidePositionState
    {
        /// <summary>Not known.</summary>
        Unknown,

        /// <summary>In at the working position.</summary>
        FullyInserted,

        /// <summary>Out at the parking position.</summary>
        FullyRetracted,

        /// <summary>Between the two.</summary>
        Indeterminate,
    }

    /// <summary>What the detector slide is doing.</summary>
    public enum DetectorSlideActivity
    {
        /// <summary>Not known.</summary>
        Unknown,

        /// <summary>Standing still.</summary>
        NotMoving,

        /// <summary>Driving in.</summary>
        MovingIn,

        /// <summary>Driving out.</summary>
        MovingOut,

        /// <summary>Driving out by itself to protect the detector.</summary>
        AutoRetracting,
    }

    /// <summary>The detector's thermal state.</summary>
    public enum DetectorOperatingState
    {
        /// <summary>Not known.</summary>
        Unknown,

        /// <summary>Warm and idle.</summary>
        Standby,

        /// <summary>Cooling down to its operating temperature.</summary>
        CoolingDown,

        /// <summary>Cold and ready to count.</summary>
        Operating,
    }

    /// <summary>The state of the detector's shutter.</summary>
    public enum DetectorShutterState
    {
        /// <summary>Not known.</summary>
        Unknown,

        /// <summary>Open.</summary>
        Open,

        /// <summary>Closed.</summary>
        Closed,

        /// <summary>Faulty.</summary>
        Fault,

        /// <summary>Closed because the count rate overloaded the detector.</summary>
        ClosedDueToOverload,
    }

    /// <summary>Whether the low-magnification interlock protects the detector.</summary>
    public enum LowMagInterlock
    {
        /// <summary>Not known.</summary>
        Unknown,

        /// <summary>On.</summary>
        Enabled,

        /// <summary>Off.</summary>
        Disabled,
    }

    /// <summary>Whether the detector can count, and why not.</summary>
    public interface IDetectorStatus
    {
        /// <summary>Gets a value indicating whether the detector is ready to count.</summary>
        bool IsDetectorReady { get; }

        /// <summary>Gets a text that says the detector's state.</summary>
        string StatusDescription { get; }
    }

    /// <summary>The slide's status.</summary>
    public interface ISlideStatus
    {
        /// <summary>Gets the slide's position.</summary>
        DetectorSlidePositionState PositionState { get; }

        /// <summary>Gets what the slide is doing.</summary>
        DetectorSlideActivity Activity { get; }
    }

    /// <summary>Moves the detector slide.</summary>
    public interface ISlideControl
    {
        /// <summary>Raised, from the control's own thread, when the status changes.</summary>
        event EventHandler StatusChanged;

        /// <summary>Gets the status.</summary>
        ISlideStatus Status { get; }

        /// <summary>Tells whether the slide can drive in now.</summary>
        bool CanDriveIn();

        /// <summary>Drives the slide in.</summary>
        void DriveIn();

        /// <summary>Tells whether the slide can drive out now.</summary>
        bool CanDriveOut();

        /// <summary>Drives the slide out.</summary>
        void DriveOut();

        /// <summary>Tells whether there is a movement to stop.</summary>
        bool CanStop();

        /// <summary>Stops the slide where it is.</summary>
        void Stop();
    }

    /// <summary>The thermal status.</summary>
    public interface IThermalStatus
    {
        /// <summary>Gets the operating state.</summary>
        DetectorOperatingState OperatingState { get; }
    }

    /// <summary>Switches the detector between standby and operation.</summary>
    public interface IThermalControl
    {
        /// <summary>Raised, from the control's own thread, when the status changes.</summary>
        event EventHandler StatusChanged;

        /// <summary>Gets the status.</summary>
        IThermalStatus Status { get; }

        /// <summary>Tells whether the detector can go to automatic (operating) mode now.</summary>
        bool CanEnterAutomaticMode();

        /// <summary>Cools the detector down to operate.</summary>
        void EnterAutomaticMode();

        /// <summary>Tells whether the detector can go to standby now.</summary>
        bool CanEnterStandbyMode();

        /// <summary>Puts the detector on standby.</summary>
        void EnterStandbyMode();
    }

    /// <summary>The shutter's status.</summary>
    public interface IShutterStatus
    {
        /// <summary>Gets a value indicating whether the shutter is in use.</summary>
        bool Enabled { get; }

        /// <summary>Gets the shutter's state.</summary>
        DetectorShutterState State { get; }
    }

    /// <summary>Opens and closes the shutter.</summary>
    public interface IShutterControl
    {
        /// <summary>Raised, from the control's own thread, when the status changes.</summary>
        event EventHandler StatusChanged;

        /// <summary>Gets the status.</summary>
        IShutterStatus Status { get; }

        /// <summary>Tells whether the shutter can open now.</summary>
        bool CanOpenShutter();

        /// <summary>Opens the shutter.</summary>
        void OpenShutter();

        /// <summary>Tells whether the shutter can close now.</summary>
        bool CanCloseShutter();

        /// <summary>Closes the shutter.</summary>
        void CloseShutter();
    }

    /// <summary>The overload protection's status.</summary>
    public interface IOverloadStatus
    {
        /// <summary>Gets a value indicating whether overload detection is on.</summary>
        bool OverloadDetectionEnabled { get; }

        /// <summary>Gets the delay before an overload acts, in seconds.</summary>
        float OverloadDelay { get; }

        /// <summary>Gets the count rate that counts as an overload, in kcps.</summary>
        float OverloadThreshold { get; }

        /// <summary>Gets the low-magnification interlock state.</summary>
        LowMagInterlock LowMagInterlock { get; }
    }

    /// <summary>Sets up the overload protection.</summary>
    public interface IOverloadControl
    {
        /// <summary>Raised, from the control's own thread, when the status changes.</summary>
        event EventHandler StatusChanged;

        /// <summary>Gets the status.</summary>
        IOverloadStatus Status { get; }

        /// <summary>Tells whether the delay is allowed.</summary>
        bool CanSetOverloadDelay(float delay);

        /// <summary>Sets the delay.</summary>
        void SetOverloadDelay(float delay);

        /// <summary>Tells whether the threshold is allowed.</summary>
        bool CanSetOverloadThreshold(float threshold);

        /// <summary>Sets the threshold.</summary>
        void SetOverloadThreshold(float threshold);

        /// <summary>Tells whether detection can be switched now.</summary>
        bool CanToggleOverloadDetection();

        /// <summary>Switches overload detection on or off.</summary>
        void ToggleOverloadDetection(bool enabled);
    }

    /// <summary>
    /// Controls one ED detector.
    /// </summary>
    public interface IEdDetectorControl
    {
        /// <summary>Gets whether the detector is ready.</summary>
        IDetectorStatus DetectorStatus { get; }

        /// <summary>Gets the slide control.</summary>
        ISlideControl SlideControl { get; }

        /// <summary>Gets the thermal control.</summary>
        IThermalControl ThermalControl { get; }

        /// <summary>Gets the shutter control, or null for a detector without a shutter.</summary>
        IShutterControl ShutterControl { get; }

        /// <summary>Gets the overload control.</summary>
        IOverloadControl OverloadControl { get; }
    }
}
