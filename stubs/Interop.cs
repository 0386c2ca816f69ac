// Stand-in for the host application's interop assemblies: only the members that the plug-in
// calls, in the namespaces that it names.
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.SystemUI;

namespace ESRI.ArcGIS.esriSystem
{
  public interface IExtension
  {
    string Name { get; }
    void Startup(ref object initializationData);
    void Shutdown();
  }

  public interface IExtensionConfig
  {
    string ProductName { get; }
    string Description { get; }
    esriExtensionState State { get; set; }
  }

  public enum esriExtensionState { esriESEnabled = 1, esriESDisabled = 2 }

  public interface UID { string Value { get; set; } }

  public class UIDClass : UID { public string Value { get; set; } }
}

namespace ESRI.ArcGIS.SystemUI
{
  public interface IToolBarDef
  {
    string Caption { get; }
    string Name { get; }
    int ItemCount { get; }
    void GetItemInfo(int pos, IItemDef itemDef);
  }

  public interface IItemDef
  {
    string ID { get; set; }
    bool Group { get; set; }
  }

  public class ItemDef : IItemDef
  {
    public string ID { get; set; }
    public bool Group { get; set; }
  }

  public interface ICommandItem { }

  public interface ICommandBar { void Dock(esriDockFlags flags, ICommandItem referenceBar); }

  public enum esriDockFlags { esriDockShow = 1, esriDockHide = 2 }
}

namespace ESRI.ArcGIS.Framework
{
  public interface IApplication
  {
    IDocument Document { get; }
    IExtension FindExtensionByCLSID(UID extensionCLSID);
  }

  public interface IDocument { ICommandBars CommandBars { get; } }

  public interface ICommandBars { ICommandItem Find(UID identifier, bool noRecurse, bool noCreate); }
}

namespace ESRI.ArcGIS.Utility.CATIDs
{
  /// <summary>A component category: the CLSIDs registered in it, a set for each T.</summary>
  public abstract class ComponentCategory<T>
  {
    /// <summary>
    /// Registering here only adds the CLSID to an in-memory set that lasts while the process runs;
    /// the ArcGIS category classes write the category under the class's registry key instead.
    /// </summary>
    public static readonly HashSet<Guid> Classes = new();

    public static void Register(string regKey) { Classes.Add(Clsid(regKey)); }
    public static void Unregister(string regKey) { Classes.Remove(Clsid(regKey)); }

    // The key ends in the class's CLSID, "{guid}".
    static Guid Clsid(string regKey) { return new Guid(regKey.Substring(regKey.LastIndexOf('{'))); }
  }

  public sealed class MxExtension : ComponentCategory<MxExtension> { }

  public sealed class MxCommandBars : ComponentCategory<MxCommandBars> { }
}
