/*
 * Adapts a recorder device to the record and command interfaces: the constructor keeps the device,
 * and the start and stop calls only write a warning-level log entry under the Common category,
 * without touching the device.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Nd400
{
    /// <summary>
    /// 記録コンポーネントクラス
    /// </summary>
    public class RecordComponentNv200 : IRecord, ICommand
    {
        /// <summary>機器</summary>
        private ExistingRecorder _equipment;

        /// <summary>
        /// 引数付きコンストラクタ
        /// </summary>
        /// <param name="equipment">機器</param>
        public RecordComponentNv200(IEquipment equipment)
        {
            if (null == equipment)
            {
                throw new System.ArgumentNullException("equipment");
            }

            // The cast is direct, so an equipment object that is not an ExistingRecorder makes the
            // constructor throw InvalidCastException rather than store null.
            this._equipment = (ExistingRecorder)equipment;
        }

        /// <summary>
        /// 記録開始
        /// </summary>
        public void RecordStart()
        {
            APLog.Print("Common", APLog.LogLevel.Warning, "RecordComponentNv200.RecordStart()");
        }

        /// <summary>
        /// 記録停止
        /// </summary>
        public void RecordStop()
        {
            // Mirrors RecordStart; only the logged method name differs.
            APLog.Print("Common", APLog.LogLevel.Warning, "RecordComponentNv200.RecordStop()");
        }
    }
}
