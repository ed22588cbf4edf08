/*
 * Shows a microscope's column and stage readings in a small WinForms window and sends values typed
 * by the user back to the controller. The constructor builds the controls, gets an
 * IMicroscopeController from AcquireFactory, subscribes to its change and connected events, and
 * fills both groups once. Each event is queued onto the UI thread, where an update method reads
 * the capabilities and conditions, formats each value, and writes it to a label and its edit box.
 * The Set buttons parse those boxes and send keyed dictionaries through SetColumnConditions or
 * SetStageConditions. Closing detaches the four event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

using NORVOLOR.Extender.MicroscopeControl;
using NORVOLOR.Extender.Testharness.Properties;

namespace NORVOLOR.Extender.Testharness
{
    public class MicroscopeControlPanel : Form
    {
        /// <summary>
        /// The only link to the hardware, held for the form's whole life and read by every update
        /// and Set handler.
        /// </summary>
        private IMicroscopeController microscopeController;
        private IContainer components;
        private GroupBox gbColumn;
        private Label lblFilamentOn;
        private Label lblBeamOn;
        private Label textFilamentOn;
        private Label textBeamOn;
        private Button btnSetColumn;
        private TextBox tbWD;
        private TextBox tbMag;
        private TextBox tbHV;
        private Label textWD;
        private Label textMag;
        private Label textHV;
        private Label lblWD;
        private Label lblMag;
        private Label lblHV;
        private GroupBox gbStage;
        private Label textBacklash;
        private Label lblBacklash;
        private TextBox tbRotate;
        private TextBox tbTilt;
        private TextBox tbZ;
        private TextBox tbY;
        private TextBox tbX;
        private Button btnSetStage;
        private Label textRotate;
        private Label textTilt;
        private Label textZ;
        private Label textY;
        private Label textX;
        private Label lblRotate;
        private Label lblTilt;
        private Label lblZ;
        private Label lblY;
        private Label lblX;
        private Button SetHVButton;
        private Button SetWDButton;
        private Button SetMagButton;

        public MicroscopeControlPanel()
        {
            // Must run first, because the update calls below and any early event write into these
            // controls.
            InitializeComponent();
            // BeginInvoke needs the window handle, and the controller may raise its first event
            // before the form is shown.
            this.CreateHandle();

            microscopeController = AcquireFactory.CreateMicroscopeControl();
            microscopeController.ColumnChange += OnMicroscopeColumnChange;
            microscopeController.StageChange += OnMicroscopeStageChange;
            // The connected events reuse the change handlers, so a new connection redraws the
            // whole group, status title included.
            microscopeController.ColumnConnected += OnMicroscopeColumnChange;
            microscopeController.StageConnected += OnMicroscopeStageChange;

            // Fills the panel with the current state, because no event may arrive until something
            // changes.
            UpdateMicroscopeColumnText();
            UpdateMicroscopeStageText();
        }

        private static void MsgBox(string msg, string title)
        {
            // DefaultDesktopOnly puts the box on the active desktop with no owner window, so it
            // does not depend on this form being in front.
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// Returns null for empty or unparseable text. Parsing uses the invariant format that the
        /// boxes are filled with, on any locale.
        /// </summary>
        private static double? GetDoubleFromTextbox(TextBox textBox)
        {
            double val;
            // NumberStyles.Float allows sign, exponent and decimal point but no thousands
            // separator. For example, "12.5" gives 12.5, "1e3" gives 1000, and "12,5" fails and
            // gives null.
            return double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out val) ? (double?)val : null;
        }

        private void OnMicroscopeStageChange(object sender, EventArgs e)
        {
            // The event may come from a thread other than the UI thread. BeginInvoke queues the
            // redraw there and returns at once, so the controller is not held up while the
            // controls repaint.
            BeginInvoke(new Action(UpdateMicroscopeStageText));
        }

        private void OnMicroscopeColumnChange(object sender, EventArgs e)
        {
            BeginInvoke(new Action(UpdateMicroscopeColumnText));
        }

        private void UpdateMicroscopeStageText()
        {
            // The group title carries the connection status name, such as "Stage " followed by
            // that name.
            gbStage.Text = "Stage " + microscopeController.StageConnectionStatus.Name;

            IStageCapabilities stageCapabilities = microscopeController.StageCapabilities;
            IStageConditions stageConditions = microscopeController.StageConditions;
            // An axis that cannot be read is skipped, so its label keeps its earlier text, at
            // first the designer's "X Value", and its box stays empty.
            if (stageCapabilities.StageX.CanRead)
            {
                textX.Text = stageConditions.StageX.ToString("F2", CultureInfo.InvariantCulture);
                // Copying the reading into the box pre-fills it for editing. Every refresh also
                // replaces any value typed but not yet sent.
                tbX.Text = textX.Text;
            }
            if (stageCapabilities.StageY.CanRead)
            {
                textY.Text = stageConditions.StageY.ToString("F2", CultureInfo.InvariantCulture);
                tbY.Text = textY.Text;
            }
            if (stageCapabilities.StageZ.CanRead)
            {
                textZ.Text = stageConditions.StageZ.ToString("F2", CultureInfo.InvariantCulture);
                tbZ.Text = textZ.Text;
            }
            if (stageCapabilities.StageT.CanRead)
            {
                textTilt.Text = stageConditions.StageT.ToString("F2", CultureInfo.InvariantCulture);
                tbTilt.Text = textTilt.Text;
            }
            if (stageCapabilities.StageR.CanRead)
            {
                textRotate.Text = stageConditions.StageR.ToString("F2", CultureInfo.InvariantCulture);
                tbRotate.Text = textRotate.Text;
            }
            // Unlike the axes, backlash is shown with no capability check, as "True" or "False".
            textBacklash.Text = Convert.ToBoolean(stageConditions.BacklashOn).ToString(CultureInfo.InvariantCulture);
        }

        private void UpdateMicroscopeColumnText()
        {
            gbColumn.Text = "Column " + microscopeController.ColumnConnectionStatus.Name;

            IColumnCapabilities columnCapabilities = microscopeController.ColumnCapabilities;
            IColumnConditions columnConditions = microscopeController.ColumnConditions;
            if (columnCapabilities.Magnification.CanRead)
            {
                textMag.Text = columnConditions.Magnification.ToString("F2", CultureInfo.InvariantCulture);
                tbMag.Text = textMag.Text;
            }
            if (columnCapabilities.WorkingDistance.CanRead)
            {
                textWD.Text = columnConditions.WorkingDistance.ToString("F2", CultureInfo.InvariantCulture);
                tbWD.Text = textWD.Text;
            }
            if (columnCapabilities.HighVoltage.CanRead)
            {
                textHV.Text = columnConditions.HighVoltage.ToString("F2", CultureInfo.InvariantCulture);
                tbHV.Text = textHV.Text;
            }
            if (columnCapabilities.BeamOn.CanRead)
            {
                textBeamOn.Text = Convert.ToBoolean(columnConditions.BeamOn).ToString(CultureInfo.InvariantCulture);
            }
            if (columnCapabilities.FilamentOn.CanRead)
            {
                textFilamentOn.Text = Convert.ToBoolean(columnConditions.FilamentOn).ToString(CultureInfo.InvariantCulture);
            }
        }

        private void SetColumnConditionsButton_Click(object sender, EventArgs e)
        {
            double? mag = GetDoubleFromTextbox(tbMag);
            double? wd = GetDoubleFromTextbox(tbWD);
            double? hv = GetDoubleFromTextbox(tbHV);
            // Lifted addition gives null if any operand is null, so this test rejects the click
            // when any one box fails to parse. For example, mag 100, wd null and hv 20 gives null,
            // and the warning is shown. A sum of three parsed numbers is never null, even if it
            // overflows to infinity.
            if ((mag + wd + hv) == null)
            {
                MsgBox(Resources.BadNumberFormatMessage, Resources.BadNumberFormatTitle);
                return;
            }

            // All three column values go out in one call. .Value is safe here because the check
            // above proved none is null.
            Dictionary<Column, double> columnDictionary = new Dictionary<Column, double>
            {
                {Column.Magnification, mag.Value},
                {Column.HighVoltage, hv.Value},
                {Column.WorkingDistance, wd.Value}
            };

            microscopeController.SetColumnConditions(columnDictionary);
        }

        private void SetMagButton_Click(object sender, EventArgs e)
        {
            double? mag = GetDoubleFromTextbox(tbMag);
            if (mag == null)
            {
                MsgBox(Resources.BadNumberFormatMessage, Resources.BadNumberFormatTitle);
                return;
            }

            // Only the magnification key is sent. The working distance and high voltage boxes are
            // not read, so a bad value in them does not block this button.
            Dictionary<Column, double> columnDictionary = new Dictionary<Column, double>
            {
                {Column.Magnification, mag.Value},
            };

            microscopeController.SetColumnConditions(columnDictionary);
        }

        private void SetWDButton_Click(object sender, EventArgs e)
        {
            double? wd = GetDoubleFromTextbox(tbWD);
            if (wd == null)
            {
                MsgBox(Resources.BadNumberFormatMessage, Resources.BadNumberFormatTitle);
                return;
            }

            // Sends only working distance, with the same single-key pattern as the magnification
            // button.
            Dictionary<Column, double> columnDictionary = new Dictionary<Column, double>
            {
                {Column.WorkingDistance, wd.Value}
            };

            microscopeController.SetColumnConditions(columnDictionary);
        }

        private void SetHVButton_Click(object sender, EventArgs e)
        {
            double? hv = GetDoubleFromTextbox(tbHV);
            if (hv == null)
            {
                MsgBox(Resources.BadNumberFormatMessage, Resources.BadNumberFormatTitle);
                return;
            }

            // Sends only high voltage. The beam and filament flags are display-only and have no
            // setter on this panel.
            Dictionary<Column, double> columnDictionary = new Dictionary<Column, double>
            {
                {Column.HighVoltage, hv.Value},
            };

            microscopeController.SetColumnConditions(columnDictionary);
        }

        private void SetStageConditionsButton_Click(object sender, EventArgs e)
        {
            double? x = GetDoubleFromTextbox(tbX);
            double? y = GetDoubleFromTextbox(tbY);
            double? z = GetDoubleFromTextbox(tbZ);
            double? tilt = GetDoubleFromTextbox(tbTilt);
            double? rotate = GetDoubleFromTextbox(tbRotate);
            // The same null-sum test covers all five axes, so one bad box cancels the whole stage
            // move.
            if ((x + y + z + tilt + rotate) == null)
            {
                MsgBox(Resources.BadNumberFormatMessage, Resources.BadNumberFormatTitle);
                return;
            }

            // Tilt and rotate go under the Stage.T and Stage.R keys, the same ones the update
            // method reads as StageT and StageR.
            Dictionary<Stage, double> stageDictionary = new Dictionary<Stage, double>
            {
                {Stage.X, x.Value},
                {Stage.Y, y.Value},
                {Stage.Z, z.Value},
                {Stage.T, tilt.Value},
                {Stage.R, rotate.Value}
            };

            microscopeController.SetStageConditions(stageDictionary);
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // Removes all four subscriptions made in the constructor, so later controller events
            // no longer queue redraws onto a form that is closing.
            IMicroscopeController controller = microscopeController;
            if (controller != null)
            {
                controller.ColumnChange -= OnMicroscopeColumnChange;
                controller.StageChange -= OnMicroscopeStageChange;
                controller.ColumnConnected -= OnMicroscopeColumnChange;
                controller.StageConnected -= OnMicroscopeStageChange;
            }
            base.OnClosing(e);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The controller is not disposed by this
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the column group on the left and the stage group on the right, and wires the five
        /// Set buttons to their click handlers. The labels prefixed text keep their placeholder
        /// text until the first readable update.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbColumn = new System.Windows.Forms.GroupBox();
            this.SetHVButton = new System.Windows.Forms.Button();
            this.SetWDButton = new System.Windows.Forms.Button();
            this.SetMagButton = new System.Windows.Forms.Button();
            this.lblFilamentOn = new System.Windows.Forms.Label();
            this.lblBeamOn = new System.Windows.Forms.Label();
            this.textFilamentOn = new System.Windows.Forms.Label();
            this.textBeamOn = new System.Windows.Forms.Label();
            this.btnSetColumn = new System.Windows.Forms.Button();
            this.tbWD = new System.Windows.Forms.TextBox();
            this.tbMag = new System.Windows.Forms.TextBox();
            this.tbHV = new System.Windows.Forms.TextBox();
            this.textWD = new System.Windows.Forms.Label();
            this.textMag = new System.Windows.Forms.Label();
            this.textHV = new System.Windows.Forms.Label();
            this.lblWD = new System.Windows.Forms.Label();
            this.lblMag = new System.Windows.Forms.Label();
            this.lblHV = new System.Windows.Forms.Label();
            this.gbStage = new System.Windows.Forms.GroupBox();
            this.textBacklash = new System.Windows.Forms.Label();
            this.lblBacklash = new System.Windows.Forms.Label();
            this.tbRotate = new System.Windows.Forms.TextBox();
            this.tbTilt = new System.Windows.Forms.TextBox();
            this.tbZ = new System.Windows.Forms.TextBox();
            this.tbY = new System.Windows.Forms.TextBox();
            this.tbX = new System.Windows.Forms.TextBox();
            this.btnSetStage = new System.Windows.Forms.Button();
            this.textRotate = new System.Windows.Forms.Label();
            this.textTilt = new System.Windows.Forms.Label();
            this.textZ = new System.Windows.Forms.Label();
            this.textY = new System.Windows.Forms.Label();
            this.textX = new System.Windows.Forms.Label();
            this.lblRotate = new System.Windows.Forms.Label();
            this.lblTilt = new System.Windows.Forms.Label();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.gbColumn.SuspendLayout();
            this.gbStage.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbColumn
            // 
            this.gbColumn.Controls.Add(this.SetHVButton);
            this.gbColumn.Controls.Add(this.SetWDButton);
            this.gbColumn.Controls.Add(this.SetMagButton);
            this.gbColumn.Controls.Add(this.lblFilamentOn);
            this.gbColumn.Controls.Add(this.lblBeamOn);
            this.gbColumn.Controls.Add(this.textFilamentOn);
            this.gbColumn.Controls.Add(this.textBeamOn);
            this.gbColumn.Controls.Add(this.btnSetColumn);
            this.gbColumn.Controls.Add(this.tbWD);
            this.gbColumn.Controls.Add(this.tbMag);
            this.gbColumn.Controls.Add(this.tbHV);
            this.gbColumn.Controls.Add(this.textWD);
            this.gbColumn.Controls.Add(this.textMag);
            this.gbColumn.Controls.Add(this.textHV);
            this.gbColumn.Controls.Add(this.lblWD);
            this.gbColumn.Controls.Add(this.lblMag);
            this.gbColumn.Controls.Add(this.lblHV);
            this.gbColumn.Location = new System.Drawing.Point(12, 12);
            this.gbColumn.Name = "gbColumn";
            this.gbColumn.Size = new System.Drawing.Size(273, 256);
            this.gbColumn.TabIndex = 3;
            this.gbColumn.TabStop = false;
            this.gbColumn.Text = "Column";
            // 
            // SetHVButton
            // 
            this.SetHVButton.Location = new System.Drawing.Point(229, 87);
            this.SetHVButton.Name = "SetHVButton";
            this.SetHVButton.Size = new System.Drawing.Size(38, 23);
            this.SetHVButton.TabIndex = 16;
            this.SetHVButton.Text = "Set";
            this.SetHVButton.UseVisualStyleBackColor = true;
            this.SetHVButton.Click += new System.EventHandler(this.SetHVButton_Click);
            // 
            // SetWDButton
            // 
            this.SetWDButton.Location = new System.Drawing.Point(229, 60);
            this.SetWDButton.Name = "SetWDButton";
            this.SetWDButton.Size = new System.Drawing.Size(38, 23);
            this.SetWDButton.TabIndex = 15;
            this.SetWDButton.Text = "Set";
            this.SetWDButton.UseVisualStyleBackColor = true;
            this.SetWDButton.Click += new System.EventHandler(this.SetWDButton_Click);
            // 
            // SetMagButton
            // 
            this.SetMagButton.Location = new System.Drawing.Point(229, 33);
            this.SetMagButton.Name = "SetMagButton";
            this.SetMagButton.Size = new System.Drawing.Size(38, 23);
            this.SetMagButton.TabIndex = 14;
            this.SetMagButton.Text = "Set";
            this.SetMagButton.UseVisualStyleBackColor = true;
            this.SetMagButton.Click += new System.EventHandler(this.SetMagButton_Click);
            // 
            // lblFilamentOn
            // 
            this.lblFilamentOn.AutoSize = true;
            this.lblFilamentOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblFilamentOn.Location = new System.Drawing.Point(33, 137);
            this.lblFilamentOn.Name = "lblFilamentOn";
            this.lblFilamentOn.Size = new System.Drawing.Size(66, 13);
            this.lblFilamentOn.TabIndex = 13;
            this.lblFilamentOn.Text = "Filament On:";
            // 
            // lblBeamOn
            // 
            this.lblBeamOn.AutoSize = true;
            this.lblBeamOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBeamOn.Location = new System.Drawing.Point(45, 116);
            this.lblBeamOn.Name = "lblBeamOn";
            this.lblBeamOn.Size = new System.Drawing.Size(54, 13);
            this.lblBeamOn.TabIndex = 12;
            this.lblBeamOn.Text = "Beam On:";
            // 
            // textFilamentOn
            // 
            this.textFilamentOn.AutoSize = true;
            this.textFilamentOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textFilamentOn.Location = new System.Drawing.Point(104, 137);
            this.textFilamentOn.Name = "textFilamentOn";
            this.textFilamentOn.Size = new System.Drawing.Size(79, 13);
            this.textFilamentOn.TabIndex = 11;
            this.textFilamentOn.Text = "Filament Status";
            // 
            // textBeamOn
            // 
            this.textBeamOn.AutoSize = true;
            this.textBeamOn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBeamOn.Location = new System.Drawing.Point(104, 116);
            this.textBeamOn.Name = "textBeamOn";
            this.textBeamOn.Size = new System.Drawing.Size(67, 13);
            this.textBeamOn.TabIndex = 10;
            this.textBeamOn.Text = "Beam Status";
            // 
            // btnSetColumn
            // 
            this.btnSetColumn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetColumn.Location = new System.Drawing.Point(18, 208);
            this.btnSetColumn.Name = "btnSetColumn";
            this.btnSetColumn.Size = new System.Drawing.Size(220, 23);
            this.btnSetColumn.TabIndex = 9;
            this.btnSetColumn.Text = "Set Column Parameters";
            this.btnSetColumn.UseVisualStyleBackColor = true;
            this.btnSetColumn.Click += new System.EventHandler(this.SetColumnConditionsButton_Click);
            // 
            // tbWD
            // 
            this.tbWD.Location = new System.Drawing.Point(163, 62);
            this.tbWD.Name = "tbWD";
            this.tbWD.Size = new System.Drawing.Size(60, 20);
            this.tbWD.TabIndex = 8;
            // 
            // tbMag
            // 
            this.tbMag.Location = new System.Drawing.Point(163, 35);
            this.tbMag.Name = "tbMag";
            this.tbMag.Size = new System.Drawing.Size(60, 20);
            this.tbMag.TabIndex = 7;
            // 
            // tbHV
            // 
            this.tbHV.Location = new System.Drawing.Point(162, 89);
            this.tbHV.Name = "tbHV";
            this.tbHV.Size = new System.Drawing.Size(60, 20);
            this.tbHV.TabIndex = 6;
            // 
            // textWD
            // 
            this.textWD.AutoSize = true;
            this.textWD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textWD.Location = new System.Drawing.Point(104, 65);
            this.textWD.Name = "textWD";
            this.textWD.Size = new System.Drawing.Size(56, 13);
            this.textWD.TabIndex = 5;
            this.textWD.Text = "WD Value";
            // 
            // textMag
            // 
            this.textMag.AutoSize = true;
            this.textMag.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textMag.Location = new System.Drawing.Point(104, 38);
            this.textMag.Name = "textMag";
            this.textMag.Size = new System.Drawing.Size(58, 13);
            this.textMag.TabIndex = 4;
            this.textMag.Text = "Mag Value";
            // 
            // textHV
            // 
            this.textHV.AutoSize = true;
            this.textHV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textHV.Location = new System.Drawing.Point(104, 92);
            this.textHV.Name = "textHV";
            this.textHV.Size = new System.Drawing.Size(52, 13);
            this.textHV.TabIndex = 3;
            this.textHV.Text = "HV Value";
            // 
            // lblWD
            // 
            this.lblWD.AutoSize = true;
            this.lblWD.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWD.Location = new System.Drawing.Point(4, 65);
            this.lblWD.Name = "lblWD";
            this.lblWD.Size = new System.Drawing.Size(95, 13);
            this.lblWD.TabIndex = 2;
            this.lblWD.Text = "Working Distance:";
            // 
            // lblMag
            // 
            this.lblMag.AutoSize = true;
            this.lblMag.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMag.Location = new System.Drawing.Point(26, 38);
            this.lblMag.Name = "lblMag";
            this.lblMag.Size = new System.Drawing.Size(73, 13);
            this.lblMag.TabIndex = 1;
            this.lblMag.Text = "Magnification:";
            // 
            // lblHV
            // 
            this.lblHV.AutoSize = true;
            this.lblHV.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHV.Location = new System.Drawing.Point(28, 92);
            this.lblHV.Name = "lblHV";
            this.lblHV.Size = new System.Drawing.Size(71, 13);
            this.lblHV.TabIndex = 0;
            this.lblHV.Text = "High Voltage:";
            // 
            // gbStage
            // 
            this.gbStage.Controls.Add(this.textBacklash);
            this.gbStage.Controls.Add(this.lblBacklash);
            this.gbStage.Controls.Add(this.tbRotate);
            this.gbStage.Controls.Add(this.tbTilt);
            this.gbStage.Controls.Add(this.tbZ);
            this.gbStage.Controls.Add(this.tbY);
            this.gbStage.Controls.Add(this.tbX);
            this.gbStage.Controls.Add(this.btnSetStage);
            this.gbStage.Controls.Add(this.textRotate);
            this.gbStage.Controls.Add(this.textTilt);
            this.gbStage.Controls.Add(this.textZ);
            this.gbStage.Controls.Add(this.textY);
            this.gbStage.Controls.Add(this.textX);
            this.gbStage.Controls.Add(this.lblRotate);
            this.gbStage.Controls.Add(this.lblTilt);
            this.gbStage.Controls.Add(this.lblZ);
            this.gbStage.Controls.Add(this.lblY);
            this.gbStage.Controls.Add(this.lblX);
            this.gbStage.Location = new System.Drawing.Point(291, 12);
            this.gbStage.Name = "gbStage";
            this.gbStage.Size = new System.Drawing.Size(267, 256);
            this.gbStage.TabIndex = 2;
            this.gbStage.TabStop = false;
            this.gbStage.Text = "Stage";
            // 
            // textBacklash
            // 
            this.textBacklash.AutoSize = true;
            this.textBacklash.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBacklash.Location = new System.Drawing.Point(60, 172);
            this.textBacklash.Name = "textBacklash";
            this.textBacklash.Size = new System.Drawing.Size(84, 13);
            this.textBacklash.TabIndex = 17;
            this.textBacklash.Text = "Backlash Status";
            // 
            // lblBacklash
            // 
            this.lblBacklash.AutoSize = true;
            this.lblBacklash.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBacklash.Location = new System.Drawing.Point(6, 172);
            this.lblBacklash.Name = "lblBacklash";
            this.lblBacklash.Size = new System.Drawing.Size(54, 13);
            this.lblBacklash.TabIndex = 16;
            this.lblBacklash.Text = "Backlash:";
            // 
            // tbRotate
            // 
            this.tbRotate.Location = new System.Drawing.Point(135, 146);
            this.tbRotate.Name = "tbRotate";
            this.tbRotate.Size = new System.Drawing.Size(114, 20);
            this.tbRotate.TabIndex = 15;
            // 
            // tbTilt
            // 
            this.tbTilt.Location = new System.Drawing.Point(135, 117);
            this.tbTilt.Name = "tbTilt";
            this.tbTilt.Size = new System.Drawing.Size(114, 20);
            this.tbTilt.TabIndex = 14;
            // 
            // tbZ
            // 
            this.tbZ.Location = new System.Drawing.Point(135, 89);
            this.tbZ.Name = "tbZ";
            this.tbZ.Size = new System.Drawing.Size(114, 20);
            this.tbZ.TabIndex = 13;
            // 
            // tbY
            // 
            this.tbY.Location = new System.Drawing.Point(135, 62);
            this.tbY.Name = "tbY";
            this.tbY.Size = new System.Drawing.Size(114, 20);
            this.tbY.TabIndex = 12;
            // 
            // tbX
            // 
            this.tbX.Location = new System.Drawing.Point(135, 35);
            this.tbX.Name = "tbX";
            this.tbX.Size = new System.Drawing.Size(114, 20);
            this.tbX.TabIndex = 11;
            // 
            // btnSetStage
            // 
            this.btnSetStage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSetStage.Location = new System.Drawing.Point(21, 208);
            this.btnSetStage.Name = "btnSetStage";
            this.btnSetStage.Size = new System.Drawing.Size(220, 23);
            this.btnSetStage.TabIndex = 10;
            this.btnSetStage.Text = "Set Stage Parameters";
            this.btnSetStage.UseVisualStyleBackColor = true;
            this.btnSetStage.Click += new System.EventHandler(this.SetStageConditionsButton_Click);
            // 
            // textRotate
            // 
            this.textRotate.AutoSize = true;
            this.textRotate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textRotate.Location = new System.Drawing.Point(60, 149);
            this.textRotate.Name = "textRotate";
            this.textRotate.Size = new System.Drawing.Size(69, 13);
            this.textRotate.TabIndex = 9;
            this.textRotate.Text = "Rotate Value";
            // 
            // textTilt
            // 
            this.textTilt.AutoSize = true;
            this.textTilt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textTilt.Location = new System.Drawing.Point(60, 120);
            this.textTilt.Name = "textTilt";
            this.textTilt.Size = new System.Drawing.Size(51, 13);
            this.textTilt.TabIndex = 8;
            this.textTilt.Text = "Tilt Value";
            // 
            // textZ
            // 
            this.textZ.AutoSize = true;
            this.textZ.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textZ.Location = new System.Drawing.Point(60, 92);
            this.textZ.Name = "textZ";
            this.textZ.Size = new System.Drawing.Size(44, 13);
            this.textZ.TabIndex = 7;
            this.textZ.Text = "Z Value";
            // 
            // textY
            // 
            this.textY.AutoSize = true;
            this.textY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textY.Location = new System.Drawing.Point(60, 65);
            this.textY.Name = "textY";
            this.textY.Size = new System.Drawing.Size(44, 13);
            this.textY.TabIndex = 6;
            this.textY.Text = "Y Value";
            // 
            // textX
            // 
            this.textX.AutoSize = true;
            this.textX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textX.Location = new System.Drawing.Point(60, 38);
            this.textX.Name = "textX";
            this.textX.Size = new System.Drawing.Size(44, 13);
            this.textX.TabIndex = 5;
            this.textX.Text = "X Value";
            // 
            // lblRotate
            // 
            this.lblRotate.AutoSize = true;
            this.lblRotate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRotate.Location = new System.Drawing.Point(18, 149);
            this.lblRotate.Name = "lblRotate";
            this.lblRotate.Size = new System.Drawing.Size(42, 13);
            this.lblRotate.TabIndex = 4;
            this.lblRotate.Text = "Rotate:";
            // 
            // lblTilt
            // 
            this.lblTilt.AutoSize = true;
            this.lblTilt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTilt.Location = new System.Drawing.Point(36, 120);
            this.lblTilt.Name = "lblTilt";
            this.lblTilt.Size = new System.Drawing.Size(24, 13);
            this.lblTilt.TabIndex = 3;
            this.lblTilt.Text = "Tilt:";
            // 
            // lblZ
            // 
            this.lblZ.AutoSize = true;
            this.lblZ.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblZ.Location = new System.Drawing.Point(43, 92);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(17, 13);
            this.lblZ.TabIndex = 2;
            this.lblZ.Text = "Z:";
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblY.Location = new System.Drawing.Point(43, 65);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(17, 13);
            this.lblY.TabIndex = 1;
            this.lblY.Text = "Y:";
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblX.Location = new System.Drawing.Point(43, 38);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(17, 13);
            this.lblX.TabIndex = 0;
            this.lblX.Text = "X:";
            // 
            // MicroscopeControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 276);
            this.Controls.Add(this.gbColumn);
            this.Controls.Add(this.gbStage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MicroscopeControlPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Microscope Control Panel";
            this.gbColumn.ResumeLayout(false);
            this.gbColumn.PerformLayout();
            this.gbStage.ResumeLayout(false);
            this.gbStage.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
