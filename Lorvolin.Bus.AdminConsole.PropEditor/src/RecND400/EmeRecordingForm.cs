/*
 * A dialog that edits one camera slot's recording rate, audio on/off and SD backup setting. Before
 * showing it, the caller sets SelectNo, Model, Compress, CamCompressUnknownModel, RecRate,
 * RecAudio and SdMemory. Load fills the combo boxes from PropRec option lists and selects the
 * current values. The change handlers rerun two rules that enable or lock the audio and SD inputs.
 * Save checks the values with PropRec.CheckValue in the order rate, audio, SD, writes them back to
 * the properties and returns OK, so the caller reads the properties only after an OK result.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Resources;

using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
	public partial class EmeRecordingForm : CommonForm
	{
		// 文字関連
		protected enum WordIds {
			/// <summary>
			/// These are string IDs that the constructor passes to MainApp.WordCtrl.GetWord for the
			/// captions.
			/// </summary>
			Dummy			= 0,
			RecRate			= 2221002,
			Audio			= 2221003,
			SdRec			= 2221004,
			Save			= 3000003,
			Cancel			= 110200041,
		}

		// ---------------------------------------------
		//  内部変数
		// ---------------------------------------------
		/// <summary> 配列格納項目 空いてる一番小さい位置 </summary>
		private int	m_selectNo;
		/// <summary> SDカードレコーダモデル</summary>
		private int m_model;
		/// <summary> カメラ圧縮方式タイプ</summary>
		private int m_compress;
		/// <summary> カメラ圧縮方式タイプ(モデル不明)</summary>
		private int m_compressUnknownModel;
		/// <summary> 録画レート </summary>
		private int m_recRate;
		/// <summary> 音声 </summary>
		private bool m_audio;
		/// <summary> SDメモリーバックアップ</summary>
		private int m_sdBackup;

		/// <summary> 配列格納項目 空いてる一番小さい位置プロパティ</summary>
		public int SelectNo{
			// The slot index is zero-based: Load shows it plus one in the title, and Save passes
			// it to the audio and SD checks.
			get{ return m_selectNo; }
			set{ m_selectNo = value; }
		}
		/// <summary> SDカードレコーダモデル</summary>
		public int Model
		{
			// Load compares this against 999999 and 109, and both enable rules pass it to PropRec.
			get { return m_model; }
			set { m_model = value; }
		}

		/// <summary> カメラ圧縮方式タイプ</summary>
		public int Compress
		{
			// This decides which rate options are listed, which SD property kind is used, and
			// whether audio is forced off (10, 11, 12).
			get{ return m_compress; }
			set{ m_compress = value; }
		}

		/// <summary> カメラ圧縮方式タイプ(モデル不明)</summary>
		public int CamCompressUnknownModel {
			// It is read only when the stored SD value is missing from the list, and then it only
			// picks which string kind labels that added entry.
			get { return m_compressUnknownModel; }
			set { m_compressUnknownModel = value; }
		}

		/// <summary> 録画レートプロパティ</summary>
		public int RecRate{
			// The caller sets it as input, and Save overwrites it as soon as the rate check
			// passes.
			get{ return m_recRate; }
			set{ m_recRate = value; }
		}
		/// <summary> 音声プロパティ</summary>
		public bool RecAudio{
			// It sets the initial radio choice and is overwritten after the audio check passes.
			get{ return m_audio; }
			set{ m_audio = value; }
		}
		/// <summary> SDメモリーバックアッププロパティ</summary>
		public int SdMemory{
			// This holds the SD value from whichever of SDMemRate or SDMemRateH264 Save chose.
			get{ return m_sdBackup; }
			set{ m_sdBackup = value; }
		}

		//-----------------------------------------------------------------------------------
		//【機　能】緊急録画設定画面 コンストラクタ
		//【引　数】なし
		//【戻り値】なし
		//-----------------------------------------------------------------------------------
		public EmeRecordingForm()
		{
			// The designer controls must exist before their designer text is replaced with
			// localized strings.
			InitializeComponent();

			labelRecRate.Text = MainApp.WordCtrl.GetWord( (int)WordIds.RecRate );
			labelAudio.Text   = MainApp.WordCtrl.GetWord( (int)WordIds.Audio );
			labelSdRec.Text   = MainApp.WordCtrl.GetWord( (int)WordIds.SdRec );
			btnSave.Text      = MainApp.WordCtrl.GetWord( (int)WordIds.Save );
			btnCancel.Text    = MainApp.WordCtrl.GetWord( (int)WordIds.Cancel );

			// 音声 On / Off
			radioAudioOn.Text = MainApp.PropRec.GetString( (int)RecProperties.PropRecKind.EmeCamRecAudio, 1 );
			// The radio captions are the PropRec strings for audio values 1 and 0, matching the
			// bool mapping used in Save.
			radioAudioOff.Text = MainApp.PropRec.GetString( (int)RecProperties.PropRecKind.EmeCamRecAudio, 0 );
		}

		//-----------------------------------------------------------------------------------
		//【機　能】緊急録画設定画面の初期表示処理
		//【引　数】なし
		//【戻り値】なし
		//-----------------------------------------------------------------------------------
		private void EmeRecordingForm_Load( object sender, EventArgs e )
		{
			//配列番号+1、SDカードレコーダモデル、カメラ圧縮方式
			this.Text = string.Format( "No.{0}  {1}  {2}",
									( m_selectNo + 1 ),
									MainApp.PropRec.GetString( (int)RecProperties.PropRecKind.CamNetModel, Model ),
									MainApp.PropRec.GetString( (int)RecProperties.PropRecKind.CamNetCompress, Compress ) );

			// The same array is reused by ref for both option queries.
			int[] nOpts = null;

			//録画レート
			int nPropId = (int)RecProperties.PropRecKind.EmeCamRecRate;
			// The rate options depend on Compress only.
			MainApp.PropRec.GetOption( nPropId, Compress, ref nOpts );

			for ( int numi = 0 ; numi < nOpts.Length ; numi++ ) {
				comboRecRate.Add( nOpts[numi], MainApp.PropRec.GetString( nPropId, nOpts[numi] ) );
			}

			//SDメモリーバックアップ
			int nPropIdSdRate = 0;
			// SD kind 439 is used only when the model version index is at least 12, the model
			// string contains ND400 and Compress is 6 or 7; otherwise kind 58. btnSave_Click
			// repeats this test, so both places must stay in step.
			if ( (MainApp.DevInfo.IdxModelVer >= 12) && (MainApp.DevInfo.ModelString.Contains( "ND400" ))) {
				//圧縮方式が「H.264」単独またはH.264デュアルストリーム時は「Mbps」で表示
				if ( (Compress == 6) || Compress == 7) {
					nPropIdSdRate = 439;
				} else {
					nPropIdSdRate = 58;
				}
			} else {
				nPropIdSdRate = 58;
			}

			// This overload also takes Model, so the SD choices can differ per model.
			MainApp.PropRec.GetOption( nPropIdSdRate, Model, Compress, ref nOpts );

			for ( int numi = 0 ; numi < nOpts.Length ; numi++ ) {
				comboSdRec.Add( nOpts[numi], MainApp.PropRec.GetString( nPropIdSdRate, nOpts[numi] ) );
			}

			// 録画レートのプロパティを設定
			if( false == comboRecRate.SetInternalVal( m_recRate ) )
			{
                // A stored rate not among the options is added with its own label and then
                // selected, so the current value still shows; for example, a saved rate missing
                // from the list becomes an extra last entry.
                comboRecRate.Add(m_recRate, MainApp.PropRec.GetString(nPropId, m_recRate));
                comboRecRate.SetInternalVal(m_recRate);
            }

            // 音声のプロパティを設定
            radioAudioOn.Checked = m_audio;
            // Both radios are set explicitly; a change in Checked can raise the CheckedChanged
            // handlers, which recheck SD enablement against the rate already selected.
            radioAudioOff.Checked = !m_audio;

			// SDメモリーバックアップのプロパティを設定
			if ( false == comboSdRec.SetInternalVal( m_sdBackup ) ) {
				// The label kind here depends on CamCompressUnknownModel, not on Compress.
				if ( CamCompressUnknownModel == 6 ) {
					comboSdRec.Add( m_sdBackup, MainApp.PropRec.GetString( (int)RecProperties.PropRecKind.EmeCamRecSdH264, m_sdBackup ) );
				} else {
					comboSdRec.Add( m_sdBackup, MainApp.PropRec.GetString( (int)RecProperties.PropRecKind.EmeCamRecSd, m_sdBackup ) );
				}
				comboSdRec.SetInternalVal( m_sdBackup );
			}

			// モデルが[不明]以外のとき
			if( m_model != 999999 ) {
				//録画レート選択の場合、音声およびSDバックアップの許可、不許可のコントロール
				CtrlEnableAudio( m_recRate, m_sdBackup );
				//録音をONにした場合、SDバックアップの許可、不許可のコントロール
				CtrlEnableSdBackup( m_recRate, m_audio );
			}

			// This runs after the enable rules so they cannot re-enable these inputs; Save stays
			// enabled and then writes back the loaded values.
			if ( m_model == 109 ) {
				comboRecRate.Enabled = false;
				comboSdRec.Enabled = false;
				radioAudioOff.Enabled = false;
				radioAudioOn.Enabled = false;
			}

			//モデルが「不明」のとき
			if( m_model == 999999 ) {
				// For 999999 the enable rules were skipped and Save is disabled too, so the dialog
				// can only be cancelled.
				comboRecRate.Enabled = false;
				comboSdRec.Enabled = false;
				radioAudioOff.Enabled = false;
				radioAudioOn.Enabled = false;
				btnSave.Enabled = false;
			}
		}

		/// <summary>
		/// The audio rule runs first because it may force Off, and the SD rule then sees that radio
		/// state.
		/// </summary>
		private void comboRecRate_SelectedIndexChanged( object sender, EventArgs e )
		{
			//録画レート選択の場合、音声およびSDバックアップの許可、不許可のコントロール
			CtrlEnableAudio( comboRecRate.GetInternalVal(), comboSdRec.GetInternalVal() );
			//録音をONにした場合、SDバックアップの許可、不許可のコントロール
			CtrlEnableSdBackup( comboRecRate.GetInternalVal(), radioAudioOn.Checked );
		}

		/// <summary>
		/// Both radios have handlers because one selection change flips both Checked values.
		/// </summary>
		private void radioAudioOn_CheckedChanged( object sender, EventArgs e ) {
			//録音をONにした場合、SDバックアップの許可、不許可のコントロール
			CtrlEnableSdBackup( comboRecRate.GetInternalVal(), radioAudioOn.Checked );
		}

		/// <summary>
		/// The rule reads radioAudioOn.Checked, so either handler gives the same result.
		/// </summary>
		private void radioAudioOff_CheckedChanged( object sender, EventArgs e ) {
			//録音をONにした場合、SDバックアップの許可、不許可のコントロール
			CtrlEnableSdBackup( comboRecRate.GetInternalVal(), radioAudioOn.Checked );
		}

		/// <summary>
		/// Changing SD reruns only the audio rule, since SD enablement does not depend on the SD
		/// value itself.
		/// </summary>
		private void comboSdRec_SelectedIndexChanged( object sender, EventArgs e ) {
			//録画レート選択の場合、音声およびSDバックアップの許可、不許可のコントロール
			CtrlEnableAudio( comboRecRate.GetInternalVal(), comboSdRec.GetInternalVal() );
		}

		//-----------------------------------------------------------------------------------
		//【機　能】設定保存処理
		//【引　数】なし
		//【戻り値】なし
		//-----------------------------------------------------------------------------------
		private void btnSave_Click( object sender, EventArgs e )
		{
			int nErrCode;

			// Only one of SDMemRateH264 or SDMemRate is filled, chosen by the same test Load used
			// for the option kind.
			EmeRecIO rec = new EmeRecIO();

			// 録画レートの設定をセット
			rec.RecRate = comboRecRate.GetInternalVal();

			// 音声の設定をセット
			rec.Audio = radioAudioOn.Checked;

			// SDメモリーバックアップの設定をセット
			if ( (MainApp.DevInfo.IdxModelVer >= 12) && (MainApp.DevInfo.ModelString.Contains( "ND400" )) ) {
				//圧縮方式が「H.264」単独またはH.264デュアルストリーム時は「Mbps」で表示
				if( ( Compress == 6 ) || ( Compress == 7 ) ) {
					rec.SDMemRateH264 = comboSdRec.GetInternalVal();
				} else {
					rec.SDMemRate = comboSdRec.GetInternalVal();
				}
			} else {
				rec.SDMemRate = comboSdRec.GetInternalVal();
			}

			// 録画レートのチェック
			nErrCode = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.EmeCamRecRate, m_compress, rec.RecRate );
			// On the first failing check, the message is shown, the control is focused and the
			// method returns without setting DialogResult, so the dialog stays open.
			if( nErrCode != 0 )
			{
				CommonControl.Error( this, comboRecRate, nErrCode );
				return;
			}

			// This is stored before the later checks, so a later failure leaves RecRate updated
			// even though the dialog has not returned OK.
			m_recRate = rec.RecRate;

			// 音声のチェック
			nErrCode = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.EmeCamRecAudio, m_selectNo, rec );
			if( nErrCode != 0 )
			{
				CommonControl.Error( this, radioAudioOn, nErrCode );
				return;
			}

			// Like the rate, the audio value is kept even if the SD check then fails.
			m_audio = rec.Audio;

			// SDメモリーバックアップのチェック
			if ( (MainApp.DevInfo.IdxModelVer >= 12) && (MainApp.DevInfo.ModelString.Contains( "ND400" )) ) {
				//圧縮方式が「H.264」単独またはH.264デュアルストリーム時は「Mbps」で表示
				if ( ( Compress == 6 ) || ( Compress == 7 ) ) {
					nErrCode = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.EmeCamRecSdH264, m_selectNo, rec );
				} else {
					nErrCode = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.EmeCamRecSd, m_selectNo, rec );
				}
			} else {
				nErrCode = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.EmeCamRecSd, m_selectNo, rec );
			}

			if( nErrCode != 0 )
			{
				CommonControl.Error( this, comboSdRec, nErrCode );
				return;
			}

			if ( (MainApp.DevInfo.IdxModelVer >= 12) && (MainApp.DevInfo.ModelString.Contains( "ND400" ))) {
				//圧縮方式が「H.264」単独またはH.264デュアルストリーム時は「Mbps」で表示
				if( ( Compress == 6 ) || ( Compress == 7 ) ) {
					m_sdBackup = rec.SDMemRateH264;
				} else {
					m_sdBackup = rec.SDMemRate;
				}
			} else {
				m_sdBackup = rec.SDMemRate;
			}

			// Setting DialogResult on a modal form closes it and returns OK to the caller.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// The fields keep their values, except any already written by an earlier Save attempt
		/// whose later checks failed.
		/// </summary>
		private void btnCancel_Click( object sender, EventArgs e )
		{
			// ダイアログを閉じる
			DialogResult = DialogResult.Cancel;
		}

		//-----------------------------------------------------------------------------------
		//【機能】録画レート選択の場合、音声およびSDバックアップの許可、不許可のコントロール
		//【引数】	recRate	:録画レート選択値
		//			sdRate	:SDバックアップ選択値
		//-----------------------------------------------------------------------------------
		protected void CtrlEnableAudio( int recRate, int sdRate ) {
			// Audio is locked when Compress is 10, 11 or 12, or when IsSettableEmeAudio returns
			// nonzero; forcing Off then triggers the radio handlers, which rerun the SD rule.
			if ( ( Compress == 10 ) || ( Compress == 11 ) ||
                 ( Compress == 12 ) ||
				 ( MainApp.PropRec.IsSettableEmeAudio( m_model, recRate, sdRate ) != 0 ) ) {
				//不許可
				radioAudioOn.Enabled = false;
				radioAudioOff.Enabled = false;
				//オフで固定
				radioAudioOff.Checked = true;
			} else {
				//許可
				radioAudioOn.Enabled = true;
				// Enabling leaves the current choice as it is.
				radioAudioOff.Enabled = true;
			}
		}

		//-----------------------------------------------------------------------------------
		//【機能】録音をONにした場合、SDバックアップの許可、不許可のコントロール
		//【引数】	recRate	:録画レート選択値
		//			audio	:音声
		//-----------------------------------------------------------------------------------
		protected void CtrlEnableSdBackup( int recRate, bool audio ) {
			// A nonzero result locks the SD combo at value 0; for example, if this returns 1, the
			// combo is greyed out showing 0, and Save sends 0.
			if ( MainApp.PropRec.IsSettableEmeSd( m_model, m_compress, recRate, audio ) != 0 ) {
				//不許可
				comboSdRec.Enabled = false;
				//0(しない)固定
				comboSdRec.SetInternalVal( 0 );
			} else {
				//許可
				comboSdRec.Enabled = true;
			}
		}
	}
}
