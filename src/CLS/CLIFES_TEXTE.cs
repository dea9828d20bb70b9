/*
 * Fills three static two-dimensional string tables with the program's user-facing texts in six
 * languages whenever an instance is constructed. The first index selects the language row (0
 * German, 1 English, 2 Spanish, 3 Portuguese, 4 Italian, 5 French, as the section headers give
 * them), and the second index selects the text slot, so ProjektTexte[1, 2] is the English ready
 * line. The tables are static but are filled in the instance constructor, so they hold only nulls
 * until the first CLIFES_TEXTE exists, and each later construction overwrites every cell with
 * equal text. The two enums name some column indices and must be cast to int before they can index
 * an array.
 */
using System;


namespace CLS
{
    /********************************* Programmtexte (in Projekt- und Spieleigenschaften) ***/
    [CLSCompliant(true)]
    public class CLIFES_TEXTE : CLIFES_MENUE_TEXTE
    {
        /// <summary>
        /// Die Klasse CLIFES_TEXTE ist eine Klasse für Projekt- und Erklärungstexte
        /// </summary>
        public static string[,] ProjektTexte = new string[6, 4];

        /// <summary>
        /// Die Klasse CLIFES_TEXTE ist eine Klasse für MessageBox-Texte
        /// </summary>
        public static string[,] MessageBoxTexte = new string[6, 12];

        /// <summary>
        /// Die Klasse CLIFES_TEXTE ist eine Klasse für MessageBox-Texte
        /// </summary>
        public static string[,] MessageBoxTexte2 = new string[6, 12];

        /// <summary>Indizes in ProjektTexte</summary>
        public enum PRT_CLKennung { Titel_MNr = 0, MRP_Text = 0, MLabel01 = 1, MRP_Hinweise0Zeilet = 2, Titel_MNr_Test = 3 }

        /// <summary>Indizes in MessageBoxTexte</summary>
        public enum MSG_TXT_CLKennung { PSpFGrZelld = 1 }


