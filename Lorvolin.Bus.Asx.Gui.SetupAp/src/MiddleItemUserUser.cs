/*
 * Shows the stored users in a list, displays how many there are beside the configured maximum, and
 * enables the add, change and delete buttons to match the list and its selection. Loading, every
 * button handler and UpdateInformation all end the same way: GetUserInfoList rebuilds the list
 * from UserSetting, and then InitializeButtonEnabled recomputes the buttons. That order matters
 * because the button rules read the item count and the selection that the rebuild produces. Adding
 * and changing open MiddleItemUserRegisterForm modally, while deleting goes through a permission
 * check and up to two confirmations first.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
	/// <summary>
	/// ユーザボタン選択時に生成される中ボタンユーザ画面です。
	/// </summary>
	public partial class MiddleItemUserUser : MiddleItemBase
	{
		#region コンストラクタ

		/// <summary>
		/// インスタンスを初期化します。
		/// </summary>
		public MiddleItemUserUser()
		{
			InitializeComponent();

			// _resourceManager is a field initializer, so it already exists when the constructor
			// body runs.
			TabName = _resourceManager.GetString("USR_CTL_MIDDLE_TITLE_USER");
		}

		#endregion

		#region イベントハンドラ

		#region ロード

		/// <summary>
		/// 読み込み時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void MiddleItemUserUser_Load(object sender, EventArgs e)
		{
			//カーソルを砂時計に変更
			Cursor cursor = Cursor.Current;
			// The previous cursor is kept so it can be restored once loading is done.
			Cursor.Current = Cursors.WaitCursor;

			// The list is filled before InitializeButtonEnabled runs because the add button
			// depends on the item count.
			GetUserInfoList();    //ユーザ情報を取得
			SetResourceName();    //リソースファイルから表示名を取得し設定する

			InitializeButtonEnabled();

			//カーソルを元に戻す
			Cursor.Current = cursor;
		}
		#endregion

		#region ボタンイベント

		#region 追加ボタン押下イベント

		/// <summary>
		/// 追加ボタンを押下した時に行う処理です。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void btnAdd_Click(object sender, EventArgs e)
		{
			//カーソルを砂時計に変更
			Cursor cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			//ユーザ登録画面初期化(追加モード)
			MiddleItemUserRegisterForm middleItemUserRegisterForm = new MiddleItemUserRegisterForm();
			//画面表示
			middleItemUserRegisterForm.ShowDialog();
			//画面破棄
			middleItemUserRegisterForm.Dispose();
			middleItemUserRegisterForm = null;

			// The list is reloaded whether or not the dialog saved anything, so whatever it
			// changed shows up here.
			GetUserInfoList();    //ユーザ情報を取得
			InitializeButtonEnabled();

			//カーソルを元に戻す
			Cursor.Current = cursor;
		}

		#endregion

		#region 変更ボタン押下イベント

		/// <summary>
		/// 変更ボタンを押下した時に行う処理です。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			//カーソルを砂時計に変更
			Cursor cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			//選択中のユーザを取得
			Collection<UserSettingDataModel> SelectedUsers = new Collection<UserSettingDataModel>();
			// The change button is enabled only while exactly one item is selected, so
			// SelectedUsers[0] is that single user.
			GetSelectedUsers(SelectedUsers);

			//ユーザ登録(更新モード)
			MiddleItemUserRegisterForm middleItemUserVModifyForm = new MiddleItemUserRegisterForm(SelectedUsers[0]);
			//画面表示
			middleItemUserVModifyForm.ShowDialog();
			//画面破棄
			middleItemUserVModifyForm.Dispose();
			middleItemUserVModifyForm = null;

			GetUserInfoList();    //ユーザ情報を取得
			InitializeButtonEnabled();	//ボタンの制御

			//カーソルを元に戻す
			Cursor.Current = cursor;
		}

		#endregion

		#region 削除ボタン押下イベント

		/// <summary>
		/// 削除ボタンを押下した時に行う処理です。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			//カーソルを砂時計に変更
			Cursor cursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			//管理者権限がない場合は削除できない
			if (SetupData.Instance.AdminFlag == AdminType.General)
			{
				// General users see this message and return before anything is selected or
				// deleted.
				MessageBox.Show(
					_resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
					_resourceManager.GetString("COM_MSG_CAPTION_SET"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk,
					MessageBoxDefaultButton.Button1,
					0);

				//カーソルを元に戻す
				Cursor.Current = cursor;

				return;
			}

			//選択中のユーザを取得
			Collection<UserSettingDataModel> SelectedUsers = new Collection<UserSettingDataModel>();
			GetSelectedUsers(SelectedUsers);

			//影響API
			if (_userSetting.ConfirmUserInfoUsage(SelectedUsers) != 0)
			{
				// A nonzero result from ConfirmUserInfoUsage shows an extra warning that defaults
				// to Cancel, and choosing Cancel stops the deletion.
				if (MessageBox.Show(
					_resourceManager.GetString("COM_MSG_TEXT_INFLUENCE"),
					_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
					MessageBoxButtons.OKCancel,
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2,
					0) == DialogResult.Cancel)
				{
					//カーソルを元に戻す
					Cursor.Current = cursor;

					//キャンセルが押下された場合、処理を終了する
					return;
				}
			}

			//確認メッセージ表示
			if (MessageBox.Show(
				_resourceManager.GetString("COM_MSG_TEXT_DELETE"),		//削除
				_resourceManager.GetString("COM_MSG_CAPTION_CONFIRM"),
				MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2,
				0) == DialogResult.Cancel)
			{
				//カーソルを元に戻す
				Cursor.Current = cursor;

				//キャンセルが押下された場合、処理を終了する
				return;
			}

			//データ削除
			_userSetting.DeleteUserInfo(SelectedUsers);

			// The rebuilt items have no selection, so after this reload change and delete end up
			// disabled.
			GetUserInfoList();    //ユーザ情報を取得
			InitializeButtonEnabled();

			//カーソルを元に戻す
			Cursor.Current = cursor;
		}

		#endregion

		#endregion

		#region リスト選択変更イベント

		/// <summary>
		/// リスト選択変更時の処理です
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントデータ</param>
		private void lvwUserList_SelectedIndexChanged(object sender, EventArgs e)
		{
			InitializeButtonEnabled();
		}
		#endregion

		#endregion

		#region メソッド

		/// <summary>
		/// ユーザ情報を更新します。
		/// </summary>
		public override void UpdateInformation()
		{
			//ユーザ情報を取得
			GetUserInfoList();

			//ボタン制御
			InitializeButtonEnabled();
		}

		/// <summary>
		/// ユーザ情報リストを取得し、画面に表示します。
		/// </summary>
		private void GetUserInfoList()
		{
			lvwUserList.Items.Clear();
			// GetUserList replaces _userInfoList through its out parameter, and items are added
			// only when it returns 0; on any other result the list stays empty and the count shows
			// 0.
			if (_userSetting.GetUserList(out _userInfoList, _maxUserCount) == 0)
			{
				foreach (UserSettingDataModel item in _userInfoList)
				{
					ListViewItem lvwItem = new ListViewItem();
					lvwItem.Text = item.UserId;
					// The model is stored in Tag so that GetSelectedUsers can recover it without
					// searching _userInfoList.
					lvwItem.Tag = item;
					lvwUserList.Items.Add(lvwItem);
				}
			}

			// 件数表示
			lblCount.Text = lvwUserList.Items.Count.ToString(CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// 各ボタンの有効/無効化を行います。
		/// </summary>
		private void InitializeButtonEnabled()
		{
			//追加ボタンの制御
			if (lvwUserList.Items.Count >= _maxUserCount)
			{
				// Adding stops at the limit; for example, with a maximum of 10, ten items disable
				// the button and nine enable it.
				btnAdd.Enabled = false;
			}
			else
			{
				btnAdd.Enabled = true;
			}

			//変更ボタン、削除ボタンの制御
			if (lvwUserList.SelectedIndices.Count < 1)
			{
				btnUpdate.Enabled = false;
				btnDelete.Enabled = false;
			}
			else if (lvwUserList.SelectedIndices.Count > 1)
			{
				// Several selected users can be deleted together, but changing needs exactly one
				// because the update handler edits only the first selected user.
				btnUpdate.Enabled = false;
				btnDelete.Enabled = true;
			}
			else
			{
				btnUpdate.Enabled = true;
				btnDelete.Enabled = true;
			}
		}

		/// <summary>
		/// リストボックスの選択項目を取得します。
		/// </summary>
		/// <param name="SelectedUsers">選択されているユーザ情報のコレクションクラス</param>
		private void GetSelectedUsers(Collection<UserSettingDataModel> SelectedUsers)
		{
			foreach (ListViewItem lvwItem in this.lvwUserList.SelectedItems)
			{
				// Each Tag holds the UserSettingDataModel that GetUserInfoList put there, so the
				// cast matches.
				SelectedUsers.Add((UserSettingDataModel)lvwItem.Tag);
			}
		}

		/// <summary>
		/// リソースファイルから表示名を取得、設定する。
		/// </summary>
		private void SetResourceName()
		{
			// _maxUserCount comes from the "MaxUser" constant, which is parsed once when the
			// control is constructed.
			this.lblMaximumCount.Text = _maxUserCount.ToString(CultureInfo.CurrentCulture);
		}

		#endregion

		#region フィールド

		/// <summary>
		/// リソースマネージャ
		/// </summary>
		private System.Resources.ResourceManager _resourceManager = new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemUserUser).Assembly);

		/// <summary>
		/// UserSetting
		/// </summary>
		private UserSetting _userSetting = new UserSetting();

		/// <summary>
		/// 取得したユーザ情報一覧
		/// </summary>
		private Collection<UserSettingDataModel> _userInfoList = new Collection<UserSettingDataModel>();

		/// <summary>
		/// ユーザ最大数
		/// </summary>
		private int _maxUserCount = int.Parse(ConstantManager.Instance.GetAsString("MaxUser"), CultureInfo.CurrentCulture);

		#endregion

	}
}
