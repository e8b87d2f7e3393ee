using System;

namespace Heatmap.Data
{
	/// <summary>
	/// カメラ情報
	/// </summary>
	/// <remarks>
	/// The camera entry the main application writes (No, Name, address, log-on, capabilities), plus the
	/// time zone and summer-time rules last read from the camera, which are kept in each camera's
	/// Camera.xml so the data can still be shown when the camera cannot be reached.
	/// </remarks>
	[Serializable]
	public class HeatmapCameraData : Lorvolin.Bus.Asx.FW.Common.HeatmapCameraData
	{
		/// <summary>タイムゾーン(分)</summary>
		public double Timezone;
		public string CgiTimezone = string.Empty;
		public string CgiStime = string.Empty;
		public string CgiStimesMon = string.Empty;
		public string CgiStimesWeek = string.Empty;
		public string CgiStimesDotw = string.Empty;
		public string CgiStimesHour = string.Empty;
		public string CgiStimesAmpm = string.Empty;
		public string CgiStimeeMon = string.Empty;
		public string CgiStimeeWeek = string.Empty;
		public string CgiStimeeDotw = string.Empty;
		public string CgiStimeeHour = string.Empty;
		public string CgiStimeeAmpm = string.Empty;
		/// <summary>ヒートマップ(人数)の色範囲。初期値は表示設定と同じ</summary>
		public int heatmapCountColorValue = 50;
		/// <summary>ヒートマップ(滞留)の色範囲。初期値は表示設定と同じ</summary>
		public int heatmapRetentionColorValue = 500;

		public HeatmapCameraData()
		{
		}

		/// <summary>
		/// 本体アプリケーションのカメラ情報から作成
		/// </summary>
		public HeatmapCameraData(Lorvolin.Bus.Asx.FW.Common.HeatmapCameraData camera)
		{
			No = camera.No;
			Name = camera.Name;
			IpAddress = camera.IpAddress;
			Port = camera.Port;
			User = camera.User;
			Pass = camera.Pass;
			HeatmapEnable = camera.HeatmapEnable;
			HeatmapMetaDataHourEnable = camera.HeatmapMetaDataHourEnable;
			PeopleCountEnable = camera.PeopleCountEnable;
			PeopleCountMetaDataHourEnable = camera.PeopleCountMetaDataHourEnable;
			Ssl = camera.Ssl;
		}
	}
}
