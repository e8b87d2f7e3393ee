/*
 * Carries the details of a mouse action on an image as an EventArgs payload: the Windows Forms
 * button and click count, three pairs of coordinates and the wheel delta. The constructor copies
 * every argument into a field and each property returns one field unchanged. No coordinate
 * conversion happens here, so the raiser must already have computed X and Y and supplied the orgX
 * and orgY values.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Immutable after construction, because none of the nine values has a setter.
    /// </summary>
    public class ImageClickEventArgs : EventArgs
    {
        private MouseButtons _button;
        private int _clicks;
        private int _viewx;
        private int _viewy;
        private int _x;
        private int _y;
        private int _orgx;
        private int _orgy;
        private int _delta;

        /// <summary>
        /// ImageClickEventArgsクラスの初期化します。
        /// </summary>
        /// <param name="button">マウスのクリックイベントの引き数</param>
        public ImageClickEventArgs(MouseButtons button, int clicks, int viewx, int viewy,
                             int x, int y, int orgx, int orgy, int delta)
        {
            // There is no validation, so negative or out-of-view coordinates and a zero delta pass
            // through as given.
            _button = button;
            _clicks = clicks;
            _viewx = viewx;
            _viewy = viewy;
            _x = x;
            _y = y;
            _orgx = orgx;
            _orgy = orgy;
            _delta = delta;
        }

        /// <summary>
        /// MouseButtons結果
        /// </summary>
        public MouseButtons Button
        {
            get { return _button; }
        }

        /// <summary>
        /// Clicks結果
        /// </summary>
        public int Clicks
        {
            get { return _clicks; }
        }

        /// <summary>
        /// viewX取得結果
        /// </summary>
        public int viewX
        {
            get { return _viewx; }
        }

        /// <summary>
        /// viewY取得結果
        /// </summary>
        public int viewY
        {
            get { return _viewy; }
        }

        /// <summary>
        /// 拡大倍率計算済X座標取得結果
        /// </summary>
        public int X
        {
            get { return _x; }
        }

        /// <summary>
        /// 拡大倍率計算済Y座標取得結果
        /// </summary>
        public int Y
        {
            get { return _y; }
        }

        /// <summary>
        /// 圧縮表示未計算X座標
        /// </summary>
        public int orgX
        {
            get { return _orgx; }
        }

        /// <summary>
        /// 圧縮表示未計算Y座標
        /// </summary>
        public int orgY
        {
            get { return _orgy; }
        }

        /// <summary>
        /// マウスのデルタの現在値
        /// </summary>
        public int Delta
        {
            get { return _delta; }
        }
    }
}
