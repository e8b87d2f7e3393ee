using System;
using System.IO;
using System.Windows;
using System.Xml.Serialization;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    /// <summary>
    /// Records, when a tab (live 1-4, map, face search) closes, the place, size and scale of the
    /// window it stood in, one entry per BackupTabType, in conf\ASM300TabWindowState.xml beside
    /// the program (next to WindowStateAssistant's file).
    /// </summary>
    public static class WindowStateBackupAssistant
    {
        private const string FILE_NAME = "ASM300TabWindowState.xml";

        private static string FilePath
        {
            get { return WindowStateAssistant.ConfFilePath(FILE_NAME); }
        }

        /// <summary>Records the window of the closing tab; a tab without a window records nothing.</summary>
        public static void BackupWindowStateInfo(BackupTabType tabType, Window window)
        {
            if (window == null)
            {
                return;
            }
            XmlSerializer serializer = new XmlSerializer(typeof(ASMWindowInfo[]));
            ASMWindowInfo[] infos = null;
            try
            {
                if (File.Exists(FilePath))
                {
                    using (FileStream fs = File.OpenRead(FilePath))
                    {
                        infos = (ASMWindowInfo[])serializer.Deserialize(fs);
                    }
                }
            }
            catch (Exception)
            {
                infos = null;
            }
            if (infos == null || infos.Length != (int)BackupTabType.BackupTabTypeMax)
            {
                infos = new ASMWindowInfo[(int)BackupTabType.BackupTabTypeMax];
            }

            infos[(int)tabType] = WindowStateAssistant.GetInfo(window);

            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            using (FileStream fs = File.Create(FilePath))
            {
                serializer.Serialize(fs, infos);
            }
        }
    }
}
