/*
 * Drives the display dialog of a Color LIFE Sound window through its controls and checks that each
 * change reaches the window's CLSGlobals. Every test runs inside Mit_Fenster, which starts a
 * Theater, opens one child window, and afterwards closes everything and drains the recorded dialog
 * texts. Oeffnen opens the dialog through the window's main menu and selects a tab. Eingeben,
 * Setzen and Drücken then act as a user would, all on the shared UI thread through Gui.Run.
 * Assertions read the globals directly, and use Gui.Bis only where the window reacts later, such
 * as a resize or a redraw.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using CLS;
using TheaterPrj;

namespace Theater.Tests
{
    public class DarstellungDialogTests
    {
        /// <summary>
        /// Protected instance members, used to reach OnLostFocus on a text box and ProcessCmdKey on
        /// the form, neither of which is public.
        /// </summary>
        const BindingFlags Geschuetzt = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Base path of the palette file that the save and load test writes below the program
        /// folder; the test appends .PAL itself and deletes that file before and after.
        /// </summary>
        static readonly string Palette = Gui.Datei("Paletten_Grafikliste/darsttest");

        /// <summary>
        /// Finds a control anywhere under the dialog by name, including inside tab pages and group
        /// boxes, and takes the first match; a name with no match throws IndexOutOfRangeException,
        /// so a renamed control fails the test at this point.
        /// </summary>
        static T K<T>(Form d, string Name) where T : Control => (T)d.Controls.Find(Name, true)[0];

        /// <summary>
        /// The finally block runs even when an assertion fails. This matters because Gui runs every
        /// test on one shared UI thread, and a window, dialog or answer handler left behind would
        /// leak into the next test.
        /// </summary>
        static void Mit_Fenster(Action<ALMEZO_THEATER, COLORLIFESOUND> Test)
        {
            var t = Gui.Theater();
            try
            {
                // Index 1 in Gui.Kind's menu order is Color LIFE Sound; the call returns once the
                // new child has a bitmap to draw into.
                var c = Gui.Kind<COLORLIFESOUND>(t, 1);
                // Item 0 of menu 0 is clicked only when Pause is set, so a window whose saved
                // state is already running is left running.
                if (c.BGlobals.Pause) Gui.Klick(c.BGlobals.BasisHauptMenue, 0, 0);    // gespeicherte Pause aufheben
                Test(t, c);
            }
            finally
            {
                // Cleared before closing, so that any dialog raised while the windows close is
                // simply closed and is not answered by a file-dialog handler left by the test.
                Gui.Antwort = null;
                Gui.Run(() =>
                {
                    foreach (Form k in t.MdiChildren) k.Close();
                    t.Close();
                    // ToArray takes a copy first, because disposing a form removes it from
                    // Application.OpenForms while the loop is still enumerating.
                    foreach (Form d in Application.OpenForms.OfType<DARSTELLUNG_DIALOG>().ToArray()) d.Dispose();   // Mono schließt ihn nicht mit dem Fenster
                });
                // Discards the texts of dialogs answered during this test, so the next test's call
                // to Meldungen sees only its own.
                Gui.Meldungen();
            }
        }

        /// <summary>Programm > Darstellung... des Fensters; der Dialog mit der gewählten Seite.</summary>
        static DARSTELLUNG_DIALOG Oeffnen(ALMEZO_THEATER t, COLORLIFESOUND c, int Seite)
        {
            // Item 7 of the first main-menu entry opens the dialog. The dialog shows
            // asynchronously, so the wait uses ?. on the Theater's shared reference, which is
            // still null until the dialog exists.
            Gui.Klick(c.BGlobals.BasisHauptMenue, 0, 7);
            Assert.True(Gui.Bis(() => t.TheaterGlobals.CLS_Darstellung_Dialog?.Visible == true));
            var d = t.TheaterGlobals.CLS_Darstellung_Dialog;
            // Tab indices as the tests use them: 0 graphics, 1 colours, 2 palette, 3 sound
            // graphics.
            Gui.Run(() => K<TabControl>(d, "tabControl1").SelectedIndex = Seite);
            return d;
        }

        /// <summary>
        /// Setting Text alone does not commit a value. The dialog acts when the box loses focus, so
        /// OnLostFocus is invoked by reflection to run the same check-and-store path as leaving the
        /// field. The bounds test relies on this: a rejected entry leaves the globals unchanged and
        /// restores the old text.
        /// </summary>
        static void Eingeben(Form d, string Feld, object Wert) => Gui.Run(() =>
        {
            TextBox tb = K<TextBox>(d, Feld);
            // ToString lets one helper take both numbers and raw strings; the bounds test passes
            // "x" through this path.
            tb.Text = Wert.ToString();
            typeof(Control).GetMethod("OnLostFocus", Geschuetzt).Invoke(tb, new object[] { EventArgs.Empty });
        });

        /// <summary>
        /// Handles radio buttons and check boxes alike; any other control type throws
        /// InvalidCastException on the cast. Setting Checked raises CheckedChanged, which the
        /// dialog handles at once, so callers assert without waiting.
        /// </summary>
        static void Setzen(Form d, string Name, bool An = true) => Gui.Run(() =>
        {
            Control k = d.Controls.Find(Name, true)[0];
            if (k is RadioButton r) r.Checked = An; else ((CheckBox)k).Checked = An;
        });

        /// <summary>
        /// PerformClick raises Click just as a user's click would, including the buttons' close
        /// behaviour for OK and Abbrechen.
        /// </summary>
        static void Drücken(Form d, string Name) => Gui.Run(() => K<Button>(d, Name).PerformClick());

        [Fact]
        public void Oeffnen_ueber_Menue_Strg_D_und_Kontextmenue()
        {
            Mit_Fenster((t, c) =>
            {
                // Confirms the menu item carries Ctrl+D before the key is simulated, so the next
                // step tests the real shortcut path.
                Assert.Equal(Shortcut.CtrlD, Gui.Run(() => c.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[7].Shortcut));
                // Sends a WM_KEYDOWN (0x100) message for D, with Control as the key data, to the
                // form's ProcessCmdKey. Forms route menu shortcuts through this method, so the
                // dialog opens without the menu item being clicked.
                Gui.Run(() => typeof(Form).GetMethod("ProcessCmdKey", Geschuetzt).Invoke(c,
                    new object[] { Message.Create(c.Handle, 0x100, (IntPtr)Keys.D, IntPtr.Zero), Keys.Control | Keys.D }));
                Assert.True(Gui.Bis(() => t.TheaterGlobals.CLS_Darstellung_Dialog?.Visible == true));
                var d = t.TheaterGlobals.CLS_Darstellung_Dialog;
                // The dialog is referenced by the Theater and by the window it serves, and both
                // references must point to the same instance.
                Assert.Same(d, c.Darstellung_Dialog);
                Assert.Same(c, Gui.Run(() => d.Owner));
                // The dialog title ends with the window caption, which shows which child window it
                // is editing.
                Assert.EndsWith(Gui.Run(() => c.Text), Gui.Run(() => d.Text));

                Gui.Klick(c.BGlobals.BasisHauptMenue, 0, 7);      // schon offen: kein zweiter Dialog
                Assert.Single(Gui.Run(() => Application.OpenForms.OfType<DARSTELLUNG_DIALOG>().ToArray()));
                Drücken(d, "OK");
                // OK disposes the dialog and clears both references, so the next open must build a
                // new instance.
                Assert.True(Gui.Bis(() => d.IsDisposed && t.TheaterGlobals.CLS_Darstellung_Dialog == null && c.Darstellung_Dialog == null));

                // Context menu item 11 opens the dialog again. The check that the new reference
                // differs from d proves that a fresh dialog was built rather than the disposed one
                // being reused.
                Gui.Klick(c.BGlobals.BasisKontextMenue, 11);
                Assert.True(Gui.Bis(() => t.TheaterGlobals.CLS_Darstellung_Dialog?.Visible == true && c.Darstellung_Dialog != d));
            });
        }

        [Fact]
        public void Grafikseite_aendert_Zellenform_Zellengroesse_und_Palette()
        {
            Mit_Fenster((t, c) =>
            {
                // The dialog writes straight into this object; the assertions that follow need no
                // wait because Gui.Run returns only after the handler has finished.
                var g = c.CLSGlobals;
                var d = Oeffnen(t, c, 0);
                Setzen(d, "beide_Modi_RadioButton");
                Assert.Equal(204, g.Grafikmodus);
                // das laufende Fenster rechnet seine Fenstergröße neu (linke Hälfte im Modus 204)
                Assert.True(Gui.Bis(() => g.FensterGr.X == (int)Math.Ceiling(g.ClHalbe2 / g.Zellen_d)));
                Setzen(d, "Linienform_RadioButton");
                Assert.Equal(203, g.Grafikmodus);
                Setzen(d, "Zellenform_RadioButton");
                Assert.Equal(202, g.Grafikmodus);

                // Picks an index that differs from the current one, so the scroll change is a real
                // change: 24 when the current index is already 25, otherwise 25.
                int Index = g.Z_d_Einf_Index == 25 ? 24 : 25;
                // The scroll bar value is an index into two parallel tables: Z_D_EINF holds the
                // cell size and EDITANZ_EINF the number shown in the text box.
                Gui.Run(() => K<VScrollBar>(d, "Zellengroesse_ScrollBar").Value = Index);
                Assert.Equal(g.Z_D_EINF[Index], g.Zellen_d);
                Assert.Equal(g.EDITANZ_EINF[Index].ToString(), Gui.Run(() => K<TextBox>(d, "Zellengroesse_TextBox").Text));
                // After the switch back to cell form, the width uses the full client width divided
                // by the new cell size.
                Assert.True(Gui.Bis(() => g.FensterGr.X == (int)Math.Ceiling(c.BGlobals.GDIPlusClientSize.Width / g.Zellen_d)));
                // Typing the displayed value for index 22 must move the scroll bar back to 22, so
                // the text box and the scroll bar stay linked in both directions.
                Eingeben(d, "Zellengroesse_TextBox", g.EDITANZ_EINF[22]);
                Assert.Equal(g.Z_D_EINF[22], g.Zellen_d);
                Assert.Equal(22, Gui.Run(() => K<VScrollBar>(d, "Zellengroesse_ScrollBar").Value));

                // Two different indices guarantee that at least one of them is a change, whatever
                // palette the window started with.
                foreach (int p in new[] { 1, 3 })
                {
                    Gui.Run(() => K<ComboBox>(d, "Paletten_ComboBox").SelectedIndex = p);
                    Assert.Equal(p, g.PalettenListenIndex);
                }
                // List index 3 selects the black-background palette, the same order as the array
                // checked in the cancel test.
                Assert.Same(g.ZPalHgrschwarz, g.ZellenPal);
                Assert.True(Gui.Bis(() => !g.Ausgabezwang));            // neu gezeichnet
            });
        }

        [Fact]
        public void Farbenseite_aendert_Farbmodus_Anzahl_und_Wechsel()
        {
            Mit_Fenster((t, c) =>
            {
                var g = c.CLSGlobals;
                var d = Oeffnen(t, c, 1);
                Setzen(d, "Generation_RadioButton");
                Assert.Equal(404, g.Farbmodus);
                Setzen(d, "Zellenalter_RadioButton");
                Assert.Equal(403, g.Farbmodus);
                Eingeben(d, "Farbanzahl_TextBox", g.Farbanzahl == 12 ? 13 : 12);
                Assert.Equal(Gui.Run(() => K<VScrollBar>(d, "Farbanzahl_ScrollBar").Value), g.Farbanzahl);
                Assert.InRange(g.Farbanzahl, 12, 13);
                int Wechsel = g.Farbwechsel == 5 ? 6 : 5;
                Gui.Run(() => K<VScrollBar>(d, "Farbwechsel_ScrollBar").Value = Wechsel);
                Assert.Equal(Wechsel, g.Farbwechsel);
                Assert.Equal(Wechsel.ToString(), Gui.Run(() => K<TextBox>(d, "Farbwechsel_TextBox").Text));
            });
        }

        [Fact]
        public void Paletteseite_aendert_Schrittweiten_Grundfarben_und_Hintergrund()
        {
            Mit_Fenster((t, c) =>
            {
                var g = c.CLSGlobals;
                var d = Oeffnen(t, c, 2);
                // Picks a red step of 6 or 7 that differs from the current one, so the palette
                // must actually be shaded again.
                int Rot = g.Farbschrw_rot == 7 ? 6 : 7;
                // The expected palette is computed independently by running the window's own
                // Schattierungen on a clone, using the new red step together with the current base
                // colour and the current green and blue steps. Cloning keeps the live palette
                // untouched until the dialog changes it.
                var Erwartet = (System.Drawing.Color[])g.ZPalAnwender.Clone();
                c.CLSProcs.Schattierungen(Erwartet, g.eine_Grundfarbe, Rot, g.Farbschrw_gruen, g.Farbschrw_blau);
                Eingeben(d, "Rot_TextBox", Rot);
                Assert.Equal(Rot, g.Farbschrw_rot);
                Assert.Equal(Erwartet, g.ZPalAnwender);                  // neu schattiert
                // Editing a step switches the list to index 4, the user palette, which is also the
                // palette the cells now draw with.
                Assert.Equal(4, g.PalettenListenIndex);
                Assert.Same(g.ZPalAnwender, g.ZellenPal);

                Drücken(d, "Farbfeld_2");                                // Grundfarbe 2
                Gui.Run(() => K<VScrollBar>(d, "Rot_ScrollBar").Value = 10);
                // The test reads entry 19 of the user palette, sets its red part through the
                // scroll bar, and expects the colour field button to show that same entry.
                Assert.Equal(10, g.ZPalAnwender[19].R);
                Assert.Equal(g.ZPalAnwender[19], Gui.Run(() => K<Button>(d, "Farbfeld_2").BackColor));
                // Selects the background entry, entry 0, as the target of the colour boxes that
                // follow.
                Drücken(d, "Hintergrund_Button");
                Eingeben(d, "Gruen_TextBox", 200);
                Assert.Equal(200, g.ZPalAnwender[0].G);
                // Toggles the check box by negating the stored value, so the test works from
                // either starting state.
                Setzen(d, "fortlaufend_CheckBox", !g.Grundfarben_fortlaufend);
                Assert.Equal(Gui.Run(() => K<CheckBox>(d, "fortlaufend_CheckBox").Checked), g.Grundfarben_fortlaufend);
            });
        }

        [Fact]
        public void Palette_speichern_laden_und_im_Ordner_beim_naechsten_Start()
        {
            // Removes any file left over, so that File.Exists afterwards proves this run wrote it.
            File.Delete(Palette + ".PAL");
            // Declared outside both windows, so the second start can compare against the colour
            // saved by the first.
            System.Drawing.Color Grundfarbe = default;
            try
            {
                Mit_Fenster((t, c) =>
                {
                    var g = c.CLSGlobals;
                    var d = Oeffnen(t, c, 2);
                    Grundfarbe = g.ZPalAnwender[3];
                    // Answers the save dialog with the path without an extension; the assertions
                    // that follow expect the file to appear with .PAL added.
                    Gui.Antwort = f => Gui.DateiWaehlen(f, Palette);
                    Drücken(d, "Pal_Speichern_Button");
                    Assert.True(File.Exists(Palette + ".PAL"));
                    Assert.EndsWith("darsttest.PAL", Gui.Run(() => d.Palette_Label.Text));

                    Drücken(d, "Farbfeld_1");
                    // Changes the blue part of base colour 1 to a value that differs from the
                    // saved one, so loading has something to restore.
                    Eingeben(d, "Blau_TextBox", Grundfarbe.B == 1 ? 2 : 1);
                    Assert.NotEqual(Grundfarbe, g.ZPalAnwender[3]);
                    // Opening needs the full file name including .PAL.
                    Gui.Antwort = f => Gui.DateiWaehlen(f, Palette + ".PAL");
                    Drücken(d, "Pal_Laden_Button");
                    // Compared by ToArgb because Color equality also compares how a colour was
                    // created, while ToArgb compares only the channel values.
                    Assert.Equal(Grundfarbe.ToArgb(), g.ZPalAnwender[3].ToArgb());
                    Assert.Equal(Grundfarbe.ToArgb(), Gui.Run(() => K<Button>(d, "Farbfeld_1").BackColor.ToArgb()));
                    Assert.Equal(4, g.PalettenListenIndex);
                });
                // A second Mit_Fenster starts a new Theater, so the palette list is built again
                // from the folder.
                Mit_Fenster((t, c) =>
                {
                    var g = c.CLSGlobals;
                    var d = Oeffnen(t, c, 0);
                    // The combo box lists nine built-in palettes before the files from the folder,
                    // so combo index i maps to folder palette i - 9; for example, a saved file at
                    // position 9 is folder palette 0.
                    int i = Gui.Run(() => K<ComboBox>(d, "Paletten_ComboBox").Items.IndexOf("darsttest"));
                    Assert.True(i >= 9);
                    Assert.Equal(Grundfarbe.ToArgb(), g.ZPal_Palettenordner[i - 9][3].ToArgb());
                    // die Testversion bietet nur die Standardpaletten an
                    int Alt = g.PalettenListenIndex;
                    Gui.Run(() => K<ComboBox>(d, "Paletten_ComboBox").SelectedIndex = i);
                    // The selection is refused: both the stored index and the combo box return to
                    // the previous value.
                    Assert.Equal(Alt, g.PalettenListenIndex);
                    Assert.Equal(Alt, Gui.Run(() => K<ComboBox>(d, "Paletten_ComboBox").SelectedIndex));
                });
            }
            finally { File.Delete(Palette + ".PAL"); }
        }

        [Fact]
        public void Klanggrafik_zeigt_die_Positionen_waehrend_der_Klangausgabe()
        {
            Mit_Fenster((t, c) =>
            {
                var d = Oeffnen(t, c, 3);
                // The six labels, in the same order as the values they are compared with below:
                // sound X, Y, Z, then listener X, Y, Z.
                Label[] Anzeige = { d.Sounds_X_Label, d.Sounds_Y_Label, d.Sounds_Z_Label, d.Zuhörer_X_Label, d.Zuhörer_Y_Label, d.Zuhörer_Z_Label };
                // Cleared first, so that text left over from earlier can never satisfy the
                // comparison.
                Gui.Run(() => { foreach (Label l in Anzeige) l.Text = ""; });
                Setzen(d, "Sound_Bewegung_CheckBox", !c.CLSGlobals.Sound_Bewegung);
                Assert.Equal(Gui.Run(() => K<CheckBox>(d, "Sound_Bewegung_CheckBox").Checked), c.CLSGlobals.Sound_Bewegung);
                // Clicked only while DS_Art is 0, so sound output that is already running is not
                // clicked again.
                if (c.CLSGlobals.DS_Art == 0) Gui.Klick(c.BGlobals.BasisHauptMenue, 0, 3);     // Klangausgabe
                Assert.True(Gui.Bis(() =>
                {
                    var s = c.CLifeS.SoundPos; var z = c.CLifeS.ZuhoererPos;
                    // Compares the labels with Convert.ToString of the current positions, and
                    // retries until one refresh of the labels matches the positions read in the
                    // same pass.
                    return c.CLSGlobals.DS_Art != 0 && Anzeige.Select(l => l.Text).SequenceEqual(
                        new object[] { s.X, s.Y, s.Z, z.X, z.Y, z.Z }.Select(Convert.ToString));
                }));
            });
        }

        [Fact]
        public void OK_behaelt_Abbrechen_stellt_wieder_her()
        {
            Mit_Fenster((t, c) =>
            {
                var g = c.CLSGlobals;
                var d = Oeffnen(t, c, 0);
                Setzen(d, "Linienform_RadioButton");
                // OK keeps the change and closes the dialog; the next instance starts from the
                // kept mode 203.
                Drücken(d, "OK");
                Assert.True(Gui.Bis(() => d.IsDisposed));
                Assert.Equal(203, g.Grafikmodus);

                // Snapshot taken after OK, so Abbrechen must restore exactly these values.
                int Palette = g.PalettenListenIndex, Farbmodus = g.Farbmodus, Rot = g.Farbschrw_rot;
                var Anwender = (System.Drawing.Color[])g.ZPalAnwender.Clone();
                d = Oeffnen(t, c, 0);
                Setzen(d, "beide_Modi_RadioButton");
                // Each change picks a value other than the current one, so a real restore is
                // needed on every tab.
                Gui.Run(() => K<ComboBox>(d, "Paletten_ComboBox").SelectedIndex = Palette == 2 ? 1 : 2);
                Gui.Run(() => K<TabControl>(d, "tabControl1").SelectedIndex = 1);
                Setzen(d, Farbmodus == 403 ? "Generation_RadioButton" : "Zellenalter_RadioButton");
                Gui.Run(() => K<TabControl>(d, "tabControl1").SelectedIndex = 2);
                Eingeben(d, "Rot_TextBox", Rot == 7 ? 6 : 7);
                Drücken(d, "Abbrechen");
                Assert.True(Gui.Bis(() => d.IsDisposed));
                // Grafik mode, palette, colour mode and red step are all restored by Abbrechen,
                // across three tabs.
                Assert.Equal(new object[] { 203, Palette, Farbmodus, Rot }, new object[] { g.Grafikmodus, g.PalettenListenIndex, g.Farbmodus, g.Farbschrw_rot });
                Assert.Equal(Anwender, g.ZPalAnwender);
                // The nine palettes in list order: indexing by the saved list index gives the
                // array the cells must be drawing with again.
                Assert.Same(new[] { g.ZPalHgrweiss, g.ZPalHgrgruen, g.ZPalHgrhellgrau, g.ZPalHgrschwarz, g.ZPalAnwender, g.ZSPal1, g.ZSPal2, g.ZSPal3, g.ZSPal4 }[Palette], g.ZellenPal);
            });
        }

        [Fact]
        public void Sprachwechsel_beschriftet_den_Dialog_neu()
        {
            Mit_Fenster((t, c) =>
            {
                var d = Oeffnen(t, c, 0);
                // Languages are numbered from 1 and the menu items from 0, hence Neu - 1; the test
                // picks 5 or 6, whichever differs from the current language.
                int Sprache = c.BGlobals.User_Language, Neu = Sprache == 6 ? 5 : 6;
                var Texte = new DARSTELLUNG_DIALOG_TEXTE();
                try
                {
                    Gui.Klick(c.BGlobals.BasisHauptMenue, 2, 0, Neu - 1);
                    // Waits on one tab caption, because the dialog is relabelled after the menu
                    // click, then checks the rest in a single UI call.
                    Assert.True(Gui.Bis(() => K<TabControl>(d, "tabControl1").TabPages[1].Text == Texte.Dialogtexte[Neu - 1, 2]));
                    Gui.Run(() =>
                    {
                        Assert.Equal(Texte.Basistexte[Neu - 1, 1, 0], K<Button>(d, "Abbrechen").Text);
                        Assert.Equal(Texte.GrafikDlg_Texte[Neu - 1, 1, 0], K<RadioButton>(d, "Zellenform_RadioButton").Text);
                        Assert.Equal(Texte.GrafikDlg_Texte[Neu - 1, 11, 0], K<ComboBox>(d, "Paletten_ComboBox").Items[0]);
                        Assert.StartsWith(Texte.Dialogtexte[Neu - 1, 0], d.Text);
                    });
                }
                finally { Gui.Klick(c.BGlobals.BasisHauptMenue, 2, 0, Sprache - 1); }
            });
        }

        [Fact]
        public void Zweites_Fenster_uebernimmt_den_Dialog()
        {
            Mit_Fenster((t, c) =>
            {
                var d = Oeffnen(t, c, 0);
                // Opening a second window hands the one shared dialog over to it: the owner, the
                // globals and the title all follow the active window.
                var c2 = Gui.Kind<COLORLIFESOUND>(t, 1);
                Assert.True(Gui.Bis(() => d.CLSGlobals == c2.CLSGlobals && d.Owner == c2 && d.Visible && d.Text.EndsWith(c2.Text)));
                Assert.Same(d, t.TheaterGlobals.CLS_Darstellung_Dialog);
                // Modus2 differs from c2's current mode, so setting it through the dialog must
                // change only c2, and c keeps Modus1.
                int Modus1 = c.CLSGlobals.Grafikmodus, Modus2 = c2.CLSGlobals.Grafikmodus == 204 ? 203 : 204;
                Setzen(d, Modus2 == 204 ? "beide_Modi_RadioButton" : "Linienform_RadioButton");
                Assert.Equal(Modus2, c2.CLSGlobals.Grafikmodus);
                Assert.Equal(Modus1, c.CLSGlobals.Grafikmodus);

                // Closing c2 gives the same dialog back to c, without disposing it.
                Gui.Run(() => c2.Close());
                Assert.True(Gui.Bis(() => d.CLSGlobals == c.CLSGlobals && d.Owner == c && !d.IsDisposed && d.Visible));
                Assert.Same(d, t.TheaterGlobals.CLS_Darstellung_Dialog);
            });
        }

        [Fact]
        public void Werte_ausserhalb_der_Grenzen_werden_abgewiesen()
        {
            Mit_Fenster((t, c) =>
            {
                var g = c.CLSGlobals;
                var d = Oeffnen(t, c, 0);
                float Zd = g.Zellen_d;
                string Anzeige = Gui.Run(() => K<TextBox>(d, "Zellengroesse_TextBox").Text);
                // One value just above the maximum and one that is not a number; both must leave
                // the stored size and the displayed text unchanged.
                foreach (object Falsch in new object[] { g.Z_d_EditMax + 1, "x" })
                {
                    Eingeben(d, "Zellengroesse_TextBox", Falsch);
                    Assert.Equal(Zd, g.Zellen_d);
                    Assert.Equal(Anzeige, Gui.Run(() => K<TextBox>(d, "Zellengroesse_TextBox").Text));
                }
                Assert.False(Gui.Run(() => K<CheckBox>(d, "dezimal_CheckBox").Enabled));     // Testversion

                Gui.Run(() => K<TabControl>(d, "tabControl1").SelectedIndex = 1);
                int Anzahl = g.Farbanzahl, Wechsel = g.Farbwechsel;
                Eingeben(d, "Farbanzahl_TextBox", 257);
                Eingeben(d, "Farbwechsel_TextBox", 0);
                // Out-of-range colour count and colour change are both rejected and leave the
                // stored values as they were.
                Assert.Equal(new[] { Anzahl, Wechsel }, new[] { g.Farbanzahl, g.Farbwechsel });
                Assert.Equal(Anzahl.ToString(), Gui.Run(() => K<TextBox>(d, "Farbanzahl_TextBox").Text));
                Assert.False(Gui.Run(() => K<CheckBox>(d, "wahre_Farben_CheckBox").Enabled));

                Gui.Run(() => K<TabControl>(d, "tabControl1").SelectedIndex = 2);
                int Rot = g.Farbschrw_rot;
                Eingeben(d, "Rot_TextBox", 18);                          // Schrittweite -17..17
                Assert.Equal(Rot, g.Farbschrw_rot);
                Drücken(d, "Hintergrund_Button");
                // The background entry is read after the Hintergrund button, so the rejected red
                // part is checked against entry 0.
                var Hintergrund = g.ZPalAnwender[0];
                Eingeben(d, "Rot_TextBox", 256);                         // Farbanteil 0..255
                Assert.Equal(Hintergrund, g.ZPalAnwender[0]);
                Assert.Equal(Hintergrund.R.ToString(), Gui.Run(() => K<TextBox>(d, "Rot_TextBox").Text));
                Assert.False(Gui.Run(() => K<CheckBox>(d, "Farbendialog_CheckBox").Enabled));
                Assert.False(Gui.Run(() => K<CheckBox>(d, "Klanggrafik_CheckBox").Enabled));
            });
        }
    }
}
