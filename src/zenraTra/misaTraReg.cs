/*
 * Decides whether the program may start, either by a license file check or by a one-time setup
 * that leaves a control file, using dialogs nested inside LIZENZSCHUTZ that share its static
 * fields. Kontrollablauf either hands off to Lizenzdateikontrolle or accepts a control file whose
 * stored string matches its own path and creation time. Lizenzdateikontrolle decrypts the license
 * file with a password and compares the result with a text built from product name, version, an
 * application data path and that folder's creation time. When a check fails, the user picks a
 * language, accepts the license text, and then either enters a password (setup, which writes the
 * control file) or gets a registration text to copy. The static Language (1 to 6) selects the row
 * of every dialog's text table, so it is set before any dialog opens, and Errors counts every
 * swallowed exception.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;

namespace zenraTra{
/// <summary>
/// Entry class holding the calling form plus static state that the nested dialogs read and write;
/// the static fields are shared by all instances.
/// </summary>
[System.CLSCompliant(true)]
public class LIZENZSCHUTZ
{
	/// <summary>
	/// Form that becomes Owner of every dialog; each dialog's OnLoad centres itself on Owner, so
	/// this must be a real form when a dialog is shown.
	/// </summary>
	private System.Windows.Forms.Form Aufrufer;
	/// <summary>
	/// Name of the encrypted license file, looked up in the application's startup folder.
	/// </summary>
	private static string Lizenzdateiname = "almezo_Lizenzdatei.bin";
	/// <summary>
	/// Current interface language: 1 German, 2 English, 3 Spanish, 4 Portuguese, 5 Italian, 6
	/// French. Every dialog reads its texts at index Language - 1, so a value outside 1 to 6 makes
	/// those lookups throw.
	/// </summary>
	private static int Language;
	/// <summary>
	/// Count of exceptions swallowed by the catch blocks of this class and its dialogs; it is
	/// static and only ever incremented here, so the value added to catch_Ausnahmen is the running
	/// total since the class was first used.
	/// </summary>
	private static int Errors;
	/// <summary>
	/// The two registration texts are built by Lizenzdateikontrolle and shown by
	/// REGISTRIERUNGS_DIALOG, so that method has to build them before the dialog opens;
	/// Aktivierungsschluessel receives whatever was typed into AKTIVIERUNGS_DIALOG.
	/// </summary>
	private static string Registrierungstext, Registrierungstext2, Aktivierungsschluessel;

	/// <summary>
	/// Only stores the owner form; no check runs until Kontrollablauf is called.
	/// </summary>
	public LIZENZSCHUTZ( Form ownerForm ){ Aufrufer = ownerForm; }

	/// <summary>
	/// Runs one of two checks and reports through ref parameters. Kontrolle_Ok ends as 0 (not
	/// passed), 1 (passed from an existing control file) or 2 (passed after the setup dialogs).
	/// Returns 0 passed, 1 password not accepted, 2 license declined, 3 a dialog threw, 4 control
	/// file not written; with Lizenz_Abfrage true the codes of Lizenzdateikontrolle are returned
	/// instead. User_Language and catch_Ausnahmen are written only at the end of the license-file
	/// branch and at the end of setup; every other return leaves them as they were.
	/// </summary>
	public int Kontrollablauf( string[] Passwort, bool Lizenz_Abfrage, ref int Kontrolle_Ok, ref int User_Language, ref int catch_Ausnahmen )
	{
		// Full path of the license file: the startup folder combined with Lizenzdateiname.
		string Filename = System.IO.Path.Combine( System.Windows.Forms.Application.StartupPath, Lizenzdateiname );
		// Seeds the shared language from the caller so dialogs start in it unless detection below
		// overrides it; Kontrolle_Ok starts at 0 so every failing return reports "not passed".
		Language = User_Language;
		Kontrolle_Ok = 0;

		int Ret_Cod;
		// License-file branch: only Passwort[0] serves as decryption password, and the possibly
		// changed Language and the error total are handed back before that method's code is
		// returned.
		if( Lizenz_Abfrage == true )
		{
			Ret_Cod = Lizenzdateikontrolle( Filename, Passwort[0], ref Kontrolle_Ok );
			User_Language = Language;
			catch_Ausnahmen += Errors;
			return( Ret_Cod );
		}

		// The control file lies in the common application data folder; its expected content is its
		// own full path followed by its creation time as text and "!", so a file at another path
		// or with another creation time no longer matches.
		string KontrolldateiFile = Application.CommonAppDataPath + "\\Kontrolldatei.bin";
		System.IO.DirectoryInfo KontrolldateiFolder = new System.IO.DirectoryInfo( KontrolldateiFile );
		// CreationTime.ToString() formats with the current culture, so the stored string matches
		// only while the culture settings are the same as when it was written.
		string VergleichsInhalt = KontrolldateiFile + KontrolldateiFolder.CreationTime.ToString() + "!";
		// Declared outside the try so the inner catch can still close it.
		System.IO.FileStream KontrolldateiStream = null;
		// A missing or unreadable file makes the FileStream constructor throw; the empty outer
		// catch treats that as "not set up yet" without counting an error.
		try
 		{ KontrolldateiStream = new System.IO.FileStream( KontrolldateiFile, System.IO.FileMode.Open, System.IO.FileAccess.Read );
			try
			{ System.IO.BinaryReader KontrolldateiBinaryReader = new System.IO.BinaryReader( KontrolldateiStream );
			  // ReadString expects the length-prefixed string that BinaryWriter.Write produces
			  // further down. A match ends the method at once with Kontrolle_Ok 1 and no dialog
			  // shown.
			  if( KontrolldateiBinaryReader.ReadString().Equals( VergleichsInhalt ) == true )
			  { Kontrolle_Ok = 1;
				  KontrolldateiBinaryReader.Close();
				  return( 0 );
			  }
			  // Content differs: the file is closed and the method falls through to the setup
			  // dialogs.
			  KontrolldateiBinaryReader.Close();
			}
			catch	{ ++Errors; KontrolldateiStream.Close(); }
		} catch {}

		// Initial language guess from the current input language: only the first three letters of
		// its English name are compared, ignoring case. Example: "German (Austria)" gives "Ger"
		// and Language 1, "Portuguese (Brazil)" gives "Por" and 4, and any language not listed
		// falls back to 2.
		string Current_Language = Application.CurrentInputLanguage.Culture.EnglishName;

		if(      string.Compare( Current_Language, 0,  "German", 0, 3, true ) == 0 )	Language = 1; //CURRENT_LANGUAGE_DE
		else if( string.Compare( Current_Language, 0, "English", 0, 3, true ) == 0 )	Language = 2; //CURRENT_LANGUAGE_EN
		else if( string.Compare( Current_Language, 0, "Spanish", 0, 3, true ) == 0 )	Language = 3; //CURRENT_LANGUAGE_ES
		else if( string.Compare( Current_Language, 0,  "Portug", 0, 3, true ) == 0 )	Language = 4; //CURRENT_LANGUAGE_PT
		else if( string.Compare( Current_Language, 0, "Italian", 0, 3, true ) == 0 )	Language = 5; //CURRENT_LANGUAGE_IT it-IT
		else if( string.Compare( Current_Language, 0,  "French", 0, 3, true ) == 0 )	Language = 6; //CURRENT_LANGUAGE_FR fr-FR
		else Language = 2;

		// Language dialog: its OnClosed writes the chosen code into Language, so every later
		// dialog uses that choice. Any exception here ends the method with 3.
		try{ SPRACHE_DIALOG Sprache = new SPRACHE_DIALOG(); Sprache.Owner = Aufrufer; Sprache.ShowDialog(); Sprache.Dispose(); }
		catch{ ++Errors; return( 3 ); }

		// License text dialog: anything other than OK, which only the agree button produces,
		// returns 2; the dialog is disposed on both paths.
		try
      { LIZENZ_DIALOG LizenzDialog = new LIZENZ_DIALOG(); LizenzDialog.Owner = Aufrufer;
		  LizenzDialog.ShowDialog(); if( LizenzDialog.DialogResult != DialogResult.OK ){ LizenzDialog.Dispose(); return( 2 ); }
		  LizenzDialog.Dispose();
		} catch{ ++Errors; return( 3 ); }

		// Password dialog limited to Passwort[0]: the range 1 to 1 becomes index 0 to 0 in its
		// constructor. Its OnClosed sets DialogResult to OK or Cancel after comparing the typed
		// text, so the property is read here after ShowDialog.
		try
 		{ PASSWORT_DIALOG PwDialog = new PASSWORT_DIALOG( Passwort, 1, 1 ); PwDialog.Owner = Aufrufer; PwDialog.ShowDialog();
		  if( PwDialog.DialogResult != DialogResult.OK ){ PwDialog.Dispose(); return( 1 ); }
		  PwDialog.Dispose();
		} catch{ ++Errors; return( 3 ); }

		// Setup passed: the control file is written so the next run passes the check at the top.
		// FileMode.Create replaces an existing file; any failure returns 4 with Kontrolle_Ok still
		// 0.
		try
		{ KontrolldateiStream = new System.IO.FileStream( KontrolldateiFile, System.IO.FileMode.Create, System.IO.FileAccess.Write);
		  try
		  { System.IO.BinaryWriter KontrolldateiBinaryWriter = new System.IO.BinaryWriter( KontrolldateiStream );
			// The creation time is read again now that the file has been opened for writing,
			// because the earlier value was taken before the file existed; the string written must
			// equal what the next run computes at the top.
			KontrolldateiFolder = new System.IO.DirectoryInfo( KontrolldateiFile );
			VergleichsInhalt = KontrolldateiFile + KontrolldateiFolder.CreationTime.ToString() + "!";
			// Write(string) stores a length prefix before the text, which the ReadString above
			// relies on.
			KontrolldateiBinaryWriter.Write( VergleichsInhalt );
			KontrolldateiBinaryWriter.Close();
		  }
		  catch	{ ++Errors; KontrolldateiStream.Close(); return( 4 ); }
		} catch{ ++Errors; return( 4 ); }

		// 2 tells the caller that setup has just been completed, as opposed to 1 for a control
		// file that was already in place.
		Kontrolle_Ok = 2;
		User_Language = Language;
		catch_Ausnahmen += Errors;
		return( 0 );
	}

	/// <summary>
	/// Validates the license file and, if it does not validate, leads the user towards
	/// registration. Returns 0 with Kontrolle_Ok 1 when the decrypted text equals either
	/// registration text, 2 when the license text is declined, 3 when a dialog throws, and 1 on
	/// every other path, whatever the registration dialog returns.
	/// </summary>
	public int Lizenzdateikontrolle( string Filename, string Passwort, ref int Kontrolle_Ok )
	{
		// Two candidate texts: product name, version and the machine-wide application data path,
		// or the same with the per-user local path. They are rebuilt on every call because the
		// suffix added below is appended to the static fields.
		Registrierungstext	= Application.ProductName + " " + Application.ProductVersion + " "
										+ Application.CommonAppDataPath + " ";
		Registrierungstext2	= Application.ProductName + " " + Application.ProductVersion + " "
										+ Application.LocalUserAppDataPath + " ";
		Kontrolle_Ok = 0;
		string TestString, Current_Language;
		try
		{
			try
			{ System.IO.DirectoryInfo Folder = new System.IO.DirectoryInfo( Application.CommonAppDataPath );
			  Registrierungstext += Folder.CreationTime.ToFileTimeUtc() + "!";
			} catch{ ++Errors; }
			try
			{ System.IO.DirectoryInfo Folder = new System.IO.DirectoryInfo( Application.LocalUserAppDataPath );
			  Registrierungstext2 += Folder.CreationTime.ToFileTimeUtc() + "!";
			} catch{ ++Errors; }
			// A failed decryption returns "Fehler" instead of throwing. That text contains no
			// space while both registration texts contain several, so it fails both comparisons.
			TestString = Dekrypt_Aktivierungsschluessel( Passwort, Filename );
			
			// Either variant validates, so a license made from either registration choice in
			// REGISTRIERUNGS_DIALOG is accepted.
			if( TestString.Equals( Registrierungstext ) == true || TestString.Equals( Registrierungstext2 ) == true )
			{ Kontrolle_Ok = 1; return( 0 ); }
		} catch { ++Errors; }

		// Same three-letter language detection as in Kontrollablauf. It runs only when the license
		// did not validate; otherwise Language keeps the caller's value.
		Current_Language = Application.CurrentInputLanguage.Culture.EnglishName;

		if(      string.Compare( Current_Language, 0,  "German", 0, 3, true ) == 0 )	Language = 1; //CURRENT_LANGUAGE_DE
		else if( string.Compare( Current_Language, 0, "English", 0, 3, true ) == 0 )	Language = 2; //CURRENT_LANGUAGE_EN
		else if( string.Compare( Current_Language, 0, "Spanish", 0, 3, true ) == 0 )	Language = 3; //CURRENT_LANGUAGE_ES
		else if( string.Compare( Current_Language, 0,  "Portug", 0, 3, true ) == 0 )	Language = 4; //CURRENT_LANGUAGE_PT
		else if( string.Compare( Current_Language, 0, "Italian", 0, 3, true ) == 0 )	Language = 5; //CURRENT_LANGUAGE_IT it-IT
		else if( string.Compare( Current_Language, 0,  "French", 0, 3, true ) == 0 )	Language = 6; //CURRENT_LANGUAGE_FR fr-FR
		else Language = 2;

		// Same language and license dialog sequence, with the same return codes, as in
		// Kontrollablauf.
		try{ SPRACHE_DIALOG Sprache = new SPRACHE_DIALOG(); Sprache.Owner = Aufrufer; Sprache.ShowDialog(); Sprache.Dispose(); }
		catch{ ++Errors; return( 3 ); }

		try
		{ LIZENZ_DIALOG LizenzDialog = new LIZENZ_DIALOG(); LizenzDialog.Owner = Aufrufer;
		  LizenzDialog.ShowDialog(); if( LizenzDialog.DialogResult != DialogResult.OK ){ LizenzDialog.Dispose(); return( 2 ); }
		  LizenzDialog.Dispose();
		} catch{ ++Errors; return( 3 ); }

		// Registration dialog: it displays the static registration texts built at the top of this
		// method, so it has to stay after that step.
		try
		{ REGISTRIERUNGS_DIALOG RegistrierungsDialog = new REGISTRIERUNGS_DIALOG(){Owner = Aufrufer};
		  if( RegistrierungsDialog.ShowDialog() != DialogResult.OK ){ RegistrierungsDialog.Dispose(); return( 1 ); }
		  RegistrierungsDialog.Dispose();
		} catch{ ++Errors; return( 3 ); }

		return( 1 );
	}

	/// <summary>
	/// Expects the file to hold 16 key bytes, then an IV as long as the algorithm's default IV (16
	/// bytes for Rijndael's default 128-bit block), then ciphertext. Returns the first
	/// length-prefixed string of the plaintext, or "Fehler" on any exception, such as a missing
	/// file, an empty password, a password character above 255 or a key that makes padding removal
	/// fail.
	/// </summary>
	private string Dekrypt_Aktivierungsschluessel( string Passwort, string Dateiname)
	{ try
	  { Rijndael Dekrypt_Alg = Rijndael.Create();

		System.IO.FileStream FileStrm = new System.IO.FileStream( Dateiname, System.IO.FileMode.Open );
		byte[] Key = new byte[16]; byte[] Key1 = new byte[16]; byte[] IV = new byte[Dekrypt_Alg.IV.Length];
		FileStrm.Read( Key,  0, Key.Length ); FileStrm.Read( IV, 0, IV.Length );

		// Key1 refers to the same array as Key, so password bytes overwrite the file's key bytes
		// in place. With a 3-character password only bytes 0 to 2 are replaced, and bytes 3 to 15
		// stay as read from the file.
		Key1 = Key;
		int i = 0;
		// Each character's code plus 114 is stored as a byte, e.g. 'a' (97) gives 211. The loop
		// stops after 16 characters or at the password's end; as a do-while it reads Passwort[0]
		// before any length check, so an empty password throws and yields "Fehler".
		do { Key1[i] = System.Convert.ToByte( Passwort[i] ); Key1[i] += 114; i++; }
		while( i < 16 && i < Passwort.Length );

		// A 16-byte key gives a 128-bit key; the decryptor uses the algorithm's default mode (CBC)
		// and padding (PKCS7).
		Dekrypt_Alg.Key = Key1; Dekrypt_Alg.IV = IV;
		System.IO.MemoryStream MemoryStrm = new System.IO.MemoryStream();

		// The CryptoStream continues from the file position after key and IV, so only the
		// ciphertext is decrypted.
		CryptoStream CryptoStrm = new CryptoStream( FileStrm, Dekrypt_Alg.CreateDecryptor(), CryptoStreamMode.Read );
		int bytesRead = 0;
		byte[] byteArray = new byte[256];
		// Copies plaintext in 256-byte chunks until Read returns 0; that final Read writes
		// nothing.
		do { bytesRead = CryptoStrm.Read( byteArray, 0, 256 );  MemoryStrm.Write( byteArray, 0, bytesRead ); }
		while (bytesRead > 0);

		// A new MemoryStream over the collected bytes starts at position 0, whereas MemoryStrm is
		// left positioned at its end after writing, where ReadString would find nothing.
		System.IO.BinaryReader MemoryReader = new System.IO.BinaryReader( new System.IO.MemoryStream( MemoryStrm.ToArray() ) );
		string TestString = MemoryReader.ReadString();
		CryptoStrm.Close(); MemoryStrm.Close(); MemoryReader.Close();

		return( TestString );
	  } catch { return( "Fehler" ); }
	}
/*------------------------------------- klassen --------------------------------------------------------------*/

   [System.CLSCompliant(true)]
   public class SPRACHE_DIALOG : System.Windows.Forms.Form
   { private System.Windows.Forms.Button OK;
	/// <summary>
	/// Language chooser: six radio buttons share one group box, so only one can be checked. OnLoad
	/// checks the button for the current Language and OnClosed writes the checked one back into the
	/// shared Language.
	/// </summary>
	private	System.Windows.Forms.GroupBox Bedienersprache_groupBox;
	private System.Windows.Forms.RadioButton RB_BDS_Deutsch;
	private System.Windows.Forms.RadioButton RB_BDS_English;
	private System.Windows.Forms.RadioButton RB_BDS_Spanish;
	private System.Windows.Forms.RadioButton RB_BDS_Italian;
	private System.Windows.Forms.RadioButton RB_BDS_Portuguese;
	private System.Windows.Forms.RadioButton RB_BDS_French;

/* 0 1 2 3 4 5 6 7 */
	private string[,] Sprache_Texte = new string[,]
{ {"Sprachauswahl",      "Programmsprache", "&Deutsch", "&Englisch",  "&Spanisch", "&Portugiesisch", "&Italienisch", "&Französisch"},
  {"Language-selection", "Program-language", "&German", "&English",  "&Spanish", "&Portuguese",   "&Italian",    "&French"},
  {"El idioma-selección","Programa-idioma", "&Alemán", "&Inglés",    "&Español", "&Portugués",    "&Italiano",   "&Francés"},
  {"Idioma-seleção",	"Programa-idioma", "&Alemão",  "&Inglês",    "&Espanhol",  "&Português",    "&Italiano",   "&Francês"},
  {"Lingua-selezione",	"Programma-lingua","&Tedesco", "&Inglese",   "&Spagnolo",  "&Portoghese",   "&Italiano",   "&Francese"},
  {"La langue sélection", "Programme langue", "&Allemand", "&Anglais", "&Espagnol", "&Portugais",  "&Italien",    "&Français"} };

	public SPRACHE_DIALOG()
	{ InitializeComponent(); }

	/// <summary>
	/// Builds a fixed layout with the German captions that OnLoad replaces. OK is the accept button
	/// and returns DialogResult.OK, so Enter confirms the current selection; the control box is
	/// hidden.
	/// </summary>
	private void InitializeComponent()
	{
		this.OK = new System.Windows.Forms.Button();
		this.Bedienersprache_groupBox = new System.Windows.Forms.GroupBox();
		this.RB_BDS_Deutsch = new System.Windows.Forms.RadioButton();
		this.RB_BDS_English = new System.Windows.Forms.RadioButton();
		this.RB_BDS_Spanish = new System.Windows.Forms.RadioButton();
		this.RB_BDS_Italian = new System.Windows.Forms.RadioButton();
		this.RB_BDS_Portuguese = new System.Windows.Forms.RadioButton();
		this.RB_BDS_French = new System.Windows.Forms.RadioButton();
		this.Bedienersprache_groupBox.SuspendLayout();
		this.SuspendLayout();

		this.OK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
		this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.OK.Location = new System.Drawing.Point(80, 120);
		this.OK.Name = "OK";
		this.OK.TabIndex = 20;
		this.OK.Text = "OK";

		this.Bedienersprache_groupBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left |
         System.Windows.Forms.AnchorStyles.Right);
		this.Bedienersprache_groupBox.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.RB_BDS_Deutsch, this.RB_BDS_English, this.RB_BDS_Spanish, this.RB_BDS_Italian, this.RB_BDS_Portuguese, this.RB_BDS_French });
		this.Bedienersprache_groupBox.Location = new System.Drawing.Point(8, 8);
		this.Bedienersprache_groupBox.Name = "Bedienersprache_groupBox";
		this.Bedienersprache_groupBox.Size = new System.Drawing.Size(220, 96);
		this.Bedienersprache_groupBox.TabIndex = 15;
		this.Bedienersprache_groupBox.TabStop = false;
		this.Bedienersprache_groupBox.Text = "Bedienersprache";

		this.RB_BDS_Deutsch.Location = new System.Drawing.Point(16, 16);
		this.RB_BDS_Deutsch.Name = "RB_BDS_Deutsch";
		this.RB_BDS_Deutsch.Size = new System.Drawing.Size(88, 24);
		this.RB_BDS_Deutsch.TabIndex = 1;
		this.RB_BDS_Deutsch.TabStop = true;
		this.RB_BDS_Deutsch.Tag = "";
		this.RB_BDS_Deutsch.Text = "Deutsch";

		this.RB_BDS_English.Location = new System.Drawing.Point(112, 16);
		this.RB_BDS_English.Name = "RB_BDS_English";
		this.RB_BDS_English.Size = new System.Drawing.Size(88, 24);
		this.RB_BDS_English.TabIndex = 2;
		this.RB_BDS_English.Text = "Englisch";

		this.RB_BDS_Spanish.Location = new System.Drawing.Point(16, 40);
		this.RB_BDS_Spanish.Name = "RB_BDS_Spanish";
		this.RB_BDS_Spanish.Size = new System.Drawing.Size(96, 24);
		this.RB_BDS_Spanish.TabIndex = 3;
		this.RB_BDS_Spanish.Text = "Spanisch";

		this.RB_BDS_Portuguese.Location = new System.Drawing.Point(112, 40);
		this.RB_BDS_Portuguese.Name = "RB_BDS_Portuguese";
		this.RB_BDS_Portuguese.Size = new System.Drawing.Size(96, 24);
		this.RB_BDS_Portuguese.TabIndex = 4;
		this.RB_BDS_Portuguese.Text = "Portugies.";

		this.RB_BDS_Italian.Location = new System.Drawing.Point(16, 64);
		this.RB_BDS_Italian.Name = "RB_BDS_Italian";
		this.RB_BDS_Italian.Size = new System.Drawing.Size(88, 24);
		this.RB_BDS_Italian.TabIndex = 5;
		this.RB_BDS_Italian.Text = "Italienisch";

		this.RB_BDS_French.Location = new System.Drawing.Point(112, 64);
		this.RB_BDS_French.Name = "RB_BDS_French";
		this.RB_BDS_French.Size = new System.Drawing.Size(88, 24);
		this.RB_BDS_French.TabIndex = 6;
		this.RB_BDS_French.Text = "Französisch";

		this.AcceptButton = this.OK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(236, 152);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.OK, this.Bedienersprache_groupBox });
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.ControlBox = false;
		this.ShowInTaskbar = false;
		this.Name = "SPRACHE_DIALOG";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Sprachauswahl";
		this.Bedienersprache_groupBox.ResumeLayout(false);
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Centres the dialog on Owner and localises it. The table above has one row per language in
	/// Language order (row 0 German to row 5 French); its columns are 0 title, 1 group caption, and
	/// 2 to 7 the language names, with 5 Portuguese and 6 Italian to match the buttons. Example:
	/// owner at X 100, width 800, dialog width 250 gives X = 100 + 400 - 125 = 375.
	/// </summary>
	protected override void OnLoad( EventArgs ea )
	{ int Lang = Language - 1;
	  this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
	  this.Location = new System.Drawing.Point(
			Owner.Location.X + Owner.Size.Width/2 - this.Size.Width/2, Owner.Location.Y + Owner.Size.Height/2 - this.Size.Height/2 );

	  this.Text						= Sprache_Texte[Lang, 0];
	  Bedienersprache_groupBox.Text	= Sprache_Texte[Lang, 1];
	  RB_BDS_Deutsch.Text			= Sprache_Texte[Lang, 2];
	  RB_BDS_English.Text			= Sprache_Texte[Lang, 3];
	  RB_BDS_Spanish.Text			= Sprache_Texte[Lang, 4];
	  RB_BDS_Portuguese.Text		= Sprache_Texte[Lang, 5];
	  RB_BDS_Italian.Text			= Sprache_Texte[Lang, 6];
	  RB_BDS_French.Text			= Sprache_Texte[Lang, 7];

	    // Preselects the button for the current language; the inline comment lists the language
	    // constants in case order 1 to 6.
	    switch( Language ) /* CURRENT_LANGUAGE_DE CURRENT_LANGUAGE_EN CURRENT_LANGUAGE_ES CURRENT_LANGUAGE_PT CURRENT_LANGUAGE_IT CURRENT_LANGUAGE_FR */  
		{ case 1: RB_BDS_Deutsch.Checked	= true; break;
		  case 2: RB_BDS_English.Checked	= true; break;
		  case 3: RB_BDS_Spanish.Checked	= true; break;
		  case 4: RB_BDS_Portuguese.Checked	= true; break;
		  case 5: RB_BDS_Italian.Checked	= true; break;
		  case 6: RB_BDS_French.Checked		= true; break;
		}
   }

	/// <summary>
	/// Stores the selection before the caller opens the next dialog; if no button is checked,
	/// Language keeps its previous value.
	/// </summary>
	protected override void OnClosed(EventArgs ea)
	{
		if( RB_BDS_Deutsch.Checked == true )		Language = 1;
		else if( RB_BDS_English.Checked == true )	Language = 2;
		else if( RB_BDS_Spanish.Checked == true )	Language = 3;
		else if( RB_BDS_Portuguese.Checked == true ) Language = 4;
		else if( RB_BDS_Italian.Checked == true )	Language = 5;
		else if( RB_BDS_French.Checked == true )	Language = 6;
	}
   } /* Klasse SPRACHE_DIALOG */


