/* Firm database ISYS.FDB of one firm and year: the restaurant's tables, bills, products and payments. */
CREATE GENERATOR Gen_RestTransMaster_ID;
CREATE GENERATOR Gen_RestTransReceiptNo;
CREATE GENERATOR Gen_RestTransDetail_ID;

CREATE TABLE RestGeneralSetting (ID INTEGER NOT NULL PRIMARY KEY, IsSaveStockTrans VARCHAR(10), PaymentToPresentAccount VARCHAR(10));
CREATE TABLE RestUserAuthor (UserName VARCHAR(20) NOT NULL PRIMARY KEY, IsDoOpenTable VARCHAR(10), IsDoCloseTable VARCHAR(10),
  IsDoDiscount VARCHAR(10), IsDoCancelProduct VARCHAR(10), IsDoPrintReceipt VARCHAR(10));
CREATE TABLE Employee (Code VARCHAR(20) NOT NULL PRIMARY KEY, Name VARCHAR(40), SurName VARCHAR(40));
CREATE TABLE RestPlace (PlaceCode VARCHAR(20) NOT NULL PRIMARY KEY, PlaceName VARCHAR(40));
CREATE TABLE RestTable (TableCode VARCHAR(20) NOT NULL PRIMARY KEY, PlaceCode VARCHAR(20));
CREATE TABLE RestProductGroup (GroupCode VARCHAR(20) NOT NULL PRIMARY KEY, GroupName VARCHAR(40));
CREATE TABLE RestProducts (ID INTEGER, ProductCode VARCHAR(20) NOT NULL PRIMARY KEY, ProductName VARCHAR(60), SalePrice1 NUMERIC(15,2),
  StockGroup VARCHAR(20), PrinterName VARCHAR(40), PrintQuickNo INTEGER);
CREATE TABLE RestTableDhote (ID INTEGER NOT NULL PRIMARY KEY, TableDhoteCode VARCHAR(20), TableDhoteName VARCHAR(60), Description VARCHAR(100));
CREATE TABLE RestTableDhoteDetail (ID INTEGER NOT NULL, ProductCode VARCHAR(20), Piece DOUBLE PRECISION, Price NUMERIC(15,2));
CREATE TABLE RestCancelDescriptions (Description VARCHAR(100), CancelKind VARCHAR(20));
CREATE TABLE RestTransMaster (ID INTEGER NOT NULL PRIMARY KEY, ReceiptNo VARCHAR(10), TransDate DATE, TransTime TIME, FinishTime TIME,
  LastPrintTime TIME, TableCode VARCHAR(20), PersonCount INTEGER, Waiter VARCHAR(20), WaiterNameAndSurName VARCHAR(80),
  PresentCode VARCHAR(20), PresentTitle VARCHAR(80), IsTransClosed VARCHAR(10), WriteUser VARCHAR(20), IsCancelReceipt VARCHAR(10),
  IsTreat VARCHAR(10), IsVipCustomer VARCHAR(10), IsGuest VARCHAR(10), GuestsFromOther VARCHAR(20), GuestsFromEmployeeCode VARCHAR(20),
  PrintCounter INTEGER, SalesKind VARCHAR(20), Amount NUMERIC(15,2), DiscountAmount NUMERIC(15,2), DistanceAmount NUMERIC(15,2),
  BaksheeshAmount NUMERIC(15,2), NetAmount NUMERIC(15,2));
CREATE TABLE RestTransDetail (ID INTEGER NOT NULL, CID INTEGER NOT NULL PRIMARY KEY, ProductCode VARCHAR(20), ProductName VARCHAR(60),
  Piece DOUBLE PRECISION, Price NUMERIC(15,2), Amount NUMERIC(15,2), DetailPiece VARCHAR(20), Description VARCHAR(100),
  Description2 VARCHAR(100), IsCancelProduct VARCHAR(10), CancelDescription VARCHAR(100), CancellerUser VARCHAR(20), IsPrint VARCHAR(10),
  IsCancelProductPrint VARCHAR(10), PrinterName VARCHAR(40), ProductGroup VARCHAR(20), PrintQuickNo INTEGER, IsOldPiecePrint VARCHAR(10));
