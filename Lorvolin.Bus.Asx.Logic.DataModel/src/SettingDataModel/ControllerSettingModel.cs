using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
	/// <summary>
	/// コントローラ設定モデル
	/// </summary>
    [Serializable]
    public class ControllerSettingModel :SEQSettingModel
    {
		#region Field

		/// <summary>
		/// コントローラ使用有無フラグ
		/// </summary>
		private bool _controlUseFlag;
		/// <summary>
		/// COMポート番号
		/// </summary>
		private string _comportNo;
		#endregion


		#region Property

		/// <summary>
		/// コントローラ使用有無フラグ
		/// </summary>
		public bool ControlUseFlag
		{
			// Stored independently of ComportNo; turning the flag off does not clear the port, so
			// the last port survives a disable and re-enable.
			get { return this._controlUseFlag; }
			set { this._controlUseFlag = value; }
		}

		/// <summary>
		/// COMポート番号
		/// </summary>
		public string ComportNo
		{
			// Kept as a string, so an unset port reads as null rather than zero.
			get { return this._comportNo; }
			set { this._comportNo = value; }
		}
		#endregion
	}
}
