/*
 * Holds the shared constants, adjustable settings, drawing resources and player records for the
 * blocker game, and fills them with default values when it is built. Most members are plain public
 * fields and constants. Four settings (Spielstufe, Raumgrafik, Klangthema, Positionsmodus) are
 * properties whose setters also move the check mark in both the main menu and the context menu.
 * Those setters read BGlobals, so the BASIS_GLOBALS reference must be stored before any of them is
 * assigned. Each adjustable setting has a companion field ending in _Alt; this class declares them
 * but does not write them, except Mitsp_Alt and Mitsp_Alt_Klangthema, which start at -1.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using zenraTra;

namespace BLE
{
    /// <summary>
    /// Derives from BLE_TEXTE. In C#, field initializers such as BLE_Dateiname, SteinPal and
    /// Mitspieler run before the BLE_TEXTE constructor, and the constructor body below runs after
    /// it.
    /// </summary>
    [CLSCompliant(true)]
    public class BLOCKER_GLOBALS : BLE_TEXTE
    {
        /// <summary>
        /// Globals-Referenz
        /// </summary>
        private BASIS_GLOBALS BGlobals;

        /// <summary>
        /// Referenz der Kugeldarstellungen
        /// </summary>
        public BLOCKER_EBENEN Blocker_Ebenen;

        /// <summary>
        /// Not set in this class; it stays null until another part of the program assigns it.
        /// </summary>
        public string BLE_Daten_FilenamePath;

        /// <summary>
        ///  Abspeicherung des Dateinamens zusätzlich als StringBuilder
        /// </summary>
        public System.Text.StringBuilder BLE_Dateiname = new System.Text.StringBuilder(BLEMAXDATEIL);

        public int BLEDialogSeite;

        public bool BLEDialog_Init;

        public const int BLEMAXDATEIL = 256;

        public const int BLEKUGELVMAX = 6;

        public const int BLEKGGETROFFENMAX = 12;

        public const int STGETROFFENMAX = 20;

        public const int BBWKOMPONENTE_UD_MAX = 16;

        public const int BLEKGGRFAKTORMAX = 6;

        public const int BLEROTATION_UD_MAX = 100;

        /// <summary>
        /// readonly only stops the array reference from being replaced; any caller can still
        /// overwrite single entries.
        /// </summary>
        public readonly int[] BLEBACKBUFFERANZ = { 0, 6, 3, 6, 9, 6, 0, 0, 3, 0, 0, 0, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2 };

        public const float GRAFIKFAKTOR = 0.6f;

        public const float KUGELMIN_LINIE = 1.7f;

        public const float KGMIN_LINIE_BLOCKER = 3;

        public const int BLEKUGELOBJEKTZEIT = 7;

        public const int PROGRAMMINDEXMAX = 313;

        public const int BLEKUGELMAX_ANZ = 12;

        public const int BLEKUGELFORMMAX_ANZ = 8;

        public const int BLEDRAW_OBJEKT_ANZ = 12;

        public const int BLEBITMAPANZ = 420;

        public const int KGANZ_UD_MAX = 12;

        public readonly Size BLETRACKMIN = new Size(240, 300);

        public const int BLGRXFAKTORMAX = 6;

        public const int KGGRFAKTORMAX = 6;

        public const int STEINGRFAKTORMAX = 6;

        public const int BLESKFAKTORMAX = 6;

        /// <summary>
        /// Anzahl aller verfügbaren Puzzle-Bitmaps
        /// </summary>
        public const int PBMANZ = 12;

        public DIRECTSOUND DSound;

        /// <summary>
        /// DirectX-Überschreibung
        /// </summary>
        public DIRECTDRAW DDraw;

        public const int BITMAPANZ = 24;

        public const int BLEKUGELFORM_D = 9;

        public const int PPMKUGELFORM_D = 221;

        public const int BLEKUGEL_DMIN = 11;

        public const int KUGELOBJEKTZEIT = 7;

        public const int KGBLABSTANDMAX = 150;

        public const int KGBLABSTANDMIN = 10;

        public const int STUEBERQUERTMAX = 3;

        public const int STMINGR = 4;

        public const int FARBANZ = 16;

        public const int STALANZ = 50;

        /// <summary>
        /// Schwerkraftstufen
        /// </summary>
        public enum SS : int
        {
            /// <summary>
            /// sehr leicht
            /// </summary>
            SEHR_LEICHT = 0,
            /// <summary>
            /// leicht
            /// </summary>
            LEICHT = 1,
            /// <summary>
            /// mittel
            /// </summary>
            MITTEL = 2,
            /// <summary>
            /// schwer
            /// </summary>
            SCHWER = 3,
            /// <summary>
            /// sehr schwer
            /// </summary>
            SEHR_SCHWER = 4,
            /// <summary>
            ///  individuell
            /// </summary>
            INDIVIDUELL = 5
        };

        public const int PLGMINBRT = 2;

        public const int PLGMAXBRT = 20;

        public const int PLGDIV = 6;

        public HatchBrush HatchBrush;

        public SolidBrush SolidWhiteBrush;

        public SolidBrush SolidBlackBrush;

        public Color Hintergrundfarbe;

        public Pen WhitePen;

        public Pen BlackPen;

        public bool MitspielerDialogAnzeige;

        public bool BestenlisteDialogAnzeige;

        public bool TexteingabeDialogAnzeige;

        /// <summary>
        /// Steinbitmap-Index
        /// </summary>
        public int Mauer_Index;

        public const int MrGrDv = 2;

        public const int MrGrDs = 3;

        public const int HATCHSTYLE_MAX = 52;

        public const int STENTF1ZEIT = 1000;

        public const int STENTF2ZEIT = 800;

        public const int STENTF3ZEIT = 600;

        public const int STENTF4ZEIT = 400;

        public const int STENTFSTARTZEIT = 10;

        public const int KUGELENTFZEIT = 1000;

        public const int KGENTFSTARTZEIT = 10;

        public const int KUGELNEUZEIT = 1000;

        public Rectangle CursorRect;

        public Rectangle ScrClRect;

        public int SpfGrmin;

        public const int BLEAUFRUFMIN = 40;

        public const int BLOCKER_FREQUENZ = 5000;

        public const int BLEMITPEN = 1;

        public Rectangle KugelRect;

        public Rectangle KugelbodenRect;

        public int Kugel_d_min;

        public int BLE_Init;

        public int Gr_Init;

        public const int BLEKLANGTHEMEN = 8;

        public const int BLEKLANGDATEIEN = 28;

        public const int SPFRANDDIV = 12;

        public const int UMRBRXMIN = 20;

        public const int UMRBRYMIN = 40;

        public const int PLGUMRDIV = 5;

        public System.Drawing.Point BlGr;

        public bool BLE_AKNeu;

        public zenraTra.BASIS_GLOBALS.Point3D Blocker_Pos;

        public zenraTra.BASIS_GLOBALS.Point3D Blocker_Versatz;

        public System.Drawing.Point BlGrAlt;

        public bool Blocker_Pos_Update;

        public bool Neue_User_Language;

        public const int BLANZ = 15;

        public const int BLSTRL = 60;

        public const int NAMESTRL = 42;

        public const int MITSPSTRL = 14;

        public const int MITSPANZ = 6;

        public const int VERSUCHEANZ = 3;

        /// <summary>
        /// Sized by FARBANZ (16); the constructor assigns all 16 slots, from index 0 to 15.
        /// </summary>
        public System.Drawing.Color[] SteinPal = new System.Drawing.Color[FARBANZ];

        /// <summary>
        /// Created by a field initializer, so it exists before the constructor body adds the
        /// default player names.
        /// </summary>
        public CLMITSPIELER Mitspieler = new CLMITSPIELER();

        /// <summary>
        /// -1 is the start value of both fields and cannot be a valid player index, since the
        /// player arrays are indexed from 0.
        /// </summary>
        public int Mitsp_Alt = -1;

        public int Mitsp_Alt_Klangthema = -1;

        public int Spielstufe_Real;

        private int Spielstufe_Privat;

        public int Spielstufe
        {
            get { return Spielstufe_Privat; }
            // Three steps run in order: clear the mark of the stored level, store the new level,
            // then mark it. If the order were swapped, the old mark would never be cleared.
            set
            {
                // The context menu's settings submenus start at the index equal to the length of
                // the second dimension of KontextMenueTexte. Spielstufe uses that index,
                // Raumgrafik uses index +1, Klangthema +2 and Positionsmodus +3.
                int tiefe = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
                // The menus are updated only if both menus exist. If either one is null, only the
                // value is stored, and the menu marks are not updated at that point.
                if ((BGlobals.BasisHauptMenue != null) && (BGlobals.BasisKontextMenue != null))
                {
                    BGlobals.BasisHauptMenue.MenuItems[(int)HMENU_START.SPIELEINSTELLUNGEN].MenuItems[(int)HMENUEINSTTEXTE.SPIELSTUFE].MenuItems[Spielstufe_Privat].Checked = false;
                    BGlobals.BasisKontextMenue.MenuItems[tiefe].MenuItems[Spielstufe_Privat].Checked = false;
                }
                // Accepts levels 0 to 5, which match the six values of SS. Anything else becomes 2
                // (MITTEL). For example, 7 or -1 is stored as 2, while 4 is stored unchanged.
                Spielstufe_Privat = (value < 0 || value > 5) ? 2 : value;
                if ((BGlobals.BasisHauptMenue != null) && (BGlobals.BasisKontextMenue != null))
                {
                    BGlobals.BasisHauptMenue.MenuItems[(int)HMENU_START.SPIELEINSTELLUNGEN].MenuItems[(int)HMENUEINSTTEXTE.SPIELSTUFE].MenuItems[Spielstufe_Privat].Checked = true;
                    BGlobals.BasisKontextMenue.MenuItems[tiefe].MenuItems[Spielstufe_Privat].Checked = true;
                }
            }
        }

        public int SteinGrFaktor;

        public int SteinGrFaktor_Alt;

        public bool SteinGrVariabel;

        public bool SteinGrVariabel_Alt;

        public int Kugel_v;

        public int Kv_variabel;

        public bool Kv_impulsiv;

        public int Kv_dynamisch;

        public bool Mit_Schwerkraft;

        public bool Mit_Schwerkraft_Alt;

        public bool Kv_impulsiv_Alt;

        public int Kugel_v_Alt;

        public int Kv_dynamisch_Alt;

        public int Kv_variabel_Alt;

        public int Showraum_zeichnen;

        public int BlGrXFaktor;

        public int BlGrXFaktor_Alt;

        public int BlockerGrVariabel;

        public int BlockerGrVariabel_Alt;

        public bool BSSensor;

        public int BLESchwerkraftfaktor;

        public int BLESchwerkraftfaktor_Alt;

        public int BLESkfVariabel;

        public int BLESkfVariabel_Alt;

        private int Raumgrafik_Privat;

        public int Raumgrafik
        {
            get { return Raumgrafik_Privat; }
            // Same clear, store and mark order as Spielstufe, but with no range check. The value
            // is used directly as the submenu item index, so it must be a valid index in both
            // submenus whenever the menus exist.
            set
            {
                int tiefe = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
                if ((BGlobals.BasisHauptMenue != null) && (BGlobals.BasisKontextMenue != null))
                {
                    BGlobals.BasisHauptMenue.MenuItems[(int)HMENU_START.SPIELEINSTELLUNGEN].MenuItems[(int)HMENUEINSTTEXTE.HINTERGRUNDGRAFIK].MenuItems[Raumgrafik_Privat].Checked = false;
                    BGlobals.BasisKontextMenue.MenuItems[tiefe + 1].MenuItems[Raumgrafik_Privat].Checked = false;
                }
                Raumgrafik_Privat = value;
                if ((BGlobals.BasisHauptMenue != null) && (BGlobals.BasisKontextMenue != null))
                {
                    BGlobals.BasisHauptMenue.MenuItems[(int)HMENU_START.SPIELEINSTELLUNGEN].MenuItems[(int)HMENUEINSTTEXTE.HINTERGRUNDGRAFIK].MenuItems[Raumgrafik_Privat].Checked = true;
                    BGlobals.BasisKontextMenue.MenuItems[tiefe + 1].MenuItems[Raumgrafik_Privat].Checked = true;
                }
            }
        }

        public int Raumgrafik_Alt;

        public int Objekt_Art;

        public int Objekt_Art_Alt;

        public int Kugelmax;

        public int KgGrFaktor;

        public int KgGrvariabel;

        public float Raumfaktor;

        public System.Drawing.Point Raumtiefe;

        public int Kugelmax_Alt;

        public int KgGrFaktor_Alt;

        public int KgGrvariabel_Alt;

        public int Grafikausgabemodus;

        public int Grafikausgabemodus_Alt;

        public bool MT_Ablauf;

        public bool int_Arithmetik;

        public bool SynchronSignal;

        public bool int_Arithmetik_Alt;

        public bool SynchronSignal_Alt;

        public bool BSSensor_Alt;

        public int Rotation;

        public int Rotation_Alt;

        public bool Neue_Rotation;

        public bool Rotat_Zufall;

        public bool Rotat_Zufall_Alt;

        public zenraTra.BASIS_GLOBALS.Point3D Drehachse;

        public zenraTra.BASIS_GLOBALS.Point3D Drehachse_Alt;

        public bool Neue_Drehachse;

        private int Klangthema_Privat;

        public bool Klang3D;

        public bool Klang3D_Alt;

        public int Klangthema_Alt;

        public int Klangthema
        {
            get { return Klangthema_Privat; }
            set
            {
                // Theme n maps to menu item n - 1. Theme 0 or below maps to item 8. For example,
                // theme 3 uses item 2, and theme 0 uses item 8.
                int index = Klangthema_Privat - 1;
                int tiefe = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
                if ((BGlobals.BasisHauptMenue != null) && (BGlobals.BasisKontextMenue != null))
                {
                    // Before the first assignment the stored theme is 0, so the first call clears
                    // item 8.
                    if (Klangthema_Privat <= 0)
                    {
                        index = 8;
                    }
                    BGlobals.BasisHauptMenue.MenuItems[(int)HMENU_START.SPIELEINSTELLUNGEN].MenuItems[(int)HMENUEINSTTEXTE.KLANGEFFEKTE].MenuItems[index].Checked = false;
                    BGlobals.BasisKontextMenue.MenuItems[tiefe + 2].MenuItems[index].Checked = false;
                }
                // The index is worked out from the raw value before clamping. That is consistent,
                // because any clamped value becomes 0, and 0 then maps to item 8 again below.
                Klangthema_Privat = value;
                index = Klangthema_Privat - 1;
                // Accepts 0 to 8, and anything outside that range becomes 0. For example, 9 is
                // stored as 0 and marks item 8. A value of -1 is also stored as 0 and marks item 8
                // as well.
                if (Klangthema_Privat > 8 || Klangthema_Privat < 0)
                {
                    Klangthema_Privat = 0;
                }
                if ((BGlobals.BasisHauptMenue != null) && (BGlobals.BasisKontextMenue != null))
                {
                    if (Klangthema_Privat <= 0)
                    {
                        index = 8;
                    }
                    BGlobals.BasisHauptMenue.MenuItems[(int)HMENU_START.SPIELEINSTELLUNGEN].MenuItems[(int)HMENUEINSTTEXTE.KLANGEFFEKTE].MenuItems[index].Checked = true;
                    BGlobals.BasisKontextMenue.MenuItems[tiefe + 2].MenuItems[index].Checked = true;
                }
            }
        }

        private int Positionsmodus_Privat;

        public int Positionsmodus_Alt;

        public int Positionsmodus
        {
            get { return Positionsmodus_Privat; }
            // Modes 2 to 5 correspond to menu items 0 to 3, because the index is the mode minus 2.
            set
            {
                int tiefe = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
                if ((BGlobals.BasisHauptMenue != null) && (BGlobals.BasisKontextMenue != null))
                {
                    BGlobals.BasisHauptMenue.MenuItems[(int)HMENU_START.SPIELEINSTELLUNGEN].MenuItems[(int)HMENUEINSTTEXTE.BLOCKER_POSITION].MenuItems[Positionsmodus_Privat - 2].Checked = false;
                    BGlobals.BasisKontextMenue.MenuItems[tiefe + 3].MenuItems[Positionsmodus_Privat - 2].Checked = false;
                }
                // Any mode outside 2 to 5 falls back to 2. For example, 6 is stored as 2 and marks
                // item 0, and 5 marks item 3.
                Positionsmodus_Privat = (value < 2 || value > 5) ? 2 : value;
                if ((BGlobals.BasisHauptMenue != null) && (BGlobals.BasisKontextMenue != null))
                {
                    BGlobals.BasisHauptMenue.MenuItems[(int)HMENU_START.SPIELEINSTELLUNGEN].MenuItems[(int)HMENUEINSTTEXTE.BLOCKER_POSITION].MenuItems[Positionsmodus_Privat - 2].Checked = true;
                    BGlobals.BasisKontextMenue.MenuItems[tiefe + 3].MenuItems[Positionsmodus_Privat - 2].Checked = true;
                }
            }
        }

        /// <summary>
        /// A fixed table of integers. Its values stay within ±32000, which is the magnitude of
        /// BLETABWERT. It is static, so all instances share one table, and readonly does not stop
        /// its entries from being overwritten.
        /// </summary>
        public static readonly int[] BLESINTAB =
        { 0,0,558,1117,1675,2232,2789,3345,3900,4454,5006,5557,6106,6653,7198,7742,8282,8820,9356,
      9889,10418,10945,11468,11987,12503,13016,13524,14028,14528,15023,15514,16000,16481,16957,
      17428,17894,18354,18809,19258,19701,20138,20569,20994,21412,21824,22229,22627,23019,23403,
      23781,24151,24513,24869,25216,25556,25889,26213,26529,26837,27138,27429,27713,27988,28254,
      28512,28761,29002,29233,29456,29670,29875,30070,30257,30434,30602,30760,30910,31049,31180,
      31301,31412,31514,31606,31689,31761,31825,31878,31922,31956,31981,31995,32000,31995,31981,
      31956,31922,31878,31825,31761,31689,31606,31514,31412,31301,31180,31049,30910,30760,30602,
      30434,30257,30070,29875,29670,29456,29233,29002,28761,28512,28254,27988,27713,27429,27138,
      26837,26529,26213,25889,25556,25216,24869,24513,24151,23781,23403,23019,22627,22229,21824,
      21412,20994,20569,20138,19701,19258,18809,18354,17894,17428,16957,16481,16000,15514,15023,
      14528,14028,13524,13016,12503,11987,11468,10945,10418,9889,9356,8820,8282,7742,7198,6653,
      6106,5557,5006,4454,3900,3345,2789,2232,1675,1117,558,0,-558,-1117,-1675,-2232,-2789,-3345,
      -3900,-4454,-5006,-5557,-6106,-6653,-7198,-7742,-8282,-8820,-9356,-9889,-10418,-10945,-11468,
      -11987,-12503,-13016,-13524,-14028,-14528,-15023,-15514,-16000,-16481,-16957,-17428,-17894,
      -18354,-18809,-19258,-19701,-20138,-20569,-20994,-21412,-21824,-22229,-22627,-23019,-23403,
      -23781,-24151,-24513,-24869,-25216,-25556,-25889,-26213,-26529,-26837,-27138,-27429,-27713,
      -27988,-28254,-28512,-28761,-29002,-29233,-29456,-29670,-29875,-30070,-30257,-30434,-30602,
      -30760,-30910,-31049,-31180,-31301,-31412,-31514,-31606,-31689,-31761,-31825,-31878,-31922,
      -31956,-31981,-31995,-32000,-31995,-31981,-31956,-31922,-31878,-31825,-31761,-31689,-31606,
      -31514,-31412,-31301,-31180,-31049,-30910,-30760,-30602,-30434,-30257,-30070,-29875,-29670,
      -29456,-29233,-29002,-28761,-28512,-28254,-27988,-27713,-27429,-27138,-26837,-26529,-26213,
      -25889,-25556,-25216,-24869,-24513,-24151,-23781,-23403,-23019,-22627,-22229,-21824,-21412,
      -20994,-20569,-20138,-19701,-19258,-18809,-18354,-17894,-17428,-16957,-16481,-16000,-15514,
      -15023,-14528,-14028,-13524,-13016,-12503,-11987,-11468,-10945,-10418,-9889,-9356,-8820,-8282,
      -7742,-7198,-6653,-6106,-5557,-5006,-4454,-3900,-3345,-2789,-2232,-1675,-1117,-558,0,558,
      1117,1675,2232,2789,3345,3900,4454,5006,5557,6106,6653,7198,7742,8282,8820,9356,9889,10418,
      10945,11468,11987,12503,13016,13524,14028,14528,15023,15514,16000,16481,16957,17428,17894,
      18354,18809,19258,19701,20138,20569,20994,21412,21824,22229,22627,23019,23403,23781,24151,
      24513,24869,25216,25556,25889,26213,26529,26837,27138,27429,27713,27988,28254,28512,28761,
      29002,29233,29456,29670,29875,30070,30257,30434,30602,30760,30910,31049,31180,31301,31412,
      31514,31606,31689,31761,31825,31878,31922,31956,31981,31995 };

        /// <summary>
        /// Holds parallel per-player arrays. The same index in MitspNamen, Versuche and the points
        /// and rank arrays refers to the same player, for indexes 0 to MITSPANZ - 1 (0 to 5).
        /// </summary>
        public class CLMITSPIELER
        {
            /// <summary>
            /// Set to 0 by the outer constructor.
            /// </summary>
            public int Mitsp;

            /// <summary>
            /// The constructor argument only sets the capacity, so the list is empty until the
            /// outer constructor adds six names.
            /// </summary>
            public System.Collections.ArrayList MitspNamen = new System.Collections.ArrayList(MITSPANZ);

            public int[] Versuche = new int[MITSPANZ];

            public int[] Gesamt_Punkte = new int[MITSPANZ];

            public int[] Hochstand_Punkte = new int[MITSPANZ];

            public int[] Punktzuwachs = new int[MITSPANZ];

            public int[] RangHoch = new int[MITSPANZ];

            public int[] RangGesamt = new int[MITSPANZ];

            public int[] RlpHochPkt = new int[MITSPANZ];
        }

        public const int ANFHOEHE = 16;

        public const int BLEJOYTHRESHOLD = 32;

        public const int BLEGRZM = 360;

        public const int BLEGRZM4 = 90;

        public const float BLEBOGENWERTFAKTOR = 57.29747f;

        /// <summary>
        /// With a value of 11, the shift factor is 1 &lt;&lt; 11 = 2048.
        /// </summary>
        public const int BLECESHIFT = 11;	// 2^BLECESHIFT = (1 << BLECESHIFT)

        /// <summary>
        /// Equals the largest magnitude found in BLESINTAB.
        /// </summary>
        public const int BLETABWERT = 32000;

        /// <summary>
        /// Sets the default settings. The order of assignments matters wherever a property setter
        /// or a derived value depends on an earlier line.
        /// </summary>
        public BLOCKER_GLOBALS(BLOCKER_EBENEN BLEbenen, BASIS_GLOBALS BasisGlobals)
            : base()
        {
            // Must come first, because the Raumgrafik, Klangthema, Spielstufe and Positionsmodus
            // setters called below read BGlobals.
            BGlobals = BasisGlobals;
            Blocker_Ebenen = BLEbenen;

            BLEDialog_Init = false;

            Grafikausgabemodus = 1;
            MT_Ablauf = false;
            int_Arithmetik = false;
            // Goes through the property setter, so it also marks menu item 0 for the background
            // graphic if both menus already exist.
            Raumgrafik = 0;

            Raumfaktor = 1;
            SpfGrmin = 500;
            BLE_Init = 0;
            Hintergrundfarbe = Color.Beige;
            Rotation = 4;
            Drehachse.X = Drehachse.Y = Drehachse.Z = 1;
            Objekt_Art = 7;
            // Goes through the setter. Theme 1 maps to menu item 0, and the previous value 0 makes
            // the setter clear item 8 first.
            Klangthema = 1;
            Klang3D = true;
            Raumtiefe.X = 0;
            Raumtiefe.Y = 100;
            KugelRect.X = KugelRect.Y = 0;
            // The rectangle starts at the origin and takes STENTF4ZEIT (400) as both its width and
            // height.
            KugelRect.Width = KugelRect.Height = STENTF4ZEIT;

            // The assignment is evaluated right to left, so Spielstufe_Real is set to 2 first, and
            // that same value is then passed to the Spielstufe setter.
            Spielstufe = Spielstufe_Real = 2;
            BlGrXFaktor = 4;
            Kugel_d_min = 11;
            // With Kugel_d_min at 11 and BlGrXFaktor at 4, this gives a width of 44 and a height
            // of 11. Both fields must be assigned before this line.
            BlGr.X = Kugel_d_min * BlGrXFaktor;
            BlGr.Y = Kugel_d_min;
            Blocker_Pos.X = 100;
            Blocker_Pos.Y = 100;
            Kugel_v = 3;
            Kv_dynamisch = 1;
            Mit_Schwerkraft = true;
            // Goes through the property setter, so mode 2 marks menu item 0 for the blocker
            // position.
            Positionsmodus = 2;
            // Copies Kugel_v, so it relies on Kugel_v having been set to 3 above; the resulting
            // factor is 3.
            BLESchwerkraftfaktor = Kugel_v;
            BLE_AKNeu = true;
            Kugelmax = 12;

            KgGrFaktor = 3;
            KgGrvariabel = 0;

            SteinGrFaktor = 5;
            SteinGrVariabel = false;

            SynchronSignal = true;

            Mitspieler.Mitsp = 0;
            // VERSUCHEANZ * 2 is 6, which equals MITSPANZ, so every player starts with 3 attempts.
            for (int i = 0; i < VERSUCHEANZ * 2; i++)
                Mitspieler.Versuche[i] = VERSUCHEANZ;

            // The first player gets the name "N.N."; the loop below adds an empty name for each of
            // the other five, so the list holds MITSPANZ names.
            Mitspieler.MitspNamen.Add("N.N.");
            for (int i = 1; i < MITSPANZ; i++)
                Mitspieler.MitspNamen.Add(String.Empty);

            // Fills all FARBANZ palette slots, one fixed RGB color each; each color is fully
            // opaque, as FromArgb with three arguments sets alpha to 255.
            SteinPal[0] = Color.FromArgb(255, 255, 128);
            SteinPal[1] = Color.FromArgb(128, 255, 128);
            SteinPal[2] = Color.FromArgb(64, 128, 64);
            SteinPal[3] = Color.FromArgb(128, 128, 64);
            SteinPal[4] = Color.FromArgb(192, 0, 64);
            SteinPal[5] = Color.FromArgb(128, 64, 64);
            SteinPal[6] = Color.FromArgb(128, 64, 0);
            SteinPal[7] = Color.FromArgb(128, 0, 128);
            SteinPal[8] = Color.FromArgb(128, 0, 255);
            SteinPal[9] = Color.FromArgb(0, 0, 255);
            SteinPal[10] = Color.FromArgb(0, 0, 160);
            SteinPal[11] = Color.FromArgb(0, 128, 192);
            SteinPal[12] = Color.FromArgb(128, 128, 255);
            SteinPal[13] = Color.FromArgb(0, 128, 128);
            SteinPal[14] = Color.FromArgb(0, 128, 64);
            SteinPal[15] = Color.FromArgb(0, 64, 0);
        }
    }
}
