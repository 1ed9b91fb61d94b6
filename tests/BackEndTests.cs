/*
 * Checks the back end end to end against a database rebuilt from the schema script before every
 * test. The tests share the static tools of DbOperate.dbOperate, so a test that points them
 * elsewhere must restore them. They cover connecting, running and reading statements, and failures
 * that return -1 with a message. They also cover adding, updating, deleting, finding and listing
 * kitchen areas and print requests, including missing keys, quoted keys and null values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using POSPrintSvr.DAL;
using Xunit;

namespace POSPrintSvr.Tests
{
    /// <summary>
    /// The back end's jobs as a caller uses them: BLL -> DAL -> DbOperate.dbOperate (the shipped
    /// settings) -> SqlTools. Each test makes the tables anew with the shipped schema script.
    /// </summary>
    public class BackEndTests
    {
        /// <summary>
        /// The same static instance the BLL classes reach, so a Setup on it redirects their calls
        /// as well.
        /// </summary>
        private readonly SqlTools db = DbOperate.dbOperate.dbTools;
        private readonly BLL.CookRooms cookRooms = new BLL.CookRooms();
        private readonly BLL.MenuPrintRequest requests = new BLL.MenuPrintRequest();

        /// <summary>
        /// xUnit builds a new instance per test, so each test starts from the script's empty tables
        /// and sees no other test's rows.
        /// </summary>
        public BackEndTests()
        {
            db.ExecSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "POSPrintSvr.sql")));
        }

        /// <summary>
        /// The width is nullable so a kitchen can be stored without one, as the null round-trip
        /// test needs.
        /// </summary>
        private static Model.CookRooms Kitchen(string cookRoomNo, Nullable<int> printWidth)
        {
            return new Model.CookRooms { CookRoomNo = cookRoomNo, CookRoomName = "Kitchen " + cookRoomNo, PrinterName = "KP-" + cookRoomNo, PrintWidth = printWidth, SysFlag = "0" };
        }

        private static Model.MenuPrintRequest Request(string cookRoomNo, string menu, DateTime sendTime)
        {
            // A fractional MenuNum checks that the decimal survives storage, not just whole
            // numbers.
            return new Model.MenuPrintRequest { AccountNo = "A1", TableNo = "T1", MenuChName = menu, CookRoomNo = cookRoomNo, MenuNum = 2.5m, PrintFlag = "0", SendTime = sendTime };
        }

        [Fact]
        public void ConnectsFromTheShippedSettings()
        {
            Assert.Contains("POSPrintSvr", db.ConnectString);
            Assert.Equal(db.ConnectString, new DbOperate().dbTools.ConnectString);
            Assert.True(db.IsOpen);
            Assert.True(new DbOperate(db.ConnectString).dbTools.IsOpen);
            // A Data Source other than this machine can't be opened, and the tools report IsOpen
            // false instead of throwing.
            Assert.False(new DbOperate("Data Source=kitchen-server;Initial Catalog=POSPrintSvr").dbTools.IsOpen);
        }

        [Fact]
        public void RunsStatements()
        {
            // A two-row insert reports 2 affected rows.
            Assert.Equal(2, db.ExecSql("insert into CookRooms(CookRoomNo,CookRoomName) values ('01','Hot'),('02','Bar')"));
            SqlParameter[] parameters = { new SqlParameter("@PrintWidth", SqlDbType.Int), new SqlParameter("@CookRoomNo", SqlDbType.VarChar, 3) };
            parameters[0].Value = 58;
            parameters[1].Value = "02";
            Assert.Equal(1, db.ExecSql("update CookRooms set PrintWidth=@PrintWidth where CookRoomNo=@CookRoomNo", parameters));
            // Compared as text so the check holds whatever numeric type the scalar comes back as.
            Assert.Equal("58", db.ExecuteScalar("select PrintWidth from CookRooms where CookRoomNo='02'").ToString());
            // Both statements run in one transaction and the counts add up: one row updated plus
            // one deleted gives 2.
            Assert.Equal(2, db.ExecSqlUsingTrans("update CookRooms set SysFlag='1' where CookRoomNo='01'; delete from CookRooms where CookRoomNo='02'"));
            Assert.Equal("1", db.ExecuteScalar("select count(1) from CookRooms").ToString());
            // SysFlag comes back as a string, so it is compared without ToString.
            Assert.Equal("1", db.ExecuteScalar("select SysFlag from CookRooms where CookRoomNo='01'"));
        }

        [Fact]
        public void RefusedStatementsGiveMinusOneAndLeaveNothingBehind()
        {
            // A bad statement doesn't throw: it gives -1, and GetLastError holds the message
            // naming the table.
            Assert.Equal(-1, db.ExecSql("insert into NoSuchTable(CookRoomNo) values ('01')"));
            Assert.Contains("NoSuchTable", db.GetLastError());
            // The first insert succeeds but the second fails, so the transaction rolls back and
            // kitchen 01 is not left behind, as the Exists check after it shows.
            Assert.Equal(-1, db.ExecSqlUsingTrans("insert into CookRooms(CookRoomNo) values ('01'); insert into NoSuchTable(CookRoomNo) values ('02')"));
            Assert.Contains("NoSuchTable", db.GetLastError());
            Assert.False(cookRooms.Exists("01"));
        }

        [Fact]
        public void ReadsResults()
        {
            db.ExecSql("insert into CookRooms(CookRoomNo,CookRoomName) values ('01','Hot'),('02','Bar')");
            DataTable table = db.GetDataSet("select CookRoomNo,CookRoomName from CookRooms order by CookRoomNo").Tables[0];
            Assert.Equal(new object[] { "01", "Hot" }, table.Rows[0].ItemArray);
            Assert.Equal(new object[] { "02", "Bar" }, table.Rows[1].ItemArray);
            // Items of the list are DataRowView rows; index 1 is Bar because of the order by.
            Assert.Equal("Bar", ((DataRowView)db.ExcuteSQLReturnIList("select CookRoomName from CookRooms order by CookRoomNo")[1])["CookRoomName"]);
            Assert.Equal("2", db.ExecuteScalar("select count(1) from CookRooms").ToString());

            // The reader stays open until the caller closes it, so Close follows the loop.
            SqlDataReader reader = db.GetSqlDataReader("select CookRoomName from CookRooms order by CookRoomNo");
            List<object> names = new List<object>();
            while (reader.Read())
            {
                names.Add(reader["CookRoomName"]);
            }
            reader.Close();
            Assert.Equal(new object[] { "Hot", "Bar" }, names);

            // GetSqlCommand only builds the command; running it here deletes the one matching row.
            Assert.Equal(1, db.GetSqlCommand("delete from CookRooms where CookRoomNo='01'").ExecuteNonQuery());
            Assert.False(cookRooms.Exists("01"));
        }

        [Fact]
        public void KeepsKitchenAreas()
        {
            cookRooms.Add(Kitchen("01", 80));
            cookRooms.Add(Kitchen("02", 58));
            Assert.True(cookRooms.Exists("02"));
            Model.CookRooms room = cookRooms.GetModel("01");
            Assert.Equal("Kitchen 01", room.CookRoomName);
            Assert.Equal(80, room.PrintWidth);

            room.PrinterName = "KP-09";
            room.PrintWidth = 76;
            // Update finds the row by CookRoomNo, so kitchen 02's printer stays KP-02.
            cookRooms.Update(room);
            Assert.Equal("KP-09", cookRooms.GetModel("01").PrinterName);
            Assert.Equal(76, cookRooms.GetModel("01").PrintWidth);
            Assert.Equal("KP-02", cookRooms.GetModel("02").PrinterName);

            cookRooms.Delete("01");
            Assert.False(cookRooms.Exists("01"));
            Assert.True(cookRooms.Exists("02"));
        }

        [Fact]
        public void ListsKitchenAreas()
        {
            cookRooms.Add(Kitchen("02", 58));
            cookRooms.Add(Kitchen("01", 80));
            cookRooms.Add(Kitchen("03", 80));
            // Kitchens 01 and 03 have width 80, so the filter matches two rows.
            Assert.Equal(2, cookRooms.GetList("PrintWidth=80").Tables[0].Rows.Count);
            // Of 01, 02 and 03 in descending order, the top 2 are 03 then 02.
            List<Model.CookRooms> top = cookRooms.DataTableToList(cookRooms.GetList(2, "", "CookRoomNo desc").Tables[0]);
            Assert.Equal(new[] { "03", "02" }, top.Select(r => r.CookRoomNo));
            // Sorted before comparing because the filter alone sets no order.
            Assert.Equal(new[] { "01", "03" }, cookRooms.GetModelList("PrintWidth=80").Select(r => r.CookRoomNo).OrderBy(n => n));
            Assert.Equal(3, cookRooms.GetAllList().Tables[0].Rows.Count);
        }

        [Fact]
        public void KeepsPrintRequests()
        {
            DateTime sent = new DateTime(2026, 12, 13, 12, 30, 0);
            // Add gives the new row's KeyID, used for every later lookup.
            int soupID = requests.Add(Request("01", "Soup", sent));
            int teaID = requests.Add(Request("02", "Tea", sent));
            Assert.True(requests.Exists(teaID));
            Model.MenuPrintRequest soup = requests.GetModel(soupID);
            Assert.Equal("Soup", soup.MenuChName);
            // The fractional count and the send time must come back exactly as stored.
            Assert.Equal(2.5m, soup.MenuNum);
            Assert.Equal(sent, soup.SendTime);

            soup.PrintFlag = "1";
            soup.PrintTime = sent.AddMinutes(1);
            requests.Update(soup);
            Model.MenuPrintRequest printed = requests.GetModel(soupID);
            Assert.Equal("1", printed.PrintFlag);
            Assert.Equal(sent.AddMinutes(1), printed.PrintTime);
            Assert.Equal("0", requests.GetModel(teaID).PrintFlag);

            requests.Delete(soupID);
            Assert.False(requests.Exists(soupID));
            Assert.True(requests.Exists(teaID));

            string connStr = db.ConnectString;
            // The shared tools are pointed at a server that can't be reached, so Add gives 0
            // instead of a KeyID; finally restores the settings for the tests that follow.
            db.Setup("Data Source=kitchen-server;Initial Catalog=POSPrintSvr");
            try
            {
                Assert.Equal(0, requests.Add(Request("01", "Rice", sent)));
            }
            finally
            {
                db.Setup(connStr);
            }
        }

        [Fact]
        public void ListsPrintRequests()
        {
            DateTime sent = new DateTime(2026, 12, 13, 12, 0, 0);
            // Send times are base+2, base and base+1 minutes, so the two latest are Rice then Tea.
            requests.Add(Request("01", "Rice", sent.AddMinutes(2)));
            requests.Add(Request("01", "Soup", sent));
            requests.Add(Request("02", "Tea", sent.AddMinutes(1)));
            Assert.Equal(2, requests.GetList("CookRoomNo='01'").Tables[0].Rows.Count);
            List<Model.MenuPrintRequest> latest = requests.DataTableToList(requests.GetList(2, "", "SendTime desc").Tables[0]);
            Assert.Equal(new[] { "Rice", "Tea" }, latest.Select(r => r.MenuChName));
            Assert.Equal(new[] { "Rice", "Soup" }, requests.GetModelList("CookRoomNo='01'").Select(r => r.MenuChName).OrderBy(n => n));
            Assert.Equal(3, requests.GetAllList().Tables[0].Rows.Count);
        }

        [Fact]
        public void UnknownKeysAreMissingAndQuotedKeysAreFound()
        {
            // Unknown keys give false from Exists and null from GetModel rather than an exception.
            Assert.False(cookRooms.Exists("99"));
            Assert.Null(cookRooms.GetModel("99"));
            Assert.False(requests.Exists(42));
            Assert.Null(requests.GetModel(42));

            // An apostrophe in the key still stores the row and finds it again.
            cookRooms.Add(Kitchen("O'K", 80));
            Assert.True(cookRooms.Exists("O'K"));
            Assert.Equal("Kitchen O'K", cookRooms.GetModel("O'K").CookRoomName);
        }

        [Fact]
        public void NullValuesRoundTripAndEachRequestGetsItsOwnKeyID()
        {
            // A null width must come back null from both GetModel and GetModelList.
            cookRooms.Add(Kitchen("01", null));
            Assert.Null(cookRooms.GetModel("01").PrintWidth);
            Assert.Null(cookRooms.GetModelList("")[0].PrintWidth);

            int riceID = requests.Add(Request("01", "Rice", DateTime.Today));
            Model.MenuPrintRequest soup = Request("01", "Soup", DateTime.Today);
            // MenuNum is cleared and PrintTime was never set, so both must read back as null.
            soup.MenuNum = null;
            int soupID = requests.Add(soup);
            // Two adds give distinct KeyIDs.
            Assert.NotEqual(riceID, soupID);
            Model.MenuPrintRequest stored = requests.GetModel(soupID);
            Assert.Equal("Soup", stored.MenuChName);
            Assert.Null(stored.MenuNum);
            Assert.Null(stored.PrintTime);
            Model.MenuPrintRequest listed = requests.GetModelList("MenuChName='Soup'")[0];
            Assert.Null(listed.MenuNum);
            Assert.Null(listed.PrintTime);
        }
    }
}
