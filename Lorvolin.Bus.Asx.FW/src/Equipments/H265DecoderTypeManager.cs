/*
 * Holds a set of camera type names read from Camera_H265HardwareDecodeException.xml and answers
 * whether a given text contains any of them. A lazily created single instance loads the file in
 * its constructor. The dictionary serves only as a set, and every value is null. Matching is by
 * substring, not by equal names.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Common;
using System.Xml;
using System.Reflection;


namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// H264のH265のりかえ可能テーブルクラス
    /// </summary>
    public class H265DecoderTypeManager
    {
        #region フィールド

        private XmlDocument _reader;
        private static object _syncRoot = new Object();
        private static H265DecoderTypeManager _H265DecodeTypeinstance = null;
        /// <summary>
        /// ライブプレイヤーでH.264のストリーム取得対象とするカメラのカメラタイプを定義したリスト
        /// </summary>
        private Dictionary<string, object> _H265DecodeTypeTable;
        /// <summary>
        /// Computed once at type initialization from the executing assembly's folder plus aplxml.
        /// </summary>
        private static string _fileName = GetApplicationXmlPath() + "\\" + "Camera_H265HardwareDecodeException.xml";
        #endregion

        #region プロパティ
        /// <summary>
        /// インスタンスフィールドプロパティ
        /// </summary>
        public static H265DecoderTypeManager Instance
        {
            get
            {
                if (_H265DecodeTypeinstance == null)
                {
                    lock (_syncRoot)
                    {
                       if (_H265DecodeTypeinstance == null)
                        {
                            // The constructor runs Load, so a missing file or a duplicate name
                            // throws here. The field then stays null, and the next Instance access
                            // tries again.
                            _H265DecodeTypeinstance = new H265DecoderTypeManager();
                        }
                    }
                }
                return _H265DecodeTypeinstance;
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ファイルロードメソッド
        /// </summary>
        public void Load()
        {
            // A new table is created before reading. A failed read leaves an empty or partly
            // filled table, not the previous one.
            _H265DecodeTypeTable = new Dictionary<string, object>();

            _reader = new XmlDocument();
            _reader.Load(_fileName);

            // H.264のストリーム取得対象とするカメラタイプをSelectListに設定
            XmlNodeList _H264Camera = ((XmlDocument)_reader.Clone()).GetElementsByTagName("NotSuppportedH265HardwareDecodeCamera");
            for (int defCount = 0; defCount < _H264Camera.Count; defCount++)
            {
                string keyTypeName = ((XmlElement)_H264Camera.Item(defCount)).GetAttribute("name");
                // Dictionary.Add throws ArgumentException when a name appears twice in the file.
                _H265DecodeTypeTable.Add(keyTypeName, null);
            }
        }

        /// <summary>
        /// 指定したKeyがH265のりかえ不可リストに含まれているかを確認する
        /// </summary>
        /// <param name="key">チェック+ "対象カメラDeviceType"</param>
        /// <returns></returns>
        public bool ContainsNotSuppportedH265HardwareDecode(string key)
        {
            foreach (string _cameraName in _H265DecodeTypeTable.Keys)
            {
                // Empty names are skipped because IndexOf with an empty string returns 0, which
                // would make every key match.
                if (!string.IsNullOrEmpty(_cameraName))
                {
                    // Substring test with culture-sensitive IndexOf. With an entry ABC-1, the key
                    // Check_ABC-100 returns true, because ABC-1 is found inside it.
                    if(key.IndexOf(_cameraName) >= 0)
                    {
                        return true;
                    }
                }
            }
            // Reached when no listed name occurs in key, including when the file listed no names
            // at all.
            return false;
        }

        /// <summary>
        /// アセンブリのパスの取得
        /// </summary>
        /// <returns></returns>
        public static string GetAssemblyPath()
        {
            string error = Assembly.GetExecutingAssembly().Location;
            int lastEscape = error.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
            return error.Substring(0, lastEscape);
        }

        /// <summary>
        /// 挙動Xmlファイルまでのパスの取得
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationXmlPath()
        {
            return GetAssemblyPath() + @"\aplxml";
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private H265DecoderTypeManager()
        {
            Load();
        }
        #endregion
    }
}
