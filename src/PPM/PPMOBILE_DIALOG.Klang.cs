/*
 * Builds and handles the sound-theme part of the dialog form. Klang_Init moves itself onto the UI
 * thread when needed, then loads the radio buttons and the 3D check box from PPMGlobals and their
 * captions and tooltips from PPMDlgTexte.Klang_Texte. On the first pass, while
 * PPMGlobals.PPMDialog_Init is false, it also stores the starting values in the _Alt fields. While
 * Klang_Init runs, the shared KlangInit flag is true, and both click handlers return at once, so
 * setting controls from code does not write back into PPMGlobals. The handlers turn user choices
 * into PPMGlobals.Klangthema and Klang3D inside ThreadSynchroStart/ThreadSynchroEnde, then pass
 * the change on to PPMGlobals.DSound.
 */
using System;
using System.Windows.Forms;
#pragma warning disable 1591

namespace PPM
{
  public partial class PPMOBILE_DIALOG : System.Windows.Forms.Form
  {
    /// <summary>
    /// Has the same signature as Klang_Init, so Klang_Init can queue a call to itself on the UI
    /// thread with BeginInvoke.
    /// </summary>
    private delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);
    private delegate void LoadHandlerDelegate(object obj, System.EventArgs ea);


    //************************************************************************edit B2
    //                       Controls Init
    //************************************************************************edit E2
    public void Klang_Init(bool Kontrollen_Init, bool Text_Init)
    {
      // Any exception is logged, and KlangInit is cleared in the catch, so a failed init does not
      // leave both click handlers ignoring input.
      try
      {

  
        //************************************************************************edit B2
        //                   Begin Dialog InitControls
        //************************************************************************edit E2
        if (InvokeRequired)
        {
          // BeginInvoke posts the call and returns at once, so the controls are not yet set when
          // this call returns. The queued call runs again on the UI thread with the same two
          // flags, and there InvokeRequired is false.
          DialogDelegate LoadObj = new DialogDelegate(Klang_Init);
          BeginInvoke(LoadObj, new object[] { Kontrollen_Init, Text_Init });
        }
        else
        {
          // Blocks both handlers until this flag is reset at the end of this branch, because the
          // Checked assignments below must not be read back as user clicks.
          KlangInit = true;

          //************************************************************************edit B2
          //                   Begin Dialog InitControls
          //************************************************************************edit E2
          if (BGlobals.TESTVERSION)
          {
            // In the test version, only "off" and themes 1 to 3 can be chosen. A stored value
            // above 3 falls back to 1, so a saved theme 7 becomes 1, and buttons 4 to 14 are
            // disabled.
            if (PPMGlobals.Klangthema > 3) { PPMGlobals.Klangthema = 1; }
            Klang4_RadioButton.Enabled = false;
            Klang5_RadioButton.Enabled = false;
            Klang6_RadioButton.Enabled = false;
            Klang7_RadioButton.Enabled = false;
            Klang8_RadioButton.Enabled = false;
            Klang9_RadioButton.Enabled = false;
            Klang10_RadioButton.Enabled = false;
            Klang11_RadioButton.Enabled = false;
            Klang12_RadioButton.Enabled = false;
            Klang13_RadioButton.Enabled = false;
            Klang14_RadioButton.Enabled = false;
          }

          //************************************************************************edit B2
          //                   Controls Init
          //************************************************************************edit E2
          if (Kontrollen_Init)
          {

            //************************************************************************edit B2
            //                   Klangthema Init
            //************************************************************************edit E2
            Klang_aus_RadioButton.Checked = (PPMGlobals.Klangthema == 0);
            // The buttons do not map to theme numbers in order. Klang6 to Klang10 stand for themes
            // 10 to 14, and Klang11 to Klang14 stand for themes 6 to 9. This table must match the
            // one in Klangthema_RadioButton_Click. A value outside 0 to 14 leaves every button
            // unchecked.
            Klang1_RadioButton.Checked = (PPMGlobals.Klangthema == 1);
            Klang2_RadioButton.Checked = (PPMGlobals.Klangthema == 2);
            Klang3_RadioButton.Checked = (PPMGlobals.Klangthema == 3);
            Klang4_RadioButton.Checked = (PPMGlobals.Klangthema == 4);
            Klang5_RadioButton.Checked = (PPMGlobals.Klangthema == 5);
            Klang6_RadioButton.Checked = (PPMGlobals.Klangthema == 10);
            Klang7_RadioButton.Checked = (PPMGlobals.Klangthema == 11);
            Klang8_RadioButton.Checked = (PPMGlobals.Klangthema == 12);
            Klang9_RadioButton.Checked = (PPMGlobals.Klangthema == 13);
            Klang10_RadioButton.Checked = (PPMGlobals.Klangthema == 14);
            Klang11_RadioButton.Checked = (PPMGlobals.Klangthema == 6);
            Klang12_RadioButton.Checked = (PPMGlobals.Klangthema == 7);
            Klang13_RadioButton.Checked = (PPMGlobals.Klangthema == 8);
            Klang14_RadioButton.Checked = (PPMGlobals.Klangthema == 9);

            // When a sound object exists but DirectSound is not usable, 3D sound is turned off in
            // PPMGlobals before the check box is set, so the box then shows unchecked. When DSound
            // is null, Klang3D stays as it was.
            if (PPMGlobals.DSound != null)
            {
              if (!PPMGlobals.DSound.DirectSoundOK)
              {
                Klang3D_CheckBox.Enabled = false;
                PPMGlobals.Klang3D = false;
              }
            }

            //************************************************************************edit B2
            //                   Klang3D Init
            //************************************************************************edit E2
            Klang3D_CheckBox.Checked = PPMGlobals.Klang3D;


            //************************************************************************edit B2
            //                   End Dialog Controls
            //************************************************************************edit E2
          }

          //************************************************************************edit B2
          //                   Text Init
          //************************************************************************edit E2
          if (Text_Init)
          {

            //************************************************************************edit B2
            //                   Klangthema Init
            //************************************************************************edit E2
            Klangthema_GroupBox.Text = PPMDlgTexte.Klang_Texte[userlang, 0, 0];
            // Klang_Texte is indexed [language, row, column], where column 0 is the caption and
            // column 1 the tooltip. Row 0 is the group box, rows 1 to 14 follow the button numbers
            // and not the theme values, row 15 is "off" and row 16 is the 3D box. For example,
            // Klang11 reads row 11 although it stands for theme 6.
            DialogToolTip.SetToolTip(Klangthema_GroupBox, PPMDlgTexte.Klang_Texte[userlang, 0, 1]);
            Klang1_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 1, 0];
            DialogToolTip.SetToolTip(Klang1_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 1, 1]);
            Klang2_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 2, 0];
            DialogToolTip.SetToolTip(Klang2_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 2, 1]);
            Klang3_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 3, 0];
            DialogToolTip.SetToolTip(Klang3_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 3, 1]);
            Klang4_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 4, 0];
            DialogToolTip.SetToolTip(Klang4_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 4, 1]);
            Klang5_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 5, 0];
            DialogToolTip.SetToolTip(Klang5_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 5, 1]);
            Klang6_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 6, 0];
            DialogToolTip.SetToolTip(Klang6_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 6, 1]);
            Klang7_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 7, 0];
            DialogToolTip.SetToolTip(Klang7_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 7, 1]);
            Klang8_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 8, 0];
            DialogToolTip.SetToolTip(Klang8_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 8, 1]);
            Klang9_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 9, 0];
            DialogToolTip.SetToolTip(Klang9_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 9, 1]);
            Klang10_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 10, 0];
            DialogToolTip.SetToolTip(Klang10_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 10, 1]);
            Klang11_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 11, 0];
            DialogToolTip.SetToolTip(Klang11_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 11, 1]);
            Klang12_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 12, 0];
            DialogToolTip.SetToolTip(Klang12_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 12, 1]);
            Klang13_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 13, 0];
            DialogToolTip.SetToolTip(Klang13_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 13, 1]);
            Klang14_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 14, 0];
            DialogToolTip.SetToolTip(Klang14_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 14, 1]);

            // The "off" button uses row 15, although its theme value is 0.
            Klang_aus_RadioButton.Text = PPMDlgTexte.Klang_Texte[userlang, 15, 0];
            DialogToolTip.SetToolTip(Klang_aus_RadioButton, PPMDlgTexte.Klang_Texte[userlang, 15, 1]);

            //************************************************************************edit B2
            //                   Klang3D Init
            //************************************************************************edit E2
            Klang3D_CheckBox.Text = PPMDlgTexte.Klang_Texte[userlang, 16, 0];
            DialogToolTip.SetToolTip(Klang3D_CheckBox, PPMDlgTexte.Klang_Texte[userlang, 16, 1]);


          }

          //*********************************************************************edit B2
          //                   Init Dialog Alt Values
          //*********************************************************************edit E2
          if (!PPMGlobals.PPMDialog_Init)
          {

            //*********************************************************************edit B2
            //                   Klangthema_Alt
            //*********************************************************************edit E2
            PPMGlobals.Klangthema_Alt = PPMGlobals.Klangthema;

            //*********************************************************************edit B2
            //Klang3D_Alt
            //******edit E2
            PPMGlobals.Klang3D_Alt = PPMGlobals.Klang3D;

          }
          // Reset only in the UI-thread branch. The caller's pass that only posted the call leaves
          // the flag alone.
          KlangInit = false;
        }
      }
      catch (System.Exception ex)
      {
        // Logs the exception and clears the guard that the try block may have left set.
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
        KlangInit = false;
      }
    }



    //************************************************************************edit B2
    //			Klangthema_RadioButton_Click
    //************************************************************************edit E2
    private void Klangthema_RadioButton_Click(object sender,System.EventArgs e)
    {

      //************************************************************************edit B2
      //			Init Klangthema_RadioButton_Click
      //************************************************************************edit E2
      int Thema = PPMGlobals.Klangthema;

      //************************************************************************edit B2
      //			Return Klangthema_RadioButton_Click
      //************************************************************************edit E2
      if (KlangInit) { return; }

      // Reached only after the KlangInit check, so an early return takes no lock. Every start here
      // is matched by ThreadSynchroEnde in the finally below.
      BGlobals.BPrj.ThreadSynchroStart();
      try {

      // Each test runs on its own, and the last checked button wins. In a radio group only one is
      // checked. If none is checked, Klangthema keeps its old value. The mapping must match the
      // one used in Klang_Init.
      if (Klang_aus_RadioButton.Checked) {PPMGlobals.Klangthema = 0;}
      if (Klang1_RadioButton.Checked) {PPMGlobals.Klangthema = 1;}
      if (Klang2_RadioButton.Checked) {PPMGlobals.Klangthema = 2;}
      if (Klang3_RadioButton.Checked) {PPMGlobals.Klangthema = 3;}
      if (Klang4_RadioButton.Checked) {PPMGlobals.Klangthema = 4;}
      if (Klang5_RadioButton.Checked) {PPMGlobals.Klangthema = 5;}
      if (Klang6_RadioButton.Checked) {PPMGlobals.Klangthema = 10;}
      if (Klang7_RadioButton.Checked) {PPMGlobals.Klangthema = 11;}
      if (Klang8_RadioButton.Checked) {PPMGlobals.Klangthema = 12;}
      if (Klang9_RadioButton.Checked) {PPMGlobals.Klangthema = 13;}
      if (Klang10_RadioButton.Checked) {PPMGlobals.Klangthema = 14;}
      if (Klang11_RadioButton.Checked) {PPMGlobals.Klangthema = 6;}
      if (Klang12_RadioButton.Checked) {PPMGlobals.Klangthema = 7;}
      if (Klang13_RadioButton.Checked) {PPMGlobals.Klangthema = 8;}
      if (Klang14_RadioButton.Checked) {PPMGlobals.Klangthema = 9;}

     
      // Thema holds the value from before this click. The sound engine is reloaded only when the
      // theme really changed and a DSound object exists, so clicking the button that is already
      // selected does nothing. Example: Thema is 2 and the user picks Klang11, so Klangthema
      // becomes 6 and PPMKlangthema is called with 6.
      if ((Thema != PPMGlobals.Klangthema) && PPMGlobals.DSound != null)
      { 
       // Passes the current KugelRect, Raumtiefe and Klang3D along with the new theme.
       PPMGlobals.DSound.PPMKlangthema(PPMGlobals.KugelRect,PPMGlobals.Raumtiefe,PPMGlobals.Klangthema,PPMGlobals.Klang3D);
      }

      }
      finally {
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }



    //************************************************************************edit B2
    //                   KlangDialogseite_CheckBox_Click
    //************************************************************************edit E2
    private void KlangDialogseite_CheckBox_Click(System.Object sender,System.EventArgs e)
    {

      //******edit B2
      //				Return KlangDialogseite_CheckBox_Click
      //******edit E2
      if (KlangInit) { return; }

      // ThreadSynchroStart sits inside the try, so the finally runs ThreadSynchroEnde whenever the
      // try is entered.
      try {

        BGlobals.BPrj.ThreadSynchroStart();

        // The cast throws if sender is not a CheckBox, and the catch below handles that. Senders
        // other than Klang3D_CheckBox fall through without any change.
        if ((System.Windows.Forms.CheckBox)sender==Klang3D_CheckBox)
        {
          //****************************************************************edit B
          //			Klang3D
          //****************************************************************edit E
          if (Klang3D_CheckBox.Checked)       
            PPMGlobals.Klang3D=true; 
          else
            PPMGlobals.Klang3D=false;

          // The flag is always stored, but the 3D buffer and listener are rebuilt only when
          // DirectSound works. Set3DBuffer runs first with the new Klang3D value, then
          // Set3DListener uses KugelRect, Positionsmodus and Raumtiefe.
          if (PPMGlobals.DSound != null && PPMGlobals.DSound.DirectSoundOK)
          {//edit B DirectSoundOK
            PPMGlobals.DSound.Set3DBuffer(PPMGlobals.Klang3D,PPMGlobals.KugelRect,PPMGlobals.Raumtiefe,PPMGlobals.DSound.RefDS3DBuffer,PPMGlobals.DSound.Backbuffer_Datei,PPMGlobals.DSound.RefDS3DBackbuffer);
            PPMGlobals.DSound.Set3DListener(PPMGlobals.KugelRect,PPMGlobals.Positionsmodus,PPMGlobals.Raumtiefe);   
          }//edit E DirectSoundOK
        }//Dialog_Seite_CheckBox

      }
      catch (Exception ex) {

        // Unlike Klang_Init, the failure is also signalled to the user with the system Hand sound
        // before it is logged.
        System.Media.SystemSounds.Hand.Play();
        BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
      }
      finally {
        // Runs on every path through the try, so the synchronisation started above is always ended
        // here.
        BGlobals.BPrj.ThreadSynchroEnde();
      }
    }




  }
}