[System.CLSCompliant(true)]
public class LIZENZ_DIALOG : System.Windows.Forms.Form
{  private System.Windows.Forms.Button OK;
   private System.Windows.Forms.Button Abbrechen;
   /// <summary>
   /// Scrolling panel on which PanelOnPaint draws the license body.
   /// </summary>
   private System.Windows.Forms.Panel LizenzPanel;

/* 0 1 2 3 4 */
	private string[,] Lizenz_Texte = new string[,]
{ { "Lizenzvertrag", "Ich stimme zu !", "Ich lehne ab !", "",
"Endbenutzer-Lizenzvertrag („EULA“) für Software von almezo !\n" +
"\n" +
"Bei diesem Text handelt es sich um eine rechtsverbindliche Vereinbarung " +
"zwischen Ihnen und almezo, Dipl.-Ing. M. Beispiel (kurz almezo), " +
"die dieses Programm (Software) entwickelt hat.\n" +
"\n" +
"Lizenzgenehmigung: almezo genehmigt Ihnen eine einfache Lizenz für die Nutzung " +
"der Software. Weitere Rechte an der Software erlangen Sie nicht. " +
"almezo ist Inhaber aller weiteren Rechte an dieser Software.\n" +
"\n" +
"Sie haben das Recht eine Kopie der Software auf einem Einzelrechner " +
"zu benutzen; sollten Sie eine Mehrbenutzerlizenz erworben haben, " +
"darf die Software auf einem Netzwerk oder mehreren Einzelrechnern " +
"installiert werden, wenn Sie sicherstellen, dass die Gesamtzahl der " +
"Rechner, auf denen die Software gleichzeitig ablaufen kann, " +
"die Anzahl an erworbenen Lizenzen nicht übersteigt.\n" +
"\n" +
"Wenn Sie keine Mehrbenutzerlizenz erworben haben, gibt Ihnen diese Lizenz " +
"nicht das Recht, die Software auf einen Netzwerkserver oder ein ähnliches " +
"Gerät, das Zugriff durch mehrere Rechner ermöglicht, zu installieren " +
"oder sie hierauf zu verwenden.\n" +
"\n" +
"Kopien: Sie dürfen eine Kopie der Software zu Zwecken der Datensicherung " +
"anfertigen. Die Anfertigung weiterer Kopien auf Datenträgern jeder Art ist unzulässig.\n" +
"\n" +
"Einschränkungen: Die Software ist gemäß den gesetzlichen Bestimmungen der Europäischen Union " +
"und der Bundesrepublik Deutschland sowie internationaler Abkommen und Verträge geschützt.\n" +
"\n" +
"Sie sind nicht berechtigt, die Software an Dritte auszuleihen, zu vermieten oder eine Unterlizenz einzuräumen. " +
"Des weiteren dürfen Sie Ihre Lizenzrechte nicht auf Dauer an Dritte übertragen. " +
"Sie sind des weiteren nicht berechtigt, die Software zurück zu übersetzen, zu bearbeiten oder sonst zu modifizieren.\n" +
"\n" +
"Eine Benutzung oder Vervielfältigung der Software, " +
"die gegen die Bestimmungen dieses Vertrages verstößt, " +
"stellt eine Verletzung der Urheberrechte und sonstigen Schutzrechte von almezo dar.\n" +
"\n" +
"Haftungseinschränkung: almezo übernimmt keine Haftung " +
"für Sach- oder Personenschaden jeder Art, der im " +
"Zusammenhang mit der Benutzung der Software entstehen kann.\n" +
"\n" +
"Ausland: Die Software darf weltweit verwendet werden.\n" +
"\n" +
"Gesamte Vereinbarung: Diese Vereinbarung enthält alle Bestimmungen, " +
"die für die Parteien bezüglich der Software verbindlich sind.\n" +
"\n" +
"Allgemeine Bestimmungen: Dieser Vertrag unterliegt den gesetzlichen Bestimmungen " +
"der Bundesrepublik Deutschland und wird gemäß dieser Bestimmungen ausgelegt. " +
"Änderungen oder Ergänzungen bedürfen zu Ihrer Rechtswirksamkeit eines von Ihnen und von almezo unterzeichneten schriftlichen Dokuments. " +
"Für alle Streitigkeiten zwischen den Parteien sind ausschließlich die deutschen Gerichte zuständig.\n" +
"\n" +
"Sollten eine oder mehrere Bestimmungen dieses Vertrages unwirksam sein oder werden, " +
"bleibt die Wirksamkeit des übrigen Vertrages hiervon unberührt.\n" +
"\n" +
"Bitte beachten Sie die Datei almezo_EULA.pdf zur Einsichtnahme des Vertragstextes in weiteren Sprachen. " +
"Bei fehlender Übereinstimmung oder Mehrdeutigkeit innerhalb der Übersetzungen hat der deutsche Vertragstext Rechtsgültigkeit.\n" +
"\n" +
"05.06.2009, almezo, Dipl.-Ing. M. Beispiel"
},
{	"License-contract", "I agree !", "I refuse !", "",
"End-User License Agreement (“EULA”) for Software by almezo !\n" +
"\n" +
"This text is a right-binding agreement " +
"between you and almezo, Dipl.-Ing. M. Beispiel (shortly almezo), " +
"who has developed this program (software).\n" +
"\n" +
"License-authorization: almezo approves you a simple license for the utilization " +
"of the software. Further rights at the software don't attain you. " +
"almezo is possessor of all further rights at this software.\n" +
"\n" +
"You have the right to use a copy of the software on a stand-alone " +
"computer; should you have acquired a multiuser-license, " +
"the software can be installed on a network or several stand-alone computers " +
"if you guarantee that the total number of the computers, " +
"on which the software can run out simultaneously, " +
"doesn't exceed the number at acquired licenses.\n" +
"\n" +
"If you have acquired no multiuser-license, this license doesn't " +
"give you the right, to install the software on a network-server or a similar appliance, " +
"that enables access through several computers or to use it hereupon.\n" +
"\n" +
"Copies: You can prepare a copy of the software to purposes of " +
"the data-protection. The preparation of further copies on data carriers of each type is inadmissible.\n" +
"\n" +
"Restrictions: The software is protected in accordance with the lawful regulations " +
"of the European union and " +
"the Federal Republic of Germany as well as international agreements and contracts.\n" +
"\n" +
"You are not justifiable to lend the software at third to rent or " +
"to arrange a sublicense. You cannot transfer your license-right the further at third permanently. " +
"You are entitled not the further, to translate the software back, " +
"to process or to modify otherwise.\n" +
"\n" +
"A use or duplication of the software, that contravenes against the regulations of this contract, " +
"represents an injury of the copyrights and other protection-rights of almezo.\n" +
"\n" +
"Liability-restriction: almezo adopts no liability for fact- or person-damage of each type, " +
"that can occur in the context with the use of the software.\n" +
"\n" +
"Foreign countries: The software can be used world-wide.\n" +
"\n" +
"Entire agreement: This agreement contains all regulations, that are binding for the parties respecting the software.\n" +
"\n" +
"General regulations: This contract is subject to the lawful regulations of the Federal Republic of Germany " +
"and is laid out in accordance with these regulations. " +
"Alterations or supplements need to your legal-effectiveness " +
"a from you and from almezo of signed written document. " +
"For all disputes between the parties is responsible excluding the German courts.\n" +
"\n" +
"Should be ineffective one or several regulations of this contract " +
"or should become the effectiveness of the remaining contract remains untouched from this.\n" +
"\n" +
"Please heed the file almezo_EULA.pdf to the inspection of the " +
"contract-text in further languages. " +
"With lacking agreement or ambiguity within the translations, the German contract-text has validity.\n" +
"\n" +
"05.06.2009, almezo, Dipl.-Ing. M. Beispiel"
},
{	"Licencia-contrato", "¡ Yo acepto !", "¡ Yo discrepo !", "",
"El Acuerdo de Licencia de extremo-usuario (“EULA”) para el Software por la almezo !\n\n" +
"Este texto es un acuerdo derecho-obligatorio entre usted y almezo, Dipl.-Ing. M. Beispiel (brevemente la almezo), " +
"quién ha desarrollado este programa (el software).\n\n" +
"La licencia-autorización: la almezo lo aprueba una licencia simple para la utilización del software. " +
"Los derechos extensos al software no lo logran. La almezo está poseedora de todos los derechos extensos en este software.\n\n" +
"Usted tiene el derecho para usar una copia del software en una computadora autosuficiente; deba usted ha adquirido un multiusuario-licencia, " +
"el software puede instalarse en una red o varias computadoras autosuficientes si usted la garantía que el número total de las computadoras " +
"en que el software puede correr simultáneamente fuera, no exceda el número a las licencias adquiridas.\n\n" +
"Si usted no ha adquirido ningún multiusuario-licencia, esta licencia no le da el derecho, instalar el software en un red-servidor o un aparato similar que habilitan el acceso a través de varias computadoras o usarlo a esto.\n\n" +
"Las copias: Usted puede preparar una copia del software a los propósitos de la datos-protección. " +
"La preparación de copias extensas en los portadores de los datos de cada tipo es inadmisible.\n\n" +
"Las restricciones: El software es protegido de acuerdo con las regulaciones legales de la unión europea " +
"y la República Federal de Alemania así como los acuerdos internacionales y contratos.\n\n" +
"Usted no es justificable prestar el software al tercio alquilar o colocar una sublicencia. " +
"Usted no puede transferir su licencia-derecho el extenso al tercio permanentemente. " +
"Usted no se titula el extenso, traducir el software atrás, procesar o modificar por otra parte.\n\n" +
"Un uso o duplicación del software que contradice contra las regulaciones de este contrato " +
"representan una lesión de los derechos de propiedad literaria y otros protección-derechos de almezo.\n\n" +
"La obligación-restricción: la almezo no adopta la obligación por el hecho- o persona-daño de cada tipo " +
"que puede ocurrir en el contexto con el uso del software.\n\n" +
"Los países extranjeros: El software puede usarse a nivel mundial.\n\n" +
"El acuerdo entero: Este acuerdo contiene todas las regulaciones que están ligando para las fiestas " +
"que respetan el software.\n\n" +
"Las regulaciones generales: Este contrato está sujeto a las regulaciones legales de la República Federal " +
"de Alemania y se pone de acuerdo con estas regulaciones. " +
"Alteraciones o necesidad de los suplementos a su legal-efectividad un de usted " +
"y de la almezo de documento escrito firmado. " +
"Para todas las disputas entre las fiestas es el excluyendo responsable las cortes alemanas.\n\n" +
"Deba ser ineficaz o varias regulaciones de este contrato o deba vólverse, la efectividad del contrato restante " +
"permanece intacta de esto.\n\n" +
"Por favor considere el archivo almezo_EULA.pdf a la inspección del contrato-texto en los idiomas extensos. " +
"Con acuerdo carente o ambigüedad dentro de las traducciones, el contrato-texto alemán tiene la validez.\n\n" +
"05.06.2009, almezo, Dipl.-Ing. M. Beispiel"
},
{	"Licença-contrato", "Eu aceito !", "Eu discordo !", "",
"Acordo de Licença de fim-usuário (“EULA”) para Software através de almezo !\n\n" +
"Este texto é um acordo direito-que liga entre você e almezo, Dipl.-Ing. M. Beispiel (brevemente almezo), " +
"que desenvolveu este programa (software).\n\n" +
"Licença-autorização: almezo o aprova uma licença simples para a utilização do software. " +
"Propriedades adicionais ao software não o atingem. almezo é a possuidora de todos os direitos adicionais a este software.\n\n" +
"Você tem o direito para usar uma cópia do software em um computador estar de pé-só; deva você adquiriu uma multiuser-licença, " +
"o software pode ser instalado em uma rede ou vários computadores estar de pé-sós se você garantia que o número total dos computadores " +
"nos quais o software pode correr simultaneamente fora, não exceda o número a licenças adquiridas.\n\n" +
"Se você não adquiriu nenhuma multiuser-licença, esta licença não lhe dá o direito, instalar o software " +
"em um rede-servidor ou uma aplicação semelhante que habilitam acesso por vários computadores ou usar isto depois disto.\n\n" +
"Cópias: Você pode preparar uma cópia do software a propósitos da dados-proteção. " +
"A preparação de cópias adicionais em portadores de dados de cada tipo é inadmissível.\n\n" +
"Restrições: O software é protegido conforme os regulamentos legais da união européia e a República Federal de Alemanha " +
"como também acordos internacionais e contratos.\n\n" +
"Você não é justificável para emprestar o software a terço alugar ou organizar um sublicense. " +
"Você não pode transferir seu licença-direito o adicional a terço permanentemente. " +
"Você não é intitulado o adicional, traduzir o software atrás, processar ou modificar caso contrário.\n\n" +
"Um uso ou duplicação do software que infringe contra os regulamentos deste contrato representam " +
"um dano dos direito autorais e outros proteção-direitos de almezo.\n\n" +
"Responsabilidade-restrição: almezo não adota nenhuma responsabilidade por fato- ou pessoa-dano de cada tipo " +
"que pode acontecer no contexto com o uso do software.\n\n" +
"Países estrangeiros: O software pode ser usado mundial.\n\n" +
"Acordo inteiro: Este acordo contém todos os regulamentos que estão ligando para as festas com respeito ao software.\n\n" +
"Regulamentos gerais: Este contrato está sujeito aos regulamentos legais da República Federal de Alemanha " +
"e é disposto conforme estes regulamentos. " +
"Alterações ou suplementos precisam a sua legal-efetividade um de você e de almezo de documento escrito assinado. " +
"Para todas as disputas entre as festas é excluindo responsável os tribunais alemães.\n\n" +
"Deva ser ineficaz ou vários regulamentos deste contrato ou deva se tornar, a efetividade do contrato restante " +
"permanece intata disto.\n\n" +
"Por favor atenda a o arquivo almezo_EULA.pdf para a inspeção do contrato-texto em idiomas adicionais. " +
"Com acordo necessitado ou ambigüidade dentro das traduções, o contrato-texto alemão tem validez.\n\n" +
"05.06.2009, almezo, Dipl.-Ing. M. Beispiel"
},
{	"Licenza-contratto", "Io accetto !", "Io rifiuto !", "",
"Accordo della Licenza del fine-utente (“EULA”) per Software da almezo !\n\n" +
"Questo testo è un accordo giusto-vincolante tra Lei e almezo, Dipl.-Ing. M. Beispiel (brevemente almezo) " +
"che ha sviluppato questo programma (il software).\n\n" +
"Licenza-concessione: almezo L'approva una semplice licenza per l'utilizzazione del software. " +
"Gli ulteriori diritti al software non La raggiungono. almezo è possessore di tutti gli ulteriori diritti a questo software.\n\n" +
"Lei ha diritto ad usare una copia del software su un bancarella-da solo il computer; debba Lei ha acquisito " +
"una multiuser-licenza, il software può essere installato su una rete o molto bancarella-da solo i computer se Lei la garanzia " +
"che il numero totale dei computer sul quale il software può correre simultaneamente fuori, non ecceda il numero a licenze acquisito.\n\n" +
"Se Lei non ha acquisito multiuser-licenza, questa licenza non gli dà la destra, installare il software su un rete-sistema di servizio " +
"o un apparecchio simile che abilitano accesso attraverso molti computer o usarlo al che.\n\n" +
"Copie: Lei può preparare una copia del software a scopi della dati-protezione. " +
"La preparazione di favorisca copie su corrieri di dati di ogni tipo è inammissibile.\n\n" +
"Restrizioni: Il software è protegguto in concordanza con le regolamentazioni legali dell'unione europea " +
"e la Repubblica Federale della Germania così come accordi internazionali e contratti.\n\n" +
"Lei non è giustificabile per prestare il software a terzo per affittare o sistemare un sublicense. " +
"Lei non può trasferire Suo licenza-giusto l'ulteriore a terzo permanentemente. " +
"Lei non è intitolato l'ulteriore, tradurre di nuovo il software, citare o cambiare altrimenti.\n\n" +
"Un uso o duplicazione del software che contravviene a contro le regolamentazioni di questo contratto " +
"rappresenta un danno dei diritto d'autore e le altre protezione-destre di almezo.\n\n" +
"Responsabilità-restrizione: almezo non adotta responsabilità per fatto- o persona-danno di ogni tipo " +
"che può accadere nel contesto con l'uso del software.\n\n" +
"Paesi stranieri: Il software può essere usato mondiale.\n\n" +
"Accordo intero: Questo accordo contiene tutte le regolamentazioni che stanno legando per le feste che rispettano il software.\n\n" +
"Regolamentazioni generali: Questo contratto è soggetto alle regolamentazioni legali della Repubblica Federale della Germania " +
"e è posato fuori in concordanza con queste regolamentazioni. " +
"Le modifiche o bisogno di supplementi alla Sua legale efficacia un da Lei " +
"e da almezo di documento scritto e firmato. " +
"Per tutte le dispute tra le feste è escludendo responsabile le corti tedesche.\n\n" +
"Debba essere l'inefficace o molte regolamentazioni di questo contratto o debba divenire, " +
"l'efficacia dei resti di contratto rimanenti intatto da questo.\n\n" +
"Per favore tenga conto dell'archivio almezo_EULA.pdf all'ispezione del contratto-testo nelle ulteriori lingue. " +
"Col mancando accordo o l'ambiguità all'interno delle traduzioni, il contratto-testo tedesco ha la validità.\n\n" +
"05.06.2009, almezo, Dipl.-Ing. M. Beispiel"
},
{	"Contrat de licence", "Je consens !", "Je refuse !", "",
"Terminez l'utilisateur contrat de license (“EULA”) pour Logiciel par almezo\n\n" +
"Ce texte est un accord bon obligatoire " +
"entre vous et almezo, Dipl. Ing. M. Beispiel (court almezo), qui a développé ce programme (logiciel).\n\n" +
"Accordez un permis à l'autorisation: le almezo vous approuve une licence simple pour l'utilisation du logiciel. " +
"Les droits supplémentaires au logiciel ne vous atteignent pas. le almezo est propriétaire de tous les droits supplémentaires à ce logiciel.\n\n" +
"Vous avez le droit d'utiliser une copie du logiciel sur un ordinateur autonome; devez vous avez acquis une licence multiutilisateure, " +
"le logiciel peut être installé sur un réseau ou plusieurs ordinateurs autonomes si vous garantie qui le nombre total des ordinateurs " +
"sur que le logiciel peut courir dehors simultanément, ne dépassez pas le nombre à licences achetées.\n\n" +
"Si vous n'avez acquis aucune licence multiutilisateure, cette licence ne vous donne pas le droit, " +
"installer le logiciel sur un réseau serveur ou un semblable appareil qui permettent l'accès à travers plusieurs ordinateurs ou l'utiliser sur ce.\n\n" +
"Les copies: Vous pouvez préparer une copie du logiciel à buts de la données protection. " +
"La préparation de copies supplémentaires sur porteurs du données de chaque type est inadmissible.\n\n" +
"Les restrictions: Le logiciel est protégé conformément aux règlements légaux de l'union européenne et " +
"la République Fédérale d'Allemagne aussi bien qu'accords internationaux et contrats.\n\n" +
"Vous n'êtes pas justifiable de prêter le logiciel à troisièmes louer ou arranger un sous-licence. " +
"Vous ne pouvez pas transférer votre licence droit le supplémentaire à troisièmes en permanence. " +
"À vous n'êtes pas donnés le droit le supplémentaire, traduire le logiciel en arrière, traiter ou modifier autrement.\n\n" +
"Un usage ou reproduction du logiciel qui enfreint contre les règlements de ce contrat " +
"représentent une blessure des copyrights et autre protection redresse de almezo.\n\n" +
"La responsabilité restriction: le almezo n'adopte aucune responsabilité pour fait- ou personne dégât de chaque type " +
"qui peut se produire dans le contexte avec l'usage du logiciel.\n\n" +
"Les pays étrangers: Le logiciel peut être utilisé mondial.\n\n" +
"L'accord entier: Cet accord contient tous les règlements qui lient pour les partis en ce qui concerne le logiciel.\n\n" +
"Les règlements généraux: Ce contrat est soumis aux règlements légaux de la République Fédérale d'Allemagne " +
"et est présenté conformément à ces règlements. " +
"Modifications ou besoin des suppléments à votre efficacité légale un de vous et de almezo " +
"de document écrit avec signe. " +
"Pour tous les différends entre les partis est responsable à l'exclusion des cours allemandes.\n\n" +
"Devez être inefficace ou plusieurs règlements de ce contrat ou devez devenir, l'efficacité des restant restes du contrat non touché de ceci.\n\n" +
"S'il vous plaît faites attention à le dossier almezo_EULA.pdf à l'inspection du contrat texte dans les langues supplémentaires. " +
"Avec manquer d'accord ou ambiguïté dans les traductions, le contrat texte allemand a la validité.\n\n" +
"05.06.2009, almezo, Dipl.-Ing. M. Beispiel"
} };

