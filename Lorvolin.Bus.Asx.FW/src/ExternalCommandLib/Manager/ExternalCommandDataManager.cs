/*
 * Holds the latest external-control data: one display-control model per monitor ID, plus one
 * alarm, one application and one system control model, with an analysis result and error text that
 * callers assign directly. Each Set method writes a debug log line and then stores the given
 * model, so a later call replaces the earlier value. The getters return the stored references, and
 * each model, like the display dictionary, stays null until its Set method first runs.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.ExternalCommandLib.DataModel;
using Lorvolin.Bus.Asx.FW.HttpCommandLib;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.ExternalCommandLib.Manager
{
  public class ExternalCommandDataManager
    {
        /// <summary>
        /// 外部制御解析結果
        /// </summary>
        private AnalyzedResult _analyzedResult;
        public AnalyzedResult AnalyzedResult
        {
            get { return this._analyzedResult; } 
            // This class never assigns the result itself; it only keeps what a caller sets.
            set { this._analyzedResult = value; }
        }

        /// <summary>
        /// エラー内容
        /// </summary>
        private string _errorMessage;
        public string ErrorMessage
        {
            get { return this._errorMessage;}
            set { this._errorMessage = value;}
        }

        /// <summary>
        /// 画面分割制御データモデル
        /// </summary>
        private Dictionary<MoniterId, DisplayControlDataModel> _dispCtlDataModel;
        /// <summary>
        /// Returns the live dictionary rather than a copy, so entries changed by a caller affect
        /// the stored state.
        /// </summary>
        public Dictionary<MoniterId, DisplayControlDataModel> DispCtlDataModel
        {
            get { return this._dispCtlDataModel; }
        }

        /// <summary>
        /// アラーム制御データモデル
        /// </summary>
        private AlarmControlDataModel _almCtlDataModel;
        public AlarmControlDataModel AlmCtlDataModel
        {
            get { return this._almCtlDataModel; }
        }

        /// <summary>
        /// アプリ制御データモデル
        /// </summary>
        private ApplicationControlDataModel _appCtlDataModel;
        public ApplicationControlDataModel AppCtlDataModel
        {
            get { return this._appCtlDataModel; }
        }

        /// <summary>
        /// システム制御データモデル
        /// </summary>
        private SystemControlDataModel _sysCtlDataModel;
        public SystemControlDataModel SysCtlDataModel
        {
            get { return this._sysCtlDataModel; }
        }

        /// <summary>
        /// 画面分割制御データモデル設定
        /// </summary>
        public void SetDispCtlDataModel(MoniterId monId,DisplayControlDataModel dispCtlDataModel)
        {
            APLog.Print("ExternalCommandDataManager", APLogLib.APLog.LogLevel.Debug, "SetDispCtlDataModel()");
            //ディクショナリがnullの場合はインスタンス生成
            if (this._dispCtlDataModel == null)
            {
                // Created lazily on the first call, so DispCtlDataModel reads null until a display
                // model has been set.
                this._dispCtlDataModel = new Dictionary<MoniterId, DisplayControlDataModel>();
            }
            //モニターIDの情報が設定済みの場合は対象モニターIDの情報を上書き
            if (this._dispCtlDataModel.ContainsKey(monId))
            {
                // Overwrites the model for a known monitor; for example, two calls for the same ID
                // leave only the second model.
                this._dispCtlDataModel[monId] = dispCtlDataModel;
            }
            else
            {
                // Add is reached only for a new key, since Dictionary.Add throws on a duplicate.
                this._dispCtlDataModel.Add(monId, dispCtlDataModel);
            }
          
        }

        /// <summary>
        /// アラーム制御データモデル設定
        /// </summary>
        public void SetAlmCtlDataModel(AlarmControlDataModel almCtlDataModel)
        {
            APLog.Print("ExternalCommandDataManager", APLogLib.APLog.LogLevel.Debug, "SetAlmCtlDataModel()");
            //インスタンスがnullの場合はインスタンス生成
            if (this._almCtlDataModel == null)
            {
                this._almCtlDataModel = new AlarmControlDataModel();
            }
            // Stores the caller's reference as is, including null, so later changes to that object
            // show through AlmCtlDataModel.
            this._almCtlDataModel = almCtlDataModel;
        }

        /// <summary>
        /// アプリ制御データモデル設定
        /// </summary>
        public void SetAppCtlDataModel(ApplicationControlDataModel appCtlDataModel)
        {
            APLog.Print("ExternalCommandDataManager", APLogLib.APLog.LogLevel.Debug, "SetAppCtlDataModel()");
            //インスタンスがnullの場合はインスタンス生成
            if (this._appCtlDataModel == null)
            {
                this._appCtlDataModel = new ApplicationControlDataModel();
            }
            // As with the alarm model, the passed reference, or null, becomes the stored value.
            this._appCtlDataModel = appCtlDataModel;
        }

        /// <summary>
        /// システム制御データモデル設定
        /// </summary>
        public void SetSysCtlDataModel(SystemControlDataModel sysCtlDataModel)
        {
            APLog.Print("ExternalCommandDataManager", APLogLib.APLog.LogLevel.Debug, "SetSysCtlDataModel()");
            //インスタンスがnullの場合はインスタンス生成
            if (this._sysCtlDataModel == null)
            {
                this._sysCtlDataModel = new SystemControlDataModel();
            }
            // The passed reference, or null, replaces whatever system model was stored before.
            this._sysCtlDataModel = sysCtlDataModel;
        }
    }
}
