// Part of the stand-in for the Extender library: the microscope control contracts.
using System;
using System.Collections.Generic;

namespace NORVOLOR.Extender.MicroscopeControl
{
    /// <summary>The column values that can be set.</summary>
    public enum Column
    {
        /// <summary>Magnification.</summary>
        Magnification,

        /// <summary>High voltage in kV.</summary>
        HighVoltage,

        /// <summary>Working distance in mm.</summary>
        WorkingDistance,
    }

    /// <summary>The stage axes.</summary>
    public enum Stage
    {
        /// <summary>X in mm.</summary>
        X,

        /// <summary>Y in mm.</summary>
        Y,

        /// <summary>Z in mm.</summary>
        Z,

        /// <summary>Tilt in degrees.</summary>
        T,

        /// <summary>Rotation in degrees.</summary>
        R,
    }

    /// <summary>Whether a value can be read.</summary>
    public interface ICapability
    {
        /// <summary>Gets a value indicating whether the value can be read.</summary>
        bool CanRead { get; }
    }

    /// <summary>What is connected.</summary>
    public interface IConnectionStatus
    {
        /// <summary>Gets a name that says what is connected.</summary>
        string Name { get; }
    }

    /// <summary>Which column values can be read.</summary>
    public interface IColumnCapabilities
    {
        /// <summary>Gets the magnification capability.</summary>
        ICapability Magnification { get; }

        /// <summary>Gets the working distance capability.</summary>
        ICapability WorkingDistance { get; }

        /// <summary>Gets the high voltage capability.</summary>
        ICapability HighVoltage { get; }

        /// <summary>Gets the beam-on capability.</summary>
        ICapability BeamOn { get; }

        /// <summary>Gets the filament-on capability.</summary>
        ICapability FilamentOn { get; }
    }

    /// <summary>The column's present values.</summary>
    public interface IColumnConditions
    {
        /// <summary>Gets the magnification.</summary>
        double Magnification { get; }

        /// <summary>Gets the working distance in mm.</summary>
        double WorkingDistance { get; }

        /// <summary>Gets the high voltage in kV.</summary>
        double HighVoltage { get; }

        /// <summary>Gets a value indicating whether the beam is on.</summary>
        bool BeamOn { get; }

        /// <summary>Gets a value indicating whether the filament is on.</summary>
        bool FilamentOn { get; }
    }

    /// <summary>Which stage axes can be read.</summary>
    public interface IStageCapabilities
    {
        /// <summary>Gets the X capability.</summary>
        ICapability StageX { get; }

        /// <summary>Gets the Y capability.</summary>
        ICapability StageY { get; }

        /// <summary>Gets the Z capability.</summary>
        ICapability StageZ { get; }

        /// <summary>Gets the tilt capability.</summary>
        ICapability StageT { get; }

        /// <summary>Gets the rotation capability.</summary>
        ICapability StageR { get; }
    }

    /// <summary>The stage's present position.</summary>
    public interface IStageConditions
    {
        /// <summary>Gets X in mm.</summary>
        double StageX { get; }

        /// <summary>Gets Y in mm.</summary>
        double StageY { get; }

        /// <summary>Gets Z in mm.</summary>
        double StageZ { get; }

        /// <summary>Gets the tilt in degrees.</summary>
        double StageT { get; }

        /// <summary>Gets the rotation in degrees.</summary>
        double StageR { get; }

        /// <summary>Gets a value indicating whether backlash correction is on.</summary>
        bool BacklashOn { get; }
    }

    /// <summary>
    /// Reads and sets the microscope's column and stage.
    /// </summary>
    public interface IMicroscopeController
    {
        /// <summary>Raised when a column value changes.</summary>
        event EventHandler ColumnChange;

        /// <summary>Raised when the stage moves.</summary>
        event EventHandler StageChange;

        /// <summary>Raised when the column is connected.</summary>
        event EventHandler ColumnConnected;

        /// <summary>Raised when the stage is connected.</summary>
        event EventHandler StageConnected;

        /// <summary>Gets what column is connected.</summary>
        IConnectionStatus ColumnConnectionStatus { get; }

        /// <summary>Gets what stage is connected.</summary>
        IConnectionStatus StageConnectionStatus { get; }

        /// <summary>Gets which column values can be read.</summary>
        IColumnCapabilities ColumnCapabilities { get; }

        /// <summary>Gets the column's present values.</summary>
        IColumnConditions ColumnConditions { get; }

        /// <summary>Gets which stage axes can be read.</summary>
        IStageCapabilities StageCapabilities { get; }

        /// <summary>Gets the stage's present position.</summary>
        IStageConditions StageConditions { get; }

        /// <summary>Sets just the column values given.</summary>
        void SetColumnConditions(Dictionary<Column, double> conditions);

        /// <summary>Moves just the stage axes given.</summary>
        void SetStageConditions(Dictionary<Stage, double> conditions);
    }
}
