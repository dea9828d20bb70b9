/*
 * Renders one polygon object per call. It builds a 4×4 transform, applies it to the object's local
 * vertices and fills the resulting faces on a Graphics surface. Draw_Objekt is the entry point: on
 * Init it picks spin directions, then either draws Kugel.Objektdaten with the world coordinates
 * already stored in it, or resets the shared matrix, multiplies in scale and three axis rotations,
 * transforms Objekte[Objekt_Nr] and draws that. Every matrix step has a float twin on matrix and
 * an int twin on int_matrix, which holds fixed-point values with 11 fraction bits, so 2048 means
 * 1.0. Because the matrices are class state, the reset, scale, rotate, transform order within one
 * call must be kept, and calls must not interleave. draw_object orders faces by their vertices' wz
 * values and hands each one to Polygon_Zeichnen, which centres and shades it.
 */
using System;
using System.Drawing;

namespace PPM
{
    public partial class PPMDRAWOBJECT_MT
    {
        //DrawObjekt Methoden
       
        public void Draw_Objekt(bool parallel, PPMKUGEL Kugel, bool int_Arithmetik, Graphics Objekt, Graphics Maske, int Objekt_Nr,Point Objekt_Gr, bool Init, zenraTra.BASIS_GLOBALS.PointF3D Rotat_Winkel, int Entfernung, Rectangle KugelRect, ref zenraTra.BASIS_GLOBALS.Point3D Drehrichtung, zenraTra.BASIS_GLOBALS.Point3D Drehachse, out zenraTra.BASIS_GLOBALS.Point3D World_Vektor)
        {
            // Spin directions are only chosen on Init; otherwise Drehrichtung keeps whatever the
            // caller passed in. Axes are decided in X, Y, Z order, and later axes look at earlier
            // results.
            if (Init == true)
            {
                // For an enabled axis, Next(3) yields 0, 1 or 2: 0 means -1, 2 means +1, and 1
                // means standing still if another axis is enabled, else +1. So an X-only setup
                // spins -1 one time in three and +1 two times in three, and never stops.
                if (Drehachse.X != 0)
                {
                    switch (BGlobals.rand.Next(3))
                    {

                        case 0:
                            Drehrichtung.X = -1;
                            break;

                        case 1:
                            // No direction has been chosen yet, so only the other axes' enable
                            // flags are tested.
                            if (Drehachse.Y != 0 || Drehachse.Z != 0)
                            {
                                Drehrichtung.X = 0;
                            }
                            else
                            {
                                Drehrichtung.X = 1;
                            }
                            break;
                        case 2:
                            Drehrichtung.X = 1;
                            break;

                    }
                }
                else
                {
                    // A disabled axis always gets direction 0.
                    Drehrichtung.X = 0;
                }
                if (Drehachse.Y != 0)
                {
                    switch (BGlobals.rand.Next(3))
                    {

                        case 0:
                            Drehrichtung.Y = -1;
                            break;

                        case 1:
                            // X is already decided, so its direction is tested, but Z is not yet
                            // chosen and only its enable flag counts.
                            if (Drehrichtung.X != 0 || Drehachse.Z != 0)
                            {
                                Drehrichtung.Y = 0;
                            }
                            else
                            {
                                Drehrichtung.Y = 1;
                            }
                            break;
                        case 2:
                            Drehrichtung.Y = 1;
                            break;

                    }
                }
                else
                {
                    Drehrichtung.Y = 0;
                }
                if (Drehachse.Z != 0)
                {
                    switch (BGlobals.rand.Next(3))
                    {

                        case 0:
                            Drehrichtung.Z = -1;
                            break;

                        case 1:
                            // Z comes last and sees both final directions. If X and Y both ended
                            // at 0, case 1 gives +1, so with Z enabled at least one axis always
                            // ends up turning.
                            if (Drehrichtung.X != 0 || Drehrichtung.Y != 0)
                            {
                                Drehrichtung.Z = 0;
                            }
                            else
                            {
                                Drehrichtung.Z = 1;
                            }
                            break;
                        case 2:
                            Drehrichtung.Z = 1;
                            break;

                    }
                }
                else
                {
                    Drehrichtung.Z = 0;
                }
            }
            // The matrices carry no translation (their fourth row stays zero), so this centre is
            // added to every point in Polygon_Zeichnen. Halving is integer: a width of 101 gives
            // 50.
            Point Objekt_Origin = new Point(Objekt_Gr.X/2,Objekt_Gr.Y/2);
            float scale_x = 0;
            float scale_y = 0;
            Point int_faktor=System.Drawing.Point.Empty;

            if (int_Arithmetik==true)
            {
                // Size relative to 221 as an 11-bit fixed-point factor: 221 gives 221·2048/221 =
                // 2048 (1.0), and 100 gives 204800/221 = 926 after integer division, about 0.452.
                int_faktor.X = (Objekt_Gr.X << 11) / 221;
                int_faktor.Y = (Objekt_Gr.Y << 11) / 221;
            }
            else
            {
                // The float factor for the same size; 100 gives about 0.4525, which the integer
                // path truncates to 926/2048 ≈ 0.4521.
                scale_x=(float)Objekt_Gr.X/221;
                scale_y=(float)Objekt_Gr.Y/221;   
            }
             
            // This branch builds no matrix: it draws Kugel.Objektdaten with whatever wx, wy, wz
            // its vertices already hold.
            if (parallel == true)
            {
                draw_object(int_Arithmetik, Kugel.Objektdaten, Objekt, Maske,Entfernung,KugelRect,Objekt_Origin);
                // Vertex 23's world position is returned in both branches, so the drawn object
                // needs at least 24 vertices.
                sbvertex test = Kugel.Objektdaten.vertex[23];
                World_Vektor.X = test.wx;
                World_Vektor.Y = test.wy;
                World_Vektor.Z = test.wz;
            }
            else
            {
                // The next four steps must run in this order: reset to identity, multiply in
                // scale, multiply in the rotations, then apply the result to the vertices. Without
                // the reset, this call's scale and rotation would stack onto the previous call's.
                if (int_Arithmetik == true)
                {

                    int_inittrans();
                }
                else
                {
                    inittrans();
                }
                if (int_Arithmetik == true)
                {

                    int_scale(int_faktor.X,int_faktor.Y);
                }
                else
                {
                    scale(scale_x, scale_y);
                }
                if (int_Arithmetik == true)
                {

                    int_rotate(Rotat_Winkel.X, Rotat_Winkel.Y, Rotat_Winkel.Z);
                }
                else
                {
                    rotate(Rotat_Winkel.X, Rotat_Winkel.Y, Rotat_Winkel.Z);
                }
                if (int_Arithmetik == true)
                {

                    // Overwrites wx, wy, wz of every vertex from its lx, ly, lz, so draw_object
                    // sees this call's positions.
                    int_transform(Objekte[Objekt_Nr]);
                }
                else
                {
                    transform(Objekte[Objekt_Nr]);
                }
                draw_object(int_Arithmetik, Objekte[Objekt_Nr], Objekt, Maske, Entfernung, KugelRect,Objekt_Origin);
                sbvertex test = Objekte[Objekt_Nr].vertex[23];
                World_Vektor.X = test.wx;
                World_Vektor.Y = test.wy;
                World_Vektor.Z = test.wz;
            }
        }


