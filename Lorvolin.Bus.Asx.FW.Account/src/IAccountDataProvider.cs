using System;

namespace Lorvolin.Bus.Asx.FW.Account
{
	/// <summary>アカウント情報を保持するプロバイダの機能を定義します。
	/// このインターフェースは、アカウント情報を取得保存する役割を担います。
	/// <see cref="PermissionController"/>の<see cref="PermissionController.DataProvider"/>に設定するプロバイダは、
	/// <see cref="IAccountDataProvider"/>を実装しなければなりません。
	/// </summary>
	public interface IAccountDataProvider : IDisposable
	{
		/// <summary>アカウント情報データセットを取得します。
		/// </summary>
		AccountDataSet AccountData { get;}

		/// <summary>アカウント情報を読み込みます。
		/// </summary>
		/// <returns>アカウント情報の読み込みが成功した場合はtrue、キャンセルまたは失敗の場合はfalse．
		/// </returns>
		bool LoadData();
		
		/// <summary>アカウント情報を保存します。
		/// </summary>
		/// <returns>アカウント情報の保存が成功した場合はtrue、キャンセルまたは失敗の場合はfalse．
		/// </returns>
		bool SaveData();
	}
}
