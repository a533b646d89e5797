using System;

namespace BrataFen
{
  public delegate void ATDChangedEventHandler(object sender, ATDChangedEventArgs args);

  /// <summary>
  /// A report from the ATD: its command and the values it carries.
  /// </summary>
  public class ATDChangedEventArgs : EventArgs
  {
    public ATDCommands atdCmd;
    public MotorControl mtrControl;

    public ATDChangedEventArgs(ATDCommands atdCmd, MotorControl mtrControl)
    {
      this.atdCmd = atdCmd;
      this.mtrControl = mtrControl;
    }
  }
}
