namespace BrataFen
{
  /// <summary>
  /// The commands of the ATD's reports; the value stands in byte 1 of a report, both ways.
  /// </summary>
  public enum ATDCommands
  {
    GetMotorValues = 1,
    SetToleranceValues = 2,
    ReadPrg = 3,
    SetSpeed = 4,
    SetForce = 5,
    ResetMotorValues = 6,
    SetLedValue = 7,
    SetSerialNumber = 8
  }
}
