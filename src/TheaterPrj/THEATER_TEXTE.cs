/*
 * Builds per-language lookup tables of user-visible texts. There are two public rectangular string
 * arrays: the first index is a C_Languages value cast to int, and the second picks a fixed text
 * slot. The constructor runs the THEATER_MENUE_TEXTE base constructor, then fills the slots for
 * six languages by direct assignment, so the tables are filled once construction returns. Nothing
 * here reads or checks the texts; callers pick a row and a column and get the string.
 * THEATER_GLOBALS derives from this class, so its instances carry these tables too.
 */
using System;
using TheaterPrj.GlobalStrings;

namespace TheaterPrj
{	
	/// <summary>
	/// CLS compliance is declared for the class, so the compiler warns if a public member, such as
	/// the array fields below, uses a type outside the Common Language Specification.
	/// </summary>
	[CLSCompliantAttribute(true)]
	public class THEATER_TEXTE : THEATER_MENUE_TEXTE
	{	
		/// <summary>
		/// Rows are languages and columns are text slots 0 to 4: the program name, the about text,
		/// the ready message, the caption for menu explanations, and the program name marked as
		/// test version. A language cast giving a value outside 0–5, or a column above 4, throws
		/// IndexOutOfRangeException.
		/// </summary>
		public string[ , ] BasisTexte = new string[ 6 , 5 ];
		/// <summary>
		/// Same row layout as BasisTexte, with nine message slots per language: 0 is the close-all
		/// confirmation, 1 to 3 are init-data open, read and write errors, 4 is the activation key,
		/// 5 is the exception notice, 6 and 7 concern the file directory, and 8 is a shared
		/// placeholder. A row not reached by the six language casts below keeps null in every slot.
		/// </summary>
		public string[ , ] MessageBoxTexte = new string[ 6 , 9 ]; 

