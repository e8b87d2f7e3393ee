/*
 * Reads and writes the credential file BootAdmin.cif in a given folder and keeps its six
 * credential entries in memory. The file is a 10-byte header followed by a body made by
 * AuthDataXMLV100.ConvertToByte. The header holds the four UTF-8 bytes of ".cif", a major and a
 * minor version byte, and a 4-byte checksum. Save builds the body from the current entries and
 * puts the header in front of it. Load checks the identifier, version and checksum before it
 * passes the body to SetBodyData. The version that Load finds is kept in _fileVerID, which picks
 * the V100 routines that InitializeData, GetBodyData and SetBodyData call.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    public class AuthenticationDataClass
    {
        /// <summary>
        /// Each value is an index into MAJORVER and MINORVER; V100 is index 0, which is version
        /// 1.0.
        /// </summary>
        public enum FileVerID : int
        {
            //バージョン

            UnKnown = (-1),
            V100 = 0,
        };

        /// <summary>
        /// Byte offsets within the file header; HeaderSize is the count of header bytes, 10.
        /// </summary>
        public enum HeaderIndex : int
        {
            Extension1 = 0,         //拡張子
            Extension2,
            Extension3,
            Extension4,
            MajorVer,                //メジャーバージョン
            MinorVer,            //マイナーバージョン
            CheckSum1,          //チェックサム
            CheckSum2,
            CheckSum3,
            CheckSum4,
            HeaderSize
        };

        /// <summary>
        /// Save returns these values cast to int.
        /// </summary>
        public enum RetCode : int
        {
            Ok = 0,
            Error,
            FileIOErr,
        };

        public static string FILENAME = "BootAdmin.cif";        //ファイル名
        private static string EXTENSION = ".cif";               //拡張子
        /// <summary>
        /// Four bytes that Load compares with the first four bytes of the file.
        /// </summary>
        private byte[] FileIdentifierArray = System.Text.Encoding.UTF8.GetBytes(EXTENSION);

        /// <summary>
        /// MAJORVER and MINORVER are parallel arrays, so index i describes version
        /// MAJORVER[i].MINORVER[i]; a new version needs an entry in both, a FileVerID value and
        /// cases in the dispatch switches.
        /// </summary>
        private static byte[] MAJORVER = { 1 };                 //メジャーバージョン
        private static byte[] MINORVER = { 0 };                 //マイナーバージョン

        private int _fileVerID;                                 //ファイルバージョン

        //PSSデータ
        public UserPass PSSCT { get; set; }
        //カメラデータ
        public UserPass Camera { get; set; }
        //HCMデータ
        public UserPass HCM { get; set; }
        //レコーダーデータ
        public UserPass Recorder { get; set; }
        //CTv4サーバー
        public UserPass RecNX { set; get; }
        //他
        public UserPass Others { get; set; }
        /// <summary>
        /// クラスエラー用文字列
        /// </summary>
        public string LastErrText { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AuthenticationDataClass()
        {
            _fileVerID = (int)FileVerID.V100;
            PSSCT = new UserPass();
            Camera = new UserPass(CameraBase.USERID_DEFAULT_CAMERA, CameraBase.PASSWORD_DEFAULT_CAMERA);
            HCM = new UserPass(CameraBase.USERID_DEFAULT_HCM, CameraBase.PASSWORD_DEFAULT_HCM);
            Recorder = new UserPass(CameraBase.USERID_DEFAULT_RECORDER, CameraBase.PASSWORD_DEFAULT_RECORDER);
            RecNX = new UserPass();
            Others = new UserPass(CameraBase.USERID_DEFAULT_OTHER, CameraBase.PASSWORD_DEFAULT_OTHER);
            LastErrText = string.Empty;
            // Copies AuthDataXMLV100's constructor defaults over the entries just created, so both
            // classes start from the same values.
            InitializeData();
            return;
        }

        /// <summary>
        /// データを初期化
        /// </summary>
        public void InitializeData()
        {
            // A version with no case leaves the entries unchanged.
            switch ((FileVerID)_fileVerID)
            {
                case FileVerID.V100:
                    InitializeV100();
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// XML書き込みデータ取得
        /// </summary>
        /// <returns></returns>
        public byte[] GetBodyData()
        {
            byte[] bodyArray = null;

            // Returns null when the version matches no case.
            switch ((FileVerID)_fileVerID)
            {
                case FileVerID.V100:
                    bodyArray = GetBodyDataV100();
                    break;
                default:
                    break;
            }
            return bodyArray;
        }

        /// <summary>
        /// XML読み込みデータ反映
        /// </summary>
        /// <param name="bodyArray"></param>
        public void SetBodyData(byte[] bodyArray)
        {
            switch ((FileVerID)_fileVerID)
            {
                case FileVerID.V100:
                    SetBodyDataV100(bodyArray);
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// ファイルの読み込み※小回りが利くようにファイルをshare共有モードで開く
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Load(string path)
        {
            byte[] headerByteData = new byte[(int)HeaderIndex.HeaderSize]; //header部
            byte[] bodyByteData;                   //結果格納バイト配列

            //ファイルがあるかチェック
            string fullPath = Path.Combine(path, FILENAME);

            if (File.Exists(fullPath))
            {
                //ファイルを読み込んでチェックサムをチェックする
                FileStream fs = new FileStream(fullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // A file shorter than the 10-byte header is rejected before any parsing.
                if (fs.Length < headerByteData.Length)
                {
                    fs.Close();
                    return false;
                }
                // From here the array holds the whole file, header and body, not just the header.
                headerByteData = new byte[fs.Length];
                fs.Read(headerByteData, 0, headerByteData.Length);
                fs.Close();

                // check file extension
                for (int i = 0; i <= (int)HeaderIndex.Extension4; i++)
                {
                    if (FileIdentifierArray[i] != headerByteData[i])
                    {
                        return false;
                    }
                }

                //バージョンを取得
                int prevFileVerID = _fileVerID;
                // DecideFileVer overwrites _fileVerID, so the previous value is saved first and
                // put back if the header version is not supported.
                DecideFileVer(headerByteData[(int)HeaderIndex.MajorVer], headerByteData[(int)HeaderIndex.MinorVer]);

                if ((FileVerID)_fileVerID == FileVerID.UnKnown) //未定義ならば失敗
                {
                    _fileVerID = prevFileVerID;
                    return false;
                }

                //チェックサムを検証
                bodyByteData = new byte[headerByteData.Length - (int)HeaderIndex.HeaderSize];
                int j = 0;
                // Copies every byte after the header into the body array; a file of exactly 10
                // bytes gives an empty body with checksum 0.
                for (int i = (int)HeaderIndex.HeaderSize; i < headerByteData.Length; i++)
                {
                    bodyByteData[j++] = headerByteData[i];
                }

                int checkSumCalc = CalcCheckSum(bodyByteData, bodyByteData.Length);        //検査用計算値
                // Reads the four checksum bytes as an int in the machine's byte order, the same
                // order BitConverter.GetBytes used in Save.
                int checkSumInData = BitConverter.ToInt32(headerByteData, (int)HeaderIndex.CheckSum1);   //データ中のチェックサム値

                if (checkSumCalc != checkSumInData) //不一致ならば失敗
                {
                    return false;
                }

                //データをクラスのメンバへ設定する
                SetBodyData(bodyByteData);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// ファイルの書き出し※読み込みのときと同様にするとネットワークからの書き出しで不具合がでるため単純なオープンにする
        /// </summary>
        /// <param name="path">パス</param>
        /// <returns></returns>
        public int Save(string path)
        {
            int retInt = (int)RetCode.Ok;

            //必要なら親パスを作る
            if (!Directory.Exists(path))
            {
                // CreateDirectory and GetBodyData run outside the try block, so any exception they
                // throw goes to the caller instead of becoming a return code.
                Directory.CreateDirectory(path);
            }

            //データ取得
            byte[] bodyByteData = GetBodyData();
            int bodyLength = bodyByteData.Length;

            //データ配列用意
            byte[] retByteData = new byte[bodyLength + (int)HeaderIndex.HeaderSize];
            int i = 0;

            int checkSum;

            //識別コードを設定
            foreach (byte data in System.Text.Encoding.UTF8.GetBytes(EXTENSION))
            {
                retByteData[i++] = data;
            }

            //バージョン情報を設定
            retByteData[i++] = MAJORVER[_fileVerID];
            retByteData[i++] = MINORVER[_fileVerID];

            //チェックサム情報を設定
            checkSum = CalcCheckSum(bodyByteData, bodyByteData.Length);
            // Four bytes in the machine's byte order, filling offsets CheckSum1 to CheckSum4.
            byte[] checkSumByte = BitConverter.GetBytes(checkSum);
            foreach (byte data in checkSumByte)
            {
                retByteData[i++] = data;
            }

            //データ領域を設定する
            foreach (byte data in bodyByteData)
            {
                retByteData[i++] = data;
            }

            //書き出し
            string fullPath = Path.Combine(path, FILENAME);
            try
            {
                // FileMode.Create overwrites any existing file at this path.
                FileStream fs = new FileStream(fullPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                fs.Write(retByteData, 0, retByteData.Length);
                fs.Close();
            }
            catch (IOException ioex)
            {
                // LastErrText is set only on a failed write and is not cleared after a successful
                // one.
                retInt = (int)RetCode.FileIOErr;
                LastErrText = ioex.Message;
            }
            catch (Exception ex)
            {
                retInt = (int)RetCode.Error;
                LastErrText = ex.Message;
            }

            return retInt;
        }

        /// <summary>
        /// ファイルの有無を調べる
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool ExistFile(string path)
        {
            string targetPath = Path.Combine(path, FILENAME);
            return (File.Exists(targetPath));
        }

        /// <summary>
        /// ファイルを削除する
        /// </summary>
        /// <param name="path"></param>
        public void DeleteFile(string path)
        {
            string targetPath = Path.Combine(path, FILENAME);
            // File.Delete does not throw when the file does not exist.
            File.Delete(targetPath);
        }

        /// <summary>
        /// チェックサムを計算する
        /// </summary>
        /// <param name="data">チェックサムを取る配列</param>
        /// <param name="length">データ有効長</param>
        /// <returns></returns>
        private int CalcCheckSum(byte[] data, int length)
        {
            // Plain sum of the byte values; for example, body bytes 0x10, 0x20 and 0xFF give 16 +
            // 32 + 255 = 303.
            int retint = 0;
            for (int i = 0; i < length; i++)
            {
                retint += data[i];
            }
            return retint;
        }

        /// <summary>
        /// 対応バージョンから、何番目のバージョンかを確定する
        /// </summary>
        /// <param name="majorVer"></param>
        /// <param name="minorVer"></param>
        private void DecideFileVer(byte majorVer, byte minorVer)
        {
            // Set to UnKnown first, so a header version that matches no pair in the arrays leaves
            // UnKnown for Load to reject.
            _fileVerID = (int)FileVerID.UnKnown;
            for (int i = 0; i < MAJORVER.Count(); i++)
            {
                if (MAJORVER[i] == majorVer && MINORVER[i] == minorVer)
                {
                    _fileVerID = i;
                    return;
                }
            }
        }

        // ***V100用***

        /// <summary>
        /// メンバを初期化（V100）
        /// </summary>
        public void InitializeV100()
        {
            // A new AuthDataXMLV100 carries the default entries, so this resets all six entries to
            // those defaults.
            AuthDataXMLV100 xml = new AuthDataXMLV100();
            TakeInDataV100(xml);
        }

        /// <summary>
        /// ファイル書き込みデータを取得する（V100）
        /// </summary>
        /// <returns></returns>
        public byte[] GetBodyDataV100()
        {
            AuthDataXMLV100 xml = MakeDataV100();
            return xml.ConvertToByte();
        }

        /// <summary>
        /// ファイル読み込みデータから、メンバへ値を設定する（V100）
        /// </summary>
        /// <param name="bodyArray"></param>
        public void SetBodyDataV100(byte[] bodyArray)
        {
            AuthDataXMLV100 xml = new AuthDataXMLV100();
            // The body is decrypted and deserialized into a temporary object before any member
            // here changes.
            xml.ConverToXML(bodyArray);
            TakeInDataV100(xml);
        }

        
        /// <summary>
        /// 引数のインスタンスから、メンバへ値を取り込む
        /// </summary>
        /// <param name="authData"></param>
        private void TakeInDataV100(AuthDataXMLV100 authData)
        {
            // Values go through the decrypting getters and encrypting setters, so the entries stay
            // separate objects from authData's.
            PSSCT.User = authData.PSSCT.User;
            PSSCT.Password = authData.PSSCT.Password;
            Camera.User = authData.Camera.User;
            Camera.Password = authData.Camera.Password;
            HCM.User = authData.HCM.User;
            HCM.Password = authData.HCM.Password;
            Recorder.User = authData.Recorder.User;
            Recorder.Password = authData.Recorder.Password;
            RecNX.User = authData.RecNX.User;
            RecNX.Password = authData.RecNX.Password;
            Others.User = authData.Others.User;
            Others.Password = authData.Others.Password;
        }

        /// <summary>
        /// メンバーから、AuthDataXMLV100を作成する
        /// </summary>
        /// <returns></returns>
        private AuthDataXMLV100 MakeDataV100()
        {
            // Nested member initializers such as PSSCT = { ... } set properties on the UserPass
            // instances the constructor already created rather than replacing them.
            AuthDataXMLV100 authData = new AuthDataXMLV100 { PSSCT = { User = PSSCT.User, Password = PSSCT.Password },
                Camera = {  User = Camera.User, Password = Camera.Password },
                HCM = { User = HCM.User, Password = HCM.Password },
                Recorder = { User = Recorder.User, Password = Recorder.Password },
                RecNX = { User = RecNX.User, Password = RecNX.Password },
                Others = { User = Others.User, Password = Others.Password }, };
            return authData;
        }
    }
}
