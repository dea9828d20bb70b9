using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using Point3D = zenraTra.BASIS_GLOBALS.Point3D;

namespace BLE
{
	/// <summary>
	/// Kugeln im Showraum verwalten, berechnen und ausgeben, Kugel- und Showraumrotationen
	/// </summary>
	[System.CLSCompliantAttribute(true)]
	public class BLEKUGELVERW
	{
		/// <summary>
		/// Referenzdatensatz der Applikationsvariablen/-objekte
		/// </summary>
		zenraTra.BASIS_GLOBALS	BGlobals;

		/// <summary>
		/// Referenzdatensatz der Applikationsvariablen/-objekte für den Blocker
		/// </summary>
		BLOCKER_GLOBALS			BLEGlobals;

		/// <summary>
		/// Referenzobjekt für die Verwaltung des Blockers
		/// </summary>
		public BLOCKER			BLEbenen;

		/// <summary>
		/// Referenzobjekt für die Verwaltung der Kugelzusammenstöße
		/// </summary>
		public BLEKUGELZSST		BLEKgZsst;

		/// <summary>
		/// referenziert das Listenelement der Kugelliste
		/// </summary>
		public BLEKUGEL			First;

		/// <summary>
		/// Kennzeichen für einen Fehler innerhalb der Methoden
		/// </summary>
		public bool				Fehler;

		/// <summary>
		/// Kugeldaten
		/// </summary>
		private BLEKUGEL		Kugel;

		/// <summary>
		/// Merker für BLE_Sekunden zur Zählung der Sekunden ohne Blocker
		/// </summary>
		private int				HzSekunden;

		/// <summary>
		/// die einzelnen Kugelformen in der Kugelliste sequentiell durchzählen
		/// </summary>
		private int				Kgform;

		/// <summary>
		/// Merker: es handelt sich um eine am Blocker festklemmende Kugel (ansonsten nämlich nach einiger Zeit ohne Blocker);
		/// wichtig, damit der Showraum nicht von kategorisch neuen Kugeln bepackt wird, die am Blocker festkleben
		/// </summary>
		private bool			Kugel_an_Blocker;

		/// <summary>
		/// Merker für neuen Showraumausg nach dem Löschen einer Kugel
		/// </summary>
		private bool			neuer_Showraum;

		/// <summary>
		/// Anzahl Sekunden ohne Kugel am Blocker
		/// </summary>
		private int				Sek_ohne_Blocker;

		/// <summary>
		/// die max. unterschiedlichen Kugelformen (max. 8, weil nur 2 Basisformen mit je 4 Varianten)
		/// </summary>
		private int				Kugelform_Anz;

		/// <summary>
		/// mit diesem Wert wird die Warteschleife beschickt
		/// </summary>
		private int				SleepTime;

		/// <summary>
		/// Lückenzähler aufgrund Sleeptime-Ganzzahitigkeit
		/// </summary>
		private float			ST_Add;

		/// <summary>
		/// Position der Kugel für den Klang
		/// </summary>
		private zenraTra.BASIS_GLOBALS.Point3D DS_KugelPos;

		/// <summary>
		/// Versatz der Kugel für den Klang
		/// </summary>
		private zenraTra.BASIS_GLOBALS.Point3D DS_KugelPosVersatz;

		/// <summary>
		/// Position des Blockers für den Klang
		/// </summary>
		private zenraTra.BASIS_GLOBALS.Point3D DS_BlockerPos;

		/// <summary>
		/// Versatz des Blockers für den Klang
		/// </summary>
		private zenraTra.BASIS_GLOBALS.Point3D DS_BlockerPosVersatz;

		/// <summary>
		/// Hilfsgrafik für die Erstellung die Kugelobjekte (Bitmaps) in der Listenstruktur
		/// </summary>
		private Graphics	HzGrBitmap;

		/// <summary>
		/// Backbuffer
		/// </summary>
		private Bitmap		DD_Ausgabebitmap;

		/// <summary>
		/// Grafik des Backbuffers
		/// </summary>
		private Graphics	DD_Ausgabegrafik;

		/// <summary>
		/// maximal benutzer Ausgabebereich (abzüglich benutzter Löschbereiche ausserhalb des aktuellen Ausgaberahmens)
		/// </summary>
		private Rectangle	DD_AusgabeRect;

		/// <summary>
		/// zuletzt ausgegebene Blockerposition
		/// </summary>
		private zenraTra.BASIS_GLOBALS.Point3D Blocker_AusgPos;

		/// <summary>
		/// 3D-Koordinatenvektor der ersten Kugel im Bereich 0,0,1;1,0,0;0,1,0;-1,0,0;0,-1,0
		/// </summary>
		private zenraTra.BASIS_GLOBALS.Point3D First_World_Vektor;



		/// <summary>
		/// Durchmesser für die einzelnen Kugelformen
		/// </summary>
		public int[][]			KgDm;

		/// <summary>
		/// die angelegten Kugeldurchmesser (2. Array-Ebene: die einzelnen Kugeldrehwinkel)
		/// </summary>
		private int[]			Kugel_d_Decke_Arr;

		/// <summary>
		/// der Kugel_d_Decke max. angelegter Durchmesser für die Verwaltung der Bitmapausgabe
		/// </summary>
		private int				Kugel_d_Decke_max;

		/// <summary>
		/// das entsprechende Grafik-Objekt zur Kugelform
		/// </summary>
		public int[]			Objekt_Nr;	

		/// <summary>
		/// Anzahl der Kugelormen im Bitmap-Array
		/// </summary>
		public int				Kgform_BmAnz;

		/// <summary>
		/// die Menge der aktuell vorhandenen Kugeln (von 1 bis xx)
		/// </summary>
		public int				Kugel_Anz;


