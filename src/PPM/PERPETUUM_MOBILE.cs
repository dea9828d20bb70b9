using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using TheaterPrj;
using zenraTra;
using System.Diagnostics;
using System.IO;

namespace PPM
{
    /// <summary>
    /// Klasse PERPETUUM_MOBILE beinhaltet das Projekt PERPETUUM MOBILE.
    /// </summary>
    [CLSCompliant(true)]
    public class PERPETUUM_MOBILE : BASISPROJEKT
    {
        private System.ComponentModel.Container components;

        /// <summary>
        /// PPMGlobals ist eine gemeinsame Datenstruktur für das Projekt PERPETUUM MOBILE.
        /// </summary>
        public PPMOBILE_GLOBALS PPMGlobals;
        /// <summary>
        /// PPMobile ist die interne Projektreferenz für PERPETUUM MOBILE.
        /// </summary>
        public PPMOBILE PPMobile;
        /// <summary>
        /// PPMProcs ist die interne Referenz für die globalen Funktionen des Projekts PERPETUUM MOBILE.
        /// </summary>
        public PPMOBILE_PROCS PPMProcs;
        /// <summary>
        /// PPMDrawObj_MT ist die interne Referenz für die 3D-Objektgrafik im Projekt PERPETUUM MOBILE.
        /// </summary>
        public PPMDRAWOBJECT_MT PPMDrawObj_MT;
        /// <summary>
        /// PPMobile_Dialog ist die interne Referenz für das Dialog-Fenster im Projekt PERPETUUM MOBILE.
        /// </summary>
        public PPMOBILE_DIALOG PPMobile_Dialog;

        /// <summary>
        /// Konstruktor für ein neues Projekt PERPETUUM MOBILE.
        /// </summary>
        public PERPETUUM_MOBILE()
        {
            this.BGlobals.Kontrollmethode_Ok = true;
            this.PPMGlobals = new PPMOBILE_GLOBALS(this, this.BGlobals);
            this.PPMProcs = new PPMOBILE_PROCS(this.BGlobals, this.PPMGlobals);
            this.PPMDrawObj_MT = new PPMDRAWOBJECT_MT(this.BGlobals, this.PPMGlobals, this.PPMProcs);
            this.PPMGlobals.DSound = new DIRECTSOUND(this.BGlobals, this.PPMGlobals, this.Handle, 14, 9,
                this.PPMGlobals.PPMBACKBUFFERANZ);
            this.PPMGlobals.DDraw = new DIRECTDRAW(this.BGlobals, this);

        } // Konstruktor PERPETUUM_MOBILE()

        private string Init_Dateiname = "\\Init_Daten\\PPMobile_Daten.bin";

        /// <summary>
        /// Programm_Init() liest oder schreibt die Einstellungen des Projekts PERPETUUM MOBILE.
        /// Die Einstellungen werden in der Datei PPMobile_Daten.bin gespeichert.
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
            string dateiname;

