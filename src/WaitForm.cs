namespace АРМКонтроляохраны
{
    using System;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// The modal window shown while a worker thread runs. The worker closes it through
    /// MainForm.FormClose once WaitFormShow says that it is shown; its abort button sets
    /// ThreadAbort, which the workers check, and closes it.
    /// </summary>
    public partial class WaitForm : Form
    {
        private readonly string BigTitle;

        public WaitForm(Thread tThread, string SmallTitle, string BigTitle)
        {
            InitializeComponent();
            label1.Text = SmallTitle;
            this.BigTitle = BigTitle;
        }

        private void WaitForm_Shown(object sender, EventArgs e)
        {
            Autorization.MForm.WaitFormShow = 1;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Autorization.MForm.ThreadAbort = 1;
            MessageBox.Show(BigTitle);
            Close();
        }
    }
}
