/*
 * Turns an EquipmentSettingType value into its display label from SettingMessageResource, for use
 * in WPF bindings.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Converters
{
	[ValueConversion(typeof(string), typeof(EquipmentSettingType))]
	public class EquipmentTypeConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The value is unboxed straight to the enum, so any other boxed type throws
			// InvalidCastException, and a null value throws NullReferenceException.
			switch ((EquipmentSettingType)value)
			{
				case EquipmentSettingType.CAMERA:
					return SettingMessageResource.EQUIPMENT_DIV_CAMERA;

				case EquipmentSettingType.DECODER:
					return SettingMessageResource.EQUIPMENT_DIV_DECODER;

				case EquipmentSettingType.ENCODER:
					return SettingMessageResource.EQUIPMENT_DIV_ENCODER;

				case EquipmentSettingType.MIC:
					return SettingMessageResource.EQUIPMENT_DIV_MIC;

				case EquipmentSettingType.RECORDER:
					return SettingMessageResource.EQUIPMENT_DIV_RECORDER;
			}
			// Any enum value not listed above shows as an empty label instead of failing.
			return string.Empty;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// ConvertBack returns null for any input.
			return null;
		}
	}
}
