using System;

namespace POSPrintSvr.Model
{
    /// <summary>
    /// Carries one ordered dish to a kitchen printer. Every member is a plain field-backed property
    /// with no checks, so null strings and null numbers pass through unchanged and any caller must
    /// handle them before printing.
    /// </summary>
    [Serializable]
    public class MenuPrintRequest
    {
        /// <summary>
        /// Held as decimal rather than an integer type, so a key with a fractional part is accepted
        /// here without complaint.
        /// </summary>
        private decimal _keyid;
        /// <summary>
        /// Display:KeyID
        /// </summary>
        /// <value>The key ID.</value>
        public decimal KeyID
        {
            get { return _keyid; }
            set { _keyid = value; }
        }

        private string _accountno;
        /// <summary>
        /// Display:账单号
        /// </summary>
        /// <value>The account no.</value>
        public string AccountNo
        {
            get { return _accountno; }
            set { _accountno = value; }
        }

        private string _tableno;
        /// <summary>
        /// Display:桌号
        /// </summary>
        /// <value>The table no.</value>
        public string TableNo
        {
            get { return _tableno; }
            set { _tableno = value; }
        }

        private string _tablename;
        /// <summary>
        /// Display:桌台名
        /// </summary>
        /// <value>The name of the table.</value>
        public string TableName
        {
            get { return _tablename; }
            set { _tablename = value; }
        }

        /// <summary>
        /// Kept as a string, so any leading zeros in a dish code are preserved and ordering is text
        /// ordering, not numeric.
        /// </summary>
        private string _menuid;
        /// <summary>
        /// Display:菜品编号
        /// </summary>
        /// <value>The menu ID.</value>
        public string MenuID
        {
            get { return _menuid; }
            set { _menuid = value; }
        }

        private string _menuchname;
        /// <summary>
        /// Display:菜品中文名称
        /// </summary>
        /// <value>Name of the menu ch.</value>
        public string MenuChName
        {
            get { return _menuchname; }
            set { _menuchname = value; }
        }

        private string _menuenname;
        /// <summary>
        /// Display:菜品英文名称
        /// </summary>
        /// <value>Name of the menu en.</value>
        public string MenuEnName
        {
            get { return _menuenname; }
            set { _menuenname = value; }
        }

        private string _barcode;
        /// <summary>
        /// Display:条形码
        /// </summary>
        /// <value>The bar code.</value>
        public string BarCode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        private string _menutypename;
        /// <summary>
        /// Display:菜品类型(菜肴类型、饮料类型)
        /// 
        /// </summary>
        /// <value>Name of the menu type.</value>
        public string MenuTypeName
        {
            get { return _menutypename; }
            set { _menutypename = value; }
        }

        /// <summary>
        /// This value is the only link to a CookRooms entry; it matches that class's CookRoomNo by
        /// text, so a case or spacing difference finds no kitchen.
        /// </summary>
        private string _cookroomno;
        /// <summary>
        /// Display:出菜厨房
        /// 
        /// </summary>
        /// <value>The cook room no.</value>
        public string CookRoomNo
        {
            get { return _cookroomno; }
            set { _cookroomno = value; }
        }

        private string _unit;
        /// <summary>
        /// Display:规格单位
        /// 
        /// </summary>
        /// <value>The unit.</value>
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; }
        }

        private string _formatname;
        /// <summary>
        /// Display:菜品规格
        /// 
        /// </summary>
        /// <value>Name of the format.</value>
        public string FormatName
        {
            get { return _formatname; }
            set { _formatname = value; }
        }

        private string _menuoper;
        /// <summary>
        /// Display:点菜员
        /// 
        /// </summary>
        /// <value>The menu oper.</value>
        public string MenuOper
        {
            get { return _menuoper; }
            set { _menuoper = value; }
        }

        private string _menupda;
        /// <summary>
        /// Display:点菜平板
        /// 
        /// </summary>
        /// <value>The menu PDA.</value>
        public string MenuPDA
        {
            get { return _menupda; }
            set { _menupda = value; }
        }

        /// <summary>
        /// Nullable, so a missing quantity stays distinct from zero; code that formats it needs a
        /// fallback for null.
        /// </summary>
        private Nullable<decimal> _menunum;
        /// <summary>
        /// Display:点菜数量
        /// 
        /// </summary>
        /// <value>The menu num.</value>
        public Nullable<decimal> MenuNum
        {
            get { return _menunum; }
            set { _menunum = value; }
        }

        private string _cooktasteremark;
        /// <summary>
        /// Display:菜品口味/备注
        /// 
        /// </summary>
        /// <value>The cook taste remark.</value>
        public string CookTasteRemark
        {
            get { return _cooktasteremark; }
            set { _cooktasteremark = value; }
        }

        /// <summary>
        /// Stored as free text; the set of allowed values is not enforced by this class.
        /// </summary>
        private string _ordertype;
        /// <summary>
        /// Display:点菜类型(正常、赠送、退菜)
        /// 
        /// </summary>
        /// <value>The type of the order.</value>
        public string OrderType
        {
            get { return _ordertype; }
            set { _ordertype = value; }
        }

        /// <summary>
        /// Only meaningful for some order types, so it may be null or empty on ordinary lines.
        /// </summary>
        private string _sendorbackreason;
        /// <summary>
        /// Display:退菜原因
        /// 
        /// </summary>
        /// <value>The send or back reason.</value>
        public string SendOrBackReason
        {
            get { return _sendorbackreason; }
            set { _sendorbackreason = value; }
        }

        private string _quickorlaterflag;
        /// <summary>
        /// Display:快菜标志
        /// 
        /// </summary>
        /// <value>The quick or later flag.</value>
        public string QuickOrLaterFlag
        {
            get { return _quickorlaterflag; }
            set { _quickorlaterflag = value; }
        }

        private string _printflag;
        /// <summary>
        /// Display:出菜打印状态
        /// 
        /// </summary>
        /// <value>The print flag.</value>
        public string PrintFlag
        {
            get { return _printflag; }
            set { _printflag = value; }
        }

        /// <summary>
        /// Both times are nullable; a line that has not yet printed can have no PrintTime while
        /// still having a SendTime.
        /// </summary>
        private Nullable<DateTime> _sendtime;
        /// <summary>
        /// Display:下单时间
        /// </summary>
        /// <value>The send time.</value>
        public Nullable<DateTime> SendTime
        {
            get { return _sendtime; }
            set { _sendtime = value; }
        }

        private Nullable<DateTime> _printtime;
        /// <summary>
        /// Display:打印时间
        /// 
        /// </summary>
        /// <value>The print time.</value>
        public Nullable<DateTime> PrintTime
        {
            get { return _printtime; }
            set { _printtime = value; }
        }
    }
}
