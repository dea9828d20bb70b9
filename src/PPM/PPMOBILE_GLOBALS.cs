/*
 * Holds the state of one ball show: fixed limits and angle constants, the current settings each
 * paired with an earlier copy, the drawing objects, and a sine table in whole numbers that all
 * instances share. Three settings are properties with code behind them. Showablauf, Positionsmodus
 * and Raumgrafik each keep exactly one entry checked in the main menu and the context menu to
 * match their value. Showablauf also asks for a room redraw and refreshes the settings dialog of
 * an ALMEZO_THEATER parent. The constructor stores the base globals and the owning show window
 * before it sets these properties, because their setters read both.
 */
using System;
using zenraTra;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Text;
using TheaterPrj;

namespace PPM
{
    /// <summary>
    /// Most members are public fields with no checks here, so limits such as the *_UD_MAX constants
    /// are not enforced by this class.
    /// </summary>
    [CLSCompliant(true)]
    public class PPMOBILE_GLOBALS : PPM_TEXTE
    {
        public const int PPMMAXDATEIL = 256; 
        public const int PPMSEKUNDEN_TIMER = 2; /* in 500 Millisekunden */
        public const int PPMBEEP_TIMER = 3;

        public const int RAUMFAKTORMAX = 12; 
        public const int PPMKUGELV_UD_MAX = 12; 
        public const int PPMSKFAKTOR_UD_MAX = 99;
        public const int BBWKOMPONENTE_UD_MAX = 16; 
        public const int KGFAKTOR_UD_MAX = 25; 
        public const int PPMROTATION_UD_MAX = 100; 
        public const float GRAFIKFAKTOR = 0.6f; /* nur bei 2D relevant */
        public const float KUGELMIN_LINIE = 1.7f; /* Kugel&Boden: Linie ab Kugelmindurchmesser = KUGELMIN_LINIE */

        public const float KGMIN_LINIE_BLOCKER = 3f; /* für Blocker: wegen Breite des Blockerstäbchens. Kugelfunktionen getrennt */

        public const int PPMKUGELOBJEKTZEIT = 4;
        public const int PROGRAMMINDEXMAX = 313;
        public const int PPMDRAW_OBJEKT_ANZ = 12;
        public const int PPMKUGELFORMMAX_ANZ = 8;
        public const int PPMBITMAPANZ = 840;
        public const int PPMKUGELFORM_D = 221;

        public const int PPMKUGEL_DMIN = 11;

        public const int PPMAUFRUFMIN = 20;

        public const int PPMOBILE_FREQUENZ = 5000;

        public const int PPMMITPEN = 1;

        /// <summary>
        /// Nine counts. The array reference is readonly but its elements are not, so the counts can
        /// still be changed.
        /// </summary>
        public readonly int[] PPMBACKBUFFERANZ = new[] { 96, 32, 16, 32, 32, 16, 64, 3 /* BEEPS 2x + Stop */,
                1 /* Schoner */};
        /// <summary>
        /// These are instance fields, not constants, so each instance can change them. The
        /// constructor copies PPMKUGELMAX_ANZ into PPMKGGETROFFENMAX and PPMKUGELANF_ANZ into
        /// Kugelmax.
        /// </summary>
        public int PPMKUGELMAX_ANZ = 500;
        public int PPMKUGELANF_ANZ = 6;
        public int PPMKGGETROFFENMAX = 500; /* Getroffenmax wird durch PPMKUGELMAX_ANZ begrenzt. */

        public const int PPMKLANGTHEMEN = 14; /* Anzahl der Klangthemen */
        public const int PPMKLANGDATEIEN = 9;

        public PERPETUUM_MOBILE Perpetuum_Mobile;
        public const int PPMPIXELARRAY = 8;
        public const int PPMTRACKMINX = 100;
        public const int PPMTRACKMINY = 120;
        public const int PPMJOYTHRESHOLD = 32;

        /// <summary>
        /// Angle limits in whole degrees. Each suffixed variant lies two above or two below its
        /// base angle, for example 178, 180 and 182.
        /// </summary>
        public const int PPMGRZM = 360;
        public const int PPMGRZMA = 362;
        public const int PPMGRZM2 = 180;
        public const int PPMGRZM2A = 182;
        public const int PPMGRZM2I = 178;
        public const int PPMGRZM4 = 90;
        public const int PPMGRZM4A = 92;
        public const int PPMGRZM4I = 88;
        public const int PPMGRZM90 = 91; /* GRZM/4 + 1 */
        public const int PPMGRZM180 = 181; /* GRZM/2 + 1 */
        public const int PPMGRZM270 = 271; /* GRZM/2 + 90 + 1 */
        public const float PPMBOGENWERTFAKTOR = 57.29747f;
        public const int PPMCESHIFT = 11; // = 2048

