/*
 * Simulates one ball inside a box-shaped room: it places the ball, moves it, and turns its depth
 * into a screen position and a bitmap size. The constructor calls Ballanimation to pick a start
 * slot and a unit direction. The grid arrangements read and advance a cursor kept in
 * PPMOBILE_GLOBALS (BaoPos, StartBaoPos, BaoWeise, Bao_Reihe_Nr), so they depend on a first ball
 * built with Erstes true to seed it. Each step, Daten runs its helpers in order: Position and
 * Schwerkraft turn velocity into an integer move R, Wand_Test clips it, Kugel_Test and RectTest
 * check the other balls through the Next list, Blocker_Test applies the blocker, Urteil records
 * collision effects, a second Wand_Test reflects, and R is added to Pos. GrafikPos_3D and Bitmap
 * are called separately to project Pos and to size the ball's bitmap.
 */
using System;
using System.Drawing;

namespace PPM
{
    /// <summary>
    /// One node of a singly linked list of balls joined by Next; overlap tests walk that list from
    /// a head, so each ball is tested against the current Pos of the others.
    /// </summary>
    [CLSCompliant(true)]
    public class PPMKUGEL
    {
        public int Konstruktor;
        /// <summary>
        /// Index into the row KgDm[Kugelform], derived from depth in Bitmap and clamped to 0 ..
        /// Kgform_BmAnz-1.
        /// </summary>
        public int MemDCIndex;
        /// <summary>
        /// Random multiple of one eighth, set once in the constructor.
        /// </summary>
        public float Rotat_random;
        /// <summary>
        /// Selects which row of PPMKgVw.KgDm gives this ball's diameters.
        /// </summary>
        public int Kugelform; 
        public zenraTra.BASIS_GLOBALS.PointF3D Rotat_Winkel;
        public zenraTra.BASIS_GLOBALS.Point3D Drehrichtung;
        public zenraTra.BASIS_GLOBALS.PointF3D Rotationsfaktor;
        /// <summary>
        /// Limit for each Rotationsfaktor component when Urteil clamps it; the constructor starts
        /// it at 0.
        /// </summary>
        public float RfBasisbetrag;
        /// <summary>
        /// Diameter held before the latest change made in Bitmap.
        /// </summary>
        public int DmAlt;
        public Point GrafikPosAlt;
        public Bitmap BmAusgabe;
        public Rectangle AusgabeBmRect;
        /// <summary>
        /// True only after a Bitmap call that changed an already nonzero Dm; each Bitmap call
        /// clears it first.
        /// </summary>
        public bool DmNeuMerker;
        public Bitmap BmKugel;
        /// <summary>
        /// Previous bitmap, kept for one more size change and then disposed, so at most two bitmaps
        /// per ball are alive.
        /// </summary>
        public Bitmap BmKugelAlt; 
        /// <summary>
        /// Environment.TickCount value at which the current gravity run began; Schwerkraft measures
        /// elapsed time from it.
        /// </summary>
        private int SkPhysikStartzeit;
        /// <summary>
        /// TickCount of the last gravity update; used to apply gravity at most once every 10 ms.
        /// </summary>
        private int CT_alt;
        /// <summary>
        /// Gravity increment computed by Schwerkraft and added to Bb_v in Position.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.PointF3D Sk_v;
        /// <summary>
        /// When true, the next Schwerkraft call restarts the gravity timer; set by the constructor
        /// and by the floor-like wall bounces in Wand_Test.
        /// </summary>
        public bool Sk_Startzeit_Init;
        public PPMKUGEL Next;
        /// <summary>
        /// Set by the full Wand_Test when blockers are enabled and the ball reaches the near depth
        /// wall without being blocked.
        /// </summary>
        public bool Aus;
        /// <summary>
        /// True while the ball rests on the blocker; Blocker_Test recomputes it each step.
        /// </summary>
        public bool Block;
        /// <summary>
        /// Wall hit in the last full Wand_Test: 0 none, 1 left, 2 right, 3 top, 4 bottom, 5 far
        /// depth, 6 near depth.
        /// </summary>
        public int Wand;
        /// <summary>
        /// True when Kugel_Test found another ball in this step's path; Position reads it on the
        /// next step.
        /// </summary>
        public bool Kugel;
        public bool nicht_im_Showraum;
        public bool KgHz;
        public bool Ausgeben;
        public bool Loeschen;
        public Point GrafikPos;
        /// <summary>
        /// Integer move for the current step, added to Pos at the end of Daten.
        /// </summary>
        public zenraTra.BASIS_GLOBALS.Point3D R;
        public int Dm;
        /// <summary>
        /// Pos.X and Pos.Y are the low corner of the ball's square; the ball spans depth Pos.Z -
        /// Kugel_d_Decke to Pos.Z.
        /// </summary>
        public zenraTra.BASIS_GLOBALS.Point3D Pos;
        /// <summary>
        /// Edge length of the cube used in every wall, ball and blocker overlap test.
        /// </summary>
        public int Kugel_d_Decke; 
        /// <summary>
        /// Direction of travel, kept at unit length between steps except while Position scales it
        /// to the step speed.
        /// </summary>
        public zenraTra.BASIS_GLOBALS.PointF3D Bb_v;
        /// <summary>
        /// Length of Bb_v; Position divides by it to rescale, so it must describe Bb_v whenever
        /// Bb_v is rescaled.
        /// </summary>
        public float Bb_v_Betrag;
        /// <summary>
        /// Per-ball speed factor of 0.1 to 1.0, applied when Kv_impulsiv is set.
        /// </summary>
        public float KgZsImpulsiv;
        public sbobject Objektdaten;
        /// <summary>
        /// Per-axis flags marking that the direction changed; Position clears the fractional carry
        /// on flagged axes and may force a one-unit step.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.Point3D neue_Gradz;
        /// <summary>
        /// Working copy of the grid cursor while an arrangement method searches for a free slot.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.Point3D HzBaoPos;
        /// <summary>
        /// Fractional movement carried between steps so that sub-unit speeds still add up to whole
        /// moves.
        /// </summary>
        private zenraTra.BASIS_GLOBALS.PointF3D Rest;
        /// <summary>
        /// Ball this one last collided with; kept until they stop touching so Urteil links a pair
        /// only once.
        /// </summary>
        private PPMKUGEL KgZsst_vorher;

        private zenraTra.BASIS_GLOBALS BGlobals;
        private PPMOBILE_GLOBALS PPMGlobals;
        private PPMKUGELVERW PPMKgVw;
        /// <summary>
        /// List head passed to the constructor and used by the placement overlap tests; Kugel_Test
        /// uses PPMKgVw.First instead.
        /// </summary>
        private PPMKUGEL First;

        /// <summary>
        /// Builds a ball of size Kg_d_Decke and shape Kgform. Kg_d_Decke_max is the largest ball
        /// size, which sets the grid pitch for ordered arrangements. Erstes marks the first ball:
        /// it is centred and seeds the shared grid cursor.
        /// </summary>
        public PPMKUGEL 
            (zenraTra.BASIS_GLOBALS BasisGlobals, 
             PPMOBILE_GLOBALS PPMobileGlobals, 
             PPMKUGELVERW PPM_KVW, PPMKUGEL First,
             bool Erstes,
             int Kgform,
             int Kg_d_Decke, int Kg_d_Decke_max)
        {

            this.BGlobals = BasisGlobals;
            this.PPMGlobals = PPMobileGlobals;
            this.PPMKgVw = PPM_KVW;
            this.First = First;
            this.Aus = false;
            this.Konstruktor = -1;

            // With Next(10) yielding 0 to 9, this gives 0.1 to 1.0 in tenths.
            this.KgZsImpulsiv = ((BGlobals.rand.Next(10)) + 1) / 10f;

            this.R.X = this.R.Y = this.R.Z = 0;
            this.Rest.X = this.Rest.Y = this.Rest.Z = 0;
            this.Wand = 0;
            this.Block = this.Kugel = false;
            // Same scheme in eighths: 0.125 to 1.0.
            this.Rotat_random = ((BGlobals.rand.Next(8)) + 1) / 8f;
            this.Rotat_Winkel.X = this.Rotat_Winkel.Y = this.Rotat_Winkel.Z = 0;

            this.Rotationsfaktor.X = this.Rotationsfaktor.Y = this.Rotationsfaktor.Z = 0;
            this.RfBasisbetrag = 0;
            this.Drehrichtung.X = Drehrichtung.Y = Drehrichtung.Z = 0;

            this.Next = null;
            this.KgZsst_vorher = null;
            this.BmAusgabe = null;
            this.Ausgeben = this.Loeschen = false;

            this.Kugel_d_Decke = Kg_d_Decke;
            this.Kugelform = Kgform;

            this.BmKugel = this.BmKugelAlt = null;
            this.Dm = 0;

            // Placement must run before GrafikPos_3D, which projects Pos.
            this.Ballanimation(Erstes, Kg_d_Decke_max);
            // Flags every axis so the first Position call starts without any fractional carry.
            this.neue_Gradz.X = this.neue_Gradz.Y = this.neue_Gradz.Z = 1;

            this.GrafikPos_3D();
            // Old and new screen positions are equal at first, so nothing moved yet.
            this.GrafikPosAlt = this.GrafikPos;
            this.Sk_Startzeit_Init = true;
        }

