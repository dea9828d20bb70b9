/*
 * UI tests that drive the Color LIFE Sound window inside the theater form and check its state
 * through CLIFES_GLOBALS (g). Each test first calls Starten, which opens the program without saved
 * init data, switches it to German and waits in Generation 0 input. Input goes through reflection
 * helpers that call the protected On… handlers or PerformClick and read private dialog fields.
 * Most steps wait through Gui.Bis until the program state settles before the next step. xUnit
 * builds a fresh instance per test and calls Dispose after it, so tests share only the temp folder
 * and the init file path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using CLS;
using zenraTra;

namespace Theater.Tests
{
    public class ColorLifeSoundTests : IDisposable
    {
        /// <summary>
        /// Lets reflection reach private and protected instance members as well as public ones.
        /// </summary>
        const BindingFlags NP = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Created once when the class is first used; the save and load tests put their files here.
        /// </summary>
        static readonly string Ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cls_tests")).FullName;
        static readonly string Initdatei = Gui.Datei("Init_Daten/CLifeS_Daten.bin");
        TheaterPrj.ALMEZO_THEATER t;
        COLORLIFESOUND f;
        CLIFES_GLOBALS g => f.CLSGlobals;

        // Theater > Programme > Color LIFE Sound, deutsch, in der Eingabe der Generation 0
        void Starten()
        {
            // Starting without the init file gives every test the same default settings; the
            // init-file test checks that closing writes this file again.
            File.Delete(Initdatei);
            t = Gui.Theater();
            f = Gui.Kind<COLORLIFESOUND>(t, 1);
            // The condition the tests treat as ready for input: Aktion 4, Generation 0 flag set
            // and the cell matrix allocated.
            Func<bool> Eingabe = () => g.Aktion == 4 && g.GenNull && f.CLifeS.MatrixX != null;
            Assert.True(Gui.Bis(Eingabe));     // erst dann die Sprache: sie baut die Menüs neu, die der Start noch liest
            // Clicking the first entry of the language submenu is also how the last-but-one test
            // returns to the texts at index 0.
            if (f.BGlobals.User_Language != 1)
                Gui.Klick(f.BGlobals.BasisHauptMenue, 2, 0, 0);
            Assert.True(Gui.Bis(Eingabe));
            Gui.Meldungen();
        }

        public void Dispose()
        {
            Gui.Antwort = null;
            // Null-conditional because a test can fail before Starten assigns t; the dialog is
            // closed before the theater that holds it.
            Gui.Run(() => { t?.TheaterGlobals.CLS_Ablauf_Dialog?.Close(); t?.Close(); });
            Gui.Meldungen();
        }

        /// <summary>
        /// Throws if the field is missing (null FieldInfo) or holds a different type, which makes a
        /// renamed control fail the test.
        /// </summary>
        static T F<T>(object o, string Name) => (T)o.GetType().GetField(Name, NP).GetValue(o);
        /// <summary>
        /// Uses PerformClick by reflection, so the same helper works for buttons and radio buttons.
        /// </summary>
        static void Knopf(object d, string Name) => Gui.Run(() => { object c = F<object>(d, Name); c.GetType().GetMethod("PerformClick").Invoke(c, null); });
        /// <summary>
        /// Raises an event by calling the control's protected On&lt;Name&gt; method directly; a
        /// null argument becomes EventArgs.Empty.
        /// </summary>
        static void Ereignis(Control c, string Name, EventArgs e = null) =>
            Gui.Run(() => c.GetType().GetMethod("On" + Name, NP).Invoke(c, new object[] { e ?? EventArgs.Empty }));
        void Taste(Keys k) => Ereignis(f, "KeyDown", new KeyEventArgs(k));
        /// <summary>
        /// Maps cell (i, j) to pixels plus 2 so the point lies inside the cell, not on its edge;
        /// with ZPGr 5, cell (4, 3) gives (22, 17).
        /// </summary>
        void Maus(string Art, int i, int j, MouseButtons b = MouseButtons.Left) =>
            Ereignis(f.BGlobals.FormPanel, Art, new MouseEventArgs(b, 1, i * g.ZPGr + 2, j * g.ZPGr + 2, 0));
        void Menue(int i) => Gui.Klick(f.BGlobals.BasisHauptMenue, 0, i);
        void Kontext(int i) => Gui.Klick(f.BGlobals.BasisKontextMenue, i);
        MenuItem Punkt(int i) => f.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[i];
        string Feld(int i) => Gui.Run(() => g.CLifeS_StBar.Panels[i].Text);
        /// <summary>
        /// The view origin MatrAusgNp is 1-based, so with origin (3, 3) window cell (5, 5) reads
        /// row 7, column 7 of the flat matrix; a cell counts as set when bit 128 of its byte is
        /// set.
        /// </summary>
        bool Zelle(int i, int j) => (f.CLifeS.MatrixX[(g.MatrAusgNp.Y - 1 + j) * f.CLifeS.MatrixSpalten + g.MatrAusgNp.X - 1 + i] & 128) != 0;

        // Klicks in Zellen (i, j) des Fensters; jeder wird abgewartet
        void Zeichnen(params int[] ij)
        {
            // ij holds x, y pairs; an odd count would throw on the last ij[k + 1].
            for (int k = 0; k < ij.Length; k += 2)
            {
                // The count before the click lets the loop confirm the click took effect; a second
                // click on a set cell also changes it, by removing that cell.
                long n = g.ZellenAnz;
                Gui.Run(() => Application.DoEvents());
                // Waits until output is not forced, Aktion is 4 and Gr_Init has no bits set other
                // than 0x10.
                Assert.True(Gui.Bis(() => !g.Ausgabezwang && g.Aktion == 4 && (g.Gr_Init & 0xFFEF) == 0));
                Maus("MouseDown", ij[k], ij[k + 1]);
                Assert.True(Gui.Bis(() => g.ZellenAnz != n));
            }
        }

        // Leertaste: eine Generation (die erste nach der Eingabe zeigt die Generation 0)
        void Schritt(int n = 1)
        {
            // A count of zero or below sends no key.
            for (; n > 0; n--)
            {
                Taste(Keys.Space);
                // After each Space the helper waits for Pause_Aussetzen to clear, so the
                // generation has been handled before the next key.
                Assert.True(Gui.Bis(() => !f.BGlobals.Pause_Aussetzen));
            }
        }

        ABLAUF_DIALOG Ablauf()
        {
            // Menu item 6 is the Ctrl+A item that opens the run dialog; the dialog is then taken
            // from TheaterGlobals.
            Menue(6);
            ABLAUF_DIALOG d = t.TheaterGlobals.CLS_Ablauf_Dialog;
            Assert.True(Gui.Bis(() => d.Visible));
            return d;
        }

        [Fact]
        public void Gleiter_Blinker_und_Block_folgen_Leben23_Neue3()
        {
            Starten();
            // The default rule Leben2,3 Neue3 gives these masks, checked again in the RREingUmw
            // test.
            Assert.Equal((12, 8), (g.RRLeben, g.RRNeue));
            // Glider at (4,3),(5,4),(3,5),(4,5),(5,5), horizontal blinker at x 20 to 22 on row 5,
            // and a block at (20,20) to (21,21).
            Zeichnen(4, 3, 5, 4, 3, 5, 4, 5, 5, 5, 20, 5, 21, 5, 22, 5, 20, 20, 21, 20, 20, 21, 21, 21);
            // F3 leaves input paused, so each Schritt advances exactly one generation.
            Menue(0);
            Schritt();
            Assert.Equal(0, g.Generation);
            Schritt();
            Assert.True(Zelle(21, 4) && Zelle(21, 6) && !Zelle(20, 5));
            // Four generations after Generation 0 the glider has moved one cell right and down:
            // (4,3) becomes (5,4), and so on for each cell.
            Schritt(3);
            var Gleiter = new[] { (5, 4), (6, 5), (4, 6), (5, 6), (6, 6) };
            // Scanning the whole 2..8 square also proves that no stray cells are left around the
            // glider.
            for (int i = 2; i < 9; i++)
                for (int j = 2; j < 9; j++)
                    Assert.Equal(Gleiter.Contains((i, j)), Zelle(i, j));
            Assert.True(Zelle(20, 5) && Zelle(22, 5) && !Zelle(21, 4));
            Assert.True(Zelle(20, 20) && Zelle(21, 21) && !Zelle(22, 20));
            // Status panel 1 shows the generation and panel 3 the cell count: 5 glider + 3 blinker
            // + 4 block = 12.
            Assert.True(Gui.Bis(() => Feld(1) == "4" && Feld(2) == "mit" && Feld(3) == "12"));
            Schritt(2);     // die Zellenzahl bleibt gleich: alternierend, die Generation zählt nicht weiter
            Assert.True(g.alternierend);
            Assert.True(Gui.Bis(() => Feld(1) == "5" && Feld(2) == "alternierend mit"));
        }

        [Fact]
        public void Block_ist_konstant_Einzelzelle_stirbt_leeres_Feld_geht_zur_Generation_0()
        {
            Starten();
            Zeichnen(5, 5, 6, 5, 5, 6, 6, 6);
            Menue(0);
            // The first step shows Generation 0 and the second finds it unchanged, so the run is
            // marked constant and ended.
            Schritt(2);
            Assert.True(g.konstant && g.Ende);
            Assert.True(Gui.Bis(() => Feld(1) == "0" && Feld(2) == "konstant mit" && Feld(3) == "4"));

            Menue(4);       // F5: Generation 0 eingeben löscht das Feld
            Assert.True(Gui.Bis(() => g.GenNull && g.ZellenAnz == 0 && !Zelle(5, 5)));
            Zeichnen(8, 8);
            Menue(0);
            // Computing the next generation removes the lone cell; the following Space then
            // returns to input.
            Schritt();
            Taste(Keys.Space);
            Assert.True(Gui.Bis(() => g.GenNull && g.Aktion == 4 && !f.BGlobals.Pause && Feld(2) == "ausgestorben."));
            // The F5 item is checked while the program is back in Generation 0 input.
            Assert.True(Gui.Run(() => Punkt(4).Checked));

            Taste(Keys.D0);     // ZPGrvar aus; erst die Rückkehr zur Generation 0 setzt es wieder
            Menue(4);                               // Start mit leerem Feld: ausgestorben, zurück zur Eingabe
            Assert.True(Gui.Bis(() => g.GenNull && g.ZPGrvar && g.Aktion == 4));
        }

        [Fact]
        public void Zelleneingabe_F2_Kontext_und_Generation_0_F5_mit_der_Maus()
        {
            Starten();
            // Item 2 carries F2 and item 4 carries F5.
            Assert.Equal((Shortcut.F2, Shortcut.F5), Gui.Run(() => (Punkt(2).Shortcut, Punkt(4).Shortcut)));
            Zeichnen(5, 5, 6, 5, 5, 6, 5, 6);       // der zweite Klick auf (5,6) löscht die Zelle
            // (5,5), (6,5) and (5,6) were set, then (5,6) was cleared again, which leaves 2.
            Assert.True(g.ZellenAnz == 2 && !Zelle(5, 6));
            Maus("MouseMove", 6, 6);              // Ziehen mit gedrückter Taste schaltet jede neue Zelle um
            Assert.True(Gui.Bis(() => g.ZellenAnz == 3));
            Maus("MouseMove", 5, 6);
            Assert.True(Gui.Bis(() => g.ZellenAnz == 4 && Zelle(5, 6) && Zelle(6, 6)));
            // Moving without a button only updates the coordinate panels, which show absolute
            // positions: origin (3, 3) and cell (8, 9) give "X: 11" and "Y: 12".
            Maus("MouseMove", 8, 9, MouseButtons.None);
            Assert.Equal(("X: " + (g.MatrAusgNp.X + 8), "Y: " + (g.MatrAusgNp.Y + 9)), (Feld(5), Feld(6)));

            Menue(0);
            Schritt(2);
            Menue(2);                               // F2: Zellen in die laufende Generation
            Assert.True(g.AktGen && !f.BGlobals.Pause && Gui.Run(() => f.BGlobals.FormPanel.Cursor == Cursors.Cross));
            Zeichnen(12, 12);
            // The four cells form a block that stays at 4 cells over the two steps, so the new
            // cell makes 5.
            Assert.True(Zelle(12, 12) && Zelle(5, 5) && g.ZellenAnz == 5);
            Menue(2);
            Assert.False(g.AktGen);
            // Context item 6 toggles the same AktGen flag as F2 and shows it as a check mark.
            Kontext(6);
            Assert.True(g.AktGen && Gui.Run(() => f.BGlobals.BasisKontextMenue.MenuItems[6].Checked));
            Kontext(6);
            Assert.False(g.AktGen);
            Assert.True(Gui.Bis(() => g.Aktion != 4));

            Kontext(8);                             // Generation 0 eingeben: Feld leer
            Assert.True(Gui.Bis(() => g.GenNull && g.Aktion == 4 && g.ZellenAnz == 0 && g.Generation == 0 && !Zelle(5, 5)));
        }

        [Fact]
        public void Pause_F3_Kontext_Ablaufknopf_Pausetaste_und_Leertaste()
        {
            Starten();
            Assert.Equal(Shortcut.F3, Gui.Run(() => Punkt(0).Shortcut));
            // An R-pentomino, which keeps changing for many generations, so the run does not end
            // during the test.
            Zeichnen(10, 10, 11, 10, 9, 11, 10, 11, 10, 12);
            Menue(0);
            Assert.True(f.BGlobals.Pause && !g.GenNull);
            // Context item 0 toggles pause like F3.
            Kontext(0);
            Assert.False(f.BGlobals.Pause);
            Assert.True(Gui.Bis(() => g.Generation > 2));
            Taste(Keys.Pause);
            Assert.True(f.BGlobals.Pause);
            Schritt();
            int n = g.Generation;
            // In pause, Space advances exactly one generation and stays paused.
            Schritt();
            Assert.Equal(n + 1, g.Generation);
            Assert.True(f.BGlobals.Pause);

            ABLAUF_DIALOG d = Ablauf();
            Knopf(d, "PauseButton");
            Assert.False(f.BGlobals.Pause);
            // The dialog label holds the generations per second; it must be a positive number
            // while more generations pass.
            Assert.True(Gui.Bis(() => int.TryParse(d.AufrufeLabel.Text, out int a) && a > 0 && g.Generation > n + 3));   // Generationen je Sekunde
            Knopf(d, "PauseButton");
            Assert.True(f.BGlobals.Pause);
        }

        [Fact]
        public void Klangausgabe_F4_schwenkt_ueber_die_Zellen()
        {
            Starten();
            Assert.Equal(Shortcut.F4, Gui.Run(() => Punkt(3).Shortcut));
            // F4 toggles sound, so it is first switched off; the second F4 then turns it on.
            if (g.DS_Art != 0)
                Menue(3);
            Zeichnen(10, 10, 11, 10, 9, 11, 10, 11, 10, 12);
            Menue(3);
            // Turning sound on sets DS_Art to the current sound theme.
            Assert.Equal(g.ClKlangthema, g.DS_Art);
            // Reads the first buffer of DSound's private RefDSBuffer array and checks whether it
            // is playing in a loop.
            Func<bool> Schleife = () => ((Microsoft.DirectX.DirectSound.Buffer)F<Array>(g.DSound, "RefDSBuffer").GetValue(0)).Status.Looping;
            ABLAUF_DIALOG d = Ablauf();
            // F5 starts the run from input, which starts the sound output.
            Menue(4);
            var Positionen = new HashSet<string>();
            Assert.True(Gui.Bis(() => Positionen.Add(f.CLifeS.SoundPos.X + "/" + f.CLifeS.SoundPos.Y) | Positionen.Count > 3 && f.CLifeS.ClKlangausgabe));
            Assert.True(Schleife());
            // The dialog label mirrors the program's Klangtakt value.
            Assert.True(Gui.Bis(() => f.CLifeS.Klangtakt > 0 && d.Zellen_s_Ausgabelabel.Text == f.CLifeS.Klangtakt.ToString()));
            Menue(3);
            Assert.Equal(0, g.DS_Art);
            Assert.True(Gui.Bis(() => !f.CLifeS.ClKlangausgabe && !Schleife()));
        }

        [Fact]
        public void Ablaufdialog_Generationen_und_Gestalten_Abbrechen_stellt_wieder_her_OK_behaelt()
        {
            Starten();
            Assert.Equal(Shortcut.CtrlA, Gui.Run(() => Punkt(6).Shortcut));
            ABLAUF_DIALOG d = Ablauf();
            // Saved so that the check after Abbrechen can compare against them.
            int Mz = g.Mindestzeit, Sw = g.Schrittweite, Gw = g.Gen_Wechsel;
            ComboBox Regel = d.Rechenregel_ComboBox;
            // Selecting a rule applies it at once: RRIndex changes and the masks equal those
            // parsed from RRAdr[1].
            Gui.Run(() => Regel.SelectedIndex = 1);
            int l = 0, n = 0;
            Assert.True(f.CLSProcs.RREingUmw(ref l, ref n, g.RRAdr[1].ToString()));
            Assert.Equal((1, l, n), (g.RRIndex, g.RRLeben, g.RRNeue));
            // Losing focus keeps the selection and shows the rule text from RRAdr.
            Ereignis(Regel, "LostFocus");
            Assert.Equal((1, g.RRAdr[1].ToString()), (g.RRIndex, Gui.Run(() => Regel.Text)));

            TextBox Schrittweite = F<TextBox>(d, "Schrittweite_TextBox");
            Gui.Run(() => Schrittweite.Text = "3");
            Ereignis(Schrittweite, "LostFocus");
            // An input that is not a number is rejected and the box goes back to the last accepted
            // value.
            Gui.Run(() => Schrittweite.Text = "x");
            Ereignis(Schrittweite, "LostFocus");
            Assert.Equal((3, "3"), (g.Schrittweite, Gui.Run(() => Schrittweite.Text)));
            // The scroll bar sets Mindestzeit and mirrors the value into its text box.
            Gui.Run(() => F<VScrollBar>(d, "Mindestzeit_ScrollBar").Value = 50);
            Assert.Equal((50, "50"), (g.Mindestzeit, Gui.Run(() => F<TextBox>(d, "Mindestzeit_TextBox").Text)));
            TextBox Wechsel = F<TextBox>(d, "Gest_Wechsel_TextBox");
            Gui.Run(() => Wechsel.Text = "40");
            Ereignis(Wechsel, "LostFocus");
            Assert.Equal(40, g.Gen_Wechsel);

            // Testversion: Regel- und Gestaltungsdateien, Gestalten und das Eintippen von Regeln bleiben gesperrt
            foreach (string Name in new[] { "RR_Laden_Button", "RR_Speichern_Button", "Gest_Laden_Button", "Gest_Speichern_Button", "Gest_aktivieren_CheckBox" })
                Assert.False(Gui.Run(() => F<Control>(d, Name).Enabled));
            // A drop-down list, not an editable box, so rules can only be chosen, not typed.
            Assert.Equal(ComboBoxStyle.DropDownList, Gui.Run(() => Regel.DropDownStyle));

            // Help reports the page for the selected tab; on tab 1 the message must name
            // clif4egc.htm.
            Gui.Run(() => F<TabControl>(d, "tabControl1").SelectedIndex = 1);
            Knopf(d, "Hilfe");
            Assert.Contains(Gui.Meldungen(), m => m.Contains("clif4egc.htm"));

            Knopf(d, "Abbrechen");
            // Abbrechen restores the default rule (index 0, masks 12 and 8) and the saved values,
            // and releases the dialog reference.
            Assert.Equal((0, 12, 8, Sw, Mz, Gw), (g.RRIndex, g.RRLeben, g.RRNeue, g.Schrittweite, g.Mindestzeit, g.Gen_Wechsel));
            Assert.Null(t.TheaterGlobals.CLS_Ablauf_Dialog);

            d = Ablauf();
            // OK, unlike Abbrechen, keeps the chosen rule.
            Gui.Run(() => { d.Rechenregel_ComboBox.SelectedIndex = 2; F<Button>(d, "OK").PerformClick(); });
            Assert.Equal(2, g.RRIndex);
        }

        [Fact]
        public void Ablaufdialog_Klang_und_Sounds_Abbrechen_und_Testversion()
        {
            Starten();
            ABLAUF_DIALOG d = Ablauf();
            // Snapshot compared as a tuple after Abbrechen.
            var Vorher = (g.ClKlangtakt, g.ClLeerfeldpos, g.ClKlangmodus, g.Musterausgabe, g.ClKlangtiefe, g.ClSounds);
            int Ds = g.DS_Art;
            // The trackbar value is not stored as is: 500 gives 50 here, and 50 gives 1 below.
            Gui.Run(() => F<TrackBar>(d, "Klangtakt_TrackBar").Value = 500);
            Knopf(d, "LFP_Mitte_RadioButton");
            Knopf(d, "von_innen_RadioButton");
            Ereignis(F<CheckBox>(d, "nur_Muster_CheckBox"), "Click");
            Gui.Run(() => F<VScrollBar>(d, "Raumgroesse_ScrollBar").Value = 20);
            // Checking sound 2 adds bit 2 to ClSounds and gives that sound the focus.
            Ereignis(F<CheckBox>(d, "Sound_2_CheckBox"), "Click");
            Assert.Equal((50, 2, 6, !Vorher.Musterausgabe, 20, Vorher.ClSounds | 2), (g.ClKlangtakt, g.ClLeerfeldpos, g.ClKlangmodus, g.Musterausgabe, g.ClKlangtiefe, g.ClSounds));
            Assert.Equal(2, g.ClSoundsFocusNr);
            Gui.Run(() => F<TrackBar>(d, "Klangtakt_TrackBar").Value = 50);
            Assert.Equal(1, g.ClKlangtakt);
            Gui.Run(() => F<TrackBar>(d, "Lautstaerke_TrackBar").Value = -50);
            // The volume lands in entry 1 while sound 2 has the focus, stored as -900 for a
            // trackbar value of -50.
            Assert.Equal(-900, g.ClSoundsLautstaerke[1]);
            Ereignis(F<CheckBox>(d, "Klang_CheckBox"), "Click");
            // The sound check box toggles DS_Art between zero and non-zero.
            Assert.Equal(Ds == 0, g.DS_Art != 0);

            foreach (string Name in new[] { "Klangthema_2_RadioButton", "Klangthema_3_RadioButton", "Klangthema_4_RadioButton", "Klang_Laden_Button", "Klang_Speichern_Button" }
                .Concat(Enumerable.Range(5, 20).Select(i => "Sound_" + i + "_CheckBox")))
                Assert.False(Gui.Run(() => F<Control>(d, Name).Enabled), Name);
            Assert.True(Gui.Run(() => F<Control>(d, "Sound_4_CheckBox").Enabled));

            Knopf(d, "Abbrechen");
            Assert.Equal(Vorher, (g.ClKlangtakt, g.ClLeerfeldpos, g.ClKlangmodus, g.Musterausgabe, g.ClKlangtiefe, g.ClSounds));
        }

        [Fact]
        public void Klangdatei_Speichern_und_Laden()
        {
            Starten();
            ABLAUF_DIALOG d = Ablauf();
            string Pfad = Path.Combine(Ordner, "cls_test.Klg");
            File.Delete(Pfad);
            // Values that differ from the defaults, so loading them back proves they came from the
            // file.
            Gui.Run(() => { g.ClKlangmodus = 3; g.ClKlangtakt = 200; g.Musterausgabe = false; g.ClSoundsLautstaerke[0] = -600; g.Mindestzeit = 25; });
            // File dialogs are answered with Pfad.
            Gui.Antwort = x => Gui.DateiWaehlen(x, Pfad);
            // Fehler starts as true, so a false result shows that Klangdatei cleared it; false
            // means save, true means load.
            Assert.False(Gui.Run(() => { bool Fehler = true; f.CLSProcs.Klangdatei(false, ref Fehler); return Fehler; }));
            Assert.Contains("[Klang]", File.ReadAllText(Pfad));

            Gui.Run(() => { g.ClKlangmodus = 1; g.ClKlangtakt = 100; g.Musterausgabe = true; g.ClSoundsLautstaerke[0] = 0; g.Mindestzeit = 1; g.DS_Art = 0; });
            // DS_Art is set to 0 first so the check below shows that loading turns sound on with
            // the current theme.
            Assert.False(Gui.Run(() => { bool Fehler = true; f.CLSProcs.Klangdatei(true, ref Fehler); return Fehler; }));
            Assert.Equal((3, 200, false, -600, 25), (g.ClKlangmodus, g.ClKlangtakt, g.Musterausgabe, g.ClSoundsLautstaerke[0], g.Mindestzeit));
            Assert.Equal(g.ClKlangthema, g.DS_Art);
            // The rule box then shows the default rule.
            Assert.Equal("Leben2,3 Neue3", Gui.Run(() => d.Rechenregel_ComboBox.Text));
        }

        [Fact]
        public void Rechenregel_RREingUmw_gute_und_falsche_Regeln()
        {
            Starten();
            // The expected masks set one bit per count: 2,3 gives 4 + 8 = 12, 1-3,8 gives 2 + 4 +
            // 8 + 256 = 270, and an empty list gives 0.
            foreach (var (Regel, Leben, Neue) in new[] { ("Leben2,3 Neue3", 12, 8), ("  Leben1-3,8 Neue3,6", 270, 72), ("Leben Neue3", 0, 8), ("Leben2,3 Neue", 12, 0) })
            {
                int l = -1, n = -1;
                Assert.True(f.CLSProcs.RREingUmw(ref l, ref n, Regel), Regel);
                Assert.Equal((Leben, Neue), (l, n));
            }
            // Rejected: count 9, missing Leben, Neue 0, a semicolon, missing Neue, and empty
            // input.
            foreach (string Regel in new[] { "Leben9 Neue3", "Neue3", "Leben2,3 Neue0", "Leben2;3 Neue3", "Leben2,3", "" })
            {
                int l = -1, n = -1;
                Assert.False(f.CLSProcs.RREingUmw(ref l, ref n, Regel), Regel);
                // On failure both ref arguments keep their old values.
                Assert.Equal((-1, -1), (l, n));
            }
        }

        [Fact]
        public void Ziffern_setzen_die_Zellgroesse_Tasten_und_Rad_rollen_ein_grosses_Feld()
        {
            Starten();
            // A digit sets the cell size and clears ZPGrvar.
            Taste(Keys.D5);
            Assert.Equal((5, 5f, false), (g.ZPGr, g.Zellen_d, g.ZPGrvar));
            Taste(Keys.D3);
            Zeichnen(5, 5, 6, 5, 7, 5);
            Taste(Keys.D0);
            // Zero goes back to the default cell size Z_dDef.
            Assert.Equal(g.Z_dDef, g.ZPGr);
            Menue(4);
            VScrollProperties V = f.BGlobals.VSProps;
            HScrollProperties H = f.BGlobals.HSProps;
            // The run must show both scroll bars with maxima above 20.
            Assert.True(Gui.Bis(() => V.Visible && H.Visible && V.Maximum > 20 && H.Maximum > 20));
            // The minimum 3 matches the origin that Home sets below.
            Assert.Equal(3, Gui.Run(() => V.Minimum));
            Taste(Keys.End);
            Assert.Equal((H.Maximum, V.Maximum, V.Maximum), (g.MatrAusgNp.X, g.MatrAusgNp.Y, Gui.Run(() => V.Value)));
            Taste(Keys.Home);
            Assert.Equal((3, 3), (g.MatrAusgNp.X, g.MatrAusgNp.Y));
            Taste(Keys.PageDown);
            Taste(Keys.Down);
            Taste(Keys.Right);
            // From (3, 3), Page Down adds LargeChange to Y, Down adds 1 to Y and Right adds 1 to
            // X.
            Assert.Equal((4, 4 + Gui.Run(() => V.LargeChange), 4), (g.MatrAusgNp.X, g.MatrAusgNp.Y, Gui.Run(() => H.Value)));
            Taste(Keys.PageUp);
            Assert.Equal(4, g.MatrAusgNp.Y);
            // The wheel at the bottom edge of the client area scrolls sideways: delta 5 moves X
            // from 4 to 9.
            Ereignis(f, "MouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, f.BGlobals.GDIPlusClientSize.Height - 5, 5));
            Assert.Equal(9, g.MatrAusgNp.X);
            Assert.True(Gui.Bis(() => H.Value == 9));
        }

        [Fact]
        public void Init_Datei_beim_Schliessen_geschrieben_und_beim_Start_gelesen()
        {
            string Regeldatei = Gui.Datei("Rechnen/Start.rr");
            Starten();
            try
            {
                // Writes one RRn= line per rule, for example RR1= followed by RRAdr[0].
                File.WriteAllText(Regeldatei, "[Color LIFE]\r\n" + string.Concat(g.RRAdr.Select((r, i) => "RR" + (i + 1) + "=" + r + "\r\n")));
                ABLAUF_DIALOG d = Ablauf();
                Gui.Run(() =>
                {
                    d.Rechenregel_ComboBox.SelectedIndex = 3;
                    F<VScrollBar>(d, "Mindestzeit_ScrollBar").Value = 7;
                    F<VScrollBar>(d, "Schrittweite_ScrollBar").Value = 2;
                    F<TrackBar>(d, "Klangtakt_TrackBar").Value = 300;
                    F<RadioButton>(d, "von_unten_RadioButton").PerformClick();
                    F<RadioButton>(d, "LFP_hinten_RadioButton").PerformClick();
                    F<VScrollBar>(d, "Raumgroesse_ScrollBar").Value = 5;
                    F<TrackBar>(d, "Lautstaerke_TrackBar").Value = -30;
                    F<Button>(d, "OK").PerformClick();
                });
                // Closing the program form writes the init file, whose length must be 2800 bytes.
                Gui.Run(() => f.Close());
                Assert.Equal(2800, new FileInfo(Initdatei).Length);

                // A new program window reads the init file back; the values loaded are the stored
                // forms of the dialog settings, such as 10 for Klangtakt 300.
                f = Gui.Kind<COLORLIFESOUND>(t, 1);
                Assert.Equal(1, f.BGlobals.ProgrammNr);
                Assert.Equal((3, 7, 2, 10, 4, 4, 5, -400), (g.RRIndex, g.Mindestzeit, g.Schrittweite, g.ClKlangtakt, g.ClKlangmodus, g.ClLeerfeldpos, g.ClKlangtiefe, g.ClSoundsLautstaerke[0]));
                int l = 0, n = 0;
                f.CLSProcs.RREingUmw(ref l, ref n, g.RRAdr[3].ToString());
                Assert.Equal((l, n), (g.RRLeben, g.RRNeue));
            }
            finally { File.Delete(Regeldatei); }
        }

        [Fact]
        public void Basismenues_Speichern_Statusleiste_Sprache_und_Ueber()
        {
            Starten();
            string Pfad = Path.Combine(Ordner, "cls_test.png");
            File.Delete(Pfad);
            Gui.Antwort = x => Gui.DateiWaehlen(x, Pfad);
            // Saves the window picture; the image must have the size of the client area.
            Gui.Klick(f.BGlobals.BasisHauptMenue, 1, (int)Basismenues.Speichern);
            using (var b = System.Drawing.Image.FromFile(Pfad))
                Assert.Equal(f.BGlobals.GDIPlusClientSize, b.Size);
            Gui.Antwort = null;
            // The status bar item toggles visibility, so two clicks restore it.
            Gui.Klick(f.BGlobals.BasisHauptMenue, 1, (int)Basismenues.Statusbaranz);
            Assert.False(Gui.Run(() => f.BGlobals.StBar.Visible));
            Gui.Klick(f.BGlobals.BasisHauptMenue, 1, (int)Basismenues.Statusbaranz);
            Assert.True(Gui.Run(() => f.BGlobals.StBar.Visible));

            ABLAUF_DIALOG d = Ablauf();
            // The language switch also retitles the open run dialog.
            Gui.Klick(f.BGlobals.BasisHauptMenue, 2, 0, 1);        // English
            Assert.Equal("1. " + CLIFES_TEXTE.ProjektTexte[1, 3], Gui.Run(() => f.Text));
            Assert.Equal("&" + CLIFES_TEXTE.ProjektTexte[1, 0], Gui.Run(() => f.BGlobals.BasisHauptMenue.MenuItems[0].Text));
            Assert.Equal(CLIFES_MENUE_TEXTE.CLifeSMenueTexte[1, 4, 0], Gui.Run(() => Punkt(6).Text));
            Assert.True(Gui.Bis(() => F<TabPage>(d, "Klang_TabPage").Text == new ABLAUF_DIALOG_TEXTE().Dialogtexte[1, (int)AD_Dialog_Texte.tabgrafikklang]
                && F<Control>(d, "OK").Text == new ABLAUF_DIALOG_TEXTE().Basistexte[1, 0, 0]));

            string Text = null;
            int Verweise = 0;
            // Captures the about box title and its single link label, and counts the links that
            // have a start position; returning false ends the handler.
            Gui.Antwort = x =>
            {
                if (x is TheaterPrj.ABOUTBOX a)
                {
                    LinkLabel Verweis = a.textBoxDescription.Controls.OfType<LinkLabel>().Single();
                    Text = a.Text + "|" + Verweis.Text;
                    Verweise = Verweis.Links.Cast<LinkLabel.Link>().Count(k => k.Start >= 0);
                }
                return false;
            };
            Gui.Klick(f.BGlobals.BasisHauptMenue, 2, (int)Hilfemenues.Ueber);
            Assert.Equal(f.Text + "|" + CLIFES_TEXTE.ProjektTexte[1, 1], Text);
            // The about text must carry three links.
            Assert.Equal(3, Verweise);
            Text = null;
            Knopf(d, "InfoButton");   // Programm-Seite: Info zeigt dasselbe
            Assert.NotNull(Text);
            // Back to German, so the menu shows the index 0 texts.
            Gui.Klick(f.BGlobals.BasisHauptMenue, 2, 0, 0);
            Assert.Equal(CLIFES_MENUE_TEXTE.CLifeSMenueTexte[0, 4, 0], Gui.Run(() => Punkt(6).Text));
        }

        [Fact]
        public void Minimiert_zeigt_der_Titel_die_Generation()
        {
            Starten();
            Zeichnen(5, 5, 6, 5, 7, 5);
            Menue(4);
            // The blinker alternates from generation 5 on.
            Assert.True(Gui.Bis(() => g.alternierend && g.Generation == 5));
            // Minimized, the title shows the generation instead of the program name.
            Gui.Run(() => f.WindowState = FormWindowState.Minimized);
            Assert.True(Gui.Bis(() => f.Text == "G. 5"));
            var m = new List<string>();             // das Ende des Ablaufs wird gemeldet (aus dem Arbeitsthread)
            // Messages are collected on every poll until one holds the end-of-run text.
            Assert.True(Gui.Bis(() => { m.AddRange(Gui.Meldungen()); return m.Any(x => x.Contains(CLIFES_TEXTE.MessageBoxTexte[0, 11])); }));
            Assert.Equal("G. 5", Gui.Run(() => f.Text));   // weitere OnResize im Symbolzustand lassen den Titel
            Gui.Run(() => f.WindowState = FormWindowState.Normal);
            // Restoring the window puts the numbered program title back.
            Assert.True(Gui.Bis(() => f.Text == "1. " + CLIFES_TEXTE.ProjektTexte[0, 3]));
        }
    }
}
