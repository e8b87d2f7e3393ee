/*
 * Pairs a cipher key with the camera channels it applies to; both values are fixed by the
 * constructor and only read afterwards.
 */
using System.Collections.Generic;

namespace DataModel.DeviceEditorDataModel
{
    /// <summary>暗号化情報データクラスクラス</summary>
    public class CipherInfoData
    {
        /// <summary>暗号化キー</summary>
        public string CipherKey { get; private set; }

        /// <summary>暗号化カメラチャンネル</summary>
        public List<int> CipherCh { get; private set; }

        /// <summary>暗号化情報データクラスクラスコンストラクタ</summary>
        public CipherInfoData(string cipherkey, List<int> cipherCh)
        {
            this.CipherKey = cipherkey;
            // The list reference is kept as given, so later changes to the caller's list show
            // through CipherCh.
            this.CipherCh = cipherCh;
        }
    }
}
