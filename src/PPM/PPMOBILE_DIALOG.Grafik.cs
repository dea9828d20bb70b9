/*
 * Event handlers and initialisation of the graphics pages, plus the checkbox handler of the second
 * basis page. Each page has an Init flag that Init methods, and some handlers, set while they
 * change controls, so handlers that test the flag return early instead of writing the values back
 * into PPMGlobals. Handlers change PPMGlobals between ThreadSynchroStart and ThreadSynchroEnde in
 * a finally block and then raise flags such as PPM_Init, Neue_Rotation or a _Neu field set to 255.
 * Text boxes are checked on LostFocus and roll back with an error sound on bad input; scroll bars
 * write their value directly and some mirror it into the text box.
 */
namespace PPM
{
    using System;
    using System.Windows.Forms;
    using System.Media;

    public partial class PPMOBILE_DIALOG : Form
    {
        private void Basis2Dialogseite_CheckBox_Click(object sender, EventArgs e)
        {
            CheckBox cb;

            // Ignored while the page is being initialised.
            if (this.Basis2Init)
            {
                return;
            }
            try
            {
                // The lock is taken inside the try, and the finally releases it even after an
                // exception.
                this.BGlobals.BPrj.ThreadSynchroStart();
                cb = (CheckBox)sender;
                if (cb == this.BWR_zufaellig_CheckBox)
                {
                    this.PPMGlobals.Bbw_zufaellig = this.BWR_zufaellig_CheckBox.Checked;
                }
                else if (cb == this.BWR_BSSensor_CheckBox)
                {
                    // The sensor option is refused while the blocker is on: a question sound plays
                    // and the box is cleared.
                    if (!this.PPMGlobals.Mit_Blocker)
                        this.PPMGlobals.Bbw_BSSensor = this.BWR_BSSensor_CheckBox.Checked;
                    else
                    {
                        SystemSounds.Question.Play();
                        // The chained assignment clears both the setting and the checkbox in one
                        // step.
                        this.PPMGlobals.Bbw_BSSensor = this.BWR_BSSensor_CheckBox.Checked = false;
                    }
                    // Unchecking, or refusing because of the blocker, shuts the sensor down
                    // through BSSensor_Exit.
                    if (this.PPMGlobals.Bbw_BSSensor)
                    {
                        // If the sensor cannot be started the option is cleared again and message
                        // 4 is shown in the user language.
                        if (!this.BGlobals.BPrj.BSSensor_Init())
                        {
                            this.PPMGlobals.Bbw_BSSensor = this.BWR_BSSensor_CheckBox.Checked = false;
                            SystemSounds.Question.Play();
                            MessageBox.Show(PPM_TEXTE.MessageBoxTexte[this.BGlobals.User_Language - 1, 4],
                                PPM_TEXTE.ProjektTexte[this.BGlobals.User_Language - 1, 0], MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                        // Random ball movement is switched off whenever the sensor was requested,
                        // even when its start failed just above.
                        this.PPMGlobals.Bbw_zufaellig = false;
                        this.BWR_zufaellig_CheckBox.Checked = false;
                    }
                    else
                        this.BGlobals.BPrj.BSSensor_Exit();
                }
            }
            catch (Exception Ausnahme)
            {
                // An error gives an error sound and is logged; the lock is still released in
                // finally.
                SystemSounds.Hand.Play();
                this.BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        public void Grafik_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                // From another thread the call is posted to the UI thread and this call returns.
                if (this.InvokeRequired)
                {
                    DialogDelegate D = new DialogDelegate(this.Grafik_Init);
                    this.BeginInvoke(D, new Object[] { Kontrollen_Init, Text_Init });
                    return;
                }
                // GrafikInit mutes the page handlers while controls are set below.
                this.GrafikInit = true;
                if (this.BGlobals.TESTVERSION)
                {
                    // The test version locks the first pattern and the ambient light group.
                    this.RGMuster1RadioButton.Enabled = false;
                    this.Umgebungslicht_GroupBox.Enabled = false;
                }
                if (Kontrollen_Init)
                {
                    // Raumgrafik 0 to 4 selects one radio button; any other value leaves the
                    // buttons as they are.
                    switch (this.PPMGlobals.Raumgrafik)
                    {
                    case 0:
                        this.RGMuster1RadioButton.Checked = true;
                        break;
                    case 1:
                        this.RGMuster2RadioButton.Checked = true;
                        break;
                    case 2:
                        this.RGFarbenRadioButton.Checked = true;
                        break;
                    case 3:
                        this.RGdurchsichtigRadioButton.Checked = true;
                        break;
                    case 4:
                        this.RGkeineRadioButton.Checked = true;
                        break;
                    }
                    // Objekt_Art is a bit mask: 1 football, 2 ball, 4 handball; e.g. 5 checks
                    // football and handball only.
                    this.Fussball_CheckBox.Checked = (this.PPMGlobals.Objekt_Art & 1) != 0;
                    this.Kugel_CheckBox.Checked = (this.PPMGlobals.Objekt_Art & 2) != 0;
                    this.Handball_CheckBox.Checked = (this.PPMGlobals.Objekt_Art & 4) != 0;
                    this.Umgebungslicht_CheckBox.Checked = this.PPMGlobals.Lichtsensor_aktiv;
                    this.Umgebungslicht_TextBox.Text = this.PPMGlobals.Umgebungslichtwert.ToString();
                    // The text box shows the stored value while the scroll bar is capped at its
                    // Maximum, e.g. with a Maximum of 100 a value of 250 puts the bar at 100.
                    if (this.PPMGlobals.Umgebungslichtwert <= this.Umgebungslicht_ScrollBar.Maximum)
                        this.Umgebungslicht_ScrollBar.Value = this.PPMGlobals.Umgebungslichtwert;
                    else
                        this.Umgebungslicht_ScrollBar.Value = this.Umgebungslicht_ScrollBar.Maximum;
                }
                if (Text_Init)
                {
                    // The room graphic captions come from the menu text table, so they match the
                    // menu entries the radio buttons click.
                    this.RaumgrafikGroupBox.Text = this.PPMDlgTexte.Grafik_Texte[this.userlang, 0, 0];
                    this.DialogToolTip.SetToolTip(this.RaumgrafikGroupBox, this.PPMDlgTexte.Grafik_Texte[this.userlang, 0, 1]);
                    this.RGMuster1RadioButton.Text = PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 0, 0];
                    this.DialogToolTip.SetToolTip(this.RGMuster1RadioButton, PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 0, 1]);
                    this.RGMuster2RadioButton.Text = PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 1, 0];
                    this.DialogToolTip.SetToolTip(this.RGMuster2RadioButton, PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 1, 1]);
                    this.RGFarbenRadioButton.Text = PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 2, 0];
                    this.DialogToolTip.SetToolTip(this.RGFarbenRadioButton, PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 2, 1]);
                    this.RGdurchsichtigRadioButton.Text = PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 3, 0];
                    this.DialogToolTip.SetToolTip(this.RGdurchsichtigRadioButton, PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 3, 1]);
                    this.RGkeineRadioButton.Text = PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 4, 0];
                    this.DialogToolTip.SetToolTip(this.RGkeineRadioButton, PPM_MENUE_TEXTE.RaumgrafikMenueTexte[this.userlang, 4, 1]);
                    this.Objekte_GroupBox.Text = this.PPMDlgTexte.Grafik_Texte[this.userlang, 1, 0];
                    this.DialogToolTip.SetToolTip(this.Objekte_GroupBox, this.PPMDlgTexte.Grafik_Texte[this.userlang, 1, 1]);
                    this.Fussball_CheckBox.Text = this.PPMDlgTexte.Grafik_Texte[this.userlang, 2, 0];
                    this.Kugel_CheckBox.Text = this.PPMDlgTexte.Grafik_Texte[this.userlang, 3, 0];
                    this.Handball_CheckBox.Text = this.PPMDlgTexte.Grafik_Texte[this.userlang, 4, 0];
                    this.Umgebungslicht_GroupBox.Text = this.PPMDlgTexte.Grafik_Texte[this.userlang, 5, 0];
                    this.DialogToolTip.SetToolTip(this.Umgebungslicht_TextBox, this.PPMDlgTexte.Grafik_Texte[this.userlang, 5, 1]);
                    this.Umgebungslicht_CheckBox.Text = this.PPMDlgTexte.Grafik_Texte[this.userlang, 6, 0];
                    this.DialogToolTip.SetToolTip(this.Umgebungslicht_CheckBox, this.PPMDlgTexte.Grafik_Texte[this.userlang, 6, 1]);
                }
                // Snapshot for Cancel, taken only on the first load after opening.
                if (!this.PPMGlobals.PPMDialog_Init)
                {
                    this.PPMGlobals.Raumgrafik_Alt = this.PPMGlobals.Raumgrafik;
                    this.PPMGlobals.Objekt_Art_Alt = this.PPMGlobals.Objekt_Art;
                    this.PPMGlobals.Umgebungslichtwert_Alt = this.PPMGlobals.Umgebungslichtwert;
                    this.PPMGlobals.Lichtsensor_aktiv_Alt = this.PPMGlobals.Lichtsensor_aktiv;
                }
                this.GrafikInit = false;
            }
            catch (Exception Ausnahme)
            {
                this.BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
                // Reset in the catch too, or every handler of this page would stay muted.
                this.GrafikInit = false;
            }
        }
        private void RGRadioButton_Click(object sender, EventArgs e)
        {
            // Default 2 is used when no button is checked. There is no GrafikInit test here; the
            // change is applied by clicking menu 0, submenu 3, item wert, the same entry Cancel
            // uses to restore.
            int wert = 2;

            if (this.RGMuster1RadioButton.Checked)
                wert = 0;
            else if (this.RGMuster2RadioButton.Checked)
                wert = 1;
            else if (this.RGFarbenRadioButton.Checked)
                wert = 2;
            else if (this.RGdurchsichtigRadioButton.Checked)
                wert = 3;
            else if (this.RGkeineRadioButton.Checked)
                wert = 4;
            this.BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[3].MenuItems[wert].PerformClick();
        }
        private void GrafikDialogseite_CheckBox_Click(object sender, EventArgs e)
        {
            CheckBox cb;

            // Ignored while the page is being initialised.
            if (this.GrafikInit)
            {
                return;
            }
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                cb = (CheckBox)sender;
                if (cb == this.Fussball_CheckBox)
                {
                    // The object checkboxes set PPM_Init to 2 and set their bit with OR or clear
                    // it with a mask, e.g. 7 with the ball box cleared becomes 7 & 253 = 5.
                    this.PPMGlobals.PPM_Init = 2;
                    if (this.Fussball_CheckBox.Checked)
                        this.PPMGlobals.Objekt_Art |= 1;
                    else
                        this.PPMGlobals.Objekt_Art &= 254;
                }
                else if (cb == this.Kugel_CheckBox)
                {
                    this.PPMGlobals.PPM_Init = 2;
                    if (this.Kugel_CheckBox.Checked)
                        this.PPMGlobals.Objekt_Art |= 2;
                    else
                        this.PPMGlobals.Objekt_Art &= 253;
                }
                else if (cb == this.Handball_CheckBox)
                {
                    this.PPMGlobals.PPM_Init = 2;
                    if (this.Handball_CheckBox.Checked)
                        this.PPMGlobals.Objekt_Art |= 4;
                    else
                        this.PPMGlobals.Objekt_Art &= 251;
                }
                else if (cb == this.Umgebungslicht_CheckBox)
                {
                    // Checking starts the light sensor; if Lichtsensor_Init fails the option is
                    // cleared and message 3 appears. Unchecking calls Lichtsensor_Exit.
                    this.PPMGlobals.Lichtsensor_aktiv = this.Umgebungslicht_CheckBox.Checked;
                    if (this.PPMGlobals.Lichtsensor_aktiv)
                    {
                        if (!this.BGlobals.BPrj.Lichtsensor_Init())
                        {
                            this.PPMGlobals.Lichtsensor_aktiv = this.Umgebungslicht_CheckBox.Checked = false;
                            SystemSounds.Question.Play();
                            MessageBox.Show(PPM_TEXTE.MessageBoxTexte[this.BGlobals.User_Language - 1, 3],
                                PPM_TEXTE.ProjektTexte[this.BGlobals.User_Language - 1, 0], MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        }
                    }
                    else
                        this.BGlobals.BPrj.Lichtsensor_Exit();
                }
            }
            catch (Exception Ausnahme)
            {
                SystemSounds.Hand.Play();
                this.BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Umgebungslicht_TextBox_LostFocus(object sender, EventArgs e)
        {
            // The old value is kept to roll back on bad input.
            int wert = this.PPMGlobals.Umgebungslichtwert;

            int neu;

            // Nothing happens during initialisation or when the text parses to the current value;
            // text that does not parse goes on to Convert below, which throws and rolls back.
            if (this.GrafikInit || (int.TryParse(this.Umgebungslicht_TextBox.Text, out neu) && this.PPMGlobals.Umgebungslichtwert == neu))
                return;
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();

                this.PPMGlobals.Umgebungslichtwert = Convert.ToInt32(this.Umgebungslicht_TextBox.Text);
                // Negative values are rejected through the catch; there is no upper bound here,
                // only the scroll bar is capped.
                if (this.PPMGlobals.Umgebungslichtwert < 0) throw new Exception();
                // Pause_Aussetzen and neuer_Umgebungslichtwert tell the rest of the program that a
                // new light value is waiting.
                this.BGlobals.Pause_Aussetzen = true;
                this.PPMGlobals.neuer_Umgebungslichtwert = true;
                // GrafikInit is raised while the bar is set, so its ValueChanged handler returns;
                // otherwise a capped bar, e.g. 250 shown as Maximum, would write Maximum back over
                // the typed value.
                this.GrafikInit = true;
                if (this.PPMGlobals.Umgebungslichtwert < this.Umgebungslicht_ScrollBar.Maximum)
                    this.Umgebungslicht_ScrollBar.Value = this.PPMGlobals.Umgebungslichtwert;
                else
                    this.Umgebungslicht_ScrollBar.Value = this.Umgebungslicht_ScrollBar.Maximum;
                this.GrafikInit = false;
            }
            catch
            {
                SystemSounds.Hand.Play();
                this.PPMGlobals.Umgebungslichtwert = wert;
                this.Umgebungslicht_TextBox.Text = wert.ToString();
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Umgebungslicht_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Returns during initialisation and when the bar already matches the setting, e.g.
            // after the text box handler moved it.
            if (this.GrafikInit || (this.PPMGlobals.Umgebungslichtwert == this.Umgebungslicht_ScrollBar.Value))
                return;
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();

                this.PPMGlobals.Umgebungslichtwert = this.Umgebungslicht_ScrollBar.Value;
                this.BGlobals.Pause_Aussetzen = true;
                this.PPMGlobals.neuer_Umgebungslichtwert = true;
                // The text box is kept in step, so its LostFocus later finds an equal value and
                // does nothing.
                this.Umgebungslicht_TextBox.Text = this.PPMGlobals.Umgebungslichtwert.ToString();
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        public void Grafik2_Init(bool Kontrollen_Init, bool Text_Init)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    DialogDelegate D = new DialogDelegate(this.Grafik2_Init);
                    this.BeginInvoke(D, new Object[] { Kontrollen_Init, Text_Init });
                    return;
                }
                this.Grafik2Init = true;
                // The test version caps the ball count bar at 3; the full version allows up to 500
                // balls by text entry but only 100 on the bar.
                if (this.BGlobals.TESTVERSION)
                    this.Ballanzahl_ScrollBar.Maximum = 3;
                else
                {
                    PPMGlobals.PPMKUGELMAX_ANZ = 500;
                    this.Ballanzahl_ScrollBar.Maximum = 100;
                }
                if (Kontrollen_Init)
                {
                    // As on the graphics page, the text boxes show the stored value and each bar
                    // is capped at its Maximum.
                    this.Ballanzahl_TextBox.Text = this.PPMGlobals.Kugelmax.ToString();
                    if (this.PPMGlobals.Kugelmax <= this.Ballanzahl_ScrollBar.Maximum)
                        this.Ballanzahl_ScrollBar.Value = this.PPMGlobals.Kugelmax;
                    else
                        this.Ballanzahl_ScrollBar.Value = this.Ballanzahl_ScrollBar.Maximum;
                    this.Ballgroesse_TextBox.Text = this.PPMGlobals.KgGrFaktor.ToString();
                    if (this.PPMGlobals.KgGrFaktor <= this.Ballgroesse_ScrollBar.Maximum)
                        this.Ballgroesse_ScrollBar.Value = this.PPMGlobals.KgGrFaktor;
                    else
                        this.Ballgroesse_ScrollBar.Value = this.Ballgroesse_ScrollBar.Maximum;
                    this.Raumtiefe_TextBox.Text = this.PPMGlobals.Raumfaktor.ToString();
                    if (this.PPMGlobals.Raumfaktor <= this.Raumtiefe_ScrollBar.Maximum)
                        this.Raumtiefe_ScrollBar.Value = this.PPMGlobals.Raumfaktor;
                    else
                        this.Raumtiefe_ScrollBar.Value = this.Raumtiefe_ScrollBar.Maximum;
                    this.Rotation_TextBox.Text = this.PPMGlobals.Rotation.ToString();
                    if (this.PPMGlobals.Rotation <= this.Rotation_ScrollBar.Maximum)
                        this.Rotation_ScrollBar.Value = this.PPMGlobals.Rotation;
                    else
                        this.Rotation_ScrollBar.Value = this.Rotation_ScrollBar.Maximum;
                    // Nonzero values check their boxes; each axis component of Drehachse has its
                    // own box.
                    this.BG_variabel_CheckBox.Checked = this.PPMGlobals.KgGrvariabel != 0;
                    this.Rotat_Zufall_CheckBox.Checked = this.PPMGlobals.Rotat_Zufall;
                    this.X_Achse_CheckBox.Checked = this.PPMGlobals.Drehachse.X != 0;
                    this.Y_Achse_CheckBox.Checked = this.PPMGlobals.Drehachse.Y != 0;
                    this.Z_Achse_CheckBox.Checked = this.PPMGlobals.Drehachse.Z != 0;
                }
                if (Text_Init)
                {
                    // Grafik2_Texte rows 0 to 10 match the controls in this order, with 0 for
                    // caption and 1 for tooltip; some tooltips sit on the text boxes rather than
                    // on the group boxes.
                    this.Ballanzahl_GroupBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 0, 0];
                    this.DialogToolTip.SetToolTip(this.Ballanzahl_TextBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 0, 1]);
                    this.Ballgroesse_GroupBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 1, 0];
                    this.DialogToolTip.SetToolTip(this.Ballgroesse_TextBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 1, 1]);
                    this.BG_variabel_CheckBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 2, 0];
                    this.DialogToolTip.SetToolTip(this.BG_variabel_CheckBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 2, 1]);
                    this.Raumtiefe_GroupBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 3, 0];
                    this.DialogToolTip.SetToolTip(this.Raumtiefe_TextBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 3, 1]);
                    this.Rotation_GroupBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 4, 0];
                    this.DialogToolTip.SetToolTip(this.Rotation_GroupBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 4, 1]);
                    this.Umdrehungen_GroupBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 5, 0];
                    this.DialogToolTip.SetToolTip(this.Rotation_TextBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 5, 1]);
                    this.Rotat_Zufall_CheckBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 6, 0];
                    this.DialogToolTip.SetToolTip(this.Rotat_Zufall_CheckBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 6, 1]);
                    this.Achsen_GroupBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 7, 0];
                    this.DialogToolTip.SetToolTip(this.Achsen_GroupBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 7, 1]);
                    this.X_Achse_CheckBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 8, 0];
                    this.DialogToolTip.SetToolTip(this.X_Achse_CheckBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 8, 1]);
                    this.Y_Achse_CheckBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 9, 0];
                    this.DialogToolTip.SetToolTip(this.Y_Achse_CheckBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 9, 1]);
                    this.Z_Achse_CheckBox.Text = this.PPMDlgTexte.Grafik2_Texte[this.userlang, 10, 0];
                    this.DialogToolTip.SetToolTip(this.Z_Achse_CheckBox, this.PPMDlgTexte.Grafik2_Texte[this.userlang, 10, 1]);
                }
                // Snapshot for Cancel, taken only on the first load after opening.
                if (!this.PPMGlobals.PPMDialog_Init)
                {
                    this.PPMGlobals.Kugelmax_Alt = this.PPMGlobals.Kugelmax;
                    this.PPMGlobals.KgGrFaktor_Alt = this.PPMGlobals.KgGrFaktor;
                    this.PPMGlobals.KgGrvariabel_Alt = this.PPMGlobals.KgGrvariabel;
                    this.PPMGlobals.Raumfaktor_Alt = this.PPMGlobals.Raumfaktor;
                    this.PPMGlobals.Rotation_Alt = this.PPMGlobals.Rotation;
                    this.PPMGlobals.Rotat_Zufall_Alt = this.PPMGlobals.Rotat_Zufall;
                    this.PPMGlobals.Drehachse_Alt = this.PPMGlobals.Drehachse;
                }
                this.Grafik2Init = false;
            }
            catch (Exception Ausnahme)
            {
                this.BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
                // Reset in the catch too, or the handlers of this page would stay muted.
                this.Grafik2Init = false;
            }
        }
        private void Grafik2Dialogseite_CheckBox_Click(object sender, EventArgs e)
        {
            CheckBox cb;

            // Ignored while the page is being initialised.
            if (this.Grafik2Init)
            {
                return;
            }
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                cb = (CheckBox)sender;
                // Variable ball size is stored as 1 or 0; it marks the size as changed with 255,
                // sets PPM_Init to 3 and reruns Kugelbegrenzung, which may update Kugel_d_min
                // through its ref argument.
                if (cb == this.BG_variabel_CheckBox)
                {
                    if (this.BG_variabel_CheckBox.Checked)
                        this.PPMGlobals.KgGrvariabel = 1;
                    else
                        this.PPMGlobals.KgGrvariabel = 0;
                    this.PPMGlobals.KgGrFaktor_Neu = 255;
                    this.PPMGlobals.PPM_Init = 3;
                    this.PPMGlobals.Perpetuum_Mobile.PPMProcs.Kugelbegrenzung(this.PPMGlobals.SpfGrmin,
                        ref this.PPMGlobals.Kugel_d_min, this.PPMGlobals.Mit_Blocker);
                }
                else if (cb == this.Rotat_Zufall_CheckBox)
                {
                    if (this.Rotat_Zufall_CheckBox.Checked)
                        this.PPMGlobals.Rotat_Zufall = true;
                    else
                        this.PPMGlobals.Rotat_Zufall = false;
                    // Neue_Rotation signals that rotation settings changed.
                    this.PPMGlobals.Neue_Rotation = true;
                }
                else if (cb == this.X_Achse_CheckBox)
                {
                    // Each axis box stores 1 or 0 in its component and raises Neue_Drehachse; the
                    // Y and Z boxes below do the same.
                    if (this.X_Achse_CheckBox.Checked)
                        this.PPMGlobals.Drehachse.X = 1;
                    else
                        this.PPMGlobals.Drehachse.X = 0;
                    this.PPMGlobals.Neue_Drehachse = true;
                }
                else if (cb == this.Y_Achse_CheckBox)
                {
                    if (this.Y_Achse_CheckBox.Checked)
                        this.PPMGlobals.Drehachse.Y = 1;
                    else
                        this.PPMGlobals.Drehachse.Y = 0;
                    this.PPMGlobals.Neue_Drehachse = true;
                }
                else if (cb == this.Z_Achse_CheckBox)
                {
                    if (this.Z_Achse_CheckBox.Checked)
                        this.PPMGlobals.Drehachse.Z = 1;
                    else
                        this.PPMGlobals.Drehachse.Z = 0;
                    this.PPMGlobals.Neue_Drehachse = true;
                }
            }
            catch (Exception Ausnahme)
            {
                SystemSounds.Hand.Play();
                this.BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Ballanzahl_TextBox_LostFocus(object sender, EventArgs e)
        {
            int wert = this.PPMGlobals.Kugelmax;

            int neu;

            // Returns during initialisation or when the text equals the current count; unparsable
            // text reaches Convert and rolls back.
            if (this.Grafik2Init || (int.TryParse(this.Ballanzahl_TextBox.Text, out neu) && this.PPMGlobals.Kugelmax == neu))
                return;
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                this.PPMGlobals.Kugelmax = Convert.ToInt32(this.Ballanzahl_TextBox.Text);
                // Valid counts run from 1 to PPMKUGELMAX_ANZ, e.g. 500 in the full version, so 0
                // or 600 roll back to the old count with an error sound.
                if ((this.PPMGlobals.Kugelmax < 1) || (this.PPMGlobals.Kugelmax > this.PPMGlobals.PPMKUGELMAX_ANZ))
                    throw new Exception();
                // A _Neu value of 255 marks the count as changed; while it is nonzero the scroll
                // bar handler ignores moves. PPM_AKNeu is also raised.
                this.PPMGlobals.Kugelmax_Neu = 255;
                this.PPMGlobals.PPM_AKNeu = true;
                this.PPMGlobals.Perpetuum_Mobile.PPMProcs.Kugelbegrenzung(this.PPMGlobals.SpfGrmin,
                    ref this.PPMGlobals.Kugel_d_min, this.PPMGlobals.Mit_Blocker);
            }
            catch
            {
                SystemSounds.Hand.Play();
                this.PPMGlobals.Kugelmax = wert;
                this.Ballanzahl_TextBox.Text = wert.ToString();
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Ballanzahl_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Besides the init and equal-value tests, moves are dropped while a previous count
            // change is still flagged in Kugelmax_Neu.
            if ((this.Grafik2Init) || (this.PPMGlobals.Kugelmax == this.Ballanzahl_ScrollBar.Value) ||
                (this.PPMGlobals.Kugelmax_Neu != 0))
            {
                return;
            }
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                this.PPMGlobals.Kugelmax = this.Ballanzahl_ScrollBar.Value;
                this.PPMGlobals.Kugelmax_Neu = 255;
                // There is no catch here, so an exception from Kugelbegrenzung reaches the caller
                // after finally releases the lock; the text box is not updated from the bar.
                this.PPMGlobals.Perpetuum_Mobile.PPMProcs.Kugelbegrenzung(this.PPMGlobals.SpfGrmin,
                    ref this.PPMGlobals.Kugel_d_min, this.PPMGlobals.Mit_Blocker);
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Ballgroesse_TextBox_LostFocus(object sender, EventArgs e)
        {
            int wert = this.PPMGlobals.KgGrFaktor;
            int neu;

            // Same early return as for the ball count: during initialisation or an unchanged
            // value.
            if (this.Grafik2Init || (int.TryParse(this.Ballgroesse_TextBox.Text, out neu) && this.PPMGlobals.KgGrFaktor == neu))
                return;
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                this.PPMGlobals.KgGrFaktor = Convert.ToInt32(this.Ballgroesse_TextBox.Text);
                // Only a lower bound of 1 is checked for the ball size; values above the bar
                // Maximum are accepted.
                if (this.PPMGlobals.KgGrFaktor < 1)
                    throw new Exception();
                // Marks the size as changed, requests PPM_Init 2 and reruns Kugelbegrenzung.
                this.PPMGlobals.KgGrFaktor_Neu = 255;
                this.PPMGlobals.PPM_Init = 2;
                this.PPMGlobals.Perpetuum_Mobile.PPMProcs.Kugelbegrenzung(this.PPMGlobals.SpfGrmin,
                    ref this.PPMGlobals.Kugel_d_min, this.PPMGlobals.Mit_Blocker);
            }
            catch
            {
                SystemSounds.Hand.Play();
                this.PPMGlobals.KgGrFaktor = wert;
                this.Ballgroesse_TextBox.Text = wert.ToString();
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Ballgroesse_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Moves are dropped while a previous size change is still flagged in KgGrFaktor_Neu.
            if ((this.Grafik2Init) || (this.PPMGlobals.KgGrFaktor == this.Ballgroesse_ScrollBar.Value) ||
                (this.PPMGlobals.KgGrFaktor_Neu != 0))
            {
                return;
            }
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                this.PPMGlobals.KgGrFaktor = this.Ballgroesse_ScrollBar.Value;
                this.PPMGlobals.KgGrFaktor_Neu = 255;
                this.PPMGlobals.PPM_Init = 2;
                this.PPMGlobals.Perpetuum_Mobile.PPMProcs.Kugelbegrenzung(this.PPMGlobals.SpfGrmin,
                    ref this.PPMGlobals.Kugel_d_min, this.PPMGlobals.Mit_Blocker);
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Raumtiefe_TextBox_LostFocus(object sender, EventArgs e)
        {
            int wert = this.PPMGlobals.Raumfaktor;

            int neu;

            // Same early return as the other text boxes on this page.
            if (this.Grafik2Init || (int.TryParse(this.Raumtiefe_TextBox.Text, out neu) && this.PPMGlobals.Raumfaktor == neu))
                return;
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                this.PPMGlobals.Raumfaktor = Convert.ToInt32(this.Raumtiefe_TextBox.Text);
                // Room depth must lie between 1 and 12; e.g. 13 rolls back to the previous value.
                if ((this.PPMGlobals.Raumfaktor < 1) || (this.PPMGlobals.Raumfaktor > 12))
                    throw new Exception();
                this.PPMGlobals.Raumfaktor_Neu = 255;
                // A depth change calls Groessen instead of Kugelbegrenzung.
                this.PPMGlobals.Perpetuum_Mobile.PPMProcs.Groessen();
            }
            catch
            {
                SystemSounds.Hand.Play();
                this.PPMGlobals.Raumfaktor = wert;
                this.Raumtiefe_TextBox.Text = wert.ToString();
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Raumtiefe_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Moves are dropped while a previous depth change is still flagged in Raumfaktor_Neu.
            if ((this.Grafik2Init) || (this.PPMGlobals.Raumfaktor == this.Raumtiefe_ScrollBar.Value) ||
                (this.PPMGlobals.Raumfaktor_Neu != 0))
            {
                return;
            }
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                this.PPMGlobals.Raumfaktor = this.Raumtiefe_ScrollBar.Value;
                this.PPMGlobals.Raumfaktor_Neu = 255;
                this.PPMGlobals.Perpetuum_Mobile.PPMProcs.Groessen();
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Rotation_TextBox_LostFocus(object sender, EventArgs e)
        {
            int wert;
            int neu;

            if (this.Grafik2Init || (int.TryParse(this.Rotation_TextBox.Text, out neu) && this.PPMGlobals.Rotation == neu))
                return;
            // Here the rollback value is read only after the early return.
            wert = this.PPMGlobals.Rotation;
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                this.PPMGlobals.Rotation = Convert.ToInt32(this.Rotation_TextBox.Text);
                // Negative rotation values roll back; there is no upper bound.
                if (this.PPMGlobals.Rotation < 0) throw new Exception();
                this.PPMGlobals.Neue_Rotation = true;
                // Grafik2Init is raised while the bar is set so its handler returns; values at or
                // above Maximum put the bar at Maximum.
                this.Grafik2Init = true;
                if (this.PPMGlobals.Rotation < this.Rotation_ScrollBar.Maximum)
                    this.Rotation_ScrollBar.Value = this.PPMGlobals.Rotation;
                else
                    this.Rotation_ScrollBar.Value = this.Rotation_ScrollBar.Maximum;
                this.Grafik2Init = false;
            }
            catch
            {
                SystemSounds.Hand.Play();
                this.PPMGlobals.Rotation = wert;
                this.Rotation_TextBox.Text = wert.ToString();
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }
        private void Rotation_ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Returns during initialisation or when the bar already matches, e.g. after the text
            // box moved it.
            if (this.Grafik2Init || (this.PPMGlobals.Rotation == this.Rotation_ScrollBar.Value))
                return;
            try
            {
                this.BGlobals.BPrj.ThreadSynchroStart();
                this.PPMGlobals.Rotation = this.Rotation_ScrollBar.Value;
                this.PPMGlobals.Neue_Rotation = true;
                // The text box mirrors the bar, so its LostFocus then finds an equal value and
                // returns.
                this.Rotation_TextBox.Text = this.PPMGlobals.Rotation.ToString();
            }
            finally
            {
                this.BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

    }
}
