/*
 * Holds the handlers and setup routines for three pages of a Windows Forms dialog: the program
 * page, the Basis page and the Basis2 page. Each page is tied to static settings in PPMGlobals.
 * Basis_Init and Basis2_Init copy those settings into the controls, clamping values where the
 * controls need it. They also load captions, tooltips and help strings, and copy the settings into
 * the matching *_Alt fields. While they fill the controls, the flags BasisInit and Basis2Init make
 * the change handlers return early. The handlers write user input back into PPMGlobals, mostly
 * between ThreadSynchroStart and ThreadSynchroEnde. Rejected input is reverted with a system beep.
 */
using System;
using System.Windows.Forms;
using zenraTra;
namespace PPM
{
	//================
	public partial class PPMOBILE_DIALOG : System.Windows.Forms.Form
	//================
	{
		//--------------
		// ProgrammDialogseite
		//--------------
		private void ProgrammDialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
		{
			// Returns early while ProgrammInit is set, so checkboxes changed by code do not write
			// back into the globals.
			if(ProgrammInit == true)
				return;
			try
			{
				// Paired with ThreadSynchroEnde in the finally block, so the synchronization is
				// released on every exit, including after an exception.
				BGlobals.BPrj.ThreadSynchroStart();
				// The sender is compared by reference with each checkbox to find out which setting
				// changed.
				CheckBox C = (CheckBox)sender;
				if(C == Reaktionsspiel_CheckBox)
				{
					if(Reaktionsspiel_CheckBox.Checked == true)
					{
						// The reaction game cannot run together with Showablauf or Bbw_BSSensor.
						// Turning it on shows an information message and clears both flags first.
						if((PPMGlobals.Showablauf == true) || (PPMGlobals.Bbw_BSSensor == true))
						{
							// Text tables are indexed with User_Language-1, so User_Language
							// counts from 1.
							MessageBox.Show(PPM_TEXTE.MessageBoxTexte[BGlobals.User_Language-1,2],PPM_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
							PPMGlobals.Showablauf = false;
							PPMGlobals.Bbw_BSSensor = false;
						}
						PPMGlobals.Mit_Blocker = true;
						// Mit_Blocker is set before Groessen and RMausTaste run, so both calls see
						// the new value.
						PPMGlobals.Perpetuum_Mobile.PPMProcs.Groessen();
						PPMGlobals.Perpetuum_Mobile.PPMProcs.RMausTaste(null);
					}
					else
					{
						PPMGlobals.Mit_Blocker = false;
						// Only the switch-off path sets PPM_Init, here to 2, before RMausTaste is
						// called.
						PPMGlobals.PPM_Init = 2;
						PPMGlobals.Perpetuum_Mobile.PPMProcs.RMausTaste(null);
					}
				}
				else if(C == int_Arithmetik_CheckBox)
				{
					if(int_Arithmetik_CheckBox.Checked == true)
						PPMGlobals.int_Arithmetik = true;
					else
						PPMGlobals.int_Arithmetik = false;
				}
				else if(C == synchron_CheckBox)
				{
					// SynchronAblauftest gets SynchronSignal by ref and may leave it false.
					if(synchron_CheckBox.Checked == true)
						PPMGlobals.DDraw.SynchronAblauftest(true,ref PPMGlobals.SynchronSignal,ref PPMGlobals.Perpetuum_Mobile.PPMobile.PPM_Aufruf_Anz);
					else
						PPMGlobals.SynchronSignal = false;
					// Shows the resulting SynchronSignal, so the box unchecks itself again when
					// the test leaves the signal false.
					synchron_CheckBox.Checked = PPMGlobals.SynchronSignal;
					// PPM_AKNeu is raised after both branches, whether synchronous mode was
					// switched on or off.
					PPMGlobals.PPM_AKNeu = true;
				}
			}
			catch(Exception E)
			{
				// Errors are not shown to the user as a dialog here; a beep sounds and
				// Ausnahmeprotokollierung records the exception.
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(E,true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		//--------------
		// BasisDialogseite
		//--------------
		public void Basis_Init(bool Kontrollen_Init,bool Text_Init)
		{
			try
			{
				// When called from another thread, the call is queued with BeginInvoke onto the
				// form's thread with the same arguments. It returns at once, before the controls
				// are updated.
				if(this.InvokeRequired == true)
				{
					DialogDelegate InitDelegate = new DialogDelegate(Basis_Init);
					this.BeginInvoke(InitDelegate,new object[]{ Kontrollen_Init, Text_Init });
				}
				else
				{
					// Stays set while controls are filled, so Ballbewegung_ScrollBar_ValueChanged
					// and BasisDialogseite_CheckBox_Click ignore the changes made by code. It is
					// reset at the end and in the catch block.
					BasisInit = true;
					int i;
					// In a TESTVERSION build the Showablauf checkbox cannot be changed.
					if(BGlobals.TESTVERSION == true)
						Showablauf_CheckBox.Enabled = false;
					if(Kontrollen_Init == true)
					{
						// Kontrollen
						Ballbewegung_TextBox.Text            =PPMGlobals.Kugel_v.ToString();
						// The scrollbar only takes Kugel_v from 0 to 12; otherwise it is set to 3
						// while the textbox still shows the real value. Example: Kugel_v 20 gives
						// text "20" and scrollbar 3.
						if(PPMGlobals.Kugel_v            <=12 && PPMGlobals.Kugel_v            >=0) Ballbewegung_ScrollBar.Value          =PPMGlobals.Kugel_v            ; else Ballbewegung_ScrollBar.Value           =3;
						impulsiv_CheckBox                    .Checked = PPMGlobals.Kv_impulsiv;
						Schwerkraft_CheckBox                 .Checked = PPMGlobals.Mit_Schwerkraft;
						Showablauf_CheckBox                  .Checked = PPMGlobals.Showablauf;
						// Positionsmodus 1 to 4 selects the matching radio button; any other value
						// falls back to Bildschirm.
						switch(PPMGlobals.Positionsmodus)
						{
						case 1: Bildschirm_RadioButton .Checked = true; break;
						case 2: Raummitte_RadioButton  .Checked = true; break;
						case 3: Fahrstuhl_RadioButton  .Checked = true; break;
						case 4: Erster_Ball_RadioButton.Checked = true; break;
						default: Bildschirm_RadioButton.Checked = true; break;
						}
						// Kv_dynamisch packs two settings: bit 256 is the dynamisch flag and the
						// low byte is the mode (1 linear, 2 exponentiell, 3 tanzend). Example: 258
						// checks dynamisch and selects exponentiell. A mode outside 1 to 3 shows
						// linear.
						i = PPMGlobals.Kv_dynamisch;
						dynamisch_CheckBox                   .Checked = (i & 256) > 0;i = i & 255;
						switch(i)
						{
						case 1 :
							linear_RadioButton                .Checked = true;
							break;
						case 2 :
							exponentiell_RadioButton          .Checked = true;
							break;
						case 3 :
							tanzend_RadioButton               .Checked = true;
							break;
						default :
							linear_RadioButton                .Checked = true;
							break;
						}
					}
					// Texts come from Basis_Texte[language, row, column]. Column 0 is the caption
					// and column 1 the tooltip, both read with userlang. Column 2 is the help
					// string, read with helplang.
					if(Text_Init == true)
					{
						// Textausgaben
						BallbewegungGroupBox                 .Text = PPMDlgTexte.Basis_Texte[userlang,0,0];
						DialogToolTip               .SetToolTip(BallbewegungGroupBox                ,PPMDlgTexte.Basis_Texte[userlang,0,1]);
						DialogHilfe                 .SetHelpString(Ballbewegung_TextBox             ,PPMDlgTexte.Basis_Texte[helplang,0,2]);
						impulsiv_CheckBox                    .Text = PPMDlgTexte.Basis_Texte[userlang,1,0];
						DialogToolTip               .SetToolTip(impulsiv_CheckBox                   ,PPMDlgTexte.Basis_Texte[userlang,1,1]);
						DialogHilfe                 .SetHelpString(impulsiv_CheckBox                ,PPMDlgTexte.Basis_Texte[helplang,1,2]);
						Schwerkraft_CheckBox                 .Text = PPMDlgTexte.Basis_Texte[userlang,2,0];
						DialogToolTip               .SetToolTip(Schwerkraft_CheckBox                ,PPMDlgTexte.Basis_Texte[userlang,2,1]);
						DialogHilfe                 .SetHelpString(Schwerkraft_CheckBox             ,PPMDlgTexte.Basis_Texte[helplang,2,2]);
						dynamisch_CheckBox                   .Text = PPMDlgTexte.Basis_Texte[userlang,3,0];
						DialogToolTip               .SetToolTip(dynamisch_CheckBox                  ,PPMDlgTexte.Basis_Texte[userlang,3,1]);
						linear_RadioButton                   .Text = PPMDlgTexte.Basis_Texte[userlang,4,0];
						DialogToolTip               .SetToolTip(linear_RadioButton                  ,PPMDlgTexte.Basis_Texte[userlang,4,1]);
						tanzend_RadioButton                  .Text = PPMDlgTexte.Basis_Texte[userlang,5,0];
						DialogToolTip               .SetToolTip(tanzend_RadioButton                 ,PPMDlgTexte.Basis_Texte[userlang,5,1]);
						exponentiell_RadioButton             .Text = PPMDlgTexte.Basis_Texte[userlang,6,0];
						DialogToolTip               .SetToolTip(exponentiell_RadioButton            ,PPMDlgTexte.Basis_Texte[userlang,6,1]);
						// The group box caption and tooltip depend on Showablauf: row 7 when it is
						// off, row 8 when it is on.
						if(PPMGlobals.Showablauf == false)
						{
							Zuhoererposition_GroupBox        .Text = PPMDlgTexte.Basis_Texte[userlang,7,0];
							DialogToolTip           .SetToolTip(Zuhoererposition_GroupBox           ,PPMDlgTexte.Basis_Texte[userlang,7,1]);
						}
						else
						{
							Zuhoererposition_GroupBox        .Text = PPMDlgTexte.Basis_Texte[userlang,8,0];
							DialogToolTip           .SetToolTip(Zuhoererposition_GroupBox           ,PPMDlgTexte.Basis_Texte[userlang,8,1]);
						}
						Bildschirm_RadioButton               .Text = PPMDlgTexte.Basis_Texte[userlang,9,0];
						DialogToolTip               .SetToolTip(Bildschirm_RadioButton              ,PPMDlgTexte.Basis_Texte[userlang,9,1]);
						Raummitte_RadioButton                .Text = PPMDlgTexte.Basis_Texte[userlang,10,0];
						DialogToolTip               .SetToolTip(Raummitte_RadioButton               ,PPMDlgTexte.Basis_Texte[userlang,10,1]);
						Fahrstuhl_RadioButton                .Text = PPMDlgTexte.Basis_Texte[userlang,11,0];
						DialogToolTip               .SetToolTip(Fahrstuhl_RadioButton               ,PPMDlgTexte.Basis_Texte[userlang,11,1]);
						DialogHilfe                 .SetHelpString(Fahrstuhl_RadioButton            ,PPMDlgTexte.Basis_Texte[helplang,11,2]);
						Erster_Ball_RadioButton              .Text = PPMDlgTexte.Basis_Texte[userlang,12,0];
						DialogToolTip               .SetToolTip(Erster_Ball_RadioButton             ,PPMDlgTexte.Basis_Texte[userlang,12,1]);
						Showablauf_CheckBox                  .Text = PPMDlgTexte.Basis_Texte[userlang,13,0];
						DialogToolTip               .SetToolTip(Showablauf_CheckBox                 ,PPMDlgTexte.Basis_Texte[userlang,13,1]);
					}
					// Only when PPMDialog_Init is false are the current Basis settings copied into
					// their *_Alt fields.
					if(PPMGlobals.PPMDialog_Init == false)
					{
						PPMGlobals.Kugel_v_Alt = PPMGlobals.Kugel_v;
						PPMGlobals.Kv_impulsiv_Alt = PPMGlobals.Kv_impulsiv;
						PPMGlobals.Mit_Schwerkraft_Alt = PPMGlobals.Mit_Schwerkraft;
						PPMGlobals.Kv_dynamisch_Alt = PPMGlobals.Kv_dynamisch;
						PPMGlobals.Showablauf_Alt = PPMGlobals.Showablauf;
						PPMGlobals.Positionsmodus_Alt = PPMGlobals.Positionsmodus;
					}
					BasisInit = false;
				}
			}
			catch(Exception E)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(E,true);
				BasisInit = false;
			}
		}
		private void Ballbewegung_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			// VOld is the value to restore when the input is rejected.
			int VOld = PPMGlobals.Kugel_v;
			try
			{
				// Kugel_v is set before it is checked, so the catch block must restore it. Empty
				// or non-numeric text throws FormatException, and too large a number throws
				// OverflowException.
				PPMGlobals.Kugel_v = Convert.ToInt32(Ballbewegung_TextBox.Text);
				if(PPMGlobals.Kugel_v < 0)
					throw new Exception();
				// BasisInit guards the scrollbar update so its ValueChanged handler does not
				// overwrite Kugel_v. Values at or above Maximum are accepted but pin the scrollbar
				// to Maximum.
				BasisInit = true;
				if(PPMGlobals.Kugel_v < Ballbewegung_ScrollBar.Maximum)
					Ballbewegung_ScrollBar.Value = PPMGlobals.Kugel_v;
				else
					Ballbewegung_ScrollBar.Value = Ballbewegung_ScrollBar.Maximum;
				BasisInit = false;
			}
			catch
			{
				System.Media.SystemSounds.Hand.Play();
				PPMGlobals.Kugel_v = VOld;
				Ballbewegung_TextBox.Text = VOld.ToString();
			}
		}
		private void Ballbewegung_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Returns during init, and also when nothing changed. That second test ends the nested
			// ValueChanged raised by the assignment at the end of this method.
			if(BasisInit == true || PPMGlobals.Kugel_v == Ballbewegung_ScrollBar.Value)
				return;
			PPMGlobals.Kugel_v = Ballbewegung_ScrollBar.Value;
			// If the scrollbar range reaches past 0 to 12, the value wraps around: -1 becomes 12
			// and 13 becomes 0.
			if(PPMGlobals.Kugel_v < 0)
				PPMGlobals.Kugel_v = 12;
			else if(PPMGlobals.Kugel_v > 12)
				PPMGlobals.Kugel_v = 0;
			Ballbewegung_TextBox.Text = PPMGlobals.Kugel_v.ToString();
			// Writes a wrapped value back to the scrollbar. The nested event then finds Kugel_v
			// equal to Value and returns.
			Ballbewegung_ScrollBar.Value = PPMGlobals.Kugel_v;
		}
		private void Ballbewegung_RadioButton_Click(System.Object sender, System.EventArgs e)
		{
			// The OR sets the mode bits and the AND keeps only the dynamisch bit 256 plus the new
			// mode. Example: from 258 (dynamisch + exponentiell), linear gives 258|1 = 259, then
			// 259&257 = 257 (dynamisch + linear).
			if(linear_RadioButton.Checked == true)
			{
				PPMGlobals.Kv_dynamisch |= 1;
				PPMGlobals.Kv_dynamisch &= 257;
			}
			else if(exponentiell_RadioButton.Checked == true)
			{
				PPMGlobals.Kv_dynamisch |= 2;
				PPMGlobals.Kv_dynamisch &= 258;
			}
			else if(tanzend_RadioButton.Checked == true)
			{
				PPMGlobals.Kv_dynamisch |= 3;
				PPMGlobals.Kv_dynamisch &= 259;
			}
		}
		private void Raumposition_RadioButton_Click(System.Object sender, System.EventArgs e)
		{
			// The starting value 2 is always replaced by the chain below. Auswahl counts from 0 in
			// the order Bildschirm, Raummitte, Fahrstuhl, Erster_Ball.
			int Auswahl = 2;
			if(Bildschirm_RadioButton.Checked == true)
				Auswahl = 0;
			else if(Raummitte_RadioButton.Checked == true)
				Auswahl = 1;
			else if(Fahrstuhl_RadioButton.Checked == true)
				Auswahl = 2;
			else if(Erster_Ball_RadioButton.Checked == true)
				Auswahl = 3;
			else
				Auswahl = 0;
			// The choice is not stored here. The page clicks the matching entry of the main menu's
			// submenu, so the menu's own handler applies it.
			BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].MenuItems[Auswahl].PerformClick();
		}
		private void BasisDialogseite_CheckBox_Click(System.Object sender, System.EventArgs e)
		{
			// Returns early during Basis_Init, so checkboxes set by code are not written back.
			if(BasisInit == true)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CheckBox C = (CheckBox)sender;
				if(C == impulsiv_CheckBox)
				{
					PPMGlobals.Kv_impulsiv = impulsiv_CheckBox.Checked;
				}
				else if(C == Schwerkraft_CheckBox)
				{
					PPMGlobals.Mit_Schwerkraft = Schwerkraft_CheckBox.Checked;
				}
				else if(C == Showablauf_CheckBox)
				{
					PPMGlobals.Showablauf = Showablauf_CheckBox.Checked;
				}
				else if(C == dynamisch_CheckBox)
				{
					// Only bit 256 changes here; the mode in the low byte is kept. Example: 258
					// unchecked becomes 258&255 = 2.
					if(dynamisch_CheckBox.Checked == true)
						PPMGlobals.Kv_dynamisch |= 256;
					else
						PPMGlobals.Kv_dynamisch &= 255;
				}
			}
			catch(Exception E)
			{
				System.Media.SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(E,true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		//--------------
		// Basis2Dialogseite
		//--------------
		public void Basis2_Init(bool Kontrollen_Init,bool Text_Init)
		{
			try
			{
				// Same cross-thread handling as Basis_Init: the call is queued onto the form's
				// thread and returns before the controls are filled.
				if(this.InvokeRequired == true)
				{
					DialogDelegate InitDelegate = new DialogDelegate(Basis2_Init);
					this.BeginInvoke(InitDelegate,new object[]{ Kontrollen_Init, Text_Init });
				}
				else
				{
					// Makes the Schwerkraft and Bewegungsrichtung handlers return early while the
					// controls are set by code.
					Basis2Init = true;
					if(Kontrollen_Init == true)
					{
						// Kontrollen
						Schwerkraft_TextBox                  .Text = PPMGlobals.PPMSchwerkraftfaktor.ToString();
						// The scrollbar only takes a factor from 1 to 99; otherwise it shows 3
						// while the textbox shows the real value.
						if(PPMGlobals.PPMSchwerkraftfaktor <= 99 && PPMGlobals.PPMSchwerkraftfaktor > 0) Schwerkraft_ScrollBar.Value = PPMGlobals.PPMSchwerkraftfaktor;
						else                                                                          Schwerkraft_ScrollBar.Value = 3;
						// Ballanordnung 1 to 4 maps to zufaellig, waagerecht, senkrecht, diagonal;
						// any other value shows zufaellig.
						switch(PPMGlobals.Ballanordnung)
						{
						case 1: BA_zufaellig_RadioButton  .Checked = true; break;
						case 2: BA_waagerecht_RadioButton .Checked = true; break;
						case 3: BA_senkrecht_RadioButton  .Checked = true; break;
						case 4: BA_diagonal_RadioButton   .Checked = true; break;
						default : BA_zufaellig_RadioButton.Checked = true; break;
						}
						// Each axis of Ballbewegung is clamped in the global itself to -16..16
						// before it is shown, so the texts and scrollbars agree. Example: X 20
						// becomes 16.
						if(PPMGlobals.Ballbewegung.X < -16) PPMGlobals.Ballbewegung.X = -16;
						else if(PPMGlobals.Ballbewegung.X > 16)  PPMGlobals.Ballbewegung.X =  16;
						if(PPMGlobals.Ballbewegung.Y < -16) PPMGlobals.Ballbewegung.Y = -16;
						else if(PPMGlobals.Ballbewegung.Y > 16)  PPMGlobals.Ballbewegung.Y =  16;
						if(PPMGlobals.Ballbewegung.Z < -16) PPMGlobals.Ballbewegung.Z = -16;
						else if(PPMGlobals.Ballbewegung.Z > 16)  PPMGlobals.Ballbewegung.Z =  16;
						BWR_X_TextBox                        .Text = PPMGlobals.Ballbewegung.X.ToString();
						BWR_Y_TextBox                        .Text = PPMGlobals.Ballbewegung.Y.ToString();
						BWR_Z_TextBox                        .Text = PPMGlobals.Ballbewegung.Z.ToString();
						BWR_X_ScrollBar                      .Value = (int)PPMGlobals.Ballbewegung.X;
						BWR_Y_ScrollBar                      .Value = (int)PPMGlobals.Ballbewegung.Y;
						BWR_Z_ScrollBar                      .Value = (int)PPMGlobals.Ballbewegung.Z;
						BWR_zufaellig_CheckBox               .Checked = PPMGlobals.Bbw_zufaellig;
						BWR_BSSensor_CheckBox                .Checked = PPMGlobals.Bbw_BSSensor;
					}

					// Basis2_Texte has the same layout as Basis_Texte. Row 9 supplies the tooltip
					// and help for all three direction textboxes.
					if(Text_Init == true)
					{
						// Textausgaben
						Schwerkraftfaktor_GroupBox                .Text = PPMDlgTexte.Basis2_Texte[userlang, 0,   0];
						DialogToolTip                  .SetToolTip(Schwerkraft_TextBox             ,PPMDlgTexte.Basis2_Texte[userlang, 0,   1]);
						DialogHilfe                    .SetHelpString(Schwerkraft_TextBox          ,PPMDlgTexte.Basis2_Texte[helplang, 0,   2]);

						Spielstand_GroupBox                      .Text = PPMDlgTexte.Basis2_Texte[userlang, 1,   0];
						DialogToolTip                  .SetToolTip(Spielstand_GroupBox             ,PPMDlgTexte.Basis2_Texte[userlang, 1,   1]);
						Spst_Hoch_Text_Label            .Text = PPMDlgTexte.Basis2_Texte[userlang, 2,   0];
						DialogToolTip                  .SetToolTip(Spst_Hoch_Text_Label            ,PPMDlgTexte.Basis2_Texte[userlang, 2,   1]);
						DialogToolTip              .SetToolTip(Spst_Hoch_Ausgabe_Label             ,PPMDlgTexte.Basis2_Texte[userlang, 2,   1]);
						Spst_Aktuell_Text_Label         .Text = PPMDlgTexte.Basis2_Texte[userlang, 3,   0];
						DialogToolTip                  .SetToolTip(Spst_Aktuell_Text_Label         ,PPMDlgTexte.Basis2_Texte[userlang, 3,   1]);
						DialogToolTip              .SetToolTip(Spst_Aktuell_Ausgabe_Label          ,PPMDlgTexte.Basis2_Texte[userlang, 3,   1]);

						Ballanordnung_GroupBox                     .Text = PPMDlgTexte.Basis2_Texte[userlang, 4,   0];
						DialogToolTip                      .SetToolTip(Ballanordnung_GroupBox         ,PPMDlgTexte.Basis2_Texte[userlang, 4,   1]);
						BA_zufaellig_RadioButton             .Text = PPMDlgTexte.Basis2_Texte[userlang, 5,   0];
						DialogToolTip                    .SetToolTip(BA_zufaellig_RadioButton       ,PPMDlgTexte.Basis2_Texte[userlang, 5,   1]);
						BA_waagerecht_RadioButton            .Text = PPMDlgTexte.Basis2_Texte[userlang, 6,   0];
						DialogToolTip                   .SetToolTip(BA_waagerecht_RadioButton       ,PPMDlgTexte.Basis2_Texte[userlang, 6,   1]);
						BA_senkrecht_RadioButton             .Text = PPMDlgTexte.Basis2_Texte[userlang, 7,   0];
						DialogToolTip                    .SetToolTip(BA_senkrecht_RadioButton       ,PPMDlgTexte.Basis2_Texte[userlang, 7,   1]);
						BA_diagonal_RadioButton              .Text = PPMDlgTexte.Basis2_Texte[userlang, 8,   0];
						DialogToolTip                     .SetToolTip(BA_diagonal_RadioButton       ,PPMDlgTexte.Basis2_Texte[userlang, 8,   1]);

						Bewegungsrichtung_GroupBox                 .Text = PPMDlgTexte.Basis2_Texte[userlang, 9,   0];
						DialogToolTip         .SetToolTip(BWR_X_TextBox        ,PPMDlgTexte.Basis2_Texte[userlang, 9,   1]);
						DialogHilfe           .SetHelpString(BWR_X_TextBox     ,PPMDlgTexte.Basis2_Texte[helplang, 9,   2]);
						DialogToolTip         .SetToolTip(BWR_Y_TextBox        ,PPMDlgTexte.Basis2_Texte[userlang, 9,   1]);
						DialogHilfe           .SetHelpString(BWR_Y_TextBox     ,PPMDlgTexte.Basis2_Texte[helplang, 9,   2]);
						DialogToolTip         .SetToolTip(BWR_Z_TextBox        ,PPMDlgTexte.Basis2_Texte[userlang, 9,   1]);
						DialogHilfe           .SetHelpString(BWR_Z_TextBox     ,PPMDlgTexte.Basis2_Texte[helplang, 9,   2]);
						BWR_zufaellig_CheckBox                    .Text = PPMDlgTexte.Basis2_Texte[userlang, 10,  0];
						DialogToolTip           .SetToolTip(BWR_zufaellig_CheckBox ,PPMDlgTexte.Basis2_Texte[userlang, 10, 1]);
						BWR_BSSensor_CheckBox                     .Text = PPMDlgTexte.Basis2_Texte[userlang, 11, 0];
						DialogToolTip          .SetToolTip(BWR_BSSensor_CheckBox  ,PPMDlgTexte.Basis2_Texte[userlang, 11, 1]);
					}
					// Only when PPMDialog_Init is false are the current Basis2 settings copied
					// into their *_Alt fields.
					if(PPMGlobals.PPMDialog_Init == false)
					{
						PPMGlobals.PPMSchwerkraftfaktor_Alt = PPMGlobals.PPMSchwerkraftfaktor;
						PPMGlobals.Ballanordnung_Alt = PPMGlobals.Ballanordnung;
						PPMGlobals.Ballbewegung_Alt = PPMGlobals.Ballbewegung;
						PPMGlobals.Bbw_zufaellig_Alt = PPMGlobals.Bbw_zufaellig;
						PPMGlobals.Bbw_BSSensor_Alt = PPMGlobals.Bbw_BSSensor;
					}

					Basis2Init = false;
				}
			}
			catch(Exception E)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(E,true);
				Basis2Init = false;
			}
		}

		private void Schwerkraft_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			int VOld = PPMGlobals.PPMSchwerkraftfaktor;
			// Called before the try, so the finally block releases the synchronization on every
			// path, including the early return.
			BGlobals.BPrj.ThreadSynchroStart();
			try
			{
				// Returns when the typed number equals the current factor. Text that cannot be
				// parsed already throws here and goes to the catch block.
				if(Basis2Init == true || PPMGlobals.PPMSchwerkraftfaktor == Convert.ToInt32(Schwerkraft_TextBox.Text))
					return;
				PPMGlobals.PPMSchwerkraftfaktor = Convert.ToInt32(Schwerkraft_TextBox.Text);
				// Only a lower bound of 1 is checked here. Example: 0 or -5 are rejected and the
				// old value comes back, but 150 is accepted.
				if(PPMGlobals.PPMSchwerkraftfaktor < 1)
					throw new Exception();
				// Each accepted factor is passed on to Kugelbegrenzung, which gets Kugel_d_min by
				// ref.
				PPMGlobals.Perpetuum_Mobile.PPMProcs.Kugelbegrenzung(PPMGlobals.SpfGrmin,ref PPMGlobals.Kugel_d_min,PPMGlobals.Mit_Blocker);
			}
			catch
			{
				System.Media.SystemSounds.Hand.Play();
				PPMGlobals.PPMSchwerkraftfaktor = VOld;
				Schwerkraft_TextBox.Text = VOld.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		private void Schwerkraft_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Returns during init, or when the factor already equals the scrollbar, which also
			// ends the nested event.
			if(Basis2Init == true || PPMGlobals.PPMSchwerkraftfaktor == Schwerkraft_ScrollBar.Value)
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				PPMGlobals.PPMSchwerkraftfaktor = Schwerkraft_ScrollBar.Value;
				// Out-of-range values wrap: below 1 becomes 99 and above 99 becomes 1. With no
				// catch block, an exception leaves the handler after the finally releases the
				// synchronization.
				if(PPMGlobals.PPMSchwerkraftfaktor < 1)
					PPMGlobals.PPMSchwerkraftfaktor = 99;
				else if(PPMGlobals.PPMSchwerkraftfaktor > 99)
					PPMGlobals.PPMSchwerkraftfaktor = 1;
				Schwerkraft_TextBox.Text = PPMGlobals.PPMSchwerkraftfaktor.ToString();
				PPMGlobals.Perpetuum_Mobile.PPMProcs.Kugelbegrenzung(PPMGlobals.SpfGrmin,ref PPMGlobals.Kugel_d_min,PPMGlobals.Mit_Blocker);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		/// <summary>
		/// Uses the same 1 to 4 order that Basis2_Init reads back.
		/// </summary>
		private void Ballanordnung_RadioButton_Click(System.Object sender, System.EventArgs e)
		{
			if(BA_zufaellig_RadioButton.Checked == true)
				PPMGlobals.Ballanordnung = 1;
			else if(BA_waagerecht_RadioButton.Checked == true)
				PPMGlobals.Ballanordnung = 2;
			else if(BA_senkrecht_RadioButton.Checked == true)
				PPMGlobals.Ballanordnung = 3;
			else if(BA_diagonal_RadioButton.Checked == true)
				PPMGlobals.Ballanordnung = 4;
			else
				PPMGlobals.Ballanordnung = 1;
			// PPM_Init is set to 5 after every click, even when the same arrangement is clicked
			// again.
			PPMGlobals.PPM_Init = 5;
		}
		private void Ballbewegungsrichtung_TextBox_LostFocus(System.Object sender, System.EventArgs e)
		{
			// VOld is the direction put back by the catch block.
			BASIS_GLOBALS.PointF3D VOld = PPMGlobals.Ballbewegung;
			BGlobals.BPrj.ThreadSynchroStart();
			try
			{
				// Returns when all three textboxes already match the current direction. Unparsable
				// text in any of them throws, and the catch block rewrites all three boxes.
				if(Basis2Init == true || (PPMGlobals.Ballbewegung.X == Convert.ToInt32(BWR_X_TextBox.Text) && PPMGlobals.Ballbewegung.Y == Convert.ToInt32(BWR_Y_TextBox.Text) && PPMGlobals.Ballbewegung.Z == Convert.ToInt32(BWR_Z_TextBox.Text)))
					return;
				TextBox BWR = (TextBox)sender;
				int V = Convert.ToInt32(BWR.Text);
				// Each axis accepts -16..16. Example: 17 or -17 throws and the old direction is
				// restored.
				if(Math.Abs(V) > 16)
					throw new Exception();
				// Basis2Init guards the scrollbar update so
				// Ballbewegungsrichtung_ScrollBar_ValueChanged returns at once and does not
				// overwrite the axis.
				Basis2Init = true;
				if(BWR == BWR_X_TextBox)
				{
					PPMGlobals.Ballbewegung.X = V;
					BWR_X_ScrollBar.Value = (int)PPMGlobals.Ballbewegung.X;
				}
				if(BWR == BWR_Y_TextBox)
				{
					PPMGlobals.Ballbewegung.Y = V;
					BWR_Y_ScrollBar.Value = (int)PPMGlobals.Ballbewegung.Y;
				}
				if(BWR == BWR_Z_TextBox)
				{
					PPMGlobals.Ballbewegung.Z = V;
					BWR_Z_ScrollBar.Value = (int)PPMGlobals.Ballbewegung.Z;
				}
				Basis2Init = false;
				// neue_Ballbewegung is raised only after an axis was actually changed.
				PPMGlobals.neue_Ballbewegung = true;
			}
			catch
			{
				System.Media.SystemSounds.Hand.Play();
				PPMGlobals.Ballbewegung = VOld;
				BWR_X_TextBox.Text = VOld.X.ToString();
				BWR_Y_TextBox.Text = VOld.Y.ToString();
				BWR_Z_TextBox.Text = VOld.Z.ToString();
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
		private void Ballbewegungsrichtung_ScrollBar_ValueChanged(System.Object sender, System.EventArgs e)
		{
			// Returns during init, or when all three axes already match their scrollbars. That
			// second test ends the nested event raised by the write-back below.
			if(Basis2Init == true || (PPMGlobals.Ballbewegung.X == BWR_X_ScrollBar.Value && PPMGlobals.Ballbewegung.Y == BWR_Y_ScrollBar.Value && PPMGlobals.Ballbewegung.Z == BWR_Z_ScrollBar.Value))
				return;
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				ScrollBar BWR = (ScrollBar)sender;
				int S = BWR.Value;
				if(BWR == BWR_X_ScrollBar)
				{
					PPMGlobals.Ballbewegung.X = S;
					// Out-of-range values wrap to the opposite end: below -16 becomes 16 and above
					// 16 becomes -16. The same rule holds for Y and Z.
					if(PPMGlobals.Ballbewegung.X < -16)
						PPMGlobals.Ballbewegung.X = 16;
					else if(PPMGlobals.Ballbewegung.X > 16)
						PPMGlobals.Ballbewegung.X = -16;
					BWR_X_TextBox.Text = PPMGlobals.Ballbewegung.X.ToString();
					// After the write-back the axis equals the scrollbar, so the nested
					// ValueChanged passes the guard and returns.
					BWR_X_ScrollBar.Value = (int)PPMGlobals.Ballbewegung.X;
				}
				if(BWR == BWR_Y_ScrollBar)
				{
					PPMGlobals.Ballbewegung.Y = S;
					if(PPMGlobals.Ballbewegung.Y < -16)
						PPMGlobals.Ballbewegung.Y = 16;
					else if(PPMGlobals.Ballbewegung.Y > 16)
						PPMGlobals.Ballbewegung.Y = -16;
					BWR_Y_TextBox.Text = PPMGlobals.Ballbewegung.Y.ToString();
					BWR_Y_ScrollBar.Value = (int)PPMGlobals.Ballbewegung.Y;
				}
				if(BWR == BWR_Z_ScrollBar)
				{
					PPMGlobals.Ballbewegung.Z = S;
					if(PPMGlobals.Ballbewegung.Z < -16)
						PPMGlobals.Ballbewegung.Z = 16;
					else if(PPMGlobals.Ballbewegung.Z > 16)
						PPMGlobals.Ballbewegung.Z = -16;
					BWR_Z_TextBox.Text = PPMGlobals.Ballbewegung.Z.ToString();
					BWR_Z_ScrollBar.Value = (int)PPMGlobals.Ballbewegung.Z;
				}
				// neue_Ballbewegung is raised after every scrollbar change that passed the guard.
				PPMGlobals.neue_Ballbewegung = true;
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}
	}
}
