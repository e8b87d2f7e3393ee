/*
 * Declares reading and writing the text attached to recorded video through a video ActiveX
 * control. Both calls return a TextRet.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  再生中の録画映像に付いたテキストの取得・設定を表します（機器の "Text" コマンド）。
	/// </summary>
	public interface IText : ICommand
	{
		TextRet GetText(IVideoActiveX activeX, out string text);

		TextRet SetText(IVideoActiveX activeX, string text);
	}
}
