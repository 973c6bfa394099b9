namespace WebAccessCNC.Services.Resources.MelraTixErrorCode {
    /// <summary>
    ///   一個強型別的資源類別，用以查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動產生的，使用的是 StronglyTypedResourceBuilder
    // 類別是透過類似 ResGen 或 Visual Studio 的工具來
    // 利用 /str 選項建立。若要加入或移除成員，請編輯您的 .ResX 檔
    // 然後重新執行 ResGen (利用 /str 選項)，或是重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorCode {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorCode() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("WebAccessCNC.Services.Resources.MelraTixErrorCode.ErrorCode", typeof(ErrorCode).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對所有
        ///   使用這個強型別資源類別的資源查閱執行多載。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Code0 {
            get {
                return ResourceManager.GetString("Code0", resourceCulture);
            }
        }
        
        internal static string Code1 {
            get {
                return ResourceManager.GetString("Code1", resourceCulture);
            }
        }
        
        internal static string Code10 {
            get {
                return ResourceManager.GetString("Code10", resourceCulture);
            }
        }
        
        internal static string Code11 {
            get {
                return ResourceManager.GetString("Code11", resourceCulture);
            }
        }
        
        internal static string Code12 {
            get {
                return ResourceManager.GetString("Code12", resourceCulture);
            }
        }
        
        internal static string Code13 {
            get {
                return ResourceManager.GetString("Code13", resourceCulture);
            }
        }
        
        internal static string Code14 {
            get {
                return ResourceManager.GetString("Code14", resourceCulture);
            }
        }
        
        internal static string Code15 {
            get {
                return ResourceManager.GetString("Code15", resourceCulture);
            }
        }
        
        internal static string Code16 {
            get {
                return ResourceManager.GetString("Code16", resourceCulture);
            }
        }
        
        internal static string Code17 {
            get {
                return ResourceManager.GetString("Code17", resourceCulture);
            }
        }
        
        internal static string Code18 {
            get {
                return ResourceManager.GetString("Code18", resourceCulture);
            }
        }
        
        internal static string Code19 {
            get {
                return ResourceManager.GetString("Code19", resourceCulture);
            }
        }
        
        internal static string Code2 {
            get {
                return ResourceManager.GetString("Code2", resourceCulture);
            }
        }
        
        internal static string Code20 {
            get {
                return ResourceManager.GetString("Code20", resourceCulture);
            }
        }
        
        internal static string Code21 {
            get {
                return ResourceManager.GetString("Code21", resourceCulture);
            }
        }
        
        internal static string Code3 {
            get {
                return ResourceManager.GetString("Code3", resourceCulture);
            }
        }
        
        internal static string Code4 {
            get {
                return ResourceManager.GetString("Code4", resourceCulture);
            }
        }
        
        internal static string Code5 {
            get {
                return ResourceManager.GetString("Code5", resourceCulture);
            }
        }
        
        internal static string Code6 {
            get {
                return ResourceManager.GetString("Code6", resourceCulture);
            }
        }
        
        internal static string Code7 {
            get {
                return ResourceManager.GetString("Code7", resourceCulture);
            }
        }
        
        internal static string Code8 {
            get {
                return ResourceManager.GetString("Code8", resourceCulture);
            }
        }
        
        internal static string Code9 {
            get {
                return ResourceManager.GetString("Code9", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFE1 {
            get {
                return ResourceManager.GetString("CodeFFFFFFE1", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFE2 {
            get {
                return ResourceManager.GetString("CodeFFFFFFE2", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFE3 {
            get {
                return ResourceManager.GetString("CodeFFFFFFE3", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFE4 {
            get {
                return ResourceManager.GetString("CodeFFFFFFE4", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFE5 {
            get {
                return ResourceManager.GetString("CodeFFFFFFE5", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFE6 {
            get {
                return ResourceManager.GetString("CodeFFFFFFE6", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFE7 {
            get {
                return ResourceManager.GetString("CodeFFFFFFE7", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFE8 {
            get {
                return ResourceManager.GetString("CodeFFFFFFE8", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFE9 {
            get {
                return ResourceManager.GetString("CodeFFFFFFE9", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFEA {
            get {
                return ResourceManager.GetString("CodeFFFFFFEA", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFEB {
            get {
                return ResourceManager.GetString("CodeFFFFFFEB", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFEC {
            get {
                return ResourceManager.GetString("CodeFFFFFFEC", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFED {
            get {
                return ResourceManager.GetString("CodeFFFFFFED", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFEE {
            get {
                return ResourceManager.GetString("CodeFFFFFFEE", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFEF {
            get {
                return ResourceManager.GetString("CodeFFFFFFEF", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFF0 {
            get {
                return ResourceManager.GetString("CodeFFFFFFF0", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFF1 {
            get {
                return ResourceManager.GetString("CodeFFFFFFF1", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFF8 {
            get {
                return ResourceManager.GetString("CodeFFFFFFF8", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFF9 {
            get {
                return ResourceManager.GetString("CodeFFFFFFF9", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFFA {
            get {
                return ResourceManager.GetString("CodeFFFFFFFA", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFFD {
            get {
                return ResourceManager.GetString("CodeFFFFFFFD", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFFE {
            get {
                return ResourceManager.GetString("CodeFFFFFFFE", resourceCulture);
            }
        }
        
        internal static string CodeFFFFFFFF {
            get {
                return ResourceManager.GetString("CodeFFFFFFFF", resourceCulture);
            }
        }
    }
}
