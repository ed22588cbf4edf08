using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using NORVOLOR.Extender.Acquisition;
using NORVOLOR.Extender.Acquisition.Ed;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Controls.Image;

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Acquires an ED map with the ED and scan settings the main window uses, shows its progress
    /// and, when it ends, lists one element map per element identified in its sum spectrum; the
    /// chosen one is shown in an image viewer.
    /// </summary>
    public partial class EdMapAcquisition : Form
    {
        private IEdMapAcquisitionController mapController;

        // The map being acquired, whose progress the status line shows.
        private IEdMapData acquiringMap;

        // The last map that ended, whose element maps the list offers.
        private IEdMapData finishedMap;

        // 1 while a status refresh is posted and not yet run, so a burst of DataChanged events
        // queues one refresh rather than one per pixel.
        private int refreshPending;

        /// <summary>
        /// Initializes a new instance of the <see cref="EdMapAcquisition"/> class with its own map
        /// controller.
        /// </summary>
        public EdMapAcquisition()
        {
            this.InitializeComponent();

            this.mapController = AcquireFactory.CreateEdMapServer();
            this.mapController.ExperimentStarted += this.OnMapExperimentStarted;
            this.mapController.ExperimentFinished += this.OnMapExperimentFinished;

            // The WPF image viewer is made here and placed in the ElementHost, whose Child the
            // designer leaves null.
            this.imageViewer = new ImageViewer();
            this.ehImageViewer.Child = this.imageViewer;
        }

        private void StartButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.mapController.StartAcquisition(OIHelper.EdSpectrumSettings, OIHelper.ImageSettings);
                this.StartButton.Enabled = false;
                this.StopButton.Enabled = true;
            }
            catch (InvalidSettingsException ex)
            {
                // Shown in the status line rather than in a message box.
                this.StatusLabel.Text = ex.Message;
            }
            catch (AcquisitionStartException ex)
            {
                this.StatusLabel.Text = ex.Message;
            }
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            // The controller then raises ExperimentFinished with what was acquired so far.
            this.mapController.StopAcquisition();
        }

        /// <summary>
        /// Raised on the controller's thread: follows the new map's sum spectrum from the start.
        /// </summary>
        private void OnMapExperimentStarted(object sender, AcquisitionStartedEventArgs<IEdMapData> e)
        {
            this.acquiringMap = e.Value;
            e.Value.SumSpectrum.DataChanged += this.OnSumSpectrumDataChanged;
            this.BeginInvoke(new Action(() =>
            {
                this.ElementMapListBox.Items.Clear();
                this.imageViewer.DisplayImage = null;
                this.UpdateStatus("Acquiring");
            }));
        }

        private void OnSumSpectrumDataChanged(object sender, EventArgs e)
        {
            if (Interlocked.Exchange(ref this.refreshPending, 1) == 0)
            {
                this.BeginInvoke(new Action(() =>
                {
                    this.refreshPending = 0;
                    this.UpdateStatus("Acquiring");
                }));
            }
        }

        /// <summary>
        /// Raised on the controller's thread when the map has finished or was stopped: lists the
        /// elements identified in its sum spectrum.
        /// </summary>
        private void OnMapExperimentFinished(object sender, AcquisitionFinishedEventArgs<IEdMapData> e)
        {
            IEdMapData map = e.Value;
            map.SumSpectrum.DataChanged -= this.OnSumSpectrumDataChanged;
            this.BeginInvoke(new Action(() =>
            {
                this.finishedMap = map;
                this.acquiringMap = map;
                this.UpdateStatus("Finished");
                foreach (int atomicNumber in OIHelper.EdSpectrumProcessing.IdentifyElements(map.SumSpectrum, OIHelper.AutoIdSettings))
                {
                    this.ElementMapListBox.Items.Add(new KeyValuePair<int, string>(
                        atomicNumber,
                        string.Format(CultureInfo.InvariantCulture, "{0} ({1}) map", ElementProperties.GetElementSymbol(atomicNumber), ElementProperties.GetElementName(atomicNumber))));
                }

                this.StartButton.Enabled = true;
                this.StopButton.Enabled = false;
            }));
        }

        private void UpdateStatus(string state)
        {
            IEdMapData map = this.acquiringMap;
            this.StatusLabel.Text = string.Format(
                CultureInfo.InvariantCulture,
                "{0}: {1} of {2} pixels",
                state,
                map.PixelsAcquired,
                map.Width * map.Height);
        }

        private void ElementMapListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ElementMapListBox.SelectedItem != null)
            {
                int atomicNumber = ((KeyValuePair<int, string>)this.ElementMapListBox.SelectedItem).Key;
                this.imageViewer.DisplayImage = this.finishedMap.GetElementMap(atomicNumber);
            }
        }

        /// <summary>
        /// Stops this window's map, if one runs, and detaches the handlers, so later controller
        /// events no longer reach this form.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            this.mapController.ExperimentStarted -= this.OnMapExperimentStarted;
            this.mapController.ExperimentFinished -= this.OnMapExperimentFinished;
            if (this.acquiringMap != null)
            {
                this.acquiringMap.SumSpectrum.DataChanged -= this.OnSumSpectrumDataChanged;
            }

            if (this.mapController.IsAcquiring)
            {
                this.mapController.StopAcquisition();
            }

            base.OnClosing(e);
        }
    }
}
