-- Configuration database of a SCADA node, as BwCfgDao reads and writes it (SQLite form of the node's Access
-- database). Column names follow the Vo classes; types are the ones the SQLite ODBC driver hands back as the
-- Vo property types (INTEGER -> int, BIT -> bool, DOUBLE -> double, VARCHAR -> string).

CREATE TABLE pProject (
  ProjIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjName VARCHAR(64), ProjDesc VARCHAR(255), ProjPath VARCHAR(255),
  ProjIP VARCHAR(64), ProjPort INTEGER, ProjTimeOut INTEGER, AccessSecurityCode VARCHAR(64),
  ReservedText1 VARCHAR(255), ReservedText2 VARCHAR(255), ReservedInt1 INTEGER, ReservedInt2 INTEGER);

CREATE TABLE pNode (
  ProjNodeIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjIdbw INTEGER, NodeName VARCHAR(64), NodeDesc VARCHAR(255),
  Address VARCHAR(64), PortNbr1 INTEGER, PortNbr2 INTEGER, NodeTimeOut INTEGER, AccessSecurityCode VARCHAR(64),
  ReservedText1 VARCHAR(255), ReservedText2 VARCHAR(255), ReservedInt1 INTEGER, ReservedInt2 INTEGER,
  expand BIT, expandAcc BIT, expandCalc BIT, expandConst BIT, IPList VARCHAR(255));

CREATE TABLE pComport (
  ComportIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjIdbw INTEGER, ProjNodeIdbw INTEGER, InterfaceName VARCHAR(64),
  ComportNbr INTEGER, Description VARCHAR(255), Available BIT, BaudRate INTEGER, DataBit INTEGER, StopBit INTEGER,
  Parity INTEGER, ScanTime INTEGER, TimeOut INTEGER, RetryCount INTEGER, AutoRecoverTime INTEGER,
  HandShakeRts BIT, HandShakeDtr BIT, RtsDelayAfterOn INTEGER, RtsDalayBeforeOff INTEGER, OPCServer VARCHAR(255),
  OPCServerType VARCHAR(64), PortData1 INTEGER, PortData2 INTEGER, PortData3 INTEGER, PortData4 INTEGER,
  PortText1 VARCHAR(255), PortText2 VARCHAR(255), expand BIT);

CREATE TABLE pDevice (
  DeviceIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjIdbw INTEGER, ProjNodeIdbw INTEGER, ComportIdbw INTEGER,
  DeviceName VARCHAR(64), ComportNbr INTEGER, Description VARCHAR(255), UnitNumber INTEGER, DeviceType VARCHAR(64),
  SubType INTEGER, DeviceData1 INTEGER, DeviceData2 INTEGER, DeviceData3 INTEGER, DeviceData4 INTEGER,
  DeviceText1 VARCHAR(255), DeviceText2 VARCHAR(255), expand BIT);

CREATE TABLE pDeviceA (
  ProjNodeIdbw INTEGER, ComportIdbw INTEGER, DeviceIdbw INTEGER, ComportNbr INTEGER, UnitNumber INTEGER,
  DeviceData1 INTEGER, DeviceData2 INTEGER, DeviceData3 INTEGER, DeviceData4 INTEGER,
  DeviceText1 VARCHAR(255), DeviceText2 VARCHAR(255), DeviceText3 VARCHAR(255), DeviceText4 VARCHAR(255),
  DeviceText5 VARCHAR(255), DeviceText6 VARCHAR(255), DeviceText7 VARCHAR(255), DeviceText8 VARCHAR(255));

CREATE TABLE pBlockTypeCfg (
  DeviceType VARCHAR(64), BlockTypeName VARCHAR(64), ParaName VARCHAR(64), ParaTable VARCHAR(64),
  Address VARCHAR(255), Description VARCHAR(255));

CREATE TABLE pBlockCfg (
  ProjNodeIdbw INTEGER, TagName VARCHAR(64), BlockTypeName VARCHAR(64), DeviceIdbw INTEGER, Offset INTEGER);