		/// <summary>
		/// Konstruktor
		/// </summary>
		public BLEKUGELVERW(	zenraTra.BASIS_GLOBALS BasisGlobals,	//		Referenzdatensatz der Applikationsvariablen/-objekte
								BLOCKER_GLOBALS		BLEbenenGlobals,//		Referenzdatensatz der Applikationsvariablen/-objekte für den Blocker
								BLOCKER				BLE)			//		Blockerobjekt
		{	
			BGlobals	= BasisGlobals;
			BLEGlobals	= BLEbenenGlobals;
			BLEbenen	= BLE;

			try
			{
				First			= null;
				Fehler			= false;
				Sek_ohne_Blocker	= HzSekunden = Kgform = 0;
				First_World_Vektor.X	= First_World_Vektor.Y = 0;
				First_World_Vektor.Z	= 1;

				// Herrschender Kugelgröße / Grafikvariante => nächste Kugelgröße / Grafikvariante (bei einfacher Kugelform = 0)
				if (BLEGlobals.KgGrvariabel != 0)
				{
					BLEGlobals.KgGrvariabel++;
					if (BLEGlobals.KgGrvariabel > 4 || BLEGlobals.KgGrvariabel < 1)
						BLEGlobals.KgGrvariabel = 1;	// nach 4 Drehungen wieder von vorne
				}

				Init_Kugelform();						// benötigte Anzahl Kugelformen ermitteln
				Kugelform();

				// initiale Kugel erzeugen
				First		= new BLEKUGEL(BGlobals,BLEGlobals,this,null,true,0,Kugel_d_Decke_Arr[0],Kugel_d_Decke_max);

				First.Next	= null;
				Kugel_Anz	= 1;
				SleepTime	= 15;

				Point3D	point3d;
				point3d.X	= (BLEGlobals.KugelRect.Right - BLEGlobals.KugelRect.Left) / 2;
				point3d.Y	= (BLEGlobals.KugelRect.Bottom - BLEGlobals.KugelRect.Top) / 2;
				point3d.Z	= 0;
				Point3D	point3dSym;
				point3dSym.X = point3dSym.Y = point3dSym.Z = 0;

				if (BLEGlobals.DSound != null)
					BLEGlobals.DSound.Sound_Play(9,false,false,true,point3d,point3dSym);

				BLEKgZsst		= new BLEKUGELZSST(BGlobals,BLEGlobals,BLEbenen);
			}
			catch(Exception e)
			{
				Fehler = true;
				SystemSounds.Exclamation.Play();
				MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,0],BLE_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],
					MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				BGlobals.BPrj.Ausnahmeprotokollierung(e,true);
			}
		}

		/// <summary>
		/// Destruktor
		/// </summary>
		~BLEKUGELVERW()
		{
			if (DD_Ausgabebitmap	!= null)	DD_Ausgabebitmap.Dispose();
			if (DD_Ausgabegrafik	!= null)	DD_Ausgabegrafik.Dispose();
			if (HzGrBitmap			!= null)	HzGrBitmap.Dispose();
			Kugel = First;						
			while (Kugel != null)					
			{
				if (Kugel.BmKugelAlt != null)	Kugel.BmKugelAlt.Dispose();
				if (Kugel.BmKugel	 != null)	Kugel.BmKugel.Dispose();
				Kugel = Kugel.Next;		
			}
		}

		/// <summary>
		/// Methode zur Ermittlung der benötigten Kugelformen und 
		/// zur Vorbereitung der Kugelform-Durchmesser-Arrays
		/// </summary>
		private void	Init_Kugelform()
		{
			Kugelform_Anz = (BLEGlobals.Kugelmax-1) / 2 + 1;	// Kugelmax = 5-> 3 Formen = 3*2 Drehpositionen (2 Formen = '||' und1 Form = 'O')
			if (Kugelform_Anz > 8) Kugelform_Anz = 8;			// es sind nur 8 Kugelformen vorhanden
			Kgform_BmAnz = 420 / Kugelform_Anz;					// Anzahl Bitmaps/Kugelform

			KgDm = new int[Kugelform_Anz][];					// Durchmesser/Kugelform
			for (int i=0;i<Kugelform_Anz;i++)
				KgDm[i] = new int[Kgform_BmAnz];

			Kugel_d_Decke_Arr	= new int[Kugelform_Anz];		// aktueller Kugeldurchmesser
			Objekt_Nr			= new int[Kugelform_Anz];		// Objektnummer der Kugelform (Bitmap)	
		}

		/// <summary>
		/// die Kugelformen ermitteln
		/// </summary>
		private void Kugelform()
		{
			int		i,j,Gr_fakt=0,Obj_neu=-2000;
			int[]	Kgd_Start	= new int[Kugelform_Anz];

			BLEGlobals.Kugel_d_min	= Math.Max(BLEGlobals.Kugel_d_min,11);		// min. Kugeldurchmesser
			Kugel_d_Decke_max= BLEGlobals.Kugel_d_min;
			Obj_neu = Objektnummer(BLEGlobals.Objekt_Art,true,Obj_neu);

			for (i=0;i<Kugelform_Anz;i++)
			{
				if (BLEGlobals.KgGrvariabel != 0)	Gr_fakt = i;	// keine reine einfache Kugel
				else								Gr_fakt = 0;		
				Kugel_d_Decke_Arr[i] = BLEGlobals.Kugel_d_min + 
					Gr_fakt * BLEGlobals.Kugel_d_min / Kugelform_Anz;		// großes_Kd - (x-1) * kleiner_Kd  (von klein nach gross in gleichmäßigen Stufen)
				Kgd_Start[i] = Kugel_d_Decke_Arr[i];
				Objekt_Nr[i] = Obj_neu;										// Objektnummer der Kugelform (Bitmap)	
				if (Kugel_d_Decke_Arr[i] > Kugel_d_Decke_max)
					Kugel_d_Decke_max = Kugel_d_Decke_Arr[i];

				for (j=0;j<Kgform_BmAnz;j++)
				{
					KgDm[i][j] = Kgd_Start[i];
				}

				Obj_neu = Objektnummer(BLEGlobals.Objekt_Art,false,Obj_neu);
			}
		}

		/// <summary>
		/// aktuell auszugebendes Objekt bestimmen (siehe hinten)
		/// </summary>
		private int Objektnummer(int Objekt_Art,bool Erstes,int Obj_Nr)
		{
			if (Erstes)	
				switch (Objekt_Art)
				{
					case 1:								// alle ||
					{
						Obj_Nr = BGlobals.rand.Next(4);	
						break;
					}
					case 2:								// alle O
					{
						Obj_Nr = BGlobals.rand.Next(4)+4;
						break;
					}
					case 3:								// ||-O
					{
						Obj_Nr = BGlobals.rand.Next(8);	
						break;
					}
					case 4:								// OO
					{
						Obj_Nr = BGlobals.rand.Next(4) + 8;
						break;
					}
					case 5:								// ||-O-OO
					{
						Obj_Nr = BGlobals.rand.Next(12);	
						if (Obj_Nr > 3 && Obj_Nr < 6)		Obj_Nr = BGlobals.rand.Next(4);	
						else if (Obj_Nr > 5 && Obj_Nr < 8)	Obj_Nr = BGlobals.rand.Next(4) + 8;
						break;
					}
					case 6:								// OO-O
					{
						Obj_Nr = BGlobals.rand.Next(8) + 4;
						break;
					}
					case 7:								// zufällig
					default:
					{
						Obj_Nr = BGlobals.rand.Next(12);	
						break;
					}
				}	
			else
				switch (Objekt_Art)
				{
					case 1:								// alle ||
					{	
						Obj_Nr = (Obj_Nr + 1) % 4;
						break;
					}
					case 2:								// alle O
					{
						Obj_Nr++;
						if (Obj_Nr > 7)		Obj_Nr = 4;
						break;
					}
					case 3:								// ||-O
					{
						Obj_Nr = (Obj_Nr + 4) % 8;	
						if (Obj_Nr > 3 && Obj_Nr < 8)
						{
							Obj_Nr++;
							if (Obj_Nr > 7)		Obj_Nr = 4;
						}
						break;						
					}
					case 4:								// OO
					{
						Obj_Nr++;
						if (Obj_Nr > 11)		Obj_Nr = 8;
						break;
					}
					case 5:								// ||-O-OO
					{
						Obj_Nr = (Obj_Nr + 4) % 12;
						if (Obj_Nr > 3 && Obj_Nr < 8)		Obj_Nr += 4;
						if (Obj_Nr > 7 && Obj_Nr < 12)
						{
							Obj_Nr++;
							if (Obj_Nr > 11)	Obj_Nr = 8;
						}
						break;
					}
					case 6:								// OO-O
					{
						Obj_Nr = (Obj_Nr + 4) % 12;
						if (Obj_Nr < 4)			Obj_Nr += 4;
						break;
					}
					case 7:								// zufällig
					default:
					{
						Obj_Nr = (Obj_Nr + 4) % 12;
						if (Obj_Nr > 7 && Obj_Nr < 12)
						{
							Obj_Nr++;
							if (Obj_Nr > 11)		Obj_Nr = 8;
						}
						break;
					}
				}	
			return Obj_Nr;
		}


		/// <summary>
		/// Explizite Methode zur Kugelausgabe
		/// </summary>
		public void Ausgabe(ref bool Kugel_Aus,ref int Kugel_EntfSt,ref int Kugel_Punkte,bool Kugelbewegung,int Showraum_neu_zeichnen)
		{
			try
			{
				object[]	KgListe	= new object[13];
				int			LIndex	= 0;

				//	Suchen nach löschbaren Kugeln und Zählen der in der Liste vorhandenen Kugeln (für die anschliesende Bildausgabe)
				Kugel	= First;
				if (!Kugel.Bewegung && Kugel_Anz > 1)	Kugel.Aus = true;		// die Bestangelegte kaputtmachen, falls der Ball festhängt (neues Anlegen sonst Ruckelgrafik)
				while (Kugel != null)
				{
					if (Kugel.Aus || Kugel_Anz > BLEGlobals.Kugelmax)					
						Entfernen();
					else
						Kugel = Kugel.Next;
				}

				//	Berechnung der Kugelbewegungen
				Kugel_EntfSt			= Kugel_Punkte = 0;
				Kugel_an_Blocker		= false;
				if (BLEGlobals.Kugel_v > 0)
				{
					Kugel	= First;
					for (int i=0;i<Kugel_Anz;i++)
					{
						if(!BLEGlobals.Mit_Schwerkraft || BLEbenen.Pause_Merker)			// auch nach der Aus-Pause Schwerk-Startzeit rücksetzen
							Kugel.Sk_Startzeit_Init = true;
						Kugel.Daten(Kugelbewegung);							// Berechnung Anzahl Teilschritte (Progrssion)
						Kugel_EntfSt	= Kugel_EntfSt + Kugel.EntfSt;
						Kugel_Punkte	= Kugel_Punkte + Kugel.Punkte;
						if (Kugel.Block)	Kugel_an_Blocker = true;
						Kugel = Kugel.Next;
					}
				}
				BLEbenen.Pause_Merker = false;

				// Raumausgabe vor Kugelgrafik 
				if (Showraum_neu_zeichnen > 0 || BLEGlobals.Grafikausgabemodus == 2 || BLEGlobals.Positionsmodus >= 3)
					Showablaufverw(Showraum_neu_zeichnen);
				else 
					neuer_Showraum = false;

				//	berechnen der Größen und Positionen
				Kugel	= First;
				while (Kugel != null)
				{
					Kugel.Bitmap();
					Kugel.GrafikPos_3D();
					Kugel = Kugel.Next;
				}
			

				//	die einzelnen Kugeln zur Ausgabe vorbereiten (Liste erstellen)
				if (Kugel_Anz > 0)
				{
					Kugel = First ;
					while (Kugel != null)
					{
						Kugel.Ausgeben	= Kugel.Loeschen = true;
						KgListe[LIndex] = Kugel;
						Kugel	= Kugel.Next;
						LIndex++;
					}
					LIndex--;
				}
				else
				{
					Kugel_Aus	= true;
					LIndex		= -1;
				}


				//	Klangausgabe
				Klangausgabe();

				//	Ausgabeeintrag am Bildschirm (das eigentliche Ziel der ganzen Berechnungen
				if (BLEGlobals.Grafikausgabemodus == 2)			Basisbitmap_Grafikausgabe(KgListe,LIndex);
				else if (BLEGlobals.Grafikausgabemodus == 1)	Bildschirm_Grafikausgabe(LIndex,KgListe);
				else											Bitmap_Grafikausgabe(KgListe,LIndex);

				//	Wartezeit	
				Wartezeit(LIndex);

				if (BLEbenen.BLE_Sekunden != HzSekunden)		// Addition aller Ohne-Blocker-Sekunden (bei Sekundenerhöhung)
				{
					HzSekunden = BLEbenen.BLE_Sekunden;
					if (BLEbenen.BLE_Sekunden > 0)	Sek_ohne_Blocker++;
					else							Sek_ohne_Blocker = 0;
				}

				//	neue Kugeln erzeugen bis Max je Ebene erreicht wird, sofern mindestens 7 Sekunden ohne Blocker erreicht wird (wird mit steigender Geschw. weniger)
				if (!Kugel_an_Blocker && !Kugel_Aus)										
				{
					while (Kugel_Anz < BLEGlobals.Kugelmax &&
							Sek_ohne_Blocker >= Math.Max(1,7-(BLEGlobals.Kugel_v+1)/2)		)
					{
						if (++Kgform >= Kugelform_Anz)		Kgform = 0;		// Kugelform und Kugelgröße wechseln, falls keine Kugelexpansionsstufen definiert wurden
						Kugel = new BLEKUGEL(BGlobals,BLEGlobals,this,First,false,Kgform,Kugel_d_Decke_Arr[Kgform],Kugel_d_Decke_max);
						if (Kugel != null)
						{
							if (First == null)		First = Kugel;			// erste Kugel
							else					// letztes Listenelement mit neuer Kugel informieren
							{
								BLEKUGEL	Letzte	= First;
								while(Letzte.Next != null)
									Letzte = Letzte.Next;
								Letzte.Next = Kugel;
							}
							Kugel_Anz++;
							Sek_ohne_Blocker	= 0;
						}
						else
						{
							SystemSounds.Question.Play();
						}
					}
				}
				else if (Sek_ohne_Blocker > 0)
					Sek_ohne_Blocker	= 0;	// nach Node etc. um Expansion zu starten

				BLEGlobals.Neue_Drehachse = BLEGlobals.Neue_Rotation = false;
			}
			catch(Exception e)
			{
				Fehler = true;
				SystemSounds.Exclamation.Play();
				MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[BGlobals.User_Language-1,0],BLE_TEXTE.ProjektTexte[BGlobals.User_Language-1,0],
					MessageBoxButtons.OK,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
				BGlobals.BPrj.Ausnahmeprotokollierung(e,true);
			}
		}

		/// <summary>
		/// aus der Kugelliste entfernen
		/// </summary>
		private void Entfernen()
		{
			BLEKUGEL	NextKg;

			// falls seit dem Start nichts verändert wurde muss vor dem Mitnehmen der Ausgabebitmap gelöscht werden, 
			// weil sonst keine Veränderung vorgenommen wird und im Backbuffer wird eine überlagerte Bitmap mitgenommen 
			// also im Backbuffer gelöscht muss, falls nichts anderes vorgelegen hat (Backbuffer muss dazu auch auf den
			// letzten Stand gebracht werden)
			if (!neuer_Showraum)
			{
				Rectangle	WeissRect = new Rectangle(Kugel.GrafikPos.X,Kugel.GrafikPos.Y,Kugel.Dm,Kugel.Dm);

				BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap,WeissRect,WeissRect,GraphicsUnit.Pixel);
			}

			// lokale Bitmaps löschen
			if (Kugel.BmKugelAlt != null)	Kugel.BmKugelAlt.Dispose();
			if (Kugel.BmKugel	 != null)	Kugel.BmKugel.Dispose();

			Kugel_Anz--;
			NextKg = Kugel.Next;		//			vorwärts innerhalb der Liste
			if (Kugel_Anz == 0)			// letzte Kugel ohne Nachbarn
			{
				First	= null;
				NextKg	= null;
			}
			else if (Kugel == First)	// erste Kugel
				First	= First.Next;
			else
			{							//			dazwischenliegende Kugel
				BLEKUGEL	PrvKg	= First;
				while (PrvKg.Next != Kugel)
					PrvKg = PrvKg.Next;
				PrvKg.Next = Kugel.Next;
			}
			Kugel = NextKg;
		}

		/// <summary>
		/// Wartezeit
		/// </summary>
		private void Wartezeit(int LIndex)
		{
			if (!BLEGlobals.SynchronSignal)		// nicht, falls sowiso auf den Raster gewartet wird
			{
				if (BLEbenen.BLE_Aufruf_Anz < 60)
					ST_Add -= (float)(BLEbenen.BLE_Aufruf_Anz) / 1000;	// Kg-Berechg.-/Grafik-Gesamtzeit > 15 ms	Faktor: 0,180 bei 60/5 bis 0 bei im 15-ms-Raster (= 58/15)
				else
					ST_Add += (float)(BLEbenen.BLE_Aufruf_Anz) / 1000;	// Kg-Berechg.-/Grafik-Gesamtzeit < 15 ms	Faktor: 0,872 (= 58/15-60/5)/(3-1) als Schrittweite bei HZ = 5 bis 3

			SleepTime	+= (int)ST_Add;
			ST_Add		-= (int)ST_Add;
			if (SleepTime > 0)
				BGlobals.BPrj.Arbeitsthread_pausieren(SleepTime);
			}
		}

		/// <summary>
		/// Showraumausgabe
		/// </summary>
		private void Showablaufverw(int Showraum_neu_zeichnen)
		{
			if (First != null && BLEGlobals.DSound != null && BLEGlobals.DSound.DS_Ausg && BLEGlobals.Klang3D)										// Konstruktorzeit
			{
				Point3D point3d,NavVektor,Hoererpos;
				Hoererpos	= new Point3D();
				point3d		= new Point3D(0,0,1);
				Kugel		= First;

				DS_KlangPos();
				// Hörerposition
				if		(BLEGlobals.Positionsmodus == 4)		{Hoererpos = DS_KugelPos;		Hoererpos.Z -= First.Kugel_d_Decke;
																	point3d = First_World_Vektor;}
				else if	(BLEGlobals.Positionsmodus == 5)		Hoererpos = DS_BlockerPos;
				// Hörervektor
				Point3D	point3dSym;
				point3dSym = (BLEGlobals.Positionsmodus == 4 ? DS_KugelPosVersatz : DS_BlockerPosVersatz);

				NavVektor.X	= point3d.X;
				NavVektor.Y	= point3d.Z;
				NavVektor.Z	= (point3d.Y != 0 ? -point3d.Y : point3d.X != 0 ? -point3d.X : -1);

				// 3D-Objekt (Hörer) bewegen
				if (BLEGlobals.Positionsmodus == 3)		BLEGlobals.DSound.Direct3D_Listener(3,BLEGlobals.Raumtiefe,BLEbenen.BLE_Aufruf_Anz,
																							Hoererpos,point3dSym,point3d,NavVektor);	// Konstruktorzeit
				else									BLEGlobals.DSound.Direct3D_Listener(4,BLEGlobals.Raumtiefe,BLEbenen.BLE_Aufruf_Anz,
																							Hoererpos,point3dSym,point3d,NavVektor);	// Konstruktorzeit
			}

			// Showraumausgabe
			neuer_Showraum	= false;
			if (BLEGlobals.Raumgrafik != 3)	// minimale Grafik
			{
				if (Showraum_neu_zeichnen == 0 && BLEGlobals.Grafikausgabemodus == 2)		
					BLEbenen.BLEGrafik.Showraum(neuer_Showraum,false,false);				// im Anschluss an Einzelobjektanzeige
				else if (Showraum_neu_zeichnen > 0)		// bei Tastenbedienung
				{
					neuer_Showraum	= true;
					if (Showraum_neu_zeichnen == 2)		BLEbenen.BLEGrafik.Showraum(neuer_Showraum,true,true);
					else								BLEbenen.BLEGrafik.Showraum(neuer_Showraum,false,false);
				}
			}
			else if (Showraum_neu_zeichnen > 0 || BLEGlobals.Grafikausgabemodus == 2)	// minimale Grafik
				BLEbenen.BLEGrafik.Showraum(false,false,false);
		}

		/// <summary>
		/// Klangverwaltung
		/// </summary>
		private void Klangausgabe()
		{
			Kugel = First;
			while (Kugel != null)
			{
				if (BLEGlobals.DSound != null && BLEGlobals.DSound.Sound_Ausg)				MM_Klang();
				else if (BLEGlobals.DSound != null && BLEGlobals.DSound.DS_Ausg)			{DS_KlangPos(); DS_Play();}
				else																		Kugel.Konstruktor = int.MaxValue-2;
				Kugel = Kugel.Next;
			}
		}

		/// <summary>
		/// PC-Lautsprecher
		/// </summary>
		private void MM_Klang()
		{
			Point3D	point3d,point3dSym;
			point3d.X = point3d.Y = point3d.Z = point3dSym.X = point3dSym.Y = point3dSym.Z = 0;

			if (Kugel.Block)									BLEGlobals.DSound.Sound_Play(2,false,false,false,point3d,point3dSym);					// Konstruktorzeit
			if (Kugel.Wand != 0)								BLEGlobals.DSound.Sound_Play(4,false,false,false,point3d,point3dSym);					// Konstruktorzeit
			if (Kugel.Kugel)									BLEGlobals.DSound.Sound_Play(1,false,false,false,point3d,point3dSym);					// Konstruktorzeit						
			if ((Kugel.Konstruktor & 2) != 0)									// Wert-Änderung wird nicht per Call-by-reference übergeben,											// daher Xor-Verweischeck (kein Statuswechsel) sondern BitAnd-Wertcheck (nur erstmalige Wertänderung 2 statt 0)		
			{
				BLEGlobals.DSound.Sound_Play(1,false,false,true,point3d,point3dSym);												// Konstruktorzeit
				Kugel.Konstruktor = int.MaxValue-2;													// Kontruktor-Merker runter
			}
			if (Kugel.Aus)										BLEGlobals.DSound.Sound_Play(3,false,false,true,point3d,point3dSym);					// Konstruktorzeit
			if (Kugel.Stein == 1)								BLEGlobals.DSound.Sound_Play(5,false,false,false,point3d,point3dSym);					// Konstruktorzeit			
			else if (Kugel.Stein < 0)														// Böller bei Explosion
			{
				int	i;
				if (Kugel.Stein < -16)		{i = BGlobals.rand.Next(10)+11;	BLEGlobals.DSound.Sound_Play(i,false,false,true,point3d,point3dSym);}	// Konstruktorzeit		
				else if (Kugel.Stein < -12)	{i = BGlobals.rand.Next(4)+13;	BLEGlobals.DSound.Sound_Play(i,false,false,true,point3d,point3dSym);}	// Konstruktorzeit			
				else if (Kugel.Stein < -8)	{i = BGlobals.rand.Next(4)+17;	BLEGlobals.DSound.Sound_Play(i,false,false,true,point3d,point3dSym);}	// Konstruktorzeit			
				else if (Kugel.Stein < -4)	{i = BGlobals.rand.Next(4)+21;	BLEGlobals.DSound.Sound_Play(i,false,false,true,point3d,point3dSym);}	// Konstruktorzeit			
				else						{i = BGlobals.rand.Next(4)+25;	BLEGlobals.DSound.Sound_Play(i,false,false,true,point3d,point3dSym);}	// Konstruktorzeit							
			}
		}

		/// <summary>
		/// DSound
		/// </summary>
		private void DS_KlangPos()
		{
			DS_KugelPos 		= Kugel.Pos;
			DS_KugelPosVersatz  = Kugel.R;
			DS_BlockerPos		= BLEGlobals.Blocker_Pos;
			DS_BlockerPosVersatz= BLEGlobals.Blocker_Versatz;

			DS_KugelPos.Y		= Kugel.Pos.Z;	
			DS_KugelPos.Z		= BLEGlobals.KugelRect.Bottom - Kugel.Pos.Y;
			DS_KugelPosVersatz.Y= Kugel.R.Z;		
			DS_KugelPosVersatz.Z= -Kugel.R.Y;								
		
			DS_BlockerPos.Y		= Kugel.Pos.Z;
			DS_BlockerPos.Z		= BLEGlobals.KugelRect.Bottom - BLEGlobals.Blocker_Pos.Y;
			DS_BlockerPosVersatz.Y=	BLEGlobals.Blocker_Versatz.Z;
			DS_BlockerPosVersatz.Z=-BLEGlobals.Blocker_Versatz.Y;
		}

		/// <summary>
		/// Sounds abspielen
		/// </summary>
		private void DS_Play()
		{
			if (Kugel.Kugel)									BLEGlobals.DSound.Sound_Play(6,false,false,false,DS_KugelPos,DS_KugelPosVersatz);		// Konstruktorzeit		
			if (Kugel.Block)									BLEGlobals.DSound.Sound_Play(2,false,false,false,DS_BlockerPos,DS_BlockerPosVersatz);	// Konstruktorzeit
			if (Kugel.Wand != 0)								BLEGlobals.DSound.Sound_Play(4,false,false,false,DS_KugelPos,DS_KugelPosVersatz);		// Konstruktorzeit
			if ((Kugel.Konstruktor & 2) != 0)									// Wert-Änderung wird nicht per Call-by-reference übergeben,											// daher Xor-Verweischeck (kein Statuswechsel) sondern BitAnd-Wertcheck (nur erstmalige Wertänderung 2 statt 0)		
			{
				BLEGlobals.DSound.Sound_Play(1,false,false,false,DS_KugelPos,DS_KugelPosVersatz);	// Konstruktorzeit
				Kugel.Konstruktor = int.MaxValue-2;													// Kontruktor-Merker runter
			}
			if (Kugel.Aus)										BLEGlobals.DSound.Sound_Play(3,false,false,false,DS_KugelPos,DS_KugelPosVersatz);		// Konstruktorzeit
			if (Kugel.Stein == 1)								BLEGlobals.DSound.Sound_Play(5,false,false,false,DS_KugelPos,DS_KugelPosVersatz);		// Konstruktorzeit
			else if (Kugel.Stein < 0)														// Böller bei Explosion
			{
				int	i;
				if (Kugel.Stein < -16)		{i = BGlobals.rand.Next(10)+11;	BLEGlobals.DSound.Sound_Play(i,false,false,false,DS_KugelPos,DS_KugelPosVersatz);}	// Konstruktorzeit		
				else if (Kugel.Stein < -12)	{i = BGlobals.rand.Next(4)+13;	BLEGlobals.DSound.Sound_Play(i,false,false,false,DS_KugelPos,DS_KugelPosVersatz);}	// Konstruktorzeit			
				else if (Kugel.Stein < -8)	{i = BGlobals.rand.Next(4)+17;	BLEGlobals.DSound.Sound_Play(i,false,false,false,DS_KugelPos,DS_KugelPosVersatz);}	// Konstruktorzeit			
				else if (Kugel.Stein < -4)	{i = BGlobals.rand.Next(4)+21;	BLEGlobals.DSound.Sound_Play(i,false,false,false,DS_KugelPos,DS_KugelPosVersatz);}	// Konstruktorzeit			
				else						{i = BGlobals.rand.Next(4)+25;	BLEGlobals.DSound.Sound_Play(i,false,false,false,DS_KugelPos,DS_KugelPosVersatz);}	// Konstruktorzeit							
			}
		}

		/// <summary>
		/// Kugelbitmaps im Backbuffer-Fenster ausgeben
		/// </summary>
		private void Bitmap_Grafikausgabe(object[] KgListe,int LIndex)
		{
			Rectangle	Removed = new Rectangle(), Source;
			Source	= BLEGlobals.KugelRect;											// Suchrahmen für die Kugeln

			try
			{
				// neuer oder kein Showraum => maximale Grafik neu aufbauen
				if (neuer_Showraum || LIndex < 0)	DD_AusgabeRect = BLEGlobals.KugelRect;
				Removed = DD_AusgabeRect;

				// aktuellen Ausgabeframe ermitteln
				Rectangle	Kgrect = new Rectangle();
				bool	Erstrect =  true;
				for (int Kg_i = LIndex;Kg_i >= 0;Kg_i--)
				{
					Kugel		= (BLEKUGEL)KgListe[Kg_i];
					if (Kugel.Ausgeben)								// 1. Kugelausgabeposition
					{
						Kgrect.X		= Kugel.GrafikPos.X;
						Kgrect.Y		= Kugel.GrafikPos.Y;
						Kgrect.Width	= Kugel.Dm;
						Kgrect.Height	= Kugel.Dm;
						if (Erstrect)
						{
							Source		= Kgrect;
							Erstrect	= false;
						}
						else
							Source		= Rectangle.Union(Source,Kgrect);						
					}
				}

				Kgrect.X		= BLEGlobals.Blocker_Pos.X;
				Kgrect.Y		= BLEGlobals.Blocker_Pos.Y;
				Kgrect.Width	= BLEGlobals.BlGr.X;
				Kgrect.Height	= BLEGlobals.BlGr.Y;
				Source			= Rectangle.Union(Source,Kgrect);
				DD_AusgabeRect	= Rectangle.Union(Source,DD_AusgabeRect);

				// Ausgabebitmap erstellen
				if (DD_Ausgabebitmap		!= null)	{DD_Ausgabebitmap.Dispose();	DD_Ausgabebitmap	= null;}
				if (DD_Ausgabegrafik		!= null)	{DD_Ausgabegrafik.Dispose();	DD_Ausgabegrafik	= null;}
				DD_Ausgabebitmap  = new Bitmap(DD_AusgabeRect.Width,DD_AusgabeRect.Height);
				DD_Ausgabegrafik  = Graphics.FromImage(DD_Ausgabebitmap);
				System.Drawing.Imaging.ImageAttributes ImageArtKg = new System.Drawing.Imaging.ImageAttributes();
				Rectangle	Destination = new Rectangle();
				Destination.X = 0;	Destination.Y = 0;	Destination.Width = DD_AusgabeRect.Width;	Destination.Height= DD_AusgabeRect.Height;
				DD_Ausgabegrafik.DrawImage(BGlobals.BasisBitmap,Destination,DD_AusgabeRect.Left,DD_AusgabeRect.Top,DD_AusgabeRect.Width,DD_AusgabeRect.Height,GraphicsUnit.Pixel,ImageArtKg);

				// beim Multithread-Verfahren; ermitteln der Kugelrotation im Multithread-Verfahren
				Rotation_MT(BLEGlobals.MT_Ablauf,KgListe,LIndex);

				// 2. Schritt: Addition der Ausgabefläche
				for (int Kg_i = LIndex;Kg_i >= 0;Kg_i--)
				{
					Kugel		= (BLEKUGEL)KgListe[Kg_i];
					if (Kugel.Ausgeben)								// 1. Kugelausgabeposition
					{
						Destination.X = Kugel.GrafikPos.X - DD_AusgabeRect.Left;							// 1. Ausgabefläche
						Destination.Y = Kugel.GrafikPos.Y - DD_AusgabeRect.Top;
						Destination.Width	= Kugel.Dm;	Destination.Height	= Kugel.Dm;
						ImageArtKg.SetColorKey(Color.White,Color.White);
						DD_Ausgabegrafik.DrawImage(Kugel.BmKugel,Destination,0,0,Kugel.Dm,Kugel.Dm,GraphicsUnit.Pixel,ImageArtKg);
					}
				}

				// Blocker ausgeben in Backbuffer
				{
					Destination.X = BLEGlobals.Blocker_Pos.X - DD_AusgabeRect.Left;
					Destination.Y = BLEGlobals.Blocker_Pos.Y - DD_AusgabeRect.Top;
					Destination.Width	= BLEGlobals.BlGr.X;	Destination.Height	= BLEGlobals.BlGr.Y;
					if (BLEbenen.BLEGrafik.BlockerBitmap != null)		DD_Ausgabegrafik.DrawImage(BLEbenen.BLEGrafik.BlockerBitmap,Destination);
					else												DD_Ausgabegrafik.FillRectangle(BLEGlobals.HatchBrush,Destination);
				}

				if (BLEGlobals.SynchronSignal)	BLEGlobals.DDraw.WfVertRetrace();

				// Blitter Vorder-/Backgrundüberlagerung in den Vordergrund
				ImageArtKg.ClearColorKey();
				BGlobals.GDIPlus.DrawImage(DD_Ausgabebitmap,DD_AusgabeRect,0,0,DD_AusgabeRect.Width,DD_AusgabeRect.Height,GraphicsUnit.Pixel,ImageArtKg);

				DD_AusgabeRect	= Source;
				ImageArtKg.Dispose();
			}
			catch(Exception e)
			{
				DD_AusgabeRect	= Removed;
				BGlobals.BPrj.Ausnahmeprotokollierung(e,true);
			}
		}

		/// <summary>
		/// Multithread-Berechnung
		/// </summary>
		private void Rotation_MT(bool MT_Ablauf,object[] KgListe,int LIndex)
		{
			if (LIndex < 0)																return;
			Rotation_seriell(KgListe,LIndex);
		}

		/// <summary>
		/// Rotation (Drehung)
		/// </summary>
		private void Rotation_seriell(object[] KgListe,int LIndex)
		{
			for (;LIndex >= 0;LIndex--)
			{
				Kugel		= (BLEKUGEL)KgListe[LIndex];
				HzGrBitmap	= Graphics.FromImage(Kugel.BmKugel);
				HzGrBitmap.Clear(Color.White);
				Rotation(Kugel,HzGrBitmap);
				HzGrBitmap.Dispose();
				HzGrBitmap	= null;
			}
		}
		
		/// <summary>
		/// Drehung
		/// </summary>
		private void Rotation(BLEKUGEL Kugel,Graphics KgGrBitmap)
		{
			try
			{
				bool	Kg_Konstruktorzeit	= (((Kugel.Konstruktor & 1) != 0)||BLEGlobals.Neue_Drehachse);
				// neue Bitmap bei neuem Objekt und nach Zuschaltung D/S
				if (Kugel.Ausgeben || Kg_Konstruktorzeit)
				{
					int Zoom		= BLEGlobals.Raumtiefe.Y - Kugel.MemDCIndex * BLEGlobals.Raumtiefe.Y / (Kgform_BmAnz-1);
					Point3D	HGraVektor;
					BLEbenen.BLEDrawObj_MT.Draw_Objekt(BLEGlobals.MT_Ablauf,Kugel,BLEGlobals.int_Arithmetik,KgGrBitmap,null,
						Objekt_Nr[Kugel.Kugelform],new Point(Kugel.Dm,Kugel.Dm),Kg_Konstruktorzeit,Kugel.Rotat_Winkel,Zoom,BLEGlobals.KugelRect,
						ref Kugel.Drehrichtung,BLEGlobals.Drehachse,out HGraVektor);
					if (Kugel == First)
						First_World_Vektor=HGraVektor;
				}

				// bei Änderung der Rotation oder der Drehachsenneufestlegung
				if (BLEGlobals.Neue_Rotation || Kg_Konstruktorzeit)
				{
					Kugel.RfBasisbetrag	= BLEGlobals.Rotation * 1.571f;			// Kugelgeschwindigkeit = 90* Grad/Sekunde
					Kugel.Rotationsfaktor.X	= Kugel.RfBasisbetrag * Kugel.Drehrichtung.X;
					Kugel.Rotationsfaktor.Y	= Kugel.RfBasisbetrag * Kugel.Drehrichtung.Y;
					Kugel.Rotationsfaktor.Z	= Kugel.RfBasisbetrag * Kugel.Drehrichtung.Z;
					if (BLEGlobals.Rotat_Zufall)	
					{
						Kugel.Rotationsfaktor.X *= Kugel.Rotat_random;
						Kugel.Rotationsfaktor.Y *= Kugel.Rotat_random;
						Kugel.Rotationsfaktor.Z *= Kugel.Rotat_random;
					}
				}

				// Rotationserenung: Drehwinkel = Einheitsdrehmenge des letzten Durchgangs * Geschw.-Faktor (Sek.) * Drehgrandbetrag
				Kugel.Rotat_Winkel.X += Kugel.Rotationsfaktor.X / BLEbenen.BLE_Aufruf_Anz;
				if (Kugel.Rotat_Winkel.X > 0.0f)	while (Kugel.Rotat_Winkel.X > 6.283f)	Kugel.Rotat_Winkel.X -= 6.283f;
				if (Kugel.Rotat_Winkel.X < 0.0f)	while (Kugel.Rotat_Winkel.X < -6.283f)	Kugel.Rotat_Winkel.X += 6.283f;
				Kugel.Rotat_Winkel.Y += Kugel.Rotationsfaktor.Y / BLEbenen.BLE_Aufruf_Anz;
				if (Kugel.Rotat_Winkel.Y > 0.0f)	while (Kugel.Rotat_Winkel.Y > 6.283f)	Kugel.Rotat_Winkel.Y -= 6.283f;
				if (Kugel.Rotat_Winkel.Y < 0.0f)	while (Kugel.Rotat_Winkel.Y < -6.283f)	Kugel.Rotat_Winkel.Y += 6.283f;
				Kugel.Rotat_Winkel.Z += Kugel.Rotationsfaktor.Z / BLEbenen.BLE_Aufruf_Anz;
				if (Kugel.Rotat_Winkel.Z > 0.0f)	while (Kugel.Rotat_Winkel.Z > 6.283f)	Kugel.Rotat_Winkel.Z -= 6.283f;
				if (Kugel.Rotat_Winkel.Z < 0.0f)	while (Kugel.Rotat_Winkel.Z < -6.283f)	Kugel.Rotat_Winkel.Z += 6.283f;
				Kugel.Konstruktor	&= int.MaxValue-1;	// Konstruktorzeit-Merker runter

			}
			catch(Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e,true);
			}			
		}

		/// <summary>
		/// Bitmaps im Backbuffer-Fenster ausgeben
		/// </summary>
		private void Basisbitmap_Grafikausgabe(object[] KgListe,int LIndex)
		{
			Rectangle	Destination = new Rectangle();
			Graphics	BasisGrafik;

			BasisGrafik	= Graphics.FromImage(BGlobals.BasisBitmap);
			try
			{
				System.Drawing.Imaging.ImageAttributes ImageArtKg = new System.Drawing.Imaging.ImageAttributes();

				// ggf. Multithread-Ausgabe nach vorheriger paralleler Berechnung, alternativ Normalausgabe
				Rotation_MT(BLEGlobals.MT_Ablauf,KgListe,LIndex);

				for (int Kg_i = LIndex;Kg_i >= 0;Kg_i--)
				{
					Kugel		= (BLEKUGEL)KgListe[Kg_i];
					if (Kugel.Ausgeben)
					{
						Destination.X = Kugel.GrafikPos.X;	Destination.Y = Kugel.GrafikPos.Y;
						Destination.Width=Kugel.Dm;	Destination.Height=Kugel.Dm;
						ImageArtKg.SetColorKey(Color.White,Color.White);
						BasisGrafik.DrawImage(Kugel.BmKugel,Destination,0,0,Kugel.Dm,Kugel.Dm,GraphicsUnit.Pixel,ImageArtKg);
					}
				}

				// Blocker ausgeben im Hintergrund
				{
					Destination.X = BLEGlobals.Blocker_Pos.X;	Destination.Y = BLEGlobals.Blocker_Pos.Y;
					Destination.Width	= BLEGlobals.BlGr.X;	Destination.Height	= BLEGlobals.BlGr.Y;
					if (BLEbenen.BLEGrafik.BlockerBitmap != null)		BasisGrafik.DrawImage(BLEbenen.BLEGrafik.BlockerBitmap,Destination);
					else												BasisGrafik.FillRectangle(BLEGlobals.HatchBrush,Destination);
				}


				// Durchschaltung zur Leitungsdauer (s.o. durch Bitmap-Erstellung durch Bilddrehung)
				if (BLEGlobals.SynchronSignal)	BLEGlobals.DDraw.WfVertRetrace();

				// Blitter Vorder-/Hintergundüberlagerung in den Vordergrund/Bildschirm
				Destination.X = 0;	Destination.Y = 0; Destination.Width = BGlobals.GDIPlusClientSize.Width;	Destination.Height= BGlobals.GDIPlusClientSize.Height;
				ImageArtKg.ClearColorKey();
				BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap,BLEGlobals.KugelRect,BLEGlobals.KugelRect.X,BLEGlobals.KugelRect.Y,BLEGlobals.KugelRect.Width,BLEGlobals.KugelRect.Height,GraphicsUnit.Pixel,ImageArtKg);
				ImageArtKg.Dispose();
			}
			catch(Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e,true);
			}
			finally
			{
				BasisGrafik.Dispose();
			}
		}

		/// <summary>
		/// Bitmaps im Backbuffer-Fenster ausgeben
		/// </summary>
		private void Bildschirm_Grafikausgabe(int LIndex,object[] KgListe)
		{
			try
			{
				Rectangle	DestinationKg = new Rectangle();
				System.Drawing.Imaging.ImageAttributes ImageArtKg = new System.Drawing.Imaging.ImageAttributes();

				// ggf. Multithread-Ausgabe nach vorheriger paralleler Berechnung, alternativ Normalausgabe
				Rotation_MT(BLEGlobals.MT_Ablauf,KgListe,LIndex);

				// Durchschaltung zur Leitungsdauer (s.o. durch Bitmap-Erstellung durch Bilddrehung)
				if (BLEGlobals.SynchronSignal)	BLEGlobals.DDraw.WfVertRetrace();


				for (int Kg_i = LIndex;Kg_i >= 0;Kg_i--)
				{
					Kugel		= (BLEKUGEL)KgListe[Kg_i];
					// aus dem Backbuffer im Nachhinein die notwendigen Teilstücke der einzelnen Ausgabefenster in den Vordergrund schreiben
					Bitmap_Ueberlagerung(LIndex,KgListe);

				    // Bitmaps für die Kugelsimulation
					if (!neuer_Showraum && Kugel.BmAusgabe != null)
						BGlobals.GDIPlus.DrawImage(Kugel.BmAusgabe,Kugel.AusgabeBmRect,0,0,Kugel.AusgabeBmRect.Width,Kugel.AusgabeBmRect.Height,GraphicsUnit.Pixel,ImageArtKg);
				}

				if (neuer_Showraum)
				{
					if (DD_Ausgabebitmap != null) {DD_Ausgabebitmap.Dispose();	DD_Ausgabebitmap = null;}
					if (DD_Ausgabegrafik != null) {DD_Ausgabegrafik.Dispose();	DD_Ausgabegrafik = null;}
					DD_Ausgabebitmap = new Bitmap(BLEGlobals.KugelRect.Width,BLEGlobals.KugelRect.Height);
					DD_Ausgabegrafik = Graphics.FromImage(DD_Ausgabebitmap);
					DestinationKg.X = 0;	DestinationKg.Y = 0;	
					DestinationKg.Width = BLEGlobals.KugelRect.Width;	DestinationKg.Height= BLEGlobals.KugelRect.Height;
					DD_Ausgabegrafik.DrawImage(BGlobals.BasisBitmap,DestinationKg,BLEGlobals.KugelRect.Left,BLEGlobals.KugelRect.Top,BLEGlobals.KugelRect.Width,BLEGlobals.KugelRect.Height,GraphicsUnit.Pixel,ImageArtKg);

					// Kugelbitmaps der Backbuffergrafik überlagern
					for (;LIndex >= 0;LIndex--)
					{
						Kugel			= (BLEKUGEL)KgListe[LIndex];
						if (Kugel.BmAusgabe != null)
						{
							DestinationKg.X = Kugel.GrafikPos.X - BLEGlobals.KugelRect.Left;
							DestinationKg.Y = Kugel.GrafikPos.Y - BLEGlobals.KugelRect.Top;
							DestinationKg.Width = Kugel.Dm;    DestinationKg.Height= Kugel.Dm;
							ImageArtKg.SetColorKey(Color.White,Color.White);
							DD_Ausgabegrafik.DrawImage(Kugel.BmKugel,DestinationKg,0,0,Kugel.Dm,Kugel.Dm,GraphicsUnit.Pixel,ImageArtKg);
						}
					}

					// Blockerausgabe im Backbuffer
					DestinationKg.X = BLEGlobals.Blocker_Pos.X - BLEGlobals.KugelRect.Left;
					DestinationKg.Y = BLEGlobals.Blocker_Pos.Y - BLEGlobals.KugelRect.Top;
					DestinationKg.Width= BLEGlobals.BlGr.X;  DestinationKg.Height= BLEGlobals.BlGr.Y;
					if (BLEbenen.BLEGrafik.BlockerBitmap != null)		DD_Ausgabegrafik.DrawImage(BLEbenen.BLEGrafik.BlockerBitmap,DestinationKg);
					else												DD_Ausgabegrafik.FillRectangle(BLEGlobals.HatchBrush,DestinationKg);

					// Blitter Backbuffer-Hintergrundüberlagerung in den Vordergrund/Bildschirm
					BGlobals.GDIPlus.DrawImage(DD_Ausgabebitmap,BLEGlobals.KugelRect);
				}
				else if (Blocker_AusgPos != BLEGlobals.Blocker_Pos)
				{
					DestinationKg.X = Blocker_AusgPos.X;	DestinationKg.Y = Blocker_AusgPos.Y;
					DestinationKg.Width = BLEGlobals.BlGr.X;DestinationKg.Height= BLEGlobals.BlGr.Y;
					BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, DestinationKg,DestinationKg,GraphicsUnit.Pixel);

					while (BLEGlobals.Blocker_Pos_Update);
					Blocker_AusgPos	= BLEGlobals.Blocker_Pos;
					DestinationKg.X = BLEGlobals.Blocker_Pos.X;	DestinationKg.Y = BLEGlobals.Blocker_Pos.Y;
					DestinationKg.Width = BLEGlobals.BlGr.X;DestinationKg.Height= BLEGlobals.BlGr.Y;
					if (BLEbenen.BLEGrafik.BlockerBitmap != null)		BGlobals.GDIPlus.DrawImage(BLEbenen.BLEGrafik.BlockerBitmap,DestinationKg);
					else												BGlobals.GDIPlus.FillRectangle(BLEGlobals.HatchBrush,DestinationKg);
				}
				ImageArtKg.Dispose();
			}
			catch(Exception e)
			{
				BGlobals.BPrj.Ausnahmeprotokollierung(e,true);
			}
		}

		/// <summary>
		/// die einzelnen Bitmapabschnitte überlagern
		/// </summary>
		private void Bitmap_Ueberlagerung(int LIndex,object[] KgListe)
		{
			bool	VGrundfg	= true;		
			bool	Hitfnd		= false;
			bool	Kugelfnd	= false;
			Rectangle	Kgrect;
			Rectangle	Streeterrect	= new Rectangle(0,0,0,0);
			Rectangle	Streeterrect1	= new Rectangle(0,0,0,0);
			Rectangle	LKgrect			= new Rectangle(0,0,0,0);
			Rectangle	Kgrect1			= new Rectangle(0,0,0,0);
			System.Drawing.Imaging.ImageAttributes ImageArtKg = new System.Drawing.Imaging.ImageAttributes();
			
			// für den mittig eingefügten Ausgabebereich
			if (Kugel.Loeschen)	
			{
				if (Kugel.DmNeuMerker)
				{
						Streeterrect.X	= Kugel.GrafikPosAlt.X;	Streeterrect.Y = Kugel.GrafikPosAlt.Y;
						Streeterrect.Width		= Kugel.DmAlt;		Streeterrect.Height	= Kugel.DmAlt;
				}
				else
				{
						Streeterrect.X	= Kugel.GrafikPosAlt.X;	Streeterrect.Y = Kugel.GrafikPosAlt.Y;
						Streeterrect.Width		= Kugel.Dm;		Streeterrect.Height	= Kugel.Dm;
				}
			}
			if (Kugel.Ausgeben)	
			{
				Streeterrect1.X	= Kugel.GrafikPos.X;	Streeterrect1.Y = Kugel.GrafikPos.Y;
				Streeterrect1.Width	= Kugel.Dm;		Streeterrect1.Height= Kugel.Dm;
				if (!Kugel.Loeschen)	Streeterrect 	= Streeterrect1;
			}
			else					Streeterrect1 	= Streeterrect;

			// Streeterrect = der verwendete Teil
			Kgrect 	= Rectangle.Union(Streeterrect1,Streeterrect);

			// Graphics-Objekt im Backbuffer mit der Teil-Massenbewegungsgrafik füllen
			Kugel.AusgabeBmRect	= Kgrect;
			if (Kugel.BmAusgabe != null)	Kugel.BmAusgabe.Dispose();
			Kugel.BmAusgabe		= new Bitmap(Kgrect.Width,Kgrect.Height);
			HzGrBitmap			= Graphics.FromImage(Kugel.BmAusgabe);
			Kgrect1.X	= Kgrect1.Y = 0;	Kgrect1.Width  = Kgrect.Width; Kgrect1.Height = Kgrect.Height;
			HzGrBitmap.DrawImage(BGlobals.BasisBitmap,Kgrect1,Kgrect.X,Kgrect.Y,Kgrect.Width,Kgrect.Height,GraphicsUnit.Pixel,ImageArtKg);

			for (;LIndex >= 0;LIndex--)		// auf die einzelnen Kugel zugreifen
			{
				BLEKUGEL	LKg1		= (BLEKUGEL)KgListe[LIndex];
				if (LKg1 == Kugel)			// erster Treffer
				{
					VGrundfg	= false;	Hitfnd = true;
					if (Kugel.Ausgeben)		Kugelfnd	= true;
				}																			
				if (Hitfnd)		Hitfnd	= false;	// Bandbreiteprüfung ab dem vorhergehenden Fund
				else
				{
					if (VGrundfg)	{LKgrect.X = LKg1.GrafikPos.X;		LKgrect.Y = LKg1.GrafikPos.Y;
										 LKgrect.Width  = LKg1.Dm;		LKgrect.Height = LKg1.Dm;}
					else if (LKg1.DmNeuMerker)
									{LKgrect.X = LKg1.GrafikPosAlt.X;		LKgrect.Y = LKg1.GrafikPosAlt.Y;
										 LKgrect.Width  = LKg1.DmAlt;		LKgrect.Height = LKg1.DmAlt;}
					else			{LKgrect.X = LKg1.GrafikPosAlt.X;		LKgrect.Y = LKg1.GrafikPosAlt.Y;
										 LKgrect.Width  = LKg1.Dm;		LKgrect.Height = LKg1.Dm;}
					if (Kgrect.Left <  LKgrect.Right && Kgrect.Right > LKgrect.Left &&			// Überlagerungsausschnitt und
						Kgrect.Top	<  LKgrect.Bottom && Kgrect.Bottom> LKgrect.Top)			// Massenbewegungsteilausschnitt
					{
						if ((VGrundfg && LKg1.Ausgeben) || (!VGrundfg && LKg1.Loeschen))
						{
							if (Kugelfnd)
							{
								Kgrect1.X	= Streeterrect1.Left - Kgrect.Left;	Kgrect1.Y	= Streeterrect1.Top  - Kgrect.Top;
								Kgrect1.Width= Streeterrect1.Width;	Kgrect1.Height= Streeterrect1.Height;
								ImageArtKg.SetColorKey(Color.White,Color.White);
								HzGrBitmap.DrawImage(Kugel.BmKugel,Kgrect1,0,0,Streeterrect1.Width,Streeterrect1.Height,GraphicsUnit.Pixel,ImageArtKg);
								Kugelfnd = false;
							}
							if (VGrundfg || (!VGrundfg && !LKg1.DmNeuMerker))
							{
								Kgrect1.X	= LKgrect.Left - Kgrect.Left;	Kgrect1.Y	= LKgrect.Top  - Kgrect.Top;
								Kgrect1.Width= LKgrect.Width;	Kgrect1.Height= LKgrect.Height;
								ImageArtKg.SetColorKey(Color.White,Color.White);
								HzGrBitmap.DrawImage(LKg1.BmKugel,Kgrect1,0,0,LKgrect.Width,LKgrect.Height,GraphicsUnit.Pixel,ImageArtKg);
							}
							else
							{
								Kgrect1.X	= LKgrect.Left - Kgrect.Left;	Kgrect1.Y	= LKgrect.Top  - Kgrect.Top;
								Kgrect1.Width= LKgrect.Width;	Kgrect1.Height= LKgrect.Height;
								ImageArtKg.SetColorKey(Color.White,Color.White);
								HzGrBitmap.DrawImage(LKg1.BmKugelAlt,Kgrect1,0,0,LKgrect.Width,LKgrect.Height,GraphicsUnit.Pixel,ImageArtKg);
							}
						}
					}
				}
			}

			// gefundene alte Kugel im vordersten Grundbereich (kein Masserbewegungsobjekt)
			if (Kugelfnd)
			{
				Kgrect1.X	= Streeterrect1.Left - Kgrect.Left;	Kgrect1.Y	= Streeterrect1.Top  - Kgrect.Top;
				Kgrect1.Width= Streeterrect1.Width;	Kgrect1.Height= Streeterrect1.Height;
				ImageArtKg.SetColorKey(Color.White,Color.White);
				HzGrBitmap.DrawImage(Kugel.BmKugel,Kgrect1,0,0,Streeterrect1.Width,Streeterrect1.Height,GraphicsUnit.Pixel,ImageArtKg);
			}
			HzGrBitmap.Dispose();
			HzGrBitmap = null;
			ImageArtKg.Dispose();
		}
		
		/// <summary>
		/// Grafikausgabeende Backbufferbitmap Löschen
		/// </summary>
		private void Grafikausgabe_Ende()
		{
			// eine Kugelgrafik pro Kugel
			Kugel = First;
			while (Kugel != null)
			{
				if (Kugel.BmAusgabe != null)
				{
					Kugel.BmAusgabe.Dispose();
					Kugel.BmAusgabe	= null;
				}
				Kugel = Kugel.Next;
			}
		}
	}
}
