/*
 * Holds the camera model catalogue used by the device editor and answers lookups against it.
 * CamDataList holds CameraData entries keyed by model ID and name, while SupportCamDataList and
 * DetectCamDataList hold indexed SupportCameraData entries for registrable and detectable models;
 * the constructor leaves all three empty for callers to fill. Each search filters a list with LINQ
 * and takes the first match in list order, returning null or 0 when nothing matches, and several
 * chain through one another, such as model ID to model name to support index. Microphone checks
 * and normal/face model conversion also resolve through CamDataList by name, icon and FaceAlm
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// Device設定 カメラ情報
    /// </summary>
    public class PropEditorCameraData
    {
        /// <summary>
        /// The setters allow the lists to be replaced; the constructor makes all three empty, so
        /// the searches only see null if a caller assigns it.
        /// </summary>
        public List<CameraData> CamDataList { get; set; }                       // カメラ情報
        public List<SupportCameraData> SupportCamDataList { get; set; }         // 登録可能カメラ情報
        public List<SupportCameraData> DetectCamDataList { get; set; }          // 検出可能カメラ情報

        // Iconタイプ定義
        private const int ICONID_MICROPHONE = 23;

        public PropEditorCameraData()
        {
            SupportCamDataList = new List<SupportCameraData>();
            DetectCamDataList = new List<SupportCameraData>();
            this.CamDataList = new List<CameraData>();
        }

        /// <summary>
        /// カメラ情報検索 : Model設定情報を検索
        /// </summary>
        /// <param name="modelID">ModelID</param>
        /// <returns>カメラ情報</returns>
        public CameraData SearchCameraData(int modelID)
        {
            // Returns the first entry whose ModelID matches, in list order, or null; later entries
            // with the same ID are never reached.
            CameraData[] work = CamDataList.Where(data => data.ModelID == modelID).ToArray();
            if (work.Count() <= 0)
            {
                return null;
            }
            else
            {
                return work[0];
            }
        }

        /// <summary>
        /// サポートカメラ情報検索 : ModelIDから検索
        /// </summary>
        /// <param name="modelID">ModelID</param>
        /// <returns>サポートカメラ情報リスト番号</returns>
        public int SearchSupportCamIndex(int modelID)
        {
            // 0 is returned when the model ID is unknown or its name is not in SupportCamDataList,
            // and also when the matching entry's own Index is 0, so a result of 0 does not by
            // itself mean not found.
            int index = 0;
            CameraData camData = SearchCameraData(modelID);
            if (camData == null)
            {
                return index;
            }

            // Resolves ID to name through CamDataList, then name to index through the string
            // overload; for example, ID 12 named "A" with a support entry {Index 3, "A"} yields 3.
            index = SearchSupportCamIndex(camData.ModelName);
            return index;
        }

        /// <summary>
        /// サポートカメラ情報検索 : Model名称から検索
        /// </summary>
        /// <param name="modelName">Model名称</param>
        /// <returns>サポートカメラ情報リスト番号</returns>
        public int SearchSupportCamIndex(string modelName)
        {
            int index = 0;
            // Name matching is exact and case-sensitive, and the result is the entry's Index
            // property, not its position in the list.
            SupportCameraData[] searchData = SupportCamDataList.Where(data => data.ModelName == modelName).ToArray();
            if (searchData.Count() > 0)
            {
                index = searchData[0].Index;
            }

            return index;
        }

        /// <summary>
        /// 検出カメラ情報検索 : Model名称から検索
        /// </summary>
        /// <param name="modelName">モデル名</param>
        /// <returns>検出カメラ情報リスト番号</returns>
        public int SearchDetectCamIndex(string modelName)
        {
            int index = 0;
            // Same rule as SearchSupportCamIndex(string), applied to DetectCamDataList.
            SupportCameraData[] searchData = DetectCamDataList.Where(data => data.ModelName == modelName).ToArray();
            if (searchData.Count() > 0)
            {
                index = searchData[0].Index;
            }

            return index;
        }

        /// <summary>
        /// サポートカメラ取得 : リスト番号からサポートカメラ取得
        /// </summary>
        /// <param name="index">リスト番号</param>
        /// <returns>サポートカメラ情報</returns>
        public SupportCameraData SearchSupportCam(int index)
        {
            // Matches on the Index property, the value SearchSupportCamIndex returns, so an index
            // obtained there leads back to the first entry carrying it; returns null when none
            // does.
            SupportCameraData[] searchData = SupportCamDataList.Where(data => data.Index == index).ToArray();
            if (searchData.Count() > 0)
            {
                return searchData[0];
            }

            return null;
        }

        /// <summary>
        /// 検出カメラ取得 : リスト番号から検出カメラ取得
        /// </summary>
        /// <param name="index">リスト番号</param>
        /// <returns>検出カメラ情報</returns>
        public SupportCameraData SearchDetectCam(int index)
        {
            SupportCameraData[] searchData = DetectCamDataList.Where(data => data.Index == index).ToArray();
            if (searchData.Count() > 0)
            {
                return searchData[0];
            }

            return null;
        }

        /// <summary>
        /// カメラ情報検索 : Model設定情報を検索
        /// </summary>
        /// <param name="modelName">Model名称</param>
        /// <returns>カメラ情報</returns>
        public CameraData[] SearchCameraData(String modelName)
        {
            // Unlike the int overload, this is a case-sensitive substring match that returns every
            // hit, e.g. "AB" matches both "AB-1" and "XAB"; with no hit it returns null, not an
            // empty array.
            CameraData[] work = CamDataList.Where(data => data.ModelName.Contains(modelName)).ToArray();
            if (work.Count() > 0)
            {
                return work;
            }
            return null;
        }

        /// <summary>
        /// カメラ情報検索 : Model設定情報を検索
        /// </summary>
        /// <param name="modelName">Model名称</param>
        /// <param name="compression">圧縮方式</param>
        /// <returns>カメラ情報</returns>
        public CameraData SearchCameraData(string modelName, string compression)
        {
            // The model name is a substring match and the compression an exact string match
            // against CameraData.Compression; the first hit in list order wins.
            CameraData[] work = CamDataList.Where(data => data.ModelName.Contains(modelName) && data.Compression == compression).ToArray();
            if (work.Count() > 0)
            {
                return work[0];
            }
            return null;
        }

        /// <summary>
        /// 指定リスト番号がマイクモデルかチェック(index番号付与)
        /// </summary>
        public bool IsMicrophoneFormIndex(int index)
        {
            // Supportカメラ情報を取得
            SupportCameraData supportData = SearchSupportCam(index);
            // Goes from index to SupportCameraData, then to the first CamDataList entry with
            // exactly the same name, then to its icon; a miss at either lookup gives false.
            if (supportData == null)
            {
                return false;
            }

            // Icon情報取得
            CameraData[] work = CamDataList.Where(data => data.ModelName == supportData.ModelName).ToArray();
            // With no catalogue entry of that name the model counts as not a microphone; otherwise
            // only the first match's Icon is compared with ICONID_MICROPHONE.
            if (work.Count() <= 0)
            {
                return false;
            }

            // アイコン番号がマイクモデルはtrue
            if (work[0].Icon == ICONID_MICROPHONE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定リスト番号がマイクモデルかチェック(modelID番号付与)
        /// </summary>
        public bool IsMicrophoneFormModelID(int modelID)
        {
            // Icon情報取得
            CameraData[] work = CamDataList.Where(data => data.ModelID == modelID).ToArray();
            // Same icon test as IsMicrophoneFormIndex, but keyed directly on ModelID and again
            // using only the first match.
            if (work.Count() <= 0)
            {
                return false;
            }

            // アイコン番号がマイクモデルはtrue
            if (work[0].Icon == ICONID_MICROPHONE)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通常モデルから顔認識モデル変換
        /// </summary>
        public int Convert_NormalCamToFaceCam(int modelID)
        {
            // モデル情報を取得
            CameraData camData = SearchCameraData(modelID);
            // Returns 0 when the ID is unknown or no entry with the same name has FaceAlm 1.
            // Example: with ID 5 "X" FaceAlm 0 and ID 6 "X" FaceAlm 1, passing 5 gives 6, and
            // passing 6 also gives 6.
            if (camData == null)
            {
                return 0;
            }

            // 顔認識モデル取得
            CameraData[] work = CamDataList.Where(data => (data.ModelName == camData.ModelName && data.FaceAlm == 1)).ToArray();
            if (work.Count() <= 0)
            {
                return 0;
            }

            // 一つしかない
            return work[0].ModelID;
        }

        /// <summary>
        /// 顔認識モデルから通常モデル変換
        /// </summary>
        public int Convert_FaceCamToNormalCam(int modelID)
        {
            // モデル情報を取得
            CameraData camData = SearchCameraData(modelID);
            // Mirror of the face conversion using FaceAlm 0: with the same two entries, 6 gives 5
            // and 5 gives 5; 0 means the ID or a normal counterpart was not found.
            if (camData == null)
            {
                return 0;
            }

            // 通常モデル取得
            CameraData[] work = CamDataList.Where(data => (data.ModelName == camData.ModelName && data.FaceAlm == 0)).ToArray();
            if (work.Count() <= 0)
            {
                return 0;
            }

            // 一つしかない
            return work[0].ModelID;
        }

        /// <summary>
        /// モデルIDからカメラ情報取得
        /// </summary>
        public CameraData GetCameraCatalogNameFromModelID(int modelID)
        {
            // カメラデータ取得
            CameraData[] work = CamDataList.Where(data => data.ModelID == modelID).ToArray();
            // Gives the same result as SearchCameraData(int): the first ModelID match in list
            // order, or null.
            if (work.Count() <= 0)
            {
                return null;
            }

            // 検出された最初の１台を返す
            return work[0];
        }
    }

    /// <summary>
    /// カメラ情報
    /// </summary>
    public class CameraData
    {
        public int ModelID { get; set; }            // モデルID
        public string ModelName { get; set; }       // モデル名称
        public string Compression { get; set; }     // 圧縮
        public string Resolution { get; set; }      // 解像度
        public int Rate { get; set; }               // レート
        public int Omni_mic { get; set; }           // オムニマイク
        public int Icon { get; set; }               // アイコン
        public int DefaultResol { get; set; }       // デフォルト解像度
        public int OnlyDetect { get; set; }         // 検出専用
        public int FaceAlm { get; set; }            // 顔認識モデル

        /// <summary>
        /// OnlyDetect starts at 1 while every other numeric field starts at 0 and every string as
        /// empty.
        /// </summary>
        public CameraData()
        {
            this.ModelID = 0;
            this.ModelName = String.Empty;
            this.Compression = String.Empty;
            this.Resolution = String.Empty;
            this.Rate = 0;
            this.Omni_mic = 0;
            this.Icon = 0;
            this.DefaultResol = 0;
            this.OnlyDetect = 1;
            this.FaceAlm = 0;
        }
    }

    /// <summary>
    /// サポートカメラ情報
    /// </summary>
    public class SupportCameraData
    {
        public int Index { get; set; }              // リスト番号
        public string ModelName { get; set; }       // モデル名称
        /// <summary>
        /// Compression is an int code here but a string in CameraData, so it cannot be passed as-is
        /// to the string-based SearchCameraData overload.
        /// </summary>
        public int Compression { get; set; }        // 圧縮方式情報 0：MPEG4、1：JPEG、2：H264

        public SupportCameraData()
        {
            Index = 0;
            ModelName = string.Empty;
            Compression = 0;
        }
    }

    /// <summary>
    /// 登録済カメラ情報
    /// </summary>
    public class RegistCameraData
    {
        public int Index { get; set; }              // リスト番号
        public int ModelID { get; set; }            // モデルID
        public string ModelName { get; set; }       // モデル名称
        public int Compression { get; set; }        // 圧縮方式　0：MPEG4、1：JPEG、2：H.264
        public string Address { get; set; }         // IPアドレス
        public string UserName { get; set; }        // ユーザー名
        public string Password { get; set; }        // パスワード
        public int PortNo { get; set; }             // ポート番号
        public int Resolution { get; set; }         // 解像度
        public int Rate { get; set; }               // レート
        public int Quality { get; set; }            // 画質
        public int Audio { get; set; }              // 音声
        public int Schedule { get; set; }           // スケジュール設定(通常録画)

        /// <summary>
        /// PortNo defaults to 80; all other numbers start at 0 and the strings as empty.
        /// </summary>
        public RegistCameraData()
        {
            Index = 0;
            ModelID = 0;
            ModelName = string.Empty;
            Compression = 0;
            Address = string.Empty;
            UserName = string.Empty;
            Password = string.Empty;
            PortNo = 80;
            Resolution = 0;
            Rate = 0;
            Quality = 0;
            Audio = 0;
            Schedule = 0;
        }
    }
}
