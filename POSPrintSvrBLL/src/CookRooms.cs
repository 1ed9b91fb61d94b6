using System.Data;
using System.Collections.Generic;
using POSPrintSvr.Model;
namespace POSPrintSvr.BLL
{
	/// <summary>
	/// POSPrintSvr.BLL.CookRooms
	/// </summary>
	public class CookRooms
	{
		/// <summary>
		/// Every call goes straight to this data-access object, which is created once for each
		/// instance.
		/// </summary>
		private readonly POSPrintSvr.DAL.CookRooms dal=new POSPrintSvr.DAL.CookRooms();
		public CookRooms()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string CookRoomNo)
		{
			return dal.Exists(CookRoomNo);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(POSPrintSvr.Model.CookRooms model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(POSPrintSvr.Model.CookRooms model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(string CookRoomNo)
		{
			
			dal.Delete(CookRoomNo);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public POSPrintSvr.Model.CookRooms GetModel(string CookRoomNo)
		{
			
			return dal.GetModel(CookRoomNo);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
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
		public List<POSPrintSvr.Model.CookRooms> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			// Only the first table of the DataSet is converted. With no rows the result is an
			// empty list; where the query fails it is null.
			return ds == null ? null : DataTableToList(ds.Tables[0]);
		}
		/// <summary>
		/// 从DataTable中获得数据列表
		/// </summary>
		public List<POSPrintSvr.Model.CookRooms> DataTableToList(DataTable dt)
		{
			List<POSPrintSvr.Model.CookRooms> modelList = new List<POSPrintSvr.Model.CookRooms>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				POSPrintSvr.Model.CookRooms model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new POSPrintSvr.Model.CookRooms();
					// Text columns use ToString, so a DBNull cell gives an empty string.
					model.CookRoomNo=dt.Rows[n]["CookRoomNo"].ToString();
					model.CookRoomName=dt.Rows[n]["CookRoomName"].ToString();
					model.PrinterName=dt.Rows[n]["PrinterName"].ToString();
					model.PrinterIPAddress=dt.Rows[n]["PrinterIPAddress"].ToString();
					// A PrintWidth that is DBNull or empty is skipped and keeps the model's
					// default. int.Parse throws on non-integer text such as "58.5".
					if(dt.Rows[n]["PrintWidth"].ToString()!="")
					{
						model.PrintWidth=int.Parse(dt.Rows[n]["PrintWidth"].ToString());
					}
					model.Remark=dt.Rows[n]["Remark"].ToString();
					model.SysFlag=dt.Rows[n]["SysFlag"].ToString();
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
			// An empty filter string stands for no condition, so every row is listed.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
