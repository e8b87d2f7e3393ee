/*
 * Edits five recorder network-transmission settings, each shown as a drop-down bound to one
 * RecHD600 property. The constructor replaces the designer's fixed label texts with words looked
 * up by ID. The Load handler fills each combo with its property's choices and selects that
 * property's default. SaveProperties writes every combo's internal value back into
 * MainApp.PropRec. The same five property constants pair with the same five combos in all three
 * places, so a new setting must be added to each of them.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class PageRecNetTransmission : CommonPageSetup
    {
        // Control用のWord ID
        protected enum WordIds
        {
            /// <summary>
            /// Word IDs passed to MainApp.WordCtrl.GetWord to fetch each label's display text;
            /// Dummy is the zero member and is never looked up.
            /// </summary>
            Dummy = 0,
            LabelLiveVideoResolution = 2271050, // ライブ画解像度
            LabelLiveVideoRateRecResolution = 2271100, // ライブ配信レート(録画解像度)
            LabelLiveVideoQualityRecResolution = 2271150, // ライブ配信画質(録画解像度)
            LabelLiveVideoRateQVGA = 2271200, // ライブ配信レート(QVGA)
            LabelBandwidthControl = 2271002, // 配信量制御
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecNetTransmission()
        {
            // InitializeComponent must run first so the labels exist; the texts set below
            // overwrite the fixed texts the designer assigned.
            InitializeComponent();

            // Word設定
            labelLiveVideoResolution.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelLiveVideoResolution);
            labelLiveVideoRateRecResolution.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelLiveVideoRateRecResolution);
            labelLiveVideoQualityRecResolution.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelLiveVideoQualityRecResolution);
            labelLabelLiveVideoRateQVGA.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelLiveVideoRateQVGA);
            labelBandwidthControl.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelBandwidthControl);
        }

        /// <summary>
        /// Load イベント
        /// </summary>
        private void PageRecNetTransmission_Load(object sender, EventArgs e)
        {
            CommonForm.AddComboBoxItems(Constants.RecHD600_Define.RecHD600_Prop311, this.comboLiveVideoResolution);
            CommonForm.AddComboBoxItems(Constants.RecHD600_Define.RecHD600_Prop312, this.comboLiveVideoRateRecResolution);
            CommonForm.AddComboBoxItems(Constants.RecHD600_Define.RecHD600_Prop313, this.comboLiveVideoQualityRecResolution);
            CommonForm.AddComboBoxItems(Constants.RecHD600_Define.RecHD600_Prop314, this.comboLiveVideoRateQVGA);
            CommonForm.AddComboBoxItems(Constants.RecHD600_Define.RecHD600_Prop252, this.comboBandwidthControl);

            // Defaults are chosen only after every combo has been filled, since a selected index
            // can only point into a list that already has items.
            CommonForm.SetComboBoxDefaultIndex(Constants.RecHD600_Define.RecHD600_Prop311, this.comboLiveVideoResolution);
            CommonForm.SetComboBoxDefaultIndex(Constants.RecHD600_Define.RecHD600_Prop312, this.comboLiveVideoRateRecResolution);
            CommonForm.SetComboBoxDefaultIndex(Constants.RecHD600_Define.RecHD600_Prop313, this.comboLiveVideoQualityRecResolution);
            CommonForm.SetComboBoxDefaultIndex(Constants.RecHD600_Define.RecHD600_Prop314, this.comboLiveVideoRateQVGA);
            CommonForm.SetComboBoxDefaultIndex(Constants.RecHD600_Define.RecHD600_Prop252, this.comboBandwidthControl);
        }
        /// <summary>
        /// プロパティ保存
        /// </summary>
        public override bool SaveProperties()
        {
            bool ret = false;
            // The five writes run in order; if one throws, the writes before it have already
            // reached PropRec and are not undone here.
            try
            {
                // 下記ケースも含め設定項目の値を退避する
                // 1. 入力値が正常：設定項目の値を退避する。
                // 2. 入力値が異常：正常な値を選択するよう催促する。
                // 3. 入力値が複数行エラー：正常な値を選択するよう催促する。
                MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop311, this.comboLiveVideoResolution.GetInternalVal());
                MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop312, this.comboLiveVideoRateRecResolution.GetInternalVal());
                MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop313, this.comboLiveVideoQualityRecResolution.GetInternalVal());
                MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop314, this.comboLiveVideoRateQVGA.GetInternalVal());
                MainApp.PropRec.SetValue(Constants.RecHD600_Define.RecHD600_Prop252, this.comboBandwidthControl.GetInternalVal());

                // 正常終了
                ret = true;
            }
            catch (AdminConsoleException aex)
            {
                // The exception carries the control and error code to report; returning false
                // tells the caller the page could not be saved.
                CommonControl.Error(this, aex.ErrorControl, aex.ErrorCode);
                ret = false;
            }

            return ret;
        }
    }
}
