/*
 * Renders a 3D polygon object onto a Graphics surface, using either float matrices or 11-bit
 * fixed-point integer matrices in which 2048 stands for 1.0. Draw_Objekt can first pick a random
 * spin direction. It then builds the transform in the shared matrix or int_matrix fields (reset to
 * identity, scale, rotate) and applies it to the vertices of Objekte[Objekt_Nr], writing world
 * coordinates wx, wy, wz. draw_object filters or orders the polygons by those z values, and
 * Polygon_Zeichnen fills and outlines each one, shaded by distance. Each path uses only its own
 * matrix fields, so the inittrans, scale, rotate, transform sequence must not mix the two.
 */
#pragma warning disable 1591
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using zenraTra;
namespace BLE
{
	/// <summary>
	/// this class offers all functions for the DLL Project BLE
	/// to draw and handle with any kind of obects in 3 dimensions
	/// </summary>
	public partial class BLEDRAWOBJECT_MT
	{
		#region system variables

		private BASIS_GLOBALS BGlobals;
		private BLOCKER_GLOBALS BLEGlobals;
		/// <summary>
		/// After drawing, World_Vektor returns the world position of one fixed vertex: vertex 23 on
		/// the parallel path and for Objekt_Nr below 8, vertex 10 otherwise. Drehrichtung is only
		/// rewritten when Init is true.
		/// </summary>
		public void Draw_Objekt(bool parallel, BLEKUGEL Kugel, bool int_Arithmetik, Graphics Objekt, Graphics Maske, int Objekt_Nr, Point Objekt_Gr, Boolean Init, BASIS_GLOBALS.PointF3D Rotat_Winkel, int Entfernung, Rectangle KugelRect, ref BASIS_GLOBALS.Point3D Drehrichtung, BASIS_GLOBALS.Point3D Drehachse, out BASIS_GLOBALS.Point3D World_Vektor)
		{
			// For each axis whose Drehachse component is zero the direction is 0; otherwise it is
			// -1, 0 or +1 at random. Case 1 falls back to +1 when no other axis can still become
			// nonzero, so any nonzero Drehachse yields at least one nonzero direction. Example:
			// Drehachse (0,0,5) sets X and Y to 0, and a roll of 1 for Z then gives Z = 1.
			if (Init)
			{
				if (Drehachse.X != 0)
				{
					switch (BGlobals.rand.Next(3))
					{
						case 0:
							Drehrichtung.X = -1;
							break;
						case 1:
							if ((Drehachse.Y != 0) | (Drehachse.Z != 0))
								Drehrichtung.X = 0;
							else
								Drehrichtung.X = 1;
							break;
						case 2:
							Drehrichtung.X = 1;
							break;
					}
				}
				else
					Drehrichtung.X = 0;
				if (Drehachse.Y != 0)
				{
					switch (BGlobals.rand.Next(3))
					{
						case 0:
							Drehrichtung.Y = -1;
							break;
						case 1:
							if ((Drehrichtung.X != 0) | (Drehachse.Z != 0))
								Drehrichtung.Y = 0;
							else
								Drehrichtung.Y = 1;
							break;
						case 2:
							Drehrichtung.Y = 1;
							break;
					}
				}
				else
					Drehrichtung.Y = 0;
				if (Drehachse.Z != 0)
				{
					switch (BGlobals.rand.Next(3))
					{
						case 0:
							Drehrichtung.Z = -1;
							break;
						case 1:
							if ((Drehrichtung.X != 0) | (Drehrichtung.Y != 0))
								Drehrichtung.Z = 0;
							else
								Drehrichtung.Z = 1;
							break;
						case 2:
							Drehrichtung.Z = 1;
							break;
					}

				}
				else
					Drehrichtung.Z = 0;
			}
			// The centre of the object bitmap; Polygon_Zeichnen adds it to every vertex so
			// coordinates around 0 land in the middle, e.g. size 200×100 gives (100,50).
			Point Origin = new Point(Objekt_Gr.X / 2, Objekt_Gr.Y / 2);
			float sfx = 0, sfy = 0;
			Point int_sf = Point.Empty;
			// The scale factor is the object size divided by 221. Example: width 442 gives sfx =
			// 2.0, or int_sf.X = (442<<11)/221 = 4096, which is 2.0 in the 2048 fixed-point base.
			if (int_Arithmetik)
			{
				int_sf.X = (Objekt_Gr.X << 11) / 221;
				int_sf.Y = (Objekt_Gr.Y << 11) / 221;
			}
			else
			{
				sfx = (float)Objekt_Gr.X / 221;
				sfy = (float)Objekt_Gr.Y / 221;
			}
			// Draws Kugel.Objektdaten without building or applying any matrix, so its wx, wy, wz
			// must already hold world coordinates.
			if (parallel)
			{
				draw_object(int_Arithmetik, Kugel.Objektdaten, Objekt, Maske, Entfernung, KugelRect, Origin);
				World_Vektor.X = Kugel.Objektdaten.vertex[23].wx;
				World_Vektor.Y = Kugel.Objektdaten.vertex[23].wy;
				World_Vektor.Z = Kugel.Objektdaten.vertex[23].wz;
				return;
			}
			// This order is required. inittrans discards the previous call's matrix; without it,
			// scales and rotations would compound from frame to frame. scale and rotate each
			// premultiply the current matrix, and transform reads the finished result.
			if (int_Arithmetik)
				int_inittrans();
			else
				inittrans();
			if (int_Arithmetik)
				int_scale(int_sf.X, int_sf.Y);
			else
				scale(sfx, sfy);
			if (int_Arithmetik)
				int_rotate(Rotat_Winkel.X, Rotat_Winkel.Y, Rotat_Winkel.Z);
			else
				rotate(Rotat_Winkel.X, Rotat_Winkel.Y, Rotat_Winkel.Z);
			if (int_Arithmetik)
				int_transform(Objekte[Objekt_Nr]);
			else
				transform(Objekte[Objekt_Nr]);
			draw_object(int_Arithmetik, Objekte[Objekt_Nr], Objekt, Maske, Entfernung, KugelRect, Origin);
			if (Objekt_Nr < 8)
			{
				World_Vektor.X = Objekte[Objekt_Nr].vertex[23].wx;
				World_Vektor.Y = Objekte[Objekt_Nr].vertex[23].wy;
				World_Vektor.Z = Objekte[Objekt_Nr].vertex[23].wz;
			}
			else
			{
				World_Vektor.X = Objekte[Objekt_Nr].vertex[10].wx;
				World_Vektor.Y = Objekte[Objekt_Nr].vertex[10].wy;
				World_Vektor.Z = Objekte[Objekt_Nr].vertex[10].wz;
			}
		}
		void draw_object(bool int_Arithmetik, sbobject ppmobject, Graphics Objekt, Graphics Maske, int Entfernung, Rectangle KugelRect, Point Origin)
		{
			int zcoord = -30000, index = 0;
			int count = 0, i;
			// Integer path: sichtbar flags every polygon first. Polygons with flag 3 are drawn
			// before those with flag 1, so polygons entirely in front paint over partly hidden
			// ones. Flags 0 and 2 are never drawn.
			if (int_Arithmetik)
			{
				for (i = 0; i < ppmobject.number_of_polygons; i++)
					sichtbar(ppmobject, ref ppmobject.polygon[i]);
				for (i = 0; i < ppmobject.number_of_polygons; i++)
				{
					if (ppmobject.polygon[i].sichtbar == 3)
					{
						Polygon_Zeichnen(ppmobject, ppmobject.polygon[i], Objekt, Maske, Entfernung, KugelRect, Origin);
					}
				}
				for (i = 0; i < ppmobject.number_of_polygons; i++)
				{
					if (ppmobject.polygon[i].sichtbar == 1)
					{
						Polygon_Zeichnen(ppmobject, ppmobject.polygon[i], Objekt, Maske, Entfernung, KugelRect, Origin);
					}
				}
				return;
			}
			// Float path: gezeichnet marks polygons already picked, so it must be cleared before
			// sorting.
			for (i = 0; i < ppmobject.number_of_polygons; i++)
				ppmobject.polygon[i].gezeichnet = 0;
			// Each pass picks the not-yet-picked polygon with the largest vertex wz above -30000
			// and marks it. The loop runs number_of_polygons times, so polygons come out in
			// falling z order and later, lower ones overdraw earlier ones.
			do
			{
				for (i = 0; i < ppmobject.number_of_polygons; i++)
					if (ppmobject.polygon[i].gezeichnet == 0)
						for (int j = 0; j < ppmobject.polygon[i].number_of_vertices; j++)
						{
							if (ppmobject.vertex[ppmobject.polygon[i].vertex[j]].wz > zcoord)
							{
								zcoord = ppmobject.vertex[ppmobject.polygon[i].vertex[j]].wz;
								index = i;
							}
						}
				// The first number_of_polygons/2 - 8 picks are marked but not drawn. Example: 40
				// polygons give a threshold of 12, so 28 are drawn. With 17 or fewer polygons the
				// threshold is 0 or below, so every polygon is drawn.
				if (count >= ppmobject.number_of_polygons / 2 - 8)
					Polygon_Zeichnen(ppmobject, ppmobject.polygon[index], Objekt, Maske, Entfernung, KugelRect, Origin);
				ppmobject.polygon[index].gezeichnet = 1;
				zcoord = -30000;
				count++;
			} while (count < ppmobject.number_of_polygons);
		}
		void Polygon_Zeichnen(sbobject ppmobject, sbpolygon polygon, Graphics Objekt, Graphics Maske, int Entfernung, Rectangle KugelRect, Point Origin)
		{
			Point[] points = new Point[polygon.number_of_vertices];
			for (int index = 0; index < polygon.number_of_vertices; ++index)
			{
				points[index].X = ppmobject.vertex[polygon.vertex[index]].wx + Origin.X;
				points[index].Y = ppmobject.vertex[polygon.vertex[index]].wy + Origin.Y;
			}
			Color kugelcolor = polygon.color;
			// Shading factor: distance over the height of KugelRect, e.g. Entfernung 150 in a
			// 300-pixel-high rectangle gives 0.5, which Diffuse_Reflexion applies to the polygon
			// colour.
			float diffus_reflex = (Entfernung / (float)(KugelRect.Bottom - KugelRect.Top));
			BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref kugelcolor, diffus_reflex);
			// A shaded colour exactly equal to Color.White is nudged to (254,254,254), so no
			// polygon is filled in pure white.
			if (kugelcolor == Color.White)
			{
				kugelcolor = Color.FromArgb(254, 254, 254);
			}
			SolidBrush kugelbrush = new SolidBrush(kugelcolor);
			Pen whitepen = new Pen(Color.Black, 1);
			// The vertices are drawn as a cardinal spline with tension 0.3, not as straight edges.
			// The brush and pen are created per polygon and disposed right after use.
			Objekt.FillClosedCurve(kugelbrush, points, FillMode.Winding, 0.3f);
			Objekt.DrawClosedCurve(whitepen, points, 0.3f, FillMode.Winding);
			kugelbrush.Dispose();
			whitepen.Dispose();
		}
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
		/// Fixed-point identity: 2048 is 1&lt;&lt;11, matching the &gt;&gt;11 in int_matmult and
		/// int_transform.
		/// </summary>
		void int_inittrans()
		{
			int_matrix[0, 0] = 2048;
			int_matrix[0, 1] = 0;
			int_matrix[0, 2] = 0;
			int_matrix[0, 3] = 0;
			int_matrix[1, 0] = 0;
			int_matrix[1, 1] = 2048;
			int_matrix[1, 2] = 0;
			int_matrix[1, 3] = 0;
			int_matrix[2, 0] = 0;
			int_matrix[2, 1] = 0;
			int_matrix[2, 2] = 2048;
			int_matrix[2, 3] = 0;
			int_matrix[3, 0] = 0;
			int_matrix[3, 1] = 0;
			int_matrix[3, 2] = 0;
			int_matrix[3, 3] = 2048;
		}
		/// <summary>
		/// z is scaled by sfx as well, so depth follows the horizontal scale. The product
		/// smat×matrix goes into temp first and is then copied back.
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
		void int_scale(int int_sfx, int int_sfy)
		{
			int[,] temp = new int[4, 4];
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
			int_smat[3, 3] = 2048;
			int_matmult(temp, int_smat, int_matrix);
			int_matcopy(int_matrix, temp);
		}
		/// <summary>
		/// Composes matrix = zmat·ymat·xmat·matrix. Because transform multiplies row vectors from
		/// the left, a vertex is rotated about Z first, then Y, then X, and the earlier scale is
		/// applied last.
		/// </summary>
		void rotate(float ax, float ay, float az)
		{
			float[,] temp1 = new float[4, 4];
			float[,] temp2 = new float[4, 4];
			xmat[0, 0] = 1;
			xmat[0, 1] = 0;
			xmat[0, 2] = 0;
			xmat[0, 3] = 0;
			xmat[1, 0] = 0;
			xmat[1, 1] = (float)Math.Cos(ax);
			xmat[1, 2] = (float)Math.Sin(ax);
			xmat[1, 3] = 0;
			xmat[2, 0] = 0;
			xmat[2, 1] = (float)-Math.Sin(ax);
			xmat[2, 2] = (float)Math.Cos(ax);
			xmat[2, 3] = 0;
			xmat[3, 0] = 0;
			xmat[3, 1] = 0;
			xmat[3, 2] = 0;
			xmat[3, 3] = 1;
			matmult(temp1, xmat, matrix);
			ymat[0, 0] = (float)Math.Cos(ay);
			ymat[0, 1] = 0;
			ymat[0, 2] = -(float)Math.Sin(ay);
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
			matmult(temp2, ymat, temp1);
			zmat[0, 0] = (float)Math.Cos(az);
			zmat[0, 1] = (float)Math.Sin(az);
			zmat[0, 2] = 0;
			zmat[0, 3] = 0;
			zmat[1, 0] = -(float)Math.Sin(az);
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
			matmult(matrix, zmat, temp2);
		}
		void int_rotate(float ax, float ay, float az)
		{
			int[,] temp1 = new int[4, 4];
			int[,] temp2 = new int[4, 4];
			// Converts radians to whole degrees and adds 1, then uses the result as a table index.
			// Example: ax = 0 gives index 1. Any magnitude above 360 falls back to 1, which keeps
			// |deg| + 90 within 450.
			int deg = (int)(ax * (180f / 3.1415f)) + 1;
			if (Math.Abs(deg) > 360)
				deg = 1;
			// The table entry is shifted into the 2048 base and divided by 32000; the cosine comes
			// from the same table 90 entries further on. For negative angles only the sine is
			// negated. Example: deg = -30 uses entry 30 negated for s and entry 120 for c.
			int s = (BLOCKER_GLOBALS.BLESINTAB[Math.Abs(deg)] << 11) / 32000;
			if (deg < 0)
				s = -s;
			int c = (BLOCKER_GLOBALS.BLESINTAB[Math.Abs(deg) + 90] << 11) / 32000;
			int_xmat[0, 0] = 2048;
			int_xmat[0, 1] = 0;
			int_xmat[0, 2] = 0;
			int_xmat[0, 3] = 0;
			int_xmat[1, 0] = 0;
			int_xmat[1, 1] = c;
			int_xmat[1, 2] = s;
			int_xmat[1, 3] = 0;
			int_xmat[2, 0] = 0;
			int_xmat[2, 1] = -s;
			int_xmat[2, 2] = c;
			int_xmat[2, 3] = 0;
			int_xmat[3, 0] = 0;
			int_xmat[3, 1] = 0;
			int_xmat[3, 2] = 0;
			int_xmat[3, 3] = 2048;
			int_matmult(temp1, int_xmat, int_matrix);
			deg = (int)(ay * (180f / 3.1415f)) + 1;
			if (Math.Abs(deg) > 360)
				deg = 1;
			s = (BLOCKER_GLOBALS.BLESINTAB[Math.Abs(deg)] << 11) / 32000;
			if (deg < 0)
				s = -s;
			c = (BLOCKER_GLOBALS.BLESINTAB[Math.Abs(deg) + 90] << 11) / 32000;
			int_ymat[0, 0] = c;
			int_ymat[0, 1] = 0;
			int_ymat[0, 2] = -s;
			int_ymat[0, 3] = 0;
			int_ymat[1, 0] = 0;
			int_ymat[1, 1] = 2048;
			int_ymat[1, 2] = 0;
			int_ymat[1, 3] = 0;
			int_ymat[2, 0] = s;
			int_ymat[2, 1] = 0;
			int_ymat[2, 2] = c;
			int_ymat[2, 3] = 0;
			int_ymat[3, 0] = 0;
			int_ymat[3, 1] = 0;
			int_ymat[3, 2] = 0;
			int_ymat[3, 3] = 2048;
			int_matmult(temp2, int_ymat, temp1);
			deg = (int)(az * (180f / 3.1415f)) + 1;
			if (Math.Abs(deg) > 360)
				deg = 1;
			s = (BLOCKER_GLOBALS.BLESINTAB[Math.Abs(deg)] << 11) / 32000;
			if (deg < 0)
				s = -s;
			c = (BLOCKER_GLOBALS.BLESINTAB[Math.Abs(deg) + 90] << 11) / 32000;
			int_zmat[0, 0] = c;
			int_zmat[0, 1] = s;
			int_zmat[0, 2] = 0;
			int_zmat[0, 3] = 0;
			int_zmat[1, 0] = -s;
			int_zmat[1, 1] = c;
			int_zmat[1, 2] = 0;
			int_zmat[1, 3] = 0;
			int_zmat[2, 0] = 0;
			int_zmat[2, 1] = 0;
			int_zmat[2, 2] = 2048;
			int_zmat[2, 3] = 0;
			int_zmat[3, 0] = 0;
			int_zmat[3, 1] = 0;
			int_zmat[3, 2] = 0;
			int_zmat[3, 3] = 2048;
			int_matmult(int_matrix, int_zmat, temp2);
		}
		/// <summary>
		/// Row-vector transform: local lx, ly, lz times the upper 3×3 block, plus row 3 as a
		/// translation. The cast to int truncates toward zero.
		/// </summary>
		void transform(sbobject ppmobject)
		{
			for (int i = 0; i < ppmobject.number_of_vertices; i++)
			{
				sbvertex v = new sbvertex();
				v = ppmobject.vertex[i];
				ppmobject.vertex[i].wx = (int)(v.lx * matrix[0, 0] + v.ly * matrix[1, 0] + v.lz * matrix[2, 0] + matrix[3, 0]);
				ppmobject.vertex[i].wy = (int)(v.lx * matrix[0, 1] + v.ly * matrix[1, 1] + v.lz * matrix[2, 1] + matrix[3, 1]);
				ppmobject.vertex[i].wz = (int)(v.lx * matrix[0, 2] + v.ly * matrix[1, 2] + v.lz * matrix[2, 2] + matrix[3, 2]);
			}
		}
		/// <summary>
		/// Each sum carries the 2048 factor and &gt;&gt;11 removes it. Example: lx = 10 with
		/// int_matrix[0,0] = 4096 and the other terms 0 gives 40960&gt;&gt;11 = 20.
		/// </summary>
		void int_transform(sbobject ppmobject)
		{
			for (int i = 0; i < ppmobject.number_of_vertices; i++)
			{
				sbvertex v = new sbvertex();
				v = ppmobject.vertex[i];
				ppmobject.vertex[i].wx = ((v.lx * int_matrix[0, 0] + v.ly * int_matrix[1, 0] + v.lz * int_matrix[2, 0] + int_matrix[3, 0]) >> 11);
				ppmobject.vertex[i].wy = ((v.lx * int_matrix[0, 1] + v.ly * int_matrix[1, 1] + v.lz * int_matrix[2, 1] + int_matrix[3, 1]) >> 11);
				ppmobject.vertex[i].wz = ((v.lx * int_matrix[0, 2] + v.ly * int_matrix[1, 2] + v.lz * int_matrix[2, 2] + int_matrix[3, 2]) >> 11);
			}
		}
		/// <summary>
		/// Only the upper-left 3×3 block of result is written; its row 3 and column 3 keep their
		/// earlier values.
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
		/// Sums all four terms and shifts right by 11 so two 2048-scaled factors stay in the 2048
		/// base (2048·2048&gt;&gt;11 = 2048). Only the 3×3 block is written.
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
		/// Copies only the upper-left 3×3 block.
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
		/// Sets bit 2 if any vertex has wz ≤ 0, and bit 1 once a second vertex has wz &gt; 0. So 3
		/// means at least two vertices in front and some behind, 1 means at least two in front and
		/// none behind, and 0 or 2 means at most one in front.
		/// </summary>
		int sichtbar(sbobject ppmobject, ref sbpolygon p)
		{
			p.sichtbar = 0;
			int i = 0, count = 0;
			for (i = 0; i < p.number_of_vertices; i++)
				if (ppmobject.vertex[p.vertex[i]].wz > 0)
				{
					count++;
					if (count > 1)
						p.sichtbar |= 1;
				}
				else
					p.sichtbar |= 2;
			return p.sichtbar;
		}
		/// <summary>
		/// Uses the sign of the z component of the cross product of edges a→b and a→c in world x/y.
		/// Zero, i.e. collinear points, also returns true.
		/// </summary>
		bool backface(sbobject ppmobject, sbpolygon p)
		{
			sbvertex a = ppmobject.vertex[p.vertex[0]];
			sbvertex b = ppmobject.vertex[p.vertex[1]];
			sbvertex c = ppmobject.vertex[p.vertex[2]];
			if ((((b.wx - a.wx) * (c.wy - a.wy) - (b.wy - a.wy) * (c.wx - a.wx))) >= 0)
				return true;
			else
				return false;
		}
		#endregion
	}
}
#pragma warning restore 1591
