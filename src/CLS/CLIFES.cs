/*
 * Runs one Color LIFE Sound window in small steps. Each CLifeS call takes cell input, draws, or
 * computes part of a generation through the inherited RECHNEN code, and then drives the sound
 * pass. Between generations it first handles the generation-0 reset and allocates or resizes the
 * cell matrix, so rows are never computed while the matrix changes. Matrix_Transfer replaces
 * MatrixX, ZproS and ZproZ, and moves the occupied block and the view origin together.
 * CLIFES_GLOBALS holds the shared state: Aktion picks the next phase and Gr_Init requests
 * reinitialisation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TheaterPrj;

namespace CLS
{
	[System.CLSCompliant(true)]
	public class CLIFES : RECHNEN
	{
		/// <summary>
		/// Shared settings and flow state of the window; the same object is also handed to the base
		/// class.
		/// </summary>
		zenraTra.BASIS_GLOBALS BGlobals;
		CLIFES_GLOBALS CLSGlobals;

		/// <summary>
		/// Helpers for cell-size steps and palette shading; Grafik_Init dereferences it without a
		/// check, so it has to be set before the first CLifeS call.
		/// </summary>
		public CLIFES_PROCS CLSProcs;
		/// <summary>
		/// Instance that receives the new arrays in Matrix_Transfer, while the sizes and bounds
		/// there are written to this instance.
		/// </summary>
		public CLIFES CLifeS_SPVW;

		// Zellenmatrix: Bit 128 lebt, Bit 64 lebt in der nächsten Generation, oberes Byte Farbindex.
		// Lebende Zellen bleiben in den Spalten/Zeilen 2 .. Größe-3 (RECHNEN liest ±1 um EbS-1/EbZ-1).
		public short[] MatrixX;
		/// <summary>
		/// Row-major layout: the cell in column s and row z is MatrixX[z * MatrixSpalten + s].
		/// </summary>
		public int MatrixSpalten;
		public int MatrixZeilen;
		public int[] ZproS;				// Zellen pro Spalte
		public int[] ZproZ;				// Zellen pro Zeile
		public int EbS, EbZ, LbS, LbZ;	// erste/letzte belegte Spalte und Zeile (EbZ 0: leer)
		public int Transfer;			// nach Matrixtransfer: 1 RECHNEN, 2 AUSGABE ganz, 4 Zeilenberechnung neu
		public int NeueEingabe;
		public int Gen_0_Eing;
		/// <summary>
		/// Bit 128 puts the next step into input mode and, at generation 0 with Gestalten on,
		/// restores the generation-0 rule.
		/// </summary>
		public int Gestalten_Neu;
		public Point FZGrNeu;			// Matrix in Fenstergröße: keine Rollbalken
		public bool ClKlangausgabe;		// Klangdurchlauf über die Zellen
		public bool Neue_Positionen;
		public bool Neuer_Klangtakt;
		public int Klangtakt;

		/// <summary>
		/// While true, CLifeS skips setup and the minimum-time check, so every row of one
		/// generation is finished before anything else runs.
		/// </summary>
		private bool Zeilenrechnung;	// Generation in Berechnung
		/// <summary>
		/// Environment.TickCount when the current generation started; Mindestzeit is measured from
		/// here.
		/// </summary>
		private int Rechenstart;
		/// <summary>
		/// Values used by the last Fenstergroesse; when either differs, the next step recomputes
		/// the window size.
		/// </summary>
		private float Zellen_d_alt;
		private int Grafikmodus_alt;

		#region Konstruktor
		public CLIFES(zenraTra.BASIS_GLOBALS BasisGlobals, CLIFES_GLOBALS CLifeSGlobals)
			: base(BasisGlobals, CLifeSGlobals)
		{
			BGlobals = BasisGlobals;
			CLSGlobals = CLifeSGlobals;
		}
		#endregion Konstruktor

		#region CLifeS
		// Ein Schritt des Arbeitsthreads: Speicher, Eingabe, eine Zeile rechnen oder ausgeben, Klang.
		public void CLifeS()
		{
			// Captured once, so a reset the menu sets during this step can be detected by the
			// check further down.
			bool HzGenNull = CLSGlobals.HzGenNull;	// das Menü setzt es aus dem UI-Thread
			if (!Zeilenrechnung)
			{
				if (HzGenNull)
				{	// Generation 0: nach Gestaltungsneustart Anfangsrechenregel zurück, Matrix löschen
					// Only for a design restart not driven by the rule list: the current rule slot
					// is overwritten with Gen_0_RR, and the flow dialog is refreshed only if this
					// window owns it.
					if ((Gestalten_Neu & 128) != 0 && CLSGlobals.Gestalten && !CLSGlobals.ausRRListe)
					{
						CLSGlobals.RRLeben = CLSGlobals.Gen0_RRLeben;
						CLSGlobals.RRNeue = CLSGlobals.Gen0_RRNeue;
						CLSGlobals.RRAdr[CLSGlobals.RRIndex].Remove(0, CLSGlobals.RRAdr[CLSGlobals.RRIndex].Length);
						CLSGlobals.RRAdr[CLSGlobals.RRIndex].Insert(0, CLSGlobals.Gen_0_RR.ToString());
						ALMEZO_THEATER hz = CLSGlobals.ColorLIFESound.MdiParent as ALMEZO_THEATER;
						if (hz != null && hz.TheaterGlobals.CLS_Ablauf_Dialog != null && hz.TheaterGlobals.CLS_Ablauf_Dialog.Owner == CLSGlobals.ColorLIFESound)
							hz.TheaterGlobals.CLS_Ablauf_Dialog.Generationen_Init(true, false);
					}
					// Empty bounds (EbZ 0) plus Gr_Init bit 1 make Grafik_Init below drop the
					// matrix and allocate a fresh one at window size.
					EbS = EbZ = LbS = LbZ = 0;
					CLSGlobals.ZellenAnz = 0;
					CLSGlobals.Gr_Init |= 1;
				}
				// Any Gr_Init bit except 16 (mask 0xFFEF) forces full initialisation; Grafik_Init
				// then clears every bit except 16.
				if (MatrixX == null || (CLSGlobals.Gr_Init & 0xFFEF) != 0)
				{
					if (!Grafik_Init()) return;
				}
				else
				{
					// Otherwise only a changed cell size or mode recomputes the visible cell
					// counts; Matrixgroesse runs every step to keep the border margins.
					if (CLSGlobals.Zellen_d != Zellen_d_alt || CLSGlobals.Grafikmodus != Grafikmodus_alt) Fenstergroesse();
					Matrixgroesse();
				}
			}

			// Input is accepted only between generations, never while rows are being computed.
			bool Eingabemodus = !Zeilenrechnung && (CLSGlobals.GenNull || CLSGlobals.AktGen || (Gestalten_Neu & 128) != 0 || CLSGlobals.ausgestorben);
			// If the menu requested generation 0 after the capture above, the step ends here, so
			// the next step clears the matrix before any input.
			if (CLSGlobals.HzGenNull && !HzGenNull) return;	// erst löschen, dann Eingabe
			// When input begins with cells present and a redraw pending, Aktion 2 sends this step
			// to Ausgabe instead of Eingabe.
			if (Eingabemodus && CLSGlobals.Ausgabezwang && CLSGlobals.ZellenAnz > 0 && !CLSGlobals.HzGenNull && (Gestalten_Neu & 128) == 0 && !CLSGlobals.ausgestorben)
				CLSGlobals.Aktion = 2;	// Zellen neu zeichnen, danach weiter Eingabe
			if (Eingabemodus && CLSGlobals.Aktion != 2)
			{
				CLSGlobals.Aktion = 4;
				Eingabe();
			}
			else if (CLSGlobals.Aktion == 4)
			{	// Eingabe beendet: Generation anzeigen
				CLSGlobals.Aktion = 2;
			}
			else if (CLSGlobals.Aktion == 2)
			{
				Ausgabe();
			}
			else if (Zeilenrechnung || (!CLSGlobals.Ende && Environment.TickCount - Rechenstart >= CLSGlobals.Mindestzeit))
			{
				// Reset only when a generation starts: with Mindestzeit 500, the next generation
				// begins at least 500 ms after the previous one began, however many steps its rows
				// took.
				if (!Zeilenrechnung) Rechenstart = Environment.TickCount;
				Rechnen();
				// Aktion 1 or 3 after Rechnen means rows remain, so the following steps go
				// straight back to Rechnen.
				Zeilenrechnung = (CLSGlobals.Aktion == 1 || CLSGlobals.Aktion == 3) && !CLSGlobals.GenNull;
				if (CLSGlobals.Aktion == 2 && EbZ > 0)
				{	// Generation berechnet
					if (CLSGlobals.Grundfarben_fortlaufend) Grundfarben_verschieben();
					if (CLSGlobals.ZPGrvar) Zoom_variabel();
					// The first computed generation with an active sound theme starts the sound
					// pass; the value 10 in ClGrafikklangInit lasts for one Klangausgabe call
					// only, because it is cleared to 0 after that call.
					if (CLSGlobals.DS_Art != 0 && !ClKlangausgabe)
					{
						ClKlangausgabe = true;
						if (CLSGlobals.ClGrafikklangInit == 0) CLSGlobals.ClGrafikklangInit = 10;
					}
				}
			}

			if (CLSGlobals.DS_Art != 0 || ClKlangausgabe)
			{
				Klangausgabe();
				CLSGlobals.ClGrafikklangInit = 0;
			}
		}
		#endregion CLifeS

		#region Speicherverwaltung
		// Zellengröße, Fenstergröße, Palette; leere Matrix in Fenstergröße neu, sonst Zellen behalten.
		private bool Grafik_Init()
		{
			CLSProcs.Zellen_d_Array_Index(ref CLSGlobals.Zellen_d, 16);
			Fenstergroesse();
			// Assigning the property to itself runs its setter, which reselects ZellenPal and sets
			// Ausgabezwang.
			CLSGlobals.PalettenListenIndex = CLSGlobals.PalettenListenIndex;
			// A non-empty matrix is kept. Only a missing or empty one is rebuilt, with two spare
			// cells on each side of the window (FensterGr + 4) and the view origin back at (3, 3).
			if (MatrixX == null || EbZ <= 0)
			{
				MatrixX = null; ZproS = ZproZ = null;
				CLSGlobals.MatrAusgNp = new Point(3, 3);
				// On allocation failure the user is told and the program paused; Gr_Init stays
				// set, so a later step tries Grafik_Init again.
				if (!Matrix_Transfer(CLSGlobals.FensterGr.X + 4, CLSGlobals.FensterGr.Y + 4, 0, 0))
				{
					System.Media.SystemSounds.Exclamation.Play();
					MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 0], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
					BGlobals.Pause = true;
					return false;
				}
			}
			Matrixgroesse();
			// Keeps only bit 16, which does not trigger reinitialisation.
			CLSGlobals.Gr_Init &= 16;
			return true;
		}

		// Sichtbare Zellen (angeschnittene mitgezählt); Grafikmodus 204: linke Hälfte bis ClHalbe2
		private void Fenstergroesse()
		{
			int Breite = BGlobals.GDIPlusClientSize.Width;
			if (CLSGlobals.Grafikmodus == 204) Breite = CLSGlobals.ClHalbe2;
			// Float division rounded up counts partly visible cells: 805 px at Zellen_d 10 gives
			// 80.5, so 81 columns.
			CLSGlobals.FensterGr.X = (int)Math.Ceiling(Breite / CLSGlobals.Zellen_d);
			CLSGlobals.FensterGr.Y = (int)Math.Ceiling(BGlobals.GDIPlusClientSize.Height / CLSGlobals.Zellen_d);
			Zellen_d_alt = CLSGlobals.Zellen_d;
			Grafikmodus_alt = CLSGlobals.Grafikmodus;
			CLSGlobals.Ausgabezwang = true;
		}

		// Matrix deckt das Fenster ab; Zellen am Rand: Matrix vergrößern, links/oben verschieben.
		private void Matrixgroesse()
		{
			int dS = 0, dZ = 0;
			// The matrix never shrinks here: each dimension stays at least its current size and at
			// least the window plus 4.
			int S = Math.Max(MatrixSpalten, CLSGlobals.FensterGr.X + 4), Z = Math.Max(MatrixZeilen, CLSGlobals.FensterGr.Y + 4);
			if (EbZ > 0)
			{
				// The growth step is a quarter of the window plus 2, so 81 visible columns give
				// 22. Cells within 2 of the left or top edge shift the block right or down by that
				// step. Cells beyond size-3 enlarge the size to last column plus 3 plus the step.
				int ZwS = CLSGlobals.FensterGr.X / 4 + 2, ZwZ = CLSGlobals.FensterGr.Y / 4 + 2;	// Zuwachs
				if (EbS < 2) { dS = ZwS; S += ZwS; }
				if (EbZ < 2) { dZ = ZwZ; Z += ZwZ; }
				if (LbS + dS > S - 3) S = LbS + dS + 3 + ZwS;
				if (LbZ + dZ > Z - 3) Z = LbZ + dZ + 3 + ZwZ;
			}
			// Reallocates only when the size or offset changes. On failure, input stops and
			// generation 0 is requested, so the next step clears the matrix.
			if ((dS != 0 || dZ != 0 || S != MatrixSpalten || Z != MatrixZeilen) && !Matrix_Transfer(S, Z, dS, dZ))
			{
				System.Media.SystemSounds.Exclamation.Play();
				MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
				CLSGlobals.AktGen = false;
				CLSGlobals.GenNull = CLSGlobals.HzGenNull = true;
				Gestalten_Neu = (int)ErgebnisKennung.Default;
			}
			// The view origin is clamped to 3 through size minus window minus 2; an upper limit of
			// 3 or less means the whole matrix fits the window.
			Point Max = new Point(Math.Max(3, MatrixSpalten - CLSGlobals.FensterGr.X - 2), Math.Max(3, MatrixZeilen - CLSGlobals.FensterGr.Y - 2));
			CLSGlobals.MatrAusgNp.X = Math.Min(Math.Max(CLSGlobals.MatrAusgNp.X, 3), Max.X);
			CLSGlobals.MatrAusgNp.Y = Math.Min(Math.Max(CLSGlobals.MatrAusgNp.Y, 3), Max.Y);
			FZGrNeu.X = Max.X <= 3 ? 1 : 0;
			FZGrNeu.Y = Max.Y <= 3 ? 1 : 0;
		}

		// Neue Matrix Spalten x Zeilen, belegter Bereich um dS/dZ verschoben übertragen
		private bool Matrix_Transfer(int Spalten, int Zeilen, int dS, int dZ)
		{
			short[] HzMatrix;
			int[] HzS, HzZ;
			// All three arrays are allocated before anything is modified, so an
			// OutOfMemoryException leaves the old matrix and bounds intact.
			try
			{
				HzMatrix = new short[Spalten * Zeilen];
				HzS = new int[Spalten];
				HzZ = new int[Zeilen];
			}
			catch (OutOfMemoryException)
			{
				return false;
			}
			if (MatrixX != null && EbZ > 0)
			{
				// Only the occupied rectangle is copied, one row at a time; with dS 22, a cell in
				// column 2 lands in column 24.
				for (int z = EbZ; z <= LbZ; z++)
					Array.Copy(MatrixX, z * MatrixSpalten + EbS, HzMatrix, (z + dZ) * Spalten + EbS + dS, LbS - EbS + 1);
				Array.Copy(ZproS, EbS, HzS, EbS + dS, LbS - EbS + 1);
				Array.Copy(ZproZ, EbZ, HzZ, EbZ + dZ, LbZ - EbZ + 1);
				EbS += dS; LbS += dS; EbZ += dZ; LbZ += dZ;
			}
			else
			{
				EbS = EbZ = LbS = LbZ = 0;
			}
			CLifeS_SPVW.MatrixX = HzMatrix;
			CLifeS_SPVW.ZproS = HzS;
			CLifeS_SPVW.ZproZ = HzZ;
			MatrixSpalten = Spalten;
			MatrixZeilen = Zeilen;
			// The view origin shifts with the cells, so the picture stays where it was.
			CLSGlobals.MatrAusgNp.X += dS;
			CLSGlobals.MatrAusgNp.Y += dZ;
			// Sets all three flags at once: new calculation, full redraw and row computation anew.
			Transfer |= 7;
			CLSGlobals.Ausgabezwang = true;
			if (CLSGlobals.ClGrafikklangInit == 0) CLSGlobals.ClGrafikklangInit = 10;
			return true;
		}
		#endregion Speicherverwaltung

		#region Generationsfolgen
		// Grundfarben der selbstdefinierten Palette um die RGB-Schrittweiten weiter, dann Schattierungen
		private void Grundfarben_verschieben()
		{
			Color[] Pal = CLSGlobals.ZPalAnwender;
			// Base colours sit at 3, 19, … 243, which is 16 slots; with eine_Grundfarbe only index
			// 3 moves.
			int i = 3;
			do
			{
				// The byte cast wraps around: red 2 with step -4 gives 254. FromArgb with three
				// values sets alpha to 255.
				Pal[i] = Color.FromArgb((byte)(Pal[i].R + CLSGlobals.Farbschrw_rot), (byte)(Pal[i].G + CLSGlobals.Farbschrw_gruen), (byte)(Pal[i].B + CLSGlobals.Farbschrw_blau));
				i += 16;
			} while (i < 259 && !CLSGlobals.eine_Grundfarbe);
			// The shades are rebuilt from the shifted base colours.
			CLSProcs.Schattierungen(Pal, CLSGlobals.eine_Grundfarbe, CLSGlobals.Farbschrw_rot, CLSGlobals.Farbschrw_gruen, CLSGlobals.Farbschrw_blau);
		}

		// Variable Zellengröße: sind nicht alle Zellen sichtbar, verkleinern (wenn nötig) und zentrieren
		private void Zoom_variabel()
		{
			Point Np = CLSGlobals.MatrAusgNp;
			// Returns when the occupied bounds already lie within the displayed range, which
			// starts one cell before MatrAusgNp.
			if (EbS + 1 >= Np.X && LbS + 2 - Np.X <= CLSGlobals.FensterGr.X && EbZ + 1 >= Np.Y && LbZ + 2 - Np.Y <= CLSGlobals.FensterGr.Y) return;
			// The cell size drops by only one table step per generation, and only when the block
			// is wider or taller than the window; otherwise the view is just recentred.
			if (LbS - EbS + 1 > CLSGlobals.FensterGr.X || LbZ - EbZ + 1 > CLSGlobals.FensterGr.Y)
			{
				CLSProcs.Zellen_d_Array_Index(ref CLSGlobals.Zellen_d, -1);
				Fenstergroesse();
			}
			// Integer division truncates toward zero: EbS 10, LbS 50 and 81 columns give (60 - 81)
			// / 2 + 2 = -8, which Matrixgroesse then clamps to 3.
			CLSGlobals.MatrAusgNp.X = (EbS + LbS - CLSGlobals.FensterGr.X) / 2 + 2;
			CLSGlobals.MatrAusgNp.Y = (EbZ + LbZ - CLSGlobals.FensterGr.Y) / 2 + 2;
			Matrixgroesse();
			// A full redraw is needed because the view moved.
			Transfer |= 2;
			CLSGlobals.Ausgabezwang = true;
		}
		#endregion Generationsfolgen
	}
}
