/*
 * Keeps one page of settings, held as static fields on CLSGlobals, in step with the form's check
 * boxes, text boxes and scroll bars. Gestalten_Init copies the global values and the localized
 * texts into the controls; the event handlers copy user edits back into the globals. Each numeric
 * setting has a text box checked on LostFocus and a scroll bar whose ValueChanged wraps the value
 * around at the ends of its range. The shared GestaltenInit flag is raised while code itself sets
 * a scroll bar, so the ValueChanged handlers ignore those changes. The handlers wrap their work in
 * ThreadSynchroStart and ThreadSynchroEnde, and the two file buttons hand off to Gen_Datei.
 */
namespace CLS
{
    /* Prozedurenliste im Formularbereich ABLAUF_DIALOG:

        Sub Gestalten_Init(Optional Kontrollen_Init As Boolean = True, Optional Text_Init As Boolean = True)
        Sub GestaltenDialogseite_CheckBox_Click(sender As Object, e As EventArgs)
        Sub Gest_Speichern_Button_Click(sender As Object, e As EventArgs)
        Sub Gest_Laden_Button_Click(sender As Object, e As EventArgs)
        Sub Gest_Leben_TextBox_LostFocus(sender As Object, e As EventArgs)
        Sub Gest_Leben_ScrollBar_ValueChanged(sender As Object, e As EventArgs)
        Sub Gest_Neue_TextBox_LostFocus(sender As Object, e As EventArgs)
        Sub Gest_Neue_ScrollBar_ValueChanged(sender As Object, e As EventArgs)
        Sub Gest_Wechsel_TextBox_LostFocus(sender As Object, e As EventArgs)
        Sub Gest_Wechsel_ScrollBar_ValueChanged(sender As Object, e As EventArgs)
        Sub Gest_Ende_TextBox_LostFocus(sender As Object, e As EventArgs)
        Sub Gest_Ende_ScrollBar_ValueChanged(sender As Object, e As EventArgs)

    */

