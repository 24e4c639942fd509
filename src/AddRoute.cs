namespace АРМКонтроляохраны
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Takes the name of a new route; an empty name or one that exists is refused.
    /// </summary>
    public partial class AddRoute : Form
    {
        public AddRoute()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBox1.Text.Length == 0)
                MessageBox.Show("Введите название маршрута.");
            else if (!Autorization.MForm.CheckNewRouteName(textBox1.Text))
                MessageBox.Show("Маршрут с таким названием уже существует.");
            else
            {
                Autorization.MForm.SaveRoute(textBox1.Text);
                Close();
            }
        }
    }
}
