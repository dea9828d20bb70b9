//----------------------
// Behandlung der Dialoge für die Ballprojekte
//----------------------

using System;
using System.Windows.Forms;
using zenraTra;

namespace BLE
{
	/// <summary>
	///		Dialog 'Blocker Ebenen'
	/// </summary>

	[CLSCompliant(true)]
	public class BLOCKER_DIALOG: Form
	{
		//------------------------------------------------------------------------

		public BASIS_GLOBALS BGlobals;
		/// <summary>
		/// Settings object of the owning blocker-level window. Every handler writes its changes
		/// straight into these fields, and the matching *_Alt fields hold the snapshot that
		/// Abbrechen restores.
		/// </summary>
		public BLOCKER_GLOBALS BLEGlobals;
		/// <summary>
		/// Localized text tables. Indexing is [language, entry] or [language, entry, part], where
		/// part 0 is the caption, part 1 the tooltip and part 2 the help string shown through
		/// DialogHilfe.
		/// </summary>
		public BLE_DIALOG_TEXTE BLEDlgTexte;

		/// <summary>
		/// Zero-based language index into the text tables, set in LoadHandler as User_Language
		/// minus 1.
		/// </summary>
		int userlang;
		/// <summary>
		/// Zero-based index for help texts. It falls back to userlang when the help language index
		/// is above 5.
		/// </summary>
		int helplang;
		/// <summary>
		/// Re-entrancy guard for the Programm page. It is true while Programm_Init writes controls,
		/// so the CheckedChanged handlers return at once instead of writing back into BLEGlobals.
		/// </summary>
		bool ProgrammInit;
		/// <summary>
		/// Guard for the Basis page. Ballbewegung_TextBox_Leave also raises it around its scrollbar
		/// update, so the ValueChanged handler stays quiet.
		/// </summary>
		bool BasisInit;
		/// <summary>
		/// Guard for the Basis 2 page. The text, scrollbar and checkbox handlers of that page all
		/// check it first.
		/// </summary>
		bool Basis2Init;
		/// <summary>
		/// Guard for the Grafik page. Only the 3D-object checkboxes test it, since they are wired
		/// to CheckedChanged.
		/// </summary>
		bool GrafikInit;
		/// <summary>
		/// Guard for the Grafik 2 page. Rotation_TextBox_LostFocus also raises it while it moves
		/// the rotation scrollbar.
		/// </summary>
		bool Grafik2Init;
		/// <summary>
		/// Guard for the Klang page. Klangthema_RadioButton_Click and
		/// KlangDialogseite_CheckBox_Click test it.
		/// </summary>
		bool KlangInit;

		//------------------------------------------------------------------------
		//		Dialogkomponenten
		//------------------------------------------------------------------------

		private ToolTip DialogToolTip;
		/// <summary>
		/// Holds per-control help strings that are filled in the *_Init methods.
		/// BLE_DIALOG_HelpRequested reads them back to find which control has help.
		/// </summary>
		private HelpProvider DialogHilfe;

		// Knöpfe

		private System.Windows.Forms.Button OK;
		/// <summary>
		/// Registered as CancelButton. Its click copies every *_Alt snapshot back before closing.
		/// </summary>
		private System.Windows.Forms.Button Abbrechen;
		/// <summary>
		/// Opens a help topic chosen by the selected tab and a help file chosen by Help_Language.
		/// </summary>
		private System.Windows.Forms.Button Hilfe;

		/// <summary>
		/// On OK the selected index is stored in BLEDialogSeite, and LoadHandler selects it again
		/// on the next first load.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// The six pages are Programm, Basis, Basis 2, Grafik, Grafik 2 and Klang. Each has its own
		/// *_Init method and guard flag.
		/// </summary>
		private System.Windows.Forms.TabPage Programm_TabPage;
		private System.Windows.Forms.TabPage Basis_TabPage;
		private System.Windows.Forms.TabPage Basis2_TabPage;
		private System.Windows.Forms.TabPage Grafik_TabPage;
		private System.Windows.Forms.TabPage Grafik2_TabPage;
		private System.Windows.Forms.TabPage Klang_TabPage;

		// Programm

		private System.Windows.Forms.Button PauseButton;
		/// <summary>
		/// Shares ProgrammDialogseite_Taste_Click with PauseButton and InfoButton. The handler
		/// tells the three apart by comparing the sender.
		/// </summary>
		private System.Windows.Forms.Button Mitspieler_Button;

		private System.Windows.Forms.GroupBox AufrufeGroupBox;
		/// <summary>
		/// Shows BGlobals.AufrufFilterAnz. Only AufrufeSekTimer refreshes it.
		/// </summary>
		private System.Windows.Forms.Label AufrufeLabel;

		private System.Windows.Forms.GroupBox AusgabemodusGroupBox;
		/// <summary>
		/// The three radio buttons stand for Grafikausgabemodus values: 0 for Bitmap, 1 for
		/// Bildschirm and 2 for DruckerBM.
		/// </summary>
		private System.Windows.Forms.RadioButton AM_Bitmap_RadioButton;
		private System.Windows.Forms.RadioButton AM_Bildschirm_RadioButton;
		private System.Windows.Forms.RadioButton AM_DruckerBM_RadioButton;

		/// <summary>
		/// Mirrors BLEGlobals.int_Arithmetik.
		/// </summary>
		private System.Windows.Forms.CheckBox int_Arithmetik_CheckBox;
		/// <summary>
		/// Checking it runs a synchronisation test. The box then shows whatever SynchronSignal the
		/// test leaves.
		/// </summary>
		private System.Windows.Forms.CheckBox synchron_CheckBox;

		/// <summary>
		/// Forwards to main menu item [2][5] instead of opening a window itself.
		/// </summary>
		private System.Windows.Forms.Button InfoButton;

		// Basis

		private System.Windows.Forms.GroupBox BallbewegungGroupBox;

		// Grafik

		private System.Windows.Forms.GroupBox RaumgrafikGroupBox;
		/// <summary>
		/// The order Muster1, Muster2, Farben, durchsichtig, keine maps to Raumgrafik 0 to 4 and to
		/// the same indices in main submenu [0][3].
		/// </summary>
		private System.Windows.Forms.RadioButton RGMuster1RadioButton;
		private System.Windows.Forms.RadioButton RGMuster2RadioButton;
		private System.Windows.Forms.RadioButton RGFarbenRadioButton;
		private System.Windows.Forms.RadioButton RGdurchsichtigRadioButton;
		private System.Windows.Forms.RadioButton RGkeineRadioButton;

		/// <summary>
		/// The three checkboxes toggle bits in Objekt_Art: 1 for Fussball, 2 for Kugel and 4 for
		/// Handball.
		/// </summary>
		private System.Windows.Forms.GroupBox Objekte_GroupBox;
		private System.Windows.Forms.CheckBox Fussball_CheckBox;
		private System.Windows.Forms.CheckBox Kugel_CheckBox;
		private System.Windows.Forms.CheckBox Handball_CheckBox;

		// Klang

		private System.Windows.Forms.RadioButton Klang1_RadioButton;
		/// <summary>
		/// Klang1 to Klang8 select Klangthema 1 to 8, and Klang_aus selects 0.
		/// </summary>
		private System.Windows.Forms.RadioButton Klang2_RadioButton;
		private System.Windows.Forms.RadioButton Klang3_RadioButton;
		private System.Windows.Forms.RadioButton Klang4_RadioButton;
		private System.Windows.Forms.RadioButton Klang5_RadioButton;
		private System.Windows.Forms.RadioButton Klang6_RadioButton;
		private System.Windows.Forms.RadioButton Klang7_RadioButton;
		private System.Windows.Forms.RadioButton Klang8_RadioButton;
		private System.Windows.Forms.RadioButton Klang_aus_RadioButton;

		private System.Windows.Forms.GroupBox Zuhoererposition_GroupBox;
		/// <summary>
		/// The listener position radios map to BLEGlobals.Positionsmodus values 5 (Blocker), 2
		/// (Raummitte), 4 (Erster Ball) and 3 (Fahrstuhl) in Klang_Init.
		/// </summary>
		private System.Windows.Forms.RadioButton Blocker_RadioButton;
		private System.Windows.Forms.RadioButton Raummitte_RadioButton;
		private System.Windows.Forms.RadioButton Erster_Ball_RadioButton;
		private System.Windows.Forms.RadioButton Fahrstuhl_RadioButton;

		private System.Windows.Forms.GroupBox Klangthema_GroupBox;

		//------------------------------------------------------------------------

		private System.Windows.Forms.Timer BLEDlgSekTimer;
		/// <summary>
		/// Last value written to AufrufeLabel. The timer rewrites the label only when the global
		/// count differs from it.
		/// </summary>
		private int AufrufFilterAnzAlt;
		 
		/// <summary>
		/// Shows the name of the current player, BLEGlobals.Mitspieler.Mitsp, set in Basis_Init.
		/// </summary>
		public System.Windows.Forms.Label  Mitspielername_Label;
		public System.Windows.Forms.GroupBox Spielstufe_GroupBox;
		/// <summary>
		/// Shows the point gain of the current player, set in Basis_Init.
		/// </summary>
		public System.Windows.Forms.Label Punktzuwachs_Label;
		private System.Windows.Forms.GroupBox Punktzuwachs_GroupBox;

		/// <summary>
		/// Text entry for Kugel_v. MaxLength 1 allows a single digit, and it is validated on Leave.
		/// </summary>
		private System.Windows.Forms.TextBox Ballbewegung_TextBox;
		/// <summary>
		/// Range 0 to 7 with LargeChange 1. Values outside 1 to BLEKUGELVMAX wrap around in the
		/// ValueChanged handler.
		/// </summary>
		private System.Windows.Forms.VScrollBar Ballbewegung_ScrollBar;
		private System.Windows.Forms.CheckBox Kg_v_variabel_CheckBox;
		private System.Windows.Forms.CheckBox Schwerkraft_CheckBox;
		/// <summary>
		/// Sets bit 256 of Kv_dynamisch. The linear and exponentiell radios encode the low byte.
		/// </summary>
		private System.Windows.Forms.CheckBox dynamisch_CheckBox;
		private System.Windows.Forms.RadioButton linear_RadioButton;
		private System.Windows.Forms.RadioButton exponentiell_RadioButton;

		/// <summary>
		/// Text entry for BlGrXFaktor, validated on Leave to 2 to BLGRXFAKTORMAX.
		/// </summary>
		private System.Windows.Forms.TextBox Blocker_TextBox;
		private System.Windows.Forms.GroupBox Blockergroesse_GroupBox;
		private System.Windows.Forms.VScrollBar Blocker_ScrollBar;
		private System.Windows.Forms.CheckBox Blocker_variabel_CheckBox;
		/// <summary>
		/// Turning this on calls BSSensor_Init and turning it off calls BSSensor_Exit, through
		/// Basis2Dialogseite_CheckBox_Click.
		/// </summary>
		private System.Windows.Forms.CheckBox BSSensor_CheckBox;

		private System.Windows.Forms.GroupBox Schwerkraftfaktor_GroupBox;
		/// <summary>
		/// Text entry for BLESchwerkraftfaktor, validated on LostFocus to 1 to BLESKFAKTORMAX.
		/// </summary>
		private System.Windows.Forms.TextBox Schwerkraft_TextBox;
		private System.Windows.Forms.VScrollBar Schwerkraft_ScrollBar;
		private System.Windows.Forms.CheckBox SKF_variabel_CheckBox;

		private System.Windows.Forms.GroupBox Steingroesse_GroupBox;
		/// <summary>
		/// Text entry for SteinGrFaktor. A valid change also calls BLEProcs.Groessen.
		/// </summary>
		private System.Windows.Forms.TextBox Stein_TextBox;
		private System.Windows.Forms.VScrollBar Stein_ScrollBar;
		private System.Windows.Forms.CheckBox Stein_variabel_CheckBox;

		private System.Windows.Forms.GroupBox Ballgroesse_GroupBox;
		/// <summary>
		/// Range 1 to 6, set in InitializeComponent. It feeds KgGrFaktor directly without wrapping.
		/// </summary>
		private System.Windows.Forms.VScrollBar Ballgroesse_ScrollBar;
		private System.Windows.Forms.TextBox Ballgroesse_TextBox;
		private System.Windows.Forms.CheckBox BG_variabel_CheckBox;

		private System.Windows.Forms.GroupBox Umdrehungen_GroupBox;
		private System.Windows.Forms.GroupBox Rotation_GroupBox;
		/// <summary>
		/// No Maximum is set, so it keeps the WinForms default range of 0 to 100.
		/// </summary>
		private System.Windows.Forms.VScrollBar Rotation_ScrollBar;
		private System.Windows.Forms.TextBox Rotation_TextBox;
		private System.Windows.Forms.CheckBox Rotat_Zufall_CheckBox;
		private System.Windows.Forms.GroupBox Achsen_GroupBox;
		/// <summary>
		/// Each axis box sets the matching component of Drehachse to 1 or 0 and raises
		/// Neue_Drehachse.
		/// </summary>
		private System.Windows.Forms.CheckBox X_Achse_CheckBox;
		private System.Windows.Forms.CheckBox Y_Achse_CheckBox;
		private System.Windows.Forms.CheckBox Z_Achse_CheckBox;

		private System.Windows.Forms.GroupBox Ballanzahl_GroupBox;
		/// <summary>
		/// Minimum 1. Its Maximum is set in Grafik2_Init: 3 for TESTVERSION, otherwise 12.
		/// </summary>
		private System.Windows.Forms.VScrollBar Ballanzahl_ScrollBar;
		private System.Windows.Forms.TextBox Ballanzahl_TextBox;
		private System.Windows.Forms.CheckBox impulsiv_CheckBox;

		/// <summary>
		/// Is disabled and forced off in Klang_Init when DSound exists but reports DirectSoundOK
		/// false.
		/// </summary>
		private System.Windows.Forms.CheckBox Klang3D_CheckBox;

		//------------------------------------------------------------------------
		//		Konstruktor
		//------------------------------------------------------------------------

		public BLOCKER_DIALOG(BLOCKER_GLOBALS BLEbenenGlobals ,BASIS_GLOBALS BasisGlobals)
		{
			// Both settings objects are kept by reference. Changes made in the dialog are visible
			// at once to the rest of the program.
			BLEGlobals = BLEbenenGlobals;
			BGlobals = BasisGlobals;

			// The text tables must exist before Load, because LoadHandler and every *_Init method
			// index into them.
			BLEDlgTexte = new BLE_DIALOG_TEXTE();

			// Builds the controls with their default texts. The localized texts replace them
			// later, in LoadHandler.
			InitializeComponent();
			// LoadHandler reads Owner.Icon and Owner.MdiParent is used on close, so the form has
			// to be shown with an owner set.
			Load += new EventHandler(LoadHandler);
			// FormClosed releases the timer, tooltip and help provider. FormClosing decides
			// whether the dialog moves to another owner instead of closing.
			FormClosed += new FormClosedEventHandler(BLE_DIALOG_FormClosed);
			FormClosing += new FormClosingEventHandler(BLE_DIALOG_FormClosing);
		}

		//------------------------------------------------------------------------
		//		Initialisiert die Dialogkomponenten
		//------------------------------------------------------------------------

