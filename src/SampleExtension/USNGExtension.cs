/*
 * Ties the toolbar's visibility to this extension's state and passes enabling on to a second
 * extension. Startup stores the application and keeps the second extension only if the host finds
 * it. Setting State enables that extension, finds the toolbar once by class ID and shows or hides
 * it. Shutdown drops the stored references.
 */
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Framework;
using ESRI.ArcGIS.Utility.CATIDs;

namespace SampleExtension
{
  /// <summary>
  /// An extension to support the use of the US National Grid.
  /// </summary>
  [Guid("d3d78c91-3ac9-4522-87d0-20fa49b3aa70")]
  public class USNGExtension : IExtension, IExtensionConfig
  {
    private esriExtensionState m_extensionState;
    /// <summary>
    /// This is the second extension found in Startup. It is null if the host has none, and then
    /// nothing is forwarded.
    /// </summary>
    IExtensionConfig m_maExtConfig;
    IApplication m_app;
    ICommandBar m_cmdbar;
    /// <summary>
    /// Startup sets this flag and the first State read clears it, so the getter forwards an enabled
    /// state once per startup.
    /// </summary>
    bool m_bOnStartup;

    public USNGExtension()
      : base()
    {
    }

    #region "Component Category Registration"
    [ComRegisterFunction()]
    static void Reg(string regKey)
    {
      MxExtension.Register(regKey);
    }

    [ComUnregisterFunction()]
    static void Unreg(string regKey)
    {
      MxExtension.Unregister(regKey);
    }

    #endregion
    public esriExtensionState State
    {
      get
      {
        if (m_bOnStartup)
        {
          if (m_extensionState == esriExtensionState.esriESEnabled && m_maExtConfig != null)
            m_maExtConfig.State = esriExtensionState.esriESEnabled;

          m_bOnStartup = false;
        }

        return m_extensionState;
      }
      set
      {
        // Only the enabled state is forwarded, so disabling this extension leaves the other one as
        // it is.
        if (m_maExtConfig != null && value == esriExtensionState.esriESEnabled)
          m_maExtConfig.State = value;

        // The toolbar is looked up once and cached, so m_app must already be set by Startup.
        if (m_cmdbar == null)
        {
          UID id = new UIDClass();
          id.Value = "{EADD8C4E-4B0E-4d51-A1FD-88788A036961}";
          m_cmdbar = (ICommandBar)m_app.Document.CommandBars.Find(id, false, false);
        }
        // Other states, such as unavailable, neither show nor hide the toolbar.
        if (value == esriExtensionState.esriESEnabled)
          m_cmdbar.Dock(esriDockFlags.esriDockShow, null);
        else if (value == esriExtensionState.esriESDisabled)
          m_cmdbar.Dock(esriDockFlags.esriDockHide, null);

        m_extensionState = value;
      }
    }

    public string Description
    {
      get { return "Provides tools to support the use of the United States National Grid."; }
    }

    public string ProductName
    {
      get { return "US National Grid Tools"; }
    }

    public void Shutdown()
    {
      m_maExtConfig = null;
      m_app = null;
      m_cmdbar = null;
    }

    public string Name
    {
      get
      {
        return "USNGTools";
      }
    }

    public void Startup(ref object initializationData)
    {
      m_bOnStartup = true;
      m_app = (IApplication)initializationData;
      UID id = new UIDClass();
      id.Value = "{EA3A8DE5-30D4-46A8-9535-C4992C0A1415}";
      IExtension extension = m_app.FindExtensionByCLSID(id);
      if (extension != null)
        m_maExtConfig = (IExtensionConfig)extension;
    }
  }
}
