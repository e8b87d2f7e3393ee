/*
 * Reads the launch arguments, sets the shared language, destination and caller mode, loads the
 * wording files, and then opens the settings file in an editor chosen from the model type. NV300
 * and NV250 model types go to the NV controller, with fileName as its output path. Other defined
 * model codes are matched to a model and version pair and opened in MainForm. Start returns a
 * status number instead of throwing, and with run false it prepares everything without showing a
 * window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.PropEditorNV;

namespace Lorvolin.Bus.AdminConsole.PropEditor
{
    /// <summary>
    /// PropEditor.exe の起動：
    /// runAsAdmin language destination clsid modelType fileName（017 の録画装置設定から）
    /// </summary>
    public static class Program
    {
        /// <summary>起動元クライアントID（Debug_EditorSelect の順：オフライン、オンライン、ASM）</summary>
        private static readonly string[] ClientIds =
        {
            "{CF14D41F-D84E-43DF-A182-DE15FD014EF1}",
            "{D9B8FB3A-7FF9-4B54-AEBE-1451E8FE822A}",
            "{BCE0956B-70FF-46FA-80D5-FCD602E7483A}",
        };

        /// <summary>言語引数（Debug_EditorSelect の一覧）と WordingCtrl の言語</summary>
        private static readonly string[] LanguageArgs = { "ja", "en", "fr", "it", "de", "es", "ru", "zh", "th" };

        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            return Start(args, true);
        }

        /// <summary>
        /// 引数を読み、文言を読み込み、modelType のエディタで fileName を開く。
        /// 戻り値 0:正常終了 1:引数不正 2:文言ファイルなし 3:対応エディタなし 4:設定ファイルを開けない
        /// </summary>
        /// <param name="args">起動引数</param>
        /// <param name="run">true ならエディタを表示して閉じるまで待つ</param>
        public static int Start(string[] args, bool run)
        {
            // At least six arguments are needed because the file name starts at index 5; args[0]
            // is not read in this method.
            if (null == args || 6 > args.Length)
            {
                return 1;
            }

            // 言語・仕向け・起動元
            int lang = Array.IndexOf(LanguageArgs, args[1]);
            // The LanguageArgs index is cast straight to LanguageType, so the array order has to
            // follow the enum order; "fr" gives 2, and an unknown code falls back to ENG.
            SharedInstance.Language = (0 <= lang) ? (WordingCtrl.LanguageType)lang : WordingCtrl.LanguageType.ENG;
            AcCommon.SystemAdmin.CountryDestinationTypes dest;
            // If the destination does not parse, the value already held in SharedInstance is left
            // unchanged.
            if (Enum.TryParse(args[2], out dest))
            {
                SharedInstance.CountryDestinationType = dest;
            }
            // The ID is upper-cased first so a lower-case GUID still matches. Indexes 0 to 2 map
            // to ActionMode, and an unknown ID falls back to PSSCT.
            int client = Array.IndexOf(ClientIds, args[3].ToUpperInvariant());
            MainApp.ActionCooperation = (0 <= client) ? (ActionMode)client : ActionMode.PSSCT;
            SharedInstance.ModelNameHash = AcDocument.SADeviceProperty.CloneModelNameHash();

            // 文言
            if (!LoadWording((int)SharedInstance.Language))
            {
                return 2;
            }

            string modelType = args[4];
            // The file name is the rest of the command line, so a path with blanks stays whole.
            string fileName = string.Join(" ", args, 5, args.Length - 5);

            MngDeviceInfo.ModelVerCode modelVer;
            // Enum.TryParse also accepts numeric text such as "999", so IsDefined rejects numbers
            // that are not named codes; the name match is case-sensitive.
            if (!Enum.TryParse(modelType, false, out modelVer) || !Enum.IsDefined(typeof(MngDeviceInfo.ModelVerCode), modelVer))
            {
                return 3;
            }

            MainApp.DevInfo = new MngDeviceInfo();

            // NV300 / NV250 : NV エディタ（067）。閉じる時に保存すると fileName に書く
            if (modelType.StartsWith(Define.ModelKeyNV300) || modelType.StartsWith(Define.ModelKeyNV250))
            {
                PropEditorNVMainController controller = PropEditorNVMainController.CreateController(modelType, (Define.ActionMode)MainApp.ActionCooperation);
                if (null == controller)
                {
                    return 3;
                }
                // The file is checked only after the controller is created, so an unsupported
                // model with a missing file returns 3, not 4.
                if (!File.Exists(fileName))
                {
                    return 4;
                }
                controller.OutPutBinPath = fileName;
                controller.Initialize();
                if (run)
                {
                    controller.ShowDialog();
                }
                return 0;
            }

            // ND400 / HD600 / HD700 : 機種・バージョンの組を探してメインフォームで開く
            int model = -1;
            int version = -1;
            foreach (MngDeviceInfo.ModelCode code in new[] { MngDeviceInfo.ModelCode.ND400, MngDeviceInfo.ModelCode.HD600, MngDeviceInfo.ModelCode.HD700 })
            {
                // Versions run from 0 up to and including VerNone for each of the three models,
                // and the first match ends both loops.
                for (int v = 0; v <= (int)MngDeviceInfo.VersionCode.VerNone; v++)
                {
                    if ((int)modelVer == MainApp.DevInfo.GetModelVerIndex((int)code, v))
                    {
                        model = (int)code;
                        version = v;
                        break;
                    }
                }
                if (0 <= model)
                {
                    break;
                }
            }
            // A failure in SetThisProperties also counts as having no matching editor.
            if ((0 > model) || !MainApp.DevInfo.SetThisProperties(model, version, MainApp.ActionCooperation))
            {
                return 3;
            }
            MainApp.DevInfo.IndexModel = model;
            MainApp.DevInfo.IndexVersion = version;
            // When launched as PSSCT, DefaultFile keeps whatever value MngDeviceInfo gave it.
            if (ActionMode.PSSCT != MainApp.ActionCooperation)
            {
                // 起動元（コンソール）から渡された設定：編集結果はこのファイルに保存する（MainForm.SaveEditingData）
                MainApp.DevInfo.DefaultFile = fileName;
            }

            MainForm form = new MainForm(MainApp.ActionCooperation);
            MainApp.MainForm = form;
            // On failure the form is disposed and MainApp.MainForm is cleared, so no reference to
            // a dead form remains.
            if (!File.Exists(fileName) || !form.LoadFileDatas(MainApp.ApplicationModes.OpenSetupFile, fileName))
            {
                form.Dispose();
                MainApp.MainForm = null;
                return 4;
            }
            // The mode is set only after a successful load.
            MainApp.ApplicationMode = MainApp.ApplicationModes.OpenSetupFile;
            if (run)
            {
                Application.Run(form);
            }
            return 0;
        }

        /// <summary>
        /// Datas の文言ファイルを読み込み、標準フォントを文言から設定する
        /// </summary>
        private static bool LoadWording(int language)
        {
            WordingCtrl wording = new WordingCtrl();
            string[] files =
            {
                Path.Combine(SharedInstance.DataPath, "words_Common.csv"),
                Path.Combine(SharedInstance.DataPath, "words_prop_editor.csv"),
                Path.Combine(SharedInstance.DataPath, "words_prop_editor_nx.csv"),
                // 設定値の選択肢の文言（RecProperties の文字列テーブル）
                Path.Combine(SharedInstance.DataPath, "words_setup_editor.csv"),
            };
            // Any nonzero result counts as failure, and SharedInstance.Wording is assigned only
            // after a successful load.
            if (0 != wording.LoadFile(language, files))
            {
                return false;
            }
            SharedInstance.Wording = wording;

            string word = null;
            if (0 == wording.GetWord(110000010, ref word))
            {
                SharedInstance.StdFontFaceName = word;
            }
            float size;
            // Parsing uses the invariant culture, so "9.5" reads the same under any locale. If the
            // word is missing or cannot be parsed, the size falls back to 9.
            SharedInstance.StdFontSize = ((0 == wording.GetWord(110000001, ref word)) && float.TryParse(word, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out size)) ? size : 9;
            return true;
        }
    }
}
