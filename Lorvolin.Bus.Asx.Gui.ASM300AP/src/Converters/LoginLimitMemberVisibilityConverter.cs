using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Converters
{
	/// <summary>
	/// ログイン制限の対象ユーザー選択欄の表示: shown (Visible) while the login-limit switch is on, else Collapsed.
	/// </summary>
	public class LoginLimitMemberVisibilityConverter : IMultiValueConverter
	{
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			if (values != null && values.Length > 0 && values[0] is bool && (bool)values[0])
			{
				return Visibility.Visible;
			}
			return Visibility.Collapsed;
		}

		/// <summary>
		/// One-way only: the switch's state is not set from the visibility.
		/// </summary>
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			return new object[] { Binding.DoNothing };
		}
	}
}
