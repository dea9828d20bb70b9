using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;
using PointF3D = zenraTra.BASIS_GLOBALS.PointF3D;

namespace BLE
{
	/// <summary>
	/// Mauerebene: einfach verkettete Liste der BLESTEINe, Abfrage fuer den Blocker und Kugel-Stein-Kollisionen
	/// </summary>
	[CLSCompliant(true)]
	public class BLEMAUER
	{
		/// <summary>
		/// Daten zur Erzeugung eines BLESTEINs
		/// </summary>
		public struct Stein_Daten
		{
			public Point3D Position;
			public Point3D Groesse;
			public int Treffer;
		}

		zenraTra.BASIS_GLOBALS	BGlobals;
		BLOCKER_GLOBALS			BLEGlobals;

		/// <summary>
		/// Anfang der Steinliste
		/// </summary>
		private BLESTEIN		First;

		/// <summary>
		/// Konstruktor: erzeugt die Mauerebene Mauer_Index (1 bis STALANZ) im Kugelrechteck
		/// </summary>
		/// <param name="SteinGrMult">Pixel je Rastereinheit der Steingroesse</param>
		/// <param name="SteinKoordMult">zusaetzlicher Faktor der Steinkoordinaten (Steinabstaende)</param>
		/// <param name="Gesamt_StAnz">Anzahl der erzeugten Steine</param>
		public BLEMAUER(zenraTra.BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, Rectangle KugelRect, Point Raumtiefe,
			PointF3D SteinGrMult, float SteinKoordMult, int Mauer_Index, out int Gesamt_StAnz)
		{
			BGlobals	= BasisGlobals;
			BLEGlobals	= BLEbenenGlobals;
			Gesamt_StAnz = 0;
			try
			{
				//	Raster von 100 Einheiten je Achse: Mitte 50, Steine von 8 bis 92 waagerecht und bis MrGrDv/MrGrDs der Hoehe (Kugelstart im unteren Drittel)
				int Spalten	= 5 + Mauer_Index % 6;									// 5 bis 10
				int Zeilen	= 3 + (Mauer_Index / 6) % 3;							// 3 bis 5, hoechstens STALANZ Steine
				int Breite	= 84 / Spalten;
				int Hoehe	= BLOCKER_GLOBALS.STMINGR + Mauer_Index % 4;
				int Links	= 50 - Spalten * Breite / 2;
				int Oben	= 85 * BLOCKER_GLOBALS.MrGrDv / BLOCKER_GLOBALS.MrGrDs - Zeilen * (Hoehe + 1);	// 85: kleinstes Raster (SteinGrFaktor 6)
				Stein_Daten Steindaten;
				BLESTEIN Letzter = null;
				for (int z = 0; z < Zeilen; z++)
					for (int s = 0; s < Spalten; s++)
					{
						Steindaten.Position	= new Point3D(KugelRect.Left + KugelRect.Width / 2 + (int)((Links + s * Breite - 50) * SteinKoordMult * SteinGrMult.X),
													  KugelRect.Top + (int)((Oben + z * (Hoehe + 1)) * SteinKoordMult * SteinGrMult.Y), Raumtiefe.Y);
						Steindaten.Groesse	= new Point3D((int)((Breite - 1) * SteinGrMult.X), (int)(Hoehe * SteinGrMult.Y), Raumtiefe.Y - Raumtiefe.X);
						Steindaten.Treffer	= 1 + (Zeilen - 1 - z) * Mauer_Index / 8;	// obere Reihen haerter
						BLESTEIN Stein = new BLESTEIN(BGlobals, BLEGlobals, ref Steindaten);
						if (Letzter == null)	First = Stein;
						else					Letzter.Next = Stein;
						Letzter = Stein;
						Gesamt_StAnz++;
					}
			}
			catch (Exception e)
			{
				SystemSounds.Exclamation.Play();
				MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,1],BLE_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],
					MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				BGlobals.BPrj.Ausnahmeprotokollierung(e,true);
			}
		}

		/// <summary>
		/// alle verbliebenen Steine zeichnen
		/// </summary>
		public void Ausgabe(Rectangle KugelRect, Color[] SteinPal, Graphics G, bool Farbwechsel)
		{
			for (BLESTEIN Stein = First; Stein != null; Stein = Stein.Next)
				Stein.Ausgabe(KugelRect, SteinPal, G, false, Farbwechsel);
		}

		/// <summary>
		/// Steine im Rechteck Pos/Gr, verschoben um Versatz (einschl. des Weges dorthin)
		/// </summary>
		/// <param name="Getroffen">wird ab Index k mit den Steinen gefuellt, null-terminiert</param>
		/// <param name="ein_Objekt">false: nach dem ersten Stein abbrechen</param>
		/// <returns>true, falls ein Stein beruehrt wird</returns>
		public bool Abfrage(Point3D Pos, Point3D Gr, Point3D Versatz, BLESTEIN[] Getroffen, int k, bool ein_Objekt)
		{
			int Anfang = k;
			Rectangle KontrRect = new Rectangle(Math.Min(Pos.X, Pos.X + Versatz.X), Math.Min(Pos.Y, Pos.Y + Versatz.Y),
												Gr.X + Math.Abs(Versatz.X), Gr.Y + Math.Abs(Versatz.Y));
			Point RaumPos = new Point(Math.Min(Pos.Z, Pos.Z + Versatz.Z) - Gr.Z, Math.Max(Pos.Z, Pos.Z + Versatz.Z));
			for (BLESTEIN Stein = First; Stein != null && k < Getroffen.Length - 1; Stein = Stein.Next)
				if (Stein.Abfrage(KontrRect, RaumPos))
				{
					Getroffen[k++] = Stein;
					if (!ein_Objekt) break;
				}
			Getroffen[k] = null;
			return k > Anfang;
		}

		/// <summary>
		/// Kugel gegen Steine vor dem Wandtest: Heranfuehren an den ersten Stein auf dem Weg R, Abprallen, Treffer und Entfernen
		/// </summary>
		/// <param name="Stein">1 bei Treffer, -Trefferanzahl bei Entfernen, sonst 0 (Klangauswahl)</param>
		/// <param name="SteinUeberquert">Steine, in denen die Kugel steckt (eine Ueberquerung = ein Treffer)</param>
		public void Mauertest(Point3D Pos, int Kugel_d, ref Point3D R, ref PointF3D Bb_v, ref Point3D neue_Gradz, ref bool Sk_Startzeit_Init,
			ref int Punkte, ref int EntfSt, ref int Stein, ref int Wand_Alt, BLESTEIN[] SteinUeberquert)
		{
			try
			{
				BLESTEIN[] StGetroffen = new BLESTEIN[BLOCKER_GLOBALS.STGETROFFENMAX + 1];
				Point3D Schritt = new Point3D(0), Vorher = new Point3D(0);
				bool mehrdeutig = false, Spiegeln_X = false, Spiegeln_Y = false, Spiegeln_Z = false, Kontakt = false;
				int i, n = Math.Max(Math.Abs(R.X), Math.Max(Math.Abs(R.Y), Math.Abs(R.Z)));
				Stein = 0;
				for (i = 0; i < BLOCKER_GLOBALS.STUEBERQUERTMAX; i++)		// verlassene Steine streichen
					if (SteinUeberquert[i] != null && SteinUeberquert[i].KontrAbfr2(Pos, Kugel_d) < 1)
						SteinUeberquert[i] = null;
				if (!Abfrage(Pos, new Point3D(Kugel_d, Kugel_d, Kugel_d), R, StGetroffen, 0, true)) return;
				for (i = 0; StGetroffen[i] != null; i++)					// Kugel steckt im Stein: ein Treffer je Ueberquerung
					if (StGetroffen[i].KontrAbfr2(Pos, Kugel_d) == 1 && Array.IndexOf(SteinUeberquert, StGetroffen[i]) < 0)
					{
						int Frei = Array.IndexOf(SteinUeberquert, null);
						if (Frei >= 0) SteinUeberquert[Frei] = StGetroffen[i];
						Treffer(StGetroffen[i], ref Punkte, ref EntfSt, ref Stein);
					}
				for (int Zaehler = 1; Zaehler <= n && !Kontakt; Zaehler++)	// Heranfuehren, je Schritt hoechstens 1 Einheit je Achse
				{
					Vorher = Schritt;
					Schritt = new Point3D(Zaehler * R.X / n, Zaehler * R.Y / n, Zaehler * R.Z / n);
					Point3D PosNeu = new Point3D(Pos.X + Schritt.X, Pos.Y + Schritt.Y, Pos.Z + Schritt.Z);
					for (i = 0; StGetroffen[i] != null; i++)
						if (StGetroffen[i].KontrAbfr2(Pos, Kugel_d) < 1 && StGetroffen[i].KontrAbfr2(PosNeu, Kugel_d) == 1)
						{
							Kontakt = true;
							mehrdeutig = false;
							int Seite = StGetroffen[i].Seitenangabe(new Point3D(Pos.X + Vorher.X, Pos.Y + Vorher.Y, Pos.Z + Vorher.Z), Kugel_d, ref mehrdeutig);
							Spiegeln_X |= mehrdeutig || Seite == 1 || Seite == 3;
							Spiegeln_Y |= mehrdeutig || Seite == 2 || Seite == 4;
							Spiegeln_Z |= Seite == 5 || Seite == 6;
							if (Seite == 4) Sk_Startzeit_Init = true;			// wie auf dem Blocker
							Treffer(StGetroffen[i], ref Punkte, ref EntfSt, ref Stein);
						}
				}
				if (Stein != 0) Wand_Alt = 0;
				if (!Kontakt) return;
				R = Vorher;
				if (Spiegeln_X)	{Bb_v.X = -Bb_v.X;	neue_Gradz.X = 1;}
				if (Spiegeln_Y)	{Bb_v.Y = -Bb_v.Y;	neue_Gradz.Y = 1;}
				if (Spiegeln_Z)	{Bb_v.Z = -Bb_v.Z;	neue_Gradz.Z = 1;}
			}
			catch (Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e,true);
			}
		}

		/// <summary>
		/// Treffer eines Steines; bei Zerstoerung aus der Liste nehmen (Next bleibt fuer die Animation und laufende Durchlaeufe)
		/// </summary>
		private void Treffer(BLESTEIN St, ref int Punkte, ref int EntfSt, ref int Stein)
		{
			if (!St.Getroffen())
			{
				if (Stein == 0) Stein = 1;
				return;
			}
			if (First == St)	First = St.Next;
			else
				for (BLESTEIN Vor = First; Vor != null; Vor = Vor.Next)
					if (Vor.Next == St) {Vor.Next = St.Next; break;}
			EntfSt++;
			Punkte += St.StTrefferAnz;
			Stein = Math.Min(Stein, -St.StTrefferAnz);
		}
	}
}
