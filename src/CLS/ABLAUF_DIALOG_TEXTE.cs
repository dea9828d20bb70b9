/*
 * Holds the dialog's interface texts for six languages, as arrays indexed by language, then
 * control row, then column (text, tooltip, help). The language order is German, English, Spanish,
 * Portuguese, Italian, French. The constructor fills every table once: tab captions come from a
 * local table, the shared base texts and one help caption come from a DARSTELLUNG_DIALOG_TEXTE
 * instance, and each page table is filled per language by Fuellen, which lays a flat list of
 * strings out three per row. Most enums above name the row and column indices that callers use to
 * read the tables.
 */
namespace CLS
{
    using System;

    /// <summary>Zeilen in ABLAUF_DIALOG_TEXTE.Dialogtexte</summary>
    public enum AD_Dialog_Texte { dialoghochruf, tabprogramm, tabgenanzeige, tabgestalten, tabgrafikklang, tabsounds, ke_hilfe }

    /// <summary>Zeilen in ABLAUF_DIALOG_TEXTE.Seite_1_Texte</summary>
    public enum Programm_page_controls { pause, aufrufeGroupBox, infoButton }

    /// <summary>Zeilen in ABLAUF_DIALOG_TEXTE.Seite_2_Texte</summary>
    public enum Generationen_tabpage_controls { rechenregelGroupBox = 0, schrittweiteGroupBox, mindestzeitGroupBox, RR_SpeichernButton, RR_LadenButton }

    /// <summary>Spalten der Texttabellen: Text, Tooltip, Hilfetext</summary>
    public enum Texte { text = 0, tooltip = 1, hilfe = 2 }

    /// <summary>Index in CLIFES_TEXTE.ProjektTexte</summary>
    public enum Projekt_Texte { titel = 0 }

    /// <summary>Werte von CLIFES_GLOBALS.Aktion</summary>
    public static class Editieren
    {
        /// <summary>
        /// The single named action value in this class, equal to 4.
        /// </summary>
        public const int Anhalten = 4;
    }

    /// <summary>
    /// CLS ABLAUF DIALOG TEXTE ALLE SPRACHEN ([Sprache, Kontrolle, Text / Tooltip / Hilfetext])
    /// </summary>
    [CLSCompliant(true)]
    public class ABLAUF_DIALOG_TEXTE
    {
        /// <summary>
        /// Languages by entries: six languages with seven entries each. Entries 0 to 5 are the
        /// captions from Reiter, and entry 6 (AD_Dialog_Texte.ke_hilfe) is the help caption taken
        /// from the display dialog texts.
        /// </summary>
        public string[,] Dialogtexte = new string[6, 7];
        /// <summary>
        /// Not allocated here; the constructor points it at the array of a DARSTELLUNG_DIALOG_TEXTE
        /// instance.
        /// </summary>
        public string[,,] Basistexte;
        /// <summary>
        /// Three control rows for the program page, matching Programm_page_controls; the last
        /// dimension is the Texte column (text, tooltip, help) in every page table.
        /// </summary>
        public string[,,] Seite_1_Texte = new string[6, 3, 3];
        /// <summary>
        /// Five control rows for the generations page, matching Generationen_tabpage_controls.
        /// </summary>
        public string[,,] Seite_2_Texte = new string[6, 5, 3];
        /// <summary>
        /// Fourteen rows for the formation page, in the order of the Fuellen arguments below; no
        /// enum names them here.
        /// </summary>
        public string[,,] GestaltenDlg_Texte = new string[6, 14, 3];
        /// <summary>
        /// Eighteen rows for the sound page: controls, two radio groups with their headings, and
        /// room size.
        /// </summary>
        public string[,,] KlangDlg_Texte = new string[6, 18, 3];
        /// <summary>
        /// Ten rows for the sounds page; row 1 holds only empty strings.
        /// </summary>
        public string[,,] SoundsDlg_Texte = new string[6, 10, 3];

