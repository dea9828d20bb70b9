/*
 * Advances a two-dimensional cellular automaton whose survival and birth rules are nine-bit masks
 * indexed by live-neighbour count. When shaping is on, it also changes those rules every
 * Gen_Wechsel generations. Rechnen must be called repeatedly: each call lets Zeilenberechnung
 * compute one row of the occupied window, and the call that finishes the last row recomputes
 * bounds and cell count, detects still or repeating states and commits the generation with a
 * sweep. Cells hold the current state in bit 128 and the next state in bit 64. Gestaltung picks
 * new rules either by stepping the masks (RRvonSchrittweite, RRString) or from the list RRAdr
 * (RRvonListe), and both paths parse the rule text back through RREingUmw.
 */
using System;
using System.Media;
using System.Windows.Forms;
using System.Text;
using zenraTra;
using TheaterPrj;

namespace CLS
{
    /// <summary>
    /// The matrix is row-major: a cell's index is row * MatrixSpalten + column, and each cell's
    /// eight neighbours are read at index offsets of ±1 and ±MatrixSpalten.
    /// </summary>
    [System.CLSCompliant(true)]
    public class RECHNEN : AUSGABE
    {
        #region Rechne allgemein:
        private BASIS_GLOBALS BGlobals;
        private CLIFES_GLOBALS CLSGlobals;
        public CLIFES CLifeS_RECHNEN;

        /// <summary>
        /// 0 means no row pass is running, or one has just finished; 1 means a pass is in progress
        /// and the next call continues with the next row.
        /// </summary>
        private int RechAktion;
        private int alternIndex;
        /// <summary>
        /// Ring buffer of the last five total cell counts, written at alternIndex; five equal
        /// entries mark the pattern as alternating.
        /// </summary>
        private long[] altern = new long[5];
        /// <summary>
        /// Stays true through a row pass until any cell is born or dies.
        /// </summary>
        private bool Hzkonstant;
        /// <summary>
        /// Whether the row processed last had live cells; used to decide if following empty rows
        /// may be skipped.
        /// </summary>
        private bool belegt;
        /// <summary>
        /// Bounding box of the previous generation; the commit sweep must cover it too, because
        /// cells that died may lie outside the new box.
        /// </summary>
        private int EbZalt;
        private int LbZalt;
        private int EbSalt;
        private int LbSalt;

        public RECHNEN(BASIS_GLOBALS BasisGlobals, CLIFES_GLOBALS CLifeSGlobals)
            : base(BasisGlobals, CLifeSGlobals)
        {
            BGlobals = BasisGlobals;
            CLSGlobals = CLifeSGlobals;
        }

