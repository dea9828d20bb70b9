using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using TheaterPrj;
using zenraTra;
using System.Diagnostics;
using System.IO;

namespace BLE{
    /// <summary>
    /// Klasse BLOCKER_EBENEN beinhaltet das Projekt BLOCKER EBENEN.
    /// </summary>
    [CLSCompliant(true)]
    public class BLOCKER_EBENEN : BASISPROJEKT
    {
        private System.ComponentModel.Container components;
        
        /// <summary>
        /// BLEGlobals ist eine gemeinsame Datenstruktur für das Projekt BLOCKER EBENEN.
        /// </summary>
        public BLOCKER_GLOBALS BLEGlobals;
        /// <summary>
        /// BLEbenen ist die interne Projektreferenz für BLOCKER EBENEN.
        /// </summary>
        public BLOCKER BLEbenen;
        /// <summary>
        /// BLEProcs ist die interne Referenz für die globalen Funktionen des Projekts BLOCKER EBENEN.
        /// </summary>
        public BLOCKER_PROCS BLEProcs;
        /// <summary>
        /// BLEGrafik ist die interne Referenz für Grafikfunktionen im Projekt BLOCKER EBENEN.
        /// </summary>
        public BLOCKER_GRAFIK BLEGrafik;
        /// <summary>
        /// BLEDrawObj_MT ist die interne Referenz für erweiterte Grafikfunktionen im Projekt BLOCKER EBENEN.
        /// </summary>
        public BLEDRAWOBJECT_MT BLEDrawObj_MT;
        /// <summary>
        /// BLEbenen_Dialog ist die interne Referenz für das Menues-Dialog-Fenster im Projekt BLOCKER EBENEN.
        /// </summary>
        public BLOCKER_DIALOG BLEbenen_Dialog;

        private Timer BLEbenenTimer;

        /// <summary>
        /// Konstruktor für ein neues Projekt BLOCKER EBENEN.
        /// </summary>
        public BLOCKER_EBENEN()
        {
            this.BGlobals.Kontrollmethode_Ok = true;
            this.BLEGlobals = new BLOCKER_GLOBALS(this, this.BGlobals);
            this.BLEProcs = new BLOCKER_PROCS(this.BGlobals, this.BLEGlobals);
            this.BLEGrafik = new BLOCKER_GRAFIK(this.BGlobals, this.BLEGlobals, this.BLEProcs);
            this.BLEDrawObj_MT = new BLEDRAWOBJECT_MT(this.BGlobals, this.BLEGlobals, this.BLEProcs);
            this.BLEGlobals.DSound = new DIRECTSOUND(this.BGlobals, this.BLEGlobals, this.Handle, 8, 28,
                this.BLEGlobals.BLEBACKBUFFERANZ);
            this.BLEGlobals.DDraw = new DIRECTDRAW(this.BGlobals, this);

        } // Konstruktor BLOCKER_EBENEN()

        private string Init_Dateiname = "\\Init_Daten\\BLEbenen_Daten.bin";

