[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ElasticnoTeziste.Tests
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Runs the program's windows for the tests on one thread of their own: the main window is
    /// shown once, as the start shows it, and every test acts on its static child windows.
    /// </summary>
    public static class Prozori
    {
        public static GlavniObrazac Glavni;

        static Prozori()
        {
            // The windows' thread runs the main window as the start does, and reads no static
            // member of this class, which is still being initialised while it starts.
            GlavniObrazac glavni = null;
            ManualResetEventSlim spreman = new ManualResetEventSlim();
            Thread nit = new Thread(() =>
            {
                glavni = new GlavniObrazac();
                glavni.WindowState = FormWindowState.Normal;
                glavni.Size = new Size(640, 480);
                glavni.Shown += (s, e) => spreman.Set();
                Application.Run(glavni);
            });
            nit.IsBackground = true;
            nit.SetApartmentState(ApartmentState.STA);
            nit.Start();
            spreman.Wait();
            Glavni = glavni;
        }

        public static PodaciZaProracunObrazac Podaci
        {
            get { return GlavniObrazac.podaciObrazac; }
        }

        /// <summary>Runs the action on the windows' thread and hands back its exception.</summary>
        public static void Radi(Action posao)
        {
            Exception greska = null;
            ManualResetEventSlim gotovo = new ManualResetEventSlim();
            Glavni.BeginInvoke((Action)(() =>
            {
                try { posao(); Application.DoEvents(); }
                catch (Exception e) { greska = e; }
                finally { gotovo.Set(); }
            }));
            if (!gotovo.Wait(TimeSpan.FromSeconds(30))) throw new TimeoutException("Prozor je ostao otvoren.");
            if (greska != null) throw new Exception(greska.Message, greska);
        }

        /// <summary>Puts the program back to an empty member list, Ic 1 and the drawing defaults.</summary>
        public static void Pocetak()
        {
            Radi(() =>
            {
                if (Podaci.btnProracun.Text == "Ponovi unos") Podaci.btnProracun.PerformClick();
                PodaciZaProracunObrazac.nizStapova.Clear();
                Podaci.MaximumBrojaca = 0;
                Podaci.Ic = "1.0";
                Stap.mIc = 1.0;
                GlavniObrazac.putanjaDoFajla = "";
                Glavni.Text = "Elasticno teziste";
                GlavniObrazac.grafikObrazac.KorekcijaRazmere = 10;
                GlavniObrazac.grafikObrazac.PomeranjePoX = 50;
                GlavniObrazac.grafikObrazac.PomeranjePoY = 50;
            });
        }

        public static T Kontrola<T>(Form obrazac, string ime) where T : Control
        {
            return (T)obrazac.Controls.Find(ime, true)[0];
        }

        /// <summary>
        /// Runs the action; each modal window it opens goes in turn to the next answer, which
        /// closes it. Returns "caption: text" of every window that opened.
        /// </summary>
        public static List<string> UzDijaloge(Action radnja, params Action<Form>[] odgovori)
        {
            List<string> prikazani = new List<string>();
            List<Form> odgovoreni = new List<Form>();
            Radi(() =>
            {
                System.Windows.Forms.Timer sat = new System.Windows.Forms.Timer();
                sat.Interval = 50;
                sat.Tick += (s, e) =>
                {
                    foreach (Form f in new ArrayList(Application.OpenForms))
                    {
                        if (!f.Modal || !f.Visible || odgovoreni.Contains(f)) continue;
                        odgovoreni.Add(f);
                        FieldInfo tekst = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        prikazani.Add(f.Text + ": " + (tekst != null ? tekst.GetValue(f) : ""));
                        if (prikazani.Count <= odgovori.Length) odgovori[prikazani.Count - 1](f);
                        else f.DialogResult = DialogResult.Cancel;
                    }
                };
                sat.Start();
                try { radnja(); }
                finally { sat.Stop(); sat.Dispose(); }
            });
            return prikazani;
        }

        public static Action<Form> Odgovor(DialogResult rezultat)
        {
            return f => f.DialogResult = rezultat;
        }

        /// <summary>Fills a file dialog's name box with the path and presses its Open or Save button.</summary>
        public static Action<Form> Datoteka(string putanja)
        {
            return f =>
            {
                foreach (Control c in f.Controls)
                {
                    ComboBox ime = c as ComboBox;
                    if (ime != null && c.GetType() == typeof(ComboBox) && ime.DropDownStyle == ComboBoxStyle.DropDown) ime.Text = putanja;
                }
                foreach (Control c in f.Controls)
                {
                    if (c is Button && (c.Text == "Open" || c.Text == "Save")) ((Button)c).PerformClick();
                }
            };
        }

        /// <summary>Fills the member dialog in its X, X, Y, Y, I order and presses OK.</summary>
        public static Action<Form> UnesiStap(string xi, string xk, string yi, string yk, string i)
        {
            return f =>
            {
                StapObrazac d = (StapObrazac)f;
                d.txtXi.Text = xi;
                d.txtXk.Text = xk;
                d.txtYi.Text = yi;
                d.txtYk.Text = yk;
                d.txtMomentInercijeStapa.Text = i;
                d.AcceptButton.PerformClick();
            };
        }

        /// <summary>"Dodaj stap" with the new member put after the last one.</summary>
        public static List<string> Dodaj(string xi, string xk, string yi, string yk, string i)
        {
            Radi(() => Podaci.RedniBrojStapa = PodaciZaProracunObrazac.nizStapova.Count);
            return UzDijaloge(() => Kontrola<Button>(Podaci, "btnDodajStap").PerformClick(), UnesiStap(xi, xk, yi, yk, i));
        }

        public static void Izaberi(int redniBroj)
        {
            Radi(() =>
            {
                Podaci.RedniBrojStapa = redniBroj;
                Kontrola<NumericUpDown>(Podaci, "numericUpDownRedniBrojStapZaPodatke").Value = redniBroj;
            });
        }

        public static ToolStripMenuItem Meni(params string[] putanja)
        {
            ToolStripItemCollection stavke = Glavni.MainMenuStrip.Items;
            ToolStripMenuItem stavka = null;
            foreach (string tekst in putanja)
            {
                foreach (ToolStripItem s in stavke) if (s.Text == tekst) stavka = (ToolStripMenuItem)s;
                stavke = stavka.DropDownItems;
            }
            return stavka;
        }

        /// <summary>What the drawing window shows on the screen.</summary>
        public static Bitmap Slika()
        {
            Bitmap slika = null;
            Radi(() =>
            {
                Form g = GlavniObrazac.grafikObrazac;
                Rectangle r = Rectangle.Intersect(Screen.PrimaryScreen.Bounds, g.RectangleToScreen(new Rectangle(0, 0, g.ClientSize.Width, g.ClientSize.Height - 40)));
                slika = new Bitmap(r.Width, r.Height);
                using (Graphics dc = Graphics.FromImage(slika)) dc.CopyFromScreen(r.Location, Point.Empty, r.Size);
            });
            return slika;
        }

        public static int CrveniPikseli(Bitmap slika)
        {
            int broj = 0;
            for (int x = 0; x < slika.Width; x++)
                for (int y = 0; y < slika.Height; y++)
                {
                    Color c = slika.GetPixel(x, y);
                    if (c.R > 200 && c.G < 80 && c.B < 80) broj++;
                }
            return broj;
        }
    }
}
