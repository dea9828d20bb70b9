/*
 * Turns a grid of cells into a moving 3D sound. Each Klangausgabe call first re-initialises the
 * sound setup when flags or the sound selection change. Grafikklang then waits out a tempo-derived
 * number of calls before asking Grafikklangposition for the next cell. That method walks
 * MatrixXIndex and Klangpos through the grid in one of six scan orders, can trim dead cells from
 * the ends of each row or column, and takes a depth from the cell's value. Grafikklang scales the
 * result by Raumfaktor and hands it, with a velocity from the previous position, to the active
 * sound buffers or to the listener. All scan state lives in fields shared by the step methods, so
 * InitKlangpos must run before the first step of a new scan.
 */
using System;
using System.Drawing;

namespace CLS
{
    [CLSCompliant(true)]
    public class KLANGAUSGABE
    {
        private zenraTra.BASIS_GLOBALS BGlobals;
        private CLIFES_GLOBALS CLSGlobals;

        /// <summary>
        /// Supplies the grid, its flags and the drawing helpers; the constructor does not set it,
        /// so the caller must assign it before Klangausgabe runs.
        /// </summary>
        public CLIFES CLifeS_KLANGAUSG;

        /// <summary>
        /// Positions in scaled 3D space. The _alt copies hold the values from the previous call, so
        /// Grafikklang can take a velocity as the difference.
        /// </summary>
        public zenraTra.BASIS_GLOBALS.Point3D SoundPos;
        public zenraTra.BASIS_GLOBALS.Point3D SoundPos_alt;
        public zenraTra.BASIS_GLOBALS.Point3D ZuhoererPos;
        public zenraTra.BASIS_GLOBALS.Point3D ZuhoererPos_alt;
        /// <summary>
        /// Unscaled position: X and Y are pixel offsets within the output window, and Z is a depth
        /// that Grafikklang maps through Tiefe.Y / 255.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.PointF3D Klangpos;
        /// <summary>
        /// HzKlangpos is the start of the current scan or ring, HzKlangpos2 the top-left cell of
        /// the range and HzKlangpos3 the bottom-right cell, or the opposite ring corner in the
        /// spiral modes.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.PointF3D HzKlangpos;
        private zenraTra.BASIS_GLOBALS.PointF3D HzKlangpos2;
        private zenraTra.BASIS_GLOBALS.PointF3D HzKlangpos3;

        /// <summary>
        /// Index into the row-major MatrixX, so one row down adds MatrixSpalten. HzMatrixXIndex
        /// keeps the index that rows, columns and rings restart from.
        /// </summary>
        private int MatrixXIndex;
        private int HzMatrixXIndex;

        /// <summary>
        /// Only Y is used: the depth given to the 3D buffer and listener, and the Z scale in
        /// Grafikklang.
        /// </summary>
        private System.Drawing.Point Tiefe;

        /// <summary>
        /// Mask of the sounds that have been started: bit 0 is sound id 1 and bit 23 is sound id
        /// 24. It is compared with ClSounds to start or stop only the difference.
        /// </summary>
        private int ClSounds_ist;
        private int ClKlangthema_ist;
        /// <summary>
        /// Cells still to visit in the current row or column. The Hz copies keep the full or ring
        /// extent that a new row, column or edge starts from.
        /// </summary>
        private int SpaltenAnz;
        private int HzSpaltenAnz;
        private int ZeilenAnz;
        private int HzZeilenAnz;
        /// <summary>
        /// Used only by innen_aussen_pos: the current ring size in cells, and the i_a_ spans
        /// between HzKlangpos and HzKlangpos3 in cells.
        /// </summary>
        private int Spaltenanzahl;
        private int Zeilenanzahl;
        private int i_a_SpaltenAnz;
        private int i_a_ZeilenAnz;
        /// <summary>
        /// The Einfach_ and Dezimal_ helpers read these to decide whether to step forward or
        /// backward through the index.
        /// </summary>
        private bool links_rechts;      //Anlaufrichtung links nach rechts
        private bool oben_unten;        //Anlaufrichtung oben nach unten
        /// <summary>
        /// Klangpos_Init marks a position that was just set and must be output once before any
        /// stepping. l_r_pos_Init and u_o_pos_Init tell the spiral modes to jump to the start of a
        /// new edge.
        /// </summary>
        private bool Klangpos_Init;
        private bool l_r_pos_Init;
        private bool u_o_pos_Init;
        /// <summary>
        /// The edge (1 to 4) that the spiral modes are on; InitKlangpos resets it to 1.
        /// </summary>
        private int Eckpunkt;

        /// <summary>
        /// Matrix cells per step (at least 1), the pixel distance of one step, and the per-cell
        /// pixel step used by the Dezimal_ helpers. InitKlangpos sets all three from ZPGr.
        /// </summary>
        private int Zelldvar;
        private float Zelldpos;
        private float Zelldpos_Muster;

        /// <summary>
        /// Calls still to skip before the next step. HzClKlangtakt is the tempo the wait was
        /// computed from, so a tempo change cuts the wait short.
        /// </summary>
        private int Warteschleifen;
        private int HzClKlangtakt;
        private int Raumfaktor;

        /// <summary>
        /// Step counter per second: WSInitzeit is the tick at which the current second began, and
        /// WSFelderanz counts the steps since then.
        /// </summary>
        private int WSFelderanz;
        private int WSInitzeit;
        private int WSFelderzeit;

        /// <summary>
        /// Only stores the two global objects; the scan and sound state stay at defaults until
        /// Klangausgabe_Init and InitKlangpos fill them.
        /// </summary>
        public KLANGAUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFES_GLOBALS CLifeSGlobals)
        {
            BGlobals = BasisGlobals;
            CLSGlobals = CLifeSGlobals;
        }


        /// <summary>
        /// One output tick: re-initialise when needed, step the position, and silence everything
        /// when DS_Art is 0. Any exception is passed to Ausnahmeprotokollierung instead of
        /// propagating.
        /// </summary>
        public void Klangausgabe()
        {
            try
            {
                // Init runs while ClGrafikklangInit is 1 to 6, or when the sound selection or
                // theme differs from the last one applied. Klangausgabe_Init records both, so an
                // unchanged selection does not restart the sounds on the next call.
                if ((CLSGlobals.ClGrafikklangInit > 0 && CLSGlobals.ClGrafikklangInit <= 6) ||
                    CLSGlobals.ClSounds != ClSounds_ist || CLSGlobals.ClKlangthema != ClKlangthema_ist)
                { Klangausgabe_Init(); }
                Grafikklang();
                // DS_Art 0 stops sound ids 1 to 24 after the step has run. It also clears
                // ClSounds_ist, so the next init starts every selected sound again, and switches
                // off position stepping.
                if (CLSGlobals.DS_Art == 0)
                {
                    int i = 0;
                    do
                    { i++; CLSGlobals.DSound.Stop_Sound(i); }
                    while (i < 24);
                    ClSounds_ist = 0;
                    CLifeS_KLANGAUSG.ClKlangausgabe = false;
                }
            }
            catch (Exception E)
            { BGlobals.BPrj.Ausnahmeprotokollierung(E, true); }
        }

