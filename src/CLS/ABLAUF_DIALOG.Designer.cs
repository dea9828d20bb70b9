/*
 * Creates the dialog's five tabs with their controls, positions and event handlers; OK and
 * Abbrechen close it through their DialogResult, and Enter and Escape trigger them as AcceptButton
 * and CancelButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLS
{

/// <summary>
/// Dialogfenster, mit dem man (unter Programm) den Ablauf
/// vom Color-Life-Sound Programm ändern kann.
/// </summary>
/// <remarks>Letzte Änderung: 06.01.2007</remarks>
[CLSCompliant(true)]
public partial class ABLAUF_DIALOG : Form
{
	/// <summary>
	/// Layout is suspended before any property is set and resumed only at the end, so the controls
	/// are not laid out again after every change.
	/// </summary>
	private void InitializeComponent()
	{
		this.OK = new Button();
		this.Abbrechen = new Button();
		this.Hilfe = new Button();
		this.tabControl1 = new TabControl();
		this.Programm_TabPage = new TabPage();
		this.AufrufeLabel = new Label();
		this.PauseButton = new Button();
		this.InfoButton = new Button();
		this.AufrufeGroupBox = new GroupBox();
		this.Generationen_TabPage = new TabPage();
		this.Rechenregel_GroupBox = new GroupBox();
		this.RRDateiname_Label = new Label();
		this.RR_Laden_Button = new Button();
		this.RR_Speichern_Button = new Button();
		this.Rechenregel_ComboBox = new ComboBox();
		this.Schrittweite_GroupBox = new GroupBox();
		this.Schrittweite_ScrollBar = new VScrollBar();
		this.Schrittweite_TextBox = new TextBox();
		this.Mindestzeit_GroupBox = new GroupBox();
		this.Mindestzeit_ScrollBar = new VScrollBar();
		this.Mindestzeit_TextBox = new TextBox();
		this.Gestalten_TabPage = new TabPage();
		this.Generation_GroupBox = new GroupBox();
		this.Gest_Nachfrage_CheckBox = new CheckBox();
		this.Gest_Ende_GroupBox = new GroupBox();
		this.Gest_Ende_ScrollBar = new VScrollBar();
		this.Gest_Ende_TextBox = new TextBox();
		this.Gest_Wechsel_GroupBox = new GroupBox();
		this.Gest_Wechsel_ScrollBar = new VScrollBar();
		this.Gest_Wechsel_TextBox = new TextBox();
		this.Schrittweiten_GroupBox = new GroupBox();
		this.Gest_zufaellig_CheckBox = new CheckBox();
		this.Gest_Neue_GroupBox = new GroupBox();
		this.Gest_Neue_ScrollBar = new VScrollBar();
		this.Gest_Neue_TextBox = new TextBox();
		this.Gest_Leben_GroupBox = new GroupBox();
		this.Gest_Leben_ScrollBar = new VScrollBar();
		this.Gest_Leben_TextBox = new TextBox();
		this.Gest_Speichern_Button = new Button();
		this.Gest_Laden_Button = new Button();
		this.Gest_RR_Liste_CheckBox = new CheckBox();
		this.Gest_aktivieren_CheckBox = new CheckBox();
		this.Klang_TabPage = new TabPage();
		this.Klang_CheckBox = new CheckBox();
		this.Klangtakt_GroupBox = new GroupBox();
		this.Zellen_s_Textlabel = new Label();
		this.Zellen_s_Ausgabelabel = new Label();
		this.Klangtakt_TrackBar = new TrackBar();
		this.Raumgroesse_GroupBox = new GroupBox();
		this.Raumgroesse_ScrollBar = new VScrollBar();
		this.Raumgroesse_TextBox = new TextBox();
		this.Leerfeldpos_GroupBox = new GroupBox();
		this.LFP_Mitte_RadioButton = new RadioButton();
		this.LFP_Zufall_RadioButton = new RadioButton();
		this.LFP_vorne_RadioButton = new RadioButton();
		this.LFP_hinten_RadioButton = new RadioButton();
		this.LFP_Halten_RadioButton = new RadioButton();
		this.Klangmodus_GroupBox = new GroupBox();
		this.nur_Muster_CheckBox = new CheckBox();
		this.von_unten_RadioButton = new RadioButton();
		this.von_rechts_RadioButton = new RadioButton();
		this.von_oben_RadioButton = new RadioButton();
		this.von_innen_RadioButton = new RadioButton();
		this.von_links_RadioButton = new RadioButton();
		this.von_aussen_RadioButton = new RadioButton();
		this.Sounds_TabPage = new TabPage();
		this.Klangthema_GroupBox = new GroupBox();
		this.Klangthema_4_RadioButton = new RadioButton();
		this.Klangthema_1_RadioButton = new RadioButton();
		this.Klangthema_2_RadioButton = new RadioButton();
		this.Klangthema_3_RadioButton = new RadioButton();
		this.Klang_Laden_Button = new Button();
		this.Klang_Speichern_Button = new Button();
		this.Lautstaerke_GroupBox = new GroupBox();
		this.Lautstaerke_TrackBar = new TrackBar();
		this.Sounds_GroupBox = new GroupBox();
		this.Sound_24_CheckBox = new CheckBox();
		this.Sound_16_CheckBox = new CheckBox();
		this.Sound_23_CheckBox = new CheckBox();
		this.Sound_15_CheckBox = new CheckBox();
		this.Sound_22_CheckBox = new CheckBox();
		this.Sound_14_CheckBox = new CheckBox();
		this.Sound_21_CheckBox = new CheckBox();
		this.Sound_13_CheckBox = new CheckBox();
		this.Sound_20_CheckBox = new CheckBox();
		this.Sound_12_CheckBox = new CheckBox();
		this.Sound_19_CheckBox = new CheckBox();
		this.Sound_11_CheckBox = new CheckBox();
		this.Sound_18_CheckBox = new CheckBox();
		this.Sound_10_CheckBox = new CheckBox();
		this.Sound_17_CheckBox = new CheckBox();
		this.Sound_9_CheckBox = new CheckBox();
		this.Sound_8_CheckBox = new CheckBox();
		this.Sound_7_CheckBox = new CheckBox();
		this.Sound_6_CheckBox = new CheckBox();
		this.Sound_5_CheckBox = new CheckBox();
		this.Sound_4_CheckBox = new CheckBox();
		this.Sound_3_CheckBox = new CheckBox();
		this.Sound_2_CheckBox = new CheckBox();
		this.Sound_1_CheckBox = new CheckBox();
		this.tabControl1.SuspendLayout();
		this.Programm_TabPage.SuspendLayout();
		this.Generationen_TabPage.SuspendLayout();
		this.Rechenregel_GroupBox.SuspendLayout();
		this.Schrittweite_GroupBox.SuspendLayout();
		this.Mindestzeit_GroupBox.SuspendLayout();
		this.Gestalten_TabPage.SuspendLayout();
		this.Generation_GroupBox.SuspendLayout();
		this.Gest_Ende_GroupBox.SuspendLayout();
		this.Gest_Wechsel_GroupBox.SuspendLayout();
		this.Schrittweiten_GroupBox.SuspendLayout();
		this.Gest_Neue_GroupBox.SuspendLayout();
		this.Gest_Leben_GroupBox.SuspendLayout();
		this.Klang_TabPage.SuspendLayout();
		this.Klangtakt_GroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.Klangtakt_TrackBar)).BeginInit();
		this.Raumgroesse_GroupBox.SuspendLayout();
		this.Leerfeldpos_GroupBox.SuspendLayout();
		this.Klangmodus_GroupBox.SuspendLayout();
		this.Sounds_TabPage.SuspendLayout();
		this.Klangthema_GroupBox.SuspendLayout();
		this.Lautstaerke_GroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.Lautstaerke_TrackBar)).BeginInit();
		this.Sounds_GroupBox.SuspendLayout();
		this.SuspendLayout();
		//
		// OK
		//
		this.OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.OK.DialogResult = DialogResult.OK;
		this.OK.FlatStyle = FlatStyle.System;
		this.OK.Location = new Point(39, 264);
		this.OK.Name = "OK";
		this.OK.Size = new Size(75, 23);
		this.OK.TabIndex = 20;
		this.OK.Text = "OK";
		this.OK.Click += new EventHandler(this.OKButton_Click);
		//
		// Abbrechen
		//
		this.Abbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.Abbrechen.DialogResult = DialogResult.Cancel;
		this.Abbrechen.FlatStyle = FlatStyle.System;
		this.Abbrechen.Location = new Point(131, 264);
		this.Abbrechen.Name = "Abbrechen";
		this.Abbrechen.Size = new Size(75, 23);
		this.Abbrechen.TabIndex = 21;
		this.Abbrechen.Text = "Abbrechen";
		this.Abbrechen.Click += new EventHandler(this.AbbrechenButton_Click);
		//
		// Hilfe
		//
		this.Hilfe.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.Hilfe.FlatStyle = FlatStyle.System;
		this.Hilfe.Location = new Point(221, 264);
		this.Hilfe.Name = "Hilfe";
		this.Hilfe.Size = new Size(75, 23);
		this.Hilfe.TabIndex = 22;
		this.Hilfe.Text = "Hilfe";
		this.Hilfe.Click += new EventHandler(this.HilfeButton_Click);
		//
		// tabControl1
		//
		this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.tabControl1.Controls.Add(this.Programm_TabPage);
		this.tabControl1.Controls.Add(this.Generationen_TabPage);
		this.tabControl1.Controls.Add(this.Gestalten_TabPage);
		this.tabControl1.Controls.Add(this.Klang_TabPage);
		this.tabControl1.Controls.Add(this.Sounds_TabPage);
		this.tabControl1.ItemSize = new Size(45, 18);
		this.tabControl1.Location = new Point(0, 2);
		this.tabControl1.Name = "tabControl1";
		this.tabControl1.SelectedIndex = 0;
		this.tabControl1.Size = new Size(341, 256);
		this.tabControl1.TabIndex = 23;
		//
		// Programm_TabPage
		//
		this.Programm_TabPage.Controls.Add(this.AufrufeLabel);
		this.Programm_TabPage.Controls.Add(this.PauseButton);
		this.Programm_TabPage.Controls.Add(this.InfoButton);
		this.Programm_TabPage.Controls.Add(this.AufrufeGroupBox);
		this.Programm_TabPage.Location = new Point(4, 22);
		this.Programm_TabPage.Name = "Programm_TabPage";
		this.Programm_TabPage.Size = new Size(333, 230);
		this.Programm_TabPage.TabIndex = 0;
		this.Programm_TabPage.Text = "Programm";
		this.Programm_TabPage.UseVisualStyleBackColor = true;
		//
		// AufrufeLabel
		//
		this.AufrufeLabel.Location = new Point(32, 80);
		this.AufrufeLabel.Name = "AufrufeLabel";
		this.AufrufeLabel.Size = new Size(88, 24);
		this.AufrufeLabel.TabIndex = 12;
		this.AufrufeLabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// PauseButton
		//
		this.PauseButton.Location = new Point(32, 24);
		this.PauseButton.Name = "PauseButton";
		this.PauseButton.Size = new Size(88, 23);
		this.PauseButton.TabIndex = 0;
		this.PauseButton.Text = "Pause / Start";
		this.PauseButton.Click += new EventHandler(this.PauseButton_Click);
		//
		// InfoButton
		//
		this.InfoButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		this.InfoButton.Location = new Point(243, 194);
		this.InfoButton.Name = "InfoButton";
		this.InfoButton.Size = new Size(75, 23);
		this.InfoButton.TabIndex = 10;
		this.InfoButton.Text = "über...";
		this.InfoButton.Click += new EventHandler(this.InfoButton_Click);
		//
		// AufrufeGroupBox
		//
		this.AufrufeGroupBox.Location = new Point(24, 64);
		this.AufrufeGroupBox.Name = "AufrufeGroupBox";
		this.AufrufeGroupBox.Size = new Size(104, 48);
		this.AufrufeGroupBox.TabIndex = 11;
		this.AufrufeGroupBox.TabStop = false;
		this.AufrufeGroupBox.Text = "Aufrufe / s";
		//
		// Generationen_TabPage
		//
		this.Generationen_TabPage.Controls.Add(this.Rechenregel_GroupBox);
		this.Generationen_TabPage.Controls.Add(this.Schrittweite_GroupBox);
		this.Generationen_TabPage.Controls.Add(this.Mindestzeit_GroupBox);
		this.Generationen_TabPage.Location = new Point(4, 22);
		this.Generationen_TabPage.Name = "Generationen_TabPage";
		this.Generationen_TabPage.Size = new Size(333, 230);
		this.Generationen_TabPage.TabIndex = 1;
		this.Generationen_TabPage.Text = "Generationen";
		this.Generationen_TabPage.UseVisualStyleBackColor = true;
		//
		// Rechenregel_GroupBox
		//
		this.Rechenregel_GroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.Rechenregel_GroupBox.AutoSize = true;
		this.Rechenregel_GroupBox.Controls.Add(this.RRDateiname_Label);
		this.Rechenregel_GroupBox.Controls.Add(this.RR_Laden_Button);
		this.Rechenregel_GroupBox.Controls.Add(this.RR_Speichern_Button);
		this.Rechenregel_GroupBox.Controls.Add(this.Rechenregel_ComboBox);
		this.Rechenregel_GroupBox.Location = new Point(12, 6);
		this.Rechenregel_GroupBox.Name = "Rechenregel_GroupBox";
		this.Rechenregel_GroupBox.Size = new Size(313, 155);
		this.Rechenregel_GroupBox.TabIndex = 0;
		this.Rechenregel_GroupBox.TabStop = false;
		this.Rechenregel_GroupBox.Text = "Rechenregel";
		//
		// RRDateiname_Label
		//
		this.RRDateiname_Label.Location = new Point(40, 115);
		this.RRDateiname_Label.Name = "RRDateiname_Label";
		this.RRDateiname_Label.Size = new Size(233, 24);
		this.RRDateiname_Label.TabIndex = 3;
		this.RRDateiname_Label.Text = "Start.RR";
		this.RRDateiname_Label.TextAlign = ContentAlignment.MiddleCenter;
		//
		// RR_Laden_Button
		//
		this.RR_Laden_Button.Location = new Point(178, 85);
		this.RR_Laden_Button.Name = "RR_Laden_Button";
		this.RR_Laden_Button.Size = new Size(95, 23);
		this.RR_Laden_Button.TabIndex = 2;
		this.RR_Laden_Button.Text = "Laden...";
		this.RR_Laden_Button.UseVisualStyleBackColor = true;
		this.RR_Laden_Button.Click += new EventHandler(this.RR_Laden_Button_Click);
		//
		// RR_Speichern_Button
		//
		this.RR_Speichern_Button.Location = new Point(40, 85);
		this.RR_Speichern_Button.Name = "RR_Speichern_Button";
		this.RR_Speichern_Button.Size = new Size(95, 23);
		this.RR_Speichern_Button.TabIndex = 1;
		this.RR_Speichern_Button.Text = "Speichern...";
		this.RR_Speichern_Button.UseVisualStyleBackColor = true;
		this.RR_Speichern_Button.Click += new EventHandler(this.RR_Speichern_Button_Click);
		//
		// Rechenregel_ComboBox
		//
		this.Rechenregel_ComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.Rechenregel_ComboBox.DropDownHeight = 110;
		this.Rechenregel_ComboBox.FormattingEnabled = true;
		this.Rechenregel_ComboBox.IntegralHeight = false;
		this.Rechenregel_ComboBox.Location = new Point(7, 20);
		this.Rechenregel_ComboBox.MaxDropDownItems = 25;
		this.Rechenregel_ComboBox.MaxLength = 100;
		this.Rechenregel_ComboBox.Name = "Rechenregel_ComboBox";
		this.Rechenregel_ComboBox.Size = new Size(300, 21);
		this.Rechenregel_ComboBox.TabIndex = 0;
		this.Rechenregel_ComboBox.SelectedIndexChanged += new EventHandler(this.Rechenregel_ComboBox_SelectedIndexChanged);
		this.Rechenregel_ComboBox.LostFocus += new EventHandler(this.Rechenregel_ComboBox_LostFocus);
		//
		// Schrittweite_GroupBox
		//
		this.Schrittweite_GroupBox.Controls.Add(this.Schrittweite_ScrollBar);
		this.Schrittweite_GroupBox.Controls.Add(this.Schrittweite_TextBox);
		this.Schrittweite_GroupBox.Location = new Point(190, 167);
		this.Schrittweite_GroupBox.Name = "Schrittweite_GroupBox";
		this.Schrittweite_GroupBox.Size = new Size(135, 50);
		this.Schrittweite_GroupBox.TabIndex = 2;
		this.Schrittweite_GroupBox.TabStop = false;
		this.Schrittweite_GroupBox.Text = "Schrittweite";
		//
		// Schrittweite_ScrollBar
		//
		this.Schrittweite_ScrollBar.LargeChange = 1;
		this.Schrittweite_ScrollBar.Location = new Point(85, 21);
		this.Schrittweite_ScrollBar.Maximum = 1000;
		this.Schrittweite_ScrollBar.Name = "Schrittweite_ScrollBar";
		this.Schrittweite_ScrollBar.Size = new Size(18, 16);
		this.Schrittweite_ScrollBar.TabIndex = 1;
		this.Schrittweite_ScrollBar.Value = 1;
		this.Schrittweite_ScrollBar.ValueChanged += new EventHandler(this.Schrittweite_ScrollBar_ValueChanged);
		//
		// Schrittweite_TextBox
		//
		this.Schrittweite_TextBox.Location = new Point(35, 19);
		this.Schrittweite_TextBox.MaxLength = 5;
		this.Schrittweite_TextBox.Name = "Schrittweite_TextBox";
		this.Schrittweite_TextBox.Size = new Size(70, 20);
		this.Schrittweite_TextBox.TabIndex = 4;
		this.Schrittweite_TextBox.LostFocus += new EventHandler(this.Schrittweite_TextBox_LostFocus);
		//
		// Mindestzeit_GroupBox
		//
		this.Mindestzeit_GroupBox.Controls.Add(this.Mindestzeit_ScrollBar);
		this.Mindestzeit_GroupBox.Controls.Add(this.Mindestzeit_TextBox);
		this.Mindestzeit_GroupBox.Location = new Point(12, 167);
		this.Mindestzeit_GroupBox.Name = "Mindestzeit_GroupBox";
		this.Mindestzeit_GroupBox.RightToLeft = RightToLeft.No;
		this.Mindestzeit_GroupBox.Size = new Size(135, 50);
		this.Mindestzeit_GroupBox.TabIndex = 1;
		this.Mindestzeit_GroupBox.TabStop = false;
		this.Mindestzeit_GroupBox.Text = "Mindestzeit";
		//
		// Mindestzeit_ScrollBar
		//
		this.Mindestzeit_ScrollBar.LargeChange = 1;
		this.Mindestzeit_ScrollBar.Location = new Point(85, 21);
		this.Mindestzeit_ScrollBar.Maximum = 1000;
		this.Mindestzeit_ScrollBar.Name = "Mindestzeit_ScrollBar";
		this.Mindestzeit_ScrollBar.Size = new Size(18, 16);
		this.Mindestzeit_ScrollBar.TabIndex = 1;
		this.Mindestzeit_ScrollBar.Value = 5;
		this.Mindestzeit_ScrollBar.ValueChanged += new EventHandler(this.Mindestzeit_ScrollBar_ValueChanged);
		//
		// Mindestzeit_TextBox
		//
		this.Mindestzeit_TextBox.Location = new Point(35, 19);
		this.Mindestzeit_TextBox.MaxLength = 5;
		this.Mindestzeit_TextBox.Name = "Mindestzeit_TextBox";
		this.Mindestzeit_TextBox.Size = new Size(70, 20);
		this.Mindestzeit_TextBox.TabIndex = 3;
		this.Mindestzeit_TextBox.LostFocus += new EventHandler(this.Mindestzeit_TextBox_LostFocus);
		//
		// Gestalten_TabPage
		//
		this.Gestalten_TabPage.Controls.Add(this.Generation_GroupBox);
		this.Gestalten_TabPage.Controls.Add(this.Schrittweiten_GroupBox);
		this.Gestalten_TabPage.Controls.Add(this.Gest_Speichern_Button);
		this.Gestalten_TabPage.Controls.Add(this.Gest_Laden_Button);
		this.Gestalten_TabPage.Controls.Add(this.Gest_RR_Liste_CheckBox);
		this.Gestalten_TabPage.Controls.Add(this.Gest_aktivieren_CheckBox);
		this.Gestalten_TabPage.Location = new Point(4, 22);
		this.Gestalten_TabPage.Name = "Gestalten_TabPage";
		this.Gestalten_TabPage.Size = new Size(333, 230);
		this.Gestalten_TabPage.TabIndex = 2;
		this.Gestalten_TabPage.Text = "Gestalten";
		this.Gestalten_TabPage.UseVisualStyleBackColor = true;
		//
		// Generation_GroupBox
		//
		this.Generation_GroupBox.Controls.Add(this.Gest_Nachfrage_CheckBox);
		this.Generation_GroupBox.Controls.Add(this.Gest_Ende_GroupBox);
		this.Generation_GroupBox.Controls.Add(this.Gest_Wechsel_GroupBox);
		this.Generation_GroupBox.Location = new Point(120, 116);
		this.Generation_GroupBox.Name = "Generation_GroupBox";
		this.Generation_GroupBox.Size = new Size(190, 100);
		this.Generation_GroupBox.TabIndex = 20;
		this.Generation_GroupBox.TabStop = false;
		this.Generation_GroupBox.Text = "Generation";
		//
		// Gest_Nachfrage_CheckBox
		//
		this.Gest_Nachfrage_CheckBox.Location = new Point(10, 72);
		this.Gest_Nachfrage_CheckBox.Name = "Gest_Nachfrage_CheckBox";
		this.Gest_Nachfrage_CheckBox.Size = new Size(170, 24);
		this.Gest_Nachfrage_CheckBox.TabIndex = 18;
		this.Gest_Nachfrage_CheckBox.Text = "Nachfrage vor Generation 0";
		this.Gest_Nachfrage_CheckBox.UseVisualStyleBackColor = true;
		this.Gest_Nachfrage_CheckBox.Click += new EventHandler(this.GestaltenDialogseite_CheckBox_Click);
		//
		// Gest_Ende_GroupBox
		//
		this.Gest_Ende_GroupBox.Controls.Add(this.Gest_Ende_ScrollBar);
		this.Gest_Ende_GroupBox.Controls.Add(this.Gest_Ende_TextBox);
		this.Gest_Ende_GroupBox.Location = new Point(100, 20);
		this.Gest_Ende_GroupBox.Name = "Gest_Ende_GroupBox";
		this.Gest_Ende_GroupBox.Size = new Size(80, 47);
		this.Gest_Ende_GroupBox.TabIndex = 15;
		this.Gest_Ende_GroupBox.TabStop = false;
		this.Gest_Ende_GroupBox.Text = "Ende";
		//
		// Gest_Ende_ScrollBar
		//
		this.Gest_Ende_ScrollBar.LargeChange = 1;
		this.Gest_Ende_ScrollBar.Location = new Point(46, 20);
		this.Gest_Ende_ScrollBar.Maximum = 1001;
		this.Gest_Ende_ScrollBar.Name = "Gest_Ende_ScrollBar";
		this.Gest_Ende_ScrollBar.Size = new Size(18, 16);
		this.Gest_Ende_ScrollBar.TabIndex = 17;
		this.Gest_Ende_ScrollBar.Value = 320;
		this.Gest_Ende_ScrollBar.ValueChanged += new EventHandler(this.Gest_Ende_ScrollBar_ValueChanged);
		//
		// Gest_Ende_TextBox
		//
		this.Gest_Ende_TextBox.Location = new Point(12, 18);
		this.Gest_Ende_TextBox.MaxLength = 5;
		this.Gest_Ende_TextBox.Name = "Gest_Ende_TextBox";
		this.Gest_Ende_TextBox.Size = new Size(52, 20);
		this.Gest_Ende_TextBox.TabIndex = 16;
		this.Gest_Ende_TextBox.LostFocus += new EventHandler(this.Gest_Ende_TextBox_LostFocus);
		//
		// Gest_Wechsel_GroupBox
		//
		this.Gest_Wechsel_GroupBox.Controls.Add(this.Gest_Wechsel_ScrollBar);
		this.Gest_Wechsel_GroupBox.Controls.Add(this.Gest_Wechsel_TextBox);
		this.Gest_Wechsel_GroupBox.Location = new Point(10, 20);
		this.Gest_Wechsel_GroupBox.Name = "Gest_Wechsel_GroupBox";
		this.Gest_Wechsel_GroupBox.Size = new Size(80, 47);
		this.Gest_Wechsel_GroupBox.TabIndex = 11;
		this.Gest_Wechsel_GroupBox.TabStop = false;
		this.Gest_Wechsel_GroupBox.Text = "Wechsel";
		//
		// Gest_Wechsel_ScrollBar
		//
		this.Gest_Wechsel_ScrollBar.LargeChange = 1;
		this.Gest_Wechsel_ScrollBar.Location = new Point(46, 20);
		this.Gest_Wechsel_ScrollBar.Maximum = 1001;
		this.Gest_Wechsel_ScrollBar.Name = "Gest_Wechsel_ScrollBar";
		this.Gest_Wechsel_ScrollBar.Size = new Size(18, 16);
		this.Gest_Wechsel_ScrollBar.TabIndex = 13;
		this.Gest_Wechsel_ScrollBar.Value = 32;
		this.Gest_Wechsel_ScrollBar.ValueChanged += new EventHandler(this.Gest_Wechsel_ScrollBar_ValueChanged);
		//
		// Gest_Wechsel_TextBox
		//
		this.Gest_Wechsel_TextBox.Location = new Point(12, 18);
		this.Gest_Wechsel_TextBox.MaxLength = 5;
		this.Gest_Wechsel_TextBox.Name = "Gest_Wechsel_TextBox";
		this.Gest_Wechsel_TextBox.Size = new Size(52, 20);
		this.Gest_Wechsel_TextBox.TabIndex = 12;
		this.Gest_Wechsel_TextBox.LostFocus += new EventHandler(this.Gest_Wechsel_TextBox_LostFocus);
		//
		// Schrittweiten_GroupBox
		//
		this.Schrittweiten_GroupBox.Controls.Add(this.Gest_zufaellig_CheckBox);
		this.Schrittweiten_GroupBox.Controls.Add(this.Gest_Neue_GroupBox);
		this.Schrittweiten_GroupBox.Controls.Add(this.Gest_Leben_GroupBox);
		this.Schrittweiten_GroupBox.Location = new Point(120, 10);
		this.Schrittweiten_GroupBox.Name = "Schrittweiten_GroupBox";
		this.Schrittweiten_GroupBox.Size = new Size(190, 100);
		this.Schrittweiten_GroupBox.TabIndex = 10;
		this.Schrittweiten_GroupBox.TabStop = false;
		this.Schrittweiten_GroupBox.Text = "Schrittweiten";
		//
		// Gest_zufaellig_CheckBox
		//
		this.Gest_zufaellig_CheckBox.Location = new Point(10, 72);
		this.Gest_zufaellig_CheckBox.Name = "Gest_zufaellig_CheckBox";
		this.Gest_zufaellig_CheckBox.Size = new Size(170, 24);
		this.Gest_zufaellig_CheckBox.TabIndex = 18;
		this.Gest_zufaellig_CheckBox.Text = "zufällig in diesem Bereich";
		this.Gest_zufaellig_CheckBox.UseVisualStyleBackColor = true;
		this.Gest_zufaellig_CheckBox.Click += new EventHandler(this.GestaltenDialogseite_CheckBox_Click);
		//
		// Gest_Neue_GroupBox
		//
		this.Gest_Neue_GroupBox.Controls.Add(this.Gest_Neue_ScrollBar);
		this.Gest_Neue_GroupBox.Controls.Add(this.Gest_Neue_TextBox);
		this.Gest_Neue_GroupBox.Location = new Point(100, 20);
		this.Gest_Neue_GroupBox.Name = "Gest_Neue_GroupBox";
		this.Gest_Neue_GroupBox.Size = new Size(80, 47);
		this.Gest_Neue_GroupBox.TabIndex = 15;
		this.Gest_Neue_GroupBox.TabStop = false;
		this.Gest_Neue_GroupBox.Text = "Neue";
		//
		// Gest_Neue_ScrollBar
		//
		this.Gest_Neue_ScrollBar.LargeChange = 1;
		this.Gest_Neue_ScrollBar.Location = new Point(46, 20);
		this.Gest_Neue_ScrollBar.Maximum = 256;
		this.Gest_Neue_ScrollBar.Minimum = -1;
		this.Gest_Neue_ScrollBar.Name = "Gest_Neue_ScrollBar";
		this.Gest_Neue_ScrollBar.Size = new Size(18, 16);
		this.Gest_Neue_ScrollBar.TabIndex = 17;
		this.Gest_Neue_ScrollBar.Value = 2;
		this.Gest_Neue_ScrollBar.ValueChanged += new EventHandler(this.Gest_Neue_ScrollBar_ValueChanged);
		//
		// Gest_Neue_TextBox
		//
		this.Gest_Neue_TextBox.Location = new Point(12, 18);
		this.Gest_Neue_TextBox.MaxLength = 3;
		this.Gest_Neue_TextBox.Name = "Gest_Neue_TextBox";
		this.Gest_Neue_TextBox.Size = new Size(52, 20);
		this.Gest_Neue_TextBox.TabIndex = 16;
		this.Gest_Neue_TextBox.LostFocus += new EventHandler(this.Gest_Neue_TextBox_LostFocus);
		//
		// Gest_Leben_GroupBox
		//
		this.Gest_Leben_GroupBox.Controls.Add(this.Gest_Leben_ScrollBar);
		this.Gest_Leben_GroupBox.Controls.Add(this.Gest_Leben_TextBox);
		this.Gest_Leben_GroupBox.Location = new Point(10, 20);
		this.Gest_Leben_GroupBox.Name = "Gest_Leben_GroupBox";
		this.Gest_Leben_GroupBox.Size = new Size(80, 47);
		this.Gest_Leben_GroupBox.TabIndex = 11;
		this.Gest_Leben_GroupBox.TabStop = false;
		this.Gest_Leben_GroupBox.Text = "Leben";
		//
		// Gest_Leben_ScrollBar
		//
		this.Gest_Leben_ScrollBar.LargeChange = 1;
		this.Gest_Leben_ScrollBar.Location = new Point(46, 20);
		this.Gest_Leben_ScrollBar.Maximum = 512;
		this.Gest_Leben_ScrollBar.Minimum = -1;
		this.Gest_Leben_ScrollBar.Name = "Gest_Leben_ScrollBar";
		this.Gest_Leben_ScrollBar.Size = new Size(18, 16);
		this.Gest_Leben_ScrollBar.TabIndex = 13;
		this.Gest_Leben_ScrollBar.Value = 1;
		this.Gest_Leben_ScrollBar.ValueChanged += new EventHandler(this.Gest_Leben_ScrollBar_ValueChanged);
		//
		// Gest_Leben_TextBox
		//
		this.Gest_Leben_TextBox.Location = new Point(12, 18);
		this.Gest_Leben_TextBox.MaxLength = 3;
		this.Gest_Leben_TextBox.Name = "Gest_Leben_TextBox";
		this.Gest_Leben_TextBox.Size = new Size(52, 20);
		this.Gest_Leben_TextBox.TabIndex = 12;
		this.Gest_Leben_TextBox.LostFocus += new EventHandler(this.Gest_Leben_TextBox_LostFocus);
		//
		// Gest_Speichern_Button
		//
		this.Gest_Speichern_Button.Location = new Point(8, 172);
		this.Gest_Speichern_Button.Name = "Gest_Speichern_Button";
		this.Gest_Speichern_Button.Size = new Size(86, 23);
		this.Gest_Speichern_Button.TabIndex = 6;
		this.Gest_Speichern_Button.Text = "Speichern...";
		this.Gest_Speichern_Button.UseVisualStyleBackColor = true;
		this.Gest_Speichern_Button.Click += new EventHandler(this.Gest_Speichern_Button_Click);
		//
		// Gest_Laden_Button
		//
		this.Gest_Laden_Button.Location = new Point(8, 126);
		this.Gest_Laden_Button.Name = "Gest_Laden_Button";
		this.Gest_Laden_Button.Size = new Size(86, 23);
		this.Gest_Laden_Button.TabIndex = 5;
		this.Gest_Laden_Button.Text = "Laden...";
		this.Gest_Laden_Button.UseVisualStyleBackColor = true;
		this.Gest_Laden_Button.Click += new EventHandler(this.Gest_Laden_Button_Click);
		//
		// Gest_RR_Liste_CheckBox
		//
		this.Gest_RR_Liste_CheckBox.Location = new Point(10, 60);
		this.Gest_RR_Liste_CheckBox.Name = "Gest_RR_Liste_CheckBox";
		this.Gest_RR_Liste_CheckBox.Size = new Size(102, 17);
		this.Gest_RR_Liste_CheckBox.TabIndex = 1;
		this.Gest_RR_Liste_CheckBox.Text = "aus RR-Liste";
		this.Gest_RR_Liste_CheckBox.UseVisualStyleBackColor = true;
		this.Gest_RR_Liste_CheckBox.Click += new EventHandler(this.GestaltenDialogseite_CheckBox_Click);
		//
		// Gest_aktivieren_CheckBox
		//
		this.Gest_aktivieren_CheckBox.Location = new Point(10, 20);
		this.Gest_aktivieren_CheckBox.Name = "Gest_aktivieren_CheckBox";
		this.Gest_aktivieren_CheckBox.Size = new Size(102, 17);
		this.Gest_aktivieren_CheckBox.TabIndex = 0;
		this.Gest_aktivieren_CheckBox.Text = "aktivieren";
		this.Gest_aktivieren_CheckBox.UseVisualStyleBackColor = true;
		this.Gest_aktivieren_CheckBox.Click += new EventHandler(this.GestaltenDialogseite_CheckBox_Click);
		//
		// Klang_TabPage
		//
		this.Klang_TabPage.Controls.Add(this.Klang_CheckBox);
		this.Klang_TabPage.Controls.Add(this.Klangtakt_GroupBox);
		this.Klang_TabPage.Controls.Add(this.Raumgroesse_GroupBox);
		this.Klang_TabPage.Controls.Add(this.Leerfeldpos_GroupBox);
		this.Klang_TabPage.Controls.Add(this.Klangmodus_GroupBox);
		this.Klang_TabPage.Location = new Point(4, 22);
		this.Klang_TabPage.Name = "Klang_TabPage";
		this.Klang_TabPage.Size = new Size(333, 230);
		this.Klang_TabPage.TabIndex = 3;
		this.Klang_TabPage.Text = "Klang";
		this.Klang_TabPage.UseVisualStyleBackColor = true;
		//
		// Klang_CheckBox
		//
		this.Klang_CheckBox.Appearance = Appearance.Button;
		this.Klang_CheckBox.Location = new Point(53, 12);
		this.Klang_CheckBox.Name = "Klang_CheckBox";
		this.Klang_CheckBox.Size = new Size(100, 24);
		this.Klang_CheckBox.TabIndex = 1;
		this.Klang_CheckBox.Text = "Start / Stopp";
		this.Klang_CheckBox.TextAlign = ContentAlignment.MiddleCenter;
		this.Klang_CheckBox.UseVisualStyleBackColor = true;
		this.Klang_CheckBox.Click += new EventHandler(this.KlangDialogseite_CheckBox_Click);
		//
		// Klangtakt_GroupBox
		//
		this.Klangtakt_GroupBox.Controls.Add(this.Zellen_s_Textlabel);
		this.Klangtakt_GroupBox.Controls.Add(this.Zellen_s_Ausgabelabel);
		this.Klangtakt_GroupBox.Controls.Add(this.Klangtakt_TrackBar);
		this.Klangtakt_GroupBox.Location = new Point(8, 40);
		this.Klangtakt_GroupBox.Name = "Klangtakt_GroupBox";
		this.Klangtakt_GroupBox.RightToLeft = RightToLeft.No;
		this.Klangtakt_GroupBox.Size = new Size(190, 98);
		this.Klangtakt_GroupBox.TabIndex = 2;
		this.Klangtakt_GroupBox.TabStop = false;
		this.Klangtakt_GroupBox.Text = "Takt";
		//
		// Zellen_s_Textlabel
		//
		this.Zellen_s_Textlabel.Location = new Point(104, 68);
		this.Zellen_s_Textlabel.Name = "Zellen_s_Textlabel";
		this.Zellen_s_Textlabel.Size = new Size(80, 24);
		this.Zellen_s_Textlabel.TabIndex = 23;
		this.Zellen_s_Textlabel.TextAlign = ContentAlignment.MiddleLeft;
		//
		// Zellen_s_Ausgabelabel
		//
		this.Zellen_s_Ausgabelabel.Location = new Point(10, 68);
		this.Zellen_s_Ausgabelabel.Name = "Zellen_s_Ausgabelabel";
		this.Zellen_s_Ausgabelabel.Size = new Size(88, 24);
		this.Zellen_s_Ausgabelabel.TabIndex = 22;
		this.Zellen_s_Ausgabelabel.TextAlign = ContentAlignment.MiddleRight;
		//
		// Klangtakt_TrackBar
		//
		this.Klangtakt_TrackBar.LargeChange = 100;
		this.Klangtakt_TrackBar.Location = new Point(8, 20);
		this.Klangtakt_TrackBar.Name = "Klangtakt_TrackBar";
		this.Klangtakt_TrackBar.RightToLeft = RightToLeft.Yes;
		this.Klangtakt_TrackBar.Size = new Size(174, 45);
		this.Klangtakt_TrackBar.TabIndex = 21;
		this.Klangtakt_TrackBar.TickStyle = TickStyle.Both;
		this.Klangtakt_TrackBar.ValueChanged += new EventHandler(this.Klangtakt_TrackBar_ValueChanged);
		//
		// Raumgroesse_GroupBox
		//
		this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_ScrollBar);
		this.Raumgroesse_GroupBox.Controls.Add(this.Raumgroesse_TextBox);
		this.Raumgroesse_GroupBox.Location = new Point(205, 177);
		this.Raumgroesse_GroupBox.Name = "Raumgroesse_GroupBox";
		this.Raumgroesse_GroupBox.Size = new Size(121, 50);
		this.Raumgroesse_GroupBox.TabIndex = 6;
		this.Raumgroesse_GroupBox.TabStop = false;
		this.Raumgroesse_GroupBox.Text = "Raumgröße";
		//
		// Raumgroesse_ScrollBar
		//
		this.Raumgroesse_ScrollBar.LargeChange = 1;
		this.Raumgroesse_ScrollBar.Location = new Point(66, 21);
		this.Raumgroesse_ScrollBar.Minimum = -1;
		this.Raumgroesse_ScrollBar.Name = "Raumgroesse_ScrollBar";
		this.Raumgroesse_ScrollBar.Size = new Size(18, 16);
		this.Raumgroesse_ScrollBar.TabIndex = 62;
		this.Raumgroesse_ScrollBar.Value = 1;
		this.Raumgroesse_ScrollBar.ValueChanged += new EventHandler(this.Raumgroesse_ScrollBar_ValueChanged);
		//
		// Raumgroesse_TextBox
		//
		this.Raumgroesse_TextBox.Location = new Point(16, 19);
		this.Raumgroesse_TextBox.MaxLength = 2;
		this.Raumgroesse_TextBox.Name = "Raumgroesse_TextBox";
		this.Raumgroesse_TextBox.Size = new Size(70, 20);
		this.Raumgroesse_TextBox.TabIndex = 61;
		this.Raumgroesse_TextBox.Leave += new EventHandler(this.Raumgroesse_TextBox_LostFocus);
		//
		// Leerfeldpos_GroupBox
		//
		this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_Mitte_RadioButton);
		this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_Zufall_RadioButton);
		this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_vorne_RadioButton);
		this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_hinten_RadioButton);
		this.Leerfeldpos_GroupBox.Controls.Add(this.LFP_Halten_RadioButton);
		this.Leerfeldpos_GroupBox.Location = new Point(8, 146);
		this.Leerfeldpos_GroupBox.Name = "Leerfeldpos_GroupBox";
		this.Leerfeldpos_GroupBox.Size = new Size(190, 81);
		this.Leerfeldpos_GroupBox.TabIndex = 3;
		this.Leerfeldpos_GroupBox.TabStop = false;
		this.Leerfeldpos_GroupBox.Text = "Leerfeldposition";
		//
		// LFP_Mitte_RadioButton
		//
		this.LFP_Mitte_RadioButton.Location = new Point(10, 34);
		this.LFP_Mitte_RadioButton.Name = "LFP_Mitte_RadioButton";
		this.LFP_Mitte_RadioButton.Size = new Size(90, 24);
		this.LFP_Mitte_RadioButton.TabIndex = 33;
		this.LFP_Mitte_RadioButton.Text = "&Mitte";
		this.LFP_Mitte_RadioButton.Click += new EventHandler(this.LeerfeldposRadioButton_Click);
		//
		// LFP_Zufall_RadioButton
		//
		this.LFP_Zufall_RadioButton.Location = new Point(10, 54);
		this.LFP_Zufall_RadioButton.Name = "LFP_Zufall_RadioButton";
		this.LFP_Zufall_RadioButton.Size = new Size(115, 24);
		this.LFP_Zufall_RadioButton.TabIndex = 35;
		this.LFP_Zufall_RadioButton.Text = "&zufällig";
		this.LFP_Zufall_RadioButton.Click += new EventHandler(this.LeerfeldposRadioButton_Click);
		//
		// LFP_vorne_RadioButton
		//
		this.LFP_vorne_RadioButton.Location = new Point(102, 14);
		this.LFP_vorne_RadioButton.Name = "LFP_vorne_RadioButton";
		this.LFP_vorne_RadioButton.Size = new Size(84, 24);
		this.LFP_vorne_RadioButton.TabIndex = 32;
		this.LFP_vorne_RadioButton.Text = "&vorne";
		this.LFP_vorne_RadioButton.Click += new EventHandler(this.LeerfeldposRadioButton_Click);
		//
		// LFP_hinten_RadioButton
		//
		this.LFP_hinten_RadioButton.Location = new Point(102, 34);
		this.LFP_hinten_RadioButton.Name = "LFP_hinten_RadioButton";
		this.LFP_hinten_RadioButton.Size = new Size(84, 24);
		this.LFP_hinten_RadioButton.TabIndex = 34;
		this.LFP_hinten_RadioButton.Text = "&hinten";
		this.LFP_hinten_RadioButton.Click += new EventHandler(this.LeerfeldposRadioButton_Click);
		//
		// LFP_Halten_RadioButton
		//
		this.LFP_Halten_RadioButton.Location = new Point(10, 14);
		this.LFP_Halten_RadioButton.Name = "LFP_Halten_RadioButton";
		this.LFP_Halten_RadioButton.Size = new Size(90, 24);
		this.LFP_Halten_RadioButton.TabIndex = 31;
		this.LFP_Halten_RadioButton.TabStop = true;
		this.LFP_Halten_RadioButton.Text = "&unverändert";
		this.LFP_Halten_RadioButton.Click += new EventHandler(this.LeerfeldposRadioButton_Click);
		//
		// Klangmodus_GroupBox
		//
		this.Klangmodus_GroupBox.Controls.Add(this.nur_Muster_CheckBox);
		this.Klangmodus_GroupBox.Controls.Add(this.von_unten_RadioButton);
		this.Klangmodus_GroupBox.Controls.Add(this.von_rechts_RadioButton);
		this.Klangmodus_GroupBox.Controls.Add(this.von_oben_RadioButton);
		this.Klangmodus_GroupBox.Controls.Add(this.von_innen_RadioButton);
		this.Klangmodus_GroupBox.Controls.Add(this.von_links_RadioButton);
		this.Klangmodus_GroupBox.Controls.Add(this.von_aussen_RadioButton);
		this.Klangmodus_GroupBox.Location = new Point(205, 8);
		this.Klangmodus_GroupBox.Name = "Klangmodus_GroupBox";
		this.Klangmodus_GroupBox.Size = new Size(120, 163);
		this.Klangmodus_GroupBox.TabIndex = 4;
		this.Klangmodus_GroupBox.TabStop = false;
		this.Klangmodus_GroupBox.Text = "Modus";
		//
		// nur_Muster_CheckBox
		//
		this.nur_Muster_CheckBox.Location = new Point(12, 140);
		this.nur_Muster_CheckBox.Name = "nur_Muster_CheckBox";
		this.nur_Muster_CheckBox.Size = new Size(102, 17);
		this.nur_Muster_CheckBox.TabIndex = 47;
		this.nur_Muster_CheckBox.Text = "&nur Muster";
		this.nur_Muster_CheckBox.UseVisualStyleBackColor = true;
		this.nur_Muster_CheckBox.Click += new EventHandler(this.KlangDialogseite_CheckBox_Click);
		//
		// von_unten_RadioButton
		//
		this.von_unten_RadioButton.Location = new Point(12, 74);
		this.von_unten_RadioButton.Name = "von_unten_RadioButton";
		this.von_unten_RadioButton.Size = new Size(102, 24);
		this.von_unten_RadioButton.TabIndex = 44;
		this.von_unten_RadioButton.Text = "von &unten";
		this.von_unten_RadioButton.Click += new EventHandler(this.KlangmodusRadioButton_Click);
		//
		// von_rechts_RadioButton
		//
		this.von_rechts_RadioButton.Location = new Point(12, 94);
		this.von_rechts_RadioButton.Name = "von_rechts_RadioButton";
		this.von_rechts_RadioButton.Size = new Size(102, 24);
		this.von_rechts_RadioButton.TabIndex = 45;
		this.von_rechts_RadioButton.Text = "von &rechts";
		this.von_rechts_RadioButton.Click += new EventHandler(this.KlangmodusRadioButton_Click);
		//
		// von_oben_RadioButton
		//
		this.von_oben_RadioButton.Location = new Point(12, 14);
		this.von_oben_RadioButton.Name = "von_oben_RadioButton";
		this.von_oben_RadioButton.Size = new Size(102, 24);
		this.von_oben_RadioButton.TabIndex = 41;
		this.von_oben_RadioButton.TabStop = true;
		this.von_oben_RadioButton.Text = "von &oben";
		this.von_oben_RadioButton.Click += new EventHandler(this.KlangmodusRadioButton_Click);
		//
		// von_innen_RadioButton
		//
		this.von_innen_RadioButton.Location = new Point(12, 114);
		this.von_innen_RadioButton.Name = "von_innen_RadioButton";
		this.von_innen_RadioButton.Size = new Size(102, 24);
		this.von_innen_RadioButton.TabIndex = 46;
		this.von_innen_RadioButton.Text = "von &innen";
		this.von_innen_RadioButton.Click += new EventHandler(this.KlangmodusRadioButton_Click);
		//
		// von_links_RadioButton
		//
		this.von_links_RadioButton.Location = new Point(12, 34);
		this.von_links_RadioButton.Name = "von_links_RadioButton";
		this.von_links_RadioButton.Size = new Size(102, 24);
		this.von_links_RadioButton.TabIndex = 42;
		this.von_links_RadioButton.Text = "von &links";
		this.von_links_RadioButton.Click += new EventHandler(this.KlangmodusRadioButton_Click);
		//
		// von_aussen_RadioButton
		//
		this.von_aussen_RadioButton.Location = new Point(12, 54);
		this.von_aussen_RadioButton.Name = "von_aussen_RadioButton";
		this.von_aussen_RadioButton.Size = new Size(102, 24);
		this.von_aussen_RadioButton.TabIndex = 43;
		this.von_aussen_RadioButton.Text = "von &aussen";
		this.von_aussen_RadioButton.Click += new EventHandler(this.KlangmodusRadioButton_Click);
		//
		// Sounds_TabPage
		//
		this.Sounds_TabPage.Controls.Add(this.Klangthema_GroupBox);
		this.Sounds_TabPage.Controls.Add(this.Klang_Laden_Button);
		this.Sounds_TabPage.Controls.Add(this.Klang_Speichern_Button);
		this.Sounds_TabPage.Controls.Add(this.Lautstaerke_GroupBox);
		this.Sounds_TabPage.Controls.Add(this.Sounds_GroupBox);
		this.Sounds_TabPage.Location = new Point(4, 22);
		this.Sounds_TabPage.Name = "Sounds_TabPage";
		this.Sounds_TabPage.Size = new Size(333, 230);
		this.Sounds_TabPage.TabIndex = 4;
		this.Sounds_TabPage.Text = "Sounds";
		this.Sounds_TabPage.UseVisualStyleBackColor = true;
		//
		// Klangthema_GroupBox
		//
		this.Klangthema_GroupBox.Controls.Add(this.Klangthema_4_RadioButton);
		this.Klangthema_GroupBox.Controls.Add(this.Klangthema_1_RadioButton);
		this.Klangthema_GroupBox.Controls.Add(this.Klangthema_2_RadioButton);
		this.Klangthema_GroupBox.Controls.Add(this.Klangthema_3_RadioButton);
		this.Klangthema_GroupBox.Location = new Point(205, 116);
		this.Klangthema_GroupBox.Name = "Klangthema_GroupBox";
		this.Klangthema_GroupBox.Size = new Size(120, 101);
		this.Klangthema_GroupBox.TabIndex = 4;
		this.Klangthema_GroupBox.TabStop = false;
		this.Klangthema_GroupBox.Text = "Klangthema";
		//
		// Klangthema_4_RadioButton
		//
		this.Klangthema_4_RadioButton.Location = new Point(12, 74);
		this.Klangthema_4_RadioButton.Name = "Klangthema_4_RadioButton";
		this.Klangthema_4_RadioButton.Size = new Size(102, 24);
		this.Klangthema_4_RadioButton.TabIndex = 44;
		this.Klangthema_4_RadioButton.Text = "Verschiedenes";
		this.Klangthema_4_RadioButton.Click += new EventHandler(this.KlangthemaRadioButton_Click);
		//
		// Klangthema_1_RadioButton
		//
		this.Klangthema_1_RadioButton.Location = new Point(12, 14);
		this.Klangthema_1_RadioButton.Name = "Klangthema_1_RadioButton";
		this.Klangthema_1_RadioButton.Size = new Size(102, 24);
		this.Klangthema_1_RadioButton.TabIndex = 41;
		this.Klangthema_1_RadioButton.Text = "Color LIFE";
		this.Klangthema_1_RadioButton.Click += new EventHandler(this.KlangthemaRadioButton_Click);
		//
		// Klangthema_2_RadioButton
		//
		this.Klangthema_2_RadioButton.Location = new Point(12, 34);
		this.Klangthema_2_RadioButton.Name = "Klangthema_2_RadioButton";
		this.Klangthema_2_RadioButton.Size = new Size(102, 24);
		this.Klangthema_2_RadioButton.TabIndex = 42;
		this.Klangthema_2_RadioButton.Text = "Musik";
		this.Klangthema_2_RadioButton.Click += new EventHandler(this.KlangthemaRadioButton_Click);
		//
		// Klangthema_3_RadioButton
		//
		this.Klangthema_3_RadioButton.Location = new Point(12, 54);
		this.Klangthema_3_RadioButton.Name = "Klangthema_3_RadioButton";
		this.Klangthema_3_RadioButton.Size = new Size(102, 24);
		this.Klangthema_3_RadioButton.TabIndex = 43;
		this.Klangthema_3_RadioButton.Text = "Orchester";
		this.Klangthema_3_RadioButton.Click += new EventHandler(this.KlangthemaRadioButton_Click);
		//
		// Klang_Laden_Button
		//
		this.Klang_Laden_Button.Location = new Point(108, 194);
		this.Klang_Laden_Button.Name = "Klang_Laden_Button";
		this.Klang_Laden_Button.Size = new Size(90, 23);
		this.Klang_Laden_Button.TabIndex = 6;
		this.Klang_Laden_Button.Text = "Laden...";
		this.Klang_Laden_Button.UseVisualStyleBackColor = true;
		this.Klang_Laden_Button.Click += new EventHandler(this.Klang_Laden_Button_Click);
		//
		// Klang_Speichern_Button
		//
		this.Klang_Speichern_Button.Location = new Point(8, 194);
		this.Klang_Speichern_Button.Name = "Klang_Speichern_Button";
		this.Klang_Speichern_Button.Size = new Size(90, 23);
		this.Klang_Speichern_Button.TabIndex = 5;
		this.Klang_Speichern_Button.Text = "Speichern...";
		this.Klang_Speichern_Button.UseVisualStyleBackColor = true;
		this.Klang_Speichern_Button.Click += new EventHandler(this.Klang_Speichern_Button_Click);
		//
		// Lautstaerke_GroupBox
		//
		this.Lautstaerke_GroupBox.Controls.Add(this.Lautstaerke_TrackBar);
		this.Lautstaerke_GroupBox.Location = new Point(8, 116);
		this.Lautstaerke_GroupBox.Name = "Lautstaerke_GroupBox";
		this.Lautstaerke_GroupBox.RightToLeft = RightToLeft.No;
		this.Lautstaerke_GroupBox.Size = new Size(190, 70);
		this.Lautstaerke_GroupBox.TabIndex = 3;
		this.Lautstaerke_GroupBox.TabStop = false;
		this.Lautstaerke_GroupBox.Text = "Lautstaerke";
		//
		// Lautstaerke_TrackBar
		//
		this.Lautstaerke_TrackBar.LargeChange = 10;
		this.Lautstaerke_TrackBar.Location = new Point(8, 18);
		this.Lautstaerke_TrackBar.Name = "Lautstaerke_TrackBar";
		this.Lautstaerke_TrackBar.RightToLeft = RightToLeft.No;
		this.Lautstaerke_TrackBar.Size = new Size(174, 45);
		this.Lautstaerke_TrackBar.TabIndex = 31;
		this.Lautstaerke_TrackBar.TickStyle = TickStyle.Both;
		this.Lautstaerke_TrackBar.ValueChanged += new EventHandler(this.Lautstaerke_TrackBar_ValueChanged);
		//
		// Sounds_GroupBox
		//
		this.Sounds_GroupBox.Controls.Add(this.Sound_24_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_16_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_23_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_15_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_22_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_14_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_21_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_13_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_20_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_12_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_19_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_11_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_18_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_10_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_17_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_9_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_8_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_7_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_6_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_5_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_4_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_3_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_2_CheckBox);
		this.Sounds_GroupBox.Controls.Add(this.Sound_1_CheckBox);
		this.Sounds_GroupBox.Location = new Point(8, 8);
		this.Sounds_GroupBox.Name = "Sounds_GroupBox";
		this.Sounds_GroupBox.Size = new Size(317, 104);
		this.Sounds_GroupBox.TabIndex = 1;
		this.Sounds_GroupBox.TabStop = false;
		this.Sounds_GroupBox.Text = "Sounds";
		//
		// Sound_24_CheckBox
		//
		this.Sound_24_CheckBox.AutoSize = true;
		this.Sound_24_CheckBox.Location = new Point(265, 80);
		this.Sound_24_CheckBox.Name = "Sound_24_CheckBox";
		this.Sound_24_CheckBox.Size = new Size(38, 17);
		this.Sound_24_CheckBox.TabIndex = 34;
		this.Sound_24_CheckBox.TabStop = false;
		this.Sound_24_CheckBox.Text = "24";
		this.Sound_24_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_24_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_24_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_16_CheckBox
		//
		this.Sound_16_CheckBox.AutoSize = true;
		this.Sound_16_CheckBox.Location = new Point(165, 80);
		this.Sound_16_CheckBox.Name = "Sound_16_CheckBox";
		this.Sound_16_CheckBox.Size = new Size(38, 17);
		this.Sound_16_CheckBox.TabIndex = 26;
		this.Sound_16_CheckBox.TabStop = false;
		this.Sound_16_CheckBox.Text = "16";
		this.Sound_16_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_16_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_16_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_23_CheckBox
		//
		this.Sound_23_CheckBox.AutoSize = true;
		this.Sound_23_CheckBox.Location = new Point(265, 60);
		this.Sound_23_CheckBox.Name = "Sound_23_CheckBox";
		this.Sound_23_CheckBox.Size = new Size(38, 17);
		this.Sound_23_CheckBox.TabIndex = 33;
		this.Sound_23_CheckBox.TabStop = false;
		this.Sound_23_CheckBox.Text = "23";
		this.Sound_23_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_23_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_23_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_15_CheckBox
		//
		this.Sound_15_CheckBox.AutoSize = true;
		this.Sound_15_CheckBox.Location = new Point(165, 60);
		this.Sound_15_CheckBox.Name = "Sound_15_CheckBox";
		this.Sound_15_CheckBox.Size = new Size(38, 17);
		this.Sound_15_CheckBox.TabIndex = 25;
		this.Sound_15_CheckBox.TabStop = false;
		this.Sound_15_CheckBox.Text = "15";
		this.Sound_15_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_15_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_15_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_22_CheckBox
		//
		this.Sound_22_CheckBox.AutoSize = true;
		this.Sound_22_CheckBox.Location = new Point(265, 40);
		this.Sound_22_CheckBox.Name = "Sound_22_CheckBox";
		this.Sound_22_CheckBox.Size = new Size(38, 17);
		this.Sound_22_CheckBox.TabIndex = 32;
		this.Sound_22_CheckBox.TabStop = false;
		this.Sound_22_CheckBox.Text = "22";
		this.Sound_22_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_22_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_22_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_14_CheckBox
		//
		this.Sound_14_CheckBox.AutoSize = true;
		this.Sound_14_CheckBox.Location = new Point(165, 40);
		this.Sound_14_CheckBox.Name = "Sound_14_CheckBox";
		this.Sound_14_CheckBox.Size = new Size(38, 17);
		this.Sound_14_CheckBox.TabIndex = 24;
		this.Sound_14_CheckBox.TabStop = false;
		this.Sound_14_CheckBox.Text = "14";
		this.Sound_14_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_14_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_14_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_21_CheckBox
		//
		this.Sound_21_CheckBox.AutoSize = true;
		this.Sound_21_CheckBox.Location = new Point(265, 20);
		this.Sound_21_CheckBox.Name = "Sound_21_CheckBox";
		this.Sound_21_CheckBox.Size = new Size(38, 17);
		this.Sound_21_CheckBox.TabIndex = 31;
		this.Sound_21_CheckBox.TabStop = false;
		this.Sound_21_CheckBox.Text = "21";
		this.Sound_21_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_21_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_21_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_13_CheckBox
		//
		this.Sound_13_CheckBox.AutoSize = true;
		this.Sound_13_CheckBox.Location = new Point(165, 20);
		this.Sound_13_CheckBox.Name = "Sound_13_CheckBox";
		this.Sound_13_CheckBox.Size = new Size(38, 17);
		this.Sound_13_CheckBox.TabIndex = 23;
		this.Sound_13_CheckBox.TabStop = false;
		this.Sound_13_CheckBox.Text = "13";
		this.Sound_13_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_13_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_13_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_20_CheckBox
		//
		this.Sound_20_CheckBox.AutoSize = true;
		this.Sound_20_CheckBox.Location = new Point(215, 80);
		this.Sound_20_CheckBox.Name = "Sound_20_CheckBox";
		this.Sound_20_CheckBox.Size = new Size(38, 17);
		this.Sound_20_CheckBox.TabIndex = 30;
		this.Sound_20_CheckBox.TabStop = false;
		this.Sound_20_CheckBox.Text = "20";
		this.Sound_20_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_20_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_20_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_12_CheckBox
		//
		this.Sound_12_CheckBox.AutoSize = true;
		this.Sound_12_CheckBox.Location = new Point(115, 80);
		this.Sound_12_CheckBox.Name = "Sound_12_CheckBox";
		this.Sound_12_CheckBox.Size = new Size(38, 17);
		this.Sound_12_CheckBox.TabIndex = 22;
		this.Sound_12_CheckBox.TabStop = false;
		this.Sound_12_CheckBox.Text = "12";
		this.Sound_12_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_12_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_12_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_19_CheckBox
		//
		this.Sound_19_CheckBox.AutoSize = true;
		this.Sound_19_CheckBox.Location = new Point(215, 60);
		this.Sound_19_CheckBox.Name = "Sound_19_CheckBox";
		this.Sound_19_CheckBox.Size = new Size(38, 17);
		this.Sound_19_CheckBox.TabIndex = 29;
		this.Sound_19_CheckBox.TabStop = false;
		this.Sound_19_CheckBox.Text = "19";
		this.Sound_19_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_19_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_19_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_11_CheckBox
		//
		this.Sound_11_CheckBox.AutoSize = true;
		this.Sound_11_CheckBox.Location = new Point(115, 60);
		this.Sound_11_CheckBox.Name = "Sound_11_CheckBox";
		this.Sound_11_CheckBox.Size = new Size(38, 17);
		this.Sound_11_CheckBox.TabIndex = 21;
		this.Sound_11_CheckBox.TabStop = false;
		this.Sound_11_CheckBox.Text = "11";
		this.Sound_11_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_11_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_11_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_18_CheckBox
		//
		this.Sound_18_CheckBox.AutoSize = true;
		this.Sound_18_CheckBox.Location = new Point(215, 40);
		this.Sound_18_CheckBox.Name = "Sound_18_CheckBox";
		this.Sound_18_CheckBox.Size = new Size(38, 17);
		this.Sound_18_CheckBox.TabIndex = 28;
		this.Sound_18_CheckBox.TabStop = false;
		this.Sound_18_CheckBox.Text = "18";
		this.Sound_18_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_18_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_18_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_10_CheckBox
		//
		this.Sound_10_CheckBox.AutoSize = true;
		this.Sound_10_CheckBox.Location = new Point(115, 40);
		this.Sound_10_CheckBox.Name = "Sound_10_CheckBox";
		this.Sound_10_CheckBox.Size = new Size(38, 17);
		this.Sound_10_CheckBox.TabIndex = 20;
		this.Sound_10_CheckBox.TabStop = false;
		this.Sound_10_CheckBox.Text = "10";
		this.Sound_10_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_10_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_10_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_17_CheckBox
		//
		this.Sound_17_CheckBox.AutoSize = true;
		this.Sound_17_CheckBox.Location = new Point(215, 20);
		this.Sound_17_CheckBox.Name = "Sound_17_CheckBox";
		this.Sound_17_CheckBox.Size = new Size(38, 17);
		this.Sound_17_CheckBox.TabIndex = 27;
		this.Sound_17_CheckBox.TabStop = false;
		this.Sound_17_CheckBox.Text = "17";
		this.Sound_17_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_17_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_17_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_9_CheckBox
		//
		this.Sound_9_CheckBox.AutoSize = true;
		this.Sound_9_CheckBox.Location = new Point(115, 20);
		this.Sound_9_CheckBox.Name = "Sound_9_CheckBox";
		this.Sound_9_CheckBox.Size = new Size(38, 17);
		this.Sound_9_CheckBox.TabIndex = 19;
		this.Sound_9_CheckBox.TabStop = false;
		this.Sound_9_CheckBox.Text = "  9";
		this.Sound_9_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_9_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_9_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_8_CheckBox
		//
		this.Sound_8_CheckBox.AutoSize = true;
		this.Sound_8_CheckBox.Location = new Point(65, 80);
		this.Sound_8_CheckBox.Name = "Sound_8_CheckBox";
		this.Sound_8_CheckBox.Size = new Size(35, 17);
		this.Sound_8_CheckBox.TabIndex = 18;
		this.Sound_8_CheckBox.TabStop = false;
		this.Sound_8_CheckBox.Text = " 8";
		this.Sound_8_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_8_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_8_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_7_CheckBox
		//
		this.Sound_7_CheckBox.AutoSize = true;
		this.Sound_7_CheckBox.Location = new Point(65, 60);
		this.Sound_7_CheckBox.Name = "Sound_7_CheckBox";
		this.Sound_7_CheckBox.Size = new Size(35, 17);
		this.Sound_7_CheckBox.TabIndex = 17;
		this.Sound_7_CheckBox.TabStop = false;
		this.Sound_7_CheckBox.Text = " 7";
		this.Sound_7_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_7_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_7_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_6_CheckBox
		//
		this.Sound_6_CheckBox.AutoSize = true;
		this.Sound_6_CheckBox.Location = new Point(65, 40);
		this.Sound_6_CheckBox.Name = "Sound_6_CheckBox";
		this.Sound_6_CheckBox.Size = new Size(35, 17);
		this.Sound_6_CheckBox.TabIndex = 16;
		this.Sound_6_CheckBox.TabStop = false;
		this.Sound_6_CheckBox.Text = " 6";
		this.Sound_6_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_6_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_6_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_5_CheckBox
		//
		this.Sound_5_CheckBox.AutoSize = true;
		this.Sound_5_CheckBox.Location = new Point(65, 20);
		this.Sound_5_CheckBox.Name = "Sound_5_CheckBox";
		this.Sound_5_CheckBox.Size = new Size(35, 17);
		this.Sound_5_CheckBox.TabIndex = 15;
		this.Sound_5_CheckBox.TabStop = false;
		this.Sound_5_CheckBox.Text = " 5";
		this.Sound_5_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_5_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_5_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_4_CheckBox
		//
		this.Sound_4_CheckBox.AutoSize = true;
		this.Sound_4_CheckBox.Location = new Point(15, 80);
		this.Sound_4_CheckBox.Name = "Sound_4_CheckBox";
		this.Sound_4_CheckBox.Size = new Size(35, 17);
		this.Sound_4_CheckBox.TabIndex = 14;
		this.Sound_4_CheckBox.TabStop = false;
		this.Sound_4_CheckBox.Text = " 4";
		this.Sound_4_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_4_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_4_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_3_CheckBox
		//
		this.Sound_3_CheckBox.AutoSize = true;
		this.Sound_3_CheckBox.Location = new Point(15, 60);
		this.Sound_3_CheckBox.Name = "Sound_3_CheckBox";
		this.Sound_3_CheckBox.Size = new Size(35, 17);
		this.Sound_3_CheckBox.TabIndex = 13;
		this.Sound_3_CheckBox.TabStop = false;
		this.Sound_3_CheckBox.Text = " 3";
		this.Sound_3_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_3_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_3_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_2_CheckBox
		//
		this.Sound_2_CheckBox.AutoSize = true;
		this.Sound_2_CheckBox.Location = new Point(15, 40);
		this.Sound_2_CheckBox.Name = "Sound_2_CheckBox";
		this.Sound_2_CheckBox.Size = new Size(35, 17);
		this.Sound_2_CheckBox.TabIndex = 12;
		this.Sound_2_CheckBox.TabStop = false;
		this.Sound_2_CheckBox.Text = " 2";
		this.Sound_2_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_2_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_2_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// Sound_1_CheckBox
		//
		this.Sound_1_CheckBox.AutoSize = true;
		this.Sound_1_CheckBox.Location = new Point(15, 20);
		this.Sound_1_CheckBox.Name = "Sound_1_CheckBox";
		this.Sound_1_CheckBox.Size = new Size(35, 17);
		this.Sound_1_CheckBox.TabIndex = 11;
		this.Sound_1_CheckBox.Text = " 1";
		this.Sound_1_CheckBox.UseVisualStyleBackColor = true;
		this.Sound_1_CheckBox.Click += new EventHandler(this.SoundsDialogseite_CheckBox_Click);
		this.Sound_1_CheckBox.Enter += new EventHandler(this.SoundsDialogseite_CheckBox_Enter);
		//
		// ABLAUF_DIALOG
		//
		this.AcceptButton = this.OK;
		this.AutoScaleBaseSize = new Size(5, 13);
		this.CancelButton = this.Abbrechen;
		this.ClientSize = new Size(341, 297);
		this.Controls.Add(this.tabControl1);
		this.Controls.Add(this.OK);
		this.Controls.Add(this.Hilfe);
		this.Controls.Add(this.Abbrechen);
		this.HelpButton = true;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ABLAUF_DIALOG";
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = "Ablauf Color LIFE Sound";
		this.HelpRequested += new HelpEventHandler(this.ABLAUF_DIALOG_HelpRequested);
		this.tabControl1.ResumeLayout(false);
		this.Programm_TabPage.ResumeLayout(false);
		this.Generationen_TabPage.ResumeLayout(false);
		this.Generationen_TabPage.PerformLayout();
		this.Rechenregel_GroupBox.ResumeLayout(false);
		this.Schrittweite_GroupBox.ResumeLayout(false);
		this.Schrittweite_GroupBox.PerformLayout();
		this.Mindestzeit_GroupBox.ResumeLayout(false);
		this.Mindestzeit_GroupBox.PerformLayout();
		this.Gestalten_TabPage.ResumeLayout(false);
		this.Generation_GroupBox.ResumeLayout(false);
		this.Gest_Ende_GroupBox.ResumeLayout(false);
		this.Gest_Ende_GroupBox.PerformLayout();
		this.Gest_Wechsel_GroupBox.ResumeLayout(false);
		this.Gest_Wechsel_GroupBox.PerformLayout();
		this.Schrittweiten_GroupBox.ResumeLayout(false);
		this.Gest_Neue_GroupBox.ResumeLayout(false);
		this.Gest_Neue_GroupBox.PerformLayout();
		this.Gest_Leben_GroupBox.ResumeLayout(false);
		this.Gest_Leben_GroupBox.PerformLayout();
		this.Klang_TabPage.ResumeLayout(false);
		this.Klangtakt_GroupBox.ResumeLayout(false);
		this.Klangtakt_GroupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.Klangtakt_TrackBar)).EndInit();
		this.Raumgroesse_GroupBox.ResumeLayout(false);
		this.Raumgroesse_GroupBox.PerformLayout();
		this.Leerfeldpos_GroupBox.ResumeLayout(false);
		this.Klangmodus_GroupBox.ResumeLayout(false);
		this.Sounds_TabPage.ResumeLayout(false);
		this.Klangthema_GroupBox.ResumeLayout(false);
		this.Lautstaerke_GroupBox.ResumeLayout(false);
		this.Lautstaerke_GroupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.Lautstaerke_TrackBar)).EndInit();
		this.Sounds_GroupBox.ResumeLayout(false);
		this.Sounds_GroupBox.PerformLayout();
		this.ResumeLayout(false);
	}
}
}