CREATE TABLE pTag (
  TagIdbw INTEGER PRIMARY KEY AUTOINCREMENT, ProjIdbw INTEGER, ProjNodeIdbw INTEGER, ComportIdbw INTEGER,
  DeviceIdbw INTEGER, TagName VARCHAR(64), TagType VARCHAR(8));

CREATE TABLE pParaAnalog (
  DeviceType VARCHAR(64), BlockType VARCHAR(64), ParaName VARCHAR(64), Description VARCHAR(255), Address VARCHAR(255),
  ScanType INTEGER, ConversionCode INTEGER, StartBit INTEGER, [Length] INTEGER, ScalingType INTEGER,
  ScalingFactor1 DOUBLE, ScalingFactor2 DOUBLE, SignalReverse BIT, ReadOnly BIT, [Value] DOUBLE,
  SpanHigh VARCHAR(32), SpanLow VARCHAR(32), OutputHigh VARCHAR(32), OutputLow VARCHAR(32), EngUnit VARCHAR(32),
  IntDspFmt INTEGER, FraDspFmt INTEGER, ReservedInt1 INTEGER, ReservedInt2 INTEGER,
  ReservedText1 VARCHAR(255), ReservedText2 VARCHAR(255), ArrayItemNumber INTEGER, OverView BIT);

CREATE TABLE pParaDiscrete (
  DeviceType VARCHAR(64), BlockType VARCHAR(64), ParaName VARCHAR(64), Description VARCHAR(255), Address VARCHAR(255),
  ScanType INTEGER, ConversionCode INTEGER, StartBit INTEGER, [Length] INTEGER, ReadOnly BIT, [Value] DOUBLE,
  SignalReverse BIT, State_0 VARCHAR(64), State_1 VARCHAR(64), State_2 VARCHAR(64), State_3 VARCHAR(64),
  State_4 VARCHAR(64), State_5 VARCHAR(64), State_6 VARCHAR(64), State_7 VARCHAR(64),
  ReservedInt1 INTEGER, ReservedInt2 INTEGER, ReservedText1 VARCHAR(255), ReservedText2 VARCHAR(255),
  ArrayItemNumber INTEGER, OverView BIT);

CREATE TABLE pParaText (
  DeviceType VARCHAR(64), BlockType VARCHAR(64), ParaName VARCHAR(64), Description VARCHAR(255), Address VARCHAR(255),
  ScanType INTEGER, ConversionCode INTEGER, TextLen INTEGER, ReadOnly BIT, [Value] VARCHAR(255),
  ReservedInt1 INTEGER, ReservedInt2 INTEGER, ReservedText1 VARCHAR(255), ReservedText2 VARCHAR(255),
  ArrayItemNumber INTEGER, OverView BIT);

CREATE TABLE tAnalog (
  ProjNodeIdbw INTEGER, TagName VARCHAR(64), Description VARCHAR(255), ScanType INTEGER, ParaName VARCHAR(64),
  DeviceIdbw INTEGER, Address VARCHAR(255), ConversionCode INTEGER, StartBit INTEGER, [Length] INTEGER,
  SignalReverse BIT, ScalingType INTEGER, ScalingFactor1 DOUBLE, ScalingFactor2 DOUBLE, Datalog BIT,
  DataLogDB DOUBLE, ChangeLog BIT, ReadOnly BIT, KeepPrevVal BIT, [Value] DOUBLE, SecurityArea INTEGER,
  SecurityLevel INTEGER, SpanHigh DOUBLE, SpanLow DOUBLE, OutputHigh DOUBLE, OutputLow DOUBLE, EngUnit VARCHAR(32),
  IntDspFmt INTEGER, FraDspFmt INTEGER, ReservedInt1 INTEGER, ReservedInt2 INTEGER, ReservedText1 VARCHAR(255),
  ReservedText2 VARCHAR(255), ArrayItemNumber INTEGER, UserDefinedInt1 DOUBLE, UserDefinedInt2 DOUBLE,
  UserDefinedInt3 DOUBLE, UserDefinedInt4 DOUBLE, UserDefinedInt5 DOUBLE, UserDefinedText1 VARCHAR(255),
  UserDefinedText2 VARCHAR(255), UserDefinedText3 VARCHAR(255), UserDefinedText4 VARCHAR(255),
  UserDefinedText5 VARCHAR(255));