        /// <summary>
        /// Fills every table for all six languages. Each Fuellen call must supply exactly rows
        /// times three strings, in text, tooltip, help order. A shorter list leaves the trailing
        /// cells null, and a longer one throws IndexOutOfRangeException.
        /// </summary>
        public ABLAUF_DIALOG_TEXTE()
        {
            // OK, Abbrechen, Hilfe und der Text "kein erweiterter Hilfetext" wie im Darstellung-Dialog
            DARSTELLUNG_DIALOG_TEXTE DT = new DARSTELLUNG_DIALOG_TEXTE();
            // Arrays are reference types, so this shares the same array object with DT rather than
            // copying its contents.
            Basistexte = DT.Basistexte;

            #region Dialogtexte
            // Rows are languages in the order every table uses. Columns follow AD_Dialog_Texte
            // from dialoghochruf to tabsounds; column 0 holds the dialog's own title, and the rest
            // hold the five tab captions.
            string[,] Reiter = { { "Ablauf", "Programm", "Generationen", "Gestalten", "Klang", "Sounds" },
                                 { "Course", "Program", "Generations", "Formation", "Sound", "Sounds" },
                                 { "Curso", "Programa", "Generaciones", "Formación", "Sonido", "Sonidos" },
                                 { "Curso", "Programa", "Gerações", "Formação", "Som", "Sons" },
                                 { "Corso", "Programma", "Generazioni", "Formazione", "Suono", "Suoni" },
                                 { "Déroulement", "Programme", "Générations", "Création", "Son", "Sons" } };
            // Both loop bounds are 6: the outer one counts languages, the inner one the caption
            // columns.
            for (int s = 0; s < 6; s++)
            {
                for (int i = 0; i < 6; i++)
                {
                    // Copies the captions one by one into the wider seven-entry array.
                    Dialogtexte[s, i] = Reiter[s, i];
                }
                // Column 5 of the display dialog's Dialogtexte fills column 6 here, so both
                // dialogs show the same help caption.
                Dialogtexte[s, (int)AD_Dialog_Texte.ke_hilfe] = DT.Dialogtexte[s, 5];
            }
            #endregion

            #region Seite_1_Texte
            // Program page, German. Rows are pause/start, the calls-per-second display and the
            // about button. Only the first row has help text, which describes single-step
            // calculation with the space key. The ampersand marks the Windows Forms access-key
            // letter.
            Fuellen(Seite_1_Texte, 0,
                "&Pause / Start", "unterbricht oder startet den Ablauf der Generationen", "Die Berechnung der Generationen wird angehalten oder fortgesetzt.\nBei angehaltenem Ablauf berechnet die Leertaste genau eine Generation.",
                "Aufrufe / s", "zeigt die Anzahl der berechneten Generationen innerhalb einer Sekunde", "",
                "&über...", "zeigt Informationen über Color LIFE Sound", "");
            // English program page. The row order must match the German call, because callers
            // address rows through Programm_page_controls and not by language.
            Fuellen(Seite_1_Texte, 1,
                "&Pause / Start", "interrupts or starts the course of the generations", "The calculation of the generations is stopped or continued.\nWhile the course is stopped, the space key calculates exactly one generation.",
                "Calls / s", "shows the number of generations calculated within a second", "",
                "&about...", "displays informations about Color LIFE Sound", "");
            // Spanish program page; each label keeps an ampersand before its first letter, as in
            // the other languages.
            Fuellen(Seite_1_Texte, 2,
                "&Pausa / Salida", "interrupciones o salidas el curso de las generaciones", "El cálculo de las generaciones se detiene o continúa.\nCon el curso detenido, la tecla espaciadora calcula exactamente una generación.",
                "Llamamientos/s", "las vistas el número de las generaciones calculadas dentro de un segundo", "",
                "&sobre...", "las informaciones de los despliegues sobre Color LIFE Sound", "");
            // Portuguese program page with the same nine strings: three rows of text, tooltip and
            // help.
            Fuellen(Seite_1_Texte, 3,
                "&Pausa / Começo", "interrompe ou começa o curso das gerações", "O cálculo das gerações é parado ou continuado.\nCom o curso parado, a tecla de espaço calcula exatamente uma geração.",
                "Chamadas / s", "visões o número das gerações calculadas dentro de um segundo", "",
                "&sobre...", "informations de exibições sobre Color LIFE Sound", "");
            // Italian program page; the calls-per-second label has a tooltip but no help text, as
            // in every language.
            Fuellen(Seite_1_Texte, 4,
                "&Pausa / Start", "interruzioni o avvia il corso delle generazioni", "Il calcolo delle generazioni è fermato o continuato.\nCon il corso fermato, il tasto spazio calcola esattamente una generazione.",
                "Chiamate / s", "viste il numero delle generazioni calcolate all'interno di un secondo", "",
                "&circa...", "informations delle mostre sulla Color LIFE Sound", "");
            // French program page, the last language row (index 5) of Seite_1_Texte.
            Fuellen(Seite_1_Texte, 5,
                "&Pause / Départ", "interruptions ou débuts le cours des générations", "Le calcul des générations est arrêté ou continué.\nLe cours arrêté, la touche d'espacement calcule exactement une génération.",
                "Les appels / s", "les vues le nombre des générations calculées dans une seconde", "",
                "&au sujet de...", "informations des expositions au sujet Color LIFE Sound", "");
            #endregion

            #region Seite_2_Texte
            // Generations page, German. Rows are the rule entry, step width, minimum time, and
            // save and load of the rule list. The rule help describes the syntax: 'Leben' followed
            // by survival neighbour counts 0 to 8, 'Neue' followed by birth counts 1 to 8, with
            // commas between numbers and dashes for ranges.
            Fuellen(Seite_2_Texte, 0,
                "Rechenregel", "wählen Sie eine der 25 Rechenregeln aus der Liste oder\ngeben Sie eine neue Regel ein, z.B. 'Leben2,3 Neue3'. (-> ?-Hilfe)",
                    "Hinter 'Leben' stehen die Nachbarzahlen (0 bis 8), bei denen eine Zelle weiterlebt,\nhinter 'Neue' die Nachbarzahlen (1 bis 8), bei denen eine neue Zelle entsteht.\nMehrere Zahlen werden mit Komma getrennt, Bereiche mit Bindestrich angegeben, z.B. 'Leben1-5 Neue3'.\n\nEine ungültige Rechenregel wird mit einem Signalton abgewiesen.",
                "Schrittweite", "nur jede n-te Generation wird angezeigt. (-> ?-Hilfe)", "Die dazwischen liegenden Generationen werden nur berechnet und nicht ausgegeben.\nHierdurch wird der Ablauf beschleunigt.",
                "Mindestzeit", "minimale Zeit für eine Generation in Millisekunden. (-> ?-Hilfe)", "Eine neue Generation wird frühestens nach dieser Zeit berechnet.\nHierdurch kann der Ablauf verlangsamt werden.",
                "Speichern...", "speichert die Liste der Rechenregeln in eine Datei. (-> ?-Hilfe)", "Wählen Sie hierzu den Pfad und Namen der Datei aus.\nDer Dateityp ist standardmäßig '.RR' für Rechenregeln.",
                "Laden...", "lädt eine Liste von Rechenregeln aus einer Datei. (-> ?-Hilfe)", "Wählen Sie hierzu den Pfad und Namen der Datei aus.\nDer Dateityp ist standardmäßig '.RR' für Rechenregeln.\nUngültige Rechenregeln werden durch 'Leben Neue' ersetzt.");
            // English generations page. The keywords 'Leben' and 'Neue' are left unchanged in
            // every language, because they appear in the example rule texts the user enters.
            Fuellen(Seite_2_Texte, 1,
                "Arithmetic rule", "select one of the 25 arithmetic rules from the list or\nenter a new rule, e.g. 'Leben2,3 Neue3'. (-> ?-Help)",
                    "Behind 'Leben' stand the numbers of neighbours (0 to 8) with which a cell survives,\nbehind 'Neue' the numbers of neighbours (1 to 8) with which a new cell arises.\nSeveral numbers are separated by commas, ranges are given with a dash, e.g. 'Leben1-5 Neue3'.\n\nAn invalid arithmetic rule is refused with a signal tone.",
                "Step width", "only every n-th generation is displayed. (-> ?-Help)", "The generations in between are only calculated and not output.\nHereby the course is accelerated.",
                "Minimum time", "minimum time for one generation in milliseconds. (-> ?-Help)", "A new generation is calculated at the earliest after this time.\nHereby the course can be slowed down.",
                "Save...", "saves the list of the arithmetic rules to a file. (-> ?-Help)", "Select the path and name of the file.\nThe file type is '.RR' for arithmetic rules by default.",
                "Load...", "loads a list of arithmetic rules from a file. (-> ?-Help)", "Select the path and name of the file.\nThe file type is '.RR' for arithmetic rules by default.\nInvalid arithmetic rules are replaced by 'Leben Neue'.");
            // Spanish generations page. The save and load help names the default file type '.RR'
            // and the replacement of invalid rules by 'Leben Neue'.
            Fuellen(Seite_2_Texte, 2,
                "Aritmética-regla", "seleccione una de las 25 aritmética-reglas de la lista o\nentre una nueva regla, p.ej. 'Leben2,3 Neue3'. (-> ?-Ayuda)",
                    "Detrás de 'Leben' están los números de vecinos (0 a 8) con los que una célula sobrevive,\ndetrás de 'Neue' los números de vecinos (1 a 8) con los que nace una nueva célula.\nVarios números se separan con comas, los rangos se indican con guión, p.ej. 'Leben1-5 Neue3'.\n\nUna aritmética-regla inválida se rechaza con un tono de señal.",
                "Paso", "sólo se muestra cada n-ésima generación. (-> ?-Ayuda)", "Las generaciones intermedias sólo se calculan y no se muestran.\nPor la presente el curso se acelera.",
                "Tiempo mínimo", "tiempo mínimo para una generación en milisegundos. (-> ?-Ayuda)", "Una nueva generación se calcula como muy pronto después de este tiempo.\nPor la presente el curso puede hacerse más lento.",
                "Memorizar...", "memoriza la lista de las aritmética-reglas en un archivo. (-> ?-Ayuda)", "Seleccione el camino y el nombre del archivo.\nEl tipo de archivo es '.RR' para aritmética-reglas por defecto.",
                "Cargar...", "carga una lista de aritmética-reglas de un archivo. (-> ?-Ayuda)", "Seleccione el camino y el nombre del archivo.\nEl tipo de archivo es '.RR' para aritmética-reglas por defecto.\nLas aritmética-reglas inválidas se reemplazan por 'Leben Neue'.");
            // Portuguese generations page. Every tooltip ends with a pointer to the help column,
            // which holds the longer text.
            Fuellen(Seite_2_Texte, 3,
                "Aritmética-regra", "selecione uma das 25 aritmética-regras da lista ou\nintroduza uma regra nova, p.ex. 'Leben2,3 Neue3'. (-> ?-Ajuda)",
                    "Atrás de 'Leben' estão os números de vizinhos (0 a 8) com os quais uma cela sobrevive,\natrás de 'Neue' os números de vizinhos (1 a 8) com os quais nasce uma cela nova.\nVários números são separados por vírgulas, faixas são indicadas com hífen, p.ex. 'Leben1-5 Neue3'.\n\nUma aritmética-regra inválida é recusada com um tom de sinal.",
                "Passo", "só cada n-ésima geração é mostrada. (-> ?-Ajuda)", "As gerações intermediárias só são calculadas e não produzidas.\nPor meio disto o curso é acelerado.",
                "Tempo mínimo", "tempo mínimo para uma geração em milissegundos. (-> ?-Ajuda)", "Uma geração nova é calculada no mínimo depois deste tempo.\nPor meio disto o curso pode ser retardado.",
                "Armazenar...", "armazena a lista das aritmética-regras num arquivo. (-> ?-Ajuda)", "Selecione o caminho e o nome do arquivo.\nO tipo de arquivo é '.RR' para aritmética-regras por padrão.",
                "Carregar...", "carrega uma lista de aritmética-regras de um arquivo. (-> ?-Ajuda)", "Selecione o caminho e o nome do arquivo.\nO tipo de arquivo é '.RR' para aritmética-regras por padrão.\nAritmética-regras inválidas são substituídas por 'Leben Neue'.");
            // Italian generations page; fifteen strings fill the five rows given by
            // Generationen_tabpage_controls.
            Fuellen(Seite_2_Texte, 4,
                "Aritmetica-regola", "scelga una delle 25 aritmetica-regole dalla lista o\nimmetta una regola nuova, p.es. 'Leben2,3 Neue3'. (-> ?-Aiuto)",
                    "Dietro 'Leben' stanno i numeri di vicini (0 a 8) con cui una cella sopravvive,\ndietro 'Neue' i numeri di vicini (1 a 8) con cui nasce una cella nuova.\nPiù numeri si separano con virgole, gli intervalli si indicano con trattino, p.es. 'Leben1-5 Neue3'.\n\nUna aritmetica-regola nulla è rifiutata con un tono di segnale.",
                "Passo", "solo ogni n-esima generazione è mostrata. (-> ?-Aiuto)", "Le generazioni intermedie sono solo calcolate e non prodotte.\nCon ciò il corso è accelerato.",
                "Tempo minimo", "tempo minimo per una generazione in millisecondi. (-> ?-Aiuto)", "Una generazione nuova è calcolata al più presto dopo questo tempo.\nCon ciò il corso può essere rallentato.",
                "Memorizzare...", "memorizza la lista delle aritmetica-regole in un archivio. (-> ?-Aiuto)", "Scelga il percorso e il nome dell'archivio.\nIl tipo di archivio è '.RR' per aritmetica-regole per difetto.",
                "Caricare...", "carica una lista di aritmetica-regole da un archivio. (-> ?-Aiuto)", "Scelga il percorso e il nome dell'archivio.\nIl tipo di archivio è '.RR' per aritmetica-regole per difetto.\nLe aritmetica-regole nulle sono sostituite da 'Leben Neue'.");
            // French generations page, completing Seite_2_Texte for language index 5.
            Fuellen(Seite_2_Texte, 5,
                "Règle arithmétique", "choisissez une des 25 règles arithmétiques de la liste ou\nentrez une nouvelle règle, p.ex. 'Leben2,3 Neue3'. (-> ?-Aide)",
                    "Derrière 'Leben' se trouvent les nombres de voisins (0 à 8) avec lesquels une cellule survit,\nderrière 'Neue' les nombres de voisins (1 à 8) avec lesquels une nouvelle cellule naît.\nPlusieurs nombres sont séparés par des virgules, les domaines sont indiqués avec un trait d'union, p.ex. 'Leben1-5 Neue3'.\n\nUne règle arithmétique invalide est refusée avec un signal sonore.",
                "Pas", "seulement chaque n-ième génération est montrée. (-> ?-Aide)", "Les générations intermédiaires sont seulement calculées et pas dépensées.\nAinsi le cours est accéléré.",
                "Temps minimal", "temps minimal pour une génération en millisecondes. (-> ?-Aide)", "Une nouvelle génération est calculée au plus tôt après ce temps.\nAinsi le cours peut être ralenti.",
                "Sauvegarde...", "sauve la liste des règles arithmétiques dans un fichier. (-> ?-Aide)", "Choisissez le chemin et le nom du fichier.\nLe type de fichier est '.RR' pour règles arithmétiques par défaut.",
                "Ramène...", "ramène une liste de règles arithmétiques d'un fichier. (-> ?-Aide)", "Choisissez le chemin et le nom du fichier.\nLe type de fichier est '.RR' pour règles arithmétiques par défaut.\nLes règles arithmétiques invalides sont remplacées par 'Leben Neue'.");
            #endregion

            #region GestaltenDlg_Texte
            // Formation page, German, fourteen rows. They are: activate, from rule list, save,
            // load, the step-width heading, Leben (0 to 511), Neue (0 to 255), random, the
            // generation heading, change, end, inquiry before generation 0, and first and last
            // list rule (1 to 25). The two headings at rows 4 and 8 carry no tooltip or help.
            Fuellen(GestaltenDlg_Texte, 0,
                "aktivieren", "schaltet den Gestaltungsablauf ein oder aus. (-> ?-Hilfe)", "Im Gestaltungsablauf wird die Rechenregel nach einer einstellbaren Anzahl von Generationen selbständig gewechselt.\nNach dem Ende beginnt der Ablauf wieder mit dem Muster der Generation 0.",
                "aus RR-Liste", "die Rechenregeln werden der Rechenregelliste entnommen. (-> ?-Hilfe)", "Wenn markiert, wird die Rechenregel aus dem Bereich der Liste zwischen 'erste' und 'letzte' gewählt.\nSonst wird die Rechenregel über die Schrittweiten für Leben und Neue verändert.",
                "Speichern...", "speichert den Gestaltungsablauf in eine Datei. (-> ?-Hilfe)", "Gespeichert werden die Rechenregel und das Muster der Generation 0 mit den Einstellungen dieser Dialogseite.\nDer Dateityp ist standardmäßig '.Gen' für Gestaltungsdaten.",
                "Laden...", "lädt einen Gestaltungsablauf aus einer Datei. (-> ?-Hilfe)", "",
                "Schrittweiten", "", "",
                "Leben", "Schrittweite für die Lebensregel (0 bis 511). (-> ?-Hilfe)", "Bei jedem Wechsel werden die Schrittweiten zu den Bitwerten der Rechenregel addiert.\nHierdurch entsteht eine neue Rechenregel.",
                "Neue", "Schrittweite für die Regel der neuen Zellen (0 bis 255). (-> ?-Hilfe)", "",
                "zufällig in diesem Bereich", "wenn markiert, wird der Wechsel zufällig innerhalb der Schrittweiten gewählt. (-> ?-Hilfe)", "Aus der Rechenregelliste wird dann zufällig eine Regel zwischen der ersten und der letzten Nummer gewählt.",
                "Generation", "", "",
                "Wechsel", "Anzahl der Generationen bis zum Wechsel der Rechenregel. (-> ?-Hilfe)", "Nach jeweils dieser Anzahl von Generationen wird eine neue Rechenregel eingesetzt.\nMit 'Ende' wird die Generation angegeben, nach der der Gestaltungsablauf wieder mit der Generation 0 beginnt.",
                "Ende", "Generation, nach der wieder mit der Generation 0 begonnen wird. (-> ?-Hilfe)", "Ist 'Nachfrage vor Generation 0' markiert, wird vor dem Neubeginn eine Meldung angezeigt.",
                "Nachfrage vor Generation 0", "wenn markiert, wird vor dem Neubeginn mit der Generation 0 eine Meldung angezeigt.", "",
                "erste", "Nummer der ersten Rechenregel aus der Liste (1 bis 25). (-> ?-Hilfe)", "Bei jedem Wechsel wird die nächste Rechenregel der Liste zwischen der ersten und der letzten Nummer eingesetzt.",
                "letzte", "Nummer der letzten Rechenregel aus der Liste (1 bis 25). (-> ?-Hilfe)", "");
            // English formation page in the same row order. The save help names the default file
            // type '.Gen'.
            Fuellen(GestaltenDlg_Texte, 1,
                "activate", "switches the formation-course on or off. (-> ?-Help)", "In the formation-course the arithmetic rule is changed automatically after an adjustable number of generations.\nAfter the end the course begins again with the pattern of generation 0.",
                "from RR list", "the arithmetic rules are taken from the list of arithmetic rules. (-> ?-Help)", "If marked, the arithmetic rule is selected from the range of the list between 'first' and 'last'.\nOtherwise the arithmetic rule is changed with the step widths for Leben and Neue.",
                "Save...", "saves the formation-course to a file. (-> ?-Help)", "The arithmetic rule and the pattern of generation 0 are saved with the settings of this dialog side.\nThe file type is '.Gen' for formation data by default.",
                "Load...", "loads a formation-course from a file. (-> ?-Help)", "",
                "Step widths", "", "",
                "Leben", "step width for the rule of life (0 to 511). (-> ?-Help)", "At each change the step widths are added to the bit values of the arithmetic rule.\nHereby a new arithmetic rule arises.",
                "Neue", "step width for the rule of the new cells (0 to 255). (-> ?-Help)", "",
                "random in this range", "if marked, the change is selected at random within the step widths. (-> ?-Help)", "From the list of arithmetic rules a rule between the first and the last number is then selected at random.",
                "Generation", "", "",
                "Change", "number of generations up to the change of the arithmetic rule. (-> ?-Help)", "After each such number of generations a new arithmetic rule is used.\n'End' gives the generation after which the formation-course begins again with generation 0.",
                "End", "generation after which the course begins again with generation 0. (-> ?-Help)", "If 'Inquiry before generation 0' is marked, a message is shown before the new beginning.",
                "Inquiry before generation 0", "if marked, a message is shown before the new beginning with generation 0.", "",
                "first", "number of the first arithmetic rule from the list (1 to 25). (-> ?-Help)", "At each change the next arithmetic rule of the list between the first and the last number is used.",
                "last", "number of the last arithmetic rule from the list (1 to 25). (-> ?-Help)", "");
            // Spanish formation page; the ranges 0 to 511, 0 to 255 and 1 to 25 appear in the
            // tooltips, so they have to change together with the limits of the controls they
            // describe.
            Fuellen(GestaltenDlg_Texte, 2,
                "activar", "enciende o apaga el formación-curso. (-> ?-Ayuda)", "En el formación-curso la aritmética-regla se cambia automáticamente después de un número ajustable de generaciones.\nDespués del extremo el curso empieza de nuevo con el modelo de la generación 0.",
                "de la lista RR", "las aritmética-reglas se toman de la lista de aritmética-reglas. (-> ?-Ayuda)", "Si marcado, la aritmética-regla se selecciona del rango de la lista entre 'primera' y 'última'.\nSi no, la aritmética-regla se cambia con los pasos para Leben y Neue.",
                "Memorizar...", "memoriza el formación-curso en un archivo. (-> ?-Ayuda)", "Se memorizan la aritmética-regla y el modelo de la generación 0 con los ajustes de este diálogo-lado.\nEl tipo de archivo es '.Gen' para formación-datos por defecto.",
                "Cargar...", "carga un formación-curso de un archivo. (-> ?-Ayuda)", "",
                "Pasos", "", "",
                "Leben", "paso para la regla de vida (0 a 511). (-> ?-Ayuda)", "En cada cambio los pasos se suman a los valores de bit de la aritmética-regla.\nPor la presente nace una nueva aritmética-regla.",
                "Neue", "paso para la regla de las nuevas células (0 a 255). (-> ?-Ayuda)", "",
                "al azar en este rango", "si marcado, el cambio se selecciona al azar dentro de los pasos. (-> ?-Ayuda)", "De la lista de aritmética-reglas se selecciona entonces al azar una regla entre el primer y el último número.",
                "Generación", "", "",
                "Cambio", "número de generaciones hasta el cambio de la aritmética-regla. (-> ?-Ayuda)", "Después de cada tal número de generaciones se usa una nueva aritmética-regla.\n'Extremo' indica la generación después de la que el formación-curso empieza de nuevo con la generación 0.",
                "Extremo", "generación después de la que el curso empieza de nuevo con la generación 0. (-> ?-Ayuda)", "Si 'Pregunta antes de generación 0' está marcado, se muestra un mensaje antes del nuevo comienzo.",
                "Pregunta antes de generación 0", "si marcado, se muestra un mensaje antes del nuevo comienzo con la generación 0.", "",
                "primera", "número de la primera aritmética-regla de la lista (1 a 25). (-> ?-Ayuda)", "En cada cambio se usa la próxima aritmética-regla de la lista entre el primer y el último número.",
                "última", "número de la última aritmética-regla de la lista (1 a 25). (-> ?-Ayuda)", "");
            // Portuguese formation page. Forty-two strings are needed, three for each of the
            // fourteen rows.
            Fuellen(GestaltenDlg_Texte, 3,
                "ativar", "liga ou desliga o formação-curso. (-> ?-Ajuda)", "No formação-curso a aritmética-regra é mudada automaticamente depois de um número ajustável de gerações.\nDepois do fim o curso começa novamente com o padrão da geração 0.",
                "da lista RR", "as aritmética-regras são tomadas da lista de aritmética-regras. (-> ?-Ajuda)", "Se marcado, a aritmética-regra é selecionada da faixa da lista entre 'primeira' e 'última'.\nSenão a aritmética-regra é mudada com os passos para Leben e Neue.",
                "Armazenar...", "armazena o formação-curso num arquivo. (-> ?-Ajuda)", "São armazenados a aritmética-regra e o padrão da geração 0 com os ajustes deste diálogo-lado.\nO tipo de arquivo é '.Gen' para formação-dados por padrão.",
                "Carregar...", "carrega um formação-curso de um arquivo. (-> ?-Ajuda)", "",
                "Passos", "", "",
                "Leben", "passo para a regra de vida (0 a 511). (-> ?-Ajuda)", "Em cada mudança os passos são somados aos valores de bit da aritmética-regra.\nPor meio disto nasce uma aritmética-regra nova.",
                "Neue", "passo para a regra das celas novas (0 a 255). (-> ?-Ajuda)", "",
                "aleatório nesta faixa", "se marcado, a mudança é selecionada aleatoriamente dentro dos passos. (-> ?-Ajuda)", "Da lista de aritmética-regras é selecionada então aleatoriamente uma regra entre o primeiro e o último número.",
                "Geração", "", "",
                "Mudança", "número de gerações até a mudança da aritmética-regra. (-> ?-Ajuda)", "Depois de cada tal número de gerações é usada uma aritmética-regra nova.\n'Fim' indica a geração depois da qual o formação-curso começa novamente com a geração 0.",
                "Fim", "geração depois da qual o curso começa novamente com a geração 0. (-> ?-Ajuda)", "Se 'Pergunta antes da geração 0' estiver marcado, é mostrada uma mensagem antes do começo novo.",
                "Pergunta antes da geração 0", "se marcado, é mostrada uma mensagem antes do começo novo com a geração 0.", "",
                "primeira", "número da primeira aritmética-regra da lista (1 a 25). (-> ?-Ajuda)", "Em cada mudança é usada a próxima aritmética-regra da lista entre o primeiro e o último número.",
                "última", "número da última aritmética-regra da lista (1 a 25). (-> ?-Ajuda)", "");
            // Italian formation page; rows 3, 6, 11 and 13 have a tooltip but an empty help cell,
            // as in the other languages.
            Fuellen(GestaltenDlg_Texte, 4,
                "attivare", "accende o spegne la formazione-corso. (-> ?-Aiuto)", "Nella formazione-corso l'aritmetica-regola è cambiata automaticamente dopo un numero regolabile di generazioni.\nDopo la fine il corso comincia di nuovo con il modello della generazione 0.",
                "dalla lista RR", "le aritmetica-regole sono prese dalla lista delle aritmetica-regole. (-> ?-Aiuto)", "Se segnato, l'aritmetica-regola è scelta dall'intervallo della lista tra 'prima' e 'ultima'.\nAltrimenti l'aritmetica-regola è cambiata con i passi per Leben e Neue.",
                "Memorizzare...", "memorizza la formazione-corso in un archivio. (-> ?-Aiuto)", "Sono memorizzati l'aritmetica-regola e il modello della generazione 0 con le regolazioni di questo dialogo-lato.\nIl tipo di archivio è '.Gen' per formazione-dati per difetto.",
                "Caricare...", "carica una formazione-corso da un archivio. (-> ?-Aiuto)", "",
                "Passi", "", "",
                "Leben", "passo per la regola di vita (0 a 511). (-> ?-Aiuto)", "Ad ogni cambio i passi sono sommati ai valori di bit dell'aritmetica-regola.\nCon ciò nasce un'aritmetica-regola nuova.",
                "Neue", "passo per la regola delle celle nuove (0 a 255). (-> ?-Aiuto)", "",
                "a caso in questo intervallo", "se segnato, il cambio è scelto a caso all'interno dei passi. (-> ?-Aiuto)", "Dalla lista delle aritmetica-regole è scelta allora a caso una regola tra il primo e l'ultimo numero.",
                "Generazione", "", "",
                "Cambio", "numero di generazioni fino al cambio dell'aritmetica-regola. (-> ?-Aiuto)", "Dopo ogni tale numero di generazioni è usata un'aritmetica-regola nuova.\n'Fine' indica la generazione dopo la quale la formazione-corso comincia di nuovo con la generazione 0.",
                "Fine", "generazione dopo la quale il corso comincia di nuovo con la generazione 0. (-> ?-Aiuto)", "Se 'Domanda prima della generazione 0' è segnato, è mostrato un messaggio prima del nuovo inizio.",
                "Domanda prima della generazione 0", "se segnato, è mostrato un messaggio prima del nuovo inizio con la generazione 0.", "",
                "prima", "numero della prima aritmetica-regola dalla lista (1 a 25). (-> ?-Aiuto)", "Ad ogni cambio è usata la prossima aritmetica-regola della lista tra il primo e l'ultimo numero.",
                "ultima", "numero dell'ultima aritmetica-regola dalla lista (1 a 25). (-> ?-Aiuto)", "");
            // French formation page, the last language of GestaltenDlg_Texte.
            Fuellen(GestaltenDlg_Texte, 5,
                "activer", "allume ou éteint le création déroulement. (-> ?-Aide)", "Dans le création déroulement la règle arithmétique est changée automatiquement après un nombre réglable de générations.\nAprès la fin le cours recommence avec le modèle de la génération 0.",
                "de la liste RR", "les règles arithmétiques sont prises de la liste des règles arithmétiques. (-> ?-Aide)", "Si marqué, la règle arithmétique est choisie dans le domaine de la liste entre 'première' et 'dernière'.\nSinon la règle arithmétique est changée avec les pas pour Leben et Neue.",
                "Sauvegarde...", "sauve le création déroulement dans un fichier. (-> ?-Aide)", "La règle arithmétique et le modèle de la génération 0 sont sauvés avec les réglages de ce dialogue côté.\nLe type de fichier est '.Gen' pour données de création par défaut.",
                "Ramène...", "ramène un création déroulement d'un fichier. (-> ?-Aide)", "",
                "Pas", "", "",
                "Leben", "pas pour la règle de vie (0 à 511). (-> ?-Aide)", "À chaque changement les pas sont ajoutés aux valeurs de bit de la règle arithmétique.\nAinsi une nouvelle règle arithmétique naît.",
                "Neue", "pas pour la règle des nouvelles cellules (0 à 255). (-> ?-Aide)", "",
                "au hasard dans ce domaine", "si marqué, le changement est choisi au hasard dans les pas. (-> ?-Aide)", "De la liste des règles arithmétiques une règle entre le premier et le dernier numéro est alors choisie au hasard.",
                "Génération", "", "",
                "Changement", "nombre de générations jusqu'au changement de la règle arithmétique. (-> ?-Aide)", "Après chaque tel nombre de générations une nouvelle règle arithmétique est utilisée.\n'Fin' indique la génération après laquelle le création déroulement recommence avec la génération 0.",
                "Fin", "génération après laquelle le cours recommence avec la génération 0. (-> ?-Aide)", "Si 'Demande avant génération 0' est marqué, un message est montré avant le nouveau début.",
                "Demande avant génération 0", "si marqué, un message est montré avant le nouveau début avec la génération 0.", "",
                "première", "numéro de la première règle arithmétique de la liste (1 à 25). (-> ?-Aide)", "À chaque changement la prochaine règle arithmétique de la liste entre le premier et le dernier numéro est utilisée.",
                "dernière", "numéro de la dernière règle arithmétique de la liste (1 à 25). (-> ?-Aide)", "");
            #endregion

            #region KlangDlg_Texte
            // Sound page, German, eighteen rows. They are: start/stop (help names the F4 key),
            // clock, cells per second, the empty-field position heading with five options (rows 4
            // to 8), the mode heading with six scan directions (rows 10 to 15), pattern only, and
            // room size 0 to 99.
            Fuellen(KlangDlg_Texte, 0,
                "Start / Stopp", "startet oder beendet die Klangausgabe. (-> ?-Hilfe)", "Bei der Klangausgabe werden die Zellen der Generation abgetastet und ihre Positionen als räumliche Klänge wiedergegeben.\nDie gleiche Funktion hat die Taste F4.",
                "Takt", "bestimmt die Geschwindigkeit der Abtastung. (-> ?-Hilfe)", "Der Takt bestimmt die Wartezeit zwischen zwei abgetasteten Zellen.\nDie erreichte Anzahl der Zellen pro Sekunde wird unter dem Regler angezeigt.",
                "Zellen / s", "Anzahl der abgetasteten Zellen pro Sekunde", "",
                "Leerfeldposition", "Position des Klanges, wenn keine Zelle abgetastet wird. (-> ?-Hilfe)", "Bei 'unverändert' bleibt der Klang an der Position der letzten Zelle stehen.",
                "&unverändert", "der Klang bleibt an der Position der letzten Zelle", "",
                "&Mitte", "der Klang wechselt in die Mitte", "",
                "&zufällig", "der Klang wechselt an eine zufällige Position", "",
                "&vorne", "der Klang wechselt nach vorne", "",
                "&hinten", "der Klang wechselt nach hinten", "",
                "Modus", "Richtung der Abtastung der Generation", "",
                "von &oben", "die Generation wird von oben nach unten abgetastet", "",
                "von &links", "die Generation wird von links nach rechts abgetastet", "",
                "von &aussen", "die Generation wird von aussen nach innen abgetastet", "",
                "von &unten", "die Generation wird von unten nach oben abgetastet", "",
                "von &rechts", "die Generation wird von rechts nach links abgetastet", "",
                "von &innen", "die Generation wird von innen nach aussen abgetastet", "",
                "&nur Muster", "wenn markiert, wird nur der Bereich des Musters abgetastet. (-> ?-Hilfe)", "Sonst wird die ganze Form abgetastet.",
                "Raumgröße", "Größe des Klangraumes (0 bis 99). (-> ?-Hilfe)", "Mit der Raumgröße wird der Abstand der Klänge zum Zuhörer vergrößert.\nBei null bleiben alle Klänge in einer Ebene.");
            // English sound page. The option and direction labels carry ampersand access keys, and
            // they differ between languages so that the letters stay distinct within each group.
            Fuellen(KlangDlg_Texte, 1,
                "Start / Stop", "starts or ends the sound output. (-> ?-Help)", "At the sound output the cells of the generation are scanned and their positions are played as spatial sounds.\nThe key F4 has the same function.",
                "Clock", "determines the speed of the scanning. (-> ?-Help)", "The clock determines the waiting time between two scanned cells.\nThe reached number of cells per second is shown below the slider.",
                "Cells / s", "number of scanned cells per second", "",
                "Empty field position", "position of the sound if no cell is scanned. (-> ?-Help)", "With 'unchanged' the sound remains at the position of the last cell.",
                "&unchanged", "the sound remains at the position of the last cell", "",
                "&Middle", "the sound changes to the middle", "",
                "&random", "the sound changes to a random position", "",
                "&front", "the sound changes to the front", "",
                "&back", "the sound changes to the back", "",
                "Mode", "direction of the scanning of the generation", "",
                "from &top", "the generation is scanned from top to bottom", "",
                "from &left", "the generation is scanned from left to right", "",
                "from &outside", "the generation is scanned from outside to inside", "",
                "from &bottom", "the generation is scanned from bottom to top", "",
                "from &right", "the generation is scanned from right to left", "",
                "from &inside", "the generation is scanned from inside to outside", "",
                "&only pattern", "if marked, only the range of the pattern is scanned. (-> ?-Help)", "Otherwise the whole form is scanned.",
                "Room size", "size of the sound room (0 to 99). (-> ?-Help)", "The room size enlarges the distance of the sounds to the listener.\nWith zero all sounds remain in one plane.");
            // Spanish sound page. Some labels place the ampersand inside the word (for example
            // before 'b' in 'abajo') to avoid repeating a letter already used in the group.
            Fuellen(KlangDlg_Texte, 2,
                "Salida / Parada", "empieza o termina el sonido-rendimiento. (-> ?-Ayuda)", "En el sonido-rendimiento las células de la generación se exploran y sus posiciones se reproducen como sonidos espaciales.\nLa tecla F4 tiene la misma función.",
                "Compás", "determina la velocidad de la exploración. (-> ?-Ayuda)", "El compás determina el tiempo de espera entre dos células exploradas.\nEl número alcanzado de células por segundo se muestra debajo del regulador.",
                "Células / s", "número de células exploradas por segundo", "",
                "Posición campo vacío", "posición del sonido si no se explora ninguna célula. (-> ?-Ayuda)", "Con 'inalterado' el sonido se queda en la posición de la última célula.",
                "&inalterado", "el sonido se queda en la posición de la última célula", "",
                "&Medio", "el sonido cambia al medio", "",
                "&al azar", "el sonido cambia a una posición al azar", "",
                "&delante", "el sonido cambia hacia delante", "",
                "&detrás", "el sonido cambia hacia detrás", "",
                "Modo", "dirección de la exploración de la generación", "",
                "de &arriba", "la generación se explora de arriba hacia abajo", "",
                "de &izquierda", "la generación se explora de izquierda a derecha", "",
                "de &fuera", "la generación se explora de fuera hacia dentro", "",
                "de a&bajo", "la generación se explora de abajo hacia arriba", "",
                "de &derecha", "la generación se explora de derecha a izquierda", "",
                "de de&ntro", "la generación se explora de dentro hacia fuera", "",
                "&sólo modelo", "si marcado, sólo se explora el rango del modelo. (-> ?-Ayuda)", "Si no, se explora la forma entera.",
                "Tamaño del espacio", "tamaño del espacio del sonido (0 a 99). (-> ?-Ayuda)", "El tamaño del espacio aumenta la distancia de los sonidos al oyente.\nCon cero todos los sonidos se quedan en un plano.");
            // Portuguese sound page in the same eighteen-row order; row 2, the cells-per-second
            // display, has only a tooltip.
            Fuellen(KlangDlg_Texte, 3,
                "Começo / Parada", "começa ou termina a som-produção. (-> ?-Ajuda)", "Na som-produção as celas da geração são exploradas e as suas posições são reproduzidas como sons espaciais.\nA tecla F4 tem a mesma função.",
                "Compasso", "determina a velocidade da exploração. (-> ?-Ajuda)", "O compasso determina o tempo de espera entre duas celas exploradas.\nO número alcançado de celas por segundo é mostrado debaixo do regulador.",
                "Celas / s", "número de celas exploradas por segundo", "",
                "Posição campo vazio", "posição do som se nenhuma cela é explorada. (-> ?-Ajuda)", "Com 'inalterado' o som fica na posição da última cela.",
                "&inalterado", "o som fica na posição da última cela", "",
                "&Meio", "o som muda para o meio", "",
                "&aleatório", "o som muda para uma posição aleatória", "",
                "&frente", "o som muda para a frente", "",
                "&atrás", "o som muda para trás", "",
                "Modo", "direção da exploração da geração", "",
                "de &cima", "a geração é explorada de cima para baixo", "",
                "da &esquerda", "a geração é explorada da esquerda para a direita", "",
                "de &fora", "a geração é explorada de fora para dentro", "",
                "de &baixo", "a geração é explorada de baixo para cima", "",
                "da &direita", "a geração é explorada da direita para a esquerda", "",
                "de &dentro", "a geração é explorada de dentro para fora", "",
                "&só padrão", "se marcado, só a faixa do padrão é explorada. (-> ?-Ajuda)", "Senão a forma inteira é explorada.",
                "Tamanho do espaço", "tamanho do espaço do som (0 a 99). (-> ?-Ajuda)", "O tamanho do espaço aumenta a distância dos sons ao ouvinte.\nCom zero todos os sons ficam num plano.");
            // Italian sound page. Labels such as 'd&entro' and 's&olo modello' move the access key
            // away from letters taken by other options.
            Fuellen(KlangDlg_Texte, 4,
                "Start / Stop", "avvia o termina la suono-produzione. (-> ?-Aiuto)", "Nella suono-produzione le celle della generazione sono esplorate e le loro posizioni sono riprodotte come suoni spaziali.\nIl tasto F4 ha la stessa funzione.",
                "Battuta", "determina la velocità dell'esplorazione. (-> ?-Aiuto)", "La battuta determina il tempo d'attesa tra due celle esplorate.\nIl numero raggiunto di celle al secondo è mostrato sotto il regolatore.",
                "Celle / s", "numero di celle esplorate al secondo", "",
                "Posizione campo vuoto", "posizione del suono se nessuna cella è esplorata. (-> ?-Aiuto)", "Con 'invariato' il suono resta alla posizione dell'ultima cella.",
                "&invariato", "il suono resta alla posizione dell'ultima cella", "",
                "&Mezzo", "il suono cambia al mezzo", "",
                "&a caso", "il suono cambia ad una posizione a caso", "",
                "&davanti", "il suono cambia in avanti", "",
                "&dietro", "il suono cambia indietro", "",
                "Modo", "direzione dell'esplorazione della generazione", "",
                "dall'&alto", "la generazione è esplorata dall'alto in basso", "",
                "da &sinistra", "la generazione è esplorata da sinistra a destra", "",
                "da &fuori", "la generazione è esplorata da fuori verso dentro", "",
                "dal &basso", "la generazione è esplorata dal basso in alto", "",
                "da &destra", "la generazione è esplorata da destra a sinistra", "",
                "da d&entro", "la generazione è esplorata da dentro verso fuori", "",
                "s&olo modello", "se segnato, solo l'intervallo del modello è esplorato. (-> ?-Aiuto)", "Altrimenti è esplorata la forma intera.",
                "Grandezza dello spazio", "grandezza dello spazio del suono (0 a 99). (-> ?-Aiuto)", "La grandezza dello spazio aumenta la distanza dei suoni all'ascoltatore.\nCon zero tutti i suoni restano in un piano.");
            // French sound page, the last language of KlangDlg_Texte; room-size help explains that
            // zero keeps all sounds in one plane.
            Fuellen(KlangDlg_Texte, 5,
                "Départ / Arrêt", "commence ou termine la dépense de son. (-> ?-Aide)", "À la dépense de son les cellules de la génération sont explorées et leurs positions sont jouées comme sons spatiaux.\nLa touche F4 a la même fonction.",
                "Mesure", "détermine la vitesse de l'exploration. (-> ?-Aide)", "La mesure détermine le temps d'attente entre deux cellules explorées.\nLe nombre atteint de cellules par seconde est montré sous le régulateur.",
                "Cellules / s", "nombre de cellules explorées par seconde", "",
                "Position champ vide", "position du son si aucune cellule n'est explorée. (-> ?-Aide)", "Avec 'inchangé' le son reste à la position de la dernière cellule.",
                "&inchangé", "le son reste à la position de la dernière cellule", "",
                "&Milieu", "le son change au milieu", "",
                "au &hasard", "le son change à une position au hasard", "",
                "&devant", "le son change vers l'avant", "",
                "d&errière", "le son change vers l'arrière", "",
                "Mode", "direction de l'exploration de la génération", "",
                "d'en &haut", "la génération est explorée de haut en bas", "",
                "de &gauche", "la génération est explorée de gauche à droite", "",
                "de l'e&xtérieur", "la génération est explorée de l'extérieur vers l'intérieur", "",
                "d'en &bas", "la génération est explorée de bas en haut", "",
                "de d&roite", "la génération est explorée de droite à gauche", "",
                "de l'&intérieur", "la génération est explorée de l'intérieur vers l'extérieur", "",
                "&seulement modèle", "si marqué, seulement le domaine du modèle est exploré. (-> ?-Aide)", "Sinon la forme entière est explorée.",
                "Taille de l'espace", "taille de l'espace du son (0 à 99). (-> ?-Aide)", "La taille de l'espace agrandit la distance des sons à l'auditeur.\nAvec zéro tous les sons restent dans un plan.");
            #endregion

            #region SoundsDlg_Texte
            // Sounds page, German, ten rows. Rows are the sound list, an all-empty row 1, volume,
            // the theme heading, the four theme names (rows 4 to 7, listed six strings to a line,
            // with no tooltip or help), and save and load of the complete settings with default
            // type '.Klg'.
            Fuellen(SoundsDlg_Texte, 0,
                "Sounds", "wählen Sie die Sounds des Klangthemas aus, die bei der Klangausgabe wiedergegeben werden", "",
                "", "", "",
                "Lautstärke", "Lautstärke des zuletzt gewählten Sounds. (-> ?-Hilfe)", "Klicken Sie zuerst auf einen Sound und stellen Sie dann dessen Lautstärke ein.",
                "Klangthema", "Auswahl des Klangthemas", "",
                "Color LIFE", "", "", "Musik", "", "", "Orchester", "", "", "Verschiedenes", "", "",
                "Speichern...", "speichert die Klang- und Ablaufeinstellungen in eine Datei. (-> ?-Hilfe)", "Gespeichert werden die Rechenregel, das Muster der Generation 0 und die Einstellungen für Gestalten, Farben, Generationen, Klang und Sounds.\nDer Dateityp ist standardmäßig '.Klg' für Klangdaten.",
                "Laden...", "lädt die Klang- und Ablaufeinstellungen aus einer Datei. (-> ?-Hilfe)", "Nach dem Laden beginnt der Ablauf mit dem Muster der Generation 0 aus der Datei.");
            // English sounds page. The volume help tells the user to click a sound first and then
            // set its volume.
            Fuellen(SoundsDlg_Texte, 1,
                "Sounds", "select the sounds of the sound topic which are played at the sound output", "",
                "", "", "",
                "Volume", "volume of the sound selected last. (-> ?-Help)", "First click on a sound and then adjust its volume.",
                "Sound topic", "selecting the sound theme", "",
                "Color LIFE", "", "", "Music", "", "", "Orchestra", "", "", "Miscellaneous", "", "",
                "Save...", "saves the sound and course settings to a file. (-> ?-Help)", "The arithmetic rule, the pattern of generation 0 and the settings for formation, colors, generations, sound and sounds are saved.\nThe file type is '.Klg' for sound data by default.",
                "Load...", "loads the sound and course settings from a file. (-> ?-Help)", "After loading, the course begins with the pattern of generation 0 from the file.");
            // Spanish sounds page. The four theme names fill rows 4 to 7 in the same order as in
            // German.
            Fuellen(SoundsDlg_Texte, 2,
                "Sonidos", "seleccione los sonidos del tema de sonido que se reproducen en el sonido-rendimiento", "",
                "", "", "",
                "Volumen", "volumen del último sonido seleccionado. (-> ?-Ayuda)", "Primero pulse un sonido y luego ajuste su volumen.",
                "Tema de sonido", "Selección del tema de sonido", "",
                "Color LIFE", "", "", "Música", "", "", "Orquesta", "", "", "Diverso", "", "",
                "Memorizar...", "memoriza los ajustes de sonido y de curso en un archivo. (-> ?-Ayuda)", "Se memorizan la aritmética-regla, el modelo de la generación 0 y los ajustes de formación, colores, generaciones, sonido y sonidos.\nEl tipo de archivo es '.Klg' para sonido-datos por defecto.",
                "Cargar...", "carga los ajustes de sonido y de curso de un archivo. (-> ?-Ayuda)", "Después de cargar, el curso empieza con el modelo de la generación 0 del archivo.");
            // Portuguese sounds page; thirty strings for the ten rows of SoundsDlg_Texte.
            Fuellen(SoundsDlg_Texte, 3,
                "Sons", "selecione os sons do tema de som que são reproduzidos na som-produção", "",
                "", "", "",
                "Volume", "volume do último som selecionado. (-> ?-Ajuda)", "Primeiro clique num som e depois ajuste o seu volume.",
                "Tema de som", "Seleção do tema de som", "",
                "Color LIFE", "", "", "Música", "", "", "Orquestra", "", "", "Diverso", "", "",
                "Armazenar...", "armazena os ajustes de som e de curso num arquivo. (-> ?-Ajuda)", "São armazenados a aritmética-regra, o padrão da geração 0 e os ajustes de formação, cores, gerações, som e sons.\nO tipo de arquivo é '.Klg' para som-dados por padrão.",
                "Carregar...", "carrega os ajustes de som e de curso de um arquivo. (-> ?-Ajuda)", "Depois de carregar, o curso começa com o padrão da geração 0 do arquivo.");
            // Italian sounds page. The load help states that the run restarts with generation 0
            // from the loaded file.
            Fuellen(SoundsDlg_Texte, 4,
                "Suoni", "scelga i suoni del tema di suono che sono riprodotti nella suono-produzione", "",
                "", "", "",
                "Volume", "volume dell'ultimo suono scelto. (-> ?-Aiuto)", "Prima clicchi su un suono e poi regoli il suo volume.",
                "Tema di suono", "Selezione del tema di suono", "",
                "Color LIFE", "", "", "Musica", "", "", "Orchestra", "", "", "Vario", "", "",
                "Memorizzare...", "memorizza le regolazioni di suono e di corso in un archivio. (-> ?-Aiuto)", "Sono memorizzati l'aritmetica-regola, il modello della generazione 0 e le regolazioni di formazione, colori, generazioni, suono e suoni.\nIl tipo di archivio è '.Klg' per suono-dati per difetto.",
                "Caricare...", "carica le regolazioni di suono e di corso da un archivio. (-> ?-Aiuto)", "Dopo il caricamento il corso comincia con il modello della generazione 0 dell'archivio.");
            // French sounds page, the last Fuellen call and language index 5 of SoundsDlg_Texte.
            Fuellen(SoundsDlg_Texte, 5,
                "Sons", "choisissez les sons du thème de son qui sont joués à la dépense de son", "",
                "", "", "",
                "Volume", "volume du dernier son choisi. (-> ?-Aide)", "Cliquez d'abord sur un son et réglez ensuite son volume.",
                "Thème de son", "Sélection du thème de son", "",
                "Color LIFE", "", "", "Musique", "", "", "Orchestre", "", "", "Divers", "", "",
                "Sauvegarde...", "sauve les réglages de son et de déroulement dans un fichier. (-> ?-Aide)", "La règle arithmétique, le modèle de la génération 0 et les réglages de création, couleurs, générations, son et sons sont sauvés.\nLe type de fichier est '.Klg' pour données de son par défaut.",
                "Ramène...", "ramène les réglages de son et de déroulement d'un fichier. (-> ?-Aide)", "Après le chargement, le déroulement commence avec le modèle de la génération 0 du fichier.");
            #endregion
        }

        /// <summary>
        /// Trägt die Texte einer Sprache zeilenweise ein: je Kontrolle Text, Tooltip und Hilfetext.
        /// </summary>
        private static void Fuellen(string[,,] Tabelle, int Sprache, params string[] Zeilen)
        {
            // Walks the flat list: index i goes to row i / 3 and column i % 3. Strings 0 to 2 fill
            // row 0, and string 7 lands in row 2, column 1 (the tooltip).
            for (int i = 0; i < Zeilen.Length; i++)
            {
                // Only the array's own bounds check applies: Sprache must be 0 to 5, and the list
                // may be no longer than rows times three.
                Tabelle[Sprache, i / 3, i % 3] = Zeilen[i];
            }
        }
    }
}
