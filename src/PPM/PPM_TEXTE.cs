/*
 * Fills static lookup tables with the program's user-facing texts in six languages, indexed first
 * by language and then by message slot. The tables get their fixed sizes when the type is
 * initialized, but every cell stays null until an instance is constructed. The constructor then
 * writes every cell, so a PPM_TEXTE must be created before any text is read. Callers read a string
 * directly by language number and message number. Nothing here picks the current language, builds
 * a message box or fills in the %u markers.
 */
using System;

namespace PPM
{
    /// <summary>
    /// The public members are static string arrays, which are CLS-compliant types, so the attribute
    /// holds for everything this class adds.
    /// </summary>
    [CLSCompliant(true)]
    public class PPM_TEXTE : PPM_MENUE_TEXTE
    {
        /// <summary>
        /// The first index is the language, 0 to 5 in the order named at the top of the
        /// constructor. The second index is the text slot, 0 to 3. Any index outside these ranges
        /// throws IndexOutOfRangeException, and a read before the constructor has run returns null.
        /// </summary>
        static public string[,] ProjektTexte = new string[6, 4];
        /// <summary>
        /// The constructor comments number these texts "case n,m". The n picks one of the three
        /// message tables (0 here, 1 for MessageBoxTexte2, 2 for MessageBoxTexte3), and the m is
        /// the second index. For example, case 0,4 is MessageBoxTexte[language, 4]. The first index
        /// is the language, as in ProjektTexte.
        /// </summary>
        static public string[,] MessageBoxTexte = new string[6, 6];
        /// <summary>
        /// Second message table, written as cases 1,0 to 1,5. It is indexed [language, m] with the
        /// same language order as the other tables.
        /// </summary>
        static public string[,] MessageBoxTexte2 = new string[6, 6];
        /// <summary>
        /// Third message table, written as cases 2,0 to 2,5. Most of its texts carry %u markers
        /// where a number belongs. .NET composite formatting such as String.Format uses {0}-style
        /// holes, so it leaves %u in the text unchanged.
        /// </summary>
        static public string[,] MessageBoxTexte3 = new string[6, 6];

