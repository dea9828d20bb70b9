/*
 * Runs one step of a ball-and-blocker game and manages the rounds around it. BLEbenen is the
 * per-call entry point: it rebuilds the game when initialisation is requested or after a game
 * over, and calls BLEbenen_Aufrufkontrolle to rescale the per-call ball distance. Unless paused,
 * it then lets Kugelverw advance, adds up the points and removed stones, and handles a lost ball
 * or a nearly cleared wall. BLE_Steine_Neu builds each new wall, first switching players through
 * Mitspielerwechsel, which applies the level presets and derives stone and blocker sizes.
 * Spielvariation changes one setting while a game is running.
 */
using System;
using zenraTra;

namespace BLE
{
	/// <summary>
	/// Holds the per-game state between calls of BLEbenen; the shared settings live in BLEGlobals
	/// and are changed in place.
	/// </summary>
	[System.CLSCompliant(true)]

	public class BLOCKER
	{
		BASIS_GLOBALS BGlobals; // Kopie der von der //Parentklasse üLbergebenen Referenz.
		/// <summary>
		/// Shared settings object; most methods read and write it directly, so order of calls
		/// matters.
		/// </summary>
		private BLOCKER_GLOBALS BLEGlobals;

		public BLOCKER_PROCS BLEProcs;
		public BLOCKER_GRAFIK BLEGrafik;
		public BLEDRAWOBJECT_MT BLEDrawObj_MT;
		public BLEKUGELVERW Kugelverw;
		public BLEMAUER Mauer;

		/// <summary>
		/// Kugelweg as computed once per second, before BLEbenen_Dynamisch scales it; kept so the
		/// scaling never compounds.
		/// </summary>
		float BasisKugelweg;

		//Lokal für BLEbenen() belassen
		private int Kugel_EntfSt;
		/// <summary>
		/// Per-call results filled by Kugelverw.Ausgabe through ref; zeroed at the start of every
		/// BLEbenen call.
		/// </summary>
		private int Kugel_Punkte;
		/// <summary>
		/// Stone count of the current wall, set by the BLEMAUER constructor's out parameter.
		/// </summary>
		private int Gesamt_StAnz;
		private int Gesamt_EntfSt;
		/// <summary>
		/// Remaining-stone threshold for ending a round, drawn anew for each wall.
		/// </summary>
		private int StAnzNeu;
		/// <summary>
		/// Stays true after a game over, so the next BLEbenen call takes the initialisation branch.
		/// </summary>
		private bool Kugel_Aus;
		float SteinKoordMult;
		/// <summary>
		/// Marks that sound 10 was started for the end of the round, so the new wall waits until it
		/// has finished.
		/// </summary>
		bool Sound_gespielt;

		public BASIS_GLOBALS.PointF3D SteinGrMult;

		public bool Pause_Merker;
		public float Kugelweg;
		public float Schwerkraftbasis;
		//Verwendung für Synchron.Synchroner Anteil muss ja auch berechnet v 
		//Werden.(Anteil am Film).Und das auch bei reduzierter Fd.(Anteil,Nicht Gesamt)
		public int BLE_Aufruf_Anz;

		//Verwendung für eigentliches Timing aller Bewegungen usw.
		public int BLE_Sekunden;
		//Nur wegen Synchronsignalabfrage notwendiger Timerschritt 
		public int BLE_Aufruf_Anz_Sync;//Sonst kann BLE_Aufruf_Anz überschrieben Werden.

		/// <summary>
		/// Only stores the references and start values; Kugelverw and Mauer stay null until
		/// BLE_Steine_Neu runs, so the first BLEbenen call must go through the initialisation
		/// branch.
		/// </summary>
		public BLOCKER(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals,
		               BLOCKER_PROCS BLEbenen_Procs, BLOCKER_GRAFIK BLEbenen_Grafik, BLEDRAWOBJECT_MT BLEbenen_DrawObj_MT)
		{
			BGlobals = BasisGlobals;
			BLEGlobals = BLEbenenGlobals;
			BLEProcs = BLEbenen_Procs;
			BLEGrafik = BLEbenen_Grafik;
			BLEDrawObj_MT = BLEbenen_DrawObj_MT;
			Gesamt_StAnz = 20;
			Kugelweg = 20.0f;
			BLE_Sekunden = 99;
			BLE_Aufruf_Anz_Sync = 60;
			BLE_Aufruf_Anz = 5000;
		}

