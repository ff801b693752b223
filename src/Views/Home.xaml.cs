using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XTxT.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Home : ContentPage
    {
        public Home()
        {
            InitializeComponent();
        }
    }
}