        /// <summary>
        /// Picks a start position by the global Ballanordnung mode, falls back to random placement
        /// if that slot is outside the room or already occupied, then sets a unit direction. With
        /// blockers enabled, random placement and random direction are always used.
        /// </summary>
        private void Ballanimation (bool Start, int Kg_d_Decke_max)
        {
            bool Urteil = false;

            if (this.PPMGlobals.Ballanordnung == 1 || this.PPMGlobals.Mit_Blocker)
            {
                this.Ballanordnung_zufaellig (Start);
            }
            else if (this.PPMGlobals.Ballanordnung == 2)
            {
                this.Ballanordnung_waagerecht (Start, Kg_d_Decke_max);
            }
            else if (this.PPMGlobals.Ballanordnung == 3)
            {
                this.Ballanordnung_senkrecht (Start, Kg_d_Decke_max);
            }
            else if (this.PPMGlobals.Ballanordnung == 4)
            {
                this.Ballanordnung_diagonal (Start, Kg_d_Decke_max);
            }
            else
            {
                this.Ballanordnung_zufaellig (Start);
            }

            // Out-of-room test on the chosen slot. It also catches the -1 position that the grid
            // methods set when they give up, as long as the room bounds are not negative.
            if (this.Pos.Z <= this.PPMGlobals.Raumtiefe.X + 
                              this.Kugel_d_Decke ||
                this.Pos.Z >= this.PPMGlobals.Raumtiefe.Y ||
                this.Pos.X <= this.PPMGlobals.KugelRect.Left ||
                this.Pos.X >= this.PPMGlobals.KugelRect.Right - 
                              this.Kugel_d_Decke ||
                this.Pos.Y <= this.PPMGlobals.KugelRect.Top ||
                this.Pos.Y >= this.PPMGlobals.KugelRect.Bottom - 
                              this.Kugel_d_Decke)                Urteil = true;

			// Depth interval and square the ball would occupy, in the form RectTest expects.
			Point KTest = new Point(this.Pos.Z - this.Kugel_d_Decke, this.Pos.Z);
            Rectangle TestRect = new Rectangle(this.Pos.X, this.Pos.Y, 
                                               this.Kugel_d_Decke, this.Kugel_d_Decke);

			// Two entries hold one hit plus the null terminator, because RectTest stops at the
			// first hit when Ptr_Array is false.
			PPMKUGEL[] KgGetroffen = new PPMKUGEL [2];

            if (!Start && this.RectTest (TestRect,
                                         KTest, 
                                         false, this.First, 
                                         KgGetroffen, this))
            {
                Urteil = true;
            }

            if (Urteil)
                this.Ballanordnung_zufaellig (Start);

            if (this.PPMGlobals.Bbw_zufaellig || this.PPMGlobals.Mit_Blocker)
            {
                // Each component is drawn from -16 to 16; an all-zero draw becomes (1,0,0) so the
                // division below never divides by zero.
                this.Bb_v.X = this.BGlobals.rand.Next (33) - 16;
                this.Bb_v.Y = this.BGlobals.rand.Next (33) - 16;
                this.Bb_v.Z = this.BGlobals.rand.Next (33) - 16;
                if (this.Bb_v.X == 0 && this.Bb_v.Y == 0 && this.Bb_v.Z == 0)
                    this.Bb_v.X = 1;
                this.Bb_v_Betrag = (float)Math.Sqrt ((double)(this.Bb_v.X * this.Bb_v.X + 
                                                              this.Bb_v.Y * this.Bb_v.Y + 
                                                              this.Bb_v.Z * this.Bb_v.Z));

            }
            else
            {
                this.Bb_v.X = this.PPMGlobals.Ballbewegung.X;
                this.Bb_v.Y = this.PPMGlobals.Ballbewegung.Y;
                this.Bb_v.Z = this.PPMGlobals.Ballbewegung.Z;
                if (this.Bb_v.X == 0 && this.Bb_v.Y == 0 && this.Bb_v.Z == 0)
                    this.Bb_v.X = 1;
                this.Bb_v_Betrag = (float)Math.Sqrt ((double)(this.Bb_v.X * this.Bb_v.X +
                                                              this.Bb_v.Y * this.Bb_v.Y +
                                                              this.Bb_v.Z * this.Bb_v.Z));
            }
            // Normalises to unit length; for example (3,0,4) has length 5 and becomes (0.6,0,0.8).
            this.Bb_v.X /= this.Bb_v_Betrag;
            this.Bb_v.Y /= this.Bb_v_Betrag;
            this.Bb_v.Z /= this.Bb_v_Betrag;
            this.Bb_v_Betrag = 1;
        }

        /// <summary>
        /// Places the ball at the far end of the depth range. The first ball is centred. Other
        /// balls get up to ten random X,Y draws per depth. If ten draws are used, the depth moves
        /// nearer by half the size and the draws repeat, down to a depth of Kugel_d_Decke.
        /// </summary>
        private void Ballanordnung_zufaellig (bool Start)
        {
			int itest = 0;
			PPMKUGEL [] KgGetroffen = new PPMKUGEL[2];
			Rectangle TestRect = new Rectangle ();
			Point Testz = new Point ();

			// Pos.Z is the larger end of the depth span, so Raumtiefe.Y - 1 puts the ball just
			// inside the far wall.
			this.Pos.Z = this.PPMGlobals.Raumtiefe.Y - 1;
			Testz.X = this.Pos.Z - this.Kugel_d_Decke;
			Testz.Y = this.Pos.Z;

			if (Start)
			{
				this.Pos.X = (this.PPMGlobals.KugelRect.Width - 
					          this.Kugel_d_Decke) / 2;
				this.Pos.Y = (this.PPMGlobals.KugelRect.Height - 
					          this.Kugel_d_Decke) / 2;
			}
			else
			{
				do
				{
					itest = 0;

					do 
					{
						// Next(Width - size - 2) + 1 keeps X from 1 to Width - size - 2, so the
						// square stays at least one unit inside both side walls.
						this.Pos.X = this.BGlobals.rand.Next 
							(this.PPMGlobals.KugelRect.Width - 
							 this.Kugel_d_Decke - 2) + 1;

						this.Pos.Y = this.BGlobals.rand.Next 
							(this.PPMGlobals.KugelRect.Height - 
							 this.Kugel_d_Decke - 2) + 1;

						itest++;
						
						TestRect.X = this.Pos.X;
						TestRect.Y = this.Pos.Y;
						TestRect.Width = TestRect.Height = this.Kugel_d_Decke;
					}
					// null as the excluded ball means every listed ball counts as a hit.
					while (RectTest (TestRect, 
						Testz, false, this.First, KgGetroffen, null) 
						&& itest < 10);

					if (itest >= 10)
					{
						this.Pos.Z -= this.Kugel_d_Decke / 2;

						Testz.X = this.Pos.Z - this.Kugel_d_Decke;
						Testz.Y = this.Pos.Z;
					}
				}
				while (itest >= 10 && this.Pos.Z > this.Kugel_d_Decke);
		  }
        }

