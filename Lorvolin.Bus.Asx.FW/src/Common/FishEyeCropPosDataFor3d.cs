/*
 * Plain settable values for a fisheye camera's 3D view: horizontal and vertical transforms for
 * ordinary and wall use, the field of view, view mode, camera model and mounting position. There
 * are no checks, and each value starts at 0.
 */
namespace Lorvolin.Bus.Asx.FW.Common {
    public class FishEyeCropPosDataFor3d {
        /// <summary>水平変換値</summary>
        public double HorizontalTransform { get; set; }
        /// <summary>垂直変換値</summary>
        public double VerticalTransform { get; set; }
        /// <summary>壁面用水平変換値</summary>
        public double HorizontalTransformWall { get; set; }
        /// <summary>壁面用垂直変換値</summary>
        public double VerticalTransformWall { get; set; }
        /// <summary>視野角</summary>
        public double FieldOfView { get; set; }
        /// <summary>ビュー状態</summary>
        public int ViewMode { get; set; }
        /// <summary>カメラ設置状態</summary>
        public int CameraModel { get; set; }
        /// <summary>カメラ設置位置</summary>
        public int CameraMountingPosition { get; set; }
    }
}
