/*
 * Holds menu captions and their descriptions for six languages in static three-dimensional string
 * tables, plus two small enums with fixed menu numbers. The field initializers create the tables,
 * but every slot stays null until the instance constructor of BLE_MENUE_TEXTE runs and fills them,
 * so at least one instance must exist before any caption is read. All six tables use the same
 * index order: language first, menu item second, then 0 for the caption or 1 for the description.
 * The language order is German, English, Spanish, Portuguese, Italian, French in every table, so
 * one language index selects matching text in all of them.
 */
using System;

namespace BLE
{   [CLSCompliant(true)] public class BLE_MENUE_TEXTE
{
	/// <summary>
	/// The constructor only writes constants into the static tables and reads nothing. Creating a
	/// second instance simply overwrites the same slots with the same strings. Because the tables
	/// are static, the text is shared by the whole program and does not belong to the instance.
	/// Every assignment must stay inside the dimensions declared on the fields below. For example,
	/// KlangthemaMenueTexte has a second dimension of 9, so writing KlangthemaMenueTexte[0,9,0]
	/// would throw IndexOutOfRangeException here. Construction would then stop part-way and leave
	/// the later tables unfilled.
	/// </summary>
	public BLE_MENUE_TEXTE()
	{
	// Language 0 of KontextMenueTexte: items 0 to 3 are the four settings submenus and item 5
	// opens the dialog. An ampersand before a letter marks the menu access key, so "&Spielstufe"
	// is shown with an underlined S that works as its keyboard shortcut, and the ampersand itself
	// is not displayed.
	KontextMenueTexte[0,0,0] = "&Spielstufe" ;
	KontextMenueTexte[0,0,1] = "zeigt die Schwierigkeitsstufen für den Spielablauf" ;

	KontextMenueTexte[0,1,0] = "&Hintergrund" ;
	KontextMenueTexte[0,1,1] = "zeigt die Auswahl der Hintergrundgrafik" ;

	KontextMenueTexte[0,2,0] = "&Klangthema" ;
	KontextMenueTexte[0,2,1] = "ermöglicht die Auswahl des Klangthemas" ;

	KontextMenueTexte[0,3,0] = "&Zuhörerposition" ;
	KontextMenueTexte[0,3,1] = "ermöglicht die Auswahl Ihrer akustischen Spielposition" ;

	// Items 4 and 6 hold only a hyphen and get no description, so [0,4,1] and [0,6,1] stay null.
	// Code that reads the index-1 slot of such an item gets null, not an empty string. In Windows
	// Forms menus, a caption of a single hyphen is the usual way to request a separator line.
	KontextMenueTexte[0,4,0] = "-" ;

	KontextMenueTexte[0,5,0] = "&Dialog..." ;
	KontextMenueTexte[0,5,1] = "öffnet das Dialogfenster der Anwendung" ;

	// This trailing hyphen at item 6 fills the last slot of the second dimension, which has size
	// 7, so the table has no room for another item unless the field is enlarged.
	KontextMenueTexte[0,6,0] = "-" ;	

	// Language 1 repeats the item order of language 0 exactly, so an item index chosen once refers
	// to the same entry whichever language index is used with it.
	KontextMenueTexte[1,0,0] = "&Game level" ;
	KontextMenueTexte[1,0,1] = "shows the difficulty levels of the game play" ;

	KontextMenueTexte[1,1,0] = "&Background" ;
	KontextMenueTexte[1,1,1] = "shows the selection of the background graphic" ;

	KontextMenueTexte[1,2,0] = "&Sound topic" ;
	KontextMenueTexte[1,2,1] = "enables selection of the sound theme" ;

	KontextMenueTexte[1,3,0] = "&Listener position" ;
	KontextMenueTexte[1,3,1] = "makes possible the selection of your acustic game position" ;

	KontextMenueTexte[1,4,0] = "-" ;

	KontextMenueTexte[1,5,0] = "&Dialog..." ;
	KontextMenueTexte[1,5,1] = "opens the dialog window of the application" ;

	KontextMenueTexte[1,6,0] = "-" ;	

	// Language 2, Spanish, keeps the same item order, with the separators again at items 4 and 6.
	KontextMenueTexte[2,0,0] = "&Nivel de Juego" ;
	KontextMenueTexte[2,0,1] = "muestra los niveles de dificultad para el jugabilidad" ;

	KontextMenueTexte[2,1,0] = "&Fondo" ;
	KontextMenueTexte[2,1,1] = "muestras la selección del gráfico del fondo" ;

	KontextMenueTexte[2,2,0] = "&Tema de Sonido" ;
	KontextMenueTexte[2,2,1] = "permite la selección de la tema de sonido" ;

	KontextMenueTexte[2,3,0] = "&Posición de Oyente" ;
	KontextMenueTexte[2,3,1] = "le permite seleccionar la posición de juego acústica" ;

	KontextMenueTexte[2,4,0] = "-" ;

	KontextMenueTexte[2,5,0] = "&Diálogo..." ;
	KontextMenueTexte[2,5,1] = "abre el diálogo ventana de la aplicación" ;

	KontextMenueTexte[2,6,0] = "-" ;	

	KontextMenueTexte[3,0,0] = "&Nível de Jogo" ;
	KontextMenueTexte[3,0,1] = "mostra os níveis de dificuldade para a jogabilidade" ;

	KontextMenueTexte[3,1,0] = "&Fundo" ;
	KontextMenueTexte[3,1,1] = "visões a seleção do gráfico de fundo" ;

	// In Portuguese the access-key marker sits on the second word, giving S for this item and O
	// for the next. The marker may appear anywhere in the caption, not only on its first letter.
	KontextMenueTexte[3,2,0] = "Tópico de &Som" ;
	KontextMenueTexte[3,2,1] = "permite selecionar do tópico de som" ;

	KontextMenueTexte[3,3,0] = "Posição de &Ouvinte" ;
	KontextMenueTexte[3,3,1] = "permite selecionar a sua posição de jogo acústica" ;

	KontextMenueTexte[3,4,0] = "-" ;

	KontextMenueTexte[3,5,0] = "&Diálogo..." ;
	KontextMenueTexte[3,5,1] = "abre o diálogo janela da aplicação" ;

	KontextMenueTexte[3,6,0] = "-" ;	

	// Language 4, Italian, follows the same seven-item layout.
	KontextMenueTexte[4,0,0] = "&Livello di gioco" ;
	KontextMenueTexte[4,0,1] = "mostra i livelli di difficoltà del gioco corso" ;

	KontextMenueTexte[4,1,0] = "&Sfondo" ;
	KontextMenueTexte[4,1,1] = "viste la selezione dello sfondo grafico" ;

	KontextMenueTexte[4,2,0] = "&Tema del suono" ;
	KontextMenueTexte[4,2,1] = "consente la selezione del tema del suono" ;

	KontextMenueTexte[4,3,0] = "&Ascoltatore-posizione " ;
	KontextMenueTexte[4,3,1] = "permette di selezionare la vostra posizione di gioco acustico" ;

	KontextMenueTexte[4,4,0] = "-" ;

	KontextMenueTexte[4,5,0] = "&Dialogo..." ;
	KontextMenueTexte[4,5,1] = "apre la dialogo-finestra della applicazione" ;

	KontextMenueTexte[4,6,0] = "-" ;	

	// Language 5, French, is the last language index. The first dimension of every table is 6, so
	// 0 to 5 are the only valid language values.
	KontextMenueTexte[5,0,0] = "&Niveau de jeu" ;
	KontextMenueTexte[5,0,1] = "montre les niveaux de difficulté pour le jeu cours" ;

	KontextMenueTexte[5,1,0] = "&Arrière-plan" ;
	KontextMenueTexte[5,1,1] = "montrez le choix de graphique d'arrière-plan" ;

	KontextMenueTexte[5,2,0] = "&Thème de son" ;
	KontextMenueTexte[5,2,1] = "Permet de choisir la thématique sonore" ;

	KontextMenueTexte[5,3,0] = "Auditeur-&position" ;
	KontextMenueTexte[5,3,1] = "rend possible la sélection de votre position de jeu acoustique" ;

	KontextMenueTexte[5,4,0] = "-" ;

	KontextMenueTexte[5,5,0] = "&Dialogue..." ;
	KontextMenueTexte[5,5,1] = "ouvrez la fenêtre de dialogue de l'application" ;

	KontextMenueTexte[5,6,0] = "-" ;	

	// BLEMenueTexte repeats items 0 to 6 of KontextMenueTexte and adds item 7, the exit entry,
	// which is why its second dimension is 8 and not 7. The two tables are separate copies and
	// neither refers to the other. A wording change made in one table therefore does not appear in
	// the other, and some Italian descriptions already differ between them.
	BLEMenueTexte[0,0,0] = "&Spielstufe" ;
	BLEMenueTexte[0,0,1] = "zeigt die Schwierigkeitsstufen für den Spielablauf" ;

	BLEMenueTexte[0,1,0] = "&Hintergrund" ;
	BLEMenueTexte[0,1,1] = "zeigt die Auswahl der Hintergrundgrafik" ;

	BLEMenueTexte[0,2,0] = "&Klangthema" ;
	BLEMenueTexte[0,2,1] = "ermöglicht die Auswahl des Klangthemas" ;

	BLEMenueTexte[0,3,0] = "&Zuhörerposition" ;
	BLEMenueTexte[0,3,1] = "ermöglicht die Auswahl Ihrer akustischen Spielposition" ;

	BLEMenueTexte[0,4,0] = "-" ;

	BLEMenueTexte[0,5,0] = "&Dialog..." ;
	BLEMenueTexte[0,5,1] = "öffnet das Dialogfenster der Anwendung" ;

	BLEMenueTexte[0,6,0] = "-" ;	
	
	// Item 7 comes after the separator at item 6, so the exit command stands apart from the
	// settings entries above it. Only this table has an item 7.
	BLEMenueTexte[0,7,0] = "&Beenden !" ;
	BLEMenueTexte[0,7,1] = "beendet die Anwendung" ;

	BLEMenueTexte[1,0,0] = "&Game level" ;
	BLEMenueTexte[1,0,1] = "shows the difficulty levels of the game play" ;

	BLEMenueTexte[1,1,0] = "&Background" ;
	BLEMenueTexte[1,1,1] = "shows the selection of the background graphic" ;

	BLEMenueTexte[1,2,0] = "&Sound topic" ;
	BLEMenueTexte[1,2,1] = "enables selection of the sound theme" ;

	BLEMenueTexte[1,3,0] = "&Listener position" ;
	BLEMenueTexte[1,3,1] = "makes possible the selection of your acustic game position" ;

	BLEMenueTexte[1,4,0] = "-" ;

	BLEMenueTexte[1,5,0] = "&Dialog..." ;
	BLEMenueTexte[1,5,1] = "opens the dialog window of the application" ;

	BLEMenueTexte[1,6,0] = "-" ;	
	
	// The exclamation mark is part of the displayed exit caption in every language.
	BLEMenueTexte[1,7,0] = "&Close !" ;
	BLEMenueTexte[1,7,1] = "finishes the application" ;

	BLEMenueTexte[2,0,0] = "&Nivel de Juego" ;
	BLEMenueTexte[2,0,1] = "muestra los niveles de dificultad para el jugabilidad" ;

	BLEMenueTexte[2,1,0] = "&Fondo" ;
	BLEMenueTexte[2,1,1] = "muestras la selección del gráfico del fondo" ;

	BLEMenueTexte[2,2,0] = "&Tema de Sonido" ;
	BLEMenueTexte[2,2,1] = "permite la selección de la tema de sonido" ;

	BLEMenueTexte[2,3,0] = "&Posición de Oyente" ;
	BLEMenueTexte[2,3,1] = "le permite seleccionar la posición de juego acústica" ;

	BLEMenueTexte[2,4,0] = "-" ;

	BLEMenueTexte[2,5,0] = "&Diálogo..." ;
	BLEMenueTexte[2,5,1] = "abre el diálogo ventana de la aplicación" ;

	BLEMenueTexte[2,6,0] = "-" ;	

	// The Spanish caption starts with an inverted exclamation mark placed before the access-key
	// marker, so the key is still C.
	BLEMenueTexte[2,7,0] = "¡&Cerrar !" ;
	BLEMenueTexte[2,7,1] = "acabados la aplicación" ;

	BLEMenueTexte[3,0,0] = "&Nível de Jogo" ;
	BLEMenueTexte[3,0,1] = "mostra os níveis de dificuldade para a jogabilidade" ;

	BLEMenueTexte[3,1,0] = "&Fundo" ;
	BLEMenueTexte[3,1,1] = "visões a seleção do gráfico de fundo" ;

	BLEMenueTexte[3,2,0] = "Tópico de &Som" ;
	BLEMenueTexte[3,2,1] = "permite selecionar do tópico de som" ;

	BLEMenueTexte[3,3,0] = "Posição de &Ouvinte" ;
	BLEMenueTexte[3,3,1] = "permite selecionar a sua posição de jogo acústica" ;

	BLEMenueTexte[3,4,0] = "-" ;

	BLEMenueTexte[3,5,0] = "&Diálogo..." ;
	BLEMenueTexte[3,5,1] = "abre o diálogo janela da aplicação" ;

	BLEMenueTexte[3,6,0] = "-" ;	
	
	BLEMenueTexte[3,7,0] = "&Fim !" ;
	BLEMenueTexte[3,7,1] = "fim a aplicação" ;

	BLEMenueTexte[4,0,0] = "&Livello di gioco" ;
	// This Italian description differs from KontextMenueTexte[4,0,1], so the same item shows
	// different help text depending on which of the two tables a caller reads.
	BLEMenueTexte[4,0,1] = "Selezione di difficoltà per il gioco corso" ;

	BLEMenueTexte[4,1,0] = "&Sfondo" ;
	BLEMenueTexte[4,1,1] = "viste la selezione dello sfondo grafico" ;

	BLEMenueTexte[4,2,0] = "&Tema del suono" ;
	BLEMenueTexte[4,2,1] = "consente la selezione del tema del suono" ;

	BLEMenueTexte[4,3,0] = "&Ascoltatore-posizione " ;
	BLEMenueTexte[4,3,1] = "permette di selezionare la vostra posizione di gioco acustico" ;

	BLEMenueTexte[4,4,0] = "-" ;

	BLEMenueTexte[4,5,0] = "&Dialogo..." ;
	// Differs from KontextMenueTexte[4,5,1] only in the hyphen between the two nouns.
	BLEMenueTexte[4,5,1] = "apre la dialogo finestra della applicazione" ;

	BLEMenueTexte[4,6,0] = "-" ;	
	
	BLEMenueTexte[4,7,0] = "&Fine !" ;
	BLEMenueTexte[4,7,1] = "finite la applicazione" ;

	BLEMenueTexte[5,0,0] = "&Niveau de jeu" ;
	BLEMenueTexte[5,0,1] = "montre les niveaux de difficulté pour le jeu cours" ;

	BLEMenueTexte[5,1,0] = "&Arrière-plan" ;
	BLEMenueTexte[5,1,1] = "montrez le choix de graphique d'arrière-plan" ;

	BLEMenueTexte[5,2,0] = "&Thème de son" ;
	BLEMenueTexte[5,2,1] = "Permet de choisir la thématique sonore" ;

	BLEMenueTexte[5,3,0] = "Auditeur-&position" ;
	BLEMenueTexte[5,3,1] = "rend possible la sélection de votre position de jeu acoustique" ;

	BLEMenueTexte[5,4,0] = "-" ;

	BLEMenueTexte[5,5,0] = "&Dialogue..." ;
	BLEMenueTexte[5,5,1] = "ouvrez la fenêtre de dialogue de l'application" ;

	BLEMenueTexte[5,6,0] = "-" ;	
	
	BLEMenueTexte[5,7,0] = "&Fin !" ;
	BLEMenueTexte[5,7,1] = "finissez l'application" ;


	// SpielstufeMenueTexte holds six levels per language. Indexes 0 to 4 run from very easy to
	// very hard, and index 5 is the self-chosen settings. Some access-key markers fall inside a
	// word, as in "l&eicht" and "sehr s&chwer", and the six German marked letters l, e, m, s, c
	// and i are all different.
	SpielstufeMenueTexte[0,0,0] = "sehr &leicht" ;
	SpielstufeMenueTexte[0,0,1] = "wählt einen sehr einfachen Spielablauf" ;

	SpielstufeMenueTexte[0,1,0] = "l&eicht" ;
	SpielstufeMenueTexte[0,1,1] = "für einen einfachen Spielablauf" ;

	SpielstufeMenueTexte[0,2,0] = "&mittel" ;
	SpielstufeMenueTexte[0,2,1] = "realisiert einen vernünftigen Spielablauf" ;

	SpielstufeMenueTexte[0,3,0] = "&schwer" ;
	SpielstufeMenueTexte[0,3,1] = "wählt einen schwierigen Spielablauf" ;

	SpielstufeMenueTexte[0,4,0] = "sehr s&chwer" ;
	SpielstufeMenueTexte[0,4,1] = "für einen sehr schwierigen Spielablauf" ;

	// Index 5 is the last of the six levels and matches the second dimension of 6 on the field.
	SpielstufeMenueTexte[0,5,0] = "&individuell" ;
	SpielstufeMenueTexte[0,5,1] = "realisiert die selbstgewählten Spieleinstellungen" ;

	SpielstufeMenueTexte[1,0,0] = "very &easy" ;
	SpielstufeMenueTexte[1,0,1] = "chooses a very slight gameplay" ;

	SpielstufeMenueTexte[1,1,0] = "e&asy" ;
	SpielstufeMenueTexte[1,1,1] = "for a slight gameplay" ;

	SpielstufeMenueTexte[1,2,0] = "&middle" ;
	SpielstufeMenueTexte[1,2,1] = "realized a moderate gameplay" ;

	SpielstufeMenueTexte[1,3,0] = "&difficult" ;
	SpielstufeMenueTexte[1,3,1] = "chooses a challenging gameplay" ;

	SpielstufeMenueTexte[1,4,0] = "&very difficult" ;
	SpielstufeMenueTexte[1,4,1] = "for a very challenging gameplay" ;

	SpielstufeMenueTexte[1,5,0] = "&individual" ;
	SpielstufeMenueTexte[1,5,1] = "realized the game settings at its own choice" ;

	SpielstufeMenueTexte[2,0,0] = "muy &fácil" ;
	SpielstufeMenueTexte[2,0,1] = "selecciona un jugabilidad muy simple" ;

	SpielstufeMenueTexte[2,1,0] = "fá&cil" ;
	SpielstufeMenueTexte[2,1,1] = "para un simple jugabilidad" ;

	SpielstufeMenueTexte[2,2,0] = "&medio" ;
	SpielstufeMenueTexte[2,2,1] = "realizado un jugabilidad razonable" ;

	SpielstufeMenueTexte[2,3,0] = "&difícil" ;
	SpielstufeMenueTexte[2,3,1] = "elige un jugabilidad desafiante" ;

	SpielstufeMenueTexte[2,4,0] = "muy difíci&l" ;
	SpielstufeMenueTexte[2,4,1] = "para un jugabilidad muy desafiante" ;

	SpielstufeMenueTexte[2,5,0] = "&individual" ;
	SpielstufeMenueTexte[2,5,1] = "di cuenta de la configuración del juego en su elección" ;

	SpielstufeMenueTexte[3,0,0] = "muito &fácil" ;
	SpielstufeMenueTexte[3,0,1] = "seleciona uma jogabilidade muito simples" ;

	SpielstufeMenueTexte[3,1,0] = "fá&cil" ;
	SpielstufeMenueTexte[3,1,1] = "para uma jogabilidade simples" ;

	SpielstufeMenueTexte[3,2,0] = "&meio" ;
	SpielstufeMenueTexte[3,2,1] = "realiza um jogabilidade razoável" ;

	SpielstufeMenueTexte[3,3,0] = "&difícil" ;
	SpielstufeMenueTexte[3,3,1] = "escolhe um jogabilidade difícil" ;

	SpielstufeMenueTexte[3,4,0] = "muito difíci&l" ;
	SpielstufeMenueTexte[3,4,1] = "para uma jogabilidade muito desafiadora" ;

	SpielstufeMenueTexte[3,5,0] = "&individual" ;
	SpielstufeMenueTexte[3,5,1] = "percebeu as configurações do jogo por sua opção" ;

	SpielstufeMenueTexte[4,0,0] = "molto &facile" ;
	SpielstufeMenueTexte[4,0,1] = "seleziona un molto semplice giocabilità" ;

	SpielstufeMenueTexte[4,1,0] = "f&acile" ;
	SpielstufeMenueTexte[4,1,1] = "per un semplice giocabilità" ;

	SpielstufeMenueTexte[4,2,0] = "&medio" ;
	SpielstufeMenueTexte[4,2,1] = "realizza un gameplay ragionevole" ;

	SpielstufeMenueTexte[4,3,0] = "&difficile" ;
	SpielstufeMenueTexte[4,3,1] = "sceglie un gameplay impegnativo" ;

	SpielstufeMenueTexte[4,4,0] = "&molto difficile" ;
	SpielstufeMenueTexte[4,4,1] = "per un gameplay molto impegnativo" ;

	SpielstufeMenueTexte[4,5,0] = "&individuale" ;
	SpielstufeMenueTexte[4,5,1] = "realizzato le impostazioni di gioco a la sua opzione" ;

	SpielstufeMenueTexte[5,0,0] = "très &facile" ;
	SpielstufeMenueTexte[5,0,1] = "sélectionne un jouabilité très simple" ;

	SpielstufeMenueTexte[5,1,0] = "fa&cile" ;
	SpielstufeMenueTexte[5,1,1] = "pour un jouabilité simple" ;

	SpielstufeMenueTexte[5,2,0] = "&moyen" ;
	SpielstufeMenueTexte[5,2,1] = "réalise un gameplay raisonnable" ;

	SpielstufeMenueTexte[5,3,0] = "&difficile" ;
	SpielstufeMenueTexte[5,3,1] = "choisit un gameplay stimulant" ;

	SpielstufeMenueTexte[5,4,0] = "&très difficile" ;
	SpielstufeMenueTexte[5,4,1] = "pour un jouabilité très stimulant" ;

	SpielstufeMenueTexte[5,5,0] = "&individuel" ;
	SpielstufeMenueTexte[5,5,1] = "réalisé les paramètres de jeu à son choix" ;

	// RaumgrafikMenueTexte holds five background choices per language: brush patterns, small
	// pictures, colours, transparent, and none. The second dimension is 5, so index 4 is the last
	// valid item.
	RaumgrafikMenueTexte[0,0,0] = "&Pinsel" ;
	RaumgrafikMenueTexte[0,0,1] = "zeichnet den Hintergrund mit bunten Pinselmustern" ;

	RaumgrafikMenueTexte[0,1,0] = "&Bilder" ;
	RaumgrafikMenueTexte[0,1,1] = "zeichnet den Hintergrund mit kleinen farbigen Mustern" ;

	RaumgrafikMenueTexte[0,2,0] = "&Farben" ;
	RaumgrafikMenueTexte[0,2,1] = "zeichnet den Hintergrund mit neuen Farben" ;

	RaumgrafikMenueTexte[0,3,0] = "&durchsichtig" ;
	RaumgrafikMenueTexte[0,3,1] = "wählt einen durchsichtigen Hintergrund" ;

	// Index 4 is described as a single-colour background, not an absent one.
	RaumgrafikMenueTexte[0,4,0] = "&keinen" ;
	RaumgrafikMenueTexte[0,4,1] = "wählt einen einfarbigen Hintergrund" ;

	RaumgrafikMenueTexte[1,0,0] = "&Brush" ;
	RaumgrafikMenueTexte[1,0,1] = "draws the background with colorful brush patterns" ;

	RaumgrafikMenueTexte[1,1,0] = "&Pictures" ;
	RaumgrafikMenueTexte[1,1,1] = "draws the background with small colored patterns" ;

	RaumgrafikMenueTexte[1,2,0] = "&colors" ;
	RaumgrafikMenueTexte[1,2,1] = "draws the background with changed colors" ;

	RaumgrafikMenueTexte[1,3,0] = "&transparent" ;
	RaumgrafikMenueTexte[1,3,1] = "chooses a transparent background" ;

	RaumgrafikMenueTexte[1,4,0] = "&none" ;
	RaumgrafikMenueTexte[1,4,1] = "selects a monochrom background" ;

	RaumgrafikMenueTexte[2,0,0] = "&Cepillo" ;
	RaumgrafikMenueTexte[2,0,1] = "dibuja el fondo con motivos de pincel coloridas" ;

	RaumgrafikMenueTexte[2,1,0] = "&Imágenes" ;
	RaumgrafikMenueTexte[2,1,1] = "dibuja el fondo con pequeñas patrones de colores" ;

	RaumgrafikMenueTexte[2,2,0] = "C&olores" ;
	RaumgrafikMenueTexte[2,2,1] = "dibuja el fondo con colores cambiados" ;

	RaumgrafikMenueTexte[2,3,0] = "&transparente" ;
	RaumgrafikMenueTexte[2,3,1] = "dibuja el fondo transparente" ;

	RaumgrafikMenueTexte[2,4,0] = "&ninguno" ;
	RaumgrafikMenueTexte[2,4,1] = "selecciona un fondo monocromático" ;

	RaumgrafikMenueTexte[3,0,0] = "&Escova" ;
	RaumgrafikMenueTexte[3,0,1] = "desenha o fundo com padrões coloridos de pincel" ;

	RaumgrafikMenueTexte[3,1,0] = "&Imagens" ;
	RaumgrafikMenueTexte[3,1,1] = "desenha o fundo com pequenos padrões coloridos" ;

	RaumgrafikMenueTexte[3,2,0] = "&Cores" ;
	RaumgrafikMenueTexte[3,2,1] = "desenha o fundo com alterando as cores" ;

	RaumgrafikMenueTexte[3,3,0] = "&transparente" ;
	RaumgrafikMenueTexte[3,3,1] = "escolhe um fundo transparente" ;

	RaumgrafikMenueTexte[3,4,0] = "&nenhum" ;
	RaumgrafikMenueTexte[3,4,1] = "seleciona um fundo monocromático" ;

	RaumgrafikMenueTexte[4,0,0] = "&Spazzola" ;
	RaumgrafikMenueTexte[4,0,1] = "disegna lo sfondo con pattern pennello colorate" ;

	RaumgrafikMenueTexte[4,1,0] = "&Immagini" ;
	RaumgrafikMenueTexte[4,1,1] = "disegna lo sfondo con piccoli disegni colorati" ;

	RaumgrafikMenueTexte[4,2,0] = "&Colori" ;
	RaumgrafikMenueTexte[4,2,1] = "disegna lo sfondo con nuovi colori" ;

	RaumgrafikMenueTexte[4,3,0] = "&trasparente" ;
	RaumgrafikMenueTexte[4,3,1] = "sceglie uno sfondo trasparente" ;

	RaumgrafikMenueTexte[4,4,0] = "&nessuno" ;
	RaumgrafikMenueTexte[4,4,1] = "seleziona un sfondo monocromatico" ;

	RaumgrafikMenueTexte[5,0,0] = "&Brosse" ;
	RaumgrafikMenueTexte[5,0,1] = "dessine l'arrière avec des motifs de pinceau colorées" ;

	RaumgrafikMenueTexte[5,1,0] = "&Images" ;
	RaumgrafikMenueTexte[5,1,1] = "dessine l'arrière avec des petits motifs colorés" ;

	RaumgrafikMenueTexte[5,2,0] = "&Couleurs" ;
	RaumgrafikMenueTexte[5,2,1] = "dessine l'arrière avec de nouvelles couleurs" ;

	RaumgrafikMenueTexte[5,3,0] = "&transparent" ;
	RaumgrafikMenueTexte[5,3,1] = "choisit une origine transparente" ;

	RaumgrafikMenueTexte[5,4,0] = "&aucun" ;
	RaumgrafikMenueTexte[5,4,1] = "sélectionne une origine monochrome" ;

	// KlangthemaMenueTexte holds nine entries per language. Index 0 mixes sounds from several
	// themes, indexes 1 to 7 are single themes, and index 8 switches sound output off. With a
	// second dimension of 9, it is the widest of the tables.
	KlangthemaMenueTexte[0,0,0] = "&Blocker" ;
	KlangthemaMenueTexte[0,0,1] = "Klänge aus verschiedenen Themen" ;

	KlangthemaMenueTexte[0,1,0] = "&Freizeit" ;
	KlangthemaMenueTexte[0,1,1] = "abwechslungsreiche Freizeit" ;

	KlangthemaMenueTexte[0,2,0] = "&Zukunft" ;
	KlangthemaMenueTexte[0,2,1] = "futuristischer Weltraum" ;

	KlangthemaMenueTexte[0,3,0] = "&Roboter" ;
	KlangthemaMenueTexte[0,3,1] = "maschinelle Klänge" ;

	KlangthemaMenueTexte[0,4,0] = "&Popmusik" ;
	KlangthemaMenueTexte[0,4,1] = "moderne Musik und Gesang" ;

	KlangthemaMenueTexte[0,5,0] = "&Oriental" ;
	KlangthemaMenueTexte[0,5,1] = "Klänge aus dem fernen Osten" ;

	KlangthemaMenueTexte[0,6,0] = "Z&igeuner" ;
	KlangthemaMenueTexte[0,6,1] = "Zigeunermusik" ;

	KlangthemaMenueTexte[0,7,0] = "B&izarr" ;
	KlangthemaMenueTexte[0,7,1] = "absonderliches Klangthema" ;

	// The sound-off entry is the last slot. Inserting a new theme before it would move it to index
	// 9 in all six languages and would require raising the dimension to 10.
	KlangthemaMenueTexte[0,8,0] = "&Klang aus" ;
	KlangthemaMenueTexte[0,8,1] = "schaltet die Klangausgabe aus" ;

	KlangthemaMenueTexte[1,0,0] = "&Blocker" ;
	KlangthemaMenueTexte[1,0,1] = "Sounds from different topics" ;

	KlangthemaMenueTexte[1,1,0] = "&Leisure time" ;
	KlangthemaMenueTexte[1,1,1] = "selects the leisure time sound topic" ;

	KlangthemaMenueTexte[1,2,0] = "&Future" ;
	KlangthemaMenueTexte[1,2,1] = "futuristic outer space" ;

	KlangthemaMenueTexte[1,3,0] = "&Robots" ;
	KlangthemaMenueTexte[1,3,1] = "Machinery noises" ;

	KlangthemaMenueTexte[1,4,0] = "&Pop music" ;
	KlangthemaMenueTexte[1,4,1] = "Modern music and singing" ;

	KlangthemaMenueTexte[1,5,0] = "&Oriental" ;
	KlangthemaMenueTexte[1,5,1] = "Sounds from the Far East" ;

	KlangthemaMenueTexte[1,6,0] = "&Gipsy" ;
	KlangthemaMenueTexte[1,6,1] = "Vagabond music" ;

	KlangthemaMenueTexte[1,7,0] = "B&izarre" ;
	KlangthemaMenueTexte[1,7,1] = "Peculiar sound theme" ;

	KlangthemaMenueTexte[1,8,0] = "&Sound off" ;
	KlangthemaMenueTexte[1,8,1] = "turns off the sound output" ;

	KlangthemaMenueTexte[2,0,0] = "&Bloqueador" ;
	KlangthemaMenueTexte[2,0,1] = "Sonidos de diferentes temas" ;

	KlangthemaMenueTexte[2,1,0] = "&Tiempo libre" ;
	KlangthemaMenueTexte[2,1,1] = "Variada de ocio" ;

	KlangthemaMenueTexte[2,2,0] = "&Futuro" ;
	KlangthemaMenueTexte[2,2,1] = "Espacio exterior futurista" ;

	KlangthemaMenueTexte[2,3,0] = "&Robots" ;
	KlangthemaMenueTexte[2,3,1] = "Ruido de maquinaria" ;

	KlangthemaMenueTexte[2,4,0] = "&Música pop" ;
	KlangthemaMenueTexte[2,4,1] = "Música moderna y cantando" ;

	KlangthemaMenueTexte[2,5,0] = "&Oriental" ;
	KlangthemaMenueTexte[2,5,1] = "Sonidos desde el Lejano Oriente" ;

	KlangthemaMenueTexte[2,6,0] = "&Gitano" ;
	KlangthemaMenueTexte[2,6,1] = "Música vagabundo" ;

	KlangthemaMenueTexte[2,7,0] = "B&izarre" ;
	KlangthemaMenueTexte[2,7,1] = "Tema de sonido estrafalario" ;

	KlangthemaMenueTexte[2,8,0] = "&Sonido parar" ;
	KlangthemaMenueTexte[2,8,1] = "desactiva la salida del sonido" ;

	KlangthemaMenueTexte[3,0,0] = "&Bloqueador" ;
	KlangthemaMenueTexte[3,0,1] = "Sons de diferentes tópicos" ;

	KlangthemaMenueTexte[3,1,0] = "&Lazer" ;
	KlangthemaMenueTexte[3,1,1] = "Variada de lazer" ;

	KlangthemaMenueTexte[3,2,0] = "&Futuro" ;
	KlangthemaMenueTexte[3,2,1] = "Espaço exterior futurista" ;

	KlangthemaMenueTexte[3,3,0] = "&Robôs" ;
	KlangthemaMenueTexte[3,3,1] = "Ruído das máquinas" ;

	KlangthemaMenueTexte[3,4,0] = "&Música pop" ;
	KlangthemaMenueTexte[3,4,1] = "Música moderna e cantando" ;

	KlangthemaMenueTexte[3,5,0] = "&Oriental" ;
	KlangthemaMenueTexte[3,5,1] = "Sons provenientes do Extremo Oriente" ;

	KlangthemaMenueTexte[3,6,0] = "&Cigano" ;
	KlangthemaMenueTexte[3,6,1] = "Música vagabond" ;

	KlangthemaMenueTexte[3,7,0] = "B&izarro" ;
	KlangthemaMenueTexte[3,7,1] = "Tema som estranho" ;

	KlangthemaMenueTexte[3,8,0] = "&Som fora" ;
	KlangthemaMenueTexte[3,8,1] = "desativa a saída de som" ;

	KlangthemaMenueTexte[4,0,0] = "&Bloccante" ;
	KlangthemaMenueTexte[4,0,1] = "Suoni da diversi argomenti" ;

	KlangthemaMenueTexte[4,1,0] = "&Tempo libero" ;
	KlangthemaMenueTexte[4,1,1] = "Suoni svago diversificate" ;

	KlangthemaMenueTexte[4,2,0] = "&Futuro" ;
	KlangthemaMenueTexte[4,2,1] = "spazio esterno futuristico" ;

	KlangthemaMenueTexte[4,3,0] = "&Robot" ;
	KlangthemaMenueTexte[4,3,1] = "Rumori delle macchine" ;

	KlangthemaMenueTexte[4,4,0] = "&Musica pop" ;
	KlangthemaMenueTexte[4,4,1] = "Musica moderna e cantando" ;

	KlangthemaMenueTexte[4,5,0] = "&Orientale" ;
	KlangthemaMenueTexte[4,5,1] = "Suoni dal Far East" ;

	KlangthemaMenueTexte[4,6,0] = "&Gitano" ;
	KlangthemaMenueTexte[4,6,1] = "Musica di Vagabond" ;

	KlangthemaMenueTexte[4,7,0] = "B&izarro" ;
	KlangthemaMenueTexte[4,7,1] = "Tema suono peculiare" ;

	KlangthemaMenueTexte[4,8,0] = "&Suoni disattivare" ;
	KlangthemaMenueTexte[4,8,1] = "disattiva il suono in uscita" ;

	KlangthemaMenueTexte[5,0,0] = "&Bloqueur" ;
	KlangthemaMenueTexte[5,0,1] = "Sons de différents sujets" ;

	KlangthemaMenueTexte[5,1,0] = "&Loisirs" ;
	KlangthemaMenueTexte[5,1,1] = "Sons de loisirs diversifiés" ;

	KlangthemaMenueTexte[5,2,0] = "&Futur" ;
	KlangthemaMenueTexte[5,2,1] = "Espace extra futuriste" ;

	KlangthemaMenueTexte[5,3,0] = "&Robot" ;
	KlangthemaMenueTexte[5,3,1] = "Bruit de machines" ;

	KlangthemaMenueTexte[5,4,0] = "&Musique pop" ;
	KlangthemaMenueTexte[5,4,1] = "Musique moderne et chantant" ;

	KlangthemaMenueTexte[5,5,0] = "&Oriental" ;
	KlangthemaMenueTexte[5,5,1] = "Sons de l'Extrême-Orient" ;

	KlangthemaMenueTexte[5,6,0] = "&Gitane" ;
	KlangthemaMenueTexte[5,6,1] = "Musique de vagabond" ;

	KlangthemaMenueTexte[5,7,0] = "B&izarre" ;
	KlangthemaMenueTexte[5,7,1] = "bruit étrange Thème" ;

	KlangthemaMenueTexte[5,8,0] = "&Son désactivé" ;
	KlangthemaMenueTexte[5,8,1] = "désactive le sortie son" ;

	// ZuhoererpositionMenueTexte offers four listener positions per language: the room centre, a
	// position that moves up and down, the first ball created, and the blocker position. Each item
	// keeps the caption at index 0 and the description at index 1, as in the other tables.
	ZuhoererpositionMenueTexte[0,0,0] = "&Raummitte" ;
	ZuhoererpositionMenueTexte[0,0,1] = "Sie befinden sich mitten im Raum" ;

	// This is the only position whose description says it moves: the listener travels from top to
	// bottom of the room and back again.
	ZuhoererpositionMenueTexte[0,1,0] = "&Fahrstuhl" ;
	ZuhoererpositionMenueTexte[0,1,1] = "Sie bewegen sich im Raum von oben nach unten und wieder zurück" ;

	ZuhoererpositionMenueTexte[0,2,0] = "&erster Ball" ;
	ZuhoererpositionMenueTexte[0,2,1] = "Sie befinden sich an der Position des ersten erzeugten Balls" ;

	ZuhoererpositionMenueTexte[0,3,0] = "&Blocker" ;
	ZuhoererpositionMenueTexte[0,3,1] = "Sie befinden sich an der Blockerposition" ;

	ZuhoererpositionMenueTexte[1,0,0] = "&Middle of the room" ;
	ZuhoererpositionMenueTexte[1,0,1] = "You are in the middle of the room" ;

	ZuhoererpositionMenueTexte[1,1,0] = "&Elevator" ;
	ZuhoererpositionMenueTexte[1,1,1] = "You move in the room from above downward and back again" ;

	ZuhoererpositionMenueTexte[1,2,0] = "&First Ball" ;
	ZuhoererpositionMenueTexte[1,2,1] = "You are at the position of the first generated ball" ;

	ZuhoererpositionMenueTexte[1,3,0] = "&Blocker" ;
	ZuhoererpositionMenueTexte[1,3,1] = "You are at the blocker position" ;

	ZuhoererpositionMenueTexte[2,0,0] = "&Espacio medio" ;
	ZuhoererpositionMenueTexte[2,0,1] = "Usted está en el medio del espacio" ;

	ZuhoererpositionMenueTexte[2,1,0] = "&Ascensor" ;
	ZuhoererpositionMenueTexte[2,1,1] = "Usted mueve en el espacio de anterior descendente y atrás de nuevo" ;

	ZuhoererpositionMenueTexte[2,2,0] = "&Primero la pelota" ;
	ZuhoererpositionMenueTexte[2,2,1] = "Usted está en la posición del primer pelota generado" ;

	ZuhoererpositionMenueTexte[2,3,0] = "&Bloqueador" ;
	ZuhoererpositionMenueTexte[2,3,1] = "Usted está en la posición de bloqueador" ;

	ZuhoererpositionMenueTexte[3,0,0] = "&Meio do espacio" ;
	ZuhoererpositionMenueTexte[3,0,1] = "Você está no meio do quarto" ;

	ZuhoererpositionMenueTexte[3,1,0] = "&Elevador" ;
	ZuhoererpositionMenueTexte[3,1,1] = "Você move no quarto de acima descendente e atrás novamente" ;

	ZuhoererpositionMenueTexte[3,2,0] = "&Primeiro bola" ;
	ZuhoererpositionMenueTexte[3,2,1] = "Você está à posição do primeiro bola gerado" ;

	ZuhoererpositionMenueTexte[3,3,0] = "&Bloqueador" ;
	ZuhoererpositionMenueTexte[3,3,1] = "Você estiver na posição bloqueador" ;

	ZuhoererpositionMenueTexte[4,0,0] = "&Medio della spazio" ;
	ZuhoererpositionMenueTexte[4,0,1] = "Siete trova in mezzo allo spazio" ;

	ZuhoererpositionMenueTexte[4,1,0] = "&Ascensore" ;
	ZuhoererpositionMenueTexte[4,1,1] = "Lei si muove nella stanza da su discendente ed indietro di nuovo" ;

	ZuhoererpositionMenueTexte[4,2,0] = "&Prima palla" ;
	ZuhoererpositionMenueTexte[4,2,1] = "Lei si trova dalla posizione della prima palla generato" ;

	ZuhoererpositionMenueTexte[4,3,0] = "&Bloccante" ;
	ZuhoererpositionMenueTexte[4,3,1] = "Siete nella posizione bloccante" ;

	ZuhoererpositionMenueTexte[5,0,0] = "&Milieu de la espace" ;
	ZuhoererpositionMenueTexte[5,0,1] = "Vous trouvez au milieu de la espace" ;

	ZuhoererpositionMenueTexte[5,1,0] = "&Ascenseur" ;
	ZuhoererpositionMenueTexte[5,1,1] = "Vous déplacez dans la pièce d'au-dessus descendant et en arrière encore" ;

	ZuhoererpositionMenueTexte[5,2,0] = "&Premier la balle" ;
	ZuhoererpositionMenueTexte[5,2,1] = "Vous êtes à la position de la première balle générée" ;

	ZuhoererpositionMenueTexte[5,3,0] = "&Bloqueur" ;
	ZuhoererpositionMenueTexte[5,3,1] = "Vous êtes à la position de bloqueur" ;

	}

  /// <summary>
  /// The field initializers create all six tables when the type is initialised, which happens
  /// before the constructor above writes into them. The dimensions are languages, then items, then
  /// two text slots; here that is 6 languages and 7 items. The fields are public, static and not
  /// readonly, so any code can overwrite entries or replace a whole array for every reader.
  /// </summary>
  public static string[,,] KontextMenueTexte = new string[6,7,2] ;

  /// <summary>
  /// Eight items: the seven context-menu items plus the exit entry at index 7.
  /// </summary>
  public static string[,,] BLEMenueTexte = new string[6,8,2] ;

  /// <summary>
  /// Six items: five graded levels and the individual setting.
  /// </summary>
  public static string[,,] SpielstufeMenueTexte = new string[6,6,2] ;

  /// <summary>
  /// Five background choices, indexes 0 to 4.
  /// </summary>
  public static string[,,] RaumgrafikMenueTexte = new string[6,5,2] ;

  /// <summary>
  /// Nine sound entries, with the sound-off entry at index 8 as the last.
  /// </summary>
  public static string[,,] KlangthemaMenueTexte = new string[6,9,2] ;

  /// <summary>
  /// Four listener positions, indexes 0 to 3.
  /// </summary>
  public static string[,,] ZuhoererpositionMenueTexte = new string[6,4,2] ;

}
/// <summary> Hauptmenue und Untermenues der Spieleinstellungen </summary>
public enum HMENU_START { SPIELEINSTELLUNGEN = 0 }
/// <summary>
/// The members have explicit values 2 to 5, so their numbers stay the same if the members are
/// reordered. Because the values start at 2, they do not equal the indexes 0 to 3 at which
/// KontextMenueTexte stores the matching submenu captions.
/// </summary>
public enum HMENUEINSTTEXTE { SPIELSTUFE = 2, HINTERGRUNDGRAFIK = 3, KLANGEFFEKTE = 4, BLOCKER_POSITION = 5 }
}
