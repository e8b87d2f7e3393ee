/*
 * Loads five camera-setting XML files once into a lazily created singleton and answers lookups on
 * them. A lookup finds the configuration a camera model uses for a compression method, stream and
 * resolution, then the resolution, frame-rate, quality, bitrate and image-pattern data that
 * configuration points to. Most public lookups first swap an unknown model for a known base model,
 * resolve a configuration through GetConfig and GetConfigBase with an etc-category fallback, and
 * then follow its type ids into the other files. Recorder queries go to
 * RecorderSettingManager.Instance and are mapped back onto the resolution list held here. Lookup
 * failures are logged, some also through ShowInvalidMessage, and are mostly reported as null, -1,
 * 0, false or an empty info object.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// カメラ設定管理クラス
    /// </summary>
    public class CameraSettingManager
    {
        /// <summary> その他のカテゴリ名称 </summary>
        private const string CATEGORY_ETC = "その他";
        /// <summary> ログメッセージタイトル </summary>
        private const string LOG_MSG_TITLE = "CameraSettingXMLData";
        /// <summary> ログメッセージ </summary>
        private const string LOG_MSG_ERROR_FILEEXISTS = "File does not exist:";
        /// <summary>
        /// Logged with a backslash and a file name when the matching field is still null because
        /// Load found no such file. The field stays null for the life of the instance, so every
        /// later lookup on it logs this again.
        /// </summary>
        private const string LOG_MSG_ERROR_FILEUNREAD = "File unread - filename:";
        private const string LOG_MSG_ERROR_FILENAME = " filename=";
        private const string LOG_MSG_ERROR_PARAMETERILLEGAL = "Parameter illegal:";
        /// <summary>
        /// Call sites build log text as a fragment, then this separator with key=value pairs, then
        /// LOG_MSG_ERROR_FILENAME and a backslash-prefixed file name, for example "No target rate
        /// data - param:value=30 filename=\CameraSetting.xml".
        /// </summary>
        private const string LOG_MSG_ERROR_PARAMETER = " - param:";
        private const string LOG_MSG_ERROR_NOCAMERACATEGORY = "No target category";
        private const string LOG_MSG_ERROR_NOETCCATEGORY = "No etc category";
        private const string LOG_MSG_ERROR_NOOTHERCATEGORY = "No other category";
        private const string LOG_MSG_ERROR_NOTARGETCAMERADATA = "No target camera data";
        private const string LOG_MSG_ERROR_NOTARGETMODELDATA = "No target model data";
        private const string LOG_MSG_ERROR_NOETCCAMERATDATA = "No etc camera data";
        private const string LOG_MSG_ERROR_NOTARGETCOMPDATA = "No target comp data";
        private const string LOG_MSG_ERROR_NOETCTARGETCOMPDATA = "No etc comp data";
        private const string LOG_MSG_ERROR_NOTARGETRECORDINGDATA = "No target recording data";
        private const string LOG_MSG_ERROR_NOTARGETCOMPLISTDATA = "No target complist data";
        /// <summary>
        /// Logged at Debug level after GetCompListEtc or GetConfigBase has fallen back to the etc
        /// category's settings, so that fallback is not recorded as an error.
        /// </summary>
        private const string LOG_MSG_WARNING_GETETCDATA = "Get Etc data";
        private const string LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA = "No target resolution data";
        private const string LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA = "No default resolution data";
        private const string LOG_MSG_ERROR_NORECPARAMETERTABLE = "No recparametertable data";
        private const string LOG_MSG_ERROR_NOTARGETRECPARAMETER = "No target recparameter data";
        private const string LOG_MSG_ERROR_NORECPARAMETER = "No recparameter data";
        private const string LOG_MSG_ERROR_NORESOLUTIONLIST = "No resolutionlist data";
        private const string LOG_MSG_ERROR_NORESOLUTION = "No resolution data";
        private const string LOG_MSG_ERROR_NORECORDERRESOLUTION = "No recorder resolution data";
        private const string LOG_MSG_ERROR_NO_IMAGEPATTERN = "No imagepattern data";

        private const string LOG_MSG_ERROR_NOTARGETBITRATETABLE = "No target bitrate table";
        private const string LOG_MSG_ERROR_NOTARGETBITRATEDATA = "No target bitrate data";
        private const string LOG_MSG_ERROR_NOTARGETRATEDATA = "No target rate data";
        private const string LOG_MSG_ERROR_NODEFAULTRATEDATA = "No default rate data";
        private const string LOG_MSG_ERROR_NORATELISTDATA = "No ratelist data";
        private const string LOG_MSG_ERROR_NOTARGETQUALITYDATA = "No target quality data";
        private const string LOG_MSG_ERROR_NODEFAULTQUALITYDATA = "No default quality data";
        private const string LOG_MSG_ERROR_NOREQUALITYLIST = "No qualitylist data";
        private const string LOG_MSG_ERROR_NOQUALITY = "No quality data";


        /// <summary>
        /// The five camera names serve twice: the Read methods append them to
        /// ConstantManager.GetApplicationXmlPath() to build the path, and log and
        /// ShowInvalidMessage text cites them. The two recorder names are never passed to a Read
        /// method here.
        /// </summary>
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING = "CameraSetting.xml";
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION = "CameraSettingResolution.xml";
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE = "CameraSettingRate.xml";
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY = "CameraSettingQuality.xml";
        private const string LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE = "CameraSettingBitrate.xml";
        private const string LOG_MSG_FILE_NAME_RECORDER_SETTING = "RecorderSetting.xml";
        private const string LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION = "RecorderSettingResolution.xml";

        /// <summary> カメラ設定インスタンスです。 </summary>
        public static CameraSettingManager _CameraSettingManager = null;
        /// <summary> 排他用オブジェクト </summary>
        private static object _syncRoot = new object();

        /// <summary> カメラ設定データ </summary>
        private CameraSetting _CameraSetting;
        /// <summary> カメラ解像度設定データ </summary>
        private CameraSettingResolution _CameraSettingResolution;
        /// <summary> カメラフレームレート設定データ </summary>
        private CameraSettingRate _CameraSettingRate;
        /// <summary> カメラ画質設定データ</summary>
        private CameraSettingQuality _CameraSettingQuality;
        /// <summary> カメラビットレート設定データ</summary>
        private CameraSettingBitrate _CameraSettingBitrate;

        //コンストラクタ
        private CameraSettingManager()
        {
            // All five files are read inside the private constructor, so the first Instance or
            // Initialize call pays the file I/O. A missing file only leaves its field null, but
            // malformed XML makes Deserialize throw out of the constructor, and the singleton
            // stays unset.
            this.Load();
        }

        /// <summary>
        /// Collects every model listed under any category, walking categories in file order and
        /// using each category's first settings list. Union merges each settings group into the
        /// running list and drops entries that compare equal under model's default equality, so
        /// first-seen order is kept.
        /// </summary>
        public List<model> GetAllCameraModel()
        {
            List<model> ret = new List<model>();

            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                // Returns an empty list rather than null when CameraSetting.xml was not loaded, so
                // callers can enumerate the result without a null test.
                return ret;
            }

            foreach (category cat in _CameraSetting.categorylist.category)
            {
                // Where(...).DefaultIfEmpty(null).First() is this file's idiom for "first match or
                // null", and it recurs in every lookup below. Only the first camsettinglist with
                // this category id is used, so a second list for the same category is never read.
                camsettinglist list = _CameraSetting.camsettinglist.Where(prm => prm.category == cat.id).DefaultIfEmpty(null).First();
                if (list == null)
                {
                    // Here a category with no settings list is logged and skipped. GetCompList,
                    // CheckH265Function, GetCategory and GetConfigBase instead end their whole
                    // search at such a category.
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "category=" + cat.id.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    continue;
                }
                foreach (camsetting settinglist in list.settinglist)
                {
                    // Union returns a new sequence each time and ToList rebuilds the list, so with
                    // N settings groups the merged list is rebuilt N times. Duplicates across
                    // groups collapse into their first occurrence.
                    ret = ret.Union(settinglist.modellist.model).ToList();
                }
            }

            return ret;
        }

        /// <summary>
        /// インスタンスを作成する。
        /// </summary>
        public static void Initialize()
        {
            // Double-checked locking. The unlocked test skips the lock once the instance exists.
            // The second test inside the lock stops two threads that both saw null from each
            // constructing the manager and loading the files twice. Because the field is public,
            // code elsewhere can also read or replace it directly.
            if (_CameraSettingManager == null)
            {
                lock (_syncRoot)
                {
                    if (_CameraSettingManager == null)
                    {
                        // If the constructor throws, for example on malformed XML, the field stays
                        // null, and the next Initialize call tries the whole load again.
                        _CameraSettingManager = new CameraSettingManager();
                    }
                }
            }
        }

        /// <summary>
        /// インスタンスを取得する。
        /// </summary>
        public static CameraSettingManager Instance
        {
            get
            {
                // Creates the singleton on first access. Initialize repeats the null test under
                // the lock, so concurrent first reads still get a single instance.
                if (_CameraSettingManager == null)
                {
                    Initialize();
                }

                return _CameraSettingManager;
            }
        }

        /// <summary>
        /// 指定した解像度の録画ﾊﾟﾗﾒｰﾀを取得する。
        /// </summary>
        public recparameter GetRecParamByWidthAndHeight(int recorder, int width, int height, string version)
        {
            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            int resolutionId = 0;
            // Finds the resolution id by exact width and height, and the first listed entry with
            // both values wins. When none matches, the id stays 0 and is still passed on, so the
            // recorder lookup runs for resolution id 0 rather than this method returning null.
            resolution singleReso = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.width == width).Where(prm => prm.height == height).DefaultIfEmpty(null).First();
            if (singleReso != null)
            {
                resolutionId = singleReso.id;
            }
            else
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
            }

            // GetRecParamResolutionId asks RecorderSettingManager for this recorder's parameter at
            // this resolution id and version, and adds the logging when that comes back null.
            return GetRecParamResolutionId(recorder, resolutionId, version);
        }

        /// <summary>
        /// 指定した解像度の解像度IDを取得する。
        /// </summary>
        public int GetRecParamByWidthAndHeight(int width, int height)
        {
            // This overload only converts a size to a resolution id. It returns 0 both when
            // CameraSettingResolution.xml is not loaded and when no entry has exactly this size;
            // for example 1920x1080 with no such entry gives 0.
            int ret = 0;
            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return ret;
            }

            int resolutionId = 0;
            resolution singleReso = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.width == width).Where(prm => prm.height == height).DefaultIfEmpty(null).First();
            if (singleReso != null)
            {
                resolutionId = singleReso.id;
            }
            else
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
            }

            return resolutionId;
        }

        /// <summary>
        /// 指定した解像度IDの録画ﾊﾟﾗﾒｰﾀを取得する。
        /// </summary>
        public recparameter GetRecParamResolutionId(int recorder, int resolutionid,string version)
        {
            // The parameter table comes from the recorder settings. This method only adds logging
            // around RecorderSettingManager.Instance, and its log line cites
            // CameraSettingResolution.xml as the file.
            recparameter param = RecorderSettingManager.Instance.GetRecParameterByResolutionId(recorder, resolutionid, version);
            if (param == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRECPARAMETER + LOG_MSG_ERROR_PARAMETER + "resolutionid=" + resolutionid.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return null;
            }
            return param;
        }

        /// <summary>
        /// 指定した録画IDの録画ﾊﾟﾗﾒｰﾀを取得する。
        /// </summary>
        public recparameter GetRecParamRecId(int recorder, int recid, string version)
        {
            // Same as GetRecParamResolutionId, but keyed by recording id. The versionless overload
            // at the end of the class calls this with NewestRecorderVersion.
            recparameter param = RecorderSettingManager.Instance.GetRecParameterByRecId(recorder, recid, version);
            if (param == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRECPARAMETER + LOG_MSG_ERROR_PARAMETER + "recid=" + recid.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return null;
            }
            return param;
        }

        /// <summary>
        /// 指定した画質IDの画質ﾃﾞｰﾀを取得する。
        /// </summary>
        public quality GetQualityByID(int id)
        {
            // CheckReadQuality confirms the file, its qualitylist and its quality array are all
            // present, so the Where below never runs on a null list.
            if (!(this.CheckReadQuality()))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                return null;
            }

            // Matches on quality id, and the first entry with that id wins. A missing id yields
            // null after logging, the same value as the unread-file path.
            quality retQuality = _CameraSettingQuality.qualitylist.quality.Where(prm => prm.id == id).DefaultIfEmpty(null).First();
            if (retQuality == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETQUALITYDATA + LOG_MSG_ERROR_PARAMETER + "id=" + id.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                return null;
            }

            return retQuality;
        }

        /// <summary>
        /// 全画質ﾃﾞｰﾀを取得する。
        /// </summary>
        public qualitylist GetAllQuality()
        {
            if (!(this.CheckReadQuality()))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                return null;
            }

            // Returns the loaded qualitylist object itself, so every caller and every later lookup
            // share the same instance.
            return _CameraSettingQuality.qualitylist;
        }

        /// <summary>
        /// 指定した解像度IDの解像度ﾃﾞｰﾀを取得する。
        /// </summary>
        public resolution GetResolutionByID(int id)
        {
            // Unlike most lookups here, this one also raises ShowInvalidMessage, both for an
            // unread file and for an unknown id. It cites CameraSetting.xml together with the
            // requested resolutionId.
            if (!(this.CheckReadResolution()))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "resolutionId=" + id);
                return null;
            }

            resolution retResoluion = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == id).DefaultIfEmpty(null).First();
            if (retResoluion == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "id=" + id.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "resolutionId=" + id);
                return null;
            }

            return retResoluion;
        }

        /// <summary>
        /// 全解像度ﾃﾞｰﾀを取得する。
        /// </summary>
        public resolutionlist GetAllResorution()
        {
            if (!(this.CheckReadResolution()))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            // Returns the shared resolutionlist reference from the loaded file, after
            // CheckReadResolution has verified the list and its array exist.
            return _CameraSettingResolution.resolutionlist;
        }

        /// <summary>
        /// 指定した機種の録画画像方式ﾃﾞｰﾀを取得する。
        /// </summary>
        public int GetImagePattern(string model, int comp, int resolutionId, ref int defResolutionID, configration config = null,string baseModel = null, int stream = 0)
        {
            // This base-model swap opens most public lookups. The given model is kept when
            // ContainsCamera finds it, and is replaced by baseModel only when the model is unknown
            // and baseModel is known. ContainsCamera returns false for null or empty text, so a
            // null baseModel never replaces anything.
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp.ToString(), "resolutionId=" + resolutionId.ToString());
                // Every early return gives -1 and leaves defResolutionID as the caller passed it,
                // because it is assigned only near the end of the method.
                return -1;
            }
            
            // A caller-supplied configuration skips GetConfig. Otherwise the stream-0
            // configuration for this model and comp is used, with width and height 0, which
            // resolves to resolution id 0 unless some entry has that size.
            configration conf = config;
            if (conf == null)
            {
                CameraSettingManager.ConfigInfo info = GetConfig(model, comp, 0, 0, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp.ToString());
                    return -1;
                }
                conf = info.camconf;
            }

            // The configuration's resolutiontype id selects a resolution type. Its resolutionid
            // entries map each allowed resolution id to an imagepattern and carry the
            // defimagepatternflg used below.
            resolutiontype reso = _CameraSettingResolution.typelist.resolutiontype.Where(prm => prm.id == conf.resolutiontype).DefaultIfEmpty(null).First();
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp.ToString(), "type=" + conf.resolutiontype.ToString());
                return -1;
            }

            // Only the default resolution's presence is checked here. The ResolutionInfo object is
            // not part of the result, and its list stays empty.
            CameraSettingManager.ResolutionInfo info2 = new CameraSettingManager.ResolutionInfo
            {
                resolutionlist = new List<resolution>(),
                defresolution = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == reso.defresolution).DefaultIfEmpty(null).First()
            };

            if (info2.defresolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp.ToString(), "type=" + conf.resolutiontype.ToString());
                return -1;
            }

            // The pattern comes from the resolution type of the configuration chosen above, not
            // the stream's, and is -1 when resolutionId is not listed. Example: entries {value 3,
            // imagepattern 2} and {value 5, imagepattern 2, flag 1} give 2 for resolutionId 3.
            int imgPattern = reso.resolutionid.Where(data => data.value == resolutionId).Select(data => data.imagepattern).DefaultIfEmpty(-1).First();

            //■YPA#158 stream引数追加
            CameraSettingManager.ConfigInfo streamInfo = GetConfig(model, comp, 0, 0, stream);
            // The stream configuration is always fetched anew through GetConfig, even when config
            // was supplied. The default resolution therefore comes from the stream-specific
            // resolution type, while the pattern came from the first one.
            if (streamInfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp.ToString());
                return -1;
            }
            // conf and reso are reused for the stream lookup, so log and message text from here on
            // reports the stream configuration's resolution type.
            conf = streamInfo.camconf;
            
            //■YPA#158 stream引数追加
            reso = _CameraSettingResolution.typelist.resolutiontype.Where(prm => prm.id == conf.resolutiontype).DefaultIfEmpty(null).First();
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp.ToString(), "type=" + conf.resolutiontype.ToString());
                return -1;
            }
            
            // defResolutionID is the resolution id flagged as default for the same image pattern
            // in the stream's type; in the example above that is 5. When imgPattern is -1 no entry
            // matches, and this also becomes -1.
            defResolutionID = reso.resolutionid.Where(data => data.imagepattern == imgPattern).Where(data=>data.defimagepatternflg==1).Select(data => data.value).DefaultIfEmpty(-1).First();

            // Missing data is shown but not treated as failure. The pattern, possibly -1, is still
            // returned, so callers must test for -1 themselves.
            if(imgPattern == -1 || defResolutionID == -1)
            {
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION
                                            , "model=" + model
                                            , "comp=" + comp.ToString()
                                            , "resolutionId=" + resolutionId.ToString()
                                            , "imagepattern=" + imgPattern.ToString()
                                            , "defresolutionid=" + defResolutionID.ToString());
            }

            return imgPattern;
        }

        /// <summary>
        /// 指定した機種の録画画像方式ﾃﾞｰﾀを取得する。
        /// </summary>
        public int GetImagePattern(int recorderid, string model, int resolutionId, int comp, string version, ref int defResolutionID, string baseModel = null, int stream = 0)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING,
                    "recorderid=" + recorderid,
                    "model=" + model,
                    "resolutionId=" + resolutionId,
                    "comp=" + comp);
                return -1;
            }

            // In this recorder variant, pattern and default come from the compression rows
            // RecorderSettingManager returns for this recorder, model and version.
            // CameraSettingResolution.xml still has to be loaded to get past the check above.
            List<resolutioninfo> resoinfo = RecorderSettingManager.Instance.GetRecorderCompress(recorderid, model, version);
            if (resoinfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + LOG_MSG_ERROR_PARAMETER + "recorderid=" + recorderid.ToString() + ", model=" + model);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION, "recorderid=" + recorderid, "model=" + model, "resolutionId=" + resolutionId);
                return -1;
            }

            // The first row with this resolution id and comp gives the image pattern. Stream is
            // not part of this match, so the first row in list order wins whatever its stream.
            int imgPattern = resoinfo
                .Where(data => data.resolutionid == resolutionId)
                .Where(data => data.comp == comp)
                .Select(data => data.imagepattern).DefaultIfEmpty(-1).First();

            // The preferred default is a row of the same image pattern flagged defimagepatternflg
            // 1 for the same comp and stream. Example: rows (comp 1, stream 1, pattern 2, flag 1,
            // resolution 7) and (comp 2, stream 0, pattern 2, flag 1, resolution 9) with comp 1
            // and stream 1 give 7.
            defResolutionID = resoinfo
                .Where(data => data.imagepattern == imgPattern)
                .Where(data => data.defimagepatternflg == 1)
                .Where(data => data.comp == comp)
                .Where(data => data.stream == stream)
                .Select(data => data.resolutionid)
                .DefaultIfEmpty(-1).First();
            // The fallback drops comp and stream and takes the first flagged row of the pattern.
            // In the example above, comp 1 with stream 2 fails the first query, and this picks 7,
            // the first flagged pattern-2 row in list order.
            if (defResolutionID == -1)
            {
                defResolutionID = resoinfo
                .Where(data => data.imagepattern == imgPattern)
                .Where(data => data.defimagepatternflg == 1)
                .Select(data => data.resolutionid)
                .DefaultIfEmpty(-1).First();
            }

            // As in the other overload, a -1 result is shown but returned unchanged.
            if (imgPattern == -1 || defResolutionID == -1)
            {
                ShowInvalidMessage(LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION, 
                                        "recorderid=" + recorderid
                                        , "model=" + model
                                        , "comp=" + comp
                                        , "resolutionId=" + resolutionId
                                        , "imgpattern=" + imgPattern
                                        , "defresolutionid=" + defResolutionID);
            }

            return imgPattern;
        }

        /// <summary>
        /// 指定した画像方式IDに対応するCGIパラメータの取得
        /// </summary>
        /// <param name="imagePatternId"></param>
        /// <returns></returns>
        public string GetImagePatternCgiParam(int imagePatternId)
        {
            // CheckReadResolution covers the file, resolutionlist and the resolution array.
            // imagepatternlist is not part of that check, so it gets its own null test next.
            if (!this.CheckReadResolution())
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "imagepattern=" + imagePatternId.ToString());
                return null;
            }

            if (_CameraSettingResolution.imagepatternlist == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "imagepattern=" + imagePatternId.ToString());
                return null;
            }

            // Returns the cgiparam text of the first image pattern with this id. A missing id, or
            // a matching entry whose cgiparam is null, gives null after logging, the same value as
            // the earlier failure paths.
            String imagepattern = _CameraSettingResolution.imagepatternlist.imagepattern.Where(data => data.id == imagePatternId).Select(data => data.cgiparam).DefaultIfEmpty(null).First();
            if (imagepattern == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NO_IMAGEPATTERN + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION + "imagepattern = " + imagePatternId.ToString());
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "imagepattern=" + imagePatternId.ToString());
            }
            return imagepattern;
        }

        /// <summary>
        /// 当該機種その他かの判定 
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Boolean IsOtherCamera(String model,string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return false;
            }

            // Only the category whose name is exactly "other" is examined. This is a different
            // category from the CATEGORY_ETC one that GetEtcCamSetting uses for fallback settings.
            category category = _CameraSetting.categorylist.category.Where(prm=>prm.name== "other").DefaultIfEmpty(null).First();
            if (category == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOOTHERCATEGORY + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return false;
            }

            camsettinglist settingList = _CameraSetting.camsettinglist.Where(prm => prm.category == category.id).DefaultIfEmpty(null).First();
            if (settingList == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", category=" + category.id.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return false;
            }
            // Every group is tried with the suffix match before any group is tried with the looser
            // substring match. Either hit returns true, so a longer model name that merely
            // contains a listed name still counts as other.
            foreach (var set in settingList.settinglist)
            {
                if (this.SearchModel(set.modellist.model, model))
                {
                    return true;
                }
            }
            //末尾に文字列が追加される機種に対応
            foreach (var set in settingList.settinglist)
            {
                if (this.SearchModelContains(set.modellist.model, model))
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// 指定した機種のComp一覧を取得する。
        /// </summary>
        public CameraSettingManager.CompListInfo GetCompList(string model, string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return null;
            }

            camsetting targetsetting = null;
            // Searches categories in file order. Within a category, a suffix match is tried over
            // all groups before a substring match, and the first category with any hit stops the
            // search. A category lacking a settings list ends the method with null instead of
            // being skipped.
            foreach (category category in _CameraSetting.categorylist.category)
            {
                camsettinglist settingList = _CameraSetting.camsettinglist.Where(prm => prm.category == category.id).DefaultIfEmpty(null).First();
                if (settingList == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", category=" + category.id.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    return null;
                }

                foreach (var set in settingList.settinglist)
                {
                    if (this.SearchModel(set.modellist.model, model))
                    {
                        targetsetting = set;
                        break;
                    }
                }
                if(targetsetting == null)
                {
                    //末尾に文字列が追加される機種に対応
                    foreach (var set in settingList.settinglist)
                    {
                        if (this.SearchModelContains(set.modellist.model, model))
                        {
                            targetsetting = set;
                            break;
                        }
                    }
                }
                if(targetsetting != null)
                {
                    break;
                }
            }

            if (targetsetting == null)
            {
                // A model with no settings is logged only at Debug level and gives null.
                // GetCompListEtc returns the etc category's list in its place.
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Debug, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return null;
            }

            CameraSettingManager.CompListInfo info;
            // complist holds each comp once, in the order the configurations appear, and defcomp
            // is the group's defaultcomp. Nothing checks that defcomp is in the list. Example:
            // configurations with comps 1, 3, 1, 2 give [1, 3, 2].
            info = new CameraSettingManager.CompListInfo
            {
                complist = new List<int>(),
                defcomp = targetsetting.defaultcomp
            };
            foreach (configration conf in targetsetting.configrationlist)
            {
                if (!info.complist.Contains(conf.comp))
                {
                    info.complist.Add(conf.comp);
                }
            }

            return info;
        }

        /// <summary>
        /// その他の機種のComp一覧を取得する。
        /// </summary>
        public CameraSettingManager.CompListInfo GetCompListEtc()
        {
            /* 解像度ﾃﾞｰﾀ取得 */
            camsetting cSetting = null;
            category category = null;
            // GetEtcCamSetting supplies the first settings group of the CATEGORY_ETC category. The
            // category it also returns is not needed here.
            if (!GetEtcCamSetting(ref cSetting, ref category))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCCAMERATDATA + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return null;
            }
            APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Debug, LOG_MSG_WARNING_GETETCDATA);

            CameraSettingManager.CompListInfo info;
            info = new CameraSettingManager.CompListInfo
            {
                complist = new List<int>(),
                defcomp = cSetting.defaultcomp
            };
            foreach (configration conf in cSetting.configrationlist)
            {
                if (!info.complist.Contains(conf.comp))
                {
                    info.complist.Add(conf.comp);
                }
            }

            return info;
        }

        /// <summary>
        /// 指定したフレームレートﾃﾞｰﾀを取得する。
        /// </summary>
        public rate GetRateByVal(int value)
        {
            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingRate == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE);
                return null;
            }

            if (_CameraSettingRate.ratelist == null)
            {
                 APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORATELISTDATA + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE);
                return null;
            }

            // Matches on the rate's value field, not on its id as GetRateList does, and the first
            // entry with that value wins.
            rate ratedata = _CameraSettingRate.ratelist.rate.Where(prm => prm.value == value).DefaultIfEmpty(null).First();
            if (ratedata == null)
            {
                 APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRATEDATA + LOG_MSG_ERROR_PARAMETER + "value=" + value.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                 return null;
            }

            return ratedata;
        }

        /// <summary>
        /// H265対応であるかのチェック 
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Boolean CheckH265Function(String model, string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* カメラ設定データ取得 */
            camsetting targetsetting = null;
            // Uses the same category walk as GetCompList, but a category without a settings list
            // gives false. _CameraSetting is read directly, so CameraSetting.xml must have loaded
            // before this is called.
            foreach (category category in _CameraSetting.categorylist.category)
            {
                camsettinglist settingList =  _CameraSetting.camsettinglist.Where(prm => prm.category == category.id).DefaultIfEmpty(null).First();
                if (settingList == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", category=" + category.id.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    return false;
                }

                foreach (var set in settingList.settinglist)
                {
                    if (this.SearchModel(set.modellist.model, model))
                    {
                        targetsetting = set;
                        break;
                    }
                }
                if(targetsetting == null)
                {
                    //末尾に文字列が追加される機種に対応
                    foreach (var set in settingList.settinglist)
                    {
                        if (this.SearchModelContains(set.modellist.model, model))
                        {
                            targetsetting = set;
                            break;
                        }
                    }
                }
                if(targetsetting != null)
                {
                    break;
                }
            }
            if(targetsetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return false;
            }
            
            // The result is true when the matched group has any configuration with comp 5,
            // whatever its stream or resolution; the configuration found is not used further.
            configration conf = targetsetting.configrationlist
                .Where(prm => prm.comp == 5).DefaultIfEmpty(null).First();
            if (conf == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// カメラ情報取得
        /// </summary>
        /// <param name="model">機種名</param>
        /// <param name="width">解像度情報の横サイズ</param>
        /// <param name="height">解像度情報の縦サイズ</param>
        /// <param name="comp">圧縮方式</param>
        /// <param name="smartCoding">SmartCoding(RP指定時のみ指定する)</param>
        /// <returns></returns>
        public CameraSettingManager.CamInfo GetCamInfo(string model, int comp, int width, int height, int smartCoding, string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            //カメラ設定からconfigrationを取得
            CameraSettingManager.ConfigInfo info = GetConfig(model, comp, width, height, 0);
            // Resolves one configuration for the exact width and height on stream 0. The later
            // lookups reuse info.camconf instead of calling GetConfig again, and get a null
            // baseModel because model was already swapped above.
            if (info == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER
                                                                                                + "model=" + model + ", comp=" + comp.ToString()
                                                                                                + ", width=" + width.ToString() + ", height=" + height.ToString()
                                                                                                + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString());
                return null;
            }

            //解像度情報取得
            CameraSettingManager.ResolutionInfo info2 = GetResolutionList(model, comp, width, height, info.camconf, null);
            // This list is the full list of the configuration's resolution type, with no
            // image-pattern filter.
            if (info2 == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER
                                                                                                + "model=" + model + ", comp=" + comp.ToString()
                                                                                                + ", width=" + width.ToString() + ", height=" + height.ToString()
                                                                                                + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp.ToString(),
                    "width=" + width.ToString(), "height=" + height.ToString());
                return null;
            }

            //フレームレート情報取得
            CameraSettingManager.RateInfo info3 = GetRateList(model, comp, width, height, info.camconf, null);
            if (info3 == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRATEDATA + LOG_MSG_ERROR_PARAMETER
                                                                                                + "model=" + model + ", comp=" + comp.ToString()
                                                                                                + ", width=" + width.ToString() + ", height=" + height.ToString()
                                                                                                + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE, "model=" + model, "comp=" + comp.ToString(),
                    "width=" + width.ToString(), "height=" + height.ToString());
                return null;
            }

            //画質情報取得
            CameraSettingManager.QualityInfo info4 = GetQualityList(model, comp, width, height, info.camconf, null);
            if (info4 == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETQUALITYDATA + LOG_MSG_ERROR_PARAMETER
                                                                                                + "model=" + model + ", comp=" + comp.ToString()
                                                                                                + ", width=" + width.ToString() + ", height=" + height.ToString()
                                                                                                + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY, "model=" + model, "comp=" + comp.ToString(),
                    "width=" + width.ToString(), "height=" + height.ToString());
                return null;
            }


            //ビットレート情報取得(デフォルト画質/デフォルトフレームレート/SmartCoding無のビットレート取得)
            bitratelistitem info5 = GetBitRate(model, comp, info2.defresolution.width, info2.defresolution.height,
                                                         info4.defquality.id, info3.defrate.id, smartCoding, info.camconf, null);
            // The bitrate is fetched for the default resolution's size, the default quality id and
            // the default rate id, with the caller's smartCoding, not for the width and height
            // passed in. GetBitRate compares its rate argument with the bitrate rows' rate field,
            // so a rate id is what it compares here.
            if (info5 == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATEDATA + LOG_MSG_ERROR_PARAMETER
                                                                                                + "model=" + model + ", comp=" + comp.ToString()
                                                                                                + ", width=" + width.ToString() + ", height=" + height.ToString()
                                                                                                + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE, "model=" + model, "comp=" + comp.ToString(),
                    "width=" + width.ToString(), "height=" + height.ToString());
                return null;
            }

            // Every part must resolve, or the whole call returns null. isecording is true for any
            // nonzero recording value in the configuration, not only for 1.
            CameraSettingManager.CamInfo ret = new CameraSettingManager.CamInfo
            {
                camconfig = info,
                resolution = info2,
                rate = info3,
                quality = info4,
                isecording = (info.camconf.recording != 0 ? true : false),
                bitrate = info5
            };
            return ret;
        }

        /// <summary>
        /// qualityﾘｽﾄを取得します
        /// </summary>
        /// <param name="model"></param>
        /// <param name="comp"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public CameraSettingManager.QualityInfo GetQualityList(string model, int comp, int width, int height, configration config = null,string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            if (_CameraSettingQuality == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                return null;
            }

            // A caller that already holds a configuration passes it in to skip GetConfig. Without
            // one, the stream-0 configuration for this exact size is resolved; GetRateList and
            // GetResolutionList follow the same rule.
            configration conf = config;
            if (conf == null)
            {
                CameraSettingManager.ConfigInfo info = GetConfig(model, comp, width, height, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString());
                    return null;
                }
                conf = info.camconf;
            }

            // The configuration's quality id picks a qualitytype, which carries the default
            // quality id and the ordered list of allowed quality ids.
            qualitytype type = _CameraSettingQuality.typelist.qualitytype.Where(prm => prm.id == conf.quality).DefaultIfEmpty(null).First();
            if (type == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETQUALITYDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", quality=" + conf.quality.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString(),
                    "quality=" + conf.quality.ToString());
                return null;
            }

            CameraSettingManager.QualityInfo info2 = new CameraSettingManager.QualityInfo
            {
                qualitylist = new List<quality>(),
                defquality = _CameraSettingQuality.qualitylist.quality.Where(prm => prm.id == type.defquality).DefaultIfEmpty(null).First()
            };

            // A missing default fails the whole lookup, while missing list entries below are
            // skipped without logging.
            if (info2.defquality == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTQUALITYDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", quality=" + conf.quality.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString(),
                    "quality=" + conf.quality.ToString(), "defquality=" + type.defquality.ToString());
                return null;
            }

            // The list follows the type's qualityid order. Ids absent from qualitylist are
            // dropped, so the result can be shorter than the type's list, or even empty while
            // defquality is set.
            foreach (qualityid rateid in type.qualityid)
            {
                quality rateinfo = _CameraSettingQuality.qualitylist.quality.Where(prm => prm.id == rateid.value).DefaultIfEmpty(null).First();
                if (rateinfo != null)
                {
                    info2.qualitylist.Add(rateinfo);
                }
            }

            return info2;
        }

        /// <summary>
        /// ﾌﾚｰﾑﾚｰﾄﾘｽﾄを取得します
        /// </summary>
        /// <param name="model"></param>
        /// <param name="comp"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public CameraSettingManager.RateInfo GetRateList(string model, int comp, int width, int height, configration config = null, string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            if (_CameraSettingRate == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE);
                return null;
            }

            configration conf = config;
            if (conf == null)
            {
                CameraSettingManager.ConfigInfo info = GetConfig(model, comp, width, height, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString());
                    return null;
                }
                conf = info.camconf;
            }
            // Same shape as GetQualityList: the configuration's rate id picks a ratetype, whose
            // defrate and rateid entries are matched against rate ids, not against the value field
            // that GetRateByVal uses.
            ratetype type = _CameraSettingRate.typelist.ratetype.Where(prm => prm.id == conf.rate).DefaultIfEmpty(null).First();
            if (type == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", rate=" + conf.rate.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString(),
                    "rate=" + conf.rate.ToString());
                return null;
            }

            CameraSettingManager.RateInfo info2 = new CameraSettingManager.RateInfo
            {
                ratelist = new List<rate>(),
                defrate = _CameraSettingRate.ratelist.rate.Where(prm => prm.id == type.defrate).DefaultIfEmpty(null).First()
            };

            if (info2.defrate == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", rate=" + type.defrate.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString(),
                    "rate=" + conf.rate.ToString(), "defrate=" + type.defrate.ToString());
                return null;
            }

            // Order follows the type's rateid entries, and unknown ids are skipped without
            // logging.
            foreach (rateid rateid in type.rateid)
            {
                rate rateinfo = _CameraSettingRate.ratelist.rate.Where(prm => prm.id == rateid.value).DefaultIfEmpty(null).First();
                if (rateinfo != null)
                {
                    info2.ratelist.Add(rateinfo);
                }
            }

            return info2;
        }

        /// <summary>
        /// 解像度ﾘｽﾄを取得します
        /// </summary>
        /// <param name="model"></param>
        /// <param name="comp"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public CameraSettingManager.ResolutionInfo GetResolutionList(string model, int comp, int width, int height, configration config = null,string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            configration conf = config;
            if (conf == null)
            {
                CameraSettingManager.ConfigInfo info = GetConfig(model, comp, width, height, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString());
                    return null;
                }
                conf = info.camconf;
            }

            // The configuration's resolutiontype picks a type whose defresolution and resolutionid
            // entries are resolved against resolutionlist by id. Every resolution of the type is
            // returned, whatever its image pattern.
            resolutiontype reso = _CameraSettingResolution.typelist.resolutiontype.Where(prm => prm.id == conf.resolutiontype).DefaultIfEmpty(null).First();
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString(),
                    "resolutiontype=" + conf.resolutiontype.ToString());
                return null;
            }

            CameraSettingManager.ResolutionInfo info2 = new CameraSettingManager.ResolutionInfo
            {
                resolutionlist = new List<resolution>(),
                defresolution = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == reso.defresolution).DefaultIfEmpty(null).First()
            };

            if (info2.defresolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp.ToString(), "width=" + width.ToString(), "height=" + height.ToString(),
                    "resolutiontype=" + conf.resolutiontype.ToString(), "defresolution=" + reso.defresolution.ToString());
                return null;
            }

            // Unknown resolution ids are skipped. Nothing requires the default resolution to be
            // one of the listed ones.
            foreach (resolutionid resolutionid in reso.resolutionid)
            {
                resolution resolutioninfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == resolutionid.value).DefaultIfEmpty(null).First();
                if (resolutioninfo != null)
                {
                    info2.resolutionlist.Add(resolutioninfo);
                }
            }

            return info2;
        }

        /// <summary>
        /// レコーダの圧縮方式ﾘｽﾄを取得
        /// </summary>
        /// <param name="recorderid"></param>
        /// <param name="model"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public CameraSettingManager.CompListInfo GetRecorderCompressList(int recorderid, string model, string version,string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* カメラ設定ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            CameraSettingManager.CompListInfo coinfo;
            List<resolutioninfo> resoinfo = RecorderSettingManager.Instance.GetRecorderCompress(recorderid, model, version);
            if (resoinfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + LOG_MSG_ERROR_PARAMETER + "recorderid=" + recorderid.ToString() + ", model=" + model);
                return null;
            }

            coinfo = new CameraSettingManager.CompListInfo
            {
                complist = new List<int>()
            };

            /*コンプリストを取得*/
            foreach (resolutioninfo reso in resoinfo)
            {
                // Each comp is added once, in the recorder rows' order, and defcomp is overwritten
                // on every new comp, so it ends as the last distinct one. Example: comps 1, 1, 3,
                // 2 give complist [1, 3, 2] and defcomp 2. With no rows, the list is empty and
                // defcomp stays 0.
                if (!coinfo.complist.Contains(reso.comp))
                {
                    coinfo.complist.Add(reso.comp);
                    coinfo.defcomp = reso.comp;
                }
            }

            return coinfo;
        }

        /// <summary>
        /// レコーダの解像度ﾘｽﾄを取得
        /// </summary>
        /// <param name="recorderid"></param>
        /// <param name="model"></param>
        /// <param name="comp"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public CameraSettingManager.ResolutionInfo GetRecorderResolutionList(int recorderid, string model, int comp,string version,string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            CameraSettingManager.ResolutionInfo regsoinfo;
            // Always asks the recorder settings for stream 0; the imagePattern overload below
            // passes its stream argument instead.
            List<resolutioninfo> resoinfo = RecorderSettingManager.Instance.GetRecorderResolution(recorderid, model, comp, version,0);
            if (resoinfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + LOG_MSG_ERROR_PARAMETER + "recorderid=" + recorderid.ToString() + ", model=" + model + ", comp=" + comp.ToString());
                return null;
            }

            // defresolution starts as a new placeholder resolution and counts as unset while its
            // name is null. The first recorder row whose id resolves here replaces it, so the
            // default is the first usable row. If none resolves, the placeholder is returned with
            // an empty list.
            regsoinfo = new CameraSettingManager.ResolutionInfo
            {
                resolutionlist = new List<resolution>(),
                defresolution = new resolution()
            };

            /*解像度リストを初期化*/
            foreach (resolutioninfo reso in resoinfo)
            {
                // Recorder rows carry only resolution ids. Each is turned into this file's
                // resolution entry, and ids unknown here are dropped.
                resolution resolutioninfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == reso.resolutionid).DefaultIfEmpty(null).First();
                if (resolutioninfo != null)
                {
                    if (regsoinfo.defresolution.name == null)
                    {
                        regsoinfo.defresolution = resolutioninfo;    //デフォルトを先頭解像度にする
                    }
                    regsoinfo.resolutionlist.Add(resolutioninfo);
                }
            }

            return regsoinfo;
        }

        /// <summary>
        /// 解像度ﾘｽﾄを取得します(画像方式で検索をおこなう)
        /// </summary>
        /// <param name="model"></param>
        /// <param name="comp"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public CameraSettingManager.ResolutionInfo GetResolutionList(string model, int comp, int width, int height, int imagePattern, configration config = null,string baseModel = null, int stream = 0)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp.ToString(), "imagepattern=" + imagePattern.ToString());
                // This overload never returns null. Each failure gives an info object with a
                // placeholder default and an empty list, so callers can use the result directly
                // but must check the list count.
                return new CameraSettingManager.ResolutionInfo
                {
                    defresolution = new resolution(),
                    resolutionlist = new List<resolution>()
                };
            }
            
            configration conf = config;
            if (conf == null)
            {
                // Unlike the other GetResolutionList, this passes the stream argument on to
                // GetConfig, so stream-specific configurations can be found.
                CameraSettingManager.ConfigInfo info = GetConfig(model, comp, width, height, stream);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model, "comp=" + comp.ToString(), "imagepattern=" + imagePattern.ToString());
                    return new CameraSettingManager.ResolutionInfo
                    {
                        defresolution = new resolution(),
                        resolutionlist = new List<resolution>()
                    };
                }
                conf = info.camconf;
            }
            
            resolutiontype reso = _CameraSettingResolution.typelist.resolutiontype.Where(prm => prm.id == conf.resolutiontype).DefaultIfEmpty(null).First();
            if (reso == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp.ToString(), "imagepattern=" + imagePattern.ToString(), "type=" + conf.resolutiontype.ToString());
                return new CameraSettingManager.ResolutionInfo
                {
                    defresolution = new resolution(),
                    resolutionlist = new List<resolution>()
                };
            }
            
            CameraSettingManager.ResolutionInfo info2 = new CameraSettingManager.ResolutionInfo
            {
                resolutionlist = new List<resolution>(),
                defresolution = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == reso.defresolution).DefaultIfEmpty(null).First()
            };
            if (info2.defresolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION, "model=" + model, "comp=" + comp.ToString(), "imagepattern=" + imagePattern.ToString(), "type=" + conf.resolutiontype.ToString());
                return new CameraSettingManager.ResolutionInfo
                {
                    defresolution = new resolution(),
                    resolutionlist = new List<resolution>()
                };
            }
            
            // Keeps only the type's entries that carry the requested image pattern, in the type's
            // order. The default is still the type's defresolution, even when that resolution
            // belongs to another pattern.
            foreach (resolutionid resolutionid in reso.resolutionid)
            {
                if (imagePattern == resolutionid.imagepattern)
                {
                    resolution resolutioninfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == resolutionid.value).DefaultIfEmpty(null).First();
                    if (resolutioninfo != null)
                    {
                        info2.resolutionlist.Add(resolutioninfo);
                    }
                }
            }

            //imagePatternで検索して存在しなかった場合は、機種設定と共通設定が異なっている状態
            //エラーログを出力して処理を継続する
            if(info2.resolutionlist.Count == 0)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NODEFAULTRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", type=" + conf.resolutiontype.ToString() + ", imagepattern=" + imagePattern.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION ,"model=" + model, "comp=" + comp.ToString(), "imagepattern=" + imagePattern.ToString(), "type=" + conf.resolutiontype.ToString());
            }

            return info2;
        }

        /// <summary>
        /// レコーダの解像度ﾘｽﾄを取得
        /// </summary>
        /// <param name="recorderid"></param>
        /// <param name="model"></param>
        /// <param name="comp"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public CameraSettingManager.ResolutionInfo GetRecorderResolutionList(int recorderid, string model, int comp, int imagePattern, string version, string baseModel = null, int stream = 0)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION,
                    "recorderid=" + recorderid.ToString(),
                    "model=" + model,
                    "comp=" + comp.ToString(),
                    "imagepattern=" + imagePattern.ToString());
                return new CameraSettingManager.ResolutionInfo
                {
                    defresolution = new resolution(),
                    resolutionlist = new List<resolution>()
                };
            }

            CameraSettingManager.ResolutionInfo regsoinfo;
            // The caller's stream is passed to the recorder lookup, so rows for other streams
            // never reach the filter below.
            List<resolutioninfo> resoinfo = RecorderSettingManager.Instance.GetRecorderResolution(recorderid, model, comp, version, stream);
            if (resoinfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + LOG_MSG_ERROR_PARAMETER + "recorderid=" + recorderid.ToString() + ", model=" + model + ", comp=" + comp.ToString() + ", imagepattern=" + imagePattern.ToString());
                ShowInvalidMessage(LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION,
                    "recorderid=" + recorderid.ToString(),
                    "model=" + model,
                    "comp=" + comp.ToString(),
                    "imagepattern=" + imagePattern.ToString());
                return new CameraSettingManager.ResolutionInfo
                {
                    defresolution = new resolution(),
                    resolutionlist = new List<resolution>()
                };
            }

            regsoinfo = new CameraSettingManager.ResolutionInfo
            {
                resolutionlist = new List<resolution>(),
                defresolution = new resolution()
            };
            /*解像度リストを初期化*/
            foreach (resolutioninfo reso in resoinfo)
            {
                // Keeps only rows of the requested image pattern, and the first such row that
                // resolves becomes the default, by the same name-null placeholder test. Example:
                // rows (pattern 1, id 4), (pattern 2, id 6), (pattern 2, id 8) with imagePattern 2
                // give default 6 and list [6, 8].
                if (reso.imagepattern == imagePattern)
                {
                    resolution resolutioninfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.id == reso.resolutionid).DefaultIfEmpty(null).First();
                    if (resolutioninfo != null)
                    {
                        if (regsoinfo.defresolution.name == null)
                        {
                            regsoinfo.defresolution = resolutioninfo;    //デフォルトを先頭解像度にする
                        }
                        regsoinfo.resolutionlist.Add(resolutioninfo);
                    }
                }
            }
            //imagePatternで検索して存在しなかった場合は、機種設定と共通設定が異なっている状態
            //エラーログを出力して処理を継続する
            if (regsoinfo.resolutionlist.Count == 0)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORECORDERRESOLUTION + 
                    LOG_MSG_ERROR_PARAMETER + 
                    "recorderid=" + recorderid.ToString() + ", model=" + model + ", comp=" + comp.ToString() + ", imagepattern=" + imagePattern.ToString());
                ShowInvalidMessage(LOG_MSG_FILE_NAME_RECORDER_SETTING_RESOLUTION, "recorderid=" + recorderid.ToString(), "model=" + model,
                    "comp=" + comp.ToString(), "imagepattern=" + imagePattern.ToString());
            }

            return regsoinfo;
        }

        /// <summary>
        /// ビットレートを取得します
        /// </summary>
        /// <param name="model"></param>
        /// <param name="comp"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public bitratelistitem GetBitRate(string model, int comp, int width, int height, int qualityid, int rate, int smartCoding, configration config = null, string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            if (_CameraSettingBitrate == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE);
                return null;
            }

            configration conf = config;
            if (conf == null)
            {
                CameraSettingManager.ConfigInfo info = GetConfig(model, comp, width, height, 0);
                if (info == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING, "model=" + model,
                        "comp=" + comp.ToString(),
                        "width=" + width.ToString(),
                        "height=" + height.ToString(),
                        "rate=" + rate.ToString(),
                        "quality=" + qualityid.ToString(),
                        "smartcoding=" + smartCoding.ToString());
                    return null;
                }
                conf = info.camconf;
            }

            // The configuration's bitrate value is a table id. The table holds entries per comp
            // and resolution, and their bitrate rows point into the shared bitratelist by value.
            bitratetable type = _CameraSettingBitrate.bitratetablelist.bitratetable.Where(prm => prm.id == conf.bitrate).DefaultIfEmpty(null).First();
            if (type == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATETABLE + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + ", tableid=" + conf.bitrate.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE,
                        "model=" + model,
                        "comp=" + comp.ToString(),
                        "width=" + width.ToString(),
                        "height=" + height.ToString(),
                        "rate=" + rate.ToString(),
                        "quality=" + qualityid.ToString(),
                        "smartcoding=" + smartCoding.ToString(),
                        "bitratetable=" + conf.bitrate.ToString());
                return null;
            }

            //解像度から解像度IDを求める
            int resolution = 0;
            // The size maps to a resolution id as in GetConfig; an unknown size gives 0, and the
            // search goes on with resolution 0. _CameraSettingResolution is read here without its
            // own null test, so that file must have loaded.
            var resolutioninfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.width == width).Where(prm => prm.height == height).DefaultIfEmpty(null).First();
            if (resolutioninfo != null)
            {
                resolution = resolutioninfo.id;
            }

            //comp情報の取得
            var compinfo = type.complist.Where(prm => prm.id == comp).Where(prm => prm.resolutionid == resolution).DefaultIfEmpty(null).First();
            // A table entry must match both comp and resolution id. Unlike GetConfigBase, nothing
            // retries with resolution 0.
            if (compinfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + ", tableid=" + conf.bitrate.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE, "model=" + model, "comp=" + comp.ToString(), "resolutiont=" + resolution.ToString(),
                    "rate=" + rate.ToString(), "quality=" + qualityid.ToString(), "smartcoding=" + smartCoding.ToString(), "bitratetable=" + conf.bitrate.ToString());
                return null;

            }

            //bitrate情報の取得
            bitrate bitrateinfo = compinfo.bitratelist.Where(prm => prm.quality == qualityid).Where(prm => prm.rate == rate).Where(prm => prm.smartCoding == smartCoding).DefaultIfEmpty(null).First();
            // Quality id, rate and smartCoding must all match exactly, and the first matching row
            // wins.
            if (bitrateinfo == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + ", tableid=" + conf.bitrate.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE, 
                                            "model="+ model,
                                            "comp="+ comp.ToString(),
                                            "resolutiont="+ resolution.ToString(),
                                            "rate=" + rate.ToString(),
                                            "quality=" + qualityid.ToString(),
                                            "smartcoding=" + smartCoding.ToString(),
                                            "bitratetable=" + conf.bitrate.ToString());
                return null;

            }

            //値テーブルから値を取得
            bitratelistitem info2 = _CameraSettingBitrate.bitratelist.bitrate.Where(prm => prm.id == bitrateinfo.value).DefaultIfEmpty(null).First();
            // The matched row's value is an id into bitratelist, and that list item is what
            // callers receive. Example: the comp 1, resolution 4 entry with a row of quality 2,
            // rate 3, smartCoding 0 and value 12 returns bitratelist item 12.
            if (info2 == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETBITRATEDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", width=" + width.ToString() + ", height=" + height.ToString() + ", qualityid=" + qualityid.ToString() + ", rate=" + rate.ToString() + ", smartCoding=" + smartCoding.ToString() + ", tableid=" + conf.bitrate.ToString() + ", value=" + bitrateinfo.value.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE);
                ShowInvalidMessage(LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE,
                                            "model=" + model,
                                            "comp=" + comp.ToString(),
                                            "resolutiont=" + resolution.ToString(),
                                            "rate=" + rate.ToString(),
                                            "quality=" + qualityid.ToString(),
                                            "smartcoding=" + smartCoding.ToString(),
                                            "bitratetable=" + conf.bitrate.ToString(),
                                            "bitrate=" + bitrateinfo.value.ToString());
                return null;

            }

            return info2;
        }

        /// <summary>
        /// 指定した機種管理名から同一型番の機種の最大ストリーム数を取得する。
        /// </summary>
        /// <param name="dispCatalogName">機種管理名</param>
        /// <returns></returns>
        public int GetMaxStreamCount(string dispCatalogName, string baseModel = null)
        {
            string findModelName;
            if (!this.ContainsCamera(dispCatalogName) &&
                this.ContainsCamera(baseModel))
            {
                //末尾に文字列が追加される機種対応
                dispCatalogName = baseModel;
            }
            
            // Checked after the base-model swap, so an empty name with a known base model still
            // resolves. An empty result returns 0, unlike the default of 1 used when a name is
            // given but not found.
            if(string.IsNullOrEmpty(dispCatalogName))
            {
                //何も登録されてない
                return 0;
            }

            // For names where DeviceSettingCommon.IsRegistrableCamera is true and IsI_PRO_Old is
            // false, a leading two characters plus hyphen, or a leading asterisk, is stripped
            // before searching. For example "AB-XYZ100" and "*XYZ100" both become "XYZ100". Other
            // names are searched as given.
            if (DeviceSettingCommon.IsRegistrableCamera(dispCatalogName)
                && !DeviceSettingCommon.IsI_PRO_Old(dispCatalogName)
               )
            {
                //登録可能機種の場合は、SNが含まれているのでSNを除外して検索する
                findModelName = System.Text.RegularExpressions.Regex.Replace(dispCatalogName, "^..-|^\\*", "");  //for デバイス情報
            }
            else
            {
                findModelName = dispCatalogName;
            }

            //デフォルト値
            int maxStream = 1;
            bool loopBreak = false;
            // This match runs the other way from SearchModel: a listed model name containing the
            // search text counts, so "XYZ" matches a listed "XYZ100". The first hit in category
            // order supplies maxstream, and categories without a settings list are skipped.
            foreach (category cat in _CameraSetting.categorylist.category)
            {
                camsettinglist settingList = _CameraSetting.camsettinglist
                                        .Where(parm => parm.category == cat.id)
                                        .DefaultIfEmpty(null).First();
                if (settingList != null)
                {
                    foreach (camsetting set in settingList.settinglist)
                    {
                        model mdlData = 
                            set.modellist.model.Where(parm => parm.name.Contains(findModelName)).DefaultIfEmpty(null).First();
                        if (mdlData != null)
                        {
                            maxStream = mdlData.maxstream;
                            loopBreak = true;
                            break;
                        }
                    }

                    if(loopBreak)
                    {
                        break;
                    }
                }
            }
            return maxStream;
        }

        #region ◆privateメソッド◆
        /// <summary>
        /// 指定した機種のカテゴリを取得
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int GetCategory(string model,string baseModel = null)
        {
            if (!this.ContainsCamera(model) &&
                this.ContainsCamera(baseModel))
            {
                model = baseModel;
            }

            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE
                            , APLog.LogLevel.Error
                            , LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return 0;
            }

            camsettinglist settingList;

            // Only suffix matches count here, with no substring pass, so a model found elsewhere
            // only by substring gives 0. Every failure, including a category without a settings
            // list, also returns 0. A hit returns the id of the first category holding it.
            foreach (category category in _CameraSetting.categorylist.category)
            {
                settingList = _CameraSetting.camsettinglist.Where(prm => prm.category == category.id).DefaultIfEmpty(null).First();
                if (settingList == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE
                                , APLog.LogLevel.Error
                                , LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "category id =" + category.id.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    return 0;
                }
                foreach (var set in settingList.settinglist)
                {
                    if (this.SearchModel(set.modellist.model, model))
                    {
                        return category.id;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// 該当機種情報有無の確認
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public Boolean ContainsCamera(String model)
        {
            // Null or empty names are never found. The same prefix stripping as in
            // GetMaxStreamCount comes first. Then every settings list is scanned, whatever its
            // category, for a listed model name containing the search text. SearchModel checks the
            // reverse, so the two can disagree on the same input.
            if (!string.IsNullOrEmpty(model))
            {
                String findModelName;
                if (DeviceSettingCommon.IsRegistrableCamera(model)
                    && !DeviceSettingCommon.IsI_PRO_Old(model)
                    )
                {
                    findModelName = System.Text.RegularExpressions.Regex.Replace(model, "^..-|^\\*", "");  //for デバイス情報    
                }
                else
                {
                    findModelName = model;
                }

                // The name can become empty after stripping, for example "AB-" gives "".
                // String.Contains with an empty argument is true for any string, so that case is
                // kept out and reported as not found.
                if (!string.IsNullOrEmpty(findModelName) && _CameraSetting != null)
                {
                    foreach (camsettinglist settingList in _CameraSetting.camsettinglist)
                    {
                        foreach (camsetting set in settingList.settinglist)
                        {
                            // Lists of every category count, including the etc and other
                            // categories, so a model listed only there is still contained.
                            if (set.modellist.model.Where(parm => parm.name.Contains(findModelName)).DefaultIfEmpty(null).First() != null)
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// その他のカメラ設定ﾃﾞｰﾀを取得
        /// </summary>
        /// <param name="pcamsetting"></param>
        /// <param name="pcat"></param>
        /// <returns></returns>
        private Boolean GetEtcCamSetting(ref camsetting pcamsetting, ref category pcat)
        {
            // Finds the category named CATEGORY_ETC and returns its first settings group through
            // the ref arguments. pcamsetting is assigned before its null test, while pcat is set
            // only on success. The category's settings list is read without a null test, so the
            // file must define one.
            category category = _CameraSetting.categorylist.category.Where(prm => prm.name == CATEGORY_ETC).DefaultIfEmpty(null).First();
            if (category == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return false;
            }
            camsettinglist settingList = _CameraSetting.camsettinglist.Where(prm => prm.category == category.id).DefaultIfEmpty(null).First();
            pcamsetting = settingList.settinglist.DefaultIfEmpty(null).First();
            if (pcamsetting == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCCATEGORY + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return false;
            }
            pcat = category;

            return true;
        }

        /// <summary>
        /// その他のカメラ設定ﾃﾞｰﾀを取得
        /// </summary>
        /// <param name="comp"></param>
        /// <param name="resolution"></param>
        /// <param name="conf"></param>
        /// <param name="cat"></param>
        /// <returns></returns>
        private Boolean GetEtcCamConf(int comp, int resolution, ref configration conf, ref category cat)
        {
            camsetting setting = null;

            if (!GetEtcCamSetting(ref setting, ref cat))
            {
                return false;
            }

            int compcondition = comp;
            // Comp fallback: when no etc configuration has the requested comp, the group's
            // defaultcomp is used instead, so the comp returned can differ from the one asked for.
            // Example: asking comp 4 with defaultcomp 1 and no comp-4 entries gives a comp-1
            // configuration.
            List<configration> list = setting.configrationlist.Where(prm => prm.comp == compcondition).ToList();

            if (list.Count() == 0)
            {
                list = null;
                compcondition = setting.defaultcomp;
                list = setting.configrationlist.Where(prm => prm.comp == compcondition).ToList();
                if (list.Count() == 0)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCTARGETCOMPDATA + LOG_MSG_ERROR_PARAMETER + "comp=" + comp.ToString() + ", resolution=" + resolution.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    return false;
                }
            }

            configration tempconf = null;
            // Within the chosen comp, the last configuration whose resolution equals the request
            // wins, since the loop does not stop at a match. The first non-null configuration is
            // kept as the fallback. Example: resolutions [0, 4, 4] with request 4 give the third;
            // request 7 gives the first.
            foreach (configration config in list)
            {
                if (config != null)
                {
                    //デフォルトは最初のデータを退避
                    if (tempconf == null)
                    {
                        tempconf = config;
                    }

                    if (config.resolution == resolution)
                    {
                        conf = config;
                    }
                }
            }

            // The list was already checked to be non-empty, so tempconf is null only when every
            // entry in it is null.
            if (conf == null && tempconf == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCCAMERATDATA + LOG_MSG_ERROR_PARAMETER + "comp=" + comp.ToString() + ", resolution=" + resolution.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return false;
            }
            else if(conf == null)
            {
                conf = tempconf;
            }

            return true;
        }

        /// <summary>
        /// モデル名のマッチングを取る。
        /// 渡されたモデル名の末尾が機種リストのモデル名と一致するかで比較する。
        /// </summary>
        /// <param name="modellist"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        private Boolean SearchModel(List<model> modellist, String model)
        {
            // Suffix match: true when the given name ends with a listed model name, compared
            // case-sensitively. "AB-XYZ100" matches a listed "XYZ100", but "XYZ100S" does not,
            // which leaves that case to SearchModelContains. model must not be null, because its
            // Length is read first.
            if (model.Length > 0)
            {
                if (modellist != null)
                {
                    foreach (var modeldata in modellist)
                    {
                        if (model.Length >= modeldata.name.Length
                            && model.Substring(model.Length - modeldata.name.Length) == modeldata.name
                            )
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// モデル名のマッチングを取る。
        /// 渡されたモデル名に機種リストのモデル名が含まれているかで比較する。
        /// </summary>
        /// <param name="modellist"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        private Boolean SearchModelContains(List<model> modellist, String model)
        {
            // Substring match, used as the second pass: true when the given name contains any
            // listed name anywhere, so "XYZ100S" matches "XYZ100". Because it is looser, callers
            // try SearchModel over a whole category first.
            if (model.Length > 0)
            {
                if (modellist != null)
                {
                    foreach (var modeldata in modellist)
                    {
                        if (model.Contains(modeldata.name)
                            )
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 指定した機種の指定した圧縮方式ﾃﾞｰﾀを取得する。
        /// </summary>
        /// <param name="model"></param>
        /// <param name="comp"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private ConfigInfo GetConfig(string model, int comp, int width, int height, int stream = 0)
        {
            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE
                            , APLog.LogLevel.Error
                            , LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return null;
            }

            int resolution = 0;
            // Converts width and height to a resolution id by exact match. An unknown size, such
            // as the 0x0 that GetImagePattern passes, falls back to id 0 and is logged only at
            // Debug level, because GetConfigBase treats resolution 0 as the model's
            // size-independent entry.
            var resolutioninfo = _CameraSettingResolution.resolutionlist.resolution.Where(prm => prm.width == width).Where(prm => prm.height == height).DefaultIfEmpty(null).First();
            if (resolutioninfo != null)
            {
                resolution = resolutioninfo.id;
            }
            else
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Debug, LOG_MSG_ERROR_NOTARGETRESOLUTIONDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", stream=" + stream.ToString()
                                                                            + ", width=" + width.ToString() + ", height=" + height.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
            }

            return GetConfigBase(model, comp, resolution, stream);
        }

        /// <summary> GetConfig下請け  </summary>
        /// <param name="model"></param>
        /// <param name="comp"></param>
        /// <param name="resolution"></param>
        /// <returns></returns>
        private CameraSettingManager.ConfigInfo GetConfigBase(string model, int comp, int resolution, int stream)
        {
            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSetting == null)
            {
                //このエラーメッセージを非表示にすると解像度データ、ビットレートデータだけ
                //特定の機種だけ戻り値がNULLの原因が特定できない
                APLog.PrintEx(LOG_MSG_TITLE
                            , APLog.LogLevel.Error
                            , LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                return null;
            }
            
            category targetcategory = null;
            camsetting targetsetting = null;
            // targetcategory is recorded only on a suffix match. A substring match sets
            // targetsetting but leaves targetcategory null, unless the etc fallback later sets it.
            // A category without a settings list ends the search with null.
            foreach (category category in _CameraSetting.categorylist.category)
            {
                camsettinglist settingList = _CameraSetting.camsettinglist.Where(prm => prm.category == category.id).DefaultIfEmpty(null).First();
                if (settingList == null)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOCAMERACATEGORY + LOG_MSG_ERROR_PARAMETER + "category id =" + category.id.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    return null;
                }
                foreach (var set in settingList.settinglist)
                {
                    if (this.SearchModel(set.modellist.model, model))
                    {
                        targetcategory = category;
                        targetsetting = set;
                        break;
                    }
                }
                if (targetsetting == null)
                {
                    //末尾に文字列が追加される機種に対応
                    foreach (var set in settingList.settinglist)
                    {
                        if (SearchModelContains(set.modellist.model, model))
                        {
                            targetsetting = set;
                            break;
                        }
                    }
                }
                if (targetsetting != null)
                {
                    break;
                }
            }

            //configrationを取得
            // YPA #158
            configration config = targetsetting
                                        ?.configrationlist
                                        .Where(prm => prm.comp == comp)
                                        .Where(prm => prm.stream == stream)
                                        .Where(prm => prm.resolution == resolution)
                                        .DefaultIfEmpty(null).First();

            //機種による設定でおこなうが設定ファイル上には存在しないことがあり得るので
            //streamを条件から外して再検索
            if(config == null)
            {
                // Configuration lookup order: comp, stream and resolution together; then comp and
                // resolution with any stream; then, for a specific resolution, comp and stream at
                // resolution 0; finally comp at resolution 0. The ?. makes each step null when no
                // model matched. Example: comp 1, stream 1, resolution 4 with only a comp-1,
                // stream-0, resolution-0 entry ends at the last step.
                config = targetsetting
                        ?.configrationlist
                        .Where(prm => prm.comp == comp)
                        .Where(prm => prm.resolution == resolution)
                        .DefaultIfEmpty(null).First();
            }

            //解像度指定の設定がない場合は解像度 = 0の設定で再検索
            if (config == null && resolution > 0)
            {
                // The resolution > 0 guard skips these two queries when resolution 0 was already
                // the id searched above.
                config = targetsetting
                        ?.configrationlist
                        .Where(prm => prm.comp == comp)
                        .Where(prm => prm.stream == stream)
                        .Where(prm => prm.resolution == 0)
                        .DefaultIfEmpty(null).First();
                if (config == null)
                {
                    config = targetsetting
                            ?.configrationlist
                            .Where(prm => prm.comp == comp)
                            .Where(prm => prm.resolution == 0)
                            .DefaultIfEmpty(null).First();
                }
            }

            //該当する機種がないか、該当したが設定がなかった場合
            if (config == null)
            {
                // Reached both when no model matched and when the model has no configuration for
                // this comp; either way the etc category is tried next.
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Debug, LOG_MSG_ERROR_NOTARGETCAMERADATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", resolution=" + resolution.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                // config is null at this point, so GetEtcCamConf fills it, and targetcategory
                // becomes the etc category, replacing any category found for the model.
                if (this.GetEtcCamConf(comp, resolution, ref config, ref targetcategory) == false)
                {
                    APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOETCCAMERATDATA + LOG_MSG_ERROR_PARAMETER + "model=" + model + ", comp=" + comp.ToString() + ", resolution=" + resolution.ToString() + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING);
                    return null;
                }
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Debug, LOG_MSG_WARNING_GETETCDATA);
            }
            

            CameraSettingManager.ConfigInfo info;
            // comp is copied from the chosen configuration, so after an etc fallback to
            // defaultcomp it can differ from the requested comp. model is the name that was
            // searched, not the listed name that matched.
            info = new CameraSettingManager.ConfigInfo
            {
                category = targetcategory,
                model = model,
                comp = config.comp,
                camconf = config
            };

            return info;
        }

        /// <summary>
        /// ﾌｧｲﾙﾘｰﾄﾞ関数
        /// </summary>
        private void Load()
        {
            /* カメラ設定 */
            ReadCameraSetting();
            /* 解像度設定 */
            ReadCameraSettingResolution();
            /* フレームレート設定 */
            ReadCameraSettingRate();
            /* 画質設定 */
            ReadCameraSettingQuality();
            /* ビットレート設定 */
            ReadCameraSettingBitrate();
        }

        /// <summary>
        /// カメラビットレート設定読み込み
        /// </summary>
        /// <returns></returns>
        private Boolean ReadCameraSettingBitrate()
        {
            // Each reader builds the path from ConstantManager.GetApplicationXmlPath() and a
            // backslash, logs and returns false when the file is absent, and otherwise
            // deserializes the file into its field. Load ignores the returned flag, so a null
            // field is how the lookups learn that a file was absent.
            String exePath = ConstantManager.GetApplicationXmlPath();
            String path = exePath + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_BITRATE;
            
            if (!System.IO.File.Exists(path))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + path);
                return false;
            }
            
            // XmlSerializer maps the root element onto CameraSettingBitrate. An XML error surfaces
            // as an exception from Deserialize and propagates out of the constructor.
            FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CameraSettingBitrate));
            _CameraSettingBitrate = (CameraSettingBitrate)serializer.Deserialize(file);
            file.Close();
            return true;
        }

        /// <summary>
        /// カメラ画質設定読み込み
        /// </summary>
        /// <returns></returns>
        private Boolean ReadCameraSettingQuality()
        {
            // Same pattern as ReadCameraSettingBitrate, for the quality file used by
            // GetQualityByID, GetAllQuality and GetQualityList.
            String exePath = ConstantManager.GetApplicationXmlPath();
            String path = exePath + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY;
            
            if (!System.IO.File.Exists(path))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + path);
                return false;
            }
            
            FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CameraSettingQuality));
            _CameraSettingQuality = (CameraSettingQuality)serializer.Deserialize(file);
            file.Close();
            return true;
        }

        /// <summary>
        /// カメラフレームレート設定読み込み
        /// </summary>
        /// <returns></returns>
        private Boolean ReadCameraSettingRate()
        {
            // Same pattern, for the frame-rate file used by GetRateByVal and GetRateList.
            String exePath = ConstantManager.GetApplicationXmlPath();
            String path = exePath + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RATE;
            
            if (!System.IO.File.Exists(path))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + path);
                return false;
            }
            
            FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CameraSettingRate));
            _CameraSettingRate = (CameraSettingRate)serializer.Deserialize(file);
            file.Close();
            return true;
        }

        /// <summary>
        /// カメラ解像度設定読み込み
        /// </summary>
        /// <returns></returns>
        private Boolean ReadCameraSettingResolution()
        {
            // Same pattern, for the resolution file. GetConfig returns null while this field is
            // null, so a missing resolution file makes every configuration lookup fail, not only
            // the resolution lookups.
            String exePath = ConstantManager.GetApplicationXmlPath();
            String path = exePath + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION;
            
            if (!System.IO.File.Exists(path))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + path);
                return false;
            }
            
            FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CameraSettingResolution));
            _CameraSettingResolution = (CameraSettingResolution)serializer.Deserialize(file);
            file.Close();

            return true;
        }

        /// <summary>
        /// カメラ設定読み込み
        /// </summary>
        /// <returns></returns>
        private Boolean ReadCameraSetting()
        {
            // Same pattern, for the model, category and configuration data. Without it,
            // GetConfigBase returns null and ContainsCamera is false for every name.
            String exePath = ConstantManager.GetApplicationXmlPath();
            String path = exePath + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING;
            
            if (!System.IO.File.Exists(path))
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEEXISTS + path);
                return false;
            }
            
            FileStream file = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(CameraSetting));
            _CameraSetting = (CameraSetting)serializer.Deserialize(file);
            file.Close();
            return true;
        }
        #endregion ◇privateメソッド◇

        #region ◆特殊メソッド◆

        /// <summary>
        /// 解像度ﾃﾞｰﾀ存在チェック
        /// </summary>
        /// <returns></returns>
        public Boolean CheckReadResolution()
        {
            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingResolution == null)
            {
                // Three levels are checked in turn: loaded file, resolutionlist, then the
                // resolution array, each with its own log text. typelist and imagepatternlist are
                // not covered.
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return false;
            }

            if (_CameraSettingResolution.resolutionlist == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTIONLIST + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return false;
            }

            if (_CameraSettingResolution.resolutionlist.resolution == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NORESOLUTION + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_RESOLUTION);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 画質ﾃﾞｰﾀ存在チェック
        /// </summary>
        /// <returns></returns>
        public Boolean CheckReadQuality()
        {
            /* 解像度ﾃﾞｰﾀ取得 */
            if (_CameraSettingQuality == null)
            {
                // The same three-level check for the quality file. typelist is not covered, and
                // GetQualityList tests only the top-level field instead of calling this.
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_FILEUNREAD + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                return false;
            }

            if (_CameraSettingQuality.qualitylist == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOREQUALITYLIST + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                return false;
            }

            if (_CameraSettingQuality.qualitylist.quality == null)
            {
                APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, LOG_MSG_ERROR_NOQUALITY + LOG_MSG_ERROR_FILENAME + "\\" + LOG_MSG_FILE_NAME_CAMERA_SETTING_QUALITY);
                return false;
            }

            return true;
        }

        #endregion ◇特殊メソッド◇

        /// <summary>
        /// 設定XMLに不整合がある時にメッセージ出力処理
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="messageParam"></param>
        private static void ShowInvalidMessage(string fileName, params string[] messageParam)
        {
            // Builds multi-line text: a fixed header, "param:", one line per argument, then the
            // file name, for example "Reference error occurred.", "param:", "model=X", "comp=1",
            // "filename=CameraSetting.xml". The text is always logged at Error level.
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Reference error occurred.");
            sb.AppendLine("param:");
            foreach (string param in messageParam)
            {
                sb.AppendLine(param);
            }
            sb.AppendLine("filename=" + fileName);
            string messageBody = sb.ToString();
            APLog.PrintEx(LOG_MSG_TITLE, APLog.LogLevel.Error, messageBody);

            // The box appears only when the ShowInvalidMessage setting read through
            // ConstantManager equals 1. MessageBox.Show is modal, so with the setting on, each
            // reference error blocks the calling thread until the user closes it.
            if (ConstantManager.Instance.GetAsInt("ShowInvalidMessage") == 1)
            {
                MessageBox.Show(messageBody, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
 
        #region ◆カメラ情報◆
        /// <summary>
        /// カメラ情報クラス
        /// </summary>
        public class CamInfo
        {
            /// <summary>
            /// camconfig is the configuration GetConfig returned, and the resolution, rate, quality
            /// and bitrate parts below are all derived from it.
            /// </summary>
            public CameraSettingManager.ConfigInfo camconfig { get; set; }
            public CameraSettingManager.ResolutionInfo resolution { get; set; }
            public CameraSettingManager.RateInfo rate { get; set; }
            public CameraSettingManager.QualityInfo quality { get; set; }
            /// <summary>
            /// Set once from camconf.recording != 0 when GetCamInfo builds the object; it does not
            /// follow later changes to camconf.
            /// </summary>
            public Boolean isecording { get; set; }
            public bitratelistitem bitrate { get; set; }
        }

        /// <summary>
        /// カメラ情報クラス
        /// </summary>
        public class ConfigInfo
        {
            /// <summary>
            /// Null when the model matched only by substring and no etc fallback ran.
            /// </summary>
            public category category { get; set; }
            public string model { get; set; }
            public int comp { get; set; }
            public configration camconf { get; set; }
        }

        /// <summary>
        /// 解像度情報クラス
        /// </summary>
        public class ResolutionInfo
        {
            /// <summary>
            /// In the recorder and imagePattern overloads, a default that did not resolve is a
            /// placeholder new resolution() rather than null.
            /// </summary>
            public resolution defresolution { get; set; }
            public List<resolution> resolutionlist { get; set; }
        }
        /// <summary>
        /// フレームレート情報クラス
        /// </summary>
        public class RateInfo
        {
            public rate defrate { get; set; }
            public List<rate> ratelist { get; set; }
        }
        /// <summary>
        /// 品質情報クラス
        /// </summary>
        public class QualityInfo
        {
            public quality defquality { get; set; }
            public List<quality> qualitylist { get; set; }
        }
        /// <summary>
        /// 圧縮方式情報クラス
        /// </summary>
        public class CompListInfo
        {
            /// <summary>
            /// Taken from the settings group's defaultcomp in GetCompList and GetCompListEtc, but
            /// it is the last distinct recorder comp in GetRecorderCompressList.
            /// </summary>
            public int defcomp { get; set; }
            public List<int> complist { get; set; }
        }
        #endregion ◇カメラ情報◇

        /// <summary>
        /// The console (017) asks without a recorder version: a version above every configured
        /// one, so the recorder's newest entry (and what it inherits) applies.
        /// </summary>
        private const string NewestRecorderVersion = "99999.99";

        /// <summary>指定した録画IDの録画ﾊﾟﾗﾒｰﾀ（レコーダの最新版）</summary>
        public recparameter GetRecParamRecId(int recorder, int recid)
        {
            // These convenience overloads pass NewestRecorderVersion as the version string;
            // matching it against recorder versions happens in RecorderSettingManager.
            return GetRecParamRecId(recorder, recid, NewestRecorderVersion);
        }

        /// <summary>レコーダの圧縮方式ﾘｽﾄ（レコーダの最新版）</summary>
        public CameraSettingManager.CompListInfo GetRecorderCompressList(int recorderid, string model)
        {
            return GetRecorderCompressList(recorderid, model, NewestRecorderVersion);
        }

        /// <summary>レコーダの解像度ﾘｽﾄ（レコーダの最新版）</summary>
        public CameraSettingManager.ResolutionInfo GetRecorderResolutionList(int recorderid, string model, int comp)
        {
            // With four arguments of these types, only the overload taking a version string fourth
            // applies. This therefore resolves to the stream-0 list without an image-pattern
            // filter, not to the imagePattern overload.
            return GetRecorderResolutionList(recorderid, model, comp, NewestRecorderVersion);
        }
    }
}
