// Stand-in for the ATD hardware, which can't be had here: not the device's firmware, only a plain
// device that keeps its values and answers the ATD's reports. Started, it plugs itself into the
// HIDDEVICES stand-in's device folder (HIDDEVICES_DIR, by default hiddevices in the temp folder) as
// vid_04d8&pid_003f; Ctrl+C unplugs it. It prints a line for each report that it receives.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace AtdHardware
{
  public class AtdStandIn
  {
    private const int ReportLength = 65;
    private static readonly string[] Commands = { "0", "GetMotorValues", "SetToleranceValues", "ReadPrg",
      "SetSpeed", "SetForce", "ResetMotorValues", "SetLedValue", "SetSerialNumber" };

    // The values at start, laid out as in a report: hardware 1, firmware 2, 900 s between program
    // changes, 1800 s snooze, LED blink 1, dimmer 30, run flags, speeds, forces, serial 00000000.
    private static readonly byte[] StartValues = {
      0, 0, 0, 1, 2, 0x84, 0x03, 0x08, 0x07, 1, 30,
      1, 1, 1, 1, 1, 1, 1,
      20, 40, 60, 80, 100, 120, 140,
      5, 8, 11, 14, 17, 20, 23,
      (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0', (byte)'0' };

    private readonly byte[] values = new byte[ReportLength];
    private TcpListener listener;
    private TcpClient client;
    private string deviceFile;

    public AtdStandIn()
    {
      StartValues.CopyTo(values, 0);
    }

    public static void Main()
    {
      AtdStandIn atd = new AtdStandIn();
      ManualResetEvent unplug = new ManualResetEvent(false);
      Console.CancelKeyPress += (sender, e) => { e.Cancel = true; unplug.Set(); };
      atd.Plug();
      Console.WriteLine("ATD plugged in as " + atd.deviceFile + "; Ctrl+C unplugs it");
      unplug.WaitOne();
      atd.Unplug();
      Console.WriteLine("ATD unplugged");
    }

    /// <summary>
    /// Listens on a free loopback port and puts the device file, written then renamed, in place.
    /// </summary>
    public void Plug()
    {
      listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      string folder = Environment.GetEnvironmentVariable("HIDDEVICES_DIR") ?? Path.Combine(Path.GetTempPath(), "hiddevices");
      Directory.CreateDirectory(folder);
      deviceFile = Path.Combine(folder, "vid_04d8&pid_003f");
      string newFile = Path.Combine(folder, "~vid_04d8&pid_003f");
      File.WriteAllText(newFile, ((IPEndPoint)listener.LocalEndpoint).Port.ToString());
      File.Delete(deviceFile);
      File.Move(newFile, deviceFile);
      Thread server = new Thread(Serve);
      server.IsBackground = true;
      server.Start();
    }

    public void Unplug()
    {
      File.Delete(deviceFile);
      listener.Stop();
      // The connection is forgotten under the same lock once the program has gone.
      lock (values)
      {
        if (client != null)
        {
          client.Client.Shutdown(SocketShutdown.Both);
          client.Close();
        }
      }
    }

    private void Serve()
    {
      try
      {
        while (true)
        {
          client = listener.AcceptTcpClient();
          NetworkStream stream = client.GetStream();
          byte[] report = new byte[ReportLength];
          try
          {
            while (ReadReport(stream, report))
            {
              Answer(report, stream);
            }
          }
          catch (IOException)
          {
            // The program went away; wait for the next one.
          }
          lock (values)
          {
            client.Close();
            client = null;
          }
        }
      }
      catch (SocketException)
      {
      }
      catch (ObjectDisposedException)
      {
      }
    }

    private static bool ReadReport(Stream stream, byte[] report)
    {
      for (int read = 0; read < ReportLength; )
      {
        int count = stream.Read(report, read, ReportLength - read);
        if (count == 0)
        {
          return false;
        }
        read += count;
      }
      return true;
    }

    private void Answer(byte[] report, Stream stream)
    {
      byte command = report[1];
      byte parameter = report[2];
      // values[2] holds the current program, 0 for none.
      byte program = values[2];
      Console.WriteLine(Commands[command % Commands.Length] + ", parameter " + parameter);
      switch (command)
      {
        case 1:
          values[1] = command;
          stream.Write(values, 0, ReportLength);
          break;
        case 2:
          // Times, LED blink and dimmer, run flags, speeds and forces.
          Array.Copy(report, 5, values, 5, 27);
          break;
        case 3:
          values[2] = parameter;
          break;
        case 4:
          if (program > 0)
          {
            values[17 + program] = parameter;
          }
          break;
        case 5:
          if (program > 0)
          {
            values[24 + program] = parameter;
          }
          break;
        case 6:
          Array.Copy(StartValues, 11, values, 11, 21);
          break;
        case 7:
          values[10] = parameter;
          break;
        case 8:
          Array.Copy(report, 32, values, 32, 8);
          break;
      }
    }
  }
}
