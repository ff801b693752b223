/*
 * Shows four strings, passed in at construction, in four labels of a compiled XAML page.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace XTxT.ListView_Folder
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ListDetail : ContentPage
	{
		public ListDetail(string name1, string with1, string cara_ori1, string cara_modi1)
		{
			// This must run first because it creates the named labels, which are null before it
			// runs.
			InitializeComponent();
			Name_Model_show.Text = name1;
			With_show.Text = with1;
			Car_Ori_show.Text = cara_ori1;
			Car_Modi_show.Text = cara_modi1;
		}

	}
}
