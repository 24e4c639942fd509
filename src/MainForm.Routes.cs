/*
 * Loads and stores route data for the main form in the SQLite database named by DBName: the
 * company name, the route names, each route's checkpoint list, and the time or date windows kept
 * per route. Each database method opens its own connection, runs parameterized commands and
 * disposes the connection in a finally block. Readers fill combo boxes and grids, and writers take
 * the values back from the same grids. Saving checkpoints or windows deletes the route's stored
 * rows and reinserts them from the grid in one transaction. Methods that run through a data reader
 * show the error and end the process with Environment.Exit, while the others only show a message.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security;
using System.Data.SQLite;
using System.Security.AccessControl;
using System.Security.Principal;

namespace АРМКонтроляохраны
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Reads the first CompanyInfo row into the given box, centres it and copies the same text
		/// into label21; if the query fails, the error is shown and the process ends.
		/// </summary>
		void ShowCompanyName(System.Windows.Forms.RichTextBox richTextBox)
		{
			SQLiteConnection m_dbConnection = null;
			SQLiteDataReader reader=null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				SQLiteCommand command=m_dbConnection.CreateCommand();
				try {
					command.CommandText="SELECT CompanyName FROM CompanyInfo";
					reader=command.ExecuteReader();
					// An empty table, as before the first save, gives an empty name.
					richTextBox.Text=reader.Read() ? reader.GetValue(0).ToString() : "";
					reader.Close();
					richTextBox.SelectionAlignment=System.Windows.Forms.HorizontalAlignment.Center;
					
					label21.Text=richTextBox.Text;
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
					m_dbConnection.Close();
					Environment.Exit(0);
				}
				m_dbConnection.Close();
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}	
		}

		
		/// <summary>
		/// Writes the box text under the fixed ID 1 with INSERT OR REPLACE, and ShowCompanyName
		/// reads the first row back; a failure is only reported and the form keeps running.
		/// </summary>
		void SaveCompanyName(System.Windows.Forms.RichTextBox richTextBox)
		{
			SQLiteConnection m_dbConnection = null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				
				SQLiteCommand command=m_dbConnection.CreateCommand();
				try {
					command.CommandText="INSERT OR REPLACE INTO CompanyInfo (ID, CompanyName) VALUES (1, @CompanyName);";
					command.Parameters.Add("@CompanyName", DbType.String).Value=richTextBox.Text;
					command.ExecuteNonQuery();
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
				}
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}
		}
	

		/// <summary>
		/// Opens AddRoute modally, so this call returns only after that dialog is closed.
		/// </summary>
		void AddNewRoute()
		{			
			new AddRoute().ShowDialog();
		}
		
		/// <summary>
		/// Removes the grid row that holds the first selected cell; the database is not touched
		/// until SaveRouteCheckPoint rewrites the route from the grid.
		/// </summary>
		void DeleteRouteCheckPoint()
		{
			if (dataGridView7.RowCount >0)
			{
				dataGridView7.Rows.RemoveAt(dataGridView7.SelectedCells[0].RowIndex);
			}
		}

		/// <summary>
		/// Deletes all stored checkpoints of the route whose name is comboBox3's text; the grid
		/// keeps its rows. It matches by Text, while DeleteRoute and ShowCheckPointsRoutes match by
		/// the selected item.
		/// </summary>
		void DeleteRouteCheckPoints()
		{
			SQLiteConnection m_dbConnection = null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				SQLiteCommand command=m_dbConnection.CreateCommand();
				try {
					command.CommandText="DELETE FROM CheckPointsRoutes WHERE Route = @Route";
					command.Parameters.Add("@Route",DbType.String).Value=comboBox3.Text;
					command.ExecuteNonQuery();
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
				}
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Deletes the selected route from Routes and then its checkpoints from CheckPointsRoutes
		/// as two separate commands with no shared transaction, then removes the route from both
		/// combo boxes and selects a neighbour.
		/// </summary>
		void DeleteRoute()
		{
			SQLiteConnection m_dbConnection = null;
			SQLiteCommand cmd=null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				SQLiteCommand command=m_dbConnection.CreateCommand();
				cmd=m_dbConnection.CreateCommand();
				try {
					command.CommandText="DELETE FROM Routes WHERE Route=@Route;";
					command.Parameters.Add("@Route",DbType.String).Value=Convert.ToString(comboBox3.SelectedItem);
					command.ExecuteNonQuery();					
					cmd.CommandText="DELETE FROM CheckPointsRoutes WHERE Route=@Route;";
					cmd.Parameters.Add("@Route",DbType.String).Value=Convert.ToString(comboBox3.SelectedItem);
					cmd.ExecuteNonQuery();
					// Save Selected Index
					int id=comboBox3.SelectedIndex;
					// comboBox5 holds two fixed entries ahead of the routes (see ShowRoutes), so
					// the route at index n in comboBox3 sits at n+2 there; for example, deleting
					// route 0 removes comboBox5 item 2. This must run before comboBox3 loses the
					// item, since it reads the old SelectedIndex.
					comboBox5.Items.RemoveAt(comboBox3.SelectedIndex+2);
					comboBox3.Items.RemoveAt(comboBox3.SelectedIndex); // Delete Routes from List
					// The item now at the old index is selected if there is one, otherwise the one
					// before it. Example: with three routes, deleting index 2 leaves a count of 2,
					// which is not above 2, so index 1 is selected. An emptied list clears both
					// texts and the grid.
					if (comboBox3.Items.Count>0)
					{
						if (comboBox3.Items.Count>id)
						{
							comboBox3.SelectedIndex=id;
						}
						else
						{
							comboBox3.SelectedIndex=id-1;
						}
					}
					else
					{
						comboBox3.Text="";
						comboBox4.Text="";
						dataGridView7.Rows.Clear();
					}					
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
				}
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}
		}


		/// <summary>
		/// Rebuilds dataGridView7 from the selected route's stored checkpoints, one grid row per
		/// record, with k as the row being filled; setting RowCount to 0 first drops the old rows.
		/// </summary>
		void ShowCheckPointsRoutes()
		{
			SQLiteConnection m_dbConnection = null;
			SQLiteDataReader reader=null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				SQLiteCommand command=m_dbConnection.CreateCommand();
				try {
					// The field order matches grid columns 0 to 4; SelectPoint (field 0) is stored
					// as "True" or "False" and goes back to the check box as a bool, and
					// ArrivalTime (field 2) is stored as an integer and converted back to a time.
					command.CommandText = "SELECT SelectPoint,CheckPointNumber, ArrivalTime,CheckPoint,CheckPointID FROM CheckPointsRoutes WHERE Route=@Route;";
					command.Parameters.Add("@Route",DbType.String).Value=Convert.ToString(comboBox3.SelectedItem);
					reader = command.ExecuteReader();					
					int k = 0;
					dataGridView7.RowCount = 0;
					while(reader.Read())
					{
						dataGridView7.Rows.Add();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							switch (i)
							{
								case 0:
									// Convert.ToBoolean accepts "True" or "False" in any letter
									// case; any other text throws, and the catch then ends the
									// process.
									dataGridView7[i,k].Value=Convert.ToBoolean((reader.GetValue(i)).ToString());
									break;
								case 1:
									dataGridView7[i,k].Value=(reader.GetValue(i)).ToString();
									break;
								case 2:
									dataGridView7[i,k].Value=(ConvertIntFromTime((reader.GetValue(i)).ToString()));
									break;
								case 3:
									dataGridView7[i,k].Value=(reader.GetValue(i)).ToString();
									break;
								case 4:
									dataGridView7[i,k].Value=(reader.GetValue(i)).ToString();
									break;
							}
						}
						k++;
					}
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
					m_dbConnection.Close();
					Environment.Exit(0);
				}
				m_dbConnection.Close();
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}	
		}


		/// <summary>
		/// Refills the given combo box and comboBox5 from Routes in the order the query returns
		/// them; k counts the routes read. Because comboBox5 is cleared and gets its two fixed
		/// entries first, every route lands two places later there, which DeleteRoute relies on.
		/// </summary>
		void ShowRoutes(ComboBox comboBox)
		{
			SQLiteConnection m_dbConnection = null;
			SQLiteDataReader reader=null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				SQLiteCommand command=m_dbConnection.CreateCommand();
				try {
					command.CommandText="SELECT Route FROM Routes";
					reader=command.ExecuteReader();
					int k=0;
					comboBox.Items.Clear();
					comboBox5.Items.Clear();
					comboBox5.Items.Add("*.*");
					comboBox5.Items.Add("Не определен");
					while(reader.Read())
					{
						comboBox.Items.Add((reader.GetValue(0)).ToString()); 
						comboBox5.Items.Add((reader.GetValue(0)).ToString()); 
						k=k+1;
					}
					// comboBox5 always holds its two fixed entries, so "*.*" is selected even with no
					// routes. The route list's SelectedIndex is set only when at least one route exists;
					// setting index 0 on an empty list would throw.
					comboBox5.SelectedIndex=0;
					if (k>0)
					{
						comboBox.SelectedIndex=0;
					}
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
					m_dbConnection.Close();
					Environment.Exit(0);
				}				
				m_dbConnection.Close();
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}		
		}
		
		/// <summary>
		/// Returns false as soon as a stored route equals the name exactly (== on strings compares
		/// ordinally and case-sensitively), otherwise true, including when Routes is empty. The
		/// early return inside the try still runs the finally block, so the connection is disposed.
		/// </summary>
		public bool CheckNewRouteName(string RouteName)
		{
			SQLiteConnection m_dbConnection = null;
			SQLiteDataReader reader=null;
			m_dbConnection = new SQLiteConnection();
			string Str = null;
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				SQLiteCommand command=m_dbConnection.CreateCommand();
				try {
					command.CommandText="SELECT Route FROM Routes";
					reader=command.ExecuteReader();
					while(reader.Read())
					{
						Str=(reader.GetValue(0)).ToString(); 
						if (Str==RouteName)
						{
							reader.Close();
							return false;
						}
					}
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
					m_dbConnection.Close();
					Environment.Exit(0);
				}
				m_dbConnection.Close();
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}	
			return true;
		}
		
		/// <summary>
		/// Inserts the name into Routes with no check of its own; CheckNewRouteName is the separate
		/// test for an existing name. A failure is only reported.
		/// </summary>
		public void SaveRoute(string RouteName)
		{
			SQLiteConnection m_dbConnection = null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();				
				SQLiteCommand command=m_dbConnection.CreateCommand();
				try {
					command.CommandText="INSERT OR REPLACE INTO Routes (Route) VALUES (@Routes);";
					command.Parameters.Add("@Routes", DbType.String).Value=RouteName;
					command.ExecuteNonQuery();
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
				}
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Appends a grid row whose arrival time is 00:05:00 and whose column 0 is true.
		/// Convert.ToDateTime on a time-only string gives today's date with that time, and only the
		/// time part is kept when SaveRouteCheckPoint later cuts the text.
		/// </summary>
		void AddRouteCheckPoint()
		{
			dataGridView7.Rows.Add();
			System.DateTime time=Convert.ToDateTime("00:05:00");
			dataGridView7[2,dataGridView7.RowCount-1].Value=time;
			dataGridView7[0,dataGridView7.RowCount-1].Value=true;
		}
		
		void SaveRouteCheckPoint()
		{
			SQLiteConnection m_dbConnection = null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				// All inserts share one transaction; if one fails, it is rolled back.
				SQLiteTransaction tr=m_dbConnection.BeginTransaction();	
				SQLiteCommand command=m_dbConnection.CreateCommand();	
				try {
					// The rows are sorted by column 1, the checkpoint number, before they are
					// read, so the inserts follow that order.
					dataGridView7.Sort(dataGridView7.Columns[1],System.ComponentModel.ListSortDirection.Ascending);
					command.Transaction=tr;
					// Every stored checkpoint of the route is deleted first, so the grid fully
					// replaces the route's checkpoints rather than being merged with them; in the
					// same transaction, so a failed insert keeps them.
					command.CommandText="DELETE FROM CheckPointsRoutes WHERE Route = @Route";
					command.Parameters.Add("@Route",DbType.String).Value=comboBox3.Text;
					command.ExecuteNonQuery();
					command.Parameters.Clear();
					command.CommandText="INSERT OR REPLACE INTO CheckPointsRoutes (SelectPoint, Route, CheckPoint, CheckPointNumber, ArrivalTime, CheckPointID) VALUES (@SelectPoint, @Route, @CheckPoint, @CheckPointNumber,@ArrivalTime, @CheckPointID);";
					command.Parameters.Add("@SelectPoint", DbType.String);
					command.Parameters.Add("@Route", DbType.String);
					command.Parameters.Add("@CheckPoint", DbType.String);
					command.Parameters.Add("@CheckPointNumber", DbType.String);
					command.Parameters.Add("@ArrivalTime", DbType.Int32);
					command.Parameters.Add("@CheckPointID", DbType.String);
					string Str = null;
					int ArrivalTime=0;
					for (int i=0; i<dataGridView7.RowCount;i++)
					{
						// The cell text is read as a 10-character date, a space, then the time.
						// For a text shaped like "dd.MM.yyyy 00:05:00", removing the first 11
						// characters leaves "00:05:00", and ConvertTimeToInt receives "01.01.0001
						// 00:05:00". A text of 10 characters or fewer, such as an empty cell, is
						// stored as 0.
						Str=Convert.ToString(dataGridView7[2,i].Value);
						if (Str.Length>10)
						{
							Str=Str.Remove(0,11);
							string Str2="01.01.0001 "+Str;
							ArrivalTime=ConvertTimeToInt(Str2);
						}
						else
						{
							ArrivalTime=0;
						}
						// Parameters are set by index in the order they were added above
						// (SelectPoint, Route, CheckPoint, CheckPointNumber, ArrivalTime,
						// CheckPointID), so that order and this block must change together. Grid
						// column 1 is the number, column 3 the checkpoint and column 4 its ID.
						command.Parameters[0].Value=Convert.ToString(dataGridView7.Rows[i].Cells[0].FormattedValue);
						command.Parameters[1].Value=comboBox3.Text;
						command.Parameters[2].Value=Convert.ToString(dataGridView7[3,i].Value);
						command.Parameters[3].Value=Convert.ToString(dataGridView7[1,i].Value);
						command.Parameters[4].Value=ArrivalTime;
						command.Parameters[5].Value=Convert.ToString(dataGridView7[4,i].Value);
						command.ExecuteNonQuery();
					}
					// Nothing is kept until this commit; an exception anywhere in the loop reaches
					// the catch, which rolls back both the delete and any inserts already made.
					tr.Commit();
					m_dbConnection.Close();
				} catch (Exception ex)
				{
					tr.Rollback();
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
				}
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Inserting a CalendarColumn at index 2 moves the columns that were at 2 and above one
		/// place right, so the columns 3 and 4 read by ShowCheckPointsRoutes and
		/// SaveRouteCheckPoint assume this ran once before them. For dataGridView8 and
		/// dataGridView9, the names at indexes 1 and 2 fall on the new columns only if each grid
		/// held exactly one column before the adds.
		/// </summary>
		void AddDateTimeColumns()
		{
			CalendarColumn dt = new CalendarColumn();
			dataGridView7.Columns.Insert(2,dt);
			dataGridView7.Columns[2].Name="Время прихода";
			dataGridView7.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridView7.Columns[3].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

			CalendarColumn FirstCal = new CalendarColumn();
			CalendarColumn EndCal = new CalendarColumn();		
			dataGridView8.Columns.Add(FirstCal);
			dataGridView8.Columns.Add(EndCal);
			dataGridView8.Columns[1].Name="Начальное время";
			dataGridView8.Columns[2].Name="Конечное время";
			dataGridView8.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridView8.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridView8.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridView8.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

			CalendarColumnData FirstCalData = new CalendarColumnData();
			CalendarColumnData EndCalData = new CalendarColumnData();		
			dataGridView9.Columns.Add(FirstCalData);
			dataGridView9.Columns.Add(EndCalData);
			dataGridView9.Columns[1].Name="Начальная дата";
			dataGridView9.Columns[2].Name="Конечная дата";
			dataGridView9.Columns[1].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridView9.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridView9.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridView9.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

		}		
		
		/// <summary>
		/// Replaces the stored windows of the route named in comboBox4 for the current DateType
		/// with the grid's rows; column 1 is the start and column 2 the end. The two pairs of ints
		/// start at 0, and each mode fills only its own pair, since the SQL of each mode writes
		/// literal zeros for the other pair.
		/// </summary>
		void SaveDateTimeRoute(DataGridView dataGridView)
		{
			SQLiteConnection m_dbConnection = null;
			m_dbConnection = new SQLiteConnection();
			string s=null;
			string f=null;
			Int32 Begin=0;
			Int32 End=0;	
			Int32 BeginData=0;
			Int32 EndData=0;
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				SQLiteTransaction tr=m_dbConnection.BeginTransaction();	
				SQLiteCommand command=m_dbConnection.CreateCommand();	
				try {						
					command.Transaction=tr;					
					// The route's rows of the current DateType are deleted first, so the grid replaces
					// them; rows of the other DateType are not touched. In the same transaction, so a
					// failed insert keeps them.
					command.CommandText = "DELETE FROM DateLog WHERE Route = @Route AND DateType = @DateType";
					command.Parameters.Add("@Route", DbType.String).Value=comboBox4.Text;
					command.Parameters.Add("@DateType", DbType.String).Value=Convert.ToString(DateType);
					command.ExecuteNonQuery();
					command.Parameters.Clear();
					// DateType 0 stores a time window with both date fields set to 0; DateType 1
					// stores a date window with both time fields set to 0. DateType is the index of
					// tabControl4's open tab, so no other value comes.
					if (DateType==0)
					{
						command.CommandText="INSERT OR REPLACE INTO DateLog (Route, DateType, BeginData, EndData,BeginTime, EndTime) VALUES (@Route, @DateType, 0, 0, @BeginTime, @EndTime);";
					}
					if (DateType==1)
					{
						command.CommandText="INSERT OR REPLACE INTO DateLog (Route, DateType, BeginData, EndData, BeginTime, EndTime) VALUES (@Route, @DateType, @BeginData, @EndData, 0, 0);";
					}
					command.Parameters.Add("@Route", DbType.String);
					command.Parameters.Add("@DateType", DbType.String);
					command.Parameters.Add("@BeginData", DbType.Int32);
					command.Parameters.Add("@EndData", DbType.Int32);
					command.Parameters.Add("@BeginTime", DbType.Int32);
					command.Parameters.Add("@EndTime", DbType.Int32);
					for (int i=0; i<dataGridView.RowCount;i++)
					{
						if (DateType==0)
						{
							s=Convert.ToString(dataGridView[1,i].Value);
							f=Convert.ToString(dataGridView[2,i].Value);																				
							// Time mode removes the date part the same way SaveRouteCheckPoint
							// does. Unlike there, a text of 10 characters or fewer is not stored
							// as 0: it is used as it stands, so "00:05:00" becomes "01.01.0001
							// 00:05:00" for ConvertTimeToInt.
							if (s.Length>10)
							{
								s=s.Remove(0,11);
							}
							string s1="01.01.0001 "+s;
							Begin=ConvertTimeToInt(s1);
							if (f.Length>10)
							{
								f=f.Remove(0,11);
							}
							string f1="01.01.0001 "+f;
							End=ConvertTimeToInt(f1);
						}	
						if (DateType==1)
						{
							s=Convert.ToString(dataGridView[1,i].Value);
							f=Convert.ToString(dataGridView[2,i].Value);	
							// Date mode keeps only the first 10 characters and appends a midnight
							// time. For example, "01.01.2001 00:00:00" becomes "01.01.2001" and
							// then "01.01.2001 00:00:00" again before ConvertDateToInt.
							if (s.Length>10)
							{
								s=s.Remove(10,(s.Length-10));
							}
							string s2=s+" 00:00:00";
							BeginData=ConvertDateToInt(s2);
							if (f.Length>10)
							{
								f=f.Remove(10,(f.Length-10));
							}
							string f2=f+" 00:00:00";
							EndData=ConvertDateToInt(f2);
						}
						// Set by index in the order the parameters were added: Route, DateType,
						// BeginData, EndData, BeginTime, EndTime.
						command.Parameters[0].Value=comboBox4.Text;
						command.Parameters[1].Value=Convert.ToString(DateType);
						command.Parameters[2].Value=BeginData;
						command.Parameters[3].Value=EndData;
						command.Parameters[4].Value=Begin;
						command.Parameters[5].Value=End;
						command.ExecuteNonQuery();
					}
					tr.Commit();
					m_dbConnection.Close();
				} catch (Exception ex)
				{
					tr.Rollback();
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
				}
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}			
		}

		/// <summary>
		/// Loads the window pair that matches DateType for the route in comboBox4. Record fields 0
		/// and 1 go to grid columns 1 and 2 (i+1), because column 0 is filled with row numbers once
		/// all rows are in.
		/// </summary>
		void ShowDateTimeRoute(DataGridView dataGridView)
		{
			SQLiteConnection m_dbConnection = null;
			SQLiteCommand command=null;
			SQLiteDataReader reader=null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				command=m_dbConnection.CreateCommand();
				try {
					if (DateType==0)
					{
						command.CommandText = "SELECT BeginTime, EndTime FROM DateLog WHERE DateType = @DateType AND Route = @Route";
						command.Parameters.Add("@DateType",DbType.String).Value=Convert.ToString(DateType);
						command.Parameters.Add("@Route",DbType.String).Value=comboBox4.Text;
					}
					if (DateType==1)
					{
						command.CommandText = "SELECT BeginData, EndData FROM DateLog WHERE DateType = @DateType AND Route = @Route";
						command.Parameters.Add("@DateType",DbType.String).Value=Convert.ToString(DateType);
						command.Parameters.Add("@Route",DbType.String).Value=comboBox4.Text;
					}
					reader = command.ExecuteReader();					
					int k = 0;
					dataGridView.RowCount = 0;
					while(reader.Read())
					{
						dataGridView.Rows.Add();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							switch (i)
							{
								case 0:
									if (DateType==0)
									{
										dataGridView[i+1,k].Value=(ConvertIntFromTime((reader.GetValue(i)).ToString()));
									}
									if (DateType==1)
									{
										dataGridView[i+1,k].Value=(ConvertIntFromDate((reader.GetValue(i)).ToString()));
									}
									break;
								case 1:
									if (DateType==0)
									{
										dataGridView[i+1,k].Value=(ConvertIntFromTime((reader.GetValue(i)).ToString()));
									}
									if (DateType==1)
									{
										dataGridView[i+1,k].Value=(ConvertIntFromDate((reader.GetValue(i)).ToString()));
									}
									break;
							}
						}
						k++;
					}
					dataGridViewNumbering(dataGridView,0);
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
					m_dbConnection.Close();
					Environment.Exit(0);
				}
				m_dbConnection.Close();
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}	
		}
		
		/// <summary>
		/// Deletes the stored rows for comboBox4's route under the current DateType only, the same
		/// rows SaveDateTimeRoute replaces; there is no transaction, and a failure is only
		/// reported.
		/// </summary>
		void DeleteDateTimeRoute(DataGridView dataGridView)
		{
			SQLiteConnection m_dbConnection = null;
			SQLiteCommand command=null;
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				command=m_dbConnection.CreateCommand();
				try {
					command.CommandText = "DELETE FROM DateLog WHERE Route = @Route AND DateType = @DateType";
					command.Parameters.Add("@Route", DbType.String).Value=comboBox4.Text;
					command.Parameters.Add("@DateType", DbType.String).Value=Convert.ToString(DateType);
					command.ExecuteNonQuery();
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Inserting Value...");
				}
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}
		}

		/// <summary>
		/// Appends a row, renumbers column 0 and fills in defaults. Time mode gives a window from
		/// 00:00:00 to 00:05:00 on today's date, and date mode puts 01.01.2001 at both ends; that
		/// string reads the same whether the culture puts the day or the month first. Any other
		/// DateType leaves the new cells empty.
		/// </summary>
		void AddDateTimeRoute(DataGridView dataGridView)
		{
			dataGridView.Rows.Add();
			dataGridViewNumbering(dataGridView,0);
			if (DateType==0)
			{
				System.DateTime time=Convert.ToDateTime("00:00:00");
				dataGridView[1,dataGridView.RowCount-1].Value=time;
				System.DateTime time2=Convert.ToDateTime("00:05:00");
				dataGridView[2,dataGridView.RowCount-1].Value=time2;
			}
			else
			if (DateType==1)
			{
				System.DateTime time=Convert.ToDateTime("01.01.2001");
				dataGridView[1,dataGridView.RowCount-1].Value=time;
				System.DateTime time2=Convert.ToDateTime("01.01.2001");
				dataGridView[2,dataGridView.RowCount-1].Value=time2;
			}
		}
		
		/// <summary>
		/// Writes 1-based row numbers as text into column ColNumber, so three rows get "1", "2" and
		/// "3"; it is called after each add, delete or load so the numbers stay in sequence.
		/// </summary>
		void dataGridViewNumbering(DataGridView dataGridView, int ColNumber)
		{
			for (int i=0; i<dataGridView.RowCount;i++)
			{
				dataGridView[ColNumber,i].Value=Convert.ToString(i+1);
			}	
		}
		
		/// <summary>
		/// The parameter named dataGridView7 hides the form field of the same name, so the column
		/// filled is the one in the passed grid. Its column 3 item list is cleared and refilled
		/// with column 1 of each dataGridView4 row, read after ShowLabels has been called with that
		/// grid.
		/// </summary>
		void AddCheckPointsList(System.Windows.Forms.DataGridView dataGridView7)
		{
			ShowLabels(dataGridView4,2,comboBox8,listBox3);
			((DataGridViewComboBoxColumn)dataGridView7.Columns[3]).Items.Clear();	
			for (int b=0; b<dataGridView4.RowCount;b++)
			{
				((DataGridViewComboBoxColumn)dataGridView7.Columns[3]).Items.AddRange(new object[] {
				dataGridView4[1,b].Value});
			}
		}

		/// <summary>
		/// Removes the row of the first selected cell and renumbers the rest; the database changes
		/// only when SaveDateTimeRoute runs.
		/// </summary>
		void DeleteRowDateTimeRoute(DataGridView dataGridView)
		{		
			// Delete Row
			if (dataGridView.RowCount>0)
			{
				dataGridView.Rows.RemoveAt(dataGridView.SelectedCells[0].RowIndex);
				dataGridViewNumbering(dataGridView,0);
			}		
		}
			
		/// <summary>
		/// Fills the box with four fixed entries and selects the first one, "*.*".
		/// </summary>
		void AddStatus(ComboBox comboBox)
		{
			comboBox.Items.Clear();
			comboBox.Items.Add("*.*");
			comboBox.Items.Add("Вовремя");
			comboBox.Items.Add("Пропущено");
			comboBox.Items.Add("Не определен");
			comboBox.SelectedIndex=0;
		}
		
		/// <summary>
		/// Deletes every row of PatrolData with no condition. Because it goes through
		/// ExecuteReader, a failure ends the process just as it does for the reading methods.
		/// </summary>
		void DeleteAllPatrolData()
		{
			SQLiteConnection m_dbConnection = null;
			SQLiteCommand command=null;
			SQLiteDataReader reader=null;
			
			m_dbConnection = new SQLiteConnection();
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				command=m_dbConnection.CreateCommand();
				try {
					command.CommandText="DELETE FROM PatrolData";
					reader=command.ExecuteReader();
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
					m_dbConnection.Close();
					Environment.Exit(0);
				}
				m_dbConnection.Close();
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}
		}
		
		/// <summary>
		/// Returns the label's LabelType as text and, as a side effect, stores its Caption in the
		/// DeviceCaption field. If several rows match, the last row read wins. With no match, k
		/// stays 0, so the result is "0" and the caption is "Не определен". On a query error the
		/// process ends before any value is returned.
		/// </summary>
		private string CheckDeviceType(string DeviceID)
		{
			SQLiteConnection m_dbConnection = null;
			SQLiteDataReader reader=null;
			SQLiteCommand command=null;
			String typestr=null;
			m_dbConnection = new SQLiteConnection();
			typestr="0";
			try {
				m_dbConnection.ConnectionString="Data Source="+DBName;
				m_dbConnection.Open();
				command=m_dbConnection.CreateCommand();
				try {
					command.CommandText = "SELECT LabelType, Caption FROM Labels WHERE LabelID=@LabelID";
					command.Parameters.Add("@LabelID",DbType.String).Value=DeviceID;
					reader = command.ExecuteReader();
					Int32 k=0;
					while(reader.Read())
					{	
						for (int i = 0; i < reader.FieldCount; i++)
						{
							switch (i)
							{
								case 0:
									typestr = (reader.GetValue(i)).ToString();
									break;
								case 1:
									DeviceCaption = (reader.GetValue(i)).ToString();
									break;								
							}
						}	
						k=k+1;
					}
					if (k==0) 
					{
						typestr="0";
						DeviceCaption="Не определен";
					}
				} catch (Exception ex)
				{
					MessageBox.Show("Error Executing SQL: " + ex.ToString(), "Exception While Selecting Value...");
					m_dbConnection.Close();
					Environment.Exit(0);
				}
				m_dbConnection.Close();
			}  finally {
				if (m_dbConnection != null) {
					m_dbConnection.Dispose();
				}
			}	
			return typestr;
		}

	}
}
