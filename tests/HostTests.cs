using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Framework;
using ESRI.PS.USNG;
using SampleExtension;
using Stubs;
using Xunit;

namespace Tests
{
  // The categories are shared: one class runs these tests one at a time.
  public class HostTests
  {
    const esriExtensionState Enabled = esriExtensionState.esriESEnabled;
    const esriExtensionState Disabled = esriExtensionState.esriESDisabled;

    /// <summary>
    /// xUnit creates a new instance of this class for each test, so each test begins with its own
    /// host.
    /// </summary>
    HostApplication m_host = new HostApplication();
    IExtensionConfig m_extension, m_helper;
    CommandBar m_bar;

    void Start(bool withHelper)
    {
      HostApplication.Register(typeof(USNGExtension).Assembly);
      HostApplication.Register(typeof(HelperExtension).Assembly, !withHelper);
      m_host.Start(typeof(USNGExtension).Assembly, typeof(HelperExtension).Assembly);
      m_extension = (IExtensionConfig)m_host.Extensions[typeof(USNGExtension).GUID];
      // When the helper is unregistered, m_helper stays null here, and the theory's ?. relies on
      // that.
      m_helper = (IExtensionConfig)m_host.Extensions.GetValueOrDefault(typeof(HelperExtension).GUID);
      m_bar = m_host.Bars[typeof(UsngToolbar).GUID];
    }

    [Fact]
    public void OnceUnregisteredThePlugInIsNotCreated()
    {
      Start(true);
      HostApplication.Register(typeof(USNGExtension).Assembly, true);
      // A new host is needed because Start only adds to its dictionaries, so the old host still
      // holds what the first Start created.
      m_host = new HostApplication();
      m_host.Start(typeof(USNGExtension).Assembly);
      Assert.Empty(m_host.Extensions);
      Assert.Empty(m_host.Bars);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void EnablingShowsTheToolbarAndSwitchesTheHelperOnDisablingLeavesIt(bool withHelper)
    {
      Start(withHelper);
      m_extension.State = Enabled;
      Assert.True(m_bar.Visible);
      // Without the helper, m_helper?.State is null, so the comparison gives false, which matches
      // withHelper false.
      Assert.Equal(withHelper, m_helper?.State == Enabled);
      m_extension.State = Disabled;
      Assert.False(m_bar.Visible);
      Assert.Equal(withHelper, m_helper?.State == Enabled);
    }

    [Fact]
    public void OnlyTheFirstReadAfterStartupSwitchesTheHelperOn()
    {
      Start(true);
      m_extension.State = Enabled;
      m_helper.State = Disabled;
      // This is the first read of the plug-in's State since startup, and it sets the helper back
      // to Enabled although it was just disabled.
      Assert.Equal(Enabled, m_extension.State);
      Assert.Equal(Enabled, m_helper.State);
      m_helper.State = Disabled;
      // A later read leaves the helper alone, so it keeps the Disabled it was just given.
      Assert.Equal(Enabled, m_extension.State);
      Assert.Equal(Disabled, m_helper.State);
    }

    [Fact]
    public void ShutdownReleasesTheHelperAndTheApplication()
    {
      Start(true);
      m_extension.State = Enabled;
      m_helper.State = Disabled;
      m_host.Shutdown();
      // This is also the first read since startup, but the helper stays Disabled, so after
      // Shutdown the plug-in no longer reaches it.
      Assert.Equal(Enabled, m_extension.State);
      Assert.Equal(Disabled, m_helper.State);
      // With the application and the bar released, State can no longer reach the toolbar.
      Assert.Throws<NullReferenceException>(() => m_extension.State = Disabled);
    }
  }
}
