/*
 * Runs the ALMEZO_THEATER MDI host end to end. Each test starts a Theater through the Gui helper,
 * drives menus by index paths, waits on conditions with Gui.Bis, and then checks globals, child
 * windows, data files and collected message texts. Dialogs that open during a test are handled by
 * whatever function is assigned to Gui.Antwort. Starten and Schliessen call Gui.Meldungen and
 * discard the result, the same pattern the tests use just before an action whose messages they
 * inspect. Several tests delete files under Gui.Datei first, because their expected results depend
 * on those files being absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TheaterPrj;
using Xunit;
using zenraTra;

namespace Theater.Tests
{
    public class TheaterTests
    {
        /// <summary>
        /// Path of the Theater's settings file. It is written when a Theater closes and read at
        /// start, and two tests delete it to force the defaults.
        /// </summary>
        static readonly string Datendatei = Gui.Datei("Theater_Daten.bin");
        /// <summary>
        /// Reaches non-public instance members: MenuItem's OnPopup and OnSelect methods, and Form's
        /// ActiveMenu property.
        /// </summary>
        static readonly BindingFlags Intern = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The first index picks a top-level item and each further index descends one level, so
        /// M(t, 0, 4, 0) yields HauptMenue.MenuItems[0].MenuItems[4].MenuItems[0]. HauptMenue is
        /// read at call time, so after a language change has replaced the menu the new items are
        /// found.
        /// </summary>
        static MenuItem M(ALMEZO_THEATER t, params int[] Pfad) =>
            Gui.Run(() => Pfad.Skip(1).Aggregate(t.TheaterGlobals.HauptMenue.MenuItems[Pfad[0]], (m, i) => m.MenuItems[i]));

        /// <summary>
        /// Passes the same index path to Gui.Klick, starting from the Theater's current main menu.
        /// </summary>
        static void K(ALMEZO_THEATER t, params int[] Pfad) => Gui.Klick(t.TheaterGlobals.HauptMenue, Pfad);

        /// <summary>
        /// Calls the named protected method with EventArgs.Empty through reflection, raising Popup
        /// or Select without opening a menu. A name not found makes GetMethod return null, and the
        /// Invoke call then throws.
        /// </summary>
        static void Ereignis(MenuItem m, string Name) =>
            Gui.Run(() => typeof(MenuItem).GetMethod(Name, Intern).Invoke(m, new object[] { EventArgs.Empty }));

        /// <summary>Answers a dialog with its OK button (MessageBox, licence terms, ...).</summary>
        static bool OK(Form d)
        {
            // Takes the first button whose DialogResult is OK or whose text is "OK".
            Button b = Gui.Alle(d).OfType<Button>().FirstOrDefault(x => x.DialogResult == DialogResult.OK || x.Text == "OK");
            b?.PerformClick();
            // Returns false when no such button exists, and true after the button was clicked.
            return b != null;
        }

        /// <summary>Answers the Theater's own question (before closing all windows) with OK.</summary>
        static Func<Form, bool> Frage(ALMEZO_THEATER t) => d => d.Text == t.Text && OK(d);

        /// <summary>Starts the Theater as Main does, keeping the messages of its start.</summary>
        static ALMEZO_THEATER Starten(Func<Form, bool> Antwort = null)
        {
            Gui.Frei();
            Gui.Meldungen();
            // Set before the form is constructed, so dialogs shown during construction and start
            // reach this handler. Null when the caller passes none.
            Gui.Antwort = Antwort;
            var t = Gui.Run(() => { var x = new ALMEZO_THEATER(); x.Show(); return x; });
            // Start counts as finished only once TESTVERSION is set and HauptMenue exists, within
            // 20000. M and K need that menu.
            Assert.True(Gui.Bis(() => t.TheaterGlobals.TESTVERSION && t.TheaterGlobals.HauptMenue != null, 20000));
            return t;
        }

        static void Schliessen(ALMEZO_THEATER t)
        {
            Gui.Antwort = null;
            // Close is attempted on each evaluation, but only while the Theater is enabled. The
            // condition holds once the form is disposed.
            Assert.True(Gui.Bis(() => { if (t.Enabled) t.Close(); return t.IsDisposed; }, 20000));
            Gui.Meldungen();
        }

        /// <summary>Waits until the Blocker Ebenen windows have shown their start dialogs (players, high-score list); meanwhile the others are disabled.</summary>
        static void Blocker_bereit(ALMEZO_THEATER t) => Assert.True(Gui.Bis(() => t.MdiChildren.OfType<BLE.BLOCKER_EBENEN>().All(b =>
            !b.BLEGlobals.MitspielerDialogAnzeige && !b.BLEGlobals.BestenlisteDialogAnzeige && !b.BLEGlobals.TexteingabeDialogAnzeige) && t.Enabled, 20000));

        /// <summary>
        /// User_Language is 1-based while the text tables use 0-based rows, so language 3 reads row
        /// 2.
        /// </summary>
        static int Sprache(ALMEZO_THEATER t) => t.TheaterGlobals.User_Language - 1;

        [Fact]
        public void Start_Lizenzpruefung_fuehrt_zur_Testversion_mit_Infodialog()
        {
            var Dialoge = new List<string>();
            // Records every dialog's type name but answers only LIZENZ_DIALOG, with OK.
            ALMEZO_THEATER t = Starten(d => { Dialoge.Add(d.GetType().Name); return Dialoge.Last() == "LIZENZ_DIALOG" && OK(d); });
            try
            {
                Assert.True(Gui.Bis(() => Dialoge.Contains("INFODIALOG")));
                // Leading MessageBoxForm entries are skipped, so the dialog sequence starts at the
                // language dialog.
                Assert.Equal(new[] { "SPRACHE_DIALOG", "LIZENZ_DIALOG", "REGISTRIERUNGS_DIALOG", "INFODIALOG" }, Dialoge.SkipWhile(n => n == "MessageBoxForm"));
                string Info = Gui.Meldungen().Last();
                // The last collected message begins with the window title, ": ", and
                // MessageBoxTexte row 4 in the current language.
                Assert.StartsWith(t.Text + ": " + t.TheaterGlobals.MessageBoxTexte[Sprache(t), 4], Info);
                Assert.Equal(t.TheaterGlobals.BasisTexte[Sprache(t), 4], t.Text);
                // No licence file may be written in the test version.
                Assert.False(File.Exists(Gui.Datei("almezo_Lizenzdatei.bin")));
                Assert.Equal(0, t.TheaterGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Programme_oeffnen_nummerierte_Fenster()
        {
            ALMEZO_THEATER t = Gui.Theater();
            try
            {
                // The second argument pairs with the type everywhere in these tests: 0 for
                // BLOCKER_EBENEN, 1 for COLORLIFESOUND, 2 for PERPETUUM_MOBILE.
                BASISPROJEKT[] k = { Gui.Kind<BLE.BLOCKER_EBENEN>(t, 0), Gui.Kind<CLS.COLORLIFESOUND>(t, 1),
                                     Gui.Kind<PPM.PERPETUUM_MOBILE>(t, 2), Gui.Kind<CLS.COLORLIFESOUND>(t, 1) };
                // Numbering is counted per program type, so only the second COLORLIFESOUND gets 2.
                Assert.Equal(new[] { 1, 1, 1, 2 }, k.Select(x => x.BGlobals.ProgrammNr));
                Blocker_bereit(t);
                // Titles start with the number and a dot, e.g. "2." for k[3], and each child takes
                // over the Theater's test version and language.
                Assert.True(Gui.Bis(() => k.All(x => x.Text.StartsWith(x.BGlobals.ProgrammNr + ".") && x.MdiParent == t
                    && x.BGlobals.TESTVERSION && x.BGlobals.User_Language == t.TheaterGlobals.User_Language)));
                // Closing number 1 leaves number 2 open, so the next window of that type can only
                // get 1 by reusing the freed number.
                Gui.Run(() => k[1].Close());
                Assert.True(Gui.Bis(() => !t.MdiChildren.Contains(k[1])));
                var Neu = Gui.Kind<CLS.COLORLIFESOUND>(t, 1);
                Assert.Equal(1, Neu.BGlobals.ProgrammNr);     // the gap is filled first
                Assert.Equal(0, t.TheaterGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Konfiguration_Vorgaben_und_Wiederherstellen()
        {
            string[] Namen = { "BLEbenen_Daten", "CLifeS_Daten", "PPMobile_Daten" };
            // Matches files named prefix, digits, ".bin" in Init_Daten, e.g. CLifeS_Daten2.bin. A
            // name without digits is not matched.
            Func<string, string[]> Nummeriert = n => Directory.GetFiles(Gui.Datei("Init_Daten"))
                .Where(d => System.Text.RegularExpressions.Regex.IsMatch(Path.GetFileName(d), "^" + n + "[0-9]+[.]bin$")).ToArray();
            foreach (string Datei in Namen.SelectMany(Nummeriert))
                File.Delete(Datei);     // working files of earlier windows 2, 3, ...
            File.Delete(Datendatei);    // the Theater's defaults (cascade), not the arrangement another test left
            ALMEZO_THEATER t = Gui.Theater();
            Func<int[]> Anzahl = () => Gui.Run(() => new[] { t.MdiChildren.OfType<BLE.BLOCKER_EBENEN>().Count(),
                t.MdiChildren.OfType<CLS.COLORLIFESOUND>().Count(), t.MdiChildren.OfType<PPM.PERPETUUM_MOBILE>().Count() });
            try
            {
                // Answers the Theater's close-all question, which the presets and the restore
                // below ask.
                Gui.Antwort = Frage(t);
                // Each tuple pairs a preset index with the expected window counts [BLOCKER_EBENEN,
                // COLORLIFESOUND, PERPETUUM_MOBILE]; preset 5, for example, opens four
                // PERPETUUM_MOBILE windows.
                foreach (var (Vorgabe, Soll) in new[] { (5, new[] { 0, 0, 4 }), (4, new[] { 0, 4, 0 }), (3, new[] { 0, 2, 2 }), (2, new[] { 1, 1, 1 }) })
                {
                    if (Vorgabe != 2)
                    {
                        // Closes all children, so each preset other than 2 starts from an empty
                        // Theater.
                        K(t, 0, 7);
                        Assert.True(Gui.Bis(() => t.MdiChildren.Length == 0));
                    }
                    K(t, 0, 4, Vorgabe);     // 2 closes the others first (after the question)
                    Assert.Equal(Soll, Anzahl());
                    Blocker_bereit(t);
                }
                Gui.Meldungen();
                K(t, 0, 4, 0);    // closes all (each writes its file), then one window per file
                // MessageBoxTexte row 0 is the text of the close-all question.
                Assert.Contains(Gui.Meldungen(), m => m.Contains(t.TheaterGlobals.MessageBoxTexte[Sprache(t), 0]));
                Assert.Equal(new[] { 0, 3, 3 }, Namen.Select(n => Nummeriert(n).Length));      // windows 2..4 of the presets wrote theirs
                Assert.Equal(new[] { 1, 4, 4 }, Anzahl());
                Assert.Equal(0, t.TheaterGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Oeffnen_und_Speichern_sind_in_der_Testversion_gesperrt()
        {
            ALMEZO_THEATER t = Gui.Theater();
            try
            {
                MenuItem Konfiguration = M(t, 0, 4);
                // Raising Popup lets the Konfiguration menu update its Enabled flags before they
                // are read.
                Ereignis(Konfiguration, "OnPopup");
                Assert.False(Gui.Run(() => Konfiguration.MenuItems[7].Enabled || Konfiguration.MenuItems[8].Enabled));
                Assert.True(Gui.Run(() => Konfiguration.MenuItems[0].Enabled && Konfiguration.MenuItems[2].Enabled));
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Slideshow_schaltet_Pause_und_alle_Formen_schliessen_fragt()
        {
            ALMEZO_THEATER t = Gui.Theater();
            try
            {
                BASISPROJEKT[] k = { Gui.Kind<BLE.BLOCKER_EBENEN>(t, 0), Gui.Kind<PPM.PERPETUUM_MOBILE>(t, 2) };
                // Opened only to be present; its pause state is not checked.
                Gui.Kind<CLS.COLORLIFESOUND>(t, 1);
                Blocker_bereit(t);
                // Pause states are captured first, because the expected values are defined
                // relative to them.
                bool[] Vorher = k.Select(x => x.BGlobals.Pause).ToArray();
                for (int i = 0; i < 2; i++)
                {
                    K(t, 0, 6);
                    // == binds tighter than ^, so this is p ^ (i == 0). After the first click
                    // every flag is inverted, and after the second every flag is back to its
                    // captured value.
                    Assert.Equal(Vorher.Select(p => p ^ i == 0), k.Select(x => x.BGlobals.Pause));
                }

                Gui.Meldungen();
                K(t, 0, 7);      // the question is cancelled
                Assert.Contains(Gui.Meldungen(), m => m.Contains(t.TheaterGlobals.MessageBoxTexte[Sprache(t), 0]));
                // With no answer to the question, all three children remain open.
                Assert.Equal(3, Gui.Run(() => t.MdiChildren.Length));
                Gui.Antwort = Frage(t);
                K(t, 0, 7);
                Assert.True(Gui.Bis(() => t.MdiChildren.Length == 0));
                Assert.Equal(0, t.TheaterGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Fenster_anordnen_Statusleiste_minimieren_und_schliessen()
        {
            ALMEZO_THEATER t = Gui.Theater();
            try
            {
                Gui.Kind<PPM.PERPETUUM_MOBILE>(t, 2);
                Gui.Kind<CLS.COLORLIFESOUND>(t, 1);
                // paused, as the user would hold them: a running Color LIFE Sound's worker may wait on the UI thread while its resize waits for it
                Gui.Run(() => { foreach (BASISPROJEKT k in t.MdiChildren) k.BGlobals.Pause = true; });
                // Bounds are ordered by X + Y, so r[0] is the window nearest the top-left corner.
                Func<System.Drawing.Rectangle[]> Lage = () => Gui.Run(() => t.MdiChildren.Select(f => f.Bounds).OrderBy(b => b.X + b.Y).ToArray());

                K(t, 1, 0);       // Überlappend
                var r = Lage();
                Assert.Equal(0, t.TheaterGlobals.Formen_Anordnung);
                // Cascading offsets the second window right and down.
                Assert.True(r[1].X > r[0].X && r[1].Y > r[0].Y);
                K(t, 1, 1);       // Nebeneinander
                r = Lage();
                Assert.Equal(1, t.TheaterGlobals.Formen_Anordnung);
                // Side by side means the same top edge and no horizontal overlap; the stacked
                // layout below keeps the left edge and avoids vertical overlap.
                Assert.True(r[0].Y == r[1].Y && r[1].X >= r[0].Right);
                K(t, 1, 2);       // Untereinander
                r = Lage();
                Assert.Equal(2, t.TheaterGlobals.Formen_Anordnung);
                Assert.True(r[0].X == r[1].X && r[1].Y >= r[0].Bottom);

                // Toggling must be reflected in three places: the global flag, the status bar
                // control and the menu check mark.
                bool Statusleiste = t.TheaterGlobals.StBarAnzeige;
                K(t, 1, 4);
                Assert.Equal(!Statusleiste, t.TheaterGlobals.StBarAnzeige);
                Assert.Equal(!Statusleiste, Gui.Run(() => t.TheaterGlobals.StBar.Visible));
                Assert.Equal(!Statusleiste, M(t, 1, 4).Checked);

                K(t, 1, 5);
                Assert.True(Gui.Run(() => t.MdiChildren.All(f => f.WindowState == FormWindowState.Minimized)));
                K(t, 1, 6);
                Assert.True(Gui.Run(() => t.MdiChildren.All(f => f.WindowState == FormWindowState.Normal)));

                // The active child is captured first so the next check can prove that this
                // particular window was the one closed.
                Form Aktiv = Gui.Run(() => t.ActiveMdiChild);
                K(t, 1, 8);
                Assert.True(Gui.Bis(() => t.MdiChildren.Length == 1 && !t.MdiChildren.Contains(Aktiv), 30000));
                Gui.Meldungen();
                K(t, 1, 9);       // one window left: closed without a question
                Assert.True(Gui.Bis(() => t.MdiChildren.Length == 0, 30000));
                Assert.DoesNotContain(Gui.Meldungen(), m => m.Contains(t.TheaterGlobals.MessageBoxTexte[Sprache(t), 0]));
                Assert.Equal(0, t.TheaterGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Sprache_baut_die_Menues_neu_und_Hilfetext_Sprache_wechselt()
        {
            ALMEZO_THEATER t = Gui.Theater();
            try
            {
                // Checks the first and last of the six languages.
                foreach (int s in new[] { 0, 5 })
                {
                    // Kept to prove that switching language builds a new MainMenu and installs it
                    // as t.Menu.
                    MainMenu Alt = t.TheaterGlobals.HauptMenue;
                    K(t, 2, 0, s);
                    Assert.Equal(s + 1, t.TheaterGlobals.User_Language);
                    Assert.Equal(s + 1, t.TheaterGlobals.Help_Language);
                    Assert.NotSame(Alt, t.TheaterGlobals.HauptMenue);
                    Assert.Same(t.TheaterGlobals.HauptMenue, Gui.Run(() => t.Menu));
                    Assert.Equal(t.TheaterGlobals.HauptMenueTexte[s, 1, 0], M(t, 1).Text);
                    Assert.Equal(t.TheaterGlobals.KonfigurationsMenueTexte[s, 0, 0], M(t, 0, 4, 0).Text);
                    Assert.Equal(t.TheaterGlobals.BasisTexte[s, 4], Gui.Run(() => t.Text));
                    Assert.True(M(t, 2, 0, s).Checked);
                }
                // Item 6 of the language menu is a submenu for the help language alone. Choosing
                // index 2 sets Help_Language to 3, while User_Language stays at 6 from the loop's
                // last pass.
                K(t, 2, 0, 6, 2);
                Assert.Equal(3, t.TheaterGlobals.Help_Language);
                Assert.Equal(6, t.TheaterGlobals.User_Language);
                Assert.True(M(t, 2, 0, 6, 2).Checked && !M(t, 2, 0, 6, 5).Checked);
                Assert.Equal(0, t.TheaterGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Info_zeigt_ABOUTBOX_mit_Links_in_jeder_Sprache()
        {
            ALMEZO_THEATER t = Gui.Theater();
            try
            {
                for (int s = 0; s < 6; s++)
                {
                    K(t, 2, 0, s);
                    string[] Links = null;
                    string Produkt = null;
                    // Records the product name and link words of an ABOUTBOX and returns false for
                    // every dialog.
                    Gui.Antwort = d =>
                    {
                        if (!(d is ABOUTBOX a))
                            return false;
                        Produkt = a.labelProductName.Text;
                        LinkLabel l = Gui.Alle(a).OfType<LinkLabel>().Single();
                        // A link with a negative Start becomes an empty string instead of making
                        // Substring throw.
                        Links = l.Links.Cast<LinkLabel.Link>().Select(k => k.Start < 0 ? "" : l.Text.Substring(k.Start, k.Length)).ToArray();
                        return false;
                    };
                    K(t, 2, 5);
                    Assert.Equal(Gui.Run(() => t.Text), Produkt);
                    Assert.Equal(3, Links.Length);
                    Assert.Equal("www.vendor.example", Links[0]);
                    Assert.DoesNotContain("", Links);           // every link word is found in the text
                }
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Theater_Daten_beim_Schliessen_geschrieben_und_beim_Start_gelesen()
        {
            File.Delete(Datendatei);
            ALMEZO_THEATER t = Starten();
            // The warning is looked for in all six languages, since the start language is not
            // fixed here.
            string[] Fehltext = Enumerable.Range(0, 6).Select(s => t.TheaterGlobals.MessageBoxTexte[s, 1]).ToArray();
            Assert.Contains(Gui.Meldungen(), m => Fehltext.Any(m.Contains));      // no file yet: warning, and it goes on
            // Language index 2 sets User_Language and Help_Language both to 3.
            K(t, 2, 0, 2);
            // Makes sure the status bar ends up shown, whatever state it started in.
            if (!t.TheaterGlobals.StBarAnzeige)
                K(t, 1, 4);
            K(t, 1, 2);
            Schliessen(t);
            using (var r = new BinaryReader(File.OpenRead(Datendatei)))
            {
                Assert.Equal(100, r.BaseStream.Length);
                // Read in this order, the fields hold 3 (user language), 3 (help language), true
                // (status bar) and 2 (arrangement), matching the steps above.
                Assert.Equal(new object[] { 3, 3, true, 2 }, new object[] { r.ReadInt32(), r.ReadInt32(), r.ReadBoolean(), r.ReadInt32() });
            }

            // The second start reads the file just written, so the warning must not appear and the
            // settings come back.
            t = Starten();
            try
            {
                Assert.DoesNotContain(Gui.Meldungen(), m => Fehltext.Any(m.Contains));
                Assert.True(t.TheaterGlobals.StBarAnzeige);
                Assert.True(Gui.Run(() => t.TheaterGlobals.StBar.Visible));
                Assert.True(M(t, 1, 4).Checked);
                Assert.Equal(2, t.TheaterGlobals.Formen_Anordnung);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Aktivieren_bindet_die_gemeinsamen_Dialoge_ans_aktive_Fenster()
        {
            ALMEZO_THEATER t = Gui.Theater();
            try
            {
                var p1 = Gui.Kind<PPM.PERPETUUM_MOBILE>(t, 2);
                // Clicks path 0, 5 in the child's own menu, not the Theater's.
                Gui.Klick(p1.BGlobals.BasisHauptMenue, 0, 5);          // Dialog...
                Assert.True(Gui.Bis(() => t.TheaterGlobals.PPMobile_Dialog != null));
                var d = t.TheaterGlobals.PPMobile_Dialog;
                Assert.Same(p1, Gui.Run(() => d.Owner));
                var p2 = Gui.Kind<PPM.PERPETUUM_MOBILE>(t, 2);
                // Opening p2 activates it, and the shared dialog is then rebound: owner,
                // PPMGlobals and BGlobals all switch to p2.
                Assert.True(Gui.Bis(() => d.Owner == p2 && d.PPMGlobals == p2.PPMGlobals && d.BGlobals == p2.BGlobals));
                Gui.Run(() => p1.Activate());
                Assert.True(Gui.Bis(() => d.Owner == p1 && d.PPMGlobals == p1.PPMGlobals && d.BGlobals == p1.BGlobals));

                var c1 = Gui.Kind<CLS.COLORLIFESOUND>(t, 1);
                Gui.Klick(c1.BGlobals.BasisHauptMenue, 0, 6);          // Ablauf...
                Assert.True(Gui.Bis(() => t.TheaterGlobals.CLS_Ablauf_Dialog != null));
                var a = t.TheaterGlobals.CLS_Ablauf_Dialog;
                var c2 = Gui.Kind<CLS.COLORLIFESOUND>(t, 1);
                Assert.True(Gui.Bis(() => a.Owner == c2 && a.CLSGlobals == c2.CLSGlobals && a.BGlobals == c2.BGlobals));
                // Activating a COLORLIFESOUND window rebinds only its own dialog, so the
                // PERPETUUM_MOBILE dialog stays with p1.
                Assert.Same(p1, Gui.Run(() => d.Owner));
                Assert.Equal(0, t.TheaterGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Zusammengefuehrte_Kindmenues_arbeiten_im_Theater()
        {
            ALMEZO_THEATER t = Gui.Theater();
            try
            {
                var p = Gui.Kind<PPM.PERPETUUM_MOBILE>(t, 2);
                // ActiveMenu is the menu the form actually displays, and with a child active it
                // must be that child's MergedMenu.
                MainMenu Gezeigt = Gui.Run(() => (MainMenu)typeof(Form).GetProperty("ActiveMenu", Intern).GetValue(t));
                Assert.Same(Gui.Run(() => p.MergedMenu), Gezeigt);
                int Theater = t.TheaterGlobals.HauptMenueTexte.GetLength(1), s = Sprache(t);
                // The merged menu holds the Theater's top-level items followed by the base menu's
                // top-level items.
                Assert.Equal(Theater + BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1), Gui.Run(() => Gezeigt.MenuItems.Count));
                for (int i = 0; i < Gui.Run(() => Gezeigt.MenuItems.Count); i++)
                {
                    Ereignis(Gezeigt.MenuItems[i], "OnSelect");
                    // Items below Theater write their help text to the Theater's status bar. Later
                    // items map to base row i - Theater in the child's status bar; with 3 Theater
                    // items, for example, i = 3 reads base row 0.
                    if (i < Theater)
                        Assert.Equal(t.TheaterGlobals.HauptMenueTexte[s, i, 1], Gui.Run(() => t.TheaterGlobals.StBar.Panels[0].Text));
                    else
                        Assert.Equal(BASIS_MENUE_TEXTE.HauptMenueTexte[s, i - Theater, 1], Gui.Run(() => p.BGlobals.StBar.Panels[0].Text));
                }
                // The first entry of the first child menu is the Pause item.
                MenuItem Pause = Gui.Run(() => Gezeigt.MenuItems[Theater].MenuItems[0]);
                Ereignis(Pause, "OnSelect");
                Assert.Equal(BASIS_MENUE_TEXTE.ProgrammMenueTexte[s, 0, 1], Gui.Run(() => p.BGlobals.StBar.Panels[0].Text));
                bool Vorher = p.BGlobals.Pause;
                Gui.Run(() => Pause.PerformClick());
                Assert.Equal(!Vorher, p.BGlobals.Pause);

                // Item 1 of the merged menu is the Theater's window menu, whose Popup updates the
                // status bar check mark.
                MenuItem Fenster = Gui.Run(() => Gezeigt.MenuItems[1]);
                Ereignis(Fenster, "OnPopup");
                Assert.Equal(t.TheaterGlobals.StBarAnzeige, Gui.Run(() => Fenster.MenuItems[4].Checked));
                bool Statusleiste = t.TheaterGlobals.StBarAnzeige;
                Gui.Run(() => Fenster.MenuItems[4].PerformClick());
                Assert.Equal(!Statusleiste, Gui.Run(() => t.TheaterGlobals.StBar.Visible));
                Assert.Equal(0, t.TheaterGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }
    }
}