CREATE TABLE tDiscrete (
  ProjNodeIdbw INTEGER, TagName VARCHAR(64), Description VARCHAR(255), ScanType INTEGER, ParaName VARCHAR(64),
  DeviceIdbw INTEGER, Address VARCHAR(255), ConversionCode INTEGER, StartBit INTEGER, [Length] INTEGER,
  SignalReverse BIT, Datalog BIT, DataLogDB DOUBLE, ChangeLog BIT, ReadOnly BIT, KeepPrevVal BIT, [Value] INTEGER,
  SecurityArea INTEGER, SecurityLevel INTEGER, State_0 VARCHAR(64), State_1 VARCHAR(64), State_2 VARCHAR(64),
  State_3 VARCHAR(64), State_4 VARCHAR(64), State_5 VARCHAR(64), State_6 VARCHAR(64), State_7 VARCHAR(64),
  ReservedInt1 INTEGER, ReservedInt2 INTEGER, ReservedText1 VARCHAR(255), ReservedText2 VARCHAR(255),
  ArrayItemNumber INTEGER, UserDefinedInt1 DOUBLE, UserDefinedInt2 DOUBLE, UserDefinedInt3 DOUBLE,
  UserDefinedInt4 DOUBLE, UserDefinedInt5 DOUBLE, UserDefinedText1 VARCHAR(255), UserDefinedText2 VARCHAR(255),
  UserDefinedText3 VARCHAR(255), UserDefinedText4 VARCHAR(255), UserDefinedText5 VARCHAR(255));

CREATE TABLE tText (
  ProjNodeIdbw INTEGER, TagName VARCHAR(64), Description VARCHAR(255), ScanType INTEGER, ParaName VARCHAR(64),
  DeviceIdbw INTEGER, Address VARCHAR(255), ConversionCode INTEGER, TextLen INTEGER, ChangeLog BIT, ReadOnly BIT,
  KeepPrevVal BIT, [Value] VARCHAR(255), SecurityArea INTEGER, SecurityLevel INTEGER, ReservedInt1 INTEGER,
  ReservedInt2 INTEGER, ReservedText1 VARCHAR(255), ReservedText2 VARCHAR(255), ArrayItemNumber INTEGER,
  UserDefinedInt1 DOUBLE, UserDefinedInt2 DOUBLE, UserDefinedInt3 DOUBLE, UserDefinedInt4 DOUBLE,
  UserDefinedInt5 DOUBLE, UserDefinedText1 VARCHAR(255), UserDefinedText2 VARCHAR(255),
  UserDefinedText3 VARCHAR(255), UserDefinedText4 VARCHAR(255), UserDefinedText5 VARCHAR(255));

CREATE TABLE pSystem (
  ProjIdbw INTEGER, ProjNodeIdbw INTEGER, [Section] VARCHAR(64), [Key] VARCHAR(64), [Value] VARCHAR(255),
  [Enable] BIT, TakeProjDefault BIT);

CREATE TABLE pAlarmAnalog (ProjNodeIdbw INTEGER, RefTagName VARCHAR(64));
CREATE TABLE pAlarmDiscrete (ProjNodeIdbw INTEGER, RefTagName VARCHAR(64));
CREATE TABLE pAlarmDiscrete2 (ProjNodeIdbw INTEGER, RefTagName VARCHAR(64));
CREATE TABLE pAlarmMDI (ProjNodeIdbw INTEGER, TagName VARCHAR(64));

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
