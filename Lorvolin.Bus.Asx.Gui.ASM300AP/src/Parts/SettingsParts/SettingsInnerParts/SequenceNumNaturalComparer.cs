/*
 * Orders rows of the sequence number grid: rows with a valid number come first, ordered by
 * SequenceNum, then rows with no number, then rows whose IsNotEdit flag is set, and a descending
 * sort reverses the whole order. Each row's rank is computed first, and numbers are compared only
 * when both rows rank as numbered; two rows that share rank 2 or 3 compare as equal.
 */
using Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// 操作順序番号一覧 エクストラソート処理
    /// </summary>
    public class SequenceNumNaturalComparer : IComparer
    {
        private System.ComponentModel.ListSortDirection _direction;

        public SequenceNumNaturalComparer(System.ComponentModel.ListSortDirection direction)
        {
            this._direction = direction;
        }

        public int Compare(object origin, object destination)
        {
            int direction;
            // The sign flips every result, so a descending sort puts flagged rows first.
            if (this._direction == ListSortDirection.Ascending)
            {
                direction = 1;
            }
            else
            {
                direction = -1;
            }

            //ソート対象項目取得

            ControllerSequenceListViewModel sequenceOrigin
                = (ControllerSequenceListViewModel)origin;
            ControllerSequenceListViewModel sequenceDestination
                = (ControllerSequenceListViewModel)destination;

            //ソートの優先順位を決定する

            //エラー＞未入力＞入力済み

            int originSortPrio;
            int destinationSortPrio;

            // ＜ソート優先順位低＞ //

            //エラー表示中の場合
            if (sequenceOrigin.IsNotEdit)
            {
                // Ranks are 1 for numbered, 2 for empty and 3 for flagged; the flag wins over an
                // empty or numbered value.
                originSortPrio = 3;
            }
            //未入力の場合
            else if (sequenceOrigin.DispSequenceNum == string.Empty)
            {
                originSortPrio = 2;
            }
            else
            {
                originSortPrio = 1;
            }

            //エラー表示中の場合
            if (sequenceDestination.IsNotEdit)
            {
                destinationSortPrio = 3;
            }
            //未入力の場合
            else if (sequenceDestination.DispSequenceNum == string.Empty)
            {
                destinationSortPrio = 2;
            }
            else
            {
                destinationSortPrio = 1;
            }

            //ソート優先順位が同一ならば数字順で比較
            if((originSortPrio == 1) && (destinationSortPrio == 1))
            {
                // When both rows are numbered, their ranks are replaced by the numbers themselves.
                originSortPrio = sequenceOrigin.SequenceNum;
                destinationSortPrio = sequenceDestination.SequenceNum;
            }

            // E.g. ascending with numbers 2 and 5 gives 1*(2-5) = -3, so 2 comes first; an empty
            // row against a numbered one gives 1*(2-1) = 1, so the numbered row comes first.
            return direction * (originSortPrio - destinationSortPrio);
        }
    }
}