        public void Rechnen()
        {
            int px;
            if (CLSGlobals.Gestalten)
            {
                // Rules are only changed between generations, never in the middle of a row pass.
                if (RechAktion == 0)
                {
                    if (CLSGlobals.konstant || CLSGlobals.alternierend)
                    {
                        // Jumps forward to the next multiple of Gen_Wechsel at or above
                        // Generation, so a frozen pattern moves straight on to the next rule
                        // change. For example, Gen_Wechsel 50 and Generation 123 give 150.
                        // Gen_Wechsel must be positive or this loop never ends.
                        px = CLSGlobals.Gen_Wechsel;
                        while (px < CLSGlobals.Generation) px += CLSGlobals.Gen_Wechsel;
                        CLSGlobals.Generation = px;
                        BGlobals.BPrj.Arbeitsthread_pausieren(1000);
                    }
                    Gestaltung();
                    // GenNull is set by Gestaltung once Gen_Ende is reached; no further generation
                    // is computed.
                    if (CLSGlobals.GenNull) return;
                }
            }
            if (CLifeS_RECHNEN.EbZ <= 0)
            {
                RechAktion = 0;
                CLSGlobals.ausgestorben = true;
                CLSGlobals.Aktion = 2;
                return;
            }
            else
            {
                // Computes one row only; until the last row is done RechAktion stays 1 and the
                // method returns just below.
                Zeilenberechnung(ref RechAktion, ref Hzkonstant);
            }

            if (RechAktion != 0) return;

            int ibegZ, iendZ, ibegS;
            // The box can grow by at most one row per generation, so the search for the new last
            // row starts at LbZ + 1 and runs down to EbZ - 1.
            ibegZ = (CLifeS_RECHNEN.EbZ <= 0 ? 0 : CLifeS_RECHNEN.EbZ - 1);
            int x = CLifeS_RECHNEN.LbZ + 1;
            for (; x >= ibegZ; x--)
                if (CLifeS_RECHNEN.ZproZ[x] != 0)
                {
                    iendZ = x;
                    CLifeS_RECHNEN.LbZ = iendZ;
                    break;
                }

            CLSGlobals.ZellenAnz = 0;
            CLSGlobals.ausgestorben = false;
            if (x >= ibegZ)
            {
                // Carries on from the last occupied row, summing every row count into ZellenAnz
                // and leaving EbZ at the lowest occupied row.
                for (; x >= ibegZ; x--)
                {
                    if (CLifeS_RECHNEN.ZproZ[x] != 0)
                    {
                        CLifeS_RECHNEN.EbZ = x;
                    }
                    CLSGlobals.ZellenAnz += CLifeS_RECHNEN.ZproZ[x];
                }
            }
            else
            {
                CLifeS_RECHNEN.LbZ = 0;
                CLifeS_RECHNEN.EbZ = 0;
                CLSGlobals.ausgestorben = true;
            }

            // Same search for the columns, without summing, because the row counts already gave
            // the total.
            ibegS = (CLifeS_RECHNEN.EbS <= 0 ? 0 : CLifeS_RECHNEN.EbS - 1);
            x = CLifeS_RECHNEN.LbS + 1;
            for (; x >= ibegS; x--)
                if (CLifeS_RECHNEN.ZproS[x] != 0)
                {
                    CLifeS_RECHNEN.LbS = x;
                    break;
                }
            if (x >= ibegS)
            {
                for (; x >= ibegS; x--)
                    if (CLifeS_RECHNEN.ZproS[x] != 0) CLifeS_RECHNEN.EbS = x;
            }
            else
            {
                CLifeS_RECHNEN.LbS = 0;
                CLifeS_RECHNEN.EbS = 0;
            }
            CLSGlobals.konstant = Hzkonstant;
            CLSGlobals.alternierend = false;
            CLSGlobals.Aktion = 2;
            int ibegZ4, iendZ4, ibegS4, iendS4, ib;
            if (!CLSGlobals.konstant)
            {
                // Stores the count in the ring buffer. After new input (NeueEingabe bit 0) the
                // buffer is filled with five distinct values, so an alternating state is not
                // reported for the next generations. With counts 12, 12, 12, 12, 12 in the buffer,
                // alternierend becomes true.
                altern[alternIndex] = CLSGlobals.ZellenAnz;
                if ((CLifeS_RECHNEN.NeueEingabe & 1) != 0)
                {
                    altern[0] = CLSGlobals.ZellenAnz + 1;
                    altern[1] = CLSGlobals.ZellenAnz + 2;
                    altern[2] = CLSGlobals.ZellenAnz + 3;
                    altern[3] = CLSGlobals.ZellenAnz + 4;
                    altern[4] = CLSGlobals.ZellenAnz + 5;
                }
                alternIndex++;
                if (alternIndex > 4) alternIndex = 0;
                if ((altern[0] == altern[1]) & (altern[0] == altern[2]) & (altern[0] == altern[3]) & (altern[0] == altern[4])) CLSGlobals.alternierend = true;
            }

            if (!(CLSGlobals.alternierend || CLSGlobals.konstant)) CLSGlobals.Generation++;


            // After a transfer or new input, the old box is widened to the whole interior from 1
            // to size - 2, so the next sweep covers the entire matrix once. The flag bits are then
            // cleared.
            if (((CLifeS_RECHNEN.Transfer & 1) != 0) | ((CLifeS_RECHNEN.NeueEingabe & 1) != 0))
            {
                EbZalt = 1;
                LbZalt = CLifeS_RECHNEN.MatrixZeilen - 2;
                EbSalt = 1;
                LbSalt = CLifeS_RECHNEN.MatrixSpalten - 2;
                CLifeS_RECHNEN.Transfer &= 254;
                CLifeS_RECHNEN.NeueEingabe &= 254;
            }

            // Takes the union of the old and the new box. A zero EbZ means no live row, and then
            // the old bounds are used alone.
            if ((CLifeS_RECHNEN.EbZ != 0) & (CLifeS_RECHNEN.EbZ <= EbZalt)) ibegZ4 = CLifeS_RECHNEN.EbZ; else ibegZ4 = EbZalt;
            if (CLifeS_RECHNEN.LbZ >= LbZalt) iendZ4 = CLifeS_RECHNEN.LbZ; else iendZ4 = LbZalt;
            if ((CLifeS_RECHNEN.EbS != 0) & (CLifeS_RECHNEN.EbS <= EbSalt)) ibegS4 = CLifeS_RECHNEN.EbS; else ibegS4 = EbSalt;
            if (CLifeS_RECHNEN.LbS >= LbSalt) iendS4 = CLifeS_RECHNEN.LbS; else iendS4 = LbSalt;

            // The old box is only replaced while cells exist, so after extinction the last
            // occupied area is still swept.
            if (CLifeS_RECHNEN.EbZ != 0)
            {
                EbZalt = CLifeS_RECHNEN.EbZ;
                LbZalt = CLifeS_RECHNEN.LbZ;
                EbSalt = CLifeS_RECHNEN.EbS;
                LbSalt = CLifeS_RECHNEN.LbS;
            }

            // Walks the box row by row. The inner loop advances ipos2 by the box width, and the
            // outer step adds the rest of the matrix row. With 10 columns and box columns 2–4,
            // index 2 runs to 5 and then 5 + 7 = 12 lands on row 1, column 2.
            for (int ipos2 = ibegZ4 * CLifeS_RECHNEN.MatrixSpalten + ibegS4; ipos2 <= iendZ4 * CLifeS_RECHNEN.MatrixSpalten + ibegS4; ipos2 += CLifeS_RECHNEN.MatrixSpalten - (iendS4 - ibegS4 + 1))
            {
                for (ib = iendS4 - ibegS4; ib >= 0; ipos2++, ib--) if (CLifeS_RECHNEN.MatrixX[ipos2] != 0 && CLifeS_RECHNEN.MatrixX[ipos2] != 192)
                    {
                        // Commit: a cell with bit 64 becomes 192, so it is alive in both bits, and
                        // any other nonzero cell is cleared. A cell that died was left at exactly
                        // 128 and is therefore removed here. Cells already at 192 are left as they
                        // are.
                        if ((CLifeS_RECHNEN.MatrixX[ipos2] & 64) != 0) CLifeS_RECHNEN.MatrixX[ipos2] = (Int16)(CLifeS_RECHNEN.MatrixX[ipos2] | 128); else CLifeS_RECHNEN.MatrixX[ipos2] = 0;
                    }
            }

            if (CLSGlobals.Gestalten)
                if (CLSGlobals.ausgestorben) Gestaltung();
        }