        private void draw_object(bool int_Arithmetik, sbobject ppmobject, Graphics Objekt,Graphics Maske,int Entfernung, Rectangle KugelRect, Point Origin)
        {
            // A vertex's wz must exceed this starting value to be picked in a pass.
            int max_z = -30000;

            int polynr = 0;
            int loop = 0;

            int i;
            
            // The float path sorts by repeated selection. Each pass finds the undrawn polygon
            // holding the largest single vertex wz, then draws and marks it, so polygons come out
            // in falling wz order. This costs about polygons² × vertices comparisons.
            if (int_Arithmetik == false)
            {
                for (i = 0; i < ppmobject.number_of_polygons; i++)
                {

                    // gezeichnet marks polygons already taken in this call; clearing it first lets
                    // every polygon be picked exactly once.
                    ppmobject.polygon[i].gezeichnet = 0;

                }

                do
                {
                    for (i = 0; i < ppmobject.number_of_polygons; i++)
                    {
                        if (ppmobject.polygon[i].gezeichnet == 0)
                        {
                            for (int j = 0; j < ppmobject.polygon[i].number_of_vertices; j++)
                            {
                                if (ppmobject.vertex[ppmobject.polygon[i].vertex[j]].wz > max_z)
                                {

                                    max_z = ppmobject.vertex[ppmobject.polygon[i].vertex[j]].wz;
                                    polynr = i;
                                }

                            }
                        }
                    }
                    // The first number_of_polygons/2 - 8 picks, which have the largest wz, are
                    // marked but not painted. With 48 polygons, 16 are skipped and 32 are drawn.
                    // With 17 or fewer polygons the threshold is at most 0, so all are drawn.
                    if (loop>=(ppmobject.number_of_polygons/2)-8)
                    {
                        Polygon_Zeichnen(ppmobject, ppmobject.polygon[polynr], Objekt, Maske, Entfernung, KugelRect, Origin);
                    }
                    ppmobject.polygon[polynr].gezeichnet = 1;
                    max_z = -30000;
                    loop++;
                } while (loop < ppmobject.number_of_polygons);

            }
            else
            {
                // The integer path does no sorting. sichtbar classifies each polygon and stores
                // the result in its sichtbar field. Polygons straddling wz = 0 (result 3) are
                // painted first, then those with no vertex at or below 0 and at least two above it
                // (result 1) on top. Results 0 and 2 are never painted.
                for (i = 0; i < ppmobject.number_of_polygons; i++)
                {

                    // ref stores the flag in the array element itself, which the second loop reads
                    // back, so that loop depends on this one running first.
                    if (sichtbar(ppmobject, ref ppmobject.polygon[i]) == 3)
                    {
                        Polygon_Zeichnen(ppmobject, ppmobject.polygon[i], Objekt, Maske, Entfernung, KugelRect, Origin);
                    }
                }

                for (i = 0; i < ppmobject.number_of_polygons; i++)
                {

                    if (ppmobject.polygon[i].sichtbar == 1)
                    {
                        Polygon_Zeichnen(ppmobject, ppmobject.polygon[i], Objekt, Maske, Entfernung, KugelRect,Origin);
                    }
                }
            }
        }

