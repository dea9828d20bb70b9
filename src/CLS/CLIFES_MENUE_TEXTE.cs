/*
 * Holds the menu texts of six languages in one shared three-dimensional string table. The
 * constructor writes the entries, and callers read the public static field directly as
 * CLifeSMenueTexte[language, entry, part]; there is no lookup method. The first index picks the
 * language (0 German, 1 English, 2 Spanish, 3 Portuguese, 4 Italian, 5 French). The second picks
 * the menu entry, and the third picks the label (0) or its help description (1). Until one
 * instance has been constructed, the static table holds only nulls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



/// <summary>Required to comply with the CLSCompliant test </summary>
[assembly:CLSCompliant(true)]
namespace CLS
{
   /// <summary>Menu texts for Color LIFE Sound®
   /// (Multi language pure C# i18n edition)</summary>
   [CLSCompliant(true)]
   public class CLIFES_MENUE_TEXTE
   {
 #region METHODS

   /**
    * Constructor: fills the menu texts of all languages.
    */
   public CLIFES_MENUE_TEXTE()
     {
     // [ 0 Bedeutet 0 == German  - Deutsch      ]
     CLifeSMenueTexte[0,0,0] = "&Zelleneingabe"; // Zelle eingeben !
     // Part 1 is the description that goes with the label in part 0 of the same entry. Every
     // language block uses the same entry indices as this German block, so [lang,4,0] is always
     // the label of the dialog entry for the course of the generations.
     CLifeSMenueTexte[0,0,1] = "ermöglicht die Eingabe von Zellen in die Generation";
     // In each label the ampersand comes before the letter that Windows Forms underlines as the
     // access key, here K.
     CLifeSMenueTexte[0,1,0] = "&Klangausgabe"; // Klang erzeugen !
     CLifeSMenueTexte[0,1,1] = "startet die Klangausgabe für die Generation";
     CLifeSMenueTexte[0,2,0] = "&Generation 0 eingeben !"; // Spielfeld löschen !
     CLifeSMenueTexte[0,2,1] = "löscht alle auf dem Spielfeld vorhandenen Zellen";
     // Entries 3 and 6 are separators and set only part 0. In every language [lang,3,1] and
     // [lang,6,1] stay null, so code that reads descriptions must handle null.
     CLifeSMenueTexte[0,3,0] = "-";        // Trenn-Linie
     CLifeSMenueTexte[0,4,0] = "&Ablauf...";     // Studium
     CLifeSMenueTexte[0,4,1] = "öffnet das Dialogfenster zum Ablauf der Generationen";
     CLifeSMenueTexte[0,5,0] = "&Darstellung...";// Darstellung
     CLifeSMenueTexte[0,5,1] = "öffnet das Dialogfenster zur Darstellung der Generationen";
     CLifeSMenueTexte[0,6,0] = "-";
     // Entry 7 is the last of the eight entries. The second dimension is 8, so indices 0 to 7 are
     // valid and 8 would throw IndexOutOfRangeException.
     CLifeSMenueTexte[0,7,0] = "&Beenden !";   // Ausstieg
     CLifeSMenueTexte[0,7,1] = "beendet Color LIFE Sound";
     // *************************************************************
     // [ 1 Bedeutet 1 == English ]
     CLifeSMenueTexte[1,0,0] = "Cell &input"; // Zelle eingeben !
     // The English block uses language index 1 with the same entry layout; for example, [1,7,0]
     // returns "&End !" and [1,7,1] its description.
     CLifeSMenueTexte[1,0,1] = "makes possible the input of cells in the generation";
     CLifeSMenueTexte[1,1,0] = "&Sound output"; // Klang erzeugen !
     CLifeSMenueTexte[1,1,1] = "starts the sound output for the generation";
     CLifeSMenueTexte[1,2,0] = "&Generation 0 input !"; // Spielfeld löschen !
     CLifeSMenueTexte[1,2,1] = "deletes all present cells on the game field";
     CLifeSMenueTexte[1,3,0] = "-";        // Trenn-Linie
     CLifeSMenueTexte[1,4,0] = "&Course...";     // Studium
     CLifeSMenueTexte[1,4,1] = "opens the dialog-window to the course of the generations";
     CLifeSMenueTexte[1,5,0] = "&Representation...";// Darstellung
     CLifeSMenueTexte[1,5,1] = "opens the dialog-window to the representation of the generations";
     CLifeSMenueTexte[1,6,0] = "-";
     CLifeSMenueTexte[1,7,0] = "&End !";      // Ausstieg
     CLifeSMenueTexte[1,7,1] = "terminates Color LIFE Sound";
     // *************************************************************
     // [ 2 Bedeutet 2 == Español - Spanish ]
     CLifeSMenueTexte[2,0,0] = "Célula-&entrada"; // Zelle eingeben !
     // The Spanish block has language index 2; the access-key letters differ from the German ones,
     // for example e for the cell input label.
     CLifeSMenueTexte[2,0,1] = "las hechuras posible la entrada de células en la generación";
     CLifeSMenueTexte[2,1,0] = "&Sonido-rendimiento"; // Klang erzeugen !
     CLifeSMenueTexte[2,1,1] = "las salidas el sonido-rendimiento para la generación";
     CLifeSMenueTexte[2,2,0] = "&Generación 0 entrada !"; // Spielfeld löschen !
     CLifeSMenueTexte[2,2,1] = "anula todas las células del presente en el campo juego";
     CLifeSMenueTexte[2,3,0] = "-";        // Trenn-Linie
     CLifeSMenueTexte[2,4,0] = "&Curso...";      // Studium
     CLifeSMenueTexte[2,4,1] = "abre el diálogo-ventana al curso de las generaciones";
     CLifeSMenueTexte[2,5,0] = "&Representación...";// Darstellung
     CLifeSMenueTexte[2,5,1] = "abre el diálogo-ventana a la representación de las generaciones";
     CLifeSMenueTexte[2,6,0] = "-";
     CLifeSMenueTexte[2,7,0] = "&Extremo !";    // Ausstieg
     CLifeSMenueTexte[2,7,1] = "termina el Color LIFE Sound";
     // *************************************************************
     // [ 3 Bedeutet 3 == Portugues - Portuguese ]
     CLifeSMenueTexte[3,0,0] = "Cela-&introduzir"; // Zelle eingeben !
     // The Portuguese block has language index 3. Its course label uses the same access letter C
     // as the Spanish one, because each language block is used on its own.
     CLifeSMenueTexte[3,0,1] = "torna possível a introduzir de celas na geração";
     CLifeSMenueTexte[3,1,0] = "&Som-produção"; // Klang erzeugen !
     CLifeSMenueTexte[3,1,1] = "começos a som-produção da geração";
     CLifeSMenueTexte[3,2,0] = "&Geração 0 introduzir !"; // Spielfeld löschen !
     CLifeSMenueTexte[3,2,1] = "apaga todas as celas de presente no campo de jogo";
     CLifeSMenueTexte[3,3,0] = "-";        // Trenn-Linie
     CLifeSMenueTexte[3,4,0] = "&Curso...";       // Studium
     CLifeSMenueTexte[3,4,1] = "abre o dialogar-janela ao curso das gerações";
     CLifeSMenueTexte[3,5,0] = "&Representação...";// Darstellung
     CLifeSMenueTexte[3,5,1] = "abre o dialogar-janela à representação das gerações";
     CLifeSMenueTexte[3,6,0] = "-";
     CLifeSMenueTexte[3,7,0] = "&Fim !";   // Ausstieg
     CLifeSMenueTexte[3,7,1] = "termina de Color LIFE Sound";
     // *************************************************************
     // [ 4 Bedeutet 4 == Italiano - Italian ]
     CLifeSMenueTexte[4,0,0] = "Cella-&entrata"; // Zelle eingeben !
     // The Italian block has language index 4 and keeps the same eight-entry order, separators
     // included.
     CLifeSMenueTexte[4,0,1] = "fa possibile l'immissione dati di celle nella generazione";
     CLifeSMenueTexte[4,1,0] = "&Suono-produzione"; // Klang erzeugen !
     CLifeSMenueTexte[4,1,1] = "inizi la produzione di suono per la generazione";
     CLifeSMenueTexte[4,2,0] = "&Generazione 0 entrata !"; // Spielfeld löschen !
     CLifeSMenueTexte[4,2,1] = "cancella tutte le celle di presente sul campo gioco";
     CLifeSMenueTexte[4,3,0] = "-";        // Trenn-Linie
     CLifeSMenueTexte[4,4,0] = "&Corso...";        // Studium
     CLifeSMenueTexte[4,4,1] = "apre la dialogo-finestra al corso delle generazioni";
     CLifeSMenueTexte[4,5,0] = "&Rappresentazione...";// Darstellung
     CLifeSMenueTexte[4,5,1] = "apre la dialogo-finestra alla rappresentazione delle generazioni";
     CLifeSMenueTexte[4,6,0] = "-";
     CLifeSMenueTexte[4,7,0] = "&Fine !";    // Ausstieg
     CLifeSMenueTexte[4,7,1] = "termina Color LIFE Sound";
     // *************************************************************
     // *************************************************************
     // [ 5 Bedeutet 5 == Francaise - French ]
     CLifeSMenueTexte[5,0,0] = "Donnée de &cellule"; // Zelle eingeben !
     // The French block has language index 5, the highest valid one, since the first dimension is
     // 6. Its first two labels put the ampersand mid-text, so c and s become the access keys.
     CLifeSMenueTexte[5,0,1] = "fait possible l'entrée de cellules dans la génération";
     CLifeSMenueTexte[5,1,0] = "Dépense de &son"; // Klang erzeugen !
     CLifeSMenueTexte[5,1,1] = "démarre la dépense de son pour la génération";
     CLifeSMenueTexte[5,2,0] = "&Génération 0 entrée!"; // Spielfeld löschen !
     CLifeSMenueTexte[5,2,1] = "efface toutes les cellules du présent sur le champ de jeu";
     CLifeSMenueTexte[5,3,0] = "-";        // Trenn-Linie
     CLifeSMenueTexte[5,4,0] = "&Déroulement...";      // Studium
     CLifeSMenueTexte[5,4,1] = "ouvre la dialogue fenêtre au cours des générations";
     CLifeSMenueTexte[5,5,0] = "&Représentation...";// Darstellung
     CLifeSMenueTexte[5,5,1] = "ouvre la dialogue fenêtre à la représentation des générations";
     CLifeSMenueTexte[5,6,0] = "-";
     CLifeSMenueTexte[5,7,0] = "&Fin !";    // Ausstieg
     // This is the last assignment. With 14 slots set per language (8 labels, 6 descriptions), the
     // constructor fills 84 of the 96 slots and leaves the 12 separator descriptions null.
     CLifeSMenueTexte[5,7,1] = "termine le Color LIFE Sound";
   }
   #endregion METHODS

   #region STATIC PROPERTIES
   /// <summary>
   /// The field is static, so all instances share one table, and each new CLIFES_MENUE_TEXTE writes
   /// the same values into it again. Its size is 6 languages by 8 entries by 2 parts. It is public
   /// and not readonly, so any code can replace the array or overwrite single texts after
   /// construction.
   /// </summary>
   public static string[,,] CLifeSMenueTexte = new string[6,8,2];
   #endregion STATIC PROPERTIES
 }
}
