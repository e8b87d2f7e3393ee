// Stand-in for the database server installer that SQLServerSetup (069) starts as
// Component\setup.exe. It installs nothing: it records the command line it was given in
// setup.args.txt beside itself (one argument a line) and exits with 0, as a finished install would.
using System;
using System.IO;
using System.Reflection;

namespace SetupStandIn
{
    static class Setup
    {
        static int Main(string[] args)
        {
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            File.WriteAllLines(Path.Combine(dir, "setup.args.txt"), args);
            Console.WriteLine("setup stand-in: " + string.Join(" ", args));
            return 0;
        }
    }
}
