using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  動き検知（VMD）検索を表します（機器の "VmdSearch" コマンド）。検索の実行と通知は ISearch と
	///  同じで、検索範囲の指定と検索用の画像取得が加わります。
	/// </summary>
	public interface IVmdSearch : ISearch
	{
		bool GetImageData(IVideoActiveX activeX, AsDateTime asDateTime, out bool noRetry, double rate = 1d, bool logout = true, bool st2 = false);

		void SetVmdArea(IVideoActiveX activeX, int areaNo, int[] coordinatesNo, double rate = 1d);

		void SetVmdAllArea(IVideoActiveX activeX, double rate = 1d);

		int[] GetVmdArea(IVideoActiveX activeX, int areaNo, int maskInterval, double rate = 1d);

		void DereteVmdArea(IVideoActiveX activeX, int areaNo);

		void RecorderLogOff();
	}

	/// <summary>
	///  The console's (017) search views and the 4K search form (009, at the 4K rate) ask for the frame without the
	///  no-retry answer.
	/// </summary>
	public static class VmdSearchImageData
	{
		public static bool GetImageData(this IVmdSearch search, IVideoActiveX activeX, AsDateTime asDateTime, double rate, bool logout = true, bool st2 = false)
		{
			bool noRetry;
			return search.GetImageData(activeX, asDateTime, out noRetry, rate, logout, st2);
		}
	}
}
