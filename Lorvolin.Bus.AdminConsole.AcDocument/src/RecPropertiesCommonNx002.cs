/*
 * Adds a viewer mode (ID 1001) and a viewer password (ID 1002) to the NAS and failover property
 * set. Each value is stored in one field that its setter writes and its getter reads. Every table
 * override calls the base first, so all IDs from RecPropertiesCommonNx001 stay registered and
 * these two are added on top. A small holder for static-route settings follows.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public class RecPropertiesCommonNx002 : RecPropertiesCommonNx001
    {
        /// <summary>HDD映像保存用ビューワモード設定</summary>
        protected byte              m_bHddVieMode;
        /// <summary>HDD映像ビューワ保存用パスワード</summary>
        protected string            m_bHddViePassword;

        #region #### コンストラクタ ####
        /// <summary>
        /// Adds no setup of its own; the RecPropertiesCommonNx001 constructor runs first and sets
        /// RecModel and the default limits.
        /// </summary>
        public RecPropertiesCommonNx002()
        {
        }
        #endregion

        #region #### プロパティ関数 ####
        /// <summary>
        /// 備考文字列テーブルを生成する
        /// </summary>
        /// <returns>なし</returns>
        protected override void CreateGetStringTable()
        {
            base.CreateGetStringTable();

            // ID 1001 reuses the inherited on/off string table, matching the on/off option list
            // registered for it below.
            m_tblStrings.Add(1001, m_tblStrOnOff);
        }
        
        /// <summary>
        /// 機器情報設定用テーブルを生成する
        /// </summary>
        protected override void CreateSetValueTable()
        {
            base.CreateSetValueTable();

            m_fSetValue.Add(1001, new SetValInt(this.SetValHddViewerModeNx4));
            // 1002 uses the non-indexed string delegate because there is a single viewer password,
            // not one per entry.
            m_fSetValue.Add(1002, new SetValString(this.SetValHddViewerPasswordNx4));
        }

        /// <summary>
        /// 機器情報取得用テーブルを生成する
        /// </summary>
        protected override void CreateGetValueTable()
        {
            base.CreateGetValueTable();

            m_fGetValue.Add(1001, new GetValInt(this.GetValHddViewerModeNx4));
            m_fGetValue.Add(1002, new GetValString(this.GetValHddViewerPasswordNx4));
        }

        /// <summary>
        /// 機器情報オプション取得用テーブルを生成する
        /// </summary>
        protected override void CreateGetOptionTable()
        {
            base.CreateGetOptionTable();

            // Only 1001 gets an option list; the password ID 1002 has no choices.
            m_fGetOption.Add(1001, new GetOptNone(GetOptHddViewerModeNx4));
        }

        /// <summary>
        /// 設定データチェック用テーブルを生成する
        /// </summary>
        protected override void CreateCheckValueTable()
        {
            base.CreateCheckValueTable();

            // No check entry is added for 1002, so any string passed to its setter is stored as
            // given.
            m_fChkValue.Add(1001, new ChkValIntEx(this.ChkValCommons));
        }

        /// <summary>
        /// 値テキスト名取得用テーブルを生成する関数 
        /// </summary>
        /// <returns>なし</returns>
        protected override void CreateGetTextPropTable()
        {
            base.CreateGetTextPropTable();
        }
        #endregion

        #region #### 設定値取得機能関数　ID:【4】番台 ####
        /// <summary>
        /// 保存先外部記憶装置設定のビューワのモード設定値
        /// ID:1001
        /// </summary>
        /// <param name="value">モード</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValHddViewerModeNx4(int value)
        {
            // Keeps only the low byte; the getter returns it widened to int, giving 0 to 255.
            m_bHddVieMode = (byte)value;
            return 0;
        }

        /// <summary>
        /// 保存先外部記憶装置設定のビューワのについてのパスワード設定値
        /// ID:1002
        /// </summary>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int SetValHddViewerPasswordNx4(string value)
        {
            m_bHddViePassword = value;
            return 0;
        }
        
        /// <summary>
        /// 保存先外部記憶装置設定のビューワのモード設定値
        /// ID:1001
        /// </summary>
        /// <param name="value">モード</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValHddViewerModeNx4(ref int value)
        {
            value = m_bHddVieMode;
            return 0;
        }

        /// <summary>
        /// 保存先外部記憶装置設定のビューワのについてのパスワード設定値
        /// ID:1002
        /// </summary>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetValHddViewerPasswordNx4(ref string value)
        {
            value = m_bHddViePassword;
            return 0;
        }
        #endregion

        #region #### 選択肢取得機能関数　ID:3【番台 ####
        /// <summary>
        /// 保存先外部記憶装置設定のビューワのモード設定 の選択肢取得
        /// ID:1001
        /// </summary>
        /// <param name="propOptions">選択リスト(1:許可しない、2:許可する の2つを返却する)</param>
        /// <returns>0:Success, -1:Fail</returns>
        protected virtual int GetOptHddViewerModeNx4(ref int[] propOptions)
        {
            propOptions = m_optOnOff;
            return 0;
        }
        #endregion
    }
    /// <summary>
    /// Plain holder for one static route. The properties read and write the backing fields
    /// directly, and the byte-array properties store and return the caller's array reference
    /// itself, so later changes to that array show through.
    /// </summary>
    public class StaticRouteInfo
    {
        /// <summary>固定ルーティング有効/無効</summary>
        protected byte              m_bStaticRoute;
        /// <summary>対象ネットワークIPアドレス</summary>
        protected byte[]            m_nIpAdr;
        /// <summary>対象ネットワークサブネットマスク</summary>
        protected byte[]            m_nSubnet;
        /// <summary>対象ネットワークゲートウェイ</summary>
        protected byte[]            m_nGateway;

        public byte StaticRoute
        {
            get { return m_bStaticRoute; }
            set { m_bStaticRoute = value; }
        }
        public byte[] IpAdr
        {
            get { return m_nIpAdr; }
            set { m_nIpAdr = value; }
        }
        public byte[] Subnet
        {
            get { return m_nSubnet; }
            set { m_nSubnet = value; }
        }
        public byte[] Gateway
        {
            get { return m_nGateway; }
            set { m_nGateway = value; }
        }
    }
}
