/*
 * Declares, for the partial ReportEntryForm, the column indexes of its single-row entry grids and
 * small enums naming the status values the rest of the form compares against. Each grid's indexes
 * restart at 0, so an index is meaningful only with its own grid.
 */
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// レポートのエントリー登録画面：入力欄の列番号と画面の状態の種類
    /// </summary>
    public partial class ReportEntryForm : Form
    {
        // 入力欄（dgvEntry1/2/3）は1行だけ持つ
        private const int DATAGRIDVIEW_INDEX_ZERO = 0;

        // dgvEntry1 の列（clmTime, clmWeek, clmType, clmPlace, clmContents, clmLogSeq の順）
        private const int COL_INDEX_DATE = 0;
        private const int COL_INDEX_WEEDDAY = 1;
        private const int COL_INDEX_TYPE = 2;
        private const int COL_INDEX_CAM_NAME = 3;
        private const int COL_INDEX_CONTENTS = 4;
        /// <summary>
        /// These indexes follow the designer's column order; adding or moving a column means
        /// changing them too.
        /// </summary>
        private const int COL_INDEX_NO = 5;

        // dgvEntry2 の列（clmSex, clmCountry, clmAge, clmGroup, clmResult の順）
        private const int COL_INDEX_SEX = 0;
        private const int COL_INDEX_COUNTRY = 1;
        private const int COL_INDEX_AGE = 2;
        private const int COL_INDEX_GROUP = 3;
        private const int COL_INDEX_RESULT = 4;

        // dgvEntry3 の列（clmNote）
        private const int COL_INDEX_NOTE = 0;

        /// <summary>通報記録一覧（lvwReportList）の列：日時は先頭列（項目のテキスト）</summary>
        private enum ListHeaderIndex
        {
            Date = 0,
        }

        /// <summary>再生状態（_playSts）：0 は停止</summary>
        private enum PLAY_STATUS
        {
            /// <summary>
            /// Takes its value from PLAY_STATUS_STOP, so the enum member and that constant are
            /// always equal.
            /// </summary>
            STOP = PLAY_STATUS_STOP,
        }

        /// <summary>再生の選択状態（_flgSelectedPlay）：0 未選択、1 再生可能（1コマのみ）、2 再生可能（再生あり）</summary>
        private enum OPEPlayType
        {
            /// <summary>
            /// Only states 0 and 2 have members here; state 1 is compared as a plain number where
            /// it is used.
            /// </summary>
            Stop = 0,
            Playback = 2,
        }

        /// <summary>通報記録箇所一覧の表示形式（_dispReportType、IsViewAlarmKind）：1 は種別の列も表示する</summary>
        private enum ReprotEntryFormType
        {
            REPORT_ENTRY_AC = 1,
        }

        /// <summary>参照可能カメラ（EnableCameras.Contains）の HW_TYPE</summary>
        private enum CodeType
        {
            /// <summary>
            /// Members take their values from CameraIdFilter, so a CodeType converts directly to
            /// the matching filter value.
            /// </summary>
            EquipmentId = CameraIdFilter.All,
            CameraId = CameraIdFilter.Camera,
        }
    }
}
