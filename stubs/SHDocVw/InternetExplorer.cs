// Stand-in for the Internet Explorer COM interop (SHDocVw.InternetExplorer / InternetExplorerClass).
// Only the members the suite calls: Visible and Navigate2. Navigate2 hands the URL to the
// system's default handler for it; Visible is only kept.
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace SHDocVw
{
    [ComImport, Guid("5c6b3a1e-2f47-4d0b-9a3e-6f1d8c2b7e41"), CoClass(typeof(InternetExplorerClass))]
    public interface InternetExplorer
    {
        bool Visible { get; set; }

        void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers);
    }

    public class InternetExplorerClass : InternetExplorer
    {
        public bool Visible { get; set; }

        public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
        {
            Process.Start(URL.ToString());
        }
    }
}
