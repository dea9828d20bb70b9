/*
 * Draws one cell on a GDI+ surface in the style chosen by Grafikmodus and handles the colour byte
 * of matrix cells. In Zellenausgabe, mode 202 draws a block or circle through Zellenform, and mode
 * 203 draws a line figure through Linienform, or a block for cells up to 2 pixels. Mode 204 draws
 * both, the second copy shifted right by ClHalbe2. Zellenfarbe maps bits 8 to 15 of a cell to a
 * ZellenPal entry, and Farbbits writes those bits according to Farbmodus; CLifeS_ZELLAUSG must be
 * set before Farbbits runs.
 */
using System;
using System.Drawing;

namespace CLS
{
	[System.CLSCompliant(true)]
	public class ZELLENAUSGABE : KLANGAUSGABE
	{
		zenraTra.BASIS_GLOBALS BGlobals;
		CLIFES_GLOBALS CLSGlobals;
		public CLIFES CLifeS_ZELLAUSG;

		#region Konstruktor
		public ZELLENAUSGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFES_GLOBALS CLifeSGlobals)
			: base (BasisGlobals, CLifeSGlobals)
		{
			BGlobals = BasisGlobals;
			CLSGlobals = CLifeSGlobals;
		}
		#endregion Konstruktor

		#region Zellenausgabe
		/// <summary>
		/// Z_d_ZAusg rounds the width up, e.g. Zellen_d 2.5 gives 3, which in modes 203 and 204
		/// means Linienform with pen width 1; widths above 4 get pen width 2. Exceptions are
		/// logged, not passed on.
		/// </summary>
		public void Zellenausgabe(int Zellenausgabemodus, Graphics GDIAusgabe, int Nachbarn, Point ZellenKoord, bool NeueZelle, Color Farbwert, short FarbIndex, bool Eingabe_Mode)
		{
			Point ZKo = Point.Empty;

			try
			{
				int Z_d_ZAusg = (int)Math.Ceiling(CLSGlobals.Zellen_d);

				if (CLSGlobals.Grafikmodus == 202 || CLSGlobals.Grafikmodus == 204)
				{
					Zellenform(Zellenausgabemodus, GDIAusgabe, ZellenKoord, NeueZelle, Farbwert, FarbIndex, Z_d_ZAusg);
				}
				if (CLSGlobals.Grafikmodus == 204 || CLSGlobals.Grafikmodus == 203)
				{	// Symmetrische Grafx F3
					if (CLSGlobals.Grafikmodus == 204)
					{
						ZKo.X = ZellenKoord.X + CLSGlobals.ClHalbe2;
					}
					else
					{
						ZKo.X = ZellenKoord.X;
					}
					ZKo.Y = ZellenKoord.Y;

					int Stiftbreite;
					if (Z_d_ZAusg > 4)
					{
						Stiftbreite = 2;
					}
					else
					{
						Stiftbreite = 1;
					}
					if (Z_d_ZAusg <= 2)
					{
						Zellenform(Zellenausgabemodus, GDIAusgabe, ZKo, NeueZelle, Farbwert, FarbIndex, Z_d_ZAusg);
					}
					else
					{
						Linienform(Zellenausgabemodus, GDIAusgabe, ZKo, NeueZelle, Farbwert, FarbIndex, Z_d_ZAusg, Eingabe_Mode, Nachbarn, Stiftbreite);
					}
				}
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}
		}

