/*
 * Plain data classes whose public properties carry the values of table records: projects, nodes,
 * comports, devices, blocks, parameters and tags. Several of them repeat integer fields ending in
 * Idbw, such as ProjIdbw and DeviceIdbw. ObjectExtensions fills them by matching dictionary keys
 * to property names regardless of case. That is why each class needs a public parameterless
 * constructor, and why property names must equal the key names apart from case. Classes with
 * constructors start from fixed defaults, which stay for any key a record lacks; the others start
 * with null strings, zero numbers and false flags. Three classes name their table through
 * DBTableNameAttribute.
 */
using System;

namespace DatabaseManager
{
    /// <summary>
    /// Has exactly the properties of ParaAnalogVo, with the same names and types, but no table
    /// attribute and no constructor. Every string therefore starts null and every number zero until
    /// something sets it.
    /// </summary>
    public class AnalogVo
    {
        public string DeviceType { get; set; }
        public string BlockType { get; set; }
        public string ParaName { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public int ScanType { get; set; }
        public int ConversionCode { get; set; }
        public int StartBit { get; set; }
        public int Length { get; set; }
        public int ScalingType { get; set; }
        public double ScalingFactor1 { get; set; }
        public double ScalingFactor2 { get; set; }
        public bool SignalReverse { get; set; }
        public bool ReadOnly { get; set; }
        public double Value { get; set; }
        /// <summary>
        /// The four span and output values are strings here and in ParaAnalogVo but doubles in
        /// TAnalogVo, so copying them across needs a parse.
        /// </summary>
        public string SpanHigh { get; set; }
        public string SpanLow { get; set; }
        public string OutputHigh { get; set; }
        public string OutputLow { get; set; }
        public string EngUnit { get; set; }
        public int IntDspFmt { get; set; }
        public int FraDspFmt { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ArrayItemNumber { get; set; }
        public bool OverView { get; set; }
    }
    /// <summary>
    /// Holds a TagName with its BlockTypeName and the ProjNodeIdbw and DeviceIdbw it belongs under.
    /// It has no constructor, so both strings start null.
    /// </summary>
    public class BlockCfgVo
    {
        public int ProjNodeIdbw { get; set; }
        public string TagName { get; set; }
        public string BlockTypeName { get; set; }
        public int DeviceIdbw { get; set; }
    }
    /// <summary>
    /// ParaTable is a plain string. Nothing in this code ties it to the DBTableName values
    /// pParaAnalog, pParaDiscrete or pParaText, so any such match is left to the code that reads
    /// it. All six strings start null.
    /// </summary>
    public class BlockTypeCfgVo
    {
        public string DeviceType { get; set; }
        public string BlockTypeName { get; set; }
        public string ParaName { get; set; }
        public string ParaTable { get; set; }
        public string Address { get; set; }
        public string Description { get; set; }
    }
    /// <summary>
    /// Holds one comport's serial, timing, retry and OPC settings. The constructor leaves ProjIdbw,
    /// ProjNodeIdbw, ComportIdbw, ComportNbr and both RTS delay fields at zero and InterfaceName
    /// null, so those must come from the record.
    /// </summary>
    public class ComportVo
    {
        public int ProjIdbw { get; set; }
        public int ProjNodeIdbw { get; set; }
        public int ComportIdbw { get; set; }
        public string InterfaceName { get; set; }
        public int ComportNbr { get; set; }
        public string Description { get; set; }
        public bool Available { get; set; }
        public int BaudRate { get; set; }
        public int DataBit { get; set; }
        public int StopBit { get; set; }
        public int Parity { get; set; }
        public int ScanTime { get; set; }
        public int TimeOut { get; set; }
        public int RetryCount { get; set; }
        public int AutoRecoverTime { get; set; }
        public bool HandShakeRts { get; set; }
        public bool HandShakeDtr { get; set; }
        public int RtsDelayAfterOn { get; set; }
        /// <summary>
        /// The property is spelled RtsDalayBeforeOff. A record key fills it only if it has the same
        /// letters, since matching ignores case but not spelling.
        /// </summary>
        public int RtsDalayBeforeOff { get; set; }
        public string OPCServer { get; set; }
        public string OPCServerType { get; set; }
        public int PortData1 { get; set; }
        public int PortData2 { get; set; }
        public int PortData3 { get; set; }
        public int PortData4 { get; set; }
        public string PortText1 { get; set; }
        public string PortText2 { get; set; }
        /// <summary>
        /// Starts true through the constructor, like DeviceVo.Expand. NodeVo's lower-case flags
        /// have no constructor and start false.
        /// </summary>
        public bool Expand { get; set; }

        /// <summary>
        /// Defaults are BaudRate 9600, DataBit 8, StopBit 1, Parity 0, ScanTime and TimeOut 1000,
        /// RetryCount 3, AutoRecoverTime 60, both handshakes on and OPCServerType "Local". A record
        /// filled by ToValueObject overwrites only the properties it has keys for; the rest keep
        /// these values.
        /// </summary>
        public ComportVo()
        {
            Description = "";
            Available = true;
            BaudRate = 9600;
            DataBit = 8;
            StopBit = 1;
            Parity = 0;
            ScanTime = 1000;
            TimeOut = 1000;
            RetryCount = 3;
            AutoRecoverTime = 60;
            HandShakeRts = true;
            HandShakeDtr = true;
            OPCServer = "";
            OPCServerType = "Local";
            PortData1 = 0;
            PortData2 = 0;
            PortData3 = 0;
            PortData4 = 0;
            PortText1 = "";
            PortText2 = "";
            Expand = true;
        }

    }

    /// <summary>
    /// 用以標註 Table 的名稱
    /// </summary>
    public class DBTableNameAttribute : Attribute
    {
        /// <summary>
        /// The class declares no AttributeUsage, so the defaults apply. It can be placed on any
        /// target, only once per target, and is inherited by subclasses of a marked class.
        /// </summary>
        private string tableName;

        /// <summary>
        /// Stores the name exactly as given with no check, so a null name is returned unchanged by
        /// TableName.
        /// </summary>
        public DBTableNameAttribute(string tableName)
        {
            this.tableName = tableName;
        }

        /// <summary>
        /// Virtual, so a derived attribute could compute the name rather than return the stored
        /// field. ParaAnalogVo, ParaDiscreteVo and ParaTextVo use this base attribute directly.
        /// </summary>
        public virtual string TableName
        {
            get
            {
                return tableName;
            }
        }

    }

    /// <summary>
    /// Holds a device's extra numeric and text slots under ProjNodeIdbw, ComportIdbw and
    /// DeviceIdbw. Unlike DeviceVo it has eight text slots and no name, type, description or Expand
    /// flag.
    /// </summary>
    public class DeviceAVo
    {
        public int ProjNodeIdbw { get; set; }
        public int ComportIdbw { get; set; }
        public int DeviceIdbw { get; set; }
        public int ComportNbr { get; set; }
        public int UnitNumber { get; set; }
        public int DeviceData1 { get; set; }
        public int DeviceData2 { get; set; }
        public int DeviceData3 { get; set; }
        public int DeviceData4 { get; set; }
        public string DeviceText1 { get; set; }
        public string DeviceText2 { get; set; }
        public string DeviceText3 { get; set; }
        public string DeviceText4 { get; set; }
        public string DeviceText5 { get; set; }
        public string DeviceText6 { get; set; }
        public string DeviceText7 { get; set; }
        public string DeviceText8 { get; set; }

        /// <summary>
        /// Sets only the data and text slots. The three Idbw fields, ComportNbr and UnitNumber stay
        /// zero when a record lacks them, and that zero cannot be told apart from a stored zero.
        /// </summary>
        public DeviceAVo()
        {
            DeviceData1 = 0;
            DeviceData2 = 0;
            DeviceData3 = 0;
            DeviceData4 = 0;
            DeviceText1 = string.Empty;
            DeviceText2 = string.Empty;
            DeviceText3 = string.Empty;
            DeviceText4 = string.Empty;
            DeviceText5 = string.Empty;
            DeviceText6 = string.Empty;
            DeviceText7 = string.Empty;
            DeviceText8 = string.Empty;
        }
    }

    /// <summary>
    /// Holds one device with its comport links, type and two data texts. Unlike DeviceAVo it
    /// carries only DeviceText1 and DeviceText2.
    /// </summary>
    public class DeviceVo
    {
        public int ProjIdbw { get; set; }
        public int ProjNodeIdbw { get; set; }
        public int ComportIdbw { get; set; }
        public int DeviceIdbw { get; set; }
        public string DeviceName { get; set; }
        public int ComportNbr { get; set; }
        public string Description { get; set; }
        public int UnitNumber { get; set; }
        public string DeviceType { get; set; }
        public int SubType { get; set; }
        public int DeviceData1 { get; set; }
        public int DeviceData2 { get; set; }
        public int DeviceData3 { get; set; }
        public int DeviceData4 { get; set; }
        public string DeviceText1 { get; set; }
        public string DeviceText2 { get; set; }
        public bool Expand { get; set; }

        /// <summary>
        /// DeviceName is not set here and starts null. The Idbw fields and ComportNbr start zero,
        /// and Description, DeviceType and both texts start empty.
        /// </summary>
        public DeviceVo()
        {
            Description = "";
            UnitNumber = 0;
            DeviceType = "";
            SubType = 0;
            DeviceData1 = 0;
            DeviceData2 = 0;
            DeviceData3 = 0;
            DeviceData4 = 0;
            DeviceText1 = "";
            DeviceText2 = "";
            Expand = true;
        }
    }

    /// <summary>
    /// Has the same property set as ParaDiscreteVo but none of its defaults, so every string starts
    /// null. Value is a double here, while TDiscreteVo keeps it as an int.
    /// </summary>
    public class DiscreteVo
    {
        public string DeviceType { get; set; }
        public string BlockType { get; set; }
        public string ParaName { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public int ScanType { get; set; }
        public int ConversionCode { get; set; }
        public int StartBit { get; set; }
        public int Length { get; set; }
        public bool ReadOnly { get; set; }
        public double Value { get; set; }
        public bool SignalReverse { get; set; }
        /// <summary>
        /// State_0 through State_7 are eight separate properties, so each is filled from its own
        /// key by name rather than from one list.
        /// </summary>
        public string State_0 { get; set; }
        public string State_1 { get; set; }
        public string State_2 { get; set; }
        public string State_3 { get; set; }
        public string State_4 { get; set; }
        public string State_5 { get; set; }
        public string State_6 { get; set; }
        public string State_7 { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ArrayItemNumber { get; set; }
        public bool OverView { get; set; }
    }
    /// <summary>
    /// Has no constructor, so strings start null, ints zero and flags false. The four expand flags
    /// are lower-case, yet keys such as Expand still fill them because ToValueObject ignores case.
    /// </summary>
    public class NodeVo
    {
        public int ProjIdbw { get; set; }
        public int ProjNodeIdbw { get; set; }
        public string NodeName { get; set; }
        public string NodeDesc { get; set; }
        public string Address { get; set; }
        public int PortNbr1 { get; set; }
        public int PortNbr2 { get; set; }
        public int NodeTimeOut { get; set; }
        public string AccessSecurityCode { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
        public bool expand { get; set; }
        public bool expandAcc { get; set; }
        public bool expandCalc { get; set; }
        public bool expandConst { get; set; }
        /// <summary>
        /// Kept as one string; nothing in this class splits it into separate addresses.
        /// </summary>
        public string IPList { get; set; }

    }

    /// <summary>
    /// Names its table pParaAnalog through DBTableNameAttribute, which callers can read by
    /// reflection; the class itself performs no lookup.
    /// </summary>
    [DBTableName("pParaAnalog")]
    public class ParaAnalogVo
    {
        public string DeviceType { get; set; }
        public string BlockType { get; set; }
        public string ParaName { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public int ScanType { get; set; }
        public int ConversionCode { get; set; }
        public int StartBit { get; set; }
        public int Length { get; set; }
        public int ScalingType { get; set; }
        public double ScalingFactor1 { get; set; }
        public double ScalingFactor2 { get; set; }
        public bool SignalReverse { get; set; }
        public bool ReadOnly { get; set; }
        public double Value { get; set; }
        public string SpanHigh { get; set; }
        public string SpanLow { get; set; }
        public string OutputHigh { get; set; }
        public string OutputLow { get; set; }
        public string EngUnit { get; set; }
        public int IntDspFmt { get; set; }
        public int FraDspFmt { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ArrayItemNumber { get; set; }
        public bool OverView { get; set; }

        /// <summary>
        /// Every string starts empty except ReservedText1 and ReservedText2, which are set to null.
        /// A record lacking those two keys therefore leaves null where the other strings would hold
        /// empty text.
        /// </summary>
        public ParaAnalogVo()
        {
            DeviceType = "";
            BlockType = "";
            ParaName = "";
            Description = "";
            Address = "";
            ScanType = 0;
            ConversionCode = 0;
            StartBit = 0;
            Length = 0;
            ScalingType = 0;
            ScalingFactor1 = 0;
            ScalingFactor2 = 0;
            SignalReverse = false;
            ReadOnly = false;
            Value = 0;
            SpanHigh = "";
            SpanLow = "";
            OutputHigh = "";
            OutputLow = "";
            EngUnit = "";
            IntDspFmt = 0;
            FraDspFmt = 0;
            ReservedInt1 = 0;
            ReservedInt2 = 0;
            ReservedText1 = null;
            ReservedText2 = null;
            ArrayItemNumber = 0;
            OverView = false;
        }
    }

    /// <summary>
    /// Names its table pParaDiscrete. Its properties match DiscreteVo one for one, so both can be
    /// filled from the same dictionary.
    /// </summary>
    [DBTableName("pParaDiscrete")]
    public class ParaDiscreteVo
    {
        public string DeviceType { get; set; }
        public string BlockType { get; set; }
        public string ParaName { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public int ScanType { get; set; }
        public int ConversionCode { get; set; }
        public int StartBit { get; set; }
        public int Length { get; set; }
        public bool ReadOnly { get; set; }
        public double Value { get; set; }
        public bool SignalReverse { get; set; }
        public string State_0 { get; set; }
        public string State_1 { get; set; }
        public string State_2 { get; set; }
        public string State_3 { get; set; }
        public string State_4 { get; set; }
        public string State_5 { get; set; }
        public string State_6 { get; set; }
        public string State_7 { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ArrayItemNumber { get; set; }
        public bool OverView { get; set; }

        /// <summary>
        /// Follows the same pattern as ParaAnalogVo: all eight State texts and the other strings
        /// start empty, while ReservedText1 and ReservedText2 start null.
        /// </summary>
        public ParaDiscreteVo()
        {
            DeviceType = "";
            BlockType = "";
            ParaName = "";
            Description = "";
            Address = "";
            ScanType = 0;
            ConversionCode = 0;
            StartBit = 0;
            Length = 0;
            ReadOnly = false;
            Value = 0;
            SignalReverse = false;
            State_0 = "";
            State_1 = "";
            State_2 = "";
            State_3 = "";
            State_4 = "";
            State_5 = "";
            State_6 = "";
            State_7 = "";
            ReservedInt1 = 0;
            ReservedInt2 = 0;
            ReservedText1 = null;
            ReservedText2 = null;
            ArrayItemNumber = 0;
            OverView = false;

        }
    }

    /// <summary>
    /// Has only four strings, with ParaType held as text, and no constructor, so each starts null.
    /// </summary>
    public class ParamVo
    {
        public string ParaName { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public string ParaType { get; set; }
    }

    /// <summary>
    /// Names its table pParaText. As in TextVo, Value is a string and TextLen an int.
    /// </summary>
    [DBTableName("pParaText")]
    public class ParaTextVo
    {
        public string DeviceType { get; set; }
        public string BlockType { get; set; }
        public string ParaName { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public int ScanType { get; set; }
        public int ConversionCode { get; set; }
        public int TextLen { get; set; }
        public bool ReadOnly { get; set; }
        public string Value { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ArrayItemNumber { get; set; }
        public bool OverView { get; set; }

        /// <summary>
        /// Value starts as empty text, while ReservedText1 and ReservedText2 start null, matching
        /// the other two Para classes.
        /// </summary>
        public ParaTextVo()
        {
            DeviceType = "";
            BlockType = "";
            ParaName = "";
            Description = "";
            Address = "";
            ScanType = 0;
            ConversionCode = 0;
            TextLen = 0;
            ReadOnly = false;
            Value = "";
            ReservedInt1 = 0;
            ReservedInt2 = 0;
            ReservedText1 = null;
            ReservedText2 = null;
            ArrayItemNumber = 0;
            OverView = false;
        }
    }
    /// <summary>
    /// Has no constructor, so ProjPort, ProjTimeOut and the reserved ints start at zero and every
    /// string starts null until set.
    /// </summary>
    public class ProjectVo
    {
        public int ProjIdbw { get; set; }
        public string ProjName { get; set; }
        public string ProjDesc { get; set; }
        public string ProjPath { get; set; }
        public string ProjIP { get; set; }
        public int ProjPort { get; set; }
        public int ProjTimeOut { get; set; }
        public string AccessSecurityCode { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
    }

    /// <summary>
    /// Holds one Section, Key and Value entry with Enable and TakeProjDefault flags, stored under
    /// both ProjIdbw and ProjNodeIdbw. Both flags start false.
    /// </summary>
    public class SystemVo
    {
        public int ProjIdbw { get; set; }
        public int ProjNodeIdbw { get; set; }
        public string Section { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public bool Enable { get; set; }
        public bool TakeProjDefault { get; set; }
    }

    /// <summary>
    /// Carries every Idbw field from ProjIdbw down to TagIdbw, plus the tag's name and a TagType
    /// string. It has no constructor.
    /// </summary>
    public class TagVo
    {
        public int ProjIdbw { get; set; }
        public int ProjNodeIdbw { get; set; }
        public int ComportIdbw { get; set; }
        public int DeviceIdbw { get; set; }
        public int TagIdbw { get; set; }
        public string TagName { get; set; }
        public string TagType { get; set; }
    }

    /// <summary>
    /// Unlike AnalogVo, its spans and outputs are doubles. It adds logging, security, KeepPrevVal
    /// and ten UserDefined fields, and UserDefinedInt1 to UserDefinedInt5 are declared double.
    /// </summary>
    public class TAnalogVo
    {
        public int ProjNodeIdbw { get; set; }
        public string TagName { get; set; }
        public string Description { get; set; }
        public int ScanType { get; set; }
        public string ParaName { get; set; }
        public int DeviceIdbw { get; set; }
        public string Address { get; set; }
        public int ConversionCode { get; set; }
        public int StartBit { get; set; }
        public int Length { get; set; }
        public bool SignalReverse { get; set; }
        public int ScalingType { get; set; }
        public double ScalingFactor1 { get; set; }
        public double ScalingFactor2 { get; set; }
        public bool Datalog { get; set; }
        public double DataLogDB { get; set; }
        public bool ChangeLog { get; set; }
        public bool ReadOnly { get; set; }
        public bool KeepPrevVal { get; set; }
        public double Value { get; set; }
        public int SecurityArea { get; set; }
        public int SecurityLevel { get; set; }
        public double SpanHigh { get; set; }
        public double SpanLow { get; set; }
        public double OutputHigh { get; set; }
        public double OutputLow { get; set; }
        public string EngUnit { get; set; }
        public int IntDspFmt { get; set; }
        public int FraDspFmt { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ArrayItemNumber { get; set; }
        public double UserDefinedInt1 { get; set; }
        public double UserDefinedInt2 { get; set; }
        public double UserDefinedInt3 { get; set; }
        public double UserDefinedInt4 { get; set; }
        public double UserDefinedInt5 { get; set; }
        public string UserDefinedText1 { get; set; }
        public string UserDefinedText2 { get; set; }
        public string UserDefinedText3 { get; set; }
        public string UserDefinedText4 { get; set; }
        public string UserDefinedText5 { get; set; }

        /// <summary>
        /// Defaults are ScanType 1, Length 16, ScalingFactor1 1, ScalingFactor2 0, ChangeLog on,
        /// SpanHigh and OutputHigh 100 with both lows 0, IntDspFmt 4 and FraDspFmt 2. ReservedText1
        /// and ReservedText2 start empty here, not null as in the Para classes. ProjNodeIdbw,
        /// TagName, ParaName and DeviceIdbw are left unset, so both names start null.
        /// </summary>
        public TAnalogVo()
        {
            Description = "";
            ScanType = 1;
            Address = "";
            ConversionCode = 0;
            StartBit = 0;
            Length = 16;
            SignalReverse = false;
            ScalingType = 0;
            ScalingFactor1 = 1;
            ScalingFactor2 = 0;
            Datalog = false;
            DataLogDB = 0;
            ChangeLog = true;
            ReadOnly = false;
            KeepPrevVal = false;
            Value = 0;
            SecurityArea = 0;
            SecurityLevel = 0;
            SpanHigh = 100;
            SpanLow = 0;
            OutputHigh = 100;
            OutputLow = 0;
            EngUnit = "";
            IntDspFmt = 4;
            FraDspFmt = 2;
            ReservedInt1 = 0;
            ReservedInt2 = 0;
            ReservedText1 = "";
            ReservedText2 = "";
            ArrayItemNumber = 0;
            UserDefinedInt1 = 0;
            UserDefinedInt2 = 0;
            UserDefinedInt3 = 0;
            UserDefinedInt4 = 0;
            UserDefinedInt5 = 0;
            UserDefinedText1 = "";
            UserDefinedText2 = "";
            UserDefinedText3 = "";
            UserDefinedText4 = "";
            UserDefinedText5 = "";
        }
    }

    /// <summary>
    /// The discrete counterpart of TAnalogVo: it drops the scaling, span, unit and display fields
    /// and adds eight State texts. Value is an int here.
    /// </summary>
    public class TDiscreteVo
    {
        public int ProjNodeIdbw { get; set; }
        public string TagName { get; set; }
        public string Description { get; set; }
        public int ScanType { get; set; }
        public string ParaName { get; set; }
        public int DeviceIdbw { get; set; }
        public string Address { get; set; }
        public int ConversionCode { get; set; }
        public int StartBit { get; set; }
        public int Length { get; set; }
        public bool SignalReverse { get; set; }
        public bool Datalog { get; set; }
        public double DataLogDB { get; set; }
        public bool ChangeLog { get; set; }
        public bool ReadOnly { get; set; }
        public bool KeepPrevVal { get; set; }
        public int Value { get; set; }
        public int SecurityArea { get; set; }
        public int SecurityLevel { get; set; }
        public string State_0 { get; set; }
        public string State_1 { get; set; }
        public string State_2 { get; set; }
        public string State_3 { get; set; }
        public string State_4 { get; set; }
        public string State_5 { get; set; }
        public string State_6 { get; set; }
        public string State_7 { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ArrayItemNumber { get; set; }
        public double UserDefinedInt1 { get; set; }
        public double UserDefinedInt2 { get; set; }
        public double UserDefinedInt3 { get; set; }
        public double UserDefinedInt4 { get; set; }
        public double UserDefinedInt5 { get; set; }
        public string UserDefinedText1 { get; set; }
        public string UserDefinedText2 { get; set; }
        public string UserDefinedText3 { get; set; }
        public string UserDefinedText4 { get; set; }
        public string UserDefinedText5 { get; set; }

        /// <summary>
        /// Uses the same defaults as TAnalogVo wherever their fields overlap, except that Length
        /// starts at 1 instead of 16. ProjNodeIdbw, TagName, ParaName and DeviceIdbw again stay
        /// unset.
        /// </summary>
        public TDiscreteVo()
        {
            Description = "";
            ScanType = 1;
            Address = "";
            ConversionCode = 0;
            StartBit = 0;
            Length = 1;
            SignalReverse = false;
            Datalog = false;
            DataLogDB = 0;
            ChangeLog = true;
            ReadOnly = false;
            KeepPrevVal = false;
            Value = 0;
            SecurityArea = 0;
            SecurityLevel = 0;
            State_0 = "";
            State_1 = "";
            State_2 = "";
            State_3 = "";
            State_4 = "";
            State_5 = "";
            State_6 = "";
            State_7 = "";
            ReservedInt1 = 0;
            ReservedInt2 = 0;
            ReservedText1 = "";
            ReservedText2 = "";
            ArrayItemNumber = 0;
            UserDefinedInt1 = 0;
            UserDefinedInt2 = 0;
            UserDefinedInt3 = 0;
            UserDefinedInt4 = 0;
            UserDefinedInt5 = 0;
            UserDefinedText1 = "";
            UserDefinedText2 = "";
            UserDefinedText3 = "";
            UserDefinedText4 = "";
            UserDefinedText5 = "";

        }
    }

    /// <summary>
    /// Has the same properties as ParaTextVo without the table name or defaults, so Value starts
    /// null here rather than empty.
    /// </summary>
    public class TextVo
    {
        public string DeviceType { get; set; }
        public string BlockType { get; set; }
        public string ParaName { get; set; }
        public string Description { get; set; }
        public string Address { get; set; }
        public int ScanType { get; set; }
        public int ConversionCode { get; set; }
        public int TextLen { get; set; }
        public bool ReadOnly { get; set; }
        public string Value { get; set; }
        public int ReservedInt1 { get; set; }
        public int ReservedInt2 { get; set; }
        public string ReservedText1 { get; set; }
        public string ReservedText2 { get; set; }
        public int ArrayItemNumber { get; set; }
        public bool OverView { get; set; }
    }
}
