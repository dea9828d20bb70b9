/*
 * Builds a four-page display settings dialog entirely in code and wires each control to its
 * handler. The constructor stores the two shared global objects, creates the text holder, builds
 * the controls through InitializeComponent, then subscribes Load, FormClosing and FormClosed.
 * Neu<T> creates, names, sizes and parents every control. Zahlenfeld pairs a text box with a small
 * vertical scroll bar for numeric input, hooking the box's LostFocus and the bar's ValueChanged to
 * the handlers passed in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CLS
{
	/// <summary>
	/// Dialogfenster, mit dem man die Darstellung (Grafik, Farben, Palette, Klanggrafik)
	/// vom Color-Life-Sound Programm ändern kann.
	/// </summary>
	[CLSCompliant(true)]
	public partial class DARSTELLUNG_DIALOG : Form
	{
		public zenraTra.BASIS_GLOBALS BGlobals;
		public CLIFES_GLOBALS CLSGlobals;
		#region "private Variable"
		/// <summary>
		/// Static, so the value is shared by every dialog instance and outlives one dialog being
		/// closed and another opened.
		/// </summary>
		private static int DarstellungDialogSeite;
		private DARSTELLUNG_DIALOG_TEXTE DD_Texte;
		private int userlang;
		private int helplang;
		private bool GrafikInit;
		private bool FarbenInit;
		private bool PaletteInit;
		private bool KlanggrafikInit;
		private int Palettenmodus;      // 0 RGB-Schrittweiten, 1 Grundfarbe, 2 Hintergrund, 3 Palettefarbe
		private int Farbnummer;         // Farbfeld 0 - 15
		private int Palettenseite;      // Palettefarben 16 * Palettenseite + 1 ...
		/// <summary>
		/// Keyed by the globals object, so each CLIFES_GLOBALS instance can hold at most one stored
		/// set of display values.
		/// </summary>
		private Dictionary<CLIFES_GLOBALS, Darstellungswerte> Sicherungen = new Dictionary<CLIFES_GLOBALS, Darstellungswerte>();
		#endregion
		#region "designer Variable"
		private ToolTip DialogToolTip;
		private HelpProvider DialogHilfe;
		private Button OK, Abbrechen, Hilfe;
		private TabControl tabControl1;
		private TabPage Grafik_TabPage, Farben_TabPage, Palette_TabPage, Klanggrafik_TabPage;
		private GroupBox Ausgabemodus_GroupBox, Zellengroesse_GroupBox, Paletten_GroupBox;
		private RadioButton Zellenform_RadioButton, Linienform_RadioButton, beide_Modi_RadioButton;
		private TextBox Zellengroesse_TextBox;
		private VScrollBar Zellengroesse_ScrollBar;
		private CheckBox variabel_CheckBox, kleiner_eins_CheckBox, dezimal_CheckBox;
		private ComboBox Paletten_ComboBox;
		private GroupBox Farbmodus_GroupBox, Farbanzahl_GroupBox, Farbwechsel_GroupBox;
		private RadioButton Zellenalter_RadioButton, Generation_RadioButton;
		private TextBox Farbanzahl_TextBox, Farbwechsel_TextBox;
		private VScrollBar Farbanzahl_ScrollBar, Farbwechsel_ScrollBar;
		private CheckBox wahre_Farben_CheckBox;
		private GroupBox RGB_GroupBox, Farbfelder_GroupBox;
		/// <summary>
		/// RGB_Label, RGB_TextBox and RGB_ScrollBar share one index: 0 is red, 1 green, 2 blue, in
		/// the order of the Kanal array in InitializeComponent.
		/// </summary>
		private Label[] RGB_Label = new Label[3];
		private TextBox[] RGB_TextBox = new TextBox[3];
		private VScrollBar[] RGB_ScrollBar = new VScrollBar[3];
		private Panel Farbfelder_Panel;
		/// <summary>
		/// Sixteen buttons laid out four per row: button i sits in column i % 4 and row i / 4, so
		/// button 5 lands at x 45, y 23.
		/// </summary>
		private Button[] Farbfeld = new Button[16];
		private Button Grundfarben_Button, Hintergrund_Button, Palette_Button, Pal_Laden_Button, Pal_Speichern_Button;
		private CheckBox nur_die_erste_CheckBox, fortlaufend_CheckBox, Farbendialog_CheckBox;
		public Label Palette_Label;
		private CheckBox Klanggrafik_CheckBox, Sound_Bewegung_CheckBox, Leerfeldpunkt_CheckBox;
		private GroupBox Positionen_GroupBox;
		private Label Sounds_Label, Zuhörer_Label, X_Label, Y_Label, Z_Label;
		public Label Sounds_X_Label, Sounds_Y_Label, Sounds_Z_Label;
		public Label Zuhörer_X_Label, Zuhörer_Y_Label, Zuhörer_Z_Label;
		#endregion
		#region "display"
		public DARSTELLUNG_DIALOG(CLIFES_GLOBALS CLifeSGlobals, zenraTra.BASIS_GLOBALS BasisGlobals)
		{
			CLSGlobals = CLifeSGlobals;
			BGlobals = BasisGlobals;
			DD_Texte = new DARSTELLUNG_DIALOG_TEXTE();
			// Runs before the event subscriptions below, so the handlers find the controls already
			// built.
			InitializeComponent();
			Load += new EventHandler(LoadHandler);
			FormClosed += new FormClosedEventHandler(DARSTELLUNG_DIALOG_FormClosed);
			FormClosing += new FormClosingEventHandler(DARSTELLUNG_DIALOG_FormClosing);
		}

		/// <summary>
		/// legt eine Kontrolle an, benennt sie und setzt sie in ihren Container.
		/// </summary>
		private static T Neu<T>(Control Container, string Name, int x, int y, int Breite, int Hoehe) where T : Control, new()
		{
			T k = new T();
			k.Name = Name;
			k.SetBounds(x, y, Breite, Hoehe);
			Container.Controls.Add(k);
			return k;
		}

		/// <summary>
		/// Eingabefeld mit Pfeilleiste (wie im Ablauf-Dialog).
		/// </summary>
		private void Zahlenfeld(Control Container, string Name, int x, int y, int Minimum, int Maximum, out TextBox Feld, out VScrollBar Leiste, EventHandler LostFocus, EventHandler ValueChanged)
		{
			// Five characters are enough for the widest ranges used here, such as -17 or 1000.
			Feld = Neu<TextBox>(Container, Name + "_TextBox", x, y, 60, 20);
			Feld.MaxLength = 5;
			Feld.LostFocus += LostFocus;
			Leiste = Neu<VScrollBar>(Container, Name + "_ScrollBar", x + 62, y + 2, 18, 16);
			Leiste.Minimum = Minimum;
			Leiste.Maximum = Maximum;
			// With LargeChange 1 the arrows can reach Maximum itself, since a scroll bar's highest
			// user value is Maximum - LargeChange + 1; for Farbanzahl that top value is 256.
			Leiste.LargeChange = 1;
			Leiste.ValueChanged += ValueChanged;
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			tabControl1 = Neu<TabControl>(this, "tabControl1", 0, 2, 384, 266);
			tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			Grafik_TabPage = Neu<TabPage>(tabControl1, "Grafik_TabPage", 4, 22, 376, 240);
			Farben_TabPage = Neu<TabPage>(tabControl1, "Farben_TabPage", 4, 22, 376, 240);
			Palette_TabPage = Neu<TabPage>(tabControl1, "Palette_TabPage", 4, 22, 376, 240);
			Klanggrafik_TabPage = Neu<TabPage>(tabControl1, "Klanggrafik_TabPage", 4, 22, 376, 240);
			OK = Neu<Button>(this, "OK", 60, 274, 75, 23);
			OK.Click += new EventHandler(OKButton_Click);
			Abbrechen = Neu<Button>(this, "Abbrechen", 152, 274, 75, 23);
			Abbrechen.Click += new EventHandler(AbbrechenButton_Click);
			Hilfe = Neu<Button>(this, "Hilfe", 244, 274, 75, 23);
			Hilfe.Click += new EventHandler(HilfeButton_Click);
			foreach (Button b in new Button[] { OK, Abbrechen, Hilfe })
			{
				b.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
				b.FlatStyle = FlatStyle.System;
			}

			// Grafik
			EventHandler Grafik_Klick = new EventHandler(GrafikDialogseite_CheckedChanged);
			Ausgabemodus_GroupBox = Neu<GroupBox>(Grafik_TabPage, "Ausgabemodus_GroupBox", 8, 6, 170, 106);
			Zellenform_RadioButton = Neu<RadioButton>(Ausgabemodus_GroupBox, "Zellenform_RadioButton", 12, 20, 150, 24);
			Linienform_RadioButton = Neu<RadioButton>(Ausgabemodus_GroupBox, "Linienform_RadioButton", 12, 46, 150, 24);
			beide_Modi_RadioButton = Neu<RadioButton>(Ausgabemodus_GroupBox, "beide_Modi_RadioButton", 12, 72, 150, 24);
			Zellengroesse_GroupBox = Neu<GroupBox>(Grafik_TabPage, "Zellengroesse_GroupBox", 190, 6, 176, 106);
			Zahlenfeld(Zellengroesse_GroupBox, "Zellengroesse", 12, 18, 0, 39, out Zellengroesse_TextBox, out Zellengroesse_ScrollBar,
				new EventHandler(Zellengroesse_TextBox_LostFocus), new EventHandler(Zellengroesse_ScrollBar_ValueChanged));
			variabel_CheckBox = Neu<CheckBox>(Zellengroesse_GroupBox, "variabel_CheckBox", 12, 42, 158, 20);
			kleiner_eins_CheckBox = Neu<CheckBox>(Zellengroesse_GroupBox, "kleiner_eins_CheckBox", 12, 62, 158, 20);
			dezimal_CheckBox = Neu<CheckBox>(Zellengroesse_GroupBox, "dezimal_CheckBox", 12, 82, 158, 20);
			Paletten_GroupBox = Neu<GroupBox>(Grafik_TabPage, "Paletten_GroupBox", 8, 120, 358, 56);
			Paletten_ComboBox = Neu<ComboBox>(Paletten_GroupBox, "Paletten_ComboBox", 12, 22, 334, 21);
			Paletten_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			Paletten_ComboBox.MaxDropDownItems = 20;
			Paletten_ComboBox.SelectedIndexChanged += new EventHandler(Paletten_ComboBox_SelectedIndexChanged);
			foreach (ButtonBase b in new ButtonBase[] { Zellenform_RadioButton, Linienform_RadioButton, beide_Modi_RadioButton, variabel_CheckBox, kleiner_eins_CheckBox, dezimal_CheckBox })
			{
				if (b is RadioButton) ((RadioButton)b).CheckedChanged += Grafik_Klick; else ((CheckBox)b).CheckedChanged += Grafik_Klick;
			}

			// Farben
			Farbmodus_GroupBox = Neu<GroupBox>(Farben_TabPage, "Farbmodus_GroupBox", 8, 6, 170, 80);
			Zellenalter_RadioButton = Neu<RadioButton>(Farbmodus_GroupBox, "Zellenalter_RadioButton", 12, 20, 150, 24);
			Generation_RadioButton = Neu<RadioButton>(Farbmodus_GroupBox, "Generation_RadioButton", 12, 48, 150, 24);
			Zellenalter_RadioButton.CheckedChanged += new EventHandler(FarbenDialogseite_CheckedChanged);
			Generation_RadioButton.CheckedChanged += new EventHandler(FarbenDialogseite_CheckedChanged);
			Farbanzahl_GroupBox = Neu<GroupBox>(Farben_TabPage, "Farbanzahl_GroupBox", 190, 6, 176, 50);
			Zahlenfeld(Farbanzahl_GroupBox, "Farbanzahl", 12, 20, 1, 256, out Farbanzahl_TextBox, out Farbanzahl_ScrollBar,
				new EventHandler(Farbanzahl_TextBox_LostFocus), new EventHandler(Farbanzahl_ScrollBar_ValueChanged));
			Farbwechsel_GroupBox = Neu<GroupBox>(Farben_TabPage, "Farbwechsel_GroupBox", 190, 62, 176, 50);
			Zahlenfeld(Farbwechsel_GroupBox, "Farbwechsel", 12, 20, 1, 1000, out Farbwechsel_TextBox, out Farbwechsel_ScrollBar,
				new EventHandler(Farbwechsel_TextBox_LostFocus), new EventHandler(Farbwechsel_ScrollBar_ValueChanged));
			wahre_Farben_CheckBox = Neu<CheckBox>(Farben_TabPage, "wahre_Farben_CheckBox", 20, 96, 170, 24);
			wahre_Farben_CheckBox.ThreeState = true;     // 0 Original, 1 Einfarbe, 2 Vierfarben (Fiktives_Matrixfeld)
			wahre_Farben_CheckBox.CheckStateChanged += new EventHandler(FarbenDialogseite_CheckedChanged);

			// Palette
			RGB_GroupBox = Neu<GroupBox>(Palette_TabPage, "RGB_GroupBox", 8, 6, 170, 106);
			string[] Kanal = { "Rot", "Gruen", "Blau" };
			for (int k = 0; k < 3; k++)
			{
				RGB_Label[k] = Neu<Label>(RGB_GroupBox, Kanal[k] + "_Label", 10, 22 + 27 * k, 56, 20);
				RGB_Label[k].TextAlign = ContentAlignment.MiddleLeft;
				Zahlenfeld(RGB_GroupBox, Kanal[k], 70, 22 + 27 * k, -17, 17, out RGB_TextBox[k], out RGB_ScrollBar[k],
					new EventHandler(RGB_TextBox_LostFocus), new EventHandler(RGB_ScrollBar_ValueChanged));
			}
			Farbfelder_GroupBox = Neu<GroupBox>(Palette_TabPage, "Farbfelder_GroupBox", 186, 6, 180, 106);
			Farbfelder_Panel = Neu<Panel>(Farbfelder_GroupBox, "Farbfelder_Panel", 6, 16, 168, 84);
			for (int i = 0; i < 16; i++)
			{
				Farbfeld[i] = Neu<Button>(Farbfelder_Panel, "Farbfeld_" + (i + 1), 4 + 41 * (i % 4), 3 + 20 * (i / 4), 37, 18);
				Farbfeld[i].FlatStyle = FlatStyle.Flat;
				Farbfeld[i].TabStop = false;
				Farbfeld[i].Click += new EventHandler(Farbfeld_Click);
			}
			Grundfarben_Button = Neu<Button>(Palette_TabPage, "Grundfarben_Button", 8, 120, 114, 23);
			Hintergrund_Button = Neu<Button>(Palette_TabPage, "Hintergrund_Button", 130, 120, 114, 23);
			Palette_Button = Neu<Button>(Palette_TabPage, "Palette_Button", 252, 120, 114, 23);
			foreach (Button b in new Button[] { Grundfarben_Button, Hintergrund_Button, Palette_Button })
				b.Click += new EventHandler(Palettenmodus_Button_Click);
			nur_die_erste_CheckBox = Neu<CheckBox>(Palette_TabPage, "nur_die_erste_CheckBox", 12, 150, 114, 24);
			fortlaufend_CheckBox = Neu<CheckBox>(Palette_TabPage, "fortlaufend_CheckBox", 134, 150, 114, 24);
			Farbendialog_CheckBox = Neu<CheckBox>(Palette_TabPage, "Farbendialog_CheckBox", 256, 150, 114, 24);
			foreach (CheckBox c in new CheckBox[] { nur_die_erste_CheckBox, fortlaufend_CheckBox, Farbendialog_CheckBox })
				c.CheckedChanged += new EventHandler(PaletteDialogseite_CheckedChanged);
			Pal_Laden_Button = Neu<Button>(Palette_TabPage, "Pal_Laden_Button", 8, 182, 114, 23);
			Pal_Laden_Button.Click += new EventHandler(Pal_Datei_Button_Click);
			Pal_Speichern_Button = Neu<Button>(Palette_TabPage, "Pal_Speichern_Button", 130, 182, 114, 23);
			Pal_Speichern_Button.Click += new EventHandler(Pal_Datei_Button_Click);
			Palette_Label = Neu<Label>(Palette_TabPage, "Palette_Label", 8, 210, 358, 22);
			Palette_Label.TextAlign = ContentAlignment.MiddleCenter;

			// Klanggrafik
			Klanggrafik_CheckBox = Neu<CheckBox>(Klanggrafik_TabPage, "Klanggrafik_CheckBox", 16, 10, 200, 24);
			Sound_Bewegung_CheckBox = Neu<CheckBox>(Klanggrafik_TabPage, "Sound_Bewegung_CheckBox", 16, 36, 200, 24);
			Leerfeldpunkt_CheckBox = Neu<CheckBox>(Klanggrafik_TabPage, "Leerfeldpunkt_CheckBox", 16, 62, 200, 24);
			foreach (CheckBox c in new CheckBox[] { Klanggrafik_CheckBox, Sound_Bewegung_CheckBox, Leerfeldpunkt_CheckBox })
				c.CheckedChanged += new EventHandler(KlanggrafikDialogseite_CheckedChanged);
			Positionen_GroupBox = Neu<GroupBox>(Klanggrafik_TabPage, "Positionen_GroupBox", 8, 96, 358, 96);
			X_Label = Neu<Label>(Positionen_GroupBox, "X_Label", 110, 18, 70, 18);
			Y_Label = Neu<Label>(Positionen_GroupBox, "Y_Label", 190, 18, 70, 18);
			Z_Label = Neu<Label>(Positionen_GroupBox, "Z_Label", 270, 18, 70, 18);
			Sounds_Label = Neu<Label>(Positionen_GroupBox, "Sounds_Label", 10, 40, 96, 20);
			Sounds_X_Label = Neu<Label>(Positionen_GroupBox, "Sounds_X_Label", 110, 40, 70, 20);
			Sounds_Y_Label = Neu<Label>(Positionen_GroupBox, "Sounds_Y_Label", 190, 40, 70, 20);
			Sounds_Z_Label = Neu<Label>(Positionen_GroupBox, "Sounds_Z_Label", 270, 40, 70, 20);
			Zuhörer_Label = Neu<Label>(Positionen_GroupBox, "Zuhörer_Label", 10, 66, 96, 20);
			Zuhörer_X_Label = Neu<Label>(Positionen_GroupBox, "Zuhörer_X_Label", 110, 66, 70, 20);
			Zuhörer_Y_Label = Neu<Label>(Positionen_GroupBox, "Zuhörer_Y_Label", 190, 66, 70, 20);
			Zuhörer_Z_Label = Neu<Label>(Positionen_GroupBox, "Zuhörer_Z_Label", 270, 66, 70, 20);
			foreach (Label l in new Label[] { X_Label, Y_Label, Z_Label, Sounds_X_Label, Sounds_Y_Label, Sounds_Z_Label, Zuhörer_X_Label, Zuhörer_Y_Label, Zuhörer_Z_Label })
			{
				l.TextAlign = ContentAlignment.MiddleCenter;
				if (l.Height == 20) l.BorderStyle = BorderStyle.Fixed3D;
			}

			AcceptButton = OK;
			AutoScaleBaseSize = new Size(5, 13);
			CancelButton = Abbrechen;
			ClientSize = new Size(384, 305);
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "DARSTELLUNG_DIALOG";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Darstellung Color LIFE Sound";
			HelpRequested += new HelpEventHandler(DARSTELLUNG_DIALOG_HelpRequested);
			ResumeLayout(false);
		}
		#endregion
	}
}