        /// <summary>
        /// der Konstruktor starten
        /// </summary>
        public CLIFES_TEXTE()
        {


            /******** Projektnamen, Beschreibung und Autor Default ***/
            ProjektTexte[0, 0] = "Color LIFE Sound";
            // Column 1, named MLabel01, joins a sentence and a second paragraph with two
            // Environment.NewLine values, which leaves one blank line between them.
            // Environment.NewLine is a property, not a constant, so this concatenation runs at run
            // time on every construction and yields a new string each time.
            ProjektTexte[0, 1] = "Das Fortpflanzungsverhalten von Mikroorganismen !" + Environment.NewLine + Environment.NewLine
                               + "Bitte besuchen Sie unseren Download-Shop und unsere Seite für Entwickler auf www.vendor-site.example";
            // Column 2, named MRP_Hinweise0Zeilet, holds the short ready line. Every row starts it
            // with the same product name, and only the trailing word and the ellipsis follow it.
            ProjektTexte[0, 2] = "Color LIFE Sound bereit...";
            // Column 3, named Titel_MNr_Test, holds the title for the test version. Column 0 holds
            // the plain title, and both Titel_MNr and MRP_Text equal 0, so those two enum names
            // select the same cell.
            ProjektTexte[0, 3] = "Color LIFE Sound (Testversion)";

            /******** English - Projektnamen, Beschreibung und Autor ***/
            ProjektTexte[1, 0] = "Color LIFE Sound";
            // Row 1 is English. A caller that keeps the language as row index 1 reads
            // ProjektTexte[1, 1] for this description, and the blank line falls in the same place
            // as in the German row because the same two line breaks are used.
            ProjektTexte[1, 1] = "The reproduction behavior of microorganism !" + Environment.NewLine + Environment.NewLine
                               + "Please visit our Download-Shop and our side for developers on www.vendor-site.example";
            // The English ready line and test title follow the German column order, so the enum
            // values work for every row without per-language offsets.
            ProjektTexte[1, 2] = "Color LIFE Sound ready...";
            ProjektTexte[1, 3] = "Color LIFE Sound (Test version)";

            /******** Spanish - Projektnamen, Beschreibung und Autor ***/
            ProjektTexte[2, 0] = "Color LIFE Sound";
            // Row 2 is Spanish, in the same four-column layout. Accented and inverted punctuation
            // characters are ordinary characters in the literals and depend on the source file
            // being read with an encoding that keeps them.
            ProjektTexte[2, 1] = "La conducta de la reproducción de microorganismo !" + Environment.NewLine + Environment.NewLine
                               + "Por favor visite nuestro Descargar-tienda y nuestro lado para diseñadores en www.vendor-site.example";
            // The Spanish ready line keeps the product name and changes only the trailing word,
            // the same pattern as the other rows.
            ProjektTexte[2, 2] = "Color LIFE Sound dispuesto...";
            ProjektTexte[2, 3] = "Color LIFE Sound (Prueba versión)";

            /******** Portuguese - Projektnamen, Beschreibung und Autor ***/
            ProjektTexte[3, 0] = "Color LIFE Sound";
            // Row 3 is Portuguese. Its description column is built the same way, as sentence, two
            // line breaks, then the second paragraph.
            ProjektTexte[3, 1] = "O comportamento de reprodução de microorganismo !" + Environment.NewLine + Environment.NewLine
                               + "Por favor visita nosso Baixar-loja e nosso lado para fomentador em www.vendor-site.example";
            // The Portuguese ready and test-title cells complete row 3, so ProjektTexte[3, 0] to
            // ProjektTexte[3, 3] are all set after the constructor.
            ProjektTexte[3, 2] = "Color LIFE Sound disposto...";
            ProjektTexte[3, 3] = "Color LIFE Sound (Teste versão)";

            /******** Italienisch - Projektnamen, Beschreibung und Autor ***/
            ProjektTexte[4, 0] = "Color LIFE Sound";
            // Row 4 is Italian. As in every row, column 0 repeats the same product title, so
            // reading column 0 gives the same text whatever the language index.
            ProjektTexte[4, 1] = "Il comportamento di riproduzione di microrganismo !" + Environment.NewLine + Environment.NewLine
                               + "Per favore visiti nostro Scarica-negozio e nostro lato per sviluppatore su www.vendor-site.example";
            // The Italian ready line sits at column 2 like the others. A caller indexing with
            // (int)PRT_CLKennung.MRP_Hinweise0Zeilet and row 4 gets this string.
            ProjektTexte[4, 2] = "Color LIFE Sound disposto...";
            ProjektTexte[4, 3] = "Color LIFE Sound (Prova versione)";

            /******** Französisch - Projektnamen, Beschreibung und Autor ***/
            ProjektTexte[5, 0] = "Color LIFE Sound";
            // Row 5 is French and the last valid row. The table was created as new string[6, 4],
            // so the first index runs 0 to 5 and row 6 would throw IndexOutOfRangeException.
            ProjektTexte[5, 1] = "Le comportement de la reproduction de micro-organisme !" + Environment.NewLine + Environment.NewLine
                               + "S'il vous plaît visite notre Téléchargez le magasin et notre côté pour développeurs sur www.vendor-site.example";
            ProjektTexte[5, 2] = "Color LIFE Sound prêt...";
            // This completes all 24 cells of ProjektTexte (6 rows times 4 columns). Every cell is
            // assigned, so none stays null once a constructor has run.
            ProjektTexte[5, 3] = "Color LIFE Sound (Version de test)";


            /******** Message-Texte - Deutsch **********/
            MessageBoxTexte[0, 0] = "Der aktive Gestaltungsablauf";
            // Column 1 is the index MSG_TXT_CLKennung.PSpFGrZelld names, so row 0 with
            // (int)MSG_TXT_CLKennung.PSpFGrZelld reads this German text. The explicit line breaks
            // fix its wrapping at three lines instead of leaving it to the width of whatever shows
            // it.
            MessageBoxTexte[0, 1] = "Bei einem Zellendurchmesser" + Environment.NewLine
                                  + "genauer als ein Pixel ist keine" + Environment.NewLine
                                  + "Zelleneingabe möglich!";
            // Column 2 quotes a menu item name in single quotes inside the literal. Every language
            // row keeps the quotes around its own translated item name at this same column.
            MessageBoxTexte[0, 2] = "Speichermangel !" + Environment.NewLine
                                  + "Color LIFE wird mit dem Menüpunkt" + Environment.NewLine
                                  + "'Generation 0 eingeben' fortgesetzt";
            // Column 3 is a two-line text. Its position, not its wording, ties it to callers, so
            // inserting a slot here would shift every later column in all six rows.
            MessageBoxTexte[0, 3] = "Dieser Gestaltungsablauf wird nach" + Environment.NewLine
                                  + "der nächsten Generation abgeschlossen.";
            // Column 4 is the test-version notice. Rows 1 to 5 hold the same notice at column 4,
            // so a caller only varies the row index.
            MessageBoxTexte[0, 4] = "diese Funktion steht in der" + Environment.NewLine
                                  + "Testversion nicht zur Verfügung !";
            // Column 5 is four lines long, built from three Environment.NewLine joins; on Windows
            // each join adds the two characters carriage return and line feed.
            MessageBoxTexte[0, 5] = "Der Gestaltungsablauf wird wegen einer" + Environment.NewLine
                                  + "unkorrekten Zellenplatzierung abgebrochen !" + Environment.NewLine
                                  + "Bitte wählen Sie einen kleineren oder" + Environment.NewLine
                                  + "einen variablen Zellendurchmesser.";
            // Column 6 is a single line with no break, unlike most neighbouring slots, so it
            // displays on one line unless the display wraps it.
            MessageBoxTexte[0, 6] = "die Datei konnte nicht korrekt beschrieben werden.";
            // Column 7 is split into two lines; the sentence continues across the break rather
            // than starting a new one.
            MessageBoxTexte[0, 7] = "mindestens ein Farbpalettenwert war ungültig" + Environment.NewLine
                                  + "oder fehlte und wurde nicht verändert.";
            // Column 8 begins with the same method-name prefix and colon in every language row,
            // and only the text after the prefix is translated.
            MessageBoxTexte[0, 8] = "RECHNEN::RRString(): unkorrekte Rechenregel";
            // Column 9 has the same three-line shape as column 2 and quotes a menu item in single
            // quotes inside the string.
            MessageBoxTexte[0, 9] = "Datenfehler !" + Environment.NewLine
                                  + "Color LIFE wird mit dem Menüpunkt" + Environment.NewLine
                                  + "'Generation 0 eingeben' fortgesetzt";
            // Column 10 spans three lines. The trailing exclamation mark stays inside the literal,
            // so it is part of the shown text.
            MessageBoxTexte[0, 10] = "Die zuletzt geladene Datei mit den" + Environment.NewLine
                                   + "Rechenregeln wurde nicht gefunden." + Environment.NewLine
                                   + "Es werden die Ersatzregeln verwendet !";
            // Column 11 is the last valid column. The table was created as new string[6, 12], so
            // columns run 0 to 11 and column 12 would throw IndexOutOfRangeException.
            MessageBoxTexte[0, 11] = "es steht eine neue Generation zur Ansicht bereit!";


            /******** Message-Texte - Englisch *********/
            MessageBoxTexte[1, 0] = "The active formation-course";
            // Row 1 repeats the German slot order. A message chosen by column, for example column
            // 5, therefore shows the matching English sentence whenever the row index is 1.
            MessageBoxTexte[1, 1] = "With a cell-diameter more exact" + Environment.NewLine
                                  + "than a pixel is no cell-input possible !";
            // The English memory message keeps the three-line layout of the German cell, with the
            // menu item name in single quotes.
            MessageBoxTexte[1, 2] = "Memory-lack !" + Environment.NewLine
                                  + "Color LIFE becomes with the menu-point" + Environment.NewLine
                                  + "'Generation 0 input !' continued";
            // English column 3 mirrors German column 3, so code that shows slot 3 needs no
            // language-specific branch.
            MessageBoxTexte[1, 3] = "This formation-course is completed" + Environment.NewLine
                                  + "after the next generation.";
            // The English test-version notice is at column 4, as in every other row.
            MessageBoxTexte[1, 4] = "this function is not available" + Environment.NewLine
                                  + "in the test-version !";
            // The English column 5 text is four lines, matching the number of breaks in the German
            // cell.
            MessageBoxTexte[1, 5] = "The formation-course is broken off" + Environment.NewLine
                                  + "because of a false cell positioning !" + Environment.NewLine
                                  + "Please choose  a smaller or a variable" + Environment.NewLine
                                  + "cell-diameter.";
            // English column 6 is again a single line without a break.
            MessageBoxTexte[1, 6] = "the file could not be written correctly.";
            // English column 7 breaks into two lines at the same point as the German sentence.
            MessageBoxTexte[1, 7] = "at least one color-palette value was invalid" + Environment.NewLine
                                  + "or was missing and was not changed.";
            // The method-name prefix stays identical to the German cell; only the trailing
            // description differs.
            MessageBoxTexte[1, 8] = "RECHNEN::RRString(): bad arithmetic-rule";
            // English column 9 is three lines and quotes the menu item name.
            MessageBoxTexte[1, 9] = "Data-Error !" + Environment.NewLine
                                  + "Color LIFE becomes continued with" + Environment.NewLine
                                  + "the menu-item 'Generation 0 input'.";
            // English column 10 is three lines and is followed by column 11, the last cell of row
            // 1.
            MessageBoxTexte[1, 10] = "the finally loaded file with" + Environment.NewLine
                                   + "the arithmetic-rules was not found." + Environment.NewLine
                                   + "It will be used the substitute-rules!";
            // With this cell, all 12 columns of row 1 are set, so no English lookup in
            // MessageBoxTexte returns null after construction.
            MessageBoxTexte[1, 11] = "a new generation is ready to looking at!";

            /******** Message-Texte - Spanisch **********/
            MessageBoxTexte[2, 0] = "El formación-curso activo";
            // Row 2 is Spanish. Its strings open with inverted exclamation marks inside the
            // literals, so they are part of the message text and not formatting.
            MessageBoxTexte[2, 1] = "¡Con un célula-diámetro más" + Environment.NewLine
                                  + "exacto que un pixel es ningún" + Environment.NewLine
                                  + "célula-entrada posible!";
            // Spanish column 2 keeps the three-line shape and single-quoted menu item of the other
            // rows.
            MessageBoxTexte[2, 2] = "Memoria-falte !" + Environment.NewLine
                                  + "Color LIFE se vuelve con el menú-punto" + Environment.NewLine
                                  + "'Generación 0 entrada !' continuado";
            // Spanish columns 3 and 4 follow the same order as German, so slot numbers stay valid
            // across rows.
            MessageBoxTexte[2, 3] = "Este formación-curso se completa" + Environment.NewLine
                                  + "después de la próxima generación.";
            MessageBoxTexte[2, 4] = "¡esta función no está disponible" + Environment.NewLine
                                  + "en la prueba-versión!";
            // Spanish column 5 is four lines, built from three line breaks like the German cell.
            MessageBoxTexte[2, 5] = "El formación-curso está apagado roto" + Environment.NewLine
                                  + "debido a un posicionamiento celular falso !" + Environment.NewLine
                                  + "Por favor escoja un más pequeño o" + Environment.NewLine
                                  + "un célula-diámetro inconstante.";
            // Spanish column 6 is one line with no break.
            MessageBoxTexte[2, 6] = "el archivo no podría escribirse correctamente";
            MessageBoxTexte[2, 7] = "por lo menos un color-paleta valor era inválido" + Environment.NewLine
                                  + "o estaba extrañando y no se cambió.";
            // The method-name prefix again appears unchanged at the start of column 8.
            MessageBoxTexte[2, 8] = "RECHNEN::RRString(): aritmética-regla malo";
            MessageBoxTexte[2, 9] = "Datos-error !" + Environment.NewLine
                                  + "Color LIFE se continúa con el" + Environment.NewLine
                                  + "menú-punto 'Generación 0 entrada'.";
            // Spanish column 10 is three lines; column 11 then closes row 2.
            MessageBoxTexte[2, 10] = "el archivo finalmente cargado con" + Environment.NewLine
                                   + "los aritmética-regla no fue encontrado." + Environment.NewLine
                                   + "¡Se usará los suplente-regla!";
            MessageBoxTexte[2, 11] = "¡una nueva generación está lista a parecer a!";

            /******** Message-Texte - Portugiesisch *****/
            MessageBoxTexte[3, 0] = "O formação-curso ativo";
            // Row 3 is Portuguese, filled in the same column order, so MessageBoxTexte[3, n]
            // always corresponds to MessageBoxTexte[0, n].
            MessageBoxTexte[3, 1] = "Com um cela-diâmetro mais exato" + Environment.NewLine
                                  + "que um pixel não é nenhumanor" + Environment.NewLine
                                  + "cela-contribuição possível!";
            // Portuguese column 2 uses the same three-line layout with the menu item in single
            // quotes.
            MessageBoxTexte[3, 2] = "Memória-falta !" + Environment.NewLine
                                  + "Color LIFE se torna com o cardápio-ponto" + Environment.NewLine
                                  + "'Geração 0 introduzir !' continuou";
            MessageBoxTexte[3, 3] = "Este formação-curso é completado" + Environment.NewLine
                                  + "depois da próxima geração.";
            MessageBoxTexte[3, 4] = "esta função não está" + Environment.NewLine
                                  + "disponível na teste-versão!";
            // Portuguese column 5 is four lines, matching the break count of the other rows at
            // this slot.
            MessageBoxTexte[3, 5] = "O formação-curso está quebrado fora" + Environment.NewLine
                                  + "por causa de uma falsa cela que posiciona !" + Environment.NewLine
                                  + "Por favor escolha um menor ou" + Environment.NewLine
                                  + "um cela-diâmetro variável.";
            MessageBoxTexte[3, 6] = "o arquivo não pôde ser escrito corretamente";
            MessageBoxTexte[3, 7] = "pelo menos um cor-paleta valor era inválido" + Environment.NewLine
                                  + "ou estava perdendo e não foi mudado.";
            // The Portuguese column 8 keeps the shared method-name prefix, so every row shows the
            // same identifier.
            MessageBoxTexte[3, 8] = "RECHNEN::RRString(): aritmética-regra ruim";
            MessageBoxTexte[3, 9] = "Dados-erro !" + Environment.NewLine
                                  + "Color LIFE é continuada com o" + Environment.NewLine
                                  + "cardápio-ponto ' Geração 0 introduzir'.";
            // Portuguese column 10 is three lines; column 11 follows and finishes row 3.
            MessageBoxTexte[3, 10] = "o arquivo finalmente carregado com" + Environment.NewLine
                                   + "as aritmética-regras não foi achado." + Environment.NewLine
                                   + "Será usado as substituir-regras!";
            MessageBoxTexte[3, 11] = "uma geração nova está pronta a olhar a!";

            /******** Message-Texte - Italienisch *******/
            MessageBoxTexte[4, 0] = "La formazione-corso attiva";
            // Row 4 is Italian, in the same column order. Its column 1 breaks a hyphenated word
            // across two lines because the break is hard-coded inside the word.
            MessageBoxTexte[4, 1] = "Con un cella-diametro più esatto" + Environment.NewLine
                                  + "che un pixel non è cella-" + Environment.NewLine
                                  + "immissione dati possibile!";
            // Italian column 2 keeps the three-line memory message layout.
            MessageBoxTexte[4, 2] = "Memoria-mancanza !" + Environment.NewLine
                                  + "Color LIFE diviene con la menu-punto" + Environment.NewLine
                                  + "'Generazione 0 entrata !' continuò";
            MessageBoxTexte[4, 3] = "Questa formazione-corso è completata" + Environment.NewLine
                                  + "dopo la prossima generazione.";
            MessageBoxTexte[4, 4] = "questa funzione non è disponibile" + Environment.NewLine
                                  + "nella prova-versione!";
            // Italian column 5 is four lines, with three breaks as in the German cell.
            MessageBoxTexte[4, 5] = "La formazione-corso è rotta via a causa" + Environment.NewLine
                                  + "di una cella falsa che posiziona !" + Environment.NewLine
                                  + "Per favore scelga un più piccolo o" + Environment.NewLine
                                  + "un cella-diametro variabile.";
            MessageBoxTexte[4, 6] = "l'archivio non poteva essere scritto correttamente";
            MessageBoxTexte[4, 7] = "almeno l'una colore-tavolozza valore era nulla" + Environment.NewLine
                                  + "o era disperso e non fu cambiato.";
            // Italian column 8 also starts with the shared method-name prefix.
            MessageBoxTexte[4, 8] = "RECHNEN::RRString(): cattiva aritmetica-regola";
            MessageBoxTexte[4, 9] = "Dati-errore !" + Environment.NewLine
                                  + "Color LIFE è continuata colmenu-punto ' Generazione 0 entrada'.";
            // Italian column 10 is three lines; column 11 then completes row 4.
            MessageBoxTexte[4, 10] = "l'archivio finalmente caricato con" + Environment.NewLine
                                   + "le aritmetica-regole non fu trovato." + Environment.NewLine
                                   + "Si userà le sostituto-regole!";
            MessageBoxTexte[4, 11] = "una generazione nuova è pronta a guardando a!";

            /******** Message-Texte - Französisch *******/
            MessageBoxTexte[5, 0] = "Le formation cours actif";
            // Row 5 is French and the last row of MessageBoxTexte. After column 11 of this row,
            // all 72 cells (6 times 12) are set.
            MessageBoxTexte[5, 1] = "Avec un diamètre cellulaire plus exact" + Environment.NewLine
                                  + "qu'une image élémentaire est aucune" + Environment.NewLine
                                  + "entrée cellulaire possible!";
            // French column 2 keeps the three-line layout with the single-quoted menu item.
            MessageBoxTexte[5, 2] = "Mémoire manque !" + Environment.NewLine
                                  + "Color LIFE devient avec le point de menu" + Environment.NewLine
                                  + "'Génération 0 entrée !' continué";
            MessageBoxTexte[5, 3] = "Ce création déroulement est complété" + Environment.NewLine
                                  + "après la prochaine génération.";
            MessageBoxTexte[5, 4] = "cette fonction n'est pas disponible" + Environment.NewLine
                                  + "dans l'épreuve version!";
            // French column 5 is four lines, matching the other rows at this slot.
            MessageBoxTexte[5, 5] = "Le formation cours est cassé fermé" + Environment.NewLine
                                  + "à cause d'un faux positionnement cellulaire !" + Environment.NewLine
                                  + "S'il vous plaît choisissez un plus petit" + Environment.NewLine
                                  + "ou un diamètre cellulaire variable.";
            MessageBoxTexte[5, 6] = "le fichier ne pourrait pas être écrit correctement";
            MessageBoxTexte[5, 7] = "au moins une couleur-palette valeur était invalide" + Environment.NewLine
                                  + "ou manquait et n'a pas été changé.";
            // French column 8 keeps the shared method-name prefix followed by the French
            // description.
            MessageBoxTexte[5, 8] = "RECHNEN::RRString(): mauvaise règle arithmétique";
            MessageBoxTexte[5, 9] = "Données erreur !" + Environment.NewLine
                                  + "Color LIFE est continuée avec le" + Environment.NewLine
                                  + "point de menu 'Génération 0 entrée'.";
            // French column 10 is three lines; column 11 is the final cell of MessageBoxTexte.
            MessageBoxTexte[5, 10] = "le fichier finalement chargé avec" + Environment.NewLine
                                   + "les règles arithmétiques n'a pas été trouvé." + Environment.NewLine
                                   + "Il sera utilisé les remplaçant règles!";
            MessageBoxTexte[5, 11] = "une nouvelle génération est prête à regarder à!";


            /******** Message-Texte - Deutsch **********/
            MessageBoxTexte2[0, 0] = "es steht nicht genügend Speicher zur Verfügung." + Environment.NewLine + Environment.NewLine
                                   + "Bitte schließen Sie einige Anwendungen";
            // MessageBoxTexte2 has the same 6 by 12 shape but numbers its slots separately. Column
            // 0 here is a different message from column 0 of MessageBoxTexte, so a caller must
            // choose the table as well as the column.
            MessageBoxTexte2[0, 1] = "die Datei konnte nicht erstellt" + Environment.NewLine
                                   + "oder beschrieben werden.";
            // Column 2 quotes a rule name in single quotes. That quoted name is written the same
            // way in all six language rows; only the surrounding sentence is translated.
            MessageBoxTexte2[0, 2] = "mindestens eine Rechenregel war" + Environment.NewLine
                                   + "nicht korrekt oder fehlte und wurde" + Environment.NewLine
                                   + "durch 'Leben Neue' ersetzt bzw. ergänzt.";
            // Column 3 is a two-line text at the same slot in every row of MessageBoxTexte2.
            MessageBoxTexte2[0, 3] = "mindestens eine Rechenregel war nicht" + Environment.NewLine
                                   + "korrekt und wurde nicht mit abgespeichert.";
            MessageBoxTexte2[0, 4] = "frei";
            MessageBoxTexte2[0, 5] = "es ist keine gleichzeitige Ausgabe" + Environment.NewLine
                                   + "der Klangdateien (Direct Sound) möglich";
            // Column 6 quotes a different rule name. The comma inside the quotes is part of the
            // literal, and the same quoted name appears in every row.
            MessageBoxTexte2[0, 6] = "die Anfangsrechenregel war nicht" + Environment.NewLine
                                   + "korrekt oder fehlte und wurde durch" + Environment.NewLine
                                   + "'Leben2,3 Neue3' ersetzt";
            // Column 7 is the longest text. The doubled Environment.NewLine leaves a blank line
            // between the notice and the instruction, and the folder name stays in single quotes.
            MessageBoxTexte2[0, 7] = "die für den Gestaltungsablauf erforderliche" + Environment.NewLine
                                   + "Rechenregeldatei wurde nicht gefunden !" + Environment.NewLine + Environment.NewLine
                                   + "Bitte stellen Sie sicher, dass diese im" + Environment.NewLine
                                   + "'Rechnen'-Ordner unterhalb der" + Environment.NewLine
                                   + "Programmdatei oder im Ordner" + Environment.NewLine
                                   + "der Gestaltungsdatei abgelegt ist.";
            MessageBoxTexte2[0, 8] = "frei (unter WIN32 Text7 für WINCE)";
            MessageBoxTexte2[0, 9] = "frei";
            MessageBoxTexte2[0, 10] = "frei";
            MessageBoxTexte2[0, 11] = "frei";


            /******** Message-Texte - Englisch *********/
            MessageBoxTexte2[1, 0] = "it is not sufficiently memory available." + Environment.NewLine + Environment.NewLine
                                   + "Please close some applications.";
            // Row 1 of MessageBoxTexte2 is English, in the same column order as German, so
            // MessageBoxTexte2[1, n] matches MessageBoxTexte2[0, n].
            MessageBoxTexte2[1, 1] = "the file can not be created nor written.";
            // English column 2 keeps the quoted rule name unchanged from the German cell.
            MessageBoxTexte2[1, 2] = "at least one arithmetic-rule was not" + Environment.NewLine
                                   + "correctly or was missing and became through" + Environment.NewLine
                                   + "'Leben Neue' replaced as well as supplemented.";
            MessageBoxTexte2[1, 3] = "at least one arithmetic-rule was not" + Environment.NewLine
                                   + "correctly and didn't become saved with.";
            MessageBoxTexte2[1, 4] = "free";
            MessageBoxTexte2[1, 5] = "a simultaneous output of the sound-" + Environment.NewLine
                                   + "files (Direct Sound) is not possible.";
            // English column 6 quotes the same rule name as the German cell, comma included.
            MessageBoxTexte2[1, 6] = "the initial arithmetic-rule was not" + Environment.NewLine
                                   + "correct or was missing and became" + Environment.NewLine
                                   + "replaced with 'Leben2,3 Neue3'.";
            // English column 7 keeps the doubled line break before the instruction sentence and
            // names the folder in single quotes.
            MessageBoxTexte2[1, 7] = "the arithmetic-rule-file, necessary" + Environment.NewLine
                                   + "for the formation-course, was not found !" + Environment.NewLine + Environment.NewLine
                                   + "Please make sure that these is saved in the" + Environment.NewLine
                                   + "directory 'Rechnen' below the program-file.";
            MessageBoxTexte2[1, 8] = "free";
            MessageBoxTexte2[1, 9] = "free";
            MessageBoxTexte2[1, 10] = "free";
            MessageBoxTexte2[1, 11] = "free";

            /******** Message-Texte - Spanisch **********/
            MessageBoxTexte2[2, 0] = "no es suficientemente la memoria disponible." + Environment.NewLine + Environment.NewLine
                                   + "Agrade algunas aplicaciones cerca.";
            // Row 2 of MessageBoxTexte2 is Spanish, filled in the same slot order.
            MessageBoxTexte2[2, 1] = "el archivo no puede crearse" + Environment.NewLine
                                   + "ni puede escribirse.";
            // Spanish column 2 spreads over four lines and keeps the quoted rule name unchanged.
            MessageBoxTexte2[2, 2] = "por lo menos un aritmética-regla no era" + Environment.NewLine
                                   + "correctamente o estaba extrañando" + Environment.NewLine
                                   + "y se volvió a través de 'Leben Neue'" + Environment.NewLine
                                   + "reemplazó así como complementó.";
            MessageBoxTexte2[2, 3] = "por lo menos un aritmética-regla no era" + Environment.NewLine
                                   + "correctamente y no se memorizar con.";
            MessageBoxTexte2[2, 4] = "free";
            MessageBoxTexte2[2, 5] = "un rendimiento simultáneo de los sonido-" + Environment.NewLine
                                   + "archivos (Direct Sound) no es posible.";
            // Spanish column 6 keeps the quoted rule name exactly as in the other rows.
            MessageBoxTexte2[2, 6] = "el aritmética-regla inicial no era" + Environment.NewLine
                                   + "correcto o estaba extrañando y se" + Environment.NewLine
                                   + "reemplazó con 'Leben2,3 Neue3'.";
            // Spanish column 7 joins its first three parts with single line breaks and names the
            // folder in single quotes.
            MessageBoxTexte2[2, 7] = "¡el aritmética-regla-archivo, necesario" + Environment.NewLine
                                   + "para el formación-curso, no se encontró!" + Environment.NewLine
                                   + "Por favor asegúrese que éstos se salvan en el directorio" + Environment.NewLine
                                   + "'Rechnen' debajo del programa-archivo.";
            MessageBoxTexte2[2, 8] = "free";
            MessageBoxTexte2[2, 9] = "free";
            MessageBoxTexte2[2, 10] = "free";
            MessageBoxTexte2[2, 11] = "free";

            /******** Message-Texte - Portugiesisch *****/
            MessageBoxTexte2[3, 0] = "Não é suficientemente memória disponível." + Environment.NewLine + Environment.NewLine
                                   + "Por favor íntimo algumas aplicações.";
            // Row 3 of MessageBoxTexte2 is Portuguese, filled in the same slot order.
            MessageBoxTexte2[3, 1] = "o arquivo não pode ser criado" + Environment.NewLine
                                   + "nem pode ser escrito.";
            // Portuguese column 2 is four lines with the quoted rule name unchanged.
            MessageBoxTexte2[3, 2] = "pelo menos uma aritmética-regra não era" + Environment.NewLine
                                   + "corretamente ou estava perdendo e se" + Environment.NewLine
                                   + "tornou por 'Leben Neue' substituiu" + Environment.NewLine
                                   + "como também completou.";
            MessageBoxTexte2[3, 3] = "pelo menos uma aritmética-regra não era" + Environment.NewLine
                                   + "corretamente e não foi armazenar com.";
            MessageBoxTexte2[3, 4] = "free";
            MessageBoxTexte2[3, 5] = "uma produção simultânea dos som-" + Environment.NewLine
                                   + "arquivos (Direct Sound) não é possível.";
            // Portuguese column 6 repeats the quoted rule name as in the other rows.
            MessageBoxTexte2[3, 6] = "a aritmética-regra inicial não estava" + Environment.NewLine
                                   + "correta ou estava perdendo e foi" + Environment.NewLine
                                   + "substituído com 'Leben2,3 Neue3'.";
            // Portuguese column 7 has the doubled break before the instruction, like the German
            // and English cells.
            MessageBoxTexte2[3, 7] = "o aritmética-regra-arquivo, necessário" + Environment.NewLine
                                   + "para o formação-curso, não foi achado !" + Environment.NewLine + Environment.NewLine
                                   + "Por favor tenha certeza que estes são salvados no diretório" + Environment.NewLine
                                   + "'Rechnen' debaixo do programa-arquivo.";
            MessageBoxTexte2[3, 8] = "free";
            MessageBoxTexte2[3, 9] = "free";
            MessageBoxTexte2[3, 10] = "free";
            MessageBoxTexte2[3, 11] = "free";

            /******** Message-Texte - Italienisch *******/
            MessageBoxTexte2[4, 0] = "Sufficientemente non è memoria disponibile." + Environment.NewLine + Environment.NewLine
                                   + "Accomodi alcuni delle applicaziones.";
            // Row 4 of MessageBoxTexte2 is Italian, with the same column meanings as every other
            // row.
            MessageBoxTexte2[4, 1] = "l'archivio non può essere creato" + Environment.NewLine
                                   + "né può essere scritto.";
            // Italian column 2 is four lines with the quoted rule name unchanged.
            MessageBoxTexte2[4, 2] = "almeno un'aritmetica-regola non era" + Environment.NewLine
                                   + "correttamente o era disperso e" + Environment.NewLine
                                   + "divenne attraverso 'Leben Neue'" + Environment.NewLine
                                   + "sostituì così come completò.";
            MessageBoxTexte2[4, 3] = "almeno un'aritmetica-regola non era" + Environment.NewLine
                                   + "correttamente e non fu memorizzare con.";
            MessageBoxTexte2[4, 4] = "free";
            MessageBoxTexte2[4, 5] = "una produzione simultanea delle suono-" + Environment.NewLine
                                   + "archivio (Direct Sound) non è possibile.";
            // Italian column 6 keeps the same quoted rule name, comma included.
            MessageBoxTexte2[4, 6] = "l'aritmetica-regola iniziale non" + Environment.NewLine
                                   + "aveva ragione o era disperso e fu" + Environment.NewLine
                                   + "sostituito con 'Leben2,3 Neue3'.";
            // Italian column 7 has the doubled break and names the folder in single quotes.
            MessageBoxTexte2[4, 7] = "l'aritmetica-regola-archivio, necessario" + Environment.NewLine
                                   + "per la formazione-corso, non fu trovato!" + Environment.NewLine + Environment.NewLine
                                   + "Per favore si assicura che questi sono salvati" + Environment.NewLine
                                   + "nell'elenco 'Rechnen' sotto la programma-archivio.";
            MessageBoxTexte2[4, 8] = "free";
            MessageBoxTexte2[4, 9] = "free";
            MessageBoxTexte2[4, 10] = "free";
            MessageBoxTexte2[4, 11] = "free";

            /******** Message-Texte - Französisch *******/
            MessageBoxTexte2[5, 0] = "Ce n'est pas mémoire disponible suffisamment." + Environment.NewLine + Environment.NewLine
                                   + "S'il vous plaît proche quelques applications.";
            // Row 5 of MessageBoxTexte2 is French and the last row; indices beyond 5 in the first
            // dimension throw IndexOutOfRangeException.
            MessageBoxTexte2[5, 1] = "Le fichier ne peut pas être créé" + Environment.NewLine
                                   + "ni peut être écrit.";
            // French column 2 is four lines and keeps the quoted rule name unchanged.
            MessageBoxTexte2[5, 2] = "au moins une règle arithmétique n'était pas" + Environment.NewLine
                                   + "correctement ou manquait et est" + Environment.NewLine
                                   + "devenu à travers 'Leben Neue' a" + Environment.NewLine
                                   + "remplacé aussi bien qu'a augmenté.";
            MessageBoxTexte2[5, 3] = "au moins une règle arithmétique n'était pas" + Environment.NewLine
                                   + "correctement et n'a pas été sauvée avec.";
            MessageBoxTexte2[5, 4] = "free";
            MessageBoxTexte2[5, 5] = "une dépense simultanée des fichiers" + Environment.NewLine
                                   + "de son (Direct Sound) n'est pas possible.";
            // French column 6 repeats the quoted rule name used in every other row.
            MessageBoxTexte2[5, 6] = "la règle arithmétique initiale n'était" + Environment.NewLine
                                   + "pas correcte ou manquait et a été" + Environment.NewLine
                                   + "remplacé avec 'Leben2,3 Neue3'.";
            // French column 7 is the last message with content in the table. Like the other rows,
            // it keeps the doubled break before its instruction and names the folder in single
            // quotes.
            MessageBoxTexte2[5, 7] = "le règle fichier arithmétique, nécessaire" + Environment.NewLine
                                   + "pour le formation cours, n'a pas été trouvé !" + Environment.NewLine + Environment.NewLine
                                   + "S'il vous plaît assurez-vous que ceux-ci sont sauvés dans le" + Environment.NewLine
                                   + "répertoire 'Rechnen' en dessous le programme fichier.";
            MessageBoxTexte2[5, 8] = "free";
            MessageBoxTexte2[5, 9] = "free";
            MessageBoxTexte2[5, 10] = "free";
            MessageBoxTexte2[5, 11] = "free";
        }
    }
}