        /// <summary>
        /// Programm_Init() liest oder schreibt Spieldaten für das Projekt BLOCKER EBENEN.
        /// Die Spieldaten werden  in der Datei BLEbenen_Daten.bin gespeichert.
        /// </summary>
        /// <remarks>
        /// Programm_Init() ist eine virtuelle Methode, die Programm_Init() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="Aktion">
        /// Programmaktion: 0 - verwende Standardwerte, 1 - lese Datei, 2 - schreibe Datei.
        /// </param>
        /// <param name="Filename">Dateiname mit Pfad.</param>
        /// <returns>Liefert den vollständigen Dateinamen mit Pfad.</returns>
        public override string Programm_Init(int Aktion, string Filename)
        {
            bool blindwert=true;
            bool TestVersionMerker=BGlobals.TESTVERSION;
            string dateiname;

            if (System.IO.Path.GetFileName(Filename)=="Init_Daten.bin")
            {
                dateiname=base.Programm_Init(Aktion, Init_Dateiname); // wegen Rückgabe von Dateiname mit Pfad
            }
            else
            {
                dateiname=base.Programm_Init(Aktion, Filename);// wegen Rückgabe von Dateiname mit Pfad
            }
            this.BLEGlobals.BLE_Daten_FilenamePath=dateiname;
            BGlobals.TESTVERSION=TestVersionMerker;
            if (!this.BGlobals.Pause)
            {
                this.BGlobals.Pause=true;
            }
            FileStream fs=null;
            try
            {
                if (Aktion==1)  // lese Datei
                {
                    fs=new FileStream(dateiname, FileMode.Open, FileAccess.Read);
                    fs.Position=this.BGlobals.FileStreamPos;
                } // if (Aktion==1)
                else if (Aktion==2)  // schreibe Datei
                {
                    fs=new FileStream(dateiname, FileMode.Append, FileAccess.Write);
                } // else if (Aktion==2)
            } // try try
            catch
            {
                return dateiname;
            }

            BinaryReader br=null;
            BinaryWriter bw=null;
            try
            {
                if (Aktion==1)  // lese Datei
                {
                    br=new BinaryReader(fs);
                    this.BLEGlobals.Spielstufe=br.ReadInt32();
                    if ((this.BLEGlobals.Spielstufe<0) || (this.BLEGlobals.Spielstufe>5))
                    {
                        this.BLEGlobals.Spielstufe=2;
                    }
                    this.BLEGlobals.Kugel_v=br.ReadInt32();
                    if ((this.BLEGlobals.Kugel_v<0) || (this.BLEGlobals.Kugel_v>BLOCKER_GLOBALS.BLEKUGELVMAX))
                    {
                        this.BLEGlobals.Kugel_v=3;
                    }
                    this.BLEGlobals.Kv_variabel=br.ReadInt32();
                    if ((this.BLEGlobals.Kv_variabel<0) || (this.BLEGlobals.Kv_variabel>6))
                    {
                        this.BLEGlobals.Kv_variabel=3;
                    }
                    this.BLEGlobals.Kv_impulsiv=br.ReadBoolean();
                    this.BLEGlobals.Mit_Schwerkraft=br.ReadBoolean();
                    this.BLEGlobals.Kv_dynamisch=br.ReadInt32();
                    this.BLEGlobals.BLESchwerkraftfaktor=br.ReadInt32();
                    this.BLEGlobals.BlGrXFaktor=br.ReadInt32();
                    this.BLEGlobals.SteinGrFaktor=br.ReadInt32();
                    this.BLEGlobals.BLESkfVariabel=br.ReadInt32();
                    this.BLEGlobals.BlockerGrVariabel=br.ReadInt32();
                    this.BLEGlobals.SteinGrVariabel=br.ReadBoolean();
                    this.BLEGlobals.Raumgrafik=br.ReadInt32();
                    this.BLEGlobals.Kugelmax=br.ReadInt32();
                    if (this.BLEGlobals.Kugelmax<1)
                    {
                        this.BLEGlobals.Kugelmax=1;
                    }
                    else if (this.BLEGlobals.Kugelmax>12)
                    {
                        this.BLEGlobals.Kugelmax=12;
                    }
                    this.BLEGlobals.KgGrFaktor=br.ReadInt32();
                    this.BLEGlobals.Rotation=br.ReadInt32();
                    this.BLEGlobals.Rotat_Zufall=br.ReadBoolean();
                    this.BLEGlobals.Drehachse.X=br.ReadInt32();
                    this.BLEGlobals.Drehachse.Y=br.ReadInt32();
                    this.BLEGlobals.Drehachse.Z=br.ReadInt32();
                    this.BLEGlobals.Objekt_Art=br.ReadInt32();
                    this.BLEGlobals.KgGrvariabel=br.ReadInt32();
                    this.BLEGlobals.SynchronSignal=br.ReadBoolean();
                    this.BLEGlobals.int_Arithmetik=br.ReadBoolean();
                    this.BLEGlobals.Grafikausgabemodus=br.ReadInt32();
                    this.BLEGlobals.Klangthema=br.ReadInt32();
                    this.BLEGlobals.Positionsmodus=br.ReadInt32();
                    if ((this.BLEGlobals.Positionsmodus<2)||
                        (this.BLEGlobals.Positionsmodus>5))
                    {
                        this.BLEGlobals.Positionsmodus=2;
                    }
                    this.BLEGlobals.Klang3D=br.ReadBoolean();
                    while (fs.Position<1800)
                    {
                        blindwert=br.ReadBoolean();
                    }
                } // if (Aktion==1)
                else if (Aktion==2)  // schreibe Datei
                {
                    bw=new BinaryWriter(fs);
                    bw.Write(this.BLEGlobals.Spielstufe);
                    bw.Write(this.BLEGlobals.Kugel_v);
                    bw.Write(this.BLEGlobals.Kv_variabel);
                    bw.Write(this.BLEGlobals.Kv_impulsiv);
                    bw.Write(this.BLEGlobals.Mit_Schwerkraft);
                    bw.Write(this.BLEGlobals.Kv_dynamisch);
                    bw.Write(this.BLEGlobals.BLESchwerkraftfaktor);
                    bw.Write(this.BLEGlobals.BlGrXFaktor);
                    bw.Write(this.BLEGlobals.SteinGrFaktor);
                    bw.Write(this.BLEGlobals.BLESkfVariabel);
                    bw.Write(this.BLEGlobals.BlockerGrVariabel);
                    bw.Write(this.BLEGlobals.SteinGrVariabel);
                    bw.Write(this.BLEGlobals.Raumgrafik);
                    bw.Write(this.BLEGlobals.Kugelmax);
                    bw.Write(this.BLEGlobals.KgGrFaktor);
                    bw.Write(this.BLEGlobals.Rotation);
                    bw.Write(this.BLEGlobals.Rotat_Zufall);
                    bw.Write(this.BLEGlobals.Drehachse.X);
                    bw.Write(this.BLEGlobals.Drehachse.Y);
                    bw.Write(this.BLEGlobals.Drehachse.Z);
                    bw.Write(this.BLEGlobals.Objekt_Art);
                    bw.Write(this.BLEGlobals.KgGrvariabel);
                    bw.Write(this.BLEGlobals.SynchronSignal);
                    bw.Write(this.BLEGlobals.int_Arithmetik);
                    bw.Write(this.BLEGlobals.Grafikausgabemodus);
                    bw.Write(this.BLEGlobals.Klangthema);
                    bw.Write(this.BLEGlobals.Positionsmodus);
                    bw.Write(this.BLEGlobals.Klang3D);
                    while (fs.Position<1800)
                    {
                        bw.Write(blindwert);
                    }
                } // else if (Aktion==2)
            } // try try
            catch
            {
                if (Aktion==1)
                {
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[this.BGlobals.User_Language-1,
                        2], BASIS_TEXTE.BasisTexte[this.BGlobals.User_Language-1, 0], MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
                else if (Aktion==2)
                {
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[this.BGlobals.User_Language-1,
                        3], BASIS_TEXTE.BasisTexte[this.BGlobals.User_Language-1, 0], MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            finally // finally finally
            {
                if ((Aktion==1) && (br!=null))
                {
                    br.Close();
                }
                else if ((Aktion==2) && (bw!=null))
                {
                    bw.Close();
                }
            } // finally finally

            return dateiname;
        } // Programm_Init(int Aktion, string Filename)

        /// <summary>
        /// InitializeComponent() initialisiert das Form-Fenster und das Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// InitializeComponent() ist eine virtuelle Methode, die InitializeComponent() in der Basisklasse überschreibt.
        /// </remarks>
        protected override void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.MinimumSize = new System.Drawing.Size(240, 300);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(320, 320);
			this.BackColor = System.Drawing.Color.Bisque;
			this.Name = "BLOCKER EBENEN";
			this.Text = "Blocker Ebenen";
			this.ResumeLayout(false);
        }

        /// <summary>
        /// Titeltext() initialisiert den Titeltext im Form-Fenster des Projekts BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// Titeltext() ist eine virtuelle Methode, die Titeltext() in der Basisklasse überschreibt.
        /// </remarks>
        protected override void Titeltext()
		{
			string str;
			if (BGlobals.TESTVERSION == true) 
			{
                str = BLE_TEXTE.ProjektTexte[this.BGlobals.User_Language-1, 3];
			} 
			else 
			{
                str = BLE_TEXTE.ProjektTexte[this.BGlobals.User_Language-1, 0];
			}
			str= this.BGlobals.ProgrammNr.ToString()+". "+str;
			this.Text = str;
		} // Titeltext()

        /// <summary>
        /// Programm() ruft einmalig für jedes Frame das Spiel BLOCKER EBENEN auf.
        /// </summary>
        /// <remarks>
        /// Programm() ist eine virtuelle Methode, die Programm() in der Basisklasse überschreibt.
        /// </remarks>
        protected override void Programm()
        {
            try // try try
            { 
                if ((this.BLEGlobals.BLE_Init!=0) && (this.BLEGlobals.BlackPen!=null) && 
                    this.BGlobals.Kontrollmethode_Ok)
                {
                    BLEbenen=new BLOCKER(this.BGlobals, this.BLEGlobals, this.BLEProcs, 
                        this.BLEGrafik, this.BLEDrawObj_MT);
                } // if ((BLE_Init!=0) && (BlackPen!=null) && (BGlobals.Kontrollmethode_Ok))

                if (this.BGlobals.SymbolSize && (!this.BGlobals.Pause)) // if if
                { // da mit RMausTaste beendet
                    this.BGlobals.Pause=true;
                    this.BLEProcs.RMausTaste(null);
                } // if if
                else if (this.BLEbenen != null)
                {
                    this.BLEbenen.BLEbenen();
                }
            } // try try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // void Programm()

        /// <summary>
        /// ErzeugeFormMenues() benutzt und aktualisiert Menues des Projekts BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// ErzeugeFormMenues() ist eine virtuelle Methode, die ErzeugeFormMenues() in der Basisklasse BASISPROJEKT,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="BasisHauptMenue">Hauptmenue des Projekts BLOCKER EBENEN.</param>
        /// <param name="BasisKontextMenue">Kontextmenue des Projekts BLOCKER EBENEN.</param>
        /// <param name="User_Language">Sprachenauswahl für die Texte.</param>
        public override void ErzeugeFormMenues(ref MainMenu BasisHauptMenue, ref ContextMenu BasisKontextMenue,
            int User_Language)
        {
            try // try try
            { 
                if (this.InvokeRequired)
                {
                    ErzeugeFormMenuesDelegate d=new ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
                    this.BeginInvoke(d, new object[] {BasisHauptMenue, BasisKontextMenue, User_Language});
                    return;
                }
                base.ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue, User_Language);
                int sprache=User_Language-1;
                // HAUPTMENÜ
                BGlobals.StBar.Panels[0].Text=
                    BLE_TEXTE.ProjektTexte[sprache, 2];
                BasisHauptMenue.MenuItems[0].Text="&"+BLE_TEXTE.ProjektTexte[sprache, 0];
                EventHandler Click=new EventHandler(this.ProgrammMenueOnClick);
                EventHandler Select=new EventHandler(this.ProgrammMenueOnSelect);
                MenuItem[] MI=new MenuItem[BLE_MENUE_TEXTE.BLEMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.BLEMenueTexte.GetLength(1); i++) 
                {
                    MI[i]=new MenuItem();
                    MI[i].Text=BLE_MENUE_TEXTE.BLEMenueTexte[sprache, i, 0];
                    MI[i].Click+=Click;
                    MI[i].Select+=Select;
                    BasisHauptMenue.MenuItems[0].MenuItems.Add(MI[i]);
                }
                MI[5].Shortcut=Shortcut.CtrlD;

                EventHandler Spielstufe_Click=new EventHandler(this.SpielstufeMenueOnClick);
                EventHandler Spielstufe_Select=new EventHandler(this.SpielstufeMenueOnSelect);
                MenuItem[]  Spielstufe_MI=
                    new MenuItem[BLE_MENUE_TEXTE.SpielstufeMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.SpielstufeMenueTexte.GetLength(1); i++) 
                {
                    Spielstufe_MI[i]=new MenuItem();
                    Spielstufe_MI[i].Text=BLE_MENUE_TEXTE.SpielstufeMenueTexte[sprache, i, 0];
                    Spielstufe_MI[i].Click+=Spielstufe_Click;
                    Spielstufe_MI[i].Select+=Spielstufe_Select;
                    Spielstufe_MI[i].RadioCheck=true;
                    BasisHauptMenue.MenuItems[0].MenuItems[2].MenuItems.Add(Spielstufe_MI[i]);
                }
                BasisHauptMenue.MenuItems[0].MenuItems[2].Popup += 
                    new EventHandler(SpielstufeMenueOnPopup);
                Spielstufe_MI[this.BLEGlobals.Spielstufe].Checked=true;

                // --- Menue-Methode für Raumgrafik ----------------
                EventHandler Raumgrafik_Click=new EventHandler(this.RaumgrafikMenueOnClick);
                EventHandler Raumgrafik_Select=new EventHandler(this.RaumgrafikMenueOnSelect);
                MenuItem[]  Raumgrafik_MI=new MenuItem
                    [BLE_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++) 
                {
                    Raumgrafik_MI[i]=new MenuItem();
                    Raumgrafik_MI[i].Text=
                        BLE_MENUE_TEXTE.RaumgrafikMenueTexte[sprache, i, 0];
                    Raumgrafik_MI[i].Click+=Raumgrafik_Click;
                    Raumgrafik_MI[i].Select+=Raumgrafik_Select;
                    Raumgrafik_MI[i].RadioCheck=true;
                    BasisHauptMenue.MenuItems[0].MenuItems[3].MenuItems.Add(Raumgrafik_MI[i]);
                }
                BasisHauptMenue.MenuItems[0].MenuItems[3].Popup += 
                    new EventHandler(this.RaumgrafikMenueOnPopup);
                Raumgrafik_MI[this.BLEGlobals.Raumgrafik].Checked=true;

                // --- Menue-Methode für Klangthema ----------------
                EventHandler Klangthema_Click=new EventHandler(this.KlangthemaMenueOnClick);
                EventHandler Klangthema_Select=new EventHandler(this.KlangthemaMenueOnSelect);
                MenuItem[]  Klangthema_MI=
                    new MenuItem[BLE_MENUE_TEXTE.KlangthemaMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.KlangthemaMenueTexte.GetLength(1); i++) 
                {
                    Klangthema_MI[i]=new MenuItem();
                    Klangthema_MI[i].Text=BLE_MENUE_TEXTE.KlangthemaMenueTexte[sprache, i, 0];
                    Klangthema_MI[i].Click+=Klangthema_Click;
                    Klangthema_MI[i].Select+=Klangthema_Select;
                    Klangthema_MI[i].RadioCheck=true;
                    BasisHauptMenue.MenuItems[0].MenuItems[4].MenuItems.Add(Klangthema_MI[i]);
                }
                BasisHauptMenue.MenuItems[0].MenuItems[4].Popup += 
                    new EventHandler(this.KlangthemaMenueOnPopup);
                if (this.BLEGlobals.Klangthema>0)
                {
                    Klangthema_MI[this.BLEGlobals.Klangthema-1].Checked=true;
                }
                else if (this.BLEGlobals.Klangthema==0)
                {
                    Klangthema_MI[this.BLEGlobals.Klangthema+8].Checked=true;
                }

                // --- Menue-Methode für Zuhoererposition ----------------
                EventHandler Zuhoererposition_Click=
                    new EventHandler(this.ZuhoererpositionMenueOnClick);
                EventHandler Zuhoererposition_Select=
                    new EventHandler(this.ZuhoererpositionMenueOnSelect);
                MenuItem[]  Zuhoererposition_MI=
                    new MenuItem[BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte.GetLength(1); i++) 
                {
                    Zuhoererposition_MI[i]=new MenuItem();
                    Zuhoererposition_MI[i].Text=
                        BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte[sprache, i, 0];
                    Zuhoererposition_MI[i].Click+=Zuhoererposition_Click;
                    Zuhoererposition_MI[i].Select+=Zuhoererposition_Select;
                    Zuhoererposition_MI[i].RadioCheck=true;
                    BasisHauptMenue.MenuItems[0].MenuItems[5].MenuItems.Add(Zuhoererposition_MI[i]);
                }
                Zuhoererposition_MI[this.BLEGlobals.Positionsmodus-2].Checked=true;

                if (BGlobals.BasisHauptMenueAnzeige == true)
                {
                    this.Menu=null;
                    this.Menu = BasisHauptMenue;
                }
                ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
                if (TEmdi!=null)
                {
                    if ((TEmdi.TheaterGlobals.BLEbenen_Dialog!=null) && 
                        (TEmdi.TheaterGlobals.BLEbenen_Dialog.Owner==this))
                    {
                        TEmdi.TheaterGlobals.BLEbenen_Dialog.LoadHandler(null, EventArgs.Empty);
                    }
                }
                this.BLEGrafik.Showraum(false, false, true);
                this.BGlobals.FormPanel.Invalidate();
            } // try try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue, User_Language)

        /// <summary>
        /// ErzeugeKontextMenue() benutzt und aktualisiert Kontextmenues des Projekts BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// ErzeugeKontextMenue() ist eine virtuelle Methode, die ErzeugeKontextMenue() in der Basisklasse BASISPROJEKT,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="BasisKontextMenue">Kontextmenue des Projekts BLOCKER EBENEN.</param>
        /// <param name="User_Language">Sprachenauswahl für die Texte.</param>
        public override void ErzeugeKontextMenue(ref ContextMenu BasisKontextMenue,
            int User_Language)
        {
            try // try try
            { 
                base.ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);
                int sprache=User_Language-1;
                // KONTEXTMENÜ
                EventHandler Click=new EventHandler(this.KontextMenueOnClick);
                EventHandler Select=new EventHandler(this.KontextMenueOnSelect);
                MenuItem[] MI=new MenuItem[BLE_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++) 
                {
                    MI[i]=new MenuItem();
                    MI[i].Text=BLE_MENUE_TEXTE.KontextMenueTexte[sprache, i, 0];
                    MI[i].Click+=Click;
                    MI[i].Select+=Select;
                    BasisKontextMenue.MenuItems.Add(MI[i]);
                }
                EventHandler Spielstufe_Click=new EventHandler(this.SpielstufeMenueOnClick);
                EventHandler Spielstufe_Select=new EventHandler(this.SpielstufeMenueOnSelect);
                MenuItem[]  Spielstufe_MI=
                    new MenuItem[BLE_MENUE_TEXTE.SpielstufeMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.SpielstufeMenueTexte.GetLength(1); i++) 
                {
                    Spielstufe_MI[i]=new MenuItem();
                    Spielstufe_MI[i].Text=BLE_MENUE_TEXTE.SpielstufeMenueTexte[sprache, i, 0];
                    Spielstufe_MI[i].Click+=Spielstufe_Click;
                    Spielstufe_MI[i].Select+=Spielstufe_Select;
                    Spielstufe_MI[i].RadioCheck=true;
                    BasisKontextMenue.MenuItems[6].MenuItems.Add(Spielstufe_MI[i]);
                }
                BasisKontextMenue.MenuItems[6].Popup += 
                    new EventHandler(SpielstufeMenueOnPopup);
                Spielstufe_MI[this.BLEGlobals.Spielstufe].Checked=true;

                // --- Menue-Methode für Raumgrafik ----------------
                EventHandler Raumgrafik_Click=new EventHandler(this.RaumgrafikMenueOnClick);
                EventHandler Raumgrafik_Select=new EventHandler(this.RaumgrafikMenueOnSelect);
                MenuItem[]  Raumgrafik_MI=new MenuItem
                    [BLE_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++) 
                {
                    Raumgrafik_MI[i]=new MenuItem();
                    Raumgrafik_MI[i].Text=
                        BLE_MENUE_TEXTE.RaumgrafikMenueTexte[sprache, i, 0];
                    Raumgrafik_MI[i].Click+=Raumgrafik_Click;
                    Raumgrafik_MI[i].Select+=Raumgrafik_Select;
                    Raumgrafik_MI[i].RadioCheck=true;
                    BasisKontextMenue.MenuItems[7].MenuItems.Add(Raumgrafik_MI[i]);
                }
                BasisKontextMenue.MenuItems[7].Popup += 
                    new EventHandler(this.RaumgrafikMenueOnPopup);
                Raumgrafik_MI[this.BLEGlobals.Raumgrafik].Checked=true;

                // --- Menue-Methode für Klangthema ----------------
                EventHandler Klangthema_Click=new EventHandler(this.KlangthemaMenueOnClick);
                EventHandler Klangthema_Select=new EventHandler(this.KlangthemaMenueOnSelect);
                MenuItem[]  Klangthema_MI=
                    new MenuItem[BLE_MENUE_TEXTE.KlangthemaMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.KlangthemaMenueTexte.GetLength(1); i++) 
                {
                    Klangthema_MI[i]=new MenuItem();
                    Klangthema_MI[i].Text=BLE_MENUE_TEXTE.KlangthemaMenueTexte[sprache, i, 0];
                    Klangthema_MI[i].Click+=Klangthema_Click;
                    Klangthema_MI[i].Select+=Klangthema_Select;
                    Klangthema_MI[i].RadioCheck=true;
                    BasisKontextMenue.MenuItems[8].MenuItems.Add(Klangthema_MI[i]);
                }
                BasisKontextMenue.MenuItems[8].Popup += 
                    new EventHandler(this.KlangthemaMenueOnPopup);
                if (this.BLEGlobals.Klangthema>0)
                {
                    Klangthema_MI[this.BLEGlobals.Klangthema-1].Checked=true;
                }
                else if (this.BLEGlobals.Klangthema==0)
                {
                    Klangthema_MI[this.BLEGlobals.Klangthema+8].Checked=true;
                }

                // --- Menue-Methode für Zuhoererposition ----------------
                EventHandler Zuhoererposition_Click=
                    new EventHandler(this.ZuhoererpositionMenueOnClick);
                EventHandler Zuhoererposition_Select=
                    new EventHandler(this.ZuhoererpositionMenueOnSelect);
                MenuItem[]  Zuhoererposition_MI=
                    new MenuItem[BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte.GetLength(1)];
                for (int i=0; i<BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte.GetLength(1); i++) 
                {
                    Zuhoererposition_MI[i]=new MenuItem();
                    Zuhoererposition_MI[i].Text=
                        BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte[sprache, i, 0];
                    Zuhoererposition_MI[i].Click+=Zuhoererposition_Click;
                    Zuhoererposition_MI[i].Select+=Zuhoererposition_Select;
                    Zuhoererposition_MI[i].RadioCheck=true;
                    BasisKontextMenue.MenuItems[9].MenuItems.Add(Zuhoererposition_MI[i]);
                }
                Zuhoererposition_MI[this.BLEGlobals.Positionsmodus-2].Checked=true;
            } // try try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // ErzeugeKontextMenue(ref BasisKontextMenue, User_Language)

        /// <summary>
        /// OnLoad() bearbeitet das OnLoad-Ereignis des Projekts BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// OnLoad() ist eine virtuelle Methode, die OnLoad() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="ea">Bereitstellung von Daten für das OnLoad-Ereignis.</param>
        protected override void OnLoad(EventArgs ea)
        {
            try // try try
            { 
                base.OnLoad(ea);
                this.BGlobals.StBar.Panels[0].Text=BLE_TEXTE.ProjektTexte[this.BGlobals.User_Language-1, 2];
                if ((!BGlobals.StBar.Visible)&&(!BGlobals.BasisHauptMenueAnzeige))
                {
                    PanelOnResize(this.BGlobals.FormPanel, EventArgs.Empty);
                }
                ComponentResourceManager resources=
                    new ComponentResourceManager(typeof(BLOCKER_EBENEN));
                this.Icon=resources.GetObject("BLEbenen_1") as Icon;
                this.BLEProcs.Aufbauen();

                this.BLEbenenTimer=new System.Windows.Forms.Timer();
                this.BLEbenenTimer.Interval=100;
                this.BLEbenenTimer.Tick+=new EventHandler(this.BLEbenen_Zeitgeber);
                this.BLEbenenTimer.Start();
            } // try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // OnLoad(EventArgs ea)

        /// <summary>
        /// BLEbenen_Zeitgeber() prüft den Spielstand des Projekts BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// BLEbenen_Zeitgeber() löst eine Aktion in definierten Zeitabständen aus.
        /// </remarks>
        /// <param name="obj">Vom Zeitgeber betroffenes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        private void BLEbenen_Zeitgeber(object obj, EventArgs ea)
        {
            this.BLEGrafik.Spielstand();
        }

        /// <summary>
        /// PanelOnResize() bearbeitet das Resize-Ereignis des Formfensters im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// PanelOnResize() ist eine virtuelle Methode, die PanelOnResize() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        protected override void PanelOnResize(object obj, EventArgs ea)
        {
            try // try try
            {
                base.PanelOnResize(obj, ea);
                if (!this.BGlobals.Image_Anzeige)
                {
                    this.BLEProcs.Groessen();
                }
            }
            catch (Exception e)
            {
                Ausnahmeprotokollierung(e, true);
            }

        } // PanelOnResize(object obj, EventArgs ea)

        /// <summary>
        /// FormOnMove() bearbeitet das Move-Ereignis des Formfensters im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// FormOnMove() ist eine virtuelle Methode, die FormOnMove() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        protected override void FormOnMove(object obj, EventArgs ea)
        {
            try // try try
            {
                this.BLEProcs.Verschieben(this.BLEGlobals.BlGr, this.BLEGlobals.KugelRect,
                    ref this.BLEGlobals.CursorRect, ref this.BLEGlobals.ScrClRect);
            } // try try
            catch (Exception e) // catch
            {
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // FormOnMove(object obj, EventArgs ea)

        /// <summary>
        /// OnMouseWheel() bearbeitet das MouseWheel-Ereignis im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// OnMouseWheel() ist eine virtuelle Methode, die OnMouseWheel() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="mea">Bereitstellung von Daten des Ereignisses MouseWheel.</param>
        protected override void OnMouseWheel(MouseEventArgs mea)
        {
            if (this.BGlobals.Image_Anzeige)
            {
                base.OnMouseWheel(mea);
                return;
            }
        } // OnMouseWheel(MouseEventArgs mea)

        /// <summary>
        /// PanelOnMouseDown() bearbeitet das MouseDown-Ereignis im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// PanelOnMouseDown() ist eine virtuelle Methode, die PanelOnMouseDown() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="mea">Bereitstellung von Daten des Ereignisses PanelOnMouseDown.</param>
        protected override void PanelOnMouseDown(object obj, MouseEventArgs mea)
        {
            base.PanelOnMouseDown(obj, mea);
            if (mea.Button==MouseButtons.Right)
            {
                this.BLEProcs.RMausTaste(mea);
            }
        } // PanelOnMouseDown(object obj, MouseEventArgs mea)

        /// <summary>
        /// PanelOnMouseMove() bearbeitet das MouseMove-Ereignis im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// PanelOnMouseMove() ist eine virtuelle Methode, die PanelOnMouseMove() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="mea">Bereitstellung von Daten des Ereignisses PanelOnMouseMove.</param>
        protected override void PanelOnMouseMove(object obj, MouseEventArgs mea)
        {
            this.BLEProcs.Mausbewegung(mea);
        }

        /// <summary>
        /// OnKeyDown() bearbeitet das KeyDown-Ereignis im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// OnKeyDown() ist eine virtuelle Methode, die OnKeyDown() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="kea">Bereitstellung von Daten des Ereignisses KeyDown.</param>
        protected override void OnKeyDown(KeyEventArgs kea)
        {
            if (this.BGlobals.Image_Anzeige)
            {
                base.OnKeyDown(kea);
                return;
            }
            this.BLEProcs.Tastatur(kea);
        } // OnKeyDown(KeyEventArgs kea)

        /// <summary>
        /// OnFormClosing() bearbeitet das FormClosing-Ereignis im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// OnFormClosing() ist eine virtuelle Methode, die OnFormClosing() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="ea">Bereitstellung von Daten des Ereignisses FormClosing.</param>
        protected override void OnFormClosing(FormClosingEventArgs ea)
        {
            int user_mitspnr = this.BLEGlobals.Mitspieler.Mitsp;
            int i = 0;
            do
            {
                if (this.BLEGlobals.Mitspieler.MitspNamen[i].ToString() != string.Empty)
                {
                    this.BLEGlobals.Mitspieler.Mitsp = i;
                    this.BLEProcs.Rangliste(2, i);
                }
                i++;
            }
            while (i < BLOCKER_GLOBALS.MITSPANZ);
            this.BLEProcs.Rangliste(3, user_mitspnr);

            base.OnFormClosing(ea);
        } // OnFormClosing(FormClosingEventArgs ea)

        /// <summary>
        /// OnClosed() bearbeitet das Closed-Ereignis im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// OnClosed() ist eine virtuelle Methode, die OnClosed() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="ea">Bereitstellung von Daten des Ereignisses Closed.</param>
        protected override void OnClosed(EventArgs ea)
        {
            base.OnClosed(ea);
            if (this.BLEbenenTimer != null)
            {
                this.BLEbenenTimer.Stop();
                this.BLEbenenTimer.Tick -= new EventHandler(this.BLEbenen_Zeitgeber);
                this.BLEbenenTimer.Dispose();
                this.BLEbenenTimer = null;
            }

            if (this.BLEGlobals.HatchBrush != null)
            {
                this.BLEGlobals.HatchBrush.Dispose();
                this.BLEGlobals.HatchBrush=null;
            }
            if (this.BLEGlobals.SolidWhiteBrush != null)
            {
                this.BLEGlobals.SolidWhiteBrush.Dispose();
                this.BLEGlobals.SolidWhiteBrush=null;
            }
            if (this.BLEGlobals.SolidBlackBrush != null)
            {
                this.BLEGlobals.SolidBlackBrush.Dispose();
                this.BLEGlobals.SolidBlackBrush=null;
            }
            if (this.BLEGlobals.BlackPen != null)
            {
                this.BLEGlobals.BlackPen.Dispose();
                this.BLEGlobals.BlackPen=null;
            }
            if (this.BLEGlobals.WhitePen != null)
            {
                this.BLEGlobals.WhitePen.Dispose();
                this.BLEGlobals.WhitePen=null;
            }
            if (this.BLEGlobals.DSound != null)
            {
                int i=0;
                do
                {
                    if (this.BLEGlobals.DSound.Sounds[i] != null)
                    {
                        this.BLEGlobals.DSound.Klangstopp(i+1);
                        this.BLEGlobals.DSound.Sounds[i].Dispose();
                        this.BLEGlobals.DSound.Sounds[i]=null;
                    }
                    i++;
                }
                while (i<this.BLEGlobals.DSound.Klangdateien);
                for (i=0; i<this.BLEGlobals.DSound.Klangdateien; i++)
                {
                    if (BLEGlobals.DSound.MMSoundPlayer[i] != null)
                    {
                        BLEGlobals.DSound.MMSoundPlayer[i].Stop();
                        BLEGlobals.DSound.MMSoundPlayer[i].Dispose();
                    }
                }
            }
        } // OnClosed()

        /// <summary>
        /// Dispose() gibt zugewiesene Ressourcen frei.
        /// </summary>
        /// <remarks>
        /// Dispose() ist eine virtuelle Methode, die Dispose() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="disposing">Signal, ob alle Containerkomponenten gelöscht werden sollen.</param>
        protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// MenuCompleteHandler() bearbeitet alle Methoden der Menuepunkte nach Mausklicks.
        /// </summary>
        /// <remarks>
        /// MenuCompleteHandler() ist eine virtuelle Methode, die MenuCompleteHandler() in der Basisklasse,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public override void MenuCompleteHandler(object obj, EventArgs ea)
        {
            this.BGlobals.StBar.Panels[0].Text=
                BLE_TEXTE.ProjektTexte[this.BGlobals.User_Language-1, 2];
        } // MenuCompleteHandler()

        /// <summary>
        /// ProgrammMenueOnClick() bearbeitet den Menuepunkt Projekt nach Mausklick im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// ProgrammMenueOnClick() ist eine virtuelle Methode, die ProgrammMenueOnClick() in der Basisklasse,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public override void ProgrammMenueOnClick(object obj, EventArgs ea)
        {
            try // try try
            {
                if (this.InvokeRequired)
                {
                    EventHandler eh=new EventHandler(ProgrammMenueOnClick);
                    IAsyncResult iasync=this.BeginInvoke(eh, new object[] {obj, ea});
                    this.EndInvoke(iasync);
                    return;
                }
                if (BGlobals.TESTVERSION)
                {
                    BLEGlobals.Klangthema=1;
                    BLEGlobals.Raumgrafik=0;
                }
                int menueeintrag=0;
                int anzLeerzeilen=
                    BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1);
                MenuItem mi=(MenuItem)obj;
                menueeintrag=mi.Index;
                if (menueeintrag<anzLeerzeilen)
                {
                    base.ProgrammMenueOnClick(obj, ea);
                    BLEProcs.RMausTaste(null);
                }
                else
                {
                    switch (menueeintrag)
                    {
                        case 7: // Spielgeschwindigkeit
                        {
                            ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
                            if ((TEmdi!=null) && (TEmdi.TheaterGlobals.BLEbenen_Dialog!=null))
                            {
                                TEmdi.TheaterGlobals.BLEbenen_Dialog.Activate();
                            }
                            else if (BLEbenen_Dialog==null)
                            {
                                BLEbenen_Dialog=new BLOCKER_DIALOG(this.BLEGlobals, this.BGlobals);
                                BLEbenen_Dialog.Owner=this;
                                if (TEmdi!=null)
                                {
                                    TEmdi.TheaterGlobals.BLEbenen_Dialog=BLEbenen_Dialog;
                                }
                                BLEbenen_Dialog.Show();
                            }
                            else
                            {
                                BLEbenen_Dialog.Activate();
                            }
                            break;
                        } // 7: // Spielgeschwindigkeit
                        case 9:  // Ende
                            Close();
                            break;
                    } // switch (menueeintrag)
                } // else (menueeintrag<anzLeerzeilen)
            } // try try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // ProgrammMenueOnClick(object obj, EventArgs ea)

        /// <summary>
        /// ProgrammMenueOnPopup() bearbeitet den PopUp-Vorgang des Menuepunkts Projekt
        /// im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// ProgrammMenueOnPopup() ist eine virtuelle Methode, die ProgrammMenueOnPopup() in der Basisklasse,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        protected override void ProgrammMenueOnPopup(object obj, EventArgs ea)
        {
            if (BGlobals.TESTVERSION)
            {
            }

        } // ProgrammMenueOnPopup(object obj, EventArgs ea)

        /// <summary>
        /// ProgrammMenueOnSelect() weist dem Hauptmenue des Projekts BLOCKER EBENEN den Text der Statuszeile zu.
        /// </summary>
        /// <remarks>
        /// ProgrammMenueOnSelect() ist eine virtuelle Methode, die ProgrammMenueOnSelect() in der Basisklasse,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        protected override void ProgrammMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem mi=(MenuItem)obj;
            int anzLeerzeilen=
                BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1);
            if (mi.Index<anzLeerzeilen)
            {
                base.ProgrammMenueOnSelect(obj, ea);
            }
            else
            {
                this.BGlobals.StBar.Panels[0].Text =
                    BLE_MENUE_TEXTE.BLEMenueTexte[this.BGlobals.User_Language-1, mi.Index-2, 1];
            }
        } // ProgrammMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// KontextMenueOnClick() bearbeitet die Untermenues des Projekts BLOCKER EBENEN nach Mausklicks.
        /// </summary>
        /// <remarks>
        /// KontextMenueOnClick() ist eine virtuelle Methode, die KontextMenueOnClick() in der Basisklasse,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        protected override void KontextMenueOnClick(object obj, EventArgs ea)
        {
            if (BGlobals.TESTVERSION)
            {
                BLEGlobals.Klangthema=1;
                BLEGlobals.Raumgrafik=0;
            }
            MenuItem mi=(MenuItem)obj;
            int menueeintrag=0;
            int anzLeerzeilen=
                BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
            menueeintrag=mi.Index;
            if (menueeintrag<anzLeerzeilen)
            {
                base.KontextMenueOnClick(obj, ea);
                this.BLEProcs.RMausTaste(null);
            }
            else
            {
                switch (menueeintrag)
                {
                    case 11: // Spielgeschwindigkeit
                    {
                        ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
                        if ((TEmdi!=null) && (TEmdi.TheaterGlobals.BLEbenen_Dialog!=null))
                        {
                            TEmdi.TheaterGlobals.BLEbenen_Dialog.Activate();
                        }
                        else if (BLEbenen_Dialog==null)
                        {
                            BLEbenen_Dialog=new BLOCKER_DIALOG(this.BLEGlobals, this.BGlobals);
                            BLEbenen_Dialog.Owner=this;
                            if (TEmdi!=null)
                            {
                                TEmdi.TheaterGlobals.BLEbenen_Dialog=BLEbenen_Dialog;
                            }
                            BLEbenen_Dialog.Show();
                        }
                        else
                        {
                            BLEbenen_Dialog.Activate();
                        }
                        break;
                    } // 11: // Spielgeschwindigkeit
                } // switch (menueeintrag)
            } // else if (menueeintrag<anzLeerzeilen)
        } // KontextMenueOnClick(object obj, EventArgs ea)

        /// <summary>
        /// KontextMenueOnPopup() bearbeitet den PopUp-Vorgang des Untermenues
        /// im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <remarks>
        /// KontextMenueOnPopup() ist eine virtuelle Methode, die KontextMenueOnPopup() in der Basisklasse,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        protected override void KontextMenueOnPopup(object obj, EventArgs ea)
        {
            BGlobals.BasisKontextMenue.MenuItems[3].Visible=false;
            BGlobals.BasisKontextMenue.MenuItems[4].Visible=false;
            if (BGlobals.TESTVERSION)
            {
                BGlobals.BasisKontextMenue.MenuItems[7].Enabled=false;
                BGlobals.BasisKontextMenue.MenuItems[8].Enabled=false;
            }
        } // KontextMenueOnPopup(object obj, EventArgs ea)

        /// <summary>
        /// KontextMenueOnSelect() weist dem Kontextmenue des Projekts BLOCKER EBENEN den Text der Statuszeile zu.
        /// </summary>
        /// <remarks>
        /// KontextMenueOnSelect() ist eine virtuelle Methode, die KontextMenueOnSelect() in der Basisklasse,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        protected override void KontextMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem mi=(MenuItem)obj;
            int anzLeerzeilen=
                BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
            if (mi.Index<anzLeerzeilen)
            {
                base.KontextMenueOnSelect(obj, ea);
            }
            else
            {
                this.BGlobals.StBar.Panels[0].Text =
                    BLE_MENUE_TEXTE.KontextMenueTexte[this.BGlobals.User_Language-1, 
                    mi.Index-6, 1];
            }
        } // KontextMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// SpielstufeMenueOnClick() bearbeitet Menuepunkt Spielstufe nach Mausklick im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public void SpielstufeMenueOnClick(object obj, EventArgs ea)
        {
            // Auswertung der MenueItem- bzw. ContextMenueItem-Indexzahl
            int menueeintrag=((MenuItem)obj).Index;
            this.BLEGlobals.Spielstufe=menueeintrag;
            if (menueeintrag==5)
            {
                this.BLEGlobals.Spielstufe_Real=this.BLEGlobals.Spielstufe;
                ALMEZO_THEATER TEmdi=BLEGlobals.Blocker_Ebenen.MdiParent as ALMEZO_THEATER;
                if (TEmdi!=null)
                {
                    if ((TEmdi.TheaterGlobals.BLEbenen_Dialog!=null) && 
                        (TEmdi.TheaterGlobals.BLEbenen_Dialog.Owner==BLEGlobals.Blocker_Ebenen))
                    {
                        TEmdi.TheaterGlobals.BLEbenen_Dialog.Spielstufe_GroupBox.Text=
                            TEmdi.TheaterGlobals.BLEbenen_Dialog.BLEDlgTexte.Basis_Texte[
                                this.BGlobals.User_Language-1, 12, 0];
                    }
                }
            }

        } // SpielstufeMenueOnClick(object obj, EventArgs ea)

        /// <summary>
        /// SpielstufeMenueOnPopup() bearbeitet den PopUp-Vorgang für das Projekt BLOCKER EBENEN.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        private void SpielstufeMenueOnPopup(object obj, System.EventArgs ea)
        {
            if (BGlobals.TESTVERSION)
            {
            }
        }
        /// <summary>
        /// SpielstufeMenueOnSelect() weist dem Hauptmenue des Projekts BLOCKER EBENEN
        /// den Text der Statuszeile zu.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        private void SpielstufeMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem mi=(MenuItem)obj;
            this.BGlobals.StBar.Panels[0].Text =
                BLE_MENUE_TEXTE.SpielstufeMenueTexte[this.BGlobals.User_Language-1, mi.Index, 1];
        } // SpielstufeMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// RaumgrafikMenueOnClick() bearbeitet Untermenue Raumgrafik nach Mausklick im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public void RaumgrafikMenueOnClick(object obj, EventArgs ea)
        {
            if (this.InvokeRequired)
            {
                EventHandler eh=new EventHandler(RaumgrafikMenueOnClick);
                this.BeginInvoke(eh, new object[] {obj, ea});
                return;
            }
            // Auswertung der MenueItem- bzw. ContextMenueItem-Indexzahl
            int menueeintrag=((MenuItem)obj).Index;
            this.BLEGlobals.Raumgrafik=menueeintrag;
            this.BLEGrafik.Showraum(true, true, true);
            this.BGlobals.FormPanel.Invalidate();
            ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
            if (TEmdi!=null)
            {
                if ((TEmdi.TheaterGlobals.BLEbenen_Dialog!=null) && 
                    (TEmdi.TheaterGlobals.BLEbenen_Dialog.Owner==this))
                {
                    TEmdi.TheaterGlobals.BLEbenen_Dialog.Grafik_Init(true, false);
                }
            }
        } // RaumgrafikMenueOnClick(object obj, EventArgs ea)

        /// <summary>
        /// RaumgrafikMenueOnPopup() bearbeitet den PopUp-Vorgang für das Projekt BLOCKER EBENEN.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public void RaumgrafikMenueOnPopup(object obj, EventArgs ea)
        {
            if (BGlobals.TESTVERSION)
            {
                if (((MenuItem)obj).Parent!=BGlobals.BasisKontextMenue)
                {
                    ((MenuItem)obj).MenuItems[1].Enabled=false;
                    ((MenuItem)obj).MenuItems[2].Enabled=false;
                    ((MenuItem)obj).MenuItems[3].Enabled=false;
                    ((MenuItem)obj).MenuItems[4].Enabled=false;
                }
                else
                {
                    BGlobals.BasisKontextMenue.MenuItems[7].MenuItems[1].Enabled=false;
                }
            }
        }

        /// <summary>
        /// RaumgrafikMenueOnSelect() weist dem Hauptmenue des Projekts BLOCKER EBENEN
        /// den Text der Statuszeile zu.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        private void RaumgrafikMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem mi=(MenuItem)obj;
            this.BGlobals.StBar.Panels[0].Text =
                BLE_MENUE_TEXTE.RaumgrafikMenueTexte[this.BGlobals.User_Language-1, mi.Index, 1];
        } // RaumgrafikMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// KlangthemaMenueOnClick() bearbeitet Untermenue Klangthema nach Mausklick im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public void KlangthemaMenueOnClick(object obj, EventArgs ea)
        {
            // Auswertung der MenueItem- bzw. ContextMenueItem-Indexzahl
            int menueeintrag=((MenuItem)obj).Index;
            this.BLEGlobals.Klangthema=menueeintrag+1;
            if (this.BLEGlobals.DSound!=null)
            {
                this.BLEGlobals.DSound.BLEKlangthema(
                    this.BLEGlobals.KugelRect, this.BLEGlobals.Raumtiefe,
                    this.BLEGlobals.Klangthema, this.BLEGlobals.Klang3D);
            }
            ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
            if (TEmdi!=null)
            {
                if ((TEmdi.TheaterGlobals.BLEbenen_Dialog!=null) && 
                    (TEmdi.TheaterGlobals.BLEbenen_Dialog.Owner==this))
                {
                    TEmdi.TheaterGlobals.BLEbenen_Dialog.Klang_Init(true, false);
                }
            }
        } // KlangthemaMenueOnClick(object obj, EventArgs ea)

        /// <summary>
        /// KlangthemaMenueOnPopup() bearbeitet den PopUp-Vorgang für das Projekt BLOCKER EBENEN.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        private void KlangthemaMenueOnPopup(object obj, EventArgs ea)
        {
            if (BGlobals.TESTVERSION)
            {
                if (((MenuItem)obj).Parent!=BGlobals.BasisKontextMenue)
                {
                    ((MenuItem)obj).MenuItems[1].Enabled=false;
                    ((MenuItem)obj).MenuItems[2].Enabled=false;
                    ((MenuItem)obj).MenuItems[3].Enabled=false;
                    ((MenuItem)obj).MenuItems[4].Enabled=false;
                    ((MenuItem)obj).MenuItems[5].Enabled=false;
                    ((MenuItem)obj).MenuItems[6].Enabled=false;
                    ((MenuItem)obj).MenuItems[7].Enabled=false;
                }
                else
                {
                    BGlobals.BasisKontextMenue.MenuItems[8].MenuItems[1].Enabled=false;
                }
            }
        }

        /// <summary>
        /// KlangthemaMenueOnSelect() weist dem Hauptmenue des Projekts BLOCKER EBENEN
        /// den Text der Statuszeile zu.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        private void KlangthemaMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem mi=(MenuItem)obj;
            this.BGlobals.StBar.Panels[0].Text =
                BLE_MENUE_TEXTE.KlangthemaMenueTexte[this.BGlobals.User_Language-1, 
                mi.Index, 1];
        } // KlangthemaMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// ZuhoererpositionMenueOnClick() bearbeitet Untermenue "Position des Zuhörers" nach Mausklick
        /// im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public void ZuhoererpositionMenueOnClick(object obj, EventArgs ea)
        {
            // Auswertung der MenueItem- bzw. ContextMenueItem-Indexzahl
            int menueeintrag=((MenuItem)obj).Index;
            this.BLEGlobals.Positionsmodus=menueeintrag+2;
            if (this.BLEGlobals.DSound.DirectSoundOK)
            {
                this.BLEGlobals.DSound.Set3DListener(this.BLEGlobals.KugelRect,
                    this.BLEGlobals.Positionsmodus, this.BLEGlobals.Raumtiefe);
            }
            ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
            if (TEmdi!=null)
            {
                if ((TEmdi.TheaterGlobals.BLEbenen_Dialog!=null) && 
                    (TEmdi.TheaterGlobals.BLEbenen_Dialog.Owner==this))
                {
                    TEmdi.TheaterGlobals.BLEbenen_Dialog.Klang_Init(true, false);
                }
            }
        } // ZuhoererpositionMenueOnClick(object obj, EventArgs ea)

