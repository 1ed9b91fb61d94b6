/*
 * Reads and writes rows of the MenuPrintRequest table, keyed by a decimal KeyID, for the
 * business-layer MenuPrintRequest class that forwards each call here. Add inserts every column
 * except KeyID and returns the key the database assigned; Update, Delete, Exists and GetModel then
 * take that key. Inserts, updates and deletes pass values as named parameters through
 * DbOperate.dbOperate.dbTools. Exists and GetModel write the key into the SQL text, and GetList
 * appends caller-written where and order by text. GetModel turns the first matching row into a
 * model: it parses the decimal and date cells and leaves empty ones at their defaults.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using POSPrintSvr.Model;
namespace POSPrintSvr.DAL
{
	/// <summary>
	/// 数据访问类:MenuPrintRequest
	/// </summary>
	public class MenuPrintRequest
	{
		public MenuPrintRequest()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(decimal KeyID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from MenuPrintRequest");
			// The key goes into the SQL as its decimal.ToString text in the current culture, for
			// example 42 gives where KeyID=42. It is a number, so it needs no quotes.
			strSql.Append(" where KeyID="+KeyID.ToString()+" ");
			object obj = DbOperate.dbOperate.dbTools.ExecuteScalar(strSql.ToString());
			// The scalar count is parsed as int. Null or 0 means no row has this key.
			if (obj != null && int.Parse(obj.ToString())>0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(POSPrintSvr.Model.MenuPrintRequest model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into MenuPrintRequest(");
			strSql.Append("AccountNo,TableNo,TableName,MenuID,MenuChName,MenuEnName,BarCode,MenuTypeName,CookRoomNo,Unit,FormatName,MenuOper,MenuPDA,MenuNum,CookTasteRemark,OrderType,SendOrBackReason,QuickOrLaterFlag,PrintFlag,SendTime,PrintTime)");
			strSql.Append(" values (");
			strSql.Append("@AccountNo,@TableNo,@TableName,@MenuID,@MenuChName,@MenuEnName,@BarCode,@MenuTypeName,@CookRoomNo,@Unit,@FormatName,@MenuOper,@MenuPDA,@MenuNum,@CookTasteRemark,@OrderType,@SendOrBackReason,@QuickOrLaterFlag,@PrintFlag,@SendTime,@PrintTime)");
			// KeyID is left out of the insert so the database assigns it. Running select
			// SCOPE_IDENTITY() in the same batch returns the identity made in this scope, so it is
			// this row's KeyID even while other inserts run.
			strSql.Append(";select SCOPE_IDENTITY()");
			// Parameters bind by name, so this array only has to agree with the index assignments
			// below, not with the order in the SQL.
			SqlParameter[] parameters = {
					new SqlParameter("@AccountNo", SqlDbType.VarChar,20),
					new SqlParameter("@TableNo", SqlDbType.VarChar,10),
					new SqlParameter("@TableName", SqlDbType.VarChar,20),
					new SqlParameter("@MenuID", SqlDbType.VarChar,10),
					new SqlParameter("@MenuChName", SqlDbType.VarChar,30),
					new SqlParameter("@MenuEnName", SqlDbType.VarChar,30),
					new SqlParameter("@BarCode", SqlDbType.VarChar,20),
					new SqlParameter("@MenuTypeName", SqlDbType.VarChar,40),
					new SqlParameter("@CookRoomNo", SqlDbType.VarChar,3),
					new SqlParameter("@Unit", SqlDbType.VarChar,10),
					new SqlParameter("@FormatName", SqlDbType.VarChar,10),
					new SqlParameter("@MenuOper", SqlDbType.VarChar,60),
					new SqlParameter("@MenuPDA", SqlDbType.VarChar,10),
					new SqlParameter("@MenuNum", SqlDbType.Decimal,5),
					new SqlParameter("@CookTasteRemark", SqlDbType.VarChar,40),
					new SqlParameter("@OrderType", SqlDbType.VarChar,10),
					new SqlParameter("@SendOrBackReason", SqlDbType.VarChar,40),
					new SqlParameter("@QuickOrLaterFlag", SqlDbType.VarChar,20),
					new SqlParameter("@PrintFlag", SqlDbType.VarChar,1),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@PrintTime", SqlDbType.DateTime)};
			parameters[0].Value = model.AccountNo;
			parameters[1].Value = model.TableNo;
			parameters[2].Value = model.TableName;
			parameters[3].Value = model.MenuID;
			parameters[4].Value = model.MenuChName;
			parameters[5].Value = model.MenuEnName;
			parameters[6].Value = model.BarCode;
			parameters[7].Value = model.MenuTypeName;
			parameters[8].Value = model.CookRoomNo;
			parameters[9].Value = model.Unit;
			parameters[10].Value = model.FormatName;
			parameters[11].Value = model.MenuOper;
			parameters[12].Value = model.MenuPDA;
			parameters[13].Value = model.MenuNum;
			parameters[14].Value = model.CookTasteRemark;
			parameters[15].Value = model.OrderType;
			parameters[16].Value = model.SendOrBackReason;
			parameters[17].Value = model.QuickOrLaterFlag;
			parameters[18].Value = model.PrintFlag;
			// SendTime and PrintTime go in as DateTime-typed parameters, so no text format is
			// involved on the way in, unlike the Parse calls in GetModel.
			parameters[19].Value = model.SendTime;
			parameters[20].Value = model.PrintTime;

            Object obj1 = DbOperate.dbOperate.dbTools.ExecuteScalar(strSql.ToString(), parameters);
            // A null scalar gives 0. Otherwise Convert.ToInt32 turns the decimal identity into an
            // int, and it throws OverflowException once the value passes 2,147,483,647.
            if (obj1 == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj1);
            }			
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(POSPrintSvr.Model.MenuPrintRequest model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update MenuPrintRequest set ");
			strSql.Append("AccountNo=@AccountNo,");
			strSql.Append("TableNo=@TableNo,");
			strSql.Append("TableName=@TableName,");
			strSql.Append("MenuID=@MenuID,");
			strSql.Append("MenuChName=@MenuChName,");
			strSql.Append("MenuEnName=@MenuEnName,");
			strSql.Append("BarCode=@BarCode,");
			strSql.Append("MenuTypeName=@MenuTypeName,");
			strSql.Append("CookRoomNo=@CookRoomNo,");
			strSql.Append("Unit=@Unit,");
			strSql.Append("FormatName=@FormatName,");
			strSql.Append("MenuOper=@MenuOper,");
			strSql.Append("MenuPDA=@MenuPDA,");
			strSql.Append("MenuNum=@MenuNum,");
			strSql.Append("CookTasteRemark=@CookTasteRemark,");
			strSql.Append("OrderType=@OrderType,");
			strSql.Append("SendOrBackReason=@SendOrBackReason,");
			strSql.Append("QuickOrLaterFlag=@QuickOrLaterFlag,");
			strSql.Append("PrintFlag=@PrintFlag,");
			strSql.Append("SendTime=@SendTime,");
			strSql.Append("PrintTime=@PrintTime");
			// Every non-key column is overwritten from the model, so a property left unset
			// replaces the stored value. To change only some fields, load the row with GetModel
			// first.
			strSql.Append(" where KeyID=@KeyID ");
			// @KeyID comes first here but last in the SQL. Named binding makes that harmless as
			// long as the indexes below match.
			SqlParameter[] parameters = {
					new SqlParameter("@KeyID", SqlDbType.Decimal,9),
					new SqlParameter("@AccountNo", SqlDbType.VarChar,20),
					new SqlParameter("@TableNo", SqlDbType.VarChar,10),
					new SqlParameter("@TableName", SqlDbType.VarChar,20),
					new SqlParameter("@MenuID", SqlDbType.VarChar,10),
					new SqlParameter("@MenuChName", SqlDbType.VarChar,30),
					new SqlParameter("@MenuEnName", SqlDbType.VarChar,30),
					new SqlParameter("@BarCode", SqlDbType.VarChar,20),
					new SqlParameter("@MenuTypeName", SqlDbType.VarChar,40),
					new SqlParameter("@CookRoomNo", SqlDbType.VarChar,3),
					new SqlParameter("@Unit", SqlDbType.VarChar,10),
					new SqlParameter("@FormatName", SqlDbType.VarChar,10),
					new SqlParameter("@MenuOper", SqlDbType.VarChar,60),
					new SqlParameter("@MenuPDA", SqlDbType.VarChar,10),
					new SqlParameter("@MenuNum", SqlDbType.Decimal,5),
					new SqlParameter("@CookTasteRemark", SqlDbType.VarChar,40),
					new SqlParameter("@OrderType", SqlDbType.VarChar,10),
					new SqlParameter("@SendOrBackReason", SqlDbType.VarChar,40),
					new SqlParameter("@QuickOrLaterFlag", SqlDbType.VarChar,20),
					new SqlParameter("@PrintFlag", SqlDbType.VarChar,1),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@PrintTime", SqlDbType.DateTime)};
			parameters[0].Value = model.KeyID;
			parameters[1].Value = model.AccountNo;
			parameters[2].Value = model.TableNo;
			parameters[3].Value = model.TableName;
			parameters[4].Value = model.MenuID;
			parameters[5].Value = model.MenuChName;
			parameters[6].Value = model.MenuEnName;
			parameters[7].Value = model.BarCode;
			parameters[8].Value = model.MenuTypeName;
			parameters[9].Value = model.CookRoomNo;
			parameters[10].Value = model.Unit;
			parameters[11].Value = model.FormatName;
			parameters[12].Value = model.MenuOper;
			parameters[13].Value = model.MenuPDA;
			parameters[14].Value = model.MenuNum;
			parameters[15].Value = model.CookTasteRemark;
			parameters[16].Value = model.OrderType;
			parameters[17].Value = model.SendOrBackReason;
			parameters[18].Value = model.QuickOrLaterFlag;
			parameters[19].Value = model.PrintFlag;
			parameters[20].Value = model.SendTime;
			parameters[21].Value = model.PrintTime;

            // The result of ExecSql is discarded, so an unknown KeyID changes nothing and is not
            // reported here.
            DbOperate.dbOperate.dbTools.ExecSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(decimal KeyID)
		{			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from MenuPrintRequest ");
			strSql.Append(" where KeyID=@KeyID ");
			SqlParameter[] parameters = {
					new SqlParameter("@KeyID", SqlDbType.Decimal)			};
			// The key is bound as a Decimal parameter. A KeyID with no row deletes nothing.
			parameters[0].Value = KeyID;

            DbOperate.dbOperate.dbTools.ExecSql(strSql.ToString(), parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public POSPrintSvr.Model.MenuPrintRequest GetModel(decimal KeyID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 KeyID,AccountNo,TableNo,TableName,MenuID,MenuChName,MenuEnName,BarCode,MenuTypeName,CookRoomNo,Unit,FormatName,MenuOper,MenuPDA,MenuNum,CookTasteRemark,OrderType,SendOrBackReason,QuickOrLaterFlag,PrintFlag,SendTime,PrintTime from MenuPrintRequest ");
			// As in Exists, the key is written into the SQL text. top 1 keeps the result to one
			// row even if the filter matched more.
			strSql.Append(" where KeyID="+KeyID.ToString()+" ");
			POSPrintSvr.Model.MenuPrintRequest model=new POSPrintSvr.Model.MenuPrintRequest();
            DataSet ds = DbOperate.dbOperate.dbTools.GetDataSet(strSql.ToString());
			// A null DataSet, no table or no row gives null, so callers must check the result
			// before using it.
			if(ds != null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
			{
								// An empty string here means a DBNull or empty cell. That leaves
								// the property at its default instead of being parsed.
								if(ds.Tables[0].Rows[0]["KeyID"].ToString()!="")
				{
					// decimal.Parse reads the cell's text in the current culture and throws
					// FormatException on text it cannot read, which ends the whole call.
					model.KeyID=decimal.Parse(ds.Tables[0].Rows[0]["KeyID"].ToString());
				}
																																// ToString on a DBNull cell yields an empty string,
																																// so every text property of the returned model is
																																// non-null.
																																model.AccountNo=ds.Tables[0].Rows[0]["AccountNo"].ToString();
																model.TableNo=ds.Tables[0].Rows[0]["TableNo"].ToString();
																model.TableName=ds.Tables[0].Rows[0]["TableName"].ToString();
																model.MenuID=ds.Tables[0].Rows[0]["MenuID"].ToString();
																model.MenuChName=ds.Tables[0].Rows[0]["MenuChName"].ToString();
																model.MenuEnName=ds.Tables[0].Rows[0]["MenuEnName"].ToString();
																model.BarCode=ds.Tables[0].Rows[0]["BarCode"].ToString();
																model.MenuTypeName=ds.Tables[0].Rows[0]["MenuTypeName"].ToString();
																model.CookRoomNo=ds.Tables[0].Rows[0]["CookRoomNo"].ToString();
																model.Unit=ds.Tables[0].Rows[0]["Unit"].ToString();
																model.FormatName=ds.Tables[0].Rows[0]["FormatName"].ToString();
																model.MenuOper=ds.Tables[0].Rows[0]["MenuOper"].ToString();
																model.MenuPDA=ds.Tables[0].Rows[0]["MenuPDA"].ToString();
								// MenuNum follows the KeyID rule: only non-empty text is parsed.
								if(ds.Tables[0].Rows[0]["MenuNum"].ToString()!="")
				{
					model.MenuNum=decimal.Parse(ds.Tables[0].Rows[0]["MenuNum"].ToString());
				}
																model.CookTasteRemark=ds.Tables[0].Rows[0]["CookTasteRemark"].ToString();
																model.OrderType=ds.Tables[0].Rows[0]["OrderType"].ToString();
																model.SendOrBackReason=ds.Tables[0].Rows[0]["SendOrBackReason"].ToString();
																model.QuickOrLaterFlag=ds.Tables[0].Rows[0]["QuickOrLaterFlag"].ToString();
																model.PrintFlag=ds.Tables[0].Rows[0]["PrintFlag"].ToString();
								if(ds.Tables[0].Rows[0]["SendTime"].ToString()!="")
				{
					// DateTime.Parse works on the cell's string form in the current culture. A
					// date written under one culture and read under another can fail or be
					// misread, for example 03/04 as March or as April.
					model.SendTime=DateTime.Parse(ds.Tables[0].Rows[0]["SendTime"].ToString());
				}
								if(ds.Tables[0].Rows[0]["PrintTime"].ToString()!="")
				{
					model.PrintTime=DateTime.Parse(ds.Tables[0].Rows[0]["PrintTime"].ToString());
				}
																														return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// All 22 columns are listed by name. These are the names the business-layer
			// DataTableToList reads, so dropping one here makes that conversion throw when it
			// looks the column up.
			strSql.Append("select KeyID,AccountNo,TableNo,TableName,MenuID,MenuChName,MenuEnName,BarCode,MenuTypeName,CookRoomNo,Unit,FormatName,MenuOper,MenuPDA,MenuNum,CookTasteRemark,OrderType,SendOrBackReason,QuickOrLaterFlag,PrintFlag,SendTime,PrintTime ");
			strSql.Append(" FROM MenuPrintRequest ");
			// strWhere must not be null, because Trim is called on it. Blank text returns every
			// row; other text follows where unchanged, for example PrintFlag='0' AND
			// CookRoomNo='01'.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
            return DbOperate.dbOperate.dbTools.GetDataSet(strSql.ToString());
        }

		/// <summary>
		/// 获得前几行数据
		/// </summary>
		public DataSet GetList(int Top,string strWhere,string filedOrder)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ");
			// A Top of 0 or less leaves out top, so all matching rows come back. A Top of 10
			// yields select  top 10 and then the column list.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" KeyID,AccountNo,TableNo,TableName,MenuID,MenuChName,MenuEnName,BarCode,MenuTypeName,CookRoomNo,Unit,FormatName,MenuOper,MenuPDA,MenuNum,CookTasteRemark,OrderType,SendOrBackReason,QuickOrLaterFlag,PrintFlag,SendTime,PrintTime ");
			strSql.Append(" FROM MenuPrintRequest ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always appended, so filedOrder must hold a column list, for example
			// KeyID asc; otherwise the SQL ends in order by alone.
			strSql.Append(" order by " + filedOrder);
            return DbOperate.dbOperate.dbTools.GetDataSet(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
