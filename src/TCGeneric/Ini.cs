using System;
using System.Collections.Generic;
using System.IO;

namespace TCGeneric
{
  /// <summary>
  /// The program's settings file, ATD.ini beside ATD.exe: [Section] lines and key=value lines. It is
  /// read the first time it is used; Save writes it back.
  /// </summary>
  public static class Ini
  {
    private static readonly string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ATD.ini");
    private static List<string> lines;

    private static List<string> Lines
    {
      get
      {
        if (lines == null)
        {
          lines = File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName)) : new List<string>();
        }
        return lines;
      }
    }

    /// <summary>
    /// Returns the key's text, or null where the file, the section or the key is missing.
    /// </summary>
    public static string GetIniValue(string section, string key)
    {
      int index = FindKey(section, key);
      return index < 0 ? null : Lines[index].Substring(Lines[index].IndexOf('=') + 1).Trim();
    }

    /// <summary>
    /// Sets the key's value, adding the section or the key where needed.
    /// </summary>
    public static void SetIniValue(string section, string key, string value)
    {
      int index = FindKey(section, key);
      if (index >= 0)
      {
        Lines[index] = key + "=" + value;
        return;
      }
      index = FindSection(section);
      if (index < 0)
      {
        Lines.Add("[" + section + "]");
        index = Lines.Count - 1;
      }
      Lines.Insert(SectionEnd(index), key + "=" + value);
    }

    public static void Save()
    {
      File.WriteAllLines(fileName, Lines);
    }

    private static int FindSection(string section)
    {
      return Lines.FindIndex(line => line.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The index of the line after the section's last line.
    /// </summary>
    private static int SectionEnd(int sectionIndex)
    {
      int index = sectionIndex + 1;
      while (index < Lines.Count && !Lines[index].TrimStart().StartsWith("["))
      {
        index++;
      }
      return index;
    }

    private static int FindKey(string section, string key)
    {
      int sectionIndex = FindSection(section);
      if (sectionIndex < 0)
      {
        return -1;
      }
      for (int index = sectionIndex + 1; index < SectionEnd(sectionIndex); index++)
      {
        int equals = Lines[index].IndexOf('=');
        if (equals > 0 && Lines[index].Substring(0, equals).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
        {
          return index;
        }
      }
      return -1;
    }
  }
}
