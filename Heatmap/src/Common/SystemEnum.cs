/*
 * Groups the application's enumerations inside one class, so they are referenced as SystemEnum.X.
 * Several enums define alias members that share another member's value, for example Success = Ok
 * and Density = HeatmapMode. Because aliases are the same value, comparisons treat them as equal,
 * and a switch cannot list both as separate case labels. Most enums start at 0 and number upward
 * in declaration order.
 */
using System.Collections.Generic;

using Heatmap;

namespace Heatmap.Common
{
    /// <summary>
    /// システムEnum定義
    /// </summary>
    public class SystemEnum
    {
        // PsAPI処理結果
        public enum PsaipResultCode
        {
            /// <summary>
            /// Zero is success and every failure is a distinct negative value.
            /// </summary>
            Ok = 0,
            InternalErr = -1,
            CommunicationErr = -2,
            FileReadErr = -3,
            NoData = -4,
            DrawCancel = -5,
            CameraOver = -6,
            FileWriteErr = -7,
            PsapiErr = -8,
            Busy = -9,
            /// <summary>
            /// This alias shares the value 0 with Ok.
            /// </summary>
            Success = Ok,
        }

        // メッセージ種類
        public enum StatusType
        {
            None = 0,
            Information = 1,
            Warning = 2,
            Error = 3,
        }

        // 動作モード
        public enum ExecutionMode
        {
            HeatmapMode = 0,
            LineCrossMode = 1,
            /// <summary>
            /// This alias shares the value 0 with HeatmapMode.
            /// </summary>
            Density = HeatmapMode,
        }
        // カメラデータの特性
        public enum CameraDataType
        {
            heatmap_Move = 0,
            heatmap_Retention = 1,
            linecross = 2,
            Image = 3,
            /// <summary>
            /// These aliases carry the data-folder names from SystemConst and share values with the
            /// first four members.
            /// </summary>
            heatmap_mov_info = heatmap_Move,
            heatmap_loi_info = heatmap_Retention,
            mov_obj_cnt = linecross,
            time_index = Image,
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        public enum SelectState
        {
            NoSelect = 0,
            /// <summary>
            /// AllSelect is 1 and PartSelect is 2.
            /// </summary>
            AllSelect,
            PartSelect,
            /// <summary>
            /// This alias shares the value 0 with NoSelect.
            /// </summary>
            NonSelect = NoSelect,
        }


        // タブ
        public enum DisplayTabType
        {
            Heatmap = 0,
            Linecount = 1,
            Setting = 2,
            /// <summary>
            /// This alias shares the value 0 with Heatmap.
            /// </summary>
            HEATMAP = Heatmap,
        }
        // ヒートマップタブ表示 UserCount or Retention
        public enum HeatmapKind
        {
            Usercount,
            Retention,
        }
        // ユーザーカウント表示種類
        public enum UsercountDisplayKind
        {
            Graph = 0,
            List = 1,
        }

        // 選択されたエリアの種類
        public enum HeatmapAreaType
        {
            All,
            Preset1,
            Preset2,
            Preset3,
            Preset4,
        }

        // 集計の種類
        public enum HeatmapTotalType
        {
            Everytime,
            Accumulation,
        }

        // グラフ or リスト
        public enum GraphOrList
        {
            HeatmapGraph,
            UserCountGraph,
            UserCountList,
            /// <summary>
            /// This alias shares the value 0 with HeatmapGraph.
            /// </summary>
            Heatmap = HeatmapGraph,
        }
        // VLからの無駄データ確認
        public enum CsvManagerState
        {
            InitData,
            OkData,
            NonData,
            InvalidData,
            DeficitData,
            OverData
        }

        /// <summary>
        /// OnOff列挙型
        /// </summary>
        public enum OnOff
        {
            Off = 0,
            On,
        }

        // ユーザーカウントの色
        public enum LineCountColor
        {
            /// <summary>
            /// Zero means no colour; Line1Color through Line24Color take the values 1 to 24,
            /// matching the 24-entry limits in SystemConst.
            /// </summary>
            NoLineColor = 0,
            Line1Color,
            Line2Color,
            Line3Color,
            Line4Color,
            Line5Color,
            Line6Color,
            Line7Color,
            Line8Color,
            Line9Color,
            Line10Color,
            Line11Color,
            Line12Color,
            Line13Color,
            Line14Color,
            Line15Color,
            Line16Color,
            Line17Color,
            Line18Color,
            Line19Color,
            Line20Color,
            Line21Color,
            Line22Color,
            Line23Color,
            Line24Color,
        }

        // ヒートマップ時間間隔
        public enum TimeIntervalType
        {
            /// <summary>
            /// The values are 0 to 3 in declaration order.
            /// </summary>
            min_15 = 0,
            hour_1,
            hour_12,
            hour_24,
        }

        // ジャンプ日時
        public enum JumpButtonType
        {
            /// <summary>
            /// The values run 0 to 5, from one week back to one week forward.
            /// </summary>
            JumpWeekBefore = 0,
            JumpDayBefore,  // 前日
            JumpBefore,     // 前
            JumpLater,      // 後
            JumpDayLater,   // 翌日
            JumpWeekLater,
        }

        // ＵＩ上の変化種類
        public enum DisplaySelectChange
        {
            None = 0,
            PageLeft,
            PageRight,
            JumpLeft,
            JumpRight,
            PeriodChange,
        }

        // 保存期間
        public enum DataHoldDateType
        {
            /// <summary>
            /// The values are 0 to 3 in declaration order.
            /// </summary>
            day_31 = 0,
            day_92,
            day_184,
            day_366,
        }

        // 日付表示形式
        public enum DateFormatType
        {
            yyyy_MM_dd = 0,
            MM_dd_yyyy,
            MMM_dd_yyyy,
            dd_MM_yyyy,
            dd_MMM_yyyy,
        }

        // 時刻フォーマット種類
        public enum HourFormatType
        {
            Hour12Format = 0,
            Hour24Format = 1,
        }

        // 日時表示形式
        public enum DatetimeStringType
        {
            /// <summary>
            /// Excel is the type ExcelControl passes when formatting export dates.
            /// </summary>
            Graph = 0,
            List = 1,
            Excel = 2,
        }
    }
}
