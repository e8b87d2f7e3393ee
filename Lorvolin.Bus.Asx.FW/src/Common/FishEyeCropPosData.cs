using System;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// 全方位カメラの画角とドームの回転情報を保持するクラス
    /// </summary>
    public class FishEyeCropPosData
    {
        /// <summary>
        /// 書き込み時刻
        /// </summary>
        public DateTime SaveTime;            

        /// <summary>
        /// 動作状態(0:リアルタイム表示, 1;再生中, 2:１時停止中 etc
        /// </summary>
        public int playState;                

        /// <summary>
        /// ビューモード
        /// </summary>
        public int Type;                         

        /// <summary>
        /// 中心線の直線距離
        /// </summary>
        public double DP;                        

        /// <summary>
        /// 1切り出しの中心点情報(X:上下回転方向
        /// </summary>
        public double[] X1 = new double[1];       

        /// <summary>
        /// 1切り出しの中心点情報(Y:左右回転方向
        /// </summary>
        public double[] Y1 = new double[1];       

        /// <summary>
        /// 1切り出しの中心点情報(Z:ズーム方向
        /// </summary>
        public double[] Z1 = new double[1];       

        /// <summary>
        /// 4切り出しの中心点情報(X:上下回転方向
        /// </summary>
        public double[] X4 = new double[4];       

        /// <summary>
        /// 4切り出しの中心点情報(Y:左右回転方向
        /// </summary>
        public double[] Y4 = new double[4];       

        /// <summary>
        /// 4切り出しの中心点情報(Z:ズーム方向
        /// </summary>
        public double[] Z4 = new double[4];       

        /// <summary>
        /// The crop centres as the LiveMonitorIP viewer (016) reads and writes them, by crop number
        /// 1-4 (index 0-3) whichever the crop mode: the 4-crop arrays, whose first entry serves one crop.
        /// </summary>
        public double[] X { get { return X4; } }
        public double[] Y { get { return Y4; } }
        public double[] Z { get { return Z4; } }

        public FishEyeCropPosData()
        {
        }

        /// <summary>
        /// The arrays are cloned, so later changes to the caller's arrays do not affect this
        /// object. Passing null for any array throws.
        /// </summary>
        public FishEyeCropPosData(DateTime saveTime, int type, double[] x1, double[] y1, double[] z1,
                                  double[] x4, double[] y4, double[] z4, double dp)
        {
            // playState is not set here and stays 0.
            this.SaveTime = saveTime;
            this.Type = type;
            // Array lengths are taken from the arguments, not from the 1- and 4-element defaults
            // of the parameterless constructor.
            this.X1 = (double[])x1.Clone();
            this.Y1 = (double[])y1.Clone();
            this.Z1 = (double[])z1.Clone();
            this.X4 = (double[])x4.Clone();
            this.Y4 = (double[])y4.Clone();
            this.Z4 = (double[])z4.Clone();
            this.DP = dp;
        }
    }
}
