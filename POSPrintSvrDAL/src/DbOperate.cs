/*
 * Holds one SqlTools set up with a connection string that is either passed in or read from
 * PosPrintSvrSet settings, and offers a static shared instance built from those settings.
 */
namespace POSPrintSvr.DAL
{
    public class DbOperate
    {
        //数据库访问工具
        public SqlTools dbTools = new SqlTools();

        //构造函数
        public DbOperate(string dbConnectionStr)
        {
            dbTools.Setup(dbConnectionStr);
        }
        public DbOperate()
        {
            POSPrintSvr.DAL.PosPrintSvrSet posPrintSvrSet = new PosPrintSvrSet();
            posPrintSvrSet.ReadSeting();

            dbTools.Setup(posPrintSvrSet.GetDbConnStr());
        }
        public static POSPrintSvr.DAL.DbOperate dbOperate = new POSPrintSvr.DAL.DbOperate();

    }
}
