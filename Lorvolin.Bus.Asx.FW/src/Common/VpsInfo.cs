namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// プリセットポジション情報クラス
    /// </summary>
    public class PresetInfo
    {
        /// <summary>
        /// Fields are public and unchecked; a new instance holds 0 in each, and no range or unit is
        /// enforced here.
        /// </summary>
        public double Roll;
        public double Pitch;
        public double Yaw;
        public double Zoom;
    }

    /// <summary>
    /// PTZを数値で表すクラス
    /// </summary>
    public class PtzInfo
    {
        public double Pan;
        public double Tilt;
        public double Zoom;
    } 

    /// <summary>
    /// 画角情報クラス
    /// </summary>
    public class PanoramaInfo
    {
        /// <summary>
        /// 粗画像の有効/無効
        /// </summary>
        public int PanoramaAngle;
        /// <summary>
        /// ウォールパノラマ天吊り/床置き
        /// </summary> 
        public int WPanoramaUpsideDown;
        /// <summary>
        /// ウォールパノラマの画角
        /// </summary>
        public double WPanoramaAngle;

    }
}
