namespace ElasticnoTeziste
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The dialog for the data of one member. "Dodaj stap" and "Promeni podatke za stap" open a
    /// new one each time, and the loader fills one with each record of a file; the callers read
    /// the fields after OK.
    /// </summary>
    public class StapObrazac : Form
    {
        /// <summary>
        /// Callers parse these texts. The dialog checks nothing, so text such as "x" fails there
        /// with FormatException.
        /// </summary>
        public TextBox txtXi;
        public TextBox txtXk;
        public TextBox txtYi;
        public TextBox txtYk;
        public TextBox txtMomentInercijeStapa;
        private Label labelXi;
        private Label labelXk;
        private Label labelYi;
        private Label labelYk;
        private Label labelMomentInercijeStapa;
        private Label labelPutaI;
        private Button btnOK;
        private Button btnOtkazi;

        public StapObrazac()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// OK and Otkazi set DialogResult, so ShowDialog returns without click handlers. Tab order
        /// runs Xi, Xk, Yi, Yk, I, then the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelXi = new Label();
            this.txtXi = new TextBox();
            this.labelXk = new Label();
            this.txtXk = new TextBox();
            this.labelYi = new Label();
            this.txtYi = new TextBox();
            this.labelYk = new Label();
            this.txtYk = new TextBox();
            this.labelMomentInercijeStapa = new Label();
            this.txtMomentInercijeStapa = new TextBox();
            this.labelPutaI = new Label();
            this.btnOK = new Button();
            this.btnOtkazi = new Button();
            base.SuspendLayout();
            this.labelXi.Location = new Point(12, 12);
            this.labelXi.Name = "labelXi";
            this.labelXi.Size = new Size(100, 22);
            this.labelXi.TabIndex = 10;
            this.labelXi.Text = "Xi [m]";
            this.labelXi.TextAlign = ContentAlignment.MiddleLeft;
            this.txtXi.Location = new Point(118, 12);
            this.txtXi.Name = "txtXi";
            this.txtXi.Size = new Size(120, 22);
            this.txtXi.TabIndex = 0;
            this.txtXi.TextAlign = HorizontalAlignment.Right;
            this.labelXk.Location = new Point(12, 42);
            this.labelXk.Name = "labelXk";
            this.labelXk.Size = new Size(100, 22);
            this.labelXk.TabIndex = 11;
            this.labelXk.Text = "Xk [m]";
            this.labelXk.TextAlign = ContentAlignment.MiddleLeft;
            this.txtXk.Location = new Point(118, 42);
            this.txtXk.Name = "txtXk";
            this.txtXk.Size = new Size(120, 22);
            this.txtXk.TabIndex = 1;
            this.txtXk.TextAlign = HorizontalAlignment.Right;
            this.labelYi.Location = new Point(12, 72);
            this.labelYi.Name = "labelYi";
            this.labelYi.Size = new Size(100, 22);
            this.labelYi.TabIndex = 12;
            this.labelYi.Text = "Yi [m]";
            this.labelYi.TextAlign = ContentAlignment.MiddleLeft;
            this.txtYi.Location = new Point(118, 72);
            this.txtYi.Name = "txtYi";
            this.txtYi.Size = new Size(120, 22);
            this.txtYi.TabIndex = 2;
            this.txtYi.TextAlign = HorizontalAlignment.Right;
            this.labelYk.Location = new Point(12, 102);
            this.labelYk.Name = "labelYk";
            this.labelYk.Size = new Size(100, 22);
            this.labelYk.TabIndex = 13;
            this.labelYk.Text = "Yk [m]";
            this.labelYk.TextAlign = ContentAlignment.MiddleLeft;
            this.txtYk.Location = new Point(118, 102);
            this.txtYk.Name = "txtYk";
            this.txtYk.Size = new Size(120, 22);
            this.txtYk.TabIndex = 3;
            this.txtYk.TextAlign = HorizontalAlignment.Right;
            this.labelMomentInercijeStapa.Location = new Point(12, 132);
            this.labelMomentInercijeStapa.Name = "labelMomentInercijeStapa";
            this.labelMomentInercijeStapa.Size = new Size(100, 22);
            this.labelMomentInercijeStapa.TabIndex = 14;
            this.labelMomentInercijeStapa.Text = "I stapa";
            this.labelMomentInercijeStapa.TextAlign = ContentAlignment.MiddleLeft;
            this.txtMomentInercijeStapa.Location = new Point(118, 132);
            this.txtMomentInercijeStapa.Name = "txtMomentInercijeStapa";
            this.txtMomentInercijeStapa.Size = new Size(120, 22);
            this.txtMomentInercijeStapa.TabIndex = 4;
            this.txtMomentInercijeStapa.TextAlign = HorizontalAlignment.Right;
            this.labelPutaI.Location = new Point(244, 132);
            this.labelPutaI.Name = "labelPutaI";
            this.labelPutaI.Size = new Size(30, 22);
            this.labelPutaI.TabIndex = 15;
            this.labelPutaI.Text = "* I";
            this.labelPutaI.TextAlign = ContentAlignment.MiddleLeft;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(60, 170);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(90, 28);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOtkazi.DialogResult = DialogResult.Cancel;
            this.btnOtkazi.Location = new Point(160, 170);
            this.btnOtkazi.Name = "btnOtkazi";
            this.btnOtkazi.Size = new Size(90, 28);
            this.btnOtkazi.TabIndex = 6;
            this.btnOtkazi.Text = "Otkazi";
            base.AcceptButton = this.btnOK;
            base.CancelButton = this.btnOtkazi;
            base.ClientSize = new Size(290, 212);
            base.Controls.Add(this.labelXi);
            base.Controls.Add(this.txtXi);
            base.Controls.Add(this.labelXk);
            base.Controls.Add(this.txtXk);
            base.Controls.Add(this.labelYi);
            base.Controls.Add(this.txtYi);
            base.Controls.Add(this.labelYk);
            base.Controls.Add(this.txtYk);
            base.Controls.Add(this.labelMomentInercijeStapa);
            base.Controls.Add(this.txtMomentInercijeStapa);
            base.Controls.Add(this.labelPutaI);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.btnOtkazi);
            base.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "StapObrazac";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Podaci za stap";
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
