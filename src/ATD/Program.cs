using System;
using System.Windows.Forms;
using System.Threading;
using Resource = ATD.Properties.Resources;

namespace ATD
{
  static class Program
  {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main()
    {
      bool mutexResult;

      // Holding a named mutex owned from startup keeps a second instance from opening; mutexResult
      // is false when another process already owns it.
      Mutex mutex = new Mutex(true, "ATD_MUTEX_CONTROL", out mutexResult);

      if (!mutexResult)
      {
        MessageBox.Show(Resource.MsgProgramAllreadyRunning);
        return;
      }
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new MainForm());
      // Keeps the mutex from being collected, and so released, while the window is open.
      GC.KeepAlive(mutex);
    }
  }
}