CREATE TABLE RestPaymentTrans (ReceiptNo VARCHAR(10), TransDate DATE, PaymentKind VARCHAR(20), CashBoxCode VARCHAR(20), BankCode VARCHAR(20),
  ProvisionCode VARCHAR(20), PaymentAmount NUMERIC(15,2));
CREATE TABLE DepotCard (Code VARCHAR(20) NOT NULL PRIMARY KEY, Name VARCHAR(40));
CREATE TABLE CashBoxCard (Code VARCHAR(20) NOT NULL PRIMARY KEY, Name VARCHAR(40));
CREATE TABLE BankCard (Code VARCHAR(20) NOT NULL PRIMARY KEY, Name VARCHAR(40));
CREATE TABLE Provision (Code VARCHAR(20) NOT NULL, BankCode VARCHAR(20) NOT NULL, Interruption NUMERIC(15,2), PaymentTime INTEGER);
CREATE TABLE PresentCard (Code VARCHAR(20) NOT NULL PRIMARY KEY, Title VARCHAR(80));
CREATE TABLE CashTrans (Code VARCHAR(20), AppCode VARCHAR(20), DocNo VARCHAR(20), TransDate DATE, Total NUMERIC(15,2), TransMoneyType INTEGER,
  TransType VARCHAR(5), Description VARCHAR(100), WriteUser VARCHAR(20));
CREATE TABLE BankTrans (Code VARCHAR(20), Name VARCHAR(40), AppCode VARCHAR(20), DocNo VARCHAR(20), TransAmount NUMERIC(15,2),
  TransMoneyType INTEGER, TransType VARCHAR(5), TransDate DATE, FixDate DATE, TransKind VARCHAR(20), Description VARCHAR(100), WriteUser VARCHAR(20));
CREATE TABLE PresentTrans (Code VARCHAR(20), Title VARCHAR(80), AppCode VARCHAR(20), DocNo VARCHAR(20), TransType VARCHAR(5),
  PresentTrans VARCHAR(20), Total NUMERIC(15,2), TransMoneyType INTEGER, Description VARCHAR(100), TransDate DATE, FixDate DATE,
  ContinuousAmount NUMERIC(15,2), WriteUser VARCHAR(20));
CREATE TABLE StockTrans (Code VARCHAR(20), StockName VARCHAR(60), AppCode VARCHAR(20), DocNo VARCHAR(20), PresentCode VARCHAR(20),
  PresentTitle VARCHAR(80), TransDate DATE, Piece DOUBLE PRECISION, Price NUMERIC(15,2), Total NUMERIC(15,2), GeneralTotal NUMERIC(15,2),
  TransMoneyType INTEGER, TransType VARCHAR(5), Description VARCHAR(100), Depot VARCHAR(20), WriteUser VARCHAR(20));

SET TERM ^ ;
/* Each table with the IsTransClosed of its latest bill, 'Evet' when it has none. */
CREATE PROCEDURE sp_resttablestatelist RETURNS (PlaceCode VARCHAR(20), TableCode VARCHAR(20), TableState VARCHAR(10))
AS
BEGIN
  FOR SELECT PlaceCode, TableCode FROM RestTable ORDER BY PlaceCode, TableCode INTO :PlaceCode, :TableCode DO
  BEGIN
    TableState = COALESCE((SELECT FIRST 1 IsTransClosed FROM RestTransMaster WHERE TableCode = :TableCode ORDER BY ID DESC), 'Evet');
    SUSPEND;
  END
END^
/* The rows of a bill still to be printed: its cancelled rows with IsCancel 'Evet', the others with 'Hayır'. */
CREATE PROCEDURE SP_RestWillPrintReceipt (TransID INTEGER, IsCancel VARCHAR(10)) RETURNS (CID INTEGER)
AS
BEGIN
  FOR SELECT CID FROM RestTransDetail WHERE ID = :TransID AND IsCancelProduct = :IsCancel
    AND (CASE WHEN :IsCancel = 'Evet' THEN IsCancelProductPrint ELSE IsPrint END) = 'Hayır' INTO :CID DO
    SUSPEND;
END^
SET TERM ; ^

