/*
 * Drives the whole app through typed commands and checks the text screen and the stored models.
 * Each test gets a new Phone and, through PhoneTest, a new temporary HOME, so its database file is
 * new. The answers passed to Run are what DisplayAlert reads.
 */
using System.Linq;
using System.Threading.Tasks;
using Xunit;
using XTxT.ListView_Folder;
using XTxT.MySQLite;

namespace XTxT.Tests
{
    public class AppTests : PhoneTest
    {
        [Fact]
        public void Menu_opens_each_page()
        {
            // Menu item 1 opens Models, item 2 a page showing the XTxT Ciphers text, and item 0
            // goes back to Home.
            Assert.StartsWith("== Models ==", Run("", "select MyListView 1"));
            Assert.Contains("XTxT\nCiphers", Run("", "select MyListView 2"));
            Assert.StartsWith("== Home ==", Run("", "select MyListView 0"));
            Assert.IsType<Views.Home>(Phone.Current);
        }

        [Fact]
        public async Task Models_lists_the_built_in_and_saved_models()
        {
            // The model is stored before the Models page is opened, so that page lists it.
            await App.SQ_1.SaveModel(new Models_db("Secret", "Ann", "abc", "xyz"));
            var screen = Run("", "select MyListView 1");
            // Built-in models are listed apart from saved ones, each as its cell's label texts
            // joined by " / ".
            Assert.Contains("Models_ListView_PD:\n  0. Model 1 / by default\n  1. Model 2 / by default\n", screen);
            Assert.Contains("Models_ListView:\n  0. Secret / Ann\n", screen);
        }

        [Fact]
        public void Model_1_opens_its_info_page()
        {
            var screen = Run("", "select MyListView 1", "select Models_ListView_PD 0");
            Assert.IsType<ListDetail>(Phone.Current);
            Assert.Contains("Model 1\nby default\nabcdefghijklmnopqrstuvwxyz 1234567890éèêî,.@/%!?()&+*=$€\n€$=*+&)(!?%/@.,îêèé09yxzvw87654321 utsrqponmlkijhgfedcba\n", screen);
        }

        [Fact]
        public async Task Saved_model_is_updated_then_deleted_on_yes()
        {
            await App.SQ_1.SaveModel(new Models_db("Secret", "Ann", "abc", "xyz"));
            var screen = Run("", "select MyListView 1", "select Models_ListView 0");
            Assert.Contains("Cara_ori: abc\n", screen);
            Assert.Contains("Cara_cry: xyz\nName\nNom_modele: Secret\nWith\nAvec_qui: Ann\n", screen);

            // Only the rest of each command is text, so "A B D" is typed whole; Bt_Update stores
            // it as "abd", keeps Car_Modi as xyz and returns to MyListView.
            Run("", "type Cara_ori A B D", "type Nom_modele Code", "tap Bt_Update");
            var model = (await App.SQ_1.GetModelsAsync()).Single();
            Assert.Equal(("Code", "abd", "xyz"), (model.Name_Model, model.Car_Ori, model.Car_Modi));
            Assert.IsType<MyListView>(Phone.Current);

            // Answering No keeps the model and stays on UpdateModel; the next Run, still on that
            // page, answers Yes, which deletes it and empties the list.
            Run("No\n", "select Models_ListView 0", "tap Bt_Delete");
            Assert.IsType<UpdateModel>(Phone.Current);
            Assert.Single(await App.SQ_1.GetModelsAsync());

            screen = Run("Yes\n", "tap Bt_Delete");
            Assert.Empty(await App.SQ_1.GetModelsAsync());
            Assert.EndsWith("Models_ListView:\n", screen);

            // A model with empty character lists is also kept when the answer is No.
            await App.SQ_1.SaveModel(new Models_db("Secret", "Ann", "", ""));
            Run("No\n", "select MyListView 1", "select Models_ListView 0", "tap Bt_Delete");
            Assert.Single(await App.SQ_1.GetModelsAsync());
        }

        [Fact]
        public void Added_model_is_listed_and_ciphers_on_Home_with_its_own_characters()
        {
            var screen = Run("", "select MyListView 1", "tap Bt_add", "type Cara_ori A bc", "type Cara_cry xyz",
                "type Nom_modele Secret", "type Avec_qui Ann", "tap Bt_Save");
            Assert.Contains("Models_ListView:\n  0. Secret / Ann\n", screen);

            // The new model is picked at index 3, after the three built-in names; with "abc"
            // mapped to "xyz", "cab" encrypts to "zxy" and decrypts back.
            Assert.Contains("  3. Secret *\n", Run("", "select MyListView 0", "pick Pick_model 3"));
            Assert.Contains("Txt_result: zxy\n", Run("", "type Txt_entre cab", "tap Bt_Crypt"));
            Assert.Contains("Txt_result: cab\n", Run("", "type Txt_entre zxy", "tap Bt_Decrypt"));
        }
    }
}
