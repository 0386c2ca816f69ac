// The start: does the host's part for the installed plug-in and helper extension.
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.SystemUI;
using ESRI.PS.USNG;
using SampleExtension;
using Stubs;

// Each call runs the COM register functions in one assembly, which add CLSIDs to the category sets
// that Start scans; without them Start creates nothing and the dictionary lookups below throw
// KeyNotFoundException.
HostApplication.Register(typeof(USNGExtension).Assembly);
HostApplication.Register(typeof(HelperExtension).Assembly);
HostApplication host = new HostApplication();
host.Start(typeof(USNGExtension).Assembly, typeof(HelperExtension).Assembly);
IExtensionConfig extension = (IExtensionConfig)host.Extensions[typeof(USNGExtension).GUID];
IExtensionConfig helper = (IExtensionConfig)host.Extensions[typeof(HelperExtension).GUID];
CommandBar bar = host.Bars[typeof(UsngToolbar).GUID];
Console.WriteLine(extension.ProductName + ": " + extension.Description);
Console.WriteLine("Toolbar: " + bar.Caption);
foreach (IItemDef item in bar.Items)
  Console.WriteLine((item.Group ? "  ----\n" : "") + "  " + item.ID);

// The tests show what each step does: enabling shows the toolbar and switches the helper on, and
// disabling hides the toolbar but leaves the helper enabled.
foreach (esriExtensionState state in new[] { esriExtensionState.esriESEnabled, esriExtensionState.esriESDisabled })
{
  extension.State = state;
  Console.WriteLine(state + ": toolbar " + (bar.Visible ? "shown" : "hidden") + ", helper " + helper.State);
}
host.Shutdown();
