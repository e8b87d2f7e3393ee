/*
 * Edits one camera's recording program in a modal settings dialog. The caller sets CamIndex and
 * ProgramInfo before the form loads. The Load handler then fills each combo with the options
 * MainApp.PropRec allows for the camera's codec (and also its model, for SD backup), selects the
 * program's current values and copies them into a SchRecIO working copy. While the dialog is open,
 * change handlers refresh that working copy through UpdateSchRecIO and rerun three enable checks,
 * which can trigger one another. Save validates every setting through PropRec.CheckValue, then
 * copies the working copy back into the program and closes with OK.
 */
using System;
using System.Text;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// The form keeps two pieces of state. m_program is the caller's program, and only
    /// btnSave_Click writes to it. m_valSchRec is a working copy of the screen values, read by the
    /// enable checks and by CheckValue. The enable checks reach each other through control events:
    /// forcing an audio radio Off runs the SD backup check, and that check resetting the SD combo
    /// can run the live audio and recording audio checks again.
    /// </summary>
    public class SchProgramEditForm : CommonForm
    {
        #region メンバー

        /// <summary>カメラINDEX</summary>
        protected int m_camIndex;
        /// <summary>プログラム設定情報</summary>
        protected ProgramSetInfo m_program;

        /// <summary>スケジュール録画設定</summary>
        protected SchRecIO m_valSchRec;

        /// <summary>ワードID</summary>
        protected enum WordIds
        {
            /// <summary>
            /// The constructor casts each member's value to Int32 and passes it to
            /// MainApp.WordCtrl.GetWord to get the text for one label or button. The values are
            /// lookup keys, so changing one shows a different word.
            /// </summary>
            Dummy = 0,
            LiveRate = 2241023,
            LiveAudio = 2241024,
            ManRec = 2241025,
            SchRec = 2241026,
            PreRecRate = 2241027,
            PreRecTime = 2241028,
            PostRecRate = 2241029,
            PostRecTime = 2241030,
            RecAudio = 2241031,
            SdRec = 2241032,
            Save = 3000003,
            Cancel = 110200041,
        }

        #endregion

        #region プロパティー

        /// <summary>カメラINDEX</summary>
        public int CamIndex
        {
            // The Load handler reads this for the title, and btnSave_Click passes it as the camera
            // index to the live audio, recording audio and SD backup checks. It must therefore be
            // set before the form is shown.
            get { return m_camIndex; }
            set { m_camIndex = value; }
        }

        /// <summary>プログラム設定情報</summary>
        public ProgramSetInfo ProgramInfo
        {
            // This must be set before the form loads, because the Load handler and all three
            // enable checks read CamModel and CamCompress from it without a null check.
            // btnSave_Click writes the edited values back into m_program, which is what this
            // getter returns.
            get { return m_program; }
            set { m_program = value; }
        }

        #endregion

        #region 初期化

        /// <summary>コンストラクタです。</summary>
        public SchProgramEditForm()
        {
            // This must run first. It creates every control that the lines below relabel and hook,
            // and it also wires the Load, Save, Cancel, live rate and SD rate handlers.
            InitializeComponent();

            // ワード
            this.labelLiveRate.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.LiveRate);
            // These lines overwrite the label texts set in InitializeComponent with the word
            // table's text for each id.
            this.labelLiveAudio.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.LiveAudio);
            this.labelManRec.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.ManRec);
            this.labelSchRec.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.SchRec);
            this.labelPreRecRate.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.PreRecRate);
            this.labelPreRecTime.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.PreRecTime);
            this.labelPostRecRate.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.PostRecRate);
            this.labelPostRecTime.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.PostRecTime);
            this.labelRecAudio.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.RecAudio);
            this.labelSdRec.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.SdRec);
            //
            this.btnSave.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.Save);
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((Int32)WordIds.Cancel);

            // ワード&値
            this.radioLiveAudioOn.Text = MainApp.PropRec.GetString(RecSetItemID.LivePlayback, 
                RecSetLivePlayback.ON);
            // The radio captions come from the PropRec string table used for the combo entries,
            // looked up by item id and the On or Off value, not from the word table.
            this.radioLiveAudioOff.Text = MainApp.PropRec.GetString(RecSetItemID.LivePlayback, 
                RecSetLivePlayback.OFF);
            this.radioRecAudioOn.Text = MainApp.PropRec.GetString(RecSetItemID.SchRecAudio, 
                RecSetSchRecAudio.ON);
            this.radioRecAudioOff.Text = MainApp.PropRec.GetString(RecSetItemID.SchRecAudio, 
                RecSetSchRecAudio.OFF);

            // イベント登録
            this.comboManRec.SelectedIndexChanged += RecRates_SelectedIndexChanged;
            // The four recording rate combos share one handler because any of them can change
            // whether recording audio is allowed. The live rate and SD rate combos have their own
            // handlers, wired in InitializeComponent, because they drive the live audio check.
            this.comboSchRec.SelectedIndexChanged += RecRates_SelectedIndexChanged;
            this.comboPreRecRate.SelectedIndexChanged += RecRates_SelectedIndexChanged;
            this.comboPostRecRate.SelectedIndexChanged += RecRates_SelectedIndexChanged;
            //
            this.radioLiveAudioOn.CheckedChanged += Audio_CheckedChanged;
            // All four radios share one handler, so a change in either audio group reruns the SD
            // backup check. The radio being unchecked also raises CheckedChanged, so one click
            // runs the check twice.
            this.radioLiveAudioOff.CheckedChanged += Audio_CheckedChanged;
            this.radioRecAudioOn.CheckedChanged += Audio_CheckedChanged;
            this.radioRecAudioOff.CheckedChanged += Audio_CheckedChanged;

            // メンバー
            m_valSchRec = new SchRecIO();
        }

        /// <summary>Loadイベント処理です。</summary>
        private void SchProgramEditForm_Load(object sender, EventArgs e)
        {
            // The title shows the camera as 1-based, so index 0 is shown as "No.1".
            this.Text = string.Format("No.{0}  {1}  {2}", m_camIndex + 1, 
                MainApp.PropRec.GetString(RecSetItemID.CameraModel, m_program.CamModel),
                MainApp.PropRec.GetString(RecSetItemID.CodecType, m_program.CamCompress));

            // The array starts as null; each GetOption call below fills it through ref before the
            // loop reads Length.
            int[] valArray = null;
            int itemId = 0;

            // コンボボックスの追加 /ライブ配信
            itemId = RecSetItemID.LivePlaybackRate;
            // valArray is reused for every item; each GetOption call is expected to replace it,
            // and an empty option list leaves that combo with no entries.
            MainApp.PropRec.GetOption(itemId, m_program.CamCompress, ref valArray);
            // Each option value is added with its PropRec display string. These are the same
            // values that SetInternalVal later receives from the program and that GetInternalVal
            // returns to UpdateSchRecIO.
            for (int ii = 0; ii < valArray.Length; ++ii)
            {
                this.comboLiveRate.Add(valArray[ii], MainApp.PropRec.GetString(itemId, valArray[ii]));
            }

            // マニュアル録画
            itemId = RecSetItemID.ManualPlaybackRate;
            // The manual, schedule, pre and post rates follow the same pattern, each with its own
            // item id and an option list that depends on the camera's codec.
            MainApp.PropRec.GetOption(itemId, m_program.CamCompress, ref valArray);
            for (int ii = 0; ii < valArray.Length; ++ii)
            {
                this.comboManRec.Add(valArray[ii], MainApp.PropRec.GetString(itemId, valArray[ii]));
            }

            // スケジュール録画
            itemId = RecSetItemID.ScheduleRecRate;
            MainApp.PropRec.GetOption(itemId, m_program.CamCompress, ref valArray);
            for (int ii = 0; ii < valArray.Length; ++ii)
            {
                this.comboSchRec.Add(valArray[ii], MainApp.PropRec.GetString(itemId, valArray[ii]));
            }

            // イベント録画
            itemId = RecSetItemID.EventRecPreRate;
            MainApp.PropRec.GetOption(itemId, m_program.CamCompress, ref valArray);
            for (int ii = 0; ii < valArray.Length; ++ii)
            {
                this.comboPreRecRate.Add(valArray[ii], MainApp.PropRec.GetString(itemId, valArray[ii]));
            }
            //
            itemId = RecSetItemID.EventRecPreRecTime;
            // Pre and post recording times have options that do not depend on the codec, so this
            // overload takes no codec.
            MainApp.PropRec.GetOption(itemId, ref valArray);
            for (int ii = 0; ii < valArray.Length; ++ii)
            {
                this.comboPreRecTime.Add(valArray[ii], MainApp.PropRec.GetString(itemId, valArray[ii]));
            }
            //
            itemId = RecSetItemID.EventRecPostRate;
            MainApp.PropRec.GetOption(itemId, m_program.CamCompress, ref valArray);
            for (int ii = 0; ii < valArray.Length; ++ii)
            {
                this.comboPostRecRate.Add(valArray[ii], MainApp.PropRec.GetString(itemId, valArray[ii]));
            }
            //
            itemId = RecSetItemID.EventRecPostRecTime;
            MainApp.PropRec.GetOption(itemId, ref valArray);
            for (int ii = 0; ii < valArray.Length; ++ii)
            {
                this.comboPostRecTime.Add(valArray[ii], MainApp.PropRec.GetString(itemId, valArray[ii]));
            }

            // SDバックアップ
            //前提条件が整っている場合、H.264用のアイテムIDにする
            if (12 <= MainApp.DevInfo.IdxModelVer
                && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                // Example: with IdxModelVer 12 and a model string containing ND400, an H264 or
                // H264_1 camera lists the SDMemRateH264 options and any other codec lists
                // SDMemRate. With IdxModelVer 11, every codec lists SDMemRate.
                if (m_program.CamCompress == RecSetCodecType.H264
                    || m_program.CamCompress == RecSetCodecType.H264_1 )
                {
                    itemId = RecSetItemID.SDMemRateH264;
                }
                else
                {
                    itemId = RecSetItemID.SDMemRate;
                }
            }
            else
            {
                itemId = RecSetItemID.SDMemRate;
            }
            // The SD options also depend on the camera model, unlike the other rates.
            MainApp.PropRec.GetOption(itemId, m_program.CamModel, m_program.CamCompress, ref valArray);
            // The display strings are looked up with the itemId chosen above, so the H.264 list
            // and the standard list each show their own texts.
            for (int ii = 0; ii < valArray.Length; ++ii)
            {
                this.comboSdRec.Add(valArray[ii], MainApp.PropRec.GetString(itemId, valArray[ii]));
            }
            
            // 値を反映
            this.comboLiveRate.SetInternalVal(m_program.LiveRate);
            // Both radios are set explicitly so the group never starts with neither checked, even
            // though the designer checks On by default.
            this.radioLiveAudioOn.Checked = m_program.LiveAudio;
            this.radioLiveAudioOff.Checked = !(m_program.LiveAudio);
            //
            this.comboManRec.SetInternalVal(m_program.ManualRate);
            this.comboSchRec.SetInternalVal(m_program.ScheduleRate);
            this.comboPreRecRate.SetInternalVal(m_program.EvtPreRate);
            this.comboPreRecTime.SetInternalVal(m_program.EvtPreTime);
            this.comboPostRecRate.SetInternalVal(m_program.EvtPostRate);
            this.comboPostRecTime.SetInternalVal(m_program.EvtPostTime);
            //
            this.radioRecAudioOn.Checked = m_program.AudioRec;
            this.radioRecAudioOff.Checked = !(m_program.AudioRec);
            //
            this.comboSdRec.SetInternalVal(m_program.SdRate);

            // The field names differ between the two types: EvtPreRate maps to EventPreRate,
            // EvtPostRate to EventPostRate and AudioRec to Audio. Save applies the same mapping in
            // reverse.
            m_valSchRec.LiveRate = m_program.LiveRate;
            m_valSchRec.LiveAudio = m_program.LiveAudio;
            m_valSchRec.ManualRate = m_program.ManualRate;
            m_valSchRec.ScheduleRate = m_program.ScheduleRate;
            m_valSchRec.EventPreRate = m_program.EvtPreRate;
            m_valSchRec.EventPostRate = m_program.EvtPostRate;
            m_valSchRec.Audio = m_program.AudioRec;
            // The working copy is seeded from the program so the enable checks below see the
            // loaded values before any control has raised a change event; only the SD field that
            // matches the device and codec condition is filled.
            if (12 <= MainApp.DevInfo.IdxModelVer
            && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                if (m_program.CamCompress == RecSetCodecType.H264
                    || m_program.CamCompress == RecSetCodecType.H264_1)
                {
                    // Only one of the two SD fields is set; the other keeps the value SchRecIO was
                    // created with.
                    m_valSchRec.SDMemRateH264 = m_program.SdRate;
                }
                else
                {
                    m_valSchRec.SDMemRate = m_program.SdRate;
                }
            }
            else{
                m_valSchRec.SDMemRate = m_program.SdRate;
            }

            // ライブ音声：設定可否を判定
            this.CtrlEnableLiveAudio(m_program.LiveRate, m_program.SdRate);
            // 録音：録画レートで設定可否を判定
            this.CtrlEnableAudio(m_valSchRec);
            // SDバックアップ：音声設定で設定可否を判定
            this.CtrlEnableSdBackup(m_program.LiveAudio,m_program.AudioRec);

            // 特定カメラモデル接続時は、レートを変更不可にする
            if( m_program.CamModel == 109)
            {
                // For CamModel 109, the eight rate and time combos are disabled only after the
                // enable checks above have run, so those checks cannot turn them back on during
                // Load. The audio radios are left to the enable checks.
                comboLiveRate.Enabled = false;          // ライブ配信
                comboManRec.Enabled = false;            // マニュアル録画
                comboSchRec.Enabled = false;            // スケジュール録画
                comboPreRecRate.Enabled = false;        // プレ録画レート
                comboPreRecTime.Enabled = false;        // プレ録画時間
                comboPostRecRate.Enabled = false;       // ポスト録画レート
                comboPostRecTime.Enabled = false;       // ポスト録画時間
                comboSdRec.Enabled = false;             // SDバックアップ
            }
        }

        /// <summary>
        /// ComboのSelectedIndexChanged()の処理です
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboLiveRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ライブ音声の設定可否を制御
            this.CtrlEnableLiveAudio(comboLiveRate.GetInternalVal(), comboSdRec.GetInternalVal());
        }

        /// <summary>録画レートの変更通知ハンドラ</summary>
        private void RecRates_SelectedIndexChanged(object sender, EventArgs e)
        {
            // スケジュールレート設定反映
            this.UpdateSchRecIO();

            // 音声設定
            this.CtrlEnableAudio(m_valSchRec);
        }

        /// <summary>音声の変更通知ハンドラ</summary>
        private void Audio_CheckedChanged(object sender, EventArgs e)
        {
            // Reads both groups from the radios, since the changed one may be either live or
            // recording audio.
            this.CtrlEnableSdBackup(radioLiveAudioOn.Checked, radioRecAudioOn.Checked);
        }

        /// <summary>ComboのSelectedIndexChanged()の処理です</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboSdRec_SelectedIndexChanged(object sender, EventArgs e)
        {
            // スケジュールレート設定反映
            this.UpdateSchRecIO();

            // ライブ音声の設定可否を制御
            this.CtrlEnableLiveAudio(m_valSchRec.LiveRate, comboSdRec.GetInternalVal());

            // 音声設定
            this.CtrlEnableAudio(m_valSchRec);
        }

        #endregion

        #region 画面操作

        /// <summary>保存ボタンの処理です</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // スケジュールレート設定反映
            this.UpdateSchRecIO();

            // Checks run in screen order and stop at the first failure, focusing the matching
            // control; nothing in the program is written until every check passes, except the two
            // event times below.
            int errId = 0;

            // ライブ配信
            errId = MainApp.PropRec.CheckValue(RecSetItemID.LivePlaybackRate,
                m_program.CamCompress, m_valSchRec.LiveRate);
            // CheckValue returns 0 when the value is accepted; any other number is an error id
            // that is passed to CommonControl.Error.
            if (errId != 0)
            {
                // CommonControl.Error gets the form, the control tied to the failed setting and
                // the error id. Returning leaves the dialog open, and the later settings are not
                // checked.
                CommonControl.Error(this, comboLiveRate, errId);
                return;
            }
            //
            errId = MainApp.PropRec.CheckValue(RecSetItemID.LivePlayback,
                m_camIndex, m_valSchRec);
            // Live audio is checked against the camera index and the whole working copy rather
            // than one value, and its error is shown on the On radio.
            if (errId != 0)
            {
                CommonControl.Error(this, radioLiveAudioOn, errId);
                return;
            }

            // スケジュール録画
            errId = MainApp.PropRec.CheckValue(RecSetItemID.ManualPlaybackRate,
                m_program.CamCompress, m_valSchRec.ManualRate);
            // Each rate check passes the camera's codec with the one rate, the same codec used to
            // build that combo's option list.
            if (errId != 0)
            {
                CommonControl.Error(this, comboManRec, errId);
                return;
            }
            //
            errId = MainApp.PropRec.CheckValue(RecSetItemID.ScheduleRecRate,
                m_program.CamCompress, m_valSchRec.ScheduleRate);
            if (errId != 0)
            {
                CommonControl.Error(this, comboSchRec, errId);
                return;
            }

            // イベント録画
            errId = MainApp.PropRec.CheckValue(RecSetItemID.EventRecPreRate,
                m_program.CamCompress, m_valSchRec.EventPreRate);
            if (errId != 0)
            {
                CommonControl.Error(this, comboPreRecRate, errId);
                return;
            }
            //
            errId = MainApp.PropRec.CheckValue(RecSetItemID.EventRecPreRecTime,
                comboPreRecTime.GetInternalVal());
            // The time checks use the overload without a codec, like the GetOption calls that
            // built these lists, and they read the combos directly.
            if (errId != 0)
            {
                CommonControl.Error(this, comboPreRecTime, errId);
                return;
            }
            else
            {
                // Pre and post times are not carried in SchRecIO, so they are written straight
                // from the combos as soon as each one passes, before later checks are done; a
                // later failure leaves these two already changed.
                m_program.EvtPreTime = comboPreRecTime.GetInternalVal();
            }
            //
            errId = MainApp.PropRec.CheckValue(RecSetItemID.EventRecPostRate,
                m_program.CamCompress, m_valSchRec.EventPostRate);
            if (errId != 0)
            {
                CommonControl.Error(this, comboPostRecRate, errId);
                return;
            }
            //
            errId = MainApp.PropRec.CheckValue(RecSetItemID.EventRecPostRecTime,
                comboPostRecTime.GetInternalVal());
            if (errId != 0)
            {
                CommonControl.Error(this, comboPostRecTime, errId);
                return;
            }
            else
            {
                m_program.EvtPostTime = comboPostRecTime.GetInternalVal();
            }

            // 録音
            errId = MainApp.PropRec.CheckValue(RecSetItemID.SchRecAudio,
                m_camIndex, m_valSchRec);
            // Like live audio, recording audio is judged on the camera index and the full working
            // copy, so this check sees the rates and the SD value together.
            if (errId != 0)
            {
                CommonControl.Error(this, radioRecAudioOn, errId);
                return;
            }

            // SDバックアップ
            int itemId = 0;
            // The SD rate is validated under the H.264 item only when the device index is 12 or
            // more, the model string contains "ND400" and the codec is H264 or H264_1; the same
            // three-part test picks the item in the Load handler and picks the SDMemRateH264 or
            // SDMemRate field in UpdateSchRecIO and on save, so all four places must change
            // together.
            int codecType = m_program.CamCompress;
            //前提条件が整っていて、RecNDがH.264に設定されている場合、
            //H.264用のアイテムIDをチェック項目とする
            if (12 <= MainApp.DevInfo.IdxModelVer
                && MainApp.DevInfo.ModelString.Contains("ND400")
                && (codecType == RecSetCodecType.H264
                    || codecType == RecSetCodecType.H264_1))
            {
                itemId = RecSetItemID.SDMemRateH264;
            }
            else
            {
                itemId = RecSetItemID.SDMemRate;
            }
            // The whole SchRecIO is passed rather than one value, so this check can look at the
            // rates and audio flags together; it runs after UpdateSchRecIO has copied the current
            // screen values in.
            errId = MainApp.PropRec.CheckValue(itemId, m_camIndex, m_valSchRec);
            if (errId != 0)
            {
                CommonControl.Error(this, comboSdRec, errId);
                return;
            }

            // 値を反映
            m_program.LiveRate = m_valSchRec.LiveRate;
            // The working copy's values are copied back only after every check has passed, using
            // the reverse of the field mapping in the Load handler.
            m_program.LiveAudio = m_valSchRec.LiveAudio;
            //
            m_program.ManualRate = m_valSchRec.ManualRate;
            m_program.ScheduleRate = m_valSchRec.ScheduleRate;
            m_program.EvtPreRate = m_valSchRec.EventPreRate;
            m_program.EvtPostRate = m_valSchRec.EventPostRate;
            //
            m_program.AudioRec = m_valSchRec.Audio;
            //
            if (12 <= MainApp.DevInfo.IdxModelVer
            && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                // SdRate is read from the field that UpdateSchRecIO filled at the start of this
                // handler, so the field it did not fill never reaches the program.
                if (m_program.CamCompress == RecSetCodecType.H264
                    || m_program.CamCompress == RecSetCodecType.H264_1)
                {
                    m_program.SdRate = m_valSchRec.SDMemRateH264;
                }
                else
                {
                    m_program.SdRate = m_valSchRec.SDMemRate;
                }
            }
            else
            {
                m_program.SdRate = m_valSchRec.SDMemRate;
            }

            // Setting DialogResult closes a modal dialog; the caller reads the updated ProgramInfo
            // only when the result is OK.
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>キャンセルボタンの処理です</summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves the program untouched apart from nothing, since only save writes back
            // to it.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region 動的制御

        /// <summary>ライブ音声「機能制御」</summary>
        /// <param name="recLive"></param>
        /// <param name="sdRate"></param>
        protected void CtrlEnableLiveAudio(int recLive, int sdRate)
        {
            // The three AACencAPI codecs always force live audio off and lock both radios;
            // otherwise the device table decides, and any non-zero result counts as not settable.
            if (m_program.CamCompress == RecND400.RecSetCodecType.AACencAPI
                || m_program.CamCompress == RecND400.RecSetCodecType.AACencAPI_JPEG
                || m_program.CamCompress == RecND400.RecSetCodecType.AACencAPI_jpeg_local
                || MainApp.PropRec.IsSettableLiveAudio(m_program.CamModel, recLive, sdRate) != 0)
            {
                // Both radios are disabled before Off is forced, so the user cannot turn live
                // audio back on while the condition holds.
                radioLiveAudioOn.Enabled = false;
                radioLiveAudioOff.Enabled = false;
                // Forcing Off raises CheckedChanged on the radios, which re-runs
                // CtrlEnableSdBackup, so disabling audio can re-enable the SD combo.
                radioLiveAudioOff.Checked = true;
                return;
            }

            // When live audio is allowed, both radios are re-enabled but their checked state is
            // left alone. An Off forced earlier stays Off until the user changes it.
            radioLiveAudioOn.Enabled = true;
            radioLiveAudioOff.Enabled = true;
            return;
        }

        /// <summary>録音「機能制御」</summary>
        protected void CtrlEnableAudio(SchRecIO recRates)
        {
            // Same codec rule as live audio, but the device table judges the whole set of
            // recording rates instead of one live rate and an SD rate.
            if (m_program.CamCompress == RecND400.RecSetCodecType.AACencAPI
                 || m_program.CamCompress == RecND400.RecSetCodecType.AACencAPI_JPEG
                 || m_program.CamCompress == RecND400.RecSetCodecType.AACencAPI_jpeg_local
                 || MainApp.PropRec.IsSettableProgramAudio(m_program.CamModel, recRates) != 0)
            {
                // Disabling the radios and forcing Off also changes what UpdateSchRecIO copies
                // into the working copy's Audio flag on the next rate change or save.
                radioRecAudioOn.Enabled = false;
                radioRecAudioOff.Enabled = false;
                // As with live audio, setting Off raises CheckedChanged and the SD backup state is
                // re-evaluated from the new radio values.
                radioRecAudioOff.Checked = true;
                return;
            }

            // Re-enabling keeps the current choice, as it does for live audio.
            radioRecAudioOn.Enabled = true;
            radioRecAudioOff.Enabled = true;
            return;
        }

        /// <summary>SDバックアップ画質「機能制御」</summary>
        protected void CtrlEnableSdBackup(bool audioLive, bool audio)
        {
            // A non-zero result means SD backup cannot be set for this camera, codec and audio
            // pair.
            if (MainApp.PropRec.IsSettableProgramSd(
                m_program.CamModel,
                m_program.CamCompress,
                audioLive, audio) != 0)
            {
                // The combo is disabled first so the user cannot pick an SD rate while the camera,
                // codec and audio pair rules it out.
                comboSdRec.Enabled = false;
                // Resetting the combo to 0 can raise SelectedIndexChanged, which writes the value
                // back into the working copy and re-runs the live audio and recording audio
                // checks.
                comboSdRec.SetInternalVal(0);
                return;
            }

            // Re-enabling keeps the current value; after an earlier reset, that value is still 0.
            comboSdRec.Enabled = true;
            return;
        }

        #endregion

        #region その他の制御

        /// <summary>画面入力をスケジュール録画設定に反映します</summary>
        protected void UpdateSchRecIO()
        {
            // スケジュールレート設定反映
            m_valSchRec.LiveRate = this.comboLiveRate.GetInternalVal();
            // LiveAudio is taken only from the On radio; the Off radio is its complement in the
            // same group.
            m_valSchRec.LiveAudio = this.radioLiveAudioOn.Checked;
            //
            m_valSchRec.ManualRate = this.comboManRec.GetInternalVal();
            m_valSchRec.ScheduleRate = this.comboSchRec.GetInternalVal();
            m_valSchRec.EventPreRate = this.comboPreRecRate.GetInternalVal();
            m_valSchRec.EventPostRate = this.comboPostRecRate.GetInternalVal();
            //
            m_valSchRec.Audio = this.radioRecAudioOn.Checked;
            //
            if (12 <= MainApp.DevInfo.IdxModelVer
                && MainApp.DevInfo.ModelString.Contains("ND400"))
            {
                // The codec is read through ProgramInfo, which returns m_program, so this test
                // matches the one in the Load and Save handlers. Example: with IdxModelVer 12 and
                // an H264_1 camera, the combo value goes to SDMemRateH264 and SDMemRate keeps its
                // earlier value.
                if (this.ProgramInfo.CamCompress == RecSetCodecType.H264
                    || this.ProgramInfo.CamCompress == RecSetCodecType.H264_1)
                {
                    m_valSchRec.SDMemRateH264 = this.comboSdRec.GetInternalVal();
                }
                else
                {
                    m_valSchRec.SDMemRate = this.comboSdRec.GetInternalVal();
                }
            }
            else
            {
                m_valSchRec.SDMemRate = this.comboSdRec.GetInternalVal();
            }
        }

        #endregion

        #region UI定義

        /// <summary>
        /// Dispose frees this container only when it is non-null; InitializeComponent here adds
        /// nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When called from Dispose(), this frees the container first, then lets the base form
        /// release its child controls and window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds ten rows from top to bottom. Each row is a 675 by 32 panel with a label docked
        /// left at 280 wide and its input at x 295. Rows start at y 20 and step by 34, so the tenth
        /// sits at 20 + 9 times 34 = 326, leaving the buttons at y 364 inside the 398-tall client
        /// area. Layout is suspended on every panel and on the form while controls are added, then
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLiveRate = new System.Windows.Forms.Panel();
            this.comboLiveRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelLiveRate = new System.Windows.Forms.Label();
            this.panelLiveAudio = new System.Windows.Forms.Panel();
            this.radioLiveAudioOff = new System.Windows.Forms.RadioButton();
            this.radioLiveAudioOn = new System.Windows.Forms.RadioButton();
            this.labelLiveAudio = new System.Windows.Forms.Label();
            this.panelManRec = new System.Windows.Forms.Panel();
            this.comboManRec = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelManRec = new System.Windows.Forms.Label();
            this.panelSchRec = new System.Windows.Forms.Panel();
            this.comboSchRec = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelSchRec = new System.Windows.Forms.Label();
            this.panelPreRecRate = new System.Windows.Forms.Panel();
            this.comboPreRecRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPreRecRate = new System.Windows.Forms.Label();
            this.panelPreRecTime = new System.Windows.Forms.Panel();
            this.comboPreRecTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPreRecTime = new System.Windows.Forms.Label();
            this.panelPostRecRate = new System.Windows.Forms.Panel();
            this.comboPostRecRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPostRecRate = new System.Windows.Forms.Label();
            this.panelPostRecTime = new System.Windows.Forms.Panel();
            this.comboPostRecTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelPostRecTime = new System.Windows.Forms.Label();
            this.panelRecAudio = new System.Windows.Forms.Panel();
            this.radioRecAudioOff = new System.Windows.Forms.RadioButton();
            this.radioRecAudioOn = new System.Windows.Forms.RadioButton();
            this.labelRecAudio = new System.Windows.Forms.Label();
            this.panelSdRec = new System.Windows.Forms.Panel();
            this.comboSdRec = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.labelSdRec = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelLiveRate.SuspendLayout();
            this.panelLiveAudio.SuspendLayout();
            this.panelManRec.SuspendLayout();
            this.panelSchRec.SuspendLayout();
            this.panelPreRecRate.SuspendLayout();
            this.panelPreRecTime.SuspendLayout();
            this.panelPostRecRate.SuspendLayout();
            this.panelPostRecTime.SuspendLayout();
            this.panelRecAudio.SuspendLayout();
            this.panelSdRec.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLiveRate
            // 
            this.panelLiveRate.BackColor = MainApp.SettingColor;
            this.panelLiveRate.Controls.Add(this.comboLiveRate);
            this.panelLiveRate.Controls.Add(this.labelLiveRate);
            this.panelLiveRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelLiveRate.Location = new System.Drawing.Point(18, 20);
            this.panelLiveRate.Name = "panelLiveRate";
            this.panelLiveRate.Size = new System.Drawing.Size(675, 32);
            this.panelLiveRate.TabIndex = 1;
            // 
            // comboLiveRate
            // 
            this.comboLiveRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLiveRate.FormattingEnabled = true;
            this.comboLiveRate.Location = new System.Drawing.Point(295, 6);
            this.comboLiveRate.Name = "comboLiveRate";
            this.comboLiveRate.Size = new System.Drawing.Size(284, 21);
            this.comboLiveRate.TabIndex = 12;
            this.comboLiveRate.SelectedIndexChanged += new System.EventHandler(this.comboLiveRate_SelectedIndexChanged);
            // 
            // labelLiveRate
            // 
            this.labelLiveRate.BackColor = MainApp.TitleColor;
            this.labelLiveRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLiveRate.ForeColor = System.Drawing.Color.White;
            this.labelLiveRate.Location = new System.Drawing.Point(0, 0);
            this.labelLiveRate.Name = "labelLiveRate";
            this.labelLiveRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLiveRate.Size = new System.Drawing.Size(280, 32);
            this.labelLiveRate.TabIndex = 0;
            this.labelLiveRate.Text = "ライブ配信";
            this.labelLiveRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelLiveAudio
            // 
            this.panelLiveAudio.BackColor = MainApp.SettingColor;
            this.panelLiveAudio.Controls.Add(this.radioLiveAudioOff);
            this.panelLiveAudio.Controls.Add(this.radioLiveAudioOn);
            this.panelLiveAudio.Controls.Add(this.labelLiveAudio);
            this.panelLiveAudio.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelLiveAudio.Location = new System.Drawing.Point(18, 54);
            this.panelLiveAudio.Name = "panelLiveAudio";
            this.panelLiveAudio.Size = new System.Drawing.Size(675, 32);
            this.panelLiveAudio.TabIndex = 2;
            // 
            // radioLiveAudioOff
            // 
            this.radioLiveAudioOff.AutoSize = true;
            this.radioLiveAudioOff.Location = new System.Drawing.Point(475, 8);
            this.radioLiveAudioOff.Name = "radioLiveAudioOff";
            this.radioLiveAudioOff.Size = new System.Drawing.Size(42, 17);
            this.radioLiveAudioOff.TabIndex = 2;
            this.radioLiveAudioOff.Text = "Off";
            this.radioLiveAudioOff.UseVisualStyleBackColor = true;
            // 
            // radioLiveAudioOn
            // 
            this.radioLiveAudioOn.AutoSize = true;
            this.radioLiveAudioOn.Checked = true;
            this.radioLiveAudioOn.Location = new System.Drawing.Point(295, 8);
            this.radioLiveAudioOn.Name = "radioLiveAudioOn";
            this.radioLiveAudioOn.Size = new System.Drawing.Size(41, 17);
            this.radioLiveAudioOn.TabIndex = 1;
            this.radioLiveAudioOn.TabStop = true;
            this.radioLiveAudioOn.Text = "On";
            this.radioLiveAudioOn.UseVisualStyleBackColor = true;
            // 
            // labelLiveAudio
            // 
            this.labelLiveAudio.BackColor = MainApp.TitleColor;
            this.labelLiveAudio.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelLiveAudio.ForeColor = System.Drawing.Color.White;
            this.labelLiveAudio.Location = new System.Drawing.Point(0, 0);
            this.labelLiveAudio.Name = "labelLiveAudio";
            this.labelLiveAudio.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelLiveAudio.Size = new System.Drawing.Size(280, 32);
            this.labelLiveAudio.TabIndex = 0;
            this.labelLiveAudio.Text = "音声";
            this.labelLiveAudio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelManRec
            // 
            this.panelManRec.BackColor = MainApp.SettingColor;
            this.panelManRec.Controls.Add(this.comboManRec);
            this.panelManRec.Controls.Add(this.labelManRec);
            this.panelManRec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelManRec.Location = new System.Drawing.Point(18, 88);
            this.panelManRec.Name = "panelManRec";
            this.panelManRec.Size = new System.Drawing.Size(675, 32);
            this.panelManRec.TabIndex = 3;
            // 
            // comboManRec
            // 
            this.comboManRec.DropDownHeight = 195;
            this.comboManRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboManRec.FormattingEnabled = true;
            this.comboManRec.IntegralHeight = false;
            this.comboManRec.Location = new System.Drawing.Point(295, 6);
            this.comboManRec.Name = "comboManRec";
            this.comboManRec.Size = new System.Drawing.Size(284, 21);
            this.comboManRec.TabIndex = 12;
            // 
            // labelManRec
            // 
            this.labelManRec.BackColor = MainApp.TitleColor;
            this.labelManRec.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelManRec.ForeColor = System.Drawing.Color.White;
            this.labelManRec.Location = new System.Drawing.Point(0, 0);
            this.labelManRec.Name = "labelManRec";
            this.labelManRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelManRec.Size = new System.Drawing.Size(280, 32);
            this.labelManRec.TabIndex = 0;
            this.labelManRec.Text = "マニュアル録画";
            this.labelManRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSchRec
            // 
            this.panelSchRec.BackColor = MainApp.SettingColor;
            this.panelSchRec.Controls.Add(this.comboSchRec);
            this.panelSchRec.Controls.Add(this.labelSchRec);
            this.panelSchRec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSchRec.Location = new System.Drawing.Point(18, 122);
            this.panelSchRec.Name = "panelSchRec";
            this.panelSchRec.Size = new System.Drawing.Size(675, 32);
            this.panelSchRec.TabIndex = 4;
            // 
            // comboSchRec
            // 
            this.comboSchRec.DropDownHeight = 195;
            this.comboSchRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSchRec.FormattingEnabled = true;
            this.comboSchRec.IntegralHeight = false;
            this.comboSchRec.Location = new System.Drawing.Point(295, 6);
            this.comboSchRec.Name = "comboSchRec";
            this.comboSchRec.Size = new System.Drawing.Size(284, 21);
            this.comboSchRec.TabIndex = 12;
            // 
            // labelSchRec
            // 
            this.labelSchRec.BackColor = MainApp.TitleColor;
            this.labelSchRec.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSchRec.ForeColor = System.Drawing.Color.White;
            this.labelSchRec.Location = new System.Drawing.Point(0, 0);
            this.labelSchRec.Name = "labelSchRec";
            this.labelSchRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSchRec.Size = new System.Drawing.Size(280, 32);
            this.labelSchRec.TabIndex = 0;
            this.labelSchRec.Text = "スケジュール録画";
            this.labelSchRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPreRecRate
            // 
            this.panelPreRecRate.BackColor = MainApp.SettingColor;
            this.panelPreRecRate.Controls.Add(this.comboPreRecRate);
            this.panelPreRecRate.Controls.Add(this.labelPreRecRate);
            this.panelPreRecRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPreRecRate.Location = new System.Drawing.Point(18, 156);
            this.panelPreRecRate.Name = "panelPreRecRate";
            this.panelPreRecRate.Size = new System.Drawing.Size(675, 32);
            this.panelPreRecRate.TabIndex = 5;
            // 
            // comboPreRecRate
            // 
            this.comboPreRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreRecRate.FormattingEnabled = true;
            this.comboPreRecRate.Location = new System.Drawing.Point(295, 6);
            this.comboPreRecRate.Name = "comboPreRecRate";
            this.comboPreRecRate.Size = new System.Drawing.Size(284, 21);
            this.comboPreRecRate.TabIndex = 12;
            // 
            // labelPreRecRate
            // 
            this.labelPreRecRate.BackColor = MainApp.TitleColor;
            this.labelPreRecRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPreRecRate.ForeColor = System.Drawing.Color.White;
            this.labelPreRecRate.Location = new System.Drawing.Point(0, 0);
            this.labelPreRecRate.Name = "labelPreRecRate";
            this.labelPreRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPreRecRate.Size = new System.Drawing.Size(280, 32);
            this.labelPreRecRate.TabIndex = 0;
            this.labelPreRecRate.Text = "プレ録画レート";
            this.labelPreRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPreRecTime
            // 
            this.panelPreRecTime.BackColor = MainApp.SettingColor;
            this.panelPreRecTime.Controls.Add(this.comboPreRecTime);
            this.panelPreRecTime.Controls.Add(this.labelPreRecTime);
            this.panelPreRecTime.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPreRecTime.Location = new System.Drawing.Point(18, 190);
            this.panelPreRecTime.Name = "panelPreRecTime";
            this.panelPreRecTime.Size = new System.Drawing.Size(675, 32);
            this.panelPreRecTime.TabIndex = 6;
            // 
            // comboPreRecTime
            // 
            this.comboPreRecTime.DropDownHeight = 165;
            this.comboPreRecTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreRecTime.FormattingEnabled = true;
            this.comboPreRecTime.IntegralHeight = false;
            this.comboPreRecTime.Location = new System.Drawing.Point(295, 6);
            this.comboPreRecTime.Name = "comboPreRecTime";
            this.comboPreRecTime.Size = new System.Drawing.Size(284, 21);
            this.comboPreRecTime.TabIndex = 12;
            // 
            // labelPreRecTime
            // 
            this.labelPreRecTime.BackColor = MainApp.TitleColor;
            this.labelPreRecTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPreRecTime.ForeColor = System.Drawing.Color.White;
            this.labelPreRecTime.Location = new System.Drawing.Point(0, 0);
            this.labelPreRecTime.Name = "labelPreRecTime";
            this.labelPreRecTime.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelPreRecTime.Size = new System.Drawing.Size(280, 32);
            this.labelPreRecTime.TabIndex = 0;
            this.labelPreRecTime.Text = "プレ録画時間";
            this.labelPreRecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPostRecRate
            // 
            this.panelPostRecRate.BackColor = MainApp.SettingColor;
            this.panelPostRecRate.Controls.Add(this.comboPostRecRate);
            this.panelPostRecRate.Controls.Add(this.labelPostRecRate);
            this.panelPostRecRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPostRecRate.Location = new System.Drawing.Point(18, 224);
            this.panelPostRecRate.Name = "panelPostRecRate";
            this.panelPostRecRate.Size = new System.Drawing.Size(675, 32);
            this.panelPostRecRate.TabIndex = 7;
            // 
            // comboPostRecRate
            // 
            this.comboPostRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPostRecRate.FormattingEnabled = true;
            this.comboPostRecRate.Location = new System.Drawing.Point(295, 6);
            this.comboPostRecRate.Name = "comboPostRecRate";
            this.comboPostRecRate.Size = new System.Drawing.Size(284, 21);
            this.comboPostRecRate.TabIndex = 12;
            // 
            // labelPostRecRate
            // 
            this.labelPostRecRate.BackColor = MainApp.TitleColor;
            this.labelPostRecRate.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPostRecRate.ForeColor = System.Drawing.Color.White;
            this.labelPostRecRate.Location = new System.Drawing.Point(0, 0);
            this.labelPostRecRate.Name = "labelPostRecRate";
            this.labelPostRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPostRecRate.Size = new System.Drawing.Size(280, 32);
            this.labelPostRecRate.TabIndex = 0;
            this.labelPostRecRate.Text = "ポスト 録画レート";
            this.labelPostRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelPostRecTime
            // 
            this.panelPostRecTime.BackColor = MainApp.SettingColor;
            this.panelPostRecTime.Controls.Add(this.comboPostRecTime);
            this.panelPostRecTime.Controls.Add(this.labelPostRecTime);
            this.panelPostRecTime.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPostRecTime.Location = new System.Drawing.Point(18, 258);
            this.panelPostRecTime.Name = "panelPostRecTime";
            this.panelPostRecTime.Size = new System.Drawing.Size(675, 32);
            this.panelPostRecTime.TabIndex = 8;
            // 
            // comboPostRecTime
            // 
            this.comboPostRecTime.DropDownHeight = 210;
            this.comboPostRecTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPostRecTime.FormattingEnabled = true;
            this.comboPostRecTime.IntegralHeight = false;
            this.comboPostRecTime.Location = new System.Drawing.Point(295, 6);
            this.comboPostRecTime.Name = "comboPostRecTime";
            this.comboPostRecTime.Size = new System.Drawing.Size(284, 21);
            this.comboPostRecTime.TabIndex = 12;
            // 
            // labelPostRecTime
            // 
            this.labelPostRecTime.BackColor = MainApp.TitleColor;
            this.labelPostRecTime.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPostRecTime.ForeColor = System.Drawing.Color.White;
            this.labelPostRecTime.Location = new System.Drawing.Point(0, 0);
            this.labelPostRecTime.Name = "labelPostRecTime";
            this.labelPostRecTime.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelPostRecTime.Size = new System.Drawing.Size(280, 32);
            this.labelPostRecTime.TabIndex = 0;
            this.labelPostRecTime.Text = "ポスト録画時間";
            this.labelPostRecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelRecAudio
            // 
            this.panelRecAudio.BackColor = MainApp.SettingColor;
            this.panelRecAudio.Controls.Add(this.radioRecAudioOff);
            this.panelRecAudio.Controls.Add(this.radioRecAudioOn);
            this.panelRecAudio.Controls.Add(this.labelRecAudio);
            this.panelRecAudio.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelRecAudio.Location = new System.Drawing.Point(18, 292);
            this.panelRecAudio.Name = "panelRecAudio";
            this.panelRecAudio.Size = new System.Drawing.Size(675, 32);
            this.panelRecAudio.TabIndex = 9;
            // 
            // radioRecAudioOff
            // 
            this.radioRecAudioOff.AutoSize = true;
            this.radioRecAudioOff.Location = new System.Drawing.Point(475, 8);
            this.radioRecAudioOff.Name = "radioRecAudioOff";
            this.radioRecAudioOff.Size = new System.Drawing.Size(42, 17);
            this.radioRecAudioOff.TabIndex = 2;
            this.radioRecAudioOff.Text = "Off";
            this.radioRecAudioOff.UseVisualStyleBackColor = true;
            // 
            // radioRecAudioOn
            // 
            this.radioRecAudioOn.AutoSize = true;
            this.radioRecAudioOn.Checked = true;
            this.radioRecAudioOn.Location = new System.Drawing.Point(295, 8);
            this.radioRecAudioOn.Name = "radioRecAudioOn";
            this.radioRecAudioOn.Size = new System.Drawing.Size(41, 17);
            this.radioRecAudioOn.TabIndex = 1;
            this.radioRecAudioOn.TabStop = true;
            this.radioRecAudioOn.Text = "On";
            this.radioRecAudioOn.UseVisualStyleBackColor = true;
            // 
            // labelRecAudio
            // 
            this.labelRecAudio.BackColor = MainApp.TitleColor;
            this.labelRecAudio.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelRecAudio.ForeColor = System.Drawing.Color.White;
            this.labelRecAudio.Location = new System.Drawing.Point(0, 0);
            this.labelRecAudio.Name = "labelRecAudio";
            this.labelRecAudio.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelRecAudio.Size = new System.Drawing.Size(280, 32);
            this.labelRecAudio.TabIndex = 0;
            this.labelRecAudio.Text = "録音";
            this.labelRecAudio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSdRec
            // 
            this.panelSdRec.BackColor = MainApp.SettingColor;
            this.panelSdRec.Controls.Add(this.comboSdRec);
            this.panelSdRec.Controls.Add(this.labelSdRec);
            this.panelSdRec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSdRec.Location = new System.Drawing.Point(18, 326);
            this.panelSdRec.Name = "panelSdRec";
            this.panelSdRec.Size = new System.Drawing.Size(675, 32);
            this.panelSdRec.TabIndex = 10;
            // 
            // comboSdRec
            // 
            this.comboSdRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSdRec.FormattingEnabled = true;
            this.comboSdRec.Location = new System.Drawing.Point(295, 6);
            this.comboSdRec.Name = "comboSdRec";
            this.comboSdRec.Size = new System.Drawing.Size(284, 21);
            this.comboSdRec.TabIndex = 12;
            this.comboSdRec.SelectedIndexChanged += new System.EventHandler(this.comboSdRec_SelectedIndexChanged);
            // 
            // labelSdRec
            // 
            this.labelSdRec.BackColor = MainApp.TitleColor;
            this.labelSdRec.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSdRec.ForeColor = System.Drawing.Color.White;
            this.labelSdRec.Location = new System.Drawing.Point(0, 0);
            this.labelSdRec.Name = "labelSdRec";
            this.labelSdRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSdRec.Size = new System.Drawing.Size(280, 32);
            this.labelSdRec.TabIndex = 0;
            this.labelSdRec.Text = "SDメモリーバックアップ";
            this.labelSdRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(511, 364);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(606, 364);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SchProgramEditForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(712, 398);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelSdRec);
            this.Controls.Add(this.panelRecAudio);
            this.Controls.Add(this.panelPostRecTime);
            this.Controls.Add(this.panelPostRecRate);
            this.Controls.Add(this.panelPreRecTime);
            this.Controls.Add(this.panelPreRecRate);
            this.Controls.Add(this.panelSchRec);
            this.Controls.Add(this.panelManRec);
            this.Controls.Add(this.panelLiveAudio);
            this.Controls.Add(this.panelLiveRate);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SchProgramEditForm";
            this.Load += new System.EventHandler(this.SchProgramEditForm_Load);
            this.panelLiveRate.ResumeLayout(false);
            this.panelLiveAudio.ResumeLayout(false);
            this.panelLiveAudio.PerformLayout();
            this.panelManRec.ResumeLayout(false);
            this.panelSchRec.ResumeLayout(false);
            this.panelPreRecRate.ResumeLayout(false);
            this.panelPreRecTime.ResumeLayout(false);
            this.panelPostRecRate.ResumeLayout(false);
            this.panelPostRecTime.ResumeLayout(false);
            this.panelRecAudio.ResumeLayout(false);
            this.panelRecAudio.PerformLayout();
            this.panelSdRec.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Each setting row is a panel holding a title label and its input; the constructor
        /// replaces the label texts from the word table.
        /// </summary>
        private System.Windows.Forms.Panel panelLiveRate;
        private System.Windows.Forms.Label labelLiveRate;
        private System.Windows.Forms.Panel panelLiveAudio;
        private System.Windows.Forms.RadioButton radioLiveAudioOff;
        private System.Windows.Forms.RadioButton radioLiveAudioOn;
        private System.Windows.Forms.Label labelLiveAudio;
        private System.Windows.Forms.Panel panelManRec;
        private System.Windows.Forms.Label labelManRec;
        private System.Windows.Forms.Panel panelSchRec;
        private System.Windows.Forms.Label labelSchRec;
        private System.Windows.Forms.Panel panelPreRecRate;
        private System.Windows.Forms.Label labelPreRecRate;
        private System.Windows.Forms.Panel panelPreRecTime;
        private System.Windows.Forms.Label labelPreRecTime;
        private System.Windows.Forms.Panel panelPostRecRate;
        private System.Windows.Forms.Label labelPostRecRate;
        private System.Windows.Forms.Panel panelPostRecTime;
        private System.Windows.Forms.Label labelPostRecTime;
        private System.Windows.Forms.Panel panelRecAudio;
        private System.Windows.Forms.RadioButton radioRecAudioOff;
        private System.Windows.Forms.RadioButton radioRecAudioOn;
        private System.Windows.Forms.Label labelRecAudio;
        private System.Windows.Forms.Panel panelSdRec;
        private System.Windows.Forms.Label labelSdRec;
        /// <summary>
        /// The eight combos are ComboBoxExt instances, filled in the Load handler with option
        /// values and display strings and read back through GetInternalVal.
        /// </summary>
        private ComboBoxExt comboLiveRate;
        private ComboBoxExt comboManRec;
        private ComboBoxExt comboSchRec;
        private ComboBoxExt comboPreRecRate;
        private ComboBoxExt comboPreRecTime;
        private ComboBoxExt comboPostRecRate;
        private ComboBoxExt comboPostRecTime;
        private ComboBoxExt comboSdRec;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;


        #endregion
    }
}
