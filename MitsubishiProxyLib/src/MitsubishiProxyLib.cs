using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace MitsubishiProxyLib
{
    public interface ProxyLib
    {
        /// <summary>
        /// NC정보 가져오기(201)
        /// </summary>
        short GET_information(StructMsg.Pwd P, ref StructMsg.information R);

        /// <summary>
        /// NC 상태값 가져오기(202)
        /// </summary>
        short GET_status(StructMsg.Pwd P, ref StructMsg.status R);

        /// <summary>
        /// 위치값 가져오기(203)
        /// </summary>
        short GET_position(StructMsg.Pwd P, ref StructMsg.position R);

        /// <summary>
        /// G코드 가져오기(204)
        /// </summary>
        short GET_gcode(StructMsg.Pwd P, ref StructMsg.gcode R);

        /// <summary>
        /// 그외 기능코드 가져오기(205)
        /// </summary>
        short GET_othercode(StructMsg.Pwd P, ref StructMsg.othercode R);

        /// <summary>
        /// 피드/스핀들 오버라이드 값 가져오기(206)
        /// </summary>
        short GET_feed_spindle(StructMsg.Pwd P, ref StructMsg.feed_spindle R);

        /// <summary>
        /// 누적 시간값 가져오기(207) - MR 전용(F/W : 1.19.15 이상)
        /// </summary>
        short GET_time(StructMsg.Pwd P, ref StructMsg.time R);

        /// <summary>
        /// CNC 기본 시간정보 가져오기(로컬일자:반드시PC시간체크) (207) VELVITRA 전용(F/W : 2.00.18 이상)
        /// </summary>
        short GET_time_cnc(StructMsg.Pwd P, ref StructMsg.time_cnc R);

        /// <summary>
        /// 가공중인 파트 가공횟수 가져오기(208)
        /// </summary>
        short GET_part_count(StructMsg.Pwd P, ref StructMsg.part_count R);

        /// <summary>
        /// 현재 알람 정보 가져오기(209) - MR 전용
        /// </summary>
        short GET_alm_current(StructMsg.Pwd P, ref StructMsg.alm_current R);

        /// <summary>
        /// 현재 알람 정보 가져오기(209) - ZENRONEX(+Beta) 전용
        /// </summary>
        short GET_alm_current2(StructMsg.Pwd P, ref StructMsg.alm_current2 R);

        /// <summary>
        /// 알람 이력 가져오기(210) - MR 전용
        /// </summary>
        short GET_alm_history(StructMsg.Pwd P, ref StructMsg.alm_history R);

        /// <summary>
        /// 알람 이력 가져오기(210) - ZENRONEX(+Beta) 전용
        /// </summary>
        short GET_alm_history2(StructMsg.Pwd P, ref StructMsg.alm_history2 R);

        /// <summary>
        /// 축별 서보 부하율 가져오기(212)
        /// </summary>
        short GET_servo_load(StructMsg.Pwd P, ref StructMsg.servo_load R);

        /// <summary>
        /// 주축&축별 모터 회전수 가져오기(213)
        /// </summary>
        short GET_servo_speed(StructMsg.Pwd P, ref StructMsg.servo_speed R);

        /// <summary>
        /// 주축 현재 부하율 가져오기(214)
        /// </summary>
        short GET_spindle_load(StructMsg.Pwd P, ref StructMsg.spindle_load R);

        /// <summary>
        /// 주축 현재 회전수 가져오기(215)
        /// </summary>
        short GET_spindle_speed(StructMsg.Pwd P, ref StructMsg.spindle_speed R);

        /// <summary>
        /// 공구보정 타이틀 가져오기(301)
        /// </summary>
        short GET_offset_title(StructMsg.Pwd P, ref StructMsg.offset_title R);

        /// <summary>
        /// 공구보정 데이터 범위 가져오기(302)
        /// </summary>
        short GET_offset_count(StructMsg.Pwd P, ref StructMsg.total_count R);

        #region "전체 공구보정 데이터 범위 가져오기(303)"
        /// <summary>
        /// 전체 공구보정 데이터 범위 가져오기(303)
        /// </summary>
        short GET_offset_all(StructMsg.Pwd P, ref StructMsg.offset_all R);
        #region '데이터 범위'
        // [Receive]
        // int 형[][] 공구보정
        // 공구보정 Index (번호 범위 / 보정값 [11])
        // int[0] : Number
        // int[1] : 보정값 
        #endregion
        #endregion

        #region "공구보정 지정 데이터 범위 가져오기(304)"
        /// <summary>
        /// 공구보정 지정 데이터 범위 가져오기(304)
        /// </summary>
        short GET_offset_scope(StructMsg.Pwd P, ref StructMsg.offset_scope R);
        #endregion

        #region "공구보정 단일 데이터 가져오기(305)"
        /// <summary>
        /// 공구보정 단일 데이터 가져오기(305)
        /// </summary>
        short GET_offset_single(StructMsg.Pwd P, ref StructMsg.offset_single R);
        #endregion

        #region "전체 공구보정 데이터 쓰기(306)"
        /// <summary>
        /// 전체 공구보정 데이터 쓰기(306)
        /// </summary>
        short SET_offset_all(StructMsg.Pwd P, StructMsg.offset_all R);
        #region '쓰기'
        // [Send]
        // int 형[][] 공구보정
        // 공구보정 Index (보정값 [11])
        // int[0] : 보정값 
        #endregion
        #endregion

        #region "공구보정 단일 데이터 쓰기(307)"
        /// <summary>
        /// 공구보정 단일 데이터 쓰기(307)
        /// </summary>
        short SET_offset_single(StructMsg.Pwd P, StructMsg.offset_single R);
        #region '쓰기'
        // [Send]
        // int[] 공구보정
        // 0 : NO
        // 1 : 보정값 
        #endregion
        #endregion

        #region "워크좌표 타이틀 가져오기(401)"
        /// <summary>
        /// 워크좌표 타이틀 가져오기(401)
        /// </summary>
        short GET_work_coord_title(StructMsg.Pwd P, ref StructMsg.work_coord_title R);
        #region '타이틀'
        // [Receive]
        // string[] 워크좌표Title
        // [0] : 공백
        // [1] : X축
        // [2] : Y축
        // [3] : Z축
        // [4] : AA축
        // [5] : B축
        // [6] : 4축
        // [7] : 5축
        // [8] : 6축
        // [9] : 7축
        // [10] : 8축
        #endregion
        #endregion

        #region "워크좌표 데이터 수신(402)"
        /// <summary>
        /// 워크좌표 데이터 수신(402)
        /// </summary>
        short GET_work_coord_count(StructMsg.Pwd P, ref StructMsg.total_count R);
        #endregion

        #region "전체 워크좌표 데이터 범위 가져오기(403)"
        /// <summary>
        /// 전체 워크좌표 데이터 범위 가져오기(403)
        /// </summary>
        short GET_work_coord_all(StructMsg.Pwd P, ref StructMsg.work_coord_all R);
        #region '데이터 범위'
        // [Receive]
        // string[][] 워크좌표
        // 워크좌표 Index (번호 범위 / 워크좌표 [1 - 11]
        // double[][] 워크좌표
        // 워크좌표 Index (번호 범위 / 워크좌표 [1 - 11]
        // double[0] = 워크좌표 Value
        #endregion
        #endregion

        #region "워크좌표 지정 데이터 범위 가져오기(404)"
        /// <summary>
        /// 워크좌표 지정 데이터 범위 가져오기(404)
        /// </summary>
        short GET_work_coord_scope(StructMsg.Pwd P, ref StructMsg.work_coord_scope R);
        #endregion

        #region "워크좌표 단일 데이터 가져오기(405)"
        /// <summary>
        /// 워크좌표 단일 데이터 가져오기(405)
        /// </summary>
        short GET_work_coord_single(StructMsg.Pwd P, ref StructMsg.work_coord_single R);
        #endregion

        #region "전체 워크좌표 데이터 쓰기(406)"
        /// <summary>
        /// 전체 워크좌표 데이터 쓰기(406)
        /// </summary>
        short SET_work_coord_all(StructMsg.Pwd P, StructMsg.work_coord_all R);
        #region '쓰기'
        // [Send]
        // double[][] 워크좌표
        // 수정된 Title 번지에 값만 입력하면 됨 (ex : X축 수정시 double[1] = "수정값",수정값이 없으면 null사용)
        #endregion
        #endregion

        #region "워크좌표 단일 데이터 쓰기(407)"
        /// <summary>
        /// 워크좌표 단일 데이터 쓰기(407)
        /// </summary>
        short SET_work_coord_single(StructMsg.Pwd P, StructMsg.work_coord_single R);
        #endregion

        #region "매크로 변수 타이틀 가져오기(501)"
        /// <summary>
        /// 매크로 변수 타이틀 가져오기(501)
        /// </summary>
        short GET_macro_variable(StructMsg.Pwd P, ref StructMsg.macro_variable R);
        #region '타이틀'
        // [Receive]
        // string[] 매크로 변수
        // 0 : [] 내용?
        // 1 : 번호
        // 2 : 값(double)
        // 3 : 값(int)
        // 4 : 값(hex)
        #endregion
        #endregion

        #region "매크로 데이터 범위 가져오기(502)"
        /// <summary>
        /// 매크로 데이터 범위 가져오기(502)
        /// </summary>
        short GET_macro_all(StructMsg.Pwd P, ref StructMsg.macro_all R);
        #region '데이터 범위'
        // [Receive]
        // double[][] 매크로 변수 유효숫자(E-28~E+28) , int 형[][] 매크로 변수
        // 매크로 Index (번호 / 값 [1]
        // int[0] : MacroNumber
        // double[0] : MacroData 
        #endregion
        #endregion

        #region "매크로 지정 데이터 범위 가져오기(503)"
        /// <summary>
        /// 매크로 지정 데이터 범위 가져오기(503)
        /// </summary>
        short GET_macro_scope(StructMsg.Pwd P, ref StructMsg.macro_scope R);
        #endregion

        #region "전체 매크로 데이터 쓰기(504)"
        /// <summary>
        /// 전체 매크로 데이터 쓰기(504)
        /// </summary>
        short SET_macro_all(StructMsg.Pwd P, StructMsg.macro_all R);
        #region '쓰기'
        // [Send]
        // double[][] 매크로 변수
        // 매크로 Index (번호 / 값 [1]
        // int[0] : 번호
        // double[0] : 값
        #endregion
        #endregion

        #region "매크로 단일 데이터 가져오기(505)"
        /// <summary>
        /// 매크로 단일 데이터 가져오기(505)
        /// </summary>
        short GET_macro_single(StructMsg.Pwd P, ref StructMsg.macro_single R);
        #endregion

        #region "매크로 단일 데이터 쓰기(506)"
        /// <summary>
        /// 매크로 단일 데이터 쓰기(506)
        /// </summary>
        short SET_macro_single(StructMsg.Pwd P, StructMsg.macro_single R);
        #region '쓰기'
        // [Send]
        // 매크로 [2]
        // 0 : 번호
        // 1 : 값 
        #endregion
        #endregion

        /// <summary>
        /// Mem 방식 NC프로그램 리스트 구하기(601)
        /// </summary>
        short GET_nc_mem_list(StructMsg.Pwd P, ref StructMsg.nc_list R);

        /// <summary>
        /// FTP 방식 NC프로그램 리스트 구하기(601) - 미지원
        /// </summary>
        short GET_nc_ftp_list(StructMsg.Pwd P, ref StructMsg.nc_list R);

        /// <summary>
        /// 지정 NC프로그램 가져오기(602)
        /// </summary>
        short GET_nc_mem_code(StructMsg.Pwd P, ref StructMsg.nc_code R);

        /// <summary>
        /// 지정 FTP NC프로그램 가져오기(602) - MR
        /// </summary>
        short GET_nc_ftp_code(StructMsg.Pwd P, ref StructMsg.nc_code R);

        /// <summary>
        /// Mem 방식 NC프로그램 업로드(603)
        /// </summary>
        short UPLOAD_nc_mem(StructMsg.Pwd P, StructMsg.nc_code R);

        /// <summary>
        /// FTP 방식 NC프로그램 업로드(603) - 미지원
        /// </summary>
        short UPLOAD_nc_ftp(StructMsg.Pwd P, StructMsg.nc_code R);

        /// <summary>
        /// Mem가 방식 지정 NC프로그램 파일 삭제(604)
        /// </summary>
        short DEL_nc_mem(StructMsg.Pwd P, StructMsg.NcName R);

        /// <summary>
        /// FTP설정 방식 지정 NC프로그램 파일 삭제(604)
        /// </summary>
        short DEL_nc_ftp(StructMsg.Pwd P, StructMsg.NcName R);

        /// <summary>
        /// 현재 블럭 3개 읽어오기(605)
        /// </summary>
        short GET_nc_current_block(StructMsg.Pwd P, ref StructMsg.nc_current_block R);

        /// <summary>
        /// 사용가능 용량 구하기(606)
        /// </summary>
        short GET_nc_freespace(StructMsg.Pwd P, ref StructMsg.nc_freespace R);

        #region "Address 지정된 PLC 데이터 구하기(PlcAddress 파라미터 사용)(701)"
        /// <summary>
        /// Address 지정된 PLC 데이터 구하기(PlcAddress 파라미터 사용)(701)
        /// </summary>
        short GET_plc_status(StructMsg.Pwd P, ref StructMsg.plc_status R);
        #region '데이터 형식'
        // [PlcType]
        // 0 : Request
        // 1 : ACK
        // 2 : NAK
        // 3 : Reserved

        // [PlcDataS] : short
        // [PlcDataI] : integer
        // [PlcDataD] : double

        // [PlcDataB 용량] [바이트]
        // W : 4 [4]
        // R : 4 [4] - 31FH,PLC STOP(PC Link) - PLC STOP인경우 PC LINK가 불가능합니다.
        #endregion
        #endregion

        #region "Address 지정된 PLC 데이터 구하기(702)"
        /// <summary>
        /// Address 지정된 PLC 데이터 구하기(PlcAddress 파라미터 대체사용)(702)
        /// </summary>
        short GET_plc_status2(StructMsg.Pwd P, ref StructMsg.plc_status2[] R);
        #endregion

        #region "Address 지정된 PLC 비트 데이터 가져오기(703)"
        /// <summary>
        /// Address 지정된 PLC 비트 데이터 가져오기(703)
        /// </summary>
        short GET_plc_status_bit(StructMsg.Pwd P, ref StructMsg.plc_status_bit R);
        #endregion

        #region "PLC Ver 가져오기(705)"
        /// <summary>
        /// PLC Ver 가져오기(705)
        /// </summary>
        short GET_plc_ver(StructMsg.Pwd P, ref StructMsg.plc_ver R);
        #endregion
    }

    [Serializable]
    public class StructMsg : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            return asm.GetType(typeName);
        }

        // ===========================================================
        // Camera_Image 이미지
        // ===========================================================
        [Serializable]
        public struct Camera_Image
        {
            public Byte[] CamImage;   // 이미지(JPG - Resize:1280*960 or 640*480 Quality:10)
        }
        // ===========================================================
        // Camera_Param 카메라 컨트롤
        // ===========================================================
        [Serializable]
        public struct Camera_Param
        {
            public Int32 VideoDevice;    // Video Device(-1)
            public Int32 VideoWidth;     // 가로(640 or 1280)
            public Int32 VideoHeight;    // 세로(480 or 960)
        }
        // ===========================================================
        // DI_Signal DI신호 체크
        // ===========================================================
        [Serializable]
        public struct DI_Signal
        {
            /// <summary>
            /// 리턴값(F/W : 1.72.0050 이상)
            /// </summary>
            public Int16 Status;
            /// <summary>
            /// DI신호(0~15) // Status >= 0
            /// </summary>
            public Boolean[] Signal;
        }
        // ===========================================================
        // Diagnosis_Data 지령위치안정성
        // ===========================================================
        [Serializable]
        public struct Diagnosis_Data
        {
            /// <summary>
            /// 진단번호
            /// </summary>
            public Int16 DiagNumber;
            /// <summary>
            /// 진단값
            /// </summary>
            public String DiagValue;
            /// <summary>
            /// 성능 지표
            /// [1]	: 지령 위치 안정성
            /// [2]	: 지령 속도 안정성
            /// [3]	: 지령 움직임 안정성
            /// [4]	: 트루리닝 정밀도
            /// [5]	: 내경의 기하학적인 크기 노이즈
            /// </summary>
            public Int16 DiagType;
            /// <summary>
            /// 성능 지표의 항목 이름
            /// [1]	: 위치 결정
            /// [2]	: 속도의 변화
            /// [3]	: 궤적의 중복성
            /// [4]	: 원의 반경
            /// [5]	: 원의 기하학적 크기
            /// </summary>
            public String DiagName;
            /// <summary>
            /// 축
            /// [1-32]
            /// </summary>
            public Int16 DiagAxes;
        }
        // ===========================================================
        // Maint_All 전체 정비 항목 정보
        // ===========================================================
        [Serializable]
        public struct Maint_All
        {
            public String[] ItemName;
            public Double[] UseTime;
            public Double[] LifeTime;
            public String[] PlcNode;
            public String[] Spec;
            public String[] Supplier;
            public String[] Contact;
            public String[] Telephone;
        }
        // ===========================================================
        // Maint_All_Time 전체 정비 항목 사용수명 시간값
        // ===========================================================
        [Serializable]
        public struct Maint_All_Time
        {
            public String[] ItemName;
            public Double[] UseTime;
            public Double[] LifeTime;
        }
        // ===========================================================
        // Maint_All_UseTime 전체 정비 항목 사용시간
        // ===========================================================
        [Serializable]
        public struct Maint_All_UseTime
        {
            public String[] ItemName;
            public Double[] UseTime;
        }
        // ===========================================================
        // Maint_ItemName 정비항목 이름
        // ===========================================================
        [Serializable]
        public struct Maint_ItemName
        {
            public String Name;
        }
        // ===========================================================
        // Maint_Single 단일 정비 항목 정보
        // ===========================================================
        [Serializable]
        public struct Maint_Single
        {
            public String Original_ItemName;
            public String ItemName;
            public Double UseTime;
            public Double LifeTime;
            public String PlcNode;
            public String Spec;
            public String Supplier;
            public String Contact;
            public String Telephone;
        }
        // ===========================================================
        // Maint_Single_Time 단일 정비 항목 사용수명 시간값
        // ===========================================================
        [Serializable]
        public struct Maint_Single_Time
        {
            public String ItemName;
            public Double UseTime;
            public Double LifeTime;
        }
        // ===========================================================
        // Maint_Single_UseTime 단일 정비 항목 사용시간
        // ===========================================================
        [Serializable]
        public struct Maint_Single_UseTime
        {
            public String ItemName;
            public Double UseTime;
        }
        // ===========================================================
        // Maint_Title 전체 정비 항목 제목
        // ===========================================================
        [Serializable]
        public struct Maint_Title
        {
            public String[] Title;
        }
        // ===========================================================
        // NI9233_Param Physical Channel
        // ===========================================================
        [Serializable]
        public struct NI9233_Param
        {
            public string PhysicalChannel;
            public Double MinimumValue;
            public Double MaximumValue;
            public Double Rate;
            public int SamplesPerChannel;
            public Double[] Gain;
            public Double[] Offset;
        }
        // ===========================================================
        // NI9233_PhysicalChannels Physical Channel
        // ===========================================================
        [Serializable]
        public struct NI9233_PhysicalChannels
        {
            public string[] Channels;
        }
        // ===========================================================
        // NI9233_SpectrumData 1~24채널 Date & Samples Data / 50ms
        // ===========================================================
        [Serializable]
        public struct NI9233_SpectrumData
        {
            public DateTime[] Time;
            public Double[,] Samples;
        }
        // ===========================================================
        // NI9234_Accelerate_Data 1~3채널
        // ===========================================================
        [Serializable]
        public struct NI9234_Accelerate_Data
        {
            public Double[][] Samples;
        }
        // ===========================================================
        // NcFilePathName 전체경로
        // ===========================================================
        [Serializable]
        public struct NcFilePathName
        {
            public String FilePathName;
        }
        // ===========================================================
        // NcName NC 프로그램 이름
        // ===========================================================
        [Serializable]
        public struct NcName
        {
            public String FolderPath;   // 폴더 경로
            public String Name;   // NC 프로그램 이름
        }
        // ===========================================================
        // NcPointer 탐색위치
        // ===========================================================
        [Serializable]
        public struct NcPointer
        {
            public Int32 BlkPointer;   // 탐색위치
        }
        // ===========================================================
        // OpHis_Data 조작이력
        // ===========================================================
        [Serializable]
        public struct OpHis_Data
        {
            public UInt16 opNumber;
            public String opType;       // 리셋등 키 형태
            public String opData;    // 이력
        }
        // ===========================================================
        // PMC_Title 메인타이틀
        // ===========================================================
        [Serializable]
        public struct PMC_Title
        {
            public String mtb;       // MTB 명
            public String machine;   // 기계
            public String type;      // 형 (3 축 / 4 용 / 5 축)
            public String prgno;     // PLC 프로그램 번호
            public String prgvers;   // PLC 프로그램 버전
            public String prgdraw;   // 회로도 번호
            public String date;      // 제공날짜
            public String design;    // 작성자
            public String written;   // 회로도 작성자
            public String remarks;   // 비고
        }
        // ===========================================================
        // Pitch_all 피치오차 보정 전체 256개
        // ===========================================================
        [Serializable]
        public struct Pitch_all
        {
            public SByte[] pitData;
        }
        // ===========================================================
        // Pitch_single 피치오차 보정 1개
        // ===========================================================
        [Serializable]
        public struct Pitch_single
        {
            public Int16 pitNum;
            public SByte pitData;
        }
        // ===========================================================
        // Pwd CNC 네트워크보안 비밀번호
        // ===========================================================
        [Serializable]
        public struct Pwd
        {
            public String ConnectionKey;
        }
        // ===========================================================
        // RS232_CheckReceived 시리얼 데이터 수신 확인
        // ===========================================================
        [Serializable]
        public struct RS232_CheckReceived
        {
            public Boolean IsReceived;
        }
        // ===========================================================
        // RS232_Data 시리얼 데이터 송수신
        // ===========================================================
        [Serializable]
        public struct RS232_Data
        {
            public Int16 SerialType;       // 0:Text, 1:Byte
            public String Text;    
            public Byte[] ArrayByte;
        }
        // ===========================================================
        // RS232_Param 시리얼 통신 Param
        // ===========================================================
        [Serializable]
        public struct RS232_Param
        {
            /// <summary>
            /// Channel Enable 여부를 반환합니다.
            /// </summary>
            public Boolean IsOpen;
            /// <summary>
            /// Port 이름을 반환하거나 설정합니다.
            /// </summary>
            public String TaskName;
            /// <summary>
            /// 통신 Port 이름을 반환하거나 설정합니다.
            /// </summary>
            public String RS232_PortName;
            /// <summary>
            /// 통신 패리티 모드를 장치에서 지정하는 Parity 값으로 나타내는 반환합니다.
            /// Mark: 패리티 비트가 항상 '1'이 되는 패리티 스킴입니다.
            /// None: 패리티 비스를 사용하지 않습니다.
            /// Odd: 패리티 비트를 '1'로 설정하여 데이터 비트에서의 홀수의 수를 짝수로 만드는 패리티 체킹 스킴입니다. 가능한 경우 오류를 검색할 수 있습니다.
            /// Space: 패리티 비트가 항상 '0'이 되는 패리티 스킴입니다.
            /// Even: 패리티 비트를 '0'으로 설정하여 사용된 비트의 홀수 개수를 짝수로 만드는 패리티 체킹 스킴입니다. 가능한 경우 오류를 검색할 수 있습니다.
            /// </summary>
            public System.IO.Ports.Parity RS232_Parity;
            /// <summary>
            /// 데이터 비트 길이를 나타내는 값을 반환하거나 설정합니다.
            /// </summary>
            public Int32 RS232_DataBit;
            /// <summary>
            /// 장치에서 지정한 StopBits 값을 반환하거나 설정합니다.
            /// One:사용된 각 바이트의 끝에 나타나는 단일 중지 비트
            /// OnePointFive:사용된 각 바이트의 끝에 나타나는 1.5개의 중지 비트
            /// Two:사용된 각 바이트의 끝에 나타나는 두 개의 중지 비트
            /// None:StopBits를 사용하지 않습니다. 이값은 기본 값이 아닙니다.
            /// </summary>
            public System.IO.Ports.StopBits RS232_StopBit;
            /// <summary>
            /// 직렬 보오 레이트를 반환하거나 설정합니다.
            /// </summary>
            public Int32 RS232_BaudRate;
            /// <summary>
            /// 직렬 포트의 전송 프로토콜을 설정합니다.
            /// RequestToSend:RTS(요청 전송) 신호를 사용하여 수신을 제어합니다.
            /// None:핸드셰이크 프로토콜을 사용하지 않습니다.
            /// RequestToSendXOnXOff:RTS(요청 전송) 핸드셰이크 및 소프트웨어 핸드셰이크를 사용합니다.
            /// XOnXOff:XOn/XOff 문자를 통해 소프트웨어 핸드셰이크를 사용합니다.
            /// </summary>
            public System.IO.Ports.Handshake RS232_Handshake;
            /// <summary>
            /// 0:Text, 1:Byte
            /// </summary>
            public Int16 SerialType;
            /// <summary>
            /// 수신을 발생시키기 위한 데이터의 최소 바이트수를 지정 / 1이면 On
            /// </summary>
            public Boolean IsOnCallbackEvent;
            public String EndText;
            public Byte EndByte;
        }
        // ===========================================================
        // SkyConn_ip_port CNC IP, Port
        // ===========================================================
        [Serializable]
        public struct SkyConn_ip_port
        {
            public Int32[] MachineNo;
            public String[] MachineName;
            public String[] IP;
            public Int16[] Port;
            public String[] Manufacturer;
            public Int32[] PlugInPort;    // 애드온 포트
        }
        // ===========================================================
        // SkyConn_ip_port2 CNC IP, Port
        // ===========================================================
        [Serializable]
        public struct SkyConn_ip_port2
        {
            public Int32 MachineNo;
            public String MachineName;
            public String IP;
            public Int16 Port;
            public String Manufacturer;
            public Int32 PlugInPort;    // 애드온 포트
        }
        // ===========================================================
        // SkyConn_status CNC Connect status
        // ===========================================================
        [Serializable]
        public struct SkyConn_status
        {
            public Int32[] MachineNo;
            public Int16[] Status;
        }
        // ===========================================================
        // SkyConn_status2 CNC Connect status
        // ===========================================================
        [Serializable]
        public struct SkyConn_status2
        {
            public Int32 MachineNo;
            public Int16 Status;
        }
        // ===========================================================
        // SkyException
        // ===========================================================
        [Serializable]
        public struct SkyException
        {
            public Boolean IsException;
            public String FunctionName;
            public String ExceptionMsg;
            public Int32 ErrorCode;
        }
        // ===========================================================
        // SkyNc_filename
        // ===========================================================
        [Serializable]
        public struct SkyNc_filename
        {
            public Int16 RetType;  //0:All, 1:Member, 2:Addon
            public Int32[] MachineNo;
            public String[] MainProg;
            public String[] SubProg;
        }
        // ===========================================================
        // SkyNc_filename2
        // ===========================================================
        [Serializable]
        public struct SkyNc_filename2
        {
            public Int32 MachineNo;
            public String MainProg;
            public String SubProg;
        }
        // ===========================================================
        // SkyVersion
        // ===========================================================
        [Serializable]
        public struct SkyVersion
        {
            public Single Version;
            public Int64 SerialNumber;
            public Int16 LicenseCount;
        }
        // ===========================================================
        // Sky_images
        // ===========================================================
        [Serializable]
        public struct Sky_images
        {
            public String[] MachineName;
            public String[] Manufacturer;
            public byte[][] MachineImages;
        }
        // ===========================================================
        // Toolmanage_All 공구관리 전체 정보
        // ===========================================================
        [Serializable]
        public struct Toolmanage_All
        {
            public Int32[] ToolNo;
            public String[] ToolType;
            public Double[] CycleTime;
            public Double[] LifeTime;
            public Int32[] FeedRate;
            public Int32[] SpindleSpeed;
            public String[] WorkMaterial;
            public String[] ToolMaterial;
            public Double[] Diameter;
            public Double[] ToolLength;
            public String[] Supplier;
            public String[] Contact;
            public String[] Telephone;
        }
        // ===========================================================
        // Toolmanage_All_CycleTime 전체 공구 사이클 타임
        // ===========================================================
        [Serializable]
        public struct Toolmanage_All_CycleTime
        {
            public Int32[] ToolNo;
            public Double[] CycleTime;
        }
        // ===========================================================
        // Toolmanage_All_Time 사이클타임 & 사용수명
        // ===========================================================
        [Serializable]
        public struct Toolmanage_All_Time
        {
            public Int32[] ToolNo;
            public Double[] CycleTime;
            public Double[] LifeTime;
        }
        // ===========================================================
        // Toolmanage_Single 공구관리 단일 정보
        // ===========================================================
        [Serializable]
        public struct Toolmanage_Single
        {
            public Int32 Original_ToolNo;
            public Int32 ToolNo;
            public String ToolType;
            public Double CycleTime;
            public Double LifeTime;
            public Int32 FeedRate;
            public Int32 SpindleSpeed;
            public String WorkMaterial;
            public String ToolMaterial;
            public Double Diameter;
            public Double ToolLength;
            public String Supplier;
            public String Contact;
            public String Telephone;
        }
        // ===========================================================
        // Toolmanage_Single2 공구관리 단일 정보
        // ===========================================================
        [Serializable]
        public struct Toolmanage_Single2
        {
            public Int32 Original_ToolNo;
            public Int32 ToolNo;
            public String ToolType;
            public Double CycleTime;              // MR
            public Double LifeTime;               // MR
            public Int32 PartCount;               // 16L
            public Int32 LifePartCount;           // 16L
            public Int32 FeedRate;                // MR
            public Int32 SpindleSpeed;            // MR
            public String WorkMaterial;           // MR
            public String ToolMaterial;           // MR
            public Double Diameter;               // MR
            public Double ToolLength;             // MR
            public String Supplier;               // MR
            public String Contact;                // MR
            public String Telephone;              // MR
        }
        // ===========================================================
        // Toolmanage_Single_CycleTime 특정 공구 사이클 타임
        // ===========================================================
        [Serializable]
        public struct Toolmanage_Single_CycleTime
        {
            public Int32 ToolNo;
            public Double CycleTime;
        }
        // ===========================================================
        // Toolmanage_Single_Execute 공구실행
        // ===========================================================
        [Serializable]
        public struct Toolmanage_Single_Execute
        {
            public Int32 ToolNo;
            public Double CycleTime;              // MR
            public Double LifeTime;               // MR
            public Int32 PartCount;               // 16L
            public Int32 LifePartCount;           // 16L
        }
        // ===========================================================
        // Toolmanage_Single_PartCount 특정 공구 가공횟수
        // ===========================================================
        [Serializable]
        public struct Toolmanage_Single_PartCount
        {
            public Int32 ToolNo;
            public Int32 PartCount;
        }
        // ===========================================================
        // Toolmanage_Single_Time 특정 사이클타임 & 사용수명
        // ===========================================================
        [Serializable]
        public struct Toolmanage_Single_Time
        {
            public Int32 ToolNo;
            public Double CycleTime;
            public Double LifeTime;
        }
        // ===========================================================
        // Toolmanage_Title 공구관리 타이틀 가져오기
        // ===========================================================
        [Serializable]
        public struct Toolmanage_Title
        {
            public String[] Title;
        }
        // ===========================================================
        // Toolmanage_ToolNo 공구정보
        // ===========================================================
        [Serializable]
        public struct Toolmanage_ToolNo
        {
            public Int32 No;
        }
        // ===========================================================
        // Utilization 가동율
        // ===========================================================
        [Serializable]
        public struct Utilization
        {
            // In
            public String MachineName;  // 기계번호
            public DateTime StDate;     // 검색시작일
            public DateTime EndDate;    // 검색종료일
            // Out
            public Int32 PartTotal;     // 가공갯수
            public Int32 CycleTotal;    // 총가동사이클시간
            public Double BusyTotal;    // 총가동시간
            public Double IdleTotal;    // 총대기시간
            public Double AlarmTotal;   // 총알람시간
            public Double OffTotal;     // 총OFF시간
        }
        // ===========================================================
        // Utilization_List 가동율 목록 검색
        // ===========================================================
        [Serializable]
        public struct Utilization_List
        {
            public String MachineName;
            public DateTime StDate;     // 검색시작일
            public DateTime EndDate;    // 검색종료일
            public String[][] ListData;
        }
        // ===========================================================
        // Utilization_Today 금일가동율 검색
        // ===========================================================
        [Serializable]
        public struct Utilization_Today
        {
            public String[] MachineName;     // 기계번호
            public Int32[] PartTotal;     // 가공갯수
            public Int32[] CycleTotal;    // 총가동사이클시간
            public Double[] BusyTotal;    // 총가동시간
            public Double[] IdleTotal;    // 총대기시간
            public Double[] AlarmTotal;   // 총알람시간
            public Double[] OffTotal;     // 총OFF시간
        }
        // ===========================================================
        // alm_current 시간단위가 아닌 네트워크사용시 실행
        // ===========================================================
        [Serializable]
        public struct alm_current
        {
            public Boolean IsAlarm;         // 알람 여부
            public Int32 AlmCode;           // 알람 코드
            public String AlmMsg;           // 알람 메시지
        }
        // ===========================================================
        // alm_current2 시간단위가 아닌 네트워크사용시 실행
        // ===========================================================
        [Serializable]
        public struct alm_current2
        {
            public Boolean IsAlarm;         // 알람 여부
            public String[] AlmClass;       // 알람 분류
            public String[] AlmCode;        // 알람 코드
            public String[] AlmMsg;         // 알람 메시지
        }
        // ===========================================================
        // alm_current_heid 시간단위가 아닌 네트워크사용시 실행
        // ===========================================================
        [Serializable]
        public struct alm_current_heid
        {
            public Boolean IsAlarm;         // 알람 여부
            public Int32[] ErrNumber;
            public String[] ErrGroup;
            public String[] ErrClass;
            public String[] ErrMsg;
            public String[] ErrDescription;
        }
        // ===========================================================
        // alm_history
        // ===========================================================
        [Serializable]
        public struct alm_history
        {
            public Int32[] AlmCode;
            public String[] AlmDate;
            public String[] AlmMsg;
        }
        // ===========================================================
        // alm_history2
        // ===========================================================
        [Serializable]
        public struct alm_history2
        {
            public String[] AlmClass;
            public String[] AlmCode;
            public String[] AlmDate;
            public String[] AlmMsg;
        }
        // ===========================================================
        // alm_history_heid
        // ===========================================================
        [Serializable]
        public struct alm_history_heid
        {
            public Int32[] ErrNumber;
            public String[] ErrGroup;
            public String[] ErrClass;
            public String[] ErrMsg;
            public String[] ErrDescription;
            public String[] ErrDate;
        }
        // ===========================================================
        // feed_spindle
        // ===========================================================
        [Serializable]
        public struct feed_spindle
        {
            public Double OvFeed;   // 피드 오버라이드 %
            public Double OvSpindle; // 주축 오버라이드 %
            public Double ActFeed;   // 현재 피드 F
            public Int32 ActSpindle; // 현재 주축 실제회전수
        }
        // ===========================================================
        // file_list
        // ===========================================================
        [Serializable]
        public struct file_list
        {
            public String FolderPath;   // 폴더경로
            public String[][] DirList;  // 0:name, 1:last write time, 2:size
        }
        // ===========================================================
        // file_path: File이동, Copy, Rename
        // ===========================================================
        [Serializable]
        public struct file_path
        {
            public String SourceFile;  // 원본
            public String DestFile;    // 대상
        }
        // ===========================================================
        // file_path2: File이동, Copy, Rename
        // ===========================================================
        [Serializable]
        public struct file_path2
        {
            public String SourceFile;  // 원본
            public String DestFile;    // 대상
            public Byte[] FileContent; // 파일 내용
        }
        // ===========================================================
        // gcode
        // ===========================================================
        [Serializable]
        public struct gcode
        {
            public String[] Gdata;  // G0 ~ G99
        }
        // ===========================================================
        // information 시간단위가 아닌 네트워크사용시 실행
        // ===========================================================
        [Serializable]
        public struct information
        {
            public Int16 Axes;          // 축수
            public String CncType;      // CNC 모델명 테스트 M80A, NC, PCNC
            public Int16 MaxAxes;       // 최대 축수
            public String Series;       // 시리즈
            public String Nc_Ver;       // 나노버전
            public String[] AxisName;   // 축이름 (X,Y,Z,A,B,C,4,5,6,7)
        }
        // ===========================================================
        // information_heid 시간단위가 아닌 네트워크사용시 실행
        // ===========================================================
        [Serializable]
        public struct information_heid
        {
            public Int16 Axes;          // 축수
            public String Model;      // Machine manufacturer type
            public String Nc_Ver;       // 나노버전
            public String FCL;      // 나노버전
            public String Plc_Ver;      // 패치버전
            public String[] AxisName;   // 축이름 (X,Y,Z,A,B,C,U,V,W)
        }
        // ===========================================================
        // macro_all
        // ===========================================================
        [Serializable]
        public struct macro_all
        {
            public Int32[] MacroNumber;
            public Double[] MacroData;
        }
        // ===========================================================
        // macro_scope
        // ===========================================================
        [Serializable]
        public struct macro_scope
        {
            public Int32 StartNumber;
            public Int32 EndNumber;


            public Int32[] MacroNumber;
            public Double[] MacroData;
        }
        // ===========================================================
        // macro_single
        // ===========================================================
        [Serializable]
        public struct macro_single
        {
            public Int32 MacroNumber;
            public Double MacroData;
        }
        // ===========================================================
        // macro_variable // [0]:[]내용?, [1]:번호, [2]:값(double), [3]:값(int) [4]:값(hext)
        // ===========================================================
        [Serializable]
        public struct macro_variable
        {
            public Int32[][] Variable;
        }
        // ===========================================================
        // msg_current 시간단위가 아닌 네트워크사용시 실행
        // ===========================================================
        [Serializable]
        public struct msg_current
        {
            public Boolean IsMsg;           // 메시지 여부
            public Int16 MsgCode;           // 메시지 코드
            public String MsgText;          // 메시지 본문
        }
        // ===========================================================
        // msg_history
        // ===========================================================
        [Serializable]
        public struct msg_history
        {
            public Int16[] MsgCode;
            public String[] MsgDate;
            public String[] MsgText;
        }
        // ===========================================================
        // nc_code
        // ===========================================================
        [Serializable]
        public struct nc_code
        {
            public String NcName;  // NC 프로그램이름 (O0001.txt)
            public String FolderPath;   // 폴더경로
            public String NcCode;       // NC 프로그램 코드&내용
        }
        // ===========================================================
        // nc_current_block 실가공 사이클중 3개의 블럭을 읽어옴
        // ===========================================================
        [Serializable]
        public struct nc_current_block
        {
            public String[] Block;
        }
        // ===========================================================
        // nc_freespace 사용가능 용량 구하기(외장 포함) Free 는 (Free / Capacity * 100)
        // ===========================================================
        [Serializable]
        public struct nc_freespace
        {
            public Int32 FreeSpace; //nc_freespace(HSERIES_MEM)
        }
        // ===========================================================
        // nc_list
        // ===========================================================
        [Serializable]
        public struct nc_list
        {
            public String FolderPath;  // 폴더경로
            public String[][] NcList;
        }

        // ===========================================================
        // offset_all
        // ===========================================================
        [Serializable]
        public struct offset_all
        {
            public Double[][] OffsetData;
        }

        // ===========================================================
        // offset_scope
        // ===========================================================
        [Serializable]
        public struct offset_scope
        {
            public Int16 StartNumber;
            public Int16 EndNumber;
            public Double[][] OffsetData;
        }

        // ===========================================================
        // offset_single
        // ===========================================================
        [Serializable]
        public struct offset_single
        {
            public Int16 ofNumber;
            public Double[] OffsetData;
        }
        // ===========================================================
        // offset_title //D I T L R RTLP M4 M5 OCRcme SK
        // ===========================================================
        [Serializable]
        public struct offset_title
        {
            public String[] OffsetTitle;
        }
        // ===========================================================
        // othercode
        // ===========================================================
        [Serializable]
        public struct othercode
        {
            public Int32 HCode;      // 시간단위가 아닌 네트워크사용시 실행(M) M-CODE
            public Int32 DCode;      // 시간단위가 아닌 네트워크사용시 실행(D)
            public Int32 TCode;      // 시간단위가 아닌 네트워크사용시 실행(H) 툴 체인지
            public Int32 MCode;      // 미들웨어(HSERIES_MEM)
            public Int32 BCode;      // 미들웨어(HSERIES_MEM)
            public Int32 FCode;      // 시간단위가 아닌 네트워크사용시 실행(F)
            public Int32 SCode;      // 시간단위가 아닌 네트워크사용시 실행(S)
        }
        // ===========================================================
        // param_data
        // [0] : L/H 형식
        // int/long/void*[5] 해당 리턴값[0], L/H 형식보고 있는 것으로 판단해서 하면 될듯함[1]
        // double[2]
        // ===========================================================
        [Serializable]
        public struct param_data
        {
            public Int32 ParamNumber;
            public Int16 ParamType;
            public Boolean ParamMulti;
            public String[] ParamDataS;
            public Int32[] ParamDataI;
            public Double[] ParamDataD;
        }
        // ===========================================================
        // param_max
        // ===========================================================
        [Serializable]
        public struct param_max
        {
            public Int32 MaxNumber;
        }
        // ===========================================================
        // param_search_number
        // ===========================================================
        [Serializable]
        public struct param_search_number
        {
            public Int32 ParamStart;
            public Int32 ParamEnd;
        }
        // ===========================================================
        // 가공수
        // ===========================================================
        [Serializable]
        public struct part_count
        {
            public Int32 PartCount;
        }
        // ===========================================================
        // part_count2
        // ===========================================================
        [Serializable]
        public struct part_count2
        {
            public Int32 MachineNo;
            public Int32 PartCount;
        }
        // ===========================================================
        // 목표 수량
        // ===========================================================
        [Serializable]
        public struct part_required
        {
            public Int32 PartRequired;
        }
        // ===========================================================
        // 총 가공수
        // ===========================================================
        [Serializable]
        public struct part_total
        {
            public Int32 PartTotal;
        }
        // ===========================================================
        // fields: [0]:SS[1], [1]:Number, [2]:Value(1)
        // ===========================================================
        [Serializable]
        public struct plc_addr
        {
            public String Addr; // 읽기시 앞에 W(int) 문자 추가 ,R 읽기시 웨이퍼 C/L
            public Int32[] PlcStart;
            public Int32[] PlcEnd;
        }
        // ===========================================================
        // fields: [0]:SS[1], [1]:Number, [2]:Value(1)
        // ===========================================================
        [Serializable]
        public struct plc_addr2
        {
            public String Addr; // 읽기시 앞에 W(int) 문자 추가 ,R 읽기시 웨이퍼 C/L
            public Int32[] PlcStart;
            public Int32[] PlcEnd;
            public Int16[] PlcType;
        }
        // ===========================================================
        // plc_alarm // 시간단위가 아닌 네트워크사용시 실행
        // ===========================================================
        [Serializable]
        public struct plc_alarm
        {
            public String[] AlmMsg;         // 알람 메시지
        }
        // ===========================================================
        // plc_status // 통신으로 파라메터보낸후 리턴
        // ===========================================================
        [Serializable]
        public struct plc_status
        {
            /// <summary>
            /// 읽기시 앞에 W(int) 문자 추가 ,R 읽기시 웨이퍼 C/L
            /// 시간단위가 아닌 네트워크사용시 실행
            /// </summary>
            public String Addr;
            public Int32 PlcStart;
            public Int32 PlcEnd;
            /// <summary>
            /// 0: Request
            /// 1: ACK
            /// 2: NAK
            /// 3: Reserved
            /// </summary>
            public Int16 PlcType;
            public Byte[] PlcDataB;
            public Int16[] PlcDataS;
            public Int32[] PlcDataI;
            public Double[] PlcDataD;
        }
        // ===========================================================
        // plc_status2
        // ===========================================================
        [Serializable]
        public struct plc_status2
        {
            /// <summary>
            /// 읽기시 앞에 W(int) 문자 추가 ,R 읽기시 웨이퍼 C/L
            /// 시간단위가 아닌 네트워크사용시 실행
            /// </summary>
            public String Addr;
            public Int32 PlcNumber;
            /// <summary>
            /// 0: Request
            /// 1: Byte(UInt8)
            /// 2: Short(Int16)
            /// 3: Int(Int32)
            /// -4: Boolean
            /// 5: Double
            /// 6: String
            /// -7: SByte
            /// </summary>
            public Int16 PlcType;
            public Byte PlcDataByte;
            public Int16 PlcDataShort;
            public Int32 PlcDataInt;
            public Boolean PlcDataBool;
            public Double PlcDataDouble;
            public String PlcDataString;
            public SByte PlcDataSByte;
        }
        // ===========================================================
        // plc_status_bit
        // ===========================================================
        [Serializable]
        public struct plc_status_bit
        {
            /// <summary>
            /// 읽기시 앞에 W(int)문자 추가 ,R 읽기시 웨이퍼 C/L
            /// </summary>
            public String Addr;
            public Boolean IsOn;
        }
        // ===========================================================
        // plc_ver
        // ===========================================================
        [Serializable]
        public struct plc_ver
        {
            public String Version;
            public String Date;
            public String Designed;
        }
        // ===========================================================
        // pocket_data
        // ===========================================================
        [Serializable]
        public struct pocket_data
        {
            public String[][] Data;
        }
        // ===========================================================
        // pocket_data_max_index 포켓 데이터 최대 Index
        // ===========================================================
        [Serializable]
        public struct pocket_data_max_index
        {
            public Int32 MaxIndex;
        }
        // ===========================================================
        // pocket_data_scope
        // ===========================================================
        [Serializable]
        public struct pocket_data_scope
        {
            public Int32 StartIndex;
            public Int32 EndIndex;
            public String[][] Data;
        }
        // ===========================================================
        // pocket_title
        // title: T C  X1 Y1 기준위치[mm] , T C  X1 Y1 측정치[mm], T C  X1 Y1 판정 결과, 비고 기준 위치면 검색 불가(개수 바뀜)
        //        string[] : [7],[6] : 측정치와 기숀위치를 가변적으로 사용
        // ===========================================================
        [Serializable]
        public struct pocket_title
        {
            //title: T C  X1 Y1 기준위치[mm] , T C  X1 Y1 측정치[mm], T C  X1 Y1 판정 결과, 비고
            public String[] PocketTitle;
        }
        // ===========================================================
        // pocket_title2
        // title: T C  X1 Y1 기준위치[mm] , T C  X1 Y1 측정치[mm], T C  X1 Y1 판정 결과, 비고
        // type: 0: string, 1: integer, 2: double, 3: long, 4: datetime
        // ===========================================================
        [Serializable]
        public struct pocket_title2
        {
            public String[] PocketTitle;
            public String[] ColumnType;
        }
        // ===========================================================
        // position
        // FIELDS:
        // [0]:Axis Name X Y Z B1 A -> 축이름/ 0 : 인식하는 이름(EX X,Y) / 0:X, 1: Y, 3:Z, 4:B1, 5:A
        // [1]:DECP
        // [2]:Unit : 0(MM), 1(Inch), 2(Degree)
        // [3]:Mach[] -> 기계좌표계
        // [4]:abs[] -> 절대좌표계
        // [5]:rel[] -> 상대좌표계
        // [6]:dist[] -> 잔여거리
        // 레지스터에 쓰기하면 즉시 정지/N-Pulse 정지
        // ===========================================================
        [Serializable]
        public struct position
        {
            public String[] AxisName;
            public Int16 DecPoint;
            public String[] Unit;
            public Double[] Mach;
            public Double[] Abs;
            public Double[] Rel;
            public Double[] Dist;
        }
        // ===========================================================
        // preset_count
        // ===========================================================
        [Serializable]
        public struct preset_count
        {
            public String PresetName;
            public Int16 Count;
        }
        // ===========================================================
        // preset_data
        // ===========================================================
        [Serializable]
        public struct preset_data
        {
            public String PresetName;
            public String[][] Data;
        }
        // ===========================================================
        // preset_data_max_index 프리셋 데이터 최대 Index
        // ===========================================================
        [Serializable]
        public struct preset_data_max_index
        {
            public Int32 MaxIndex;
            public String PresetName;
        }
        // ===========================================================
        // preset_data_scope
        // ===========================================================
        [Serializable]
        public struct preset_data_scope
        {
            public Int32 StartIndex;
            public Int32 EndIndex;
            public String PresetName;
            public String[][] Data;
        }
        // ===========================================================
        // preset_title
        // ===========================================================
        [Serializable]
        public struct preset_title
        {
            public String PresetName;
            public String[] PresetTitle;
        }
        // ===========================================================
        // preset_title2
        // ===========================================================
        [Serializable]
        public struct preset_title2
        {
            public String PresetName;
            public String[] PresetTitle;
            public String[] ColumnType;
        }
        // ===========================================================
        // relpos
        // 특정 값을 변경시키는 큰 흐름이라 생각하면 됩니다.
        // SetRelPosMove(AxisName :Char*.PosValue :R8) ==> SetRelativePosition
        // SetRelPosInject(AxisName :Char*.PosValue :R8) ==> InjectRelativePosition -> 등록되는 값(AI Flash ON 상태)
        // ===========================================================
        [Serializable]
        public struct relpos
        {
            public String AxisName;
            public Double PosValue;
        }
        // ===========================================================
        // servo_current
        // ===========================================================
        [Serializable]
        public struct servo_current
        {
            public Int32[] AxisCurrent;
        }
        // ===========================================================
        // servo_load
        // ===========================================================
        [Serializable]
        public struct servo_load
        {
            public Int32[] ServoLoadPercent;
        }
        // ===========================================================
        // servo_speed
        // ===========================================================
        [Serializable]
        public struct servo_speed
        {
            public Int32[] ServoSpd;
        }
        // ===========================================================
        // servo_temperature
        // ===========================================================
        [Serializable]
        public struct servo_temperature
        {
            public Double[] AxisTemp;
        }
        // ===========================================================
        // spindle_load
        // ===========================================================
        [Serializable]
        public struct spindle_load
        {
            public Double SpLoad;
        }
        // ===========================================================
        // spindle_speed
        // ===========================================================
        [Serializable]
        public struct spindle_speed
        {
            public Int32 SpSpeed;
        }
        // ===========================================================
        // spindle_temperature
        // ===========================================================
        [Serializable]
        public struct spindle_temperature
        {
            public Double Spindle_1_Temp;
            public Double Spindle_2_Temp;
        }
        // ===========================================================
        // status
        // ===========================================================
        [Serializable]
        public struct status
        {
            public String MainProg;
            public String CurProg;
            public Int32 CurSeq;
            public String Mode;
            public String Status;
            public String Alarm;
            public String Emg;
            public String Motion;
        }
        // ===========================================================
        // time
        // - aux10(누적가동시간cycle_Output / 누적전원ONON_Output / 누적절삭시간automodecut_Output / 누적운전시간운전시간)
        // - focas_timer(누적동작시간cycle_time / 누적운전시간operate_time / 누적전원ON시간power_on    / 누적절삭시간cutting_time)
        // ===========================================================
        [Serializable]
        public struct time
        {
            public Int32[] Power;
            public Int32[] Cutting;
            public Int32[] Cycle;
            public Int32[] Operation;
        }
        // ===========================================================
        // time_cnc
        // ===========================================================
        [Serializable]
        public struct time_cnc
        {
            public Int16[] SystemTime;  // [0]Year [1]Month [2]Day [3]Hour [4]Minute [5]Second
        }
        // ===========================================================
        // time_heid
        // ===========================================================
        [Serializable]
        public struct time_heid
        {
            public Int32[] MachineRunning;
            public Int32[] MachineUp;
            public Int32[] NcUp;
            public Int32[] SpindleRunning;
        }
        // ===========================================================
        // tool_data
        // ===========================================================
        [Serializable]
        public struct tool_data
        {
            public String[][] Data;
        }
        // ===========================================================
        // tool_data_max_index 공구 데이터 최대 Index
        // ===========================================================
        [Serializable]
        public struct tool_data_max_index
        {
            public Int32 MaxIndex;
        }
        // ===========================================================
        // tool_data_scope
        // ===========================================================
        [Serializable]
        public struct tool_data_scope
        {
            public Int32 StartIndex;
            public Int32 EndIndex;
            public String[][] Data;
        }
        // ===========================================================
        // tool_title
        // ===========================================================
        [Serializable]
        public struct tool_title
        {
            //NO DIA face tip angle L R I D 
            public String[] ToolTitle;
        }
        // ===========================================================
        // tool_title2
        // NO DIA face tip angle L R I D 
        // 0:String, 1:Integer, 2:double, 3:long, 4:datetime
        // ===========================================================
        [Serializable]
        public struct tool_title2
        {
            public String[] ToolTitle;
            public String[] ColumnType;
        }
        // ===========================================================
        // total_count
        // ===========================================================
        [Serializable]
        public struct total_count
        {
            public Int16 Count;
        }
        // ===========================================================
        // work_coord_all
        // ===========================================================
        [Serializable]
        public struct work_coord_all
        {
            public String[] CoordName;
            public Double[][] WorkCoord;
        }
        // ===========================================================
        // work_coord_scope
        // ===========================================================
        [Serializable]
        public struct work_coord_scope
        {
            public Int16 StartNumber;
            public Int16 EndNumber;
            public String[] CoordName;
            public Double[][] WorkCoord;
        }
        // ===========================================================
        // work_coord_single
        // ===========================================================
        [Serializable]
        public struct work_coord_single
        {
            public String CoordName;
            public Double[] WorkCoord;
        }
        // ===========================================================
        // work_coord_title // [0]:각 축 이름 [1]:확장축번호 [3]:Z축번호 [4]:B축번호 [5]:A축번호
        // ===========================================================
        [Serializable]
        public struct work_coord_title
        {
            public String[] WorkCoordTitle;
        }
    }
}
