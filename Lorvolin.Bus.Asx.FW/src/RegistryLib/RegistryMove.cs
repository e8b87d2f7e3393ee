/*
 * Moves ASM300 and ASE334 settings and data between two parallel installs, the pana side and the
 * garsaVik side, in either direction. GetFileMoveInstallRegistryCommon reads the FileMoveInstall
 * value under each side's HKLM key and decides which side is new and which is old. Most other
 * methods call it again on each use instead of caching the result, so a change to the flag takes
 * effect on the next call. The copy routines move registry values, ClientsInfo entries through
 * Fw.RegHide.dll, and ProgramData and Roaming folders from the old side to the new one.
 * CopyDirectory writes FileMovingTime and FileMoveDstSize under the new key after each file, and
 * GetProgress and GetRemainingTime read them back together with FileMoveStartTime and
 * FileMoveSrcSize.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.RegistryLib
{
    /// <summary>
    /// Every member is static and no instance state is kept. The shared state lives in the registry
    /// values the class reads and writes, so progress written by one caller is visible to any other
    /// code that reads the same keys.
    /// </summary>
    public class RegistryMove
    {
        //----------------------------------------
        // 定数
        //----------------------------------------
        // お客様情報等の64bitとなっているレジストリパス
        private const string _pana64 = @"SOFTWARE\WOW6432Node\Lorvolin\ASM300";
        /// <summary>
        /// Each pana constant has a garsaVik twin. GetFileMoveInstallRegistryCommon makes one of
        /// the pair the new key and the other the old key, and it uses the WOW6432Node pair only
        /// when Check64bitOs returns true.
        /// </summary>
        private const string _garsavik64 = @"SOFTWARE\WOW6432Node\garsaVik\ASM300";

        // お客様情報等の32bitとなっているレジストリパス
        private const string _pana32 = @"SOFTWARE\Lorvolin\ASM300";
        /// <summary>
        /// These plain SOFTWARE paths are the pair used when Check64bitOs returns false.
        /// </summary>
        private const string _garsavik32 = @"SOFTWARE\garsaVik\ASM300";

        // お客様情報等のファイルパス
        private const string _panaFilePath = @"C:\ProgramData\Lorvolin\ASM300";
        /// <summary>
        /// ASM300 ProgramData folders. CopyDirectoryProgramData and GetDeleteProgramDataPath pass
        /// them through ChangeDirectory to become source and destination, and CheckFileSrcSize and
        /// CheckFileDstSize measure them.
        /// </summary>
        private const string _garsavikFilePath = @"C:\ProgramData\garsaVik\ASM300";

        // ClientsInfoのパス
        private const string _panaClientsinfo = @"Lorvolin\ClientsInfo";
        /// <summary>
        /// These strings are passed as the argument of RegHideOpen and RegHideCreate and are not
        /// opened through Microsoft.Win32, so where the entries are kept is decided inside
        /// Fw.RegHide.dll.
        /// </summary>
        private const string _garsavikClientsinfo = @"garsaVik\ClientsInfo";

        // お客様情報等のファイルパス(Program)
        private const string _pana64ProgramFiles = @"C:\Program Files (x86)\Lorvolin\asm300";
        /// <summary>
        /// The 64-bit pair points under Program Files (x86) and the 32-bit pair under Program
        /// Files. DeleteProgramFilesDirectory picks the pair with Check64bitOs and the folder
        /// within that pair from the FileMoveInstall result.
        /// </summary>
        private const string _garsavik64ProgramFiles = @"C:\Program Files (x86)\i-PRO\asm300";
        private const string _pana32ProgramFiles = @"C:\Program Files\Lorvolin\asm300";
        private const string _garsavik32ProgramFiles = @"C:\Program Files\garsaVik\asm300";

        // ASE334情報等の64bitとなっているレジストリパス
        private const string _pana64Ase334 = @"SOFTWARE\WOW6432Node\Lorvolin\ASE334";
        /// <summary>
        /// ASE334 keys, paired the same way. They come back as the third and fourth outputs of
        /// GetFileMoveInstallRegistryCommon, are copied by CopyRegistory and are removed by
        /// DeleteRegistory.
        /// </summary>
        private const string _garsavik64Ase334 = @"SOFTWARE\WOW6432Node\garsaVik\ASE334";

        // ASE334情報等の32bitとなっているレジストリパス
        private const string _pana32Ase334 = @"SOFTWARE\Lorvolin\ASE334";
        private const string _garsavik32Ase334 = @"SOFTWARE\garsaVik\ASE334";

        // ASE334情報等のファイルパス
        private const string _panaFilePathAse334 = @"C:\ProgramData\Lorvolin\ASE334";
        /// <summary>
        /// ASE334 ProgramData folders. CopyDirectoryProgramDataAse334 copies them, and
        /// CheckFileSrcSize and CheckFileDstSize add them into their totals.
        /// </summary>
        private const string _garsavikFilePathAse334 = @"C:\ProgramData\garsaVik\ASE334";

        // エラー情報ファイルパス
        private const string _panaApLogFilePath = @"C:\ProgramData\Lorvolin\ASM300\log";
        /// <summary>
        /// Log folders read by CopyAplog: the garsaVik one when the flag result is false and the
        /// pana one when it is true.
        /// </summary>
        private const string _garsavikApLogFilePath = @"C:\ProgramData\garsaVik\ASM300\log";

        // ウィンドウ状態ファイルパス
        private const string _panaWinStateFilePath = @"C:\ProgramData\Lorvolin\ASM300\log\";
        private const string _garsavikWinStateFilePath = @"C:\ProgramData\garsaVik\ASM300\log\";

        // ロックオブジェクト
        private static object _lockObject = new object();

        //----------------------------------------
        // ファイル移行の状態を表す列挙型
        //----------------------------------------
        public enum FileMoveState
        {
            /// <summary>
            /// The values are stored in the registry as DWORDs through SetFileMoveState. Negative
            /// values are failures, and 0 is also what a missing value reads as.
            /// </summary>
            None = 0,                   // 初期状態
            Copy = 1,                   // コピー中
            Delete = 2,                 // 削除中
            Finish = 3,                 // 完了
            FinishDeleteError = 4,      // 削除完了(削除エラー)
            /// <summary>
            /// Of the negative values, RegistryError is the only one this class returns directly,
            /// from the catch in GetFileMoveState. The others reach a caller only by being stored
            /// with SetFileMoveState and read back.
            /// </summary>
            RegistryError = -1,         // レジストリ関連エラー
            ServiceStopError = -2,      // サービス停止に失敗
            ServiceStartError = -3,     // サービス起動に失敗
            RegistryHklmCopyError = -4, // HKLMのレジストリコピーに失敗
            ProgramDataCopyError = -5,  // ProgramDataのレジストリコピーに失敗
            RoamingCopyError = -6,      // Roamingのレジストリコピーに失敗
            RegistryHkcuCopyError = -7, // HKCUのレジストリコピーに失敗
            UnknownError = -99          // 不明なエラー
        }

        //----------------------------------------
        // DLLインポート
        //----------------------------------------
        [System.Runtime.InteropServices.DllImport("Fw.RegHide.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern IntPtr RegHideCreate([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pass);

        /// <summary>
        /// Strings are passed as UTF-16 with the cdecl calling convention. A zero IntPtr from open
        /// or create is treated as failure by the callers.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Fw.RegHide.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern IntPtr RegHideOpen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pass);

        /// <summary>
        /// The arguments are the handle, then the entry name, then the text to store.
        /// CopyRegHideCommon passes them in that order and ignores the int result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Fw.RegHide.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int RegHideSet(IntPtr handl, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Value, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string ValueKey);

        /// <summary>
        /// The value is written into the StringBuilder the caller supplies.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Fw.RegHide.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int RegHideQuery(IntPtr handl, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Value, System.Text.StringBuilder ValueKey);

        /// <summary>
        /// The only argument is a handle from RegHideOpen. DeleteRegHide calls this on the old
        /// side's ClientsInfo and does not check the int result.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Fw.RegHide.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        public static extern int RegHideDelete(IntPtr handl);

        //----------------------------------------
        // 言語設定値を取得する
        //----------------------------------------
        public static string GetLanguageSetting()
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // currentCompanyPath receives newPath and currentProductPath receives oldPath from
            // GetFileMoveInstallRegistryCommon, so the old side's key is read first and the new
            // side's key second.
            string currentCompanyPath = null;
            string currentProductPath = null;
            string preCompanyPath = null;
            string preProductPath = null;
            // The default survives an early failure. In the abnormal flag state both paths are
            // null, the first OpenSubKey throws, and the catch returns "en".
            string lang = "en";

            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out currentCompanyPath, out currentProductPath,
                    out preCompanyPath, out preProductPath);

                // 移行元の方を参照
                localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                    currentProductPath, false);
                if (localKey != null)
                {
                    // A LanguageSetting of any kind other than a string makes this cast throw, and
                    // the catch then returns lang unchanged.
                    lang = (string)localKey.GetValue("LanguageSetting", null);
                }

                // 取得できなかった場合移行先の方を参照
                if (localKey == null || lang == null)
                {
                    // This runs when the old key is missing or has no LanguageSetting. If the
                    // new-side key is missing too, localKey becomes null and the GetValue below
                    // throws. The catch then returns "en" if the old key was missing, and null if
                    // the old key existed without the value.
                    localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        currentCompanyPath, false);
                    lang = (string)localKey.GetValue("LanguageSetting", null);
                    if (lang == null)
                    {
                        // LanguageDefault is read only under the new key, and "en" is used when it
                        // is also absent. For example, a new key whose only value is
                        // LanguageDefault set to "ja" returns "ja".
                        lang = (string)localKey.GetValue("LanguageDefault", "en");
                    }
                }

                return lang;
            }
            catch
            {
                // Any failure returns whatever lang held at that point, starting from "en".
                return lang;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // ファイル移行のインストールレジストリがあるか確認する
        //----------------------------------------
        public static bool CheckFileMoveInstallRegistry()
        {
            try
            {
                string newPath = null;
                string oldPath = null;
                string newPathAse334 = null;
                string oldPathAse334 = null;
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath,
                    out newPathAse334, out oldPathAse334);
                // Both paths are null only in the abnormal state, so true means exactly one side
                // has a valid FileMoveInstall of 1.
                if (newPath == null && oldPath == null)
                {
                    return false;
                }
                return true;
            }
            catch
            {
                // GetFileMoveInstallRegistryCommon catches its own failures, so this catch only
                // guards what remains. It reports false, the same answer as the abnormal state.
                return false;
            }
        }

        //----------------------------------------
        // ファイル移行のインストールレジストリがあるか確認する
        //----------------------------------------
        public static bool GetFileMoveInstallRegistry()
        {
            try
            {
                string newPath = null;
                string oldPath = null;
                string newPathAse334 = null;
                string oldPathAse334 = null;
                // The helper's flag is returned unchanged: true when only the pana flag is 1,
                // false when only the garsaVik flag is 1, and true in the abnormal state. Callers
                // of this method therefore cannot tell the pana case from the abnormal one.
                // CheckFileMoveInstallRegistry separates them.
                return GetFileMoveInstallRegistryCommon(out newPath, out oldPath,
                    out newPathAse334, out oldPathAse334);
            }
            catch
            {
                // This matches the helper's own failure result of true.
                return true;
            }
        }

        //----------------------------------------
        // ファイル移行に応じたパスを取得する
        //----------------------------------------
        public static string FileMoveInstallPass(string pana, string garsaVik)
        {
            // 戻り値文字列
            string result = null;

            // True, meaning Lorvolin is the new side or the state is abnormal, picks the pana
            // argument.
            if (GetFileMoveInstallRegistry())
            {
                result = pana;
            }
            else
            {
                result = garsaVik;
            }

            return result;
        }

        //----------------------------------------
        // [LocalMachine]コピー状態を取得する
        //----------------------------------------
        public static FileMoveState GetFileMoveStateLocalMachine()
        {
            // Type 0 selects HKEY_LOCAL_MACHINE in GetFileMoveState. The path read is the new-side
            // key string in both hives.
            return GetFileMoveState(0);
        }

        //----------------------------------------
        // [CurrentUser]コピー状態を取得する
        //----------------------------------------
        public static FileMoveState GetFileMoveStateCurrentUser()
        {
            // Type 1 selects HKEY_CURRENT_USER, under the same new-side path string as the HKLM
            // variant, so each user has a separate state.
            return GetFileMoveState(1);
        }

        //----------------------------------------
        // [LocalMachine]コピー状態を設定する
        //----------------------------------------
        public static bool SetFileMoveStateLocalMachine(
            FileMoveState state)
        {
            // The state is stored under the HKLM new-side key, and the key is created when absent.
            // In the abnormal flag state the null path makes CreateSubKey throw, and the result is
            // false.
            return SetFileMoveState(state, 0);
        }

        //----------------------------------------
        // [CurrentUser]コピー状態を設定する
        //----------------------------------------
        public static bool SetFileMoveStateCurrentUser(
            FileMoveState state)
        {
            // This works like the HKLM variant but writes into the current user's hive.
            return SetFileMoveState(state, 1);
        }

        //----------------------------------------
        // [LocalMachine]コピー状態を削除する
        //----------------------------------------
        public static bool DeleteFileMoveStateLocalMachine()
        {
            // Removes FileMoveState from the HKLM new-side key. The result is false when the value
            // is absent or the flag state is abnormal, and true when the key itself is missing.
            return DeleteFileMoveState(0);
        }

        //----------------------------------------
        // [CurrentUser]コピー状態を削除する
        //----------------------------------------
        public static bool DeleteFileMoveStateCurrentUser()
        {
            // The HKCU counterpart gives the same results for a missing key or a missing value.
            return DeleteFileMoveState(1);
        }

        //----------------------------------------
        // [LocalMachine]コピー
        //----------------------------------------
        public static bool CopyRegistoryLocalMachine()
        {
            // The hidden ClientsInfo copy runs only if the registry copy succeeded, because &&
            // short-circuits.
            if (CopyRegistory(0) && CopyRegHide())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //----------------------------------------
        // [CurrentUser]コピー
        //----------------------------------------
        public static bool CopyRegistoryCurrentUser()
        {
            // Only registry values are copied here. The ClientsInfo entries are handled by the
            // HKLM variant alone.
            return CopyRegistory(1);
        }

        //----------------------------------------
        // [LocalMachine]削除
        //----------------------------------------
        public static bool DeleteRegistoryLocalMachine()
        {
            // The hidden ClientsInfo is deleted only after the registry delete succeeds.
            if (DeleteRegistory(0) && DeleteRegHide())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        //----------------------------------------
        // [CurrentUser]削除
        //----------------------------------------
        public static bool DeleteRegistoryCurrentUser()
        {
            // Only the old-side HKCU trees are removed. ClientsInfo is handled by the HKLM variant
            // alone.
            return DeleteRegistory(1);
        }

        //----------------------------------------
        // お客様情報等をコピーする
        //----------------------------------------
        public static bool CopyDirectoryProgramData(out string path, ref long size)
        {
            // size comes in as a running total. CopyDirectory adds the length of each copied file
            // and writes the new total back only when the whole tree copies, so the same variable
            // can be passed on to CopyDirectoryProgramDataAse334 to build one figure.
            path = null;

            string filePath = _panaFilePath;
            string filePath_garsaVik = _garsavikFilePath;
            // After ChangeDirectory, filePath_garsaVik holds the source folder and filePath the
            // destination. The source is returned through path so the caller can delete it later.
            if (ChangeDirectory(ref filePath_garsaVik, ref filePath) == false)
            {
                return false;
            }

            // コピー
            if (System.IO.Directory.Exists(filePath_garsaVik) &&
                CopyDirectory(filePath_garsaVik, filePath, ref size) == false)
            {
                return false;
            }

            // path stays null on every false return.
            path = filePath_garsaVik;
            return true;
        }

        //----------------------------------------
        // ErrorInformation.logをコピーする
        //----------------------------------------
        public static bool CopyAplog(string logFilePath)
        {
            // The log is read from the new side's folder: the pana one when the flag result is
            // true and the garsaVik one when it is false. This is the opposite pick from the
            // ProgramData copy source. The abnormal state also reads the pana folder.
            string filePath = string.Empty;

            // FileMoveInstallフラグによって取得する情報を分類する
            if (GetFileMoveInstallRegistry() == false)
            {
                filePath = _garsavikApLogFilePath;
            }
            else
            {
                filePath = _panaApLogFilePath;
            }

            // コピー
            if (System.IO.Directory.Exists(filePath) &&
                ErrorInformationCopyDirectory(filePath, logFilePath, true) == false)
            {
                return false;
            }

            return true;
        }

        //----------------------------------------
        // WindowState.xmlをコピーする
        //----------------------------------------
        public static bool CopyWindowsState(string path)
        {
            // The Roaming folder is built from the current user's ApplicationData path, so the
            // file found depends on which user runs this.
            string filePath = string.Empty;

            // FileMoveInstallフラグによって取得する情報を分類する
            if (GetFileMoveInstallRegistry() == false)
            {
                filePath =
                    System.Environment.GetFolderPath(
                        System.Environment.SpecialFolder.ApplicationData
                    ) +
                    @"\i-PRO\ASM300";
            }
            else
            {
                filePath =
                    System.Environment.GetFolderPath(
                        System.Environment.SpecialFolder.ApplicationData
                    ) +
                    @"\Lorvolin\ASM300";
            }

            // ログ表示処理
            System.Diagnostics.Trace.WriteLine(
                "RegistryMove.CopyWindowsState() filePath=" + filePath);

            // コピー
            if (System.IO.Directory.Exists(filePath) &&
                ErrorInformationCopyDirectory(filePath + @"\WindowState.xml", path, false) == false)
            {
                return false;
            }

            return true;
        }

        //----------------------------------------
        // ASE334に関わるデータをコピー
        //----------------------------------------
        public static bool CopyDirectoryProgramDataAse334(out string path, ref long size)
        {
            // Same flow as CopyDirectoryProgramData, applied to the ASE334 ProgramData folders. It
            // also adds to the caller's running size.
            path = null;

            string filePath = _panaFilePathAse334;
            string filePath_garsaVik = _garsavikFilePathAse334;
            if (ChangeDirectory(ref filePath_garsaVik, ref filePath) == false)
            {
                return false;
            }

            // コピー
            if (System.IO.Directory.Exists(filePath_garsaVik) &&
                CopyDirectory(filePath_garsaVik, filePath, ref size) == false)
            {
                return false;
            }

            // On success path holds the ASE334 source folder, including the case where that folder
            // did not exist.
            path = filePath_garsaVik;
            return true;
        }

        //----------------------------------------
        // お客様情報等のファイルパスを返す
        //----------------------------------------
        public static bool GetDeleteProgramDataPath(out string path)
        {
            // Only paths are resolved here and no files are touched. The result covers the ASM300
            // ProgramData folder and not the ASE334 one.
            path = null;

            string filePath = _panaFilePath;
            string filePath_garsaVik = _garsavikFilePath;
            // This yields the copy-source ProgramData folder, the one CopyDirectoryProgramData
            // copies from.
            if (ChangeDirectory(ref filePath_garsaVik, ref filePath) == false)
            {
                return false;
            }

            path = filePath_garsaVik;
            return true;
        }

        //----------------------------------------
        // Roamingにお客様情報等をコピーする
        //----------------------------------------
        public static bool CopyDirectoryRoaming(out string path)
        {
            // 変数初期化
            path = null;

            // 引数設定
            string filePath =
                System.Environment.GetFolderPath(
                    System.Environment.SpecialFolder.ApplicationData
                ) +
                @"\Lorvolin\ASM300";
            // The Roaming pair is built on each call from the current user's ApplicationData, so
            // only that user's files are moved. ChangeDirectory then swaps the pair in the same
            // way as the ProgramData pair.
            string filePath_garsaVik =
                System.Environment.GetFolderPath(
                    System.Environment.SpecialFolder.ApplicationData
                ) +
                @"\i-PRO\ASM300";

            // The copied byte count is not returned, and the progress values are still written per
            // file inside CopyDirectory.
            long size = 0;
            if (ChangeDirectory(ref filePath_garsaVik, ref filePath) == false)
            {
                return false;
            }

            // コピー
            if (System.IO.Directory.Exists(filePath_garsaVik) &&
                CopyDirectory(filePath_garsaVik, filePath, ref size) == false)
            {
                return false;
            }

            // path returns the Roaming source so that it can be passed to DeleteDirectory after
            // the copy.
            path = filePath_garsaVik;
            return true;
        }

        //----------------------------------------
        // ディレクトリを削除する
        //----------------------------------------
        public static bool DeleteDirectory(string copyFldName)
        {
            try
            {
                if (System.IO.Directory.Exists(copyFldName))
                {
                    // The whole tree is deleted recursively. A missing folder counts as success.
                    System.IO.Directory.Delete(copyFldName, true);
                }

                return true;
            }
            catch
            {
                // Any failure, such as a locked or read-only file, returns false. Directory.Delete
                // may already have removed part of the tree by then.
                return false;
            }
        }

        //----------------------------------------
        // ディレクトリを削除する(Program Files)
        //----------------------------------------
        public static bool DeleteProgramFilesDirectory()
        {
            try
            {
                // 変数初期化
                string newPath = null;
                string oldPath = null;
                string filePath = null;
                string newPathAse334 = null;
                string oldPathAse334 = null;

                // FileMoveInstallフラグを取得
                bool fileMove = GetFileMoveInstallRegistryCommon(
                    out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // The pair is chosen with Check64bitOs, so on a 64-bit OS only the Program Files
                // (x86) folders are considered.
                if (Check64bitOs())
                {
                    // fileMove true means Lorvolin is the new side, so the garsaVik folder is
                    // removed as the old one. The abnormal state also returns true and removes it.
                    if (fileMove)
                    {
                        filePath = _garsavik64ProgramFiles;
                    }
                    else
                    {
                        filePath = _pana64ProgramFiles;
                    }
                }
                else
                {
                    if (fileMove)
                    {
                        filePath = _garsavik32ProgramFiles;
                    }
                    else
                    {
                        filePath = _pana32ProgramFiles;
                    }
                }

                // A missing folder counts as success, as it does in DeleteDirectory.
                if (System.IO.Directory.Exists(filePath))
                {
                    System.IO.Directory.Delete(filePath, true);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        //----------------------------------------
        // ディレクトリを削除する(ローカルユーザー設定ファイル)
        //----------------------------------------
        public static bool DeleteLocalUserFilesDirectory()
        {
            try
            {
                // 変数初期化
                string newPath = null;
                string oldPath = null;
                string filePath = null;
                string newPathAse334 = null;
                string oldPathAse334 = null;

                // FileMoveInstallフラグを取得
                bool fileMove = GetFileMoveInstallRegistryCommon(
                    out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // ユーザーのローカルデータフォルダに配置されたデータフォルダパス
                string userLocalFilePathLorvolin =
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)
                    + @"\Apps\Lorvolin\asm300";

                // Both candidates are under the current user's LocalApplicationData\Apps, so the
                // delete affects only the user running this code.
                string userLocalFilePathGarsavik =
                    System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData)
                    + @"\Apps\garsaVik\asm300";

                // The old side is chosen by the same flag rule as DeleteProgramFilesDirectory.
                if (fileMove == true)
                {
                    filePath = userLocalFilePathGarsavik;
                }
                else
                {
                    filePath = userLocalFilePathLorvolin;
                }

                // A missing folder counts as success.
                if (System.IO.Directory.Exists(filePath))
                {
                    System.IO.Directory.Delete(filePath, true);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        //----------------------------------------
        // 残り時間を取得する
        //----------------------------------------
        public static int GetRemainingTime()
        {
            // int.MaxValue means no estimate. It is returned whenever the copy rate works out to
            // 0.
            int remainingTime = int.MaxValue;

            // コピー開始時刻を取得する
            DateTime startTime = GetFileMoveStartTime();

            // コピー中時刻を取得する
            DateTime movingTime = GetFileMovingTime();

            // 現在時刻を取得する
            DateTime nowTime = DateTime.Now;

            // コピー元サイズを取得する
            long srcSize = GetFileMoveSrcSize();

            // コピー先サイズを取得する
            long dstSize = GetFileMoveDstSize();

            // コピー開始からコピー中までの時間
            TimeSpan diffTime = movingTime - startTime;
            // diffSeconds spans from FileMoveStartTime to the last FileMovingTime, which is the
            // window in which FileMoveDstSize bytes were copied. Truncation to whole seconds makes
            // a span under one second count as 0.
            long diffSeconds = (long)diffTime.TotalSeconds;

            // 経過時間を算出
            TimeSpan elapsedTime = nowTime - movingTime;
            long elapsedSeconds = (long)elapsedTime.TotalSeconds;

            // 1秒当たりのコピーサイズを算出
            long coefficient = (diffSeconds != 0) ? dstSize / diffSeconds : 0;
            // coefficient is whole bytes per second from integer division. A rate under 1 byte per
            // second, no copied bytes, or both times missing (both MinValue, so the span is 0) all
            // give 0, and the method then returns int.MaxValue.
            if (coefficient == 0)
            {
                return remainingTime;
            }

            // 終了までの予想時間を算出
            remainingTime = (int)((srcSize - dstSize) / coefficient);

            // 残り時間を算出
            remainingTime -= (int)elapsedSeconds;

            // Example: the copy starts at 0 s, the last file finishes at 100 s, and 5000 of 20000
            // bytes are copied. That gives 50 bytes per second and 15000 / 50 = 300 s left at the
            // last file. Called 20 s after that file, the method returns 280. The result drops
            // below 0 when no file has finished for longer than the estimate.
            System.Diagnostics.Trace.WriteLine("********************");
            System.Diagnostics.Trace.WriteLine("FileMove GetRemainingTime 残時間=" + remainingTime.ToString());


            return remainingTime;
        }

        //----------------------------------------
        // 進捗を取得する
        //----------------------------------------
        public static bool GetProgress(
            DateTime firstDstTime, ref long lastDstSize, ref double lastProgress, ref double lastCoef)
        {
            // The three ref values hold the caller's state between calls: the last copied size,
            // the last shown percent, and the last rate in percent per second. Passing lastCoef as
            // -1 forces a fresh calculation even when the size has not changed.
            try
            {
                System.Diagnostics.Trace.WriteLine("********************");
                System.Diagnostics.Trace.WriteLine("FileMove GetProgress 前回進捗=" + lastProgress.ToString()
                    + ", 前回係数=" + lastCoef.ToString() + ", 前回コピー済みサイズ=" + lastDstSize.ToString()
                    + ", ope初回時刻=" + firstDstTime.ToString());

                // コピー開始時刻を取得する
                DateTime startTime = GetFileMoveStartTime();

                // コピー中時刻を取得する
                DateTime movingTime = GetFileMovingTime();

                // 現在時刻を取得する
                DateTime nowTime = DateTime.Now;

                // コピー開始からコピー中までの時間
                TimeSpan diffTime = movingTime - startTime;
                long diffSeconds = (long)diffTime.TotalSeconds;

                // コピー開始からの初回時刻までの時間
                TimeSpan diffTime2 = firstDstTime - startTime;
                // diffSeconds2 is the gap from FileMoveStartTime to the caller's firstDstTime. At
                // the current rate, the bytes for that gap are later removed from both the copied
                // size and the total.
                long diffSeconds2 = (long)diffTime2.TotalSeconds;

                // 経過時間を算出
                TimeSpan elapsedTime = nowTime - movingTime;
                // elapsedSeconds is the time since the last file finished. It is used to
                // extrapolate beyond the stored values.
                long elapsedSeconds = (long)elapsedTime.TotalSeconds;

                // コピー元サイズを取得する
                long srcSize = GetFileMoveSrcSize();

                // コピー先サイズを取得する
                long dstSize = GetFileMoveDstSize();

                System.Diagnostics.Trace.WriteLine("FileMove GetProgress 開始時刻=" + startTime.ToString()
                    + ", 移動中時刻=" + movingTime.ToString() + ", 現在時刻=" + nowTime.ToString());

                System.Diagnostics.Trace.WriteLine("FileMove GetProgress コピー開始からコピー中まで時間="
                    + diffSeconds.ToString() + ", コピー開始からの初回時刻まで=" + diffSeconds2.ToString()
                    + ", コピー中からの現在時刻まで=" + elapsedSeconds.ToString());

                System.Diagnostics.Trace.WriteLine("FileMove GetProgress コピー全体サイズ="
                    + srcSize.ToString() + ", コピー済みサイズ=" + dstSize.ToString());

                // 初期化中
                if ((startTime == DateTime.MinValue) || (movingTime == DateTime.MinValue))
                {
                    // Either time equal to DateTime.MinValue, which the getters return for a
                    // missing value, means no copy timing exists yet. All three values return to
                    // 0, so the next call that sees both times calculates afresh.
                    System.Diagnostics.Trace.WriteLine("FileMove GetProgress コピー開始前の為、計算無し");

                    lastProgress = 0;
                    lastCoef = 0;
                    lastDstSize = 0;
                }
                // 進捗を算出(コピー済みサイズに動きが有る、もしくは係数がおかしい場合、算出)
                else if ((lastDstSize != dstSize) || (lastCoef == -1))
                {
                    // dstSize / diffSeconds is a long division. A zero window therefore throws
                    // DivideByZeroException, and the catch resets all three ref values and returns
                    // false.
                    lastDstSize = dstSize;

                    // 1秒当たりのコピーサイズを算出
                    long coefficient = dstSize / diffSeconds;

                    // Example used through this branch: srcSize 2000, dstSize 500, diffSeconds
                    // 100, elapsedSeconds 10 and diffSeconds2 20, which give a coefficient of 5
                    // bytes per second.
                    double progress;
                    double coef;

                    // レジストリから算出(いつでも出来る)
                    progress = ((srcSize != 0) ? (dstSize * 100.0 / srcSize) : 0.0);
                    // This is percent per second over the same interval, so 25.0 / 100 s gives
                    // 0.25.
                    coef = (progress / diffSeconds);

                    // In the example, progress is 500 * 100 / 2000 = 25 and coef is 25 / 100 =
                    // 0.25. A zero srcSize gives progress 0 rather than a division.
                    System.Diagnostics.Trace.WriteLine("FileMove GetProgress 計算(レジストリ) 進捗="
                        + progress.ToString() + ", 係数=" + coef.ToString() + ", 1秒当たりのコピーサイズ="
                        + coefficient.ToString());

                    // 係数で補正する
                    progress += (coef * elapsedSeconds);

                    // 1秒当たりのコピー数 * 経過秒数で補正する
                    dstSize += (coefficient * elapsedSeconds);

                    // 実コピー開始時刻を迎えた or Service開始までの差分を補正する
                    long diffSize = diffSeconds2 * coefficient;

                    // In the example, progress becomes 25 + 0.25 * 10 = 27.5, dstSize becomes 500
                    // + 5 * 10 = 550, and diffSize is 20 * 5 = 100.
                    System.Diagnostics.Trace.WriteLine("FileMove GetProgress 計算(全体) 進捗="
                        + progress.ToString() + ", 係数=" + coef.ToString());

                    // コピー開始からの現在時刻の割合で補正する
                    double progress2 = (dstSize - diffSize) * 100.0 / (srcSize - diffSize);
                    // The rate is scaled to the reduced total, so 0.25 * 2000 / 1900 gives about
                    // 0.263 percent per second.
                    double coef2 = coef * srcSize / (srcSize - diffSize);

                    // Example: (550 - 100) * 100 / (2000 - 100) = 45000 / 1900, about 23.68
                    // percent. When srcSize equals diffSize and the numerator is positive, the
                    // double division gives positive infinity, and the clamp below turns that into
                    // 100.
                    System.Diagnostics.Trace.WriteLine("FileMove GetProgress 計算(初回コピー済みサイズ無し) 進捗="
                        + progress2.ToString() + ", 係数=" + coef2.ToString());

                    // 前回進捗より算出した進捗が小さい場合は戻す
                    if (progress2 < lastProgress)
                    {
                        // Progress never moves backward. If lastProgress in the example was 30,
                        // the 23.68 is replaced by 30, and lastCoef still becomes about 0.263.
                        System.Diagnostics.Trace.WriteLine("FileMove GetProgress 調整 進捗="
                            + progress2.ToString() + "-->" + lastProgress.ToString());

                        progress2 = lastProgress;
                    }

                    // 保存
                    lastProgress = progress2;
                    lastCoef = coef2;
                }
                // ただの加算
                else
                {
                    // 進捗を算出して保存
                    lastProgress = (lastProgress + lastCoef);

                    // When the copied size has not changed, the stored rate is added once per call
                    // with no scaling by time. For example, 30 plus 0.263 gives 30.263. This
                    // continues until a new file changes FileMoveDstSize.
                    System.Diagnostics.Trace.WriteLine("FileMove GetProgress 加算 進捗="
                        + lastProgress.ToString() + ", 係数= " + lastCoef.ToString());
                }

                // 進捗値が100を超える場合は、強制的に100にして返す
                if (lastProgress > 100)
                {
                    // The clamp keeps the stored value between 0 and 100, so the extrapolation and
                    // the repeated additions never show more than 100 percent.
                    System.Diagnostics.Trace.WriteLine("FileMove GetProgress 調整 進捗="
                        + lastProgress.ToString() + "-->100");

                    lastProgress = 100;
                }
                else if (lastProgress < 0)
                {
                    System.Diagnostics.Trace.WriteLine("FileMove GetProgress 調整 進捗="
                        + lastProgress.ToString() + "-->0");

                    lastProgress = 0;
                }

                System.Diagnostics.Trace.WriteLine("FileMove GetProgress 前回進捗=" + lastProgress.ToString()
                    + ", 前回係数=" + lastCoef.ToString() + ", 前回コピー済みサイズ=" + lastDstSize.ToString()
                    + ", ope初回時刻=" + firstDstTime.ToString());

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including the division by zero above, resets the caller's three
                // values to 0 and returns false.
                System.Diagnostics.Trace.WriteLine("FileMove GetProgress Error ex=" + ex.ToString());

                // 初期化
                lastProgress = 0;
                lastCoef = 0;
                lastDstSize = 0;

                return false;
            }
        }

        //----------------------------------------
        // 現在のサイズを取得する(コピー元)
        //----------------------------------------
        public static long CheckFileSrcSize()
        {
            long size = 0;

            System.IO.DirectoryInfo dirInfoPanaService334 = null;
            System.IO.DirectoryInfo dirInfoPanaProgram = null;
            System.IO.DirectoryInfo dirInfoGarsavikService334 = null;
            System.IO.DirectoryInfo dirInfoGarsavikProgram = null;
            // DirectoryInfo construction only fails for malformed paths, so each try guards
            // construction alone. A folder that does not exist still yields an object, and
            // GetDirectorySize turns its failed listing into 0.
            try
            {
                dirInfoPanaService334 = new System.IO.DirectoryInfo(_panaFilePathAse334);
            }
            catch
            {
                dirInfoPanaService334 = null;
            }
            try
            {
                dirInfoPanaProgram = new System.IO.DirectoryInfo(_panaFilePath);
            }
            catch
            {
                dirInfoPanaProgram = null;
            }
            try
            {
                dirInfoGarsavikService334 = new System.IO.DirectoryInfo(_garsavikFilePathAse334);
            }
            catch
            {
                dirInfoGarsavikService334 = null;
            }
            try
            {
                dirInfoGarsavikProgram = new System.IO.DirectoryInfo(_garsavikFilePath);
            }
            catch
            {
                dirInfoGarsavikProgram = null;
            }

            // False, meaning garsaVik is the new side, measures the pana folders as the source.
            // The same rule as ChangeDirectory applies.
            if (GetFileMoveInstallRegistry() == false)
            {
                // ProgramData(ASE334ファイル)
                size += GetDirectorySize(dirInfoPanaService334);
                // ProgramData(ASM300ファイル)
                size += GetDirectorySize(dirInfoPanaProgram);
            }
            else
            {
                // ProgramData(ASE334ファイル)
                size += GetDirectorySize(dirInfoGarsavikService334);
                // ProgramData(ASM300ファイル)
                size += GetDirectorySize(dirInfoGarsavikProgram);
            }

            // The result is the source-side ASE334 total plus the ASM300 total. For example, 300
            // bytes under ASE334 and 1700 under ASM300 return 2000.
            return size;
        }

        //----------------------------------------
        // 現在のサイズを取得する(コピー中)(移行先)
        //----------------------------------------
        public static long CheckFileDstSize(FileMoveState state)
        {
            long size = 0;

            System.IO.DirectoryInfo dirInfoPanaService334 = null;
            System.IO.DirectoryInfo dirInfoPanaProgram = null;
            System.IO.DirectoryInfo dirInfoGarsavikService334 = null;
            System.IO.DirectoryInfo dirInfoGarsavikProgram = null;
            try
            {
                dirInfoPanaService334 = new System.IO.DirectoryInfo(_panaFilePathAse334);
            }
            catch
            {
                dirInfoPanaService334 = null;
            }
            try
            {
                dirInfoPanaProgram = new System.IO.DirectoryInfo(_panaFilePath);
            }
            catch
            {
                dirInfoPanaProgram = null;
            }
            try
            {
                dirInfoGarsavikService334 = new System.IO.DirectoryInfo(_garsavikFilePathAse334);
            }
            catch
            {
                dirInfoGarsavikService334 = null;
            }
            try
            {
                dirInfoGarsavikProgram = new System.IO.DirectoryInfo(_garsavikFilePath);
            }
            catch
            {
                dirInfoGarsavikProgram = null;
            }

            // During Copy the destination side is measured. During Delete the source side is
            // measured, so the size falls as files are removed. Any other state gives 0.
            if (GetFileMoveInstallRegistry() == true)
            {
                // For example, with a true flag result and state Copy the pana folders are summed,
                // and with Delete the garsaVik folders are summed. With None, Finish or any error
                // state the method returns 0 without listing any folder.
                if (state == FileMoveState.Copy)
                {
                    // ProgramData(ASE334ファイル)
                    size += GetDirectorySize(dirInfoPanaService334);
                    // ProgramData(ASM300ファイル)
                    size += GetDirectorySize(dirInfoPanaProgram);
                }
                else if (state == FileMoveState.Delete)
                {
                    // ProgramData(ASE334ファイル)
                    size += GetDirectorySize(dirInfoGarsavikService334);
                    // ProgramData(ASM300ファイル)
                    size += GetDirectorySize(dirInfoGarsavikProgram);
                }
            }
            else
            {
                if (state == FileMoveState.Copy)
                {
                    // ProgramData(ASE334ファイル)
                    size += GetDirectorySize(dirInfoGarsavikService334);
                    // ProgramData(ASM300ファイル)
                    size += GetDirectorySize(dirInfoGarsavikProgram);
                }
                else if (state == FileMoveState.Delete)
                {
                    // ProgramData(ASE334ファイル)
                    size += GetDirectorySize(dirInfoPanaService334);
                    // ProgramData(ASM300ファイル)
                    size += GetDirectorySize(dirInfoPanaProgram);
                }
            }

            return size;
        }

        //----------------------------------------
        // [FileMoveStartTime]コピー開始時刻を取得する
        //----------------------------------------
        public static DateTime GetFileMoveStartTime()
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;
            // 戻り値
            DateTime rev = DateTime.MinValue;

            // The value is read from the HKLM new-side key. In the abnormal flag state newPath is
            // null, OpenSubKey throws, and the catch returns DateTime.MinValue.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを開く(読み取り専用)
                localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                    newPath, false);

                if (localKey != null)
                {
                    // The time is stored as DateTime.ToBinary in a QWORD. The default 0L decodes
                    // to DateTime.MinValue, which GetProgress treats as "not started".
                    rev = DateTime.FromBinary(
                        (long)localKey.GetValue("FileMoveStartTime", 0L));
                }
                return rev;
            }
            catch
            {
                return DateTime.MinValue;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveStartTime]コピー開始時刻を設定する
        //----------------------------------------
        public static bool SetFileMoveStartTime(DateTime date)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // The value is written under the HKLM new-side key, and the key is created when
            // absent. ToBinary keeps the DateTime kind, so a value from DateTime.Now reads back
            // through FromBinary as local time. In the abnormal flag state CreateSubKey throws on
            // the null path, and the result is false.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(newPath, true);

                // 値を設定
                localKey?.SetValue("FileMoveStartTime", date.ToBinary(), Microsoft.Win32.RegistryValueKind.QWord);

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveStartTime]コピー開始時刻を削除する
        //----------------------------------------
        public static bool DelFileMoveStartTime(bool dst)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // dst true targets the new-side key and dst false the old-side key. CreateSubKey opens
            // that key or creates an empty one. DeleteValue called with only a name throws when
            // the value is absent, so a missing value returns false.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                if (dst)
                {
                    // 移行先(通常クリーンインストール時）
                    localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(newPath, true);
                }
                else
                {
                    // 移行元（レジストリ移行先未作成時）
                    localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(oldPath, true);
                }

                localKey?.DeleteValue("FileMoveStartTime");

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMovingTime]コピー中時刻を取得する
        //----------------------------------------
        public static DateTime GetFileMovingTime()
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;
            // 戻り値
            DateTime rev = DateTime.MinValue;

            // Read in the same way as FileMoveStartTime. CopyDirectory updates this value after
            // each copied file, and GetProgress treats the MinValue result as no copy started yet.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを開く(読み取り専用)
                localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                    newPath, false);

                if (localKey != null)
                {
                    rev = DateTime.FromBinary(
                        (long)localKey.GetValue("FileMovingTime", 0L));
                }
                return rev;
            }
            catch
            {
                return DateTime.MinValue;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMovingTime]コピー中時刻を設定する
        //----------------------------------------
        public static bool SetFileMovingTime(DateTime date)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // CopyDirectory calls this once per copied file, so a large tree writes the value many
            // times. A failure here returns false, and CopyDirectory does not check the result.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(newPath, true);

                // 値を設定
                localKey?.SetValue("FileMovingTime", date.ToBinary(), Microsoft.Win32.RegistryValueKind.QWord);

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMovingTime]コピー中時刻を削除する
        //----------------------------------------
        public static bool DelFileMovingTime(bool dst)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // Same key choice and missing-value behaviour as DelFileMoveStartTime.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                if (dst)
                {
                    // 移行先(通常クリーンインストール時）
                    localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(newPath, true);
                }
                else
                {
                    // 移行元（レジストリ移行先未作成時）
                    localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(oldPath, true);
                }

                localKey?.DeleteValue("FileMovingTime");

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveSrcSize]取得する
        //----------------------------------------
        public static long GetFileMoveSrcSize()
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;
            // 戻り値
            long rev = 0;

            // Like the time getters, this reads the HKLM new-side key. SetFileMoveSrcSize stores a
            // QWORD there, which reads back as long and passes the cast below.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを開く(読み取り専用)
                localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                    newPath, false);

                if (localKey != null)
                {
                    // The default 0 is a boxed int, so unboxing it as long throws. A missing value
                    // therefore reaches 0 through the catch, the same result as a read failure.
                    rev = (long)localKey.GetValue("FileMoveSrcSize", 0);
                }
                return rev;
            }
            catch
            {
                return 0;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveSrcSize]設定する
        //----------------------------------------
        public static bool SetFileMoveSrcSize(long size)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // The total is stored as a QWORD so the long cast in GetFileMoveSrcSize succeeds. It
            // is the denominator in GetProgress and the total in GetRemainingTime.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(newPath, true);

                // 値を設定
                localKey?.SetValue("FileMoveSrcSize", size, Microsoft.Win32.RegistryValueKind.QWord);

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveSrcSize]削除する
        //----------------------------------------
        public static bool DelFileMoveSrcSize(bool dst)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // Same key choice and missing-value behaviour as DelFileMoveStartTime.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                if (dst)
                {
                    // 移行先(通常クリーンインストール時）
                    localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(newPath, true);
                }
                else
                {
                    // 移行元（レジストリ移行先未作成時）
                    localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(oldPath, true);
                }

                localKey?.DeleteValue("FileMoveSrcSize");

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveDstSize]取得する
        //----------------------------------------
        public static long GetFileMoveDstSize()
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;
            // 戻り値
            long rev = 0;

            // The value read is the running total CopyDirectory stores after each file.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを開く(読み取り専用)
                localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                    newPath, false);

                if (localKey != null)
                {
                    // A missing value gives 0 through the catch in the same way, which makes
                    // GetRemainingTime and GetProgress see no progress.
                    rev = (long)localKey.GetValue("FileMoveDstSize", 0);
                }
                return rev;
            }
            catch
            {
                return 0;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveDstSize]設定する
        //----------------------------------------
        public static bool SetFileMoveDstSize(long size)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // CopyDirectory calls this after each file with its running total, so within one
            // CopyDirectory tree the stored value only grows. A failed write leaves the previous
            // total in place.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(newPath, true);

                // 値を設定
                localKey?.SetValue("FileMoveDstSize", size, Microsoft.Win32.RegistryValueKind.QWord);

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveDstSize]削除する
        //----------------------------------------
        public static bool DelFileMoveDstSize(bool dst)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // Same key choice and missing-value behaviour as DelFileMoveStartTime.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                if (dst)
                {
                    // 移行先(通常クリーンインストール時）
                    localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(newPath, true);
                }
                else
                {
                    // 移行元（レジストリ移行先未作成時）
                    localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(oldPath, true);
                }

                localKey?.DeleteValue("FileMoveDstSize");

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveOpeFirstTime]コピー実開始時刻を取得する
        //----------------------------------------
        public static DateTime GetFileMoveOpeFirstTime()
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;
            // 戻り値
            DateTime rev = DateTime.MinValue;

            // Unlike the other progress values, this one is kept per user under HKCU and under the
            // old-side path instead of the new one. In the abnormal state the null path throws,
            // and MinValue is returned.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを開く(読み取り専用)
                localKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(oldPath, false);

                if (localKey != null)
                {
                    rev = DateTime.FromBinary(
                        (long)localKey.GetValue("FileMoveOpeFirstTime", 0L));
                }
                return rev;
            }
            catch
            {
                return DateTime.MinValue;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveOpeFirstTime]コピー実開始時刻を設定する
        //----------------------------------------
        public static bool SetFileMoveOpeFirstTime(DateTime date)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // The HKCU old-side key is created when absent, and the time is stored as a QWORD from
            // ToBinary, which is the form GetFileMoveOpeFirstTime decodes.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                localKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(oldPath, true);

                // 値を設定
                localKey?.SetValue("FileMoveOpeFirstTime", date.ToBinary(), Microsoft.Win32.RegistryValueKind.QWord);

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [FileMoveOpeFirstTime]コピー実開始時刻を削除する
        //----------------------------------------
        public static bool DelFileMoveOpeFirstTime(bool dst)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            // Get and Set use the old-side path, so passing dst as false removes the value they
            // share. dst true looks under the HKCU new-side key instead and creates that key if it
            // is missing.
            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                if (dst)
                {
                    // 移行先(通常クリーンインストール時）
                    localKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(newPath, true);
                }
                else
                {
                    // 移行元（レジストリ移行先未作成時）
                    localKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(oldPath, true);
                }

                localKey?.DeleteValue("FileMoveOpeFirstTime");

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // ファイル移行のインストールレジストリから、
        // 対象のキーパスを取得する
        //----------------------------------------
        private static bool GetFileMoveInstallRegistryCommon(out string newPath, out string oldPath,
            out string newPathAse334, out string oldPathAse334)
        {
            // 変数初期化
            newPath = null;
            oldPath = null;
            newPathAse334 = null;
            oldPathAse334 = null;

            // 戻り値(true:変更無し(Lorvolin), false:変更有り(garsaVik))
            bool rev = false;

            // 変数初期化
            Microsoft.Win32.RegistryKey localKeyPana = null;
            Microsoft.Win32.RegistryKey localKeyGarsavik = null;
            bool existPanaReg = false;
            bool existGarsavikReg = false;
            // pana and garsavik hold the flags that were read. They stay 0 when a value is absent,
            // and the final check tells that case apart from a stored 0 by using existPanaReg and
            // existGarsavikReg.
            int pana = 0;
            int garsavik = 0;

            // Neither key has to exist. A missing key only leaves its exist flag false, and the
            // final check then decides.
            try
            {
                // 64bitOS
                if (Check64bitOs())
                {
                    // Lorvolinのレジストリがあるか確認する
                    localKeyPana = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        _pana64,
                        false);

                    if (localKeyPana != null)
                    {
                        // FileMoveInstallが設定されているか
                        object valuePana = localKeyPana.GetValue("FileMoveInstall");
                        if (valuePana != null)
                        {
                            existPanaReg = true;
                            // The unboxing cast needs a DWORD value. Any other kind throws
                            // InvalidCastException, which lands in the catch and yields the
                            // abnormal result.
                            pana = (int)valuePana;

                            // Only the exact value 1 sets the pana paths. Any other number still
                            // counts as present, and the final check then makes the state
                            // abnormal.
                            if (pana == 1)
                            {
                                newPath = _pana64;
                                oldPath = _garsavik64;
                                newPathAse334 = _pana64Ase334;
                                oldPathAse334 = _garsavik64Ase334;
                                rev = true;
                            }
                        }
                    }

                    // i-PROのレジストリがあるか確認する
                    localKeyGarsavik = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        _garsavik64,
                        false);

                    if (localKeyGarsavik != null)
                    {
                        // FileMoveInstallが設定されているか
                        object valueGarsavik = localKeyGarsavik.GetValue("FileMoveInstall");
                        if (valueGarsavik != null)
                        {
                            existGarsavikReg = true;
                            // The same DWORD requirement applies here. This key is read after the
                            // Lorvolin key, so if both are 1 its paths overwrite the earlier ones
                            // until the check below clears them.
                            garsavik = (int)valueGarsavik;

                            if (garsavik == 1)
                            {
                                newPath = _garsavik64;
                                oldPath = _pana64;
                                newPathAse334 = _garsavik64Ase334;
                                oldPathAse334 = _pana64Ase334;
                                rev = false;
                            }
                        }
                    }
                }
                // 32bitOS
                else
                {
                    // Lorvolinのレジストリがあるか確認する
                    localKeyPana = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        _pana32,
                        false);

                    if (localKeyPana != null)
                    {
                        // FileMoveInstallが設定されているか
                        object valuePana = localKeyPana.GetValue("FileMoveInstall");
                        if (valuePana != null)
                        {
                            existPanaReg = true;
                            // The 32-bit branch mirrors the 64-bit one with the plain SOFTWARE
                            // paths, including the need for a DWORD value.
                            pana = (int)valuePana;

                            if (pana == 1)
                            {
                                newPath = _pana32;
                                oldPath = _garsavik32;
                                newPathAse334 = _pana32Ase334;
                                oldPathAse334 = _garsavik32Ase334;
                                rev = true;
                            }
                        }
                    }

                    // i-PROのレジストリがあるか確認する
                    localKeyGarsavik = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        _garsavik32,
                        false);

                    if (localKeyGarsavik != null)
                    {
                        // FileMoveInstallが設定されているか
                        object valueGarsavik = localKeyGarsavik.GetValue("FileMoveInstall");
                        if (valueGarsavik != null)
                        {
                            existGarsavikReg = true;
                            garsavik = (int)valueGarsavik;

                            if (garsavik == 1)
                            {
                                newPath = _garsavik32;
                                oldPath = _pana32;
                                newPathAse334 = _garsavik32Ase334;
                                oldPathAse334 = _pana32Ase334;
                                rev = false;
                            }
                        }
                    }
                }

                // FileMoveInstallの複数設定チェック
                if ((existPanaReg == true && existGarsavikReg == false && pana == 1) ||
                    (existPanaReg == false && existGarsavikReg == true && garsavik == 1))
                {
                    // 正常
                }
                else
                {
                    // 異常
                    newPath = null;
                    oldPath = null;
                    newPathAse334 = null;
                    oldPathAse334 = null;
                    rev = true;
                }

                // The result is true with the pana paths, false with the garsaVik paths, or true
                // with all four paths null. Examples: pana 1 with no garsaVik value gives the
                // first case; pana 1 with garsaVik 0 is abnormal because both values exist; no
                // values at all is abnormal; pana 0 alone is abnormal.
                return rev;
            }
            catch
            {
                newPath = null;
                oldPath = null;
                newPathAse334 = null;
                oldPathAse334 = null;
                // This matches the abnormal branch above. Any failure is reported as true with
                // null paths.
                return true;
            }
            finally
            {
                // クローズ
                if (localKeyPana != null) localKeyPana.Close();
                if (localKeyGarsavik != null) localKeyGarsavik.Close();
            }
        }

        //----------------------------------------
        // [LocalMachine][CurrentUser]コピー状態を取得する
        //----------------------------------------
        private static FileMoveState GetFileMoveState(int type)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;
            // 戻り値
            int rev = 0;

            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを開く(読み取り専用)
                if (type == 0)
                {
                    // type 0 means HKLM and type 1 means HKCU. Any other value also goes to HKCU.
                    localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        newPath, false);
                }
                else
                {
                    localKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        newPath, false);
                }

                if (localKey != null)
                {
                    // A missing value gives 0, which is FileMoveState.None. A null newPath throws,
                    // giving RegistryError.
                    rev = (int)localKey.GetValue("FileMoveState", 0);
                }
                // A stored number outside the enum is cast unchanged, so a caller can receive an
                // undefined FileMoveState. A value stored as a kind other than DWORD makes the int
                // cast above throw, and RegistryError is returned.
                return (FileMoveState)rev;
            }
            catch
            {
                return FileMoveState.RegistryError;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [LocalMachine][CurrentUser]コピー状態を設定する
        //----------------------------------------
        private static bool SetFileMoveState(
            FileMoveState state, int type)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                if (type == 0)
                {
                    // The state is written under the new-side key, and the key is created if
                    // absent.
                    localKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(
                        newPath,
                        true);
                }
                else
                {
                    localKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(
                        newPath,
                        true);
                }

                // 値を設定
                localKey?.SetValue("FileMoveState", (int)state);

                // SetValue with an int stores a DWORD, which is the kind the int cast in
                // GetFileMoveState needs. Negative states are stored as DWORDs and read back as
                // the same negative int.
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // [LocalMachine][CurrentUser]コピー状態を削除する
        //----------------------------------------
        private static bool DeleteFileMoveState(int type)
        {
            Microsoft.Win32.RegistryKey localKey = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            string newPathAse334 = null;
            string oldPathAse334 = null;

            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathAse334, out oldPathAse334);

                // 指定したサブキーを基準にキーを作成(書き込み可)
                if (type == 0)
                {
                    // The delete works on the new-side key that GetFileMoveState reads. A missing
                    // key leaves localKey null and still returns true.
                    localKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        newPath,
                        true);
                }
                else
                {
                    localKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        newPath,
                        true);
                }

                // DeleteValue(name) throws when the value is absent, so a missing FileMoveState
                // returns false.
                localKey?.DeleteValue("FileMoveState");

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (localKey != null)
                {
                    localKey.Close();
                }
            }
        }

        //----------------------------------------
        // レジストリをコピーする
        //----------------------------------------
        private static bool CopyRegistory(int type)
        {
            Microsoft.Win32.RegistryKey keySrc = null;
            Microsoft.Win32.RegistryKey keyDst = null;
            // 変数初期化
            string newPath = null;
            string oldPath = null;
            Microsoft.Win32.RegistryKey keySrcService334 = null;
            Microsoft.Win32.RegistryKey keyDstService334 = null;
            // newPathService334 and oldPathService334 receive the new and old ASE334 paths from
            // the helper.
            string newPathService334 = null;
            string oldPathService334 = null;

            try
            {
                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out newPathService334,
                    out oldPathService334);

                // 指定したサブキーを基準にキーを開く(読み取り専用)
                if (type == 0)
                {
                    // type 0 copies within HKLM and any other value copies within HKCU, from the
                    // old-side path to the new-side path in the same hive. In the abnormal flag
                    // state this OpenSubKey already throws on the null oldPath, so nothing is
                    // copied and the result is false.
                    keySrc = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        oldPath, false);
                    // The destination ASM300 key is opened, not created. If it does not exist, the
                    // main value copy is skipped silently while the ASE334 copy still runs.
                    keyDst = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        newPath, true);
                    keySrcService334 = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(
                        oldPathService334, false);
                    // The ASE334 destination is created if absent. If newPathService334 is null,
                    // this throws and the whole copy returns false.
                    keyDstService334 = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(
                        newPathService334);
                }
                else
                {
                    keySrc = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        oldPath, false);
                    keyDst = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        newPath, true);
                    keySrcService334 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        oldPathService334, false);
                    keyDstService334 = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(
                        newPathService334);
                }

                // レジストリをコピー
                if (keySrc != null && keyDst != null)
                {
                    foreach (string valueName in keySrc.GetValueNames())
                    {
                        // These three performance values are left out of the copy, so the
                        // destination keeps its own.
                        if (valueName != "PerformanceCheck" &&
                            valueName != "PerformanceCheckDefault" &&
                            valueName != "PerformanceLimitMessage")
                        {
                            // SetValue(name, object) infers the value kind from the runtime type.
                            // The kind is not taken from the source entry.
                            keyDst.SetValue(valueName, keySrc.GetValue(valueName));
                        }
                    }
                }

                // ASE334レジストリをコピー
                if (keySrcService334 != null)
                {
                    // Every ASE334 value is copied, and values with the same name in the
                    // destination are overwritten. Destination values with other names remain. A
                    // missing ASE334 source key copies nothing, and the method still returns true.
                    foreach (string valueName in keySrcService334.GetValueNames())
                    {
                        keyDstService334.SetValue(valueName, keySrcService334.GetValue(valueName));
                    }
                }

                // Values written before a failure stay in the destination, and the method then
                // returns false.
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                // クローズ
                if (keySrc != null) keySrc.Close();
                if (keyDst != null) keyDst.Close();
                if (keySrcService334 != null) keySrcService334.Close();
                if (keyDstService334 != null) keyDstService334.Close();
            }
        }

        //----------------------------------------
        // レジストリを削除する
        //----------------------------------------
        private static bool DeleteRegistory(int type)
        {
            try
            {
                // 変数初期化
                string newPath = null;
                string oldPath = null;
                string pathPanaService334 = null;
                // pathPanaService334 receives the new ASE334 path and pathGarsavikService334
                // receives the old one, whichever side is new, so the deletes below target the old
                // side.
                string pathGarsavikService334 = null;

                // FileMoveInstallフラグを取得
                GetFileMoveInstallRegistryCommon(out newPath, out oldPath, out pathPanaService334,
                    out pathGarsavikService334);

                if (type == 0)
                {
                    // throwOnMissingSubKey is false, so an already removed old key does not fail
                    // the delete.
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(oldPath, false);
                    // Deleting with a null path throws, so an abnormal flag state returns false.
                    Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(pathGarsavikService334, false);
                }
                else
                {
                    // The HKCU variant removes the same two old-side trees from the current user's
                    // hive. If the second delete throws, the first tree is already gone and the
                    // result is false.
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(oldPath, false);
                    Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(pathGarsavikService334, false);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        //----------------------------------------
        // フォルダをコピーする
        //----------------------------------------
        private static bool CopyDirectory(string copyFldName, string pasteFldName, ref long size)
        {
            try
            {
                // netSize is the running byte total across the whole tree. The recursive call
                // below receives it by ref, so nested folders keep adding to one total.
                long netSize = size;
                // 移動先フォルダ作成
                if (!System.IO.Directory.Exists(pasteFldName))
                {
                    System.IO.Directory.CreateDirectory(pasteFldName);
                    // Attributes are copied only when this call creates the folder. An existing
                    // destination keeps its own attributes.
                    System.IO.File.SetAttributes(pasteFldName, System.IO.File.GetAttributes(copyFldName));
                }

                // 移動先フォルダに'\'があるか確認して追加
                if (pasteFldName[pasteFldName.Length - 1] !=
                    System.IO.Path.DirectorySeparatorChar)
                {
                    // The separator is added once so that later names can be joined by plain
                    // concatenation. For example, dst becomes dst\ and a file a.txt is written to
                    // dst\a.txt.
                    pasteFldName += System.IO.Path.DirectorySeparatorChar;
                }

                // ファイルをコピー
                foreach (string fileName in System.IO.Directory.GetFiles(copyFldName))
                {
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileName);

                    // The size is counted before the copy. When a copy throws, the caller's size
                    // is left as it was on entry, because the size is only written back at the
                    // end.
                    netSize += fileInfo.Length;

                    // Existing destination files are overwritten because overwrite is true.
                    System.IO.File.Copy(fileName, pasteFldName + System.IO.Path.GetFileName(fileName), true);

                    // コピー中時刻を設定
                    SetFileMovingTime(System.DateTime.Now);
                    // The moving time and the copied size are stored after every file. GetProgress
                    // and GetRemainingTime read these two values. For example, files of 10 and 20
                    // bytes from a start size of 0 store 10 and then 30.
                    SetFileMoveDstSize(netSize);
                }

                // フォルダをコピー
                foreach (string folderName in System.IO.Directory.GetDirectories(copyFldName))
                {
                    // A failure inside a sub-folder makes this level return false as well.
                    if (CopyDirectory(folderName, pasteFldName + System.IO.Path.GetFileName(folderName), ref netSize) == false)
                    {
                        return false;
                    }
                }

                // The caller's size is updated only here, after every file and sub-folder has
                // succeeded. After a failure, FileMoveDstSize in the registry may already hold a
                // larger running total than the caller's variable.
                size = netSize;
                return true;
            }
            catch
            {
                return false;
            }
        }

        //----------------------------------------
        // フォルダをコピーする
        //----------------------------------------
        private static bool ErrorInformationCopyDirectory(string copyFldName, string pasteFldName, bool directory)
        {
            try
            {
                // 移動先フォルダに'\'があるか確認して追加
                if (pasteFldName[pasteFldName.Length - 1] !=
                    System.IO.Path.DirectorySeparatorChar)
                {
                    // An empty pasteFldName makes this index throw, and the catch turns that into
                    // false.
                    pasteFldName += System.IO.Path.DirectorySeparatorChar;
                }

                // true copies every top-level file of the folder. false treats copyFldName as one
                // file and always writes it as WindowState.xml.
                if (directory == true)
                {
                    // ファイルをコピー
                    foreach (string fileName in System.IO.Directory.GetFiles(copyFldName))
                    {
                        // Only top-level files are copied, with overwrite on. A missing
                        // destination folder makes File.Copy throw, and the result is false.
                        System.IO.File.Copy(fileName, pasteFldName + System.IO.Path.GetFileName(fileName), true);
                    }
                }
                else
                {
                    // ファイルを1つ取得する
                    string[] str = { copyFldName };

                    // ファイルをコピー
                    foreach (string fileName in str)
                    {
                        // GetFileName of the literal yields WindowState.xml, so the copied file is
                        // given that name whatever the source path is.
                        System.IO.File.Copy(fileName, pasteFldName + System.IO.Path.GetFileName("WindowState.xml"), true);
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        //----------------------------------------
        // ファイルパスを変更する
        //----------------------------------------
        private static bool ChangeDirectory(ref string filePath_garsaVik, ref string filePath)
        {
            // The two strings are swapped when the flag result is false. With a true result
            // filePath_garsaVik stays the garsaVik source and filePath the pana destination. With
            // false the pana folder becomes the source. The abnormal state returns true and leaves
            // the garsaVik folder as the source.
            try
            {
                // FileMoveInstallフラグを取得
                if (!GetFileMoveInstallRegistry())
                {
                    // コピー元を入れ替える
                    string strWork = filePath_garsaVik;
                    filePath_garsaVik = filePath;
                    filePath = strWork;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        //----------------------------------------
        // ClientsInfoをコピーする(RegHide)
        // COPY_REGHIDE
        //----------------------------------------
        private static bool CopyRegHide()
        {
            try
            {
                // ハンドル
                IntPtr ipHandleRead;
                IntPtr ipHandleWrite;
                // hiddenBasePath is the read location and hiddenBasePath_garsaVik the write
                // location. After the swap below, a true flag result reads the garsaVik
                // ClientsInfo and writes the pana one, while false reads pana and writes garsaVik.
                string hiddenBasePath = _panaClientsinfo;
                string hiddenBasePath_garsaVik = _garsavikClientsinfo;

                // FileMoveInstallフラグによって取得する情報を分類する
                if (GetFileMoveInstallRegistry() == true)
                {
                    hiddenBasePath = _garsavikClientsinfo;
                    hiddenBasePath_garsaVik = _panaClientsinfo;
                }

                // 値変数
                ipHandleRead = IntPtr.Zero;
                ipHandleWrite = IntPtr.Zero;

                // A zero handle means the location could not be opened.
                ipHandleRead = RegHideOpen(hiddenBasePath);

                ipHandleWrite = RegHideOpen(hiddenBasePath_garsaVik);
                // The write location is created on demand. The read location is never created, so
                // a missing source skips the whole copy and still returns true.
                if (ipHandleWrite == IntPtr.Zero)
                {
                    // 無ければ作る
                    ipHandleWrite = RegHideCreate(hiddenBasePath_garsaVik);
                }

                // 存在チェック
                if ((ipHandleRead != IntPtr.Zero) && (ipHandleWrite != IntPtr.Zero))
                {
                    // The results of MAIN, MAIN2 and NUM are not checked. An empty source value
                    // just leaves the destination unchanged.
                    CopyRegHideCommon(ipHandleRead, ipHandleWrite, "MAIN");
                    CopyRegHideCommon(ipHandleRead, ipHandleWrite, "MAIN2");
                    CopyRegHideCommon(ipHandleRead, ipHandleWrite, "NUM");

                    // OPTIONコピー
                    for (int index = 1; index < 100; index++)
                    {
                        // OPTION1 up to OPTION99 are copied in order, and the loop stops at the
                        // first empty one. A gap such as a missing OPTION3 therefore leaves
                        // OPTION4 and later entries uncopied.
                        if (CopyRegHideCommon(ipHandleRead, ipHandleWrite, "OPTION" + index.ToString()) == false)
                        {
                            // コピーできなかった場合ループを抜ける
                            break;
                        }
                    }
                }

                // true is returned even when one handle was zero and nothing was copied.
                return true;
            }
            catch
            {
                return false;
            }
        }

        //----------------------------------------
        // ClientsInfoをコピーする(共通)
        //----------------------------------------
        private static bool CopyRegHideCommon(IntPtr ipHandleRead, IntPtr ipHandleWrite, string name)
        {
            // The buffer starts with a capacity of 128 and is handed to RegHideQuery to fill. The
            // int result of the query is not used; only the text left in the buffer decides the
            // outcome.
            try
            {
                // 値
                System.Text.StringBuilder strValue = new System.Text.StringBuilder(128);

                // 取得出来ていた時は処理続行
                RegHideQuery(ipHandleRead, name, strValue);
                string value = strValue.ToString();

                // An empty string counts as missing. This makes CopyRegHideCommon return false and
                // ends the OPTION loop.
                if (!string.IsNullOrEmpty(value))
                {
                    // The result of RegHideSet is ignored, so a value that fails to write still
                    // counts as copied and the OPTION loop continues.
                    RegHideSet(ipHandleWrite, name, value);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        //----------------------------------------
        // ClientsInfoを削除する
        //----------------------------------------
        private static bool DeleteRegHide()
        {
            try
            {
                // The old side is chosen as in CopyRegHide: a true flag result targets the
                // garsaVik ClientsInfo and false targets the pana one.
                string hiddenBasePath = _panaClientsinfo;
                // 移行元のClientsInfoを対象にする
                if (GetFileMoveInstallRegistry() == true)
                {
                    hiddenBasePath = _garsavikClientsinfo;
                }

                // 値変数
                IntPtr ipHandleRead;
                ipHandleRead = IntPtr.Zero;

                ipHandleRead = RegHideOpen(hiddenBasePath);

                // A ClientsInfo that cannot be opened counts as already gone, and the method
                // returns true.
                if (ipHandleRead != IntPtr.Zero)
                {
                    RegHideDelete(ipHandleRead);
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        //----------------------------------------
        // 64bitOSか判断する
        //----------------------------------------
        private static bool Check64bitOs()
        {
            // PROCESSOR_ARCHITECTURE is read from the machine-level environment, not from the
            // current process's copy of the variable.
            if (System.Environment.OSVersion.Platform == System.PlatformID.Win32NT)
            {
                //64bitOSでしたら、環境変数「PROCESSOR_ARCHITECTURE」・・・「AMD64」
                //32bitOSでしたら、環境変数「PROCESSOR_ARCHITECTURE」・・・「x86」
                string osBit = System.Environment.GetEnvironmentVariable
                    ("PROCESSOR_ARCHITECTURE", System.EnvironmentVariableTarget.Machine);

                // Only a missing value or "x86" counts as 32-bit. Any other architecture string is
                // treated as 64-bit.
                if (osBit == null || osBit == "x86")
                {
                    return false;
                }
                return true;
            }
            // Any platform other than Win32NT is treated as 32-bit.
            return false;
        }

        //----------------------------------------
        // サイズ取得
        //----------------------------------------
        private static long GetDirectorySize(System.IO.DirectoryInfo dirInfo)
        {
            try
            {
                long size = 0;

                // A null DirectoryInfo, as left by a failed constructor in the size checks, adds
                // 0.
                if (dirInfo != null)
                {
                    // Sizes are summed recursively. Any exception at one level returns 0 for that
                    // whole level, including the sub-folders already counted.
                    foreach (System.IO.FileInfo fi in dirInfo.GetFiles())
                    {
                        size += fi.Length;
                    }
                    foreach (System.IO.DirectoryInfo di in dirInfo.GetDirectories())
                    {
                        // Example: a folder holding a 100-byte file and a sub-folder with a
                        // 50-byte file returns 150. If listing the sub-folder throws, that call
                        // returns 0 on its own and the total is 100.
                        size += GetDirectorySize(di);
                    }
                }

                return size;
            }
            catch
            {
                return 0;
            }
        }
    }
}
