using System;
using System.Threading;
using System.Security.Cryptography;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


#region CLS-Compliant

[assembly: System.CLSCompliant(true)]

#endregion

namespace zenraTra
{
    #region Hauptprogramm

    /// <summary>
    /// Klasse mit Main-Methode
    /// </summary>
    [System.CLSCompliant(true)]
    public class BPRJMAINCLASS
    {
        #region -> Methoden

        /// <summary>
        /// Programmstart, Try-Catch-Rahmen
        /// </summary>
        [STAThread]
        private static void Main()
        {
            try
            {
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

                BPrj = new BASISPROJEKT();
                Application.Run(BPrj);
            }
            catch (Exception ex)
            {
                if (BPrj != null)
                    BPrj.Ausnahmeprotokollierung(ex, true);
                else
                    MessageBox.Show(ex.ToString());
            }
        }


        /// <summary>
        /// Globale Ausnahmebehandlung auf .Net-Ebene
        /// </summary>
        /// <param name="uexcea">.Net-Ausnahmeargument</param>
        /// <remarks>Nicht durch Visual Studio verwendbar, also Ausnahmen in VS explizit zulassen !</remarks>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs uexcea)
        {
            Exception g_ex = uexcea.ExceptionObject as Exception;
            BPrj.Ausnahmeprotokollierung(g_ex, true);
        }


        /// <summary>
        /// Globale Ausnahmebehandlung für Presentationslayer
        /// </summary>
        /// <param name="thexcea">Thread-Ausnahmeargument</param>
        /// <remarks>Nicht durch Visual Studio verwendbar, also Ausnahmen in VS explizit zulassen !</remarks>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs thexcea)
        {
            Exception g_ex = thexcea.Exception;
            BPrj.Ausnahmeprotokollierung(g_ex, true);
        }

        #endregion

        #region -> Variablen

        /// <summary>
        /// Basisprojekt-Haupt-Globaldaten
        /// </summary>
        static BASISPROJEKT BPrj;

        #endregion
    }

    #endregion

    #region Globale Daten

    /// <summary>
    /// Klasse für alle globalen Daten und Methoden
    /// </summary>
    [CLSCompliant(true)]
    public class BASIS_GLOBALS : BASIS_TEXTE
    {
        #region -> Methoden

        /// <summary>
        /// Globale Datenverwaltung
        /// </summary>
        /// <param name="BasisProjekt">Referenz auf Basisprojektformular</param>
        /// <remarks>Im Konstruktor die Referenz auf gegebenes BasisProjekt kopieren, lokale Daten üblich</remarks>
        public BASIS_GLOBALS(BASISPROJEKT BasisProjekt)
            : base()
        {
            BPrj = BasisProjekt;
            rand = new Random();
            EreignisAbfrageMax = 50;
            User_Language = Help_Language = 1;                      // !!! deutsche Texte sind im Standard !!! 
            StBarAnzeige = true;
        }

        #endregion

        #region -> Typdefinitionen

        /// <summary>
        /// Benutzerdefinitionen von Strukturen als CLS-konform gesichert !
        /// </summary>
        /// <remarks>Nur lokale Variablen und öffentliche Methoden verwendbar !</remarks>
        public struct Point3D {
            public int X, Y, Z;
            /// <remarks>Optionale Parameter sind CLS-konform möglich</remarks>
            public Point3D(int x, int y = 0, int z = 0) { X = x; Y = y; Z = z; }
            public static bool operator == (Point3D A, Point3D B) { if (A.X == B.X && A.Y == B.Y && A.Z == B.Z) return true; else return false; }
            public static bool operator != (Point3D A, Point3D B) { if (A == B) return false; else return true; }
            public override bool Equals(object A) { if (!(A is Point3D)) return false; return (this == (Point3D)A); }
            public override int GetHashCode() { return base.GetHashCode(); }
        }

        public struct PointF {
            public float X, Y;
            public PointF(float x, float y = 0) { X = x; Y = y; }
        }

        public struct PointF3D {
            public float X, Y, Z;
            public PointF3D(float x, float y = 0, float z = 0) {X = x;Y = y;Z = z;}
        }

        #endregion

        #region Basisdaten

        /// <summary>
        /// Kontrollmethode erfolgreich ?
        /// </summary>
        public bool Kontrollmethode_Ok;

