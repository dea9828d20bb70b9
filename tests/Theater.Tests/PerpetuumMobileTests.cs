/*
 * Runs the Perpetuum Mobile program inside the Theater or on its own, and checks ball motion,
 * drawing, sound, its dialog, menus, keys, sensors, and its init and .ppm files. ImTheater and
 * Allein start a window, optionally after deleting the init file, and Bereit waits until every
 * ball is in flight; Schliessen closes open dialogs and then the window. State the worker thread
 * writes is read through Sync, which holds that thread between ThreadSynchroStart and
 * ThreadSynchroEnde. Private fields and event methods of the dialog and procedures are reached by
 * reflection. Most tests end by checking that catch_Ausnahmen stayed 0.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PPM;
using TheaterPrj;
using Xunit;
using static zenraTra.BASIS_GLOBALS;

namespace Theater.Tests
{
    public class PerpetuumMobileTests
    {
        /// <summary>
        /// Init file of the program; deleting it before a start makes the program begin from its
        /// defaults.
        /// </summary>
        static readonly string Initdatei = Gui.Datei("Init_Daten/PPMobile_Daten.bin");
        const BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;

        // Theater > Programme > Perpetuum Mobile; zurück, sobald alle Bälle fliegen
        static PERPETUUM_MOBILE ImTheater(out ALMEZO_THEATER t, bool Neu = true)
        {
            if (Neu)
                File.Delete(Initdatei);
            t = Gui.Theater();
            // Index 2 selects Perpetuum Mobile in Gui.Kind's menu order.
            return Bereit(Gui.Kind<PERPETUUM_MOBILE>(t, 2));
        }

        // wie PPMOBILEMAINCLASS.Main: das Fenster allein
        static PERPETUUM_MOBILE Allein(bool Neu = true, Action<PERPETUUM_MOBILE> Vorher = null)
        {
            if (Neu)
                File.Delete(Initdatei);
            // Allein bypasses Gui.Theater, so it closes the logs of earlier programs itself and
            // clears any answer handler left behind.
            Gui.Frei();
            Gui.Antwort = null;
            // Vorher runs before Show, so settings such as the ball count or gravity are already
            // in place when the balls are first created.
            return Bereit(Gui.Run(() => { var x = new PERPETUUM_MOBILE(); Vorher?.Invoke(x); x.Show(); return x; }));
        }

        static PERPETUUM_MOBILE Bereit(PERPETUUM_MOBILE f)
        {
            // Ready once PPMobile exists and the ball count has reached Kugelmax; with the default
            // of six this waits for all six balls.
            Assert.True(Gui.Bis(() => f.PPMobile != null && f.PPMobile.PPMKgVw.Kugel_Anz == f.PPMGlobals.Kugelmax, 20000));
            return f;
        }

        static void Schliessen(Form f)
        {
            Gui.Run(() =>
            {
                // Dialogs are closed before the window because a dialog can stay open after its
                // owner closes, as the standalone test notes.
                foreach (Form d in Application.OpenForms.OfType<PPMOBILE_DIALOG>().ToArray())
                    d.Close();
                f.Close();
            });
            Gui.Meldungen();
        }

        // liest, während der Arbeitsthread wartet
        static T Sync<T>(PERPETUUM_MOBILE f, Func<T> Lesen) => Gui.Run(() =>
        {
            // Start and end are paired in try/finally, so the worker thread always resumes, even
            // when Lesen throws.
            f.ThreadSynchroStart();
            try { return Lesen(); }
            finally { f.ThreadSynchroEnde(); }
        });

        /// <summary>
        /// Walks the balls' linked list from First along Next, reading each one while the worker
        /// thread is held, so the values form one consistent frame.
        /// </summary>
        static T[] Baelle<T>(PERPETUUM_MOBILE f, Func<PPMKUGEL, T> Wert) => Sync(f, () =>
        {
            var l = new System.Collections.Generic.List<T>();
            for (PPMKUGEL k = f.PPMobile.PPMKgVw.First; k != null; k = k.Next)
                l.Add(Wert(k));
            return l.ToArray();
        });

        /// <summary>
        /// Takes one snapshot of positions, then returns true as soon as any later snapshot differs
        /// within 3 s; false means the balls stayed still, which the pause test uses.
        /// </summary>
        static bool Bewegen_sich(PERPETUUM_MOBILE f)
        {
            var a = Baelle(f, k => k.Pos);
            return Gui.Bis(() => !Baelle(f, k => k.Pos).SequenceEqual(a), 3000);
        }

        // Klangnummer Nr (1 Ball, 2..7 Wände) wurde mit Geschwindigkeit im 3D-Raum gestartet
        static bool Klang(PERPETUUM_MOBILE f, int Nr)
        {
            var ds = f.PPMGlobals.DSound;
            return ds.RefDS3DBackbuffer.Skip(ds.Backbuffer_Datei.Take(Nr - 1).Sum()).Take(ds.Backbuffer_Datei[Nr - 1]).Concat(new[] { ds.RefDS3DBuffer[Nr - 1] })
                .Any(b => b != null && (b.Velocity.X != 0 || b.Velocity.Y != 0 || b.Velocity.Z != 0));
        }

        // Hintergrund des Showraums ohne Bälle
        static Color Raum(PERPETUUM_MOBILE f, int x, int y) =>
            Sync(f, () => ((Bitmap)typeof(PPMOBILE_PROCS).GetField("HintergrundBitmap", Privat).GetValue(f.PPMProcs)).GetPixel(x, y));

        // DirectSound-Zuhörer und erster Ball
        static (Microsoft.DirectX.Vector3 Hoerer, Point3D Ball) Zuhoerer(PERPETUUM_MOBILE f) => Sync(f, () =>
        {
            // Returns the listener position and the first ball's point at Z reduced by its
            // diameter, in the same form, so the following mode can compare them coordinate by
            // coordinate.
            PPMKUGEL k = f.PPMobile.PPMKgVw.First;
            var l = (Microsoft.DirectX.DirectSound.Listener3D)typeof(zenraTra.DIRECTSOUND).GetField("RefDS3DListener", Privat).GetValue(f.PPMGlobals.DSound);
            return (l.Position, new Point3D(k.Pos.X, k.Pos.Y, k.Pos.Z - k.Kugel_d_Decke));
        });

        static PPMOBILE_DIALOG Dialog(PERPETUUM_MOBILE f, bool Kontext = false)
        {
            if (Kontext)
                Gui.Klick(f.BGlobals.BasisKontextMenue, 9);
            else
                Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 5);
            // A child window's dialog is held by the Theater; a standalone window holds its own,
            // hence the fallback.
            var d = Gui.Run(() => (f.MdiParent as ALMEZO_THEATER)?.TheaterGlobals.PPMobile_Dialog ?? f.PPMobile_Dialog);
            Assert.True(Gui.Bis(() => d.Visible));
            return d;
        }

        /// <summary>
        /// Reads a private field of the dialog by its name and casts it, so a missing name throws
        /// NullReferenceException.
        /// </summary>
        static T Teil<T>(PPMOBILE_DIALOG d, string Name) => Gui.Run(() => (T)typeof(PPMOBILE_DIALOG).GetField(Name, Privat).GetValue(d));

        // löst ein Ereignis aus wie Windows Forms
        static void Rufe(object o, string Methode, EventArgs e) =>
            Gui.Run(() => o.GetType().GetMethod(Methode, Privat | BindingFlags.Public).Invoke(o, new object[] { e }));

        static void Klicken(PPMOBILE_DIALOG d, string Name) => Rufe(Teil<Control>(d, Name), "OnClick", EventArgs.Empty);

        static void Setzen(PPMOBILE_DIALOG d, string Name, bool An) => Gui.Run(() => Teil<CheckBox>(d, Name).Checked = An);

        /// <summary>
        /// Danach is the text expected after the dialog has checked the entry; null means the entry
        /// is accepted unchanged. For example, "17" for a step limited to 16 is expected to read
        /// "0" afterwards.
        /// </summary>
        static void Eingeben(PPMOBILE_DIALOG d, string Name, string Text, string Danach = null)
        {
            Gui.Run(() => Teil<TextBox>(d, Name).Text = Text);
            Rufe(Teil<TextBox>(d, Name), "OnLostFocus", EventArgs.Empty);
            Assert.Equal(Danach ?? Text, Gui.Run(() => Teil<TextBox>(d, Name).Text));
        }

        static void Seite(PPMOBILE_DIALOG d, int i) => Gui.Run(() => Teil<TabControl>(d, "tabControl1").SelectedIndex = i);

        [Fact]
        public void Showraum_Baelle_fliegen_drehen_sich_und_klingen_an_Waenden_und_aneinander()
        {
            PERPETUUM_MOBILE f = ImTheater(out ALMEZO_THEATER t);
            try
            {
                // Rotation angles before the run, compared at the end to show that the balls turn
                // while they fly.
                var Winkel = Baelle(f, k => k.Rotat_Winkel);
                Assert.True(Bewegen_sich(f));
                // Every pass also asserts that each ball stays inside KugelRect and inside the
                // depth Raumtiefe.X..Y. The wait ends once the ball sound and at least two wall
                // sounds (numbers 2 to 7 from Range(2, 6)) have started.
                Assert.True(Gui.Bis(() =>
                {
                    Rectangle r = f.PPMGlobals.KugelRect;
                    Point z = f.PPMGlobals.Raumtiefe;
                    Assert.All(Baelle(f, k => k), k => Assert.True(k.Pos.X >= r.Left && k.Pos.X + k.Kugel_d_Decke <= r.Right
                        && k.Pos.Y >= r.Top && k.Pos.Y + k.Kugel_d_Decke <= r.Bottom && k.Pos.Z - k.Kugel_d_Decke >= z.X && k.Pos.Z <= z.Y));
                    return Klang(f, 1) && Enumerable.Range(2, 6).Count(n => Klang(f, n)) >= 2;
                }, 30000));
                Assert.False(Baelle(f, k => k.Rotat_Winkel).SequenceEqual(Winkel));
                Assert.True(Sync(f, () =>
                {
                    Bitmap b = f.BGlobals.BasisBitmap;
                    // Samples every 4th pixel of every 4th row: for a width of 400, i = 100 gives
                    // x 0 and y 4. More than 20 distinct colours shows the bitmap holds drawn
                    // detail rather than a plain fill.
                    return Enumerable.Range(0, b.Width * b.Height / 16).Select(i => b.GetPixel(i * 4 % b.Width, i * 4 / b.Width * 4 % b.Height)).Distinct().Count();
                }) > 20);
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Schwerkraft_zieht_den_Ball_zum_Boden()
        {
            // One ball, no random motion, no gravity, and a pure X motion, so its height must stay
            // constant until gravity is switched on.
            PERPETUUM_MOBILE f = Allein(true, x =>
            {
                x.PPMGlobals.Kugelmax = 1;
                x.PPMGlobals.Bbw_zufaellig = x.PPMGlobals.Mit_Schwerkraft = false;
                x.PPMGlobals.Ballbewegung = new PointF3D { X = 1 };
            });
            try
            {
                int y = Baelle(f, k => k.Pos.Y)[0];
                for (int i = 0; i < 10; i++)
                {
                    Gui.Warten(100);
                    Assert.Equal(y, Baelle(f, k => k.Pos.Y)[0]);     // ohne Schwerkraft waagerecht
                }
                Assert.True(Bewegen_sich(f));
                // Gravity is switched on while the program runs; the ball's lower edge must then
                // reach within 2 pixels of the floor.
                Gui.Run(() => f.PPMGlobals.Mit_Schwerkraft = true);
                Assert.True(Gui.Bis(() => Baelle(f, k => k.Pos.Y + k.Kugel_d_Decke)[0] >= f.PPMGlobals.KugelRect.Bottom - 2, 10000));
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Ausgabemodi_int_Arithmetik_synchronisiert_und_die_drei_Objektarten()
        {
            PERPETUUM_MOBILE f = ImTheater(out ALMEZO_THEATER t);
            try
            {
                PPMOBILE_DIALOG d = Dialog(f);
                // Each output mode is selected by its radio button and must keep the balls moving.
                foreach (var (Knopf, Modus) in new[] { ("AM_Bitmap_RadioButton", 0), ("AM_Bildschirm_RadioButton", 1), ("AM_DruckerBM_RadioButton", 2) })
                {
                    Klicken(d, Knopf);
                    Assert.Equal(Modus, f.PPMGlobals.Grafikausgabemodus);
                    Assert.True(Bewegen_sich(f));
                }
                Setzen(d, "int_Arithmetik_CheckBox", true);
                Assert.True(f.PPMGlobals.int_Arithmetik);
                Assert.True(Bewegen_sich(f));
                // The test expects this call count above 61 before synchronisation and within 1 to
                // 61 once synchronisation is on.
                Assert.True(Gui.Bis(() => f.BGlobals.AufrufFilterAnz > 61));
                Setzen(d, "synchron_CheckBox", true);                         // DirectDraw: 60 Hz
                Assert.True(f.PPMGlobals.SynchronSignal);
                Assert.True(Gui.Bis(() => f.BGlobals.AufrufFilterAnz > 0 && f.BGlobals.AufrufFilterAnz <= 61));
                Assert.True(Bewegen_sich(f));

                // Grafik: nur Fußbälle (Objekte 0-3), nur Kugeln (4-7), nur Handbälle (8-11)
                Seite(d, 3);
                // Each step unchecks one object type, checking another first where needed so that
                // at least one type stays on; Art is the Objekt_Art expected afterwards.
                foreach (var (Aus, Ein, Art) in new[] { ("Kugel_CheckBox", "", 5), ("Handball_CheckBox", "", 1), ("Fussball_CheckBox", "Kugel_CheckBox", 2), ("Kugel_CheckBox", "Handball_CheckBox", 4) })
                {
                    if (Ein != "")
                        Setzen(d, Ein, true);
                    Setzen(d, Aus, false);
                    Assert.Equal(Art, f.PPMGlobals.Objekt_Art);
                    // Changing the types starts a new set of balls; the wait covers the restart
                    // until all six balls are back.
                    Assert.True(Gui.Bis(() => f.PPMGlobals.PPM_Init == 0 && f.PPMobile.PPMKgVw.Kugel_Anz == 6));
                    if (Art != 5)
                        Assert.All(Gui.Run(() => f.PPMobile.PPMKgVw.Objekt_Nr), n => Assert.InRange(n, Art / 2 * 4, Art / 2 * 4 + 3));
                    Assert.True(Bewegen_sich(f));
                }
                Klicken(d, "OK");
                Assert.True(Gui.Bis(() => !d.Visible && t.TheaterGlobals.PPMobile_Dialog == null));
                Assert.True(f.PPMGlobals.SynchronSignal);
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Showablauf_gesperrt_Raumgrafik_und_Position_aus_Menue_Kontextmenue_und_Dialog()
        {
            PERPETUUM_MOBILE f = ImTheater(out ALMEZO_THEATER t);
            try
            {
                Menu Haupt = f.BGlobals.BasisHauptMenue.MenuItems[0], Kontext = f.BGlobals.BasisKontextMenue;
                // The program's own menu sits in the merged bar just after as many entries as the
                // Theater's text table has in its second dimension.
                Menu Leiste = Gui.Run(() => f.MergedMenu.MenuItems[t.TheaterGlobals.HauptMenueTexte.GetLength(1)]);   // in der Menüleiste des Theaters
                // OnPopup lets each menu update its items as it would when opened, before their
                // Enabled state is read.
                foreach (Menu m in new[] { Leiste, Kontext, Leiste.MenuItems[3] })
                    Rufe(m, "OnPopup", EventArgs.Empty);
                // The three items are expected to be disabled in this version.
                Assert.False(Gui.Run(() => Leiste.MenuItems[2].Enabled || Kontext.MenuItems[6].Enabled || Leiste.MenuItems[3].MenuItems[0].Enabled));

                Func<object> Bild = () => Sync(f, () => typeof(PPMOBILE_PROCS).GetField("HintergrundBitmap", Privat).GetValue(f.PPMProcs));
                object Vorher = Bild();
                Gui.Klick(Haupt, 3, 3);                      // durchsichtig: die Bildschirmkopie gleich, nicht erst nach einer Größenänderung
                Assert.NotSame(Vorher, Bild());
                Gui.Klick(Haupt, 3, 4);                      // keine: einfarbig
                Assert.Equal(4, f.PPMGlobals.Raumgrafik);
                Assert.True(Gui.Run(() => Kontext.MenuItems[7].MenuItems[4].Checked && !Kontext.MenuItems[7].MenuItems[2].Checked));
                Assert.True(Gui.Bis(() => f.PPMGlobals.Showraum_zeichnen == 0));
                // With no room graphics the background bitmap is a single colour, so one pixel at
                // (1, 150) must equal Hintergrundfarbe.
                Assert.Equal(Raum(f, 1, 150).ToArgb(), f.PPMGlobals.Hintergrundfarbe.ToArgb());
                Gui.Klick(Kontext, 7, 1);
                Assert.Equal(1, f.PPMGlobals.Raumgrafik);

                Gui.Klick(Haupt, 4, 2);                      // Fahrstuhl: der Zuhörer fährt in die Tiefe
                Assert.Equal(3, f.PPMGlobals.Positionsmodus);
                Assert.True(Gui.Run(() => Kontext.MenuItems[8].MenuItems[2].Checked));
                Assert.True(Gui.Bis(() => Zuhoerer(f).Hoerer.Z > 0));
                Gui.Klick(Kontext, 8, 3);                    // erster Ball: der Zuhörer fliegt mit
                Assert.Equal(4, f.PPMGlobals.Positionsmodus);
                // Compares the listener and the first ball as tuples, so all three coordinates
                // must match in the same read.
                Assert.True(Gui.Bis(() => { var z = Zuhoerer(f); return (z.Hoerer.X, z.Hoerer.Y, z.Hoerer.Z) == (z.Ball.X, z.Ball.Y, z.Ball.Z); }, 3000));

                PPMOBILE_DIALOG d = Dialog(f, true);
                // The two controls are disabled, while the radio buttons already checked reflect
                // the room graphics and position chosen through the menus.
                Assert.False(Gui.Run(() => Teil<CheckBox>(d, "Showablauf_CheckBox").Enabled || Teil<RadioButton>(d, "RGMuster1RadioButton").Enabled));
                Assert.True(Teil<RadioButton>(d, "RGMuster2RadioButton").Checked && Teil<RadioButton>(d, "Erster_Ball_RadioButton").Checked);
                Klicken(d, "RGFarbenRadioButton");
                Assert.Equal(2, f.PPMGlobals.Raumgrafik);
                Gui.Klick(Haupt, 4, 0);                      // Bildschirm: der Zuhörer vorn in der Mitte
                Assert.True(Teil<RadioButton>(d, "Bildschirm_RadioButton").Checked);
                // In screen mode the listener is at depth 0 and horizontally in the middle of the
                // ball area.
                Assert.True(Gui.Bis(() => { var z = Zuhoerer(f); return z.Hoerer.Z == 0 && z.Hoerer.X == f.PPMGlobals.KugelRect.Width / 2; }));
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Dialog_sechs_Seiten_Abbrechen_nimmt_zurueck_OK_behaelt_falscher_Wert_wird_abgewiesen()
        {
            PERPETUUM_MOBILE f = ImTheater(out ALMEZO_THEATER t);
            try
            {
                PPMOBILE_DIALOG d = Dialog(f);
                // The sixth tab's caption must match text 6 of the current language.
                Assert.Equal(new PPM_DIALOG_TEXTE().Dialogtexte[f.BGlobals.User_Language - 1, 6], Gui.Run(() => Teil<TabControl>(d, "tabControl1").TabPages[5].Text));
                Eingeben(d, "Ballbewegung_TextBox", "5");                   // Basis
                Eingeben(d, "BWR_X_TextBox", "17", "0");                    // Basis 2: |17| > 16 abgewiesen
                Eingeben(d, "BWR_X_TextBox", "-4");
                Setzen(d, "Fussball_CheckBox", false);                      // Grafik
                Eingeben(d, "Ballanzahl_TextBox", "0", "6");                // Grafik 2: unter 1 abgewiesen
                Eingeben(d, "Ballanzahl_TextBox", "9");
                Klicken(d, "Klang2_RadioButton");                           // Klang
                Assert.True(Gui.Bis(() => f.PPMobile.PPMKgVw.Kugel_Anz == 9));
                // Values before cancelling; the rejected entries "17" and "0" left 0 and 6 in
                // place.
                Assert.Equal((5, -4f, 6, 2), (f.PPMGlobals.Kugel_v, f.PPMGlobals.Ballbewegung.X, f.PPMGlobals.Objekt_Art, f.PPMGlobals.Klangthema));

                // Tab 4 is selected before cancelling; the assertion below expects the saved page
                // to stay 0, so Abbrechen does not keep the tab either.
                Seite(d, 4);
                Klicken(d, "Abbrechen");
                Assert.True(Gui.Bis(() => !d.Visible));
                // Abbrechen restores the defaults, including the ball count, which then drops back
                // to six.
                Assert.Equal((3, 0f, 7, 6, 1, 0), (f.PPMGlobals.Kugel_v, f.PPMGlobals.Ballbewegung.X, f.PPMGlobals.Objekt_Art,
                    f.PPMGlobals.Kugelmax, f.PPMGlobals.Klangthema, f.PPMGlobals.PPMDialogSeite));
                Assert.True(Gui.Bis(() => f.PPMobile.PPMKgVw.Kugel_Anz == 6));

                d = Dialog(f, true);
                Eingeben(d, "Ballbewegung_TextBox", "-1", "3");             // unter 0 abgewiesen
                Eingeben(d, "Schwerkraft_TextBox", "7");
                Seite(d, 2);
                Klicken(d, "OK");
                Assert.True(Gui.Bis(() => !d.Visible && t.TheaterGlobals.PPMobile_Dialog == null));
                // OK keeps the gravity factor and the selected tab, and the reopened dialog starts
                // on tab 2.
                Assert.Equal((3, 7, 2), (f.PPMGlobals.Kugel_v, f.PPMGlobals.PPMSchwerkraftfaktor, f.PPMGlobals.PPMDialogSeite));
                Assert.Equal(2, Gui.Run(() => Teil<TabControl>(Dialog(f), "tabControl1").SelectedIndex));
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Reaktionsspiel_und_ppm_Dateien_gesperrt_der_Code_dahinter_speichert_und_laedt()
        {
            string Datei = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "PPM_Tests")).FullName, "ppm_test.ppm");
            File.Delete(Datei);
            PERPETUUM_MOBILE f = Allein();
            try
            {
                PPMOBILE_DIALOG d = Dialog(f);
                // The file buttons and the reaction game are disabled in the dialog, so the save
                // and load code behind them is called directly.
                Assert.False(Gui.Run(() => Teil<Button>(d, "PPM_Laden_Button").Enabled || Teil<Button>(d, "PPM_Speichern_Button").Enabled
                    || Teil<CheckBox>(d, "Reaktionsspiel_CheckBox").Enabled));
                Assert.False(f.PPMGlobals.Mit_Blocker);

                PPMOBILE_GLOBALS g = f.PPMGlobals;
                // Values are set straight in the globals, bypassing the locked dialog, so the file
                // has to carry each of them.
                Gui.Run(() =>
                {
                    g.Ballbewegung = new PointF3D { X = -2.5f, Y = 7, Z = 0.25f };
                    g.PPMSchwerkraftfaktor = 42; g.KgGrFaktor = 4; g.Mit_Schwerkraft = g.Bbw_zufaellig = false;
                    g.Raumgrafik = 1; g.Positionsmodus = 3; g.Rotation = 17; g.Rotat_Zufall = true; g.Klangthema = 3; g.Kugelmax = 11;
                });
                // Starts as true, so a false result proves the call itself cleared it.
                bool Fehler = true;
                Gui.Antwort = x => Gui.DateiWaehlen(x, Datei);
                // false saves; the file dialog is answered with the temporary path.
                Gui.Run(() => f.PPMProcs.PPM_Datei(false, ref Fehler));
                Assert.False(Fehler);
                Assert.Contains("[Perpetuum mobile]" + Environment.NewLine + "Grafikmodus=2", File.ReadAllText(Datei));
                Schliessen(f);

                // A fresh start with the init file deleted, so every loaded value can only come
                // from the .ppm file.
                f = Allein();
                g = f.PPMGlobals;
                Gui.Antwort = x => Gui.DateiWaehlen(x, Datei);
                // true loads the file written above; the window must then show its name in the
                // status bar and rebuild eleven balls.
                Gui.Run(() => f.PPMProcs.PPM_Datei(true, ref Fehler));
                Assert.False(Fehler);
                Assert.Equal((-2.5f, 7f, 0.25f, 42, 4, false, false), (g.Ballbewegung.X, g.Ballbewegung.Y, g.Ballbewegung.Z,
                    g.PPMSchwerkraftfaktor, g.KgGrFaktor, g.Mit_Schwerkraft, g.Bbw_zufaellig));
                Assert.Equal((1, 3, 17, true, 3, 11), (g.Raumgrafik, g.Positionsmodus, g.Rotation, g.Rotat_Zufall, g.Klangthema, g.Kugelmax));
                Assert.Equal("ppm_test.ppm", Gui.Run(() => f.BGlobals.StBar.Panels[0].Text));
                Assert.True(Gui.Bis(() => f.PPMobile.PPMKgVw.Kugel_Anz == 11));
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Klangthemen_mit_DirectSound_im_Raum_und_ohne_mit_dem_SoundPlayer()
        {
            PERPETUUM_MOBILE f = Allein();
            try
            {
                PPMOBILE_DIALOG d = Dialog(f);
                Assert.False(Gui.Run(() => Teil<RadioButton>(d, "Klang4_RadioButton").Enabled));    // Testversion: Themen 1-3
                Klicken(d, "Klang3_RadioButton");
                Assert.True(f.PPMGlobals.Klangthema == 3 && f.PPMGlobals.DSound.DS_Ausg);
                // Waits until at least two of the seven sounds have started with a velocity in
                // space.
                Assert.True(Gui.Bis(() => Enumerable.Range(1, 7).Count(n => Klang(f, n)) >= 2, 20000));
                Klicken(d, "Klang_aus_RadioButton");
                Assert.Equal(0, f.PPMGlobals.Klangthema);
                // Turning sound off stops both the DirectSound path and the SoundPlayer path.
                Assert.False(f.PPMGlobals.DSound.DS_Ausg || f.PPMGlobals.DSound.Sound_Ausg);
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(f); }

            // ein Ball ohne Schwerkraft: Monos SoundPlayer stürzt ab, wenn ein Klang neu startet, während er noch spielt (README)
            f = Allein(true, x => { x.PPMGlobals.DSound.DirectSoundOK = false; x.PPMGlobals.Kugelmax = 1; x.PPMGlobals.Mit_Schwerkraft = false; });
            try
            {
                // With DirectSound marked unusable, a message is shown at start, and output falls
                // back to the SoundPlayer.
                Assert.Contains(Gui.Meldungen(), m => m.Contains(PPM_TEXTE.MessageBoxTexte2[f.BGlobals.User_Language - 1, 5]));
                Assert.True(f.PPMGlobals.DSound.Sound_Ausg);
                // One player exists for every sound, so no sound is left without one.
                Assert.All(f.PPMGlobals.DSound.MMSoundPlayer, p => Assert.NotNull(p));
                Assert.True(Bewegen_sich(f));
                Gui.Warten(1000);
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Sensoren_Beschleunigung_lenkt_die_Baelle_Licht_hellt_den_Raum_auf_ohne_Sensor_Meldung()
        {
            PERPETUUM_MOBILE f = Allein();
            try
            {
                // Clears earlier texts, so only the sensor message is checked.
                Gui.Meldungen();
                PPMOBILE_DIALOG d = Dialog(f);
                // Without the environment variable, no sensor is found: a message is shown and
                // both the check box and Bbw_BSSensor stay off.
                Klicken(d, "BWR_BSSensor_CheckBox");
                Assert.Contains(Gui.Meldungen(), m => m.Contains(PPM_TEXTE.MessageBoxTexte[f.BGlobals.User_Language - 1, 4]));
                Assert.False(Gui.Run(() => Teil<CheckBox>(d, "BWR_BSSensor_CheckBox").Checked || f.PPMGlobals.Bbw_BSSensor));

                // The value is read by the sensor code; from "1,0,-0.5" the test expects a motion
                // of X 16 and Z 8.
                Environment.SetEnvironmentVariable("BASIS_ACCELEROMETER", "1,0,-0.5");
                Klicken(d, "BWR_BSSensor_CheckBox");
                Assert.Empty(Gui.Meldungen());
                Assert.True(Gui.Bis(() => f.PPMGlobals.Ballbewegung.X == 16 && f.PPMGlobals.Ballbewegung.Z == 8 && Teil<TextBox>(d, "BWR_X_TextBox").Text == "16"));
                // The balls drift right: their mean right edge must pass 80 percent of the area's
                // right border.
                Assert.True(Gui.Bis(() => Baelle(f, k => k.Pos.X + k.Kugel_d_Decke).Average() > f.PPMGlobals.KugelRect.Right * 0.8, 10000));

                // Umgebungslicht: in der Testversion im Dialog gesperrt; der Code dahinter folgt dem Sensor
                Assert.False(Gui.Run(() => Teil<GroupBox>(d, "Umgebungslicht_GroupBox").Enabled));
                Rectangle r = f.PPMGlobals.KugelbodenRect;
                // Sum of the red, green and blue parts at the centre of the floor, so a brighter
                // floor gives a larger number.
                Func<int> Boden = () => { Color c = Raum(f, r.Left + r.Width / 2, r.Top + r.Height / 2); return c.R + c.G + c.B; };
                int Dunkel = Boden();
                Environment.SetEnvironmentVariable("BASIS_LIGHT", "350");
                // The light sensor is started directly, since its group box is disabled in the
                // dialog.
                Gui.Run(() => { f.PPMGlobals.Lichtsensor_aktiv = true; Assert.True(f.Lichtsensor_Init()); });
                Assert.True(Gui.Bis(() => f.PPMGlobals.Umgebungslichtwert == 350 && Boden() > Dunkel));
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally
            {
                // Clears both variables and stops both sensors, so later tests start without them.
                Environment.SetEnvironmentVariable("BASIS_ACCELEROMETER", null);
                Environment.SetEnvironmentVariable("BASIS_LIGHT", null);
                Gui.Run(() => { f.BSSensor_Exit(); f.Lichtsensor_Exit(); });
                Schliessen(f);
            }
        }

        [Fact]
        public void Tasten_Maus_und_Groesse_Pause_Cursor_Ballgroesse_und_neuer_Raum()
        {
            PERPETUUM_MOBILE f = ImTheater(out ALMEZO_THEATER t);
            // Keys and mouse reach the form through its event methods, as Windows Forms would
            // raise them.
            Action<Keys> Taste = k => Rufe(f, "OnKeyDown", new KeyEventArgs(k));
            Action<MouseButtons> Maus = b => Rufe(f.BGlobals.FormPanel, "OnMouseDown", new MouseEventArgs(b, 1, 50, 50, 0));
            try
            {
                Taste(Keys.D5);
                // Key 5 gives factor 5 and key 0 gives 10.
                Assert.Equal(5, f.PPMGlobals.KgGrFaktor);
                Taste(Keys.D0);
                Assert.Equal(10, f.PPMGlobals.KgGrFaktor);
                // s is the step for moving the cursor with the arrow keys.
                int s = f.PPMGlobals.BlGr.X;
                Gui.Run(() => Cursor.Position = new Point(400, 400));
                Taste(Keys.Right);
                Taste(Keys.Down);
                Assert.Equal(new Point(400 + s, 400 + s), Gui.Run(() => Cursor.Position));
                Taste(Keys.Left | Keys.Control);
                Taste(Keys.Up);
                // Control with Left moves by a quarter step: for s = 20, x becomes 400 + 20 - 5 =
                // 415, while Up brings y back to 400.
                Assert.Equal(new Point(400 + s - s / 4, 400), Gui.Run(() => Cursor.Position));

                Taste(Keys.Space);                         // anhalten, ein Bild ausgeben
                Assert.True(f.BGlobals.Pause && Gui.Run(() => f.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].Checked));
                Gui.Warten(300);
                Assert.False(Bewegen_sich(f));
                // Context item 0 resumes, and main item 0, 0 toggles the pause on and off again.
                Gui.Klick(f.BGlobals.BasisKontextMenue, 0);
                Assert.True(!f.BGlobals.Pause && Bewegen_sich(f));
                Taste(Keys.Pause);
                Assert.True(f.BGlobals.Pause);
                Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 0);
                // Confines the cursor first, so the right click's release to the full screen
                // bounds can be seen.
                Gui.Run(() => Cursor.Clip = new Rectangle(100, 100, 50, 50));
                Maus(MouseButtons.Right);                  // hält an und gibt den Cursor frei
                Assert.True(f.BGlobals.Pause);
                Assert.Equal(Gui.Run(() => Screen.GetBounds(Point.Empty)), Gui.Run(() => Cursor.Clip));
                Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 0);

                Gui.Run(() => f.ClientSize = new Size(f.ClientSize.Width + 150, f.ClientSize.Height + 100));
                // After the resize, the ball area, the drawing size and the panel's client size
                // must all agree.
                Assert.True(Gui.Bis(() => f.PPMGlobals.KugelRect.Size == f.BGlobals.GDIPlusClientSize && f.BGlobals.GDIPlusClientSize == f.BGlobals.FormPanel.ClientSize));
                Assert.True(Gui.Bis(() => f.PPMGlobals.PPM_Init == 0 && f.PPMobile.PPMKgVw.Kugel_Anz == 6));
                Assert.True(Gui.Bis(() => Baelle(f, k => k.Pos.X + k.Kugel_d_Decke).Max() > 330, 10000));       // über die alte Breite hinaus
                Assert.Equal(0, f.BGlobals.catch_Ausnahmen);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Init_Datei_im_Theater_beim_Schliessen_geschrieben_und_beim_Start_gelesen()
        {
            PERPETUUM_MOBILE f = ImTheater(out ALMEZO_THEATER t);
            PPMOBILE_DIALOG d = Dialog(f);
            Eingeben(d, "Ballanzahl_TextBox", "8");
            Setzen(d, "synchron_CheckBox", true);
            Klicken(d, "OK");
            // Changes the room graphics and position through both menus before closing; the values
            // are expected back after the next start.
            Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 3, 4);
            Gui.Klick(f.BGlobals.BasisKontextMenue, 8, 1);
            Schliessen(t);
            // Closing the Theater writes the init file, which the test expects to be 1800 bytes
            // long.
            Assert.Equal(1800, new FileInfo(Initdatei).Length);

            // Neu false keeps the file, so the next start reads it and shows no message.
            f = ImTheater(out t, false);
            try
            {
                Assert.Empty(Gui.Meldungen());
                Assert.Equal((8, 4, 2, true), (f.PPMGlobals.Kugelmax, f.PPMGlobals.Raumgrafik, f.PPMGlobals.Positionsmodus, f.PPMGlobals.SynchronSignal));
                Assert.True(Gui.Run(() => f.BGlobals.BasisKontextMenue.MenuItems[7].MenuItems[4].Checked));
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Allein_gestartet_mit_eigenem_Dialog_Init_Datei_geschrieben_und_gelesen()
        {
            PERPETUUM_MOBILE f = Allein();
            // Only the missing-file message appears; the window title starts with "0. " followed
            // by the program name.
            Assert.Single(Gui.Meldungen());      // ohne Init-Datei: die Meldung, und das Programm läuft
            Assert.Equal("0. " + PPM_TEXTE.ProjektTexte[f.BGlobals.User_Language - 1, 3], Gui.Run(() => f.Text));
            Assert.True(Bewegen_sich(f));
            PPMOBILE_DIALOG d = Dialog(f);
            // Started alone, the window owns its dialog itself, with no Theater to hold it.
            Assert.Same(d, f.PPMobile_Dialog);
            Eingeben(d, "Rotation_TextBox", "25");
            Klicken(d, "Schwerkraft_CheckBox");
            Klicken(d, "AM_Bildschirm_RadioButton");
            Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 7);              // Beenden
            Assert.True(Gui.Bis(() => f.IsDisposed));
            Gui.Run(() => d.Close());            // Mono schließt die Formen des Besitzers nicht mit
            Gui.Meldungen();
            // Quitting from the menu writes the init file, just as closing the Theater does.
            Assert.Equal(1800, new FileInfo(Initdatei).Length);

            f = Allein(false);
            try
            {
                Assert.Empty(Gui.Meldungen());
                Assert.Equal((25, false, 1), (f.PPMGlobals.Rotation, f.PPMGlobals.Mit_Schwerkraft, f.PPMGlobals.Grafikausgabemodus));
                Assert.True(Bewegen_sich(f));
            }
            finally { Schliessen(f); }
        }
    }
}