        /// <summary>
        /// ZuhoererpositionMenueOnSelect() weist dem Hauptmenue des Projekts BLOCKER EBENEN
        /// den Text der Statuszeile zu.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        private void ZuhoererpositionMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem mi=(MenuItem)obj;
            this.BGlobals.StBar.Panels[0].Text =
                BLE_MENUE_TEXTE.ZuhoererpositionMenueTexte[this.BGlobals.User_Language-1,
                mi.Index, 1];
        } // ZuhoererpositionMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// HilfeMenueOnClick() bearbeitet Untermenue Hilfe nach Mausklick im Projekt BLOCKER EBENEN.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public override void HilfeMenueOnClick(object obj, EventArgs ea)
        {
            int menueeintrag=((MenuItem)obj).Index;
            switch(menueeintrag)
            {
                case 2: // Benutzerhandbuch
                {
                    switch (this.BGlobals.Help_Language)
                    {
                        case 1:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_Deutsch.chm", HelpNavigator.TableOfContents);
                            break;

                        case 2:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_English.chm", HelpNavigator.TableOfContents);
                            break;

                        case 3:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_Spanish.chm", HelpNavigator.TableOfContents);
                            break;

                        case 4:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_Portuguese.chm", HelpNavigator.TableOfContents);
                            break;

                        case 5:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_Italian.chm", HelpNavigator.TableOfContents);
                            break;

                        case 6:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_French.chm", HelpNavigator.TableOfContents);
                            break;

                        case 7:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_other.chm", HelpNavigator.TableOfContents);
                            break;
                    } // switch (this.BGlobals.Help_Language)
                    break;
                } // 2: // Benutzerhandbuch
                case 3: // Release notes
                {
                    switch (this.BGlobals.Help_Language)
                    {
                        case 1:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_Deutsch.chm", "html/ppmo8wol.htm");
                            break;

                        case 2:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_English.chm", "html/ppmo8wol.htm");
                            break;

                        case 3:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_Spanish.chm", "html/ppmo8wol.htm");
                            break;

                        case 4:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_Portuguese.chm", "html/ppmo8wol.htm");
                            break;

                        case 5:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_Italian.chm", "html/ppmo8wol.htm");
                            break;

                        case 6:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_French.chm", "html/ppmo8wol.htm");
                            break;

                        case 7:
                            Help.ShowHelp(this, "Blocker_Ebenen_5_0_other.chm", "html/ppmo8wol.htm");
                            break;
                    } // switch (this.BGlobals.Help_Language)
                    break;
                } // 3: // Release notes
                case 5: // Über
                {
					ABOUTBOX dlg=new ABOUTBOX();
					dlg.Text=dlg.labelProductName.Text=this.Text; 
					ComponentResourceManager resources=
						new ComponentResourceManager(typeof(BLOCKER_EBENEN));

					dlg.logoPictureBox.Image=resources.GetObject("Milky-Text-Logo") as Image;

					LinkLabel webLinkLabel=new LinkLabel();
					webLinkLabel.Parent=dlg.textBoxDescription;
					webLinkLabel.Dock=DockStyle.Fill;
					webLinkLabel.LinkClicked+=new LinkLabelLinkClickedEventHandler(WebLinkLabel_LinkClicked);
					webLinkLabel.Text=BLE_TEXTE.ProjektTexte[BGlobals.User_Language-1, 1];
					webLinkLabel.TextAlign=ContentAlignment.MiddleCenter;
					string link="www.spielwerk.example";
					webLinkLabel.Links.Add(webLinkLabel.Text.IndexOf(link), link.Length,
						"http://www.spielwerk.example");
					dlg.textBoxDescription.Text="";
					switch (BGlobals.User_Language)
					{
						case 1:
							link="Download-Shop";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/Download-Shop.htm");
							link="Entwickler";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/Entwicklung.htm");
							break;
						case 2:
							link="Download-Shop";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/English/Download-Shop-English.htm");
							link="developers";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/English/Development.htm");
							break;
						case 3:
							link="Descargar-tienda";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/Spanish/Download-Shop-Spanish.htm");
							link="diseñadores";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/Spanish/Development.htm");
							break;
						case 4:
							link="Baixar-loja";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/Portuguese/Download-Shop-Portuguese.htm");
							link="fomentador";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/Portuguese/Development.htm");
							break;
						case 5:
							link="Scarica-negozio";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/Italian/Download-Shop-Italian.htm");
							link="sviluppatore";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/Italian/Development.htm");
							break;
						case 6:
							link="Téléchargez le magasin";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/French/Download-Shop-French.htm");
							link="développeurs";
							webLinkLabel.Links.Add(
								 webLinkLabel.Text.IndexOf(link), link.Length,
								 "http://www.spielwerk.example/French/Development.htm");
							break;
					}
					using (Font font=new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel))
					{
						webLinkLabel.Font=font;
						dlg.textBoxDescription.Font=font;
						dlg.Owner=this;
						dlg.ShowDialog();
						dlg.Dispose();
					}
					break;
                } // 5: // Über

            } // switch(menueeintrag)
        } // HilfeMenueOnClick(object obj, EventArgs ea)

		/// <summary>
		/// WebLinkLabel_LinkClicked() bearbeitet Click-Ereignisse von Weblinks im Projekt
        /// BLOCKER EBENEN - wird verwendet im Menue "Über ..".
		/// </summary>
		/// <param name="sender">Path of the URL.</param>
		/// <param name="ea">EventArgs-Übergabestruktur</param>
		private void WebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs ea) 
		{
			Process.Start(ea.Link.LinkData as string);
		}
        #region BSSensor-Lib

        #region Ausfuehren
        /// <summary>
        /// Verarbeitung der Beschleunigungsdaten: bis V11
        /// </summary>
        public override void BSSensor_Handler(object sender, EventArgs ea)
        {
            try
            { // try try
                if (sender != null)
                {
                    base.BSSensor_Handler(sender, ea);
                }
                if (!(this.BGlobals.Pause))
                {
                    // Mausvektor= 2.0 * Beschleunigung*K;
                    BASIS_GLOBALS.PointF3D Mausvektor;
                    Mausvektor.X = Beschleunigung.X * this.BLEGlobals.KugelRect.Width / 4f;
                    Mausvektor.Y = -Beschleunigung.Y * this.BLEGlobals.KugelRect.Height / 4f;
                    Mausvektor.Z = -Beschleunigung.Z * this.BLEGlobals.Raumtiefe.Y / 4f;
                    Point p = this.BGlobals.BPrj.PointToClient(Cursor.Position);
                    p.X = p.X + (int)Mausvektor.X;
                    p.Y = p.Y + (int)Mausvektor.Y;
                    if (p.X < this.BLEGlobals.KugelRect.X)
                    {
                        p.X = this.BLEGlobals.KugelRect.X;
                    }
                    else if (p.X + this.BLEGlobals.BlGr.X > this.BLEGlobals.KugelRect.Right)
                    {
                        p.X = this.BLEGlobals.KugelRect.Right - this.BLEGlobals.BlGr.X;
                    }
                    if (p.Y < this.BLEGlobals.KugelRect.Y)
                    {
                        p.Y = this.BLEGlobals.KugelRect.Y;
                    }
                    else if (p.Y + this.BLEGlobals.BlGr.Y > this.BLEGlobals.KugelRect.Bottom)
                    {
                        p.Y = this.BLEGlobals.KugelRect.Bottom - this.BLEGlobals.BlGr.Y;
                    }
                    Cursor.Position = BGlobals.BPrj.PointToScreen(p);
                    MouseEventArgs mea = new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0);
                    this.BLEProcs.Mausbewegung(mea);
                }
            }
            catch (Exception e)
            { // catch
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            } // catch
        }
        #endregion

        #endregion

        #region Eigene-Variablen
        private static string[] Passwort =
            new string[] { "PASSWORD_1", "PASSWORD_2", "PASSWORD_3", "PASSWORD_4", "PASSWORD_5" };
        private static int[] MehrfachLizenzen = new int[] { 1, 5, 10, 20, 50 };
        #endregion  

        /// <summary>
        /// Delegate mit Parameterangabe für den Aufruf der Methode ErzeugeFormMenues
        /// im Formfenster.
        /// </summary>
        /// <param name="BasisHauptMenue"></param>
        /// <param name="BasisKontextMenue"></param>
        /// <param name="User_Language"></param>
        private delegate void ErzeugeFormMenuesDelegate(ref MainMenu BasisHauptMenue,
            ref ContextMenu BasisKontextMenue, int User_Language);

    } // Klasse BLOCKER_EBENEN
} // Namensraum BLE
