/*
 * Holds per-user configuration values (savedir, jwt, passedstr, passedjwt, lastsogouword) backed
 * by the .NET application settings store. Callers read and write them through the single Default
 * instance; each property is a typed view over the base class's string-keyed indexer, using the
 * property's own name as the key. A value falls back to its attribute default until one has been
 * saved for the current user.
 */
namespace wechatSaver.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15" +
        ".9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so indexer access is serialized across threads; every
        /// caller shares this one object, so a change made anywhere is seen everywhere.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("未设置保存目录")]
        public string savedir {
            get {
                return ((string)(this["savedir"]));
            }
            set {
                // Assigning only changes the in-memory value; it reaches the user's configuration
                // file when Save is called on Default.
                this["savedir"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string jwt {
            get {
                return ((string)(this["jwt"]));
            }
            set {
                this["jwt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string passedstr {
            get {
                return ((string)(this["passedstr"]));
            }
            set {
                this["passedstr"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string passedjwt {
            get {
                return ((string)(this["passedjwt"]));
            }
            set {
                this["passedjwt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string lastsogouword {
            get {
                return ((string)(this["lastsogouword"]));
            }
            set {
                this["lastsogouword"] = value;
            }
        }
    }
}