		public void BLEbenen()
		{
			// Nonzero BLE_Init, or a Kugel_Aus left set by a game over, resets the current
			// player's score and builds a new wall.
			Kugel_EntfSt = Kugel_Punkte = 0;
			if (BLEGlobals.BLE_Init != 0 || Kugel_Aus) {
				if (BLEGlobals.MitspielerDialogAnzeige) {
					BLEProcs.Dialogformanzeige();
					// --> Mitspieler_Dialog
				}
				if (BLEGlobals.DSound.DirectSoundOK) {
					BLEGlobals.DSound.Set3DBuffer(BLEGlobals.Klang3D, BLEGlobals.KugelRect, BLEGlobals.Raumtiefe, 
					                              BLEGlobals.DSound.RefDS3DBuffer, BLEGlobals.DSound.Backbuffer_Datei, BLEGlobals.DSound.RefDS3DBackbuffer);
					BLEGlobals.DSound.Set3DListener(BLEGlobals.KugelRect, BLEGlobals.Positionsmodus, BLEGlobals.Raumtiefe);
				}
				BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] = 0;
				BLE_Steine_Neu();
				Kugel_Aus = false;
				BLEGlobals.BLE_Init = 0;
			}

			//Synchronkontrolle(Vorschlag)
			//Ein Ergebnisabstand ist dann das zu zeichnende Bild.
			//Unabhängig von der Filmrate.
			//Das löst dann auch das Problem des optimalen Timers(hilft gegen Ruckeln)
			//Dann kommt es halt auf kurzzeitige Änderungen der Filmrate.
			BLEbenen_Aufrufkontrolle();

			// Showraum_zeichnen is copied and zeroed, so a forced redraw happens once even while
			// paused.
			if (BGlobals.Pause == false || BGlobals.Pause_Aussetzen == true || BLEGlobals.Showraum_zeichnen > 0) {
				int ShowRaum_zeichnung = BLEGlobals.Showraum_zeichnen;
				BLEGlobals.Showraum_zeichnen = 0;
				// BLE_Kugel_Aus sets Pause_Aussetzen, so the first call after a game over runs
				// once with false as Ausgabe's fourth argument, then the flag is cleared.
				if (BGlobals.Pause_Aussetzen) {
					BGlobals.Pause_Aussetzen = false;
					Kugelverw.Ausgabe(ref Kugel_Aus, ref Kugel_EntfSt, ref Kugel_Punkte, false, ShowRaum_zeichnung);
				} else {
					Kugelverw.Ausgabe(ref Kugel_Aus, ref Kugel_EntfSt, ref Kugel_Punkte, true, ShowRaum_zeichnung);
				}

				BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] += Kugel_Punkte;
				BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp] += Kugel_Punkte;              
				Gesamt_EntfSt += Kugel_EntfSt;