        /// <summary>
        /// Peak value of PPMSINTAB. The table reaches 32000 at index PPMGRZM90 and -32000 at index
        /// PPMGRZM270.
        /// </summary>
        public const int PPMTABWERT = 32000;
        public BASIS_GLOBALS.Point3D BaoPos;
        public BASIS_GLOBALS.Point3D StartBaoPos;
        public BASIS_GLOBALS.Point3D BaoWeise;
        public int Bao_Reihe_Nr;
        public HatchBrush HatchBrush;
        public SolidBrush SolidWhiteBrush;
        public SolidBrush SolidBlackBrush;
        public Color Hintergrundfarbe;
        public Pen WhitePen;
        public Pen BlackPen;
        public int cxBorder;
        public Rectangle CursorRect;
        public Rectangle ScrClRect;
        public int SpfGrmin;
        public Rectangle KugelRect;
        public Rectangle KugelbodenRect;
        public int Kugel_d_min;
        public int PPM_Init;
        public Point BlGr;
        public Point PinselNullPkt;
        public bool PPM_AKNeu;
        /// <summary>
        /// Struct field, so code can assign members of SrD in place, but copying SrD to a local
        /// variable copies all its rectangles and points.
        /// </summary>
        public Showraumdaten SrD;



        public int HatchStyle;
        public Color GrdfWfl1;
        public Color GrdfWfl2;
        public int Entkopplung;
        public Point Blocker_Pos;


        public int CursorPos_Diff;
        public Point JoyaltPos;
        public int Kugel_v;
        public bool Mit_Blocker;

        public bool Kv_impulsiv;
        public int Kv_dynamisch;
        public bool Mit_Schwerkraft;

        /// <summary>
        /// Backing field for Showablauf. Code inside the class that writes it directly skips the
        /// menu, redraw and dialog updates.
        /// </summary>
        bool Showablauf_Privat;
        public bool Showablauf
        {
            get { return Showablauf_Privat; }
            set
            {
                // While a blocker is active the show cannot be started. The request is answered
                // with the system Hand sound instead.
                if (value && Mit_Blocker)
                {
                    System.Media.SystemSounds.Hand.Play();
                    // Goes through the setter again with false, so the menus, the redraw flag and
                    // the dialog still reflect the stopped state. That second pass cannot recurse,
                    // because it passes false.
                    Showablauf = false;
                    return;
                }
                Showablauf_Privat = value;
                // Set on every assignment, including false, so the room is redrawn whether the
                // show starts or stops.
                Showraum_zeichnen = 1;
                if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                {
                    // The show entries of the context menu start after as many items as the second
                    // dimension of KontextMenueTexte has. Index i is the show switch, i+1 the room
                    // graphics submenu and i+2 the position mode submenu.
                    var i = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
                    BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[2].Checked = value;
                    BGlobals.BasisKontextMenue.MenuItems[i].Checked = value;

                }
                // The dialog is refreshed only if this show's MDI parent is an ALMEZO_THEATER
                // whose settings dialog is owned by this show window. Any other show's dialog is
                // left alone.
                var J = this.Perpetuum_Mobile.MdiParent as ALMEZO_THEATER;
                if (J != null && J.TheaterGlobals.PPMobile_Dialog != null &&
                    J.TheaterGlobals.PPMobile_Dialog.Owner == Perpetuum_Mobile)
                {
                    J.TheaterGlobals.PPMobile_Dialog.Basis_Init(true, true);
                }
            }
        }

        int Positionsmodus_Privat;
        /// <summary>
        /// The mode is 1-based: mode 1 checks submenu entry 0 under main menu item 4 and context
        /// menu item i+2.
        /// </summary>
        public int Positionsmodus
        {
            get { return Positionsmodus_Privat; }
            set
            {
                var i = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
                if (Positionsmodus_Privat > 0 && BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                {
                    // The old entry is unchecked before the new value is stored, so only one mode
                    // stays checked. Assigning the same value unchecks and then checks the same
                    // entry.
                    BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].MenuItems[Positionsmodus_Privat - 1].Checked = false;
                    BGlobals.BasisKontextMenue.MenuItems[i+2].MenuItems[Positionsmodus_Privat - 1].Checked = false;
                }
                Positionsmodus_Privat = value;
                if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                {
                    BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].MenuItems[Positionsmodus_Privat - 1].Checked = true;
                    BGlobals.BasisKontextMenue.MenuItems[i+2].MenuItems[Positionsmodus_Privat - 1].Checked = true;
                }
            }
        }



