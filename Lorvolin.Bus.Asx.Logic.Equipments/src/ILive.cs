using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  ライブ映像の開始・停止を行うオペレーションを表します（機器の "Live" コマンド）。
	/// </summary>
	public interface ILive : ICommand
	{
		/// <summary>ライブを開始します。</summary>
		/// <param name="activeX">表示する映像コントロール</param>
		/// <param name="screenNumber">画面分割数</param>
		bool StartLive(IVideoActiveX[] activeX, int screenNumber);

		/// <summary>ライブを開始します（プロセス間でセッションを共用する）。</summary>
		bool StartLive(IVideoActiveX[] activeX, int screenNumber, SharedMemoryName shareMemName, int areaNo, Mutex memMutex, bool notStartSST);

		/// <summary>ライブを停止します。</summary>
		bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus);

		/// <summary>ライブを停止します（プロセス間でセッションを共用する）。</summary>
		bool StopLive(IVideoActiveX[] activeX, NetworkErrorStatus networkErrorStatus, SharedMemoryName shareMemName, int procNo, Mutex memMutex, bool statusReset);

		/// <summary>ヘルスチェック結果を設定します。</summary>
		void HealthCheckStatusSet(HealthCheckStatus HealthCheckResult);

		/// <summary>ASR500 のマルチライブ画面の映像コントロールを返します。</summary>
		IVideoActiveX getASR500MultiLiveUC();

		/// <summary>ASR500 のライブを表示するモニタを設定します。</summary>
		int setASR500CurrentMonitor(IntPtr WindowHandle);

		/// <summary>映像コントロールに暗号鍵を設定します。</summary>
		void setCipherKey(IVideoActiveX[] activeX, int cameraId, string cipherKey);
	}
}
