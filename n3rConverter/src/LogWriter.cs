using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;

namespace n3rConverter
{
    /// <summary>
    /// Trace log of the converter. Each output line goes to NDImageConverterLog_yyyyMMdd.log in
    /// the folder named by the N3RLOGDIR environment variable (no log without it), headed by the
    /// time and the category text that setLogMessage loaded from conf/logMessage.xml
    /// (&lt;message id="category"&gt;text&lt;/message&gt;); a category it lacks is shown as its number.
    /// </summary>
    public class LogWriter
    {
        /// <summary>Category of a function's start line.</summary>
        public const int CALLSTATUS_BEGIN = 1;
        /// <summary>Category of a function's end line.</summary>
        public const int CALLSTATUS_END = 2;
        /// <summary>Category of an exception, written by output(message, stackTrace).</summary>
        const int CALLSTATUS_EXCEPTION = 0;

        const string LOGFILEPRE = "NDImageConverterLog_";
        const string LOGEXT = ".log";

        readonly Dictionary<int, string> categories = new Dictionary<int, string>();
        readonly object fileLock = new object();

        /// <summary>
        /// Loads the category texts. False when the file can't be read or holds no valid message.
        /// </summary>
        public bool setLogMessage(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileName);
                categories.Clear();
                foreach (XmlElement ele in doc.GetElementsByTagName("message"))
                {
                    int id;
                    if (!int.TryParse(ele.GetAttribute("id"), out id))
                    {
                        return false;
                    }
                    categories[id] = ele.InnerText;
                }
                return categories.Count > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void output(int category, string message)
        {
            string text;
            if (!categories.TryGetValue(category, out text))
            {
                text = category.ToString(CultureInfo.InvariantCulture);
            }
            write("[" + text + "] " + message);
        }

        public void output(string message, string stackTrace)
        {
            output(CALLSTATUS_EXCEPTION, message + " " + stackTrace);
        }

        void write(string line)
        {
            string dir = Environment.GetEnvironmentVariable("N3RLOGDIR");
            if (string.IsNullOrEmpty(dir))
            {
                return;
            }
            DateTime now = DateTime.Now;
            string path = Path.Combine(dir, LOGFILEPRE + now.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + LOGEXT);
            try
            {
                lock (fileLock)
                {
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(path, now.ToString("yyyy/MM/dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " " + line + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }
    }
}
