/*
 * Runs SQL Server commands and queries, each opening a new SqlConnection from the string given to
 * the string constructor or Setup, so one of those must run first. The query methods catch
 * exceptions, keep the message for GetLastError and return -1 or null instead of throwing. The
 * latest connection is kept in one field that every call overwrites. Most methods close it in
 * finally, while GetSqlDataReader and GetSqlCommand hand back objects whose connection stays open
 * for the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;

namespace POSPrintSvr.DAL
{
    public class SqlTools : IDisposable
    {
        /// <summary>
        /// Null until the string constructor or Setup sets it; every method reads it when opening a
        /// connection.
        /// </summary>
        private string SqlConnectString;

        /// <summary>
        /// Holds the connection opened by the most recent call on this instance; Dispose releases
        /// whichever one is stored.
        /// </summary>
        SqlConnection dbConnection;

        /// <summary>
        /// Message of the last caught exception; successful calls do not clear it, so it may
        /// describe an earlier call.
        /// </summary>
        private string error;

        public string ConnectString
        {
            get
            {
                return SqlConnectString;
            }
        }

        public SqlTools()
        {		//默认的构造函数
        }

        public SqlTools(string strConn)
        {		//构造函数
            SqlConnectString = strConn;	//创建对象时确定数据库地址
        }

        /// <summary>
        /// Disposes the stored connection if the caller never called Dispose.
        /// </summary>
        ~SqlTools()
        {		//析构函数
            Dispose();
        }

        /// <summary>
        /// Only connections opened by later calls use the new string.
        /// </summary>
        public void Setup(string strConn)
        {
            SqlConnectString = strConn;	//对象创建后，需启用该语句以确定数据库地址
        }

        /// <summary>
        /// Opens and closes a new connection to test whether the database can be reached now; any
        /// failure gives false without recording a message.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                try
                {
                    dbConnection = new SqlConnection(SqlConnectString);
                    dbConnection.Open();
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    dbConnection.Close();

                }
            }
        }

        public int ExecSql(string sql)
        {
            // ExecuteNonQuery itself returns -1 for statements other than INSERT, UPDATE and
            // DELETE, so -1 alone does not mean failure; GetLastError is needed to tell them
            // apart.
            int iResult = -1;
            try
            {
                dbConnection = new SqlConnection(SqlConnectString);
                dbConnection.Open();
                using (SqlCommand myCommand = dbConnection.CreateCommand())
                {
                    myCommand.CommandText = sql;	//准备要执行的SQL语句
                    iResult = myCommand.ExecuteNonQuery();		//执行SQL语句
                }
                return iResult;
            }
            catch (Exception e)
            {
                error = e.Message;
                return -1;
            }
            finally
            {
                
                dbConnection.Close();

            }
        }

        /// <summary>
        /// sp must not be null: a null array makes the foreach throw, which is reported as -1.
        /// </summary>
        public int ExecSql(string sql, SqlParameter[] sp)
        {
            int iResult = -1;
            try
            {
                dbConnection = new SqlConnection(SqlConnectString);
                dbConnection.Open();
                using (SqlCommand myCommand = dbConnection.CreateCommand())
                {
                    myCommand.CommandText = sql;	//准备要执行的SQL语句
                    foreach (SqlParameter pm in sp)
                    {
                        pm.Value = pm.Value ?? DBNull.Value;	//null值按数据库NULL传递
                        myCommand.Parameters.Add(pm);
                    }
                    iResult = myCommand.ExecuteNonQuery();		//执行SQL语句
                }
                return iResult;
            }
            catch (Exception e)
            {
                error = e.Message;
                return -1;
            }
            finally
            {
                
                dbConnection.Close();

            }
        }

        /// <summary>
        /// Wraps the statement in a transaction so that if execution throws, its changes are rolled
        /// back; on success it returns the affected row count after commit.
        /// </summary>
        public int ExecSqlUsingTrans(string sql)
        {				//使用事务来管理数据插入或修改
            int iResult = -1;
            SqlTransaction dbTrans = null;
            try
            {
                dbConnection = new SqlConnection(SqlConnectString);	//打开数据库
                dbConnection.Open();
                dbTrans = dbConnection.BeginTransaction();		//建立事务
                using (SqlCommand myCommand = dbConnection.CreateCommand())
                {
                    myCommand.CommandText = sql;		//准备接下来要执行的SQL语句
                    // SqlClient requires a command on a connection with a pending transaction to
                    // have Transaction set, or execution throws.
                    myCommand.Transaction = dbTrans;	//SQLCommand将使用dbTrans

                    iResult = myCommand.ExecuteNonQuery();		//执行sql;
                }
                dbTrans.Commit();			//提交事务，若前面代码出现异常，则不执行此语句
                return iResult;
            }
            catch (Exception e)
            {
                error = e.Message;
                // dbTrans stays null when opening the connection or starting the transaction
                // failed, so there is nothing to roll back.
                if (dbTrans != null)
                {
                    dbTrans.Rollback();		//恢复事务（即取消之前执行的sql语句）
                }
                return -1;
            }
            finally
            {
                
                dbConnection.Close();

            }
        }

        /// <summary>
        /// Closing or disposing the returned reader also closes its connection through
        /// CloseConnection, so the caller must do it. Disposing the command in the using does not
        /// close the reader.
        /// </summary>
        public SqlDataReader GetSqlDataReader(string sql)
        {
            try
            {
                dbConnection = new SqlConnection(SqlConnectString);
                dbConnection.Open();
                SqlDataReader retReader;
                using (SqlCommand myCommand = dbConnection.CreateCommand())
                {
                    myCommand.CommandText = sql;
                    retReader = myCommand.ExecuteReader(CommandBehavior.CloseConnection);
                

                }
                return retReader;
            }
            catch (Exception e)
            {
                error = e.Message;
                // With no finally, the connection stays open on success for the reader to use and
                // is closed here only on failure.
                dbConnection.Close();
                return null;
            }
        }

        public DataSet GetDataSet(string sql)
        {
            try
            {
                dbConnection = new SqlConnection(SqlConnectString);
                dbConnection.Open();
                //绑定适配器
                DataSet ds;
                // The adapter gets the connection string rather than dbConnection, so Fill opens
                // and closes a connection of its own; each result set of the query becomes one
                // table.
                using (SqlDataAdapter myAdapter = new SqlDataAdapter(sql, SqlConnectString))
                {
                    ds = new DataSet();
                    myAdapter.Fill(ds);
                }
                return ds;
            }
            catch (Exception e)
            {
                error = e.Message;
                return null;
            }
            finally
            {
                
                dbConnection.Close();

            }
        }

        public IList ExcuteSQLReturnIList(string sql)
        {
            try
            {
                dbConnection = new SqlConnection(SqlConnectString);
                dbConnection.Open();
                //绑定适配器
                DataSet ds;
                using (SqlDataAdapter myAdapter = new SqlDataAdapter(sql, SqlConnectString))
                {
                    ds = new DataSet();
                    myAdapter.Fill(ds);
                }
                // DefaultView is an IList of DataRowView rows; if the query yields no result set,
                // Tables[0] throws and null is returned.
                return ds.Tables[0].DefaultView;
            }
            catch (Exception e)
            {
                error = e.Message;
                return null;
            }
            finally
            {
                
                dbConnection.Close();

            }
        }

        /// <summary>
        /// Returns the first column of the first row, null when there is no row or on failure, and
        /// DBNull.Value when that cell is NULL.
        /// </summary>
        public object ExecuteScalar(string sql)
        {
            object retValue = null;
            try
            {
                dbConnection = new SqlConnection(SqlConnectString);
                dbConnection.Open();
                using (SqlCommand myCommand = dbConnection.CreateCommand())
                {
                    myCommand.CommandText = sql;
                    retValue = myCommand.ExecuteScalar();
                }
                return retValue;
            }
            catch (Exception e)
            {
                error = e.Message;
                return retValue;
            }
            finally
            {
                
                dbConnection.Close();

            }
        }

        /// <summary>
        /// Like ExecuteScalar(string) with bound parameters; null parameter values become DBNull as
        /// in ExecSql, and sp must not be null.
        /// </summary>
        public object ExecuteScalar(string sql, SqlParameter[] sp)
        {
            object retValue = null;
            try
            {
                dbConnection = new SqlConnection(SqlConnectString);
                dbConnection.Open();
                using (SqlCommand myCommand = dbConnection.CreateCommand())
                {
                    myCommand.CommandText = sql;
                    foreach (SqlParameter pm in sp)
                    {
                        pm.Value = pm.Value ?? DBNull.Value;	//null值按数据库NULL传递
                        myCommand.Parameters.Add(pm);
                    }
                    retValue = myCommand.ExecuteScalar();
                }
                return retValue;
            }
            catch (Exception e)
            {
                error = e.Message;
                return retValue;
            }
            finally
            {
                
                dbConnection.Close();

            }
        }

        /// <summary>
        /// The caller runs the command and must close its Connection. The field keeps that
        /// connection only until another call on this instance replaces it.
        /// </summary>
        public SqlCommand GetSqlCommand(string sql)
        {
            SqlCommand myCommand = null;
            try
            {
                dbConnection = new SqlConnection(SqlConnectString);
                dbConnection.Open();
                myCommand = dbConnection.CreateCommand();	//连接保持打开，由调用者执行命令
                myCommand.CommandText = sql;
                return myCommand;
            }
            catch (Exception e)
            {
                error = e.Message;
                return null;
            }
        }

        public string GetLastError()
        {
            return error;
        }

        public void Dispose()
        {
           
            // Setting the field to null makes a second Dispose, such as the one from the
            // finalizer, do nothing.
            if (dbConnection != null)
            {
                dbConnection.Dispose();
                dbConnection = null;
            }
        }

    }

    

    
}