        void Polygon_Zeichnen(sbobject ppmobject, sbpolygon polygon, Graphics Objekt, Graphics Maske,int Entfernung,Rectangle KugelRect, Point Origin)
        {
            Point[] Points = new Point[polygon.number_of_vertices];
            Color col;
            float screenfaktor;
            SolidBrush mybrush1;
            Pen mypen1;
            // Vertices are already at screen scale, so only the object's centre is added. Dropping
            // wz makes this a parallel projection.
            for (int j = 0; j < polygon.number_of_vertices; j++)
            {
                Points[j].X = ppmobject.vertex[polygon.vertex[j]].wx+Origin.X;
                Points[j].Y = ppmobject.vertex[polygon.vertex[j]].wy+Origin.Y;

            }
            col = polygon.color;
            // Distance over the height of KugelRect: Entfernung 300 with a rectangle 100 high
            // gives 3.0. A zero-height rectangle gives infinity, or NaN when Entfernung is also 0,
            // rather than throwing.
            screenfaktor = (float)(Entfernung / (float)(KugelRect.Bottom - KugelRect.Top));
            // col is passed by ref, so the shaded colour replaces the face colour for the fill;
            // the outline stays black.
            PPMProcs.Diffuse_Reflexion(ref col, screenfaktor);

            // Ensures no face is filled with exactly Color.White by nudging it to 254, 254, 254.
            if (col == Color.White)
            {
                col = Color.FromArgb(254, 254, 254);

            }
            mybrush1 = new SolidBrush(col);

            mypen1 = new Pen(Color.Black, 1);
            // Fill and outline are cardinal splines with tension 0.3 through the vertices, so
            // faces get slightly rounded edges instead of straight ones. Winding mode fills
            // self-overlapping outlines completely.
            Objekt.FillClosedCurve(mybrush1, Points, System.Drawing.Drawing2D.FillMode.Winding, 0.3f);
            Objekt.DrawClosedCurve(mypen1, Points, .3f, System.Drawing.Drawing2D.FillMode.Winding);
            mybrush1.Dispose();
            mypen1.Dispose();


        }
        /// <summary>
        /// Resets matrix to identity. Its fourth row, zero except at [3,3], is never changed by
        /// scale or rotate and so remains a zero translation.
        /// </summary>
        void inittrans()
        {
            matrix[0, 0] = 1;
            matrix[0, 1] = 0;
            matrix[0, 2] = 0;
            matrix[0, 3] = 0;
            matrix[1, 0] = 0;
            matrix[1, 1] = 1;
            matrix[1, 2] = 0;
            matrix[1, 3] = 0;
            matrix[2, 0] = 0;
            matrix[2, 1] = 0;
            matrix[2, 2] = 1;
            matrix[2, 3] = 0;
            matrix[3, 0] = 0;
            matrix[3, 1] = 0;
            matrix[3, 2] = 0;
            matrix[3, 3] = 1;
        }

