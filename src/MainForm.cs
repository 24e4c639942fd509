/*
 * Backs the main window of a guard-patrol control workstation: menu panels, per-role access,
 * interface language, and the user, device and label tables kept in SQLite. Static helpers reach
 * the live form through Autorization.MForm, while instance methods use the form's own controls.
 * Language strings come from Language.lng in the program folder, where the CurrentLanguage table
 * names the active language and each other table holds that language's strings per form. Users,
 * devices and labels live in the database at DBName; they are loaded into grids, edited there, and
 * written back with INSERT OR REPLACE inside one transaction. Read failures show a message and end
 * the process, while write and delete failures only show the message. Label reading from a device
 * runs on a worker thread while a modal wait form is shown.
 */
namespace АРМКонтроляохраны
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO.Ports;
    using System.Text;
    using System.Windows.Forms;
    using System.Data.OleDb;
    using System.Data.SqlClient;
    using System.Data.SQLite;
    using System.Threading;

    public partial class MainForm : Form
    {
        /// <summary>
        /// Brings one of six panels on the form held in Autorization.MForm to the front, so the
        /// panel chosen last is the one visible. Numbers 0 to 5 map in the order of the case
        /// comments, from the main menu to About. Any other value, such as 7 or -1, falls through
        /// to default and shows the main menu exactly as 0 does.
        /// </summary>
        private static void SelectPanel(short PanelNumber)
        {
            switch (PanelNumber)
            {
                //Главное меню
                case 0:
                    Autorization.MForm.PanelMain.BringToFront();
                    break;
                //Основные настройки
                case 1:
                    Autorization.MForm.PanelBaseOptions.BringToFront();
                    break;
                //Настройка обхода
                case 2:
                    Autorization.MForm.PanelPatrolOptions.BringToFront();
                    break;
                //База данных
                case 3:
                    Autorization.MForm.PanelDataBaseOptions.BringToFront();
                    break;
                //Отчеты
                case 4:
                    Autorization.MForm.PanelReports.BringToFront();
                    break;
                //О программе
                case 5:
                    Autorization.MForm.PanelAbout.BringToFront();
                    break;
                default:
                    Autorization.MForm.PanelMain.BringToFront();
                    break;
            }
        }
        //--------------------------- Авторизация --------------------------
        private void LoadAutorizationForm() //Запуск формы авторизации
        {
            // The main form is disabled before the authorization form is shown, so it can't be
            // used while logging in. Show is non-modal and returns at once, and nothing in this
            // method enables the main form again.
            Autorization.MForm.Enabled = false;
            Autorization.AForm.Show();
        }

        /// <summary>
        /// Applies access rights through two independent checks. The first check hides and disables
        /// menu buttons 2 to 4 and disables three tab controls only for level 2. The second check
        /// disables button40, five panels and numericUpDown1 for levels 1 and 2, and enables them
        /// for every other level. For example, level 0 gets everything, level 1 sees all menu
        /// buttons but not the admin controls, and level 2 loses both sets. An unexpected value
        /// such as 3 passes both checks as a full administrator.
        /// </summary>
        private static void UserType(short SecurityLevel)
        {
            //Обычный пользователь
            if (SecurityLevel != 2)
            {
                Autorization.MForm.radioButton2.Visible = true;
                Autorization.MForm.radioButton2.Enabled = true;

                Autorization.MForm.radioButton3.Visible = true;
                Autorization.MForm.radioButton3.Enabled = true;

                Autorization.MForm.radioButton4.Visible = true;
                Autorization.MForm.radioButton4.Enabled = true;

                Autorization.MForm.tabControl1.Enabled = true;
                Autorization.MForm.tabControl3.Enabled = true;
                Autorization.MForm.tabControl4.Enabled = true;
            }
            else //Контролер
            {
                Autorization.MForm.radioButton2.Visible = false;
                Autorization.MForm.radioButton2.Enabled = false;

                Autorization.MForm.radioButton3.Visible = false;
                Autorization.MForm.radioButton3.Enabled = false;

                Autorization.MForm.radioButton4.Visible = false;
                Autorization.MForm.radioButton4.Enabled = false;

                Autorization.MForm.tabControl1.Enabled = false;
                Autorization.MForm.tabControl3.Enabled = false;
                Autorization.MForm.tabControl4.Enabled = false;
            }
            // This check does not depend on the first one, so level 2 is restricted by both.
            if (SecurityLevel == 1 || SecurityLevel == 2)//Оператор и контроллер
            {
                Autorization.MForm.button40.Enabled = false;

                Autorization.MForm.panel3.Enabled = false;
                Autorization.MForm.panel4.Enabled = false;
                Autorization.MForm.panel6.Enabled = false;
                Autorization.MForm.panel7.Enabled = false;
                Autorization.MForm.panel8.Enabled = false;
                Autorization.MForm.numericUpDown1.Enabled = false;
            }
            else //Администратор
            {
                Autorization.MForm.button40.Enabled = true;

                Autorization.MForm.panel3.Enabled = true;
                Autorization.MForm.panel4.Enabled = true;
                Autorization.MForm.panel6.Enabled = true;
                Autorization.MForm.panel7.Enabled = true;
                Autorization.MForm.panel8.Enabled = true;
                Autorization.MForm.numericUpDown1.Enabled = true;
            }
        }

        //--------------------------- Локализация, язык локализации, ------------
        public static void Localization(string CurrentForm)
        {
            //Set localization files
            SQLiteDataReader DBRead = null; //SQLite data reader
            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn
            System.Data.SQLite.SQLiteCommand tSQLiteCommand = null; //System.Data.SQLite command

            StringBuilder tStr = null;
            int t;
            int q;
            string[] Descriptions = null;
            string CurrentLanguage = null;

            // Reads from Language.lng every ElementDescription of the language that is current in
            // that file for the given form, builds a string array, and hands it to the form's
            // apply method. Only "Autorization" and "MainForm" are dispatched. Any other name
            // still reads the rows but applies nothing. Errors from opening the file or from
            // GetCurrentLanguage are not caught here: the finally block disposes the connection
            // and the exception reaches the caller.
            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
            try
            {
                tSQLiteConnection.ConnectionString = "Data Source=" + Application.StartupPath + @"\Language.lng";
                tSQLiteConnection.Open();
                tSQLiteCommand = tSQLiteConnection.CreateCommand();

                // The returned name is used as the table name in the query below, so it has to
                // match a table in the file exactly.
                CurrentLanguage = GetCurrentLanguage(tSQLiteConnection, tSQLiteCommand, DBRead);

                try
                {
                    tStr = new StringBuilder();

                    // A table name cannot be a parameter, so the language name is placed into the
                    // SQL text directly. The value comes from the CurrentLanguage table in the
                    // same file.
                    tSQLiteCommand.CommandText = "SELECT ElementDescription FROM " + CurrentLanguage +" WHERE FormName=@FormName;";
                    // The form name is bound as a parameter and matched exactly against FormName.
                    tSQLiteCommand.Parameters.Add("@FormName", DbType.String).Value = CurrentForm;

                    // The query runs twice. The first pass only counts rows so the array can be
                    // sized; the second pass fills it. There is no ORDER BY, so each string's
                    // position is the order SQLite returns rows in, and LocalizationMainForm
                    // assigns strings to buttons purely by that position.
                    DBRead = tSQLiteCommand.ExecuteReader();

                    //Считываем кол-во строк
                    t = 0;
                    while (DBRead.Read())
                        t++;

                    // The first reader is closed before the same command runs again.
                    DBRead.Close();
                    DBRead = tSQLiteCommand.ExecuteReader();

                    Descriptions = new string[t];

                    q = 0;

                    while (DBRead.Read())
                    {
                        // Only one column is selected, so the "|" separator is never added here.
                        // The loop would join columns only if the query selected more.
                        for (int i = 0; i < DBRead.FieldCount; i++)
                        {
                            if (i > 0)
                                tStr.Append("|");
                            tStr.Append(DBRead.GetValue(i));
                        }
                        Descriptions[q] = tStr.ToString();
                        // Clearing the builder after each row keeps the strings separate. Without
                        // it, row 2 would hold row 1's text followed by its own.
                        tStr.Remove(0, tStr.Length);
                        q++;
                    }

                    //загрузка параметров
                    if (CurrentForm == "Autorization")
                        Autorization.LocalizationAutorization(Descriptions);
                    if (CurrentForm == "MainForm")
                        MainForm.LocalizationMainForm(Descriptions);
                }
                catch (Exception)
                {
                    // Any failure while reading or applying the strings ends the whole process
                    // with exit code 0, after closing the connection.
                    MessageBox.Show("При чтении языковой базы данных произошли ошибки.");
                    tSQLiteConnection.Close();
                    System.Environment.Exit(0);
                }
                tSQLiteConnection.Close();
            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Sets up the main form after login. It stores the level in SLevel, checks the first menu
        /// button, and fills the user grid only for level 0. Every other level gets the grid
        /// cleared, so user rows are not left on screen for them. It then selects the
        /// ConnectionOptions tab, applies the rights, and shows the main panel last.
        /// </summary>
        public static void SecurityAutorization(short SecurityLevel)
        {
            Autorization.MForm.SLevel = SecurityLevel;
            Autorization.MForm.radioButton1.Checked = true;

            //Если администратор
            if (SecurityLevel == 0)
                ShowUsers();
            else
                Autorization.MForm.dataGridView1.Rows.Clear();

            Autorization.MForm.tabControl1.SelectedTab = Autorization.MForm.ConnectionOptions;

            UserType(SecurityLevel);

            //Загрузка главной формы, выбор панели
            SelectPanel(0);
        }

        /// <summary>
        /// Adds one combo item per table in Language.lng, sorted by name, skipping sqlite_sequence
        /// and CurrentLanguage, so every other table counts as a language. It then selects the
        /// current language. For example, tables CurrentLanguage, English and Russian give the
        /// items English and Russian, with the current one selected. Items are appended, not
        /// replaced, so calling this twice on the same combo lists each language twice.
        /// </summary>
        public static void AddLanguagesList(ComboBox comboBox)
        {
            SQLiteDataReader DBRead = null; //SQLite data reader
            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn
            System.Data.SQLite.SQLiteCommand tSQLiteCommand = null; //System.Data.SQLite command

            string CurrentLanguage = null;
            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
            StringBuilder tStr = null;
            int t;
            int q;

            try
            {
                tSQLiteConnection.ConnectionString = "Data Source=" + Application.StartupPath + @"\Language.lng";
                tSQLiteConnection.Open();
                tStr = new StringBuilder();
                tSQLiteCommand = tSQLiteConnection.CreateCommand();

                CurrentLanguage = GetCurrentLanguage(tSQLiteConnection, tSQLiteCommand, DBRead);

                try
                {
                    // sqlite_master lists the schema objects of the file. Filtering on
                    // type='table' leaves out indexes and views.
                    tSQLiteCommand.CommandText = "SELECT name FROM sqlite_master WHERE type='table' ORDER BY name;";

                    DBRead = tSQLiteCommand.ExecuteReader();
                    //Считываем кол-во строк
                    t = 0;
                    while (DBRead.Read())
                        t++;
                    DBRead.Close();
                    DBRead = tSQLiteCommand.ExecuteReader();

                    q = 0;

                    while (DBRead.Read())
                    {
                        for (int i = 0; i < DBRead.FieldCount; i++)
                        {
                            if (i > 0)
                                tStr.Append("|");
                            tStr.Append(DBRead.GetValue(i));
                        }

                        // These two tables hold bookkeeping data, not strings for a language, so
                        // they are kept out of the list.
                        if (tStr.ToString() != "sqlite_sequence" && tStr.ToString() != "CurrentLanguage")
                            comboBox.Items.Add(tStr.ToString());

                        tStr.Remove(0, tStr.Length);
                        q++;
                    }

                    //автоматически добавили языки из БД
                    comboBox.SelectedItem = CurrentLanguage;
                    DBRead.Close();
                }
                catch (Exception)
                {
                    MessageBox.Show("При чтении языковой базы данных произошли ошибки.");
                    tSQLiteConnection.Close();
                    System.Environment.Exit(0);
                }
            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Receives the MainForm strings from Localization and applies them, in order, to the menu
        /// buttons radioButton1–7.
        /// </summary>
        private static void LocalizationMainForm(string[] Descriptions)
        {
            RadioButton[] Menu = { Autorization.MForm.radioButton1, Autorization.MForm.radioButton2, Autorization.MForm.radioButton3,
                Autorization.MForm.radioButton4, Autorization.MForm.radioButton5, Autorization.MForm.radioButton6, Autorization.MForm.radioButton7 };

            // The loop stops at the shorter of the two arrays. With 5 strings, buttons 1 to 5 get
            // new text and buttons 6 and 7 keep their old text. With 9 strings, the last two are
            // ignored.
            for (int i = 0; i < Descriptions.Length && i < Menu.Length; i++)
                Menu[i].Text = Descriptions[i];
        }

        /// <summary>
        /// Order matters here. The new choice is written to Language.lng first, so that both
        /// Localization calls, which read the current language back from the file, apply the new
        /// language and not the old one.
        /// </summary>
        private void LanguageChange()
        {
            WriteCurrentLanguage(comboBox2);
            Localization("Autorization");
            Localization("MainForm");
        }

        /// <summary>
        /// Replaces the stored current language with the combo's selected item. The UPDATE only
        /// touches a row whose CLanguage equals the name just read, so if no row matches, nothing
        /// changes and no error is raised. Errors in the update are shown but do not end the
        /// process, unlike the read methods.
        /// </summary>
        private void WriteCurrentLanguage(ComboBox comboBox)
        {
            SQLiteDataReader DBRead = null; //SQLite data reader
            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn
            System.Data.SQLite.SQLiteCommand tSQLiteCommand = null; //System.Data.SQLite command
            System.Data.SQLite.SQLiteCommand tSQLiteCommandUpdate = null; //System.Data.SQLite command

            string CurrentLanguage = null;

            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
            try
            {
                tSQLiteConnection.ConnectionString = "Data Source=" + Application.StartupPath + @"\Language.lng";
                tSQLiteConnection.Open();

                tSQLiteCommand = tSQLiteConnection.CreateCommand();
                // A second command carries the update, so it starts with a parameter collection of
                // its own.
                tSQLiteCommandUpdate = tSQLiteConnection.CreateCommand();

                CurrentLanguage = GetCurrentLanguage(tSQLiteConnection, tSQLiteCommand, DBRead);

                try
                {
                    //Записать параметры
                    tSQLiteCommandUpdate.CommandText = "UPDATE CurrentLanguage SET CLanguage=@CLanguage WHERE CLanguage = @CLanguageOld ;";
                    tSQLiteCommandUpdate.Parameters.Add("@CLanguage", DbType.String).Value = comboBox.SelectedItem;
                    tSQLiteCommandUpdate.Parameters.Add("@CLanguageOld", DbType.String).Value = CurrentLanguage;

                    tSQLiteCommandUpdate.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value Into MyTable ...");
                }
            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Opens the registration dialog with the current ComPort and DevType. ShowDialog blocks
        /// until the dialog closes, after which the device grid and list are reloaded so a newly
        /// registered device appears.
        /// </summary>
        private void RegisterNewDevice()
        {
            NewDevice RegForm = null;

            RegForm = new NewDevice(ComPort, DevType);
            RegForm.ShowDialog();
            ShowDevices();
        }

        /// <summary>
        /// Each radio button is checked separately and the last match wins. Buttons 9, 10 and 12
        /// set DevType to 1, and button 11 sets it to 0. If none is checked, DevType keeps whatever
        /// value it had before.
        /// </summary>
        private void SelectDeviceType() //обработка выбора устройства
        {
            if (radioButton9.Checked)
            {
                DevType = 1; //O3
            }
            if (radioButton10.Checked)
            {
                DevType = 1; //tab-16
            }
            if (radioButton11.Checked)
            {
                DevType = 0; //IBP32
            }
            if (radioButton12.Checked)
            {
                DevType = 1; //Phoenix
            }
        }

        /// <summary>
        /// Static loader for the user grid on Autorization.MForm. Login, password and record type
        /// are stored encoded in the Users table and decoded with DProtection for display. The
        /// stored type text is compared with UsersTypeRu, and the UsersType entry at the same index
        /// is shown. For example, a decoded type equal to UsersTypeRu[1] appears as UsersType[1]. A
        /// type that matches none of the three leaves the cell empty.
        /// </summary>
        private static void ShowUsers()
        {
            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn
            System.Data.SQLite.SQLiteCommand tSQLiteCommand = null; //System.Data.SQLite command


            SQLiteDataReader DBRead = null; //SQLite data reader

            string S = null;
            string Login = null;
            string Password = null;
            string RecordType = null;
            int t;

            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
            try
            {
                // The type column's item list is rebuilt before any row is filled, because a
                // combo-box cell's value has to be one of its column's items for the grid to
                // display it.
                Autorization.MForm.dataGridView1.RowCount = 0;
                ((DataGridViewComboBoxColumn)Autorization.MForm.dataGridView1.Columns[3]).Items.Clear();
                ((DataGridViewComboBoxColumn)Autorization.MForm.dataGridView1.Columns[3]).Items.AddRange(
                    Autorization.UsersType[0],
                    Autorization.UsersType[1],
                    Autorization.UsersType[2]);
                tSQLiteConnection.ConnectionString = "Data Source=" + DBName;
                tSQLiteConnection.Open();
                tSQLiteCommand = tSQLiteConnection.CreateCommand();

                try
                {
                    //Выборка записей
                    tSQLiteCommand.CommandText = "SELECT ID, Login, Password, RecordType FROM " + "Users";

                    DBRead = tSQLiteCommand.ExecuteReader();

                    t = 0;
                    Autorization.MForm.dataGridView1.RowCount = 0;

                    while (DBRead.Read())
                    {
                        Autorization.MForm.dataGridView1.Rows.Add();

                        // Columns arrive in SELECT order: 0 is ID, 1 is Login, 2 is Password and 3
                        // is RecordType. The switch decodes each one into the matching grid
                        // column, and t is the row just added.
                        for (int i = 0; i < DBRead.FieldCount; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    S = DBRead.GetValue(i).ToString();
                                    Autorization.MForm.dataGridView1[0, t].Value = S;
                                    break;

                                case 1:
                                    Login = DProtection.DecodeString(DBRead.GetValue(i).ToString(), DProtection.Key, DProtection.IV);
                                    // Any NUL characters left in the decoded text are removed
                                    // before it is shown. SaveUsers strips them again before
                                    // encoding.
                                    Login = Login.Replace("\0", string.Empty);
                                    Autorization.MForm.dataGridView1.Rows[t].Cells[1].Value = Login;
                                    break;

                                case 2:
                                    Password = DProtection.DecodeString(DBRead.GetValue(i).ToString(), DProtection.Key, DProtection.IV);
                                    Password = Password.Replace("\0", string.Empty);
                                    Autorization.MForm.dataGridView1.Rows[t].Cells[2].Value = Password;
                                    break;

                                case 3:
                                    // The type is compared as decoded, without removing NUL
                                    // characters, so only an exact match with a UsersTypeRu entry
                                    // is recognized.
                                    RecordType = DProtection.DecodeString(DBRead.GetValue(i).ToString(), DProtection.Key, DProtection.IV);

                                    if (String.Compare(RecordType, Autorization.UsersTypeRu[0]) == 0)
                                        Autorization.MForm.dataGridView1.Rows[t].Cells[3].Value = Autorization.UsersType[0];
                                    if (String.Compare(RecordType, Autorization.UsersTypeRu[1]) == 0)
                                        Autorization.MForm.dataGridView1.Rows[t].Cells[3].Value = Autorization.UsersType[1];
                                    if (String.Compare(RecordType, Autorization.UsersTypeRu[2]) == 0)
                                        Autorization.MForm.dataGridView1.Rows[t].Cells[3].Value = Autorization.UsersType[2];
                                    break;
                            }
                        }
                        t++;
                    }
                }
                catch (Exception ex)
                {
                    // A read failure shows the exception and then ends the whole process.
                    MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
                    tSQLiteConnection.Close();
                    System.Environment.Exit(0);
                }
                tSQLiteConnection.Close();
            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Loads the Devices table into dataGridView2 in column order ID, DeviceID, DeviceSN,
        /// RegistrationNumber, and adds each DeviceID to listBox1. Because both are filled row by
        /// row from the same reader, list item i belongs to grid row i. DeleteDevice relies on this
        /// to remove matching entries by one index.
        /// </summary>
        private void ShowDevices()
        {
            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn
            int t;
            SQLiteDataReader DBRead = null; //SQLite data reader
            string S = null;
            System.Data.SQLite.SQLiteCommand tSQLiteCommand = null; //System.Data.SQLite command

            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
            try
            {
                tSQLiteConnection.ConnectionString = "Data Source=" + DBName;
                tSQLiteConnection.Open();
                tSQLiteCommand = tSQLiteConnection.CreateCommand();

                try
                {
                    //Выборка записей
                    tSQLiteCommand.CommandText = "SELECT ID, DeviceID, DeviceSN, RegistrationNumber FROM " + "Devices";

                    DBRead = tSQLiteCommand.ExecuteReader();

                    t = 0;
                    dataGridView2.RowCount = 0;
                    listBox1.Items.Clear();

                    while (DBRead.Read())
                    {
                        dataGridView2.Rows.Add();

                        for (int i = 0; i < DBRead.FieldCount; i++)
                        {
                            S = DBRead.GetValue(i).ToString();

                            // Column i of the result goes to grid column i, so the grid's column
                            // order must follow the SELECT list.
                            dataGridView2[i, t].Value = S;
                            if (i == 1)
                                listBox1.Items.Add(S); //Выводим список идентефикаторов устройств
                        }

                        t++;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
                    tSQLiteConnection.Close();
                    System.Environment.Exit(0);
                }
                tSQLiteConnection.Close();


            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Deletes the user at the row of the first selected cell, identified by the ID in column
        /// 0, and only when the grid has more than one row. The database delete runs before the
        /// grid row is removed, so a failed delete, including an ID that can't be converted, leaves
        /// the grid unchanged and only shows the message.
        /// </summary>
        private void DeleteUsers()
        {
            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn
            System.Data.SQLite.SQLiteCommand tSQLiteCommand = null; //System.Data.SQLite command

            if (dataGridView1.RowCount > 1)
            {
                tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();

                try
                {
                    tSQLiteConnection.ConnectionString = "Data Source=" + DBName;
                    tSQLiteConnection.Open();
                    tSQLiteCommand = tSQLiteConnection.CreateCommand();

                    try
                    {
                        //Удаление строки
                        tSQLiteCommand.CommandText = "DELETE FROM " + "Users" + " WHERE ID = @ID";

                        tSQLiteCommand.Parameters.Add("@ID", DbType.Int32).Value = Convert.ToInt32(dataGridView1[0, dataGridView1.SelectedCells[0].RowIndex].Value);
                        tSQLiteCommand.ExecuteNonQuery();

                        dataGridView1.Rows.RemoveAt(dataGridView1.SelectedCells[0].RowIndex);

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
                    }

                }
                finally
                {
                    if (tSQLiteConnection != null)
                        tSQLiteConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Deletes the device at the row of the first selected cell by the ID in column 0. It then
        /// removes the list entry and the grid row at that same index, keeping listBox1 aligned
        /// with dataGridView2.
        /// </summary>
        private void DeleteDevice()
        {
            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn
            System.Data.SQLite.SQLiteCommand tSQLiteCommand = null; //System.Data.SQLite command

            if (dataGridView2.RowCount > 0)
            {
                tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
                try
                {
                    tSQLiteConnection.ConnectionString = "Data Source=" + DBName;
                    tSQLiteConnection.Open();
                    tSQLiteCommand = tSQLiteConnection.CreateCommand();
                    try
                    {
                        //Удаление строки
                        tSQLiteCommand.CommandText = "DELETE FROM " + "Devices" + " WHERE ID = @ID";

                        tSQLiteCommand.Parameters.Add("@ID", DbType.Int32).Value = Convert.ToInt32(dataGridView2[0, dataGridView2.SelectedCells[0].RowIndex].Value);
                        tSQLiteCommand.ExecuteNonQuery();
                        //Удаляем имя устройства из списка
                        listBox1.Items.RemoveAt(dataGridView2.SelectedCells[0].RowIndex);
                        dataGridView2.Rows.RemoveAt(dataGridView2.SelectedCells[0].RowIndex);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
                    }
                }
                finally
                {
                    if (tSQLiteConnection != null)
                        tSQLiteConnection.Dispose();
                }
            }
        }

        /// <summary>
        /// Writes every user row back with INSERT OR REPLACE keyed by ID, all inside one
        /// transaction. Login and password are encoded with DProtection. The displayed type is
        /// mapped back to the UsersTypeRu entry at the same index and encoded; for example,
        /// UsersType[2] is stored as the encoded UsersTypeRu[2]. Text that matches none of the
        /// three entries is stored as shown, without encoding.
        /// </summary>
        private void SaveUsers()
        {
            SQLiteCommand tSQLiteCommand = null;
            SQLiteTransaction tSQLiteTransaction = null;

            int t;
            string Login = null;
            string Password = null;
            string RecordType = null;

            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn

            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
            try
            {
                tSQLiteConnection.ConnectionString = "Data Source=" + DBName;
                tSQLiteConnection.Open();
                tSQLiteTransaction = tSQLiteConnection.BeginTransaction();
                tSQLiteCommand = tSQLiteConnection.CreateCommand();
                try
                {
                    tSQLiteCommand.Transaction = tSQLiteTransaction;
                    tSQLiteCommand.CommandText = "INSERT OR REPLACE INTO " + "Users" +
                        " (ID, Login, Password, RecordType ) VALUES (@ID, @Login, @Password, @RecordType);";

                    // The four parameters are created once and only their values change per row,
                    // so a single command serves the whole loop.
                    tSQLiteCommand.Parameters.Add("@ID", DbType.Int32);
                    tSQLiteCommand.Parameters.Add("@Login", DbType.String);
                    tSQLiteCommand.Parameters.Add("@Password", DbType.String);
                    tSQLiteCommand.Parameters.Add("@RecordType", DbType.String);

                    for (t = 0; t < dataGridView1.RowCount; t++)
                    {
                        Login = Convert.ToString(dataGridView1.Rows[t].Cells[1].FormattedValue);
                        Login = Login.Replace("\0", string.Empty);

                        Password = Convert.ToString(dataGridView1.Rows[t].Cells[2].FormattedValue);
                        Password = Password.Replace("\0", string.Empty);


                        RecordType = Convert.ToString(dataGridView1.Rows[t].Cells[3].FormattedValue);

                        Login = DProtection.EncodeString(Login, DProtection.Key, DProtection.IV);
                        Password = DProtection.EncodeString(Password, DProtection.Key, DProtection.IV);

                        if (String.Compare(RecordType, Autorization.UsersType[0]) == 0)
                            RecordType = DProtection.EncodeString(Autorization.UsersTypeRu[0], DProtection.Key, DProtection.IV); ;

                        if (String.Compare(RecordType, Autorization.UsersType[1]) == 0)
                            RecordType = DProtection.EncodeString(Autorization.UsersTypeRu[1], DProtection.Key, DProtection.IV); ;

                        if (String.Compare(RecordType, Autorization.UsersType[2]) == 0)
                            RecordType = DProtection.EncodeString(Autorization.UsersTypeRu[2], DProtection.Key, DProtection.IV); ;

                        // Convert.ToInt32 turns an empty (null) ID cell into 0. Several rows
                        // without an ID would therefore all be written as ID 0, each replacing the
                        // one before it.
                        tSQLiteCommand.Parameters[0].Value = Convert.ToInt32(dataGridView1[0, t].Value);
                        tSQLiteCommand.Parameters[1].Value = Login;
                        tSQLiteCommand.Parameters[2].Value = Password;
                        tSQLiteCommand.Parameters[3].Value = RecordType;

                        tSQLiteCommand.ExecuteNonQuery();
                    }

                    // Commit is reached only after every row has executed. An exception in any row
                    // skips it and the message is shown instead.
                    tSQLiteTransaction.Commit();
                    tSQLiteConnection.Close();

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
                }
            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Writes every row of dataGridView2 back to Devices with INSERT OR REPLACE in one
        /// transaction. Column 0 is converted to the integer ID, and columns 1 to 3 are stored as
        /// text in the same order ShowDevices reads them.
        /// </summary>
        private void SaveDevices()
        {
            SQLiteCommand tSQLiteCommand = null;
            SQLiteTransaction tSQLiteTransaction = null;
            int t;

            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn


            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
            try
            {
                tSQLiteConnection.ConnectionString = "Data Source=" + DBName;
                tSQLiteConnection.Open();
                tSQLiteTransaction = tSQLiteConnection.BeginTransaction();
                tSQLiteCommand = tSQLiteConnection.CreateCommand();
                try
                {
                    tSQLiteCommand.Transaction = tSQLiteTransaction;
                    tSQLiteCommand.CommandText = "INSERT OR REPLACE INTO " + "Devices" +
                        " (ID, DeviceID, DeviceSN, RegistrationNumber) VALUES (@ID, @DeviceID,@DeviceSN, @RegistrationNumber);";

                    tSQLiteCommand.Parameters.Add("@ID", DbType.Int32);
                    tSQLiteCommand.Parameters.Add("@DeviceID", DbType.String);
                    tSQLiteCommand.Parameters.Add("@DeviceSN", DbType.String);
                    tSQLiteCommand.Parameters.Add("@RegistrationNumber", DbType.String);

                    for (t = 0; t < dataGridView2.RowCount; t++)
                    {
                        tSQLiteCommand.Parameters[0].Value = Convert.ToInt32(dataGridView2[0, t].Value);
                        tSQLiteCommand.Parameters[1].Value = Convert.ToString(dataGridView2[1, t].Value);
                        tSQLiteCommand.Parameters[2].Value = Convert.ToString(dataGridView2[2, t].Value);
                        tSQLiteCommand.Parameters[3].Value = Convert.ToString(dataGridView2[3, t].Value);
                        tSQLiteCommand.ExecuteNonQuery();
                    }

                    tSQLiteTransaction.Commit();
                    tSQLiteConnection.Close();

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
                }
            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Reads labels from the device only when CheckDevice returns true. AddLabelsT runs on a
        /// worker thread and fills listTest, while the wait form is shown modally on the UI thread.
        /// The collected strings are appended to column 0 of the grid, and also to the combo on tab
        /// 3 or to the list on tab 4. The list is read only after Join, so the UI thread does not
        /// touch it while the worker is still running.
        /// </summary>
        private void AddLabels(DataGridView dataGridView, ComboBox comboBox, ListBox listBox)
        {
            List<string> listTest = null;
            string SmallTitle = null;
            string BigTitle = null;

            if (CheckDevice()) //Если выбранное устройство зарегистрировано в СУОО
            {
                // An empty combo on tab 3 is seeded with the same two leading entries that
                // ShowLabels puts first.
                if (comboBox.Items.Count == 0)
                    if (tabControl1.SelectedIndex == 3)
                    {
                        comboBox.Items.Add("*.*");
                        comboBox.Items.Add("-");
                    }

                listTest = new List<string>();

                SmallTitle = "Производится считывание данных с усторйства. Пожалуста подождите.";
                BigTitle = "Действие прервано.";
                // These shared fields are reset before every run, so flags left from an earlier
                // read don't affect this one.
                ThreadAbort = 0;
                WaitFormShow = 0;

                tThread = new Thread(new ParameterizedThreadStart(AddLabelsT));
                // The wait form is created before the thread starts and is given the thread
                // itself.
                Autorization.WForm = new WaitForm(tThread, SmallTitle, BigTitle);
                tThread.Start(listTest);

                // ShowDialog blocks here until the wait form closes. Join then waits for the
                // worker too, in case the form closed before the thread finished.
                Autorization.WForm.ShowDialog(); //Отображение формы ожидания

                //Ждем завершения потока
                tThread.Join();

                //После окончания потока добавляем метки в таблицу
                for (int i = 0; i < listTest.Count; i++)
                {
                    dataGridView.Rows.Add();
                    dataGridView[0, dataGridView.RowCount - 1].Value = listTest[i];

                    if (tabControl1.SelectedIndex == 3)
                    {
                        comboBox.Items.Add(listTest[i]);
                        // Setting index 0 on every pass keeps the combo's first item selected.
                        comboBox.SelectedIndex = 0;
                    }

                    if (tabControl1.SelectedIndex == 4)
                        listBox.Items.Add(listTest[i]);
                }
            }
            else
                MessageBox.Show("Current device is not registered. Please register device before.");
        }

        /// <summary>
        /// Loads Labels rows of one LabelType into the grid, with LabelID in column 0 and Caption
        /// in column 1. The combo is rebuilt as "*.*", "-" and then each caption, so it always ends
        /// with "*.*" selected. listBox may be null; when it isn't, it is cleared and receives the
        /// captions as well.
        /// </summary>
        private void ShowLabels(DataGridView dataGridView, int LabelType, ComboBox comboBox, ListBox listBox)
        {
            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn
            int t;
            System.Data.SQLite.SQLiteDataReader DBRead = null; //SQLite data reader
            string S = null;
            System.Data.SQLite.SQLiteCommand tSQLiteCommand = null; //System.Data.SQLite command

            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
            try
            {
                tSQLiteConnection.ConnectionString = "Data Source=" + DBName;
                tSQLiteConnection.Open();
                tSQLiteCommand = tSQLiteConnection.CreateCommand();
                try
                {
                    //Выборка записей
                    tSQLiteCommand.CommandText = "SELECT " + "LabelID, Caption" + " FROM "
                        + "Labels" + " WHERE LabelType = @LabelType";

                    tSQLiteCommand.Parameters.Add("@LabelType", DbType.Int32).Value = LabelType;
                    DBRead = tSQLiteCommand.ExecuteReader();

                    t = 0;
                    dataGridView.RowCount = 0;
                    comboBox.Items.Clear();
                    comboBox.Items.Add("*.*");
                    comboBox.Items.Add("-");
                    comboBox.SelectedIndex = 0;

                    if (listBox != null)
                        listBox.Items.Clear();

                    while (DBRead.Read())
                    {
                        dataGridView.Rows.Add();

                        for (int i = 0; i < DBRead.FieldCount; i++)
                        {
                            S = DBRead.GetValue(i).ToString();

                            // Column i of the result goes to grid column i, matching SaveLabels,
                            // which reads LabelID from column 0 and Caption from column 1.
                            dataGridView[i, t].Value = S;

                            if (i == 1)
                            {
                                comboBox.Items.Add(S); //Выводим список меток в комбо-бокс
                                if (listBox != null)
                                    listBox.Items.Add(S); //Выводим список меток в комбо-бокс
                            }
                        }

                        t++;
                    }
                    if (t > 0)
                        comboBox.SelectedIndex = 0;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
                    tSQLiteConnection.Close();
                    System.Environment.Exit(0);
                }
                tSQLiteConnection.Close();


            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Writes each grid row as LabelID from column 0, Caption from column 1, and the given
        /// LabelType, in one transaction. INSERT OR REPLACE overwrites any row that conflicts on
        /// the table's unique key.
        /// </summary>
        private void SaveLabels(DataGridView dataGridView, int LabelType)
        {
            SQLiteCommand tSQLiteCommand = null;
            SQLiteTransaction tSQLiteTransaction = null;
            int t;

            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn


            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();

            try
            {
                tSQLiteConnection.ConnectionString = "Data Source=" + DBName;
                tSQLiteConnection.Open();
                tSQLiteTransaction = tSQLiteConnection.BeginTransaction();
                tSQLiteCommand = tSQLiteConnection.CreateCommand();
                try
                {
                    tSQLiteCommand.Transaction = tSQLiteTransaction;
                    tSQLiteCommand.CommandText = "INSERT OR REPLACE INTO " + "Labels" +
                        " (LabelID, LabelType, Caption) VALUES (@LabelID,@LabelType, @Caption);";

                    tSQLiteCommand.Parameters.Add("@LabelID", DbType.String);
                    tSQLiteCommand.Parameters.Add("@LabelType", DbType.Int32);
                    tSQLiteCommand.Parameters.Add("@Caption", DbType.String);

                    for (t = 0; t < dataGridView.RowCount; t++)
                    {
                        tSQLiteCommand.Parameters[0].Value = Convert.ToString(dataGridView[0, t].Value);
                        tSQLiteCommand.Parameters[1].Value = LabelType;
                        tSQLiteCommand.Parameters[2].Value = Convert.ToString(dataGridView[1, t].Value);

                        tSQLiteCommand.ExecuteNonQuery();
                    }

                    tSQLiteTransaction.Commit();
                    tSQLiteConnection.Close();

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
                }
            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
        }

        /// <summary>
        /// Scans every LabelID in Labels and returns false as soon as one equals DeviceID by exact,
        /// case-sensitive string comparison, and true otherwise. For example, with labels "A1" and
        /// "B2", DeviceID "B2" gives false and "b2" gives true. The early return closes the reader
        /// and connection itself, and the finally block still disposes the connection.
        /// </summary>
        private bool CheckDeviceID(string DeviceID)
        {
            System.Data.SQLite.SQLiteConnection tSQLiteConnection = null; //System.Data.SQLite conn
            SQLiteDataReader DBRead = null; //SQLite data reader
            System.Data.SQLite.SQLiteCommand tSQLiteCommand = null; //System.Data.SQLite command
            string LabelID = null;

            tSQLiteConnection = new System.Data.SQLite.SQLiteConnection();
            try
            {
                tSQLiteConnection.ConnectionString = "Data Source=" + DBName;
                tSQLiteConnection.Open();
                tSQLiteCommand = tSQLiteConnection.CreateCommand();

                try
                {
                    //Выборка записей
                    tSQLiteCommand.CommandText = "SELECT LabelID FROM " + "Labels";


                    DBRead = tSQLiteCommand.ExecuteReader();

                    while (DBRead.Read())
                    {
                        LabelID = DBRead.GetValue(0).ToString();

                        if (LabelID == DeviceID)
                        {
                            DBRead.Close();
                            tSQLiteConnection.Close();

                            return false;

                        }
                    }
                }
                catch (Exception ex)
                {
                    // A read failure ends the process, so a value is returned only when the scan
                    // itself ran without error.
                    MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
                    tSQLiteConnection.Close();
                    System.Environment.Exit(0);
                }
                tSQLiteConnection.Close();
            }
            finally
            {
                if (tSQLiteConnection != null)
                    tSQLiteConnection.Dispose();
            }
            return true;
        }

        /// <summary>
        /// Maps the two-character hex strings "01" to "0F" to two-digit decimal text, so "09" stays
        /// "09", "0A" gives "10" and "0F" gives "15". Any other input, including "00", "10" or the
        /// lowercase "0a", also gives "10", which is the same result as "0A".
        /// </summary>
        private string HtoD(string iStr)
        {
            if (iStr == "01")
                return "01";
            if (iStr == "02")
                return "02";
            if (iStr == "03")
                return "03";
            if (iStr == "04")
                return "04";
            if (iStr == "05")
                return "05";
            if (iStr == "06")
                return "06";
            if (iStr == "07")
                return "07";
            if (iStr == "08")
                return "08";
            if (iStr == "09")
                return "09";
            if (iStr == "0A")
                return "10";
            if (iStr == "0B")
                return "11";
            if (iStr == "0C")
                return "12";
            if (iStr == "0D")
                return "13";
            if (iStr == "0E")
                return "14";
            if (iStr == "0F")
                return "15";
            else
                return "10";
        }

        /// <summary>
        /// Refills the combo with the serial port names reported by the system and selects the last
        /// one. With no ports, the combo stays empty and nothing is selected.
        /// </summary>
        private void SearchingComPort(ComboBox comboBox, SerialPort serialPort)
        {
            int t;
            string[] ArrayComPortsNames = null;
            int PortsCounter;

            ArrayComPortsNames = SerialPort.GetPortNames();

            // GetLength(0) is the array's length, so each name returned is added once.
            PortsCounter = ArrayComPortsNames.GetLength(0);
            comboBox.Items.Clear();

            for (t = 0; t < PortsCounter; t++)
                comboBox.Items.Add(ArrayComPortsNames[t]);

            //выбираем последний в списке
            if (PortsCounter != 0)
                comboBox.SelectedIndex = comboBox.Items.Count - 1;
        }
    }
}
