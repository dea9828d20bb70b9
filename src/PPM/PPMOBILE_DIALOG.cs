/*
 * A Windows Forms dialog whose settings are spread over six tab pages (Programm, Basis, Basis2,
 * Grafik, Grafik2, Klang), with OK, Abbrechen and Hilfe buttons below the tab control. The
 * constructor receives two globals objects from its caller and keeps them in public fields, so the
 * caller and the dialog work on the same objects. It creates the dialog text object, builds the
 * controls through InitializeComponent, and then subscribes its own Load, FormClosed and
 * FormClosing handlers. Each page has its own bool flag, and all of them start false when the
 * dialog is built.
 */
using System;
using System.Windows.Forms;

namespace PPM
{
    /// <summary>
    /// Initial WelbeRel-Form.
    /// </summary>
    [System.CLSCompliant(true)]
    public partial class PPMOBILE_DIALOG : System.Windows.Forms.Form
    {

    /// <summary>
    /// Set only from the constructor's BasisGlobals argument; being public, code outside the dialog
    /// can read or replace it afterwards.
    /// </summary>
    public zenraTra.BASIS_GLOBALS BGlobals;
    /// <summary>
    /// Set only from the constructor's PPMobileGlobals argument; public like BGlobals, so it is the
    /// shared handle between the dialog and its caller.
    /// </summary>
    public PPMOBILE_GLOBALS PPMGlobals;

    /// <summary>
    /// Created fresh in each constructor call, before InitializeComponent, so every dialog instance
    /// owns its own text object.
    /// </summary>
    private PPM_DIALOG_TEXTE PPMDlgTexte;

    /// <summary>
    /// Both language values start at 0 for every new dialog; the constructor does not change them.
    /// </summary>
    private Int32 userlang = 0;

    private Int32 helplang = 0;

    // zeigt, ob Programm-Seite bereits initialisiert
    private bool ProgrammInit = false;

    // zeigt, ob Basis-Seite bereits initialisiert
    private bool BasisInit  = false;

    // zeigt, ob Basis2-Seite bereits initialisiert
    private bool Basis2Init = false;

    // zeigt, ob Grafik-Seite bereits initialisiert
    private bool GrafikInit = false;

    // zeigt, ob Grafik2-Seite bereits initialisiert
    private bool Grafik2Init = false;

    // zeigt, ob Klang-Seite bereits initialisiert
    private bool KlangInit  = false;

    /// <summary>
    /// The tooltip and the help provider are each single objects, declared once for the whole
    /// dialog rather than once per page.
    /// </summary>
    private System.Windows.Forms.ToolTip DialogToolTip;
    private System.Windows.Forms.HelpProvider DialogHilfe;

    private System.Windows.Forms.Button OK;
    private System.Windows.Forms.Button Abbrechen;
    private System.Windows.Forms.Button Hilfe;
    /// <summary>
    /// Holds the six TabPage fields declared below, one for each of the six page-init flags above.
    /// </summary>
    private System.Windows.Forms.TabControl tabControl1;

    // Seite Programm
    // ==============
    private System.Windows.Forms.TabPage Programm_TabPage;

    // Seite Basis
    // ===========
    private System.Windows.Forms.TabPage Basis_TabPage;

    // Seite Basis2
    // ============
    private System.Windows.Forms.TabPage Basis2_TabPage;

    // Seite Grafik
    // ============
    private System.Windows.Forms.TabPage Grafik_TabPage;

    // Seite Grafik2
    // =============
    private System.Windows.Forms.TabPage Grafik2_TabPage;

    // Seite Klang
    // ===========
    private System.Windows.Forms.TabPage Klang_TabPage;

    // auf der Seite Programm
    private System.Windows.Forms.Button PauseButton;
    private System.Windows.Forms.Button PPM_Speichern_Button;
    private System.Windows.Forms.Button PPM_Laden_Button;

    private System.Windows.Forms.GroupBox AufrufeGroupBox;
    /// <summary>
    /// Public, so code outside the dialog can write to this label directly, as it can to the two
    /// Spielstand output labels and the three BWR labels.
    /// </summary>
    public System.Windows.Forms.Label AufrufeLabel;

    private System.Windows.Forms.CheckBox Reaktionsspiel_CheckBox;

    private System.Windows.Forms.GroupBox AusgabemodusGroupBox;
    private System.Windows.Forms.CheckBox int_Arithmetik_CheckBox;
    private System.Windows.Forms.CheckBox synchron_CheckBox;
    private System.Windows.Forms.RadioButton AM_Bitmap_RadioButton;
    private System.Windows.Forms.RadioButton AM_Bildschirm_RadioButton;
    private System.Windows.Forms.RadioButton AM_DruckerBM_RadioButton;

