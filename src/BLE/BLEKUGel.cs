/*
 * Moves one ball per step inside a rectangular field with depth, bouncing it off walls, a movable
 * blocker rectangle and other balls, and tallying points. Balls form a singly linked list through
 * Next. RectTest walks that list for both placement and collision checks. The constructor chooses
 * a start position, a bitmap size and a unit direction. Daten runs each step in a fixed order:
 * Position, Kugel_Test, Blocker_Test, Urteil, Mauer.Mauertest, Wand_Test, and finally adds R to
 * Pos. Steps share per-step state through R, Rest, neue_Gradz, Block, Kugel and KgZsst_vorher, and
 * balls that collide write into each other's fields.
 */
#undef debug
#undef SPEED
#undef ProfilingOption
#undef mitAbnahmeMethode

using System;

namespace BLE
{
    /// <summary>
    /// One ball: its box position, its velocity, the per-step displacement and its collision
    /// bookkeeping, plus the bitmaps used to draw it.
    /// </summary>
    [CLSCompliant(true)]
    public class BLEKUGEL
    {
        /// <summary>
        /// Bitmap sets this to Kgform_BmAnz - 1, the last index into KgDm[Kugelform], so the
        /// largest listed size is always chosen.
        /// </summary>
        public int MemDCIndex;
        /// <summary>
        /// Set in the constructor to (Next(8)+1)/8, one of the eighths 0.125 to 1.0.
        /// </summary>
        public float Rotat_random;
        /// <summary>
        /// First index into BLEKgVw.KgDm, selecting which size table Bitmap reads from.
        /// </summary>
        public int Kugelform;
        public zenraTra.BASIS_GLOBALS.PointF3D Rotat_Winkel;
        public zenraTra.BASIS_GLOBALS.Point3D Drehrichtung;
        /// <summary>
        /// Urteil adds rotation between colliding balls and clamps each axis to plus or minus
        /// RfBasisbetrag.
        /// </summary>
        public zenraTra.BASIS_GLOBALS.PointF3D Rotationsfaktor;
        /// <summary>
        /// Starts at 0, and at 0 the clamps in Urteil hold every Rotationsfaktor axis at 0.
        /// </summary>
        public float RfBasisbetrag;

        public System.Drawing.Bitmap BmAusgabe;
        public System.Drawing.Rectangle AusgabeBmRect;
        /// <summary>
        /// True only when Bitmap changed Dm away from a nonzero previous value; the first sizing
        /// from Dm 0 leaves it false.
        /// </summary>
        public bool DmNeuMerker;
        public System.Drawing.Bitmap BmKugel;
        /// <summary>
        /// Holds the bitmap replaced by the last resize; Bitmap disposes it before the next resize,
        /// so at most two bitmaps are kept.
        /// </summary>
        public System.Drawing.Bitmap BmKugelAlt;
        /// <summary>
        /// When true, Schwerkraft restarts its clock on its next call. The constructor and a
        /// blocker top or bottom hit set it, and Mauertest receives it by reference.
        /// </summary>
        public bool Sk_Startzeit_Init;	//Um Impulskorrektur auf der Y-Achse zu vermeiden

        /// <summary>
        /// Three-slot array handed to Mauertest on every step.
        /// </summary>
        public BLESTEIN[] SteinUeberquert = new BLESTEIN[3];

        /// <summary>
        /// Link to the next ball; RectTest follows it until null.
        /// </summary>
        public BLEKUGEL Next;

        public int Konstruktor;
        /// <summary>
        /// Set by Wand_Test when the ball reaches the bottom edge while Block is false; Daten
        /// clears it each step.
        /// </summary>
        public bool Aus;					//Falls der Ball den Showraum verläßt
        /// <summary>
        /// True when the last Blocker_Test found the blocker. The next Blocker_Test reads it to
        /// offset its sweep box by one pixel before resetting it.
        /// </summary>
        public bool Block;
        public int Stein;		//Wand mit der die Kugel zusammenstieß
        /// <summary>
        /// Wand holds a wall code from Wand_Test (1 left, 2 right, 3 top, 5 front, 6 back, 0 none),
        /// and Wand_Alt keeps the last nonzero code.
        /// </summary>
        public int Wand, Wand_Alt;
        /// <summary>
        /// Set by Kugel_Test when another ball was hit this step. Position reads it on the next
        /// step, before Kugel_Test resets it.
        /// </summary>
        public bool Kugel;
        public bool nicht_im_Showraum;
        public bool KgHz;
        public bool Ausgeben;
        public bool Loeschen;
        /// <summary>
        /// GrafikPos_3D copies Pos.X and Pos.Y here and moves the old value into GrafikPosAlt.
        /// </summary>
        public System.Drawing.Point GrafikPos;		//Pos vom ShowraumObj bezogen auf die Wirklichen Grafik Dimensionen
        public System.Drawing.Point GrafikPosAlt;
        /// <summary>
        /// Whole-pixel displacement for this step, built by Position and then trimmed by the
        /// collision tests before Daten adds it to Pos.
        /// </summary>
        public zenraTra.BASIS_GLOBALS.Point3D R;						//Wegstück hängt von Bb_v ab
        /// <summary>
        /// Reset each step. A blocker hit adds 1, and 1 is taken off again when Wand_Alt is
        /// nonzero; Mauertest also receives it.
        /// </summary>
        public int Punkte;
        public int EntfSt;

        private zenraTra.BASIS_GLOBALS BGlobals;
        private BLOCKER_GLOBALS BLEGlobals;
        private BLEKUGELVERW BLEKgVw;
        /// <summary>
        /// List head used only for the start-position overlap check; Kugel_Test walks from
        /// BLEKgVw.First instead.
        /// </summary>
        private BLEKUGEL First;

