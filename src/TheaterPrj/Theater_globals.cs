using System;
using System.Windows.Forms;
using System.IO;
using TheaterPrj.GlobalStrings;     
				
namespace TheaterPrj	
{
	/// <summary>
	/// Summary description for THEATER_GLOBALS.
	/// </summary>
	[CLSCompliantAttribute(true)]
	public class THEATER_GLOBALS : THEATER_TEXTE 
	{					
		public bool TESTVERSION;

		// die wichtigsten Elemente des Theater-Objekt
		public ALMEZO_THEATER jkTheater;
		
		// die Schreibroutine in der Log-Datei
		public StreamWriter SWriter;

		// Zähler für die abgefangenen Ausnahmen und bedingten Fehler
		public int catch_Ausnahmen;
		public int Help_Language;
		public int User_Language;
		
		// Status-Variablen für die Theater-Formen
		public MainMenu HauptMenue;
		public CLS.ABLAUF_DIALOG CLS_Ablauf_Dialog;
		public CLS.DARSTELLUNG_DIALOG CLS_Darstellung_Dialog;
		public PPM.PPMOBILE_DIALOG PPMobile_Dialog;
		public BLE.BLOCKER_DIALOG BLEbenen_Dialog;

		public StatusBar StBar;
		private bool StBarAnzeige_Privat;
		public bool StBarAnzeige
		{
			get{ return ( StBarAnzeige_Privat ) ; } 		
			set{ 
				StBarAnzeige_Privat = value;
				if ( HauptMenue != null )
					HauptMenue.MenuItems[1].MenuItems[4].Checked = value;
			}
		}
		
		// Zeiger auf die Datei mit den Initialisierungsdaten

		public string CLS_Init_Dateiname	= @"\Init_Daten\CLifeS_Daten.bin";
		public string PPM_Init_Dateiname	= @"\Init_Daten\PPMobile_Daten.bin";
		public string BLE_Init_Dateiname	= @"\Init_Daten\BLEbenen_Daten.bin";

		public int Formen_Anordnung ;

		// Name der Datei mit der aktuellen Konfiguration
		public const int MAXDATEIL = 256 ;
		public System.Text.StringBuilder Konfig_Dateiname = new System.Text.StringBuilder( MAXDATEIL );
		
		public int Cursor_Zustand;

		
		
		public THEATER_GLOBALS( ALMEZO_THEATER almezo_Theater )
		{
			jkTheater = almezo_Theater;
			User_Language=Help_Language=(int)C_Languages.english ;
		}
		
		

	}
}
