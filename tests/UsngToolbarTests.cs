/*
 * Checks the toolbar definition without a host: its caption, its five item IDs in order, Group set
 * only at position 1, and how it handles a position past the end.
 */
using ESRI.ArcGIS.SystemUI;
using ESRI.PS.USNG;
using Xunit;

namespace Tests
{
  public class UsngToolbarTests
  {
    [Fact]
    public void GivesFiveItemsWithASeparatorBeforeTheSecond()
    {
      UsngToolbar toolbar = new UsngToolbar();
      string[] ids = { "{4A7872C6-BF43-4655-9C8E-3DD04416D3AE}", "{36A280EB-AD6B-41A3-9A6F-A8E832BAD74A}",
        "{C08F15FD-4891-4315-A77F-037553C2B591}", "{B1EFD8B0-4EBE-424E-992C-FDEBCFE48EE7}",
        "{A828DDEC-E6CC-4C3C-B0FF-1F45477AB871}" };
      Assert.Equal("US National Grid", toolbar.Caption);
      Assert.Equal(ids.Length, toolbar.ItemCount);
      for (int pos = 0; pos < toolbar.ItemCount; pos++)
      {
        ItemDef item = new ItemDef();
        toolbar.GetItemInfo(pos, item);
        Assert.Equal(ids[pos], item.ID);
        Assert.Equal(pos == 1, item.Group);
      }

      ItemDef outside = new ItemDef { ID = "unchanged", Group = true };
      // ItemCount is one past the last position, and the preset values show that GetItemInfo
      // writes nothing there.
      toolbar.GetItemInfo(toolbar.ItemCount, outside);
      Assert.Equal("unchanged", outside.ID);
      Assert.True(outside.Group);
    }
  }
}