        /// <summary>
        /// Per-axis flags, nonzero when the direction on that axis changed. Daten clears them after
        /// Position, the collision tests set them, and the next Position reads them to drop Rest on
        /// those axes.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.Point3D neue_Gradz;		//Wird bei Kollision gesetzt / 0-Blockergeradz, 1-neue Gradz
        public int Dm;							//Durchmesser vom Ball
        public int DmAlt;
        /// <summary>
        /// X and Y are the top-left corner of a square of side Kugel_d_Decke. Z is the front face,
        /// so the ball spans Pos.Z - Kugel_d_Decke to Pos.Z in depth.
        /// </summary>
        public zenraTra.BASIS_GLOBALS.Point3D Pos;					    //Position des Balls in x,y und z
        /// <summary>
        /// Both hold Environment.TickCount milliseconds: the gravity start time and the time of the
        /// last gravity update.
        /// </summary>
        private int SkPhysikStartzeit;
        private int CT_alt;
        /// <summary>
        /// Edge length of the ball's box, used by every placement and collision test.
        /// </summary>
        public int Kugel_d_Decke;
        private zenraTra.BASIS_GLOBALS.PointF3D Sk_v;
        /// <summary>
        /// Sub-pixel remainder carried between steps so that fractional velocity is not lost when R
        /// is truncated to whole pixels.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.PointF3D Rest;

        /// <summary>
        /// Direction and speed. It is normalised to length 1 at start and after blocker bounces,
        /// then Position scales it to the current speed.
        /// </summary>
        public zenraTra.BASIS_GLOBALS.PointF3D Bb_v;
        public float Bb_v_Betrag;
        /// <summary>
        /// Constructor value (Next(5)+8)/10, one of 0.8, 0.9, 1.0, 1.1 or 1.2. Position multiplies
        /// the speed by it when Kv_impulsiv is set.
        /// </summary>
        public float KgZsImpulsiv;	//Faktor, der die Geschwindigkeit der Kugeln bestimmt
        /// <summary>
        /// Daten calls Position only when this and the KgSchritt argument are both true.
        /// </summary>
        public bool Bewegung;
        /// <summary>
        /// The ball this one last collided with. Kugel_Test keeps it only while that ball is still
        /// among the hits, and Urteil sets it on both sides of a new collision.
        /// </summary>
        private BLEKUGEL KgZsst_vorher;
        public sbobject Objektdaten;

        /// <summary>
        /// Builds a ball and places it; Erstes selects the centred start and skips the entry
        /// animation.
        /// </summary>
        public BLEKUGEL(zenraTra.BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLEKUGELVERW BLE_KVW, BLEKUGEL First,
            bool Erstes, int Kgform, int Kg_d_Decke, int Kg_d_Decke_max)
        {
            BGlobals = BasisGlobals;
            BLEGlobals = BLEbenenGlobals;
            BLEKgVw = BLE_KVW;
            this.First = First;
            Aus = false;
            Konstruktor = -1;
            // Example: Next(5) returning 2 gives (2+8)/10 = 1.0.
            KgZsImpulsiv = (BGlobals.rand.Next(5) + 8) / 10f;
            R.X = R.Y = R.Z = 0;
            Rest.X = Rest.Y = Rest.Z = 0;
            Wand = 0;
            Stein = 0;
            Block = Kugel = false;
            Rotat_random = (BGlobals.rand.Next(8) + 1) / 8f;
            Rotat_Winkel.X = Rotat_Winkel.Y = Rotat_Winkel.Z = 0;
            Rotationsfaktor.X = Rotationsfaktor.Y = Rotationsfaktor.Z = 0;
            RfBasisbetrag = 0;
            Drehrichtung.X = Drehrichtung.Y = Drehrichtung.Z = 0;
            Next = null;
            KgZsst_vorher = null;
            BmAusgabe = null;
            Ausgeben = Loeschen = false;
            // Kugel_d_Decke must be set before Ball_Startposition, which uses it for every bound
            // and overlap test.
            Kugel_d_Decke = Kg_d_Decke;
            Kugelform = Kgform;
            BmKugel = BmKugelAlt = null;
            Ball_Startposition(Erstes);
            Bitmap();
            // Sets GrafikPos from the new Pos; copying it into GrafikPosAlt afterwards makes the
            // old and new drawing positions equal at the start.
            GrafikPos_3D();
            GrafikPosAlt = GrafikPos;
            // All flags set to 1 so the first Position call discards any Rest on every axis.
            neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 1;
            if (!Erstes)
            {
                // Called only for balls after the first, with mode 2.
                BLEGlobals.Blocker_Ebenen.BLEGrafik.Grafik_Animation(this, 2);
            }

            Sk_Startzeit_Init = true;
        }

