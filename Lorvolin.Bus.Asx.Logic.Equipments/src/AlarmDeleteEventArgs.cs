/*
 * Wraps the ID of the alarm message to delete in an immutable event argument that handlers read
 * through MessageId.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// アラーム削除イベントの引数クラスです。
    /// </summary>
    public class AlarmDeleteEventArgs:EventArgs
    {
        private string _messageId;

        /// <summary>
        /// イベントの引数オブジェクトを生成します。
        /// </summary>
        /// <param name="messageId">削除対象のアラームメッセージのＩＤ文字列。NullまたはEmpty指定時は全削除</param>
        public AlarmDeleteEventArgs(string messageId)
        {
            // Stored without normalizing, so handlers must test for both null and empty to detect
            // the delete-all case.
            _messageId = messageId;
        }

        /// <summary>
        /// 削除対象のアラームメッセージのＩＤ文字列のプロパティを取得します。
        /// </summary>
        public string MessageId
        {
            get { return _messageId; }
        }
    }
}
