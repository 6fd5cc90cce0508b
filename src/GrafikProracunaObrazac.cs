/*
 * Keeps the three graph settings in NumericUpDown controls and hands them to other code as doubles
 * through the three properties, since the controls themselves are private. Any change raises
 * ValueChanged, whether it comes from the user or from a property setter. The handler then asks
 * the input form, GlavniObrazac.podaciObrazac, to redraw in the mode that its calculate button
 * shows.
 */
namespace ElasticnoTeziste
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The MDI child that PodaciZaProracunObrazac.Grafik draws on. Its three settings, the zoom
    /// (10 means 1:1) and the origin's place in percent of the width and height (50 means
    /// centred), are set here and kept in the .et files.
    /// </summary>
    public class GrafikProracunaObrazac : Form
    {
        private Label labelRazmera;
        private Label labelPomeranjePoX;
        private Label labelPomeranjePoY;
        private NumericUpDown numericUpDownRazmera;
        private NumericUpDown numericUpDownPomeranjePoX;
        private NumericUpDown numericUpDownPomeranjePoY;

        public GrafikProracunaObrazac()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each Value is set before its ValueChanged handler is attached, so building the form does
        /// not call Grafik on the input form.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelRazmera = new Label();
            this.numericUpDownRazmera = new NumericUpDown();
            this.labelPomeranjePoX = new Label();
            this.numericUpDownPomeranjePoX = new NumericUpDown();
            this.labelPomeranjePoY = new Label();
            this.numericUpDownPomeranjePoY = new NumericUpDown();
            this.numericUpDownRazmera.BeginInit();
            this.numericUpDownPomeranjePoX.BeginInit();
            this.numericUpDownPomeranjePoY.BeginInit();
            base.SuspendLayout();
            this.labelRazmera.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelRazmera.Location = new Point(8, 568);
            this.labelRazmera.Name = "labelRazmera";
            this.labelRazmera.Size = new Size(70, 22);
            this.labelRazmera.TabIndex = 3;
            this.labelRazmera.Text = "Razmera";
            this.labelRazmera.TextAlign = ContentAlignment.MiddleLeft;
            this.numericUpDownRazmera.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.numericUpDownRazmera.Location = new Point(80, 568);
            this.numericUpDownRazmera.Minimum = new decimal(1);
            this.numericUpDownRazmera.Maximum = new decimal(100);
            this.numericUpDownRazmera.Name = "numericUpDownRazmera";
            this.numericUpDownRazmera.Size = new Size(55, 22);
            this.numericUpDownRazmera.TabIndex = 0;
            this.numericUpDownRazmera.Value = new decimal(10);
            this.numericUpDownRazmera.ValueChanged += new EventHandler(this.numericUpDownPodesavanjeGrafika_ValueChanged);
            this.labelPomeranjePoX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelPomeranjePoX.Location = new Point(145, 568);
            this.labelPomeranjePoX.Name = "labelPomeranjePoX";
            this.labelPomeranjePoX.Size = new Size(125, 22);
            this.labelPomeranjePoX.TabIndex = 4;
            this.labelPomeranjePoX.Text = "Pomeranje po X";
            this.labelPomeranjePoX.TextAlign = ContentAlignment.MiddleLeft;
            this.numericUpDownPomeranjePoX.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.numericUpDownPomeranjePoX.Location = new Point(272, 568);
            this.numericUpDownPomeranjePoX.Minimum = new decimal(0);
            this.numericUpDownPomeranjePoX.Maximum = new decimal(100);
            this.numericUpDownPomeranjePoX.Name = "numericUpDownPomeranjePoX";
            this.numericUpDownPomeranjePoX.Size = new Size(55, 22);
            this.numericUpDownPomeranjePoX.TabIndex = 1;
            this.numericUpDownPomeranjePoX.Value = new decimal(50);
            this.numericUpDownPomeranjePoX.ValueChanged += new EventHandler(this.numericUpDownPodesavanjeGrafika_ValueChanged);
            this.labelPomeranjePoY.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.labelPomeranjePoY.Location = new Point(337, 568);
            this.labelPomeranjePoY.Name = "labelPomeranjePoY";
            this.labelPomeranjePoY.Size = new Size(125, 22);
            this.labelPomeranjePoY.TabIndex = 5;
            this.labelPomeranjePoY.Text = "Pomeranje po Y";
            this.labelPomeranjePoY.TextAlign = ContentAlignment.MiddleLeft;
            this.numericUpDownPomeranjePoY.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.numericUpDownPomeranjePoY.Location = new Point(464, 568);
            this.numericUpDownPomeranjePoY.Minimum = new decimal(0);
            this.numericUpDownPomeranjePoY.Maximum = new decimal(100);
            this.numericUpDownPomeranjePoY.Name = "numericUpDownPomeranjePoY";
            this.numericUpDownPomeranjePoY.Size = new Size(55, 22);
            this.numericUpDownPomeranjePoY.TabIndex = 2;
            this.numericUpDownPomeranjePoY.Value = new decimal(50);
            this.numericUpDownPomeranjePoY.ValueChanged += new EventHandler(this.numericUpDownPodesavanjeGrafika_ValueChanged);
            base.BackColor = Color.White;
            base.ClientSize = new Size(700, 600);
            base.ControlBox = false;
            base.Controls.Add(this.labelRazmera);
            base.Controls.Add(this.numericUpDownRazmera);
            base.Controls.Add(this.labelPomeranjePoX);
            base.Controls.Add(this.numericUpDownPomeranjePoX);
            base.Controls.Add(this.labelPomeranjePoY);
            base.Controls.Add(this.numericUpDownPomeranjePoY);
            base.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            base.Name = "GrafikProracunaObrazac";
            this.Text = "Grafik proracuna";
            this.numericUpDownRazmera.EndInit();
            this.numericUpDownPomeranjePoX.EndInit();
            this.numericUpDownPomeranjePoY.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Redraws the frame with the new setting. While the input form shows results, its button
        /// reads "Ponovi unos", and the centroid and axes are drawn again as well.
        /// </summary>
        private void numericUpDownPodesavanjeGrafika_ValueChanged(object sender, EventArgs e)
        {
            // Grafik receives a mode, not the caption: the caption "Ponovi unos" means results are
            // shown and maps to "Proracun", and any other caption maps to "Ponovi unos".
            if (GlavniObrazac.podaciObrazac.btnProracun.Text == "Ponovi unos")
            {
                GlavniObrazac.podaciObrazac.Grafik("Proracun");
            }
            else
            {
                GlavniObrazac.podaciObrazac.Grafik("Ponovi unos");
            }
        }

        public double KorekcijaRazmere
        {
            get
            {
                return Convert.ToDouble(this.numericUpDownRazmera.Value);
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException for values outside 1 to 100,
                // such as 0 or 500. A changed value redraws the graph through ValueChanged.
                this.numericUpDownRazmera.Value = Convert.ToDecimal(value);
            }
        }

        public double PomeranjePoX
        {
            get
            {
                return Convert.ToDouble(this.numericUpDownPomeranjePoX.Value);
            }
            set
            {
                // The allowed range is 0 to 100. As with the zoom, setting a new value also
                // triggers a redraw.
                this.numericUpDownPomeranjePoX.Value = Convert.ToDecimal(value);
            }
        }

        public double PomeranjePoY
        {
            get
            {
                return Convert.ToDouble(this.numericUpDownPomeranjePoY.Value);
            }
            set
            {
                this.numericUpDownPomeranjePoY.Value = Convert.ToDecimal(value);
            }
        }
    }
}
