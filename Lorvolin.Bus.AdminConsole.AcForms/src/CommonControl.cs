/*
 * Helpers that walk a control tree and apply one font to each control in it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
	public class CommonControl
	{
		public static void UpdateFontAll(Control anyItem, string fontFaceName, float fontSize)
		{
			if (anyItem == null)
			{
				return;
			}

			// fontSize must be positive for the Font constructor.
			var font = new Font(fontFaceName, fontSize);

			// フォームの全コントロールに同じフォントを設定
			var c = GetAllControl(anyItem);
			foreach (var item in c)
			{
				// ユーザーコントロールが入る可能性は低いので無視する

				item.Font = font;
			}
		}

		public static IEnumerable<Control> GetAllControl(Control anyItem)
		{
			// Recursion lists every descendant depth first, children before their parents, and the
			// root is yielded last.
			var q = anyItem.Controls.Cast<Control>().SelectMany(argCtrl => GetAllControl(argCtrl));
			foreach (var c in q)
			{
				yield return c;
			}
			yield return anyItem;
		}
	}
}
