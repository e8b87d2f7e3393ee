// Stand-in for the outside face-plugin common library LIBFacePluginCmn, of which 048's camera setup
// (SimpleCamSetup) calls SimpleCamSettings.WriteSettings to keep the camera chosen for registration.
// The settings text (a serialized CameraItem) is written to SimpleCamSettings.xml under the user's
// local application data folder (Lorvolin\FaceMatching).
using System;
using System.IO;
using System.Text;

namespace LIBFacePluginCmn
{
    public static class SimpleCamSettings
    {
        public static string SettingsPath
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "Lorvolin", "FaceMatching", "SimpleCamSettings.xml");
            }
        }

        public static bool WriteSettings(string settings)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
                File.WriteAllText(SettingsPath, settings, Encoding.UTF8);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string ReadSettings()
        {
            return File.Exists(SettingsPath) ? File.ReadAllText(SettingsPath, Encoding.UTF8) : string.Empty;
        }
    }
}