        /// <summary>
        /// Fills the room in grid cells of pitch Kg_d_Decke_max + 3, stepping along depth first.
        /// When a row runs past the far wall, depth returns to the start and X steps outward from
        /// the start column, first right, then left. Past the left edge, Y steps down. The cursor
        /// lives in PPMGlobals, so each call continues where the previous ball stopped.
        /// </summary>
        private void Ballanordnung_waagerecht (bool Start, int Kg_d_Decke_max)
        {
		    int itest = 0;
            bool Weiter = true;
            // Centres a smaller ball in a max-size cell; for max 40 and size 30, X and Y shift by
            // 5 and Z is reduced by 5.
            int difkg = (Kg_d_Decke_max - this.Kugel_d_Decke) / 2;

			if (Start)
			{
				this.Pos.X = (this.PPMGlobals.KugelRect.Width - 
					          Kg_d_Decke_max) / 2;
				this.Pos.Y = (this.PPMGlobals.KugelRect.Height - 
					          Kg_d_Decke_max) / 2;
				this.Pos.Z = Kg_d_Decke_max + 3;

				// Stores the cell, not the offset ball position, as both the start and the current
				// grid cursor.
				this.PPMGlobals.BaoPos = this.PPMGlobals.StartBaoPos = this.Pos;

                this.Pos.X += difkg; this.Pos.Y += difkg;
                this.Pos.Z -= difkg;
			}
			else
			{
                // Default step for each new ball is one cell deeper.
                this.PPMGlobals.BaoWeise.X = this.PPMGlobals.BaoWeise.Y = 0;
                this.PPMGlobals.BaoWeise.Z = 1;

                this.HzBaoPos = this.PPMGlobals.BaoPos;
                do
                {
                    this.HzBaoPos.X += (Kg_d_Decke_max + 3) * 
                                       this.PPMGlobals.BaoWeise.X;
                    this.HzBaoPos.Y += (Kg_d_Decke_max + 3) * 
                                       this.PPMGlobals.BaoWeise.Y;
                    this.HzBaoPos.Z += (Kg_d_Decke_max + 3) * 
                                       this.PPMGlobals.BaoWeise.Z;

                    // Direction is reset after every step, so a turn set by an edge check applies
                    // to the next iteration only.
                    this.PPMGlobals.BaoWeise.X = 
                        this.PPMGlobals.BaoWeise.Y = 0;
                    this.PPMGlobals.BaoWeise.Z = 1;

                    Weiter = false;
                    // Past the far wall: go back to the start depth and move one column away from
                    // the start column on the side the cursor is on.
                    if (this.HzBaoPos.Z >= this.PPMGlobals.Raumtiefe.Y)
                    {

                        if (this.HzBaoPos.X >= this.PPMGlobals.StartBaoPos.X)
                            this.PPMGlobals.BaoWeise.X = 1;
                        else 
                            this.PPMGlobals.BaoWeise.X = -1;

                        this.HzBaoPos.Z = this.PPMGlobals.StartBaoPos.Z;
                        this.PPMGlobals.BaoWeise.Z = 0;
                        Weiter = true;
                    }

                    // The checks run in sequence and a later match overrides BaoWeise set by an
                    // earlier one, so their order decides the turn taken.
                    if (this.HzBaoPos.X + Kg_d_Decke_max >= 
                        this.PPMGlobals.KugelRect.Right)
                    {
                        this.PPMGlobals.BaoWeise.X = -1;
                        this.HzBaoPos.X = this.PPMGlobals.StartBaoPos.X;
                        this.HzBaoPos.Z = this.PPMGlobals.StartBaoPos.Z;
                        this.PPMGlobals.BaoWeise.Z = 0;
                        Weiter = true;
                    }

                    if (this.HzBaoPos.X <= this.PPMGlobals.KugelRect.Left)
                    {
                        this.PPMGlobals.BaoWeise.Y = 1;
                        this.HzBaoPos.X = this.PPMGlobals.StartBaoPos.X;
                        this.HzBaoPos.Z = this.PPMGlobals.StartBaoPos.Z;
                        this.PPMGlobals.BaoWeise.Z = 0;
                        Weiter = true;
                    }

                    if (this.HzBaoPos.Y + Kg_d_Decke_max >= 
                        this.PPMGlobals.KugelRect.Bottom)
                    {
                        this.PPMGlobals.BaoWeise.Y = -1;
                        // Past the bottom: restart from the start cell and step up next.
                        this.HzBaoPos = this.PPMGlobals.StartBaoPos;
                        this.PPMGlobals.BaoWeise.Z = 0;
                        Weiter = true;
                    }

                    if (this.HzBaoPos.Y <= this.PPMGlobals.KugelRect.Top)
                    {
                        Weiter = true;
                    }

                    // At most ten steps per ball. If every step lands on an edge, the ball gets
                    // the -1 position, which Ballanimation sends to random placement.
                    ++itest;
                }
                while (Weiter && itest < 10);

                if (!Weiter)
                {
                    // Only a cell that passed every edge check advances the shared cursor.
                    this.Pos = this.PPMGlobals.BaoPos = this.HzBaoPos;

                    this.Pos.X += difkg; this.Pos.Y += difkg;
                    this.Pos.Z -= difkg;
                }
                else
                {
                    this.Pos.X = this.Pos.Y = this.Pos.Z = -1;
                }
			}
        }

        /// <summary>
        /// Same grid walk as Ballanordnung_waagerecht, but Y is the primary direction, starting
        /// just below the top. Reaching the bottom moves one column along X; reaching the left edge
        /// moves one layer deeper.
        /// </summary>
        private void Ballanordnung_senkrecht (bool Start, int Kg_d_Decke_max)
        {
		    int itest = 0;
            bool Weiter = true;
            int difkg = (Kg_d_Decke_max - this.Kugel_d_Decke) / 2;

			if (Start)
			{
				this.Pos.X = (this.PPMGlobals.KugelRect.Width - 
					          Kg_d_Decke_max) / 2;
				// Start cell lies three units below the top edge rather than centred in Y.
				this.Pos.Y = this.PPMGlobals.KugelRect.Top + 3;
				this.Pos.Z = Kg_d_Decke_max + 3;

				this.PPMGlobals.BaoPos = this.PPMGlobals.StartBaoPos = this.Pos;

                this.Pos.X += difkg; this.Pos.Y += difkg;
                this.Pos.Z -= difkg;
			}
			else
			{
                this.PPMGlobals.BaoWeise.X = this.PPMGlobals.BaoWeise.Z = 0;
                this.PPMGlobals.BaoWeise.Y = 1;

                this.HzBaoPos = this.PPMGlobals.BaoPos;
                do
                {
                    this.HzBaoPos.X += (Kg_d_Decke_max + 3) * 
                                       this.PPMGlobals.BaoWeise.X;
                    this.HzBaoPos.Y += (Kg_d_Decke_max + 3) * 
                                       this.PPMGlobals.BaoWeise.Y;
                    this.HzBaoPos.Z += (Kg_d_Decke_max + 3) * 
                                       this.PPMGlobals.BaoWeise.Z;

                    // After each step the direction becomes (1,1,0) unless an edge check below
                    // replaces it.
                    this.PPMGlobals.BaoWeise.X = this.PPMGlobals.BaoWeise.Y = 1;
                    this.PPMGlobals.BaoWeise.Z = 0;

                    Weiter = false;
                    // Past the bottom: return to the start row and step one column outward on the
                    // side the cursor is on.
                    if (this.HzBaoPos.Y + Kg_d_Decke_max >= 
                        this.PPMGlobals.KugelRect.Bottom)
                    {
                        if (this.HzBaoPos.X >= this.PPMGlobals.StartBaoPos.X)
                            this.PPMGlobals.BaoWeise.X = 1;
                        else 
                            this.PPMGlobals.BaoWeise.X = -1;

                        this.HzBaoPos.Y = this.PPMGlobals.StartBaoPos.Y;
                        this.PPMGlobals.BaoWeise.Y = 0;
                        Weiter = true;
                    }

                    if (this.HzBaoPos.X + Kg_d_Decke_max >= 
                        this.PPMGlobals.KugelRect.Right)
                    {
                        this.PPMGlobals.BaoWeise.X = -1;
                        this.HzBaoPos.X = this.PPMGlobals.StartBaoPos.X;
                        this.HzBaoPos.Y = this.PPMGlobals.StartBaoPos.Y;
                        this.PPMGlobals.BaoWeise.Y = 0;
                        Weiter = true;
                    }

                    // Past the left edge: return to the start column and row and step one layer
                    // deeper in Z.
                    if (this.HzBaoPos.X <= this.PPMGlobals.KugelRect.Left)
                    {
                        this.PPMGlobals.BaoWeise.Z = 1;
                        this.HzBaoPos.X = this.PPMGlobals.StartBaoPos.X;
                        this.HzBaoPos.Y = this.PPMGlobals.StartBaoPos.Y;
                        this.PPMGlobals.BaoWeise.X = this.PPMGlobals.BaoWeise.Y = 0;
                        Weiter = true;
                    }

                    // Past the far wall there is nothing left to try except another step, so the
                    // search just continues up to the ten-step limit.
                    if (this.HzBaoPos.Z >= this.PPMGlobals.Raumtiefe.Y)
                        Weiter = true;

                    ++itest;
                }
                while (Weiter && itest < 10);

                if (!Weiter)
                {
                    this.Pos = this.PPMGlobals.BaoPos = this.HzBaoPos;

                    this.Pos.X += difkg; this.Pos.Y += difkg;
                    this.Pos.Z -= difkg;
                }
                else
                {
                    this.Pos.X = this.Pos.Y = this.Pos.Z = -1;
                }
			}
        }