        /// <summary>
        /// Fixed-point identity: 1 &lt;&lt; 11 = 2048 stands for 1.0, matching the &gt;&gt; 11 that
        /// follows every int product.
        /// </summary>
        void int_inittrans()
        {
            int_matrix[0, 0] = 1 << 11;
            int_matrix[0, 1] = 0;
            int_matrix[0, 2] = 0;
            int_matrix[0, 3] = 0;
            int_matrix[1, 0] = 0;
            int_matrix[1, 1] = 1 << 11;
            int_matrix[1, 2] = 0;
            int_matrix[1, 3] = 0;
            int_matrix[2, 0] = 0;
            int_matrix[2, 1] = 0;
            int_matrix[2, 2] = 1 << 11;
            int_matrix[2, 3] = 0;
            int_matrix[3, 0] = 0;
            int_matrix[3, 1] = 0;
            int_matrix[3, 2] = 0;
            int_matrix[3, 3] = 1 << 11;
        }
        /// <summary>
        /// Left-multiplies a scale into matrix. Z uses sfx as well, so depth stays in the same
        /// units as width. The product goes to temp and is copied back because matmult zeroes and
        /// accumulates into its result, which would corrupt matrix if matrix were also an input.
        /// </summary>
        void scale(float sfx, float sfy)
        {
            float[,] temp = new float[4, 4];
            smat[0, 0] = sfx;
            smat[0, 1] = 0;
            smat[0, 2] = 0;
            smat[0, 3] = 0;
            smat[1, 0] = 0;
            smat[1, 1] = sfy;
            smat[1, 2] = 0;
            smat[1, 3] = 0;
            smat[2, 0] = 0;
            smat[2, 1] = 0;
            smat[2, 2] = sfx;
            smat[2, 3] = 0;
            smat[3, 0] = 0;
            smat[3, 1] = 0;
            smat[3, 2] = 0;
            smat[3, 3] = 1;
            matmult(temp, smat, matrix);
            matcopy(matrix, temp);
        }

        /// <summary>
        /// Fixed-point twin of scale: with no rotation, int_sfx 926 turns lx 100 into 100·926
        /// &gt;&gt; 11 = 45 in int_transform.
        /// </summary>
        void int_scale(int int_sfx, int int_sfy)
        {
            int[,] int_temp = new int[4, 4];
            int_smat[0, 0] = int_sfx;
            int_smat[0, 1] = 0;
            int_smat[0, 2] = 0;
            int_smat[0, 3] = 0;
            int_smat[1, 0] = 0;
            int_smat[1, 1] = int_sfy;
            int_smat[1, 2] = 0;
            int_smat[1, 3] = 0;
            int_smat[2, 0] = 0;
            int_smat[2, 1] = 0;
            int_smat[2, 2] = int_sfx;
            int_smat[2, 3] = 0;
            int_smat[3, 0] = 0;
            int_smat[3, 1] = 0;
            int_smat[3, 2] = 0;
            int_smat[3, 3] = 1<<11;
            int_matmult(int_temp, int_smat, int_matrix);
            int_matcopy(int_matrix, int_temp);
        }
        /// <summary>
        /// The angles go straight to Math.Cos and Math.Sin, so they are radians. Each rotation is
        /// left-multiplied in turn, giving Z·Y·X·S. Because transform multiplies a point as a row
        /// vector, a point is turned about Z first, then Y, then X, and is scaled last.
        /// </summary>
        void rotate(float ax, float ay, float az)
        {
            float[,] temp = new float[4, 4], temp1 = new float[4, 4];


            xmat[0, 0] = 1;
            xmat[0, 1] = 0;
            xmat[0, 2] = 0;
            xmat[0, 3] = 0;
            xmat[1, 0] = 0;
            xmat[1, 1] = (float)Math.Cos(ax);
            xmat[1, 2] = (float)Math.Sin(ax);
            xmat[1, 3] = 0;
            xmat[2, 0] = 0;
            xmat[2, 1] = (float)(-Math.Sin(ax));
            xmat[2, 2] = (float)Math.Cos(ax);
            xmat[2, 3] = 0;
            xmat[3, 0] = 0;
            xmat[3, 1] = 0;
            xmat[3, 2] = 0;
            xmat[3, 3] = 1;
            matmult(temp, xmat, matrix);

            ymat[0, 0] = (float)Math.Cos(ay);
            ymat[0, 1] = 0;
            ymat[0, 2] = (float)-Math.Sin(ay);
            ymat[0, 3] = 0;
            ymat[1, 0] = 0;
            ymat[1, 1] = 1;
            ymat[1, 2] = 0;
            ymat[1, 3] = 0;
            ymat[2, 0] = (float)Math.Sin(ay);
            ymat[2, 1] = 0;
            ymat[2, 2] = (float)Math.Cos(ay);
            ymat[2, 3] = 0;
            ymat[3, 0] = 0;
            ymat[3, 1] = 0;
            ymat[3, 2] = 0;
            ymat[3, 3] = 1;

            matmult(temp1, ymat, temp);

            zmat[0, 0] = (float)Math.Cos(az);
            zmat[0, 1] = (float)Math.Sin(az);
            zmat[0, 2] = 0;
            zmat[0, 3] = 0;
            zmat[1, 0] = (float)-Math.Sin(az);
            zmat[1, 1] = (float)Math.Cos(az);
            zmat[1, 2] = 0;
            zmat[1, 3] = 0;
            zmat[2, 0] = 0;
            zmat[2, 1] = 0;
            zmat[2, 2] = 1;
            zmat[2, 3] = 0;
            zmat[3, 0] = 0;
            zmat[3, 1] = 0;
            zmat[3, 2] = 0;
            zmat[3, 3] = 1;

            // Writes straight into matrix, which is not an input of this last product.
            matmult(matrix, zmat, temp1);
        }

