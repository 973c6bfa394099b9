-- Configuration database of a SCADA node, as BwCfgDao reads and writes it (SQLite form of the node's Access
-- database). Column names follow the Vo classes; types are the ones the SQLite ODBC driver hands back as the
-- Vo property types (INTEGER -> int, BIT -> bool, DOUBLE -> double, VARCHAR -> string).

CREATE TABLE pProject (
  ProjIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjName VARCHAR(64) COLLATE NOCASE, ProjDesc VARCHAR(255) COLLATE NOCASE, ProjPath VARCHAR(255) COLLATE NOCASE,
  ProjIP VARCHAR(64) COLLATE NOCASE, ProjPort INTEGER, ProjTimeOut INTEGER, AccessSecurityCode VARCHAR(64) COLLATE NOCASE,
  ReservedText1 VARCHAR(255) COLLATE NOCASE, ReservedText2 VARCHAR(255) COLLATE NOCASE, ReservedInt1 INTEGER, ReservedInt2 INTEGER);

CREATE TABLE pNode (
  ProjNodeIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjIdbw INTEGER, NodeName VARCHAR(64) COLLATE NOCASE, NodeDesc VARCHAR(255) COLLATE NOCASE,
  Address VARCHAR(64) COLLATE NOCASE, PortNbr1 INTEGER, PortNbr2 INTEGER, NodeTimeOut INTEGER, AccessSecurityCode VARCHAR(64) COLLATE NOCASE,
  ReservedText1 VARCHAR(255) COLLATE NOCASE, ReservedText2 VARCHAR(255) COLLATE NOCASE, ReservedInt1 INTEGER, ReservedInt2 INTEGER,
  expand BIT, expandAcc BIT, expandCalc BIT, expandConst BIT, IPList VARCHAR(255) COLLATE NOCASE);

CREATE TABLE pComport (
  ComportIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjIdbw INTEGER, ProjNodeIdbw INTEGER, InterfaceName VARCHAR(64) COLLATE NOCASE,
  ComportNbr INTEGER, Description VARCHAR(255) COLLATE NOCASE, Available BIT, BaudRate INTEGER, DataBit INTEGER, StopBit INTEGER,
  Parity INTEGER, ScanTime INTEGER, TimeOut INTEGER, RetryCount INTEGER, AutoRecoverTime INTEGER,
  HandShakeRts BIT, HandShakeDtr BIT, RtsDelayAfterOn INTEGER, RtsDalayBeforeOff INTEGER, OPCServer VARCHAR(255) COLLATE NOCASE,
  OPCServerType VARCHAR(64) COLLATE NOCASE, PortData1 INTEGER, PortData2 INTEGER, PortData3 INTEGER, PortData4 INTEGER,
  PortText1 VARCHAR(255) COLLATE NOCASE, PortText2 VARCHAR(255) COLLATE NOCASE, expand BIT);

CREATE TABLE pDevice (
  DeviceIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjIdbw INTEGER, ProjNodeIdbw INTEGER, ComportIdbw INTEGER,
  DeviceName VARCHAR(64) COLLATE NOCASE, ComportNbr INTEGER, Description VARCHAR(255) COLLATE NOCASE, UnitNumber INTEGER, DeviceType VARCHAR(64) COLLATE NOCASE,
  SubType INTEGER, DeviceData1 INTEGER, DeviceData2 INTEGER, DeviceData3 INTEGER, DeviceData4 INTEGER,
  DeviceText1 VARCHAR(255) COLLATE NOCASE, DeviceText2 VARCHAR(255) COLLATE NOCASE, expand BIT);

CREATE TABLE pDeviceA (
  ProjNodeIdbw INTEGER, ComportIdbw INTEGER, DeviceIdbw INTEGER, ComportNbr INTEGER, UnitNumber INTEGER,
  DeviceData1 INTEGER, DeviceData2 INTEGER, DeviceData3 INTEGER, DeviceData4 INTEGER,
  DeviceText1 VARCHAR(255) COLLATE NOCASE, DeviceText2 VARCHAR(255) COLLATE NOCASE, DeviceText3 VARCHAR(255) COLLATE NOCASE, DeviceText4 VARCHAR(255) COLLATE NOCASE,
  DeviceText5 VARCHAR(255) COLLATE NOCASE, DeviceText6 VARCHAR(255) COLLATE NOCASE, DeviceText7 VARCHAR(255) COLLATE NOCASE, DeviceText8 VARCHAR(255) COLLATE NOCASE);

