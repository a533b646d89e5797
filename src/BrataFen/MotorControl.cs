using System.Text;

namespace BrataFen
{
  /// <summary>
  /// The ATD's settings as a report carries them; program 1 stands at index 0 of the program arrays.
  /// </summary>
  public class MotorControl
  {
    public byte HWVersion;
    public byte FWVersion;
    // Times in seconds.
    public short TimeBetweenPrgChange;
    public short TimeSnooze;
    public byte LedBlink;
    public byte LedDimmer;
    // The single value of the command being sent.
    public byte Parameter;
    public byte[] RunProgram = new byte[7];
    public byte[] Frequence = new byte[7];
    public byte[] Force = new byte[7];
    private byte[] serialNumber = new byte[8];

    public string GetSerialNumber()
    {
      return Encoding.ASCII.GetString(serialNumber);
    }

    /// <summary>
    /// Takes a serial number of 8 characters.
    /// </summary>
    public void SetSerialNumber(string serialNumber)
    {
      this.serialNumber = Encoding.ASCII.GetBytes(serialNumber);
    }
  }
}
