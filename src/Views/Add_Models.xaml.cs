using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XTxT.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Add_Models : ContentPage
    {
        public Add_Models()
        {
            InitializeComponent();
        }
    }
}
