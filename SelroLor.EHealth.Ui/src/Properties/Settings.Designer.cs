namespace SelroLor.EHealth.Ui.Properties {
    
    
    /// <summary>
    /// User settings of the library: which patient summary sections are loaded, whether cancelled
    /// records are included, and the ordering. Kept per user in the application's user.config.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConfigurationAjZruseneZaznamyIsChecked {
            get {
                return ((bool)(this["ConfigurationAjZruseneZaznamyIsChecked"]));
            }
            set {
                this["ConfigurationAjZruseneZaznamyIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConfigurationEdsIsChecked {
            get {
                return ((bool)(this["ConfigurationEdsIsChecked"]));
            }
            set {
                this["ConfigurationEdsIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationKontaktneUdajeIsChecked {
            get {
                return ((bool)(this["ConfigurationKontaktneUdajeIsChecked"]));
            }
            set {
                this["ConfigurationKontaktneUdajeIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationLiekovaAnamnezaIsChecked {
            get {
                return ((bool)(this["ConfigurationLiekovaAnamnezaIsChecked"]));
            }
            set {
                this["ConfigurationLiekovaAnamnezaIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationOsobnaAnamnezaChirurgickeVykonyIsChecked {
            get {
                return ((bool)(this["ConfigurationOsobnaAnamnezaChirurgickeVykonyIsChecked"]));
            }
            set {
                this["ConfigurationOsobnaAnamnezaChirurgickeVykonyIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationOsobnaAnamnezaOckovaciZaznamIsChecked {
            get {
                return ((bool)(this["ConfigurationOsobnaAnamnezaOckovaciZaznamIsChecked"]));
            }
            set {
                this["ConfigurationOsobnaAnamnezaOckovaciZaznamIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationPorodnickaAnamnezaIsChecked {
            get {
                return ((bool)(this["ConfigurationPorodnickaAnamnezaIsChecked"]));
            }
            set {
                this["ConfigurationPorodnickaAnamnezaIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationSocialnaAnamnezaIsChecked {
            get {
                return ((bool)(this["ConfigurationSocialnaAnamnezaIsChecked"]));
            }
            set {
                this["ConfigurationSocialnaAnamnezaIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationVarovaniaAlergieIsChecked {
            get {
                return ((bool)(this["ConfigurationVarovaniaAlergieIsChecked"]));
            }
            set {
                this["ConfigurationVarovaniaAlergieIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationVarovaniaNeziaduceUcinkyOckovaniIsChecked {
            get {
                return ((bool)(this["ConfigurationVarovaniaNeziaduceUcinkyOckovaniIsChecked"]));
            }
            set {
                this["ConfigurationVarovaniaNeziaduceUcinkyOckovaniIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationVysledkyVysetreniDiagnostickeTestyIsChecked {
            get {
                return ((bool)(this["ConfigurationVysledkyVysetreniDiagnostickeTestyIsChecked"]));
            }
            set {
                this["ConfigurationVysledkyVysetreniDiagnostickeTestyIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationVysledkyVysetreniObjektivneNalezyIsChecked {
            get {
                return ((bool)(this["ConfigurationVysledkyVysetreniObjektivneNalezyIsChecked"]));
            }
            set {
                this["ConfigurationVysledkyVysetreniObjektivneNalezyIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationVysledkyVysetreniVitalneHodnotyIsChecked {
            get {
                return ((bool)(this["ConfigurationVysledkyVysetreniVitalneHodnotyIsChecked"]));
            }
            set {
                this["ConfigurationVysledkyVysetreniVitalneHodnotyIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ConfigurationVzostupnePodlaDatumuVznikuIsChecked {
            get {
                return ((bool)(this["ConfigurationVzostupnePodlaDatumuVznikuIsChecked"]));
            }
            set {
                this["ConfigurationVzostupnePodlaDatumuVznikuIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationZdravotneProblemyAktualneProblemyIsChecked {
            get {
                return ((bool)(this["ConfigurationZdravotneProblemyAktualneProblemyIsChecked"]));
            }
            set {
                this["ConfigurationZdravotneProblemyAktualneProblemyIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationZdravotneProblemyTerapeutickeOdporucaniaIsChecked {
            get {
                return ((bool)(this["ConfigurationZdravotneProblemyTerapeutickeOdporucaniaIsChecked"]));
            }
            set {
                this["ConfigurationZdravotneProblemyTerapeutickeOdporucaniaIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationZdravotneProblemyZdravotneObmedzeniaIsChecked {
            get {
                return ((bool)(this["ConfigurationZdravotneProblemyZdravotneObmedzeniaIsChecked"]));
            }
            set {
                this["ConfigurationZdravotneProblemyZdravotneObmedzeniaIsChecked"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ConfigurationZdravotneProblemyZdravotnickePomockyIsChecked {
            get {
                return ((bool)(this["ConfigurationZdravotneProblemyZdravotnickePomockyIsChecked"]));
            }
            set {
                this["ConfigurationZdravotneProblemyZdravotnickePomockyIsChecked"] = value;
            }
        }
    }
}
