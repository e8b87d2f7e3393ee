/*
 * Gives PC-MOR settings and operations to the video code. The global values are read once, when
 * the singleton is first created. Each camera's enable flag and learning times, and its mask
 * settings, are fetched from ASDB on every call through InvokeAsdb, which finds the remote method
 * by reflection and returns ref results in the argument array. StartPCMOR configures a video
 * control and starts initial learning, and the two Check methods test the image format and size.
 * Remote failures are logged and become defaults (false, 0, an empty list or -1) rather than
 * exceptions.
 */
using System;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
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

        /// <summary>
        /// Constants are read only here, so values changed after the first Instance access are not
        /// seen by this instance.
        /// </summary>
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
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops two threads that both saw null from each creating one.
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
            // Each call makes a remote ASDB request; a failed or unsuccessful lookup gives null,
            // which here means disabled.
            CameraModel camera = ReadCamera(cameraId);
            return camera != null && camera.PCMOREnableFlag;
        }

        /// <summary>カメラの通常学習の時間（未設定は 0）</summary>
        public int GetPCMORNormalLearn(int cameraId)
        {
            CameraModel camera = ReadCamera(cameraId);
            // Null from ReadCamera, whether the camera is unknown or the call failed, gives 0.
            return (camera == null) ? 0 : camera.PCMORNormalLearn;
        }

        /// <summary>カメラの初期学習の時間（未設定は 0）</summary>
        public int GetPCMORInitialLearn(int cameraId)
        {
            CameraModel camera = ReadCamera(cameraId);
            return (camera == null) ? 0 : camera.PCMORInitialLearn;
        }

        /// <summary>
        /// 映像コントロールの PCMORLearnStat の値: 学習終了は -1（016 LiveMonitorIP が「-1 なら MOR 文字列を消す」
        /// と同じ判定を両方の名前で書いている）。
        /// </summary>
        public enum PCMORLeanStat
        {
            PCMOR_End = -1,
        }

        /// <summary>PC-MOR の表示部品のタイトル ID: MOR 文字列は 4（016 が DeleteTitle(4) で消す）。</summary>
        public enum PCMORDispParts
        {
            MOR = 4,
        }

        /// <summary>
        /// PcMorFrameRate の値（設定アプリ 011 が学習時間の選択肢を 1、5、それ以外で分けるのと同じ番号）。
        /// </summary>
        public enum PCMORFrameRateMode
        {
            THIRTY = 1,
            SIX = 5,
        }

        /// <summary>
        /// PC-MOR で学習できる最大画面分割数: PC-MOR.xml の "PCMORMaxScreen"（011/017 の設定画面が同じキーで読む）。
        /// ファイルにキーがなければ 4（ImageAreaUC が「最大 4 なら 9 分割は対象外」と書いている値）。
        /// </summary>
        public int PcMorMaxScreen
        {
            get
            {
                string value;
                int max;
                // Read from PcMorInfoManager on each access; a missing key or a value such as
                // "abc" that isn't an integer falls back to 4.
                if (PcMorInfoManager.Instance.LineupList.TryGetValue("PCMORMaxScreen", out value) && int.TryParse(value, out max))
                {
                    return max;
                }
                return 4;
            }
        }

        /// <summary>
        /// PC-MOR に画像が渡るまでの待ち時間（ms）。値を書いたものがないので 1 秒（PC-MOR の入力の最低の
        /// フレームレート 15fps でも数フレーム届く長さ）。
        /// </summary>
        public int PC_MOR_GET_IMAGE_WAIT_TIME
        {
            get { return 1000; }
        }

        /// <summary>
        /// 映像コントロールで PC-MOR を動かす。learnStart が true なら初期学習を始める（false は画像の取り込みだけ）。
        /// </summary>
        /// <returns>0: 正常、それ以外: 映像コントロールの戻り値</returns>
        public int StartPCMOR(IVideoActiveX activeX, int cameraId, bool learnStart, int imageCount)
        {
            APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "PCMORComponent.StartPCMOR() camera=" + cameraId + " learn=" + learnStart + " screen=" + imageCount);
            // Without a control nothing is changed and -1 is returned.
            if (activeX == null)
            {
                return -1;
            }
            activeX.PcMorEnable = true;
            // PcMorFrameRate 1: 30fps、それ以外: 15fps
            activeX.PCMORInputFramerate = (PcMorFrameRate == 1) ? 30 : 15;
            // learnStart true passes 1 and false passes 0; a non-zero result or a capture-only
            // start ends here, so initial learning never starts after a failed mode change.
            int ret = activeX.SetMORMode(Convert.ToInt32(learnStart));
            if (ret != 0 || !learnStart)
            {
                return ret;
            }
            // The mode is marked in progress before StartMORInitialLearn is called, and that
            // call's result is returned as is.
            activeX.MORInitialLearnMode = PCMORInitialLearnModeEx.IN_PROGRESS;
            ret = activeX.StartMORInitialLearn();
            // 学習した解像度を覚えておく（入れ替えの検出用）
            activeX.prevMorLearnImageWidth = activeX.RawImageWidth;
            activeX.prevMorLearnImageHeight = activeX.RawImageHeight;
            return ret;
        }

        /// <summary>
        /// 受信画像のフォーマットが PC-MOR で扱えるか: 通常のカメラ画像（FishEyeReceiveMode &lt; 0）か
        /// 魚眼の全体画像（0）。切り出し・パノラマ済みの魚眼画像（1 以上）は扱えない。
        /// </summary>
        public bool CheckPCMORConditionFromImageFormat(IVideoActiveX activeX)
        {
            // Example: receive mode -1 or 0 gives true, and 1 or 2 gives false.
            return activeX != null && activeX.FishEyeReceiveMode <= 0;
        }

        /// <summary>
        /// 解像度が PC-MOR で扱えるか: 縦横とも 100 画素を超える（ImageAreaUC の初期学習の条件と同じ）。
        /// </summary>
        public bool CheckPCMORConditionFromResolution(IVideoActiveX activeX)
        {
            // Example: a 100 by 200 image is rejected because both sides must exceed 100, while
            // 101 by 101 passes.
            return activeX != null && activeX.RawImageWidth > 100 && activeX.RawImageHeight > 100;
        }

        /// <summary>
        /// 枠外テキスト: txtType 0 は空白、それ以外（1: カウントダウン）は学習中の表示。
        /// </summary>
        public string GetDispText(int txtType, string culture)
        {
            if (txtType == 0)
            {
                return string.Empty;
            }
            // Any culture starting with "ja", such as "ja-JP", gets Japanese; null or any other
            // culture gets English.
            return (culture != null && culture.StartsWith("ja")) ? "MOR 学習中" : "MOR learning";
        }

        /// <summary>カメラの PC-MOR マスク設定の一覧（ASDB の GetPCMORSettingData、読めなければ空）</summary>
        public System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.PCMORSettingModel> GetPcMorSettingModelList(int cameraId)
        {
            var list = new System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.PCMORSettingModel>();
            try
            {
                // The list goes in args[0] as a by-ref argument, and the reflection call writes
                // the remote result back into args, so args[0] is read instead of the local. The
                // remote call's return value is not checked.
                object[] args = new object[] { list, cameraId };
                InvokeAsdb("GetPCMORSettingData", args);
                list = args[0] as System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.PCMORSettingModel>;
            }
            catch (Exception ex)
            {
                APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "PCMORComponent ★マスク設定取得失敗 camera=" + cameraId + " ex=" + ex.Message);
            }
            // If args[0] came back as another type, the cast gave null and a new empty list is
            // returned; after an exception, the empty list made at the start is returned.
            return list ?? new System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.PCMORSettingModel>();
        }

        /// <summary>
        /// カメラの PC-MOR マスク設定を置き換える（ASDB の DeletePCMORSettingData のあと SetPCMORSettingData）:
        /// the main application's mask editor (009 PcMorRectEditControl) saves what it edited. Returns 0 on success.
        /// </summary>
        public int SetPcMorSettingModelList(int cameraId, System.Collections.Generic.List<Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.PCMORSettingModel> list)
        {
            try
            {
                // Deletion runs first, so a null or empty list leaves the camera with no mask
                // settings; a failed deletion (non-zero) skips saving and is returned.
                int ret = (int)InvokeAsdb("DeletePCMORSettingData", new object[] { cameraId });
                if (ret == 0 && list != null && list.Count > 0)
                {
                    ret = (int)InvokeAsdb("SetPCMORSettingData", new object[] { list });
                }
                return ret;
            }
            catch (Exception ex)
            {
                APLog.Print("Equipments.Common", APLog.LogLevel.Error, "PCMORComponent ★マスク設定保存失敗 camera=" + cameraId + " ex=" + ex.Message);
                // Any exception, including a missing remote method or a null result unboxed to
                // int, is logged and gives -1.
                return -1;
            }
        }

        private static CameraModel ReadCamera(int cameraId)
        {
            try
            {
                // The second slot starts null and receives the camera through the remote out or
                // ref parameter; it is used only when the call returns 0.
                object[] args = new object[] { cameraId, null };
                int ret = (int)InvokeAsdb("GetCameraInfo", args);
                return (ret == 0) ? args[1] as CameraModel : null;
            }
            catch (Exception ex)
            {
                APLog.Print("Equipments.Common", APLog.LogLevel.Debug, "PCMORComponent ★カメラ情報取得失敗 camera=" + cameraId + " ex=" + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// ASDB リモートオブジェクト（053 ASDBRemoteObject, not referenced here）のメソッドを呼ぶ: through
        /// reflection on the proxy, which carries ref arguments back in args (a dynamic call on a
        /// remoting proxy fails under Mono: the binder's expression trees are not serializable).
        /// </summary>
        private static object InvokeAsdb(string method, object[] args)
        {
            object asdb = RemoteObjectManager.Instance.GetRemoteObjectClient("ASDBRemoteObject");
            // Picks the first public method, in GetMethods order, whose name and parameter count
            // match and whose parameter types accept every non-null argument.
            foreach (System.Reflection.MethodInfo candidate in asdb.GetType().GetMethods())
            {
                System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
                if (candidate.Name != method || parameters.Length != args.Length)
                {
                    continue;
                }
                bool match = true;
                for (int i = 0; i < parameters.Length && match; i++)
                {
                    // A ref or out parameter's type is a by-ref type, so its element type is
                    // checked; a null argument matches any type, which lets null out slots
                    // through.
                    System.Type type = parameters[i].ParameterType.IsByRef ? parameters[i].ParameterType.GetElementType() : parameters[i].ParameterType;
                    match = args[i] == null || type.IsInstanceOfType(args[i]);
                }
                if (match)
                {
                    // MethodInfo.Invoke copies ref and out values back into args, which is how
                    // callers read the results.
                    return candidate.Invoke(asdb, args);
                }
            }
            // No matching overload; the callers' catch blocks log this and return their defaults.
            throw new MissingMethodException("ASDBRemoteObject", method);
        }

        private static int Constant(string key, int defaultValue)
        {
            // A missing key gives defaultValue; example: with no PcMorBeforeLearningTime key the
            // property is 60.
            return ConstantManager.Instance.CheckKey(key) ? ConstantManager.Instance.GetAsInt(key) : defaultValue;
        }
    }
}
