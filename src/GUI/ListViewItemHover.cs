using System;
using System.Windows.Forms;

namespace HovedOpgave.GUI
{
    /// <summary>
    /// ListView som sender ItemHover, når musen flyttes
    /// ind over et andet item eller subitem.
    /// </summary>
    public class ListViewItemHover : ListView
    {
        public delegate void ItemHoverEventHandler(object sender, ItemHoverEventArgs e);
        public event ItemHoverEventHandler ItemHover;

        private int sidsteItem = -1;
        private int sidsteSubItem = -1;

        #region ItemHoverEventArgs
        public class ItemHoverEventArgs : EventArgs
        {
            public int Item { get; set; }              // index på item under musen, -1 hvis intet
            public int SubItem { get; set; }           // index på subitem under musen, -1 hvis intet
            public bool ItemTextInVisible { get; set; } // teksten er ikke (helt) synlig: intet under musen, tom eller skåret af
        }
        #endregion

        #region Mus
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            ListViewHitTestInfo info = HitTest(e.X, e.Y);
            int item = info.Item != null ? info.Item.Index : -1;
            int subItem = info.SubItem != null ? info.Item.SubItems.IndexOf(info.SubItem) : -1;

            if (item == sidsteItem && subItem == sidsteSubItem)
                return;
            sidsteItem = item;
            sidsteSubItem = subItem;

            ItemHoverEventArgs args = new ItemHoverEventArgs();
            args.Item = item;
            args.SubItem = subItem;
            args.ItemTextInVisible = subItem < 0 || info.SubItem.Text.Length == 0
                || subItem >= Columns.Count || TextRenderer.MeasureText(info.SubItem.Text, info.SubItem.Font).Width > Columns[subItem].Width;

            if (ItemHover != null)
                ItemHover(this, args);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            sidsteItem = -1;
            sidsteSubItem = -1;
            base.OnMouseLeave(e);
        }
        #endregion
    }
}
