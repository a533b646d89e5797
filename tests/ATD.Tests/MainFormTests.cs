using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TCGeneric;
using Xunit;

namespace ATD.Tests
{
  public class MainFormTests
  {
    [Fact]
    public void MainOpensTheWindowTitledATDAndTheVersion()
    {
      using (AtdWindow window = new AtdWindow(false, false))
      {
        string title = null;
        // Main blocks in its own message loop until the window closes. The message timer keeps
        // ticking inside that loop, so Tick is what records the title and closes the window once
        // it is visible.
        window.Tick = () =>
        {
          MainForm form = Application.OpenForms.OfType<MainForm>().SingleOrDefault(shown => shown.Visible);
          if (form != null)
          {
            title = form.Text;
            form.Close();
          }
        };
        typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
        Assert.Equal("ATD " + typeof(MainForm).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, title);
      }
    }

    [Fact]
    public void StartWithTheATDShowsItsValues()
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        Assert.Equal("ATD connected", window.Status);
        Assert.Equal("1.2 00000000", window.Version);
        Assert.Equal("15", window.Get<TextBox>("tbTimeToChange").Text);
        Assert.Equal("30", window.Get<TextBox>("tbSnoozeTime").Text);
        Assert.Equal(30, window.Get<TrackBar>("tbLedDimmer").Value);
        Assert.True(window.Get<RadioButton>("radioButton1").Enabled);
        Assert.Empty(window.Messages);
        // Loading the dimmer's value does not send it back.
        Assert.DoesNotContain("SetLedValue", AtdWindow.LogText);
      }
    }

    [Fact]
    public void StartWithoutTheATDAsksToConnectIt()
    {
      using (AtdWindow window = new AtdWindow(false))
      {
        Assert.Equal("No ATD found", window.Status);
        // Without a device the window opens a message box, which AtdWindow's timer closes and
        // records.
        Assert.Equal(new[] { "Please connect the ATD." }, window.Messages);
        Assert.False(window.Get<Button>("btReadFromATD").Enabled);
      }
    }

    [Fact]
    public void ReadFromATDShowsTheDeviceValuesAgain()
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        window.Get<TextBox>("tbTimeToChange").Text = "5";
        // PerformClick only sends the request. The store button stays disabled until the reply
        // arrives on the reader thread, and WaitFor pumps the window's messages meanwhile.
        window.Get<Button>("btReadFromATD").PerformClick();
        Assert.False(window.Get<Button>("btStoreInATD").Enabled);
        window.WaitFor(() => window.Get<Button>("btStoreInATD").Enabled);
        // The device's 900 s overwrite the unsaved 5.
        Assert.Equal("15", window.Get<TextBox>("tbTimeToChange").Text);
        Assert.Equal("1.2 00000000", window.Version);
      }
    }

    [Fact]
    public void PickingAProgramShowsItAndTellsTheATD()
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        window.Click(window.Get<RadioButton>("radioButton3"));
        // Program 3 is index 2 of each array: speed 60, force 11, run flag 1.
        Assert.Equal(60, window.Get<TrackBar>("tbFrequence").Value);
        Assert.Equal(11, window.Get<TrackBar>("tbForce").Value);
        Assert.True(window.Get<CheckBox>("cbRunProgram").Checked);
        window.Click(window.Get<RadioButton>("radioButton8"));
        window.WaitFor(() => AtdWindow.LogText.Contains("Send ReadPrg, parameter 0"));
        Assert.Contains("Send ReadPrg, parameter 3", AtdWindow.LogText);
      }
    }

    [Fact]
    public void SpeedAndForceGoToThePickedProgram()
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        window.Click(window.Get<RadioButton>("radioButton3"));
        window.Get<TrackBar>("tbFrequence").Value = 90;
        window.Get<TrackBar>("tbForce").Value = 15;
        Assert.Equal("90", window.Get<Label>("lbSpeedValue").Text);
        Assert.Equal("15", window.Get<Label>("lbForceValue").Text);
        // After the read, program 2 still shows its start speed 40 and program 3 the new values,
        // so only the picked program was changed.
        window.Read();
        window.Click(window.Get<RadioButton>("radioButton2"));
        Assert.Equal(40, window.Get<TrackBar>("tbFrequence").Value);
        window.Click(window.Get<RadioButton>("radioButton3"));
        Assert.Equal(90, window.Get<TrackBar>("tbFrequence").Value);
        Assert.Equal(15, window.Get<TrackBar>("tbForce").Value);
      }
    }

    [Fact]
    public void StoreSendsTheSettingsWithTheTimesInSeconds()
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        // Each click flips a start flag of 1 to 0: program 2's run flag and the LED blink.
        window.Click(window.Get<RadioButton>("radioButton2"));
        window.Click(window.Get<CheckBox>("cbRunProgram"));
        window.Click(window.Get<CheckBox>("cbLedBlink"));
        window.Get<TextBox>("tbTimeToChange").Text = "20";
        window.Get<TextBox>("tbSnoozeTime").Text = "45";
        window.Get<Button>("btStoreInATD").PerformClick();
        window.Read();
        Assert.Equal("20", window.Get<TextBox>("tbTimeToChange").Text);
        Assert.Equal("45", window.Get<TextBox>("tbSnoozeTime").Text);
        Assert.False(window.Get<CheckBox>("cbLedBlink").Checked);
        // Only program 2's run flag changed; program 1 keeps its start flag.
        window.Click(window.Get<RadioButton>("radioButton1"));
        Assert.True(window.Get<CheckBox>("cbRunProgram").Checked);
        window.Click(window.Get<RadioButton>("radioButton2"));
        Assert.False(window.Get<CheckBox>("cbRunProgram").Checked);
      }
    }

    /// <summary>
    /// 61 is above the 60-minute limit and 0 below the 1-minute limit; text that is no number gets
    /// its own message.
    /// </summary>
    [Theory]
    [InlineData("tbTimeToChange", "x", "The time between program changes must be a number.")]
    [InlineData("tbTimeToChange", "61", "The time between program changes must be from 1 to 60 minutes.")]
    [InlineData("tbSnoozeTime", "x", "The snooze time must be a number.")]
    [InlineData("tbSnoozeTime", "0", "The snooze time must be from 1 to 120 minutes.")]
    public void StoreRefusesABadTime(string field, string text, string message)
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        window.Get<TextBox>(field).Text = text;
        window.Get<Button>("btStoreInATD").PerformClick();
        window.WaitFor(() => window.Messages.Any());
        Assert.Equal(new[] { message }, window.Messages);
        // The field with the bad time gets the focus back.
        Assert.True(window.Get<TextBox>(field).Focused);
        window.Read();
        Assert.DoesNotContain("SetToleranceValues", AtdWindow.LogText);
      }
    }

    [Fact]
    public void ResetMotorValuesSendsTheSpeed()
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        window.Click(window.Get<RadioButton>("radioButton3"));
        window.Get<TrackBar>("tbFrequence").Value = 90;
        window.Get<Button>("btResetMotorValues").PerformClick();
        window.Read();
        Assert.Contains("Send ResetMotorValues, parameter 90", AtdWindow.LogText);
        // Picking another program and back reloads program 3 from the values just read, which hold
        // the start speed 60 again.
        window.Click(window.Get<RadioButton>("radioButton2"));
        window.Click(window.Get<RadioButton>("radioButton3"));
        Assert.Equal(60, window.Get<TrackBar>("tbFrequence").Value);
      }
    }

    [Fact]
    public void LedDimmerGoesToTheATD()
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        window.Get<TrackBar>("tbLedDimmer").Value = 45;
        window.Read();
        Assert.Equal(45, window.Get<TrackBar>("tbLedDimmer").Value);
      }
    }

    [Fact]
    public void SerialNumberIsProposedCheckedWrittenAndCounted()
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        GroupBox group = window.Get<GroupBox>("gbSerialNumber");
        TextBox serial = window.Get<TextBox>("tbSerialNumber");
        int counter = int.Parse(Ini.GetIniValue("Global", "CurrentSN"));
        // The proposal is yyMM followed by the Global CurrentSN counter from ATD.ini in four
        // digits, so a counter of 7 gives yyMM0007.
        string month = DateTime.Now.ToString("yyMM");
        Assert.False(group.Visible);
        // The group stays hidden until Alt+S. xdotool types that key into the window as from the
        // keyboard.
        window.AltKey("tbSnoozeTime", "s");
        window.WaitFor(() => group.Visible);
        Assert.Equal(month + counter.ToString("D4"), serial.Text);

        // Seven characters are refused with a message box.
        serial.Text = "1234567";
        window.Get<Button>("btSetSerialNumber").PerformClick();
        Assert.Equal(new[] { "The serial number must be 8 characters." }, window.Messages);

        serial.Text = "26120042";
        // A valid number is sent, and the counter goes up by one and is saved to ATD.ini. The next
        // proposal uses the new counter.
        window.Get<Button>("btSetSerialNumber").PerformClick();
        Assert.Equal(month + (counter + 1).ToString("D4"), serial.Text);
        Assert.Contains("CurrentSN=" + (counter + 1), File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ATD.ini")));
        window.Read();
        Assert.Equal("1.2 26120042", window.Version);

        // Alt+O hides the group again.
        window.AltKey("btSetSerialNumber", "o");
        window.WaitFor(() => !group.Visible);
      }
    }

    [Fact]
    public void AnATDPluggedInIsReadAndOneUnpluggedDisablesTheWindow()
    {
      using (AtdWindow window = new AtdWindow(false))
      {
        // The window's timer sees the new device file within a 250 ms tick, then finds and reads
        // the device as at start.
        window.Plug();
        window.WaitFor(() => window.Get<Button>("btStoreInATD").Enabled);
        Assert.Equal("ATD connected", window.Status);
        Assert.Equal("15", window.Get<TextBox>("tbTimeToChange").Text);
        // Unplugging deletes the file and closes the connection. The reader thread ends and raises
        // OnDeviceRemoved, and Unplug waits for the status to show it.
        window.Unplug();
        Assert.False(window.Get<Button>("btStoreInATD").Enabled);
        Assert.Equal("", window.Version);
      }
    }

    [Fact]
    public void TheDriverLogsEachCommandAndReply()
    {
      using (AtdWindow window = new AtdWindow(true))
      {
        // The whole log must match: the start line, then the ATD found line from ATDDevice's
        // constructor, then one GetMotorValues sent and received with parameter 0. The sent and
        // received lines carry four more spaces. The final $ shows that nothing else was logged at
        // start.
        Assert.Matches(@"^\S+ Log started: .*\n\S+ ATD found\r?\n\S+    Send GetMotorValues, parameter 0\r?\n\S+    Received GetMotorValues, parameter 0\r?\n$", AtdWindow.LogText);
      }
    }
  }
}
