/*
 * Draws the life matrix held by CLifeS_AUSGABE into a Windows Forms GDI+ surface, spreading one
 * picture over many calls of Ausgabe. The field Ausg_Aktion drives the steps. At 0,
 * InitZeilenausgabe clips the live region to the window and opens an off-screen bitmap. While rows
 * remain, each call draws one matrix row, or a band of merged rows when zoomed out. At 1 a
 * separator line may follow, then at 2 the bitmap is copied to the screen and the phase returns to
 * 0. Whole-number zoom uses ZeilenAusg_Einfach, and fractional zoom uses ZeilenAusg_Dezimal with
 * Fiktives_Matrixfeld to merge neighbouring cells; the row cursor lives in fields between calls,
 * so the init step must come before any row step. While BGlobals.SymbolSize is set, Iconverw takes
 * over: it writes the generation into the title, does single output steps and starts the blinker
 * timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLS
{
    /// <summary>
    /// Output stage built on EINGABE; CLifeS_AUSGABE is public and dereferenced on nearly every
    /// path, so the caller must assign it before the first Ausgabe call.
    /// </summary>
    [CLSCompliant(true)]
    public class AUSGABE : EINGABE
    {
        /// <summary>
        /// Same global objects that are handed to the base constructor; kept here for the output
        /// code.
        /// </summary>
        private zenraTra.BASIS_GLOBALS BGlobals;
        private CLIFES_GLOBALS CLSGlobals;
        /// <summary>
        /// Supplies MatrixX, ZproZ, the live bounds EbS/LbS/EbZ/LbZ, Zellenfarbe and Zellenausgabe;
        /// set from outside, not by the constructor.
        /// </summary>
        public CLIFES CLifeS_AUSGABE;

        /// <summary>
        /// Output phase passed by ref into Zeilenausgabe and Iconverw: 0 means start a new picture,
        /// 1 means rows or separator still due, 2 means only the blit to the screen is left.
        /// </summary>
        private int Ausg_Aktion;
        /// <summary>
        /// Keeps a forced-output request alive across the several calls one picture needs; cleared
        /// only when the phase has come back to 0.
        /// </summary>
        private bool HzAusgabezwang;
        /// <summary>
        /// Rows finished so far in the fractional path; the row pixel Y is recomputed from it each
        /// time so rounding errors of Zellen_d do not add up.
        /// </summary>
        private int Zeilen;
        /// <summary>
        /// Hzaltern, Hzkonst and HzGeneration hold the state last sent with the full status bar
        /// update, so that update is repeated only on change.
        /// </summary>
        private bool Hzaltern;
        private bool Hzkonst;
        private int HzGeneration;
        /// <summary>
        /// SpaltenAnz is the clipped cell count per row; ZeilenAnz counts rows still to draw and
        /// reaching 0 or less ends the row phase.
        /// </summary>
        private int SpaltenAnz;
        private int ZeilenAnz;
        /// <summary>
        /// Current drawing target, either the screen graphics BGlobals.GDIPlus or the bitmap
        /// graphics BGlobals.BitmapGrafik; reference comparisons with these decide coordinate
        /// offsets and whether a blit is needed.
        /// </summary>
        private System.Drawing.Graphics GDIAusgabe;
        /// <summary>
        /// Row-major index into MatrixX of the next cell to read, row * MatrixSpalten + column.
        /// </summary>
        private int MatrixXIndex;
        /// <summary>
        /// Current matrix row in ZproZ; a zero entry there marks a row that the row routines skip
        /// as empty.
        /// </summary>
        private int ZproZIndex;
        /// <summary>
        /// Pixel position of the first cell of the current row; after a successful init it is
        /// relative to the bitmap, not the window.
        /// </summary>
        private System.Drawing.Point ZellenKoord;
        /// <summary>
        /// Origin and size (a Point used as width and height) of the area the bitmap covers and is
        /// copied to.
        /// </summary>
        private System.Drawing.Point BitBltKoord;
        private System.Drawing.Point BitBltSize;
        /// <summary>
        /// Area of the previous picture, grown by one cell, merged into the next area so that cells
        /// drawn last time are painted over with background.
        /// </summary>
        private System.Drawing.Point BitBltKoordAlt;
        private System.Drawing.Point BitBltSizeAlt;

        /// <summary>
        /// Icon_Ausg is set when Iconverw has started an output into a bitmap; Icon_ClArea records
        /// the client size at that moment for the check in Ausgabe.
        /// </summary>
        private bool Icon_Ausg;
        private System.Drawing.Point Icon_ClArea;
        /// <summary>
        /// Set when Iconverw's output went straight to the screen; the next Iconverw call then
        /// starts the blinker instead of drawing again.
        /// </summary>
        private bool keineVorbAusg;
        /// <summary>
        /// Generation last written into the window title by Iconverw.
        /// </summary>
        private int Symbol_Generation;

        public AUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFES_GLOBALS CLifeSGlobals)
            : base(BasisGlobals, CLifeSGlobals)
        {
            BGlobals = BasisGlobals;
            CLSGlobals = CLifeSGlobals;
        }
        //===========================================================================================

        public void Ausgabe()
        {
            // With SymbolSize set the whole step is handled by Iconverw and any forced output is
            // dropped.
            if (BGlobals.SymbolSize)
            {
                Iconverw(ref Icon_Ausg, ref Icon_ClArea, ref Ausg_Aktion);
                CLSGlobals.Ausgabezwang = false;
                return;
            }

            // No live cells: nothing to draw, just report Aktion 1.
            if (CLSGlobals.ZellenAnz <= 0)
            {
                CLSGlobals.Aktion = 1;
                return;
            }

            // Coming back from icon output: if the client size still equals the one recorded then,
            // the forced redraw is dropped and the pending bitmap output simply continues.
            if (CLSGlobals.Ausgabezwang && Icon_Ausg == true)
            {
                // Abschließende Ausgabe
                Icon_Ausg = false;
                if (Icon_ClArea.X == BGlobals.GDIPlusClientSize.Width && Icon_ClArea.Y == BGlobals.GDIPlusClientSize.Height)
                    CLSGlobals.Ausgabezwang = false;
            }

            // Bit 0 of Gen_0_Eing requests output like Ausgabezwang; both restart the picture at
            // phase 0 and the request is carried on in HzAusgabezwang.
            if (CLSGlobals.Ausgabezwang || (CLifeS_AUSGABE.Gen_0_Eing & 0x1) != 0)
            {
                CLSGlobals.Ausgabezwang = false;
                Ausg_Aktion = 0;
                CLifeS_AUSGABE.Gen_0_Eing &= 0xfe;
                HzAusgabezwang = true;
            }

            // Schrittweite 0 is tested first, so the modulo never divides by zero. Example:
            // Schrittweite 5 draws at generation 10 (10 % 5 = 0) and skips generation 12
            // (remainder 2) unless a picture is in progress, forced, constant or alternating.
            if (CLSGlobals.Schrittweite == 0 || Ausg_Aktion != 0 || HzAusgabezwang ||
                CLSGlobals.konstant || CLSGlobals.alternierend ||
                (CLSGlobals.Generation % CLSGlobals.Schrittweite) <= 0)
            {
                // Does exactly one step of the current picture; the block below runs only once the
                // blit has reset the phase to 0.
                Zeilenausgabe(HzAusgabezwang, ref Ausg_Aktion);
                if (Ausg_Aktion == 0)
                {
                    CLSGlobals.Aktion = 1;
                    HzAusgabezwang = false;
                    BGlobals.Pause_Aussetzen = false;

                    // The full status update (0xffff) is sent only when the generation moved while
                    // constant or alternating, or when either flag changed; the Hz fields then
                    // record what was shown.
                    if (((CLSGlobals.konstant == true || CLSGlobals.alternierend == true) && CLSGlobals.Generation != HzGeneration) ||
                        CLSGlobals.konstant != Hzkonst || CLSGlobals.alternierend != Hzaltern)
                    {
                        CLifeS_AUSGABE.CLSProcs.StatusBarText(0xffff, CLSGlobals.Aktion, CLSGlobals.konstant, CLSGlobals.alternierend, CLSGlobals.ausgestorben,
                                                             CLSGlobals.Generation, CLSGlobals.ZellenAnz, CLSGlobals.MausZellenPos, CLifeS_AUSGABE.Gestalten_Neu);
                        HzGeneration = CLSGlobals.Generation;
                        Hzaltern = CLSGlobals.alternierend;
                        Hzkonst = CLSGlobals.konstant;
                    }

                    // A constant pattern with Gestalten unset ends the run.
                    if (CLSGlobals.konstant == true && CLSGlobals.Gestalten == false)
                    {
                        CLSGlobals.Ende = true;
                    }

                    CLifeS_AUSGABE.CLSProcs.StatusBarText(10, CLSGlobals.Aktion, CLSGlobals.konstant, CLSGlobals.alternierend, CLSGlobals.ausgestorben,
                                                         CLSGlobals.Generation, CLSGlobals.ZellenAnz, CLSGlobals.MausZellenPos, CLifeS_AUSGABE.Gestalten_Neu);
                    CLifeS_AUSGABE.CLSProcs.StatusBarText_Init();
                    // Row values for the scroll bar go into Hz_p1, column values into Hz_p2; a
                    // nonzero FZGrNeu part replaces the matching pair with (2,1).
                    Point Hz_p1 = new System.Drawing.Point(3, CLifeS_AUSGABE.MatrixZeilen - CLSGlobals.FensterGr.Y - 2);
                    Point Hz_p2 = new System.Drawing.Point(3, CLifeS_AUSGABE.MatrixSpalten - CLSGlobals.FensterGr.X - 2);
                    if (CLifeS_AUSGABE.FZGrNeu.X != 0)
                    {
                        Hz_p2.X = 2; Hz_p2.Y = 1;
                    }
                    if (CLifeS_AUSGABE.FZGrNeu.Y != 0)
                    {
                        Hz_p1.X = 2; Hz_p1.Y = 1;
                    }
                    bool Hzn = (CLSGlobals.Gr_Init & 16) != 0;
                    CLSGlobals.ColorLIFESound.CLSProcs.Rollbalkenverw(Hz_p1, Hz_p2, CLSGlobals.MatrAusgNp, Hzn);
                    // The 0x10 flag of Gr_Init is handed to Rollbalkenverw once and then cleared,
                    // so it affects only this update.
                    CLSGlobals.Gr_Init &= 0xffff - 0x0010;
                }
            }
            else
            {
                // Generation between output steps: nothing is drawn, Aktion 3 is reported.
                CLSGlobals.Aktion = 3;
            }
        }


        /// <summary>
        /// Runs one step of the phase machine per call: init, then one row per call while ZeilenAnz
        /// &gt; 0, then the separator, then the blit. Any exception is logged and the phase stays
        /// as it was.
        /// </summary>
        private void Zeilenausgabe(bool Ausgabezwang, ref int Ausg_Aktion)
        {
            try
            {
                if (Ausg_Aktion == 0)
                {
                    Ausg_Aktion = 1;
                    InitZeilenausgabe(Ausgabezwang);
                }
                else if (ZeilenAnz > 0)
                {
                    // Dezimaler_Z_d selects the fractional-zoom row routine; the colour mixing
                    // mode goes with it.
                    if (CLSGlobals.Dezimaler_Z_d == true)
                        ZeilenAusg_Dezimal(CLSGlobals.Farbmischung);
                    else
                        ZeilenAusg_Einfach();
                }
                else if (Ausg_Aktion == 1)
                {
                    // In Grafikmodus 204 a vertical line is drawn at column ClHalbe2 - 1 in the
                    // free-cell foreground colour; in the bitmap it is shifted left by the bitmap
                    // origin.
                    if (CLSGlobals.Grafikmodus == 204)
                    {
                        Pen p = new Pen(CLSGlobals.ZellenPal[3]);   // Freie-Zellen-Vordergrundfarbe
                        if (GDIAusgabe == BGlobals.GDIPlus)
                            GDIAusgabe.DrawLine(p, CLSGlobals.ClHalbe2 - 1, 0, CLSGlobals.ClHalbe2 - 1, BGlobals.GDIPlusClientSize.Height);
                        else
                            GDIAusgabe.DrawLine(p, (CLSGlobals.ClHalbe2 - 1) - BitBltKoord.X, 0, (CLSGlobals.ClHalbe2 - 1) - BitBltKoord.X, BitBltSize.Y);
                        p.Dispose();
                    }


                    Ausg_Aktion = 2;
                }
                else
                {
                    // Only a bitmap target needs copying; if init fell back to the screen, the
                    // rows are already visible and the phase just resets.
                    if (GDIAusgabe == BGlobals.BitmapGrafik)
                        BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, BitBltKoord.X, BitBltKoord.Y);
                    Ausg_Aktion = 0;
                }
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }


        /// <summary>
        /// Clips the live bounds to the window, sets the row cursor fields, and builds the drawing
        /// area and off-screen bitmap for one picture.
        /// </summary>
        private void InitZeilenausgabe(bool Ausgabezwang)
        {
            Point Hz_p1, Hz_p2 = Point.Empty;

            // Screen target first, so a failed bitmap allocation below leaves drawing on the
            // screen with window coordinates.
            GDIAusgabe = BGlobals.GDIPlus;
            Zeilen = 0;

            // Live columns start inside the window (window origin MatrAusgNp.X counts from 1).
            // Example: MatrAusgNp.X 10, EbS 14, LbS 40, FensterGr.X 20 gives ZellenKoord.X = 5
            // cells, and since 40 + 2 - 10 = 32 > 20, SpaltenAnz = 20 - 5 = 15.
            if (CLifeS_AUSGABE.EbS + 1 >= CLSGlobals.MatrAusgNp.X)
            {
                MatrixXIndex = CLifeS_AUSGABE.EbZ * CLifeS_AUSGABE.MatrixSpalten + CLifeS_AUSGABE.EbS;
                // ZPGr above 4 is a whole pixel size per cell; otherwise the float Zellen_d scales
                // the offset.
                if (CLSGlobals.ZPGr > 4)
                    ZellenKoord.X = (CLifeS_AUSGABE.EbS + 1 - CLSGlobals.MatrAusgNp.X) * CLSGlobals.ZPGr;     // ZellenKoord = Koordinaten der 1. Zelle auf der Grafikflaeche
                else
                    ZellenKoord.X = (int)((CLifeS_AUSGABE.EbS + 1 - CLSGlobals.MatrAusgNp.X) * CLSGlobals.Zellen_d);
                if (CLifeS_AUSGABE.LbS + 2 - CLSGlobals.MatrAusgNp.X > CLSGlobals.FensterGr.X)
                    SpaltenAnz = CLSGlobals.FensterGr.X - (CLifeS_AUSGABE.EbS + 1 - CLSGlobals.MatrAusgNp.X);    // Anzahl der Zellen einer Zeile auf der Grafikflaeche
                else
                    SpaltenAnz = CLifeS_AUSGABE.LbS - CLifeS_AUSGABE.EbS + 1;

            }
            else
            {
                // Live columns start left of the window: reading begins at the window's first
                // column and drawing at x = 0, with at most FensterGr.X columns.
                MatrixXIndex = CLifeS_AUSGABE.EbZ * CLifeS_AUSGABE.MatrixSpalten + CLSGlobals.MatrAusgNp.X - 1;
                ZellenKoord.X = 0;
                if (CLifeS_AUSGABE.LbS + 2 - CLSGlobals.MatrAusgNp.X > CLSGlobals.FensterGr.X)
                    SpaltenAnz = CLSGlobals.FensterGr.X;
                else
                    SpaltenAnz = CLifeS_AUSGABE.LbS + 2 - CLSGlobals.MatrAusgNp.X;

            }
            // Same clipping for rows; ZproZIndex follows the first visible row.
            if (CLifeS_AUSGABE.EbZ + 1 >= CLSGlobals.MatrAusgNp.Y)
            {
                ZproZIndex = CLifeS_AUSGABE.EbZ;
                if (CLSGlobals.ZPGr > 4)
                    ZellenKoord.Y = (CLifeS_AUSGABE.EbZ + 1 - CLSGlobals.MatrAusgNp.Y) * CLSGlobals.ZPGr;
                else
                    ZellenKoord.Y = (int)((CLifeS_AUSGABE.EbZ + 1 - CLSGlobals.MatrAusgNp.Y) * CLSGlobals.Zellen_d);
                if (CLifeS_AUSGABE.LbZ + 2 - CLSGlobals.MatrAusgNp.Y > CLSGlobals.FensterGr.Y)
                    ZeilenAnz = CLSGlobals.FensterGr.Y - (CLifeS_AUSGABE.EbZ + 1 - CLSGlobals.MatrAusgNp.Y);
                else
                    ZeilenAnz = CLifeS_AUSGABE.LbZ - CLifeS_AUSGABE.EbZ + 1;

            }
            else
            {
                ZproZIndex = CLSGlobals.MatrAusgNp.Y - 1;
                ZellenKoord.Y = 0;
                if (CLifeS_AUSGABE.LbZ + 2 - CLSGlobals.MatrAusgNp.Y > CLSGlobals.FensterGr.Y)
                    ZeilenAnz = CLSGlobals.FensterGr.Y;
                else
                    ZeilenAnz = CLifeS_AUSGABE.LbZ + 2 - CLSGlobals.MatrAusgNp.Y;
                // Rows above the window are skipped by moving MatrixXIndex down whole rows to the
                // window's first row.
                MatrixXIndex += (CLSGlobals.MatrAusgNp.Y - CLifeS_AUSGABE.EbZ - 1) * CLifeS_AUSGABE.MatrixSpalten;

            }
            // Hz_p1 is the pixel origin and Hz_p2 the pixel size of the visible live area; the
            // float case adds 1 so a partial last pixel is covered.
            Hz_p1 = ZellenKoord;
            if (CLSGlobals.ZPGr > 4)
            {
                Hz_p2.X = CLSGlobals.ZPGr * SpaltenAnz;
                Hz_p2.Y = CLSGlobals.ZPGr * ZeilenAnz;
            }
            else
            {
                Hz_p2.X = (int)(SpaltenAnz * CLSGlobals.Zellen_d + 1F);
                Hz_p2.Y = (int)(ZeilenAnz * CLSGlobals.Zellen_d + 1F);
            }
            // Mode 204 widens the area by ClHalbe2 for the separator drawn later.
            if (CLSGlobals.Grafikmodus == 204)
                Hz_p2.X += CLSGlobals.ClHalbe2;
            BitBltKoord = Hz_p1;
            BitBltSize = Hz_p2;

            // Redraw the whole client area when a transfer or new input (bit 2) is pending, output
            // is forced, Schrittweite exceeds 1 or the clipped area is empty; this also avoids a
            // zero-size bitmap. The bit-2 requests are consumed here.
            if ((CLifeS_AUSGABE.Transfer & 2) != 0 || Ausgabezwang == true || (CLifeS_AUSGABE.NeueEingabe & 2) != 0 || CLSGlobals.Schrittweite > 1 ||
                SpaltenAnz <= 0 || ZeilenAnz <= 0)   // Muster aus dem Fenster gerollt: ganze Fläche, keine Bitmap ohne Größe
            {
                BitBltKoord.X = 0;
                BitBltKoord.Y = 0;
                BitBltSize.X = BGlobals.GDIPlusClientSize.Width + 3; BitBltSize.Y = BGlobals.GDIPlusClientSize.Height + 3;
                CLifeS_AUSGABE.Transfer &= 0xff - 2;
                CLifeS_AUSGABE.NeueEingabe &= 0xff - 2;
            }
            else
            {
                // Otherwise the area is widened to also cover the previous picture's area, so
                // cells that died are overwritten with background.
                if (Hz_p1.X > BitBltKoordAlt.X)
                    BitBltKoord.X = BitBltKoordAlt.X;
                if (Hz_p1.Y > BitBltKoordAlt.Y)
                    BitBltKoord.Y = BitBltKoordAlt.Y;
                if (Hz_p2.X < BitBltSizeAlt.X)
                    BitBltSize.X = BitBltSizeAlt.X;
                if (Hz_p2.Y < BitBltSizeAlt.Y)
                    BitBltSize.Y = BitBltSizeAlt.Y;
            }
            // Stores this picture's area, grown by one cell in each direction, for the merge in
            // the next init.
            BitBltKoordAlt = Hz_p1;

            if (CLSGlobals.ZPGr > 4)
            {
                BitBltSizeAlt.Y = Hz_p2.Y + CLSGlobals.ZPGr;
                BitBltSizeAlt.X = Hz_p2.X + CLSGlobals.ZPGr;
            }
            else
            {
                BitBltSizeAlt.Y = (int)(Hz_p2.Y + CLSGlobals.Zellen_d + 1F);
                BitBltSizeAlt.X = (int)(Hz_p2.X + CLSGlobals.Zellen_d + 1F);
            }

            try
            {

                // The new bitmap and its graphics replace the previous pair held in BGlobals,
                // which are disposed first; from here on all rows draw into the bitmap.
                System.Drawing.Bitmap Hzbm = new System.Drawing.Bitmap(BitBltSize.X, BitBltSize.Y, GDIAusgabe);
                System.Drawing.Graphics HzGs = Graphics.FromImage(Hzbm);
                if (BGlobals.BasisBitmap != null)
                {
                    BGlobals.BasisBitmap.Dispose(); BGlobals.BasisBitmap = null;
                }
                if (BGlobals.BitmapGrafik != null)
                {
                    BGlobals.BitmapGrafik.Dispose(); BGlobals.BitmapGrafik = null;
                }
                BGlobals.BasisBitmap = Hzbm; BGlobals.BitmapGrafik = HzGs;
                GDIAusgabe = BGlobals.BitmapGrafik;
                GDIAusgabe.Clear(CLSGlobals.ZellenPal[0]);   // Clear in Hintergrund
                BGlobals.Grafik_Anzeige = true;
                // Moves the cell origin into bitmap coordinates, since the bitmap starts at
                // BitBltKoord.
                ZellenKoord.X -= BitBltKoord.X; ZellenKoord.Y -= BitBltKoord.Y;   // Version 0.4.8.5 im Grafik_Anzeigemodus
            }
            catch
            {
                // Allocation failed: warn, drop any bitmap pair and clear the screen target, so
                // this picture is drawn straight to the window.
                MessageBox.Show(zenraTra.BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0], CLSGlobals.ColorLIFESound.Text,   // 0=FehlerBitmapSpeicher
                                                                      MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (BGlobals.Grafik_Anzeige)         // Fehlerbehandlung.
                {
                    if (BGlobals.BasisBitmap != null)
                    {
                        BGlobals.BasisBitmap.Dispose(); BGlobals.BasisBitmap = null;
                    }
                    if (BGlobals.BitmapGrafik != null)
                    {
                        BGlobals.BitmapGrafik.Dispose(); BGlobals.BitmapGrafik = null;
                    }
                }
                BGlobals.Grafik_Anzeige = false;
                GDIAusgabe.Clear(CLSGlobals.ZellenPal[0]);
            }

        }


        //===================== AusgabeModul

        private void ZeilenAusg_Einfach()
        {
            // Hz_vrbZell keeps its last value when the neighbour mask is not computed for a cell.
            int Hz_vrbZell = 0;
            Color Hz_col;
            short Hz_d = 0;      // Zum Alterdurchlauf
            short altwert = 0;   // Zum Alterdurchlauf

            // Skips rows with no cells before drawing. Negative ZPGr means one pixel row stands
            // for -ZPGr matrix rows, so the cursor moves that many rows and Y by one pixel;
            // otherwise one row moves Y by ZPGr pixels.
            while (CLifeS_AUSGABE.ZproZ[ZproZIndex] == 0 && ZeilenAnz > 0)
            {  // Zeilen ohne Zellenanteil
                if (CLSGlobals.ZPGr < 0)
                {
                    ZproZIndex -= CLSGlobals.ZPGr; ZeilenAnz += CLSGlobals.ZPGr;
                    ZellenKoord.Y++;       // B-8  Version V0.7.3.0
                    MatrixXIndex += CLifeS_AUSGABE.MatrixSpalten * -CLSGlobals.ZPGr;
                }
                else
                {
                    ZproZIndex++; ZeilenAnz--;
                    ZellenKoord.Y += CLSGlobals.ZPGr;
                    MatrixXIndex += CLifeS_AUSGABE.MatrixSpalten;
                }
            }
            // HzZellenKoord walks along the row while ZellenKoord stays at the row start for the
            // next call.
            int Hz_i = SpaltenAnz;
            Point HzZellenKoord = ZellenKoord;
            if (ZeilenAnz > 0)
            {
                while (Hz_i > 0)
                {
                    Hz_d = CLifeS_AUSGABE.MatrixX[MatrixXIndex];
                    // Bit 0x80 of a MatrixX entry marks a live cell; dead cells are not drawn, as
                    // the bitmap was cleared to background.
                    if ((Hz_d & 0x80) != 0)
                    {
                        if (CLSGlobals.Zellen_d > 2F)
                        {
                            // For modes 203 and 204 with cells wider than 2 pixels, a mask of live
                            // neighbours is built: 0x01 below-left, 0x02 below, 0x04 below-right,
                            // 0x08 right.
                            if (CLSGlobals.Grafikmodus == 204 || CLSGlobals.Grafikmodus == 203)    // "Paint2.mk92_gl_erzeugt_Fliegendes_Loch.lpa"
                            {
                                Hz_vrbZell = 0;
                                if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + CLifeS_AUSGABE.MatrixSpalten - 1] & 0x80) != 0)
                                    Hz_vrbZell |= 0x01;
                                if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + CLifeS_AUSGABE.MatrixSpalten] & 0x80) != 0)
                                    Hz_vrbZell |= 0x02;
                                if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + CLifeS_AUSGABE.MatrixSpalten + 1] & 0x80) != 0)
                                    Hz_vrbZell |= 0x04;
                                if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + 1] & 0x80) != 0)
                                    Hz_vrbZell |= 0x08;
                            }
                        }
                        // Zellenfarbe turns the entry into a colour and an age value, both handed
                        // to Zellenausgabe.
                        CLifeS_AUSGABE.Zellenfarbe(Hz_d, out Hz_col, out altwert);
                        CLifeS_AUSGABE.Zellenausgabe(CLSGlobals.Zellenausgabemodus, GDIAusgabe, Hz_vrbZell, HzZellenKoord, true, Hz_col, altwert, false);
                    }
                    // Zoomed out, each pixel column consumes -ZPGr matrix columns, so Hz_i may end
                    // below zero.
                    if (CLSGlobals.ZPGr < 0)
                    {
                        HzZellenKoord.X++;
                        Hz_i += CLSGlobals.ZPGr;
                        MatrixXIndex -= CLSGlobals.ZPGr;
                    }
                    else
                    {
                        HzZellenKoord.X += CLSGlobals.ZPGr;
                        Hz_i--;
                        MatrixXIndex++;
                    }
                }
            }
            // Moves the cursor to the next row's start. Example with SpaltenAnz 5 and ZPGr -2:
            // three steps advance 6 with Hz_i = -1, adding Hz_i gives a net 5, then 2 *
            // MatrixSpalten - 5 lands on the first column two rows down.
            if (ZeilenAnz > 0)
            {
                if (CLSGlobals.ZPGr < 0)
                {
                    ZeilenAnz += CLSGlobals.ZPGr;
                    ZproZIndex -= CLSGlobals.ZPGr;
                    ZellenKoord.Y++;       // Bug-V0.7.3.0
                    MatrixXIndex += Hz_i; MatrixXIndex += (-CLSGlobals.ZPGr) * CLifeS_AUSGABE.MatrixSpalten - SpaltenAnz;
                }
                else
                {
                    ZeilenAnz--; ZproZIndex++;
                    ZellenKoord.Y += CLSGlobals.ZPGr;
                    MatrixXIndex += CLifeS_AUSGABE.MatrixSpalten - SpaltenAnz;
                }
            }
        }


        /// <summary>
        /// Fractional-zoom row step: below 4 pixels per cell it merges neighbouring cells through
        /// Fiktives_Matrixfeld, at 4 or more it draws each cell; x and y are recomputed from the
        /// counts Hz_k and Zeilen.
        /// </summary>
        private void ZeilenAusg_Dezimal(int Farbmischung)
        {
            int Hz_vrbZell = 0;
            Color Hz_col, col;
            short Hz_d = 0, Hz_d2 = 0;
            int Hz_i, Hz_k = 0;
            Point HzZellenKoord = Point.Empty;

            // Empty rows are skipped only at Zellen_d 4 or more, where each matrix row still gets
            // its own pixel row.
            while (CLifeS_AUSGABE.ZproZ[ZproZIndex] == 0 && CLSGlobals.Zellen_d >= 4F && ZeilenAnz > 0)
            {  // Zeilen ohne Zellenanteil
                ZproZIndex++; ZeilenAnz--;
                Zeilen++;
                MatrixXIndex += CLifeS_AUSGABE.MatrixSpalten;
            }
            // Example: Zellen_d 2.5 and Zeilen 3 put the row at ZellenKoord.Y + 7, computed from
            // the total rather than summed step by step.
            if (CLSGlobals.ZPGr > 4)
                HzZellenKoord.Y = ZellenKoord.Y + Zeilen * CLSGlobals.ZPGr;
            else
                HzZellenKoord.Y = ZellenKoord.Y + ((int)(Zeilen * CLSGlobals.Zellen_d));

            Hz_i = SpaltenAnz;
            if (CLSGlobals.Zellen_d < 4F)
            {
                int abfrage;    // Laenge von arrayfarben
                // Buffer for the colours of cells merged into one pixel, ZPGr squared when ZPGr is
                // below -3, otherwise 9.
                if (CLSGlobals.ZPGr < -3)
                    abfrage = CLSGlobals.ZPGr * CLSGlobals.ZPGr;
                else
                    abfrage = 9;
                Color[] arrayfarben = new Color[abfrage];
                int Hz_zAnz, aa;

                HzZellenKoord.X = ZellenKoord.X;
                if (ZeilenAnz > 0)
                {
                    while (Hz_i > 0)
                    {
                        // Returns a merged entry for the cell at MatrixXIndex and its neighbours,
                        // plus a mixed colour in Hz_col and the single cell colours in arrayfarben
                        // with their count in Hz_zAnz.
                        Hz_d = Fiktives_Matrixfeld(MatrixXIndex, Farbmischung, out Hz_col, ref arrayfarben, out Hz_zAnz, ZeilenAnz, CLifeS_AUSGABE.MatrixSpalten);
                        if ((Hz_d & 0x80) != 0)
                        {
                            if (CLSGlobals.Zellen_d > 2F)
                            {
                                if (CLSGlobals.Grafikmodus == 204 || CLSGlobals.Grafikmodus == 203)
                                {
                                    Hz_vrbZell = 0;
                                    if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + CLifeS_AUSGABE.MatrixSpalten - 1] & 0x80) != 0)
                                        Hz_vrbZell |= 0x01;
                                    if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + CLifeS_AUSGABE.MatrixSpalten] & 0x80) != 0)
                                        Hz_vrbZell |= 0x02;
                                    if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + CLifeS_AUSGABE.MatrixSpalten + 1] & 0x80) != 0)
                                        Hz_vrbZell |= 0x04;
                                    if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + 1] & 0x80) != 0)
                                        Hz_vrbZell |= 0x08;
                                }
                            }
                            CLifeS_AUSGABE.Zellenfarbe(Hz_d, out col, out Hz_d2);
                            // Mode 1 draws the mixed colour once, mode 2 draws every merged cell's
                            // colour over the same spot, other modes use the colour of the merged
                            // entry.
                            if (Farbmischung == 1)     // EinFarbe
                                CLifeS_AUSGABE.Zellenausgabe(CLSGlobals.Zellenausgabemodus, GDIAusgabe, Hz_vrbZell, HzZellenKoord, true, Hz_col, Hz_d2, false);
                            else
                                if (Farbmischung == 2)  // VierFarben
                                for (aa = 0; aa < Hz_zAnz; aa++)
                                    CLifeS_AUSGABE.Zellenausgabe(CLSGlobals.Zellenausgabemodus, GDIAusgabe, Hz_vrbZell, HzZellenKoord, true, arrayfarben[aa], Hz_d2, false);
                            else
                                    CLifeS_AUSGABE.Zellenausgabe(CLSGlobals.Zellenausgabemodus, GDIAusgabe, Hz_vrbZell, HzZellenKoord, true, col, Hz_d2, false);
                        }
                        if (CLSGlobals.ZPGr < 0)
                        {
                            Hz_i += CLSGlobals.ZPGr;
                            Hz_k -= CLSGlobals.ZPGr;
                            MatrixXIndex -= CLSGlobals.ZPGr;
                        }
                        else
                        {
                            Hz_i--;
                            Hz_k++;
                            MatrixXIndex++;
                        }
                        // Hz_k counts matrix columns passed, so x = ZellenKoord.X + (int)(Hz_k *
                        // Zellen_d), e.g. 3 * 2.5 gives 7.
                        if (CLSGlobals.ZPGr > 4)
                            HzZellenKoord.X += CLSGlobals.ZPGr;
                        else
                            HzZellenKoord.X = ZellenKoord.X + ((int)(Hz_k * CLSGlobals.Zellen_d));
                    }
                }
            }
            else
            {  // Zellenzoom >= 4
                // Four or more pixels per cell: each live cell is drawn on its own, like
                // ZeilenAusg_Einfach, but with computed positions.
                HzZellenKoord.X = ZellenKoord.X;
                if (ZeilenAnz > 0)
                {
                    while (Hz_i > 0)
                    {
                        Hz_d = CLifeS_AUSGABE.MatrixX[MatrixXIndex];
                        if ((Hz_d & 0x80) != 0)
                        {
                            if (CLSGlobals.Zellen_d > 1F)
                            {
                                if (CLSGlobals.Grafikmodus == 204 || CLSGlobals.Grafikmodus == 203)
                                {
                                    Hz_vrbZell = 0;
                                    if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + CLifeS_AUSGABE.MatrixSpalten - 1] & 0x80) != 0)
                                        Hz_vrbZell |= 0x01;
                                    if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + CLifeS_AUSGABE.MatrixSpalten] & 0x80) != 0)
                                        Hz_vrbZell |= 0x02;
                                    if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + CLifeS_AUSGABE.MatrixSpalten + 1] & 0x80) != 0)
                                        Hz_vrbZell |= 0x04;
                                    if ((CLifeS_AUSGABE.MatrixX[MatrixXIndex + 1] & 0x80) != 0)
                                        Hz_vrbZell |= 0x08;
                                }
                            }
                            CLifeS_AUSGABE.Zellenfarbe(Hz_d, out Hz_col, out Hz_d2);
                            CLifeS_AUSGABE.Zellenausgabe(CLSGlobals.Zellenausgabemodus, GDIAusgabe, Hz_vrbZell, HzZellenKoord, true, Hz_col, Hz_d2, false);
                        }
                        if (CLSGlobals.ZPGr < 0)
                        {
                            Hz_i += CLSGlobals.ZPGr;
                            Hz_k -= CLSGlobals.ZPGr;
                            MatrixXIndex -= CLSGlobals.ZPGr;
                        }
                        else
                        {
                            Hz_i--;
                            Hz_k++;
                            MatrixXIndex++;
                        }
                        if (CLSGlobals.ZPGr > 4)
                            HzZellenKoord.X += CLSGlobals.ZPGr;
                        else
                            HzZellenKoord.X = ZellenKoord.X + ((int)(Hz_k * CLSGlobals.Zellen_d));
                    }
                }
            }
            // Same end-of-row cursor move as ZeilenAusg_Einfach, with Zeilen counting matrix rows
            // for the next y.
            if (ZeilenAnz > 0)
            {
                if (CLSGlobals.ZPGr < 0)
                {
                    ZeilenAnz += CLSGlobals.ZPGr;
                    Zeilen -= CLSGlobals.ZPGr;
                    ZproZIndex -= CLSGlobals.ZPGr;
                    MatrixXIndex += Hz_i; MatrixXIndex += (-CLSGlobals.ZPGr) * CLifeS_AUSGABE.MatrixSpalten - SpaltenAnz;
                }
                else
                {
                    ZeilenAnz--;
                    Zeilen++;
                    ZproZIndex++;
                    MatrixXIndex += CLifeS_AUSGABE.MatrixSpalten - SpaltenAnz;
                }
            }
        }




        // ***************************************************************************
        // public short Fiktives_Matrixfeld(int MatrixXIndex, int wahrer_Farbwert, out Color Farbmittelwert, ref Color[] verdeckte_Zellenfarben,
        //                                  out int verdeckte_Zellen, int ZeilenAnz, int MatrixSpalten)
        //
        // Liefert einen gemittelten Zellenwert.
        // -------------------------------------------------------------------------------------------
        // in:   MatrixXIndex         SpaltenIndexer
        //       wahrer_Farbwert      0: Original, 1: EINFARBE, 2: VIERFARBEN (Alpha-QuartZ-Effekt)
        // out:  Farbmittelwert       zusätzlicher wahrer Farbwert für Farbmischung
        //       verdeckte_Zellen     Zähler für verdeckte_Zellenfarben
        // io:   verdeckte_Zellenfarben  Farben der verdeckten Zellen
        // -------------------------------------------------------------------------------------------

        public short Fiktives_Matrixfeld(int MatrixXIndex, int wahrer_Farbwert, out Color Farbmittelwert, ref Color[] verdeckte_Zellenfarben,
                                         out int verdeckte_Zellen, int ZeilenAnz, int MatrixSpalten)
        {
            // anzZellen counts contributions to the age average, zeili1 counts live neighbours,
            // hzp1 records whether the base cell lives.
            int Hz_AltWert = 0, Hz_ErstAlter = 0, anzZellen = 0, zeili1 = 0;
            int Ze_Index, zeili2, zeili3, p, c, HzZeilenAnz;
            short Hz_1 = 0, Hz_MaEintraege = 0, ergebnis = 0;
            Color hz1_col = Color.Black;
            Color col1;
            Color Hz_allCol = Color.Black;
            float quartz = CLSGlobals.Zellen_d;
            float fakt = 1F;
            bool hzp1 = false;

            // Outputs start at black and zero so every return path has them set.
            Farbmittelwert = hz1_col;
            verdeckte_Zellen = 0;

            // Base cell: its age from bits 8 to 15 is kept apart from the neighbours'.
            Hz_1 = CLifeS_AUSGABE.MatrixX[MatrixXIndex];          // 1.
            if ((Hz_1 & 0x80) != 0)
            {
                hzp1 = true;
                anzZellen++;
                Hz_ErstAlter = (Hz_1 >> 8) & 0xff;     // Alterswert
                if (wahrer_Farbwert != 0)
                {
                    CLifeS_AUSGABE.Zellenfarbe(Hz_1, out hz1_col, out Hz_MaEintraege);
                    verdeckte_Zellenfarben[verdeckte_Zellen++] = hz1_col;
                }
            }

            // Right neighbour; its colour also starts the neighbour colour sum Hz_allCol.
            Hz_1 = CLifeS_AUSGABE.MatrixX[MatrixXIndex + 1];      // 2.
            if ((Hz_1 & 0x80) != 0)
            {
                zeili1++;
                Hz_AltWert += (Hz_1 >> 8) & 0xff;     // Alterswert
                if (wahrer_Farbwert != 0)
                {
                    CLifeS_AUSGABE.Zellenfarbe(Hz_1, out col1, out Hz_MaEintraege);
                    Hz_allCol = col1;
                    verdeckte_Zellenfarben[verdeckte_Zellen++] = col1;
                }
            }

            // The row below is read only while at least two rows remain in the visible area.
            if (ZeilenAnz > 1)
            {                                          // 3.
                Hz_1 = CLifeS_AUSGABE.MatrixX[MatrixXIndex + MatrixSpalten];
                if ((Hz_1 & 0x80) != 0)
                {
                    zeili1++;
                    Hz_AltWert += (Hz_1 >> 8) & 0xff;
                    if (wahrer_Farbwert != 0)
                    {
                        CLifeS_AUSGABE.Zellenfarbe(Hz_1, out col1, out Hz_MaEintraege);
                        verdeckte_Zellenfarben[verdeckte_Zellen++] = col1;
                        if (wahrer_Farbwert == 1)
                        {
                            if (zeili1 > 1)
                                Hz_allCol = CLSGlobals.ColorLIFESound.CLSProcs.Color_Add(Hz_allCol, col1);
                            else
                                Hz_allCol = col1;
                        }
                    }
                }
                // 4.
                Hz_1 = CLifeS_AUSGABE.MatrixX[MatrixXIndex + MatrixSpalten + 1];
                if ((Hz_1 & 0x80) != 0)
                {
                    zeili1++;
                    Hz_AltWert += (Hz_1 >> 8) & 0xff;
                    if (wahrer_Farbwert != 0)
                    {
                        CLifeS_AUSGABE.Zellenfarbe(Hz_1, out col1, out Hz_MaEintraege);
                        verdeckte_Zellenfarben[verdeckte_Zellen++] = col1;
                        if (wahrer_Farbwert == 1)
                        {
                            if (zeili1 > 1)
                                Hz_allCol = CLSGlobals.ColorLIFESound.CLSProcs.Color_Add(Hz_allCol, col1);
                            else
                                Hz_allCol = col1;
                        }
                    }
                }
            }


            // Without live neighbours, or at a whole-number zoom, the base cell alone gives age
            // and colour.
            if (zeili1 == 0 || (quartz % 1F == 0F))     // ganzzahliger Zoom
            {
                ergebnis = (short)Hz_ErstAlter;
                Farbmittelwert = hz1_col;
            }
            else
            {
                // Mode 2 with a live base cell and zoom from 0.6 up weights every neighbour colour
                // (index 1 on) by fakt through Color_AMul. Example: zoom 2.5 gives 0.5, zoom 3.0
                // falls in the 2.9 band and gives 0.9, zoom 0.75 gives 0.6.
                if (wahrer_Farbwert == 2 && quartz >= 0.6 && hzp1)      // AQE-Bereiche zuschalten
                {
                    if (quartz >= 3.8F) fakt = 0.8F;
                    else if (quartz >= 3.6F) fakt = 0.6F;
                    else if (quartz >= 3.4F) fakt = 0.4F;
                    else if (quartz >= 3.2F) fakt = 0.2F;
                    else if (quartz >= 2.9F) fakt = 0.9F;
                    else if (quartz >= 2.8F) fakt = 0.8F;
                    else if (quartz >= 2.7F) fakt = 0.7F;
                    else if (quartz >= 2.6) fakt = 0.6F;
                    else if (quartz >= 2.5F) fakt = 0.5F;
                    else if (quartz >= 2.4F) fakt = 0.4F;
                    else if (quartz >= 2.3F) fakt = 0.3F;
                    else if (quartz >= 2.2F) fakt = 0.2F;
                    else if (quartz >= 2.1F) fakt = 0.1F;
                    else if (quartz >= 2F) fakt = 1F;
                    else if (quartz >= 1.9F) fakt = 0.9F;
                    else if (quartz >= 1.8F) fakt = 0.8F;
                    else if (quartz >= 1.7F) fakt = 0.7F;
                    else if (quartz >= 1.6F) fakt = 0.6F;
                    else if (quartz >= 1.5F) fakt = 0.5F;
                    else if (quartz >= 1.4F) fakt = 0.4F;
                    else if (quartz >= 1.3F) fakt = 0.3F;
                    else if (quartz >= 1.2F) fakt = 0.2F;
                    else if (quartz >= 1.1F) fakt = 0.1F;
                    else if (quartz >= 1F) fakt = 1F;
                    else if (quartz >= 0.9F) fakt = 0.2F;
                    else if (quartz >= 0.8F) fakt = 0.4F;
                    else if (quartz >= 0.7F) fakt = 0.6F;
                    else if (quartz >= 0.6F) fakt = 0.8F;
                    for (c = 1; c < verdeckte_Zellen; c++)
                    {
                        verdeckte_Zellenfarben[c] = CLSGlobals.ColorLIFESound.CLSProcs.Color_AMul(verdeckte_Zellenfarben[c], fakt);
                    } // for....
                }

                // The neighbours count as one more contribution: base age plus their mean age.
                // Example: base age 10, neighbour ages 20 and 30 give 10 + 50 / 2 = 35, later
                // divided by 2 to 17.
                anzZellen++;
                ergebnis = (short)(Hz_ErstAlter + (Hz_AltWert / zeili1));     // Mittelwert fuer Zellenlebensdauer
                // Mode 1 mixes base and neighbour colours when the base lives, else uses the
                // neighbour sum alone.
                if (wahrer_Farbwert == 1)
                {
                    if (hzp1)    // Mischung
                        Farbmittelwert = CLSGlobals.ColorLIFESound.CLSProcs.Color_Add(hz1_col, Hz_allCol);
                    else         // keine Mischung bei nur einer Zelle
                        Farbmittelwert = Hz_allCol;

                }
            }

            // Above zoom 0.5 only the base cell decides liveness; the averaged age goes into bits
            // 8 to 15 and bit 0x80 marks the cell live.
            if (quartz > 0.5)
            {
                if (hzp1)
                {
                    ergebnis = (short)(ergebnis / anzZellen);
                    ergebnis = (short)(ergebnis << 8);
                    ergebnis = (short)(ergebnis | 0x80);    // Zelle ist belegt
                }
                else
                    ergebnis = 0;
                // ************
                return (ergebnis);
                // ************
            }


            // At exactly 0.5 any live cell among the four makes the merged cell live; mode 2 then
            // divides each colour by the number of collected colours via Color_ADiv.
            if (quartz >= 0.5)
            {
                if (anzZellen > 0)
                {
                    ergebnis = (short)(ergebnis / anzZellen);
                    ergebnis = (short)(ergebnis << 8);
                    ergebnis = (short)(ergebnis | 0x80);    // Zelle ist belegt
                    if (wahrer_Farbwert == 2)
                    {
                        for (c = 0; c < verdeckte_Zellen; c++)
                        {
                            verdeckte_Zellenfarben[c] = CLSGlobals.ColorLIFESound.CLSProcs.Color_ADiv(verdeckte_Zellenfarben[c], verdeckte_Zellen);
                        }
                    }
                }
                else
                    ergebnis = 0;

                return ergebnis;
                // ************
            }




            // Below 0.5 further L-shaped rings are sampled: ring d reads column d from row 0 down
            // to row d, then row d leftwards to column 0, 2d + 1 cells. Ring 2 reads (0,2), (1,2),
            // (2,2), (2,1), (2,0).
            zeili2 = 2;
            zeili3 = 5;
            for (Ze_Index = 7; Ze_Index >= 0; Ze_Index--)
            {
                int tz = zeili2;  // TestParameter
                p = 0; zeili1 = 0; Hz_AltWert = 0; Hz_allCol = Color.Black;
                // HzZeilenAnz counts rows left below; a ring stops early once its downward steps
                // reach the end of the visible rows.
                HzZeilenAnz = ZeilenAnz;
                for (c = 0; c < zeili3; c++)
                {
                    Hz_1 = CLifeS_AUSGABE.MatrixX[MatrixXIndex + tz + (p * MatrixSpalten)];
                    if ((Hz_1 & 0x80) != 0)
                    {
                        zeili1++;
                        Hz_AltWert += (Hz_1 >> 8) & 0xff;            // Alterswert
                        if (wahrer_Farbwert != 0)
                        {
                            CLifeS_AUSGABE.Zellenfarbe(Hz_1, out col1, out Hz_MaEintraege);
                            verdeckte_Zellenfarben[verdeckte_Zellen++] = col1;
                            if (wahrer_Farbwert == 1)
                            {
                                if (zeili1 > 1)
                                    Hz_allCol = CLSGlobals.ColorLIFESound.CLSProcs.Color_Add(Hz_allCol, col1);
                                else
                                    Hz_allCol = col1;
                            }
                        }
                    }
                    if (p < tz)
                    {
                        p++;
                        HzZeilenAnz--;
                    }
                    else
                    {
                        tz--;
                    }
                    if (HzZeilenAnz <= 0) break;   // TestStop
                }
                // Each ring with live cells adds its mean age as one contribution and, in mode 1,
                // its colour sum to the mixed colour.
                if (zeili1 > 0)
                {
                    anzZellen++;
                    ergebnis += (short)(Hz_AltWert / zeili1);
                    if (wahrer_Farbwert == 1)
                        Farbmittelwert = CLSGlobals.ColorLIFESound.CLSProcs.Color_Add(Farbmittelwert, Hz_allCol);  // einzelne Zellen zu lebendig
                }
                // Z_D_DEZI holds one zoom threshold per ring, taken from index 7 down; once the
                // zoom reaches the current one, the collected values are packed as above and
                // sampling stops.
                if (quartz >= CLSGlobals.Z_D_DEZI[Ze_Index])
                {
                    if (anzZellen > 0)
                    {
                        ergebnis = (short)(ergebnis / anzZellen);
                        ergebnis = (short)(ergebnis << 8);
                        ergebnis = (short)(ergebnis | 0x80);   // Zelle ist lebendig
                        if (wahrer_Farbwert == 2)     // AA2
                        {
                            for (c = 0; c < verdeckte_Zellen; c++)
                            {
                                verdeckte_Zellenfarben[c] = CLSGlobals.ColorLIFESound.CLSProcs.Color_ADiv(verdeckte_Zellenfarben[c], verdeckte_Zellen);
                            } // for....
                        }
                        break;  // break for(Ze_Index....
                    }
                    else
                        ergebnis = 0;
                    break;  // break for(Ze_Index....
                }
                else
                {
                    // Threshold not reached: the next ring lies one cell further out and holds two
                    // more cells.
                    zeili2++;
                    zeili3 += 2;
                }
            } // for   Ze_Index  ...
            return ergebnis;
        }


        // **********************************************************************************************************************
        // private void Iconverw(ref bool Icon_Ausg, ref Point Icon_ClArea, ref int Ausg_Aktion)            GEN002
        //
        // Muss jede Generation und wenn die Generation  entweder konstant, alternierend  oder ausgestorben ist aufgerufen werden.
        // **********************************************************************************************************************
        //       Icon_Ausg            muss vor dem ersten Aufruf auf false initialisiert sein.
        // **********************************************************************************************************************

        private void Iconverw(ref bool Icon_Ausg, ref Point Icon_ClArea, ref int Ausg_Aktion)
        {
            // Icon-mode step, called instead of normal output while SymbolSize is set; exceptions,
            // including a title number that does not parse, are logged.
            try
            {
                // While no icon output is running, the title shows "G. " plus the generation. A
                // foreign title resets Symbol_Generation so it is overwritten; a title number
                // lower than the last written one leaves the title alone.
                if (Icon_Ausg == false)
                {
                    string HzG = CLSGlobals.ColorLIFESound.Text;
                    int p = 0;
                    if (HzG.StartsWith("G. "))
                    {
                        HzG = HzG.Remove(0, 3);
                        p = Convert.ToInt32(HzG);
                    }
                    else Symbol_Generation = 0;
                    if (p >= Symbol_Generation)
                    {
                        CLSGlobals.ColorLIFESound.Titeltext("G. " + CLSGlobals.Generation.ToString(), true);
                        Symbol_Generation = CLSGlobals.Generation;
                    }
                }

                // Aktion 4 when no cells live, Aktion 3 for generations between steps with none of
                // the state flags set.
                if (CLSGlobals.ZellenAnz <= 0)
                {
                    CLSGlobals.Aktion = 4;
                }
                else if (CLSGlobals.Schrittweite > 0 &&
                         ((CLSGlobals.Generation % CLSGlobals.Schrittweite) > 0 && CLSGlobals.alternierend == false &&
                          CLSGlobals.ausgestorben == false && CLSGlobals.konstant == false && CLSGlobals.AktGen == false && CLSGlobals.GenNull == false))
                {
                    CLSGlobals.Aktion = 3;
                    Ausg_Aktion = 0;
                }
                else
                {
                    // Draws only for steps above 1 or for constant, alternating, extinct, AktGen
                    // or GenNull generations, and only until the blinker runs.
                    if (CLSGlobals.Schrittweite > 1 || CLSGlobals.alternierend || CLSGlobals.ausgestorben || CLSGlobals.konstant || CLSGlobals.AktGen || CLSGlobals.GenNull)
                    {
                        if (CLSGlobals.Blinker == false)   // erster Aufruf von BinkerStart
                        {
                            // Extinct, a finished bitmap output from icon mode, or a direct screen
                            // output in the previous call starts the blinker: a one-second timer
                            // calling BlinkerTimerHandler plus an information box; with AktGen or
                            // GenNull Aktion 4 is reported instead.
                            if ((CLSGlobals.ausgestorben || ((Ausg_Aktion == 2) && Icon_Ausg) || keineVorbAusg))
                            {
                                if (CLSGlobals.AktGen == false && CLSGlobals.GenNull == false)
                                {
                                    CLSGlobals.BlinkerTimer = new System.Timers.Timer();
                                    CLSGlobals.BlinkerTimer.Interval = 1000;
                                    CLSGlobals.BlinkerTimer.Elapsed += new System.Timers.ElapsedEventHandler(CLSGlobals.ColorLIFESound.BlinkerTimerHandler);
                                    CLSGlobals.BlinkerTimer.Enabled = true;  // V0.5.6.5
                                    CLSGlobals.Tonsignal = 0;
                                    CLSGlobals.Blinker = true;
                                    string Cap = BGlobals.ProgrammNr.ToString() + ". " + CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
                                    MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 11], Cap,   // 11=blinken
                                                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                {
                                    CLSGlobals.Aktion = 4;
                                }
                                keineVorbAusg = false;
                            }
                            else
                            {
                                // Restarts the picture if a screen output is in progress, or if a
                                // bitmap output is waiting at the blit without having been started
                                // here.
                                if ((Ausg_Aktion != 0 && GDIAusgabe == BGlobals.GDIPlus) || (Ausg_Aktion == 2 && Icon_Ausg == false))
                                    Ausg_Aktion = 0;
                                Zeilenausgabe(CLSGlobals.Ausgabezwang, ref Ausg_Aktion);
                                // Bitmap output started: remember that, and the client size, for
                                // the size check in Ausgabe.
                                if (GDIAusgabe != BGlobals.GDIPlus)
                                {
                                    Icon_Ausg = true; Icon_ClArea.X = BGlobals.GDIPlusClientSize.Width; Icon_ClArea.Y = BGlobals.GDIPlusClientSize.Height;
                                }
                                else
                                {
                                    // Screen output needs no blit; keineVorbAusg makes the next
                                    // call start the blinker.
                                    Ausg_Aktion = 0;
                                    keineVorbAusg = true;
                                }
                            }
                        }
                    }
                    else if (CLSGlobals.Blinker == false)
                    {
                        CLSGlobals.Aktion = 1;
                        Ausg_Aktion = 0;
                    }
                } // else Zellen
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

    } // class
} // namespace
