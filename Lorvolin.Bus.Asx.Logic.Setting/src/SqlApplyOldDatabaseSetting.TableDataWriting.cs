/*
 * Turns the rows of one table in an older SQLite database into SQL INSERT statements and passes
 * the statement list to DumpFileExport. GetInsertColumnData first builds the target column list
 * from the source columns and the per-table scheme dictionaries, and ChangeColumnData fills in
 * values for newly added columns from settings held in fields. WriteTableData then reads the rows,
 * writes each value as an SQL literal and applies rewrites that depend on the table and the
 * version. Some state lives in instance fields and outlasts one call: ErrorDataList links the
 * T_MUSER pass to a later T_MUSER2 pass, _listUpdateMapId keeps the MAP_SEQ values of T_MMAP, and
 * _equipmentLoginIdDisableFlag ties the login ID column to the password column.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
	/// <summary>SQLのOldDatabase取り込み設定機能クラスです。</summary>
	public partial class SqlApplyOldDatabaseSetting : Component
	{
		/// <summary>
		/// テーブルのデータを取得し、INSERT文を作成する
		/// </summary>
		/// <param name="tempDBConnection">DB接続情報</param>
		/// <param name="tableName">テーブル名</param>
		/// <param name="isASM200convert">ASM200からのロードか（true：200、false：100）</param>
		/// <param name="oldVersion">旧バージョン情報</param>
		/// <param name="strMacAddress">ロード元のPCのMACアドレス</param>
		private void WriteTableData(
			SQLiteDBConnection tempDBConnection,
			string tableName,
			bool isASM200convert,
			string oldVersion,
			string strMacAddress)
		{
			// ロギング処理
			APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData()");

			// Both arguments must be non-null; tableName is also compared against literal table
			// names all through the method.
			if(null == tempDBConnection)
				throw new ArgumentNullException("connection");
			if(null == tableName)
				throw new ArgumentNullException("tableName");

			// ★追加したカラム情報の取得 
			bool identityColumnFlag = false; // IDENTITY指定されたカラムの一律[false]で初期化
			// 追加したカラム一覧 
			Collection<AddColumnData> colAddColumnData;
			// 読込削除対象カラム  
			Collection<int> colDeleteCalumnIndex;
			// columnName is the comma-separated target column list, and its order matches the
			// values written below. colDeleteCalumnIndex holds reader field positions to skip, and
			// colAddColumnData holds columns to append after the reader's fields.
			string columnName = this.GetInsertColumnData(
				tempDBConnection, tableName, out colAddColumnData, out colDeleteCalumnIndex, out identityColumnFlag);

			// A null column list means the source table has no columns, so nothing is written for
			// it.
			if(null != columnName)
			{
				// 旧バージョンが数値以外の場合はデータファイル出力せずに処理を抜ける
				int intOldVersion = 0;
				// oldVersion must parse as an integer, for example "161" or "440"; any other text
				// logs an error and writes nothing.
				if(Int32.TryParse(oldVersion, out intOldVersion))
				{
					// V1.61->V1.70で変換が必要なのでテーブルごとに対応
					if(tableName.Equals("T_MUSER2") && intOldVersion < 170)
					{
						// Rows are read from T_MUSER and written as T_MUSER2 statements. The
						// column list is fixed instead of coming from GetInsertColumnData, and
						// PC_INFO is filled from the MAC address.
						SQLiteDataReader tempDataReader = null;
						try
						{
							// DBをロードしてファイルに出力する情報取得
							Collection<string> listWriteColumn = new Collection<string>();

							SQLiteCommand sqlCommand = new SQLiteCommand();
							// カラムの順番間違い対応
							sqlCommand.CommandText = "SELECT USER_SEQ, USER_ID, PASSWORD, OPERATE_LEVEL, ADMIN_FLG, INS_DATETIME, UPD_DATETIME FROM T_MUSER";
							sqlCommand.CommandTimeout = TIME_OUT_NUM;
							// The 0 and 1000 arguments are passed through to ExecQuery unchanged,
							// the same as in every other query in this file.
							tempDataReader = tempDBConnection.ExecQuery(sqlCommand, 0, 1000);
							if(tempDataReader.HasRows)
							{
								while(tempDataReader.Read())
								{
									int intUserSeq = Convert.ToInt32(tempDataReader["USER_SEQ"], null);
									string strUserId = Convert.ToString(tempDataReader["USER_ID"], null);
									string strPassword = Convert.ToString(tempDataReader["PASSWORD"], null);
									int intOperateLevel = Convert.ToInt32(tempDataReader["OPERATE_LEVEL"], null);
									int intAdminFlg = Convert.ToInt32(tempDataReader["ADMIN_FLG"], null);
									DateTime insDateTime = Convert.ToDateTime(tempDataReader["INS_DATETIME"], null);
									DateTime upddDateTime = Convert.ToDateTime(tempDataReader["UPD_DATETIME"], null);

									// User IDs that an earlier T_MUSER pass added to ErrorDataList
									// are skipped. This only filters anything if T_MUSER was
									// processed before this table on the same instance.
									if(!this.ErrorDataList.Contains(strUserId))
									{
										// ユーザーのパートがなくなる場合は無視する
										string insertString =
											"INSERT INTO T_MUSER2 (USER_SEQ,USER_ID,PASSWORD,OPERATE_LEVEL," +
											"ADMIN_FLG,INS_DATETIME,UPD_DATETIME,PC_INFO)VALUES ('" +
											intUserSeq.ToString() +
											"','" +
											strUserId.Replace("'", "''") +
											"','" +
											strPassword.Replace("'", "''") +
											"'," +
											intOperateLevel.ToString() +
											"," +
											intAdminFlg.ToString() +
											",'" +
											insDateTime.ToString("u") +
											"','" +
											upddDateTime.ToString("u") +
											"','" +
											strMacAddress +
											"')";

										// USER_SEQ is written quoted, and both dates use the "u"
										// format. For example, noon on 2 March 2020 becomes
										// '2020-03-02 12:00:00Z'.
										listWriteColumn.Add(insertString);
									}
								}
							}

							// Runs even when the reader returned no rows, so an empty list may be
							// exported.
							this.DumpFileExport(listWriteColumn);
						}
						finally
						{
							if((null != tempDataReader) && (!tempDataReader.IsClosed))
							{
								tempDataReader.Close();
								tempDataReader.Dispose();
							}
						}
					}
					else
					{
						// Stays null when there are no added columns. Otherwise it collects one
						// comma-prefixed literal per added column, and these are appended after
						// each row's own values.
						string writeColumnData = null;

						// 追加したカラムのデータを書き込み用変数に保存
						if(null != colAddColumnData)
						{
							int addColumnCount = colAddColumnData.Count;
							if(!addColumnCount.Equals(0))
							{
								foreach(AddColumnData addColumnData in colAddColumnData)
								{
									// PC_INFOはMACアドレスを保存する
									if("PC_INFO" == addColumnData.columnName)
									{
										// Added PC_INFO columns get the MAC address of the source
										// PC, quoted as a string.
										writeColumnData += ",'" + strMacAddress + "'";
									}
									else
									{
										// 値の設定
										string useValue = addColumnData.columnValue;
										// On an ASM200 load, CAMERA_SCALE takes the MapIconScale
										// constant instead of the value from the scheme data.
										if(addColumnData.columnName.Equals("CAMERA_SCALE") && isASM200convert)
										{
											useValue = ConstantManager.Instance.GetAsString("MapIconScale");
										}

										string type = addColumnData.columnType;
										// Only the type "int" is written unquoted. For example,
										// added columns (PC_INFO, A int 0, B text x) give
										// ",'<mac>',0,'x'".
										if("int" == type)
											writeColumnData += "," + useValue;
										else
											writeColumnData += ",'" + useValue + "'";
									}
								}
							}
						}

						// TABLEのデータを取得する
						SQLiteDataReader tempDataReader = null;
						try
						{
							int listIndex = 0;

							SQLiteCommand sqlCommand = new SQLiteCommand();
							// TABLEデータだけ取得する
							sqlCommand.CommandText = "SELECT * FROM " + tableName;
							sqlCommand.CommandTimeout = TIME_OUT_NUM;

							// V1.61->V1.70でT_MSYSTEM_SETTINGにUSER_SEQがなく、参照するUSER_SEQが振りなおされてわけので
							// コンバートできるようにここでDBのテーブル数を調べてリストで保持する
							List<int> organizeBeforeUserSeqList = new List<int>();
							// For T_MUSER and T_MSYSTEM_SETTING with a version above 170, the
							// USER_SEQ values present in T_MUSER2 are collected. A version of
							// exactly 170 is excluded here, and also by the "< 170" checks further
							// down.
							if(tableName.Equals("T_MUSER") || tableName.Equals("T_MSYSTEM_SETTING"))
							{
								if(intOldVersion > 170)
								{
									APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData()" + tableName + "調整 USER2確認");

									SQLiteCommand checkSqlCommand = new SQLiteCommand();
									// T_MUSER2の存在するUSER_SEQを取得する。コンバートはこれを参照する
									checkSqlCommand.CommandText = "SELECT USER_SEQ FROM T_MUSER2";
									checkSqlCommand.CommandTimeout = TIME_OUT_NUM;
									SQLiteDataReader checkReader = tempDBConnection.ExecQuery(checkSqlCommand, 0, 1000);

									if(checkReader.HasRows)
									{
										while(checkReader.Read())
										{
											organizeBeforeUserSeqList.Add(Int32.Parse(checkReader[0].ToString()));
											APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData()" + tableName + "調整 USER2 id=" + checkReader[0].ToString());
										}
									}

									if(!checkReader.IsClosed)
									{
										checkReader.Close();
										checkReader.Dispose();
									}
								}
							}

							// Only T_MSYSTEM_SETTING also collects the USER_SEQ values of T_MUSER.
							// The intersection of the two lists is used later to check
							// AUTO_LOGIN_USER_SEQ.
							List<int> organizeAfterUserSeqList = new List<int>();
							if(tableName.Equals("T_MSYSTEM_SETTING") && intOldVersion > 170)
							{
								APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData()" + tableName + "調整 USER確認");

								SQLiteCommand checkSqlCommand = new SQLiteCommand();
								// T_MUSERの存在するUSER_SEQを取得する。コンバートはこれを参照する
								checkSqlCommand.CommandText = "SELECT USER_SEQ FROM T_MUSER";
								checkSqlCommand.CommandTimeout = TIME_OUT_NUM;
								SQLiteDataReader checkReader = tempDBConnection.ExecQuery(checkSqlCommand, 0, 1000);

								if(checkReader.HasRows)
								{
									while(checkReader.Read())
									{
										organizeAfterUserSeqList.Add(Int32.Parse(checkReader[0].ToString()));
										APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData()" + tableName + "調整 USER id=" + checkReader[0].ToString());
									}
								}

								if(!checkReader.IsClosed)
								{
									checkReader.Close();
									checkReader.Dispose();
								}
							}

							// ここで過去DBが持つIDを調べておく
							if(tableName.Equals("T_MMAP"))
							{ // マップクリア
								// The field is cleared here and then refilled with every MAP_SEQ
								// of the source table. It keeps those values after the call
								// returns.
								_listUpdateMapId.Clear();

								SQLiteCommand sqlCheckCommand = new SQLiteCommand();
								// MAP_SEQを取得する
								sqlCheckCommand.CommandText = "SELECT MAP_SEQ FROM " + tableName;
								sqlCheckCommand.CommandTimeout = TIME_OUT_NUM;
								SQLiteDataReader tempCheckDataReader = tempDBConnection.ExecQuery(sqlCheckCommand, 0, 1000);
								if(tempCheckDataReader.HasRows)
								{
									while(tempCheckDataReader.Read())
									{
										_listUpdateMapId.Add(Int32.Parse(tempCheckDataReader[0].ToString()));
									}
									// The main query is narrowed to the first MAP_SEQ. Each later
									// MAP_SEQ is fetched one at a time at the end of the row loop.
									sqlCommand.CommandText = "SELECT * FROM " + tableName + " WHERE MAP_SEQ=" + _listUpdateMapId[listIndex];
								}

								if( !tempCheckDataReader.IsClosed )
								{
									tempCheckDataReader.Close();
									tempCheckDataReader.Dispose();
								}
							}

							// ログテーブルはattachしたDBからもまとめて取得するクエリに変更
							if(tableName.Equals("T_TLOG_INFO") && intOldVersion >= 310)
							{
								// From source version 310 on, log rows are read from the main
								// database and from the attached db3 and db4 databases in one
								// result.
								sqlCommand.CommandText = "SELECT * FROM T_TLOG_INFO UNION ALL SELECT * FROM db3.T_TLOG_INFO UNION ALL SELECT * FROM db4.T_TLOG_INFO";
							}

							tempDataReader = tempDBConnection.ExecQuery(sqlCommand, 0, 1000);
							if(tempDataReader.HasRows)
							{
								// The table name is replaced by its mapped name before the checks
								// below. Every later table-name comparison and the INSERT target
								// therefore use the mapped name.
								if(this._dicTableScchemeChangeTableNames.ContainsKey(tableName))
								{
									tableName = this._dicTableScchemeChangeTableNames[tableName];
								}

								Collection<string> listWriteColumn = new Collection<string>();
								// データを取得しファイルに出力する情報を取得　
								// カラムがIDENTITY指定されている場合、列のIDENTITYプロパティがオンになる
								if(identityColumnFlag)
								{
									// When an IDENTITY column is kept, the statements are wrapped
									// in IDENTITY_INSERT ON and OFF so that the source key values
									// can be inserted.
									listWriteColumn.Add("SET IDENTITY_INSERT " + tableName + " ON");
								}

								// Counter for new part numbers given to non-admin users on an
								// ASM200 load. It starts at 2, and each matching user takes the
								// next number: 2, 3, 4 and so on.
								int addUserPart = 2; // 追加する場合の識別番号、0と1を除外しておく
								while(tempDataReader.Read())
								{
									string writeString = null;
									// Each kept field adds its literal followed by a comma. The
									// final comma is removed with TrimEnd when the statement is
									// built.
									for(Int32 loop_counter = 0; loop_counter < tempDataReader.FieldCount; loop_counter++)
									{
										string writeColumn = null;

										// 削除対象の列は出力しない
										if(colDeleteCalumnIndex.Contains(loop_counter))
										{
											// Skipping by reader position only works because the
											// delete indices were taken from the same column order
											// as SELECT *.
											continue;
										}

										// The literal format is chosen by the runtime type name of
										// the field value. Any type not listed is written as a
										// quoted string.
										string data = tempDataReader[loop_counter].GetType().Name;
										switch(data)
										{
											case "Int32":
											case "Int16":
											case "Byte":
												// Small integer types are written unquoted, for
												// example 5 becomes "5,".
												writeColumn = tempDataReader[loop_counter].ToString() + ",";
												break;
											case "Byte[]":
												// Binary values are not carried over and are written
												// as NULL.
												writeColumn += "NULL" + ",";
												break;
											case "DBNull":
												writeColumn += "NULL" + ",";
												break;
											case "DateTime":
												DateTime getDateTime = Convert.ToDateTime(tempDataReader[loop_counter]);
												// DateTime.MinValue is moved forward one day, so it
												// is written as '0001-01-02 00:00:00Z'.
												if(getDateTime == DateTime.MinValue)
												{
													getDateTime = getDateTime.AddDays(1d); // 移行時にエラーが出るため仕方なく+1d日して回避
												}
												writeColumn = "'" + getDateTime.ToString("u") + "',";
												break;
											case "Single":
												// Invariant culture keeps '.' as the decimal
												// separator, for example "1.5,". A ',' separator
												// would split the value list.
												writeColumn = Convert.ToSingle(tempDataReader[loop_counter]).ToString(CultureInfo.InvariantCulture) + ",";
												break;
											default:
												// Quotes are doubled. Line breaks become SQLite
												// char() concatenations, for example a CR LF b
												// becomes 'a' || char(13) || char(10) || 'b'. CR LF
												// is replaced before a lone LF so that the pair is
												// not split into two separate replacements.
												string insertData = tempDataReader[loop_counter].ToString();
												insertData = insertData.Replace("'", "''");
												insertData = insertData.Replace("\r\n", "' || char(13) || char(10) || '"); // 複数行ある場合は「' || char(13) || char(10) || '」区切りにする
												insertData = insertData.Replace("\n", "' || char(10) || '"); // 改行コードのみなら「' || char(10) || '」区切りにする
												writeColumn = "'" + insertData + "',";
												break;
										}

										writeString += writeColumn;
									}

									// ASM200からのロードなら、建屋MAP、床パート画像の座標ズレ補正
									if(tableName.Equals("T_MCAMERA_ARRANGE") && isASM200convert)
									{
										// The value string is split on commas and matched by
										// position against columnName. This relies on the row's
										// values lining up with the column names index for index.
										string[] orgColumn = columnName.Split(',');
										string[] addValue = writeString.Split(',');
										int pos;
										int x = -1;
										pos = Array.IndexOf(orgColumn, "CAMERA_X_COORDINATES");
										if(pos != -1)
										{
											// Coordinates above 0 are shifted by the constant
											// offset, for example x = 100 becomes 100 +
											// X_COORDINATE. Zero and negative values are left
											// unchanged.
											x = Int32.Parse(addValue[pos]);
											if(x > 0)
											{
												x += X_COORDINATE;
												addValue[pos] = x.ToString();
											}
										}

										int y = -1;
										pos = Array.IndexOf(orgColumn, "CAMERA_Y_COORDINATES");
										if(pos != -1)
										{
											y = Int32.Parse(addValue[pos]);
											if(y > 0)
											{
												y += Y_COORDINATE;
												addValue[pos] = y.ToString();
											}
										}

										writeString = "";
										// The string ends with a comma, so Split leaves an empty
										// last element. The rebuild skips that element and
										// restores the trailing comma.
										for(int i = 0; i < addValue.Length - 1; i++)
										{
											writeString += addValue[i] + ",";
										}
									}

									if("T_TLOG_INFO" == tableName)
									{
										// Rows with LOG_STATUS above 0 go to db3.T_TLOG_INFO, and
										// all other rows go to db4.T_TLOG_INFO.
										string edit_method = Convert.ToInt32(tempDataReader["LOG_STATUS"], null) > 0 ? "db3" : "db4";
										listWriteColumn.Add("INSERT INTO " + string.Format("{0}.{1}", edit_method, tableName) + " (" +
																						columnName + ") VALUES (" + writeString.TrimEnd(',') + writeColumnData + ")");
									}
									else
									{
										// The statement just added is always the last element of
										// the list. The later steps read it, rewrite it or remove
										// it by index Count - 1.
										listWriteColumn.Add("INSERT INTO " + tableName + " (" + columnName + ") VALUES (" + writeString.TrimEnd(',') + writeColumnData + ")");
									}

									// T_MMAPは存在しないMAP_SEQを取得しないようにする
									if(tableName.Equals("T_MMAP"))
									{
										// After each T_MMAP row, the reader is replaced by a query
										// for the next MAP_SEQ, and the while loop continues on
										// that new reader. The loop stops when the ID list runs
										// out or when a lookup returns no rows.
										if((++listIndex) < _listUpdateMapId.Count)
										{
											if(!tempDataReader.IsClosed)
											{
												tempDataReader.Close();
												tempDataReader.Dispose();
											}
											sqlCommand.CommandText = "SELECT * FROM " + tableName + " WHERE MAP_SEQ=" + _listUpdateMapId[listIndex];
											tempDataReader = tempDBConnection.ExecQuery(sqlCommand, 0, 1000);
											if(!tempDataReader.HasRows)
											{
												break;
											}
										}
									}

									if(tableName.Equals("T_MSYSTEM_SETTING"))
									{
										int idx;
										string tableValue;

										// AUTHENTICATION_FLGをbool値から数値に変換する
										string s_insertSystem = ConvertBoolToInt("T_MSYSTEM_SETTING", "AUTHENTICATION_FLG", writeString, columnName, writeColumnData);
										if(null != s_insertSystem)
										{
											listWriteColumn[listWriteColumn.Count - 1] = s_insertSystem;
										}

										// 取得対象にないUSER_SEQが保存されていた場合は置き換えて保存する
										if(intOldVersion > 170)
										{
											idx = 0;
											tableValue = GetTableValue(listWriteColumn[listWriteColumn.Count - 1]);
											// An AUTO_LOGIN_USER_SEQ that is not in both T_MUSER
											// and T_MUSER2 is replaced by the first USER_SEQ they
											// share. For example, a stored 7 with a shared list of
											// [1, 3] becomes 1.
											if(Int32.TryParse(GetColumnValue("AUTO_LOGIN_USER_SEQ", tableValue, columnName), out idx))
											{
												IEnumerable<int> bb = organizeAfterUserSeqList.Intersect(organizeBeforeUserSeqList);
												if(!bb.Contains(idx))
												{
													APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData()" + tableName + "調整 AUTO_LOGIN_USER_SEQ値変換(" + idx + "→" + bb.First() + ")");
													s_insertSystem = ConvertInsertValue("T_MSYSTEM_SETTING", "AUTO_LOGIN_USER_SEQ", tableValue, columnName, bb.First().ToString());
													if(null != s_insertSystem)
													{
														listWriteColumn[listWriteColumn.Count - 1] = s_insertSystem;
													}
												}
											}
										}
									}

									if(tableName.Equals("T_MUSER") && intOldVersion < 170)
									{
										// ADMIN_FLGが「無」で権限がある場合は、パートを削除する
										string s_insertUser;
										string tableValue = GetTableValue(listWriteColumn[listWriteColumn.Count - 1]);
										// Only users whose ADMIN_FLG is not 1 are adjusted. Their
										// part columns that hold the value 1 are then rewritten or
										// cause the row to be dropped.
										if(Convert.ToInt32(tempDataReader["ADMIN_FLG"], null) != 1)
										{
											if(isASM200convert)
											{
												// パートは削除するのではなく、新規パートを作成して登録
												// CHKの順番注意 pt_groupが入っていてSequenceが削除されると1になるかも知れないので、Chk及び値もここで
												if(CheckValue("T_MUSER", "GROUP_PART_SEQ", tableValue, columnName, "1"))
												{
													s_insertUser = ConvertInsertValue("T_MUSER", "GROUP_PART_SEQ", tableValue, columnName, addUserPart.ToString());
													if(null != s_insertUser)
													{
														listWriteColumn[listWriteColumn.Count - 1] = s_insertUser;
													}
												}
												tableValue = GetTableValue(listWriteColumn[listWriteColumn.Count - 1]);
												if(CheckValue("T_MUSER", "SEQUENCE_PART_SEQ", tableValue, columnName, "1"))
												{
													s_insertUser = ConvertInsertValue("T_MUSER", "SEQUENCE_PART_SEQ", tableValue, columnName, addUserPart.ToString());
													if(null != s_insertUser)
													{
														listWriteColumn[listWriteColumn.Count - 1] = s_insertUser;
													}
												}
												tableValue = GetTableValue(listWriteColumn[listWriteColumn.Count - 1]);
												if(CheckValue("T_MUSER", "MAP_PART_SEQ", tableValue, columnName, "1"))
												{
													s_insertUser = ConvertInsertValue("T_MUSER", "MAP_PART_SEQ", tableValue, columnName, addUserPart.ToString());
													if(null != s_insertUser)
													{
														listWriteColumn[listWriteColumn.Count - 1] = s_insertUser;
													}
												}
												// Advances once per non-admin user, even if none of
												// that user's parts were rewritten.
												addUserPart++;
											}
											else
											{
												// パートを削除したら、このレコードは作成しない
												if(CheckValue("T_MUSER", "GROUP_PART_SEQ", tableValue, columnName, "1")
												   || CheckValue("T_MUSER", "SEQUENCE_PART_SEQ", tableValue, columnName, "1")
												   || CheckValue("T_MUSER", "MAP_PART_SEQ", tableValue, columnName, "1"))
												{
													// The user ID is recorded so that a later T_MUSER2
													// pass skips the same user. The row's statement is
													// then removed.
													this.ErrorDataList.Add(tempDataReader["USER_ID"].ToString());
													listWriteColumn.RemoveAt(listWriteColumn.Count - 1);
												}
											}
										}
									}
									else if(tableName.Equals("T_MUSER") && intOldVersion > 170)
									{
										bool check = false;
										// The row is kept only if its USER_SEQ, compared as a
										// quoted value such as '3', is present in T_MUSER2.
										// Otherwise the statement is logged and removed.
										foreach(int bb in organizeBeforeUserSeqList)
										{
											string tableValue = GetTableValue(listWriteColumn[listWriteColumn.Count - 1]);
											if(CheckValue("T_MUSER", "USER_SEQ", tableValue, columnName, "'" + bb + "'"))
											{
												check = true;
											}
										}
										if(!check)
										{
											APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData() USER削除 USER_SEQ=" + GetColumnValue("USER_SEQ", GetTableValue(listWriteColumn[listWriteColumn.Count - 1]), columnName));
											listWriteColumn.RemoveAt(listWriteColumn.Count - 1);
										}
									}

									if(tableName.Equals("T_MALARM_LINKAGE"))
									{
										int alarmType = 0;
										// Alarm linkage rows whose ALARM_TYPE matches no AlarmID
										// known to AlarmLinkageManager are dropped. Rows whose
										// ALARM_TYPE does not parse as an integer are kept.
										if(Int32.TryParse(GetColumnValue("ALARM_TYPE", writeString, columnName), out alarmType))
										{
											if(AlarmLinkageManager.Instance.AlrarmLinkageInfoList.Where(data => data.Value.AlarmID == alarmType).Count() == 0)
												listWriteColumn.RemoveAt(listWriteColumn.Count - 1);
										}
									}

									// For sources older than version 440, PERFORMANCE_CHECK and
									// PERFORMANCE_LIMIT_MSG take the current values from the
									// ASM300_Setting registry key. Each rewrite reads the
									// statement left by the previous one.
									if(tableName.Equals("T_TREGISTRY_SETTING") && intOldVersion < 440)
									{
										string tableValue = GetTableValue(listWriteColumn[listWriteColumn.Count - 1]);
										var performanceCheckInfo = RegistryFolder.Instance.GetKey("ASM300_Setting").GetIntValue("PerformanceCheck");
										string s_insertValue = ConvertInsertValue("T_TREGISTRY_SETTING", "PERFORMANCE_CHECK", tableValue, columnName, performanceCheckInfo.ToString());
										if(null != s_insertValue)
											listWriteColumn[listWriteColumn.Count - 1] = s_insertValue;

										tableValue = GetTableValue(listWriteColumn[listWriteColumn.Count - 1]);
										var limitMessageInfo = RegistryFolder.Instance.GetKey("ASM300_Setting").GetIntValue("PerformanceLimitMessage");
										s_insertValue = ConvertInsertValue("T_TREGISTRY_SETTING", "PERFORMANCE_LIMIT_MSG", tableValue, columnName, limitMessageInfo.ToString());
										if(null != s_insertValue)
											listWriteColumn[listWriteColumn.Count - 1] = s_insertValue;
									}
								}

								if(identityColumnFlag)
								{
									// カラムがIDENTITY指定されている場合、列のIDENTITYプロパティがオフになる
									listWriteColumn.Add("SET IDENTITY_INSERT " + tableName + " OFF");
								}

								// This export runs only when the main query returned rows. In that
								// case the list may still be empty if every row was filtered out.
								this.DumpFileExport(listWriteColumn);
							}
						}
						catch(SQLiteException ex)
						{
							// Failures are logged and rethrown. SQLite errors are also passed to
							// WriteAPLogSqlException, and the finally block still closes the
							// reader.
							APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData() ★SqlException ex=" + ex.ToString());
							WriteAPLogSqlException(ex);
							throw;
						}
						catch(Exception ex)
						{
							APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData() ★Exception ex=" + ex.ToString());
							throw;
						}
						finally
						{
							if((null != tempDataReader) && (!tempDataReader.IsClosed))
							{
								tempDataReader.Close();
								tempDataReader.Dispose();
							}
						}
					}
				}
				else
				{
					APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "WriteTableData() ロード元のDBバージョン異常");
				}
			}
		}

		/// <summary>
		/// テーブルのカラム情報を返し、追加削除処理情報を取得する
		/// </summary>
		/// <param name="connection">DB接続情報</param>
		/// <param name="tableName">テーブル名</param>
		/// <param name="colAddColumnData">追加したカラム情報</param>
		/// <param name="colDeleteCalumnIndex">削除した列インデックス</param>
		/// <param name="isIdentityFlag">IDENTITYが存在しているか</param>
		/// <returns>書込可能なカラム情報</returns>
		private string GetInsertColumnData(
			SQLiteDBConnection connection,
			string tableName,
			out Collection<AddColumnData> colAddColumnData,
			out Collection<int> colDeleteCalumnIndex,
			out bool isIdentityFlag)
		{
			// ロギング処理
			APLog.Print("SqlApplyOldDatabaseSetting", APLog.LogLevel.Info, "GetInsertColumnData()");

			// Both arguments must be non-null. The three out values are assigned before any
			// lookup, so callers always receive non-null collections.
			if(null == connection)
				throw new ArgumentNullException("connection");
			if(null == tableName)
				throw new ArgumentNullException("tableName");

			string strColumnName = null;
			colAddColumnData = new Collection<AddColumnData>();
			colDeleteCalumnIndex = new Collection<int>();

			// IDENTITYかどうかを判定、カラム情報を取得
			isIdentityFlag = false;
			Collection<AddColumnData> listAddColumnData;
			string identityColumn;
			// GetColumnData returns the source column names, reports whether the table has an
			// IDENTITY column and names that column.
			Collection<string> listColumnData = GetColumnData(connection, tableName, out isIdentityFlag, out identityColumn);
			if(!listColumnData.Count.Equals(0))
			{
				// 追加したカラム情報をAdd
				bool existTableData = this._dicTableScchemeColumnInfoData.TryGetValue(tableName, out listAddColumnData);
				// Scheme entries of type "DEL" mark source columns to drop. Any other type
				// describes a column to append with a default value.
				if(true == existTableData)
				{
					foreach(AddColumnData addColumnData in listAddColumnData)
					{
						if(addColumnData.columnType.Equals("DEL"))
						{
							// IDENTITY指定があった場合変更する
							if(listColumnData.Contains(addColumnData.columnName))
							{
								// The recorded index is the column's position among the source
								// columns. Appended names go to the end, so they never shift these
								// indices.
								colDeleteCalumnIndex.Add(listColumnData.IndexOf(addColumnData.columnName));
								// If the dropped column is the IDENTITY column, the
								// IDENTITY_INSERT statements are no longer needed.
								if(isIdentityFlag && identityColumn == addColumnData.columnName)
									isIdentityFlag = false;
							}
						}
						else
						{
							// A column that already exists in the source is not appended again, so
							// its value comes from the source row instead of the default.
							if(!listColumnData.Contains(addColumnData.columnName))
							{
								listColumnData.Add(addColumnData.columnName);

								AddColumnData data = ChangeColumnData(tableName, addColumnData.columnName,
																	    addColumnData.columnValue, addColumnData.columnType);

								colAddColumnData.Add(data);
							}
						}
					}
				}

				// カラム情報を保存
				for(int i = 0; i < listColumnData.Count; i++)
				{
					// Names listed in _dicTableScchemeChangeColumnNames are written under their
					// mapped names. For example, source A,B,C with entries B:DEL and D:int gives
					// "A,C,D" and delete index 1.
					if(!colDeleteCalumnIndex.Contains(i))
					{
						if(this._dicTableScchemeChangeColumnNames.ContainsKey(listColumnData[i]))
						{
							strColumnName += this._dicTableScchemeChangeColumnNames[listColumnData[i]] + ",";
						}
						else
						{
							strColumnName += listColumnData[i] + ",";
						}
					}
				}

				if(strColumnName != null)
				{
					return strColumnName.TrimEnd(',');
				}
			}

			// Returns null when the source has no columns, or when every column was dropped and
			// none was added.
			return null;
		}

		/// <summary>ロード変換対応中にDBモデル気言語変更・行追加をする場合はここでconvertする</summary>
		/// <param name="tableName">テーブル名</param>
		/// <param name="columnName">カラム名</param>
		/// <param name="columnValue">値</param>
		/// <param name="columnType">種別</param>
		/// <returns>変換後のカラム情報</returns>
		private AddColumnData ChangeColumnData(string tableName, string columnName, string columnValue, string columnType)
		{
			// Starts from the scheme defaults. The fields below replace the value only when they
			// hold a non-empty string.
			var ret = new AddColumnData();
			ret.columnName = columnName;
			ret.columnValue = columnValue;
			ret.columnType = columnType;

			switch(tableName)
			{
				case "T_MSYSTEM_SETTING":
					if(columnName == "DISP_TEXT_FLG")
					{
						if(!string.IsNullOrEmpty(_camTextDisp))
						{
							ret.columnValue = _camTextDisp;
						}
					}
					else if(columnName == "DISP_TEXT_FONT_SIZ")
					{
						if(!string.IsNullOrEmpty(_camTextSize))
						{
							ret.columnValue = _camTextSize;
						}
					}
					else if(columnName == "DISP_TEXT_POSITION")
					{
						if(!string.IsNullOrEmpty(_camTextPosition))
						{
							ret.columnValue = _camTextPosition;
						}
					}
					break;
				case "T_MEQUIPMENT":
					if(columnName == "EQUIPMENT_LOGIN_ID")
					{
						if(!string.IsNullOrEmpty(_equipmentLoginId))
						{
							// A login ID in this list leaves the default value in place and sets
							// _equipmentLoginIdDisableFlag. Any other ID replaces the default.
							switch(_equipmentLoginId)
							{
								case "administrator":
								case "guest":
								case "operator":
								case "users":
								case "nogroup":
								case "shutdown":
								case "shadow":
								case "hdusers":
									_equipmentLoginIdDisableFlag = true;
									break;
								default:
									ret.columnValue = _equipmentLoginId;
									break;
							}
						}
					}
					else if(columnName == "EQUIPMENT_LOGIN_PASS")
					{
						if(!string.IsNullOrEmpty(_equipmentLoginPass))
						{
							// The password is copied only while the flag is clear. The flag is a
							// field that this method never resets, so it only affects the password
							// if EQUIPMENT_LOGIN_ID was processed first.
							if(!_equipmentLoginIdDisableFlag)
							{
								ret.columnValue = _equipmentLoginPass;
							}
						}
					}
					break;
				default:
					break;
			}

			return ret;
		}
	}
}