		private void InitializeComponent()
		{
			// Komponenten erzeugen

			this.OK = new Button();
			this.Abbrechen = new Button();
			this.Hilfe = new Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.Programm_TabPage = new System.Windows.Forms.TabPage();
			this.AusgabemodusGroupBox = new System.Windows.Forms.GroupBox();
			this.synchron_CheckBox = new System.Windows.Forms.CheckBox();
			this.int_Arithmetik_CheckBox = new System.Windows.Forms.CheckBox();
			this.AM_Bitmap_RadioButton = new System.Windows.Forms.RadioButton();
			this.AM_Bildschirm_RadioButton = new System.Windows.Forms.RadioButton();
			this.AM_DruckerBM_RadioButton = new System.Windows.Forms.RadioButton();
			this.AufrufeLabel = new System.Windows.Forms.Label();
			this.Mitspieler_Button = new System.Windows.Forms.Button();
			this.PauseButton = new System.Windows.Forms.Button();
			this.InfoButton = new System.Windows.Forms.Button();
			this.AufrufeGroupBox = new System.Windows.Forms.GroupBox();
			this.Basis_TabPage = new System.Windows.Forms.TabPage();
			this.Mitspielername_Label = new System.Windows.Forms.Label();
			this.Spielstufe_GroupBox = new System.Windows.Forms.GroupBox();
			this.Punktzuwachs_GroupBox = new System.Windows.Forms.GroupBox();
			this.Punktzuwachs_Label = new System.Windows.Forms.Label();
			this.BallbewegungGroupBox = new System.Windows.Forms.GroupBox();
			this.Kg_v_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.dynamisch_CheckBox = new System.Windows.Forms.CheckBox();
			this.exponentiell_RadioButton = new System.Windows.Forms.RadioButton();
			this.linear_RadioButton = new System.Windows.Forms.RadioButton();
			this.Ballbewegung_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Schwerkraft_CheckBox = new System.Windows.Forms.CheckBox();
			this.Ballbewegung_TextBox = new System.Windows.Forms.TextBox();
			this.impulsiv_CheckBox = new System.Windows.Forms.CheckBox();
			this.Basis2_TabPage = new System.Windows.Forms.TabPage();
			this.BSSensor_CheckBox = new System.Windows.Forms.CheckBox();
			this.Blockergroesse_GroupBox = new System.Windows.Forms.GroupBox();
			this.Blocker_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Blocker_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Blocker_TextBox = new System.Windows.Forms.TextBox();
			this.Steingroesse_GroupBox = new System.Windows.Forms.GroupBox();
			this.Stein_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Stein_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Stein_TextBox = new System.Windows.Forms.TextBox();
			this.Schwerkraftfaktor_GroupBox = new System.Windows.Forms.GroupBox();
			this.SKF_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Schwerkraft_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Schwerkraft_TextBox = new System.Windows.Forms.TextBox();
			this.Grafik_TabPage = new System.Windows.Forms.TabPage();
			this.Objekte_GroupBox = new System.Windows.Forms.GroupBox();
			this.Handball_CheckBox = new System.Windows.Forms.CheckBox();
			this.Fussball_CheckBox = new System.Windows.Forms.CheckBox();
			this.Kugel_CheckBox = new System.Windows.Forms.CheckBox();
			this.RaumgrafikGroupBox = new System.Windows.Forms.GroupBox();
			this.RGMuster1RadioButton = new System.Windows.Forms.RadioButton();
			this.RGMuster2RadioButton = new System.Windows.Forms.RadioButton();
			this.RGFarbenRadioButton = new System.Windows.Forms.RadioButton();
			this.RGdurchsichtigRadioButton = new System.Windows.Forms.RadioButton();
			this.RGkeineRadioButton = new System.Windows.Forms.RadioButton();
			this.Grafik2_TabPage = new System.Windows.Forms.TabPage();
			this.Ballgroesse_GroupBox = new System.Windows.Forms.GroupBox();
			this.Ballgroesse_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Ballgroesse_TextBox = new System.Windows.Forms.TextBox();
			this.BG_variabel_CheckBox = new System.Windows.Forms.CheckBox();
			this.Rotation_GroupBox = new System.Windows.Forms.GroupBox();
			this.Achsen_GroupBox = new System.Windows.Forms.GroupBox();
			this.Z_Achse_CheckBox = new System.Windows.Forms.CheckBox();
			this.Y_Achse_CheckBox = new System.Windows.Forms.CheckBox();
			this.X_Achse_CheckBox = new System.Windows.Forms.CheckBox();
			this.Umdrehungen_GroupBox = new System.Windows.Forms.GroupBox();
			this.Rotation_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Rotation_TextBox = new System.Windows.Forms.TextBox();
			this.Rotat_Zufall_CheckBox = new System.Windows.Forms.CheckBox();
			this.Ballanzahl_GroupBox = new System.Windows.Forms.GroupBox();
			this.Ballanzahl_ScrollBar = new System.Windows.Forms.VScrollBar();
			this.Ballanzahl_TextBox = new System.Windows.Forms.TextBox();
			this.Klang_TabPage = new System.Windows.Forms.TabPage();
			this.Zuhoererposition_GroupBox = new System.Windows.Forms.GroupBox();
			this.Blocker_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang3D_CheckBox = new System.Windows.Forms.CheckBox();
			this.Raummitte_RadioButton = new System.Windows.Forms.RadioButton();
			this.Erster_Ball_RadioButton = new System.Windows.Forms.RadioButton();
			this.Fahrstuhl_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klangthema_GroupBox = new System.Windows.Forms.GroupBox();
			this.Klang7_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang4_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang1_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang8_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang5_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang6_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang2_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang_aus_RadioButton = new System.Windows.Forms.RadioButton();
			this.Klang3_RadioButton = new System.Windows.Forms.RadioButton();
			this.tabControl1.SuspendLayout();
			this.Programm_TabPage.SuspendLayout();
			this.AusgabemodusGroupBox.SuspendLayout();
			this.Basis_TabPage.SuspendLayout();
			this.Spielstufe_GroupBox.SuspendLayout();
			this.Punktzuwachs_GroupBox.SuspendLayout();
			this.BallbewegungGroupBox.SuspendLayout();
			this.Basis2_TabPage.SuspendLayout();
			this.Blockergroesse_GroupBox.SuspendLayout();
			this.Steingroesse_GroupBox.SuspendLayout();
			this.Schwerkraftfaktor_GroupBox.SuspendLayout();
			this.Grafik_TabPage.SuspendLayout();
			this.Objekte_GroupBox.SuspendLayout();
			this.RaumgrafikGroupBox.SuspendLayout();
			this.Grafik2_TabPage.SuspendLayout();
			this.Ballgroesse_GroupBox.SuspendLayout();
			this.Rotation_GroupBox.SuspendLayout();
			this.Achsen_GroupBox.SuspendLayout();
			this.Umdrehungen_GroupBox.SuspendLayout();
			this.Ballanzahl_GroupBox.SuspendLayout();
			this.Klang_TabPage.SuspendLayout();
			this.Zuhoererposition_GroupBox.SuspendLayout();
			this.Klangthema_GroupBox.SuspendLayout();
			this.SuspendLayout();

			// Knöpfe anlegen

			this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.OK.DialogResult = DialogResult.OK;
			this.OK.FlatStyle = FlatStyle.System;
			this.OK.Location = new System.Drawing.Point(20,222);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(75,23);
			this.OK.TabIndex = 20;
			this.OK.Text = "OK";
			OK.Click += new EventHandler(OKButton_Click);

			this.Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.Abbrechen.DialogResult = DialogResult.Cancel;
			this.Abbrechen.FlatStyle = FlatStyle.System;
			this.Abbrechen.Location = new System.Drawing.Point(112,222);
			this.Abbrechen.Name = "Abbrechen";
			this.Abbrechen.Size = new System.Drawing.Size(75,23);
			this.Abbrechen.TabIndex = 21;
			this.Abbrechen.Text = "Abbrechen";
			Abbrechen.Click += new EventHandler(AbbrechenButton_Click);

			Hilfe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			Hilfe.DialogResult = DialogResult.Cancel;
			Hilfe.FlatStyle = FlatStyle.System;
			Hilfe.Location = new System.Drawing.Point(204,222);
			Hilfe.Name = "Hilfe";
			Hilfe.Size = new System.Drawing.Size(75,23);
			Hilfe.TabIndex = 22;
			Hilfe.Text = "Hilfe";
			Hilfe.Click += new EventHandler(HilfeButton_Click);

			//
			// tabControl1
			//

			this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.tabControl1.Controls.Add(this.Programm_TabPage);
			this.tabControl1.Controls.Add(this.Basis_TabPage);
			this.tabControl1.Controls.Add(this.Basis2_TabPage);
			this.tabControl1.Controls.Add(this.Grafik_TabPage);
			this.tabControl1.Controls.Add(this.Grafik2_TabPage);
			this.tabControl1.Controls.Add(this.Klang_TabPage);
			this.tabControl1.ItemSize = new System.Drawing.Size(45, 18);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(337, 214);
			this.tabControl1.TabIndex = 23;
			// 
			// Programm_TabPage
			// 
			this.Programm_TabPage.Controls.Add(this.AusgabemodusGroupBox);
			this.Programm_TabPage.Controls.Add(this.AufrufeLabel);
			this.Programm_TabPage.Controls.Add(this.Mitspieler_Button);
			this.Programm_TabPage.Controls.Add(this.PauseButton);
			this.Programm_TabPage.Controls.Add(this.InfoButton);
			this.Programm_TabPage.Controls.Add(this.AufrufeGroupBox);
			this.Programm_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Programm_TabPage.Name = "Programm_TabPage";
			this.Programm_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Programm_TabPage.TabIndex = 0;
			this.Programm_TabPage.Text = "Programm";
			// 
			// AusgabemodusGroupBox
			// 
			this.AusgabemodusGroupBox.Controls.Add(this.synchron_CheckBox);
			this.AusgabemodusGroupBox.Controls.Add(this.int_Arithmetik_CheckBox);
			this.AusgabemodusGroupBox.Controls.Add(this.AM_Bitmap_RadioButton);
			this.AusgabemodusGroupBox.Controls.Add(this.AM_Bildschirm_RadioButton);
			this.AusgabemodusGroupBox.Controls.Add(this.AM_DruckerBM_RadioButton);
			this.AusgabemodusGroupBox.Location = new System.Drawing.Point(160, 12);
			this.AusgabemodusGroupBox.Name = "AusgabemodusGroupBox";
			this.AusgabemodusGroupBox.Size = new System.Drawing.Size(134, 144);
			this.AusgabemodusGroupBox.TabIndex = 4;
			this.AusgabemodusGroupBox.TabStop = false;
			this.AusgabemodusGroupBox.Text = "Ausgabemodus";
			// 
			// synchron_CheckBox
			// 
			this.synchron_CheckBox.Location = new System.Drawing.Point(10, 120);
			this.synchron_CheckBox.Name = "synchron_CheckBox";
			this.synchron_CheckBox.Size = new System.Drawing.Size(118, 17);
			this.synchron_CheckBox.TabIndex = 15;
			this.synchron_CheckBox.Text = "synchronisiert";
			this.synchron_CheckBox.UseVisualStyleBackColor = true;
			this.synchron_CheckBox.CheckedChanged += new System.EventHandler(this.ProgrammDialogseite_CheckBox_Click);
			// 
			// int_Arithmetik_CheckBox
			// 
			this.int_Arithmetik_CheckBox.Location = new System.Drawing.Point(10, 95);
			this.int_Arithmetik_CheckBox.Name = "int_Arithmetik_CheckBox";
			this.int_Arithmetik_CheckBox.Size = new System.Drawing.Size(118, 17);
			this.int_Arithmetik_CheckBox.TabIndex = 14;
			this.int_Arithmetik_CheckBox.Text = "int-Arithmetik";
			this.int_Arithmetik_CheckBox.UseVisualStyleBackColor = true;
			this.int_Arithmetik_CheckBox.CheckedChanged += new System.EventHandler(this.ProgrammDialogseite_CheckBox_Click);
			// 
			// AM_Bitmap_RadioButton
			// 
			this.AM_Bitmap_RadioButton.Location = new System.Drawing.Point(10, 40);
			this.AM_Bitmap_RadioButton.Name = "AM_Bitmap_RadioButton";
			this.AM_Bitmap_RadioButton.Size = new System.Drawing.Size(118, 24);
			this.AM_Bitmap_RadioButton.TabIndex = 11;
			this.AM_Bitmap_RadioButton.TabStop = true;
			this.AM_Bitmap_RadioButton.Text = "Bitmap";
			this.AM_Bitmap_RadioButton.CheckedChanged += new System.EventHandler(this.GrafikausgabemodusRadioButton_Click);
			// 
			// AM_Bildschirm_RadioButton
			// 
			this.AM_Bildschirm_RadioButton.Location = new System.Drawing.Point(10, 15);
			this.AM_Bildschirm_RadioButton.Name = "AM_Bildschirm_RadioButton";
			this.AM_Bildschirm_RadioButton.Size = new System.Drawing.Size(118, 24);
			this.AM_Bildschirm_RadioButton.TabIndex = 12;
			this.AM_Bildschirm_RadioButton.TabStop = true;
			this.AM_Bildschirm_RadioButton.Text = "Bildschirm";
			this.AM_Bildschirm_RadioButton.CheckedChanged += new System.EventHandler(this.GrafikausgabemodusRadioButton_Click);
			// 
			// AM_DruckerBM_RadioButton
			// 
			this.AM_DruckerBM_RadioButton.Location = new System.Drawing.Point(10, 65);
			this.AM_DruckerBM_RadioButton.Name = "AM_DruckerBM_RadioButton";
			this.AM_DruckerBM_RadioButton.Size = new System.Drawing.Size(118, 24);
			this.AM_DruckerBM_RadioButton.TabIndex = 13;
			this.AM_DruckerBM_RadioButton.TabStop = true;
			this.AM_DruckerBM_RadioButton.Text = "Druckerbitmap";
			this.AM_DruckerBM_RadioButton.CheckedChanged += new System.EventHandler(this.GrafikausgabemodusRadioButton_Click);
			// 
			// AufrufeLabel
			// 
			this.AufrufeLabel.Location = new System.Drawing.Point(43, 124);
			this.AufrufeLabel.Name = "AufrufeLabel";
			this.AufrufeLabel.Size = new System.Drawing.Size(86, 20);
			this.AufrufeLabel.TabIndex = 3;
			this.AufrufeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Mitspieler_Button
			// 
			this.Mitspieler_Button.Location = new System.Drawing.Point(35, 51);
			this.Mitspieler_Button.Name = "Mitspieler_Button";
			this.Mitspieler_Button.Size = new System.Drawing.Size(100, 25);
			this.Mitspieler_Button.TabIndex = 1;
			this.Mitspieler_Button.Text = "Mitspieler...";
			this.Mitspieler_Button.Click += new System.EventHandler(this.ProgrammDialogseite_Taste_Click);
			// 
			// PauseButton
			// 
			this.PauseButton.Location = new System.Drawing.Point(35, 15);
			this.PauseButton.Name = "PauseButton";
			this.PauseButton.Size = new System.Drawing.Size(100, 25);
			this.PauseButton.TabIndex = 0;
			this.PauseButton.Text = "Pause / Start";
			this.PauseButton.Click += new System.EventHandler(this.ProgrammDialogseite_Taste_Click);
			// 
			// InfoButton
			// 
			this.InfoButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.InfoButton.Location = new System.Drawing.Point(244, 160);
			this.InfoButton.Name = "InfoButton";
			this.InfoButton.Size = new System.Drawing.Size(75, 22);
			this.InfoButton.TabIndex = 10;
			this.InfoButton.Text = "über...";
			this.InfoButton.Click += new System.EventHandler(this.ProgrammDialogseite_Taste_Click);
			// 
			// AufrufeGroupBox
			// 
			this.AufrufeGroupBox.Location = new System.Drawing.Point(35, 109);
			this.AufrufeGroupBox.Name = "AufrufeGroupBox";
			this.AufrufeGroupBox.Size = new System.Drawing.Size(100, 40);
			this.AufrufeGroupBox.TabIndex = 2;
			this.AufrufeGroupBox.TabStop = false;
			this.AufrufeGroupBox.Text = "Aufrufe / s";
			// 
			// Basis_TabPage
			// 
			this.Basis_TabPage.Controls.Add(this.Mitspielername_Label);
			this.Basis_TabPage.Controls.Add(this.Spielstufe_GroupBox);
			this.Basis_TabPage.Controls.Add(this.BallbewegungGroupBox);
			this.Basis_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Basis_TabPage.Name = "Basis_TabPage";
			this.Basis_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Basis_TabPage.TabIndex = 3;
			this.Basis_TabPage.Text = "Basis";
			// 
			// Mitspielername_Label
			// 
			this.Mitspielername_Label.Font = new System.Drawing.Font("Arial Rounded MT Bold", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Mitspielername_Label.Location = new System.Drawing.Point(8, 18);
			this.Mitspielername_Label.Name = "Mitspielername_Label";
			this.Mitspielername_Label.Size = new System.Drawing.Size(150, 44);
			this.Mitspielername_Label.TabIndex = 6;
			this.Mitspielername_Label.Text = "Konrad";
			this.Mitspielername_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Spielstufe_GroupBox
			// 
			this.Spielstufe_GroupBox.Controls.Add(this.Punktzuwachs_GroupBox);
			this.Spielstufe_GroupBox.Location = new System.Drawing.Point(158, 8);
			this.Spielstufe_GroupBox.Name = "Spielstufe_GroupBox";
			this.Spielstufe_GroupBox.Size = new System.Drawing.Size(160, 60);
			this.Spielstufe_GroupBox.TabIndex = 5;
			this.Spielstufe_GroupBox.TabStop = false;
			this.Spielstufe_GroupBox.Text = "Spielstufe: leicht";
			// 
			// Punktzuwachs_GroupBox
			// 
			this.Punktzuwachs_GroupBox.Controls.Add(this.Punktzuwachs_Label);
			this.Punktzuwachs_GroupBox.Location = new System.Drawing.Point(6, 14);
			this.Punktzuwachs_GroupBox.Name = "Punktzuwachs_GroupBox";
			this.Punktzuwachs_GroupBox.Size = new System.Drawing.Size(148, 40);
			this.Punktzuwachs_GroupBox.TabIndex = 6;
			this.Punktzuwachs_GroupBox.TabStop = false;
			this.Punktzuwachs_GroupBox.Text = "Punktzuwachs / s";
			// 
			// Punktzuwachs_Label
			// 
			this.Punktzuwachs_Label.Location = new System.Drawing.Point(50, 15);
			this.Punktzuwachs_Label.Name = "Punktzuwachs_Label";
			this.Punktzuwachs_Label.Size = new System.Drawing.Size(62, 20);
			this.Punktzuwachs_Label.TabIndex = 7;
			this.Punktzuwachs_Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// BallbewegungGroupBox
			// 
			this.BallbewegungGroupBox.Controls.Add(this.Kg_v_variabel_CheckBox);
			this.BallbewegungGroupBox.Controls.Add(this.dynamisch_CheckBox);
			this.BallbewegungGroupBox.Controls.Add(this.exponentiell_RadioButton);
			this.BallbewegungGroupBox.Controls.Add(this.linear_RadioButton);
			this.BallbewegungGroupBox.Controls.Add(this.Ballbewegung_ScrollBar);
			this.BallbewegungGroupBox.Controls.Add(this.Schwerkraft_CheckBox);
			this.BallbewegungGroupBox.Controls.Add(this.Ballbewegung_TextBox);
			this.BallbewegungGroupBox.Controls.Add(this.impulsiv_CheckBox);
			this.BallbewegungGroupBox.Location = new System.Drawing.Point(8, 74);
			this.BallbewegungGroupBox.Name = "BallbewegungGroupBox";
			this.BallbewegungGroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.BallbewegungGroupBox.Size = new System.Drawing.Size(310, 106);
			this.BallbewegungGroupBox.TabIndex = 1;
			this.BallbewegungGroupBox.TabStop = false;
			this.BallbewegungGroupBox.Text = "Ballbewegung";
			// 
			// Kg_v_variabel_CheckBox
			// 
			this.Kg_v_variabel_CheckBox.Location = new System.Drawing.Point(10, 48);
			this.Kg_v_variabel_CheckBox.Name = "Kg_v_variabel_CheckBox";
			this.Kg_v_variabel_CheckBox.Size = new System.Drawing.Size(88, 17);
			this.Kg_v_variabel_CheckBox.TabIndex = 13;
			this.Kg_v_variabel_CheckBox.Text = "variabel";
			this.Kg_v_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.Kg_v_variabel_CheckBox.Click += new System.EventHandler(this.BasisDialogseite_CheckBox_Click);
			// 
			// dynamisch_CheckBox
			// 
			this.dynamisch_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.dynamisch_CheckBox.Location = new System.Drawing.Point(144, 48);
			this.dynamisch_CheckBox.Name = "dynamisch_CheckBox";
			this.dynamisch_CheckBox.Size = new System.Drawing.Size(84, 24);
			this.dynamisch_CheckBox.TabIndex = 16;
			this.dynamisch_CheckBox.Text = "dynamisch";
			this.dynamisch_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.dynamisch_CheckBox.UseVisualStyleBackColor = true;
			this.dynamisch_CheckBox.Click += new System.EventHandler(this.BasisDialogseite_CheckBox_Click);
			// 
			// exponentiell_RadioButton
			// 
			this.exponentiell_RadioButton.Location = new System.Drawing.Point(200, 75);
			this.exponentiell_RadioButton.Name = "exponentiell_RadioButton";
			this.exponentiell_RadioButton.Size = new System.Drawing.Size(104, 24);
			this.exponentiell_RadioButton.TabIndex = 22;
			this.exponentiell_RadioButton.TabStop = true;
			this.exponentiell_RadioButton.Text = "exponentiell";
			this.exponentiell_RadioButton.Click += new System.EventHandler(this.Ballbewegung_RadioButton_Click);
			// 
			// linear_RadioButton
			// 
			this.linear_RadioButton.Location = new System.Drawing.Point(110, 75);
			this.linear_RadioButton.Name = "linear_RadioButton";
			this.linear_RadioButton.Size = new System.Drawing.Size(80, 24);
			this.linear_RadioButton.TabIndex = 21;
			this.linear_RadioButton.TabStop = true;
			this.linear_RadioButton.Text = "linear";
			this.linear_RadioButton.Click += new System.EventHandler(this.Ballbewegung_RadioButton_Click);
			// 
			// Ballbewegung_ScrollBar
			// 
			this.Ballbewegung_ScrollBar.LargeChange = 1;
			this.Ballbewegung_ScrollBar.Location = new System.Drawing.Point(51, 22);
			this.Ballbewegung_ScrollBar.Maximum = 7;
			this.Ballbewegung_ScrollBar.Name = "Ballbewegung_ScrollBar";
			this.Ballbewegung_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Ballbewegung_ScrollBar.TabIndex = 12;
			this.Ballbewegung_ScrollBar.Value = 3;
			this.Ballbewegung_ScrollBar.ValueChanged += new System.EventHandler(this.Ballbewegung_ScrollBar_ValueChanged);
			// 
			// Schwerkraft_CheckBox
			// 
			this.Schwerkraft_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Schwerkraft_CheckBox.Location = new System.Drawing.Point(96, 18);
			this.Schwerkraft_CheckBox.Name = "Schwerkraft_CheckBox";
			this.Schwerkraft_CheckBox.Size = new System.Drawing.Size(84, 24);
			this.Schwerkraft_CheckBox.TabIndex = 14;
			this.Schwerkraft_CheckBox.Text = "Schwerkraft";
			this.Schwerkraft_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Schwerkraft_CheckBox.UseVisualStyleBackColor = true;
			this.Schwerkraft_CheckBox.Click += new System.EventHandler(this.BasisDialogseite_CheckBox_Click);
			// 
			// Ballbewegung_TextBox
			// 
			this.Ballbewegung_TextBox.Location = new System.Drawing.Point(10, 20);
			this.Ballbewegung_TextBox.MaxLength = 1;
			this.Ballbewegung_TextBox.Name = "Ballbewegung_TextBox";
			this.Ballbewegung_TextBox.Size = new System.Drawing.Size(60, 20);
			this.Ballbewegung_TextBox.TabIndex = 11;
			this.Ballbewegung_TextBox.Leave += new System.EventHandler(this.Ballbewegung_TextBox_Leave);
			// 
			// impulsiv_CheckBox
			// 
			this.impulsiv_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.impulsiv_CheckBox.Location = new System.Drawing.Point(197, 18);
			this.impulsiv_CheckBox.Name = "impulsiv_CheckBox";
			this.impulsiv_CheckBox.Size = new System.Drawing.Size(84, 24);
			this.impulsiv_CheckBox.TabIndex = 15;
			this.impulsiv_CheckBox.Text = "impulsiv";
			this.impulsiv_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.impulsiv_CheckBox.UseVisualStyleBackColor = true;
			this.impulsiv_CheckBox.Click += new System.EventHandler(this.BasisDialogseite_CheckBox_Click);
			// 
			// Basis2_TabPage
			// 
			this.Basis2_TabPage.Controls.Add(this.BSSensor_CheckBox);
			this.Basis2_TabPage.Controls.Add(this.Blockergroesse_GroupBox);
			this.Basis2_TabPage.Controls.Add(this.Steingroesse_GroupBox);
			this.Basis2_TabPage.Controls.Add(this.Schwerkraftfaktor_GroupBox);
			this.Basis2_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Basis2_TabPage.Name = "Basis2_TabPage";
			this.Basis2_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Basis2_TabPage.TabIndex = 4;
			this.Basis2_TabPage.Text = "Basis 2";
			// 
			// BSSensor_CheckBox
			// 
			this.BSSensor_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.BSSensor_CheckBox.Location = new System.Drawing.Point(158, 18);
			this.BSSensor_CheckBox.Name = "BSSensor_CheckBox";
			this.BSSensor_CheckBox.Size = new System.Drawing.Size(130, 55);
			this.BSSensor_CheckBox.TabIndex = 15;
			this.BSSensor_CheckBox.Text = "Sensor für die Blockerbewegung";
			this.BSSensor_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.BSSensor_CheckBox.UseVisualStyleBackColor = true;
			this.BSSensor_CheckBox.Click += new System.EventHandler(this.Basis2Dialogseite_CheckBox_Click);
			// 
			// Blockergroesse_GroupBox
			// 
			this.Blockergroesse_GroupBox.Controls.Add(this.Blocker_variabel_CheckBox);
			this.Blockergroesse_GroupBox.Controls.Add(this.Blocker_ScrollBar);
			this.Blockergroesse_GroupBox.Controls.Add(this.Blocker_TextBox);
			this.Blockergroesse_GroupBox.Location = new System.Drawing.Point(8, 8);
			this.Blockergroesse_GroupBox.Name = "Blockergroesse_GroupBox";
			this.Blockergroesse_GroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Blockergroesse_GroupBox.Size = new System.Drawing.Size(130, 72);
			this.Blockergroesse_GroupBox.TabIndex = 1;
			this.Blockergroesse_GroupBox.TabStop = false;
			this.Blockergroesse_GroupBox.Text = "Blockergroesse";
			// 
			// Blocker_variabel_CheckBox
			// 
			this.Blocker_variabel_CheckBox.Location = new System.Drawing.Point(20, 48);
			this.Blocker_variabel_CheckBox.Name = "Blocker_variabel_CheckBox";
			this.Blocker_variabel_CheckBox.Size = new System.Drawing.Size(89, 17);
			this.Blocker_variabel_CheckBox.TabIndex = 12;
			this.Blocker_variabel_CheckBox.Text = "variabel";
			this.Blocker_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.Blocker_variabel_CheckBox.Click += new System.EventHandler(this.Basis2Dialogseite_CheckBox_Click);
			// 
			// Blocker_ScrollBar
			// 
			this.Blocker_ScrollBar.LargeChange = 1;
			this.Blocker_ScrollBar.Location = new System.Drawing.Point(51, 22);
			this.Blocker_ScrollBar.Maximum = 7;
			this.Blocker_ScrollBar.Name = "Blocker_ScrollBar";
			this.Blocker_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Blocker_ScrollBar.TabIndex = 11;
			this.Blocker_ScrollBar.Value = 5;
			this.Blocker_ScrollBar.ValueChanged += new System.EventHandler(this.Blocker_ScrollBar_ValueChanged);
			// 
			// Blocker_TextBox
			// 
			this.Blocker_TextBox.Location = new System.Drawing.Point(20, 20);
			this.Blocker_TextBox.MaxLength = 1;
			this.Blocker_TextBox.Name = "Blocker_TextBox";
			this.Blocker_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Blocker_TextBox.TabIndex = 10;
			this.Blocker_TextBox.Leave += new System.EventHandler(this.Blocker_TextBox_Leave);
			// 
			// Steingroesse_GroupBox
			// 
			this.Steingroesse_GroupBox.Controls.Add(this.Stein_variabel_CheckBox);
			this.Steingroesse_GroupBox.Controls.Add(this.Stein_ScrollBar);
			this.Steingroesse_GroupBox.Controls.Add(this.Stein_TextBox);
			this.Steingroesse_GroupBox.Location = new System.Drawing.Point(158, 88);
			this.Steingroesse_GroupBox.Name = "Steingroesse_GroupBox";
			this.Steingroesse_GroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Steingroesse_GroupBox.Size = new System.Drawing.Size(130, 72);
			this.Steingroesse_GroupBox.TabIndex = 1;
			this.Steingroesse_GroupBox.TabStop = false;
			this.Steingroesse_GroupBox.Text = "Steingroesse";
			// 
			// Stein_variabel_CheckBox
			// 
			this.Stein_variabel_CheckBox.Location = new System.Drawing.Point(20, 48);
			this.Stein_variabel_CheckBox.Name = "Stein_variabel_CheckBox";
			this.Stein_variabel_CheckBox.Size = new System.Drawing.Size(89, 17);
			this.Stein_variabel_CheckBox.TabIndex = 32;
			this.Stein_variabel_CheckBox.Text = "variabel";
			this.Stein_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.Stein_variabel_CheckBox.Click += new System.EventHandler(this.Basis2Dialogseite_CheckBox_Click);
			// 
			// Stein_ScrollBar
			// 
			this.Stein_ScrollBar.LargeChange = 1;
			this.Stein_ScrollBar.Location = new System.Drawing.Point(51, 22);
			this.Stein_ScrollBar.Maximum = 7;
			this.Stein_ScrollBar.Name = "Stein_ScrollBar";
			this.Stein_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Stein_ScrollBar.TabIndex = 31;
			this.Stein_ScrollBar.Value = 5;
			this.Stein_ScrollBar.ValueChanged += new System.EventHandler(this.Stein_ScrollBar_ValueChanged);
			// 
			// Stein_TextBox
			// 
			this.Stein_TextBox.Location = new System.Drawing.Point(20, 20);
			this.Stein_TextBox.MaxLength = 1;
			this.Stein_TextBox.Name = "Stein_TextBox";
			this.Stein_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Stein_TextBox.TabIndex = 30;
			this.Stein_TextBox.Leave += new System.EventHandler(this.Stein_TextBox_Leave);
			// 
			// Schwerkraftfaktor_GroupBox
			// 
			this.Schwerkraftfaktor_GroupBox.Controls.Add(this.SKF_variabel_CheckBox);
			this.Schwerkraftfaktor_GroupBox.Controls.Add(this.Schwerkraft_ScrollBar);
			this.Schwerkraftfaktor_GroupBox.Controls.Add(this.Schwerkraft_TextBox);
			this.Schwerkraftfaktor_GroupBox.Location = new System.Drawing.Point(8, 88);
			this.Schwerkraftfaktor_GroupBox.Name = "Schwerkraftfaktor_GroupBox";
			this.Schwerkraftfaktor_GroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Schwerkraftfaktor_GroupBox.Size = new System.Drawing.Size(130, 72);
			this.Schwerkraftfaktor_GroupBox.TabIndex = 1;
			this.Schwerkraftfaktor_GroupBox.TabStop = false;
			this.Schwerkraftfaktor_GroupBox.Text = "Schwerkraftfaktor";
			// 
			// SKF_variabel_CheckBox
			// 
			this.SKF_variabel_CheckBox.Location = new System.Drawing.Point(20, 48);
			this.SKF_variabel_CheckBox.Name = "SKF_variabel_CheckBox";
			this.SKF_variabel_CheckBox.Size = new System.Drawing.Size(89, 17);
			this.SKF_variabel_CheckBox.TabIndex = 22;
			this.SKF_variabel_CheckBox.Text = "variabel";
			this.SKF_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.SKF_variabel_CheckBox.Click += new System.EventHandler(this.Basis2Dialogseite_CheckBox_Click);
			// 
			// Schwerkraft_ScrollBar
			// 
			this.Schwerkraft_ScrollBar.LargeChange = 1;
			this.Schwerkraft_ScrollBar.Location = new System.Drawing.Point(51, 22);
			this.Schwerkraft_ScrollBar.Maximum = 7;
			this.Schwerkraft_ScrollBar.Name = "Schwerkraft_ScrollBar";
			this.Schwerkraft_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Schwerkraft_ScrollBar.TabIndex = 21;
			this.Schwerkraft_ScrollBar.Value = 3;
			this.Schwerkraft_ScrollBar.ValueChanged += new System.EventHandler(this.Schwerkraft_ScrollBar_ValueChanged);
			// 
			// Schwerkraft_TextBox
			// 
			this.Schwerkraft_TextBox.Location = new System.Drawing.Point(20, 20);
			this.Schwerkraft_TextBox.MaxLength = 1;
			this.Schwerkraft_TextBox.Name = "Schwerkraft_TextBox";
			this.Schwerkraft_TextBox.Size = new System.Drawing.Size(50, 20);
			this.Schwerkraft_TextBox.TabIndex = 20;
			this.Schwerkraft_TextBox.LostFocus += new System.EventHandler(this.Schwerkraft_TextBox_LostFocus);
			// 
			// Grafik_TabPage
			// 
			this.Grafik_TabPage.Controls.Add(this.Objekte_GroupBox);
			this.Grafik_TabPage.Controls.Add(this.RaumgrafikGroupBox);
			this.Grafik_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Grafik_TabPage.Name = "Grafik_TabPage";
			this.Grafik_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Grafik_TabPage.TabIndex = 1;
			this.Grafik_TabPage.Text = "Grafik";
			// 
			// Objekte_GroupBox
			// 
			this.Objekte_GroupBox.Controls.Add(this.Handball_CheckBox);
			this.Objekte_GroupBox.Controls.Add(this.Fussball_CheckBox);
			this.Objekte_GroupBox.Controls.Add(this.Kugel_CheckBox);
			this.Objekte_GroupBox.Location = new System.Drawing.Point(150, 8);
			this.Objekte_GroupBox.Name = "Objekte_GroupBox";
			this.Objekte_GroupBox.Size = new System.Drawing.Size(125, 92);
			this.Objekte_GroupBox.TabIndex = 17;
			this.Objekte_GroupBox.TabStop = false;
			this.Objekte_GroupBox.Text = "3D-Objekte";
			// 
			// Handball_CheckBox
			// 
			this.Handball_CheckBox.Location = new System.Drawing.Point(10, 44);
			this.Handball_CheckBox.Name = "Handball_CheckBox";
			this.Handball_CheckBox.Size = new System.Drawing.Size(90, 17);
			this.Handball_CheckBox.TabIndex = 13;
			this.Handball_CheckBox.Text = "Handbälle";
			this.Handball_CheckBox.UseVisualStyleBackColor = true;
			this.Handball_CheckBox.CheckedChanged += new System.EventHandler(this.GrafikDialogseite_CheckBox_Click);
			// 
			// Fussball_CheckBox
			// 
			this.Fussball_CheckBox.Location = new System.Drawing.Point(10, 20);
			this.Fussball_CheckBox.Name = "Fussball_CheckBox";
			this.Fussball_CheckBox.Size = new System.Drawing.Size(90, 17);
			this.Fussball_CheckBox.TabIndex = 12;
			this.Fussball_CheckBox.Text = "Fußbälle";
			this.Fussball_CheckBox.UseVisualStyleBackColor = true;
			this.Fussball_CheckBox.CheckedChanged += new System.EventHandler(this.GrafikDialogseite_CheckBox_Click);
			// 
			// Kugel_CheckBox
			// 
			this.Kugel_CheckBox.Location = new System.Drawing.Point(10, 68);
			this.Kugel_CheckBox.Name = "Kugel_CheckBox";
			this.Kugel_CheckBox.Size = new System.Drawing.Size(90, 17);
			this.Kugel_CheckBox.TabIndex = 14;
			this.Kugel_CheckBox.Text = "Kugeln";
			this.Kugel_CheckBox.UseVisualStyleBackColor = true;
			this.Kugel_CheckBox.CheckedChanged += new System.EventHandler(this.GrafikDialogseite_CheckBox_Click);
			// 
			// RaumgrafikGroupBox
			// 
			this.RaumgrafikGroupBox.Controls.Add(this.RGMuster1RadioButton);
			this.RaumgrafikGroupBox.Controls.Add(this.RGMuster2RadioButton);
			this.RaumgrafikGroupBox.Controls.Add(this.RGFarbenRadioButton);
			this.RaumgrafikGroupBox.Controls.Add(this.RGdurchsichtigRadioButton);
			this.RaumgrafikGroupBox.Controls.Add(this.RGkeineRadioButton);
			this.RaumgrafikGroupBox.Location = new System.Drawing.Point(16, 8);
			this.RaumgrafikGroupBox.Name = "RaumgrafikGroupBox";
			this.RaumgrafikGroupBox.Size = new System.Drawing.Size(120, 150);
			this.RaumgrafikGroupBox.TabIndex = 15;
			this.RaumgrafikGroupBox.TabStop = false;
			this.RaumgrafikGroupBox.Text = "Raumgrafik";
			// 
			// RGMuster1RadioButton
			// 
			this.RGMuster1RadioButton.Location = new System.Drawing.Point(10, 20);
			this.RGMuster1RadioButton.Name = "RGMuster1RadioButton";
			this.RGMuster1RadioButton.Size = new System.Drawing.Size(100, 24);
			this.RGMuster1RadioButton.TabIndex = 1;
			this.RGMuster1RadioButton.TabStop = true;
			this.RGMuster1RadioButton.Text = "Pinsel";
			this.RGMuster1RadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
			// 
			// RGMuster2RadioButton
			// 
			this.RGMuster2RadioButton.Location = new System.Drawing.Point(10, 44);
			this.RGMuster2RadioButton.Name = "RGMuster2RadioButton";
			this.RGMuster2RadioButton.Size = new System.Drawing.Size(100, 24);
			this.RGMuster2RadioButton.TabIndex = 2;
			this.RGMuster2RadioButton.Text = "Muster";
			this.RGMuster2RadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
			// 
			// RGFarbenRadioButton
			// 
			this.RGFarbenRadioButton.Location = new System.Drawing.Point(10, 68);
			this.RGFarbenRadioButton.Name = "RGFarbenRadioButton";
			this.RGFarbenRadioButton.Size = new System.Drawing.Size(100, 24);
			this.RGFarbenRadioButton.TabIndex = 3;
			this.RGFarbenRadioButton.Text = "Farben";
			this.RGFarbenRadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
			// 
			// RGdurchsichtigRadioButton
			// 
			this.RGdurchsichtigRadioButton.Location = new System.Drawing.Point(10, 92);
			this.RGdurchsichtigRadioButton.Name = "RGdurchsichtigRadioButton";
			this.RGdurchsichtigRadioButton.Size = new System.Drawing.Size(100, 28);
			this.RGdurchsichtigRadioButton.TabIndex = 4;
			this.RGdurchsichtigRadioButton.Text = "durchsichtig";
			this.RGdurchsichtigRadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
			// 
			// RGkeineRadioButton
			// 
			this.RGkeineRadioButton.Location = new System.Drawing.Point(10, 116);
			this.RGkeineRadioButton.Name = "RGkeineRadioButton";
			this.RGkeineRadioButton.Size = new System.Drawing.Size(100, 28);
			this.RGkeineRadioButton.TabIndex = 5;
			this.RGkeineRadioButton.Text = "keine";
			this.RGkeineRadioButton.Click += new System.EventHandler(this.RGRadioButton_Click);
			// 
			// Grafik2_TabPage
			// 
			this.Grafik2_TabPage.Controls.Add(this.Ballgroesse_GroupBox);
			this.Grafik2_TabPage.Controls.Add(this.Rotation_GroupBox);
			this.Grafik2_TabPage.Controls.Add(this.Ballanzahl_GroupBox);
			this.Grafik2_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Grafik2_TabPage.Name = "Grafik2_TabPage";
			this.Grafik2_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Grafik2_TabPage.TabIndex = 2;
			this.Grafik2_TabPage.Text = "Grafik 2";
			// 
			// Ballgroesse_GroupBox
			// 
			this.Ballgroesse_GroupBox.Controls.Add(this.Ballgroesse_ScrollBar);
			this.Ballgroesse_GroupBox.Controls.Add(this.Ballgroesse_TextBox);
			this.Ballgroesse_GroupBox.Controls.Add(this.BG_variabel_CheckBox);
			this.Ballgroesse_GroupBox.Location = new System.Drawing.Point(8, 10);
			this.Ballgroesse_GroupBox.Name = "Ballgroesse_GroupBox";
			this.Ballgroesse_GroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Ballgroesse_GroupBox.Size = new System.Drawing.Size(171, 50);
			this.Ballgroesse_GroupBox.TabIndex = 1;
			this.Ballgroesse_GroupBox.TabStop = false;
			this.Ballgroesse_GroupBox.Text = "Ballgröße";
			// 
			// Ballgroesse_ScrollBar
			// 
			this.Ballgroesse_ScrollBar.LargeChange = 1;
			this.Ballgroesse_ScrollBar.Location = new System.Drawing.Point(56, 21);
			this.Ballgroesse_ScrollBar.Maximum = 6;
			this.Ballgroesse_ScrollBar.Minimum = 1;
			this.Ballgroesse_ScrollBar.Name = "Ballgroesse_ScrollBar";
			this.Ballgroesse_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Ballgroesse_ScrollBar.TabIndex = 21;
			this.Ballgroesse_ScrollBar.Value = 5;
			this.Ballgroesse_ScrollBar.ValueChanged += new System.EventHandler(this.Ballgroesse_ScrollBar_ValueChanged);
			// 
			// Ballgroesse_TextBox
			// 
			this.Ballgroesse_TextBox.Location = new System.Drawing.Point(15, 19);
			this.Ballgroesse_TextBox.MaxLength = 5;
			this.Ballgroesse_TextBox.Name = "Ballgroesse_TextBox";
			this.Ballgroesse_TextBox.Size = new System.Drawing.Size(61, 20);
			this.Ballgroesse_TextBox.TabIndex = 20;
			this.Ballgroesse_TextBox.LostFocus += new System.EventHandler(this.Ballgroesse_TextBox_LostFocus);
			// 
			// BG_variabel_CheckBox
			// 
			this.BG_variabel_CheckBox.Location = new System.Drawing.Point(86, 22);
			this.BG_variabel_CheckBox.Name = "BG_variabel_CheckBox";
			this.BG_variabel_CheckBox.Size = new System.Drawing.Size(79, 17);
			this.BG_variabel_CheckBox.TabIndex = 22;
			this.BG_variabel_CheckBox.Text = "variabel";
			this.BG_variabel_CheckBox.UseVisualStyleBackColor = true;
			this.BG_variabel_CheckBox.CheckedChanged += new System.EventHandler(this.Grafik2Dialogseite_CheckBox_Click);
			// 
			// Rotation_GroupBox
			// 
			this.Rotation_GroupBox.Controls.Add(this.Achsen_GroupBox);
			this.Rotation_GroupBox.Controls.Add(this.Umdrehungen_GroupBox);
			this.Rotation_GroupBox.Location = new System.Drawing.Point(8, 65);
			this.Rotation_GroupBox.Name = "Rotation_GroupBox";
			this.Rotation_GroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Rotation_GroupBox.Size = new System.Drawing.Size(171, 105);
			this.Rotation_GroupBox.TabIndex = 5;
			this.Rotation_GroupBox.TabStop = false;
			this.Rotation_GroupBox.Text = "Rotation";
			// 
			// Achsen_GroupBox
			// 
			this.Achsen_GroupBox.Controls.Add(this.Z_Achse_CheckBox);
			this.Achsen_GroupBox.Controls.Add(this.Y_Achse_CheckBox);
			this.Achsen_GroupBox.Controls.Add(this.X_Achse_CheckBox);
			this.Achsen_GroupBox.Location = new System.Drawing.Point(100, 18);
			this.Achsen_GroupBox.Name = "Achsen_GroupBox";
			this.Achsen_GroupBox.Size = new System.Drawing.Size(62, 76);
			this.Achsen_GroupBox.TabIndex = 3;
			this.Achsen_GroupBox.TabStop = false;
			this.Achsen_GroupBox.Text = "Achsen";
			// 
			// Z_Achse_CheckBox
			// 
			this.Z_Achse_CheckBox.Location = new System.Drawing.Point(10, 55);
			this.Z_Achse_CheckBox.Name = "Z_Achse_CheckBox";
			this.Z_Achse_CheckBox.Size = new System.Drawing.Size(46, 17);
			this.Z_Achse_CheckBox.TabIndex = 17;
			this.Z_Achse_CheckBox.Text = "Z";
			this.Z_Achse_CheckBox.UseVisualStyleBackColor = true;
			this.Z_Achse_CheckBox.CheckedChanged += new System.EventHandler(this.Grafik2Dialogseite_CheckBox_Click);
			// 
			// Y_Achse_CheckBox
			// 
			this.Y_Achse_CheckBox.Location = new System.Drawing.Point(10, 35);
			this.Y_Achse_CheckBox.Name = "Y_Achse_CheckBox";
			this.Y_Achse_CheckBox.Size = new System.Drawing.Size(46, 17);
			this.Y_Achse_CheckBox.TabIndex = 16;
			this.Y_Achse_CheckBox.Text = "Y";
			this.Y_Achse_CheckBox.UseVisualStyleBackColor = true;
			this.Y_Achse_CheckBox.CheckedChanged += new System.EventHandler(this.Grafik2Dialogseite_CheckBox_Click);
			// 
			// X_Achse_CheckBox
			// 
			this.X_Achse_CheckBox.Location = new System.Drawing.Point(10, 15);
			this.X_Achse_CheckBox.Name = "X_Achse_CheckBox";
			this.X_Achse_CheckBox.Size = new System.Drawing.Size(46, 17);
			this.X_Achse_CheckBox.TabIndex = 15;
			this.X_Achse_CheckBox.Text = "X";
			this.X_Achse_CheckBox.UseVisualStyleBackColor = true;
			this.X_Achse_CheckBox.CheckedChanged += new System.EventHandler(this.Grafik2Dialogseite_CheckBox_Click);
			// 
			// Umdrehungen_GroupBox
			// 
			this.Umdrehungen_GroupBox.Controls.Add(this.Rotation_ScrollBar);
			this.Umdrehungen_GroupBox.Controls.Add(this.Rotation_TextBox);
			this.Umdrehungen_GroupBox.Controls.Add(this.Rotat_Zufall_CheckBox);
			this.Umdrehungen_GroupBox.Location = new System.Drawing.Point(9, 18);
			this.Umdrehungen_GroupBox.Name = "Umdrehungen_GroupBox";
			this.Umdrehungen_GroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Umdrehungen_GroupBox.Size = new System.Drawing.Size(85, 76);
			this.Umdrehungen_GroupBox.TabIndex = 2;
			this.Umdrehungen_GroupBox.TabStop = false;
			this.Umdrehungen_GroupBox.Text = "U / 4s";
			// 
			// Rotation_ScrollBar
			// 
			this.Rotation_ScrollBar.LargeChange = 1;
			this.Rotation_ScrollBar.Location = new System.Drawing.Point(54, 21);
			this.Rotation_ScrollBar.Name = "Rotation_ScrollBar";
			this.Rotation_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Rotation_ScrollBar.TabIndex = 11;
			this.Rotation_ScrollBar.Value = 4;
			this.Rotation_ScrollBar.ValueChanged += new System.EventHandler(this.Rotation_ScrollBar_ValueChanged);
			// 
			// Rotation_TextBox
			// 
			this.Rotation_TextBox.Location = new System.Drawing.Point(6, 19);
			this.Rotation_TextBox.MaxLength = 3;
			this.Rotation_TextBox.Name = "Rotation_TextBox";
			this.Rotation_TextBox.Size = new System.Drawing.Size(68, 20);
			this.Rotation_TextBox.TabIndex = 10;
			this.Rotation_TextBox.LostFocus += new System.EventHandler(this.Rotation_TextBox_LostFocus);
			// 
			// Rotat_Zufall_CheckBox
			// 
			this.Rotat_Zufall_CheckBox.Location = new System.Drawing.Point(6, 53);
			this.Rotat_Zufall_CheckBox.Name = "Rotat_Zufall_CheckBox";
			this.Rotat_Zufall_CheckBox.Size = new System.Drawing.Size(70, 17);
			this.Rotat_Zufall_CheckBox.TabIndex = 12;
			this.Rotat_Zufall_CheckBox.Text = "zufällig";
			this.Rotat_Zufall_CheckBox.UseVisualStyleBackColor = true;
			this.Rotat_Zufall_CheckBox.CheckedChanged += new System.EventHandler(this.Grafik2Dialogseite_CheckBox_Click);
			// 
			// Ballanzahl_GroupBox
			// 
			this.Ballanzahl_GroupBox.Controls.Add(this.Ballanzahl_ScrollBar);
			this.Ballanzahl_GroupBox.Controls.Add(this.Ballanzahl_TextBox);
			this.Ballanzahl_GroupBox.Location = new System.Drawing.Point(194, 10);
			this.Ballanzahl_GroupBox.Name = "Ballanzahl_GroupBox";
			this.Ballanzahl_GroupBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.Ballanzahl_GroupBox.Size = new System.Drawing.Size(122, 50);
			this.Ballanzahl_GroupBox.TabIndex = 2;
			this.Ballanzahl_GroupBox.TabStop = false;
			this.Ballanzahl_GroupBox.Text = "max. Ballanzahl";
			// 
			// Ballanzahl_ScrollBar
			// 
			this.Ballanzahl_ScrollBar.LargeChange = 1;
			this.Ballanzahl_ScrollBar.Location = new System.Drawing.Point(66, 21);
			this.Ballanzahl_ScrollBar.Minimum = 1;
			this.Ballanzahl_ScrollBar.Name = "Ballanzahl_ScrollBar";
			this.Ballanzahl_ScrollBar.Size = new System.Drawing.Size(18, 16);
			this.Ballanzahl_ScrollBar.TabIndex = 11;
			this.Ballanzahl_ScrollBar.Value = 5;
			this.Ballanzahl_ScrollBar.ValueChanged += new System.EventHandler(this.Ballanzahl_ScrollBar_ValueChanged);
			// 
			// Ballanzahl_TextBox
			// 
			this.Ballanzahl_TextBox.Location = new System.Drawing.Point(16, 19);
			this.Ballanzahl_TextBox.MaxLength = 3;
			this.Ballanzahl_TextBox.Name = "Ballanzahl_TextBox";
			this.Ballanzahl_TextBox.Size = new System.Drawing.Size(70, 20);
			this.Ballanzahl_TextBox.TabIndex = 10;
			this.Ballanzahl_TextBox.LostFocus += new System.EventHandler(this.Ballanzahl_TextBox_LostFocus);
			// 
			// Klang_TabPage
			// 
			this.Klang_TabPage.Controls.Add(this.Zuhoererposition_GroupBox);
			this.Klang_TabPage.Controls.Add(this.Klangthema_GroupBox);
			this.Klang_TabPage.Location = new System.Drawing.Point(4, 22);
			this.Klang_TabPage.Name = "Klang_TabPage";
			this.Klang_TabPage.Size = new System.Drawing.Size(329, 188);
			this.Klang_TabPage.TabIndex = 5;
			this.Klang_TabPage.Text = "Klang";
			// 
			// Zuhoererposition_GroupBox
			// 
			this.Zuhoererposition_GroupBox.Controls.Add(this.Blocker_RadioButton);
			this.Zuhoererposition_GroupBox.Controls.Add(this.Klang3D_CheckBox);
			this.Zuhoererposition_GroupBox.Controls.Add(this.Raummitte_RadioButton);
			this.Zuhoererposition_GroupBox.Controls.Add(this.Erster_Ball_RadioButton);
			this.Zuhoererposition_GroupBox.Controls.Add(this.Fahrstuhl_RadioButton);
			this.Zuhoererposition_GroupBox.Location = new System.Drawing.Point(8, 110);
			this.Zuhoererposition_GroupBox.Name = "Zuhoererposition_GroupBox";
			this.Zuhoererposition_GroupBox.Size = new System.Drawing.Size(310, 70);
			this.Zuhoererposition_GroupBox.TabIndex = 2;
			this.Zuhoererposition_GroupBox.TabStop = false;
			this.Zuhoererposition_GroupBox.Text = "Zuhörerposition";
			// 
			// Blocker_RadioButton
			// 
			this.Blocker_RadioButton.Location = new System.Drawing.Point(120, 19);
			this.Blocker_RadioButton.Name = "Blocker_RadioButton";
			this.Blocker_RadioButton.Size = new System.Drawing.Size(98, 24);
			this.Blocker_RadioButton.TabIndex = 23;
			this.Blocker_RadioButton.TabStop = true;
			this.Blocker_RadioButton.Text = "Blocker";
			this.Blocker_RadioButton.Click += new System.EventHandler(this.Raumposition_RadioButton_Click);
			// 
			// Klang3D_CheckBox
			// 
			this.Klang3D_CheckBox.Appearance = System.Windows.Forms.Appearance.Button;
			this.Klang3D_CheckBox.Location = new System.Drawing.Point(225, 28);
			this.Klang3D_CheckBox.Name = "Klang3D_CheckBox";
			this.Klang3D_CheckBox.Size = new System.Drawing.Size(75, 24);
			this.Klang3D_CheckBox.TabIndex = 30;
			this.Klang3D_CheckBox.Text = "3D-Klang";
			this.Klang3D_CheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Klang3D_CheckBox.UseVisualStyleBackColor = true;
			this.Klang3D_CheckBox.CheckedChanged += new System.EventHandler(this.KlangDialogseite_CheckBox_Click);
			// 
			// Raummitte_RadioButton
			// 
			this.Raummitte_RadioButton.Location = new System.Drawing.Point(10, 19);
			this.Raummitte_RadioButton.Name = "Raummitte_RadioButton";
			this.Raummitte_RadioButton.Size = new System.Drawing.Size(108, 24);
			this.Raummitte_RadioButton.TabIndex = 21;
			this.Raummitte_RadioButton.TabStop = true;
			this.Raummitte_RadioButton.Text = "Raummitte";
			this.Raummitte_RadioButton.Click += new System.EventHandler(this.Raumposition_RadioButton_Click);
			// 
			// Erster_Ball_RadioButton
			// 
			this.Erster_Ball_RadioButton.Location = new System.Drawing.Point(10, 42);
			this.Erster_Ball_RadioButton.Name = "Erster_Ball_RadioButton";
			this.Erster_Ball_RadioButton.Size = new System.Drawing.Size(108, 24);
			this.Erster_Ball_RadioButton.TabIndex = 22;
			this.Erster_Ball_RadioButton.TabStop = true;
			this.Erster_Ball_RadioButton.Text = "erster Ball";
			this.Erster_Ball_RadioButton.Click += new System.EventHandler(this.Raumposition_RadioButton_Click);
			// 
			// Fahrstuhl_RadioButton
			// 
			this.Fahrstuhl_RadioButton.Location = new System.Drawing.Point(120, 42);
			this.Fahrstuhl_RadioButton.Name = "Fahrstuhl_RadioButton";
			this.Fahrstuhl_RadioButton.Size = new System.Drawing.Size(98, 24);
			this.Fahrstuhl_RadioButton.TabIndex = 24;
			this.Fahrstuhl_RadioButton.TabStop = true;
			this.Fahrstuhl_RadioButton.Text = "Fahrstuhl";
			this.Fahrstuhl_RadioButton.Click += new System.EventHandler(this.Raumposition_RadioButton_Click);
			// 
			// Klangthema_GroupBox
			// 
			this.Klangthema_GroupBox.Controls.Add(this.Klang7_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang4_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang1_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang8_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang5_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang6_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang2_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang_aus_RadioButton);
			this.Klangthema_GroupBox.Controls.Add(this.Klang3_RadioButton);
			this.Klangthema_GroupBox.Location = new System.Drawing.Point(8, 8);
			this.Klangthema_GroupBox.Name = "Klangthema_GroupBox";
			this.Klangthema_GroupBox.Size = new System.Drawing.Size(310, 98);
			this.Klangthema_GroupBox.TabIndex = 1;
			this.Klangthema_GroupBox.TabStop = false;
			this.Klangthema_GroupBox.Text = "Klangthema";
			// 
			// Klang7_RadioButton
			// 
			this.Klang7_RadioButton.Location = new System.Drawing.Point(210, 18);
			this.Klang7_RadioButton.Name = "Klang7_RadioButton";
			this.Klang7_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang7_RadioButton.TabIndex = 21;
			this.Klang7_RadioButton.TabStop = true;
			this.Klang7_RadioButton.Text = "Gipsy";
			this.Klang7_RadioButton.Click += new System.EventHandler(this.Klangthema_RadioButton_Click);
			// 
			// Klang4_RadioButton
			// 
			this.Klang4_RadioButton.Location = new System.Drawing.Point(110, 18);
			this.Klang4_RadioButton.Name = "Klang4_RadioButton";
			this.Klang4_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang4_RadioButton.TabIndex = 16;
			this.Klang4_RadioButton.TabStop = true;
			this.Klang4_RadioButton.Text = "Roboter";
			this.Klang4_RadioButton.Click += new System.EventHandler(this.Klangthema_RadioButton_Click);
			// 
			// Klang1_RadioButton
			// 
			this.Klang1_RadioButton.Location = new System.Drawing.Point(10, 18);
			this.Klang1_RadioButton.Name = "Klang1_RadioButton";
			this.Klang1_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang1_RadioButton.TabIndex = 11;
			this.Klang1_RadioButton.TabStop = true;
			this.Klang1_RadioButton.Text = "Blocker";
			this.Klang1_RadioButton.Click += new System.EventHandler(this.Klangthema_RadioButton_Click);
			// 
			// Klang8_RadioButton
			// 
			this.Klang8_RadioButton.Location = new System.Drawing.Point(210, 42);
			this.Klang8_RadioButton.Name = "Klang8_RadioButton";
			this.Klang8_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang8_RadioButton.TabIndex = 22;
			this.Klang8_RadioButton.Text = "Bizarr";
			this.Klang8_RadioButton.Click += new System.EventHandler(this.Klangthema_RadioButton_Click);
			// 
			// Klang5_RadioButton
			// 
			this.Klang5_RadioButton.Location = new System.Drawing.Point(110, 42);
			this.Klang5_RadioButton.Name = "Klang5_RadioButton";
			this.Klang5_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang5_RadioButton.TabIndex = 17;
			this.Klang5_RadioButton.Text = "Popmusik";
			this.Klang5_RadioButton.Click += new System.EventHandler(this.Klangthema_RadioButton_Click);
			// 
			// Klang6_RadioButton
			// 
			this.Klang6_RadioButton.Location = new System.Drawing.Point(110, 66);
			this.Klang6_RadioButton.Name = "Klang6_RadioButton";
			this.Klang6_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang6_RadioButton.TabIndex = 18;
			this.Klang6_RadioButton.Text = "Oriental";
			this.Klang6_RadioButton.Click += new System.EventHandler(this.Klangthema_RadioButton_Click);
			// 
			// Klang2_RadioButton
			// 
			this.Klang2_RadioButton.Location = new System.Drawing.Point(10, 42);
			this.Klang2_RadioButton.Name = "Klang2_RadioButton";
			this.Klang2_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang2_RadioButton.TabIndex = 12;
			this.Klang2_RadioButton.Text = "Freizeit";
			this.Klang2_RadioButton.Click += new System.EventHandler(this.Klangthema_RadioButton_Click);
			// 
			// Klang_aus_RadioButton
			// 
			this.Klang_aus_RadioButton.Location = new System.Drawing.Point(210, 66);
			this.Klang_aus_RadioButton.Name = "Klang_aus_RadioButton";
			this.Klang_aus_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang_aus_RadioButton.TabIndex = 25;
			this.Klang_aus_RadioButton.Text = "Klang aus";
			this.Klang_aus_RadioButton.Click += new System.EventHandler(this.Klangthema_RadioButton_Click);
			// 
			// Klang3_RadioButton
			// 
			this.Klang3_RadioButton.Location = new System.Drawing.Point(10, 66);
			this.Klang3_RadioButton.Name = "Klang3_RadioButton";
			this.Klang3_RadioButton.Size = new System.Drawing.Size(97, 24);
			this.Klang3_RadioButton.TabIndex = 13;
			this.Klang3_RadioButton.Text = "Zukunft";
			this.Klang3_RadioButton.Click += new System.EventHandler(this.Klangthema_RadioButton_Click);
			// 
			// BLOCKER_DIALOG
			// 
			this.AcceptButton = this.OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5,13);
			this.CancelButton = this.Abbrechen;
			this.ClientSize = new System.Drawing.Size(334,255);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.OK);
			this.Controls.Add(this.Hilfe);
			this.Controls.Add(this.Abbrechen);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BLOCKER_DIALOG";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Blocker Ebenen-Einstellungen";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BLE_DIALOG_HelpRequested);
			this.tabControl1.ResumeLayout(false);
			this.Programm_TabPage.ResumeLayout(false);
			this.AusgabemodusGroupBox.ResumeLayout(false);
			this.Basis_TabPage.ResumeLayout(false);
			this.Spielstufe_GroupBox.ResumeLayout(false);
			this.Punktzuwachs_GroupBox.ResumeLayout(false);
			this.BallbewegungGroupBox.ResumeLayout(false);
			this.BallbewegungGroupBox.PerformLayout();
			this.Basis2_TabPage.ResumeLayout(false);
			this.Blockergroesse_GroupBox.ResumeLayout(false);
			this.Blockergroesse_GroupBox.PerformLayout();
			this.Steingroesse_GroupBox.ResumeLayout(false);
			this.Steingroesse_GroupBox.PerformLayout();
			this.Schwerkraftfaktor_GroupBox.ResumeLayout(false);
			this.Schwerkraftfaktor_GroupBox.PerformLayout();
			this.Grafik_TabPage.ResumeLayout(false);
			this.Objekte_GroupBox.ResumeLayout(false);
			this.RaumgrafikGroupBox.ResumeLayout(false);
			this.Grafik2_TabPage.ResumeLayout(false);
			this.Ballgroesse_GroupBox.ResumeLayout(false);
			this.Ballgroesse_GroupBox.PerformLayout();
			this.Rotation_GroupBox.ResumeLayout(false);
			this.Achsen_GroupBox.ResumeLayout(false);
			this.Umdrehungen_GroupBox.ResumeLayout(false);
			this.Umdrehungen_GroupBox.PerformLayout();
			this.Ballanzahl_GroupBox.ResumeLayout(false);
			this.Ballanzahl_GroupBox.PerformLayout();
			this.Klang_TabPage.ResumeLayout(false);
			this.Zuhoererposition_GroupBox.ResumeLayout(false);
			this.Klangthema_GroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		//------------------------------------------------------------------------
		//		Dialogform laden
		//------------------------------------------------------------------------