CREATE TABLE pBlockTypeCfg (
  DeviceType VARCHAR(64) COLLATE NOCASE, BlockTypeName VARCHAR(64) COLLATE NOCASE, ParaName VARCHAR(64) COLLATE NOCASE, ParaTable VARCHAR(64) COLLATE NOCASE,
  Address VARCHAR(255) COLLATE NOCASE, Description VARCHAR(255) COLLATE NOCASE);

CREATE TABLE pBlockCfg (
  ProjNodeIdbw INTEGER, TagName VARCHAR(64) COLLATE NOCASE, BlockTypeName VARCHAR(64) COLLATE NOCASE, DeviceIdbw INTEGER, Offset INTEGER);

CREATE TABLE pTag (
  TagIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjIdbw INTEGER, ProjNodeIdbw INTEGER, ComportIdbw INTEGER,
  DeviceIdbw INTEGER, TagName VARCHAR(64) COLLATE NOCASE, TagType VARCHAR(8) COLLATE NOCASE);

CREATE TABLE pParaAnalog (
  DeviceType VARCHAR(64) COLLATE NOCASE, BlockType VARCHAR(64) COLLATE NOCASE, ParaName VARCHAR(64) COLLATE NOCASE, Description VARCHAR(255) COLLATE NOCASE, Address VARCHAR(255) COLLATE NOCASE,
  ScanType INTEGER, ConversionCode INTEGER, StartBit INTEGER, [Length] INTEGER, ScalingType INTEGER,
  ScalingFactor1 DOUBLE, ScalingFactor2 DOUBLE, SignalReverse BIT, ReadOnly BIT, [Value] DOUBLE,
  SpanHigh VARCHAR(32) COLLATE NOCASE, SpanLow VARCHAR(32) COLLATE NOCASE, OutputHigh VARCHAR(32) COLLATE NOCASE, OutputLow VARCHAR(32) COLLATE NOCASE, EngUnit VARCHAR(32) COLLATE NOCASE,
  IntDspFmt INTEGER, FraDspFmt INTEGER, ReservedInt1 INTEGER, ReservedInt2 INTEGER,
  ReservedText1 VARCHAR(255) COLLATE NOCASE, ReservedText2 VARCHAR(255) COLLATE NOCASE, ArrayItemNumber INTEGER, OverView BIT);

CREATE TABLE pParaDiscrete (
  DeviceType VARCHAR(64) COLLATE NOCASE, BlockType VARCHAR(64) COLLATE NOCASE, ParaName VARCHAR(64) COLLATE NOCASE, Description VARCHAR(255) COLLATE NOCASE, Address VARCHAR(255) COLLATE NOCASE,
  ScanType INTEGER, ConversionCode INTEGER, StartBit INTEGER, [Length] INTEGER, ReadOnly BIT, [Value] DOUBLE,
  SignalReverse BIT, State_0 VARCHAR(64) COLLATE NOCASE, State_1 VARCHAR(64) COLLATE NOCASE, State_2 VARCHAR(64) COLLATE NOCASE, State_3 VARCHAR(64) COLLATE NOCASE,
  State_4 VARCHAR(64) COLLATE NOCASE, State_5 VARCHAR(64) COLLATE NOCASE, State_6 VARCHAR(64) COLLATE NOCASE, State_7 VARCHAR(64) COLLATE NOCASE,
  ReservedInt1 INTEGER, ReservedInt2 INTEGER, ReservedText1 VARCHAR(255) COLLATE NOCASE, ReservedText2 VARCHAR(255) COLLATE NOCASE,
  ArrayItemNumber INTEGER, OverView BIT);

CREATE TABLE pParaText (
  DeviceType VARCHAR(64) COLLATE NOCASE, BlockType VARCHAR(64) COLLATE NOCASE, ParaName VARCHAR(64) COLLATE NOCASE, Description VARCHAR(255) COLLATE NOCASE, Address VARCHAR(255) COLLATE NOCASE,
  ScanType INTEGER, ConversionCode INTEGER, TextLen INTEGER, ReadOnly BIT, [Value] VARCHAR(255) COLLATE NOCASE,
  ReservedInt1 INTEGER, ReservedInt2 INTEGER, ReservedText1 VARCHAR(255) COLLATE NOCASE, ReservedText2 VARCHAR(255) COLLATE NOCASE,
  ArrayItemNumber INTEGER, OverView BIT);

