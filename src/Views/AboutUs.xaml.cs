/*
 * A page whose about label gets its text from the string resources right after InitializeComponent
 * creates the controls.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XTxT.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutUs : ContentPage
    {
        public AboutUs()
        {
            InitializeComponent();
            Res_string();
        }

        void Res_string()
        {
            Lab_about.Text = String_res.Resource1.About_text;
        }
    }
}