        /// <summary>
        /// Places balls along eight diagonal rays from a start cell. When a ray leaves the room,
        /// the next ray direction is taken from Bao_Reihe_Nr and the walk restarts at the start
        /// cell. After all eight rays, the start cell moves one layer deeper and is itself used.
        /// </summary>
        private void Ballanordnung_diagonal (bool Start, int Kg_d_Decke_max)
        {
		    int itest = 0;
            bool Weiter = true;
            int difkg = (Kg_d_Decke_max - this.Kugel_d_Decke) / 2;

			if (Start)
			{
				this.Pos.X = (this.PPMGlobals.KugelRect.Width - 
					          Kg_d_Decke_max) / 2;
				this.Pos.Y = (this.PPMGlobals.KugelRect.Height - 
					          Kg_d_Decke_max) / 2;

				// First layer depth is the free depth span divided by Raumfaktor + 1; for span
				// 1000, max 40 and Raumfaktor 3 that is 960 / 4 = 240.
				this.Pos.Z = ((this.PPMGlobals.Raumtiefe.Y - 
				              this.PPMGlobals.Raumtiefe.X - 
				              Kg_d_Decke_max) / (this.PPMGlobals.Raumfaktor + 1));

				this.PPMGlobals.StartBaoPos = this.PPMGlobals.BaoPos = this.Pos;
                this.PPMGlobals.Bao_Reihe_Nr = 1;

                // Ray 1 direction; it equals the case 8 entry, so every new layer begins the same
                // way.
                this.PPMGlobals.BaoWeise.X = 1;
                this.PPMGlobals.BaoWeise.Y = -1;
                this.PPMGlobals.BaoWeise.Z = -1;

                this.Pos.X += difkg; this.Pos.Y += difkg;
                this.Pos.Z -= difkg;
			}
			else
			{
                this.HzBaoPos = this.PPMGlobals.BaoPos;
                do
                {
                    this.HzBaoPos.X += (Kg_d_Decke_max + 3) * 
                                       this.PPMGlobals.BaoWeise.X;
                    this.HzBaoPos.Y += (Kg_d_Decke_max + 3) * 
                                       this.PPMGlobals.BaoWeise.Y;
                    this.HzBaoPos.Z += (Kg_d_Decke_max + 3) * 
                                       this.PPMGlobals.BaoWeise.Z;

                    Weiter = false;
                    // Any coordinate outside the room ends the current ray.
                    if (this.HzBaoPos.Z <= this.PPMGlobals.Raumtiefe.X + 
                                           Kg_d_Decke_max || 
                        this.HzBaoPos.Z >= this.PPMGlobals.Raumtiefe.Y ||
                        this.HzBaoPos.X <= this.PPMGlobals.KugelRect.Left ||
                        this.HzBaoPos.X >= this.PPMGlobals.KugelRect.Right - 
                                           Kg_d_Decke_max ||
                        this.HzBaoPos.Y <= this.PPMGlobals.KugelRect.Top ||
                        this.HzBaoPos.Y >= this.PPMGlobals.KugelRect.Bottom - 
                                           Kg_d_Decke_max)
                    {
                        switch (this.PPMGlobals.Bao_Reihe_Nr)
                        {
                            case 1:
                                this.PPMGlobals.BaoWeise.X = -1;
                                this.PPMGlobals.BaoWeise.Y = 1;
                                this.PPMGlobals.BaoWeise.Z = 1;
                                break;
                            case 2:
                                this.PPMGlobals.BaoWeise.X = -1;
                                this.PPMGlobals.BaoWeise.Y = -1;
                                this.PPMGlobals.BaoWeise.Z = -1;
                                break;
                            case 3:
                                this.PPMGlobals.BaoWeise.X = 1;
                                this.PPMGlobals.BaoWeise.Y = 1;
                                this.PPMGlobals.BaoWeise.Z = 1;
                                break;
                            case 4:
                                this.PPMGlobals.BaoWeise.X = 0;
                                this.PPMGlobals.BaoWeise.Y = 1;
                                this.PPMGlobals.BaoWeise.Z = -1;
                                break;
                            case 5:
                                this.PPMGlobals.BaoWeise.X = 0;
                                this.PPMGlobals.BaoWeise.Y = -1;
                                this.PPMGlobals.BaoWeise.Z = 1;
                                break;
                            case 6:
                                this.PPMGlobals.BaoWeise.X = 1;
                                this.PPMGlobals.BaoWeise.Y = 1;
                                this.PPMGlobals.BaoWeise.Z = 0;
                                break;
                            case 7:
                                this.PPMGlobals.BaoWeise.X = -1;
                                this.PPMGlobals.BaoWeise.Y = -1;
                                this.PPMGlobals.BaoWeise.Z = 0;
                                break;
                            case 8:
                                this.PPMGlobals.BaoWeise.X = 1;
                                this.PPMGlobals.BaoWeise.Y = -1;
                                this.PPMGlobals.BaoWeise.Z = -1;
                                break;
                        }
                        
                        // After ray 8 the layer advances by span / (Raumfaktor + 1) + max; with
                        // the numbers above, Z goes from 240 to 520. The new start cell is
                        // accepted without a step, and Ballanimation's bounds test then judges it.
                        if (++this.PPMGlobals.Bao_Reihe_Nr > 8)
                        {
                            this.PPMGlobals.StartBaoPos.Z += 
                                (this.PPMGlobals.Raumtiefe.Y - 
                                 this.PPMGlobals.Raumtiefe.X - 
                                 Kg_d_Decke_max) / 
                                 (this.PPMGlobals.Raumfaktor + 1) + 
                                 Kg_d_Decke_max;
                            this.PPMGlobals.Bao_Reihe_Nr = 1;

                            Weiter = false;
                        }
                        else
                        {
                            Weiter = true;
                        }
                        // Every ray restarts from the start cell of the current layer.
                        this.HzBaoPos = this.PPMGlobals.StartBaoPos;
                    }
                    ++itest;
                }
                while (Weiter && itest < 10);

                if (!Weiter)
                {
                    this.Pos = this.PPMGlobals.BaoPos = this.HzBaoPos;

                    this.Pos.X += difkg; this.Pos.Y += difkg;
                    this.Pos.Z -= difkg;
                }
                else
                {
                    this.Pos.X = this.Pos.Y = this.Pos.Z = -1;
                }
			}
        }

