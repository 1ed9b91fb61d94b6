using System;

namespace POSPrintSvr.Model
{
    /// <summary>
    /// Maps a kitchen area to the printer its tickets go to. Serializable like the request type, so
    /// adding or renaming fields changes what binary serialization reads and writes.
    /// </summary>
    [Serializable]
    public class CookRooms
    {
        private string _cookroomno;
        /// <summary>
        /// Display:厨房区域编号
        /// 厨房区域编号
        /// </summary>
        /// <value>The cook room no.</value>
        public string CookRoomNo
        {
            get { return _cookroomno; }
            set { _cookroomno = value; }
        }

        private string _cookroomname;
        /// <summary>
        /// Display:厨房区域名称
        /// </summary>
        /// <value>Name of the cook room.</value>
        public string CookRoomName
        {
            get { return _cookroomname; }
            set { _cookroomname = value; }
        }

        private string _printername;
        /// <summary>
        /// Display:打印机
        /// 
        /// </summary>
        /// <value>The name of the printer.</value>
        public string PrinterName
        {
            get { return _printername; }
            set { _printername = value; }
        }

        /// <summary>
        /// Held as a string with no format check, so an empty or malformed address is stored as
        /// given.
        /// </summary>
        private string _printeripaddress;
        /// <summary>
        /// Display:打印机网IP地址
        /// 
        /// </summary>
        /// <value>The printer IP address.</value>
        public string PrinterIPAddress
        {
            get { return _printeripaddress; }
            set { _printeripaddress = value; }
        }

        /// <summary>
        /// Nullable, so a kitchen with no width set is distinct from a width of zero; layout code
        /// needs a default for null.
        /// </summary>
        private Nullable<int> _printwidth;
        /// <summary>
        /// Display:打印机纸张宽度
        /// 
        /// </summary>
        /// <value>The width of the print.</value>
        public Nullable<int> PrintWidth
        {
            get { return _printwidth; }
            set { _printwidth = value; }
        }

        private string _remark;
        /// <summary>
        /// Display:备注
        /// </summary>
        /// <value>The remark.</value>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }

        private string _sysflag;
        /// <summary>
        /// Display:系统标志
        /// 
        /// </summary>
        /// <value>The sys flag.</value>
        public string SysFlag
        {
            get { return _sysflag; }
            set { _sysflag = value; }
        }
    }
}
