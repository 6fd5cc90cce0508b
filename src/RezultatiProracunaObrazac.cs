/*
 * Holds the report in a single read-only text box that fills the window, does not wrap, and
 * scrolls both ways. The caller writes the whole report into txtRezultatiProracuna.
 */
namespace ElasticnoTeziste
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The MDI child that holds the report. It has no control box, so the static instance in
    /// GlavniObrazac is never closed and disposed.
    /// </summary>
    public class RezultatiProracunaObrazac : Form
    {
        public TextBox txtRezultatiProracuna;

        public RezultatiProracunaObrazac()
        {
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.txtRezultatiProracuna = new TextBox();
            base.SuspendLayout();
            this.txtRezultatiProracuna.Dock = DockStyle.Fill;
            this.txtRezultatiProracuna.Multiline = true;
            this.txtRezultatiProracuna.Name = "txtRezultatiProracuna";
            this.txtRezultatiProracuna.ReadOnly = true;
            this.txtRezultatiProracuna.ScrollBars = ScrollBars.Both;
            this.txtRezultatiProracuna.TabIndex = 0;
            this.txtRezultatiProracuna.WordWrap = false;
            base.ClientSize = new Size(490, 400);
            base.ControlBox = false;
            base.Controls.Add(this.txtRezultatiProracuna);
            base.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            base.Name = "RezultatiProracunaObrazac";
            this.Text = "Rezultati proracuna";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
