/*
 * Maps one row of the dbo.tTransactionDBServerInformation table for LINQ to SQL, describing the
 * POS system and the transaction database server each by type, name and version. Each of the six
 * string columns is backed by a private field named in its ColumnAttribute Storage, so LINQ to SQL
 * writes those fields directly when it materializes rows and does not go through the setters.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Linq.Provider;
using System.Linq.Expressions;

namespace Lorvolin.Bus.Asx.Logic.Equipments.POS
{
	/// <summary>
	/// No member is marked IsPrimaryKey, so LINQ to SQL can read rows of this type but cannot track
	/// them for update or delete.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tTransactionDBServerInformation")]
	public class tTransactionDBServerInformation
	{
		
		private string _PosSystemType;
		
		private string _PosSystemName;
		
		private string _PosSystemVersion;
		
		private string _TransactionDBServerType;
		
		private string _TransactionDBServerName;
		
		private string _TransactionDBServerVersion;

		public tTransactionDBServerInformation()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosSystemType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PosSystemType
		{
			get
			{
				return this._PosSystemType;
			}
			set
			{
				// The field is assigned only when the value differs, and no change events are
				// raised, so a DataContext can detect edits only by comparing against its own copy
				// of the original values.
				if ((this._PosSystemType != value))
				{
					this._PosSystemType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosSystemName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string PosSystemName
		{
			get
			{
				return this._PosSystemName;
			}
			set
			{
				if ((this._PosSystemName != value))
				{
					this._PosSystemName = value;
				}
			}
		}
		
		/// <summary>
		/// The eleven-character limit is declared only for the database; the setter does not check
		/// length, so a longer string reaches the server unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PosSystemVersion", DbType="NVarChar(11) NOT NULL", CanBeNull=false)]
		public string PosSystemVersion
		{
			get
			{
				return this._PosSystemVersion;
			}
			set
			{
				if ((this._PosSystemVersion != value))
				{
					this._PosSystemVersion = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDBServerType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TransactionDBServerType
		{
			get
			{
				return this._TransactionDBServerType;
			}
			set
			{
				if ((this._TransactionDBServerType != value))
				{
					this._TransactionDBServerType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDBServerName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string TransactionDBServerName
		{
			get
			{
				return this._TransactionDBServerName;
			}
			set
			{
				if ((this._TransactionDBServerName != value))
				{
					this._TransactionDBServerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDBServerVersion", DbType="NVarChar(8) NOT NULL", CanBeNull=false)]
		public string TransactionDBServerVersion
		{
			get
			{
				return this._TransactionDBServerVersion;
			}
			set
			{
				if ((this._TransactionDBServerVersion != value))
				{
					this._TransactionDBServerVersion = value;
				}
			}
		}

	}
}
