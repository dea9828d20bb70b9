/*
 * Implements a settings dialog for the project window that owns it, editing that window's
 * CLSGlobals on four tab pages: graphics, colours, palette and sound graphics. LoadHandler saves a
 * snapshot of the current values per CLSGlobals object in Sicherungen, labels everything from
 * multilingual text tables, and fills the four pages through their Init methods. Each Init sets a
 * page flag while it writes to the controls, so the change handlers ignore those writes. The
 * handlers write CLSGlobals between ThreadSynchroStart and ThreadSynchroEnde, set Ausgabezwang,
 * and usually re-run the page's Init with controls but not texts. OK drops the snapshots,
 * Abbrechen writes them back, and FormClosing passes the dialog to another project window when its
 * owner closes.
 */
namespace CLS
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Media;
	using System.Windows.Forms;
	using zenraTra;
	using TheaterPrj;

	/// <summary>
	/// Darstellung-Dialog-Fenster
	/// </summary>
	public partial class DARSTELLUNG_DIALOG : Form
	{
		/// <summary>
		/// Matches the four page Init methods, so BeginInvoke can re-post a call to them onto the
		/// dialog's UI thread.
		/// </summary>
		private delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);
		/// <summary>
		/// Lets LoadHandler re-post itself to the UI thread in the same way.
		/// </summary>
		private delegate void LoadHandlerDelegate(object obj, EventArgs ea);

		/// <summary>
		/// Werte eines Projektfensters beim Öffnen des Dialogs (für Abbrechen).
		/// </summary>
		private class Darstellungswerte
		{
			/// <summary>
			/// One instance per CLSGlobals key in Sicherungen, filled once on the first load for
			/// that project window and written back field by field in AbbrechenButton_Click.
			/// </summary>
			public int Grafikmodus, PalettenListenIndex, Farbmodus, Farbanzahl, Farbwechsel, Farbmischung;
			public int Farbschrw_rot, Farbschrw_gruen, Farbschrw_blau;
			public float Zellen_d;
			public bool ZPGrvar, ZPGrkleiner1, Dezimaler_Z_d, eine_Grundfarbe, Grundfarben_fortlaufend, WindowsFarbendialog;
			public bool Klanggrafik, Sound_Bewegung, Leerfeldpunkt;
			/// <summary>
			/// Holds a clone, so later in-place edits of the live palette array do not change the
			/// saved copy; Color is a struct, so the clone copies the colour values.
			/// </summary>
			public Color[] ZPalAnwender;
			/// <summary>
			/// Taken as plain strings through ToString, because the live objects are changed in
			/// place with Remove/Append and would otherwise change the saved value as well.
			/// </summary>
			public string Pal_Dateiname, Pal_Dateititel;
		}

		#region Darstellung_Dialog:EventRoutinen

		/// <summary>
		/// lädt die Formularfelder und die Einstellungen.
		/// </summary>
		/// <param name="obj">der Auslöser</param>
		/// <param name="ea">die Eventparameter des Auslösers</param>
		public void LoadHandler(object obj, EventArgs ea)
		{
			// Any exception is logged through Ausnahmeprotokollierung and the dialog stays open.
			try
			{
				// When called from a non-UI thread, the call is queued asynchronously on the UI
				// thread and this invocation returns at once.
				if (InvokeRequired)
				{
					BeginInvoke(new LoadHandlerDelegate(LoadHandler), new object[] { obj, ea });
					return;
				}

				// The language settings start at 1 and the text tables at 0, hence the
				// subtraction. A help index above 5 falls back to the user language; for example,
				// Help_Language 7 gives 6, which is replaced by userlang.
				userlang = BGlobals.User_Language - 1;
				helplang = BGlobals.Help_Language - 1;
				if (helplang > 5) helplang = userlang;

				// DialogToolTip is null only before the first load, so the starting tab, the icon
				// and the tooltip and help providers are set up once and reused by later loads.
				// Owner must already be set, because Owner.Icon is read here.
				if (DialogToolTip == null)
				{
					// nur beim 1. Aufruf
					tabControl1.SelectedIndex = DarstellungDialogSeite;
					Icon = Owner.Icon;
					DialogToolTip = new ToolTip();
					DialogToolTip.AutoPopDelay = 5000;
					DialogToolTip.InitialDelay = 500;
					DialogToolTip.ReshowDelay = 500;
					DialogToolTip.ShowAlways = true;
					DialogHilfe = new HelpProvider();
				}

				// Einstellungen dieses Projektfensters beim Öffnen für Abbrechen merken
				if (!Sicherungen.ContainsKey(CLSGlobals))
				{
					// An entry is added only when this CLSGlobals has none, so loading again for
					// the same project window does not replace the original values with edited
					// ones. Several project windows can each have an entry at the same time.
					Sicherungen.Add(CLSGlobals, new Darstellungswerte
					{
						Grafikmodus = CLSGlobals.Grafikmodus, PalettenListenIndex = CLSGlobals.PalettenListenIndex,
						Farbmodus = CLSGlobals.Farbmodus, Farbanzahl = CLSGlobals.Farbanzahl, Farbwechsel = CLSGlobals.Farbwechsel,
						Farbmischung = CLSGlobals.Farbmischung, Farbschrw_rot = CLSGlobals.Farbschrw_rot,
						Farbschrw_gruen = CLSGlobals.Farbschrw_gruen, Farbschrw_blau = CLSGlobals.Farbschrw_blau,
						Zellen_d = CLSGlobals.Zellen_d, ZPGrvar = CLSGlobals.ZPGrvar, ZPGrkleiner1 = CLSGlobals.ZPGrkleiner1,
						Dezimaler_Z_d = CLSGlobals.Dezimaler_Z_d, eine_Grundfarbe = CLSGlobals.eine_Grundfarbe,
						Grundfarben_fortlaufend = CLSGlobals.Grundfarben_fortlaufend, WindowsFarbendialog = CLSGlobals.WindowsFarbendialog,
						Klanggrafik = CLSGlobals.Klanggrafik, Sound_Bewegung = CLSGlobals.Sound_Bewegung, Leerfeldpunkt = CLSGlobals.Leerfeldpunkt,
						ZPalAnwender = (Color[])CLSGlobals.ZPalAnwender.Clone(),
						Pal_Dateiname = CLSGlobals.Pal_Dateiname.ToString(), Pal_Dateititel = CLSGlobals.Pal_Dateititel.ToString()
					});
				}

				// The caption is the localised dialog title followed by the project window's text.
				Text = DD_Texte.Dialogtexte[userlang, 0] + ": " + BGlobals.BPrj.Text;
				Grafik_TabPage.Text = DD_Texte.Dialogtexte[userlang, 1];
				Farben_TabPage.Text = DD_Texte.Dialogtexte[userlang, 2];
				Palette_TabPage.Text = DD_Texte.Dialogtexte[userlang, 3];
				Klanggrafik_TabPage.Text = DD_Texte.Dialogtexte[userlang, 4];
				// The same control is passed as text target and tooltip target; row 0, 1 or 2 of
				// Basistexte gives the text, tooltip and help for OK, Cancel and Help.
				Beschriften(OK, OK, DD_Texte.Basistexte, 0);
				Beschriften(Abbrechen, Abbrechen, DD_Texte.Basistexte, 1);
				Beschriften(Hilfe, Hilfe, DD_Texte.Basistexte, 2);

				// Each page is filled with both control values and texts; the handlers later call
				// the same methods with Text_Init false to refresh only the values.
				Grafik_Init(true, true);
				Farben_Init(true, true);
				Palette_Init(true, true);
				Klanggrafik_Init(true, true);
			}
			catch (Exception x)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
			}
		} // Ende LoadHandler

		/// <summary>
		/// Text, Tooltip und (falls die Tabelle einen hat) Hilfetext einer Tabellenzeile setzen.
		/// </summary>
		private void Beschriften(Control Textkontrolle, Control Tipkontrolle, string[,,] Tabelle, int Zeile)
		{
			// The table is indexed as [language, row, column]: column 0 is the caption, column 1
			// the tooltip and column 2, if present, the help text. A null Textkontrolle keeps its
			// caption and only receives tooltip and help, as for the axis labels on the sound
			// graphics page.
			if (Textkontrolle != null) Textkontrolle.Text = Tabelle[userlang, Zeile, 0];
			DialogToolTip.SetToolTip(Tipkontrolle, Tabelle[userlang, Zeile, 1]);
			// Only tables whose third dimension has more than two columns carry help texts; these
			// are read in the help language, not the user language.
			if (Tabelle.GetLength(2) > 2)
			{
				DialogHilfe.SetHelpString(Tipkontrolle, Tabelle[helplang, Zeile, 2]);
				// Turns off the HelpProvider's own display, so F1 reaches
				// DARSTELLUNG_DIALOG_HelpRequested, which reads the string with GetHelpString and
				// shows it in a MessageBox.
				DialogHilfe.SetShowHelp(Tipkontrolle, false);
			}
		}

		/// <summary>
		/// Zahleneingabe prüfen: außerhalb der Grenzen wird sie abgewiesen und der alte Wert angezeigt.
		/// </summary>
		private int Eingabe_Wert(TextBox Feld, int Minimum, int Maximum, int Alt)
		{
			// Convert.ToInt32 throws on empty, non-numeric or too large text. Values out of range
			// are turned into a FormatException, so every bad entry ends in the same catch.
			// Example with the bounds 1 to 256 and old value 16: entering "300" beeps, resets the
			// box to "16" and returns 16. Callers compare the result with the old value and do
			// nothing if they are equal.
			try
			{
				int Wert = Convert.ToInt32(Feld.Text);
				if (Wert < Minimum || Wert > Maximum) throw new FormatException();
				return Wert;
			}
			catch
			{
				SystemSounds.Hand.Play();
				Feld.Text = Alt.ToString();
				return Alt;
			}
		}

		/// <summary>
		/// zeigt die kontextsensitive Hilfe an.
		/// </summary>
		/// <param name="sender">der Auslöser</param>
		/// <param name="hea">non-Standard-Eventparameter des Auslösers</param>
		private void DARSTELLUNG_DIALOG_HelpRequested(object sender, HelpEventArgs hea)
		{
			// Starts from the focused control, which is used when no mouse button is pressed.
			Control c = ActiveControl;
			string s = null;

			// Mauszeiger über dem Dialog? -> innerste Kontrolle unter dem Mauszeiger
			if (MouseButtons != MouseButtons.None)
			{
				// Descends through nested containers: the screen point is converted into each
				// container's client coordinates, and the last non-null child found is the
				// innermost control.
				for (Control k = GetChildAtPoint(PointToClient(hea.MousePos)); k != null; k = k.GetChildAtPoint(k.PointToClient(hea.MousePos)))
				{
					c = k;
				}
			}
			// Walks up the parent chain until a control has a help string. For example, the cell
			// size scroll bar has none and neither has its group box, so the search continues
			// upward; if no ancestor has one, the general text Dialogtexte[helplang, 5] is shown.
			for (; c != null && string.IsNullOrEmpty(s); c = c.Parent)
			{
				s = DialogHilfe.GetHelpString(c);
			}
			MessageBox.Show(string.IsNullOrEmpty(s) ? DD_Texte.Dialogtexte[helplang, 5] : s, CLIFES_TEXTE.ProjektTexte[helplang, 0],
				MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			// Marks the event handled so no further help processing runs.
			hea.Handled = true;
		} // Ende DARSTELLUNG_DIALOG_HelpRequested

		/// <summary>
		/// Übergibt den Dialog beim Schließen eines Projektfensters an ein anderes Projektfenster bzw. meldet ihn ab.
		/// </summary>
		/// <param name="obj">der Auslöser</param>
		/// <param name="ea">die Eventparameter des Auslösers</param>
		protected void DARSTELLUNG_DIALOG_FormClosing(object obj, FormClosingEventArgs ea)
		{
			COLORLIFESOUND thisCLS;
			COLORLIFESOUND MDIChildCLS = null;

			try
			{
				// Owner is the project window the dialog currently serves; its CLSGlobals is the
				// key of its snapshot.
				thisCLS = Owner as COLORLIFESOUND;
				// FormOwnerClosing means the owning project window is closing. The single dialog
				// is shared by all project windows of the MDI parent.
				if (ea.CloseReason == CloseReason.FormOwnerClosing)
				{
					int darstellungDialogFormsCount = 0;
					// Counts the MDI children that are COLORLIFESOUND windows, including the
					// closing owner, points each of them at this dialog, and remembers the last
					// one other than the owner as a successor.
					foreach (BASISPROJEKT thisCLSMDIChild in Owner.MdiParent.MdiChildren)
					{
						if (thisCLSMDIChild is COLORLIFESOUND)
						{
							darstellungDialogFormsCount++;
							((COLORLIFESOUND)thisCLSMDIChild).Darstellung_Dialog = this;
							if (thisCLSMDIChild != Owner) MDIChildCLS = (COLORLIFESOUND)thisCLSMDIChild;
						}
					}

					// With more than one such window the dialog survives. Its close is cancelled,
					// the closing window's snapshot is removed so Abbrechen will not touch it, and
					// the dialog moves to the successor. Cancelling an owned form's close also
					// holds up the owner's close, so the former owner is closed again once the
					// dialog no longer belongs to it. If the closing window was the last one, only
					// the theater-level reference is cleared.
					if (darstellungDialogFormsCount > 1)
					{
						ea.Cancel = true;                       // Dialog (vorübergehend nicht) schließen
						Sicherungen.Remove(thisCLS.CLSGlobals);
						Owner = MDIChildCLS;                    // Owner neu zuordnen
						Owner.Activate();
						thisCLS.Close();
					}
					else if (Owner.MdiParent is ALMEZO_THEATER)
					{
						// letzter Dialog endgültig schließen
						((ALMEZO_THEATER)Owner.MdiParent).TheaterGlobals.CLS_Darstellung_Dialog = null;
					}
				}
				else
				{
					// For any other close reason (OK, Abbrechen, the window's close box), the
					// theater reference and every project window's reference to this dialog are
					// cleared.
					if (Owner.MdiParent is ALMEZO_THEATER)
					{
						((ALMEZO_THEATER)Owner.MdiParent).TheaterGlobals.CLS_Darstellung_Dialog = null;
					}
					foreach (BASISPROJEKT thisCLSMDIChild in Owner.MdiParent.MdiChildren)
					{
						if (thisCLSMDIChild is COLORLIFESOUND) ((COLORLIFESOUND)thisCLSMDIChild).Darstellung_Dialog = null;
					}
				}
			}
			catch (Exception x)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
			}
		} // Ende DARSTELLUNG_DIALOG_FormClosing

		/// <summary>
		/// Dialogfenster endgültig aus dem Speicher entfernen.
		/// </summary>
		protected void DARSTELLUNG_DIALOG_FormClosed(object obj, FormClosedEventArgs ea)
		{
			try
			{
				// Releases the tooltip and help provider created on the first load, then the form
				// itself.
				DialogToolTip.Dispose();
				DialogHilfe.Dispose();
				base.Dispose();
			}
			catch (Exception x)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
			}
		} // Ende DARSTELLUNG_DIALOG_FormClosed

		/// <summary>
		/// Dialogfenster "Darstellung" schließen (behalten jedoch alle Einstellungen)
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			// Remembers the selected tab; LoadHandler selects it again on the next first load.
			// Only OK stores it.
			DarstellungDialogSeite = tabControl1.SelectedIndex;
			// Clearing the snapshots keeps the current values for every project window that was
			// edited.
			Sicherungen.Clear();
			Close();
		} // Ende OKButton_Click

		/// <summary>
		/// Dialogfenster "Darstellung" schließen (Einstellungen beim Öffnen des Dialogs wiederherstellen)
		/// </summary>
		private void AbbrechenButton_Click(object sender, EventArgs e)
		{
			try
			{
				// Held until the finally block, so the restoring steps run inside the project's
				// synchronisation bracket even if one of them throws.
				BGlobals.BPrj.ThreadSynchroStart();
				// Restores every project window that has a snapshot, not only the current owner.
				foreach (KeyValuePair<CLIFES_GLOBALS, Darstellungswerte> Sicherung in Sicherungen)
				{
					CLIFES_GLOBALS G = Sicherung.Key;
					Darstellungswerte W = Sicherung.Value;
					G.Grafikmodus = W.Grafikmodus;
					G.Farbmodus = W.Farbmodus;
					G.Farbanzahl = W.Farbanzahl;
					G.Farbwechsel = W.Farbwechsel;
					G.Farbmischung = W.Farbmischung;
					G.Farbschrw_rot = W.Farbschrw_rot;
					G.Farbschrw_gruen = W.Farbschrw_gruen;
					G.Farbschrw_blau = W.Farbschrw_blau;
					G.ZPGrvar = W.ZPGrvar;
					G.ZPGrkleiner1 = W.ZPGrkleiner1;
					G.Dezimaler_Z_d = W.Dezimaler_Z_d;
					G.eine_Grundfarbe = W.eine_Grundfarbe;
					G.Grundfarben_fortlaufend = W.Grundfarben_fortlaufend;
					G.WindowsFarbendialog = W.WindowsFarbendialog;
					G.Klanggrafik = W.Klanggrafik;
					G.Sound_Bewegung = W.Sound_Bewegung;
					G.Leerfeldpunkt = W.Leerfeldpunkt;
					// Copies into the existing array instead of replacing the reference, so code
					// that already holds G.ZPalAnwender sees the restored colours.
					Array.Copy(W.ZPalAnwender, G.ZPalAnwender, W.ZPalAnwender.Length);
					// The file name and title are rewritten in place in the same way, keeping the
					// existing objects.
					G.Pal_Dateiname.Remove(0, G.Pal_Dateiname.Length).Append(W.Pal_Dateiname);
					G.Pal_Dateititel.Remove(0, G.Pal_Dateititel.Length).Append(W.Pal_Dateititel);
					G.Zellen_d = W.Zellen_d;
					// Runs after Zellen_d and Dezimaler_Z_d are both restored, the same call the
					// graphics page makes after changing the cell size flags.
					G.ColorLIFESound.CLSProcs.Zellen_d_Array_Index(ref G.Zellen_d, 0);
					G.PalettenListenIndex = W.PalettenListenIndex;

					//alle Einstellungen neu setzen:
					G.ClGrafikklangInit = 3;
					G.Ausgabezwang = true;
				}
				// The snapshots are dropped after restoring, so a later load takes fresh ones.
				Sicherungen.Clear();
				Close();
			}
			catch (Exception x)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		} // Ende AbbrechenButton_Click

		/// <summary>
		/// zeigt die Hilfeseite der aktuellen Registerkarte an.
		/// </summary>
		private void HilfeButton_Click(object sender, EventArgs e)
		{
			// Entries 0 to 6 correspond to Help_Language 1 to 7; for any other value no help is
			// shown.
			string[] Hilfedatei = { "Deutsch", "English", "Spanish", "Portuguese", "Italian", "French", "other" };

			if (BGlobals.Help_Language >= 1 && BGlobals.Help_Language <= 7)
			{
				// The keyword is the selected tab's caption, which LoadHandler set from
				// Dialogtexte in the user language.
				Help.ShowHelp(this, "CLifeS_5_1_" + Hilfedatei[BGlobals.Help_Language - 1] + ".chm", HelpNavigator.KeywordIndex, tabControl1.SelectedTab.Text);
			}
		} // Ende HilfeButton_Click

		#endregion Darstellung_Dialog:EventRoutinen

		#region Grafik_TabPage

		/// <summary>
		/// Initialisierung Seite Grafik
		/// </summary>
		/// <param name="Kontrollen_Init">Initialisierung der Seitenkontrollen</param>
		/// <param name="Text_Init">Initialisierung der Texte</param>
		public void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Grafik_Init), new object[] { Kontrollen_Init, Text_Init });
					return;
				}
				// While GrafikInit is true, the graphics handlers return at once, so setting
				// Checked, Value or SelectedIndex here does not write back to CLSGlobals. It is
				// reset at the end and also in the catch block.
				GrafikInit = true;

				// With TESTVERSION set, the decimal cell size option cannot be changed.
				if (BGlobals.TESTVERSION) dezimal_CheckBox.Enabled = false;

				if (Text_Init)
				{
					Beschriften(Ausgabemodus_GroupBox, Ausgabemodus_GroupBox, DD_Texte.GrafikDlg_Texte, 0);
					Beschriften(Zellenform_RadioButton, Zellenform_RadioButton, DD_Texte.GrafikDlg_Texte, 1);
					Beschriften(Linienform_RadioButton, Linienform_RadioButton, DD_Texte.GrafikDlg_Texte, 2);
					Beschriften(beide_Modi_RadioButton, beide_Modi_RadioButton, DD_Texte.GrafikDlg_Texte, 3);
					Beschriften(Zellengroesse_GroupBox, Zellengroesse_TextBox, DD_Texte.GrafikDlg_Texte, 4);
					Beschriften(variabel_CheckBox, variabel_CheckBox, DD_Texte.GrafikDlg_Texte, 5);
					Beschriften(kleiner_eins_CheckBox, kleiner_eins_CheckBox, DD_Texte.GrafikDlg_Texte, 6);
					Beschriften(dezimal_CheckBox, dezimal_CheckBox, DD_Texte.GrafikDlg_Texte, 7);
					Beschriften(Paletten_GroupBox, Paletten_ComboBox, DD_Texte.GrafikDlg_Texte, 10);

					// acht Standardpaletten und selbstdefiniert, dann die Paletten des Ordners (wie CLIFES_PROCS.Paletten_Array_Init)
					Paletten_ComboBox.Items.Clear();
					// Rows 11 to 19 give the nine fixed entries at indices 0 to 8; index 4 is the
					// one Palette_uebernehmen selects for the user palette.
					for (int i = 11; i <= 19; i++) Paletten_ComboBox.Items.Add(DD_Texte.GrafikDlg_Texte[userlang, i, 0]);
					// .pal files from the folder are added from index 9 on, compared
					// case-insensitively, in the order GetFiles returns them, and no more than
					// ZPal_Palettenordner has slots for.
					DirectoryInfo Dir = new DirectoryInfo(CLSGlobals.ProgOrdnerpfad + "\\Paletten_Grafikliste");
					if (Dir.Exists)
					{
						FileInfo[] DatInfo = Array.FindAll(Dir.GetFiles(), f => f.Extension.ToLower() == ".pal");
						for (int i = 0; i < DatInfo.Length && i < CLSGlobals.ZPal_Palettenordner.Length; i++)
						{
							Paletten_ComboBox.Items.Add(Path.GetFileNameWithoutExtension(DatInfo[i].Name));
						}
					}
				}

				if (Kontrollen_Init)
				{
					// Each radio button is checked only for its own Grafikmodus value (202, 203 or
					// 204); any other value leaves all three unchecked.
					Zellenform_RadioButton.Checked = CLSGlobals.Grafikmodus == 202;
					Linienform_RadioButton.Checked = CLSGlobals.Grafikmodus == 203;
					beide_Modi_RadioButton.Checked = CLSGlobals.Grafikmodus == 204;
					// The scroll bar position is an index into the table chosen by Dezimaler_Z_d
					// (0 to 66 or 0 to 39), and the text box shows the display value at that
					// index.
					Zellengroesse_ScrollBar.Maximum = CLSGlobals.Dezimaler_Z_d ? 66 : 39;
					Zellengroesse_ScrollBar.Value = CLSGlobals.Dezimaler_Z_d ? CLSGlobals.Z_d_Dezi_Index : CLSGlobals.Z_d_Einf_Index;
					Zellengroesse_TextBox.Text = (CLSGlobals.Dezimaler_Z_d ? CLSGlobals.EDITANZ_DEZI : CLSGlobals.EDITANZ_EINF)[Zellengroesse_ScrollBar.Value].ToString();
					variabel_CheckBox.Checked = CLSGlobals.ZPGrvar;
					kleiner_eins_CheckBox.Checked = CLSGlobals.ZPGrkleiner1;
					dezimal_CheckBox.Checked = CLSGlobals.Dezimaler_Z_d;
				}

				// This runs even when both flags are false, which is how the palette handlers
				// refresh the selection. An index beyond the list, for example when the folder is
				// missing, leaves the selection unchanged.
				if (CLSGlobals.PalettenListenIndex < Paletten_ComboBox.Items.Count)
				{
					Paletten_ComboBox.SelectedIndex = CLSGlobals.PalettenListenIndex;
					// The fixed entries use their own tooltip rows and all folder palettes share
					// row 10; for example, index 4 uses row 15 and index 12 uses row 10.
					DialogToolTip.SetToolTip(Paletten_ComboBox, DD_Texte.GrafikDlg_Texte[userlang, CLSGlobals.PalettenListenIndex < 9 ? 11 + CLSGlobals.PalettenListenIndex : 10, 1]);
				}

				GrafikInit = false;
			}
			catch (Exception x)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				GrafikInit = false;
			}
		} // Ende Grafik_Init

		/// <summary>
		/// Ausgabemodus und Zellengrößen-Markierungsfelder
		/// </summary>
		private void GrafikDialogseite_CheckedChanged(object sender, EventArgs e)
		{
			// Ignored during initialisation. A radio switch raises the event for the button that
			// becomes unchecked and for the one that becomes checked; only the checked one acts,
			// while check boxes act on both states.
			if (GrafikInit || (sender is RadioButton && !((RadioButton)sender).Checked)) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				if (sender == Zellenform_RadioButton) CLSGlobals.Grafikmodus = 202;
				else if (sender == Linienform_RadioButton) CLSGlobals.Grafikmodus = 203;
				else if (sender == beide_Modi_RadioButton) CLSGlobals.Grafikmodus = 204;
				else if (sender == variabel_CheckBox) CLSGlobals.ZPGrvar = variabel_CheckBox.Checked;
				else if (sender == kleiner_eins_CheckBox) CLSGlobals.ZPGrkleiner1 = kleiner_eins_CheckBox.Checked;
				else if (sender == dezimal_CheckBox) CLSGlobals.Dezimaler_Z_d = dezimal_CheckBox.Checked;

				// Zellengröße und Editiergrenzen zur Tabelle passend neu setzen
				CLSGlobals.ColorLIFESound.CLSProcs.Zellen_d_Array_Index(ref CLSGlobals.Zellen_d, 0);
				CLSGlobals.ClGrafikklangInit = 3;
				CLSGlobals.Ausgabezwang = true;
				// Called inside the synchronisation bracket; its GrafikInit flag stops the control
				// writes from re-entering this handler.
				Grafik_Init(true, false);
			}
			catch (Exception x)
			{
				SystemSounds.Hand.Play();
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		} // Ende GrafikDialogseite_CheckedChanged

		/// <summary>
		/// Zellengröße setzen (wie die Zifferntasten im Color LIFE Sound-Fenster)
		/// </summary>
		private void Zellengroesse_setzen(int Index)
		{
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				// Index selects from Z_D_DEZI or Z_D_EINF according to the decimal flag. Choosing
				// a fixed size clears ZPGrvar, which unchecks variabel_CheckBox on the following
				// Grafik_Init.
				CLSGlobals.Zellen_d = (CLSGlobals.Dezimaler_Z_d ? CLSGlobals.Z_D_DEZI : CLSGlobals.Z_D_EINF)[Index];
				// Exceptions here are not caught in this method; the finally block releases the
				// bracket and the exception goes to the caller.
				CLSGlobals.ZPGrvar = false;
				CLSGlobals.Ausgabezwang = true;
				CLSGlobals.ColorLIFESound.CLSProcs.Zellen_d_Array_Index(ref CLSGlobals.Zellen_d, 0);
				Grafik_Init(true, false);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		/// <summary>
		/// Zugriff auf Zellen_d per TextBox (Editiergrenzen Z_d_EditMin bis Z_d_EditMax)
		/// </summary>
		private void Zellengroesse_TextBox_LostFocus(object sender, EventArgs e)
		{
			// The current scroll position is read before parsing, so a failed entry can be reset
			// to the displayed value.
			float[] Anzeige = CLSGlobals.Dezimaler_Z_d ? CLSGlobals.EDITANZ_DEZI : CLSGlobals.EDITANZ_EINF;
			int Index = Zellengroesse_ScrollBar.Value;
			try
			{
				// Convert.ToSingle parses with the current culture's decimal separator.
				float zd = Convert.ToSingle(Zellengroesse_TextBox.Text);
				// Values outside Z_d_EditMin to Z_d_EditMax are rejected like text that cannot be
				// parsed.
				if (zd < CLSGlobals.Z_d_EditMin || zd > CLSGlobals.Z_d_EditMax) throw new FormatException();
				// If the value already shown is entered again, nothing changes.
				if (zd == Anzeige[Index]) return;

				// Finds the first display entry that is not smaller than zd, or the last entry;
				// the input therefore rounds up to a table value. For example, with entries {1, 2,
				// 4}, input 3 gives index 2, and Grafik_Init then shows 4.
				Index = 0;
				while (Index < Anzeige.Length - 1 && Anzeige[Index] < zd) Index++;
				Zellengroesse_setzen(Index);
			}
			catch
			{
				SystemSounds.Hand.Play();
				// The catch also handles exceptions from Zellengroesse_setzen: it beeps and shows
				// the value at the previous position.
				Zellengroesse_TextBox.Text = Anzeige[Index].ToString();
			}
		} // Ende Zellengroesse_TextBox_LostFocus

		/// <summary>
		/// Zugriff auf Zellen_d per ScrollBar (Tabellenindex)
		/// </summary>
		private void Zellengroesse_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// Grafik_Init sets Value itself, so the flag keeps that write from setting the cell
			// size again.
			if (GrafikInit) return;
			Zellengroesse_setzen(Zellengroesse_ScrollBar.Value);
		} // Ende Zellengroesse_ScrollBar_ValueChanged

		/// <summary>
		/// Palette auswählen (ZellenPal über PalettenListenIndex)
		/// </summary>
		private void Paletten_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Also skipped when the selection already equals the stored index, for example after
			// Grafik_Init has restored it.
			if (GrafikInit || CLSGlobals.PalettenListenIndex == Paletten_ComboBox.SelectedIndex) return;

			// With TESTVERSION set, folder palettes (index 9 and up) are refused and
			// Grafik_Init(false, false) resets the combo box to the stored index.
			if (BGlobals.TESTVERSION && Paletten_ComboBox.SelectedIndex > 8)
			{
				// Testversion: nur die Standardpaletten
				SystemSounds.Hand.Play();
				Grafik_Init(false, false);
				return;
			}
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				CLSGlobals.PalettenListenIndex = Paletten_ComboBox.SelectedIndex;
				// With both flags false, Grafik_Init only updates the selected entry and its
				// tooltip.
				Grafik_Init(false, false);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		} // Ende Paletten_ComboBox_SelectedIndexChanged

		#endregion Grafik_TabPage

		#region Farben_TabPage

		/// <summary>
		/// Initialisierung Seite Farben
		/// </summary>
		/// <param name="Kontrollen_Init">Initialisierung der Seitenkontrollen</param>
		/// <param name="Text_Init">Initialisierung der Texte</param>
		public void Farben_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Farben_Init), new object[] { Kontrollen_Init, Text_Init });
					return;
				}
				// FarbenInit keeps the colour handlers from reacting to the writes below.
				FarbenInit = true;

				if (BGlobals.TESTVERSION) wahre_Farben_CheckBox.Enabled = false;

				if (Kontrollen_Init)
				{
					Zellenalter_RadioButton.Checked = CLSGlobals.Farbmodus == 403;
					Generation_RadioButton.Checked = CLSGlobals.Farbmodus == 404;
					Farbanzahl_TextBox.Text = CLSGlobals.Farbanzahl.ToString();
					// ScrollBar.Value throws outside its range, so the bars are clamped while the
					// text boxes show the real value. A Farbwechsel above the bar's Maximum
					// appears in full in the text box while the bar stays at its maximum.
					Farbanzahl_ScrollBar.Value = Math.Max(1, Math.Min(CLSGlobals.Farbanzahl, 256));
					Farbwechsel_TextBox.Text = CLSGlobals.Farbwechsel.ToString();
					Farbwechsel_ScrollBar.Value = Math.Max(1, Math.Min(CLSGlobals.Farbwechsel, Farbwechsel_ScrollBar.Maximum));
					// Farbmischung is stored as the int value of CheckState (0 unchecked, 1
					// checked, 2 indeterminate) and converted back in
					// FarbenDialogseite_CheckedChanged.
					wahre_Farben_CheckBox.CheckState = (CheckState)CLSGlobals.Farbmischung;
				}

				if (Text_Init)
				{
					Beschriften(Farbmodus_GroupBox, Farbmodus_GroupBox, DD_Texte.FarbenDlg_Texte, 0);
					Beschriften(Zellenalter_RadioButton, Zellenalter_RadioButton, DD_Texte.FarbenDlg_Texte, 1);
					Beschriften(Generation_RadioButton, Generation_RadioButton, DD_Texte.FarbenDlg_Texte, 2);
					Beschriften(Farbanzahl_GroupBox, Farbanzahl_TextBox, DD_Texte.FarbenDlg_Texte, 3);
					Beschriften(Farbwechsel_GroupBox, Farbwechsel_TextBox, DD_Texte.FarbenDlg_Texte, 4);
					Beschriften(wahre_Farben_CheckBox, wahre_Farben_CheckBox, DD_Texte.FarbenDlg_Texte, 5);
				}

				FarbenInit = false;
			}
			catch (Exception x)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				FarbenInit = false;
			}
		} // Ende Farben_Init

		/// <summary>
		/// Farbmodus und wahre Farben
		/// </summary>
		private void FarbenDialogseite_CheckedChanged(object sender, EventArgs e)
		{
			// Same guard as on the graphics page; the check box passes in both states.
			if (FarbenInit || (sender is RadioButton && !((RadioButton)sender).Checked)) return;

			BGlobals.BPrj.ThreadSynchroStart();
			if (sender == Zellenalter_RadioButton) CLSGlobals.Farbmodus = 403;
			else if (sender == Generation_RadioButton) CLSGlobals.Farbmodus = 404;
			else CLSGlobals.Farbmischung = (int)wahre_Farben_CheckBox.CheckState;
			CLSGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		} // Ende FarbenDialogseite_CheckedChanged

		/// <summary>
		/// Farbanzahl (1 bis 256) oder Farbwechsel (ab 1) setzen
		/// </summary>
		private void Farbwerte_setzen(int Farbanzahl, int Farbwechsel)
		{
			BGlobals.BPrj.ThreadSynchroStart();
			// Both values are written; callers pass the current CLSGlobals value for the one they
			// do not change.
			CLSGlobals.Farbanzahl = Farbanzahl;
			CLSGlobals.Farbwechsel = Farbwechsel;
			CLSGlobals.Ausgabezwang = true;
			// Reloads text boxes and scroll bars together while FarbenInit is set, so the second
			// control does not fire another update.
			Farben_Init(true, false);
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		private void Farbanzahl_TextBox_LostFocus(object sender, EventArgs e)
		{
			// Accepts 1 to 256 and writes only a changed value; rejected input returns the old
			// value and changes nothing.
			int Wert = Eingabe_Wert(Farbanzahl_TextBox, 1, 256, CLSGlobals.Farbanzahl);
			if (Wert != CLSGlobals.Farbanzahl) Farbwerte_setzen(Wert, CLSGlobals.Farbwechsel);
		}

		private void Farbanzahl_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			// The equality check skips redundant writes when the bar already matches the stored
			// value.
			if (FarbenInit || CLSGlobals.Farbanzahl == Farbanzahl_ScrollBar.Value) return;
			Farbwerte_setzen(Farbanzahl_ScrollBar.Value, CLSGlobals.Farbwechsel);
		}

		private void Farbwechsel_TextBox_LostFocus(object sender, EventArgs e)
		{
			// The text box accepts any value from 1 up, even where the scroll bar cannot show it.
			int Wert = Eingabe_Wert(Farbwechsel_TextBox, 1, int.MaxValue, CLSGlobals.Farbwechsel);
			if (Wert != CLSGlobals.Farbwechsel) Farbwerte_setzen(CLSGlobals.Farbanzahl, Wert);
		}

		private void Farbwechsel_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (FarbenInit || CLSGlobals.Farbwechsel == Farbwechsel_ScrollBar.Value) return;
			Farbwerte_setzen(CLSGlobals.Farbanzahl, Farbwechsel_ScrollBar.Value);
		}

		#endregion Farben_TabPage

		#region Palette_TabPage

		/// <summary>
		/// Index der bearbeiteten Farbe in ZPalAnwender (Grundfarben bei 3, 19, ..., 243, Hintergrund bei 0)
		/// </summary>
		private int Farbindex()
		{
			// Mode 1 edits base colour n at 3 + 16·n (3 to 243), mode 2 the background at 0, and
			// mode 3 colour n of page p at 3 + 16·p + n; for example, page 2, field 5 gives 40.
			// Mode 0 does not use this index.
			if (Palettenmodus == 1) return 3 + 16 * Farbnummer;
			if (Palettenmodus == 2) return 0;
			return 3 + 16 * Palettenseite + Farbnummer;
		}

		/// <summary>
		/// Werte der RGB-Editierfelder: Schrittweiten oder Rot-, Grün- und Blauanteil der bearbeiteten Farbe
		/// </summary>
		private int[] RGB_Werte()
		{
			// In mode 0 the three fields are the step widths, which Palette_Init limits to -17 to
			// 17.
			if (Palettenmodus == 0) return new int[] { CLSGlobals.Farbschrw_rot, CLSGlobals.Farbschrw_gruen, CLSGlobals.Farbschrw_blau };
			Color c = CLSGlobals.ZPalAnwender[Farbindex()];
			return new int[] { c.R, c.G, c.B };
		}

		/// <summary>
		/// Initialisierung Seite Palette
		/// </summary>
		/// <param name="Kontrollen_Init">Initialisierung der Seitenkontrollen</param>
		/// <param name="Text_Init">Initialisierung der Texte</param>
		public void Palette_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Palette_Init), new object[] { Kontrollen_Init, Text_Init });
					return;
				}
				PaletteInit = true;

				if (BGlobals.TESTVERSION) Farbendialog_CheckBox.Enabled = false;

				if (Kontrollen_Init)
				{
					int[] Werte = RGB_Werte();
					for (int k = 0; k < 3; k++)
					{
						// Minimum and Maximum follow the mode, and Value is clamped because
						// ScrollBar.Value throws outside that range; the text box shows the
						// unclamped number.
						RGB_ScrollBar[k].Minimum = Palettenmodus == 0 ? -17 : 0;
						RGB_ScrollBar[k].Maximum = Palettenmodus == 0 ? 17 : 255;
						RGB_ScrollBar[k].Value = Math.Max(RGB_ScrollBar[k].Minimum, Math.Min(Werte[k], RGB_ScrollBar[k].Maximum));
						RGB_TextBox[k].Text = Werte[k].ToString();
					}
					// The panel behind the sixteen fields shows the background colour at index 0.
					Farbfelder_Panel.BackColor = CLSGlobals.ZPalAnwender[0];
					for (int i = 0; i < 16; i++)
					{
						// Mode 3 shows the sixteen colours of the current page; all other modes
						// show the sixteen base colours. A border of 3 marks the edited field in
						// modes 1 and 3.
						Farbfeld[i].BackColor = CLSGlobals.ZPalAnwender[Palettenmodus == 3 ? 3 + 16 * Palettenseite + i : 3 + 16 * i];
						Farbfeld[i].FlatAppearance.BorderSize = (Palettenmodus == 1 || Palettenmodus == 3) && i == Farbnummer ? 3 : 1;
					}
					nur_die_erste_CheckBox.Checked = CLSGlobals.eine_Grundfarbe;
					fortlaufend_CheckBox.Checked = CLSGlobals.Grundfarben_fortlaufend;
					Farbendialog_CheckBox.Checked = CLSGlobals.WindowsFarbendialog;
					Palette_Label.Text = CLSGlobals.Pal_Dateititel.ToString();
				}

				if (Text_Init)
				{
					Beschriften(Grundfarben_Button, Grundfarben_Button, DD_Texte.PaletteDlg_Texte, 6);
					Beschriften(nur_die_erste_CheckBox, nur_die_erste_CheckBox, DD_Texte.PaletteDlg_Texte, 7);
					Beschriften(fortlaufend_CheckBox, fortlaufend_CheckBox, DD_Texte.PaletteDlg_Texte, 8);
					Beschriften(Farbendialog_CheckBox, Farbendialog_CheckBox, DD_Texte.PaletteDlg_Texte, 9);
					Beschriften(Hintergrund_Button, Hintergrund_Button, DD_Texte.PaletteDlg_Texte, 10);
					Beschriften(Palette_Button, Palette_Button, DD_Texte.PaletteDlg_Texte, 11);
					for (int k = 0; k < 3; k++) Beschriften(RGB_Label[k], RGB_TextBox[k], DD_Texte.PaletteDlg_Texte, 12 + k);
					Beschriften(Pal_Laden_Button, Pal_Laden_Button, DD_Texte.PaletteDlg_Texte, 15);
					Beschriften(Pal_Speichern_Button, Pal_Speichern_Button, DD_Texte.PaletteDlg_Texte, 16);
				}

				// Überschriften je nach bearbeiteten Werten
				int[] RGB_Zeile = { 0, 2, 3, 5 };
				// The group box caption row depends on the mode (0→0, 1→2, 2→3, 3→5) and is set on
				// every call, because the mode can change without a text reload.
				Beschriften(RGB_GroupBox, RGB_GroupBox, DD_Texte.PaletteDlg_Texte, RGB_Zeile[Palettenmodus]);
				// Appends the 1-based number: base colour n shows n + 1, and palette page 2, field
				// 5 shows 38.
				if (Palettenmodus == 1) RGB_GroupBox.Text += (Farbnummer + 1).ToString();
				if (Palettenmodus == 3) RGB_GroupBox.Text += (16 * Palettenseite + Farbnummer + 1).ToString();
				Beschriften(Farbfelder_GroupBox, Farbfelder_Panel, DD_Texte.PaletteDlg_Texte, Palettenmodus == 3 ? 4 : 1);
				// Appends the page range, for example "33 - 48" for page 2.
				if (Palettenmodus == 3) Farbfelder_GroupBox.Text += (16 * Palettenseite + 1) + " - " + (16 * Palettenseite + 16);

				PaletteInit = false;
			}
			catch (Exception x)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				PaletteInit = false;
			}
		} // Ende Palette_Init

		/// <summary>
		/// die selbstdefinierte Palette neu schattieren, auswählen und anzeigen
		/// </summary>
		private void Palette_uebernehmen(bool Schattieren)
		{
			if (Schattieren)
			{
				// Passes the user palette, eine_Grundfarbe and the three step widths to
				// Schattierungen, which works on ZPalAnwender.
				CLSGlobals.ColorLIFESound.CLSProcs.Schattierungen(CLSGlobals.ZPalAnwender, CLSGlobals.eine_Grundfarbe,
					CLSGlobals.Farbschrw_rot, CLSGlobals.Farbschrw_gruen, CLSGlobals.Farbschrw_blau);
			}
			// Selects index 4, the user-defined entry of the palette list, then refreshes the
			// combo box and the palette page. Callers hold the synchronisation bracket.
			CLSGlobals.PalettenListenIndex = 4;
			Grafik_Init(false, false);
			Palette_Init(true, false);
		}

		/// <summary>
		/// einen RGB-Wert setzen: Schrittweite (Modus 0) oder Farbanteil der bearbeiteten Farbe
		/// </summary>
		private void RGB_setzen(int Kanal, int Wert)
		{
			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				if (Palettenmodus == 0)
				{
					if (Kanal == 0) CLSGlobals.Farbschrw_rot = Wert;
					else if (Kanal == 1) CLSGlobals.Farbschrw_gruen = Wert;
					else CLSGlobals.Farbschrw_blau = Wert;
				}
				else
				{
					Color c = CLSGlobals.ZPalAnwender[Farbindex()];
					// Replaces only the edited channel; the three-argument FromArgb makes the
					// colour opaque.
					CLSGlobals.ZPalAnwender[Farbindex()] = Color.FromArgb(Kanal == 0 ? Wert : c.R, Kanal == 1 ? Wert : c.G, Kanal == 2 ? Wert : c.B);
				}
				// The palette is reshaded only after a step width (mode 0) or a base colour (mode
				// 1) changes. Edits to the background or to a single palette colour are kept as
				// set, without reshading.
				Palette_uebernehmen(Palettenmodus < 2);
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		private void RGB_TextBox_LostFocus(object sender, EventArgs e)
		{
			// The sender's position in RGB_TextBox gives the channel (0 red, 1 green, 2 blue); its
			// bounds match the scroll bar limits of the current mode.
			int k = Array.IndexOf(RGB_TextBox, sender);
			int Alt = RGB_Werte()[k];
			int Wert = Eingabe_Wert(RGB_TextBox[k], Palettenmodus == 0 ? -17 : 0, Palettenmodus == 0 ? 17 : 255, Alt);
			if (Wert != Alt) RGB_setzen(k, Wert);
		}

		private void RGB_ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			int k = Array.IndexOf(RGB_ScrollBar, sender);
			// The flag and the equality check ignore the Value writes that Palette_Init makes.
			if (PaletteInit || RGB_Werte()[k] == RGB_ScrollBar[k].Value) return;
			RGB_setzen(k, RGB_ScrollBar[k].Value);
		}

		/// <summary>
		/// Farbe-Dialogform von Windows zur Auswahl der bearbeiteten Farbe (wenn WindowsFarbendialog)
		/// </summary>
		private void Windows_Farbendialog()
		{
			// Opens only when the option is on and a colour is being edited (modes 1 to 3).
			if (!CLSGlobals.WindowsFarbendialog || Palettenmodus == 0) return;

			using (ColorDialog Farbendialog = new ColorDialog())
			{
				// The sixteen visible fields become the dialog's custom colours. Each ToArgb value
				// is first converted by Farbwert_Format_Umwandlung, because CustomColors uses the
				// 0x00BBGGRR layout.
				int[] Farbfelder = new int[16];
				for (int i = 0; i < 16; i++)
				{
					Farbfelder[i] = Farbfeld[i].BackColor.ToArgb();
					CLSGlobals.ColorLIFESound.CLSProcs.Farbwert_Format_Umwandlung(ref Farbfelder[i], true);
				}
				Farbendialog.CustomColors = Farbfelder;
				Farbendialog.FullOpen = true;
				Farbendialog.Color = CLSGlobals.ZPalAnwender[Farbindex()];
				// If the dialog is cancelled, the colour stays as it was; custom colours changed
				// inside the dialog are not read back.
				if (Farbendialog.ShowDialog(this) != DialogResult.OK) return;

				try
				{
					BGlobals.BPrj.ThreadSynchroStart();
					// Only R, G and B are taken, so the stored colour is opaque.
					CLSGlobals.ZPalAnwender[Farbindex()] = Color.FromArgb(Farbendialog.Color.R, Farbendialog.Color.G, Farbendialog.Color.B);
					// Reshading follows only a base colour change, as in RGB_setzen.
					Palette_uebernehmen(Palettenmodus == 1);
				}
				finally
				{
					BGlobals.BPrj.ThreadSynchroEnde();
				}
			}
		}

		/// <summary>
		/// Grundfarben... / Hintergrund... / Palette...: wechselt die bearbeiteten Werte
		/// (erneute Betätigung: zurück zu den RGB-Schrittweiten; Palette...: die nächsten 16 Farben)
		/// </summary>
		private void Palettenmodus_Button_Click(object sender, EventArgs e)
		{
			// A repeat click on the Palette button moves to the next of the sixteen pages (0 to
			// 15); a click on page 15 falls through to the else branch and returns to mode 0.
			// Repeating the base colour or background button also returns to mode 0, and a
			// different button switches to its mode on page 0.
			int Modus = sender == Grundfarben_Button ? 1 : sender == Hintergrund_Button ? 2 : 3;

			if (Modus == 3 && Palettenmodus == 3 && Palettenseite < 15)
			{
				Palettenseite++;
			}
			else
			{
				Palettenmodus = Palettenmodus == Modus ? 0 : Modus;
				Palettenseite = 0;
			}
			// Each mode or page switch starts with the first field.
			Farbnummer = 0;
			Palette_Init(true, false);
			// With the Windows colour dialog option on, it opens at once for the newly selected
			// colour; in mode 0 it returns without opening.
			Windows_Farbendialog();
		}

		/// <summary>
		/// Farbfeld gedrückt: diese Grund- bzw. Palettefarbe bearbeiten
		/// </summary>
		private void Farbfeld_Click(object sender, EventArgs e)
		{
			// In mode 3 a field selects a colour on the current page; from any other mode a field
			// click switches to editing base colours.
			if (Palettenmodus != 3) Palettenmodus = 1;
			Farbnummer = Array.IndexOf(Farbfeld, sender);
			Palette_Init(true, false);
			Windows_Farbendialog();
		}

		/// <summary>
		/// nur die erste, fortlaufend, Farbendialog
		/// </summary>
		private void PaletteDialogseite_CheckedChanged(object sender, EventArgs e)
		{
			// PaletteInit keeps Palette_Init's Checked writes from being stored.
			if (PaletteInit) return;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();
				if (sender == nur_die_erste_CheckBox)
				{
					CLSGlobals.eine_Grundfarbe = nur_die_erste_CheckBox.Checked;
					// eine_Grundfarbe is passed to Schattierungen, so the palette is reshaded; the
					// other two options are only stored.
					Palette_uebernehmen(true);
				}
				else if (sender == fortlaufend_CheckBox) CLSGlobals.Grundfarben_fortlaufend = fortlaufend_CheckBox.Checked;
				else CLSGlobals.WindowsFarbendialog = Farbendialog_CheckBox.Checked;
			}
			finally
			{
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		/// <summary>
		/// Laden... / Speichern... der selbstdefinierten Palette (.PAL)
		/// </summary>
		private void Pal_Datei_Button_Click(object sender, EventArgs e)
		{
			bool Fehler = false;
			// Loads when the sender is the load button and saves otherwise; failure is reported
			// through Fehler.
			CLSGlobals.ColorLIFESound.CLSProcs.Pal_Datei(sender == Pal_Laden_Button, ref Fehler);
			if (sender == Pal_Laden_Button && !Fehler)
			{
				// nach dem Laden ist die selbstdefinierte Palette ausgewählt
				BGlobals.BPrj.ThreadSynchroStart();
				// After a successful load, the user palette is selected and shown without
				// reshading, so the loaded colours stay unchanged.
				Palette_uebernehmen(false);
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

		#endregion Palette_TabPage

		#region Klanggrafik_TabPage

		/// <summary>
		/// Initialisierung Seite Klanggrafik
		/// </summary>
		/// <param name="Kontrollen_Init">Initialisierung der Seitenkontrollen</param>
		/// <param name="Text_Init">Initialisierung der Texte</param>
		public void Klanggrafik_Init(bool Kontrollen_Init, bool Text_Init)
		{
			try
			{
				if (InvokeRequired)
				{
					BeginInvoke(new DialogDelegate(Klanggrafik_Init), new object[] { Kontrollen_Init, Text_Init });
					return;
				}
				// KlanggrafikInit keeps KlanggrafikDialogseite_CheckedChanged from reacting to the
				// writes below.
				KlanggrafikInit = true;

				// With TESTVERSION set, the sound graphics option cannot be changed.
				if (BGlobals.TESTVERSION) Klanggrafik_CheckBox.Enabled = false;

				if (Kontrollen_Init)
				{
					Klanggrafik_CheckBox.Checked = CLSGlobals.Klanggrafik;
					Sound_Bewegung_CheckBox.Checked = CLSGlobals.Sound_Bewegung;
					Leerfeldpunkt_CheckBox.Checked = CLSGlobals.Leerfeldpunkt;
				}

				if (Text_Init)
				{
					Beschriften(Klanggrafik_CheckBox, Klanggrafik_CheckBox, DD_Texte.KlanggrafikDlg_Texte, 0);
					Beschriften(Sound_Bewegung_CheckBox, Sound_Bewegung_CheckBox, DD_Texte.KlanggrafikDlg_Texte, 1);
					Beschriften(Leerfeldpunkt_CheckBox, Leerfeldpunkt_CheckBox, DD_Texte.KlanggrafikDlg_Texte, 2);
					Beschriften(Positionen_GroupBox, Positionen_GroupBox, DD_Texte.KlanggrafikDlg_Texte, 3);
					Beschriften(Sounds_Label, Sounds_Label, DD_Texte.KlanggrafikDlg_Texte, 4);
					Beschriften(Zuhörer_Label, Zuhörer_Label, DD_Texte.KlanggrafikDlg_Texte, 5);
					Label[] Spalten = { X_Label, Y_Label, Z_Label };
					Label[] Sounds = { Sounds_X_Label, Sounds_Y_Label, Sounds_Z_Label };
					Label[] Zuhörer = { Zuhörer_X_Label, Zuhörer_Y_Label, Zuhörer_Z_Label };
					for (int k = 0; k < 3; k++)
					{
						Beschriften(Spalten[k], Spalten[k], DD_Texte.KlanggrafikDlg_Texte, 6 + k);
						// The per-axis labels keep their own text and get the tooltip and help of
						// the Sounds row 4 and the listener row 5 through a null text target.
						Beschriften(null, Sounds[k], DD_Texte.KlanggrafikDlg_Texte, 4);
						Beschriften(null, Zuhörer[k], DD_Texte.KlanggrafikDlg_Texte, 5);
					}
				}

				KlanggrafikInit = false;
			}
			catch (Exception x)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(x, true);
				KlanggrafikInit = false;
			}
		} // Ende Klanggrafik_Init

		/// <summary>
		/// Klanggrafik an/aus, Sounds/Zuhörer, Leerfeldpunkt
		/// </summary>
		private void KlanggrafikDialogseite_CheckedChanged(object sender, EventArgs e)
		{
			// Ignored during initialisation; a check box passes in both its checked and unchecked
			// state.
			if (KlanggrafikInit) return;

			BGlobals.BPrj.ThreadSynchroStart();
			if (sender == Klanggrafik_CheckBox) CLSGlobals.Klanggrafik = Klanggrafik_CheckBox.Checked;
			else if (sender == Sound_Bewegung_CheckBox) CLSGlobals.Sound_Bewegung = Sound_Bewegung_CheckBox.Checked;
			else CLSGlobals.Leerfeldpunkt = Leerfeldpunkt_CheckBox.Checked;
			// Like the graphics page, a change here sets ClGrafikklangInit to 3 as well as
			// Ausgabezwang.
			CLSGlobals.ClGrafikklangInit = 3;
			CLSGlobals.Ausgabezwang = true;
			BGlobals.BPrj.ThreadSynchroEnde();
		}

		#endregion Klanggrafik_TabPage

	} // Ende class DARSTELLUNG_DIALOG
} // Ende namespace CLS
