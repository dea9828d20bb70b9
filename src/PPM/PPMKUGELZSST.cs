// Zusammenstösse zwischen mehreren Kugeln
using System;
using zenraTra;

namespace PPM
{
    /// <summary>
    /// Handles a moving ball's collision with one or more other balls: Getroffen first shortens the
    /// step to the point of contact, then applies an elastic bounce for each ball hit.
    /// </summary>
    [CLSCompliant(true)]
    public class PPMKUGELZSST
    {
        private BASIS_GLOBALS BGlobals;			// globale Variablen
        private PPMOBILE_GLOBALS PPMGlobals;	// für das Spiel PPMobile
        public PPMOBILE PPMobile;

        public PPMKUGELZSST(BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMOBILE PPM)
        {
            BGlobals = BasisGlobals;
            PPMGlobals = PPMobileGlobals;
            PPMobile = PPM;
        }

        /// <summary>
        /// KgGetroffen is a null-terminated list of candidate balls. Pos is the moving ball's
        /// position, R its intended step and KGr its diameter. Velocity, speed and impulse factor
        /// are updated for this ball and for each partner, and KgZsst_vorher, the previous
        /// collision partner, may be cleared.
        /// </summary>
        public void Getroffen(PPMKUGEL[] KgGetroffen, int KGr, ref BASIS_GLOBALS.Point3D Pos, ref BASIS_GLOBALS.Point3D R, ref BASIS_GLOBALS.PointF3D Bb_v, ref float Bb_v_Betrag, ref float KgZsImpulsiv, int KgZsElastisch, ref PPMKUGEL KgZsst_vorher)
        // Zusammenstoss von Kugel(n) mit anderen Kugel(n)
        {
            int NrGetroffen;

            // Heranfuehren may shorten R to the step at which contact occurs and may filter
            // KgGetroffen. When no contact is found it sets KgGetroffen[0] to null, and the loop
            // below then runs zero times.
            Heranfuehren(KgGetroffen, ref Pos, ref R, ref Bb_v, KGr, ref KgZsst_vorher);
            BASIS_GLOBALS.Point3D PosNeu;
            // Velocities are computed at the contact position, not at the old position.
            PosNeu.X = Pos.X + R.X;
            PosNeu.Y = Pos.Y + R.Y;
            PosNeu.Z = Pos.Z + R.Z;

            for (NrGetroffen = 0; KgGetroffen[NrGetroffen] != null; NrGetroffen++)
            {
                // Each partner is handled in turn, using the velocity left by the partner before
                // it.
                Winkel(KGr, PosNeu, ref Bb_v, ref Bb_v_Betrag, ref KgZsImpulsiv, KgZsElastisch, KgGetroffen[NrGetroffen]);
            }
        }

