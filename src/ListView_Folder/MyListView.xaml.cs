/*
 * Shows two lists of models: a fixed pair built in code and a list loaded from the database
 * whenever the page appears. Picking a database entry opens UpdateModel bound to it, picking a
 * built-in entry opens ListDetail with its four values, and the toolbar opens Add_Models.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XTxT.ListView_Folder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyListView : ContentPage
    {
        public MyListView()
        {
            InitializeComponent();
            // Must follow InitializeComponent so the named controls Bt_add and Lab_models already
            // exist.
            Res_string();
            Add_PD();
        }

        private void Res_string()
        {
            Bt_add.Text = XTxT.String_res.Resource1.Bt_add;
            Lab_models.Text = XTxT.String_res.Resource1.Lab_models;
        }

        private void Add_PD()
        {
            // The built-in models exist only in memory, are rebuilt with each page instance and
            // are not written to the database here.
            List<Var_List> lst = new List<Var_List>
            {
                new Var_List{ Name_Model_PD="Model 1",
                    With_PD="by default", Car_Ori_PD = "abcdefghijklmnopqrstuvwxyz 1234567890éèêî,.@/%!?()&+*=$€", Car_Modi_PD="€$=*+&)(!?%/@.,îêèé09yxzvw87654321 utsrqponmlkijhgfedcba" },

                new Var_List{ Name_Model_PD="Model 2",
                    With_PD="by default", Car_Ori_PD = " abcdefghijklmnopqrstuvwxyz0123456789.,-'&", Car_Modi_PD="&zyxwvutsrqponmlkjihgfedcba'-,.9876543210 " },
            };
            Models_ListView_PD.ItemsSource = lst;
        }

        async void ToolbarItem_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new Views.Add_Models());
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Reloading here rather than in the constructor lets entries added or edited on pushed
            // pages appear on return.
            Models_ListView.ItemsSource = await App.SQ_1.GetModelsAsync();  //We get our list from the databas async
        }

        async void Models_ListView_ItemSelected(System.Object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            // Clearing the selection also raises this event with a null item, so only real
            // selections navigate.
            if (e.SelectedItem != null)
            {
                await Navigation.PushAsync(new UpdateModel
                {
                    BindingContext = e.SelectedItem as MySQLite.Models_db
                });
            }
        }


        async void Models_ListView_PD_ItemSelected(System.Object sender, Xamarin.Forms.SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem != null)
            {
                var temp = e.SelectedItem as Var_List;

                // ListDetail takes the four values as separate arguments instead of a binding
                // context.
                await Navigation.PushAsync(new XTxT.ListView_Folder.ListDetail(temp.Name_Model_PD, temp.With_PD, temp.Car_Ori_PD, temp.Car_Modi_PD));
            }
        }
    }
}
