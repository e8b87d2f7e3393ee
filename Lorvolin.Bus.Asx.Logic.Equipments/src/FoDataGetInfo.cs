/*
 * Value struct of public fields for one data request: channel, start and end times as text, data
 * type, event type and file name.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// データ取得情報構造体
    /// </summary>
    public struct FoDataGetInfo
    {
        public Int32 lChannel;
        public String lpcszStartTD;
        public String lpcszEndTD;
        public Int32 lDataType;
        public Int32 lEventType;
        public String lpcszFileName;
    }
}
