/*
 * Drives one USB-attached ATD device. The form looks for it when it is built and again when a
 * device arrives, asks it for its motor values, and fills the controls from the reply, which comes
 * back through ATDChanged. That reply's MotorControl, kept in mtrCtrl, is the state everything
 * shares: the program radio buttons, track bars and check boxes edit its per-program arrays and
 * fields, and several edits are sent at once as commands that carry one Parameter byte. Controls
 * are enabled only after a GetMotorValues reply, and disabled again when the device is removed.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using HIDDEVICES;
using BrataFen;
using Resource = ATD.Properties.Resources;

namespace ATD
{
	public partial class MainForm : UsbAwareForm
	{
    /// <summary>
    /// Null while no device is held; each handler checks it before SendCommand.
    /// </summary>
    private ATDDevice atdDevice;
    private int firmwareVersion;
    private int hardwareVersion;
    /// <summary>
    /// Program number 1 to 7, used minus one as an index into mtrCtrl's per-program arrays; 0 means
    /// no program, so the slider and check box handlers then only update labels.
    /// </summary>
    private int currentProgram;
    /// <summary>
    /// Set only from a GetMotorValues reply; handlers change this object and pass the whole object
    /// with each command.
    /// </summary>
    private MotorControl mtrCtrl;

    public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

      // Leaves the controls disabled until the device answers.
      CheckIfATDPresent();

      currentProgram = 0;

		}

    private void MainForm_Shown(object sender, EventArgs e)
    {
      // Append Version to Title
      this.Text += " " + Application.ProductVersion;
      lbSpeedValue.Text = tbFrequence.Value.ToString();
      lbForceValue.Text = tbForce.Value.ToString();
      SetupSerialNumber();
    }

    private void EnableButtons(bool enable)
    {
      btReadFromATD.Enabled = enable;
      tbTimeToChange.Enabled = enable;
      tbSnoozeTime.Enabled = enable;
      tbForce.Enabled = enable;
      tbFrequence.Enabled = enable;
      radioButton1.Enabled = enable;
      radioButton2.Enabled = enable;
      radioButton3.Enabled = enable;
      radioButton4.Enabled = enable;
      radioButton5.Enabled = enable;
      radioButton6.Enabled = enable;
      radioButton7.Enabled = enable;
      radioButton8.Enabled = enable;
      btReadFromATD.Enabled = enable;
      btStoreInATD.Enabled = enable;
      cbRunProgram.Enabled = enable;
      btResetMotorValues.Enabled = enable;
      cbLedBlink.Enabled = enable;
      gbSerialNumber.Enabled = enable;
     
    }
    private void CheckIfATDPresent()
    {
      EnableButtons(false);
      // The handlers are attached before GetMotorValues is sent, so ATDChanged is already in place
      // when the reply arrives.
      atdDevice = ATDDevice.FindATD();
      if (atdDevice != null)
      {
        atdDevice.OnDeviceRemoved += atdDevice_OnDeviceRemoved;

        tslConnected.Text = Resource.MsgConnected;
        atdDevice.OnButtonChanged += ATDChanged;
        atdDevice.SendCommand(ATDCommands.GetMotorValues);
      }
      else
      {
        tslConnected.Text = Resource.MsgNoATDFound;
        tlsVersion.Text = "";
        MessageBox.Show(Resource.MsgPleaseConnect);
      }
    }

    private void ATDChanged(object sender, ATDChangedEventArgs args)
    {
      // Device events can come from another thread; the call is repeated on the window's thread
      // because it touches controls.
      if (InvokeRequired)
      {
        Invoke(new ATDChangedEventHandler(ATDChanged), new object[] { sender, args });
        return;
      }
        ATDCommands cmd = args.atdCmd;

        switch (cmd)
        {
          case ATDCommands.GetMotorValues:
            mtrCtrl = args.mtrControl;
            firmwareVersion = mtrCtrl.FWVersion;
            hardwareVersion = mtrCtrl.HWVersion;
            tlsVersion.Text = hardwareVersion.ToString() + "." + firmwareVersion.ToString() + " " + mtrCtrl.GetSerialNumber();
            // The device keeps times in seconds and the boxes show minutes by integer division:
            // 3600 shows 60, 90 shows 1.
            tbTimeToChange.Text = Convert.ToString(mtrCtrl.TimeBetweenPrgChange / 60);
            tbSnoozeTime.Text = Convert.ToString(mtrCtrl.TimeSnooze / 60);
            cbLedBlink.Checked = mtrCtrl.LedBlink == 0 ? false : true;
            // Disabled while Value is set, so tbLedDimmer_ValueChanged returns early and does not
            // send the value it just read back to the device.
            tbLedDimmer.Enabled = false;
            tbLedDimmer.Value = mtrCtrl.LedDimmer;
            // Setting Checked does not raise Click, so currentProgram is not changed here.
            radioButton8.Checked = true;
            EnableButtons(true);
            tbLedDimmer.Enabled = true;
            break;
        }
      }


    protected override void OnDeviceArrived(EventArgs args)
    {
      base.OnDeviceArrived(args);

      // A device is looked for only when none is held, so a second arrival leaves the current one
      // in place.
      if (atdDevice == null)
      {
        // Check If Device is ATD
        CheckIfATDPresent();
      }
    }

    private void atdDevice_OnDeviceRemoved(object sender, EventArgs e)
    {
      if (InvokeRequired)
      {
        Invoke(new EventHandler(atdDevice_OnDeviceRemoved), new object[] { sender, e });
        return;
      }
      // Cleared on the window's thread, so that no handler there loses the device between its check
      // and its SendCommand.
      atdDevice = null;
      tslConnected.Text = Resource.MsgNoATDFound;
      tlsVersion.Text = "";
      EnableButtons(false);
    }

    private void btReadFromATD_Click(object sender, EventArgs e)
    {
      if (atdDevice != null)
      {
        atdDevice.SendCommand(ATDCommands.GetMotorValues);
        // The controls come back when the reply reaches ATDChanged.
        EnableButtons(false);
      }

    }

    private void btStoreInATD_Click(object sender, EventArgs e)
    {
      short time;

      try
      {
        time = Convert.ToInt16(tbTimeToChange.Text);
      }
      catch (Exception)
      {
        MessageBox.Show(Resource.MsgInvalidNumberTimeToChange);
        tbTimeToChange.Focus();
        return;
      }
      // The range is checked before scaling to seconds: 60 minutes becomes 3600, which fits in a
      // short.
      if (time < 1 || time > 60)
      {
        MessageBox.Show(Resource.MsgInvalidNumberTimeToChangeBoundry);
        tbTimeToChange.Focus();
        return;
      }
      mtrCtrl.TimeBetweenPrgChange = (short)(time * 60);

      try
      {
        time = Convert.ToInt16(tbSnoozeTime.Text);
      }
      catch (Exception)
      {
        MessageBox.Show(Resource.MsgInvalidNumberTimeToSnooze);
        tbSnoozeTime.Focus();
        return;
      }
      // 120 minutes becomes 7200 seconds.
      if (time < 1 || time > 120)
      {
        MessageBox.Show(Resource.MsgInvalidNumberTimeToSnoozeBoundry);
        tbSnoozeTime.Focus();
        return;
      }
      mtrCtrl.TimeSnooze = (short)(time * 60);

      if (atdDevice != null)
      {
        atdDevice.SendCommand(ATDCommands.SetToleranceValues, mtrCtrl);
      }
    }

    private void radioButton1_Click(object sender, EventArgs e)
    {
      // All eight buttons share this handler; with radioButton8 checked, progNo stays 0.
      int progNo = 0;
      // check witch button is pressed
      if (radioButton1.Checked) progNo = 1;
      if (radioButton2.Checked) progNo = 2;
      if (radioButton3.Checked) progNo = 3;
      if (radioButton4.Checked) progNo = 4;
      if (radioButton5.Checked) progNo = 5;
      if (radioButton6.Checked) progNo = 6;
      if (radioButton7.Checked) progNo = 7;

      ShowProgram(progNo);
    }

    private void ShowProgram(int prg)
    {

      currentProgram = prg;

      // Program 0 has no array slot, so the controls keep their values, but ReadPrg is still sent
      // with Parameter 0.
      if (prg > 0)
      {
        // currentProgram is set above first, so when a Value here differs from the old one, the
        // ValueChanged handlers store it into this program's slot and send SetSpeed or SetForce.
        cbRunProgram.Checked = mtrCtrl.RunProgram[prg - 1] == 0 ? false : true;
        tbFrequence.Value = mtrCtrl.Frequence[prg - 1];
        tbForce.Value = mtrCtrl.Force[prg - 1];

      }

      if (atdDevice != null)
      {
        mtrCtrl.Parameter = (Byte)prg;
        atdDevice.SendCommand(ATDCommands.ReadPrg, mtrCtrl);
      }

    }

    private void tbForce_ValueChanged(object sender, EventArgs e)
    {

      if (currentProgram > 0)
      {
        mtrCtrl.Force[currentProgram - 1] = (Byte)tbForce.Value;
       
        if (atdDevice != null)
        {
          // Parameter carries the new force value; the rest of mtrCtrl goes along with it.
          mtrCtrl.Parameter = (Byte)tbForce.Value;
          atdDevice.SendCommand(ATDCommands.SetForce, mtrCtrl);
        }
      }
      lbForceValue.Text = tbForce.Value.ToString();
    }

    private void tbFrequence_ValueChanged(object sender, EventArgs e)
    {

      if (currentProgram > 0)
      {
        mtrCtrl.Frequence[currentProgram - 1] = (Byte)tbFrequence.Value;
        if (atdDevice != null)
        {
          mtrCtrl.Parameter = (Byte)tbFrequence.Value;
          atdDevice.SendCommand(ATDCommands.SetSpeed, mtrCtrl);
        }
      }
      lbSpeedValue.Text = tbFrequence.Value.ToString();
    }

    private void cbRunProgram_Click(object sender, EventArgs e)
    {
      if (currentProgram > 0)
      {
        // Stored only in mtrCtrl; no command is sent here.
        mtrCtrl.RunProgram[currentProgram - 1] = cbRunProgram.Checked ? (Byte)1 : (Byte)0;
      }
    }

    private void btResetMotorValues_Click(object sender, EventArgs e)
    {
      if (atdDevice != null)
      {
        // The current frequency goes along as Parameter.
        mtrCtrl.Parameter = (Byte)tbFrequence.Value;
        atdDevice.SendCommand(ATDCommands.ResetMotorValues, mtrCtrl);
      }
    }

    private void tbLedDimmer_ValueChanged(object sender, EventArgs e)
    {
      // Skips values set while the control is disabled in ATDChanged, and any change before a
      // reply has set mtrCtrl.
      if (!tbLedDimmer.Enabled || mtrCtrl == null)
        return;

      mtrCtrl.LedDimmer = (byte)tbLedDimmer.Value;
      if (atdDevice != null)
      {
        mtrCtrl.Parameter = (byte)tbLedDimmer.Value;
        atdDevice.SendCommand(ATDCommands.SetLedValue, mtrCtrl);
      }
    }

    private void cbLedBlink_Click(object sender, EventArgs e)
    {
      // Stored only in mtrCtrl, as 1 or 0, with no command sent.
      mtrCtrl.LedBlink = 0;
      if (cbLedBlink.Checked)
      {
        mtrCtrl.LedBlink = 1;
      }
    }

    private void btSetSerialNumber_Click(object sender, EventArgs e)
    {
      // Only the length is checked, not the characters.
      if (tbSerialNumber.Text.Length != 8)
      {
        MessageBox.Show(Resource.MsgSerialNumberFail);
        tbSerialNumber.Focus();

        return;
      }

      if (atdDevice != null)
      {
        mtrCtrl.SetSerialNumber(tbSerialNumber.Text);
        atdDevice.SendCommand(ATDCommands.SetSerialNumber, mtrCtrl);
      }
      // The ini counter is raised and saved even when no device is attached, and the box is
      // refilled with the next number.
      int currentNumber = Convert.ToInt16(TCGeneric.Ini.GetIniValue("Global", "CurrentSN"));
      TCGeneric.Ini.SetIniValue("Global", "CurrentSN", (++currentNumber).ToString());
      TCGeneric.Ini.Save();
      SetupSerialNumber();
    }

    private void SetupSerialNumber()
    {
      DateTime dt = DateTime.Now;

      int currentNumber = Convert.ToInt16(TCGeneric.Ini.GetIniValue("Global", "CurrentSN"));

      // Two-digit year, two-digit month and a counter padded to four digits, so a counter of 42
      // ends the text with 0042 and gives the 8 characters that btSetSerialNumber_Click needs.
      tbSerialNumber.Text = dt.ToString("yy") + dt.ToString("MM") + currentNumber.ToString("D4");

	  }

    private void MainForm_KeyDown(object sender, KeyEventArgs e)
    {
      // KeyPreview is set on the form, so Alt+S or Alt+O reaches this handler even when a child
      // control has focus, and it shows or hides the serial number group.
      if (e.Alt)
      {
        switch(e.KeyCode)
        {
          case Keys.S :
          case Keys.O :
            gbSerialNumber.Visible = !gbSerialNumber.Visible;
          break;
        }
      }
    }
  }
}