        public void Klangausgabe_Init()
        {
            // Grows faster than linearly with ClKlangtiefe: a depth of 5 gives 5 * 1.5 = 7.5,
            // truncated to 7. A depth of 0 gives 0, which also forces Z to 0 in Grafikklang.
            Raumfaktor = (int)(CLSGlobals.ClKlangtiefe * (float)(CLSGlobals.ClKlangtiefe / 10d + 1d));
            // The 3D space is the panel's client area scaled by Raumfaktor; with Raumfaktor 0 it
            // collapses to zero size.
            System.Drawing.Rectangle R = BGlobals.FormPanel.ClientRectangle;
            R.Width *= Raumfaktor;
            R.Height *= Raumfaktor;
            // Depth equals the scaled height but is raised to at least 255 while scaling is on.
            // For example, a 100-pixel panel with Raumfaktor 2 gives 200, which is raised to 255.
            Tiefe.Y = R.Bottom;
            if (Raumfaktor != 0 && Tiefe.Y < 255) { Tiefe.Y = 255; }
            // Sound and listener start together at the centre of the space.
            ZuhoererPos.X = SoundPos.X = (R.Right - R.Left) / 2;
            ZuhoererPos.Y = SoundPos.Y = (R.Bottom - R.Top) / 2;
            ZuhoererPos.Z = SoundPos.Z = Tiefe.Y / 2;
            if (CLSGlobals.Grafikmodus == 204)
            { ZuhoererPos.X = SoundPos.X /= 2; R.Width /= 2; }  //Klangwiedergabe zwischen den Lautsprechern
            // Copying the start into the _alt fields makes the next velocity measured from the
            // centre.
            SoundPos_alt = ZuhoererPos_alt = SoundPos;

            zenraTra.BASIS_GLOBALS.Point3D Soundgeschw = new zenraTra.BASIS_GLOBALS.Point3D();
            // A new theme counts as if nothing were playing, so the loop below starts every
            // selected sound again.
            if (CLSGlobals.ClKlangthema != ClKlangthema_ist)
            { ClSounds_ist = 0; ClKlangthema_ist = CLSGlobals.ClKlangthema; }
            // Walks bits 0 to 23 of the wanted and the started masks together, with i as the
            // 1-based sound id. A bit set only in ClSounds starts that sound at SoundPos, a bit
            // set only in ClSounds_ist stops it, and every id gets its volume from
            // ClSoundsLautstaerke[i - 1]. For example, wanted 0b101 and started 0b110 start sound
            // 1, stop sound 2 and leave sound 3 playing.
            int iSounds_ist = ClSounds_ist, iClSounds = CLSGlobals.ClSounds;
            int i = 0;
            do
            {
                i++;
                if ((iClSounds & 1) != 0 && (iSounds_ist & 1) == 0)
                { CLSGlobals.DSound.Sound_Play(i, true, false, false, SoundPos, Soundgeschw); }
                CLSGlobals.DSound.Klangstaerke(24, i, i, CLSGlobals.ClSoundsLautstaerke[i - 1]);
                if ((iClSounds & 1) == 0 && (iSounds_ist & 1) != 0)
                { CLSGlobals.DSound.Stop_Sound(i); }
                iClSounds >>= 1; iSounds_ist >>= 1;
            }
            while (i < 24);
            // Records what now plays, so the change test in Klangausgabe stays quiet until the
            // selection changes again.
            ClSounds_ist = CLSGlobals.ClSounds;

            // The 3D buffer and the listener get the same rectangle R and depth Tiefe, so
            // positions set later refer to one space.
            CLSGlobals.DSound.Set3DBuffer(true, R, Tiefe, CLSGlobals.DSound.RefDS3DBuffer, CLSGlobals.DSound.Backbuffer_Datei, CLSGlobals.DSound.RefDS3DBackbuffer);
            CLSGlobals.DSound.Set3DListener(R, 2, Tiefe);

            // Zero velocity plus the vectors (0,0,1) and (0,1,0); Grafikklang passes the same pair
            // in the same order when it moves the listener.
            zenraTra.BASIS_GLOBALS.Point3D Listenergeschw = new zenraTra.BASIS_GLOBALS.Point3D(0, 0, 0);
            zenraTra.BASIS_GLOBALS.Point3D Listenerfront = new zenraTra.BASIS_GLOBALS.Point3D(0, 0, 1);
            zenraTra.BASIS_GLOBALS.Point3D Listenerkopf = new zenraTra.BASIS_GLOBALS.Point3D(0, 1, 0);
            CLSGlobals.DSound.Direct3D_Listener(0x04, System.Drawing.Point.Empty, 0, ZuhoererPos, Listenergeschw, Listenerfront, Listenerkopf);

            CLifeS_KLANGAUSG.Neue_Positionen = true;
        }

        /// <summary>
        /// Runs once per Klangausgabe call. It counts down the wait, and only when the wait has
        /// expired, or an init or tempo change forces it, steps the scan and moves the sounds or
        /// the listener.
        /// </summary>
        protected void Grafikklang()
        {
            System.Drawing.Point Klangspeichererpos = System.Drawing.Point.Empty;
            zenraTra.BASIS_GLOBALS.Point3D Listenerkopf = new zenraTra.BASIS_GLOBALS.Point3D(0, 0, 1);
            zenraTra.BASIS_GLOBALS.Point3D Listenerkopf0 = new zenraTra.BASIS_GLOBALS.Point3D(0, 1, 0);
            zenraTra.BASIS_GLOBALS.Point3D SoundGeschwindigkeit;

            Klangtakt_Wartezeit();

            // Returns while calls remain to wait, unless an init is pending or the tempo changed;
            // otherwise it reloads the wait. ClKlangtakt 10 loads 10 * 2 = 20, so a step happens
            // every 20th call. ClKlangtakt 0 loads 0, so every call steps.
            if (Warteschleifen > 0 && CLSGlobals.ClGrafikklangInit == 0 && HzClKlangtakt == CLSGlobals.ClKlangtakt)
            { return; }
            else
            {
                Warteschleifen = (int)(CLSGlobals.ClKlangtakt * (float)(CLSGlobals.ClKlangtakt / 10d + 1d));
                HzClKlangtakt = CLSGlobals.ClKlangtakt;
            }

            Grafikklangposition();

            // Nothing is positioned while no sound has been started, but the _alt fields below are
            // still updated.
            if (ClSounds_ist != 0)
            {
                // Sound_Bewegung chooses what moves: the sound sources, or else the listener while
                // the sources stay put. X and Y scale by Raumfaktor, so Klangpos.X 40 with
                // Raumfaktor 7 gives 280.
                if (CLSGlobals.Sound_Bewegung)
                {
                    SoundPos.X = (int)(Klangpos.X * Raumfaktor);
                    SoundPos.Y = (int)(Klangpos.Y * Raumfaktor);
                }
                else
                {
                    ZuhoererPos.X = (int)(Klangpos.X * Raumfaktor);
                    ZuhoererPos.Y = (int)(Klangpos.Y * Raumfaktor);
                }
                // Z maps the cell depth onto Tiefe.Y: a depth of 255 reaches Tiefe.Y and 127.5
                // reaches half of it. With Raumfaktor 0 both Z values are forced to 0.
                if (Raumfaktor > 0)
                {
                    if (CLSGlobals.Sound_Bewegung)
                    { SoundPos.Z = (int)(Klangpos.Z * Tiefe.Y / 255f); }
                    else
                    { ZuhoererPos.Z = (int)(Klangpos.Z * Tiefe.Y / 255f); }
                }
                else { ZuhoererPos.Z = SoundPos.Z = 0; }

                // During an init the previous positions are set to the current ones, so the jump
                // to the new start cell yields zero velocity.
                if (CLSGlobals.ClGrafikklangInit > 0)
                { SoundPos_alt = SoundPos; ZuhoererPos_alt = ZuhoererPos; }

                // Velocity is the change in scaled position since the last step that reached this
                // point.
                if (CLSGlobals.Sound_Bewegung)
                { SoundGeschwindigkeit.X = SoundPos.X - SoundPos_alt.X; SoundGeschwindigkeit.Y = SoundPos.Y - SoundPos_alt.Y; SoundGeschwindigkeit.Z = SoundPos.Z - SoundPos_alt.Z; }
                else
                { SoundGeschwindigkeit.X = ZuhoererPos.X - ZuhoererPos_alt.X; SoundGeschwindigkeit.Y = ZuhoererPos.Y - ZuhoererPos_alt.Y; SoundGeschwindigkeit.Z = ZuhoererPos.Z - ZuhoererPos_alt.Z; }

                // Bit i of ClSounds selects RefDS3DBuffer[i], which belongs to sound id i + 1. The
                // loop stops as soon as no higher bits remain.
                if (CLSGlobals.Sound_Bewegung)
                {
                    int iClSounds = CLSGlobals.ClSounds;
                    int i = 0;
                    do
                    {
                        if ((iClSounds & 1) != 0)
                        {
                            CLSGlobals.DSound.Direct3D_Sound(CLSGlobals.DSound.RefDS3DBuffer[i], SoundPos, SoundGeschwindigkeit);
                        }
                        iClSounds >>= 1; i++;
                        if (iClSounds == 0) break;
                    }
                    while (i < 24);
                }
                else
                {
                    // Moves the listener instead, with the velocity and the same orientation pair
                    // that Klangausgabe_Init uses.
                    CLSGlobals.DSound.Direct3D_Listener(0x04, Klangspeichererpos, 0, ZuhoererPos, SoundGeschwindigkeit, Listenerkopf, Listenerkopf0);
                }
                CLifeS_KLANGAUSG.Neue_Positionen = true;
            }
            // Recorded on every call that gets past the wait, including calls where no sound
            // plays, so a later velocity is measured from here.
            SoundPos_alt = SoundPos;
            ZuhoererPos_alt = ZuhoererPos;
        }

        protected void Klangtakt_Wartezeit()
        {
            // Moves the wait one call toward zero from either sign, then counts steps per second.
            if (Warteschleifen > 0)
            { Warteschleifen--; }
            else if (Warteschleifen < 0)
            { Warteschleifen++; }
            WSFelderzeit = Environment.TickCount;
            // While still waiting within the current second nothing is counted. A call is counted
            // once the wait has run out or a full second has passed.
            if (Warteschleifen > 0 && WSFelderzeit - WSInitzeit < 1000) return;
            WSFelderanz++;
            // After at least 1000 ms of Environment.TickCount, the count is published as Klangtakt
            // and restarted. The reset to -1 means the next counted call brings it to 0.
            if (WSFelderzeit - WSInitzeit >= 1000)
            {
                CLifeS_KLANGAUSG.Neuer_Klangtakt = true;
                CLifeS_KLANGAUSG.Klangtakt = WSFelderanz;
                WSInitzeit = WSFelderzeit; WSFelderanz = -1;
            }
        }


