/*
 * Defines a strongly typed wrapper for the assembly's embedded resources named
 * "VelbeTia.Properties.Resources". It exposes two bitmaps, spDown and spUp, which are fetched by
 * name through one shared ResourceManager, using an optional culture override.
 */
namespace VelbeTia.Properties {
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  internal class Resources {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resources() {
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        // The manager is built on first use and kept in the static field, so later calls skip
        // construction and reuse the same instance.
        if (object.ReferenceEquals(resourceMan, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VelbeTia.Properties.Resources", typeof(Resources).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }
    
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
      get {
        // Null until set; a null culture passed to GetObject makes lookups use the current UI
        // culture.
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    internal static System.Drawing.Bitmap spDown {
      get {
        // GetObject returns null for a missing name, so this getter then yields null rather than
        // throwing.
        object obj = ResourceManager.GetObject("spDown", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
    
    internal static System.Drawing.Bitmap spUp {
      get {
        object obj = ResourceManager.GetObject("spUp", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
      }
    }
  }
}
