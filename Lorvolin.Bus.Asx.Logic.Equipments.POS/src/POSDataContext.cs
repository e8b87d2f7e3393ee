#pragma warning disable 1591

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// LINQ to SQL data context of the POS transaction database (TRANSACTIONDB on the POS host,
	/// SQL Server; SqlPOSInfo builds the connection string). One table property per table that
	/// SqlPOSInfo reads or writes.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="TRANSACTIONDB")]
	public partial class POSDataContext : DataContext
	{
		private static MappingSource mappingSource = new AttributeMappingSource();

		public POSDataContext(string connection) :
				base(connection, mappingSource)
		{
		}

		public Table<tTransaction> tTransaction
		{
			get { return this.GetTable<tTransaction>(); }
		}

		public Table<tTransactionForReceiptData> tTransactionForReceiptData
		{
			get { return this.GetTable<tTransactionForReceiptData>(); }
		}

		public Table<tTransactionDBServerInformation> tTransactionDBServerInformation
		{
			get { return this.GetTable<tTransactionDBServerInformation>(); }
		}

		public Table<tPosTerminal> tPosTerminal
		{
			get { return this.GetTable<tPosTerminal>(); }
		}

		public Table<tHealthState> tHealthState
		{
			get { return this.GetTable<tHealthState>(); }
		}

		public Table<tSearchCondition> tSearchCondition
		{
			get { return this.GetTable<tSearchCondition>(); }
		}

		public Table<tSearchConditionItem> tSearchConditionItem
		{
			get { return this.GetTable<tSearchConditionItem>(); }
		}

		public Table<tTenderType> tTenderType
		{
			get { return this.GetTable<tTenderType>(); }
		}

		public Table<tTransactionType> tTransactionType
		{
			get { return this.GetTable<tTransactionType>(); }
		}

		public Table<tDepartment> tDepartment
		{
			get { return this.GetTable<tDepartment>(); }
		}

		public Table<tNote> tNote
		{
			get { return this.GetTable<tNote>(); }
		}

		public Table<tRegisteredUser> tRegisteredUser
		{
			get { return this.GetTable<tRegisteredUser>(); }
		}
	}

	/// <summary>POS terminals registered in the POS system (the terminal numbers shown in setup).</summary>
	[Table(Name="dbo.tPosTerminal")]
	public class tPosTerminal
	{
		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PosTerminalID { get; set; }
	}

	/// <summary>The POS system's last update time (the health check watches it move).</summary>
	[Table(Name="dbo.tHealthState")]
	public class tHealthState
	{
		[Column(DbType="DateTime NOT NULL", IsPrimaryKey=true)]
		public DateTime UpdateDateTime { get; set; }
	}

	/// <summary>A user's stored search condition (its items are tSearchConditionItem rows).</summary>
	[Table(Name="dbo.tSearchCondition")]
	public class tSearchCondition
	{
		[Column(AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int InternalSearchConditionID { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string UserName { get; set; }

		[Column(DbType="TinyInt NOT NULL")]
		public byte ListOfOrder { get; set; }

		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string SearchTitle { get; set; }
	}

	/// <summary>Tender types offered in the search list, in list order.</summary>
	[Table(Name="dbo.tTenderType")]
	public class tTenderType
	{
		[Column(DbType="NVarChar(255)")]
		public string TenderType { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int ListOfOrder { get; set; }
	}

	/// <summary>Transaction types offered in the search list, in list order.</summary>
	[Table(Name="dbo.tTransactionType")]
	public class tTransactionType
	{
		[Column(DbType="NVarChar(255)")]
		public string TransactionType { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int ListOfOrder { get; set; }
	}

	/// <summary>Departments (name and item ID) offered in the search list, in list order.</summary>
	[Table(Name="dbo.tDepartment")]
	public class tDepartment
	{
		[Column(DbType="NVarChar(255)")]
		public string Department { get; set; }

		[Column(DbType="NVarChar(255)")]
		public string ItemID { get; set; }

		[Column(DbType="Int NOT NULL")]
		public int ListOfOrder { get; set; }
	}

	/// <summary>A user's note on a transaction.</summary>
	[Table(Name="dbo.tNote")]
	public class tNote
	{
		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserName { get; set; }

		[Column(DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int InternalTransactionID { get; set; }

		[Column(DbType="NVarChar(MAX)")]
		public string Notes { get; set; }
	}

	/// <summary>Users of this suite registered with the POS database.</summary>
	[Table(Name="dbo.tRegisteredUser")]
	public class tRegisteredUser
	{
		[Column(DbType="NVarChar(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string UserName { get; set; }
	}
}
#pragma warning restore 1591
