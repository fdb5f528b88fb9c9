namespace GalraDor.WirelEx_Fire.ChildDevices {
  /// <summary>
  ///   A strongly-typed resource class, for looking up localized strings, etc.
  /// </summary>
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  internal class Resources {
    private static global::System.Resources.ResourceManager resourceMan;
    private static global::System.Globalization.CultureInfo resourceCulture;
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resources() {
    }
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GalraDor.WirelEx_Fire.ChildDevices.Resources", typeof(Resources).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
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
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string LB200_Description {
      get {
        return ResourceManager.GetString("LB200_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string LB200_Name {
      get {
        return ResourceManager.GetString("LB200_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap LB20016 {
      get {
        object obj = ResourceManager.GetObject("LB20016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap LB20016_bw {
      get {
        object obj = ResourceManager.GetObject("LB20016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap LB20032 {
      get {
        object obj = ResourceManager.GetObject("LB20032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap LB20032_bw {
      get {
        object obj = ResourceManager.GetObject("LB20032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap ORI16 {
      get {
        object obj = ResourceManager.GetObject("ORI16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap ORI16_bw {
      get {
        object obj = ResourceManager.GetObject("ORI16_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap ORI32 {
      get {
        object obj = ResourceManager.GetObject("ORI32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap ORI32_bw {
      get {
        object obj = ResourceManager.GetObject("ORI32_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG_DETECTOR16 {
      get {
        object obj = ResourceManager.GetObject("SG_DETECTOR16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG_DETECTOR16_bw {
      get {
        object obj = ResourceManager.GetObject("SG_DETECTOR16_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG_DETECTOR32 {
      get {
        object obj = ResourceManager.GetObject("SG_DETECTOR32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG_DETECTOR32_bw {
      get {
        object obj = ResourceManager.GetObject("SG_DETECTOR32_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG_SOUNDER16 {
      get {
        object obj = ResourceManager.GetObject("SG_SOUNDER16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG_SOUNDER16_bw {
      get {
        object obj = ResourceManager.GetObject("SG_SOUNDER16_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG_SOUNDER32 {
      get {
        object obj = ResourceManager.GetObject("SG_SOUNDER32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG_SOUNDER32_bw {
      get {
        object obj = ResourceManager.GetObject("SG_SOUNDER32_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SG100_Description {
      get {
        return ResourceManager.GetString("SG100_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SG100_Name {
      get {
        return ResourceManager.GetString("SG100_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG10016 {
      get {
        object obj = ResourceManager.GetObject("SG10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG10016_bw {
      get {
        object obj = ResourceManager.GetObject("SG10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG10032 {
      get {
        object obj = ResourceManager.GetObject("SG10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SG10032_bw {
      get {
        object obj = ResourceManager.GetObject("SG10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SG200_Description {
      get {
        return ResourceManager.GetString("SG200_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SG200_Name {
      get {
        return ResourceManager.GetString("SG200_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SG350_Description {
      get {
        return ResourceManager.GetString("SG350_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SG350_Name {
      get {
        return ResourceManager.GetString("SG350_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGBD100_Description {
      get {
        return ResourceManager.GetString("SGBD100_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGBD100_Name {
      get {
        return ResourceManager.GetString("SGBD100_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGBD10016 {
      get {
        object obj = ResourceManager.GetObject("SGBD10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGBD10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGBD10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGBD10032 {
      get {
        object obj = ResourceManager.GetObject("SGBD10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGBD10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGBD10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGBE100_Description {
      get {
        return ResourceManager.GetString("SGBE100_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGBE100_Name {
      get {
        return ResourceManager.GetString("SGBE100_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGBE10016 {
      get {
        object obj = ResourceManager.GetObject("SGBE10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGBE10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGBE10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGBE10032 {
      get {
        object obj = ResourceManager.GetObject("SGBE10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGBE10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGBE10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGCP100_Description {
      get {
        return ResourceManager.GetString("SGCP100_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGCP100_Name {
      get {
        return ResourceManager.GetString("SGCP100_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGCP10016 {
      get {
        object obj = ResourceManager.GetObject("SGCP10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGCP10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGCP10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGCP10032 {
      get {
        object obj = ResourceManager.GetObject("SGCP10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGCP10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGCP10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGFI200_D_Description {
      get {
        return ResourceManager.GetString("SGFI200_D_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGFI200_D_Name {
      get {
        return ResourceManager.GetString("SGFI200_D_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGFI20016 {
      get {
        object obj = ResourceManager.GetObject("SGFI20016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGFI20016_bw {
      get {
        object obj = ResourceManager.GetObject("SGFI20016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGFI20032 {
      get {
        object obj = ResourceManager.GetObject("SGFI20032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGFI20032_bw {
      get {
        object obj = ResourceManager.GetObject("SGFI20032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGLA100_Description {
      get {
        return ResourceManager.GetString("SGLA100_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGLA100_Name {
      get {
        return ResourceManager.GetString("SGLA100_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGLA10016 {
      get {
        object obj = ResourceManager.GetObject("SGLA10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGLA10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGLA10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGLA10032 {
      get {
        object obj = ResourceManager.GetObject("SGLA10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGLA10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGLA10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMC10016 {
      get {
        object obj = ResourceManager.GetObject("SGMC10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMC10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGMC10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMC10032 {
      get {
        object obj = ResourceManager.GetObject("SGMC10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMC10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGMC10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGMC200_Description {
      get {
        return ResourceManager.GetString("SGMC200_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGMC200_Name {
      get {
        return ResourceManager.GetString("SGMC200_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMCB10016 {
      get {
        object obj = ResourceManager.GetObject("SGMCB10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMCB10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGMCB10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMCB10032 {
      get {
        object obj = ResourceManager.GetObject("SGMCB10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMCB10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGMCB10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGMCB200_Description {
      get {
        return ResourceManager.GetString("SGMCB200_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGMCB200_Name {
      get {
        return ResourceManager.GetString("SGMCB200_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMI10016 {
      get {
        object obj = ResourceManager.GetObject("SGMI10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMI10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGMI10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMI10032 {
      get {
        object obj = ResourceManager.GetObject("SGMI10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGMI10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGMI10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGMI200_Description {
      get {
        return ResourceManager.GetString("SGMI200_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGMI200_Name {
      get {
        return ResourceManager.GetString("SGMI200_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGRS100_Description {
      get {
        return ResourceManager.GetString("SGRS100_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGRS100_Name {
      get {
        return ResourceManager.GetString("SGRS100_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGRS10016 {
      get {
        object obj = ResourceManager.GetObject("SGRS10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGRS10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGRS10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGRS10032 {
      get {
        object obj = ResourceManager.GetObject("SGRS10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGRS10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGRS10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGVA100_Description {
      get {
        return ResourceManager.GetString("SGVA100_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGVA100_Name {
      get {
        return ResourceManager.GetString("SGVA100_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGVA100_RTR_Description {
      get {
        return ResourceManager.GetString("SGVA100_RTR_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGVA100_RTR_Name {
      get {
        return ResourceManager.GetString("SGVA100_RTR_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGVA10016 {
      get {
        object obj = ResourceManager.GetObject("SGVA10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGVA10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGVA10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGVA10032 {
      get {
        object obj = ResourceManager.GetObject("SGVA10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGVA10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGVA10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGWCP100_Description {
      get {
        return ResourceManager.GetString("SGWCP100_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGWCP100_Name {
      get {
        return ResourceManager.GetString("SGWCP100_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGWCP10016 {
      get {
        object obj = ResourceManager.GetObject("SGWCP10016", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGWCP10016_bw {
      get {
        object obj = ResourceManager.GetObject("SGWCP10016_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGWCP10032 {
      get {
        object obj = ResourceManager.GetObject("SGWCP10032", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGWCP10032_bw {
      get {
        object obj = ResourceManager.GetObject("SGWCP10032_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGWS_MOD_Description {
      get {
        return ResourceManager.GetString("SGWS_MOD_Description", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string SGWS_MOD_Name {
      get {
        return ResourceManager.GetString("SGWS_MOD_Name", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGWS_MOD16 {
      get {
        object obj = ResourceManager.GetObject("SGWS_MOD16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGWS_MOD16_bw {
      get {
        object obj = ResourceManager.GetObject("SGWS_MOD16_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGWS_MOD32 {
      get {
        object obj = ResourceManager.GetObject("SGWS_MOD32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap SGWS_MOD32_bw {
      get {
        object obj = ResourceManager.GetObject("SGWS_MOD32_bw", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string Unknown_Indication {
      get {
        return ResourceManager.GetString("Unknown_Indication", resourceCulture);
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap Unknown16 {
      get {
        object obj = ResourceManager.GetObject("Unknown16", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap Unknown32 {
      get {
        object obj = ResourceManager.GetObject("Unknown32", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
  }
}
