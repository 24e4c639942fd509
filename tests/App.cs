namespace АРМКонтроляохраны.Tests
{
    using System;
    using System.Data.SQLite;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Starts the program as Program.Main does, on fresh copies of the shipped data files, and
    /// drives it: pumps messages and answers the modal windows that an action opens.
    /// </summary>
    internal static class App
    {
        private static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        private static readonly byte[] Database = File.ReadAllBytes(Path.Combine(Folder, "Shipped", "Database.sql"));
        private static readonly byte[] Language = File.ReadAllBytes(Path.Combine(Folder, "Shipped", "Language.lng"));

        /// <summary>
        /// Starts on fresh copies of the shipped files, after running the given SQL on the
        /// database; with no SQL at all (null), on the files as the last run left them.
        /// </summary>
        public static MainForm Start(params string[] Sql)
        {
            if (Sql != null)
            {
                File.WriteAllBytes(Path.Combine(Folder, "Database.sql"), Database);
                File.WriteAllBytes(Path.Combine(Folder, "Language.lng"), Language);
                MainForm.DBName = Path.Combine(Folder, "Database.sql");
                foreach (string Statement in Sql)
                    Execute(Statement);
            }
            Autorization.MForm = new MainForm();
            Autorization.AForm = new Autorization();
            Unexpected.Clear();
            Watch.Start();
            Autorization.MForm.Show();
            Pump();
            return Autorization.MForm;
        }

        public static void Stop()
        {
            Watch.Stop();
            Autorization.AForm.Dispose();
            Autorization.MForm.Dispose();
            Pump();
            Assert.Empty(Unexpected);
        }

        /// <summary>
        /// Closes a message box that no Answer waits for, so that a test fails instead of hanging.
        /// </summary>
        private static readonly System.Collections.Generic.List<string> Unexpected = new System.Collections.Generic.List<string>();
        private static readonly System.Windows.Forms.Timer Watch = CreateWatch();
        private static bool Answering;

        private static System.Windows.Forms.Timer CreateWatch()
        {
            var Timer = new System.Windows.Forms.Timer { Interval = 200 };
            Timer.Tick += delegate
            {
                Form Window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (Answering || Window == null)
                    return;
                Unexpected.Add(Text(Window));
                Window.Close();
            };
            return Timer;
        }

        private static string Text(Form MessageBox)
        {
            return (string)MessageBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MessageBox);
        }

        public static void Pump()
        {
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static void Login(string Login, string Password)
        {
            Autorization.AForm.textBox1.Text = Login;
            Autorization.AForm.textBox2.Text = Password;
            Autorization.AForm.button1.PerformClick();
            Pump();
        }

        /// <summary>
        /// Runs the action and, while it waits in a modal window, answers each window whose type
        /// name is given, in order. Returns the texts of the message boxes that were answered.
        /// </summary>
        public static string[] Answer(Action Action, params Tuple<string, Action<Form>>[] Windows)
        {
            int Next = 0;
            var Messages = new System.Collections.Generic.List<string>();
            var Timer = new System.Windows.Forms.Timer { Interval = 50 };

            Timer.Tick += delegate
            {
                Form Window = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && Next < Windows.Length && f.GetType().Name == Windows[Next].Item1);
                if (Window == null)
                    return;
                if (Window.GetType().Name == "MessageBoxForm")
                    Messages.Add(Text(Window));
                // Posted, as a tick that waits in a modal window would stop the timer.
                Action<Form> Reply = Windows[Next++].Item2;
                Window.BeginInvoke(new Action(() => Reply(Window)));
            };
            Answering = true;
            Timer.Start();
            Action();
            Timer.Stop();
            Answering = false;
            Timer.Dispose();
            Assert.Equal(Windows.Length, Next);
            return Messages.ToArray();
        }

        public static Tuple<string, Action<Form>> Window(string TypeName, Action<Form> Answer)
        {
            return Tuple.Create(TypeName, Answer);
        }

        public static Tuple<string, Action<Form>> MessageBox()
        {
            return Window("MessageBoxForm", f => f.Close());
        }

        public static object Scalar(string Sql)
        {
            using (var Connection = new SQLiteConnection("Data Source=" + MainForm.DBName))
            {
                Connection.Open();
                var Command = Connection.CreateCommand();
                Command.CommandText = Sql;
                return Command.ExecuteScalar();
            }
        }

        public static void Execute(string Sql)
        {
            Scalar(Sql);
        }

        public static string Encode(string Text)
        {
            return DProtection.EncodeString(Text, DProtection.Key, DProtection.IV);
        }

        /// <summary>
        /// Writes the memory of the stand-in reader that the test command attached.
        /// </summary>
        public static void Memory(params string[] Reads)
        {
            File.WriteAllLines(Environment.GetEnvironmentVariable("READER_MEMORY"), Reads);
        }

        /// <summary>
        /// Logs in as the shipped administrator and selects the stand-in reader's port.
        /// </summary>
        public static MainForm Administrator(params string[] Sql)
        {
            MainForm Main = Start(Sql);
            Login("admin", "admin");
            Main.comboBox1.SelectedItem = "/dev/ttyS90";
            return Main;
        }
    }
}
