// Stand-in for HIDDEVICES' UsbAwareForm (see HIDDevice.cs): instead of Windows' device notifications,
// a timer on the window's thread watches the device folder while the window is open.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace HIDDEVICES
{
  public class UsbAwareForm : Form
  {
    private readonly Timer deviceTimer = new Timer();
    private string[] devices = new string[0];

    public UsbAwareForm()
    {
      deviceTimer.Interval = 250;
      deviceTimer.Tick += deviceTimer_Tick;
      // The handle is made at once, so that device events that come before the window is shown are
      // invoked on this thread.
      CreateHandle();
    }

    /// <summary>
    /// Called on the window's thread each time a device appears while the window is open.
    /// </summary>
    protected virtual void OnDeviceArrived(EventArgs args)
    {
    }

    protected override void OnHandleCreated(EventArgs e)
    {
      base.OnHandleCreated(e);
      devices = ListDevices();
      deviceTimer.Start();
    }

    protected override void OnHandleDestroyed(EventArgs e)
    {
      deviceTimer.Stop();
      base.OnHandleDestroyed(e);
    }

    private void deviceTimer_Tick(object sender, EventArgs e)
    {
      string[] present = ListDevices();
      bool arrived = present.Except(devices).Any();
      devices = present;
      if (arrived)
      {
        OnDeviceArrived(EventArgs.Empty);
      }
    }

    /// <summary>
    /// The device files with their times, so that a device plugged in again over a file left behind
    /// counts as new.
    /// </summary>
    private static string[] ListDevices()
    {
      string folder = HIDDevice.DeviceFolder;
      string[] files = Directory.Exists(folder) ? Directory.GetFiles(folder, "vid_*&pid_*") : new string[0];
      return files.Select(file => file + File.GetLastWriteTimeUtc(file).Ticks).ToArray();
    }
  }
}
