namespace eHdmiPhyTesterGui
{
    partial class ConnectionDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionDialog));
            this.AudioGroupBox = new System.Windows.Forms.GroupBox();
            this.InstrumentSelectionBox = new System.Windows.Forms.ComboBox();
            this.AudioAddresstextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.UseAudioCheckBox = new System.Windows.Forms.CheckBox();
            this.ConnectButton = new TelbeRen.Controls.VFProgressButton();
            this.DsoGroupBox = new System.Windows.Forms.GroupBox();
            this.DsoTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.DsoCheckBox = new System.Windows.Forms.CheckBox();
            this.ApplicationSelectionBox = new System.Windows.Forms.ComboBox();
            this.HEACeARCSelectionBox = new System.Windows.Forms.GroupBox();
            this.EarcTxCheckBox = new System.Windows.Forms.CheckBox();
            this.DiffEarcGroupBox = new System.Windows.Forms.GroupBox();
            this.Address = new System.Windows.Forms.Label();
            this.DiffEarcAddressTextBox = new System.Windows.Forms.TextBox();
            this.UseDiffEarcCheckBox = new System.Windows.Forms.CheckBox();
            this.AudioGroupBox.SuspendLayout();
            this.DsoGroupBox.SuspendLayout();
            this.HEACeARCSelectionBox.SuspendLayout();
            this.DiffEarcGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // AudioGroupBox
            // 
            this.AudioGroupBox.Controls.Add(this.InstrumentSelectionBox);
            this.AudioGroupBox.Controls.Add(this.AudioAddresstextBox);
            this.AudioGroupBox.Controls.Add(this.label1);
            this.AudioGroupBox.Controls.Add(this.UseAudioCheckBox);
            this.AudioGroupBox.Location = new System.Drawing.Point(12, 192);
            this.AudioGroupBox.Name = "AudioGroupBox";
            this.AudioGroupBox.Size = new System.Drawing.Size(386, 97);
            this.AudioGroupBox.TabIndex = 1;
            this.AudioGroupBox.TabStop = false;
            this.AudioGroupBox.Text = "Generator 2";
            this.AudioGroupBox.Enter += new System.EventHandler(this.AudioGroupBox_Enter);
            // 
            // InstrumentSelectionBox
            // 
            this.InstrumentSelectionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.InstrumentSelectionBox.Enabled = false;
            this.InstrumentSelectionBox.FormattingEnabled = true;
            this.InstrumentSelectionBox.Location = new System.Drawing.Point(280, 27);
            this.InstrumentSelectionBox.Name = "InstrumentSelectionBox";
            this.InstrumentSelectionBox.Size = new System.Drawing.Size(100, 21);
            this.InstrumentSelectionBox.TabIndex = 30;
            this.InstrumentSelectionBox.SelectedIndexChanged += new System.EventHandler(this.InstrumentSelectionBox_SelectedIndexChanged);
            // 
            // AudioAddresstextBox
            // 
            this.AudioAddresstextBox.Enabled = false;
            this.AudioAddresstextBox.Location = new System.Drawing.Point(57, 61);
            this.AudioAddresstextBox.Name = "AudioAddresstextBox";
            this.AudioAddresstextBox.Size = new System.Drawing.Size(313, 20);
            this.AudioAddresstextBox.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Address";
            // 
            // UseAudioCheckBox
            // 
            this.UseAudioCheckBox.AutoSize = true;
            this.UseAudioCheckBox.Location = new System.Drawing.Point(9, 29);
            this.UseAudioCheckBox.Name = "UseAudioCheckBox";
            this.UseAudioCheckBox.Size = new System.Drawing.Size(280, 17);
            this.UseAudioCheckBox.TabIndex = 3;
            this.UseAudioCheckBox.Text = "Use Audio/Common Mode eARC (81150A or 81160A)";
            this.UseAudioCheckBox.UseVisualStyleBackColor = true;
            this.UseAudioCheckBox.CheckedChanged += new System.EventHandler(this.UseAudioCheckBox_CheckedChanged);
            // 
            // ConnectButton
            // 
            this.ConnectButton.Location = new System.Drawing.Point(299, 398);
            this.ConnectButton.Name = "ConnectButton";
            this.ConnectButton.RestoreOriginalState = true;
            this.ConnectButton.RestoreOriginalText = true;
            this.ConnectButton.Size = new System.Drawing.Size(97, 29);
            this.ConnectButton.TabIndex = 2;
            this.ConnectButton.Text = "Connect";
            this.ConnectButton.UseVisualStyleBackColor = true;
            this.ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);
            // 
            // DsoGroupBox
            // 
            this.DsoGroupBox.Controls.Add(this.DsoTextBox);
            this.DsoGroupBox.Controls.Add(this.label2);
            this.DsoGroupBox.Controls.Add(this.DsoCheckBox);
            this.DsoGroupBox.Location = new System.Drawing.Point(10, 295);
            this.DsoGroupBox.Name = "DsoGroupBox";
            this.DsoGroupBox.Size = new System.Drawing.Size(386, 97);
            this.DsoGroupBox.TabIndex = 6;
            this.DsoGroupBox.TabStop = false;
            this.DsoGroupBox.Text = "Analyzer (Real-Time Oscilloscope)";
            // 
            // DsoTextBox
            // 
            this.DsoTextBox.Enabled = false;
            this.DsoTextBox.Location = new System.Drawing.Point(57, 61);
            this.DsoTextBox.Name = "DsoTextBox";
            this.DsoTextBox.Size = new System.Drawing.Size(313, 20);
            this.DsoTextBox.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Address";
            // 
            // DsoCheckBox
            // 
            this.DsoCheckBox.AutoSize = true;
            this.DsoCheckBox.Location = new System.Drawing.Point(9, 29);
            this.DsoCheckBox.Name = "DsoCheckBox";
            this.DsoCheckBox.Size = new System.Drawing.Size(185, 17);
            this.DsoCheckBox.TabIndex = 3;
            this.DsoCheckBox.Text = "Use Analyzer DSO Infiniium series";
            this.DsoCheckBox.UseVisualStyleBackColor = true;
            this.DsoCheckBox.CheckedChanged += new System.EventHandler(this.DsoCheckBox_CheckedChanged);
            // 
            // ApplicationSelectionBox
            // 
            this.ApplicationSelectionBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ApplicationSelectionBox.FormattingEnabled = true;
            this.ApplicationSelectionBox.Location = new System.Drawing.Point(6, 20);
            this.ApplicationSelectionBox.Name = "ApplicationSelectionBox";
            this.ApplicationSelectionBox.Size = new System.Drawing.Size(280, 21);
            this.ApplicationSelectionBox.TabIndex = 1;
            this.ApplicationSelectionBox.SelectedIndexChanged += new System.EventHandler(this.ApplicationSelectionBox_SelectedIndexChanged);
            // 
            // HEACeARCSelectionBox
            // 
            this.HEACeARCSelectionBox.Controls.Add(this.ApplicationSelectionBox);
            this.HEACeARCSelectionBox.Location = new System.Drawing.Point(10, 21);
            this.HEACeARCSelectionBox.Name = "HEACeARCSelectionBox";
            this.HEACeARCSelectionBox.Size = new System.Drawing.Size(293, 52);
            this.HEACeARCSelectionBox.TabIndex = 29;
            this.HEACeARCSelectionBox.TabStop = false;
            this.HEACeARCSelectionBox.Text = "Application";
            // 
            // EarcTxCheckBox
            // 
            this.EarcTxCheckBox.AutoSize = true;
            this.EarcTxCheckBox.Location = new System.Drawing.Point(319, 36);
            this.EarcTxCheckBox.Name = "EarcTxCheckBox";
            this.EarcTxCheckBox.Size = new System.Drawing.Size(79, 30);
            this.EarcTxCheckBox.TabIndex = 30;
            this.EarcTxCheckBox.Text = "Use eARC \r\nAnalyzer";
            this.EarcTxCheckBox.UseVisualStyleBackColor = true;
            this.EarcTxCheckBox.CheckedChanged += new System.EventHandler(this.EarcTxCheckBox_CheckedChanged);
            // 
            // DiffEarcGroupBox
            // 
            this.DiffEarcGroupBox.Controls.Add(this.DiffEarcAddressTextBox);
            this.DiffEarcGroupBox.Controls.Add(this.Address);
            this.DiffEarcGroupBox.Controls.Add(this.UseDiffEarcCheckBox);
            this.DiffEarcGroupBox.Location = new System.Drawing.Point(12, 89);
            this.DiffEarcGroupBox.Name = "EthernetGroupBox";
            this.DiffEarcGroupBox.Size = new System.Drawing.Size(386, 97);
            this.DiffEarcGroupBox.TabIndex = 0;
            this.DiffEarcGroupBox.TabStop = false;
            this.DiffEarcGroupBox.Text = "Generator 1";
            // 
            // Address
            // 
            this.Address.AutoSize = true;
            this.Address.Location = new System.Drawing.Point(6, 54);
            this.Address.Name = "Address";
            this.Address.Size = new System.Drawing.Size(45, 13);
            this.Address.TabIndex = 1;
            this.Address.Text = "Address";
            // 
            // DiffEarcAddressTextBox
            // 
            this.DiffEarcAddressTextBox.Enabled = false;
            this.DiffEarcAddressTextBox.Location = new System.Drawing.Point(57, 51);
            this.DiffEarcAddressTextBox.Name = "EthernetAddressTextBox";
            this.DiffEarcAddressTextBox.Size = new System.Drawing.Size(313, 20);
            this.DiffEarcAddressTextBox.TabIndex = 2;
            // 
            // UseDiffEarcCheckBox
            // 
            this.UseDiffEarcCheckBox.AutoSize = true;
            this.UseDiffEarcCheckBox.Location = new System.Drawing.Point(9, 19);
            this.UseDiffEarcCheckBox.Name = "UseEthernetCheckBox";
            this.UseDiffEarcCheckBox.Size = new System.Drawing.Size(318, 17);
            this.UseDiffEarcCheckBox.TabIndex = 0;
            this.UseDiffEarcCheckBox.Text = "Use Ethernet (81150A or 81160A)/Differential eARC (81160A)";
            this.UseDiffEarcCheckBox.UseVisualStyleBackColor = true;
            this.UseDiffEarcCheckBox.CheckedChanged += new System.EventHandler(this.UseDiffEarcCheckBox_CheckedChanged);
            // 
            // ConnectionDialog
            // 
            this.AcceptButton = this.ConnectButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 439);
            this.Controls.Add(this.EarcTxCheckBox);
            this.Controls.Add(this.HEACeARCSelectionBox);
            this.Controls.Add(this.DsoGroupBox);
            this.Controls.Add(this.ConnectButton);
            this.Controls.Add(this.AudioGroupBox);
            this.Controls.Add(this.DiffEarcGroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ConnectionDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Instrument Connection";
            this.Load += new System.EventHandler(this.ConnectionDialog_Load);
            this.AudioGroupBox.ResumeLayout(false);
            this.AudioGroupBox.PerformLayout();
            this.DsoGroupBox.ResumeLayout(false);
            this.DsoGroupBox.PerformLayout();
            this.HEACeARCSelectionBox.ResumeLayout(false);
            this.DiffEarcGroupBox.ResumeLayout(false);
            this.DiffEarcGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.GroupBox AudioGroupBox;
        private System.Windows.Forms.TextBox AudioAddresstextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox UseAudioCheckBox;
        private TelbeRen.Controls.VFProgressButton ConnectButton;
        private System.Windows.Forms.GroupBox DsoGroupBox;
        private System.Windows.Forms.TextBox DsoTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox DsoCheckBox;
        private System.Windows.Forms.ComboBox ApplicationSelectionBox;
        private System.Windows.Forms.GroupBox HEACeARCSelectionBox;
        private System.Windows.Forms.ComboBox InstrumentSelectionBox;
        private System.Windows.Forms.CheckBox EarcTxCheckBox;
        private System.Windows.Forms.GroupBox DiffEarcGroupBox;
        private System.Windows.Forms.TextBox DiffEarcAddressTextBox;
        private System.Windows.Forms.Label Address;
        private System.Windows.Forms.CheckBox UseDiffEarcCheckBox;
    }
}