            if (System.IO.Path.GetFileName(Filename)=="Init_Daten.bin")
            {
                dateiname=base.Programm_Init(Aktion, Init_Dateiname); // wegen Rückgabe von Dateiname mit Pfad
            }
            else
            {
                dateiname=base.Programm_Init(Aktion, Filename);// wegen Rückgabe von Dateiname mit Pfad
            }
            this.PPMGlobals.PPM_Daten_FilenamePath=dateiname;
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
                    this.PPMGlobals.Grafikausgabemodus=br.ReadInt32();
                    if ((this.PPMGlobals.Grafikausgabemodus<0) || (this.PPMGlobals.Grafikausgabemodus>2))
                    {
                        this.PPMGlobals.Grafikausgabemodus=2;
                    }
                    this.PPMGlobals.int_Arithmetik=br.ReadBoolean();
                    this.PPMGlobals.SynchronSignal=br.ReadBoolean();
                    this.PPMGlobals.Kugel_v=br.ReadInt32();
                    if ((this.PPMGlobals.Kugel_v<0) || (this.PPMGlobals.Kugel_v>12))
                    {
                        this.PPMGlobals.Kugel_v=3;
                    }
                    this.PPMGlobals.Kv_impulsiv=br.ReadBoolean();
                    this.PPMGlobals.Mit_Schwerkraft=br.ReadBoolean();
                    this.PPMGlobals.Kv_dynamisch=br.ReadInt32();
                    this.PPMGlobals.Showablauf=br.ReadBoolean() && !this.BGlobals.TESTVERSION;
                    this.PPMGlobals.Positionsmodus=br.ReadInt32();
                    if ((this.PPMGlobals.Positionsmodus<1) || (this.PPMGlobals.Positionsmodus>4))
                    {
                        this.PPMGlobals.Positionsmodus=1;
                    }
                    this.PPMGlobals.PPMSchwerkraftfaktor=br.ReadInt32();
                    this.PPMGlobals.Ballanordnung=br.ReadInt32();
                    this.PPMGlobals.Ballbewegung.X=br.ReadSingle();
                    this.PPMGlobals.Ballbewegung.Y=br.ReadSingle();
                    this.PPMGlobals.Ballbewegung.Z=br.ReadSingle();
                    this.PPMGlobals.Bbw_zufaellig=br.ReadBoolean();
                    this.PPMGlobals.Kugelmax=br.ReadInt32();
                    if ((this.PPMGlobals.Kugelmax<1) || (this.PPMGlobals.Kugelmax>this.PPMGlobals.PPMKUGELMAX_ANZ))
                    {
                        this.PPMGlobals.Kugelmax=1;
                    }
                    this.PPMGlobals.KgGrFaktor=br.ReadInt32();
                    if (this.PPMGlobals.KgGrFaktor<1)
                    {
                        this.PPMGlobals.KgGrFaktor=1;
                    }
                    this.PPMGlobals.KgGrvariabel=br.ReadInt32();
                    this.PPMGlobals.Raumfaktor=br.ReadInt32();
                    if (this.PPMGlobals.Raumfaktor>12)
                    {
                        this.PPMGlobals.Raumfaktor=3;
                    }
                    this.PPMGlobals.Raumgrafik=br.ReadInt32();
                    if ((this.PPMGlobals.Raumgrafik<0) || (this.PPMGlobals.Raumgrafik>4))
                    {
                        this.PPMGlobals.Raumgrafik=2;
                    }
                    this.PPMGlobals.Objekt_Art=br.ReadInt32();
                    this.PPMGlobals.Umgebungslichtwert=br.ReadInt32();
                    this.PPMGlobals.Rotation=br.ReadInt32();
                    this.PPMGlobals.Rotat_Zufall=br.ReadBoolean();
                    this.PPMGlobals.Drehachse.X=br.ReadInt32();
                    this.PPMGlobals.Drehachse.Y=br.ReadInt32();
                    this.PPMGlobals.Drehachse.Z=br.ReadInt32();
                    this.PPMGlobals.Klangthema=br.ReadInt32();
                    if ((this.PPMGlobals.Klangthema<0) || (this.BGlobals.TESTVERSION && this.PPMGlobals.Klangthema>3) ||
                        (this.PPMGlobals.Klangthema>14))
                    {
                        this.PPMGlobals.Klangthema=1;
                    }
                    this.PPMGlobals.Klang3D=br.ReadBoolean();
                    while (fs.Position<1800)
                    {
                        blindwert=br.ReadBoolean();
                    }
                } // if (Aktion==1)
                else if (Aktion==2)  // schreibe Datei
                {
                    bw=new BinaryWriter(fs);
                    bw.Write(this.PPMGlobals.Grafikausgabemodus);
                    bw.Write(this.PPMGlobals.int_Arithmetik);
                    bw.Write(this.PPMGlobals.SynchronSignal);
                    bw.Write(this.PPMGlobals.Kugel_v);
                    bw.Write(this.PPMGlobals.Kv_impulsiv);
                    bw.Write(this.PPMGlobals.Mit_Schwerkraft);
                    bw.Write(this.PPMGlobals.Kv_dynamisch);
                    bw.Write(this.PPMGlobals.Showablauf);
                    bw.Write(this.PPMGlobals.Positionsmodus);
                    bw.Write(this.PPMGlobals.PPMSchwerkraftfaktor);
                    bw.Write(this.PPMGlobals.Ballanordnung);
                    bw.Write(this.PPMGlobals.Ballbewegung.X);
                    bw.Write(this.PPMGlobals.Ballbewegung.Y);
                    bw.Write(this.PPMGlobals.Ballbewegung.Z);
                    bw.Write(this.PPMGlobals.Bbw_zufaellig);
                    bw.Write(this.PPMGlobals.Kugelmax);
                    bw.Write(this.PPMGlobals.KgGrFaktor);
                    bw.Write(this.PPMGlobals.KgGrvariabel);
                    bw.Write(this.PPMGlobals.Raumfaktor);
                    bw.Write(this.PPMGlobals.Raumgrafik);
                    bw.Write(this.PPMGlobals.Objekt_Art);
                    bw.Write(this.PPMGlobals.Umgebungslichtwert);
                    bw.Write(this.PPMGlobals.Rotation);
                    bw.Write(this.PPMGlobals.Rotat_Zufall);
                    bw.Write(this.PPMGlobals.Drehachse.X);
                    bw.Write(this.PPMGlobals.Drehachse.Y);
                    bw.Write(this.PPMGlobals.Drehachse.Z);
                    bw.Write(this.PPMGlobals.Klangthema);
                    bw.Write(this.PPMGlobals.Klang3D);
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
        /// InitializeComponent() initialisiert das Form-Fenster und das Projekt PERPETUUM MOBILE.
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
            this.Name = "PERPETUUM MOBILE";
            this.Text = "Perpetuum mobile";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Titeltext() initialisiert den Titeltext im Form-Fenster des Projekts PERPETUUM MOBILE.
        /// </summary>
        /// <remarks>
        /// Titeltext() ist eine virtuelle Methode, die Titeltext() in der Basisklasse überschreibt.
        /// </remarks>
        protected override void Titeltext()
        {
            string str;
            if (BGlobals.TESTVERSION == true)
            {
                str = PPM_TEXTE.ProjektTexte[this.BGlobals.User_Language-1, 3];
            }
            else
            {
                str = PPM_TEXTE.ProjektTexte[this.BGlobals.User_Language-1, 0];
            }
            str= this.BGlobals.ProgrammNr.ToString()+". "+str;
            this.Text = str;
        } // Titeltext()

        /// <summary>
        /// Programm() ruft einmalig für jedes Frame die Animation PERPETUUM MOBILE auf.
        /// </summary>
        /// <remarks>
        /// Programm() ist eine virtuelle Methode, die Programm() in der Basisklasse überschreibt.
        /// </remarks>
        protected override void Programm()
        {
            try // try try
            {
                if ((this.PPMGlobals.PPM_Init!=0) && (this.PPMGlobals.BlackPen!=null) &&
                    this.BGlobals.Kontrollmethode_Ok)
                {
                    PPMobile=new PPMOBILE(this.BGlobals, this.PPMGlobals, this.PPMProcs,
                        this.PPMDrawObj_MT);
                } // if ((PPM_Init!=0) && (BlackPen!=null) && (BGlobals.Kontrollmethode_Ok))

                if (this.BGlobals.SymbolSize && (!this.BGlobals.Pause)) // if if
                { // da mit RMausTaste beendet
                    this.BGlobals.Pause=true;
                    this.PPMProcs.RMausTaste(null);
                } // if if
                else if (this.PPMobile != null)
                {
                    this.PPMobile.PPMobile();
                }
            } // try try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // void Programm()

        /// <summary>
        /// ErzeugeFormMenues() benutzt und aktualisiert Menues des Projekts PERPETUUM MOBILE.
        /// </summary>
        /// <remarks>
        /// ErzeugeFormMenues() ist eine virtuelle Methode, die ErzeugeFormMenues() in der Basisklasse BASISPROJEKT,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="BasisHauptMenue">Hauptmenue des Projekts PERPETUUM MOBILE.</param>
        /// <param name="BasisKontextMenue">Kontextmenue des Projekts PERPETUUM MOBILE.</param>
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
                this.PPMProcs.StatusBarText_Init();
                BasisHauptMenue.MenuItems[0].Text="&"+PPM_TEXTE.ProjektTexte[sprache, 0];
                EventHandler Click=new EventHandler(this.ProgrammMenueOnClick);
                EventHandler Select=new EventHandler(this.ProgrammMenueOnSelect);
                MenuItem[] MI=new MenuItem[PPM_MENUE_TEXTE.EVVOZOMenueTexte.GetLength(1)];
                for (int i=0; i<PPM_MENUE_TEXTE.EVVOZOMenueTexte.GetLength(1); i++)
                {
                    MI[i]=new MenuItem();
                    MI[i].Text=PPM_MENUE_TEXTE.EVVOZOMenueTexte[sprache, i, 0];
                    MI[i].Click+=Click;
                    MI[i].Select+=Select;
                    BasisHauptMenue.MenuItems[0].MenuItems.Add(MI[i]);
                }
                MI[0].Checked=this.PPMGlobals.Showablauf;
                MI[3].Shortcut=Shortcut.CtrlD;

                // --- Menue-Methode für Raumgrafik ----------------
                ErzeugeUntermenues(BasisHauptMenue.MenuItems[0].MenuItems[3], BasisHauptMenue.MenuItems[0].MenuItems[4], sprache);

                if (BGlobals.BasisHauptMenueAnzeige == true)
                {
                    this.Menu=null;
                    this.Menu = BasisHauptMenue;
                }
                ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
                PPMOBILE_DIALOG dialog=(TEmdi!=null) ? TEmdi.TheaterGlobals.PPMobile_Dialog : this.PPMobile_Dialog;
                if ((dialog!=null) && (dialog.Owner==this))
                {
                    dialog.LoadHandler(null, EventArgs.Empty);
                }
            } // try try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue, User_Language)

        /// <summary>
        /// ErzeugeKontextMenue() benutzt und aktualisiert Kontextmenues des Projekts PERPETUUM MOBILE.
        /// </summary>
        /// <remarks>
        /// ErzeugeKontextMenue() ist eine virtuelle Methode, die ErzeugeKontextMenue() in der Basisklasse BASISPROJEKT,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="BasisKontextMenue">Kontextmenue des Projekts PERPETUUM MOBILE.</param>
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
                MenuItem[] MI=new MenuItem[PPM_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
                for (int i=0; i<PPM_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++)
                {
                    MI[i]=new MenuItem();
                    MI[i].Text=PPM_MENUE_TEXTE.KontextMenueTexte[sprache, i, 0];
                    MI[i].Click+=Click;
                    MI[i].Select+=Select;
                    BasisKontextMenue.MenuItems.Add(MI[i]);
                }
                MI[0].Checked=this.PPMGlobals.Showablauf;
                ErzeugeUntermenues(MI[1], MI[2], sprache);
            } // try try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // ErzeugeKontextMenue(ref BasisKontextMenue, User_Language)

        /// <summary>
        /// ErzeugeUntermenues() hängt die Untermenues Raumgrafik und Ihre Position an die Menuepunkte
        /// des Haupt- bzw. Kontextmenues des Projekts PERPETUUM MOBILE an.
        /// </summary>
        /// <param name="Raumgrafik">Menuepunkt Raumgrafik.</param>
        /// <param name="Position">Menuepunkt Ihre Position.</param>
        /// <param name="sprache">Sprachenindex für die Texte.</param>
        private void ErzeugeUntermenues(MenuItem Raumgrafik, MenuItem Position, int sprache)
        {
            // --- Menue-Methode für Raumgrafik ----------------
            EventHandler Raumgrafik_Click=new EventHandler(this.RaumgrafikMenueOnClick);
            EventHandler Raumgrafik_Select=new EventHandler(this.RaumgrafikMenueOnSelect);
            MenuItem[]  Raumgrafik_MI=new MenuItem
                [PPM_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
            for (int i=0; i<PPM_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++)
            {
                Raumgrafik_MI[i]=new MenuItem();
                Raumgrafik_MI[i].Text=
                    PPM_MENUE_TEXTE.RaumgrafikMenueTexte[sprache, i, 0];
                Raumgrafik_MI[i].Click+=Raumgrafik_Click;
                Raumgrafik_MI[i].Select+=Raumgrafik_Select;
                Raumgrafik_MI[i].RadioCheck=true;
                Raumgrafik.MenuItems.Add(Raumgrafik_MI[i]);
            }
            Raumgrafik.Popup += new EventHandler(this.RaumgrafikMenueOnPopup);
            Raumgrafik_MI[this.PPMGlobals.Raumgrafik].Checked=true;

            // --- Menue-Methode für Ihre Position ----------------
            EventHandler Position_Click=new EventHandler(this.PositionMenueOnClick);
            EventHandler Position_Select=new EventHandler(this.PositionMenueOnSelect);
            MenuItem[]  Position_MI=
                new MenuItem[PPM_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1)];
            for (int i=0; i<PPM_MENUE_TEXTE.RaumpositionMenueTexte.GetLength(1); i++)
            {
                Position_MI[i]=new MenuItem();
                Position_MI[i].Text=
                    PPM_MENUE_TEXTE.RaumpositionMenueTexte[sprache, i, 0];
                Position_MI[i].Click+=Position_Click;
                Position_MI[i].Select+=Position_Select;
                Position_MI[i].RadioCheck=true;
                Position.MenuItems.Add(Position_MI[i]);
            }
            Position_MI[this.PPMGlobals.Positionsmodus-1].Checked=true;
        } // ErzeugeUntermenues(MenuItem Raumgrafik, MenuItem Position, int sprache)

        /// <summary>
        /// OnLoad() bearbeitet das OnLoad-Ereignis des Projekts PERPETUUM MOBILE.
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
                this.PPMProcs.StatusBarText_Init();
                if ((!BGlobals.StBar.Visible)&&(!BGlobals.BasisHauptMenueAnzeige))
                {
                    PanelOnResize(this.BGlobals.FormPanel, EventArgs.Empty);
                }
                ComponentResourceManager resources=
                    new ComponentResourceManager(typeof(PERPETUUM_MOBILE));
                this.Icon=resources.GetObject("PPMobile1") as Icon;
                this.PPMProcs.Aufbauen();
            } // try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // OnLoad(EventArgs ea)

