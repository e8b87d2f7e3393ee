using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;

namespace Lorvolin.Bus.Asx.Logic.AsDB.Schema
{
    /// <summary>
    /// Makes the template databases backup\*.db, which the install step places in the data folder
    /// and the database initialisation (051 DatabaseMaintenance) copies from: one database per
    /// schema\*.sql, made anew on every run.
    /// Usage: MakeTemplateDb schemaDir outputDir suiteBinDir
    /// </summary>
    internal static class Program
    {
        /// <summary>The database the code attaches with the AsEK key (052 SQLiteDBConnection, 053 DBDataTable).</summary>
        private const string KEYED_DATABASE = "asuserdb";

        internal static string SuiteBinDir;

        private static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: MakeTemplateDb schemaDir outputDir suiteBinDir");
                return 2;
            }
            string schemaDir = args[0];
            string outputDir = args[1];
            SuiteBinDir = args[2];

            try
            {
                Directory.CreateDirectory(outputDir);
                SQLiteFunction.RegisterFunction(typeof(AsTDesFunction));

                string[] scripts = Directory.GetFiles(schemaDir, "*.sql");
                Array.Sort(scripts, StringComparer.Ordinal);
                foreach (string script in scripts)
                {
                    string name = Path.GetFileNameWithoutExtension(script);
                    string dbPath = Path.Combine(outputDir, name + ".db");
                    Make(script, dbPath, name);
                    Console.WriteLine("MakeTemplateDb: " + dbPath);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("MakeTemplateDb: error: " + ex);
                return 1;
            }
        }

        private static void Make(string script, string dbPath, string name)
        {
            if (File.Exists(dbPath))
            {
                File.Delete(dbPath);
            }

            SQLiteConnection.CreateFile(dbPath);
            try
            {
                Fill(script, dbPath, name);
            }
            catch
            {
                // A half-made template is worse than none: the build fails and leaves no file.
                SQLiteConnection.ClearAllPools();
                File.Delete(dbPath);
                throw;
            }
        }

        private static void Fill(string script, string dbPath, string name)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + dbPath + ";Version=3;Pooling=False"))
            {
                conn.Open();
                using (SQLiteTransaction trans = conn.BeginTransaction())
                using (SQLiteCommand command = conn.CreateCommand())
                {
                    command.Transaction = trans;
                    command.CommandText = File.ReadAllText(script);
                    command.ExecuteNonQuery();
                    // System.Data.SQLite does not pass an exception out of a function callback.
                    if (AsTDesFunction.Error != null)
                    {
                        throw new InvalidOperationException("AS_TDES failed in " + script, AsTDesFunction.Error);
                    }
                    trans.Commit();
                }

                // On Windows the SQLite interop encrypts, and ATTACH ... KEY then expects an
                // encrypted file; Linux's interop has no encryption and ignores the key.
                if (name.Equals(KEYED_DATABASE, StringComparison.OrdinalIgnoreCase) && Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    conn.ChangePassword(GetAsEK());
                }
            }
        }

        /// <summary>The key of 052 AsEKManager, which the programs pass to ATTACH ... KEY.</summary>
        private static string GetAsEK()
        {
            Assembly fw = Assembly.LoadFrom(Path.Combine(SuiteBinDir, "Lorvolin.Bus.Asx.FW.dll"));
            object manager = Activator.CreateInstance(fw.GetType("Lorvolin.Bus.Asx.FW.AsEK.AsEKManager", true));
            return (string)manager.GetType().GetMethod("getAsEK").Invoke(manager, null);
        }
    }

    /// <summary>
    /// AS_TDES(text): the text as the log-on code stores and compares passwords,
    /// Lorvolin.Bus.Asx.Logic.AsDB.DBCommon.StringToTDes of the built setting assembly.
    /// </summary>
    [SQLiteFunction(Name = "AS_TDES", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class AsTDesFunction : SQLiteFunction
    {
        private static MethodInfo _stringToTDes;

        internal static Exception Error;

        public override object Invoke(object[] args)
        {
            try
            {
                return StringToTDes(Convert.ToString(args[0]));
            }
            catch (Exception ex)
            {
                Error = ex is TargetInvocationException ? ex.InnerException : ex;
                throw;
            }
        }

        private static string StringToTDes(string text)
        {
            if (_stringToTDes == null)
            {
                string path = Path.Combine(Program.SuiteBinDir, "Lorvolin.Bus.Asx.Logic.Setting.dll");
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("DBCommon.StringToTDes is needed from the built setting assembly (051+053+061)", path);
                }
                Type dbCommon = Assembly.LoadFrom(path).GetType("Lorvolin.Bus.Asx.Logic.AsDB.DBCommon", true);
                _stringToTDes = dbCommon.GetMethod("StringToTDes", new Type[] { typeof(string), typeof(string).MakeByRefType() });
                if (_stringToTDes == null)
                {
                    throw new MissingMethodException(dbCommon.FullName, "StringToTDes(string, out string)");
                }
            }
            object[] call = new object[] { text, null };
            _stringToTDes.Invoke(null, call);
            return (string)call[1];
        }
    }
}
