/*
 * Reads version information out of compressed update packages and parses the version encoded in
 * update file and folder names. On first use, GetVersion decompresses the package through
 * GZipFileControl and keeps the control in m_gzipFileCtrl, then looks up model-specific version
 * text files inside it. The string major/minor overload and the integer overload build on it in
 * turn through SplitVersion. CheckValidFormatVersionUpFile sends the stored path to one name
 * checker per file type, and each checker fills a ResultCheckFirmwareFileName.
 * CanVersionUpExtendUnit finds which models a system package covers and compares its version with
 * a minimum for each model family. Failures come back as codes from MakeDllRetCode, but a version
 * file without any line break throws AdminConsoleException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
namespace Lorvolin.Bus.AdminConsole.AcFileIO
{
    /// <summary>
    /// バージョンアップファイルクラス
    /// </summary>
    public class VersionUpFile : FileCtrl, IDisposable
    {
        // 定数群
        private static string ND300SystemVersionCanVersionUpExtendUnit = "4.50";    //!< ND300で増設機器をバージョンアップできる最小のシステムVer
        /// <summary>
        /// Both minimums are read through SplitVersion, giving 4 and 50 for ND300 and 3 and 35 for
        /// HD300.
        /// </summary>
        private static string HD300SystemVersionCanVersionUpExtendUnit = "3.35";    //!< HD300で増設機器をバージョンアップできる最小のシステムVer

        /// <summary>
        /// バージョンアップファイルの種類（基本システム／共通部OS／増設機器の３種類）
        /// </summary>
        public enum VersionUpFileType
        {
            /// <summary>基本システム</summary>
            System = 0,

            /// <summary>共通部OS</summary>
            OS = 1,

            /// <summary>増設機器</summary>
            Extend = 2,

            /// <summary>Maxナンバー</summary>
            Max = 3      
        }


        // プライベートメンバー群
        private string m_versionUpFileName;  //!< buhin(sou-thu.sbd)や、host_ND300_v4.41.img等の、バージョンアップファイルのフルパス
        /// <summary>
        /// Stays null until GetVersion decompresses the package, and goes back to null when that
        /// fails so the next call retries. CanVersionUpExtendUnit(string) sets it on a new instance
        /// to reuse an archive it has already decompressed.
        /// </summary>
        private GZipFileControl m_gzipFileCtrl; //!< GZ展開済み部品ファイル(sou-thu.sbd)の操作クラス


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="versionUpFileName">部品ファイルまたはバージョンアップファイルのフルパス</param>
        public VersionUpFile(string versionUpFileName)
        {
            // Only stores the path; nothing is read until GetVersion or a check method runs.
            this.m_versionUpFileName = versionUpFileName;
            this.m_gzipFileCtrl = null;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VersionUpFile()
        {
            // With an empty path Path.GetExtension returns an empty string, so the System and OS
            // name checks reject it with an extension error.
            this.m_versionUpFileName = string.Empty;
            this.m_gzipFileCtrl      = null;
        }

        /// <summary>
        /// 文字列から非数値を除去した文字列を取得する。
        /// </summary>
        /// <param name="strText">文字列。</param>
        /// <returns>非数値を除去した文字列。</returns>
        public static string RemoveCharExceptForNumeric(string strText)
        {
            // Null and empty both give an empty string, so callers can test Length without a null
            // check.
            if (string.IsNullOrEmpty(strText))
            {
                return string.Empty; 
            }

            StringBuilder wRet = new StringBuilder();

            int nLen = strText.Length;
            int i;
            // Keeps, in order, only the characters char.IsDigit accepts: "v4.51a" gives "451".
            for (i = 0; i < nLen; i++)
            {
                if (true == char.IsDigit(strText[i]))
                {
                    wRet.Append(strText[i]);
                }
            }

            return wRet.ToString();
        }

        /// <summary>
        /// 指定したモデルのファイルのバージョンを取得する
        /// </summary>
        /// <param name="verUpFileType">[in] バージョンアップファイルの種類(部品ファイル(ex:sou-thu.sbd)なら基本システムを、host_ND300_v4.41.imgならOSを指定する)</param>
        /// <param name="modelNo">[in] モデル番号</param>
        /// <param name="fileVersion">[out] バージョン文字列</param>
        /// <returns>呼び出し結果</returns>
        public virtual int GetVersion(
            VersionUpFile.VersionUpFileType verUpFileType, ModelRecorder modelNo, ref string fileVersion)
        {
            // 念のため
            if (null == m_gzipFileCtrl)
            {
                
                // Decompression runs once per instance; the control is stored before the call and
                // cleared again if the call fails.
                GZipFileControl wGZipFileCtrl = new GZipFileControl();
                m_gzipFileCtrl = wGZipFileCtrl;

                // gz解凍
                int nRetCode = wGZipFileCtrl.Decompress(m_versionUpFileName);
                if (false == FileCtrl.IsSuccess(nRetCode))
                {
                    m_gzipFileCtrl = null;
                    return nRetCode;
                }
            }

            // バージョン取得元のファイル名を、モデルごとに記憶しておく
            List<string> wModelVersionFileName = new List<string>();
            string wFileName = string.Empty;

            // 基本システムのバージョンを取得する
            if (VersionUpFile.VersionUpFileType.System == verUpFileType)
            {
                // The model picks the candidate version files. MODEL_NO_4ZURE tries the ND300 path
                // before the HD300 one. A model listed in no branch leaves the list empty, which
                // ends in the not-found error below.
                if (ModelRecorder.MODEL_NO == modelNo || ModelRecorder.MODEL_NO_4 == modelNo)
                {
                    wModelVersionFileName.Add("user/ND300/system/nd300ver.txt");
                }
                else if (ModelRecorder.MODEL_PT400 == modelNo ||
                         ModelRecorder.MODEL_PT400H == modelNo ||
                         ModelRecorder.MODEL_SD400 == modelNo ||
                         ModelRecorder.MODEL_SD400H == modelNo ||
                         ModelRecorder.MODEL_SN400H == modelNo)
                {
                    wModelVersionFileName.Add("system/hd300ver.txt");
                }
                else if (ModelRecorder.MODEL_NO_4ZURE == modelNo)
                {
                    wModelVersionFileName.Add("user/ND300/system/nd300ver.txt");
                    wModelVersionFileName.Add("system/hd300ver.txt");
                }
                else if (ModelRecorder.MODEL_NO_2 == modelNo)
                {
                    wModelVersionFileName.Add("user/ND200/system/nd200ver.txt");
                }
            }
            // 共通部をOSを取得する
            else if (VersionUpFile.VersionUpFileType.OS == verUpFileType)
            {
                // Only these models have an OS version file; for MODEL_NO, MODEL_NO_4 or
                // MODEL_NO_2 the OS lookup finds nothing and returns the not-found code.
                if (ModelRecorder.MODEL_NO_4ZURE == modelNo ||        // ND300
                    ModelRecorder.MODEL_PT400 == modelNo ||           // PT400
                    ModelRecorder.MODEL_PT400H == modelNo ||          // PT400H
                    ModelRecorder.MODEL_SD400 == modelNo ||           // SD400
                    ModelRecorder.MODEL_SD400H == modelNo ||          // SD400H
                    ModelRecorder.MODEL_SN400H == modelNo)            // SN400H
                {
                    wModelVersionFileName.Add("qnxver.txt");
                }
            }

            byte[] wData = null;  // GZ解凍済みのファイルデータ
            bool bFound = false;
            // The first candidate that GetFile returns successfully wins, and wData then holds its
            // contents.
            foreach (string itVer in wModelVersionFileName)
            {
                int nRetCode = m_gzipFileCtrl.GetFile(itVer, ref wData);
                if (true == FileCtrl.IsSuccess(nRetCode))
                {
                    bFound = true;
                    break;          
                }
            }

            if (false == bFound)
            {
                // A missing version file is reported by return code and leaves fileVersion
                // unchanged, unlike the line-break failure below, which throws.
                return MakeDllRetCode((int)eErrClasses.GZip, (int)eErrDetails.ErrNotFoundVersionFile);
            }

            // 最初の改行位置以降をバージョン文字列として取り出す。
            string strVer = Encoding.UTF8.GetString(wData);
            // A carriage return is searched for first, and a line feed only when there is none. A
            // file with no line break at all throws.
            int nCrLf = strVer.IndexOf('\r');
            if (0 > nCrLf)
            {
                nCrLf = strVer.IndexOf('\n');
                if (0 > nCrLf)
                {
                    throw new AdminConsoleException(MakeDllRetCode((int)eErrClasses.GZip, (int)eErrDetails.ErrNotSupportVersinoFileFormat));
                }
            }

            // Keeps everything from the first line break on, dropping the first line. Spaces, CR
            // and LF are then removed, so a file with "ND300" on its first line and "V4.51" on its
            // second becomes "V4.51", and any further lines would be run together with it.
            strVer      = strVer.Substring(nCrLf);
            fileVersion = strVer;
            strVer      = strVer.Replace(" ", "");
            fileVersion = strVer;
            strVer      = strVer.Replace("\r", "");
            fileVersion = strVer;
            strVer      = strVer.Replace("\n", "");
            fileVersion = strVer;

            // v4.51のような感じで、先頭がv/Vで始まる場合は、先頭につけるvを除去する。
            if (0 == strVer.IndexOf("v", StringComparison.CurrentCultureIgnoreCase) )
            {
                int nLen = fileVersion.Length;

                for(int i = 1; i < nLen; i++)
                {
                    // 最初の数字より前の文字列を除去する
                    if (true == char.IsDigit(fileVersion[i]))
                    {                      
                        if (i < nLen)
                        {
                            fileVersion = fileVersion.Substring(i);                            
                        }

                        break;
                    }
                }
            }

            return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
        }

        /// <summary>
        /// 指定したモデルのファイルのバージョンを取得する(PHP向け)
        /// </summary>
        /// <param name="verUpFileType">[in] バージョンアップファイルの種類(部品ファイル(ex:sou-thu.sbd)なら基本システムを、host_ND300_v4.41.imgならOSを指定する)</param> 
        /// <param name="modelNo">[in] モデル番号</param>
        /// <param name="major">[out] メジャーバージョン文字列(例:4.41 → 4)</param>
        /// <param name="minor">[out] マイナーバージョン文字列(例:4.41 → 41)</param>
        /// <returns>呼び出し結果</returns>
        public virtual int GetVersion(
            VersionUpFile.VersionUpFileType verUpFileType, ModelRecorder modelNo, ref string major, ref string minor)
        {
            string strVerionTemp  = null;
            strVerionTemp  = string.Empty;

            // バージョン情報取得
            int nRet = this.GetVersion(
                                 verUpFileType,
                                 modelNo,
                                 ref strVerionTemp);
            if (false == FileCtrl.IsSuccess(nRet))
            {
                return nRet;
            }

            // If the version string is empty, SplitVersion assigns nothing, and major and minor
            // keep the values the caller passed in. "4.51" gives "4" and "51".
            SplitVersion(strVerionTemp, ref major, ref minor);
            
            return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
        }

        /// <summary>
        /// 指定したモデルのファイルのバージョンを取得する。
        /// </summary>
        /// <param name="verUpFileType">[in] バージョンアップファイルの種類(部品ファイル(ex:sou-thu.sbd)なら基本システムを、host_ND300_v4.41.imgならOSを指定する)</param> 
        /// <param name="modelNo">[in] モデル番号</param>
        /// <param name="major">[out] メジャーバージョン(例:4.41 → 4)</param>
        /// <param name="minor">[out] マイナーバージョン(例:4.41 → 41)</param>
        /// <returns>呼び出し結果</returns>
        public virtual int GetVersion(
            VersionUpFile.VersionUpFileType verUpFileType, ModelRecorder modelNo, ref int major, ref int minor)
        {
            // Builds integer major and minor values from the string split. A part with no digits,
            // for example a minor of just "*", gives 0.
            string strTempMinor = null;
            string strTempMajor = null;
            int nRet;
            strTempMajor = null;
            strTempMinor = null;
            strTempMajor = string.Empty;
            strTempMinor = string.Empty;

            // バージョン情報取得
            nRet = this.GetVersion(
                                 verUpFileType,
                                 modelNo,
                                 ref strTempMajor,
                                 ref strTempMinor);
            if (false == IsSuccess(nRet))
            {
                return nRet;
            }

            // 1.*表示などを1.9に直す。
            if (2 <= strTempMinor.Length && false == char.IsDigit(strTempMinor[1]))
            {
                strTempMinor = strTempMinor[0] + "9";
            }

            string strNumMajor = RemoveCharExceptForNumeric(strTempMajor);
            string strNumMinor = RemoveCharExceptForNumeric(strTempMinor);
            // The major part is not shortened, so a digit run too large for an int makes
            // Convert.ToInt32 throw OverflowException.
            major = (0 < strNumMajor.Length) ? Convert.ToInt32(strNumMajor) : 0;
            minor = (0 < strNumMinor.Length) ? Convert.ToInt32(strNumMinor) : 0;

            return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
        }

        /// <summary>
        /// バージョンアップファイルの形式が正しいかチェックを行う
        /// </summary>
        /// <param name="type">[in] ファイルの種類（System：基本システム／OS：共通部OS／Extend：増設機器）</param>
        /// <param name="result">[out] 取得した情報（デバイス種別、モデル、バージョン等）</param>
        /// <returns>呼び出し結果</returns>
        public virtual int CheckValidFormatVersionUpFile(VersionUpFile.VersionUpFileType type, ref ResultCheckFirmwareFileName result)
        {
            int nRet = 0;

            // Each checker writes result only on success. Max or any other value returns the
            // bad-parameter code and leaves result untouched.
            if (VersionUpFile.VersionUpFileType.System == type)
            {
                nRet = CheckValidFormatVersionUpFileSystem(ref result);
            }
            else if (VersionUpFile.VersionUpFileType.OS == type)
            {
                nRet = CheckValidFormatVersionUpFileForOS(ref result);
            }
            else if (VersionUpFile.VersionUpFileType.Extend == type)
            {
                nRet = CheckValidFormatVersionUpFileForExtend(ref result);
            }
            else
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrBadParmeter);
            }
            
            return nRet;
        }

        /// <summary>
        /// フォルダ名に、予め決められている形式のバージョンアップのファイルが存在するか確認する。
        /// </summary>
        /// <param name="result">[out] 取得した情報（バージョン、ファイル名の各部）</param>
        /// <returns>呼び出し結果</returns>
        public virtual int CheckValidFormatVersionUpFolder(ref ResultCheckFirmwareFileName result)
        {
            // Takes the last path segment, so a folder path is handled the same as a file path.
            string fileName = Path.GetFileName(this.m_versionUpFileName);
            string version;
            string[] fileNameParts = fileName.Split(new char[]
            {
                '_'
            });
            if (1 > fileNameParts.Length)
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
            }
            version = string.Empty;
            // The block after the first '_' is the version candidate, cut at '('. With no '_' the
            // version stays empty.
            if (1 < fileNameParts.Length)
            {
                version = fileNameParts[1];
                version = version.Split(new char[]
                {
                    '('
                })[0];
            }
            if (!string.IsNullOrEmpty(version))
            {
                int length = version.Length;
                int pos = 0;
                // Leading non-digits such as "V" or "ver" are skipped, and a block with no digit
                // yields an empty version.
                while (pos < length && !char.IsDigit(version[pos]))
                {
                    pos++;
                }

                // バージョン情報が見つからなかった場合は空文字
                string parsedVersion = string.Empty;
                if (pos < length)
                {
                    // バージョンを取得
                    version = version.Substring(pos);
                    // Fewer than three characters from the first digit on, as in "45", also gives
                    // an empty version.
                    if (3 <= version.Length)
                    {
                        int major = 0;
                        // Only the first digit is the major. The minor keeps the digits of the
                        // rest, at most two: "V4.512" gives "4.51", and so does "V451".
                        string majorStr = version.Substring(0, 1);
                        if (char.IsDigit(majorStr[0]))
                        {
                            major = Convert.ToInt32(majorStr);
                        }

                        string minorStr = version.Substring(1);
                        minorStr = RemoveCharExceptForNumeric(minorStr);
                        if (minorStr.Length > 2)
                        {
                            minorStr = minorStr.Substring(0, 2);
                        }

                        parsedVersion = string.Format("{0:d}.{1:s}", major, minorStr);
                        parsedVersion = parsedVersion.Replace("..", ".");
                    }
                }
                version = parsedVersion;
            }
            // No device kind or model is derived from a folder name, so both are -1; the blocks
            // are the '_' parts of the name.
            result = new ResultCheckFirmwareFileName(unchecked((eSaDeviceKinds)(-1)), -1, version, fileNameParts);
            return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
        }

        /// <summary>
        /// フォルダ名に、予め決められている形式のバージョンアップのファイルが存在するか確認する。(複数同梱可能)
        /// </summary>
        /// <param name="result">[out] 取得した情報（バージョン、バージョン文字列の各部）</param>
        /// <returns>呼び出し結果</returns>
        public virtual int CheckValidFormatVersionUpFolder_Multi(ref ResultCheckFirmwareFileName result) 
        {
            string verStr;
            string versionStr = null;
            string splitStr;
            string minorStr = null;
            int ver = 0;
            int charIndex;
            string buf;
            string[] partVerStrArr = null;  // バージョン文字列パーツ配列
            char partSplitter = '\0';       // バージョン文字列パーツ区切り文字

            buf = Path.GetFileName(m_versionUpFileName);
            // Upper-casing lets the checks below compare 'V', 'E', 'R' and "_V" without regard to
            // case.
            buf = buf.ToUpper();

            //C#の場合、配列の添え字チェックがあるので、あらかじめチェック
            if (3 > buf.Length)
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
            }

            // "VER4.51" gives "4.51". A 'V' followed by neither 'E' nor "ER" drops only the 'V'.
            // "VEX" matches none of these and is rejected.
            if (buf[0] == 'V')
            {
                if (buf[1] == 'E')
                {
                    if (buf[2] == 'R')
                    {
                        versionStr = buf.Substring(3, buf.Length - 3);
                    }
                    else
                    {
                        return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
                    }
                }
                else
                {
                    versionStr = buf.Substring(1, buf.Length - 1);
                }
            }
            else
            {
                // Otherwise the version follows the first "_V": "ND300_V4.51" gives "4.51".
                int index = buf.IndexOf("_V");
                if (index == -1)
                {
                    return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
                }
                versionStr = buf.Substring(index + 2, buf.Length - 2 - index);
            }

            if (0 < versionStr.Length)
            {
                int len = versionStr.Length;

                // 最初の数字以外の文字を区切り文字とする
                for (charIndex = 0; charIndex < len; charIndex++)
                {
                    if (versionStr[charIndex] < '0' || versionStr[charIndex] > '9')
                    {
                        partSplitter = versionStr[charIndex];
                        break;
                    }
                }

                char[] buff = new char[1];
                buff[0] = partSplitter;
                partVerStrArr = versionStr.Split(buff);

                if (2 > partVerStrArr.Length)
                {
                    return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
                }
            }

            // The first part holds only the digits before the separator, so this gives the major
            // as a number. An empty first part leaves it 0: "V.51" gives "0.51".
            verStr = partVerStrArr[0];
            if (!string.IsNullOrEmpty(verStr))
            {
                int len = verStr.Length;
                for (charIndex = 0; charIndex < len; charIndex++)
                {
                    if (char.IsDigit(verStr[charIndex]))
                    {
                        verStr = verStr.Substring(charIndex);
                        ver = Convert.ToInt32(RemoveCharExceptForNumeric(verStr));
                        break;
                    }
                }
            }

            // The minor is the digits of the second part, at most two. Later parts only go into
            // the result, so "4.5.1" gives "4.5".
            splitStr = partVerStrArr[1];
            if (!string.IsNullOrEmpty(splitStr))
            {
                minorStr = RemoveCharExceptForNumeric(splitStr);
                if (2 < minorStr.Length)
                {
                    minorStr = minorStr.Substring(0, 2);
                }
            }

            versionStr = string.Format("{0:d}.{1:s}", ver, minorStr);
            versionStr = versionStr.Replace("..", ".");
            // Unlike the other checkers, the blocks stored here are the version parts, not the '_'
            // parts of the file name.
            result = new ResultCheckFirmwareFileName(unchecked((eSaDeviceKinds)(-1)), -1, versionStr, partVerStrArr);

            return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
        }

        /// <summary>
        /// システムバージョンを更新して、増設機器をバージョンアップできるかどうか
        /// </summary>
        /// <param name="deviceType">[in] デバイスの種類</param>
        /// <param name="modelNo">[in] モデルコード</param>
        /// <param name="versionSystem">[in] 比較対象のシステムバージョン</param>
        /// <returns>呼び出し結果</returns>
        public virtual int CanVersionUpExtendUnit(eSaDeviceKinds deviceType, int modelNo, string versionSystem)
        { 
            // Any device kind other than the system kind is refused before the model is looked at.
            if (eSaDeviceKinds.SAC_DEV_KIND_SYSTEM == deviceType)
            {
                // These two models are treated as MODEL_PT400, so they are checked against the
                // HD300 minimum.
                if ((int)ModelRecorder.MODEL_NO_PC    == modelNo ||
                    (int)ModelRecorder.MODEL_NO_4ZURE == modelNo)
                {
                    modelNo = (int)ModelRecorder.MODEL_PT400;
                }

                int nMajorModel  = 0;
                int nMinorModel  = 0;

                // モデルが指定したものであるか
                if ((int)ModelRecorder.MODEL_NO     == modelNo ||
                    (int)ModelRecorder.MODEL_NO_4   == modelNo)
                {
                    SplitVersion(
                        Lorvolin.Bus.AdminConsole.AcFileIO.VersionUpFile.ND300SystemVersionCanVersionUpExtendUnit,
                        ref nMajorModel,
                        ref nMinorModel);
                }
                else if ((int)ModelRecorder.MODEL_SD400  == modelNo ||
                         (int)ModelRecorder.MODEL_SD400H == modelNo ||
                         (int)ModelRecorder.MODEL_SN400H == modelNo ||
                         (int)ModelRecorder.MODEL_PT400  == modelNo ||
                         (int)ModelRecorder.MODEL_PT400H == modelNo)
                {
                    SplitVersion(
                        Lorvolin.Bus.AdminConsole.AcFileIO.VersionUpFile.HD300SystemVersionCanVersionUpExtendUnit,
                        ref nMajorModel,
                        ref nMinorModel);
                }
                else
                {
                    return MakeDllRetCode((int)eErrClasses.ErrFileFormat, (int)eErrDetails.ErrNotSupportVersionUpExtendUnit);
                }

                int nMajorSystem = 0;
                int nMinorSystem = 0;

                // An empty versionSystem leaves 0 and 0 here, which is below both minimums.
                SplitVersion(versionSystem, ref nMajorSystem, ref nMinorSystem);

                // システムバージョンが対応バージョン未満の場合はエラー
                if (nMajorModel > nMajorSystem ||
                    (nMajorModel == nMajorSystem && nMinorModel > nMinorSystem))
                {
                    return MakeDllRetCode((int)eErrClasses.ErrFileFormat, (int)eErrDetails.ErrNotSupportVersionUpExtendUnitNotEnoughSystemVersion);
                }
            }
            else
            {
                return MakeDllRetCode((int)eErrClasses.ErrFileFormat, (int)eErrDetails.ErrNotSupportVersionUpExtendUnit);
            }

            return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
        }

        /// <summary>
        /// バージョンアップファイルから、増設機器がバージョンアップできる機種かどうか調べる。
        /// </summary>
        /// <param name="systemVersionUpFileName">[in] ファイル名</param>
        /// <returns>呼び出し結果</returns>
        public virtual int CanVersionUpExtendUnit(string systemVersionUpFileName)
        { 
            bool bRet = true;
            // bRet is true, so this rejects a null or empty name.
            if (bRet == string.IsNullOrEmpty(systemVersionUpFileName))
            {
                return MakeDllRetCode((int)eErrClasses.ErrFileFormat, (int)eErrDetails.ErrBadParmeter);
            }

            if (!File.Exists(systemVersionUpFileName))
            {
                return MakeDllRetCode((int)eErrClasses.ErrFileFormat, (int)eErrDetails.ErrFileNotFound);
            }

            // This decompression tests whether the named file is a valid archive. The version
            // lookups below read the same decompressed package.
            GZipFileControl wSystemGZip = new GZipFileControl();
            int nRetCode
                 = wSystemGZip.Decompress(systemVersionUpFileName);
            if (!FileCtrl.IsSuccess(nRetCode))
            {
                return MakeDllRetCode((int)eErrClasses.ErrFileFormat, FileCtrl.GetDllErrDetail(nRetCode));
            }

            string systemVer = string.Empty;                     // システムVer文字列(xxx.x)

            // モデルN0取得(モデル不明の場合は対象データ無し)
            ModelRecorder[] modelReg = new ModelRecorder[] { ModelRecorder.MODEL_NO,
                                        ModelRecorder.MODEL_NO_4,
                                        ModelRecorder.MODEL_PT400,
                                        ModelRecorder.MODEL_PT400H,
                                        ModelRecorder.MODEL_SD400,
                                        ModelRecorder.MODEL_SD400H,
                                        ModelRecorder.MODEL_SN400H,
                                        };
            ModelRecorder modelNo = ModelRecorder.MODEL_INVALID;

            // The second instance gets the already decompressed control, so its GetVersion calls
            // skip decompression.
            VersionUpFile wSystemFile = new VersionUpFile(systemVersionUpFileName);
            wSystemFile.m_gzipFileCtrl = wSystemGZip;

            // 最後に取得できたモデルを採用する
            for (int I = 0; I < modelReg.Length; I++)
            {
                nRetCode = wSystemFile.GetVersion(
                                        VersionUpFile.VersionUpFileType.System,
                                        modelReg[I],
                                        ref systemVer);
                if ( bRet == IsSuccess(nRetCode))
                {
                    modelNo = modelReg[I];
                }
            }
            if (ModelRecorder.MODEL_INVALID == modelNo)
            {
                // Reached when no listed model's version file was found in the package.
                return MakeDllRetCode((int)eErrClasses.ErrFileFormat, (int)eErrDetails.ErrNotSupportVersionUpExtendUnit);
            }

            // 増設機器バージョン／モデルNOチェック
            nRetCode = CanVersionUpExtendUnit(eSaDeviceKinds.SAC_DEV_KIND_SYSTEM,
                                              (int)modelNo,
                                              systemVer);
            if (!IsSuccess(nRetCode))
            {
                return MakeDllRetCode((int)eErrClasses.ErrFileFormat, (int)eErrDetails.ErrNotSupportVersionUpExtendUnit);
            }
            else
            {
                return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
            }
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        ///  DLLの成功、失敗回答
        /// </summary>
        /// <param name="ret"> 呼出結果</param>
        /// <returns> true...成功 / false...失敗</returns>
        /// -----------------------------------------------------------------------
        public virtual bool IsSuccess(int ret)
        {
            // These three methods forward to the static FileCtrl helpers; being virtual, they can
            // be overridden.
            return FileCtrl.IsSuccess(ret);
        }

        /// -----------------------------------------------------------------------
        /// <summary>
        ///  DLL戻り値のエラークラスを取得
        /// </summary>
        /// <param name="nRetCode"> [in]DLL戻り値</param>
        /// <returns> エラークラス</returns>
        /// -----------------------------------------------------------------------
        public virtual int GetDllErrClass(int nRetCode)
        {
            return FileCtrl.GetDllErrClass(nRetCode);
        }


        /// -----------------------------------------------------------------------
        /// <summary>
        ///  DLL戻り値の詳細エラーを取得
        /// </summary>
        /// <param name="nRetCode"> [in]DLL戻り値</param>
        /// <returns> 詳細エラー</returns>
        /// -----------------------------------------------------------------------
        public virtual int GetDllErrDetail(int nRetCode)
        {
            return FileCtrl.GetDllErrDetail(nRetCode);
        }

        /// <summary>
        /// バージョン文字列を分割する。
        /// </summary>
        /// <param name="strVer">[in] "4.31"などのバージョン文字列。</param>
        /// <param name="strMajor">[out] メジャー文字列。</param>
        /// <param name="strMinor">[out] マイナー文字列。</param>
        public void SplitVersion(string strVer, ref string strMajor, ref string strMinor)
        {
            bool bRet = true;
            // For null or empty input both outputs are left as they were.
            if (bRet != string.IsNullOrEmpty(strVer))
            {
                string[] split = strVer.Split(new char[] { '.' });

                // Without a dot, the first character is the major and the rest is the minor: "451"
                // gives "4" and "51", and "4" gives "4" and "00".
                if (1 == split.Length)
                {
                    if (2 <= split[0].Length)
                    {
                        strMajor = split[0].Substring(0, 1);
                        strMinor = split[0].Substring(1);
                    }
                    else
                    {
                        strMajor = RemoveCharExceptForNumeric(split[0]);
                        strMinor = "00";
                    }
                }
                else
                {
                    // The major is taken raw, including any prefix letters, and parts after the
                    // second are ignored.
                    strMajor = split[0];

                    strMinor = split[1];
                    if (null == strMinor)
                    {
                        strMinor = "0";
                    }
                    else if (1 == strMinor.Length)
                    {
                        // A one-character minor is padded to two, so "4.5" gives "50", except "*",
                        // which stays "*". A longer minor is cut to two: "4.512" gives "51" and
                        // "4.5*" gives "5*". An empty minor, as from "4.", stays empty.
                        if ('*' != strMinor[0])
                        {
                            strMinor = strMinor.Substring(0, 1) + "0";
                        }
                    }
                    else if (2 <= strMinor.Length)
                    {
                        strMinor = strMinor.Substring(0, 2);
                    }
                }
            }
        }

        /// <summary>
        /// バージョン文字列を分割する。
        /// </summary>
        /// <param name="strVer">[in] "4.31"などのバージョン文字列。</param>
        /// <param name="nMajor">[out] メジャー値。</param>
        /// <param name="nMinor">[out] マイナー値。</param>
        public void SplitVersion(string strVer, ref int nMajor, ref int nMinor)
        {
            string strMinor = null;      // 文字列表記のマイナーNo.
            int converMinor   = 0;
            string strConvMinor = null;
            string strMajor = null;      // 文字列表記のメジャーNo.
            strMinor = string.Empty;
            strMajor = string.Empty;     // メジャーバージョン取得

            strMinor = string.Empty;     // マイナーバージョン取得
            SplitVersion(strVer, ref strMajor, ref strMinor);

            nMinor = 0;
            nMajor = 0;

            // Non-digits are dropped, so "V4" counts as 4; an empty result leaves 0.
            string strTemp = RemoveCharExceptForNumeric(strMajor);
            if (0 < strTemp.Length)
            {
                nMajor = Convert.ToInt32(strTemp);
            }

            strConvMinor = RemoveCharExceptForNumeric(strMinor);
            if (0 < strConvMinor.Length)
            {
                converMinor = Convert.ToInt32(strConvMinor);
                nMinor = converMinor;

                // A minor such as "5*" parses to 5 and is turned into 59. "05" stays 5 because its
                // second character is a digit, and "*" alone gives 0.
                if (10 > converMinor
                    && 2 <= strMinor.Length
                    && char.IsDigit(strMinor[0])
                    && false == char.IsDigit(strMinor[1]))
                {
                    nMinor = Convert.ToInt32(strMinor[0] + "9");   // 1.*表示などを1.9に直す。
                }

            }
        }

        /// <summary>
        /// バージョン文字列を分割する(MNO向け)
        /// </summary>
        /// <param name="strVer">[in] "4.31.1.0.1"などのバージョン文字列。</param>
        /// <param name="strMajor">[out] メジャー文字列。</param>
        /// <param name="strMinor">[out] マイナー文字列。</param>
        public void SplitVersionMno(string strVer, ref string strMajor, ref string strMinor)
        {
            // Only dot blocks 1 to 3 are joined into the minor. More blocks are ignored, and with
            // fewer than four blocks only those present are joined.
            bool bRet = true;
            int  nCnt = 4;
            if (bRet != string.IsNullOrEmpty(strVer))
            {
                string[] split = strVer.Split(new char[] { '.' });

                if (1 == split.Length)
                {
                    if (2 <= split[0].Length)
                    {
                        strMajor = split[0].Substring(0, 1);
                        strMinor = split[0].Substring(1);
                    }
                    else
                    {
                        strMajor = RemoveCharExceptForNumeric(split[0]);
                        strMinor = "00";
                    }
                }
                else
                {
                    // Here '*' in the major becomes '9', and the major keeps only its digits.
                    split[0] = split[0].Replace('*', '9');

                    strMajor = RemoveCharExceptForNumeric(split[0]);    // 整数部

                    strMinor = split[1];                                // 小数部

                    // Dot blocks are joined without separators and are neither padded nor cut.
                    // "4.31.1.0.1" gives "4" and "3110", and "4.5" gives "5", not "50" as in
                    // SplitVersion.
                    for (int i = 2; i < nCnt && i < split.Length; i++)
                    {
                        strMinor = strMinor + split[i];
                    }

                    if (null == strMinor)
                    {
                        strMinor = "0";
                    }
                }
            }
        }

        /// <summary>
        /// バージョン文字列を分割する(MNO向け)
        /// </summary>
        /// <param name="strVer">[in] "4.31.1.0.1"などのバージョン文字列。</param>
        /// <param name="nMajor">[out] メジャー値。</param>
        /// <param name="nMinor">[out] マイナー値。</param>
        public void SplitVersionMno(string strVer, ref int nMajor, ref int nMinor)
        {
            string strMinor = null;      // 文字列表記のマイナーNo.
            int converMinor = 0;
            string strConvMinor = null;
            string strMajor = null;      // 文字列表記のメジャーNo.
            strMinor = string.Empty;
            strMajor = string.Empty;     // メジャーバージョン取得

            strMinor = string.Empty;     // マイナーバージョン取得
            SplitVersionMno(strVer, ref strMajor, ref strMinor);

            nMinor = 0;
            nMajor = 0;

            string strTemp = RemoveCharExceptForNumeric(strMajor);
            if (0 < strTemp.Length)
            {
                nMajor = Convert.ToInt32(strTemp);
            }

            strConvMinor = RemoveCharExceptForNumeric(strMinor);
            if (0 < strConvMinor.Length)
            {
                // Joined blocks can be long: three four-digit blocks give twelve digits, and
                // Convert.ToInt32 throws OverflowException. "5*" still becomes 59, while "5*1"
                // parses to 51.
                converMinor = Convert.ToInt32(strConvMinor);
                nMinor = converMinor;

                if (10 > converMinor
                    && 2 <= strMinor.Length
                    && char.IsDigit(strMinor[0])
                    && false == char.IsDigit(strMinor[1]))
                {
                    nMinor = Convert.ToInt32(strMinor[0] + "9");   // 1.*表示などを1.9に直す。
                }

            }
        }

        /// <summary>
        /// マネージリソースの解放処理
        /// </summary>
        private void ReleaseManagedResources()
        { 
        }

        /// <summary>
        /// バージョンアップファイルの種類が基本システムの場合の、ファイル名のチェック。
        /// </summary>
        /// <param name="result">チェック結果</param>
        /// <returns>呼び出し結果</returns>
        protected virtual int CheckValidFormatVersionUpFileSystem(ref ResultCheckFirmwareFileName result)
        {

            string version;
            string[] fileNameParts;
            int deviceKind;
            int modelNo;
            bool isHd300 = false;

            string extension = Path.GetExtension(this.m_versionUpFileName);
            // The extension test ignores case, so ".IMG" passes as well as ".img".
            if (string.Compare(extension, ".img", true, System.Globalization.CultureInfo.CurrentCulture) != 0 && string.Compare(extension, ".tgz", true, System.Globalization.CultureInfo.CurrentCulture) != 0 && string.Compare(extension, ".bin", true, System.Globalization.CultureInfo.CurrentCulture) != 0)
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileExtension);
            }
            string fileName = Path.GetFileName(this.m_versionUpFileName);
            fileNameParts = fileName.Split(new char[]
            {
                '_'
            });
            if (1 > fileNameParts.Length)
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
            }
            deviceKind = -1;
            modelNo = -1;
            // The first '_' block must be a name ChangeModelNo recognises; it supplies the device
            // kind and model number stored in the result.
            if (!DeviceInfoBasic.ChangeModelNo(fileNameParts[0], ref deviceKind, ref modelNo))
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrNotSupportModel);
            }
            version = string.Empty;
            // Device kinds 0 and 1 skip the HD300 handling and take the version from the second
            // '_' block, and so do models 12 to 21 and 82 to 86 of the other kinds.
            if (0 != deviceKind && 1 != deviceKind)
            {
                if (12 > modelNo || 21 < modelNo)
                {
                    if (82 > modelNo || 86 < modelNo)
                    {
                        // Outside the listed ranges only device kind 3 is accepted, and it is
                        // parsed the HD300 way.
                        if (3 != deviceKind)
                        {
                            return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrNotSupportModel);
                        }

                        #region HD300系
                        string name = Path.GetFileName(this.m_versionUpFileName);
                        // Replace drops every occurrence of the extension text. The name is then
                        // cut at its last 'M', and the version is read from its last 'N' on,
                        // ignoring case. "XN335M1.img" gives "N335" and later "3.35"; with no 'N'
                        // the version stays empty.
                        name = name.Replace(Path.GetExtension(name), "");
                        int pos = name.LastIndexOf("M", StringComparison.CurrentCultureIgnoreCase);
                        if (0 <= pos)
                        {
                            name = name.Substring(0, pos);
                        }
                        pos = name.LastIndexOf("N", StringComparison.CurrentCultureIgnoreCase);
                        if (0 <= pos)
                        {
                            version = name.Substring(pos);
                        }
                        isHd300 = true;
                        #endregion
                    }
                }
            }
            if (!isHd300 && 1 < fileNameParts.Length)
            {
                // The second block loses its extension and anything from '(' on: "ND300_V4.51.img"
                // gives "V4.51".
                version = Path.GetFileNameWithoutExtension(fileNameParts[1]);
                version = version.Split(new char[]
                {
                    '('
                })[0];
            }
            if (!string.IsNullOrEmpty(version))
            {
                int length = version.Length;
                int pos = 0;
                while (pos < length && !char.IsDigit(version[pos]))
                {
                    pos++;
                }

                string parsedVersion = string.Empty;
                if (pos < length)
                {
                    version = version.Substring(pos);
                    if (3 <= version.Length)
                    {
                        int major = 0;
                        string majorStr = version.Substring(0, 1);
                        if (char.IsDigit(majorStr[0]))
                        {
                            major = Convert.ToInt32(majorStr);
                        }
                        // The minor keeps everything after the first digit, dot included, so
                        // "4.51" formats to "4..51" and the Replace turns it into "4.51". Unlike
                        // the folder check, the minor is not cut, so "4.512" stays "4.512"; "451"
                        // gives "4.51".
                        string minorStr = version.Substring(1);
                        parsedVersion = string.Format("{0:d}.{1:s}", major, minorStr);
                        parsedVersion = parsedVersion.Replace("..", ".");
                    }
                }
                version = parsedVersion;
            }
            // The stored blocks are the '_' parts of the file name, and the kind and model are the
            // values ChangeModelNo produced.
            result = new ResultCheckFirmwareFileName((eSaDeviceKinds)deviceKind, modelNo, version, fileNameParts);
            return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
        }

        /// <summary>
        /// バージョンアップファイルの種類が「共通部OS」だった場合の、ファイル名チェック。
        /// </summary>
        /// <param name="result">チェック結果</param>
        /// <returns>呼び出し結果</returns>
        protected virtual int CheckValidFormatVersionUpFileForOS(ref ResultCheckFirmwareFileName result)
        {
            string fileName;
            string[] fileNameParts;
            string extension = Path.GetExtension(this.m_versionUpFileName);
            // Only ".tgz", in any case, is accepted. No model or version is derived, so the result
            // carries -1 for both and an empty version.
            if (string.Compare(extension, ".tgz", true, System.Globalization.CultureInfo.CurrentCulture) != 0)
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileExtension);
            }
            fileName = Path.GetFileName(this.m_versionUpFileName);
            fileNameParts = fileName.Split(new char[]
            {
                '_'
            });
            if (1 > fileNameParts.Length)
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
            }
            result = new ResultCheckFirmwareFileName(unchecked((eSaDeviceKinds)(-1)), -1, string.Empty, fileNameParts);
            return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
        }

        /// <summary>
        /// バージョンアップファイル種類が「増設機器」の場合の、ファイル名チェック
        /// </summary>
        /// <param name="result">チェック結果</param>
        /// <returns>呼び出し結果</returns>
        protected virtual int CheckValidFormatVersionUpFileForExtend(ref ResultCheckFirmwareFileName result)
        {
            string[] fileNameParts;
            int nPosition;
            int dotPosition;
            // The name must start with m, d, u or s, continue with letters or digits only, and end
            // in ".img", ignoring case. No '_' can pass this test, so the split below always
            // yields the whole name as one block.
            Regex regex = new Regex("^[mdus][a-zA-Z0-9]+\\.img$", RegexOptions.IgnoreCase);
            if (!regex.IsMatch(Path.GetFileName(this.m_versionUpFileName)))
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
            }
            string fileName = Path.GetFileName(this.m_versionUpFileName);
            fileNameParts = fileName.Split(new char[]
            {
                '_'
            });
            if (1 > fileNameParts.Length)
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
            }
            string value = "mdus";
            // The name must also contain "mdus", and the text between it and the dot is the
            // version. "mdus451.img" gives "451", which SplitVersion turns into "4.51", and
            // "mdus4.img" gives "4.00".
            nPosition = fileName.IndexOf(value, StringComparison.CurrentCultureIgnoreCase);
            if (0 > nPosition)
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
            }
            nPosition += value.Length;
            dotPosition = fileName.IndexOf(".", nPosition, StringComparison.CurrentCultureIgnoreCase);
            if (0 > dotPosition)
            {
                return MakeDllRetCode((int)eErrClasses.ErrVersionUpFileName, (int)eErrDetails.ErrFileNameFormat);
            }
            string SplitString = fileName.Substring(nPosition, dotPosition - nPosition);
            string major = string.Empty;
            string minor = string.Empty;
            this.SplitVersion(SplitString, ref major, ref minor); 
            // For "mdus.img" the text is empty, SplitVersion leaves both parts empty, and the
            // version becomes ".".
            SplitString = string.Format("{0}.{1}", major, minor);
            result = new ResultCheckFirmwareFileName(unchecked((eSaDeviceKinds)(-1)), -1, SplitString, fileNameParts);
            return MakeDllRetCode(AppErr.ERR_FILE_TYPE_NORMAL, AppErr.ERR_SETUP_FILE_NORMAL);
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        /// <param name="disposing">[in] マネージ／アンマネージ解放の判定</param>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // disposing is true only on the path from the public Dispose, and the helper it calls
            // has an empty body.
            if (disposing)
            {
                this.ReleaseManagedResources();
            }
        }

        /// <summary>
        /// リソースを積極的に解放するためDispose()メソッドを定義。
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        
    } // end class VersionUpFile

    /// <summary>
    /// ファームウェアファイル名のチェック結果
    /// </summary>
    public class ResultCheckFirmwareFileName
    {
        #region 外部参照メソッド／プロパティ
        /// <summary>
        /// Device kind and model are fixed at construction, while Version can be replaced later
        /// through its setter.
        /// </summary>
        private eSaDeviceKinds deviceType;
        private int modelNo;
        private string version;
        private string[] fileNameBlocks;

        /// <summary>
        /// デバイスの種類（表示専用）
        /// </summary>
        public eSaDeviceKinds DeviceType
        {
            get { return deviceType; }
        }

        /// <summary>
        /// モデルNo.「MODEL_NO」等（表示専用）
        /// </summary>
        public int ModelNo
        {
            get { return modelNo; }
        }

        /// <summary>
        /// バージョン（表示／取得）
        /// </summary>
        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string[] FileNameBlocks
        {
            get
            {
                // Clone returns a shallow copy, so a caller changing the returned array does not
                // change the stored one. The constructor itself keeps the array it was given, not
                // a copy.
                return (string[]) fileNameBlocks.Clone();
            }
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ResultCheckFirmwareFileName(
          eSaDeviceKinds argDevType, int argModelNo, string argVersion, string[] argFileNameParts)
        {
            deviceType = argDevType;
            modelNo = argModelNo;
            version = argVersion;
            fileNameBlocks = argFileNameParts;
        }
    }
}
