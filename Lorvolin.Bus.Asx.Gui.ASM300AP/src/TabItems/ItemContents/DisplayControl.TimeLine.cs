/*
 * Starts fetching timeline data for every camera currently shown. It groups the shown areas by
 * recorder, with one parameter per equipment ID and a deduplicated list of camera channels. It
 * then hands the whole list to the owner's timeline thread manager. The server is either this PC
 * or the configured timeline server, depending on the system setting.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl
    {
        /// <summary>
        /// 表示中エリアのカメラについて、タイムラインデータ取得スレッドを開始する
        /// </summary>
        /// <param name="start">取得開始日時</param>
        /// <param name="end">取得終了日時</param>
        public void StartTimeLineDataGetThread(DateTime start, DateTime end)
        {
            // Without a thread manager or area data there is nothing to fetch, so no thread is
            // started.
            if (_owner.TlDataGetThreadManager == null || _G._areaInfo == null)
            {
                return;
            }

            // レコーダーごとに表示中カメラのチャンネルをまとめる（ポート -1 は全ポート）
            Dictionary<int, TimeLineInfoParam> recorders = new Dictionary<int, TimeLineInfoParam>();
            foreach (var area in _G._areaInfo)
            {
                int equipmentId = area.imageInfo.equipmentID;
                // Areas with no equipment or no camera (ID 0 or negative) are not part of any
                // request.
                if (equipmentId <= 0 || area.imageInfo.cameraID <= 0)
                {
                    continue;
                }
                TimeLineInfoParam recorder;
                // ASDB is queried only the first time an equipment ID is seen. A failed lookup
                // skips that area without adding an entry, so a later area with the same ID
                // queries again. For example, areas on recorder 5 with channels 1, 1 and 3 produce
                // one entry with ChList [1, 3].
                if (!recorders.TryGetValue(equipmentId, out recorder))
                {
                    EquipmentModel equipment = new EquipmentModel();
                    // Unlike getEquipmentModelInfo, a failed lookup here drops the area instead of
                    // using an empty model. A recorder without an address is never sent.
                    if (ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(equipmentId, ref equipment) != 0 || equipment == null)
                    {
                        continue;
                    }
                    recorder = new TimeLineInfoParam { IpAddress = equipment.IPAddress, Port = -1, ChList = new List<int>(), EquipmentId = equipmentId };
                    recorders.Add(equipmentId, recorder);
                }
                if (!recorder.ChList.Contains(area.imageInfo.cameraCH))
                {
                    recorder.ChList.Add(area.imageInfo.cameraCH);
                }
            }

            // ローカルTLサーバが有効ならこのPC（ASDBサービス）、無効なら設定のTLサーバから取得する
            SystemSettingModel setting = new SystemSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemSetting(ref setting);
            if (setting.LocalTLServerEnable)
            {
                // The local timeline server is addressed as "localhost" with port 0. The remote
                // case passes the host and port stored in the system settings.
                _owner.TlDataGetThreadManager.StartTimeLineDataThread("localhost", 0, new List<TimeLineInfoParam>(recorders.Values), start, end);
            }
            else
            {
                _owner.TlDataGetThreadManager.StartTimeLineDataThread(setting.TLServerIpAddress, setting.TLServerPort, new List<TimeLineInfoParam>(recorders.Values), start, end);
            }
        }
    }
}
