namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;

    /// <summary>
    /// コレクションエラー期間情報取得パラメータクラス
    /// </summary>
    public class TimeLineColErrorParam
    {
        /// <summary>
        /// 日付生成時刻
        /// </summary>
        private DateTime _generateTime;

        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// Gets or sets 日付生成時刻
        /// </summary>
        public DateTime GenerateTime
        {
            // The generation time and equipment ID are the only inputs. The generation time stays
            // at DateTime.MinValue if it is never set.
            get
            {
                return this._generateTime;
            }

            set
            {
                this._generateTime = value;
            }
        }

        /// <summary>
        /// Gets or sets 機器ID
        /// </summary>
        public int EquipmentId
        {
            // The equipment ID defaults to 0 and is not validated.
            get
            {
                return this._equipmentId;
            }

            set
            {
                this._equipmentId = value;
            }
        }
    }
}
