namespace PelteVik.Strings {
    /// <summary>
    ///   Chaînes localisées de l'interface : français par défaut, anglais dans resources.en.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PelteVik.Strings.resources", typeof(resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string AutoCanalCheckBoxCurve {
            get {
                return ResourceManager.GetString("AutoCanalCheckBoxCurve", resourceCulture);
            }
        }

        internal static string AutoCanalEnd {
            get {
                return ResourceManager.GetString("AutoCanalEnd", resourceCulture);
            }
        }

        internal static string AutoCanalIntensity {
            get {
                return ResourceManager.GetString("AutoCanalIntensity", resourceCulture);
            }
        }

        internal static string AutoCanalMoonFlag {
            get {
                return ResourceManager.GetString("AutoCanalMoonFlag", resourceCulture);
            }
        }

        internal static string AutoCanalMoonIntensity {
            get {
                return ResourceManager.GetString("AutoCanalMoonIntensity", resourceCulture);
            }
        }

        internal static string AutoCanalRamp {
            get {
                return ResourceManager.GetString("AutoCanalRamp", resourceCulture);
            }
        }

        internal static string AutoCanalStart {
            get {
                return ResourceManager.GetString("AutoCanalStart", resourceCulture);
            }
        }

        internal static string CurveLegendeLight0 {
            get {
                return ResourceManager.GetString("CurveLegendeLight0", resourceCulture);
            }
        }

        internal static string CurveLegendeLight1 {
            get {
                return ResourceManager.GetString("CurveLegendeLight1", resourceCulture);
            }
        }

        internal static string CurveLegendeTime {
            get {
                return ResourceManager.GetString("CurveLegendeTime", resourceCulture);
            }
        }

        internal static string ExitButton {
            get {
                return ResourceManager.GetString("ExitButton", resourceCulture);
            }
        }

        internal static string ForceCanalIntensity {
            get {
                return ResourceManager.GetString("ForceCanalIntensity", resourceCulture);
            }
        }

        internal static string NextButton {
            get {
                return ResourceManager.GetString("NextButton", resourceCulture);
            }
        }

        internal static string PreviousButton {
            get {
                return ResourceManager.GetString("PreviousButton", resourceCulture);
            }
        }

        internal static string PrisalinBoxURL {
            get {
                return ResourceManager.GetString("PrisalinBoxURL", resourceCulture);
            }
        }

        internal static string SaveButton {
            get {
                return ResourceManager.GetString("SaveButton", resourceCulture);
            }
        }

        internal static string StartupButton {
            get {
                return ResourceManager.GetString("StartupButton", resourceCulture);
            }
        }
    }
}
