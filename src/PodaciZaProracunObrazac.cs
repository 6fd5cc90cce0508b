/*
 * Keeps the list of frame members (Stap objects) in the static nizStapova, lets the user add,
 * change, delete and view them through dialogs, loads them from text, and drives both the drawing
 * on GlavniObrazac.grafikObrazac and the results text on GlavniObrazac.rezultatiObrazac. Each
 * button handler first parses the Ic text box into the static Stap.mIc and rejects values of zero
 * or less. It then opens a StapObrazac dialog and hands it to PodesiListuStapova, which uses a
 * message string to pick the add, change or delete branch and updates the list and both spinners'
 * Maximum. After that, Grafik redraws the plot. Spinner values are 1-based member numbers, with 0
 * meaning no member is chosen, and list index = value − 1. Proracun writes the values computed by
 * ElasticnoTeziste.Proracun into the text and asks Grafik for the extra overlay.
 */
namespace ElasticnoTeziste
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class PodaciZaProracunObrazac : Form
    {
        public Button btnProracun;
        private Button btnPrikaziPodatkeOTrenutnomStapu;
        private Button btnPromeniPodatkeZaStap;
        private Button btnObrisiStap;
        private Button btnDodajStap;
        /// <summary>
        /// Disposed by OslobodiMemoriju when the form is disposed, if it is not null.
        /// </summary>
        private Container components;
        private GroupBox groupBoxPodaciZaRedniBrojStapa;
        private GroupBox groupBoxUporedniMomentInercijeStapa;
        private GroupBox groupBoxListaStapova;
        private Label label3;
        private Label label2;
        private Label label1;
        private Label label4;
        /// <summary>
        /// Picks the member that "Prikazi podatke za stap" shows; Maximum starts at 0 and is raised
        /// or lowered together with the other spinner, and ReadOnly leaves only the arrows to
        /// change it.
        /// </summary>
        private NumericUpDown numericUpDownRedniBrojStapZaPodatke;
        /// <summary>
        /// Picks the member that delete and change act on and that Grafik draws in red;
        /// RedniBrojStapa reads and writes this spinner.
        /// </summary>
        private NumericUpDown numericUpDownRedniBrojStapaZaPromenuPodataka;
        /// <summary>
        /// The StapObrazac dialog most recently opened by the add or change handler;
        /// PodesiListuStapova reads the typed coordinates and moment from it.
        /// </summary>
        private StapObrazac podaciZaStap;
        /// <summary>
        /// Scratch reference reused by nearly every method; after a call it points at whichever
        /// member was handled last, so nothing may rely on it between calls.
        /// </summary>
        private Stap stap;
        private TextBox txtUporedniMomentInecije;
        /// <summary>
        /// Static and public, so every instance and any other form share one list; it holds Stap
        /// objects, and member number n sits at index n − 1.
        /// </summary>
        public static ArrayList nizStapova = new ArrayList();
        /// <summary>
        /// Public static loop counter that UcitajStapIzDatotekeUListu sets and
        /// PodesiListuUcitavanihStapova uses as its insert index, so the two must be used together
        /// in that order.
        /// </summary>
        public static int BrojacStapovaUNizu = 0;
        /// <summary>
        /// A single static dialog reused for every "show member" request; its text is rebuilt
        /// before each ShowDialog.
        /// </summary>
        private static PrikaziPodatkeZaStapObrazac podaci = new PrikaziPodatkeZaStapObrazac();

        public PodaciZaProracunObrazac()
        {
            // If InitializeComponent throws, the partly built form is disposed in the finally
            // block and the exception still reaches the caller.
            bool success = false;
            try
            {
                this.InitializeComponent();
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Takes the button text as its mode: "Ponovi unos" clears the results and redraws the plot
        /// without the overlay, and any other text writes the full report.
        /// </summary>
        public void Proracun(string poruka)
        {
            if (poruka == "Ponovi unos")
            {
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Clear();
                this.Grafik("Ponovi unos");
            }
            else
            {
                // Grafik runs before the text is built, so the overlay for the current list is
                // already drawn when the report appears.
                this.Grafik("Proracun");
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Clear();
                // Each following line appends by reassigning the whole Text, calling into
                // ElasticnoTeziste.Proracun with the entire list; Convert.ToString formats numbers
                // in the current culture.
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = "REZULTATI PRORACUNA\r\n\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "G = Suma[Lredukovano] = " + Convert.ToString(ElasticnoTeziste.Proracun.G(nizStapova)) + "\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Sx = Suma[Ytstapa*Lredukovano] = " + Convert.ToString(ElasticnoTeziste.Proracun.Sx(nizStapova)) + "\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Sy = Suma[Xtstapa*Lredukovano] = " + Convert.ToString(ElasticnoTeziste.Proracun.Sy(nizStapova)) + "\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "a = SY/G = " + Convert.ToString(ElasticnoTeziste.Proracun.a(nizStapova)) + " [m]\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "b = SX/G = " + Convert.ToString(ElasticnoTeziste.Proracun.b(nizStapova)) + " [m]\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Ty = Integral[(x^2)*(Ic/Iik)]ds = " + Convert.ToString(ElasticnoTeziste.Proracun.Ty(nizStapova)) + "\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Txy = Integral[(x*y)*(Ic/Iik)]ds = " + Convert.ToString(ElasticnoTeziste.Proracun.Txy(nizStapova)) + "\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Alfa = arctan(Txy/Ty) = " + Convert.ToString(ElasticnoTeziste.Proracun.Alfa(nizStapova)) + " [rad]\r\n";
                // The same angle converted from radians to degrees with 180/π, e.g. 0.5 rad ×
                // 57.2958 ≈ 28.65 degrees.
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Alfa = arctan(Txy/Ty) = " + Convert.ToString(ElasticnoTeziste.Proracun.Alfa(nizStapova) * 180.0 / Math.PI) + " [stepeni]\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "EIc*delta11 = Ty = " + Convert.ToString(ElasticnoTeziste.Proracun.Ty(nizStapova)) + " \r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "EIc*delta22 = Integral[(eta^2)*(Ic/Iik)]ds = " + Convert.ToString(ElasticnoTeziste.Proracun.Eta(nizStapova)) + " \r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "EIc*delta33 = G = " + Convert.ToString(ElasticnoTeziste.Proracun.G(nizStapova)) + " \r\n\r\n\r\n";
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "PODACI O STAPOVIMA" + " \r\n\r\n";
                // Stap.mIc is the static value that the last button handler parsed from the Ic
                // text box, not a per-member value.
                GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Uporedni moment inercije Ic = " + Convert.ToString(Stap.mIc) + " * I" + "\r\n\r\n";
                // Lists every member in list order, numbered from 1; the count check before the
                // do-while keeps an empty list from indexing element 0.
                int redniBroj = 0;
                if (0 < nizStapova.Count)
                {
                    do
                    {
                        this.stap = nizStapova[redniBroj] as Stap;
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Stap broj: " + Convert.ToString(redniBroj + 1) + "\r\n";
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Xi = " + Convert.ToString(this.stap.Xi) + " [m]\r\n";
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Yi = " + Convert.ToString(this.stap.Yi) + " [m]\r\n";
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Xk = " + Convert.ToString(this.stap.Xk) + " [m]\r\n";
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Yk = " + Convert.ToString(this.stap.Yk) + " [m]\r\n";
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Istapa = " + Convert.ToString(this.stap.I) + " *I\r\n";
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "L = " + Convert.ToString(this.stap.DuzinaStapa()) + " [m]\r\n";
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Lredukovano = " + Convert.ToString(this.stap.DuzinaStapaRedukovana()) + " [m]\r\n";
                        // Math.Abs drops the sign, so a member from x = 5 to x = 2 shows Lx = 3,
                        // the same as one from 2 to 5.
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Lx = " + Convert.ToString(Math.Abs(this.stap.DuzinaStapaPoXosi())) + " [m]\r\n";
                        GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "Ly = " + Convert.ToString(Math.Abs(this.stap.DuzinaStapaPoYosi())) + " [m]\r\n\r\n";
                        redniBroj++;
                    }
                    while (redniBroj < nizStapova.Count);
                }
            }
        }

        /// <summary>
        /// Validates dialog input and applies one of three edits chosen by poruka: "dodaj stap",
        /// "brisi stap" or "promeni podatke". Failures are thrown inside the try and reported in a
        /// message box, so the caller never sees an exception and goes on to redraw.
        /// </summary>
        public void PodesiListuStapova(string poruka, StapObrazac temp)
        {
            // Converts between the 1-based spinner value and the 0-based list index.
            int pomocni = 1;
            // A fresh object, so the add branch inserts a new member instead of reusing one
            // already stored in the list.
            this.stap = new Stap();
            string greska = "POGRESNO UNETI PODACI ZA PRORACUN!!!\r\n\r\n";
            try
            {
                double pomocnaVar;
                // Parses all five fields once and discards the results, so a format error throws
                // before any branch changes the list; delete skips this because it does not read
                // the dialog.
                if (poruka != "brisi stap")
                {
                    pomocnaVar = 0.0;
                    pomocnaVar = Convert.ToDouble(temp.txtXi.Text);
                    pomocnaVar = Convert.ToDouble(temp.txtXk.Text);
                    pomocnaVar = Convert.ToDouble(temp.txtYi.Text);
                    pomocnaVar = Convert.ToDouble(temp.txtYk.Text);
                    pomocnaVar = Convert.ToDouble(temp.txtMomentInercijeStapa.Text);
                }
                if (poruka == "dodaj stap")
                {
                    this.stap.Xi = Convert.ToDouble(temp.txtXi.Text);
                    this.stap.Xk = Convert.ToDouble(temp.txtXk.Text);
                    this.stap.Yi = Convert.ToDouble(temp.txtYi.Text);
                    this.stap.Yk = Convert.ToDouble(temp.txtYk.Text);
                    this.stap.I = Convert.ToDouble(temp.txtMomentInercijeStapa.Text);
                    // A member with zero length is rejected before it is inserted; the check of
                    // the moment comes next, so a member that fails either check is never
                    // inserted.
                    if (this.stap.DuzinaStapa() != 0.0)
                    {
                        if (this.stap.I <= 0.0)
                        {
                            throw new Exception("MOMENT INERCIJE STAPA NESME BITI MANJI ILI JEDNAK NULI.\r\n\r\n");
                        }
                        // Inserts at index = current spinner value, i.e. right after the selected
                        // member: with 3 members and the spinner at 2 the new one becomes number 3
                        // and the old number 3 becomes 4; at 0 it goes to the front.
                        nizStapova.Insert(this.RedniBrojStapa, this.stap);
                        // Both maximums grow by one so the new member can be selected; the spinner
                        // values themselves stay where they were.
                        this.numericUpDownRedniBrojStapaZaPromenuPodataka.Maximum += pomocni;
                        this.numericUpDownRedniBrojStapZaPodatke.Maximum += pomocni;
                    }
                    else
                    {
                        throw new Exception("DUZINA STAPA NESME BITI MANJA ILI JEDNAKA NULI.\r\n\r\n");
                    }
                }
                if (poruka == "brisi stap")
                {
                    // Removes the member selected in the change spinner; the caller calls this
                    // only after checking that the value is above 0.
                    nizStapova.RemoveAt(Convert.ToInt32(this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value - pomocni));
                    this.btnProracun.Text = "Proracun";
                    // Resets the button to "Proracun" and clears the results and overlay, so
                    // results for the old list are not left on screen.
                    this.Proracun("Ponovi unos");
                    // Lowering Maximum below Value makes NumericUpDown pull Value down to the new
                    // Maximum.
                    this.numericUpDownRedniBrojStapaZaPromenuPodataka.Maximum -= pomocni;
                    this.numericUpDownRedniBrojStapZaPodatke.Maximum -= pomocni;
                    // Selects the last member, which fires ValueChanged and redraws. For example,
                    // deleting member 2 of 4 leaves 3 members with both spinners at 3.
                    this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value = this.numericUpDownRedniBrojStapaZaPromenuPodataka.Maximum;
                    this.numericUpDownRedniBrojStapZaPodatke.Value = this.numericUpDownRedniBrojStapZaPodatke.Maximum;
                }
                if (poruka == "promeni podatke")
                {
                    double stapXi = Convert.ToDouble(temp.txtXi.Text);
                    double stapXk = Convert.ToDouble(temp.txtXk.Text);
                    double stapYi = Convert.ToDouble(temp.txtYi.Text);
                    double stapYk = Convert.ToDouble(temp.txtYk.Text);
                    double momentInercija = Convert.ToDouble(temp.txtMomentInercijeStapa.Text);
                    // Length is computed from the parsed values before the stored member is
                    // touched, so a rejected edit leaves the member exactly as it was.
                    if (Math.Sqrt(Math.Pow(stapYi - stapYk, 2.0) + Math.Pow(stapXi - stapXk, 2.0)) != 0.0)
                    {
                        if (momentInercija <= 0.0)
                        {
                            throw new Exception("MOMENT INERCIJE STAPA NESME BITI MANJI ILI JEDNAK NULI.!!!\r\n\r\n");
                        }
                        // The stored object is changed in place; the assignment below writes the
                        // same reference back to the same index.
                        this.stap = nizStapova[Convert.ToInt32(this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value - pomocni)] as Stap;
                        this.stap.Xi = Convert.ToDouble(temp.txtXi.Text);
                        this.stap.Xk = Convert.ToDouble(temp.txtXk.Text);
                        this.stap.Yi = Convert.ToDouble(temp.txtYi.Text);
                        this.stap.Yk = Convert.ToDouble(temp.txtYk.Text);
                        this.stap.I = Convert.ToDouble(temp.txtMomentInercijeStapa.Text);
                        nizStapova[Convert.ToInt32(this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value - pomocni)] = this.stap;
                    }
                    else
                    {
                        throw new Exception("DUZINA STAPA NESME BITI MANJA ILI JEDNAKA NULI!!!\r\n\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                // Convert.ToString(ex) appends the full exception text, including its type and
                // stack trace, after the heading.
                greska = greska + Convert.ToString(ex);
                MessageBox.Show(greska, "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Used only while loading: builds a member from the hidden dialog's text boxes and inserts
        /// it at BrojacStapovaUNizu. There is no catch here, so a bad value throws straight to
        /// UcitajStapIzDatotekeUListu, which then resets everything.
        /// </summary>
        public void PodesiListuUcitavanihStapova(StapObrazac temp)
        {
            this.stap = new Stap();
            this.stap.Xi = Convert.ToDouble(temp.txtXi.Text);
            this.stap.Yi = Convert.ToDouble(temp.txtYi.Text);
            this.stap.Xk = Convert.ToDouble(temp.txtXk.Text);
            this.stap.Yk = Convert.ToDouble(temp.txtYk.Text);
            this.stap.I = Convert.ToDouble(temp.txtMomentInercijeStapa.Text);
            // Same rules as manual entry: the length must not be zero and the moment must be above
            // zero.
            if (this.stap.DuzinaStapa() == 0.0)
            {
                throw new Exception("FAJL KOJI SE UCITAVA NEMA KOREKTNE PODATKE.\r\n\r\n");
            }
            if (this.stap.I <= 0.0)
            {
                throw new Exception("FAJL KOJI SE UCITAVA NEMA KOREKTNE PODATKE.\r\n\r\n");
            }
            nizStapova.Insert(BrojacStapovaUNizu, this.stap);
        }

        /// <summary>
        /// Parses newline-separated text, six lines per member in this order: Xi, Yi, Xk, Yk,
        /// moment, Ic. The member count comes from GlavniObrazac.brojStapova, not from the text, so
        /// 2 members need 12 lines. A value that fails to parse or to pass a check triggers the
        /// catch, which clears the list and resets the view.
        /// </summary>
        public void UcitajStapIzDatotekeUListu(string listaStapova)
        {
            StringReader reader = null;
            StapObrazac ucitaniStap;
            // Cleared first so the loaded members replace the list instead of being added to it.
            nizStapova.Clear();

            // Maximum must be set before RedniBrojStapa is raised inside the loop, since
            // NumericUpDown throws ArgumentOutOfRangeException for a Value above Maximum.
            this.MaximumBrojaca = GlavniObrazac.brojStapova;
            RedniBrojStapa = 0;
            // One dialog that is never shown, reused only as a buffer of text boxes for each
            // member in turn.
            ucitaniStap = new StapObrazac();
            this.stap = new Stap();

            try
            {
                reader = new StringReader(listaStapova);
                // The bound is the spinner Maximum just set from GlavniObrazac.brojStapova.
                for (BrojacStapovaUNizu = 0; BrojacStapovaUNizu < Convert.ToInt32(this.numericUpDownRedniBrojStapaZaPromenuPodataka.Maximum); BrojacStapovaUNizu++)
                {
                    ucitaniStap.txtXi.Text = reader.ReadLine();
                    ucitaniStap.txtYi.Text = reader.ReadLine();
                    ucitaniStap.txtXk.Text = reader.ReadLine();
                    ucitaniStap.txtYk.Text = reader.ReadLine();
                    ucitaniStap.txtMomentInercijeStapa.Text = reader.ReadLine();
                    // Ic is read once per member and each read overwrites the static Stap.mIc, so
                    // the value from the last member is what stays and what is shown below.
                    Stap.mIc = Convert.ToDouble(reader.ReadLine());
                    if (Stap.mIc <= 0.0)
                    {
                        throw new Exception("Ic NESME BITI MANJE ILI JEDNAKO NULA!!!\r\n\r\n");
                    }
                    this.PodesiListuUcitavanihStapova(ucitaniStap);
                    // Moves the change spinner to the count loaded so far; each change fires
                    // ValueChanged and redraws, and after the loop the last member is selected.
                    RedniBrojStapa = BrojacStapovaUNizu + 1;
                }
                this.txtUporedniMomentInecije.Text = Convert.ToString(Stap.mIc);
            }
            catch (Exception ex)
            {
                // Members inserted before the failure are discarded too, the spinners return to 0,
                // and the plot view goes back to zoom 10 (factor 1 in Grafik) with offsets of 50
                // (axes centred).
                nizStapova.Clear();

                this.MaximumBrojaca = 0;
                RedniBrojStapa = 0;
                GlavniObrazac.grafikObrazac.KorekcijaRazmere = 10.0;
                GlavniObrazac.grafikObrazac.PomeranjePoX = 50.0;
                GlavniObrazac.grafikObrazac.PomeranjePoY = 50.0;

                string greska = "POGRESNE VREDNOSTI U FAJLU ZA UCITAVANJE PODATAKA SA NASTAVKOM .et!!!\r\n";
                greska = greska + "SVI PODACI CE BITI RESETOVANI NA NULU!!!\r\n\r\n";
                greska = greska + Convert.ToString(ex);
                MessageBox.Show(greska, "Greska pri ucitavanju fajla!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Draws the axes and every member on grafikObrazac, with the member chosen in the change
        /// spinner drawn in red. Only "Proracun" adds the overlay marking the point (a, b) and the
        /// angle Alfa; other poruka values only reach the equality checks. The scale is rebuilt on
        /// each call from the list and the current client size.
        /// </summary>
        public void Grafik(string poruka)
        {
            // Subtracted from the spinner value below to turn the 1-based number into the index of
            // the member drawn in red.
            int redniBroj = 1;
            this.stap = new Stap();

            double maxpordinata = 0.0;
            double maxapscisa = 0.0;
            double maxapscisa1 = 0.0;
            double maxpordinata1 = 0.0;
            int pomocni = 0;

            // Collects the largest |X| over start points and over end points separately, and the
            // same for Y.
            if (0 < nizStapova.Count)
            {
                do
                {
                    this.stap = nizStapova[pomocni] as Stap;
                    if (Math.Abs(this.stap.Xi) > maxapscisa)
                    {
                        maxapscisa = Math.Abs(this.stap.Xi);
                    }
                    if (Math.Abs(this.stap.Xk) > maxapscisa1)
                    {
                        maxapscisa1 = Math.Abs(this.stap.Xk);
                    }
                    if (Math.Abs(this.stap.Yi) > maxpordinata1)
                    {
                        maxpordinata1 = Math.Abs(this.stap.Yi);
                    }
                    if (Math.Abs(this.stap.Yk) > maxpordinata)
                    {
                        maxpordinata = Math.Abs(this.stap.Yk);
                    }
                    pomocni++;
                }
                while (pomocni < nizStapova.Count);
            }
            // The span on each axis is the largest start magnitude plus the largest end magnitude.
            // For example, members from (−3,0) to (4,0) and (1,2) to (1,−5) give rasponX = 3 + 4 =
            // 7 and rasponY = 2 + 5 = 7.
            double rasponX = maxapscisa1 + maxapscisa;
            double rasponY = maxpordinata + maxpordinata1;
            double maxKotaOrtogonalnogRastera;
            if (rasponX > rasponY)
            {
                maxKotaOrtogonalnogRastera = rasponX;
            }
            else
            {
                maxKotaOrtogonalnogRastera = rasponY;
            }
            // When every coordinate is 0 the span is replaced by a large value, so the scale
            // divisions below stay finite and tiny instead of dividing by zero.
            if (maxKotaOrtogonalnogRastera == 0.0)
            {
                maxKotaOrtogonalnogRastera = 999999.0;
            }
            // KorekcijaRazmere 10 gives a factor of 1; 20 doubles the drawing and 5 halves it.
            double uvecanje = GlavniObrazac.grafikObrazac.KorekcijaRazmere / 10.0;
            // Half the client size minus a 25 px margin, per unit of span. Width 600, height 400,
            // factor 1 and span 7 give 275/7 ≈ 39.3 and 175/7 = 25.
            double razmeraX = Math.Abs((((GlavniObrazac.grafikObrazac.ClientRectangle.Width * 0.5) - 25.0) * uvecanje) / maxKotaOrtogonalnogRastera);
            double razmeraY = Math.Abs((((GlavniObrazac.grafikObrazac.ClientRectangle.Height * 0.5) - 25.0) * uvecanje) / maxKotaOrtogonalnogRastera);
            // Both axes take the smaller scale (25 in that example), so members keep their
            // proportions and the span fits in the shorter direction.
            if (razmeraX > razmeraY)
            {
                razmeraX = razmeraY;
            }
            else
            {
                razmeraY = razmeraX;
            }
            // Drawing goes straight onto the form's surface through CreateGraphics, after it is
            // cleared to white.
            Graphics dc = GlavniObrazac.grafikObrazac.CreateGraphics();
            dc.Clear(Color.White);
            int pomerajX = GlavniObrazac.grafikObrazac.ClientRectangle.Width - 40;
            // The y origin is Height × (PomeranjePoY × 0.02) × 0.5: 50 places it at mid-height and
            // 100 at the bottom edge. The "X" label sits 25 px above that line, 40 px from the
            // right edge.
            int pomerajY = Convert.ToInt32(((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - 25.0);
            Font f = new Font("Arial", 20f, FontStyle.Regular, GraphicsUnit.Pixel);
            SolidBrush brush = new SolidBrush(Color.Black);
            dc.DrawString("X", f, brush, pomerajX, pomerajY);
            // The x origin uses the same rule with Width and PomeranjePoX; the "Y" label sits 5 px
            // right of the vertical axis near the top.
            int pomerajA = Convert.ToInt32((GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02) * 0.5) + 5.0);
            dc.DrawString("Y", f, brush, pomerajA, 20f);
            Pen pen = new Pen(Color.Black, 1f);
            // The vertical axis runs through the x origin from 25 px below the top edge to 25 px
            // above the bottom edge.
            dc.DrawLine(pen, Convert.ToInt32((GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5), 25, Convert.ToInt32((GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5), GlavniObrazac.grafikObrazac.ClientRectangle.Height - 25);
            // The horizontal axis runs through the y origin from 25 px to Width − 25 px.
            dc.DrawLine(pen, 25, Convert.ToInt32((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5), GlavniObrazac.grafikObrazac.ClientRectangle.Width - 25, Convert.ToInt32((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5));
            Pen penStapPlav = new Pen(Color.Blue, 3f);
            Pen penStapCrven = new Pen(Color.Red, 3f);
            int d = 0;
            if (0 < nizStapova.Count)
            {
                do
                {
                    this.stap = nizStapova[d] as Stap;
                    // World to screen: screen x = x origin + X × scale and screen y = y origin − Y
                    // × scale, because screen y grows downward. With origin (300, 200) and scale
                    // 25, point (2, 1) maps to (350, 175).
                    int pocetnaTX = Convert.ToInt32((this.stap.Xi * razmeraX) + ((GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5));
                    int krajnjaTX = Convert.ToInt32((this.stap.Xk * razmeraX) + ((GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5));
                    int pocetnaTY = Convert.ToInt32(((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - (this.stap.Yi * razmeraY));
                    int krajnjaTY = Convert.ToInt32(((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - (this.stap.Yk * razmeraY));
                    // Spinner value 0 gives −1, which no index matches, so no member is red until
                    // one is chosen.
                    if (d == Convert.ToInt32(this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value - redniBroj))
                    {
                        dc.DrawLine(penStapCrven, pocetnaTX, pocetnaTY, krajnjaTX, krajnjaTY);
                    }
                    else
                    {
                        dc.DrawLine(penStapPlav, pocetnaTX, pocetnaTY, krajnjaTX, krajnjaTY);
                    }
                    d++;
                }
                while (d < nizStapova.Count);
            }
            // The results a and b are used as the x and y, in metres, of the point the overlay
            // marks.
            double tezisteX = ElasticnoTeziste.Proracun.a(nizStapova);
            double tezisteY = ElasticnoTeziste.Proracun.b(nizStapova);
            if (poruka == "Proracun")
            {
                // Dash-dot red lines mark how far the point lies from each axis.
                Pen penTrag = new Pen(Color.Red, 2f);
                penTrag.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                double pocetnaTPY = tezisteY * razmeraY;
                double pocetnaTPX = tezisteX * razmeraX;
                double pocetnaTPXOrtog = (GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5;
                // A horizontal dashed line from the vertical axis, at height b, to x = a.
                dc.DrawLine(penTrag, Convert.ToInt32(pocetnaTPXOrtog), Convert.ToInt32((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5 - pocetnaTPY), Convert.ToInt32(pocetnaTPX + ((GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5)), Convert.ToInt32(((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - pocetnaTPY));
                double krajnjaTPXOrtog = (GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5;
                double krajnjaTPYOrtog = (GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5;
                // A vertical dashed line from the horizontal axis, at x = a, up to the same point.
                dc.DrawLine(penTrag, Convert.ToInt32(krajnjaTPXOrtog + pocetnaTPX), Convert.ToInt32(krajnjaTPYOrtog), Convert.ToInt32(krajnjaTPXOrtog + pocetnaTPX), Convert.ToInt32((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5 - pocetnaTPY));
                Pen penOse = new Pen(Color.Red, 2f);
                double alfa = ElasticnoTeziste.Proracun.Alfa(nizStapova);
                // Exact equality with π/2 picks the branch. At that angle the tangent is huge in
                // floating point, so axis-aligned segments are drawn instead.
                if (alfa != Math.PI / 2)
                {
                    double minX = (GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5;
                    double minY = ((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - pocetnaTPY;
                    double maxX = (GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5;
                    // The first solid segment starts at the point and ends 100 px right and
                    // tan(alfa) × 100 px higher.
                    double maxYPM = minY - (Math.Tan(alfa) * 100.0);
                    dc.DrawLine(penOse, Convert.ToInt32(minX + pocetnaTPX), Convert.ToInt32(minY), Convert.ToInt32((maxX + pocetnaTPX) + 100.0), Convert.ToInt32(maxYPM));
                }
                else
                {
                    double minX = (GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5;
                    double minY = ((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - pocetnaTPY;
                    double maxX = (GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5;
                    // For alfa = π/2 the first segment goes straight up 100 px.
                    dc.DrawLine(penOse, Convert.ToInt32(minX + pocetnaTPX), Convert.ToInt32(minY), Convert.ToInt32(maxX + pocetnaTPX), Convert.ToInt32(minY - 100.0));
                }
                if (alfa != Math.PI / 2)
                {
                    double minX = (GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5;
                    double minPrvaCrtaX = minX + pocetnaTPX;
                    double minPrvaCrtaY = ((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - pocetnaTPY;
                    // The second segment ends 100 px higher and tan(alfa) × 100 px to the left.
                    // The directions (100, tan·100) and (−tan·100, 100) are always perpendicular;
                    // at alfa = π/4 they point up-right and up-left at 45°.
                    dc.DrawLine(penOse, Convert.ToInt32(minPrvaCrtaX), Convert.ToInt32(minPrvaCrtaY), Convert.ToInt32(minPrvaCrtaX - (Math.Tan(alfa) * 100.0)), Convert.ToInt32(minPrvaCrtaY - 100.0));
                }
                else
                {
                    double minX = (GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5;
                    double minPrvaCrtaX = minX + pocetnaTPX;
                    double minPrvaCrtaY = ((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - pocetnaTPY;
                    // For alfa = π/2 the second segment goes 100 px left, at right angles to the
                    // vertical first one.
                    dc.DrawLine(penOse, Convert.ToInt32(minPrvaCrtaX), Convert.ToInt32(minPrvaCrtaY), Convert.ToInt32(minPrvaCrtaX - 100.0), Convert.ToInt32(minPrvaCrtaY));
                }
                Font fTekst = new Font("Arial", 14f, FontStyle.Bold, GraphicsUnit.Pixel);
                SolidBrush sBrush = new SolidBrush(Color.Black);
                // The "a=" label is centred roughly over the middle of the horizontal dashed line:
                // origin + half of a × scale − 32 px, and 18 px above it.
                int rectanglePocetakX = Convert.ToInt32((GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5 + (0.5 * (tezisteX * razmeraX)) - 32.0);
                int rectanglePocetakY = Convert.ToInt32(((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - pocetnaTPY - 18.0);
                dc.DrawString("a=" + Convert.ToString(Math.Round(tezisteX, 2)) + " m", fTekst, sBrush, rectanglePocetakX, rectanglePocetakY);
                int rectanglePocetakXPlus = Convert.ToInt32(((GlavniObrazac.grafikObrazac.ClientRectangle.Width * (GlavniObrazac.grafikObrazac.PomeranjePoX * 0.02)) * 0.5) + pocetnaTPX + 1.0);
                // The "b=" label sits 1 px right of x = a, beside the middle of the vertical
                // dashed line and 8 px above it.
                int rectanglePocetakYMinus = Convert.ToInt32((((GlavniObrazac.grafikObrazac.ClientRectangle.Height * (GlavniObrazac.grafikObrazac.PomeranjePoY * 0.02)) * 0.5) - ((0.5 * tezisteY) * razmeraY)) - 8.0);
                dc.DrawString("b=" + Convert.ToString(Math.Round(tezisteY, 2)) + " m", fTekst, sBrush, rectanglePocetakXPlus, rectanglePocetakYMinus);
                penTrag.Dispose();
                penOse.Dispose();
                fTekst.Dispose();
                sBrush.Dispose();
            }
            // GDI objects created on every path are released here; the overlay's own pen, brush
            // and font were released inside its branch.
            penStapPlav.Dispose();
            penStapCrven.Dispose();
            pen.Dispose();
            brush.Dispose();
            f.Dispose();
            dc.Dispose();
        }
        /// <summary>
        /// When disposing, OslobodiMemoriju runs first and base.Dispose(true) runs in the finally
        /// block even if it throws; the return then skips base.Dispose(false), which only the
        /// finalizer path reaches.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.OslobodiMemoriju();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
        /// <summary>
        /// Disposes the components container when it exists.
        /// </summary>
        private void OslobodiMemoriju()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// Builds the controls, their layout and event wiring; both spinners start with Maximum 0
        /// so no member can be chosen until one is added or loaded, and the Ic box starts at "1.0".
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPodaciZaRedniBrojStapa = new GroupBox();
            this.label3 = new Label();
            this.numericUpDownRedniBrojStapZaPodatke = new NumericUpDown();
            this.btnPrikaziPodatkeOTrenutnomStapu = new Button();
            this.groupBoxUporedniMomentInercijeStapa = new GroupBox();
            this.txtUporedniMomentInecije = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.groupBoxListaStapova = new GroupBox();
            this.btnPromeniPodatkeZaStap = new Button();
            this.label4 = new Label();
            this.numericUpDownRedniBrojStapaZaPromenuPodataka = new NumericUpDown();
            this.btnObrisiStap = new Button();
            this.btnDodajStap = new Button();
            this.btnProracun = new Button();
            this.groupBoxPodaciZaRedniBrojStapa.SuspendLayout();
            this.numericUpDownRedniBrojStapZaPodatke.BeginInit();
            this.groupBoxUporedniMomentInercijeStapa.SuspendLayout();
            this.groupBoxListaStapova.SuspendLayout();
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.BeginInit();
            base.SuspendLayout();
            this.groupBoxPodaciZaRedniBrojStapa.Controls.Add(this.label3);
            this.groupBoxPodaciZaRedniBrojStapa.Controls.Add(this.numericUpDownRedniBrojStapZaPodatke);
            this.groupBoxPodaciZaRedniBrojStapa.Controls.Add(this.btnPrikaziPodatkeOTrenutnomStapu);
            this.groupBoxPodaciZaRedniBrojStapa.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBoxPodaciZaRedniBrojStapa.Location = new Point(0xf9, 15);
            this.groupBoxPodaciZaRedniBrojStapa.Name = "groupBoxPodaciZaRedniBrojStapa";
            this.groupBoxPodaciZaRedniBrojStapa.Size = new Size(0xe8, 0x57);
            this.groupBoxPodaciZaRedniBrojStapa.TabIndex = 1;
            this.groupBoxPodaciZaRedniBrojStapa.TabStop = false;
            this.groupBoxPodaciZaRedniBrojStapa.Text = "Podaci za redni broj stapa";
            this.label3.Location = new Point(7, 0x15);
            this.label3.Margin = new Padding(3, 3, 1, 3);
            this.label3.Name = "label3";
            this.label3.Size = new Size(110, 0x19);
            this.label3.TabIndex = 5;
            this.label3.Text = "Redni broj stapa";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            this.numericUpDownRedniBrojStapZaPodatke.BackColor = SystemColors.Window;
            this.numericUpDownRedniBrojStapZaPodatke.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownRedniBrojStapZaPodatke.Location = new Point(0x79, 0x16);
            this.numericUpDownRedniBrojStapZaPodatke.Margin = new Padding(2, 3, 3, 3);
            this.numericUpDownRedniBrojStapZaPodatke.Maximum = new decimal(0);
            this.numericUpDownRedniBrojStapZaPodatke.Name = "numericUpDownRedniBrojStapZaPodatke";
            this.numericUpDownRedniBrojStapZaPodatke.ReadOnly = true;
            this.numericUpDownRedniBrojStapZaPodatke.Size = new Size(0x63, 0x16);
            this.numericUpDownRedniBrojStapZaPodatke.TabIndex = 0;
            this.numericUpDownRedniBrojStapZaPodatke.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownRedniBrojStapZaPodatke.ValueChanged += new EventHandler(this.numericUpDownRedniBrojStapZaPodatke_ValueChanged);
            this.btnPrikaziPodatkeOTrenutnomStapu.Location = new Point(0x07, 0x33);
            this.btnPrikaziPodatkeOTrenutnomStapu.Name = "btnPrikaziPodatkeOTrenutnomStapu";
            this.btnPrikaziPodatkeOTrenutnomStapu.Size = new Size(0xd5, 0x19);
            this.btnPrikaziPodatkeOTrenutnomStapu.TabIndex = 1;
            this.btnPrikaziPodatkeOTrenutnomStapu.Text = "Prikazi podatke za stap";
            this.btnPrikaziPodatkeOTrenutnomStapu.Click += new EventHandler(this.btnPrikaziPodatkeOTrenutnomStapu_Click);
            this.groupBoxUporedniMomentInercijeStapa.Controls.Add(this.txtUporedniMomentInecije);
            this.groupBoxUporedniMomentInercijeStapa.Controls.Add(this.label2);
            this.groupBoxUporedniMomentInercijeStapa.Controls.Add(this.label1);
            this.groupBoxUporedniMomentInercijeStapa.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBoxUporedniMomentInercijeStapa.Location = new Point(13, 140);
            this.groupBoxUporedniMomentInercijeStapa.Name = "groupBoxUporedniMomentInercijeStapa";
            this.groupBoxUporedniMomentInercijeStapa.Size = new Size(0xe5, 0x35);
            this.groupBoxUporedniMomentInercijeStapa.TabIndex = 2;
            this.groupBoxUporedniMomentInercijeStapa.TabStop = false;
            this.groupBoxUporedniMomentInercijeStapa.Text = "Uporedni moment inercije";
            this.txtUporedniMomentInecije.Location = new Point(0x2c, 0x16);
            this.txtUporedniMomentInecije.MaxLength = 10;
            this.txtUporedniMomentInecije.Multiline = true;
            this.txtUporedniMomentInecije.Name = "txtUporedniMomentInecije";
            this.txtUporedniMomentInecije.Size = new Size(0x90, 20);
            this.txtUporedniMomentInecije.TabIndex = 0;
            this.txtUporedniMomentInecije.Text = "1.0";
            this.txtUporedniMomentInecije.TextAlign = HorizontalAlignment.Right;
            this.txtUporedniMomentInecije.WordWrap = false;
            this.txtUporedniMomentInecije.TextChanged += new EventHandler(this.txtUporedniMomentInecije_TextChanged);
            this.label2.Location = new Point(0xc3, 0x16);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x19, 20);
            this.label2.TabIndex = 5;
            this.label2.Text = "* I ";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            this.label1.Location = new Point(7, 0x16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(30, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "Ic = ";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            this.groupBoxListaStapova.Controls.Add(this.btnPromeniPodatkeZaStap);
            this.groupBoxListaStapova.Controls.Add(this.label4);
            this.groupBoxListaStapova.Controls.Add(this.numericUpDownRedniBrojStapaZaPromenuPodataka);
            this.groupBoxListaStapova.Controls.Add(this.btnObrisiStap);
            this.groupBoxListaStapova.Controls.Add(this.btnDodajStap);
            this.groupBoxListaStapova.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.groupBoxListaStapova.Location = new Point(13, 13);
            this.groupBoxListaStapova.Name = "groupBoxListaStapova";
            this.groupBoxListaStapova.Size = new Size(0xe5, 120);
            this.groupBoxListaStapova.TabIndex = 0;
            this.groupBoxListaStapova.TabStop = false;
            this.groupBoxListaStapova.Text = "Promena liste stapova";
            this.btnPromeniPodatkeZaStap.Location = new Point(7, 0x56);
            this.btnPromeniPodatkeZaStap.Name = "btnPromeniPodatkeZaStap";
            this.btnPromeniPodatkeZaStap.Size = new Size(0xd5, 0x19);
            this.btnPromeniPodatkeZaStap.TabIndex = 4;
            this.btnPromeniPodatkeZaStap.Text = "Promeni podatke za stap";
            this.btnPromeniPodatkeZaStap.Click += new EventHandler(this.btnPromeniPodatkeZaStap_Click);
            this.label4.Location = new Point(7, 0x16);
            this.label4.Margin = new Padding(3, 3, 1, 3);
            this.label4.Name = "label4";
            this.label4.Size = new Size(110, 0x19);
            this.label4.TabIndex = 13;
            this.label4.Text = "Redni broj stapa";
            this.label4.TextAlign = ContentAlignment.MiddleLeft;
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.BackColor = SystemColors.Window;
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.BorderStyle = BorderStyle.FixedSingle;
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.Location = new Point(0x79, 0x17);
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.Margin = new Padding(2, 3, 3, 3);
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.Maximum = new decimal(0);
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.Name = "numericUpDownRedniBrojStapaZaPromenuPodataka";
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.ReadOnly = true;
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.Size = new Size(0x63, 0x16);
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.TabIndex = 0;
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.TextAlign = HorizontalAlignment.Right;
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.ValueChanged += new EventHandler(this.numericUpDownRedniBrojStapaZaPromenuPodataka_ValueChanged);
            this.btnObrisiStap.Location = new Point(7, 0x36);
            this.btnObrisiStap.Name = "btnObrisiStap";
            this.btnObrisiStap.Size = new Size(0x63, 0x19);
            this.btnObrisiStap.TabIndex = 1;
            this.btnObrisiStap.Text = "Obrisi stap";
            this.btnObrisiStap.Click += new EventHandler(this.btnObrisiStap_Click);
            this.btnDodajStap.Location = new Point(0x79, 0x36);
            this.btnDodajStap.Name = "btnDodajStap";
            this.btnDodajStap.Size = new Size(0x63, 0x19);
            this.btnDodajStap.TabIndex = 1;
            this.btnDodajStap.Text = "Dodaj stap";
            this.btnDodajStap.Click += new EventHandler(this.btnDodajStap_Click);
            this.btnProracun.Location = new Point(0x169, 0xa3);
            this.btnProracun.Name = "btnProracun";
            this.btnProracun.Size = new Size(120, 30);
            this.btnProracun.TabIndex = 3;
            this.btnProracun.Text = "Proracun";
            this.btnProracun.Click += new EventHandler(this.btnProracun_Click);
            base.AutoScaleBaseSize = new Size(8, 0x13);
            base.ClientSize = new Size(490, 0xcd);
            base.ControlBox = false;
            base.Controls.Add(this.btnProracun);
            base.Controls.Add(this.groupBoxListaStapova);
            base.Controls.Add(this.groupBoxUporedniMomentInercijeStapa);
            base.Controls.Add(this.groupBoxPodaciZaRedniBrojStapa);
            base.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 0);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Location = new Point(0x169, 0x6d);
            base.Name = "PodaciZaProracunObrazac";
            this.Text = "Podaci za proracun";
            this.groupBoxPodaciZaRedniBrojStapa.ResumeLayout(false);
            this.numericUpDownRedniBrojStapZaPodatke.EndInit();
            this.groupBoxUporedniMomentInercijeStapa.ResumeLayout(false);
            this.groupBoxUporedniMomentInercijeStapa.PerformLayout();
            this.groupBoxListaStapova.ResumeLayout(false);
            this.numericUpDownRedniBrojStapaZaPromenuPodataka.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Parses Ic, opens an empty StapObrazac dialog, and on OK validates and inserts the new
        /// member after the selected one, then redraws; Cancel changes nothing.
        /// </summary>
        private void btnDodajStap_Click(object sender, EventArgs e)
        {
            string greska = "POGRESNO UNET PODATAK ZA UPOREDNI MOMENT INERCIJE!!!\r\n\r\n";
            try
            {
                // Every handler re-parses this box and rejects Ic ≤ 0 before acting, so Stap.mIc
                // always matches the text at the moment of the last button action.
                Stap.mIc = Convert.ToDouble(this.txtUporedniMomentInecije.Text);
                if (Stap.mIc <= 0.0)
                {
                    throw new Exception("Ic NESME BITI MANJE ILI JEDNAKO NULA!!!\r\n\r\n");
                }
                StapObrazac temp = new StapObrazac();
                this.podaciZaStap = temp;
                if (temp.ShowDialog() == DialogResult.OK)
                {
                    this.PodesiListuStapova("dodaj stap", this.podaciZaStap);
                    this.Grafik("dodaj stap");
                }
                // The dialog is disposed here, but podaciZaStap still refers to it afterwards.
                temp.Dispose();
            }
            catch (Exception ex)
            {
                greska = greska + Convert.ToString(ex);
                MessageBox.Show(greska, "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes the member chosen in the change spinner after a Yes/No confirmation, then
        /// redraws. Both spinners must be above 0; otherwise the user is told either that number 0
        /// does not exist (members are present) or that the list is empty.
        /// </summary>
        private void btnObrisiStap_Click(object sender, EventArgs e)
        {
            int pomocni = 0;
            int pomocni1 = 1;
            string greska = "POGRESNO UNET PODATAK ZA UPOREDNI MOMENT INERCIJE!!!\r\n\r\n";
            try
            {
                Stap.mIc = Convert.ToDouble(this.txtUporedniMomentInecije.Text);
                if (Stap.mIc <= 0.0)
                {
                    throw new Exception("Ic NESME BITI MANJE ILI JEDNAKO NULA!!!\r\n\r\n");
                }
                // Both spinners are checked, but only the change spinner's number is removed.
                if ((this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value > pomocni) && (this.numericUpDownRedniBrojStapZaPodatke.Value > pomocni))
                {
                    decimal broj = this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value;
                    if (MessageBox.Show("Da li zelite da obrisete stap iz liste broj: " + Convert.ToString(broj) + " ?", "Brisanje stapa iz liste!!!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // podaciZaStap is passed only because the method needs a dialog argument;
                        // the delete branch does not read it.
                        this.PodesiListuStapova("brisi stap", this.podaciZaStap);
                        this.Grafik("obrisi stap");
                    }
                }
                else if ((this.numericUpDownRedniBrojStapaZaPromenuPodataka.Maximum >= pomocni1) || (this.numericUpDownRedniBrojStapZaPodatke.Maximum >= pomocni1))
                {
                    MessageBox.Show("Nepostoji stap u listi sa rednim brojem: 0!!!", "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Nema stapova u listi!!!", "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                greska = greska + Convert.ToString(ex);
                MessageBox.Show(greska, "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Pre-fills a new dialog with the selected member's values; on OK PodesiListuStapova
        /// validates and writes them back, then the plot is redrawn. With a spinner at 0 it
        /// explains why nothing can be changed.
        /// </summary>
        private void btnPromeniPodatkeZaStap_Click(object sender, EventArgs e)
        {
            int redniBroj = 0;
            int pomocniInt = 1;
            string greska = "POGRESNO UNETI PODACI ZA PRORACUN!!!\r\n\r\n";
            try
            {
                Stap.mIc = Convert.ToDouble(this.txtUporedniMomentInecije.Text);
                if (Stap.mIc <= 0.0)
                {
                    throw new Exception("Ic NESME BITI MANJE ILI JEDNAKO NULA!!!\r\n\r\n");
                }
                this.podaciZaStap = new StapObrazac();
                if ((this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value > redniBroj) && (this.numericUpDownRedniBrojStapZaPodatke.Value > redniBroj))
                {
                    // The member is chosen by the change spinner, value − 1 as index.
                    this.stap = nizStapova[Convert.ToInt32(this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value - pomocniInt)] as Stap;
                    this.podaciZaStap.txtXi.Text = Convert.ToString(this.stap.Xi);
                    this.podaciZaStap.txtXk.Text = Convert.ToString(this.stap.Xk);
                    this.podaciZaStap.txtYi.Text = Convert.ToString(this.stap.Yi);
                    this.podaciZaStap.txtYk.Text = Convert.ToString(this.stap.Yk);
                    this.podaciZaStap.txtMomentInercijeStapa.Text = Convert.ToString(this.stap.I);
                    if (this.podaciZaStap.ShowDialog() == DialogResult.OK)
                    {
                        this.PodesiListuStapova("promeni podatke", this.podaciZaStap);
                        this.Grafik("promeni podatke za stap");
                    }
                    this.podaciZaStap.Dispose();
                }
                else if ((this.numericUpDownRedniBrojStapaZaPromenuPodataka.Maximum >= pomocniInt) || (this.numericUpDownRedniBrojStapZaPodatke.Maximum >= pomocniInt))
                {
                    MessageBox.Show("Nepostoji stap u listi sa rednim brojem: 0!!!", "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Nema stapova u listi!!!", "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                greska = greska + Convert.ToString(ex);
                MessageBox.Show(greska, "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Toggles between two states using the button text. "Proracun" computes, shows results and
        /// locks every input, while "Ponovi unos" clears the results and unlocks them. An empty
        /// list blocks the calculation.
        /// </summary>
        public void btnProracun_Click(object sender, EventArgs e)
        {
            string greska = "POGRESNO UNET PODATAK ZA UPOREDNI MOMENT INERCIJE!!!\r\n\r\n";
            try
            {
                Stap.mIc = Convert.ToDouble(this.txtUporedniMomentInecije.Text);
                if (Stap.mIc <= 0.0)
                {
                    throw new Exception("Ic NESME BITI MANJE ILI JEDNAKO NULA!!!\r\n\r\n");
                }
                if (nizStapova.Count > 0)
                {
                    if (this.btnProracun.Text == "Proracun")
                    {
                        // The button text is passed as Proracun's mode, so it must be read before
                        // it is changed below.
                        this.Proracun(this.btnProracun.Text);
                        this.btnDodajStap.Enabled = false;
                        this.btnObrisiStap.Enabled = false;
                        this.btnPrikaziPodatkeOTrenutnomStapu.Enabled = false;
                        this.btnPromeniPodatkeZaStap.Enabled = false;
                        this.numericUpDownRedniBrojStapaZaPromenuPodataka.Enabled = false;
                        this.numericUpDownRedniBrojStapZaPodatke.Enabled = false;
                        this.txtUporedniMomentInecije.Enabled = false;
                        this.btnProracun.Text = "Ponovi unos";
                    }
                    else
                    {
                        // Here the text is "Ponovi unos", which makes Proracun clear the results
                        // and redraw the plot without the overlay.
                        this.Proracun(this.btnProracun.Text);
                        this.btnDodajStap.Enabled = true;
                        this.btnObrisiStap.Enabled = true;
                        this.btnPrikaziPodatkeOTrenutnomStapu.Enabled = true;
                        this.btnPromeniPodatkeZaStap.Enabled = true;
                        this.numericUpDownRedniBrojStapaZaPromenuPodataka.Enabled = true;
                        this.numericUpDownRedniBrojStapZaPodatke.Enabled = true;
                        this.txtUporedniMomentInecije.Enabled = true;
                        this.btnProracun.Text = "Proracun";
                    }
                }
                else
                {
                    MessageBox.Show("Nemozete sprovesti proracun posto nema stapova u listi!!!", "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                greska = greska + Convert.ToString(ex);
                MessageBox.Show(greska, "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Fills the shared static dialog with the data of the member chosen in the data spinner
        /// (value − 1 as index) and shows it modally; both spinners must still be above 0.
        /// </summary>
        private void btnPrikaziPodatkeOTrenutnomStapu_Click(object sender, EventArgs e)
        {
            int pomocni2 = 0;
            int pomocniInt = 1;
            string greska = "POGRESNO UNET PODATAK ZA UPOREDNI MOMENT INERCIJE!!!\r\n\r\n";
            try
            {
                Stap.mIc = Convert.ToDouble(this.txtUporedniMomentInecije.Text);
                if (Stap.mIc <= 0.0)
                {
                    throw new Exception("Ic NESME BITI MANJE ILI JEDNAKO NULA!!!\r\n\r\n");
                }
                if ((this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value > pomocni2) && (this.numericUpDownRedniBrojStapZaPodatke.Value > pomocni2))
                {
                    int redniBroj = Convert.ToInt32(this.numericUpDownRedniBrojStapZaPodatke.Value - pomocniInt);
                    this.stap = nizStapova[redniBroj] as Stap;
                    Stap.mIc = Convert.ToDouble(this.txtUporedniMomentInecije.Text);
                    decimal broj = this.numericUpDownRedniBrojStapZaPodatke.Value;
                    podaci.txtPodacizaStap.Text = "Stap broj: " + Convert.ToString(broj) + "\r\n";
                    podaci.txtPodacizaStap.Text = podaci.txtPodacizaStap.Text + "Xi = " + Convert.ToString(this.stap.Xi) + " [m]\r\n";
                    podaci.txtPodacizaStap.Text = podaci.txtPodacizaStap.Text + "Yi = " + Convert.ToString(this.stap.Yi) + " [m]\r\n";
                    podaci.txtPodacizaStap.Text = podaci.txtPodacizaStap.Text + "Xk = " + Convert.ToString(this.stap.Xk) + " [m]\r\n";
                    podaci.txtPodacizaStap.Text = podaci.txtPodacizaStap.Text + "Yk = " + Convert.ToString(this.stap.Yk) + " [m]\r\n";
                    podaci.txtPodacizaStap.Text = podaci.txtPodacizaStap.Text + "Istapa = " + Convert.ToString(this.stap.I) + " *I\r\n";
                    podaci.txtPodacizaStap.Text = podaci.txtPodacizaStap.Text + "L = " + Convert.ToString(this.stap.DuzinaStapa()) + " [m]\r\n";
                    podaci.txtPodacizaStap.Text = podaci.txtPodacizaStap.Text + "Lredukovano = " + Convert.ToString(this.stap.DuzinaStapaRedukovana()) + " [m]\r\n";
                    podaci.txtPodacizaStap.Text = podaci.txtPodacizaStap.Text + "Lx = " + Convert.ToString(Math.Abs(this.stap.DuzinaStapaPoXosi())) + " [m]\r\n";
                    podaci.txtPodacizaStap.Text = podaci.txtPodacizaStap.Text + "Ly = " + Convert.ToString(Math.Abs(this.stap.DuzinaStapaPoYosi())) + " [m]";
                    // Puts the caret at the start with nothing selected, so the text is not shown
                    // highlighted when the dialog opens.
                    podaci.txtPodacizaStap.SelectionStart = 0;
                    podaci.txtPodacizaStap.SelectionLength = 0;
                    podaci.ShowDialog();
                }
                else if ((this.numericUpDownRedniBrojStapaZaPromenuPodataka.Maximum >= pomocniInt) || (this.numericUpDownRedniBrojStapZaPodatke.Maximum >= pomocniInt))
                {
                    MessageBox.Show("Nepostoji stap u listi sa rednim brojem: 0!!!", "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Nema stapova u listi!!!", "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                greska = greska + Convert.ToString(ex);
                MessageBox.Show(greska, "Greska!!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Intentionally empty: each button handler parses the box itself when clicked.
        /// </summary>
        private void txtUporedniMomentInecije_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Redraws the frame so that the member chosen in this spinner is drawn red.
        /// </summary>
        private void numericUpDownRedniBrojStapaZaPromenuPodataka_ValueChanged(object sender, EventArgs e)
        {
            this.Grafik("redni broj stapa");
        }

        /// <summary>
        /// "Prikazi podatke za stap" reads this spinner when clicked, so a change needs nothing.
        /// </summary>
        private void numericUpDownRedniBrojStapZaPodatke_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Raw text of the Ic box, with no parsing; Stap.mIc changes only when a button handler
        /// parses this text.
        /// </summary>
        public string Ic
        {
            get
            {
                return this.txtUporedniMomentInecije.Text;
            }
            set
            {
                this.txtUporedniMomentInecije.Text = value;
            }
        }

        /// <summary>
        /// Write-only; sets both spinners' Maximum at once. It must be set before a Value above the
        /// old Maximum is assigned, or NumericUpDown throws.
        /// </summary>
        public int MaximumBrojaca
        {
            set
            {
                this.numericUpDownRedniBrojStapaZaPromenuPodataka.Maximum = value;
                this.numericUpDownRedniBrojStapZaPodatke.Maximum = value;
            }
        }

        /// <summary>
        /// Works only on the change spinner. Setting it fires ValueChanged and so redraws the plot,
        /// and a value above Maximum throws ArgumentOutOfRangeException.
        /// </summary>
        public int RedniBrojStapa
        {
            get
            {
                return Convert.ToInt32(this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value);
            }
            set
            {
                this.numericUpDownRedniBrojStapaZaPromenuPodataka.Value = value;
            }
        }

        /// <summary>
        /// Write-only counterpart of the Ic setter; it also stores raw text without parsing it.
        /// </summary>
        public string UporedniMomentInercije
        {
            set
            {
                this.txtUporedniMomentInecije.Text = value;
            }
        }
    }
}
