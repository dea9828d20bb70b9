/*
 * Language-dependent texts, context help, the closing logic and the OK and Cancel buttons of the
 * settings dialog, plus the Program page and its 100 ms display timer. LoadHandler fixes the user
 * and help language, creates the tooltip and help provider on its first call, writes all captions
 * and then runs every page Init with both flags. The page Init methods copy the current settings
 * into the _Alt fields only while PPMDialog_Init is false, and LoadHandler sets that flag
 * afterwards, so one snapshot lives from opening to OK or Cancel. Cancel copies the _Alt values
 * back, and OK keeps the current values; both clear the flag for every PERPETUUM_MOBILE project
 * window.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using zenraTra;

namespace PPM
{
  public partial class PPMOBILE_DIALOG : Form
  {
    // Projektfenster: im Theater alle MDI-Fenster, im Einzelprogramm nur der Owner
    private Form[] Projektfenster
    {
      // With an MDI parent this returns every MDI child, which can include other window types, so
      // callers test for PERPETUUM_MOBILE; without one it returns a one-element array holding only
      // Owner.
      get { return (Owner.MdiParent != null) ? Owner.MdiParent.MdiChildren : new Form[] { Owner }; }
    }

    // Delegate zum Aufruf von LoadHandler
    public void LoadHandler(object obj, EventArgs ea)
    {
      // Any exception is logged by the project and the dialog stays open.
      try
      {
        // From another thread the call is posted to the UI thread with BeginInvoke and this call
        // ends; only the else branch touches controls.
        if (this.InvokeRequired)
        {
          LoadHandlerDelegate LoadH = new LoadHandlerDelegate(LoadHandler);
          this.BeginInvoke(LoadH, new object[] { obj, ea });
        } 
        else 
        {
          // Tabseitenvorbereitung PruefStart
          // Sprachmodus holen -1 'de' = 0 i.d.Tabelle, 'en' = 1, 'tu' = 2. 'fr' ... , 'kl' = 6, ...
          userlang = BGlobals.User_Language - 1;
          // Languages are 1-based in BGlobals and 0-based in the text tables; a help language
          // above the six table rows falls back to the user language, e.g. Help_Language 7 gives
          // 6, which becomes userlang.
          helplang = BGlobals.Help_Language - 1;
          if (helplang > 5)
          {
            helplang = userlang;
          }
          // Init stat oder Text nach Sprachmodusänderung
          if (DialogToolTip == null)
          {
            // A null DialogToolTip marks the first call; later calls, such as after a language
            // change, skip this block and only refresh texts. Here the tab saved by the OK button
            // is selected again.
            tabControl1.SelectedIndex = PPMGlobals.PPMDialogSeite;
            // Bilder
            this.Icon = Owner.Icon;
            // ToolTips
            DialogToolTip = new ToolTip();
            // Delays are in milliseconds: a tip appears after half a second and stays five
            // seconds.
            DialogToolTip.AutoPopDelay = 5000;
            DialogToolTip.InitialDelay = 500;
            DialogToolTip.ReshowDelay = 500;
            // ShowAlways lets tips appear even while the dialog is not the active window.
            DialogToolTip.ShowAlways = true;
            // Hilfe
            DialogHilfe = new HelpProvider();
          }
          // Texte
          // Dialogfenster R1
          this.Text = PPMDlgTexte.Dialogtexte[userlang, 0] + ": " + BGlobals.BPrj.Text;
          // Dialogseiten
          Programm_TabPage.Text = PPMDlgTexte.Dialogtexte[userlang, 1];
          // Columns 1 to 6 of Dialogtexte name the six tab pages in order; column 0 prefixes the
          // window title and column 7 is the fallback message of the help handler.
          Basis_TabPage.Text = PPMDlgTexte.Dialogtexte[userlang, 2];
          Basis2_TabPage.Text = PPMDlgTexte.Dialogtexte[userlang, 3];
          Grafik_TabPage.Text = PPMDlgTexte.Dialogtexte[userlang, 4];
          Grafik2_TabPage.Text = PPMDlgTexte.Dialogtexte[userlang, 5];
          Klang_TabPage.Text = PPMDlgTexte.Dialogtexte[userlang, 6];
          // Button-Texte
          OK.Text = PPMDlgTexte.Buttontexte[userlang, 0, 0];
          // In Buttontexte the last index picks 0 for the caption and 1 for the tooltip.
          DialogToolTip.SetToolTip(OK, PPMDlgTexte.Buttontexte[userlang, 0, 1]);
          Abbrechen.Text = PPMDlgTexte.Buttontexte[userlang, 1, 0];
          DialogToolTip.SetToolTip(Abbrechen, PPMDlgTexte.Buttontexte[userlang, 1, 1]);
          Hilfe.Text = PPMDlgTexte.Buttontexte[userlang, 2, 0];
          DialogToolTip.SetToolTip(Hilfe, PPMDlgTexte.Buttontexte[userlang, 2, 1]);
          // Tabseiten Texte auffrischen
          Programm_Init(true, true);
          // Both flags set controls and texts; on the first call PPMDialog_Init is still false, so
          // the page Init methods also take the _Alt snapshot, and setting the flag below keeps
          // later refreshes from overwriting it.
          Basis_Init(true, true);
          Basis2_Init(true, true);
          Grafik_Init(true, true);
          Grafik2_Init(true, true);
          Klang_Init(true, true);
          // Änderungen des Projektes zur Kenntnis nehmen
          PPMGlobals.PPMDialog_Init = true;
        }
      }
      catch (Exception Ausn)
      {
        // A failure here leaves PPMDialog_Init unchanged, so the next call may snapshot again.
        BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
      }
    }

    // Hilfedaten zu den einzelnen Dialogelementen 
    // zeigt den Hilfetext, der mit F1 oder shift und linker Maustaste angeklickt ist
    private void PPM_DIALOG_HelpRequested(object sender, HelpEventArgs hea)
    {
      // Child ends up as the control whose help string is shown; it stays null when nothing is
      // found.
      Control Child = null;           // Kind-Element des Dialoges, auf das geklickt wurde
      Control SubChild;                // Kind-Element des Child
      String Hilftext;                // Hilftext bum Hilfeelement
      // Same language fallback as in LoadHandler, computed locally because the handler can run
      // before that.
      Int32 usl = BGlobals.User_Language - 1;   // Sprachmodus 1 = 'de'
      Int32 hel = BGlobals.Help_Language - 1;
      if (hel > 5)
      {
        hel = usl;
      }
      // Oberelement des angeklickten Kind-Elementes
      TabPage Panel = tabControl1.SelectedTab;
      // Maus/Cursorposition 
      Point mousePos = Panel.PointToClient(System.Windows.Forms.Control.MousePosition);   // Bezug Panel
      // Without a pressed button the request came from F1, so the focused control is used; a click
      // inside the selected tab page is resolved two levels deep, and a click elsewhere on the
      // form one level deep.
      if (System.Windows.Forms.Control.MouseButtons == MouseButtons.None)
      {
        // ohne Maustaste aufgerufen: Hilfe zum aktiven Element
        Child = this.ActiveControl;
      }
      else if (Panel.ClientRectangle.Contains(mousePos))
      {
        // mit Maustaste auf der Dialogseite aufgerufen,
        // dann Hilfe zum mit de Cursor markierten Element 
        // besorgen
        try
        {
          // Element des Dialoges finden 2. Ebene
          Child = Panel.GetChildAtPoint(mousePos);
          // Position innerhalb Element Child 1. Ebene
          mousePos = Child.PointToClient(System.Windows.Forms.Control.MousePosition);
          // Element des Child holen 3. Ebene
          SubChild = Child.GetChildAtPoint(mousePos);
          // Hilfetext der Subchild besorgen
          Hilftext = DialogHilfe.GetHelpString(SubChild);
          // Element 2 wird Hilfetext zur Laufzeit zugewiesen
          if (Hilftext.Length != 0)
          {
            // The inner control replaces the outer one only when it has its own help text, e.g.
            // AufrufeLabel inside its group box, which gets one in Programm_Init. Any exception in
            // this lookup, such as a click on empty page area where Child is null, leaves Child at
            // what was found so far.
            Child = SubChild;
          }
        }
        catch
        {
          // u.a. Fehlermeldung, wenn SubChild direkt gefunden wird
        }
      }
      else
      {
        // Das Fensterkontrollsystem selbst
        mousePos = this.PointToClient(hea.MousePos);
        // Outside the tab page the click position from the event is taken relative to the form,
        // which finds direct children such as the OK, Cancel and Help buttons.
        Child = this.GetChildAtPoint(mousePos);
      }
      try
      {
        // With a null Child this call ends in the catch below, and no message box appears.
        Hilftext = DialogHilfe.GetHelpString(Child);
        // GetHelpString ist eine Methode von HelpProvider
        if (!String.IsNullOrEmpty(Hilftext))
        {
          // <<---- Child Hilftext wird angezeigt
          MessageBox.Show(Hilftext, PPM_TEXTE.ProjektTexte[hel, 0], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        else
        {
          // Without a help string the fallback text from column 7 is shown, in the help language,
          // under the project title.
          MessageBox.Show(PPMDlgTexte.Dialogtexte[hel, 7], PPM_TEXTE.ProjektTexte[hel, 0], MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
      }
      catch
      {
        if (Child != null)
        {
          // After a failure the fallback text becomes the help string of the selected tab page, so
          // a later request on that page finds it.
          DialogHilfe.SetHelpString(Panel, PPMDlgTexte.Dialogtexte[hel, 7]);
        }
      }
      // Marking the event handled stops it from going on to the parent and to the default help
      // handling.
      hea.Handled = true;
    }

    // Reaktion bei close über X oder Alt-F4 abfangen
    protected void PPM_DIALOG_FormClosing(object obj, FormClosingEventArgs ea)
    {
      try
      {
        // Counts the PERPETUUM_MOBILE windows found among the project windows.
        Int32 Itemlaenge = 0;                            // Anz Child-MDI im Fenster
        PERPETUUM_MOBILE PPME = null;           // anderes Projektfenster, letzes in der Child-Serie
        PERPETUUM_MOBILE PPMForm = Owner as PERPETUUM_MOBILE;     // Parent dieses Fenster
        PERPETUUM_MOBILE PPMPrj = null;                             // Pointer der CHilds
        // Parent wird geschlossen
        if (ea.CloseReason == CloseReason.FormOwnerClosing)
        {
          // Projektfenster holen
          foreach (BASISPROJEKT PProj in Projektfenster)
          {
            // Each project window is pointed at this dialog, and PPME keeps the last one that is
            // not the current owner.
            PPMPrj = PProj as PERPETUUM_MOBILE;
            if (PPMPrj != null)
            {
              Itemlaenge++;
              PPMPrj.PPMobile_Dialog = this;
              if (PPMPrj != PPMForm)
              {
                PPME = PPMPrj;
              }
            }
          }
          // With two or more project windows the dialog survives: its close is cancelled, another
          // window becomes its owner and the old owner is closed. E.g. owner A and window B give
          // Itemlaenge 2 and PPME B, so B owns the dialog afterwards.
          if (Itemlaenge > 1)
          {
            // Schließverkehr des Dialoges stören
            ea.Cancel = true;
            // Parent wird PPMProjektfenster anderer Sessions, 
            // das soll aktiviert werden
            Owner = PPME;
            // The new owner is brought to the front so the dialog stays visible with it.
            Owner.Activate();
            // bisheriges Projektfenster schließen
            PPMForm.Close();
          }
          else
          {
            // letztendlich findet es hier statt
            TheaterPrj.ALMEZO_THEATER Th_Prj = Owner.MdiParent as TheaterPrj.ALMEZO_THEATER;
            // The last project window is closing, so the theater no longer keeps a reference to
            // this dialog.
            if (Th_Prj != null)
            {
              Th_Prj.TheaterGlobals.PPMobile_Dialog = null;
            }
          }
        }
        else
        {
          // nur mdi-Child geschlossen siehe SubClass
          TheaterPrj.ALMEZO_THEATER Th_Prj = Owner.MdiParent as TheaterPrj.ALMEZO_THEATER;
          // Any other close reason, such as the X button, Alt+F4 or Close from OK and Cancel,
          // clears the dialog reference in the theater and in every project window.
          if (Th_Prj != null)
          {
            Th_Prj.TheaterGlobals.PPMobile_Dialog = null;
          }
          foreach (BASISPROJEKT PProj in Projektfenster)
          {
            PPMPrj = PProj as PERPETUUM_MOBILE;
            if (PPMPrj != null)
            {
              PPMPrj.PPMobile_Dialog = null;
            }
          }
        }
      }
      catch (Exception Ausn)
      {
        // Errors are logged; the close itself is not cancelled here.
        BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
      }
    }

    // Dialog schließt
    protected void PPM_DIALOG_FormClosed(object obj, FormClosedEventArgs ea)
    {
      try
      {
        // Sekundenzeitintervall
        if (PPMDlgSekTimer != null)
        {
          // Stopping, unhooking and nulling the timer means a later Programm_Init creates a fresh
          // one instead of reusing a disposed timer.
          PPMDlgSekTimer.Stop();
          PPMDlgSekTimer.Tick -= new EventHandler(AufrufeSekTimer);
          PPMDlgSekTimer.Dispose();
          PPMDlgSekTimer = null;
        }
        // Freigaben
        DialogToolTip.Dispose();
        // The tooltip and help provider created in LoadHandler are released together with the
        // dialog.
        DialogHilfe.Dispose();
        base.Dispose();
      }
      catch (Exception Ausn)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
      }
    }

    // nur im Dialog
    // OK
    private void OKButton_Click(System.Object sender, EventArgs e)
    {
      try 
      {
        // Projekt die Anweisung geben
        foreach (BASISPROJEKT PProj in Projektfenster)
        {
          // For every project window the selected tab is stored for the next opening, and the flag
          // is cleared so that opening takes a new snapshot; the current settings stay in force.
          if (PProj is PERPETUUM_MOBILE)
          {
            PERPETUUM_MOBILE PPMPrj = (PERPETUUM_MOBILE)PProj;
            PPMPrj.PPMGlobals.PPMDialogSeite = tabControl1.SelectedIndex;
            PPMPrj.PPMGlobals.PPMDialog_Init = false;
          }
        }
        this.Close();
      }
      catch (Exception Ausn)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
      }
    }

    // Abbruch
    private void AbbrechenButton_Click(object sender, EventArgs e)
    {
      // The settings are restored while the project's thread synchronisation is held; its release
      // sits after the catch, so it is reached even when restoring fails.
      BGlobals.BPrj.ThreadSynchroStart();
      try
      {
        PERPETUUM_MOBILE PPMPrj = null;
        // Alle offenen Projekte die Anweisung auf Abbruch geben
        foreach (BASISPROJEKT PProj in Projektfenster)
        {
            if (PProj is PERPETUUM_MOBILE)
            {
                PPMPrj = (PERPETUUM_MOBILE)PProj;
                // Only windows that took a snapshot are restored, each value from its _Alt copy.
                if (PPMPrj.PPMGlobals.PPMDialog_Init)
                {
                    // Umschalten auf alte Werte
                    PPMPrj.PPMGlobals.Grafikausgabemodus = PPMPrj.PPMGlobals.Grafikausgabemodus_Alt;
                    PPMPrj.PPMGlobals.int_Arithmetik = PPMPrj.PPMGlobals.int_Arithmetik_Alt;
                    PPMPrj.PPMGlobals.SynchronSignal = PPMPrj.PPMGlobals.SynchronSignal_Alt;
                    PPMPrj.PPMGlobals.Mit_Blocker = PPMPrj.PPMGlobals.Mit_Blocker_Alt;
                    PPMPrj.PPMGlobals.Kugel_v = PPMPrj.PPMGlobals.Kugel_v_Alt;
                    PPMPrj.PPMGlobals.Kv_impulsiv = PPMPrj.PPMGlobals.Kv_impulsiv_Alt;
                    PPMPrj.PPMGlobals.Mit_Schwerkraft = PPMPrj.PPMGlobals.Mit_Schwerkraft_Alt;
                    PPMPrj.PPMGlobals.Kv_dynamisch = PPMPrj.PPMGlobals.Kv_dynamisch_Alt;
                    PPMPrj.PPMGlobals.Showablauf = PPMPrj.PPMGlobals.Showablauf_Alt;
                    PPMPrj.PPMGlobals.Positionsmodus = PPMPrj.PPMGlobals.Positionsmodus_Alt;
                    PPMPrj.PPMGlobals.PPMSchwerkraftfaktor = PPMPrj.PPMGlobals.PPMSchwerkraftfaktor_Alt;
                    PPMPrj.PPMGlobals.Ballanordnung = PPMPrj.PPMGlobals.Ballanordnung_Alt;
                    PPMPrj.PPMGlobals.Bbw_zufaellig = PPMPrj.PPMGlobals.Bbw_zufaellig_Alt;
                    PPMPrj.PPMGlobals.Bbw_BSSensor = PPMPrj.PPMGlobals.Bbw_BSSensor_Alt;
                    PPMPrj.PPMGlobals.Ballbewegung = PPMPrj.PPMGlobals.Ballbewegung_Alt;
                    // The room graphic is restored by clicking its entry in the window's own menu
                    // (menu 0, submenu 3, item Raumgrafik_Alt), the same path RGRadioButton_Click
                    // uses, so the menu's own handling runs too.
                    PPMPrj.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].MenuItems[PPMPrj.PPMGlobals.Raumgrafik_Alt].PerformClick();
                    PPMPrj.PPMGlobals.Objekt_Art = PPMPrj.PPMGlobals.Objekt_Art_Alt;
                    PPMPrj.PPMGlobals.Umgebungslichtwert = PPMPrj.PPMGlobals.Umgebungslichtwert_Alt;
                    PPMPrj.PPMGlobals.Lichtsensor_aktiv = PPMPrj.PPMGlobals.Lichtsensor_aktiv_Alt;
                    PPMPrj.PPMGlobals.Kugelmax = PPMPrj.PPMGlobals.Kugelmax_Alt; ;
                    PPMPrj.PPMGlobals.KgGrFaktor = PPMPrj.PPMGlobals.KgGrFaktor_Alt;
                    PPMPrj.PPMGlobals.KgGrvariabel = PPMPrj.PPMGlobals.KgGrvariabel_Alt;
                    PPMPrj.PPMGlobals.Raumfaktor = PPMPrj.PPMGlobals.Raumfaktor_Alt;
                    PPMPrj.PPMGlobals.Rotation = PPMPrj.PPMGlobals.Rotation_Alt;
                    PPMPrj.PPMGlobals.Rotat_Zufall = PPMPrj.PPMGlobals.Rotat_Zufall_Alt;
                    PPMPrj.PPMGlobals.Drehachse = PPMPrj.PPMGlobals.Drehachse_Alt;
                    PPMPrj.PPMGlobals.Klangthema = PPMPrj.PPMGlobals.Klangthema_Alt;
                    PPMPrj.PPMGlobals.Klang3D = PPMPrj.PPMGlobals.Klang3D_Alt;
                    // Clearing the flag lets the next opening snapshot again; PPMProcs.Groessen
                    // then runs, as after a room depth change.
                    PPMPrj.PPMGlobals.PPMDialog_Init = false;
                    PPMPrj.PPMGlobals.Perpetuum_Mobile.PPMProcs.Groessen();
                }
            }
        }
        this.Close();
      }
      catch (Exception Ausn)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
      }
      BGlobals.BPrj.ThreadSynchroEnde();
    }

    // Hilfe 
    private void HilfeButton_Click(Object sender, EventArgs e)
    {
      // The selected tab chooses the topic page and Help_Language 1 to 7 chooses the help file;
      // any other language value shows nothing.
      TabPage Tabp = tabControl1.SelectedTab;
      if (Tabp == Programm_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case 1:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Deutsch.chm", "html/ppmprogramm.htm");
            break;
          case 2:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_English.chm", "html/ppmprogramm.htm");
            break;
          case 3:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Spanish.chm", "html/ppmprogramm.htm");
            break;
          case 4:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Portuguese.chm", "html/ppmprogramm.htm");
            break;
          case 5:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Italian.chm", "html/ppmprogramm.htm");
            break;
          case 6:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_French.chm", "html/ppmprogramm.htm");
            break;
          case 7:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_other.chm", "html/ppmprogramm.htm");
            break;
        }
      }
      else if (Tabp == Basis_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case 1:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Deutsch.chm", "html/ppmo44mu.htm");
            break;
          case 2:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_English.chm", "html/ppmo44mu.htm");
            break;
          case 3:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Spanish.chm", "html/ppmo44mu.htm");
            break;
          case 4:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Portuguese.chm", "html/ppmo44mu.htm");
            break;
          case 5:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Italian.chm", "html/ppmo44mu.htm");
            break;
          case 6:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_French.chm", "html/ppmo44mu.htm");
            break;
          case 7:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_other.chm", "html/ppmo44mu.htm");
            break;
        }
      }
      else if (Tabp == Basis2_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case 1:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Deutsch.chm", "html/ppmbasis2.htm");
            break;
          case 2:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_English.chm", "html/ppmbasis2.htm");
            break;
          case 3:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Spanish.chm", "html/ppmbasis2.htm");
            break;
          case 4:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Portuguese.chm", "html/ppmbasis2.htm");
            break;
          case 5:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Italian.chm", "html/ppmbasis2.htm");
            break;
          case 6:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_French.chm", "html/ppmbasis2.htm");
            break;
          case 7:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_other.chm", "html/ppmbasis2.htm");
            break;
        }
      }
      else if (Tabp == Grafik_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case 1:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Deutsch.chm", "html/ppmo7kks.htm");
            break;
          case 2:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_English.chm", "html/ppmo7kks.htm");
            break;
          case 3:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Spanish.chm", "html/ppmo7kks.htm");
            break;
          case 4:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Portuguese.chm", "html/ppmo7kks.htm");
            break;
          case 5:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Italian.chm", "html/ppmo7kks.htm");
            break;
          case 6:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_French.chm", "html/ppmo7kks.htm");
            break;
          case 7:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_other.chm", "html/ppmo7kks.htm");
            break;
        }
      }
      else if (Tabp == Grafik2_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case 1:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Deutsch.chm", "html/ppmo4r6z.htm");
            break;
          case 2:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_English.chm", "html/ppmo4r6z.htm");
            break;
          case 3:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Spanish.chm", "html/ppmo4r6z.htm");
            break;
          case 4:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Portuguese.chm", "html/ppmo4r6z.htm");
            break;
          case 5:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Italian.chm", "html/ppmo4r6z.htm");
            break;
          case 6:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_French.chm", "html/ppmo4r6z.htm");
            break;
          case 7:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_other.chm", "html/ppmo4r6z.htm");
            break;
        }
      }
      else if (Tabp == Klang_TabPage)
      {
        switch (BGlobals.Help_Language)
        {
          case 1:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Deutsch.chm", "html/ppmo8ppd.htm");
            break;
          case 2:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_English.chm", "html/ppmo8ppd.htm");
            break;
          case 3:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Spanish.chm", "html/ppmo8ppd.htm");
            break;
          case 4:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Portuguese.chm", "html/ppmo8ppd.htm");
            break;
          case 5:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_Italian.chm", "html/ppmo8ppd.htm");
            break;
          case 6:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_French.chm", "html/ppmo8ppd.htm");
            break;
          case 7:
            Help.ShowHelp(this, "Perpetuum_mobile_5_0_other.chm", "html/ppmo8ppd.htm");
            break;
        }
      }
    }

    // Dialogseite initialisieren
    public void Programm_Init(bool Kontrollen_Init, bool Text_Init)
    {
      try
      {
        // Delegate zum Thread-Safe Aufruf einer WindowsForm-Methode von einem separaten Thread aus
        if (this.InvokeRequired)
        {
          // From another thread the call is posted to the UI thread with the same arguments and
          // this call ends.
          DialogDelegate Aufrufen = new DialogDelegate(Programm_Init);
          this.BeginInvoke(Aufrufen, new object[] { Kontrollen_Init, Text_Init});
        }
        else
        {
          // While ProgrammInit is true, GrafikausgabemodusRadioButton_Click returns at once, so
          // setting radio buttons here does not write back to the settings; it is reset at the end
          // and in the catch.
          ProgrammInit = true;
          // Sekundenzeitintervall
          if (PPMDlgSekTimer == null)
          {
            // Created once per dialog and stopped in FormClosed; as a Windows Forms timer its Tick
            // runs on the UI thread every 100 ms.
            PPMDlgSekTimer = new System.Windows.Forms.Timer();
            PPMDlgSekTimer.Interval = 100;
            PPMDlgSekTimer.Tick += new System.EventHandler(AufrufeSekTimer);
            PPMDlgSekTimer.Start();
          }
          // Sicherungszustand
          if (BGlobals.TESTVERSION)
          {
            // Laden
            PPM_Laden_Button.Enabled = false;
            // Speichern
            PPM_Speichern_Button.Enabled = false;
            // Reaktant stationär
            Reaktionsspiel_CheckBox.Enabled = false;
            // The test version disables loading, saving and the blocker, forcing Mit_Blocker off
            // before the checkbox is synchronised below, so the box shows unchecked.
            PPMGlobals.Mit_Blocker = false;
          }
          // Kontrollen
          if (Kontrollen_Init)
          {
            // Modes 0, 1 and 2 map to the three radio buttons; an unknown mode shows as Bitmap
            // without changing Grafikausgabemodus.
            switch (PPMGlobals.Grafikausgabemodus)
            {
              case 0:
                AM_Bitmap_RadioButton.Checked = true;
                break;
              case 1:
                AM_Bildschirm_RadioButton.Checked = true;
                break;
              case 2:
                AM_DruckerBM_RadioButton.Checked = true;
                break;
              default:
                AM_Bitmap_RadioButton.Checked = true;
                break;
            }
            int_Arithmetik_CheckBox.Checked = PPMGlobals.int_Arithmetik;
            Reaktionsspiel_CheckBox.Checked = PPMGlobals.Mit_Blocker;
            synchron_CheckBox.Checked = PPMGlobals.SynchronSignal;
          }
          // Texte
          if (Text_Init)
          {
            // Seite 1
            // Anhaltetaste
            PauseButton.Text = PPMDlgTexte.Programm_Texte[userlang, 0, 0];
            // Programm_Texte is indexed by language and item, then 0 for the caption, 1 for the
            // tooltip and 2 for the help string, which uses the help language.
            DialogToolTip.SetToolTip(PauseButton, PPMDlgTexte.Programm_Texte[userlang, 0, 1]);
            // Anzahl Bilder
            AufrufeGroupBox.Text = PPMDlgTexte.Programm_Texte[userlang, 1, 0];
            DialogToolTip.SetToolTip(AufrufeLabel, PPMDlgTexte.Programm_Texte[userlang, 1, 1]);
            // Help strings set here are what the help handler finds for these controls.
            DialogHilfe.SetHelpString(AufrufeLabel, PPMDlgTexte.Programm_Texte[helplang, 1, 2]);
            // Info
            InfoButton.Text = PPMDlgTexte.Programm_Texte[userlang, 2, 0];
            DialogToolTip.SetToolTip(InfoButton, PPMDlgTexte.Programm_Texte[userlang, 2, 1]);
            // Reaktant ist Stationär
            Reaktionsspiel_CheckBox.Text = PPMDlgTexte.Programm_Texte[userlang, 9, 0];
            DialogToolTip.SetToolTip(Reaktionsspiel_CheckBox, PPMDlgTexte.Programm_Texte[userlang, 9, 1]);
            // diese Texte werden in Anhängigkeit von der Menüeinstellung nicht geändert.
            PPM_Laden_Button.Text = PPMDlgTexte.Programm_Texte[userlang, 10, 0];
            DialogToolTip.SetToolTip(PPM_Laden_Button, PPMDlgTexte.Programm_Texte[userlang, 10, 1]);
            PPM_Speichern_Button.Text = PPMDlgTexte.Programm_Texte[userlang, 11, 0];
            DialogToolTip.SetToolTip(PPM_Speichern_Button, PPMDlgTexte.Programm_Texte[userlang, 11, 1]);
            // Grafik-GroupBox
            AusgabemodusGroupBox.Text = PPMDlgTexte.Programm_Texte[userlang, 3, 0];
            DialogToolTip.SetToolTip(AusgabemodusGroupBox, PPMDlgTexte.Programm_Texte[userlang, 3, 1]);
            // Bmp-File Erstellung
            AM_Bitmap_RadioButton.Text = PPMDlgTexte.Programm_Texte[userlang, 4, 0];
            DialogToolTip.SetToolTip(AM_Bitmap_RadioButton, PPMDlgTexte.Programm_Texte[userlang, 4, 1]);
            // Bildschirm
            AM_Bildschirm_RadioButton.Text = PPMDlgTexte.Programm_Texte[userlang, 5, 0];
            DialogToolTip.SetToolTip(AM_Bildschirm_RadioButton, PPMDlgTexte.Programm_Texte[userlang, 5, 1]);
            // Drucker-Bmp-Ausgabe
            AM_DruckerBM_RadioButton.Text = PPMDlgTexte.Programm_Texte[userlang, 6, 0];
            DialogToolTip.SetToolTip(AM_DruckerBM_RadioButton, PPMDlgTexte.Programm_Texte[userlang, 6, 1]);
            DialogHilfe.SetHelpString(AM_DruckerBM_RadioButton, PPMDlgTexte.Programm_Texte[helplang, 6, 2]);
            // ganzahlige Arithmetik
            int_Arithmetik_CheckBox.Text = PPMDlgTexte.Programm_Texte[userlang, 7, 0];
            DialogToolTip.SetToolTip(int_Arithmetik_CheckBox, PPMDlgTexte.Programm_Texte[userlang, 7, 1]);
            // Synchroumodus
            synchron_CheckBox.Text = PPMDlgTexte.Programm_Texte[userlang, 8, 0];
            DialogToolTip.SetToolTip(synchron_CheckBox, PPMDlgTexte.Programm_Texte[userlang, 8, 1]);
          }
          // nur beim ersten Aufruf des Dialoges
          if (!PPMGlobals.PPMDialog_Init)
          {
            // Taken only while PPMDialog_Init is false, i.e. on the first load after opening;
            // Cancel copies these values back.
            PPMGlobals.Grafikausgabemodus_Alt = PPMGlobals.Grafikausgabemodus;
            PPMGlobals.int_Arithmetik_Alt = PPMGlobals.int_Arithmetik;
            PPMGlobals.SynchronSignal_Alt = PPMGlobals.SynchronSignal;
            PPMGlobals.Mit_Blocker_Alt = PPMGlobals.Mit_Blocker;
          }
          ProgrammInit = false;
        }
      }
      catch (Exception Ausn)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
        // Reset here as well, or the radio button handler would stay muted after an error.
        ProgrammInit = false;
      }
    }

    // Alle 100 ms sollen die Anzeigen aufgefrischt werden
    private void AufrufeSekTimer(object obj, EventArgs e)
    {
      try
      {
        // Anzahl der Aufrufe
        if (AufrufFilterAnzAlt != BGlobals.AufrufFilterAnz)
        {
            // The label is rewritten only when the count changed, so the 100 ms tick does not
            // repaint it needlessly; AufrufFilterAnzAlt holds the last shown value.
            AufrufeLabel.Text = BGlobals.AufrufFilterAnz.ToString();
            AufrufFilterAnzAlt = BGlobals.AufrufFilterAnz;
        }
        if (PPMGlobals.Mit_Blocker && PPMGlobals.Perpetuum_Mobile.PPMobile != null)
        {
          // Spitzenstapel
          Spst_Hoch_Ausgabe_Label.Text = PPMGlobals.Perpetuum_Mobile.PPMobile.Kugel_Hoch.ToString();
          Spst_Aktuell_Ausgabe_Label.Text = PPMGlobals.Perpetuum_Mobile.PPMobile.PPMKgVw.Kugel_Anz.ToString();
        }
        if (PPMGlobals.Bbw_BSSensor && BGlobals.BPrj.BSSensor != null)
        {
          // Koordinaten anzeigen
          BWR_X_TextBox.Text = PPMGlobals.Ballbewegung.X.ToString();
          BWR_Y_TextBox.Text = PPMGlobals.Ballbewegung.Y.ToString();
          BWR_Z_TextBox.Text = PPMGlobals.Ballbewegung.Z.ToString();
        }
      }
      catch (Exception Ausn)
      {
        // A logged error does not stop the timer, so the next tick tries again.
        BGlobals.BPrj.Ausnahmeprotokollierung(Ausn, true);
      }
    }

    // Programmseite
    // Dialogtasten
    private void ProgrammDialogseite_Taste_Click(object sender, EventArgs e)
    {
      // kann benutzt waerden wegen Programminit möglich
      bool info = true;
      // One handler serves all four buttons and tells them apart by reference; Pause and Info run
      // through the main menu so their menu state stays in step.
      Button taste = (Button)sender;
      // Taste Pause
      if (taste == PauseButton)
      {
        // Pausebutton tick in Menü
        BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
      }
      // Taste Datei laden ppm
      else if (taste == PPM_Laden_Button)
      {
        // PPM_Datei loads with true and saves with false; info starts true and is passed by
        // reference.
        PPMGlobals.Perpetuum_Mobile.PPMProcs.PPM_Datei(true, ref info);
      }
      // Taste Datei speichern ppm
      else if (taste == PPM_Speichern_Button)
      {
        PPMGlobals.Perpetuum_Mobile.PPMProcs.PPM_Datei(false, ref info);
      }
      // Taste Info
      else if (taste == InfoButton)
      {
        BGlobals.BasisHauptMenue.MenuItems[2].MenuItems[5].PerformClick();
      }
    }

    // Grafikausgabemodus
    private void GrafikausgabemodusRadioButton_Click(object sender, EventArgs e)
    {
      // Ignored while Programm_Init sets the radio buttons.
      if (ProgrammInit) return;
      BGlobals.BPrj.ThreadSynchroStart();
      // Modes are 0 bitmap file only, 1 screen only, 2 both; if no button is checked the mode is
      // left as it was.
      if (AM_Bitmap_RadioButton.Checked)
      {
        // nur Bitmap-File erstellen
        PPMGlobals.Grafikausgabemodus = 0;
      }
      else if (AM_Bildschirm_RadioButton.Checked)
      {
        // nur Grafik erstellen
        PPMGlobals.Grafikausgabemodus = 1;
      }
      else if (AM_DruckerBM_RadioButton.Checked)
      {
        // Grafik und Bitmapausgabe
        PPMGlobals.Grafikausgabemodus = 2;
      }
      // Grafik einschalten
      PPMGlobals.PPM_AKNeu = true;
      // The graphics restart flag is set under the lock, while the redraw request follows after
      // its release.
      BGlobals.BPrj.ThreadSynchroEnde();
      // Raum neu zeichnen
      PPMGlobals.Showraum_zeichnen = 1;
    }
  }
}