				// With 3 tries, a lost ball lowers Versuche to 2 and builds a new wall, which also
				// passes the turn to the next player; only when 1 or fewer are left does the game
				// end and Versuche go back to 3.
				if (Kugel_Aus) {
					if (BLEGlobals.Mitspieler.Versuche[BLEGlobals.Mitspieler.Mitsp] <= 1) {
						BLEGlobals.Mitspieler.Versuche[BLEGlobals.Mitspieler.Mitsp] = 3;
						BLE_Kugel_Aus();
					} else {
						BLEGlobals.Mitspieler.Versuche[BLEGlobals.Mitspieler.Mitsp]--;
						Kugel_Aus = false;
						BLE_Steine_Neu();
					}

					Sound_gespielt = false;
				} else {
					// Example: 20 stones, 12 removed, StAnzNeu 9 leaves 8 ≤ 9, so sound 10 is
					// started; on a later call, once Klangstatus reports it finished, the next
					// wall is built.
					if (Gesamt_StAnz - Gesamt_EntfSt <= StAnzNeu) {
						if (Sound_gespielt) {
							if (BLEGlobals.DSound.Klangstatus(10) == false) {
								Sound_gespielt = false;
								BLE_Steine_Neu();
							}
						} else {
							// The sound position is the centre of KugelRect at depth 0.
							zenraTra.BASIS_GLOBALS.Point3D GPos = new zenraTra.BASIS_GLOBALS.Point3D();
							GPos.X = (BLEGlobals.KugelRect.Right - BLEGlobals.KugelRect.Left) / 2;
							GPos.Y = (BLEGlobals.KugelRect.Bottom - BLEGlobals.KugelRect.Top) / 2;
							GPos.Z = 0;

							zenraTra.BASIS_GLOBALS.Point3D Gpos0 = new zenraTra.BASIS_GLOBALS.Point3D();
							Gpos0.X = Gpos0.Y = Gpos0.Z = 0;
							BLEGlobals.DSound.Sound_Play(10, false, false, true, GPos, Gpos0);
							Sound_gespielt = true;
						}
					}
				}
			}
		}//BLEbenen.

		/// <summary>
		/// Recomputes the per-call ball distance only when the second counter changes or BLE_AKNeu
		/// asks for it, so speed follows the measured call rate once per second.
		/// </summary>
		private void BLEbenen_Aufrufkontrolle()
		{
			if (BLE_Sekunden != BGlobals.BPrj.Sekunden || BLEGlobals.BLE_AKNeu) {
				BLE_Aufruf_Anz = BGlobals.AufrufFilterAnz;//Umrechnung für den Merker
				// Example: SpfGrmin 400 and a call rate of 25 is raised to 40, giving Kugelweg 400
				// × 0.5 / 40 = 5.
				if (BLE_Aufruf_Anz < 40) {
					BLE_Aufruf_Anz = 40;
				}
				// After a new wall with a sync signal the stored rate is reused; it is only stored
				// while exactly one ball is in play.
				if (BLEGlobals.BLE_AKNeu && BLEGlobals.SynchronSignal) {
					BLE_Aufruf_Anz = BLE_Aufruf_Anz_Sync;//Restwert des Anteils beim Synchronsignal im letzten Block 
				}
				if (BLEGlobals.SynchronSignal && Kugelverw.Kugel_Anz == 1) {
					BLE_Aufruf_Anz_Sync = BLE_Aufruf_Anz;
				}
				Kugelweg = BLEGlobals.SpfGrmin * 0.5f / BLE_Aufruf_Anz;//0,5 Umrechnung ins Bild
				BasisKugelweg = Kugelweg;
				// Example: BLESchwerkraftfactor 2 gives Schwerkraftbasis 0.02.
				Schwerkraftbasis = BLEGlobals.BLESchwerkraftfaktor / 100.0f;
				BLE_Sekunden = BGlobals.BPrj.Sekunden;
				BLEGlobals.BLE_AKNeu = false;
			}

			// Bit 256 is set only by level 4 (value 257); the other levels clear it.
			if ((BLEGlobals.Kv_dynamisch & 256) != 0) {
				BLEbenen_Dynamisch(); //Muss immer aufgerufen werden.
			}
		}

		/// <summary>
		/// Scales Kugelweg by a triangle wave Anteil that runs from 0 to 2 and back over 2 ×
		/// (Kugel_v + 1) seconds; the fraction of the current second comes from the tick difference
		/// to BPrj.Systemzeit.
		/// </summary>
		void BLEbenen_Dynamisch()
		{
			float Anteil;
			DateTime Merker = DateTime.Now;
			DateTime Sekvgl = BGlobals.BPrj.Systemzeit;	
			Kugelweg = BasisKugelweg;
			// Example: Kugel_v 3 gives a span of 4 s; Sekunden % 4 = 1 plus 0.5 s gives 1.5 / 4 ×
			// 2 = 0.75, and in the falling half it becomes 2 − 0.75 = 1.25.
			Anteil = (BLEGlobals.Blocker_Ebenen.Sekunden % (BLEGlobals.Kugel_v + 1) + ((Merker.Ticks - Sekvgl.Ticks) / 1.0e7f)) / (BLEGlobals.Kugel_v + 1) * 2;
			if (BGlobals.BPrj.Sekunden % (2 * (BLEGlobals.Kugel_v + 1)) >= BLEGlobals.Kugel_v + 1) {
				Anteil = 2 - Anteil;
			}
			// 257 scales linearly; any other value with bit 256 set scales by 10^(Anteil − 1.65),
			// about 0.022 at Anteil 0 and 2.24 at Anteil 2.
			if (BLEGlobals.Kv_dynamisch == 257) {
				Kugelweg *= Anteil;
			} else {
				Kugelweg *= (float)Math.Pow(10, (Anteil - 1.65f));
			}
		}//BLEbenen_Dynamisch

		/// <summary>
		/// Builds a new wall and a fresh ball manager; ends with BLE_AKNeu set so the next call
		/// recomputes Kugelweg.
		/// </summary>
		private void BLE_Steine_Neu()
		{
			// The record check runs before Mitspielerwechsel, so it tests the outgoing player's
			// score; after a game over Kugel_Aus is still true and the check is skipped.
			if ((BLEGlobals.Gr_Init & 2) == 0 && !Kugel_Aus && BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] > BLEProcs.Bestwerte[0]) {//Rekordsignal
				zenraTra.BASIS_GLOBALS.Point3D GPos = new zenraTra.BASIS_GLOBALS.Point3D();
				GPos.X = BLEGlobals.KugelRect.Width / 2;
				GPos.Y = BLEGlobals.KugelRect.Height / 2;
				GPos.Z = (BLEGlobals.Raumtiefe.Y - BLEGlobals.Raumtiefe.X) / 2;
				
				zenraTra.BASIS_GLOBALS.Point3D Gpos0 = new zenraTra.BASIS_GLOBALS.Point3D();
				Gpos0.X = Gpos0.Y = Gpos0.Z = 0;
				BLEGlobals.DSound.Sound_Play(12, false, true, true, GPos, Gpos0);
				BLEGlobals.DSound.Sound_Play(12, false, true, false, GPos, Gpos0);
				BLEGlobals.DSound.Sound_Play(12, false, true, false, GPos, Gpos0);
			}
			// Must come before BLEMAUER is built, since it sets Mauer_Index, SteinGrMult and
			// SteinKoordMult through Spielabwandlungen.
			Mitspielerwechsel();

			Mauer = new BLEMAUER(BGlobals, BLEGlobals,
			                     BLEGlobals.KugelRect, BLEGlobals.Raumtiefe, SteinGrMult, SteinKoordMult, BLEGlobals.Mauer_Index, out Gesamt_StAnz);
			Gesamt_EntfSt = 0;
			// Stops and resets each of the 32 animation entries that has a timer before the new
			// ball manager starts.
			for (int i = 0; i < 32; i++) {
				if (BLEGrafik.Animationsdaten[i].GrafikTimer != null) {
					BLEGrafik.Animationsdaten[i].GrafikZs2 = 0;
					BLEGrafik.Animationsdaten[i].GrafikTimer.Stop();//GrafikTimer Vorladen.
				}
			}
			Kugelverw = new BLEKUGELVERW(BGlobals, BLEGlobals, this);
			//Im Gegensatz zu PyroGlobals ohne eigene Funktion,wegen Synchronsignal.

			BLEGlobals.Blocker_Ebenen.BLEGrafik.Grafik_Animation(Kugelverw.First, (2));
			BLEGlobals.BLE_AKNeu = true;
			StAnzNeu = BGlobals.rand.Next(5) + 6;//6 bis 10
			BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].MenuItems[BLEGlobals.Raumgrafik].PerformClick();

			// While bit 2 of Gr_Init is set, the player switch, this pause and the wall index step
			// are all skipped.
			if ((BLEGlobals.Gr_Init & 2) == 0) {
				BGlobals.Pause = true;
				BLEProcs.RMausTaste(null);
				//Um eine evtl vorhandene untaste zeichnen,zu verhindern.
				//Pause kommt..und mehrmaliger Aufruf von BLE_Steine_Neu.
				//vermeiden.
			}
			// Clears the bit 2 tested above; the mask also drops every bit above the low 16.
			BLEGlobals.Gr_Init &= 65533; //die Grafikinitialisierung	* //Auflösung.
			BLEGrafik.SpstAnzNeu = true;        
		}

		/// <summary>
		/// Passes the turn to the next player with a non-empty name, reloads that player's settings
		/// and syncs the menus, then applies level and size settings.
		/// </summary>
		private void Mitspielerwechsel()
		{
			int i;
			int PCkeiner = 0;
			if ((BLEGlobals.Gr_Init & 2) == 0) {
				do {
					// Mitsp wraps to 0 past MITSPANZ or below 0; after seven empty names the loop
					// stops on whatever slot it reached.
					if (++BLEGlobals.Mitspieler.Mitsp >= BLOCKER_GLOBALS.MITSPANZ || BLEGlobals.Mitspieler.Mitsp < 0) {
						BLEGlobals.Mitspieler.Mitsp = 0;
					}//Da kann auf Null gewechselt werden.Über KL_Dbg oder irrtümlich.
					if (((string)BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp]) != string.Empty) {
						break;
					}
					if (++PCkeiner > 6) {
						break;
					}
				} while (true);
			}
			// Mitsp_Alt of −1 means no previous player whose data Rangliste(3, …) should save.
			if (BLEGlobals.Mitsp_Alt != BLEGlobals.Mitspieler.Mitsp) {
				if (BLEGlobals.Mitsp_Alt != -1) {
					BLEProcs.Rangliste(3, BLEGlobals.Mitsp_Alt);//Die Mitspielerdaten kopieren 
				}
				// Rangliste(1, …) may change language, sound theme and position mode; the values
				// before the call are kept to detect that.
				int ULang_Merker = BGlobals.User_Language;
				i = BLEGlobals.Positionsmodus;
				
				BLEProcs.Rangliste(1, BLEGlobals.Mitspieler.Mitsp);
				
				if (ULang_Merker != BGlobals.User_Language) {
					BLEGlobals.Neue_User_Language = true;
				}
				
				if (BLEGlobals.Mitsp_Alt_Klangthema != BLEGlobals.Klangthema) {
					// PCkeiner is reused as a menu index: theme 0 selects item 8, theme n selects
					// item n − 1.
					if (BLEGlobals.Klangthema == 0) {
						PCkeiner = 8;
					} else {
						PCkeiner = BLEGlobals.Klangthema - 1;
					}
					BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[4].MenuItems[PCkeiner].PerformClick();
					BLEGlobals.Mitsp_Alt_Klangthema = BLEGlobals.Klangthema;
				}
				
				if (i != BLEGlobals.Positionsmodus) {
					// Position mode 2 selects item 0 of this submenu.
					PCkeiner = BLEGlobals.Positionsmodus - 2;
					BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[5].MenuItems[PCkeiner].PerformClick();
				}
				
				BLEGlobals.Mitsp_Alt = BLEGlobals.Mitspieler.Mitsp;
			}
			
			// The wall index advances only when the turn returns to player 0, so all players get
			// the same wall; it wraps from 50 back to 1.
			if (BLEGlobals.Mitspieler.Mitsp == 0) {
				if (!BGlobals.TESTVERSION) {
					if ((BLEGlobals.Gr_Init & 2) == 0) {
						BLEGlobals.Mauer_Index++;
					}
				} else {
					BLEGlobals.Mauer_Index = 43;
				}

				if (BLEGlobals.Mauer_Index <= 0 || BLEGlobals.Mauer_Index > 50) {
					BLEGlobals.Mauer_Index = 1;
				}
				if (BLEGlobals.SteinGrVariabel) {
					BLEGlobals.SteinGrFaktor = BGlobals.rand.Next(6) + 1;
				}
			}
			Spielstufe_Einstellen(BLEGlobals.Spielstufe);
			Spielabwandlungen();
		}//Mitspielerwechsel

		/// <summary>
		/// Levels 0 to 4 overwrite speed, size and gravity settings; level 5 or any other value
		/// leaves them as they are but is still recorded in Spielstufe_Real.
		/// </summary>
		private void Spielstufe_Einstellen(int Spielstufe)
		{
			switch (Spielstufe) {
				case 0:
					BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor = BLOCKER_GLOBALS.BLGRXFAKTORMAX;
					BLEGlobals.Kv_dynamisch &= 255;
					BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v = 1;
					BLEGlobals.Kv_impulsiv = false;
					BLEGlobals.KgGrvariabel = BLEGlobals.KgGrFaktor = BLOCKER_GLOBALS.KGGRFAKTORMAX;
					BLEGlobals.Mit_Schwerkraft = false;
					BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor = 1;
					break;
				case 1:
					BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor = 5;
					BLEGlobals.Kv_dynamisch &= 255;
					BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v = 2;
					BLEGlobals.Kv_impulsiv = false;
					BLEGlobals.KgGrvariabel = BLEGlobals.KgGrFaktor = 5;
					BLEGlobals.Mit_Schwerkraft = false;
					BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor = 1;
					break;
				case 2:
					BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor = 5;
					BLEGlobals.Kv_dynamisch &= 255;
					BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v = 3;
					BLEGlobals.Kv_impulsiv = false;
					BLEGlobals.KgGrvariabel = BLEGlobals.KgGrFaktor = 4;
					BLEGlobals.Mit_Schwerkraft = true;
					BLEGlobals.BLESkfVariabel = 0;
					BLEGlobals.BLESchwerkraftfaktor = 2;
					break;
				case 3:
					BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor = 4;
					BLEGlobals.Kv_dynamisch &= 255;
					BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v = 3;
					BLEGlobals.Kv_impulsiv = true;
					BLEGlobals.KgGrvariabel = 0;
					BLEGlobals.KgGrFaktor = 4;
					BLEGlobals.Mit_Schwerkraft = true;
					BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor = 2;
					break;
				case 4:
					BLEGlobals.BlockerGrVariabel = BLEGlobals.BlGrXFaktor = 4;
					BLEGlobals.Kv_dynamisch = 257;
					BLEGlobals.Kv_variabel = BLEGlobals.Kugel_v = 3;
					BLEGlobals.Kv_impulsiv = true;
					BLEGlobals.KgGrvariabel = 0;
					BLEGlobals.KgGrFaktor = 3;
					BLEGlobals.Mit_Schwerkraft = true;
					BLEGlobals.BLESkfVariabel = BLEGlobals.BLESchwerkraftfaktor = 3;
					break;
				case 5:
					break;
			}	
			BLEGlobals.Spielstufe_Real = Spielstufe;
		}
		
		
			/// <summary>
			/// Derives stone scaling, ball diameter, blocker size and cursor area from KugelRect
			/// and the size factors.
			/// </summary>
			private void Spielabwandlungen()
		{
			float i;
			//Neue Werte für Stufen-Dialog.

			i = 175 - BLEGlobals.SteinGrFaktor * 15;
			// Example: SteinGrFaktor 3 gives i = 130 and SteinKoordMult 1.3; factor 6 gives i =
			// 85, which is raised to 1.
			SteinKoordMult = Math.Max(i / 100.0f, 1);
			SteinGrMult.X = Math.Max((BLEGlobals.KugelRect.Width / i), 1);
			SteinGrMult.Y = Math.Max((BLEGlobals.KugelRect.Height / i), 1);
			SteinGrMult.Z = Math.Max((BLEGlobals.Raumtiefe.Y / i), 1);
			// Example: KugelRect 800 × 600 with i = 130 gives multipliers 6.15 and 4.62; with
			// KgGrFaktor 4 the diameter is (int)(4.62 × 4 × 1.2) = 22.
			BLEGlobals.Kugel_d_min = (int)(Math.Min(SteinGrMult.X, SteinGrMult.Y) * BLEGlobals.KgGrFaktor * 1.2f);
			if (BLEGlobals.Kugel_d_min < 11) {//Um Darstellungsfehler gering zu halten oder ganz auszumerzen.
				BLEGlobals.Kugel_d_min = 11;
			}
			if (BLEGlobals.BlockerGrVariabel != 0) {
				BLEGlobals.BlGrXFaktor = Math.Max(BLEGlobals.BlockerGrVariabel, 2);
			}
			// Continuing: BlGrXFaktor 4 gives a blocker width of (int)(5 × 4.62 × 4) = 92, a
			// cursor width of 800 − 92 + 1 = 709 and a start X of 354.
			BLEGlobals.BlGr.X = (int)(5 * Math.Min(SteinGrMult.X, SteinGrMult.Y) * BLEGlobals.BlGrXFaktor);
			BLEGlobals.BlGr.Y = BLEGlobals.Kugel_d_min;
			BLEGlobals.CursorRect.X = BLEGlobals.ScrClRect.Left + BLEGlobals.KugelRect.Left;
			BLEGlobals.CursorRect.Y = BLEGlobals.ScrClRect.Top + BLEGlobals.KugelRect.Top;
			BLEGlobals.CursorRect.Width = BLEGlobals.KugelRect.Width - BLEGlobals.BlGr.X + 1;
			BLEGlobals.CursorRect.Height = BLEGlobals.KugelRect.Height - BLEGlobals.BlGr.Y + 1;
			BLEGlobals.Blocker_Pos.X = BLEGlobals.CursorRect.Width / 2;
			BLEGlobals.Blocker_Pos.Y = BLEGlobals.KugelRect.Bottom - BLEGlobals.BlGr.Y;
			BLEGrafik.BLE_Blockergrafik(BLEGlobals.BlGr);

			//Einrichtung nach Einstellung.
			if (BLEGlobals.Kv_variabel != 0 && (BLEGlobals.Gr_Init & 2) == 0) {
				BLEGlobals.Kugel_v = BLEGlobals.Kv_variabel;
			}
			if (BLEGlobals.BLESkfVariabel != 0) {
				BLEGlobals.BLESchwerkraftfaktor = BLEGlobals.BLESkfVariabel;
			}
			// Reloads the settings dialog only when the MDI parent is of that type and the dialog
			// belongs to this form.
			TheaterPrj.ALMEZO_THEATER theaterMDI_O = BLEGlobals.Blocker_Ebenen.MdiParent as TheaterPrj.ALMEZO_THEATER;
			if (theaterMDI_O != null) {
				if (theaterMDI_O.TheaterGlobals.BLEbenen_Dialog != null && theaterMDI_O.TheaterGlobals.BLEbenen_Dialog.Owner == BLEGlobals.Blocker_Ebenen) {
					theaterMDI_O.TheaterGlobals.BLEbenen_Dialog.LoadHandler(null, EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// Ends a game: pauses, saves the ranking, plays sound 11 and shows the list dialog.
		/// </summary>
		private void BLE_Kugel_Aus()
		{
			//ähnlich wie VorPause ausschalten();
			BGlobals.Pause = true;
			BLEProcs.RMausTaste(null);
			BGlobals.Pause_Aussetzen = true;
			BLEProcs.Rangliste(2, BLEGlobals.Mitspieler.Mitsp);
			
			zenraTra.BASIS_GLOBALS.Point3D GPos = new zenraTra.BASIS_GLOBALS.Point3D();
			GPos.X = BLEGlobals.KugelRect.Width / 2;
			GPos.Y = BLEGlobals.KugelRect.Height / 2;
			GPos.Z = (BLEGlobals.Raumtiefe.Y - BLEGlobals.Raumtiefe.X) / 2;
			
			zenraTra.BASIS_GLOBALS.Point3D Gpos0 = new zenraTra.BASIS_GLOBALS.Point3D();
			Gpos0.X = Gpos0.Y = Gpos0.Z = 0;
			BLEGlobals.DSound.Sound_Play(11, true, false, true, GPos, Gpos0);
			
			BLEGlobals.BestenlisteDialogAnzeige = true;
			BLEProcs.Dialogformanzeige();
			//Aufruf des ListenDialogs
			//Jetzt auf Auslösung des Mausknopfs warten.
			while (BLEGlobals.BestenlisteDialogAnzeige) {
				BGlobals.BPrj.Arbeitsthread_pausieren(100);
			}
			BLEGlobals.DSound.Klangstopp(11);
			BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] = 0;
		}

		/// <summary>
		/// Changes one setting during play; 0 picks a random variation from 1 to 8, and each change
		/// stays within the level's base value and the class maximum.
		/// </summary>
		public void Spielvariation(int Variations_Nr)
		{
			// Mouse event at the blocker's current position, handed to Mausbewegung after a size
			// change.
			System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.None,
			                                                                                        0, BLEGlobals.Blocker_Pos.X,
			                                                                                        BLEGlobals.Blocker_Pos.Y, 0);
			int Varianztenziel = Variations_Nr;
			if (Variations_Nr == 0) {
				Varianztenziel = BGlobals.rand.Next(8) + 1;
			}
			switch (Varianztenziel) {
				case 1://Größere Blocker
					if (BLEGlobals.BlockerGrVariabel != 0 && BLEGlobals.BlGrXFaktor < BLEGlobals.BlockerGrVariabel && BLEGlobals.BlGrXFaktor < BLOCKER_GLOBALS.BLGRXFAKTORMAX) {
						// Here the width is Kugel_d_min times the factor, not the formula in
						// Spielabwandlungen.
						BLEGlobals.BlGr.X = BLEGlobals.Kugel_d_min * ++BLEGlobals.BlGrXFaktor;
						BLEGlobals.BlGr.Y = BLEGlobals.Kugel_d_min;
						BLEProcs.Mausbewegung(e);
					}
					break;
					
				case 2://Kleiner Blocker
					if (BLEGlobals.BlockerGrVariabel != 0 && BLEGlobals.BlGrXFaktor > 2) {
						BLEGlobals.BlGr.X = BLEGlobals.Kugel_d_min * --BLEGlobals.BlGrXFaktor;
						BLEGlobals.BlGr.Y = BLEGlobals.Kugel_d_min;
						BLEProcs.Mausbewegung(e);
					} else if (BLEGlobals.BlockerGrVariabel != 0) {
						// At factor 2 or below the blocker cannot shrink, so it grows instead.
						goto case 1;
					}
					break;
					
				case 3://Schnellere Kugeln
					if (BLEGlobals.Kv_variabel != 0 && BLEGlobals.Kugel_v < BLOCKER_GLOBALS.BLEKUGELVMAX) {
						BLEGlobals.Kugel_v++; //Reicht..
					}
					break;
					
				case 4://Langsamere Kugeln
					if (BLEGlobals.Kv_variabel != 0 && BLEGlobals.Kugel_v > BLEGlobals.Kv_variabel && BLEGlobals.Kugel_v > 1) {
						BLEGlobals.Kugel_v--; //Reicht..
					}
					break;
					
				case 5://stärkere Schwerkraft
					if (BLEGlobals.BLESkfVariabel != 0 && BLEGlobals.BLESchwerkraftfaktor < BLOCKER_GLOBALS.BLESKFAKTORMAX) {
						BLEGlobals.BLESchwerkraftfaktor++; //Reicht..
					}
					break;
					
				case 6://schwächere Schwerkraft
					if (BLEGlobals.BLESkfVariabel != 0 && BLEGlobals.BLESchwerkraftfaktor > BLEGlobals.BLESkfVariabel && BLEGlobals.BLESchwerkraftfaktor > 1) {
						BLEGlobals.BLESchwerkraftfaktor--; //Reicht..
					}
					break;
					
				case 7://Impulskurve
					BLEGlobals.Kv_impulsiv = true;
					break;
					
				case 8://Lineare Kurve
					BLEGlobals.Kv_impulsiv = false;
					break;
			}//switch
			// Gravity changes reload the dialog with Basis2_Init, other variations from 3 to 8
			// with Basis_Init; size changes reload nothing.
			if (Varianztenziel == 5 || Varianztenziel == 6) {
				TheaterPrj.ALMEZO_THEATER theaterMDI_O = BLEGlobals.Blocker_Ebenen.MdiParent as TheaterPrj.ALMEZO_THEATER;
				if (theaterMDI_O != null) {
					if (theaterMDI_O.TheaterGlobals.BLEbenen_Dialog != null && theaterMDI_O.TheaterGlobals.BLEbenen_Dialog.Owner == BLEGlobals.Blocker_Ebenen) {
						theaterMDI_O.TheaterGlobals.BLEbenen_Dialog.Basis2_Init(true, false);
					}
				}
			} else if (Varianztenziel >= 3 && Varianztenziel <= 8) {
				TheaterPrj.ALMEZO_THEATER theaterMDI_O = BLEGlobals.Blocker_Ebenen.MdiParent as TheaterPrj.ALMEZO_THEATER;
				if (theaterMDI_O != null) {
					if (theaterMDI_O.TheaterGlobals.BLEbenen_Dialog != null && theaterMDI_O.TheaterGlobals.BLEbenen_Dialog.Owner == BLEGlobals.Blocker_Ebenen) {
						theaterMDI_O.TheaterGlobals.BLEbenen_Dialog.Basis_Init(true, false);
					}
				}
			}
		}//Spielvariation
	}
}
