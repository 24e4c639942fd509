namespace АРМКонтроляохраны.Tests
{
    using System.Linq;
    using Xunit;

    public class ReaderTests
    {
        private const string Device = "INSERT INTO Devices VALUES (1, '12345', '00A1B2C3', 'РН-1')";

        [Fact]
        public void ReaderIsRegisteredWithTheIDItReports()
        {
            MainForm Main = App.Administrator();
            try
            {
                Main.radioButton2.PerformClick();
                Main.tabControl1.SelectedIndex = 2;
                App.Answer(Main.button10.PerformClick, App.Window("NewDevice", Window =>
                {
                    NewDevice Dialog = (NewDevice)Window;
                    Assert.Equal("12345", Dialog.textBox1.Text);
                    Assert.Equal("00A1B2C3", Dialog.textBox2.Text);
                    Dialog.textBox3.Text = "РН-7";
                    Dialog.button1.PerformClick();
                }));

                Assert.Equal(new[] { "12345" }, Main.listBox1.Items.Cast<string>());
                Assert.Equal("РН-7", Main.dataGridView2[3, 0].Value);
                Assert.Equal("РН-7", App.Scalar("SELECT RegistrationNumber FROM Devices WHERE DeviceID = '12345' AND DeviceSN = '00A1B2C3'"));
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void NewTagsAreReadOnceAndSavedWithTheirType()
        {
            App.Memory("0200000000C1 14.10.2024 06:00:00", "0200000000C2 14.10.2024 06:01:00",
                "0200000000C1 14.10.2024 06:02:00", "0200000000C9 14.10.2024 06:03:00");
            MainForm Main = App.Administrator(Device, "INSERT INTO Labels VALUES ('0200000000C9', 2, 'Склад')");
            try
            {
                Main.radioButton2.PerformClick();
                Main.tabControl1.SelectedIndex = 4;
                Main.button11.PerformClick();

                Assert.Equal(new object[] { "0200000000C9", "0200000000C1", "0200000000C2" }, Main.dataGridView4.Rows.Cast<System.Windows.Forms.DataGridViewRow>().Select(Row => Row.Cells[0].Value));
                Main.dataGridView4[1, 1].Value = "Ворота";
                Main.dataGridView4[1, 2].Value = "Гараж";
                Main.button12.PerformClick();

                Assert.Equal(3L, App.Scalar("SELECT COUNT(*) FROM Labels WHERE LabelType = 2"));
                Assert.Equal("Ворота", App.Scalar("SELECT Caption FROM Labels WHERE LabelID = '0200000000C1'"));
                Assert.Contains("Гараж", Main.comboBox8.Items.Cast<string>());
                Assert.Contains("Гараж", Main.CheckPoint.Items.Cast<string>());
            }
            finally
            {
                App.Stop();
            }
        }

        [Fact]
        public void UnregisteredOrSilentReaderIsRefused()
        {
            App.Memory("0100000000A1 14.10.2024 06:00:00");
            MainForm Main = App.Administrator();
            try
            {
                Main.radioButton2.PerformClick();
                Main.tabControl1.SelectedIndex = 3;
                string[] Messages = App.Answer(Main.button7.PerformClick, App.MessageBox());
                Assert.Equal(new[] { "Current device is not registered. Please register device before." }, Messages);

                Main.comboBox1.Items.Add("/dev/ttyS89");
                Main.comboBox1.SelectedItem = "/dev/ttyS89";
                Messages = App.Answer(Main.button7.PerformClick, App.MessageBox(), App.MessageBox());
                Assert.Equal("Устройство не отвечает. Проверьте подключение.", Messages[0]);
                Assert.Equal(0, Main.dataGridView3.RowCount);
            }
            finally
            {
                App.Stop();
            }
        }
    }
}
