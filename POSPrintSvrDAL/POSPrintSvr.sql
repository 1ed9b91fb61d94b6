-- The back end's tables on SQL Server. Running it makes them anew, empty.
DROP TABLE IF EXISTS CookRooms;
DROP TABLE IF EXISTS MenuPrintRequest;

CREATE TABLE CookRooms (
    CookRoomNo varchar(3) NOT NULL PRIMARY KEY,
    CookRoomName varchar(40) NULL,
    PrinterName varchar(40) NULL,
    PrinterIPAddress varchar(20) NULL,
    PrintWidth int NULL,
    Remark varchar(100) NULL,
    SysFlag varchar(1) NULL
);

CREATE TABLE MenuPrintRequest (
    KeyID numeric(18,0) IDENTITY(1,1) PRIMARY KEY,
    AccountNo varchar(20) NULL,
    TableNo varchar(10) NULL,
    TableName varchar(20) NULL,
    MenuID varchar(10) NULL,
    MenuChName varchar(30) NULL,
    MenuEnName varchar(30) NULL,
    BarCode varchar(20) NULL,
    MenuTypeName varchar(40) NULL,
    CookRoomNo varchar(3) NULL,
    Unit varchar(10) NULL,
    FormatName varchar(10) NULL,
    MenuOper varchar(60) NULL,
    MenuPDA varchar(10) NULL,
    MenuNum decimal(9,2) NULL,
    CookTasteRemark varchar(40) NULL,
    OrderType varchar(10) NULL,
    SendOrBackReason varchar(40) NULL,
    QuickOrLaterFlag varchar(20) NULL,
    PrintFlag varchar(1) NULL,
    SendTime datetime NULL,
    PrintTime datetime NULL
);