		public void LoadHandler(object obj, EventArgs ea)
		{
			try
			{
				// Load can be raised from another thread. BeginInvoke queues the same call on the
				// UI thread and returns, so the rest only ever runs there.
				if (InvokeRequired)
				{
					BeginInvoke(new LoadHandlerDelegate(LoadHandler), obj, ea);
					return;
				}

				// User_Language and Help_Language are 1-based, while the text tables are 0-based.
				userlang = BGlobals.User_Language - 1;
				helplang = BGlobals.Help_Language - 1;
				// For example, Help_Language 7 gives 6, which is above 5, so help texts use the
				// user language index instead.
				if (helplang > 5) helplang = userlang;

				// DialogToolTip being null marks the first load. The tab selection, icon, tooltip
				// and help provider are created only once, while all texts below are reapplied on
				// every call.
				if (DialogToolTip == null)
				{
					// Restores the page that OKButton_Click saved last time.
					tabControl1.SelectedIndex = BLEGlobals.BLEDialogSeite;

					Icon = Owner.Icon;

					DialogToolTip = new ToolTip();
					DialogToolTip.AutoPopDelay = 5000;
					DialogToolTip.InitialDelay = 500;
					DialogToolTip.ReshowDelay = 500;
					DialogToolTip.ShowAlways = true;

					DialogHilfe = new HelpProvider();
				}

				// The caption joins the localized dialog title with the project text.
				Text = BLEDlgTexte.Dialogtexte[userlang, 0]+ ": " + BGlobals.BPrj.Text;

				Programm_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, 1];
				Basis_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, 2];
				Basis2_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, 3];
				Grafik_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, 4];
				Grafik2_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, 5];
				Klang_TabPage.Text = BLEDlgTexte.Dialogtexte[userlang, 6];

				// Buttontexte is indexed [language, button, part], with part 0 the caption and
				// part 1 the tooltip.
				OK.Text = BLEDlgTexte.Buttontexte[userlang, 0, 0];
				DialogToolTip.SetToolTip(OK, BLEDlgTexte.Buttontexte[userlang, 0, 1]);

				Abbrechen.Text = BLEDlgTexte.Buttontexte[userlang, 1, 0];
				DialogToolTip.SetToolTip(Abbrechen, BLEDlgTexte.Buttontexte[userlang, 1, 1]);

				Hilfe.Text = BLEDlgTexte.Buttontexte[userlang, 2, 0];
				DialogToolTip.SetToolTip(Hilfe, BLEDlgTexte.Buttontexte[userlang, 2, 1]);

				// All six pages are filled from BLEGlobals and given their texts. While
				// BLEDialog_Init is still false, each also copies its live settings into the *_Alt
				// snapshot.
				Programm_Init(true, true);
				Basis_Init(true, true);
				Basis2_Init(true, true);
				Grafik_Init(true, true);
				Grafik2_Init(true, true);
				Klang_Init(true, true);

				// Set only after all snapshots are taken. Later *_Init calls then keep the
				// snapshot, and Abbrechen knows there is one to restore.
				BLEGlobals.BLEDialog_Init = true;
			}
			catch (Exception e)
			{
				// Any failure during loading is passed to the project's exception log, and the
				// dialog stays open.
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}

		//------------------------------------------------------------------------
		//		Hilfe anzeigen
		//------------------------------------------------------------------------

		private void BLE_DIALOG_HelpRequested(Object sender, HelpEventArgs hea)
		{
			// The control whose help string will be shown. It stays null if none can be found.
			Control Ctrl = null;

			// Local copies that hide the fields and are recomputed with the same rule as
			// LoadHandler, so help uses the current language setting.
			int userlang = BGlobals.User_Language - 1;
			int helplang = BGlobals.Help_Language - 1;
			if (helplang > 5) helplang = userlang;

			// Control ermitteln

			var TP = tabControl1.SelectedTab;
			// Mouse position in the coordinates of the selected tab page, used to find the control
			// under the cursor.
			var MPos = TP.PointToClient(Control.MousePosition);

			// With no mouse button held, as with the F1 key, help is given for the focused
			// control.
			if (Control.MouseButtons == MouseButtons.None) Ctrl = ActiveControl;
			else if (TP.ClientRectangle.Contains(MPos))
			{
				// Inside the page, the direct child under the cursor is found first, often a group
				// box, and then the child inside it. The inner one wins only when it has its own
				// help string, and any exception leaves Ctrl as found so far.
				try
				{
					Ctrl = TP.GetChildAtPoint(MPos);

					MPos = Ctrl.PointToClient(Control.MousePosition);
					Control subCtrl = Ctrl.GetChildAtPoint(MPos);

					string s = DialogHilfe.GetHelpString(subCtrl);
					if (s.Length > 0)
						Ctrl = subCtrl;
				}
				catch{}
			}
			else
			{
				// Outside the page, for example over the buttons row, the control is looked up on
				// the form itself from the event's mouse position.
				MPos = PointToClient(hea.MousePos);
				Ctrl = GetChildAtPoint(MPos);
			}

			// Hilfe für den Control anzeigen

			try
			{
				// Shows the control's help string, or the generic text entry 7 when it has none.
				// The title comes from the project text table in the help language.
				string Hilfetext = DialogHilfe.GetHelpString(Ctrl);
				if (!string.IsNullOrEmpty(Hilfetext))
				{
					MessageBox.Show(Hilfetext,
									BLE_TEXTE.ProjektTexte[helplang, 0],
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(	BLEDlgTexte.Dialogtexte[helplang, 7],
										BLE_TEXTE.ProjektTexte[helplang, 0],
										MessageBoxButtons.OK,
										MessageBoxIcon.Information);
				}
			}
			catch 
			{
				// If showing help fails, the generic text is stored as help string on the tab
				// page.
				if (Ctrl != null)
					DialogHilfe.SetHelpString(TP, BLEDlgTexte.Dialogtexte[helplang, 7]);
			}

			// Marks the request as handled so no further default help processing takes place.
			hea.Handled = true;
		}

		//------------------------------------------------------------------------
		//		Dialogfenster schließen
		//		Auch bei MDI-Mutterfenster
		//------------------------------------------------------------------------

		protected void BLE_DIALOG_FormClosing(System.Object obj, FormClosingEventArgs ea)
		{
			try
			{
				// Counts the blocker-level windows among the MDI children, including the current
				// owner.
				int k = 0;
				BLOCKER_EBENEN ble1 = null;

				// The current owner. It is closed later if the dialog is handed to another window.
				BLOCKER_EBENEN ble = Owner as BLOCKER_EBENEN;

				// When the owning window closes, the dialog tries to stay open by moving to
				// another blocker-level window.
				if (ea.CloseReason == CloseReason.FormOwnerClosing)
				{
					// Every blocker-level child is pointed at this dialog. ble1 ends up as the
					// last such child in MdiChildren order that is not the owner.
					foreach(Form item in Owner.MdiParent.MdiChildren)
					{
						if (item as BLOCKER_EBENEN is BLOCKER_EBENEN)
						{
							k++;

							var ble2 = item as BLOCKER_EBENEN;

							ble2.BLEbenen_Dialog = this;
							if (ble2 != Owner)
							{
								ble1 = ble2;
							}
						}
					}

					// For example, with windows A (owner), B and C, k is 3 and ble1 is C. The
					// close is cancelled, C becomes the owner and is activated, and A is then
					// closed.
					if (k > 1)
					{
						ea.Cancel = true;
	
						Owner = ble1;
						Owner.Activate();

						ble.Close();
					}
					else
					{
						// When the owner is the only blocker-level window, the dialog closes and
						// the MDI parent's global reference to it is cleared, if that parent is
						// the theater type.
						TheaterPrj.ALMEZO_THEATER Theater = Owner.MdiParent as TheaterPrj.ALMEZO_THEATER;

						if (Theater != null)
						{
							Theater.TheaterGlobals.BLEbenen_Dialog = null;
						}
					}
				}
				else
				{
					// For every other close reason (OK, Abbrechen, window close), the parent's
					// reference and every child's BLEbenen_Dialog are cleared, so no window keeps
					// pointing at a closed dialog.
					TheaterPrj.ALMEZO_THEATER Theater = Owner.MdiParent as TheaterPrj.ALMEZO_THEATER;

					if (Theater != null)
					{
						Theater.TheaterGlobals.BLEbenen_Dialog = null;
					}

					foreach(Form item in Owner.MdiParent.MdiChildren)
					{
						if (item as BLOCKER_EBENEN is BLOCKER_EBENEN)
						{
							var ble3 = item as BLOCKER_EBENEN;
							ble3.BLEbenen_Dialog = null;
						}
					}
				}
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}

		//------------------------------------------------------------------------
		//		Dialogfenster schließen
		//		Auch bei untergeordnetem Fenster
		//------------------------------------------------------------------------

		protected void BLE_DIALOG_FormClosed(System.Object obj, FormClosedEventArgs ea)
		{
			try
			{
				// Stops and releases the call-rate timer. Setting it to null lets a later
				// Programm_Init create a fresh one.
				if (BLEDlgSekTimer != null)
				{
					BLEDlgSekTimer.Stop();
					BLEDlgSekTimer.Tick -= new EventHandler(AufrufeSekTimer);
					BLEDlgSekTimer.Dispose();
					BLEDlgSekTimer = null;
				}
				// The tooltip and help provider were created in LoadHandler and are disposed
				// together with the form.
				DialogToolTip.Dispose();
				DialogHilfe.Dispose();
				Dispose();
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}

		//------------------------------------------------------------------------

		private void OKButton_Click(object sender, EventArgs e)
		{
			try	
			{
				// Settings were already written live by the handlers, so OK only records the open
				// page and clears BLEDialog_Init in every blocker-level window. The next opening
				// then takes a fresh snapshot.
				foreach(BASISPROJEKT item in Owner.MdiParent.MdiChildren)
				{
					if (item is BLOCKER_EBENEN)
					{
						var Poly = (BLOCKER_EBENEN)item;

						Poly.BLEGlobals.BLEDialogSeite = tabControl1.SelectedIndex;
						Poly.BLEGlobals.BLEDialog_Init = false;
					}
				}

				// Closing here reaches FormClosing with a reason other than FormOwnerClosing,
				// which clears all references to the dialog.
				Close();
			}
			catch (Exception ex)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
		}

		//------------------------------------------------------------------------

		private void AbbrechenButton_Click (object sender, EventArgs e)
		{
			// The whole restore runs between ThreadSynchroStart and ThreadSynchroEnde, like the
			// handlers that change shared settings. The end call comes after the catch, so it runs
			// even when restoring fails.
			BGlobals.BPrj.ThreadSynchroStart();

			try	
			{
				BLOCKER_EBENEN ble = null;

				foreach(BASISPROJEKT item in Owner.MdiParent.MdiChildren)
				{
					if (item is BLOCKER_EBENEN)
					{
						ble = (BLOCKER_EBENEN)item;
						
						// Restores only windows whose snapshot was taken during this opening, that
						// is, where BLEDialog_Init is true.
						if (ble.BLEGlobals.BLEDialog_Init)
						{
							// Each live setting gets its *_Alt value back, undoing every change
							// made while the dialog was open.
							ble.BLEGlobals.Grafikausgabemodus			= ble.BLEGlobals.Grafikausgabemodus_Alt;
							ble.BLEGlobals.int_Arithmetik				= ble.BLEGlobals.int_Arithmetik_Alt;
							ble.BLEGlobals.SynchronSignal				= ble.BLEGlobals.SynchronSignal_Alt;

							ble.BLEGlobals.Kugel_v						= ble.BLEGlobals.Kugel_v_Alt;
							ble.BLEGlobals.Kv_variabel					= ble.BLEGlobals.Kv_variabel_Alt;
							ble.BLEGlobals.Kv_impulsiv					= ble.BLEGlobals.Kv_impulsiv_Alt;
							ble.BLEGlobals.Mit_Schwerkraft				= ble.BLEGlobals.Mit_Schwerkraft_Alt;
							ble.BLEGlobals.Kv_dynamisch					= ble.BLEGlobals.Kv_dynamisch_Alt;

							ble.BLEGlobals.BlGrXFaktor					= ble.BLEGlobals.BlGrXFaktor_Alt;
							ble.BLEGlobals.BlockerGrVariabel			= ble.BLEGlobals.BlockerGrVariabel_Alt;

							ble.BLEGlobals.BSSensor						= ble.BLEGlobals.BSSensor_Alt;

							ble.BLEGlobals.BLESchwerkraftfaktor			= ble.BLEGlobals.BLESchwerkraftfaktor_Alt;
							ble.BLEGlobals.BLESkfVariabel				= ble.BLEGlobals.BLESkfVariabel_Alt;

							ble.BLEGlobals.SteinGrFaktor				= ble.BLEGlobals.SteinGrFaktor_Alt;
							ble.BLEGlobals.SteinGrVariabel				= ble.BLEGlobals.SteinGrVariabel_Alt;

							// Raumgrafik is restored by clicking the old mode's entry in main
							// submenu [0][3], the same path RGRadioButton_Click uses, not by
							// assigning the field.
							ble.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].MenuItems[ble.BLEGlobals.Raumgrafik_Alt].PerformClick();
							ble.BLEGlobals.Objekt_Art					= ble.BLEGlobals.Objekt_Art_Alt;

							ble.BLEGlobals.Kugelmax						= ble.BLEGlobals.Kugelmax_Alt;
							ble.BLEGlobals.KgGrFaktor					= ble.BLEGlobals.KgGrFaktor_Alt;
							ble.BLEGlobals.KgGrvariabel					= ble.BLEGlobals.KgGrvariabel_Alt;
							ble.BLEGlobals.Rotation						= ble.BLEGlobals.Rotation_Alt;
							ble.BLEGlobals.Rotat_Zufall					= ble.BLEGlobals.Rotat_Zufall_Alt;
							ble.BLEGlobals.Drehachse					= ble.BLEGlobals.Drehachse_Alt;

							ble.BLEGlobals.Klangthema					= ble.BLEGlobals.Klangthema_Alt;
							ble.BLEGlobals.Positionsmodus				= ble.BLEGlobals.Positionsmodus_Alt;
							ble.BLEGlobals.Klang3D						= ble.BLEGlobals.Klang3D_Alt;

							// Clears the snapshot marker, then calls Groessen, as the stone size
							// handlers do after changing SteinGrFaktor.
							ble.BLEGlobals.BLEDialog_Init = false;
							ble.BLEGlobals.Blocker_Ebenen.BLEProcs.Groessen(); 
						}
					}
				}

				Close();
			}
			catch (Exception ex)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}

			BGlobals.BPrj.ThreadSynchroEnde();
		}

		//------------------------------------------------------------------------
		//		Hilfe aufrufen
		//------------------------------------------------------------------------

		void HilfeButton_Click(Object obj, EventArgs e)
		{
			// The help topic follows the selected tab, and the help file follows Help_Language 1
			// to 7. Any other language value opens no help.
			TabPage TP = tabControl1.SelectedTab;

			// The Programm page opens its own topic. The file names differ only by language, and
			// value 7 uses the file for other languages.
			if (TP == Programm_TabPage)
			{
				switch(BGlobals.Help_Language)
				{
					case 1:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Deutsch.chm", "html/ppmprogramm.htm");
						break;
					}
					case 2:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_English.chm", "html/ppmprogramm.htm");
						break;
					}
					case 3:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Spanish.chm", "html/ppmprogramm.htm");
						break;
					}
					case 4:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Portuguese.chm", "html/ppmprogramm.htm");
						break;
					}
					case 5:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Italian.chm", "html/ppmprogramm.htm");
						break;
					}
					case 6:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_French.chm", "html/ppmprogramm.htm");
						break;
					}
					case 7:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_other.chm", "html/ppmprogramm.htm");
						break;
					}
				}
			}
			else if (TP == Basis_TabPage)
			{
				// Basis page topic, with the same language-to-file mapping as above.
				switch(BGlobals.Help_Language)
				{
					case 1:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Deutsch.chm", "html/ppmo44mu.htm");
						break;
					}
					case 2:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_English.chm", "html/ppmo44mu.htm");
						break;
					}
					case 3:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Spanish.chm", "html/ppmo44mu.htm");
						break;
					}
					case 4:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Portuguese.chm", "html/ppmo44mu.htm");
						break;
					}
					case 5:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Italian.chm", "html/ppmo44mu.htm");
						break;
					}
					case 6:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_French.chm", "html/ppmo44mu.htm");
						break;
					}
					case 7:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_other.chm", "html/ppmo44mu.htm");
						break;
					}
				}
			}
			else if (TP == Basis2_TabPage)
			{
				// Basis 2 page topic.
				switch(BGlobals.Help_Language)
				{
					case 1:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Deutsch.chm", "html/ppmbasis2.htm");
						break;
					}
					case 2:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_English.chm", "html/ppmbasis2.htm");
						break;
					}
					case 3:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Spanish.chm", "html/ppmbasis2.htm");
						break;
					}
					case 4:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Portuguese.chm", "html/ppmbasis2.htm");
						break;
					}
					case 5:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Italian.chm", "html/ppmbasis2.htm");
						break;
					}
					case 6:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_French.chm", "html/ppmbasis2.htm");
						break;
					}
					case 7:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_other.chm", "html/ppmbasis2.htm");
						break;
					}
				}
			}
			else if (TP == Grafik_TabPage)
			{
				// Grafik page topic.
				switch(BGlobals.Help_Language)
				{
					case 1:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Deutsch.chm", "html/ppmo7kks.htm");
						break;
					}
					case 2:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_English.chm", "html/ppmo7kks.htm");
						break;
					}
					case 3:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Spanish.chm", "html/ppmo7kks.htm");
						break;
					}
					case 4:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Portuguese.chm", "html/ppmo7kks.htm");
						break;
					}
					case 5:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Italian.chm", "html/ppmo7kks.htm");
						break;
					}
					case 6:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_French.chm", "html/ppmo7kks.htm");
						break;
					}
					case 7:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_other.chm", "html/ppmo7kks.htm");
						break;
					}
				}
			}
			else if (TP == Grafik2_TabPage)
			{
				// Grafik 2 page topic.
				switch(BGlobals.Help_Language)
				{
					case 1:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Deutsch.chm", "html/ppmo4r6z.htm");
						break;
					}
					case 2:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_English.chm", "html/ppmo4r6z.htm");
						break;
					}
					case 3:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Spanish.chm", "html/ppmo4r6z.htm");
						break;
					}
					case 4:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Portuguese.chm", "html/ppmo4r6z.htm");
						break;
					}
					case 5:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Italian.chm", "html/ppmo4r6z.htm");
						break;
					}
					case 6:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_French.chm", "html/ppmo4r6z.htm");
						break;
					}
					case 7:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_other.chm", "html/ppmo4r6z.htm");
						break;
					}
				}
			}
			else if (TP == Klang_TabPage)
			{
				// Klang page topic.
				switch(BGlobals.Help_Language)
				{
					case 1:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Deutsch.chm", "html/ppmo8ppd.htm");
						break;
					}
					case 2:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_English.chm", "html/ppmo8ppd.htm");
						break;
					}
					case 3:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Spanish.chm", "html/ppmo8ppd.htm");
						break;
					}
					case 4:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Portuguese.chm", "html/ppmo8ppd.htm");
						break;
					}
					case 5:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_Italian.chm", "html/ppmo8ppd.htm");
						break;
					}
					case 6:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_French.chm", "html/ppmo8ppd.htm");
						break;
					}
					case 7:
					{
						Help.ShowHelp(this, "Blocker_Ebenen_5_0_other.chm", "html/ppmo8ppd.htm");
						break;
					}
				}
			}
		}

		//------------------------------------------------------------------------
		//		Init für Dialog 'Programm'
		//------------------------------------------------------------------------

		private delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);
		/// <summary>
		/// Both delegates let the init methods and LoadHandler re-queue themselves on the UI thread
		/// through BeginInvoke with their original arguments.
		/// </summary>
		private delegate void LoadHandlerDelegate(object obj, EventArgs ea);

		public void Programm_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				// Like LoadHandler, calls from other threads are queued on the UI thread, and this
				// call returns without work.
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Programm_Init), Kontrollen_Init, Text_Init);
					return;
				}

				// Setting radio and checkbox values below raises CheckedChanged. The guard makes
				// those handlers return instead of writing the same values back.
				ProgrammInit = true;

				// Created once per dialog. Every 100 ms AufrufeSekTimer copies the current call
				// count into AufrufeLabel.
				if (BLEDlgSekTimer == null)
				{
					BLEDlgSekTimer = new Timer();
					BLEDlgSekTimer.Interval = 100;
					BLEDlgSekTimer.Tick += new EventHandler(AufrufeSekTimer);
					BLEDlgSekTimer.Start();
				}

				if (Kontrollen_Init)
				{
					// Any Grafikausgabemodus outside 0 to 2 is shown as Bitmap, but BLEGlobals is
					// left unchanged.
					switch(BLEGlobals.Grafikausgabemodus)
					{
						case 0:
						{
							AM_Bitmap_RadioButton.Checked = true;
							break;
						}
						case 1:
						{
							AM_Bildschirm_RadioButton.Checked = true;
							break;
						}
						case 2:
						{
							AM_DruckerBM_RadioButton.Checked = true;
							break;
						}
						default:
						{
							AM_Bitmap_RadioButton.Checked = true;
							break;
						}
					}

					int_Arithmetik_CheckBox.Checked = BLEGlobals.int_Arithmetik;
					synchron_CheckBox.Checked = BLEGlobals.SynchronSignal;
				}

				if (Text_Init)
				{
					// Programm_Texte is indexed [language, entry, part]. Entries 0 to 9 belong to
					// the page's controls in the order written here.
					PauseButton.Text = BLEDlgTexte.Programm_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(PauseButton, BLEDlgTexte.Programm_Texte[userlang, 0, 1]);

					AufrufeGroupBox.Text = BLEDlgTexte.Programm_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(AufrufeLabel, BLEDlgTexte.Programm_Texte[userlang, 1, 1]);
					// Help strings use helplang, while captions and tooltips use userlang.
					DialogHilfe.SetHelpString(AufrufeLabel, BLEDlgTexte.Programm_Texte[helplang, 1, 2]);

					InfoButton.Text = BLEDlgTexte.Programm_Texte[userlang, 2, 0];
					DialogToolTip.SetToolTip(InfoButton, BLEDlgTexte.Programm_Texte[userlang, 2, 1]);

					AusgabemodusGroupBox.Text = BLEDlgTexte.Programm_Texte[userlang, 3, 0];
					DialogToolTip.SetToolTip(AusgabemodusGroupBox, BLEDlgTexte.Programm_Texte[userlang, 3, 1]);

					AM_Bitmap_RadioButton.Text = BLEDlgTexte.Programm_Texte[userlang, 4, 0];
					DialogToolTip.SetToolTip(AM_Bitmap_RadioButton, BLEDlgTexte.Programm_Texte[userlang, 4, 1]);

					AM_Bildschirm_RadioButton.Text = BLEDlgTexte.Programm_Texte[userlang, 5, 0];
					DialogToolTip.SetToolTip(AM_Bildschirm_RadioButton, BLEDlgTexte.Programm_Texte[userlang, 5, 1]);

					AM_DruckerBM_RadioButton.Text = BLEDlgTexte.Programm_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(AM_DruckerBM_RadioButton, BLEDlgTexte.Programm_Texte[userlang, 6, 1]);
					DialogHilfe.SetHelpString(AM_DruckerBM_RadioButton, BLEDlgTexte.Programm_Texte[helplang, 6, 2]);

					int_Arithmetik_CheckBox.Text = BLEDlgTexte.Programm_Texte[userlang, 7, 0];
					DialogToolTip.SetToolTip(int_Arithmetik_CheckBox, BLEDlgTexte.Programm_Texte[userlang, 7, 1]);

					synchron_CheckBox.Text = BLEDlgTexte.Programm_Texte[userlang, 8, 0];
					DialogToolTip.SetToolTip(synchron_CheckBox, BLEDlgTexte.Programm_Texte[userlang, 8, 1]);

					Mitspieler_Button.Text = BLEDlgTexte.Programm_Texte[userlang, 9, 0];
					DialogToolTip.SetToolTip(Mitspieler_Button, BLEDlgTexte.Programm_Texte[userlang, 9, 1]);
				}

				// The snapshot is only taken during the first init of an opening. Refreshes made
				// while the dialog is open keep the values from when it opened.
				if (!BLEGlobals.BLEDialog_Init)
				{
					BLEGlobals.Grafikausgabemodus_Alt	= BLEGlobals.Grafikausgabemodus;
					BLEGlobals.int_Arithmetik_Alt		= BLEGlobals.int_Arithmetik;
					BLEGlobals.SynchronSignal_Alt		= BLEGlobals.SynchronSignal;
				}

				// Reset in both the normal and the exception path, so the page's handlers are
				// never left disabled.
				ProgrammInit = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				ProgrammInit = false;
			}
		}
		
		//------------------------------------------------------------------------
		//		Takt für die Anzeige der Aufrufe
		//------------------------------------------------------------------------

		private void AufrufeSekTimer(Object obj, EventArgs ea)
		{
			try
			{
				// Comparing with the last shown value avoids rewriting the label text on every 100
				// ms tick.
				if (AufrufFilterAnzAlt != BGlobals.AufrufFilterAnz)
				{
					AufrufeLabel.Text = BGlobals.AufrufFilterAnz.ToString();
					AufrufFilterAnzAlt = BGlobals.AufrufFilterAnz;
				}
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}

		//------------------------------------------------------------------------

		private void ProgrammDialogseite_Taste_Click(object sender, EventArgs e)
		{
			// All three Programm buttons share this handler, and the sender decides the action.
			var Button = (Button)sender;

			if (Button == PauseButton)
			{
				// Pause and start go through main menu item [0][0], the same path as the menu.
				BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
			}
			else if (Button == Mitspieler_Button)
			{
				// Sets MitspielerDialogAnzeige and then asks BLEProcs to show the dialog form.
				BLEGlobals.MitspielerDialogAnzeige = true;
				BLEGlobals.Blocker_Ebenen.BLEProcs.Dialogformanzeige();
			}
			else if (Button == InfoButton)
			{
				BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[5].PerformClick();
			}
		}

		//------------------------------------------------------------------------

		private void GrafikausgabemodusRadioButton_Click(object sender, EventArgs e)
		{
			// CheckedChanged fires for both the button losing and the button gaining the check.
			// Both calls read the same final state, so they store the same mode.
			if (ProgrammInit) return;

			BGlobals.BPrj.ThreadSynchroStart();

			if (AM_Bitmap_RadioButton.Checked)
			{
				BLEGlobals.Grafikausgabemodus = 0;
			}
			else  if (AM_Bildschirm_RadioButton.Checked)
			{
				BLEGlobals.Grafikausgabemodus = 1;
			}
			else  if (AM_DruckerBM_RadioButton.Checked)
			{
				BLEGlobals.Grafikausgabemodus = 2;
			}
			// A mode change sets BLE_AKNeu and Showraum_zeichnen = 1 in addition to the mode
			// value.
			BLEGlobals.BLE_AKNeu = true;
			BLEGlobals.Showraum_zeichnen = 1;

			BGlobals.BPrj.ThreadSynchroEnde();
		}

		//------------------------------------------------------------------------

		private void ProgrammDialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			// Wired to CheckedChanged, so it also fires when Programm_Init sets Checked. The guard
			// stops that.
			if (ProgrammInit) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				var CB = (CheckBox)sender;

				if (CB == int_Arithmetik_CheckBox)
				{
					if (int_Arithmetik_CheckBox.Checked)
					{
						BLEGlobals.int_Arithmetik = true;
					}
					else
					{
						BLEGlobals.int_Arithmetik = false;
					}
				}
				else if (CB == synchron_CheckBox)
				{
					if (synchron_CheckBox.Checked)
					{
						// The synchronisation test receives SynchronSignal and BLE_Aufruf_Anz by
						// reference and may change both.
						BLEGlobals.DDraw.SynchronAblauftest(true, 
															ref BLEGlobals.SynchronSignal,
															ref BLEGlobals.Blocker_Ebenen.BLEbenen.BLE_Aufruf_Anz);
					}
					else
					{
						BLEGlobals.SynchronSignal = false;
					}
					// The box is set to the value the test left in SynchronSignal, so it unchecks
					// itself when synchronisation was not switched on.
					synchron_CheckBox.Checked = BLEGlobals.SynchronSignal;
					BLEGlobals.BLE_AKNeu = true;
				}
			}
			catch (Exception ex)
			{
				// Any error beeps and is logged. The finally block still ends the synchronisation
				// bracket.
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------
		//		Init für Dialog 'Basis'
		//------------------------------------------------------------------------

		public void Basis_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Basis_Init), Kontrollen_Init, Text_Init);
					return;
				}

				BasisInit = true;

				if (Kontrollen_Init)
				{
					// The text always shows Kugel_v as stored, even when it is outside the
					// scrollbar range.
					Ballbewegung_TextBox.Text = BLEGlobals.Kugel_v.ToString();

					// Only values from 1 to BLEKUGELVMAX are put on the scrollbar. Others, such as
					// 0, show position 3 without changing Kugel_v.
					if (BLEGlobals.Kugel_v <= BLOCKER_GLOBALS.BLEKUGELVMAX &&
						BLEGlobals.Kugel_v > 0)
					{
						Ballbewegung_ScrollBar.Value = BLEGlobals.Kugel_v;
					}
					else
					{
						Ballbewegung_ScrollBar.Value = 3;
					}

					// Kv_variabel holds the speed while variable mode is on and 0 when it is off.
					Kg_v_variabel_CheckBox.Checked = (BLEGlobals.Kv_variabel != 0);
					impulsiv_CheckBox.Checked = BLEGlobals.Kv_impulsiv;
					Schwerkraft_CheckBox.Checked = BLEGlobals.Mit_Schwerkraft;

					// Bit 256 of Kv_dynamisch is the dynamic flag, and the low byte selects the
					// curve. For example, 258 checks dynamisch and exponentiell, while a low byte
					// other than 1 or 2 shows linear.
					dynamisch_CheckBox.Checked = (BLEGlobals.Kv_dynamisch & 256) != 0;

					switch(BLEGlobals.Kv_dynamisch & 255)
					{
						case 1:
						{
							linear_RadioButton.Checked = true;
							break;
						}
						case 2:
						{
							exponentiell_RadioButton.Checked = true;
							break;
						}
						default:
						{
							linear_RadioButton.Checked = true;
							break;
						}
					}
				}

				if (Text_Init)
				{
					BallbewegungGroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(BallbewegungGroupBox, BLEDlgTexte.Basis_Texte[userlang, 0, 1]);
					DialogToolTip.SetToolTip(Ballbewegung_TextBox, BLEDlgTexte.Basis_Texte[userlang, 0, 2]);

					Kg_v_variabel_CheckBox.Text = BLEDlgTexte.Basis_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(Kg_v_variabel_CheckBox, BLEDlgTexte.Basis_Texte[userlang, 6, 1]);

					impulsiv_CheckBox.Text = BLEDlgTexte.Basis_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(impulsiv_CheckBox, BLEDlgTexte.Basis_Texte[userlang, 1, 1]);

					Schwerkraft_CheckBox.Text = BLEDlgTexte.Basis_Texte[userlang, 2, 0];
					DialogToolTip.SetToolTip(Schwerkraft_CheckBox, BLEDlgTexte.Basis_Texte[userlang, 2, 1]);
					DialogHilfe.SetHelpString(Schwerkraft_CheckBox, BLEDlgTexte.Basis_Texte[helplang, 2, 2]);

					dynamisch_CheckBox.Text = BLEDlgTexte.Basis_Texte[userlang, 3, 0];
					DialogToolTip.SetToolTip(dynamisch_CheckBox, BLEDlgTexte.Basis_Texte[userlang, 3, 1]);

					linear_RadioButton.Text = BLEDlgTexte.Basis_Texte[userlang, 4, 0];
					DialogToolTip.SetToolTip(linear_RadioButton, BLEDlgTexte.Basis_Texte[userlang, 4, 1]);

					exponentiell_RadioButton.Text = BLEDlgTexte.Basis_Texte[userlang, 5, 0];
					DialogToolTip.SetToolTip(exponentiell_RadioButton, BLEDlgTexte.Basis_Texte[userlang, 5, 1]);

					// Spielstufe_Real 0 to 5 selects text entries 7 to 12. Any other value keeps
					// the group box's previous title.
					switch(BLEGlobals.Spielstufe_Real)
					{
						case 0:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, 7, 0];
							break;
						}
						case 1:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, 8, 0];
							break;
						}
						case 2:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, 9, 0];
							break;
						}
						case 3:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, 10, 0];
							break;
						}
						case 4:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, 11, 0];
							break;
						}
						case 5:
						{
							Spielstufe_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, 12, 0];
							break;
						}
					}

					// The player index Mitsp selects both the name shown here and the point gain
					// below.
					Mitspielername_Label.Text = BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp].ToString();
					DialogToolTip.SetToolTip(Spielstufe_GroupBox, BLEDlgTexte.Basis_Texte[userlang, 7, 1]);

					Punktzuwachs_GroupBox.Text = BLEDlgTexte.Basis_Texte[userlang, 13, 0];
					DialogToolTip.SetToolTip(Punktzuwachs_GroupBox, BLEDlgTexte.Basis_Texte[userlang, 13, 1]);
					// The point gain label's tooltip uses the help language index.
					DialogToolTip.SetToolTip(Punktzuwachs_Label, BLEDlgTexte.Basis_Texte[helplang, 13, 2]);
					Punktzuwachs_Label.Text = BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp].ToString();
				}

				// Snapshot of the Basis settings for Abbrechen, taken only at the first init of an
				// opening.
				if (!BLEGlobals.BLEDialog_Init)
				{
					BLEGlobals.Kugel_v_Alt					= BLEGlobals.Kugel_v;
					BLEGlobals.Kv_variabel_Alt				= BLEGlobals.Kv_variabel;
					BLEGlobals.Kv_impulsiv_Alt				= BLEGlobals.Kv_impulsiv;
					BLEGlobals.Mit_Schwerkraft_Alt			= BLEGlobals.Mit_Schwerkraft;
					BLEGlobals.Kv_dynamisch_Alt				= BLEGlobals.Kv_dynamisch;
				}

				BasisInit = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				BasisInit = false;
			}
		}

		//------------------------------------------------------------------------
		//		Dialog 'Basis'
		//------------------------------------------------------------------------

		private void Ballbewegung_TextBox_Leave(object sender, EventArgs e)
		{
			// Kept so a rejected entry can put both the setting and the text back.
			int ballbewegungsaltwert = BLEGlobals.Kugel_v;

			try
			{
				Ballbewegung_TextBox.Text.Trim();
				// Text that is not a number, including an empty box, makes Convert throw and lands
				// in the catch.
				BLEGlobals.Kugel_v = Convert.ToInt32(Ballbewegung_TextBox.Text);

				// Out-of-range values are turned into an exception, so they share the rollback
				// path. For example, entering 0 restores the old speed and beeps.
				if (BLEGlobals.Kugel_v < 1 || BLEGlobals.Kugel_v > BLOCKER_GLOBALS.BLEKUGELVMAX)
				{
					throw new Exception();
				}

				// While variable mode is on, Kv_variabel follows the new speed, as in the
				// scrollbar handler.
				if (BLEGlobals.Kv_variabel > 0)
				{
					BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v;
				}

				// The guard silences Ballbewegung_ScrollBar_ValueChanged while the scrollbar is
				// moved to match the text.
				BasisInit = true;
				// Values at or above the scrollbar maximum put the scrollbar at its maximum, 7.
				if (BLEGlobals.Kugel_v < Ballbewegung_ScrollBar.Maximum)
				{
					Ballbewegung_ScrollBar.Value = BLEGlobals.Kugel_v;
				}
				else
				{
					Ballbewegung_ScrollBar.Value = Ballbewegung_ScrollBar.Maximum;
				}
				BasisInit = false;
			}
			catch
			{
				// The failure beep and rollback also restore the text box to the previous value.
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.Kugel_v = ballbewegungsaltwert;
				Ballbewegung_TextBox.Text = ballbewegungsaltwert.ToString();
			}
		}

		//------------------------------------------------------------------------

		private void Ballbewegung_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The equality check also ends the second call caused when this handler sets the
			// scrollbar value itself.
			if (BasisInit || (BLEGlobals.Kugel_v == Ballbewegung_ScrollBar.Value)) return;

			BLEGlobals.Kugel_v = Ballbewegung_ScrollBar.Value;

			// Values wrap around. Scrolling below 1, to 0, gives BLEKUGELVMAX, and going past
			// BLEKUGELVMAX gives 1.
			if (BLEGlobals.Kugel_v < 1)
			{
				BLEGlobals.Kugel_v = BLOCKER_GLOBALS.BLEKUGELVMAX;
			}
			else if (BLEGlobals.Kugel_v > BLOCKER_GLOBALS.BLEKUGELVMAX)
			{
				BLEGlobals.Kugel_v = 1;
			}

			// The text and scrollbar are updated to the wrapped value. The ValueChanged raised
			// here returns through the equality check.
			Ballbewegung_TextBox.Text = BLEGlobals.Kugel_v.ToString();
			Ballbewegung_ScrollBar.Value  = BLEGlobals.Kugel_v;

			if (BLEGlobals.Kv_variabel > 0)
			{
				BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v;
			}
		}

		/// <summary>
		/// Wired to Click, so programmatic Checked changes in Basis_Init do not reach it and no
		/// guard is needed.
		/// </summary>
		private void Ballbewegung_RadioButton_Click(object sender, EventArgs e)
		{
			if (linear_RadioButton.Checked)
			{
				BLEGlobals.Kv_dynamisch |= 1;
				// The mask ~2 & 257 equals 257, which keeps only bit 0 and the dynamic bit 256.
				// For example, 258 becomes 259 after the OR and 257 after the AND.
				BLEGlobals.Kv_dynamisch &= ~2 & 257;
			}
			else  if (exponentiell_RadioButton.Checked)
			{
				BLEGlobals.Kv_dynamisch |= 2;
				// The mask ~1 & 258 equals 258, which keeps bit 1 and bit 256. For example, 257
				// becomes 259 and then 258.
				BLEGlobals.Kv_dynamisch &= ~1 & 258;
			}
		}

		private void BasisDialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			// Also wired to Click. The guard matters only if Basis_Init is running when a click
			// arrives.
			if (BasisInit) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox CB = (CheckBox)sender;

				if (CB == Kg_v_variabel_CheckBox)
				{
					if (Kg_v_variabel_CheckBox.Checked)
					{
						// Variable mode stores the current speed in Kv_variabel. Turning it off
						// writes 0.
						BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v;
					}
					else
					{
						BLEGlobals.Kv_variabel = 0;
					}
				}
				else if (CB == impulsiv_CheckBox)
				{
					BLEGlobals.Kv_impulsiv = impulsiv_CheckBox.Checked;
				}
				else if (CB == Schwerkraft_CheckBox)
				{
					BLEGlobals.Mit_Schwerkraft = Schwerkraft_CheckBox.Checked;

				}
				else if (CB == dynamisch_CheckBox)
				{
					if (dynamisch_CheckBox.Checked)
					{
						BLEGlobals.Kv_dynamisch |= 256;
					}
					else 
					{
						// Masking with 255 clears bit 256 and leaves only the low byte, which
						// holds the linear or exponential choice.
						BLEGlobals.Kv_dynamisch &= 255;
					}
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------
		//		Init für Dialog 'Basis 2'
		//------------------------------------------------------------------------

		public void Basis2_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Basis2_Init), Kontrollen_Init, Text_Init);
					return;
				}

				Basis2Init = true;

				if (Kontrollen_Init)
				{
					// The text shows BlGrXFaktor as stored. Only values from 1 to BLGRXFAKTORMAX
					// reach the scrollbar, and others show position 3.
					Blocker_TextBox.Text = BLEGlobals.BlGrXFaktor.ToString();

					if (BLEGlobals.BlGrXFaktor <= BLOCKER_GLOBALS.BLGRXFAKTORMAX &&
						BLEGlobals.BlGrXFaktor > 0)
					{
						Blocker_ScrollBar.Value = BLEGlobals.BlGrXFaktor;
					}
					else
					{
						Blocker_ScrollBar.Value = 3;
					}

					Blocker_variabel_CheckBox.Checked = (BLEGlobals.BlockerGrVariabel != 0);
					BSSensor_CheckBox.Checked = BLEGlobals.BSSensor;

					// The same pattern as the blocker factor, checked against BLESKFAKTORMAX.
					Schwerkraft_TextBox.Text = BLEGlobals.BLESchwerkraftfaktor.ToString();

					if (BLEGlobals.BLESchwerkraftfaktor <= BLOCKER_GLOBALS.BLESKFAKTORMAX &&
						BLEGlobals.BLESchwerkraftfaktor > 0)
					{
						Schwerkraft_ScrollBar.Value = BLEGlobals.BLESchwerkraftfaktor;
					}
					else
					{
						Schwerkraft_ScrollBar.Value = 3;
					}

					SKF_variabel_CheckBox.Checked = (BLEGlobals.BLESkfVariabel != 0);

					// The same pattern, checked against STEINGRFAKTORMAX.
					Stein_TextBox.Text = BLEGlobals.SteinGrFaktor.ToString();

					if (BLEGlobals.SteinGrFaktor <= BLOCKER_GLOBALS.STEINGRFAKTORMAX &&
						BLEGlobals.SteinGrFaktor > 0)
					{
						Stein_ScrollBar.Value = BLEGlobals.SteinGrFaktor;
					}
					else
					{
						Stein_ScrollBar.Value = 3;
					}
					Stein_variabel_CheckBox.Checked = BLEGlobals.SteinGrVariabel;
					// The stone size can only be changed while the current player index is 0. For
					// other players the whole group is disabled.
					if (BLEGlobals.Mitspieler.Mitsp == 0)
					{
						Steingroesse_GroupBox.Enabled = true;
					}
					else
					{
						Steingroesse_GroupBox.Enabled = false;
					}
				}

				if (Text_Init)
				{
					// Basis2_Texte entries 0 to 6 belong to the gravity, blocker, sensor and stone
					// controls in the order written here.
					Schwerkraftfaktor_GroupBox.Text = BLEDlgTexte.Basis2_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(Schwerkraft_TextBox, BLEDlgTexte.Basis2_Texte[userlang, 0, 1]);
					DialogHilfe.SetHelpString(Schwerkraft_TextBox, BLEDlgTexte.Basis2_Texte[helplang, 0, 2]);

					SKF_variabel_CheckBox.Text = BLEDlgTexte.Basis2_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(SKF_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[userlang, 1, 1]);
					DialogHilfe.SetHelpString(SKF_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[helplang, 1, 2]);

					Blockergroesse_GroupBox.Text = BLEDlgTexte.Basis2_Texte[userlang, 2, 0];
					DialogToolTip.SetToolTip(Blocker_TextBox, BLEDlgTexte.Basis2_Texte[userlang, 2, 1]);
					DialogHilfe.SetHelpString(Blocker_TextBox, BLEDlgTexte.Basis2_Texte[helplang, 2, 2]);

					Blocker_variabel_CheckBox.Text = BLEDlgTexte.Basis2_Texte[userlang, 3, 0];
					DialogToolTip.SetToolTip(Blocker_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[userlang, 3, 1]);
					DialogHilfe.SetHelpString(Blocker_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[helplang, 3, 2]);

					BSSensor_CheckBox.Text = BLEDlgTexte.Basis2_Texte[userlang, 4, 0];
					DialogToolTip.SetToolTip(BSSensor_CheckBox, BLEDlgTexte.Basis2_Texte[userlang, 4, 1]);

					Steingroesse_GroupBox.Text = BLEDlgTexte.Basis2_Texte[userlang, 5, 0];
					DialogToolTip.SetToolTip(Stein_TextBox, BLEDlgTexte.Basis2_Texte[userlang, 5, 1]);
					DialogHilfe.SetHelpString(Stein_TextBox, BLEDlgTexte.Basis2_Texte[helplang, 5, 2]);

					Stein_variabel_CheckBox.Text = BLEDlgTexte.Basis2_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(Stein_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[userlang, 6, 1]);
					DialogHilfe.SetHelpString(Stein_variabel_CheckBox, BLEDlgTexte.Basis2_Texte[helplang, 6, 2]);
				}

				// Snapshot of the Basis 2 settings for Abbrechen, taken only at the first init of
				// an opening.
				if (!BLEGlobals.BLEDialog_Init)
				{
					BLEGlobals.BlGrXFaktor_Alt					= BLEGlobals.BlGrXFaktor;
					BLEGlobals.BlockerGrVariabel_Alt			= BLEGlobals.BlockerGrVariabel;

					BLEGlobals.BSSensor_Alt						= BLEGlobals.BSSensor;

					BLEGlobals.BLESchwerkraftfaktor_Alt			= BLEGlobals.BLESchwerkraftfaktor;
					BLEGlobals.BLESkfVariabel_Alt				= BLEGlobals.BLESkfVariabel;

					BLEGlobals.SteinGrFaktor_Alt				= BLEGlobals.SteinGrFaktor;
					BLEGlobals.SteinGrVariabel_Alt				= BLEGlobals.SteinGrVariabel;
				}
				Basis2Init = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				Basis2Init = false;
			}
		}

		//------------------------------------------------------------------------
		//		Dialog 'Basis2'
		//------------------------------------------------------------------------

		private void Blocker_TextBox_Leave(object sender, EventArgs e)
		{
			int BlockmultAlt = BLEGlobals.BlGrXFaktor;

			// Started before the try, and the finally ends it on every path, including the early
			// return below.
			BGlobals.BPrj.ThreadSynchroStart();

			try
			{
				// The guard is tested first. If the text is unchanged nothing happens, and
				// non-numeric text throws into the rollback.
				if (Basis2Init || (BLEGlobals.BlGrXFaktor == Convert.ToInt32(Blocker_TextBox.Text))) return;

				BLEGlobals.BlGrXFaktor = Convert.ToInt32(Blocker_TextBox.Text);

				// The blocker factor's lower bound is 2, while the other size and gravity factors
				// accept 1.
				if (BLEGlobals.BlGrXFaktor < 2 || BLEGlobals.BlGrXFaktor > BLOCKER_GLOBALS.BLGRXFAKTORMAX)
				{
					throw new Exception();
				}

				// While variable mode is on, BlockerGrVariabel follows the new factor.
				if (BLEGlobals.BlockerGrVariabel > 0)
				{
					BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor;
				}

				// BlGrXFaktor already holds the new value here, so the ValueChanged raised by this
				// assignment returns through its equality check.
				if (BLEGlobals.BlGrXFaktor < Blocker_ScrollBar.Maximum)
				{
					Blocker_ScrollBar.Value = BLEGlobals.BlGrXFaktor;
				}
				else
				{
					Blocker_ScrollBar.Value = Blocker_ScrollBar.Maximum;
				}
			}
			catch
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.BlGrXFaktor = BlockmultAlt;
				Blocker_TextBox.Text = BlockmultAlt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		private void Blocker_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The equality check also ends the second call caused when this handler sets the
			// scrollbar value itself.
			if (Basis2Init || (BLEGlobals.BlGrXFaktor == Blocker_ScrollBar.Value)) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				BLEGlobals.BlGrXFaktor = Blocker_ScrollBar.Value ;

				// Values wrap around. Below 2 gives BLGRXFAKTORMAX, and above it gives 2. For
				// example, a scrollbar value of 1 becomes the maximum.
				if (BLEGlobals.BlGrXFaktor < 2)
				{
					BLEGlobals.BlGrXFaktor = BLOCKER_GLOBALS.BLGRXFAKTORMAX;
				}
				else if (BLEGlobals.BlGrXFaktor > BLOCKER_GLOBALS.BLGRXFAKTORMAX)
				{
					BLEGlobals.BlGrXFaktor = 2;
				}

				Blocker_TextBox.Text = BLEGlobals.BlGrXFaktor.ToString();
				Blocker_ScrollBar.Value = BLEGlobals.BlGrXFaktor;

				if (BLEGlobals.BlockerGrVariabel > 0)
				{
					BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor;
				}
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------

		private void Schwerkraft_TextBox_LostFocus(object sender, EventArgs e)
		{
			// The old factor is kept for rollback, as in Blocker_TextBox_Leave.
			int SchwfaktorAlt = BLEGlobals.BLESchwerkraftfaktor;

			BGlobals.BPrj.ThreadSynchroStart();

			try
			{
				// This one runs on LostFocus rather than Leave, with the same guard and equality
				// check.
				if (Basis2Init || (BLEGlobals.BLESchwerkraftfaktor == Convert.ToInt32(Schwerkraft_TextBox.Text))) return;

				BLEGlobals.BLESchwerkraftfaktor = Convert.ToInt32(Schwerkraft_TextBox.Text);

				// The valid range is 1 to BLESKFAKTORMAX. Anything else throws into the rollback.
				if (BLEGlobals.BLESchwerkraftfaktor < 1 || BLEGlobals.BLESchwerkraftfaktor > BLOCKER_GLOBALS.BLESKFAKTORMAX)
				{
					throw new Exception();
				}

				// While variable mode is on, BLESkfVariabel follows the new factor.
				if (BLEGlobals.BLESkfVariabel > 0)
				{
					BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor;
				}

				if (BLEGlobals.BLESchwerkraftfaktor < Schwerkraft_ScrollBar.Maximum)
				{
					Schwerkraft_ScrollBar.Value = BLEGlobals.BLESchwerkraftfaktor;
				}
				else
				{
					Schwerkraft_ScrollBar.Value = Schwerkraft_ScrollBar.Maximum;
				}
			}
			catch
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.BLESchwerkraftfaktor = SchwfaktorAlt;
				Schwerkraft_TextBox.Text = SchwfaktorAlt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		private void Schwerkraft_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The equality check also ends the second call caused when this handler sets the
			// scrollbar value itself.
			if (Basis2Init || (BLEGlobals.BLESchwerkraftfaktor == Schwerkraft_ScrollBar.Value)) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				BLEGlobals.BLESchwerkraftfaktor = Schwerkraft_ScrollBar.Value ;

				// Values wrap around. Below 1 gives BLESKFAKTORMAX, and above it gives 1.
				if (BLEGlobals.BLESchwerkraftfaktor < 1)
				{
					BLEGlobals.BLESchwerkraftfaktor = BLOCKER_GLOBALS.BLESKFAKTORMAX;
				}
				else if (BLEGlobals.BLESchwerkraftfaktor > BLOCKER_GLOBALS.BLESKFAKTORMAX)
				{
					BLEGlobals.BLESchwerkraftfaktor = 1;
				}

				Schwerkraft_TextBox.Text = BLEGlobals.BLESchwerkraftfaktor.ToString();
				Schwerkraft_ScrollBar.Value = BLEGlobals.BLESchwerkraftfaktor;

				if (BLEGlobals.BLESkfVariabel > 0)
				{
					BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor;
				}
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------

		private void Stein_TextBox_Leave(object sender, EventArgs e)
		{
			int SteinfaktorAlt = BLEGlobals.SteinGrFaktor;

			BGlobals.BPrj.ThreadSynchroStart();

			try
			{
				// An unchanged value skips the whole update, including the Groessen call.
				if (Basis2Init || (BLEGlobals.SteinGrFaktor == Convert.ToInt32(Stein_TextBox.Text))) return;

				BLEGlobals.SteinGrFaktor = Convert.ToInt32(Stein_TextBox.Text);

				// The valid range is 1 to STEINGRFAKTORMAX. Anything else throws into the
				// rollback.
				if (BLEGlobals.SteinGrFaktor < 1 || BLEGlobals.SteinGrFaktor > BLOCKER_GLOBALS.STEINGRFAKTORMAX)
				{
					throw new Exception();
				}

				if (BLEGlobals.SteinGrFaktor < Stein_ScrollBar.Maximum)
				{
					Stein_ScrollBar.Value = BLEGlobals.SteinGrFaktor;
				}
				else
				{
					Stein_ScrollBar.Value = Stein_ScrollBar.Maximum;
				}

				// After a valid change, BLEProcs.Groessen is called while the synchronisation
				// bracket is still held.
				BLEGlobals.Blocker_Ebenen.BLEProcs.Groessen();
			}
			catch
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.SteinGrFaktor = SteinfaktorAlt;
				Stein_TextBox.Text = SteinfaktorAlt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		private void Stein_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (Basis2Init || (BLEGlobals.SteinGrFaktor == Stein_ScrollBar.Value)) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				BLEGlobals.SteinGrFaktor = Stein_ScrollBar.Value ;

				// Values wrap around. Below 1 gives STEINGRFAKTORMAX, and above it gives 1.
				// Groessen runs after the wrap.
				if (BLEGlobals.SteinGrFaktor < 1)
				{
					BLEGlobals.SteinGrFaktor = BLOCKER_GLOBALS.STEINGRFAKTORMAX;
				}
				else if (BLEGlobals.SteinGrFaktor > BLOCKER_GLOBALS.STEINGRFAKTORMAX)
				{
					BLEGlobals.SteinGrFaktor = 1;
				}

				Stein_TextBox.Text = BLEGlobals.SteinGrFaktor.ToString();
				Stein_ScrollBar.Value = BLEGlobals.SteinGrFaktor;

				BLEGlobals.Blocker_Ebenen.BLEProcs.Groessen();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------

		private void Basis2Dialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			// Wired to Click, so the guard only matters during a running Basis2_Init.
			if (Basis2Init) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox CB = (CheckBox)sender;

				if (CB == BSSensor_CheckBox)
				{
					// The setting follows the box first. If BSSensor_Init then reports failure, a
					// message is shown and both are set back to false.
					BLEGlobals.BSSensor = BSSensor_CheckBox.Checked;
					if (BLEGlobals.BSSensor)
					{
						if (!BGlobals.BPrj.BSSensor_Init())
						{
							System.Media.SystemSounds.Question.Play();
							MessageBox.Show(	BLE_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1,4],
												BLE_TEXTE.ProjektTexte[BGlobals.User_Language - 1,0],
												MessageBoxButtons.OK,
												MessageBoxIcon.Information,
												MessageBoxDefaultButton.Button1);

							// Setting Checked in code does not raise Click, so this reset does not
							// call the handler again.
							BLEGlobals.BSSensor = BSSensor_CheckBox.Checked = false;
						}
					}
					else
					{
						BGlobals.BPrj.BSSensor_Exit();
					}
				}
				else if (CB == Blocker_variabel_CheckBox)
				{
					if (Blocker_variabel_CheckBox.Checked)
					{
						// The blocker factor is stored in BlockerGrVariabel while it is variable,
						// and 0 means off. The same scheme is used for gravity below.
						BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor;
					}
					else
					{
						BLEGlobals.BlockerGrVariabel = 0;
					}
				}
				else if (CB == SKF_variabel_CheckBox)
				{
					if (SKF_variabel_CheckBox.Checked)
					{
						BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor;
					}
					else
					{
						BLEGlobals.BLESkfVariabel = 0;
					}
				}
				else if (CB == Stein_variabel_CheckBox)
				{
					// Stone size variability is a plain bool, unlike the numeric variable flags
					// above.
					BLEGlobals.SteinGrVariabel = Stein_variabel_CheckBox.Checked;
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------
		//		Init für Dialog 'Grafik'
		//------------------------------------------------------------------------

		public void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Grafik_Init), Kontrollen_Init, Text_Init);
					return;
				}

				GrafikInit = true;

				// TESTVERSION locks the room graphics choice and checks the first pattern.
				// Kontrollen_Init below may still check the button that matches Raumgrafik.
				if (BGlobals.TESTVERSION)
				{
					RaumgrafikGroupBox.Enabled = false;
					RGMuster1RadioButton.Checked = true;
				}

				if (Kontrollen_Init)
				{
					// Raumgrafik values outside 0 to 4 leave all radio buttons as they were.
					switch(BLEGlobals.Raumgrafik)
					{
						case 0:
						{
							RGMuster1RadioButton.Checked = true;
							break;
						}
						case 1:
						{
							RGMuster2RadioButton.Checked = true;
							break;
						}
						case 2:
						{
							RGFarbenRadioButton.Checked = true;
							break;
						}
						case 3:
						{
							RGdurchsichtigRadioButton.Checked = true;
							break;
						}
						case 4:
						{
							RGkeineRadioButton.Checked = true;
							break;
						}
					}

					// Each checkbox shows one bit of Objekt_Art: 1, 2 or 4.
					Fussball_CheckBox.Checked = ((BLEGlobals.Objekt_Art &  1) != 0);
					Kugel_CheckBox.Checked	  = ((BLEGlobals.Objekt_Art &  2) != 0);
					Handball_CheckBox.Checked = ((BLEGlobals.Objekt_Art &  4) != 0);
				}

				if (Text_Init)
				{
					// The captions come from the menu text tables, so the dialog and the main menu
					// show the same wording.
					RaumgrafikGroupBox.Text = BLE_MENUE_TEXTE.BLEMenueTexte[userlang, 1, 0];
					DialogToolTip.SetToolTip(RaumgrafikGroupBox, BLE_MENUE_TEXTE.BLEMenueTexte[userlang, 1, 1]);

					RGMuster1RadioButton.Text = BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 0, 0];
					DialogToolTip.SetToolTip(RGMuster1RadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 0, 1]);

					RGMuster2RadioButton.Text = BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 1, 0];
					DialogToolTip.SetToolTip(RGMuster2RadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 1, 1]);

					RGFarbenRadioButton.Text = BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 2, 0];
					DialogToolTip.SetToolTip(RGFarbenRadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 2, 1]);

					RGdurchsichtigRadioButton.Text = BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 3, 0];
					DialogToolTip.SetToolTip(RGdurchsichtigRadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 3, 1]);

					RGkeineRadioButton.Text = BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 4, 0];
					DialogToolTip.SetToolTip(RGkeineRadioButton, BLE_MENUE_TEXTE.RaumgrafikMenueTexte[userlang, 4, 1]);

					Objekte_GroupBox.Text = BLEDlgTexte.Grafik_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(Objekte_GroupBox, BLEDlgTexte.Grafik_Texte[userlang, 1, 1]);

					Fussball_CheckBox.Text = BLEDlgTexte.Grafik_Texte[userlang, 2, 0];
					Kugel_CheckBox.Text  = BLEDlgTexte.Grafik_Texte[userlang, 3, 0];
					Handball_CheckBox.Text  = BLEDlgTexte.Grafik_Texte[userlang, 4, 0];
				}

				// Snapshot of the Grafik settings for Abbrechen, taken only at the first init of
				// an opening.
				if (!BLEGlobals.BLEDialog_Init)
				{
					BLEGlobals.Raumgrafik_Alt					= BLEGlobals.Raumgrafik;
					BLEGlobals.Objekt_Art_Alt					= BLEGlobals.Objekt_Art;
				}

				GrafikInit = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				GrafikInit = false;
			}
		}

		//------------------------------------------------------------------------
		//		Dialog 'Grafik'
		//------------------------------------------------------------------------

		private void RGRadioButton_Click(object sender, EventArgs e)
		{
			// Starts as 2 and keeps that value only if no radio is checked.
			int RGModus = 2;

			if (RGMuster1RadioButton.Checked)
			{
				RGModus = 0;
			}
			else if (RGMuster2RadioButton.Checked)
			{
				RGModus = 1;
			}
			else  if (RGFarbenRadioButton.Checked)
			{
				RGModus = 2;
			}
			else  if (RGdurchsichtigRadioButton.Checked)
			{
				RGModus = 3;
			}
			else  if (RGkeineRadioButton.Checked)
			{
				RGModus = 4;
			}

			// The mode is applied by clicking the matching main menu entry rather than by writing
			// Raumgrafik, so the menu's own handling runs.
			BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].MenuItems[RGModus].PerformClick();
		}

		//------------------------------------------------------------------------

		private void GrafikDialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			// Wired to CheckedChanged, so the guard blocks the calls caused by Grafik_Init.
			if (GrafikInit) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				var CB = (CheckBox)sender;

				if (CB == Fussball_CheckBox)
				{
					if (Fussball_CheckBox.Checked)
					{
						BLEGlobals.Objekt_Art |= 1;
					}
					else
					{
						// The mask ~1 & 255 equals 254, which clears bit 0 and all bits above 7.
						// For example, 7 becomes 6.
						BLEGlobals.Objekt_Art &= ~1 & 255;
					}
				}
				else if (CB == Kugel_CheckBox)
				{
					if (Kugel_CheckBox.Checked)
					{
						BLEGlobals.Objekt_Art |= 2;
					}
					else
					{
						// The mask ~2 & 255 equals 253, which clears bit 1.
						BLEGlobals.Objekt_Art &= ~2 & 255;
					}
				}
				else if (CB == Handball_CheckBox)
				{
					if (Handball_CheckBox.Checked)
					{
						BLEGlobals.Objekt_Art |= 4;
					}
					else
					{
						// The mask ~4 & 255 equals 251, which clears bit 2.
						BLEGlobals.Objekt_Art &= ~4 & 255;
					}
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------
		//		Init für Dialog 'Grafik 2'
		//------------------------------------------------------------------------

		public void Grafik2_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Grafik2_Init), Kontrollen_Init, Text_Init);
					return;
				}

				Grafik2Init = true;
				
				// The scrollbar maximum is also the upper bound that Ballanzahl_TextBox_LostFocus
				// accepts.
				if (BGlobals.TESTVERSION)
				{
					Ballanzahl_ScrollBar.Maximum = 3;
				}
				else
				{
					Ballanzahl_ScrollBar.Maximum = 12;
				}

				if (Kontrollen_Init)
				{
					Ballanzahl_TextBox.Text = BLEGlobals.Kugelmax.ToString();

					// Ball counts above the maximum put the scrollbar at the maximum, while the
					// text still shows the stored value.
					if (BLEGlobals.Kugelmax <= Ballanzahl_ScrollBar.Maximum)
					{
						Ballanzahl_ScrollBar.Value = BLEGlobals.Kugelmax;
					}
					else
					{
						Ballanzahl_ScrollBar.Value = Ballanzahl_ScrollBar.Maximum;
					}

					Ballgroesse_TextBox.Text = BLEGlobals.KgGrFaktor.ToString();

					// Ball size factors above the scrollbar maximum of 6 are shown at 6.
					if (BLEGlobals.KgGrFaktor <= Ballgroesse_ScrollBar.Maximum)
					{
						Ballgroesse_ScrollBar.Value = BLEGlobals.KgGrFaktor;
					}
					else
					{
						Ballgroesse_ScrollBar.Value = Ballgroesse_ScrollBar.Maximum;
					}
					Rotation_TextBox.Text = BLEGlobals.Rotation.ToString();
					// Rotation values above the default maximum of 100 put the scrollbar at 100.
					if (BLEGlobals.Rotation <= Rotation_ScrollBar.Maximum)
					{
						Rotation_ScrollBar.Value = BLEGlobals.Rotation;
					}
					else
					{
						Rotation_ScrollBar.Value = Rotation_ScrollBar.Maximum;
					}

					// KgGrvariabel is stored as 1 or 0 by this page's checkbox handler.
					BG_variabel_CheckBox.Checked = (BLEGlobals.KgGrvariabel != 0);
					Rotat_Zufall_CheckBox.Checked = (BLEGlobals.Rotat_Zufall);

					// Each axis is shown as checked when its Drehachse component is non-zero.
					X_Achse_CheckBox.Checked = (BLEGlobals.Drehachse.X != 0);
					Y_Achse_CheckBox.Checked = (BLEGlobals.Drehachse.Y != 0);
					Z_Achse_CheckBox.Checked = (BLEGlobals.Drehachse.Z != 0);
				}

				if (Text_Init)
				{
					Ballanzahl_GroupBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(Ballanzahl_TextBox, BLEDlgTexte.Grafik2_Texte[userlang, 0, 1]);
					DialogHilfe.SetHelpString(Ballanzahl_TextBox, BLEDlgTexte.Grafik2_Texte[helplang, 0, 2]);

					Ballgroesse_GroupBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(Ballgroesse_TextBox, BLEDlgTexte.Grafik2_Texte[userlang, 1, 1]);
					DialogHilfe.SetHelpString(Ballgroesse_TextBox, BLEDlgTexte.Grafik2_Texte[helplang, 1, 2]);

					BG_variabel_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 2, 0];
					DialogToolTip.SetToolTip(BG_variabel_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, 2, 1]);

					Rotation_GroupBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 4, 0];
					DialogToolTip.SetToolTip(Rotation_GroupBox, BLEDlgTexte.Grafik2_Texte[userlang, 4, 1]);

					Umdrehungen_GroupBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 5, 0];
					DialogToolTip.SetToolTip(Rotation_TextBox, BLEDlgTexte.Grafik2_Texte[userlang, 5, 1]);

					Rotat_Zufall_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(Rotat_Zufall_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, 6, 1]);

					Achsen_GroupBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 7, 0];
					DialogToolTip.SetToolTip(Achsen_GroupBox, BLEDlgTexte.Grafik2_Texte[userlang, 7, 1]);

					X_Achse_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 8, 0];
					DialogToolTip.SetToolTip(X_Achse_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, 8, 1]);

					Y_Achse_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 9, 0];
					DialogToolTip.SetToolTip(Y_Achse_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, 9, 1]);

					Z_Achse_CheckBox.Text = BLEDlgTexte.Grafik2_Texte[userlang, 10, 0];
					DialogToolTip.SetToolTip(Z_Achse_CheckBox, BLEDlgTexte.Grafik2_Texte[userlang, 10, 1]);
				}

				// Snapshot of the Grafik 2 settings for Abbrechen, taken only at the first init of
				// an opening.
				if (!BLEGlobals.BLEDialog_Init)
				{
					BLEGlobals.Kugelmax_Alt = BLEGlobals.Kugelmax;
					BLEGlobals.KgGrFaktor_Alt = BLEGlobals.KgGrFaktor;
					BLEGlobals.KgGrvariabel_Alt = BLEGlobals.KgGrvariabel;
					BLEGlobals.Rotation_Alt = BLEGlobals.Rotation;
					BLEGlobals.Rotat_Zufall_Alt = BLEGlobals.Rotat_Zufall;
					BLEGlobals.Drehachse_Alt = BLEGlobals.Drehachse;
				}

				Grafik2Init = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				Grafik2Init = false;
			}
		}

		//------------------------------------------------------------------------
		//		Dialog 'Grafik 2'
		//------------------------------------------------------------------------
		
		private void Grafik2Dialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			// Wired to CheckedChanged, so the guard blocks the calls caused by Grafik2_Init.
			if (Grafik2Init) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				var CB = (CheckBox)sender;

				if (CB == BG_variabel_CheckBox)
				{
					if (BG_variabel_CheckBox.Checked)
					{
						BLEGlobals.KgGrvariabel = 1;
					}
					else
					{
						BLEGlobals.KgGrvariabel = 0;
					}
				}
				else if (CB == Rotat_Zufall_CheckBox)
				{
					if (Rotat_Zufall_CheckBox.Checked)
					{
						BLEGlobals.Rotat_Zufall = true;
					}
					else
					{
						BLEGlobals.Rotat_Zufall = false;
					}
					// A change of the random option also raises Neue_Rotation, as a new rotation
					// speed does.
					BLEGlobals.Neue_Rotation = true;
				}
				else if (CB == X_Achse_CheckBox)
				{
					if (X_Achse_CheckBox.Checked)
					{
						BLEGlobals.Drehachse.X = 1;
					}
					else
					{
						BLEGlobals.Drehachse.X = 0;
					}
					// Each axis change raises Neue_Drehachse after setting its component.
					BLEGlobals.Neue_Drehachse = true;
				}
				else if (CB == Y_Achse_CheckBox)
				{
					if (Y_Achse_CheckBox.Checked)
					{
						BLEGlobals.Drehachse.Y = 1;
					}
					else
					{
						BLEGlobals.Drehachse.Y = 0;
					}
					BLEGlobals.Neue_Drehachse = true;
				}
				else if (CB == Z_Achse_CheckBox)
				{
					if (Z_Achse_CheckBox.Checked)
					{
						BLEGlobals.Drehachse.Z = 1;
					}
					else
					{
						BLEGlobals.Drehachse.Z = 0;
					}
					BLEGlobals.Neue_Drehachse = true;
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------

		private void Ballanzahl_TextBox_LostFocus(object sender, EventArgs e)
		{
			int KugelanzahlAlt = BLEGlobals.Kugelmax;

			BGlobals.BPrj.ThreadSynchroStart();

			try
			{
				// An unchanged count skips the update. Non-numeric text throws into the rollback.
				if (Grafik2Init || (BLEGlobals.Kugelmax == Convert.ToInt32(Ballanzahl_TextBox.Text))) return;

				BLEGlobals.Kugelmax = Convert.ToInt32(Ballanzahl_TextBox.Text);

				// The upper bound is the current scrollbar maximum: 3 in TESTVERSION, otherwise
				// 12.
				if (BLEGlobals.Kugelmax < 1 || BLEGlobals.Kugelmax > Ballanzahl_ScrollBar.Maximum)
				{
					throw new Exception();
				}

				// A valid new ball count sets BLE_AKNeu.
				BLEGlobals.BLE_AKNeu = true;
			}
			catch
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.Kugelmax = KugelanzahlAlt;
				Ballanzahl_TextBox.Text = KugelanzahlAlt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		private void Ballanzahl_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The scrollbar's own range of 1 to its maximum limits the value, so no wrap-around is
			// needed.
			if (Grafik2Init || (BLEGlobals.Kugelmax == Ballanzahl_ScrollBar.Value)) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				BLEGlobals.Kugelmax = Ballanzahl_ScrollBar.Value;
				Ballanzahl_TextBox.Text = Ballanzahl_ScrollBar.Value.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------

		private void Ballgroesse_TextBox_LostFocus(object sender, EventArgs e)
		{
			int KGFaktorAlt = BLEGlobals.KgGrFaktor;

			BGlobals.BPrj.ThreadSynchroStart();

			try
			{
				if (Grafik2Init || (BLEGlobals.KgGrFaktor == Convert.ToInt32(Ballgroesse_TextBox.Text))) return;

				BLEGlobals.KgGrFaktor = Convert.ToInt32(Ballgroesse_TextBox.Text);

				// The valid range is 1 to KGGRFAKTORMAX.
				if (BLEGlobals.KgGrFaktor < 1 || BLEGlobals.KgGrFaktor > BLOCKER_GLOBALS.KGGRFAKTORMAX)
				{
					throw new Exception();
				}
			}
			catch
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.KgGrFaktor = KGFaktorAlt;
				Ballgroesse_TextBox.Text = KGFaktorAlt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		private void Ballgroesse_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The scrollbar range of 1 to 6 limits the value directly.
			if (Grafik2Init || (BLEGlobals.KgGrFaktor == Ballgroesse_ScrollBar.Value)) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				BLEGlobals.KgGrFaktor = Ballgroesse_ScrollBar.Value;
				Ballgroesse_TextBox.Text = Ballgroesse_ScrollBar.Value.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------

		private void Rotation_TextBox_LostFocus(object sender, EventArgs e)
		{
			int RotationAlt = BLEGlobals.Rotation;

			BGlobals.BPrj.ThreadSynchroStart();

			try
			{
				if (Grafik2Init || (BLEGlobals.Rotation == Convert.ToInt32(Rotation_TextBox.Text))) return;

				BLEGlobals.Rotation = Convert.ToInt32(Rotation_TextBox.Text);

				// Only negative values are rejected. There is no upper bound for rotation typed as
				// text.
				if (BLEGlobals.Rotation < 0)
				{
					throw new Exception();
				}
				BLEGlobals.Neue_Rotation = true;

				// The guard silences Rotation_ScrollBar_ValueChanged. For example, typing 150
				// keeps Rotation at 150 while the scrollbar shows 100.
				Grafik2Init = true;
				if (BLEGlobals.Rotation < Rotation_ScrollBar.Maximum)
				{
					Rotation_ScrollBar.Value = BLEGlobals.Rotation;
				}
				else
				{
					Rotation_ScrollBar.Value = Rotation_ScrollBar.Maximum;
				}
				Grafik2Init = false;
			}
			catch
			{
				System.Media.SystemSounds.Hand.Play();
				BLEGlobals.Rotation = RotationAlt;
				Rotation_TextBox.Text = RotationAlt.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		private void Rotation_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// Moving the scrollbar raises Neue_Rotation and copies the value into the text box.
			if (Grafik2Init || (BLEGlobals.Rotation == Rotation_ScrollBar.Value)) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				BLEGlobals.Rotation = Rotation_ScrollBar.Value;
				BLEGlobals.Neue_Rotation = true;
				Rotation_TextBox.Text = BLEGlobals.Rotation.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------
		//		Init für Dialog 'Klang'
		//------------------------------------------------------------------------

		public void Klang_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Klang_Init), Kontrollen_Init, Text_Init);
					return;
				}

				KlangInit = true;

				// TESTVERSION forces sound theme 1 in BLEGlobals itself and locks the theme group.
				if (BGlobals.TESTVERSION)
				{
					BLEGlobals.Klangthema = 1;
					Klangthema_GroupBox.Enabled = false;
					Klang1_RadioButton.Checked = true;
				}

				if (Kontrollen_Init)
				{
					// Each radio is checked by comparing with Klangthema, so a value outside 0 to
					// 8 leaves all nine unchecked.
					Klang_aus_RadioButton.Checked	= BLEGlobals.Klangthema == 0;
					Klang1_RadioButton.Checked		= BLEGlobals.Klangthema == 1;
					Klang2_RadioButton.Checked		= BLEGlobals.Klangthema == 2;
					Klang3_RadioButton.Checked		= BLEGlobals.Klangthema == 3;
					Klang4_RadioButton.Checked		= BLEGlobals.Klangthema == 4;
					Klang5_RadioButton.Checked		= BLEGlobals.Klangthema == 5;
					Klang6_RadioButton.Checked		= BLEGlobals.Klangthema == 6;
					Klang7_RadioButton.Checked		= BLEGlobals.Klangthema == 7;
					Klang8_RadioButton.Checked		= BLEGlobals.Klangthema == 8;

					// Positionsmodus values 2 to 5 select a radio, and any other value shows
					// Raummitte.
					switch(BLEGlobals.Positionsmodus)
					{
						case 2:
						{
							Raummitte_RadioButton.Checked = true;
							break;
						}
						case 3:
						{
							Fahrstuhl_RadioButton.Checked = true;
							break;
						}
						case 4:
						{
							Erster_Ball_RadioButton.Checked = true;
							break;
						}
						case 5:
						{
							Blocker_RadioButton.Checked = true;
							break;
						}
						default:
						{
							Raummitte_RadioButton.Checked = true;
							break;
						}
					}

					// Without a working DirectSound, 3D sound is turned off in BLEGlobals and the
					// box is disabled.
					if (BLEGlobals.DSound != null && !BLEGlobals.DSound.DirectSoundOK)
					{
						Klang3D_CheckBox.Enabled = false;
						BLEGlobals.Klang3D = false;
					}
					Klang3D_CheckBox.Checked = BLEGlobals.Klang3D;
				}

				if (Text_Init)
				{
					Klangthema_GroupBox.Text = BLEDlgTexte.Klang_Texte[userlang, 0, 0];
					DialogToolTip.SetToolTip(Klangthema_GroupBox, BLEDlgTexte.Klang_Texte[userlang, 0, 1]);

					Klang1_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 1, 0];
					DialogToolTip.SetToolTip(Klang1_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 1, 1]);

					Klang2_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 2, 0];
					DialogToolTip.SetToolTip(Klang2_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 2, 1]);

					Klang3_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 3, 0];
					DialogToolTip.SetToolTip(Klang3_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 3, 1]);

					Klang4_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 4, 0];
					DialogToolTip.SetToolTip(Klang4_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 4, 1]);

					Klang5_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 5, 0];
					DialogToolTip.SetToolTip(Klang5_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 5, 1]);

					Klang6_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 6, 0];
					DialogToolTip.SetToolTip(Klang6_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 6, 1]);

					Klang7_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 7, 0];
					DialogToolTip.SetToolTip(Klang7_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 7, 1]);

					Klang8_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 8, 0];
					DialogToolTip.SetToolTip(Klang8_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 8, 1]);

					Klang_aus_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 9, 0];
					DialogToolTip.SetToolTip(Klang_aus_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 9, 1]);

					Zuhoererposition_GroupBox.Text = BLEDlgTexte.Klang_Texte[userlang, 10, 0];
					DialogToolTip.SetToolTip(Zuhoererposition_GroupBox, BLEDlgTexte.Klang_Texte[userlang, 10, 1]);

					Raummitte_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 11, 0];
					DialogToolTip.SetToolTip(Raummitte_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 11, 1]);

					Blocker_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 12, 0];
					DialogToolTip.SetToolTip(Blocker_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 12, 1]);

					Fahrstuhl_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 13, 0];
					DialogToolTip.SetToolTip(Fahrstuhl_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 13, 1]);

					Erster_Ball_RadioButton.Text = BLEDlgTexte.Klang_Texte[userlang, 14, 0];
					DialogToolTip.SetToolTip(Erster_Ball_RadioButton, BLEDlgTexte.Klang_Texte[userlang, 14, 1]);

					Klang3D_CheckBox.Text = BLEDlgTexte.Klang_Texte[userlang, 15, 0];
					DialogToolTip.SetToolTip(Klang3D_CheckBox, BLEDlgTexte.Klang_Texte[userlang, 15 , 1]);
				}

				// Snapshot of the Klang settings for Abbrechen, taken only at the first init of an
				// opening.
				if (!BLEGlobals.BLEDialog_Init)
				{
					BLEGlobals.Klangthema_Alt						= BLEGlobals.Klangthema;
					BLEGlobals.Positionsmodus_Alt					= BLEGlobals.Positionsmodus;
					BLEGlobals.Klang3D_Alt							= BLEGlobals.Klang3D;
				}

				KlangInit = false;
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
				KlangInit = false;
			}
		}

		//------------------------------------------------------------------------
		//		Dialog 'Klang'
		//------------------------------------------------------------------------

		private void Klangthema_RadioButton_Click(object sender, EventArgs e)
		{
			int Klangth = BLEGlobals.Klangthema;
			int Num = 0;

			// Wired to Click. The guard only matters during a running Klang_Init.
			if (KlangInit) return;

			BGlobals.BPrj.ThreadSynchroStart();
			if (Klang_aus_RadioButton.Checked)
			{
				Klangth = 0;
			}
			else if (Klang1_RadioButton.Checked)
			{
				Klangth = 1;
			}
			else if (Klang2_RadioButton.Checked)
			{
				Klangth = 2;
			}
			else if (Klang3_RadioButton.Checked)
			{
				Klangth = 3;
			}
			else if (Klang4_RadioButton.Checked)
			{
				Klangth = 4;
			}
			else if (Klang5_RadioButton.Checked)
			{
				Klangth = 5;
			}
			else if (Klang6_RadioButton.Checked)
			{
				Klangth = 6;
			}
			else if (Klang7_RadioButton.Checked)
			{
				Klangth = 7;
			}
			else if (Klang8_RadioButton.Checked)
			{
				Klangth = 8;
			}

			// Acts only when the theme really changes and DSound exists. Themes 1 to 8 map to menu
			// entries 0 to 7, and theme 0 (off) maps to entry 8. For example, theme 5 gives entry
			// 4.
			if (Klangth != BLEGlobals.Klangthema && BLEGlobals.DSound != null)
			{
				if (Klangth == 0)
				{
					Num = 8;
				}
				else
				{
					Num = Klangth - 1;
				}
				BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].MenuItems[Num].PerformClick();
			}
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		//------------------------------------------------------------------------

		private void Raumposition_RadioButton_Click(object sender, EventArgs e)
		{
			// Every branch below assigns a value, so the starting 2 is never used.
			int Positionsmodus = 2;

			if (Raummitte_RadioButton.Checked)
			{
				Positionsmodus = 0;
			}
			else if (Fahrstuhl_RadioButton.Checked)
			{
				Positionsmodus = 1;
			}
			else  if (Erster_Ball_RadioButton.Checked)
			{
				Positionsmodus = 2;
			}
			else  if (Blocker_RadioButton.Checked)
			{
				Positionsmodus = 3;
			}
			else
			{
				Positionsmodus = 0;
			}

			// The radio for Positionsmodus p clicks menu entry p minus 2. For example, Fahrstuhl,
			// shown for 3, clicks entry 1.
			BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[5].MenuItems[Positionsmodus].PerformClick();
		}

		//------------------------------------------------------------------------

		private void KlangDialogseite_CheckBox_Click(object sender, EventArgs e)
		{
			// Wired to CheckedChanged, so the guard blocks the call caused by Klang_Init.
			if (KlangInit) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox CB = (CheckBox)sender;

				if (CB == Klang3D_CheckBox)
				{
					if (Klang3D_CheckBox.Checked)
					{
						BLEGlobals.Klang3D = true;
					}
					else
					{
						BLEGlobals.Klang3D = false;
					}

					// With working DirectSound, the new 3D setting is applied at once through
					// Set3DBuffer and Set3DListener, using the current ball rectangle, room depth
					// and listener position mode.
					if (BLEGlobals.DSound != null && BLEGlobals.DSound.DirectSoundOK)
					{
						BLEGlobals.DSound.Set3DBuffer(BLEGlobals.Klang3D, 
														BLEGlobals.KugelRect, 
														BLEGlobals.Raumtiefe, 
														BLEGlobals.DSound.RefDS3DBuffer,
														BLEGlobals.DSound.Backbuffer_Datei, 
														BLEGlobals.DSound.RefDS3DBackbuffer);

						BLEGlobals.DSound.Set3DListener(BLEGlobals.KugelRect, 
														BLEGlobals.Positionsmodus,
														BLEGlobals.Raumtiefe);
					}
				}
			}
			catch (Exception ex)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		//------------------------------------------------------------------------
	}
}
