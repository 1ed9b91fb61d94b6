/*
 * Business-layer access to menu print request records: each data method forwards to one private
 * data-access object, and the list methods turn query rows into model objects. GetModelList runs a
 * filtered query through the data-access layer and hands the first result table to
 * DataTableToList, which maps every row column by column into a new model. Apart from that
 * data-access object no state is kept, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using POSPrintSvr.Model;
namespace POSPrintSvr.BLL
{
    /// <summary>
    /// POSPrintSvr.BLL.MenuPrintRequest
    /// </summary>
    public class MenuPrintRequest
    {
        /// <summary>
        /// Created once with each instance and shared by every method below.
        /// </summary>
        private readonly POSPrintSvr.DAL.MenuPrintRequest dal=new POSPrintSvr.DAL.MenuPrintRequest();
        public MenuPrintRequest()
        { }
        #region  BasicMethod

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(decimal KeyID)
        {
            return dal.Exists(KeyID);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(POSPrintSvr.Model.MenuPrintRequest model)
        {
            // Returns the integer produced by the data-access Add unchanged; its meaning is set
            // there.
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(POSPrintSvr.Model.MenuPrintRequest model)
        {
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(decimal KeyID)
        {
            
            dal.Delete(KeyID);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public POSPrintSvr.Model.MenuPrintRequest GetModel(decimal KeyID)
        {
            
            return dal.GetModel(KeyID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            // The filter string goes to the data-access layer exactly as given.
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public DataSet GetList(int Top,string strWhere,string filedOrder)
        {
            return dal.GetList(Top,strWhere,filedOrder);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<POSPrintSvr.Model.MenuPrintRequest> GetModelList(string strWhere)
        {
            // Only the first table of the returned DataSet is converted; where the query fails
            // the result is null.
            DataSet ds = dal.GetList(strWhere);
            return ds == null ? null : DataTableToList(ds.Tables[0]);
        }
        /// <summary>
        /// 从DataTable中获得数据列表
        /// </summary>
        public List<POSPrintSvr.Model.MenuPrintRequest> DataTableToList(DataTable dt)
        {
            // The list is created before any rows are read, so a table with no rows yields an
            // empty list, not null.
            List<POSPrintSvr.Model.MenuPrintRequest> modelList = new List<POSPrintSvr.Model.MenuPrintRequest>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                POSPrintSvr.Model.MenuPrintRequest model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new POSPrintSvr.Model.MenuPrintRequest();
                    // Numeric and date columns are parsed only when their text is non-empty; a
                    // DBNull value gives an empty string from ToString, so the model keeps its
                    // default value, while non-empty text that cannot be parsed throws
                    // FormatException.
                    if(dt.Rows[n]["KeyID"].ToString()!="")
                    {
                        model.KeyID=decimal.Parse(dt.Rows[n]["KeyID"].ToString());
                    }
                    // Text columns are copied through ToString, so a DBNull becomes an empty
                    // string rather than null; a column name missing from the table throws
                    // ArgumentException.
                    model.AccountNo=dt.Rows[n]["AccountNo"].ToString();
                    model.TableNo=dt.Rows[n]["TableNo"].ToString();
                    model.TableName=dt.Rows[n]["TableName"].ToString();
                    model.MenuID=dt.Rows[n]["MenuID"].ToString();
                    model.MenuChName=dt.Rows[n]["MenuChName"].ToString();
                    model.MenuEnName=dt.Rows[n]["MenuEnName"].ToString();
                    model.BarCode=dt.Rows[n]["BarCode"].ToString();
                    model.MenuTypeName=dt.Rows[n]["MenuTypeName"].ToString();
                    model.CookRoomNo=dt.Rows[n]["CookRoomNo"].ToString();
                    model.Unit=dt.Rows[n]["Unit"].ToString();
                    model.FormatName=dt.Rows[n]["FormatName"].ToString();
                    model.MenuOper=dt.Rows[n]["MenuOper"].ToString();
                    model.MenuPDA=dt.Rows[n]["MenuPDA"].ToString();
                    if(dt.Rows[n]["MenuNum"].ToString()!="")
                    {
                        model.MenuNum=decimal.Parse(dt.Rows[n]["MenuNum"].ToString());
                    }
                    model.CookTasteRemark=dt.Rows[n]["CookTasteRemark"].ToString();
                    model.OrderType=dt.Rows[n]["OrderType"].ToString();
                    model.SendOrBackReason=dt.Rows[n]["SendOrBackReason"].ToString();
                    model.QuickOrLaterFlag=dt.Rows[n]["QuickOrLaterFlag"].ToString();
                    model.PrintFlag=dt.Rows[n]["PrintFlag"].ToString();
                    if(dt.Rows[n]["SendTime"].ToString()!="")
                    {
                        // The value is turned into text with ToString and read back with
                        // DateTime.Parse, both using the current culture.
                        model.SendTime=DateTime.Parse(dt.Rows[n]["SendTime"].ToString());
                    }
                    if(dt.Rows[n]["PrintTime"].ToString()!="")
                    {
                        model.PrintTime=DateTime.Parse(dt.Rows[n]["PrintTime"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Passes an empty filter string to GetList; which rows that returns is decided by the
            // data-access query.
            return GetList("");
        }

        #endregion  BasicMethod
    }
}
