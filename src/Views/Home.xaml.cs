/*
 * Cipher page: each time it appears, it re-reads the saved models and lists their names after
 * three built-in names in the picker. Crypt and Decrypt hand the entered text, the picked name and
 * the saved models to Crypte or Decrypte and show the result. Binary and ASCII show conversions of
 * the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using XTxT.CryClass;
using XTxT.MySQLite;

namespace XTxT.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Home : ContentPage
    {
        /// <summary>
        /// Refreshed on each appearance and passed to the cipher classes so they can use a picked
        /// saved model.
        /// </summary>
        List<Models_db> L_M = new List<Models_db>();

        public Home()
        {
            InitializeComponent();
            Res_string();
        }

        void Res_string()
        {
            Title = String_res.Resource1.Home;
            Txt_entre.Placeholder = String_res.Resource1.Txt_entre;
            Bt_Crypt.Text = String_res.Resource1.Bt_Crypt;
            Bt_Decrypt.Text = String_res.Resource1.Bt_Decrypt;
            Bt_Binary.Text = String_res.Resource1.Bt_Binary;
            Bt_ASCII.Text = String_res.Resource1.Bt_ASCII;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            L_M = await App.SQ_1.GetModelsAsync();  //the saved models, with those added since the last time
            // The picked name is read before ItemsSource is replaced so the same model stays
            // picked after reloading; if nothing was picked or the name is gone, IndexOf gives -1
            // and Math.Max falls back to 0, Model 1.
            var model = (string)Pick_model.SelectedItem;
            var names = new List<string> { "Model 1", "Model 2", "Military Code" };
            names.AddRange(L_M.Select(m => m.Name_Model));
            Pick_model.ItemsSource = names;
            Pick_model.SelectedIndex = Math.Max(0, names.IndexOf(model));
        }

        void Bt_Crypt_Clicked(object sender, EventArgs e)
        {
            // The encrypted text is read from Str_dec; the decrypted text below is read from
            // Str_cry.
            var crypte = new Crypte(Txt_entre.Text, "", (string)Pick_model.SelectedItem, L_M);
            crypte.Crypter();
            Txt_result.Text = crypte.Str_dec;
        }

        void Bt_Decrypt_Clicked(object sender, EventArgs e)
        {
            var decrypte = new Decrypte("", Txt_entre.Text, (string)Pick_model.SelectedItem, L_M);
            decrypte.Decrypter();
            Txt_result.Text = decrypte.Str_cry;
        }

        void Bt_Binary_Clicked(object sender, EventArgs e)
        {
            // For "Hi" the tests expect Binary 10010001101001, Hexadecimal 4869 and Octal 110151:
            // the codes 72 and 105 in each base, run together.
            var crypte = new Crypte(Txt_entre.Text, "", "", "");
            crypte.ConvertBinary();
            Txt_result.Text = String_res.Resource1.lab_bin + " " + crypte.B1 + "\n" + String_res.Resource1.lab_hex + " " + crypte.H1
                + "\n" + String_res.Resource1.lab_oct + " " + crypte.O1;
        }

        void Bt_ASCII_Clicked(object sender, EventArgs e)
        {
            // For "Hi" the result is 72105, the two codes joined.
            var crypte = new Crypte(Txt_entre.Text, "");
            crypte.ConvertASCII();
            Txt_result.Text = crypte.Str_dec;
        }
    }
}