        private void Zeilenberechnung(ref Int32 RechAktion, ref Boolean Hzkonstant)
        {
            // Transfer bit 4 restarts the row pass even while one is running.
            if ((RechAktion == 0) | ((CLifeS_RECHNEN.Transfer & 4) != 0))
            {
                RechAktion = 1;
                Hzkonstant = true;
                CLifeS_RECHNEN.Transfer &= 251;
                InitZeiRech();
            }

            // Skips rows while the previous row was empty and both this row and the next one are
            // empty, so none of their cells has a live neighbour. The condition ZeilenAnz - 1 > 0
            // keeps at least one row to process.
            for (; !belegt && ((ZeilenAnz - 1 > 0) && (CLifeS_RECHNEN.ZproZ[ZproZIndex] == 0) && (CLifeS_RECHNEN.ZproZ[ZproZIndex + 1] == 0)); MatrixXIndex += CLifeS_RECHNEN.MatrixSpalten, ZproZIndex++, ZeilenAnz--) ;

            // This is read before the row is changed, so it records whether the row had live cells
            // in the old generation.
            belegt = CLifeS_RECHNEN.ZproZ[ZproZIndex] != 0;

            int ipz2 = SpaltenAnz;
            // Column index into ZproS that follows MatrixXIndex along the row, starting one column
            // left of EbS.
            int ipsanz = CLifeS_RECHNEN.EbS - 1;
            if (ZeilenAnz > 0)
            {
                while (ipz2 > 0)
                {
                    int incr = 0;

                    Int32 imx = CLifeS_RECHNEN.MatrixX[MatrixXIndex];
                    // Only bit 128 is counted. During the pass, deaths keep 128 and births only
                    // add 64, so rows below still see the previous generation.
                    if ((CLifeS_RECHNEN.MatrixX[MatrixXIndex - 1] & 128) != 0) incr++;
                    if ((CLifeS_RECHNEN.MatrixX[MatrixXIndex - CLifeS_RECHNEN.MatrixSpalten - 1] & 128) != 0) incr++;
                    if ((CLifeS_RECHNEN.MatrixX[MatrixXIndex - CLifeS_RECHNEN.MatrixSpalten] & 128) != 0) incr++;
                    if ((CLifeS_RECHNEN.MatrixX[MatrixXIndex - CLifeS_RECHNEN.MatrixSpalten + 1] & 128) != 0) incr++;
                    if ((CLifeS_RECHNEN.MatrixX[MatrixXIndex + 1] & 128) != 0) incr++;
                    if ((CLifeS_RECHNEN.MatrixX[MatrixXIndex + CLifeS_RECHNEN.MatrixSpalten + 1] & 128) != 0) incr++;
                    if ((CLifeS_RECHNEN.MatrixX[MatrixXIndex + CLifeS_RECHNEN.MatrixSpalten] & 128) != 0) incr++;
                    if ((CLifeS_RECHNEN.MatrixX[MatrixXIndex + CLifeS_RECHNEN.MatrixSpalten - 1] & 128) != 0) incr++;
                    if ((imx & 128) != 0)
                    {
                        // Bit n of LebenZelle set means a live cell with n live neighbours
                        // survives.
                        if ((((LebenZelle >> incr) & 1) != 0))
                        {
                            CLifeS_RECHNEN.Farbbits(false, MatrixXIndex);
                        }
                        else
                        {
                            Hzkonstant = false;
                            CLifeS_RECHNEN.ZproS[ipsanz]--;
                            CLifeS_RECHNEN.ZproZ[ZproZIndex]--;
                            // Keeping only bit 128 leaves the cell visible as alive to neighbours
                            // for the rest of the pass, while the missing bit 64 makes the commit
                            // sweep clear it.
                            CLifeS_RECHNEN.MatrixX[MatrixXIndex] = 128;
                        }
                    }
                    else
                    {
                        // Bit n of NeueZelle set means an empty cell with n live neighbours is
                        // born; bit 64 marks it for the commit sweep without affecting neighbour
                        // counts.
                        if (((NeueZelle >> incr) & 1) != 0)
                        {
                            CLifeS_RECHNEN.Farbbits(false, MatrixXIndex);
                            Hzkonstant = false;
                            CLifeS_RECHNEN.ZproS[ipsanz]++;
                            CLifeS_RECHNEN.ZproZ[ZproZIndex]++;
                            CLifeS_RECHNEN.MatrixX[MatrixXIndex] |= 64;
                        }
                    }
                    ipz2--;
                    MatrixXIndex++;
                    ipsanz++;
                }
            }
            ZeilenAnz--;
            if (ZeilenAnz <= 0)
            {
                RechAktion = 0;
                return;
            }
            // The inner loop has advanced MatrixXIndex by SpaltenAnz cells, so adding the
            // remainder of a matrix row puts it at the window start of the next row.
            MatrixXIndex += CLifeS_RECHNEN.MatrixSpalten - SpaltenAnz;
            ZproZIndex++;
        }

