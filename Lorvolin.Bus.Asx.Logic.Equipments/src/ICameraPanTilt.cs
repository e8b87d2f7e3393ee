using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  カメラのパンチルトの設定を行うオペレーションを表します。
	/// </summary>
	public interface ICameraPanTilt : ICommand
	{
		#region パンチルト
		/// <summary>
		///  パンチルトを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="coordinatesX">ジャンプ先X座標</param>
		/// <param name="coordinatesY">ジャンプ先Y座標</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void Start(Int32 chNo, Int32 coordinatesX, Int32 coordinatesY, Int32 fourPtzNo);

		/// <summary>
		///  下方向にパンチルトを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void Down(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  左方向にパンチルトを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void Left(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  左下方向にパンチルトを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void LeftDown(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  右下方向にパンチルトを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void RightDown(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  右方向にパンチルトを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void Right(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  上方向にパンチルトを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void Up(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  左上方向にパンチルトを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void LeftUp(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  右上方向にパンチルトを開始します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void RightUp(Int32 chNo, Int32 fourPtzNo);

		/// <summary>
		///  パンチルトを終了します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void End(Int32 chNo);

		/// <summary>
		///  PTPadを終了します。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void PtPadEnd(Int32 chNo);

		/// <summary>
		///  画面ジャンプを行います。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="coordinatesX">ジャンプ先X座標</param>
		/// <param name="coordinatesY">ジャンプ先Y座標</param>
		/// <param name="coordinatesX_org">基準となるX座標</param>
		/// <param name="coordinatesY_org">基準となるY座標</param>
		/// <param name="fourPtzNo">4PTZNo</param>
		void ScreenPt(Int32 chNo, Int32 coordinatesX, Int32 coordinatesY,
            Int32 coordinatesX_org, Int32 coordinatesY_org, Int32 fourPtzNo);
	
		/// <summary>
		///  ドラッグ選択ズーム
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="sx">操作開始時のX座標</param>
		/// <param name="sy">操作開始時のY座標</param>
		/// <param name="ex">操作終了時のX座標</param>
		/// <param name="ey">操作終了の際Y座標</param>
		void DragAndZoom(Int32 chNo, Int32 sx, Int32 sy, Int32 ex, Int32 ey);

		/// <summary>
		///  PT操作パネル表示の確認を行ます。
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		void Asr500PanTiltStandby(Int32 chNo);

		/// <summary>
		///  PT操作パネル非表示を行います。
		/// </summary>
		void Asr500PanTiltStandbyEnd();

		/// <summary>
		///  PT操作パネルが表示されているか確認を行ます。
		/// </summary>
		/// <returns>true:表示 / false:表示されていない</returns>
		Boolean Asr500PanTiltOpenCheck();

		/// <summary>
		/// paasr500ダイレクトコントロール
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="pan">パンのダイレクト角度</param>
		/// <param name="tilt">チルトのダイレクト角度</param>
		/// <param name="zoom">ズームのダイレクト倍率</param>
		/// <param name="fourPtzNo">4PTZNo</param>		
		void ASR500DirectStart(Int32 chNo, Int32 pan, Int32 tilt, Int32 zoom, String direct, Int32 fourPtzNo);

		/// <summary>
		/// paasr500カメラの設定
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="presetNo">プリセット番号</param>
		/// <param name="presetName">プリセット名に設定された文字列</param>
		void ASR500PresetRegRequest(uint chNo, int presetNo, string presetName);
		
		/// <summary>
		/// paasr500PRESET移動
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="presetNo">プリセット番号</param>
		void ASR500PresetSetRequest(uint chNo, uint presetNo);

		/// <summary>
		/// paasr500プリセットメニューの削除
		/// </summary>
		/// <param name="chNo">チャンネルNo</param>
		/// <param name="presetNo">プリセット番号</param>
		void ASR500PresetDelRequest(uint chNo, uint presetNo);
        #endregion
	}
}