        /// <summary>
        /// Referenz auf Basisprojektformular
        /// </summary>
        public BASISPROJEKT BPrj;

        /// <summary>
        /// Testversion ?
        /// </summary>
        public bool TESTVERSION = true;

        #endregion

        #region Ausnahmenzählung / Ausnahmeprotokoll

        /// <summary>
        /// Catchzähler im Ablauf, Ausnahmen im Programmlauf ermitteln
        /// </summary>
        /// <remarks>Wird in Ausnahmebehandlung hochgezählt</remarks>
        public int catch_Ausnahmen;

        /// <summary>
        /// StreamWriter für Ausnahmeprotokoll
        /// </summary>
        /// <remarks>Muss aus anderen Klassen zugänglich sein</remarks>
        public StreamWriter SWriter;

        #endregion

        #region 2D-Symbolgröße

        /// <summary>
        /// 2D-Symbolgröße ?
        /// </summary>
        public bool SymbolSize;

        #endregion

        #region Grafik/Image/Bildschirmausgabemethode

        /// <summary>
        /// Referenz auf Basisprojekt-Zeichenfläche (GDIPlus)
        /// </summary>
        public Graphics GDIPlus;
        /// <summary>
        /// Größe der Zeichenfläche des Clients
        /// </summary>
        public Size GDIPlusClientSize;
        /// <remarks>Für Image</remarks>
        public Bitmap BasisBitmap;
        /// <summary>
        /// Grafik von Bitmap, <see cref="BasisBitmap"/>
        /// </summary>
        /// <remarks>Für Image</remarks>
        public Graphics BitmapGrafik;
        /// <summary>
        /// Auflösung von 50% bis 400%
        /// </summary>
        /// <remarks>Interpolationsmodus</remarks>
        public int GrafikQualitaet;
        /// <remarks>Interpolationsmodus</remarks>
        public int PixelOffset;
        /// <summary>
        /// Image-Ausgabe aktiviert ?
        /// </summary>
        public bool Image_Anzeige;
        /// <summary>
        /// GDI+-Grafik-Ausgabe aktiviert ?
        /// </summary>
        public bool Grafik_Anzeige;
        /// <summary>
        /// Zufallszahlengenerator (systemgenerierte Werte)
        /// </summary>
        public Random rand;
        /// <summary>
        /// Ereignisabfragemaximum einstellen <see cref="BASISPROJEKT.TimerFung"/>
        /// </summary>
        /// <remarks>Nicht auf 0 setzen, da es sonst CPU-Abfall durch Abbruch der Ereignisabfrage geben kann !<br />Maximaler Aufruf ist 50, aus Sicherheitsgründen vorerst nicht überschreiten.</remarks>
        /// <value>1 - 50</value>
        public int EreignisAbfrageMax;
        /// <summary>
        /// Filterung der Methodenaufrufe <see cref="BASISPROJEKT.Graphics_Anzeige_Control"/>
        /// </summary>
        /// <remarks>Nicht auf 0 setzen, da es sonst eine Division durch 0 wird</remarks>
        public int AufrufFilterAnz;
        /// <remarks>0 = Englisch, 1 = Deutsch, 2 = Spanisch, 3 = Portugisisch, 4 = Italienisch, 5 = Französisch</remarks>
        public int Help_Language;
        /// <remarks>0 = Englisch, 1 = Deutsch, 2 = Spanisch, 3 = Portugisisch, 4 = Italienisch, 5 = Französisch</remarks>
        public int User_Language;

        #endregion

        #region Pause / Ausetzen / Thread.Sleep

        /// <remarks>Soll Thread Pause machen ?
        /// True = Pause
        /// False = normal
        /// Wird in globaler Property Pause verwendet<br />
        /// </remarks>
        public bool Pause_Aussetzen;

        private bool Pause_Privat;

        /// <summary>
        /// Status: Thread pausiert ? + Methodenaufruf
        /// </summary>
        /// <value>Thread pausiert ? True = Pause. Wird bei Setzen einer Variablen gleichen Namens aufgerufen.<br />Bei Pause kann sehr viel CPU-Kapazität für den Ablauf des Programms gewonnen werden !</value>
        /// <see cref="BASISPROJEKT.Pause_Methode"/>
        public bool Pause
        {
            get { return Pause_Privat; }
            set { Pause_Privat = value; BPrj.Pause_Methode(value); }
        }
        #endregion

