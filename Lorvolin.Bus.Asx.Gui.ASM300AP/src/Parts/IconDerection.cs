using System.Windows;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
	/// <summary>
	/// マーク方向列挙型。
	/// </summary>
    public enum IconDerection
	{
		/// <summary>上方向.</summary>
		ICON_CAMERA_UP			=0,

		/// <summary>下方向.</summary>
		ICON_CAMERA_DOWN		=1,

		/// <summary>左方向.</summary>
		ICON_CAMERA_LEFT		=2,

		/// <summary>右方向.</summary>
		ICON_CAMERA_RIGHT		=3,

		/// <summary>左上方向.</summary>
		ICON_CAMERA_UPPER_LEFT	=4,

		/// <summary>右上方向.</summary>
		ICON_CAMERA_UPPER_RIGHT	=5,

		/// <summary>左下方向.</summary>
		ICON_CAMERA_LOWER_LEFT	=6,

		/// <summary>右下方向.</summary>
		ICON_CAMERA_LOWER_RIGHT	=7
	}

}
