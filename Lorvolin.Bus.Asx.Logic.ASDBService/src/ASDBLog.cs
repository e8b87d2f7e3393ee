/*
 * Appends one line per call to a fixed Shift-JIS text file, prefixed with the caller's member
 * name.
 */
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
  public static class ASDBLog
  {
    static object _lock = new object();
    public static void WriteLog(string txt=null, [CallerMemberName] string propertyName = null)
    {
      // The lock keeps concurrent callers from opening the file together or mixing their lines.
      lock (_lock)
      {
        System.IO.StreamWriter file = null;

        try
        {
          file = new System.IO.StreamWriter(@"C:\test\ASDB.txt", true, System.Text.Encoding.GetEncoding("shift_jis"));

          file.Write(propertyName + " : " + txt + "\n");
        }
        finally
        {
          if (file != null)
          {
            file.Close();
            file.Dispose();
            file = null;
          }
        }
      }
    }

  }
}
