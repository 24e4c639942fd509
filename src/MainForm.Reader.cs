namespace АРМКонтроляохраны
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm : Form
    {
        public static string DBName; //Файл базы данных
        private int LoadBD; //1, если базу данных выбрали в openDB
        private short SLevel; //Уровень доступа пользователя
        private int DevType = 1; //Тип устройства, см. SelectDeviceType
        private string ComPort; //Выбранный COM-порт
        private int DateType; //0 - интервалы времени, 1 - интервалы дат
        private int Delta; //Допуск в секундах
        private string RouteName; //Маршрут текущего обхода
        private string Employee; //Сотрудник текущего обхода
        private string DeviceCaption; //Название последней метки, см. CheckDeviceType
        private Thread tThread; //Рабочий поток формы ожидания
        public volatile int ThreadAbort; //1 - действие прервано
        public volatile int WaitFormShow; //1 - форма ожидания показана

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainFormInit()
        {
            if (LoadBD == 0)
                DBName = Application.StartupPath + @"\Database.sql";

            AddDateTimeColumns();
            // UsersType must be filled before comboBox2's handler shows the users.
            Localization("Autorization");
            Localization("MainForm");
            AddLanguagesList(comboBox2);
            SearchingComPort(comboBox1, serialPort1);
            AddStatus(comboBox6);
            ShowDataBase();
            // Posted, so that the login opens once the main window is shown: under Mono a form
            // disabled while it loads takes no clicks after it is enabled again.
            BeginInvoke(new MethodInvoker(LoadAutorizationForm));
        }

        /// <summary>
        /// Fills the panels from the database in DBName. The checkpoint tags come before the routes,
        /// so that the route editor's checkpoint column holds their captions.
        /// </summary>
        private void ShowDataBase()
        {
            ShowCompanyName(richTextBox1);
            ShowDevices();
            ShowLabels(dataGridView3, 1, comboBox7, null);
            AddCheckPointsList(dataGridView7);
            ShowLabels(dataGridView5, 3, comboBox9, null);
            ShowRoutes(comboBox3);
            ShowRoutes(comboBox4);
        }

        /// <summary>
        /// Sends a one-letter command to the reader on the port and returns its answer: the line of
        /// "I", or the lines of "R" before END. A reader that does not answer raises an exception.
        /// </summary>
        internal List<string> ReadDevice(string PortName, string Command)
        {
            List<string> Lines = new List<string>();
            string Line;

            serialPort1.PortName = PortName;
            serialPort1.Open();
            try
            {
                serialPort1.Write(Command + "\r");
                do
                {
                    Line = serialPort1.ReadLine();
                    if (Line != "END")
                        Lines.Add(Line);
                }
                while (Command == "R" && Line != "END" && ThreadAbort == 0);
            }
            finally
            {
                serialPort1.Close();
            }
            return Lines;
        }

        /// <summary>
        /// Asks the reader on ComPort for its ID, keeps it in NewDevice.DeviceID and answers whether
        /// Devices holds it. A reader that does not answer gets a message and counts as unknown.
        /// </summary>
        private bool CheckDevice()
        {
            try
            {
                NewDevice.DeviceID = ReadDevice(ComPort, "I")[0].Split(' ')[0];
            }
            catch (Exception)
            {
                MessageBox.Show("Устройство не отвечает. Проверьте подключение.");
                return false;
            }

            using (SQLiteConnection tSQLiteConnection = new SQLiteConnection("Data Source=" + DBName))
            {
                tSQLiteConnection.Open();
                SQLiteCommand tSQLiteCommand = tSQLiteConnection.CreateCommand();
                tSQLiteCommand.CommandText = "SELECT COUNT(*) FROM Devices WHERE DeviceID = @DeviceID";
                tSQLiteCommand.Parameters.Add("@DeviceID", DbType.String).Value = NewDevice.DeviceID;
                return Convert.ToInt32(tSQLiteCommand.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Worker of AddLabels: fills the list with the tag IDs of the reader's memory, each once,
        /// leaving out those that Labels already holds.
        /// </summary>
        private void AddLabelsT(object listTest)
        {
            List<string> LabelsID = (List<string>)listTest;

            try
            {
                foreach (string Line in ReadDevice(ComPort, "R"))
                {
                    string LabelID = Line.Split(' ')[0];

                    if (ThreadAbort != 0)
                        break;
                    if (!LabelsID.Contains(LabelID) && CheckDeviceID(LabelID))
                        LabelsID.Add(LabelID);
                }
            }
            catch (Exception)
            {
                BeginInvoke(new MethodInvoker(DeviceError));
            }
            CloseWaitForm();
        }

        /// <summary>
        /// Worker of LoadDataFromDeviceD: reads the reader's memory into the report table. An
        /// employee tag starts a new round, after the round before it has gone through
        /// AddPatrolData; a checkpoint or unknown tag adds a row, and an event tag fills the event
        /// of the row before it.
        /// </summary>
        private void GetDataThread(object routeList)
        {
            List<String> Routes = (List<String>)routeList;
            string[] Captions = { "№", "Дата", "Время", "Маршрут", "Сотрудник", "Контрольная точка", "Событие", "Статус" };
            DataTable table = new DataTable();
            int StartIndex = 0;

            foreach (string Caption in Captions)
                table.Columns.Add(CreateDataColumn("System.String", Caption, Caption, false, false, false));

            Employee = "-";
            RouteName = "Не определен";
            try
            {
                foreach (string Line in ReadDevice(ComPort, "R"))
                {
                    if (ThreadAbort != 0)
                        break;

                    //Метка, день, месяц (hex), год, часы, минуты, секунды
                    string[] Read = Line.Split(' ');
                    string LabelType = CheckDeviceType(Read[0]);
                    if (LabelType == "3")
                    {
                        if (table.Rows.Count > 0)
                            table.Rows[table.Rows.Count - 1][6] = DeviceCaption;
                        continue;
                    }
                    if (LabelType == "1")
                    {
                        if (table.Rows.Count > StartIndex)
                            AddPatrolData(StartIndex, table.Rows.Count, table, Routes);
                        StartIndex = table.Rows.Count;
                        Employee = DeviceCaption;
                    }
                    table.Rows.Add(Convert.ToString(table.Rows.Count + 1), Read[1] + "." + HtoD(Read[2]) + ".20" + Read[3],
                        Read[4] + ":" + Read[5] + ":" + Read[6], "Не определен", Employee,
                        LabelType == "1" ? "-" : DeviceCaption, "-", "Не определен");
                }
                if (table.Rows.Count > StartIndex)
                    AddPatrolData(StartIndex, table.Rows.Count, table, Routes);
            }
            catch (Exception)
            {
                BeginInvoke(new MethodInvoker(DeviceError));
            }

            BeginInvoke(new MethodInvoker(delegate
            {
                bindingSource1.DataSource = table;
                TAddDataToDataGridView(bindingSource1);
            }));
            CloseWaitForm();
        }

        /// <summary>
        /// Worker of SelectDataD: adds each row of the reader to the report grid.
        /// </summary>
        private void SelectDataThread(object reader)
        {
            SQLiteDataReader Reader = (SQLiteDataReader)reader;

            for (int i = 0; ThreadAbort == 0 && Reader.Read(); i++)
                Invoke(new Action<SQLiteDataReader, int>(AddDataToDataGridView), Reader, i);
            CloseWaitForm();
        }

        /// <summary>
        /// Closes the wait form through FormClose once it is shown, unless its abort button has
        /// closed it already.
        /// </summary>
        private void CloseWaitForm()
        {
            while (WaitFormShow == 0 && ThreadAbort == 0)
                Thread.Sleep(10);
            if (ThreadAbort == 0)
                BeginInvoke(new MethodInvoker(FormClose));
        }

        private void DeviceError()
        {
            MessageBox.Show("Произошла ошибка при работе с устройством");
        }

        /// <summary>
        /// A time of day as seconds since midnight: "01.01.0001 09:00:00" gives 32400.
        /// </summary>
        private int ConvertTimeToInt(string Time)
        {
            return (int)Convert.ToDateTime(Time).TimeOfDay.TotalSeconds;
        }

        /// <summary>
        /// A date as whole days since 01.01.0001.
        /// </summary>
        private int ConvertDateToInt(string Date)
        {
            return (int)(Convert.ToDateTime(Date).Ticks / TimeSpan.TicksPerDay);
        }

        private DateTime ConvertIntFromTime(string Time)
        {
            return DateTime.MinValue.AddSeconds(Convert.ToInt32(Time));
        }

        private DateTime ConvertIntFromDate(string Date)
        {
            return DateTime.MinValue.AddDays(Convert.ToInt32(Date));
        }

        /// <summary>
        /// The schedule grid in use: time windows or date windows.
        /// </summary>
        private DataGridView DateGrid
        {
            get { return DateType == 0 ? dataGridView8 : dataGridView9; }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComPort = Convert.ToString(comboBox1.SelectedItem);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            SearchingComPort(comboBox1, serialPort1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DeleteDevice();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            AddLabels(dataGridView3, comboBox7, null);
        }

        private void button8_Click(object sender, EventArgs e)
        {
            SaveLabels(dataGridView3, 1);
            ShowLabels(dataGridView3, 1, comboBox7, null);
        }

        private void button11_Click(object sender, EventArgs e)
        {
            AddLabels(dataGridView4, comboBox8, listBox3);
        }

        private void button12_Click(object sender, EventArgs e)
        {
            SaveLabels(dataGridView4, 2);
            AddCheckPointsList(dataGridView7);
        }

        private void button13_Click(object sender, EventArgs e)
        {
            AddLabels(dataGridView5, comboBox9, null);
        }

        private void button14_Click(object sender, EventArgs e)
        {
            SaveLabels(dataGridView5, 3);
            ShowLabels(dataGridView5, 3, comboBox9, null);
        }

        private void button15_Click(object sender, EventArgs e)
        {
            AddNewRoute();
            ShowRoutes(comboBox3);
            ShowRoutes(comboBox4);
        }

        private void button16_Click(object sender, EventArgs e)
        {
            DeleteRoute();
            ShowRoutes(comboBox4);
        }

        private void button17_Click(object sender, EventArgs e)
        {
            AddRouteCheckPoint();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            DeleteRouteCheckPoint();
        }

        private void button19_Click(object sender, EventArgs e)
        {
            SaveRouteCheckPoint();
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowCheckPointsRoutes();
        }

        /// <summary>
        /// Shows both schedule grids of the route, then restores the DateType of the open tab.
        /// </summary>
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateType = 0;
            ShowDateTimeRoute(dataGridView8);
            DateType = 1;
            ShowDateTimeRoute(dataGridView9);
            DateType = tabControl4.SelectedIndex;
        }

        private void tabControl4_SelectedIndexChanged(object sender, EventArgs e)
        {
            DateType = tabControl4.SelectedIndex;
        }

        private void button20_Click(object sender, EventArgs e)
        {
            AddDateTimeRoute(DateGrid);
        }

        private void button21_Click(object sender, EventArgs e)
        {
            DeleteRowDateTimeRoute(DateGrid);
        }

        private void button22_Click(object sender, EventArgs e)
        {
            SaveDateTimeRoute(DateGrid);
        }

        private void button23_Click(object sender, EventArgs e)
        {
            openDB();
            ShowDataBase();
        }

        private void button40_Click(object sender, EventArgs e)
        {
            DeleteAllPatrolData();
        }

        private void button24_Click(object sender, EventArgs e)
        {
            AddPatrolDataTest();
        }

        private void button25_Click(object sender, EventArgs e)
        {
            SaveCompanyName(richTextBox1);
            ShowCompanyName(richTextBox1);
        }

        private void button26_Click(object sender, EventArgs e)
        {
            GDATA();
        }

        private void button27_Click(object sender, EventArgs e)
        {
            SDATA();
        }
    }
}
