-- MasterBase database (MariaDB): the tables the forms and the application-server stand-in use, and the seed rows a
-- first start needs. Load with: mysql masterbase < db/schema.sql
SET FOREIGN_KEY_CHECKS = 0;
DROP TABLE IF EXISTS Menu_Mas, QueryStep_Mas, UserRights, User_Mas, Remarks_Mas, Image_Dtl, UserDefined_Field,
  UserDefined_Value, Rpt_Parameter, Ribbon_Layout, Grid_Layout, Party_Mas, Account_Mas, Product_Mas, Location_Mas;
SET FOREIGN_KEY_CHECKS = 1;

CREATE TABLE User_Mas (
  PKID BIGINT AUTO_INCREMENT PRIMARY KEY,
  UserName VARCHAR(50) NOT NULL UNIQUE,
  IsAdmin TINYINT(1) NOT NULL DEFAULT 0,
  DateFormat VARCHAR(20) NOT NULL DEFAULT 'dd/MM/yyyy',
  DotMatrixPrinter TINYINT(1) NOT NULL DEFAULT 0,
  ThermalPrinter TINYINT(1) NOT NULL DEFAULT 0,
  MinRibbon TINYINT(1) NOT NULL DEFAULT 0
);

-- One row per user and form id; FormID 3 is the "grid layout" right (RightNoAccess turns it off).
CREATE TABLE UserRights (
  FKUserID BIGINT NOT NULL,
  FormID BIGINT NOT NULL,
  ActualFormID BIGINT NOT NULL,
  RightAdd TINYINT(1) NOT NULL DEFAULT 0,
  RightEdit TINYINT(1) NOT NULL DEFAULT 0,
  RightDelete TINYINT(1) NOT NULL DEFAULT 0,
  RightPrint TINYINT(1) NOT NULL DEFAULT 0,
  RightNoAccess TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (FKUserID, FormID),
  FOREIGN KEY (FKUserID) REFERENCES User_Mas (PKID)
);

CREATE TABLE QueryStep_Mas (
  PKID BIGINT AUTO_INCREMENT PRIMARY KEY,
  QueryStepName VARCHAR(100) NOT NULL UNIQUE,
  QueryString TEXT NOT NULL,
  Connection VARCHAR(500) NULL,
  NoOfRecord INT NULL,
  Remarks TEXT NULL,
  FKUserID BIGINT NULL,
  DATE_MODIFIED DATETIME NULL,
  FOREIGN KEY (FKUserID) REFERENCES User_Mas (PKID)
);

-- Menu entries; a pinned query points at its QueryStep_Mas row (so a pinned query can't be deleted).
CREATE TABLE Menu_Mas (
  PKID BIGINT AUTO_INCREMENT PRIMARY KEY,
  FormName VARCHAR(100) NOT NULL UNIQUE,
  FKQueryStepID BIGINT NULL,
  FKUserID BIGINT NULL,
  FOREIGN KEY (FKQueryStepID) REFERENCES QueryStep_Mas (PKID)
);

-- Remarks and images per form id and record.
CREATE TABLE Remarks_Mas (
  FormID BIGINT NOT NULL,
  RecordID BIGINT NOT NULL,
  Remarks TEXT NULL,
  PRIMARY KEY (FormID, RecordID)
);
CREATE TABLE Image_Dtl (
  PKID BIGINT AUTO_INCREMENT PRIMARY KEY,
  FormID BIGINT NOT NULL,
  RecordID BIGINT NOT NULL,
  ImageName VARCHAR(260) NOT NULL,
  ImageData LONGBLOB NULL
);

-- User-defined fields of a user-defined form id, and their values per record key.
CREATE TABLE UserDefined_Field (
  PKID BIGINT AUTO_INCREMENT PRIMARY KEY,
  FormID VARCHAR(50) NOT NULL,
  FieldName VARCHAR(100) NOT NULL,
  Caption VARCHAR(100) NOT NULL,
  SortOrder INT NOT NULL DEFAULT 0
);
CREATE TABLE UserDefined_Value (
  FKFieldID BIGINT NOT NULL,
  RecordKey VARCHAR(50) NOT NULL,
  FieldValue TEXT NULL,
  PRIMARY KEY (FKFieldID, RecordKey),
  FOREIGN KEY (FKFieldID) REFERENCES UserDefined_Field (PKID) ON DELETE CASCADE
);

-- Settings kept per form: report (print) parameters, ribbon layout keys, grid layouts and form positions.
CREATE TABLE Rpt_Parameter (
  FormName VARCHAR(100) NOT NULL,
  ParamName VARCHAR(100) NOT NULL,
  ParamValue TEXT NULL,
  PRIMARY KEY (FormName, ParamName)
);
CREATE TABLE Ribbon_Layout (
  FormName VARCHAR(100) NOT NULL,
  LayoutKey VARCHAR(100) NOT NULL,
  LayoutValue TEXT NULL,
  PRIMARY KEY (FormName, LayoutKey)
);
CREATE TABLE Grid_Layout (
  FormName VARCHAR(100) NOT NULL,
  GridName VARCHAR(100) NOT NULL,
  LayoutXml TEXT NULL,
  PRIMARY KEY (FormName, GridName)
);

-- The lists behind the filter dialogs.
CREATE TABLE Party_Mas (
  PKID BIGINT AUTO_INCREMENT PRIMARY KEY,
  PartyName VARCHAR(100) NOT NULL,
  PartyType CHAR(1) NOT NULL  -- 'C' customer, 'V' vendor
);
CREATE TABLE Account_Mas (
  PKID BIGINT AUTO_INCREMENT PRIMARY KEY,
  AccountName VARCHAR(100) NOT NULL
);
CREATE TABLE Location_Mas (
  PKID BIGINT AUTO_INCREMENT PRIMARY KEY,
  LocationName VARCHAR(100) NOT NULL
);
CREATE TABLE Product_Mas (
  PKID BIGINT AUTO_INCREMENT PRIMARY KEY,
  ProductName VARCHAR(100) NOT NULL
);

-- Seed: one administrator with all rights on the Query Designer's form id (501) and the grid-layout right (3).
INSERT INTO User_Mas (PKID, UserName, IsAdmin) VALUES (1, 'admin', 1);
INSERT INTO UserRights (FKUserID, FormID, ActualFormID, RightAdd, RightEdit, RightDelete, RightPrint, RightNoAccess)
VALUES (1, 501, 501, 1, 1, 1, 1, 0), (1, 3, 3, 1, 1, 1, 1, 0);
