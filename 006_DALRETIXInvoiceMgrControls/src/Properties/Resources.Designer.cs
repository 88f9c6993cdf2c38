namespace DALRETIX.InvoiceMgr.Controls.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DALRETIX.InvoiceMgr.Controls.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap btn_normal {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap btn_focus {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_focus", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap btn_down {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_down", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap btn_highlight {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn_highlight", resourceCulture))); }
        }
    }
}
