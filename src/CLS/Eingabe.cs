/*
 * Applies a pointer edit flagged by CLSGlobals.LMTaste to the shared cell matrix and, at
 * generation 0, records the edited cells as a pattern list that can be placed again. Eingabe may
 * first wipe the board through Gen_0_ausgest. It then snaps the cursor to the cell grid, toggles
 * the cell through MatrixKorrektur and hands the result to the inherited Zellenausgabe for
 * drawing. Gen0_Daten keeps the list in CLSGlobals.Gen_0_Koord and, when bit 128 of Gestalten_Neu
 * is set, replays it through Koord_Umw and MatrixKorrektur. State is shared through CLSGlobals and
 * the CLIFES object in CLifeS_EINGABE.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Media;

namespace CLS
{
	[System.CLSCompliant(true)]
	public class EINGABE : ZELLENAUSGABE
	{
		zenraTra.BASIS_GLOBALS BGlobals;
		CLIFES_GLOBALS CLSGlobals;
		/// <summary>
		/// Matrix, counters and drawing helpers the methods here work on; it is dereferenced
		/// without a check, so it must be assigned before Eingabe runs.
		/// </summary>
		public CLIFES CLifeS_EINGABE;
		/// <summary>
		/// Set by Gen_0_ausgest after a died-out board is cleared; Eingabe reads it once to choose
		/// status code 65535 over 40, then clears it.
		/// </summary>
		bool Hzausgest;

		/// <summary>
		/// Pattern points as pixel offsets, filled by Koord_Umw; as in Gen_0_Koord, -1 ends the
		/// list and -2 marks a skipped entry.
		/// </summary>
		private Point[] Z0_Koord =  new Point[100];

		#region Konstruktor
		public EINGABE(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFES_GLOBALS CLifeSGlobals)
			: base(BasisGlobals, CLifeSGlobals)
		{
			BGlobals = BasisGlobals;
			CLSGlobals = CLifeSGlobals;
		}
		#endregion Konstruktor
		#region Eingabe_
		public void Eingabe()
		{
			Point ZellenKoord = Point.Empty;
			int Nachbarn = 0;
			bool NeueZelle = false;
			Color Farbwert = Color.Black;

			// With a fractional Zellen_d such as 2.5, input is refused unless a placement is
			// pending or the board has died out; the program is paused and the method returns.
			if (CLSGlobals.Zellen_d - (int)CLSGlobals.Zellen_d > 0.001f)
			{
				if ((CLifeS_EINGABE.Gestalten_Neu & 128) == 0)
				{
					if (!CLSGlobals.ausgestorben)
					{
						BGlobals.Pause = true;
						return;
					}
				}
			}

			try
			{
				if (CLSGlobals.HzGenNull || CLSGlobals.ausgestorben ||
					( ( CLSGlobals.ZellenAnz == 0 ) && CLSGlobals.Ausgabezwang ) )
				{
					Gen_0_ausgest(ref Hzausgest);
				}

				if (CLSGlobals.LMTaste)
				{
					CLSGlobals.LMTaste = CLSGlobals.konstant = CLSGlobals.alternierend = false;
					CLifeS_EINGABE.NeueEingabe = 255;

					// Snaps the cursor to the top-left pixel of its cell: ZPGr up to 1 uses the
					// cursor as is; below 4 the float width applies, e.g. Zellen_d 2.5 and X 7
					// give (int)(7 / 2.5) = 2, then 5; otherwise X 21 with ZPGr 8 gives 21 - 5 =
					// 16.
					if (CLSGlobals.ZPGr <= 1)
					{
						ZellenKoord.X = CLSGlobals.CursorPos.X;
						ZellenKoord.Y = CLSGlobals.CursorPos.Y;
					}
					else
					{
						if (CLSGlobals.ZPGr < 4)
						{
							ZellenKoord.X = (int)(CLSGlobals.Zellen_d * (int)(CLSGlobals.CursorPos.X / CLSGlobals.Zellen_d));
							ZellenKoord.Y = (int)(CLSGlobals.Zellen_d * (int)(CLSGlobals.CursorPos.Y / CLSGlobals.Zellen_d));
						}
						else
						{
							ZellenKoord.X = CLSGlobals.CursorPos.X - CLSGlobals.CursorPos.X % CLSGlobals.ZPGr;
							ZellenKoord.Y = CLSGlobals.CursorPos.Y - CLSGlobals.CursorPos.Y % CLSGlobals.ZPGr;
						}
					}
					// In Grafikmodus 204 a point in the right half is moved onto the matching
					// point of the left half; Zellenausgabe adds ClHalbe2 back for its right-half
					// copy.
					if (CLSGlobals.Grafikmodus == 204)
					{
						if (ZellenKoord.X >= CLSGlobals.ClHalbe2)
						{
							ZellenKoord.X -= CLSGlobals.ClHalbe2;
						}
					}
					MatrixKorrektur(out Nachbarn, out NeueZelle, out Farbwert, ZellenKoord);
					if (Hzausgest)
					{
						CLifeS_EINGABE.CLSProcs.StatusBarText(65535, CLSGlobals.Aktion, CLSGlobals.konstant, CLSGlobals.alternierend, CLSGlobals.ausgestorben, CLSGlobals.Generation,
							CLSGlobals.ZellenAnz, CLSGlobals.MausZellenPos, CLifeS_EINGABE.Gestalten_Neu);
						Hzausgest = false;
					}
					else
					{
						CLifeS_EINGABE.CLSProcs.StatusBarText(40, CLSGlobals.Aktion, CLSGlobals.konstant, CLSGlobals.alternierend, CLSGlobals.ausgestorben, CLSGlobals.Generation,
							CLSGlobals.ZellenAnz, CLSGlobals.MausZellenPos, CLifeS_EINGABE.Gestalten_Neu);
					}
					CLifeS_EINGABE.Zellenausgabe(CLSGlobals.Zellenausgabemodus, BGlobals.GDIPlus, Nachbarn, ZellenKoord, NeueZelle, Farbwert, 0, true);

				}

				// At generation 0 the edit also goes into the pattern list; later generations only
				// drop bit 128 of NeueEingabe.
				if (CLSGlobals.Generation == 0)
				{
					Gen0_Daten(ZellenKoord);
				}
				else
				{
					CLifeS_EINGABE.NeueEingabe &= 127;
				}
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
			}

		}
		#endregion Eingabe_

		#region Gen_0_ausgest
		/// <summary>
		/// Clears the surface to ZellenPal[0] and resets flags and counters to generation 0. The
		/// two status and scroll-bar updates exclude each other: the first needs HzGenNull false,
		/// the second runs only when it was true on entry.
		/// </summary>
		private void Gen_0_ausgest(ref bool Hzausgest)
		{
			BGlobals.GDIPlus.Clear(CLSGlobals.ZellenPal[0]);
			if (CLSGlobals.Grafikmodus == 204)
			{
				using (Pen Stift = new Pen(CLSGlobals.ZellenPal[3]))
				{
					BGlobals.GDIPlus.DrawLine(Stift, CLSGlobals.ClHalbe2 - 1, 0, CLSGlobals.ClHalbe2 - 1, BGlobals.GDIPlusClientSize.Height);
				}
			}

			if (CLSGlobals.ausgestorben && !CLSGlobals.HzGenNull)
			{
				if (CLSGlobals.Gestalten)
				{
					CLSGlobals.GenNull = false;
				}
				else
				{
					CLSGlobals.GenNull = false;
                    CLSGlobals.ColorLIFESound.ProgrammMenueOnClick(BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4], EventArgs.Empty);
				}
				CLifeS_EINGABE.CLSProcs.StatusBarText(65535, CLSGlobals.Aktion, CLSGlobals.konstant, CLSGlobals.alternierend, CLSGlobals.ausgestorben, CLSGlobals.Generation,
					CLSGlobals.ZellenAnz, CLSGlobals.MausZellenPos, CLifeS_EINGABE.Gestalten_Neu);

				Hzausgest = true;
				CLSGlobals.HzGenNull = false;
				Point Workv = new Point(2, 1);
				Point Musv	= new Point(2, 1);
				CLifeS_EINGABE.CLSProcs.Rollbalkenverw(Workv, Musv, CLSGlobals.MatrAusgNp, true);
				if (CLSGlobals.Gestalten)
				{
					BGlobals.BPrj.Arbeitsthread_pausieren(1000);
				}
			}

			CLSGlobals.konstant = CLSGlobals.alternierend = CLSGlobals.LMTaste = false;
			CLSGlobals.ausgestorben = CLSGlobals.Ausgabezwang = false;
			CLSGlobals.Generation = 0;
			CLSGlobals.ZellenAnz = 0;
			CLifeS_EINGABE.Gen_0_Eing = 255;
			if (CLSGlobals.HzGenNull) //Bei Rollbalken abschließen
			{
				CLifeS_EINGABE.CLSProcs.StatusBarText(65535, CLSGlobals.Aktion, CLSGlobals.konstant, CLSGlobals.alternierend, CLSGlobals.ausgestorben, CLSGlobals.Generation,
					CLSGlobals.ZellenAnz, CLSGlobals.MausZellenPos, CLifeS_EINGABE.Gestalten_Neu);
				Point Workv = new Point(2, 1);
				Point Musv = new Point(2, 1);
				CLifeS_EINGABE.CLSProcs.Rollbalkenverw(Workv, Musv, CLSGlobals.MatrAusgNp, true);
				CLSGlobals.HzGenNull = false;
			}
		}
		#endregion Gen_0_ausgest
		#region MatrixKorrektur
		private void MatrixKorrektur(out int Nachbarn, out bool NeueZelle, out Color Farbwert, Point ZellenKoord)
		{
			short Inhalt, FarbIndex;
			int Nummer, i;
			Point ZellenPos = Point.Empty;

			// Pixel to matrix cell: divide by the cell size and add MatrAusgNp - 1, so ZPGr 8,
			// MatrAusgNp (1, 1) and pixel (16, 24) give cell (2, 3). During a placement a negative
			// ZPGr is divided out by its absolute value, matching Koord_Umw.
			if (((CLifeS_EINGABE.Gestalten_Neu & 128) != 0) && (CLSGlobals.ZPGr < 0))
			{
				ZellenPos.X = CLSGlobals.MatrAusgNp.X - 1 + ZellenKoord.X / (-CLSGlobals.ZPGr);
				ZellenPos.Y = CLSGlobals.MatrAusgNp.Y - 1 + ZellenKoord.Y / (-CLSGlobals.ZPGr);
			}
			else
			{
				if (CLSGlobals.ZPGr < 4)	// Zellen_d ist definiert
				{
					ZellenPos.X = CLSGlobals.MatrAusgNp.X - 1 + (int)(ZellenKoord.X / CLSGlobals.Zellen_d);
					ZellenPos.Y = CLSGlobals.MatrAusgNp.Y - 1 + (int)(ZellenKoord.Y / CLSGlobals.Zellen_d);
				}
				else
				{
					ZellenPos.X = CLSGlobals.MatrAusgNp.X - 1 + ZellenKoord.X / CLSGlobals.ZPGr;
					ZellenPos.Y = CLSGlobals.MatrAusgNp.Y - 1 + ZellenKoord.Y / CLSGlobals.ZPGr;
				}
			}
			Nummer = ZellenPos.Y * CLifeS_EINGABE.MatrixSpalten + ZellenPos.X;
			Inhalt = CLifeS_EINGABE.MatrixX[Nummer];
			// Bit 128 marks a living cell. A kill writes 0, dropping the colour byte too; a birth
			// lets Farbbits set the colour byte first, then sets bits 128 and 64.
			if ((Inhalt & 128) != 0)
			{
				NeueZelle = false;
				CLSGlobals.ZellenAnz--;
				CLifeS_EINGABE.MatrixX[Nummer] = 0;
				CLifeS_EINGABE.ZproZ[ZellenPos.Y]--;
				CLifeS_EINGABE.ZproS[ZellenPos.X]--;
			}
			else
			{
				NeueZelle = true;
				CLSGlobals.ZellenAnz++;
				CLifeS_EINGABE.Farbbits(true, Nummer);
				CLifeS_EINGABE.MatrixX[Nummer] |= 192;
				CLifeS_EINGABE.ZproZ[ZellenPos.Y]++;
				CLifeS_EINGABE.ZproS[ZellenPos.X]++;
			}

			Inhalt = CLifeS_EINGABE.MatrixX[Nummer];
			CLifeS_EINGABE.Zellenfarbe(Inhalt, out Farbwert, out FarbIndex);
			// One bit per living neighbour, 128 W, 64 NW, 32 N, 16 NE, 8 E, 4 SE, 2 S, 1 SW;
			// Linienform reads the same layout.
			Nachbarn = 0;
			if ((CLifeS_EINGABE.MatrixX[Nummer - 1] & 128) != 0)
			{
				Nachbarn = Nachbarn | 128;
			} //Westnachbar lebt
			if ((CLifeS_EINGABE.MatrixX[Nummer - CLifeS_EINGABE.MatrixSpalten - 1] & 128) != 0)
			{
				Nachbarn = Nachbarn | 64;
			} //Nordwestnachbar lebt
			if ((CLifeS_EINGABE.MatrixX[Nummer - CLifeS_EINGABE.MatrixSpalten] & 128) != 0)
			{
				Nachbarn = Nachbarn | 32;
			} //Nordnachbar lebt
			if ((CLifeS_EINGABE.MatrixX[Nummer - CLifeS_EINGABE.MatrixSpalten + 1] & 128) != 0)
			{
				Nachbarn = Nachbarn | 16;
			} //Nordostnachbar lebt
			if ((CLifeS_EINGABE.MatrixX[Nummer + 1] & 128) != 0)
			{
				Nachbarn = Nachbarn | 8;
			} //Ostnachbar lebt
			if ((CLifeS_EINGABE.MatrixX[Nummer + CLifeS_EINGABE.MatrixSpalten + 1] & 128) != 0)
			{
				Nachbarn = Nachbarn | 4;
			} //Südostnachbar lebt
			if ((CLifeS_EINGABE.MatrixX[Nummer + CLifeS_EINGABE.MatrixSpalten] & 128) != 0)
			{
				Nachbarn = Nachbarn | 2;
			} //Südnachbar lebt
			if ((CLifeS_EINGABE.MatrixX[Nummer + CLifeS_EINGABE.MatrixSpalten - 1] & 128) != 0)
			{
				Nachbarn = Nachbarn | 1;
			} //Südwestnachbar lebt

			// The first scan from the bottom finds the highest occupied row for LbZ; the second
			// continues from there and keeps overwriting EbZ, ending at the lowest one. Counts in
			// rows 3 and 7 give LbZ 7, EbZ 3.
			i = CLifeS_EINGABE.MatrixZeilen -1;
			for (; i >= 0; i--)
			{
				if (CLifeS_EINGABE.ZproZ[i] != 0)
				{
					CLifeS_EINGABE.LbZ = i;
					break;
				}
			}
			if (i >= 0)
			{
				for (; i >= 0; i--)
				{
					if (CLifeS_EINGABE.ZproZ[i] != 0)
					{
						CLifeS_EINGABE.EbZ = i;
					}
				}
			}
			else
			{
				CLifeS_EINGABE.LbZ = 0;
				CLifeS_EINGABE.EbZ = 0;
				CLSGlobals.Generation = 0;
			}

			i = CLifeS_EINGABE.MatrixSpalten -1;
			for (; i >= 0; i--)
			{
				if (CLifeS_EINGABE.ZproS[i] != 0)
				{
					CLifeS_EINGABE.LbS = i;
					break;
				}
			}
			if (i >= 0)
			{
				for (; i >= 0; i--)
				{
					if (CLifeS_EINGABE.ZproS[i] != 0)
					{
						CLifeS_EINGABE.EbS = i;
					}
				}
			}
			else
			{
				CLifeS_EINGABE.LbS = 0;
				CLifeS_EINGABE.EbS = 0;
			}
		}
		#endregion MatrixKorrektur

		#region Gen0_Daten
		/// <summary>
		/// Maintains the generation-0 pattern list in cell units and, when a placement is pending,
		/// applies that list to the matrix.
		/// </summary>
		private void Gen0_Daten(Point ZellenKoord)
		{
			// Once after each reset, since Gen_0_Ausgest sets Gen_0_Eing to 255, the list is
			// emptied by putting the -1 end marker in slot 0, and RRAdr[RRIndex] is copied to
			// Gen_0_RR and parsed into Gen0_RRLeben and Gen0_RRNeue.
			if (((CLifeS_EINGABE.Gen_0_Eing & 128) != 0) && ((CLifeS_EINGABE.Gestalten_Neu & 128) == 0))
			{
				CLSGlobals.Gen_0_Koord[0].X = CLSGlobals.Gen_0_Koord[0].Y = -1;
				CLSGlobals.Gen_0_RR.Remove(0, CLSGlobals.Gen_0_RR.Length);
				CLSGlobals.Gen_0_RR.Insert(0, CLSGlobals.RRAdr[CLSGlobals.RRIndex].ToString());
				CLSGlobals.ColorLIFESound.CLSProcs.RREingUmw(ref CLSGlobals.Gen0_RRLeben, ref CLSGlobals.Gen0_RRNeue, CLSGlobals.Gen_0_RR.ToString());
			}
			CLifeS_EINGABE.Gen_0_Eing &= 127;

			// Only edits at the default size Z_dDef are recorded. Editing a listed cell again
			// marks its slot -2 instead of shifting the list, mirroring the kill in
			// MatrixKorrektur.
			if (((CLifeS_EINGABE.NeueEingabe & 128) != 0) && (CLSGlobals.Zellen_d == CLSGlobals.Z_dDef))
			{
				Point Hzpoint = ZellenKoord;
				Hzpoint.X /= CLSGlobals.ZPGr;
				Hzpoint.Y /= CLSGlobals.ZPGr;
				int Nr = 0;
				while ((Nr < 100) && (CLSGlobals.Gen_0_Koord[Nr].X != -1))
				{
					if ((Hzpoint.X == CLSGlobals.Gen_0_Koord[Nr].X) && (Hzpoint.Y == CLSGlobals.Gen_0_Koord[Nr].Y))
					{
						CLSGlobals.Gen_0_Koord[Nr].X = CLSGlobals.Gen_0_Koord[Nr].Y = -2;
						break;
					}
					Nr++;
				}

				// Not found: the point fills the first -2 slot or is appended at the -1 end with a
				// new marker behind it. Slot 99 never receives a point, so at most 99 fit; a full
				// list only plays a sound.
				if ((Nr == 100) || (CLSGlobals.Gen_0_Koord[Nr].X != -2))
				{	// nicht gefunden
					Nr = 0;
					while ((CLSGlobals.Gen_0_Koord[Nr].X != -1) && (CLSGlobals.Gen_0_Koord[Nr].X != -2) && (Nr < 99))
					{
						Nr++;
					}
					if (Nr < 99)
					{
						if (CLSGlobals.Gen_0_Koord[Nr].X == -1)
						{
							CLSGlobals.Gen_0_Koord[Nr].X = Hzpoint.X;
							CLSGlobals.Gen_0_Koord[Nr].Y = Hzpoint.Y;
							CLSGlobals.Gen_0_Koord[Nr + 1].X = -1;
							CLSGlobals.Gen_0_Koord[Nr + 1].Y = -1;
						}
						else
						{
							CLSGlobals.Gen_0_Koord[Nr].X = Hzpoint.X;
							CLSGlobals.Gen_0_Koord[Nr].Y = Hzpoint.Y;
						}
					}
					else
					{
						SystemSounds.Question.Play();
					}
				}
			}
			CLifeS_EINGABE.NeueEingabe &= 127;

			// Koord_Umw turns the list into pixel offsets from the pattern's top-left corner and
			// MatrixKorrektur toggles each kept point; nothing is drawn here, Ausgabezwang is set
			// instead.
			if ((CLifeS_EINGABE.Gestalten_Neu & 128) != 0)
			{
				Koord_Umw(Z0_Koord);
				int Nr = 0;
				int Nachbarn;
				bool Hzin;
				Color Farbwert;

				while ((Nr < 100) && Z0_Koord[Nr].X != -1)
				{
					if (Z0_Koord[Nr].X != -2)
					{
						MatrixKorrektur(out Nachbarn, out Hzin, out Farbwert, Z0_Koord[Nr]);
					}
					Nr++;
				}
				CLifeS_EINGABE.Gestalten_Neu &= 127;
				CLSGlobals.Ausgabezwang = true;
				if (CLSGlobals.Gestalten)
				{
					CLSGlobals.GenNull = CLSGlobals.HzGenNull = false;
					CLSGlobals.AktGen = CLSGlobals.Ende = false;
				}
			}
		}
		#endregion Gen0_Daten
		#region Koord_Umw
		/// <summary>
		/// Copies Gen_0_Koord into Z0_Koord, moves the pattern so its smallest X and Y become 0 and
		/// scales cells to pixels by |ZPGr|: (5, 7) and (8, 9) with ZPGr -4 become (0, 0) and (3,
		/// 2), then (0, 0) and (12, 8).
		/// </summary>
		private void Koord_Umw(Point[] Z0_Koord)
		{
			Point KoordMin = new Point(int.MaxValue, int.MaxValue);
			int Nr = 0;
			bool Ausgestorben = false;

			for (; ; )
			{
				Z0_Koord[Nr] = CLSGlobals.Gen_0_Koord[Nr];
				if ((Z0_Koord[Nr].X != -1) && (Z0_Koord[Nr].X != -2))
				{
					if (KoordMin.X > Z0_Koord[Nr].X)
					{
						KoordMin.X = Z0_Koord[Nr].X;
					}
					if (KoordMin.Y > Z0_Koord[Nr].Y)
					{
						KoordMin.Y = Z0_Koord[Nr].Y;
					}
				}
				Nr++;
				// The test looks at the entry just copied, so the -1 marker is copied too.
				if (CLSGlobals.Gen_0_Koord[Nr-1].X == -1 || Nr >= 100)
				{
					break;
				}
			}

			Nr = 0;
			while ((Nr < 100) && (Z0_Koord[Nr].X != -1))
			{
				if (Z0_Koord[Nr].X != -2)
				{
					Z0_Koord[Nr].X -= KoordMin.X;
					Z0_Koord[Nr].Y -= KoordMin.Y;
					// A point beyond FensterGr after the shift is dropped as -2, and the whole
					// placement is then cancelled below.
					if (Z0_Koord[Nr].X > CLSGlobals.FensterGr.X || Z0_Koord[Nr].Y > CLSGlobals.FensterGr.Y)
					{
						Z0_Koord[Nr].X = Z0_Koord[Nr].Y = -2;
						Ausgestorben = true;
					}
					else
					{
						Z0_Koord[Nr].X *= Math.Abs(CLSGlobals.ZPGr);
						Z0_Koord[Nr].Y *= Math.Abs(CLSGlobals.ZPGr);
					}
				}
				Nr++;
			}

			if (Ausgestorben)
			{
				CLSGlobals.Gestalten = false;
				CLifeS_EINGABE.Gestalten_Neu = 0;
				CLSGlobals.GenNull = CLSGlobals.HzGenNull = false;
				CLSGlobals.AktGen = true;

				// If the MDI parent is the theater form and its CLS_Ablauf_Dialog is owned by this
				// form, that dialog's Gestalten_Init is called as well.
				TheaterPrj.ALMEZO_THEATER TheaterForm = CLSGlobals.ColorLIFESound.MdiParent as TheaterPrj.ALMEZO_THEATER;
				if (TheaterForm != null)
				{
					if (TheaterForm.TheaterGlobals.CLS_Ablauf_Dialog != null)
					{
						if (TheaterForm.TheaterGlobals.CLS_Ablauf_Dialog.Owner == CLSGlobals.ColorLIFESound)
						{
							TheaterForm.TheaterGlobals.CLS_Ablauf_Dialog.Gestalten_Init(true, false);
						}
					}
				}
				SystemSounds.Question.Play();
				// Texts are indexed by User_Language - 1, so language numbers start at 1.
				MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 5], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}
		#endregion Koord_Umw
	}
}