    public partial class ABLAUF_DIALOG : global::System.Windows.Forms.Form
    {
        /// <summary>
        /// Kontrollen_Init fills the controls from the globals, and Text_Init sets captions,
        /// tooltips and help strings. Either part can be skipped. When called from a thread other
        /// than the form's, the method posts itself to the form's thread and returns before that
        /// work has run. Any exception is logged and clears GestaltenInit, so the scroll bars are
        /// not left muted.
        /// </summary>
        public void Gestalten_Init(bool Kontrollen_Init = true, bool Text_Init = true)
        {
            try
            {
                if (InvokeRequired)
                {
                    // BeginInvoke queues the same call with the same two flags and does not wait,
                    // so callers on other threads cannot rely on the controls being filled once
                    // this returns.
                    DialogDelegate d = new DialogDelegate(Gestalten_Init);
                    BeginInvoke(d, Kontrollen_Init, Text_Init);
                    return;
                }

                // Raised before the scroll bar values are set below, so their ValueChanged
                // handlers return at once and do not write the scroll bar value back into the
                // globals or the text boxes.
                GestaltenInit = true;

                // In the test build the activate box and both file buttons are switched off.
                // Nothing in this method switches them on again.
                if (BGlobals.TESTVERSION)
                {
                    Gest_aktivieren_CheckBox.Enabled = false;
                    Gest_Laden_Button.Enabled = Gest_Speichern_Button.Enabled = false;
                }

                if (Kontrollen_Init)
                {
                    Gest_aktivieren_CheckBox.Checked = CLSGlobals.Gestalten;
                    Gest_RR_Liste_CheckBox.Checked = CLSGlobals.ausRRListe;
                    Gest_zufaellig_CheckBox.Checked = CLSGlobals.Schrw_Zufall;
                    Gest_Nachfrage_CheckBox.Checked = CLSGlobals.Gen0_Nachfrage;
                    // The text boxes get the unclamped values, so a text box can show a number
                    // larger than its scroll bar can display.
                    Gest_Leben_TextBox.Text = (CLSGlobals.Schrw_Leben).ToString();
                    Gest_Neue_TextBox.Text = (CLSGlobals.Schrw_Neue).ToString();
                    Gest_Ende_TextBox.Text = (CLSGlobals.Gen_Ende).ToString();
                    Gest_Wechsel_TextBox.Text = (CLSGlobals.Gen_Wechsel).ToString();

                    // A ScrollBar rejects a Value outside Minimum to Maximum, so large values are
                    // capped first. For this bar and the next one the cap is Maximum itself. For
                    // example, with Maximum 300 and Schrw_Leben 400, the bar shows 300 while the
                    // text box shows 400.
                    if (CLSGlobals.Schrw_Leben <= Gest_Leben_ScrollBar.Maximum)
                    {
                        Gest_Leben_ScrollBar.Value = CLSGlobals.Schrw_Leben;
                    }
                    else
                    {
                        Gest_Leben_ScrollBar.Value = Gest_Leben_ScrollBar.Maximum;
                    }

                    if (CLSGlobals.Schrw_Neue <= Gest_Neue_ScrollBar.Maximum)
                    {
                        Gest_Neue_ScrollBar.Value = CLSGlobals.Schrw_Neue;
                    }
                    else
                    {
                        Gest_Neue_ScrollBar.Value = Gest_Neue_ScrollBar.Maximum;
                    }

                    // Ende and Wechsel use a strict comparison and cap at Maximum - 1. For
                    // example, with Maximum 100 and Gen_Ende 100 or more, the bar shows 99. Their
                    // own ValueChanged handlers treat Maximum as out of range and wrap it to 1.
                    if (CLSGlobals.Gen_Ende < Gest_Ende_ScrollBar.Maximum)
                    {
                        Gest_Ende_ScrollBar.Value = CLSGlobals.Gen_Ende;
                    }
                    else
                    {
                        Gest_Ende_ScrollBar.Value = Gest_Ende_ScrollBar.Maximum - 1;
                    }

                    if (CLSGlobals.Gen_Wechsel < Gest_Wechsel_ScrollBar.Maximum)
                    {
                        Gest_Wechsel_ScrollBar.Value = CLSGlobals.Gen_Wechsel;
                    }
                    else
                    {
                        Gest_Wechsel_ScrollBar.Value = Gest_Wechsel_ScrollBar.Maximum - 1;
                    }
                }

                // Text tables are indexed as [language, row, column]. Column 0 is the caption,
                // column 1 the tooltip and column 2 the help string. Captions and tooltips use
                // userlang, help strings use helplang, and SetShowHelp(false) stops the help
                // provider from showing help for each control.
                if (Text_Init)
                {
                    Gest_aktivieren_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 0, 0];
                    DialogToolTip.SetToolTip(Gest_aktivieren_CheckBox, AD_Texte.GestaltenDlg_Texte[userlang, 0, 1]);
                    DialogHilfe.SetHelpString(Gest_aktivieren_CheckBox, AD_Texte.GestaltenDlg_Texte[helplang, 0, 2]);
                    DialogHilfe.SetShowHelp(Gest_aktivieren_CheckBox, false);
                    Gest_RR_Liste_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 1, 0];
                    DialogToolTip.SetToolTip(Gest_RR_Liste_CheckBox, AD_Texte.GestaltenDlg_Texte[userlang, 1, 1]);
                    DialogHilfe.SetHelpString(Gest_RR_Liste_CheckBox, AD_Texte.GestaltenDlg_Texte[helplang, 1, 2]);
                    DialogHilfe.SetShowHelp(Gest_RR_Liste_CheckBox, false);
                    Gest_Speichern_Button.Text = AD_Texte.GestaltenDlg_Texte[userlang, 2, 0];
                    DialogToolTip.SetToolTip(Gest_Speichern_Button, AD_Texte.GestaltenDlg_Texte[userlang, 2, 1]);
                    DialogHilfe.SetHelpString(Gest_Speichern_Button, AD_Texte.GestaltenDlg_Texte[helplang, 2, 2]);
                    DialogHilfe.SetShowHelp(Gest_Speichern_Button, false);
                    Gest_Laden_Button.Text = AD_Texte.GestaltenDlg_Texte[userlang, 3, 0];
                    DialogToolTip.SetToolTip(Gest_Laden_Button, AD_Texte.GestaltenDlg_Texte[userlang, 3, 1]);
                    DialogHilfe.SetHelpString(Gest_Laden_Button, AD_Texte.GestaltenDlg_Texte[helplang, 2, 2]);
                    DialogHilfe.SetShowHelp(Gest_Laden_Button, false);

                    // The captions and help for the two step group boxes depend on ausRRListe:
                    // rows 12 and 13 when it is set, rows 4 to 6 otherwise. The same branch is
                    // repeated in the check box click handler, so the labels follow the box when
                    // it is toggled.
                    if (CLSGlobals.ausRRListe)
                    {
                        Schrittweiten_GroupBox.Text = AD_Texte.Seite_2_Texte[userlang, 0, 0];
                        DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                        DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);

                        Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 12, 0];
                        DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 12, 1]);
                        DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                        DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);
                        Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 13, 0];
                        DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 13, 1]);
                        DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                        DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
                    }
                    else
                    {
                        Schrittweiten_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 4, 0];
                        DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                        DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);

                        Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 5, 0];
                        DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 5, 1]);
                        DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                        DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);
                        Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 6, 0];
                        DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 6, 1]);
                        DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                        DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
                    }

                    Gest_zufaellig_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 7, 0];
                    DialogToolTip.SetToolTip(Gest_zufaellig_CheckBox, AD_Texte.GestaltenDlg_Texte[userlang, 7, 1]);
                    DialogHilfe.SetHelpString(Gest_zufaellig_CheckBox, AD_Texte.GestaltenDlg_Texte[helplang, 7, 2]);
                    DialogHilfe.SetShowHelp(Gest_zufaellig_CheckBox, false);

                    Generation_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 8, 0];
                    DialogHilfe.SetHelpString(Generation_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 9, 2]);
                    DialogHilfe.SetShowHelp(Generation_GroupBox, false);

                    Gest_Wechsel_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 9, 0];
                    DialogToolTip.SetToolTip(Gest_Wechsel_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 9, 1]);
                    DialogHilfe.SetHelpString(Gest_Wechsel_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 9, 2]);
                    DialogHilfe.SetShowHelp(Gest_Wechsel_TextBox, false);

                    Gest_Ende_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 10, 0];
                    DialogToolTip.SetToolTip(Gest_Ende_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 10, 1]);
                    Gest_Nachfrage_CheckBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 11, 0];
                    DialogToolTip.SetToolTip(Gest_Nachfrage_CheckBox, AD_Texte.GestaltenDlg_Texte[userlang, 11, 1]);
                    DialogHilfe.SetHelpString(Gest_Nachfrage_CheckBox, AD_Texte.GestaltenDlg_Texte[helplang, 10, 2]);
                    DialogHilfe.SetShowHelp(Gest_Nachfrage_CheckBox, false);
                }

                // Only while Ablaufdialog_Init is false, each of the eight settings is copied into
                // its matching Abbr field. The copy is taken after the controls were filled, so it
                // holds the values the page opened with.
                if (!CLSGlobals.Ablaufdialog_Init)
                {
                    CLSGlobals.AbbrGestalten = CLSGlobals.Gestalten;
                    CLSGlobals.AbbrausRRListe = CLSGlobals.ausRRListe;
                    CLSGlobals.AbbrSchrw_Leben = CLSGlobals.Schrw_Leben;
                    CLSGlobals.AbbrSchrw_Neue = CLSGlobals.Schrw_Neue;
                    CLSGlobals.AbbrSchrw_Zufall = CLSGlobals.Schrw_Zufall;
                    CLSGlobals.AbbrGen_Wechsel = CLSGlobals.Gen_Wechsel;
                    CLSGlobals.AbbrGen_Ende = CLSGlobals.Gen_Ende;
                    CLSGlobals.AbbrGen0_Nachfrage = CLSGlobals.Gen0_Nachfrage;
                }

                // Cleared again so that later user moves of the scroll bars reach their
                // ValueChanged handlers.
                GestaltenInit = false;
            }
            catch (global::System.Exception ex)
            {
                // Logs the exception through the project's handler with true as the second
                // argument; the method then returns normally.
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
                GestaltenInit = false;
            }
        }

        /// <summary>
        /// Serves all four check boxes and tells them apart by reference. Each box writes its
        /// Checked state straight into its global. A sender that is not a CheckBox makes the cast
        /// throw, which beeps and logs. The finally block ensures ThreadSynchroEnde runs on every
        /// path after ThreadSynchroStart.
        /// </summary>
        private void GestaltenDialogseite_CheckBox_Click(object sender, global::System.EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                global::System.Windows.Forms.CheckBox cb = (global::System.Windows.Forms.CheckBox)sender;

                if (cb == Gest_aktivieren_CheckBox)
                {
                    CLSGlobals.Gestalten = Gest_aktivieren_CheckBox.Checked;
                }
                else if (cb == Gest_RR_Liste_CheckBox)
                {
                    // Besides storing the flag, this box relabels the step group boxes at once,
                    // using the same row choice as Gestalten_Init.
                    CLSGlobals.ausRRListe = Gest_RR_Liste_CheckBox.Checked;

                    if (CLSGlobals.ausRRListe)
                    {
                        Schrittweiten_GroupBox.Text = AD_Texte.Seite_2_Texte[userlang, 0, 0];
                        DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                        DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);

                        Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 12, 0];
                        DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 12, 1]);
                        DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                        DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);
                        Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 13, 0];
                        DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 13, 1]);
                        DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 12, 2]);
                        DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
                    }
                    else
                    {
                        Schrittweiten_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 4, 0];
                        DialogHilfe.SetHelpString(Schrittweiten_GroupBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                        DialogHilfe.SetShowHelp(Schrittweiten_GroupBox, false);

                        Gest_Leben_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 5, 0];
                        DialogToolTip.SetToolTip(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 5, 1]);
                        DialogHilfe.SetHelpString(Gest_Leben_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                        DialogHilfe.SetShowHelp(Gest_Leben_TextBox, false);
                        Gest_Neue_GroupBox.Text = AD_Texte.GestaltenDlg_Texte[userlang, 6, 0];
                        DialogToolTip.SetToolTip(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[userlang, 6, 1]);
                        DialogHilfe.SetHelpString(Gest_Neue_TextBox, AD_Texte.GestaltenDlg_Texte[helplang, 5, 2]);
                        DialogHilfe.SetShowHelp(Gest_Neue_TextBox, false);
                    }
                }
                else if (cb == Gest_zufaellig_CheckBox)
                {
                    CLSGlobals.Schrw_Zufall = Gest_zufaellig_CheckBox.Checked;
                }
                else if (cb == Gest_Nachfrage_CheckBox)
                {
                    CLSGlobals.Gen0_Nachfrage = Gest_Nachfrage_CheckBox.Checked;
                }
            }
            catch (global::System.Exception ex)
            {
                global::System.Media.SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Calls Gen_Datei with false, while the load button passes true. Alles starts as true and
        /// is passed by reference, but its value after the call is not read here.
        /// </summary>
        private void Gest_Speichern_Button_Click(object sender, global::System.EventArgs e)
        {
            bool Alles = true;

            CLSGlobals.ColorLIFESound.CLSProcs.Gen_Datei(false, ref Alles);
        }

        /// <summary>
        /// The load goes through Gen_Datei with true. This handler does not refill the controls
        /// afterwards.
        /// </summary>
        private void Gest_Laden_Button_Click(object sender, global::System.EventArgs e)
        {
            bool Alles = true;

            CLSGlobals.ColorLIFESound.CLSProcs.Gen_Datei(true, ref Alles);
        }

        /// <summary>
        /// Handles a value typed for Schrw_Leben once focus leaves the box. TUV keeps the previous
        /// value, so any failure restores both the global and the text. Non-numeric text makes
        /// Convert.ToInt32 throw FormatException, and too many digits make it throw
        /// OverflowException. Both land in the catch like an out-of-range number. For example,
        /// typing 600 beeps and puts the old value back.
        /// </summary>
        private void Gest_Leben_TextBox_LostFocus(object sender, global::System.EventArgs e)
        {
            int TUV = CLSGlobals.Schrw_Leben;

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                CLSGlobals.Schrw_Leben = global::System.Convert.ToInt32(Gest_Leben_TextBox.Text);

                // The accepted range is 0 to 511. The throw sends out-of-range input to the same
                // restore path as unparsable text.
                if (CLSGlobals.Schrw_Leben < 0 || CLSGlobals.Schrw_Leben > 511)
                {
                    throw new global::System.Exception();
                }

                // Mutes the scroll bar handler while the bar is moved to match the typed value, so
                // the typed value is not handled a second time.
                GestaltenInit = true;

                // A value equal to Maximum falls into the else branch, which also sets Maximum, so
                // the result matches the <= test in Gestalten_Init.
                if (CLSGlobals.Schrw_Leben < Gest_Leben_ScrollBar.Maximum)
                {
                    Gest_Leben_ScrollBar.Value = CLSGlobals.Schrw_Leben;
                }
                else
                {
                    Gest_Leben_ScrollBar.Value = Gest_Leben_ScrollBar.Maximum;
                }

                GestaltenInit = false;
            }
            catch
            {
                global::System.Media.SystemSounds.Hand.Play();
                CLSGlobals.Schrw_Leben = TUV;
                Gest_Leben_TextBox.Text = TUV.ToString();
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Turns a scroll bar move into the Schrw_Leben setting and mirrors it into the text box.
        /// The method returns early when code is setting the bar, or when the bar already equals
        /// the global. That second check ends the extra ValueChanged raised by the assignment at
        /// the end of this method. No catch is present, so an exception propagates after
        /// ThreadSynchroEnde runs.
        /// </summary>
        private void Gest_Leben_ScrollBar_ValueChanged(object sender, global::System.EventArgs e)
        {
            if (GestaltenInit || CLSGlobals.Schrw_Leben == Gest_Leben_ScrollBar.Value)
            {
                return;
            }

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                CLSGlobals.Schrw_Leben = Gest_Leben_ScrollBar.Value;

                // Out-of-range values wrap around rather than clamp. Below 0 becomes 511, and
                // above 511 becomes 0. For example, 512 is stored as 0, the text shows 0 and the
                // bar is set back to 0.
                if (CLSGlobals.Schrw_Leben < 0)
                {
                    CLSGlobals.Schrw_Leben = 511;
                }
                else if (CLSGlobals.Schrw_Leben > 511)
                {
                    CLSGlobals.Schrw_Leben = 0;
                }

                Gest_Leben_TextBox.Text = CLSGlobals.Schrw_Leben.ToString();
                // Assigning a different Value raises ValueChanged again. The re-entered call finds
                // the global equal to the bar and returns.
                Gest_Leben_ScrollBar.Value = CLSGlobals.Schrw_Leben;
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Same pattern as the Schrw_Leben text box, applied to Schrw_Neue. The old value is kept
        /// in TUV, parse or range failures beep and restore it, and the bar is moved while
        /// GestaltenInit is raised.
        /// </summary>
        private void Gest_Neue_TextBox_LostFocus(object sender, global::System.EventArgs e)
        {
            int TUV = CLSGlobals.Schrw_Neue;

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                CLSGlobals.Schrw_Neue = global::System.Convert.ToInt32(Gest_Neue_TextBox.Text);

                // The accepted range here is 0 to 255, narrower than the 0 to 511 of Schrw_Leben.
                if (CLSGlobals.Schrw_Neue < 0 || CLSGlobals.Schrw_Neue > 255)
                {
                    throw new global::System.Exception();
                }

                GestaltenInit = true;

                if (CLSGlobals.Schrw_Neue < Gest_Neue_ScrollBar.Maximum)
                {
                    Gest_Neue_ScrollBar.Value = CLSGlobals.Schrw_Neue;
                }
                else
                {
                    Gest_Neue_ScrollBar.Value = Gest_Neue_ScrollBar.Maximum;
                }

                GestaltenInit = false;
            }
            catch
            {
                global::System.Media.SystemSounds.Hand.Play();
                CLSGlobals.Schrw_Neue = TUV;
                Gest_Neue_TextBox.Text = TUV.ToString();
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Scroll bar counterpart for Schrw_Neue, with the same early return that stops re-entry
        /// from its own assignment.
        /// </summary>
        private void Gest_Neue_ScrollBar_ValueChanged(object sender, global::System.EventArgs e)
        {
            if (GestaltenInit || CLSGlobals.Schrw_Neue == Gest_Neue_ScrollBar.Value)
            {
                return;
            }

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                CLSGlobals.Schrw_Neue = Gest_Neue_ScrollBar.Value;

                // Wraps within 0 to 255. Below 0 becomes 255, and above 255 becomes 0. For
                // example, 256 is stored and shown as 0.
                if (CLSGlobals.Schrw_Neue < 0)
                {
                    CLSGlobals.Schrw_Neue = 255;
                }
                else if (CLSGlobals.Schrw_Neue > 255)
                {
                    CLSGlobals.Schrw_Neue = 0;
                }

                Gest_Neue_TextBox.Text = CLSGlobals.Schrw_Neue.ToString();
                Gest_Neue_ScrollBar.Value = CLSGlobals.Schrw_Neue;
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Checks a typed Gen_Wechsel. Only a lower bound of 1 is enforced, so 0, negative or
        /// unparsable input beeps and restores the previous value from TUV.
        /// </summary>
        private void Gest_Wechsel_TextBox_LostFocus(object sender, global::System.EventArgs e)
        {
            int TUV = CLSGlobals.Gen_Wechsel;

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                CLSGlobals.Gen_Wechsel = global::System.Convert.ToInt32(Gest_Wechsel_TextBox.Text);

                if(CLSGlobals.Gen_Wechsel < 1)
                {
                    throw new global::System.Exception();
                }

                GestaltenInit = true;

                // Larger values are kept in the global but shown on the bar as Maximum - 1. For
                // example, with Maximum 100, typing 500 stores 500 and the bar shows 99. A later
                // move of the bar replaces the 500.
                if (CLSGlobals.Gen_Wechsel < Gest_Wechsel_ScrollBar.Maximum)
                {
                    Gest_Wechsel_ScrollBar.Value = CLSGlobals.Gen_Wechsel;
                }
                else
                {
                    Gest_Wechsel_ScrollBar.Value = Gest_Wechsel_ScrollBar.Maximum - 1;
                }

                GestaltenInit = false;
            }
            catch
            {
                global::System.Media.SystemSounds.Hand.Play();
                CLSGlobals.Gen_Wechsel = TUV;
                Gest_Wechsel_TextBox.Text = TUV.ToString();
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Scroll bar counterpart for Gen_Wechsel. It returns early while code sets the bar or when
        /// the bar already matches the global.
        /// </summary>
        private void Gest_Wechsel_ScrollBar_ValueChanged(object sender, global::System.EventArgs e)
        {
            if (GestaltenInit || CLSGlobals.Gen_Wechsel == Gest_Wechsel_ScrollBar.Value)
            {
                return;
            }

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                CLSGlobals.Gen_Wechsel = Gest_Wechsel_ScrollBar.Value;

                // The valid bar range is 1 to Maximum - 1, and the ends wrap. With Maximum 100, a
                // value of 0 becomes 99 and a value of 100 becomes 1. Both the text box and the
                // bar then show the wrapped value.
                if (CLSGlobals.Gen_Wechsel < 1)
                {
                    CLSGlobals.Gen_Wechsel = Gest_Wechsel_ScrollBar.Maximum - 1;
                }
                else if (CLSGlobals.Gen_Wechsel >= Gest_Wechsel_ScrollBar.Maximum)
                {
                    CLSGlobals.Gen_Wechsel = 1;
                }
                
                Gest_Wechsel_TextBox.Text = CLSGlobals.Gen_Wechsel.ToString();
                Gest_Wechsel_ScrollBar.Value = CLSGlobals.Gen_Wechsel;
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Checks a typed Gen_Ende, following the Gen_Wechsel rules. A value below 1 or unparsable
        /// text beeps and restores the previous value. There is no upper limit, and the bar caps at
        /// Maximum - 1.
        /// </summary>
        private void Gest_Ende_TextBox_LostFocus(object sender, global::System.EventArgs e)
        {
            int TUV = CLSGlobals.Gen_Ende;

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                CLSGlobals.Gen_Ende = global::System.Convert.ToInt32(Gest_Ende_TextBox.Text);

                if (CLSGlobals.Gen_Ende < 1)
                {
                    throw new global::System.Exception();
                }

                GestaltenInit = true;

                // For example, with Maximum 100 and an entry of 250, Gen_Ende keeps 250 and the
                // bar shows 99. GestaltenInit keeps that bar change from overwriting the 250.
                if (CLSGlobals.Gen_Ende < Gest_Ende_ScrollBar.Maximum)
                {
                    Gest_Ende_ScrollBar.Value = CLSGlobals.Gen_Ende;
                }
                else
                {
                    Gest_Ende_ScrollBar.Value = Gest_Ende_ScrollBar.Maximum - 1;
                }

                GestaltenInit = false;
            }
            catch
            {
                global::System.Media.SystemSounds.Hand.Play();
                CLSGlobals.Gen_Ende = TUV;
                Gest_Ende_TextBox.Text = TUV.ToString();
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Scroll bar counterpart for Gen_Ende, with the same guard against code-driven changes and
        /// re-entry.
        /// </summary>
        private void Gest_Ende_ScrollBar_ValueChanged(object sender, global::System.EventArgs e)
        {
            if (GestaltenInit || CLSGlobals.Gen_Ende == Gest_Ende_ScrollBar.Value)
            {
                return;
            }

            try
            {
                BGlobals.BPrj.ThreadSynchroStart();

                CLSGlobals.Gen_Ende = Gest_Ende_ScrollBar.Value;

                // Wraps within 1 to Maximum - 1, as for Gen_Wechsel. With Maximum 100, 0 becomes
                // 99 and 100 becomes 1. The assignment below then re-raises ValueChanged, and that
                // call returns because the values now match.
                if (CLSGlobals.Gen_Ende < 1)
                {
                    CLSGlobals.Gen_Ende = Gest_Ende_ScrollBar.Maximum - 1;
                }
                else if (CLSGlobals.Gen_Ende >= Gest_Ende_ScrollBar.Maximum)
                {
                    CLSGlobals.Gen_Ende = 1;
                }

                Gest_Ende_TextBox.Text = CLSGlobals.Gen_Ende.ToString();
                Gest_Ende_ScrollBar.Value = CLSGlobals.Gen_Ende;
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
    }
}
