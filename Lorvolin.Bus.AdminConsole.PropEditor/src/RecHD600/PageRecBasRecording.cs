/*
 * Settings page for three recording options: recording method, embedded title, and embedded time
 * and date. On Load, each combo is filled with the option codes the property store reports for its
 * property, together with their display strings, and is then set to the stored value.
 * SaveProperties writes the three selections back. Recording method is stored as a bool and shown
 * as internal value 1 for true and 0 for false.
 */
using System;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    public partial class PageRecBasRecording : CommonPageSetup
    {
        #region Definition
        /// <summary>
        /// Word ids passed to MainApp.WordCtrl.GetWord; the constructor looks up the first three
        /// label ids.
        /// </summary>
        protected enum WordIds : int
        {
            Dummy = 0,
            LabelRecording = 2211001,	// 録画動作
            LabelEmbeddedRecTitle = 2211008,
            LabelEmbeddedRecTimeDate = 2211009,
            DateFormat = 2212001,	// 日付表示形式
            TimeFormat = 2212002,	// 時刻表示形式
            TimeZone = 2212003,	// タイムゾーン
            AutoAdjustTime = 2212004,	// 自動修正時刻
            AdjustHour = 2212005,	// 補正時間
            SummerTime = 2212006,	// サマータイム
            SummerTimeList = 2212007,	// サマータイム設定リスト
            ListNo = 2212010,
            ListIn = 2212008,	// 時刻(時分)
            ListOut = 2212009,	// 時刻(時分)
            Add = 3000004,
            Edit = 3000005,
            Del = 3000006
        }

        protected enum ColNo : int
        {
            SeqNo = 0,
            SummerTimeIn = 1,
            SummerTimeOut = 2,
        }
        #endregion

        #region PageRecBasRecording

        public PageRecBasRecording()
        {
            InitializeComponent();
            //ワード登録
            this.labelRecording.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelRecording);
            this.labelEmbeddedRecTitle.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelEmbeddedRecTitle);
            this.labelEmbeddedRecTimeDate.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelEmbeddedRecTimeDate);
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// Combos are filled first and selected afterwards, so each stored value is set on a combo
        /// that already holds its options.
        /// </summary>
        private void PageRecBasRecording_Load(object sender, EventArgs e)
        {
            int[] aryOption = null;
            int nTmpVal = 0;

            // 録画動作
            nTmpVal = CommonProp.RecordingMethod;
            // aryOption is reused: each GetOption call replaces it with the option codes of the
            // given property, and each code is added to the combo with its display string.
            MainApp.PropRec.GetOption(nTmpVal, ref aryOption);
            for (int i = 0; i < aryOption.Length; i++)
            {
                this.comboRecording.Add(aryOption[i],
                    MainApp.PropRec.GetString(nTmpVal, aryOption[i]));
            }

            // タイトル埋め込み
            nTmpVal = StreamCompressionProp.EmbeddedRecTitle;
            MainApp.PropRec.GetOption(nTmpVal, ref aryOption);
            for (int i = 0; i < aryOption.Length; i++)
            {
                this.comboEmbeddedRecTitle.Add(aryOption[i],
                    MainApp.PropRec.GetString(nTmpVal, aryOption[i]));
            }
            // 時刻埋め込み
            nTmpVal = StreamCompressionProp.EmbeddedRecTimeDate;
            MainApp.PropRec.GetOption(nTmpVal, ref aryOption);
            for (int i = 0; i < aryOption.Length; i++)
            {
                this.comboEmbeddedRecTimeDate.Add(aryOption[i],
                    MainApp.PropRec.GetString(nTmpVal, aryOption[i]));
            }

            // 録画動作
            bool bTmpVal = false;
            // Recording method is read as a bool and mapped to internal value 1 for true and 0 for
            // false; SaveProperties reverses this mapping.
            MainApp.PropRec.GetValue(CommonProp.RecordingMethod, ref bTmpVal);
            this.comboRecording.SetInternalVal(((bTmpVal) ? 1 : 0));
            // タイトル埋め込み
            nTmpVal = 0;
            MainApp.PropRec.GetValue(StreamCompressionProp.EmbeddedRecTitle, ref nTmpVal);
            this.comboEmbeddedRecTitle.SetInternalVal(nTmpVal);
            // 時刻埋め込み
            nTmpVal = 0;
            MainApp.PropRec.GetValue(StreamCompressionProp.EmbeddedRecTimeDate, ref nTmpVal);
            this.comboEmbeddedRecTimeDate.SetInternalVal(nTmpVal);
        }
        #endregion

        #region SaveProperties
        /// <summary>
        /// Any internal value other than 1 is saved as false, and the two embedding settings are
        /// written as their internal values. Always returns true.
        /// </summary>
        public override bool SaveProperties()
        {
            bool bVal = false;
            if (1 == this.comboRecording.GetInternalVal())
            {
                bVal = true;
            }
            MainApp.PropRec.SetValue(CommonProp.RecordingMethod, bVal);

            MainApp.PropRec.SetValue(StreamCompressionProp.EmbeddedRecTitle,
                this.comboEmbeddedRecTitle.GetInternalVal());

            MainApp.PropRec.SetValue(StreamCompressionProp.EmbeddedRecTimeDate,
                this.comboEmbeddedRecTimeDate.GetInternalVal());

            return true;
        }
        #endregion

    }
}
