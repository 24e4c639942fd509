namespace АРМКонтроляохраны
{
    partial class WaitForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Size = new System.Drawing.Size(360, 40);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(147, 60);
            this.button1.Size = new System.Drawing.Size(90, 27);
            this.button1.Text = "Прервать";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // WaitForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 100);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Подождите";
            this.Shown += new System.EventHandler(this.WaitForm_Shown);
            this.ResumeLayout(false);
        }

        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button button1;
    }
}