		/// <summary>
		/// Each statement writes its own cell, so the order of assignments does not matter. A later
		/// statement aimed at the same row and column would silently replace the earlier text. The
		/// base() call runs first, so whatever the base constructor sets up is in place before
		/// these tables are filled.
		/// </summary>
		public THEATER_TEXTE(): base()
		{
			// English block. The other five blocks repeat the same five columns in the same order,
			// so a new language needs all five entries or its row keeps null in the missing
			// columns.
			BasisTexte[ (int)C_Languages.english , 0]= @"WelbeRel Theater";
			// Environment.NewLine gives CR LF on Windows. The message texts below use a single
			// '\n' instead, so the two tables break lines differently.
			BasisTexte[ (int)C_Languages.english , 1]= @"MDI-Forms Management for almezo Programs under .Net !" + Environment.NewLine + Environment.NewLine +
				@"Please visit our Download-Shop and our side for developers on www.vendor.example";
			BasisTexte[ (int)C_Languages.english , 2]= @"WelbeRel Theater ready...";
			BasisTexte[ (int)C_Languages.english , 3]= @"Explanations to the menu selection";
			BasisTexte[ (int)C_Languages.english , 4]= @"WelbeRel Theater (Test version)";
 
			BasisTexte[(int)C_Languages.german,0]= @"WelbeRel Theater";
			BasisTexte[(int)C_Languages.german,1]= @"MDI-Formenverwaltung für almezo Programme unter .Net !" + Environment.NewLine + Environment.NewLine +
				@"Bitte besuchen Sie unseren Download-Shop und unsere Seite für Entwickler auf www.vendor.example";
			BasisTexte[(int)C_Languages.german,2]= @"WelbeRel Theater bereit...";
			BasisTexte[(int)C_Languages.german,3]= @"Erläuterungen zur Menü-Auswahl";
			BasisTexte[(int)C_Languages.german,4]= @"WelbeRel Theater (Testversion)";
 
			BasisTexte[ (int)C_Languages.spanish , 0]= @"WelbeRel Teatro";
			BasisTexte[ (int)C_Languages.spanish , 1]= @"¡ MDI-Formas Dirección para los Programas de almezo bajo .Net !" + Environment.NewLine + Environment.NewLine +
				@"Por favor visite nuestro Descargar-tienda y nuestro lado para diseñadores en www.vendor.example";
			BasisTexte[ (int)C_Languages.spanish , 2]= @"WelbeRel Teatro dispuesto...";
			BasisTexte[ (int)C_Languages.spanish , 3]= @"Explicaciones al menú-selección";
			BasisTexte[ (int)C_Languages.spanish , 4]= @"WelbeRel Teatro (Prueba versión)";
 
			BasisTexte[ (int)C_Languages.portuguese , 0]= @"WelbeRel Teatro";
			BasisTexte[ (int)C_Languages.portuguese , 1]= @"MDI-Foms Administração para Programas de almezo debaixo de .Net !" + Environment.NewLine + Environment.NewLine +
				@"Por favor visita nosso Baixar-loja e nosso lado para fomentador em www.vendor.example";
                        BasisTexte[ (int)C_Languages.portuguese , 2]= @"WelbeRel Teatro disposto...";
			BasisTexte[ (int)C_Languages.portuguese , 3]= @"Explicações para a cardápio-seleção";
			BasisTexte[ (int)C_Languages.portuguese , 4]= @"WelbeRel Teatro (Teste versão)";
 
			BasisTexte[ (int)C_Languages.italian , 0]= @"WelbeRel Teatro";
			BasisTexte[ (int)C_Languages.italian , 1]= @"MDI-Forme Gestione per almezo attento Programmi sotto .Net !" + Environment.NewLine + Environment.NewLine +
				@"Per favore visiti nostro Scarica-negozio e nostro lato per sviluppatore su www.vendor.example";
			BasisTexte[ (int)C_Languages.italian , 2]= @"WelbeRel Teatro disposto...";
			BasisTexte[ (int)C_Languages.italian , 3]= @"Spiegazioni alla menu-selezione";
			BasisTexte[ (int)C_Languages.italian , 4]= @"WelbeRel Teatro (Prova versione)";
 
			BasisTexte[ (int)C_Languages.french , 0]= @"WelbeRel Théâtre";
			BasisTexte[ (int)C_Languages.french , 1]= @"MDI-Formes Gestion pour almezo Programme sous .Net !" + Environment.NewLine + Environment.NewLine +
				@"S'il vous plaît visite notre Téléchargez le magasin et notre côté pour développeurs sur www.vendor.example";
			BasisTexte[ (int)C_Languages.french , 2]= @"WelbeRel Théâtre prêt...";
			BasisTexte[ (int)C_Languages.french , 3]= @"Explications au choix de menu";
			BasisTexte[ (int)C_Languages.french , 4]= @"WelbeRel Théâtre (Version de test)";




			// Texts are joined with char literals. This works because the left operand is already
			// a string, so + concatenates. If two chars were added first, the result would be an
			// int: '\n' + '\n' is 10 + 10 = 20, and that number would be appended instead of a
			// blank line. Here the doubled '\n' puts an empty line between the two paragraphs.
			MessageBoxTexte[ (int)C_Languages.english ,0] = @"On confirmation with the OK-button"   + '\n' +
                @"all program-forms will be closed." +  '\n' + 
                '\n' + 
                @"If this setup should be saved as configuration, you" + '\n' +
                @"can now break off this process with the Cancel-Button.";
			// Slots 1 and 2 both end by telling the user that substitute data will be used. Slot
			// 3, the write error, has no such sentence.
			MessageBoxTexte[ (int)C_Languages.english ,1] = @"Error when opening or generating the file" + '\n' + 
                @"for the initialization-data of the program." + '\n' +
                @"It will be used the substitute-data." ;	
			MessageBoxTexte[ (int)C_Languages.english ,2] = @"Error with the reading of the initialization-data." + '\n' +
                @"It will be used the substitute-data." ;	
			MessageBoxTexte[ (int)C_Languages.english ,3] = @"Error with the writing of the initialization-data." ;									
            MessageBoxTexte[ (int)C_Languages.english ,4] = @"Wrong or lacking activation-key !" ;										            
            // Begins with a space and names no count, so it reads as a full sentence only when
            // text, such as a number, is placed in front of it. Slot 5 keeps that leading space in
            // every language.
            MessageBoxTexte[ (int)C_Languages.english ,5] = @" exceptions were counted additionally in the course of the program !" + '\n' +  
                '\n' +  
                @"Please heed also the file with the exception-protocol in the program directory." ;		                    						
            // Slot 6 states that the chosen file directory must lie below the program directory,
            // and slot 7 describes that directory. The condition itself is not tested anywhere in
            // this class.
            MessageBoxTexte[ (int)C_Languages.english ,6] = @"wrong selection of the file-directory!" + '\n' +  
                '\n' +  
                @"The file-directory must lie below the program-directory." ;		
            MessageBoxTexte[ (int)C_Languages.english ,7] = @"The file-directory with the current theater-configuration." ;		 
            // Slot 8 holds the same short word in all six languages and is not translated.
            MessageBoxTexte[ (int)C_Languages.english ,8] = @"frei" ;		                    
            	
            	
            	
            	
            	

            // German block, with the same slot layout as the English one. Line breaks inside a
            // text come only from the '\n' characters, so longer translations here are split over
            // more lines.
            MessageBoxTexte[ (int)C_Languages.german ,0] = @"Auf Bestätigung mit der OK-Taste"  + '\n' + 
                @"werden alle Programmformen geschlossen." + '\n' +  
                '\n' +  
                @"Wenn dieser Aufbau als Konfiguration abspeichert" + '\n' +  
                @"werden soll, können Sie diesen Vorgang" + '\n' +  
                @"jetzt mit der Cancel-Taste abbrechen." ;
			MessageBoxTexte[ (int)C_Languages.german ,1] = @"Fehler beim Öffnen oder Erzeugen der Datei" + '\n' + 
                @"für die Initialisierungsdaten des Programms." + '\n' +  
                @"Es werden die Ersatzdaten verwendet." ;	
			MessageBoxTexte[ (int)C_Languages.german ,2] = @"Fehler beim Lesen der Initialisierungsdaten." + '\n' +  
                @"Es werden die Ersatzdaten verwendet." ;	
			MessageBoxTexte[ (int)C_Languages.german ,3] = @"Fehler beim Schreiben der Initialisierungsdaten." ;									
            MessageBoxTexte[ (int)C_Languages.german ,4] = @"Falscher oder fehlender Aktivierungsschlüssel !" ;										            
            MessageBoxTexte[ (int)C_Languages.german ,5] = @" Ausnahmen wurden zusätzlich im Ablauf des Programms gezählt !" + '\n' +  
                '\n' +  
                @"Bitte beachten Sie auch die Datei mit dem Ausnahmeprotokoll im Programmverzeichnis." ;		                    						
            MessageBoxTexte[ (int)C_Languages.german ,6] = @"unkorrekte Auswahl des Dateiordners!" + '\n' +  
                '\n' +  
                @"Der Dateiordner muss unterhalb des Programmordners liegen." ;		
            MessageBoxTexte[ (int)C_Languages.german ,7] = @"Der Dateiordner mit der aktuellen Theater-Konfiguration." ;		 
            MessageBoxTexte[ (int)C_Languages.german ,8] = @"frei" ;		                    
                        		








			
			MessageBoxTexte[ (int)C_Languages.spanish ,0] = @"En la confirmación con el OK-botón"  + '\n' + 
                @"todos los programa-formas se cerrarán." +  '\n' + 
                '\n' +  
                @"Si este arreglo debe memorizare como la" + '\n' +  
                @"configuración, usted puede romper este" + '\n' +  
                @"proceso ahora con el Cancelación-botón."  ;
			MessageBoxTexte[ (int)C_Languages.spanish ,1] = @"El error cuando abriendo o generando del archivo" + '\n' +  
                @"para los inicialización-datos del programa." + '\n' +  
                @"Se usará los suplente-datos." ;	
			// Unlike slot 2 in the other languages, this Spanish text joins its two sentences with
			// a space instead of '\n', so it shows as a single line.
			MessageBoxTexte[ (int)C_Languages.spanish ,2] = @"El error con la lectura de los inicialización-datos." +
                @" Se usará los suplente-datos." ;	
			MessageBoxTexte[ (int)C_Languages.spanish ,3] = @"El error con la escritura de los inicialización-datos." ;									
            MessageBoxTexte[ (int)C_Languages.spanish ,4] = @"¡ Malo o carente activación-llaves !" ;										            
            MessageBoxTexte[ (int)C_Languages.spanish ,5] = @" contaban Excepciones adicionalmente en el curso del programa !" + '\n' +  
                '\n' +  
                @"Por favor también considere el archivo con el excepción-protocolo en el directorio del programa." ;		                    						
            MessageBoxTexte[ (int)C_Languages.spanish ,6] = @"la selección mala del archivo-directorio!" + '\n' +  
                '\n' +  
                @"El archivo-directorio debe quedar debajo del programa-directorio." ;		
            MessageBoxTexte[ (int)C_Languages.spanish ,7] = @"El archivo-directorio con la teatro-configuración actual." ;		 
            MessageBoxTexte[ (int)C_Languages.spanish ,8] = @"frei" ;		                    
                        		





			
			// Portuguese block. Slot 0 uses four lines where German, Spanish and Italian use six;
			// each text sets its own wrapping through its '\n' characters.
			MessageBoxTexte[ (int)C_Languages.portuguese ,0] = @"Em confirmação com o OK-botão serão"  + '\n' + 
                @"fechados todos os programa-formas." + '\n' +  
                '\n' +  
                @"Se esta organização deveria ser armazenare como configuração," + '\n' +  
                @"você pode romper este processo agora com o Cancelar-botão."  ;
			MessageBoxTexte[ (int)C_Languages.portuguese ,1] = @"Erro quando abrindo ou gerando do arquivo" + '\n' +  
                @"para os inicialização-dados do programa." + '\n' +  
                @"Será usado os substituir-dados." ; 
			MessageBoxTexte[ (int)C_Languages.portuguese ,2] = @"Erro com a leitura dos inicialização-dados." + '\n' +  
                @"Será usado os substituir-dados." ;	
			MessageBoxTexte[ (int)C_Languages.portuguese ,3] = @"Erro com a escritura dos inicialização-dados." ;									
            MessageBoxTexte[ (int)C_Languages.portuguese ,4] = @"Ativação-chave errado o necessitado !" ;										            
            MessageBoxTexte[ (int)C_Languages.portuguese ,5] = @" contadas exceções adicionalmente no curso do programa !" + '\n' +  
                '\n' +  
                @"Por favor também atenda a o arquivo com o exceção-protocolo no diretório de programa." ;		                    						
            MessageBoxTexte[ (int)C_Languages.portuguese ,6] = @"seleção ruim do arquivo-diretório!" + '\n' +  
                '\n' +  
                @"O arquivo-diretório tem que mentir debaixo do programa-diretório." ;		
            MessageBoxTexte[ (int)C_Languages.portuguese ,7] = @"O arquivo-diretório com a teatro-configuração atual." ;		 
            MessageBoxTexte[ (int)C_Languages.portuguese ,8] = @"frei" ;		                    
       	



            MessageBoxTexte[ (int)C_Languages.italian ,0] = @"Su conferma con l'OK-bottone" +  '\n' + 
                @"tutte le programma-forme saranno chiuse." +  '\n' +  
                '\n' +  
                @"Se questa sistemazione dovesse essere memorizzare" + '\n' +  
                @"come configurazione, Lei ora può rompere via" + '\n' +  
                @"questo processo con l'Annullare-bottone." ;
			MessageBoxTexte[ (int)C_Languages.italian ,1] = @"Errore quando aprendo o generando dell'archivio" + '\n' +  
                @"per gli inizializzazione-dati del programma." + '\n' +  
                @"Si userà i sostituto-dati." ;	
			MessageBoxTexte[ (int)C_Languages.italian ,2] = @"Errore con la lettura degli inizializzazione-dati." +  '\n' +  
                @"Si userà i sostituto-dati." ;	
			MessageBoxTexte[ (int)C_Languages.italian ,3] = @"Errore con la scrittura degli inizializzazione-dati." ;									
            MessageBoxTexte[ (int)C_Languages.italian ,4] = @"Sbagliato o mancando attivazione-chiave !" ;										            
            MessageBoxTexte[ (int)C_Languages.italian ,5] = @" eccezioni furono contate inoltre nel corso del programma !" + '\n' +  
                '\n' +  
                @"Per favore osservi anche il file col verbale di eccezione nell'elenco di programma." ;		                    						
            MessageBoxTexte[ (int)C_Languages.italian ,6] = @"cattiva selezione dell'archivio-elenco!" + '\n' +  
                '\n' +  
                @"L'archivio-elenco deve giacere sotto il programma-elenco." ;		
            MessageBoxTexte[ (int)C_Languages.italian ,7] = @"L'archivio-elenco con la teatro-configurazione attuale." ;		 
            MessageBoxTexte[ (int)C_Languages.italian ,8] = @"frei" ;		                    
        	

            // French block, the last one filled. After it, every row has slots 0 to 8 assigned, as
            // long as the six language values are distinct and lie within 0–5.
            MessageBoxTexte[ (int)C_Languages.french ,0] = @"Sur la confirmation avec le bouton OK" + '\n' +  
                @"est fermé toutes les formes de programme." + '\n' +  
                '\n' +  
                @"Si ce coup monté devrait être sauvegarde comme" + '\n' +  
                @"configuration, vous pouvez casser maintenant" + '\n' +  
                @"fermé ce processus avec l'Annulez-bouton." ;
			MessageBoxTexte[ (int)C_Languages.french ,1] = @"L'erreur quand ouvrir ou produire le fichier pour" + '\n' +  
                @"l'initialisation données du programme." + '\n' +  
                @"Il sera utilisé le remplaçant données." ;	
			MessageBoxTexte[ (int)C_Languages.french ,2] = @"Erreur avec la lecture de l'initialisation fichier." +  '\n' +  
                @"Il sera utilisé le remplaçant données." ;	
			MessageBoxTexte[ (int)C_Languages.french ,3] = @"Erreur avec l'écriture de l'initialisation données." ;									
            MessageBoxTexte[ (int)C_Languages.french ,4] = @"Lésez ou manquer d'activation clé !" ;										            
            MessageBoxTexte[ (int)C_Languages.french ,5] = @" exceptions ont été comptées au cours du programme en outre !" + '\n' +  
                '\n' +  
                @"S'il vous plaît faites attention à aussi le fichier avec l'exception protocole dans le répertoire du programme." ;		                    						
            MessageBoxTexte[ (int)C_Languages.french ,6] = @"mauvaise sélection du fichier répertoire!" + '\n' +  
                '\n' +  
                @"Le fichier répertoire doit se trouver au-dessous le programme répertoire." ;		
            MessageBoxTexte[ (int)C_Languages.french ,7] = @"Le fichier répertoire avec la configuration de théâtre actuel." ;		 
            MessageBoxTexte[ (int)C_Languages.french ,8] = @"frei" ;		                    
	
		
		}
	}
}
