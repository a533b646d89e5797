using System;
using System.IO;
using TCGeneric;
using Xunit;

namespace ATD.Tests
{
  public class IniTests
  {
    [Fact]
    public void ValuesAreSetSavedAndReadBack()
    {
      Ini.SetIniValue("Test", "Key", "Value");
      Ini.SetIniValue("Test", "Key", "Other");
      Ini.SetIniValue("Global", "Added", "1");
      Ini.Save();
      string[] lines = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ATD.ini"));
      // A key is added at the end of its own section, and a key set again is replaced.
      Assert.Equal(new[] { "Added=1", "[Test]", "Key=Other" }, new[] { lines[lines.Length - 3], lines[lines.Length - 2], lines[lines.Length - 1] });
      Assert.Equal("Other", Ini.GetIniValue("Test", "Key"));
      Assert.Null(Ini.GetIniValue("Global", "Missing"));
      Assert.Null(Ini.GetIniValue("Missing", "CurrentSN"));
    }
  }
}
