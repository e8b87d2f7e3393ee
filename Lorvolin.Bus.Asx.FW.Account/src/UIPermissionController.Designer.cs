using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Lorvolin.Bus.Asx.FW.Account
{
	/// <summary>ユーザーごとにUIの制御を行います。
	/// </summary>
	[ProvideProperty("IsManageTarget", typeof(object))]
	[ProvideProperty("CommandCategoryName", typeof(object))]
	public class UIPermissionController : Component, IExtenderProvider
	{
		/// <summary>UIのオブジェクトが権限制御機能の管理対象にならない場合に、
		/// <see cref="GetCommandCategoryName"/>で割り当てるコマンドカテゴリ名の値を表します。
		/// </summary>
		public const string UnmanagedControlCommandCategoryName = "";

		/// <summary>UIのオブジェクトが権限制御機能の管理対象にならない場合に割り当てるコマンド名の値を表します。
		/// </summary>
		public const string UnmanagedControlCommandName = "";

		/// <summary>装置が選択されていない状態を表すインデックスの値を表します。
		/// </summary>
		public const int TargetEquipmentNotSelect = -1;

		private IContainer components;

		private Dictionary<object, bool> _isManageTargetPropTable = new Dictionary<object, bool>();
		private Dictionary<object, string> _commandCategoryNamePropTable = new Dictionary<object, string>();

		/// <summary>UIの画面仕様情報が更新されようとしている時に発生するイベントです。
		/// </summary>
		public event EventHandler UIRefreshing;
		/// <summary>UIの画面仕様情報が更新された時に発生するイベントです。
		/// </summary>
		public event EventHandler UIRefreshed;

		/// <summary>UIPermissionControllerクラスの新しいインスタンスを初期化します。
		/// </summary>
		public UIPermissionController()
		{
			this.InitializeComponent();
			PermissionController.Instance.UserInfoLoaded += PermissionControllerInstance_UserInfoLoaded;
			PermissionController.Instance.UserInfoUnloaded += PermissionControllerInstance_UserInfoUnloaded;
		}

		/// <summary>指定したコンテナを使用して、<see cref="UIPermissionController"/>クラスの新しいインスタンスを初期化します。
		/// </summary>
		/// <param name="container">追加先のコンテナ．
		/// </param>
		public UIPermissionController(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			this.InitializeComponent();
			PermissionController.Instance.UserInfoLoaded += PermissionControllerInstance_UserInfoLoaded;
			PermissionController.Instance.UserInfoUnloaded += PermissionControllerInstance_UserInfoUnloaded;
		}

		/// <summary>指定したオブジェクトに対して、プロパティ値のプロバイダにコンポーネントが適しているかどうかを示す値を取得します。
		/// </summary>
		/// <param name="extendee">拡張される可能性がある対象のオブジェクト．
		/// </param>
		/// <returns>オブジェクトが拡張される可能性のあるプロパティを持っている場合はtrue、持っていない場合はfalse．
		/// </returns>
		/// <exception cref="ArgumentNullException"><paramref name="extendee"/>がnullの場合．
		/// </exception>
		public bool CanExtend(object extendee)
		{
			if (extendee != null)
			{
				PropertyInfo property = extendee.GetType().GetProperty("Visible", typeof(bool));
				return property != null;
			}
			else
			{
				throw new ArgumentNullException("extendee");
			}
		}

		/// <summary>管理対象のUIの表示状態を、現在の権限情報に従って更新します。
		/// </summary>
		public void Refresh()
		{
			if (UIRefreshing != null)
			{
				UIRefreshing(this, new EventArgs());
			}
			foreach (KeyValuePair<object, bool> pair in this._isManageTargetPropTable)
			{
				if (pair.Value)
				{
					this.changeUICondition(pair.Key);
				}
			}
			if (this.UIRefreshed != null)
			{
				this.UIRefreshed(this, new EventArgs());
			}
		}

		/// <summary>外部プログラムからの問い合わせメソッド用
		/// </summary>
		[UIPermissionControllerPropertyCategory("Permission Control")]
		public bool GetIsManageTarget(object target)
		{
			return this._isManageTargetPropTable.ContainsKey(target) && this._isManageTargetPropTable[target];
		}

		/// <summary>外部プログラムからの設定メソッド用
		/// </summary>
		[UIPermissionControllerPropertyCategory("Permission Control")]
		public void SetIsManageTarget(object target, bool value)
		{
			if (this._isManageTargetPropTable.ContainsKey(target))
			{
				this._isManageTargetPropTable[target] = value;
			}
			else
			{
				this._isManageTargetPropTable.Add(target, value);
			}
			// 設定時に即反映させる
			this.changeUICondition(target);
		}

		/// <summary>外部プログラムからの問い合わせメソッド用
		/// </summary>
		[UIPermissionControllerPropertyCategory("Permission Control")]
		public string GetCommandCategoryName(object target)
		{
			if (this.GetIsManageTarget(target))
			{
				if (this._commandCategoryNamePropTable.ContainsKey(target))
				{
					return this._commandCategoryNamePropTable[target];
				}
				else
				{
					return UnmanagedControlCommandCategoryName;
				}
			}
			else
			{
				return UnmanagedControlCommandCategoryName;
			}
		}

		/// <summary>外部プログラムからの設定メソッド用
		/// </summary>
		[UIPermissionControllerPropertyCategory("Permission Control")]
		public void SetCommandCategoryName(object target, string value)
		{
			if (this._commandCategoryNamePropTable.ContainsKey(target))
			{
				this._commandCategoryNamePropTable[target] = value;
			}
			else
			{
				this._commandCategoryNamePropTable.Add(target, value);
			}
			// 設定時に即反映させる
			this.changeUICondition(target);
		}

		private void changeUICondition(object extendee)
		{
			if (this.Site != null && this.Site.DesignMode)
			{
				return;
			}

			string commandCategoryName = this.GetCommandCategoryName(extendee);
			if (this.GetIsManageTarget(extendee) && !string.IsNullOrEmpty(commandCategoryName))
			{
				PropertyInfo property = extendee.GetType().GetProperty("Visible", typeof(bool));
				if (property != null)
				{
					bool value = PermissionController.Instance.QueryCommandCategory(commandCategoryName);
					property.SetValue(extendee, value, null);
				}
			}
		}

		private void PermissionControllerInstance_UserInfoUnloaded(object sender, EventArgs e)
		{
			this.Refresh();
		}

		private void PermissionControllerInstance_UserInfoLoaded(object sender, EventArgs e)
		{
			this.Refresh();
		}

		/// <summary>使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合はtrue、それ以外はfalse．
		/// </param>
		protected override void Dispose(bool disposing)
		{
			PermissionController.Instance.UserInfoUnloaded -= PermissionControllerInstance_UserInfoUnloaded;
			PermissionController.Instance.UserInfoLoaded -= PermissionControllerInstance_UserInfoLoaded;
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

	}

	/// <summary>権限制御用プロパティのカテゴリを表す属性です。
	/// </summary>
	internal sealed class UIPermissionControllerPropertyCategoryAttribute : CategoryAttribute
	{
		private Dictionary<string, string> categoryNameTable;

		/// <summary><see cref="CategoryAttribute"/>クラスの新しいインスタンスを初期化します。
		/// </summary>
		public UIPermissionControllerPropertyCategoryAttribute(string category)
			: base(category)
		{
			categoryNameTable = new Dictionary<string, string>();
			categoryNameTable.Add("Permission Control", "権限制御");
		}

		/// <summary>カテゴリ名を取得します。
		/// </summary>
		/// <returns>ローカライズされたカテゴリ名
		/// </returns>
		/// <param name="value">目的のカテゴリを表す初期化オブジェクト．
		/// </param>
		protected override string GetLocalizedString(string value)
		{
			if (categoryNameTable.ContainsKey(value))
			{
				return categoryNameTable[value];
			}
			else
			{
				return base.GetLocalizedString(value);
			}
		}
	}
}
