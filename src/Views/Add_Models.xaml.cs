/*
 * Form for a new cipher model: Save stores the name, the Avec_qui text and both character lists
 * through App.SQ_1, then pops back; Cancel only pops. Labels, buttons and the placeholder take
 * their texts from the string resources.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XTxT.MySQLite;

namespace XTxT.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Add_Models : ContentPage
    {
        public Add_Models()
        {
            InitializeComponent();
            Res_string();
        }

        void Res_string() {
            Bt_Cancel.Text = String_res.Resource1.Bt_Cancel;
            Bt_Save.Text = String_res.Resource1.Bt_Save;
            lab_co.Text = String_res.Resource1.lab_co;
            lab_cr.Text = String_res.Resource1.lab_cr;
            lab_name.Text = String_res.Resource1.lab_name;
            lab_ww.Text = String_res.Resource1.lab_ww;
            Avec_qui.Placeholder = String_res.Resource1.Avec_qui;
        }

        private async void Bt_Save_Clicked(object sender, EventArgs e)
        {
            // Spaces are dropped and letters lowered before saving, so "A bc" is stored as "abc".
            string Ori = Cara_ori.Text.Replace(" ", "").ToLower();
            string Cry = Cara_cry.Text.Replace(" ", "").ToLower();
            // Saving is awaited before popping, so the model is stored by the time the previous
            // page appears again.
            await App.SQ_1.SaveModel(new Models_db(Nom_modele.Text, Avec_qui.Text, Ori, Cry));
            await Navigation.PopAsync();
        }

        private async void Bt_Cancel_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }
    }
}