        /// <summary>
        /// Same three rotations, but read from a sine table instead of Math.Sin. The entry 90
        /// further on serves as the cosine, so the table is indexed in degrees and is read up to
        /// entry 450.
        /// </summary>
        void int_rotate(float ax, float ay, float az)
        {

            int[,] int_temp = new int[4, 4], int_temp1 = new int[4, 4];
            int a_rad;
            int t;


            // Example: ax = 0.5 gives 28.648, truncated to 28, plus 1 gives 29; ax = 0 gives index
            // 1. Indices beyond ±360 fall back to 1, the same entry as a zero angle.
            a_rad = (int)((float)ax * (float)57.29747) + 1;
            if (Math.Abs(a_rad) > 360)
            {
                a_rad = 1;
            }
            // Table entries are rescaled so 32000 becomes 2048 (1.0): an entry of 16000 gives
            // 16000·2048/32000 = 1024, or 0.5. The table is read at |a_rad|, so the sign is
            // restored afterwards for the odd sine; the even cosine needs no flip.
            t = (PPMOBILE_GLOBALS.PPMSINTAB[Math.Abs(a_rad)] << 11) / 32000;
            if (a_rad < 0)
            {
                t = 0 - t;
            }

            int_xmat[0, 0] = 1 << 11;
            int_xmat[0, 1] = 0;
            int_xmat[0, 2] = 0;
            int_xmat[0, 3] = 0;
            int_xmat[1, 0] = 0;
            int_xmat[1, 1] = (PPMOBILE_GLOBALS.PPMSINTAB[Math.Abs(a_rad) + 90] << 11) / 32000;
            int_xmat[1, 2] = t;
            int_xmat[1, 3] = 0;
            int_xmat[2, 0] = 0;
            int_xmat[2, 1] = -t;
            int_xmat[2, 2] = (PPMOBILE_GLOBALS.PPMSINTAB[Math.Abs(a_rad) + 90] << 11) / 32000;
            int_xmat[2, 3] = 0;
            int_xmat[3, 0] = 0;
            int_xmat[3, 1] = 0;
            int_xmat[3, 2] = 0;
            int_xmat[3, 3] = 1 << 11;
            // Products run int_temp = X·M, int_temp1 = Y·int_temp, int_matrix = Z·int_temp1, the
            // same order as rotate.
            int_matmult(int_temp, int_xmat, int_matrix);
            a_rad = (int)((float)ay * (float)57.29747) + 1;
            if (Math.Abs(a_rad) > 360)
            {
                a_rad = 1;
            }
            t = (PPMOBILE_GLOBALS.PPMSINTAB[Math.Abs(a_rad)] << 11) / 32000;
            if (a_rad < 0)
            {
                t = 0 - t;
            }

            int_ymat[0, 0] = (PPMOBILE_GLOBALS.PPMSINTAB[Math.Abs(a_rad) + 90] << 11) / 32000;
            int_ymat[0, 1] = 0;
            int_ymat[0, 2] = -t;
            int_ymat[0, 3] = 0;
            int_ymat[1, 0] = 0;
            int_ymat[1, 1] = 1 << 11;
            int_ymat[1, 2] = 0;
            int_ymat[1, 3] = 0;
            int_ymat[2, 0] = t;
            int_ymat[2, 1] = 0;
            int_ymat[2, 2] = (PPMOBILE_GLOBALS.PPMSINTAB[Math.Abs(a_rad) + 90] << 11) / 32000;
            int_ymat[2, 3] = 0;
            int_ymat[3, 0] = 0;
            int_ymat[3, 1] = 0;
            int_ymat[3, 2] = 0;
            int_ymat[3, 3] = 1 << 11;

            int_matmult(int_temp1, int_ymat, int_temp);
            a_rad = (int)((float)az * (float)57.29747) + 1;
            if (Math.Abs(a_rad) > 360)
            {
                a_rad = 1;
            }
            t = (PPMOBILE_GLOBALS.PPMSINTAB[Math.Abs(a_rad)] << 11) / 32000;
            if (a_rad < 0)
            {
                t = 0 - t;
            }
            int_zmat[0, 0] = (PPMOBILE_GLOBALS.PPMSINTAB[Math.Abs(a_rad) + 90] << 11) / 32000;
            int_zmat[0, 1] = t;
            int_zmat[0, 2] = 0;
            int_zmat[0, 3] = 0;
            int_zmat[1, 0] = -t;
            int_zmat[1, 1] = (PPMOBILE_GLOBALS.PPMSINTAB[Math.Abs(a_rad) + 90] << 11) / 32000;
            int_zmat[1, 2] = 0;
            int_zmat[1, 3] = 0;
            int_zmat[2, 0] = 0;
            int_zmat[2, 1] = 0;
            int_zmat[2, 2] = 1 << 11;
            int_zmat[2, 3] = 0;
            int_zmat[3, 0] = 0;
            int_zmat[3, 1] = 0;
            int_zmat[3, 2] = 0;
            int_zmat[3, 3] = 1 << 11;

            int_matmult(int_matrix, int_zmat, int_temp1);
        }