        /// <summary>
        /// PanelOnResize() bearbeitet das Resize-Ereignis des Formfensters im Projekt PERPETUUM MOBILE.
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
                    this.PPMProcs.Groessen();
                }
            }
            catch (Exception e)
            {
                Ausnahmeprotokollierung(e, true);
            }

        } // PanelOnResize(object obj, EventArgs ea)

        /// <summary>
        /// FormOnMove() bearbeitet das Move-Ereignis des Formfensters im Projekt PERPETUUM MOBILE.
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
                this.PPMProcs.Verschieben(this.PPMGlobals.BlGr, this.PPMGlobals.KugelRect,
                    ref this.PPMGlobals.CursorRect, ref this.PPMGlobals.ScrClRect);
            } // try try
            catch (Exception e) // catch
            {
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // FormOnMove(object obj, EventArgs ea)

        /// <summary>
        /// OnMouseWheel() bearbeitet das MouseWheel-Ereignis im Projekt PERPETUUM MOBILE:
        /// im Bildmodus die Rollbalken, sonst die Geschwindigkeit des Fahrstuhls.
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
            // je Raste um 5 wie bei der Mausbewegung, Grenzen wie in Mausbewegung()
            this.PPMGlobals.CursorPos_Diff=Math.Max(-200, Math.Min(600,
                this.PPMGlobals.CursorPos_Diff+mea.Delta/24));
        } // OnMouseWheel(MouseEventArgs mea)

        /// <summary>
        /// PanelOnMouseDown() bearbeitet das MouseDown-Ereignis im Projekt PERPETUUM MOBILE.
        /// </summary>
        /// <remarks>
        /// PanelOnMouseDown() ist eine virtuelle Methode, die PanelOnMouseDown() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="mea">Bereitstellung von Daten des Ereignisses PanelOnMouseDown.</param>
        protected override void PanelOnMouseDown(object obj, MouseEventArgs mea)
        {
            base.PanelOnMouseDown(obj, mea);
            if (mea.Button==MouseButtons.Left)
            {
                this.PPMProcs.LMausTaste(mea);
            }
            else if (mea.Button==MouseButtons.Right)
            {
                this.PPMProcs.RMausTaste(mea);
            }
        } // PanelOnMouseDown(object obj, MouseEventArgs mea)

        /// <summary>
        /// PanelOnMouseMove() bearbeitet das MouseMove-Ereignis im Projekt PERPETUUM MOBILE.
        /// </summary>
        /// <remarks>
        /// PanelOnMouseMove() ist eine virtuelle Methode, die PanelOnMouseMove() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="mea">Bereitstellung von Daten des Ereignisses PanelOnMouseMove.</param>
        protected override void PanelOnMouseMove(object obj, MouseEventArgs mea)
        {
            this.PPMProcs.Mausbewegung(mea);
        }

        /// <summary>
        /// OnKeyDown() bearbeitet das KeyDown-Ereignis im Projekt PERPETUUM MOBILE.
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
            this.PPMProcs.Tastatur(kea);
        } // OnKeyDown(KeyEventArgs kea)

        /// <summary>
        /// OnClosed() bearbeitet das Closed-Ereignis im Projekt PERPETUUM MOBILE.
        /// </summary>
        /// <remarks>
        /// OnClosed() ist eine virtuelle Methode, die OnClosed() in der Basisklasse überschreibt.
        /// </remarks>
        /// <param name="ea">Bereitstellung von Daten des Ereignisses Closed.</param>
        protected override void OnClosed(EventArgs ea)
        {
            base.OnClosed(ea);
            if (this.PPMGlobals.Mit_Blocker && (this.PPMobile != null))
            { // Cursor freigeben
                this.BGlobals.Pause=true;
                this.PPMProcs.RMausTaste(null);
            }

            if (this.PPMGlobals.HatchBrush != null)
            {
                this.PPMGlobals.HatchBrush.Dispose();
                this.PPMGlobals.HatchBrush=null;
            }
            if (this.PPMGlobals.SolidWhiteBrush != null)
            {
                this.PPMGlobals.SolidWhiteBrush.Dispose();
                this.PPMGlobals.SolidWhiteBrush=null;
            }
            if (this.PPMGlobals.SolidBlackBrush != null)
            {
                this.PPMGlobals.SolidBlackBrush.Dispose();
                this.PPMGlobals.SolidBlackBrush=null;
            }
            if (this.PPMGlobals.BlackPen != null)
            {
                this.PPMGlobals.BlackPen.Dispose();
                this.PPMGlobals.BlackPen=null;
            }
            if (this.PPMGlobals.WhitePen != null)
            {
                this.PPMGlobals.WhitePen.Dispose();
                this.PPMGlobals.WhitePen=null;
            }
            if (this.PPMGlobals.DSound != null)
            {
                int i;
                for (i=0; i<this.PPMGlobals.DSound.Klangdateien; i++)
                {
                    if (this.PPMGlobals.DSound.MMSoundPlayer[i] != null)
                    {
                        this.PPMGlobals.DSound.MMSoundPlayer[i].Stop();
                        this.PPMGlobals.DSound.MMSoundPlayer[i].Dispose();
                    }
                    if (this.PPMGlobals.DSound.Sounds[i] != null)
                    {
                        this.PPMGlobals.DSound.Sounds[i].Dispose();
                        this.PPMGlobals.DSound.Sounds[i]=null;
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
            this.PPMProcs.StatusBarText_Init();
        } // MenuCompleteHandler()

        /// <summary>
        /// ProgrammMenueOnClick() bearbeitet den Menuepunkt Projekt nach Mausklick im Projekt PERPETUUM MOBILE.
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
                int menueeintrag=0;
                int anzLeerzeilen=
                    BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1);
                MenuItem mi=(MenuItem)obj;
                menueeintrag=mi.Index;
                if (menueeintrag<anzLeerzeilen)
                {
                    base.ProgrammMenueOnClick(obj, ea);
                    PPMProcs.RMausTaste(null);
                }
                else
                {
                    switch (menueeintrag)
                    {
                        case 2: // Showablauf
                            this.PPMGlobals.Showablauf=!this.PPMGlobals.Showablauf;
                            break;
                        case 5: // Dialog...
                            DialogZeigen();
                            break;
                        case 7:  // Ende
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
        /// DialogZeigen() erzeugt oder aktiviert das Dialog-Fenster des Projekts PERPETUUM MOBILE.
        /// </summary>
        private void DialogZeigen()
        {
            ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
            if ((TEmdi!=null) && (TEmdi.TheaterGlobals.PPMobile_Dialog!=null))
            {
                TEmdi.TheaterGlobals.PPMobile_Dialog.Activate();
            }
            else if (PPMobile_Dialog==null)
            {
                PPMobile_Dialog=new PPMOBILE_DIALOG(this.PPMGlobals, this.BGlobals);
                PPMobile_Dialog.Owner=this;
                if (TEmdi!=null)
                {
                    TEmdi.TheaterGlobals.PPMobile_Dialog=PPMobile_Dialog;
                }
                PPMobile_Dialog.Show();
            }
            else
            {
                PPMobile_Dialog.Activate();
            }
        } // DialogZeigen()

        /// <summary>
        /// ProgrammMenueOnPopup() bearbeitet den PopUp-Vorgang des Menuepunkts Projekt
        /// im Projekt PERPETUUM MOBILE.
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
                ((MenuItem)obj).MenuItems[2].Enabled=false;
            }

        } // ProgrammMenueOnPopup(object obj, EventArgs ea)

        /// <summary>
        /// ProgrammMenueOnSelect() weist dem Hauptmenue des Projekts PERPETUUM MOBILE den Text der Statuszeile zu.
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
                    PPM_MENUE_TEXTE.EVVOZOMenueTexte[this.BGlobals.User_Language-1, mi.Index-anzLeerzeilen, 1];
            }
        } // ProgrammMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// KontextMenueOnClick() bearbeitet die Untermenues des Projekts PERPETUUM MOBILE nach Mausklicks.
        /// </summary>
        /// <remarks>
        /// KontextMenueOnClick() ist eine virtuelle Methode, die KontextMenueOnClick() in der Basisklasse,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        protected override void KontextMenueOnClick(object obj, EventArgs ea)
        {
            try // try try
            {
                MenuItem mi=(MenuItem)obj;
                int menueeintrag=0;
                int anzLeerzeilen=
                    BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1);
                menueeintrag=mi.Index;
                if (menueeintrag<anzLeerzeilen)
                {
                    base.KontextMenueOnClick(obj, ea);
                    this.PPMProcs.RMausTaste(null);
                }
                else
                {
                    switch (menueeintrag)
                    {
                        case 6: // Showablauf
                            this.PPMGlobals.Showablauf=!this.PPMGlobals.Showablauf;
                            break;
                        case 9: // Dialog...
                            DialogZeigen();
                            break;
                    } // switch (menueeintrag)
                } // else if (menueeintrag<anzLeerzeilen)
            } // try try
            catch (Exception e) // catch
            { // catch
                Ausnahmeprotokollierung(e, true);
            } // catch
        } // KontextMenueOnClick(object obj, EventArgs ea)

        /// <summary>
        /// KontextMenueOnPopup() bearbeitet den PopUp-Vorgang des Kontextmenues
        /// im Projekt PERPETUUM MOBILE.
        /// </summary>
        /// <remarks>
        /// KontextMenueOnPopup() ist eine virtuelle Methode, die KontextMenueOnPopup() in der Basisklasse,
        /// BASIS_MENUE überschreibt.
        /// </remarks>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        protected override void KontextMenueOnPopup(object obj, EventArgs ea)
        {
            if (BGlobals.TESTVERSION)
            {
                BGlobals.BasisKontextMenue.MenuItems[6].Enabled=false;
            }
        } // KontextMenueOnPopup(object obj, EventArgs ea)

        /// <summary>
        /// KontextMenueOnSelect() weist dem Kontextmenue des Projekts PERPETUUM MOBILE den Text der Statuszeile zu.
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
                    PPM_MENUE_TEXTE.KontextMenueTexte[this.BGlobals.User_Language-1,
                    mi.Index-anzLeerzeilen, 1];
            }
        } // KontextMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// RaumgrafikMenueOnClick() bearbeitet Untermenue Raumgrafik nach Mausklick im Projekt PERPETUUM MOBILE.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public void RaumgrafikMenueOnClick(object obj, EventArgs ea)
        {
            // Auswertung der MenueItem- bzw. ContextMenueItem-Indexzahl
            int menueeintrag=((MenuItem)obj).Index;
            ThreadSynchroStart(); // nicht mitten in einem Bild des Arbeitsthreads
            this.PPMGlobals.Raumgrafik=menueeintrag;
            ThreadSynchroEnde();
            this.PPMGlobals.Showraum_zeichnen=2; // neu zeichnen mit neuen Farben
            this.BGlobals.Pause_Aussetzen=true;   // auch in der Pause ein Bild ausgeben
            ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
            if (TEmdi!=null)
            {
                if (menueeintrag==(int)RAUM_ZWEITE_GRAFIKAM.MDZG_GANZBILD)
                {
                    this.PPMProcs.Groessen(); // Bildschirmkopie wie nach einer Größenänderung
                }
                if ((TEmdi.TheaterGlobals.PPMobile_Dialog!=null) &&
                    (TEmdi.TheaterGlobals.PPMobile_Dialog.Owner==this))
                {
                    TEmdi.TheaterGlobals.PPMobile_Dialog.Grafik_Init(true, false);
                }
            }
            else if (this.PPMobile_Dialog!=null)
            {
                this.PPMobile_Dialog.Grafik_Init(true, false);
            }
        } // RaumgrafikMenueOnClick(object obj, EventArgs ea)

        /// <summary>
        /// RaumgrafikMenueOnPopup() bearbeitet den PopUp-Vorgang für das Projekt PERPETUUM MOBILE.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public void RaumgrafikMenueOnPopup(object obj, EventArgs ea)
        {
            if (BGlobals.TESTVERSION)
            {
                ((MenuItem)obj).MenuItems[0].Enabled=false;
            }
        }

        /// <summary>
        /// RaumgrafikMenueOnSelect() weist dem Hauptmenue des Projekts PERPETUUM MOBILE
        /// den Text der Statuszeile zu.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        private void RaumgrafikMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem mi=(MenuItem)obj;
            this.BGlobals.StBar.Panels[0].Text =
                PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.BGlobals.User_Language-1, mi.Index, 1];
        } // RaumgrafikMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// PositionMenueOnClick() bearbeitet Untermenue "Ihre Position" nach Mausklick
        /// im Projekt PERPETUUM MOBILE.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        public void PositionMenueOnClick(object obj, EventArgs ea)
        {
            // Auswertung der MenueItem- bzw. ContextMenueItem-Indexzahl
            int menueeintrag=((MenuItem)obj).Index;
            this.PPMGlobals.Positionsmodus=menueeintrag+1;
            this.PPMGlobals.Showraum_zeichnen=1;
            if (this.PPMGlobals.DSound.DirectSoundOK)
            {
                this.PPMGlobals.DSound.Set3DListener(this.PPMGlobals.KugelRect,
                    this.PPMGlobals.Positionsmodus, this.PPMGlobals.Raumtiefe);
            }
            ALMEZO_THEATER TEmdi=MdiParent as ALMEZO_THEATER;
            if (TEmdi!=null)
            {
                if ((TEmdi.TheaterGlobals.PPMobile_Dialog!=null) &&
                    (TEmdi.TheaterGlobals.PPMobile_Dialog.Owner==this))
                {
                    TEmdi.TheaterGlobals.PPMobile_Dialog.Basis_Init(true, false);
                }
            }
            else if (this.PPMobile_Dialog!=null)
            {
                this.PPMobile_Dialog.Basis_Init(true, false);
            }
        } // PositionMenueOnClick(object obj, EventArgs ea)

        /// <summary>
        /// PositionMenueOnSelect() weist dem Hauptmenue des Projekts PERPETUUM MOBILE
        /// den Text der Statuszeile zu.
        /// </summary>
        /// <param name="obj">Verursachendes Objekt.</param>
        /// <param name="ea">EventArgs-Übergabestruktur</param>
        private void PositionMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem mi=(MenuItem)obj;
            this.BGlobals.StBar.Panels[0].Text =
                PPM_MENUE_TEXTE.RaumpositionMenueTexte[this.BGlobals.User_Language-1,
                mi.Index, 1];
        } // PositionMenueOnSelect(object obj, EventArgs ea)

        /// <summary>
        /// HilfeMenueOnClick() bearbeitet Untermenue Hilfe nach Mausklick im Projekt PERPETUUM MOBILE.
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
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Deutsch.chm", HelpNavigator.TableOfContents);
                            break;

                        case 2:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_English.chm", HelpNavigator.TableOfContents);
                            break;

                        case 3:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Spanish.chm", HelpNavigator.TableOfContents);
                            break;

                        case 4:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Portuguese.chm", HelpNavigator.TableOfContents);
                            break;

                        case 5:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Italian.chm", HelpNavigator.TableOfContents);
                            break;

                        case 6:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_French.chm", HelpNavigator.TableOfContents);
                            break;

                        case 7:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_other.chm", HelpNavigator.TableOfContents);
                            break;
                    } // switch (this.BGlobals.Help_Language)
                    break;
                } // 2: // Benutzerhandbuch
                case 3: // Release notes
                {
                    switch (this.BGlobals.Help_Language)
                    {
                        case 1:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Deutsch.chm", "html/ppmo8wol.htm");
                            break;

                        case 2:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_English.chm", "html/ppmo8wol.htm");
                            break;

                        case 3:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Spanish.chm", "html/ppmo8wol.htm");
                            break;

                        case 4:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Portuguese.chm", "html/ppmo8wol.htm");
                            break;

                        case 5:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Italian.chm", "html/ppmo8wol.htm");
                            break;

                        case 6:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_French.chm", "html/ppmo8wol.htm");
                            break;

                        case 7:
                            Help.ShowHelp(this, "Perpetuum_mobile_5_0_other.chm", "html/ppmo8wol.htm");
                            break;
                    } // switch (this.BGlobals.Help_Language)
                    break;
                } // 3: // Release notes
                case 5: // Über
                {
                    ABOUTBOX dlg=new ABOUTBOX();
                    dlg.Text=dlg.labelProductName.Text=this.Text;
                    ComponentResourceManager resources=
                        new ComponentResourceManager(typeof(PERPETUUM_MOBILE));

                    dlg.logoPictureBox.Image=resources.GetObject("PPMobile-Text-Logo") as Image;

                    LinkLabel webLinkLabel=new LinkLabel();
                    webLinkLabel.Parent=dlg.textBoxDescription;
                    webLinkLabel.Dock=DockStyle.Fill;
                    webLinkLabel.LinkClicked+=new LinkLabelLinkClickedEventHandler(WebLinkLabel_LinkClicked);
                    webLinkLabel.Text=PPM_TEXTE.ProjektTexte[BGlobals.User_Language-1, 1];
                    webLinkLabel.TextAlign=ContentAlignment.MiddleCenter;
                    string link="www.vendor.example";
                    webLinkLabel.Links.Add(webLinkLabel.Text.IndexOf(link), link.Length,
                        "http://www.vendor.example");
                    dlg.textBoxDescription.Text="";
                    switch (BGlobals.User_Language)
                    {
                        case 1:
                            link="Download-Shop";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/Download-Shop.htm");
                            link="Entwickler";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/Entwicklung.htm");
                            break;
                        case 2:
                            link="Download-Shop";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/English/Download-Shop-English.htm");
                            link="developers";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/English/Development.htm");
                            break;
                        case 3:
                            link="Descargar-tienda";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/Spanish/Download-Shop-Spanish.htm");
                            link="diseñadores";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/Spanish/Development.htm");
                            break;
                        case 4:
                            link="Baixar-loja";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/Portuguese/Download-Shop-Portuguese.htm");
                            link="fomentador";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/Portuguese/Development.htm");
                            break;
                        case 5:
                            link="Scarica-negozio";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/Italian/Download-Shop-Italian.htm");
                            link="sviluppatore";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/Italian/Development.htm");
                            break;
                        case 6:
                            link="Téléchargez le magasin";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/French/Download-Shop-French.htm");
                            link="développeurs";
                            webLinkLabel.Links.Add(
                                 webLinkLabel.Text.IndexOf(link), link.Length,
                                 "http://www.vendor.example/French/Development.htm");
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
        /// PERPETUUM MOBILE - wird verwendet im Menue "Über ..".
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
        /// Verarbeitung der Beschleunigungsdaten: die Ballbewegung folgt der Beschleunigung
        /// (1 g entspricht BBWKOMPONENTE_UD_MAX).
        /// </summary>
        public override void BSSensor_Handler(object sender, EventArgs ea)
        {
            try
            { // try try
                if (sender != null)
                {
                    base.BSSensor_Handler(sender, ea);
                }
                if (this.PPMGlobals.Bbw_BSSensor)
                {
                    float k = PPMOBILE_GLOBALS.BBWKOMPONENTE_UD_MAX;
                    this.PPMGlobals.Ballbewegung.X = Math.Max(-k, Math.Min(k, Beschleunigung.X * k));
                    this.PPMGlobals.Ballbewegung.Y = Math.Max(-k, Math.Min(k, -Beschleunigung.Y * k));
                    this.PPMGlobals.Ballbewegung.Z = Math.Max(-k, Math.Min(k, -Beschleunigung.Z * k));
                    this.PPMGlobals.neue_Ballbewegung = true;
                }
            }
            catch (Exception e)
            { // catch
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            } // catch
        }

        /// <summary>
        /// Verarbeitung der Lichtdaten: der Umgebungslichtwert folgt der Lichtstärke (Lux).
        /// </summary>
        public override void Lichtsensor_Handler(object sender, EventArgs ea)
        {
            try
            { // try try
                if (sender != null)
                {
                    base.Lichtsensor_Handler(sender, ea);
                }
                if (this.PPMGlobals.Lichtsensor_aktiv)
                {
                    this.PPMGlobals.Umgebungslichtwert = (int)Lichtstaerke;
                    this.PPMGlobals.neuer_Umgebungslichtwert = true;
                }
            }
            catch (Exception e)
            { // catch
                BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
            } // catch
        }
        #endregion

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

    } // Klasse PERPETUUM_MOBILE
} // Namensraum PPM
