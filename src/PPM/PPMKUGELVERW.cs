/*
 * Manages a singly linked list of balls that starts at First, and renders it each frame together
 * with the showroom and the collision sounds. The constructor must call Init_Kugelform before
 * Kugelform, because the second fills the arrays that the first sizes; only then is the first ball
 * created. Ausgabe is the per-frame entry and runs these steps in order: remove balls, update ball
 * data, update the showroom and viewer, build ball bitmaps, sort into KgListe, play sounds, draw,
 * and spawn new balls. The field Kugel is a shared cursor that many private methods both read and
 * move. Entfernen, MM_Klang, DS_Play and Bitmap_Ueberlagerung act on whatever ball it points to
 * when they are called.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.Windows.Forms;
using zenraTra;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;

namespace PPM {
	// ------------------------------------------------------------------------------
	// Die Klasse "PPMKUGELVERW" enthält Methoden zur Verwaltung der Kugeln und zu ihrer Grafikausgabe,
	// zur Ausgabe des Showraumes sowie zur Klangausgabe.

	// ------------------------------------------------------------------------------
	[CLSCompliant(true)]
	public class PPMKUGELVERW {

		// Konstanten
		private const int GRAFIKAMODE_BILDSCHIRM = 1;
		/// <summary>
		/// Grafikausgabemodus value that makes Ausgabe draw straight into BasisBitmap; with
		/// GRAFIKAMODE_BILDSCHIRM it patches the screen per ball, and any other value uses
		/// Bitmap_Grafikausgabe.
		/// </summary>
		private const int GRAFIKAMODE_BASISBM = 2;
		/// <summary>
		/// Bit in PPMKUGEL.Konstruktor that forces Rotation to redraw the ball and recompute its
		/// rotation factors; Rotation clears the bit after use.
		/// </summary>
		private const int Drehung_Konstruktor = 1;

		// Deklarationen
		BASIS_GLOBALS BGlobals;
		/// <summary>
		/// Shared settings object; the constructor also writes to it by advancing KgGrvariabel, and
		/// Ausgabe clears several of its one-frame flags.
		/// </summary>
		PPMOBILE_GLOBALS PPMGlobals;
		public PPMOBILE PPMobile;
		public PPMKUGELZSST PPMKgZsst;
		/// <summary>
		/// Head of the ball list; it is null only after the last ball has been removed, and Ausgabe
		/// then creates a new one in the same frame.
		/// </summary>
		public PPMKUGEL First;
		/// <summary>
		/// Set by the constructor and Ausgabe when they catch an exception; it is never reset here.
		/// </summary>
		public bool Fehler;

		// Lokale Variablen
		private PPMKUGEL Kugel;
		/// <summary>
		/// Last seen value of PPMobile.PPM_Sekunden, so that Sek_ohne_Blocker counts changes of the
		/// second counter and not calls.
		/// </summary>
		private int HzSekunden;
		/// <summary>
		/// Form index of the most recently created ball; Ausgabe steps it cyclically through
		/// 0..Kugelform_Anz-1 before each spawn.
		/// </summary>
		private int Kgform;
		/// <summary>
		/// Direction of the wandering camera along Z; it flips when the camera reaches either limit
		/// of Raumtiefe.
		/// </summary>
		private bool zPos_plus;
		/// <summary>
		/// True when at least one ball reported Block during this frame's data update; that
		/// suppresses spawning.
		/// </summary>
		private bool Kugel_an_Blocker;
		/// <summary>
		/// True when Showablaufverw redrew the showroom this frame; the output methods then repaint
		/// the whole ball area instead of only patches.
		/// </summary>
		private bool neuer_Showraum;
		/// <summary>
		/// Seconds counted since the last spawn; in blocker mode it gates how often a new ball
		/// appears.
		/// </summary>
		private int Sek_ohne_Blocker;
		/// <summary>
		/// Number of ball forms, between 1 and 8, set by Init_Kugelform.
		/// </summary>
		private int Kugelform_Anz;
		/// <summary>
		/// Scratch Graphics shared by Rotation_seriell and Bitmap_Ueberlagerung; each creates it,
		/// uses it and disposes it before returning.
		/// </summary>
		private Graphics HzGrBitmap;

		// Hilfsbitmapdeklarationen
		private Bitmap DD_Ausgabebitmap;
		/// <summary>
		/// Graphics over DD_Ausgabebitmap; the two are always recreated together.
		/// </summary>
		private Graphics DD_Ausgabegrafik;
		/// <summary>
		/// In Bitmap_Grafikausgabe, holds the union rectangle of the previous frame's balls and
		/// blocker, so the next frame also repaints where they were.
		/// </summary>
		private Rectangle DD_AusgabeRect;

		// Sonstige Deklarationen
		private Point3D First_World_Vektor;

		/// <summary>
		/// Diameter table indexed [form][step]; each row runs from the form's minimum diameter up
		/// to about its Kugel_d_Decke_Arr value.
		/// </summary>
		public int[][] KgDm;
		/// <summary>
		/// Largest diameter per form; it is passed to each new ball of that form.
		/// </summary>
		private int[] Kugel_d_Decke_Arr;
		/// <summary>
		/// Largest value in Kugel_d_Decke_Arr, and at least Kugel_d_min; every ball receives it.
		/// </summary>
		private int Kugel_d_Decke_max;
		/// <summary>
		/// Object number drawn for each form; Rotation looks it up through the ball's Kugelform.
		/// </summary>
		public int[] Objekt_Nr;
		/// <summary>
		/// Number of diameter steps per form, 840 / Kugelform_Anz; for example 105 steps with 8
		/// forms.
		/// </summary>
		public int Kgform_BmAnz;
		/// <summary>
		/// Number of balls in the list; Entfernen and the spawn loop keep it equal to the list
		/// length.
		/// </summary>
		public int Kugel_Anz;

		// ------------------------------------------------------------------------------

		// Konstruktor der Klasse
		public PPMKUGELVERW(BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMOBILE PPM) {

			// Initialisierung der Links auf die anderen Klassen
			BGlobals = BasisGlobals;
			PPMGlobals = PPMobileGlobals;
			PPMobile = PPM;

			// Konstruktoreinstellungen vornehmen
			try {
				// First_World_Vektor starts as (0,0,1), so a following camera looks along +Z until
				// Rotation sets it for the first ball.
				First = null;
				Fehler = false;
				zPos_plus = true;
				Sek_ohne_Blocker = HzSekunden = Kgform = 0;
				First_World_Vektor.X = First_World_Vektor.Y = 0;
				First_World_Vektor.Z = 1;

				// A nonzero KgGrvariabel advances by one with every construction and wraps into
				// 1..4, so successive instances cycle 1→2→3→4→1; 0 stays 0 and keeps all forms the
				// same size.
				if (PPMGlobals.KgGrvariabel != 0) {
					PPMGlobals.KgGrvariabel++;
					if (PPMGlobals.KgGrvariabel > 4 || PPMGlobals.KgGrvariabel < 1) {
						PPMGlobals.KgGrvariabel = 1;
					}
				}

				// Init_Kugelform allocates the arrays that Kugelform fills; both must run before
				// the first PPMKUGEL is created, because that call reads Kugel_d_Decke_Arr[0].
				Init_Kugelform();
				Kugelform();

				// Erste Kugel erstellen
				First = new PPMKUGEL(BGlobals, PPMGlobals, this, null, true, 0,
				Kugel_d_Decke_Arr[0], Kugel_d_Decke_max);
				// The first ball has form 0 and is the only list entry, so Kgform, which starts at
				// 0, hands form 1 to the next spawned ball.
				First.Next = null;
				Kugel_Anz = 1;

				// Klang an die Mitte des Bildschirms positionieren und an dieser Stelle initialisieren.
				Point3D Posit;
				Point3D Bew_v;
				// The position is half the width and height of KugelRect, with no Left/Top offset
				// added, and the velocity is zero.
				Posit.X = (PPMGlobals.KugelRect.Right - PPMGlobals.KugelRect.Left) / 2;
				Posit.Y = (PPMGlobals.KugelRect.Bottom - PPMGlobals.KugelRect.Top) / 2;
				Posit.Z = 0;
				Bew_v.X = Bew_v.Y = Bew_v.Z = 0;
				if (PPMGlobals.DSound != null) {
					PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang9, false, false, true, Posit, Bew_v);
				}

				// Created last, so any exception in the earlier steps leaves PPMKgZsst null with
				// Fehler set.
				PPMKgZsst = new PPMKUGELZSST(BGlobals, PPMGlobals, PPMobile);
			}
			catch (Exception ex) {
				// Errors are not rethrown: the user gets a sound and a localized message box, the
				// exception is logged, and Fehler records the failure. The text arrays are indexed
				// with User_Language - 1.
				Fehler = true;
				SystemSounds.Exclamation.Play();
				MessageBox.Show(PPM_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 0], PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
		}

		// ------------------------------------------------------------------------------
		// Destruktor der Klasse
		~PPMKUGELVERW() {
			// Finalizer that frees the output bitmap, its Graphics, the scratch Graphics and the
			// two bitmaps of each ball still in the list.
			if (DD_Ausgabebitmap != null) {
				DD_Ausgabebitmap.Dispose();
			}
			if (DD_Ausgabegrafik != null) {
				DD_Ausgabegrafik.Dispose();
			}
			if (HzGrBitmap != null) {
				HzGrBitmap.Dispose();
			}

			// Walks the list through Next and uses the shared Kugel cursor to do so.
			Kugel = First;
			while (Kugel != null) {
				if (Kugel.BmKugelAlt != null) {
					Kugel.BmKugelAlt.Dispose();
				}
				if (Kugel.BmKugel != null) {
					Kugel.BmKugel.Dispose();
				}

				Kugel = Kugel.Next;
			}
		}

		// ------------------------------------------------------------------------------
		// Init_Kugelform
		private void Init_Kugelform() {

			// Anzahl der als Festspeicher vorliegenden Kugelformen festlegen
			if (PPMGlobals.Mit_Blocker) {
				// With a blocker the form count is fixed at 8.
				Kugelform_Anz = 8;
			}
			else {
				// Without a blocker, about one form per two balls; for example Kugelmax 5 gives
				// (5-1)/2+1 = 3 forms, and Kugelmax 20 gives 10, which the next check caps at 8.
				Kugelform_Anz = (PPMGlobals.Kugelmax - 1) / 2 + 1;
			}

			if (Kugelform_Anz > 8) {
				Kugelform_Anz = 8;
			}

			// The 840 diameter steps are split across the forms: 3 forms give 280 steps each, 8
			// forms give 105 each.
			Kgform_BmAnz = 840 / Kugelform_Anz;

			// Dimensionierung der via Festspeicher verfügbaren Kugelbitmapdurchmesser-Werte
			KgDm = new int[Kugelform_Anz][];
			for (int Index = 0; Index < Kugelform_Anz; Index++) {
				KgDm[Index] = new int[Kgform_BmAnz];
			}

			// Globale Initialisieren
			Kugel_d_Decke_Arr = new int[Kugelform_Anz];
			// One object number per form; Kugelform fills it.
			Objekt_Nr = new int[Kugelform_Anz];
		}

		// -------------------------------------------------
		// Kugelform
		private void Kugelform() {
			int Index;
			int Index2;
			int ObjInd;
			int HZ_ObjNr;
			int[] KgMin = new int[8];

			// Variablen initialisieren
			PPMGlobals.Kugel_d_min = Math.Max(PPMGlobals.Kugel_d_min, 11);
			// Kugel_d_min has been raised to at least 11 just above, and the running maximum
			// starts from that value.
			Kugel_d_Decke_max = PPMGlobals.Kugel_d_min;
			// Picks a random starting object number; the call at the end of the loop then steps
			// from it, so each form gets the next number in the sequence for Objekt_Art.
			HZ_ObjNr = Objektnummer(PPMGlobals.Objekt_Art, true, 0);

			for (Index = 0; Index < Kugelform_Anz; Index++) {
				// ObjInd scales the size: diameter = d_min + d_min*ObjInd/Kugelform_Anz. Mode 0
				// gives every form d_min. Other modes use the form index, but modes 2, 3 and 4 set
				// ObjInd to Kugelform_Anz (twice d_min) for object numbers 0..3, 4..7 and 8 and
				// above respectively.
				if (PPMGlobals.KgGrvariabel != 0) {
					ObjInd = Index;
					if (PPMGlobals.KgGrvariabel == 2 && HZ_ObjNr < 4) {
						ObjInd = Kugelform_Anz;
					}
					else if (PPMGlobals.KgGrvariabel == 3 && HZ_ObjNr > 3 && HZ_ObjNr < 8) {
						ObjInd = Kugelform_Anz;
					}
					else if (PPMGlobals.KgGrvariabel == 4 && HZ_ObjNr > 7) {
						ObjInd = Kugelform_Anz;
					}
				}
				else {
					ObjInd = 0;
				}
				// Example: d_min 20, 4 forms, ObjInd 2 give 20 + 40/4 = 30 using integer division;
				// with Raumfaktor 1 the form maximum is 30 * 1.6 = 48.
				Kugel_d_Decke_Arr[Index] = (int)((PPMGlobals.Kugel_d_min + PPMGlobals.Kugel_d_min * ObjInd / Kugelform_Anz) * (PPMGlobals.Raumfaktor * 0.6f + 1.0));

				// The same base size without the room factor; the diameter table starts from it.
				KgMin[Index] = PPMGlobals.Kugel_d_min + PPMGlobals.Kugel_d_min * ObjInd / Kugelform_Anz;

				Objekt_Nr[Index] = HZ_ObjNr;
				if (Kugel_d_Decke_Arr[Index] > Kugel_d_Decke_max) {
					Kugel_d_Decke_max = Kugel_d_Decke_Arr[Index];
				}

				for (Index2 = 0; Index2 < Kgform_BmAnz; Index2++) {
					// Linear ramp over the steps: step 0 gives KgMin and the last step gives
					// KgMin*(1+0.6*Raumfaktor). With KgMin 30, Raumfaktor 1 and 105 steps, step 52
					// gives 30 + 0.6*52*30/104 = 39.
					KgDm[Index][Index2] = (int)(KgMin[Index] + PPMGlobals.Raumfaktor * 0.6f * Index2 * KgMin[Index] / (Kgform_BmAnz - 1));
				}

				// Steps to the next object number for the following form.
				HZ_ObjNr = Objektnummer(PPMGlobals.Objekt_Art, false, HZ_ObjNr);
			}
		}

		// ------------------------------------------------------------------------------
		// Objektnummer
		private int Objektnummer(int Objekt_Art, bool Erstes, int Obj_Nr) {
			// On the first call, picks a random object number from the range that Objekt_Art
			// allows: 0..3 for Kugel, 4..7 for Tetra and 8..11 for Wuerfel. Mixed kinds draw from
			// several of these ranges.
			if (Erstes) {

				switch (Objekt_Art) {
					case (int)OBJART.ObjArt_Kugel:
						Obj_Nr = BGlobals.rand.Next(4);
						break;
					case (int)OBJART.ObjArt_Tetra:
						Obj_Nr = BGlobals.rand.Next(4) + 4;
						break;
					case (int)OBJART.ObjArt_KugTetra:
						Obj_Nr = BGlobals.rand.Next(8);
						break;
					case (int)OBJART.ObjArt_Wuerfel:
						Obj_Nr = BGlobals.rand.Next(4) + 8;
						break;
					case (int)OBJART.ObjArt_KugWuerfel:
						Obj_Nr = BGlobals.rand.Next(12);
						// Draws 4 and 5 are moved into 0..3 and draws 6 and 7 into 8..11, so this
						// mix never starts in 4..7.
						if (Obj_Nr > 3 && Obj_Nr < 6) {
							Obj_Nr = BGlobals.rand.Next(4);
						}
						if (Obj_Nr > 5 && Obj_Nr < 8) {
							Obj_Nr = BGlobals.rand.Next(4) + 8;
						}
						break;
					case (int)OBJART.ObjArt_TetraWuerfel:
						Obj_Nr = BGlobals.rand.Next(8) + 4;
						break;
					case (int)OBJART.ObjArt_Fourier:
					default:
						Obj_Nr = BGlobals.rand.Next(12);
						break;
				}

			}
			else {
				// Later calls step deterministically from Obj_Nr. Single kinds cycle within their
				// own range, for example Kugel 0→1→2→3→0 and Tetra 4→5→6→7→4.
				switch (Objekt_Art) {
					case (int)OBJART.ObjArt_Kugel:
						Obj_Nr = (Obj_Nr + 1) % 4;
						break;
					case (int)OBJART.ObjArt_Tetra:
						Obj_Nr++;
						if (Obj_Nr > 7) {
							Obj_Nr = 4;
						}
						break;
					case (int)OBJART.ObjArt_KugTetra:
						// Adding 4 modulo 8 alternates between the two groups, and landing in 4..7
						// also advances by one with a wrap; for example 2→7, 7→3, 3→4.
						Obj_Nr = (Obj_Nr + 4) % 8;
						if (Obj_Nr > 3 && Obj_Nr < 8) {
							Obj_Nr++;
							if (Obj_Nr > 7) {
								Obj_Nr = 4;
							}
						}
						break;
					case (int)OBJART.ObjArt_Wuerfel:
						Obj_Nr++;
						if (Obj_Nr > 11) {
							Obj_Nr = 8;
						}
						break;
					case (int)OBJART.ObjArt_KugWuerfel:
						// Alternates between 0..3 and 8..11, because a result in 4..7 is shifted
						// up by 4 and then the 8..11 group advances by one; for example 1→5→9→10,
						// and 10→2.
						Obj_Nr = (Obj_Nr + 4) % 12;
						if (Obj_Nr > 3 && Obj_Nr < 8) {
							Obj_Nr = Obj_Nr + 4;
						}
						if (Obj_Nr > 7 && Obj_Nr < 12) {
							Obj_Nr++;
							if (Obj_Nr > 11) {
								Obj_Nr = 8;
							}
						}
						break;
					case (int)OBJART.ObjArt_TetraWuerfel:
						// Alternates between 4..7 and 8..11; for example 4→8, 8→0→4 and 5→9.
						Obj_Nr = (Obj_Nr + 4) % 12;
						if (Obj_Nr < 4) {
							Obj_Nr = Obj_Nr + 4;
						}
						break;
					case (int)OBJART.ObjArt_Fourier:
					default:
						// Rotates through all three groups and advances within 8..11; for example
						// 0→4, 4→8→9, 9→1.
						Obj_Nr = (Obj_Nr + 4) % 12;
						if (Obj_Nr > 7 && Obj_Nr < 12) {
							Obj_Nr++;
							if (Obj_Nr > 11) {
								Obj_Nr = 8;
							}
						}
						break;
				}
			}

			return Obj_Nr;
		}

		// ------------------------------------------------------------------------------
		// Ausgabe
		public void Ausgabe(bool KgSchritt, int Showraum_neu_zeichnen) {

			// Deklarationen
			object[] KgListe = new object[PPMGlobals.PPMKUGELMAX_ANZ + 1];
			// Ends as the index of the last entry in KgListe, or -1 when no ball is listed; the
			// array has one slot beyond PPMKUGELMAX_ANZ for the null terminator that Sortieren
			// writes.
			int LIndex;

			// Kugeln berechnen, zeichnen und löschen
			try {

				// Verwaiste Kugeln entfernen
				LIndex = 0;
				// Entfernen unlinks the ball at Kugel and moves Kugel to the successor, so the
				// cursor only advances when nothing was removed. Without a blocker, excess balls
				// are removed from the head until Kugel_Anz drops to Kugelmax.
				Kugel = First;
				while (Kugel != null) {
					if (Kugel.Aus || (!PPMGlobals.Mit_Blocker && Kugel_Anz > PPMGlobals.Kugelmax)) {
						Entfernen();
					}
					else {
						Kugel = Kugel.Next;
					}
				}

				// Kugeldaten berechnen
				Kugel_an_Blocker = false;
				// Ball data is updated only while balls move or the sensor input is active;
				// otherwise positions stay frozen.
				if (PPMGlobals.Kugel_v > 0 || PPMGlobals.Bbw_BSSensor) {
					Kugel = First;
					for (int Index = 1; Index <= Kugel_Anz; Index++) {
						// Without gravity, or on the first frame after a pause, each ball is told
						// to restart its gravity timing.
						if (!PPMGlobals.Mit_Schwerkraft || PPMobile.Pause_Merker) {
							Kugel.Sk_Startzeit_Init = true;
						}
						// Data() also sets Block, which stops spawning for this frame further
						// down.
						Kugel.Daten(KgSchritt);
						if (Kugel.Block) {
							Kugel_an_Blocker = true;
						}
						Kugel = Kugel.Next;
					}
				}
				// Both flags only apply to one frame and are consumed here.
				PPMobile.Pause_Merker = PPMGlobals.neue_Ballbewegung = false;

				// Methode "Showablaufverw" nur bei Bedarf aufrufen
				if (Showraum_neu_zeichnen > 0 || PPMGlobals.Grafikausgabemodus == GRAFIKAMODE_BASISBM || PPMGlobals.Positionsmodus == (int)ZUSPNT_MODUS.MD_WANDERND || PPMGlobals.Positionsmodus == (int)ZUSPNT_MODUS.MD_BEW_GEG ||	PPMGlobals.neuer_Umgebungslichtwert == true) {
					Showablaufverw(Showraum_neu_zeichnen);
				}
				else {
					// No showroom update happened, so the output methods may use partial repaints
					// this frame.
					neuer_Showraum = false;
				}

				// Kugelbitmaps berechnen
				Kugel = First;
				// Each ball's bitmap and its screen position must be computed before Sortieren,
				// which compares GrafikPos and Dm.
				while (Kugel != null) {
					Kugel.Bitmap();
					Kugel.GrafikPos_3D();
					Kugel = Kugel.Next;
				}

				// Kugellisten zusammenstellen
				if (Kugel_Anz > 0) {
					// Builds the depth-ordered draw list and sets Ausgeben and Loeschen on every
					// ball.
					Sortieren(KgListe, ref LIndex);
				}
				else {
					LIndex = -1;
				}

				// Klangausgabe
				Klangausgabe();

				// Kugelgrafikausgabe
				if (PPMGlobals.Grafikausgabemodus == GRAFIKAMODE_BASISBM) {
					// Balls are drawn into BasisBitmap, and then the whole client area is copied
					// to the screen.
					Basisbitmap_Grafikausgabe(KgListe, LIndex);
				}
				else if (PPMGlobals.Grafikausgabemodus == GRAFIKAMODE_BILDSCHIRM) {
					// Each ball's old and new area is patched directly on the screen.
					Bildschirm_Grafikausgabe(LIndex, KgListe);
				}
				else {
					// One bitmap covering the previous and current ball areas is composed and
					// copied to the screen.
					Bitmap_Grafikausgabe(KgListe, LIndex);
				}

				// Sekunden ohne neue Kugel zählen
				if (PPMobile.PPM_Sekunden != HzSekunden) {
					HzSekunden = PPMobile.PPM_Sekunden;
					if (PPMobile.PPM_Sekunden > 0) {
						Sek_ohne_Blocker++;
					}
					else {
						Sek_ohne_Blocker = 0;
					}
				}

				// Neue Kugel erstellen
				if (!Kugel_an_Blocker) {
					// Spawns until at least one ball exists. Without a blocker it fills up to
					// Kugelmax. With a blocker and nonzero speed it adds a ball, below
					// PPMKUGELMAX_ANZ, after max(1, 4-(Kugel_v+1)/2) seconds. For example speed 1
					// waits 3 s, speed 3 waits 2 s, and speed 5 or more waits 1 s; because the
					// counter resets, this adds at most one ball per frame.
					while (Kugel_Anz < 1 || (Kugel_Anz < PPMGlobals.Kugelmax && !PPMGlobals.Mit_Blocker) || (PPMGlobals.Mit_Blocker && (PPMGlobals.Kugel_v != 0 && ((Kugel_Anz < PPMGlobals.PPMKUGELMAX_ANZ && (Sek_ohne_Blocker >= Math.Max(1, 4 - (PPMGlobals.Kugel_v + 1) / 2))))))) {
						// Forms are handed out round robin, starting after the last one used.
						Kgform++;
						if (Kgform >= Kugelform_Anz) {
							Kgform = 0;
						}
						// New balls receive First and are appended at the tail, so the head stays
						// the oldest ball; the following-camera mode and the excess-removal loop
						// rely on this.
						Kugel = new PPMKUGEL(BGlobals, PPMGlobals, this, First, false, Kgform,
						Kugel_d_Decke_Arr[Kgform], Kugel_d_Decke_max);
						if (Kugel != null) {
							if (First != null) {
								PPMKUGEL KGl = First;
								while (KGl.Next != null) { KGl = KGl.Next; }
								KGl.Next = Kugel;
							}
							else {
								First = Kugel;
							}
							Kugel_Anz++;
							Sek_ohne_Blocker = 0;
						}
						else {
							SystemSounds.Question.Play();
						}
					}
				}

				// Rotation has read these flags while drawing this frame, so they are cleared for
				// the next one.
				PPMGlobals.Neue_Drehachse = PPMGlobals.Neue_Rotation = false;

				// Showablaufverw has already used this flag during this frame.
				PPMGlobals.neuer_Umgebungslichtwert = false;

			}
			catch (Exception ex) {
				// Same error handling as the constructor: set the flag, inform the user, log the
				// exception, and do not rethrow.
				Fehler = true;
				SystemSounds.Exclamation.Play();
				MessageBox.Show(PPM_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 0], PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}

		}

		// ------------------------------------------------------------------------------
		// Sortieren
		private void Sortieren(object[] KgListe, ref int LIndex) {

			// Deklarationen
			PPMKUGEL First2;
			PPMKUGEL GleicheZP;
			int Index1;
			int Index2;
			int Zp_Min;

			// Ausgabestatus aller Kugeln initialisieren
			First2 = First;
			// Loeschen becomes true when the ball was drawn last frame, so its old area must be
			// erased. Ausgeben is then reset to true, and KgHz clears the "already sorted" mark.
			while (First2 != null) {
				First2.KgHz = false;
				First2.nicht_im_Showraum = false;
				if (First2.Ausgeben) {
					First2.Loeschen = true;
				}
				else {
					First2.Loeschen = false;
				}
				First2.Ausgeben = true;
				First2 = First2.Next;
			}

			// Kugeln markieren, die nicht im Showraum positioniert sind
			if (PPMGlobals.Showablauf && PPMGlobals.Positionsmodus != (int)ZUSPNT_MODUS.MD_FEST) {
				// Only in a moving camera mode with the show running: a ball whose square extends
				// past any side of the showroom box, or past its depth range, is marked so that it
				// is not drawn.
				First2 = First;
				while (First2 != null) {
					if (First2.Pos.Z - First2.Kugel_d_Decke < PPMGlobals.SrD.ShowraumTiefe.X ||
						First2.Pos.Z > PPMGlobals.SrD.ShowraumTiefe.X + PPMGlobals.SrD.ShowraumTiefe.Y ||
						First2.Pos.Y < PPMGlobals.SrD.ShowraumRect.Top ||
						First2.Pos.Y + First2.Kugel_d_Decke > PPMGlobals.SrD.ShowraumRect.Bottom ||
						First2.Pos.X < PPMGlobals.SrD.ShowraumRect.Left ||
						First2.Pos.X + First2.Kugel_d_Decke > PPMGlobals.SrD.ShowraumRect.Right) {
						First2.nicht_im_Showraum = true;
					}
					First2 = First2.Next;
				}
			}

			// Kugeln von hinten nach vorne sortieren
			LIndex = 0;
			// Selection sort: each pass scans the whole list, picks the unmarked ball with the
			// smallest Pos.Z, marks it in KgHz and appends it. This takes Kugel_Anz passes of
			// Kugel_Anz steps each.
			Zp_Min = 32000000;
			First2 = Kugel = First;
			KgListe[0] = null;
			// Index1 only advances once a full pass has reached the end of the list.
			for (Index1 = 1; Index1 <= Kugel_Anz; ) {
				if (!Kugel.KgHz && Kugel.Pos.Z < Zp_Min) {
					Zp_Min = Kugel.Pos.Z;
					First2 = Kugel;
				}
				Kugel = Kugel.Next;
				// End of a pass: First2 is the nearest ball not yet listed.
				if (Kugel == null) {
					First2.KgHz = true;

					// Kugellisten für Grafikausgabe zusammenstellen
					for (Index2 = LIndex - 1; Index2 >= 0; Index2--) {
						// A ball is hidden when an earlier listed ball, which has a smaller Z and
						// is drawn later on top, is drawn and its square fully contains this
						// ball's square.
						GleicheZP = (PPMKUGEL)KgListe[Index2];
						if (GleicheZP.Ausgeben && GleicheZP.GrafikPos.X <= First2.GrafikPos.X &&
						GleicheZP.GrafikPos.Y <= First2.GrafikPos.Y &&
						GleicheZP.GrafikPos.X + GleicheZP.Dm >= First2.GrafikPos.X + First2.Dm &&
						GleicheZP.GrafikPos.Y + GleicheZP.Dm >= First2.GrafikPos.Y + First2.Dm) {
						First2.Ausgeben = false;
						}
					}
					// The showroom check overrides any visibility.
					if (First2.nicht_im_Showraum == true) {
						First2.Ausgeben = false;
					}

					// Kugeln listen
					if (First2.Ausgeben || First2.Loeschen) {
						// A ball that is neither drawn now nor needs erasing is left out of the
						// list.
						KgListe[LIndex] = First2;
						LIndex = LIndex + 1;
					}

					// Kugelliste-Schleife neu initialisieren
					Kugel = First;
					// Restarts the scan from the head for the next pass.
					Zp_Min = 32000000;
					Index1++;
				}
			}
			// Null terminator after the last entry.
			KgListe[LIndex] = null;
			// Converts the count into the last valid index, so an empty list gives -1.
			LIndex = LIndex - 1;

		}

		// ------------------------------------------------------------------------------
		// Entfernen
		private void Entfernen() {

			// Deklarationen
			PPMKUGEL NKgl;
			PPMKUGEL VKgl;

			// Kugel von alter Stelle löschen
			if (!neuer_Showraum && !PPMGlobals.SynchronSignal && !PPMGlobals.Mit_Blocker)
			{
				// Outside showroom redraws, sync mode and blocker mode, the ball's current square
				// is restored from BasisBitmap on screen before it is removed.
				Rectangle Rect = new Rectangle(Kugel.GrafikPos.X, Kugel.GrafikPos.Y, Kugel.Dm, Kugel.Dm);
				BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, Rect, Rect, GraphicsUnit.Pixel);
			}

			// The removed ball's bitmaps are freed here because the list no longer reaches them.
			if (Kugel.BmKugelAlt != null) {
				Kugel.BmKugelAlt.Dispose();
			}
			if (Kugel.BmKugel != null) {
				Kugel.BmKugel.Dispose();
			}

			// The count is decremented first, so reaching 0 means this was the only ball.
			Kugel_Anz--;
			NKgl = Kugel.Next;
			// With no balls left, both the head and the cursor become null, which ends the
			// caller's loop.
			if (Kugel_Anz == 0) {
				// Es gibt keine Kugeln mehr
				First = null;
				NKgl = null;
			}
			else if (Kugel == First) {
				// Erste Kugel von Kugelliste entfernen
				First = First.Next;
			}
			else {

				// Kugel von Kugelliste entfernen
				VKgl = First;
				// Finds the predecessor by walking from the head, so the ball must be in the list.
				while (VKgl.Next != Kugel) { VKgl = VKgl.Next; }
				VKgl.Next = Kugel.Next;
			}
			// Leaves the cursor on the successor so the caller continues from there.
			Kugel = NKgl;
		}

		// ------------------------------------------------------------------------------
		// Wartezeit
		private void Wartezeit(int LIndex) {

			// Deklarationen
			int WartezeitMs;

			// Pauses the worker thread longer the fewer balls were listed, and only in show mode
			// without sync.
			if (!PPMGlobals.SynchronSignal && PPMGlobals.Showablauf && LIndex + 1 < PPMGlobals.Kugelmax) {
				// Example: Kugelmax 10, LIndex 4 (5 balls) and PPM_Aufruf_Anz 25 give (1 - 5/10) *
				// (1000/25) = 0.5 * 40 = 20 ms.
				WartezeitMs = (int)((1 - (float)(LIndex + 1) / PPMGlobals.Kugelmax) * (1000 / PPMobile.PPM_Aufruf_Anz));
				BGlobals.BPrj.Arbeitsthread_pausieren(WartezeitMs);
			}
		}

		// ------------------------------------------------------------------------------
		// Showablaufverw
		private void Showablaufverw(int Showraum_neu_zeichnen) {
			Point3D ZuschauerPos2;

			// The previous viewer position is saved so the listener velocity can be taken as the
			// change over this call.
			ZuschauerPos2 = PPMGlobals.SrD.ZuschauerPos;
			PPMGlobals.SrD.ZuschauerB_v.X = PPMGlobals.SrD.ZuschauerB_v.Y = 0;
			PPMGlobals.SrD.ZuschauerB_v.Z = 1;

			// Positionsparameter des Zuschauers anpassen
			if (PPMGlobals.Positionsmodus == (int)ZUSPNT_MODUS.MD_WANDERND) {
				// The wandering camera stays centred on KugelRect in X and Y and moves only along
				// Z.
				PPMGlobals.SrD.ZuschauerPos.X = (PPMGlobals.KugelRect.Right - PPMGlobals.KugelRect.Left) / 2;
				PPMGlobals.SrD.ZuschauerPos.Y = (PPMGlobals.KugelRect.Bottom - PPMGlobals.KugelRect.Top) / 2;

				PPMGlobals.SrD.ZuschauerB_v.X = PPMGlobals.SrD.ZuschauerB_v.Y = 0;

				// Kameraposition entlang der Z-Achse hin und her bewegen
				if (zPos_plus) {
					// The step is at least 1. For example Raumtiefe (0,1000), CursorPos_Diff 0 and
					// 25 calls give 40 per call, so one sweep takes 25 calls before the direction
					// flips.
					PPMGlobals.SrD.ZuschauerPos.Z = PPMGlobals.SrD.ZuschauerPos.Z + Math.Max(1, PPMGlobals.CursorPos_Diff + (PPMGlobals.Raumtiefe.Y - PPMGlobals.Raumtiefe.X) /	PPMobile.PPM_Aufruf_Anz);
					// Clamps to the far limit and reverses direction.
					if (PPMGlobals.SrD.ZuschauerPos.Z > PPMGlobals.Raumtiefe.Y) {
						PPMGlobals.SrD.ZuschauerPos.Z = PPMGlobals.Raumtiefe.Y;
						zPos_plus = false;
					}
					PPMGlobals.SrD.ZuschauerB_v.Z = 1;
				}
				else {
					// Moves back toward the near limit with the same step, then clamps and
					// reverses there.
					PPMGlobals.SrD.ZuschauerPos.Z = PPMGlobals.SrD.ZuschauerPos.Z - Math.Max(1, PPMGlobals.CursorPos_Diff + (PPMGlobals.Raumtiefe.Y - PPMGlobals.Raumtiefe.X) / PPMobile.PPM_Aufruf_Anz);
					if (PPMGlobals.SrD.ZuschauerPos.Z < PPMGlobals.Raumtiefe.X) {
						PPMGlobals.SrD.ZuschauerPos.Z = PPMGlobals.Raumtiefe.X;
						zPos_plus = true;
					}
					PPMGlobals.SrD.ZuschauerB_v.Z = -1;

				}

			}

			// The viewer rides with the head ball, placed Kugel_d_Decke behind it in Z, and looks
			// along the direction vector that Rotation last stored for that ball.
			if (PPMGlobals.Positionsmodus == (int)ZUSPNT_MODUS.MD_BEW_GEG && First != null) {
				PPMGlobals.SrD.ZuschauerPos = First.Pos;
				PPMGlobals.SrD.ZuschauerPos.Z = PPMGlobals.SrD.ZuschauerPos.Z - First.Kugel_d_Decke;
				PPMGlobals.SrD.ZuschauerB_v = First_World_Vektor;

			}

			// DirectX-3D-Klangfunktionen initialisieren
			if (PPMGlobals.DSound != null && PPMGlobals.DSound.DS_Ausg && PPMGlobals.Klang3D) {

				// DirectX-3D-Hörerinitialisierung
				Point3D zuV;
				if (PPMGlobals.Positionsmodus == (int)ZUSPNT_MODUS.MD_BEW_GEG && First != null) {
					// When following, the listener moves with the head ball's R vector; otherwise
					// it moves with the viewer's displacement since the previous call.
					zuV = First.R;
				}
				else {
					zuV.X = PPMGlobals.SrD.ZuschauerPos.X - ZuschauerPos2.X;
					zuV.Y = PPMGlobals.SrD.ZuschauerPos.Y - ZuschauerPos2.Y;
					zuV.Z = PPMGlobals.SrD.ZuschauerPos.Z - ZuschauerPos2.Z;
				}
				Point3D SDaViorne;
				// Builds a second orientation vector from the view vector, with Y and Z swapped
				// and the sign changed. For example a view of (0,0,1) gives (0,1,0).
				SDaViorne.X = PPMGlobals.SrD.ZuschauerB_v.X;
				SDaViorne.Y = PPMGlobals.SrD.ZuschauerB_v.Z;
				if (PPMGlobals.SrD.ZuschauerB_v.Y != 0) {
					SDaViorne.Z = -PPMGlobals.SrD.ZuschauerB_v.Y;
				}
				else {
					SDaViorne.Z = -PPMGlobals.SrD.ZuschauerB_v.X;
				}
				// Updates the 3D listener only when DirectSound output and 3D sound are both
				// enabled.
				PPMGlobals.DSound.Direct3D_Listener(4,
				PPMGlobals.Raumtiefe, PPMobile.PPM_Aufruf_Anz, PPMGlobals.SrD.ZuschauerPos, zuV,
				PPMGlobals.SrD.ZuschauerB_v, SDaViorne);
			}

			// Reset here and set again only where the showroom is redrawn below.
			neuer_Showraum = false;
			if (PPMGlobals.Raumgrafik != (int)RAUM_ZWEITE_GRAFIKAM.MDZG_GANZBILD) {
				// In basis-bitmap mode without an explicit request, the showroom is redrawn every
				// frame; this is the only case where neuer_Showraum is true although nothing was
				// requested.
				if (Showraum_neu_zeichnen == 0 && PPMGlobals.Grafikausgabemodus == GRAFIKAMODE_BASISBM) {
					neuer_Showraum = true;
					PPMobile.PPMProcs.Showraum(neuer_Showraum, false);
				}
				else {
					// Otherwise the showroom is redrawn on a request, on an ambient light change,
					// or while the show runs with any Raumgrafik other than
					// MDZG_UEBERLAGERN_ZAEHLEN.
					if (Showraum_neu_zeichnen > 0 || PPMGlobals.neuer_Umgebungslichtwert == true || (PPMGlobals.Showablauf && PPMGlobals.Raumgrafik !=
					(int)RAUM_ZWEITE_GRAFIKAM.MDZG_GANZBILD &&
					PPMGlobals.Raumgrafik != (int)RAUM_ZWEITE_GRAFIKAM.MDZG_UEBERLAGERN_ZAEHLEN)) {
						neuer_Showraum = true;
						// A request value of 2 passes true as the second Showraum argument; value
						// 1 passes false.
						if (Showraum_neu_zeichnen == 2) {
							PPMobile.PPMProcs.Showraum(neuer_Showraum, true);
						}
						else {
							PPMobile.PPMProcs.Showraum(neuer_Showraum, false);
						}
					}
				}
			}
			else if (Showraum_neu_zeichnen > 0 || PPMGlobals.Grafikausgabemodus == GRAFIKAMODE_BASISBM) {
				// For MDZG_GANZBILD the showroom call passes false and neuer_Showraum stays false,
				// so the output methods keep their partial repaints.
				PPMobile.PPMProcs.Showraum(false, false);
			}

		}

		// ------------------------------------------------------------------------------
		// Klangausgabe
		private void Klangausgabe() {

			// Klangausgabe
			Kugel = First;
			// Classic output takes precedence; DirectSound is used per ball only when classic
			// output is off.
			while (Kugel != null) {
				// Klassische Klangausgabe
				if (PPMGlobals.DSound != null && PPMGlobals.DSound.Sound_Ausg) {
					// MM_Klang and DS_Play read the ball from the shared Kugel cursor.
					MM_Klang();
				}
				else if (PPMGlobals.DSound != null && PPMGlobals.DSound.DS_Ausg) {
					// DirectX-3D-Klangausgabe
					DS_Play();
				}
				Kugel = Kugel.Next;
			}

			// With no balls, the same start sound as in the constructor is played at the centre of
			// KugelRect.
			if (First == null && PPMGlobals.DSound != null) {
				// Klassische Klangausgabe
				Point3D Posit;
				Point3D Bew_v;
				Posit.X = (PPMGlobals.KugelRect.Right - PPMGlobals.KugelRect.Left) / 2;
				Posit.Y = (PPMGlobals.KugelRect.Bottom - PPMGlobals.KugelRect.Top) / 2;
				Posit.Z = 0;
				Bew_v.X = Bew_v.Y = Bew_v.Z = 0;
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang9, false, false, true, Posit, Bew_v);
			}
		}

		// ------------------------------------------------------------------------------
		// MM_Klang
		private void MM_Klang() {
			// Plays at most one non-positional sound per ball. The priority is blocker hit first,
			// then the wall types in the order checked, then a ball-to-ball hit.
			Point3D Posit;
			Point3D Bew_v;

			Posit.X = 0;
			Posit.Y = 0;
			Posit.Z = 0;
			Bew_v.X = 0;
			Bew_v.Y = 0;
			Bew_v.Z = 0;
			if (Kugel.Block) {
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang8, false, false, true, Posit, Bew_v);
			}
			else if (Kugel.Kugel || Kugel.Wand != (int)WAND.WAND_KEINE) {

				if (Kugel.Wand == (int)WAND.WAND_V) {
					// Vorn
					PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang3, false, false, true, Posit, Bew_v);
				}
				else if (Kugel.Wand == (int)WAND.WAND_S) {
					// Seite
					PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang6, false, false, true, Posit, Bew_v);
				}
				else if (Kugel.Wand == (int)WAND.WAND_L) {
					// Links
					PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang4, false, false, true, Posit, Bew_v);
				}
				else if (Kugel.Wand == (int)WAND.WAND_R) {
					// Rechts
					PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang5, false, false, true, Posit, Bew_v);
				}
				else if (Kugel.Wand == (int)WAND.WAND_BO) {
					// Boden
					PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang2, false, false, true, Posit, Bew_v);
				}
				else if (Kugel.Wand == (int)WAND.WAND_U) {
					// Unten
					PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang7, false, false, true, Posit, Bew_v);
				}
				else {
					// Kugelklang
					if (Kugel.Kugel) {
						// Reached only when Wand is WAND_KEINE or an unlisted value and the ball
						// reports a collision with another ball.
						PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang1, false, false, true, Posit, Bew_v);
					}
				}
			}
		}

		// ------------------------------------------------------------------------------
		// DS_Play
		private void DS_Play() {

			// DirectX-3D-Klangausgabe
			// Kugelklang
			if (Kugel.Kugel) {
				// Positional playback at the ball's position with its velocity R; unlike MM_Klang,
				// a ball sound, a wall sound and a blocker sound can all play in the same frame.
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang1, false, false, false, Kugel.Pos, Kugel.R);

			}

			// Klang an Wand
			if (Kugel.Wand == (int)WAND.WAND_V) {
				// Wand holds a single value, so at most one of the wall sounds below plays.
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang3, false, false, false, Kugel.Pos, Kugel.R);
			}
			if (Kugel.Wand == (int)WAND.WAND_S) {
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang6, false, false, false, Kugel.Pos, Kugel.R);
			}
			if (Kugel.Wand == (int)WAND.WAND_L) {
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang4, false, false, false, Kugel.Pos, Kugel.R);
			}
			if (Kugel.Wand == (int)WAND.WAND_R) {
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang5, false, false, false, Kugel.Pos, Kugel.R);
			}
			if (Kugel.Wand == (int)WAND.WAND_BO) {
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang2, false, false, false, Kugel.Pos,
				Kugel.R);

			}
			if (Kugel.Wand == (int)WAND.WAND_U) {
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang7, false, false, false, Kugel.Pos, Kugel.R);
			}

			// Blockerklang
			if (Kugel.Block) {
				PPMGlobals.DSound.Sound_Play((int)PPM_KSTDEF.Sonderklang8, false, false, false, Kugel.Pos,
				Kugel.R);
			}

		}

		// ------------------------------------------------------------------------------
		// Bitmap_Grafikausgabe
		private void Bitmap_Grafikausgabe(object[] KgListe, int LIndex) {

			// Deklarationen
			Rectangle HzR = new Rectangle();
			// Union of this frame's drawn balls and the blocker; at the end it becomes
			// DD_AusgabeRect so the next frame repaints these areas again.
			Rectangle UnionRect = new Rectangle();
			Rectangle BmRect = new Rectangle();
			int Index;
			bool vs;

			// Marks that UnionRect has not yet been seeded with a ball rectangle.
			vs = true;

			// Bitmap der obersten virtuellen Kugel anlegen
			try {
				// A new showroom or an empty list forces a repaint of the whole ball area.
				if (neuer_Showraum || LIndex < 0) {
					DD_AusgabeRect = PPMGlobals.KugelRect;
				}
				// Kept so the catch block can restore the previous area. After the blocker is
				// added below, the output rectangle is the union of the previous frame's rectangle
				// and this frame's, so old ball positions are overdrawn with background.
				HzR = DD_AusgabeRect;

				// Bitmap der betreffenden Kugeln von hinten nach vorne als Rechteck berechnen
				for (Index = LIndex; Index >= 0; Index += -1) {
					// Only balls marked Ausgeben count; balls listed only for erasing are covered
					// through the previous frame's rectangle.
					Kugel = (PPMKUGEL)KgListe[Index];
					if (Kugel.Ausgeben) {
						BmRect.X = Kugel.GrafikPos.X;
						BmRect.Y = Kugel.GrafikPos.Y;
						BmRect.Width = Kugel.Dm;
						BmRect.Height = Kugel.Dm;
						if (vs) {
							UnionRect = BmRect;
							vs = false;
						}
						else {
							UnionRect = Rectangle.Union(UnionRect, BmRect);
						}
					}
				}
				if (PPMGlobals.Mit_Blocker) {
					BmRect.X = PPMGlobals.Blocker_Pos.X;
					BmRect.Y = PPMGlobals.Blocker_Pos.Y;
					BmRect.Width = PPMGlobals.BlGr.X;
					BmRect.Height = PPMGlobals.BlGr.Y;
					UnionRect = Rectangle.Union(UnionRect, BmRect);
				}

				// Ausgabebitmaprechteck berechnen
				DD_AusgabeRect = Rectangle.Union(UnionRect, DD_AusgabeRect);

				// Neues Ausgabebmp erstellen
				if (DD_Ausgabebitmap != null) {
					DD_Ausgabebitmap.Dispose();
					DD_Ausgabebitmap = null;
				}

				if (DD_Ausgabegrafik != null) {
					DD_Ausgabegrafik.Dispose();
					DD_Ausgabegrafik = null;
				}

				// The bitmap is recreated every frame at the size of the output rectangle.
				DD_Ausgabebitmap = new Bitmap(DD_AusgabeRect.Width, DD_AusgabeRect.Height);
				DD_Ausgabegrafik = Graphics.FromImage(DD_Ausgabebitmap);

				// Neue Hintergrundgrafik erstellen
				ImageAttributes col = new ImageAttributes();
				// In MDZG_UEBERLAGERN_ZAEHLEN mode the background is a flat colour; otherwise the
				// matching region of BasisBitmap is copied.
				if (PPMGlobals.Raumgrafik == (int)RAUM_ZWEITE_GRAFIKAM.MDZG_UEBERLAGERN_ZAEHLEN) {
					DD_Ausgabegrafik.Clear(PPMGlobals.Hintergrundfarbe);
				}
				else {
					BmRect.X = 0;
					BmRect.Y = 0;
					BmRect.Width = DD_AusgabeRect.Width;
					BmRect.Height = DD_AusgabeRect.Height;
					DD_Ausgabegrafik.DrawImage(BGlobals.BasisBitmap, BmRect, DD_AusgabeRect.Left,
					DD_AusgabeRect.Top, DD_AusgabeRect.Width, DD_AusgabeRect.Height, GraphicsUnit.Pixel, col);
				}

				// Drehung der Kugeln berechnen
				Rotation_MT(PPMGlobals.MT_Ablauf, KgListe, LIndex);

				// Kugelbitmaps auslesen und an die entsprechende Stelle zeichnen
				for (Index = LIndex; Index >= 0; Index += -1) {
					Kugel = (PPMKUGEL)KgListe[Index];
					if (Kugel.Ausgeben) {
						BmRect.X = Kugel.GrafikPos.X - DD_AusgabeRect.Left;
						BmRect.Y = Kugel.GrafikPos.Y - DD_AusgabeRect.Top;
						BmRect.Width = Kugel.Dm;
						BmRect.Height = Kugel.Dm;
						// White is the transparency key, because Rotation_seriell clears each ball
						// bitmap to white before the object is drawn into it.
						col.SetColorKey(Color.White, Color.White);
						DD_Ausgabegrafik.DrawImage(Kugel.BmKugel, BmRect, 0, 0, Kugel.Dm, Kugel.Dm,
						GraphicsUnit.Pixel, col);
					}
				}
				if (PPMGlobals.Mit_Blocker) {
					BmRect.X = PPMGlobals.Blocker_Pos.X - DD_AusgabeRect.Left;
					BmRect.Y = PPMGlobals.Blocker_Pos.Y - DD_AusgabeRect.Top;
					BmRect.Width = PPMGlobals.BlGr.X;
					BmRect.Height = PPMGlobals.BlGr.Y;
					DD_Ausgabegrafik.FillRectangle(PPMGlobals.HatchBrush, BmRect);
				}

				// Kugelbitmaps an gewünschter Stelle des Bildschirms zeichnen
				if (PPMGlobals.SynchronSignal) {
					// In sync mode the copy to the screen waits for the vertical retrace.
					PPMGlobals.DDraw.WfVertRetrace();
				}
				col.ClearColorKey();
				// The colour key is cleared first so white pixels of the composed image are
				// copied.
				BGlobals.GDIPlus.DrawImage(DD_Ausgabebitmap, DD_AusgabeRect, 0, 0, DD_AusgabeRect.Width,
				DD_AusgabeRect.Height, GraphicsUnit.Pixel, col);

				// Saved for the next frame's erase area.
				DD_AusgabeRect = UnionRect;
				col.Dispose();
			}
			catch (Exception ex) {
				// On failure the rectangle from entry is kept so the next frame still repaints it.
				DD_AusgabeRect = HzR;
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
		}

		// ------------------------------------------------------------------------------
		// Rotation_MT
		private void Rotation_MT(bool MT_Ablauf, object[] KgListe, int LIndex) {

			// With an empty list there is nothing to rotate.
			if (LIndex < 0) {
				return;
			}

			// Seriell
			Rotation_seriell(KgListe, LIndex);

		}

		// ------------------------------------------------------------------------------
		// Rotation_seriell
		private void Rotation_seriell(object[] KgListe, int LIndex) {

			// Deklarationen
			int Index;

			// Alle Kugeln seriell rotieren und in ihr Kugelbitmap zeichnen
			for (Index = LIndex; Index >= 0; Index += -1) {
				// Every listed ball is redrawn, including balls listed only for erasing; Rotation
				// still advances their angles even if it skips drawing them.
				Kugel = (PPMKUGEL)KgListe[Index];
				HzGrBitmap = Graphics.FromImage(Kugel.BmKugel);

				// The white background matches the colour key that the output methods use for
				// transparency.
				HzGrBitmap.Clear(Color.White);
				Rotation(Kugel, HzGrBitmap);
				HzGrBitmap.Dispose();
				HzGrBitmap = null;

			}
		}

		// ------------------------------------------------------------------------------
		// Rotation
		private void Rotation(PPMKUGEL Kugel, Graphics KgGrBitmap) {

			// Deklarationen
			bool NeuerKonstruktorMerker;
			int Index;
			Point3D Drehrichtung;

			try {
				// Draws when the ball's constructor bit is set or a new global axis was chosen;
				// the bit is cleared at the end of this method so that only the first call after
				// creation counts as new.
				NeuerKonstruktorMerker = ((Kugel.Konstruktor & Drehung_Konstruktor) != 0 || PPMGlobals.Neue_Drehachse);

				// Drawing is skipped for hidden balls unless a reinitialisation is pending.
				if (Kugel.Ausgeben || NeuerKonstruktorMerker) {
					// Erste Kugelform ausgeben
					Index = PPMGlobals.Raumtiefe.Y - Kugel.MemDCIndex * (PPMGlobals.Raumtiefe.Y) / (Kgform_BmAnz - 1);
					// Index maps MemDCIndex 0..Kgform_BmAnz-1 linearly onto Raumtiefe.Y..0. For
					// example, Raumtiefe.Y 1000, 105 steps and MemDCIndex 52 give 1000 - 52000/104
					// = 500.
					PPMobile.PPMDrawObj_MT.Draw_Objekt(PPMGlobals.MT_Ablauf, Kugel, PPMGlobals.int_Arithmetik,
					KgGrBitmap, null, Objekt_Nr[Kugel.Kugelform], new Point(Kugel.Dm, Kugel.Dm),
					NeuerKonstruktorMerker, Kugel.Rotat_Winkel, Index, PPMGlobals.KugelRect,
					ref Kugel.Drehrichtung, PPMGlobals.Drehachse,
					out Drehrichtung);

					// The head ball's resulting direction becomes the view vector of the following
					// camera in Showablaufverw.
					if (Kugel == First) {
						First_World_Vektor = Drehrichtung;
					}
				}

				// Rotationsdaten der Kugel berechnen
				if (PPMGlobals.Neue_Rotation || NeuerKonstruktorMerker) {
					// Rotation factors are recomputed only when the global rotation or axis
					// changes, or on a new ball; each factor is Rotation * 1.571 times the
					// matching direction component, optionally scaled by the ball's random factor.
					Kugel.RfBasisbetrag = PPMGlobals.Rotation * 1.571f;
					Kugel.Rotationsfaktor.X = Kugel.RfBasisbetrag * Kugel.Drehrichtung.X;
					Kugel.Rotationsfaktor.Y = Kugel.RfBasisbetrag * Kugel.Drehrichtung.Y;
					Kugel.Rotationsfaktor.Z = Kugel.RfBasisbetrag * Kugel.Drehrichtung.Z;
					if (PPMGlobals.Rotat_Zufall) {
						Kugel.Rotationsfaktor.X = Kugel.Rotationsfaktor.X * Kugel.Rotat_random;
						Kugel.Rotationsfaktor.Y = Kugel.Rotationsfaktor.Y * Kugel.Rotat_random;
						Kugel.Rotationsfaktor.Z = Kugel.Rotationsfaktor.Z * Kugel.Rotat_random;
					}
				}
				// Each call advances the angle by one PPM_Aufruf_Anz-th of the factor.
				Kugel.Rotat_Winkel.X = Kugel.Rotat_Winkel.X + Kugel.Rotationsfaktor.X / PPMobile.PPM_Aufruf_Anz;
				// Keeps each angle within -6.283..6.283; for example 6.5 becomes 0.217 and -7.0
				// becomes -0.717.
				if (Kugel.Rotat_Winkel.X > 0) {
					while (Kugel.Rotat_Winkel.X > 6.283f) {
						Kugel.Rotat_Winkel.X = Kugel.Rotat_Winkel.X - 6.283f;
					}
				}
				if (Kugel.Rotat_Winkel.X < 0) {
					while (Kugel.Rotat_Winkel.X < -6.283f) {
						Kugel.Rotat_Winkel.X = Kugel.Rotat_Winkel.X + 6.283f;
					}
				}
				// Same update and wrap for the Y angle.
				Kugel.Rotat_Winkel.Y = Kugel.Rotat_Winkel.Y + Kugel.Rotationsfaktor.Y / PPMobile.PPM_Aufruf_Anz;
				if (Kugel.Rotat_Winkel.Y > 0) {
					while (Kugel.Rotat_Winkel.Y > 6.283f) {
						Kugel.Rotat_Winkel.Y = Kugel.Rotat_Winkel.Y - 6.283f;
					}
				}
				if (Kugel.Rotat_Winkel.Y < 0) {
					while (Kugel.Rotat_Winkel.Y < -6.283f) {
						Kugel.Rotat_Winkel.Y = Kugel.Rotat_Winkel.Y + 6.283f;
					}
				}
				Kugel.Rotat_Winkel.Z = Kugel.Rotat_Winkel.Z + Kugel.Rotationsfaktor.Z / PPMobile.PPM_Aufruf_Anz;
				if (Kugel.Rotat_Winkel.Z > 0) {
					while (Kugel.Rotat_Winkel.Z > 6.283f) {
						Kugel.Rotat_Winkel.Z = Kugel.Rotat_Winkel.Z - 6.283f;
					}
				}
				if (Kugel.Rotat_Winkel.Z < 0) {
					while (Kugel.Rotat_Winkel.Z < -6.283f) {
						Kugel.Rotat_Winkel.Z = Kugel.Rotat_Winkel.Z + 6.283f;
					}
				}

				// Merkerbit für Drehung initialisieren
				Kugel.Konstruktor = Kugel.Konstruktor & (int.MaxValue - Drehung_Konstruktor);
			}
			catch (Exception ex) {
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
		}

		// ------------------------------------------------------------------------------
		// Basisbitmap_Grafikausgabe
		private void Basisbitmap_Grafikausgabe(object[] KgListe, int LIndex) {

			// Deklarationen
			Rectangle BmRect = new Rectangle();
			int Index;
			// Balls are drawn permanently into BasisBitmap. Ausgabe always calls Showablaufverw in
			// this mode, and Showablaufverw calls PPMProcs.Showraum every frame.
			Graphics basegraf = Graphics.FromImage(BGlobals.BasisBitmap);

			try {

				ImageAttributes col = new ImageAttributes();

				// Drehung der Kugeln berechnen
				Rotation_MT(PPMGlobals.MT_Ablauf, KgListe, LIndex);

				// Kugelbitmaps auslesen und an die entsprechende Stelle des Basisbitmaps übertragen
				for (Index = LIndex; Index >= 0; Index += -1) {
					// Drawn from the last list entry to the first, so balls with smaller Z end up
					// on top.
					Kugel = (PPMKUGEL)KgListe[Index];
					if (Kugel.Ausgeben) {
						BmRect.X = Kugel.GrafikPos.X;
						BmRect.Y = Kugel.GrafikPos.Y;
						BmRect.Width = Kugel.Dm;
						BmRect.Height = Kugel.Dm;

						col.SetColorKey(Color.White, Color.White);
						basegraf.DrawImage(Kugel.BmKugel, BmRect, 0, 0, Kugel.Dm, Kugel.Dm, GraphicsUnit.Pixel, col);
					}
				}
				if (PPMGlobals.Mit_Blocker) {
					BmRect.X = PPMGlobals.Blocker_Pos.X;
					BmRect.Y = PPMGlobals.Blocker_Pos.Y;
					BmRect.Width = PPMGlobals.BlGr.X;
					BmRect.Height = PPMGlobals.BlGr.Y;
					basegraf.FillRectangle(PPMGlobals.HatchBrush, BmRect);
				}

				// Basisbitmap an gewünschter Stelle des Bildschirms zeichnen
				if (PPMGlobals.SynchronSignal) {
					// In sync mode the copy waits for the vertical retrace.
					PPMGlobals.DDraw.WfVertRetrace();
				}

				// The whole client area is copied to the screen each frame, not just the changed
				// regions.
				BmRect.X = 0;
				BmRect.Y = 0;
				BmRect.Width = BGlobals.GDIPlusClientSize.Width;
				BmRect.Height = BGlobals.GDIPlusClientSize.Height;
				col.ClearColorKey();
				BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, BmRect, 0, 0, BGlobals.GDIPlusClientSize.Width,
				BGlobals.GDIPlusClientSize.Height, GraphicsUnit.Pixel, col);
				col.Dispose();
			}
			catch (Exception ex) {
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
			finally {
				// The Graphics over BasisBitmap is freed even after an exception.
				basegraf.Dispose();
			}
		}

		// ------------------------------------------------------------------------------
		// Bildschirm_Grafikausgabe
		private void Bildschirm_Grafikausgabe(int LIndex, object[] KgListe) {
			// Patches each listed ball separately on the screen. A new showroom or an active
			// blocker instead rebuilds the whole ball area once.
			try {
				// Deklarationen
				Rectangle BmRect = new Rectangle();
				int Index;
				ImageAttributes col = new ImageAttributes();

				// Drehung der Kugeln berechnen
				Rotation_MT(PPMGlobals.MT_Ablauf, KgListe, LIndex);

				// Kugelbitmaps an gewünschter Stelle des Bildschirms zeichnen
				if (PPMGlobals.SynchronSignal) {
					PPMGlobals.DDraw.WfVertRetrace();
				}
				for (Index = LIndex; Index >= 0; Index += -1) {
					// Sets the shared cursor, which Bitmap_Ueberlagerung uses as the ball to
					// patch.
					Kugel = (PPMKUGEL)KgListe[Index];

					// Neues bitmap der Position der Kugel erstellen
					Bitmap_Ueberlagerung(LIndex, KgListe);

					// Kugel in graphics zeichnen
					if (!neuer_Showraum && !PPMGlobals.Mit_Blocker && Kugel.BmAusgabe != null) {
						// Each patch is copied immediately in the normal case; in the full-repaint
						// case the copy is deferred to the combined bitmap below.
						BGlobals.GDIPlus.DrawImage(Kugel.BmAusgabe, Kugel.AusgabeBmRect, 0, 0,
						Kugel.AusgabeBmRect.Width, Kugel.AusgabeBmRect.Height, GraphicsUnit.Pixel,
						col);
					}

				}

				// neuen Hintergrund zeichnen
				if (neuer_Showraum || PPMGlobals.Mit_Blocker) {
					// neues Hintergrundbitmap erstellen
					if (DD_Ausgabebitmap != null) {
						// The combined bitmap is recreated at the size of KugelRect.
						DD_Ausgabebitmap.Dispose();
						DD_Ausgabebitmap = null;
					}

					if (DD_Ausgabegrafik != null) {
						DD_Ausgabegrafik.Dispose();
						DD_Ausgabegrafik = null;
					}

					DD_Ausgabebitmap = new Bitmap(PPMGlobals.KugelRect.Width, PPMGlobals.KugelRect.Height);
					DD_Ausgabegrafik = Graphics.FromImage(DD_Ausgabebitmap);

					// neuen Ausgabebackground zurechtstellen
					if (PPMGlobals.Raumgrafik == (int)RAUM_ZWEITE_GRAFIKAM.MDZG_UEBERLAGERN_ZAEHLEN) {
						// Same background choice as the patches: flat colour or the KugelRect
						// region of BasisBitmap.
						DD_Ausgabegrafik.Clear(PPMGlobals.Hintergrundfarbe);
					}
					else {
						BmRect.X = 0;
						BmRect.Y = 0;
						BmRect.Width = PPMGlobals.KugelRect.Width;
						BmRect.Height = PPMGlobals.KugelRect.Height;
						DD_Ausgabegrafik.DrawImage(BGlobals.BasisBitmap, BmRect, PPMGlobals.KugelRect.Left,
						PPMGlobals.KugelRect.Top, PPMGlobals.KugelRect.Width, PPMGlobals.KugelRect.Height,
						GraphicsUnit.Pixel, col);
					}

					// Alle Kugeln in Ausgabebitmap zeichnen
					while (LIndex >= 0) {
						// Draws every ball's patch, which already contains the background and any
						// overlapping balls; this loop counts LIndex down to -1.
						Kugel = (PPMKUGEL)KgListe[LIndex];

						if (Kugel.BmAusgabe != null) {
							// Kugel in graphics zeichnen
							DD_Ausgabegrafik.DrawImage(Kugel.BmAusgabe, Kugel.AusgabeBmRect, 0, 0,
							Kugel.AusgabeBmRect.Width, Kugel.AusgabeBmRect.Height, GraphicsUnit.Pixel, col);

						}

						// Zähler herunterzählen
						LIndex--;
					}

					// Blocker zeichnen
					if (PPMGlobals.Mit_Blocker) {
						BmRect.X = PPMGlobals.Blocker_Pos.X;
						BmRect.Y = PPMGlobals.Blocker_Pos.Y;
						BmRect.Width = PPMGlobals.BlGr.X;
						BmRect.Height = PPMGlobals.BlGr.Y;
						DD_Ausgabegrafik.FillRectangle(PPMGlobals.HatchBrush, BmRect);
					}

					// gezeichneten background auf Bildschirm ausgeben
					BGlobals.GDIPlus.DrawImage(DD_Ausgabebitmap, PPMGlobals.KugelRect);

				}
				col.Dispose();
			}
			catch (Exception ex) {
				BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
			}
		}

		// ------------------------------------------------------------------------------
		// Bitmap_Ueberlagerung
		private void Bitmap_Ueberlagerung(int LIndex, object[] KgListe) {

			// Deklarationen
			bool HzBool;
			// Becomes true for exactly one loop step, when the loop reaches the target ball.
			bool neueKugel;
			bool KgAusgabe;
			Rectangle MergeRect;
			Rectangle BmRectNeu = new Rectangle();
			Rectangle BmRect = new Rectangle();
			Rectangle BmRectAlt = new Rectangle();
			Rectangle ZielRect = new Rectangle();
			PPMKUGEL KugelListe;
			ImageAttributes col = new ImageAttributes();

			// HzBool is true while the loop is still before the target, on entries with larger Z
			// that are drawn underneath it.
			HzBool = true;
			neueKugel = false;
			KgAusgabe = false;

			// benötigten Bitmaprechteck der zu überlagernden Kugelbilder ermitteln
			if (Kugel.Loeschen) {
				// If the diameter changed, the old square uses the old diameter; otherwise it uses
				// the current one.
				if (Kugel.DmNeuMerker) {
					BmRectAlt.X = Kugel.GrafikPosAlt.X;
					BmRectAlt.Y = Kugel.GrafikPosAlt.Y;
					BmRectAlt.Width = Kugel.DmAlt;
					BmRectAlt.Height = Kugel.DmAlt;
				}
				else {
					BmRectAlt.X = Kugel.GrafikPosAlt.X;
					BmRectAlt.Y = Kugel.GrafikPosAlt.Y;
					BmRectAlt.Width = Kugel.Dm;
					BmRectAlt.Height = Kugel.Dm;
				}
			}

			// A ball that is only drawn, or only erased, gets identical old and new squares, so
			// the patch is just that square.
			if (Kugel.Ausgeben) {
				BmRectNeu.X = Kugel.GrafikPos.X;
				BmRectNeu.Y = Kugel.GrafikPos.Y;
				BmRectNeu.Width = Kugel.Dm;
				BmRectNeu.Height = Kugel.Dm;
				if (!Kugel.Loeschen) {
					BmRectAlt = BmRectNeu;
				}
			}
			else {
				BmRectNeu = BmRectAlt;
			}
			// The patch covers both squares. For example, old (10,10) and new (15,12), each 20
			// wide, merge to X 10, Y 10, 25 by 22.
			MergeRect = Rectangle.Union(BmRectNeu, BmRectAlt);
			Kugel.AusgabeBmRect = MergeRect;

			// Ausgabebitmap erzeugen
			// die gewünschte Hintergrundgrafik wird an die Position der vorher erkannten Kugeln gezeichnet
			if (Kugel.BmAusgabe != null) {
				Kugel.BmAusgabe.Dispose();
			}
			// The ball's previous patch bitmap is replaced every call.
			Kugel.BmAusgabe = new Bitmap(MergeRect.Width, MergeRect.Height);
			HzGrBitmap = Graphics.FromImage(Kugel.BmAusgabe);

			// The patch background matches the one used by the output methods.
			if (PPMGlobals.Raumgrafik == (int)RAUM_ZWEITE_GRAFIKAM.MDZG_UEBERLAGERN_ZAEHLEN) {
				HzGrBitmap.Clear(PPMGlobals.Hintergrundfarbe);
			}
			else {
				ZielRect.X = ZielRect.Y = 0;
				ZielRect.Width = MergeRect.Width;
				ZielRect.Height = MergeRect.Height;
				HzGrBitmap.DrawImage(BGlobals.BasisBitmap, ZielRect, MergeRect.X, MergeRect.Y,
				MergeRect.Width, MergeRect.Height, GraphicsUnit.Pixel, col);
			}

			// alle in der Aktuellen drawliste vorkommenden Kugeln an die gewünschte Position des
			// Ausgabebitmaps zeichnen
			while (LIndex >= 0) {

				// Walks the list from the back (largest Z) toward the front (smallest Z), the same
				// order the balls are painted in.
				KugelListe = (PPMKUGEL)KgListe[LIndex];

				// Kugel zu der die Hintergrundgrafik erstellt werden soll
				if (KugelListe == Kugel) {
					// From here on HzBool is false, and the target is to be drawn before the first
					// nearer ball that overlaps it.
					HzBool = false;
					neueKugel = true;
					if (Kugel.Ausgeben) {
						KgAusgabe = true;
					}
					else {
						KgAusgabe = false;
					}
				}

				// andere Kugeln werden geprüft ob sie sich mit der zu überlagernden Kugel überschneiden ->
				// Auszugebende Kugel wird gezeichnet
				if (neueKugel) {
					// The target's own entry is skipped in the overlap test.
					neueKugel = false;
				}
				else {

					// Balls behind the target are shown at their new squares. Balls in front of it
					// are patched later in the same pass, so the screen still shows them at their
					// old squares, and they are drawn there.
					if (HzBool) {
						BmRect.X = KugelListe.GrafikPos.X;
						BmRect.Y = KugelListe.GrafikPos.Y;
						BmRect.Width = KugelListe.Dm;
						BmRect.Height = KugelListe.Dm;
					}
					else {
						// For a nearer ball whose diameter changed, the old square uses DmAlt.
						if (KugelListe.DmNeuMerker) {
							BmRect.X = KugelListe.GrafikPosAlt.X;
							BmRect.Y = KugelListe.GrafikPosAlt.Y;
							BmRect.Width = KugelListe.DmAlt;
							BmRect.Height = KugelListe.DmAlt;
						}
						else {
							BmRect.X = KugelListe.GrafikPosAlt.X;
							BmRect.Y = KugelListe.GrafikPosAlt.Y;
							BmRect.Width = KugelListe.Dm;
							BmRect.Height = KugelListe.Dm;
						}
					}

					// Bitmaprechteck der Kugeln auf Überschneidung mit dem Ausgabebitmaprechteck prüfen
					if (!(MergeRect.Left >= BmRect.Right || MergeRect.Right <= BmRect.Left || MergeRect.Top >= BmRect.Bottom || MergeRect.Bottom <= BmRect.Top)) {

						// ausgewählte Kugel ausgeben
						if ((HzBool && KugelListe.Ausgeben) || (!HzBool && KugelListe.Loeschen)) {
							// The target is drawn before this overlapping nearer ball, so the
							// nearer ball covers it.
							if (KgAusgabe) {
								ZielRect.X = BmRectNeu.Left - MergeRect.Left;
								ZielRect.Y = BmRectNeu.Top - MergeRect.Top;
								ZielRect.Width = BmRectNeu.Width;
								ZielRect.Height = BmRectNeu.Height;
								col.SetColorKey(Color.White, Color.White);
								HzGrBitmap.DrawImage(Kugel.BmKugel, ZielRect, 0, 0, BmRectNeu.Width,
								BmRectNeu.Height, GraphicsUnit.Pixel, col);
								KgAusgabe = false;
							}
							// A nearer ball whose diameter changed is drawn from BmKugelAlt, whose
							// size matches its old square.
							if (HzBool || (!HzBool && !KugelListe.DmNeuMerker)) {
								ZielRect.X = BmRect.Left - MergeRect.Left;
								ZielRect.Y = BmRect.Top - MergeRect.Top;
								ZielRect.Width = BmRect.Width;
								ZielRect.Height = BmRect.Height;
								col.SetColorKey(Color.White, Color.White);
								HzGrBitmap.DrawImage(KugelListe.BmKugel, ZielRect, 0, 0, BmRect.Width,
								BmRect.Height, GraphicsUnit.Pixel, col);
							}
							else {
								ZielRect.X = BmRect.Left - MergeRect.Left;
								ZielRect.Y = BmRect.Top - MergeRect.Top;
								ZielRect.Width = BmRect.Width;
								ZielRect.Height = BmRect.Height;
								col.SetColorKey(Color.White, Color.White);
								HzGrBitmap.DrawImage(KugelListe.BmKugelAlt, ZielRect, 0, 0, BmRect.Width,
								BmRect.Height, GraphicsUnit.Pixel, col);
							}
						}
					}
				}

				// Zähler herunterzählen
				LIndex--;
			}

			// If no nearer ball overlapped, the target has not been drawn yet, so it goes on top
			// last.
			if (KgAusgabe) {
				ZielRect.X = BmRectNeu.Left - MergeRect.Left;
				ZielRect.Y = BmRectNeu.Top - MergeRect.Top;
				ZielRect.Width = BmRectNeu.Width;
				ZielRect.Height = BmRectNeu.Height;
				col.SetColorKey(Color.White, Color.White);
				HzGrBitmap.DrawImage(Kugel.BmKugel, ZielRect, 0, 0, BmRectNeu.Width, BmRectNeu.Height,
				GraphicsUnit.Pixel, col);
				KgAusgabe = false;
			}

			// Frees the scratch Graphics and the attributes before returning.
			HzGrBitmap.Dispose();
			HzGrBitmap = null;
			col.Dispose();
		}

		// ------------------------------------------------------------------------------
		// Grafikausgabe_Ende
		private void Grafikausgabe_Ende() {

			// Ausgabebitmaps der Kugeln freigeben
			Kugel = First;
			// Frees every ball's screen-patch bitmap and sets it to null.
			while (Kugel != null) {
				if (Kugel.BmAusgabe != null) {
					Kugel.BmAusgabe.Dispose();
					Kugel.BmAusgabe = null;
				}
				Kugel = Kugel.Next;
			}
		}

	}

}
