/*
 * Installs SQL Server from a folder next to this executable, first adding .NET Framework 4 on
 * Vista or Windows 7 when the runtime is a 2.x CLR and the v4 registry key is missing. The SQL
 * setup's executable name and arguments come from the PARAMETER key of resource2012.txt, and the
 * service account and SAPWD switches are appended to them. Each installer is awaited before the
 * next step. When the program is run without arguments, a completion title and message read from
 * the same file are shown.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using System.Security.Principal;
using Microsoft.Win32;

namespace SQLServerSetup
{
    class Program
{
		[DllImport("kernel32.dll")]
		static extern uint GetPrivateProfileString(
			string lpApplicationName,
			string lpEntryName,
			string lpDefault,
			StringBuilder lpReturnedString,
			uint nSize,
			string lpFileName
		);

		static void Main(string[] args)
        {

            //Get account name
            //表示するには→SecurityIdentifier
            SecurityIdentifier securityIdentifier =
                new SecurityIdentifier("S-1-5-18");
            //アカウント名に変換する
            NTAccount ntAccount = (NTAccount)securityIdentifier.Translate(typeof(NTAccount));
            string userName = ntAccount.ToString();


            string curdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);


            //---.NET Framework4インストール-------
            string Pathbuf;

            //OS version confirmation
            OperatingSystem os = Environment.OSVersion;
            // Major version 6 with minor 0 or 1 covers exactly Vista and Windows 7, and other OS
            // versions skip the .NET step.
            if (os.Version.Major == 6 && (os.Version.Minor == 0 || os.Version.Minor == 1 ))      //Vista or Win 7
            {
                String major = System.Environment.Version.ToString();
                // The first character of the CLR version is compared, so "2.0.50727..." gives 2
                // and triggers the check, while a 4.x CLR skips it.
                if (int.Parse(major.Substring(0, 1)) == 2)       //Framewok3.5or 2.0 ?
                {

                    //Registed .NET Framework
                    try
                    {
                        String registry_key_path_v4 = "SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4";        //.NET Framework4

                        RegistryKey key_v4 = Registry.LocalMachine.OpenSubKey(registry_key_path_v4, false);

                        // A missing v4 key is taken to mean .NET Framework 4 is not installed.
                        if (key_v4 == null)            //null:Unregisted         .net Framework
                        {
                            Pathbuf = curdir + "\\Component\\dotNetFx40_Full_x86_x64.exe";
                            if (File.Exists(Pathbuf) == false)
                            {
                                Uri baseUri = new Uri(curdir + "\\");
                                // Resolving "..\English\..." against the current folder with a
                                // trailing slash gives a sibling folder, e.g. C:\Setup\Japanese\
                                // becomes C:\Setup\English\Component\dotNetFx40_Full_x86_x64.exe.
                                Uri relativeUri = new Uri(baseUri, @"..\English\Component\dotNetFx40_Full_x86_x64.exe");

                                Pathbuf = relativeUri.LocalPath;
                            }
                            Process runprocess = new System.Diagnostics.Process();
                            runprocess.StartInfo.UseShellExecute = true;
                            runprocess.StartInfo.CreateNoWindow = false;
                            runprocess.StartInfo.FileName = Pathbuf;
                            // The "runas" verb requests elevation and only works because
                            // UseShellExecute is true.
                            runprocess.StartInfo.Verb = "runas";
                            runprocess.Start();
                            runprocess.WaitForExit();

                        }
                        else                        //exist         .net Framework
                        {
                            key_v4.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure here is only reported, and the SQL setup still runs
                        // afterwards.
                        MessageBox.Show("excetion:" + ex.ToString());
                    }
                }
            }
            //----------------------------------



            string resource_maintenance_file_path;


            //Run setup.exe
            resource_maintenance_file_path = curdir + "\\Component\\resource2012.txt";
            String param = GetIni(resource_maintenance_file_path, "CMDLINE", "PARAMETER");

            // The first space separates the executable from its arguments, e.g. "setup.exe /Q /X"
            // gives "setup.exe" and "/Q /X".
            int pos = param.IndexOf(" ");

            string exename = param.Substring(0, pos);               //exe file name
            string args_copy = param.Substring(pos + 1);           //command line paramter

            string path = curdir + "\\Component\\" + exename;

            string param_svc = " /SQLSVCACCOUNT";
            string param_sa = " /SAPWD";

            String cmd = args_copy + param_svc + "=\"" + userName + "\"" + param_sa + "=YOUR_SA_PASSWORD";

            // As with the .NET installer, the English folder is used when the local Component
            // folder lacks the executable.
            if (File.Exists(path) == false)          //local does not exist, use the English folder.
            {
                Uri baseUri = new Uri(curdir + "\\");
                Uri relativeUri = new Uri(baseUri, @"..\English\Component\" + exename);

                path = relativeUri.LocalPath;

            }

            Process process = Process.Start(path, cmd);
            process.WaitForExit();


            // Passing any command-line argument suppresses the completion message.
            if (args.Length == 0)
            {
                // An invisible, topmost owner form keeps the message box in front of other
                // windows.
                var form = new Form();
                form.Opacity = 0;
                form.ControlBox = false;

                form.StartPosition = FormStartPosition.CenterScreen;
                form.Show();
                form.TopMost = true;


                string title = GetIni(resource_maintenance_file_path, "ENDMSG", "TITLE");
                string message = GetIni(resource_maintenance_file_path, "ENDMSG", "MESSAGE");

                MessageBox.Show(form, message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }


        }

        public static string GetIni(string path, string section, string key)
        {
            var sb = new StringBuilder(1024);
            // A missing section or key yields "Nothing", and values longer than the 1024-character
            // buffer are truncated by the API.
            GetPrivateProfileString(section, key, "Nothing", sb, (uint)sb.Capacity, path);
            return sb.ToString();
        }
    }
}