	public LIZENZ_DIALOG()
	{ InitializeComponent(); }

	/// <summary>
	/// The panel is docked to the top and sized 50 pixels shorter than the form, leaving room for
	/// the buttons. AcceptButton is the decline button, so Enter declines, and only the agree
	/// button returns DialogResult.OK.
	/// </summary>
	private void InitializeComponent()
	{
		LizenzPanel = new System.Windows.Forms.Panel();
		LizenzPanel.Parent = this; LizenzPanel.AutoScroll = true; LizenzPanel.BackColor = Color.Crimson;
		LizenzPanel.Size = new System.Drawing.Size( this.Width, this.Height - 50 );
		LizenzPanel.Dock = System.Windows.Forms.DockStyle.Top;
		LizenzPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.PanelOnPaint );
		this.SuspendLayout();

		this.OK = new System.Windows.Forms.Button();
		this.OK.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
		this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.OK.Size = new System.Drawing.Size(80, 24);
		this.OK.Location = new System.Drawing.Point(140, 263);
		this.OK.Name = "OK";
		this.OK.TabIndex = 21;
		this.OK.Text = "Ich stimme zu";

		this.Abbrechen = new System.Windows.Forms.Button();
		this.Abbrechen.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
		this.Abbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.Abbrechen.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.Abbrechen.Size = new System.Drawing.Size(80, 24);
		this.Abbrechen.Location = new System.Drawing.Point(30, 263);
		this.Abbrechen.Name = "Abbrechen";
		this.Abbrechen.TabIndex = 20;
		this.Abbrechen.Text = "Ich lehne ab";

