/*
 * Sound settings pages of the ABLAUF_DIALOG form: values are copied from the shared CLSGlobals
 * settings into the controls, and user changes are written back. Klang_Init and Sounds_Init fill
 * the controls and their localized texts. When called from another thread they re-queue themselves
 * onto the UI thread with BeginInvoke. While they run they set KlangInit or SoundsInit, so the
 * ValueChanged handlers ignore programmatic changes. Every event handler wraps its writes to
 * CLSGlobals between BGlobals.BPrj.ThreadSynchroStart and ThreadSynchroEnde, and Takt_Variable and
 * Takt_Sliderposition convert between the 0 to 1000 trackbar position and ClKlangtakt by piecewise
 * linear interpolation over CLSGlobals.TAKTVAR_TABELLE.
 */
namespace CLS
{
    using System;
    using System.Media;
    using System.Windows.Forms;
    using System.Runtime.CompilerServices;

    public partial class ABLAUF_DIALOG : Form
    {
        /// <summary>
        /// Fills the Klang controls from CLSGlobals when Kontrollen_Init is true, and their
        /// captions, tooltips and help strings when Text_Init is true; both may be set together.
        /// Any exception is logged through Ausnahmeprotokollierung rather than passed to the
        /// caller.
        /// </summary>
        public void Klang_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                // Called off the UI thread, the same method is queued onto the form's thread with
                // the same arguments and this call returns at once, before any control has
                // changed; the queued call then runs with InvokeRequired false.
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(new DialogDelegate(this.Klang_Init), new object[] { Kontrollen_Init, Text_Init });
                    return;
                }
                // While KlangInit is true the trackbar and scrollbar ValueChanged handlers return
                // early, so setting Value below neither writes back into CLSGlobals nor sets
                // ClGrafikklangInit.
                this.KlangInit = true;
                if (Kontrollen_Init)
                {
                    // Codes 1 to 5 select Halten, Mitte, vorne, hinten and Zufall, the same
                    // numbering LeerfeldposRadioButton_Click writes back; any other value leaves
                    // the previous selection in place.
                    int clLeerfeldpos = CLSGlobals.ClLeerfeldpos;
                    if (clLeerfeldpos == 1)
                    {
                        this.LFP_Halten_RadioButton.Checked = true;
                    }
                    else if (clLeerfeldpos == 2)
                    {
                        this.LFP_Mitte_RadioButton.Checked = true;
                    }
                    else if (clLeerfeldpos == 3)
                    {
                        this.LFP_vorne_RadioButton.Checked = true;
                    }
                    else if (clLeerfeldpos == 4)
                    {
                        this.LFP_hinten_RadioButton.Checked = true;
                    }
                    else if (clLeerfeldpos == 5)
                    {
                        this.LFP_Zufall_RadioButton.Checked = true;
                    }
                    // Codes 1 to 6 select oben, links, aussen, unten, rechts and innen, matching
                    // KlangmodusRadioButton_Click; an unknown code changes nothing.
                    int clKlangmodus = CLSGlobals.ClKlangmodus;
                    if (clKlangmodus == 1)
                    {
                        this.von_oben_RadioButton.Checked = true;
                    }
                    else if (clKlangmodus == 2)
                    {
                        this.von_links_RadioButton.Checked = true;
                    }
                    else if (clKlangmodus == 3)
                    {
                        this.von_aussen_RadioButton.Checked = true;
                    }
                    else if (clKlangmodus == 4)
                    {
                        this.von_unten_RadioButton.Checked = true;
                    }
                    else if (clKlangmodus == 5)
                    {
                        this.von_rechts_RadioButton.Checked = true;
                    }
                    else if (clKlangmodus == 6)
                    {
                        this.von_innen_RadioButton.Checked = true;
                    }
                    // Any nonzero DS_Art shows as checked; clicking this box does not write DS_Art
                    // here but forwards a main menu click.
                    this.Klang_CheckBox.Checked = CLSGlobals.DS_Art != 0;
                    this.nur_Muster_CheckBox.Checked = CLSGlobals.Musterausgabe;
                    this.Raumgroesse_TextBox.Text = CLSGlobals.ClKlangtiefe.ToString();
                    // Setting Value outside the scrollbar's Minimum to Maximum raises
                    // ArgumentOutOfRangeException, which lands in the catch below and skips the
                    // rest of this method, including the Abbr copies.
                    this.Raumgroesse_ScrollBar.Value = CLSGlobals.ClKlangtiefe;
                    // The range of 0 to 1000 with a tick every 100 gives ten equal segments, one
                    // per interval of TAKTVAR_TABELLE used by Takt_Variable.
                    this.Klangtakt_TrackBar.SetRange(0, 1000);
                    this.Klangtakt_TrackBar.TickFrequency = 100;
                    // Takt_Sliderposition turns the stored ClKlangtakt into a position; KlangInit
                    // keeps the resulting ValueChanged from converting it back, which could shift
                    // the stored value through integer truncation.
                    this.Klangtakt_TrackBar.Value = this.Takt_Sliderposition(CLSGlobals.ClKlangtakt);
                }
                if (Text_Init)
                {
                    // KlangDlg_Texte is indexed [language, row, column]: column 0 holds the
                    // control text and column 1 the tooltip, both read with userlang, while column
                    // 2 is the help string, read with helplang. Not every row gets its help string
                    // assigned.
                    this.Klang_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 0, 0];
                    this.DialogToolTip.SetToolTip(this.Klang_CheckBox, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 0, 1]);
                    this.DialogHilfe.SetHelpString(this.Klang_CheckBox, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[helplang, 0, 2]);
                    // SetShowHelp false keeps the help string registered while telling the
                    // HelpProvider not to show it for this control.
                    this.DialogHilfe.SetShowHelp(this.Klang_CheckBox, false);
                    this.Klangtakt_GroupBox.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 1, 0];
                    this.DialogToolTip.SetToolTip(this.Klangtakt_TrackBar, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 1, 1]);
                    this.DialogHilfe.SetHelpString(this.Klangtakt_TrackBar, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[helplang, 1, 2]);
                    this.DialogHilfe.SetShowHelp(this.Klangtakt_TrackBar, false);
                    this.Zellen_s_Textlabel.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 2, 0];
                    this.DialogToolTip.SetToolTip(this.Zellen_s_Textlabel, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 2, 1]);
                    this.DialogHilfe.SetHelpString(this.Zellen_s_Textlabel, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[helplang, 2, 2]);
                    this.DialogHilfe.SetShowHelp(this.Zellen_s_Textlabel, false);
                    // The output label shares row 2 with its caption label, so both show the same
                    // tooltip and help.
                    this.DialogToolTip.SetToolTip(this.Zellen_s_Ausgabelabel, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 2, 1]);
                    this.DialogHilfe.SetHelpString(this.Zellen_s_Ausgabelabel, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[helplang, 2, 2]);
                    this.DialogHilfe.SetShowHelp(this.Zellen_s_Ausgabelabel, false);
                    this.Leerfeldpos_GroupBox.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 3, 0];
                    this.DialogToolTip.SetToolTip(this.Leerfeldpos_GroupBox, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 3, 1]);
                    this.DialogHilfe.SetHelpString(this.Leerfeldpos_GroupBox, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[helplang, 3, 2]);
                    this.DialogHilfe.SetShowHelp(this.Leerfeldpos_GroupBox, false);
                    this.LFP_Halten_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 4, 0];
                    this.DialogToolTip.SetToolTip(this.LFP_Halten_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 4, 1]);
                    this.LFP_Mitte_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 5, 0];
                    this.DialogToolTip.SetToolTip(this.LFP_Mitte_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 5, 1]);
                    this.LFP_Zufall_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 6, 0];
                    this.DialogToolTip.SetToolTip(this.LFP_Zufall_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 6, 1]);
                    this.LFP_vorne_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 7, 0];
                    this.DialogToolTip.SetToolTip(this.LFP_vorne_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 7, 1]);
                    this.LFP_hinten_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 8, 0];
                    this.DialogToolTip.SetToolTip(this.LFP_hinten_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 8, 1]);
                    this.DialogHilfe.SetHelpString(this.LFP_hinten_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[helplang, 8, 2]);
                    this.DialogHilfe.SetShowHelp(this.LFP_hinten_RadioButton, false);
                    this.Klangmodus_GroupBox.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 9, 0];
                    this.DialogToolTip.SetToolTip(this.Klangmodus_GroupBox, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 9, 1]);
                    this.von_oben_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 10, 0];
                    this.DialogToolTip.SetToolTip(this.von_oben_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 10, 1]);
                    this.von_links_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 11, 0];
                    this.DialogToolTip.SetToolTip(this.von_links_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 11, 1]);
                    this.von_aussen_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 12, 0];
                    this.DialogToolTip.SetToolTip(this.von_aussen_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 12, 1]);
                    this.von_unten_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 13, 0];
                    this.DialogToolTip.SetToolTip(this.von_unten_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 13, 1]);
                    this.von_rechts_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 14, 0];
                    this.DialogToolTip.SetToolTip(this.von_rechts_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 14, 1]);
                    this.von_innen_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 15, 0];
                    this.DialogToolTip.SetToolTip(this.von_innen_RadioButton, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 15, 1]);
                    // Rows from here on are written in hex: 0x10 is row 16 and 0x11 row 17,
                    // continuing after row 15.
                    this.nur_Muster_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 0x10, 0];
                    this.DialogToolTip.SetToolTip(this.nur_Muster_CheckBox, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 0x10, 1]);
                    this.DialogHilfe.SetHelpString(this.nur_Muster_CheckBox, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[helplang, 0x10, 2]);
                    this.DialogHilfe.SetShowHelp(this.nur_Muster_CheckBox, false);
                    this.Raumgroesse_GroupBox.Text = ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 0x11, 0];
                    this.DialogToolTip.SetToolTip(this.Raumgroesse_TextBox, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[userlang, 0x11, 1]);
                    this.DialogHilfe.SetHelpString(this.Raumgroesse_TextBox, ABLAUF_DIALOG.AD_Texte.KlangDlg_Texte[helplang, 0x11, 2]);
                    this.DialogHilfe.SetShowHelp(this.Raumgroesse_TextBox, false);
                }
                // The current settings are copied into the matching Abbr fields only when
                // Ablaufdialog_Init is false; during a pass with it true those copies keep their
                // earlier values.
                if (!CLSGlobals.Ablaufdialog_Init)
                {
                    CLSGlobals.AbbrClKlangtakt = CLSGlobals.ClKlangtakt;
                    CLSGlobals.AbbrClKlangmodus = CLSGlobals.ClKlangmodus;
                    CLSGlobals.AbbrMusterausgabe = CLSGlobals.Musterausgabe;
                    CLSGlobals.AbbrClLeerfeldpos = CLSGlobals.ClLeerfeldpos;
                    CLSGlobals.AbbrClKlangtiefe = CLSGlobals.ClKlangtiefe;
                }
                this.KlangInit = false;
            }
            catch (Exception exception)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(exception, true);
                // Reset here too, because an exception skips the reset at the end of the try
                // block; left true, it would make the ValueChanged handlers ignore all later user
                // input.
                this.KlangInit = false;
            }
        }

        /// <summary>
        /// Shared Click handler for the two checkboxes of this page, told apart by comparing sender
        /// with each field. The finally block makes sure ThreadSynchroEnde runs even when an
        /// exception is caught and logged.
        /// </summary>
        private void KlangDialogseite_CheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                // A sender that is not a CheckBox makes this cast throw, which the catch turns
                // into a beep and a log entry.
                CheckBox drehRgl = (CheckBox) sender;
                if (drehRgl == this.Klang_CheckBox)
                {
                    // The sound switch is not toggled here; the click is forwarded to the fourth
                    // item of the first main menu, so that item's handler decides the resulting
                    // state.
                    BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].PerformClick();
                }
                else if (drehRgl == this.nur_Muster_CheckBox)
                {
                    // For a CheckBox, Checked is already toggled when Click is raised, so
                    // Musterausgabe receives the new state.
                    CLSGlobals.Musterausgabe = this.nur_Muster_CheckBox.Checked;
                }
            }
            catch (Exception exception)
            {
                // Plays the system's error sound as audible feedback before the exception is
                // logged.
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(exception, true);
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Writes the trackbar position back as ClKlangtakt. Nothing happens while KlangInit is set
        /// or when the converted value already equals the stored one, so programmatic or no-op
        /// moves neither call ThreadSynchroStart nor rewrite the global.
        /// </summary>
        private void Klangtakt_TrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (!this.KlangInit && (CLSGlobals.ClKlangtakt != this.Takt_Variable(this.Klangtakt_TrackBar.Value)))
            {
                try
                {
                    BGlobals.BPrj.ThreadSynchroStart();
                    CLSGlobals.ClKlangtakt = this.Takt_Variable(this.Klangtakt_TrackBar.Value);
                }
                finally
                {
                    BGlobals.BPrj.ThreadSynchroEnde();
                }
            }
        }

        /// <summary>
        /// Maps a slider position from 0 to 1000 onto TAKTVAR_TABELLE by linear interpolation, each
        /// 100 slider steps covering one table interval, so entries 0 to 10 are read. Example:
        /// position 250 gives index 2 and an offset of 50, returning T[2] + 50 * (T[3] - T[2]) /
        /// 100, halfway between entries 2 and 3, with integer division truncating.
        /// </summary>
        private int Takt_Variable(int Sliderpos)
        {
            // Capping at 9 keeps index + 1 at most 10: position 1000 gives index 9 and offset 100,
            // so the result is T[9] + (T[10] - T[9]), exactly T[10].
            int index = Math.Min(Sliderpos / 100, 9);
            return (CLSGlobals.TAKTVAR_TABELLE[index] + (((Sliderpos - index * 100) * (CLSGlobals.TAKTVAR_TABELLE[index + 1] - CLSGlobals.TAKTVAR_TABELLE[index])) / 100));
        }

        /// <summary>
        /// Inverse of Takt_Variable: finds the table interval containing the value and returns its
        /// position on the 0 to 1000 slider. The linear search relies on TAKTVAR_TABELLE rising
        /// from entry to entry.
        /// </summary>
        private int Takt_Sliderposition(int Taktvariable)
        {
            // Clamping to entry 10 lets the search stop at index 10 at the latest and keeps the
            // result at most 1000.
            if (Taktvariable > CLSGlobals.TAKTVAR_TABELLE[10])
            {
                Taktvariable = CLSGlobals.TAKTVAR_TABELLE[10];
            }
            int index = 0;
            // Stops at the first entry not smaller than the value; stepping back one then picks
            // the interval whose upper end is that entry. Example: a value equal to T[3] stops at
            // 3, steps back to 2 and yields 200 + (T[3] - T[2]) * 100 / (T[3] - T[2]) = 300.
            while (Taktvariable > CLSGlobals.TAKTVAR_TABELLE[index])
            {
                index++;
            }
            if (index > 0)
            {
                index--;
            }
            // Both conversions truncate, so turning a position into a value and back can come out
            // lower than the starting position.
            return ((index * 100) + (((Taktvariable - CLSGlobals.TAKTVAR_TABELLE[index]) * 100) / (CLSGlobals.TAKTVAR_TABELLE[index + 1] - CLSGlobals.TAKTVAR_TABELLE[index])));
        }

        /// <summary>
        /// Shared Click handler for the six Klangmodus radio buttons. It reads which button is
        /// checked rather than the sender and stores codes 1 to 6 in the order Klang_Init reads
        /// them; if none is checked ClKlangmodus keeps its value.
        /// </summary>
        private void KlangmodusRadioButton_Click(object sender, EventArgs e)
        {
            BGlobals.BPrj.ThreadSynchroStart();
            if (this.von_oben_RadioButton.Checked)
            {
                CLSGlobals.ClKlangmodus = 1;
            }
            else if (this.von_links_RadioButton.Checked)
            {
                CLSGlobals.ClKlangmodus = 2;
            }
            else if (this.von_aussen_RadioButton.Checked)
            {
                CLSGlobals.ClKlangmodus = 3;
            }
            else if (this.von_unten_RadioButton.Checked)
            {
                CLSGlobals.ClKlangmodus = 4;
            }
            else if (this.von_rechts_RadioButton.Checked)
            {
                CLSGlobals.ClKlangmodus = 5;
            }
            else if (this.von_innen_RadioButton.Checked)
            {
                CLSGlobals.ClKlangmodus = 6;
            }
            // Set to 10 on every click, even when the mode did not change; the Raumgroesse
            // handlers set 3 instead.
            CLSGlobals.ClGrafikklangInit = 10;
            BGlobals.BPrj.ThreadSynchroEnde();
        }

        /// <summary>
        /// Stores the checked Leerfeldpos radio button as code 1 to 5 (Halten, Mitte, vorne,
        /// hinten, Zufall), the numbering Klang_Init uses to restore the selection. If none is
        /// checked ClLeerfeldpos keeps its old value, and unlike the Klangmodus handler no
        /// ClGrafikklangInit value is set.
        /// </summary>
        private void LeerfeldposRadioButton_Click(object sender, EventArgs e)
        {
            BGlobals.BPrj.ThreadSynchroStart();
            if (this.LFP_Halten_RadioButton.Checked)
            {
                CLSGlobals.ClLeerfeldpos = 1;
            }
            else if (this.LFP_Mitte_RadioButton.Checked)
            {
                CLSGlobals.ClLeerfeldpos = 2;
            }
            else if (this.LFP_vorne_RadioButton.Checked)
            {
                CLSGlobals.ClLeerfeldpos = 3;
            }
            else if (this.LFP_hinten_RadioButton.Checked)
            {
                CLSGlobals.ClLeerfeldpos = 4;
            }
            else if (this.LFP_Zufall_RadioButton.Checked)
            {
                CLSGlobals.ClLeerfeldpos = 5;
            }
            BGlobals.BPrj.ThreadSynchroEnde();
        }

        /// <summary>
        /// Validates the typed Raumgroesse when the textbox loses focus. The previous ClKlangtiefe
        /// is saved first, so any failure (text that is not a number, a number too large for Int32,
        /// or a negative one) restores both the global and the text.
        /// </summary>
        private void Raumgroesse_TextBox_LostFocus(object sender, EventArgs e)
        {
            int num = CLSGlobals.ClKlangtiefe;
            try
            {
                BGlobals.BPrj.ThreadSynchroStart();
                // ClKlangtiefe is overwritten before it is checked, which is why the saved num is
                // needed for the fallback in the catch.
                CLSGlobals.ClKlangtiefe = Convert.ToInt32(this.Raumgroesse_TextBox.Text);
                if (CLSGlobals.ClKlangtiefe < 0)
                {
                    // Throwing routes negative numbers through the same catch as unparsable text:
                    // beep, then restore.
                    throw new FormatException();
                }
                // Values up to Maximum - 1 are kept as typed; larger ones are clamped. Example:
                // with Maximum 100, typing 150 stores 99 and rewrites the box to 99. Setting Value
                // raises ValueChanged, but that handler finds ClKlangtiefe already equal to Value
                // and returns.
                if (CLSGlobals.ClKlangtiefe < this.Raumgroesse_ScrollBar.Maximum)
                {
                    this.Raumgroesse_ScrollBar.Value = CLSGlobals.ClKlangtiefe;
                }
                else
                {
                    CLSGlobals.ClKlangtiefe = this.Raumgroesse_ScrollBar.Maximum - 1;
                    this.Raumgroesse_ScrollBar.Value = CLSGlobals.ClKlangtiefe;
                    this.Raumgroesse_TextBox.Text = CLSGlobals.ClKlangtiefe.ToString();
                }
                // Code 3 is set only after a successful parse; the catch path leaves
                // ClGrafikklangInit untouched.
                CLSGlobals.ClGrafikklangInit = 3;
            }
            catch
            {
                SystemSounds.Hand.Play();
                CLSGlobals.ClKlangtiefe = num;
                this.Raumgroesse_TextBox.Text = num.ToString();
            }
            finally
            {
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Writes a scrollbar move into ClKlangtiefe, skipping the work during Klang_Init and when
        /// the value is unchanged. Out-of-range values wrap around: below 0 becomes Maximum - 1,
        /// and Maximum or more becomes 0.
        /// </summary>
        private void Raumgroesse_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (!this.KlangInit && (CLSGlobals.ClKlangtiefe != this.Raumgroesse_ScrollBar.Value))
            {
                try
                {
                    BGlobals.BPrj.ThreadSynchroStart();
                    CLSGlobals.ClKlangtiefe = this.Raumgroesse_ScrollBar.Value;
                    if (CLSGlobals.ClKlangtiefe < 0)
                    {
                        CLSGlobals.ClKlangtiefe = this.Raumgroesse_ScrollBar.Maximum - 1;
                    }
                    else if (CLSGlobals.ClKlangtiefe >= this.Raumgroesse_ScrollBar.Maximum)
                    {
                        CLSGlobals.ClKlangtiefe = 0;
                    }
                    // Writing Value back after a wrap raises ValueChanged again, but that nested
                    // call finds ClKlangtiefe equal to Value and returns at once. Setting Text
                    // does not trigger the LostFocus validation.
                    this.Raumgroesse_TextBox.Text = CLSGlobals.ClKlangtiefe.ToString();
                    this.Raumgroesse_ScrollBar.Value = CLSGlobals.ClKlangtiefe;
                    CLSGlobals.ClGrafikklangInit = 3;
                }
                finally
                {
                    BGlobals.BPrj.ThreadSynchroEnde();
                }
            }
        }

        /// <summary>
        /// Fills the Sounds page the same way Klang_Init fills the Klang page: re-queued onto the
        /// UI thread if needed, SoundsInit set while it works, exceptions logged instead of thrown.
        /// </summary>
        public void Sounds_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(new DialogDelegate(this.Sounds_Init), new object[] { Kontrollen_Init, Text_Init });
                    return;
                }
                this.SoundsInit = true;
                // With TESTVERSION set, themes 2 to 4, sound checkboxes 5 to 24 and the load and
                // save buttons are disabled, and the settings are forced to match. This runs
                // before the Kontrollen_Init block, so the controls filled there show the
                // restricted values.
                if (BGlobals.TESTVERSION)
                {
                    bool flag2;
                    // Chained assignment: flag2 receives false, and that same false is passed on
                    // to every Enabled in the following lines.
                    this.Klangthema_2_RadioButton.Enabled = this.Klangthema_3_RadioButton.Enabled = this.Klangthema_4_RadioButton.Enabled = flag2 = false;
                    CLSGlobals.ClKlangthema = 1;
                    this.Sound_6_CheckBox.Enabled = this.Sound_7_CheckBox.Enabled = this.Sound_5_CheckBox.Enabled = flag2;
                    this.Sound_9_CheckBox.Enabled = this.Sound_10_CheckBox.Enabled = this.Sound_8_CheckBox.Enabled = flag2;
                    this.Sound_12_CheckBox.Enabled = this.Sound_13_CheckBox.Enabled = this.Sound_11_CheckBox.Enabled = flag2;
                    this.Sound_15_CheckBox.Enabled = this.Sound_16_CheckBox.Enabled = this.Sound_14_CheckBox.Enabled = flag2;
                    this.Sound_18_CheckBox.Enabled = this.Sound_19_CheckBox.Enabled = this.Sound_17_CheckBox.Enabled = flag2;
                    this.Sound_21_CheckBox.Enabled = this.Sound_22_CheckBox.Enabled = this.Sound_20_CheckBox.Enabled = flag2;
                    this.Sound_24_CheckBox.Enabled = this.Sound_23_CheckBox.Enabled = flag2;
                    // Masking with 15 keeps bits 0 to 3, the bits of sounds 1 to 4, and clears the
                    // rest; for example 0x3F becomes 0x0F.
                    CLSGlobals.ClSounds &= 15;
                    this.Klang_Laden_Button.Enabled = this.Klang_Speichern_Button.Enabled = flag2;
                }
                if (Kontrollen_Init)
                {
                    // ClSounds is a bit mask in which sound n uses bit n - 1: Sound_1 is 1,
                    // Sound_5 is 0x10 and Sound_24 is 0x800000, 24 bits in all.
                    this.Sound_1_CheckBox.Checked = (CLSGlobals.ClSounds & 1) != 0;
                    this.Sound_2_CheckBox.Checked = (CLSGlobals.ClSounds & 2) != 0;
                    this.Sound_3_CheckBox.Checked = (CLSGlobals.ClSounds & 4) != 0;
                    this.Sound_4_CheckBox.Checked = (CLSGlobals.ClSounds & 8) != 0;
                    this.Sound_5_CheckBox.Checked = (CLSGlobals.ClSounds & 0x10) != 0;
                    this.Sound_6_CheckBox.Checked = (CLSGlobals.ClSounds & 0x20) != 0;
                    this.Sound_7_CheckBox.Checked = (CLSGlobals.ClSounds & 0x40) != 0;
                    this.Sound_8_CheckBox.Checked = (CLSGlobals.ClSounds & 0x80) != 0;
                    this.Sound_9_CheckBox.Checked = (CLSGlobals.ClSounds & 0x100) != 0;
                    this.Sound_10_CheckBox.Checked = (CLSGlobals.ClSounds & 0x200) != 0;
                    this.Sound_11_CheckBox.Checked = (CLSGlobals.ClSounds & 0x400) != 0;
                    this.Sound_12_CheckBox.Checked = (CLSGlobals.ClSounds & 0x800) != 0;
                    this.Sound_13_CheckBox.Checked = (CLSGlobals.ClSounds & 0x1000) != 0;
                    this.Sound_14_CheckBox.Checked = (CLSGlobals.ClSounds & 0x2000) != 0;
                    this.Sound_15_CheckBox.Checked = (CLSGlobals.ClSounds & 0x4000) != 0;
                    this.Sound_16_CheckBox.Checked = (CLSGlobals.ClSounds & 0x8000) != 0;
                    this.Sound_17_CheckBox.Checked = (CLSGlobals.ClSounds & 0x10000) != 0;
                    this.Sound_18_CheckBox.Checked = (CLSGlobals.ClSounds & 0x20000) != 0;
                    this.Sound_19_CheckBox.Checked = (CLSGlobals.ClSounds & 0x40000) != 0;
                    this.Sound_20_CheckBox.Checked = (CLSGlobals.ClSounds & 0x80000) != 0;
                    this.Sound_21_CheckBox.Checked = (CLSGlobals.ClSounds & 0x100000) != 0;
                    this.Sound_22_CheckBox.Checked = (CLSGlobals.ClSounds & 0x200000) != 0;
                    this.Sound_23_CheckBox.Checked = (CLSGlobals.ClSounds & 0x400000) != 0;
                    this.Sound_24_CheckBox.Checked = (CLSGlobals.ClSounds & 0x800000) != 0;
                    CLSGlobals.ClSoundsFocusNr = 1;
                    // The volume slider runs from -100 to 0, with TickFrequency set to -10;
                    // Lautstaerke_Sliderposition converts entry 0 of ClSoundsLautstaerke into its
                    // position.
                    this.Lautstaerke_TrackBar.SetRange(-100, 0);
                    this.Lautstaerke_TrackBar.TickFrequency = -10;
                    this.Lautstaerke_TrackBar.Value = this.Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[0]);
                    // Themes 1 to 4 select the matching radio button; any other value leaves the
                    // selection as it was.
                    switch (CLSGlobals.ClKlangthema)
                    {
                        case 1:
                            this.Klangthema_1_RadioButton.Checked = true;
                            break;

                        case 2:
                            this.Klangthema_2_RadioButton.Checked = true;
                            break;

                        case 3:
                            this.Klangthema_3_RadioButton.Checked = true;
                            break;

                        case 4:
                            this.Klangthema_4_RadioButton.Checked = true;
                            break;
                    }
                }
                if (Text_Init)
                {
                    this.Sounds_GroupBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 0, 0];
                    this.DialogToolTip.SetToolTip(this.Sounds_GroupBox, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 0, 1]);
                    // Runs index from 1 to 24 (0x18) and picks the checkbox through the switch.
                    // Sounds 1 to 8 get the row 1 caption followed directly by the number, sound 9
                    // gets the caption, a space and the number, and sounds 10 to 24 get the bare
                    // number.
                    for (int index = 1; index <= 0x18; index++)
                    {
                        switch (index)
                        {
                            case 1:
                                this.Sound_1_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + index.ToString();
                                break;

                            case 2:
                                this.Sound_2_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + index.ToString();
                                break;

                            case 3:
                                this.Sound_3_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + index.ToString();
                                break;

                            case 4:
                                this.Sound_4_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + index.ToString();
                                break;

                            case 5:
                                this.Sound_5_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + index.ToString();
                                break;

                            case 6:
                                this.Sound_6_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + index.ToString();
                                break;

                            case 7:
                                this.Sound_7_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + index.ToString();
                                break;

                            case 8:
                                this.Sound_8_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + index.ToString();
                                break;

                            case 9:
                                this.Sound_9_CheckBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 1, 0] + " " + index.ToString();
                                break;

                            case 10:
                                this.Sound_10_CheckBox.Text = index.ToString();
                                break;

                            case 11:
                                this.Sound_11_CheckBox.Text = index.ToString();
                                break;

                            case 12:
                                this.Sound_12_CheckBox.Text = index.ToString();
                                break;

                            case 13:
                                this.Sound_13_CheckBox.Text = index.ToString();
                                break;

                            case 14:
                                this.Sound_14_CheckBox.Text = index.ToString();
                                break;

                            case 15:
                                this.Sound_15_CheckBox.Text = index.ToString();
                                break;

                            case 0x10:
                                this.Sound_16_CheckBox.Text = index.ToString();
                                break;

                            case 0x11:
                                this.Sound_17_CheckBox.Text = index.ToString();
                                break;

                            case 0x12:
                                this.Sound_18_CheckBox.Text = index.ToString();
                                break;

                            case 0x13:
                                this.Sound_19_CheckBox.Text = index.ToString();
                                break;

                            case 20:
                                this.Sound_20_CheckBox.Text = index.ToString();
                                break;

                            case 0x15:
                                this.Sound_21_CheckBox.Text = index.ToString();
                                break;

                            case 0x16:
                                this.Sound_22_CheckBox.Text = index.ToString();
                                break;

                            case 0x17:
                                this.Sound_23_CheckBox.Text = index.ToString();
                                break;

                            case 0x18:
                                this.Sound_24_CheckBox.Text = index.ToString();
                                break;
                        }
                    }
                    this.Lautstaerke_GroupBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 2, 0];
                    this.DialogToolTip.SetToolTip(this.Lautstaerke_GroupBox, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 2, 1]);
                    this.DialogToolTip.SetToolTip(this.Lautstaerke_TrackBar, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 2, 1]);
                    this.DialogHilfe.SetHelpString(this.Lautstaerke_TrackBar, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[helplang, 2, 2]);
                    this.DialogHilfe.SetShowHelp(this.Lautstaerke_TrackBar, false);
                    this.Klangthema_GroupBox.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 3, 0];
                    this.DialogToolTip.SetToolTip(this.Klangthema_GroupBox, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                    this.Klangthema_1_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 4, 0];
                    // All four theme buttons reuse the group's tooltip from row 3, column 1; rows
                    // 4 to 7 supply only their captions.
                    this.DialogToolTip.SetToolTip(this.Klangthema_1_RadioButton, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                    this.Klangthema_2_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 5, 0];
                    this.DialogToolTip.SetToolTip(this.Klangthema_2_RadioButton, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                    this.Klangthema_3_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 6, 0];
                    this.DialogToolTip.SetToolTip(this.Klangthema_3_RadioButton, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                    this.Klangthema_4_RadioButton.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 7, 0];
                    this.DialogToolTip.SetToolTip(this.Klangthema_4_RadioButton, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 3, 1]);
                    this.Klang_Speichern_Button.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 8, 0];
                    this.DialogToolTip.SetToolTip(this.Klang_Speichern_Button, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 8, 1]);
                    this.DialogHilfe.SetHelpString(this.Klang_Speichern_Button, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[helplang, 8, 2]);
                    this.DialogHilfe.SetShowHelp(this.Klang_Speichern_Button, false);
                    this.Klang_Laden_Button.Text = ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 9, 0];
                    this.DialogToolTip.SetToolTip(this.Klang_Laden_Button, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[userlang, 9, 1]);
                    this.DialogHilfe.SetHelpString(this.Klang_Laden_Button, ABLAUF_DIALOG.AD_Texte.SoundsDlg_Texte[helplang, 9, 2]);
                    this.DialogHilfe.SetShowHelp(this.Klang_Laden_Button, false);
                }
                // Same rule as on the Klang page: AbbrClSounds is copied only when
                // Ablaufdialog_Init is false, and with TESTVERSION set it receives the already
                // masked value.
                if (!CLSGlobals.Ablaufdialog_Init)
                {
                    CLSGlobals.AbbrClSounds = CLSGlobals.ClSounds;
                }
                this.SoundsInit = false;
            }
            catch (Exception exception)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(exception, true);
                // Resetting here keeps SoundsInit from staying true after a failure partway
                // through.
                this.SoundsInit = false;
            }
        }
    }
}
