/*
 * Builds a three-entry navigation menu, pairing each localized title and icon with a page type,
 * binds the entries to the XAML list view and exposes that view publicly.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XTxT.MasterDetailPage_Dossier
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyMasterPage : ContentPage
    {
        public MyMasterPage()
        {
            // Must run first, because MyListView is created by the loaded XAML.
            InitializeComponent();

            var masterPageItems = new List<MasterItem>();

            // TargetType stores a page type rather than an instance, and Id numbers the entries 1
            // to 3 in list order.
            masterPageItems.Add(new MasterItem
            {
                Id = 1,
                Title = XTxT.String_res.Resource1.Home,
                Icon = "Home_Green.png",
                TargetType = typeof(Views.Home)
            });

            masterPageItems.Add(new MasterItem
            {
                Id = 2,
                Title = XTxT.String_res.Resource1.Models,
                Icon = "Models_Green.png",
                TargetType = typeof(ListView_Folder.MyListView)
            });

            masterPageItems.Add(new MasterItem
            {
                Id = 3,
                Title = XTxT.String_res.Resource1.AboutUs,
                Icon = "AboutUs_Green.png",
                TargetType = typeof(Views.AboutUs)
            });

            MyListView.ItemsSource = masterPageItems;
            ListView = MyListView;
        }

        /// <summary>
        /// Only the constructor assigns this property.
        /// </summary>
        public ListView ListView { get; private set; }
    }
}
