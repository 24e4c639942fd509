namespace АРМКонтроляохраны
{
    using System;
    using System.Data.SQLite;
    using System.Windows.Forms;

    /// <summary>
    /// The login window. It also holds the forms that the whole program shares and the role names.
    /// </summary>
    public partial class Autorization : Form
    {
        public static MainForm MForm;
        public static Autorization AForm;
        public static WaitForm WForm;

        /// <summary>
        /// The stored role names, in the order of the security levels 0, 1 and 2.
        /// </summary>
        public static readonly string[] UsersTypeRu = { "Администратор", "Оператор", "Контролер" };

        /// <summary>
        /// The role names shown in the current language, filled by LocalizationAutorization.
        /// </summary>
        public static string[] UsersType = new string[3];

        public Autorization()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the Autorization rows of the language file, in order: the window title, the
        /// login and password labels, the OK and exit buttons, then the three role names.
        /// </summary>
        public static void LocalizationAutorization(string[] Descriptions)
        {
            AForm.Text = Descriptions[0];
            AForm.label1.Text = Descriptions[1];
            AForm.label2.Text = Descriptions[2];
            AForm.button1.Text = Descriptions[3];
            AForm.button2.Text = Descriptions[4];
            Array.Copy(Descriptions, 5, UsersType, 0, UsersType.Length);
        }

        /// <summary>
        /// Looks for the Users row whose decoded login and password match the fields and grants its
        /// role's level; the login window stays open on an empty field or a wrong pair.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            short SecurityLevel = -1;

            if (textBox1.Text.Length == 0 || textBox2.Text.Length == 0)
            {
                MessageBox.Show("Введите логин и пароль.");
                return;
            }

            using (SQLiteConnection tSQLiteConnection = new SQLiteConnection("Data Source=" + MainForm.DBName))
            {
                tSQLiteConnection.Open();
                SQLiteCommand tSQLiteCommand = tSQLiteConnection.CreateCommand();
                tSQLiteCommand.CommandText = "SELECT Login, Password, RecordType FROM Users";

                using (SQLiteDataReader DBRead = tSQLiteCommand.ExecuteReader())
                    while (SecurityLevel < 0 && DBRead.Read())
                        if (Decode(DBRead.GetValue(0)) == textBox1.Text && Decode(DBRead.GetValue(1)) == textBox2.Text)
                            SecurityLevel = (short)Array.IndexOf(UsersTypeRu, Decode(DBRead.GetValue(2)));
            }

            if (SecurityLevel < 0)
            {
                MessageBox.Show("Неверный логин или пароль.");
                return;
            }

            MainForm.SecurityAutorization(SecurityLevel);
            textBox2.Clear();
            Hide();
            MForm.Enabled = true;
        }

        private static string Decode(object Value)
        {
            return DProtection.DecodeString(Value.ToString(), DProtection.Key, DProtection.IV).Replace("\0", string.Empty);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Environment.Exit(0);
        }
    }
}
