namespace Lorvolin.Bus.Asx.Logic.AsServices
{
	using System;
	using System.Collections.ObjectModel;
	using System.Text;
	using Lorvolin.Bus.Asx.Logic.Equipments;
	using static Lorvolin.Bus.Asx.Logic.Equipments.AlarmEventArgs;

	/// <summary>
	/// 受信データ情報。
	/// </summary>
	/// <remarks>
	/// <list type="table">
	/// <listheader><term>履歴</term><description>変更内容</description></listheader>
	/// <item><term>V6.0.0.0</term><description>新規追加。</description></item>
	/// <item><term>V1.13.0.0</term><description>顔認証対応（cf.#1.1.1）</description></item>
	/// </list>
	/// </remarks>
	public class ReceivedDataInfo
	{
		/// <summary>アラームデータ。</summary>
		private CalbetoAlarmData _alarmData;

		/// <summary>機器ID。</summary>
		private int _equipmentId;

		/// <summary>カメラIDのリスト。</summary>
		private Collection<int> _cameraIdList = new Collection<int>();

		/// <summary>ポップアップフラグ。</summary>
		private bool _popup;

		/// <summary>写し込みフラグ。</summary>
		private bool _picout;

		/// <summary>4ストリーム一致フラグ。</summary>
		private bool _isFourStreamMatch;

		/// <summary>顔認証アラーム情報</summary>
		private FaceMatchingAlarmData _fmAlarmData;

		/// <summary>
		/// Gets or sets アラームデータ。
		/// </summary>
		[CLSCompliant(false)]
		public CalbetoAlarmData AlarmData
		{
			get { return this._alarmData; }
			set { this._alarmData = value; }
		}

		/// <summary>
		/// Gets or sets 機器ID。
		/// </summary>
		public int EquipmentId
		{
			get { return this._equipmentId; }
			set { this._equipmentId = value; }
		}

		/// <summary>
		/// Gets カメラIDのリスト。
		/// </summary>
		[CLSCompliant(false)]
		public Collection<int> CameraIdList
		{
			// Returns the live list rather than a copy, so caller edits change this instance.
			// There is no setter, so the list is never replaced.
			get { return this._cameraIdList; }
		}

		/// <summary>
		/// カメラIDを追加する。
		/// </summary>
		/// <param name="cameraId">カメラID。</param>
		public void AddCameraId(int cameraId)
		{
			// No check is made, so duplicate camera IDs are kept and listed in order.
			this._cameraIdList.Add(cameraId);
		}

		/// <summary>
		/// Gets GMT。
		/// </summary>
		public DateTime Gmt
		{
			get
			{
				// alarm.Typeには、万が一に備えてベース情報も渡されているが、
				// ここではまだシーケンサ情報が付与されていないため、ベース情報が無条件に渡されるため、その情報を使用する。
				if (this._alarmData.ReceiveMessageType == MessageType.Base)
				{
					// Only base information has arrived for this message type, so the time is read
					// from the base message instead of the sender information.
					return this._alarmData.BaseMsg.Gmt;
				}
				// Every other message type, Error included, takes the time from the sender
				// information.
				return this._alarmData.SenderInfo.Gmt;
			}
		}

		/// <summary>
		/// Gets or sets タイムゾーン。
		/// </summary>
		public int TimeZone
		{
			// Unlike Gmt, this reads the sender information whatever ReceiveMessageType is.
			get { return this._alarmData.SenderInfo.TimeZone; }
			set { this._alarmData.SenderInfo.TimeZone = value; }
		}

		/// <summary>
		/// Gets or sets サマータイム。
		/// </summary>
		public bool Summertime
		{
			get { return this._alarmData.SenderInfo.Summertime; }
			set { this._alarmData.SenderInfo.Summertime = value; }
		}

		/// <summary>
		/// Gets or sets 顔認証アラーム情報。
		/// </summary>
		public FaceMatchingAlarmData FMAlarmData
		{
			get { return this._fmAlarmData; }
			set { this._fmAlarmData = value; }
		}

		/// <summary>
		/// プロパティ値を返します。
		/// </summary>
		/// <returns>プロパティ値。</returns>
		public override string ToString()
		{
			// Starts with the type name from object.ToString, followed by the field dump.
			StringBuilder builder = new StringBuilder(base.ToString());
			builder.Append("*** ReceivedDataInfo ↓ ***\r\n");
			// AlarmData must be set before calling this, Gmt, TimeZone, Summertime or
			// SetNewGMTForASF900, since each dereferences it.
			builder.Append(this._alarmData.ToString());
			builder.Append("EquipmentId:" + this._equipmentId.ToString() + "\r\n");
			for (int i = 0; i < this._cameraIdList.Count; i++)
			{
				builder.Append("CameraIdList[" + i + "]:" + this._cameraIdList[i] + "\r\n");
			}
			builder.Append("Popup:" + this._popup.ToString() + "\r\n");
			builder.Append("Picout:" + this._picout.ToString() + "\r\n");
			// FMAlarmData is not part of this dump.
			builder.Append("IsFourStreamMatch:" + this._isFourStreamMatch.ToString() + "\r\n");
			builder.Append("*** ReceivedDataInfo ↑ ***\r\n");
			return builder.ToString();
		}
		/// <summary>
		/// Gets or sets ポップアップフラグ。
		/// </summary>
		public bool Popup
		{
			get { return this._popup; }
			set { this._popup = value; }
		}

		/// <summary>
		/// Gets or sets 写し込みフラグ。
		/// </summary>
		public bool Picout
		{
			get { return this._picout; }
			set { this._picout = value; }
		}

		/// <summary>
		/// Gets or sets MTA向け設定
		/// </summary>
		public bool IsFourStreamMatch
		{
			get { return this._isFourStreamMatch; }
			set { this._isFourStreamMatch = value; }
		}

		/// <summary>
		/// MCUのGMTを設定
		/// <seealso cref="SenderInfo.SetNewGMTForASF900"/>
		/// </summary>
		public int SetNewGMTForASF900
		{
			// Write-only. The value goes straight to SenderInfo.SetNewGMTForASF900 and is not
			// stored here.
			set { this._alarmData.SenderInfo.SetNewGMTForASF900(value); }
		}
	}
}
