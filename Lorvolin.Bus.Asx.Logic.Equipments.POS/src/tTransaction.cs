/*
 * Maps rows of the dbo.tTransaction table to objects through LINQ to SQL attributes, with one
 * private field and one mapped property per column. Every setter uses the same steps: compare the
 * new value with the stored one, raise PropertyChanging, write the field, then raise
 * PropertyChanged with the property name. The two notification helpers at the end carry out those
 * raises and are the only code the setters share. The class has no logic beyond storage and change
 * notification.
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

	/// <summary>
	/// The table mapping lets a LINQ to SQL DataContext query, insert and update instances of this
	/// class as rows of dbo.tTransaction.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tTransaction")]
	public class tTransaction : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise.
		/// LINQ to SQL's change tracker uses this event to record the entity before its first
		/// modification, so it does not need the specific member name. Reusing the instance avoids
		/// an allocation on each set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds the database identity. It stays 0 on a new object until an insert returns the
		/// generated value.
		/// </summary>
		private int _InternalTransactionID;
		
		private string _StoreID;
		
		private string _TerminalID;
		
		private string _OperatorID;
		
		private string _OperatorName;
		
		private string _CustomerID;
		
		private string _CustomerName;
		
		private string _TransactionID;
		
		private string _TransactionType;
		
		private string _TenderType;
		
		private decimal _TransactionAmount;
		
		private decimal _VoidAmount;
		
		private decimal _RefundAmount;
		
		private decimal _TenderCash;
		
		private bool _Suspended;
		
		private bool _CashOut;
		
		private bool _AgeRestricted;
		
		/// <summary>
		/// The four nullable offset fields map to nullable DateTimeOffset columns, and null is
		/// stored as SQL NULL.
		/// </summary>
		private System.Nullable<System.DateTimeOffset> _TimezoneOfST;
		
		private System.Nullable<System.DateTimeOffset> _DaylightTimeOfST;
		
		private System.Nullable<System.DateTimeOffset> _TimezoneOfET;
		
		private System.Nullable<System.DateTimeOffset> _DaylightTimeOfET;
		
		private bool _Cash;
		
		private bool _CreditCard;
		
		private bool _Cheque;
		
		private bool _EFTPOS;
		
		private bool _GiftCard;
		
		private bool _IncomeSupport;
		
		private bool _ClubCard;
		
		private bool _CanceledOrder;
		
		private bool _Purchase;
		
		private bool _OperatorSignOn;
		
		private bool _OperatorSignOff;

		
		/// <summary>
		/// LINQ to SQL needs a parameterless constructor to materialize rows. Because each column
		/// names a Storage field, loaded values are written straight into the fields, so loading
		/// does not raise the change events.
		/// </summary>
		public tTransaction()
		{
		}
		
		/// <summary>
		/// This is the primary key, generated by an IDENTITY column. IsDbGenerated keeps it out of
		/// the INSERT column list, and AutoSync.OnInsert copies the new value back into
		/// _InternalTransactionID once the insert completes.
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
				// Assigning a value equal to the current one is a no-op: nothing is stored and no
				// event fires. This keeps the change tracker from marking an unchanged entity
				// dirty.
				if ((this._InternalTransactionID != value))
				{
					// Raised before the field is written, so a listener can still read the old
					// value at that point.
					this.SendPropertyChanging();

					this._InternalTransactionID = value;
					// The name passed here is a string literal and must match the property name
					// exactly. Otherwise, listeners keyed on the name will miss the change.
					this.SendPropertyChanged("InternalTransactionID");
				}
			}
		}
		
		/// <summary>
		/// The NOT NULL column and CanBeNull=false mark this value as required in the mapping. The
		/// setter does not check for null, so any enforcement happens outside this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreID", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string StoreID
		{
			get
			{
				return this._StoreID;
			}
			set
			{
				// String != compares ordinally and is case-sensitive. For example, changing "S01"
				// to "s01" counts as a change and raises both events.
				if ((this._StoreID != value))
				{
					this.SendPropertyChanging();

					this._StoreID = value;
					this.SendPropertyChanged("StoreID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TerminalID", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string TerminalID
		{
			get
			{
				return this._TerminalID;
			}
			set
			{
				if ((this._TerminalID != value))
				{
					this.SendPropertyChanging();

					this._TerminalID = value;
					this.SendPropertyChanged("TerminalID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorID", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string OperatorID
		{
			get
			{
				return this._OperatorID;
			}
			set
			{
				if ((this._OperatorID != value))
				{
					this.SendPropertyChanging();

					this._OperatorID = value;
					this.SendPropertyChanged("OperatorID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string OperatorName
		{
			get
			{
				return this._OperatorName;
			}
			set
			{
				if ((this._OperatorName != value))
				{
					this.SendPropertyChanging();

					this._OperatorName = value;
					this.SendPropertyChanged("OperatorName");
				}
			}
		}
		
		/// <summary>
		/// This column has no NOT NULL or CanBeNull=false, so CustomerID may be null and is stored
		/// as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerID", DbType="NVarChar(255)")]
		public string CustomerID
		{
			get
			{
				return this._CustomerID;
			}
			set
			{
				if ((this._CustomerID != value))
				{
					this.SendPropertyChanging();

					this._CustomerID = value;
					this.SendPropertyChanged("CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(255)")]
		public string CustomerName
		{
			get
			{
				return this._CustomerName;
			}
			set
			{
				if ((this._CustomerName != value))
				{
					this.SendPropertyChanging();

					this._CustomerName = value;
					this.SendPropertyChanged("CustomerName");
				}
			}
		}
		
		/// <summary>
		/// TransactionID is a separate required string column. It is distinct from the numeric
		/// identity key above and is not marked as the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionID", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string TransactionID
		{
			get
			{
				return this._TransactionID;
			}
			set
			{
				if ((this._TransactionID != value))
				{
					this.SendPropertyChanging();

					this._TransactionID = value;
					this.SendPropertyChanged("TransactionID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionType", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string TransactionType
		{
			get
			{
				return this._TransactionType;
			}
			set
			{
				if ((this._TransactionType != value))
				{
					this.SendPropertyChanging();

					this._TransactionType = value;
					this.SendPropertyChanged("TransactionType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TenderType", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string TenderType
		{
			get
			{
				return this._TenderType;
			}
			set
			{
				if ((this._TenderType != value))
				{
					this.SendPropertyChanging();

					this._TenderType = value;
					this.SendPropertyChanged("TenderType");
				}
			}
		}
		
		/// <summary>
		/// Maps to the SQL Server money type, which keeps four decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionAmount", DbType="Money NOT NULL")]
		public decimal TransactionAmount
		{
			get
			{
				return this._TransactionAmount;
			}
			set
			{
				// Decimal equality ignores trailing zeros. For example, replacing 5.0m with 5.00m
				// compares as equal, so the field keeps 5.0m and no event fires.
				if ((this._TransactionAmount != value))
				{
					this.SendPropertyChanging();

					this._TransactionAmount = value;
					this.SendPropertyChanged("TransactionAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VoidAmount", DbType="Money NOT NULL")]
		public decimal VoidAmount
		{
			get
			{
				return this._VoidAmount;
			}
			set
			{
				if ((this._VoidAmount != value))
				{
					this.SendPropertyChanging();

					this._VoidAmount = value;
					this.SendPropertyChanged("VoidAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RefundAmount", DbType="Money NOT NULL")]
		public decimal RefundAmount
		{
			get
			{
				return this._RefundAmount;
			}
			set
			{
				if ((this._RefundAmount != value))
				{
					this.SendPropertyChanging();

					this._RefundAmount = value;
					this.SendPropertyChanged("RefundAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TenderCash", DbType="Money NOT NULL")]
		public decimal TenderCash
		{
			get
			{
				return this._TenderCash;
			}
			set
			{
				if ((this._TenderCash != value))
				{
					this.SendPropertyChanging();

					this._TenderCash = value;
					this.SendPropertyChanged("TenderCash");
				}
			}
		}
		
		/// <summary>
		/// Each Bit NOT NULL flag starts as false on a new instance and maps to SQL 0 or 1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Suspended", DbType="Bit NOT NULL")]
		public bool Suspended
		{
			get
			{
				return this._Suspended;
			}
			set
			{
				if ((this._Suspended != value))
				{
					this.SendPropertyChanging();

					this._Suspended = value;
					this.SendPropertyChanged("Suspended");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CashOut", DbType="Bit NOT NULL")]
		public bool CashOut
		{
			get
			{
				return this._CashOut;
			}
			set
			{
				if ((this._CashOut != value))
				{
					this.SendPropertyChanging();

					this._CashOut = value;
					this.SendPropertyChanged("CashOut");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgeRestricted", DbType="Bit NOT NULL")]
		public bool AgeRestricted
		{
			get
			{
				return this._AgeRestricted;
			}
			set
			{
				if ((this._AgeRestricted != value))
				{
					this.SendPropertyChanging();

					this._AgeRestricted = value;
					this.SendPropertyChanged("AgeRestricted");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimezoneOfST", DbType="DateTimeOffset")]
		public System.Nullable<System.DateTimeOffset> TimezoneOfST
		{
			get
			{
				return this._TimezoneOfST;
			}
			set
			{
				// Nullable DateTimeOffset uses lifted equality: two nulls are equal, and null
				// against a value is a change. Two non-null values compare as UTC instants, not by
				// offset. For example, if the field holds 10:00+02:00 and 08:00+00:00 is assigned,
				// they are equal, so the stored offset stays +02:00 and no event fires.
				if ((this._TimezoneOfST != value))
				{
					this.SendPropertyChanging();

					this._TimezoneOfST = value;
					this.SendPropertyChanged("TimezoneOfST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DaylightTimeOfST", DbType="DateTimeOffset")]
		public System.Nullable<System.DateTimeOffset> DaylightTimeOfST
		{
			get
			{
				return this._DaylightTimeOfST;
			}
			set
			{
				if ((this._DaylightTimeOfST != value))
				{
					this.SendPropertyChanging();

					this._DaylightTimeOfST = value;
					this.SendPropertyChanged("DaylightTimeOfST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TimezoneOfET", DbType="DateTimeOffset")]
		public System.Nullable<System.DateTimeOffset> TimezoneOfET
		{
			get
			{
				return this._TimezoneOfET;
			}
			set
			{
				if ((this._TimezoneOfET != value))
				{
					this.SendPropertyChanging();

					this._TimezoneOfET = value;
					this.SendPropertyChanged("TimezoneOfET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DaylightTimeOfET", DbType="DateTimeOffset")]
		public System.Nullable<System.DateTimeOffset> DaylightTimeOfET
		{
			get
			{
				return this._DaylightTimeOfET;
			}
			set
			{
				if ((this._DaylightTimeOfET != value))
				{
					this.SendPropertyChanging();

					this._DaylightTimeOfET = value;
					this.SendPropertyChanged("DaylightTimeOfET");
				}
			}
		}
		
		/// <summary>
		/// Cash and the six flags after it are independent Bit columns. Nothing here keeps them
		/// mutually exclusive or consistent with the TenderType string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cash", DbType="Bit NOT NULL")]
		public bool Cash
		{
			get
			{
				return this._Cash;
			}
			set
			{
				if ((this._Cash != value))
				{
					this.SendPropertyChanging();

					this._Cash = value;
					this.SendPropertyChanged("Cash");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CreditCard", DbType="Bit NOT NULL")]
		public bool CreditCard
		{
			get
			{
				return this._CreditCard;
			}
			set
			{
				if ((this._CreditCard != value))
				{
					this.SendPropertyChanging();

					this._CreditCard = value;
					this.SendPropertyChanged("CreditCard");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Cheque", DbType="Bit NOT NULL")]
		public bool Cheque
		{
			get
			{
				return this._Cheque;
			}
			set
			{
				if ((this._Cheque != value))
				{
					this.SendPropertyChanging();

					this._Cheque = value;
					this.SendPropertyChanged("Cheque");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EFTPOS", DbType="Bit NOT NULL")]
		public bool EFTPOS
		{
			get
			{
				return this._EFTPOS;
			}
			set
			{
				if ((this._EFTPOS != value))
				{
					this.SendPropertyChanging();

					this._EFTPOS = value;
					this.SendPropertyChanged("EFTPOS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiftCard", DbType="Bit NOT NULL")]
		public bool GiftCard
		{
			get
			{
				return this._GiftCard;
			}
			set
			{
				if ((this._GiftCard != value))
				{
					this.SendPropertyChanging();

					this._GiftCard = value;
					this.SendPropertyChanged("GiftCard");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IncomeSupport", DbType="Bit NOT NULL")]
		public bool IncomeSupport
		{
			get
			{
				return this._IncomeSupport;
			}
			set
			{
				if ((this._IncomeSupport != value))
				{
					this.SendPropertyChanging();

					this._IncomeSupport = value;
					this.SendPropertyChanged("IncomeSupport");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClubCard", DbType="Bit NOT NULL")]
		public bool ClubCard
		{
			get
			{
				return this._ClubCard;
			}
			set
			{
				if ((this._ClubCard != value))
				{
					this.SendPropertyChanging();

					this._ClubCard = value;
					this.SendPropertyChanged("ClubCard");
				}
			}
		}
		
		/// <summary>
		/// CanceledOrder and the Purchase, OperatorSignOn and OperatorSignOff flags below are also
		/// independent booleans, not a single state value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanceledOrder", DbType="Bit NOT NULL")]
		public bool CanceledOrder
		{
			get
			{
				return this._CanceledOrder;
			}
			set
			{
				if ((this._CanceledOrder != value))
				{
					this.SendPropertyChanging();

					this._CanceledOrder = value;
					this.SendPropertyChanged("CanceledOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Purchase", DbType="Bit NOT NULL")]
		public bool Purchase
		{
			get
			{
				return this._Purchase;
			}
			set
			{
				if ((this._Purchase != value))
				{
					this.SendPropertyChanging();

					this._Purchase = value;
					this.SendPropertyChanged("Purchase");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorSignOn", DbType="Bit NOT NULL")]
		public bool OperatorSignOn
		{
			get
			{
				return this._OperatorSignOn;
			}
			set
			{
				if ((this._OperatorSignOn != value))
				{
					this.SendPropertyChanging();

					this._OperatorSignOn = value;
					this.SendPropertyChanged("OperatorSignOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OperatorSignOff", DbType="Bit NOT NULL")]
		public bool OperatorSignOff
		{
			get
			{
				return this._OperatorSignOff;
			}
			set
			{
				if ((this._OperatorSignOff != value))
				{
					this.SendPropertyChanging();

					this._OperatorSignOff = value;
					this.SendPropertyChanged("OperatorSignOff");
				}
			}
		}

		/// <summary>
		/// Raised by every setter just before a real change, with the shared empty-name arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// Raised by every setter just after a real change. Each raise creates new arguments
		/// carrying the property name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The null check means a setter works without any subscriber, for example on a new object
		/// that no DataContext has attached. Being virtual, a derived class can override it to
		/// intercept every pending change in one place.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new PropertyChangedEventArgs is built on each call because the name differs per
		/// property, unlike the single shared changing arguments. An override here sees every
		/// completed change along with the name of the property that changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