        #region MenüVariable

        /// <summary>
        /// Referenz auf Basisprojekt-Hauptmenü
        /// </summary>
        /// <see cref="BASISPROJEKT.MenueInit"/>
        public MainMenu BasisHauptMenue;

        /// <summary>
        /// Referenz auf Basisprojekt-Kontextmenü
        /// </summary>
        public ContextMenu BasisKontextMenue;

        /// <summary>
        /// Anzeige des Hauptmenüs, kein Sichtbarkeitsbezug zum Kontextmenü (immer sichtbar) !
        /// </summary>
        /// <remarks>Keine Eigenschaft, <see cref="BASISPROJEKT.InitWindow"/> bzw. <see cref="BASISPROJEKT.TimerFung"/> für Parameterübergabe.</remarks>
        public bool BasisHauptMenueAnzeige = true;

        #endregion

        #region Statusleiste

        /// <summary>
        /// Referenz auf Basisprojekt-Statusleiste
        /// </summary>
        public StatusBar StBar;

        private bool StBarAnzeige_Privat;

        /// <summary>
        /// Statusleiste anzeigen ?
        /// </summary>
        /// <remarks>Ändert Status des Statusleistenmenü-Schalters.</remarks>
        public bool StBarAnzeige
        {
            get { return StBarAnzeige_Privat; }
            set { StBarAnzeige_Privat = value; if (BasisHauptMenue != null) BasisHauptMenue.MenuItems[1].MenuItems[5].Checked = value; }
        }

        #endregion

        #region Panel und Scrollbars

        /// <summary>
        /// Referenz auf Panel-Kopie
        /// </summary>
        /// <see cref="BASISPROJEKT.PanelInit"/>
        /// <remarks>Für eigene Controls 2D-Design <see cref="BASISPROJEKT.Graphics_Anzeige_Control"/></remarks> 
        public Panel FormPanel;

        public VScrollProperties VSProps;
        public HScrollProperties HSProps;

        #endregion

        #region Variable für Seitendialog

        /// <remarks>Für Navigation Seitenzahlübergabe an Formular (Prinzip Seitenpanel)</remarks>
        public int DialogSeite;

        #endregion

        #region Statusdaten des Programms

        /// <remarks>Momentane Dateiposition (StreamPosition)</remarks>
        public long FileStreamPos;

        /// <remarks>Programmnummer im Originalbasisprogramm auf 0</remarks>
        public int ProgrammNr;

        #endregion
    }
    #endregion

    #region Freie Textgestaltung für verschiedene Benutzersprachen

    /// <summary>
    /// Klasse für alle Textausgaben
    /// </summary>
    /// <remarks>Die Sprache  muss mit der Auswahl des Menüs correct geschaltet und gemäß 'User_Language' eingestellt werden !</remarks>

    [CLSCompliant(true)]
    public class BASIS_TEXTE : BASIS_MENUE_TEXTE
    {
        #region -> Variablen

        public static string[,] BasisTexte = new string[6, 4];


        public static string[,] MessageBoxTexte = new string[6, 8];

        #endregion

        #region -> Methoden

