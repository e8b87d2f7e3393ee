using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.ExternalCommandLib.DataModel;

namespace Lorvolin.Bus.Asx.FW.HttpCommandLib
{
	/// <summary>
	/// ポジションと画面番号を格納する構造体
	/// </summary>
	public struct PosInfo
	{
		/// <summary>
		/// Position of a cell in the display layout, documented as 0 to 24 for up to 25 screens.
		/// </summary>
		public int position;
		public int camereNo;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="positionParm">おすすめ映像 位置情報（0～24）</param>
		/// <param name="camereNoParm">カメラ番号</param>
		public PosInfo(int positionParm, int camereNoParm)
		{
			this.position = positionParm;
			this.camereNo = camereNoParm;
		}
	}

    /// <summary>
    /// 【ＮＲ２２】アラーム強調枠情報を格納する構造体
    /// </summary>
    public struct AlarmFrameInfo
    {
        /// <summary>
        /// Commented as a sequence number although the parameter text calls it a position from 0 to
        /// 24.
        /// </summary>
        public int position;    //シーケンスNo
        public UInt32 color;    //色
        public bool effect;       //エフェクト

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="positionParm">おすすめ映像 位置情報（0～24）</param>
        /// <param name="colorParm">色</param>
        /// <param name="effectParm">エフェクト</param>
        public AlarmFrameInfo( int positionParm, UInt32 colorParm, bool effectParm )
        {
            this.position = positionParm;
            this.color = colorParm;
            this.effect = effectParm;
        }
    }

	/// <summary>
	/// HttpCommand受信イベントの引数を定義
	/// </summary>
	public class HttpCommandEventArgs : EventArgs
	{
		/// <summary>
		/// メンバ変数 受信したCgi
		/// </summary>
		private HttpCgiType _httpCgiType;

		/// <summary>
		/// メンバ変数 表示形状
		/// </summary>
		private HttpCommandType _httpCommandType;

		/// <summary>
		/// メンバ変数 表示画面数
		/// </summary>
		private int		_screenCount;

		/// <summary>
		/// メンバ変数 表示グループNo
		/// </summary>
		private int		_groupNo;

		/// <summary>
		/// メンバ変数 表示シーケンスNo
		/// </summary>
		private int		_sequenceNo;

		/// <summary>
		/// メンバ変数 シーケンス表示間隔[Sec]
		/// </summary>
		private int		_sequenceInterval;
                
		/// <summary>
        /// メンバ変数 位置情報（最大25画面）を格納したリスト
		/// </summary>
		private List<PosInfo> _posInfo;

        /// <summary>
        /// 【ＮＲ２２】アラーム強調枠情報（最大8アラーム）を格納したリスト
        /// </summary>
        private List<AlarmFrameInfo> _alarmFrame;

        /// <summary>
        /// 【ＮＲ２２】分割表示の場合の判定
        /// </summary>
        private int _judgeScreenType;

        /// <summary>
        /// メンバ変数 アラーム制御　データ
        /// </summary>
        private AlarmControlDataModel _almCtlDataModel;

        /// <summary>
        /// 再生日時
        /// </summary>
        private DateTime _playDate;

		/// <summary>
		/// 受信したCgi
		/// </summary>
		public HttpCgiType CgiType
		{
			get
			{
				return this._httpCgiType;
			}
        }

        /// <summary>
		/// 表示形状
        /// </summary>
		public HttpCommandType CommandType
		{
			get
			{
				return this._httpCommandType;
			}
            set
            {
                this._httpCommandType = value;
            }
        }

		/// <summary>
		// 位置情報（最大25画面）を格納したリスト
        /// </summary>
		public List<PosInfo> PosInfo
        {
            get
            {
                return this._posInfo;
            }
        }

		/// <summary>
		/// 表示画面数
		/// </summary>
		public int ScreenCount
		{
			get { return _screenCount; }
        }

