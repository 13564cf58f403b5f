/*
 * Holds the ribbon tab, panel and the MidForm and SendReport command controls that belong together
 * under one internal name.
 */
using Inventor;
using System;

namespace DynamicContentAddIn.Common.UI
{
    internal class MidRibbonControls
    {
        public String InternalName { get; set; }
        public RibbonTab Tab { get; set; }
        public RibbonPanel Panel { get; set; }
        public CommandControl MidForm { get; set; }
        public CommandControl SendReport { get; set; }
    }
}
