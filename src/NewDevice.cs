namespace АРМКонтроляохраны
{
    using System;
    using System.Data;
    using System.Data.SQLite;
    using System.Windows.Forms;

    /// <summary>
    /// Registers the reader on the given COM port: shows the ID and serial number that it reports
    /// and saves them to Devices with the registration number that the user types.
    /// </summary>
    public partial class NewDevice : Form
    {
        /// <summary>
        /// The ID of the reader last asked, kept for the patrol data read from it.
        /// </summary>
        public static string DeviceID;

        public NewDevice(string ComPort, int DevType)
        {
            InitializeComponent();
            try
            {
                string[] Answer = Autorization.MForm.ReadDevice(ComPort, "I")[0].Split(' ');
                DeviceID = Answer[0];
                textBox1.Text = Answer[0];
                textBox2.Text = Answer[1];
                button1.Enabled = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Устройство не отвечает. Проверьте подключение.");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (SQLiteConnection tSQLiteConnection = new SQLiteConnection("Data Source=" + MainForm.DBName))
            {
                tSQLiteConnection.Open();
                SQLiteCommand tSQLiteCommand = tSQLiteConnection.CreateCommand();
                tSQLiteCommand.CommandText = "INSERT INTO Devices (DeviceID, DeviceSN, RegistrationNumber) VALUES (@DeviceID, @DeviceSN, @RegistrationNumber);";
                tSQLiteCommand.Parameters.Add("@DeviceID", DbType.String).Value = textBox1.Text;
                tSQLiteCommand.Parameters.Add("@DeviceSN", DbType.String).Value = textBox2.Text;
                tSQLiteCommand.Parameters.Add("@RegistrationNumber", DbType.String).Value = textBox3.Text;
                tSQLiteCommand.ExecuteNonQuery();
            }
            Close();
        }
    }
}
