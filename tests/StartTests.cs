/*
 * Checks start-up of the main window, its menu panels, the stored company name across a restart,
 * and switching to another database file. Parallel test runs are turned off because these tests
 * share static state such as MainForm.DBName and Autorization.AForm through App. Each test ends
 * with App.Stop in finally, and the restart test also stops once in the middle.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace АРМКонтроляохраны.Tests
{
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class StartTests
    {
        [Fact]
        public void MainWindowOpensBehindTheLogin()
        {
            MainForm Main = App.Start();
            try
            {
                // Before a login, the main form is shown but disabled while the login form is
                // visible.
                Assert.True(Main.Visible);
                Assert.False(Main.Enabled);
                Assert.True(Autorization.AForm.Visible);
                Assert.Equal("Организация", Main.label21.Text);
                Assert.Equal(new[] { "*.*", "Вовремя", "Пропущено", "Не определен" }, Main.comboBox6.Items.Cast<string>());
                Assert.Equal("Русский", Main.comboBox2.SelectedItem);
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void MenuButtonsBringTheirPanelsToTheFront()
        {
            MainForm Main = App.Administrator();
            try
            {
                // The two arrays pair by index, so each radio button must line up with its panel.
                RadioButton[] Menu = { Main.radioButton2, Main.radioButton3, Main.radioButton4, Main.radioButton5, Main.radioButton6, Main.radioButton1 };
                Panel[] Panels = { Main.PanelBaseOptions, Main.PanelPatrolOptions, Main.PanelDataBaseOptions, Main.PanelReports, Main.PanelAbout, Main.PanelMain };

                for (int i = 0; i < Menu.Length; i++)
                {
                    Menu[i].PerformClick();
                    // Child index 0 in panel2 is the front of the z-order.
                    Assert.Equal(0, Main.panel2.Controls.GetChildIndex(Panels[i]));
                }
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void CompanyNameIsSavedAndShownAfterARestart()
        {
            // Deleting the CompanyInfo rows makes the label start empty.
            MainForm Main = App.Administrator("DELETE FROM CompanyInfo");
            Assert.Equal("", Main.label21.Text);
            Main.richTextBox1.Text = "ООО Охрана";
            Main.button25.PerformClick();
            Assert.Equal("ООО Охрана", Main.label21.Text);
            // The first session is stopped before the second start, so the name shown afterwards
            // can only come from the database.
            App.Stop();

            Main = App.Start(null);
            try
            {
                Assert.Equal("ООО Охрана", Main.label21.Text);
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void AnotherDatabaseAsksForALoginAndFillsThePanels()
        {
            // The temp copy of the current database is overwritten if it already exists. It is
            // deleted in finally, after App.Stop.
            string Other = Path.Combine(Path.GetTempPath(), "Другая база.sql");
            MainForm Main = App.Administrator();
            File.Copy(MainForm.DBName, Other, true);
            try
            {
                // DBName points at the copy before the inserts, and the later asserts on the
                // panels expect these rows, so the inserts must go to the copy.
                MainForm.DBName = Other;
                App.Execute("INSERT INTO Users VALUES (2, '" + App.Encode("second") + "', '" + App.Encode("pass") + "', '" + App.Encode("Администратор") + "')");
                App.Execute("INSERT INTO Devices VALUES (1, '777', 'SN7', 'Р-7')");
                App.Execute("INSERT INTO Labels VALUES ('0100000000AA', 1, 'Сидоров'), ('0200000000AA', 2, 'Проходная'), ('0300000000AA', 3, 'Тревога')");
                App.Execute("INSERT INTO Routes VALUES ('Ночной')");
                App.Execute("UPDATE CompanyInfo SET CompanyName = 'Филиал'");

                // In the open dialog, the editable combo box takes the path and the Open button
                // confirms it; App.Pump runs before the checks.
                App.Answer(Main.button23.PerformClick, App.Window("DialogForm", Dialog =>
                {
                    Dialog.Controls.OfType<ComboBox>().First(Box => Box.DropDownStyle == ComboBoxStyle.DropDown).Text = Other;
                    Dialog.Controls.OfType<Button>().First(Button => Button.Text == "Open").PerformClick();
                }));
                App.Pump();

                // Opening another file disables the main form again and shows the login until
                // App.Login succeeds.
                Assert.False(Main.Enabled);
                Assert.True(Autorization.AForm.Visible);
                Assert.Equal(Other, MainForm.DBName);
                App.Login("second", "pass");
                Assert.True(Main.Enabled);
                // The added user appears in row 1, after the user row that came with the copy.
                Assert.Equal("second", Main.dataGridView1[1, 1].Value);
                Assert.Equal("777", Main.listBox1.Items[0]);
                Assert.Equal("Сидоров", Main.dataGridView3[1, 0].Value);
                Assert.Equal("Проходная", Main.dataGridView4[1, 0].Value);
                Assert.Equal("Тревога", Main.dataGridView5[1, 0].Value);
                Assert.Equal(new[] { "Ночной" }, Main.comboBox3.Items.Cast<string>());
                Assert.Equal("Филиал", Main.label21.Text);
            }
            finally
            {
                App.Stop();
                File.Delete(Other);
            }
        }
    }
}
