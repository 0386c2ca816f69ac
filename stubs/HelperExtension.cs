// Stand-in for the other product's extension that USNGExtension switches on: it keeps the State
// it is given, from disabled.
using System.Runtime.InteropServices;

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Utility.CATIDs;

namespace Stubs
{
  [Guid("EA3A8DE5-30D4-46A8-9535-C4992C0A1415")]
  public class HelperExtension : IExtension, IExtensionConfig
  {
    [ComRegisterFunction()]
    static void Reg(string regKey) { MxExtension.Register(regKey); }

    [ComUnregisterFunction()]
    static void Unreg(string regKey) { MxExtension.Unregister(regKey); }

    public string Name { get { return "Helper"; } }
    public string ProductName { get { return "Helper"; } }
    public string Description { get { return "Helper extension stand-in"; } }
    public esriExtensionState State { get; set; } = esriExtensionState.esriESDisabled;
    public void Startup(ref object initializationData) { }
    public void Shutdown() { }
  }
}
