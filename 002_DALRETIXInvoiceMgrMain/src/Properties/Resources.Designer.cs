namespace DALRETIX.InvoiceMgr.Main.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("DALRETIX.InvoiceMgr.Main.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap about {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("about", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap appexit_focus {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("appexit_focus", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap appexit_normal {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("appexit_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap backup {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("backup", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap bankinfo {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bankinfo", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap baseinfo_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("baseinfo_icon", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap carmanagement {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("carmanagement", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap cartype {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cartype", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap changeuser_focus {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("changeuser_focus", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap changeuser_normal {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("changeuser_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap commoninvoice_normal {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("commoninvoice_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap customerlist {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("customerlist", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap dataclear {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dataclear", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap datamgr_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("datamgr_icon", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap datamgr_wel {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("datamgr_wel", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap faxed {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("faxed", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap helpfile_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("helpfile_icon", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap index_right_wel {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("index_right_wel", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap index_top_bg {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("index_top_bg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoice_create_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoice_create_icon", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoice_create_wel {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoice_create_wel", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoicebookset {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoicebookset", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoicedump {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoicedump", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoicedump_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoicedump_icon", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoiceinventory {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoiceinventory", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoiceoffsetlist {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoiceoffsetlist", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoicerat {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoicerat", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoicesearch_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoicesearch_icon", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoicestat_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoicestat_icon", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoicestat_wel {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoicestat_wel", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoicetored {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoicetored", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap invoicetored_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("invoicetored_icon", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap login {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("login", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap login_bg {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("login_bg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap login_cancel {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("login_cancel", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap menubar {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("menubar", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap menuitem_bg_normal {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("menuitem_bg_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap menuitem_bg_normal_focus {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("menuitem_bg_normal_focus", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap moneytype {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("moneytype", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap msgmgr {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("msgmgr", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap outfall_invoice_bg {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("outfall_invoice_bg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap outfallinvoice {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("outfallinvoice", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap passenger_invoice_bg {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("passenger_invoice_bg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap payment {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("payment", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap port {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("port", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap productlist {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("productlist", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap restore {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("restore", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap system_option_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("system_option_icon", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap taxpayer_new {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("taxpayer_new", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap taxpayerinfo {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("taxpayerinfo", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap ticketinvoice {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ticketinvoice", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap transit {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("transit", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap transmode {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("transmode", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap transport_invoice_bg {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("transport_invoice_bg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap transportinvoice {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("transportinvoice", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap udpate_focus {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("udpate_focus", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap udpate_normal {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("udpate_normal", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap universal_invoice_bg {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("universal_invoice_bg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap universal_invoice_bg_21340 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("universal_invoice_bg_21340", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap usecarinfolist {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("usecarinfolist", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap usedcar_invoice_bg {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("usedcar_invoice_bg", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap usedcarinvoice {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("usedcarinvoice", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap usermgr {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("usermgr", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap welcomepage_focus {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("welcomepage_focus", resourceCulture))); }
        }

        internal static global::System.Drawing.Bitmap welcomepage_normal {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("welcomepage_normal", resourceCulture))); }
        }
    }
}
