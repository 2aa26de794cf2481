/*
 * Stand-in for the DUI control collections of LayeredSkin (DUIControls, Items, a DUI control's
 * Controls): adding a control sets who holds it, so that it repaints through that holder.
 */
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace LayeredSkin.DirectUI
{
    public class DuiControlCollection : Collection<DuiBaseControl>
    {
        private readonly Control host;
        private readonly DuiBaseControl parent;

        public DuiControlCollection(Control host) { this.host = host; }
        public DuiControlCollection(DuiBaseControl parent) { this.parent = parent; }

        public void AddRange(DuiBaseControl[] controls)
        {
            foreach (DuiBaseControl c in controls) Add(c);
        }

        protected override void InsertItem(int index, DuiBaseControl item)
        {
            base.InsertItem(index, item);
            item.Parent = parent;
            item.Host = host;
            item.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (DuiBaseControl c in this) { c.Parent = null; c.Host = null; }
            base.ClearItems();
            if (host != null) host.Invalidate();
            else if (parent != null) parent.Invalidate();
        }
    }
}
