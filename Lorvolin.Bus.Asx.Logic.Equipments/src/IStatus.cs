using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  録画装置の状態の取得・通知を表します（機器の "Status" コマンド）。
	/// </summary>
	public interface IStatus : ICommand
	{
		/// <summary>録画装置の状態を取得します。</summary>
		StatusInfoData AcquisitionRecorderInfo();

		/// <summary>録画装置の状態を通知します。</summary>
		void NoticeRecorderInfo(StatusInfoData statusInfoData);

		/// <summary>接続できるカメラの最大数を返します。</summary>
		int GetMaxCameraCount();
	}
}
