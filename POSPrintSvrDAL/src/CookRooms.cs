/*
 * Reads and writes rows of the CookRooms table by their CookRoomNo key, for the business-layer
 * CookRooms class that forwards each call here. Add and Update pass every value as a named
 * parameter to DbOperate.dbOperate.dbTools.ExecSql. Exists and GetModel instead put the key into
 * the SQL text as a quoted literal. The GetList overloads append caller-written where and order by
 * text as written. GetModel maps the first matching row onto a new model, or returns null. The
 * class holds no fields, so each call builds and runs its own statement.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using POSPrintSvr.Model;
namespace POSPrintSvr.DAL
{
	/// <summary>
	/// 数据访问类:CookRooms
	/// </summary>
	public class CookRooms
	{
		public CookRooms()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CookRoomNo)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from CookRooms");
			// Null becomes an empty key, and each single quote is doubled so the value stays one
			// string literal; for example a'b is written as 'a''b'.
			strSql.Append(" where CookRoomNo='"+(CookRoomNo ?? "").Replace("'","''")+"' ");
			object obj = DbOperate.dbOperate.dbTools.ExecuteScalar(strSql.ToString());
			// count(1) comes back as a scalar whose text is parsed as int. A null result or a
			// count of 0 gives false.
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
		public void Add(POSPrintSvr.Model.CookRooms model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into CookRooms(");
			strSql.Append("CookRoomNo,CookRoomName,PrinterName,PrinterIPAddress,PrintWidth,Remark,SysFlag)");
			strSql.Append(" values (");
			strSql.Append("@CookRoomNo,@CookRoomName,@PrinterName,@PrinterIPAddress,@PrintWidth,@Remark,@SysFlag)");
			// Parameters bind by name to the @ placeholders. The sizes set the declared VarChar
			// lengths, such as 3 characters for CookRoomNo.
			SqlParameter[] parameters = {
					new SqlParameter("@CookRoomNo", SqlDbType.VarChar,3),
					new SqlParameter("@CookRoomName", SqlDbType.VarChar,40),
					new SqlParameter("@PrinterName", SqlDbType.VarChar,40),
					new SqlParameter("@PrinterIPAddress", SqlDbType.VarChar,20),
					new SqlParameter("@PrintWidth", SqlDbType.Int,4),
					new SqlParameter("@Remark", SqlDbType.VarChar,100),
					new SqlParameter("@SysFlag", SqlDbType.VarChar,1)};
			parameters[0].Value = model.CookRoomNo;
			parameters[1].Value = model.CookRoomName;
			parameters[2].Value = model.PrinterName;
			parameters[3].Value = model.PrinterIPAddress;
			parameters[4].Value = model.PrintWidth;
			parameters[5].Value = model.Remark;
			parameters[6].Value = model.SysFlag;

            DbOperate.dbOperate.dbTools.ExecSql(strSql.ToString(), parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(POSPrintSvr.Model.CookRooms model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update CookRooms set ");
			strSql.Append("CookRoomName=@CookRoomName,");
			strSql.Append("PrinterName=@PrinterName,");
			strSql.Append("PrinterIPAddress=@PrinterIPAddress,");
			strSql.Append("PrintWidth=@PrintWidth,");
			strSql.Append("Remark=@Remark,");
			strSql.Append("SysFlag=@SysFlag");
			// CookRoomNo is used only to find the row and is never in the set list. A room's
			// number therefore can't be changed through Update.
			strSql.Append(" where CookRoomNo=@CookRoomNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@CookRoomNo", SqlDbType.VarChar,3),
					new SqlParameter("@CookRoomName", SqlDbType.VarChar,40),
					new SqlParameter("@PrinterName", SqlDbType.VarChar,40),
					new SqlParameter("@PrinterIPAddress", SqlDbType.VarChar,20),
					new SqlParameter("@PrintWidth", SqlDbType.Int,4),
					new SqlParameter("@Remark", SqlDbType.VarChar,100),
					new SqlParameter("@SysFlag", SqlDbType.VarChar,1)};
			parameters[0].Value = model.CookRoomNo;
			parameters[1].Value = model.CookRoomName;
			parameters[2].Value = model.PrinterName;
			parameters[3].Value = model.PrinterIPAddress;
			parameters[4].Value = model.PrintWidth;
			parameters[5].Value = model.Remark;
			parameters[6].Value = model.SysFlag;

            // The result of ExecSql is discarded, so a key that matches no row is not reported
            // here.
            DbOperate.dbOperate.dbTools.ExecSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string CookRoomNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from CookRooms ");
			strSql.Append(" where CookRoomNo=@CookRoomNo ");
			SqlParameter[] parameters = {
					new SqlParameter("@CookRoomNo", SqlDbType.VarChar,50)			};
			parameters[0].Value = CookRoomNo;

            DbOperate.dbOperate.dbTools.ExecSql(strSql.ToString(), parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public POSPrintSvr.Model.CookRooms GetModel(string CookRoomNo)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select  top 1 CookRoomNo,CookRoomName,PrinterName,PrinterIPAddress,PrintWidth,Remark,SysFlag from CookRooms ");
			strSql.Append(" where CookRoomNo='"+(CookRoomNo ?? "").Replace("'","''")+"' ");
			POSPrintSvr.Model.CookRooms model=new POSPrintSvr.Model.CookRooms();
            DataSet ds = DbOperate.dbOperate.dbTools.GetDataSet(strSql.ToString());
			// A null DataSet, a missing table or zero rows all give null rather than an empty
			// model.
			if(ds != null && ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
			{
																																model.CookRoomNo=ds.Tables[0].Rows[0]["CookRoomNo"].ToString();
																model.CookRoomName=ds.Tables[0].Rows[0]["CookRoomName"].ToString();
																model.PrinterName=ds.Tables[0].Rows[0]["PrinterName"].ToString();
																model.PrinterIPAddress=ds.Tables[0].Rows[0]["PrinterIPAddress"].ToString();
								// An empty or DBNull PrintWidth leaves the model's default. Any
								// other text must be an integer, or int.Parse throws.
								if(ds.Tables[0].Rows[0]["PrintWidth"].ToString()!="")
				{
					model.PrintWidth=int.Parse(ds.Tables[0].Rows[0]["PrintWidth"].ToString());
				}
																model.Remark=ds.Tables[0].Rows[0]["Remark"].ToString();
																model.SysFlag=ds.Tables[0].Rows[0]["SysFlag"].ToString();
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
			strSql.Append("select CookRoomNo,CookRoomName,PrinterName,PrinterIPAddress,PrintWidth,Remark,SysFlag ");
			strSql.Append(" FROM CookRooms ");
			// strWhere must not be null, because Trim is called on it. Blank text adds no where
			// clause; any other text is appended as written, for example CookRoomNo='01'.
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
			// A Top of 0 or less drops the top clause, so every matching row comes back. A Top of
			// 5 gives select  top 5 followed by the column list.
			if(Top>0)
			{
				strSql.Append(" top "+Top.ToString());
			}
			strSql.Append(" CookRoomNo,CookRoomName,PrinterName,PrinterIPAddress,PrintWidth,Remark,SysFlag ");
			strSql.Append(" FROM CookRooms ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// order by is always added, so filedOrder must name at least one column, for example
			// CookRoomNo desc.
			strSql.Append(" order by " + filedOrder);
            return DbOperate.dbOperate.dbTools.GetDataSet(strSql.ToString());
        }

		#endregion  BasicMethod
	}
}