        /// <summary>
        /// Moves from Pos along R one unit at a time on the dominant axis of the velocity Rest,
        /// testing each position with KontrAbfr until contact is confirmed.
        /// </summary>
        private void Heranfuehren(PPMKUGEL[] KgGetroffen, ref BASIS_GLOBALS.Point3D Pos, ref BASIS_GLOBALS.Point3D R, ref BASIS_GLOBALS.PointF3D Rest, int KGr, ref PPMKUGEL KgZsst_vorher)
        {
            try
            {
                // Kugel und Element-Kugel möglichst bis zum Zusammenstoss heranführen
                BASIS_GLOBALS.Point3D PosNeu, Ri = default(BASIS_GLOBALS.Point3D);
                // Ra only chooses the axis; Rest keeps its signs for scaling the other components.
                BASIS_GLOBALS.PointF3D Ra = Rest;
                int b = 0, c = 0, d;
                bool KgZs_korrekt = false, diesmal = false;
                bool Ballzustossvorher = false;
                int Ball_in_Ball = 0;
                Ri.X = Ri.Y = Ri.Z = 0;

                // max. Zusammenstoss-Vermeidung nur für die Kugel, die den letzten Zusammenstoss hatte
                if (KgZsst_vorher != null)
                {
                    // A remembered partner turns on move-away mode, passed to KontrAbfr as
                    // Wegfuehren.
                    Ballzustossvorher = true;
                }

                // absolute Beträge
                if (Ra.X < 0) Ra.X = -Ra.X;
                if (Ra.Y < 0) Ra.Y = -Ra.Y;
                if (Ra.Z < 0) Ra.Z = -Ra.Z;

                // Schritt-Orientierung
                if (Ra.Y >= Ra.X)
                {
                    // The axis with the largest speed component is stepped; ties prefer Z, then Y.
                    // c is the signed number of steps, taken from R on that axis, and d names the
                    // axis: 1 for X, 2 for Y, 3 for Z.
                    if (Ra.Z >= Ra.Y)
                    {	// Schritte entlang der Z-Achse
                        c = R.Z;
                        d = 3;
                    }
                    else
                    {	// Schritte entlang der Y-Achse
                        c = R.Y;
                        d = 2;
                    }
                }
                else
                {
                    if (Ra.Z >= Ra.X)
                    {	// Schritte entlang der Z-Achse
                        c = R.Z;
                        d = 3;
                    }
                    else
                    {	// Schritte entlang der X-Achse
                        c = R.X;
                        d = 1;
                    }
                }

                // Schritte
                do
                {
                    // The first pass tests the current position, with Ri at zero; each later pass
                    // tests the next step.
                    PosNeu.X = Pos.X + Ri.X;
                    PosNeu.Y = Pos.Y + Ri.Y;
                    PosNeu.Z = Pos.Z + Ri.Z;
                    KontrAbfr(KgGetroffen, PosNeu, KGr, ref KgZs_korrekt, ref Ball_in_Ball, Ballzustossvorher, ref KgZsst_vorher);

                    // positives Ergebnis der Kontrollabfrage
                    if (KgZs_korrekt) break;

                    // keine Ball-in-Ball-Einlagerung zugelassen
                    if (Ball_in_Ball < 0 && !diesmal)
                    {
                        // The first time a ball-in-ball overlap is reported, the direction is
                        // reversed once and stepping restarts from 0, so the ball is backed out
                        // instead of pushed deeper.
                        c = -c;
                        diesmal = true;
                        b = 0;
                    }

                    // b moves one unit in the direction of c's sign.
                    if (c >= 0)
                        b++;
                    else
                        b--;
                    // The other components are scaled from Rest and truncated. Example: Rest (2,
                    // 6, 1) and R (1, 3, 0) step Y with c = 3; b = 1 gives (0, 1, 0), b = 2 gives
                    // (0, 2, 0) and b = 3 gives (1, 3, 0).
                    switch (d)
                    {
                        case 1:
                            Ri.X = b;
                            Ri.Y = (int)(Ri.X * Rest.Y / Rest.X);
                            Ri.Z = (int)(Ri.X * Rest.Z / Rest.X);
                            break;

                        case 2:
                            Ri.Y = b;
                            Ri.X = (int)(Ri.Y * Rest.X / Rest.Y);
                            Ri.Z = (int)(Ri.Y * Rest.Z / Rest.Y);
                            break;

                        case 3:
                            Ri.Z = b;
                            Ri.X = (int)(Ri.Z * Rest.X / Rest.Z);
                            Ri.Y = (int)(Ri.Z * Rest.Y / Rest.Z);
                            break;
                    }

                } while (Math.Abs(b) <= Math.Abs(c));

                // Positions b = 0..|c| are tested; with c = 0 only the current one is tested. On
                // success R becomes the offset that reached contact.
                if (KgZs_korrekt)
                {	// gerechneten Radius für die Fortsetzung der Routine beachten
                    R.X = Ri.X;
                    R.Y = Ri.Y;
                    R.Z = Ri.Z;
                }
                else
                { // keine korrekte Kollision (technischer Zusammenstoss) - letzter Ball muss aber wieder frei
                    // An emptied list makes Getroffen apply no bounce for this step.
                    KgGetroffen[0] = null;	// Fehler-Kennung
                }
            }
            catch (Exception e)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /// <summary>
        /// Tests position PosNeu against every ball in KgGetroffen. KgGetroffen[0] must be
        /// non-null, because the do-while reads it before any null check. The method sets
        /// KgZs_korrekt and Ball_in_Ball (the negative overlap depth, or 0), may clear
        /// KgZsst_vorher and may rewrite KgGetroffen.
        /// </summary>
        private void KontrAbfr(PPMKUGEL[] KgGetroffen, BASIS_GLOBALS.Point3D PosNeu, int KGr, ref bool KgZs_korrekt, ref int Ball_in_Ball, bool Wegfuehren, ref PPMKUGEL KgZsst_vorher)
        // Zusammenstoss der Kugel(n) kontrollieren
        {
            int i = 0, n = 0;
            int c, cKg;
            BASIS_GLOBALS.PointF3D PosHKNeu, PosKg, AbstandHK;
            float KgR, KgRg, KgZs, AbstandHK_Betrag;
            // Collects the balls that touch or overlap; its size is bounded by PPMKGGETROFFENMAX.
            PPMKUGEL[] KgGetroffen_neu = new PPMKUGEL[PPMGlobals.PPMKGGETROFFENMAX];

            // c holds the deepest contact class seen: -1 for none, 0 for touching, 1 for
            // overlapping.
            c = -1;
            KgZs_korrekt = false;
            Ball_in_Ball = 0;

            do
            {	// Positionskreuzungen entlang den Raumrichtungen
                // A box test comes first. Pos is the corner with the smallest X and Y and the
                // largest Z, so a ball spans [X, X + diameter], [Y, Y + diameter] and [Z -
                // diameter, Z]. Separated boxes mean no contact and release the previous partner.
                if ((PosNeu.Z - KGr) > KgGetroffen[i].Pos.Z
                    || PosNeu.Z < (KgGetroffen[i].Pos.Z - KgGetroffen[i].Kugel_d_Decke)
                    || (PosNeu.Y + KGr) < (KgGetroffen[i].Pos.Y)
                    || PosNeu.Y > (KgGetroffen[i].Pos.Y + KgGetroffen[i].Kugel_d_Decke)
                    || (PosNeu.X + KGr) < (KgGetroffen[i].Pos.X)
                    || PosNeu.X > (KgGetroffen[i].Pos.X + KgGetroffen[i].Kugel_d_Decke))
                {	// Kugeln gehen wahrscheinlich nicht bereits ineinander (oft wird in der zweiten Schleife noch bestätigt)
                    if (KgGetroffen[i] == KgZsst_vorher) KgZsst_vorher = null;
                }
                else
                {	// mögliche Kollision
                    // A centre is the corner plus the radius in X and Y and minus the radius in Z.
                    KgR = KGr / 2.0f;
                    KgRg = KgGetroffen[i].Kugel_d_Decke / 2.0f;
                    KgZs = KgR + KgRg;
                    PosHKNeu.X = PosNeu.X + KgR;
                    PosHKNeu.Y = PosNeu.Y + KgR;
                    PosHKNeu.Z = PosNeu.Z - KgR;
                    PosKg.X = KgGetroffen[i].Pos.X + KgRg;
                    PosKg.Y = KgGetroffen[i].Pos.Y + KgRg;
                    PosKg.Z = KgGetroffen[i].Pos.Z - KgRg;

                    AbstandHK.X = PosKg.X - PosHKNeu.X;
                    AbstandHK.Y = PosKg.Y - PosHKNeu.Y;
                    AbstandHK.Z = PosKg.Z - PosHKNeu.Z;
                    AbstandHK_Betrag = (float)Math.Sqrt(AbstandHK.X * AbstandHK.X + AbstandHK.Y * AbstandHK.Y + AbstandHK.Z * AbstandHK.Z); // Betrag

                    cKg = -1;
                    // The gap is the centre distance minus the sum of the radii. Example:
                    // diameters 20 and 20 give a sum of 20. Distance 21 gives a gap of 1, no
                    // contact (-1); distance 19 gives -1, touching (0); distance 17 gives -3,
                    // overlapping (1); distance 15 gives -5, overlapping with Ball_in_Ball = -5.
                    if ((AbstandHK_Betrag - KgZs) <= 0 && (AbstandHK_Betrag - KgZs) > -2) // wieder einzurasten
                        cKg = 0;
                    else if ((AbstandHK_Betrag - KgZs) <= -4)
                    {	// Ball-in-Ball
                        Ball_in_Ball = (int)(AbstandHK_Betrag - KgZs);
                        cKg = 1;
                    }
                    else if ((AbstandHK_Betrag - KgZs) <= -2) // immer noch Irrweg
                        cKg = 1;
                    // The previous partner is never collected; it is forgotten once it no longer
                    // has contact.
                    if (KgGetroffen[i] != KgZsst_vorher && cKg >= 0)
                    {	// schwache Kennungen notwendig
                        KgGetroffen_neu[n] = KgGetroffen[i];
                        n++;
                    }
                    if (KgGetroffen[i] == KgZsst_vorher && cKg < 0)
                        KgZsst_vorher = null;
                    if (cKg > c) c = cKg;
                }
                i++;
            } while (KgGetroffen[i] != null);

            // KgGetroffen is replaced by the collected balls only when a ball is in contact or
            // move-away mode is on, and the previous partner has separated. Both lists are
            // terminated with null at n before the copy.
            if ((c >= 0 | Wegfuehren == true) && KgZsst_vorher == null)
            {	// Rückgabe zulässiger Kugeln
                KgGetroffen_neu[n] = KgGetroffen[n] = null;
                n = 0;
                while (KgGetroffen_neu[n] != null)
                {
                    KgGetroffen[n] = KgGetroffen_neu[n];
                    n++;
                }
            }

            // Contact is confirmed when the deepest class is touching and not overlapping, or when
            // move-away mode is on; in both cases the previous partner must already be released.
            if ((c == 0 | Wegfuehren == true) && KgZsst_vorher == null)
                KgZs_korrekt = true;
        }

        /// <summary>
        /// Applies a collision along the line of centres between the moving ball and KgRef, with
        /// diameters D and d used as masses and Stosszahl as the restitution coefficient. Only the
        /// normal components change and the tangential ones are kept. Both balls' velocities,
        /// speeds and impulse factors are updated.
        /// </summary>
        private void Winkel(int KGr, BASIS_GLOBALS.Point3D PosNeu, ref BASIS_GLOBALS.PointF3D Bb_v, ref float Bb_v_Betrag, ref float KgZsImpulsiv, int KgZsElastisch, PPMKUGEL KgRef)
        // Ablenkungswinkel bei Zusammenstoss ermitteln
        {
            float AbstandHK_Betrag, v_koll, w_koll, Stosszahl;
            int KgR, KgRg, d, D;
            BASIS_GLOBALS.PointF3D PosHKNeu, PosKg, AbstandHK, e_Zentral, Bb_v_neu, Bbg_v_neu = new BASIS_GLOBALS.PointF3D();
            // Copies taken before the update, so both new velocities are computed from the values
            // before the collision.
            BASIS_GLOBALS.PointF3D Bb_v_noKoll = Bb_v;
            BASIS_GLOBALS.PointF3D Bbg_v_noKoll = KgRef.Bb_v;
            double v_koll2, v_koll1;

            // allg. Wirkungslinie
            KgR = KGr / 2;
            KgRg = KgRef.Kugel_d_Decke / 2;
            PosHKNeu.X = PosNeu.X + (float)KgR;
            PosHKNeu.Y = PosNeu.Y + (float)KgR;
            PosHKNeu.Z = PosNeu.Z - (float)KgR;
            PosKg.X = KgRef.Pos.X + (float)KgRg;
            PosKg.Y = KgRef.Pos.Y + (float)KgRg;
            PosKg.Z = KgRef.Pos.Z - (float)KgRg;

            AbstandHK.X = PosKg.X - PosHKNeu.X;
            AbstandHK.Y = PosKg.Y - PosHKNeu.Y;
            AbstandHK.Z = PosKg.Z - PosHKNeu.Z;
            AbstandHK_Betrag = (float)Math.Sqrt(AbstandHK.X * AbstandHK.X + AbstandHK.Y * AbstandHK.Y + AbstandHK.Z * AbstandHK.Z); // Betrag
            // Coincident centres would cause a division by zero, so a fixed direction is used
            // instead.
            if (AbstandHK_Betrag == 0)
            {
                AbstandHK.X = 1;
                AbstandHK.Y = 1;
                AbstandHK.Z = 1;
                AbstandHK_Betrag = 1;
            }
            // Einheitsvektoren der Komponenten
            e_Zentral.X = AbstandHK.X / AbstandHK_Betrag;
            e_Zentral.Y = AbstandHK.Y / AbstandHK_Betrag;
            e_Zentral.Z = AbstandHK.Z / AbstandHK_Betrag;

            // Kollisionseinheiten
            v_koll = Bb_v_noKoll.X * e_Zentral.X + Bb_v_noKoll.Y * e_Zentral.Y + Bb_v_noKoll.Z * e_Zentral.Z;
            w_koll = Bbg_v_noKoll.X * e_Zentral.X + Bbg_v_noKoll.Y * e_Zentral.Y + Bbg_v_noKoll.Z * e_Zentral.Z;

            //// Neue Geschwindigkeiten nach einer Kugel-Kugel-Kollision

            D = KGr;
            d = KgRef.Kugel_d_Decke;
            Stosszahl = 1;		// vollelastischer Stoss
            // With equal diameters and Stosszahl 1 the normal components swap: D = d = 20, v_koll
            // = 5 and w_koll = -3 give v_koll1 = -3 and v_koll2 = 5. A ball with the larger
            // diameter keeps more of its own normal speed.
            v_koll1 = ((1 + Stosszahl) * d * w_koll + v_koll * (D - Stosszahl * d)) / (D + d);
            v_koll2 = ((1 + Stosszahl) * D * v_koll - w_koll * (D - Stosszahl * d)) / (D + d);

            // The new velocity is the new normal part plus the unchanged tangential part, which is
            // the old velocity minus its old normal part.
            Bb_v.X = (float)v_koll1 * e_Zentral.X + (Bb_v_noKoll.X - v_koll * e_Zentral.X);
            Bb_v.Y = (float)v_koll1 * e_Zentral.Y + (Bb_v_noKoll.Y - v_koll * e_Zentral.Y);
            Bb_v.Z = (float)v_koll1 * e_Zentral.Z + (Bb_v_noKoll.Z - v_koll * e_Zentral.Z);
            KgRef.Bb_v.X = (float)v_koll2 * e_Zentral.X + (Bbg_v_noKoll.X - w_koll * e_Zentral.X);
            KgRef.Bb_v.Y = (float)v_koll2 * e_Zentral.Y + (Bbg_v_noKoll.Y - w_koll * e_Zentral.Y);
            KgRef.Bb_v.Z = (float)v_koll2 * e_Zentral.Z + (Bbg_v_noKoll.Z - w_koll * e_Zentral.Z);

            // neue Beträge der Kugelgeschwindigkeit
            Bb_v_neu.X = (float)Math.Sqrt(Bb_v.X * Bb_v.X + Bb_v.Y * Bb_v.Y + Bb_v.Z * Bb_v.Z);
            // KgZsImpulsiv is the ratio of new speed to old speed, capped at 3; a change from
            // speed 4 to speed 6 gives 1.5.
            KgZsImpulsiv = (float)Math.Min((Bb_v_neu.X / Bb_v_Betrag), 3); // max. Wert 3 wegen (kurz nacheinander erfolgenden) Impulsen
            Bb_v_Betrag = Bb_v_neu.X;

            Bbg_v_neu.X = (float)Math.Sqrt(KgRef.Bb_v.X * KgRef.Bb_v.X + KgRef.Bb_v.Y * KgRef.Bb_v.Y + KgRef.Bb_v.Z * KgRef.Bb_v.Z);
            // The same ratio for the partner, stored on the partner's own object.
            KgRef.KgZsImpulsiv = Math.Min((Bbg_v_neu.X / KgRef.Bb_v_Betrag), 3); // max. Wert 3 wegen (kurz nacheinander erfolgenden) Impulsen
            KgRef.Bb_v_Betrag = Bbg_v_neu.X;
        }
    }
}