        public int Kugel_v_Alt;
        public int Kv_dynamisch_Alt;
        public bool Mit_Blocker_Alt;
        public bool Mit_Schwerkraft_Alt;
        public int Positionsmodus_Alt;
        public bool Showablauf_Alt;
        public int Showraum_zeichnen;
        public int PPMSchwerkraftfaktor;
        public int Ballanordnung;

        public BASIS_GLOBALS.PointF3D Ballbewegung;
        public BASIS_GLOBALS.PointF3D Ballbewegung_Alt;
        public bool neue_Ballbewegung;
        public bool Bbw_zufaellig;
        public bool Bbw_BSSensor;
        public bool Kv_impulsiv_Alt;

        int Raumgrafik_Privat;
        /// <summary>
        /// Unlike Positionsmodus, the value is used directly as a 0-based submenu index. The
        /// constructor's value 2 checks the third entry under main menu item 3 and context menu
        /// item i+1.
        /// </summary>
        public int Raumgrafik
        {
            get { return Raumgrafik_Privat; }
            set
            {
                var i = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
                if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                {
                    // Unchecks the entry for the old value first, so switching from 2 to 0 leaves
                    // only entry 0 checked.
                    BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].MenuItems[Raumgrafik_Privat].Checked = false;
                    BGlobals.BasisKontextMenue.MenuItems[i + 1].MenuItems[Raumgrafik_Privat].Checked = false;
                }
                Raumgrafik_Privat = value;
                if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                {
                    BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].MenuItems[Raumgrafik_Privat].Checked = true;
                    BGlobals.BasisKontextMenue.MenuItems[i + 1].MenuItems[Raumgrafik_Privat].Checked = true;
                }
            }
        }

        public int Raumgrafik_Alt;
        public int Objekt_Art;
        public int Objekt_Art_Alt;
        public int Umgebungslichtwert;
        public int Umgebungslichtwert_Alt;
        public bool neuer_Umgebungslichtwert;
        public bool Lichtsensor_aktiv;
        public bool Lichtsensor_aktiv_Alt;
        public int PPMSchwerkraftfaktor_Alt;
        public int Ballanordnung_Alt;
        public int Kugelmax;
        public int KgGrFaktor;
        public int KgGrvariabel;
        public int Raumfaktor;
        public Point Raumtiefe;
        public int Kugelmax_Neu;
        public int KgGrFaktor_Neu;
        public int Raumfaktor_Neu;

        public int Kugelmax_Alt;
        public int KgGrFaktor_Alt;
        public int KgGrvariabel_Alt;
        public int Raumfaktor_Alt;
        public int Grafikausgabemodus;
        public int Grafikausgabemodus_Alt;
        public bool MT_Ablauf;
        public bool int_Arithmetik;
        public bool SynchronSignal;
        public bool int_Arithmetik_Alt;
        public bool SynchronSignal_Alt;
        public bool Bbw_zufaellig_Alt;
        public bool Bbw_BSSensor_Alt;
        public int Rotation;
        public int Rotation_Alt;
        public bool Neue_Rotation;
        public bool Rotat_Zufall;
        public bool Rotat_Zufall_Alt;
        public BASIS_GLOBALS.Point3D Drehachse;
        public BASIS_GLOBALS.Point3D Drehachse_Alt;
        public bool Neue_Drehachse;

        public DIRECTSOUND DSound;
        /// <summary>
        /// PPMMAXDATEIL only sets the starting capacity. A StringBuilder grows past 256 characters
        /// if longer text is appended.
        /// </summary>
        public StringBuilder PPM_Dateiname = new StringBuilder(PPMMAXDATEIL);
        public string PPM_Daten_FilenamePath;
        public int PPMDialogSeite;
        public bool PPMDialog_Init;
        public int Gr_Init;

        public bool Klang3D;
        public bool Klang3D_Alt;
        public int Klangthema;
        public int Klangthema_Alt;

        public DIRECTDRAW DDraw;
        public int BSSchoner;

        public int maxLength;

        /// <summary>
        /// Shifted by one degree: entry n holds the sine of n-1 degrees times 32000, and entry 0
        /// repeats entry 1. For example, entry 2 is 558 (sine of 1 degree), entry 91 (PPMGRZM90) is
        /// 32000 and entry 181 (PPMGRZM180) is 0. After the zero at entry 361 the values run on
        /// through another quarter turn.
        /// </summary>
        static public readonly int[] PPMSINTAB = new[] {
        0,0,558,1117,1675,2232,2789,3345,3900,4454,5006,5557,6106,6653,7198,7742,8282,8820,9356,9889,10418,10945,
        11468,11987,12503,13016,13524,14028,14528,15023,15514,16000,16481,16957,17428,17894,18354,18809,19258,19701,20138,20569,20994,21412,21824,
        22229,22627,23019,23403,23781,24151,24513,24869,25216,25556,25889,26213,26529,26837,27138,27429,27713,27988,28254,28512,28761,29002,29233,29456,
        29670,29875,30070,30257,30434,30602,30760,30910,31049,31180,31301,31412,31514,31606,31689,31761,31825,31878,31922,31956,31981,31995,32000,31995,
        31981,31956,31922,31878,31825,31761,31689,31606,31514,31412,31301,31180,31049,30910,30760,30602,30434,30257,30070,29875,29670,29456,29233,
        29002,28761,28512,28254,27988,27713,27429,27138,26837,26529,26213,25889,25556,25216,24869,24513,24151,23781,23403,23019,22627,22229,21824,
        21412,20994,20569,20138,19701,19258,18809,18354,17894,17428,16957,16481,16000,15514,15023,14528,14028,13524,13016,12503,11987,11468,10945,
        10418,9889,9356,8820,8282,7742,7198,6653,6106,5557,5006,4454,3900,3345,2789,2232,1675,1117,558,0,-558,-1117,-1675,-2232,-2789,-3345,-3900,
        -4454,-5006,-5557,-6106,-6653,-7198,-7742,-8282,-8820,-9356,-9889,-10418,-10945,-11468,-11987,-12503,-13016,-13524,-14028,-14528,-15023,
        -15514,-16000,-16481,-16957,-17428,-17894,-18354,-18809,-19258,-19701,-20138,-20569,-20994,-21412,-21824,-22229,-22627,-23019,-23403,
        -23781,-24151,-24513,-24869,-25216,-25556,-25889,-26213,-26529,-26837,-27138,-27429,-27713,-27988,-28254,-28512,-28761,-29002,-29233,-29456,
        -29670,-29875,-30070,-30257,-30434,-30602,-30760,-30910,-31049,-31180,-31301,-31412,-31514,-31606,-31689,-31761,-31825,-31878,-31922,-31956,
        -31981,-31995,-32000,-31995,-31981,-31956,-31922,-31878,-31825,-31761,-31689,-31606,-31514,-31412,-31301,-31180,-31049,-30910,-30760,-30602,
        -30434,-30257,-30070,-29875,-29670,-29456,-29233,-29002,-28761,-28512,-28254,-27988,-27713,-27429,-27138,-26837,-26529,-26213,-25889,-25556,
        -25216,-24869,-24513,-24151,-23781,-23403,-23019,-22627,-22229,-21824,-21412,-20994,-20569,-20138,-19701,-19258,-18809,-18354,-17894,
        -17428,-16957,-16481,-16000,-15514,-15023,-14528,-14028,-13524,-13016,-12503,-11987,-11468,-10945,-10418,-9889,-9356,-8820,-8282,-7742,
        -7198,-6653,-6106,-5557,-5006,-4454,-3900,-3345,-2789,-2232,-1675,-1117,-558,0,558,1117,1675,2232,2789,3345,3900,4454,5006,5557,
        6106,6653,7198,7742,8282,8820,9356,9889,10418,10945,11468,11987,12503,13016,13524,14028,14528,15023,15514,16000,16481,16957,
        17428,17894,18354,18809,19258,19701,20138,20569,20994,21412,21824,22229,22627,23019,23403,23781,24151,24513,24869,25216,25556,25889,26213,
        26529,26837,27138,27429,27713,27988,28254,28512,28761,29002,29233,29456,29670,29875,30070,30257,30434,30602,30760,30910,31049,31180,31301,
        31412,31514,31606,31689,31761,31825,31878,31922,31956,31981,31995
        };

        /// <summary>
        /// Geometry of the show room and the viewer, with the viewer's position and a second 3D
        /// point.
        /// </summary>
        public struct Showraumdaten
        {
            public Rectangle ShowraumRect;
            public Rectangle ShowraumBodenRect;
            public Point ShowraumTiefe;
            public BASIS_GLOBALS.Point3D ZuschauerPos;
            public BASIS_GLOBALS.Point3D ZuschauerB_v;
        };

        private BASIS_GLOBALS BGlobals;

        /// <summary>
        /// Assignment order matters: BGlobals and Perpetuum_Mobile must be set before the
        /// Raumgrafik, Positionsmodus and Showablauf setters run, because those setters read them.
        /// </summary>
        public PPMOBILE_GLOBALS(PERPETUUM_MOBILE PP_Mobile, BASIS_GLOBALS BasisGlobals)
        {
            BGlobals = BasisGlobals;
            this.Perpetuum_Mobile = PP_Mobile;
            PPMDialog_Init = false;
            Grafikausgabemodus = 2;
            MT_Ablauf = false;
            int_Arithmetik = false;
            // Goes through the property, so the matching room graphics menu entries are checked if
            // the menus already exist.
            Raumgrafik = 2;
            Raumfaktor = 3;
            SpfGrmin = 500;
            PPM_Init = 0;
            Hintergrundfarbe = Color.Beige;
            Rotation = 4;
            Drehachse.X = Drehachse.Y = Drehachse.Z = 1;
            Objekt_Art = 7;
            Umgebungslichtwert = 100;
            Klangthema = 1;
            Klang3D = true;
            Raumtiefe.X = 0;
            Raumtiefe.Y = 100;
            KugelRect.X = KugelRect.Y = 0;
            KugelRect.Width = KugelRect.Height = 500;
            cxBorder = 2;
            Kugel_d_min = 11;
            BlGr.X = 56;
            BlGr.Y = 11;
            Blocker_Pos.X = 100;
            Blocker_Pos.Y = 100;
            Kugel_v = 3;
            Kv_dynamisch = 1;
            Mit_Schwerkraft = true;
            // Goes through the property, which unchecks the entry for the previous stored mode
            // before checking the entry for mode 1.
            Positionsmodus = 1;
            // Mit_Blocker is still false here, so this takes the normal path and refreshes the
            // menus and the dialog rather than playing the warning sound.
            Showablauf = false;
            // Copies the speed just set, so the gravity factor starts at 3. Later changes to
            // Kugel_v do not carry over.
            PPMSchwerkraftfaktor = Kugel_v;
            Ballanordnung = 1;
            Bbw_zufaellig = true;
            PPM_AKNeu = true;
            // The show starts with PPMKUGELANF_ANZ (6) balls. The hit limit is reset to
            // PPMKUGELMAX_ANZ (500) on the next line.
            Kugelmax = PPMKUGELANF_ANZ;
            PPMKGGETROFFENMAX = PPMKUGELMAX_ANZ;
            KgGrFaktor = 2;
            // All three *_Neu fields get the same starting value, 255, in one chained assignment.
            Kugelmax_Neu = KgGrFaktor_Neu = Raumfaktor_Neu = 255;
            Entkopplung = 2;
            GrdfWfl1 = Color.FromArgb(255, 0, 0);
            GrdfWfl2 = Color.FromArgb(255, 255, 0);
        }
    }

    // Klangnummern der Klangdateien je Thema (DIRECTSOUND.Sound_Play)
    public enum PPM_KSTDEF { Sonderklang1 = 1, Sonderklang2, Sonderklang3, Sonderklang4, Sonderklang5, Sonderklang6, Sonderklang7, Sonderklang8, Sonderklang9 }

    // getroffene Wand (PPMKUGEL.Wand)
    public enum WAND { WAND_KEINE = 0, WAND_L = 1, WAND_R = 2, WAND_BO = 3, WAND_U = 4, WAND_S = 5, WAND_V = 6 }

    // Objektarten als Bitmaske (PPMOBILE_GLOBALS.Objekt_Art)
    public enum OBJART { ObjArt_Kugel = 1, ObjArt_Tetra = 2, ObjArt_KugTetra = 3, ObjArt_Wuerfel = 4, ObjArt_KugWuerfel = 5, ObjArt_TetraWuerfel = 6, ObjArt_Fourier = 7 }

    // Zuschauerposition (PPMOBILE_GLOBALS.Positionsmodus)
    public enum ZUSPNT_MODUS { MD_FEST = 1, MD_WANDERND = 3, MD_BEW_GEG = 4 }

    // Raumgrafik ohne eigene Wandgrafik (PPMOBILE_GLOBALS.Raumgrafik)
    public enum RAUM_ZWEITE_GRAFIKAM { MDZG_GANZBILD = 3, MDZG_UEBERLAGERN_ZAEHLEN = 4 }
}