		/// <summary>
		/// A dead cell is painted in the clear colour ZellenPal[0]. Width 2 fills a square, width 3
		/// or more draws a circle only when Zellenausgabemodus is 1, and width 0 or 1 sets a single
		/// pixel.
		/// </summary>
		private void Zellenform(int Zellenausgabemodus, Graphics GDIAusgabe, Point ZKoord, bool NeueZelle, Color Farbwert, short FarbIndex, int Z_d_ZAusg)
		{
			Color Fabe;
			if (NeueZelle)
			{
				Fabe = Farbwert;
			}
			else
			{
				Fabe = CLSGlobals.ZellenPal[0];
			}
			if (Z_d_ZAusg >= 2)
			{
				if (Z_d_ZAusg < 3)
				{
					using (SolidBrush Spinsel = new SolidBrush(Fabe))
					{
						GDIAusgabe.FillRectangle(Spinsel, ZKoord.X, ZKoord.Y, Z_d_ZAusg, Z_d_ZAusg);
					}

				}
				else
				{
					if (Zellenausgabemodus == 1)
					{
						using (SolidBrush Spinsel = new SolidBrush(Fabe))
						{
							Pen F3ColorPen = new Pen(Fabe); // wird nur für die Randlinie benutzt
							// Da die Randlinie von FillEllipse immer zu zwei Dritteln von außen und zu einem Drittel von innen berechnet wird,
							// überlappt die Linie beim überlappen mit dem Nachbar. Die Randlinie wird deshalb separat berechnet:
							GDIAusgabe.DrawEllipse(F3ColorPen, ZKoord.X, ZKoord.Y, CLSGlobals.Zellen_d - 1.0f, CLSGlobals.Zellen_d - 1.0f);
							GDIAusgabe.FillEllipse(Spinsel, ZKoord.X, ZKoord.Y, CLSGlobals.Zellen_d - 1.0f, CLSGlobals.Zellen_d - 1.0f);
							F3ColorPen.Dispose();
						}
					}
				}
			}
			else
			{	// white_noise
				if (GDIAusgabe == BGlobals.BitmapGrafik)	// nutze das um Bitmap aufs Formular im Bildschirmspeicher zu zeichnen
				{
					BGlobals.BasisBitmap.SetPixel(ZKoord.X, ZKoord.Y, Fabe);
				}
				else
				{
					using (SolidBrush Spinsel = new SolidBrush(Fabe))
					{
						GDIAusgabe.FillRectangle(Spinsel, ZKoord.X, ZKoord.Y, 1, 1); // kleiner Punkt auf dem Formular
					}
				}
			}
		}

