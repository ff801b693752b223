/*
 * Describes one selectable list entry, whose TargetType names the page built when it is chosen.
 */
using System;
using Xamarin.Forms;

namespace XTxT.MasterDetailPage_Dossier
{
    public class MasterItem
    {
        public int Id { get; set; }
        public string Title { get; set; }

        public string Icon { get; set; }

        public Type TargetType { get; set; }
    }
}