        /// <summary>
        /// Walks the list from First and collects balls whose cube overlaps TestRect in X,Y and
        /// overlaps Testz.X..Testz.Y in depth. Touching edges count as a hit. Kugel_Objekt is
        /// skipped. With Ptr_Array false, only the first hit is stored. Hits go into KgGetroffen
        /// followed by a null entry, so the array needs one slot more than the hits it can receive.
        /// Returns whether anything was hit.
        /// </summary>
        public bool RectTest (Rectangle TestRect, Point Testz,
                              bool Ptr_Array, PPMKUGEL First,
                              PPMKUGEL [] KgGetroffen, PPMKUGEL Kugel_Objekt)
        {
		    int NrKgGetroffen = 0;
		    PPMKUGEL KgPtr;

            KgPtr = First;
            while (KgPtr != null)
            {
			    // Depth overlap uses the ball's span Pos.Z - Kugel_d_Decke .. Pos.Z against the
			    // test interval.
			    if (KgPtr.Pos.Z >= Testz.X &&
				    KgPtr.Pos.Z - KgPtr.Kugel_d_Decke <= Testz.Y &&
				    KgPtr != Kugel_Objekt &&
				    KgPtr.Pos.Y + KgPtr.Kugel_d_Decke >= TestRect.Top &&
				    KgPtr.Pos.Y <= TestRect.Bottom &&
				    KgPtr.Pos.X + KgPtr.Kugel_d_Decke >= TestRect.Left &&
				    KgPtr.Pos.X <= TestRect.Right)
			    {
				    KgGetroffen [NrKgGetroffen++] = KgPtr;
				    if (!Ptr_Array)
					    break;
				    KgPtr = KgPtr.Next;
			    }
			    else
			    {
				    KgPtr = KgPtr.Next;
			    }
            }

            // Null terminator; callers such as Kugel_Test and Urteil loop until they reach it.
            KgGetroffen [NrKgGetroffen] = null;
            if (NrKgGetroffen > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Chooses the bitmap size for the ball's current depth. The size index is mapped linearly
        /// from Pos.Z and shifted once the ball is in the showroom depth range. A new blank bitmap
        /// is allocated only when the diameter changes.
        /// </summary>
        public void Bitmap ()
        {
            int iTif = 0;
            
            // Larger Z gives a smaller index. For Raumtiefe.Y 1000, size 40, 25 sizes and Pos.Z
            // 520: (480 * 24) / 960 = 12. Pos.Z = Raumtiefe.Y gives 0.
            this.MemDCIndex = ((this.PPMGlobals.Raumtiefe.Y - this.Pos.Z) * 
                               (this.PPMKgVw.Kgform_BmAnz - 1)) /
                               (this.PPMGlobals.Raumtiefe.Y - this.Kugel_d_Decke);
            if (this.PPMGlobals.SrD.ShowraumTiefe.X > 0)
            {
                // Once the near face is at or past ShowraumTiefe.X, the index is raised by
                // ShowraumTiefe.X mapped on the same scale.
                if (this.Pos.Z - this.Kugel_d_Decke >= 
                    this.PPMGlobals.SrD.ShowraumTiefe.X)
                {
                    iTif = this.PPMGlobals.SrD.ShowraumTiefe.X - 
                           this.Pos.Z + this.Kugel_d_Decke;
                    if (iTif <= 0)
                        iTif = this.PPMGlobals.SrD.ShowraumTiefe.X;
                    else
                        iTif = this.PPMGlobals.SrD.ShowraumTiefe.X - iTif;

                    this.MemDCIndex += (iTif * (this.PPMKgVw.Kgform_BmAnz - 1)) / 
                                       (this.PPMGlobals.Raumtiefe.Y - 
                                        this.Kugel_d_Decke);
                }
            }

            this.DmNeuMerker = false;

            // Clamps so the index always addresses a valid entry of KgDm.
            if (this.MemDCIndex < 0)
                this.MemDCIndex = 0;
            else if (this.MemDCIndex >= this.PPMKgVw.Kgform_BmAnz)
                this.MemDCIndex = this.PPMKgVw.Kgform_BmAnz - 1;

            if (this.Dm != this.PPMKgVw.KgDm [this.Kugelform][this.MemDCIndex])
            {
                    this.DmAlt = this.Dm;
                    this.Dm = this.PPMKgVw.KgDm [this.Kugelform][this.MemDCIndex];
                    // A change from Dm 0 is the first sizing, not a resize, so the marker stays
                    // false.
                    if (this.DmAlt != 0)
                        this.DmNeuMerker = true;

                    // The bitmap two sizes old is released before the current one is moved into
                    // BmKugelAlt.
                    if (this.BmKugelAlt != null)
                        this.BmKugelAlt.Dispose ();
                    this.BmKugelAlt = this.BmKugel;

                    this.BmKugel = new Bitmap (this.PPMKgVw.KgDm [this.Kugelform] 
                                                          [this.MemDCIndex], 
                                          this.PPMKgVw.KgDm [this.Kugelform] 
                                                          [this.MemDCIndex]);
            }
        }

        /// <summary>
        /// Projects Pos to a screen point by perspective interpolation between ShowraumRect at the
        /// front and ShowraumBodenRect at the back. RoKorr is the room outline at the ball's
        /// near-face depth. X and Y are then mapped from ShowraumRect into that outline. At depth 0
        /// RoKorr equals ShowraumRect, so GrafikPos equals Pos.X,Pos.Y; at full depth RoKorr equals
        /// ShowraumBodenRect.
        /// </summary>
        public void GrafikPos_3D ()
        {
		    Rectangle RoKorr = new Rectangle ();
		    int TifSR = -100000, TifNR = -100000;

		    this.GrafikPosAlt = this.GrafikPos;

		    // Inside the showroom range, depth counts from ShowraumTiefe.X and is scaled by
		    // ShowraumTiefe.Y; otherwise it counts from 0 and is scaled by Raumtiefe.Y.
		    if (this.Pos.Z - this.Kugel_d_Decke >= 
                this.PPMGlobals.SrD.ShowraumTiefe.X)
		    {
			    TifSR = (this.Pos.Z - this.Kugel_d_Decke) - 
                        this.PPMGlobals.SrD.ShowraumTiefe.X;
			    // Integer arithmetic multiplies before dividing to keep precision.
			    RoKorr.Y = this.PPMGlobals.SrD.ShowraumRect.Top +
                    (TifSR * (this.PPMGlobals.SrD.ShowraumBodenRect.Top - 
				              this.PPMGlobals.SrD.ShowraumRect.Top) / 
				              this.PPMGlobals.SrD.ShowraumTiefe.Y);
			    RoKorr.X = this.PPMGlobals.SrD.ShowraumRect.Left +
                    (TifSR * (this.PPMGlobals.SrD.ShowraumBodenRect.Left - 
				              this.PPMGlobals.SrD.ShowraumRect.Left) / 
				              this.PPMGlobals.SrD.ShowraumTiefe.Y);
			    RoKorr.Height = 
                   (this.PPMGlobals.SrD.ShowraumRect.Bottom - RoKorr.Y) + 
                   (TifSR * (this.PPMGlobals.SrD.ShowraumBodenRect.Bottom - 
				             this.PPMGlobals.SrD.ShowraumRect.Bottom) / 
				             this.PPMGlobals.SrD.ShowraumTiefe.Y);
			    RoKorr.Width = (this.PPMGlobals.SrD.ShowraumRect.Right - 
                                   RoKorr.X) + 
				    (TifSR * (this.PPMGlobals.SrD.ShowraumBodenRect.Right - 
				              this.PPMGlobals.SrD.ShowraumRect.Right) / 
				              this.PPMGlobals.SrD.ShowraumTiefe.Y);
		    }
		    else
		    {
			    TifNR = this.Pos.Z - this.Kugel_d_Decke;
			    RoKorr.Y = this.PPMGlobals.SrD.ShowraumRect.Top +
                    (TifNR * (this.PPMGlobals.SrD.ShowraumBodenRect.Top - 
				              this.PPMGlobals.SrD.ShowraumRect.Top) / 
				              this.PPMGlobals.Raumtiefe.Y);
			    RoKorr.X = this.PPMGlobals.SrD.ShowraumRect.Left +
                    (TifNR * (this.PPMGlobals.SrD.ShowraumBodenRect.Left - 
				              this.PPMGlobals.SrD.ShowraumRect.Left) / 
				              this.PPMGlobals.Raumtiefe.Y);
			    RoKorr.Height = (this.PPMGlobals.SrD.ShowraumRect.Bottom - 
                                    RoKorr.Y) +
				    (TifNR * (this.PPMGlobals.SrD.ShowraumBodenRect.Bottom - 
				              this.PPMGlobals.SrD.ShowraumRect.Bottom) / 
				              this.PPMGlobals.Raumtiefe.Y);
			    RoKorr.Width = (this.PPMGlobals.SrD.ShowraumRect.Right - 
                                   RoKorr.X) +
				    (TifNR * (this.PPMGlobals.SrD.ShowraumBodenRect.Right - 
				              this.PPMGlobals.SrD.ShowraumRect.Right) / 
				              this.PPMGlobals.Raumtiefe.Y);
		    }
            // Linear map from ShowraumRect coordinates into RoKorr.
            this.GrafikPos.X = RoKorr.Left +
		    ((this.Pos.X - this.PPMGlobals.SrD.ShowraumRect.Left) * 
		      RoKorr.Width / this.PPMGlobals.SrD.ShowraumRect.Width); 
            this.GrafikPos.Y = RoKorr.Top +
		    ((this.Pos.Y - this.PPMGlobals.SrD.ShowraumRect.Top) * 
               RoKorr.Height / this.PPMGlobals.SrD.ShowraumRect.Height);
        }

		/// <summary>
		/// One simulation step. KgSchritt false keeps the ball in place for this step while the
		/// collision tests still run. The order matters: walls clip R before the ball test, and
		/// velocity is reflected only after Urteil. Pos changes only in the last three lines.
		/// </summary>
		public void Daten (bool KgSchritt)
		{
			PPMKUGEL [] KgGetroffen;

			// Sized by the global hit maximum, because Kugel_Test collects every hit ball.
			KgGetroffen = new PPMKUGEL [this.PPMGlobals.PPMKGGETROFFENMAX];

			if (KgSchritt)
				this.Position ();
			else
				this.R.X = this.R.Y = this.R.Z = 0;

			// Clips R to the walls without reflecting, so Kugel_Test and Blocker_Test sweep only
			// the reachable path.
			this.Wand_Test (false);
			this.Kugel_Test (KgGetroffen);

			if (this.PPMGlobals.Mit_Blocker)
			{
				this.Blocker_Test ();
			}
			else
			{
				this.Block = false;
			}

			// Position has already read the flags set since the last step, including those set by
			// other balls' Urteil. Clearing them here lets this step record only its own bounces
			// and collisions.
			this.neue_Gradz.X = this.neue_Gradz.Y = this.neue_Gradz.Z = 0;
			this.Urteil (KgGetroffen);

			this.Wand_Test (true);

			this.Pos.X = this.Pos.X + this.R.X;
			this.Pos.Y = this.Pos.Y + this.R.Y;
			this.Pos.Z = this.Pos.Z + this.R.Z;
		}  

		/// <summary>
		/// Turns Bb_v into this step's integer move R. It picks a speed, applies gravity, scales
		/// Bb_v to that speed, and adds it to the fractional carry Rest. The whole part of Rest
		/// becomes R and the fraction stays. On axes whose direction just changed, a sub-unit carry
		/// becomes a full one-unit step.
		/// </summary>
		private void Position ()
        {
		    float betrag_da;

		    // A new global movement replaces the direction and flags all axes; a zero vector
		    // becomes (1,0,0) except in sensor mode.
		    if (this.PPMGlobals.neue_Ballbewegung)
		    {
			    this.Bb_v.X = this.PPMGlobals.Ballbewegung.X;
			    this.Bb_v.Y = this.PPMGlobals.Ballbewegung.Y;
			    this.Bb_v.Z = this.PPMGlobals.Ballbewegung.Z;
			    if (this.Bb_v.X == 0 && this.Bb_v.Y == 0 && this.Bb_v.Z == 0 && 
                    !this.PPMGlobals.Bbw_BSSensor)
				    this.Bb_v.X = 1;
			    this.Bb_v_Betrag = (float)Math.Sqrt ((double)(this.Bb_v.X * this.Bb_v.X +
														      this.Bb_v.Y * this.Bb_v.Y +
														      this.Bb_v.Z * this.Bb_v.Z));
			    this.neue_Gradz.X = this.neue_Gradz.Y = this.neue_Gradz.Z = 1;
		    }

            if (this.PPMGlobals.Bbw_BSSensor)
            {
                this.Bb_v.X += this.PPMGlobals.Ballbewegung.X;
                this.Bb_v.Y += this.PPMGlobals.Ballbewegung.Y;
                this.Bb_v.Z += this.PPMGlobals.Ballbewegung.Z;
				// In sensor mode the sensor vector is added to the direction, and the speed is its
				// length times Kugel_v / 12.
				betrag_da = (float)Math.Sqrt ((double)(this.PPMGlobals.Ballbewegung.X * 
                                                       this.PPMGlobals.Ballbewegung.X +
                                                       this.PPMGlobals.Ballbewegung.Y * 
                                                       this.PPMGlobals.Ballbewegung.Y +
                                                       this.PPMGlobals.Ballbewegung.Z * 
                                                       this.PPMGlobals.Ballbewegung.Z)) * 
                    this.PPMGlobals.Kugel_v / (12f);
            }
            else
            {
                betrag_da = PPMKgVw.PPMobile.Kugelweg * 
                            this.PPMGlobals.Kugel_v;
            }

            if (this.PPMGlobals.Kv_impulsiv)
                betrag_da *= this.KgZsImpulsiv;

            // Speed is capped at 2500 units per step.
            if (betrag_da > 2500)
                betrag_da = Math.Min (betrag_da, 2500f);

		    if (this.PPMGlobals.Mit_Schwerkraft)
            {
                this.Schwerkraft ();
                if (!this.PPMGlobals.Bbw_BSSensor)
                {
                    this.Bb_v.X += this.Sk_v.X;
                    this.Bb_v.Y += this.Sk_v.Y;
                    this.Bb_v.Z += this.Sk_v.Z;
                }
                else
                {
                    // In sensor mode the gravity Y and Z parts are swapped, so the quadratic
                    // gravity term acts along depth.
                    this.Bb_v.X += this.Sk_v.X;
                    this.Bb_v.Y += this.Sk_v.Z;
                    this.Bb_v.Z += this.Sk_v.Y;
                }
            }

		    if (betrag_da > 0 && this.Bb_v_Betrag > 0)
            {
			    // Discards leftover fractions on axes that changed direction, so they cannot push
			    // the ball back along the old heading.
			    if (this.neue_Gradz.X != 0)
				    this.Rest.X = 0f;
			    if (this.neue_Gradz.Y != 0)
				    this.Rest.Y = 0f;
			    if (this.neue_Gradz.Z != 0)
				    this.Rest.Z = 0f;

			    // Rescales by betrag_da / Bb_v_Betrag; a unit (0.6,0,0.8) at speed 5 becomes
			    // (3,0,4).
			    this.Bb_v.X = betrag_da * this.Bb_v.X / this.Bb_v_Betrag;
			    this.Bb_v.Y = betrag_da * this.Bb_v.Y / this.Bb_v_Betrag;
			    this.Bb_v.Z = betrag_da * this.Bb_v.Z / this.Bb_v_Betrag;

			    this.Rest.X = this.Rest.X + this.Bb_v.X;
			    this.Rest.Y = this.Rest.Y + this.Bb_v.Y;
			    this.Rest.Z = this.Rest.Z + this.Bb_v.Z;
		    }
            else if (this.Bb_v_Betrag > 0)
            {
                this.Bb_v.X /= this.Bb_v_Betrag;
                this.Bb_v.Y /= this.Bb_v_Betrag;
                this.Bb_v.Z /= this.Bb_v_Betrag;
                this.Bb_v_Betrag = 1;
            }

		    // The int cast truncates toward zero: 2.7 gives R 2 and Rest 0.7, and -2.7 gives R -2
		    // and Rest -0.7.
		    this.R.X = (int)this.Rest.X;
            this.Rest.X = this.Rest.X - this.R.X;

            this.R.Y = (int)this.Rest.Y;
            this.Rest.Y = this.Rest.Y - this.R.Y;

            this.R.Z = (int)this.Rest.Z;
            this.Rest.Z = this.Rest.Z - this.R.Z;

			// Recomputed so the next call's rescale starts from the actual current length.
			this.Bb_v_Betrag = (float)Math.Sqrt ((double)(this.Bb_v.X * this.Bb_v.X +
														  this.Bb_v.Y * this.Bb_v.Y +
														  this.Bb_v.Z * this.Bb_v.Z));
		    // Kugel still holds the previous step's result here, because Kugel_Test runs after
		    // Position.
		    if (!this.Kugel)
		    {
                // Example: R.X 0 with Rest.X 0.4 on a flagged axis gives R.X 1 and drops the 0.4.
                if (this.R.X == 0 && this.neue_Gradz.X != 0 && this.Rest.X != 0)
                {
                    if (this.Rest.X > 0.0)
                    {
                        this.R.X = 1; this.Rest.X = 0f;
                    }
                    else
                    {
                        this.R.X = -1; this.Rest.X = 0f;
                    }
                }
                if (this.R.Y == 0 && this.neue_Gradz.Y != 0 && this.Rest.Y != 0)
                {
                    if (this.Rest.Y > 0.0)
                    {
                        this.R.Y = 1; this.Rest.Y = 0f;
                    }
                    else
                    {
                        this.R.Y = -1; this.Rest.Y = 0f;
                    }
                }
                if (this.R.Z == 0 && this.neue_Gradz.Z != 0 && this.Rest.Z != 0)
                {
                    if (this.Rest.Z > 0.0)
                    {
                        this.R.Z = 1; this.Rest.Z = 0f;
                    }
                    else
                    {
                        this.R.Z = -1; this.Rest.Z = 0f;
                    }
                }
		    }
        }

        /// <summary>
        /// Computes a time-based gravity increment. rang is milliseconds since the gravity timer
        /// started, divided by 100. X and Z get rang times Schwerkraftbasis, signed like the
        /// current motion. Y gets half of Schwerkraftbasis times rang squared. For 200 ms and basis
        /// 0.5, rang is 2, so X and Z are 1 and Y is 0.5 * 0.5 * 4 = 1.
        /// </summary>
        private void Schwerkraft ()
        {
		    int CT;
		    float rang;

		    CT = Environment.TickCount;
		    if (this.Sk_Startzeit_Init)
		    {
			    this.SkPhysikStartzeit = CT;
			    this.Sk_Startzeit_Init = false;
		    }

		    // Updates run at most once every 10 ms; calls in between return a zero increment, so
		    // gravity does not grow with the call rate.
		    if (CT - this.CT_alt > 9)
		    {
			    rang = (CT - this.SkPhysikStartzeit) / 100f;

			    this.Sk_v.X = this.Sk_v.Y = this.Sk_v.Z = rang;

			    this.Sk_v.X = this.Sk_v.X * this.PPMKgVw.PPMobile.Schwerkraftbasis;
			    this.Sk_v.Z = this.Sk_v.X;

			    if (this.Bb_v.X < 0)
				    this.Sk_v.X = -this.Sk_v.X;

                if (!this.PPMGlobals.Bbw_BSSensor)
                {
			        if (this.Bb_v.Z < 0)
				        this.Sk_v.Z = -this.Sk_v.Z;
                }
                else
                {
			        // In sensor mode the Z sign follows Bb_v.Y, matching the axis swap applied in
			        // Position.
			        if (this.Bb_v.Y < 0)
				        this.Sk_v.Z = -this.Sk_v.Z;
                }

			    this.Sk_v.Y = this.Sk_v.Y * this.Sk_v.Y;
			    this.Sk_v.Y = 0.5f * this.PPMKgVw.PPMobile.Schwerkraftbasis * this.Sk_v.Y;

			    this.CT_alt = CT;
		    }
		    else
		    {
			    this.Sk_v.X = this.Sk_v.Y = this.Sk_v.Z = 0;
		    }
        }

        /// <summary>
        /// Keeps the move inside the room. For each axis whose next position would cross a wall,
        /// that component is cut to just reach the wall. Outside sensor mode, the other two
        /// components are scaled by the same ratio to keep the heading. With Volltest, the hit is
        /// recorded in Wand, the velocity component is flipped, and the axis is flagged. A later
        /// axis check rescales using R_vorher, so it overrides values set by an earlier one.
        /// </summary>
        private void Wand_Test (bool Volltest)
        {
		    zenraTra.BASIS_GLOBALS.Point3D R_vorher = this.R;

		    this.Wand = 0;
		    // Wand and Aus describe only the latest call, so the full test at the end of Daten
		    // determines them.
		    this.Aus = false;

		    if (this.Pos.X + this.R.X <= this.PPMGlobals.KugelRect.Left)
            {
			    // Example: Pos.X 10, Left 0, R (-20,8,4) becomes R.X -10, R.Y -10 * 8 / -20 = 4,
			    // R.Z 2.
			    this.R.X = this.PPMGlobals.KugelRect.Left - this.Pos.X;
			    if (R_vorher.X != 0 && !this.PPMGlobals.Bbw_BSSensor) 
                {
				    this.R.Y = this.R.X * R_vorher.Y / R_vorher.X;
                    this.R.Z = this.R.X * R_vorher.Z / R_vorher.X;
                }
			    if (Volltest)
                {
                    this.Wand = 1;
				    this.Bb_v.X = -this.Bb_v.X;
				    this.neue_Gradz.X = 1;
			    }
            }
            else if (this.Pos.X + this.R.X + this.Kugel_d_Decke >= 
                     this.PPMGlobals.KugelRect.Right)
            {
			    this.R.X = this.PPMGlobals.KugelRect.Right - this.Pos.X - this.Kugel_d_Decke;
			    if (R_vorher.X != 0 && !this.PPMGlobals.Bbw_BSSensor) 
                {
				    this.R.Y = this.R.X * R_vorher.Y / R_vorher.X;
                    this.R.Z = this.R.X * R_vorher.Z / R_vorher.X;
                }
			    if (Volltest)
                {
                    this.Wand = 2;
				    this.Bb_v.X = -this.Bb_v.X;
				    this.neue_Gradz.X = 1;
			    }
            }

            if (this.Pos.Y + this.R.Y <= this.PPMGlobals.KugelRect.Top)
            {
			    this.R.Y = this.PPMGlobals.KugelRect.Top - this.Pos.Y;
			    if (R_vorher.Y != 0 && !this.PPMGlobals.Bbw_BSSensor) 
                {
				    this.R.X = this.R.Y * R_vorher.X / R_vorher.Y;
                    this.R.Z = this.R.Y * R_vorher.Z / R_vorher.Y;
                }
			    if (Volltest)
                {
                    this.Wand = 3;
				    this.Bb_v.Y = -this.Bb_v.Y;
				    this.neue_Gradz.Y = 1;
			    }
            }
            else if (this.Pos.Y + this.R.Y + this.Kugel_d_Decke >= 
                     this.PPMGlobals.KugelRect.Bottom)
            {
			    this.R.Y = this.PPMGlobals.KugelRect.Bottom - this.Pos.Y - 
                           this.Kugel_d_Decke;
			    if (R_vorher.Y != 0 && !this.PPMGlobals.Bbw_BSSensor) 
                {
				    this.R.X = this.R.Y * R_vorher.X / R_vorher.Y;
                    this.R.Z = this.R.Y * R_vorher.Z / R_vorher.Y;
                }
			    if (Volltest)
                {
                    this.Wand = 4;
				    this.Bb_v.Y = -this.Bb_v.Y;
				    this.neue_Gradz.Y = 1;
                    // Outside sensor mode the bottom wall is the one gravity pulls toward, so
                    // bouncing there restarts the gravity timer.
                    if (!this.PPMGlobals.Bbw_BSSensor)
                        this.Sk_Startzeit_Init = true;
                }
            }

            if (this.Pos.Z + this.R.Z >= this.PPMGlobals.Raumtiefe.Y)
            {
			    this.R.Z = this.PPMGlobals.Raumtiefe.Y - this.Pos.Z;
			    if (R_vorher.Z != 0 && !this.PPMGlobals.Bbw_BSSensor) 
                {
				    this.R.X = this.R.Z * R_vorher.X / R_vorher.Z;
                    this.R.Y = this.R.Z * R_vorher.Y / R_vorher.Z;
                }
			    if (Volltest)
                {
                    this.Wand = 5;
				    this.Bb_v.Z = -this.Bb_v.Z;
				    this.neue_Gradz.Z = 1;
                    // In sensor mode the quadratic term is added to Bb_v.Z, so for a positive
                    // Schwerkraftbasis the far depth wall plays that role and restarts the timer.
                    if (this.PPMGlobals.Bbw_BSSensor)
                        this.Sk_Startzeit_Init = true;
                }
            }
            if (this.Pos.Z + this.R.Z - this.Kugel_d_Decke <= 
                this.PPMGlobals.Raumtiefe.X)
            {
			    this.R.Z = this.PPMGlobals.Raumtiefe.X + this.Kugel_d_Decke - 
                           this.Pos.Z;
			    if (R_vorher.Z != 0 && !this.PPMGlobals.Bbw_BSSensor) 
                {
				    this.R.X = this.R.Z * R_vorher.X / R_vorher.Z;
                    this.R.Y = this.R.Z * R_vorher.Y / R_vorher.Z;
                }
			    if (Volltest)
                {
                    // With blockers the near depth wall is an exit: an unblocked ball is marked
                    // Aus instead of bouncing, and a blocked ball is left to Blocker_Test.
                    if (this.PPMGlobals.Mit_Blocker)
                    {
                        if (!this.Block)
                            this.Aus = true;
                    }
                    else
                    {
                        this.Wand = 6;
				        this.Bb_v.Z = -this.Bb_v.Z;
                        this.neue_Gradz.Z = 1;
                    }
			    }
            }
		    // If the ball already touches a wall and the clip leaves no move, the original R is
		    // restored so the following tests still sweep the intended path.
		    if (!Volltest && this.R.X == 0 && this.R.Y == 0 && this.R.Z == 0)
			    this.R = R_vorher;
        }

        /// <summary>
        /// Tests the box the ball sweeps this step against all other balls. The square is grown by
        /// R in X,Y and the depth interval by R.Z. For example, Pos (100,50,300), size 40 and R
        /// (5,-3,-7) give X 100 width 45, Y 47 height 43, and depth 253..300. Hits are handed to
        /// PPMKgZsst.Getroffen, which may change Pos, R and velocity by reference.
        /// </summary>
        private void Kugel_Test (PPMKUGEL [] KgGetroffen)
        {
		    Point KTest = new Point (this.Pos.Z - this.Kugel_d_Decke, this.Pos.Z);
		    Rectangle TestRect = new Rectangle (this.Pos.X, this.Pos.Y, 
                                                this.Kugel_d_Decke, this.Kugel_d_Decke);

		    if (this.R.X > 0)
			    TestRect.Width += this.R.X;
		    else
			    TestRect.X += this.R.X;

		    if (this.R.Y > 0)
			    TestRect.Height += this.R.Y;
		    else
			    TestRect.Y += this.R.Y;

		    if (this.R.Z > 0)
			    KTest.Y += this.R.Z;
		    else
			    KTest.X += this.R.Z;
                
		    this.Kugel = false;
            
            if (this.RectTest (TestRect, KTest, true, 
                          this.PPMKgVw.First, KgGetroffen, this))
            {
                    // Forgets the previous partner once it no longer appears among the hits, so
                    // Urteil can link a new pair.
                    if (this.KgZsst_vorher != null)
                {
                    int nr = 0;
                    for (; KgGetroffen [nr] != null &&
                           KgGetroffen [nr] != this.KgZsst_vorher; ++nr)
                    {
                    }
                    if (KgGetroffen [nr] == null)
                        this.KgZsst_vorher = null;
                }

				this.PPMKgVw.PPMKgZsst.Getroffen (KgGetroffen, this.Kugel_d_Decke, 
                                             ref this.Pos, ref this.R, 
                                             ref this.Bb_v, ref this.Bb_v_Betrag,
                                             ref this.KgZsImpulsiv, 10, 
                                             ref this.KgZsst_vorher);

			    // Kugel reflects whether the hit list still starts with a ball after Getroffen has
			    // run.
			    if (KgGetroffen [0] != null)
				    this.Kugel = true;
            }
            else
            {
				this.KgZsst_vorher = null;
            }
        }

        /// <summary>
        /// Tests whether the ball's swept square reaches the blocker rectangle (Blocker_Pos, size
        /// BlGr) while its near face reaches depth Raumtiefe.X. If so, R is shortened so the near
        /// face lands exactly on Raumtiefe.X, with X and Y scaled by the same ratio. If the landing
        /// square still overlaps the blocker, Block is set and Blocker_Winkel picks the new
        /// direction.
        /// </summary>
        private void Blocker_Test ()
        {
		    Rectangle TestRect = new Rectangle (this.Pos.X, this.Pos.Y, 
                                           this.Kugel_d_Decke, this.Kugel_d_Decke);
		    Point KBPos = Point.Empty;
		    int TestTif;
		    int RzTif;

		    if (this.R.X > 0)
			    TestRect.Width += this.R.X;
		    else
			    TestRect.X += this.R.X;

		    if (this.R.Y > 0)
			    TestRect.Height += this.R.Y;
		    else
			    TestRect.Y += this.R.Y;

		    TestTif = this.Pos.Z - this.Kugel_d_Decke;

		    TestTif += this.R.Z;

		    // A ball blocked on the previous step must reach one unit further before it counts as
		    // reaching the blocker again.
		    if (this.Block)
			    TestTif++;

		    this.Block = false;

		    if (TestTif <= this.PPMGlobals.Raumtiefe.X
				    && TestRect.Bottom >= this.PPMGlobals.Blocker_Pos.Y
				    && TestRect.Top <= 
                       this.PPMGlobals.Blocker_Pos.Y + this.PPMGlobals.BlGr.Y 
				    && TestRect.Right >= this.PPMGlobals.Blocker_Pos.X
				    && TestRect.Left <= 
                       this.PPMGlobals.Blocker_Pos.X + this.PPMGlobals.BlGr.X)
		    {
			    RzTif = this.R.Z;

			    // With no depth movement there is nothing to scale, so the ball stops in X and Y.
			    if (this.R.Z == 0)
			    {
				    this.R.X = this.R.Y = 0;
			    }
			    else
			    {
				    // Example: Pos.Z 60, size 40, Raumtiefe.X 10 and R (6,3,-20) give R.Z -10, R.X
				    // 3 and R.Y 1 (integer division).
				    this.R.Z = this.PPMGlobals.Raumtiefe.X - this.Pos.Z + this.Kugel_d_Decke;
				    this.R.X = this.R.Z * this.R.X / RzTif;
				    this.R.Y = this.R.Z * this.R.Y / RzTif;
			    }

			    TestRect.X = this.Pos.X + this.R.X;
			    TestRect.Width = this.Kugel_d_Decke;
			    TestRect.Y = this.Pos.Y + this.R.Y;
			    TestRect.Height = this.Kugel_d_Decke;

			    if (TestRect.Bottom >= this.PPMGlobals.Blocker_Pos.Y
					    && TestRect.Top <= this.PPMGlobals.Blocker_Pos.Y + this.PPMGlobals.BlGr.Y 
					    && TestRect.Right >= this.PPMGlobals.Blocker_Pos.X
					    && TestRect.Left <= this.PPMGlobals.Blocker_Pos.X + this.PPMGlobals.BlGr.X)
			    {
				    this.Block = true;
				    // Offset of the ball's far corner from the blocker origin, used as the contact
				    // point.
				    KBPos.X = this.Pos.X + this.R.X + this.Kugel_d_Decke - this.PPMGlobals.Blocker_Pos.X;
				    KBPos.Y = this.Pos.Y + this.R.Y + this.Kugel_d_Decke - this.PPMGlobals.Blocker_Pos.Y;
				    this.Blocker_Winkel (KBPos);
			    }
		    }
        }

        /// <summary>
        /// Turns the contact point into a unit direction. X and Y are offsets from the centre of
        /// the combined extent (BlGr + size) / 2, computed in integers, so a centred hit gives 0
        /// there. Z is KBPos.Y capped at the Y half-extent. For BlGr (100,20), size 40 and KBPos
        /// (90,30): halves 70 and 30, vector (20,0,30), unit about (0.55,0,0.83).
        /// </summary>
        private void Blocker_Winkel (Point KBPos)
        {
		    this.Bb_v.X = KBPos.X - (float)((this.PPMGlobals.BlGr.X + this.Kugel_d_Decke) / 2);
		    this.Bb_v.Y = KBPos.Y - (float)((this.PPMGlobals.BlGr.Y + this.Kugel_d_Decke) / 2);

		    // Z stays positive, which points away from the near wall at Raumtiefe.X.
		    this.Bb_v.Z = KBPos.Y;
		    if (this.Bb_v.Z > (this.PPMGlobals.BlGr.Y + this.Kugel_d_Decke) / 2)
			    this.Bb_v.Z -= KBPos.Y - ((this.PPMGlobals.BlGr.Y + this.Kugel_d_Decke) / 2);

		    this.Bb_v_Betrag = (float)Math.Sqrt ((double)(this.Bb_v.X * this.Bb_v.X +
													      this.Bb_v.Y * this.Bb_v.Y +
													      this.Bb_v.Z * this.Bb_v.Z));
		    this.Bb_v.X = this.Bb_v.X / this.Bb_v_Betrag;
		    this.Bb_v.Y = this.Bb_v.Y / this.Bb_v_Betrag;
		    this.Bb_v.Z = this.Bb_v.Z / this.Bb_v_Betrag;
		    this.Bb_v_Betrag = 1;
        }

        /// <summary>
        /// Records the effects of this step's contacts. A block or a ball hit flags all axes so
        /// Position drops old fractions. With Kv_impulsiv, rotation factors are exchanged: each hit
        /// ball gains this ball's factor, and this ball gains the last hit ball's earlier factor,
        /// each component clamped to plus or minus RfBasisbetrag. For factors 3 and 2 with limit 4,
        /// both become 4.
        /// </summary>
        private void Urteil (PPMKUGEL [] KgGetroffen)
        {
		    int kg_nr = 0;
		    zenraTra.BASIS_GLOBALS.PointF3D alt_Rf = new zenraTra.BASIS_GLOBALS.PointF3D () ;

		    if (this.Block)
            {
			    this.neue_Gradz.X = this.neue_Gradz.Y = this.neue_Gradz.Z = 1;
            }
            if (this.Kugel)
            {
			    this.neue_Gradz.X = this.neue_Gradz.Y = this.neue_Gradz.Z = 1;
			    while (KgGetroffen [kg_nr] != null)
			    {
				    // Flags on the other ball are read by that ball's next Position call.
				    KgGetroffen [kg_nr].neue_Gradz.X = 1;
				    KgGetroffen [kg_nr].neue_Gradz.Y = 1;
				    KgGetroffen [kg_nr].neue_Gradz.Z = 1;

				    if (this.PPMGlobals.Kv_impulsiv)
				    {
					    // Keeps the hit ball's factor from before the addition; after the loop
					    // only the last hit ball's value remains for this ball.
					    alt_Rf = KgGetroffen [kg_nr].Rotationsfaktor;
					    KgGetroffen [kg_nr].Rotationsfaktor.X += this.Rotationsfaktor.X;
					    if (KgGetroffen [kg_nr].Rotationsfaktor.X > KgGetroffen [kg_nr].RfBasisbetrag)
						    KgGetroffen [kg_nr].Rotationsfaktor.X = KgGetroffen [kg_nr].RfBasisbetrag;
					    else if (KgGetroffen [kg_nr].Rotationsfaktor.X < -KgGetroffen [kg_nr].RfBasisbetrag)
						    KgGetroffen [kg_nr].Rotationsfaktor.X = -KgGetroffen [kg_nr].RfBasisbetrag;

					    KgGetroffen [kg_nr].Rotationsfaktor.Y += this.Rotationsfaktor.Y;
					    if (KgGetroffen [kg_nr].Rotationsfaktor.Y > KgGetroffen [kg_nr].RfBasisbetrag)
						    KgGetroffen [kg_nr].Rotationsfaktor.Y = KgGetroffen [kg_nr].RfBasisbetrag;
					    else if (KgGetroffen [kg_nr].Rotationsfaktor.Y < -KgGetroffen [kg_nr].RfBasisbetrag)
						    KgGetroffen [kg_nr].Rotationsfaktor.Y = -KgGetroffen [kg_nr].RfBasisbetrag;

					    KgGetroffen [kg_nr].Rotationsfaktor.Z += this.Rotationsfaktor.Z;
					    if (KgGetroffen [kg_nr].Rotationsfaktor.Z > KgGetroffen [kg_nr].RfBasisbetrag)
						    KgGetroffen [kg_nr].Rotationsfaktor.Z = KgGetroffen [kg_nr].RfBasisbetrag;
					    else if (KgGetroffen [kg_nr].Rotationsfaktor.Z < -KgGetroffen [kg_nr].RfBasisbetrag)
						    KgGetroffen [kg_nr].Rotationsfaktor.Z = -KgGetroffen [kg_nr].RfBasisbetrag;
                    }
                    ++kg_nr;
                }

			    if (this.PPMGlobals.Kv_impulsiv)
			    {
				    this.Rotationsfaktor.X += alt_Rf.X;
				    if (this.Rotationsfaktor.X > this.RfBasisbetrag)
					    this.Rotationsfaktor.X = this.RfBasisbetrag;
				    else if (this.Rotationsfaktor.X < -this.RfBasisbetrag)
					    this.Rotationsfaktor.X = -this.RfBasisbetrag;
    
				    this.Rotationsfaktor.Y += alt_Rf.Y;
				    if (this.Rotationsfaktor.Y > this.RfBasisbetrag)
					    this.Rotationsfaktor.Y = this.RfBasisbetrag;
				    else if (this.Rotationsfaktor.Y < -this.RfBasisbetrag)
					    this.Rotationsfaktor.Y = -this.RfBasisbetrag;
    
				    this.Rotationsfaktor.Z += alt_Rf.Z;
				    if (this.Rotationsfaktor.Z > this.RfBasisbetrag)
					    this.Rotationsfaktor.Z = this.RfBasisbetrag;
				    else if (this.Rotationsfaktor.Z < -this.RfBasisbetrag)
					    this.Rotationsfaktor.Z = -this.RfBasisbetrag;
			    }

                // Links the pair only when no partner is remembered, so a contact lasting several
                // steps is handled once; Kugel_Test clears the link when they separate.
                if (this.KgZsst_vorher == null && kg_nr > 0)
                {
                    this.KgZsst_vorher = KgGetroffen [kg_nr - 1];
                    kg_nr = 0;
                    while (KgGetroffen [kg_nr] != null)
                    {
                        KgGetroffen [kg_nr++].KgZsst_vorher = this;
                    }
                }
            }
        }
    }
}
