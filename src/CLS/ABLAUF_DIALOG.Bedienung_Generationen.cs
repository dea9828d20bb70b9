/*
 * Event handlers of the run-control dialog shared by all COLORLIFESOUND MDI windows. LoadHandler
 * moves itself onto the UI thread, sets the texts and calls every page's Init method.
 * Generationen_Init saves the current rule, step and minimum-time values into the Abbr fields
 * whenever Ablaufdialog_Init is false, and LoadHandler sets that flag afterwards, so one snapshot
 * covers each dialog session. Cancel copies the snapshot back; OK keeps the values. Both clear the
 * flag. GenerationenInit mutes the combo box and scroll bar handlers while code changes those
 * controls, and ThreadSynchroStart/Ende bracket the edits of shared globals.
 */
namespace CLS {
	using System;
	using System.Diagnostics.CodeAnalysis;
	using System.Drawing;
	using System.Media;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using zenraTra;
	using TheaterPrj;

	/// <summary>
	/// Ablauf-Dialog-Fenster
	/// </summary>
	public partial class ABLAUF_DIALOG :Form {

		#region Ablauf_Dialog:EventRoutinen

		/// <summary>
		/// lädt die Formularfelder und die Einstellungen.
		/// </summary>
		/// <param name="obj">der Auslöser</param>
		/// <param name="ea">die Eventparameter des Auslösers</param>
		public void LoadHandler(object obj, EventArgs ea) {
			try {
				// Called from another thread, the handler re-posts itself with BeginInvoke and
				// returns; the work below then runs on the UI thread.
				if (InvokeRequired) {
					LoadHandlerDelegate theEventHandlerDelegate = new LoadHandlerDelegate(LoadHandler);
					BeginInvoke(theEventHandlerDelegate, new object[] { obj, ea });
					return;
					}

				userlang = BGlobals.User_Language - 1;
				helplang = BGlobals.Help_Language - 1;
				// Text tables have indices 0 to 5. A help language beyond that, e.g. Help_Language
				// 7 giving 6, falls back to the user language.
				if (helplang > 5) helplang = userlang;

				// DialogToolTip is null only before the first load, so the saved tab page is
				// selected and the tooltip and help provider are created once per dialog.
				if (DialogToolTip == null) {
					// nur beim 1. Aufruf
					tabControl1.SelectedIndex = CLSGlobals.AblaufDialogSeite;

					Icon = Owner.Icon;
					DialogToolTip = new ToolTip();
					DialogToolTip.AutoPopDelay = 5000;
					DialogToolTip.InitialDelay = 500;
					DialogToolTip.ReshowDelay = 500;
					DialogToolTip.ShowAlways = true;
					DialogHilfe = new HelpProvider();
					}

				Text = AD_Texte.Dialogtexte[userlang, (int)AD_Dialog_Texte.dialoghochruf] + ": " + BGlobals.BPrj.Text;
				Programm_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)AD_Dialog_Texte.tabprogramm];
				Generationen_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)AD_Dialog_Texte.tabgenanzeige];
				Gestalten_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)AD_Dialog_Texte.tabgestalten];
				Klang_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)AD_Dialog_Texte.tabgrafikklang];
				Sounds_TabPage.Text = AD_Texte.Dialogtexte[userlang, (int)AD_Dialog_Texte.tabsounds];
				OK.Text = AD_Texte.Basistexte[userlang, 0, 0];
				DialogToolTip.SetToolTip(OK, AD_Texte.Basistexte[userlang, 0, 1]);
				Abbrechen.Text = AD_Texte.Basistexte[userlang, 1, 0];
				DialogToolTip.SetToolTip(Abbrechen, AD_Texte.Basistexte[userlang, 1, 1]);
				Hilfe.Text = AD_Texte.Basistexte[userlang, 2, 0];
				DialogToolTip.SetToolTip(Hilfe, AD_Texte.Basistexte[userlang, 2, 1]);

				// Each page Init runs with both controls and texts enabled. Generationen_Init must
				// run before Ablaufdialog_Init is set below, or the Cancel snapshot would not be
				// taken.
				Programm_Init(true, true);
				Generationen_Init(true, true);
				Gestalten_Init(true, true);
				Klang_Init(true, true);
				Sounds_Init(true, true);

				CLSGlobals.Ablaufdialog_Init = true;
				}
			catch (Exception x) {
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				}
			} // Ende LoadHandler

		/// <summary>
		/// zeigt die kotextsensitive Hilfe an.
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="hea">non-Standard-Eventparameter des Auslösers</param>
		private void ABLAUF_DIALOG_HelpRequested(object sender, HelpEventArgs hea) {
			Control contextcontrol = null;
			Control c;
			string s;
			TabPage thisTabPage = tabControl1.SelectedTab;
			Point pt;

			// Mauszeiger über dem Dialog?

			if (MouseButtons == MouseButtons.None) {
				contextcontrol = ActiveControl;
				}
			else {
				// A pointer inside the tab page picks the control under it. If that control
				// contains a child with its own help string, e.g. a group box member, the child is
				// used instead. Any exception, such as no control under the pointer, is swallowed
				// and keeps the choice made so far.
				if (thisTabPage.ClientRectangle.Contains(thisTabPage.PointToClient(MousePosition))) {
					//innerhalb des Register-Tabs
					try {
						// Control im Register-Tab
						pt = thisTabPage.PointToClient(MousePosition);
						contextcontrol = thisTabPage.GetChildAtPoint(pt);
						pt = contextcontrol.PointToClient(MousePosition);
						c = contextcontrol.GetChildAtPoint(pt);
						s = DialogHilfe.GetHelpString(c);
						if (s.Length != 0) {
							// Control im Panel- bzw. GroupBox- bzw. TableLayoutPanel-Control im Register-Tab
							contextcontrol = c;
							}
						}
					catch { }
					}
				else {
					// Tab-Control des Dialogs
					pt = PointToClient(hea.MousePos);
					contextcontrol = GetChildAtPoint(pt);
					}
				}

			// Hilfetext anzeigen
			try {
				// A control without a help string, or a null control, shows the generic ke_hilfe
				// text instead.
				s = DialogHilfe.GetHelpString(contextcontrol);
				if (!string.IsNullOrEmpty(s)) {
					MessageBox.Show(s, CLIFES_TEXTE.ProjektTexte[helplang, (int)Projekt_Texte.titel], //CLS-Texte
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
				else {
					MessageBox.Show(AD_Texte.Dialogtexte[helplang, (int)AD_Dialog_Texte.ke_hilfe], CLIFES_TEXTE.ProjektTexte[helplang, (int)Projekt_Texte.titel], //CLS-Texte
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					}
				}
			catch {
				// If showing help fails, the generic text is attached to the current tab page.
				if (contextcontrol != null) {
					DialogHilfe.SetHelpString(thisTabPage, AD_Texte.Dialogtexte[helplang, (int)AD_Dialog_Texte.ke_hilfe]);
					}
				}
			// Marks the request handled so the default help processing does not run as well.
			hea.Handled = true;

			} // Ende ABLAUF_DIALOG_HelpRequested

		/// <summary>
		/// Übergibt den Dialog beim Schließen eines Projektfensters an ein anderes Projektfenster bzw. meldet ihn ab.
		/// </summary>
		/// <param name="obj">der Auslöser</param>
		/// <param name="ea">die Eventparameter des Auslösers</param>
		protected void ABLAUF_DIALOG_FormClosing(object obj, FormClosingEventArgs ea) {
			COLORLIFESOUND thisCLS;
			COLORLIFESOUND MDIChildCLS;

			try {
				thisCLS = Owner as COLORLIFESOUND;
				// When the owning project window closes, the dialog is handed to every
				// COLORLIFESOUND child, and one child other than the owner is remembered.
				if (ea.CloseReason == CloseReason.FormOwnerClosing) {
					int ablaufDialogFormsCount = 0;
					MDIChildCLS = null;
					foreach (BASISPROJEKT thisCLSMDIChild in Owner.MdiParent.MdiChildren) {
						if (thisCLSMDIChild is COLORLIFESOUND) {
							ablaufDialogFormsCount++;
							((COLORLIFESOUND)thisCLSMDIChild).Ablauf_Dialog = this;
							if (thisCLSMDIChild != Owner) {
								MDIChildCLS = (COLORLIFESOUND)thisCLSMDIChild;
								}
							}
						}

					// With more than one such window, the close is cancelled and the dialog moves
					// to the remembered window, which is activated before the old owner is closed.
					// Only the last window really closes the dialog and clears the theater's
					// reference.
					if (ablaufDialogFormsCount > 1) {
						ea.Cancel = true;						// Dialog (vorübergehend nicht) schließen
						Owner = MDIChildCLS;					// Owner neu zuordnen
						Owner.Activate();
						thisCLS.Close();
						}
					else {
						// letzter Dialog endgültig schließen
						if (Owner.MdiParent is ALMEZO_THEATER) {
							((ALMEZO_THEATER)Owner.MdiParent).TheaterGlobals.CLS_Ablauf_Dialog = null;
							}
						}
					}
				else {
					// Every other close reason, such as OK or Cancel, releases the dialog
					// everywhere: the theater reference and each COLORLIFESOUND child's
					// Ablauf_Dialog are set to null.
					if (Owner.MdiParent is ALMEZO_THEATER) {
						((ALMEZO_THEATER)Owner.MdiParent).TheaterGlobals.CLS_Ablauf_Dialog = null;
						}
					foreach (BASISPROJEKT thisCLSMDIChild in Owner.MdiParent.MdiChildren) {
						if (thisCLSMDIChild is COLORLIFESOUND) {
							((COLORLIFESOUND)thisCLSMDIChild).Ablauf_Dialog = null;
							}
						}
					} //CLOSOREASON
				}
			catch (Exception x) {
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				}
			} // Ende ABLAUF_DIALOG_FormClosing

		/// <summary>
		/// Dialogfenster endgültig aus dem Speicher entfernen.
		/// </summary>
		/// <param name="obj">der Auslöser</param>
		/// <param name="ea">die Eventparameter des Auslösers</param>
		protected void ABLAUF_DIALOG_FormClosed(object obj, FormClosedEventArgs ea) {
			try {
				// Disposes the tooltip and help provider created in LoadHandler, then the form
				// itself.
				DialogToolTip.Dispose();
				DialogHilfe.Dispose();
				base.Dispose();
				}
			catch (Exception x) {
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				}
			} // Ende ABLAUF_DIALOG_FormClosed

		/// <summary>
		/// Dialogfenster "Ablauf-Dialog" schließen (behalten jedoch alle Einstellungen)
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void OKButton_Click(object sender, EventArgs e) {
			try {
				// Every COLORLIFESOUND window stores the current tab page and clears
				// Ablaufdialog_Init, so the next Generationen_Init takes a fresh snapshot and the
				// current values are kept.
				foreach (BASISPROJEKT thisBaPrj in Owner.MdiParent.MdiChildren) {
					if (thisBaPrj is COLORLIFESOUND) {
						COLORLIFESOUND thisClPrj = (COLORLIFESOUND)thisBaPrj;
						thisClPrj.CLSGlobals.AblaufDialogSeite = tabControl1.SelectedIndex;
						thisClPrj.CLSGlobals.Ablaufdialog_Init = false;
						}
					}
				Close();
				}
			catch (Exception x) {
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				}
			} // Ende OKButton_Click

		/// <summary>
		/// Dialogfenster "Ablauf-Dialog" schließen (Einstellungen beim Öffnen des Ablauf-Dialogs wiederherstellen)
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void AbbrechenButton_Click(object sender, EventArgs e) {
			COLORLIFESOUND thisClPrj = null;
			try {
				// The restore runs under the project's thread lock so generation computation does
				// not see half-restored settings; the finally block always releases it.
				BGlobals.BPrj.ThreadSynchroStart();
				foreach (BASISPROJEKT thisBaPrj in Owner.MdiParent.MdiChildren) {
					if (thisBaPrj is COLORLIFESOUND) {
						thisClPrj = (COLORLIFESOUND)thisBaPrj;
						// Only windows whose snapshot was taken in this session are restored,
						// which avoids writing stale Abbr values into a window the dialog never
						// loaded.
						if (thisClPrj.CLSGlobals.Ablaufdialog_Init) {
							// Grid-Generationenanzeige und Rechenregel-Monitor:
							thisClPrj.CLSGlobals.RRLeben = thisClPrj.CLSGlobals.AbbrRRLeben;
							thisClPrj.CLSGlobals.RRNeue = thisClPrj.CLSGlobals.AbbrRRNeue;
							thisClPrj.CLSGlobals.Mindestzeit = thisClPrj.CLSGlobals.AbbrMindestzeit;
							thisClPrj.CLSGlobals.Schrittweite = thisClPrj.CLSGlobals.AbbrSchrittweite;
							thisClPrj.CLSGlobals.RRIndex = thisClPrj.CLSGlobals.AbbrRRIndex;
							// Rewrites all 25 rule entries, indices 0 to 24, in place: each entry
							// is emptied and the saved string is inserted.
							for (int rri = 0; rri <= 24; rri++) {
								thisClPrj.CLSGlobals.RRAdr[rri].Remove(0, thisClPrj.CLSGlobals.RRAdr[rri].Length);
								thisClPrj.CLSGlobals.RRAdr[rri].Insert(0, thisClPrj.CLSGlobals.AbbrRRAdr[rri]);
								}
							thisClPrj.CLSGlobals.Gestalten = thisClPrj.CLSGlobals.AbbrGestalten;
							thisClPrj.CLSGlobals.ausRRListe = thisClPrj.CLSGlobals.AbbrausRRListe;

							// Grafikklang:
							thisClPrj.CLSGlobals.Schrw_Leben = thisClPrj.CLSGlobals.AbbrSchrw_Leben;
							thisClPrj.CLSGlobals.Schrw_Neue = thisClPrj.CLSGlobals.AbbrSchrw_Neue;
							thisClPrj.CLSGlobals.Schrw_Zufall = thisClPrj.CLSGlobals.AbbrSchrw_Zufall;
							thisClPrj.CLSGlobals.Gen_Wechsel = thisClPrj.CLSGlobals.AbbrGen_Wechsel;
							thisClPrj.CLSGlobals.Gen_Ende = thisClPrj.CLSGlobals.AbbrGen_Ende;
							thisClPrj.CLSGlobals.Gen0_Nachfrage = thisClPrj.CLSGlobals.AbbrGen0_Nachfrage;
							thisClPrj.CLSGlobals.ClKlangtakt = thisClPrj.CLSGlobals.AbbrClKlangtakt;
							thisClPrj.CLSGlobals.ClKlangmodus = thisClPrj.CLSGlobals.AbbrClKlangmodus;
							thisClPrj.CLSGlobals.Musterausgabe = thisClPrj.CLSGlobals.AbbrMusterausgabe;
							thisClPrj.CLSGlobals.ClLeerfeldpos = thisClPrj.CLSGlobals.AbbrClLeerfeldpos;
							thisClPrj.CLSGlobals.ClKlangtiefe = thisClPrj.CLSGlobals.AbbrClKlangtiefe;
							thisClPrj.CLSGlobals.ClSounds = thisClPrj.CLSGlobals.AbbrClSounds;

							//alle Einstellungen neu setzen:
							thisClPrj.CLSGlobals.ClGrafikklangInit = 3;
							thisClPrj.CLSGlobals.Ablaufdialog_Init = false;
							}
						}
					}
				Close();
				}
			catch (Exception x) {
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				}
			finally {
				BGlobals.BPrj.ThreadSynchroEnde();
				}
			} // Ende AbbrechenButton_Click

		/// <summary>
		/// zeigt die Hilfeseite der aktuellen Registerkarte an.
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void HilfeButton_Click(object sender, EventArgs e) {
			TabPage thisTabPage = tabControl1.SelectedTab;

			// Each tab page maps to one help topic, and Help_Language 1 to 7 selects the
			// language-specific help file. Any other language value opens nothing.
			if (thisTabPage == Programm_TabPage) {
				switch (BGlobals.Help_Language) {
					case 1: Help.ShowHelp(this, "CLifeS_5_1_Deutsch.chm", "html/clifprogramm.htm");
						break;
					case 2: Help.ShowHelp(this, "CLifeS_5_1_English.chm", "html/clifprogramm.htm");
						break;
					case 3: Help.ShowHelp(this, "CLifeS_5_1_Spanish.chm", "html/clifprogramm.htm");
						break;
					case 4: Help.ShowHelp(this, "CLifeS_5_1_Portuguese.chm", "html/clifprogramm.htm");
						break;
					case 5: Help.ShowHelp(this, "CLifeS_5_1_Italian.chm", "html/clifprogramm.htm");
						break;
					case 6: Help.ShowHelp(this, "CLifeS_5_1_French.chm", "html/clifprogramm.htm");
						break;
					case 7: Help.ShowHelp(this, "CLifeS_5_1_other.chm", "html/clifprogramm.htm");
						break;
					}
				}
			else if (thisTabPage == Generationen_TabPage) {
				switch (BGlobals.Help_Language) {
					case 1: Help.ShowHelp(this, "CLifeS_5_1_Deutsch.chm", "html/clif4egc.htm");
						break;
					case 2: Help.ShowHelp(this, "CLifeS_5_1_English.chm", "html/clif4egc.htm");
						break;
					case 3: Help.ShowHelp(this, "CLifeS_5_1_Spanish.chm", "html/clif4egc.htm");
						break;
					case 4: Help.ShowHelp(this, "CLifeS_5_1_Portuguese.chm", "html/clif4egc.htm");
						break;
					case 5: Help.ShowHelp(this, "CLifeS_5_1_Italian.chm", "html/clif4egc.htm");
						break;
					case 6: Help.ShowHelp(this, "CLifeS_5_1_French.chm", "html/clif4egc.htm");
						break;
					case 7: Help.ShowHelp(this, "CLifeS_5_1_other.chm", "html/clif4egc.htm");
						break;
					}
				}
			else if (thisTabPage == Gestalten_TabPage) {
				switch (BGlobals.Help_Language) {
					case 1: Help.ShowHelp(this, "CLifeS_5_1_Deutsch.chm", "html/clif66cu.htm");
						break;
					case 2: Help.ShowHelp(this, "CLifeS_5_1_English.chm", "html/clif66cu.htm");
						break;
					case 3: Help.ShowHelp(this, "CLifeS_5_1_Spanish.chm", "html/clif66cu.htm");
						break;
					case 4: Help.ShowHelp(this, "CLifeS_5_1_Portuguese.chm", "html/clif66cu.htm");
						break;
					case 5: Help.ShowHelp(this, "CLifeS_5_1_Italian.chm", "html/clif66cu.htm");
						break;
					case 6: Help.ShowHelp(this, "CLifeS_5_1_French.chm", "html/clif66cu.htm");
						break;
					case 7: Help.ShowHelp(this, "CLifeS_5_1_other.chm", "html/clif66cu.htm");
						break;
					}
				}
			else if (thisTabPage == Klang_TabPage) {
				switch (BGlobals.Help_Language) {
					case 1: Help.ShowHelp(this, "CLifeS_5_1_Deutsch.chm", "html/clif2up1.htm");
						break;
					case 2: Help.ShowHelp(this, "CLifeS_5_1_English.chm", "html/clif2up1.htm");
						break;
					case 3: Help.ShowHelp(this, "CLifeS_5_1_Spanish.chm", "html/clif2up1.htm");
						break;
					case 4: Help.ShowHelp(this, "CLifeS_5_1_Portuguese.chm", "html/clif2up1.htm");
						break;
					case 5: Help.ShowHelp(this, "CLifeS_5_1_Italian.chm", "html/clif2up1.htm");
						break;
					case 6: Help.ShowHelp(this, "CLifeS_5_1_French.chm", "html/clif2up1.htm");
						break;
					case 7: Help.ShowHelp(this, "CLifeS_5_1_other.chm", "html/clif2up1.htm");
						break;
					}
				}
			else if (thisTabPage == Sounds_TabPage) {
				switch (BGlobals.Help_Language) {
					case 1: Help.ShowHelp(this, "CLifeS_5_1_Deutsch.chm", "html/clif05gr.htm");
						break;
					case 2: Help.ShowHelp(this, "CLifeS_5_1_English.chm", "html/clif05gr.htm");
						break;
					case 3: Help.ShowHelp(this, "CLifeS_5_1_Spanish.chm", "html/clif05gr.htm");
						break;
					case 4: Help.ShowHelp(this, "CLifeS_5_1_Portuguese.chm", "html/clif05gr.htm");
						break;
					case 5: Help.ShowHelp(this, "CLifeS_5_1_Italian.chm", "html/clif05gr.htm");
						break;
					case 6: Help.ShowHelp(this, "CLifeS_5_1_French.chm", "html/clif05gr.htm");
						break;
					case 7: Help.ShowHelp(this, "CLifeS_5_1_other.chm", "html/clif05gr.htm");
						break;
					}
				}
			} // Ende HilfeButton_Click

		#endregion Ablauf_Dialog:EventRoutinen

		#region Programm_TabPage

		/// <summary>
		/// Initialisierung Seite 1
		/// </summary>
		/// <param name="Kontrollen_Init">Initialisierung der Seitenkontrollen</param>
		/// <param name="Text_Init">Initialisierung der Texte</param>
		public void Programm_Init(bool Kontrollen_Init, bool Text_Init) {
			try {
				if (InvokeRequired) {
					DialogDelegate theEventHandlerDelegate = new DialogDelegate(Programm_Init);
					BeginInvoke(theEventHandlerDelegate, new object[] { Kontrollen_Init, Text_Init });
					return;
					}
				ProgrammInit = true;

				// Texts use the user language, help strings the help language. SetShowHelp(false)
				// keeps the HelpProvider from reacting to F1 itself, so help is shown only through
				// ABLAUF_DIALOG_HelpRequested.
				if (Text_Init) {
					PauseButton.Text = AD_Texte.Seite_1_Texte[userlang, (int)Programm_page_controls.pause, (int)Texte.text];
					DialogToolTip.SetToolTip(PauseButton, AD_Texte.Seite_1_Texte[userlang, (int)Programm_page_controls.pause, (int)Texte.tooltip]);
					DialogHilfe.SetHelpString(PauseButton, AD_Texte.Seite_1_Texte[helplang, (int)Programm_page_controls.pause, (int)Texte.hilfe]);
					DialogHilfe.SetShowHelp(PauseButton, false);
					AufrufeGroupBox.Text = AD_Texte.Seite_1_Texte[userlang, (int)Programm_page_controls.aufrufeGroupBox, (int)Texte.text];
					DialogToolTip.SetToolTip(AufrufeLabel, AD_Texte.Seite_1_Texte[userlang, (int)Programm_page_controls.aufrufeGroupBox, (int)Texte.tooltip]);
					InfoButton.Text = AD_Texte.Seite_1_Texte[userlang, (int)Programm_page_controls.infoButton, (int)Texte.text];
					DialogToolTip.SetToolTip(InfoButton, AD_Texte.Seite_1_Texte[userlang, (int)Programm_page_controls.infoButton, (int)Texte.tooltip]);
					}

				if (ProgrammInit) {
					ProgrammInit = false;
					}
				}

			catch (Exception x) {
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				ProgrammInit = false;
				}
			} // Ende Programm_Init

		/// <summary>
		/// Pause-Button: Pausieren/Fortsetzen
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void PauseButton_Click(object sender, EventArgs e) {
			// When the current action is Editieren.Anhalten, the first menu item is clicked twice;
			// otherwise it is clicked once.
			if (CLSGlobals.Aktion == Editieren.Anhalten) {
				BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
				}
			BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick(); // Anhalten-Fortsetzen
			} // Ende PauseButton_Click

		/// <summary>
		/// Info-Button: Zeigt Strukturinformationen.
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void InfoButton_Click(object sender, EventArgs e) {
			// Forwards to item 5 of the third main menu.
			BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[5].PerformClick();
			} // Ende InfoButton_Click

		#endregion Programm_TabPage

		#region Generationen_TabPage

		/// <summary>
		/// Initialisierung Seite 2
		/// </summary>
		/// <param name="Kontrollen_Init">Initialisierung der Seitenkontrollen</param>
		/// <param name="Text_Init">Initialisierung der Texte</param>
		public void Generationen_Init(bool Kontrollen_Init, bool Text_Init) {
			try {
				if (InvokeRequired) {
					DialogDelegate theEventHandlerDelegate = new DialogDelegate(Generationen_Init);
					BeginInvoke(theEventHandlerDelegate, new object[] { Kontrollen_Init, Text_Init });
					return;
					}

				GenerationenInit = true;

				// The test version disables rule load and save and makes the combo box a pure
				// drop-down list, so no rule text can be typed.
				if (BGlobals.TESTVERSION) {
					RR_Laden_Button.Enabled = RR_Speichern_Button.Enabled = false;
					Rechenregel_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
					}

				if (Kontrollen_Init) {
					Schrittweite_TextBox.Text = CLSGlobals.Schrittweite.ToString();
					Mindestzeit_TextBox.Text = CLSGlobals.Mindestzeit.ToString();

					// A scroll bar Value above Maximum would throw, so the bar is clamped while
					// the text box keeps the true value. Example: Schrittweite 500 with Maximum
					// 100 shows 100 on the bar and 500 in the box.
					if (CLSGlobals.Schrittweite <= Schrittweite_ScrollBar.Maximum) {
						Schrittweite_ScrollBar.Value = CLSGlobals.Schrittweite;
						}
					else {
						Schrittweite_ScrollBar.Value = Schrittweite_ScrollBar.Maximum;
						}

					if (CLSGlobals.Mindestzeit <= Mindestzeit_ScrollBar.Maximum) {
						Mindestzeit_ScrollBar.Value = CLSGlobals.Mindestzeit;
						}
					else {
						Mindestzeit_ScrollBar.Value = Mindestzeit_ScrollBar.Maximum;
						}

					Rechenregel_ComboBox.Items.Clear();
					// The list is rebuilt from RRAdr, and the displayed text is set to the entry
					// at RRIndex.
					Rechenregel_ComboBox.Items.AddRange(CLSGlobals.RRAdr);
					Rechenregel_ComboBox.Text = CLSGlobals.RRAdr[CLSGlobals.RRIndex].ToString();

		// Control properties

					RRDateiname_Label.TextAlign = ContentAlignment.MiddleCenter;
					RRDateiname_Label.Text = CLSGlobals.RRDateititel.ToString();
					}

				if (Text_Init) {
					Rechenregel_GroupBox.Text = AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.rechenregelGroupBox, (int)Texte.text];
					DialogToolTip.SetToolTip(Rechenregel_ComboBox, AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.rechenregelGroupBox, (int)Texte.tooltip]);
					DialogHilfe.SetHelpString(Rechenregel_ComboBox, AD_Texte.Seite_2_Texte[helplang, (int)Generationen_tabpage_controls.rechenregelGroupBox, (int)Texte.hilfe]);
					DialogHilfe.SetShowHelp(Rechenregel_ComboBox, false);
					Schrittweite_GroupBox.Text = AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.schrittweiteGroupBox, (int)Texte.text];
					DialogToolTip.SetToolTip(Schrittweite_TextBox, AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.schrittweiteGroupBox, (int)Texte.tooltip]);
					DialogHilfe.SetHelpString(Schrittweite_TextBox, AD_Texte.Seite_2_Texte[helplang, (int)Generationen_tabpage_controls.schrittweiteGroupBox, (int)Texte.hilfe]);
					DialogHilfe.SetShowHelp(Schrittweite_TextBox, false);
					Mindestzeit_GroupBox.Text = AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.mindestzeitGroupBox, (int)Texte.text];
					DialogToolTip.SetToolTip(Mindestzeit_TextBox, AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.mindestzeitGroupBox, (int)Texte.tooltip]);
					DialogHilfe.SetHelpString(Mindestzeit_TextBox, AD_Texte.Seite_2_Texte[helplang, (int)Generationen_tabpage_controls.mindestzeitGroupBox, (int)Texte.hilfe]);
					DialogHilfe.SetShowHelp(Mindestzeit_TextBox, false);
					RR_Speichern_Button.Text = AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.RR_SpeichernButton, (int)Texte.text];
					DialogToolTip.SetToolTip(RR_Speichern_Button, AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.RR_SpeichernButton, (int)Texte.tooltip]);
					DialogHilfe.SetHelpString(RR_Speichern_Button, AD_Texte.Seite_2_Texte[helplang, (int)Generationen_tabpage_controls.RR_SpeichernButton, (int)Texte.hilfe]);
					DialogHilfe.SetShowHelp(RR_Speichern_Button, false);
					RR_Laden_Button.Text = AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.RR_LadenButton, (int)Texte.text];
					DialogToolTip.SetToolTip(RR_Laden_Button, AD_Texte.Seite_2_Texte[userlang, (int)Generationen_tabpage_controls.RR_LadenButton, (int)Texte.tooltip]);
					DialogHilfe.SetHelpString(RR_Laden_Button, AD_Texte.Seite_2_Texte[helplang, (int)Generationen_tabpage_controls.RR_LadenButton, (int)Texte.hilfe]);
					DialogHilfe.SetShowHelp(RR_Laden_Button, false);
					}

				// Snapshot for Cancel, taken only at the start of a dialog session. The rule
				// entries are copied with ToString, so later in-place edits of RRAdr do not change
				// the saved strings.
				if (!CLSGlobals.Ablaufdialog_Init) {
					CLSGlobals.AbbrRRLeben = CLSGlobals.RRLeben;
					CLSGlobals.AbbrRRNeue = CLSGlobals.RRNeue;
					CLSGlobals.AbbrMindestzeit = CLSGlobals.Mindestzeit;
					CLSGlobals.AbbrSchrittweite = CLSGlobals.Schrittweite;
					CLSGlobals.AbbrRRIndex = CLSGlobals.RRIndex;
					for (int rrl = 0; rrl <= 24; rrl++) {
						CLSGlobals.AbbrRRAdr[rrl] = CLSGlobals.RRAdr[rrl].ToString();
						}
					}

				// GenerationenInit is cleared on both success and failure; otherwise the page
				// handlers would stay muted.
				GenerationenInit = false;
				}

			catch (Exception x) {
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				GenerationenInit = false;
				}
			} // Ende Generationen_Init

		/// <summary>
		/// Rechenregel_ComboBox
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void Rechenregel_ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			string reReg;

			// Returns early during Init, when the index is unchanged, or when SelectedIndex is -1,
			// which RemoveAt in LostFocus can report.
			if (GenerationenInit || (CLSGlobals.RRIndex == Rechenregel_ComboBox.SelectedIndex) || Rechenregel_ComboBox.SelectedIndex < 0) return; // Mono: Items.RemoveAt meldet -1

			try {
				BGlobals.BPrj.ThreadSynchroStart();

				reReg = Rechenregel_ComboBox.SelectedItem.ToString();
				// RREingUmw parses the chosen rule into RRLeben and RRNeue. On success the index
				// is accepted and the Ende, konstant and alternierend states are reset. On failure
				// the old selection is restored; that re-entry returns at once because the index
				// equals RRIndex.
				if (CLSGlobals.ColorLIFESound.CLSProcs.RREingUmw(ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue, reReg) == true) {
					CLSGlobals.RRIndex = Rechenregel_ComboBox.SelectedIndex;
					CLSGlobals.Ende = CLSGlobals.konstant = CLSGlobals.alternierend = false;
					}
				else {
					Rechenregel_ComboBox.SelectedIndex = CLSGlobals.RRIndex;
					}
				}

			finally {
				BGlobals.BPrj.ThreadSynchroEnde();
				}

			} // Ende Rechenregel_ComboBox_SelectedIndexChanged

		/// <summary>
		/// Rechenregel_ComboBox
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void Rechenregel_ComboBox_LostFocus(object sender, EventArgs e) {
			string reReg;

			BGlobals.BPrj.ThreadSynchroStart();

			reReg = Rechenregel_ComboBox.Text;
			// A typed rule that parses replaces the entry at RRIndex both in the combo box and, in
			// place, in RRAdr. An unparsable one beeps and restores the stored text, leaving
			// RRLeben and RRNeue to whatever RREingUmw left in them.
			if (CLSGlobals.ColorLIFESound.CLSProcs.RREingUmw(ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue, reReg) == true) {
				Rechenregel_ComboBox.Items.RemoveAt(CLSGlobals.RRIndex);
				Rechenregel_ComboBox.Items.Insert(CLSGlobals.RRIndex, reReg);
				Rechenregel_ComboBox.Text = reReg;
				CLSGlobals.RRAdr[CLSGlobals.RRIndex].Remove(0, CLSGlobals.RRAdr[CLSGlobals.RRIndex].Length);
				CLSGlobals.RRAdr[CLSGlobals.RRIndex].Insert(0, reReg);
				CLSGlobals.Ende = CLSGlobals.konstant = CLSGlobals.alternierend = false;
				}
			else {
				SystemSounds.Hand.Play();
				Rechenregel_ComboBox.Text = Rechenregel_ComboBox.Items[CLSGlobals.RRIndex].ToString();
				}

			BGlobals.BPrj.ThreadSynchroEnde();
			} // Ende Rechenregel_ComboBox_LostFocus

		/// <summary>
		/// RR_Speichern_Button
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void RR_Speichern_Button_Click(object sender, EventArgs e) {
			bool gelesen = true;
			// The false argument selects saving; gelesen is passed only because RR_Datei takes it
			// by reference.
			CLSGlobals.ColorLIFESound.CLSProcs.RR_Datei(false, ref gelesen);
			} // Ende RR_Speichern_Button_Click

		/// <summary>
		/// RR_Laden_Button
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void RR_Laden_Button_Click(object sender, EventArgs e) {
			bool gelesen = true;
			CLSGlobals.ColorLIFESound.CLSProcs.RR_Datei(true, ref gelesen);
			// After a load, gelesen is checked; when it comes back false the combo box text is
			// reset to the entry at RRIndex.
			if (gelesen == false) Rechenregel_ComboBox.Text = Rechenregel_ComboBox.Items[CLSGlobals.RRIndex].ToString();
			} // Ende RR_Laden_Button_Click

		/// <summary>
		/// Zugriff auf CLSMindestzeit per TextBox
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void Mindestzeit_TextBox_LostFocus(object sender, EventArgs e) {
			int mtAlt = CLSGlobals.Mindestzeit;
			try {
				// Non-numeric text, overflow or a negative value throws and is caught below, which
				// beeps and restores the previous value. Example: "-5" or "abc" leaves Mindestzeit
				// unchanged.
				CLSGlobals.Mindestzeit = Convert.ToInt32(Mindestzeit_TextBox.Text);
				if (CLSGlobals.Mindestzeit < 0) throw new Exception();

				// GenerationenInit makes Mindestzeit_ScrollBar_ValueChanged return early, so
				// setting the bar does not write back a clamped value. Example: 5000 above Maximum
				// keeps 5000 and only the bar shows Maximum.
				GenerationenInit = true;
				if (CLSGlobals.Mindestzeit <= Mindestzeit_ScrollBar.Maximum) {
					Mindestzeit_ScrollBar.Value = CLSGlobals.Mindestzeit;
					}
				else {
					Mindestzeit_ScrollBar.Value = Mindestzeit_ScrollBar.Maximum;
					}
				GenerationenInit = false;
				}
			catch {
				SystemSounds.Hand.Play();
				CLSGlobals.Mindestzeit = mtAlt;
				Mindestzeit_TextBox.Text = mtAlt.ToString();
				}
			} // Ende Mindestzeit_TextBox_LostFocus

		/// <summary>
		/// Zugriff auf CLSMindestzeit per ScrollBar
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void Mindestzeit_ScrollBar_ValueChanged(object sender, EventArgs e) {
			// Skips programmatic changes and values already stored, which also stops the text box
			// and scroll bar updates from looping.
			if (GenerationenInit || (CLSGlobals.Mindestzeit == Mindestzeit_ScrollBar.Value)) return;

			// A negative bar value is not stored, but the text box is still refreshed from the
			// stored value.
			if (Mindestzeit_ScrollBar.Value >= 0) CLSGlobals.Mindestzeit = Mindestzeit_ScrollBar.Value;
			Mindestzeit_TextBox.Text = CLSGlobals.Mindestzeit.ToString();
			} // Ende Mindestzeit_ScrollBar_ValueChanged

		/// <summary>
		/// Zugriff auf CLSSchrittweite per TextBox
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void Schrittweite_TextBox_LostFocus(object sender, EventArgs e) {
			int swAlt = CLSGlobals.Schrittweite;
			try {
				BGlobals.BPrj.ThreadSynchroStart();

				// Same parsing rules as Mindestzeit, but under the thread lock; finally releases
				// it even after a parse error.
				CLSGlobals.Schrittweite = Convert.ToInt32(Schrittweite_TextBox.Text);
				if (CLSGlobals.Schrittweite < 0) throw new Exception();

				GenerationenInit = true;
				if (CLSGlobals.Schrittweite <= Schrittweite_ScrollBar.Maximum) {
					Schrittweite_ScrollBar.Value = CLSGlobals.Schrittweite;
					}
				else {
					Schrittweite_ScrollBar.Value = Schrittweite_ScrollBar.Maximum;
					}
				GenerationenInit = false;
				}

			catch {
				SystemSounds.Hand.Play();
				CLSGlobals.Schrittweite = swAlt;
				Schrittweite_TextBox.Text = swAlt.ToString();
				}

			finally {
				BGlobals.BPrj.ThreadSynchroEnde();
				}
			} // Ende Schrittweite_TextBox_LostFocus

		/// <summary>
		/// Zugriff auf CLSSchrittweite per ScrollBar
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="e">die Eventparameter des Auslösers</param>
		private void Schrittweite_ScrollBar_ValueChanged(object sender, EventArgs e) {
			// Skips programmatic changes and unchanged values. Otherwise the new step is stored
			// under the thread lock and mirrored to the text box.
			if (GenerationenInit || (CLSGlobals.Schrittweite == Schrittweite_ScrollBar.Value)) return;

			try {
				BGlobals.BPrj.ThreadSynchroStart();

				if (Schrittweite_ScrollBar.Value >= 0) CLSGlobals.Schrittweite = Schrittweite_ScrollBar.Value;
				Schrittweite_TextBox.Text = CLSGlobals.Schrittweite.ToString();
				}

			finally {
				BGlobals.BPrj.ThreadSynchroEnde();
				}
			} // Ende Schrittweite_ScrollBar_ValueChanged

		#endregion Generationen_TabPage

		} // Ende class ABLAUF_DIALOG
	} // Ende namespace CLS
