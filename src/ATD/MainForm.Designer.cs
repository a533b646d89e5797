namespace ATD
{
	partial class MainForm
	{
		/// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

		/// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
    {
      if( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

		#region Windows Form Designer generated code

		/// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.gbPrograms = new System.Windows.Forms.GroupBox();
      this.lbForceValue = new System.Windows.Forms.Label();
      this.lbSpeedValue = new System.Windows.Forms.Label();
      this.lbStrength = new System.Windows.Forms.Label();
      this.lbSpeed = new System.Windows.Forms.Label();
      this.tbForce = new System.Windows.Forms.TrackBar();
      this.tbFrequence = new System.Windows.Forms.TrackBar();
      this.cbRunProgram = new System.Windows.Forms.CheckBox();
      this.gbProgramNumber = new System.Windows.Forms.GroupBox();
      this.radioButton8 = new System.Windows.Forms.RadioButton();
      this.radioButton7 = new System.Windows.Forms.RadioButton();
      this.radioButton6 = new System.Windows.Forms.RadioButton();
      this.radioButton5 = new System.Windows.Forms.RadioButton();
      this.radioButton4 = new System.Windows.Forms.RadioButton();
      this.radioButton3 = new System.Windows.Forms.RadioButton();
      this.radioButton2 = new System.Windows.Forms.RadioButton();
      this.radioButton1 = new System.Windows.Forms.RadioButton();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.tslConnected = new System.Windows.Forms.ToolStripStatusLabel();
      this.tlsVersion = new System.Windows.Forms.ToolStripStatusLabel();
      this.gbGenericSettings = new System.Windows.Forms.GroupBox();
      this.cbLedBlink = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tbLedDimmer = new System.Windows.Forms.TrackBar();
      this.lbBoundryTimeToSnooze = new System.Windows.Forms.Label();
      this.lbBoundryTimeBetweenShifts = new System.Windows.Forms.Label();
      this.tbSnoozeTime = new System.Windows.Forms.TextBox();
      this.lbSnoozeTime = new System.Windows.Forms.Label();
      this.tbTimeToChange = new System.Windows.Forms.TextBox();
      this.lbTimeBetweenShifts = new System.Windows.Forms.Label();
      this.gbCommands = new System.Windows.Forms.GroupBox();
      this.btResetMotorValues = new System.Windows.Forms.Button();
      this.btStoreInATD = new System.Windows.Forms.Button();
      this.btReadFromATD = new System.Windows.Forms.Button();
      this.gbSerialNumber = new System.Windows.Forms.GroupBox();
      this.btSetSerialNumber = new System.Windows.Forms.Button();
      this.tbSerialNumber = new System.Windows.Forms.TextBox();
      this.gbPrograms.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbForce)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFrequence)).BeginInit();
      this.gbProgramNumber.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.gbGenericSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbLedDimmer)).BeginInit();
      this.gbCommands.SuspendLayout();
      this.gbSerialNumber.SuspendLayout();
      this.SuspendLayout();
      // 
      // gbPrograms
      // 
      this.gbPrograms.Controls.Add(this.lbForceValue);
      this.gbPrograms.Controls.Add(this.lbSpeedValue);
      this.gbPrograms.Controls.Add(this.lbStrength);
      this.gbPrograms.Controls.Add(this.lbSpeed);
      this.gbPrograms.Controls.Add(this.tbForce);
      this.gbPrograms.Controls.Add(this.tbFrequence);
      this.gbPrograms.Controls.Add(this.cbRunProgram);
      this.gbPrograms.Controls.Add(this.gbProgramNumber);
      resources.ApplyResources(this.gbPrograms, "gbPrograms");
      this.gbPrograms.Name = "gbPrograms";
      this.gbPrograms.TabStop = false;
      // 
      // lbForceValue
      // 
      resources.ApplyResources(this.lbForceValue, "lbForceValue");
      this.lbForceValue.Name = "lbForceValue";
      // 
      // lbSpeedValue
      // 
      resources.ApplyResources(this.lbSpeedValue, "lbSpeedValue");
      this.lbSpeedValue.Name = "lbSpeedValue";
      // 
      // lbStrength
      // 
      resources.ApplyResources(this.lbStrength, "lbStrength");
      this.lbStrength.Name = "lbStrength";
      // 
      // lbSpeed
      // 
      resources.ApplyResources(this.lbSpeed, "lbSpeed");
      this.lbSpeed.Name = "lbSpeed";
      // 
      // tbForce
      // 
      resources.ApplyResources(this.tbForce, "tbForce");
      this.tbForce.Maximum = 25;
      this.tbForce.Minimum = 1;
      this.tbForce.Name = "tbForce";
      this.tbForce.Value = 5;
      this.tbForce.ValueChanged += new System.EventHandler(this.tbForce_ValueChanged);
      // 
      // tbFrequence
      // 
      this.tbFrequence.LargeChange = 50;
      resources.ApplyResources(this.tbFrequence, "tbFrequence");
      this.tbFrequence.Maximum = 245;
      this.tbFrequence.Minimum = 1;
      this.tbFrequence.Name = "tbFrequence";
      this.tbFrequence.TickFrequency = 5;
      this.tbFrequence.Value = 1;
      this.tbFrequence.ValueChanged += new System.EventHandler(this.tbFrequence_ValueChanged);
      // 
      // cbRunProgram
      // 
      resources.ApplyResources(this.cbRunProgram, "cbRunProgram");
      this.cbRunProgram.Name = "cbRunProgram";
      this.cbRunProgram.UseVisualStyleBackColor = true;
      this.cbRunProgram.Click += new System.EventHandler(this.cbRunProgram_Click);
      // 
      // gbProgramNumber
      // 
      this.gbProgramNumber.Controls.Add(this.radioButton8);
      this.gbProgramNumber.Controls.Add(this.radioButton7);
      this.gbProgramNumber.Controls.Add(this.radioButton6);
      this.gbProgramNumber.Controls.Add(this.radioButton5);
      this.gbProgramNumber.Controls.Add(this.radioButton4);
      this.gbProgramNumber.Controls.Add(this.radioButton3);
      this.gbProgramNumber.Controls.Add(this.radioButton2);
      this.gbProgramNumber.Controls.Add(this.radioButton1);
      resources.ApplyResources(this.gbProgramNumber, "gbProgramNumber");
      this.gbProgramNumber.Name = "gbProgramNumber";
      this.gbProgramNumber.TabStop = false;
      // 
      // radioButton8
      // 
      resources.ApplyResources(this.radioButton8, "radioButton8");
      this.radioButton8.Checked = true;
      this.radioButton8.Name = "radioButton8";
      this.radioButton8.TabStop = true;
      this.radioButton8.UseVisualStyleBackColor = true;
      this.radioButton8.Click += new System.EventHandler(this.radioButton1_Click);
      // 
      // radioButton7
      // 
      resources.ApplyResources(this.radioButton7, "radioButton7");
      this.radioButton7.Name = "radioButton7";
      this.radioButton7.UseVisualStyleBackColor = true;
      this.radioButton7.Click += new System.EventHandler(this.radioButton1_Click);
      // 
      // radioButton6
      // 
      resources.ApplyResources(this.radioButton6, "radioButton6");
      this.radioButton6.Name = "radioButton6";
      this.radioButton6.UseVisualStyleBackColor = true;
      this.radioButton6.Click += new System.EventHandler(this.radioButton1_Click);
      // 
      // radioButton5
      // 
      resources.ApplyResources(this.radioButton5, "radioButton5");
      this.radioButton5.Name = "radioButton5";
      this.radioButton5.UseVisualStyleBackColor = true;
      this.radioButton5.Click += new System.EventHandler(this.radioButton1_Click);
      // 
      // radioButton4
      // 
      resources.ApplyResources(this.radioButton4, "radioButton4");
      this.radioButton4.Name = "radioButton4";
      this.radioButton4.UseVisualStyleBackColor = true;
      this.radioButton4.Click += new System.EventHandler(this.radioButton1_Click);
      // 
      // radioButton3
      // 
      resources.ApplyResources(this.radioButton3, "radioButton3");
      this.radioButton3.Name = "radioButton3";
      this.radioButton3.UseVisualStyleBackColor = true;
      this.radioButton3.Click += new System.EventHandler(this.radioButton1_Click);
      // 
      // radioButton2
      // 
      resources.ApplyResources(this.radioButton2, "radioButton2");
      this.radioButton2.Name = "radioButton2";
      this.radioButton2.UseVisualStyleBackColor = true;
      this.radioButton2.Click += new System.EventHandler(this.radioButton1_Click);
      // 
      // radioButton1
      // 
      resources.ApplyResources(this.radioButton1, "radioButton1");
      this.radioButton1.Name = "radioButton1";
      this.radioButton1.UseVisualStyleBackColor = true;
      this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslConnected,
            this.tlsVersion});
      resources.ApplyResources(this.statusStrip1, "statusStrip1");
      this.statusStrip1.Name = "statusStrip1";
      // 
      // tslConnected
      // 
      this.tslConnected.Name = "tslConnected";
      resources.ApplyResources(this.tslConnected, "tslConnected");
      // 
      // tlsVersion
      // 
      this.tlsVersion.Name = "tlsVersion";
      resources.ApplyResources(this.tlsVersion, "tlsVersion");
      // 
      // gbGenericSettings
      // 
      this.gbGenericSettings.Controls.Add(this.cbLedBlink);
      this.gbGenericSettings.Controls.Add(this.label1);
      this.gbGenericSettings.Controls.Add(this.tbLedDimmer);
      this.gbGenericSettings.Controls.Add(this.lbBoundryTimeToSnooze);
      this.gbGenericSettings.Controls.Add(this.lbBoundryTimeBetweenShifts);
      this.gbGenericSettings.Controls.Add(this.tbSnoozeTime);
      this.gbGenericSettings.Controls.Add(this.lbSnoozeTime);
      this.gbGenericSettings.Controls.Add(this.tbTimeToChange);
      this.gbGenericSettings.Controls.Add(this.lbTimeBetweenShifts);
      resources.ApplyResources(this.gbGenericSettings, "gbGenericSettings");
      this.gbGenericSettings.Name = "gbGenericSettings";
      this.gbGenericSettings.TabStop = false;
      // 
      // cbLedBlink
      // 
      resources.ApplyResources(this.cbLedBlink, "cbLedBlink");
      this.cbLedBlink.Name = "cbLedBlink";
      this.cbLedBlink.UseVisualStyleBackColor = true;
      this.cbLedBlink.Click += new System.EventHandler(this.cbLedBlink_Click);
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // tbLedDimmer
      // 
      resources.ApplyResources(this.tbLedDimmer, "tbLedDimmer");
      this.tbLedDimmer.Maximum = 60;
      this.tbLedDimmer.Minimum = 1;
      this.tbLedDimmer.Name = "tbLedDimmer";
      this.tbLedDimmer.TickFrequency = 2;
      this.tbLedDimmer.Value = 5;
      this.tbLedDimmer.ValueChanged += new System.EventHandler(this.tbLedDimmer_ValueChanged);
      // 
      // lbBoundryTimeToSnooze
      // 
      resources.ApplyResources(this.lbBoundryTimeToSnooze, "lbBoundryTimeToSnooze");
      this.lbBoundryTimeToSnooze.Name = "lbBoundryTimeToSnooze";
      // 
      // lbBoundryTimeBetweenShifts
      // 
      resources.ApplyResources(this.lbBoundryTimeBetweenShifts, "lbBoundryTimeBetweenShifts");
      this.lbBoundryTimeBetweenShifts.Name = "lbBoundryTimeBetweenShifts";
      // 
      // tbSnoozeTime
      // 
      resources.ApplyResources(this.tbSnoozeTime, "tbSnoozeTime");
      this.tbSnoozeTime.Name = "tbSnoozeTime";
      // 
      // lbSnoozeTime
      // 
      resources.ApplyResources(this.lbSnoozeTime, "lbSnoozeTime");
      this.lbSnoozeTime.Name = "lbSnoozeTime";
      // 
      // tbTimeToChange
      // 
      resources.ApplyResources(this.tbTimeToChange, "tbTimeToChange");
      this.tbTimeToChange.Name = "tbTimeToChange";
      // 
      // lbTimeBetweenShifts
      // 
      resources.ApplyResources(this.lbTimeBetweenShifts, "lbTimeBetweenShifts");
      this.lbTimeBetweenShifts.Name = "lbTimeBetweenShifts";
      // 
      // gbCommands
      // 
      this.gbCommands.Controls.Add(this.btResetMotorValues);
      this.gbCommands.Controls.Add(this.btStoreInATD);
      this.gbCommands.Controls.Add(this.btReadFromATD);
      resources.ApplyResources(this.gbCommands, "gbCommands");
      this.gbCommands.Name = "gbCommands";
      this.gbCommands.TabStop = false;
      // 
      // btResetMotorValues
      // 
      resources.ApplyResources(this.btResetMotorValues, "btResetMotorValues");
      this.btResetMotorValues.Name = "btResetMotorValues";
      this.btResetMotorValues.UseVisualStyleBackColor = true;
      this.btResetMotorValues.Click += new System.EventHandler(this.btResetMotorValues_Click);
      // 
      // btStoreInATD
      // 
      resources.ApplyResources(this.btStoreInATD, "btStoreInATD");
      this.btStoreInATD.Name = "btStoreInATD";
      this.btStoreInATD.UseVisualStyleBackColor = true;
      this.btStoreInATD.Click += new System.EventHandler(this.btStoreInATD_Click);
      // 
      // btReadFromATD
      // 
      resources.ApplyResources(this.btReadFromATD, "btReadFromATD");
      this.btReadFromATD.Name = "btReadFromATD";
      this.btReadFromATD.UseVisualStyleBackColor = true;
      this.btReadFromATD.Click += new System.EventHandler(this.btReadFromATD_Click);
      // 
      // gbSerialNumber
      // 
      this.gbSerialNumber.Controls.Add(this.btSetSerialNumber);
      this.gbSerialNumber.Controls.Add(this.tbSerialNumber);
      resources.ApplyResources(this.gbSerialNumber, "gbSerialNumber");
      this.gbSerialNumber.Name = "gbSerialNumber";
      this.gbSerialNumber.TabStop = false;
      // 
      // btSetSerialNumber
      // 
      resources.ApplyResources(this.btSetSerialNumber, "btSetSerialNumber");
      this.btSetSerialNumber.Name = "btSetSerialNumber";
      this.btSetSerialNumber.UseVisualStyleBackColor = true;
      this.btSetSerialNumber.Click += new System.EventHandler(this.btSetSerialNumber_Click);
      // 
      // tbSerialNumber
      // 
      resources.ApplyResources(this.tbSerialNumber, "tbSerialNumber");
      this.tbSerialNumber.Name = "tbSerialNumber";
      // 
      // MainForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gbSerialNumber);
      this.Controls.Add(this.gbCommands);
      this.Controls.Add(this.gbGenericSettings);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.gbPrograms);
      this.KeyPreview = true;
      this.Name = "MainForm";
      this.Shown += new System.EventHandler(this.MainForm_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
      this.gbPrograms.ResumeLayout(false);
      this.gbPrograms.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbForce)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbFrequence)).EndInit();
      this.gbProgramNumber.ResumeLayout(false);
      this.gbProgramNumber.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.gbGenericSettings.ResumeLayout(false);
      this.gbGenericSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbLedDimmer)).EndInit();
      this.gbCommands.ResumeLayout(false);
      this.gbSerialNumber.ResumeLayout(false);
      this.gbSerialNumber.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.GroupBox gbPrograms;
    private System.Windows.Forms.Label lbStrength;
    private System.Windows.Forms.Label lbSpeed;
    private System.Windows.Forms.TrackBar tbForce;
    private System.Windows.Forms.TrackBar tbFrequence;
    private System.Windows.Forms.CheckBox cbRunProgram;
    private System.Windows.Forms.GroupBox gbProgramNumber;
    private System.Windows.Forms.RadioButton radioButton7;
    private System.Windows.Forms.RadioButton radioButton6;
    private System.Windows.Forms.RadioButton radioButton5;
    private System.Windows.Forms.RadioButton radioButton4;
    private System.Windows.Forms.RadioButton radioButton3;
    private System.Windows.Forms.RadioButton radioButton2;
    private System.Windows.Forms.RadioButton radioButton1;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel tslConnected;
    private System.Windows.Forms.GroupBox gbGenericSettings;
    private System.Windows.Forms.Label lbBoundryTimeToSnooze;
    private System.Windows.Forms.Label lbBoundryTimeBetweenShifts;
    private System.Windows.Forms.TextBox tbSnoozeTime;
    private System.Windows.Forms.Label lbSnoozeTime;
    private System.Windows.Forms.TextBox tbTimeToChange;
    private System.Windows.Forms.Label lbTimeBetweenShifts;
    private System.Windows.Forms.GroupBox gbCommands;
    private System.Windows.Forms.Button btResetMotorValues;
    private System.Windows.Forms.Button btStoreInATD;
    private System.Windows.Forms.Button btReadFromATD;
    private System.Windows.Forms.ToolStripStatusLabel tlsVersion;
    private System.Windows.Forms.RadioButton radioButton8;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TrackBar tbLedDimmer;
    private System.Windows.Forms.CheckBox cbLedBlink;
    private System.Windows.Forms.Label lbForceValue;
    private System.Windows.Forms.Label lbSpeedValue;
    private System.Windows.Forms.GroupBox gbSerialNumber;
    private System.Windows.Forms.Button btSetSerialNumber;
    private System.Windows.Forms.TextBox tbSerialNumber;
	}
}
