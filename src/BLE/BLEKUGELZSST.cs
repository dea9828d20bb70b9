/*
 * Resolves collisions between a moving ball and the balls it has hit. Getroffen first walks the
 * ball along its velocity direction in whole-unit steps until KontrAbfr reports a touching, not
 * overlapping, contact, trimming the step R to that offset. It then runs Winkel against each ball
 * still in the null-terminated hit list. KontrAbfr rewrites that list in place and can clear the
 * shared previous-contact reference, so Winkel only sees balls in contact at the final position.
 * Winkel swaps the velocity components along the line of centres as a collision weighted by
 * diameters, and updates both balls.
 */
using System;
using zenraTra;

namespace BLE {
//Interaktion der Bälle, einschl. bewegungsaufgabe bei BaU

	[CLSCompliant (true)]
	public class BLEKUGELZSST{
		/// <summary>
		/// Gives access to the exception log used in Heranfuehren.
		/// </summary>
		BASIS_GLOBALS BGlobals;
		BLOCKER_GLOBALS BLEGlobals;
		public BLOCKER BLEbenen;

		public BLEKUGELZSST(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLOCKER BLE)
		{
			BGlobals = BasisGlobals;
			BLEGlobals = BLEbenenGlobals;
			BLEbenen = BLE;
		}

