/*
 * Holds the state shared by one Color LIFE Sound window: size tables, flow flags, rule texts,
 * palettes and sound settings. The constructor fills the 25 rule slots, writes background and base
 * colours into nine 259-entry palettes, shades the self-defined palette and selects palette 0.
 * Field initialisers set the start state, for example Gr_Init 0xFFFF, which makes the first CLifeS
 * step run Grafik_Init. Four properties have side effects on write: three update menu check marks,
 * and PalettenListenIndex picks the active palette and forces a redraw.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using zenraTra;

namespace CLS
{
    /// <summary>
    /// Globale Daten eines Color LIFE Sound-Fensters: Einstellungen (im Init-Datenfile, in den
    /// .RR-, .Gen-, .Klg- und .PAL-Dateien), Ablaufzustand, Paletten und Größentabellen.
    /// GenNull, AktGen und DS_Art halten die Menühaken (Hauptmenü 2/3/4, Kontextmenü 6/7/8),
    /// PalettenListenIndex die ZellenPal in Schritt.
    /// </summary>
    [CLSCompliant(true)]
    public class CLIFES_GLOBALS : CLIFES_TEXTE
    {
        #region Konstanten und Tabellen
        /// <summary>
        /// Entry 0 is the background, base colours sit at 3 + 16k for k from 0 to 15, and the last
        /// base colour at 243 plus 16 ends exactly at 259.
        /// </summary>
        public const int PALETTENGROESSE = 259;

        /// <summary>Zellendurchmesser (1/11 ... 1/2 Pixel, 1 ... 30 Pixel) mit ZPGr und Editieranzeige.</summary>
        public readonly float[] Z_D_EINF = { 1f / 11, 0.1f, 1f / 9, 0.125f, 1f / 7, 1f / 6, 0.2f, 0.25f, 1f / 3, 0.5f,
            1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30 };
        /// <summary>
        /// Parallel to Z_D_EINF with 40 entries each: positive values equal the diameter, and -n
        /// stands for a diameter of 1/n. Index 19 holds 10, matching the default Z_d_Einf_Index and
        /// Zellen_d.
        /// </summary>
        public readonly int[] ZPGR_EINF = { -11, -10, -9, -8, -7, -6, -5, -4, -3, -2,
            1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30 };
        /// <summary>
        /// Displayed values round the fractions to two decimals, so 1/11 shows as 0.09 and 1/8 as
        /// 0.13.
        /// </summary>
        public readonly float[] EDITANZ_EINF = { 0.09f, 0.1f, 0.11f, 0.13f, 0.14f, 0.17f, 0.2f, 0.25f, 0.33f, 0.5f,
            1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30 };

        /// <summary>Dezimale Zellendurchmesser; [0..7] = 1/10 ... 1/3 (AUSGABE.Fiktives_Matrixfeld).</summary>
        public readonly float[] Z_D_DEZI = { 0.1f, 1f / 9, 0.125f, 1f / 7, 1f / 6, 0.2f, 0.25f, 1f / 3, 0.4f, 0.5f,
            0.6f, 0.7f, 0.8f, 0.9f, 1f, 1.1f, 1.2f, 1.3f, 1.4f, 1.5f, 1.6f, 1.7f, 1.8f, 1.9f,
            2f, 2.1f, 2.2f, 2.3f, 2.4f, 2.5f, 2.6f, 2.7f, 2.8f, 2.9f, 3f, 3.2f, 3.4f, 3.5f, 3.6f, 3.8f,
            4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30 };
        /// <summary>
        /// Same 67 positions as Z_D_DEZI. Diameters 0.6 to 1.9 map to 1, 2 to 2.9 map to 2, 3 to
        /// 3.8 map to 3, and both 0.4 and 0.5 map to -2. Index 46 holds 10, matching the default
        /// Z_d_Dezi_Index.
        /// </summary>
        public readonly int[] ZPGR_DEZI = { -10, -9, -8, -7, -6, -5, -4, -3, -2, -2,
            1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1,
            2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 3,
            4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30 };
        /// <summary>
        /// Display values for the decimal table, also 67 entries in the same order.
        /// </summary>
        public readonly float[] EDITANZ_DEZI = { 0.1f, 0.11f, 0.13f, 0.14f, 0.17f, 0.2f, 0.25f, 0.33f, 0.4f, 0.5f,
            0.6f, 0.7f, 0.8f, 0.9f, 1f, 1.1f, 1.2f, 1.3f, 1.4f, 1.5f, 1.6f, 1.7f, 1.8f, 1.9f,
            2f, 2.1f, 2.2f, 2.3f, 2.4f, 2.5f, 2.6f, 2.7f, 2.8f, 2.9f, 3f, 3.2f, 3.4f, 3.5f, 3.6f, 3.8f,
            4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30 };

        /// <summary>Klangtakt (Warteschleifen-Maß) je 100 Schritte des Takt-Schiebers 0 ... 1000.</summary>
        public readonly int[] TAKTVAR_TABELLE = { 0, 2, 5, 10, 20, 50, 100, 200, 500, 1000, 2000 };
        /// <summary>DirectSound-Lautstärke (1/100 dB) je 10 Schritte des Lautstärke-Schiebers 0 ... -100.</summary>
        public readonly int[] LAUTSTAERKE_TABELLE = { 0, -100, -200, -400, -600, -900, -1200, -1600, -2200, -3200, -10000 };
        /// <summary>Backbuffer je Sounddatei (24 Sounds).</summary>
        public readonly int[] CLSBACKBUFFERANZ = { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
        #endregion

        #region Programm
        public COLORLIFESOUND ColorLIFESound;
        public DIRECTSOUND DSound;
        public StatusBar CLifeS_StBar;
        public System.Timers.Timer BlinkerTimer;
        /// <summary>
        /// Evaluated when the object is created, from the running application's startup folder.
        /// </summary>
        public string ProgOrdnerpfad = Application.StartupPath;
        public string CLS_Daten_FilenamePath;
        public bool Prog_Init;
        public bool Blinker;
        public int Tonsignal;
        public float MinStatustextPixel;
        public int AblaufDialogSeite;
        public bool Ablaufdialog_Init;
        #endregion

        #region Ablauf
        /// <summary>
        /// Selects the phase of the next CLifeS step: 4 input, 2 drawing, 1 and 3 row computation
        /// still in progress.
        /// </summary>
        public int Aktion = 1;
        /// <summary>
        /// HzGenNull requests the generation-0 reset that CLifeS performs at the start of its next
        /// step.
        /// </summary>
        public bool konstant, alternierend, ausgestorben, Ende, HzGenNull;
        public int Generation;
        public long ZellenAnz;
        /// <summary>
        /// True at start so the first step draws everything; window resizing, matrix transfer and
        /// palette selection set it again.
        /// </summary>
        public bool Ausgabezwang = true;
        /// <summary>
        /// All bits set, so the first CLifeS step runs Grafik_Init; bit 16 on its own (0x10) does
        /// not trigger it.
        /// </summary>
        public int Gr_Init = 0xFFFF;
        /// <summary>
        /// Minimum milliseconds between the starts of consecutive generations, compared against
        /// Environment.TickCount differences.
        /// </summary>
        public int Mindestzeit = 1;
        public int Schrittweite = 1;
        /// <summary>
        /// Matrix cell shown at the top left of the view; CLIFES keeps both coordinates at 3 or
        /// more.
        /// </summary>
        public Point MatrAusgNp = new Point(3, 3);
        /// <summary>
        /// Visible cells across and down, partly visible ones included.
        /// </summary>
        public Point FensterGr;
        public Point MausZellenPos;
        public Point CursorPos;
        public bool LMTaste;
        public int SpfGrmin;
        public int ClHalbe2;
        #endregion

        #region Rechenregeln und Gestalten
        /// <summary>
        /// 25 rule texts, each with capacity 102; RRIndex picks the current one, and a design
        /// restart overwrites that slot with Gen_0_RR.
        /// </summary>
        public StringBuilder[] RRAdr = new StringBuilder[25];
        public int RRIndex;
        public int RRLeben = 12, RRNeue = 8;
        public StringBuilder RRDateiname = new StringBuilder(256);
        public StringBuilder RRDateititel = new StringBuilder("Start.rr", 256);
        public bool Gestalten, ausRRListe, Schrw_Zufall, Gen0_Nachfrage;
        public int Schrw_Leben = 2, Schrw_Neue = 2;
        public int Gen_Wechsel = 30, Gen_Ende = 300;
        public StringBuilder Gen_0_RR = new StringBuilder("Leben2,3 Neue3", 102);
        public int Gen0_RRLeben = 12, Gen0_RRNeue = 8;
        /// <summary>
        /// Only the first entry is set to (-1, -1) at construction; the other 99 stay at (0, 0).
        /// </summary>
        public Point[] Gen_0_Koord = new Point[100];
        public StringBuilder Gen_Dateiname = new StringBuilder(256);
        public StringBuilder Gestaltungsablauf_Dateiname = new StringBuilder(256);
        #endregion

        #region Grafik und Farben
        public int Grafikmodus = 202;
        public int Zellenausgabemodus = 1;
        /// <summary>
        /// The default 10 matches entry 19 of Z_D_EINF and entry 46 of Z_D_DEZI, the default
        /// indices below.
        /// </summary>
        public float Zellen_d = 10;
        public int ZPGr = 10;
        public int Z_dDef = 10;
        public int Z_d_Einf_Index = 19, Z_d_Dezi_Index = 46;
        public float Z_d_EditMin = 1, Z_d_EditMax = 30;
        public bool ZPGrvar, ZPGrkleiner1, Dezimaler_Z_d;
        public int Farbmodus = 403;
        public int Farbanzahl = 16;
        public int Farbwechsel = 1;
        public int Farbmischung;
        public bool eine_Grundfarbe, Grundfarben_fortlaufend, WindowsFarbendialog;
        public int Grundfarbenzuwachs;
        /// <summary>
        /// Per-generation step added to each base colour when Grundfarben_fortlaufend is on; the
        /// same values are also passed to Schattierungen.
        /// </summary>
        public int Farbschrw_rot = -4, Farbschrw_gruen = -4, Farbschrw_blau = -4;
        /// <summary>
        /// Holds a reference to one of the palette arrays, never a copy, so shifts applied to
        /// ZPalAnwender appear at once while it is selected.
        /// </summary>
        public Color[] ZellenPal;
        public Color[] ZPalHgrweiss = new Color[PALETTENGROESSE];
        public Color[] ZPalHgrgruen = new Color[PALETTENGROESSE];
        public Color[] ZPalHgrhellgrau = new Color[PALETTENGROESSE];
        public Color[] ZPalHgrschwarz = new Color[PALETTENGROESSE];
        public Color[] ZPalAnwender = new Color[PALETTENGROESSE];
        public Color[] ZSPal1 = new Color[PALETTENGROESSE];
        public Color[] ZSPal2 = new Color[PALETTENGROESSE];
        public Color[] ZSPal3 = new Color[PALETTENGROESSE];
        public Color[] ZSPal4 = new Color[PALETTENGROESSE];
        /// <summary>
        /// Starts empty, so indices 9 and up select nothing until folder palettes are loaded.
        /// </summary>
        public Color[][] ZPal_Palettenordner = new Color[0][];
        public StringBuilder Pal_Dateiname = new StringBuilder(256);
        public StringBuilder Pal_Dateititel = new StringBuilder(256);
        #endregion

        #region Klang
        public int ClKlangthema = 1, ClKlangthema_Alt = 1;
        public int ClSounds = 1;
        public int[] ClSoundsLautstaerke = new int[24];
        public int ClSoundsFocusNr = 1;
        public int ClKlangmodus = 1;
        public int ClLeerfeldpos = 1;
        public int ClKlangtiefe = 1;
        public int ClKlangtakt = 100;
        public bool Musterausgabe = true;
        /// <summary>
        /// Starts at 1; CLIFES raises a zero value to 10 when the matrix is replaced or the sound
        /// pass starts, and clears it after each Klangausgabe.
        /// </summary>
        public int ClGrafikklangInit = 1;
        public int DS_Art_Pausestatus;
        public bool Klanggrafik, Leerfeldpunkt;
        public bool Sound_Bewegung = true;
        public StringBuilder Klang_Dateiname = new StringBuilder(256);
        #endregion

        #region Werte beim Öffnen des Ablauf-Dialogs (Abbrechen)
        public int AbbrRRLeben, AbbrRRNeue, AbbrMindestzeit, AbbrSchrittweite, AbbrRRIndex;
        public string[] AbbrRRAdr = new string[25];
        public bool AbbrGestalten, AbbrausRRListe, AbbrSchrw_Zufall, AbbrGen0_Nachfrage, AbbrMusterausgabe;
        public int AbbrSchrw_Leben, AbbrSchrw_Neue, AbbrGen_Wechsel, AbbrGen_Ende;
        public int AbbrClKlangtakt, AbbrClKlangmodus, AbbrClLeerfeldpos, AbbrClKlangtiefe, AbbrClSounds;
        #endregion

        #region Eigenschaften mit Menühaken
        /// <summary>
        /// Backing fields: writing them directly skips the menu check marks and the palette
        /// selection.
        /// </summary>
        private bool GenNull_Privat, AktGen_Privat;
        private int DS_Art_Privat, PalettenListenIndex_Privat;

        /// <summary>Eingabe der Generation 0 (Hauptmenü 4, Kontextmenü 8).</summary>
        public bool GenNull
        {
            get { return GenNull_Privat; }
            // Position 4 in the first main-menu item, plus the matching context-menu entry.
            set { GenNull_Privat = value; Menuehaken(4, value); }
        }

        /// <summary>Zelleneingabe in die aktuelle Generation (Hauptmenü 2, Kontextmenü 6).</summary>
        public bool AktGen
        {
            get { return AktGen_Privat; }
            set { AktGen_Privat = value; Menuehaken(2, value); }
        }

        /// <summary>Laufendes Klangthema (0 = keine Klangausgabe; Hauptmenü 3, Kontextmenü 7).</summary>
        public int DS_Art
        {
            get { return DS_Art_Privat; }
            // Any non-zero theme sets the check mark; 0 clears it.
            set { DS_Art_Privat = value; Menuehaken(3, value != 0); }
        }

        /// <summary>0-3 weiß/grün/hellgrau/schwarz, 4 selbstdefiniert, 5-8 blau/orange/rot/braun, ab 9 Palettenordner.</summary>
        public int PalettenListenIndex
        {
            get { return PalettenListenIndex_Privat; }
            set
            {
                // Order matches the index list in the summary above, so index 4 selects
                // ZPalAnwender.
                Color[][] Paletten = { ZPalHgrweiss, ZPalHgrgruen, ZPalHgrhellgrau, ZPalHgrschwarz, ZPalAnwender, ZSPal1, ZSPal2, ZSPal3, ZSPal4 };
                // The index is stored even when out of range; ZellenPal then keeps its previous
                // palette, but a redraw is still forced.
                PalettenListenIndex_Privat = value;
                if (value >= 0 && value < 9)
                    ZellenPal = Paletten[value];
                else if (value >= 9 && value - 9 < ZPal_Palettenordner.Length)
                    ZellenPal = ZPal_Palettenordner[value - 9];
                Ausgabezwang = true;
            }
        }

        /// <summary>
        /// Sets one check mark in both menus; each menu is skipped if it is missing or too short,
        /// which covers calls before the menus exist.
        /// </summary>
        private void Menuehaken(int Pos, bool Haken)
        {
            MainMenu HM = BGlobals.BasisHauptMenue;
            ContextMenu KM = BGlobals.BasisKontextMenue;
            // Context-menu entries sit after as many entries as KontextMenueTexte has columns:
            // with 10 columns, Pos 4 maps to entry 12.
            int i = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1) + Pos - 2;
            if (HM != null && HM.MenuItems.Count > 0 && HM.MenuItems[0].MenuItems.Count > Pos)
                HM.MenuItems[0].MenuItems[Pos].Checked = Haken;
            if (KM != null && KM.MenuItems.Count > i)
                KM.MenuItems[i].Checked = Haken;
        }
        #endregion

        private BASIS_GLOBALS BGlobals;

        public CLIFES_GLOBALS(COLORLIFESOUND CLifeS_Form, BASIS_GLOBALS BasisGlobals)
        {
            BGlobals = BasisGlobals;
            ColorLIFESound = CLifeS_Form;

            // Exactly 25 texts, one for each RRAdr slot; the first equals the default Gen_0_RR.
            string[] RRListe = { "Leben2,3 Neue3", "Leben2,3 Neue3,6", "Leben1-5 Neue3", "Leben1-4 Neue3", "Leben3,4 Neue3,4",
                "Leben3,4,6-8 Neue3,6-8", "Leben Neue2", "Leben0-8 Neue3", "Leben1,3,5,7 Neue1,3,5,7", "Leben5-8 Neue3,5-8",
                "Leben1,2,5 Neue3,6", "Leben2,4,5 Neue3,6,8", "Leben3,5-8 Neue4,6-8", "Leben2,3,5-8 Neue3,7,8", "Leben1,3,5,8 Neue3,5,7",
                "Leben4-7 Neue3-5", "Leben2-5 Neue4-8", "Leben1 Neue1", "Leben5 Neue3-5", "Leben2,3,5-8 Neue3,6-8",
                "Leben Neue2-4", "Leben0,2,3 Neue3", "Leben2,3 Neue3,8", "Leben1,2 Neue3", "Leben0 Neue2" };
            // Each slot gets its own builder with capacity 102, so editing one rule text leaves
            // the others untouched.
            for (int i = 0; i < 25; i++)
                RRAdr[i] = new StringBuilder(RRListe[i], 102);
            Gen_0_Koord[0].X = Gen_0_Koord[0].Y = -1;

            // Hintergrund bei 0, Grundfarben bei 3, 19, ..., 243; die Schattierungen leitet CLIFES_PROCS.Aufbauen ab
            Color[] Dunkel = { Color.FromArgb(192, 0, 0), Color.FromArgb(0, 0, 192), Color.FromArgb(0, 128, 0), Color.FromArgb(160, 0, 160),
                Color.FromArgb(224, 112, 0), Color.FromArgb(0, 128, 128), Color.FromArgb(0, 0, 96), Color.FromArgb(128, 64, 0),
                Color.FromArgb(96, 0, 96), Color.FromArgb(128, 128, 0), Color.FromArgb(192, 0, 96), Color.FromArgb(0, 96, 192),
                Color.FromArgb(64, 64, 64), Color.FromArgb(96, 128, 0), Color.FromArgb(160, 32, 32), Color.FromArgb(32, 32, 160) };
            Color[] Hell = { Color.FromArgb(255, 64, 64), Color.FromArgb(64, 255, 64), Color.FromArgb(64, 128, 255), Color.FromArgb(255, 255, 64),
                Color.FromArgb(255, 64, 255), Color.FromArgb(64, 255, 255), Color.FromArgb(255, 160, 32), Color.FromArgb(160, 255, 160),
                Color.FromArgb(255, 160, 255), Color.FromArgb(160, 160, 255), Color.FromArgb(255, 255, 160), Color.FromArgb(128, 255, 0),
                Color.FromArgb(0, 200, 255), Color.FromArgb(255, 128, 128), Color.FromArgb(200, 200, 200), Color.FromArgb(255, 255, 255) };
            // Light backgrounds (white, light grey, self-defined) get the dark colour set, and
            // dark ones (green, black, brown) get the bright set.
            Grundfarben(ZPalHgrweiss, Color.White, Dunkel);
            Grundfarben(ZPalHgrgruen, Color.FromArgb(0, 96, 0), Hell);
            Grundfarben(ZPalHgrhellgrau, Color.FromArgb(192, 192, 192), Dunkel);
            Grundfarben(ZPalHgrschwarz, Color.Black, Hell);
            Grundfarben(ZPalAnwender, Color.White, Dunkel);
            // One-colour arrays fill all 16 base slots with that same colour, because the index
            // cycles with k % Farben.Length.
            Grundfarben(ZSPal1, Color.FromArgb(0, 0, 128), new[] { Color.FromArgb(255, 255, 0) });
            Grundfarben(ZSPal2, Color.FromArgb(255, 140, 0), new[] { Color.FromArgb(0, 0, 128) });
            Grundfarben(ZSPal3, Color.FromArgb(160, 0, 0), new[] { Color.FromArgb(255, 255, 255) });
            Grundfarben(ZSPal4, Color.FromArgb(96, 48, 0), Hell);
            // Only the self-defined palette is shaded here, through a temporary CLIFES_PROCS that
            // is built with this object.
            new CLIFES_PROCS(BasisGlobals, this).Schattierungen(ZPalAnwender, eine_Grundfarbe, Farbschrw_rot, Farbschrw_gruen, Farbschrw_blau);
            // Runs the setter: the white-background palette becomes ZellenPal, and Ausgabezwang is
            // set.
            PalettenListenIndex = 0;
        }

        /// <summary>
        /// Writes only index 0 and the 16 base slots; every other entry keeps its previous value.
        /// </summary>
        private static void Grundfarben(Color[] Palette, Color Hintergrund, Color[] Farben)
        {
            Palette[0] = Hintergrund;
            // Example: with the 16-colour Hell set, slot 3 + 16 * 5 = 83 receives Hell[5].
            for (int k = 0; k < 16; k++)
                Palette[3 + 16 * k] = Farben[k % Farben.Length];
        }
    }

    /// <summary>Gestalten_Neu: Default = keine Gestaltung, Auswahl = alle Bits (128 = Muster der Generation 0 neu setzen).</summary>
    public enum ErgebnisKennung { Default = 0, Auswahl = 255 }

    /// <summary>Indizes in BASIS_TEXTE.MessageBoxTexte.</summary>
    public enum MSG_TXT_Kennung { Datei_Ladef = 2, Datei_Speicherf = 3 }
}
