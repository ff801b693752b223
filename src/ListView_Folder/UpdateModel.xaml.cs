/*
 * Edits or deletes one stored record. The constructor loads the XAML and sets button, label and
 * placeholder text from localized resources. Each button handler then reads the entry fields and
 * the numeric id in Id_lab, calls App.SQ_1 to update or delete, and pops the page off the
 * navigation stack.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XTxT.MySQLite;


namespace XTxT.ListView_Folder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateModel : ContentPage
    {
        public UpdateModel()
        {
            InitializeComponent();
            Res_string();
        }

        void Res_string() {
            Bt_Cancel.Text = String_res.Resource1.Bt_Cancel;
            Bt_Update.Text = String_res.Resource1.Bt_Update;
            lab_co.Text = String_res.Resource1.lab_co;
            lab_cr.Text = String_res.Resource1.lab_cr;
            lab_name.Text = String_res.Resource1.lab_name;
            lab_ww.Text = String_res.Resource1.lab_ww;
            Bt_Delete.Text = String_res.Resource1.Bt_Delete;
            Avec_qui.Placeholder = String_res.Resource1.Avec_qui;
        }

        
        private async void Bt_Update_Clicked(object sender, EventArgs e)
        {
                     
            // Spaces are stripped and the text lowercased before saving, so "A b C" is stored as
            // "abc"; the name and Avec_qui values are saved as typed.
            string Ori = Cara_ori.Text.Replace(" ", "").ToLower();
            string Cry = Cara_cry.Text.Replace(" ", "").ToLower();
            var models = new Models_db(Nom_modele.Text, Avec_qui.Text, Ori, Cry);
            // Convert.ToInt32 throws a FormatException if Id_lab does not hold an integer.
            int id = System.Convert.ToInt32(Id_lab.Text);
            await App.SQ_1.UpdateModel(models ,id);
            await Navigation.PopAsync();
        }

        private async void Bt_Cancel_Clicked(object sender, EventArgs e)
        {
            await Navigation.PopAsync();
        }

        private async void Bt_Delete_Clicked(object sender, EventArgs e)
        {
            // Confirmation is asked only when at least one field has text; if all four are empty,
            // the record is deleted without prompting.
            if (Cara_ori.Text != "" || Cara_cry.Text != "" || Nom_modele.Text != "" || Avec_qui.Text != ""){
                if (await DisplayAlert(null, String_res.Resource1.Msg_Delete, String_res.Resource1.Yes, String_res.Resource1.No))    
                {
                    // Delete passes the raw field text, not the space-stripped lowercase form that
                    // update writes.
                    var models = new Models_db(Nom_modele.Text, Avec_qui.Text, Cara_ori.Text, Cara_cry.Text);
                    int id = System.Convert.ToInt32(Id_lab.Text);
                    await App.SQ_1.DeleteModel(models, id);
                    await Navigation.PopAsync();
                }
            }
            else {
                var models = new Models_db(Nom_modele.Text, Avec_qui.Text, Cara_ori.Text, Cara_cry.Text);
                int id = System.Convert.ToInt32(Id_lab.Text);
                await App.SQ_1.DeleteModel(models, id);
                await Navigation.PopAsync();
            }
        }
    }
}
