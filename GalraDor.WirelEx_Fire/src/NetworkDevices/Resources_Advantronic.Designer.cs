namespace GalraDor.WirelEx_Fire.NetworkDevices
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources_Advantronic
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources_Advantronic()
        {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalraDor.WirelEx_Fire.NetworkDevices.Resources_Advantronic", typeof(Resources_Advantronic).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
        internal static string SGCWE100_Description
        {
            get
            {
                return ResourceManager.GetString("SGCWE100_Description", resourceCulture);
            }
        }
        internal static string SGCWE100_Name
        {
            get
            {
                return ResourceManager.GetString("SGCWE100_Name", resourceCulture);
            }
        }
        internal static string SGW2W100_Hochiki_Description
        {
            get
            {
                return ResourceManager.GetString("SGW2W100_Hochiki_Description", resourceCulture);
            }
        }
        internal static string SGW2W100_Hochiki_Name
        {
            get
            {
                return ResourceManager.GetString("SGW2W100_Hochiki_Name", resourceCulture);
            }
        }
        internal static string SGW2W100_Notifier_Description
        {
            get
            {
                return ResourceManager.GetString("SGW2W100_Notifier_Description", resourceCulture);
            }
        }
        internal static string SGW2W100_Notifier_Name
        {
            get
            {
                return ResourceManager.GetString("SGW2W100_Notifier_Name", resourceCulture);
            }
        }
        internal static string SGW2W100_Protec_Description
        {
            get
            {
                return ResourceManager.GetString("SGW2W100_Protec_Description", resourceCulture);
            }
        }
        internal static string SGW2W100_Protec_Name
        {
            get
            {
                return ResourceManager.GetString("SGW2W100_Protec_Name", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap SGW2W16
        {
            get
            {
                object obj = ResourceManager.GetObject("SGW2W16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SGW2W16_bw
        {
            get
            {
                object obj = ResourceManager.GetObject("SGW2W16_bw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SGW2W32
        {
            get
            {
                object obj = ResourceManager.GetObject("SGW2W32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SGW2W32_bw
        {
            get
            {
                object obj = ResourceManager.GetObject("SGW2W32_bw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string SGWE100_Description
        {
            get
            {
                return ResourceManager.GetString("SGWE100_Description", resourceCulture);
            }
        }
        internal static string SGWE100_Name
        {
            get
            {
                return ResourceManager.GetString("SGWE100_Name", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap SGWE16
        {
            get
            {
                object obj = ResourceManager.GetObject("SGWE16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SGWE16_bw
        {
            get
            {
                object obj = ResourceManager.GetObject("SGWE16_bw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SGWE32
        {
            get
            {
                object obj = ResourceManager.GetObject("SGWE32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap SGWE32_bw
        {
            get
            {
                object obj = ResourceManager.GetObject("SGWE32_bw", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string SGWR100_Description
        {
            get
            {
                return ResourceManager.GetString("SGWR100_Description", resourceCulture);
            }
        }
        internal static string SGWR100_Name
        {
            get
            {
                return ResourceManager.GetString("SGWR100_Name", resourceCulture);
            }
        }
        internal static string VW2W100_Description
        {
            get
            {
                return ResourceManager.GetString("VW2W100_Description", resourceCulture);
            }
        }
        internal static string VW2W100_Name
        {
            get
            {
                return ResourceManager.GetString("VW2W100_Name", resourceCulture);
            }
        }
        internal static string VW2W128_Description
        {
            get
            {
                return ResourceManager.GetString("VW2W128_Description", resourceCulture);
            }
        }
        internal static string VW2W128_Name
        {
            get
            {
                return ResourceManager.GetString("VW2W128_Name", resourceCulture);
            }
        }
        internal static string VW2W128EN_Description
        {
            get
            {
                return ResourceManager.GetString("VW2W128EN_Description", resourceCulture);
            }
        }
        internal static string VW2W128EN_Name
        {
            get
            {
                return ResourceManager.GetString("VW2W128EN_Name", resourceCulture);
            }
        }
    }
}
