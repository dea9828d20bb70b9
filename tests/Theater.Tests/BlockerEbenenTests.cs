/*
 * Tests the Blocker Ebenen game in two ways. Integration tests open it as an MDI child of a
 * running Theater through Starten, answer dialogs through Gui.Antwort and log every dialog shown
 * in Gezeigt. Unit tests build a BLEMAUER wall in an unshown BLOCKER_EBENEN with a fixed 400 x 400
 * ball rectangle and step balls against it. Private fields are read and set by reflection to push
 * games into end states quickly. Gezeigt and Gui.Antwort are static, so Starten resets both, and
 * Schliessen pauses every game before it closes the Theater.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BLE;
using TheaterPrj;
using zenraTra;
using Xunit;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;
using PointF3D = zenraTra.BASIS_GLOBALS.PointF3D;

namespace Theater.Tests
{
    public class BlockerEbenenTests
    {
        /// <summary>
        /// Flags used to reach protected handlers and private fields.
        /// </summary>
        static readonly BindingFlags Privat = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Every dialog passed to the Antwort handler is appended here; tests clear it before a
        /// phase they want to check.
        /// </summary>
        static readonly List<Form> Gezeigt = new List<Form>();
        static string Datei(string Name) => Gui.Datei("Init_Daten/" + Name);

        /// <summary>Theater > Programme > Blocker Ebenen; Namen answer the players dialog, the rest is closed.</summary>
        static BLOCKER_EBENEN Starten(out ALMEZO_THEATER t, bool Neu = true, params string[] Namen)
        {
            // Deletes every Init_Daten file whose name starts with BLE, so the game starts without
            // ranking, player or settings files. Tests that prepare those files themselves pass
            // Neu false.
            if (Neu)
                foreach (string d in Directory.GetFiles(Gui.Datei("Init_Daten"), "BLE*"))
                    File.Delete(d);
            t = Gui.Theater();
            Gezeigt.Clear();
            Gui.Antwort = d =>
            {
                Gezeigt.Add(d);
                // Only the player names dialog is filled, and only when names were given; every
                // other dialog gets false.
                if (!(d is BLOCKER_PROCS.MITSPIELERNAMEN_DIALOG) || Namen.Length == 0)
                    return false;
                TextBox[] Felder = Gui.Alle(d).OfType<TextBox>().ToArray();
                // Names fill the first text boxes in control order.
                for (int i = 0; i < Namen.Length; i++)
                    Felder[i].Text = Namen[i];
                Knopf(d, "OK").PerformClick();
                return true;
            };
            var f = Gui.Kind<BLOCKER_EBENEN>(t, 0);
            // Ready means the wall exists and neither the player dialog nor the ranking dialog is
            // still pending; up to 20000 is allowed.
            Assert.True(Gui.Bis(() => f.BLEbenen?.Mauer != null && !f.BLEGlobals.MitspielerDialogAnzeige && !f.BLEGlobals.BestenlisteDialogAnzeige, 20000));
            Gui.Warten(200);
            return f;
        }

        /// <summary>The games rest first (a pause opens the context menu, which Gui closes), then the Theater closes.</summary>
        static void Schliessen(Form t)
        {
            // Every game child is paused before the Theater closes.
            Gui.Run(() => { foreach (var k in t.MdiChildren.OfType<BLOCKER_EBENEN>()) k.BGlobals.Pause = true; });
            Gui.Warten(500);
            Gui.Run(() => t.Close());
            // The handler is reset after the close so it does not carry into the next test.
            Gui.Antwort = null;
            Gui.Meldungen();
        }

        /// <summary>
        /// Matches buttons by Name, not by caption.
        /// </summary>
        static Button Knopf(Control d, string Name) => Gui.Alle(d).OfType<Button>().First(b => b.Name == Name);
        static Control Element(Control d, string Name) => Gui.Alle(d).First(c => c.Name == Name);
        /// <summary>
        /// Calls the handler On plus Name with EventArgs.Empty, so it only fits handlers whose
        /// argument type accepts that.
        /// </summary>
        static void Ereignis(object c, string Name) => c.GetType().GetMethod("On" + Name, Privat | BindingFlags.Public).Invoke(c, new object[] { EventArgs.Empty });
        static object Feld(object o, string Name) => o.GetType().GetField(Name, Privat).GetValue(o);

        /// <summary>Pause off through Programm > Pause, as the player starts.</summary>
        static void Weiter(BLOCKER_EBENEN f)
        {
            // The menu entry toggles the pause, so it is clicked only while the game is paused.
            if (f.BGlobals.Pause)
                Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 0);
        }

        /// <summary>
        /// Feeds a mouse position straight into the game's movement handler, with no button
        /// pressed.
        /// </summary>
        static void Maus(BLOCKER_EBENEN f, int x, int y) => f.BLEProcs.Mausbewegung(new MouseEventArgs(MouseButtons.None, 0, x, y, 0));

        /// <summary>The mouse puts the blocker where the falling first ball will land (mirrored at the side walls), in time, so that
        /// it goes back up nearly straight, into the gap it has broken.</summary>
        static void Folgen(BLOCKER_EBENEN f)
        {
            // Acts only while the first ball falls (Bb_v.Y > 0) and is still at least three
            // diameters above the blocker line.
            var g = f.BLEGlobals;
            BLEKUGEL k = f.BLEbenen.Kugelverw.First;
            if (k == null || k.Bb_v.Y <= 0 || k.Pos.Y + 3 * k.Dm > g.Blocker_Pos.Y)
                return;
            // w is the width the ball can travel. x is the landing offset from the left edge with
            // the walls ignored: the current offset plus the slope Bb_v.X / Bb_v.Y times the
            // remaining fall.
            float w = g.KugelRect.Width - k.Dm, x = k.Pos.X - g.KugelRect.Left + k.Bb_v.X / k.Bb_v.Y * (g.Blocker_Pos.Y - k.Pos.Y - k.Dm);
            // Folds x into [0, 2w); the second modulo makes negative values positive. With w = 380
            // and x = -100 this gives 660.
            x = (x % (2 * w) + 2 * w) % (2 * w);
            // Offsets past w are mirrored back, so 660 becomes 760 - 660 = 100. The blocker is
            // then centred under the ball's centre.
            x = g.KugelRect.Left + (x > w ? 2 * w - x : x) + k.Dm / 2 - g.BlGr.X / 2;
            // Clamps the blocker to the rectangle, 1 px from the left edge and 2 px plus its width
            // from the right edge.
            Maus(f, Math.Max(g.KugelRect.Left + 1, Math.Min(g.KugelRect.Right - g.BlGr.X - 2, (int)x)), g.Blocker_Pos.Y);
        }

        /// <summary>
        /// Queries the whole wall at one depth into a 200-slot array starting at index 0; the
        /// results end at the first null.
        /// </summary>
        static BLESTEIN[] Steine(BLEMAUER m, int Tiefe)
        {
            var a = new BLESTEIN[200];
            m.Abfrage(new Point3D(-5000, -5000, Tiefe), new Point3D(10000, 10000, Tiefe), new Point3D(0), a, 0, true);
            return a.TakeWhile(s => s != null).ToArray();
        }

        static BLESTEIN[] Steine(BLOCKER_EBENEN f) => Steine(f.BLEbenen.Mauer, f.BLEGlobals.Raumtiefe.Y);

        /// <summary>
        /// User_Language counts from 1, while the text table rows count from 0.
        /// </summary>
        static int Sprache(BLOCKER_EBENEN f) => f.BGlobals.User_Language - 1;

        // ---------------------------------------------------------------- the game from the Theater's start

        [Fact]
        public void Blocker_folgt_Maus_und_Tasten_und_faehrt_in_keinen_Stein()
        {
            var f = Starten(out var t);
            try
            {
                var g = f.BLEGlobals;
                Assert.Contains(Gezeigt, d => d is BLOCKER_PROCS.MITSPIELERNAMEN_DIALOG);
                Assert.Contains(Gezeigt, d => d is BLOCKER_PROCS.BESTENLISTE_DIALOG);
                // A fresh game starts on wall 43.
                Assert.Equal(43, g.Mauer_Index);
                Weiter(f);
                var Taste = typeof(Control).GetMethod("OnKeyDown", Privat);
                // Right moves the blocker one blocker width right, NumPad4 one width left, and
                // Ctrl+Up a quarter width up.
                foreach (Keys k in new[] { Keys.Right, Keys.NumPad4, Keys.Control | Keys.Up })     // the cursor moves, the blocker follows
                {
                    Point Vorher = new Point(g.Blocker_Pos.X, g.Blocker_Pos.Y);
                    int Schritt = k == (Keys.Control | Keys.Up) ? g.BlGr.X / 4 : g.BlGr.X;
                    Gui.Run(() => Taste.Invoke(f, new object[] { new KeyEventArgs(k) }));
                    Point Soll = Vorher + (k == Keys.Right ? new Size(Schritt, 0) : k == Keys.NumPad4 ? new Size(-Schritt, 0) : new Size(0, -Schritt));
                    Assert.True(Gui.Bis(() => g.Blocker_Pos.X == Soll.X && g.Blocker_Pos.Y == Soll.Y, 1000), k.ToString());
                }

                Gui.Run(() =>
                {
                    // Picks the lowest row of stones, and from it the stone at the wall on the
                    // side away from the ball.
                    BLESTEIN[] Unten = Steine(f).Where(s => s.StPos.Y == Steine(f).Max(o => o.StPos.Y)).ToArray();
                    bool links = f.BLEbenen.Kugelverw.First.Pos.X > g.KugelRect.Left + g.KugelRect.Width / 2;
                    BLESTEIN St = links ? Unten.First() : Unten.Last();
                    // The target y lies 3 px below that stone's bottom edge.
                    int x = links ? g.KugelRect.Left + 1 : g.KugelRect.Right - g.BlGr.X - 2, y = St.StPos.Y + St.StGr.Y + 3;
                    // The blocker moves sideways at its own height first, then up to y, where it
                    // must arrive exactly.
                    Maus(f, x, g.Blocker_Pos.Y);
                    Maus(f, x, y);
                    Assert.Equal(new Point(x, y), new Point(g.Blocker_Pos.X, g.Blocker_Pos.Y));
                    // Another 6 px up would reach into the stone, so the blocker must stay at y.
                    Maus(f, x, y - 6);
                    Assert.Equal(y, g.Blocker_Pos.Y);
                });
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Kugeln_prallen_ab_und_Steine_brechen_mit_Punkten_und_Klang()
        {
            var f = Starten(out var t);
            try
            {
                var g = f.BLEGlobals;
                int Anfang = Steine(f).Length;
                Gui.Run(() => { foreach (BLESTEIN s in Steine(f)) s.StTrefferAnz = Math.Max(s.StTrefferAnz, 2); });  // the lowest row, too, takes a hit before it breaks
                var Klaenge = new[] { 4, 2, 5 }.ToDictionary(k => k, k => false);      // wall, blocker, stone hit
                bool Bruch = false;                                                     // one of the 18 sounds of a breaking stone
                DateTime Ende = DateTime.Now.AddSeconds(40);
                // Loops for up to 40 s until the wall, blocker and stone-hit sounds, at least one
                // breaking sound and a lower stone count have all been seen.
                while (DateTime.Now < Ende && !(Klaenge.Values.All(k => k) && Bruch && Steine(f).Length < Anfang))
                {
                    Weiter(f);
                    // Sound states are polled ten times 2 ms apart and OR-ed, so a sound seen once
                    // stays counted.
                    for (int i = 0; i < 10; i++, System.Threading.Thread.Sleep(2))
                    {
                        foreach (int k in Klaenge.Keys.ToArray())
                            Klaenge[k] |= g.DSound.Klangstatus(k);
                        // Range(11, 18) covers sound ids 11 to 28.
                        Bruch |= Enumerable.Range(11, 18).Any(g.DSound.Klangstatus);
                    }
                    // Folgen keeps returning the ball to the wall between polls.
                    Gui.Run(() => Folgen(f));
                }
                // Comparing one string shows in the failure message which sounds were missed.
                Assert.Equal("4 2 5 True", string.Join(" ", Klaenge.Where(k => k.Value).Select(k => k.Key)) + " " + Bruch);
                Assert.True(Steine(f).Length < Anfang);
                Assert.True(Gui.Bis(() => g.Mitspieler.Hochstand_Punkte[g.Mitspieler.Mitsp] > 0));     // the status drawing takes the points over
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Verlorene_Kugel_kostet_Versuch_dann_naechster_Spieler_und_Spielende_mit_Bestenlisteneintrag()
        {
            var f = Starten(out var t, true, "Anna", "Bert");
            try
            {
                var g = f.BLEGlobals;
                var m = g.Mitspieler;
                BLEMAUER Mauer = f.BLEbenen.Mauer;
                Weiter(f);
                // Without Folgen the ball is lost. The wall object is replaced when the turn
                // passes to the next player, after which Anna has 2 tries left, Bert (index 1)
                // plays, the game is paused and a new ball waits.
                Assert.True(Gui.Bis(() => f.BLEbenen.Mauer != Mauer, 30000));
                Assert.Equal(2, m.Versuche[0]);
                Assert.Equal(1, m.Mitsp);
                Assert.True(f.BGlobals.Pause);
                Assert.NotNull(f.BLEbenen.Kugelverw.First);

                Gezeigt.Clear();
                Gui.Antwort = d =>
                {
                    Gezeigt.Add(d);
                    if (!(d is BLOCKER_PROCS.TEXTEINGABE_DIALOG))
                        return false;
                    Gui.Alle(d).OfType<TextBox>().First().Text = "Bert der Zweite";
                    Knopf(d, "OK").PerformClick();
                    return true;
                };
                // With Bert on his last try, losing this ball ends the game. The name entry dialog
                // comes first, then the ranking dialog.
                Gui.Run(() => { m.Versuche[1] = 1; m.Hochstand_Punkte[1] = 5000; });     // Bert's last ball after a good game
                Weiter(f);
                Assert.True(Gui.Bis(() => Gezeigt.Any(d => d is BLOCKER_PROCS.BESTENLISTE_DIALOG) && !g.BestenlisteDialogAnzeige, 30000));
                Assert.IsType<BLOCKER_PROCS.TEXTEINGABE_DIALOG>(Gezeigt[0]);
                // 5000 lands at rank 5. The entry is written as the number padded to six
                // characters, followed by the name, and Bert's tries reset to 3.
                Assert.Equal(5000, f.BLEProcs.Bestwerte[5]);
                Assert.Equal("  5000 Bert der Zweite", ((ArrayList)Feld(f.BLEProcs, "Bestenliste"))[5]);
                Assert.Equal(3, m.Versuche[1]);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Abgeraeumte_Mauer_fuehrt_zur_naechsten()
        {
            var f = Starten(out var t);
            try
            {
                BLEMAUER Mauer = f.BLEbenen.Mauer;
                // The removed-stone counter is set one short of the total stone count.
                Gui.Run(() => f.BLEbenen.GetType().GetField("Gesamt_EntfSt", Privat).SetValue(f.BLEbenen, (int)Feld(f.BLEbenen, "Gesamt_StAnz") - 1));
                Weiter(f);
                Assert.True(Gui.Bis(() => f.BLEbenen.Mauer != Mauer, 10000));
                // The next wall has as many stones as the one before; tries stay at 3 and the game
                // pauses.
                Assert.Equal(Steine(Mauer, f.BLEGlobals.Raumtiefe.Y).Length, Steine(f).Length);
                Assert.Equal(3, f.BLEGlobals.Mitspieler.Versuche[0]);
                Assert.True(f.BGlobals.Pause);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Neue_Kugeln_nach_Sekunden_ohne_Blocker()
        {
            var f = Starten(out var t);
            try
            {
                Weiter(f);
                Assert.True(Gui.Bis(() => f.BLEbenen.Kugelverw.First.Bewegung));        // the first ball flies
                // The counter of seconds without blocker contact is set to 60; a second ball must
                // then join the first.
                Gui.Run(() => f.BLEbenen.Kugelverw.GetType().GetField("Sek_ohne_Blocker", Privat).SetValue(f.BLEbenen.Kugelverw, 60));
                Assert.True(Gui.Bis(() => f.BLEbenen.Kugelverw.Kugel_Anz >= 2 && f.BLEbenen.Kugelverw.First.Next != null, 5000));
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Mitspielername_unter_zwei_Zeichen_wird_NN()
        {
            var f = Starten(out var t, true, "A", "Bert");
            try
            {
                Assert.Equal("N.N.", f.BLEGlobals.Mitspieler.MitspNamen[0]);
                Assert.Equal("Bert", f.BLEGlobals.Mitspieler.MitspNamen[1]);
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Bestenliste_aus_der_Datei_mit_Zahleneintrag_Reset_und_beim_Schliessen_geschrieben()
        {
            foreach (string d in Directory.GetFiles(Gui.Datei("Init_Daten"), "BLE*"))
                File.Delete(d);
            // The ranking file holds 15 entries, 20000 alone followed by 1400 N.N. down to 100
            // N.N., then six player names with only the first set. This full file must load
            // without message 4.
            var Liste = new[] { "20000" }.Concat(Enumerable.Range(1, 14).Select(i => (15 - i) * 100 + " N.N."));
            using (var w = new BinaryWriter(File.Create(Datei("BLE_Rangliste.bin"))))
                foreach (string s in Liste.Concat(new[] { "Erika", "", "", "", "", "" }))
                    w.Write(s);
            var f = Starten(out var t, false);
            try
            {
                Assert.DoesNotContain(Gui.Meldungen(), x => x.Contains(BLE_TEXTE.MessageBoxTexte2[Sprache(f), 4]));
                Assert.Equal(20000, f.BLEProcs.Bestwerte[0]);
                Assert.Equal("Erika", f.BLEGlobals.Mitspieler.MitspNamen[0]);

                // Reset in the ranking dialog brings the top value to 10000. After the close, the
                // file starts with ResetString[0] and the 16th string is still Erika.
                Gui.Antwort = d => { if (d is BLOCKER_PROCS.BESTENLISTE_DIALOG) Knopf(d, "Reset").PerformClick(); return false; };
                Gui.Run(() => { f.BLEGlobals.BestenlisteDialogAnzeige = true; f.BLEProcs.Dialogformanzeige(); });
                Assert.Equal(10000, f.BLEProcs.Bestwerte[0]);
            }
            finally { Schliessen(t); }
            using (var r = new BinaryReader(File.OpenRead(Datei("BLE_Rangliste.bin"))))
            {
                Assert.Equal(f.BLEProcs.ResetString[0], r.ReadString());
                for (int i = 1; i < 15; i++)
                    r.ReadString();
                Assert.Equal("Erika", r.ReadString());
            }
        }

        [Fact]
        public void Bestenliste_aus_gekuerzter_Datei_meldet_und_fuellt_die_Mitspieler_auf()
        {
            foreach (string d in Directory.GetFiles(Gui.Datei("Init_Daten"), "BLE*"))
                File.Delete(d);
            // Only two player names follow the 15 entries. The game reports message 4 and fills
            // the missing names with empty strings up to six.
            using (var w = new BinaryWriter(File.Create(Datei("BLE_Rangliste.bin"))))
                foreach (string s in Enumerable.Range(1, 15).Select(i => (16 - i) * 100 + " N.N.").Concat(new[] { "Erika", "Bert" }))
                    w.Write(s);
            var f = Starten(out var t, false);
            try
            {
                Assert.Contains(Gui.Meldungen(), x => x.Contains(BLE_TEXTE.MessageBoxTexte2[Sprache(f), 4]));
                Assert.Equal(new[] { "Erika", "Bert", "", "", "", "" }, f.BLEGlobals.Mitspieler.MitspNamen.Cast<string>());
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Initdatei_und_Mitspielerdatei_beim_Schliessen_geschrieben_und_beim_Start_gelesen()
        {
            var f = Starten(out var t);
            // Column 0, entry 2, sub-entry 4 sets level 4. Closing writes the settings file and
            // player file 1, each 1800 bytes.
            Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 2, 4);
            Schliessen(t);
            Assert.Equal(1800, new FileInfo(Datei("BLEbenen_Daten.bin")).Length);
            Assert.Equal(1800, new FileInfo(Datei("BLE_Mitspieler_1.bin")).Length);

            f = Starten(out t, false);
            try
            {
                string[] Fehler = { BASIS_TEXTE.MessageBoxTexte[Sprache(f), 1], BASIS_TEXTE.MessageBoxTexte[Sprache(f), 2], BLE_TEXTE.MessageBoxTexte2[Sprache(f), 3] };
                Assert.DoesNotContain(Gui.Meldungen(), x => Fehler.Any(x.Contains));
                Assert.Equal(4, f.BLEGlobals.Spielstufe);
                // Reloading restores level 4, the level's Kv_dynamisch of 257 and the checked menu
                // entry.
                Assert.Equal(257, f.BLEGlobals.Kv_dynamisch);                  // the level is in force
                Assert.True(Gui.Run(() => f.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[2].MenuItems[4].Checked));

                byte[] Daten = File.ReadAllBytes(Datei("BLE_Mitspieler_1.bin"));   // a level out of range is replaced
                // Writes 9 over the four bytes at the stream position the base globals hold after
                // loading, then reloads player file 1; the game falls back to level 2.
                BitConverter.GetBytes(9).CopyTo(Daten, (int)f.BGlobals.FileStreamPos);
                File.WriteAllBytes(Datei("BLE_Mitspieler_1.bin"), Daten);
                Gui.Run(() => f.Programm_Init(1, "\\Init_Daten\\BLE_Mitspieler_1.bin"));
                Assert.DoesNotContain(Gui.Meldungen(), x => Fehler.Any(x.Contains));
                Assert.Equal(2, f.BLEGlobals.Spielstufe);
                Assert.True(Gui.Run(() => f.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[2].MenuItems[2].Checked));
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Beschleunigungssensor_bewegt_den_Blocker_ohne_ihn_die_Meldung()
        {
            var f = Starten(out var t);
            try
            {
                var g = f.BLEGlobals;
                // Column 0, entry 7 opens the settings dialog.
                Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 7);
                var d = Gui.Run(() => t.TheaterGlobals.BLEbenen_Dialog);
                var Sensor = (CheckBox)Element(d, "BSSensor_CheckBox");
                Gui.Run(() => Ereignis(Sensor, "Click"));
                // Without BASIS_ACCELEROMETER the sensor check box raises message 4 and stays
                // unchecked.
                Assert.Contains(Gui.Meldungen(), x => x.Contains(BLE_TEXTE.MessageBoxTexte[Sprache(f), 4]));
                Assert.False(g.BSSensor || Sensor.Checked);

                // With x = 0.5 the sensor is accepted, and the running game must move the blocker
                // more than 20 px right within 5000.
                Environment.SetEnvironmentVariable("BASIS_ACCELEROMETER", "0.5,0,-1");
                Gui.Run(() => Ereignis(Sensor, "Click"));
                Assert.True(g.BSSensor && Sensor.Checked);
                Weiter(f);
                int x0 = g.Blocker_Pos.X;
                Assert.True(Gui.Bis(() => g.Blocker_Pos.X > x0 + 20, 5000), $"{x0} {g.Blocker_Pos.X} {f.BGlobals.Pause}");
            }
            finally
            {
                Environment.SetEnvironmentVariable("BASIS_ACCELEROMETER", null);
                f.BSSensor_Exit();
                Schliessen(t);
            }
        }

        // ---------------------------------------------------------------- menus and the dialog

        [Fact]
        public void Menues_und_Kontextmenue_Testversion_bleibt_gesperrt()
        {
            var f = Starten(out var t);
            try
            {
                var g = f.BLEGlobals;
                Menu Haupt = f.BGlobals.BasisHauptMenue.MenuItems[0], Kontext = f.BGlobals.BasisKontextMenue;
                // A setting counts as checked only if the main menu and the context menu agree;
                // the context menu sub-menus sit 4 entries further on.
                Func<int, int, bool> Haken = (i, j) => Gui.Run(() => Haupt.MenuItems[i].MenuItems[j].Checked && Kontext.MenuItems[i + 4].MenuItems[j].Checked);
                // In the merged menu the game's column follows the Theater's own columns, so its
                // index equals the Theater's column count.
                Menu Leiste = Gui.Run(() => f.MergedMenu.MenuItems[t.TheaterGlobals.HauptMenueTexte.GetLength(1)]);   // the copy the Theater's menu bar shows
                Func<int, bool[]> Frei = i => Gui.Run(() => Leiste.MenuItems[i].MenuItems.Cast<MenuItem>().Select(x => x.Enabled).ToArray());
                // Each of the six levels must become the only checked entry.
                for (int i = 0; i < 6; i++)
                {
                    Gui.Klick(Haupt, 2, i);
                    Assert.Equal(i, g.Spielstufe);
                    Assert.True(Haken(2, i));
                    Assert.Equal(1, Gui.Run(() => Haupt.MenuItems[2].MenuItems.Cast<MenuItem>().Count(x => x.Checked)));
                }
                Gui.Klick(Kontext, 6, 1);
                Assert.Equal(1, g.Spielstufe);

                // On Popup only the first of five graphics entries is enabled.
                Gui.Run(() => Ereignis(Leiste.MenuItems[3], "Popup"));
                Assert.Equal(new[] { true, false, false, false, false }, Frei(3));
                Gui.Klick(Haupt, 3, 0);
                Assert.Equal(0, g.Raumgrafik);
                Assert.True(Haken(3, 0));

                Gui.Run(() => Ereignis(Leiste.MenuItems[4], "Popup"));
                // Of the nine sound entries only the first and last are enabled. Entry 8 turns
                // sound off (theme 0), and entry 0 turns theme 1 on.
                Assert.Equal(new[] { true, false, false, false, false, false, false, false, true }, Frei(4));
                Gui.Klick(Haupt, 4, 8);
                Assert.Equal(0, g.Klangthema);
                Assert.False(g.DSound.DS_Ausg);
                Assert.True(Haken(4, 8));
                Gui.Klick(Haupt, 4, 0);
                Assert.Equal(1, g.Klangthema);
                Assert.True(g.DSound.DS_Ausg);

                // Position mode entries 0 to 3 give modes 2 to 5.
                for (int i = 0; i < 4; i++)
                {
                    Gui.Klick(Haupt, 5, i);
                    Assert.Equal(i + 2, g.Positionsmodus);
                    Assert.True(Haken(5, i));
                }
                Gui.Klick(Kontext, 9, 0);
                Assert.Equal(2, g.Positionsmodus);

                Gui.Run(() => Ereignis(Kontext, "Popup"));
                // Context entries 7 and 8 stay disabled after Popup.
                Assert.False(Gui.Run(() => Kontext.MenuItems[7].Enabled || Kontext.MenuItems[8].Enabled));

                // Context entry 11 and main entry 7 both open the settings dialog.
                Gui.Klick(Kontext, 11);
                Assert.True(Gui.Run(() => t.TheaterGlobals.BLEbenen_Dialog?.Visible == true));
                Gui.Run(() => t.TheaterGlobals.BLEbenen_Dialog.Close());
                Gui.Klick(Haupt, 7);
                Assert.True(Gui.Run(() => t.TheaterGlobals.BLEbenen_Dialog?.Visible == true));

                LinkLabel Link = null;
                Gui.Antwort = d => { if (d is ABOUTBOX) Link = Gui.Alle(d).OfType<LinkLabel>().FirstOrDefault(); return false; };
                Gui.Klick(f.BGlobals.BasisHauptMenue, 2, 5);
                Assert.Equal(3, Link.Links.Count);

                // Main entry 9 ends the game and disposes its window.
                Gui.Klick(Haupt, 9);
                Assert.True(Gui.Bis(() => f.IsDisposed && t.MdiChildren.Length == 0));
            }
            finally { Schliessen(t); }
        }

        [Fact]
        public void Dialog_alle_Seiten_Abbrechen_OK_und_falscher_Wert_abgewiesen()
        {
            var f = Starten(out var t);
            try
            {
                var g = f.BLEGlobals;
                // The starting values, so the dialog's cancel can be checked against them.
                int Kugel_v = g.Kugel_v, Faktor = g.BlGrXFaktor, Kugeln = g.Kugelmax, Art = g.Objekt_Art;
                Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 7);
                var d = Gui.Run(() => t.TheaterGlobals.BLEbenen_Dialog);
                var Seiten = (TabControl)Element(d, "tabControl1");
                // Selects a page, checks its tab title against text row Seite + 1, optionally sets
                // text, then fires the named event.
                Action<int, string, string, string> Eingabe = (Seite, Name, Text, Wie) => Gui.Run(() =>
                {
                    Seiten.SelectedIndex = Seite;
                    Assert.Equal(d.BLEDlgTexte.Dialogtexte[Sprache(f), Seite + 1], Seiten.SelectedTab.Text);
                    if (Text != null)
                        Element(d, Name).Text = Text;
                    Ereignis(Element(d, Name), Wie);
                });

                Gezeigt.Clear();
                Gui.Run(() => { Seiten.SelectedIndex = 0; Knopf(d, "Mitspieler_Button").PerformClick(); });
                Assert.Contains(Gezeigt, x => x is BLOCKER_PROCS.MITSPIELERNAMEN_DIALOG);
                // Speed 9 is refused: the field and Kugel_v keep their old value.
                Eingabe(1, "Ballbewegung_TextBox", "9", "Leave");
                Assert.Equal((Kugel_v.ToString(), Kugel_v), (Gui.Run(() => Element(d, "Ballbewegung_TextBox").Text), g.Kugel_v));
                Eingabe(1, "Ballbewegung_TextBox", "6", "Leave");
                Eingabe(2, "Blocker_TextBox", "2", "Leave");
                Eingabe(3, "Handball_CheckBox", null, "Click");
                Eingabe(4, "Ballanzahl_TextBox", "2", "LostFocus");
                Gui.Run(() => { Seiten.SelectedIndex = 5; ((RadioButton)Element(d, "Fahrstuhl_RadioButton")).PerformClick(); });
                // Changes take effect while the dialog is open. The handball box sets position
                // mode 3, and the elevator button toggles bit 4 of Objekt_Art.
                Assert.Equal(new[] { 6, 2, 2, 3, Art ^ 4 }, new[] { g.Kugel_v, g.BlGrXFaktor, g.Kugelmax, g.Positionsmodus, g.Objekt_Art });
                Gui.Run(() => Knopf(d, "Abbrechen").PerformClick());
                // Cancel restores every value, with position mode back to 2, and clears the
                // Theater's dialog reference.
                Assert.Equal(new[] { Kugel_v, Faktor, Kugeln, 2, Art }, new[] { g.Kugel_v, g.BlGrXFaktor, g.Kugelmax, g.Positionsmodus, g.Objekt_Art });
                Assert.Null(Gui.Run(() => t.TheaterGlobals.BLEbenen_Dialog));

                Gui.Klick(f.BGlobals.BasisKontextMenue, 11);
                d = Gui.Run(() => t.TheaterGlobals.BLEbenen_Dialog);
                Seiten = (TabControl)Element(d, "tabControl1");
                Eingabe(4, "Ballanzahl_TextBox", "2", "LostFocus");
                // OK keeps the ball count and remembers page 4 as the last page shown.
                Gui.Run(() => Knopf(d, "OK").PerformClick());
                Assert.Equal(2, g.Kugelmax);
                Assert.Equal(4, g.BLEDialogSeite);
            }
            finally { Schliessen(t); }
        }

        // ---------------------------------------------------------------- the wall's rules

        class Fest : Random
        {
            public override int Next(int Max) => Max == 8 ? 6 : base.Next(Max);     // Spielvariation 7: impulsive balls
        }

        /// <summary>Wall 43 in KugelRect (20,40,400,400), depth 400 (stones 52 x 28, four rows, top row 17 hits).</summary>
        static void Mauer(Action<BLOCKER_EBENEN, BLEMAUER, BLESTEIN> Pruefen)
        {
            // The form is never shown; only its globals and wall are built.
            Gui.Run(() =>
            {
                var f = new BLOCKER_EBENEN();
                try
                {
                    var g = f.BLEGlobals;
                    g.KugelRect = new Rectangle(20, 40, 400, 400);
                    g.Raumtiefe = new Point(0, 400);
                    f.BLEbenen = new BLOCKER(f.BGlobals, g, f.BLEProcs, f.BLEGrafik, f.BLEDrawObj_MT);
                    var m = new BLEMAUER(f.BGlobals, g, g.KugelRect, g.Raumtiefe, new PointF3D(4, 4, 4), 1f, 43, out int n);
                    BLESTEIN[] Alle = Steine(m, 400);
                    Assert.Equal(n, Alle.Length);
                    // The test receives the top-left stone, by smallest Y and then smallest X.
                    Pruefen(f, m, Alle.OrderBy(s => s.StPos.Y).ThenBy(s => s.StPos.X).First());
                }
                finally { f.Dispose(); }
            });
        }

        /// <summary>
        /// Passed as the second argument of Mauertest and used for the distances in the cases
        /// below.
        /// </summary>
        const int d = 10;

        /// <summary>One ball step against the wall: Stein, the shortened way and the velocity afterwards.</summary>
        static (int Stein, Point3D R, PointF3D v, int Punkte, int EntfSt) Schritt(BLEMAUER m, Point3D Pos, Point3D R, BLESTEIN[] Ueberquert = null)
        {
            // A velocity of (1, 2, 3) makes every mirrored axis visible as a sign flip.
            var v = new PointF3D(1, 2, 3);
            Point3D Gradz = new Point3D(0);
            bool Sk = false;
            int Punkte = 0, EntfSt = 0, Stein = 0, Wand_Alt = 3;
            m.Mauertest(Pos, d, ref R, ref v, ref Gradz, ref Sk, ref Punkte, ref EntfSt, ref Stein, ref Wand_Alt, Ueberquert ?? new BLESTEIN[3]);
            // Wand_Alt starts at 3 and must become 0 exactly when a stone was hit.
            Assert.Equal(Stein != 0 ? 0 : 3, Wand_Alt);
            return (Stein, R, v, Punkte, EntfSt);
        }

        [Fact]
        public void Treffer_kuerzt_den_Weg_und_spiegelt_nach_der_Seite()
        {
            Mauer((f, m, St) =>
            {
                int X = St.StPos.X, Y = St.StPos.Y, Z = St.StPos.Z;
                // Each ball starts d + 4 from the stone with a way of 8 toward it, so contact cuts
                // the way to 4; a corner approach mirrors both axes.
                var Faelle = new[]
                {   // Pos, R, contact way, mirrored X/Y/Z
                    (new Point3D(X + 10, Y - d - 4, d + 1), new Point3D(0, 8, 0), new Point3D(0, 4, 0), "Y"),      // from above
                    (new Point3D(X - d - 4, Y + 5, d + 1), new Point3D(8, 0, 0), new Point3D(4, 0, 0), "X"),       // from the left
                    (new Point3D(X + 10, Y + 5, Z + d + 4), new Point3D(0, 0, -8), new Point3D(0, 0, -4), "Z"),    // from the front
                    (new Point3D(X - d - 4, Y - d - 4, d + 1), new Point3D(8, 8, 0), new Point3D(4, 4, 0), "XY"),  // on the corner
                };
                foreach (var (Pos, R, Weg, Achsen) in Faelle)
                {
                    var e = Schritt(m, Pos, R);
                    Assert.Equal(1, e.Stein);
                    Assert.Equal((Weg.X, Weg.Y, Weg.Z), (e.R.X, e.R.Y, e.R.Z));
                    Assert.Equal((Achsen.Contains("X") ? -1 : 1, Achsen.Contains("Y") ? -2 : 2, Achsen.Contains("Z") ? -3 : 3), ((int)e.v.X, (int)e.v.Y, (int)e.v.Z));
                }
                // 20 px away the way of 8 falls short: no hit, the way stays 8 and v.Y stays 2.
                var Vorbei = Schritt(m, new Point3D(X + 10, Y - d - 20, d + 1), new Point3D(0, 8, 0));
                Assert.Equal((0, 8, 2f), (Vorbei.Stein, Vorbei.R.Y, Vorbei.v.Y));
                // Hits that do not break a stone keep all 24 stones.
                Assert.Equal(24, Steine(m, 400).Length);
            });
        }

        [Fact]
        public void Zerstoerung_nimmt_den_Stein_heraus_zaehlt_Punkte_und_variiert_das_Spiel()
        {
            Mauer((f, m, St) =>
            {
                f.BGlobals.rand = new Fest();
                f.BLEGlobals.Kv_impulsiv = false;
                // All hits but the last leave the stone standing. The breaking step returns minus
                // the hit count as Stein, the hit count as points and one removed stone.
                for (int i = 1; i < St.StTrefferAnz; i++)
                    Assert.False(St.Getroffen());
                var e = Schritt(m, new Point3D(St.StPos.X + 10, St.StPos.Y - d - 4, d + 1), new Point3D(0, 8, 0));
                Assert.Equal((-St.StTrefferAnz, St.StTrefferAnz, 1), (e.Stein, e.Punkte, e.EntfSt));
                Assert.Equal(23, Steine(m, 400).Length);
                Assert.DoesNotContain(St, Steine(m, 400));
                // The removed stone keeps its Next link, and Fest's fixed variation turns
                // Kv_impulsiv on.
                Assert.NotNull(St.Next);
                Assert.True(f.BLEGlobals.Kv_impulsiv);
            });
        }

        [Fact]
        public void Ein_Durchgang_durch_den_Stein_ist_ein_Treffer()
        {
            Mauer((f, m, St) =>
            {
                // Ueberquert remembers the stone the ball is inside. Entering it is one hit,
                // staying inside is no further hit, and a step outside clears the slot.
                var Ueberquert = new BLESTEIN[3];
                var Innen = new Point3D(St.StPos.X + 10, St.StPos.Y + 5, d + 1);
                Assert.Equal(1, Schritt(m, Innen, new Point3D(0), Ueberquert).Stein);
                Assert.Same(St, Ueberquert[0]);
                Assert.Equal(0, Schritt(m, Innen, new Point3D(0), Ueberquert).Stein);
                Schritt(m, new Point3D(St.StPos.X + 10, St.StPos.Y - d - 20, d + 1), new Point3D(0), Ueberquert);
                Assert.Null(Ueberquert[0]);
            });
        }

        [Fact]
        public void Alle_50_Mauern_liegen_im_Kugelrechteck_ueber_dem_unteren_Drittel()
        {
            Gui.Run(() =>
            {
                var f = new BLOCKER_EBENEN();
                try
                {
                    var g = f.BLEGlobals;
                    var KR = new Rectangle(24, 40, 272, 258);
                    var Tiefe = new Point(0, 258);
                    // Checks every size factor with every wall index. i = 175 - 15 x Faktor; for
                    // Faktor 1, i = 160, so Mult.X = max(272 / 160, 1) = 1.7 and the last factor
                    // is max(1.6, 1) = 1.6.
                    for (int Faktor = 1; Faktor <= BLOCKER_GLOBALS.STEINGRFAKTORMAX; Faktor++)
                        for (int Index = 1; Index <= BLOCKER_GLOBALS.STALANZ; Index++)
                        {
                            float i = 175 - Faktor * 15;     // as Blocker.Spielabwandlungen
                            var Mult = new PointF3D(Math.Max(KR.Width / i, 1), Math.Max(KR.Height / i, 1), Math.Max(Tiefe.Y / i, 1));
                            var m = new BLEMAUER(f.BGlobals, g, KR, Tiefe, Mult, Math.Max(i / 100, 1), Index, out int n);
                            BLESTEIN[] Alle = Steine(m, Tiefe.Y);
                            Assert.InRange(n, 1, BLOCKER_GLOBALS.STALANZ);
                            Assert.Equal(n, Alle.Length);
                            foreach (BLESTEIN s in Alle)
                            {
                                Assert.True(KR.Contains(new Rectangle(s.StPos.X, s.StPos.Y, s.StGr.X, s.StGr.Y)), $"{Faktor}/{Index}");
                                // Stone bottoms must stay within MrGrDv / MrGrDs of the
                                // rectangle's height from its top.
                                Assert.True(s.StPos.Y + s.StGr.Y <= KR.Top + KR.Height * BLOCKER_GLOBALS.MrGrDv / BLOCKER_GLOBALS.MrGrDs, $"{Faktor}/{Index}");
                                Assert.Equal((Tiefe.Y, Tiefe.Y - Tiefe.X), (s.StPos.Z, s.StGr.Z));
                                Assert.True(s.StTrefferAnz >= 1 && s.StGr.X > 0 && s.StGr.Y > 0);
                            }
                        }
                }
                finally { f.Dispose(); }
            });
        }
    }
}