		/// <summary>
		/// Pos is the ball's corner position and R its intended step. After Heranfuehren, R holds
		/// the offset to the contact point, or the list is emptied so no Winkel call runs. Each
		/// Winkel call reads the Bb_v and Bb_v_Betrag left by the one before, so several hits are
		/// resolved one after another in list order.
		/// </summary>
		public void Getroffen(BLEKUGEL[] KgGetroffen, int KGr, ref BASIS_GLOBALS.Point3D Pos, ref BASIS_GLOBALS.Point3D R, ref BASIS_GLOBALS.PointF3D Bb_v, ref float Bb_v_Betrag, ref float KgZsImpulsiv, int KgZsElastisch, ref BLEKUGEL KgZsst_vorher)
		{
			int i=0;
			Heranfuehren(KgGetroffen, ref Pos, ref R, ref Bb_v, KGr,ref KgZsst_vorher);//Heranfuehrung an Kollisionsstelle
			BASIS_GLOBALS.Point3D PosNeu;
			PosNeu.X = Pos.X + R.X;
			PosNeu.Y = Pos.Y + R.Y;
			PosNeu.Z = Pos.Z + R.Z;
			while(KgGetroffen[i] != null){
				Winkel(KGr,PosNeu,ref Bb_v,ref Bb_v_Betrag,ref KgZsImpulsiv,KgZsElastisch, KgGetroffen[i]);//Bewegungsaufgabe an Kollisionsstelle
				i ++;
			}
		}
		//Heranfuehren an Kollisionsstelle
		private void Heranfuehren(BLEKUGEL[] KgGetroffen, ref BASIS_GLOBALS.Point3D Pos, ref BASIS_GLOBALS.Point3D R, ref BASIS_GLOBALS.PointF3D Rest, int KGr,ref BLEKUGEL KgZsst_vorher)
		{
			// Rest is the velocity and only sets the search direction; the search length comes
			// from R. The first probe is at offset zero, which is Pos itself.
			try{
				BASIS_GLOBALS.Point3D Zaehler2,ZWinkelZaehler;
				BASIS_GLOBALS.PointF3D RestZaehler = Rest;
				int ZaehlerZupdate=0,Zupdate=0;
				int Dommehr;
				bool KgZs_korrekt = false,Wegfuehren = false,Ball_in_Ball_ok_gemerkt = false;
				int Bbb=0;
				ZWinkelZaehler.X=ZWinkelZaehler.Y=ZWinkelZaehler.Z = 0;
				// A remembered contact partner switches KontrAbfr into moving-away mode, where
				// success means the ball has left that partner.
				if (KgZsst_vorher != null)Wegfuehren = true;
				//Erstellung der Zahler zur Kollisionsdetektion bei der Heranfuehrung
				if (RestZaehler.X < 0)RestZaehler.X = -RestZaehler.X;
				if (RestZaehler.Y < 0)RestZaehler.Y = -RestZaehler.Y;
				if (RestZaehler.Z < 0)RestZaehler.Z = -RestZaehler.Z;
				// Picks the axis with the largest absolute velocity component, with ties going to
				// Z and then Y, and takes the step count along that axis from R. Example: Rest
				// (3,-1,0.5) gives axis X (Dommehr 1) and Zupdate = R.X.
				if ((RestZaehler.Y >= RestZaehler.X)) {
					if (RestZaehler.Z >= RestZaehler.Y) {
						Zupdate = R.Z;
						Dommehr = 3;
					} else {
						Zupdate = R.Y;
						Dommehr = 2;
					}
				} else {
					if (RestZaehler.Z >= RestZaehler.X) {
						Zupdate = R.Z;
						Dommehr = 3;
					} else {
						Zupdate = R.X;
						Dommehr = 1;
					}
				}
				do { //Kollisionsdetektion
					Zaehler2.X = Pos.X + ZWinkelZaehler.X;
					Zaehler2.Y = Pos.Y + ZWinkelZaehler.Y;
					Zaehler2.Z = Pos.Z + ZWinkelZaehler.Z;
					KontrAbfr(KgGetroffen, Zaehler2, KGr, ref KgZs_korrekt, ref Bbb, Wegfuehren,ref KgZsst_vorher);
					if (KgZs_korrekt == true) {
						break;
					}
					// A deep overlap (gap of 4 or more) at the probed point reverses the search
					// direction once and restarts the counter, so the ball backs out instead of
					// moving further in.
					if (Bbb < 0 && Ball_in_Ball_ok_gemerkt == false) {
						Zupdate = -Zupdate;
						Ball_in_Ball_ok_gemerkt = true;
						ZaehlerZupdate = 0;
					}
					if (Zupdate >= 0) {
						ZaehlerZupdate++;
					} else if (Zupdate < 0) {
						ZaehlerZupdate--;
					}
					// The dominant axis takes the counter value and the other axes follow by the
					// velocity ratio, truncated toward zero. With Rest (3,-1,0.5) and counter 3:
					// X=3, Y=(int)(-1)=-1, Z=(int)(0.5)=0.
					switch (Dommehr) {//Zaehlmechanismus Aufgeteilt nach R.X R.Y R.Z
					case 1:
						ZWinkelZaehler.X = ZaehlerZupdate;
						ZWinkelZaehler.Y = (int)(ZWinkelZaehler.X * Rest.Y / Rest.X);
						ZWinkelZaehler.Z = (int)(ZWinkelZaehler.X * Rest.Z / Rest.X);
						break;
					case 2:
						ZWinkelZaehler.Y = ZaehlerZupdate;
						ZWinkelZaehler.X = (int)(ZWinkelZaehler.Y *Rest.X / Rest.Y);
						ZWinkelZaehler.Z = (int)(ZWinkelZaehler.Y *Rest.Z / Rest.Y);
						break;
					case 3:
						ZWinkelZaehler.Z = ZaehlerZupdate;
						ZWinkelZaehler.X = (int)(ZWinkelZaehler.Z *Rest.X / Rest.Z);
						ZWinkelZaehler.Y = (int)(ZWinkelZaehler.Z *Rest.Y / Rest.Z);
						break;
					}
				} while (Math.Abs(ZaehlerZupdate) <= Math.Abs(Zupdate));
				// If no contact is found within the step, clearing the first entry ends the list,
				// and Getroffen then calls Winkel for no ball.
				if (KgZs_korrekt) {
					R.X = ZWinkelZaehler.X;
					R.Y = ZWinkelZaehler.Y;
					R.Z = ZWinkelZaehler.Z;
				} else {
					KgGetroffen[0] = null;
				}
			}catch(Exception d)	{
				// Any exception in the search is logged here rather than passed to Getroffen.
				BGlobals.BPrj.Ausnahmeprotokollierung(d,true);
			}
		}