    private System.Windows.Forms.Button InfoButton;

    /// <summary>
    /// A System.Windows.Forms.Timer raises its Tick event on the UI thread, so a handler may touch
    /// the controls of this dialog without cross-thread marshalling.
    /// </summary>
    private System.Windows.Forms.Timer PPMDlgSekTimer;

    private Int32 AufrufFilterAnzAlt = 0;

    // auf der Seite Basis
    private System.Windows.Forms.GroupBox Zuhoererposition_GroupBox;
    private System.Windows.Forms.RadioButton Bildschirm_RadioButton;
    private System.Windows.Forms.RadioButton Raummitte_RadioButton;
    private System.Windows.Forms.RadioButton Erster_Ball_RadioButton;
    private System.Windows.Forms.RadioButton Fahrstuhl_RadioButton;

    private System.Windows.Forms.CheckBox Showablauf_CheckBox;

    private System.Windows.Forms.GroupBox BallbewegungGroupBox;
    private System.Windows.Forms.TextBox Ballbewegung_TextBox;
    /// <summary>
    /// As a VScrollBar, the value a user can reach by dragging is Maximum - LargeChange + 1, not
    /// Maximum; with Minimum 0, Maximum 100 and LargeChange 10 the top reachable value is 91. The
    /// same holds for every scrollbar on the pages below.
    /// </summary>
    private System.Windows.Forms.VScrollBar Ballbewegung_ScrollBar;

    private System.Windows.Forms.CheckBox Schwerkraft_CheckBox;
    private System.Windows.Forms.CheckBox dynamisch_CheckBox;
    private System.Windows.Forms.CheckBox impulsiv_CheckBox;
    private System.Windows.Forms.RadioButton linear_RadioButton;
    private System.Windows.Forms.RadioButton exponentiell_RadioButton;
    private System.Windows.Forms.RadioButton tanzend_RadioButton;

    private System.Windows.Forms.GroupBox Schwerkraftfaktor_GroupBox;
    private System.Windows.Forms.VScrollBar Schwerkraft_ScrollBar;
    private System.Windows.Forms.TextBox Schwerkraft_TextBox;

    private System.Windows.Forms.GroupBox Spielstand_GroupBox;
    private System.Windows.Forms.Label Spst_Aktuell_Text_Label;
    private System.Windows.Forms.Label Spst_Hoch_Text_Label;
    /// <summary>
    /// Only the two output labels of the Spielstand group are public; their caption labels above
    /// stay private.
    /// </summary>
    public System.Windows.Forms.Label Spst_Hoch_Ausgabe_Label;
    public System.Windows.Forms.Label Spst_Aktuell_Ausgabe_Label;

    private System.Windows.Forms.GroupBox Ballanordnung_GroupBox;
    private System.Windows.Forms.RadioButton BA_zufaellig_RadioButton;
    private System.Windows.Forms.RadioButton BA_waagerecht_RadioButton;
    private System.Windows.Forms.RadioButton BA_senkrecht_RadioButton;
    private System.Windows.Forms.RadioButton BA_diagonal_RadioButton;

    private System.Windows.Forms.GroupBox Bewegungsrichtung_GroupBox;

    /// <summary>
    /// The three BWR scrollbars are each paired with a TextBox and a public Label for one axis, Z,
    /// Y or X.
    /// </summary>
    private System.Windows.Forms.VScrollBar BWR_Z_ScrollBar;
    private System.Windows.Forms.VScrollBar BWR_Y_ScrollBar;
    private System.Windows.Forms.VScrollBar BWR_X_ScrollBar;
    private System.Windows.Forms.TextBox BWR_Z_TextBox;
    private System.Windows.Forms.TextBox BWR_Y_TextBox;
    private System.Windows.Forms.TextBox BWR_X_TextBox;
    public System.Windows.Forms.Label BWR_Z_Label;
    public System.Windows.Forms.Label BWR_Y_Label;
    public System.Windows.Forms.Label BWR_X_Label;
    private System.Windows.Forms.CheckBox BWR_zufaellig_CheckBox;
    private System.Windows.Forms.CheckBox BWR_BSSensor_CheckBox;

    // auf der Seite Grafik
    private System.Windows.Forms.GroupBox RaumgrafikGroupBox;
    private System.Windows.Forms.RadioButton RGMuster1RadioButton;
    private System.Windows.Forms.RadioButton RGMuster2RadioButton;
    private System.Windows.Forms.RadioButton RGFarbenRadioButton;
    private System.Windows.Forms.RadioButton RGdurchsichtigRadioButton;
    private System.Windows.Forms.RadioButton RGkeineRadioButton;
    private System.Windows.Forms.GroupBox Objekte_GroupBox;

