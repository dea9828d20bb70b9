/*
 * Hosts the main MDI window that creates, arranges and controls the BLOCKER_EBENEN, COLORLIFESOUND
 * and PERPETUUM_MOBILE child windows through its menus. OnLoad reads the 100-byte settings file
 * through Programm_Init, opens the exception log, builds the status bar and the language-dependent
 * main menu, then starts a one-millisecond timer whose Kontrollmethode runs the licence check and
 * rebuilds the menu. Configurations flow through Theater_Konfiguration, which picks load, save or
 * restore and then reapplies status bar visibility, window layout and status text. All handlers
 * share state in one THEATER_GLOBALS instance, whose User_Language indexes every text table as
 * User_Language - 1. OnClosed writes the settings back and closes the log.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using System.IO;
using System.Media;
using System.Text;
using zenraTra;

namespace TheaterPrj
{
    /// <summary>
    /// MDI container form; the single running instance is kept in the static NorriNex so the static
    /// exception handlers in Main can reach its logger.
    /// </summary>
    [CLSCompliant(true)]
	public class ALMEZO_THEATER : Form
	{

		// static member
		private static ALMEZO_THEATER NorriNex;

        // member
        private System.ComponentModel.Container components;
		/// <summary>
		/// Shared state for menus, text tables, language numbers, status bar, log writer and open
		/// dialog references; created in the constructor before InitializeComponent, so every later
		/// handler can rely on it being set.
		/// </summary>
		public THEATER_GLOBALS TheaterGlobals;

		// Kontrollmethode-Variable
		private delegate void ErzeugeMDIFormMenueDelegate(ref MainMenu BasisHauptMenue, int User_Language);
		/// <summary>
		/// Gates the whole check in Kontrollmethode; when false that method only stops and disposes
		/// its timer.
		/// </summary>
		private bool		Kontroll_Ablauf = true;
		/// <summary>
		/// Passed to Kontrollablauf and, on a nonzero result, decides between keeping the program
		/// open with a rebuilt menu and closing it.
		/// </summary>
		private bool		Lizenz_Ablauf   = true;
		/// <summary>
		/// Handed unchanged to LIZENZSCHUTZ.Kontrollablauf each time Kontrollmethode runs.
		/// </summary>
		private string[]	Kontroll_Pw		= new string[] {"<KONTROLL_PW_1>", "<KONTROLL_PW_2>", "<KONTROLL_PW_3>", "<KONTROLL_PW_4>", "<KONTROLL_PW_5>"};
		/// <summary>
		/// The leading backslash is required: Programm_Init appends this name directly to
		/// Application.StartupPath, and Theater_Konfiguration appends it to the Konfigurationen
		/// folder path.
		/// </summary>
		public  string		Init_Dateiname  = "\\Theater_Daten.bin";


		/// <summary>
		/// Programm_Init liest aus oder schreibt in eine Datei
		/// </summary>
		public string Programm_Init(int Aktion, string Filename)
		{
			// Filler value for the padding loops; on write every pad byte is written as true, on
			// read the pad bytes are read into it and discarded.
			bool	Dummy = true;
			FileStream fs = null;
			// Filename must begin with a separator because it is concatenated without one; e.g.
			// StartupPath C:\App plus \Theater_Daten.bin gives C:\App\Theater_Daten.bin. This same
			// path is returned on every exit.
			string Pfad   = Application.StartupPath + Filename;

			// Opening is tried separately from reading and writing so that a missing or locked
			// file gets its own warning and an early return.
			try
			{
				// Aktion 1 reads and 2 writes; any other value leaves fs null, the read/write
				// block below then does nothing and the path is returned without a message.
				if (Aktion == 1)  // Einlesen (von Datei)
				{
					fs = new FileStream(Pfad, FileMode.Open, FileAccess.Read);
				}
				else if (Aktion == 2) // Schreiben (zu Datei)
				{
					// FileMode.Create truncates an existing file before anything is written to it.
					fs = new FileStream(Pfad, FileMode.Create, FileAccess.Write);
				}
			}
			catch 
			{
				// A failed open for reading, for instance when the file does not exist yet,
				// guesses the language from the current input language; only the first three
				// letters of its English name are compared, case-insensitively, so "German
				// (Germany)" matches "Ger" and yields 1. With no match the existing User_Language
				// and Help_Language are kept.
				if (Aktion == 1)  // Einlesen (von Datei)
				{
					string Sprache = Application.CurrentInputLanguage.Culture.EnglishName;
					if      (String.Compare(Sprache, 0, "German",  0, 3, true) == 0) {TheaterGlobals.User_Language = TheaterGlobals.Help_Language = 1;}
					else if (String.Compare(Sprache, 0, "English", 0, 3, true) == 0) {TheaterGlobals.User_Language = TheaterGlobals.Help_Language = 2;}
					else if (String.Compare(Sprache, 0, "Spanish", 0, 3, true) == 0) {TheaterGlobals.User_Language = TheaterGlobals.Help_Language = 3;}
					else if (String.Compare(Sprache, 0, "Portug",  0, 3, true) == 0) {TheaterGlobals.User_Language = TheaterGlobals.Help_Language = 4;}
					else if (String.Compare(Sprache, 0, "Italian", 0, 3, true) == 0) {TheaterGlobals.User_Language = TheaterGlobals.Help_Language = 5;}
					else if (String.Compare(Sprache, 0, "French",  0, 3, true) == 0) {TheaterGlobals.User_Language = TheaterGlobals.Help_Language = 6;}
				}
				// Message row 1 is shown for a failed read and a failed write alike; User_Language
				// must already be 1 or more because the table is indexed with User_Language - 1.
				MessageBox.Show(TheaterGlobals.MessageBoxTexte[TheaterGlobals.User_Language - 1, 1], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Returns before the read/write block, so fs is never used when it could not be
				// opened.
				return Pfad;
			}

			try
			{
				// Field order must match the writer below exactly: int User_Language, int
				// Help_Language, bool StBarAnzeige, int Formen_Anordnung, 13 bytes in all, then
				// filler up to stream position 100.
				if (Aktion == 1) // liest, weitere Byte = 100, nicht genutzt
				{
                    BinaryReader reader = new BinaryReader(fs);
					// User-Sprache
					TheaterGlobals.User_Language = reader.ReadInt32();
					// Hilfe-Sprache
					TheaterGlobals.Help_Language = reader.ReadInt32();
					// StatusBar-Anzeige
					TheaterGlobals.StBarAnzeige = reader.ReadBoolean();
					// Formchen-Anordnung
					TheaterGlobals.Formen_Anordnung = reader.ReadInt32();
					// weitere Byte für die Zukunft
					while (fs.Position < 100) {Dummy = reader.ReadBoolean();}
					// Closing the reader also closes fs.
					reader.Close();
				}
				else if (Aktion == 2) // schreibt, weitere Byte = 100, nicht genutzt
				{
                    // Writes the same 13-byte layout the reader expects; each bool takes one byte,
                    // so the padding loop runs 87 times to bring the file to exactly 100 bytes.
                    BinaryWriter writer = new BinaryWriter(fs);
					// User-Sprache
					writer.Write(TheaterGlobals.User_Language);
					// Hilfe-Sprache
					writer.Write(TheaterGlobals.Help_Language);
					// StatusBar-Anzeige
					writer.Write(TheaterGlobals.StBarAnzeige);
					// Formchen-Anordnung
					writer.Write(TheaterGlobals.Formen_Anordnung);
					// weitere Byte für die Zukunft
					while (fs.Position < 100) {writer.Write(Dummy);}
					// Closing the writer flushes and closes fs.
					writer.Close();
				}
			}
			catch
			{
				// Row 2 reports a failed read and row 3 a failed write; values assigned to
				// TheaterGlobals before the failure stay in place.
				if     (Aktion == 1) {MessageBox.Show(TheaterGlobals.MessageBoxTexte[TheaterGlobals.User_Language - 1, 2], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);}
				else if(Aktion == 2) {MessageBox.Show(TheaterGlobals.MessageBoxTexte[TheaterGlobals.User_Language - 1, 3], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);}
			}
			finally
			{
				if (fs != null) {fs.Close();}
			}
			return Pfad;
		}

		/// <summary>
		/// Programmnummer von Game Of Life, Perpetuum Mobile und Blockerebenen zuweisen
		/// </summary>
		public void Programmnummer(BASISPROJEKT Programm)
		{
			// Only a window whose ProgrammNr is still 0 gets a number; an already numbered window
			// keeps its own and a null argument is ignored.
			if (Programm == null || Programm.BGlobals.ProgrammNr != 0) {return;}

			try
			{
				// Each counter starts at 1 and rises to the highest ProgrammNr found among open
				// children of its type; Nummer stays 0 for any other type.
				int CLSx = 1, PPMx = 1, BLEx = 1, Nummer = 0; // x zählt Game Of Life, Mobile. Blockerebenen
				// The foreach cast assumes every MDI child is a BASISPROJEKT; any other form
				// throws and is logged by the catch below.
				foreach (BASISPROJEKT BasisPrj in MdiChildren)
				{
					if      (BasisPrj is  CLS.COLORLIFESOUND   && CLSx < BasisPrj.BGlobals.ProgrammNr) {CLSx = BasisPrj.BGlobals.ProgrammNr;}
					else if (BasisPrj is  PPM.PERPETUUM_MOBILE && PPMx < BasisPrj.BGlobals.ProgrammNr) {PPMx = BasisPrj.BGlobals.ProgrammNr;}
					else if (BasisPrj is  BLE.BLOCKER_EBENEN   && BLEx < BasisPrj.BGlobals.ProgrammNr) {BLEx = BasisPrj.BGlobals.ProgrammNr;}
				}

				// Sized highest number plus 2, so index highest + 1 always exists as a free slot;
				// e.g. COLORLIFESOUND windows numbered 1, 2 and 4 give CLSx 4 and a 6-element
				// array.
				int[] CLSProgramm = new int[CLSx + 2];
				int[] PPMProgramm = new int[PPMx + 2];
				int[] BLEProgramm = new int[BLEx + 2];

				// Marks each number in use; the new window is already an MDI child with ProgrammNr
				// 0, so it only marks slot 0, which the searches below skip by starting at 1.
				foreach (BASISPROJEKT BasisPrj_1 in MdiChildren)
				{
					if      (BasisPrj_1 is  CLS.COLORLIFESOUND) {CLSProgramm[BasisPrj_1.BGlobals.ProgrammNr] = BasisPrj_1.BGlobals.ProgrammNr;}
					else if (BasisPrj_1 is  PPM.PERPETUUM_MOBILE) {PPMProgramm[BasisPrj_1.BGlobals.ProgrammNr] = BasisPrj_1.BGlobals.ProgrammNr;}
					else if (BasisPrj_1 is  BLE.BLOCKER_EBENEN)   {BLEProgramm[BasisPrj_1.BGlobals.ProgrammNr] = BasisPrj_1.BGlobals.ProgrammNr;}
				}

				// Finds the lowest unused number from 1 upward; with 1, 2 and 4 in use the loop
				// stops at 3, so gaps left by closed windows are filled first.
				if (Programm is CLS.COLORLIFESOUND)
				{
					Nummer = 1;
					for (; Nummer < CLSProgramm.Length; Nummer++) {if (CLSProgramm[Nummer] == 0) break;}
				}

				if (Programm is  PPM.PERPETUUM_MOBILE)
				{
					Nummer = 1;
					for (; Nummer < PPMProgramm.Length; Nummer++) {if (PPMProgramm[Nummer] == 0) break;}
				}

				// Same lowest-gap search over the BLOCKER_EBENEN numbers.
				if (Programm is  BLE.BLOCKER_EBENEN)
				{
					Nummer = 1;
					for (; Nummer <= BLEProgramm.Length; Nummer++){if (BLEProgramm[Nummer] == 0) break;}
				}
				// A child that is none of the three types gets Nummer 0 and so stays unnumbered.
				Programm.BGlobals.ProgrammNr = Nummer;
			}
			catch (Exception exc)
			{
				this.Ausnahmeprotokollierung(exc, true);
			}
		}


		// Fehlerausgabe in Text-File
		public void Ausnahmeprotokollierung(Exception exc, bool Messagebox)
		{
			// Null arrives from CurrentDomain_UnhandledException when the thrown object is not an
			// Exception.
			if (exc == null) {return;}

			// The counter rises even when nothing is written, so OnClosed can report the full
			// total; only the first 25 exceptions of a run reach the log file, so a repeating
			// error cannot grow it without bound.
			TheaterGlobals.catch_Ausnahmen++;
			// SWriter is null before OnLoad opens the log and after OnClosed closes it; exceptions
			// outside that span are only counted.
			if (TheaterGlobals.SWriter != null && TheaterGlobals.catch_Ausnahmen <= 25)
			{
				// Each entry is three lines: local timestamp, message, then the source joined
				// directly to the stack trace.
				TheaterGlobals.SWriter.WriteLine(DateTime.Now.ToString());
				TheaterGlobals.SWriter.WriteLine(exc.Message);
				TheaterGlobals.SWriter.WriteLine(exc.Source + exc.StackTrace);
			}
		}


		/// <summary>
		/// 1 = Laden; 2 = Speichern; 3 = Wiederherstellen
		/// </summary>
		public bool Theater_Konfiguration(int Aktion)
		{
            try
            {
				// Aktion 1 loads and 2 saves through a file dialog; any other value, 3 from the
				// menu, restores from the working files beside the program.
				if (Aktion == 1)
				{
					// Konfiguration laden
					string DateiPfadName = Application.StartupPath + "\\Konfigurationen" + Init_Dateiname;
					// The dialog starts in the Konfigurationen folder under the program directory
					// with Theater_Daten.bin preselected.
					OpenFileDialog LadenDialog   = new OpenFileDialog();
					LadenDialog.InitialDirectory = Path.GetDirectoryName(DateiPfadName);
					LadenDialog.FileName         = Path.GetFileName(DateiPfadName);
					LadenDialog.AddExtension     = false;
                    // The filter pattern is the fixed file name, so only files of exactly that
                    // name are listed.
                    LadenDialog.Filter           = "Theater Konfiguration | Theater_Daten.bin";
					if (LadenDialog.ShowDialog() != DialogResult.OK) {return false;}
					// The chosen file must lie below the program directory because
					// Theater_Konfiguration_Laden strips StartupPath from it and hands the rest to
					// Programm_Init, which prefixes StartupPath again.
					if (!LadenDialog.FileName.StartsWith(Application.StartupPath))
					{ 
						SystemSounds.Hand.Play();
						MessageBox.Show(TheaterGlobals.MessageBoxTexte[TheaterGlobals.User_Language - 1, 6], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
                    Theater_Konfiguration_Laden(LadenDialog.FileName);
				}
				else if (Aktion == 2)
				{
					// Konfiguration speichern
					string DateiPfadName = Application.StartupPath + "\\Konfigurationen" + Init_Dateiname;
					SaveFileDialog SichernDialog   = new SaveFileDialog();
					SichernDialog.InitialDirectory = Path.GetDirectoryName(DateiPfadName);
					SichernDialog.FileName         = Path.GetFileName(DateiPfadName);
					SichernDialog.AddExtension     = false;
                    SichernDialog.Filter           = "Theater Konfiguration | Theater_Daten.bin";
					if (SichernDialog.ShowDialog() != DialogResult.OK) {return false;}
					// Same restriction for saving, since Theater_Konfiguration_Speichern also
					// strips StartupPath before calling Programm_Init.
					if (!SichernDialog.FileName.StartsWith(Application.StartupPath))
					{ 
						SystemSounds.Hand.Play();
						MessageBox.Show(TheaterGlobals.MessageBoxTexte[TheaterGlobals.User_Language - 1, 6], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}
					Theater_Konfiguration_Speichern(SichernDialog.FileName);
				}
				else
				{
					// Konfiguration wiederherstellen
					Theater_Konfiguration_Wiederherstellen();
				}

                // Reapplies the settings just loaded or restored, because StBarAnzeige and
                // Formen_Anordnung may have changed.
                if (!TheaterGlobals.StBarAnzeige) {TheaterGlobals.StBar.Hide();}
                else {TheaterGlobals.StBar.Show();}
                // Formen_Anordnung is used directly as an index into the window menu; the values 0
                // to 2 stored by FormenMenueOnClick pick cascade, tile vertical and tile
                // horizontal.
                MenuItem Menü               = TheaterGlobals.HauptMenue.MenuItems[1].MenuItems[TheaterGlobals.Formen_Anordnung];
                FormenMenueOnClick(Menü, EventArgs.Empty);
                // Refreshes the status text so it shows the new Konfig_Dateiname.
                StatusBarText_Init();
                return true;
			}
            catch (Exception exc)
            {
				// Exceptions from the dialogs or from reapplying the settings are logged and
				// reported as false.
				SystemSounds.Question.Play();
                this.Ausnahmeprotokollierung(exc, true);
                return false;
            }
		}

		/// <summary>
		/// Konfiguration laden
		/// </summary>
		public void Theater_Konfiguration_Laden(string Konfig_FileName)
		{
			try
			{
				// Keeps the current languages so the loaded settings file cannot change the
				// interface or help language.
				int Sprache_User = 1, Sprache_Help = 1;
				StringBuilder TempDateiPfadName = new StringBuilder(256);

				// Turns the absolute path into one relative to the program directory, e.g.
				// C:\App\Konfigurationen\Theater_Daten.bin becomes
				// \Konfigurationen\Theater_Daten.bin.
				TempDateiPfadName.Insert(0, Konfig_FileName);
				TempDateiPfadName.Replace(Application.StartupPath, "");
				// Konfig_Dateiname becomes the relative folder, here \Konfigurationen, which
				// StatusBarText_Init then shows.
				TheaterGlobals.Konfig_Dateiname.Remove(0, TheaterGlobals.Konfig_Dateiname.Length);
				TheaterGlobals.Konfig_Dateiname.Insert(0, Path.GetDirectoryName(TempDateiPfadName.ToString()));
				// Laden von Theater
				{
					Sprache_User = TheaterGlobals.User_Language;
					Sprache_Help = TheaterGlobals.Help_Language;
					// Programm_Init prefixes StartupPath again, so this reads the chosen file; the
					// two languages are put back right afterwards.
					this.Programm_Init(1, TempDateiPfadName.ToString());
					TheaterGlobals.User_Language = Sprache_User;
					TheaterGlobals.Help_Language = Sprache_Help;
				}
				// Letztgeladenes Projekt löschen
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				// CLS_Init_Dateiname is used like Init_Dateiname, as a path relative to the
				// program directory that starts with a separator.
				TempDateiPfadName.Insert(0, Application.StartupPath + TheaterGlobals.CLS_Init_Dateiname);
				string DateiVerzeichnis = Path.GetDirectoryName(TempDateiPfadName.ToString());
				string DateiNamenohneExt = Path.GetFileNameWithoutExtension(TempDateiPfadName.ToString());
				DirectoryInfo d = new DirectoryInfo(DateiVerzeichnis);
				// Deletes every working file whose name starts with the COLORLIFESOUND base name
				// and ends in .bin, so leftovers from an earlier session cannot be restored
				// alongside the loaded ones.
				foreach (FileInfo f in d.GetFiles(DateiNamenohneExt + "*.bin"))
				{
					File.Delete(f.FullName);
				}
				// Konfigurierte Colorlifesound-Dateien kopieren
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				TempDateiPfadName.Insert(0, Konfig_FileName);
				// The configuration folder holds files under the same base names as the program
				// directory, so the base name is looked up next to the chosen settings file.
				string KonfigOrdnerDateiname = Path.GetDirectoryName(TempDateiPfadName.ToString()) + "\\" + Path.GetFileName(TheaterGlobals.CLS_Init_Dateiname);
				DateiVerzeichnis             = Path.GetDirectoryName(KonfigOrdnerDateiname.ToString());
				DateiNamenohneExt            = Path.GetFileNameWithoutExtension(KonfigOrdnerDateiname.ToString());
				DirectoryInfo dirInfo        = new DirectoryInfo(DateiVerzeichnis);
				// The directory listing order is not guaranteed, so that order decides which
				// source file becomes which working file.
				FileInfo[] fInfo = dirInfo.GetFiles(DateiNamenohneExt + "*.bin");
				// Each found file is copied back under the working names and a new COLORLIFESOUND
				// window is opened right after, one window per file; three files give base.bin,
				// base2.bin and base3.bin.
				for (int i = 0; i < fInfo.Length; i++)
				{
					TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
					TempDateiPfadName.Insert(0, Application.StartupPath + Path.GetDirectoryName(TheaterGlobals.CLS_Init_Dateiname) + "\\" + Path.GetFileNameWithoutExtension(TheaterGlobals.CLS_Init_Dateiname));
					// Index 0 gets no suffix and index i gets i + 1, so the second file becomes
					// base2, never base1.
					if (i > 0) {TempDateiPfadName.Append((i + 1).ToString());}
					TempDateiPfadName.Append(".bin");
					File.Copy(fInfo[i].FullName, TempDateiPfadName.ToString(), true);
					// Item 1 of the programs menu is the COLORLIFESOUND case in
					// ProgrammMenueOnClick.
					MenuItem Menü = TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[1];
					ProgrammMenueOnClick(Menü, EventArgs.Empty);
				}
				// Letztgeladenes Projekt löschen
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				// Same delete-then-copy sequence for PERPETUUM_MOBILE files, whose windows are
				// opened through item 2.
				TempDateiPfadName.Insert(0, Application.StartupPath + TheaterGlobals.PPM_Init_Dateiname);
				DateiVerzeichnis  = Path.GetDirectoryName(TempDateiPfadName.ToString());
				DateiNamenohneExt = Path.GetFileNameWithoutExtension(TempDateiPfadName.ToString());
				DirectoryInfo di  = new DirectoryInfo(DateiVerzeichnis);
				foreach (FileInfo f in di.GetFiles(DateiNamenohneExt + "*.bin"))
				{
					File.Delete(f.FullName);
				}
				// Konfigurierte Perpetuum-Mobile-Dateien kopieren
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				TempDateiPfadName.Insert(0, Konfig_FileName);
				KonfigOrdnerDateiname = Path.GetDirectoryName(TempDateiPfadName.ToString()) + "\\" + Path.GetFileName(TheaterGlobals.PPM_Init_Dateiname);
				DateiVerzeichnis      = Path.GetDirectoryName(KonfigOrdnerDateiname.ToString());
				DateiNamenohneExt     = Path.GetFileNameWithoutExtension(KonfigOrdnerDateiname.ToString());
				DirectoryInfo PPMdirInfo = new DirectoryInfo(DateiVerzeichnis);
				fInfo = PPMdirInfo.GetFiles(DateiNamenohneExt + "*.bin");
				for (int i = 0; i < fInfo.Length; i++)
				{
					TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
					TempDateiPfadName.Insert(0, Application.StartupPath + Path.GetDirectoryName(TheaterGlobals.PPM_Init_Dateiname) + "\\" + Path.GetFileNameWithoutExtension(TheaterGlobals.PPM_Init_Dateiname));
					if (i > 0) {TempDateiPfadName.Append((i + 1).ToString());}
					TempDateiPfadName.Append(".bin");
					File.Copy(fInfo[i].FullName, TempDateiPfadName.ToString(), true);
					MenuItem Menü = TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[2];
					ProgrammMenueOnClick(Menü, EventArgs.Empty);
				}
				// Letztgeladenes Projekt löschen
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				// Same again for BLOCKER_EBENEN files, whose windows are opened through item 0.
				TempDateiPfadName.Insert(0, Application.StartupPath + TheaterGlobals.BLE_Init_Dateiname);
				DateiVerzeichnis  = Path.GetDirectoryName(TempDateiPfadName.ToString());
				DateiNamenohneExt = Path.GetFileNameWithoutExtension(TempDateiPfadName.ToString());
				DirectoryInfo dii  = new DirectoryInfo(DateiVerzeichnis);
				foreach (FileInfo f in dii.GetFiles(DateiNamenohneExt + "*.bin"))
				{
					File.Delete(f.FullName);
				}
				// Konfigurierte Blockerebenen-Dateien kopieren
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				TempDateiPfadName.Insert(0, Konfig_FileName);
				KonfigOrdnerDateiname = Path.GetDirectoryName(TempDateiPfadName.ToString()) + "\\" + Path.GetFileName(TheaterGlobals.BLE_Init_Dateiname);
				DateiVerzeichnis      = Path.GetDirectoryName(KonfigOrdnerDateiname.ToString());
				DateiNamenohneExt     = Path.GetFileNameWithoutExtension(KonfigOrdnerDateiname.ToString());
				DirectoryInfo BLEdirInfo = new DirectoryInfo(DateiVerzeichnis);
                fInfo = BLEdirInfo.GetFiles(DateiNamenohneExt + "*.bin");
                for (int i = 0; i < fInfo.Length; i++)
				{
					TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
					TempDateiPfadName.Insert(0, Application.StartupPath + Path.GetDirectoryName(TheaterGlobals.BLE_Init_Dateiname) + "\\" + Path.GetFileNameWithoutExtension(TheaterGlobals.BLE_Init_Dateiname));
					if (i > 0) {TempDateiPfadName.Append((i + 1).ToString());}
					TempDateiPfadName.Append(".bin");
					File.Copy(fInfo[i].FullName, TempDateiPfadName.ToString(), true);
					MenuItem Menü = TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[0];
					ProgrammMenueOnClick(Menü, EventArgs.Empty);
				}
			}
			catch (Exception exc)
			{
				// A failure part-way leaves the files copied and windows opened so far in place.
				SystemSounds.Question.Play();
				this.Ausnahmeprotokollierung(exc, true);
			}
		}


		/// <summary>
		/// Konfiguration speichern
		/// </summary>
		public void Theater_Konfiguration_Speichern(string Konfig_FileName)
		{
			try 
			{
				StringBuilder TempDateiPfadName  = new StringBuilder(256);

				// Letztgeladene Konfiguration im Ordner löschen
				DirectoryInfo d = new DirectoryInfo(Path.GetDirectoryName(Konfig_FileName));
				// Every .bin file in the target folder is removed first, so afterwards the folder
				// holds only this save; files with other extensions are untouched.
				foreach (FileInfo f in d.GetFiles("*.bin"))
				{
					File.Delete(f.FullName);
				}
				// Theater-Einstellungen sichern
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				TempDateiPfadName.Insert(0, Konfig_FileName);
				// Made relative to the program directory because Programm_Init prefixes
				// StartupPath.
				TempDateiPfadName.Replace(Application.StartupPath, "");
				TheaterGlobals.Konfig_Dateiname.Remove(0, TheaterGlobals.Konfig_Dateiname.Length);
				// Konfig_Dateiname now names the folder just saved to, as shown by
				// StatusBarText_Init.
				TheaterGlobals.Konfig_Dateiname.Insert(0, Path.GetDirectoryName(TempDateiPfadName.ToString()));
				// Writes the 100-byte settings file into the chosen folder.
				this.Programm_Init(2, TempDateiPfadName.ToString());
				{
					// Colorlifesound-Dateien kopieren
					string KonfigOrdnerDateiname = Path.GetDirectoryName(TempDateiPfadName.ToString()) + "\\" + Path.GetFileName(TheaterGlobals.CLS_Init_Dateiname);
					// Each COLORLIFESOUND child writes through its own Programm_Init, given the
					// program-relative path of the base name inside the chosen folder; what each
					// child writes under that name is decided by its Programm_Init.
					foreach (BASISPROJEKT BasisPrj in MdiChildren)
					{
						if (BasisPrj is  CLS.COLORLIFESOUND) {BasisPrj.Programm_Init(2, KonfigOrdnerDateiname);}
					}
					{
						// Perpetuum-Mobile-Dateien kopieren
						KonfigOrdnerDateiname = Path.GetDirectoryName(TempDateiPfadName.ToString()) + "\\" + Path.GetFileName(TheaterGlobals.PPM_Init_Dateiname);
						// Then the PERPETUUM_MOBILE children with their base name.
						foreach (BASISPROJEKT BasisPrj in MdiChildren)
						{
							if (BasisPrj is  PPM.PERPETUUM_MOBILE) {BasisPrj.Programm_Init(2, KonfigOrdnerDateiname);}
						}
						{ 
							// Blockerebenen-Dateien kopieren
							KonfigOrdnerDateiname = Path.GetDirectoryName(TempDateiPfadName.ToString()) + "\\" + Path.GetFileName(TheaterGlobals.BLE_Init_Dateiname);
							// Finally the BLOCKER_EBENEN children with theirs.
							foreach (BASISPROJEKT BasisPrj in MdiChildren)
							{
								if (BasisPrj is  BLE.BLOCKER_EBENEN) {BasisPrj.Programm_Init(2, KonfigOrdnerDateiname);}
							}
						}
					}
				}
			}
            catch (Exception exc)
			{
				SystemSounds.Question.Play();
				this.Ausnahmeprotokollierung(exc, true);
			}
		}


		/// <summary>
		/// Konfiguration wiederherstellen
		/// </summary>
		public void Theater_Konfiguration_Wiederherstellen()
		{
			try 
			{
				// Languages are preserved across the reload as in Theater_Konfiguration_Laden.
				int Sprache_User = 1, Sprache_Help = 1;
				StringBuilder TempDateiPfadName  = new StringBuilder(256);

				// Theater-Einstellungen Laden
				TempDateiPfadName.Insert(0, Application.StartupPath + Init_Dateiname);
				// Skipped when the settings file is missing, which also avoids the warning box
				// Programm_Init would show.
				if (File.Exists(TempDateiPfadName.ToString()))
				{
					Sprache_User = TheaterGlobals.User_Language;
					Sprache_Help = TheaterGlobals.Help_Language;
					this.Programm_Init(1, Init_Dateiname);	// wichtig nur Datei-Name, Verzeichnis schon in Programm_Init
					TheaterGlobals.User_Language = Sprache_User;
					TheaterGlobals.Help_Language = Sprache_Help;
				}
				// Colorlifesound-Dateien laden
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				TempDateiPfadName.Insert(0, Application.StartupPath + TheaterGlobals.CLS_Init_Dateiname);
				string DateiVerzeichnis  = Path.GetDirectoryName(TempDateiPfadName.ToString());
				string DateiNamenohneExt = Path.GetFileNameWithoutExtension(TempDateiPfadName.ToString());
				DirectoryInfo dirInfo    = new DirectoryInfo(DateiVerzeichnis);
				// Only counts the matching working files; each one leads to one new COLORLIFESOUND
				// window, e.g. base.bin and base2.bin open two. Unlike loading, nothing is copied
				// or deleted here.
				FileInfo[] fInfos        = dirInfo.GetFiles(DateiNamenohneExt + "*.bin");
				for (int i = 0; i < fInfos.Length; i++)
				{
					MenuItem Menü  = TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[1];
					ProgrammMenueOnClick(Menü, EventArgs.Empty);
				}
				// Perpetuum-Mobile-Dateien laden
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				TempDateiPfadName.Insert(0, Application.StartupPath + TheaterGlobals.PPM_Init_Dateiname);
				DateiVerzeichnis  = Path.GetDirectoryName(TempDateiPfadName.ToString());
				DateiNamenohneExt = Path.GetFileNameWithoutExtension(TempDateiPfadName.ToString());
				DirectoryInfo PPMdirInfo = new DirectoryInfo(DateiVerzeichnis);
				// Same count-and-open for PERPETUUM_MOBILE files.
				fInfos = PPMdirInfo.GetFiles(DateiNamenohneExt + "*.bin");
				for (int i = 0; i < fInfos.Length; i++)
				{
					MenuItem Menü  = TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[2];
					ProgrammMenueOnClick(Menü, EventArgs.Empty);
				}
				// Blockerebenen-Dateien laden
				TempDateiPfadName.Remove(0, TempDateiPfadName.Length);
				TempDateiPfadName.Insert(0, Application.StartupPath + TheaterGlobals.BLE_Init_Dateiname);
				DateiVerzeichnis  = Path.GetDirectoryName(TempDateiPfadName.ToString());
				DateiNamenohneExt = Path.GetFileNameWithoutExtension(TempDateiPfadName.ToString());
				DirectoryInfo BLEdirInfo = new DirectoryInfo(DateiVerzeichnis);
				// And for BLOCKER_EBENEN files.
				fInfos = BLEdirInfo.GetFiles(DateiNamenohneExt + "*.bin");
				for (int i = 0; i < fInfos.Length; i++)
				{
					MenuItem Menü = TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[0];
					ProgrammMenueOnClick(Menü, EventArgs.Empty);
				}

			}
			catch (Exception exc)
			{
				SystemSounds.Question.Play();
				this.Ausnahmeprotokollierung(exc, true);
			}
		}


		/// <summary>
		/// B.1: Alle Formen schließen
		/// </summary>
		public bool Alle_Formen_Schliessen()
		{
			try
			{
				// OK by default, so with one child or none everything closes without asking.
				DialogResult Result = DialogResult.OK;
				// Asks for confirmation only when more than one child is open; Cancel leaves all
				// windows open and returns false.
				if (this.MdiChildren.Length > 1)
				{
					Result = MessageBox.Show(TheaterGlobals.MessageBoxTexte[TheaterGlobals.User_Language - 1, 0], this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
				}
				if (Result == DialogResult.OK)
				{
					// MdiChildren returns an array taken before the loop, so closing forms does
					// not disturb the iteration.
					foreach (Form mdiForm in this.MdiChildren) {mdiForm.Close();}
					// The shared dialog references are dropped so MdiChildActivateHandler no
					// longer rebinds them to windows that no longer exist.
					TheaterGlobals.CLS_Ablauf_Dialog    = null;
					TheaterGlobals.CLS_Darstellung_Dialog = null;
					TheaterGlobals.PPMobile_Dialog      = null;
					TheaterGlobals.BLEbenen_Dialog      = null;  
					return true;
				}
				else {return false;}
			}
			catch (Exception exc)
			{
				SystemSounds.Question.Play();
				this.Ausnahmeprotokollierung(exc, true);
				return false;
			}
		}


		/// <summary>
		/// B.2: StatusBarText laden
		/// </summary>
		public void StatusBarText_Init()
		{
			StatusBarPanel Panel;
			// Requires StBar to exist, so this must not run before ErzeugeMDIFormStatusBar in
			// OnLoad.
			Panel = TheaterGlobals.StBar.Panels[0];
			// An empty Konfig_Dateiname means no configuration has been loaded or saved in this
			// run, so a general text from BasisTexte is shown instead.
			if (TheaterGlobals.Konfig_Dateiname.Length != 0)
			{
				Panel.Text        = TheaterGlobals.Konfig_Dateiname.ToString();
				Panel.ToolTipText = TheaterGlobals.MessageBoxTexte[TheaterGlobals.User_Language - 1, 7];
			}
			else
			{
				Panel.Text        = TheaterGlobals.BasisTexte[TheaterGlobals.User_Language - 1, 2];
				Panel.ToolTipText = TheaterGlobals.BasisTexte[TheaterGlobals.User_Language - 1, 3];
			}
		}


		/// <summary>
		/// Main-Ereignis-Behandlung
		/// </summary>
		[STAThread]
		static void Main() 
		{
			try 
			{
				// Both handlers are registered before the form exists and log through NorriNex.
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
				Application.ThreadException                +=  new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

				// Theater-MDI-Programm
				NorriNex = new ALMEZO_THEATER();
				Application.Run(NorriNex);
			}
            catch (Exception exc)
            {
                // Fehler in Text schreiben
				if (NorriNex != null) {NorriNex.Ausnahmeprotokollierung(exc, true);}
				else {MessageBox.Show(exc.ToString());}
            }
		}


		/// <summary>
		/// Probleme bei UnhandledException auffangen
		/// </summary>
		static private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs uexcea)
		{
			// The as cast yields null for thrown objects that are not Exceptions, which
			// Ausnahmeprotokollierung ignores.
			Exception exc = uexcea.ExceptionObject as Exception;
			NorriNex.Ausnahmeprotokollierung(exc, true);
		}


		/// <summary>
		/// Probleme bei ThreadException auffangen
		/// </summary>
		static private void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs thexcea)
		{
			Exception exc = thexcea.Exception;
			NorriNex.Ausnahmeprotokollierung(exc, true);
		}


        /// <summary>
		/// ALMEZO_THEATER : Constructor
		/// </summary>
		public ALMEZO_THEATER()
		{
			// TheaterGlobals receives this form and must exist before OnLoad or any handler
			// touches it.
			TheaterGlobals = new THEATER_GLOBALS(this);

			// initialize
			this.InitializeComponent();
		}


        // Theater-Designer
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize        = new System.Drawing.Size(560, 492);
			this.MinimumSize       = new System.Drawing.Size(240, 300);
            this.StartPosition     = FormStartPosition.WindowsDefaultBounds;
			this.IsMdiContainer    = true;
			this.Name              = "ALMEZO_THEATER";
			this.Text              = "almezo Theater";
			this.ResumeLayout(false);
		}


        /// <summary>
		/// Kontrolle der Bereichsverletzung
		/// </summary>
		private void Kontrollmethode(Object obj, EventArgs ea)
		{
			// The timer is one-shot: it is stopped, unhooked and disposed on its first tick, so
			// each timer started in OnLoad or OnMenuComplete runs this check once.
			try { ((Timer)obj).Stop(); ((Timer)obj).Tick -= new EventHandler(this.Kontrollmethode); ((Timer)obj).Dispose();}
			catch (Exception exc){this.Ausnahmeprotokollierung(exc, true);}
       
			LIZENZSCHUTZ Lizenz_Schutz = new LIZENZSCHUTZ(this);
			if(Kontroll_Ablauf)
			{
				int Zufall = 0;
				// User_Language and catch_Ausnahmen are passed by ref, so the call can change
				// them; Zufall starts at 0 and is not read afterwards.
				int t      = Lizenz_Schutz.Kontrollablauf(Kontroll_Pw, Lizenz_Ablauf, ref Zufall, ref TheaterGlobals.User_Language, ref TheaterGlobals.catch_Ausnahmen);
				TheaterGlobals.Help_Language = TheaterGlobals.User_Language; // gleiche Sprache wie die Oberfläche
				// A nonzero result sets the test state, 0 clears it.
				if (t != 0)
				{
					TheaterGlobals.TESTVERSION = true;
					// Hauptmenü bei frühzeitiger Rückkehr einrichten
					if(Lizenz_Ablauf)
					{
						// The menu is rebuilt so its title follows the test state and the possibly
						// changed language.
						ErzeugeMDIFormMenue(ref TheaterGlobals.HauptMenue, TheaterGlobals.User_Language);
						// A result of 2 skips the info dialog; any other nonzero result shows it
						// modally first.
						if (t != 2)
						{
                            INFODIALOG Info = new INFODIALOG(TheaterGlobals.User_Language);
							Info.Owner = this;
							Info.Text = this.Text;
							Info.Info_TextBox.Text = TheaterGlobals.MessageBoxTexte[TheaterGlobals.User_Language - 1, 4];
							Info.Owner = this;
							// ShowDialog blocks until the user closes it; Dispose follows because
							// a form shown modally is not disposed when closed.
							Info.ShowDialog();
							// Info schließen
							Info.Dispose();	
						}
						return;
					}
					else
					{
						// With Lizenz_Ablauf false a nonzero result closes the main form, which
						// runs OnClosed, and ends the message loop.
						Close();
						Application.Exit();
						return;
					}
				}
				else
				{
					TheaterGlobals.TESTVERSION = false;
					// Result 0: the menu is rebuilt with the normal title.
					ErzeugeMDIFormMenue(ref TheaterGlobals.HauptMenue, TheaterGlobals.User_Language);
				}
			}
		}

		
		/// <summary>
		/// StatusBar für MDIchildren erzeugen:
		/// </summary>
		protected void ErzeugeMDIFormStatusBar(out StatusBar StBar)
		{
			// The status bar is attached directly to the main form and starts hidden when
			// StBarAnzeige is false; its single spring panel fills the width and receives every
			// menu hint text.
			StBar         = new StatusBar();
			StBar.Parent  = this;
			StBar.ShowPanels = true;
			StBar.Cursor     = Cursors.Help;
			if (TheaterGlobals.StBarAnzeige == false)
			{
				StBar.Hide();
			}

			// nur 1 Panel
			StatusBarPanel StBarAnzeige          = new StatusBarPanel();
			StBarAnzeige.BorderStyle             = StatusBarPanelBorderStyle.Sunken;
			StBarAnzeige.AutoSize                = StatusBarPanelAutoSize.Spring;
			StBar.Panels.Add(StBarAnzeige);
		}


		/// <summary>
		/// Hauptmenü für MDIchildren erzeugen:
		/// </summary>
		public virtual void ErzeugeMDIFormMenue(ref MainMenu MDIFormHauptMenue, int User_Language)
		{
			try
			{	
				// Thread-sicherer Delegate-Aufruf
				if (this.InvokeRequired)
				{
					// Calls from another thread are posted to the UI thread, and this call returns
					// at once without waiting for the posted one.
					ErzeugeMDIFormMenueDelegate ErzeugeMDIFormMenue_Delegate = new ErzeugeMDIFormMenueDelegate(this.ErzeugeMDIFormMenue);
					this.BeginInvoke(ErzeugeMDIFormMenue_Delegate, new object[] { MDIFormHauptMenue, User_Language});
					return;
				}
				// A completely new menu is built on every call, so a language change replaces
				// every caption and handler.
				MainMenu BasisHauptMenue = new MainMenu();

				// Hauptmenü
				int Sprache = User_Language -1;
				EventHandler BasisAnwendungCLSOnSelect = new EventHandler(this.HauptMenueOnSelect);
				// The top-level item count comes from the table's second dimension; the code below
				// needs at least three items: programs, windows and help.
				MenuItem[] Anwendungen = new MenuItem[TheaterGlobals.HauptMenueTexte.GetLength(1)];
				for (int i = 0; i < TheaterGlobals.HauptMenueTexte.GetLength(1); i++)
				{
					Anwendungen[i] = new MenuItem(TheaterGlobals.HauptMenueTexte[Sprache, i, 0]);
					Anwendungen[i].Select += BasisAnwendungCLSOnSelect;
				}

				// Popup zuweisen
				Anwendungen[0].Popup += new EventHandler(this.ProgrammMenueOnPopup);
				Anwendungen[1].Popup += new EventHandler(this.FormenMenueOnPopup);

				BasisHauptMenue.MenuItems.AddRange(Anwendungen);

				// Programm Menü
				EventHandler ProgrammMenueOnClick  = new EventHandler(this.ProgrammMenueOnClick);
				EventHandler ProgrammMenueOnSelect = new EventHandler(this.ProgrammMenueOnSelect);
				// Programs menu indices are fixed by the handlers: 0 to 2 open new windows, 4
				// holds the configuration submenu, 6 and 7 act on open children, 9 exits.
				MenuItem[] Programme = new MenuItem[TheaterGlobals.ProgrammMenueTexte.GetLength(1)];
				for (int i = 0; i < TheaterGlobals.ProgrammMenueTexte.GetLength(1); i++)
				{
					Programme[i] = new MenuItem(TheaterGlobals.ProgrammMenueTexte[Sprache, i, 0], ProgrammMenueOnClick);
					Programme[i].Select += ProgrammMenueOnSelect;
				}

				// Popup zuweisen
				Programme[4].Popup += new EventHandler(this.KonfigurationsMenueOnPopup);

				BasisHauptMenue.MenuItems[0].MenuItems.AddRange(Programme);

				// Konfigurations-Untermenü
				EventHandler KonfigurationsMenueOnClick  = new EventHandler(this.KonfigurationsMenueOnClick);
				EventHandler KonfigurationsMenueOnSelect = new EventHandler(this.KonfigurationsMenueOnSelect);
				// Configuration submenu indices drive KonfigurationsMenueOnClick: 0 restores, 2 to
				// 5 open fixed window sets, 7 opens and 8 saves.
				MenuItem[] Konfigurationsmenü = new MenuItem[TheaterGlobals.KonfigurationsMenueTexte.GetLength(1)];
				for (int i = 0; i < TheaterGlobals.KonfigurationsMenueTexte.GetLength(1); i++)
				{
					Konfigurationsmenü[i] = new MenuItem(TheaterGlobals.KonfigurationsMenueTexte[Sprache, i, 0], KonfigurationsMenueOnClick);
					Konfigurationsmenü[i].Select += KonfigurationsMenueOnSelect;
				}
				BasisHauptMenue.MenuItems[0].MenuItems[4].MenuItems.AddRange(Konfigurationsmenü);

				// Formen Menü
				EventHandler FormenMenueOnClick  = new EventHandler(this.FormenMenueOnClick);
				EventHandler FormenMenueOnSelect = new EventHandler(this.FormenMenueOnSelect);
				// Window menu indices drive FormenMenueOnClick: 0 to 2 arrange, 4 toggles the
				// status bar and carries its check mark, 5 and 6 minimise or restore, 8 and 9
				// close.
				MenuItem[] Formen = new MenuItem[TheaterGlobals.FormenMenueTexte.GetLength(1)];
				for (int i = 0; i < TheaterGlobals.FormenMenueTexte.GetLength(1); i++)
				{
					Formen[i] = new MenuItem(TheaterGlobals.FormenMenueTexte[Sprache, i, 0], FormenMenueOnClick);
					Formen[i].Select += FormenMenueOnSelect;
				}
				Formen[4].Checked = TheaterGlobals.StBarAnzeige;

				BasisHauptMenue.MenuItems[1].MenuItems.AddRange(Formen);
				// MdiList makes Windows Forms append a list of the open children to this menu.
				BasisHauptMenue.MenuItems[1].MdiList = true;

				// Hilfe Menü
				EventHandler HilfeMenueOnClick  = new EventHandler(this.HilfeMenueOnClick);
				EventHandler HilfeMenueOnSelect = new EventHandler(this.HilfeMenueOnSelect);
				MenuItem[] Hilfe = new MenuItem[TheaterGlobals.HilfeMenueTexte.GetLength(1)];
				for (int i = 0; i < TheaterGlobals.HilfeMenueTexte.GetLength(1); i++)
				{
					Hilfe[i] = new MenuItem(TheaterGlobals.HilfeMenueTexte[Sprache, i, 0], HilfeMenueOnClick);
					Hilfe[i].Select += HilfeMenueOnSelect;
				}
				// F1 triggers help item 2, which opens the help contents in HilfeMenueOnClick.
				Hilfe[2].Shortcut = Shortcut.F1;

				BasisHauptMenue.MenuItems[2].MenuItems.AddRange(Hilfe);

				// Sprache Menü
				EventHandler SpracheMenueOnClick  = new EventHandler(this.SpracheMenueOnClick);
				EventHandler SpracheMenueOnSelect = new EventHandler(this.SpracheMenueOnSelect);
				MenuItem[] Sprachmenu = new MenuItem[TheaterGlobals.SpracheMenueTexte.GetLength(1)];
				for (int i = 0; i < TheaterGlobals.SpracheMenueTexte.GetLength(1); i++)
				{
					Sprachmenu[i] = new MenuItem(TheaterGlobals.SpracheMenueTexte[Sprache, i, 0], SpracheMenueOnClick);
					Sprachmenu[i].Select += SpracheMenueOnSelect;
					Sprachmenu[i].RadioCheck = true;
				}
				// Item order must match the language numbers: index Sprache stands for language
				// Sprache + 1, as SpracheMenueOnClick assumes.
				Sprachmenu[Sprache].Checked = true;
				BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems.AddRange(Sprachmenu);

				// HilfeText Sprache
				EventHandler HilfeTextSpracheMenueOnClick  = new EventHandler(this.HilfeTextSpracheMenueOnClick);
				EventHandler HilfeTextSpracheMenueOnSelect = new EventHandler(this.HilfeTextSpracheMenueOnSelect);
				MenuItem[] HilfeSprachMenu = new MenuItem[TheaterGlobals.HtSpracheMenueTexte.GetLength(1)];
				for (int i = 0; i < TheaterGlobals.HtSpracheMenueTexte.GetLength(1); i++)
				{
					HilfeSprachMenu[i] = new MenuItem(TheaterGlobals.HtSpracheMenueTexte[Sprache, i, 0], HilfeTextSpracheMenueOnClick);
					HilfeSprachMenu[i].Select += HilfeTextSpracheMenueOnSelect;
					HilfeSprachMenu[i].RadioCheck = true;
				}
				// The check mark goes to index Help_Language - 1, so Help_Language must lie within
				// this list.
				HilfeSprachMenu[TheaterGlobals.Help_Language - 1].Checked = true;
				// The help-text language list is nested as item 6 of the language submenu, which
				// is itself item 0 of the help menu.
				BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems[6].MenuItems.AddRange(HilfeSprachMenu);

				// Assigning Form.Menu shows the new menu before the old one is disposed.
				Menu = BasisHauptMenue;
				
				// Lösche das alte  Memü
				if (MDIFormHauptMenue != null) {MDIFormHauptMenue.Dispose();}
				// Writes the new menu back through ref; TheaterGlobals.HauptMenue is what all
				// handlers read.
				MDIFormHauptMenue = BasisHauptMenue;

				// Text setzen
                if (TheaterGlobals.TESTVERSION) {this.Text = TheaterGlobals.BasisTexte[TheaterGlobals.User_Language - 1, 4];}
				else                            {this.Text = TheaterGlobals.BasisTexte[TheaterGlobals.User_Language - 1, 0];}
				
				// Status text is refreshed in the new language.
				StatusBarText_Init();
			}
			catch (Exception exc)
			{
				this.Ausnahmeprotokollierung(exc, true);
			}
		}


		/// <summary>
		/// OnLoad
		/// </summary>
		protected override void OnLoad(EventArgs ea)
		{
			try 
			{
				// Settings are read before the status bar and menu are built, so the stored
				// language and status-bar choice take effect.
				Programm_Init(1, Init_Dateiname);	// wichtig nur Datei-Name, Verzeichnis schon in Programm_Init
				// String-Writer für Fehler
				string ExceptionDatei = System.Windows.Forms.Application.StartupPath + "\\Theater_Exceptions.txt";
				FileInfo LogDateiInfo = new FileInfo(ExceptionDatei);
				// A log over 1,000,000 bytes is started again empty; a smaller one is appended to.
				if (LogDateiInfo.Exists && LogDateiInfo.Length > 1000000)
				{
					TheaterGlobals.SWriter = new StreamWriter(ExceptionDatei, false);	// überschreiben
				}
				else
				{
					TheaterGlobals.SWriter = new StreamWriter(ExceptionDatei, true);	// anhängen
				}
				// AutoFlush writes each line at once, so entries are on disk even if the process
				// ends abruptly.
				TheaterGlobals.SWriter.AutoFlush = true;

				ComponentResourceManager resources = new ComponentResourceManager(typeof(ALMEZO_THEATER));
				this.Icon = resources.GetObject("almezo1") as Icon; 
				// The status bar must exist before the menu, because ErzeugeMDIFormMenue calls
				// StatusBarText_Init.
				ErzeugeMDIFormStatusBar(out TheaterGlobals.StBar);
				ErzeugeMDIFormMenue(ref TheaterGlobals.HauptMenue, TheaterGlobals.User_Language);

				MdiChildActivate += new EventHandler(this.MdiChildActivateHandler);
				Move             += new EventHandler(this.MdiFormOnMove);
				// A 1 ms timer defers Kontrollmethode until the message loop runs, after OnLoad
				// has returned.
				Timer TheaterTimer = new Timer();
				TheaterTimer.Interval = 1; // schnellst möglichste Ausführung
				TheaterTimer.Tick += new EventHandler(this.Kontrollmethode);
				TheaterTimer.Start();
			}
			catch (Exception exc)
			{
				this.Ausnahmeprotokollierung(exc, true);
			}
		}


		// Event-Handler für das Aktivieren eines MDI-Child-Fensters
		protected void MdiChildActivateHandler(Object obj, EventArgs ea) 
		{
			// Nothing to do when no child is active.
			if (ActiveMdiChild == null) {return;}
			try
			{
				if(ActiveMdiChild is CLS.COLORLIFESOUND)
				{
					// Open settings dialogs are shared by all windows of a type; on activation
					// they are rebound to the active window's globals and owner.
					if (TheaterGlobals.CLS_Ablauf_Dialog != null || TheaterGlobals.CLS_Darstellung_Dialog != null)
					{
						CLS.COLORLIFESOUND Aktiv = ActiveMdiChild as CLS.COLORLIFESOUND;
						if (TheaterGlobals.CLS_Ablauf_Dialog != null)
						{
							TheaterGlobals.CLS_Ablauf_Dialog.BGlobals   = Aktiv.BGlobals;
							TheaterGlobals.CLS_Ablauf_Dialog.CLSGlobals = Aktiv.CLSGlobals;
							TheaterGlobals.CLS_Ablauf_Dialog.Owner = Aktiv; 
							// LoadHandler refreshes the dialog only when the window has a caption;
							// an empty Text skips the refresh.
							if (Aktiv.Text != "") {TheaterGlobals.CLS_Ablauf_Dialog.LoadHandler(null, EventArgs.Empty);}
						}

						if (TheaterGlobals.CLS_Darstellung_Dialog != null)
						{
							TheaterGlobals.CLS_Darstellung_Dialog.BGlobals   = Aktiv.BGlobals;
							TheaterGlobals.CLS_Darstellung_Dialog.CLSGlobals = Aktiv.CLSGlobals;
							TheaterGlobals.CLS_Darstellung_Dialog.Owner      = Aktiv;
							if (Aktiv.Text != "") {TheaterGlobals.CLS_Darstellung_Dialog.LoadHandler(null, EventArgs.Empty);}
						}
					}
				}

				// Same rebinding for the PERPETUUM_MOBILE dialog.
				if(ActiveMdiChild is PPM.PERPETUUM_MOBILE)
				{
					if (TheaterGlobals.PPMobile_Dialog != null)
					{
					 	PPM.PERPETUUM_MOBILE Aktiv = ActiveMdiChild as PPM.PERPETUUM_MOBILE;
						if (TheaterGlobals.PPMobile_Dialog != null)
						{
							TheaterGlobals.PPMobile_Dialog.BGlobals  = Aktiv.BGlobals;
							TheaterGlobals.PPMobile_Dialog.PPMGlobals = Aktiv.PPMGlobals;
							TheaterGlobals.PPMobile_Dialog.Owner = Aktiv; 
							if (Aktiv.Text != "") {TheaterGlobals.PPMobile_Dialog.LoadHandler(null, EventArgs.Empty);}
						}
					}
				}
					
				// And for the BLOCKER_EBENEN dialog.
				if(ActiveMdiChild is BLE.BLOCKER_EBENEN)
				{
					if (TheaterGlobals.BLEbenen_Dialog != null)
					{
						BLE.BLOCKER_EBENEN Aktiv = ActiveMdiChild as BLE.BLOCKER_EBENEN;
						if (TheaterGlobals.BLEbenen_Dialog != null)
						{
							TheaterGlobals.BLEbenen_Dialog.BGlobals  = Aktiv.BGlobals;
							TheaterGlobals.BLEbenen_Dialog.BLEGlobals = Aktiv.BLEGlobals;
							TheaterGlobals.BLEbenen_Dialog.Owner = Aktiv; 
							if (Aktiv.Text != "") {TheaterGlobals.BLEbenen_Dialog.LoadHandler(null, EventArgs.Empty);}
						}
					}
				}
			}  
			catch (Exception exc)
			{
				this.Ausnahmeprotokollierung(exc, true);
			}
		}        


		/// <summary>
		/// Aktion für das Bewegen eines MDIChild
		/// </summary>
		protected void MdiFormOnMove(Object obj, EventArgs ea)
		{
			try
			{
                // Aktionen bei Move Mobile
				PPM.PERPETUUM_MOBILE PPMPrj = null;
				// When the main window moves, each PERPETUUM_MOBILE child gets its Verschieben
				// call with its own sizes and rectangles; CursorRect and ScrClRect are passed by
				// ref and may be updated.
				foreach (BASISPROJEKT BasisPrj in this.MdiChildren)
				{
					if (BasisPrj is PPM.PERPETUUM_MOBILE)
					{
						PPMPrj  = BasisPrj as PPM.PERPETUUM_MOBILE;
						PPMPrj.PPMProcs.Verschieben(PPMPrj.PPMGlobals.BlGr, PPMPrj.PPMGlobals.KugelRect, ref PPMPrj.PPMGlobals.CursorRect, ref PPMPrj.PPMGlobals.ScrClRect);
					}
				}

                // Aktionen bei Move Blockerebenen
				BLE.BLOCKER_EBENEN BLEPrj = null;
				// Same for each BLOCKER_EBENEN child.
				foreach (BASISPROJEKT BasisPrj in this.MdiChildren)
				{
					if (BasisPrj is BLE.BLOCKER_EBENEN)
					{
						BLEPrj  = BasisPrj as BLE.BLOCKER_EBENEN;
						BLEPrj.BLEProcs.Verschieben(BLEPrj.BLEGlobals.BlGr, BLEPrj.BLEGlobals.KugelRect, ref BLEPrj.BLEGlobals.CursorRect, ref BLEPrj.BLEGlobals.ScrClRect);
					}
				}
			}
			catch (Exception exc) {this.Ausnahmeprotokollierung(exc, true);}       
		}


		/// <summary>
		/// OnClosed
		/// </summary>
		protected override void OnClosed(EventArgs ea)
		{
			// Änderungen schreiben
			this.Programm_Init(2, Init_Dateiname);	// wichtig nur Datei-Name, Verzeichnis schon in Programm_Init

			// Settings are written before and outside this try, so they are saved even if the
			// cleanup fails.
			try
			{
				if (TheaterGlobals.catch_Ausnahmen > 0)
				{
					// The count includes exceptions not written because of the 25-entry cap and is
					// placed before message row 5.
					MessageBox.Show(TheaterGlobals.catch_Ausnahmen + TheaterGlobals.MessageBoxTexte[TheaterGlobals.User_Language - 1, 5], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// An exception here skips the remaining cleanup without a message.
				TheaterGlobals.StBar.Dispose();
				TheaterGlobals.StBar = null;
				TheaterGlobals.HauptMenue.Dispose();
				TheaterGlobals.HauptMenue = null;
				if (TheaterGlobals.SWriter != null) 
				{
					TheaterGlobals.SWriter.Close();
					TheaterGlobals.SWriter.Dispose();
					TheaterGlobals.SWriter = null;
				}
			}
			catch{}
		}


		/// <summary>
		/// Unmanaged Ressourcen aufräumen
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			if (disposing) 
			{
				if (components != null) {components.Dispose();}
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// OnMenuComplete
		/// </summary>
		protected override void OnMenuComplete(EventArgs ea)
		{
			try
			{
				// Runs when a menu closes: restores the status text that menu hints overwrote.
				StatusBarText_Init();

				// Testversion bestimmen
				foreach (BASISPROJEKT BasisPrj in this.MdiChildren)
				{
					// Every child up to the active one gets the current TESTVERSION flag; the loop
					// stops once the active child has run its MenuCompleteHandler, so children
					// after it in MdiChildren are not updated.
					BasisPrj.BGlobals.TESTVERSION = TheaterGlobals.TESTVERSION;

					if (BasisPrj == this.ActiveMdiChild && BasisPrj == this.ActiveMdiChild)
					{
						BasisPrj.MenuCompleteHandler(null, EventArgs.Empty);
						break;
					}
				}

				// Kontrolle
				if (!TheaterGlobals.TESTVERSION)
				{
					// Outside the test state every closed menu starts another one-shot timer, so
					// Kontrollmethode runs again shortly after.
					Timer TheaterTimer = new Timer();
					TheaterTimer.Interval = 1; // schnellst möglichste Ausführung
					TheaterTimer.Tick += new EventHandler(this.Kontrollmethode);
					TheaterTimer.Start();
				}
			}
			catch (Exception exc)
			{
				this.Ausnahmeprotokollierung(exc, true);
			}
		}



		/// <summary>
		/// MDI - Hauptmenü Events - überschreibbar:
		/// </summary>
		protected virtual void HauptMenueOnSelect(Object obj, EventArgs ea)
		{
			// Menü.Index picks the hint row; the hint replaces the status text until
			// OnMenuComplete restores it.
			MenuItem Menü = (MenuItem) obj;
			TheaterGlobals.StBar.Panels[0].Text = TheaterGlobals.HauptMenueTexte[TheaterGlobals.User_Language - 1, Menü.Index, 1];
		}


		protected virtual void ProgrammMenueOnPopup(Object obj, EventArgs ea)
		{
            // Items 6 and 7 act on open children and are enabled only when at least one exists.
            if (this.MdiChildren.Length > 0)
            {
                ((MenuItem)obj).MenuItems[6].Enabled = true;
                ((MenuItem)obj).MenuItems[7].Enabled = true;
            }
            else
            {
                ((MenuItem)obj).MenuItems[6].Enabled = false;
                ((MenuItem)obj).MenuItems[7].Enabled = false;
            }
		}

		
		/// <summary>
		/// Bitte überschreiben
		/// </summary>
		public virtual void ProgrammMenueOnClick(Object obj, EventArgs ea)
		{
			try
			{
				// Also called directly by the configuration code; only the item's index chooses
				// the action, so the item must come from the programs menu.
				int Zähler = (obj as MenuItem).Index;
				switch(Zähler)  
				{
					// Neu
					case 0:  // Blockerebene
						  {
                              BLE.BLOCKER_EBENEN BLEPrj = new BLE.BLOCKER_EBENEN();
                              // MdiParent is set before Programmnummer, so the new window is
                              // already in MdiChildren with number 0 while the free number is
                              // searched.
                              BLEPrj.MdiParent = this;
							  this.Programmnummer(BLEPrj);
							  BLEPrj.BGlobals.TESTVERSION    = TheaterGlobals.TESTVERSION;
							  BLEPrj.BGlobals.User_Language  = TheaterGlobals.User_Language;
							  BLEPrj.BGlobals.Help_Language  = TheaterGlobals.Help_Language;
							  BLEPrj.Show();
						  }
						  break;

                    case 1:  // Colorlifesound
						  {
                              CLS.COLORLIFESOUND CLSobj = new CLS.COLORLIFESOUND();
							  CLSobj.MdiParent = this;
							  this.Programmnummer(CLSobj);
							  CLSobj.BGlobals.TESTVERSION   = TheaterGlobals.TESTVERSION;
							  CLSobj.BGlobals.User_Language = TheaterGlobals.User_Language;
							  CLSobj.BGlobals.Help_Language = TheaterGlobals.Help_Language;
							  CLSobj.Show();
						  }
						  break;

					case 2:  // Perpetuum Mobile
						  {
                              PPM.PERPETUUM_MOBILE PPMobj = new PPM.PERPETUUM_MOBILE();
							  PPMobj.MdiParent = this;
							  this.Programmnummer(PPMobj);
							  PPMobj.BGlobals.TESTVERSION   = TheaterGlobals.TESTVERSION;
							  PPMobj.BGlobals.User_Language = TheaterGlobals.User_Language;
							  PPMobj.BGlobals.Help_Language = TheaterGlobals.Help_Language;
							  PPMobj.Show();
						  }
						  break;

					case 6: // sichtbare Slideshow zum aktuellen Zeitpunkt
						  // For each child: COLORLIFESOUND windows in Aktion 4 first get item 0 of
						  // their own menu and may have their pause toggled; then every child gets
						  // item 0 of its own first menu.
						  foreach(BASISPROJEKT BasisPrj in this.MdiChildren)
						  {
                              if (BasisPrj is CLS.COLORLIFESOUND)
							  {
                                  CLS.COLORLIFESOUND CLSPrj = BasisPrj as CLS.COLORLIFESOUND;
								  if (CLSPrj.CLSGlobals.Aktion == 4)
								  {
									  BasisPrj.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
								  }

								  // A running window with DS_Art other than 0 remembers DS_Art and
								  // is paused; a paused one with a remembered value clears it and
								  // is toggled again, so repeated use alternates between the two.
								  if (!CLSPrj.BGlobals.Pause && CLSPrj.CLSGlobals.DS_Art != 0) // DS_Animiert
								  {
									  CLSPrj.CLSGlobals.DS_Art_Pausestatus = CLSPrj.CLSGlobals.DS_Art;
									  BasisPrj.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].PerformClick(); // Pause
								  }
								  else if (CLSPrj.BGlobals.Pause && CLSPrj.CLSGlobals.DS_Art_Pausestatus != 0)
								  {
									  CLSPrj.CLSGlobals.DS_Art_Pausestatus = 0; 
									  BasisPrj.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].PerformClick(); // Pause
								  }
							  }
							  BasisPrj.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
						  }
						  break;

					case 7: // alle Formen schließen
						  Alle_Formen_Schliessen();
						  break;

					case 9: // Exit
						  // Close ends the main form so OnClosed saves the settings;
						  // Application.Exit then ends the message loop.
						  Close();
						  Application.Exit();
						  break; 

					default:
						  break;
				}
            }
            catch (Exception exc)
            {
                this.Ausnahmeprotokollierung(exc, true);
            }
		}
	
		
		protected virtual void ProgrammMenueOnSelect(Object obj, EventArgs ea)
		{
			MenuItem Menü = (MenuItem) obj;
			TheaterGlobals.StBar.Panels[0].Text = TheaterGlobals.ProgrammMenueTexte[TheaterGlobals.User_Language - 1, Menü.Index, 1];
		}


        protected virtual void KonfigurationsMenueOnPopup(Object obj, EventArgs ea)
		{
            // In the test state the open and save items 7 and 8 are disabled; nothing here
            // re-enables them, but a rebuilt menu starts with new items.
            if (TheaterGlobals.TESTVERSION)
                {
                ((MenuItem)obj).MenuItems[7].Enabled = false;
                ((MenuItem)obj).MenuItems[8].Enabled = false;
            }
		}


		/// <summary>
		/// Bitte überschreiben
		/// </summary>
		protected virtual void KonfigurationsMenueOnClick(Object obj, EventArgs ea)
		{
			try
			{
                int Index = (obj as MenuItem).Index;
				switch(Index)  
				{
                    // Wiederherstellen
					case 0:  
                        // Restore, open and preset 2 proceed only when Alle_Formen_Schliessen
                        // closed everything; a cancelled confirmation leaves the windows as they
                        // are.
                        if (Alle_Formen_Schliessen()){Theater_Konfiguration(3);}
						break;

					case 2:
                        if (Alle_Formen_Schliessen()){
						// Opens one window of each type in the order BLOCKER_EBENEN,
						// COLORLIFESOUND, PERPETUUM_MOBILE.
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[0].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[1].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[2].PerformClick();
                        }
						break;
					// Presets 3 to 5 add windows without closing any: 3 alternates two
					// COLORLIFESOUND and two PERPETUUM_MOBILE, 4 adds four COLORLIFESOUND, 5 four
					// PERPETUUM_MOBILE.
					case 3:  
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[1].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[2].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[1].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[2].PerformClick();
						break;
					case 4:
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[1].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[1].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[1].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[1].PerformClick();
						break;
					case 5:
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[2].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[2].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[2].PerformClick();
						TheaterGlobals.HauptMenue.MenuItems[0].MenuItems[2].PerformClick();
						break;

					case 7:  // Öffnen
						if (Alle_Formen_Schliessen()) {this.Theater_Konfiguration(1);}
						break;
	
					case 8:  // Speichern
						// Saving keeps the open windows, since their data is what gets written.
						this.Theater_Konfiguration(2);
						break;
	
					default:
						break;
				}
			}
			catch (Exception exc)
			{
				this.Ausnahmeprotokollierung(exc, true);
			}
		}

		protected virtual void KonfigurationsMenueOnSelect(Object obj, EventArgs ea)
		{
			MenuItem Menü = (MenuItem) obj;
			TheaterGlobals.StBar.Panels[0].Text = TheaterGlobals.KonfigurationsMenueTexte[TheaterGlobals.User_Language - 1, Menü.Index, 1];
		}


        protected virtual void FormenMenueOnPopup(Object obj, EventArgs ea)
		{
			// Arrange, minimise, restore and close items need at least one child; index 4, the
			// status-bar toggle, only gets its check mark (the shown menu may be a merged copy).
			((MenuItem)obj).MenuItems[4].Checked = TheaterGlobals.StBarAnzeige;
			if (this.MdiChildren.Length > 0)
			{
                ((MenuItem)obj).MenuItems[0].Enabled = true;
                ((MenuItem)obj).MenuItems[1].Enabled = true;
                ((MenuItem)obj).MenuItems[2].Enabled = true;

                ((MenuItem)obj).MenuItems[5].Enabled = true;
                ((MenuItem)obj).MenuItems[6].Enabled = true;

                ((MenuItem)obj).MenuItems[8].Enabled = true;
                ((MenuItem)obj).MenuItems[9].Enabled = true;
			}
			else
			{
                ((MenuItem)obj).MenuItems[0].Enabled = false;
                ((MenuItem)obj).MenuItems[1].Enabled = false;
                ((MenuItem)obj).MenuItems[2].Enabled = false;

                ((MenuItem)obj).MenuItems[5].Enabled = false;
                ((MenuItem)obj).MenuItems[6].Enabled = false;

                ((MenuItem)obj).MenuItems[8].Enabled = false;
                ((MenuItem)obj).MenuItems[9].Enabled = false;
			}
		}


		/// <summary>
		/// Bitte überschreiben
		/// </summary>
		protected virtual void FormenMenueOnClick(Object obj, EventArgs ea)
		{
			// Also called from Theater_Konfiguration with the item at index Formen_Anordnung,
			// which reapplies the saved layout.
			int Index = (obj as MenuItem).Index;
			switch(Index)
			{
				case 0:
                    // The chosen arrangement is stored so Programm_Init writes it when the program
                    // closes.
                    TheaterGlobals.Formen_Anordnung = 0;
					this.LayoutMdi(MdiLayout.Cascade);
					return;

				case 1:
                    TheaterGlobals.Formen_Anordnung = 1;
					this.LayoutMdi(MdiLayout.TileVertical);
					return;

				case 2:
                    TheaterGlobals.Formen_Anordnung = 2;
					this.LayoutMdi(MdiLayout.TileHorizontal);
					return;

				case 4:
					// Toggles visibility and stores the new state in StBarAnzeige for the settings
					// file.
					TheaterGlobals.StBar.Visible = !TheaterGlobals.StBar.Visible;
					TheaterGlobals.StBarAnzeige  = TheaterGlobals.StBar.Visible;
					return;

                // alle Child-Fenster verkleinern
				case 5: 
					foreach (Form Frm in this.MdiChildren) {Frm.WindowState = FormWindowState.Minimized;}
					return;
				
                // alle Child-Fenster normal
                case 6: 
					foreach (Form Frm in this.MdiChildren) {Frm.WindowState = FormWindowState.Normal;}
					return;

                // Aktuelles Child-Fenster schließen
				case 8:
                    // Only the active child closes; with no active child nothing happens.
                    Form myActiveMdiChild = this.ActiveMdiChild;
					if (myActiveMdiChild != null) {myActiveMdiChild.Close();}
					return;

				// alle Child-Fenster + Dialoge schließen
				case 9: 
					this.Alle_Formen_Schliessen();
					return;

				default:
					return;
			}
		}


		protected virtual void FormenMenueOnSelect(Object obj, EventArgs ea)
		{
			MenuItem Menü = (MenuItem) obj;
			TheaterGlobals.StBar.Panels[0].Text = TheaterGlobals.FormenMenueTexte[TheaterGlobals.User_Language - 1, Menü.Index, 1];
		}


		/// <summary>
		/// Bitte überschreiben
		/// </summary>
		protected virtual void HilfeMenueOnClick(Object obj, EventArgs ea)
		{
			int Index = (obj as MenuItem).Index;
			switch(Index)
			{
                case 2:  // Index oder Suche
                    // Help_Language 1 to 7 each pick one help file by relative name and open its
                    // table of contents; any other value does nothing.
                    switch(TheaterGlobals.Help_Language)
                    {
                        case 1:
                            Help.ShowHelp(this, "WelbeRel_Theater_5_5_Deutsch.chm", HelpNavigator.TableOfContents);
                            return;
                        case 2:
                            Help.ShowHelp(this, "WelbeRel_Theater_5_5_English.chm", HelpNavigator.TableOfContents);
                            return;
                        case 3:
                            Help.ShowHelp(this, "WelbeRel_Theater_5_5_Spanish.chm", HelpNavigator.TableOfContents);
                            return;
                        case 4:
                            Help.ShowHelp(this, "WelbeRel_Theater_5_5_Portuguese.chm", HelpNavigator.TableOfContents);
                            return;
                        case 5:
                            Help.ShowHelp(this, "WelbeRel_Theater_5_5_Italian.chm", HelpNavigator.TableOfContents);
                            return;
                        case 6:
                            Help.ShowHelp(this, "WelbeRel_Theater_5_5_French.chm", HelpNavigator.TableOfContents);
                            return;
                        case 7:
                            Help.ShowHelp(this, "WelbeRel_Theater_5_5_other.chm", HelpNavigator.TableOfContents);
                            return;
                        default:
                            return;
                    }	
        
				// Same file choice by Help_Language, opened at a fixed page inside the help file.
				case 3:  // Inhalt
					switch(TheaterGlobals.Help_Language)
					{
						case 1:
							Help.ShowHelp(this, "WelbeRel_Theater_5_5_Deutsch.chm", "html/thea8qed.htm");
							return;
						case 2:
							Help.ShowHelp(this, "WelbeRel_Theater_5_5_English.chm", "html/thea8qed.htm");
							return;
						case 3:
							Help.ShowHelp(this, "WelbeRel_Theater_5_5_Spanish.chm", "html/thea8qed.htm");
							return;
						case 4:
							Help.ShowHelp(this, "WelbeRel_Theater_5_5_Portuguese.chm", "html/thea8qed.htm");
							return;
						case 5:
							Help.ShowHelp(this, "WelbeRel_Theater_5_5_Italian.chm", "html/thea8qed.htm");
							return;
						case 6:
							Help.ShowHelp(this, "WelbeRel_Theater_5_5_French.chm", "html/thea8qed.htm");
							return;
						case 7:
							Help.ShowHelp(this, "WelbeRel_Theater_5_5_other.chm", "html/thea8qed.htm");
							return;
						default:
							return;
					}	

				// The about box is built fresh each time; a LinkLabel filling the description box
				// carries the localised text and its clickable ranges.
				case 5:   // Info
                    ABOUTBOX Info = new ABOUTBOX();
					Info.Text = Info.labelProductName.Text = this.Text;
					ComponentResourceManager resources = new ComponentResourceManager(typeof(ALMEZO_THEATER));
					Info.logoPictureBox.Image = resources.GetObject("almezo-Text-Logo") as Image;
					LinkLabel WebLinkLabel = new LinkLabel(); 
					WebLinkLabel.Parent    = Info.textBoxDescription;
					WebLinkLabel.Dock      = DockStyle.Fill;
                    WebLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.WebLinkLabel_LinkClicked);
                    WebLinkLabel.Text      = TheaterGlobals.BasisTexte[TheaterGlobals.User_Language - 1, 1];
                    WebLinkLabel.TextAlign = ContentAlignment.MiddleCenter;
					string Unterstrich     = "www.vendor.example";
					// Each link range starts where its word occurs in the localised BasisTexte
					// string, so each word must appear in that text exactly as written here.
					WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example");
					// The description text is cleared so only the link label shows.
					Info.textBoxDescription.Text = "";
					// Interface languages 1 to 6 each add two more localised ranges; any other
					// value keeps only the first link.
					switch (TheaterGlobals.User_Language)
					{
						case 1:
							Unterstrich = "Download-Shop";
							WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/Download-Shop.htm");
							Unterstrich = "Entwickler";
							WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/Entwicklung.htm");
							break;

						case 2:
							Unterstrich = "Download-Shop";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/English/Download-Shop-English.htm");
							Unterstrich = "developers";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/English/Development.htm");
							break;
						
						case 3:
							Unterstrich = "Descargar-tienda";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/Spanish/Download-Shop-Spanish.htm");
							Unterstrich = "diseñadores";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/Spanish/Development.htm");
							break;
						
						case 4:
							Unterstrich = "Baixar-loja";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/Portuguese/Download-Shop-Portuguese.htm");
							Unterstrich = "fomentador";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/Portuguese/Development.htm");
							break;
						
						case 5:
							Unterstrich = "Scarica-negozio";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/Italian/Download-Shop-Italian.htm");
							Unterstrich = "sviluppatore";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/Italian/Development.htm");
							break;
						
						case 6:
							Unterstrich = "Téléchargez le magasin";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/French/Download-Shop-French.htm");
							Unterstrich = "développeurs";
                            WebLinkLabel.Links.Add(WebLinkLabel.Text.IndexOf(Unterstrich), Unterstrich.Length, "http://www.vendor.example/French/Development.htm");
							break;
					}
					// The font is disposed when the using block ends, after the modal dialog has
					// closed and been disposed.
					using (Font MyFont = new System.Drawing.Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel))
					{
						WebLinkLabel.Font = MyFont;
						Info.textBoxDescription.Font = MyFont;
						Info.Owner = this;
						Info.ShowDialog();
						Info.Dispose();
					}
					return;
			}
		}


        private void WebLinkLabel_LinkClicked(System.Object sender, LinkLabelLinkClickedEventArgs ea)
        {
            // LinkData holds the target string; Process.Start opens it with the system's default
            // handler.
            Process.Start(ea.Link.LinkData as string);
        }


		protected virtual void HilfeMenueOnSelect(Object obj, EventArgs ea)
		{
			MenuItem Menü = (MenuItem) obj;
			TheaterGlobals.StBar.Panels[0].Text = TheaterGlobals.HilfeMenueTexte[TheaterGlobals.User_Language - 1, Menü.Index, 1];
		}


		/// <summary>
		/// Bitte überschreiben
		/// </summary>
		protected virtual void SpracheMenueOnClick(Object obj, EventArgs ea)
		{
			MenuItem Menü = (MenuItem)obj;
			// Choosing an interface language also sets the help language; item index 0 means
			// language 1.
			TheaterGlobals.User_Language = TheaterGlobals.Help_Language = Menü.Index + 1;
			// The whole menu is rebuilt in the new language.
			ErzeugeMDIFormMenue(ref TheaterGlobals.HauptMenue, TheaterGlobals.User_Language);
		}


		protected virtual void SpracheMenueOnSelect(Object obj, EventArgs ea)
		{
			MenuItem Menü = (MenuItem) obj;
			TheaterGlobals.StBar.Panels[0].Text = TheaterGlobals.SpracheMenueTexte[TheaterGlobals.User_Language - 1, Menü.Index, 1];
		}


		/// <summary>
		/// Bitte überschreiben
		/// </summary>
		protected virtual void HilfeTextSpracheMenueOnClick(Object obj, EventArgs ea)
		{
			MenuItem Menü = (MenuItem)obj;
			// Only the help language changes; the menu is rebuilt to move the check mark.
			TheaterGlobals.Help_Language = Menü.Index + 1;
			ErzeugeMDIFormMenue(ref TheaterGlobals.HauptMenue, TheaterGlobals.User_Language);
		}


		protected virtual void HilfeTextSpracheMenueOnSelect(Object obj, EventArgs ea)
		{
			MenuItem Menü = (MenuItem)obj;
			TheaterGlobals.StBar.Panels[0].Text = TheaterGlobals.HtSpracheMenueTexte[TheaterGlobals.User_Language - 1, Menü.Index, 1];
		}
	}
}
