/*
 * Declares the fields and constructor of a Windows Forms dialog whose controls are spread over
 * five tab pages and include buttons named OK, Abbrechen and Hilfe, scroll bars, text boxes, check
 * boxes, radio buttons and track bars. The constructor takes two global objects from the caller
 * and creates the dialog's text object. It then copies ClKlangthema into ClKlangthema_Alt, builds
 * the controls through InitializeComponent and subscribes LoadHandler, ABLAUF_DIALOG_FormClosed
 * and ABLAUF_DIALOG_FormClosing. The globals are stored first, so code run by InitializeComponent
 * or by those handlers can already read them.
 */
using System;
using System.Windows.Forms;
using zenraTra;

namespace CLS
{
	public partial class ABLAUF_DIALOG : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set from the constructor's BasisGlobals argument; it is public, so code outside the
		/// class can read or replace it.
		/// </summary>
		public zenraTra.BASIS_GLOBALS BGlobals;
		public CLIFES_GLOBALS CLSGlobals;
		#region "private Variable"
		/// <summary>
		/// Static, so every instance shares this one field; each constructor call assigns a new
		/// ABLAUF_DIALOG_TEXTE, so once two dialogs are built both see the object created by the
		/// second.
		/// </summary>
		private static ABLAUF_DIALOG_TEXTE AD_Texte;
		private int userlang;
		private int helplang;
		/// <summary>
		/// There is one flag per tab page name (Programm, Generationen, Gestalten, Klang, Sounds);
		/// as bool fields they start false, and the constructor does not set them.
		/// </summary>
		private bool ProgrammInit;
		private bool GenerationenInit;
		private bool GestaltenInit;
		private bool KlangInit;
		private bool SoundsInit;
		#endregion
		#region "designer Variable"
		private System.Windows.Forms.ToolTip DialogToolTip;
		private System.Windows.Forms.HelpProvider DialogHilfe;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Abbrechen;
		private System.Windows.Forms.Button Hilfe;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage Programm_TabPage;
		private System.Windows.Forms.TabPage Generationen_TabPage;
		private System.Windows.Forms.TabPage Gestalten_TabPage;
		private System.Windows.Forms.TabPage Klang_TabPage;
		private System.Windows.Forms.TabPage Sounds_TabPage;
		private System.Windows.Forms.Button PauseButton;
		private System.Windows.Forms.GroupBox AufrufeGroupBox;
		/// <summary>
		/// AufrufeLabel, Rechenregel_ComboBox, RRDateiname_Label and the two Zellen_s labels are
		/// the only public controls, so they are the only ones that code outside the class can
		/// reach directly.
		/// </summary>
		public System.Windows.Forms.Label AufrufeLabel;
		private System.Windows.Forms.Button InfoButton;
		private System.Windows.Forms.GroupBox Schrittweite_GroupBox;
		private System.Windows.Forms.GroupBox Mindestzeit_GroupBox;
		private System.Windows.Forms.GroupBox Rechenregel_GroupBox;
		public System.Windows.Forms.ComboBox Rechenregel_ComboBox;
		private System.Windows.Forms.Button RR_Laden_Button;
		private System.Windows.Forms.Button RR_Speichern_Button;
		public System.Windows.Forms.Label RRDateiname_Label;
		private System.Windows.Forms.TextBox Schrittweite_TextBox;
		private System.Windows.Forms.TextBox Mindestzeit_TextBox;
		/// <summary>
		/// Each VScrollBar here and below shares a name stem with a TextBox (seven such pairs); the
		/// constructor does not link them.
		/// </summary>
		private System.Windows.Forms.VScrollBar Schrittweite_ScrollBar;
		private System.Windows.Forms.VScrollBar Mindestzeit_ScrollBar;
		private System.Windows.Forms.CheckBox Gest_aktivieren_CheckBox;
		private System.Windows.Forms.CheckBox Gest_RR_Liste_CheckBox;
		private System.Windows.Forms.CheckBox Gest_zufaellig_CheckBox;
		private System.Windows.Forms.CheckBox Gest_Nachfrage_CheckBox;
		private System.Windows.Forms.Button Gest_Speichern_Button;
		private System.Windows.Forms.Button Gest_Laden_Button;
		private System.Windows.Forms.GroupBox Schrittweiten_GroupBox;
		private System.Windows.Forms.GroupBox Gest_Neue_GroupBox;
		private System.Windows.Forms.VScrollBar Gest_Neue_ScrollBar;
		private System.Windows.Forms.TextBox Gest_Neue_TextBox;
		private System.Windows.Forms.GroupBox Generation_GroupBox;
		private System.Windows.Forms.GroupBox Gest_Wechsel_GroupBox;
		private System.Windows.Forms.VScrollBar Gest_Wechsel_ScrollBar;
		private System.Windows.Forms.TextBox Gest_Wechsel_TextBox;
		private System.Windows.Forms.GroupBox Gest_Ende_GroupBox;
		private System.Windows.Forms.VScrollBar Gest_Ende_ScrollBar;
		private System.Windows.Forms.GroupBox Gest_Leben_GroupBox;
		private System.Windows.Forms.VScrollBar Gest_Leben_ScrollBar;
		private System.Windows.Forms.TextBox Gest_Leben_TextBox;
		private System.Windows.Forms.TextBox Gest_Ende_TextBox;
		private System.Windows.Forms.CheckBox Klang_CheckBox;
		private System.Windows.Forms.GroupBox Klangtakt_GroupBox;
		private System.Windows.Forms.TrackBar Klangtakt_TrackBar;
		private System.Windows.Forms.GroupBox Klangmodus_GroupBox;
		/// <summary>
		/// These are six von_ radio buttons; as with any RadioButton, only one of those sharing a
		/// container can be checked at a time.
		/// </summary>
		private System.Windows.Forms.RadioButton von_oben_RadioButton;
		private System.Windows.Forms.RadioButton von_links_RadioButton;
		private System.Windows.Forms.RadioButton von_aussen_RadioButton;
		private System.Windows.Forms.RadioButton von_unten_RadioButton;
		private System.Windows.Forms.RadioButton von_rechts_RadioButton;
		private System.Windows.Forms.RadioButton von_innen_RadioButton;
		private System.Windows.Forms.CheckBox nur_Muster_CheckBox;
		private System.Windows.Forms.GroupBox Raumgroesse_GroupBox;
		private System.Windows.Forms.VScrollBar Raumgroesse_ScrollBar;
		private System.Windows.Forms.TextBox Raumgroesse_TextBox;
		private System.Windows.Forms.GroupBox Leerfeldpos_GroupBox;
		private System.Windows.Forms.RadioButton LFP_Mitte_RadioButton;
		private System.Windows.Forms.RadioButton LFP_Zufall_RadioButton;
		private System.Windows.Forms.RadioButton LFP_vorne_RadioButton;
		private System.Windows.Forms.RadioButton LFP_hinten_RadioButton;
		private System.Windows.Forms.RadioButton LFP_Halten_RadioButton;
		public System.Windows.Forms.Label Zellen_s_Textlabel;
		public System.Windows.Forms.Label Zellen_s_Ausgabelabel;
		private System.Windows.Forms.GroupBox Sounds_GroupBox;
		/// <summary>
		/// There are twenty-four sound check boxes, declared from 24 down to 1; field order has no
		/// effect on layout or tab order.
		/// </summary>
		private System.Windows.Forms.CheckBox Sound_24_CheckBox;
		private System.Windows.Forms.CheckBox Sound_23_CheckBox;
		private System.Windows.Forms.CheckBox Sound_22_CheckBox;
		private System.Windows.Forms.CheckBox Sound_21_CheckBox;
		private System.Windows.Forms.CheckBox Sound_20_CheckBox;
		private System.Windows.Forms.CheckBox Sound_19_CheckBox;
		private System.Windows.Forms.CheckBox Sound_18_CheckBox;
		private System.Windows.Forms.CheckBox Sound_17_CheckBox;
		private System.Windows.Forms.CheckBox Sound_16_CheckBox;
		private System.Windows.Forms.CheckBox Sound_15_CheckBox;
		private System.Windows.Forms.CheckBox Sound_14_CheckBox;
		private System.Windows.Forms.CheckBox Sound_13_CheckBox;
		private System.Windows.Forms.CheckBox Sound_12_CheckBox;
		private System.Windows.Forms.CheckBox Sound_11_CheckBox;
		private System.Windows.Forms.CheckBox Sound_10_CheckBox;
		private System.Windows.Forms.CheckBox Sound_9_CheckBox;
		private System.Windows.Forms.CheckBox Sound_8_CheckBox;
		private System.Windows.Forms.CheckBox Sound_7_CheckBox;
		private System.Windows.Forms.CheckBox Sound_6_CheckBox;
		private System.Windows.Forms.CheckBox Sound_5_CheckBox;
		private System.Windows.Forms.CheckBox Sound_4_CheckBox;
		private System.Windows.Forms.CheckBox Sound_3_CheckBox;
		private System.Windows.Forms.CheckBox Sound_2_CheckBox;
		private System.Windows.Forms.CheckBox Sound_1_CheckBox;
		private System.Windows.Forms.Button Klang_Laden_Button;
		private System.Windows.Forms.Button Klang_Speichern_Button;
		private System.Windows.Forms.GroupBox Lautstaerke_GroupBox;
		private System.Windows.Forms.TrackBar Lautstaerke_TrackBar;
		private System.Windows.Forms.GroupBox Klangthema_GroupBox;
		/// <summary>
		/// There are four Klangthema radio buttons, declared in the order 4, 1, 2, 3.
		/// </summary>
		private System.Windows.Forms.RadioButton Klangthema_4_RadioButton;
		private System.Windows.Forms.RadioButton Klangthema_1_RadioButton;
		private System.Windows.Forms.RadioButton Klangthema_2_RadioButton;
		private System.Windows.Forms.RadioButton Klangthema_3_RadioButton;
		#endregion
		#region "display"
		/// <summary>
		/// The caller must pass non-null globals, because CLifeSGlobals is dereferenced before any
		/// control exists.
		/// </summary>
		public ABLAUF_DIALOG(CLIFES_GLOBALS CLifeSGlobals, zenraTra.BASIS_GLOBALS BasisGlobals)
		{
			CLSGlobals = CLifeSGlobals;
			BGlobals = BasisGlobals;
			AD_Texte = new ABLAUF_DIALOG_TEXTE();
			// Records the value of ClKlangthema held when the dialog is constructed, before
			// InitializeComponent or any handler runs. Later changes to ClKlangthema therefore
			// leave this copy at the opening value.
			CLSGlobals.ClKlangthema_Alt = CLSGlobals.ClKlangthema;
			InitializeComponent();
			// Subscribed after InitializeComponent; Load is raised when the form is first shown,
			// so LoadHandler runs only after the constructor has returned.
			Load += new System.EventHandler(LoadHandler);
			FormClosed += new System.Windows.Forms.FormClosedEventHandler(ABLAUF_DIALOG_FormClosed);
			// FormClosing is raised before FormClosed and can cancel the close through its event
			// arguments; FormClosed follows only once the form has actually closed.
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(ABLAUF_DIALOG_FormClosing);
		}
		#endregion
	}
}
