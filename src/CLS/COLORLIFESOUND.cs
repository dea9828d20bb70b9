/*
 * Hosts a cellular life simulation with color and sound output as a form built on the shared base
 * project form. The constructor creates three collaborators that share CLSGlobals and the base
 * BGlobals, and it points the several role fields of the single CLIFES object back at that same
 * instance. Programm_Init loads or saves the settings as a binary block padded to a fixed end
 * position. OnLoad starts a 100 ms UI timer and sets Prog_Init last, so Programm calls
 * CLifeS.CLifeS() only after setup is done. Mouse, wheel, scroll and key handlers move the view
 * origin MatrAusgNp within the scroll bar ranges and set Ausgabezwang to request new output,
 * mostly between ThreadSynchroStart and ThreadSynchroEnde. Menu handlers append entries from
 * CLIFES_MENUE_TEXTE and dispatch clicks by item index to cell-placing modes, a sound toggle and
 * two non-modal dialogs.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using System.Diagnostics;
using zenraTra;
using TheaterPrj;

namespace CLS
{
    /// <summary>
    /// CLS-Programm-Klasse
    /// </summary>
    [ CLSCompliant( true ) ]
    public class COLORLIFESOUND : BASISPROJEKT
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
		/// <summary>
		/// State shared by CLIFES, CLIFES_PROCS, both dialogs and this form. It is created first in
		/// the constructor with a reference to this form, which is why later code can reach this
		/// form through CLSGlobals.ColorLIFESound.
		/// </summary>
		public CLIFES_GLOBALS      CLSGlobals;
		public CLIFES              CLifeS;
		public CLIFES_PROCS        CLSProcs;
		/// <summary>
		/// The menu handlers create these dialogs lazily, owned by this form. When the MDI parent
		/// is the theater form and already holds a dialog of that kind, the dialog registered there
		/// is activated instead and this field is not used.
		/// </summary>
		public ABLAUF_DIALOG       Ablauf_Dialog;
		public DARSTELLUNG_DIALOG  Darstellung_Dialog;
        /// <summary>
        /// Created and started in OnLoad. OnClosed stops it, unhooks it and disposes it, so the
        /// Tick handler runs only between those two points.
        /// </summary>
        private System.Windows.Forms.Timer CLifeSTimer;

		/// <summary>
		/// Default settings file. Programm_Init falls back to it whenever the caller's file name
		/// part differs from its name part.
		/// </summary>
		private string       Init_Dateiname = @"\Init_Daten\CLifeS_Daten.bin";
        /// <summary>
        /// Timer_Aufrufe counts timer ticks. GenerationAlt holds the generation count at the last
        /// rate update, so each update shows how many generations ran in the last 10 ticks, about
        /// one second at the 100 ms interval.
        /// </summary>
        private int          Timer_Aufrufe = 0;
        private int          GenerationAlt = 0;

        //--------------------------------

        private delegate void BlinkerTimerDelegate( object obj, ElapsedEventArgs eea );

        //--------------------------------

        private delegate void ErzeugeFormMenuesDelegate( ref MainMenu BasisHauptMenue, 
                                                                   ref ContextMenu BasisKontextMenue, 
																   int User_Language );

        //--------------------------------

        private delegate void ProgrammMenueOnClickDelegate( Object obj, EventArgs ea );

		//------------------------------------------------------------

		private static string[] Passwort = new string[]{  "PASSWORD_PLACEHOLDER_1",
			                                              "PASSWORD_PLACEHOLDER_2",
														  "PASSWORD_PLACEHOLDER_3",
														  "PASSWORD_PLACEHOLDER_4",
														  "PASSWORD_PLACEHOLDER_5",
														  "PASSWORD_PLACEHOLDER_6" };

		private static int[] MehrfachLizenzen = new int[]{ 1, 5, 10, 20, 50 };


        //--------------------------------

        public COLORLIFESOUND()
        {
			// CLSGlobals must exist before the other two objects because both constructors take
			// it. BGlobals is the base form's shared state.
			CLSGlobals = new CLIFES_GLOBALS( this, BGlobals );
			CLSProcs   = new CLIFES_PROCS( BGlobals, CLSGlobals );
			CLifeS     = new CLIFES( BGlobals, CLSGlobals );

			// Every role field of CLifeS refers to the same CLIFES object, so a call made through
			// any of these fields reaches this one instance and its state.
			CLifeS.CLSProcs      = CLSProcs;
			CLifeS.CLifeS_SPVW   = CLifeS;
			CLifeS.CLifeS_RECHNEN = CLifeS;
			CLifeS.CLifeS_EINGABE = CLifeS;
			CLifeS.CLifeS_AUSGABE = CLifeS;
			CLifeS.CLifeS_ZELLAUSG = CLifeS;
			CLifeS.CLifeS_KLANGAUSG = CLifeS;

			// The sound object is built last and is given the form's window Handle; reading Handle
			// here makes the form create its window handle.
			CLSGlobals.DSound = new DIRECTSOUND( BGlobals, CLSGlobals, 
			                                             Handle, 
														 4, 
														 24, 
														 CLSGlobals.CLSBACKBUFFERANZ );
		}

        //--------------------------------

        protected override void InitializeComponent()
        {
        	SuspendLayout();
			AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.MinimumSize = new System.Drawing.Size( 100, 150 );
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new System.Drawing.Size( 320, 320 );
			this.Name = "COLORLIFESOUND";

			Text = "Color LIFE Sound";
			ResumeLayout( false );
        }

		//--------------------------------

		public override string Programm_Init( int Aktion, 
		                                      string Filename )
		{
			// Padding value. Saving writes it byte by byte until the stream reaches position 2800.
			// Loading reads the padding back into it and discards it.
			bool boolAus = true;
			int Start;
			string Dateiname;
			BinaryReader Eingabe_data = null;
			BinaryWriter Ausgabe_data = null;

			// Only the file name parts are compared. "D:\x\CLifeS_Daten.bin" is passed on with its
			// own folder, while "D:\x\other.bin" is replaced by Init_Dateiname. Either way,
			// base.Programm_Init returns the path that is used from here on.
			if ( Path.GetFileName( Filename ) != Path.GetFileName( Init_Dateiname ) )
			{
				Dateiname = base.Programm_Init( Aktion, Init_Dateiname );
			}
			else
			{
				Dateiname = base.Programm_Init( Aktion, Filename );
			}

			// The resolved path and the program folder are stored for later code. The folder is
			// also used below to shorten the palette title.
			CLSGlobals.CLS_Daten_FilenamePath = Dateiname;
			CLSGlobals.ProgOrdnerpfad = DirectoryPath;

			FileStream File = null;

			// Aktion 1 opens the file for reading, Aktion 2 opens it for appending. If the file
			// cannot be opened, the method returns the path without changing any setting and
			// without a message.
			try
			{
				if ( Aktion == 1 )
				{
					File = new FileStream( Dateiname, FileMode.Open, 
					                                  FileAccess.Read );
					// BGlobals.FileStreamPos marks where this form's block starts inside the
					// shared settings file.
					File.Position = BGlobals.FileStreamPos;
				}
				else if ( Aktion == 2 )
				{
					File = new FileStream( Dateiname, FileMode.Append, 
					                                  FileAccess.Write );
				}
			}
			catch
			{
				return Dateiname;
			}

			try
			{
				// Fields are read in exactly the order the Aktion 2 branch writes them. A new
				// field must be added at the same spot in both branches, and the block must still
				// end before position 2800.
				if ( Aktion == 1 )
				{
					Eingabe_data = new BinaryReader( File );

					CLSGlobals.Grafikmodus     = Eingabe_data.ReadInt32();
					CLSGlobals.PalettenListenIndex = Eingabe_data.ReadInt32();
					CLSGlobals.ZPGrkleiner1    = Eingabe_data.ReadBoolean();
					CLSGlobals.Dezimaler_Z_d   = Eingabe_data.ReadBoolean();
					CLSGlobals.Mindestzeit     = Eingabe_data.ReadInt32();
					CLSGlobals.Schrittweite    = Eingabe_data.ReadInt32();
					// Each text field is emptied and then refilled with the stored string at
					// position 0, instead of being reassigned.
					CLSGlobals.RRDateiname.Remove( 0, CLSGlobals.RRDateiname.Length );
					CLSGlobals.RRDateiname.Insert( 0, Eingabe_data.ReadString() );
					CLSGlobals.RRIndex         = Eingabe_data.ReadInt32();
					CLSGlobals.Gestalten       = Eingabe_data.ReadBoolean();
					CLSGlobals.ausRRListe      = Eingabe_data.ReadBoolean();
					CLSGlobals.Schrw_Leben     = Eingabe_data.ReadInt32();
					CLSGlobals.Schrw_Neue      = Eingabe_data.ReadInt32();
					CLSGlobals.Schrw_Zufall    = Eingabe_data.ReadBoolean();
					CLSGlobals.Gen_Wechsel     = Eingabe_data.ReadInt32();
					CLSGlobals.Gen_Ende        = Eingabe_data.ReadInt32();
					CLSGlobals.Gen0_Nachfrage  = Eingabe_data.ReadBoolean();

					// The layout section exists in the stream only when the Gestalten flag just
					// read is true. Writing checks the same flag, so both sides stay aligned.
					if ( CLSGlobals.Gestalten )
					{
						CLSGlobals.Gestaltungsablauf_Dateiname.Remove( 0, CLSGlobals.Gestaltungsablauf_Dateiname.Length );
						CLSGlobals.Gestaltungsablauf_Dateiname.Insert( 0, Eingabe_data.ReadString() );
						CLSGlobals.Gen0_RRLeben    = Eingabe_data.ReadInt32();
						CLSGlobals.Gen0_RRNeue     = Eingabe_data.ReadInt32();
						CLSGlobals.Gen_0_RR.Remove( 0, CLSGlobals.Gen_0_RR.Length );
						CLSGlobals.Gen_0_RR.Insert( 0, Eingabe_data.ReadString() );
						// Coordinate pairs are read up to and including the first pair whose X is
						// -1, or until 100 pairs have been read. For example, two points followed
						// by the -1 end marker read 3 pairs, which is 24 bytes. Gen_0_Koord
						// therefore needs at least 100 entries.
						Start = 0;

						do
						{
							CLSGlobals.Gen_0_Koord[ Start ].X = Eingabe_data.ReadInt32();
							CLSGlobals.Gen_0_Koord[ Start ].Y = Eingabe_data.ReadInt32();
							Start++;
						}
							while ( ( CLSGlobals.Gen_0_Koord[ Start - 1 ].X != -1 ) && ( Start < 100 ) );

						// After a stored layout has been loaded, CLifeS.Gestalten_Neu is set to
						// the Auswahl result code.
						CLifeS.Gestalten_Neu = (int) ErgebnisKennung.Auswahl;
					}

					CLSGlobals.Farbmodus       = Eingabe_data.ReadInt32();
					CLSGlobals.Farbwechsel     = Eingabe_data.ReadInt32();
					CLSGlobals.Farbanzahl      = Eingabe_data.ReadInt32();
					CLSGlobals.Farbmischung    = Eingabe_data.ReadInt32();
					CLSGlobals.eine_Grundfarbe = Eingabe_data.ReadBoolean();
					CLSGlobals.Grundfarben_fortlaufend = Eingabe_data.ReadBoolean();
					CLSGlobals.WindowsFarbendialog = Eingabe_data.ReadBoolean();
					CLSGlobals.Grundfarbenzuwachs = Eingabe_data.ReadInt32();
					CLSGlobals.Farbschrw_rot   = Eingabe_data.ReadInt32();
					CLSGlobals.Farbschrw_gruen = Eingabe_data.ReadInt32();
					CLSGlobals.Farbschrw_blau  = Eingabe_data.ReadInt32();

					Start = 0;

					// 259 palette entries, each stored as one 32-bit ARGB integer: 1036 bytes,
					// written back by the matching loop in the save branch.
					for ( ; Start < 259; Start++ )
					{
						CLSGlobals.ZPalAnwender[ Start ] = Color.FromArgb( Eingabe_data.ReadInt32() );
					}

					CLSGlobals.Pal_Dateiname.Remove( 0, CLSGlobals.Pal_Dateiname.Length );
					CLSGlobals.Pal_Dateiname.Insert( 0, Eingabe_data.ReadString() );

					// A stored palette name of zero or one character counts as no name and leaves
					// the field empty.
					if ( CLSGlobals.Pal_Dateiname.Length <= 1 )
					{
						CLSGlobals.Pal_Dateiname.Remove( 0, CLSGlobals.Pal_Dateiname.Length );
					}
						
					// The title is the palette path with every occurrence of the program folder
					// removed. For example, folder "C:\P" and path "C:\P\Pal\a.pal" give
					// "\Pal\a.pal".
					CLSGlobals.Pal_Dateititel.Remove( 0, CLSGlobals.Pal_Dateititel.Length );
					CLSGlobals.Pal_Dateititel.Insert( 0, CLSGlobals.Pal_Dateiname.ToString() );
					CLSGlobals.Pal_Dateititel.Replace( CLSGlobals.ProgOrdnerpfad, "" );

					CLSGlobals.Klanggrafik     = Eingabe_data.ReadBoolean();
					CLSGlobals.Leerfeldpunkt   = Eingabe_data.ReadBoolean();
					CLSGlobals.Sound_Bewegung  = Eingabe_data.ReadBoolean();
					// This stored flag goes to CLifeS.ClKlangausgabe through the form reference in
					// the globals. Saving fills this slot from DS_Art != 0, not from
					// ClKlangausgabe.
					CLSGlobals.ColorLIFESound.CLifeS.ClKlangausgabe = Eingabe_data.ReadBoolean();
					CLSGlobals.ClKlangmodus    = Eingabe_data.ReadInt32();

					// Loaded sound settings outside their ranges are replaced by defaults.
					// Klangmodus outside 1..6 becomes 1, Leerfeldpos outside 1..5 becomes 1,
					// Klangtiefe outside 0..99 becomes 1, Klangtakt outside 0..20000 becomes 100,
					// ClSounds outside 0..0xFFFFFF (16777215) becomes 1, and Klangthema outside
					// 1..4 becomes 1. Saving writes the values unchecked.
					if ( ( CLSGlobals.ClKlangmodus < 1 ) || 
						 ( CLSGlobals.ClKlangmodus > 6 ) )
					{
						CLSGlobals.ClKlangmodus = 1;
					}

					CLSGlobals.Musterausgabe   = Eingabe_data.ReadBoolean();
					CLSGlobals.ClLeerfeldpos   = Eingabe_data.ReadInt32();

					if ( ( CLSGlobals.ClLeerfeldpos < 1 ) || 
						 ( CLSGlobals.ClLeerfeldpos > 5 ) )
					{
						CLSGlobals.ClLeerfeldpos = 1;
					}

					CLSGlobals.ClKlangtiefe    = Eingabe_data.ReadInt32();

					if ( ( CLSGlobals.ClKlangtiefe < 0 ) || 
						 ( CLSGlobals.ClKlangtiefe > 99 ) )
					{
						CLSGlobals.ClKlangtiefe = 1;
					}

					CLSGlobals.ClKlangtakt     = Eingabe_data.ReadInt32();

					if ( ( CLSGlobals.ClKlangtakt < 0 ) || 
						 ( CLSGlobals.ClKlangtakt > 20000 ) )
					{
						CLSGlobals.ClKlangtakt = 100;
					}

					CLSGlobals.ClSounds        = Eingabe_data.ReadInt32();

					if ( ( CLSGlobals.ClSounds < 0 ) || 
						 ( CLSGlobals.ClSounds > 0xFFFFFF ) )
					{
						CLSGlobals.ClSounds = 1;
					}

					CLSGlobals.ClKlangthema    = Eingabe_data.ReadInt32();

					// Keeping Klangthema at 1 or more matters because the sound toggle copies it
					// into DS_Art, where 0 means sound off.
					if ( ( CLSGlobals.ClKlangthema < 1 ) || 
						 ( CLSGlobals.ClKlangthema > 4 ) )
					{
						CLSGlobals.ClKlangthema = 1;
					}

					CLSGlobals.Klang_Dateiname.Remove( 0, CLSGlobals.Klang_Dateiname.Length );
					CLSGlobals.Klang_Dateiname.Insert( 0, Eingabe_data.ReadString() );

					if ( CLSGlobals.Klang_Dateiname.Length <= 1 )
					{
						CLSGlobals.Klang_Dateiname.Remove( 0, CLSGlobals.Klang_Dateiname.Length );
					}
						
					Start = 0;
					do
					{
						// 24 volume values are read. The accepted range is -1000000 to 0: -500 is
						// kept, while 10 or -2000000 become 0.
						CLSGlobals.ClSoundsLautstaerke[ Start ] = Eingabe_data.ReadInt32();

						if ( ( CLSGlobals.ClSoundsLautstaerke[ Start ] > 0 ) || 
							 ( CLSGlobals.ClSoundsLautstaerke[ Start ] < -1000000 ) )
						{
							CLSGlobals.ClSoundsLautstaerke[ Start ] = 0;
						}

						Start++;
					}
						while ( Start < 24 );

					// File.Position is absolute, so the block always ends at byte 2800 of the
					// file, whatever FileStreamPos was. One boolean is one byte, and nothing is
					// skipped if the data already reaches past 2800.
					while ( ( File.Position < 2800 ) )
					{
						boolAus = Eingabe_data.ReadBoolean();
					}

					// Runs only after every field has been read without an exception.
					CLSProcs.Programm_Init_Kontrolle();
				}
				else if ( Aktion == 2 )
				{
					Ausgabe_data = new BinaryWriter( File );

					Ausgabe_data.Write( CLSGlobals.Grafikmodus );
					Ausgabe_data.Write( CLSGlobals.PalettenListenIndex );
					Ausgabe_data.Write( CLSGlobals.ZPGrkleiner1 );
					Ausgabe_data.Write( CLSGlobals.Dezimaler_Z_d );
					Ausgabe_data.Write( CLSGlobals.Mindestzeit );

					// A step width of 0 is replaced by 1 in the live setting as well as in the
					// file.
					if ( CLSGlobals.Schrittweite == 0 )
					{
						CLSGlobals.Schrittweite = 1;
					}

					Ausgabe_data.Write( CLSGlobals.Schrittweite );
					Ausgabe_data.Write( CLSGlobals.RRDateiname.ToString() );
					Ausgabe_data.Write( CLSGlobals.RRIndex );
					Ausgabe_data.Write( CLSGlobals.Gestalten );
					Ausgabe_data.Write( CLSGlobals.ausRRListe );
					Ausgabe_data.Write( CLSGlobals.Schrw_Leben );
					Ausgabe_data.Write( CLSGlobals.Schrw_Neue );
					Ausgabe_data.Write( CLSGlobals.Schrw_Zufall );
					Ausgabe_data.Write( CLSGlobals.Gen_Wechsel );
					Ausgabe_data.Write( CLSGlobals.Gen_Ende );
					Ausgabe_data.Write( CLSGlobals.Gen0_Nachfrage );

					// Same condition as on load, so the optional layout section is present exactly
					// when the reader expects it.
					if ( CLSGlobals.Gestalten )
					{
						Ausgabe_data.Write( CLSGlobals.Gestaltungsablauf_Dateiname.ToString() );
						Ausgabe_data.Write( CLSGlobals.Gen0_RRLeben );
						Ausgabe_data.Write( CLSGlobals.Gen0_RRNeue );
						Ausgabe_data.Write( CLSGlobals.Gen_0_RR.ToString() );

						Start = 0;
						do
						{
							Ausgabe_data.Write( CLSGlobals.Gen_0_Koord[ Start ].X );
							Ausgabe_data.Write( CLSGlobals.Gen_0_Koord[ Start ].Y );
							Start++;
						}
							// Writes up to and including the -1 end marker, at most 100 pairs,
							// matching the load loop.
							while ( ( CLSGlobals.Gen_0_Koord[ Start - 1 ].X != -1 ) && 
						            ( Start < 100 ) );
					}

					Ausgabe_data.Write( CLSGlobals.Farbmodus );
					Ausgabe_data.Write( CLSGlobals.Farbwechsel );
					Ausgabe_data.Write( CLSGlobals.Farbanzahl );
					Ausgabe_data.Write( CLSGlobals.Farbmischung );
					Ausgabe_data.Write( CLSGlobals.eine_Grundfarbe );
					Ausgabe_data.Write( CLSGlobals.Grundfarben_fortlaufend );
					Ausgabe_data.Write( CLSGlobals.WindowsFarbendialog );
					Ausgabe_data.Write( CLSGlobals.Grundfarbenzuwachs );
					Ausgabe_data.Write( CLSGlobals.Farbschrw_rot );
					Ausgabe_data.Write( CLSGlobals.Farbschrw_gruen );
					Ausgabe_data.Write( CLSGlobals.Farbschrw_blau );

					Start = 0;
					for ( ; Start < 259; Start++ )
					{
						Ausgabe_data.Write( CLSGlobals.ZPalAnwender[ Start ].ToArgb() );
					}

					Ausgabe_data.Write( CLSGlobals.Pal_Dateiname.ToString() );
					Ausgabe_data.Write( CLSGlobals.Klanggrafik );
					Ausgabe_data.Write( CLSGlobals.Leerfeldpunkt );
					Ausgabe_data.Write( CLSGlobals.Sound_Bewegung );
					// This slot is filled from DS_Art being non-zero (sound output switched on by
					// the menu toggle). The load path puts it into ClKlangausgabe.
					if ( CLSGlobals.DS_Art != 0 )
					{
						Ausgabe_data.Write( true );
					}
					else
					{
						Ausgabe_data.Write( false );
					}
					Ausgabe_data.Write( CLSGlobals.ClKlangmodus );
					Ausgabe_data.Write( CLSGlobals.Musterausgabe );
					Ausgabe_data.Write( CLSGlobals.ClLeerfeldpos );
					Ausgabe_data.Write( CLSGlobals.ClKlangtiefe );
					Ausgabe_data.Write( CLSGlobals.ClKlangtakt );
					Ausgabe_data.Write( CLSGlobals.ClSounds );
					Ausgabe_data.Write( CLSGlobals.ClKlangthema );
					Ausgabe_data.Write( CLSGlobals.Klang_Dateiname.ToString() );
	
					Start = 0;
					do
					{
						Ausgabe_data.Write( CLSGlobals.ClSoundsLautstaerke[ Start ] );

						Start++;
					}
						while ( Start < 24 );

					// Pads with one-byte true values until absolute position 2800. If appending
					// started at or beyond 2800, no padding is written.
					while ( ( File.Position < 2800 ) )
					{
						Ausgabe_data.Write( boolAus );
					}
				}
			}
			catch
			{
				// Any read or write error shows a localized warning and returns the path. Fields
				// read before the error keep their new values, and Programm_Init_Kontrolle is not
				// called.
				if ( Aktion == 1 )
				{
					MessageBox.Show( BASIS_TEXTE.MessageBoxTexte[ BGlobals.User_Language - 1, (int) MSG_TXT_Kennung.Datei_Ladef ],
									 BASIS_TEXTE.BasisTexte[   BGlobals.User_Language - 1, 0 ],
									 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );
				}
				else if ( Aktion == 2 )
				{
					MessageBox.Show( BASIS_TEXTE.MessageBoxTexte[ BGlobals.User_Language - 1, (int) MSG_TXT_Kennung.Datei_Speicherf ],
									 BASIS_TEXTE.BasisTexte[   BGlobals.User_Language - 1, 0 ],
									 MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1 );
				}

				return Dateiname;
			}
			finally
			{
				// Closing the reader or writer also closes the FileStream beneath it.
				if ( Aktion == 1 )
				{
					Eingabe_data.Close();
				}
				else if ( Aktion == 2 )
				{
					Ausgabe_data.Close();
				}
			}

			return Dateiname;
		}

		//--------------------------------

		protected override void Titeltext()
		{
			// Builds the window title as "<ProgrammNr>. <localized title>" and uses the test-build
			// title when TESTVERSION is set. For example, ProgrammNr 3 gives "3. " followed by the
			// title.
			string Text;

			if ( BGlobals.TESTVERSION )
			{
				Text = CLIFES_TEXTE.ProjektTexte[ BGlobals.User_Language - 1, (int) CLIFES_TEXTE.PRT_CLKennung.Titel_MNr_Test ];
			}
			else
			{
				Text = CLIFES_TEXTE.ProjektTexte[ BGlobals.User_Language - 1, (int) CLIFES_TEXTE.PRT_CLKennung.Titel_MNr ];
			}

			Text = (BGlobals.ProgrammNr.ToString() + ". " ) + Text;

			this.Text = Text;
		}

		//--------------------------------

		protected override void Programm()
		{
			// Nothing happens until OnLoad has finished and set Prog_Init. Exceptions from the
			// simulation are logged and not passed to the caller.
			try
			{
				if ( CLSGlobals.Prog_Init )
				{
					CLifeS.CLifeS();
				}
			}
			catch ( Exception ae )
			{
				Ausnahmeprotokollierung( ae, true );
			}
		}

		//--------------------------------

		public override void ErzeugeFormMenues( ref MainMenu BasisHauptMenue, 
												ref ContextMenu BasisKontextMenue, 
												int User_Language )
		{
			// Records whether ThreadSynchroStart ran, so the finally block ends only a lock this
			// call took. The early return for cross-thread calls does not take it.
			bool Synchro = false;

			try
			{
				int Mnr, MenueAnzahl; 
				EventHandler onClick, onSelect;
				MenuItem[] MenueDaten;

				// Off the UI thread, the method posts itself to the UI thread and returns at once,
				// before any menu is built. The posted call works on the menu objects in the
				// argument array.
				if ( this.InvokeRequired )
				{
					ErzeugeFormMenuesDelegate d = 
						new ErzeugeFormMenuesDelegate( this.ErzeugeFormMenues );
					BeginInvoke( d, new object[] { BasisHauptMenue, 
						                           BasisKontextMenue, 
												   User_Language } );
					return;
				}

				ThreadSynchroStart();
				Synchro = true;

				base.ErzeugeFormMenues( ref BasisHauptMenue, 
										ref BasisKontextMenue, User_Language );

				// User_Language is 1-based and the text tables are 0-based, so language 1 uses row
				// 0.
				Mnr = User_Language - 1;

				BGlobals.StBar.Panels[0].Text = CLIFES_TEXTE.ProjektTexte[ User_Language - 1, (int) CLIFES_TEXTE.PRT_CLKennung.MRP_Hinweise0Zeilet ];

				// Hauptmenue-Text Programm
				BasisHauptMenue.MenuItems[0].Text = "&" + CLIFES_TEXTE.ProjektTexte[ Mnr, (int) CLIFES_TEXTE.PRT_CLKennung.MRP_Text ];

				onClick     = new EventHandler( ProgrammMenueOnClick );
				onSelect    = new EventHandler( ProgrammMenueOnSelect );

				// The item count is the second dimension of the text table. Entry [language, item,
				// 0] is the caption and [language, item, 1] the status-bar hint used by
				// ProgrammMenueOnSelect. The items are appended after the base entries of the
				// first main menu.
				MenueAnzahl = CLIFES_MENUE_TEXTE.CLifeSMenueTexte.GetLength( 1 );            

				MenueDaten = new MenuItem[ MenueAnzahl ];

				// Menue-Pos.-Texte und Funktionen zuordnen
				for ( int it = 0; it < MenueAnzahl; it++ )
				{
					MenueDaten[ it ] = new MenuItem();
					MenueDaten[ it ].Text = CLIFES_MENUE_TEXTE.CLifeSMenueTexte[ Mnr, it, 0 ];
					MenueDaten[ it ].Click  += onClick;
					MenueDaten[ it ].Select += onSelect;
					BasisHauptMenue.MenuItems[0].MenuItems.Add( MenueDaten[ it ] );
				}

                // Shortcuts
				MenueDaten[ 0 ].Shortcut = Shortcut.F2;
				// Shortcuts follow positions in the text table: 0 is F2, 1 is F4, 2 is F5, 4 is
				// Ctrl+A and 5 is Ctrl+D, and item 3 has none. The table therefore needs at least
				// six items.
				MenueDaten[ 1 ].Shortcut = Shortcut.F4;
				MenueDaten[ 2 ].Shortcut = Shortcut.F5;
				MenueDaten[ 4 ].Shortcut = Shortcut.CtrlA;
				MenueDaten[ 5 ].Shortcut = Shortcut.CtrlD;

				if ( !BGlobals.Pause )
				{
					CLSGlobals.GenNull = CLSGlobals.GenNull;
					CLSGlobals.AktGen  = CLSGlobals.AktGen;
					CLSGlobals.DS_Art  = CLSGlobals.DS_Art;

					// While not paused, the cross cursor shows that a cell-placing mode (GenNull
					// or AktGen) is active.
					if ( CLSGlobals.GenNull || CLSGlobals.AktGen )
					{
						BGlobals.FormPanel.Cursor = Cursors.Cross;
					}
				}

				// Refreshes the status bar from the current simulation counters and the pending
				// Gestalten_Neu code after the menus are rebuilt.
				CLSProcs.StatusBarText( 0xFFFF, 
				                        CLSGlobals.Aktion, 
				                        CLSGlobals.konstant, 
										CLSGlobals.alternierend, 
				                        CLSGlobals.ausgestorben, 
										CLSGlobals.Generation, 
										CLSGlobals.ZellenAnz, 
										CLSGlobals.MausZellenPos, 
										CLifeS.Gestalten_Neu );


				// The rebuilt main menu is attached to the form only when BasisHauptMenueAnzeige
				// is set.
				if ( BGlobals.BasisHauptMenueAnzeige )
				{
					Menu = null;
					Menu = BasisHauptMenue;
				}

				// When the MDI parent is the theater form and its dialogs belong to this form,
				// their LoadHandler runs again so they reload after the menus are rebuilt. Dialogs
				// owned by other forms are left alone.
				ALMEZO_THEATER theaterForm = this.MdiParent as ALMEZO_THEATER;
				if ( (theaterForm != null) &&
                     (theaterForm.TheaterGlobals.CLS_Darstellung_Dialog != null ) &&
 				     (theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Owner == this) )
				{
					theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.LoadHandler( null, EventArgs.Empty );
				}

				if ( (theaterForm != null) &&
                     (theaterForm.TheaterGlobals.CLS_Ablauf_Dialog != null ) &&
 				     (theaterForm.TheaterGlobals.CLS_Ablauf_Dialog.Owner == this) )
				{
					theaterForm.TheaterGlobals.CLS_Ablauf_Dialog.LoadHandler( null, EventArgs.Empty );
				}

				CLSProcs.StatusBarText_Init();
			}
			catch ( Exception ae )
			{
				Ausnahmeprotokollierung( ae, true );
			}
			finally
			{
				if ( Synchro )
				{
					ThreadSynchroEnde();
				}
			}
		}

		//--------------------------------

		public override void ErzeugeKontextMenue( ref ContextMenu BasisKontextMenue, int User_Language )
		{
			try
			{
				int Mnr, MenueAnzahl; 
				EventHandler onClick, onSelect;
				MenuItem[] MenueDaten;

				base.ErzeugeKontextMenue( ref BasisKontextMenue, User_Language );

				Mnr = User_Language - 1;

				onClick     = new EventHandler( KontextMenueOnClick );
				onSelect    = new EventHandler( KontextMenueOnSelect );

				// Uses one item fewer than the main menu, so the last table entry is left out of
				// the context menu. KontextMenueOnSelect maps these items back with an offset of
				// 6.
				MenueAnzahl = CLIFES_MENUE_TEXTE.CLifeSMenueTexte.GetLength( 1 ) - 1;            

				MenueDaten = new MenuItem[ MenueAnzahl ];

				// Menue-Pos.-Texte und Funktionen zuordnen
				for ( int it = 0; it < MenueAnzahl; it++ )
				{
					MenueDaten[ it ] = new MenuItem();
					MenueDaten[ it ].Text = CLIFES_MENUE_TEXTE.CLifeSMenueTexte[ Mnr, it, 0 ];
					MenueDaten[ it ].Click  += onClick;
					MenueDaten[ it ].Select += onSelect;
					BasisKontextMenue.MenuItems.Add( MenueDaten[ it ] );
				}
			}
			catch ( Exception ae )
			{
				Ausnahmeprotokollierung( ae, true );
			}
		}

		//--------------------------------
        
		protected override void OnLoad( EventArgs ea )
		{
			try
			{
				base.OnLoad( ea );

				CLSProcs.StatusBarText_Init();

                // UI-thread timer with a 100 ms interval. Its Tick handler only updates dialog
                // labels and does no simulation work.
                CLifeSTimer = new System.Windows.Forms.Timer();
                CLifeSTimer.Interval = 100; 
                CLifeSTimer.Tick += new EventHandler( CLifeSTimer_Proc );
                CLifeSTimer.Start(); 

				// The cross cursor is shown only when running and not in Gestalten mode, matching
				// the placing state that the menu handlers set.
				if ( BGlobals.Pause || CLSGlobals.Gestalten )
				{
					BGlobals.FormPanel.Cursor = Cursors.Arrow;
				}
				else
				{
					BGlobals.FormPanel.Cursor = Cursors.Cross;
				}

				System.ComponentModel.ComponentResourceManager res = 
					new System.ComponentModel.ComponentResourceManager( typeof( COLORLIFESOUND ) );
				// The icon is looked up by resource name. The "as" cast leaves Icon null if the
				// resource is missing or not an icon.
				Icon = res.GetObject( "CLife1" ) as Icon;

				// Prog_Init is set after Aufbauen, so Programm starts the simulation only once the
				// display is built. If anything above throws, the flag stays false and Programm
				// does nothing.
				CLSProcs.Aufbauen();
				
				CLSGlobals.Prog_Init = true;
			}
			catch ( Exception ae )
			{
				Ausnahmeprotokollierung( ae, true );
			}
		}

		//--------------------------------

        private void CLifeSTimer_Proc( Object obj, EventArgs ea ) 
        {
			// Every 10th tick, with this form's own sequence dialog open, the label shows the
			// generations since the last update. For example, Generation 250 and GenerationAlt 180
			// show 70. Math.Max shows 0 if the counter went down. GenerationAlt advances only
			// while that dialog exists.
			Timer_Aufrufe++;   

			if ( ( Ablauf_Dialog != null ) && ( ( Timer_Aufrufe % 10 ) == 0 ) )
			{
				int GenAnz;

				GenAnz = Math.Max( 0, CLSGlobals.Generation - GenerationAlt );

				Ablauf_Dialog.AufrufeLabel.Text = GenAnz.ToString();

				GenerationAlt = CLSGlobals.Generation;
			}

			// CLifeS sets Neuer_Klangtakt and Neue_Positionen; this handler clears them after
			// copying the values into the theater dialogs. Labels therefore change only when new
			// values arrive, and only for dialogs owned by this form.
			ALMEZO_THEATER theaterForm = CLSGlobals.ColorLIFESound.MdiParent as ALMEZO_THEATER;
			if ( (theaterForm != null) &&
                 (theaterForm.TheaterGlobals.CLS_Ablauf_Dialog != null ) &&
			     (theaterForm.TheaterGlobals.CLS_Ablauf_Dialog.Owner == CLSGlobals.ColorLIFESound) &&
			     (CLifeS.Neuer_Klangtakt ) )
			{
				theaterForm.TheaterGlobals.CLS_Ablauf_Dialog.Zellen_s_Ausgabelabel.Text = CLifeS.Klangtakt.ToString();

				CLifeS.Neuer_Klangtakt = false;
			}

			if ( ( theaterForm != null ) && 
				 ( theaterForm.TheaterGlobals.CLS_Darstellung_Dialog != null ) &&
			     ( theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Owner == CLSGlobals.ColorLIFESound ) &&
			     ( CLifeS.Neue_Positionen ) )
			{
				theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Sounds_X_Label.Text   = Convert.ToString( CLifeS.SoundPos.X );
				theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Sounds_Y_Label.Text   = Convert.ToString( CLifeS.SoundPos.Y );
				theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Sounds_Z_Label.Text   = Convert.ToString( CLifeS.SoundPos.Z );
				theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Zuhörer_X_Label.Text = Convert.ToString( CLifeS.ZuhoererPos.X );
				theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Zuhörer_Y_Label.Text = Convert.ToString( CLifeS.ZuhoererPos.Y );
				theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Zuhörer_Z_Label.Text = Convert.ToString( CLifeS.ZuhoererPos.Z );
				CLifeS.Neue_Positionen = false;
			}
        }

		//--------------------------------

		protected override void OnResize( EventArgs ea )
		{
			try
			{
				ThreadSynchroStart();

				// The title is refreshed only in symbol size, and not while the window is
				// minimized.
				if ( BGlobals.SymbolSize && WindowState != FormWindowState.Minimized ) // Mono: weiteres OnResize im Symbolzustand
				{
					Titeltext();
				}

				base.OnResize( ea );

				// The simulation's own status bar is rebuilt for the new size unless the form is
				// in symbol size.
				if ( !BGlobals.SymbolSize )
				{
					CLSProcs.ErzeugeCLifeSStatusBar( ref CLSGlobals.CLifeS_StBar );
				}

				// A resize ends an active blinker. The timer is disabled, unhooked and disposed,
				// the flag is cleared, and the simulation is paused.
				if ( CLSGlobals.Blinker )
				{
					CLSGlobals.BlinkerTimer.Enabled = false;
					CLSGlobals.BlinkerTimer.Elapsed -= new System.Timers.ElapsedEventHandler( BlinkerTimerHandler );
					CLSGlobals.BlinkerTimer.Dispose();
					CLSGlobals.Blinker = false;
					BGlobals.Pause = true;
				}
			}
			catch ( Exception ae )
			{
				Ausnahmeprotokollierung( ae, true );
			}
			finally
			{
				ThreadSynchroEnde();
			}
		}

		//--------------------------------

		protected override void PanelOnResize( object obj, EventArgs ea )
		{
			try
			{
				ThreadSynchroStart();

				base.PanelOnResize( obj, ea );
				
				// SpfGrmin becomes the shorter panel side; a 640x480 client area gives 480.
				BGlobals.GDIPlusClientSize = BGlobals.FormPanel.ClientSize;

				if ( BGlobals.GDIPlusClientSize.Width > BGlobals.GDIPlusClientSize.Height )
				{
					CLSGlobals.SpfGrmin = BGlobals.GDIPlusClientSize.Height;
				}
				else
				{
					CLSGlobals.SpfGrmin = BGlobals.GDIPlusClientSize.Width;
				}

				// ClHalbe2 is half the width plus 1 when ZPGr is negative. Otherwise half the
				// width is rounded down to a multiple of ZPGr and one more cell is added: width
				// 643 with ZPGr 8 gives 321 - 1 + 8 = 328. ZPGr is used as a divisor here, so it
				// must not be 0.
				if ( CLSGlobals.ZPGr < 0 )
				{
					CLSGlobals.ClHalbe2 = BGlobals.GDIPlusClientSize.Width / 2 + 1;
				}
				else
				{
					CLSGlobals.ClHalbe2 = BGlobals.GDIPlusClientSize.Width / 2 - 
						              ( BGlobals.GDIPlusClientSize.Width / 2 ) % CLSGlobals.ZPGr + CLSGlobals.ZPGr;
				}

				// Every panel resize sets these re-init markers and Ausgabezwang, the same
				// new-output request that the paint, scroll and key handlers set.
				CLSGlobals.Gr_Init              = 0xFFFF;
				CLSGlobals.ClGrafikklangInit    = 1;
				CLSGlobals.Ausgabezwang         = true;
			}
			catch ( Exception ae )
			{
				Ausnahmeprotokollierung( ae, true );
			}
			finally
			{
				ThreadSynchroEnde();
			}
		}

		//--------------------------------

		public void BlinkerTimerHandler( object obj, ElapsedEventArgs eea ) 
		{
			try
			{
				// A System.Timers.Timer raises Elapsed on a pool thread, so the handler re-posts
				// itself to the UI thread before touching state. Tonsignal counts the beeps still
				// to play: with 3, the next three ticks each play one beep and the count reaches
				// 0.
				if (this.InvokeRequired)
				{
					BlinkerTimerDelegate d = 
						new BlinkerTimerDelegate( this.BlinkerTimerHandler );
					BeginInvoke( d, new object[] { obj, eea } );
					return;
				}

				// TonSignal
				if ( CLSGlobals.Tonsignal > 0 )
				{
					System.Media.SystemSounds.Exclamation.Play(); 

					CLSGlobals.Tonsignal--;
				}
			}
			catch ( Exception ae )
			{
				Ausnahmeprotokollierung( ae, true );
			}
		}

		//--------------------------------

		protected override void PanelOnPaint( object obj, PaintEventArgs pea )
		{
			// With an image shown, the base form paints it. Otherwise painting only requests new
			// output through Ausgabezwang, and nothing is requested in symbol size.
			if ( BGlobals.Image_Anzeige )
			{
				base.PanelOnPaint( obj, pea );
			}
			else
			{
				if ( !BGlobals.SymbolSize )
				{
					CLSGlobals.Ausgabezwang = true;
				}
			}
		}

		//--------------------------------

		protected override void OnMouseWheel( MouseEventArgs mea )
		{
			if ( BGlobals.Image_Anzeige )
			{
				base.OnMouseWheel( mea );
			}
			else
			{
				ThreadSynchroStart();

				// A wheel turn over the upper half of the panel moves the view vertically, and
				// over the lower half horizontally, by the raw Delta. The result is then clamped
				// to the scroll bar's Minimum..Maximum. For example, Y 10 with Delta 120 and
				// Maximum 50 becomes 50.
				if ( mea.Y <= BGlobals.GDIPlusClientSize.Height / 2 )
				{
					CLSGlobals.MatrAusgNp.Y += mea.Delta;
				}
				else
				{
					CLSGlobals.MatrAusgNp.X += mea.Delta;
				}

				if ( CLSGlobals.MatrAusgNp.Y < BGlobals.VSProps.Minimum )
				{
					CLSGlobals.MatrAusgNp.Y = BGlobals.VSProps.Minimum;
				}

				if ( CLSGlobals.MatrAusgNp.Y > BGlobals.VSProps.Maximum )
				{
					CLSGlobals.MatrAusgNp.Y = BGlobals.VSProps.Maximum;
				}

				// The scroll bar value is written, and new output requested, only when the clamped
				// position differs, so a turn at the edge causes no redraw.
				if ( CLSGlobals.MatrAusgNp.Y != BGlobals.VSProps.Value )
				{
					BGlobals.VSProps.Value = CLSGlobals.MatrAusgNp.Y;
					CLSGlobals.Ausgabezwang = true;
				}

				if ( CLSGlobals.MatrAusgNp.X < BGlobals.HSProps.Minimum )
				{
					CLSGlobals.MatrAusgNp.X = BGlobals.HSProps.Minimum;
				}

				if ( CLSGlobals.MatrAusgNp.X > BGlobals.HSProps.Maximum )
				{
					CLSGlobals.MatrAusgNp.X = BGlobals.HSProps.Maximum;
				}

				if ( CLSGlobals.MatrAusgNp.X != BGlobals.HSProps.Value )
				{
					BGlobals.HSProps.Value = CLSGlobals.MatrAusgNp.X;
					CLSGlobals.Ausgabezwang = true;
				}

				ThreadSynchroEnde();
			}
		}

		//--------------------------------

		protected override void PanelOnMouseDown( Object obj, MouseEventArgs mea )
		{
			// The base handler runs first. Then the left button goes to LMausTaste and the right
			// button to RMausTaste; other buttons only reach the base.
			base.PanelOnMouseDown( obj, mea );

			if ( mea.Button == MouseButtons.Left )
			{
				CLSProcs.LMausTaste( mea );
			}
			else if ( mea.Button == MouseButtons.Right )
			{
				CLSProcs.RMausTaste( mea );
			}
		}

		//--------------------------------

		protected override void PanelOnMouseMove( Object obj, MouseEventArgs mea )
		{
			// Mouse moves are always forwarded, even while an image is shown.
			CLSProcs.Mausbewegung( mea );
		}

		//--------------------------------

		protected override void PanelOnScroll( Object obj, ScrollEventArgs sea )
		{
			if ( BGlobals.Image_Anzeige )
			{
				base.PanelOnScroll( obj, sea );
			}
			else
			{
				ThreadSynchroStart();

				bool boolScroll = false;

				// The procedures compute the new origin directly into MatrAusgNp and report
				// through boolScroll whether it changed; new output is requested only then.
				if ( sea.ScrollOrientation == ScrollOrientation.VerticalScroll )
				{
					CLSProcs.VertRollbalken( sea, CLSGlobals.FensterGr,
						ref CLSGlobals.MatrAusgNp, out boolScroll );
				}
				else if ( sea.ScrollOrientation == ScrollOrientation.HorizontalScroll )
				{
					CLSProcs.HorzRollbalken( sea, CLSGlobals.FensterGr,
							ref CLSGlobals.MatrAusgNp, out boolScroll );
				}

				if ( boolScroll )
				{
					CLSGlobals.Ausgabezwang = true;
				}
               
				ThreadSynchroEnde();
			}
		}

		//--------------------------------

		protected override void OnKeyDown( KeyEventArgs kea )
		{
			if ( BGlobals.Image_Anzeige )
			{
				base.OnKeyDown( kea );
			}
			else
			{
				ThreadSynchroStart();

				Point p;
				int j;

				// p starts as the screen position of the mouse cursor and is always written back
				// at the end. j is the step of one cell, ZPGr, or 1 pixel when ZPGr is negative.
				p = Cursor.Position;

				if ( CLSGlobals.ZPGr < 0 )
				{
					j = 1;
				}
				else
				{
					j = CLSGlobals.ZPGr;
				}

				switch ( kea.KeyCode )
				{
					case Keys.Pause:
						BGlobals.Pause = true;
						break;

					// Home and End jump to the Minimum or Maximum of each visible scroll bar.
					case Keys.Home:
						if ( BGlobals.HSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.X = BGlobals.HSProps.Minimum;
						}

						if ( BGlobals.VSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.Y = BGlobals.VSProps.Minimum;
						}

						break;

					case Keys.End:
						if ( BGlobals.HSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.X = BGlobals.HSProps.Maximum;
						}

						if ( BGlobals.VSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.Y = BGlobals.VSProps.Maximum;
						}

						break;

					// Page keys move by the vertical scroll bar's LargeChange, clamped to its
					// range.
					case Keys.PageDown:
						if ( BGlobals.VSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.Y = Math.Min( BGlobals.VSProps.Maximum,
								CLSGlobals.MatrAusgNp.Y + BGlobals.VSProps.LargeChange );
						}

						break;

					case Keys.PageUp:
						if ( BGlobals.VSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.Y = Math.Max( BGlobals.VSProps.Minimum,
								CLSGlobals.MatrAusgNp.Y - BGlobals.VSProps.LargeChange );
						}

						break;

					// Arrow keys and the matching number-pad keys scroll by one when the scroll
					// bar on that axis is visible. Otherwise they move the mouse cursor by one
					// cell: with ZPGr 6 and no horizontal bar, Right moves it 6 pixels.
					case Keys.Right:
					case Keys.NumPad6:
						if ( BGlobals.HSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.X = Math.Min( BGlobals.HSProps.Maximum,
								CLSGlobals.MatrAusgNp.X + 1 );
						}
						else
						{
							p.X += j;
						}

						break;

					case Keys.Left:
					case Keys.NumPad4:
						if ( BGlobals.HSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.X = Math.Max( BGlobals.HSProps.Minimum,
								CLSGlobals.MatrAusgNp.X - 1 );
						}
						else
						{
							p.X -= j;
						}

						break;

					case Keys.Down:
					case Keys.NumPad2:
						if ( BGlobals.VSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.Y = Math.Min( BGlobals.VSProps.Maximum,
								CLSGlobals.MatrAusgNp.Y + 1 );
						}
						else
						{
							p.Y += j;
						}

						break;

					case Keys.Up:
					case Keys.NumPad8:
						if ( BGlobals.VSProps.Visible )
						{
							CLSGlobals.MatrAusgNp.Y = Math.Max( BGlobals.VSProps.Minimum,
								CLSGlobals.MatrAusgNp.Y - 1 );
						}
						else
						{
							p.Y -= j;
						}

						break;

					// Space clears the pause, clicks the first item of the first main menu, then
					// sets Pause_Aussetzen.
					case Keys.Space:
						BGlobals.Pause = false;
						BGlobals.BasisHauptMenue.MenuItems[ 0 ].MenuItems[ 0 ].PerformClick();
						BGlobals.Pause_Aussetzen = true;

						break;

					// Enter acts as a left click at the mouse cursor. The screen point is turned
					// into client coordinates and the status bar height is subtracted: client Y
					// 130 with a 22-pixel bar gives 108.
					case Keys.Enter:
						Point DialogPoint = PointToClient( p );
						DialogPoint.Y = DialogPoint.Y - CLSGlobals.CLifeS_StBar.Height;
						MouseEventArgs mea = new MouseEventArgs( MouseButtons.Left,
							1, DialogPoint.X, DialogPoint.Y, 0 );

						CLSProcs.LMausTaste( mea );

						break;

					// Keys 1 to 9 set the cell size to the digit through the key code difference,
					// and 0 selects Z_dDef. The fixed size is then applied, new output is
					// requested, and Zellen_d_Array_Index adjusts the value.
					case Keys.D0:
					case Keys.D1:
					case Keys.D2:
					case Keys.D3:
					case Keys.D4:
					case Keys.D5:
					case Keys.D6:
					case Keys.D7:
					case Keys.D8:
					case Keys.D9:
						CLSGlobals.Zellen_d = (int) kea.KeyCode - (int) Keys.D0;
						if ( kea.KeyCode == Keys.D0 )
						{
							CLSGlobals.Zellen_d = CLSGlobals.Z_dDef;
						}

						CLSGlobals.ZPGrvar = false;
						CLSGlobals.Ausgabezwang = true;
						CLSProcs.Zellen_d_Array_Index( ref CLSGlobals.Zellen_d, 0 );

						break;

					// These keys, and any key not listed, change nothing; they fall through to the
					// clamping below.
					case Keys.CapsLock:
					case Keys.KanaMode:
					case Keys.RButton | Keys.MButton | Keys.ShiftKey:
					case Keys.JunjaMode:
					case Keys.FinalMode:
					case Keys.HanjaMode:
					case Keys.RButton | Keys.Back | Keys.ShiftKey:
					case Keys.Escape:
					case Keys.IMEConvert:
					case Keys.IMENonconvert:
					case Keys.IMEAccept:
					case Keys.IMEModeChange:
					case Keys.Select:
					case Keys.Print:
					case Keys.Execute:
					case Keys.Snapshot:
					case Keys.Insert:
					case Keys.Delete:
					case Keys.Help:
					case Keys.NumPad3:
					case Keys.NumPad5:
					case Keys.NumPad7:
						break;
				}

				// The same clamping and scroll bar synchronization as in OnMouseWheel; it also
				// catches Home and End on hidden bars.
				if ( CLSGlobals.MatrAusgNp.Y < BGlobals.VSProps.Minimum )
				{
					CLSGlobals.MatrAusgNp.Y = BGlobals.VSProps.Minimum;
				}

				if ( CLSGlobals.MatrAusgNp.Y > BGlobals.VSProps.Maximum )
				{
					CLSGlobals.MatrAusgNp.Y = BGlobals.VSProps.Maximum;
				}

				if ( CLSGlobals.MatrAusgNp.Y != BGlobals.VSProps.Value )
				{
					BGlobals.VSProps.Value = CLSGlobals.MatrAusgNp.Y;
					CLSGlobals.Ausgabezwang = true;
				}

				if ( CLSGlobals.MatrAusgNp.X < BGlobals.HSProps.Minimum )
				{
					CLSGlobals.MatrAusgNp.X = BGlobals.HSProps.Minimum;
				}

				if ( CLSGlobals.MatrAusgNp.X > BGlobals.HSProps.Maximum )
				{
					CLSGlobals.MatrAusgNp.X = BGlobals.HSProps.Maximum;
				}

				if ( CLSGlobals.MatrAusgNp.X != BGlobals.HSProps.Value )
				{
					BGlobals.HSProps.Value = CLSGlobals.MatrAusgNp.X;
					CLSGlobals.Ausgabezwang = true;
				}
               
				Cursor.Position = p;

				ThreadSynchroEnde();
			}
		}

		//--------------------------------

		protected override void OnClosed( EventArgs ea )
		{
			// Cleanup runs after the base handler: the status bar, then the timer, then the sound
			// objects.
			base.OnClosed( ea );

			if ( CLSGlobals.CLifeS_StBar != null )
			{
				CLSGlobals.CLifeS_StBar.Dispose();
				CLSGlobals.CLifeS_StBar = null;
			}

            if ( CLifeSTimer != null )
			{
				CLifeSTimer.Stop(); 
				CLifeSTimer.Tick -= new EventHandler( CLifeSTimer_Proc );
				CLifeSTimer.Dispose();
				CLifeSTimer = null;
			}

			// Each loaded sound buffer is stopped by its 1-based number and disposed, then the
			// media players are stopped and disposed. The do-while checks index 0 even when
			// Klangdateien is 0, so Sounds needs at least one element.
			if ( CLSGlobals.DSound != null )
			{
				int i;
				i = 0;
				do
				{
					if ( CLSGlobals.DSound.Sounds[ i ] != null )
					{
						CLSGlobals.DSound.Stop_Sound( i + 1 );
						CLSGlobals.DSound.Sounds[ i ].Dispose();
						CLSGlobals.DSound.Sounds[ i ] = null;
					}
					i++;
				}
					while ( i < CLSGlobals.DSound.Klangdateien );

				for ( i = 0; i < CLSGlobals.DSound.Klangdateien; i++ )
				{
					if ( CLSGlobals.DSound.MMSoundPlayer[ i ] != null )
					{
						CLSGlobals.DSound.MMSoundPlayer[ i ].Stop();
						CLSGlobals.DSound.MMSoundPlayer[ i ].Dispose();
					}
				}
			}
		}

		//--------------------------------

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		//--------------------------------

		public override void MenuCompleteHandler( Object obj, System.EventArgs ea )
		{
			// Restores the simulation's status-bar text after a menu closes, replacing the item
			// hints shown while selecting.
			CLSProcs.StatusBarText_Init();
		}

		//--------------------------------

		public override void ProgrammMenueOnClick( Object obj, EventArgs ea )
		{
			try
			{
				// Unlike the other re-posted handlers, this one waits with EndInvoke until the UI
				// thread has finished the click.
				if ( this.InvokeRequired )
				{
					ProgrammMenueOnClickDelegate d = 
						new ProgrammMenueOnClickDelegate( this.ProgrammMenueOnClick );
					IAsyncResult result = BeginInvoke( d, new object[] { obj, ea } );
					SynchroStatus = true;	// wartet auf den UI-Thread: dessen ThreadSynchroStart nicht auf diesen Thread warten lassen
					EndInvoke( result );
					SynchroStatus = false;
					return;
				}

				// In test builds every click first forces the restricted settings back: layout,
				// decimal cell size and the color dialog off, mixing 0, palette index above 8
				// reset to 0, sound theme 1 and sound graphics off.
				if ( BGlobals.TESTVERSION )
				{
					CLSGlobals.Dezimaler_Z_d   = CLSGlobals.Gestalten = false;
					CLSGlobals.WindowsFarbendialog = false;
					CLSGlobals.Farbmischung        = 0;

					if ( CLSGlobals.PalettenListenIndex > 8 ) 
					{
						CLSGlobals.PalettenListenIndex = 0;
					}

					CLSGlobals.ClKlangthema = 1;
					CLSGlobals.Klanggrafik  = false;
				}

				ALMEZO_THEATER theaterForm = this.MdiParent as ALMEZO_THEATER;
				MenuItem MenueItm = (MenuItem) obj;
				int Pos, MenueAnz; 			

				Pos = 0;

				MenueAnz = BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength( 1 );

				// Indices below the base menu's item count go to the base handler, which clears
				// the placing modes if it leaves the program paused. The cases below are positions
				// in the combined menu, so they are reached only when the base count is at most 2,
				// matching the offset in ProgrammMenueOnSelect.
				Pos = MenueItm.Index;

				if ( Pos < MenueAnz )
				{
					base.ProgrammMenueOnClick( obj, ea );

					if ( BGlobals.Pause )
					{
						CLSGlobals.GenNull = CLSGlobals.HzGenNull = CLSGlobals.AktGen = CLSGlobals.Ende = false;
						BGlobals.FormPanel.Cursor = Cursors.Arrow;   
					}
                }
				else
				{
					switch ( Pos )
					{
						// A cell size with a fraction above 0.001, such as 2.5, pauses and shows a
						// message instead. Otherwise an active placing mode is switched off with
						// the arrow cursor, or AktGen is switched on, unpaused, with the cross
						// cursor.
						case 2:// PRT_LoeschenMnr
							if ( CLSGlobals.Zellen_d - (int)( CLSGlobals.Zellen_d ) > 1.0E-03f )
							{
								BGlobals.Pause = true;

								MessageBox.Show( CLIFES_TEXTE.MessageBoxTexte[ BGlobals.User_Language - 1, (int) CLIFES_TEXTE.MSG_TXT_CLKennung.PSpFGrZelld ], 
												 CLIFES_TEXTE.ProjektTexte[ BGlobals.User_Language - 1, (int) CLIFES_TEXTE.PRT_CLKennung.Titel_MNr ],
												 MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 
												 MessageBoxDefaultButton.Button1 );
							}
							else
							{
								if ( CLSGlobals.AktGen || CLSGlobals.GenNull )
								{
									CLSGlobals.GenNull = CLSGlobals.HzGenNull = false;
									CLSGlobals.AktGen = CLSGlobals.Ende = false;
									BGlobals.FormPanel.Cursor = Cursors.Arrow;
								}
								else 
								{
									CLSGlobals.GenNull = false;
									CLSGlobals.HzGenNull = BGlobals.Pause = false;
									CLSGlobals.AktGen = true;

									BGlobals.FormPanel.Cursor = Cursors.Cross;
								}
							}
							break;

						// Works only when DSound reports output as available; otherwise a question
						// sound plays. DS_Art switches between 0 and the current sound theme, and
						// switching off also sets ClKlangausgabe.
						case 3:// PRT_SoundStandardMnr
							if ( CLSGlobals.DSound.DS_Ausg )
							{
								ThreadSynchroStart();
								if ( CLSGlobals.DS_Art == 0 )
								{
									CLSGlobals.DS_Art = CLSGlobals.ClKlangthema;
								}
								else
								{
									CLSGlobals.DS_Art = 0;
							        CLSGlobals.ColorLIFESound.CLifeS.ClKlangausgabe = true;
								}


								CLSGlobals.Ausgabezwang = true;
								ThreadSynchroEnde();
							}
							else
							{
								System.Media.SystemSounds.Question.Play(); 
							}

							break;

						// Toggles the generation-zero editing mode. It is switched off only while
						// GenNull is set and the program is not paused. Switching on resets
						// Gestalten_Neu, re-enables variable cell size, requests output and
						// re-inits the graphics of a presentation dialog owned by this form.
						case 4:
							if ( CLSGlobals.GenNull && !BGlobals.Pause )
							{
								CLSGlobals.GenNull = CLSGlobals.HzGenNull = false;
								CLSGlobals.Ende = CLSGlobals.AktGen = false;
								BGlobals.FormPanel.Cursor = Cursors.Arrow;
							}
							else
							{
								CLSGlobals.AktGen = BGlobals.Pause = false;
								CLSGlobals.GenNull = CLSGlobals.HzGenNull = true;
								CLifeS.Gestalten_Neu = (int) ErgebnisKennung.Default;

								BGlobals.FormPanel.Cursor = Cursors.Cross;

								CLSGlobals.ZPGrvar = true;
								CLSGlobals.Ausgabezwang = true;

								if ( ( theaterForm != null ) && 
									 ( theaterForm.TheaterGlobals.CLS_Darstellung_Dialog != null ) &&
									 ( theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Owner == this ) )
								{
									theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Grafik_Init( true, false );
								}
							}

							break;

						// A dialog registered with the theater parent is activated whoever owns
						// it. Otherwise the local dialog is created once, owned by this form,
						// registered with the theater if there is one and shown non-modal; later
						// clicks only activate it.
						case 6: // PRT_AblaufDialogMnr
							if ( ( theaterForm != null ) && ( theaterForm.TheaterGlobals.CLS_Ablauf_Dialog != null ) )
							{
								theaterForm.TheaterGlobals.CLS_Ablauf_Dialog.Activate();
							}
							else
							{
								if ( Ablauf_Dialog == null )
								{
									Ablauf_Dialog = new ABLAUF_DIALOG( CLSGlobals, BGlobals );
									Ablauf_Dialog.Owner = this;
									if ( theaterForm != null )
									{
										theaterForm.TheaterGlobals.CLS_Ablauf_Dialog = Ablauf_Dialog;
									}
									Ablauf_Dialog.Show();
								}
								else
								{
									Ablauf_Dialog.Activate();
								}
							}
							break;

						case 7: // PRT_DarstellungDialogMnr
							if ( ( theaterForm != null ) && ( theaterForm.TheaterGlobals.CLS_Darstellung_Dialog != null ) )
							{
								theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Activate();
							}
							else
							{
								if ( Darstellung_Dialog == null )
								{
									Darstellung_Dialog = new DARSTELLUNG_DIALOG( CLSGlobals, BGlobals );
									Darstellung_Dialog.Owner = this;
									if ( theaterForm != null )
									{
										theaterForm.TheaterGlobals.CLS_Darstellung_Dialog = Darstellung_Dialog;
									}
									Darstellung_Dialog.Show();
								}
								else
								{
									Darstellung_Dialog.Activate();
								}
							}
							break;

						// Closing the form leads to the cleanup in OnClosed.
						case 9: // PRT_ProgEnde
							this.Close();
							break;
					}
				}
			}
			catch ( Exception ae )
			{
				Ausnahmeprotokollierung( ae, true );
			}
		}

		//--------------------------------

		protected override void ProgrammMenueOnSelect( Object obj, EventArgs ea )
		{
			MenuItem MenueItm = (MenuItem) obj;

			// The first two items show the base hints. Item i from 2 on shows hint row i - 2 of
			// the simulation text table.
			if ( MenueItm.Index < 2 )
			{
				base.ProgrammMenueOnSelect( obj, ea );
			}
			else
			{
				BGlobals.StBar.Panels[ 0 ].Text = CLIFES_MENUE_TEXTE.CLifeSMenueTexte[ BGlobals.User_Language - 1, 
				                                                                       MenueItm.Index - 2, 1 ];
			}
		}

		//--------------------------------

		protected override void KontextMenueOnClick( Object obj, EventArgs ea )
		{
			// Mirrors ProgrammMenueOnClick without thread marshalling. Its positions are 4 higher
			// (6, 7, 8, 10, 11) because the base context menu comes first, and it has no close
			// entry.
			try
			{
				if ( BGlobals.TESTVERSION )
				{
					CLSGlobals.Dezimaler_Z_d   = CLSGlobals.Gestalten = false;
					CLSGlobals.WindowsFarbendialog = false;
					CLSGlobals.Farbmischung        = 0;

					if ( CLSGlobals.PalettenListenIndex > 8 ) 
					{
						CLSGlobals.PalettenListenIndex = 0;
					}

					CLSGlobals.ClKlangthema = 1;
					CLSGlobals.Klanggrafik  = false;
				}

				ALMEZO_THEATER theaterForm = this.MdiParent as ALMEZO_THEATER;
				MenuItem MenueItm = (MenuItem) obj;
				int Pos, MenueAnz; 			

				Pos = 0;

				MenueAnz = BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength( 1 );

				Pos = MenueItm.Index;

				if ( Pos < MenueAnz )
				{
					base.KontextMenueOnClick( obj, ea );
				}
				else
				{
					switch ( Pos )
					{
						case 6: // PRT_LoeschenMnr
							if ( CLSGlobals.Zellen_d - (int)( CLSGlobals.Zellen_d ) > 1.0E-03f )
							{
								BGlobals.Pause = true;

								MessageBox.Show( CLIFES_TEXTE.MessageBoxTexte[ BGlobals.User_Language - 1, (int) CLIFES_TEXTE.MSG_TXT_CLKennung.PSpFGrZelld ], 
												 CLIFES_TEXTE.ProjektTexte[ BGlobals.User_Language - 1, (int) CLIFES_TEXTE.PRT_CLKennung.Titel_MNr ],
												 MessageBoxButtons.OK, MessageBoxIcon.Asterisk, 
												 MessageBoxDefaultButton.Button1 );
							}
							else
							{
								if ( CLSGlobals.AktGen || CLSGlobals.GenNull )
								{
									CLSGlobals.GenNull = CLSGlobals.HzGenNull = false;
									CLSGlobals.AktGen = CLSGlobals.Ende = false;
									BGlobals.FormPanel.Cursor = Cursors.Arrow;
								}
								else 
								{
									CLSGlobals.GenNull = false;
									CLSGlobals.HzGenNull = BGlobals.Pause = false;
									CLSGlobals.AktGen = true;
									BGlobals.FormPanel.Cursor = Cursors.Cross;
								}
							}
							break;

						case 7: // PRT_SoundStandardMnr
							if ( CLSGlobals.DSound.DS_Ausg )
							{
								ThreadSynchroStart();
								if ( CLSGlobals.DS_Art == 0 )
								{
									CLSGlobals.DS_Art = CLSGlobals.ClKlangthema;
								}
								else
								{
									CLSGlobals.DS_Art = 0;
							        CLSGlobals.ColorLIFESound.CLifeS.ClKlangausgabe = true;
								}

								CLSGlobals.Ausgabezwang = true;
								ThreadSynchroEnde();
							}
							else
							{
								System.Media.SystemSounds.Question.Play(); 
							}

							break;

						// Unlike the main-menu version, this switches the mode off whenever
						// GenNull is set, even while paused.
						case 8:
							if ( CLSGlobals.GenNull )
							{
								CLSGlobals.GenNull = CLSGlobals.HzGenNull = false;
								CLSGlobals.Ende = CLSGlobals.AktGen = false;
								BGlobals.FormPanel.Cursor = Cursors.Arrow;
							}
							else
							{
								CLSGlobals.AktGen = BGlobals.Pause = false;
								CLSGlobals.GenNull = CLSGlobals.HzGenNull = true;
								CLifeS.Gestalten_Neu = (int) ErgebnisKennung.Default;

								BGlobals.FormPanel.Cursor = Cursors.Cross;

								CLSGlobals.ZPGrvar = true;
								CLSGlobals.Ausgabezwang = true;

								if ( ( theaterForm != null ) && 
									 ( theaterForm.TheaterGlobals.CLS_Darstellung_Dialog != null ) &&
									 ( theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Owner == this ) )
								{
									theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Grafik_Init( true, false );
								}
							}

							break;

						case 10: // PRT_AblaufDialogMnr
							if ( theaterForm != null && theaterForm.TheaterGlobals.CLS_Ablauf_Dialog != null )
							{
								theaterForm.TheaterGlobals.CLS_Ablauf_Dialog.Activate();
							}
							else
							{
								if ( Ablauf_Dialog == null )
								{
									Ablauf_Dialog = new ABLAUF_DIALOG( CLSGlobals, BGlobals );
									Ablauf_Dialog.Owner = this;
									if ( theaterForm != null )
									{
										theaterForm.TheaterGlobals.CLS_Ablauf_Dialog = Ablauf_Dialog;
									}
									Ablauf_Dialog.Show();
								}
								else
								{
									Ablauf_Dialog.Activate();
								}
							}
							break;

						case 11: // PRT_DarstellungDialogMnr
							if ( ( theaterForm != null ) && ( theaterForm.TheaterGlobals.CLS_Darstellung_Dialog != null ) )
							{
								theaterForm.TheaterGlobals.CLS_Darstellung_Dialog.Activate();
							}
							else
							{
								if ( Darstellung_Dialog == null )
								{
									Darstellung_Dialog = new DARSTELLUNG_DIALOG( CLSGlobals, BGlobals );
									Darstellung_Dialog.Owner = this;
									if ( theaterForm != null )
									{
										theaterForm.TheaterGlobals.CLS_Darstellung_Dialog = Darstellung_Dialog;
									}
									Darstellung_Dialog.Show();
								}
								else
								{
									Darstellung_Dialog.Activate();
								}
							}
							break;
					}
				}
			}
			catch ( Exception ae )
			{
				Ausnahmeprotokollierung( ae, true );
			}
		}

		//--------------------------------

		protected override void KontextMenueOnSelect( Object obj, EventArgs ea )
		{
			MenuItem MenueItm = (MenuItem) obj;

			// The first six items belong to the base context menu. Item i from 6 on shows hint row
			// i - 6.
			if ( MenueItm.Index < 6 )
			{
				base.KontextMenueOnSelect( obj, ea );
			}
			else
			{
				BGlobals.StBar.Panels[ 0 ].Text = CLIFES_MENUE_TEXTE.CLifeSMenueTexte[ BGlobals.User_Language - 1, 
				                                                                       MenueItm.Index - 6, 1 ];
			}
		}

		//--------------------------------

		public override void HilfeMenueOnClick( Object obj, EventArgs ea )
		{
			MenuItem MenueItm = (MenuItem) obj;
			int Pos = 0;	

			Pos = MenueItm.Index;

			// Items 2 and 3 open the help file for Help_Language 1 to 7: item 2 its table of
			// contents, item 3 one fixed page. Other language values open nothing. Item 4 does
			// nothing, and item 5 shows the about box.
			switch ( Pos )
			{
				case 2:
					switch ( BGlobals.Help_Language )
					{
						case 1:
							Help.ShowHelp( this, "CLifeS_5_1_Deutsch.chm", HelpNavigator.TableOfContents );
							break;
						case 2:
							Help.ShowHelp( this, "CLifeS_5_1_English.chm", HelpNavigator.TableOfContents );
							break;
						case 3:
							Help.ShowHelp( this, "CLifeS_5_1_Spanish.chm", HelpNavigator.TableOfContents );
							break;
						case 4:
							Help.ShowHelp( this, "CLifeS_5_1_Portuguese.chm", HelpNavigator.TableOfContents );
							break;
						case 5:
							Help.ShowHelp( this, "CLifeS_5_1_Italian.chm", HelpNavigator.TableOfContents );
							break;
						case 6:
							Help.ShowHelp( this, "CLifeS_5_1_French.chm", HelpNavigator.TableOfContents );
							break;
						case 7:
							Help.ShowHelp( this, "CLifeS_5_1_other.chm", HelpNavigator.TableOfContents );
							break;
					}
					break;

				case 3:
					switch ( BGlobals.Help_Language )
					{
						case 1:
							Help.ShowHelp( this, "CLifeS_5_1_Deutsch.chm", "html/clif7011.htm" );
							break;
						case 2:
							Help.ShowHelp( this, "CLifeS_5_1_English.chm", "html/clif7011.htm" );
							break;
						case 3:
							Help.ShowHelp( this, "CLifeS_5_1_Spanish.chm", "html/clif7011.htm" );
							break;
						case 4:
							Help.ShowHelp( this, "CLifeS_5_1_Portuguese.chm", "html/clif7011.htm" );
							break;
						case 5:
							Help.ShowHelp( this, "CLifeS_5_1_Italian.chm", "html/clif7011.htm" );
							break;
						case 6:
							Help.ShowHelp( this, "CLifeS_5_1_French.chm", "html/clif7011.htm" );
							break;
						case 7:
							Help.ShowHelp( this, "CLifeS_5_1_other.chm", "html/clif7011.htm" );
							break;
					}
					break;
				
				case 5:
					ABOUTBOX AboutBoxForm = new ABOUTBOX();
					AboutBoxForm.Text = AboutBoxForm.labelProductName.Text = this.Text;
					System.ComponentModel.ComponentResourceManager res = new System.ComponentModel.ComponentResourceManager( typeof( COLORLIFESOUND ) );
					AboutBoxForm.logoPictureBox.Image = res.GetObject( "Fuzzy-Text-Logo" ) as System.Drawing.Image;

					// The link label fills the description box and takes its text from the
					// localized table. Each link covers the first occurrence of its substring, so
					// the localized text must contain every substring added.
					LinkLabel WebLinkLabel = new LinkLabel();

					WebLinkLabel.Parent = AboutBoxForm.textBoxDescription;
					WebLinkLabel.Dock = DockStyle.Fill;
					WebLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler( WebLinkLabel_LinkClicked );
					WebLinkLabel.Text = CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 
					                                              (int) CLIFES_TEXTE.PRT_CLKennung.MLabel01 ];

					WebLinkLabel.TextAlign = ContentAlignment.MiddleCenter;

					string TextPart = "www.vendor-site.example";
					
					WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
					                        TextPart.Length,  @"http://www.vendor-site.example" );

					// The description box is emptied so only the label's text shows over it.
					AboutBoxForm.textBoxDescription.Text = "";

					// Languages 1 to 6 add two more links each; language 7 keeps only the first
					// link.
					switch ( BGlobals.User_Language )
					{
						case 1:
							TextPart = "Download-Shop"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
													TextPart.Length,  @"http://www.vendor-site.example/Download-Shop.htm" );
							TextPart = "Entwickler"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/Entwicklung.htm" );
							break;
						case 2:
							TextPart = "Download-Shop"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/English/Download-Shop-English.htm" );
							TextPart = "developers"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/English/Development.htm" );
							break;
						case 3:
							TextPart = "Descargar-tienda"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/Spanish/Download-Shop-Spanish.htm" );
							TextPart = "diseñadores"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/Spanish/Development.htm" );
							break;
						case 4:
							TextPart = "Baixar-loja"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/Portuguese/Download-Shop-Portuguese.htm" );
							TextPart = "fomentador"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/Portuguese/Development.htm" );
							break;
						case 5:
							TextPart = "Scarica-negozio"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/Italian/Download-Shop-Italian.htm" );
							TextPart = "sviluppatore"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/Italian/Development.htm" );
							break;
						case 6:
							TextPart = "Téléchargez le magasin"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/French/Download-Shop-French.htm" );
							TextPart = "développeurs"; 
							WebLinkLabel.Links.Add( WebLinkLabel.Text.IndexOf( TextPart ), 
							                        TextPart.Length,  @"http://www.vendor-site.example/French/Development.htm" );
							break;
					}
						
					// The one font is shared by both controls and disposed when the using block
					// ends, after the modal dialog has closed and been disposed.
					using ( Font TempFont = new Font( @"Arial", 12.0f, FontStyle.Bold, GraphicsUnit.Pixel ) )
					{
						WebLinkLabel.Font = TempFont;
						AboutBoxForm.textBoxDescription.Font = TempFont;

						AboutBoxForm.Owner = this;
						AboutBoxForm.ShowDialog();
						AboutBoxForm.Dispose();
					}
					break;

				case 4:
					break;
			}
		}

		//----------------------

		private void WebLinkLabel_LinkClicked( object sender, LinkLabelLinkClickedEventArgs ea )
		{
			// Passes the link's stored address string to Process.Start, which opens it with the
			// system's default handler.
			System.Diagnostics.Process.Start( ea.Link.LinkData as string );
		}
	}
}
