/*
 * Holds six independent monitor-count limits as plain integer properties: one for monitor-linked
 * operation, one overall for the live monitor, one each for the one-, two- and three-split live
 * layouts, and one for the monitor operation window. Nothing here checks one limit against another
 * or clamps a value. Every field starts at 0 until a caller sets it. Because the class is marked
 * Serializable, runtime serialization writes the private fields themselves, so renaming them
 * changes the stored shape.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// モニター連動オペレーションの同時最大モニター数設定を保持するクラスです。
    /// </summary>
    [Serializable()]
    public class MaxMonitorSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// モニタ連動オペレーションの上限モニター数
        /// </summary>
        private Int32 _opeMonitorMax;

        /// <summary>
        /// ライブモニターの上限モニター数
        /// </summary>
        private Int32 _liveMonitorMax;

        /// <summary>
        /// ライブモニター1分割の上限モニター数
        /// </summary>
        private Int32 _live1MonitorMax;

        /// <summary>
        /// ライブモニター2分割の上限モニター数
        /// </summary>
        private Int32 _live2MonitorMax;

        /// <summary>
        /// ライブモニター3分割の上限モニター数
        /// </summary>
        private Int32 _live3MonitorMax;

        /// <summary>
        /// モニター操作ウィンドウの上限モニター数
        /// </summary>
        private Int32 _liveWindowMax;
        #endregion

        #region プロパティ
        /// <summary>
        /// モニタ連動オペレーションの上限モニター数
        /// </summary>
        public Int32 OpeMonitorMax
        {
            // Stored as given; a zero or negative limit is accepted here, so any range check must
            // happen in the caller.
            set { this._opeMonitorMax = value; }
            get { return this._opeMonitorMax; }
        }

        /// <summary>
        /// ライブモニターの上限モニター数
        /// </summary>
        public Int32 LiveMonitorMax
        {
            set { this._liveMonitorMax = value; }
            get { return this._liveMonitorMax; }
        }

        /// <summary>
        /// ライブモニター1分割の上限モニター数
        /// </summary>
        public Int32 Live1MonitorMax
        {
            // The per-split limits are kept apart from LiveMonitorMax; setting this one leaves the
            // overall live limit unchanged.
            set { this._live1MonitorMax = value; }
            get { return this._live1MonitorMax; }
        }

        /// <summary>
        /// ライブモニター2分割の上限モニター数
        /// </summary>
        public Int32 Live2MonitorMax
        {
            set { this._live2MonitorMax = value; }
            get { return this._live2MonitorMax; }
        }

        /// <summary>
        /// ライブモニター3分割の上限モニター数
        /// </summary>
        public Int32 Live3MonitorMax
        {
            set { this._live3MonitorMax = value; }
            get { return this._live3MonitorMax; }
        }

        /// <summary>
        /// モニター操作ウィンドウの上限モニター数
        /// </summary>
        public Int32 LiveWindowMax
        {
            set { this._liveWindowMax = value; }
            get { return this._liveWindowMax; }
        }
        #endregion
    }
}
