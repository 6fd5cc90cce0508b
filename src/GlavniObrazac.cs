/*
 * Runs the main MDI window, which hosts three shared child forms for data entry, results and the
 * graph, and keeps them in a fixed layout. The layout is applied on load, on every resize and from
 * a menu item. The window reads and writes the .et data file: a bar count line, three graph
 * setting lines, then six lines per bar. Loaded text goes to the data form as one block, and saved
 * data comes from the data form's static bar list. Results are saved by copying the results text
 * box to a chosen file, and closing the window asks for confirmation.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace ElasticnoTeziste
{
	/// <summary>
	/// Summary description for GlavniObrazac.
	/// </summary>
	public class GlavniObrazac : System.Windows.Forms.Form
	{
		#region PODESAVANJE_PRIVATNIH_VARIJABLI
		/// <summary>
		/// The fields with the 1 suffix make up the menu shown in menuStripGlavniMeni, and their
		/// Click events are wired to the handlers below.
		/// </summary>
		private System.Windows.Forms.MenuStrip menuStripGlavniMeni;
		private System.Windows.Forms.ToolStripMenuItem datotekaToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem otvoriToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem snimiToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem snimiKaoToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem snimiRezultateProracunaToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem izlazToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem oProgramuToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem podesiStndardniRasporedProzoraToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem txtToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem docToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem xlsToolStripMenuItem1;


		// GLOBALNE VARIJABLE
		public static int brojStapova = 0;
		/// <summary>
		/// Pixel sizes used by PodesiRasporedObrazaca: the data form is sirina wide and visina
		/// high, and the results form shares the same width.
		/// </summary>
		private static int visina = 229;
		private static int sirina = 496;
		/// <summary>
		/// Created once when the class is first used and shared through static fields;
		/// GlavniObrazac_Load makes them MDI children of this window.
		/// </summary>
		public static PodaciZaProracunObrazac podaciObrazac = new PodaciZaProracunObrazac();
		public static RezultatiProracunaObrazac rezultatiObrazac = new RezultatiProracunaObrazac();
		public static GrafikProracunaObrazac grafikObrazac = new GrafikProracunaObrazac();
		private Stap tempStap;
		/// <summary>
		/// Current .et path, where an empty string means no file yet, so Snimi falls back to Snimi
		/// kao. After a successful open or save-as it is also the window title.
		/// </summary>
		public static string putanjaDoFajla = "";

		private System.Windows.Forms.ToolStripMenuItem datotekaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem otvoriToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem snimiToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem snimikaoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem snimirezultateproracunaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem txtToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem docToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem xlsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem izlazToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem prozoriToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem standardnirasporedobrazacaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem oprogramuToolStripMenuItem;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		#region OPSTE_METODE
		// OPSTE METODE
		public GlavniObrazac()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Windows Forms and its common file dialogs need a single-threaded apartment on the UI
		/// thread.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new GlavniObrazac());
		}

		/// <summary>
		/// Puts the data form top left, the results form below it filling the remaining height, and
		/// the graph to the right at full height. For example, with a 1000x700 client area and a 24
		/// px menu, visinaMenija is 29, so results height is 700-29-229=442, graph width is
		/// 1000-5-496=499 and graph height is 671.
		/// </summary>
		public void PodesiRasporedObrazaca()
		{
			// The sizes and positions set below replace the tiled ones.
			LayoutMdi(MdiLayout.TileVertical);
			int visinaMenija = menuStripGlavniMeni.Height +5;
			podaciObrazac.Width = Sirina;
			podaciObrazac.Height = Visina;
			rezultatiObrazac.Width = Sirina;
			rezultatiObrazac.Height = (this.ClientRectangle.Height - visinaMenija) -  Visina;
			grafikObrazac.Width  = (this.ClientRectangle.Width - 5) - Sirina;
			grafikObrazac.Height = this.ClientRectangle.Height - visinaMenija;
			podaciObrazac.Top = 0;
			podaciObrazac.Left = 0;
			rezultatiObrazac.Top = Visina;
			rezultatiObrazac.Left = 0;
			grafikObrazac.Top = 0;
			grafikObrazac.Left = Sirina;
			podaciObrazac.Focus();
		}

		/// <summary>
		/// Writes the results text box content as plain text whatever extension is chosen. Only the
		/// dialog filter differs between txt, doc and xls.
		/// </summary>
		public void SnimiRezultateProracuna(string nastavak, ArrayList nizStapova)
		{
			// 1. provera da li je prosledjen pravi nastavak fajlovi
			if(nastavak == "txt")
			{
				// A dialog filter is a description and a pattern separated by a bar; any unmatched
				// value is passed to Filter unchanged.
				nastavak = "(*.txt)|*.txt";
			}
			if(nastavak == "doc")
			{
				nastavak = "(*.doc)|*.doc";
			}
			if(nastavak == "xls")
			{
				nastavak = "(*.xls)|*.xls";
			}
			string greska;
			try
			{
				// The Filter setter throws ArgumentException on a malformed filter, which the
				// catch below reports.
				saveFileDialog1.Filter = nastavak;
				saveFileDialog1.FileName = "Rezultati proracuna za elasticno teziste";
				if(saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// The default StreamWriter constructor overwrites an existing file instead of
					// appending.
					StreamWriter sw = new StreamWriter(saveFileDialog1.FileName);
					sw.WriteLine(rezultatiObrazac.txtRezultatiProracuna.Text);
					sw.Flush();
					sw.Close();
				}
			}
			catch(Exception e)
			{
				// Convert.ToString of the exception includes its type, message and stack trace.
				greska = "U FAJL NISU SNIMLJENI REZULTATI PRORACUNA KOREKTNO!!!\r\n\r\n";
				greska += Convert.ToString(e);
				MessageBox.Show(greska, "Greska pri snimanju rezultata proracuna u fajl!!!");
			}
		}

		/// <summary>
		/// Read-only accessors for the layout constants, so the sizes cannot be changed from
		/// outside.
		/// </summary>
		public static int Sirina
		{
			get
			{
				return sirina;
			}
		}

		public static int Visina
		{
			get
			{
				return visina;
			}
		}
		#endregion
		#region CISCENJE RESURSA
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, the only case where managed
			// components are released here.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.datotekaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.otvoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.snimiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.snimikaoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.snimirezultateproracunaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.txtToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.docToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.xlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.izlazToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.prozoriToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.standardnirasporedobrazacaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.oprogramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.menuStripGlavniMeni = new System.Windows.Forms.MenuStrip();
			this.datotekaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.otvoriToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.snimiToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.snimiKaoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.snimiRezultateProracunaToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.txtToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.docToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.xlsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.izlazToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pomocToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.oProgramuToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.podesiStndardniRasporedProzoraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStripGlavniMeni.SuspendLayout();
			this.SuspendLayout();
			// 
			// datotekaToolStripMenuItem
			// 
			this.datotekaToolStripMenuItem.Name = "datotekaToolStripMenuItem";
			this.datotekaToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			this.datotekaToolStripMenuItem.Text = "&Datoteka";
			// 
			// otvoriToolStripMenuItem
			// 
			this.otvoriToolStripMenuItem.Name = "otvoriToolStripMenuItem";
			this.otvoriToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// snimirezultateproracunaToolStripMenuItem
			// 
			this.snimirezultateproracunaToolStripMenuItem.Name = "snimirezultateproracunaToolStripMenuItem";
			this.snimirezultateproracunaToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			this.snimirezultateproracunaToolStripMenuItem.Text = "Snimi rezultate proracuna";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 6);
			// 
			// izlazToolStripMenuItem
			// 
			this.izlazToolStripMenuItem.Name = "izlazToolStripMenuItem";
			this.izlazToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// prozoriToolStripMenuItem
			// 
			this.prozoriToolStripMenuItem.Name = "prozoriToolStripMenuItem";
			this.prozoriToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// standardnirasporedobrazacaToolStripMenuItem
			// 
			this.standardnirasporedobrazacaToolStripMenuItem.Name = "standardnirasporedobrazacaToolStripMenuItem";
			this.standardnirasporedobrazacaToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// pomocToolStripMenuItem
			// 
			this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
			this.pomocToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// oprogramuToolStripMenuItem
			// 
			this.oprogramuToolStripMenuItem.Name = "oprogramuToolStripMenuItem";
			this.oprogramuToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
			// 
			// menuStripGlavniMeni
			// 
			this.menuStripGlavniMeni.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.datotekaToolStripMenuItem1,
            this.pomocToolStripMenuItem1});
			this.menuStripGlavniMeni.Location = new System.Drawing.Point(0, 0);
			this.menuStripGlavniMeni.Name = "menuStripGlavniMeni";
			this.menuStripGlavniMeni.Size = new System.Drawing.Size(507, 24);
			this.menuStripGlavniMeni.TabIndex = 1;
			this.menuStripGlavniMeni.Text = "menuStrip1";
			// 
			// datotekaToolStripMenuItem1
			// 
			this.datotekaToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.otvoriToolStripMenuItem1,
            this.snimiToolStripMenuItem1,
            this.snimiKaoToolStripMenuItem1,
            this.snimiRezultateProracunaToolStripMenuItem1,
            this.toolStripMenuItem1,
            this.izlazToolStripMenuItem1});
			this.datotekaToolStripMenuItem1.Name = "datotekaToolStripMenuItem1";
			this.datotekaToolStripMenuItem1.Size = new System.Drawing.Size(66, 20);
			this.datotekaToolStripMenuItem1.Text = "Datoteka";
			// 
			// otvoriToolStripMenuItem1
			// 
			this.otvoriToolStripMenuItem1.Name = "otvoriToolStripMenuItem1";
			this.otvoriToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
			this.otvoriToolStripMenuItem1.Text = "Otvori...";
			this.otvoriToolStripMenuItem1.Click += new System.EventHandler(this.otvoriToolStripMenuItem1_Click);
			// 
			// snimiToolStripMenuItem1
			// 
			this.snimiToolStripMenuItem1.Name = "snimiToolStripMenuItem1";
			this.snimiToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
			this.snimiToolStripMenuItem1.Text = "Snimi...";
			this.snimiToolStripMenuItem1.Click += new System.EventHandler(this.snimiToolStripMenuItem1_Click);
			// 
			// snimiKaoToolStripMenuItem1
			// 
			this.snimiKaoToolStripMenuItem1.Name = "snimiKaoToolStripMenuItem1";
			this.snimiKaoToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
			this.snimiKaoToolStripMenuItem1.Text = "Snimi kao...";
			this.snimiKaoToolStripMenuItem1.Click += new System.EventHandler(this.snimiKaoToolStripMenuItem1_Click);
			// 
			// snimiRezultateProracunaToolStripMenuItem1
			// 
			this.snimiRezultateProracunaToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtToolStripMenuItem1,
            this.docToolStripMenuItem1,
            this.xlsToolStripMenuItem1});
			this.snimiRezultateProracunaToolStripMenuItem1.Name = "snimiRezultateProracunaToolStripMenuItem1";
			this.snimiRezultateProracunaToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
			this.snimiRezultateProracunaToolStripMenuItem1.Text = "Snimi rezultate proracuna";
			// 
			// txtToolStripMenuItem1
			// 
			this.txtToolStripMenuItem1.Name = "txtToolStripMenuItem1";
			this.txtToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.txtToolStripMenuItem1.Text = "*.txt";
			this.txtToolStripMenuItem1.Click += new System.EventHandler(this.txtToolStripMenuItem1_Click);
			// 
			// docToolStripMenuItem1
			// 
			this.docToolStripMenuItem1.Name = "docToolStripMenuItem1";
			this.docToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.docToolStripMenuItem1.Text = "*.doc";
			this.docToolStripMenuItem1.Click += new System.EventHandler(this.docToolStripMenuItem1_Click);
			// 
			// xlsToolStripMenuItem1
			// 
			this.xlsToolStripMenuItem1.Name = "xlsToolStripMenuItem1";
			this.xlsToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.xlsToolStripMenuItem1.Text = "*.xls";
			this.xlsToolStripMenuItem1.Click += new System.EventHandler(this.xlsToolStripMenuItem1_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(206, 6);
			// 
			// izlazToolStripMenuItem1
			// 
			this.izlazToolStripMenuItem1.Name = "izlazToolStripMenuItem1";
			this.izlazToolStripMenuItem1.Size = new System.Drawing.Size(209, 22);
			this.izlazToolStripMenuItem1.Text = "Izlaz";
			this.izlazToolStripMenuItem1.Click += new System.EventHandler(this.izlazToolStripMenuItem1_Click);
			// 
			// pomocToolStripMenuItem1
			// 
			this.pomocToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oProgramuToolStripMenuItem1,
            this.podesiStndardniRasporedProzoraToolStripMenuItem});
			this.pomocToolStripMenuItem1.Name = "pomocToolStripMenuItem1";
			this.pomocToolStripMenuItem1.Size = new System.Drawing.Size(57, 20);
			this.pomocToolStripMenuItem1.Text = "Pomoc";
			// 
			// oProgramuToolStripMenuItem1
			// 
			this.oProgramuToolStripMenuItem1.Name = "oProgramuToolStripMenuItem1";
			this.oProgramuToolStripMenuItem1.Size = new System.Drawing.Size(260, 22);
			this.oProgramuToolStripMenuItem1.Text = "O programu...";
			this.oProgramuToolStripMenuItem1.Click += new System.EventHandler(this.oProgramuToolStripMenuItem1_Click);
			// 
			// podesiStndardniRasporedProzoraToolStripMenuItem
			// 
			this.podesiStndardniRasporedProzoraToolStripMenuItem.Name = "podesiStndardniRasporedProzoraToolStripMenuItem";
			this.podesiStndardniRasporedProzoraToolStripMenuItem.Size = new System.Drawing.Size(260, 22);
			this.podesiStndardniRasporedProzoraToolStripMenuItem.Text = "Podesi standardni raspored prozora";
			this.podesiStndardniRasporedProzoraToolStripMenuItem.Click += new System.EventHandler(this.podesiStndardniRasporedProzoraToolStripMenuItem_Click);
			// 
			// GlavniObrazac
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(8, 19);
			this.ClientSize = new System.Drawing.Size(507, 256);
			this.Controls.Add(this.menuStripGlavniMeni);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStripGlavniMeni;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "GlavniObrazac";
			this.Text = "Elasticno teziste";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.GlavniObrazac_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GlavniObrazac_FormClosing);
			this.Resize += new System.EventHandler(this.GlavniObrazac_Resize);
			this.menuStripGlavniMeni.ResumeLayout(false);
			this.menuStripGlavniMeni.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region UCITAVANJE_FORME_I_IZMENA_VELCINE
		/// <summary>
		/// MdiParent must be set before Show so each form opens inside this window's client area.
		/// The layout runs after Show so the sizes apply to the visible forms.
		/// </summary>
		private void GlavniObrazac_Load(object sender, System.EventArgs e)
		{
			podaciObrazac.MdiParent = this;
			rezultatiObrazac.MdiParent = this;
			grafikObrazac.MdiParent = this;
			// MDI VERSION
			podaciObrazac.Show();
			rezultatiObrazac.Show();
			grafikObrazac.Show();
			PodesiRasporedObrazaca();
		}

		/// <summary>
		/// Recomputes every child size from the current client rectangle, so the layout follows
		/// window resizes.
		/// </summary>
		private void GlavniObrazac_Resize(object sender, System.EventArgs e)
		{
			PodesiRasporedObrazaca();
		}

		
		/// <summary>
		/// Every close path, including the Izlaz menu item and the title bar button, goes through
		/// this prompt; answering No cancels the close.
		/// </summary>
		private void GlavniObrazac_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			DialogResult odgovor = MessageBox.Show("Da li zelite da izadjete iz aplikacije?", "Izlaz", 
													MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(odgovor == DialogResult.Yes)
			{
				e.Cancel = false;
			}
			else
			{
				e.Cancel = true;
			}
		}
		#endregion

		#region OPERACIJE_SA_FAJLOVIMA
		// OPERACIJE KOJE SE VEZUJU ZA FAJLOVE
		private void otvoriToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			// 1. otvaranje dijaloga za definisanje putanje do fajla i njegovog otvaranja
			string jednaStavka="";
			StreamReader fajl = null;
			jednaStavka = null;
			Exception greska = null; 
			string poruka = null; 
			greska = null;
			// When the button reads "Ponovi unos", its handler is called as if clicked, so the
			// data form leaves that state before new data arrive.
			if(podaciObrazac.btnProracun.Text == "Ponovi unos")
			{
				podaciObrazac.btnProracun_Click(sender, e);
			}
			// The old path is kept so the catch branch can restore it if loading fails.
			string temp = putanjaDoFajla;
			tempStap = new Stap();
			try
			{
				openFileDialog1.Filter = "(*.et)|*.et";
				if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
					putanjaDoFajla = openFileDialog1.FileName;
					fajl = new StreamReader(putanjaDoFajla);
					// Convert.ToInt32 of a null line returns 0, so an empty file takes the
					// empty-file branch. A non-numeric line throws FormatException and goes to the
					// catch.
					brojStapova = Convert.ToInt32(fajl.ReadLine());
					if(brojStapova > 0)
					{
						grafikObrazac.KorekcijaRazmere = Convert.ToInt32(fajl.ReadLine());
						grafikObrazac.PomeranjePoX = Convert.ToInt32(fajl.ReadLine());
						grafikObrazac.PomeranjePoY = Convert.ToInt32(fajl.ReadLine());
						// Each bar takes six lines, each stored with CRLF, so two bars give twelve
						// lines in one string. Missing lines at the end of the file become empty
						// lines, because concatenating null adds nothing.
						for(int i = 0; i < brojStapova; i++)
						{
							jednaStavka = jednaStavka + Convert.ToString(fajl.ReadLine()) + "\r\n";
							jednaStavka = jednaStavka + Convert.ToString(fajl.ReadLine()) + "\r\n";
							jednaStavka = jednaStavka + Convert.ToString(fajl.ReadLine()) + "\r\n";
							jednaStavka = jednaStavka + Convert.ToString(fajl.ReadLine()) + "\r\n";
							jednaStavka = jednaStavka + Convert.ToString(fajl.ReadLine()) + "\r\n";
							jednaStavka = jednaStavka + Convert.ToString(fajl.ReadLine()) + "\r\n";
						}
						// The whole block for all bars is passed once, after every line has been
						// read.
						podaciObrazac.UcitajStapIzDatotekeUListu(jednaStavka);
					}
					else
					{
						// Here the new path is kept and the file is still closed and set as the
						// title below.
						poruka = "DATOTEKA JE PRAZNA!!!\r\nOSTAVLJAM STARO STANJE SA NOVOM PUTANJOM!!!";
						MessageBox.Show(poruka, "Greska pri ucitavanju podataka iz fajla!!!");
					}
					// Setting the title happens only when no exception was thrown. A parse failure
					// goes to the catch branch, which closes the file and puts the old path back.
					fajl.Close();
					this.Text = putanjaDoFajla;
				}
			}
			catch (Exception e1)
			{
				greska = e1;
				if(fajl != null)
				{
					fajl.Close();
				}
				// While the title is still the default it stays unchanged; otherwise the title is
				// set back to the previous path. Both branches restore the previous path.
				if(this.Text == "Elasticno teziste")
				{
					this.Text = "Elasticno teziste";
					putanjaDoFajla = temp;
				}
				else
				{
					this.Text = temp;
					putanjaDoFajla = temp;
				}
				
				string greska1 = "FAJL KOJI NIJE OTVOREN!!!\r\n\r\n";
				greska1 += Convert.ToString(greska);
				MessageBox.Show(greska1, "Greska pri ucitavanju podataka iz fajla!!!");
			}

		}
		
		/// <summary>
		/// Overwrites the current file in the format the open handler reads. The header is written
		/// only when i is 0, so an empty bar list gives an empty file, which the open handler then
		/// reports as empty.
		/// </summary>
		private void snimiToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			StreamWriter fajl = null;
			int i;
			string greska;
			Stap staptemp;
			Exception greska1 = null;
			try
			{
				tempStap = new Stap();
				if(putanjaDoFajla != "")
				{
					fajl =  new StreamWriter(putanjaDoFajla);
					for(i=0; i < PodaciZaProracunObrazac.nizStapova.Count; i++)
					{
						if(i==0)
						{
							fajl.WriteLine(PodaciZaProracunObrazac.nizStapova.Count);
							fajl.WriteLine(grafikObrazac.KorekcijaRazmere);
							fajl.WriteLine(grafikObrazac.PomeranjePoX);
							fajl.WriteLine(grafikObrazac.PomeranjePoY);
						}
						// Any element that is not a Stap becomes null here and throws on the next
						// line, which the catch reports.
						staptemp = PodaciZaProracunObrazac.nizStapova[i] as Stap;
						tempStap = staptemp;
						fajl.WriteLine(staptemp.Xi);
						fajl.WriteLine(tempStap.Yi);
						fajl.WriteLine(tempStap.Xk);
						fajl.WriteLine(tempStap.Yk);
						fajl.WriteLine(tempStap.I);
						// The sixth line is the static Stap.mIc, so every bar in the file gets the
						// same value.
						fajl.WriteLine(Stap.mIc);
					}
					fajl.Flush();
					fajl.Close();
				}
				else
				{
					snimiKaoToolStripMenuItem1_Click(sender, e);
				}
			}
			catch (Exception e1)
			{
				greska1 = e1;
				greska = "U FAJL NISU SNIMLJENI PODACI ZA PRORACUN KOREKTNO!!!\r\n\r\n";
				greska += Convert.ToString(greska1);
				MessageBox.Show(greska, "Greska pri snimanju podataka za proracun u fajl!!!");
			}
		}
		
		/// <summary>
		/// Uses the same format as Snimi, but first asks for the file. The path is changed before
		/// writing and restored in the catch; cancelling the dialog changes nothing.
		/// </summary>
		private void snimiKaoToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			StreamWriter fajl = null;
			int i;
			string greska;
			Stap staptemp;
			string temp = putanjaDoFajla;
			Exception greska1 = null;
			tempStap = new Stap();
			try
			{
				saveFileDialog1.Filter = "(*.et)|*.et";
				saveFileDialog1.FileName = "Podaci za proracun";
				if(saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					putanjaDoFajla = saveFileDialog1.FileName;
					fajl =  new StreamWriter(putanjaDoFajla);
					for(i=0; i < PodaciZaProracunObrazac.nizStapova.Count; i++)
					{
						if(i==0)
						{
							fajl.WriteLine(PodaciZaProracunObrazac.nizStapova.Count);
							fajl.WriteLine(grafikObrazac.KorekcijaRazmere);
							fajl.WriteLine(grafikObrazac.PomeranjePoX);
							fajl.WriteLine(grafikObrazac.PomeranjePoY);
						}
						staptemp = PodaciZaProracunObrazac.nizStapova[i] as Stap;
						tempStap = staptemp;
						fajl.WriteLine(staptemp.Xi);
						fajl.WriteLine(tempStap.Yi);
						fajl.WriteLine(tempStap.Xk);
						fajl.WriteLine(tempStap.Yk);
						fajl.WriteLine(tempStap.I);
						fajl.WriteLine(Stap.mIc);
					}
					fajl.Flush();
					fajl.Close();
					// The title becomes the new path only after the write has finished.
					this.Text = putanjaDoFajla;
				}
			}
			catch (Exception e1)
			{
				greska1 = e1;
				if(this.Text == "Elasticno teziste")
				{
					this.Text = "Elasticno teziste";
					putanjaDoFajla = temp;
				}
				else
				{
					this.Text = temp;
					putanjaDoFajla = temp;
				}
				greska = "U FAJL NISU SNIMLJENI PODACI ZA PRORACUN KOREKTNO!!!\r\n\r\n";
				greska += Convert.ToString(greska1);
				MessageBox.Show(greska, "Greska pri snimanju podataka za proracun u fajl!!!");
			}
		}
		#endregion

		#region IZLAZ_I_EVENTI_KOJE_SE_ODNOSE_NA_IZLAZ_I_PODESEVANJE_MENIJA
		/// <summary>
		/// Close raises FormClosing, so this goes through the exit confirmation.
		/// </summary>
		private void izlazToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void oProgramuToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("PRORACUN ELASTICNOG TEZISTA ZADATIH STAPOVA.", "O programu",
							MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void podesiStndardniRasporedProzoraToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			PodesiRasporedObrazaca();
		}

		/// <summary>
		/// Results may be saved only when the data form's button reads "Ponovi unos", the same text
		/// the open handler uses to detect a finished calculation. The doc and xls handlers apply
		/// the same check.
		/// </summary>
		private void txtToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			if(podaciObrazac.btnProracun.Text == "Ponovi unos")
			{
				SnimiRezultateProracuna("txt", PodaciZaProracunObrazac.nizStapova);
			}
			else
			{
				MessageBox.Show("Pre nego sto zelite da snimite rezultate proracuna morate sprovesti proracun!", "Zahtev pre snimanja rezultata!");
			}
		}

		private void xlsToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			if(podaciObrazac.btnProracun.Text == "Ponovi unos")
			{
				SnimiRezultateProracuna("xls", PodaciZaProracunObrazac.nizStapova);
			}
			else
			{
				MessageBox.Show("Pre nego sto zelite da snimite rezultate proracuna morate sprovesti proracun!", "Zahtev pre snimanja rezultata!");
			}
		}

		private void docToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			if(podaciObrazac.btnProracun.Text == "Ponovi unos")
			{
				SnimiRezultateProracuna("doc", PodaciZaProracunObrazac.nizStapova);
			}
			else
			{
				MessageBox.Show("Pre nego sto zelite da snimite rezultate proracuna morate sprovesti proracun!", "Zahtev pre snimanja rezultata!");
			}
		}
		#endregion

	}//KRAJ
}