        /// <summary>
        /// Computes world = (lx, ly, lz, 1) × matrix, truncated toward zero to int. Only wx, wy, wz
        /// are written, so lx, ly, lz stay untouched and each call starts again from the local
        /// shape.
        /// </summary>
        void transform(sbobject ppmobject)
        {
            int i;
            sbvertex punkt;

            for (i = 0; i < ppmobject.number_of_vertices; i++)
            {
                punkt = ppmobject.vertex[i];
                ppmobject.vertex[i].wx = (int)(punkt.lx * matrix[0, 0] + punkt.ly * matrix[1, 0] + punkt.lz * matrix[2, 0] + matrix[3, 0]);
                ppmobject.vertex[i].wy = (int)(punkt.lx * matrix[0, 1] + punkt.ly * matrix[1, 1] + punkt.lz * matrix[2, 1] + matrix[3, 1]);
                ppmobject.vertex[i].wz = (int)(punkt.lx * matrix[0, 2] + punkt.ly * matrix[1, 2] + punkt.lz * matrix[2, 2] + matrix[3, 2]);
            }
        }

        /// <summary>
        /// The sum carries the 2048 factor from int_matrix, which &gt;&gt; 11 removes. For negative
        /// sums the shift rounds down, so -1 &gt;&gt; 11 gives -1.
        /// </summary>
        void int_transform(sbobject ppmobject)
        {
            int i;
            sbvertex punkt;
            for (i = 0; i < ppmobject.number_of_vertices; i++)
            {
                punkt = ppmobject.vertex[i];
                ppmobject.vertex[i].wx = (punkt.lx * int_matrix[0, 0] + punkt.ly * int_matrix[1, 0] + punkt.lz * int_matrix[2, 0] + int_matrix[3, 0]) >> 11;
                ppmobject.vertex[i].wy = (punkt.lx * int_matrix[0, 1] + punkt.ly * int_matrix[1, 1] + punkt.lz * int_matrix[2, 1] + int_matrix[3, 1]) >> 11;
                ppmobject.vertex[i].wz = (punkt.lx * int_matrix[0, 2] + punkt.ly * int_matrix[1, 2] + punkt.lz * int_matrix[2, 2] + int_matrix[3, 2]) >> 11;
            }
        }

