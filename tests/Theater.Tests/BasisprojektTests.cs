/*
 * Drives the BASISPROJEKT window from xUnit. Each test gets a shown form from Starten, which by
 * default deletes the init file so the form starts from its built-in settings. The test then works
 * menus and dialogs through Gui helpers, and calls Control's protected key and wheel handlers by
 * reflection. Dialogs are answered by a lambda stored in Gui.Antwort. Every test closes its form
 * in a finally block. The init file path and a temp folder for image files are static and shared
 * by all tests.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using zenraTra;

namespace Theater.Tests
{
    public class BasisprojektTests
    {
        /// <summary>
        /// The form writes this file when it closes and reads it when it starts; the persistence
        /// test checks both directions.
        /// </summary>
        static readonly string Initdatei = Gui.Datei("Init_Daten/Init_Daten.bin");
        // a folder of its own: the file dialogs list the folder they open in
        static readonly string Ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Basisprojekt_Tests")).FullName;

        /// <summary>
        /// With Neu false the init file from the previous close is kept, so the new form starts
        /// with those settings.
        /// </summary>
        internal static BASISPROJEKT Starten(bool Neu = true)
        {
            if (Neu)
                File.Delete(Initdatei);
            Gui.Frei();
            // Clears any dialog handler a previous test left behind.
            Gui.Antwort = null;
            BASISPROJEKT f = Gui.Run(() => { var x = new BASISPROJEKT(); x.Show(); return x; });
            // The start counts as finished only once both the drawing bitmap and the status bar
            // exist; otherwise the test fails here.
            Assert.True(Gui.Bis(() => f.BGlobals.BasisBitmap != null && f.BGlobals.StBar != null));
            // Messages produced during start-up are fetched here and discarded.
            Gui.Meldungen();
            return f;
        }

        static void Schliessen(Form f)
        {
            Gui.Run(() => f.Close());
            Gui.Meldungen();
        }

        /// <summary>
        /// Samples every second pixel in the top-left quarter of the bitmap and counts any non-zero
        /// ARGB value as drawn, with up to 3000 passed as the wait. For an 800 x 600 bitmap that is
        /// 200 x 150 = 30000 samples. Color.Empty has ARGB 0, so a bitmap cleared with it reads as
        /// not drawn until something is painted again.
        /// </summary>
        static bool Zeichnet(BASISPROJEKT f)
        {
            return Gui.Bis(() =>
            {
                Bitmap b = f.BGlobals.BasisBitmap;
                for (int x = 0; x < b.Width / 2; x += 2)
                    for (int y = 0; y < b.Height / 2; y += 2)
                        if (b.GetPixel(x, y).ToArgb() != 0) return true;
                return false;
            }, 3000);
        }

        [Fact]
        public void Start_zeichnet_in_der_Demoschleife()
        {
            BASISPROJEKT f = Starten();
            try
            {
                Assert.True(Zeichnet(f));
                // Starting also leaves the exceptions log file beside the program.
                Assert.True(File.Exists(Gui.Datei("MDIFormen_Exceptions.txt")));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Pause_ueber_F3_Kontextmenue_und_Pausetaste()
        {
            BASISPROJEKT f = Starten();
            try
            {
                // Main menu column 0, entry 0 is the pause toggle; clicking it checks the entry,
                // sets Pause and carries F3 as its shortcut.
                Gui.Klick(f.BGlobals.BasisHauptMenue, 0, 0);
                Assert.True(Gui.Bis(() => f.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].Checked));
                Assert.True(f.BGlobals.Pause);
                Assert.Equal(Shortcut.F3, Gui.Run(() => f.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].Shortcut));
                // With the pause on, the cleared bitmap must stay blank through the 300 ms wait
                // and the whole sampling window.
                Gui.Run(() => f.BGlobals.BitmapGrafik.Clear(Color.Empty));
                Gui.Warten(300);
                Assert.False(Zeichnet(f));

                // Context menu entry 0 toggles the same pause; unchecking it lets the loop draw
                // again.
                Gui.Klick(f.BGlobals.BasisKontextMenue, 0);
                Assert.True(Gui.Bis(() => !f.BGlobals.BasisKontextMenue.MenuItems[0].Checked));
                Assert.True(Zeichnet(f));

                // OnKeyDown is protected, so it is reached by reflection; the Pause key switches
                // the pause back on.
                Gui.Run(() => typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(f, new object[] { new KeyEventArgs(Keys.Pause) }));
                Assert.True(f.BGlobals.Pause);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Dialogdaten_OK_uebernimmt_Abbrechen_nicht_und_falscher_Wert_wird_abgewiesen()
        {
            BASISPROJEKT f = Starten();
            try
            {
                // The first OK with 99 must be refused: the dialog stays visible and the field
                // shows 50 again. If the dialog had closed, the handler returns early and the
                // later check for 7 fails. The second pass sets 7 and unchecks the second check
                // box, which the asserts below tie to the status bar display.
                Gui.Antwort = d =>
                {
                    var Kombis = Gui.Alle(d).OfType<ComboBox>().ToArray();
                    Kombis[0].SelectedIndex = (int)Quality.High;
                    TextBox Max = Gui.Alle(d).OfType<TextBox>().First();
                    Max.Text = "99";
                    Gui.Alle(d).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    if (!d.Visible)
                        return true;
                    Assert.Equal("50", Max.Text);      // refused, the old value is back
                    Max.Text = "7";
                    Gui.Alle(d).OfType<CheckBox>().ElementAt(1).Checked = false;
                    Gui.Alle(d).OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    return true;
                };
                Gui.Klick(f.BGlobals.BasisHauptMenue, 1, 0);
                Assert.Equal((int)Quality.High, f.BGlobals.GrafikQualitaet);
                Assert.Equal(7, f.BGlobals.EreignisAbfrageMax);
                Assert.False(f.BGlobals.StBarAnzeige);
                // Choosing High quality also switches the GDI+ graphics to anti-aliased smoothing.
                Assert.Equal(System.Drawing.Drawing2D.SmoothingMode.AntiAlias, Gui.Run(() => f.BGlobals.GDIPlus.SmoothingMode));

                // Context menu entry 2 opens the same dialog; Low is chosen and then cancelled, so
                // quality must still be High.
                Gui.Antwort = d =>
                {
                    Gui.Alle(d).OfType<ComboBox>().First().SelectedIndex = (int)Quality.Low;
                    Gui.Alle(d).OfType<Button>().First(b => b.Text == "Abbrechen").PerformClick();
                    return true;
                };
                Gui.Klick(f.BGlobals.BasisKontextMenue, 2);
                Assert.Equal((int)Quality.High, f.BGlobals.GrafikQualitaet);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Init_Datei_wird_beim_Schliessen_geschrieben_und_beim_Start_gelesen()
        {
            BASISPROJEKT f = Starten();
            // Toggles the status bar off; on close the init file must then be exactly 100 bytes.
            Gui.Klick(f.BGlobals.BasisHauptMenue, 1, (int)Basismenues.Statusbaranz);
            Assert.False(Gui.Run(() => f.BGlobals.StBar.Visible));
            Schliessen(f);
            Assert.Equal(100, new FileInfo(Initdatei).Length);

            // Keeps the file, so the status bar setting and its unchecked menu entry (column 1,
            // entry 5) come back, and a second click turns it on again.
            f = Starten(false);
            try
            {
                Assert.False(f.BGlobals.StBarAnzeige);
                Assert.False(Gui.Run(() => f.BGlobals.BasisHauptMenue.MenuItems[1].MenuItems[5].Checked));
                Gui.Klick(f.BGlobals.BasisHauptMenue, 1, (int)Basismenues.Statusbaranz);
                Assert.True(f.BGlobals.StBarAnzeige);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Speichern_schreibt_png_und_bmp()
        {
            BASISPROJEKT f = Starten();
            try
            {
                // The file is deleted first, so Image.FromFile only succeeds if the save wrote it.
                // The format follows the extension, and the size equals the client size.
                foreach (string Endung in new[] { "png", "bmp" })
                {
                    string Pfad = Path.Combine(Ordner, "basis_test." + Endung);
                    File.Delete(Pfad);
                    Gui.Antwort = d => Gui.DateiWaehlen(d, Pfad);
                    Gui.Klick(f.BGlobals.BasisHauptMenue, 1, (int)Basismenues.Speichern);
                    using (Image b = Image.FromFile(Pfad))
                    {
                        Assert.Equal(f.BGlobals.GDIPlusClientSize, b.Size);
                        Assert.Equal(Endung == "png" ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Bmp, b.RawFormat);
                    }
                }
                // Saving leaves the form paused.
                Assert.True(f.BGlobals.Pause);
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Bild_oeffnen_mit_Rollbalken_Tasten_Rad_und_GIF()
        {
            // The image is larger than the client area, so both scroll bars appear. The horizontal
            // maximum is 1500 minus the client width; with a client width of 800 it is 700.
            string Gross = Path.Combine(Ordner, "gross.png");
            using (var b = new Bitmap(1500, 1100))
                b.Save(Gross, System.Drawing.Imaging.ImageFormat.Png);
            // Text content under an image extension must raise message MessageBoxTexte[0, 0] and
            // turn image display off.
            string Kein = Path.Combine(Ordner, "keinbild.png");
            File.WriteAllText(Kein, "kein Bild");
            string Gif = Path.Combine(Ordner, "anim.gif");
            // A small GIF is written from embedded bytes; once it is opened, the displayed bitmap
            // must be animatable.
            File.WriteAllBytes(Gif, Convert.FromBase64String(
                "R0lGODlhAgACAPAAAP8AAAAAACH/C05FVFNDQVBFMi4wAwEAAAAh+QQECgAAACwAAAAAAgACAAACAoRRACH5BAQKAAAALAAAAAACAAIAgAAA/wAAAAIChFEAOw=="));
            BASISPROJEKT f = Starten();
            try
            {
                Gui.Antwort = d => Gui.DateiWaehlen(d, Gross);
                Gui.Klick(f.BGlobals.BasisHauptMenue, 1, (int)Basismenues.OeffnenBild);
                Assert.True(f.BGlobals.Image_Anzeige);
                Assert.True(Gui.Run(() => f.BGlobals.VSProps.Visible && f.BGlobals.HSProps.Visible));
                Assert.Equal(1500 - f.BGlobals.GDIPlusClientSize.Width, Gui.Run(() => f.BGlobals.HSProps.Maximum));

                var Taste = typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // End scrolls the vertical bar down from 0, Home returns it to 0, and one wheel
                // notch (delta 120) then sets the value to 120.
                Gui.Run(() => Taste.Invoke(f, new object[] { new KeyEventArgs(Keys.End) }));
                Assert.True(Gui.Run(() => f.BGlobals.VSProps.Value) > 0);
                Gui.Run(() => Taste.Invoke(f, new object[] { new KeyEventArgs(Keys.Home) }));
                Assert.Equal(0, Gui.Run(() => f.BGlobals.VSProps.Value));
                var Rad = typeof(Control).GetMethod("OnMouseWheel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Gui.Run(() => Rad.Invoke(f, new object[] { new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120) }));
                Assert.Equal(120, Gui.Run(() => f.BGlobals.VSProps.Value));

                Gui.Antwort = d => Gui.DateiWaehlen(d, Kein);
                Gui.Klick(f.BGlobals.BasisHauptMenue, 1, (int)Basismenues.OeffnenBild);
                Assert.Contains(Gui.Meldungen(), m => m.Contains(BASIS_TEXTE.MessageBoxTexte[0, 0]));
                Assert.False(f.BGlobals.Image_Anzeige);

                Gui.Antwort = d => Gui.DateiWaehlen(d, Gif);
                Gui.Klick(f.BGlobals.BasisHauptMenue, 1, (int)Basismenues.OeffnenBild);
                Assert.True(f.BGlobals.Image_Anzeige);
                Assert.True(ImageAnimator.CanAnimate(f.BGlobals.BasisBitmap));
            }
            finally { Schliessen(f); }
        }

        [Fact]
        public void Sprache_Hilfetextsprache_und_Ueber()
        {
            BASISPROJEKT f = Starten();
            try
            {
                // Column 2, entry 0, sub-entry 1 selects English. User_Language becomes 2, and
                // texts come from row 1 of the text tables, so the row is the language minus one.
                // The title gets the prefix "0. ".
                Gui.Klick(f.BGlobals.BasisHauptMenue, 2, 0, 1);     // English
                Assert.Equal(2, f.BGlobals.User_Language);
                Assert.Equal("0. " + BASIS_TEXTE.BasisTexte[1, 0], Gui.Run(() => f.Text));
                Assert.Equal(BASIS_MENUE_TEXTE.HauptMenueTexte[1, 1, 0], Gui.Run(() => f.BGlobals.BasisHauptMenue.MenuItems[1].Text));
                Assert.Equal(BASIS_TEXTE.BasisTexte[1, 2], Gui.Run(() => f.BGlobals.StBar.Panels[0].Text));

                // Sub-entry index Andere - 1 sets Help_Language to Andere and checks the seventh
                // entry (index 6).
                Gui.Klick(f.BGlobals.BasisHauptMenue, 2, 0, 6, (int)HelpSprachen.Andere - 1);
                Assert.Equal((int)HelpSprachen.Andere, f.BGlobals.Help_Language);
                Assert.True(Gui.Run(() => f.BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[0].MenuItems[6].MenuItems[6].Checked));

                string Text = null;
                // The handler only captures the About text and returns false.
                Gui.Antwort = d => { if (d is UEBERDIALOG u) Text = u.Ueber_TextBox.Text; return false; };
                Gui.Klick(f.BGlobals.BasisHauptMenue, 2, (int)Hilfemenues.Ueber);
                Assert.StartsWith(BASIS_TEXTE.BasisTexte[1, 1], Text);
                Assert.Contains("zenraTra, Version=", Text);
            }
            finally
            {
                // Both languages go back to 1 before the form closes and writes its settings.
                Gui.Run(() => f.BGlobals.User_Language = f.BGlobals.Help_Language = 1);
                Schliessen(f);
            }
        }

        [Fact]
        public void Sensoren_nur_mit_Einstellung()
        {
            BASISPROJEKT f = Starten();
            try
            {
                // Without the environment variables both sensor inits fail. BASIS_ACCELEROMETER
                // takes comma-separated x,y,z values, and the second one becomes Beschleunigung.Y.
                Assert.False(f.BSSensor_Init());
                Assert.False(f.Lichtsensor_Init());
                Environment.SetEnvironmentVariable("BASIS_ACCELEROMETER", "0.5,-0.25,-1");
                Environment.SetEnvironmentVariable("BASIS_LIGHT", "350");
                Assert.True(f.BSSensor_Init());
                Assert.True(f.Lichtsensor_Init());
                Assert.True(Gui.Bis(() => f.Neue_Beschleunigung && f.Neue_Lichtstaerke));
                Assert.Equal(-0.25f, f.Beschleunigung.Y);
                Assert.Equal(350f, f.Lichtstaerke);
                f.BSSensor_Exit();
                f.Lichtsensor_Exit();
            }
            finally
            {
                // The variables are cleared so later tests start without sensors.
                Environment.SetEnvironmentVariable("BASIS_ACCELEROMETER", null);
                Environment.SetEnvironmentVariable("BASIS_LIGHT", null);
                Schliessen(f);
            }
        }
    }
}
