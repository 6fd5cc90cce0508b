/*
 * A fixed, read-only dialog whose public multiline text box the caller fills before showing it.
 * The OK button serves as both the accept and the cancel button, so Enter and Esc both close it
 * with OK.
 */
namespace ElasticnoTeziste
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Shows the data of one member. PodaciZaProracunObrazac keeps one static instance and shows
    /// it modally again and again, so closing it only hides it.
    /// </summary>
    public class PrikaziPodatkeZaStapObrazac : Form
    {
        public TextBox txtPodacizaStap;
        private Button btnOK;

        public PrikaziPodatkeZaStapObrazac()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtPodacizaStap = new TextBox();
            this.btnOK = new Button();
            base.SuspendLayout();
            this.txtPodacizaStap.Location = new Point(12, 12);
            this.txtPodacizaStap.Multiline = true;
            this.txtPodacizaStap.Name = "txtPodacizaStap";
            this.txtPodacizaStap.ReadOnly = true;
            this.txtPodacizaStap.ScrollBars = ScrollBars.Vertical;
            this.txtPodacizaStap.Size = new Size(266, 210);
            this.txtPodacizaStap.TabIndex = 1;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(100, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 28);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnOK;
            base.ClientSize = new Size(290, 272);
            base.Controls.Add(this.txtPodacizaStap);
            base.Controls.Add(this.btnOK);
            base.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "PrikaziPodatkeZaStapObrazac";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Podaci za stap";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
