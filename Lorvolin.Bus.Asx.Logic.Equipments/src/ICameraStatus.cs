using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
	/// <para>カメラのステイタスを提供するオペレーションを表します。</para>
    /// </summary>
    public interface ICameraStatus : ICommand
    {
        #region メソッド
        #region カメラの音声収録情報の取得
        /// <summary>
		/// <para>カメラの音声収録情報を取得します。</para>
        /// </summary>
        /// <param name="ch">チャンネル番号</param>
        /// <returns>音声情報</returns>
        CameraAudioInfo GetAudioInfo(int ch);
        #endregion
        #endregion
    }
}