        /// <summary>
        /// Picks Pos and a unit Bb_v. The first ball starts centred in the lower part of the field;
        /// any later ball is placed randomly near the blocker, away from it and from other balls.
        /// </summary>
        private void Ball_Startposition(bool Start)
        {
            System.Drawing.Point z = new System.Drawing.Point();
            System.Drawing.Rectangle Rand = new System.Drawing.Rectangle();
            int Hx_max, Hx_min;
            BLEKUGEL[] KgGetroffen = new BLEKUGEL[2];
            int count;

            // Depth range is Kugel_d_Decke+1 for the front face, giving a z test range z.X = 1 to
            // z.Y = Kugel_d_Decke+1.
            Pos.Z = Kugel_d_Decke + 1;
            z.X = Pos.Z - Kugel_d_Decke;
            z.Y = Pos.Z;

            // Starts the lowest third of KugelRect. Example: Top 0 and Height 600 give 0 + 1 + 400
            // = 401.
            int kg_min_top = BLEGlobals.KugelRect.Top + 1 + (2 * BLEGlobals.KugelRect.Height) / 3;
            int kg_max_btm;

            if (Start)
            {
                // Centred horizontally, with a random vertical offset below Height/12, e.g. 0 to
                // 49 for a height of 600.
                Pos.X = BLEGlobals.KugelRect.Left + (BLEGlobals.KugelRect.Width - Kugel_d_Decke) / 2;
                Pos.Y = kg_min_top + BGlobals.rand.Next(BLEGlobals.KugelRect.Height / 12);
            }
            else
            {
                //Ziel:	Kugelposition soll nicht mit einem Block kollidieren

                kg_max_btm = BLEGlobals.KugelRect.Bottom - Kugel_d_Decke - 1;

                // The horizontal window reaches 150 pixels past each blocker side, clipped to
                // KugelRect so the box stays inside.
                Hx_min = (BLEGlobals.Blocker_Pos.X - 150 > BLEGlobals.KugelRect.Left) ? BLEGlobals.Blocker_Pos.X - 150 : BLEGlobals.KugelRect.Left;

                Hx_max = (BLEGlobals.Blocker_Pos.X + BLEGlobals.BlGr.X + 150 <
                    BLEGlobals.KugelRect.Right - Kugel_d_Decke) ?
                    BLEGlobals.Blocker_Pos.X + BLEGlobals.BlGr.X + 150 : BLEGlobals.KugelRect.Right - Kugel_d_Decke;

                // The vertical window likewise starts at most 150 above the blocker, but never
                // above the lowest third.
                if (BLEGlobals.Blocker_Pos.Y - 150 > kg_min_top)
                {
                    kg_min_top = BLEGlobals.Blocker_Pos.Y - 150;
                }

                // The window is cut to 150 below the blocker only when the blocker lies below the
                // window's top and that cut is inside the field.
                if (BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y + 150 < kg_max_btm &&
                    BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y > kg_min_top)
                {
                    kg_max_btm = BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y + 150;
                }

                do
                {
                    count = 0;
                    do
                    {
                        // Random.Next throws when its argument is negative, so Hx_max must be at
                        // least Hx_min and kg_max_btm at least kg_min_top.
                        Pos.X = BGlobals.rand.Next(Hx_max - Hx_min) + Hx_min;
                        Pos.Y = BGlobals.rand.Next(kg_max_btm - kg_min_top) + kg_min_top;
                        count++;
                    }
                    // Redraws while the box, grown by a 10-pixel margin, overlaps the blocker
                    // rectangle.
                    while (Pos.Y + Kugel_d_Decke + 10 > BLEGlobals.Blocker_Pos.Y && Pos.Y - 10 < BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y &&
                        Pos.X + Kugel_d_Decke + 10 > BLEGlobals.Blocker_Pos.X && Pos.X - 10 < BLEGlobals.Blocker_Pos.X + BLEGlobals.BlGr.X);

                    Rand.X = Pos.X;
                    Rand.Y = Pos.Y;
                    Rand.Width = Rand.Height = Kugel_d_Decke;
                }
                while (RectTest(Rand, z, false, First, KgGetroffen, null));
            }

            // Y is always between -16 and -1, so the ball starts moving upward and the length is
            // at least 1. Example: (3,-4) has length 5 and normalises to (0.6,-0.8).
            Bb_v.X = BGlobals.rand.Next(33) - 16;						//[-16,16]
            Bb_v.Y = (-BGlobals.rand.Next(16) - 1);					//[-16,-1]
            Bb_v.Z = 0;
            Bb_v_Betrag = (float)(Math.Sqrt(Bb_v.X * Bb_v.X + Bb_v.Y * Bb_v.Y + Bb_v.Z * Bb_v.Z));
            Bb_v.X /= Bb_v_Betrag;
            Bb_v.Y /= Bb_v_Betrag;
            Bb_v.Z /= Bb_v_Betrag;
            Bb_v_Betrag = 1;
        }//Ball_Startposition()

        /// <summary>
        /// Walks the list from First and collects into KgGetroffen every ball whose box overlaps
        /// TestRect and whose depth span overlaps Testz.X to Testz.Y, skipping Kugel_Objekt. With
        /// ein_Objekt false it stops after the first hit. The hits are followed by a null, so the
        /// array needs one more slot than the largest hit count, and the return value says whether
        /// any ball was hit.
        /// </summary>
        public bool RectTest(System.Drawing.Rectangle TestRect, System.Drawing.Point Testz, bool ein_Objekt, BLEKUGEL First, BLEKUGEL[] KgGetroffen, BLEKUGEL Kugel_Objekt)
        {
            int k = 0;		//Index des letzten Elements des getroffenen Arrays

            BLEKUGEL KgAktuell = First;


            while (KgAktuell != null)
            {

                // All comparisons are inclusive, so boxes that only touch at an edge count as
                // overlapping.
                if ((KgAktuell.Pos.Z >= Testz.X) && (KgAktuell.Pos.Z - KgAktuell.Kugel_d_Decke <= Testz.Y)
                    && KgAktuell != Kugel_Objekt && KgAktuell.Pos.Y + KgAktuell.Kugel_d_Decke >= TestRect.Top
                    && KgAktuell.Pos.Y <= TestRect.Bottom && KgAktuell.Pos.X + KgAktuell.Kugel_d_Decke >= TestRect.Left
                    && KgAktuell.Pos.X <= TestRect.Right)
                {

                    KgGetroffen[k] = KgAktuell;

                    k++;

                    if (!ein_Objekt)
                    {
                        break;
                    }

                    KgAktuell = KgAktuell.Next;

                }
                else
                {
                    KgAktuell = KgAktuell.Next;
                }
            }//while



            // The null terminator lets callers loop without a count.
            KgGetroffen[k] = null;

            return k > 0;
        }//RectTest()

