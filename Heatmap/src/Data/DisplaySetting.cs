/*
 * Holds the display and output choices serialized as XML elements under the settings root. The
 * constructor runs Clear, so a new or deserialized instance starts from the defaults, and any
 * element missing from the XML leaves that default in place.
 */
using System;
using Heatmap.Common;
using System.Xml.Serialization;

namespace Heatmap.Data
{
	[Serializable]
	public class DisplaySetting
	{
		[XmlElement("SelectedDisplay")]
		public SystemEnum.OnOff selectedDisplay { get; set; }
		[XmlElement("CameraName")]
		public string cameraName {get; set;}
		/// <summary>
		/// The start, end and image times are kept as strings rather than DateTime values, and they
		/// default to empty.
		/// </summary>
		[XmlElement("StartTime")]
		public string startTime { get; set; }
		[XmlElement("EndTime")]
		public string endTime { get; set; }
		[XmlElement("HeatmapKind")]
		public SystemEnum.HeatmapKind heatmapKind {get; set;}
		[XmlElement("HeatmapAreaType")]
		public SystemEnum.HeatmapAreaType heatmapAreaType {get; set;}
		[XmlElement("HeatmapCountColorValue")]
		public int heatmapCountColorValue {get; set;}
		[XmlElement("HeatmapRetentionColorValue")]
		public int heatmapRetentionColorValue {get; set;}
		[XmlElement("CameraId")]
		public int CameraId { get; set; }
		[XmlElement("UsercountDisplayKind")]
		public SystemEnum.UsercountDisplayKind usercountDisplayKind {get; set;}
		[XmlElement("DisplayImageTime")]
		public string displayImageTime {get; set;}
		[XmlElement("ExcelOutputFolder")]
		public string excelOutputFolder {get; set;}
		[XmlElement("ImageOutputFolder")]
		public string imageOutputFolder {get; set;}
		[XmlElement("ExcelOutputEnable")]
		public bool excelOutputEnable { get; set; }
		[XmlElement("ImageOutputEnable")]
		public bool imageOutputEnable { get; set; }

		public DisplaySetting()
		{
			Clear();
		}

		/// <summary>
		/// Resets every property, including the output folders and enable flags; Setting.Clear
		/// calls this to return the display section to its defaults.
		/// </summary>
		public void Clear()
		{
			selectedDisplay = SystemEnum.OnOff.Off;
			cameraName = string.Empty;
			startTime = string.Empty;
			endTime = string.Empty;
			heatmapKind = SystemEnum.HeatmapKind.Usercount;
			heatmapAreaType = SystemEnum.HeatmapAreaType.All;
			heatmapCountColorValue = 50;
			heatmapRetentionColorValue = 500;
			CameraId = 0;
			usercountDisplayKind = SystemEnum.UsercountDisplayKind.Graph;
			displayImageTime = string.Empty;
			excelOutputFolder = string.Empty;
			imageOutputFolder = string.Empty;
			excelOutputEnable = true;
			imageOutputEnable = true;
		}
	}
}