        /// <summary>
        /// Definition der freien Textteile
        /// </summary>
        public BASIS_TEXTE()
        {
            #region Texte
            // Deutsch

            BasisTexte[0, 0] = "Basisprogramm";
            BasisTexte[0, 1] = ".Net-Basisprojekt 3.0" + Environment.NewLine + "Workspace als Basis für weitere Projekte" + Environment.NewLine + Environment.NewLine + "(c) 2014 Example Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Bitte besuchen Sie unsere Seite für Entwickler";
            BasisTexte[0, 2] = "Basisprogramm bereit...";
            BasisTexte[0, 3] = "Erläuterungen zur Menü-Auswahl";

            // Englisch

            BasisTexte[1, 0] = "Basis-Program";
            BasisTexte[1, 1] = ".Net Basisprojekt 3.0" + Environment.NewLine + "Workspace as basis of further projects" + Environment.NewLine + Environment.NewLine + "(c) 2014 Example Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Please visit our side for developers";
            BasisTexte[1, 2] = "Basis program ready...";
            BasisTexte[1, 3] = "Explanations to the menu-selection";

            // Spanisch

            BasisTexte[2, 0] = "Programa de la base ";
            BasisTexte[2, 1] = ".Net Basisprojekt 3.0" + Environment.NewLine + "Workspace como la base de proyectos extensos" + Environment.NewLine + Environment.NewLine + "(c) 2014 Example Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Por favor visite nuestro lado para diseñadores";
            BasisTexte[2, 2] = "Programa de la base dispuesto...";
            BasisTexte[2, 3] = "Explicaciones al menú-selección";

            // Portugisisch

            BasisTexte[3, 0] = "Programa de base";
            BasisTexte[3, 1] = ".Net Basisprojekt 3.0" + Environment.NewLine + "Workspace como base de projetos adicionais" + Environment.NewLine + Environment.NewLine + "(c) 2014 Example Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Por favor visita nosso lado para fomentador";
            BasisTexte[3, 2] = "Programa de base disposto...";
            BasisTexte[3, 3] = "Explicações para a cardápio-seleção";

            // Italienisch

            BasisTexte[4, 0] = "Programma di base";
            BasisTexte[4, 1] = ".Net Basisprojekt 3.0" + Environment.NewLine + "Workspace come base di favorisca progetti" + Environment.NewLine + Environment.NewLine + "(c) 2014 Example Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "Per favore visiti il nostro lato per sviluppatore";
            BasisTexte[4, 2] = "Programma di base disposto...";
            BasisTexte[4, 3] = "Spiegazioni alla menu-selezione";

            // Französisch

            BasisTexte[5, 0] = "Programme de base";
            BasisTexte[5, 1] = ".Net Basisprojekt 3.0" + Environment.NewLine + "Workspace comme base de projets supplémentaires" + Environment.NewLine + Environment.NewLine + "(c) 2014 Example Soft, Dipl.-Ing. M. Muster" + Environment.NewLine + Environment.NewLine + "S'il vous plaît visite notre côté pour développeurs";
            BasisTexte[5, 2] = "Programme de base prêt...";
            BasisTexte[5, 3] = "Explications au choix de menu";
            #endregion

            #region Messageboxausgaben

            // Deutsch
            MessageBoxTexte[0, 0] = "Die Hintergrundbitmap konnte nicht erzeugt werden !\nWahrscheinlicher Grund: Speichermangel.\nBitte schließen Sie einige Anwendungen.";
            MessageBoxTexte[0, 1] = "Fehler beim Öffnen oder Erzeugen der Datei\nfür die Initialisierungsdaten des Programms.\nEs werden die Ersatzdaten verwendet.";
            MessageBoxTexte[0, 2] = "Fehler beim Lesen der Initialisierungsdaten.\nEs werden die Ersatzdaten verwendet.";
            MessageBoxTexte[0, 3] = "Fehler beim Schreiben der Initialisierungsdaten.";
            MessageBoxTexte[0, 4] = "Falscher oder fehlender Aktivierungsschlüssel !";
            MessageBoxTexte[0, 5] = " Ausnahmen wurden zusätzlich im Ablauf des Programms gezählt !\n\nBitte beachten Sie auch die Datei mit dem Ausnahmeprotokoll im Programmverzeichnis.";
            MessageBoxTexte[0, 6] = "mit der vorhandenen Grafikkarte\nist keine Synchronisation möglich !";
            MessageBoxTexte[0, 7] = "";

            // Englisch
            MessageBoxTexte[1, 0] = "The background-bitmap could not be generated !\nLikely reason: memory-lack.\nPlease close some applications.";
            MessageBoxTexte[1, 1] = "Error when opening or generating the file\nfor the initialization-data of the program.\nIt will be used the substitute-data.";
            MessageBoxTexte[1, 2] = "Error with the reading of the initialization-data.\nIt will be used the substitute-data.";
            MessageBoxTexte[1, 3] = "Error with the writing of the initialization-data.";
            MessageBoxTexte[1, 4] = "Wrong or lacking activation-key !";
            MessageBoxTexte[1, 5] = " exceptions were counted additionally in the course of the program !\n\nPlease heed also the file with the exception-protocol in the program directory.";
            MessageBoxTexte[1, 6] = "with the existing graphic-card,\nno synchronization is possible !";
            MessageBoxTexte[1, 7] = "";

            // Spanisch
            MessageBoxTexte[2, 0] = "El fondo-bitmap no podría generarse !\nLa razón Probable: memoria-falte.\nAgrade algunas aplicaciones cerca.";
            MessageBoxTexte[2, 1] = "El error cuando abriendo o generando del archivo\npara los inicialización-datos del programa.\nSe usará los suplente-datos.";
            MessageBoxTexte[2, 2] = "El error con la lectura de los inicialización-datos. Se usará los suplente-datos.";
            MessageBoxTexte[2, 3] = "El error con la escritura de los inicialización-datos.";
            MessageBoxTexte[2, 4] = "¡ Malo o carente activación-llaves !";
            MessageBoxTexte[2, 5] = " contaban Excepciones adicionalmente en el curso del programa !\n\nPor favor también considere el archivo con el excepción-protocolo en el directorio del programa.";
            MessageBoxTexte[2, 6] = "¡con el gráfico-tarjeta existente,\nninguna sincronización es posible!";
            MessageBoxTexte[2, 7] = "";

            // Portugisisch
            MessageBoxTexte[3, 0] = "O fundo-bitmap não pôde ser gerado !\nRazão Provável: memória-falta.\nPor favor íntimo algumas aplicações.";
            MessageBoxTexte[3, 1] = "Erro quando abrindo ou gerando do arquivo\npara os inicialização-dados do programa.\nSerá usado os substituir-dados.";
            MessageBoxTexte[3, 2] = "Erro com a leitura dos inicialização-dados.\nSerá usado os substituir-dados.";
            MessageBoxTexte[3, 3] = "Erro com a escritura dos inicialização-dados.";
            MessageBoxTexte[3, 4] = "Ativação-chave errado o necessitado !";
            MessageBoxTexte[3, 5] = " contadas exceções adicionalmente no curso do programa !\n\nPor favor também atenda a o arquivo com o exceção-protocolo no diretório de programa.";
            MessageBoxTexte[3, 6] = "com o gráfico-cartão existente,\nnenhum sincronização é possível !";
            MessageBoxTexte[3, 7] = "";

            // Italienisch
            MessageBoxTexte[4, 0] = "Lo sfondo-bitmap non poteva essere generato !\nRagione Probabile: memoria-mancanza.\nAccomodi vicino delle applicaziones.";
            MessageBoxTexte[4, 1] = "Errore quando aprendo o generando dell'archivio\nper gli inizializzazione-dati del programma.\nSi userà i sostituto-dati.";
            MessageBoxTexte[4, 2] = "Errore con la lettura degli inizializzazione-dati.\nSi userà i sostituto-dati.";
            MessageBoxTexte[4, 3] = "Errore con la scrittura degli inizializzazione-dati.";
            MessageBoxTexte[4, 4] = "Sbagliato o mancando attivazione-chiave !";
            MessageBoxTexte[4, 5] = " eccezioni furono contate inoltre nel corso del programma !\n\nPer favore osservi anche il file col verbale di eccezione nell'elenco di programma.";
            MessageBoxTexte[4, 6] = "con la grafico-scheda esistente,\nnessuna sincronizzazione è possibile !";
            MessageBoxTexte[4, 7] = "";

            // Französisch
            MessageBoxTexte[5, 0] = "Les origine-bitmap ne pourraient pas être produits !\nRaison Possible: mémoire manque.\nS'il vous plaît proche quelques applications.";
            MessageBoxTexte[5, 1] = "L'erreur quand ouvrir ou produire le fichier pour\nl'initialisation données du programme.\nIl sera utilisé le remplaçant données.";
            MessageBoxTexte[5, 2] = "Erreur avec la lecture de l'initialisation fichier.\nIl sera utilisé le remplaçant données.";
            MessageBoxTexte[5, 3] = "Erreur avec l'écriture de l'initialisation données.";
            MessageBoxTexte[5, 4] = "Lésez ou manquer d'activation clé !";
            MessageBoxTexte[5, 5] = " exceptions ont été comptées au cours du programme en outre !\n\nS'il vous plaît faites attention à aussi le fichier avec l'exception protocole dans le répertoire du programme.";
            MessageBoxTexte[5, 6] = "avec la carte graphique existante,\naucune synchronisation n'est possible !";
            MessageBoxTexte[5, 7] = "";

            #endregion
        }

        #endregion
    }

    #endregion
}
