using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace ObriTix.Tests
{
    public class UserTests
    {
        public UserTests()
        {
            Database.SignIn();
        }

        [Fact]
        public void SignInWithTheRightPasswordOnlyThroughTheLoginForm()
        {
            string message = "";
            Assert.False(DAL.Login("admin", "λάθος", ref message));
            Assert.Equal("Λάθος Όνομα χρήστη/ ή κωδικός", message);

            using (FormLogin form = new FormLogin())
            {
                form.Show();
                Screens.Get<TextBox>(form, "txtUsername").Text = "admin";
                Screens.Get<TextBox>(form, "txtPassword").Text = "admin";
                Screens.Get<Button>(form, "btnOK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.True(DAL.IsLoggedIn);
            Assert.True(DAL.IsAdmin);
        }

        [Fact]
        public void AdministratorCreatesFindsChangesAndDeletesAUser()
        {
            int id;
            using (FormDetailsUser form = new FormDetailsUser())
            {
                form.Show();
                Screens.Get<TextBox>(form, "txtOnoma").Text = "Μαρία";
                Screens.Get<TextBox>(form, "txtEpitheto").Text = "Παπαδοπούλου";
                Screens.Get<TextBox>(form, "txtUsername").Text = "mpapa";
                Screens.Get<TextBox>(form, "txtPassword").Text = "m1";
                id = Screens.Save(form);
            }
            Assert.True(DAL.UserNameExists("mpapa"));
            Assert.True(DAL.UserExists(id));
            string stored = DAL.GetUserById(id).Password;
            Assert.NotEqual("m1", stored);
            using (FormDetailsUser form = new FormDetailsUser())
            {
                form.Show();
                Screens.Get<TextBox>(form, "txtUsername").Text = "mpapa";
                Screens.Get<TextBox>(form, "txtPassword").Text = "x";
                bool accepted = true;
                List<string> shown = Screens.Answering(DialogResult.OK, () => accepted = (bool)Screens.Call(form, "DoValidateEntry"));
                Assert.False(accepted);
                Assert.Contains("χρησιμοποιείται ήδη", shown[0]);
            }

            using (FormListUsers list = new FormListUsers())
            {
                list.Show();
                Screens.Get<ComboBox>(list, "cbxSearchBy").SelectedItem = "Όνομα Χρήστη";
                Screens.Get<TextBox>(list, "txtSearch").Text = "mpap";
                DataTable found = (DataTable)Screens.Get<DataGridView>(list, "grid").DataSource;
                Assert.Single(found.Rows);
                Assert.Equal("Παπαδοπούλου Μαρία", found.Rows[0]["Onomateponymo"]);
            }

            using (FormDetailsUser form = new FormDetailsUser(id))
            {
                form.Show();
                Assert.Equal("mpapa", Screens.Get<TextBox>(form, "txtUsername").Text);
                Screens.Get<TextBox>(form, "txtOnoma").Text = "Μαρίνα";
                Screens.Get<CheckBox>(form, "chkIsAdmin").Checked = true;
                Screens.Save(form);
                DAL.DBUserMastRow changed = DAL.GetUserById(id);
                Assert.Equal("Μαρίνα", changed.Onoma);
                Assert.Equal('1', changed.IsAdmin);
                Assert.Equal(stored, changed.Password);

                Assert.True((bool)Screens.Call(form, "DoDeleteEntry"));
            }
            Assert.Null(DAL.GetUserById(id));
            Assert.False(DAL.UserExists(id));
        }

        [Fact]
        public void AUserWhoIsNoAdministratorChangesOnlyTheirOwnPassword()
        {
            DAL.DBUserMastRow user = new DAL.DBUserMastRow();
            user.Id = DAL.GetNextID("usermast", "usermId");
            user.Username = "giorgos";
            user.Password = "g1";
            Assert.Equal(Utilities.SaveStatus.Success, DAL.SaveUser(user));
            Assert.NotEqual("g1", DAL.GetUserById(user.Id).Password);

            string message = "";
            Assert.True(DAL.Login("giorgos", "g1", ref message));
            try
            {
                using (FormDetailsUser form = new FormDetailsUser())
                {
                    form.Show();
                    Assert.Equal("Αλλαγή Κωδικού Χρήστη", form.Text);
                    Assert.Equal(user.Id.ToString(), Screens.Get<TextBox>(form, "txtID").Text);
                    Assert.True(Screens.Get<TextBox>(form, "txtUsername").ReadOnly);
                    Screens.Get<TextBox>(form, "txtPassword").Text = "g2";
                    Screens.Save(form);
                }
                Assert.NotEqual("g2", DAL.GetUserById(user.Id).Password);
                Assert.False(DAL.Login("giorgos", "g1", ref message));
                Assert.True(DAL.Login("giorgos", "g2", ref message));
            }
            finally
            {
                Assert.True(DAL.Login("admin", "admin", ref message));
            }
        }
    }
}