        /// <summary>
        /// An instance constructor writes static fields, so every construction overwrites all 132
        /// cells (6×4 plus 3×6×6) with the same literals. Building a second instance changes no
        /// text. Building none leaves every lookup null.
        /// </summary>
        public PPM_TEXTE()
        {
            // deutsch, english, español, português, italiano, français

            // ProjektTexte[,0]: Text der Caption und der Programmname in der Taskleiste
            ProjektTexte[0, 0] = "Perpetuum mobile";
            // The caption is the same in every language row, so switching the language index never
            // changes the window title text.
            ProjektTexte[1, 0] = "Perpetuum mobile";
            ProjektTexte[2, 0] = "Perpetuum mobile";
            ProjektTexte[3, 0] = "Perpetuum mobile";
            ProjektTexte[4, 0] = "Perpetuum mobile";
            ProjektTexte[5, 0] = "Perpetuum mobile";

            // ProjektTexte[,1]: Text des Aboutfensters (wird in About eingefügt)
            ProjektTexte[0, 1] = "Grafikanimation mit bewegten Bällen!" +
            Environment.NewLine + Environment.NewLine +
            "Bitte besuchen Sie unseren Download-Shop und " +
            "unsere Seite für Entwickler auf www.vendor.example";

            // The about texts use Environment.NewLine, which is CR LF on Windows, while the
            // message texts below use a bare "\n". The two newlines in a row leave one empty line
            // between the opening sentence and the request to visit the download shop.
            ProjektTexte[1, 1] = "Graphics animation with moving balls!" +
            Environment.NewLine + Environment.NewLine +
            "Please visit our Download-Shop and our side " +
            "for developers on www.vendor.example";

            ProjektTexte[2, 1] = "La animación de los gráficos con " +
            "las pelotas mudanza!" + Environment.NewLine +
            Environment.NewLine + "Por favor visite nuestro " +
            "Descargar-tienda y nuestro lado para diseñadores en " +
            "www.vendor.example";

            ProjektTexte[3, 1] = "Animação de gráficos com bolas " +
            "comoventes!" + Environment.NewLine +
            Environment.NewLine + "Por favor visita nosso " +
            "Baixar-loja e nosso lado para fomentador em " +
            "www.vendor.example";

            ProjektTexte[4, 1] = "L'animazione grafica con palle " +
            "commoventi!" + Environment.NewLine + Environment.NewLine +
            "Per favore visiti nostro Scarica-negozio e " +
            "nostro lato per sviluppatore su www.vendor.example";

            ProjektTexte[5, 1] = "Animation graphique avec les " +
            "balles en mouvement!" + Environment.NewLine +
            Environment.NewLine +
            "S'il vous plaît visite notre Téléchargez le magasin et " +
            "notre côté pour développeurs " +
            "sur www.vendor.example";

            // ProjektTexte[,2]: in der statusBar wenn nichts geöffnet ist
            ProjektTexte[0, 2] = "Perpetuum mobile bereit...";
            // The idle status texts are the fixed program name followed by a translated word and
            // an ellipsis. They are shown when nothing is open, as the comment above describes.
            ProjektTexte[1, 2] = "Perpetuum mobile ready...";
            ProjektTexte[2, 2] = "Perpetuum mobile dispuesto...";
            ProjektTexte[3, 2] = "Perpetuum mobile disposto...";
            ProjektTexte[4, 2] = "Perpetuum mobile disposto...";
            ProjektTexte[5, 2] = "Perpetuum mobile prêt...";

            // ProjektTexte[,3]: Text des Eigentümers in der Proceslist
            ProjektTexte[0, 3] = "Perpetuum mobile (Testversion)";
            // The label is the program name with a translated trial marker in parentheses. Only
            // the marker changes from one language to another.
            ProjektTexte[1, 3] = "Perpetuum mobile (Test-version)";
            ProjektTexte[2, 3] = "Perpetuum mobile (Prueba-versión)";
            ProjektTexte[3, 3] = "Perpetuum mobile (Teste-versão)";
            ProjektTexte[4, 3] = "Perpetuum mobile (Prova-versione)";
            ProjektTexte[5, 3] = "Perpetuum mobile (Version de test)";

            // MessageBoxTexte: Meldungen 0,0 bis 0,5

            // case 0,0
            MessageBoxTexte[0, 0] = "Bitte öffnen Sie mit dem " +
            "Internet Explorer die" + "\n" +
            "HTML-Datei 'HTMLHelp/Deutsch/ppmo06lj.htm";
            // Each language row of case 0,0 names a help page in its own language folder under
            // HTMLHelp: English here, then Spanish, Portuguese, Italian and French. A row index
            // that does not match the language would point the user to a page in another language.
            MessageBoxTexte[1, 0] = "Please open with the " +
            "Internet Explorer the" + "\n" +
            "HTML file 'HTMLHelp/English/ppmo06lj.htm'.";
            MessageBoxTexte[2, 0] = "Por favor abra con la " +
            "Internet Explorer el" + "\n" +
            "archivo de HTML " +
            "'HTMLHelp/Spanish/ppmo06lj.htm'.";
            MessageBoxTexte[3, 0] = "Por favor abra com a " +
            "Internet Explorer o arquivo"
            + "\n" +
            "de HTML " +
            "'HTMLHelp/Portuguese/ppmo06lj.htm'.";
            MessageBoxTexte[4, 0] = "Per favore apra con " +
            "l'Internet Explorer" + "\n" +
            "l'archivio di HTML " +
            "'HTMLHelp/Italian/ppmo06lj.htm'.";
            MessageBoxTexte[5, 0] = "S'il vous plaît ouvrez avec " +
            "l'Internet Explorer" + "\n" +
            "le HTML " +
            "fichier 'HTMLHelp/French/ppmo06lj.htm'.";

            // case 0,1
            MessageBoxTexte[0, 1] = "frei";
            // Case 0,1 holds a one-word filler in every row, German in row 0 and English in the
            // others. Every cell therefore holds a string, and a lookup of this slot never returns
            // null once the constructor has run.
            MessageBoxTexte[1, 1] = "free";
            MessageBoxTexte[2, 1] = "free";
            MessageBoxTexte[3, 1] = "free";
            MessageBoxTexte[4, 1] = "free";
            MessageBoxTexte[5, 1] = "free";

            // case 0,2
            MessageBoxTexte[0, 2] = "Der Showablauf und der " +
            "Beschleunigungssensor" + "\n" +
            "werden für das Reaktionsspiel beendet.";
            // Case 0,2 tells the user that the show sequence and the acceleration sensor are
            // stopped for the reaction game. The "\n" splits the text into two lines.
            MessageBoxTexte[1, 2] = "the show-course and the " +
            "acceleration sensor" + "\n" +
            "are finished for the reaction-game.";
            MessageBoxTexte[2, 2] = "El Espetáculo-curso y el " +
            "sensor de aceleración" +
            "\n" + "están acabados para el juego de " +
            "la reacción.";
            MessageBoxTexte[3, 2] = "O espetáculo-curso e o " +
            "sensor de aceleração" +
            "\n" + "está acabado para o jogo de " +
            "reação.";
            MessageBoxTexte[4, 2] = "Il show-corso e il sensore di " +
            "accelerazione" +
            "\n" + "sono finiti per il gioco di " +
            "reazione.";
            MessageBoxTexte[5, 2] = "Le spectacle cours et le " +
            "capteur d'accélération" +
            "\n" +
            "sont finis pour le jeu de la réaction.";

            // case 0,3
            MessageBoxTexte[0, 3] = "Es steht leider kein " +
            "Umgebungslichtsensor zur Verfügung.";
            // Case 0,3 is a single-line notice that no ambient light sensor is present. It has no
            // line break in any language.
            MessageBoxTexte[1, 3] = "There is unfortunately no " +
            "ambient light sensor.";
            MessageBoxTexte[2, 3] =
            "Desafortunadamente no hay sensor de luz ambiental.";
            MessageBoxTexte[3, 3] = "Infelizmente não há sensor de " +
            "luz ambiente.";
            MessageBoxTexte[4, 3] =
            "Sfortunatamente non c'è sensore di luce ambientale.";
            MessageBoxTexte[5, 3] = "Il n'y a malheureusement pas " +
            "de capteur de lumière ambiante.";

            // case 0,4
            MessageBoxTexte[0, 4] = "Es steht kein " +
            "Beschleunigungssensor zur Verfügung." +
            "\n" + "Es kann nur ein Simulator " +
            "verwendet werden. ";
            // Case 0,4 reports that no acceleration sensor exists and that only a simulator can be
            // used. The "\n" puts the two statements on separate lines.
            MessageBoxTexte[1, 4] = "There is no acceleration " +
            "sensor." + "\n" +
            "It can only be used a simulator.";
            MessageBoxTexte[2, 4] = "No hay ninguna sensor de " +
            "aceleración." +
            "\n" + "Sólo se puede utilizar un " +
            "simulador.";
            MessageBoxTexte[3, 4] = "Não há nenhum sensor de " +
            "aceleração." +
            "\n" + "Ele só pode ser usado um " +
            "simulador.";
            MessageBoxTexte[4, 4] = "Non esiste un sensore di " +
            "accelerazione." + "\n" +
            "Può essere utilizzato solo un simulatore.";
            MessageBoxTexte[5, 4] =
            "Il n'existe pas de capteur d'accélération." +
            "\n" +
            "Il peut uniquement être utilisé un simulateur.";

            // case 0,5
            MessageBoxTexte[0, 5] = "die Hintergrundbitmap konnte " +
            "nicht erzeugt werden !" + "\n" +
            "Wahrscheinlicher Grund: Speichermangel." +
            "\n" + "Bitte schließen Sie einige " +
            "Anwendungen !";
            // Case 0,5 reports that the background bitmap could not be created, names memory
            // shortage as the likely reason and asks the user to close applications. The same
            // three-line pattern is reused for case 1,0.
            MessageBoxTexte[1, 5] = "The background-bitmap could " +
            "not be generated !" + "\n" +
            "Likely reason: memory-lack." + "\n" +
            "Please close some applications !";
            MessageBoxTexte[2, 5] = "¡El fondo-bitmap no podría " +
            "generarse!" + "\n" +
            "La razón Probable: memoria-falte." + "\n" +
            "¡Agrade algunas aplicaciones cerca!";
            MessageBoxTexte[3, 5] = "O fundo-bitmap não pôde ser " +
            "gerado!" + "\n" +
            "Razão Provável: memória-falta." + "\n" +
            "Por favor íntimo algumas aplicações !";
            MessageBoxTexte[4, 5] = "Lo sfondo-bitmap non poteva " +
            "essere generato !" + "\n" +
            "Ragione Probabile: la memoria-mancanza." +
            "\n" +
            "Accomodi vicino delle programmi !";
            MessageBoxTexte[5, 5] = "L'arrière-plan-bitmap ne " +
            "pourraient pas être produits !" + "\n" +
            "Raison Possible: mémoire manque." + "\n" +
            "S'il vous plaît proche quelques programmes !";

            // Meldungen 0,0 bis 0,5 Ende

            // Meldungen 1,0 bis 1,5

            // case 1,0
            MessageBoxTexte2[0, 0] = "Fehler bei dem Erzeugen " +
            "eines Ballobjektes !" + "\n" +
            "Wahrscheinlicher Grund: Speichermangel." +
            "\n" + "Bitte schließen Sie einige " +
            "Anwendungen !";
            // Case 1,0 reports a failure to create a ball object, with the same probable reason
            // and request as case 0,5.
            MessageBoxTexte2[1, 0] = "Error when generating a " +
            "ball-object !" + "\n" +
            "Likely reason: memory-lack." + "\n" +
            "Please close some applications !";
            MessageBoxTexte2[2, 0] = "¡Error al generar un " +
            "pelota-objeto!" + "\n" +
            "La razón Probable: memoria-falte." +
            "\n" +
            "¡Agrade algunas aplicaciones cerca!";
            MessageBoxTexte2[3, 0] = "Erro ao gerar um bola-objeto" +
            "\n" +
            "Razão Provável: memória-falta." + "\n" +
            "Por favor íntimo algumas aplicações !";
            MessageBoxTexte2[4, 0] = "Errore quando generando una " +
            "palla-oggetto !" + "\n" +
            "Ragione Probabile: la memoria-mancanza." +
            "\n" +
            "Accomodi vicino delle programmi !";
            MessageBoxTexte2[5, 0] = "L'erreur quand produire un " +
            "balle objet" + "\n" +
            "Raison Possible: mémoire manque." + "\n" +
            "S'il vous plaît proche quelques programmes !";

            // case 1,1
            MessageBoxTexte2[0, 1] = "die letzte geladene " +
            "Animationsdatei";
            // Case 1,1 holds a lower-case noun phrase ("the last loaded animation file") rather
            // than a full sentence. It is stored per language like the other texts.
            MessageBoxTexte2[1, 1] = "the last loaded animation " +
            "file";
            MessageBoxTexte2[2, 1] = "el último archivo de " +
            "animación cargado";
            MessageBoxTexte2[3, 1] = "o último arquivo de " +
            "animação carregado";
            MessageBoxTexte2[4, 1] = "l'ultimo file di animazione " +
            "caricato";
            MessageBoxTexte2[5, 1] = "le dernier fichier " +
            "d'animation chargé";

            // case 1,2
            MessageBoxTexte2[0, 2] = "frei neu";
            // Cases 1,2 to 1,4 hold the German filler word in every language row. Row 0 of case
            // 1,2 differs from the others.
            MessageBoxTexte2[1, 2] = "frei";
            MessageBoxTexte2[2, 2] = "frei";
            MessageBoxTexte2[3, 2] = "frei";
            MessageBoxTexte2[4, 2] = "frei";
            MessageBoxTexte2[5, 2] = "frei";

            // case 1,3
            MessageBoxTexte2[0, 3] = "frei";
            MessageBoxTexte2[1, 3] = "frei";
            MessageBoxTexte2[2, 3] = "frei";
            MessageBoxTexte2[3, 3] = "frei";
            MessageBoxTexte2[4, 3] = "frei";
            MessageBoxTexte2[5, 3] = "frei";

            // case 1,4
            MessageBoxTexte2[0, 4] = "frei";
            MessageBoxTexte2[1, 4] = "frei";
            MessageBoxTexte2[2, 4] = "frei";
            MessageBoxTexte2[3, 4] = "frei";
            MessageBoxTexte2[4, 4] = "frei";
            MessageBoxTexte2[5, 4] = "frei";

            // case 1,5
            MessageBoxTexte2[0, 5] = "es ist keine gleichzeitige " +
            "Ausgabe der" + "\n" +
            "Klangdateien (Direct Sound) möglich";
            // Case 1,5 reports that Direct Sound cannot play the sound files at the same time. The
            // "\n" breaks the line after the first part of the hyphenated compound for "sound
            // files", so the two halves of that word fall on different lines.
            MessageBoxTexte2[1, 5] = "a simultaneous output of the " +
            "sound-" + "\n" +
            "files (Direct Sound) is not possible.";
            MessageBoxTexte2[2, 5] = "un rendimiento simultáneo de " +
            "los sonido-" + "\n" +
            "archivos (Direct Sound) no es posible.";
            MessageBoxTexte2[3, 5] = "uma produção simultânea dos " +
            "som-" + "\n" +
            "arquivos (Direct Sound) não é possível.";
            MessageBoxTexte2[4, 5] = "una produzione simultanea " +
            "delle suono-" + "\n" +
            "archivio (Direct Sound) non è possibile.";
            MessageBoxTexte2[5, 5] = "une dépense simultanée des " +
            "fichiers de" + "\n" +
            "son (Direct Sound) n'est pas possible.";

            // Meldungen 1,0 bis 1,5 Ende

            // Meldungen 2,0 bis 2,5

            // case 2,0
            MessageBoxTexte3[0, 0] = "Die Raumtiefe und die " +
            "Schwerkraft sind" +
            "\n" + "für das Reaktionsspiel auf %u " +
            "begrenzt.";
            // Case 2,0 says that room depth and gravity are limited for the reaction game, with
            // one %u marker where the limit belongs. Every language row has exactly one marker.
            MessageBoxTexte3[1, 0] = "The room-depth and the " +
            "gravity are" +
            "\n" + "restricted for the " +
            "reaction-game on %u.";
            MessageBoxTexte3[2, 0] = "El espacio-profundidad y la " +
            "gravedad se" +
            "\n" + "restringen para el " +
            "reacción-juego en %u.";
            MessageBoxTexte3[3, 0] =
            "O quarto-profundidade e a gravidade são" +
            "\n" + "restringidas para o " +
            "reação-jogo em %u.";
            MessageBoxTexte3[4, 0] = "La stanza-profondità e la " +
                                        "gravità sono" +
            "\n" + "restrette per la " +
            "reazione-gioco %u.";
            MessageBoxTexte3[5, 0] =
            "La profondeur de pièce et la gravité sont" +
            "\n" + "restreintes pour le " +
            "réaction jeu sur %u.";

            // case 2,1
            MessageBoxTexte3[0, 1] = "Die Raumtiefe kann nicht über " +
            "%u erhöht werden" +
            "\n" + "weil sonst die Bälle zu groß " +
            "werden und" +
            "\n" + "ist auf %u begrenzt.";
            // Case 2,1 has two %u markers, and each language row keeps them in the same order.
            // Replacing the markers one after another therefore puts the same values in the same
            // places in every language. The text spans three lines, split by two "\n".
            MessageBoxTexte3[1, 1] = "The room-depth cannot be " +
            "increased" +
            "\n" + "over %u since the balls become " +
            "too big" +
            "\n" + "otherwise and is restricted " +
            "onto %u.";
            MessageBoxTexte3[2, 1] = "El espacio-profundidad no " +
            "puede aumentarse encima" +
            "\n" + "de %u desde que las pelotas se " +
            "puestas demasiado" +
            "\n" + "grande por otra parte y se " +
            "restringe hacia %u.";
            MessageBoxTexte3[3, 1] = "O quarto-profundidade não pode " +
            "ser aumentado em" +
            "\n" + "cima de %u desde que as bolas " +
            "ficam muito grandes" +
            "\n" + "caso contrário e são restringido " +
            "sobre %u.";
            MessageBoxTexte3[4, 1] = "La stanza-profondità non può " +
            "essere aumentata" +
            "\n" +
            "su %u da quando le palle divenute altrimenti" +
            "\n" + "troppo grande e è restretto sopra " +
            "%u.";
            MessageBoxTexte3[5, 1] = "La profondeur de pièce ne peut " +
            "pas être augmentée" +
            "\n" + "sur %u depuis que les balles " +
            "deviennent trop" +
            "\n" + "grandes autrement et est restreint " +
                                        "sur %u.";

            // case 2,2
            MessageBoxTexte3[0, 2] = "Die Ballgröße muss für das " +
                                        "Reaktionsspiel" +
            "\n" + "auf %u verringert werden.";
            // Case 2,2 says the ball size must be reduced for the reaction game to the value at
            // its single %u marker.
            MessageBoxTexte3[1, 2] = "The ball-size must be reduced" +
            "\n" + "for the reaction-game " +
            "onto %u.";
            MessageBoxTexte3[2, 2] = "El pelota-tamaño debe " +
            "reducirse" + "\n" +
            "para el reacción-juego hacia %u.";
            MessageBoxTexte3[3, 2] = "O bola-tamanho deve ser " +
                                        "reduzido" +
            "\n" + "para o reação-jogo sobre %u.";
            MessageBoxTexte3[4, 2] =
            "La palla-taglia deve essere ridotta" +
            "\n" +
            "per la reazione-gioco sopra %u.";
            MessageBoxTexte3[5, 2] = "La balle dimension doit être " +
            "réduite" + "\n" +
            "pour le réaction jeu sur %u.";

            // case 2,3
            MessageBoxTexte3[0, 3] = "Die Ballgröße kann nicht über " +
                                        "%u erhöht werden.";
            // Case 2,3 is a single-line notice that the ball size cannot be raised above %u.
            // Unlike the other messages in this table, it has no "\n" in any row.
            MessageBoxTexte3[1, 3] =
            "The ball-size cannot be increased over %u";
            MessageBoxTexte3[2, 3] = "El pelota-tamaño no puede " +
                                        "aumentarse encima de %u";
            MessageBoxTexte3[3, 3] = "O bola-tamanho não pode ser " +
                                        "aumentado em cima de %u";
            MessageBoxTexte3[4, 3] = "La palla-taglia non può essere " +
                                        "aumentata su %u";
            MessageBoxTexte3[5, 3] = "La balle dimension ne peut pas " +
                                        "être augmentée sur %u";

            // case 2,4
            MessageBoxTexte3[0, 4] =
            "In diesem Raum können sich bei einer Ballgröße von" +
            "\n" +
            "%u und einer Raumtiefe von %u nur %u Bälle bewegen.";
            // Case 2,4 has three %u markers: ball size, then room depth, then the number of balls
            // that can move. Every language row keeps that order, so filling the markers one after
            // another in this order gives the same meaning in each language. For example, the
            // values 10, 20 and 5 read as size 10, depth 20 and only 5 balls in every row. The
            // Spanish, Portuguese, Italian and French rows break over three lines instead of two.
            MessageBoxTexte3[1, 4] =
            "In this room can move with a ball-size of" +
            "\n" + "%u and a room-depth of %u only %u " +
                                        "balls.";
            MessageBoxTexte3[2, 4] =
            "En este espacio puede mover con un" + "\n" +
            "pelota-tamaño de %u y un espacio-" + "\n" +
            "profundidad de %u sólo pelotas de %u.";
            MessageBoxTexte3[3, 4] =
            "Neste quarto pode mover com um" + "\n" +
            "bola-tamanho de %u e um quarto-" + "\n" +
            "profundidade de %u só bolas de %u.";
            MessageBoxTexte3[4, 4] = "In questa stanza può muoversi " +
                                        "con" + "\n" +
            "una palla-taglia di %u ed una stanza-" +
            "\n" + "profondità di %u solamente palle " +
                                        "di %u.";
            MessageBoxTexte3[5, 4] = "Dans cette pièce peut déplacer " +
                                        "avec une" +
            "\n" + "balle dimension de %u et une " +
                                        "profondeur" +
            "\n" + "de pièce de %u seulement balles " +
                                        "%u.";

            // case 2,5
            MessageBoxTexte3[0, 5] = "frei";
            // Case 2,5 holds the German filler word in all six rows, so this last slot also
            // returns a string for every language index.
            MessageBoxTexte3[1, 5] = "frei";
            MessageBoxTexte3[2, 5] = "frei";
            MessageBoxTexte3[3, 5] = "frei";
            MessageBoxTexte3[4, 5] = "frei";
            MessageBoxTexte3[5, 5] = "frei";

            // Meldungen 2,0 bis 2,5 Ende
        }
    }
}
