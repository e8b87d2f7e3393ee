/*
 * Maps one row of the dbo.tSearchConditionItem table to a LINQ to SQL entity with one property per
 * column. Each property setter follows the same steps when the value really changes: a partial
 * "Changing" hook, the PropertyChanging event, the field store, the PropertyChanged event, and
 * then a partial "Changed" hook. The key column is generated by the database. Its value is copied
 * back into the entity after an insert.
 */
#pragma warning disable 1591

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tSearchConditionItem")]
	public partial class tSearchConditionItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// listeners are told that something is changing but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _InternalSearchConditionItemID;
		
		private int _InternalSearchConditionID;
		
		private int _ListOfOrder;
		
		private string _MainItem;
		
		/// <summary>
		/// A nullable byte, so the TinyInt column can hold SQL NULL.
		/// </summary>
		private System.Nullable<byte> _SubItem;

        private string _Value;

		#region Extensibility Method Definitions
		/// <summary>
		/// Partial hooks. When no other part of the partial class implements one, calls to it are
		/// dropped and cost nothing.
		/// </summary>
		partial void OnCreated();
		partial void OnInternalSearchConditionItemIDChanging(int value);
		partial void OnInternalSearchConditionItemIDChanged();
		partial void OnInternalSearchConditionIDChanging(int value);
		partial void OnInternalSearchConditionIDChanged();
		partial void OnListOfOrderChanging(int value);
		partial void OnListOfOrderChanged();
		partial void OnMainItemChanging(string value);
		partial void OnMainItemChanged();
		partial void OnSubItemChanging(System.Nullable<byte> value);
		partial void OnSubItemChanged();
		partial void OnValueChanging(string value);
		partial void OnValueChanged();
		#endregion

	    public tSearchConditionItem()
		{
			// Runs the OnCreated hook once per instance, before any property is set.
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated means the database assigns this key. AutoSync.OnInsert reads the assigned
		/// value back into the field after each insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternalSearchConditionItemID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int InternalSearchConditionItemID
		{
            get { return this._InternalSearchConditionItemID; }
		    set
			{
                // Assigning the current value again raises no events and runs no hooks. For
                // example, setting 5 when the key is already 5 does nothing.
                if ((this._InternalSearchConditionItemID != value))
				{
					this.OnInternalSearchConditionItemIDChanging(value);
					// PropertyChanging fires before the field is overwritten, so a subscriber such
					// as a change tracker can still read the old value.
					this.SendPropertyChanging();
					this._InternalSearchConditionItemID = value;
					this.SendPropertyChanged("InternalSearchConditionItemID");
					this.OnInternalSearchConditionItemIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternalSearchConditionID", DbType="Int NOT NULL")]
		public int InternalSearchConditionID
		{
            get { return this._InternalSearchConditionID; }
		    set
			{
                if ((this._InternalSearchConditionID != value))
				{
					this.OnInternalSearchConditionIDChanging(value);
					this.SendPropertyChanging();
					this._InternalSearchConditionID = value;
					this.SendPropertyChanged("InternalSearchConditionID");
					this.OnInternalSearchConditionIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ListOfOrder", DbType="Int NOT NULL")]
		public int ListOfOrder
		{
            get { return this._ListOfOrder; }
		    set
			{
                if ((this._ListOfOrder != value))
				{
					this.OnListOfOrderChanging(value);
					this.SendPropertyChanging();
					this._ListOfOrder = value;
					this.SendPropertyChanged("ListOfOrder");
					this.OnListOfOrderChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column. The != check compares string contents, not
		/// references.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MainItem", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string MainItem
		{
            get { return this._MainItem; }
		    set
			{
                if ((this._MainItem != value))
				{
					this.OnMainItemChanging(value);
					this.SendPropertyChanging();
					this._MainItem = value;
					this.SendPropertyChanged("MainItem");
					this.OnMainItemChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubItem", DbType="TinyInt")]
		public System.Nullable<byte> SubItem
		{
            get { return this._SubItem; }
		    set
			{
                // The comparison is on Nullable<byte>, so a change from null to 0 counts as a
                // change and raises the events.
                if ((this._SubItem != value))
				{
					this.OnSubItemChanging(value);
					this.SendPropertyChanging();
					this._SubItem = value;
					this.SendPropertyChanged("SubItem");
					this.OnSubItemChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike MainItem, this column allows NULL, so a null Value is stored as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Value", DbType="NVarChar(50)")]
		public string Value
		{
            get { return _Value; }
		    set
			{
                if ((this._Value != value))
				{
					this.OnValueChanging(value);
					this.SendPropertyChanging();
					this._Value = value;
					this.SendPropertyChanged("Value");
					this.OnValueChanged();
				}
			}
		}

        #region INotifyPropertyChanging Members
		
		public event PropertyChangingEventHandler PropertyChanging;
		#endregion

        #region INotifyPropertyChanged Members
		
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

        #region SendPropertyChanging() . SendPropertyChanged()
		protected virtual void SendPropertyChanging()
		{
		    // With no subscribers the event is null, so the check skips the raise.
		    if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
		    if ((this.PropertyChanged != null))
			{
				// Unlike PropertyChanging, each raise allocates new arguments that carry the name
				// of the changed property.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		#endregion
	}
}
#pragma warning restore 1591