		//Auswahl an Kollisionskandidaten und Kollisionsdetektion für Heranfuehrung und Bewegungsaufgabe
		private void KontrAbfr(BLEKUGEL[] KgGetroffen, BASIS_GLOBALS.Point3D PosNeu, int KGr, ref bool KgZs_korrekt, ref int Ball_in_Ball, bool Wegfuehren, ref BLEKUGEL KgZsst_vorher)
		{
			// Positions are corners: a ball spans its diameter upward from Pos in X and Y and
			// downward in Z. Balls whose boxes miss the probe are skipped. The others are graded
			// by the gap between centre distance and radius sum: -1 apart, 0 touching (gap in
			// (-2,0]), 1 overlapping (gap at most -2). The deepest grade is kept in
			// KgZsst_korrekt.
			int i = 0, ii = 0;
			int KgZsst_korrekt, cKg;
			BASIS_GLOBALS.PointF3D MittelpunktKgNeu, MittelpunktKgRef, MittMittRef;
			float DBetragMittelpunktKgNeu, DBetragMittelpunktKgRef, DBetragMittMittRef, DBetragRadien;
			BLEKUGEL[] KgGetroffenNeu = new BLEKUGEL[12];
			KgZsst_korrekt = -1;    //Initialisierug auf rot
			KgZs_korrekt = false;
			Ball_in_Ball = 0;
			do { //Schleife über alle Kugeln (i)
				if (PosNeu.Z - KGr > KgGetroffen[i].Pos.Z || PosNeu.Z < KgGetroffen[i].Pos.Z - KgGetroffen[i].Kugel_d_Decke ||
				    PosNeu.Y + KGr < KgGetroffen[i].Pos.Y || PosNeu.Y > KgGetroffen[i].Pos.Y + KgGetroffen[i].Kugel_d_Decke ||
				    PosNeu.X + KGr < KgGetroffen[i].Pos.X || PosNeu.X > KgGetroffen[i].Pos.X + KgGetroffen[i].Kugel_d_Decke) {
					// A remembered partner that is no longer even nearby is forgotten, and through
					// the ref parameter the caller forgets it too.
					if (KgGetroffen[i] == KgZsst_vorher) {
						KgZsst_vorher = null;
					}
				} else //Auswahl der Kandidaten

				{
					// Example: KGr 20 and a reference diameter 30 give radii 10 and 15, summing to
					// 25. A centre distance of 24 gives gap -1 (touching); a distance of 20 gives
					// gap -5, so Ball_in_Ball becomes -5.
					DBetragMittelpunktKgNeu = (float)KGr / 2;
					DBetragMittelpunktKgRef = (float)KgGetroffen[i].Kugel_d_Decke / 2;
					DBetragRadien = DBetragMittelpunktKgNeu + DBetragMittelpunktKgRef;
					MittelpunktKgNeu.X = PosNeu.X + DBetragMittelpunktKgNeu;
					MittelpunktKgNeu.Y = PosNeu.Y + DBetragMittelpunktKgNeu;
					MittelpunktKgNeu.Z = PosNeu.Z - DBetragMittelpunktKgNeu;
					MittelpunktKgRef.X = KgGetroffen[i].Pos.X + DBetragMittelpunktKgRef;
					MittelpunktKgRef.Y = KgGetroffen[i].Pos.Y + DBetragMittelpunktKgRef;
					MittelpunktKgRef.Z = KgGetroffen[i].Pos.Z - DBetragMittelpunktKgRef;

					MittMittRef.X = MittelpunktKgRef.X - MittelpunktKgNeu.X;
					MittMittRef.Y = MittelpunktKgRef.Y - MittelpunktKgNeu.Y;
					MittMittRef.Z = MittelpunktKgRef.Z - MittelpunktKgNeu.Z;
					DBetragMittMittRef = (float)Math.Sqrt(MittMittRef.X*MittMittRef.X + MittMittRef.Y*MittMittRef.Y + MittMittRef.Z*MittMittRef.Z);

					cKg = -1;
					if (DBetragMittMittRef - DBetragRadien <= 0 && DBetragMittMittRef - DBetragRadien > -2) {

						cKg = 0;
					} else if (DBetragMittMittRef - DBetragRadien <= -4) {
						Ball_in_Ball = (int)(DBetragMittMittRef - DBetragRadien);
						cKg = 1;
					} else if (DBetragMittMittRef - DBetragRadien <= -2) {
						cKg = 1;
					}
					// Touching or overlapping balls become candidates, except the remembered
					// partner, which is dropped once it grades as apart.
					if (KgGetroffen[i] != KgZsst_vorher && cKg >= 0) {
						KgGetroffenNeu[ii] = KgGetroffen[i];
						ii++;
					}
					if (KgGetroffen[i] == KgZsst_vorher && cKg < 0) {
						KgZsst_vorher = null;
					}
					if (cKg > KgZsst_korrekt) KgZsst_korrekt = cKg;
				}
				i++;
			} while (KgGetroffen[i] != null);
			// Because | binds tighter than &&, this reads (graded near, or moving away) and no
			// partner remembered. The candidates then replace the list in place, null-terminated.
			if (KgZsst_korrekt >= 0 | Wegfuehren && KgZsst_vorher == null) {
				KgGetroffenNeu[ii] = null;
				KgGetroffen[ii] = null; //neue Kandidatenliste anschreiben
				ii = 0;
				while (KgGetroffenNeu[ii] != null) {
					KgGetroffen[ii] = KgGetroffenNeu[ii];
					ii++;
				}
			}
			// Contact is reported when the deepest grade is a touch, or in moving-away mode once
			// the partner is gone.
			if (KgZsst_korrekt == 0 | Wegfuehren && KgZsst_vorher == null) {
				KgZs_korrekt = true;
			}
		}