        /// <summary>
        /// Multiplies only the upper-left 3×3 blocks, leaving row and column 3 of result untouched;
        /// this is how matrix keeps its fourth row and [3,3] from inittrans. result must be neither
        /// mat1 nor mat2, since it is zeroed while they are still being read.
        /// </summary>
        void matmult(float[,] result, float[,] mat1, float[,] mat2)
        {
            int i, j, k;

            for (i = 0; i < 3; i++)
            {
                for (j = 0; j < 3; j++)
                {
                    result[i, j] = 0;
                    for (k = 0; k < 3; k++)
                    {
                        result[i, j] += mat1[i, k] * mat2[k, j];
                    }
                }
            }
        }
        /// <summary>
        /// Each product of two fixed-point entries carries 2048², so &gt;&gt; 11 brings it back to
        /// 2048 scale: 2048·2048 &gt;&gt; 11 = 2048. The fourth term's mat1[i,3] is 0 in every
        /// matrix built here.
        /// </summary>
        void int_matmult(int[,] result, int[,] mat1, int[,] mat2)
        {
            int i, j;
            for (i = 0; i < 3; i++)
            {
                for (j = 0; j < 3; j++)
                {
                    result[i, j] = (mat1[i, 0] * mat2[0, j] + mat1[i, 1] * mat2[1, j] + mat1[i, 2] * mat2[2, j] + mat1[i, 3] * mat2[3, j]) >> 11;
                }
            }
        }

        /// <summary>
        /// Copies only the 3×3 block that matmult fills, so temp's zero fourth row and column never
        /// overwrite matrix[3,3].
        /// </summary>
        void matcopy(float[,] dest, float[,] source)
        {
            int i, j;
            for (i = 0; i < 3; i++)
            {
                for (j = 0; j < 3; j++)
                {
                    dest[i, j] = source[i, j];
                }
            }
        }

        /// <summary>
        /// Same 3×3 limit, so int_temp's zero fourth row and column never wipe int_matrix[3,3].
        /// </summary>
        void int_matcopy(int[,] dest, int[,] source)
        {
            int i, j;
            for (i = 0; i < 3; i++)
            {
                for (j = 0; j < 3; j++)
                {
                    dest[i, j] = source[i, j];
                }
            }
        }


        /// <summary>
        /// Sets bit 1 once a second vertex with wz &gt; 0 is seen and bit 2 for any vertex with wz
        /// ≤ 0, then stores and returns the result. A triangle with wz 5, 7, -3 gives 3; with 5, 7,
        /// 9 it gives 1; with 5, -1, -2 it gives only 2, because a single positive vertex never
        /// sets bit 1.
        /// </summary>
        int sichtbar(sbobject ppmobject, ref sbpolygon p)
        {
            p.sichtbar = 0;
            int i = 0;
            int n = 0;


            for (; i < p.number_of_vertices; i++)
            {
                if (ppmobject.vertex[p.vertex[i]].wz > 0)
                {
                    n++;
                    if (n > 1)
                    {
                        p.sichtbar = p.sichtbar | 1;
                    }
                }
                else
                {
                    p.sichtbar = p.sichtbar | 2;

                }

            }

            return p.sichtbar;
        }


        /// <summary>
        /// Takes the z part of the 2D cross product (b - a) × (c - a) of the first three vertices'
        /// screen coordinates, whose sign gives the winding. For a (0,0), b (1,0), c (0,1) it is
        /// 1·1 - 0·0 = 1, so true; collinear points give 0, also true. The polygon needs at least
        /// three vertices.
        /// </summary>
        bool backface(sbobject ppmobject, sbpolygon p)
        {

            sbvertex a = ppmobject.vertex[p.vertex[0]];
            sbvertex b = ppmobject.vertex[p.vertex[1]];
            sbvertex c = ppmobject.vertex[p.vertex[2]];

            if (((b.wx - a.wx) * (c.wy - a.wy) - (b.wy - a.wy) * (c.wx - a.wx)) >= 0)
            {
                return true;

            }

            return false;
        }
    }
}