INSERT INTO RestGeneralSetting VALUES (1, 'Evet', 'Hayır');
INSERT INTO RestUserAuthor VALUES ('GARSON1', 'Evet', 'Evet', 'Evet', 'Evet', 'Evet');
INSERT INTO RestUserAuthor VALUES ('GARSON2', 'Hayır', 'Hayır', 'Hayır', 'Hayır', 'Hayır');
INSERT INTO Employee VALUES ('GARSON1', 'Ahmet', 'Yılmaz');
INSERT INTO Employee VALUES ('GARSON2', 'Mehmet', 'Kaya');
INSERT INTO Employee VALUES ('MUTFAK1', 'Ayşe', 'Demir');
INSERT INTO RestPlace VALUES ('Salon', 'Salon');
INSERT INTO RestPlace VALUES ('Bahçe', 'Bahçe');
INSERT INTO RestTable VALUES ('101', 'Salon');
INSERT INTO RestTable VALUES ('102', 'Salon');
INSERT INTO RestTable VALUES ('103', 'Salon');
INSERT INTO RestTable VALUES ('104', 'Salon');
INSERT INTO RestTable VALUES ('105', 'Salon');
INSERT INTO RestTable VALUES ('106', 'Salon');
INSERT INTO RestTable VALUES ('201', 'Bahçe');
INSERT INTO RestTable VALUES ('202', 'Bahçe');
INSERT INTO RestTable VALUES ('203', 'Bahçe');
INSERT INTO RestTable VALUES ('204', 'Bahçe');
INSERT INTO RestProductGroup VALUES ('01', 'Çorbalar');
INSERT INTO RestProductGroup VALUES ('02', 'Ana Yemekler');
INSERT INTO RestProductGroup VALUES ('03', 'İçecekler');
INSERT INTO RestProducts VALUES (1, 'P001', 'Mercimek Çorbası', 45, '01', 'Mutfak Yazıcısı 1', 1);
INSERT INTO RestProducts VALUES (2, 'P002', 'Ezogelin Çorbası', 45, '01', 'Mutfak Yazıcısı 1', 2);
INSERT INTO RestProducts VALUES (3, 'P003', 'Adana Kebap', 180, '02', 'Mutfak Yazıcısı 2', 3);
INSERT INTO RestProducts VALUES (4, 'P004', 'Izgara Köfte', 160, '02', 'Mutfak Yazıcısı 2', 4);
INSERT INTO RestProducts VALUES (5, 'P005', 'Ayran', 20, '03', 'Kasa Yazıcısı', 5);
INSERT INTO RestProducts VALUES (6, 'P006', 'Çay', 10, '03', 'Çay Ocağı Yazıcısı', 6);
INSERT INTO RestTableDhote VALUES (2, 'FM02', 'Tatlı Tabağı', 'Günün tatlıları');
INSERT INTO RestTableDhote VALUES (1, 'FM01', 'Öğle Menüsü', 'Çorba, kebap ve ayran');
INSERT INTO RestTableDhoteDetail VALUES (1, 'P001', 1, 35);
INSERT INTO RestTableDhoteDetail VALUES (1, 'P003', 1, 150);
INSERT INTO RestTableDhoteDetail VALUES (1, 'P005', 1, 15);
INSERT INTO RestCancelDescriptions VALUES ('Acısız', 'Ürün Açıklaması');
INSERT INTO RestCancelDescriptions VALUES ('Az Pişmiş', 'Ürün Açıklaması');
INSERT INTO RestCancelDescriptions VALUES ('Müşteri Vazgeçti', 'İptal Açıklaması');
INSERT INTO RestCancelDescriptions VALUES ('Yanlış Sipariş', 'İptal Açıklaması');
INSERT INTO DepotCard VALUES ('D01', 'Ana Depo');
INSERT INTO DepotCard VALUES ('D02', 'Bar Deposu');
INSERT INTO CashBoxCard VALUES ('K01', 'Merkez Kasa');
INSERT INTO BankCard VALUES ('B01', 'Ziraat Bankası');
INSERT INTO Provision VALUES ('POS1', 'B01', 2, 30);
INSERT INTO PresentCard VALUES ('C001', 'Yıldız Ltd. Şti.');
INSERT INTO PresentCard VALUES ('C002', 'Deniz Turizm A.Ş.');
COMMIT;
