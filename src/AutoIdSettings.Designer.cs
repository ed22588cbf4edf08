namespace NORVOLOR.Extender.Testharness
{
    partial class AutoIdSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ehPeriodicTableAutoId = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // ehPeriodicTableAutoId
            // 
            this.ehPeriodicTableAutoId.BackColor = System.Drawing.Color.DarkBlue;
            this.ehPeriodicTableAutoId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ehPeriodicTableAutoId.Location = new System.Drawing.Point(0, 0);
            this.ehPeriodicTableAutoId.Name = "ehPeriodicTableAutoId";
            this.ehPeriodicTableAutoId.Size = new System.Drawing.Size(640, 373);
            this.ehPeriodicTableAutoId.TabIndex = 0;
            this.ehPeriodicTableAutoId.Text = "PeriodicTableAutoId";
            this.ehPeriodicTableAutoId.Child = null;
            // 
            // AutoIdSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 373);
            this.Controls.Add(this.ehPeriodicTableAutoId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AutoIdSettings";
            this.ShowIcon = false;
            this.Text = "Auto Id Settings";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost ehPeriodicTableAutoId;
        private NORVOLOR.Extender.Controls.PeriodicTableControl periodicTableAutoId;
    }
}