CREATE TABLE tAnalog (
  ProjNodeIdbw INTEGER, TagName VARCHAR(64) COLLATE NOCASE, Description VARCHAR(255) COLLATE NOCASE, ScanType INTEGER, ParaName VARCHAR(64) COLLATE NOCASE,
  DeviceIdbw INTEGER, Address VARCHAR(255) COLLATE NOCASE, ConversionCode INTEGER, StartBit INTEGER, [Length] INTEGER,
  SignalReverse BIT, ScalingType INTEGER, ScalingFactor1 DOUBLE, ScalingFactor2 DOUBLE, Datalog BIT,
  DataLogDB DOUBLE, ChangeLog BIT, ReadOnly BIT, KeepPrevVal BIT, [Value] DOUBLE, SecurityArea INTEGER,
  SecurityLevel INTEGER, SpanHigh DOUBLE, SpanLow DOUBLE, OutputHigh DOUBLE, OutputLow DOUBLE, EngUnit VARCHAR(32) COLLATE NOCASE,
  IntDspFmt INTEGER, FraDspFmt INTEGER, ReservedInt1 INTEGER, ReservedInt2 INTEGER, ReservedText1 VARCHAR(255) COLLATE NOCASE,
  ReservedText2 VARCHAR(255) COLLATE NOCASE, ArrayItemNumber INTEGER, UserDefinedInt1 DOUBLE, UserDefinedInt2 DOUBLE,
  UserDefinedInt3 DOUBLE, UserDefinedInt4 DOUBLE, UserDefinedInt5 DOUBLE, UserDefinedText1 VARCHAR(255) COLLATE NOCASE,
  UserDefinedText2 VARCHAR(255) COLLATE NOCASE, UserDefinedText3 VARCHAR(255) COLLATE NOCASE, UserDefinedText4 VARCHAR(255) COLLATE NOCASE,
  UserDefinedText5 VARCHAR(255) COLLATE NOCASE);

CREATE TABLE tDiscrete (
  ProjNodeIdbw INTEGER, TagName VARCHAR(64) COLLATE NOCASE, Description VARCHAR(255) COLLATE NOCASE, ScanType INTEGER, ParaName VARCHAR(64) COLLATE NOCASE,
  DeviceIdbw INTEGER, Address VARCHAR(255) COLLATE NOCASE, ConversionCode INTEGER, StartBit INTEGER, [Length] INTEGER,
  SignalReverse BIT, Datalog BIT, DataLogDB DOUBLE, ChangeLog BIT, ReadOnly BIT, KeepPrevVal BIT, [Value] INTEGER,
  SecurityArea INTEGER, SecurityLevel INTEGER, State_0 VARCHAR(64) COLLATE NOCASE, State_1 VARCHAR(64) COLLATE NOCASE, State_2 VARCHAR(64) COLLATE NOCASE,
  State_3 VARCHAR(64) COLLATE NOCASE, State_4 VARCHAR(64) COLLATE NOCASE, State_5 VARCHAR(64) COLLATE NOCASE, State_6 VARCHAR(64) COLLATE NOCASE, State_7 VARCHAR(64) COLLATE NOCASE,
  ReservedInt1 INTEGER, ReservedInt2 INTEGER, ReservedText1 VARCHAR(255) COLLATE NOCASE, ReservedText2 VARCHAR(255) COLLATE NOCASE,
  ArrayItemNumber INTEGER, UserDefinedInt1 DOUBLE, UserDefinedInt2 DOUBLE, UserDefinedInt3 DOUBLE,
  UserDefinedInt4 DOUBLE, UserDefinedInt5 DOUBLE, UserDefinedText1 VARCHAR(255) COLLATE NOCASE, UserDefinedText2 VARCHAR(255) COLLATE NOCASE,
  UserDefinedText3 VARCHAR(255) COLLATE NOCASE, UserDefinedText4 VARCHAR(255) COLLATE NOCASE, UserDefinedText5 VARCHAR(255) COLLATE NOCASE);