		//Bewegungsaufgabe bei BaU; Zu Kollisionszeitpunkt wird Flughoehe circa stimmen.
		private void Winkel(int KGr, BASIS_GLOBALS.Point3D PosNeu, ref BASIS_GLOBALS.PointF3D Bb_v, ref float Bb_v_Betrag, ref float KgZsImpulsiv, int KgZsElastisch, BLEKUGEL KgRef)
		{
			// Builds an orthonormal frame at the contact: OrthMittRef2 is the unit normal from
			// this ball's centre to KgRef's, OrthMittRef1 is a tangent, and OrthMittRef3 is their
			// cross product. Here the centres use integer half diameters.
			float x2y2z2,aa;
			int KgBtest, KgRtest;
			BASIS_GLOBALS.PointF3D MittelpunktKgNeu, MittelpunktKgRef, MittMittRef, OrthMittRef1, OrthMittRef2, OrthMittRef3;
			BASIS_GLOBALS.PointF3D b = Bb_v;
			BASIS_GLOBALS.PointF3D k = KgRef.Bb_v;
			KgBtest = KGr / 2;
			KgRtest = KgRef.Kugel_d_Decke / 2;
			MittelpunktKgNeu.X = PosNeu.X + (float)KgBtest;
			MittelpunktKgNeu.Y = PosNeu.Y + (float)KgBtest;
			MittelpunktKgNeu.Z = PosNeu.Z - (float)KgBtest;
			MittelpunktKgRef.X = KgRef.Pos.X + (float)KgRtest;
			MittelpunktKgRef.Y = KgRef.Pos.Y + (float)KgRtest;
			MittelpunktKgRef.Z = KgRef.Pos.Z - (float)KgRtest;
			MittMittRef.X = MittelpunktKgRef.X - MittelpunktKgNeu.X;
			MittMittRef.Y = MittelpunktKgRef.Y - MittelpunktKgNeu.Y;
			MittMittRef.Z = MittelpunktKgRef.Z - MittelpunktKgNeu.Z;
			x2y2z2 = (float)Math.Sqrt(MittMittRef.X*MittMittRef.X + MittMittRef.Y*MittMittRef.Y + MittMittRef.Z*MittMittRef.Z);
			// Coincident centres fall back to the direction (1,1,1), left unnormalised because the
			// length is set to 1.
			if (x2y2z2 == 0) {
				MittMittRef.X = MittMittRef.Y = MittMittRef.Z = 1;
				x2y2z2 = 1;
			}
			OrthMittRef2.X = MittMittRef.X / x2y2z2;
			OrthMittRef2.Y = MittMittRef.Y / x2y2z2;
			OrthMittRef2.Z = MittMittRef.Z / x2y2z2;
			// The tangent is horizontal, (n.Y,-n.X,0) scaled to unit length; a vertical normal
			// (0,0,±1) instead gives (0,±1,0).
			if (OrthMittRef2.X != 0 || OrthMittRef2.Y != 0) {
				float OrthBetrag = (float)Math.Sqrt(OrthMittRef2.X * OrthMittRef2.X + OrthMittRef2.Y * OrthMittRef2.Y);
				OrthMittRef1.X = OrthMittRef2.Y / OrthBetrag;
				OrthMittRef1.Y = -OrthMittRef2.X / OrthBetrag;
				OrthMittRef1.Z = 0;
			} else {
				OrthMittRef1.X = OrthMittRef2.X;
				OrthMittRef1.Y = OrthMittRef2.Z;
				OrthMittRef1.Z = -OrthMittRef2.Y;
			}
			OrthMittRef3.X = OrthMittRef2.Y * OrthMittRef1.Z - OrthMittRef2.Z * OrthMittRef1.Y;
			OrthMittRef3.Y = OrthMittRef2.Z * OrthMittRef1.X - OrthMittRef2.X * OrthMittRef1.Z;
			OrthMittRef3.Z = OrthMittRef2.X * OrthMittRef1.Y - OrthMittRef2.Y * OrthMittRef1.X;
			float B2_autom,K2_autom;
			float v2x2y2z2b;
			float v2x2y2z2k;
			float v2yb;
			float v2yk;
			float v2zb;
			float v2zk;

			// The velocities of both balls are split into one normal and two tangential
			// components.
			v2x2y2z2b = (float)(b.X * OrthMittRef2.X + b.Y * OrthMittRef2.Y + b.Z * OrthMittRef2.Z);
			v2x2y2z2k = (float)(k.X * OrthMittRef2.X + k.Y * OrthMittRef2.Y + k.Z * OrthMittRef2.Z);
			v2yb   = (float)(b.X * OrthMittRef1.X + b.Y * OrthMittRef1.Y + b.Z * OrthMittRef1.Z);
			v2yk   = (float)(k.X * OrthMittRef1.X + k.Y * OrthMittRef1.Y + k.Z * OrthMittRef1.Z);
			v2zb   = (float)(b.X * OrthMittRef3.X + b.Y * OrthMittRef3.Y + b.Z * OrthMittRef3.Z);
			v2zk   = (float)(k.X * OrthMittRef3.X + k.Y * OrthMittRef3.Y + k.Z * OrthMittRef3.Z);

			// aa acts as the restitution; with 1 the normal exchange below is elastic.
			aa = 1f;

			// Only the normal components change, by a one-dimensional collision with diameters
			// standing in for masses. Example: diameters 20 and 20 with normal speeds 5 and 0 give
			// B2_autom 0 and K2_autom 5, so the balls swap.
			B2_autom = ((1f + aa) * KgRef.Kugel_d_Decke * v2x2y2z2k + v2x2y2z2b * (KGr - aa * KgRef.Kugel_d_Decke)) / (KGr + KgRef.Kugel_d_Decke);
			K2_autom = ((1f + aa) * KGr * v2x2y2z2b - v2x2y2z2k * (KGr - aa * KgRef.Kugel_d_Decke)) / (KGr + KgRef.Kugel_d_Decke);

			// The tangential components are kept and the vectors reassembled; KgRef is updated
			// through its reference.
			Bb_v.X = B2_autom * OrthMittRef2.X + v2yb * OrthMittRef1.X + v2zb * OrthMittRef3.X;
			Bb_v.Y = B2_autom * OrthMittRef2.Y + v2yb * OrthMittRef1.Y + v2zb * OrthMittRef3.Y;
			Bb_v.Z = B2_autom * OrthMittRef2.Z + v2yb * OrthMittRef1.Z + v2zb * OrthMittRef3.Z;
			KgRef.Bb_v.X = K2_autom * OrthMittRef2.X + v2yk * OrthMittRef1.X + v2zk * OrthMittRef3.X;
			KgRef.Bb_v.Y = K2_autom * OrthMittRef2.Y + v2yk * OrthMittRef1.Y + v2zk * OrthMittRef3.Y;
			KgRef.Bb_v.Z = K2_autom * OrthMittRef2.Z + v2yk * OrthMittRef1.Z + v2zk * OrthMittRef3.Z;
			float Bb_v_Betrag_old_Sqrt = (float)Math.Sqrt(Bb_v.X * Bb_v.X + Bb_v.Y * Bb_v.Y + Bb_v.Z * Bb_v.Z);
			// KgZsImpulsiv is the new speed over the old one, clamped to [0.8,1.2]; for example 6
			// over 4 gives 1.5, which is stored as 1.2. The stored speed must be replaced only
			// after this ratio is taken.
			KgZsImpulsiv = Math.Min(Bb_v_Betrag_old_Sqrt / Bb_v_Betrag, 1.2f);
			KgZsImpulsiv = Math.Max(KgZsImpulsiv, 0.8f);
			Bb_v_Betrag = Bb_v_Betrag_old_Sqrt;
			float KgRef_Bb_v_Betrag_old_Sqrt = (float)Math.Sqrt(KgRef.Bb_v.X * KgRef.Bb_v.X + KgRef.Bb_v.Y * KgRef.Bb_v.Y + KgRef.Bb_v.Z * KgRef.Bb_v.Z);
			// The same ratio and clamp are applied to KgRef with its own stored speed.
			KgRef.KgZsImpulsiv = Math.Min(KgRef_Bb_v_Betrag_old_Sqrt / KgRef.Bb_v_Betrag, 1.2f);
			KgRef.KgZsImpulsiv = Math.Max(KgRef.KgZsImpulsiv, 0.8f);
			KgRef.Bb_v_Betrag = KgRef_Bb_v_Betrag_old_Sqrt;
		}
	
	}
}
