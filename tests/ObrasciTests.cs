/*
 * Drives the real windows the way a user would: each test clicks a button or menu item of the
 * input form, and the Action<Form> answers passed along fill in or close the dialogs that open.
 * The returned list holds a "caption: text" line for each dialog shown. Results are read back from
 * the static list nizStapova, the report text box, the graph settings, saved files and captured
 * graph images. Every Dodaj and UnesiStap call gives fields in the dialog's order xi, xk, yi, yk,
 * i, while Stap stores them as Xi, Yi, Xk, Yk.
 */
namespace ElasticnoTeziste.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Every job of the running program, through its windows as GlavniObrazac joins them.
    /// </summary>
    public class ObrasciTests
    {
        /// <summary>
        /// Starts each test from an empty list. The first call also starts the windows, whose
        /// static members must be made on their own thread.
        /// </summary>
        public ObrasciTests()
        {
            // xUnit creates a new instance for each test, so this runs once before every test.
            Prozori.Pocetak();
        }

        private static Stap Clan(int indeks)
        {
            // The index is zero-based, while Prozori.Izaberi and the messages count members from
            // 1. The cast is needed because the list hands out untyped elements.
            return (Stap)PodaciZaProracunObrazac.nizStapova[indeks];
        }

        private static List<string> Klik(string dugme, params Action<Form>[] odgovori)
        {
            // Clicks the named button of the input form and answers the dialogs it opens with the
            // given actions. The result holds one "caption: text" line per dialog, which is what
            // the asserts compare.
            return Prozori.UzDijaloge(() => Prozori.Kontrola<Button>(Prozori.Podaci, dugme).PerformClick(), odgovori);
        }

        /// <summary>
        /// Used where only the message matters: it closes the box with OK, and the caller checks
        /// the returned text.
        /// </summary>
        private static readonly Action<Form> uRedu = Prozori.Odgovor(DialogResult.OK);

        /// <summary>
        /// Clicks the menu item named by the path of item texts, such as "Datoteka" then
        /// "Snimi...", and answers the dialogs with odgovor.
        /// </summary>
        private static List<string> Meni(Action<Form> odgovor, params string[] putanja)
        {
            return Prozori.UzDijaloge(() => Prozori.Meni(putanja).PerformClick(), odgovor);
        }

        /// <summary>
        /// Builds three members with I = 1 forming a portal: a column (0,0)-(0,4), a beam
        /// (0,4)-(6,4) and a column (6,4)-(6,0), with lengths 4, 6 and 4.
        /// </summary>
        private static void Portal()
        {
            Prozori.Dodaj("0", "0", "0", "4", "1");
            Prozori.Dodaj("0", "6", "4", "4", "1");
            Prozori.Dodaj("6", "6", "4", "0", "1");
        }

        private static string Putanja(string ime)
        {
            string putanja = Path.Combine(Path.GetTempPath(), "elasticno-teziste-" + ime);
            // Removes a leftover from an earlier run so that a test reading the file sees only
            // what it wrote. File.Delete does nothing when the file is missing.
            File.Delete(putanja);
            return putanja;
        }

        [Fact]
        public void DodajStapUpisujePodatkeIzDijaloga()
        {
            // In field order xi, xk, yi, yk, i, this gives the member (1,2)-(7,5) with I = 3.
            List<string> dijalozi = Prozori.Dodaj("1", "7", "2", "5", "3");
            // A second Add dialog closed with Otkazi must add nothing, which Assert.Single below
            // checks.
            Klik("btnDodajStap", f => ((StapObrazac)f).CancelButton.PerformClick());

            // Only the member dialog was shown, with no error box after OK.
            Assert.Equal(new[] { "Podaci za stap: " }, dijalozi);
            Assert.Single(PodaciZaProracunObrazac.nizStapova);
            Stap s = Clan(0);
            Assert.Equal(new[] { 1.0, 2.0, 7.0, 5.0, 3.0 }, new[] { s.Xi, s.Yi, s.Xk, s.Yk, s.I });
        }

        [Fact]
        public void PromeniPodatkeMenjaIzabraniStap()
        {
            Prozori.Dodaj("0", "0", "0", "4", "1");
            Prozori.Dodaj("0", "6", "4", "4", "1");
            // Numbers count from 1, so this selects the second member, (0,4)-(6,4).
            Prozori.Izaberi(2);
            string xk = null;
            Klik("btnPromeniPodatkeZaStap", f =>
            {
                // The dialog opens filled with the selected member's data, so its Xk reads 6.
                xk = ((StapObrazac)f).txtXk.Text;
                Prozori.UnesiStap("0", "6", "4", "5", "2")(f);
            });

            Assert.Equal("6", xk);
            // The first member keeps Yk = 4, so only the selected member changed.
            Assert.Equal(4.0, Clan(0).Yk);
            Assert.Equal(new[] { 5.0, 2.0 }, new[] { Clan(1).Yk, Clan(1).I });
        }

        [Fact]
        public void ObrisiStapBriseIzabraniPosleDa()
        {
            Portal();
            Prozori.Izaberi(2);
            List<string> pitanja = Klik("btnObrisiStap", Prozori.Odgovor(DialogResult.Yes));

            Assert.Equal("Brisanje stapa iz liste!!!: Da li zelite da obrisete stap iz liste broj: 2 ?", pitanja[0]);
            Assert.Equal(2, PodaciZaProracunObrazac.nizStapova.Count);
            // Yk values of 4 and 0 belong to the first and third members, so the middle beam was
            // the one removed.
            Assert.Equal(new[] { 4.0, 0.0 }, new[] { Clan(0).Yk, Clan(1).Yk });
            // The selection number stays at 2 and now points at the former third member.
            Assert.Equal(2, Prozori.Podaci.RedniBrojStapa);
        }

        [Fact]
        public void PrikaziPodatkeZaStapPokazujeIzabraniStapViseputa()
        {
            // Member (0,0)-(3,4) with I = 2 gives L = 5, Lredukovano = 5·Ic/2 = 2.5 with Ic = 1,
            // Lx = 3 and Ly = 4.
            Prozori.Dodaj("0", "3", "0", "4", "2");
            Prozori.Izaberi(1);
            List<string> tekstovi = new List<string>();
            Action<Form> procitaj = f =>
            {
                tekstovi.Add(((PrikaziPodatkeZaStapObrazac)f).txtPodacizaStap.Text);
                ((Form)f).AcceptButton.PerformClick();
            };
            Klik("btnPrikaziPodatkeOTrenutnomStapu", procitaj);
            // The second showing reuses the hidden static instance and must still open and carry
            // the member's text.
            Klik("btnPrikaziPodatkeOTrenutnomStapu", procitaj);

            Assert.Equal(2, tekstovi.Count);
            Assert.Contains("L = 5 [m]\r\nLredukovano = 2.5 [m]\r\nLx = 3 [m]\r\nLy = 4 [m]", tekstovi[1]);
        }

        [Fact]
        public void ProracunPiseIzvestajAPonoviUnosGaBrise()
        {
            Portal();
            // The first click runs the calculation and switches the button to "Ponovi unos"; the
            // second click clears the report and returns to input.
            Klik("btnProracun");
            string izvestaj = GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text;
            // Adding members is locked while results are shown.
            bool dodajPosleProracuna = Prozori.Kontrola<Button>(Prozori.Podaci, "btnDodajStap").Enabled;
            Klik("btnProracun");

            // G = 4 + 6 + 4 = 14 with I = Ic = 1. a = 3 is the length-weighted mean x, (4·0 + 6·3
            // + 4·6)/14 = 42/14. Ty = 90 matches x measured from x = 3: 4·9 + 18 + 4·9.
            Assert.Contains("G = Suma[Lredukovano] = 14\r\n", izvestaj);
            Assert.Contains("a = SY/G = 3 [m]\r\n", izvestaj);
            Assert.Contains("Ty = Integral[(x^2)*(Ic/Iik)]ds = 90\r\n", izvestaj);
            Assert.Contains("Stap broj: 3\r\nXi = 6 [m]", izvestaj);
            Assert.False(dodajPosleProracuna);
            Assert.Equal("", GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text);
            Assert.Equal("Proracun", Prozori.Podaci.btnProracun.Text);
        }

        [Fact]
        public void SnimiIOtvoriVracajuStapoveIcIPodesavanjaGrafika()
        {
            // Ic is set to 2 so that the saved file and Stap.mIc can show it came back.
            Prozori.Podaci.Ic = "2";
            Prozori.Dodaj("0", "0", "0", "4", "1");
            Prozori.Dodaj("0", "6", "4", "4", "3");
            Prozori.Radi(() =>
            {
                // Each setter also raises ValueChanged, so the graph is redrawn along the way.
                GlavniObrazac.grafikObrazac.KorekcijaRazmere = 20;
                GlavniObrazac.grafikObrazac.PomeranjePoX = 40;
                GlavniObrazac.grafikObrazac.PomeranjePoY = 60;
            });
            string putanja = Putanja("snimi.et");
            // With a path already set, Snimi writes straight to it without a file dialog, as
            // SnimiKaoBiraFajlKojiSnimiPosleKoristi shows.
            GlavniObrazac.putanjaDoFajla = putanja;
            Meni(uRedu, "Datoteka", "Snimi...");

            // After the first line come the zoom and the X and Y shifts. Each member then takes
            // six lines, Xi, Yi, Xk, Yk and I, followed by a 2 that equals the Ic set above.
            Assert.Equal(new[] { "2", "20", "40", "60", "0", "0", "0", "4", "1", "2", "0", "4", "6", "4", "3", "2" }, File.ReadAllLines(putanja));

            // Prozori.Datoteka answers the open dialog with this path. It being the only dialog
            // means the load raised no error.
            List<string> dijalozi = Meni(Prozori.Datoteka(putanja), "Datoteka", "Otvori...");

            Assert.Single(dijalozi);
            Assert.Equal(2, PodaciZaProracunObrazac.nizStapova.Count);
            Assert.Equal(new[] { 6.0, 3.0 }, new[] { Clan(1).Xk, Clan(1).I });
            Assert.Equal("2", Prozori.Podaci.Ic);
            // Loading also sets the shared Stap.mIc, not just the text box.
            Assert.Equal(2.0, Stap.mIc);
            Assert.Equal(new[] { 20.0, 40.0, 60.0 }, new[] { GlavniObrazac.grafikObrazac.KorekcijaRazmere, GlavniObrazac.grafikObrazac.PomeranjePoX, GlavniObrazac.grafikObrazac.PomeranjePoY });
            // After opening, the main window's caption is the file path.
            Assert.Equal(putanja, Prozori.Glavni.Text);
        }

        [Fact]
        public void SnimiKaoBiraFajlKojiSnimiPosleKoristi()
        {
            Prozori.Dodaj("0", "0", "0", "4", "1");
            string putanja = Putanja("snimi-kao.et");
            // With no path set yet, Snimi asks for a file and keeps the chosen path for later
            // saves.
            Meni(Prozori.Datoteka(putanja), "Datoteka", "Snimi...");
            Prozori.Dodaj("0", "6", "4", "4", "1");
            List<string> dijalozi = Meni(uRedu, "Datoteka", "Snimi...");

            // The second Snimi writes to the kept path without any dialog.
            Assert.Empty(dijalozi);
            Assert.Equal(putanja, GlavniObrazac.putanjaDoFajla);
            // The first line reads 2, matching the two members, so the save made after the second
            // Dodaj reached this file.
            Assert.Equal("2", File.ReadAllLines(putanja)[0]);
        }

        [Fact]
        public void NeotvorenFajlSeNeSnimaBezPitanja()
        {
            Prozori.Dodaj("0", "0", "0", "4", "1");
            string putanja = Putanja("neotvoren.et");
            // This content cannot be loaded.
            File.WriteAllText(putanja, "x\n");
            Meni(Prozori.Datoteka(putanja), "Datoteka", "Otvori...");
            string drugi = Putanja("drugi.et");
            // After the failed open, Snimi still asks for a file, so the bad path was not kept.
            Meni(Prozori.Datoteka(drugi), "Datoteka", "Snimi...");

            // The file that failed to open stays exactly as written.
            Assert.Equal("x\n", File.ReadAllText(putanja));
            Assert.Equal("1", File.ReadAllLines(drugi)[0]);
        }

        [Fact]
        public void SnimiRezultateTrazeProracunPaPisuIzvestaj()
        {
            Portal();
            // Before any calculation, this only shows a request to run it first. The last path
            // item picks the .txt or .doc entry.
            List<string> pre = Meni(uRedu, "Datoteka", "Snimi rezultate proracuna", "*.txt");
            Klik("btnProracun");
            string putanja = Putanja("rezultati.doc");
            Meni(Prozori.Datoteka(putanja), "Datoteka", "Snimi rezultate proracuna", "*.doc");

            Assert.Equal("Zahtev pre snimanja rezultata!: Pre nego sto zelite da snimite rezultate proracuna morate sprovesti proracun!", pre[0]);
            // The saved file is the report plus one line break. The file's line breaks are made
            // CRLF before comparing.
            Assert.Equal(GlavniObrazac.rezultatiObrazac.txtRezultatiProracuna.Text + "\r\n", File.ReadAllText(putanja).Replace("\r\n", "\n").Replace("\n", "\r\n"));
        }

        [Fact]
        public void IzlazPitaINeZatvaraPosleNe()
        {
            // Answering No keeps the main window open.
            List<string> pitanja = Meni(Prozori.Odgovor(DialogResult.No), "Datoteka", "Izlaz");

            Assert.Equal("Izlaz: Da li zelite da izadjete iz aplikacije?", pitanja[0]);
            Assert.True(Prozori.Glavni.Visible);
        }

        [Fact]
        public void OProgramuPokazujeOpis()
        {
            Assert.Equal("O programu: PRORACUN ELASTICNOG TEZISTA ZADATIH STAPOVA.", Meni(uRedu, "Pomoc", "O programu...")[0]);
        }

        [Fact]
        public void StandardniRasporedVracaProzoreNaMesto()
        {
            Prozori.Radi(() =>
            {
                // Moves two windows out of place first, so the menu item has something to restore.
                GlavniObrazac.grafikObrazac.Left = 0;
                GlavniObrazac.podaciObrazac.Top = 300;
            });
            Meni(uRedu, "Pomoc", "Podesi standardni raspored prozora");

            // In the standard layout, the graph starts at Sirina, the input form is at the top,
            // and the report starts at Visina.
            Assert.Equal(GlavniObrazac.Sirina, GlavniObrazac.grafikObrazac.Left);
            Assert.Equal(0, GlavniObrazac.podaciObrazac.Top);
            Assert.Equal(GlavniObrazac.Visina, GlavniObrazac.rezultatiObrazac.Top);
        }

        [Fact]
        public void GrafikCrtaIzabraniStapCrvenoITezistePosleProracuna()
        {
            Portal();
            // Number 0 selects nothing, so the first image has no red at all.
            Prozori.Izaberi(0);
            int bezIzbora = Prozori.CrveniPikseli(Prozori.Slika());
            Prozori.Izaberi(2);
            int izabran = Prozori.CrveniPikseli(Prozori.Slika());
            Prozori.Izaberi(0);
            // The calculation runs with nothing selected, so any red afterwards comes from what
            // the calculation draws.
            Klik("btnProracun");
            System.Drawing.Bitmap proracun = Prozori.Slika();
            // Setting the shift redraws through ValueChanged alone; no other call is made before
            // the next image.
            Prozori.Radi(() => GlavniObrazac.grafikObrazac.PomeranjePoX = 30);
            System.Drawing.Bitmap pomereno = Prozori.Slika();

            Assert.Equal(0, bezIzbora);
            Assert.True(izabran > 0);
            Assert.True(Prozori.CrveniPikseli(pomereno) > 0);
            // With the origin moved from 50 to 30 percent of the width, the pixel 30 below the
            // centre differs between the two images.
            Assert.NotEqual(proracun.GetPixel(proracun.Width / 2, proracun.Height / 2 + 30), pomereno.GetPixel(pomereno.Width / 2, pomereno.Height / 2 + 30));
        }
        /// <summary>
        /// The three cases are zero length from (1,2)-(1,2), zero I, and a non-number Xk; each must
        /// leave the list empty.
        /// </summary>
        [Theory]
        [InlineData("1", "1", "2", "2", "1", "DUZINA STAPA NESME BITI MANJA ILI JEDNAKA NULI.")]
        [InlineData("0", "0", "0", "4", "0", "MOMENT INERCIJE STAPA NESME BITI MANJI ILI JEDNAK NULI.")]
        [InlineData("0", "x", "0", "4", "1", "System.FormatException")]
        public void NeispravanStapSeNeDodaje(string xi, string xk, string yi, string yk, string i, string poruka)
        {
            List<string> dijalozi = Prozori.Dodaj(xi, xk, yi, yk, i);

            // The first entry is the member dialog and the second is the error box, whose text
            // gives the exception type after a fixed heading.
            Assert.StartsWith("Greska!!!: POGRESNO UNETI PODACI ZA PRORACUN!!!\r\n\r\nSystem.", dijalozi[1]);
            Assert.Contains(poruka, dijalozi[1]);
            Assert.Empty(PodaciZaProracunObrazac.nizStapova);
        }

        [Fact]
        public void PromenaNaNultuDuzinuOstavljaStap()
        {
            Prozori.Dodaj("0", "0", "0", "4", "1");
            Prozori.Izaberi(1);
            // (2,3)-(2,3) has zero length, so the change is refused and the member keeps
            // (0,0)-(0,4).
            List<string> dijalozi = Klik("btnPromeniPodatkeZaStap", Prozori.UnesiStap("2", "2", "3", "3", "1"));

            Assert.Contains("DUZINA STAPA NESME BITI MANJA ILI JEDNAKA NULI!!!", dijalozi[1]);
            Assert.Equal(new[] { 0.0, 4.0 }, new[] { Clan(0).Xk, Clan(0).Yk });
        }

        [Fact]
        public void IcMoraBitiPozitivanBrojPreSvakogPosla()
        {
            Prozori.Podaci.Ic = "0";
            // Ic = 0 is refused before the member dialog opens, so only one message appears.
            List<string> nula = Klik("btnDodajStap");
            Prozori.Podaci.Ic = "x";
            // A non-number Ic stops the calculation with a FormatException message.
            List<string> tekst = Klik("btnProracun");

            Assert.Single(nula);
            Assert.Contains("Ic NESME BITI MANJE ILI JEDNAKO NULA!!!", nula[0]);
            Assert.Contains("System.FormatException", tekst[0]);
            Assert.Empty(PodaciZaProracunObrazac.nizStapova);
        }

        [Fact]
        public void PosaoBezIzabranogStapaIliBezStapovaSeOdbija()
        {
            // With no members yet, both deleting and calculating are refused.
            List<string> prazno = Klik("btnObrisiStap");
            List<string> proracun = Klik("btnProracun");
            Prozori.Dodaj("0", "0", "0", "4", "1");
            Prozori.Izaberi(0);
            // Number 0 means nothing is selected, so the change is refused without opening the
            // dialog.
            List<string> nula = Klik("btnPromeniPodatkeZaStap");

            Assert.Equal("Greska!!!: Nema stapova u listi!!!", prazno[0]);
            Assert.Equal("Greska!!!: Nemozete sprovesti proracun posto nema stapova u listi!!!", proracun[0]);
            Assert.Equal(new[] { "Greska!!!: Nepostoji stap u listi sa rednim brojem: 0!!!" }, nula);
        }

        /// <summary>
        /// Both files fail to load and must leave no members and the graph at its defaults of 10,
        /// 50 and 50. The first is laid out like a save with 2 on its first line but holds only one
        /// six-line member record. The second has 500 where the zoom goes, above the control's
        /// maximum of 100.
        /// </summary>
        [Theory]
        [InlineData("2\n20\n40\n60\n0\n0\n0\n4\n1\n1\n", "Greska pri ucitavanju fajla!!!: POGRESNE VREDNOSTI U FAJLU")]
        [InlineData("1\n500\n50\n50\n0\n0\n0\n4\n1\n1\n", "Greska pri ucitavanju podataka iz fajla!!!: FAJL KOJI NIJE OTVOREN!!!")]
        public void NeispravanFajlNeOstavljaStapoveNiPodesavanja(string sadrzaj, string poruka)
        {
            string putanja = Putanja("neispravan.et");
            File.WriteAllText(putanja, sadrzaj);
            List<string> dijalozi = Meni(Prozori.Datoteka(putanja), "Datoteka", "Otvori...");

            // dijalozi[0] is the open-file dialog, and the error box follows it.
            Assert.StartsWith(poruka, dijalozi[1]);
            Assert.Empty(PodaciZaProracunObrazac.nizStapova);
            Assert.Equal(new[] { 10.0, 50.0, 50.0 }, new[] { GlavniObrazac.grafikObrazac.KorekcijaRazmere, GlavniObrazac.grafikObrazac.PomeranjePoX, GlavniObrazac.grafikObrazac.PomeranjePoY });
        }
    }
}
