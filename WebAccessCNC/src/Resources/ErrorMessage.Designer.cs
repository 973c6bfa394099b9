namespace Resources {
    /// <summary>
    ///   一個強類型的資源類別，用於查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動產生的，利用 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具。  
    // 若要加入或移除成員，請編輯 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ErrorMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ErrorMessage() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.ErrorMessage", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用這個強類型資源類別，對所有資源查閱覆寫目前執行緒的 CurrentUICulture 屬性。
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
        
        internal static string ConnKeyEmpty {
            get {
                return ResourceManager.GetString("ConnKeyEmpty", resourceCulture);
            }
        }
        
        internal static string DuplicateDeviceName {
            get {
                return ResourceManager.GetString("DuplicateDeviceName", resourceCulture);
            }
        }
        
        internal static string DuplicateWACNCSetting {
            get {
                return ResourceManager.GetString("DuplicateWACNCSetting", resourceCulture);
            }
        }
        
        internal static string DuplicatieDeviceName {
            get {
                return ResourceManager.GetString("DuplicatieDeviceName", resourceCulture);
            }
        }
        
        internal static string InputParamterFault {
            get {
                return ResourceManager.GetString("InputParamterFault", resourceCulture);
            }
        }
        
        internal static string InvalidDeviceName {
            get {
                return ResourceManager.GetString("InvalidDeviceName", resourceCulture);
            }
        }
        
        internal static string IPEmpty {
            get {
                return ResourceManager.GetString("IPEmpty", resourceCulture);
            }
        }
        
        internal static string IPFormatFault {
            get {
                return ResourceManager.GetString("IPFormatFault", resourceCulture);
            }
        }
        
        internal static string LimitDeviceName {
            get {
                return ResourceManager.GetString("LimitDeviceName", resourceCulture);
            }
        }
        
        internal static string NcFileExist {
            get {
                return ResourceManager.GetString("NcFileExist", resourceCulture);
            }
        }
        
        internal static string NoDeviceNeedConnect {
            get {
                return ResourceManager.GetString("NoDeviceNeedConnect", resourceCulture);
            }
        }
        
        internal static string NoNodeName {
            get {
                return ResourceManager.GetString("NoNodeName", resourceCulture);
            }
        }
        
        internal static string NoPickDevice {
            get {
                return ResourceManager.GetString("NoPickDevice", resourceCulture);
            }
        }
        
        internal static string NoProjectName {
            get {
                return ResourceManager.GetString("NoProjectName", resourceCulture);
            }
        }
        
        internal static string NoWACNCSetting {
            get {
                return ResourceManager.GetString("NoWACNCSetting", resourceCulture);
            }
        }
        
        internal static string PortEmpty {
            get {
                return ResourceManager.GetString("PortEmpty", resourceCulture);
            }
        }
        
        internal static string PortIsNotNumeric {
            get {
                return ResourceManager.GetString("PortIsNotNumeric", resourceCulture);
            }
        }
        
        internal static string SystemError {
            get {
                return ResourceManager.GetString("SystemError", resourceCulture);
            }
        }
        
        internal static string WriteKeyEmpty {
            get {
                return ResourceManager.GetString("WriteKeyEmpty", resourceCulture);
            }
        }
    }
}
