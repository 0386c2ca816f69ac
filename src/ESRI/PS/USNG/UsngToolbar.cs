/*
 * Defines a five-item toolbar for the host application. COM registration adds the class to the
 * MxCommandBars category. The host then reads Caption, Name and ItemCount and calls GetItemInfo
 * once for each position to fill in each item. USNGExtension looks up this class's GUID to show or
 * hide the toolbar.
 */
using System;
using System.Runtime.InteropServices;

using ESRI.ArcGIS.SystemUI;
using ESRI.ArcGIS.Utility.CATIDs;

namespace ESRI.PS.USNG
{
    [Guid("EADD8C4E-4B0E-4d51-A1FD-88788A036961")]
    public class UsngToolbar : IToolBarDef
    {
        public UsngToolbar()
            : base()
        {

        }

        #region "Component Category Registration"
        /// <summary>
        /// COM registration (for example through regasm) calls this to list the class under the
        /// MxCommandBars category so the host offers it as a toolbar.
        /// </summary>
        [ComRegisterFunction()]
        static void Reg(string regKey)
        {
            MxCommandBars.Register(regKey);
        }

        [ComUnregisterFunction()]
        static void Unreg(string regKey)
        {
            MxCommandBars.Unregister(regKey);
        }

        #endregion

        #region IToolBarDef Members

        public string Caption
        {
            get { return "US National Grid"; }
        }

        public string Name
        {
            get { return "USNG_Toolbar"; }
        }

        public int ItemCount
        {
            // This count must match the positions GetItemInfo handles, 0 through 4.
            get { return 5; }
        }

        public void GetItemInfo(int pos, ESRI.ArcGIS.SystemUI.IItemDef itemDef)
        {
            switch (pos)
            {
                case 0:
                    {
                        itemDef.ID = "{4A7872C6-BF43-4655-9C8E-3DD04416D3AE}";
                        itemDef.Group = false;
                    }
                    break;
                case 1:
                    {
                        itemDef.ID = "{36A280EB-AD6B-41A3-9A6F-A8E832BAD74A}";
                        // Group = true starts a new group at this item, so a separator appears
                        // between items 0 and 1.
                        itemDef.Group = true;
                    }
                    break;
                case 2:
                    {
                        itemDef.ID = "{C08F15FD-4891-4315-A77F-037553C2B591}";
                        itemDef.Group = false;
                    }
                    break;
                case 3:
                    {
                        itemDef.ID = "{B1EFD8B0-4EBE-424E-992C-FDEBCFE48EE7}";
                        itemDef.Group = false;
                    }
                    break;
                case 4:
                    {
                        itemDef.ID = "{A828DDEC-E6CC-4C3C-B0FF-1F45477AB871}";
                        itemDef.Group = false;
                    }
                    break;
                // Any position outside 0–4 leaves itemDef unchanged.
                default:
                    break;
            }
        }

        #endregion
    }
}