        /// <summary>
        /// Resizes only when the chosen size differs from Dm; otherwise the current bitmap stays.
        /// </summary>
        public void Bitmap()
        {	//Findet den entsprechenden Array - Index zu dem Durchmesserwert "Dm"

            MemDCIndex = BLEKgVw.Kgform_BmAnz - 1;

            DmNeuMerker = false;

            if (Dm != BLEKgVw.KgDm[Kugelform][MemDCIndex])
            {
                DmAlt = Dm;
                Dm = BLEKgVw.KgDm[Kugelform][MemDCIndex];
                if (DmAlt != 0)
                {
                    DmNeuMerker = true;
                }

                if (BmKugelAlt != null)
                {
                    // Disposes the older bitmap before its reference is overwritten, then keeps
                    // the current one as BmKugelAlt.
                    BmKugelAlt.Dispose();
                }

                BmKugelAlt = BmKugel;

                BmKugel = new System.Drawing.Bitmap(BLEKgVw.KgDm[Kugelform][MemDCIndex],
                    BLEKgVw.KgDm[Kugelform][MemDCIndex], System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            }
        }

        /// <summary>
        /// Only X and Y are copied; depth does not affect the drawing position.
        /// </summary>
        public void GrafikPos_3D()
        {

            GrafikPosAlt = GrafikPos;

            GrafikPos.X = Pos.X;
            GrafikPos.Y = Pos.Y;
        }//GrafikPos_3D()

        /// <summary>
        /// One simulation step. The order matters: the collision tests trim the R built by
        /// Position, Urteil needs Kugel from Kugel_Test, Wand_Test clamps last, and only then does
        /// Pos move by R. The KgGetroffen array allows at most 11 hits plus the terminator.
        /// </summary>
        public void Daten(bool KgSchritt)
        {								//Position zurückgeben
            BLEKUGEL[] KgGetroffen = new BLEKUGEL[12];	//Zeiger zu getroffenen Bällen

            Aus = false;
            Punkte = 0;
            EntfSt = 0;

            //Kugelposition
            if (KgSchritt && Bewegung)
            {
                Position();
            }
            else
            {
                // Without movement R is zero, but the collision tests still run, so contacts with
                // a stationary ball are still resolved.
                R.X = R.Y = R.Z = 0;
            }


            // Cleared after Position has consumed the previous step's flags, so only this step's
            // collisions set them.
            neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 0;

            Kugel_Test(KgGetroffen);

            Blocker_Test();

            Urteil(KgGetroffen);					//Jetzt wird abgewogen was passieren soll (Abprallen etc)

            BLEKgVw.BLEbenen.Mauer.Mauertest(Pos, Kugel_d_Decke, ref R, ref Bb_v, ref neue_Gradz, ref Sk_Startzeit_Init,
                ref Punkte, ref EntfSt, ref Stein, ref Wand_Alt, SteinUeberquert);		//Test 1.mal für Wand + Kugel

            // The full test flips velocity and sets the wall flags, not just the clamp.
            Wand_Test(true);

            Pos.X += R.X;
            Pos.Y += R.Y;
            Pos.Z += R.Z;

        }//Daten()

        /// <summary>
        /// Turns Bb_v into a whole-pixel R and keeps the fractional part in Rest. Example: Kugelweg
        /// 8 and Kugel_v 2 give a speed of 8 + 2 * 8/4 = 12; impulsive with factor 0.8 gives 9.6.
        /// </summary>
        private void Position()
        {
            float speed;

            //Position
            speed = BLEKgVw.BLEbenen.Kugelweg + (BLEKgVw.BLEbenen.Kugelweg / 4f) * BLEGlobals.Kugel_v;

            if (BLEGlobals.Kv_impulsiv)
            {
                speed *= KgZsImpulsiv;
            }

            if (speed > 250)
            {
                speed = 250;
            }
            if (BLEGlobals.Mit_Schwerkraft)
            {
                // Gravity is added before rescaling, so it bends the direction. The rescale
                // divides by Bb_v_Betrag from before the addition.
                Schwerkraft();
                //Bb_v=Bb_v + Sk_v
                Bb_v.X += Sk_v.X;
                Bb_v.Y += Sk_v.Y;
                Bb_v.Z += Sk_v.Z;
            }

            // When the magnitude is zero, velocity is not scaled and Rest does not grow.
            if (Bb_v_Betrag > 0)
            {
                // Drops the carried remainder on axes that changed direction, so an old fraction
                // cannot push the ball along its previous course.
                if (neue_Gradz.X != 0)
                {
                    Rest.X = 0;
                }
                if (neue_Gradz.Y != 0)
                {
                    Rest.Y = 0;
                }
                if (neue_Gradz.Z != 0)
                {
                    Rest.Z = 0;
                }

                //Ziel:	Wegstück (R) soll den Ball über den Rasen bewegen
                Bb_v.X = speed * Bb_v.X / Bb_v_Betrag;
                Bb_v.Y = speed * Bb_v.Y / Bb_v_Betrag;
                Bb_v.Z = speed * Bb_v.Z / Bb_v_Betrag;
                Rest.X += Bb_v.X;
                Rest.Y += Bb_v.Y;
                Rest.Z += Bb_v.Z;
            }

            // The cast truncates toward zero: Rest 2.7 gives R 2 and leaves 0.7, and Rest -2.7
            // gives R -2 and leaves -0.7.
            R.X = (int)Rest.X;
            Rest.X -= R.X;
            R.Y = (int)Rest.Y;
            Rest.Y -= R.Y;

            // Depth motion is cancelled every step, so balls move only in X and Y.
            Bb_v.Z = 0;
            R.Z = 0;
            Rest.Z = 0;

            // Stored so the next Position call scales relative to this magnitude.
            Bb_v_Betrag = (float)(Math.Sqrt(Bb_v.X * Bb_v.X + Bb_v.Y * Bb_v.Y + Bb_v.Z * Bb_v.Z));

            //Ziel:	Bei einer Kollision erfolgt ein weicher Übergang auf den neuen Kurs
            //	Unterschied zwischen den Abprallen der Wand oder einem Block
            if (!Kugel)
            {
                // After a direction change with no ball contact, a sub-pixel remainder becomes a
                // full pixel step. Example: Rest.Y 0.4 with R.Y 0 becomes R.Y 1 and Rest.Y 0, so
                // the ball clears the surface it bounced from.
                if (R.X == 0 && neue_Gradz.X != 0 && Rest.X != 0)
                {
                    if (Rest.X > 0)
                    {
                        R.X = 1;
                        Rest.X = 0;
                    }
                    else
                    {
                        R.X = -1;
                        Rest.X = 0;
                    }
                }

                if (R.Y == 0 && neue_Gradz.Y != 0 && Rest.Y != 0)
                {
                    if (Rest.Y > 0)
                    {
                        R.Y = 1;
                        Rest.Y = 0;
                    }
                    else
                    {
                        R.Y = -1;
                        Rest.Y = 0;
                    }
                }

                if (R.Z == 0 && neue_Gradz.Z != 0 && Rest.Z != 0)
                {
                    if (Rest.Z > 0)
                    {
                        R.Z = 1;
                        Rest.Z = 0;
                    }
                    else
                    {
                        R.Z = -1;
                        Rest.Z = 0;
                    }
                }
            }

        }//Position()

        /// <summary>
        /// Computes the gravity increment Sk_v from elapsed TickCount time, updating at most about
        /// every 10 ms and returning zero in between.
        /// </summary>
        private void Schwerkraft()
        {

            int aktuelle_Zeit = System.Environment.TickCount;
            if (Sk_Startzeit_Init)
            {
                SkPhysikStartzeit = aktuelle_Zeit;
                CT_alt = SkPhysikStartzeit;
                Sk_Startzeit_Init = false;
            }
            if (aktuelle_Zeit - CT_alt > 9)
            {
                // t is elapsed tenths of a second. Example: 500 ms and Schwerkraftbasis 0.2 give t
                // 5, X = Z = 1.0 and Y = 0.5 * 0.2 * 25 = 2.5.
                var t = (aktuelle_Zeit - SkPhysikStartzeit) / 100f;
                Sk_v.X = Sk_v.Y = Sk_v.Z = (t);

                Sk_v.X *= BLEKgVw.BLEbenen.Schwerkraftbasis;
                Sk_v.Z = Sk_v.X;
                // The X and Z parts take the sign of the current motion, so they add speed along
                // the present course rather than in a fixed direction.
                if (Bb_v.X < 0)
                {
                    Sk_v.X = -Sk_v.X;
                }
                if (Bb_v.Z < 0)
                {
                    Sk_v.Z = -Sk_v.Z;
                }

                // Y grows with the square of time and always points toward larger Y, the bottom
                // edge.
                Sk_v.Y *= Sk_v.Y;			//Quadrat bilden
                Sk_v.Y *= 0.5f * BLEKgVw.BLEbenen.Schwerkraftbasis;

                // The vertical increment is capped at 50.
                if (Sk_v.Y > 50)
                {
                    Sk_v.Y = 50;
                }

                CT_alt = aktuelle_Zeit;
            }
            else
            {
                Sk_v.X = Sk_v.Y = Sk_v.Z = 0;
            }

        }//Schwerkraft()

        /// <summary>
        /// Clamps R so the box stays inside KugelRect and the depth range. When an axis is cut, the
        /// other axes are scaled in proportion to the original R (Gradz) to keep the heading.
        /// Integer division truncates: Pos.X 5, Left 0 and R (-10,4) become R.X -5 and R.Y -5*4/-10
        /// = 2.
        /// </summary>
        private void Wand_Test(bool Volltest)
        {
            //Rückgabe:	R(Veränderter Vektor)
            //			Wand(Wo ist sie gegen gecrasht)
            //Aufgabe:	Kollision mit Wänden

            zenraTra.BASIS_GLOBALS.Point3D Gradz = R;

            if (Wand != 0)
            {
                Wand_Alt = Wand;
            }

            // Reset so that Wand reports only walls hit in this call, after the previous value is
            // kept in Wand_Alt.
            Wand = 0;

            Aus = false;

            //Wand_links
            if ((Pos.X + R.X) <= BLEGlobals.KugelRect.Left)
            {
                R.X = BLEGlobals.KugelRect.Left - Pos.X;
                if (Gradz.X != 0)
                {
                    R.Y = R.X * Gradz.Y / Gradz.X;
                    R.Z = R.X * Gradz.Z / Gradz.X;
                }

                if (Volltest)
                {
                    Wand = 1;
                    Bb_v.X *= -1;
                    neue_Gradz.X = 1;
                }
            }
            else if ((Pos.X + R.X + Kugel_d_Decke) >= BLEGlobals.KugelRect.Right)
            {
                R.X = BLEGlobals.KugelRect.Right - Pos.X - Kugel_d_Decke;
                if (Gradz.X != 0)
                {
                    R.Y = R.X * Gradz.Y / Gradz.X;
                    R.Z = R.X * Gradz.Z / Gradz.X;
                }
                if (Volltest)
                {
                    Wand = 2;
                    Bb_v.X *= -1;
                    neue_Gradz.X = 1;
                }
            }

            //Deckenunterseite
            if ((Pos.Y + R.Y) <= BLEGlobals.KugelRect.Top)
            {
                R.Y = BLEGlobals.KugelRect.Top - Pos.Y;
                if (Gradz.Y != 0)
                {
                    R.X = R.Y * Gradz.X / Gradz.Y;
                    R.Z = R.Y * Gradz.Z / Gradz.Y;
                }
                if (Volltest)
                {
                    Wand = 3;
                    Bb_v.Y *= -1;
                    neue_Gradz.Y = 1;
                }
            }
            else if ((Pos.Y + R.Y + Kugel_d_Decke) >= BLEGlobals.KugelRect.Bottom)//Kollision mit dem Bodenbelag
            {

                R.Y = BLEGlobals.KugelRect.Bottom - Pos.Y - Kugel_d_Decke;

                if (Gradz.Y != 0)
                {
                    R.X = R.Y * Gradz.X / Gradz.Y;
                    R.Z = R.Y * Gradz.Z / Gradz.Y;
                }

                if (Volltest && !Block)
                {
                    Aus = true;
                }
            }

            //Frontwand
            if ((Pos.Z + R.Z) >= BLEGlobals.Raumtiefe.Y)
            {
                R.Z = BLEGlobals.Raumtiefe.Y - Pos.Z;
                if (Gradz.Z != 0)
                {
                    R.X = R.Z * Gradz.X / Gradz.Z;
                    R.Y = R.Z * Gradz.Y / Gradz.Z;
                }
                if (Volltest)
                {
                    Wand = 5;
                    Bb_v.Z *= -1;
                    neue_Gradz.Z = 1;
                }
            }

            //Rückwand
            if ((Pos.Z + R.Z - Kugel_d_Decke) <= BLEGlobals.Raumtiefe.X)
            {
                R.Z = BLEGlobals.Raumtiefe.X + Kugel_d_Decke - Pos.Z;
                if (Gradz.Z != 0)
                {
                    R.X = R.Z * Gradz.X / Gradz.Z;
                    R.Y = R.Z * Gradz.Y / Gradz.Z;
                }
                if (Volltest)
                {
                    Wand = 6;
                    Bb_v.Z *= -1;
                    neue_Gradz.Z = 1;
                }
            }

            // When clamping leaves no motion at all, the ball is nudged one pixel away from the
            // wall it hit so it does not stay pressed against it.
            if (Wand != 0 && R.X == 0 && R.Y == 0 && R.Z == 0)//Falls die Abstände zu klein sind (evtl. nicht mehr nötig)
            {
                switch (Wand)
                {
                    case 1: R.X = 1; break;
                    case 2: R.X = -1; break;
                    case 3: R.Y = 1; break;
                    case 4: R.Y = -1; break;
                    case 5: R.Z = -1; break;
                    case 6: R.Z = 1; break;
                }
            }
        }//Wand_Test()

        /// <summary>
        /// Tests the box swept by R against all other balls and, on contact, lets
        /// BLEKgZsst.Getroffen adjust position, R and velocity.
        /// </summary>
        private void Kugel_Test(BLEKUGEL[] KgGetroffen)
        {
            //Ziel: RectTest(), Kollision mit einer Kugel
            System.Drawing.Rectangle z = new System.Drawing.Rectangle();
            System.Drawing.Point zE = new System.Drawing.Point();     //wegen des erweiterten z-Vektors

            zE.X = (Pos.Z - Kugel_d_Decke);
            zE.Y = (Pos.Z);

            z.X = Pos.X;
            z.Y = Pos.Y;
            z.Width = Kugel_d_Decke;
            z.Height = Kugel_d_Decke;
            // The box grows in the direction of motion. Example: Pos (100,200), side 20 and R
            // (5,-3) give X 100, width 25, Y 197 and height 23.
            if (R.X > 0)
            {
                z.Width += R.X;
            }
            else
            {
                z.X += R.X;
            }
            if (R.Y > 0)
            {
                z.Height += R.Y;
            }
            else
            {
                z.Y += R.Y;
            }
            // The depth span is widened the same way along Z.
            if (R.Z > 0)
            {
                zE.Y += R.Z;
            }
            else
            {
                zE.X += R.Z;
            }

            Kugel = false;

            if (RectTest(z, zE, true, BLEKgVw.First, KgGetroffen, this))
            {
                // Forgets the previous partner once it is no longer among the hits; the loop stops
                // at the null terminator.
                if (KgZsst_vorher != null)
                {
                    int i;

                    i = 0;
                    while ((KgGetroffen[i] != null) && (KgGetroffen[i] != KgZsst_vorher))
                    {
                        i++;
                    }

                    if (KgGetroffen[i] == null)
                    {
                        KgZsst_vorher = null;
                    }
                }


                BLEKgVw.BLEKgZsst.Getroffen(KgGetroffen, Kugel_d_Decke, ref Pos, ref R, ref Bb_v, ref Bb_v_Betrag,
                    ref KgZsImpulsiv, 10, ref KgZsst_vorher);

                // Kugel is decided by the first slot as it stands after Getroffen, which receives
                // the array.
                if (KgGetroffen[0] != null)
                {
                    Kugel = true;
                }
            }
            else
            {
                // With no contact at all, the pairing is cleared.
                KgZsst_vorher = null;
            }


        }//Kugel_Test()

        /// <summary>
        /// Tests the box swept by R against the blocker rectangle at Blocker_Pos with size BlGr. A
        /// top or bottom hit cuts R at the face and sets the angle from where it struck; a side hit
        /// uses the side angle. Either adds a point.
        /// </summary>
        private void Blocker_Test()
        {
            System.Drawing.Rectangle z = new System.Drawing.Rectangle();
            System.Drawing.Point Hp = System.Drawing.Point.Empty; //Hilfsvariable
            System.Drawing.Point TestPos = System.Drawing.Point.Empty;


            z.X = Pos.X;
            z.Y = Pos.Y;
            z.Width = Kugel_d_Decke;
            z.Height = Kugel_d_Decke;

            if (R.X > 0)
            {
                z.Width += R.X;
                // While Block is still set from the last step, the box is shifted one pixel
                // forward for positive motion or has its far edge trimmed by one for negative
                // motion.
                if (Block)
                {
                    z.X += 1;
                }
            }
            else if (R.X < 0)
            {
                z.X += R.X;
                if (Block)
                {
                    z.Width -= 1;
                }
            }
            if (R.Y > 0)
            {
                z.Height += R.Y;
                if (Block)
                {
                    z.Y += 1;
                }
            }
            else if (R.Y < 0)
            {
                z.Y += R.Y;
                if (Block)
                {
                    z.Height -= 1;
                }
            }

            Block = false;

            // Inclusive overlap, so touching the blocker edge counts.
            if (z.Bottom >= BLEGlobals.Blocker_Pos.Y && z.Top <= BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y
                && z.Right >= BLEGlobals.Blocker_Pos.X && z.Left <= BLEGlobals.Blocker_Pos.X + BLEGlobals.BlGr.X)
            {
                Hp.X = R.X;
                Hp.Y = R.Y;

                // Hp is the step to the top face when moving down or the bottom face when moving
                // up, with X scaled to match. Example: Pos.Y 100, side 20, blocker Y 130 and R
                // (6,15) give Hp.Y 10 and Hp.X 6*10/15 = 4.
                if (Hp.Y != 0)
                {
                    if (Hp.Y > 0)
                    {
                        Hp.Y = BLEGlobals.Blocker_Pos.Y - Kugel_d_Decke - Pos.Y;
                    }
                    else
                    {
                        Hp.Y = BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y - Pos.Y;
                    }
                    Hp.X = R.X * Hp.Y / R.Y;
                }
                else
                {
                    Hp.X = 0;
                }

                // The ball's right edge relative to the blocker's left. Values from 0 to BlGr.X +
                // Kugel_d_Decke mean the box overlaps the face horizontally at contact; anything
                // else is a side hit.
                TestPos.X = Pos.X + Hp.X + Kugel_d_Decke - BLEGlobals.Blocker_Pos.X;
                if (TestPos.X < 0 || TestPos.X > BLEGlobals.BlGr.X + Kugel_d_Decke)
                {
                    Hp.X = R.X;
                    Hp.Y = R.Y;

                    // A negative offset means the ball is left of the blocker, so it stops at the
                    // left side; otherwise it stops at the right side.
                    if (TestPos.X < 0)
                    {
                        R.X = BLEGlobals.Blocker_Pos.X - Pos.X - Kugel_d_Decke;
                    }
                    else
                    {
                        R.X = (BLEGlobals.Blocker_Pos.X + BLEGlobals.BlGr.X) - Pos.X;
                    }

                    if (Hp.X != 0)
                    {
                        R.Y = R.X * Hp.Y / Hp.X;
                    }

                    TestPos.Y = Pos.Y + R.Y + Kugel_d_Decke - BLEGlobals.Blocker_Pos.Y;

                    // The side angle depends on how far down the side the contact is.
                    Blocker_Seitenwinkel(TestPos.Y);
                    neue_Gradz.X = 1;

                    Block = true;
                    Punkte += 1;
                }
                else
                {
                    // Face hit: R stops at the face, and both X and Y are marked as changed.
                    R.X = Hp.X;
                    R.Y = Hp.Y;
                    Blocker_Winkel(TestPos.X);
                    neue_Gradz.X = neue_Gradz.Y = 1;
                    Block = true;
                    Punkte += 1;
                    // Restarts the gravity clock, so the vertical pull builds up from zero again
                    // after each face bounce.
                    Sk_Startzeit_Init = true;
                }

                // The point is cancelled whenever Wand_Alt holds a wall code.
                if (Wand_Alt != 0)
                {
                    Punkte -= 1;
                }
            }

        }//Blocker_Test()

        /// <summary>
        /// KBPos runs from 0 to BlGr.X + Kugel_d_Decke. A centre hit sends the ball straight up,
        /// and hits nearer the ends send it flatter. Example: a half width of 50 and KBPos 70 give
        /// (20,-30), normalised to about (0.55,-0.83).
        /// </summary>
        private void Blocker_Winkel(int KBPos)
        {
            Bb_v.X = KBPos - ((BLEGlobals.BlGr.X + Kugel_d_Decke) / 2f);
            if (Bb_v.X == 0)
            {
                // Replacing zero keeps a slight sideways component and avoids a zero vector.
                Bb_v.X = 1;
            }

            Bb_v.Y = Math.Abs(Bb_v.X) - ((BLEGlobals.BlGr.X + Kugel_d_Decke) / 2f);
            if (Bb_v.Y == 0)
            {
                Bb_v.Y = -1;
            }

            // Contact at the blocker's bottom face turns the vertical part downward.
            if (Pos.Y + R.Y == BLEGlobals.Blocker_Pos.Y + BLEGlobals.BlGr.Y)
            {
                Bb_v.Y *= -1;
            }

            // Only X and Y enter the length, though Z is divided by it too.
            Bb_v_Betrag = (float)(Math.Sqrt(Bb_v.X * Bb_v.X + Bb_v.Y * Bb_v.Y));
            Bb_v.X /= Bb_v_Betrag;
            Bb_v.Y /= Bb_v_Betrag;
            Bb_v.Z /= Bb_v_Betrag;
            Bb_v_Betrag = 1;

        }//Blocker_Winkel()

        /// <summary>
        /// Same scheme on a side: the offset along the side sets Y, and the rest of the half height
        /// sets X. Example: a half height of 20 and KBPos 30 give (10,10), about (0.71,0.71).
        /// </summary>
        private void Blocker_Seitenwinkel(int KBPos)
        {
            Bb_v.Y = KBPos - ((BLEGlobals.BlGr.Y + Kugel_d_Decke) / 2f);
            if (Bb_v.Y == 0)
            {
                Bb_v.Y = -1;
            }

            Bb_v.X = ((BLEGlobals.BlGr.Y + Kugel_d_Decke) / 2f) - Math.Abs(Bb_v.Y);
            if (Bb_v.X == 0)
            {
                Bb_v.X = 1;
            }

            // When the box ends exactly at the blocker's left edge, X is turned leftward.
            if (Pos.X + R.X + Kugel_d_Decke == BLEGlobals.Blocker_Pos.X)
            {
                Bb_v.X *= -1;
            }

            Bb_v_Betrag = (float)(Math.Sqrt(Bb_v.X * Bb_v.X + Bb_v.Y * Bb_v.Y));
            Bb_v.X /= Bb_v_Betrag;
            Bb_v.Y /= Bb_v_Betrag;
            Bb_v.Z /= Bb_v_Betrag;
            Bb_v_Betrag = 1;


        }//Blocker_Seitenwinkel()

        /// <summary>
        /// After a ball collision, marks every axis as changed for this ball and for each hit ball.
        /// In impulsive mode it adds this ball's rotation to each hit ball and adds the last hit
        /// ball's rotation to this one, clamping each axis to plus or minus RfBasisbetrag.
        /// </summary>
        private void Urteil(BLEKUGEL[] KgGetroffen)
        {
            int i = 0;
            zenraTra.BASIS_GLOBALS.PointF3D Rf_V_alt = new zenraTra.BASIS_GLOBALS.PointF3D();

            if (Kugel)
            {
                neue_Gradz.X = neue_Gradz.Y = neue_Gradz.Z = 1;

                while (KgGetroffen[i] != null)
                {
                    KgGetroffen[i].neue_Gradz.X = 1;
                    KgGetroffen[i].neue_Gradz.Y = 1;
                    KgGetroffen[i].neue_Gradz.Z = 1;

                    if (BLEGlobals.Kv_impulsiv)
                    {	//Ziel:	Erhaltung des Drehimpulses
                        // Only the value from the last hit ball in the list remains here when the
                        // loop ends.
                        Rf_V_alt = KgGetroffen[i].Rotationsfaktor;

                        KgGetroffen[i].Rotationsfaktor.X += Rotationsfaktor.X;

                        if (KgGetroffen[i].Rotationsfaktor.X > KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.X = KgGetroffen[i].RfBasisbetrag;
                        }
                        else if (KgGetroffen[i].Rotationsfaktor.X < -KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.X = -KgGetroffen[i].RfBasisbetrag;
                        }

                        KgGetroffen[i].Rotationsfaktor.Y += Rotationsfaktor.Y;

                        if (KgGetroffen[i].Rotationsfaktor.Y > KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.Y = KgGetroffen[i].RfBasisbetrag;
                        }
                        else if (KgGetroffen[i].Rotationsfaktor.Y < -KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.Y = -KgGetroffen[i].RfBasisbetrag;
                        }

                        KgGetroffen[i].Rotationsfaktor.Z += Rotationsfaktor.Z;

                        if (KgGetroffen[i].Rotationsfaktor.Z > KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.Z = KgGetroffen[i].RfBasisbetrag;
                        }
                        else if (KgGetroffen[i].Rotationsfaktor.Z < -KgGetroffen[i].RfBasisbetrag)
                        {
                            KgGetroffen[i].Rotationsfaktor.Z = -KgGetroffen[i].RfBasisbetrag;
                        }
                    }

                    i++;
                }

                if (BLEGlobals.Kv_impulsiv)
                {
                    Rotationsfaktor.X += Rf_V_alt.X;
                    if (Rotationsfaktor.X > RfBasisbetrag)
                    {
                        Rotationsfaktor.X = RfBasisbetrag;
                    }
                    else if (Rotationsfaktor.X < -RfBasisbetrag)
                    {
                        Rotationsfaktor.X = -RfBasisbetrag;
                    }

                    Rotationsfaktor.Y += Rf_V_alt.Y;
                    if (Rotationsfaktor.Y > RfBasisbetrag)
                    {
                        Rotationsfaktor.Y = RfBasisbetrag;
                    }
                    else if (Rotationsfaktor.Y < -RfBasisbetrag)
                    {
                        Rotationsfaktor.Y = -RfBasisbetrag;
                    }

                    Rotationsfaktor.Z += Rf_V_alt.Z;
                    if (Rotationsfaktor.Z > RfBasisbetrag)
                    {
                        Rotationsfaktor.Z = RfBasisbetrag;
                    }
                    else if (Rotationsfaktor.Z < -RfBasisbetrag)
                    {
                        Rotationsfaktor.Z = -RfBasisbetrag;
                    }
                }

                // A new collision pairs both sides: this ball remembers the last hit ball and each
                // hit ball remembers this one, so Kugel_Test can recognise the pair on the next
                // step.
                if ((KgZsst_vorher == null) && (i > 0))
                {
                    KgZsst_vorher = KgGetroffen[i - 1];

                    i = 0;
                    while (KgGetroffen[i] != null)
                    {
                        (KgGetroffen[i]).KgZsst_vorher = this;
                        i++;
                    }
                }
            }


        }//Urteil()

    }//public class BLEKUGEL
}
