/*
 * Registers a new POS device or edits an existing one. The user enters an address, login ID and
 * password, fetches the device's catalog in the background, can pick the cameras linked to each
 * POS port, and saves through the remote database's AddPOSInfo or UpdatePOSInfo. The two
 * constructors set the edit mode and _bGetRecorderInfoFlg, and that flag gates saving. It starts
 * true only for an existing POS; otherwise it becomes true only when a fetch ends in Success. The
 * fetch runs from GetInfoBtn_Click through the worker's completion handler and JudgeResult to
 * SetEquipmentModel, which copies the catalog into _posInfo and rebuilds _posLinkageCameraData.
 * Admin rights are checked both when the dialog opens and again at save time.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using MahApps.Metro.Controls;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.Account;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs
{				
	/// <summary>
	/// POSＥＭ接続定義設定POS登録画面
	/// </summary>
	public partial class POSRegistWindow : MetroWindow, IDisposable
	{
		#region ■変数■

		/// <summary> 編集区分 </summary>
		private int _EditType;

		/// <summary> 通信フラグ </summary>
		private bool _bGetRecorderInfoFlg;

		/// <summary> 機器一覧 </summary>
		private System.Collections.ObjectModel.Collection<EquipmentModel> _equipments;

		/// <summary> 機器情報 </summary>
		private EquipmentModel _posInfo = new EquipmentModel();

		/// <summary> 機器情報 参照 </summary>
		private EquipmentModel _posInfoRef;

		/// <summary> POS情報 </summary>
		private EquipmentCatalogInfo _posCatalog;

		/// <summary> POSリンク録画カメラリスト </summary>
		private Dictionary<int, POSLinkageCameraModel> _posLinkageCameraData = new Dictionary<int, POSLinkageCameraModel>();

		/// <summary>機器構成設定</summary>
		private EquipmentCatalogSetting _eqCatalogSetteing = new EquipmentCatalogSetting();

		/// <summary>進捗ダイアログ</summary>
		private SettingProgressBarWindow pbr;

		/// <summary>情報取得ダイアログ</summary>
		private WorkProgressDialog _wpd;

		//ウインドウ上のメッセージの定義
		readonly string COM_CTL_GETTING_DATA = SettingMessageResource.COM_CTL_GETTING_DATA;			//カメラ情報を取得
		readonly string COM_CTL_PROGRESS_GETTING_DATA = SettingMessageResource.COM_CTL_PROGRESS_GETTING_DATA;	//しばらくお待ち下さい。


		#endregion

		#region ■定数■

		/// <summary> 編集区分（追加） </summary>
		private const int AddType = 0;

		/// <summary> 編集区分（更新） </summary>
		private const int UpdateType = 1;

		/// <summary> POS連動の機器ハードウェア区分 </summary>
		private const int POS_EQUIPMENT_TYPE = 6;

		#endregion

		#region ■公開処理■

		/// <summary>
		/// POSＥＭ接続定義設定POS登録画面
		/// </summary>
		/// <param name="eqServer">POS情報</param>
		/// <param name="posData">POSカメラ情報</param>
		public POSRegistWindow(EquipmentModel eqServer, Dictionary<int, POSLinkageCameraModel> posData)
		{
			// Opens the dialog for an existing POS. _bGetRecorderInfoFlg starts true, so the
			// stored settings can be saved without a new fetch as long as the address, login ID
			// and password in the form still equal those held in _posInfo.
			APLog.Print("SetupAp", APLog.LogLevel.TRACE, "POSRegistWindow.POSRegistWindow() Update");

			InitializeComponent();

			System.Collections.ObjectModel.Collection<EquipmentModel> equipments = new System.Collections.ObjectModel.Collection<EquipmentModel>();
			var t0 = ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref equipments);

			this._EditType = UpdateType;
			this._bGetRecorderInfoFlg = true;
			// _posInfoRef is a separate model built from eqServer.
			// SetEquipmentModelToEquipmentCatalogInfo compares its IPAddress with the typed
			// address to decide whether the existing camera links may be kept.
			this._posInfoRef = new EquipmentModel(eqServer);
			// _posInfo is the working model that fetch results and form values are written into.
			this._posInfo = eqServer;
			this._equipments = equipments;
			this._posLinkageCameraData = posData;

			// Every field is set before this call because DispEquipmentModel fills the text boxes
			// from _posInfo.
			InitializeSetting();

			// ユーザ情報取得
			UserDataModel user = null;
			// Only a user whose AdminFlag is exactly 1 keeps the set button enabled. Any other
			// value disables it until a successful fetch re-evaluates it through
			// UpdateButtonCheck, which applies the same rule.
			var t = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
			//管理者権限しか設定登録が行えない
			if (user.AdminFlag != 1)
			{
				this.btnSet.IsEnabled = false;
			}
		}

		/// <summary>
		/// POSＥＭ接続定義設定POS登録画面
		/// </summary>
		public POSRegistWindow()
		{
			// Opens the dialog for a new POS. The flag starts false, so saving is refused until a
			// fetch has succeeded, and _posLinkageCameraData stays the empty dictionary from its
			// field initializer.
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.POSRegistWindow() Add");

			InitializeComponent();

			System.Collections.ObjectModel.Collection<EquipmentModel> equipments = new System.Collections.ObjectModel.Collection<EquipmentModel>();
			var t0 = ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref equipments);

			this._EditType = AddType;
			this._bGetRecorderInfoFlg = false;
			// Blanks the address, login and name fields of _posInfo so the form opens empty; this
			// must run before InitializeSetting reads them.
			this.SetDefaultEquipmentModel();
			this._equipments = equipments;
			// An empty reference model whose IPAddress the first fetch compares against the typed
			// address.
			this._posInfoRef = new EquipmentModel();

			InitializeSetting();

			// ユーザ情報取得
			UserDataModel user = null;
			var t = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
			//管理者権限しか設定登録が行えない
			if (user.AdminFlag != 1)
			{
				this.btnSet.IsEnabled = false;
			}
		}

		/// <summary>
		/// リソースを解放する
		/// </summary>
		public void Dispose()
		{
			// Releases the progress window and worker through Dispose(true); suppressing
			// finalization follows the standard dispose pattern.
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		#endregion

		#region ■非公開処理■

		#region 画面操作処理

		/// <summary>
		/// 情報取得ボタン Clickイベント
		/// </summary>
		/// <param name="sender">発送元</param>
		/// <param name="e">イベント発生情報</param>
		private void GetInfoBtn_Click(object sender, RoutedEventArgs e)
		{
			// Validates the connection fields, asks for confirmation, then fetches the POS catalog
			// behind a progress window and applies the result. A validation failure or a cancel at
			// the prompt clears _bGetRecorderInfoFlg, so saving is refused until a later fetch
			// succeeds.
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.GetInfoBtn_Click()");

			if (!CheckPOSInfoForEquipmentCatalogSetting())
			{
				MessageBox.Show(Properties.Resources.TAB_SET_0002_0005_001, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
				this._bGetRecorderInfoFlg = false;
				return;
			}

			// カメラ情報の反映確認メッセージを表示
			var result = MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0001, Properties.Resources.COMMON_0005, MessageBoxButton.OKCancel, MessageBoxImage.Question);
			// Any answer other than OK, including closing the box, stops here with the flag
			// cleared.
			if (result != MessageBoxResult.OK)
			{
				this._bGetRecorderInfoFlg = false;
				return;
			}

			// POSキャッシュ削除
			CapabilityInfoManager.Instance.DeleteTemp();

			//通信処理を開始していることを示すダイアログを表示する。
			// Form パラメータ設定
			System.Windows.Window mainwin = this.Owner;
			// A new progress window and worker are created on every click, and the fields keep
			// only the latest pair for Dispose.
			pbr = new SettingProgressBarWindow();
			// メッセージ表示する文字をコントロールに渡してあげる
			pbr.ProgressBarTitle = this.COM_CTL_GETTING_DATA;
			pbr.ContentText = this.COM_CTL_PROGRESS_GETTING_DATA;

			// Window_Loaded switches the progress window to software rendering once it has a
			// presentation source.
			pbr.Loaded += new RoutedEventHandler(Window_Loaded);
			// The progress window is owned by this dialog's owner rather than the dialog itself,
			// and it shares that owner's DataContext.
			pbr.Owner = mainwin;
			pbr.DataContext = mainwin.DataContext;
			AsmWindowViewModel vm = mainwin.DataContext as AsmWindowViewModel;
			if (null != vm)
			{
				// Scales the window by the main view model's factors; for example, a 400-wide
				// window at ScaleX 1.5 becomes 600 wide. Without that view model the XAML size is
				// kept.
				pbr.Width = pbr.Width * vm.ScaleX;
				pbr.Height = pbr.Height * vm.ScaleY;
			}
			pbr.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			// サイドバーアクティベート
			pbr.ShowActivated = true;

			_wpd = new WorkProgressDialog();
			// _wpd_RunWorkerCompleted stores the fetched catalog in _posCatalog and sets
			// _bGetRecorderInfoFlg from JudgeResult.
			_wpd.RunWorkerCompleted += (_wpd_RunWorkerCompleted);
			EquipmentCatalogSetting.EditType editType;
			// The dialog's own edit mode is mapped onto the catalog setting's EditType enum.
			if (this._EditType == AddType)
			{
				editType = EquipmentCatalogSetting.EditType.Add;
			}
			else
			{
				editType = EquipmentCatalogSetting.EditType.Update;
			}
			// The fetch goes to the address returned by ConvertHostNameToIpAddress, so a host name
			// is resolved first and an unresolvable one becomes an empty string. The typed login
			// ID and password are passed, and _posInfo is handed over as the equipment model.
			_eqCatalogSetteing.BeginGetEquipmentCatalogSetting((EquipmentHardwareType)POS_EQUIPMENT_TYPE, this._wpd,
				ConvertHostNameToIpAddress(this.IpAddressTxt.Text), 0,
				false, this._posInfo, EquipmentCatalogSetting.GetTarget.Recorder, editType,
				this.UserNameTxt.Text, this.PasswordTxt.Password);

			// RunWork starts the job with pbr as its progress window. The following
			// SetEquipmentModel call reads _bGetRecorderInfoFlg and _posCatalog, both of which are
			// written by the completion handler.
			this._wpd.RunWork(this.pbr);

			//機器の情報を更新する
			this.SetEquipmentModel();

		}


		/// <summary>
		/// POSカメラ選択ボタン Clickイベント
		/// </summary>
		/// <param name="sender">発送元</param>
		/// <param name="e">イベント発生情報</param>
		private void DisplayBtn_Click(object sender, RoutedEventArgs e)
		{
			// Opens the camera-link selection dialog modally with the current links. The list is
			// replaced only when that dialog returns true, so cancelling keeps the previous links.
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.DisplayBtn_Click()");

			// Window.GetWindow on a Window returns that window, so the selection dialog is owned
			// by this dialog and takes this dialog's DataContext.
			Window mainwin = Window.GetWindow(this);

			POSSettingWindow posSettingWindow = new POSSettingWindow(this._posLinkageCameraData);
			posSettingWindow.Loaded += new RoutedEventHandler(Window_Loaded);
			posSettingWindow.Owner = mainwin;
			posSettingWindow.DataContext = mainwin.DataContext;
			AsmWindowViewModel vm = mainwin.DataContext as AsmWindowViewModel;
			if (null != vm)
			{
				posSettingWindow.Width = posSettingWindow.Width * vm.ScaleX;
				posSettingWindow.Height = posSettingWindow.Height * vm.ScaleY;
			}
			posSettingWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			// サイドバーアクティベート
			posSettingWindow.ShowActivated = true;
			// ShowDialog blocks until the selection dialog closes, so its DialogResult can be read
			// right after.
			posSettingWindow.ShowDialog();

			if (posSettingWindow.DialogResult == true)
			{
				// The list from the selection dialog becomes the links that btnSet_Click later
				// passes to the database.
				this._posLinkageCameraData = posSettingWindow.POSLinkageCameraList;
			}

			posSettingWindow.Loaded -= Window_Loaded;
			posSettingWindow = null;
		}

		/// <summary>
		/// 設定ボタンClickイベント
		/// </summary>
		/// <param name="sender">発送元</param>
		/// <param name="e">イベント発生情報</param>
		private void btnSet_Click(object sender, RoutedEventArgs e)
		{
			// Saves the POS after three gates in order: admin rights, a successful fetch whose
			// connection values are unchanged, and field validation. Only AdminFlag 0 is refused
			// here, while the constructors disable the button for any value other than 1.
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.btnSet_Click()");

			UserDataModel user = null;
			var t = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);

			if (user.AdminFlag == 0)
			{
				//ユーザが管理者権限でない場合は編集できないメッセージを表示する
				MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.None);
			}
			else if (!this._bGetRecorderInfoFlg ||
				  (!this._posInfo.IPAddress.Equals(this.IpAddressTxt.Text) || this.IpAddressTxt.Text.Length <= 0) ||
				  (!this._posInfo.EquipmentLoginId.Equals(this.UserNameTxt.Text) || this.UserNameTxt.Text.Length <= 0) ||
				  (!this._posInfo.EquipmentLoginPass.Equals(this.PasswordTxt.Password) || this.PasswordTxt.Password.Length <= 0))
			{
				// Reached when no fetch has succeeded, or when the address, login ID or password
				// differ from the values recorded in _posInfo at the last fetch or are empty. For
				// example, editing the password after fetching forces another fetch before saving.
				MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0014, Properties.Resources.COMMON_0011, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
			}
			else if (!this.CheckPOSInfoForSetting())
			{
				//入力値が不正の場合はエラーを表示
				MessageBox.Show(Properties.Resources.TAB_SET_0002_0005_001, Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);

			}
			else
			{
				#region ＤＢ更新処理
				// data is a new model built from _posInfo with the form values laid over it, so
				// the save leaves _posInfo itself unchanged.
				EquipmentModel data;
				// フォーム表示値をデータモデルに登録
				this.SetEquipmentModelToForm(out data);

				//追加と更新でそれぞれ呼び出し先が異なる。
				//引数になる項目は同じものを利用する
				if (this._EditType == AddType)
				{
					//POS情報の追加
					RetValue retAdd = (RetValue)ASDBRemoteObjectManager.Instance.ASDB.AddPOSInfo(data, this._posLinkageCameraData);
					// Any result other than OK returns and leaves the dialog open. Only
					// POSIDOVEROR shows the duplicate message; other failures return with no
					// message.
					if (retAdd != RetValue.OK)
					{
						if (retAdd == RetValue.POSIDOVEROR)
						{
							//POSIP重複メッセージを表示
							this.ShowDuplication();
						}
						return;
					}
				}
				else
				{
					//POS情報の更新
					RetValue retUpdate = (RetValue)ASDBRemoteObjectManager.Instance.ASDB.UpdatePOSInfo(data, this._posLinkageCameraData);
					// Same handling as the add path, so the two differ only in which database call
					// they make.
					if (retUpdate != RetValue.OK)
					{
						if (retUpdate == RetValue.POSIDOVEROR)
						{
							//POSIP重複メッセージを表示
							this.ShowDuplication();
						}
						return;
					}
				}
				#endregion
				// 正常終了時
				DialogResult = true;
				// Closing raises Window_Closing, so the POS cache is also cleared after a
				// successful save.
				this.Close();
			}
		}

		#endregion

		#region イベント

		/// <summary>
		/// Window Closingイベント
		/// キャンセル時にPOSのキャッシュを削除する
		/// </summary>
		/// <param name="sender">発送元</param>
		/// <param name="e">イベント発生情報</param>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every close, after a save as well as a cancel, so the cache cleared at the
			// start of each fetch is cleared again when the dialog goes away.
			APLog.Print("ASM300pAp", APLog.LogLevel.DEBUG, "POSRegistWindow.Window_Closing()");

			// POSキャッシュ削除
			CapabilityInfoManager.Instance.DeleteTemp();
		}

		/// <summary>
		/// Window Loaded イベント
		/// 進捗ダイアログ表示時に文字が黒くなるのを防止するために
		/// ハードウェアレンダリングを禁止する
		/// </summary>
		/// <param name="sender">発送元</param>
		/// <param name="e">イベント発生情報</param>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Used as the Loaded handler of the child windows this dialog opens. sender is the
			// loaded window, and any sender that is not a Window is ignored.
			Window parentWindow = sender as Window;
			if (parentWindow != null)
			{
				// Loaded fires once the window has its HwndSource, which this cast requires. The
				// render mode is then forced to software-only for that window alone.
				System.Windows.Interop.HwndTarget hwndTarget = ((System.Windows.Interop.HwndSource)System.Windows.PresentationSource.FromVisual(parentWindow)).CompositionTarget;

				if (hwndTarget.RenderMode != System.Windows.Interop.RenderMode.SoftwareOnly) hwndTarget.RenderMode = System.Windows.Interop.RenderMode.SoftwareOnly;
			}
		}

		#endregion

		#region 内部処理

		/// <summary>
		/// 初期化時の設定を行います
		/// </summary>
		private void InitializeSetting()
		{
			// Button states are set before the text boxes are filled from _posInfo.
			this.InitializeButtonEnabled();
			this.DispEquipmentModel();
		}

		/// <summary>
		/// 更新ボタンの押下可能チェック
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		private bool UpdateButtonCheck()
		{
			// ユーザ権限確認
			UserDataModel user = null;
			// Returns true only for AdminFlag 1, the same rule the constructors apply, and makes a
			// fresh user lookup on each call.
			var t = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref user);
			if (user.AdminFlag != 1)
			{
				//ユーザが管理者権限でない場合は編集できないので何もしない
				return false;
			}
			return true;
		}

		/// <summary>
		/// POS情報を画面に反映させる
		/// </summary>
		private void DispEquipmentModel()
		{
			APLog.Print("SetupAp", APLog.LogLevel.TRACE, "POSRegistWindow.DispEquipmentModel()");

			// Copies the five display fields of _posInfo into the form. In add mode these are the
			// empty strings set by SetDefaultEquipmentModel.
			this.IpAddressTxt.Text = this._posInfo.IPAddress;
			this.UserNameTxt.Text = this._posInfo.EquipmentLoginId;
			this.PasswordTxt.Password = this._posInfo.EquipmentLoginPass;
			this.CatalogNameTxt.Text = this._posInfo.DispCatalogName;
			this.EquipmentNameTitleTxt.Text = this._posInfo.EquipmentName;
		}

		/// <summary>
		/// POS情報取得ボタンPOS情報のチェック
		/// </summary>
		/// <returns></returns>
		private bool CheckPOSInfoForEquipmentCatalogSetting()
		{
			// Validates only the three connection fields the fetch uses. Every field is checked
			// even after one fails, so all bad fields get the error brush in one pass; the result
			// is true only if all three pass.
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.CheckPOSInfoForEquipmentCatalogSetting()");

			bool result = true;
			System.Windows.Media.Brush resourcebrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as System.Windows.Media.Brush;
			System.Windows.Media.Brush errorbrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as System.Windows.Media.Brush;

			//IPアドレスチェック
			CheckAddress IPAdressCheck = new CheckAddress(this.IpAddressTxt.Text, 1, 255);
			string resultIP = null;

			//ゼロ切りを実施
			if (IPAdressCheck.eliminateZero(ref resultIP))
			{
				// The address is normalized by eliminateZero and written back to the text box
				// before it is checked, so the normalized text is what the fetch uses and what
				// SetEquipmentModelToFormAfterGettingPOSInfo records.
				this.IpAddressTxt.Text = resultIP;
			}

			if (!IPAdressCheck.CheckInputData())
			{
				result = false;
				this.IpAddressTxt.Background = errorbrush;
			}
			else
			{
				// The normal brush is restored only when the box currently shows the error brush,
				// so a box with any other background is left alone.
				if (this.IpAddressTxt.Background.Equals(errorbrush))
				{
					this.IpAddressTxt.Background = resourcebrush;
				}
			}

			//ログインIDチェック
			CheckDBInput EditLogInId = new CheckDBInput(this.UserNameTxt.Text, 1, 32);
			if (!EditLogInId.CheckInputData())
			{
				result = false;
				this.UserNameTxt.Background = errorbrush;
			}
			else
			{
				if (this.UserNameTxt.Background.Equals(errorbrush))
				{
					this.UserNameTxt.Background = resourcebrush;
				}
			}

			//パスワードチェック
			CheckDBPassword EditPass = new CheckDBPassword(this.PasswordTxt.Password, 4, 32);
			// The password bounds are 4 and 32, a higher minimum than the login ID's 1 and 32.
			if (!EditPass.CheckInputData())
			{
				result = false;
				this.PasswordTxt.Background = errorbrush;
			}
			else
			{
				if (this.PasswordTxt.Background.Equals(errorbrush))
				{
					this.PasswordTxt.Background = resourcebrush;
				}
			}
			return result;
		}

		/// <summary>
		/// 設定ボタン時のPOS情報のチェック
		/// </summary>
		/// <returns></returns>
		private bool CheckPOSInfoForSetting()
		{
			// Repeats the three connection checks of CheckPOSInfoForEquipmentCatalogSetting and
			// adds the equipment name, which is editable only in update mode or after a successful
			// fetch.
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.CheckPOSInfoForSetting()");

			bool result = true;
			System.Windows.Media.Brush resourcebrush = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as System.Windows.Media.Brush;
			System.Windows.Media.Brush errorbrush = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as System.Windows.Media.Brush;

			//IPアドレスチェック
			CheckAddress IPAdressCheck = new CheckAddress(this.IpAddressTxt.Text, 1, 255);
			string resultIP = null;

			//ゼロ切りを実施
			if (IPAdressCheck.eliminateZero(ref resultIP))
			{
				this.IpAddressTxt.Text = resultIP;
			}

			if (!IPAdressCheck.CheckInputData())
			{
				result = false;
				this.IpAddressTxt.Background = errorbrush;
			}
			else
			{
				if (this.IpAddressTxt.Background.Equals(errorbrush))
				{
					this.IpAddressTxt.Background = resourcebrush;
				}
			}

			//ログインIDチェック
			CheckDBInput EditLogInId = new CheckDBInput(this.UserNameTxt.Text, 1, 32);
			if (!EditLogInId.CheckInputData())
			{
				result = false;
				this.UserNameTxt.Background = errorbrush;
			}
			else
			{
				if (this.UserNameTxt.Background.Equals(errorbrush))
				{
					this.UserNameTxt.Background = resourcebrush;
				}
			}

			//パスワードチェック
			CheckDBPassword EditPass = new CheckDBPassword(this.PasswordTxt.Password, 4, 32);
			if (!EditPass.CheckInputData())
			{
				result = false;
				this.PasswordTxt.Background = errorbrush;
			}
			else
			{
				if (this.PasswordTxt.Background.Equals(errorbrush))
				{
					this.PasswordTxt.Background = resourcebrush;
				}
			}

			//名称チェック
			if (string.IsNullOrEmpty(this.EquipmentNameTitleTxt.Text) || this.EquipmentNameTitleTxt.Text.Length < 1 || this.EquipmentNameTitleTxt.Text.Length > 32)
			{
				// The name must be 1 to 32 characters; an empty box or a 33-character name fails
				// and is marked.
				result = false;
				this.EquipmentNameTitleTxt.Background = errorbrush;
			}
			else
			{
				if (this.EquipmentNameTitleTxt.Background.Equals(errorbrush))
				{
					this.EquipmentNameTitleTxt.Background = resourcebrush;
				}
			}
			return result;
		}

		/// <summary>
		/// 機器の情報を更新する
		/// </summary>
		private void SetEquipmentModel()
		{
			// Applies the fetch outcome. On success it unlocks the name box and camera button,
			// re-evaluates the set button by admin rights, copies the catalog into _posInfo and
			// records the typed connection values. On failure it locks the name box and camera
			// button, even in update mode.
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.SetEquipmentModel()");

			if (this._bGetRecorderInfoFlg)
			{
				this.EquipmentNameTitleTxt.IsEnabled = true;
				this.DisplayBtn.IsEnabled = true;
				// ユーザ権限確認
				this.btnSet.IsEnabled = this.UpdateButtonCheck();
				//機器の情報を更新する
				this.SetEquipmentModelToEquipmentCatalogInfo();
				// Records the address, login ID and password used for this fetch in _posInfo;
				// btnSet_Click later compares these with the text boxes.
				this.SetEquipmentModelToFormAfterGettingPOSInfo();
				// Shows the catalog name that was just copied from _posCatalog.
				this.CatalogNameTxt.Text = this._posInfo.DispCatalogName;
			}
			else
			{
				this.EquipmentNameTitleTxt.IsEnabled = false;
				this.DisplayBtn.IsEnabled = false;
			}
		}

		/// <summary>
		/// 登録情報をEquipmentCatalogInfoの値で上書きします。
		/// </summary>
		private void SetEquipmentModelToEquipmentCatalogInfo()
		{
			// Overwrites the device fields of _posInfo from the fetched catalog and rebuilds the
			// camera link list from the catalog's cameras.
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.SetEquipmentModelToEquipmentCatalogInfo()");

			//入力した機器IP　と　LIVE登録した機器情報IP　が一致しない場合は登録情報と登録カメラ情報を初期化させる
			if (this.IpAddressTxt.Text != this._posInfoRef.IPAddress)
			{
				// When the typed address differs from the reference model's, the reference is
				// replaced and all existing links are dropped, so no old CameraID or EquipmentID
				// is carried over to a different device.
				this._posInfoRef = new EquipmentModel();
				this._posLinkageCameraData = new Dictionary<int, POSLinkageCameraModel>();
			}

			//機器情報
			this._posInfo.CatalogName = this._posCatalog.CatalogName;		// カタログ名称
			this._posInfo.DispCatalogName = this._posCatalog.DispCatalogName;	// 表示カタログ名称
			this._posInfo.EquipmentType = POS_EQUIPMENT_TYPE;			// 機器タイプ（POS）

			//機器設定ポートで照会したMACアドレスを保存する。
			this._posInfo.MacAddress = this._posCatalog.MacAddress;						// MACアドレス
			this._posInfo.TimeZoneType = (int)this._posCatalog.SummertimeType;	// タイムゾーン有無区分
			// Both arrays are read at indexes 0 to 9, so each must hold at least ten entries; any
			// entry may be null.
			DateTime?[] SummerOnDateTime = this._posCatalog.GetSummertimeOnDateTimes();
			DateTime?[] SummerOffDateTime = this._posCatalog.GetSummertimeOffDateTimes();
			this._posInfo.SummerOnDateTime1 = SummerOnDateTime[0];		// サマータイムON時刻1
			this._posInfo.SummerOnDateTime2 = SummerOnDateTime[1];		// サマータイムON時刻2
			this._posInfo.SummerOnDateTime3 = SummerOnDateTime[2];		// サマータイムON時刻3
			this._posInfo.SummerOnDateTime4 = SummerOnDateTime[3];		// サマータイムON時刻4
			this._posInfo.SummerOnDateTime5 = SummerOnDateTime[4];		// サマータイムON時刻5
			this._posInfo.SummerOnDateTime6 = SummerOnDateTime[5];		// サマータイムON時刻6
			this._posInfo.SummerOnDateTime7 = SummerOnDateTime[6];		// サマータイムON時刻7
			this._posInfo.SummerOnDateTime8 = SummerOnDateTime[7];		// サマータイムON時刻8
			this._posInfo.SummerOnDateTime9 = SummerOnDateTime[8];		// サマータイムON時刻9
			this._posInfo.SummerOnDateTime10 = SummerOnDateTime[9];	// サマータイムON時刻10
			this._posInfo.SummerOffDateTime1 = SummerOffDateTime[0];	// サマータイムOFF時刻1
			this._posInfo.SummerOffDateTime2 = SummerOffDateTime[1];	// サマータイムOFF時刻2
			this._posInfo.SummerOffDateTime3 = SummerOffDateTime[2];	// サマータイムOFF時刻3
			this._posInfo.SummerOffDateTime4 = SummerOffDateTime[3];	// サマータイムOFF時刻4
			this._posInfo.SummerOffDateTime5 = SummerOffDateTime[4];	// サマータイムOFF時刻5
			this._posInfo.SummerOffDateTime6 = SummerOffDateTime[5];	// サマータイムOFF時刻6
			this._posInfo.SummerOffDateTime7 = SummerOffDateTime[6];	// サマータイムOFF時刻7
			this._posInfo.SummerOffDateTime8 = SummerOffDateTime[7];	// サマータイムOFF時刻8
			this._posInfo.SummerOffDateTime9 = SummerOffDateTime[8];	// サマータイムOFF時刻9
			this._posInfo.SummerOffDateTime10 = SummerOffDateTime[9];	// サマータイムOFF時刻10
			this._posInfo.TimeZone = this._posCatalog.TimeZone;		// タイムゾーン
			this._posInfo.VersionNo = this._posCatalog.Version;		// バージョン情報
			// GetTerminalRecordingCamera is called with terminal numbers 1 to 32, one call for
			// each Terminal field.
			this._posInfo.Terminal1Camera164 = this._posCatalog.GetTerminalRecordingCamera(1);		// 端子1対象カメラ
			this._posInfo.Terminal2Camera164 = this._posCatalog.GetTerminalRecordingCamera(2);		// 端子2対象カメラ
			this._posInfo.Terminal3Camera164 = this._posCatalog.GetTerminalRecordingCamera(3);		// 端子3対象カメラ
			this._posInfo.Terminal4Camera164 = this._posCatalog.GetTerminalRecordingCamera(4);		// 端子4対象カメラ
			this._posInfo.Terminal5Camera164 = this._posCatalog.GetTerminalRecordingCamera(5);		// 端子5対象カメラ
			this._posInfo.Terminal6Camera164 = this._posCatalog.GetTerminalRecordingCamera(6);		// 端子6対象カメラ
			this._posInfo.Terminal7Camera164 = this._posCatalog.GetTerminalRecordingCamera(7);		// 端子7対象カメラ
			this._posInfo.Terminal8Camera164 = this._posCatalog.GetTerminalRecordingCamera(8);		// 端子8対象カメラ
			this._posInfo.Terminal9Camera164 = this._posCatalog.GetTerminalRecordingCamera(9);		// 端子9対象カメラ
			this._posInfo.Terminal10Camera164 = this._posCatalog.GetTerminalRecordingCamera(10);	// 端子10対象カメラ
			this._posInfo.Terminal11Camera164 = this._posCatalog.GetTerminalRecordingCamera(11);	// 端子11対象カメラ
			this._posInfo.Terminal12Camera164 = this._posCatalog.GetTerminalRecordingCamera(12);	// 端子12対象カメラ
			this._posInfo.Terminal13Camera164 = this._posCatalog.GetTerminalRecordingCamera(13);	// 端子13対象カメラ
			this._posInfo.Terminal14Camera164 = this._posCatalog.GetTerminalRecordingCamera(14);	// 端子14対象カメラ
			this._posInfo.Terminal15Camera164 = this._posCatalog.GetTerminalRecordingCamera(15);	// 端子15対象カメラ
			this._posInfo.Terminal16Camera164 = this._posCatalog.GetTerminalRecordingCamera(16);	// 端子16対象カメラ
			this._posInfo.Terminal17Camera164 = this._posCatalog.GetTerminalRecordingCamera(17);	// 端子17対象カメラ
			this._posInfo.Terminal18Camera164 = this._posCatalog.GetTerminalRecordingCamera(18);	// 端子18対象カメラ
			this._posInfo.Terminal19Camera164 = this._posCatalog.GetTerminalRecordingCamera(19);	// 端子19対象カメラ
			this._posInfo.Terminal20Camera164 = this._posCatalog.GetTerminalRecordingCamera(20);	// 端子20対象カメラ
			this._posInfo.Terminal21Camera164 = this._posCatalog.GetTerminalRecordingCamera(21);	// 端子21対象カメラ
			this._posInfo.Terminal22Camera164 = this._posCatalog.GetTerminalRecordingCamera(22);	// 端子22対象カメラ
			this._posInfo.Terminal23Camera164 = this._posCatalog.GetTerminalRecordingCamera(23);	// 端子23対象カメラ
			this._posInfo.Terminal24Camera164 = this._posCatalog.GetTerminalRecordingCamera(24);	// 端子24対象カメラ
			this._posInfo.Terminal25Camera164 = this._posCatalog.GetTerminalRecordingCamera(25);	// 端子25対象カメラ
			this._posInfo.Terminal26Camera164 = this._posCatalog.GetTerminalRecordingCamera(26);	// 端子26対象カメラ
			this._posInfo.Terminal27Camera164 = this._posCatalog.GetTerminalRecordingCamera(27);	// 端子27対象カメラ
			this._posInfo.Terminal28Camera164 = this._posCatalog.GetTerminalRecordingCamera(28);	// 端子28対象カメラ
			this._posInfo.Terminal29Camera164 = this._posCatalog.GetTerminalRecordingCamera(29);	// 端子29対象カメラ
			this._posInfo.Terminal30Camera164 = this._posCatalog.GetTerminalRecordingCamera(30);	// 端子30対象カメラ
			this._posInfo.Terminal31Camera164 = this._posCatalog.GetTerminalRecordingCamera(31);	// 端子31対象カメラ
			this._posInfo.Terminal32Camera164 = this._posCatalog.GetTerminalRecordingCamera(32);	// 端子32対象カメラ

			// The live resolution values are zeroed and CameraList is cleared, so none of the
			// previous values in _posInfo survive into the POS record.
			this._posInfo.LiveResolutionScreen1 = 0;									//【機能】1画面解像度(LIVE)
			this._posInfo.LiveResolutionScreen4 = 0;									//【機能】4画面解像度(LIVE)
			this._posInfo.CameraList.Clear();

			//POSリンク録画カメラ情報
			Dictionary<int, POSLinkageCameraModel> posLinkageCameraData = new Dictionary<int, POSLinkageCameraModel>();
			POSLinkageCameraModel posLinkageCameraInfo;
			// No is the dictionary key. It runs 1, 2, 3 and so on in catalog order, renumbering
			// entries regardless of their old keys.
			int No = 1;
			foreach (var camera in this._posCatalog.CameraCatalogInfoCollection)
			{
				posLinkageCameraInfo = new POSLinkageCameraModel();
				// In update mode, an existing link on the same port keeps its EquipmentID and
				// CameraID. For example, catalog ports 3 and 5 with an old link from port 5 to
				// camera 7 give {1: port 3 with no camera, 2: port 5 with camera 7}. In add mode,
				// or when no port matches, the entry gets only its port and number.
				if (this._EditType == UpdateType)
				{
					bool _result = false;
					foreach (var data in this._posLinkageCameraData)
					{
						if (data.Value.POSNumber == camera.Port)
						{
							posLinkageCameraInfo.EquipmentID = data.Value.EquipmentID;
							posLinkageCameraInfo.POSNumber = data.Value.POSNumber;
							posLinkageCameraInfo.No = No;
							posLinkageCameraInfo.CameraID = data.Value.CameraID;
							posLinkageCameraData.Add(No, posLinkageCameraInfo);
							No++;
							_result = true;
							// Only the first matching old link is used.
							break;
						}
					}
					//既存のポート番号を引き継いだ場合は次のカメラへ進む
					if (_result == true) continue;
				}

				posLinkageCameraInfo.POSNumber = camera.Port;
				posLinkageCameraInfo.No = No;
				posLinkageCameraData.Add(No, posLinkageCameraInfo);
				No++;
			}
			// The rebuilt dictionary replaces the old one, so ports no longer in the catalog lose
			// their links.
			this._posLinkageCameraData = posLinkageCameraData;
		}

		/// <summary>
		/// フォームの値をEquipmentModelに登録
		/// </summary>
		/// <param name="dat"></param>
		/// <remarks></remarks>
		private void SetEquipmentModelToForm(out EquipmentModel dat)
		{
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.SetEquipmentModelToForm()");

			// Starts from a model built from _posInfo so the fetched device data goes with the
			// save, then overlays the five values shown in the form.
			dat = new EquipmentModel(this._posInfo);

			dat.IPAddress = this.IpAddressTxt.Text;
			dat.DispCatalogName = this.CatalogNameTxt.Text;
			dat.EquipmentName = this.EquipmentNameTitleTxt.Text;
			dat.EquipmentLoginId = this.UserNameTxt.Text;
			dat.EquipmentLoginPass = this.PasswordTxt.Password;
		}

		/// <summary>
		/// 取得した機器情報をテキストボックスにセットする
		/// </summary>
		/// <returns></returns>
		/// <remarks></remarks>
		private void SetEquipmentModelToFormAfterGettingPOSInfo()
		{
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.SetEquipmentModelToFormAfterGettingPOSInfo()");

			//取得情報中のときのみ
			this._posInfo.IPAddress = this.IpAddressTxt.Text;
			this._posInfo.EquipmentLoginId = this.UserNameTxt.Text;
			this._posInfo.EquipmentLoginPass = this.PasswordTxt.Password;

		}

		/// <summary>
		/// 登録・更新ボタンの活性制御
		/// </summary>
		private void InitializeButtonEnabled()
		{
			APLog.Print("SetupAp", APLog.LogLevel.TRACE, "POSRegistWindow.InitializeButtonEnabled()");

			// In add mode the name box and camera button stay disabled until SetEquipmentModel
			// unlocks them after a successful fetch.
			if (this._EditType == AddType)
			{
				this.DisplayBtn.IsEnabled = false;
				this.EquipmentNameTitleTxt.IsEnabled = false;
			}
			else
			{
				this.DisplayBtn.IsEnabled = true;
				this.EquipmentNameTitleTxt.IsEnabled = true;
			}
		}

		/// <summary>
		/// デフォルト機器情報を設定
		/// </summary>
		/// <remarks></remarks>
		private void SetDefaultEquipmentModel()
		{
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.SetDefaultEquipmentModel()");

			//POSのデフォルト値
			this._posInfo.IPAddress = "";
			this._posInfo.EquipmentLoginId = "";
			this._posInfo.EquipmentLoginPass = "";
			this._posInfo.DispCatalogName = "";
			this._posInfo.EquipmentName = "";

		}

		/// <summary>
		/// ホスト名をIPアドレスへ変換する
		/// </summary>
		/// <param name="ipAddress">変換したいホスト名</param>
		/// <returns>IPアドレス</returns>
		private String ConvertHostNameToIpAddress(String ipAddress)
		{
			APLog.Print("SetupAp", APLog.LogLevel.TRACE, "POSRegistWindow.ConvertHostNameToIpAddress()");

			// The input is returned unchanged when it is null, empty or already parses as an IP
			// address; otherwise it is resolved through DNS and the first address is returned. Any
			// exception, including a failed lookup or an empty address list, yields an empty
			// string.
			string retIpAddress = ipAddress;
			try
			{
				if (!string.IsNullOrEmpty(ipAddress))
				{
					System.Net.IPAddress ipTemp = null;
					if (System.Net.IPAddress.TryParse(ipAddress, out ipTemp).Equals(false))
					{
						retIpAddress = System.Net.Dns.GetHostEntry(ipAddress).AddressList[0].ToString();
					}
				}
			}
			catch (Exception)
			{
				retIpAddress = "";
			}

			return retIpAddress;
		}

		/// <summary>
		/// POS接続状態による表示の分岐
		/// </summary>
		/// <returns></returns>
		private Boolean JudgeResult()
		{
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.JudgeResult()");

			// Shows one message per result type and returns true only for Success. Every other
			// result returns false, which leaves _bGetRecorderInfoFlg false after the completion
			// handler.
			bool bResult = false;
			switch (this._eqCatalogSetteing.Result)
			{
				case EquipmentCatalogSetting.ResultType.Success:
					// POS情報通信完了
					MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0006, Properties.Resources.TAB_SET_0003_0003_0007, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.None);
					bResult = true;
					break;

				case EquipmentCatalogSetting.ResultType.TimeOut:
					// タイムアウト
					MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0017, Properties.Resources.TAB_SET_0003_0003_0009, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
					break;

				case EquipmentCatalogSetting.ResultType.IllegalAccess:
					// 不正アクセス
					MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0018, Properties.Resources.TAB_SET_0003_0003_0009, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
					break;

				case EquipmentCatalogSetting.ResultType.ConnectEquipmentError:
					// 接続機器エラー
					MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0011, Properties.Resources.TAB_SET_0003_0003_0009, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
					break;

				case EquipmentCatalogSetting.ResultType.Recording:
					// 録画中
					MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0019, Properties.Resources.TAB_SET_0003_0003_0009, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
					break;

				case EquipmentCatalogSetting.ResultType.IllegalPort:
					// 取得ポート不正
					MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0020, Properties.Resources.TAB_SET_0003_0003_0009, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
					break;

				case EquipmentCatalogSetting.ResultType.EasyPortCheckError:
					// EasyPortのチェックエラー
					MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0021, Properties.Resources.TAB_SET_0003_0003_0009, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
					break;

				// Result values without a case here fall through with no message.
				default:
					// その他はメッセージを表示しない
					break;
			}
			return bResult;
		}

		#region POSIP重複呼び出し処理
		/// <summary>
		/// POSIP重複呼び出し処理
		/// </summary>
		private void ShowDuplication()
		{
			// Shared by the add and update paths when the database reports POSIDOVEROR.
			APLog.Print("ASM300Ap", APLog.LogLevel.TRACE, "POSRegistWindow.ShowDuplication()");

			MessageBox.Show(Properties.Resources.TAB_SET_0005_0001, Properties.Resources.COMMON_0010, MessageBoxButton.OK, MessageBoxImage.Warning, MessageBoxResult.OK, MessageBoxOptions.None);
		}
		#endregion

		/// <summary>
		/// リソースを解放する
		/// </summary>
		/// <param name="disposing">マネージリソースを解放する場合はtrue</param>
		protected virtual void Dispose(bool disposing)
		{
			// pbr and _wpd exist only after a fetch has started, hence the null checks.
			if (disposing)
			{
				if (this.pbr != null)
				{
					this.pbr.Dispose();
				}
				if (this._wpd != null)
				{
					this._wpd.Dispose();
				}
			}
		}
		#endregion

		#region 通信イベント

		/// <summary>
		/// 作業が完了した際のイベント
		/// </summary>
		/// <param name="sender">発送元</param>
		/// <param name="e">イベント発生情報</param>
		private void _wpd_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Runs when the background fetch ends. A cancel without an error shows the cancelled
			// message and clears the flag, while a cancel carrying an error rethrows it. A normal
			// completion stores the catalog and sets the flag from JudgeResult.
			APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemPOSRegistForm._wpd_RunWorkerCompleted()");

			if (e.Cancelled)
			{
				// メッセージ表示
				if (e.Error == null)
				{
					// NG時の処理
					// 中止が行われたときは「中止」というメッセージを表示する
					MessageBox.Show(Properties.Resources.TAB_SET_0003_0003_0002, Properties.Resources.TAB_SET_0003_0003_0003, MessageBoxButton.OK, MessageBoxImage.Information, MessageBoxResult.OK, MessageBoxOptions.None);

					this._bGetRecorderInfoFlg = false;
				}
				else
				{
					// エラー時の処理
					throw e.Error;
				}
			}
			else
			{
				// OK時の処理
				this._posCatalog = this._eqCatalogSetteing.EquipmentCatalogInfo;
				// _posCatalog is stored even when the result is not Success. Only the flag stops a
				// failed catalog from being applied, because SetEquipmentModel copies it only when
				// the flag is true.
				this._bGetRecorderInfoFlg = this.JudgeResult();
			}
		}
		#endregion

		#endregion
	}
}
