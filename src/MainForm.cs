/*
 * Drives a Windows Forms test bench for spectrum and electron image acquisition, element
 * identification and quantification, reaching hardware, settings and processing through OIHelper.
 * The constructor builds the controls, loads three comparison spectra from disk, subscribes to
 * both acquisition controllers' start and finish events and fills the settings boxes from hardware
 * capabilities. Those events may arrive off the UI thread, so their handlers marshal UI work with
 * BeginInvoke or Invoke. A started spectrum is shown and re-identified on each timer tick until
 * its finish event runs a final identification, a table update and a quantification.
 * edSpectrumList pairs running spectra with queue entries and brackets multiple-acquisition mode.
 */
using NORVOLOR.Extender.Acquisition;
using NORVOLOR.Extender.Acquisition.Ed;
using NORVOLOR.Extender.Acquisition.Image;
using NORVOLOR.Extender.Common;
using NORVOLOR.Extender.Controls;
using NORVOLOR.Extender.Controls.Common;
using NORVOLOR.Extender.Controls.Image;
using NORVOLOR.Extender.Controls.Spectrum;
using NORVOLOR.Extender.Data;
using NORVOLOR.Extender.Data.Ed;
using NORVOLOR.Extender.Data.Image;
using NORVOLOR.Extender.MonitorControl;
using NORVOLOR.Extender.Processing;
using NORVOLOR.Extender.Processing.Quant;
using NORVOLOR.Extender.Testharness.Properties;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;

namespace NORVOLOR.Extender.Testharness
{
    /// <summary>
    /// Implements form for testing the extender library.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Holds one entry per spectrum started or resumed from this form, mapped to the
        /// AcquisitionItem shown in AcquisitionQueueListBox. An empty dictionary means no
        /// acquisition from this form is in flight. AcquireSpectrum then calls
        /// BeginMultipleAcquisition before starting, and the finish handler calls
        /// EndMultipleAcquisition once its removal empties the dictionary. Dictionary.Add rejects a
        /// key that is already present, so a spectrum can be listed only once at a time.
        /// </summary>
        private readonly Dictionary<IEdSpectrum, AcquisitionItem> edSpectrumList = new Dictionary<IEdSpectrum, AcquisitionItem>();
        /// <summary>
        /// Electron images added by StartImageScanButton_Click, kept in step with
        /// ImageAcquisitionQueueListBox. Both lose an image when the image finish event reports it.
        /// </summary>
        private readonly List<IElectronImage> electronImageList = new List<IElectronImage>();

        /// <summary>
        /// Hosted WPF viewer created in InitialSpectrumViewerElementHost. Its Spectrum property is
        /// the current spectrum, which auto-identification, peak calculation, quantification,
        /// resume, save and the periodic table updates all read. Assigning it changes what every
        /// later action works on.
        /// </summary>
        private SpectrumViewer spectrumViewer;
        /// <summary>
        /// Element picker whose CurrentElement feeds the add and delete exclude buttons. Through
        /// its PropertyChanged event, it also sets the highlighted cell in the periodic table.
        /// </summary>
        private ElementCombo excludeElementCombo;
        /// <summary>
        /// Element picker read only by the add and delete deconvolution buttons. The list it edits
        /// lives in OIHelper.SEMQuantSettings, not in this form.
        /// </summary>
        private ElementCombo deconvolutionElementCombo;
        /// <summary>
        /// Hosted periodic table. Its ExcludedElements, IncludedElements and UnsetElements
        /// collections are observed from InitialPeriodicTableElementHost on and mirrored into the
        /// three element list text boxes.
        /// </summary>
        private PeriodicTableControl periodicTableControl;
        /// <summary>
        /// Hosted image viewer. DisplayImage is set by the image start event and by loading a file,
        /// and is read by the pixel readout and by saving.
        /// </summary>
        private ImageViewer imageViewer;

        /// <summary>
        /// Filled once by LoadComparisonSpectra and bound as the data source of
        /// cbCompareSpectraComboBox, so that combo's items are these spectrum objects themselves.
        /// </summary>
        private List<IEdSpectrum> comparisonSpectra;

        /// <summary>
        /// Atomic number of the element last highlighted by UpdateHighlightedElementInTable. It is
        /// -1 until the first highlight, which the constructor performs.
        /// </summary>
        private int lastElementSet = -1;

        /// <summary>
        /// Each visual settings window is created on first use and kept here, so a later menu click
        /// shows the same window again instead of opening another. After the user closes one,
        /// IsDisposed is true and the next click creates a new one.
        /// </summary>
        private Form periodicTableVisualSettings;
        private Form elementComboVisualSettings;
        private Form spectrumViewerVisualSettings;
        private Form imageViewVisualSettingsForm;
        private Form brightnessContrastDialogVisualSettings;
        private Form detailsDialogVisualSettingsForm;

        #region FormMainForm
        /// <summary>
        /// Initializes a new instance of the <see cref="MainForm" /> class.
        /// </summary>
        public MainForm()
        {
            // Creates every control and field used below, so it has to run before anything else in
            // the constructor.
            InitializeComponent();

            // Reads three files by paths relative to the working directory with FileMode.Open. If
            // one is missing, the FileStream constructor throws and the form is not created.
            LoadComparisonSpectra();

            // Each combo is bound to its enum's values as boxed items, which is why the handlers
            // cast SelectedItem straight back to the enum type. Binding selects the first item and
            // can raise SelectedIndexChanged before the viewers are created further down; the tool
            // combo handlers guard against that with a null check.
            this.cbCompareColor.DataSource = Enum.GetValues(typeof(KnownColor));
            this.imageToolComboBox.DataSource = Enum.GetValues(typeof(ImageInteractionTool));
            this.spectrumInteractionToolComboBox.DataSource = Enum.GetValues(typeof(InteractionTool));

            // These subscriptions connect the form to acquisitions. Because the events may be
            // raised on another thread, each handler either posts its UI work with BeginInvoke or
            // waits on Invoke.
            OIHelper.EdSpectrumAcquisitionController.ExperimentStarted += this.OnEdSpectrumExperimentStarted;
            OIHelper.EdSpectrumAcquisitionController.ExperimentFinished += this.OnEdSpectrumExperimentFinished;
            OIHelper.ImageAcquisitionController.ExperimentStarted += this.OnImageExperimentStarted;
            OIHelper.ImageAcquisitionController.ExperimentFinished += this.OnImageExperimentFinished;

            // Order matters here. The spectrum viewer must exist before its InteractionTool is
            // read below. The periodic table must exist before InitialProcessingSettingsContent
            // reads its element collections and before the enabled elements menu asks it for
            // element info.
            this.InitialSpectrumViewerElementHost();
            this.InitialImageViewerElementHost();
            this.InitialPeriodicTableElementHost();
            this.InitialSpectrumSettingsContent();
            this.InitialImageSettingsContent();
            this.InitialTimers();
            // Creates excludeElementCombo, which the final highlight call in this constructor
            // reads, so this step has to come before that call.
            this.InitialProcessingSettingsContent();
            this.InitializeEnabledElementsMenuItems();

            // Setting SelectedItem raises SelectedIndexChanged, whose handler paints
            // addCompareSpectraButton in that color. The add compare handler later uses that
            // button color.
            this.cbCompareColor.SelectedItem = GetRandomColor();
            // Starts the combo on the viewer's current tool. The resulting SelectedIndexChanged
            // writes the same tool back to the viewer, which now exists.
            this.spectrumInteractionToolComboBox.SelectedItem = this.spectrumViewer.InteractionTool;

            // Highlights the exclude combo's initial element and moves lastElementSet off -1.
            this.UpdateHighlightedElementInTable();
        }

        /// <summary>
        /// Random.Next(n) returns 0 to n - 1, so index always falls on a valid position in the
        /// array; for example, with 10 values it lies in 0 to 9.
        /// </summary>
        private static KnownColor GetRandomColor()
        {
            Random random = new Random();

            // Enum.GetValues returns an array typed as KnownColor[], so the as cast succeeds here.
            KnownColor[] knownColorArray = Enum.GetValues(typeof(KnownColor)) as KnownColor[];
            int index = random.Next(knownColorArray.Length);

            return knownColorArray[index];
        }

        /// <summary>
        /// Reflects only the spectrum controller. A running image scan does not count, so resume is
        /// allowed during one.
        /// </summary>
        private bool IsAcquiring => OIHelper.EdSpectrumAcquisitionController.IsAcquiring;

        #endregion

        #region Events

        /// <summary>
        /// Handles the Tick event of the tmrAcquisitionStatus control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnAcquisitionStatusTimerTicked(object sender, EventArgs e)
        {
            // With the timer at 1000 ms, the label's visibility flips each tick while either
            // controller acquires. It shows for one second and hides for the next.
            if (OIHelper.EdSpectrumAcquisitionController.IsAcquiring || OIHelper.ImageAcquisitionController.IsAcquiring)
            {
                this.lblAcquisitionStatus.Visible = 
                    !this.lblAcquisitionStatus.Visible;
            }
            else
            {
                // Forces the label hidden once both controllers stop, so it does not stay on when
                // acquisition ends during a visible phase.
                this.lblAcquisitionStatus.Visible = false;
            }
        }

        /// <summary>
        /// Handles the Tick event of the tmrIdentifyElements control.
        /// 
        /// Updates plot for every tick.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnIdentifyTimerTicked(object sender, EventArgs e)
        {
            // DoAutoID does nothing while the viewer holds no spectrum, so a tick that comes
            // before any spectrum is shown has no effect.
            this.DoAutoID();
        }

        /// <summary>
        /// Called when [experiment started].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnEdSpectrumExperimentStarted(object sender, AcquisitionStartedEventArgs<IEdSpectrum> e)
        {
            // The spectrum is taken from the event arguments on the raising thread and captured by
            // the posted work below.
            var spectrum = e.Value;
            // BeginInvoke queues the work for the UI thread and returns at once without waiting
            // for it.
            this.BeginInvoke(
                new Action(() =>
                {
                    this.spectrumViewer.Spectrum = spectrum;
                    // Resets the table, then includes the auto-identification settings' known
                    // elements. Through the IncludedElements CollectionChanged handler, the added
                    // ones are also marked identified in the spectrum just shown.
                    this.periodicTableControl.ClearAll();
                    this.periodicTableControl.IncludeElements(OIHelper.AutoIdSettings.KnownElements.ToArray());
                    // Each start adds one Tick handler and each finish removes one. The number
                    // attached therefore follows the number of experiments that have started but
                    // not finished.
                    this.tmrIdentifyElements.Tick += this.OnIdentifyTimerTicked;
                    // Enabling starts the one-second ticks that rerun identification while counts
                    // arrive.
                    this.tmrIdentifyElements.Enabled = true;
                }));

            // Attached synchronously on the raising thread rather than in the posted work; the
            // finish handler detaches it.
            spectrum.PropertyChanged += this.OnPropertyChanged;
        }

        /// <summary>
        /// Called when [image experiment started].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="AcquisitionStartedEventArgs{IElectronImage[]}"/> instance containing the event data.</param>
        private void OnImageExperimentStarted(object sender, AcquisitionStartedEventArgs<IElectronImage[]> e)
        {
            // Only the first image of the started set is displayed; all of them appear in the
            // queue list through the start button handler.
            this.BeginInvoke(
                new Action(() =>
                {
                    this.imageViewer.DisplayImage = e.Value[0];
                }));
        }

        /// <summary>
        /// Handles the ExperimentFinished event of the OIHelper.EdSpectrumAcquisitionController control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AcquisitionFinishedEventArgs{IEdSpectrum}"/> instance containing the event data.</param>
        private void OnEdSpectrumExperimentFinished(object sender, AcquisitionFinishedEventArgs<IEdSpectrum> e)
        {
            // This step runs synchronously on the raising thread, before the posted work. No
            // property update then follows the final refresh below.
            e.Value.PropertyChanged -= this.OnPropertyChanged;

            // Everything below touches controls or the timer, so it runs on the UI thread, in the
            // order it was posted.
            this.BeginInvoke(
                new Action(() =>
                {
                    // The timer is stopped in this posted work, which runs after the work posted
                    // when the experiment started, even for an acquisition that finished before
                    // that ran. No timer tick then follows the final refresh.
                    this.tmrIdentifyElements.Tick -= this.OnIdentifyTimerTicked;
                    // Stopping the timer before the final DoAutoID makes that call the last
                    // identification for this experiment.
                    this.tmrIdentifyElements.Enabled = false;
                    this.DoAutoID();
                    // UpdatePeriodicTable and DoQuant read the viewer's spectrum, which is the one
                    // most recently shown, rather than e.Value.
                    this.UpdatePeriodicTable();
                    try
                    {
                        this.DoQuant();
                    }
                    catch (FormatException)
                    {
                        // A settings box that does not hold a number skips the quantification;
                        // the queue entry below is still removed.
                    }

                    // A finished spectrum that is not in the dictionary leaves the queue and the
                    // dictionary untouched, though the multi-mode check below still runs.
                    if (this.edSpectrumList.ContainsKey(e.Value))
                    {
                        // The list entry is found through the dictionary, so it is removed from
                        // the list box before its key is dropped.
                        this.AcquisitionQueueListBox.Items.Remove(this.edSpectrumList[e.Value]);
                        this.edSpectrumList.Remove(e.Value);
                    }

                    // Switch the state in the acquisition controller to end multi-mode.
                    if (!this.edSpectrumList.Any())
                    {
                        // Pairs with the BeginMultipleAcquisition that AcquireSpectrum calls when
                        // it starts into an empty dictionary. For example, with two spectra
                        // queued, only the second finish reaches this call.
                        OIHelper.EdSpectrumAcquisitionController.EndMultipleAcquisition();
                    }
                }));
        }

        /// <summary>
        /// Called when [image experiment finished].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnImageExperimentFinished(object sender, AcquisitionFinishedEventArgs<IElectronImage[]> e)
        {
            this.BeginInvoke(
                new Action(() =>
                {
                    // ToList gives a List for ForEach. List.Remove and the list box's Items.Remove
                    // both do nothing for an image they do not hold, so an image not started from
                    // this form leaves both unchanged.
                    e.Value.ToList().ForEach(i =>
                    {
                        this.electronImageList.Remove(i);
                        this.ImageAcquisitionQueueListBox.Items.Remove(i);
                    });
                }));
        }

        /// <summary>
        /// Handles the PropertyChanged event of the current <see cref="IEdSpectrum"/> instance.
        /// <remarks>
        /// Updates status bar for output rate, dead time and acquisition status.
        /// </remarks>
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The spectrum is the sender. The rate and dead time cases ignore it and read the
            // monitoring controller instead.
            var spectrum = sender as IEdSpectrum;

