using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// PC-MOR（PCでの動体検知）の設定: 全体の設定は constants（aplxml\constants.xml）から、
    /// カメラごとの有効・学習時間は ASDB のカメラ情報（CameraModel）から読む。ASDB は
    /// リモートオブジェクト "ASDBRemoteObject" として呼ぶ（このアセンブリは DB の部品を参照しない）。
    /// </summary>
    public class PCMORComponent
    {
        private static readonly object _syncRoot = new object();
        private static PCMORComponent _instance;

        private PCMORComponent()
        {
            PCMORLearningTimefromSettingSoftware = Constant("LearnFromSettingSoftware", 0);
            PcMorAfterLearningTime = Constant("PcMorAfterLearningTime", 30);
            PcMorBeforeLearningTime = Constant("PcMorBeforeLearningTime", 60);
            PcMorFrameRate = Constant("PcMorFrameRate", 1);
            PC_MOR_CONTINUATION_LEARN_TIME = Constant("PcMorContinuationLearnTime", 30);
        }

        public static PCMORComponent Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new PCMORComponent();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>学習時間を設定ソフトのカメラごとの値にするか（1: する）</summary>
        public int PCMORLearningTimefromSettingSoftware { get; private set; }

        /// <summary>初期学習後の学習時間</summary>
        public int PcMorAfterLearningTime { get; private set; }

        /// <summary>初期学習の学習時間</summary>
        public int PcMorBeforeLearningTime { get; private set; }

        /// <summary>PC-MOR 中のデコードのフレームレートの指定（1: 30fps、それ以外: 15fps）</summary>
        public int PcMorFrameRate { get; private set; }

        /// <summary>継続学習の時間</summary>
        public int PC_MOR_CONTINUATION_LEARN_TIME { get; private set; }

        /// <summary>カメラで PC-MOR が有効か</summary>
        public bool GetPCMOREnable(int cameraId)
        {
            CameraModel camera = ReadCamera(cameraId);
            return camera != null && camera.PCMOREnableFlag;
        }

        /// <summary>カメラの通常学習の時間（未設定は 0）</summary>
        public int GetPCMORNormalLearn(int cameraId)
        {
            CameraModel camera = ReadCamera(cameraId);
            return (camera == null) ? 0 : camera.PCMORNormalLearn;
        }

        /// <summary>カメラの初期学習の時間（未設定は 0）</summary>
        public int GetPCMORInitialLearn(int cameraId)
        {
            CameraModel camera = ReadCamera(cameraId);
            return (camera == null) ? 0 : camera.PCMORInitialLearn;
        }

        private static CameraModel ReadCamera(int cameraId)
        {
            try
            {
                dynamic asdb = RemoteObjectManager.Instance.GetRemoteObjectClient("ASDBRemoteObject");
                CameraModel camera = null;
                int ret = asdb.GetCameraInfo(cameraId, ref camera);
                return (ret == 0) ? camera : null;
            }
            catch (Exception ex)
            {
                APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "PCMORComponent ★カメラ情報取得失敗 camera=" + cameraId + " ex=" + ex.Message);
                return null;
            }
        }

        private static int Constant(string key, int defaultValue)
        {
            return ConstantManager.Instance.CheckKey(key) ? ConstantManager.Instance.GetAsInt(key) : defaultValue;
        }
    }
}
