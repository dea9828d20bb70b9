/*
 * Holds the localized captions and descriptions for four application menus in static
 * three-dimensional string tables, which the constructor fills. Each table is indexed as
 * [language, menu slot, kind]. Language runs 0 to 5 in the order German, English, Spanish,
 * Portuguese, Italian, French, matching the C_Languages values. Kind 0 is the visible caption and
 * kind 1 the longer description. The arrays are static but are only written inside the instance
 * constructor, so every element stays null until some code has created a PPM_MENUE_TEXTE object;
 * creating more objects writes the same strings again.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace PPM
{
    /// <summary>
    /// Diese Klasse stellt die Texte für die mehrsprachigen Anwendungsmenüs zur Verfügung.
    /// </summary>
    [CLSCompliant(true)]
    public class PPM_MENUE_TEXTE
    {
        /// <summary>
        /// Der Konstruktor dieser Klasse initialisiert die vom EVVOZO-Programm verwendeten
        /// Zeichenketten für die Kontextmenüs (Rechtsklick) und
        /// die Standardmenüs "Extras-Raumposition" und "Extras-Raumgrafik".
        /// - KontextMenueTexte = Zeichenketten für die PopDown-Menüs
        /// - EVVOZOMenueTexte     = Zeichenketten für das Standardmenü
        /// </summary>
        public PPM_MENUE_TEXTE ()
        {
            #region ##### Kontextmenüs = Rechtsklick #####
            //_____________________________________________________________
            //
            //                   ##### Deutsch #####
            KontextMenueTexte[0,0,0] = "&Showablauf";
            // The German context menu slots continue after slot 0. In every caption the ampersand
            // marks the next letter as the keyboard access key, so "&Raumgrafik" is shown as
            // Raumgrafik with R underlined. A literal ampersand in a caption would have to be
            // written as two ampersands.
            KontextMenueTexte[0,1,0] = "&Raumgrafik";
            KontextMenueTexte[0,2,0] = "&Ihre Position";
            KontextMenueTexte[0,3,0] = "&Dialog...";
            // Classic Windows Forms MenuItem objects draw a caption of a single hyphen as a
            // separator line instead of a selectable entry. Slot 4 is the last slot of this table
            // (second bound 5), so the separator ends the context menu. Its kind-1 description is
            // never assigned in any language and stays null.
            KontextMenueTexte[0,4,0] = "-";

            // Kind 1 holds the explanatory text for the slot with the same number. Descriptions
            // exist only for slots 0 to 3, which are the selectable captions.
            KontextMenueTexte[0,0,1] = "Eine Auswahl startet den Showablauf. Hierdurch wird die Zuhörer- zur Zuschauerposition";
            KontextMenueTexte[0,1,1] = "zeigt die Auswahl der Hintergrundgrafik";
            KontextMenueTexte[0,2,1] = "ermöglicht die Auswahl Ihrer Raumposition";
            KontextMenueTexte[0,3,1] = "öffnet das Dialogfenster der Anwendung";
            //_____________________________________________________________
            //
            //                   ##### Englisch #####
            KontextMenueTexte[1,0,0] = "&Show course";
            KontextMenueTexte[1,1,0] = "&Room graphic";
            KontextMenueTexte[1,2,0] = "&Your position";
            KontextMenueTexte[1,3,0] = "&Dialog...";
            // As in every language row of this table, slot 4 is the separator and has no
            // description.
            KontextMenueTexte[1,4,0] = "-";

            KontextMenueTexte[1,0,1] = "A selection starts the show course. Hereby changes the listener- to the spectator position.";
            KontextMenueTexte[1,1,1] = "shows the selection of the background graphic";
            KontextMenueTexte[1,2,1] = "makes possible the selection of your room position";
            KontextMenueTexte[1,3,1] = "opens the dialog window of the application";
            //_____________________________________________________________
            //
            //                   ##### Spanisch #####
            KontextMenueTexte[2,0,0] = "&Espectáculo curso";
            // The access key is g rather than the leading E, so it differs from the E that slot 0
            // of the same Spanish menu already uses.
            KontextMenueTexte[2,1,0] = "Espacio &gráfico";
            KontextMenueTexte[2,2,0] = "&Su posición";
            KontextMenueTexte[2,3,0] = "&Diálogo...";
            KontextMenueTexte[2,4,0] = "-";

            KontextMenueTexte[2,0,1] = "Una selección empieza el mostrar curso. Por la presente los cambios el oyente- al espectador posición.";
            KontextMenueTexte[2,1,1] = "muestras la selección del gráfico del fondo";
            KontextMenueTexte[2,2,1] = "las hechuras posible la selección de su espazio posición";
            KontextMenueTexte[2,3,1] = "abre el diálogo ventana de la aplicación";            
            //_____________________________________________________________
            //
            //                   ##### Portugiesisch #####
            KontextMenueTexte[3,0,0] = "&Espetáculo curso";
            // Portuguese also moves the key of slot 1 to g, because slot 0 starts with E.
            KontextMenueTexte[3,1,0] = "Espaço &gráfico";
            KontextMenueTexte[3,2,0] = "&S&ua posição";
            KontextMenueTexte[3,3,0] = "&Diálogo...";
            KontextMenueTexte[3,4,0] = "-";

            KontextMenueTexte[3,0,1] = "Uma seleção começa o espetáculo curso. Por este meio mudanças o ouvinte- para o espectador posição.";
            KontextMenueTexte[3,1,1] = "visões a seleção do gráfico de fundo";
            KontextMenueTexte[3,2,1] = "torna possível a seleção de seu espaco posição";
            KontextMenueTexte[3,3,1] = "abre o diálogo janela da aplicação";     
            //_____________________________________________________________
            //
            //                   ##### Italienisch #####
            KontextMenueTexte[4,0,0] = "&Show corso";
            // The Italian captions give the selectable slots the access keys S, g, p and D.
            KontextMenueTexte[4,1,0] = "Spazio &grafico";
            KontextMenueTexte[4,2,0] = "Sua &posizione";
            KontextMenueTexte[4,3,0] = "&Dialogo...";
            KontextMenueTexte[4,4,0] = "-";

            KontextMenueTexte[4,0,1] = "Una selezione avvia la show corso. Col presente i cambi l'ascoltatore- alla spettatore posizione.";
            KontextMenueTexte[4,1,1] = "viste la selezione dello sfondo grafico";
            KontextMenueTexte[4,2,1] = "consentite la scelta della Sua posizione di spazio";
            KontextMenueTexte[4,3,1] = "apre la dialogo-finestra della applicazione";  
            //_____________________________________________________________
            //
            //                   ##### Französisch #####
            KontextMenueTexte[5,0,0] = "&Spectacle cours";
            // The French captions use S, E, V and D as access keys for slots 0 to 3.
            KontextMenueTexte[5,1,0] = "&Espace graphique";
            KontextMenueTexte[5,2,0] = "&Votre position";
            KontextMenueTexte[5,3,0] = "&Dialogue...";
            KontextMenueTexte[5,4,0] = "-";

            KontextMenueTexte[5,0,1] = "Une sélection commence le spectacle cours. Par ceci changements l'auditeur- à la spectateur place.";
            KontextMenueTexte[5,1,1] = "montrez le choix de graphique d'arrière-plan";
            KontextMenueTexte[5,2,1] = "facilitez le choix de votre position d'espace";
            KontextMenueTexte[5,3,1] = "ouvrez la fenêtre de dialogue de l'application";
            #endregion

            #region ##### Standardmenü #####
            //_____________________________________________________________
            //
            //                   ##### Deutsch #####
            EVVOZOMenueTexte[0,0,0] = "&Showablauf";
            // The standard menu table is one slot wider than the context table. Slots 0 to 4 hold
            // the show, room graphic, position, dialog and separator entries, as in
            // KontextMenueTexte, and slot 5 adds the exit entry after the separator. The strings
            // are separate literals, so editing a text in one table leaves the other unchanged.
            EVVOZOMenueTexte[0,1,0] = "&Raumgrafik";
            EVVOZOMenueTexte[0,2,0] = "&Ihre Position";
            EVVOZOMenueTexte[0,3,0] = "&Dialog...";
            EVVOZOMenueTexte[0,4,0] = "-";
            // The exit caption is shown as "Beenden !" with B as its access key. In every language
            // the space before the exclamation mark is part of the literal text.
            EVVOZOMenueTexte[0,5,0] = "&Beenden !";

            EVVOZOMenueTexte[0,0,1] = "Eine Auswahl startet den Showablauf. Hierdurch wird die Zuhörer- zur Zuschauerposition";
            EVVOZOMenueTexte[0,1,1] = "zeigt die Auswahl der Hintergrundgrafik";
            EVVOZOMenueTexte[0,2,1] = "ermöglicht die Auswahl Ihrer Raumposition";
            EVVOZOMenueTexte[0,3,1] = "öffnet das Dialogfenster der Anwendung";
            // Slot 5 is the only slot after the separator that has a description.
            // EVVOZOMenueTexte[l,4,1] stays null, as in the context table.
            EVVOZOMenueTexte[0,5,1] = "beendet die Anwendung";
            //_____________________________________________________________
            //
            //                   ##### Englisch #####
            EVVOZOMenueTexte[1,0,0] = "&Show course";
            EVVOZOMenueTexte[1,1,0] = "&Room graphic";
            EVVOZOMenueTexte[1,2,0] = "&Your position";
            EVVOZOMenueTexte[1,3,0] = "&Dialog...";
            EVVOZOMenueTexte[1,4,0] = "-";
            EVVOZOMenueTexte[1,5,0] = "&Close !";

            // This text writes "show-course" with a hyphen, while the English context table writes
            // "show course". The two tables can therefore differ in wording for the same slot.
            EVVOZOMenueTexte[1,0,1] = "A selection starts the show-course. Hereby changes the listener- to the spectator position.";
            EVVOZOMenueTexte[1,1,1] = "shows the selection of the background graphic";
            EVVOZOMenueTexte[1,2,1] = "makes possible the selection of your room position";
            EVVOZOMenueTexte[1,3,1] = "opens the dialog window of the application";
            EVVOZOMenueTexte[1,5,1] = "finishes the application";
            //_____________________________________________________________
            //
            //                   ##### Spanisch #####
            EVVOZOMenueTexte[2,0,0] = "&Espectáculo curso";
            EVVOZOMenueTexte[2,1,0] = "Espacio &gráfico";
            EVVOZOMenueTexte[2,2,0] = "&Su posición";
            EVVOZOMenueTexte[2,3,0] = "&Diálogo...";
            EVVOZOMenueTexte[2,4,0] = "-";
            // The Spanish exit caption starts with an inverted exclamation mark, so the ampersand
            // comes after it and C becomes the access key.
            EVVOZOMenueTexte[2,5,0] = "¡&Cerrar !";

            EVVOZOMenueTexte[2,0,1] = "Una selección empieza el mostrar curso. Por la presente los cambios el oyente- al espectador posición.";
            EVVOZOMenueTexte[2,1,1] = "muestras la selección del gráfico del fondo";
            EVVOZOMenueTexte[2,2,1] = "las hechuras posible la selección de su espazio posición";
            EVVOZOMenueTexte[2,3,1] = "abre el diálogo ventana de la aplicación";            
            EVVOZOMenueTexte[2,5,1] = "acabados la aplicación";
            //_____________________________________________________________
            //
            //                   ##### Portugiesisch #####
            EVVOZOMenueTexte[3,0,0] = "&Espetáculo curso";
            EVVOZOMenueTexte[3,1,0] = "Espaço &gráfico";
            // Here slot 2 uses u as its access key.
            EVVOZOMenueTexte[3,2,0] = "S&ua posição";
            EVVOZOMenueTexte[3,3,0] = "&Diálogo...";
            EVVOZOMenueTexte[3,4,0] = "-";
            EVVOZOMenueTexte[3,5,0] = "&Fim !";

            EVVOZOMenueTexte[3,0,1] = "Uma seleção começa o espetáculo curso. Por este meio mudanças o ouvinte - para o espectador posição.";
            EVVOZOMenueTexte[3,1,1] = "visões a seleção do gráfico de fundo";
            EVVOZOMenueTexte[3,2,1] = "torna possível a seleção de seu espaco posição";
            EVVOZOMenueTexte[3,3,1] = "abre o diálogo janela da aplicação";     
            EVVOZOMenueTexte[3,5,1] = "fim a aplicação";            
            //_____________________________________________________________
            //
            //                   ##### Italienisch #####
            EVVOZOMenueTexte[4,0,0] = "&Show corso";
            EVVOZOMenueTexte[4,1,0] = "Spazio &grafico";
            EVVOZOMenueTexte[4,2,0] = "Sua &posizione";
            EVVOZOMenueTexte[4,3,0] = "&Dialogo...";
            EVVOZOMenueTexte[4,4,0] = "-";
            // The Italian exit caption takes F as its access key, which no other Italian slot of
            // this menu uses.
            EVVOZOMenueTexte[4,5,0] = "&Fine !";

            EVVOZOMenueTexte[4,0,1] = "Una selezione avvia la show corso. Col presente i cambi l'ascoltatore- alla spettatore posizione.";
            EVVOZOMenueTexte[4,1,1] = "viste la selezione dello sfondo grafico";
            EVVOZOMenueTexte[4,2,1] = "consentite la scelta della Sua posizione di spazio";
            EVVOZOMenueTexte[4,3,1] = "apre la dialogo finestra della applicazione";  
            EVVOZOMenueTexte[4,5,1] = "finite la applicazione";            
            //_____________________________________________________________
            //
            //                   ##### Französisch #####
            EVVOZOMenueTexte[5,0,0] = "&Spectacle cours";
            EVVOZOMenueTexte[5,1,0] = "&Espace graphique";
            EVVOZOMenueTexte[5,2,0] = "&Votre position";
            EVVOZOMenueTexte[5,3,0] = "&Dialogue...";
            EVVOZOMenueTexte[5,4,0] = "-";
            // The French standard menu ends up with the distinct access keys S, E, V, D and F.
            EVVOZOMenueTexte[5,5,0] = "&Fin !";

            EVVOZOMenueTexte[5,0,1] = "Une sélection commence le spectacle cours. Par ceci changements l'auditeur- à la spectateur place.";
            EVVOZOMenueTexte[5,1,1] = "montrez le choix de graphique d'arrière-plan";
            EVVOZOMenueTexte[5,2,1] = "facilitez le choix de votre position d'espace";
            EVVOZOMenueTexte[5,3,1] = "ouvrez la fenêtre de dialogue de l'application";
            EVVOZOMenueTexte[5,5,1] = "finissez l'application";            
            #endregion

            #region ##### Raumgrafikmenü #####
            //_____________________________________________________________
            //
            //                   ##### Deutsch #####
            RaumgrafikMenueTexte[0,0,0] = "&Pinsel";
            // The room graphic table has five selectable slots, 0 to 4, and no separator. Every
            // slot has both a caption and a description in every language, so all 6 × 5 × 2 = 60
            // elements are set.
            RaumgrafikMenueTexte[0,1,0] = "&Muster";
            RaumgrafikMenueTexte[0,2,0] = "&Farben";
            // Captions keep the capitalization written here, so German slots 3 and 4 appear with
            // lower-case d and k, which are also their access keys.
            RaumgrafikMenueTexte[0,3,0] = "&durchsichtig";
            RaumgrafikMenueTexte[0,4,0] = "&keine";

            RaumgrafikMenueTexte[0,0,1] = "zeichnet die Raumgrafik mit Pinselmustern und neuen Farben";
            RaumgrafikMenueTexte[0,1,1] = "zeichnet zusätzlich Muster auf die Wandfarben";
            RaumgrafikMenueTexte[0,2,1] = "zeichnet eine Raumgrafik mit neuen Wandfarben";
            RaumgrafikMenueTexte[0,3,1] = "zeichnet die Raumgrafik auf einem durchsichtigen Hintergrund";
            RaumgrafikMenueTexte[0,4,1] = "wählt einen einfarbigen Hintergrund ohne Raumgrafik";
            //_____________________________________________________________
            //
            //                   ##### Englisch #####
            RaumgrafikMenueTexte[1,0,0] = "&Brush";
            // The English room graphic access keys are B, P, c, t and n.
            RaumgrafikMenueTexte[1,1,0] = "&Patterns";
            RaumgrafikMenueTexte[1,2,0] = "&colors";
            RaumgrafikMenueTexte[1,3,0] = "&transparent";
            RaumgrafikMenueTexte[1,4,0] = "&none";

            RaumgrafikMenueTexte[1,0,1] = "draws the room graphic with brush patterns and new colors";
            RaumgrafikMenueTexte[1,1,1] = "draws in addition patterns on the wall colors";
            RaumgrafikMenueTexte[1,2,1] = "draws the room graphic with changed wall colors";
            RaumgrafikMenueTexte[1,3,1] = "draws the room graphic on a transparent background";
            RaumgrafikMenueTexte[1,4,1] = "selects a monochrom background without room graphic";
            //_____________________________________________________________
            //
            //                   ##### Spanisch #####
            RaumgrafikMenueTexte[2,0,0] = "&Cepillo";
            RaumgrafikMenueTexte[2,1,0] = "&Patrones";
            // The key falls on o because Cepillo in slot 0 already takes C.
            RaumgrafikMenueTexte[2,2,0] = "c&olores";
            RaumgrafikMenueTexte[2,3,0] = "&transparente";
            RaumgrafikMenueTexte[2,4,0] = "&ninguno";

            RaumgrafikMenueTexte[2,0,1] = "dibuja el gráfico habitación con motivos de pincel y colores nuevos";
            RaumgrafikMenueTexte[2,1,1] = "dibuja en los patrones de adición en los colores de pared";
            RaumgrafikMenueTexte[2,2,1] = "dibuja un espacio gráfico con los colores cambiados";
            RaumgrafikMenueTexte[2,3,1] = "dibuja el espacio gráfico en un fondo transparente";
            RaumgrafikMenueTexte[2,4,1] = "selecciona un fondo monocromático sin espacio gráfico";
            //_____________________________________________________________
            //
            //                   ##### Portugiesisch #####
            RaumgrafikMenueTexte[3,0,0] = "&Escova";
            // The Portuguese keys are E, P, c, t and n.
            RaumgrafikMenueTexte[3,1,0] = "&Padrãos";
            RaumgrafikMenueTexte[3,2,0] = "&cores";
            RaumgrafikMenueTexte[3,3,0] = "&transparente";
            RaumgrafikMenueTexte[3,4,0] = "&nenhum";

            RaumgrafikMenueTexte[3,0,1] = "desenha o espaço gráfico com padrões escova e novas cores";
            RaumgrafikMenueTexte[3,1,1] = "desenha em padrões de adição sobre as cores da parede";
            RaumgrafikMenueTexte[3,2,1] = "desenha um espaço gráfico com cores mudadas";
            RaumgrafikMenueTexte[3,3,1] = "desenha um espaço gráfico em um fundo transparente";
            RaumgrafikMenueTexte[3,4,1] = "seleciona um fundo monocromático sem espaço gráfico";
            //_____________________________________________________________
            //
            //                   ##### Italienisch #####
            RaumgrafikMenueTexte[4,0,0] = "&Spazzola";
            // The Italian keys are S, D, C, t and n.
            RaumgrafikMenueTexte[4,1,0] = "&Designi";
            RaumgrafikMenueTexte[4,2,0] = "&Colori";
            RaumgrafikMenueTexte[4,3,0] = "&trasparente";
            RaumgrafikMenueTexte[4,4,0] = "&nessuno";

            RaumgrafikMenueTexte[4,0,1] = "disegnate la grafica di spazio con pattern pennello e nuovi colori";
            RaumgrafikMenueTexte[4,1,1] = "richiama in modelli supplementare sui colori di muro";
            RaumgrafikMenueTexte[4,2,1] = "disegnate una grafica di spazio con colori cambiati";
            RaumgrafikMenueTexte[4,3,1] = "disegnate una grafica di spazio su un sfondo trasparente";
            RaumgrafikMenueTexte[4,4,1] = "seleziona un sfondo monocromatico senza spazio grafico";
            //_____________________________________________________________
            //
            //                   ##### Französisch #####
            RaumgrafikMenueTexte[5,0,0] = "&Brosse";
            // The French keys are B, M, c, t and a.
            RaumgrafikMenueTexte[5,1,0] = "&Motifs";
            RaumgrafikMenueTexte[5,2,0] = "&couleurs";
            RaumgrafikMenueTexte[5,3,0] = "&transparent";
            RaumgrafikMenueTexte[5,4,0] = "&aucun";

            RaumgrafikMenueTexte[5,0,1] = "dessinez un art graphique d'espace avec modèles de brosse et de nouvelles couleurs";
            RaumgrafikMenueTexte[5,1,1] = "dessine des motifs additionnel sur les couleurs des murs";
            RaumgrafikMenueTexte[5,2,1] = "dessinez un art graphique d'espace avec les couleurs changées";
            RaumgrafikMenueTexte[5,3,1] = "dessinez un art graphique d'espace sur une origine transparente";
            RaumgrafikMenueTexte[5,4,1] = "sélectionne une origine monochrome sans espace graphique";
            #endregion

            #region #####  Raumpositionmenü #####
            //
            //                   ##### Deutsch #####
            RaumpositionMenueTexte[0,0,0] = "&Bildschirm";
            // The room position table has four slots, 0 to 3, with no separator and no exit entry.
            // Each slot gets a caption and a description in all six languages, so all 6 × 4 × 2 =
            // 48 elements are filled.
            RaumpositionMenueTexte[0,1,0] = "&Raummitte";
            RaumpositionMenueTexte[0,2,0] = "&Fahrstuhl";
            RaumpositionMenueTexte[0,3,0] = "&erster Ball";

            RaumpositionMenueTexte[0,0,1] = "Sie befinden sich vor dem Bildschirm";
            RaumpositionMenueTexte[0,1,1] = "Sie befinden sich mitten im Raum";
            RaumpositionMenueTexte[0,2,1] = "Sie bewegen sich im Raum von oben nach unten und wieder zurück";
            RaumpositionMenueTexte[0,3,1] = "Sie befinden sich an der Position des ersten erzeugten Balls";
            //_____________________________________________________________
            //
            //                   ##### Englisch #####
            RaumpositionMenueTexte[1,0,0] = "&Screen";
            // The English position keys are S, M, E and F.
            RaumpositionMenueTexte[1,1,0] = "&Middle of the room";
            RaumpositionMenueTexte[1,2,0] = "&Elevator";
            RaumpositionMenueTexte[1,3,0] = "&First Ball";

            RaumpositionMenueTexte[1,0,1] = "You are before the screen";
            RaumpositionMenueTexte[1,1,1] = "You are in the middle of the room";
            RaumpositionMenueTexte[1,2,1] = "You move in the room from above downward and back again";
            RaumpositionMenueTexte[1,3,1] = "You are at the position of the first generated ball";
            //_____________________________________________________________
            //
            //                   ##### Spanisch #####
            RaumpositionMenueTexte[2,0,0] = "&Pantalla";
            RaumpositionMenueTexte[2,1,0] = "&Espacio medio";
            RaumpositionMenueTexte[2,2,0] = "&Ascensor";
            RaumpositionMenueTexte[2,3,0] = "&Primero la pelota";

            RaumpositionMenueTexte[2,0,1] = "Usted está antes de la pantella";
            RaumpositionMenueTexte[2,1,1] = "Usted está en el medio del espacio";
            RaumpositionMenueTexte[2,2,1] = "Usted mueve en el espacio de anterior descendente y atrás de nuevo";
            RaumpositionMenueTexte[2,3,1] = "Usted está en la posición del primer pelota generado";
            //_____________________________________________________________
            //
            //                   ##### Portugiesisch #####
            RaumpositionMenueTexte[3,0,0] = "&Tela";
            // The Portuguese position keys are T, M, E and P.
            RaumpositionMenueTexte[3,1,0] = "&Meio do espacio";
            RaumpositionMenueTexte[3,2,0] = "&Elevador";
            RaumpositionMenueTexte[3,3,0] = "&Primeiro bola";

            RaumpositionMenueTexte[3,0,1] = "Você está antes da tela";
            RaumpositionMenueTexte[3,1,1] = "Você está no meio do quarto";
            RaumpositionMenueTexte[3,2,1] = "Você move no quarto de acima descendente e atrás novamente";
            RaumpositionMenueTexte[3,3,1] = "Você está à posição do primeiro bola gerado";
            //_____________________________________________________________
            //
            //                   ##### Italienisch #####
            RaumpositionMenueTexte[4,0,0] = "&Schermo";
            // The Italian position keys are S, M, A and P.
            RaumpositionMenueTexte[4,1,0] = "&Medio della spazio";
            RaumpositionMenueTexte[4,2,0] = "&Ascensore";
            RaumpositionMenueTexte[4,3,0] = "&Prima palla";

            RaumpositionMenueTexte[4,0,1] = "Si trova davanti al schermo";
            RaumpositionMenueTexte[4,1,1] = "Si trova in mezzo allo spazio";
            RaumpositionMenueTexte[4,2,1] = "Lei si muove nella stanza da su discendente ed indietro di nuovo";
            RaumpositionMenueTexte[4,3,1] = "Lei è alla posizione della prima palla generata";
            //_____________________________________________________________
            //
            //                   ##### Französisch #####
            RaumpositionMenueTexte[5,0,0] = "&Ècran";
            // The French slot 0 puts its access key on the accented capital È.
            RaumpositionMenueTexte[5,1,0] = "&Milieu de la espace";
            RaumpositionMenueTexte[5,2,0] = "&Ascenseur";
            RaumpositionMenueTexte[5,3,0] = "&Premier la balle";

            RaumpositionMenueTexte[5,0,1] = "Vous êtes avant l'écran";
            RaumpositionMenueTexte[5,1,1] = "Vous trouvez au milieu de la espace";
            RaumpositionMenueTexte[5,2,1] = "Vous déplacez dans la pièce d'au-dessus descendant et en arrière encore";
            RaumpositionMenueTexte[5,3,1] = "Vous vous trouvez à la position de la première balle produite";
            #endregion

        }//Ende Konstruktor
        //____________________________________________
        //__________________IV________________________
        //
        public static string[,,] KontextMenueTexte   = new string[6,5,2];
        /// <summary>
        /// These tables are static and are allocated with fixed bounds when the type is
        /// initialized, with every element null until the constructor runs. The bounds are [6
        /// languages, slots, 2 kinds]: 5 slots for the context and room graphic tables, 6 here so
        /// that exit slot 5 fits, and 4 for room positions.
        /// </summary>
        public static string[,,] EVVOZOMenueTexte       = new string[6,6,2];
        public static string[,,] RaumgrafikMenueTexte= new string[6,5,2];
        /// <summary>
        /// An index past a bound throws IndexOutOfRangeException rather than returning null. For
        /// example, RaumpositionMenueTexte[0,4,0] throws because this table only has slots 0 to 3.
        /// </summary>
        public static string[,,] RaumpositionMenueTexte= new string[6,4,2];

    };// Ende class PPM_MENUE_TEXTE
}
