/// <summary>
/// Enum used as a parameter to an internal method that fetches keys and/or values 
/// from an ini file
/// </summary>
enum IniItemTypeEnum
{
    /// <summary>
    /// Specify that you want to retreive the Keys from your ini file
    /// </summary>
    GetKeys = 0,
    /// <summary>
    /// Specify that you want to retreive the Values from your ini file
    /// </summary>
    GetValues = 1,
    /// <summary>
    /// Specify that you want to retreive the Keys and Values from your ini file
    /// </summary>
    GetKeysAndValues = 2
}
