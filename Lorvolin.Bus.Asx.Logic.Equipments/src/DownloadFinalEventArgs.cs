/*
 * Wraps a single ViewerCopyResult so that it can travel with an event; the value is set once in
 * the constructor and exposed read-only.
 */
using System;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// ターン処理時のイベントのイベントの引き数を表現するクラスです。
    /// </summary>
    public class DownloadFinalEventArgs : EventArgs
    {
        private ViewerCopyResult _viewerCopyResult;

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="viewerCopyCheck">ビューア置き場チェック結果</param>
        public DownloadFinalEventArgs(ViewerCopyResult viewerCopyCheck)
        {
            _viewerCopyResult = viewerCopyCheck;
        }

        /// <summary>
        /// ビューア置き場チェック結果
        /// </summary>
        public ViewerCopyResult ViewerCopyResult
        {
            get { return _viewerCopyResult; }
        }
    }
}
