/*
 * Defines three immutable key classes for equipment data. CameraKey carries one camera's ID,
 * channel number, direct-receive flag and time zone. EquipmentKey carries an equipment's ID, name,
 * version, optional TimeInfo and its camera list, and at construction indexes that list into two
 * dictionaries so FromId and FromChannel can find a camera by ID or by channel. EquipmentTypeKey
 * pairs a catalog name with a version and refuses null for either.
 */
using System;
using System.Collections.Generic;

using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.FW.Equipments
{
    /// <summary>
    /// Cameraクラスからのみ参照するカメラ情報定義クラス
    /// </summary>
    public class CameraKey
    {
        private int _cameraId;
        private short _channelNo;
        private bool _isDirectReceive;
        private int _timeZone;

        /// <summary>
        /// 必要最小限のデータを引数指定して生成する
        /// </summary>
        /// <param name="cameraId">カメラID</param>
        /// <param name="channelNo">チャンネル番号</param>
        /// <param name="isDirectReceive"><c>true</c>:画像直接受信カメラ</param>
        /// <param name="timeZone">タイムゾーン</param>
        public CameraKey(int cameraId, short channelNo, bool isDirectReceive, int timeZone)
        {
            _cameraId = cameraId;
            _channelNo = channelNo;
            _isDirectReceive = isDirectReceive;
            _timeZone = timeZone;
        }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraId
        {
            get { return this._cameraId; }
        }

        /// <summary>
        /// チャンネル番号
        /// </summary>
        public short ChannelNo
        {
            get { return this._channelNo; }
        }

        /// <summary>
        /// 画像直接受信カメラならTrueを返す
        /// </summary>
        public bool IsDirectReceive
        {
            get { return this._isDirectReceive; }
        }

        /// <summary>
        /// カメラのタイムゾーン
        /// </summary>
        public int TimeZone
        {
            get { return this._timeZone; }
        }
    }

    /// <summary>
    /// Facadeクラスからのみ参照する具体機器の詳細情報クラス
    /// </summary>
    public class EquipmentKey
    {
        private int _id;
        private string _name;
        private string _version;
        private TimeInfo _timeInfo;
        /// <summary>
        /// Stores the caller's collection reference as given; cameras added or removed later show
        /// up here but not in the two lookup dictionaries, which are filled only in the
        /// constructor.
        /// </summary>
        private readonly Collection<CameraKey> _cameraKeys;
        /// <summary>
        /// Maps camera ID to camera, and the next field maps channel number, widened to int, to
        /// camera; both stay null when no camera list is given.
        /// </summary>
        private Dictionary<int, CameraKey> _fromId;
        private Dictionary<int, CameraKey> _fromChannel;

        /// <summary>
        /// 必要最小限のデータを引数指定して生成する
        /// </summary>
        /// <param name="id">具体機器ID</param>
        /// <param name="name">具体機器名</param>
        /// <param name="cameraKeys">カメラ情報リスト</param>
        public EquipmentKey(int id, string name, string version, 
            TimeInfo timeInfo, Collection<CameraKey> cameraKeys)
        {
            this._id = id;
            this._name = name;
            this._version = version;
            this._cameraKeys = cameraKeys;
            this._timeInfo = timeInfo;

            // Without a camera list both dictionaries remain null, which FromId and FromChannel
            // treat as no match.
            if (cameraKeys != null)
            {
                this._fromId = new Dictionary<int, CameraKey>();
                this._fromChannel = new Dictionary<int, CameraKey>();
                for (int i = 0; i < cameraKeys.Count; i++)
                {
                    // Dictionary.Add throws ArgumentException on a repeated key, so two cameras
                    // sharing an ID, or on the next line a channel, make the whole constructor
                    // fail; for example, cameras 5 and 6 both on channel 1 fail when camera 6 is
                    // added.
                    this._fromId.Add(cameraKeys[i].CameraId, cameraKeys[i]);
                    this._fromChannel.Add(cameraKeys[i].ChannelNo, cameraKeys[i]);
                }
            }
        }

        /// <summary>
        /// 具体機器ID
        /// </summary>
        public int Id
        {
            get { return this._id; }
        }

        /// <summary>
        /// 具体機器名
        /// </summary>
        public string Name
        {
            get { return this._name; }
        }

        /// <summary>
        /// 具体機器バージョン
        /// </summary>
        public string Version
        {
            get { return this._version; }
        }

        /// <summary>
        /// 時刻更新対象機器の場合は時刻情報が、非対象機器の場合はNullが返る
        /// </summary>
        public TimeInfo TimeInfo
        {
            get { return this._timeInfo; }
        }

        /// <summary>
        /// カメラ情報リスト
        /// </summary>
        public Collection<CameraKey> CameraKeys
        {
            get { return this._cameraKeys; }
        }

        /// <summary>
        /// カメラIDからカメラ情報を取得する。取得できない場合はNullが返る
        /// </summary>
        public CameraKey FromId(int cameraId)
        {
            // Checks for the missing dictionary first, then for the key, so an unknown ID returns
            // null instead of raising KeyNotFoundException.
            if (this._fromId != null)
            {
                if (this._fromId.ContainsKey(cameraId))
                {
                    return this._fromId[cameraId];
                }
            }
            return null;
        }

        /// <summary>
        /// CH情報からカメラ情報を取得する。取得できない場合はNullが返る
        /// </summary>
        public CameraKey FromChannel(int channel)
        {
            // Uses the same null-returning pattern as FromId; because the key is int, a channel
            // outside the short range simply finds nothing.
            if (this._fromChannel != null)
            {
                if (this._fromChannel.ContainsKey(channel))
                {
                    return this._fromChannel[channel];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Equipments(XML)とInstanceCreator連携情報キークラス
    /// </summary>
    public class EquipmentTypeKey
    {
        /// <summary>
        /// No Equals or GetHashCode override is declared, so two keys with the same catalog name
        /// and version are still different objects for equality and hashing.
        /// </summary>
        string _catalogName;
        string _version;

        /// <summary>
        /// EquipmentsタグのCatalogName属性、Versionの属性の値をセットする
        /// </summary>
        /// <param name="catalogName">Equipments要素のCatalogName属性</param>
        /// <param name="version">Equipments要素のVersion属性</param>
        public EquipmentTypeKey(string catalogName,string version)
        {
            // Both values are required; null throws ArgumentNullException naming the parameter,
            // while any other string is stored unchanged.
            if (catalogName == null)
            {
                throw new ArgumentNullException("catalogName");
            }
            if (version == null)
            {
                throw new ArgumentNullException("version");
            }

            this._catalogName = catalogName;
            this._version = version;
        }

        /// <summary>
        /// カタログ定義名
        /// </summary>
        public string CatalogName { get { return _catalogName; } }
        /// <summary>
        /// バージョン情報
        /// </summary>
        public string Version { get { return _version; } }
    }
}
