namespace АРМКонтроляохраны.Tests
{
    using Xunit;

    public class LoginTests
    {
        private static string User(int ID, string Login, string Password, string Role)
        {
            return "INSERT INTO Users VALUES (" + ID + ", '" + App.Encode(Login) + "', '" + App.Encode(Password) + "', '" + App.Encode(Role) + "')";
        }

        [Fact]
        public void OnlyARightPairOpensTheMainWindow()
        {
            MainForm Main = App.Start();
            try
            {
                string[] Messages = App.Answer(() => App.Login("admin", "wrong"), App.MessageBox());
                Assert.Equal(new[] { "Неверный логин или пароль." }, Messages);
                Messages = App.Answer(() => App.Login("", "admin"), App.MessageBox());
                Assert.Equal(new[] { "Введите логин и пароль." }, Messages);
                Assert.False(Main.Enabled);
                Assert.True(Autorization.AForm.Visible);

                App.Login("admin", "admin");
                Assert.True(Main.Enabled);
                Assert.False(Autorization.AForm.Visible);

                Main.button9.PerformClick();
                App.Pump();
                Assert.False(Main.Enabled);
                Assert.True(Autorization.AForm.Visible);
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void SavedUserIsStoredEncryptedShownBackAndCanLogIn()
        {
            MainForm Main = App.Administrator();
            try
            {
                Main.radioButton2.PerformClick();
                Main.tabControl1.SelectedIndex = 1;
                Main.button5.PerformClick();
                Main.dataGridView1[1, 1].Value = "oper";
                Main.dataGridView1[2, 1].Value = "123";
                Main.dataGridView1[3, 1].Value = Autorization.UsersType[1];
                Main.button4.PerformClick();

                Assert.Equal(2L, App.Scalar("SELECT COUNT(*) FROM Users"));
                Assert.Equal(0L, App.Scalar("SELECT COUNT(*) FROM Users WHERE Login = 'oper' OR Password = '123' OR RecordType = 'Оператор'"));

                Main.dataGridView1.Rows.Clear();
                Main.button32.PerformClick();
                Assert.Equal("oper", Main.dataGridView1[1, 1].Value);
                Assert.Equal("123", Main.dataGridView1[2, 1].Value);
                Assert.Equal("Оператор", Main.dataGridView1[3, 1].Value);

                Main.button9.PerformClick();
                App.Pump();
                App.Login("oper", "123");
                Assert.True(Main.Enabled);
                Assert.False(Main.button40.Enabled);

                Main.button9.PerformClick();
                App.Pump();
                App.Login("admin", "admin");
                Main.radioButton2.PerformClick();
                Main.tabControl1.SelectedIndex = 1;
                Main.dataGridView1.CurrentCell = Main.dataGridView1[1, 1];
                Main.button3.PerformClick();
                Assert.Equal(1, Main.dataGridView1.RowCount);
                Assert.Equal(1L, App.Scalar("SELECT COUNT(*) FROM Users"));
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void ChosenLanguageReachesBothFormsAndTheRolesAndStays()
        {
            MainForm Main = App.Administrator();
            Main.comboBox2.SelectedItem = "English";
            Assert.Equal("Log in", Autorization.AForm.button1.Text);
            Assert.Equal("Main menu", Main.radioButton1.Text);
            Assert.Equal("Exit", Main.radioButton7.Text);
            Assert.Equal("Administrator", Main.dataGridView1[3, 0].Value);
            App.Stop();

            Main = App.Start(null);
            try
            {
                Assert.Equal("English", Main.comboBox2.SelectedItem);
                Assert.Equal("Password", Autorization.AForm.label2.Text);
                Assert.Equal("Reports", Main.radioButton5.Text);
                Assert.Equal(new[] { "Administrator", "Operator", "Inspector" }, Autorization.UsersType);
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void EachRoleGetsItsLimits()
        {
            MainForm Main = App.Start(User(2, "oper", "1", "Оператор"), User(3, "insp", "2", "Контролер"));
            try
            {
                App.Login("oper", "1");
                Assert.True(Main.radioButton2.Visible && Main.tabControl1.Enabled && Main.tabControl3.Enabled);
                Assert.False(Main.panel3.Enabled || Main.panel4.Enabled || Main.panel6.Enabled || Main.panel7.Enabled || Main.panel8.Enabled);
                Assert.False(Main.button40.Enabled || Main.numericUpDown1.Enabled);
                Assert.Equal(0, Main.dataGridView1.RowCount);

                Main.button9.PerformClick();
                App.Login("insp", "2");
                Assert.False(Main.radioButton2.Visible || Main.radioButton3.Visible || Main.radioButton4.Visible);
                Assert.False(Main.tabControl1.Enabled || Main.tabControl3.Enabled || Main.tabControl4.Enabled);
                Assert.False(Main.panel3.Enabled || Main.button40.Enabled);

                Main.button9.PerformClick();
                App.Login("admin", "admin");
                Assert.True(Main.radioButton4.Visible && Main.tabControl4.Enabled);
                Assert.True(Main.panel3.Enabled && Main.panel8.Enabled && Main.button40.Enabled && Main.numericUpDown1.Enabled);
                Assert.Equal(3, Main.dataGridView1.RowCount);
            }
            finally
            {
                App.Stop();
            }
        }
    }
}
