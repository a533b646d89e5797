namespace ATD.Properties
{
  /// <summary>
  /// A strongly-typed resource class, for looking up localized strings, etc.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  internal class Resources
  {
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal Resources()
    {
    }

    /// <summary>
    /// Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new global::System.Resources.ResourceManager("ATD.Properties.Resources", typeof(Resources).Assembly);
        }
        return resourceMan;
      }
    }

    /// <summary>
    /// Overrides the current thread's CurrentUICulture property for all
    /// resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture
    {
      get
      {
        return resourceCulture;
      }
      set
      {
        resourceCulture = value;
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to ATD connected
    /// </summary>
    internal static string MsgConnected
    {
      get
      {
        return ResourceManager.GetString("MsgConnected", resourceCulture);
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to The time between program changes must be a number.
    /// </summary>
    internal static string MsgInvalidNumberTimeToChange
    {
      get
      {
        return ResourceManager.GetString("MsgInvalidNumberTimeToChange", resourceCulture);
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to The time between program changes must be from 1 to 60 minutes.
    /// </summary>
    internal static string MsgInvalidNumberTimeToChangeBoundry
    {
      get
      {
        return ResourceManager.GetString("MsgInvalidNumberTimeToChangeBoundry", resourceCulture);
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to The snooze time must be a number.
    /// </summary>
    internal static string MsgInvalidNumberTimeToSnooze
    {
      get
      {
        return ResourceManager.GetString("MsgInvalidNumberTimeToSnooze", resourceCulture);
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to The snooze time must be from 1 to 120 minutes.
    /// </summary>
    internal static string MsgInvalidNumberTimeToSnoozeBoundry
    {
      get
      {
        return ResourceManager.GetString("MsgInvalidNumberTimeToSnoozeBoundry", resourceCulture);
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to No ATD found
    /// </summary>
    internal static string MsgNoATDFound
    {
      get
      {
        return ResourceManager.GetString("MsgNoATDFound", resourceCulture);
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to Please connect the ATD.
    /// </summary>
    internal static string MsgPleaseConnect
    {
      get
      {
        return ResourceManager.GetString("MsgPleaseConnect", resourceCulture);
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to The ATD program is already running.
    /// </summary>
    internal static string MsgProgramAllreadyRunning
    {
      get
      {
        return ResourceManager.GetString("MsgProgramAllreadyRunning", resourceCulture);
      }
    }

    /// <summary>
    ///   Looks up a localized string similar to The serial number must be 8 characters.
    /// </summary>
    internal static string MsgSerialNumberFail
    {
      get
      {
        return ResourceManager.GetString("MsgSerialNumberFail", resourceCulture);
      }
    }
  }
}
