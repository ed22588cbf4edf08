namespace NORVOLOR.Extender.Testharness
{
    partial class EdMapAcquisition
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
            this.StartButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.ElementMapListBox = new System.Windows.Forms.ListBox();
            this.ehImageViewer = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // StartButton
            // 
            this.StartButton.Location = new System.Drawing.Point(12, 12);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(75, 23);
            this.StartButton.TabIndex = 0;
            this.StartButton.Text = "Start";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // StopButton
            // 
            this.StopButton.Enabled = false;
            this.StopButton.Location = new System.Drawing.Point(93, 12);
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size(75, 23);
            this.StopButton.TabIndex = 1;
            this.StopButton.Text = "Stop";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // StatusLabel
            // 
            this.StatusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusLabel.Location = new System.Drawing.Point(174, 17);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(394, 13);
            this.StatusLabel.TabIndex = 2;
            this.StatusLabel.Text = "Ready";
            // 
            // ElementMapListBox
            // 
            this.ElementMapListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ElementMapListBox.DisplayMember = "Value";
            this.ElementMapListBox.FormattingEnabled = true;
            this.ElementMapListBox.Location = new System.Drawing.Point(12, 41);
            this.ElementMapListBox.Name = "ElementMapListBox";
            this.ElementMapListBox.Size = new System.Drawing.Size(150, 394);
            this.ElementMapListBox.TabIndex = 3;
            this.ElementMapListBox.SelectedIndexChanged += new System.EventHandler(this.ElementMapListBox_SelectedIndexChanged);
            // 
            // ehImageViewer
            // 
            this.ehImageViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ehImageViewer.Location = new System.Drawing.Point(168, 41);
            this.ehImageViewer.Name = "ehImageViewer";
            this.ehImageViewer.Size = new System.Drawing.Size(400, 400);
            this.ehImageViewer.TabIndex = 4;
            this.ehImageViewer.Text = "ImageViewer";
            this.ehImageViewer.Child = null;
            // 
            // EdMapAcquisition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 453);
            this.Controls.Add(this.ehImageViewer);
            this.Controls.Add(this.ElementMapListBox);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.StartButton);
            this.Name = "EdMapAcquisition";
            this.ShowIcon = false;
            this.Text = "ED Map Acquisition";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.Button StopButton;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.ListBox ElementMapListBox;
        private System.Windows.Forms.Integration.ElementHost ehImageViewer;
        private NORVOLOR.Extender.Controls.Image.ImageViewer imageViewer;
    }
}
