/*
 * Keeps two in-memory catalogs, camera model entries (CameraData) and supported-camera index
 * entries (SupportCameraData), and answers lookups that join them through ModelName. Callers fill
 * the two public lists; nothing here loads or sorts them. Every search is a linear scan in which
 * the first match in list order wins, and a miss yields null, 0 or false rather than an exception.
 * Support indexes fall into numeric bands. The lookups treat 20001 and above as the
 * face-recognition band and pair those indexes with CameraData entries whose FaceAlm is 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// CameraData.xmlのデータ保持用一覧クラス
    /// </summary>
    public class PropEditorCameraData
    {
        /// <summary>
        /// カメラの[Index]の範囲を保持
        /// IndexRange:1-10000    カメラ入力用
        /// IndexRange:10001-20000 検出のみ
        /// IndexRange:20001-30000 顔認識
        /// </summary>
        public enum IndexRange
        {
            /// <summary>
            /// Three adjacent inclusive bands of 10000 each; the static Is...Index methods at the
            /// end each test a value against one band, so e.g. 15000 passes only IsDetectOnlyIndex.
            /// </summary>
            EnableEntry_Min = 1,
            EnableEntry_Max = 10000,          //入力
            DetectOnly_Min = 10001,
            DetectOnly_Max = 20000,           //検出のみ
            FaceAlm_Min = 20001,
            FaceAlm_Max = 30000               //顔認識
        }

        /// <summary>
        /// デバイスアイコンID
        /// </summary>
        private const int ICONID_MICROPHONE = 23;   // マイク

        /// <summary>
        /// CameraData.xmlデータ格納用オブジェクト
        /// </summary>
        public List<CameraData> CamDataList { get; set; }

        /// <summary>
        /// SupportCamera.xmlデータ格納用オブジェクト
        /// </summary>
        public List<SupportCameraData> SupportCamDataList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PropEditorCameraData()
        {
            // Both lists start empty, so every search returns its miss value until a caller adds
            // entries.
            CamDataList = new List<CameraData>();
            SupportCamDataList = new List<SupportCameraData>();
        }

        /// <summary>
        /// CameraData情報検索
        /// </summary>
        /// <param name="modelID">モデルID</param>
        /// <returns></returns>
        public CameraData SearchCameraData(int modelID)
        {
            // Returns the first entry whose ModelID equals modelID, or null when none does; if the
            // list holds duplicates, the later ones are never reached.
            CameraData[] camData = CamDataList.Where(
                        (data) =>
                        {
                            return (data.ModelID == modelID);
                        }).ToArray();

            if (camData.Count() <= 0)
                return null;

            return camData[0];
        }

        /// <summary>
        /// SupportCamIndex検索
        /// </summary>
        /// <param name="modelID">モデルID</param>
        /// <returns>SupportCamera.xmlで定義するIndex</returns>
        public int SearchSupportCamIndex(int modelID)
        {
            int ret = 0;

            // Resolves the model first so its ModelName and FaceAlm can drive the name-based
            // overload; an unknown modelID stops here with 0.
            CameraData camData = this.SearchCameraData(modelID);

            if (camData == null)
                return ret;

            ret = SearchSupportCamIndex(camData.ModelName, camData.FaceAlm);

            return ret;
        }

        /// <summary>
        /// SupportCamIndex検索
        /// </summary>
        /// <param name="modelName">モデル名</param>
        /// <param name="faceAlm">顔認識フラグ</param>
        /// <returns>SupportCamera.xmlで定義するIndex</returns>
        public int SearchSupportCamIndex(string modelName, int faceAlm)
        {
            // 0 is the miss value, returned when no support entry has this name or none of them
            // lies in the wanted band.
            int ret = 0;

            // SupportCameraは顔/非顔カメラで異なるIndex値だが、
            // Resolutionは同一数値が設定されている
            SupportCameraData[] supportData = SupportCamDataList.Where((data) =>
            {
                // The name match uses string equality, so it is exact and case-sensitive.
                return (data.ModelName == modelName);
            }).ToArray();

            if (supportData.Count() > 0)
            {
                // 20001以上のIndexは顔認識モデル
                foreach (SupportCameraData index in supportData)
                {
                    //非顔認識カメラ
                    if (faceAlm == 0)
                    {
                        // faceAlm 0 takes the first entry below 20001; e.g. with entries 105 and
                        // 20105 for the same name, faceAlm 0 yields 105.
                        if (index.Index >= 20001)
                            continue;

                        ret = index.Index;
                        break;
                    }
                    //顔認識カメラ
                    else
                    {
                        // Any nonzero faceAlm lands in this branch and takes the first entry at or
                        // above 20001; with the entries above, faceAlm 1 yields 20105.
                        if (index.Index >= 20001)
                        {
                            ret = index.Index;
                            break;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// SupportCamera情報取得
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public SupportCameraData SearchSupportCam(int index)
        {
            // Exact Index lookup that returns the first entry with that Index, or null.
            SupportCameraData[] supportData = SupportCamDataList.Where((data) =>
            {
                return (data.Index == index);
            }).ToArray();

            if (supportData.Count() > 0)
                return supportData[0];

            return null;
        }

        /// <summary>
        /// CameraData情報検索
        /// </summary>
        /// <param name="index">SupportCamera.xmlで定義するIndex</param>
        /// <param name="compression">圧縮形式 Defaultは"H.264"</param>
        /// <returns></returns>
        public CameraData SearchCameraData(int index, string compression)
        {
            // CameraData.xmlのModelNameはSupportCamera.xmlと同一
            // ModelNameでSupportCamera.xmlから該当情報を検索
            SupportCameraData supportData = SearchSupportCam(index);

            // An index absent from SupportCamDataList gives null before CameraData is scanned.
            if (supportData == null)
                return null;

            int faceAlmFlg = 0;
            // Only the lower bound is tested, so any index from 20001 upward asks for an entry
            // with FaceAlm 1.
            if (index >= 20001)
                faceAlmFlg = 1;

            // All three fields must match: the support entry's ModelName, the compression string
            // exactly as passed, and the FaceAlm flag derived from the index. e.g. index 20105
            // whose support entry names model X finds the first X entry with this compression and
            // FaceAlm 1.
            CameraData[] camData = CamDataList.Where(
                        (data) =>
                        {
                            //20160602 顔/非顔カメラ共通で同じ setup番号を利用して設定している為、カメラモデル情報も分ける
                            return (data.ModelName == supportData.ModelName &&
                                    data.Compression == compression &&
                                    data.FaceAlm == faceAlmFlg);
                        }).ToArray();

            if (camData.Count() > 0)
                return camData[0];

            return null;
        }


        /// <summary>
        /// マイクフォームカメラか判定
        /// </summary>
        /// <param name="index">SupportCamera.xmlで定義するIndex</param>
        /// <returns></returns>
        public bool IsMicrophoneFormIndex(int index)
        {
            // Maps the support index to a model name, then checks the icon of the first CameraData
            // entry with that name; an unknown index or name gives false.
            SupportCameraData supportData = SearchSupportCam(index);

            if(supportData == null)
                return false;

            // Matches on ModelName alone, so the first entry wins whatever its Compression or
            // FaceAlm.
            CameraData[] camData = CamDataList.Where(
                        (data) =>
                        {
                            return (data.ModelName == supportData.ModelName);
                        }).ToArray();

            if (camData.Count() <= 0)
                return false;

            // An Icon equal to ICONID_MICROPHONE (23) is what makes the result true.
            if (camData[0].Icon == ICONID_MICROPHONE)
                return true;

            return false;
        }

        /// <summary>
        /// マイクフォームカメラか判定
        /// </summary>
        /// <param name="modelID">CameraData.xmlで定義するModelID</param>
        /// <returns></returns>
        public bool IsMicrophoneFormModelID(int modelID)
        {
            // Same icon test as IsMicrophoneFormIndex, but reached directly by ModelID; the first
            // entry with that ModelID decides.
            CameraData[] camData = CamDataList.Where(
                        (data) =>
                        {
                            return (data.ModelID == modelID);
                        }).ToArray();

            if (camData.Count() <= 0)
                return false;

            if (camData[0].Icon == ICONID_MICROPHONE)
                return true;

            return false;
        }

        /// <summary>
        /// 指定カメラの顔認識カメラ型番のモデルIDを返す
        /// </summary>
        /// <param name="modelID"></param>
        /// <returns></returns>
        public int Convert_NormalCamToFaceCam(int modelID)
        {
            // ModelNameで顔認識/非顔認識カメラを判定
            CameraData camData = this.SearchCameraData(modelID);

            // An unknown modelID yields 0, the same value returned when no face variant exists.
            if (camData == null)
                return 0;

            // 顔認識モデル&同一カメラ型番

            // 顔/非顔でCompressionは同一のものを選択、Iconの違いは吸収する
            // ※それ以外の項目に違いが不明な為
            CameraData[] camData2 = CamDataList.Where(
                        (data) =>
                        {
                            // Matches on ModelName and FaceAlm 1 only; Compression is not
                            // compared. If modelID is already a face model, the first face entry
                            // of that name is returned, which may be the input itself.
                            return (data.ModelName == camData.ModelName && data.FaceAlm == 1);
                        }).ToArray();

            if (camData2.Count() <= 0)
                return 0;

            return camData2[0].ModelID;
        }

        /// <summary>
        /// 顔認識カメラの非顔認識型番のモデルIDを返す
        /// </summary>
        /// <param name="modelID"></param>
        /// <returns></returns>
        public int Convert_FaceCamToNormalCam(int modelID)
        {
            // Mirrors Convert_NormalCamToFaceCam: resolves the model, then returns the ModelID of
            // the first same-name entry with FaceAlm 0, or 0 when either step misses.
            CameraData camData = this.SearchCameraData(modelID);

            if (camData == null)
                return 0;

            // 非顔認識モデル&同一カメラ型番
            // 顔/非顔でCompressionは同一のものを選択、Iconの違いは吸収する
            // ※それ以外の項目に違いが不明な為
            CameraData[] camData2 = CamDataList.Where(
                        (data) =>
                        {
                            return (data.ModelName == camData.ModelName && data.FaceAlm == 0);
                        }).ToArray();

            if (camData2.Count() <= 0)
                return 0;

            return camData2[0].ModelID;
        }

        /// <summary>
        /// エントリーカメラ可否
        /// </summary>
        /// <param name="index">indexNo</param>
        /// <returns>true：エントリー可 false：エントリー不可</returns>
        public static bool IsEnableEntryIndex(int index)
        {
            // Bounds are inclusive: 1 and 10000 pass, 0 and 10001 fail.
            if (index < (int)IndexRange.EnableEntry_Min || (int)IndexRange.EnableEntry_Max < index)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 検出のみカメラ可否
        /// </summary>
        /// <param name="index">indexNo</param>
        /// <returns>true：検出のみ false：それ以外</returns>
        public static bool IsDetectOnlyIndex(int index)
        {
            // Inclusive 10001 to 20000; e.g. 20000 passes and 20001 fails.
            if (index < (int)IndexRange.DetectOnly_Min || (int)IndexRange.DetectOnly_Max < index)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 顔認識カメラ可否
        /// </summary>
        /// <param name="index">indexNo</param>
        /// <returns>true：顔認識 false：それ以外</returns>
        public static bool IsFaceAlmIndex(int index)
        {
            // Inclusive 20001 to 30000; 30001 and above fail here.
            if (index < (int)IndexRange.FaceAlm_Min || (int)IndexRange.FaceAlm_Max < index)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// CameraData.xmlデータ格納用オブジェクト
    /// </summary>
    public class CameraData
    {
        /// <summary>
        /// CameraModel
        /// </summary>
        public int ModelID { get; set; }
        /// <summary>
        /// ModelName is the join key to SupportCameraData, and the searches compare it exactly.
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// Compression is compared as an exact string in SearchCameraData(int, string).
        /// </summary>
        public string Compression { get; set; }
        public string Resolution { get; set; }
        public int Rate { get; set; }
        public int Omni_mic { get; set; }
        /// <summary>
        /// Icon is compared with ICONID_MICROPHONE by both IsMicrophoneForm methods.
        /// </summary>
        public int Icon { get; set; }
        public int DefaultResol { get; set; }
        public int BrandID { get; set; }
        /// <summary>
        /// FaceAlm is tested against 0 and 1, and the search and conversion methods pick entries by
        /// it.
        /// </summary>
        public int FaceAlm { get; set; }

        public CameraData()
        {
            this.ModelID = 0;
            this.ModelName = string.Empty;
            this.Compression = string.Empty;
            // Resolution defaults to a constant from RecordingSettingDataClass and Rate to 6000;
            // every other field starts at 0 or an empty string.
            this.Resolution = RecordingSettingDataClass.FULL_RESOLUTION;
            this.Rate = 6000;
            this.Omni_mic = 0;
            this.Icon = 0;
            this.DefaultResol = 0;
            this.BrandID = 0;
            this.FaceAlm = 0;
        }
    }

    /// <summary>
    /// SupportCamera.xmlデータ格納用オブジェクト
    /// </summary>
    public class SupportCameraData
    {
        /// <summary>
        /// SupportCamera情報（DSP用情報）
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// ModelName joins an index entry to the CameraData entries with the same name.
        /// </summary>
        public string ModelName { get; set; }
        /// <summary>
        /// Compression here is an int, unlike the string on CameraData, and no search in this file
        /// reads it.
        /// </summary>
        public int Compression { get; set; }

        public SupportCameraData()
        {
            // Index 0 lies below every IndexRange band, so a default entry belongs to none of
            // them.
            this.Index = 0;
            this.ModelName = string.Empty;
            this.Compression = 0;
        }
    }
}