        /// <summary>
        /// Advances the scan by one step, then reads the cell at the new index. A live cell (bit
        /// 128 set) gives Klangpos.Z from its value and may be drawn; an empty cell gets Z from the
        /// ClLeerfeldpos rule and may get a small marker.
        /// </summary>
        private void Grafikklangposition()
        {
            short Feld;
            short Matrixwert;
            int SFeld = 0;
            System.Drawing.Color FCol, matCol = System.Drawing.Color.Black;

            // A pending init rebuilds the range and start first. Because InitKlangpos leaves
            // Klangpos_Init set, the step method then outputs the start cell without advancing.
            if (CLSGlobals.ClGrafikklangInit > 0) { InitKlangpos(); }  //Initialisierung

            // Stepping stops once a step method clears ClKlangausgabe, and Klangpos then stays on
            // the last cell. ClKlangmodus values outside 1 to 5 select innen_aussen_pos.
            if (CLifeS_KLANGAUSG.ClKlangausgabe)
            {
                if (CLSGlobals.ClKlangmodus == 1)  //oben_unten
                {
                    oben_unten_pos(CLSGlobals.Musterausgabe, ref CLifeS_KLANGAUSG.ClKlangausgabe);
                }
                else if (CLSGlobals.ClKlangmodus == 2)  //links_rechts
                {
                    links_rechts_pos(CLSGlobals.Musterausgabe, ref CLifeS_KLANGAUSG.ClKlangausgabe);
                }
                else if (CLSGlobals.ClKlangmodus == 3) //außen_innen
                {
                    aussen_innen_pos(CLSGlobals.Musterausgabe, ref CLifeS_KLANGAUSG.ClKlangausgabe);
                }
                else if (CLSGlobals.ClKlangmodus == 4) //unten_oben
                {
                    unten_oben_pos(CLSGlobals.Musterausgabe, ref CLifeS_KLANGAUSG.ClKlangausgabe);
                }
                else if (CLSGlobals.ClKlangmodus == 5) //rechts_links
                {
                    rechts_links_pos(CLSGlobals.Musterausgabe, ref CLifeS_KLANGAUSG.ClKlangausgabe);
                }
                else //innen_außen
                {
                    innen_aussen_pos(CLSGlobals.Musterausgabe, ref CLifeS_KLANGAUSG.ClKlangausgabe);
                }
            }
            // Colour buffer for Fiktives_Matrixfeld: 9 entries for ZPGr of -3 and up, otherwise
            // ZPGr squared, so ZPGr -5 gives 25.
            int ISCol;
            if (CLSGlobals.ZPGr >= -3) { ISCol = 9; }
            else { ISCol = CLSGlobals.ZPGr * CLSGlobals.ZPGr; }
            System.Drawing.Color[] sCol = new System.Drawing.Color[ISCol];
            int ZahlMFeld = 1; int Farbmischung = CLSGlobals.Farbmischung;
            System.Drawing.Point MatrixFeldPos = System.Drawing.Point.Empty;
            // Drawing uses the unscaled pixel position, truncated to whole pixels.
            MatrixFeldPos.X = (int)(Klangpos.X);
            MatrixFeldPos.Y = (int)(Klangpos.Y);

            // With the decimal cell size below 4 pixels, the field value and colours come from
            // Fiktives_Matrixfeld; otherwise they come straight from MatrixX at the current index.
            if (CLSGlobals.Dezimaler_Z_d && CLSGlobals.Zellen_d < 4f)
            {
                Feld = CLifeS_KLANGAUSG.Fiktives_Matrixfeld(MatrixXIndex, Farbmischung, out matCol, ref sCol, out ZahlMFeld, ZeilenAnz, CLifeS_KLANGAUSG.MatrixSpalten);
            }
            else { Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex]; }

