#pragma warning disable 1591

namespace wechatSaver.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Shared by every property below; stays null until ResourceManager is first read, then the
        /// same manager serves all later lookups.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every lookup; while it is null, ResourceManager resolves entries for
        /// the calling thread's current UI culture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// All members are static, so nothing needs an instance; the attribute silences the
        /// analysis warning about this constructor never being called.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation: the first read builds the manager and stores it, and every later
                // read returns the stored one.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the namespace-qualified name of the embedded
                    // resources in this assembly; if it does not, the lookups below throw
                    // MissingManifestResourceException instead of returning null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("wechatSaver.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            // The field is static, so setting Culture changes the lookup for every property read
            // afterwards, across the whole process.
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        /// Each image property follows one pattern: look up its own key with the culture override,
        /// then cast. The key must match the resource entry exactly; an unknown key yields null,
        /// which the cast passes through, while an entry of another type throws
        /// InvalidCastException.
        /// </summary>
        internal static System.Drawing.Bitmap buyqr {
            get {
                object obj = ResourceManager.GetObject("buyqr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_all {
            get {
                object obj = ResourceManager.GetObject("icon_all", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_configdir {
            get {
                object obj = ResourceManager.GetObject("icon_configdir", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_import {
            get {
                object obj = ResourceManager.GetObject("icon_import", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_login {
            get {
                object obj = ResourceManager.GetObject("icon_login", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_login1 {
            get {
                object obj = ResourceManager.GetObject("icon_login1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Unlike its neighbours this entry is cast to Icon, so the stored resource must be an
        /// icon, and callers get an Icon rather than a Bitmap.
        /// </summary>
        internal static System.Drawing.Icon icon_main1 {
            get {
                object obj = ResourceManager.GetObject("icon_main1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_new {
            get {
                object obj = ResourceManager.GetObject("icon_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_pdf {
            get {
                object obj = ResourceManager.GetObject("icon_pdf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_startdownload {
            get {
                object obj = ResourceManager.GetObject("icon_startdownload", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_startlisten {
            get {
                object obj = ResourceManager.GetObject("icon_startlisten", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_startlisten1 {
            get {
                object obj = ResourceManager.GetObject("icon_startlisten1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap icon_stop {
            get {
                object obj = ResourceManager.GetObject("icon_stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Keys are plain literal strings; the letters and digits in them are matched as written
        /// and carry no meaning inside this class.
        /// </summary>
        internal static System.Drawing.Bitmap priveviocnqr {
            get {
                object obj = ResourceManager.GetObject("priveviocnqr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap mouseover {
            get {
                object obj = ResourceManager.GetObject("mouseover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The only text entry: GetString returns the string for the culture, null when the key is
        /// absent, and throws InvalidOperationException if the entry exists but is not a string.
        /// </summary>
        internal static string my {
            get {
                return ResourceManager.GetString("my", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap normal {
            get {
                object obj = ResourceManager.GetObject("normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Property names with non-ASCII characters are valid identifiers and must stay identical
        /// to their keys; changing the key alone makes the property return null.
        /// </summary>
        internal static System.Drawing.Bitmap pdf图标 {
            get {
                object obj = ResourceManager.GetObject("pdf图标", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap qr2_20190506 {
            get {
                object obj = ResourceManager.GetObject("qr2_20190506", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap searchicon {
            get {
                object obj = ResourceManager.GetObject("searchicon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 帮助 {
            get {
                object obj = ResourceManager.GetObject("帮助", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 帮助中心编辑 {
            get {
                object obj = ResourceManager.GetObject("帮助中心编辑", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 微信 {
            get {
                object obj = ResourceManager.GetObject("微信", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 微信登录 {
            get {
                object obj = ResourceManager.GetObject("微信登录", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 批量复制 {
            get {
                object obj = ResourceManager.GetObject("批量复制", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 批量导出 {
            get {
                object obj = ResourceManager.GetObject("批量导出", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 设置 {
            get {
                object obj = ResourceManager.GetObject("设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The two numbered entries are separate resources fetched by their full keys; nothing here
        /// pairs them or chooses between them.
        /// </summary>
        internal static System.Drawing.Bitmap 进度条1 {
            get {
                object obj = ResourceManager.GetObject("进度条1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap 进度条2 {
            get {
                object obj = ResourceManager.GetObject("进度条2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
