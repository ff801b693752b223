/*
 * Opens the SQLite connection that pages reach through App.SQ_1, on the path ISqlite gives for
 * XTxT.db3, then sets the master-detail main page.
 */
using Xamarin.Forms;
using XTxT.MasterDetailPage_Dossier;
using XTxT.MySQLite;

namespace XTxT
{
    public partial class App : Application
    {
        public static SQLiteConnection SQ_1;

        public App()
        {
            InitializeComponent();
            SQ_1 = new SQLiteConnection(DependencyService.Get<ISqlite>().GetLocalFilePath("XTxT.db3"));
            MainPage = new MyMasterDetailPage();
        }
    }
}