CREATE TABLE tText (
  ProjNodeIdbw INTEGER, TagName VARCHAR(64) COLLATE NOCASE, Description VARCHAR(255) COLLATE NOCASE, ScanType INTEGER, ParaName VARCHAR(64) COLLATE NOCASE,
  DeviceIdbw INTEGER, Address VARCHAR(255) COLLATE NOCASE, ConversionCode INTEGER, TextLen INTEGER, ChangeLog BIT, ReadOnly BIT,
  KeepPrevVal BIT, [Value] VARCHAR(255) COLLATE NOCASE, SecurityArea INTEGER, SecurityLevel INTEGER, ReservedInt1 INTEGER,
  ReservedInt2 INTEGER, ReservedText1 VARCHAR(255) COLLATE NOCASE, ReservedText2 VARCHAR(255) COLLATE NOCASE, ArrayItemNumber INTEGER,
  UserDefinedInt1 DOUBLE, UserDefinedInt2 DOUBLE, UserDefinedInt3 DOUBLE, UserDefinedInt4 DOUBLE,
  UserDefinedInt5 DOUBLE, UserDefinedText1 VARCHAR(255) COLLATE NOCASE, UserDefinedText2 VARCHAR(255) COLLATE NOCASE,
  UserDefinedText3 VARCHAR(255) COLLATE NOCASE, UserDefinedText4 VARCHAR(255) COLLATE NOCASE, UserDefinedText5 VARCHAR(255) COLLATE NOCASE);

CREATE TABLE pSystem (
  ProjIdbw INTEGER, ProjNodeIdbw INTEGER, [Section] VARCHAR(64) COLLATE NOCASE, [Key] VARCHAR(64) COLLATE NOCASE, [Value] VARCHAR(255) COLLATE NOCASE,
  [Enable] BIT, TakeProjDefault BIT);

CREATE TABLE pAlarmAnalog (ProjNodeIdbw INTEGER, RefTagName VARCHAR(64) COLLATE NOCASE);
CREATE TABLE pAlarmDiscrete (ProjNodeIdbw INTEGER, RefTagName VARCHAR(64) COLLATE NOCASE);
CREATE TABLE pAlarmDiscrete2 (ProjNodeIdbw INTEGER, RefTagName VARCHAR(64) COLLATE NOCASE);
CREATE TABLE pAlarmMDI (ProjNodeIdbw INTEGER, TagName VARCHAR(64) COLLATE NOCASE);

-- Templates of the block types a MelraTix import uses (DeviceType 'MelraTix', block named by the controller's
-- maker): one analog parameter each, so that importing a machine creates its tags.
INSERT INTO pBlockTypeCfg (DeviceType, BlockTypeName, ParaName, ParaTable, Address, Description) VALUES
  ('MelraTix', 'ZENRONEX', 'ZENRONEX_SpinLoad', 'pParaAnalog', 'SpinLoad', 'Spindle load'),
  ('MelraTix', 'HEID', 'HEID_SpinLoad', 'pParaAnalog', 'SpinLoad', 'Spindle load'),
  ('MelraTix', 'MIT', 'MIT_SpinLoad', 'pParaAnalog', 'SpinLoad', 'Spindle load'),
  ('MelraTix', 'SIEMENS', 'SIEMENS_SpinLoad', 'pParaAnalog', 'SpinLoad', 'Spindle load');

INSERT INTO pParaAnalog (DeviceType, BlockType, ParaName, Description, Address, ScanType, ConversionCode, StartBit,
  [Length], ScalingType, ScalingFactor1, ScalingFactor2, SignalReverse, ReadOnly, [Value], SpanHigh, SpanLow,
  OutputHigh, OutputLow, EngUnit, IntDspFmt, FraDspFmt, ReservedInt1, ReservedInt2, ReservedText1, ReservedText2,
  ArrayItemNumber, OverView)
  SELECT DeviceType, BlockTypeName, ParaName, Description, Address, 1, 0, 0, 16, 0, 1.0, 0.0, 0, 1, 0.0, '100', '0',
    '100', '0', '%', 4, 2, 0, 0, '', '', 0, 1
  FROM pBlockTypeCfg WHERE DeviceType = 'MelraTix';
