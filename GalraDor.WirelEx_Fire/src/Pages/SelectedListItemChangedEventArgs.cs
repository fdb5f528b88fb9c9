/*
 * Event data carrying the ListViewItem whose selection changed; the item is set only through the
 * constructor.
 */
using System;
using System.Windows.Forms;

namespace GalraDor.WirelEx_Fire.Pages
{
    public class SelectedListItemChangedEventArgs : EventArgs
    {
        public ListViewItem Item { get; private set; }

        public SelectedListItemChangedEventArgs(ListViewItem item)
        {
            Item = item;
        }
    }
}
