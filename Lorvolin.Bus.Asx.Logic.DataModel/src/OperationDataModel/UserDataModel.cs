/*
 * Holds one user account as stored and edited: sequence number, ID, password, access and operation
 * levels, links to the user's camera, group, sequence and map part sets, timestamps, start-up
 * monitoring choice, user class and group setting. Two extra password fields hold values for a
 * password change. The maximum monitor settings object is created with the user, so it reads
 * non-null until a caller replaces it.
 */
using System;

using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
	/// <summary>ユーザーデータクラス。</summary>
	[Serializable()]
	public class UserDataModel
	{
		/// <summary>ユーザー連番</summary>
		private int _userSeq;
		/// <summary>ユーザーID</summary>
		private string _userId;
		/// <summary>パスワード</summary>
		private string _password;
		/// <summary>アクセスレベル</summary>
		private int _accessLevel;
		/// <summary>操作レベル</summary>
		private int _operateLevel;
		/// <summary>カメラパーツ連番</summary>
		private int _cameraPartSeq;
		/// <summary>グループパーツ連番</summary>
		private int _groupPartSeq;
		/// <summary>シーケンスパーツ連番</summary>
		private int _sequencePartSeq;
		/// <summary>マップパーツ連番</summary>
		private int _mapPartSeq;
		/// <summary>パスワード更新日時</summary>
		private DateTime _updatePassDateTime;
		/// <summary>削除可能フラグ</summary>
		private bool _deleteEnableFlag;
		/// <summary>システム管理者フラグ</summary>
		private int _adminFlag;
		/// <summary>登録日時</summary>
		private DateTime _insDateTime;
		/// <summary>更新日時</summary>
		private DateTime _updateDateTime;
		/// <summary>監視開始状態</summary>
		private int _startMonitorStatus;
		/// <summary>起動グループ連番</summary>
		private int _startMonitorGroup;
		/// <summary>起動モニター(シーケンス連番)</summary>
		private int _startMonitorSequence;
		/// <summary>新しいパスワードです。(DBには保存しません)</summary>
		private string _newPassword;
		/// <summary>最大監視設定</summary>
		private MaxMonitorSettingModel _maxMonitorInfo = new MaxMonitorSettingModel();
		/// <summary>以前のパスワードです。(DBには保存しません)</summary>
		private string _oldPassword;
		/// <summary>ユーザ区分</summary>
		private int _userClassification;

		/// <summary>ユーザー連番</summary>
		public int UserSeq
		{
			set { _userSeq = value; }
			get { return _userSeq; }
		}

		/// <summary>ユーザーID</summary>
		public string UserId
		{
			set { _userId = value; }
			get { return _userId; }
		}

		/// <summary>パスワード</summary>
		public string Password
		{
			set { _password = value; }
			// The password is held as the given string; no hashing or checking happens in this
			// class.
			get { return _password; }
		}

		/// <summary>アクセスレベル</summary>
		public int AccessLevel
		{
			set { _accessLevel = value; }
			// AccessLevel and OperateLevel are separate ints; neither is derived from or limited
			// by the other.
			get { return _accessLevel; }
		}

		/// <summary>操作レベル</summary>
		public int OperateLevel
		{
			set { _operateLevel = value; }
			get { return _operateLevel; }
		}

		/// <summary>カメラパーツ連番</summary>
		public int CameraPartSeq
		{
			set { _cameraPartSeq = value; }
			// The part sequence numbers are plain ints; nothing here confirms that the referenced
			// camera, group, sequence or map part exists.
			get { return _cameraPartSeq; }
		}

		/// <summary>グループパーツ連番</summary>
		public int GroupPartSeq
		{
			set { _groupPartSeq = value; }
			get { return _groupPartSeq; }
		}

		/// <summary>シーケンスパーツ連番</summary>
		public int SequencePartSeq
		{
			set { _sequencePartSeq = value; }
			get { return _sequencePartSeq; }
		}
		/// <summary>マップパーツ連番</summary>
		public int MapPartSeq
		{
			set { _mapPartSeq = value; }
			get { return _mapPartSeq; }
		}
		/// <summary>パスワード更新日時</summary>
		public DateTime UpdatePassDateTime
		{
			set { _updatePassDateTime = value; }
			// UpdatePassDateTime changes only through its own setter; assigning Password leaves it
			// unchanged.
			get { return _updatePassDateTime; }
		}

		/// <summary>削除可能フラグ</summary>
		public bool DeleteEnableFlag
		{
			set { _deleteEnableFlag = value; }
			get { return _deleteEnableFlag; }
		}

		/// <summary>システム管理者フラグ</summary>
		public int AdminFlag
		{
			set { _adminFlag = value; }
			// AdminFlag is an int, not a bool, so values other than 0 and 1 are stored as given.
			get { return _adminFlag; }
		}

		/// <summary>登録日時</summary>
		public DateTime InsDateTime
		{
			set { _insDateTime = value; }
			get { return _insDateTime; }
		}

		/// <summary>更新日時</summary>
		public DateTime UpdateDateTime
		{
			set { _updateDateTime = value; }
			// InsDateTime and UpdateDateTime are only stored here; nothing in this class stamps
			// them with the current time.
			get { return _updateDateTime; }
		}

		/// <summary>監視開始状態</summary>
		public int StartMonitorStatus
		{
			set { _startMonitorStatus = value; }
			get { return _startMonitorStatus; }
		}

		/// <summary>起動グループ連番</summary>
		public int StartMonitorGroup
		{
			set { _startMonitorGroup = value; }
			get { return _startMonitorGroup; }
		}

		/// <summary>起動モニター(シーケンス連番)</summary>
		public int StartMonitorSequence
		{
			set { _startMonitorSequence = value; }
			// The start-up status, group and sequence are independent; the status does not clear
			// the one it leaves unused.
			get { return _startMonitorSequence; }
		}
		/// <summary>新しいパスワードです。(DBには保存しません)</summary>
		public string NewPassword
		{
			set { _newPassword = value; }
			// NewPassword and OldPassword are independent of Password; setting them never changes
			// the stored password.
			get { return _newPassword; }
		}

		/// <summary>最大監視設定</summary>
		public MaxMonitorSettingModel MaxMonitorInfo
		{
			set { _maxMonitorInfo = value; }
			// Replacing this drops the default instance; assigning null makes MaxMonitorInfo read
			// null.
			get { return _maxMonitorInfo; }
		}

		/// <summary>以前のパスワードです。(DBには保存しません)</summary>
		public string OldPassword
		{
			set { _oldPassword = value; }
			get { return _oldPassword; }
		}

		/// <summary>ユーザ区分</summary>
		public int UserClassification
		{
			set { _userClassification = value; }
			get { return _userClassification; }
		}

        /// <summary>個別グループ設定</summary>
        public int IndividualGroupSetting { get; set; }
	}
}
