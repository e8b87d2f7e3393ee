/*
 * Holds general settings written as XML elements; the parameterless constructor applies the
 * defaults through Clear, so when XmlSerializer loads a file, any element it lacks keeps its
 * default.
 */
using System;
using Heatmap.Common;
using System.Xml.Serialization;

namespace Heatmap.Data
{
	[Serializable]
	public class CommonSetting
	{
		[XmlElement("DataHoldDateType")]
		public SystemEnum.DataHoldDateType dataHoldDateType { get; set; }
		[XmlElement("LogOutput")]
		public bool LogOutput {get; set;}
		[XmlElement("CautionLabelPeriodDay")]
		public int CautionLabelPeriodDay {get; set;}

		public CommonSetting()
		{
			Clear();
		}

		public void Clear()
		{
			dataHoldDateType = SystemEnum.DataHoldDateType.day_92;
			LogOutput = true;
			CautionLabelPeriodDay = 4;
		}
	}
}
