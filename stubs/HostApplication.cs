// Stand-in for the desktop GIS host application, its document and its command bars: it registers,
// creates and starts what the component categories list, and draws nothing.
using System.Reflection;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Utility.CATIDs;

namespace ESRI.ArcGIS.Framework
{
  public class HostApplication : IApplication, IDocument, ICommandBars
  {
    public readonly Dictionary<Guid, IExtension> Extensions = new();
    public readonly Dictionary<Guid, CommandBar> Bars = new();

    /// <summary>Calls each type's [ComRegisterFunction], or [ComUnregisterFunction], with its key.</summary>
    public static void Register(Assembly assembly, bool unregister = false)
    {
      Type attribute = unregister ? typeof(ComUnregisterFunctionAttribute) : typeof(ComRegisterFunctionAttribute);
      foreach (Type type in assembly.GetTypes())
        foreach (MethodInfo method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
          if (method.IsDefined(attribute))
            method.Invoke(null, new object[] { @"HKEY_CLASSES_ROOT\CLSID\{" + type.GUID + "}" });
    }

    /// <summary>Builds each registered toolbar, hidden, then creates and starts each extension.</summary>
    public void Start(params Assembly[] assemblies)
    {
      Type[] types = assemblies.SelectMany(assembly => assembly.GetTypes()).ToArray();
      foreach (Type type in types.Where(type => MxCommandBars.Classes.Contains(type.GUID)))
        Bars[type.GUID] = new CommandBar((IToolBarDef)Activator.CreateInstance(type));
      // All extensions are created before any starts, so that Startup finds the others.
      foreach (Type type in types.Where(type => MxExtension.Classes.Contains(type.GUID)))
        Extensions[type.GUID] = (IExtension)Activator.CreateInstance(type);
      object app = this;
      foreach (IExtension extension in Extensions.Values)
        extension.Startup(ref app);
    }

    public void Shutdown()
    {
      foreach (IExtension extension in Extensions.Values)
        extension.Shutdown();
    }

    public IDocument Document { get { return this; } }
    public ICommandBars CommandBars { get { return this; } }

    public IExtension FindExtensionByCLSID(UID extensionCLSID)
    {
      return Extensions.GetValueOrDefault(new Guid(extensionCLSID.Value));
    }

    public ICommandItem Find(UID identifier, bool noRecurse, bool noCreate)
    {
      return Bars.GetValueOrDefault(new Guid(identifier.Value));
    }
  }

  /// <summary>A command bar built from a toolbar definition, shown or hidden.</summary>
  public class CommandBar : ICommandItem, ICommandBar
  {
    public readonly string Caption;
    public readonly List<IItemDef> Items = new();
    public bool Visible;

    public CommandBar(IToolBarDef definition)
    {
      Caption = definition.Caption;
      for (int pos = 0; pos < definition.ItemCount; pos++)
      {
        Items.Add(new ItemDef());
        definition.GetItemInfo(pos, Items[pos]);
      }
    }

    public void Dock(esriDockFlags flags, ICommandItem referenceBar) { Visible = flags == esriDockFlags.esriDockShow; }
  }
}
