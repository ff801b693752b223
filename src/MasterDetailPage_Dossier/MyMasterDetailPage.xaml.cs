/*
 * Replaces the detail area with a new instance of whichever entry is picked in the master list.
 */
using System;
using XTxT.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XTxT.MasterDetailPage_Dossier
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyMasterDetailPage : MasterDetailPage
    {
        public MyMasterDetailPage()
        {
            InitializeComponent();
            MasterPage.ListView.ItemSelected += ListView_ItemSelected;
        }
        void ListView_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            var item = e.SelectedItem as MasterItem;

            if (item == null)
                return;

            // TargetType must be a Page subclass with a public parameterless constructor, or this
            // creation or cast throws.
            var page = (Page)Activator.CreateInstance(item.TargetType);
            page.Title = item.Title;

            Detail = new NavigationPage(page);
            IsPresented = false;

            // Clearing the selection lets the same entry be picked again; the null event it raises
            // is ignored by the check above.
            MasterPage.ListView.SelectedItem = null;
        }

    }
}
