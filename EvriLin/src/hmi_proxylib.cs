using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO.Ports;
using System.Reflection;

namespace EvriLin
{
    /// <summary>
    /// For HMI Override DeserializeType();
    /// DeserializeType(), for new dll's Assembly; data is not change;
    /// </summary>
    [Serializable()]
    public class StructMsg : System.Runtime.Serialization.SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Assembly AssemblyA = System.Reflection.Assembly.GetExecutingAssembly();
            return (AssemblyA.GetType(typeName));
        }

        #region Structure

        #region Structure_For_Plc

        [Serializable()]
        public struct plc_status
        {
            public string   Addr;               //PLC Address
            public int      PlcStart;           //PLC Start Element No.
            public int      PlcEnd;             //PLC End Element No.
            public short    PlcType;            //TYPE: Byte, Short,Int,Bool,Float-Int,Double,String
            public byte[]   PlcDataB;           //Byte[] Data, if plc_addr.PlcType = Byte, then application gets byte[] Data !
            public Int16[]  PlcDataS;           //Short[] Data, same as above !
            public Int32[]  PlcDataI;           //Int[] Data, Same as above   !
            public Double[] PlcDataD;           //Float-Double[] Data, Same as above !
        }

        [Serializable()]
        public struct plc_status2
        {
            public string   Addr;               //PLC Address
            public int      PlcNumber;          //PLC Element No.
            public Int16     PlcType;            //TYPE: Byte, Short,Int,Bool,Float-Int,Double,String
            public Byte     PlcDataByte;        //Byte Data, if plc_addr.PlcType = Byte, then application gets byte Data !
            public Int16    PlcDataShort;       //Short Data, same as above !
            public Int32    PlcDataInt;         //Int Data, Same as above   !
            public Boolean  PlcDataBool;        //T/F ,Same as above
            public Double   PlcDataDouble;      //Float-Double Data, Same as above !
            public string   PlcDataString;      //Same as above
            public SByte    PlcDataSByte;       //Signed Byte Data,  if plc_addr.PlcType = Signed Byte, then application gets signed byte Data !
        }

        [Serializable()]
        public struct plc_status_bit
        {
            public string   Addr;               //PLC address, Ex: PLCR0100
            public bool     IsOn;               //T/F
        }

        [Serializable()]
        public struct plc_addr
        {
            public string   Addr;               //Addr
            public int[]    PlcStart;           //PLC Start Element No.
            public int[]    PlcEnd;             //PLC End Element No.
        }

        [Serializable()]
        public struct plc_addr2
        {
            public string   Addr;               //Addr
            public int[]    PlcStart;           //PLC Start Element No.
            public int[]    PlcEnd;             //PLC End Element No.
            public Int16[]  PlcType;            // PLC Type
        }

        [Serializable()]
        public struct plc_alarm
        {
            public string[] AlmMsg;             //Alarm Message
        }

        [Serializable()]
        public struct plc_ver
        {
            public string   Version;           //Version, Ex: Version : 0.1.8.5
            public string   Date;              //String format of starting date and time of production PLC Logic file
            public string   Designed;          //Name of Designed Engineer
        }

        #endregion

        #region Structure_For_Pitch_Error

        [Serializable()]
        public struct Pitch_all
        {
            public sbyte[] pitData;          // pitData[ii], ii=compensation index, normally pitData[0~250] totally 251 array
        }

        [Serializable()]
        public struct Pitch_single
        {
            public Int16 pitNum;              // compensation index
            public sbyte pitData;            // compensation data
        }

        #endregion

        #region Structure_For_Alarm

        /// <summary>
        /// This function gets the current alarm.
        /// </summary>
        [Serializable()]
        public struct alm_current
        {
            public bool IsAlarm;
            public int AlmCode;
            public string AlmMsg;
        }

        [Serializable()]
        public struct alm_current2
        {
            public bool IsAlarm;
            public string[] AlmClass;
            public string[] AlmCode;
            public string[] AlmMsg;
        }

        [Serializable()]
        public struct alm_current_heid
        {
            public bool IsAlarm;
            public int[] ErrNumber;
            public string[] ErrGroup;
            public string[] ErrClass;
            public string[] ErrMsg;
            public string[] ErrDescription;
        }

        /// <summary>
        /// This function gets the alarm history.
        /// </summary>
        [Serializable()]
        public struct alm_history
        {
            public int[] AlmCode;
            public string[] AlmDate;
            public string[] AlmMsg;
        }

        [Serializable()]
        public struct alm_history2
        {
            public string[] AlmClass;
            public string[] AlmCode;
            public string[] AlmDate;
            public string[] AlmMsg;
        }

        [Serializable()]
        public struct alm_history_heid
        {
            public Int32[] ErrNumber;
            public string[] ErrGroup;
            public string[] ErrClass;
            public string[] ErrMsg;
            public string[] ErrDescription;
            public string[] ErrDate;
        }

        [Serializable()]
        public struct msg_current
        {
            public bool IsMsg;
            public Int16 MsgCode;
            public string MsgText;
        }

        [Serializable()]
        public struct msg_history
        {
            public Int16[] MsgCode;
            public string[] MsgDate;
            public string[] MsgText;
        }

        /// <summary>
        /// This function gets cnc machine type (zenronex, mitsu, mazak, calleno, or heid) . 
        /// </summary>
        [Serializable()]
        public struct information
        {
            public Int16 Axes;              // Axes
            public string CncType;          // CNC Type: Zenronex or Mitsu or Mazak or Calleno or Heid
            public Int16 MaxAxes;           // total axes(including spindle)
            public string Series;           // CNC Series type 0i-D,30iB,31iA,32iA,6300,210...... secop , 31iB5.....
            public string Nc_Ver;           // NC ver: 形尼 ver.
            public string[] AxisName;       // AxisName[Axes] 
        }

        [Serializable()]
        public struct information_heid
        {
            public short Axes;              // Axes
            public string Model;            // CNC Model Number 
            public string Nc_Ver;           // NC ver: 形尼 ver.
            public string FCL;              // FCL ver. 
            public string Plc_Ver;          // PLC ver
            public string[] AxisName;       // AxisName[Axes] 
        }

        [Serializable()]
        public struct othercode
        {
            public int HCode;               //H code
            public int DCode;               //D code
            public int TCode;               //T code
            public int MCode;               //M code
            public int BCode;               //B code
            public int FCode;               //F code
            public int SCode;               //S code
        }

        [Serializable()]
        public struct feed_spindle
        {
            public double OvFeed;           //Feedrate override (%) 0-200%
            public double OvSpindle;        //Spindle override (%) 0-200%
            public double ActFeed;         //real-time feedrate at tool path (mm/min)
            public Int32 ActSpindle;        //real-time spindle rpm at tool path (round/min)
        }

        [Serializable()]
        public struct position
        {
            public string[] AxisName;       //AxisName[Axes] 
            public Int16 DecPoint;          //number of decimal places
            public string[] Unit;           //MM/Inch for linear axis ; Deg for Spindle
            public double[] Mach;           //machine coordinate -->Mach[Axes] 
            public double[] Abs;            //absolute coordinate/ -->Abs[Axes] 
            public double[] Rel;            //relative coordinate -->Rel[Axes] 
            public double[] Dist;           //distance to travel sent by user -->Dist[Axes] 
        }

        [Serializable()]
        public struct status
        {
            public string MainProg;         //name of main program being executed
            public string CurProg;          //name of current program being executed (main pgm or sub pgm)
            public int CurSeq;              //the line which curProgram execute now
            public string Mode;             // "EDIT" ,"MDI" , "AUTO"  , "IJOG" , "HWHEEL" , "JOG" , "HOME" , "RESTART"
            public string Status;           // "READY" ,"RUN" ,"FEED","HOLD", "STOP"  ,"RESET","ESTOP", "ALARM", "WAIT"
            public string Alarm;            // EMG(READY,ALARM,EMG)
            public string Emg;              // Emergency "STAR"(ready to reset from EMG)  "CLEAR"(can reset ESTOP immediately)  "INTERLOCK"(SAFETY)
            public string Motion;           // No tbInMotion  "cmIDLE" "cmBUSY_RAPID" "cmBUSY_SEARCH" "cmBUSY_LOAD" "cmBUSY_CUT" "cmWAIT" "cmWAIT_TOOL" "cmWAIT_MLK" "cmWAIT_PICK" "cmWAIT_PART"
        }

        [Serializable()]
        public struct time
        {
            public Int32[] Power;           //power on time      unit : sec
            public Int32[] Cutting;         //cutting time       unit : sec
            public Int32[] Cycle;           //cycle start time   unit : sec
            public Int32[] Operation;       //operation time(continue running time)   unit : sec
        }

        [Serializable()]
        public struct time_heid
        {
            public Int32[] MachineRunning;         //machine running time    unit : sec
            public Int32[] MachineUp;              //machine up time         unit : sec
            public Int32[] NcUp;                   //nc up time              unit : sec
            public Int32[] SpindleRunning;         //spindle running time    unit : sec
        }

        [Serializable()]
        public struct time_cnc
        {
            public Int16[] SystemTime;      //SystemTime[6]  -->  year,month,day,hour,minute,second(24 hrs)
        }

        [Serializable()]
        public struct spindle_load
        {
            public double SpLoad;           //spindle  load 0% ~ 120%
        }

        [Serializable()]
        public struct spindle_speed
        {
            public Int32 SpSpeed;           //spindle  rpm -9999~+9999
        }

        [Serializable()]
        public struct servo_load
        {
            public Int32[] ServoLoadPercent;   //servo axes load percent , 0 ~ 130% , ex:ServoLoadPercent[0]=90  -->axes 1 0ad=90%
            //  -1  means parameter error. all value equal to -1 , means some error occured
        }

        [Serializable()]
        public struct servo_speed
        {
            public Int32[] ServoSpd;           //servo axes speed , -9999 ~ +9999 , spindle if -9998=CW  +9998=CCW  +-9900=not stopped slowly yet  +-9800=ending not stopped yet
            //  -99999 means parameter error, that is,  all value equal to -99999, means  error occur
        }

        [Serializable()]
        public struct servo_current
        {
            public Int32[] AxisCurrent;        //servo axes current(amp) , 0 ~ 200 amp , ex:AxisCurrent[0]=90  --> axes 1 current =90amps
            //  -1  means parameter error so only current value, that is,  all AxisCurrent value = -1 , means  error
        }

        [Serializable()]
        public struct servo_temperature
        {
            public double[] AxisTemp;          //servo axes temperature C -250C ~ 250C ,ex:AxisTemp[0]=50 -->axes 1 temp=50C
            //  -99  means parameter error, so only current value, that is,  all AxisTemp value = -99 , means  error
        }

        [Serializable()]
        public struct spindle_temperature
        {
            public double Spindle_1_Temp;      //Spindle_1 temperature C -250C ~ 250C ; -99 means parameter error, so only current value
            public double Spindle_2_Temp;      //Spindle_2 temperature C -250C ~ 250C ; -99 means parameter error, so only current value 
        }
        #endregion

        #region Structure_For_Part_Counter

        [Serializable()]
        public struct part_count
        {
            public Int32 PartCount;             //part count , minimal unit = 1    -1 means fail, i.d.  it can't get PartCount
            // -1 & current=-1 mean fail,  no  "partcount" parameter exists
        }

        [Serializable()]
        public struct part_count2
        {
            public Int32 MachineNo;            // Machine Number
            public Int32 PartCount;            // part count , minimal unit = 1    -1 means fail, i.d.  it can't get PartCount
        }

        [Serializable()]
        public struct part_total
        {
            public Int32 PartTotal;            //total part count , minimal unit = 1    -1 means fail, i.d.  it can't get PartTotal
                                               //-1 & current=-1 mean fail,  no  "parttotal" or "presettotal"  parameter exists
        }

        [Serializable()]
        public struct part_required
        {
            public Int32 PartRequired;          //required part count , minimal unit = 1    -1 means fail, i.d.  it can't get PartRequired
                                                //			/ "partrequired" parameter , -1 & current=-1 mean fail, no  "partrequired" parameter exists
            
        }

        #endregion

        #region Structure_For_RelativeCoordinate

        [Serializable()]
        public struct relpos
        {
            public string AxisName;                //TotAxes -> AxisName
            public double PosValue;                // the distance that user want.
        }

        #endregion

        #region Structure_For_Offset

        [Serializable()]
        public struct offset_title
        {
            public string[] OffsetTitle;       //in simulation we got only two column of data "99999" and "99" !!!
        }

        [Serializable()]
        public struct total_count
        {
            public Int16 Count;                //total tables number
        }

        [Serializable()]
        public struct offset_all
        {
            public double[][] OffsetData;       //OffsetData[table_number][axes]  ex:OffsetData[0][2] = Offset of number 1, axes 3
        }

        [Serializable()]
        public struct offset_scope
        {
            public Int16 StartNumber;        //Offset Start Index
            public Int16 EndNumber;          //Offset End Index
            public double[][] OffsetData;    //OffsetData[table_number][axes]  ex:OffsetData[0][2] = Offset of number 1, axes 3
        }

        [Serializable()]
        public struct offset_single
        {
            public Int16 ofNumber;             //Offset Table Number
            public double[] OffsetData;        //Offset Number#1 ==> OffsetData[0]
        }

        #endregion

        #region Structure_For_Work_Coordinate

        [Serializable()]
        public struct work_coord_title
        {
            public string[] WorkCoordTitle;
        }

        [Serializable()]
        public struct work_coord_all
        {
            public string[] CoordName;
            public double[][] WorkCoord;
        }

        [Serializable()]
        public struct work_coord_scope
        {
            public Int16 StartNumber;
            public Int16 EndNumber;
            public string[] CoordName;
            public double[][] WorkCoord;
        }

        [Serializable()]
        public struct work_coord_single
        {
            public string CoordName;
            public double[] WorkCoord;
        }

        #endregion

        #region Structure_For_Preset_Table

        /// <summary>
        /// This function returns the preset table title.
        /// </summary>
        [Serializable()]
        public struct preset_title
        {
            public string PresetName;                   // preset table name
            public string[] PresetTitle;              //PresetTitle[0 ~ 1] only columns  "No."=99999   and "P9"=99 
        }

        [Serializable()]
        public struct preset_title2
        {
            public string PresetName;                   // preset table name
            public string[] PresetTitle;              //PresetTitle[0 ~ 1] only columns  "No."=99999   and "P9"=99 
            public string[] ColumnType;               // 99999, 99, "String"
        }

        /// <summary>
        /// This function returns the number of preset tables.
        /// </summary>
        [Serializable()]
        public struct preset_count
        {
            public string PresetName;                   // preset table name
            public Int16 Count;                       // Total PresetTable, current =4
        }

        /// <summary>
        /// This function returns all the preset data.
        /// </summary>
        [Serializable()]
        public struct preset_data
        {
            public string PresetName;                   // preset table name
            public string[][] Data;                   // Data[preset_num][column] Data[0][0]=10001 , Data[0][1]=100.000 Data[2][1]=200.000
        }

        /// <summary>
        /// This function get the total index number of this preset table.
        /// </summary>
        [Serializable()]
        public struct preset_data_max_index
        {
            public Int32 MaxIndex;                  // Total preset Index Number , current =3     ex:10001 10002 10003
            public string PresetName;                   // preset table name
        }

        [Serializable()]
        public struct preset_data_scope
        {
            public Int32 StartIndex;                 //Index Start Range
            public Int32 EndIndex;                   //Index End Range
            public string PresetName;                   // preset table name
            public string[][] Data;                   //Data[preset_num][column]  10001-->Data[0][0] , 10002-->Data[1][0] , etc
        }

        #endregion

        #region Structure_For_Tool_Table

        [Serializable()]
        public struct tool_title
        {
            public string[] ToolTitle;
        }

        [Serializable()]
        public struct tool_title2
        {
            public string[] ToolTitle;
            public string[] ColumnType;
        }

        [Serializable()]
        public struct tool_data
        {
            public string[][] Data;
        }

        [Serializable()]
        public struct tool_data_max_index
        {
            public Int32 MaxIndex;
        }

        [Serializable()]
        public struct tool_data_scope
        {
            public Int32 StartIndex;
            public Int32 EndIndex;
            public string[][] Data;
        }

        #endregion

        #region Structure_For_Parameter

        [Serializable()]
        public struct param_max
        {
            public Int32 MaxNumber;
        }

        [Serializable()]
        public struct param_search_number
        {
            public Int32 ParamStart;
            public Int32 ParamEnd;
        }

        [Serializable()]
        public struct param_data
        {
            public Int32 ParamNumber;
            public Int16 ParamType;
            public bool ParamMulti;
            public string[] ParamDataS;
            public Int32[] ParamDataI;
            public Double[] ParamDataD;
        }

        #endregion

        #region Structure_For_G-Code

        [Serializable()]
        public struct gcode
        {
            public string[] Gdata;              //Gdata[17] = 0, 0, 0, 2, 0, 1, 0, 0, 17, 0, 0, 0, 90, 0, 21, 0, 40 
        }

        #endregion
        
        #region Structure_For_PMC

        [Serializable()]
        public struct PMC_Title
        {
            public string mtb;               // MTB
            public string machine;           // machine name
            public string type;              // ex: M70/M700A
            public string prgno;             // port program number
            public string prgvers;           // PLC logic version
            public string prgdraw;           // PLC circuit version
            public string date;              // PLC logic date
            public string design;            // designed by
            public string written;           // written by
            public string remarks;           // remarks
        }

        #endregion

        #region Structure_For_Tool_Temp

        [Serializable()]
        public struct Toolmanage_Title
        {
            public string[] Title;              // Title[0]=.....  Title[1]=...... ,  Title[13]=.......
        }

        /// <summary>
        /// This function return tool temp data count.
        /// </summary>
        [Serializable()]
        public struct Toolmanage_ToolNo
        {
            public Int32 No;                     // total tools
        }

        [Serializable()]
        public struct Toolmanage_All
        {
            public Int32[] ToolNo;
            public string[] ToolType;
            public double[] CycleTime;    // second
            public double[] LifeTime;     // second
            public Int32[] FeedRate;
            public Int32[] SpindleSpeed;
            public string[] WorkMaterial;
            public string[] ToolMaterial;
            public double[] Diameter;
            public double[] ToolLength;
            public string[] Supplier;
            public string[] Contact;
            public string[] Telephone;
        }

        [Serializable()]
        public struct Toolmanage_Single
        {
            public Int32 Original_ToolNo;
            public Int32 ToolNo;
            public string ToolType;
            public double CycleTime;    // second
            public double LifeTime;     // second
            public Int32 FeedRate;
            public Int32 SpindleSpeed;
            public string WorkMaterial;
            public string ToolMaterial;
            public double Diameter;
            public double ToolLength;
            public string Supplier;
            public string Contact;
            public string Telephone;
        }

        [Serializable()]
        public struct Toolmanage_Single2
        {
            public Int32 Original_ToolNo;
            public Int32 ToolNo;
            public string ToolType;
            public double CycleTime;    // second
            public double LifeTime;     // second
            public Int32 PartCount;
            public Int32 LifePartCount;
            public Int32 FeedRate;
            public Int32 SpindleSpeed;
            public string WorkMaterial;
            public string ToolMaterial;
            public double Diameter;
            public double ToolLength;
            public string Supplier;
            public string Contact;
            public string Telephone;
        }

        [Serializable()]
        public struct Toolmanage_Single_Execute
        {
            public Int32 ToolNo;
            public double CycleTime;    // second
            public double LifeTime;     // second
            public Int32 PartCount;
            public Int32 LifePartCount;
        }

        [Serializable()]
        public struct Toolmanage_All_Time
        {
            public Int32[] ToolNo;
            public double[] CycleTime;    // second
            public double[] LifeTime;     // second
        }

        [Serializable()]
        public struct Toolmanage_All_CycleTime
        {
            public Int32[] ToolNo;
            public double[] CycleTime;    // second
        }

        [Serializable()]
        public struct Toolmanage_Single_Time
        {
            public Int32 ToolNo;
            public double CycleTime;    // second
            public double LifeTime;     // second            
        }

        [Serializable()]
        public struct Toolmanage_Single_CycleTime
        {
            public Int32 ToolNo;
            public double CycleTime;    // second          
        }

        [Serializable()]
        public struct Toolmanage_Single_PartCount
        {
            public Int32 ToolNo;
            public Int32 PartCount;
        }

        #endregion

        #region Structure_For_Maintenance

        [Serializable()]
        public struct Maint_Title
        {
            public string[] Title;              // Title[0]=.....  Title[1]=...... ,  Title[12]=.......
        }

        [Serializable()]
        public struct Maint_All
        {
            public string[] ItemName;
            public double[] UseTime;    // second
            public double[] LifeTime;   // second
            public string[] PlcNode;
            public string[] Spec;
            public string[] Supplier;
            public string[] Contact;
            public string[] Telephone;
        }

        [Serializable()]
        public struct Maint_Single
        {
            public string Original_ItemName;
            public string ItemName;
            public double UseTime;      // second
            public double LifeTime;     // second
            public string PlcNode;
            public string Spec;
            public string Supplier;
            public string Contact;
            public string Telephone;
        }

        [Serializable()]
        public struct Maint_All_Time
        {
            public string[] ItemName;
            public double[] UseTime;      // second
            public double[] LifeTime;     // second
        }

        [Serializable()]
        public struct Maint_Single_Time
        {
            public string ItemName;
            public double UseTime;      // second
            public double LifeTime;     // second
        }

        [Serializable()]
        public struct Maint_All_UseTime
        {
            public string[] ItemName;
            public double[] UseTime;      // second            
        }

        [Serializable()]
        public struct Maint_Single_UseTime
        {
            public string ItemName;
            public double UseTime;      // second
        }

        [Serializable()]
        public struct Maint_ItemName
        {
            public string Name;
        }
       
        #endregion

        #region Structure_For_Macro

        [Serializable()]
        public struct macro_variable
        {
            public Int32[][] Variable;          //Variable[120][11], ex: Variable[0][0]=100, Variable[0][1]=1000,........
        }

        [Serializable()]
        public struct macro_all
        {
            public Int32[] MacroNumber;           //MacroNumber[0]=500 ,MacroNumber[1]=501 , ........
            public Double[] MacroData;         //MacroData[0]=100.111, MacroData[1]=200.333....
        }

        [Serializable()]
        public struct macro_scope
        {
            public Int32 StartNumber;             // Start Index
            public Int32 EndNumber;               // End Index 
            public Int32[] MacroNumber;           //MacroNumber[0]=500 ,MacroNumber[1]=501 , ........
            public Double[] MacroData;         //MacroData[0]=100.111, MacroData[1]=200.333....
        }

        [Serializable()]
        public struct macro_single
        {
            public Int32 MacroNumber;           //  macro 500 ~ 700
            public Double MacroData;           //  macro data
        }

        #endregion

        #region Structure_For_Heid_Data

        [Serializable()]
        public struct Diagnosis_Data
        {
            public Int16 DiagNumber;             // Diagnosis number
            public string DiagValue;             // Diagnosis value
            public Int16 DiagType;               // Diagnosis type
            public string DiagName;              // Diagnosis name
            public Int16 DiagAxes;               // Diagnosis axes
        }

        [Serializable()]
        public struct pocket_title
        {
            public string[] PocketTitle;
        }

        [Serializable()]
        public struct pocket_title2
        {
            public string[] PocketTitle;
            public string[] ColumnType;
        }

        [Serializable()]
        public struct pocket_data
        {
            public string[][] Data;
        }

        [Serializable()]
        public struct pocket_data_max_index
        {
            public Int32 MaxIndex;
        }

        [Serializable()]
        public struct pocket_data_scope
        {
            public Int32 StartIndex;
            public Int32 EndIndex;
            public string[][] Data;
        }
        #endregion

        #region Structure_For_RS232

        [Serializable()]
        public struct RS232_Param
        {
            public bool IsOpen;
            public string TaskName;

            public string RS232_PortName;
            public Parity RS232_Parity;
            public Int32 RS232_DataBit;
            public StopBits RS232_StopBit;
            public Int32 RS232_BaudRate;
            public Handshake RS232_Handshake;

            public Int16 SerialType;             // read serail it thread type to dll for return data
            public bool IsOnCallbackEvent;

            public string EndText;
            public byte EndByte;

        }

        /// <summary>
        /// Return Data to HMI
        /// </summary>
        [Serializable()]
        public struct RS232_CheckReceived
        {
            public bool IsReceived;
        }

        [Serializable()]
        public struct RS232_Data
        {
            public Int16 SerialType;
            public string Text;
            public byte[] ArrayByte;
        }
        #endregion

        #region Structure_For_NI PCI-6034E

        [Serializable()]
        public struct NI9233_Param
        {
            public String PhysicalChannel;
            public Double MinimumValue;
            public Double MaximumValue;
            public Double Rate;
            public Int32 SamplesPerChannel;
            public Double[] Gain;
            public Double[] Offset;
        }

        [Serializable()]
        public struct NI9233_PhysicalChannels
        {
            public String[] Channels;
        }

        [Serializable()]
        public struct NI9233_SpectrumData
        {
            public DateTime[] Time;
            public Double[,] Samples;
        }

        [Serializable()]
        public struct NI9234_Accelerate_Data
        {
            public Double[][] Samples;
        }

        [Serializable()]
        public struct DI_Signal
        {
            public Int16 Status;
            public Boolean[] Signal;
        }
        #endregion

        #region Structure_For_Monitor

        [Serializable()]
        public struct Utilization
        {
            public string MachineName;
            public DateTime StDate;
            public DateTime EndDate;
            public int PartTotal;
            public int CycleTotal;
            public Double BusyTotal;
            public Double IdleTotal;
            public Double AlarmTotal;
            public Double OffTotal;
        }

        [Serializable()]
        public struct Utilization_List
        {
            public String MachineName;
            public DateTime StDate;
            public DateTime EndDate;
            public String[][] ListData;
        }

        [Serializable()]
        public struct Utilization_Today
        {
            public string[] MachineName;
            public int[] PartTotal;
            public int[] CycleTotal;
            public Double[] BusyTotal;
            public Double[] IdleTotal;
            public Double[] AlarmTotal;
            public Double[] OffTotal;
        }
        #endregion

        #region Structure_For_OpHis

        [Serializable()]
        public struct OpHis_Data
        {
            public UInt16 opNumber;
            public string opType;
            public string opData;
        }
        #endregion

        #region Structure_For_SkyManager
        [Serializable()]
        public struct SkyConn_status
        {
            public Int32[] MachineNo;
            public Int16[] Status;
        }

        [Serializable()]
        public struct SkyConn_status2
        {
            public Int32 MachineNo;
            public Int16 Status;
        }

        [Serializable()]
        public struct SkyConn_ip_port
        {
            public Int32[] MachineNo;
            public string[] MachineName;
            public string[] IP;
            public Int16[] Port;
            public string[] Manufacturer;
            public Int32[] PlugInPort;
        }

        [Serializable()]
        public struct SkyConn_ip_port2
        {
            public Int32 MachineNo;
            public string MachineName;
            public string IP;
            public Int16 Port;
            public string Manufacturer;
            public Int32 PlugInPort;
        }

        [Serializable()]
        public struct SkyNc_filename
        {
            public Int16 RetType;
            public Int32[] MachineNo;
            public string[] MainProg;
            public string[] SubProg;
        }

        [Serializable()]
        public struct SkyNc_filename2
        {
            public Int32 MachineNo;
            public string MainProg;
            public string SubProg;
        }

        [Serializable()]
        public struct Sky_images
        {
            public string[] MachineName;
            public string[] Manufacturer;
            public byte[][] MachineImages;
        }

        [Serializable()]
        public struct SkyException
        {
            public bool IsException;
            public string FunctionName;
            public string ExceptionMsg;
            public int ErrorCode;
        }
        #endregion

        #region Structure_For_Version
        [Serializable()]
        public struct SkyVersion
        {
            public float Version;
            public Int64 SerialNumber;
            public Int16 LicenseCount;
        }
        #endregion

        #region Structure_For_FTP/Memory_File_Processing

        /// <summary>
        /// Include Memory & Ftp
        /// </summary>
        [Serializable()]
        public struct file_path
        {
            public string SourceFile;
            public string DestFile;
        }

        [Serializable()]
        public struct file_path2
        {
            public string SourceFile;
            public string DestFile;
            public byte[] FileContent;
        }

        [Serializable()]
        public struct file_list
        {
            public string FolderPath;
            public string[][] DirList;
        }
        #endregion

        #region Structure_For_Syntech_NC

        /// <summary>
        /// This function get/set nc current pointer(cursor),For Syntech
        /// </summary>
        [Serializable()]
        public struct NcPointer
        {
            public Int32 BlkPointer;            //current pointer(cursor) Int32 (1 ~ NC file last!) 
        }

        /// <summary>
        /// This function get current blocks,For Syntech
        /// </summary>
        [Serializable()]
        public struct nc_current_block
        {
            public string[] Block;              // get 5 blocks          Block[0]  is before 2 blocks,
                                                // Block[1] is before 1 and one not!?!, Block[2] cur Block,  Block[3] is after !1 block, Block[4] is after blocks
        }

        #endregion

        #region Structure_List

        [Serializable()]
        public struct nc_freespace
        {
            public Int32 FreeSpace;             //free size, bytes
        }

        [Serializable()]
        public struct nc_list
        {
            public string FolderPath;
            public string[][] NcList;            // [0][0]---->8 chars only       [0][1]--->16 max chars only    ; [0~ NcList] index
        }

        [Serializable()]
        public struct nc_code
        {
            public string NcName;
            public string FolderPath;
            public string NcCode;             // NcCode string includes all gcode block
        }

        /// <summary>
        /// This function deletes a main program.
        /// </summary>
        [Serializable()]
        public struct NcName
        {
            public string FolderPath;
            public string Name;                 //delete main program name, eg: 770
        }

        [Serializable()]
        public struct NcFilePathName
        {
            public string FilePathName;         //eg: \PASS\MainProgFileName\CurProgram
        }

        /// <summary>
        /// This function get cnc image.
        /// </summary>
        [Serializable()]
        public struct Camera_Image
        {
            public byte[] CamImage;
        }

        [Serializable()]
        public struct Camera_Param
        {
            public Int32 VideoDevice;             //          camera device number.   for example , here is a CCD ,  there are only one device
            public Int32 VideoWidth;              //          camera image width .    for example ,  320 pixel
            public Int32 VideoHeight;             //          camera image height.    for example ,  240 pixel
        }

        [Serializable()]
        public struct Pwd
        {
            public string ConnectionKey;
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// for expose-function you can to use;
    /// </summary>
    public interface ProxyLib
    {
        #region Get-Set-And-Other-Function

        #region Structure_Function_For_Plc

        //Make sure Get_plc_addr() function has been set ArrStart[]&ArrEnd[] element 
        short GET_plc_status(ref StructMsg.plc_status R);

        //Make sure Get_plc_addr2() function has been set ArrStart[]&ArrEnd[] element 
        short GET_plc_status2(ref StructMsg.plc_status2[] R);

        //PLC signal, for specific R register, G register, D register and M register
        short GET_plc_status_bit(ref StructMsg.plc_status_bit R);

        //for write R register, D register and M register.
        short SET_plc_status(StructMsg.plc_status R);

        //for write (R0102~R0103, D0102~D0103, M0102~M1003)
        short SET_plc_status2(StructMsg.plc_status2[] R);

        short GET_plc_ver(ref StructMsg.plc_ver R);

        short GET_plc_addr(ref StructMsg.plc_addr R);

        short GET_plc_addr2(ref StructMsg.plc_addr2 R);
        #endregion

        #region Structure_Function_For_Alarm

        short GET_alm_current(ref StructMsg.alm_current R);

        short GET_alm_current2(ref StructMsg.alm_current2 R);

        short GET_alm_history(ref StructMsg.alm_history R);

        short GET_alm_history2(ref StructMsg.alm_history2 R);

        short GET_information(ref StructMsg.information R);

        short GET_status(ref StructMsg.status R);          // so importance , for check nc status , etc , about data returnvalue ,please read databook !!!

        short GET_time(ref StructMsg.time R);

        short GET_time_cnc(ref StructMsg.time_cnc R);

        short GET_position(ref StructMsg.position R);     // axis coordinate ,absolute coordinate....etc.

        short GET_gcode(ref StructMsg.gcode R);

        short GET_othercode(ref StructMsg.othercode R);

        short GET_feed_spindle(ref StructMsg.feed_spindle R);
        #endregion

        #region Structure_Function_For_Part_Counter

        short GET_part_count(ref StructMsg.part_count R);

        short GET_part_total(ref StructMsg.part_total R);

        short GET_part_required(ref StructMsg.part_required R);
        #endregion

        short SET_relpos(StructMsg.relpos R);

        #region Structure_For_Offset_Table

        short GET_offset_title(ref StructMsg.offset_title R);

        short GET_offset_count(ref StructMsg.total_count R);

        short GET_offset_all(ref StructMsg.offset_all R);     // sample : value[totalnumber][axes]=value[0][500][2]  is offsetnumber 0 at axis 2

        short GET_offset_scope(ref StructMsg.offset_scope R);

        short GET_offset_single(ref StructMsg.offset_single R);

        short SET_offset_all(StructMsg.offset_all R);

        short SET_offset_single(StructMsg.offset_single R);

        #endregion

        #region Structure_For_Preset_Table

        #region Structure_For_Work_Coordinate_System

        short GET_work_coord_title(ref StructMsg.work_coord_title R);

        short GET_work_coord_count(ref StructMsg.total_count R);

        short GET_work_coord_all(ref StructMsg.work_coord_all R);       // sample : value[totalnumber][axes]=value[0][500][2]  is work_coord number 0 at axis 2

        short GET_work_coord_scope(ref StructMsg.work_coord_scope R);

        short GET_work_coord_single(ref StructMsg.work_coord_single R);

        short SET_work_coord_all(StructMsg.work_coord_all R);

        short SET_work_coord_single(StructMsg.work_coord_single R);
        #endregion
        #endregion

        #region Structure_Function_For_Macro

        short GET_macro_variable(ref StructMsg.macro_variable R);

        short GET_macro_all(ref StructMsg.macro_all R);

        short GET_macro_scope(ref StructMsg.macro_scope R);

        short SET_macro_all(StructMsg.macro_all R);

        short GET_macro_single(ref StructMsg.macro_single R);

        short SET_macro_single(StructMsg.macro_single R);
        #endregion

        #region Structure_Function_For_NC

        short GET_nc_mem_list(ref StructMsg.nc_list R);

        short GET_nc_ftp_list(ref StructMsg.nc_list R);

        short GET_nc_mem_code(ref StructMsg.nc_code R);

        short GET_nc_ftp_code(ref StructMsg.nc_code R);

        short UPLOAD_nc_mem(StructMsg.nc_code R);

        short UPLOAD_nc_ftp(StructMsg.nc_code R);

        short DEL_nc_mem(StructMsg.NcName R);

        short DEL_nc_ftp(StructMsg.NcName R);

        /// <summary>
        /// This function get the Nc's total free bytes
        /// </summary>
        /// <param name="R"></param>
        /// <returns></returns>
        short GET_nc_freespace(ref StructMsg.nc_freespace R);

        // get current block
        short GET_nc_current_block(ref StructMsg.nc_current_block R);

        short SET_nc_main(StructMsg.NcName R);

        short GET_nc_pointer(ref StructMsg.NcPointer R);

        short UPLOAD_nc_mdi(StructMsg.nc_code R);
        #endregion

        #region Structure_Function_For_Parameter_Setting

        short GET_param_max(ref StructMsg.param_max R);

        short GET_param_data(StructMsg.param_search_number SearchNumber, ref StructMsg.param_data[] R);

        short SET_param_data(StructMsg.param_data[] R);
        #endregion

        #endregion
    }
}
