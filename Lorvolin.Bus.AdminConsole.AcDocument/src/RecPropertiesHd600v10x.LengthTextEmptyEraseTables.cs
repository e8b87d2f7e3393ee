/*
 * Extends the property tables inherited from RecPropertiesHd600 with model-specific entries, each
 * one a delegate stored under an integer property key. Every override calls its base method first
 * and then adds its own keys to the same table. There are four tables: array lengths, text
 * properties, empty checks and erase routines.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
	/// <summary>
	/// RECプロパティ（HD600Scc ver1.0.2用）
	/// </summary>
	public partial class RecPropertiesHd600v10x : RecPropertiesHd600
	{
		#region V10X Overridable function

		/// <summary>
		/// Registers the length getters. Keys 4 to 8 form a contiguous block for the simple time
		/// table.
		/// </summary>
		protected override void CreateGetLengthTable()
		{
			// The base table is filled first, and the keys below are added on top of it.
			base.CreateGetLengthTable();

			m_fGetLength.Add(4, new GetArrayLen(GetLenSimpleTimeTableDateStart));		 // キー追加
			m_fGetLength.Add(5, new GetArrayLen(GetLenSimpleTimeTableDateEnd));			 // キー追加
			m_fGetLength.Add(6, new GetArrayLen(GetLenSimpleTimeTableWeek));					 // キー追加
			m_fGetLength.Add(7, new GetArrayLen(GetLenSimpleTimeTableRecRate));			 // キー追加
			m_fGetLength.Add(8, new GetArrayLen(GetLenSimpleTimeTableRecQuality));		 // キー追加

			m_fGetLength.Add(86, new GetArrayLen(GetLenEveVideoCamTbl));					// テーブルと項目差し替え

			m_fGetLength.Add(93, new GetArrayLen(GetLenEveVmdCamTbl));						// テーブルと項目差し替え

			m_fGetLength.Add(315, new GetArrayLen(GetLenNetCamCtrlComp));		// カメラ数と異なるかも知れない
			m_fGetLength.Add(316, new GetArrayLen(GetLenNetCamCtrlType));				// カメラ数と異なるかも知れない

			m_fGetLength.Add(325, new GetArrayLen(GetLenNetPSDataCameraNumberSetup)); // カメラ数と異なるかも知れない
			m_fGetLength.Add(328, new GetArrayLen(GetLenNetRS485ControlCameraCh));		// カメラ数と異なるかも知れない

			// Key 100 also gets an empty check and an erase routine in the tables below, so all
			// three come from this class.
			m_fGetLength.Add(100, new GetArrayLen(GetLenEveVmdAreaRectangle));

			m_fGetLength.Add(158, new GetArrayLen(GetLenDispSetScreenEnable));
			m_fGetLength.Add(159, new GetArrayLen(GetLenDispSetScreenCamDisp));
			m_fGetLength.Add(165, new GetArrayLen(GetLenDispMon1LiveSequence));
			m_fGetLength.Add(173, new GetArrayLen(GetLenDispMon2LiveSequence));
			m_fGetLength.Add(178, new GetArrayLen(GetLenDispCamtitleDisplay));
			m_fGetLength.Add(179, new GetArrayLen(GetLenDispCamtitleEmbeddedRec));
			m_fGetLength.Add(183, new GetArrayLen(GetLenDispNetLiveSeq1Screen));
			m_fGetLength.Add(187, new GetArrayLen(GetLenDispNetLiveSeq4Screen));
		}

		/// <summary>
		/// Registers the text getters. Like the length table, it is built from the base entries
		/// first.
		/// </summary>
		protected override void CreateGetTextPropTable()
		{
			base.CreateGetTextPropTable();

			// Key pairs 87/88, 94/95, 166/167, 174/175 and 184/185 each register a preset handler
			// and its display counterpart.
			m_fGetTxtProp.Add(87, new GetTextProp(GetTxtPropEveVideoCamPreset));
			m_fGetTxtProp.Add(88, new GetTextProp(GetTxtPropEveVideoCamPresetDisp));
			m_fGetTxtProp.Add(94, new GetTextProp(GetTxtPropEveVmdCamPreset));
			m_fGetTxtProp.Add(95, new GetTextProp(GetTxtPropEveVmdCamPresetDisp));

			m_fGetTxtProp.Add(325, new GetTextProp(GetTxtPropNetPSDataCameraNumberSetup));	// カメラ数と異なるかも知れない

			m_fGetTxtProp.Add(166, new GetTextProp(GetTxtPropDispMon1LiveSeqPreset));
			m_fGetTxtProp.Add(167, new GetTextProp(GetTxtPropDispMon1LiveSeqPresetDisp));
			m_fGetTxtProp.Add(174, new GetTextProp(GetTxtPropDispMon2LiveSeqPreset));
			m_fGetTxtProp.Add(175, new GetTextProp(GetTxtPropDispMon2LiveSeqPresetDisp));
			// Keys 178 and 179 also have length getters above, so each of these properties takes
			// both its length and its text from this class.
			m_fGetTxtProp.Add(178, new GetTextProp(GetTxtPropDispCamtitleDisplay));
			m_fGetTxtProp.Add(179, new GetTextProp(GetTxtPropDispCamtitleEmbeddedRec));
			m_fGetTxtProp.Add(184, new GetTextProp(GetTxtPropDispNetLiveSeq1Preset));
			m_fGetTxtProp.Add(185, new GetTextProp(GetTxtPropDispNetLiveSeq1PresetDisp));

			m_fGetTxtProp.Add(334, new GetTextProp(GetTxtPropUsrBaseFrontPanelAutoLoginUser));
			m_fGetTxtProp.Add(338, new GetTextProp(GetTxtPropUsrBasePSDataPSDuser));
		}

		/// <summary>
		/// Adds one emptiness check, taking an index, on top of the base entries.
		/// </summary>
		protected override void CreateIsEmptyTable()
		{
			base.CreateIsEmptyTable();

			m_fIsEmpty.Add(100, new IsEmpty_dIdx(IsEmptyEveVmdAreaRectangle));
		}

		/// <summary>
		/// Adds one index-based erase routine, under the same key 100 as the empty check.
		/// </summary>
		protected override void CreateEraseTable()
		{
			base.CreateEraseTable();

			m_fErase.Add(100, new Erase_dIdx(EraseEveVmdAreaRectangle));
		}

		#endregion V10X Overridable function

	}
}
