/*
 * Drives the route editor of the main form through its controls against a database seeded for each
 * test, then reads back both the reloaded grids and the stored rows. Each test gets a MainForm
 * from App.Administrator with seed SQL and switches to the route panel with radioButton3. It calls
 * App.Stop in finally so that a failing assertion still shuts the application down. Modal windows
 * are answered by App.Answer, which takes the click that opens them and one handler for each
 * window expected, in order.
 */
namespace АРМКонтроляохраны.Tests
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class RouteTests
    {
        /// <summary>
        /// Seeds two labels whose names serve as the check points of a route; the code of the
        /// second label is later asserted back from the grid.
        /// </summary>
        private const string CheckPoints = "INSERT INTO Labels VALUES ('0200000000C1', 2, 'Ворота'), ('0200000000C2', 2, 'Склад')";

        /// <summary>
        /// Builds a handler for the AddRoute window that types the name and clicks button1, so one
        /// Tuple answers one appearance of that window in an App.Answer sequence.
        /// </summary>
        private static Tuple<string, Action<Form>> RouteName(string Name)
        {
            return App.Window("AddRoute", Window =>
            {
                ((AddRoute)Window).textBox1.Text = Name;
                ((AddRoute)Window).button1.PerformClick();
            });
        }

        [Fact]
        public void RoutePointsAreSavedAndShownAgainWithTheirTimes()
        {
            MainForm Main = App.Administrator(CheckPoints);
            try
            {
                Main.radioButton3.PerformClick();
                // Creating the route selects it in comboBox3 and also adds it to the lists of
                // comboBox4 and comboBox5, which the next three asserts check.
                App.Answer(Main.button15.PerformClick, RouteName("Периметр"));
                Assert.Equal("Периметр", Main.comboBox3.SelectedItem);
                Assert.Contains("Периметр", Main.comboBox4.Items.Cast<string>());
                Assert.Contains("Периметр", Main.comboBox5.Items.Cast<string>());

                // Three empty rows are added: the first gets only a number and name, the second
                // gets every column, and the third is removed again, leaving two rows to save.
                Main.button17.PerformClick();
                Main.button17.PerformClick();
                Main.button17.PerformClick();
                Main.dataGridView7[1, 0].Value = "1";
                Main.dataGridView7[3, 0].Value = "Ворота";
                Main.dataGridView7[1, 1].Value = "2";
                Main.dataGridView7[2, 1].Value = Convert.ToDateTime("01.01.2001 00:12:30");
                Main.dataGridView7[3, 1].Value = "Склад";
                Main.dataGridView7[4, 1].Value = "0200000000C2";
                // button18 removes the row of the current cell, so row 2 is made current first.
                Main.dataGridView7.CurrentCell = Main.dataGridView7[1, 2];
                Main.button18.PerformClick();
                Main.button19.PerformClick();

                // Clearing the selection and then selecting the route again reloads the grid from
                // the database, so the asserts below see saved data rather than the edited grid.
                Main.comboBox3.SelectedIndex = -1;
                Main.comboBox3.SelectedIndex = 0;
                Assert.Equal(2, Main.dataGridView7.RowCount);
                // Row 0 was given no time, yet it reads back as 00:05, so a default of five
                // minutes is filled in.
                Assert.Equal(TimeSpan.FromMinutes(5), ((DateTime)Main.dataGridView7[2, 0].Value).TimeOfDay);
                Assert.Equal(new TimeSpan(0, 12, 30), ((DateTime)Main.dataGridView7[2, 1].Value).TimeOfDay);
                Assert.Equal("Склад", Main.dataGridView7[3, 1].Value);
                Assert.Equal("0200000000C2", Main.dataGridView7[4, 1].Value);
                Assert.Equal(true, Main.dataGridView7[0, 1].Value);
                // Times are stored as seconds: 00:12:30 is 12 × 60 + 30 = 750.
                Assert.Equal(750L, App.Scalar("SELECT ArrivalTime FROM CheckPointsRoutes WHERE Route = 'Периметр' AND CheckPoint = 'Склад'"));
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void TimeAndDateWindowsAreSavedAndShownAgain()
        {
            MainForm Main = App.Administrator("INSERT INTO Routes VALUES ('Периметр')");
            try
            {
                Main.radioButton3.PerformClick();
                // Page 1 of tabControl3 shows dataGridView8, and button20 adds a row to that grid.
                Main.tabControl3.SelectedIndex = 1;
                Main.button20.PerformClick();
                Main.dataGridView8[1, 0].Value = Convert.ToDateTime("09:00:00");
                Main.dataGridView8[2, 0].Value = Convert.ToDateTime("10:30:00");
                Main.button22.PerformClick();

                // With tabControl4 on page 1, button20 adds rows to dataGridView9 instead. Two
                // rows are added and the second is removed with button21, so one row is saved.
                Main.tabControl4.SelectedIndex = 1;
                Main.button20.PerformClick();
                Main.button20.PerformClick();
                // Only the end date is set; column 1 reads back as 01.01.2001, which is its
                // default start date.
                Main.dataGridView9[2, 0].Value = Convert.ToDateTime("31.12.2024");
                Main.dataGridView9.CurrentCell = Main.dataGridView9[1, 1];
                Main.button21.PerformClick();
                Main.button22.PerformClick();

                Main.comboBox4.SelectedIndex = -1;
                Main.comboBox4.SelectedIndex = 0;
                Assert.Equal(1, Main.dataGridView8.RowCount);
                Assert.Equal(new TimeSpan(9, 0, 0), ((DateTime)Main.dataGridView8[1, 0].Value).TimeOfDay);
                Assert.Equal(new TimeSpan(10, 30, 0), ((DateTime)Main.dataGridView8[2, 0].Value).TimeOfDay);
                Assert.Equal(1, Main.dataGridView9.RowCount);
                Assert.Equal(new DateTime(2001, 1, 1), Main.dataGridView9[1, 0].Value);
                Assert.Equal(new DateTime(2024, 12, 31), Main.dataGridView9[2, 0].Value);
                // 09:00 is stored as 9 × 3600 = 32400 seconds in the DateType '0' row.
                Assert.Equal(32400L, App.Scalar("SELECT BeginTime FROM DateLog WHERE Route = 'Периметр' AND DateType = '0'"));
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void RefusedSaveKeepsTheStoredPointsAndWindowsAndReleasesTheDatabase()
        {
            // Each table already holds one row for the route, and the two triggers make every
            // insert into CheckPointsRoutes and DateLog abort.
            MainForm Main = App.Administrator(CheckPoints, "INSERT INTO Routes VALUES ('Периметр')",
                "INSERT INTO CheckPointsRoutes VALUES ('True', 'Периметр', 'Ворота', '1', 300, '0200000000C1')",
                "INSERT INTO DateLog VALUES ('Периметр', '0', 0, 0, 32400, 37800)",
                "CREATE TRIGGER Refused BEFORE INSERT ON CheckPointsRoutes BEGIN SELECT RAISE(ABORT, 'refused'); END",
                "CREATE TRIGGER RefusedWindow BEFORE INSERT ON DateLog BEGIN SELECT RAISE(ABORT, 'refused'); END");
            try
            {
                Main.radioButton3.PerformClick();
                // Each refused save shows one message box, which App.MessageBox answers.
                App.Answer(Main.button19.PerformClick, App.MessageBox());
                Main.tabControl3.SelectedIndex = 1;
                App.Answer(Main.button22.PerformClick, App.MessageBox());

                // One row remains in each table, so the failed save did not leave the route's
                // stored points or windows deleted.
                Assert.Equal(1L, App.Scalar("SELECT COUNT(*) FROM CheckPointsRoutes WHERE Route = 'Периметр'"));
                Assert.Equal(1L, App.Scalar("SELECT COUNT(*) FROM DateLog WHERE Route = 'Периметр'"));
                // Dropping the triggers writes to the database, which would fail if the refused
                // save had left it locked.
                App.Execute("DROP TRIGGER Refused");
                App.Execute("DROP TRIGGER RefusedWindow");
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void EmptyOrTakenRouteNameIsRefused()
        {
            MainForm Main = App.Administrator("INSERT INTO Routes VALUES ('Периметр')");
            try
            {
                Main.radioButton3.PerformClick();
                Tuple<string, Action<Form>> Cancel = App.Window("AddRoute", Window => ((AddRoute)Window).button2.PerformClick());
                // The AddRoute window is answered three times. An empty name and a taken name each
                // bring a message box, and the last handler cancels; App.Answer returns the
                // message texts in order.
                string[] Messages = App.Answer(Main.button15.PerformClick, RouteName(""), App.MessageBox(), RouteName("Периметр"), App.MessageBox(), Cancel);

                Assert.Equal(new[] { "Введите название маршрута.", "Маршрут с таким названием уже существует." }, Messages);
                // Neither refused name added a row, so only the seeded route exists.
                Assert.Equal(1L, App.Scalar("SELECT COUNT(*) FROM Routes"));
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void DeletedRouteLeavesNoPointsBehind()
        {
            // Each route owns one point, so the test can check that deleting one route leaves the
            // other's point in place.
            MainForm Main = App.Administrator(CheckPoints, "INSERT INTO Routes VALUES ('Периметр'), ('Склады')",
                "INSERT INTO CheckPointsRoutes VALUES ('True', 'Периметр', 'Ворота', '1', 300, '1'), ('True', 'Склады', 'Склад', '1', 60, '1')");
            try
            {
                Main.radioButton3.PerformClick();
                Main.comboBox3.SelectedItem = "Периметр";
                Main.button16.PerformClick();

                Assert.Equal(0L, App.Scalar("SELECT COUNT(*) FROM Routes WHERE Route = 'Периметр'"));
                Assert.Equal(0L, App.Scalar("SELECT COUNT(*) FROM CheckPointsRoutes WHERE Route = 'Периметр'"));
                Assert.Equal(1L, App.Scalar("SELECT COUNT(*) FROM CheckPointsRoutes"));
                Assert.Equal(new[] { "Склады" }, Main.comboBox3.Items.Cast<string>());
                Assert.Equal(new[] { "Склады" }, Main.comboBox4.Items.Cast<string>());
                // comboBox5 keeps its two fixed entries ahead of the route names.
                Assert.Equal(new[] { "*.*", "Не определен", "Склады" }, Main.comboBox5.Items.Cast<string>());
            }
            finally
            {
                App.Stop();
            }
        }
    }
}