		/// <summary>
		/// Draws a cell as lines from its centre towards living neighbours, each spanning ZPGr
		/// pixels per axis, reading the mask layout of MatrixKorrektur.
		/// </summary>
		private void Linienform(int Zellenausgabemodus, Graphics GDIAusgabe, Point ZKoord, bool NeueZelle, Color Farbwert, short FarbIndex,
			int Z_d_ZAusg, bool Eingabe_Mode, int Nachbarn, int Stiftbreite)
		{
			Pen MaT = null;

			// Moves to the cell centre, e.g. width 8 shifts the corner by 4.
			ZKoord.X += Z_d_ZAusg / 2;
			ZKoord.Y += Z_d_ZAusg / 2;
			if (NeueZelle)
			{
				MaT = new Pen(Farbwert, Stiftbreite);
				
				// An isolated new cell gets no line, so a dot of pen width marks it.
				if ((Nachbarn & Byte.MaxValue) == 0)
				{
					using (Brush Pinsel = new SolidBrush(Farbwert))
					{
						GDIAusgabe.FillRectangle(Pinsel, ZKoord.X - (Stiftbreite - 1), ZKoord.Y - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
					}
				}

				// The south-west, south, south-east and east lines are drawn for every birth; the
				// other four only in Eingabe_Mode.
				if ((Nachbarn & 1) != 0)
				{
					GDIAusgabe.DrawLine(MaT, ZKoord.X - (CLSGlobals.ZPGr), ZKoord.Y + (CLSGlobals.ZPGr), ZKoord.X, ZKoord.Y);
				} //Südwestnachbar aus

				if ((Nachbarn & 2) != 0)
				{
					GDIAusgabe.DrawLine(MaT, ZKoord.X, ZKoord.Y + (CLSGlobals.ZPGr), ZKoord.X, ZKoord.Y);
				} //Südnachbar aus

				if ((Nachbarn & 4) != 0)
				{
					GDIAusgabe.DrawLine(MaT, ZKoord.X + (CLSGlobals.ZPGr), ZKoord.Y + (CLSGlobals.ZPGr), ZKoord.X, ZKoord.Y);
				} //Südostnachbar aus

				if ((Nachbarn & 8) != 0)
				{
					GDIAusgabe.DrawLine(MaT, ZKoord.X + (CLSGlobals.ZPGr), ZKoord.Y, ZKoord.X, ZKoord.Y);
				} //Ostnachbar aus

				MaT.Dispose();
				if (Eingabe_Mode)
				{
					MaT = new Pen(Farbwert, Stiftbreite);
					if ((Nachbarn & 16) != 0)
					{
						GDIAusgabe.DrawLine(MaT, ZKoord.X + (CLSGlobals.ZPGr), ZKoord.Y - (CLSGlobals.ZPGr), ZKoord.X, ZKoord.Y);
					}

					if ((Nachbarn & 32) != 0)
					{
						GDIAusgabe.DrawLine(MaT, ZKoord.X, ZKoord.Y - (CLSGlobals.ZPGr), ZKoord.X, ZKoord.Y);
					}

					if ((Nachbarn & 64) != 0)
					{
						GDIAusgabe.DrawLine(MaT, ZKoord.X - (CLSGlobals.ZPGr), ZKoord.Y - (CLSGlobals.ZPGr), ZKoord.X, ZKoord.Y);
					}

					if ((Nachbarn & 128) != 0)
					{
						GDIAusgabe.DrawLine(MaT, ZKoord.X - (CLSGlobals.ZPGr), ZKoord.Y, ZKoord.X, ZKoord.Y);
					}
					MaT.Dispose();
				}
			}
			else	// Zelle stirbt
			{
				// Every line to a living neighbour is erased in ZellenPal[0]. A pen wider than 1
				// also covers the neighbour's centre dot, so that dot is redrawn in ZellenPal[3],
				// the entry Zellenfarbe returns for colour index 0.
				Pen LöschenStift = new Pen(CLSGlobals.ZellenPal[0], Stiftbreite);
				Brush AlterPunkt = new SolidBrush(CLSGlobals.ZellenPal[3]);
				Brush Löschpinsel = new SolidBrush(CLSGlobals.ZellenPal[0]);

				GDIAusgabe.FillRectangle(Löschpinsel, ZKoord.X - (Stiftbreite - 1), ZKoord.Y - (Stiftbreite - 1), Stiftbreite, Stiftbreite);

				if ((Nachbarn & 1) != 0)
				{
					GDIAusgabe.DrawLine(LöschenStift, ZKoord.X, ZKoord.Y, ZKoord.X - (CLSGlobals.ZPGr), ZKoord.Y + (CLSGlobals.ZPGr));
					if (Stiftbreite > 1)
					{
						GDIAusgabe.FillRectangle(AlterPunkt, ZKoord.X - (CLSGlobals.ZPGr) - (Stiftbreite - 1), ZKoord.Y + (CLSGlobals.ZPGr) - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
					}
				} //Südwestnachbar aus
				if ((Nachbarn & 2) != 0)
				{
					GDIAusgabe.DrawLine(LöschenStift, ZKoord.X, ZKoord.Y, ZKoord.X, ZKoord.Y + (CLSGlobals.ZPGr));
					if (Stiftbreite > 1)
					{
						GDIAusgabe.FillRectangle(AlterPunkt, ZKoord.X - (Stiftbreite - 1), ZKoord.Y + (CLSGlobals.ZPGr) - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
					}
				} //Südnachbar aus
				if ((Nachbarn & 4) != 0)
				{
					GDIAusgabe.DrawLine(LöschenStift, ZKoord.X, ZKoord.Y, ZKoord.X + (CLSGlobals.ZPGr), ZKoord.Y + (CLSGlobals.ZPGr));
					if (Stiftbreite > 1)
					{
						GDIAusgabe.FillRectangle(AlterPunkt, ZKoord.X + (CLSGlobals.ZPGr) - (Stiftbreite - 1), ZKoord.Y + (CLSGlobals.ZPGr) - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
					}
				} //Südostnachbar aus
				if ((Nachbarn & 8) != 0)
				{
					GDIAusgabe.DrawLine(LöschenStift, ZKoord.X, ZKoord.Y, ZKoord.X + (CLSGlobals.ZPGr), ZKoord.Y);
					if (Stiftbreite > 1)
					{
						GDIAusgabe.FillRectangle(AlterPunkt, ZKoord.X + (CLSGlobals.ZPGr) - (Stiftbreite - 1), ZKoord.Y - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
					}
				} //Ostnachbar aus
				if ((Nachbarn & 16) != 0)
				{
					GDIAusgabe.DrawLine(LöschenStift, ZKoord.X, ZKoord.Y, ZKoord.X + (CLSGlobals.ZPGr), ZKoord.Y - (CLSGlobals.ZPGr));
					if (Stiftbreite > 1)
					{
						GDIAusgabe.FillRectangle(AlterPunkt, ZKoord.X + (CLSGlobals.ZPGr) - (Stiftbreite - 1), ZKoord.Y - (CLSGlobals.ZPGr) - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
					}
				} //Nordostnachbar aus
				if ((Nachbarn & 32) != 0)
				{
					GDIAusgabe.DrawLine(LöschenStift, ZKoord.X, ZKoord.Y, ZKoord.X, ZKoord.Y - (CLSGlobals.ZPGr));
					if (Stiftbreite > 1)
					{
						GDIAusgabe.FillRectangle(AlterPunkt, ZKoord.X - (Stiftbreite - 1), ZKoord.Y - (CLSGlobals.ZPGr) - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
					}
				} //Nordnachbar aus
				if ((Nachbarn & 64) != 0)
				{
					GDIAusgabe.DrawLine(LöschenStift, ZKoord.X, ZKoord.Y, ZKoord.X - (CLSGlobals.ZPGr), ZKoord.Y - (CLSGlobals.ZPGr));
					if (Stiftbreite > 1)
					{
						GDIAusgabe.FillRectangle(AlterPunkt, ZKoord.X - (CLSGlobals.ZPGr) - (Stiftbreite - 1), ZKoord.Y - (CLSGlobals.ZPGr) - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
					}
				} //Nordwestnachbar aus

				if ((Nachbarn & 128) != 0)
				{
					GDIAusgabe.DrawLine(LöschenStift, ZKoord.X, ZKoord.Y, ZKoord.X - (CLSGlobals.ZPGr), ZKoord.Y);
					if (Stiftbreite > 1)
					{
						GDIAusgabe.FillRectangle(AlterPunkt, ZKoord.X - (CLSGlobals.ZPGr) - (Stiftbreite - 1), ZKoord.Y - (Stiftbreite - 1), Stiftbreite, Stiftbreite);
					}
				} //Westnachbar aus
				LöschenStift.Dispose();
				Löschpinsel.Dispose();
				AlterPunkt.Dispose();
			}
		}

		/// <summary>
		/// Bits 8 to 15 hold the colour index, wrapped to Farbanzahl. Below 256 colours the indices
		/// are spread in steps of 16: with 32 colours temp is 2, so index 5 becomes 1 + 2 * 16 =
		/// 33. The final +3 keeps results off entries 0 to 2, ZellenPal[0] being the clear colour.
		/// </summary>
		public void Zellenfarbe(short Inhalt, out Color Farbwert, out short FarbIndex)
		{
			// The mask cuts off sign extension, so the index stays within 0 to 255 even when the
			// short is negative.
			FarbIndex = (short)((Inhalt >> 8) & 255);
			if (FarbIndex >= CLSGlobals.Farbanzahl)
			{
				FarbIndex = (short)(FarbIndex % CLSGlobals.Farbanzahl);
			}

			if (CLSGlobals.Farbanzahl < 256)
			{
				short temp = (short) (((CLSGlobals.Farbanzahl - 1) / 16 + 1));
				FarbIndex = (short) (( FarbIndex % temp) + ( (FarbIndex / temp) * 16));
			}

			FarbIndex += 3;
			Farbwert = CLSGlobals.ZellenPal[FarbIndex];
		}

		/// <summary>
		/// Works from the cell's state before the call. Farbmodus 403 advances a living cell's
		/// index by one every Farbwechsel generations; 404 stamps a dead cell with Generation /
		/// Farbwechsel, or Generation + 1 when Eingabe is false. Generation 25, Farbwechsel 10, no
		/// input: 26 / 10 = 2, upper byte 0x02.
		/// </summary>
		public void Farbbits(bool Eingabe, int MatrixXIndex)
		{
			short Zelle, Farbe;
			Zelle = CLifeS_ZELLAUSG.MatrixX[MatrixXIndex];
			if (((Zelle & 128) != 0) && (CLSGlobals.Farbmodus == 403) && ((CLSGlobals.Generation % CLSGlobals.Farbwechsel) == 0))
			{
				CLifeS_ZELLAUSG.MatrixX[MatrixXIndex] += 0x100;
			}
			if (((Zelle & 128) == 0) && (CLSGlobals.Farbmodus == 404))
			{
				if (Eingabe)
				{
					Farbe = (short)(CLSGlobals.Generation / CLSGlobals.Farbwechsel);
				}
				else
				{
					Farbe = (short)((CLSGlobals.Generation + 1) / CLSGlobals.Farbwechsel);
				}
				Farbe %= 256;
				Farbe <<= 8;
				// The low byte with the state bits is kept; only the colour byte is replaced.
				CLifeS_ZELLAUSG.MatrixX[MatrixXIndex] &= 0xff;
				CLifeS_ZELLAUSG.MatrixX[MatrixXIndex] |= Farbe;
			}
		}
		#endregion Zellenausgabe
	}
}
