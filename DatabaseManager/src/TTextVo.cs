namespace DatabaseManager
{
    public class TTextVo
    {
        /// <summary>
        /// 工程節點編號
        /// </summary>
        public int ProjNodeIdbw { get; set; }
        /// <summary>
        /// 點位名称
        /// </summary>
        public string TagName { get; set; }
        /// <summary>
        /// 點位說明
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 掃描周期
        /// </summary>
        public int ScanType { get; set; }
        /// <summary>
        /// 設備組名
        /// </summary>
        public string ParaName { get; set; }
        /// <summary>
        /// 設備編號
        /// </summary>
        public int DeviceIdbw { get; set; }
        /// <summary>
        /// 子站地址
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 轉換代碼
        /// </summary>
        public int ConversionCode { get; set; }
        /// <summary>
        /// 長度
        /// </summary>
        public int TextLen { get; set; }
        /// <summary>
        /// 变更日志
        /// </summary>
        public bool ChangeLog { get; set; }
        /// <summary>
        /// 只读
        /// </summary>
        public bool ReadOnly { get; set; }
        /// <summary>
        /// 保留先前值
        /// </summary>
        public bool KeepPrevVal { get; set; }
        /// <summary>
        /// 預設值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 數据安全区
        /// </summary>
        public int SecurityArea { get; set; }
        /// <summary>
        /// 安全级别
        /// </summary>
        public int SecurityLevel { get; set; }
        /// <summary>
        /// 整数保留字段 1
        /// </summary>
        public int ReservedInt1 { get; set; }
        /// <summary>
        /// 整数保留字段 2
        /// </summary>
        public int ReservedInt2 { get; set; }
        /// <summary>
        /// 文本保留字段 1
        /// </summary>
        public string ReservedText1 { get; set; }
        /// <summary>
        /// 文本保留字段 2
        /// </summary>
        public string ReservedText2 { get; set; }
        /// <summary>
        /// 数组号码
        /// </summary>
        public int ArrayItemNumber { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public double UserDefinedInt1 { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public double UserDefinedInt2 { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public double UserDefinedInt3 { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public double UserDefinedInt4 { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public double UserDefinedInt5 { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public string UserDefinedText1 { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public string UserDefinedText2 { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public string UserDefinedText3 { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public string UserDefinedText4 { get; set; }
        /// <summary>
        /// 追加字段
        /// </summary>
        public string UserDefinedText5 { get; set; }

        public TTextVo()
        {
            this.Description = "";
            this.ScanType = 1;
            this.Address = "";
            this.ConversionCode = 0;
            this.TextLen = 16;
            this.ChangeLog = true;
            this.ReadOnly = false;
            this.KeepPrevVal = false;
            this.Value = "";
            this.SecurityArea = 0;
            this.SecurityLevel = 0;
            this.ReservedInt1 = 0;
            this.ReservedInt2 = 0;
            this.ReservedText1 = "";
            this.ReservedText2 = "";
            this.ArrayItemNumber = 0;
            this.UserDefinedInt1 = 0;
            this.UserDefinedInt2 = 0;
            this.UserDefinedInt3 = 0;
            this.UserDefinedInt4 = 0;
            this.UserDefinedInt5 = 0;
            this.UserDefinedText1 = "";
            this.UserDefinedText2 = "";
            this.UserDefinedText3 = "";
            this.UserDefinedText4 = "";
            this.UserDefinedText5 = "";
        }
    }

}
