/*
 * Settings page for four SNMP text values: community name, contact, system name and location. The
 * Load handler configures each text box for its property id and fills it from MainApp.PropRec.
 * SaveProperties checks all four texts in order and stops at the first rejected one. Only after
 * all four pass does it write back the values whose text differs from the stored value.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class PageRecNetSnmp : CommonPageSetup
    {
        #region ワードID
        /// <summary>
        /// Word ids looked up through MainApp.WordCtrl for the four label captions.
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,
            Community = 2273001,
            Contact = 2273002,
            SystemName = 2273003,
            Location = 2273004
        };

        #endregion

        #region コンストラクタ
        public PageRecNetSnmp()
        {
            // The captions set by InitializeComponent are overwritten here with the localized
            // texts.
            InitializeComponent();
            labelCommunity.Text = MainApp.WordCtrl.GetWord((int)WordIds.Community);
            labelContact.Text = MainApp.WordCtrl.GetWord((int)WordIds.Contact);
            labelSystemName.Text = MainApp.WordCtrl.GetWord((int)WordIds.SystemName);
            labelLocation.Text = MainApp.WordCtrl.GetWord((int)WordIds.Location);
        }
        #endregion

        #region プロパティ設定GUI生成，設定
        private void PageRecNetSnmp_Load(object sender, EventArgs e)
        {
            // コミュニティ名
            CommonControl.SetTextProperty(PropId.NetSnmpCommunity, txtCommunity);

            // 連絡先
            CommonControl.SetTextProperty(PropId.NetSnmpContact, txtContact);

            // 機器名
            CommonControl.SetTextProperty(PropId.NetSnmpSystemName, txtSystemName);

            // 機器の物理的位置
            CommonControl.SetTextProperty(PropId.NetSnmpLocation, txtLocation);

            // Each property is read into its own local and shown in its text box, so the page
            // opens with the values currently held in MainApp.PropRec.
            string getValCommunity = null;
            MainApp.PropRec.GetValue(PropId.NetSnmpCommunity, ref getValCommunity);
            this.txtCommunity.Text = getValCommunity;
            string getValContact = null;
            MainApp.PropRec.GetValue(PropId.NetSnmpContact, ref getValContact);
            this.txtContact.Text = getValContact;
            string getValSystemName = null;
            MainApp.PropRec.GetValue(PropId.NetSnmpSystemName, ref getValSystemName);
            this.txtSystemName.Text = getValSystemName;
            string getValLocation = null;
            MainApp.PropRec.GetValue(PropId.NetSnmpLocation, ref getValLocation);
            this.txtLocation.Text = getValLocation;
        }
        #endregion

        #region プロパティ取得，設定
        /// <summary>
        /// 各パラメータを検査し、変更があれば製品プロパティへ設定する
        /// </summary>
        public override bool SaveProperties()
        {
            // Each failed check reports the box through CommonControl.Error and returns false at
            // once, so a rejected text leaves all four properties unwritten and the later boxes
            // unchecked.
            int ret = 0;
            //入力チェック
            //コミュニティ名

            ret = MainApp.PropRec.CheckValue(PropId.NetSnmpCommunity, txtCommunity.Text);
            if (ret != AWEErrorCode.ID_NO_ERROR)
            {
                CommonControl.Error(this, this.txtCommunity, ret);
                return false;
            }
            //連絡先
            ret = MainApp.PropRec.CheckValue(PropId.NetSnmpContact, txtContact.Text);
            if (ret != AWEErrorCode.ID_NO_ERROR)
            {
                CommonControl.Error(this, this.txtContact, ret);
                return false;
            }
            //機器名
            ret = MainApp.PropRec.CheckValue(PropId.NetSnmpSystemName, txtSystemName.Text);
            if (ret != AWEErrorCode.ID_NO_ERROR)
            {
                CommonControl.Error(this, this.txtSystemName, ret);
                return false;
            }
            //機器の物理的位置
            ret = MainApp.PropRec.CheckValue(PropId.NetSnmpLocation, txtLocation.Text);
            if (ret != AWEErrorCode.ID_NO_ERROR)
            {
                CommonControl.Error(this, this.txtLocation, ret);
                return false;
            }

            // One buffer is reused for the four stored values; each GetValue call reads into it
            // just before its comparison.
            string getTxtValue = null;

            MainApp.PropRec.GetValue(PropId.NetSnmpCommunity, ref getTxtValue);
            // String inequality here is ordinal, so stored "public" and entered "Public" count as
            // a change and trigger SetValue, while identical text writes nothing.
            if (txtCommunity.Text != getTxtValue)
            {
                MainApp.PropRec.SetValue(PropId.NetSnmpCommunity, txtCommunity.Text);
            }

            // 連絡先
            MainApp.PropRec.GetValue(PropId.NetSnmpContact, ref getTxtValue);
            if (txtContact.Text != getTxtValue)
            {
                MainApp.PropRec.SetValue(PropId.NetSnmpContact, txtContact.Text);
            }

            // 機器名
            MainApp.PropRec.GetValue(PropId.NetSnmpSystemName, ref getTxtValue);
            if (txtSystemName.Text != getTxtValue)
            {
                MainApp.PropRec.SetValue(PropId.NetSnmpSystemName, txtSystemName.Text);
            }

            // 機器の物理的位置
            MainApp.PropRec.GetValue(PropId.NetSnmpLocation, ref getTxtValue);
            if (txtLocation.Text != getTxtValue)
            {
                MainApp.PropRec.SetValue(PropId.NetSnmpLocation, txtLocation.Text);
            }

            //プロパティ設定は成功
            return true;
        }
        #endregion
    }
}