    private System.Windows.Forms.CheckBox Fussball_CheckBox;
    private System.Windows.Forms.CheckBox Kugel_CheckBox;
    private System.Windows.Forms.CheckBox Handball_CheckBox;

    private System.Windows.Forms.GroupBox Umgebungslicht_GroupBox;
    private System.Windows.Forms.VScrollBar Umgebungslicht_ScrollBar;
    private System.Windows.Forms.TextBox Umgebungslicht_TextBox;
    private System.Windows.Forms.CheckBox Umgebungslicht_CheckBox;

    // auf der Seite Grafik2
    private System.Windows.Forms.GroupBox Ballanzahl_GroupBox;
    private System.Windows.Forms.VScrollBar Ballanzahl_ScrollBar;
    private System.Windows.Forms.TextBox Ballanzahl_TextBox;

    private System.Windows.Forms.GroupBox Ballgroesse_GroupBox;
    private System.Windows.Forms.VScrollBar Ballgroesse_ScrollBar;
    private System.Windows.Forms.TextBox Ballgroesse_TextBox;
    private System.Windows.Forms.CheckBox BG_variabel_CheckBox;

    private System.Windows.Forms.GroupBox Raumtiefe_GroupBox;
    private System.Windows.Forms.VScrollBar Raumtiefe_ScrollBar;
    private System.Windows.Forms.TextBox Raumtiefe_TextBox;

    private System.Windows.Forms.GroupBox Rotation_GroupBox;
    private System.Windows.Forms.GroupBox Umdrehungen_GroupBox;
    private System.Windows.Forms.VScrollBar Rotation_ScrollBar;
    private System.Windows.Forms.TextBox Rotation_TextBox;
    private System.Windows.Forms.CheckBox Rotat_Zufall_CheckBox;
    private System.Windows.Forms.GroupBox Achsen_GroupBox;
    private System.Windows.Forms.CheckBox X_Achse_CheckBox;
    private System.Windows.Forms.CheckBox Y_Achse_CheckBox;
    private System.Windows.Forms.CheckBox Z_Achse_CheckBox;

    // auf der Seite Klang
    private System.Windows.Forms.GroupBox Klangthema_GroupBox;
    private System.Windows.Forms.RadioButton Klang1_RadioButton;
    private System.Windows.Forms.RadioButton Klang2_RadioButton;
    private System.Windows.Forms.RadioButton Klang3_RadioButton;
    private System.Windows.Forms.RadioButton Klang4_RadioButton;
    private System.Windows.Forms.RadioButton Klang5_RadioButton;
    private System.Windows.Forms.RadioButton Klang6_RadioButton;
    private System.Windows.Forms.RadioButton Klang7_RadioButton;
    private System.Windows.Forms.RadioButton Klang8_RadioButton;
    private System.Windows.Forms.RadioButton Klang9_RadioButton;
    private System.Windows.Forms.RadioButton Klang10_RadioButton;
    private System.Windows.Forms.RadioButton Klang11_RadioButton;
    private System.Windows.Forms.RadioButton Klang12_RadioButton;
    private System.Windows.Forms.RadioButton Klang13_RadioButton;
    private System.Windows.Forms.RadioButton Klang14_RadioButton;
    private System.Windows.Forms.RadioButton Klang_aus_RadioButton;
    /// <summary>
    /// Declared with the short type name, which the using directive for System.Windows.Forms makes
    /// valid.
    /// </summary>
    private CheckBox Klang3D_CheckBox;

    /// <summary>
    /// Both arguments are stored as given; the constructor does not check them for null, so a null
    /// argument is only noticed by later code that uses the field.
    /// </summary>
    public PPMOBILE_DIALOG(PPMOBILE_GLOBALS PPMobileGlobals, zenraTra.BASIS_GLOBALS BasisGlobals)
    {
      PPMGlobals = PPMobileGlobals;
      BGlobals = BasisGlobals;

      // Created before InitializeComponent, so the text object already exists while the controls
      // are being built.
      PPMDlgTexte = new PPM_DIALOG_TEXTE();

      // Runs after both globals fields are set, so any code it reaches can already read them.
      InitializeComponent();

      // Subscribed here, so LoadHandler runs once, when the form is first shown, which is after
      // this constructor has returned and all fields are set.
      this.Load += new EventHandler(this.LoadHandler);
      this.FormClosed += new FormClosedEventHandler(this.PPM_DIALOG_FormClosed);
      // FormClosing is raised before FormClosed; only FormClosing can stop the close by setting
      // Cancel on its event arguments, while FormClosed is raised after the form has closed.
      this.FormClosing += new FormClosingEventHandler(this.PPM_DIALOG_FormClosing);
    }
  }
}
