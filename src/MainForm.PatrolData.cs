/*
 * Matches blocks of patrol records held in a DataTable against routes stored in a SQLite database,
 * marks each record on time, missed or undetermined, and writes the block into the PatrolData
 * table. It also reads PatrolData back with filters taken from the form and shows the result in
 * dataGridView10. AddPatrolData calls SearchRoute, which loads each route's checkpoints through
 * AddRouteToList and, on a match, passes the block to CheckCheckPointStatus, which reads the
 * route's time rules through AddDateTimeToList. The fields RouteName and Delta carry values
 * between these calls, and LoadDataFromDeviceD sets Delta before it starts its worker. Loading
 * from the device and querying run on tThread behind a modal WaitForm, and every database method
 * opens its own connection built from DBName, which openDB sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Data.SQLite;

using System.Security.Cryptography;

namespace АРМКонтроляохраны
{
    public partial class MainForm : Form
    {
        //search in array and report 
        private void SearchRoute(int StartIndex, int EndIndex, List<String> Routes, DataTable table)
        {
            // Finds the route whose selected checkpoints equal the checkpoint column of the
            // block's rows after the first, rows StartIndex to EndIndex-1 of table, and sets
            // RouteName to it. The table's columns are used as 1 date, 2 time, 3 route, 4
            // employee, 5 checkpoint, 6 event and 7 status, the same layout AddPatrolData writes
            // out. One CheckPoints list is reused across routes, so it is cleared before each
            // load.
            List<String> CheckPoints = new List<string>();

            for (int j = 0; j < Routes.Count; j++)
            {
                CheckPoints.Clear();

                // AddRouteToList appends to the list, so without the Clear above the checkpoints
                // of earlier routes would remain in front and shift every comparison.
                AddRouteToList(CheckPoints, Routes[j]);

                bool mismatch = false;

                // A match needs a known employee, at least two rows, and exactly one checkpoint
                // per row after the first. For example, StartIndex 10 and EndIndex 14 give rows 10
                // to 13, so the route must list 3 checkpoints, which are compared with rows 11, 12
                // and 13.
                if ((CheckPoints.Count == EndIndex - StartIndex - 1) && (Employee != "-") && ((EndIndex - StartIndex) > 1))
                {
                    for (int i = StartIndex; i < EndIndex - 1; i++)
                    {
                        // Checkpoint k of the route is compared with row StartIndex+k+1, so the
                        // first row of the block takes no part in matching; with StartIndex 10,
                        // CheckPoints[0] is checked against row 11.
                        if (CheckPoints[i - StartIndex].ToString() != Convert.ToString(table.Rows[i + 1][5]))
                        {
                            mismatch = true;
                            break;
                        }
                    }
                }
                else
                {
                    mismatch = true;
                }

                // The first route that matches wins and the loop stops, so the order of Routes
                // decides which route is taken when several would match.
                if (!mismatch)
                {
                    RouteName = Convert.ToString(Routes[j]);
                    // CheckCheckPointStatus writes each row's status into column 7; its returned
                    // string is not used here.
                    CheckCheckPointStatus(StartIndex, EndIndex, RouteName, table);
                    break;
                }

                // Each failed route resets RouteName and column 7 to the undetermined value, so if
                // no route matches this is the final state of the block. With an empty Routes list
                // the loop body never runs and both keep whatever they held before.
                RouteName = "Не определен";

                for (int i = StartIndex; i < EndIndex; i++)
                {
                    table.Rows[i][7] = "Не определен";
                }
            }
        }




        /// <summary>
        /// Appends to Route the CheckPoint values of the CheckPointsRoutes rows for CurrentRoute
        /// whose SelectPoint is the text "True", in the order the reader returns them. It opens and
        /// closes its own connection for each call, so SearchRoute opens one connection per route
        /// it tries.
        /// </summary>
        private void AddRouteToList(List<String> Route, String CurrentRoute)
        {
            string SQLconnectionstr = "Data Source=" + DBName;
            SQLiteConnection db = null;

            try
            {
                db = new SQLiteConnection();
                db.ConnectionString = SQLconnectionstr;
                db.Open();


                SQLiteCommand cmdSelect = db.CreateCommand();

                try
                {
                    cmdSelect.CommandText = "SELECT CheckPoint FROM CheckPointsRoutes WHERE Route=@Route AND SelectPoint =\"True\";";
                    // The route name is bound as a parameter, so its text never becomes part of
                    // the SQL.
                    cmdSelect.Parameters.Add("@Route", DbType.String).Value = CurrentRoute;
                    SQLiteDataReader reader = cmdSelect.ExecuteReader();

                    while (reader.Read())
                    {
                        Route.Add(reader.GetValue(0).ToString());
                    }
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Error Executing SQL: " + e.ToString(), "Exception While Selecting Value...");
                    db.Close();
                    // Any failure in the query ends the whole application after the message box,
                    // not only this lookup.
                    Environment.Exit(0);
                }
                db.Close();
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }

        public static void GetLocalizedData(string CurrentForm, SQLiteConnection db, SQLiteCommand cmdSelect, SQLiteDataReader reader, string CLanguage)
        {
        }

        //Add patrol records to database
        private void AddPatrolData(int StartIndex, int EndIndex, DataTable table, List<String> Routes)
        {
            // Runs SearchRoute for the block first, because it fills RouteName and the status
            // column that the insert loop copies, then writes every row of the block in one
            // transaction.
            string SQLconnectionstr = "Data Source=" + DBName;
            SQLiteConnection db = null;
            SQLiteTransaction dbt = null;
            string dateString = null;
            string timeString = null;

            SQLiteCommand cmdSelect = null;
            try
            {
                db = new SQLiteConnection();
                db.ConnectionString = SQLconnectionstr;

                db.Open();
                // All inserts share this transaction and become visible together at the Commit
                // below; if any insert throws, Commit is skipped and only a message is shown, and
                // the application keeps running.
                dbt = db.BeginTransaction();

                cmdSelect = db.CreateCommand();

                try
                {
                    SearchRoute(StartIndex, EndIndex, Routes, table);

                    cmdSelect.Transaction = dbt;

                    // INSERT OR REPLACE makes a row that conflicts with a PatrolData key or unique
                    // constraint replace the stored row instead of failing the batch.
                    cmdSelect.CommandText = "INSERT OR REPLACE INTO PatrolData (DeviceID, Date, Time, Employees, CheckPoint, Event, Route, Status) VALUES (@DeviceID,@Date, @Time, @Employees, @CheckPoint, @Event, @Route, @Status);";

                    // The parameters are created once and then addressed by position in the loop,
                    // so the order of these Add calls must stay the same as indexes 0 to 7 below.
                    cmdSelect.Parameters.Add("@DeviceID", DbType.Int32);
                    cmdSelect.Parameters.Add("@Date", DbType.Int32);
                    cmdSelect.Parameters.Add("@Time", DbType.Int32);
                    cmdSelect.Parameters.Add("@Employees", DbType.String);
                    cmdSelect.Parameters.Add("@CheckPoint", DbType.String);
                    cmdSelect.Parameters.Add("@Event", DbType.String);
                    cmdSelect.Parameters.Add("@Route", DbType.String);
                    cmdSelect.Parameters.Add("@Status", DbType.String);

                    for (int i = StartIndex; i < EndIndex; i++)
                    {
                        // The date cell is padded with a midnight time and the time cell prefixed
                        // with a fixed date, the same string shapes CheckCheckPointStatus and
                        // SelectDataD pass to these converters.
                        dateString = Convert.ToString(table.Rows[i][1]) + " 00:00:00";
                        timeString = "01.01.0001 " + Convert.ToString(table.Rows[i][2]);
                        int date_DB = ConvertDateToInt(dateString);
                        int time_DB = ConvertTimeToInt(timeString);

                        // Every row of the block gets the same route name, and parameter 6 then
                        // reads it back from the row.
                        table.Rows[i][3] = RouteName;

                        // All rows are stored under the DeviceID of the current device in
                        // NewDevice.
                        cmdSelect.Parameters[0].Value = NewDevice.DeviceID;
                        cmdSelect.Parameters[1].Value = date_DB;
                        cmdSelect.Parameters[2].Value = time_DB;
                        cmdSelect.Parameters[3].Value = Convert.ToString(table.Rows[i][4]);
                        cmdSelect.Parameters[4].Value = Convert.ToString(table.Rows[i][5]);
                        cmdSelect.Parameters[5].Value = Convert.ToString(table.Rows[i][6]);
                        cmdSelect.Parameters[6].Value = Convert.ToString(table.Rows[i][3]);
                        cmdSelect.Parameters[7].Value = Convert.ToString(table.Rows[i][7]);
                        cmdSelect.ExecuteNonQuery();
                    }

                    dbt.Commit();
                    db.Close();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Error Executing SQL: " + e.ToString(), "Exception While Inserting Value...");
                }
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }
        //end AddPatrolData

        public string CheckCheckPointStatus(int StartIndex, int EndIndex, String RouteName, DataTable table)
        {
            // Reduces the block to its start date and time, from the first row, and its end date
            // and time, from the last row. These four numbers are what the route's date and time
            // windows are tested against.
            int StartDate = ConvertDateToInt(Convert.ToString(table.Rows[StartIndex][1]) + " 00:00:00");
            int BeginEvent = ConvertTimeToInt("01.01.0001 " + Convert.ToString(table.Rows[StartIndex][2]));
            int EndDate = ConvertDateToInt(Convert.ToString(table.Rows[EndIndex - 1][1]) + " 00:00:00");
            int EndTime = ConvertTimeToInt("01.01.0001 " + Convert.ToString(table.Rows[EndIndex - 1][2]));

            List<int> ArrivalTime = new List<int>();

            List<int> begin_date = null;
            List<int> end_date = null;
            List<int> BeginTime = null;
            List<int> EndTime1 = null;
            bool FStatus = false;
            bool RouteStatus = false;
            string status = null;

            begin_date = new List<int>();
            end_date = new List<int>();
            BeginTime = new List<int>();
            EndTime1 = new List<int>();

            // Fills the arrival offsets of the route's selected checkpoints, its date windows and
            // its time windows. AddDateTimeToList adds to each begin and end list once per
            // database row, so paired lists have equal lengths and index i of one matches index i
            // of the other.
            AddDateTimeToList(ArrivalTime, begin_date, end_date, BeginTime, EndTime1, RouteName);

            // The route is in force when any date window starts on or before the block's start
            // date and ends on or after its end date.
            if (begin_date.Count > 0 && end_date.Count > 0)
            {
                for (int i = 0; i < begin_date.Count; i++)
                {
                    if (begin_date[i] <= StartDate && end_date[i] >= EndDate)
                    {
                        RouteStatus = true;
                        break;
                    }
                }
            }

            // If the route has date windows and none covers the block, every row is marked missed.
            // A route with no date windows skips this test and goes on to the time test.
            if (((begin_date.Count > 0) && (end_date.Count > 0) && (!RouteStatus)))
            {
                for (int i = StartIndex; i < EndIndex; i++)
                {
                    table.Rows[i][7] = "Пропущено";
                }
                status = "Пропущено";
            }
            else
            {
                if ((BeginTime.Count > 0) && (EndTime1.Count > 0))
                {
                    for (int i = 0; i < BeginTime.Count; i++)
                    {
                        // A window bound of 0 counts as unset, so a window checks both ends, only
                        // the start, or only the end; a window with both bounds 0 matches nothing.
                        // The first window that fits stops the search.
                        if (BeginTime[i] > 0 && EndTime1[i] > 0)
                        {
                            // Both the block's start and end must lie within Delta of the window's
                            // bounds. For example, with BeginTime 36000 and Delta 300, a start of
                            // 36200 passes because 36300 >= 36200 and 35700 <= 36200.
                            if ((BeginTime[i] + Delta) >= BeginEvent && (BeginTime[i] - Delta) <= BeginEvent
                                && (EndTime1[i] + Delta) >= EndTime && (EndTime1[i] - Delta) <= EndTime)
                            {
                                FStatus = true;
                                break;
                            }
                        }
                        else if (BeginTime[i] > 0 && EndTime1[i] == 0)
                        {
                            if ((BeginTime[i] + Delta) >= BeginEvent && (BeginTime[i] - Delta) <= BeginEvent)
                            {
                                FStatus = true;
                                break;
                            }
                        }
                        else if (BeginTime[i] == 0 && EndTime1[i] > 0)
                        {
                            if ((EndTime1[i] + Delta) >= EndTime && (EndTime1[i] - Delta) <= EndTime)
                            {
                                FStatus = true;
                                break;
                            }
                        }
                    }
                }

                // As with dates, time windows that exist but do not fit mark the whole block
                // missed, while a route with no time windows falls through to the per-row check.
                if ((BeginTime.Count > 0) && (EndTime1.Count > 0) && (!FStatus))
                {
                    for (int i = StartIndex; i < EndIndex; i++)
                    {
                        table.Rows[i][7] = "Пропущено";
                    }
                    status = "Пропущено";
                }
                else
                {
                    // The first row sets the reference time, so it is always marked on time. Each
                    // later row i is checked against arrival offset i-1-StartIndex added to
                    // BeginEvent, within ±Delta. An offset of 0 always counts as on time. This
                    // expects at least EndIndex-StartIndex-1 offsets, as SearchRoute ensures
                    // before it calls this method.
                    table.Rows[StartIndex][7] = "Вовремя";
                    for (int i = StartIndex + 1; i < EndIndex; i++)
                    {
                        int CurrentTime = ConvertTimeToInt("01.01.0001 " + Convert.ToString(table.Rows[i][2]));

                        // For example, with BeginEvent 36000, an offset of 300 and Delta 120, a
                        // time from 36180 to 36420 is on time.
                        if ((ArrivalTime[i - 1 - StartIndex] + Delta + BeginEvent >= CurrentTime && ArrivalTime[i - 1 - StartIndex] - Delta + BeginEvent <= CurrentTime)
                            || (ArrivalTime[i - 1 - StartIndex] == 0))
                            table.Rows[i][7] = "Вовремя";
                        else
                            table.Rows[i][7] = "Пропущено";
                    }
                    // Only the per-row branch returns the undetermined value; both branches that
                    // mark the whole block return the missed value.
                    status = "Не определен";
                }
            }


            return status;
        }

        /// <summary>
        /// Reads CLanguage through the caller's open connection and command, replacing the
        /// command's CommandText. With several rows the last one wins, and with none it returns
        /// null. The new reader is stored only in the local parameter and is closed here before
        /// returning.
        /// </summary>
        public static String GetCurrentLanguage(SQLiteConnection db, SQLiteCommand cmdSelect, SQLiteDataReader reader)
        {
            string CurrentLanguage = null;

            try
            {
                cmdSelect.CommandText = "SELECT CLanguage FROM CurrentLanguage";

                reader = cmdSelect.ExecuteReader();

                while (reader.Read())
                {
                    CurrentLanguage = reader.GetValue(0).ToString();
                }

                reader.Close();

            }
            catch (Exception)
            {
                // A failed read closes the caller's connection and ends the application, so
                // callers never see an exception from here.
                MessageBox.Show("При чтении языковой базы данных произошли ошибки.");

                db.Close();
                Environment.Exit(0);
            }

            return CurrentLanguage;
        }

        //add for date
        public void AddDateTimeToList(List<int> OffsetTime, List<int> BDate, List<int> EDate, List<int> BTime, List<int> ETime, String CurrentRoute)
        {
            // Loads three lists for CurrentRoute over one connection: the arrival offsets of the
            // selected checkpoints, the date windows whose DateType is "1", and the time windows
            // whose DateType is "0". The offsets use the same filter as AddRouteToList, which is
            // what lets CheckCheckPointStatus pair them with checkpoint rows.
            string SQLconnectionstr = "Data Source=" + DBName;
            SQLiteConnection db = null;


            try
            {

                db = new SQLiteConnection();
                db.ConnectionString = SQLconnectionstr;

                db.Open();


                SQLiteCommand cmdSelect1 = db.CreateCommand();
                SQLiteCommand cmdSelect2 = db.CreateCommand();
                SQLiteCommand cmdSelect3 = db.CreateCommand();

                SQLiteDataReader reader = null;

                try
                {
                    cmdSelect1.CommandText = "SELECT ArrivalTime FROM CheckPointsRoutes WHERE Route=@Route AND SelectPoint =\"True\";";
                    cmdSelect1.Parameters.Add("@Route", DbType.String).Value = CurrentRoute;
                    reader = cmdSelect1.ExecuteReader();

                    while (reader.Read())
                    {
                        // Convert.ToInt32 throws on a NULL column value, and that reaches the
                        // catch below, which ends the application.
                        OffsetTime.Add(Convert.ToInt32(reader.GetValue(0)));
                    }
                    cmdSelect2.CommandText = "SELECT BeginData, EndData FROM DateLog WHERE Route=@Route AND DateType =\"1\";";
                    cmdSelect2.Parameters.Add("@Route", DbType.String).Value = CurrentRoute;
                    reader = cmdSelect2.ExecuteReader();

                    while (reader.Read())
                    {
                        // The switch sends column 0 to the begin list and column 1 to the end
                        // list, so each database row adds exactly one value to each of the two
                        // lists.
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            switch (i)
                            {
                                case 0: BDate.Add(Convert.ToInt32(reader.GetValue(i))); break;
                                case 1: EDate.Add(Convert.ToInt32(reader.GetValue(i))); break;
                            }
                        }
                    }
                    cmdSelect3.CommandText = "SELECT BeginTime, EndTime FROM DateLog WHERE Route=@Route AND DateType =\"0\";";
                    cmdSelect3.Parameters.Add("@Route", DbType.String).Value = CurrentRoute;
                    reader = cmdSelect3.ExecuteReader();

                    while (reader.Read())
                    {
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            switch (i)
                            {
                                case 0: BTime.Add(Convert.ToInt32(reader.GetValue(i))); break;
                                case 1: ETime.Add(Convert.ToInt32(reader.GetValue(i))); break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show("Error Executing SQL: " + e.ToString(), "Exception While Selecting Value...");
                    db.Close();
                    Environment.Exit(0);
                }
                db.Close();
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>
        /// Releases a COM reference. Any exception from ReleaseComObject, such as one for an object
        /// that is not a COM object, is swallowed, and a full garbage collection is forced in every
        /// case.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception)
            {
                obj = null;
            }
            finally
            {
                GC.Collect();
            }
        }

        private void openDB()
        {
            // FileName is cleared so the dialog does not start from the previous choice. On OK,
            // DBName is replaced, so every connection string built later in this class points at
            // the new file before the authorization form is shown. Cancel leaves DBName and LoadBD
            // as they were.
            openFileDialog1.Filter = "Файлы баз данных (*.sql)|*.sql|Все файлы (*.*)|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.FileName = null;
            DialogResult result = openFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                LoadBD = 1;
                DBName = openFileDialog1.FileName;
                LoadAutorizationForm();
            }
        }

        private void GDATA()
        {
            LoadDataFromDeviceD();
        }

        private void SDATA()
        {
            SelectDataD();
        }

        /// <summary>
        /// Queries PatrolData with the filters chosen on the form and fills dataGridView10 on a
        /// worker thread behind a wait dialog. The connection stays open until the worker has been
        /// joined, because the worker reads from a reader that belongs to this connection.
        /// </summary>
        private void SelectDataD()
        {
            string WhereClause;
            string SQLconnectionstr = "Data Source=" + DBName;
            SQLiteConnection db = null;

            SQLiteCommand cmdSelect = null;

            try
            {
                db = new SQLiteConnection();
                db.ConnectionString = SQLconnectionstr;
                db.Open();

                cmdSelect = db.CreateCommand();


                try
                {
                    WhereClause = "";

                    // Index 0 in each combo box and an unchecked date picker mean no filter on
                    // that column. The WHERE keyword is added only when at least one filter is
                    // active, so the trimming below always has a clause to trim.
                    if ((comboBox5.SelectedIndex != 0) || (comboBox6.SelectedIndex != 0) || (comboBox7.SelectedIndex != 0) || (comboBox8.SelectedIndex != 0) || (comboBox9.SelectedIndex != 0) || (dateTimePicker3.Checked) || (dateTimePicker2.Checked) || (dateTimePicker1.Checked) || (dateTimePicker4.Checked))
                    {
                        WhereClause = "WHERE ";
                        if (comboBox5.SelectedIndex != 0)
                        {
                            // Filter values are bound as parameters; only fixed column names and
                            // operators are joined into the SQL text.
                            cmdSelect.Parameters.Add("@TRoute", DbType.String).Value = comboBox5.Text;
                            WhereClause = WhereClause + "Route = @TRoute AND ";
                        }
                        if (comboBox6.SelectedIndex != 0)
                        {
                            cmdSelect.Parameters.Add("@TStatus", DbType.String).Value = comboBox6.Text;
                            WhereClause = WhereClause + "Status = @TStatus AND ";
                        }
                        if (comboBox7.SelectedIndex != 0)
                        {
                            cmdSelect.Parameters.Add("@TEmployee", DbType.String).Value = comboBox7.Text;
                            WhereClause = WhereClause + "Employees =@TEmployee AND ";
                        }
                        if (comboBox8.SelectedIndex != 0)
                        {
                            cmdSelect.Parameters.Add("@TCheckPoint", DbType.String).Value = comboBox8.Text;
                            WhereClause = WhereClause + "CheckPoint = @TCheckPoint AND ";
                        }
                        if (comboBox9.SelectedIndex != 0)
                        {
                            cmdSelect.Parameters.Add("@TEvent", DbType.String).Value = comboBox9.Text;
                            WhereClause = WhereClause + "Event =@TEvent AND ";
                        }
                        if (dateTimePicker3.Checked)
                        {
                            DateTime ValueFromDate = dateTimePicker3.Value;
                            cmdSelect.Parameters.Add("@SearchFromDate", DbType.Int32).Value = ConvertDateToInt(ValueFromDate.ToString("dd.MM.yyyy") + " 00:00:00");
                            WhereClause = WhereClause + "Date >=@SearchFromDate AND ";
                        }
                        if (dateTimePicker2.Checked)
                        {
                            DateTime ValueFromTime = dateTimePicker2.Value;
                            // Time bounds are compared with the Time column on its own, separately
                            // from the date bounds, so 08:00 to 18:00 selects those clock hours on
                            // every day in the date range.
                            cmdSelect.Parameters.Add("@SearchFromTime", DbType.Int32).Value = ConvertTimeToInt("01.01.0001 " + ValueFromTime.ToString("HH:mm:ss"));
                            WhereClause = WhereClause + "Time >=@SearchFromTime AND ";
                        }
                        if (dateTimePicker1.Checked)
                        {
                            DateTime ValueToDate = dateTimePicker1.Value;
                            cmdSelect.Parameters.Add("@SearchToDate", DbType.Int32).Value = ConvertDateToInt(ValueToDate.ToString("dd.MM.yyyy") + " 00:00:00");
                            WhereClause = WhereClause + "Date <=@SearchToDate AND ";
                        }
                        if (dateTimePicker4.Checked)
                        {
                            DateTime ValueToTime = dateTimePicker4.Value;
                            cmdSelect.Parameters.Add("@SearchToTime", DbType.Int32).Value = ConvertTimeToInt("01.01.0001 " + ValueToTime.ToString("HH:mm:ss"));
                            WhereClause = WhereClause + "Time <=@SearchToTime AND ";

                        }
                        // Each clause ends with " AND ", so the last five characters are removed;
                        // with only a route filter, "WHERE Route = @TRoute AND " becomes "WHERE
                        // Route = @TRoute".
                        WhereClause = WhereClause.Remove(WhereClause.Length - 5, 5);
                    }

                    // The selected column order (Date, Time, Employees, CheckPoint, Event, Route,
                    // Status) is the order AddDataToDataGridView maps by reader index.
                    cmdSelect.CommandText = "SELECT Date, Time, Employees,CheckPoint, Event, Route, Status FROM PatrolData " + WhereClause;

                    SQLiteDataReader reader = null;
                    reader = cmdSelect.ExecuteReader();

                    // The grid is unbound and emptied before the worker starts, so rows from a
                    // previous query do not remain.
                    dataGridView10.DataSource = null;
                    dataGridView10.Rows.Clear();
                    // ThreadAbort and WaitFormShow are reset to 0 before every run.
                    ThreadAbort = 0;

                    WaitFormShow = 0;

                    String str = "Выполняется выборка данных. Пожалуйста подождите.";
                    String cText = "Действие прервано.";
                    tThread = new Thread(SelectDataThread);
                    Autorization.WForm = new WaitForm(tThread, str, cText);
                    // The reader is executed on this thread and handed to SelectDataThread.
                    // ShowDialog blocks until the wait form closes, and Join then waits for the
                    // worker to finish before the connection is closed.
                    tThread.Start(reader);
                    Autorization.WForm.ShowDialog();
                    tThread.Join();
                }
                catch (Exception e)
                {
                    MessageBox.Show("Error Executing SQL: " + e.ToString(), "Exception While Selecting Value...");
                    db.Close();
                }
                db.Close();
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
            Autorization.WForm.Close();
        }

        private void LoadDataFromDeviceD()
        {
            List<String> routes = null;
            int i;


            try
            {
                // Reading only goes ahead for a device that CheckDevice accepts; otherwise only
                // the message below is shown.
                if (CheckDevice())
                {
                    Int32 RealTimeMinute = 60;
                    // The control's value is taken as minutes and turned into seconds; 5 gives a
                    // Delta of 300, the tolerance CheckCheckPointStatus allows around each
                    // expected time.
                    Delta = Convert.ToInt32(numericUpDown1.Value * RealTimeMinute);

                    dataGridView10.DataSource = null;

                    routes = new List<String>();
                    // The route names are copied into a plain list, so the worker thread
                    // receives a list rather than the combo box's items.
                    for (i = 0; i < comboBox3.Items.Count; i++)
                    {
                        routes.Add(Convert.ToString(comboBox3.Items[i]));
                    }

                    string statusString = "Производится считывание данных с усторйства. Пожалуста подождите.";
                    string abortString = "Действие прервано.";
                    ThreadAbort = 0;
                    WaitFormShow = 0;
                    tThread = new Thread(GetDataThread);
                    Autorization.WForm = new WaitForm(tThread, statusString, abortString);
                    // The route list is passed as the thread argument, and as in SelectDataD this
                    // thread waits in ShowDialog and then in Join until GetDataThread has
                    // finished.
                    tThread.Start(routes);
                    Autorization.WForm.ShowDialog();
                    tThread.Join();
                }
                else
                {
                    MessageBox.Show("Current device is not registered. Please register device before.");
                }
            }
            catch (Exception e)
            {
                // In MessageBox.Show the second argument is the caption, so the exception text
                // appears in the title bar.
                MessageBox.Show("Произошла ошибка при работе с устройством", e.ToString());
            }
        }

        //Add data to DataGridView when we load data from DataBase (after selectDataD())
        private void AddDataToDataGridView(SQLiteDataReader reader, int i)
        {
            // Row i must be the row just added, so callers pass 0, 1, 2 and so on in order to an
            // empty grid. Column 0 holds the 1-based row number, and reader column 5 (Route) goes
            // to grid column 3, matching the layout of the DataTable used by AddPatrolData.
            dataGridView10.Rows.Add();
            dataGridView10[0, i].Value = Convert.ToString(i + 1);
            for (int j = 0; j < reader.FieldCount; j++)
            {
                switch (j)
                {
                    // Date and time come back as stored integers and are turned back into text for
                    // display.
                    case 0: dataGridView10[1, i].Value = ConvertIntFromDate(reader.GetValue(j).ToString());
                        break;
                    case 1: dataGridView10[2, i].Value = ConvertIntFromTime(reader.GetValue(j).ToString());
                        break;
                    case 2: dataGridView10[4, i].Value = reader.GetValue(j).ToString();
                        break;
                    case 3: dataGridView10[5, i].Value = reader.GetValue(j).ToString();
                        break;
                    case 4: dataGridView10[6, i].Value = reader.GetValue(j).ToString();
                        break;
                    case 5: dataGridView10[3, i].Value = reader.GetValue(j).ToString();
                        break;
                    case 6: dataGridView10[7, i].Value = reader.GetValue(j).ToString();
                        break;
                }
            }
        }

        private void FormClose()
        {
            Autorization.WForm.Close();
        }

        private void GetDataFD(int i, int iStart)
        {
        }

        //Add data to DataGridView from bindingsource
        private void TAddDataToDataGridView(BindingSource bindingSource1)
        {
            // The grid is bound to the binding source's underlying data. The lines below expect at
            // least eight columns: the first three get fixed widths and the rest share the
            // remaining width.
            dataGridView10.DataSource = bindingSource1.DataSource;

            dataGridView10.Columns[0].Width = 50;
            dataGridView10.Columns[1].Width = 80;
            dataGridView10.Columns[2].Width = 80;

            dataGridView10.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView10.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView10.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView10.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dataGridView10.Columns[7].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        //create column for datatable
        private DataColumn CreateDataColumn(String colType, String name, String caption, Boolean autoInc, Boolean readOnly, Boolean unique)
        {
            // Returns a DataColumn that is not attached to any table; the caller must still add it
            // to a table's Columns.
            DataColumn newDataColumn = null;

            newDataColumn = new DataColumn();
            newDataColumn.DataType = colType.GetType();
            newDataColumn.ColumnName = name;
            newDataColumn.Caption = caption;
            newDataColumn.AutoIncrement = autoInc;
            newDataColumn.ReadOnly = readOnly;
            newDataColumn.Unique = unique;

            return newDataColumn;
        }

        private void AddPatrolDataTest()
        {
            // Inserts numericUpDown2.Value rows of generated data in one transaction, with the
            // loop counter as both DeviceID and Date and placeholder text in every string column.
            string SQLconnectionstr = "Data Source=" + DBName;
            SQLiteConnection db = null;
            SQLiteTransaction dbt = null;

            SQLiteCommand cmdSelect = null;

            try
            {
                db = new SQLiteConnection();
                db.ConnectionString = SQLconnectionstr;

                db.Open();
                dbt = db.BeginTransaction();

                cmdSelect = db.CreateCommand();

                try
                {
                    cmdSelect.Transaction = dbt;

                    cmdSelect.CommandText = "INSERT OR REPLACE INTO PatrolData (DeviceID, Date, Time, Employees, CheckPoint, Event, Route, Status) VALUES (@DeviceID,@Date, @Time, @Employees, @CheckPoint, @Event, @Route, @Status);";

                    cmdSelect.Parameters.Add("@DeviceID", DbType.Int32);
                    cmdSelect.Parameters.Add("@Date", DbType.Int32);
                    cmdSelect.Parameters.Add("@Time", DbType.Int32);
                    cmdSelect.Parameters.Add("@Employees", DbType.String);
                    cmdSelect.Parameters.Add("@CheckPoint", DbType.String);
                    cmdSelect.Parameters.Add("@Event", DbType.String);
                    cmdSelect.Parameters.Add("@Route", DbType.String);
                    cmdSelect.Parameters.Add("@Status", DbType.String);

                    for (int i = 0; i < Convert.ToInt32(numericUpDown2.Value); i++)
                    {
                        cmdSelect.Parameters[0].Value = i;
                        cmdSelect.Parameters[1].Value = i;
                        // Time is kept within one day's worth of seconds; i = 90000 gives 3600.
                        cmdSelect.Parameters[2].Value = i % 86400;
                        cmdSelect.Parameters[3].Value = "-";
                        cmdSelect.Parameters[4].Value = "-";
                        cmdSelect.Parameters[5].Value = "-";
                        cmdSelect.Parameters[6].Value = "Не определен";
                        cmdSelect.Parameters[7].Value = "Не определен";
                        cmdSelect.ExecuteNonQuery();
                    }

                    dbt.Commit();
                    db.Close();
                }
                catch (Exception e)
                {
                    db.Close();
                    MessageBox.Show("Error Executing SQL: " + e.ToString(), "Exception While Inserting Value...");
                }
            }
            finally
            {
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }

        private void tableLayoutPanel4_Paint(object sender, PaintEventArgs e)
        {

        }


        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both when a radio button becomes checked and when it loses the
            // check, so SelectPanel also runs for the button being left.
            SelectPanel(0);
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            SelectPanel(1);
        }

        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            SelectPanel(2);
        }

        private void radioButton4_CheckedChanged(object sender, EventArgs e)
        {
            SelectPanel(3);
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            SelectPanel(4);
        }

        private void radioButton6_CheckedChanged(object sender, EventArgs e)
        {
            SelectPanel(5);
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            // Ends the application as soon as this button's checked state changes in either
            // direction.
            Environment.Exit(0);
        }

        private void PanelAbout_Click(object sender, EventArgs e)
        {

        }

        private void reportDocument1_InitReport(object sender, EventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            MainFormInit();
        }
        private void radioButton8_CheckedChanged(object sender, EventArgs e)
        {

        }
        private void button9_Click(object sender, EventArgs e)
        {
            LoadAutorizationForm();
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        private void comboBox2_SelectedValueChanged(object sender, EventArgs e)
        {
            // The language is applied before the user list is shown again.
            LanguageChange();
            ShowUsers();

        }
        private void button10_Click(object sender, EventArgs e)
        {
            RegisterNewDevice();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            dataGridView1.Rows.Add();
            if (dataGridView1.RowCount > 1)
            {
                // The new row is numbered one more than the previous row's column 0; a previous
                // value of "7" gives "8". An empty previous cell converts to 0, giving 1.
                dataGridView1[0, dataGridView1.RowCount - 1].Value = Convert.ToString(Convert.ToInt32(dataGridView1[0, dataGridView1.RowCount - 2].Value) + 1);
            }
            else
            {
                // The first row gets the number 1, stored as an integer while later rows store
                // text.
                dataGridView1[0, dataGridView1.RowCount - 1].Value = 1;
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            SaveUsers();
        }
        private void tableLayoutPanel5_Paint(object sender, PaintEventArgs e)
        {

        }
        private void radioButton9_CheckedChanged(object sender, EventArgs e)
        {
            // DevType is 1 for the models of radioButton9, radioButton10 and radioButton12 and 0
            // only for radioButton11, and the status bar shows the chosen model's label.
            DevType = 1;
            toolStripStatusLabel3.Text = "Модель устройства: " + radioButton9.Text;
        }

        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            DevType = 1;
            toolStripStatusLabel3.Text = "Модель устройства: " + radioButton10.Text;
        }

        private void radioButton11_CheckedChanged(object sender, EventArgs e)
        {
            DevType = 0;
            toolStripStatusLabel3.Text = "Модель устройства: " + radioButton11.Text;
        }

        private void radioButton12_CheckedChanged(object sender, EventArgs e)
        {
            DevType = 1;
            toolStripStatusLabel3.Text = "Модель устройства: " + radioButton12.Text;
        }
        private void button32_Click(object sender, EventArgs e)
        {

        }

        private void button6_Click(object sender, EventArgs e)
        {
            SaveDevices();
        }

        private void button3_Click_1(object sender, EventArgs e)
        {
            DeleteUsers();
        }

        private void bindingSource1_CurrentChanged(object sender, EventArgs e)
        {

        }
        private void button32_Click_1(object sender, EventArgs e)
        {
            ShowUsers();
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

    }
}