		/// <summary>
		/// 表示グループNo
		/// </summary>
		public int GroupNo
		{
			get { return _groupNo; }
		}

		/// <summary>
		/// 表示シーケンスNo
		/// </summary>
		public int SequenceNo
		{
			get { return _sequenceNo; }
		}

		/// <summary>
		/// シーケンス表示間隔[Sec]
		/// </summary>
		public int SequenceInterval
		{
			get { return _sequenceInterval; }
        }

        /// <summary>
        /// 【ＮＲ２２】アラーム強調枠情報（最大8アラーム）を格納したリスト
        /// </summary>
        public List<AlarmFrameInfo> AlarmFrame
        {
            get
            {
                return this._alarmFrame;
            }
        }

        /// <summary>
        /// 【ＮＲ２２】分割表示の場合の判定
        /// </summary>
        public int JudgeScreenType
        {
            get
            {
                return this._judgeScreenType;
            }
        }

        /// <summary>
        /// アラーム制御データ
        /// </summary>
        public AlarmControlDataModel AlmCtlDataModel
        {
            get { return _almCtlDataModel; }
            set { _almCtlDataModel = value; }
        }

        /// <summary>
        /// 再生日時
        /// </summary>
        public DateTime PlayDateTime
        {
            get { return this._playDate; }
            set { this._playDate = value; }
        }

        /// <summary>
		/// コンストラクタ
		/// </summary>
		public HttpCommandEventArgs()
		{
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="httpCgiType">受信Cgi</param>
        /// <param name="httpCommandType">表示形状</param>
        /// <param name="posInfo">画面情報</param>
        /// <param name="alarmFrame">アイラーム強調枠情報</param>
        /// <param name="screenCount">画面数</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="sequenceNo">シーケンス番号</param>
        /// <param name="sequenceInterval">シーケンス間隔</param>
        /// <param name="judgeScreenType">【ＮＲ２２】分割表示の場合の判定</param>
        /// <param name="playDate">再生日時</param>
        public HttpCommandEventArgs(HttpCgiType httpCgiType, HttpCommandType httpCommandType, List<PosInfo> posInfo, List<AlarmFrameInfo> alarmFrame, int screenCount, int groupNo, int sequenceNo, int sequenceInterval, int judgeScreenType, DateTime playDate)
		{
            this._httpCgiType = httpCgiType;
			this._httpCommandType = httpCommandType;
			// The lists are stored by reference, so changes made by the sender after raising the
			// event are visible to handlers.
			this._posInfo = posInfo;
			this._screenCount = screenCount;
			this._groupNo = groupNo;
			this._sequenceNo = sequenceNo;
			this._sequenceInterval = sequenceInterval;
            // Documented as holding at most 8 alarm frames; the count is not checked here.
            this._alarmFrame = alarmFrame;
            this._judgeScreenType = judgeScreenType;
            this._playDate = playDate;
		}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="httpCgiType">受信Cgi</param>
        /// <param name="httpCommandType">表示形状</param>
        /// <param name="posInfo">画面情報</param>
        /// <param name="alarmFrame">アイラーム強調枠情報</param>
        /// <param name="screenCount">画面数</param>
        /// <param name="groupNo">グループ番号</param>
        /// <param name="sequenceNo">シーケンス番号</param>
        /// <param name="sequenceInterval">シーケンス間隔</param>
        /// <param name="judgeScreenType">【ＮＲ２２】分割表示の場合の判定</param>
        public HttpCommandEventArgs(HttpCgiType httpCgiType, HttpCommandType httpCommandType, List<PosInfo> posInfo, List<AlarmFrameInfo> alarmFrame, int screenCount, int groupNo, int sequenceNo, int sequenceInterval, int judgeScreenType)
            : this( httpCgiType, httpCommandType, posInfo, alarmFrame, screenCount, groupNo, sequenceNo, sequenceInterval, judgeScreenType, DateTime.Now )
		{
        }

    }
}
