/*
 * Maps only the identity key and the full receipt text of dbo.tTransaction for LINQ to SQL,
 * leaving the table's other columns out. Each setter raises PropertyChanging before and
 * PropertyChanged after a real change, which lets a DataContext track edits through these events
 * instead of by comparing values.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.Provider;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tTransaction")]
	public class tTransactionForReceiptData : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is sent for every changing notification,
		/// so handlers cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _InternalTransactionID;
		
		private string _CompleteReceiptData;

		public tTransactionForReceiptData()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value, and AutoSync.OnInsert makes LINQ to SQL read
		/// it back into the entity after an insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InternalTransactionID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int InternalTransactionID
		{
			get
			{
				return this._InternalTransactionID;
			}
			set
			{
				if ((this._InternalTransactionID != value))
				{
					this.SendPropertyChanging();
					this._InternalTransactionID = value;
					this.SendPropertyChanged("InternalTransactionID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CompleteReceiptData", DbType="NVarChar(MAX) NOT NULL", CanBeNull=false)]
		public string CompleteReceiptData
		{
			get
			{
				return this._CompleteReceiptData;
			}
			set
			{
				if ((this._CompleteReceiptData != value))
				{
					this.SendPropertyChanging();
					this._CompleteReceiptData = value;
					this.SendPropertyChanged("CompleteReceiptData");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
