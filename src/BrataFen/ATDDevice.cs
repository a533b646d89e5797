using System;
using System.IO;
using System.Text;

using HIDDEVICES;
using ValleTro;

namespace BrataFen
{
  /// <summary>
  /// The ATD on USB HID. A report is 65 bytes, the same both ways: [0] report id 0, [1] command,
  /// [2] Parameter, [3] HWVersion, [4] FWVersion, [5..6] TimeBetweenPrgChange and [7..8] TimeSnooze
  /// little-endian, [9] LedBlink, [10] LedDimmer, [11..17] RunProgram, [18..24] Frequence,
  /// [25..31] Force, [32..39] the serial number in ASCII, the rest 0.
  /// </summary>
  public class ATDDevice : HIDDevice
  {
    private const int VendorId = 0x04D8;
    private const int ProductId = 0x003F;
    private const int ReportLength = 65;

    private readonly LogUtility log;

    /// <summary>
    /// Raised from the reader thread for every report that the device sends.
    /// </summary>
    public event ATDChangedEventHandler OnButtonChanged;

    private ATDDevice()
    {
      log = new LogUtility(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ATD.log"));
      log.Ext(1, "ATD found");
    }

    public static ATDDevice FindATD()
    {
      return (ATDDevice)FindDevice(VendorId, ProductId, typeof(ATDDevice));
    }

    public void SendCommand(ATDCommands cmd)
    {
      SendCommand(cmd, new MotorControl());
    }

    public void SendCommand(ATDCommands cmd, MotorControl mc)
    {
      byte[] report = new byte[ReportLength];
      report[1] = (byte)cmd;
      report[2] = mc.Parameter;
      report[3] = mc.HWVersion;
      report[4] = mc.FWVersion;
      report[5] = (byte)mc.TimeBetweenPrgChange;
      report[6] = (byte)(mc.TimeBetweenPrgChange >> 8);
      report[7] = (byte)mc.TimeSnooze;
      report[8] = (byte)(mc.TimeSnooze >> 8);
      report[9] = mc.LedBlink;
      report[10] = mc.LedDimmer;
      mc.RunProgram.CopyTo(report, 11);
      mc.Frequence.CopyTo(report, 18);
      mc.Force.CopyTo(report, 25);
      Encoding.ASCII.GetBytes(mc.GetSerialNumber()).CopyTo(report, 32);
      Log("Send " + cmd + ", parameter " + mc.Parameter);
      Write(report);
    }

    protected override void HandleDataReceived(byte[] report)
    {
      ATDCommands cmd = (ATDCommands)report[1];
      MotorControl mc = new MotorControl();
      mc.Parameter = report[2];
      mc.HWVersion = report[3];
      mc.FWVersion = report[4];
      mc.TimeBetweenPrgChange = (short)(report[5] | report[6] << 8);
      mc.TimeSnooze = (short)(report[7] | report[8] << 8);
      mc.LedBlink = report[9];
      mc.LedDimmer = report[10];
      Array.Copy(report, 11, mc.RunProgram, 0, 7);
      Array.Copy(report, 18, mc.Frequence, 0, 7);
      Array.Copy(report, 25, mc.Force, 0, 7);
      mc.SetSerialNumber(Encoding.ASCII.GetString(report, 32, 8));
      Log("Received " + cmd + ", parameter " + mc.Parameter);
      if (OnButtonChanged != null)
      {
        OnButtonChanged(this, new ATDChangedEventArgs(cmd, mc));
      }
    }

    private void Log(string message)
    {
      // Commands are sent from the window's thread and replies come on the reader thread.
      lock (log)
      {
        log.Ext(0, message);
      }
    }
  }
}