        private void InitZeiRech()
        {

            LebenZelle = CLSGlobals.RRLeben;
            NeueZelle = CLSGlobals.RRNeue;


            if (CLifeS_RECHNEN.EbZ != 0)
            {
                // The window spans one extra row and column on each side of the box, because
                // births can occur only next to live cells. For example, rows 5–7 give 3 + 2 = 5
                // rows starting at row 4.
                ZeilenAnz = CLifeS_RECHNEN.LbZ - CLifeS_RECHNEN.EbZ + 3;
                SpaltenAnz = CLifeS_RECHNEN.LbS - CLifeS_RECHNEN.EbS + 3;
                MatrixXIndex = (CLifeS_RECHNEN.EbZ - 1) * CLifeS_RECHNEN.MatrixSpalten + CLifeS_RECHNEN.EbS - 1;
                ZproZIndex = CLifeS_RECHNEN.EbZ - 1;
            }
            else
            {
                ZeilenAnz = SpaltenAnz = 0;
            }
        }
        #endregion



        #region Gestaltung:
        private int ZeilenAnz;
        private int SpaltenAnz;
        private int LebenZelle;
        private int NeueZelle;
        private int MatrixXIndex;
        private int ZproZIndex;

        private void Gestaltung()
        {
            // Rules change at every positive multiple of Gen_Wechsel, and also whenever the
            // population has died out.
            if (((CLSGlobals.Generation > 0) && (CLSGlobals.Generation % CLSGlobals.Gen_Wechsel) == 0) | CLSGlobals.ausgestorben)
            {
                if (CLSGlobals.ausRRListe)
                    RRvonListe();
                else
                    RRvonSchrittweite();
            }

            //Nachfrage bei Rchnung grr 0
            if ((CLSGlobals.Generation == CLSGlobals.Gen_Ende - 1) & CLSGlobals.Gen0_Nachfrage)
            {
                SystemSounds.Exclamation.Play();
                String Caption = BGlobals.ProgrammNr + ". " + CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
                MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (CLSGlobals.ausgestorben)
            {
                CLifeS_RECHNEN.Gestalten_Neu = 0xFF;
            }

            if (CLSGlobals.Generation >= CLSGlobals.Gen_Ende)
            {
                CLSGlobals.GenNull = CLSGlobals.HzGenNull = true;
                CLifeS_RECHNEN.Gestalten_Neu = 0xFF;
            }
        }

        private void RRvonSchrittweite()
        {
            Int32 azLeben, azNeue;

            // Random mode always starts again from the generation-0 rules and adds a random step
            // from 0 up to each maximum.
            if (CLSGlobals.Schrw_Zufall)
            {
                CLSGlobals.RRLeben = CLSGlobals.Gen0_RRLeben;
                CLSGlobals.RRNeue = CLSGlobals.Gen0_RRNeue;

                azLeben = BGlobals.rand.Next(CLSGlobals.Schrw_Leben + 1);
                azNeue = BGlobals.rand.Next(CLSGlobals.Schrw_Neue + 1);
            }
            else
            {
                int azh;
                // Sequential mode works like an odometer: RRLeben only advances when adding 2 *
                // Schrw_Neue makes RRNeue reach or pass 512. For example, RRNeue 508 with step 2
                // gives azh = 512 - 508 - 4 = 0, so RRLeben steps and RRNeue wraps to 0. With
                // Schrw_Neue 0, RRLeben steps every time.
                if (CLSGlobals.Schrw_Neue == 0) azh = 0; else azh = 512 - CLSGlobals.RRNeue;
                azh -= CLSGlobals.Schrw_Neue * 2;

                if (azh <= 0)
                {
                    azLeben = CLSGlobals.Schrw_Leben;
                }
                else
                {
                    azLeben = 0;
                }
                azNeue = CLSGlobals.Schrw_Neue;
            }
            // Doubling makes the step even, so bit 0 of RRNeue, birth with zero neighbours, never
            // changes by stepping.
            azNeue *= 2;


            CLSGlobals.RRLeben += azLeben;
            CLSGlobals.RRNeue += azNeue;
            // Keeps both masks to nine bits, one per neighbour count from 0 to 8.
            CLSGlobals.RRLeben %= 512;
            CLSGlobals.RRNeue %= 512;

            RRString();
        }



        private void RRvonListe()
        {
            RRText.Remove(0, RRText.Length);
            RRText.Insert(0, "Leben");

            // Schrw_Leben and Schrw_Neue serve here as 1-based first and last list entries from 1
            // to 25. Invalid bounds are reset to 1 and 25, and the dialog is reinitialised. The
            // second check already sees a corrected Schrw_Leben.
            if (CLSGlobals.Schrw_Leben <= 0 || CLSGlobals.Schrw_Leben > CLSGlobals.Schrw_Neue || CLSGlobals.Schrw_Leben > 25)
            {
                CLSGlobals.Schrw_Leben = 1;
                SystemSounds.Beep.Play();

                ALMEZO_THEATER hz = CLSGlobals.ColorLIFESound.MdiParent as ALMEZO_THEATER;
                if (hz != null)
                    if (hz.TheaterGlobals.CLS_Ablauf_Dialog != null)
                        if (hz.TheaterGlobals.CLS_Ablauf_Dialog.Owner == CLSGlobals.ColorLIFESound)
                            hz.TheaterGlobals.CLS_Ablauf_Dialog.Gestalten_Init(true, false);
            }
            if (CLSGlobals.Schrw_Neue <= 0 || CLSGlobals.Schrw_Neue < CLSGlobals.Schrw_Leben || CLSGlobals.Schrw_Neue > 25)
            {
                CLSGlobals.Schrw_Neue = 25;
                SystemSounds.Beep.Play();

                ALMEZO_THEATER hz = CLSGlobals.ColorLIFESound.MdiParent as ALMEZO_THEATER;
                if (hz != null)
                    if (hz.TheaterGlobals.CLS_Ablauf_Dialog != null)
                        if (hz.TheaterGlobals.CLS_Ablauf_Dialog.Owner == CLSGlobals.ColorLIFESound)
                            hz.TheaterGlobals.CLS_Ablauf_Dialog.Gestalten_Init(true, false);
            }

            if (CLSGlobals.Schrw_Zufall)
            {
                // Picks a 0-based index from Schrw_Leben - 1 to Schrw_Neue - 1. For example,
                // bounds 3 and 7 give Next(5) + 2, that is, 2 to 6.
                CLSGlobals.RRIndex = BGlobals.rand.Next(Math.Max(0, CLSGlobals.Schrw_Neue - CLSGlobals.Schrw_Leben + 1)) + CLSGlobals.Schrw_Leben - 1;
            }
            else
            {
                CLSGlobals.RRIndex++;
                // Steps to the next entry and wraps to the first one once it passes the last.
                if (CLSGlobals.RRIndex >= CLSGlobals.Schrw_Neue || CLSGlobals.RRIndex < CLSGlobals.Schrw_Leben - 1)
                    CLSGlobals.RRIndex = CLSGlobals.Schrw_Leben - 1;
            }

            RRText.Remove(0, RRText.Length);
            RRText.Insert(0, CLSGlobals.RRAdr[CLSGlobals.RRIndex]);

            // RREingUmw parses the rule text into RRLeben and RRNeue; the dialog only refreshes
            // its values on success.
            if (CLSGlobals.ColorLIFESound.CLSProcs.RREingUmw(ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue, RRText.ToString()))
            {
                //Generationen Dialog soll die Werte der Globals-Variablen neu holen werden...

                ALMEZO_THEATER hz = CLSGlobals.ColorLIFESound.MdiParent as ALMEZO_THEATER;
                if (hz != null)
                    if (hz.TheaterGlobals.CLS_Ablauf_Dialog != null)
                        if (hz.TheaterGlobals.CLS_Ablauf_Dialog.Owner == CLSGlobals.ColorLIFESound)
                            hz.TheaterGlobals.CLS_Ablauf_Dialog.Generationen_Init(true, false);
            }
        }


        public StringBuilder RRText = new StringBuilder(102);

        private void RRString()
        {
            RRText.Remove(0, RRText.Length);
            RRText.Insert(0, "Leben");

            RRStringUmw(RRText, CLSGlobals.RRLeben);

            RRText.Append(" Neue");
            RRStringUmw(RRText, CLSGlobals.RRNeue);

            // Writes the new rule text into the current list entry, then parses it back so that
            // the masks match the text.
            CLSGlobals.RRAdr[CLSGlobals.RRIndex].Remove(0, CLSGlobals.RRAdr[CLSGlobals.RRIndex].Length);
            CLSGlobals.RRAdr[CLSGlobals.RRIndex].Insert(0, RRText.ToString());

            if (!CLSGlobals.ColorLIFESound.CLSProcs.RREingUmw(ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue, RRText.ToString()))
            {
                SystemSounds.Exclamation.Play();
                String Caption = BGlobals.ProgrammNr + ". " + CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
                MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 8], Caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            //Generationen Dialog soll die Werte der Globals-Variablen neu holen werden...

            ALMEZO_THEATER hz = CLSGlobals.ColorLIFESound.MdiParent as ALMEZO_THEATER;
            if (hz != null)
                if (hz.TheaterGlobals.CLS_Ablauf_Dialog != null)
                    if (hz.TheaterGlobals.CLS_Ablauf_Dialog.Owner == CLSGlobals.ColorLIFESound)
                        hz.TheaterGlobals.CLS_Ablauf_Dialog.Generationen_Init(true, false);
        }

        private void RRStringUmw(StringBuilder RRText, Int32 RRBits)
        {
            // Writes the set bit positions 0–8 as a list and collapses runs of two or more into
            // ranges. The pass at ib == 9 tests no bit and only closes an open range. For example,
            // a survival mask of 12 (bits 2 and 3) gives "2-3", and bits 1–4 plus 6 give "1-4,6".
            int ib = 0;
            bool bbit0 = false, bbit1 = false, bbit2 = false;
            while (true)
            {
                int ibit;
                if (ib == 9)
                    ibit = 0;
                else
                {
                    ibit = 1;
                    ibit <<= ib;
                }
                if ((ibit & RRBits) != 0)
                {
                    // bbit1 means the previous bit was set; the first set bit in a run writes its
                    // number, the second writes "-", and bbit2 waits for the end of the run.
                    if (bbit1)
                    {
                        if (bbit2 == false)
                        {
                            RRText.Append("-");
                            bbit2 = true;
                        }
                    }
                    else
                    {
                        if (bbit0)
                            RRText.Append(",");
                        RRText.Append(ib.ToString());
                        bbit0 = bbit1 = true;
                    }
                }
                else
                {
                    // The run ended at the previous bit, so its position closes the range.
                    if (bbit2)
                        RRText.Append((ib - 1).ToString());
                    bbit1 = false;
                    bbit2 = false;
                }
                ib++;
                if (ib > 9) break;
            }
        }
        #endregion
    }
}