		this.AcceptButton = this.Abbrechen;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(250, 300);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.OK, this.Abbrechen, this.LizenzPanel });
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.ControlBox = false;
		this.Name = "LIZENZ_DIALOG";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Lizenzvertrag";
		this.ResumeLayout(false);

	}

	/// <summary>
	/// Centres on Owner and sets the title and button captions from the table above. Its rows
	/// follow Language order; its columns are 0 title, 1 agree, 2 decline and 4 the license body,
	/// and column 3 is not read.
	/// </summary>
	protected override void OnLoad( EventArgs ea )
	{ int Lang = Language - 1;
	  this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
	  this.Location = new System.Drawing.Point(
			Owner.Location.X + Owner.Size.Width/2 - this.Size.Width/2, Owner.Location.Y + Owner.Size.Height/2 - this.Size.Height/2 );
	  this.Text = Lizenz_Texte[Lang, 0];
	  this.OK.Text = Lizenz_Texte[Lang, 1];
	  this.Abbrechen.Text = Lizenz_Texte[Lang, 2];
	}

	/// <summary>
	/// Draws the body so it scrolls. The text is measured at the panel's client width and 50 pixels
	/// are added; that height becomes AutoScrollMinSize, which makes a scroll bar appear when the
	/// text is taller than the panel. Drawing starts at AutoScrollPosition, whose Y goes negative
	/// as the user scrolls, e.g. -120 after 120 pixels, moving the text up by that amount.
	/// Exceptions are counted instead of breaking the paint.
	/// </summary>
	protected void PanelOnPaint( object obj, PaintEventArgs pea )
	{ try
	  { Point ptPanelLizenz = LizenzPanel.AutoScrollPosition;
		using( Font fontLizenz = new Font( "Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel ) ) 
		{ SizeF sizefLizenz = pea.Graphics.MeasureString( Lizenz_Texte[Language-1, 4], fontLizenz, LizenzPanel.ClientSize.Width );
		  sizefLizenz.Height += (float)50;
		  LizenzPanel.AutoScrollMinSize = new Size( LizenzPanel.ClientSize.Width, (int)sizefLizenz.Height );
		  using( Brush brushLizenz = new SolidBrush( Color.Black ) )
		  { Rectangle rectLizenz = new Rectangle( ptPanelLizenz.X, ptPanelLizenz.Y, LizenzPanel.ClientSize.Width, (int)sizefLizenz.Height );
			pea.Graphics.DrawString( Lizenz_Texte[Language-1, 4], fontLizenz, brushLizenz, rectLizenz );
		  } /* using */
		} /* using */
	  } catch { ++Errors; }
	}
} /* Klasse LIZENZ_DIALOG */

/*------------------------------------------------------------------------------------*/

[System.CLSCompliant(true)]
public class PASSWORT_DIALOG : System.Windows.Forms.Form
{ private System.Windows.Forms.Button OK;
  private System.Windows.Forms.TextBox PwTextBox;
  private System.Windows.Forms.Panel PasswortDialogPanel;
  /// <summary>
  /// Accepted passwords; only entries from PwStartIndex to PwEndeIndex, both zero-based and
  /// inclusive, are compared.
  /// </summary>
  private string[] KontrollPw;
  private int PwStartIndex, PwEndeIndex;

/* 0 1 2 */
	private string[,] Passwort_Texte = new string[,]
{ {"Passwortkontrolle", "Fehlerhafte Passworteingabe",
"Bitte geben Sie das auf der Rechnung oder in der Rechnungsdatei angegebene Kennwort in die Eingabezeile ein.\n" +
"Beachten Sie hierbei die Rechtschreibung jedes einzelnen Buchstaben."
},
{ "Password-control", "Faulty Password input",
"Please input that on the invoice or in the invoice-file stated password into the input-line.\n" +
"Heed the orthography any lone character on this occasion."
},
{ "Contraseña-control", "La entrada de la Contraseña defectuosa",
"Por favor la entrada eso en la factura o en el factura-archivo la contraseña declaró en el entrada-línea.\n" +
"La Atención la ortografía cualquier solo carácter en esta ocasión."
},
{ "Contra-senha-controle", "Contribuição de Contra-senha defeituosa",
"Por favor introduzir isso na conta ou no conta-arquivo contra-senha declarou no entrada-linha.\n" +
"Cuidado a ortografia qualquer solitário caráter nesta ocasião."
},
{ "Parola d'ordine-controlli", "Immissione dati di Parola d'ordine difettosa",
"Per favore l'immissione dati che sul conto o nella conto-archivio parola d'ordine affermò nell'entrata-linea.\n" +
"L'Attenzione l'ortografia alcun carattere solo su questa occasione."
},
{ "Mot de passe contrôle", "L'entrée du Mot de passe défectueuse",
"S'il vous plaît entrée cela sur le billet ou dans le billet fichier le mot de passe a affirmé dans l'entrée ligne.\n" +
"Faites attention à l'orthographe tout caractère solitaire à cette occasion."
} };

	/// <summary>
	/// Start and end are passed 1-based and converted here, so (1, 1) compares only Passwort[0].
	/// The text table above has columns 0 title, 1 error message and 2 instructions.
	/// </summary>
	public PASSWORT_DIALOG( string[] Passwort, int PwStart, int PwEnde )
	{ KontrollPw = Passwort; PwStartIndex = PwStart - 1; PwEndeIndex = PwEnde - 1; InitializeComponent(); }

	/// <summary>
	/// OK carries DialogResult.Ignore, so it only closes the form; the result the caller reads is
	/// set in OnClosed. The panel is attached through Parent and positioned in OnLoad.
	/// </summary>
	private void InitializeComponent()
	{
		this.OK = new System.Windows.Forms.Button();
		this.PwTextBox = new System.Windows.Forms.TextBox();
		this.PasswortDialogPanel = new System.Windows.Forms.Panel();
		this.SuspendLayout();

		this.OK.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
		this.OK.DialogResult = System.Windows.Forms.DialogResult.Ignore;
		this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.OK.Location = new System.Drawing.Point(83, 45);
		this.OK.Size = new System.Drawing.Size(34, 24);
		this.OK.Name = "OK";
		this.OK.TabIndex = 20;
		this.OK.Text = "OK";

		this.PwTextBox.BackColor = Color.Crimson;
		this.PwTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
		this.PwTextBox.Location = new System.Drawing.Point(50, 16);
		this.PwTextBox.Size = new System.Drawing.Size(100, 24);
		this.PwTextBox.TabIndex = 1;

		this.PasswortDialogPanel.BackColor = Color.BurlyWood;
		this.PasswortDialogPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.PasswortDialogPanel.Parent = this;
		this.PasswortDialogPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.PasswortDialogPanelOnPaint );

		this.AcceptButton = this.OK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(200, 200);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {this.OK, this.PwTextBox });
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.ControlBox = false;
		this.Name = "PASSWORT_DIALOG";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Passwortkontrolle";
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Besides centring and the title, places the instruction panel 6 pixels below OK: with OK at Y
	/// 45 and height 24, ParmY is 75, and the panel is 192 by 121 in the 200 by 200 client area.
	/// </summary>
	protected override void OnLoad( EventArgs ea )
	{ int Lang = Language - 1;
	  this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
	  this.Location = new System.Drawing.Point(
			Owner.Location.X + Owner.Size.Width/2 - this.Size.Width/2, Owner.Location.Y + Owner.Size.Height/2 - this.Size.Height/2 );
	  this.Text = Passwort_Texte[Lang, 0];

	  int ParmY = OK.Location.Y + OK.Size.Height + 6;
	  PasswortDialogPanel.Bounds = new Rectangle( 4, ParmY, this.ClientSize.Width - 8, this.ClientSize.Height - ParmY - 4 );
	  // For the trial entry the box is prefilled, so pressing OK passes whenever index 0 lies in
	  // the compared range, as it does for the (1, 1) call.
	  if( KontrollPw[0].Equals( "Testversion" ) == true ) /* "Testversion"-Aktivierungsschlüssel */
		{ PwTextBox.Text = "Testversion"; }
	}

	/// <summary>
	/// Paints the instructions (column 2) centred in a rectangle derived from the form size; the
	/// bold font is disposed after drawing.
	/// </summary>
	protected void PasswortDialogPanelOnPaint( object obj, PaintEventArgs pea )
	{ try
	  { Rectangle rectPasswortText = new Rectangle( 3, 3, this.Width-30, this.Height-10 );
		using( StringFormat StrFrmt = new StringFormat() ){ StrFrmt.Alignment = StringAlignment.Center;
		  Font PwfntStd = new Font( "Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel );
		  pea.Graphics.DrawString( Passwort_Texte[Language - 1, 2] , PwfntStd, Brushes.Black, rectPasswortText, StrFrmt );
		  PwfntStd.Dispose();
		} /* using */
	  } catch { ++Errors; }
	} /* Operation Framepaint PasswortDialogPanelOnPaint */

	/// <summary>
	/// Sets the result after the window closes. The loop stops at the first match, so i stays
	/// inside the range on a match and ends at PwEndeIndex + 1 otherwise. Example: with range 0 to
	/// 0, text equal to KontrollPw[0] leaves i at 0 and gives OK; any other text leaves i at 1,
	/// gives Cancel and shows the error message with the title as caption. The comparison is exact
	/// and case-sensitive.
	/// </summary>
	protected override void OnClosed(EventArgs ea)
	{ /* im gesetzten Index-Bereich nach dem Kennwort suchen */
	  int i = 0;
	  for( i = PwStartIndex; i <= PwEndeIndex; i++ ){ if( PwTextBox.Text.Equals( KontrollPw[i] ) == true ) break; }
	  if( i <= PwEndeIndex ){ this.DialogResult = DialogResult.OK; return; } /* i ist kleiner oder gleich PwEnde = Kennwort gefunden */
	  /*--- sonst Kennwort nicht gefunden = im set-Index-Bereich, Fehlermeldung ---*/
	  this.DialogResult = DialogResult.Cancel;
	  MessageBox.Show( Passwort_Texte[Language-1, 1], Passwort_Texte[Language-1, 0] );
	}
} /* Klasse PASSWORT_DIALOG */

/*------------------------------------------------------------------------------------*/

[System.CLSCompliant(true)]
public class REGISTRIERUNGS_DIALOG : System.Windows.Forms.Form
  { private System.Windows.Forms.Button OK;
	/// <summary>
	/// RB_Alle selects the machine-wide Registrierungstext and RB_Einer the per-user
	/// Registrierungstext2.
	/// </summary>
	private	System.Windows.Forms.RadioButton RB_Alle;
	private	System.Windows.Forms.RadioButton RB_Einer;
	/// <summary>
	/// Shows the registration text that the COPY button places on the clipboard.
	/// </summary>
	private System.Windows.Forms.Label RegistrierungsschlusselLabel;
	private System.Windows.Forms.Panel RegistrierungsDialogPanel;

/* 0 1 2 3 */
	private string[,] Registrierungs_Texte = new string[,]
{ {	"Registrierungsschlüssel",
"Nach dem Erwerb des Programms muss der Registrierungsschlüssel in die Zwischenablage kopiert " +
"und unverändert mit den Tasten Strg+V in eine E-Mail eingefügt werden.\n" +
"Senden Sie diese E-Mail mit Ihrem Namen bitte an Lizenz@almezo.de oder Lizenz@welberel.de.\n\n" + 
"Sie erhalten danach von uns die Lizenzdatei als Anhang einer E-Mail!\n\n" +
"Weitere Hinweise !\n\n" +
"Durch den Registrierungsschlüssel wird das Laufwerk des Betriebssystems und bei einer Einzelregistrierung auch der " +
"Benutzername zur Ausführung der Anwendung festgelegt.\n\n" +
"Wird eine dieser Angaben verändert, kann die Anwendung nicht mehr in der Vertriebsversion gestartet werden. " +
"Da dieses von uns nicht kontrolliert werden kann, muss deshalb von Ihnen eine neue Lizenz angefordert werden. " +
"Hierbei gewähren wir auch Mehrfachlizenzen.",
	"für alle Benutzer an diesem Computer", "nur für mich an diesem Computer"
},
{	"Registration-key",
"After the acquisition of the program, the registration-key has to be copied into the clipboard and with the buttons Strg+V unchanged inserted into an e-mail.\n" +
"Please send these e-mail with your name to Lizenz@almezo.de or Lizenz@welberel.de.\n\n" +
"You get after it from us the license-file as appendix of an e-mail!\n\n" +
"Further Hints!\n\n" +
"Through the registration-key is fixed the drive of the operating system and with a single-registration also the user-name to the execution of the application.\n\n" +
" If one of these declarations is changed, the application can no longer be started in the distribution-version. " +
"Because this cannot be controlled by us, a new license must therefore be ordered by you. On this occasion we grant also multiple-licenses.",
	"for all users at this computer", "only for me at this computer"
},
{	"Registro-llave",
"Después de la adquisición del programa, el registro-llave tiene que ser copiado en el espacio del enterrar-almacenamiento e " +
"con los teclas Strg+V inalterado insertó en un correo electrónico.\n" +
"Por favor envía éstos mandan electrónicamente con su nombre a Lizenz@almezo.de o Lizenz@welberel.de.\n\n" +
"¡Usted recibe después de él de nosotros el licencia-archivo como el apéndice de un correo electrónico!\n\n" +
"Las Indirectas extensas!\n\n" +
"A través del registro-llave es fijo el unidad de disco del sistema operativo y con un solo-registro también el " +
"usuario-nombre a la ejecución de la aplicación.\n\n" +
"Si se cambia uno de estas declaraciones, la aplicación ya no puede empezarse en la distribución-versión. " +
"Porque esto no puede controlarse por nosotros, una nueva licencia debe pedirse por consiguiente por usted. En esta ocasión nosotros concedemos también " +
"los múltiple-licencia.",
	"para todos los usuarios a esta computadora", "sólo para mí a esta computadora"
},
{	"Inscrição-chave",
"Depois da aquisição do programa, o inscrição-chave tem que ser copiado no espaço de enterrar-armazenamento e " +
"com os teclas Strg+V inalterado inseriu em um e-mail.\n" +
"Por favor envie estes e-mail com seu nome a Lizenz@almezo.de ou Lizenz@welberel.de.\n\n" +
"Você obtém depois disto de nós o licença-arquivo como apêndice de um e-mail!\n\n" +
"Sugestões adicionais!\n\n" +
"Pelo inscrição-chave é fixo o drive do sistema operacional e com um único-inscrição também o usuário-nome para a execução da aplicação.\n\n" +
"Se um destas declarações é mudado, a aplicação já não pode ser começada na distribuição-versão. " +
"Porque isto não pode ser controlado por nós, uma licença nova deve ser ordenada então por você. Nesta ocasião nós concedemos também " +
"múltiplo-licenças.",
	"para todos os usuários a este computador", "só para mim a este computador"
},
{	"Registrazione-chiave",
"Dopo l'acquisizione del programma, la registrazione-chiave deve essere copiata nello spazio di sotterrare-deposito " +
"ed coi tastos Strg+V immutato inserì in un e-mail.\n" +
"Per favore spedisca e-mail questi col Suo nome a Lizenz@almezo.de o Lizenz@welberel.de.\n\n" +
"Lei ottiene dopo lui da noi la licenza-file come appendice di un e-mail!\n\n" +
"Ulteriori indicazioni!\n\n" +
"Attraverso la registrazione-chiave la drive del sistema operativo e con un singolo-registrazione anche l'utente-nome se fissa all'esecuzione della " +
"applicazione.\n\n" +
"Se una di queste asserzioni è cambiata, la applicazione non può essere cominciata più nella distribuzione-versione. " +
"Perché questo non può essere controllato da noi, una licenza nuova deve essere ordinata perciò da Lei. Su questa occasione noi accordiamo anche " +
"multiplo-licenze.",
	"per tutti gli utenti a questo computer", "solamente per me a questo computer"
},
{	"L'inscription clé",
"Après l'acquisition du programme, l'inscription clé doit être copiée dans l'enterrez le stockage espace et avec les boutons Strg+V inchangé a inséré dans un e-mail.\n\n" +
"S'il vous plaît envoyez ceux-ci envoient électroniquement avec votre nom à Lizenz@almezo.de ou Lizenz@welberel.de.\n" +
"Vous obtenez après lui de nous le licence fichier comme appendice d'un e-mail!\n\n" +
"Les indications plus vastes !\n\n" +
"À travers l'inscription clef la lecteur du système d'exploitation et avec un inscription seule aussi l'utilisateur nom est arrangée à l'exécution de l'application.\n\n" +
"Si une de ces déclarations est changée, l'application ne peut plus être commencée dans la version de distribution. Parce que ce ne peut pas être contrôlé par nous, une nouvelle licence doit être rangée par vous par conséquent. À cette occasion nous accordons aussi de multiples licences.",
	"pour tous les utilisateurs à cet ordinateur", "seulement pour j'à cet ordinateur"
} };

	public REGISTRIERUNGS_DIALOG()
	{ InitializeComponent(); }

	/// <summary>
	/// The COPY button sits 10 pixels below the label: 60 + 60 + 10 gives Y 130. The control box
	/// stays, so the window can also be closed without copying, which returns Cancel.
	/// </summary>
	private void InitializeComponent()
	{
		this.RB_Alle = new System.Windows.Forms.RadioButton();
		this.RB_Einer = new System.Windows.Forms.RadioButton();
		this.RegistrierungsschlusselLabel = new System.Windows.Forms.Label();
		this.RegistrierungsDialogPanel = new System.Windows.Forms.Panel();
		this.SuspendLayout();

		this.RB_Alle.Location = new System.Drawing.Point(8, 8);
		this.RB_Alle.Name = "RB_Alle";
		this.RB_Alle.Size = new System.Drawing.Size(280, 24);
		this.RB_Alle.TabIndex = 1;
		this.RB_Alle.TabStop = true;
		this.RB_Alle.Click += new System.EventHandler(this.RB_RadioButton_Click);

		this.RB_Einer.Location = new System.Drawing.Point(8, 32);
		this.RB_Einer.Name = "RB_Einer";
		this.RB_Einer.Size = new System.Drawing.Size(280, 24);
		this.RB_Einer.TabIndex = 2;
		this.RB_Einer.TabStop = true;
		this.RB_Einer.Click += new System.EventHandler(this.RB_RadioButton_Click);

		this.RegistrierungsschlusselLabel.BackColor = Color.Gold;
		this.RegistrierungsschlusselLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.RegistrierungsschlusselLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
		this.RegistrierungsschlusselLabel.Location = new System.Drawing.Point(5, 60);
		this.RegistrierungsschlusselLabel.Size = new System.Drawing.Size(310, 60);

		this.OK = new System.Windows.Forms.Button();
		this.OK.Anchor = ((System.Windows.Forms.AnchorStyles.None));
		this.OK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.OK.Size = new System.Drawing.Size(60, 24);
		this.OK.Location = new System.Drawing.Point(130, this.RegistrierungsschlusselLabel.Location.Y + RegistrierungsschlusselLabel.Size.Height + 10);
		this.OK.Name = "OK";
		this.OK.TabIndex = 20;
		this.OK.Text = "COPY";
		this.OK.Click += new System.EventHandler(this.Copy_Button_Click);

		this.RegistrierungsDialogPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.RegistrierungsDialogPanel.Parent = this;
		this.RegistrierungsDialogPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.RegistrierungsDialogPanel.AutoScroll = true;
		this.RegistrierungsDialogPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.RegistrierungsDialogPanelOnPaint );

		this.AcceptButton = this.OK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.ClientSize = new System.Drawing.Size(320, 320);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.OK, this.RB_Alle, this.RB_Einer, this.RegistrierungsschlusselLabel, this.RegistrierungsDialogPanel });
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.ControlBox = true;
		this.MaximizeBox = this.MinimizeBox = false;
		this.Name = "REGISTRIERUNGS_DIALOG";
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Sets captions from the table above (0 title, 1 help text, 2 and 3 the radio captions), shows
	/// the machine-wide text and checks RB_Alle to match it. The help panel is requested at ParmY =
	/// 130 + 24 + 6 = 160 with height 320 - 160 - 4 = 156.
	/// </summary>
	protected override void OnLoad( EventArgs ea )
	{ int Lang = Language - 1;
	  this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
	  this.Location = new System.Drawing.Point(
			Owner.Location.X + Owner.Size.Width/2 - this.Size.Width/2, Owner.Location.Y + Owner.Size.Height/2 - this.Size.Height/2 );
	  this.Text = Registrierungs_Texte[Lang, 0];
	  RB_Alle.Text = Registrierungs_Texte[Lang, 2];
	  RB_Einer.Text = Registrierungs_Texte[Lang, 3];
	  RegistrierungsschlusselLabel.Text = LIZENZSCHUTZ.Registrierungstext;

	  int ParmY = OK.Location.Y + OK.Size.Height + 6;
	  RegistrierungsDialogPanel.Bounds = new Rectangle( 4, ParmY, this.ClientSize.Width - 8, this.ClientSize.Height - ParmY - 4 );
	  RB_Alle.Checked = true;
	}

	/// <summary>
	/// Same scrolling method as the license panel, but centred: measure at client width, add 50
	/// pixels, set AutoScrollMinSize and draw at AutoScrollPosition.
	/// </summary>
	protected void RegistrierungsDialogPanelOnPaint( object obj, PaintEventArgs pea )
	{ try
	  { Point ptPanelRegistrierung = RegistrierungsDialogPanel.AutoScrollPosition;
		using( Font fontRegistrierung = new Font( "Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel ) ) 
		{ SizeF sizefRegistrierung = pea.Graphics.MeasureString( Registrierungs_Texte[Language-1, 1], fontRegistrierung, RegistrierungsDialogPanel.ClientSize.Width );
		  sizefRegistrierung.Height += (float)50;
		  RegistrierungsDialogPanel.AutoScrollMinSize = new Size( RegistrierungsDialogPanel.ClientSize.Width, (int)sizefRegistrierung.Height );
		  Rectangle rectRegistrierung = new Rectangle( ptPanelRegistrierung.X, ptPanelRegistrierung.Y, RegistrierungsDialogPanel.ClientSize.Width, (int)sizefRegistrierung.Height );
		  using( StringFormat StrFrmt = new StringFormat() )
		  { StrFrmt.Alignment = StringAlignment.Center; Brush brushRegistrierung = new SolidBrush( Color.Black );
			pea.Graphics.DrawString( Registrierungs_Texte[Language-1, 1], fontRegistrierung, brushRegistrierung, rectRegistrierung, StrFrmt );
			brushRegistrierung.Dispose();
		  } /* using */
		} /* using */
	  } catch { ++Errors; }
	} /* Operation Framepaint RegistrierungsDialogPanelOnPaint */

	/// <summary>
	/// The true argument keeps the text on the clipboard after the program exits; setting
	/// DialogResult closes the dialog with OK.
	/// </summary>
	private void Copy_Button_Click(object sender, EventArgs e)
	{ /* Diese Operation legt den im Label-Steuerelement angegebenen Text den Registrierungsschlüssel in die Zwischenablage, der Benutzer kann ihn nun als E-mail an den Autor schicken. */
	  Clipboard.SetDataObject( RegistrierungsschlusselLabel.Text, true ); DialogResult = DialogResult.OK;
	}

	/// <summary>
	/// Both radio buttons share this handler, which keeps the label in step with the current
	/// choice.
	/// </summary>
	private void RB_RadioButton_Click(object sender, EventArgs e)
	{
	    if (RB_Alle.Checked == true) RegistrierungsschlusselLabel.Text = LIZENZSCHUTZ.Registrierungstext;
		else if (RB_Einer.Checked == true) RegistrierungsschlusselLabel.Text = LIZENZSCHUTZ.Registrierungstext2; 
	}
} /* Klasse REGISTRIERUNGS_DIALOG */

/*------------------------------------------------------------------------------------*/

[System.CLSCompliant(true)]
public class AKTIVIERUNGS_DIALOG : System.Windows.Forms.Form
  { private System.Windows.Forms.Button OK;
	private	System.Windows.Forms.TextBox AktivierungsTextBox;
	/// <summary>
	/// Panel below OK on which the instruction text is painted.
	/// </summary>
	private System.Windows.Forms.Panel AktivierungsDialogPanel;

/* 0 1 */
	private string[,] Aktivierungs_Texte = new string[,]
{ {	"Aktivierungsschlüsseleingabe",
	"Bitte fügen Sie den nach Zahlungseingang per E-Mail gesendeten Aktivierungsschlüssel für das Programm in die Eingabezeile ein."
},
{	"Activation-key input",
	"Please insert the activation-key for the program, sent after payment-entrance per e-mail, into the input-line."
},
{	"La entrada activación-llave",
	"Por favor inserte el activación-llave para el programa, envió después del pago-entrada por el correo electrónico, en el entrada-línea."
},
{	"Introduzir de ativação-chave",
	"Por favor insira o ativação-chave para o programa, enviado depois de pagamento-entrada por e-mail, no contribuição-linha."
},
{	"Immissione dati di attivazione-chiave",
	"Per favore inserisca l'attivazione-chiave per il programma, spedito dopo pagamento-ingresso per e-mail, nell'immissione dati-linea."
},
{	"L'entrée activation clé",
	"S'il vous plaît insérez l'activation clé pour le programme, envoyé après paiement entrée par e-mail, dans l'entrée ligne."
} };

	public AKTIVIERUNGS_DIALOG()
	{ InitializeComponent(); }

	/// <summary>
	/// OK carries Ignore as in the password dialog; the final result is set in OnClosed.
	/// </summary>
	private void InitializeComponent()
	{
		this.OK = new System.Windows.Forms.Button();
		this.AktivierungsTextBox = new System.Windows.Forms.TextBox();
		this.AktivierungsDialogPanel = new System.Windows.Forms.Panel();
		this.SuspendLayout();

		this.AktivierungsTextBox.BackColor = Color.Gold;
		this.AktivierungsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left));
		this.AktivierungsTextBox.Location = new System.Drawing.Point(5, 16);
		this.AktivierungsTextBox.Size = new System.Drawing.Size(220, 24);
		this.AktivierungsTextBox.TabIndex = 1;

		this.OK.Anchor = ((System.Windows.Forms.AnchorStyles.None));
		this.OK.DialogResult = System.Windows.Forms.DialogResult.Ignore;
		this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
		this.OK.Location = new System.Drawing.Point(98, this.AktivierungsTextBox.Location.Y + AktivierungsTextBox.Size.Height + 6);
		this.OK.Size = new System.Drawing.Size(34, 24);
		this.OK.Name = "OK";
		this.OK.TabIndex = 20;
		this.OK.Text = "OK";

		this.AktivierungsDialogPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
		this.AktivierungsDialogPanel.Parent = this;
		this.AktivierungsDialogPanel.Paint += new System.Windows.Forms.PaintEventHandler( this.AktivierungsDialogPanelOnPaint );

		this.AcceptButton = this.OK;
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(230, 160);
		this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.OK, this.AktivierungsTextBox, this.AktivierungsDialogPanel });
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.ControlBox = false;
		this.Name = "AKTIVIERUNGS_DIALOG";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Centres on Owner, sets the title from column 0 of the table above and places the instruction
	/// panel 6 pixels below OK.
	/// </summary>
	protected override void OnLoad( EventArgs ea )
	{ this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
	  this.Location = new System.Drawing.Point(
			Owner.Location.X + Owner.Size.Width/2 - this.Size.Width/2, Owner.Location.Y + Owner.Size.Height/2 - this.Size.Height/2 );
	  int Lang = Language - 1;
	  this.Text = Aktivierungs_Texte[Lang, 0];

	  int ParmY = OK.Location.Y + OK.Size.Height + 6;
	  AktivierungsDialogPanel.Bounds = new Rectangle( 4, ParmY, this.ClientSize.Width - 8, this.ClientSize.Height - ParmY - 4 );
	}

	/// <summary>
	/// Paints the instruction text (column 1) centred in a rectangle derived from the form size.
	/// </summary>
	protected void AktivierungsDialogPanelOnPaint( object obj, PaintEventArgs pea )
	{ try
	  { Rectangle rectAktivierungsText = new Rectangle( 3, 3, this.Width-20, this.Height-10 );
		using( StringFormat StrFrmt = new StringFormat() ){ StrFrmt.Alignment = StringAlignment.Center;
		  Font AktfntStd = new Font( "Arial", 12f, FontStyle.Bold, GraphicsUnit.Pixel );
		  pea.Graphics.DrawString( Aktivierungs_Texte[Language-1, 1] , AktfntStd, Brushes.Black, rectAktivierungsText, StrFrmt );
		  AktfntStd.Dispose();
		} /* using */
	  } catch { ++Errors; }
	} /* Operation Framepaint AktivierungsDialogPanelOnPaint */

	/// <summary>
	/// Copies the entered text, possibly empty, into the shared Aktivierungsschluessel and reports
	/// OK for any entry.
	/// </summary>
	protected override void OnClosed(EventArgs ea)
	{ LIZENZSCHUTZ.Aktivierungsschluessel = AktivierungsTextBox.Text;
	  this.DialogResult = DialogResult.OK;
	}
} /* Klasse AKTIVIERUNGS_DIALOG */

/*------------------------------------------------------------------------------------*/
} /* Klasse LIZENZSCHUTZ */
}
