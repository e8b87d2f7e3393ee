/*
 * Holds the lamp and buzzer output chosen for one alarm and reports whether any output is due.
 * Init(model, score) stores the linkage and resolves the buzzer pattern. ExDeviceControlOn returns
 * true only while a model is held and at least one pattern is not Off. ExDeviceStatusClear and
 * Terminate drop the model, so later calls return false until the next Init.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 外部装置（ランプ・ブザー）の連動制御。コンソール（017 AlarmEventControl）とメイン画面（009
    /// MainForm, MainForm_4K）がアラームごとに Init で連動設定と顔照合スコアを渡し、ExDeviceControlOn で
    /// 出力を始める。メイン画面は起動時に外部装置設定（ExDeviceInfoModule）を渡し、終了時に出力を
    /// 止めて（ExDeviceStatusClear）から終える（Terminate）。
    /// </summary>
    public class ExDeviceControl
    {
        /// <summary>外部装置設定（起動時に渡される。null: 設定なし）</summary>
        private ExDeviceInfoModule.ExDeviceSetting _setting;
        /// <summary>出力する連動設定</summary>
        private ExDeviceLinkageModel _model;
        /// <summary>出力する点灯パターン</summary>
        private ExDeviceLinkageModel.LightingPattern _lighting = ExDeviceLinkageModel.LightingPattern.Off;
        /// <summary>出力するブザー鳴動パターン</summary>
        private ExDeviceLinkageModel.BuzzerPattern _buzzer = ExDeviceLinkageModel.BuzzerPattern.Off;

        /// <summary>
        /// 連動設定を受け取り、出力するパターンを決める。ブザーがしきい値モードのときは、
        /// スコアが越えた一番高いしきい値のパターン（しきい値1 未満は消音）。
        /// </summary>
        public void Init(ExDeviceLinkageModel model, double score)
        {
            // Each call replaces the previous alarm's model and patterns. model must not be null,
            // because its properties are read straight away.
            _model = model;
            _lighting = model.LightingType;
            _buzzer = model.BuzzerType;
            if (_buzzer == ExDeviceLinkageModel.BuzzerPattern.ThresholdMode)
            {
                // Thresholds are checked from 4 down and the first one reached wins. With
                // thresholds 50, 60, 70 and 80, a score of 65 picks BuzzerType2, 80 picks
                // BuzzerType4, and 45 gives Off.
                if (score >= model.Threshold4) _buzzer = model.BuzzerType4;
                else if (score >= model.Threshold3) _buzzer = model.BuzzerType3;
                else if (score >= model.Threshold2) _buzzer = model.BuzzerType2;
                else if (score >= model.Threshold1) _buzzer = model.BuzzerType1;
                else _buzzer = ExDeviceLinkageModel.BuzzerPattern.Off;
            }
        }

        /// <summary>
        /// 外部装置設定を受け取る（出力先の装置: IP アドレス・ポート・種別）。
        /// </summary>
        public void Init(ExDeviceInfoModule.ExDeviceSetting setting)
        {
            // A null setting is accepted and stored; it is logged only when present.
            _setting = setting;
            if (setting != null)
            {
                APLog.Print("ExDeviceControl", APLog.LogLevel.Info, "Init() device=" + setting.IPAddress + ":" + setting.PortNo + " type=" + setting.ExDeviceType + " use=" + setting.ExDeviceUse);
            }
        }

        /// <summary>
        /// 出力を始める。ランプもブザーも OFF のときは何もせず false を返す。
        /// </summary>
        public bool ExDeviceControlOn()
        {
            // Returns false before any Init, after ExDeviceStatusClear or Terminate, or when both
            // patterns resolved to Off, for example a threshold-mode buzzer whose score was below
            // Threshold1 together with lighting Off.
            if (_model == null || (_lighting == ExDeviceLinkageModel.LightingPattern.Off && _buzzer == ExDeviceLinkageModel.BuzzerPattern.Off))
            {
                return false;
            }
            APLog.Print("ExDeviceControl", APLog.LogLevel.Info, "ExDeviceControlOn() lighting=" + _lighting + " (" + _model.LightingTime + "s), buzzer=" + _buzzer + " (" + _model.BuzzerTime + "s)");
            return true;
        }

        /// <summary>
        /// 出力を止める（ランプ・ブザー OFF）。
        /// </summary>
        public void ExDeviceStatusClear()
        {
            APLog.Print("ExDeviceControl", APLog.LogLevel.Info, "ExDeviceStatusClear()");
            // Resetting both patterns and dropping the model makes ExDeviceControlOn return false
            // until Init is called again.
            _lighting = ExDeviceLinkageModel.LightingPattern.Off;
            _buzzer = ExDeviceLinkageModel.BuzzerPattern.Off;
            _model = null;
        }

        /// <summary>
        /// 終える（装置設定を手放す）。
        /// </summary>
        public void Terminate()
        {
            APLog.Print("ExDeviceControl", APLog.LogLevel.Info, "Terminate()");
            // Terminate leaves the patterns as they were, but with the model gone
            // ExDeviceControlOn still returns false.
            _model = null;
            _setting = null;
        }
    }
}
