/*
 * Keeps two per-user settings with their defaults and exposes them through one shared instance,
 * Default. Each property reads and writes an entry of the settings base by its own name and casts
 * the stored object back to the property's type.
 */
namespace RobotLoad.Properties {
    
    
    /// <summary>
    /// User settings of RobotLoad, kept between runs. Save() writes them to the user's
    /// configuration file.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the instance so that its settings can be used from more than one
        /// thread.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The value is 0.95 until another is saved; the indexer key must equal the property name
        /// for this default and the saved value to apply.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.95")]
        public double WarningLevel {
            get {
                return ((double)(this["WarningLevel"]));
            }
            set {
                this["WarningLevel"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PayloadsInWristCoords {
            get {
                return ((bool)(this["PayloadsInWristCoords"]));
            }
            set {
                this["PayloadsInWristCoords"] = value;
            }
        }
    }
}