            // Matrixfelder mit Leben
            if ((Feld & 128) != 0)
            {
                // Zellenfarbe splits the live field into a colour and Matrixwert.
                CLifeS_KLANGAUSG.Zellenfarbe(Feld, out FCol, out Matrixwert);
                if (CLSGlobals.Klanggrafik)
                {
                    if (CLSGlobals.Zellen_d > 2f)
                    {
                        if (CLSGlobals.Grafikmodus == 204 || CLSGlobals.Grafikmodus == 203)
                        {
                            // SFeld collects the live neighbours relative to MatrixXIndex: 1 is
                            // the next row one column left, 2 the cell directly below, 4 the next
                            // row one column right, and 8 the cell to the right.
                            SFeld = 0;
                            if ((CLifeS_KLANGAUSG.MatrixX[MatrixXIndex + CLifeS_KLANGAUSG.MatrixSpalten - 1] & 128) != 0) { SFeld |= 1; }
                            if ((CLifeS_KLANGAUSG.MatrixX[MatrixXIndex + CLifeS_KLANGAUSG.MatrixSpalten] & 128) != 0) { SFeld |= 2; }
                            if ((CLifeS_KLANGAUSG.MatrixX[MatrixXIndex + CLifeS_KLANGAUSG.MatrixSpalten + 1] & 128) != 0) { SFeld |= 4; }
                            if ((CLifeS_KLANGAUSG.MatrixX[MatrixXIndex + 1] & 128) != 0) { SFeld |= 8; }
                        }
                    }

                    // Farbmischung 1 draws once with the mixed colour, and 2 draws once per colour
                    // collected in sCol (ZahlMFeld of them). Both apply only on the
                    // Fiktives_Matrixfeld path; everything else draws with the cell's own colour.
                    if (Farbmischung == 1 && CLSGlobals.Dezimaler_Z_d && CLSGlobals.Zellen_d < 4f)
                    {
                        CLifeS_KLANGAUSG.Zellenausgabe(CLSGlobals.Zellenausgabemodus, BGlobals.GDIPlus, SFeld, MatrixFeldPos, true, matCol, Matrixwert, false);
                    }
                    else if (Farbmischung == 2 && CLSGlobals.Dezimaler_Z_d && CLSGlobals.Zellen_d < 4f)
                    {
                        for (int i = 0; i < ZahlMFeld; i++)
                        {
                            CLifeS_KLANGAUSG.Zellenausgabe(CLSGlobals.Zellenausgabemodus, BGlobals.GDIPlus, SFeld, MatrixFeldPos, true, sCol[i], Matrixwert, false);
                        }
                    }
                    else
                    {
                        CLifeS_KLANGAUSG.Zellenausgabe(CLSGlobals.Zellenausgabemodus, BGlobals.GDIPlus, SFeld, MatrixFeldPos, true, FCol, Matrixwert, false);
                    }
                }
                // A live cell's depth is its Matrixwert minus 3, so a value of 130 gives Z 127.
                Matrixwert = (short)(Matrixwert - 3);
                Klangpos.Z = Matrixwert;
            }
            else // Matrixfelder ohne Leben
            {
                // Empty cells: rule 1 keeps the previous Z, since the assignment changes nothing.
                // Rule 2 sets 127.5, rule 3 sets 0 and rule 4 sets 255. Any other value picks a
                // random whole number from 0 to 255.
                if (CLSGlobals.ClLeerfeldpos == 1) { CLSGlobals.ClLeerfeldpos = 1; }
                else if (CLSGlobals.ClLeerfeldpos == 2) { Klangpos.Z = 127.5f; }
                else if (CLSGlobals.ClLeerfeldpos == 3) { Klangpos.Z = 0.0f; }
                else if (CLSGlobals.ClLeerfeldpos == 4) { Klangpos.Z = 255f; }
                else { Klangpos.Z = BGlobals.rand.Next(256); }

                // With cells of at least 3 pixels, one pixel in ZellenPal[3] is drawn one pixel up
                // and left of the cell centre.
                if (CLSGlobals.Klanggrafik && CLSGlobals.Leerfeldpunkt && CLSGlobals.Zellen_d >= 3f)
                {
                    System.Drawing.Color Rahmenfarbe = CLSGlobals.ZellenPal[3];
                    System.Drawing.Point Rahmenpos = MatrixFeldPos;
                    Rahmenpos.X += (int)CLSGlobals.Zellen_d / 2;
                    Rahmenpos.Y += (int)CLSGlobals.Zellen_d / 2;
                    using (System.Drawing.Brush Z = new System.Drawing.SolidBrush(Rahmenfarbe))
                    { BGlobals.GDIPlus.FillRectangle(Z, Rahmenpos.X - 1, Rahmenpos.Y - 1, 1, 1); }
                }
            }
        }

        /// <summary>
        /// Computes the scan range clipped to the output window, plus the start index and pixel
        /// position for the chosen mode. It also resets all direction and edge state, and runs
        /// whenever ClGrafikklangInit is positive.
        /// </summary>
        private void InitKlangpos()  
        {
            // A negative ZPGr makes each step span -ZPGr matrix cells and -ZPGr * Zellen_d pixels.
            // ZPGr 1 to 4 steps one cell of Zellen_d pixels, and above 4 ZPGr itself is the pixel
            // step.
            if (CLSGlobals.ZPGr < 0) { Zelldvar = -CLSGlobals.ZPGr; }
            else { Zelldvar = 1; }
            if (CLSGlobals.ZPGr > 4) { Zelldpos = Zelldpos_Muster = CLSGlobals.ZPGr; }
            else if (CLSGlobals.ZPGr > 0) { Zelldpos = Zelldpos_Muster = CLSGlobals.Zellen_d; }
            else
            {
                Zelldpos = -CLSGlobals.ZPGr * CLSGlobals.Zellen_d;
                Zelldpos_Muster = CLSGlobals.Zellen_d;
            }

            /* Spaltenanzahl und Startposition der Matrixausgabe*/
            if ((CLifeS_KLANGAUSG.EbS + 1) >= CLSGlobals.MatrAusgNp.X)
            {
                // The range starts at or right of the window's first column (MatrAusgNp.X is
                // 1-based), so stepping starts at column EbS with a pixel offset from the window
                // edge and counts to LbS or the window's right edge. Example: EbS 4, MatrAusgNp.X
                // 3, LbS 20, FensterGr.X 10 and 8-pixel cells give X = 2 * 8 = 16. Since 20 + 2 -
                // 3 = 19 exceeds 10, SpaltenAnz = 10 - 2 = 8.
                MatrixXIndex = CLifeS_KLANGAUSG.EbZ * CLifeS_KLANGAUSG.MatrixSpalten + CLifeS_KLANGAUSG.EbS;
                Klangpos.X = (CLifeS_KLANGAUSG.EbS + 1 - CLSGlobals.MatrAusgNp.X) * Zelldpos_Muster;
                if ((CLifeS_KLANGAUSG.LbS + 2 - CLSGlobals.MatrAusgNp.X) > CLSGlobals.FensterGr.X)
                { SpaltenAnz = CLSGlobals.FensterGr.X - (CLifeS_KLANGAUSG.EbS + 1 - CLSGlobals.MatrAusgNp.X); }
                else { SpaltenAnz = CLifeS_KLANGAUSG.LbS - CLifeS_KLANGAUSG.EbS + 1; }
            }
            else
            {
                // The range starts left of the window, so stepping begins at the window's first
                // column with X at 0 and counts to LbS or the window width.
                MatrixXIndex = CLifeS_KLANGAUSG.EbZ * CLifeS_KLANGAUSG.MatrixSpalten + CLSGlobals.MatrAusgNp.X - 1;
                Klangpos.X = 0.0f;
                if ((CLifeS_KLANGAUSG.LbS + 2 - CLSGlobals.MatrAusgNp.X) > CLSGlobals.FensterGr.X)
                { SpaltenAnz = CLSGlobals.FensterGr.X; }
                else { SpaltenAnz = CLifeS_KLANGAUSG.LbS + 2 - CLSGlobals.MatrAusgNp.X; }
            }

            /* Zeilenanzahl und Startposition der Matrixausgabe*/
            if ((CLifeS_KLANGAUSG.EbZ + 1) >= CLSGlobals.MatrAusgNp.Y)
            {
                // Rows follow the same rule as columns, with EbZ, LbZ and FensterGr.Y.
                Klangpos.Y = (CLifeS_KLANGAUSG.EbZ + 1 - CLSGlobals.MatrAusgNp.Y) * Zelldpos_Muster;
                if ((CLifeS_KLANGAUSG.LbZ + 2 - CLSGlobals.MatrAusgNp.Y) > CLSGlobals.FensterGr.Y)
                { ZeilenAnz = CLSGlobals.FensterGr.Y - (CLifeS_KLANGAUSG.EbZ + 1 - CLSGlobals.MatrAusgNp.Y); }
                else { ZeilenAnz = CLifeS_KLANGAUSG.LbZ - CLifeS_KLANGAUSG.EbZ + 1; }
            }
            else
            {
                Klangpos.Y = 0.0f;
                if ((CLifeS_KLANGAUSG.LbZ + 2 - CLSGlobals.MatrAusgNp.Y) > CLSGlobals.FensterGr.Y)
                { ZeilenAnz = CLSGlobals.FensterGr.Y; }
                else { ZeilenAnz = CLifeS_KLANGAUSG.LbZ + 2 - CLSGlobals.MatrAusgNp.Y; }
                // The start index was set on row EbZ; this moves it down to the window's first
                // row, MatrAusgNp.Y - 1.
                MatrixXIndex += (CLSGlobals.MatrAusgNp.Y - CLifeS_KLANGAUSG.EbZ - 1) *
                    CLifeS_KLANGAUSG.MatrixSpalten;
            }
            // With a start X of 16 and 8 columns of 8 pixels, HzKlangpos3.X is 16 + 7 * 8 = 72.
            HzKlangpos2 = Klangpos;
            links_rechts = oben_unten = true;
            Eckpunkt = 1;  //für aussen_innen
            HzKlangpos3.X = Klangpos.X + (SpaltenAnz - 1) * Zelldpos_Muster;
            HzKlangpos3.Y = Klangpos.Y + (ZeilenAnz - 1) * Zelldpos_Muster;
            // Modes 4 and 5 start at the bottom-right cell and move toward smaller indices.
            if (CLSGlobals.ClKlangmodus == 4 || CLSGlobals.ClKlangmodus == 5)
            {
                MatrixXIndex += (ZeilenAnz - 1) * CLifeS_KLANGAUSG.MatrixSpalten + SpaltenAnz - 1;
                Klangpos = HzKlangpos3; links_rechts = oben_unten = false;
            }
            // Mode 6 starts at the middle cell, rounding down, so 7 columns put it at column
            // offset 3.
            if (CLSGlobals.ClKlangmodus == 6)
            {
                MatrixXIndex += (ZeilenAnz / 2) * CLifeS_KLANGAUSG.MatrixSpalten + SpaltenAnz / 2;
                Klangpos.X += (SpaltenAnz / 2) * Zelldpos_Muster;
                Klangpos.Y += (ZeilenAnz / 2) * Zelldpos_Muster;
                links_rechts = oben_unten = false;
            }
            // Klangpos_Init makes the first step output the start cell itself. The Hz copies are
            // what the step methods restart rows, columns and rings from.
            Klangpos_Init = true;
            HzKlangpos = Klangpos; HzMatrixXIndex = MatrixXIndex;
            HzSpaltenAnz = SpaltenAnz; HzZeilenAnz = ZeilenAnz;
            // A range of at most one step in both directions ends stepping at once.
            if (SpaltenAnz <= Zelldvar && ZeilenAnz <= Zelldvar) CLifeS_KLANGAUSG.ClKlangausgabe = false;

            // Clears the drawing surface to ZellenPal[0] before the new scan draws.
            if (CLSGlobals.Klanggrafik) { BGlobals.GDIPlus.Clear(CLSGlobals.ZellenPal[0]); }
        }

        //oben_unten
        private void oben_unten_pos(bool Musterausgabe, ref bool ClKlangausgabe)
        {
            // Ausgabepos
            if (!Klangpos_Init)
            { SpaltenAnz -= Zelldvar; MatrixXIndex += Zelldvar; Klangpos.X += Zelldpos; }
            // Mode 1: unless Klangpos_Init marks a freshly set position, each call moves Zelldvar
            // cells right. A used-up row continues on the row below at HzKlangpos.X with full
            // width. The row offset is HzZeilenAnz - ZeilenAnz, so 10 rows with Zelldvar 2 put the
            // second row 2 rows down. Clamping ZeilenAnz to 1 caps the offset at HzZeilenAnz - 1
            // rows.
            if (SpaltenAnz <= 0)
            {
                ZeilenAnz -= Zelldvar;
                if (ZeilenAnz <= 0) { ZeilenAnz = 1; }
                SpaltenAnz = HzSpaltenAnz;
                MatrixXIndex = HzMatrixXIndex + (HzZeilenAnz - ZeilenAnz) * CLifeS_KLANGAUSG.MatrixSpalten;
                Klangpos.X = HzKlangpos.X; Klangpos.Y += Zelldpos;
                Klangpos_Init = true;
            }
            // At the start of a row, with pattern output on and more than one step left, the
            // helpers cut dead cells from both ends so only the live span is visited.
            if (Musterausgabe && SpaltenAnz > Zelldvar && Klangpos_Init)
            {
                if (CLSGlobals.Dezimaler_Z_d) { Dezimal_oben_unten_pos_Init(); }
                else { Einfach_oben_unten_pos_Init(); }
            }
            Klangpos_Init = false;
            // Ends when both the remaining columns and the remaining rows fit within one step.
            if (SpaltenAnz <= Zelldvar && ZeilenAnz <= Zelldvar) { ClKlangausgabe = false; }
        }

        /// <summary>
        /// Skips dead cells at the start of the row in steps of Zelldvar, always keeping one step,
        /// then shortens SpaltenAnz so the row ends on the last live cell found by looking ahead.
        /// Example with Zelldvar 1 and cells L D L D D: the count runs 4, 5, 4, 3, so SpaltenAnz
        /// becomes 3 and the row ends on the second live cell.
        /// </summary>
        private void Einfach_oben_unten_pos_Init()
        {
            int i, ii, MatrixXIndex_temp; short Feld;
            Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
            while (SpaltenAnz > Zelldvar && (Feld & 128) == 0)
            {
                MatrixXIndex += Zelldvar;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                Klangpos.X += Zelldpos;
                SpaltenAnz -= Zelldvar;
            }
            MatrixXIndex_temp = MatrixXIndex; i = ii = SpaltenAnz;
            while (ii > Zelldvar)
            {
                MatrixXIndex_temp += Zelldvar; ii -= Zelldvar;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex_temp];
                // A live cell resets the count to the full remainder, so only the dead cells after
                // the last live one are dropped.
                if ((Feld & 128) != 0) { i = SpaltenAnz; }
                else { i -= Zelldvar; }
            }
            SpaltenAnz = i;
        }

        /// <summary>
        /// For steps that span Zelldvar rows, checks each row of the band (at most ZeilenAnz of
        /// them) one cell at a time and trims its dead ends. It keeps the row with the widest live
        /// span and puts MatrixXIndex back on the band's first row, at that row's first live
        /// column.
        /// </summary>
        private void Dezimal_oben_unten_pos_Init()
        {
            // The local HzMatrixXIndex hides the field of the same name, so the field is not
            // changed here.
            int si, Si, Si_max, ZA, zi, HzMatrixXIndex, MatrixXIndex_temp, MatrixXIndex_temp2; short Feld;
            float ttX, KPosX_Hz_temp;
            Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
            Si = SpaltenAnz; Si_max = 0;
            if (ZeilenAnz >= Zelldvar) { ZA = Zelldvar; }
            else { ZA = ZeilenAnz; }
            MatrixXIndex_temp = MatrixXIndex_temp2 = MatrixXIndex;
            ttX = KPosX_Hz_temp = Klangpos.X;
            for (; ZA > 0; ZA--)
            {
                // Cells are tested one by one here rather than in steps of Zelldvar, and at least
                // one column is kept.
                while (SpaltenAnz > 1 && (Feld & 128) == 0)
                { MatrixXIndex++; Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex]; Klangpos.X += Zelldpos_Muster; SpaltenAnz--; }

                HzMatrixXIndex = MatrixXIndex; zi = si = SpaltenAnz;
                while (si > 1)
                { HzMatrixXIndex++; si--; Feld = CLifeS_KLANGAUSG.MatrixX[HzMatrixXIndex];
                if ((Feld & 128) != 0) { zi = SpaltenAnz; } else { zi--; } }
                SpaltenAnz = zi;
                // Subtracting the rows already walked maps the hit back to the band's top row; a
                // hit in the second row removes one MatrixSpalten. A row whose span equals the
                // full width ends the search early.
                if (SpaltenAnz > Si_max)
                {
                    Si_max = SpaltenAnz;
                    if (ZeilenAnz >= Zelldvar)
                    { MatrixXIndex_temp = MatrixXIndex - (Zelldvar - ZA) * CLifeS_KLANGAUSG.MatrixSpalten; }
                    else { MatrixXIndex_temp = MatrixXIndex - (ZeilenAnz - ZA) * CLifeS_KLANGAUSG.MatrixSpalten; }
                    ttX = Klangpos.X;
                    if (Si_max >= Si) { break; }
                }
                // Moves to the next row of the band, restoring the full width, the start X and the
                // field read.
                SpaltenAnz = Si; MatrixXIndex_temp2 += CLifeS_KLANGAUSG.MatrixSpalten; MatrixXIndex = MatrixXIndex_temp2;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex]; Klangpos.X = KPosX_Hz_temp;
            }
            // Si_max is at least 1 after the first row, since trimming never drops below one
            // column.
            SpaltenAnz = Si_max; MatrixXIndex = MatrixXIndex_temp; Klangpos.X = ttX;
        }

        //unten_oben
        private void unten_oben_pos(bool Musterausgabe, ref bool ClKlangausgabe)
        {
            // Ausgabepos
            if (!Klangpos_Init)
            {
                // Mode 4: unless Klangpos_Init is set, each call steps Zelldvar cells along the
                // row in the direction links_rechts gives. The first row runs leftward from the
                // bottom-right start.
                SpaltenAnz -= Zelldvar;
                if (links_rechts) { MatrixXIndex += Zelldvar; Klangpos.X += Zelldpos; }
                else { MatrixXIndex -= Zelldvar; Klangpos.X -= Zelldpos; }
            }
            // A used-up row continues one row up, starting at the end where the last row finished,
            // so rows alternate direction. After a rightward row the next starts on the right at
            // HzKlangpos.X; after a leftward row it starts on the left at HzKlangpos2.X.
            if (SpaltenAnz <= 0)
            {
                ZeilenAnz -= Zelldvar;
                if (ZeilenAnz <= 0) { ZeilenAnz = 1; }
                SpaltenAnz = HzSpaltenAnz;
                Klangpos.Y -= Zelldpos;
                if (links_rechts)
                {
                    links_rechts = false;
                    MatrixXIndex = HzMatrixXIndex - (HzZeilenAnz - ZeilenAnz) * CLifeS_KLANGAUSG.MatrixSpalten;
                    Klangpos.X = HzKlangpos.X;
                }
                else
                {
                    links_rechts = true;
                    MatrixXIndex = HzMatrixXIndex - (HzZeilenAnz - ZeilenAnz) * CLifeS_KLANGAUSG.MatrixSpalten - HzSpaltenAnz + 1;
                    Klangpos.X = HzKlangpos2.X;
                }
                Klangpos_Init = true;
            }
            if (Musterausgabe && SpaltenAnz > Zelldvar && Klangpos_Init)
            {
                if (CLSGlobals.Dezimaler_Z_d) { Dezimal_unten_oben_pos_Init(); }
                else { Einfach_unten_oben_pos_Init(); }
            }
            Klangpos_Init = false;
            if (SpaltenAnz <= Zelldvar && ZeilenAnz <= Zelldvar) { ClKlangausgabe = false; }
        }

        /// <summary>
        /// Same skip-and-trim as Einfach_oben_unten_pos_Init, but it steps forward or backward
        /// along the row according to links_rechts. The spiral modes also call it for their
        /// horizontal edges.
        /// </summary>
        private void Einfach_unten_oben_pos_Init()
        {
            int i, ii, MatrixXIndex_temp; short Feld;
            Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
            while (SpaltenAnz > Zelldvar && (Feld & 128) == 0)
            {
                if (links_rechts)
                { MatrixXIndex += Zelldvar; Klangpos.X += Zelldpos; }
                else { MatrixXIndex -= Zelldvar; Klangpos.X -= Zelldpos; }
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                SpaltenAnz -= Zelldvar;
            }
            MatrixXIndex_temp = MatrixXIndex; i = ii = SpaltenAnz;
            while (ii > Zelldvar)
            {
                if (links_rechts)
                { MatrixXIndex_temp += Zelldvar; }
                else { MatrixXIndex_temp -= Zelldvar; }
                ii -= Zelldvar;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex_temp];
                if ((Feld & 128) != 0) { i = SpaltenAnz; }
                else { i -= Zelldvar; }
            }
            SpaltenAnz = i;
        }

        /// <summary>
        /// Direction-aware form of Dezimal_oben_unten_pos_Init: it walks the band upward from the
        /// current row and keeps the widest live span.
        /// </summary>
        private void Dezimal_unten_oben_pos_Init()
        {
            int SA, si, Si, Si_max, ZA, zi, HzMatrixXIndex, MatrixXIndex_temp, MatrixXIndex_temp2; short Feld;
            float ttX, KPosX_Hz_temp;
            Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
            Si = SpaltenAnz; Si_max = 0;
            if (ZeilenAnz >= Zelldvar) { ZA = Zelldvar; }
            else { ZA = ZeilenAnz; }
            MatrixXIndex_temp = MatrixXIndex_temp2 = MatrixXIndex;
            ttX = KPosX_Hz_temp = Klangpos.X;
            for (SA = ZA; SA > 0; SA--)
            {
                while (SpaltenAnz > 1 && (Feld & 128) == 0)
                {
                    if (links_rechts)
                    { MatrixXIndex++; Klangpos.X += Zelldpos_Muster; }
                    else { MatrixXIndex--; Klangpos.X -= Zelldpos_Muster; }
                    Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                    SpaltenAnz--;
                }
                HzMatrixXIndex = MatrixXIndex; zi = si = SpaltenAnz;
                while (si > 1)
                {
                    if (links_rechts)
                    { HzMatrixXIndex++; }
                    else { HzMatrixXIndex--; }
                    si--; Feld = CLifeS_KLANGAUSG.MatrixX[HzMatrixXIndex];
                    if ((Feld & 128) != 0) { zi = SpaltenAnz; } else { zi--; }
                }
                SpaltenAnz = zi;
                if (SpaltenAnz > Si_max)
                {
                    Si_max = SpaltenAnz;
                    // Subtracting SA - 1 rows maps every hit to the band's top row: the first row
                    // checked (SA = ZA) lies ZA - 1 rows below it, and the next one ZA - 2.
                    MatrixXIndex_temp = MatrixXIndex - (SA - 1) * CLifeS_KLANGAUSG.MatrixSpalten;
                    ttX = Klangpos.X;
                    if (Si_max >= Si) { break; }
                }
                SpaltenAnz = Si;
                // Moves to the next row up in the band, with full width and start X restored.
                MatrixXIndex_temp2 = MatrixXIndex_temp2 - CLifeS_KLANGAUSG.MatrixSpalten;
                MatrixXIndex = MatrixXIndex_temp2;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                Klangpos.X = KPosX_Hz_temp;
            }
            SpaltenAnz = Si_max; MatrixXIndex = MatrixXIndex_temp; Klangpos.X = ttX;
        }

        //links_rechts
        private void links_rechts_pos(bool Musterausgabe, ref bool ClKlangausgabe)
        {
            // Ausgabepos
            if (!Klangpos_Init)
            {
                // Mode 2: columns left to right, each walked vertically in the direction
                // oben_unten gives, starting downward from the top-left. Unless Klangpos_Init is
                // set, each call moves Zelldvar rows.
                ZeilenAnz -= Zelldvar;
                if (oben_unten)
                { MatrixXIndex += Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten; Klangpos.Y += Zelldpos; }
                else
                { MatrixXIndex -= Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten; Klangpos.Y -= Zelldpos; }
            }
            // A used-up column moves one step right and enters the next column at the end where
            // the last one stopped. After a downward column it starts at the bottom
            // (HzKlangpos3.Y) going up; after an upward one it starts at the top going down.
            // HzSpaltenAnz - SpaltenAnz is the column offset, so 8 columns with 6 left gives 2.
            if (ZeilenAnz <= 0)
            {
                SpaltenAnz -= Zelldvar;
                if (SpaltenAnz <= 0) { SpaltenAnz = 1; }
                ZeilenAnz = HzZeilenAnz;
                Klangpos.X += Zelldpos;
                if (oben_unten)
                {
                    MatrixXIndex = HzMatrixXIndex + (HzZeilenAnz - 1) * CLifeS_KLANGAUSG.MatrixSpalten + HzSpaltenAnz - SpaltenAnz;
                    Klangpos.Y = HzKlangpos3.Y;
                    oben_unten = false;
                }
                else
                {
                    MatrixXIndex = HzMatrixXIndex + HzSpaltenAnz - SpaltenAnz;
                    Klangpos.Y = HzKlangpos.Y;
                    oben_unten = true;
                }
                Klangpos_Init = true;
            }
            if (Musterausgabe && ZeilenAnz > Zelldvar && Klangpos_Init)
            {
                if (CLSGlobals.Dezimaler_Z_d) { Dezimal_links_rechts_pos_Init(); }
                else { Einfach_links_rechts_pos_Init(); }
            }
            Klangpos_Init = false;
            if (ZeilenAnz <= Zelldvar && SpaltenAnz <= Zelldvar) { ClKlangausgabe = false; }
        }

        /// <summary>
        /// Column form of the skip-and-trim: it moves Zelldvar rows up or down according to
        /// oben_unten and leaves ZeilenAnz ending on the last live cell.
        /// </summary>
        private void Einfach_links_rechts_pos_Init()
        {
            int i, ii, MatrixXIndex_temp; short Feld;
            Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
            while (ZeilenAnz > Zelldvar && (Feld & 128) == 0)
            {
                if (oben_unten)
                { MatrixXIndex += Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten; Klangpos.Y += Zelldpos; }
                else { MatrixXIndex -= Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten; Klangpos.Y -= Zelldpos; }
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                ZeilenAnz -= Zelldvar;
            }
            MatrixXIndex_temp = MatrixXIndex; i = ii = ZeilenAnz;
            while (ii > Zelldvar)
            {
                if (oben_unten)
                { MatrixXIndex_temp += Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten; }
                else { MatrixXIndex_temp -= Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten; }
                ii -= Zelldvar;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex_temp];
                if ((Feld & 128) != 0) { i = ZeilenAnz; } else { i -= Zelldvar; }
            }
            ZeilenAnz = i;
        }

        /// <summary>
        /// Checks each of the Zelldvar columns of the band, moving one column right each round, and
        /// trims dead cells at both ends vertically. It keeps the tallest live span and maps the
        /// index back to the band's first column by subtracting the columns already passed
        /// (Zelldvar - Za).
        /// </summary>
        private void Dezimal_links_rechts_pos_Init()
        {
            int ZA, zai, Za, Zi, ZMi, HzMatrixXIndex, MatrixXIndex_temp, HzMatrixXIndex_temp;
            short Feld;
            float ttY, KPosY_Hz_temp;
            Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
            Zi = ZeilenAnz; ZMi = 0;
            Za = Zelldvar; MatrixXIndex_temp = HzMatrixXIndex_temp = MatrixXIndex;
            ttY = KPosY_Hz_temp = Klangpos.Y;
            for (; Za > 0; Za--)
            {
                while (ZeilenAnz > 1 && (Feld & 128) == 0)
                {
                    if (oben_unten)
                    { MatrixXIndex += CLifeS_KLANGAUSG.MatrixSpalten; Klangpos.Y += Zelldpos_Muster; }
                    else { MatrixXIndex -= CLifeS_KLANGAUSG.MatrixSpalten; Klangpos.Y -= Zelldpos_Muster; }
                    Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                    ZeilenAnz--;
                }
                HzMatrixXIndex = MatrixXIndex; ZA = zai = ZeilenAnz;
                while (zai > 1)
                {
                    if (oben_unten)
                    { HzMatrixXIndex += CLifeS_KLANGAUSG.MatrixSpalten; }
                    else { HzMatrixXIndex -= CLifeS_KLANGAUSG.MatrixSpalten; }
                    zai--;
                    Feld = CLifeS_KLANGAUSG.MatrixX[HzMatrixXIndex];
                    if ((Feld & 128) != 0) { ZA = ZeilenAnz; } else { ZA--; }
                }
                ZeilenAnz = ZA;
                if (ZeilenAnz > ZMi)
                {
                    ZMi = ZeilenAnz;
                    MatrixXIndex_temp = MatrixXIndex - (Zelldvar - Za);
                    ttY = Klangpos.Y;
                    if (ZMi >= Zi) { break; }
                }
                ZeilenAnz = Zi;
                // Moves to the next column of the band, one index to the right, with full height
                // and start Y restored.
                MatrixXIndex = HzMatrixXIndex_temp = HzMatrixXIndex_temp + 1;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                Klangpos.Y = KPosY_Hz_temp;
            }
            ZeilenAnz = ZMi; MatrixXIndex = MatrixXIndex_temp; Klangpos.Y = ttY;
        }


        //rechts_links
        private void rechts_links_pos(bool Musterausgabe, ref bool ClKlangausgabe)
        {
            // Mode 5: columns from right to left, each walked upward from the bottom, Zelldvar
            // rows per call unless Klangpos_Init is set. A used-up column restarts at the bottom
            // (HzKlangpos.Y) one step left, at HzMatrixXIndex - (HzSpaltenAnz - SpaltenAnz).
            if (!Klangpos_Init)
            { ZeilenAnz -= Zelldvar; MatrixXIndex -= Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten; Klangpos.Y -= Zelldpos; }
            if (ZeilenAnz <= 0)
            {
                SpaltenAnz -= Zelldvar;
                if (SpaltenAnz <= 0) { SpaltenAnz = 1; }
                ZeilenAnz = HzZeilenAnz;
                Klangpos.Y = HzKlangpos.Y; Klangpos.X -= Zelldpos;
                MatrixXIndex = HzMatrixXIndex - HzSpaltenAnz + SpaltenAnz;
                Klangpos_Init = true;
            }
            if (Musterausgabe && ZeilenAnz > Zelldvar && Klangpos_Init)
            {
                if (CLSGlobals.Dezimaler_Z_d) { Dezimal_rechts_links_pos_Init(); }
                else { Einfach_rechts_links_pos_Init(); }
            }
            Klangpos_Init = false;
            if (ZeilenAnz <= Zelldvar && SpaltenAnz <= Zelldvar) { ClKlangausgabe = false; }
        }

        /// <summary>
        /// Upward-only column form of the skip-and-trim.
        /// </summary>
        private void Einfach_rechts_links_pos_Init()
        {
            int i, ii, MatrixXIndex_temp; short Feld;
            Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
            while (ZeilenAnz > Zelldvar && (Feld & 128) == 0)
            {
                MatrixXIndex -= Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten;
                Klangpos.Y -= Zelldpos;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                ZeilenAnz -= Zelldvar;
            }
            MatrixXIndex_temp = MatrixXIndex; i = ii = ZeilenAnz;
            while (ii > Zelldvar)
            {
                MatrixXIndex_temp -= Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten;
                ii -= Zelldvar;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex_temp];
                if ((Feld & 128) != 0) { i = ZeilenAnz; }
                else { i -= Zelldvar; }
            }
            ZeilenAnz = i;
        }

        /// <summary>
        /// Column-band form for mode 5: it checks up to Zelldvar columns, moving left from the
        /// current one, walks each upward and keeps the tallest live span.
        /// </summary>
        private void Dezimal_rechts_links_pos_Init()
        {
            int ZA, zai, Za, Zi, ZMi, HzMatrixXIndex, MatrixXIndex_temp, HzMatrixXIndex_temp;
            short Feld;
            float ttY, KPosY_Hz_temp;
            Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
            Zi = ZeilenAnz; ZMi = 0;
            Za = Zelldvar; MatrixXIndex_temp = HzMatrixXIndex_temp = MatrixXIndex;
            ttY = KPosY_Hz_temp = Klangpos.Y;
            for (; Za > 0; Za--)
            {
                while (ZeilenAnz > 1 && (Feld & 128) == 0)
                {
                    MatrixXIndex -= CLifeS_KLANGAUSG.MatrixSpalten;
                    Klangpos.Y -= Zelldpos_Muster;
                    Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                    ZeilenAnz--;
                }
                HzMatrixXIndex = MatrixXIndex; ZA = zai = ZeilenAnz;
                while (zai > 1)
                { HzMatrixXIndex -= CLifeS_KLANGAUSG.MatrixSpalten; zai--;
                Feld = CLifeS_KLANGAUSG.MatrixX[HzMatrixXIndex];
                  if ((Feld & 128) != 0) { ZA = ZeilenAnz; } else { ZA--; } }
                ZeilenAnz = ZA;
                if (ZeilenAnz > ZMi)
                {
                    ZMi = ZeilenAnz;
                    // MatrixXIndex - Za + 1 maps a hit to the band's leftmost column: the first
                    // column checked (Za = Zelldvar) lies Zelldvar - 1 to its right, and the next
                    // one Zelldvar - 2.
                    MatrixXIndex_temp = MatrixXIndex - Za + 1;
                    ttY = Klangpos.Y;
                    if (ZMi >= Zi) { break; }
                }
                ZeilenAnz = Zi;
                // Moves to the next column to the left, with full height and start Y restored.
                MatrixXIndex = HzMatrixXIndex_temp = HzMatrixXIndex_temp - 1;
                Feld = CLifeS_KLANGAUSG.MatrixX[MatrixXIndex];
                Klangpos.Y = KPosY_Hz_temp;
            }
            ZeilenAnz = ZMi;
            MatrixXIndex = MatrixXIndex_temp;
            Klangpos.Y = ttY;
        }

        //außen_innen
        private void aussen_innen_pos(bool Musterausgabe, ref bool ClKlangausgabe)
        {
            // Mode 3, a spiral from the outside in, driven by Eckpunkt: 1 runs the top edge
            // rightward, 2 the right edge downward, 3 the bottom edge leftward and 4 the left edge
            // upward. Then 1 starts the next ring one step further in. The Init flags make the
            // first call of each edge jump to its start cell instead of stepping.
            if (Eckpunkt == 1)
            {
                // First call after InitKlangpos: the Hz counts become width and height minus one
                // step, so HzMatrixXIndex + HzSpaltenAnz lands on the last column (10 columns with
                // Zelldvar 1 give 9). The top edge then stops one step short of the corner that
                // edge 2 starts on.
                if (Klangpos_Init)
                {
                    HzSpaltenAnz -= Zelldvar; SpaltenAnz -= Zelldvar;
                    HzZeilenAnz -= Zelldvar; ZeilenAnz -= Zelldvar;
                    if (ZeilenAnz < Zelldvar) { ZeilenAnz = HzZeilenAnz = Zelldvar; }
                    if (SpaltenAnz < Zelldvar) { SpaltenAnz = HzSpaltenAnz = Zelldvar; }
                    if (Musterausgabe)
                    {
                        if (CLSGlobals.Dezimaler_Z_d) { Dezimal_unten_oben_pos_Init(); }
                        else { Einfach_unten_oben_pos_Init(); }
                    }
                    Klangpos_Init = false;
                }
                else if (u_o_pos_Init)
                {
                    // Next ring: both counts shrink by two steps, the top-left corner moves
                    // Zelldvar rows and columns inward, and HzKlangpos3 moves one step back. If a
                    // count goes negative both are zeroed, which ends the spiral below.
                    HzSpaltenAnz -= 2 * Zelldvar; HzZeilenAnz -= 2 * Zelldvar;
                    SpaltenAnz = HzSpaltenAnz; ZeilenAnz = HzZeilenAnz;
                    if (HzZeilenAnz < 0 || HzSpaltenAnz < 0) { HzZeilenAnz = HzSpaltenAnz = 0; }
                    else
                    {
                        links_rechts = oben_unten = true;
                        MatrixXIndex = HzMatrixXIndex + Zelldvar * (1 + CLifeS_KLANGAUSG.MatrixSpalten);
                        HzMatrixXIndex = MatrixXIndex;
                        Klangpos.X = HzKlangpos.X + Zelldpos;
                        Klangpos.Y = HzKlangpos.Y + Zelldpos;
                        HzKlangpos = Klangpos;
                        HzKlangpos3.X -= Zelldpos;
                        HzKlangpos3.Y -= Zelldpos;
                        if (Musterausgabe)
                        {
                            if (CLSGlobals.Dezimaler_Z_d) { Dezimal_unten_oben_pos_Init(); }
                            else { Einfach_unten_oben_pos_Init(); }
                        }
                    }
                    u_o_pos_Init = false;
                }
                else
                {
                    SpaltenAnz -= Zelldvar;
                    MatrixXIndex += Zelldvar;
                    Klangpos.X += Zelldpos;
                }
                // The edge ends when one step or less remains, leaving the corner to the next
                // edge.
                if (SpaltenAnz <= Zelldvar) { Eckpunkt = 2; l_r_pos_Init = true; }
            }
            else if (Eckpunkt == 2)
            {
                if (l_r_pos_Init)
                {
                    // Edge 2 starts at the ring's top-right corner, HzSpaltenAnz columns from the
                    // ring origin.
                    MatrixXIndex = HzMatrixXIndex + HzSpaltenAnz;
                    Klangpos.X = HzKlangpos3.X;
                    Klangpos.Y = HzKlangpos.Y;
                    l_r_pos_Init = false;
                    if (Musterausgabe)
                    {
                        if (CLSGlobals.Dezimaler_Z_d) { Dezimal_links_rechts_pos_Init(); }
                        else { Einfach_links_rechts_pos_Init(); }
                    }
                }
                else
                {
                    ZeilenAnz -= Zelldvar;
                    MatrixXIndex += Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten;
                    Klangpos.Y += Zelldpos;
                }
                if (ZeilenAnz <= Zelldvar)
                { ZeilenAnz = Zelldvar; Eckpunkt = 3; u_o_pos_Init = true; }
            }
            else if (Eckpunkt == 3)
            {
                if (u_o_pos_Init)
                {
                    SpaltenAnz = HzSpaltenAnz;
                    // Edge 3 starts at the bottom-right corner, HzZeilenAnz rows and HzSpaltenAnz
                    // columns from the ring origin, and runs leftward.
                    MatrixXIndex = HzMatrixXIndex + HzZeilenAnz * CLifeS_KLANGAUSG.MatrixSpalten + HzSpaltenAnz;
                    Klangpos.X = HzKlangpos3.X; Klangpos.Y = HzKlangpos3.Y;
                    links_rechts = u_o_pos_Init = false;
                    if (Musterausgabe)
                    {
                        if (CLSGlobals.Dezimaler_Z_d) { Dezimal_unten_oben_pos_Init(); }
                        else { Einfach_unten_oben_pos_Init(); }
                    }
                }
                else
                {
                    SpaltenAnz -= Zelldvar;
                    MatrixXIndex -= Zelldvar;
                    Klangpos.X -= Zelldpos;
                }
                if (SpaltenAnz <= Zelldvar) { Eckpunkt = 4; l_r_pos_Init = true; }
            }
            else if (Eckpunkt == 4)
            {
                if (l_r_pos_Init)
                {
                    ZeilenAnz = HzZeilenAnz;
                    // Edge 4 starts at the bottom-left corner and runs upward. Afterwards,
                    // Eckpunkt 1 with u_o_pos_Init opens the next ring.
                    MatrixXIndex = HzMatrixXIndex + HzZeilenAnz * CLifeS_KLANGAUSG.MatrixSpalten;
                    Klangpos.X = HzKlangpos.X;
                    Klangpos.Y = HzKlangpos3.Y;
                    oben_unten = l_r_pos_Init = false;
                    if (Musterausgabe)
                    {
                        if (CLSGlobals.Dezimaler_Z_d) { Dezimal_links_rechts_pos_Init(); }
                        else { Einfach_links_rechts_pos_Init(); }
                    }
                }
                else
                {
                    ZeilenAnz -= Zelldvar;
                    MatrixXIndex -= Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten;
                    Klangpos.Y -= Zelldpos;
                }
                if (ZeilenAnz <= Zelldvar)
                { ZeilenAnz = Zelldvar; Eckpunkt = 1; u_o_pos_Init = true; }
            }
            // The spiral ends once both ring counts are below one step.
            if (HzSpaltenAnz < Zelldvar && HzZeilenAnz < Zelldvar)
            { ClKlangausgabe = false; }
        }
        //innen_außen
        private void innen_aussen_pos(bool Musterausgabe, ref bool ClKlangausgabe)
        {
            // Mode 6, a spiral from the middle outward using the Eckpunkt cycle in another order:
            // 1 the bottom edge leftward, 2 the left edge upward, 3 the top edge rightward, 4 the
            // right edge downward. Spaltenanzahl and Zeilenanzahl hold the ring size and grow by
            // two steps per ring up to HzSpaltenAnz and HzZeilenAnz, the full range.
            if (Eckpunkt == 1)
            {
                // First call: the ring is one step in size, capped by the range. HzKlangpos moves
                // one step up-left of the centre while HzKlangpos3 stays on it.
                if (Klangpos_Init)
                {
                    if (Zelldvar >= HzZeilenAnz)
                    { Zeilenanzahl = ZeilenAnz = HzZeilenAnz; }
                    else { Zeilenanzahl = ZeilenAnz = Zelldvar; }
                    if (Zelldvar >= HzSpaltenAnz)
                    { Spaltenanzahl = SpaltenAnz = HzSpaltenAnz; }
                    else { Spaltenanzahl = SpaltenAnz = Zelldvar; }
                    HzKlangpos.X -= Zelldpos; HzKlangpos.Y -= Zelldpos;
                    HzKlangpos3 = Klangpos;
                    // The i_a_ spans turn the pixel distance between the corners back into cells:
                    // pixels / Zelldpos gives steps and times Zelldvar gives cells, so 24 pixels
                    // with Zelldpos 8 and Zelldvar 1 give 3.
                    i_a_ZeilenAnz = (int)((HzKlangpos3.Y - HzKlangpos.Y) / Zelldpos * Zelldvar);
                    i_a_SpaltenAnz = (int)((HzKlangpos3.X - HzKlangpos.X) / Zelldpos * Zelldvar);
                    Klangpos_Init = false;
                }
                else if (u_o_pos_Init)
                {
                    // Next ring: the size grows by two steps. While it still fits the range,
                    // HzMatrixXIndex and HzKlangpos3 move one step down or right and HzKlangpos
                    // one step up or left; otherwise the size is held at the range limit.
                    Spaltenanzahl += 2 * Zelldvar; Zeilenanzahl += 2 * Zelldvar;
                    SpaltenAnz = Spaltenanzahl; ZeilenAnz = Zeilenanzahl;
                    if (Zeilenanzahl <= HzZeilenAnz)
                    {
                        HzMatrixXIndex += Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten;
                        HzKlangpos3.Y += Zelldpos;
                        HzKlangpos.Y -= Zelldpos;
                    }
                    else { ZeilenAnz = Zeilenanzahl = HzZeilenAnz; }
                    i_a_ZeilenAnz = (int)((HzKlangpos3.Y - HzKlangpos.Y) / Zelldpos * Zelldvar);
                    if (Spaltenanzahl <= HzSpaltenAnz)
                    {
                        HzMatrixXIndex += Zelldvar;
                        HzKlangpos3.X += Zelldpos;
                        HzKlangpos.X -= Zelldpos;
                    }
                    else { SpaltenAnz = Spaltenanzahl = HzSpaltenAnz; }
                    i_a_SpaltenAnz = (int)((HzKlangpos3.X - HzKlangpos.X) / Zelldpos * Zelldvar);
                    // The ring starts at its bottom-right corner and runs leftward.
                    MatrixXIndex = HzMatrixXIndex;
                    Klangpos = HzKlangpos3; links_rechts = oben_unten = false;
                    if (Musterausgabe)
                    {
                        if (CLSGlobals.Dezimaler_Z_d) { Dezimal_unten_oben_pos_Init(); }
                        else { Einfach_unten_oben_pos_Init(); }
                    }
                    u_o_pos_Init = false;
                }
                else
                {
                    SpaltenAnz -= Zelldvar;
                    MatrixXIndex -= Zelldvar;
                    Klangpos.X -= Zelldpos;
                }
                // A range only one step wide goes straight to the right edge. While the ring is
                // still growing, a finished bottom edge, or a range one step tall, moves on to the
                // left edge.
                if (HzSpaltenAnz <= Zelldvar) { Eckpunkt = 4; l_r_pos_Init = true; }
                else if ((Spaltenanzahl < HzSpaltenAnz || Zeilenanzahl < HzZeilenAnz))
                { if (SpaltenAnz <= Zelldvar || HzZeilenAnz <= Zelldvar) { Eckpunkt = 2; l_r_pos_Init = true; } }
                // Ends once the bottom edge is done and the ring covers the whole range.
                if (SpaltenAnz <= Zelldvar && Spaltenanzahl >= HzSpaltenAnz && Zeilenanzahl >= HzZeilenAnz)
                { ClKlangausgabe = false; return; }
            }
            else if (Eckpunkt == 2)
            {
                if (l_r_pos_Init)
                {
                    // The left edge starts at the ring's bottom-left corner, i_a_SpaltenAnz cells
                    // left of HzMatrixXIndex.
                    MatrixXIndex = HzMatrixXIndex - i_a_SpaltenAnz;
                    Klangpos.X = HzKlangpos.X; Klangpos.Y = HzKlangpos3.Y;
                    l_r_pos_Init = false;
                    if (Musterausgabe)
                    {
                        if (CLSGlobals.Dezimaler_Z_d) { Dezimal_links_rechts_pos_Init(); }
                        else { Einfach_links_rechts_pos_Init(); }
                    }
                }
                else
                {
                    ZeilenAnz -= Zelldvar;
                    MatrixXIndex -= Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten;
                    Klangpos.Y -= Zelldpos;
                }
                // A range one step tall skips the top and right edges and opens the next ring.
                if (HzZeilenAnz <= Zelldvar) { Eckpunkt = 1; u_o_pos_Init = true; return; }
                if (ZeilenAnz <= Zelldvar) { Eckpunkt = 3; u_o_pos_Init = true; return; }
            }
            else if (Eckpunkt == 3)
            {
                if (u_o_pos_Init)
                {
                    // The top edge starts i_a_ZeilenAnz rows up and i_a_SpaltenAnz columns left of
                    // HzMatrixXIndex. It spans the ring width plus one step, capped by the range
                    // width.
                    SpaltenAnz = i_a_SpaltenAnz + Zelldvar;
                    if (SpaltenAnz > HzSpaltenAnz) { SpaltenAnz = HzSpaltenAnz; }
                    MatrixXIndex = HzMatrixXIndex - i_a_ZeilenAnz * CLifeS_KLANGAUSG.MatrixSpalten
                        - i_a_SpaltenAnz;
                    Klangpos.X = HzKlangpos.X; Klangpos.Y = HzKlangpos.Y;
                    links_rechts = true;
                    u_o_pos_Init = false;
                    if (Musterausgabe)
                    {
                        if (CLSGlobals.Dezimaler_Z_d) { Dezimal_unten_oben_pos_Init(); }
                        else { Einfach_unten_oben_pos_Init(); }
                    }
                }
                else
                {
                    SpaltenAnz -= Zelldvar;
                    MatrixXIndex += Zelldvar;
                    Klangpos.X += Zelldpos;
                }
                if (SpaltenAnz <= Zelldvar) { Eckpunkt = 4; l_r_pos_Init = true; return; }
            }
            else if (Eckpunkt == 4)
            {
                if (l_r_pos_Init)
                {
                    // The right edge starts i_a_ZeilenAnz rows up from HzMatrixXIndex, one step
                    // further right when the range is wider than the ring span. It runs downward
                    // for the ring height plus one step.
                    ZeilenAnz = i_a_ZeilenAnz + Zelldvar;
                    if (ZeilenAnz > HzZeilenAnz) { ZeilenAnz = HzZeilenAnz; }
                    MatrixXIndex = HzMatrixXIndex - i_a_ZeilenAnz * CLifeS_KLANGAUSG.MatrixSpalten;
                    Klangpos.X = HzKlangpos3.X; Klangpos.Y = HzKlangpos.Y;
                    if (HzSpaltenAnz > i_a_SpaltenAnz) { Klangpos.X += Zelldpos; MatrixXIndex += Zelldvar; }
                    oben_unten = true; l_r_pos_Init = false;
                    if (Musterausgabe)
                    {
                        if (CLSGlobals.Dezimaler_Z_d) { Dezimal_links_rechts_pos_Init(); }
                        else { Einfach_links_rechts_pos_Init(); }
                    }
                }
                else
                {
                    ZeilenAnz -= Zelldvar;
                    MatrixXIndex += Zelldvar * CLifeS_KLANGAUSG.MatrixSpalten;
                    Klangpos.Y += Zelldpos;
                }
                // Finishing the right edge, or a range one step wide, opens the next ring at
                // Eckpunkt 1.
                if (HzSpaltenAnz <= Zelldvar || ZeilenAnz <= Zelldvar)
                { Eckpunkt = 1; u_o_pos_Init = true; }
            }
        }
    }
}
