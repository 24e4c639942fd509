namespace АРМКонтроляохраны.Tests
{
    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    public class PatrolTests
    {
        private static readonly string[] Setup =
        {
            "INSERT INTO Devices VALUES (1, '12345', '00A1B2C3', 'РН-1')",
            "INSERT INTO Labels VALUES ('0100000000A1', 1, 'Иванов'), ('0100000000A2', 1, 'Петров'), ('0200000000C1', 2, 'Ворота'), " +
                "('0200000000C2', 2, 'Склад'), ('0300000000E1', 3, 'Пожар')",
            "INSERT INTO Routes VALUES ('Обход')",
            "INSERT INTO CheckPointsRoutes VALUES ('True', 'Обход', 'Ворота', '1', 300, '1'), ('True', 'Обход', 'Склад', '2', 600, '2')",
            "INSERT INTO DateLog VALUES ('Обход', '0', 0, 0, 21600, 22200)",
        };

        private static string[] Row(DataGridViewRow Row)
        {
            return Row.Cells.Cast<DataGridViewCell>().Select(Cell => Convert.ToString(Cell.FormattedValue)).ToArray();
        }

        private static string PatrolData(string Date, string Time, string Employee, string CheckPoint, string Event, string Route, string Status)
        {
            DateTime Read = DateTime.ParseExact(Date + " " + Time, "dd.MM.yyyy HH:mm", null);
            return "INSERT INTO PatrolData VALUES (12345, " + Read.Ticks / TimeSpan.TicksPerDay + ", " + (int)Read.TimeOfDay.TotalSeconds +
                ", '" + Employee + "', '" + CheckPoint + "', '" + Event + "', '" + Route + "', '" + Status + "')";
        }

        [Fact]
        public void ReadRoundsAreMatchedToTheRouteAndMarked()
        {
            App.Memory("0100000000A1 14.10.2024 06:00:00", "0200000000C1 14.10.2024 06:05:00", "0300000000E1 14.10.2024 06:05:30",
                "0200000000C2 14.10.2024 06:10:00", "0100000000A2 15.10.2024 20:00:00", "0200000000C1 15.10.2024 20:05:00",
                "0200000000C2 15.10.2024 20:10:00");
            MainForm Main = App.Administrator(Setup);
            try
            {
                Main.radioButton5.PerformClick();
                Main.button26.PerformClick();

                Assert.Equal(8, Main.dataGridView10.ColumnCount);
                Assert.Equal(new[] { "2", "14.10.2024", "06:05:00", "Обход", "Иванов", "Ворота", "Пожар", "Вовремя" }, Row(Main.dataGridView10.Rows[1]));
                Assert.Equal(new[] { "4", "15.10.2024", "20:00:00", "Обход", "Петров", "-", "-", "Пропущено" }, Row(Main.dataGridView10.Rows[3]));
                Assert.Equal(new[] { "Вовремя", "Вовремя", "Вовремя", "Пропущено", "Пропущено", "Пропущено" },
                    Main.dataGridView10.Rows.Cast<DataGridViewRow>().Select(Read => Read.Cells[7].Value));
                Assert.Equal(3L, App.Scalar("SELECT COUNT(*) FROM PatrolData WHERE DeviceID = 12345 AND Route = 'Обход' AND Status = 'Вовремя'"));
                Assert.Equal(3L, App.Scalar("SELECT COUNT(*) FROM PatrolData WHERE Employees = 'Петров' AND Status = 'Пропущено'"));
                Assert.Equal("Пожар", App.Scalar("SELECT Event FROM PatrolData WHERE Time = 21900"));
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void ReadsWithoutAGuardStayUndefined()
        {
            App.Memory("0200000000C1 14.10.2024 06:05:00", "02000000FFFF 14.10.2024 06:10:00");
            MainForm Main = App.Administrator(Setup);
            try
            {
                Main.radioButton5.PerformClick();
                Main.button26.PerformClick();

                Assert.Equal(new[] { "1", "14.10.2024", "06:05:00", "Не определен", "-", "Ворота", "-", "Не определен" }, Row(Main.dataGridView10.Rows[0]));
                Assert.Equal(new[] { "2", "14.10.2024", "06:10:00", "Не определен", "-", "Не определен", "-", "Не определен" }, Row(Main.dataGridView10.Rows[1]));
                Assert.Equal(2L, App.Scalar("SELECT COUNT(*) FROM PatrolData WHERE Route = 'Не определен' AND Status = 'Не определен'"));
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void SelectionShowsTheRowsTheFiltersAllow()
        {
            MainForm Main = App.Administrator(Setup.Concat(new[]
            {
                PatrolData("14.10.2024", "06:00", "Иванов", "Ворота", "-", "Обход", "Вовремя"),
                PatrolData("14.10.2024", "06:10", "Иванов", "Склад", "-", "Обход", "Пропущено"),
                PatrolData("15.10.2024", "20:00", "Петров", "Ворота", "Пожар", "Обход", "Пропущено"),
                PatrolData("16.10.2024", "06:05", "Петров", "Склад", "-", "Не определен", "Не определен"),
            }).ToArray());
            try
            {
                Main.radioButton5.PerformClick();
                Main.comboBox5.SelectedItem = "Обход";
                Main.comboBox6.SelectedItem = "Пропущено";
                Main.comboBox7.SelectedItem = "Иванов";
                Main.button27.PerformClick();
                Assert.Equal(new[] { "1", "14.10.2024", "06:10:00", "Обход", "Иванов", "Склад", "-", "Пропущено" }, Row(Main.dataGridView10.Rows[0]));
                Assert.Equal(1, Main.dataGridView10.RowCount);

                Main.comboBox5.SelectedIndex = Main.comboBox6.SelectedIndex = Main.comboBox7.SelectedIndex = 0;
                Main.comboBox9.SelectedItem = "Пожар";
                Main.button27.PerformClick();
                Assert.Equal("15.10.2024", Row(Main.dataGridView10.Rows[0])[1]);
                Assert.Equal(1, Main.dataGridView10.RowCount);

                Main.comboBox9.SelectedIndex = 0;
                Main.dateTimePicker3.Value = new DateTime(2024, 10, 15);
                Main.dateTimePicker3.Checked = true;
                Main.dateTimePicker4.Value = new DateTime(2024, 1, 1, 19, 0, 0);
                Main.dateTimePicker4.Checked = true;
                Main.button27.PerformClick();
                Assert.Equal(new[] { "1", "16.10.2024", "06:05:00", "Не определен", "Петров", "Склад", "-", "Не определен" }, Row(Main.dataGridView10.Rows[0]));
                Assert.Equal(1, Main.dataGridView10.RowCount);
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void DeleteAllEmptiesPatrolData()
        {
            MainForm Main = App.Administrator(PatrolData("14.10.2024", "06:00", "Иванов", "Ворота", "-", "Обход", "Вовремя"));
            try
            {
                Main.radioButton4.PerformClick();
                Main.button40.PerformClick();
                Assert.Equal(0L, App.Scalar("SELECT COUNT(*) FROM PatrolData"));
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void TestRecordsAreAddedAndSelected()
        {
            MainForm Main = App.Administrator();
            try
            {
                Main.radioButton4.PerformClick();
                Main.numericUpDown2.Value = 30;
                Main.button24.PerformClick();
                Assert.Equal(30L, App.Scalar("SELECT COUNT(*) FROM PatrolData"));

                Main.radioButton5.PerformClick();
                Main.button27.PerformClick();
                Assert.Equal(30, Main.dataGridView10.RowCount);
                Assert.Equal("Не определен", Main.dataGridView10[7, 29].Value);
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void StatusFollowsTheWindowsAndTheArrivalTimes()
        {
            MainForm Main = App.Start("INSERT INTO Routes VALUES ('Обход')",
                "INSERT INTO CheckPointsRoutes VALUES ('True', 'Обход', 'Ворота', '1', 300, '1'), ('True', 'Обход', 'Склад', '2', 0, '2'), " +
                    "('True', 'Обход', 'Ворота', '3', 900, '3')");
            try
            {
                DataTable Table = new DataTable();
                for (int i = 0; i < 8; i++)
                    Table.Columns.Add();
                foreach (string Time in new[] { "06:00:00", "06:05:00", "06:40:00", "06:20:00" })
                    Table.Rows.Add("", "14.10.2024", Time, "", "", "", "", "");

                Assert.Equal("Не определен", Main.CheckCheckPointStatus(0, 4, "Обход", Table));
                Assert.Equal(new object[] { "Вовремя", "Вовремя", "Вовремя", "Пропущено" }, Table.Rows.Cast<DataRow>().Select(Read => Read[7]));

                App.Execute("INSERT INTO DateLog VALUES ('Обход', '1', " + new DateTime(2024, 10, 15).Ticks / TimeSpan.TicksPerDay + ", " +
                    new DateTime(2024, 10, 31).Ticks / TimeSpan.TicksPerDay + ", 0, 0)");
                Assert.Equal("Пропущено", Main.CheckCheckPointStatus(0, 4, "Обход", Table));
                Assert.All(Table.Rows.Cast<DataRow>(), Read => Assert.Equal("Пропущено", Read[7]));
            }
            finally
            {
                App.Stop();
            }
        }
    }
}
