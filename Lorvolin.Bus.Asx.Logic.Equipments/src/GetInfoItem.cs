/*
 * Holds the general device identity from the info reply: the MAC address, the catalog version used
 * for lookups, the display name and version, and a catalog name resolved through the equipment
 * manager. The three constructors share the same null checks. They differ only in where the
 * display name comes from and whether the crop-to-four-stream flag comes from the caller.
 * BaseCatalogName and ExtFunctions are filled after construction through their setters, and
 * ExtFunctions starts as an empty list rather than null.
 */
using System;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Get_Info.cgiの取得情報１の情報です。
    /// </summary>
    public class GetInfoItem
    {
        /// <summary>派生機種の元になる機種名（機器が知らせるときだけ。機種の判別で表示用の機種名の次に使う）</summary>
        public string BaseCatalogName { get; set; }

        private string _macAddress;
        private string _version;
        private string _catalogName;
        private string _dispCatalogName;
        private string _dispVersion;
        /// <summary>
        /// Defaults to false; only the five-argument constructor takes this value from a parameter.
        /// </summary>
        private bool _crop4stream = false;

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="macAddress"></param>
        /// <param name="name"></param>
        /// <param name="version"></param>
        /// <param name="asVersion"></param>
        public GetInfoItem(string macAddress, string name, string version, string asVersion, bool crop4stream)
        {
            // Each string argument must be non-null, but an empty string passes these checks.
            if (macAddress == null) throw new ArgumentNullException("macAddress");
            if (name == null) throw new ArgumentNullException("name");
            if (version == null) throw new ArgumentNullException("version");
            if (asVersion == null) throw new ArgumentNullException("asVersion");
            _macAddress = macAddress;
            // The two versions cross over: asVersion becomes Version, which EquipmentCatalogInfo
            // passes to the equipment type lookup, while version is kept only as DispVersion.
            _version = asVersion;
            _dispCatalogName = name;
            // The catalog name is derived from the device-reported name, and the unchanged name is
            // kept for display.
            _catalogName = EquipmentManager.Instance.FindCatalogName(name, true);
            _dispVersion = version;
            _crop4stream = crop4stream;
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="macAddress"></param>
        /// <param name="name"></param>
        /// <param name="version"></param>
        /// <param name="asVersion"></param>
        public GetInfoItem(string macAddress, string name, string version, string asVersion)
        {
            if (macAddress == null) throw new ArgumentNullException("macAddress");
            if (name == null) throw new ArgumentNullException("name");
            if (version == null) throw new ArgumentNullException("version");
            if (asVersion == null) throw new ArgumentNullException("asVersion");
            _macAddress = macAddress;
            _version = asVersion;
            _dispCatalogName = name;
            _catalogName = EquipmentManager.Instance.FindCatalogName(name, true);
            _dispVersion = version;
            _crop4stream = false;
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// <param name="macAddress"></param>
        /// <param name="name"></param>
        /// <param name="version"></param>
        /// <param name="asVersion"></param>
        /// <param name="dispCatalogName"></param>
        public GetInfoItem(string macAddress, string name, string version, string asVersion, string dispCatalogName)
        {
            if (macAddress == null) throw new ArgumentNullException("macAddress");
            if (name == null) throw new ArgumentNullException("name");
            if (version == null) throw new ArgumentNullException("version");
            if (asVersion == null) throw new ArgumentNullException("asVersion");
            _macAddress = macAddress;
            _version = asVersion;
            // Here the display name comes from its own argument, so the display name and the
            // catalog lookup input can differ.
            _dispCatalogName = dispCatalogName;
            // The lookup still uses name, not dispCatalogName.
            _catalogName = EquipmentManager.Instance.FindCatalogName(name, true);
            _dispVersion = version;
            _crop4stream = false;
        }

        /// <summary>
        /// ＭＡＣアドレスを取得します。
        /// </summary>
        public string MacAddress
        {
            get { return _macAddress; }
        }

        /// <summary>
        /// カメラ一覧表のバージョンを取得・設定します。
        /// </summary>
        public string Version
        {
            get { return _version; }
            // Version, CatalogName and DispCatalogName can be corrected after the lookup, while
            // MacAddress and DispVersion stay fixed.
            set { _version = value; }
        }

        /// <summary>
        /// カタログ名を取得・設定します。
        /// </summary>
        public string CatalogName
        {
            get { return _catalogName; }
            set { _catalogName = value; }
        }

        /// <summary>
        /// 表示用カタログ名を取得・設定します。
        /// </summary>
        public string DispCatalogName
        {
            get { return _dispCatalogName; }
            set { _dispCatalogName = value; }
        }

        /// <summary>
        /// 表示用カタログ名のバージョンを取得します。
        /// </summary>
        public string DispVersion
        {
            get { return _dispVersion; }
        }

        /// <summary>
        /// コンピュータ素子のチャンネル並び順を4CHにする設定の真偽値を取得する
        /// </summary>
        public bool Crop4stream
        {
            get { return _crop4stream; }
        }

        /// <summary>
        /// 機器が持つ拡張機能の名前（カタログの版の判定に使う）
        /// </summary>
        public System.Collections.Generic.List<string> ExtFunctions { get; set; } = new System.Collections.Generic.List<string>();
    }
}
