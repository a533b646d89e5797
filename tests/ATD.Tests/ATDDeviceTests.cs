/*
 * Checks ATDDevice's report layout against a bare loopback listener that plays the device. A
 * MotorControl is sent and the 65 raw bytes are compared with the expected offsets. The same bytes
 * then go back as a GetMotorValues reply and are checked as decoded through OnButtonChanged.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BrataFen;
using Xunit;

namespace ATD.Tests
{
  public class ATDDeviceTests
  {
    [Fact]
    public void ReportsCarryTheValuesAtTheirOffsetsBothWays()
    {
      string folder = Path.Combine(Path.GetTempPath(), "atd-tests-" + Guid.NewGuid());
      Directory.CreateDirectory(folder);
      // Set before FindATD, which looks for the device file in this folder.
      Environment.SetEnvironmentVariable("HIDDEVICES_DIR", folder);
      TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      File.WriteAllText(Path.Combine(folder, "vid_04d8&pid_003f"), ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
      ATDDevice atd = ATDDevice.FindATD();
      using (TcpClient device = listener.AcceptTcpClient())
      {
        MotorControl sent = new MotorControl();
        sent.Parameter = 3;
        // 3600 is 0x0E10, so it must arrive low byte first as 0x10, 0x0E at bytes 5 and 6; 7200 is
        // 0x1C20 and gives 0x20, 0x1C at bytes 7 and 8.
        sent.TimeBetweenPrgChange = 3600;
        sent.TimeSnooze = 7200;
        sent.LedBlink = 1;
        sent.LedDimmer = 45;
        // Array slots at both ends test the offsets: RunProgram[6] lands at 11 + 6 = 17,
        // Frequence[0] at 18 and Force[6] at 25 + 6 = 31.
        sent.RunProgram[6] = 1;
        sent.Frequence[0] = 20;
        sent.Force[6] = 23;
        sent.SetSerialNumber("26120042");
        atd.SendCommand(ATDCommands.SetToleranceValues, sent);

        byte[] report = new byte[65];
        // TCP may deliver a report in pieces, so reading goes on until all 65 bytes are in.
        for (int read = 0; read < 65; )
        {
          read += device.GetStream().Read(report, read, 65 - read);
        }
        byte[] expected = new byte[65];
        new byte[] { 0, 2, 3, 0, 0, 0x10, 0x0E, 0x20, 0x1C, 1, 45, 0, 0, 0, 0, 0, 0, 1, 20 }.CopyTo(expected, 0);
        expected[31] = 23;
        // The ASCII codes of the serial number set above, at bytes 32 to 39.
        new byte[] { 0x32, 0x36, 0x31, 0x32, 0x30, 0x30, 0x34, 0x32 }.CopyTo(expected, 32);
        Assert.Equal(expected, report);

        ATDChangedEventArgs received = null;
        ManualResetEvent arrived = new ManualResetEvent(false);
        // The handler runs on ATDDevice's reader thread, so the test waits on an event. It is
        // subscribed before the reply is written, so the reply can't be raised unseen.
        atd.OnButtonChanged += (sender, args) => { received = args; arrived.Set(); };
        // The sent report is reused, so every value must decode back to what was set; only the
        // command and the two versions change.
        report[1] = 1;
        report[3] = 1;
        report[4] = 2;
        device.GetStream().Write(report, 0, 65);
        Assert.True(arrived.WaitOne(5000));
        Assert.Equal(ATDCommands.GetMotorValues, received.atdCmd);
        MotorControl values = received.mtrControl;
        Assert.Equal(new object[] { (byte)1, (byte)2, (short)3600, (short)7200, (byte)1, (byte)45, "26120042" },
          new object[] { values.HWVersion, values.FWVersion, values.TimeBetweenPrgChange, values.TimeSnooze, values.LedBlink, values.LedDimmer, values.GetSerialNumber() });
        Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 1 }, values.RunProgram);
        Assert.Equal(new byte[] { 20, 0, 0, 0, 0, 0, 0 }, values.Frequence);
        Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 23 }, values.Force);
      }
      listener.Stop();
      Directory.Delete(folder, true);
    }
  }
}
