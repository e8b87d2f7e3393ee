/*
 * Declares the Print command's ways to take a still image from a video ActiveX control: plain,
 * decoded, fisheye-decoded at a given size, and visibility-enhanced decoded, each given the play
 * state.
 */
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  表示中の映像の静止画を取得します（静止画保存・印刷、機器の "Print" コマンド）。
	/// </summary>
	public interface IPrint : ICommand
	{
		VideoImage GetImageData(IVideoActiveX activeX, int playState);

		VideoImage GetDecodeImageData(IVideoActiveX activeX, int playState);

		VideoImage GetFishEyeDecodeImageData(IVideoActiveX activeX, int size, int playState);

		VideoImage GetVisibilityEnhancementDecodeImageData(IVideoActiveX activeX, int playState);
	}
}