            // Property names are matched as literal strings. Any other property change falls
            // through the switch without effect.
            switch (e.PropertyName)
            {
                case "RealTimeSeconds":
                    // Invoke, unlike BeginInvoke, blocks the raising thread until the UI thread
                    // has written the text box.
                    this.Invoke(
                        new Action(() =>
                        {
                            // Three decimals in the invariant culture. For example, 12.3456
                            // seconds shows as 12.346, with a '.' separator whatever the user's
                            // locale.
                            this.textRealTimeSeconds.Text 
                                = spectrum.RealTimeSeconds.ToString("0.000", CultureInfo.InvariantCulture);
                        }));
                    return;
                case "LiveTimeSeconds":
                    this.Invoke(
                        new Action(() =>
                        {
                            this.textLiveTimeSeconds.Text 
                                = spectrum.LiveTimeSeconds.ToString("0.000", CultureInfo.InvariantCulture);
                        }));
                    return;
                case "OutputRate":
                    this.Invoke(
                        new Action(() =>
                        {
                            // Sums OutputRate across every status in EdStatus, not just the
                            // sender's. For example, statuses of 1000 and 2500 show as 3500cps.
                            this.outputStatus.Text
                                = OIHelper.MonitoringController.EdStatus.Values
                                          .Sum(status => status.OutputRate)
                                          .ToString(CultureInfo.InvariantCulture) + "cps";
                        }));
                    return;
                case "DeadTime":
                    this.Invoke(
                         new Action(() =>
                         {
                             // Shows the largest DeadTime across every status in EdStatus. For
                             // example, statuses of 12 and 30 show as 30%.
                             this.deadtimeStatus.Text =
                                 OIHelper.MonitoringController.EdStatus.Values
                                         .Max(status => status.DeadTime)
                                         .ToString(CultureInfo.InvariantCulture) + "%";
                         }));
                    return;
            }
        }
        #endregion

        #region Setting group content

        /// <summary>
        /// Initialises the content of the spectrum settings.
        /// </summary>
        private void InitialSpectrumSettingsContent()
        {
            // Without a hardware connection, nothing is filled. The combos stay empty and the
            // acquisition time keeps the value of 1 set in InitializeComponent.
            if (OIHelper.EdSpectrumSettings.EdCapabilities.HasHardwareConnection)
            {
                this.textSpectrumLabel.Text = "Spectrum 1";

                // Count is added first, so index 0 selects it.
                this.cbAcquisitionMode.Items.Add(EdAcquireMode.Count);
                this.cbAcquisitionMode.Items.Add(EdAcquireMode.FixedTime);
                this.cbAcquisitionMode.SelectedIndex = 0;

                // AcquireSpectrum reads this as whole seconds; the control's own range is 1 to
                // 10000.
                this.AcquisitionTimeNumericUpDown.Value = 10;

                // The fixed indexes 3, 1 and 1 need capability lists with at least four, two and
                // two entries. A shorter list makes the SelectedIndex assignment throw
                // ArgumentOutOfRangeException.
                this.cbProcessTime.DataSource = OIHelper.EdSpectrumSettings.EdCapabilities.AllowedProcessTimes;
                this.cbProcessTime.SelectedIndex = 3;
                this.cbEnergyRange.DataSource = OIHelper.EdSpectrumSettings.EdCapabilities.AllowedEnergyRanges;
                this.cbEnergyRange.SelectedIndex = 1;
                this.cbChannelNumber.DataSource = OIHelper.EdSpectrumSettings.EdCapabilities.AllowedNumberOfChannels;
                this.cbChannelNumber.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Initialises the content of the image settings.
        /// </summary>
        private void InitialImageSettingsContent()
        {
            IImageAcquisitionSettings settings = OIHelper.ImageSettings;
            if (settings.ImageCapabilities.HasHardwareConnection)
            {
                // Add scan sizes form the minimum and maximum fields with views
                this.cbImageScanSize.DataSource =
                    OIHelper.GetScanSizes(
                        settings.ScanCapabilities.MinimumPixelSize, settings.ScanCapabilities.MaximumPixelSize);
                // Selects the fifth scan size when more than four exist, otherwise the last. For
                // example, 7 sizes select index 4, 3 sizes select index 2, and an empty list gives
                // -1, which leaves nothing selected.
                this.cbImageScanSize.SelectedIndex =
                    this.cbImageScanSize.Items.Count > 4 ?
                    4 :
                    this.cbImageScanSize.Items.Count - 1;

                // Defaults are the first input source, one frame and a dwell time of 40.
                // StartImageScanButton_Click parses the dwell time as microseconds and clamps it
                // to the hardware range.
                this.cbInputSignal.DataSource = settings.ImageCapabilities.AllowedInputSources;
                this.cbInputSignal.SelectedIndex = 0;
                this.tbNumberOfFrames.Text = "1";
                this.tbDwellTime.Text = "40";
            }
        }

        /// <summary>
        /// Initializes the timers.
        /// </summary>
        private void InitialTimers()
        {
            // The status timer runs for the life of the form, and its tick handler is attached
            // here. The identify timer gets its Tick handler only when a spectrum experiment
            // starts.
            this.tmrAcquisitionStatus.Enabled = true;
            this.tmrAcquisitionStatus.Interval = 1000;
            this.tmrAcquisitionStatus.Tick += this.OnAcquisitionStatusTimerTicked;

            this.tmrIdentifyElements.Enabled = false;
            // Stays disabled until OnEdSpectrumExperimentStarted enables it; the finish handler
            // stops it again.
            this.tmrIdentifyElements.Interval = 1000;
        }

        /// <summary>
        /// Initialises the content of the processing settings.
        /// </summary>
        private void InitialProcessingSettingsContent()
        {
            // define the ProcessingOption - SEM
            this.rbAllElements.Checked = true;
            // The combined element and ion count boxes start disabled with defaults. The radio
            // button Click handlers enable the box that their option reads.
            this.tbCombinedElement.Enabled = false;
            this.tbCombinedElement.Text = "8";
            this.tbNumberOfIons.Enabled = false;
            this.tbNumberOfIons.Text = "3.0";

            // define DeconvolutionElements
            this.deconvolutionElementCombo = new ElementCombo();
            // The WPF combo has to be set as the ElementHost's child to appear in the form.
            this.ehDeconvolutionElement.Child = this.deconvolutionElementCombo;
            this.deconvolutionElementCombo.DisplayFormat = ElementComboDisplayFormat.AtomicNumberAndSymbol;

            // Writes the current deconvolution list as atomic numbers, one per line, in the
            // invariant culture. The add, delete and clear handlers rebuild the box the same way.
            foreach (int deconvolutionElement in OIHelper.SEMQuantSettings.DeconvolutionElements)
            {
                this.tbDeconvolutionElementList.Text += deconvolutionElement.ToString(CultureInfo.InvariantCulture) +
                    Environment.NewLine;
            }

            // define Thresholding - SEM
            this.cbThresholding.Checked = false;
            // Sigma level stays disabled until the thresholding box is checked, and DoQuant parses
            // it only then.
            this.tbSigmaLevel.Enabled = false;
            this.tbSigmaLevel.Text = "3.0";

            // define sampleCoating - SEM
            this.cbIsCoated.Checked = OIHelper.SEMQuantSettings.SampleCoating.IsCoated;
            // The coating boxes are enabled to match the stored IsCoated state. They show the
            // stored values in the invariant culture, which is the culture DoQuant parses them
            // back with.
            this.tbCoatingElement.Enabled = OIHelper.SEMQuantSettings.SampleCoating.IsCoated;
            this.tbCoatingElement.Text =
                OIHelper.SEMQuantSettings.SampleCoating.CoatingElement.ToString(CultureInfo.InvariantCulture);
            this.tbDensity.Enabled = OIHelper.SEMQuantSettings.SampleCoating.IsCoated;
            this.tbDensity.Text = OIHelper.SEMQuantSettings.SampleCoating.Density.ToString(CultureInfo.InvariantCulture);
            this.tbThickness.Enabled = OIHelper.SEMQuantSettings.SampleCoating.IsCoated;
            this.tbThickness.Text =
                OIHelper.SEMQuantSettings.SampleCoating.Thickness.ToString(CultureInfo.InvariantCulture);

            this.excludeElementCombo = new ElementCombo();
            this.ehExcludeElement.Child = this.excludeElementCombo;
            this.excludeElementCombo.DisplayFormat = ElementComboDisplayFormat.AtomicNumber;
            // Each change of the picked element re-highlights the periodic table through
            // UpdateHighlightedElementInTable.
            this.excludeElementCombo.PropertyChanged += this.ExcludeElementCombo_PropertyChanged;

            // Fills the three lists once from the current collections. Later changes arrive
            // through the CollectionChanged handlers attached in InitialPeriodicTableElementHost.
            this.UpdateElementsList(this.periodicTableControl.ExcludedElements, this.tbExcludedElementList);
            this.UpdateElementsList(this.periodicTableControl.IncludedElements, this.tbIncludedElementList);
            this.UpdateElementsList(this.periodicTableControl.UnsetElements, this.tbUnsetElementList);
        }

        /// <summary>
        /// Initialises the spectrum viewer element host.
        /// </summary>
        private void InitialSpectrumViewerElementHost()
        {
            this.spectrumViewer = new SpectrumViewer();
            this.ehSpectrumViewer.Child = this.spectrumViewer;
            // The X axis is not rescaled to the data; AcquireSpectrum sets MaximumEnergy from the
            // chosen energy range instead. The Y axis autoscales.
            this.spectrumViewer.IsXAxisAutoScaleEnabled = false;
            this.spectrumViewer.IsYAxisAutoScaleEnabled = true;
        }

        /// <summary>
        /// Initializes the image viewer element host.
        /// </summary>
        private void InitialImageViewerElementHost()
        {
            this.imageViewer = new ImageViewer();
            this.ehImageViewer.Child = this.imageViewer;
        }

        /// <summary>
        /// Initialises the periodic table element host.
        /// </summary>
        private void InitialPeriodicTableElementHost()
        {
            this.periodicTableControl = new PeriodicTableControl();
            this.periodicTableElementHost.Child = this.periodicTableControl;
            // Replaces the host background set in InitializeComponent with a fixed ARGB color,
            // kept until a color is picked from the background combo.
            this.periodicTableElementHost.BackColor = System.Drawing.Color.FromArgb(255, 7, 54, 107);

            var knownColors = Enum.GetValues(typeof(KnownColor)) as KnownColor[];
            // Lists every KnownColor value for the background picker. Nothing is selected, so its
            // handler first runs when the user picks one.
            foreach (KnownColor knownColor in knownColors)
            {
                this.periodicTableBackgroundToolStripComboBox.Items.Add(knownColor);
            }

            // Subscribe to the element collection changes.
            this.periodicTableControl.ExcludedElements.CollectionChanged += 
                this.PeriodicTableExcludedElements_CollectionChanged;
            // Unlike the other two handlers, the included handler also writes changes back into
            // the shown spectrum's identified elements and refreshes peak labels.
            this.periodicTableControl.IncludedElements.CollectionChanged += 
                this.PeriodicTableIncludedElements_CollectionChanged;
            this.periodicTableControl.UnsetElements.CollectionChanged += 
                this.PeriodicTableUnsetElements_CollectionChanged;
        }

        /// <summary>
        /// Updates the periodic table.
        /// </summary>
        private void UpdatePeriodicTable()
        {
            // Adds every element identified in the viewer's spectrum to the included set; this
            // call does not clear the table first. The CollectionChanged handler then marks the
            // added ones identified in the spectrum.
            this.periodicTableControl.IncludeElements(this.spectrumViewer.Spectrum.IdentifiedElements.ToArray());
        }

        /// <summary>
        /// Updates the elements list.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="list">The list.</param>
        private void UpdateElementsList(IEnumerable<int> data, TextBox list)
        {
            // Clears the box, then writes element names in ascending atomic number, one per line.
            // For example, {26, 8} is written with element 8 first.
            list.Clear();
            foreach (int element in data.OrderBy(x => x).ToArray())
            {
                list.Text += ElementProperties.GetElementName(element) + Environment.NewLine;
            }
        }

        #endregion

        #region Spectrum acquire

        /// <summary>
        /// Handles the Click event of the StartAcquisitionButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StartAcquisitionButton_Click(object sender, EventArgs e)
        {
            // A new acquisition drops the comparison overlays; resume keeps them.
            this.spectrumViewer.ClearComparisonSpectra();
            this.AcquireSpectrum(false);
        }

        /// <summary>
        /// Handles the Click event of the ResumeAcquisitionButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ResumeAcquisitionButton_Click(object sender, EventArgs e)
        {
            // Resuming needs a spectrum in the viewer and no spectrum acquisition running;
            // otherwise the click is ignored.
            if (this.spectrumViewer.Spectrum != null && !this.IsAcquiring)
            {
                this.AcquireSpectrum(true);
            }
        }


        /// <summary>
        /// Occurs when the acquire button is pressed.
        /// </summary>
        /// <param name="isResume">If set to <c>true</c> should resume previous acquisition.</param>
        private void AcquireSpectrum(bool isResume)
        {
            // Stays null if StartAcquisition throws, and in that case nothing is added to the
            // queue.
            IEdSpectrum spec = null;
            IEdSpectrumSettings settings = OIHelper.EdSpectrumSettings;
            IEdSpectrumAcquisitionController controller = OIHelper.EdSpectrumAcquisitionController;

            // Copies the form's choices into the shared spectrum settings before the readiness
            // check. SelectedValue is unboxed with (int), so the capability lists have to hold int
            // values for these casts to succeed.
            settings.EdSettings.AcquisitionMode = (EdAcquireMode)this.cbAcquisitionMode.SelectedItem;
            // NumericUpDown values are decimal, and the (int) cast drops any fraction; for
            // example, 10 becomes 10 seconds.
            settings.EdSettings.AcquisitionTime = TimeSpan.FromSeconds((int)this.AcquisitionTimeNumericUpDown.Value);
            settings.EdSettings.ProcessTime = (int)this.cbProcessTime.SelectedValue;
            settings.EdSettings.EnergyRange = (int)this.cbEnergyRange.SelectedValue;
            settings.EdSettings.NumberOfChannels = (int)this.cbChannelNumber.SelectedValue;
            settings.ScanSettings.AcquisitionRegion.CreateMicroscopeRegion();

            // Sets the viewer's energy axis to the chosen energy range before any spectrum
            // arrives.
            this.spectrumViewer.MaximumEnergy = settings.EdSettings.EnergyRange;

            // When the hardware is not ready, the method ends without a message and without
            // entering multiple-acquisition mode.
            if (controller.IsEdHardwareReady(settings))
            {
                if (!this.edSpectrumList.Any())
                {
                    // Switch the state in the acquisition controller to multi-mode.
                    // (only switch on first spectrum started)
                    controller.BeginMultipleAcquisition();
                }

                if (!isResume)
                {
                    try
                    {
                        // If this throws, the dictionary stays as it was, so after a failed first
                        // start the next start calls BeginMultipleAcquisition again. The label
                        // appends the local start time, for example "Spectrum 1 (14:05:09)".
                        spec = controller.StartAcquisition(settings);
                        spec.Label = string.Format(CultureInfo.CurrentCulture, "{0} ({1:HH:mm:ss})", this.textSpectrumLabel.Text, DateTime.Now);
                        // The dictionary entry is added before the list box shows it, because the
                        // list item is fetched from the dictionary. The item receives the
                        // acquisition mode, the time in milliseconds and the list box.
                        this.edSpectrumList.Add(spec, new AcquisitionItem(spec, OIHelper.EdSpectrumSettings.EdSettings.AcquisitionMode, OIHelper.EdSpectrumSettings.EdSettings.AcquisitionTime.TotalMilliseconds, this.AcquisitionQueueListBox));
                        this.AcquisitionQueueListBox.Items.Add(this.edSpectrumList[spec]);
                    }
                    catch (InvalidSettingsException ex)
                    {
                        // Both start failures show the exception message under the same warning
                        // title.
                        MessageBox.Show(
                            ex.Message,
                            Resources.CannotStartAcquisitionTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                    }
                    catch (AcquisitionStartException ex)
                    {
                        MessageBox.Show(
                            ex.Message,
                            Resources.CannotStartAcquisitionTitle,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.DefaultDesktopOnly);
                    }
                }
                else
                {
                    // Resume reuses the shown spectrum, keeps its existing label and queues it
                    // again under the current settings.
                    spec = this.spectrumViewer.Spectrum;
                    controller.ResumeAcquisition(settings, spec);
                    this.edSpectrumList.Add(spec, new AcquisitionItem(spec, OIHelper.EdSpectrumSettings.EdSettings.AcquisitionMode, OIHelper.EdSpectrumSettings.EdSettings.AcquisitionTime.TotalMilliseconds, this.AcquisitionQueueListBox));
                    this.AcquisitionQueueListBox.Items.Add(this.edSpectrumList[spec]);
                }
            }
        }

        /// <summary>
        /// Handles the Click event of the StopAcquisitionButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StopAcquisitionButton_Click(object sender, EventArgs e)
        {
            // A stop request while idle is skipped.
            if (OIHelper.EdSpectrumAcquisitionController.IsAcquiring)
            {
                OIHelper.EdSpectrumAcquisitionController.StopAcquisition();
            }
        }

        /// <summary>
        /// Handles the Click event of the CalculateButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CalculateButton_Click(object sender, EventArgs e)
        {
            try
            {
                // SelectedText is only the highlighted part of the identified elements box, so the
                // user has to select one element symbol there. HideSelection is off, so the
                // selection stays visible while the button is clicked.
                var atomicNumber = ElementProperties.GetAtomicNumberByElementSymbol(this.tbIdentifiedElement.SelectedText);
                // Centre and FWHM are written in the invariant culture. Any of the three caught
                // exceptions leaves both boxes as they were.
                IPeakParameters peakParams = OIHelper.EdSpectrumProcessing.CalculatePeakParameters(this.spectrumViewer.Spectrum, atomicNumber);
                this.tbEnergy.Text = peakParams.Centre.ToString(CultureInfo.InvariantCulture);
                this.tbFWHM.Text = peakParams.FWHM.ToString(CultureInfo.InvariantCulture);
            }
            catch (NullReferenceException)
            {
                // Nothing to do, no results, or cannot create results.
            }
            catch (FormatException)
            {
                // Nothing to do, no results, or cannot create results.
            }
            catch (InvalidOperationException)
            {
                // Nothing to do, no results, or cannot create results.
            }
        }
        #endregion

        #region Image acquire

        /// <summary>
        /// Handles the Click event of the StartImageScanButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StartImageScanButton_Click(object sender, EventArgs e)
        {
            // Changes go into the objects behind OIHelper.ImageSettings, which is then passed
            // whole to StartAcquisition.
            IImageSettings imageSettings = OIHelper.ImageSettings.ImageSettings;
            IImageCapabilities capabilities = OIHelper.ImageSettings.ImageCapabilities;
            IImageScanSettings scanSettings = OIHelper.ImageSettings.ScanSettings;
            IImageAcquisitionController controller = OIHelper.ImageAcquisitionController;

            // Clears the previous pixel readout and point inputs before the new scan.
            this.tbImageData.Text = string.Empty;
            this.tbPointX.Text = string.Empty;
            this.tbPointY.Text = string.Empty;
  
            // Dwell time is stored in microseconds. A box that does not hold a whole number, here
            // or for the frames or the scan size below, starts nothing.
            int dwellTime;
            if (!int.TryParse(this.tbDwellTime.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out dwellTime))
            {
                return;
            }

            // Clamps the dwell time into the hardware range; for example, with a maximum of 100,
            // an entry of 250 stores 100. If a later parse fails, the method returns with this
            // value and the input source choice already written.
            if (dwellTime > capabilities.MaximumImageDwellMicroseconds)
            {
                imageSettings.DwellTimeMicroSeconds = capabilities.MaximumImageDwellMicroseconds;
            }
            else if (dwellTime < capabilities.MinimumImageDwellMicroseconds)
            {
                imageSettings.DwellTimeMicroSeconds = capabilities.MinimumImageDwellMicroseconds;
            }
            else
            {
                imageSettings.DwellTimeMicroSeconds = dwellTime;
            }

            // Set requested SE detector.
            imageSettings.InputSources.ToList().ForEach(i =>
            {
                imageSettings.EnableInputSource(i.Key, false);
            });

            imageSettings.EnableInputSource(
                (ImageInputSources)this.cbInputSignal.SelectedItem,
                true);

            int frameCount;
            if (!int.TryParse(this.tbNumberOfFrames.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out frameCount))
            {
                return;
            }

            // The frame count is stored as typed, with no range check here.
            scanSettings.FrameCount = frameCount;
            double scanSize;
            // The scan size is parsed from the combo's text, so a typed value counts as well as a
            // listed one.
            if (!double.TryParse(this.cbImageScanSize.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out scanSize))
            {
                return;
            }

            // Magnification is the reciprocal of the scan size; for example, 0.5 gives 2 and 4
            // gives 0.25. A size of 0 gives positive infinity rather than an exception.
            double magnification = 1 / scanSize;

            scanSettings.AcquisitionRegion.CreateFullFieldRegion(magnification);

            try
            {
                // Each returned image is labelled with the local start time, for example
                // "ElectronImage (14:05:09)", and queued in both the list and the list box.
                var newImageList = controller.StartAcquisition(OIHelper.ImageSettings).ToList();

                // Project view image 
                newImageList.ForEach(i =>
                {
                    i.Label = string.Format(CultureInfo.CurrentCulture, "{0} ({1:HH:mm:ss})", "ElectronImage", DateTime.Now);
                    this.electronImageList.Add(i);
                    this.ImageAcquisitionQueueListBox.Items.Add(i);
                });

            }
            catch (InvalidSettingsException ex)
            {
                // Lists every validation error on its own indented line under a heading.
                StringBuilder sb = new StringBuilder("Invalid settings have been supplied:");
                sb.AppendLine();
                ex.ValidationResults.ValidationErrors.ToList().ForEach(ve =>
                {
                    sb.AppendFormat(CultureInfo.CurrentCulture, "{0}      {1}", Environment.NewLine, ve);
                });
                MessageBox.Show(sb.ToString(), "Invalid settings", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Handles the Click event of the StopImageScanButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void StopImageScanButton_Click(object sender, EventArgs e)
        {
            // Stops only a running image scan. The image finish handler removes that scan's images
            // from the queue.
            if (OIHelper.ImageAcquisitionController.IsAcquiring)
            {
                OIHelper.ImageAcquisitionController.StopAcquisition();
            }
        }

        /// <summary>
        /// Occurs when button to fetch a pixel value is clicked.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void GetPixelDataButton_Click(object sender, EventArgs e)
        {
            // Reading is allowed only between scans and with an image shown. DisplayImage is typed
            // as IImageCorrection, so the as cast skips images that are not electron images.
            if (!OIHelper.ImageAcquisitionController.IsAcquiring &&
                this.imageViewer.DisplayImage != null)
            {
                var electronImage = this.imageViewer.DisplayImage as IElectronImage;
                if (electronImage != null)
                {
                    try
                    {
                        // Coordinates are parsed in the invariant culture. The caught
                        // FormatException and ArgumentOutOfRangeException leave the readout as it
                        // was. For example, point 10, 20 with value 123 writes " Point(10,20),
                        // Value: 123".
                        int pointX = int.Parse(this.tbPointX.Text, CultureInfo.InvariantCulture);
                        int pointY = int.Parse(this.tbPointY.Text, CultureInfo.InvariantCulture);

                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat(
                            CultureInfo.CurrentCulture,
                            " Point({0},{1}), Value: {2}",
                            pointX,
                            pointY,
                            electronImage.GetData(new Point(pointX, pointY)));
                        sb.Append(Environment.NewLine);

                        this.tbImageData.Text = sb.ToString();
                    }
                    catch (ArgumentOutOfRangeException)
                    {
                        // Nothing to do
                    }
                    catch (FormatException)
                    {
                        // Nothing to do
                    }
                }
            }
        }
        #endregion

        #region ToolstripMenu

        /// <summary>
        /// Exports the spectrum as an image file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ExportSpectrumAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // FilterIndex is 1-based and follows this order: 1 BMP, 2 PNG, 3 TIFF, 4 JPEG.
            string filter = "Bitmap (*.bmp)|*.bmp|PNG (*.png)|*.png|TIFF (*.tif)|*.tif|JPEG (*.jpg)|*.jpg";
            string title = "Export Spectrum As...";

            try
            {
                // The bitmap is drawn at the viewer's current size, truncated to short.
                short width = (short)this.spectrumViewer.ActualWidth;
                short height = (short)this.spectrumViewer.ActualHeight;
                // The bitmap is made before the dialog opens, so it is created even when the user
                // cancels. The using blocks dispose both the bitmap and the dialog.
                using (Bitmap bmp = OIHelper.EdSpectrumProcessing.CreateBitmap(this.spectrumViewer.Spectrum, width, height))
                using (SaveFileDialog saveFileDialogue = new SaveFileDialog())
                {
                    saveFileDialogue.Filter = filter;
                    saveFileDialogue.Title = title;
                    saveFileDialogue.FilterIndex = 1;

                    if (saveFileDialogue.ShowDialog() == DialogResult.OK)
                    {
                        switch (saveFileDialogue.FilterIndex)
                        {
                            case 1:
                                bmp.Save(saveFileDialogue.FileName, ImageFormat.Bmp);
                                break;
                            case 2:
                                bmp.Save(saveFileDialogue.FileName, ImageFormat.Png);
                                break;
                            case 3:
                                bmp.Save(saveFileDialogue.FileName, ImageFormat.Tiff);
                                break;
                            case 4:
                                bmp.Save(saveFileDialogue.FileName, ImageFormat.Jpeg);
                                break;
                            // Any other index falls back to BMP.
                            default:
                                bmp.Save(saveFileDialogue.FileName, ImageFormat.Bmp);
                                break;
                        }
                    }
                }
            }
            catch (ArgumentException)
            {
                // An ArgumentException from creating or saving ends the export without a message.
                return;
            }
        }

        /// <summary>
        /// Closes this form instance.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form, including the panels opened from the menus.
            Application.Exit();
        }

        /// <summary>
        /// Shows detector control panel window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DetectorControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new panel is created on each click, so several can be open at once, unlike the
            // visual settings windows reused below.
            Form detectorControlPanel = new DetectorControlPanel(OIHelper.EdDetectorControl);
            detectorControlPanel.Show();
        }

        /// <summary>
        /// Shows microscope control panel window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MicroscopeControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form microscopeControlPanel = new MicroscopeControlPanel();
            microscopeControlPanel.Show();
        }

        /// <summary>
        /// Shows calibration window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CalibrateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form calibrate = new Calibrate();
            calibrate.Show();
        }

        /// <summary>
        /// Shows element auto identification settings window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AutoIdSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form autoIdSettings = new AutoIdSettings();
            autoIdSettings.Show();
        }

        /// <summary>
        /// Shows periodic table visual settings window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PeriodicTableVisualSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The field is null before first use and disposed after the user closes the window;
            // either way, a new window is made. Show then BringToFront raises one that is already
            // open.
            if (this.periodicTableVisualSettings == null || this.periodicTableVisualSettings.IsDisposed)
            {
                this.periodicTableVisualSettings = new PeriodicTableVisualSettings();
            }

            this.periodicTableVisualSettings.Show();
            this.periodicTableVisualSettings.BringToFront();
        }


        /// <summary>
        /// Shows element combo visual settings window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ElementComboVisualSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same reuse rule as the periodic table settings window.
            if (this.elementComboVisualSettings == null || this.elementComboVisualSettings.IsDisposed)
            {
                this.elementComboVisualSettings = new ElementComboVisualSettings();
            }

            this.elementComboVisualSettings.Show();
            this.elementComboVisualSettings.BringToFront();
        }

        /// <summary>
        /// Shows spectrum viewer visual settings window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SpectrumViewerVisualSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.spectrumViewerVisualSettings == null || this.spectrumViewerVisualSettings.IsDisposed)
            {
                this.spectrumViewerVisualSettings = new SpectrumViewerVisualSettings();
            }

            this.spectrumViewerVisualSettings.Show();
            this.spectrumViewerVisualSettings.BringToFront();
        }

        /// <summary>
        /// Shows image view visual settings window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ImageViewerVisualSetting_Click(object sender, EventArgs e)
        {
            if (this.imageViewVisualSettingsForm == null || this.imageViewVisualSettingsForm.IsDisposed)
            {
                this.imageViewVisualSettingsForm = new ImageViewerVisualSettings();
            }

            this.imageViewVisualSettingsForm.Show();
            this.imageViewVisualSettingsForm.BringToFront();
        }


        /// <summary>
        /// Shows Brightness/Contrast visual settings window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void BrightnessContractDialogVisualSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.brightnessContrastDialogVisualSettings == null || 
                this.brightnessContrastDialogVisualSettings.IsDisposed)
            {
                this.brightnessContrastDialogVisualSettings = new BCDialogVisualSettings();
            }

            this.brightnessContrastDialogVisualSettings.Show();
            this.brightnessContrastDialogVisualSettings.BringToFront();
        }

        /// <summary>
        /// Called when details visual settings menu item is clicked.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnDetailsVisualSettingsMenuItemClick(object sender, EventArgs e)
        {
            if (this.detailsDialogVisualSettingsForm == null ||
                this.detailsDialogVisualSettingsForm.IsDisposed)
            {
                this.detailsDialogVisualSettingsForm = new DetailDialogVisualSettings();
            }

            this.detailsDialogVisualSettingsForm.Show();
            this.detailsDialogVisualSettingsForm.BringToFront();
        }

        /// <summary>
        /// Loads Ed spectrum from file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LoadSpectrumDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // FilterIndex picks the loader: 1 reads .esd bytes through
                // OIHelper.FileToByteArray, and 2 hands the path to the .iex loader. FilterIndex
                // is read after the dialog closes, so it reflects the filter the user left
                // selected.
                using (OpenFileDialog openFileDialogue = new OpenFileDialog())
                {
                    openFileDialogue.Title = "Select a file";
                    openFileDialogue.Filter = "Esd(*.esd)|*.esd|Iex(*.iex)|*.iex";
                    openFileDialogue.FilterIndex = 1;

                    if (openFileDialogue.ShowDialog() == DialogResult.OK)
                    {
                        if (!File.Exists(openFileDialogue.FileName))
                        {
                            throw new InvalidOperationException("File does not exists!");
                        }

                        // Comparison overlays are cleared before loading, so an unreadable file
                        // still leaves the viewer without them.
                        this.spectrumViewer.ClearComparisonSpectra();
                        switch (openFileDialogue.FilterIndex)
                        {
                            case 1:
                                this.spectrumViewer.Spectrum = 
                                    DataFactory.LoadEdSpectrum(OIHelper.FileToByteArray(openFileDialogue.FileName));
                                break;
                            case 2:
                                this.spectrumViewer.Spectrum =
                                    DataFactory.LoadEdSpectrumFromIex(openFileDialogue.FileName);
                                break;
                        }

                        // The table is reset to the loaded spectrum's identified elements.
                        // Including them raises the included handler, which marks the same
                        // elements identified in that spectrum again.
                        this.periodicTableControl.ClearAll();
                        this.periodicTableControl.IncludeElements(this.spectrumViewer.Spectrum.IdentifiedElements.ToArray());
                    }
                }
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                // A SerializationException ends the load without a message and without replacing
                // the viewer's spectrum.
                return;
            }
        }

        /// <summary>
        /// Saves the spectrum data as *.esd file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SaveSpectrumDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Filter order sets FilterIndex: 1 saves the spectrum's own bytes, and 2 writes an
            // .iex file through the processing service.
            string filter = "Esd(*.esd)|*.esd|Iex(*.iex)|*.iex";
            string title = "Save spectrum as";
            IEdSpectrum spectrum = this.spectrumViewer.Spectrum;
            // With no spectrum shown, the menu item does nothing.
            if (spectrum != null)
            {
                try
                {
                    using (SaveFileDialog saveFileDialogue = new SaveFileDialog())
                    {
                        saveFileDialogue.Filter = filter;
                        saveFileDialogue.Title = title;
                        saveFileDialogue.FilterIndex = 1;

                        if (saveFileDialogue.ShowDialog() == DialogResult.OK)
                        {
                            switch (saveFileDialogue.FilterIndex)
                            {
                                case 1:
                                    byte[] esd = spectrum.Save();
                                    OIHelper.ByteArrayToFile(saveFileDialogue.FileName, esd);
                                    break;
                                case 2:
                                    OIHelper.EdSpectrumProcessing.CreateIexSpectrum(saveFileDialogue.FileName, spectrum);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                catch (ArgumentException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Loads Image data from *.img file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LoadImageDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (OpenFileDialog openFileDialogue = new OpenFileDialog())
                {
                    openFileDialogue.Title = "Select a file";
                    openFileDialogue.Filter = "Img(*.img)|*.img";
                    openFileDialogue.FilterIndex = 1;

                    if (openFileDialogue.ShowDialog() == DialogResult.OK)
                    {
                        // The viewer is cleared before the file is read, so a failed load leaves
                        // it empty.
                        this.imageViewer.DisplayImage = null;
                        if (!File.Exists(openFileDialogue.FileName))
                        {
                            throw new InvalidOperationException("File does not exists!");
                        }

                        this.imageViewer.DisplayImage =
                            DataFactory.LoadElectronImage(OIHelper.FileToByteArray(openFileDialogue.FileName));
                    }
                }
            }
            catch (System.Runtime.Serialization.SerializationException)
            {
                return; 
            }
        }

        /// <summary>
        /// Saves the image data as *.img file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SaveImageDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string filter = "Img(*.img)|*.img";
            string title = "Save image as";
            // Saving needs an image in the viewer. The image's own Save bytes are written through
            // OIHelper.ByteArrayToFile.
            if (this.imageViewer.DisplayImage != null)
            {
                try
                {
                    IImageCorrection image = this.imageViewer.DisplayImage;
                    using (SaveFileDialog saveFileDialogue = new SaveFileDialog())
                    {
                        saveFileDialogue.Filter = filter;
                        saveFileDialogue.Title = title;
                        saveFileDialogue.FilterIndex = 1;

                        if (saveFileDialogue.ShowDialog() == DialogResult.OK)
                        {
                            byte[] img = image.Save();
                            OIHelper.ByteArrayToFile(saveFileDialogue.FileName, img);
                        }
                    }
                }
                catch (ArgumentException)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Shows Ed Map acquisition window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EDMapAcquisitionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new map acquisition window opens on each click.
            Form edMapAcquisition = new EdMapAcquisition();
            edMapAcquisition.Show();
        }

        /// <summary>
        /// Adds the exclude element.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AddExcludeButton_Click(object sender, EventArgs e)
        {
            // Excludes the picked element. When the excluded set changes, its CollectionChanged
            // handler refreshes the box. A FormatException message is written into that box
            // instead and stays until the next refresh.
            int element = this.excludeElementCombo.CurrentElement;
            try
            {
                this.periodicTableControl.ExcludeElements(new[] { element });
            }
            catch (FormatException ex)
            {
                this.tbExcludedElementList.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clears the exclude element
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DeleteExcludeButton_Click(object sender, EventArgs e)
        {
            // Clears the picked element's state in the table. The collection handlers refresh
            // whichever lists change.
            int element = this.excludeElementCombo.CurrentElement;
            try
            {
                // Deleting a singular element.
                this.periodicTableControl.Clear(new[] { element });
            }
            catch (FormatException ex)
            {
                this.tbExcludedElementList.Text = ex.Message;
            }
        }

        /// <summary>
        /// The event handler for do auto ID button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DoAutoIDButton_Click(object sender, EventArgs e)
        {
            this.DoAutoID();
        }

        /// <summary>
        /// Performs the element auto identification.
        /// </summary>
        private void DoAutoID()
        {
            // Uses the viewer's spectrum. With none shown, the identified elements box keeps its
            // old text.
            IEdSpectrum spectrum = this.spectrumViewer.Spectrum;
            if (spectrum != null)
            {
                // The box is emptied first, so timer ticks rebuild the list rather than append to
                // it.
                this.tbIdentifiedElement.Clear();

                // Get elements, and clear stored elements.
                IEnumerable<int> elements =
                    OIHelper.EdSpectrumProcessing.IdentifyElements(
                        spectrum,
                        OIHelper.AutoIdSettings);
                // Each identified atomic number is written as its symbol, one per line.
                // CalculateButton_Click reads the user's selection from these lines.
                foreach (int element in elements)
                {
                    this.tbIdentifiedElement.Text += ElementProperties.GetElementSymbol(element) +
                        Environment.NewLine;
                }

                // Peak labels are refreshed after each identification.
                this.UpdateSpectrumPeakLabels();
            }
        }

        /// <summary>
        /// Updates the peak labels.
        /// </summary>
        private void UpdateSpectrumPeakLabels()
        {
            try
            {
                // A null second argument is passed. ArgumentNullException and
                // InvalidOperationException from the update are ignored, which leaves the labels
                // as they were.
                OIHelper.EdSpectrumProcessing.UpdatePeakLabels(this.spectrumViewer.Spectrum, null);
            }
            catch (ArgumentNullException)
            {
                // Nothing to do
            }
            catch (InvalidOperationException)
            {
                // Nothing to do
            }
        }

        /// <summary>
        /// Handles the Click event of the DoQuantButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DoQuantButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoQuant();
            }
            catch (FormatException)
            {
                // A settings box that does not hold a number leaves the results as they were.
            }
        }

        /// <summary>
        /// Do the SEM quantification.
        /// </summary>
        private void DoQuant()
        {
            // The text boxes are parsed in the invariant culture, with '.' as the only decimal
            // separator. A bad entry throws FormatException from here, before the results grid is
            // cleared; the callers catch it.
            switch (OIHelper.SEMQuantSettings.ProcessingOption)
            {
                // ElementByDifference takes the combined element from its box.
                // ElementByStoichiometry fixes the combined element at 8, whatever that box holds,
                // and parses the ion count. AllElements reads neither box.
                case ProcessingOption.ElementByDifference:
                    OIHelper.SEMQuantSettings.CombinedElement = int.Parse(this.tbCombinedElement.Text, CultureInfo.InvariantCulture);
                    break;
                case ProcessingOption.ElementByStoichiometry:
                    OIHelper.SEMQuantSettings.CombinedElement = 8;
                    OIHelper.SEMQuantSettings.TypeOfIon = IonType.OxygenSEM;
                    OIHelper.SEMQuantSettings.NumberOfIons = double.Parse(this.tbNumberOfIons.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                    break;
                default:
                    break;
            }

            // Coating values are parsed only when the box is checked. Unchecked, the settings keep
            // their earlier thickness, density and element, and only IsCoated changes. A parse
            // failure here leaves the processing option values above already written.
            if (this.cbIsCoated.Checked)
            {
                OIHelper.SEMQuantSettings.SampleCoating.IsCoated = true;
                OIHelper.SEMQuantSettings.SampleCoating.Thickness = double.Parse(this.tbThickness.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                OIHelper.SEMQuantSettings.SampleCoating.Density = double.Parse(this.tbDensity.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
                OIHelper.SEMQuantSettings.SampleCoating.CoatingElement = int.Parse(this.tbCoatingElement.Text, CultureInfo.InvariantCulture);
            }
            else
            {
                OIHelper.SEMQuantSettings.SampleCoating.IsCoated = false;
            }

            // Sigma is parsed only with thresholding on; when it is off, the stored sigma is kept.
            if (this.cbThresholding.Checked)
            {
                OIHelper.SEMQuantSettings.Thresholding = true;
                OIHelper.SEMQuantSettings.SigmaLevel = double.Parse(this.tbSigmaLevel.Text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            else
            {
                OIHelper.SEMQuantSettings.Thresholding = false;
            }

            // Normalised follows the checkbox directly; ElementByDifference unchecks and disables
            // that checkbox.
            OIHelper.SEMQuantSettings.Normalised = this.cbNormalised.Checked;

            // The grid is cleared before quantifying, so a caught failure below leaves it empty.
            this.dgQuantResult.Rows.Clear();
            try
            {
                ISEMQuantStatus semQuantStatus = OIHelper.EdSpectrumProcessing.SEMQuantifySpectrum(this.spectrumViewer.Spectrum, OIHelper.SEMQuantSettings);
                // The status and its message go on two lines of the status box.
                this.tbQuantStatusMessage.Text = semQuantStatus.Status + Environment.NewLine + semQuantStatus.StatusMessage;

                double totalWeightPercent = 0;
                double totalAtomicpercent = 0;
                foreach (var item in semQuantStatus.Results)
                {
                    // Only quant lines get a row: percentages are rounded to 2 places and sigma to
                    // 6.
                    if (item.IsQuantLine)
                    {
                        this.dgQuantResult.Rows.Add(
                            ElementProperties.GetElementSymbol(item.AtomicNumber),
                            item.LineType,
                            Math.Round(item.WeightPercent, 2),
                            Math.Round(item.WeightPercentSigma, 6),
                            Math.Round(item.AtomicPercent, 2));
                    }

                    // The totals add every result, shown or not. For example, shown rows of 40 and
                    // 55 plus a hidden 5 give a total row of 100.
                    totalWeightPercent += item.WeightPercent;
                    totalAtomicpercent += item.AtomicPercent;
                }

                // The total row leaves the line type and sigma cells empty.
                this.dgQuantResult.Rows.Add("Total", null, Math.Round(totalWeightPercent, 2), null, Math.Round(totalAtomicpercent, 2));

                // The viewer is given the same settings after the grid is filled.
                this.spectrumViewer.SEMQuantify(OIHelper.SEMQuantSettings);
            }
            catch (QuantificationException ex)
            {
                // A QuantificationException is shown as a warning; an ArgumentNullException is
                // ignored.
                MessageBox.Show(ex.Message, "Quantification Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (ArgumentNullException)
            {
                // Nothing to do
            }
        }

        /// <summary>
        /// Handles the PropertyChanged event of the excludeElementCombo control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void ExcludeElementCombo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only CurrentElement changes move the highlight.
            if (e.PropertyName == "CurrentElement")
            {
                this.UpdateHighlightedElementInTable();
            }
        }

        /// <summary>
        /// Highlights the element currently selected in the exclude element combo in the periodic table.
        /// </summary>
        private void UpdateHighlightedElementInTable()
        {
            // lastElementSet stores the previously highlighted element so that its color can be reset.
            if (this.lastElementSet != -1)
            {
                // The old cell goes back to Transparent before the new one is colored, so this
                // method leaves only one highlighted cell.
                this.periodicTableControl.SetElementColor(this.lastElementSet, System.Windows.Media.Colors.Transparent);
            }

            // The highlight is a fixed ARGB color, and ShowElementColors is switched on so the
            // table displays element colors.
            System.Windows.Media.Color highlightColor = System.Windows.Media.Color.FromArgb(255, 200, 255, 0);
            this.periodicTableControl.SetElementColor(this.excludeElementCombo.CurrentElement, highlightColor);
            this.periodicTableControl.ShowElementColors = true;
            // Remembered so the next call can clear it. Picking the same element again clears and
            // re-colors the same cell.
            this.lastElementSet = this.excludeElementCombo.CurrentElement;
        }

        /// <summary>
        /// Add Spectrum element to the deconvolution
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AddDeconvolutionButton_Click(object sender, EventArgs e)
        {
            // The box is emptied first; on failure, it shows only the exception message.
            this.tbDeconvolutionElementList.Clear();
            int element = this.deconvolutionElementCombo.CurrentElement;
            try
            {
                // true adds the element. The box is then rebuilt from the settings' list rather
                // than from the picked element, so it shows exactly what the settings hold.
                OIHelper.SEMQuantSettings.SetDeconvolutionElement(element, true);

                foreach (int deconvolutionElement in OIHelper.SEMQuantSettings.DeconvolutionElements)
                {
                    this.tbDeconvolutionElementList.Text += deconvolutionElement.ToString(CultureInfo.InvariantCulture) +
                        Environment.NewLine;
                }
            }
            catch (FormatException ex)
            {
                this.tbDeconvolutionElementList.Text = ex.Message;
            }
            catch (ArgumentOutOfRangeException ex)
            {
                this.tbDeconvolutionElementList.Text = ex.Message;
            }
        }

        /// <summary>
        /// Determine which element will be removed from the list of elements that be deconvolved.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void DeleteDeconvolutionButton_Click(object sender, EventArgs e)
        {
            this.tbDeconvolutionElementList.Clear();
            int element = this.deconvolutionElementCombo.CurrentElement;

            try
            {
                // false removes the element. A FormatException message replaces the list on
                // failure.
                OIHelper.SEMQuantSettings.SetDeconvolutionElement(element, false);

                foreach (int deconvolutionElement in OIHelper.SEMQuantSettings.DeconvolutionElements)
                {
                    this.tbDeconvolutionElementList.Text += deconvolutionElement.ToString(CultureInfo.InvariantCulture) +
                        Environment.NewLine;
                }
            }
            catch (FormatException ex)
            {
                this.tbDeconvolutionElementList.Text = ex.Message;
            }
        }

        /// <summary>
        /// Clear all elementss from the list of elements that be deconvolved.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ClearListButton_Click(object sender, EventArgs e)
        {
            this.tbDeconvolutionElementList.Clear();
            // Clears the settings' list, then rebuilds the box from whatever the list still holds.
            OIHelper.SEMQuantSettings.ClearDeconvolutionElements();

            foreach (int deconvolutionElement in OIHelper.SEMQuantSettings.DeconvolutionElements)
            {
                this.tbDeconvolutionElementList.Text += deconvolutionElement.ToString(CultureInfo.InvariantCulture) +
                    Environment.NewLine;
            }
        }


        /// <summary>
        /// Assign processing option type: AllElements
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void AllElementsRadiobutton_Click(object sender, EventArgs e)
        {
            // These option handlers run on Click, which setting Checked in code does not raise.
            // The initial check of rbAllElements therefore does not set ProcessingOption.
            OIHelper.SEMQuantSettings.ProcessingOption = ProcessingOption.AllElements;
            this.cbNormalised.Enabled = true;
            this.tbCombinedElement.Enabled = false;
            this.tbNumberOfIons.Enabled = false;
        }

        /// <summary>
        /// Assign processing option type: ElementByDifference
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ElementByDifferenceRadioButton_Click(object sender, EventArgs e)
        {
            // Unchecks Normalised as well as disabling it, so DoQuant sends Normalised as false
            // for this option.
            OIHelper.SEMQuantSettings.ProcessingOption = ProcessingOption.ElementByDifference;
            this.cbNormalised.Checked = false;
            this.cbNormalised.Enabled = false;
            this.tbCombinedElement.Enabled = true;
            this.tbNumberOfIons.Enabled = false;
        }

        /// <summary>
        /// Assign processing option type: ElementByStoichiometry
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ElementByStoichiometryRadiobutton_Click(object sender, EventArgs e)
        {
            // Enables only the ion count box; DoQuant fixes the combined element for this option.
            OIHelper.SEMQuantSettings.ProcessingOption = ProcessingOption.ElementByStoichiometry;
            this.cbNormalised.Enabled = true;
            this.tbCombinedElement.Enabled = false;
            this.tbNumberOfIons.Enabled = true;
        }
        /// <summary>
        /// Enable/disable threshold status
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ThresholdingCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables the box; DoQuant reads the checkbox itself.
            this.tbSigmaLevel.Enabled = this.cbThresholding.Checked;
        }

        /// <summary>
        /// Enable/disable coated status
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void IsCoatedCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The three coating boxes follow the checkbox; DoQuant parses them only while it is
            // checked.
            this.tbCoatingElement.Enabled = this.cbIsCoated.Checked;
            this.tbDensity.Enabled = this.cbIsCoated.Checked;
            this.tbThickness.Enabled = this.cbIsCoated.Checked;
        }

        /// <summary>
        /// Handles the CollectionChanged event of the ExcludedElements control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void PeriodicTableExcludedElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Rewrites the whole excluded list after any change.
            this.UpdateElementsList(this.periodicTableControl.ExcludedElements, this.tbExcludedElementList);
        }

        /// <summary>
        /// Handles the CollectionChanged event of the IncludedElements control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void PeriodicTableIncludedElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change rewrites the included list. With a spectrum shown, added elements are
            // marked identified in it and removed ones are unmarked.
            this.UpdateElementsList(this.periodicTableControl.IncludedElements, this.tbIncludedElementList);
            IEdSpectrum spectrum = this.spectrumViewer.Spectrum;
            if (spectrum != null)
            {
                switch (e.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        // Items arrive boxed, so Cast<int> unboxes them.
                        foreach (int element in e.NewItems.Cast<int>())
                        {
                            spectrum.SetIdentifiedElement(element, true);
                        }

                        break; 
                    case NotifyCollectionChangedAction.Remove:
                        foreach (int element in e.OldItems.Cast<int>())
                        {
                            spectrum.SetIdentifiedElement(element, false);
                        }

                        break; 
                }

                // Peak labels refresh for every action, including actions that change no
                // identified elements.
                this.UpdateSpectrumPeakLabels();
            }
        }

        /// <summary>
        /// Handles the CollectionChanged event of the UnsetElements control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void PeriodicTableUnsetElements_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Rewrites the whole unset list after any change.
            this.UpdateElementsList(this.periodicTableControl.UnsetElements, this.tbUnsetElementList);
        }

        /// <summary>
        /// Handles the CheckedChanged event of the EnableMultiselectToolStripMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void EnableMultiselectToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Maps the menu check to the WPF table's selection mode.
            this.periodicTableControl.SelectionMode =
                this.enableMultiselectToolStripMenuItem.Checked ?
                    System.Windows.Controls.SelectionMode.Multiple :
                    System.Windows.Controls.SelectionMode.Single;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the backgroundColorToolStripComboBox control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void PeriodicTableBackgroundToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection means no color change.
            if (this.periodicTableBackgroundToolStripComboBox.SelectedItem != null)
            {
                var color = 
                    Color.FromKnownColor(
                        (KnownColor)this.periodicTableBackgroundToolStripComboBox.SelectedItem);

                this.periodicTableElementHost.BackColor = color;
                // The fore color test below masks off alpha and compares the packed RGB with
                // 0x7fffff, which is true only when red is 128 or more. For example, a color of
                // 255, 255, 0 gets black text and 0, 0, 128 gets light gray.
                this.periodicTableBackgroundToolStripComboBox.BackColor = color;

                // A simple heuristic to use contrast color for the fore color.
                this.periodicTableBackgroundToolStripComboBox.ForeColor =
                    (color.ToArgb() & 0xffffff) > 0x7fffff ? Color.Black : Color.LightGray;
            }
        }

        /// <summary>
        /// Initializes the list of checkable menu items for the periodic table.
        /// </summary>
        private void InitializeEnabledElementsMenuItems()
        {
            // Creates one checked menu item for each atomic number from 1 to 103 that the table
            // knows, with the number in Tag. Unchecking an item disables that element in the
            // table.
            for (int elementNumber = 1; elementNumber <= 103; elementNumber++)
            {
                var elementInfo = this.periodicTableControl.LookupElementInfo(elementNumber);
                if (elementInfo != null)
                {
                    var menuItem = new ToolStripMenuItem(elementInfo.ElementName);
                    menuItem.CheckOnClick = true;
                    menuItem.Checked = true;
                    menuItem.Tag = elementNumber;
                    menuItem.CheckedChanged += this.ElementEnabled_CheckedChanged;

                    this.enabledElementsMenuItem.DropDownItems.Add(menuItem);
                }
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the menu item which controls whether an element is
        /// enabled in the periodic table.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ElementEnabled_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem toolStripMenuItem = sender as ToolStripMenuItem;
            if (toolStripMenuItem != null)
            {
                // Tag holds the atomic number, boxed as int during the menu setup.
                var atomicNumber = (int)toolStripMenuItem.Tag;

                // There's no fallback if this fails, the check mark will be wrong at least.
                this.periodicTableControl.EnableElements(toolStripMenuItem.Checked, new[] { atomicNumber });
            }
        }


        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbCompareColor control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void CbCompareColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button's back color stores the chosen compare color for
            // OnAddCompareSpectraButtonClick.
            this.addCompareSpectraButton.BackColor = Color.FromKnownColor((KnownColor)this.cbCompareColor.SelectedItem);
        }

        /// <summary>
        /// Called when [image tool combo box selected index changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnImageToolComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // imageViewer is still null while the constructor binds this combo's data source.
            if (this.imageViewer != null)
            {
                this.imageViewer.InteractionTool = (ImageInteractionTool)this.imageToolComboBox.SelectedItem;
            }
        }

        /// <summary>
        /// Called when [spectrum tool combo box selected index changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnSpectrumToolComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // spectrumViewer is still null while the constructor binds this combo's data source.
            if (this.spectrumViewer != null)
            {
                this.spectrumViewer.InteractionTool = (InteractionTool)this.spectrumInteractionToolComboBox.SelectedItem;
            }
        }

        /// <summary>
        /// Called when [add compare spectra button click].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnAddCompareSpectraButtonClick(object sender, EventArgs e)
        {
            // A null selection adds nothing.
            IEdSpectrum spectrum = this.cbCompareSpectraComboBox.SelectedItem as IEdSpectrum;
            if (spectrum != null)
            {
                // The button's back color becomes the overlay color, and then a new random color
                // is picked for the next overlay.
                var color = ColorConverter.Convert(this.addCompareSpectraButton.BackColor);
                this.spectrumViewer.AddComparisonSpectrum(spectrum, color);
                this.cbCompareColor.SelectedItem = GetRandomColor();
            }
        }

        /// <summary>
        /// Called to load comparison spectra data.
        /// </summary>
        private void LoadComparisonSpectra()
        {
            // The three files are read in order into the list, each into a buffer sized to its
            // length and parsed by DataFactory. The list order becomes the combo's item order.
            this.comparisonSpectra = new List<IEdSpectrum>();
            byte[] data;

            using (FileStream fileStream = new FileStream(@"ComparisonSpectra\Nickel.spec", FileMode.Open))
            { 
                data = new byte[fileStream.Length];
                fileStream.Read(data, 0, (int)fileStream.Length);
                this.comparisonSpectra.Add(DataFactory.LoadEdSpectrum(data));
            }

            using (FileStream fileStream = new FileStream(@"ComparisonSpectra\Preview spectrum.spec", FileMode.Open))
            {
                data = new byte[fileStream.Length];
                fileStream.Read(data, 0, (int)fileStream.Length);
                this.comparisonSpectra.Add(DataFactory.LoadEdSpectrum(data));
            }

            using (FileStream fileStream = new FileStream(@"ComparisonSpectra\Tungsten particle.spec", FileMode.Open))
            {
                data = new byte[fileStream.Length];
                fileStream.Read(data, 0, (int)fileStream.Length);
                this.comparisonSpectra.Add(DataFactory.LoadEdSpectrum(data));
            }

            // Items display their Label property, and the first spectrum is selected.
            this.cbCompareSpectraComboBox.DataSource = this.comparisonSpectra;
            this.cbCompareSpectraComboBox.DisplayMember = "Label";
            this.cbCompareSpectraComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Called when [clear excluded list button clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnClearExcludedListButtonClicked(object sender, EventArgs e)
        {
            // ToArray copies the excluded set first, because Clear changes that collection during
            // the loop.
            foreach (var element in this.periodicTableControl.ExcludedElements.ToArray())
            {
                this.periodicTableControl.Clear(new[] { element });
            }

            // Rewrites the box from the final state.
            this.UpdateElementsList(this.periodicTableControl.ExcludedElements, this.tbExcludedElementList);
        }

        /// <summary>
        /// Called when [export tiff button clicked].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void OnExportTiffButtonClicked(object sender, EventArgs e)
        {
            // Renders the on-screen viewer to a TIFF in the temp folder, on the UI thread.
            byte[] bitmap = this.spectrumViewer.CreateImage(ExportImageType.Tiff);
            File.WriteAllBytes(Path.Combine(Path.GetTempPath(), "zSpectrumSync.tiff"), bitmap);

            // Async
            var spectrum = this.spectrumViewer.Spectrum;
            // WPF elements belong to the thread that creates them, so the worker builds its own
            // viewer. The thread is set to STA below, which WPF needs.
            Thread thread = new Thread(
                new ThreadStart(() =>
                {
                    SpectrumViewer localViewer = new SpectrumViewer();
                    
                    localViewer.Width = 250;
                    localViewer.Height = 250;
                    localViewer.IsYAxisAutoScaleEnabled = true;
                    localViewer.YAxisType = ScaleType.Logarithmic;

                    localViewer.MaximumEnergy = 8;
                    localViewer.Spectrum = spectrum;
                    // Renders at 500 by 500, twice the viewer's set size.
                    byte[] bitmap2 = localViewer.CreateImage(ExportImageType.Tiff, 500, 500);
                    File.WriteAllBytes(Path.Combine(Path.GetTempPath(), "zSpectrumAsync.tiff"), bitmap2);

                    // Shuts down this thread's dispatcher once the file is written.
                    localViewer.Dispatcher.InvokeShutdown();
                }));

            // A background thread does not keep the process alive at exit.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Called when [radio button current spectrum checked changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void RbCurrentSpectrum_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCurrentSpectrum.Checked)
            {
                // CheckedChanged fires for the button being unchecked too, hence the Checked test.
                // rbCurrentSpectrum is checked in InitializeComponent before this handler is
                // attached, so TypeOfElementList is set here only after a later change.
                OIHelper.SEMQuantSettings.TypeOfElementList = ElementListType.CurrentSpectrum;
                this.rbFixedList.Checked = false;
                this.rbCurrentAndFixedList.Checked = false;
            }
        }

        /// <summary>
        /// Called when [radio button fixed list checked changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void RbFixedList_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbFixedList.Checked)
            {
                // Each check of this button sets the fixed list type and element 72 again.
                OIHelper.SEMQuantSettings.TypeOfElementList = ElementListType.FixedListSpectrum;
                OIHelper.SEMQuantSettings.SetElement(72, true); // For the element hafnium is a reference to compare the methods.
                this.rbCurrentSpectrum.Checked = false;
                this.rbCurrentAndFixedList.Checked = false;
            }
        }

        /// <summary>
        /// Called when [radio button current and fixed list checked changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private void RbCurrentAndFixedList_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCurrentAndFixedList.Checked)
            {
                // Selects the combined list type, which uses the current spectrum together with
                // the fixed list.
                OIHelper.SEMQuantSettings.TypeOfElementList =
                    ElementListType.CurrentAndFixedListSpectra;
                this.rbCurrentSpectrum.Checked = false;
                this.rbFixedList.Checked = false;
            }
        }
        #endregion

        #region Others

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the two timers and the error provider created with it, so disposing
            // it stops the timers.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStripMainForm = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadSpectrumDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSpectrumDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportSpectrumAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadImageDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveImageDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoIdSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.periodicTableVisualSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.elementComboVisualSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spectrumViewerVisualSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BrightnessContractDialogVisualSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageViewerVisualSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsVisualSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlPanelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detectorControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.microscopeControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.calibrateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eDMapAcquisitionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrAcquisitionStatus = new System.Windows.Forms.Timer(this.components);
            this.SpectrumAcquisition = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ehSpectrumViewer = new System.Windows.Forms.Integration.ElementHost();
            this.periodicTableElementHost = new System.Windows.Forms.Integration.ElementHost();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnExportTiff = new System.Windows.Forms.Button();
            this.spectrumInteractionToolComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelRealTime = new System.Windows.Forms.Label();
            this.labelLiveTime = new System.Windows.Forms.Label();
            this.textRealTimeSeconds = new System.Windows.Forms.TextBox();
            this.textLiveTimeSeconds = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.addCompareSpectraButton = new System.Windows.Forms.Button();
            this.cbCompareSpectraComboBox = new System.Windows.Forms.ComboBox();
            this.cbCompareColor = new System.Windows.Forms.ComboBox();
            this.btnStartAcquisition = new System.Windows.Forms.Button();
            this.btnStopAcquisition = new System.Windows.Forms.Button();
            this.lblSpectrumAcquisitionQueue = new System.Windows.Forms.Label();
            this.gbPeakParameters = new System.Windows.Forms.GroupBox();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.tbFWHM = new System.Windows.Forms.TextBox();
            this.tbEnergy = new System.Windows.Forms.TextBox();
            this.lblFWHM = new System.Windows.Forms.Label();
            this.lblEnergy = new System.Windows.Forms.Label();
            this.AcquisitionQueueListBox = new System.Windows.Forms.ListBox();
            this.lblIdentifiedElements = new System.Windows.Forms.Label();
            this.btnResumeAcquisition = new System.Windows.Forms.Button();
            this.tbIdentifiedElement = new System.Windows.Forms.TextBox();
            this.btnDoAutoID = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelConfirmElements = new System.Windows.Forms.Panel();
            this.toolStripLocalPeriodicTableSettings = new System.Windows.Forms.ToolStrip();
            this.toolStripDropDownLocalPeriodicTableSettings = new System.Windows.Forms.ToolStripDropDownButton();
            this.enableMultiselectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.backgroundColorTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.periodicTableBackgroundToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.enabledElementsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbUnsetElementList = new System.Windows.Forms.TextBox();
            this.lblUnsetElementList = new System.Windows.Forms.Label();
            this.tbIncludedElementList = new System.Windows.Forms.TextBox();
            this.lblIncludedElementList = new System.Windows.Forms.Label();
            this.ehExcludeElement = new System.Windows.Forms.Integration.ElementHost();
            this.tbExcludedElementList = new System.Windows.Forms.TextBox();
            this.btnDeleteExclude = new System.Windows.Forms.Button();
            this.lblExcludeElementList = new System.Windows.Forms.Label();
            this.btnClearExcludedList = new System.Windows.Forms.Button();
            this.lblExcludeElement = new System.Windows.Forms.Label();
            this.btnAddExclude = new System.Windows.Forms.Button();
            this.SpectrumAcquisitionSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.AcquisitionTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.cbChannelNumber = new System.Windows.Forms.ComboBox();
            this.lblChannelNumber = new System.Windows.Forms.Label();
            this.lblProcessTime = new System.Windows.Forms.Label();
            this.lblAcquisitionMode = new System.Windows.Forms.Label();
            this.lblSpectrumLabel = new System.Windows.Forms.Label();
            this.lblAcquisitionTime = new System.Windows.Forms.Label();
            this.lblEnergyRange = new System.Windows.Forms.Label();
            this.cbEnergyRange = new System.Windows.Forms.ComboBox();
            this.cbProcessTime = new System.Windows.Forms.ComboBox();
            this.textSpectrumLabel = new System.Windows.Forms.TextBox();
            this.cbAcquisitionMode = new System.Windows.Forms.ComboBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.ProcessingSettings = new System.Windows.Forms.TabPage();
            this.gbQuantResults = new System.Windows.Forms.GroupBox();
            this.tbQuantStatusMessage = new System.Windows.Forms.TextBox();
            this.lblQuantStatus = new System.Windows.Forms.Label();
            this.btnDoQuant = new System.Windows.Forms.Button();
            this.dgQuantResult = new System.Windows.Forms.DataGridView();
            this.AtomicNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LineType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WeightPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WtSigma = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AtomicPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gbSampleCoating = new System.Windows.Forms.GroupBox();
            this.cbIsCoated = new System.Windows.Forms.CheckBox();
            this.lblThickness = new System.Windows.Forms.Label();
            this.lblDensity = new System.Windows.Forms.Label();
            this.lblCoatingElement = new System.Windows.Forms.Label();
            this.tbThickness = new System.Windows.Forms.TextBox();
            this.tbDensity = new System.Windows.Forms.TextBox();
            this.tbCoatingElement = new System.Windows.Forms.TextBox();
            this.gbQuantSettings = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbFixedList = new System.Windows.Forms.RadioButton();
            this.rbCurrentAndFixedList = new System.Windows.Forms.RadioButton();
            this.rbCurrentSpectrum = new System.Windows.Forms.RadioButton();
            this.gbDeconvolutionElements = new System.Windows.Forms.GroupBox();
            this.ehDeconvolutionElement = new System.Windows.Forms.Integration.ElementHost();
            this.btnClearDeconvolutionList = new System.Windows.Forms.Button();
            this.tbDeconvolutionElementList = new System.Windows.Forms.TextBox();
            this.btnDeleteDeconvolution = new System.Windows.Forms.Button();
            this.lblDeconvolutionElementList = new System.Windows.Forms.Label();
            this.btnAddDeconvolution = new System.Windows.Forms.Button();
            this.lblDeconvolutionElement = new System.Windows.Forms.Label();
            this.gbQuantitativeThreshold = new System.Windows.Forms.GroupBox();
            this.cbThresholding = new System.Windows.Forms.CheckBox();
            this.tbSigmaLevel = new System.Windows.Forms.TextBox();
            this.lblSigmaLevel = new System.Windows.Forms.Label();
            this.gbProcessingOptions = new System.Windows.Forms.GroupBox();
            this.lblCombinedElement = new System.Windows.Forms.Label();
            this.rbElementByDifference = new System.Windows.Forms.RadioButton();
            this.rbElementByStoichiometry = new System.Windows.Forms.RadioButton();
            this.rbAllElements = new System.Windows.Forms.RadioButton();
            this.lblNumberofIons = new System.Windows.Forms.Label();
            this.tbNumberOfIons = new System.Windows.Forms.TextBox();
            this.cbNormalised = new System.Windows.Forms.CheckBox();
            this.tbCombinedElement = new System.Windows.Forms.TextBox();
            this.ImageAcquisition = new System.Windows.Forms.TabPage();
            this.ehImageViewer = new System.Windows.Forms.Integration.ElementHost();
            this.panel7 = new System.Windows.Forms.Panel();
            this.imageToolComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnStartImageScan = new System.Windows.Forms.Button();
            this.ImageAcquisitionSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.lblImageScanSize = new System.Windows.Forms.Label();
            this.cbImageScanSize = new System.Windows.Forms.ComboBox();
            this.lblDwellTime = new System.Windows.Forms.Label();
            this.lblInputSignal = new System.Windows.Forms.Label();
            this.cbInputSignal = new System.Windows.Forms.ComboBox();
            this.lblNumberOfFrames = new System.Windows.Forms.Label();
            this.tbNumberOfFrames = new System.Windows.Forms.TextBox();
            this.tbDwellTime = new System.Windows.Forms.TextBox();
            this.lblImageAcquisitionQueue = new System.Windows.Forms.Label();
            this.btnStopImageScan = new System.Windows.Forms.Button();
            this.ImageAcquisitionQueueListBox = new System.Windows.Forms.ListBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tbImageData = new System.Windows.Forms.TextBox();
            this.lblX = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.btnGetPixelData = new System.Windows.Forms.Button();
            this.tbPointX = new System.Windows.Forms.TextBox();
            this.tbPointY = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.tmrIdentifyElements = new System.Windows.Forms.Timer(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblOutputRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.outputStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblDeadTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.deadtimeStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAcquisitionStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStripMainForm.SuspendLayout();
            this.SpectrumAcquisition.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbPeakParameters.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelConfirmElements.SuspendLayout();
            this.toolStripLocalPeriodicTableSettings.SuspendLayout();
            this.SpectrumAcquisitionSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AcquisitionTimeNumericUpDown)).BeginInit();
            this.tabControl.SuspendLayout();
            this.ProcessingSettings.SuspendLayout();
            this.gbQuantResults.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgQuantResult)).BeginInit();
            this.gbSampleCoating.SuspendLayout();
            this.gbQuantSettings.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbDeconvolutionElements.SuspendLayout();
            this.gbQuantitativeThreshold.SuspendLayout();
            this.gbProcessingOptions.SuspendLayout();
            this.ImageAcquisition.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.ImageAcquisitionSettingsGroupBox.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStripMainForm
            // 
            this.menuStripMainForm.BackColor = System.Drawing.SystemColors.MenuBar;
            this.menuStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.controlPanelsToolStripMenuItem});
            resources.ApplyResources(this.menuStripMainForm, "menuStripMainForm");
            this.menuStripMainForm.Name = "menuStripMainForm";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.BackColor = System.Drawing.SystemColors.Menu;
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadSpectrumDataToolStripMenuItem,
            this.saveSpectrumDataToolStripMenuItem,
            this.exportSpectrumAsToolStripMenuItem,
            this.loadImageDataToolStripMenuItem,
            this.saveImageDataToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.ForeColor = System.Drawing.SystemColors.MenuText;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // loadSpectrumDataToolStripMenuItem
            // 
            this.loadSpectrumDataToolStripMenuItem.Name = "loadSpectrumDataToolStripMenuItem";
            resources.ApplyResources(this.loadSpectrumDataToolStripMenuItem, "loadSpectrumDataToolStripMenuItem");
            this.loadSpectrumDataToolStripMenuItem.Click += new System.EventHandler(this.LoadSpectrumDataToolStripMenuItem_Click);
            // 
            // saveSpectrumDataToolStripMenuItem
            // 
            this.saveSpectrumDataToolStripMenuItem.Name = "saveSpectrumDataToolStripMenuItem";
            resources.ApplyResources(this.saveSpectrumDataToolStripMenuItem, "saveSpectrumDataToolStripMenuItem");
            this.saveSpectrumDataToolStripMenuItem.Click += new System.EventHandler(this.SaveSpectrumDataToolStripMenuItem_Click);
            // 
            // exportSpectrumAsToolStripMenuItem
            // 
            this.exportSpectrumAsToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.exportSpectrumAsToolStripMenuItem.Name = "exportSpectrumAsToolStripMenuItem";
            resources.ApplyResources(this.exportSpectrumAsToolStripMenuItem, "exportSpectrumAsToolStripMenuItem");
            this.exportSpectrumAsToolStripMenuItem.Click += new System.EventHandler(this.ExportSpectrumAsToolStripMenuItem_Click);
            // 
            // loadImageDataToolStripMenuItem
            // 
            this.loadImageDataToolStripMenuItem.Name = "loadImageDataToolStripMenuItem";
            resources.ApplyResources(this.loadImageDataToolStripMenuItem, "loadImageDataToolStripMenuItem");
            this.loadImageDataToolStripMenuItem.Click += new System.EventHandler(this.LoadImageDataToolStripMenuItem_Click);
            // 
            // saveImageDataToolStripMenuItem
            // 
            this.saveImageDataToolStripMenuItem.Name = "saveImageDataToolStripMenuItem";
            resources.ApplyResources(this.saveImageDataToolStripMenuItem, "saveImageDataToolStripMenuItem");
            this.saveImageDataToolStripMenuItem.Click += new System.EventHandler(this.SaveImageDataToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.exitToolStripMenuItem.ForeColor = System.Drawing.SystemColors.MenuText;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.ExitToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.autoIdSettingsToolStripMenuItem,
            this.preferencesToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            resources.ApplyResources(this.optionsToolStripMenuItem, "optionsToolStripMenuItem");
            // 
            // autoIdSettingsToolStripMenuItem
            // 
            this.autoIdSettingsToolStripMenuItem.Name = "autoIdSettingsToolStripMenuItem";
            resources.ApplyResources(this.autoIdSettingsToolStripMenuItem, "autoIdSettingsToolStripMenuItem");
            this.autoIdSettingsToolStripMenuItem.Click += new System.EventHandler(this.AutoIdSettingsToolStripMenuItem_Click);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.periodicTableVisualSettingsToolStripMenuItem,
            this.elementComboVisualSettingsToolStripMenuItem,
            this.spectrumViewerVisualSettingsToolStripMenuItem,
            this.BrightnessContractDialogVisualSettingsToolStripMenuItem,
            this.imageViewerVisualSettingsToolStripMenuItem,
            this.detailsVisualSettingsMenuItem});
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            resources.ApplyResources(this.preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
            // 
            // periodicTableVisualSettingsToolStripMenuItem
            // 
            this.periodicTableVisualSettingsToolStripMenuItem.Name = "periodicTableVisualSettingsToolStripMenuItem";
            resources.ApplyResources(this.periodicTableVisualSettingsToolStripMenuItem, "periodicTableVisualSettingsToolStripMenuItem");
            this.periodicTableVisualSettingsToolStripMenuItem.Click += new System.EventHandler(this.PeriodicTableVisualSettingsToolStripMenuItem_Click);
            // 
            // elementComboVisualSettingsToolStripMenuItem
            // 
            this.elementComboVisualSettingsToolStripMenuItem.Name = "elementComboVisualSettingsToolStripMenuItem";
            resources.ApplyResources(this.elementComboVisualSettingsToolStripMenuItem, "elementComboVisualSettingsToolStripMenuItem");
            this.elementComboVisualSettingsToolStripMenuItem.Click += new System.EventHandler(this.ElementComboVisualSettingsToolStripMenuItem_Click);
            // 
            // spectrumViewerVisualSettingsToolStripMenuItem
            // 
            this.spectrumViewerVisualSettingsToolStripMenuItem.Name = "spectrumViewerVisualSettingsToolStripMenuItem";
            resources.ApplyResources(this.spectrumViewerVisualSettingsToolStripMenuItem, "spectrumViewerVisualSettingsToolStripMenuItem");
            this.spectrumViewerVisualSettingsToolStripMenuItem.Click += new System.EventHandler(this.SpectrumViewerVisualSettingsToolStripMenuItem_Click);
            // 
            // BrightnessContractDialogVisualSettingsToolStripMenuItem
            // 
            this.BrightnessContractDialogVisualSettingsToolStripMenuItem.Name = "BrightnessContractDialogVisualSettingsToolStripMenuItem";
            resources.ApplyResources(this.BrightnessContractDialogVisualSettingsToolStripMenuItem, "BrightnessContractDialogVisualSettingsToolStripMenuItem");
            this.BrightnessContractDialogVisualSettingsToolStripMenuItem.Click += new System.EventHandler(this.BrightnessContractDialogVisualSettingsToolStripMenuItem_Click);
            // 
            // imageViewerVisualSettingsToolStripMenuItem
            // 
            this.imageViewerVisualSettingsToolStripMenuItem.Name = "imageViewerVisualSettingsToolStripMenuItem";
            resources.ApplyResources(this.imageViewerVisualSettingsToolStripMenuItem, "imageViewerVisualSettingsToolStripMenuItem");
            this.imageViewerVisualSettingsToolStripMenuItem.Click += new System.EventHandler(this.ImageViewerVisualSetting_Click);
            // 
            // detailsVisualSettingsMenuItem
            // 
            this.detailsVisualSettingsMenuItem.Name = "detailsVisualSettingsMenuItem";
            resources.ApplyResources(this.detailsVisualSettingsMenuItem, "detailsVisualSettingsMenuItem");
            this.detailsVisualSettingsMenuItem.Click += new System.EventHandler(this.OnDetailsVisualSettingsMenuItemClick);
            // 
            // controlPanelsToolStripMenuItem
            // 
            this.controlPanelsToolStripMenuItem.BackColor = System.Drawing.SystemColors.Menu;
            this.controlPanelsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.detectorControlToolStripMenuItem,
            this.microscopeControlToolStripMenuItem,
            this.calibrateToolStripMenuItem,
            this.eDMapAcquisitionToolStripMenuItem});
            this.controlPanelsToolStripMenuItem.ForeColor = System.Drawing.SystemColors.MenuText;
            this.controlPanelsToolStripMenuItem.Name = "controlPanelsToolStripMenuItem";
            resources.ApplyResources(this.controlPanelsToolStripMenuItem, "controlPanelsToolStripMenuItem");
            // 
            // detectorControlToolStripMenuItem
            // 
            this.detectorControlToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.detectorControlToolStripMenuItem.ForeColor = System.Drawing.SystemColors.MenuText;
            this.detectorControlToolStripMenuItem.Name = "detectorControlToolStripMenuItem";
            resources.ApplyResources(this.detectorControlToolStripMenuItem, "detectorControlToolStripMenuItem");
            this.detectorControlToolStripMenuItem.Click += new System.EventHandler(this.DetectorControlToolStripMenuItem_Click);
            // 
            // microscopeControlToolStripMenuItem
            // 
            this.microscopeControlToolStripMenuItem.BackColor = System.Drawing.SystemColors.Control;
            this.microscopeControlToolStripMenuItem.ForeColor = System.Drawing.SystemColors.MenuText;
            this.microscopeControlToolStripMenuItem.Name = "microscopeControlToolStripMenuItem";
            resources.ApplyResources(this.microscopeControlToolStripMenuItem, "microscopeControlToolStripMenuItem");
            this.microscopeControlToolStripMenuItem.Click += new System.EventHandler(this.MicroscopeControlToolStripMenuItem_Click);
            // 
            // calibrateToolStripMenuItem
            // 
            this.calibrateToolStripMenuItem.Name = "calibrateToolStripMenuItem";
            resources.ApplyResources(this.calibrateToolStripMenuItem, "calibrateToolStripMenuItem");
            this.calibrateToolStripMenuItem.Click += new System.EventHandler(this.CalibrateToolStripMenuItem_Click);
            // 
            // eDMapAcquisitionToolStripMenuItem
            // 
            this.eDMapAcquisitionToolStripMenuItem.Name = "eDMapAcquisitionToolStripMenuItem";
            resources.ApplyResources(this.eDMapAcquisitionToolStripMenuItem, "eDMapAcquisitionToolStripMenuItem");
            this.eDMapAcquisitionToolStripMenuItem.Click += new System.EventHandler(this.EDMapAcquisitionToolStripMenuItem_Click);
            // 
            // SpectrumAcquisition
            // 
            this.SpectrumAcquisition.BackColor = System.Drawing.SystemColors.Control;
            this.SpectrumAcquisition.Controls.Add(this.panel3);
            this.SpectrumAcquisition.Controls.Add(this.panel2);
            this.SpectrumAcquisition.Controls.Add(this.panel1);
            this.SpectrumAcquisition.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.SpectrumAcquisition, "SpectrumAcquisition");
            this.SpectrumAcquisition.Name = "SpectrumAcquisition";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.splitContainer1);
            this.panel3.Controls.Add(this.panel4);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ehSpectrumViewer);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.periodicTableElementHost);
            // 
            // ehSpectrumViewer
            // 
            this.ehSpectrumViewer.BackColor = System.Drawing.Color.DodgerBlue;
            resources.ApplyResources(this.ehSpectrumViewer, "ehSpectrumViewer");
            this.ehSpectrumViewer.Name = "ehSpectrumViewer";
            this.ehSpectrumViewer.Child = null;
            // 
            // periodicTableElementHost
            // 
            this.periodicTableElementHost.BackColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.periodicTableElementHost, "periodicTableElementHost");
            this.periodicTableElementHost.Name = "periodicTableElementHost";
            this.periodicTableElementHost.Child = null;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnExportTiff);
            this.panel4.Controls.Add(this.spectrumInteractionToolComboBox);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.labelRealTime);
            this.panel4.Controls.Add(this.labelLiveTime);
            this.panel4.Controls.Add(this.textRealTimeSeconds);
            this.panel4.Controls.Add(this.textLiveTimeSeconds);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btnExportTiff
            // 
            resources.ApplyResources(this.btnExportTiff, "btnExportTiff");
            this.btnExportTiff.Name = "btnExportTiff";
            this.btnExportTiff.UseVisualStyleBackColor = true;
            this.btnExportTiff.Click += new System.EventHandler(this.OnExportTiffButtonClicked);
            // 
            // spectrumInteractionToolComboBox
            // 
            this.spectrumInteractionToolComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.spectrumInteractionToolComboBox, "spectrumInteractionToolComboBox");
            this.spectrumInteractionToolComboBox.Name = "spectrumInteractionToolComboBox";
            this.spectrumInteractionToolComboBox.SelectedIndexChanged += new System.EventHandler(this.OnSpectrumToolComboBoxSelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // labelRealTime
            // 
            resources.ApplyResources(this.labelRealTime, "labelRealTime");
            this.labelRealTime.Name = "labelRealTime";
            // 
            // labelLiveTime
            // 
            resources.ApplyResources(this.labelLiveTime, "labelLiveTime");
            this.labelLiveTime.Name = "labelLiveTime";
            // 
            // textRealTimeSeconds
            // 
            resources.ApplyResources(this.textRealTimeSeconds, "textRealTimeSeconds");
            this.textRealTimeSeconds.Name = "textRealTimeSeconds";
            this.textRealTimeSeconds.ReadOnly = true;
            // 
            // textLiveTimeSeconds
            // 
            resources.ApplyResources(this.textLiveTimeSeconds, "textLiveTimeSeconds");
            this.textLiveTimeSeconds.Name = "textLiveTimeSeconds";
            this.textLiveTimeSeconds.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Controls.Add(this.btnStartAcquisition);
            this.panel2.Controls.Add(this.btnStopAcquisition);
            this.panel2.Controls.Add(this.lblSpectrumAcquisitionQueue);
            this.panel2.Controls.Add(this.gbPeakParameters);
            this.panel2.Controls.Add(this.AcquisitionQueueListBox);
            this.panel2.Controls.Add(this.lblIdentifiedElements);
            this.panel2.Controls.Add(this.btnResumeAcquisition);
            this.panel2.Controls.Add(this.tbIdentifiedElement);
            this.panel2.Controls.Add(this.btnDoAutoID);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.addCompareSpectraButton);
            this.groupBox1.Controls.Add(this.cbCompareSpectraComboBox);
            this.groupBox1.Controls.Add(this.cbCompareColor);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // addCompareSpectraButton
            // 
            resources.ApplyResources(this.addCompareSpectraButton, "addCompareSpectraButton");
            this.addCompareSpectraButton.Name = "addCompareSpectraButton";
            this.addCompareSpectraButton.UseVisualStyleBackColor = true;
            this.addCompareSpectraButton.Click += new System.EventHandler(this.OnAddCompareSpectraButtonClick);
            // 
            // cbCompareSpectraComboBox
            // 
            this.cbCompareSpectraComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.cbCompareSpectraComboBox, "cbCompareSpectraComboBox");
            this.cbCompareSpectraComboBox.Name = "cbCompareSpectraComboBox";
            // 
            // cbCompareColor
            // 
            this.cbCompareColor.FormattingEnabled = true;
            resources.ApplyResources(this.cbCompareColor, "cbCompareColor");
            this.cbCompareColor.Name = "cbCompareColor";
            this.cbCompareColor.SelectedIndexChanged += new System.EventHandler(this.CbCompareColor_SelectedIndexChanged);
            // 
            // btnStartAcquisition
            // 
            this.btnStartAcquisition.BackColor = System.Drawing.SystemColors.Control;
            this.btnStartAcquisition.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnStartAcquisition, "btnStartAcquisition");
            this.btnStartAcquisition.Name = "btnStartAcquisition";
            this.btnStartAcquisition.UseVisualStyleBackColor = false;
            this.btnStartAcquisition.Click += new System.EventHandler(this.StartAcquisitionButton_Click);
            // 
            // btnStopAcquisition
            // 
            this.btnStopAcquisition.BackColor = System.Drawing.SystemColors.Control;
            this.btnStopAcquisition.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.btnStopAcquisition, "btnStopAcquisition");
            this.btnStopAcquisition.Name = "btnStopAcquisition";
            this.btnStopAcquisition.UseVisualStyleBackColor = false;
            this.btnStopAcquisition.Click += new System.EventHandler(this.StopAcquisitionButton_Click);
            // 
            // lblSpectrumAcquisitionQueue
            // 
            resources.ApplyResources(this.lblSpectrumAcquisitionQueue, "lblSpectrumAcquisitionQueue");
            this.lblSpectrumAcquisitionQueue.Name = "lblSpectrumAcquisitionQueue";
            // 
            // gbPeakParameters
            // 
            this.gbPeakParameters.Controls.Add(this.btnCalculate);
            this.gbPeakParameters.Controls.Add(this.tbFWHM);
            this.gbPeakParameters.Controls.Add(this.tbEnergy);
            this.gbPeakParameters.Controls.Add(this.lblFWHM);
            this.gbPeakParameters.Controls.Add(this.lblEnergy);
            resources.ApplyResources(this.gbPeakParameters, "gbPeakParameters");
            this.gbPeakParameters.Name = "gbPeakParameters";
            this.gbPeakParameters.TabStop = false;
            // 
            // btnCalculate
            // 
            resources.ApplyResources(this.btnCalculate, "btnCalculate");
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.CalculateButton_Click);
            // 
            // tbFWHM
            // 
            resources.ApplyResources(this.tbFWHM, "tbFWHM");
            this.tbFWHM.Name = "tbFWHM";
            // 
            // tbEnergy
            // 
            resources.ApplyResources(this.tbEnergy, "tbEnergy");
            this.tbEnergy.Name = "tbEnergy";
            // 
            // lblFWHM
            // 
            resources.ApplyResources(this.lblFWHM, "lblFWHM");
            this.lblFWHM.Name = "lblFWHM";
            // 
            // lblEnergy
            // 
            resources.ApplyResources(this.lblEnergy, "lblEnergy");
            this.lblEnergy.Name = "lblEnergy";
            // 
            // AcquisitionQueueListBox
            // 
            this.AcquisitionQueueListBox.DisplayMember = "Label";
            this.AcquisitionQueueListBox.FormattingEnabled = true;
            resources.ApplyResources(this.AcquisitionQueueListBox, "AcquisitionQueueListBox");
            this.AcquisitionQueueListBox.Name = "AcquisitionQueueListBox";
            this.AcquisitionQueueListBox.ValueMember = "Label";
            // 
            // lblIdentifiedElements
            // 
            resources.ApplyResources(this.lblIdentifiedElements, "lblIdentifiedElements");
            this.lblIdentifiedElements.Name = "lblIdentifiedElements";
            // 
            // btnResumeAcquisition
            // 
            resources.ApplyResources(this.btnResumeAcquisition, "btnResumeAcquisition");
            this.btnResumeAcquisition.Name = "btnResumeAcquisition";
            this.btnResumeAcquisition.UseVisualStyleBackColor = false;
            this.btnResumeAcquisition.Click += new System.EventHandler(this.ResumeAcquisitionButton_Click);
            // 
            // tbIdentifiedElement
            // 
            this.tbIdentifiedElement.BackColor = System.Drawing.SystemColors.Window;
            this.tbIdentifiedElement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbIdentifiedElement.HideSelection = false;
            resources.ApplyResources(this.tbIdentifiedElement, "tbIdentifiedElement");
            this.tbIdentifiedElement.Name = "tbIdentifiedElement";
            this.tbIdentifiedElement.ReadOnly = true;
            // 
            // btnDoAutoID
            // 
            this.btnDoAutoID.BackColor = System.Drawing.SystemColors.Control;
            this.btnDoAutoID.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.btnDoAutoID, "btnDoAutoID");
            this.btnDoAutoID.Name = "btnDoAutoID";
            this.btnDoAutoID.UseVisualStyleBackColor = false;
            this.btnDoAutoID.Click += new System.EventHandler(this.DoAutoIDButton_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelConfirmElements);
            this.panel1.Controls.Add(this.SpectrumAcquisitionSettingsGroupBox);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panelConfirmElements
            // 
            this.panelConfirmElements.Controls.Add(this.toolStripLocalPeriodicTableSettings);
            this.panelConfirmElements.Controls.Add(this.tbUnsetElementList);
            this.panelConfirmElements.Controls.Add(this.lblUnsetElementList);
            this.panelConfirmElements.Controls.Add(this.tbIncludedElementList);
            this.panelConfirmElements.Controls.Add(this.lblIncludedElementList);
            this.panelConfirmElements.Controls.Add(this.ehExcludeElement);
            this.panelConfirmElements.Controls.Add(this.tbExcludedElementList);
            this.panelConfirmElements.Controls.Add(this.btnDeleteExclude);
            this.panelConfirmElements.Controls.Add(this.lblExcludeElementList);
            this.panelConfirmElements.Controls.Add(this.btnClearExcludedList);
            this.panelConfirmElements.Controls.Add(this.lblExcludeElement);
            this.panelConfirmElements.Controls.Add(this.btnAddExclude);
            resources.ApplyResources(this.panelConfirmElements, "panelConfirmElements");
            this.panelConfirmElements.Name = "panelConfirmElements";
            // 
            // toolStripLocalPeriodicTableSettings
            // 
            this.toolStripLocalPeriodicTableSettings.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripLocalPeriodicTableSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownLocalPeriodicTableSettings});
            resources.ApplyResources(this.toolStripLocalPeriodicTableSettings, "toolStripLocalPeriodicTableSettings");
            this.toolStripLocalPeriodicTableSettings.Name = "toolStripLocalPeriodicTableSettings";
            // 
            // toolStripDropDownLocalPeriodicTableSettings
            // 
            this.toolStripDropDownLocalPeriodicTableSettings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownLocalPeriodicTableSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.enableMultiselectToolStripMenuItem,
            this.toolStripSeparator1,
            this.backgroundColorTextBox,
            this.periodicTableBackgroundToolStripComboBox,
            this.toolStripSeparator2,
            this.enabledElementsMenuItem});
            resources.ApplyResources(this.toolStripDropDownLocalPeriodicTableSettings, "toolStripDropDownLocalPeriodicTableSettings");
            this.toolStripDropDownLocalPeriodicTableSettings.Name = "toolStripDropDownLocalPeriodicTableSettings";
            // 
            // enableMultiselectToolStripMenuItem
            // 
            this.enableMultiselectToolStripMenuItem.CheckOnClick = true;
            this.enableMultiselectToolStripMenuItem.Name = "enableMultiselectToolStripMenuItem";
            resources.ApplyResources(this.enableMultiselectToolStripMenuItem, "enableMultiselectToolStripMenuItem");
            this.enableMultiselectToolStripMenuItem.CheckedChanged += new System.EventHandler(this.EnableMultiselectToolStripMenuItem_CheckedChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // backgroundColorTextBox
            // 
            this.backgroundColorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.backgroundColorTextBox.Name = "backgroundColorTextBox";
            this.backgroundColorTextBox.ReadOnly = true;
            resources.ApplyResources(this.backgroundColorTextBox, "backgroundColorTextBox");
            // 
            // periodicTableBackgroundToolStripComboBox
            // 
            this.periodicTableBackgroundToolStripComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.periodicTableBackgroundToolStripComboBox.Name = "periodicTableBackgroundToolStripComboBox";
            resources.ApplyResources(this.periodicTableBackgroundToolStripComboBox, "periodicTableBackgroundToolStripComboBox");
            this.periodicTableBackgroundToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.PeriodicTableBackgroundToolStripComboBox_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // enabledElementsMenuItem
            // 
            this.enabledElementsMenuItem.Name = "enabledElementsMenuItem";
            resources.ApplyResources(this.enabledElementsMenuItem, "enabledElementsMenuItem");
            // 
            // tbUnsetElementList
            // 
            this.tbUnsetElementList.BackColor = System.Drawing.SystemColors.Window;
            this.tbUnsetElementList.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbUnsetElementList, "tbUnsetElementList");
            this.tbUnsetElementList.Name = "tbUnsetElementList";
            // 
            // lblUnsetElementList
            // 
            this.lblUnsetElementList.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblUnsetElementList, "lblUnsetElementList");
            this.lblUnsetElementList.Name = "lblUnsetElementList";
            // 
            // tbIncludedElementList
            // 
            this.tbIncludedElementList.BackColor = System.Drawing.SystemColors.Window;
            this.tbIncludedElementList.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbIncludedElementList, "tbIncludedElementList");
            this.tbIncludedElementList.Name = "tbIncludedElementList";
            // 
            // lblIncludedElementList
            // 
            this.lblIncludedElementList.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblIncludedElementList, "lblIncludedElementList");
            this.lblIncludedElementList.Name = "lblIncludedElementList";
            // 
            // ehExcludeElement
            // 
            resources.ApplyResources(this.ehExcludeElement, "ehExcludeElement");
            this.ehExcludeElement.Name = "ehExcludeElement";
            this.ehExcludeElement.Child = null;
            // 
            // tbExcludedElementList
            // 
            this.tbExcludedElementList.BackColor = System.Drawing.SystemColors.Window;
            this.tbExcludedElementList.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbExcludedElementList, "tbExcludedElementList");
            this.tbExcludedElementList.Name = "tbExcludedElementList";
            // 
            // btnDeleteExclude
            // 
            this.btnDeleteExclude.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteExclude.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.btnDeleteExclude, "btnDeleteExclude");
            this.btnDeleteExclude.Name = "btnDeleteExclude";
            this.btnDeleteExclude.UseVisualStyleBackColor = false;
            this.btnDeleteExclude.Click += new System.EventHandler(this.DeleteExcludeButton_Click);
            // 
            // lblExcludeElementList
            // 
            this.lblExcludeElementList.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblExcludeElementList, "lblExcludeElementList");
            this.lblExcludeElementList.Name = "lblExcludeElementList";
            // 
            // btnClearExcludedList
            // 
            this.btnClearExcludedList.BackColor = System.Drawing.SystemColors.Control;
            this.btnClearExcludedList.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.btnClearExcludedList, "btnClearExcludedList");
            this.btnClearExcludedList.Name = "btnClearExcludedList";
            this.btnClearExcludedList.UseVisualStyleBackColor = false;
            this.btnClearExcludedList.Click += new System.EventHandler(this.OnClearExcludedListButtonClicked);
            // 
            // lblExcludeElement
            // 
            this.lblExcludeElement.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblExcludeElement, "lblExcludeElement");
            this.lblExcludeElement.Name = "lblExcludeElement";
            // 
            // btnAddExclude
            // 
            this.btnAddExclude.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddExclude.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.btnAddExclude, "btnAddExclude");
            this.btnAddExclude.Name = "btnAddExclude";
            this.btnAddExclude.UseVisualStyleBackColor = false;
            this.btnAddExclude.Click += new System.EventHandler(this.AddExcludeButton_Click);
            // 
            // SpectrumAcquisitionSettingsGroupBox
            // 
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.AcquisitionTimeNumericUpDown);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.cbChannelNumber);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.lblChannelNumber);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.lblProcessTime);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.lblAcquisitionMode);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.lblSpectrumLabel);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.lblAcquisitionTime);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.lblEnergyRange);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.cbEnergyRange);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.cbProcessTime);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.textSpectrumLabel);
            this.SpectrumAcquisitionSettingsGroupBox.Controls.Add(this.cbAcquisitionMode);
            resources.ApplyResources(this.SpectrumAcquisitionSettingsGroupBox, "SpectrumAcquisitionSettingsGroupBox");
            this.SpectrumAcquisitionSettingsGroupBox.Name = "SpectrumAcquisitionSettingsGroupBox";
            this.SpectrumAcquisitionSettingsGroupBox.TabStop = false;
            // 
            // AcquisitionTimeNumericUpDown
            // 
            resources.ApplyResources(this.AcquisitionTimeNumericUpDown, "AcquisitionTimeNumericUpDown");
            this.AcquisitionTimeNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.AcquisitionTimeNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.AcquisitionTimeNumericUpDown.Name = "AcquisitionTimeNumericUpDown";
            this.AcquisitionTimeNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cbChannelNumber
            // 
            this.cbChannelNumber.BackColor = System.Drawing.SystemColors.Window;
            this.cbChannelNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChannelNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbChannelNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cbChannelNumber, "cbChannelNumber");
            this.cbChannelNumber.Name = "cbChannelNumber";
            // 
            // lblChannelNumber
            // 
            this.lblChannelNumber.BackColor = System.Drawing.SystemColors.Control;
            this.lblChannelNumber.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblChannelNumber, "lblChannelNumber");
            this.lblChannelNumber.Name = "lblChannelNumber";
            // 
            // lblProcessTime
            // 
            this.lblProcessTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblProcessTime.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblProcessTime, "lblProcessTime");
            this.lblProcessTime.Name = "lblProcessTime";
            // 
            // lblAcquisitionMode
            // 
            this.lblAcquisitionMode.BackColor = System.Drawing.SystemColors.Control;
            this.lblAcquisitionMode.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblAcquisitionMode, "lblAcquisitionMode");
            this.lblAcquisitionMode.Name = "lblAcquisitionMode";
            // 
            // lblSpectrumLabel
            // 
            this.lblSpectrumLabel.BackColor = System.Drawing.SystemColors.Control;
            this.lblSpectrumLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblSpectrumLabel, "lblSpectrumLabel");
            this.lblSpectrumLabel.Name = "lblSpectrumLabel";
            // 
            // lblAcquisitionTime
            // 
            this.lblAcquisitionTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblAcquisitionTime.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblAcquisitionTime, "lblAcquisitionTime");
            this.lblAcquisitionTime.Name = "lblAcquisitionTime";
            // 
            // lblEnergyRange
            // 
            this.lblEnergyRange.BackColor = System.Drawing.SystemColors.Control;
            this.lblEnergyRange.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblEnergyRange, "lblEnergyRange");
            this.lblEnergyRange.Name = "lblEnergyRange";
            // 
            // cbEnergyRange
            // 
            this.cbEnergyRange.BackColor = System.Drawing.SystemColors.Window;
            this.cbEnergyRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEnergyRange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbEnergyRange.FormattingEnabled = true;
            resources.ApplyResources(this.cbEnergyRange, "cbEnergyRange");
            this.cbEnergyRange.Name = "cbEnergyRange";
            // 
            // cbProcessTime
            // 
            this.cbProcessTime.BackColor = System.Drawing.SystemColors.Window;
            this.cbProcessTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProcessTime.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbProcessTime.FormattingEnabled = true;
            resources.ApplyResources(this.cbProcessTime, "cbProcessTime");
            this.cbProcessTime.Name = "cbProcessTime";
            // 
            // textSpectrumLabel
            // 
            this.textSpectrumLabel.BackColor = System.Drawing.SystemColors.Window;
            this.textSpectrumLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.textSpectrumLabel, "textSpectrumLabel");
            this.textSpectrumLabel.Name = "textSpectrumLabel";
            // 
            // cbAcquisitionMode
            // 
            this.cbAcquisitionMode.BackColor = System.Drawing.SystemColors.Window;
            this.cbAcquisitionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAcquisitionMode.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbAcquisitionMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbAcquisitionMode, "cbAcquisitionMode");
            this.cbAcquisitionMode.Name = "cbAcquisitionMode";
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.SpectrumAcquisition);
            this.tabControl.Controls.Add(this.ProcessingSettings);
            this.tabControl.Controls.Add(this.ImageAcquisition);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // ProcessingSettings
            // 
            this.ProcessingSettings.BackColor = System.Drawing.SystemColors.Control;
            this.ProcessingSettings.Controls.Add(this.gbQuantResults);
            this.ProcessingSettings.Controls.Add(this.gbSampleCoating);
            this.ProcessingSettings.Controls.Add(this.gbQuantSettings);
            this.ProcessingSettings.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ProcessingSettings, "ProcessingSettings");
            this.ProcessingSettings.Name = "ProcessingSettings";
            // 
            // gbQuantResults
            // 
            this.gbQuantResults.BackColor = System.Drawing.SystemColors.Control;
            this.gbQuantResults.Controls.Add(this.tbQuantStatusMessage);
            this.gbQuantResults.Controls.Add(this.lblQuantStatus);
            this.gbQuantResults.Controls.Add(this.btnDoQuant);
            this.gbQuantResults.Controls.Add(this.dgQuantResult);
            this.gbQuantResults.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.gbQuantResults, "gbQuantResults");
            this.gbQuantResults.Name = "gbQuantResults";
            this.gbQuantResults.TabStop = false;
            // 
            // tbQuantStatusMessage
            // 
            resources.ApplyResources(this.tbQuantStatusMessage, "tbQuantStatusMessage");
            this.tbQuantStatusMessage.Name = "tbQuantStatusMessage";
            // 
            // lblQuantStatus
            // 
            resources.ApplyResources(this.lblQuantStatus, "lblQuantStatus");
            this.lblQuantStatus.Name = "lblQuantStatus";
            // 
            // btnDoQuant
            // 
            this.btnDoQuant.BackColor = System.Drawing.SystemColors.Control;
            this.btnDoQuant.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.btnDoQuant, "btnDoQuant");
            this.btnDoQuant.Name = "btnDoQuant";
            this.btnDoQuant.UseVisualStyleBackColor = false;
            this.btnDoQuant.Click += new System.EventHandler(this.DoQuantButton_Click);
            // 
            // dgQuantResult
            // 
            this.dgQuantResult.BackgroundColor = System.Drawing.Color.DimGray;
            this.dgQuantResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgQuantResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AtomicNumber,
            this.LineType,
            this.WeightPercent,
            this.WtSigma,
            this.AtomicPercent});
            this.dgQuantResult.GridColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.dgQuantResult, "dgQuantResult");
            this.dgQuantResult.Name = "dgQuantResult";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.ControlLightLight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgQuantResult.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            // 
            // AtomicNumber
            // 
            resources.ApplyResources(this.AtomicNumber, "AtomicNumber");
            this.AtomicNumber.Name = "AtomicNumber";
            // 
            // LineType
            // 
            resources.ApplyResources(this.LineType, "LineType");
            this.LineType.Name = "LineType";
            // 
            // WeightPercent
            // 
            resources.ApplyResources(this.WeightPercent, "WeightPercent");
            this.WeightPercent.Name = "WeightPercent";
            // 
            // WtSigma
            // 
            resources.ApplyResources(this.WtSigma, "WtSigma");
            this.WtSigma.Name = "WtSigma";
            // 
            // AtomicPercent
            // 
            resources.ApplyResources(this.AtomicPercent, "AtomicPercent");
            this.AtomicPercent.Name = "AtomicPercent";
            // 
            // gbSampleCoating
            // 
            this.gbSampleCoating.Controls.Add(this.cbIsCoated);
            this.gbSampleCoating.Controls.Add(this.lblThickness);
            this.gbSampleCoating.Controls.Add(this.lblDensity);
            this.gbSampleCoating.Controls.Add(this.lblCoatingElement);
            this.gbSampleCoating.Controls.Add(this.tbThickness);
            this.gbSampleCoating.Controls.Add(this.tbDensity);
            this.gbSampleCoating.Controls.Add(this.tbCoatingElement);
            this.gbSampleCoating.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.gbSampleCoating, "gbSampleCoating");
            this.gbSampleCoating.Name = "gbSampleCoating";
            this.gbSampleCoating.TabStop = false;
            // 
            // cbIsCoated
            // 
            resources.ApplyResources(this.cbIsCoated, "cbIsCoated");
            this.cbIsCoated.Name = "cbIsCoated";
            this.cbIsCoated.UseVisualStyleBackColor = true;
            this.cbIsCoated.CheckedChanged += new System.EventHandler(this.IsCoatedCheckbox_CheckedChanged);
            // 
            // lblThickness
            // 
            this.lblThickness.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblThickness, "lblThickness");
            this.lblThickness.Name = "lblThickness";
            // 
            // lblDensity
            // 
            this.lblDensity.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblDensity, "lblDensity");
            this.lblDensity.Name = "lblDensity";
            // 
            // lblCoatingElement
            // 
            this.lblCoatingElement.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblCoatingElement, "lblCoatingElement");
            this.lblCoatingElement.Name = "lblCoatingElement";
            // 
            // tbThickness
            // 
            this.tbThickness.BackColor = System.Drawing.SystemColors.Window;
            this.tbThickness.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbThickness, "tbThickness");
            this.tbThickness.Name = "tbThickness";
            // 
            // tbDensity
            // 
            this.tbDensity.BackColor = System.Drawing.SystemColors.Window;
            this.tbDensity.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbDensity, "tbDensity");
            this.tbDensity.Name = "tbDensity";
            // 
            // tbCoatingElement
            // 
            this.tbCoatingElement.BackColor = System.Drawing.SystemColors.Window;
            this.tbCoatingElement.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbCoatingElement, "tbCoatingElement");
            this.tbCoatingElement.Name = "tbCoatingElement";
            // 
            // gbQuantSettings
            // 
            this.gbQuantSettings.Controls.Add(this.groupBox2);
            this.gbQuantSettings.Controls.Add(this.gbDeconvolutionElements);
            this.gbQuantSettings.Controls.Add(this.gbQuantitativeThreshold);
            this.gbQuantSettings.Controls.Add(this.gbProcessingOptions);
            resources.ApplyResources(this.gbQuantSettings, "gbQuantSettings");
            this.gbQuantSettings.Name = "gbQuantSettings";
            this.gbQuantSettings.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbFixedList);
            this.groupBox2.Controls.Add(this.rbCurrentAndFixedList);
            this.groupBox2.Controls.Add(this.rbCurrentSpectrum);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // rbFixedList
            // 
            resources.ApplyResources(this.rbFixedList, "rbFixedList");
            this.rbFixedList.Name = "rbFixedList";
            this.rbFixedList.TabStop = true;
            this.rbFixedList.UseVisualStyleBackColor = true;
            this.rbFixedList.CheckedChanged += new System.EventHandler(this.RbFixedList_CheckedChanged);
            // 
            // rbCurrentAndFixedList
            // 
            resources.ApplyResources(this.rbCurrentAndFixedList, "rbCurrentAndFixedList");
            this.rbCurrentAndFixedList.Name = "rbCurrentAndFixedList";
            this.rbCurrentAndFixedList.TabStop = true;
            this.rbCurrentAndFixedList.UseVisualStyleBackColor = true;
            this.rbCurrentAndFixedList.CheckedChanged += new System.EventHandler(this.RbCurrentAndFixedList_CheckedChanged);
            // 
            // rbCurrentSpectrum
            // 
            resources.ApplyResources(this.rbCurrentSpectrum, "rbCurrentSpectrum");
            this.rbCurrentSpectrum.Checked = true;
            this.rbCurrentSpectrum.Name = "rbCurrentSpectrum";
            this.rbCurrentSpectrum.TabStop = true;
            this.rbCurrentSpectrum.UseVisualStyleBackColor = true;
            this.rbCurrentSpectrum.CheckedChanged += new System.EventHandler(this.RbCurrentSpectrum_CheckedChanged);
            // 
            // gbDeconvolutionElements
            // 
            this.gbDeconvolutionElements.Controls.Add(this.ehDeconvolutionElement);
            this.gbDeconvolutionElements.Controls.Add(this.btnClearDeconvolutionList);
            this.gbDeconvolutionElements.Controls.Add(this.tbDeconvolutionElementList);
            this.gbDeconvolutionElements.Controls.Add(this.btnDeleteDeconvolution);
            this.gbDeconvolutionElements.Controls.Add(this.lblDeconvolutionElementList);
            this.gbDeconvolutionElements.Controls.Add(this.btnAddDeconvolution);
            this.gbDeconvolutionElements.Controls.Add(this.lblDeconvolutionElement);
            this.gbDeconvolutionElements.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.gbDeconvolutionElements, "gbDeconvolutionElements");
            this.gbDeconvolutionElements.Name = "gbDeconvolutionElements";
            this.gbDeconvolutionElements.TabStop = false;
            // 
            // ehDeconvolutionElement
            // 
            resources.ApplyResources(this.ehDeconvolutionElement, "ehDeconvolutionElement");
            this.ehDeconvolutionElement.Name = "ehDeconvolutionElement";
            this.ehDeconvolutionElement.Child = null;
            // 
            // btnClearDeconvolutionList
            // 
            this.btnClearDeconvolutionList.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.btnClearDeconvolutionList, "btnClearDeconvolutionList");
            this.btnClearDeconvolutionList.Name = "btnClearDeconvolutionList";
            this.btnClearDeconvolutionList.UseVisualStyleBackColor = true;
            this.btnClearDeconvolutionList.Click += new System.EventHandler(this.ClearListButton_Click);
            // 
            // tbDeconvolutionElementList
            // 
            this.tbDeconvolutionElementList.BackColor = System.Drawing.SystemColors.Window;
            this.tbDeconvolutionElementList.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbDeconvolutionElementList, "tbDeconvolutionElementList");
            this.tbDeconvolutionElementList.Name = "tbDeconvolutionElementList";
            // 
            // btnDeleteDeconvolution
            // 
            this.btnDeleteDeconvolution.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.btnDeleteDeconvolution, "btnDeleteDeconvolution");
            this.btnDeleteDeconvolution.Name = "btnDeleteDeconvolution";
            this.btnDeleteDeconvolution.UseVisualStyleBackColor = true;
            this.btnDeleteDeconvolution.Click += new System.EventHandler(this.DeleteDeconvolutionButton_Click);
            // 
            // lblDeconvolutionElementList
            // 
            resources.ApplyResources(this.lblDeconvolutionElementList, "lblDeconvolutionElementList");
            this.lblDeconvolutionElementList.Name = "lblDeconvolutionElementList";
            // 
            // btnAddDeconvolution
            // 
            this.btnAddDeconvolution.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.btnAddDeconvolution, "btnAddDeconvolution");
            this.btnAddDeconvolution.Name = "btnAddDeconvolution";
            this.btnAddDeconvolution.UseVisualStyleBackColor = true;
            this.btnAddDeconvolution.Click += new System.EventHandler(this.AddDeconvolutionButton_Click);
            // 
            // lblDeconvolutionElement
            // 
            resources.ApplyResources(this.lblDeconvolutionElement, "lblDeconvolutionElement");
            this.lblDeconvolutionElement.Name = "lblDeconvolutionElement";
            // 
            // gbQuantitativeThreshold
            // 
            this.gbQuantitativeThreshold.Controls.Add(this.cbThresholding);
            this.gbQuantitativeThreshold.Controls.Add(this.tbSigmaLevel);
            this.gbQuantitativeThreshold.Controls.Add(this.lblSigmaLevel);
            resources.ApplyResources(this.gbQuantitativeThreshold, "gbQuantitativeThreshold");
            this.gbQuantitativeThreshold.Name = "gbQuantitativeThreshold";
            this.gbQuantitativeThreshold.TabStop = false;
            // 
            // cbThresholding
            // 
            resources.ApplyResources(this.cbThresholding, "cbThresholding");
            this.cbThresholding.BackColor = System.Drawing.SystemColors.Control;
            this.cbThresholding.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbThresholding.Name = "cbThresholding";
            this.cbThresholding.UseVisualStyleBackColor = false;
            this.cbThresholding.CheckedChanged += new System.EventHandler(this.ThresholdingCheckbox_CheckedChanged);
            // 
            // tbSigmaLevel
            // 
            this.tbSigmaLevel.BackColor = System.Drawing.SystemColors.Window;
            this.tbSigmaLevel.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.tbSigmaLevel, "tbSigmaLevel");
            this.tbSigmaLevel.Name = "tbSigmaLevel";
            // 
            // lblSigmaLevel
            // 
            this.lblSigmaLevel.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblSigmaLevel, "lblSigmaLevel");
            this.lblSigmaLevel.Name = "lblSigmaLevel";
            // 
            // gbProcessingOptions
            // 
            this.gbProcessingOptions.Controls.Add(this.lblCombinedElement);
            this.gbProcessingOptions.Controls.Add(this.rbElementByDifference);
            this.gbProcessingOptions.Controls.Add(this.rbElementByStoichiometry);
            this.gbProcessingOptions.Controls.Add(this.rbAllElements);
            this.gbProcessingOptions.Controls.Add(this.lblNumberofIons);
            this.gbProcessingOptions.Controls.Add(this.tbNumberOfIons);
            this.gbProcessingOptions.Controls.Add(this.cbNormalised);
            this.gbProcessingOptions.Controls.Add(this.tbCombinedElement);
            resources.ApplyResources(this.gbProcessingOptions, "gbProcessingOptions");
            this.gbProcessingOptions.Name = "gbProcessingOptions";
            this.gbProcessingOptions.TabStop = false;
            // 
            // lblCombinedElement
            // 
            resources.ApplyResources(this.lblCombinedElement, "lblCombinedElement");
            this.lblCombinedElement.Name = "lblCombinedElement";
            // 
            // rbElementByDifference
            // 
            resources.ApplyResources(this.rbElementByDifference, "rbElementByDifference");
            this.rbElementByDifference.Name = "rbElementByDifference";
            this.rbElementByDifference.TabStop = true;
            this.rbElementByDifference.UseVisualStyleBackColor = true;
            this.rbElementByDifference.Click += new System.EventHandler(this.ElementByDifferenceRadioButton_Click);
            // 
            // rbElementByStoichiometry
            // 
            resources.ApplyResources(this.rbElementByStoichiometry, "rbElementByStoichiometry");
            this.rbElementByStoichiometry.Name = "rbElementByStoichiometry";
            this.rbElementByStoichiometry.TabStop = true;
            this.rbElementByStoichiometry.UseVisualStyleBackColor = true;
            this.rbElementByStoichiometry.Click += new System.EventHandler(this.ElementByStoichiometryRadiobutton_Click);
            // 
            // rbAllElements
            // 
            resources.ApplyResources(this.rbAllElements, "rbAllElements");
            this.rbAllElements.Checked = true;
            this.rbAllElements.Name = "rbAllElements";
            this.rbAllElements.TabStop = true;
            this.rbAllElements.UseVisualStyleBackColor = true;
            this.rbAllElements.Click += new System.EventHandler(this.AllElementsRadiobutton_Click);
            // 
            // lblNumberofIons
            // 
            this.lblNumberofIons.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.lblNumberofIons, "lblNumberofIons");
            this.lblNumberofIons.Name = "lblNumberofIons";
            // 
            // tbNumberOfIons
            // 
            this.tbNumberOfIons.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tbNumberOfIons, "tbNumberOfIons");
            this.tbNumberOfIons.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbNumberOfIons.Name = "tbNumberOfIons";
            // 
            // cbNormalised
            // 
            resources.ApplyResources(this.cbNormalised, "cbNormalised");
            this.cbNormalised.BackColor = System.Drawing.SystemColors.Control;
            this.cbNormalised.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cbNormalised.Name = "cbNormalised";
            this.cbNormalised.UseVisualStyleBackColor = false;
            // 
            // tbCombinedElement
            // 
            this.tbCombinedElement.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tbCombinedElement, "tbCombinedElement");
            this.tbCombinedElement.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbCombinedElement.Name = "tbCombinedElement";
            // 
            // ImageAcquisition
            // 
            this.ImageAcquisition.Controls.Add(this.ehImageViewer);
            this.ImageAcquisition.Controls.Add(this.panel7);
            this.ImageAcquisition.Controls.Add(this.panel6);
            this.ImageAcquisition.Controls.Add(this.panel5);
            resources.ApplyResources(this.ImageAcquisition, "ImageAcquisition");
            this.ImageAcquisition.Name = "ImageAcquisition";
            this.ImageAcquisition.UseVisualStyleBackColor = true;
            // 
            // ehImageViewer
            // 
            this.ehImageViewer.BackColor = System.Drawing.Color.DarkBlue;
            resources.ApplyResources(this.ehImageViewer, "ehImageViewer");
            this.ehImageViewer.Name = "ehImageViewer";
            this.ehImageViewer.Child = null;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.imageToolComboBox);
            this.panel7.Controls.Add(this.label1);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // imageToolComboBox
            // 
            this.imageToolComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.imageToolComboBox, "imageToolComboBox");
            this.imageToolComboBox.Name = "imageToolComboBox";
            this.imageToolComboBox.SelectedIndexChanged += new System.EventHandler(this.OnImageToolComboBoxSelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnStartImageScan);
            this.panel6.Controls.Add(this.ImageAcquisitionSettingsGroupBox);
            this.panel6.Controls.Add(this.lblImageAcquisitionQueue);
            this.panel6.Controls.Add(this.btnStopImageScan);
            this.panel6.Controls.Add(this.ImageAcquisitionQueueListBox);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // btnStartImageScan
            // 
            resources.ApplyResources(this.btnStartImageScan, "btnStartImageScan");
            this.btnStartImageScan.Name = "btnStartImageScan";
            this.btnStartImageScan.UseVisualStyleBackColor = true;
            this.btnStartImageScan.Click += new System.EventHandler(this.StartImageScanButton_Click);
            // 
            // ImageAcquisitionSettingsGroupBox
            // 
            this.ImageAcquisitionSettingsGroupBox.Controls.Add(this.lblImageScanSize);
            this.ImageAcquisitionSettingsGroupBox.Controls.Add(this.cbImageScanSize);
            this.ImageAcquisitionSettingsGroupBox.Controls.Add(this.lblDwellTime);
            this.ImageAcquisitionSettingsGroupBox.Controls.Add(this.lblInputSignal);
            this.ImageAcquisitionSettingsGroupBox.Controls.Add(this.cbInputSignal);
            this.ImageAcquisitionSettingsGroupBox.Controls.Add(this.lblNumberOfFrames);
            this.ImageAcquisitionSettingsGroupBox.Controls.Add(this.tbNumberOfFrames);
            this.ImageAcquisitionSettingsGroupBox.Controls.Add(this.tbDwellTime);
            resources.ApplyResources(this.ImageAcquisitionSettingsGroupBox, "ImageAcquisitionSettingsGroupBox");
            this.ImageAcquisitionSettingsGroupBox.Name = "ImageAcquisitionSettingsGroupBox";
            this.ImageAcquisitionSettingsGroupBox.TabStop = false;
            // 
            // lblImageScanSize
            // 
            resources.ApplyResources(this.lblImageScanSize, "lblImageScanSize");
            this.lblImageScanSize.Name = "lblImageScanSize";
            // 
            // cbImageScanSize
            // 
            this.cbImageScanSize.FormattingEnabled = true;
            resources.ApplyResources(this.cbImageScanSize, "cbImageScanSize");
            this.cbImageScanSize.Name = "cbImageScanSize";
            // 
            // lblDwellTime
            // 
            resources.ApplyResources(this.lblDwellTime, "lblDwellTime");
            this.lblDwellTime.Name = "lblDwellTime";
            // 
            // lblInputSignal
            // 
            resources.ApplyResources(this.lblInputSignal, "lblInputSignal");
            this.lblInputSignal.Name = "lblInputSignal";
            // 
            // cbInputSignal
            // 
            this.cbInputSignal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbInputSignal.FormattingEnabled = true;
            resources.ApplyResources(this.cbInputSignal, "cbInputSignal");
            this.cbInputSignal.Name = "cbInputSignal";
            // 
            // lblNumberOfFrames
            // 
            resources.ApplyResources(this.lblNumberOfFrames, "lblNumberOfFrames");
            this.lblNumberOfFrames.Name = "lblNumberOfFrames";
            // 
            // tbNumberOfFrames
            // 
            resources.ApplyResources(this.tbNumberOfFrames, "tbNumberOfFrames");
            this.tbNumberOfFrames.Name = "tbNumberOfFrames";
            // 
            // tbDwellTime
            // 
            resources.ApplyResources(this.tbDwellTime, "tbDwellTime");
            this.tbDwellTime.Name = "tbDwellTime";
            // 
            // lblImageAcquisitionQueue
            // 
            resources.ApplyResources(this.lblImageAcquisitionQueue, "lblImageAcquisitionQueue");
            this.lblImageAcquisitionQueue.Name = "lblImageAcquisitionQueue";
            // 
            // btnStopImageScan
            // 
            resources.ApplyResources(this.btnStopImageScan, "btnStopImageScan");
            this.btnStopImageScan.Name = "btnStopImageScan";
            this.btnStopImageScan.UseVisualStyleBackColor = true;
            this.btnStopImageScan.Click += new System.EventHandler(this.StopImageScanButton_Click);
            // 
            // ImageAcquisitionQueueListBox
            // 
            this.ImageAcquisitionQueueListBox.DisplayMember = "Label";
            this.ImageAcquisitionQueueListBox.FormattingEnabled = true;
            resources.ApplyResources(this.ImageAcquisitionQueueListBox, "ImageAcquisitionQueueListBox");
            this.ImageAcquisitionQueueListBox.Name = "ImageAcquisitionQueueListBox";
            this.ImageAcquisitionQueueListBox.ValueMember = "Label";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.tbImageData);
            this.panel5.Controls.Add(this.lblX);
            this.panel5.Controls.Add(this.lblY);
            this.panel5.Controls.Add(this.btnGetPixelData);
            this.panel5.Controls.Add(this.tbPointX);
            this.panel5.Controls.Add(this.tbPointY);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // tbImageData
            // 
            resources.ApplyResources(this.tbImageData, "tbImageData");
            this.tbImageData.Name = "tbImageData";
            // 
            // lblX
            // 
            resources.ApplyResources(this.lblX, "lblX");
            this.lblX.Name = "lblX";
            // 
            // lblY
            // 
            resources.ApplyResources(this.lblY, "lblY");
            this.lblY.Name = "lblY";
            // 
            // btnGetPixelData
            // 
            resources.ApplyResources(this.btnGetPixelData, "btnGetPixelData");
            this.btnGetPixelData.Name = "btnGetPixelData";
            this.btnGetPixelData.UseVisualStyleBackColor = true;
            this.btnGetPixelData.Click += new System.EventHandler(this.GetPixelDataButton_Click);
            // 
            // tbPointX
            // 
            resources.ApplyResources(this.tbPointX, "tbPointX");
            this.tbPointX.Name = "tbPointX";
            // 
            // tbPointY
            // 
            resources.ApplyResources(this.tbPointY, "tbPointY");
            this.tbPointY.Name = "tbPointY";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOutputRate,
            this.outputStatus,
            this.lblDeadTime,
            this.deadtimeStatus,
            this.lblAcquisitionStatus});
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Stretch = false;
            // 
            // lblOutputRate
            // 
            this.lblOutputRate.Name = "lblOutputRate";
            resources.ApplyResources(this.lblOutputRate, "lblOutputRate");
            // 
            // outputStatus
            // 
            this.outputStatus.Name = "outputStatus";
            this.outputStatus.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            resources.ApplyResources(this.outputStatus, "outputStatus");
            // 
            // lblDeadTime
            // 
            this.lblDeadTime.Margin = new System.Windows.Forms.Padding(10, 3, 0, 2);
            this.lblDeadTime.Name = "lblDeadTime";
            resources.ApplyResources(this.lblDeadTime, "lblDeadTime");
            // 
            // deadtimeStatus
            // 
            this.deadtimeStatus.Name = "deadtimeStatus";
            this.deadtimeStatus.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            resources.ApplyResources(this.deadtimeStatus, "deadtimeStatus");
            // 
            // lblAcquisitionStatus
            // 
            this.lblAcquisitionStatus.Name = "lblAcquisitionStatus";
            resources.ApplyResources(this.lblAcquisitionStatus, "lblAcquisitionStatus");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStripMainForm);
            this.MainMenuStrip = this.menuStripMainForm;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Tag = "";
            this.menuStripMainForm.ResumeLayout(false);
            this.menuStripMainForm.PerformLayout();
            this.SpectrumAcquisition.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.gbPeakParameters.ResumeLayout(false);
            this.gbPeakParameters.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panelConfirmElements.ResumeLayout(false);
            this.panelConfirmElements.PerformLayout();
            this.toolStripLocalPeriodicTableSettings.ResumeLayout(false);
            this.toolStripLocalPeriodicTableSettings.PerformLayout();
            this.SpectrumAcquisitionSettingsGroupBox.ResumeLayout(false);
            this.SpectrumAcquisitionSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AcquisitionTimeNumericUpDown)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ProcessingSettings.ResumeLayout(false);
            this.gbQuantResults.ResumeLayout(false);
            this.gbQuantResults.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgQuantResult)).EndInit();
            this.gbSampleCoating.ResumeLayout(false);
            this.gbSampleCoating.PerformLayout();
            this.gbQuantSettings.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbDeconvolutionElements.ResumeLayout(false);
            this.gbDeconvolutionElements.PerformLayout();
            this.gbQuantitativeThreshold.ResumeLayout(false);
            this.gbQuantitativeThreshold.PerformLayout();
            this.gbProcessingOptions.ResumeLayout(false);
            this.gbProcessingOptions.PerformLayout();
            this.ImageAcquisition.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ImageAcquisitionSettingsGroupBox.ResumeLayout(false);
            this.ImageAcquisitionSettingsGroupBox.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Container passed to the timers and the error provider in InitializeComponent; Dispose
        /// releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStripMainForm;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Blinks lblAcquisitionStatus once a second; started in InitialTimers.
        /// </summary>
        private System.Windows.Forms.Timer tmrAcquisitionStatus;
        private System.Windows.Forms.ToolStripMenuItem controlPanelsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detectorControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem microscopeControlToolStripMenuItem;
        private System.Windows.Forms.TabPage SpectrumAcquisition;
        /// <summary>
        /// Its text prefixes each new spectrum's label.
        /// </summary>
        private System.Windows.Forms.TextBox textSpectrumLabel;
        private System.Windows.Forms.Label lblSpectrumLabel;
        private System.Windows.Forms.ComboBox cbChannelNumber;
        private System.Windows.Forms.ComboBox cbEnergyRange;
        private System.Windows.Forms.ComboBox cbProcessTime;
        private System.Windows.Forms.ComboBox cbAcquisitionMode;
        private System.Windows.Forms.Label lblChannelNumber;
        private System.Windows.Forms.Label lblEnergyRange;
        private System.Windows.Forms.Label lblProcessTime;
        private System.Windows.Forms.Label lblAcquisitionTime;
        private System.Windows.Forms.Label lblAcquisitionMode;
        private System.Windows.Forms.Button btnStopAcquisition;
        private System.Windows.Forms.Button btnStartAcquisition;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage ProcessingSettings;
        private System.Windows.Forms.GroupBox gbQuantSettings;
        private System.Windows.Forms.GroupBox gbSampleCoating;
        private System.Windows.Forms.Label lblThickness;
        private System.Windows.Forms.Label lblDensity;
        private System.Windows.Forms.Label lblCoatingElement;
        private System.Windows.Forms.TextBox tbThickness;
        private System.Windows.Forms.TextBox tbDensity;
        private System.Windows.Forms.TextBox tbCoatingElement;
        private System.Windows.Forms.GroupBox gbDeconvolutionElements;
        private System.Windows.Forms.Button btnClearDeconvolutionList;
        private System.Windows.Forms.Label lblDeconvolutionElementList;
        private System.Windows.Forms.TextBox tbDeconvolutionElementList;
        private System.Windows.Forms.Button btnDeleteDeconvolution;
        private System.Windows.Forms.Button btnAddDeconvolution;
        private System.Windows.Forms.Label lblDeconvolutionElement;
        private System.Windows.Forms.GroupBox gbQuantitativeThreshold;
        private System.Windows.Forms.CheckBox cbThresholding;
        private System.Windows.Forms.TextBox tbSigmaLevel;
        private System.Windows.Forms.Label lblSigmaLevel;
        private System.Windows.Forms.GroupBox gbProcessingOptions;
        private System.Windows.Forms.Label lblCombinedElement;
        private System.Windows.Forms.RadioButton rbElementByDifference;
        private System.Windows.Forms.RadioButton rbElementByStoichiometry;
        /// <summary>
        /// Checked at startup; its Click handler sets the AllElements option.
        /// </summary>
        private System.Windows.Forms.RadioButton rbAllElements;
        private System.Windows.Forms.Label lblNumberofIons;
        private System.Windows.Forms.TextBox tbNumberOfIons;
        /// <summary>
        /// Copied into the settings' Normalised flag by DoQuant.
        /// </summary>
        private System.Windows.Forms.CheckBox cbNormalised;
        /// <summary>
        /// Parsed as an integer only for the ElementByDifference option.
        /// </summary>
        private System.Windows.Forms.TextBox tbCombinedElement;
        private System.Windows.Forms.Button btnDoAutoID;
        /// <summary>
        /// Read-only list of identified symbols; its selected text is the input to
        /// CalculateButton_Click.
        /// </summary>
        private System.Windows.Forms.TextBox tbIdentifiedElement;
        private System.Windows.Forms.Label lblIdentifiedElements;
        private System.Windows.Forms.CheckBox cbIsCoated;
        private System.Windows.Forms.Integration.ElementHost ehSpectrumViewer;
        private System.Windows.Forms.Integration.ElementHost ehDeconvolutionElement;
        /// <summary>
        /// Updated through Invoke from OnPropertyChanged, with three decimals.
        /// </summary>
        private System.Windows.Forms.TextBox textRealTimeSeconds;
        private System.Windows.Forms.Label labelRealTime;
        private System.Windows.Forms.TextBox textLiveTimeSeconds;
        private System.Windows.Forms.Label labelLiveTime;
        private System.Windows.Forms.ErrorProvider errorProvider;
        /// <summary>
        /// One-second timer whose Tick handler is attached once per spectrum experiment.
        /// </summary>
        private System.Windows.Forms.Timer tmrIdentifyElements;
        private System.Windows.Forms.GroupBox gbPeakParameters;
        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.TextBox tbFWHM;
        private System.Windows.Forms.TextBox tbEnergy;
        private System.Windows.Forms.Label lblFWHM;
        private System.Windows.Forms.Label lblEnergy;
        private System.Windows.Forms.TabPage ImageAcquisition;
        private System.Windows.Forms.TextBox tbNumberOfFrames;
        private System.Windows.Forms.Label lblNumberOfFrames;
        private System.Windows.Forms.ComboBox cbInputSignal;
        private System.Windows.Forms.Label lblInputSignal;
        private System.Windows.Forms.Label lblDwellTime;
        /// <summary>
        /// Parsed as text by the scan start handler, so typed sizes are accepted.
        /// </summary>
        private System.Windows.Forms.ComboBox cbImageScanSize;
        private System.Windows.Forms.Label lblImageScanSize;
        /// <summary>
        /// Dwell time in microseconds, parsed and clamped when a scan starts.
        /// </summary>
        private System.Windows.Forms.TextBox tbDwellTime;
        private System.Windows.Forms.Button btnStopImageScan;
        private System.Windows.Forms.Button btnStartImageScan;
        private System.Windows.Forms.TextBox tbImageData;
        private System.Windows.Forms.ToolStripMenuItem exportSpectrumAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoIdSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem periodicTableVisualSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem elementComboVisualSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem spectrumViewerVisualSettingsToolStripMenuItem;
        private System.Windows.Forms.Integration.ElementHost ehImageViewer;
        private System.Windows.Forms.ToolStripMenuItem loadSpectrumDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSpectrumDataToolStripMenuItem;
        private System.Windows.Forms.TextBox tbPointY;
        private System.Windows.Forms.TextBox tbPointX;
        private System.Windows.Forms.Label lblY;
        private System.Windows.Forms.Label lblX;
        private System.Windows.Forms.Button btnGetPixelData;
        private System.Windows.Forms.ToolStripMenuItem calibrateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadImageDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveImageDataToolStripMenuItem;
        private System.Windows.Forms.Button btnResumeAcquisition;
        private System.Windows.Forms.ToolStripMenuItem imageViewerVisualSettingsToolStripMenuItem;
        private System.Windows.Forms.GroupBox gbQuantResults;
        private System.Windows.Forms.TextBox tbQuantStatusMessage;
        private System.Windows.Forms.Label lblQuantStatus;
        /// <summary>
        /// Filled by DoQuant with one row per quant line plus a total row.
        /// </summary>
        private System.Windows.Forms.DataGridView dgQuantResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn AtomicNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn LineType;
        private System.Windows.Forms.DataGridViewTextBoxColumn WeightPercent;
        private System.Windows.Forms.DataGridViewTextBoxColumn WtSigma;
        private System.Windows.Forms.DataGridViewTextBoxColumn AtomicPercent;
        private System.Windows.Forms.Button btnDoQuant;
        /// <summary>
        /// Hosts the periodic table; its background follows the background picker.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost periodicTableElementHost;
        private System.Windows.Forms.GroupBox SpectrumAcquisitionSettingsGroupBox;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblOutputRate;
        private System.Windows.Forms.ToolStripStatusLabel outputStatus;
        private System.Windows.Forms.ToolStripStatusLabel lblDeadTime;
        private System.Windows.Forms.ToolStripStatusLabel deadtimeStatus;
        /// <summary>
        /// Shows AcquisitionItem entries from edSpectrumList by their Label.
        /// </summary>
        private System.Windows.Forms.ListBox AcquisitionQueueListBox;
        /// <summary>
        /// Acquisition time in whole seconds.
        /// </summary>
        private System.Windows.Forms.NumericUpDown AcquisitionTimeNumericUpDown;
        private System.Windows.Forms.Label lblSpectrumAcquisitionQueue;
        private System.Windows.Forms.Label lblImageAcquisitionQueue;
        /// <summary>
        /// Shows queued electron images by Label; they are removed when the image finish event
        /// reports them.
        /// </summary>
        private System.Windows.Forms.ListBox ImageAcquisitionQueueListBox;
        private System.Windows.Forms.GroupBox ImageAcquisitionSettingsGroupBox;
        /// <summary>
        /// Blinked by the status timer while either controller acquires.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel lblAcquisitionStatus;
        private System.Windows.Forms.ToolStripMenuItem eDMapAcquisitionToolStripMenuItem;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbCompareColor;
        private System.Windows.Forms.Panel panelConfirmElements;
        private System.Windows.Forms.ToolStrip toolStripLocalPeriodicTableSettings;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownLocalPeriodicTableSettings;
        private System.Windows.Forms.ToolStripMenuItem enableMultiselectToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripTextBox backgroundColorTextBox;
        /// <summary>
        /// Items are KnownColor values added in InitialPeriodicTableElementHost.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox periodicTableBackgroundToolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Its drop-down is filled with one check item per element at startup.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem enabledElementsMenuItem;
        private System.Windows.Forms.TextBox tbUnsetElementList;
        private System.Windows.Forms.Label lblUnsetElementList;
        private System.Windows.Forms.TextBox tbIncludedElementList;
        private System.Windows.Forms.Label lblIncludedElementList;
        private System.Windows.Forms.Integration.ElementHost ehExcludeElement;
        private System.Windows.Forms.TextBox tbExcludedElementList;
        private System.Windows.Forms.Button btnDeleteExclude;
        private System.Windows.Forms.Label lblExcludeElementList;
        private System.Windows.Forms.Button btnClearExcludedList;
        private System.Windows.Forms.Label lblExcludeElement;
        private System.Windows.Forms.Button btnAddExclude;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ComboBox imageToolComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox spectrumInteractionToolComboBox;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its back color holds the chosen comparison color.
        /// </summary>
        private System.Windows.Forms.Button addCompareSpectraButton;
        private System.Windows.Forms.ComboBox cbCompareSpectraComboBox;
        private System.Windows.Forms.ToolStripMenuItem detailsVisualSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BrightnessContractDialogVisualSettingsToolStripMenuItem;
        /// <summary>
        /// Writes synchronous and worker-thread TIFF renders to the temp folder.
        /// </summary>
        private System.Windows.Forms.Button btnExportTiff;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// These three buttons select TypeOfElementList; their CheckedChanged handlers act only for
        /// the newly checked one.
        /// </summary>
        private System.Windows.Forms.RadioButton rbFixedList;
        private System.Windows.Forms.RadioButton rbCurrentAndFixedList;
        private System.Windows.Forms.RadioButton rbCurrentSpectrum;
        #endregion
    }
}
