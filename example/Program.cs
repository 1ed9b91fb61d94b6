/*
 * Fills a fresh database from the schema script, then adds two kitchen areas and three print
 * requests through the BLL objects. It lists the kitchens and the unprinted requests of kitchen
 * 01. The oldest of those is marked printed with Update and read back by KeyID to show the stored
 * flag and time. Every call goes through the shared connection tools that DbOperate.dbOperate
 * holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using POSPrintSvr.DAL;

namespace POSPrintSvr.Example
{
    /// <summary>
    /// A caller of the back end: the kitchen areas, the print requests sent to them, and one printed.
    /// </summary>
    class Program
    {
        static void Main()
        {
            // The database named in PosPrintSvrSet.ini, with its tables made anew.
            DbOperate.dbOperate.dbTools.ExecSql(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "POSPrintSvr.sql")));

            BLL.CookRooms cookRooms = new BLL.CookRooms();
            cookRooms.Add(new Model.CookRooms { CookRoomNo = "01", CookRoomName = "Hot kitchen", PrinterName = "KP-01", PrinterIPAddress = "localhost", PrintWidth = 80 });
            // No PrintWidth is set here, so the kitchen listing below shows "not set" for the bar.
            cookRooms.Add(new Model.CookRooms { CookRoomNo = "02", CookRoomName = "Bar", PrinterName = "KP-02", PrinterIPAddress = "localhost" });

            BLL.MenuPrintRequest requests = new BLL.MenuPrintRequest();
            DateTime now = DateTime.Now;
            requests.Add(new Model.MenuPrintRequest { AccountNo = "A1001", TableNo = "T05", MenuChName = "Fried rice", CookRoomNo = "01", MenuNum = 2, PrintFlag = "0", SendTime = now.AddMinutes(-2) });
            // Sent five minutes ago, before the fried rice, so the query ordered by SendTime lists
            // it first and it becomes the one marked printed.
            requests.Add(new Model.MenuPrintRequest { AccountNo = "A1001", TableNo = "T05", MenuChName = "Soup", CookRoomNo = "01", MenuNum = 1, PrintFlag = "0", SendTime = now.AddMinutes(-5) });
            // Already printed and in kitchen 02, so the kitchen 01 unprinted filter below leaves
            // it out.
            requests.Add(new Model.MenuPrintRequest { AccountNo = "A1002", TableNo = "T07", MenuChName = "Tea", CookRoomNo = "02", MenuNum = 3, PrintFlag = "1", SendTime = now.AddMinutes(-9), PrintTime = now.AddMinutes(-8) });

            foreach (Model.CookRooms room in cookRooms.GetModelList(""))
            {
                Console.WriteLine("Kitchen {0} {1}: printer {2}, width {3}", room.CookRoomNo, room.CookRoomName, room.PrinterName, room.PrintWidth?.ToString() ?? "not set");
            }

            Console.WriteLine("Unprinted in kitchen 01, oldest first:");
            List<Model.MenuPrintRequest> unprinted = requests.DataTableToList(requests.GetList(0, "CookRoomNo='01' and PrintFlag='0'", "SendTime").Tables[0]);
            foreach (Model.MenuPrintRequest request in unprinted)
            {
                Console.WriteLine("  #{0} {1} x{2}, table {3}, sent {4:HH:mm:ss}", request.KeyID, request.MenuChName, request.MenuNum, request.TableNo, request.SendTime);
            }

            // The example rows guarantee two matches here; an empty list would throw on this
            // index.
            Model.MenuPrintRequest oldest = unprinted[0];
            oldest.PrintFlag = "1";
            oldest.PrintTime = DateTime.Now;
            requests.Update(oldest);
            Model.MenuPrintRequest printed = requests.GetModel(oldest.KeyID);
            Console.WriteLine("Printed #{0} {1}: flag {2}, at {3:HH:mm:ss}", printed.KeyID, printed.MenuChName, printed.PrintFlag, printed.PrintTime);
        }
    }
}
