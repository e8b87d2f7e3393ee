/*
 * Keeps the property editor's process-wide state in static members of MainApp: the open
 * RecProperties, the device info, the main form, the launch and cooperation modes, wording lookup
 * and the colour scheme. Forms read and write these members directly, and nothing here locks them.
 * After the editor ends, RunOtherApplication can start the ND200 or ND300 admin tool from the
 * paths kept in OtherAppPathFiles. SelectRecorderAdminExe hands such a path back to its caller.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>
    /// 実行モード（起動引数のクライアントIDから決まる）
    /// </summary>
    public enum ActionMode
    {
        /// <summary>
        /// Members keep declaration order, so PSSCT is 0 and Debug is 3. Reordering them changes
        /// the number that any cast or stored value sees.
        /// </summary>
        PSSCT,      // オフライン
        PSICT,      // オンライン
        ASM,        // ASM からの起動
        Debug,      // 機種選択付き
    }

    /// <summary>
    /// エディタ終了後に起動する他クライアント
    /// </summary>
    public enum OtherAppIds
    {
        /// <summary>
        /// None, Download and Upload make RunOtherApplication return without starting anything;
        /// only the two admin tools are launched.
        /// </summary>
        None,
        AdminNd200,
        AdminNd300,
        Download,
        Upload,
    }

    /// <summary>
    /// プロパティエディタ全体で共有する状態（開いている設定、文言、機種情報、配色）
    /// </summary>
    public static partial class MainApp
    {
        /// <summary>起動方法</summary>
        public enum ApplicationModes
        {
            NewSetupFile,
            OpenSetupFile,
        }

        /// <summary>OtherAppPathFiles の添字</summary>
        public enum RECORDER_PATH_IDX
        {
            /// <summary>
            /// ND2 is index 0 and ND3 is index 1, matching the two slots of OtherAppPathFiles. A
            /// third member would need a third slot, or indexing with it throws
            /// IndexOutOfRangeException.
            /// </summary>
            RECORDER_APP_ND2,
            RECORDER_APP_ND3,
        }

        /// <summary>起動方法（新規／ファイルを開く）</summary>
        public static ApplicationModes ApplicationMode { get; set; }

        /// <summary>起動元との連携モード</summary>
        public static ActionMode ActionCooperation { get; set; }

        /// <summary>編集中の録画装置設定</summary>
        public static RecProperties PropRec { get; set; }

        /// <summary>編集中の機種・バージョン情報</summary>
        public static MngDeviceInfo DevInfo { get; set; }

        /// <summary>メインフォーム（無い場合は null）</summary>
        public static MainForm MainForm { get; set; }

        /// <summary>文言</summary>
        public static WordingCtrl WordCtrl
        {
            // Reads SharedInstance.Wording on every access instead of caching it, so it follows
            // whatever instance SharedInstance holds at that moment.
            get { return SharedInstance.Wording; }
        }

        /// <summary>文言の取得（無い単語IDは空文字）</summary>
        public static string GetWordString(int wordId)
        {
            // Starts empty so that, if GetWord does not assign the ref argument, the caller gets
            // an empty string rather than null.
            string word = string.Empty;
            WordCtrl.GetWord(wordId, ref word);
            return word;
        }

        /// <summary>今年</summary>
        public static int CurrentYear
        {
            // Read from the local clock anew on each access, so two reads around New Year can
            // differ.
            get { return DateTime.Now.Year; }
        }

        /// <summary>他録画装置の管理ツールのパス（RECORDER_PATH_IDX 順）</summary>
        public static string[] OtherAppPathFiles = new string[] { string.Empty, string.Empty };

        #region 配色
        /// <summary>
        /// These are mutable static fields shared by every form, so a change to one is seen by
        /// every later reader.
        /// </summary>
        public static Color DispModelColor = Color.FromArgb(64, 64, 64);
        public static Color MenuBaseColor = Color.FromArgb(64, 64, 64);
        public static Color SelectMenuColor = Color.FromArgb(255, 153, 0);
        public static Color NoSelectMenuColor = Color.FromArgb(128, 128, 128);
        public static Color BackgroundColor = Color.FromArgb(240, 240, 240);
        public static Color BaseColor = Color.FromArgb(240, 240, 240);
        public static Color TitleColor = Color.FromArgb(96, 96, 96);
        public static Color SettingColor = Color.FromArgb(255, 255, 255);
        #endregion

        /// <summary>
        /// 録画装置の管理ツール（exe）をユーザーに指定してもらう
        /// </summary>
        /// <param name="titleWordId">ダイアログタイトルの単語ID</param>
        /// <param name="filePath">選択されたパス</param>
        public static DialogResult SelectRecorderAdminExe(int titleWordId, ref string filePath)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = GetWordString(titleWordId);
                dlg.Filter = "exe|*.exe";
                DialogResult ret = dlg.ShowDialog();
                // filePath is written only on OK, so on Cancel the caller's value is left as it
                // was. The dialog result is returned in either case, for the caller to test.
                if (DialogResult.OK == ret)
                {
                    filePath = dlg.FileName;
                }
                return ret;
            }
        }

        /// <summary>
        /// エディタ終了後に他の管理ツールを起動する
        /// </summary>
        public static void RunOtherApplication(OtherAppIds otherApp)
        {
            string path = null;
            switch (otherApp)
            {
                case OtherAppIds.AdminNd200:
                    path = OtherAppPathFiles[(int)RECORDER_PATH_IDX.RECORDER_APP_ND2];
                    break;
                case OtherAppIds.AdminNd300:
                    path = OtherAppPathFiles[(int)RECORDER_PATH_IDX.RECORDER_APP_ND3];
                    break;
                default:
                    // ダウンロード／アップロードは起動元（管理コンソール）が行う
                    return;
            }
            // An empty path or one that no longer exists is skipped silently, and the caller gets
            // no sign that nothing was started.
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                // Starts the tool and returns at once, without waiting for it to exit.
                Process.Start(path);
            }
        }
    }
}
