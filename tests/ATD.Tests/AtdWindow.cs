using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AtdHardware;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ATD.Tests
{
  /// <summary>
  /// The real MainForm with the ATD stand-in, run in this process, in a device folder of the test's
  /// own. Message boxes are closed as they open and their texts kept in Messages.
  /// </summary>
  public sealed class AtdWindow : IDisposable
  {
    public readonly List<string> Messages = new List<string>();
    public MainForm Form;
    public AtdStandIn Device;
    private readonly string deviceFolder = Path.Combine(Path.GetTempPath(), "atd-tests-" + Guid.NewGuid());
    private readonly System.Windows.Forms.Timer messageTimer = new System.Windows.Forms.Timer();

    /// <summary>
    /// Called at each tick of the message timer.
    /// </summary>
    public Action Tick;

    public AtdWindow(bool plugged, bool open = true)
    {
      Directory.CreateDirectory(deviceFolder);
      Environment.SetEnvironmentVariable("HIDDEVICES_DIR", deviceFolder);
      messageTimer.Interval = 20;
      messageTimer.Tick += CloseMessageBoxes;
      messageTimer.Start();
      if (plugged)
      {
        Plug();
      }
      if (!open)
      {
        return;
      }
      Form = new MainForm();
      Form.Show();
      if (plugged)
      {
        WaitFor(() => Get<Button>("btStoreInATD").Enabled);
      }
    }

    public static string LogText
    {
      get { return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ATD.log")); }
    }

    public string Status
    {
      get { return Get<StatusStrip>("statusStrip1").Items["tslConnected"].Text; }
    }

    public string Version
    {
      get { return Get<StatusStrip>("statusStrip1").Items["tlsVersion"].Text; }
    }

    public T Get<T>(string name) where T : Control
    {
      return (T)Form.Controls.Find(name, true).Single();
    }

    public void Plug()
    {
      Device = new AtdStandIn();
      Device.Plug();
    }

    public void Unplug()
    {
      Device.Unplug();
      Device = null;
      WaitFor(() => Status == "No ATD found");
    }

    /// <summary>
    /// Clicks a check box or a radio button as the mouse does.
    /// </summary>
    public void Click(Control control)
    {
      typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Types a key with Alt into the named control, as from the keyboard.
    /// </summary>
    public void AltKey(string controlName, string key)
    {
      Process.Start("xdotool", "key --window " + Get<Control>(controlName).Handle + " alt+" + key).WaitForExit();
    }

    /// <summary>
    /// Asks the device again and waits for its reply.
    /// </summary>
    public void Read()
    {
      Get<Button>("btReadFromATD").PerformClick();
      WaitFor(() => Get<Button>("btStoreInATD").Enabled);
    }

    public void WaitFor(Func<bool> condition)
    {
      DateTime end = DateTime.Now.AddSeconds(10);
      while (!condition())
      {
        Assert.True(DateTime.Now < end, "timed out");
        Application.DoEvents();
        Thread.Sleep(10);
      }
    }

    private void CloseMessageBoxes(object sender, EventArgs e)
    {
      foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray())
      {
        // Mono's message box keeps its text in this field.
        Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
        box.Close();
      }
      if (Tick != null)
      {
        Tick();
      }
    }

    public void Dispose()
    {
      if (Device != null)
      {
        Unplug();
      }
      messageTimer.Dispose();
      if (Form != null)
      {
        Form.Dispose();
      }
      Directory.Delete(deviceFolder, true);
    }
  }
}
