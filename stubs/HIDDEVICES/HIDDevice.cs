// Stand-in for the Windows HID library HIDDEVICES, which no registry serves and which needs Windows'
// HID API. A device that is present is a file in the device folder (the environment variable
// HIDDEVICES_DIR, by default hiddevices in the temp folder) named vid_xxxx&pid_yyyy, whose text is
// the TCP port on the loopback address where the device listens; reports cross as blocks of 65 bytes.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace HIDDEVICES
{
  public abstract class HIDDevice
  {
    private const int ReportLength = 65;

    private NetworkStream stream;

    /// <summary>
    /// Raised once, from the reader thread, when the device goes away.
    /// </summary>
    public event EventHandler OnDeviceRemoved;

    internal static string DeviceFolder
    {
      get
      {
        return Environment.GetEnvironmentVariable("HIDDEVICES_DIR") ?? Path.Combine(Path.GetTempPath(), "hiddevices");
      }
    }

    /// <summary>
    /// Returns a new, connected instance of oType for the device, or null when it is not there.
    /// </summary>
    public static HIDDevice FindDevice(int nVid, int nPid, Type oType)
    {
      string deviceFile = Path.Combine(DeviceFolder, string.Format("vid_{0:x4}&pid_{1:x4}", nVid, nPid));
      TcpClient client = new TcpClient();
      try
      {
        client.Connect(IPAddress.Loopback, int.Parse(File.ReadAllText(deviceFile)));
      }
      catch (Exception)
      {
        // No device file, or nothing listening behind it.
        client.Close();
        return null;
      }
      HIDDevice device = (HIDDevice)Activator.CreateInstance(oType, true);
      device.stream = client.GetStream();
      Thread reader = new Thread(device.ReadReports);
      reader.IsBackground = true;
      reader.Start();
      return device;
    }

    protected void Write(byte[] report)
    {
      try
      {
        stream.Write(report, 0, report.Length);
      }
      catch (IOException)
      {
        // The device is gone; the reader thread reports it.
      }
      catch (ObjectDisposedException)
      {
        // The reader thread has closed the connection and is reporting the device gone.
      }
    }

    /// <summary>
    /// Called from the reader thread for each input report.
    /// </summary>
    protected virtual void HandleDataReceived(byte[] report)
    {
    }

    private void ReadReports()
    {
      while (true)
      {
        byte[] report = new byte[ReportLength];
        int read = 0;
        try
        {
          while (read < ReportLength)
          {
            int count = stream.Read(report, read, ReportLength - read);
            if (count == 0)
            {
              break;
            }
            read += count;
          }
        }
        catch (IOException)
        {
        }
        if (read < ReportLength)
        {
          break;
        }
        HandleDataReceived(report);
      }
      stream.Close();
      if (OnDeviceRemoved != null)
      {
        OnDeviceRemoved(this, EventArgs.Empty);
      }
    }
  }
}
