/*
 * Lets the user edit basic settings held in a shared BASIS_GLOBALS object: graphics quality, pixel
 * offset, the maximum number of event queries, and whether the main menu and status bar are shown.
 * The constructor only builds the controls. The Load handler then fills the captions from
 * DialogTexte for BGlobals.User_Language and copies the current values in. The event-query box is
 * checked each time it loses focus, and the last valid entry is kept in EreignisAbfrage. Only the
 * OK handler writes back to BGlobals, applies the menu and status-bar changes to the main window
 * and triggers a redraw; Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Media;
using System.Windows.Forms;

namespace zenraTra
{
    #region Dialog der Basisdaten

    /// <summary>
    /// Modaler Dialog "Dialogdaten" für die Grunddaten aus <see cref="BASIS_GLOBALS"/>
    /// </summary>
    /// <remarks>OK übernimmt die Werte, Abbrechen lässt die alten Werte stehen.</remarks>
    [CLSCompliant(true)]
    public class BASIS_DIALOG : System.Windows.Forms.Form
    {
        #region -> Variablen

        /// <summary>
        /// Shared settings object; it is read in LoadHandler and changed only by OKButton_Click.
        /// </summary>
        public BASIS_GLOBALS BGlobals;

        /// <remarks>zuletzt gültiger Wert der Ereignisabfragen (1 - 50)</remarks>
        Int32 EreignisAbfrage;

        System.Windows.Forms.GroupBox Qualitaet_GroupBox, PixelOffset_GroupBox, Ereignis_GroupBox, Aufrufe_GroupBox;
        System.Windows.Forms.ComboBox Qualitaet_ComboBox, PixelOffset_ComboBox;
        System.Windows.Forms.TextBox Ereignis_TextBox;
        System.Windows.Forms.Label Aufrufe_Label;
        System.Windows.Forms.CheckBox Hauptmenue_CheckBox, StBar_CheckBox;
        System.Windows.Forms.Button OK, Abbrechen;

        /// <remarks>0 Titel, 1 Grafikqualität, 2 Pixel-Offset, 3 Ereignisabfragen, 4 Aufrufe, 5 Hauptmenü, 6 Statusleiste,
        /// 7 OK, 8 Abbrechen, 9 - 12 Qualitätsstufen in der Reihenfolge von <see cref="Quality"/></remarks>
        public static string[,] DialogTexte = new string[6, 13]
        {
            { "Dialogdaten", "Grafikqualität", "Pixel-Offset", "Ereignisabfragen max. (1 - 50)", "Aufrufe / s",
              "Hauptmenü anzeigen", "Statusleiste anzeigen", "OK", "Abbrechen", "Standard", "Hoch", "Höchste", "Niedrig" },
            { "Dialog data", "Graphic quality", "Pixel offset", "Event queries max. (1 - 50)", "Calls / s",
              "Show main menu", "Show status bar", "OK", "Cancel", "Default", "High", "Highest", "Low" },
            { "Datos de diálogo", "Calidad gráfica", "Desplazamiento de píxeles", "Consultas de eventos máx. (1 - 50)", "Llamamientos/s",
              "Mostrar menú principal", "Mostrar barra de estado", "OK", "Cancelación", "Estándar", "Alta", "Máxima", "Baja" },
            { "Dados de diálogo", "Qualidade gráfica", "Deslocamento de pixels", "Consultas de eventos máx. (1 - 50)", "Chamadas / s",
              "Mostrar menu principal", "Mostrar barra de estado", "OK", "Cancelar", "Padrão", "Alta", "Máxima", "Baixa" },
            { "Dati di dialogo", "Qualità grafica", "Offset dei pixel", "Interrogazioni eventi max. (1 - 50)", "Chiamate / s",
              "Mostra menu principale", "Mostra barra di stato", "OK", "Annulla", "Standard", "Alta", "Massima", "Bassa" },
            { "Données de dialogue", "Qualité graphique", "Décalage des pixels", "Requêtes d'événements max. (1 - 50)", "Les appels / s",
              "Afficher le menu principal", "Afficher la barre d'état", "OK", "Annuler", "Standard", "Haute", "Maximale", "Basse" }
        };

        #endregion

        #region -> Methoden

        /// <summary>
        /// The settings object is stored but not read here. Values and captions are filled in only
        /// when the form loads, so the captions follow the User_Language value at that moment.
        /// </summary>
        public BASIS_DIALOG(BASIS_GLOBALS BasisGlobals)
        {
            BGlobals = BasisGlobals;
            InitializeComponent();
            this.Load += new EventHandler(LoadHandler);
        }

        void InitializeComponent()
        {
            Qualitaet_GroupBox = new GroupBox();
            PixelOffset_GroupBox = new GroupBox();
            Ereignis_GroupBox = new GroupBox();
            Aufrufe_GroupBox = new GroupBox();
            Qualitaet_ComboBox = new ComboBox();
            PixelOffset_ComboBox = new ComboBox();
            Ereignis_TextBox = new TextBox();
            Aufrufe_Label = new Label();
            Hauptmenue_CheckBox = new CheckBox();
            StBar_CheckBox = new CheckBox();
            OK = new Button();
            Abbrechen = new Button();
            this.SuspendLayout();

            Qualitaet_GroupBox.Location = new Point(8, 8);
            Qualitaet_GroupBox.Size = new Size(284, 48);
            Qualitaet_GroupBox.Controls.Add(Qualitaet_ComboBox);
            Qualitaet_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Qualitaet_ComboBox.Location = new Point(8, 18);
            Qualitaet_ComboBox.Size = new Size(268, 21);
            Qualitaet_ComboBox.TabIndex = 0;

            PixelOffset_GroupBox.Location = new Point(8, 60);
            PixelOffset_GroupBox.Size = new Size(284, 48);
            PixelOffset_GroupBox.Controls.Add(PixelOffset_ComboBox);
            PixelOffset_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            PixelOffset_ComboBox.Location = new Point(8, 18);
            PixelOffset_ComboBox.Size = new Size(268, 21);
            PixelOffset_ComboBox.TabIndex = 1;

            Ereignis_GroupBox.Location = new Point(8, 112);
            Ereignis_GroupBox.Size = new Size(180, 48);
            Ereignis_GroupBox.Controls.Add(Ereignis_TextBox);
            Ereignis_TextBox.Location = new Point(8, 18);
            Ereignis_TextBox.Size = new Size(60, 20);
            Ereignis_TextBox.TabIndex = 2;
            Ereignis_TextBox.LostFocus += new EventHandler(Ereignis_TextBox_LostFocus);

            Aufrufe_GroupBox.Location = new Point(192, 112);
            Aufrufe_GroupBox.Size = new Size(100, 48);
            Aufrufe_GroupBox.Controls.Add(Aufrufe_Label);
            Aufrufe_Label.Location = new Point(8, 18);
            Aufrufe_Label.Size = new Size(84, 20);
            Aufrufe_Label.TextAlign = ContentAlignment.MiddleCenter;

            Hauptmenue_CheckBox.Location = new Point(16, 166);
            Hauptmenue_CheckBox.Size = new Size(276, 20);
            Hauptmenue_CheckBox.TabIndex = 3;

            StBar_CheckBox.Location = new Point(16, 188);
            StBar_CheckBox.Size = new Size(276, 20);
            StBar_CheckBox.TabIndex = 4;

            OK.DialogResult = DialogResult.OK;
            OK.Location = new Point(60, 220);
            OK.Size = new Size(75, 23);
            OK.TabIndex = 5;
            OK.Click += new EventHandler(OKButton_Click);

            Abbrechen.DialogResult = DialogResult.Cancel;
            Abbrechen.Location = new Point(165, 220);
            Abbrechen.Size = new Size(75, 23);
            Abbrechen.TabIndex = 6;

            this.AcceptButton = OK;
            this.CancelButton = Abbrechen;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(300, 252);
            this.Controls.AddRange(new Control[] { Qualitaet_GroupBox, PixelOffset_GroupBox, Ereignis_GroupBox, Aufrufe_GroupBox,
                Hauptmenue_CheckBox, StBar_CheckBox, OK, Abbrechen });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BASIS_DIALOG";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        void LoadHandler(object sender, EventArgs ea)
        {
            // Row of DialogTexte: language numbers 1 to 6 map to rows 0 to 5, and any other value
            // throws IndexOutOfRangeException.
            Int32 Sprache = BGlobals.User_Language - 1;
            this.Text = DialogTexte[Sprache, 0];
            Qualitaet_GroupBox.Text = DialogTexte[Sprache, 1];
            PixelOffset_GroupBox.Text = DialogTexte[Sprache, 2];
            Ereignis_GroupBox.Text = DialogTexte[Sprache, 3];
            Aufrufe_GroupBox.Text = DialogTexte[Sprache, 4];
            Hauptmenue_CheckBox.Text = DialogTexte[Sprache, 5];
            StBar_CheckBox.Text = DialogTexte[Sprache, 6];
            OK.Text = DialogTexte[Sprache, 7];
            Abbrechen.Text = DialogTexte[Sprache, 8];
            for (Int32 i = 0; i < 4; i++)
            {
                Qualitaet_ComboBox.Items.Add(DialogTexte[Sprache, 9 + i]);
                PixelOffset_ComboBox.Items.Add(DialogTexte[Sprache, 9 + i]);
            }
            // The stored values are used directly as positions in the four-item lists, so values
            // above 3 or below -1 make SelectedIndex throw ArgumentOutOfRangeException.
            Qualitaet_ComboBox.SelectedIndex = BGlobals.GrafikQualitaet;
            PixelOffset_ComboBox.SelectedIndex = BGlobals.PixelOffset;
            EreignisAbfrage = BGlobals.EreignisAbfrageMax;
            Ereignis_TextBox.Text = EreignisAbfrage.ToString();
            // The calls-per-second value is only displayed; no handler writes it back.
            Aufrufe_Label.Text = BGlobals.AufrufFilterAnz.ToString();
            Hauptmenue_CheckBox.Checked = BGlobals.BasisHauptMenueAnzeige;
            StBar_CheckBox.Checked = BGlobals.StBarAnzeige;
        }

        /// <summary>
        /// Ereignisabfragen per TextBox: ungültige Eingabe wird abgewiesen
        /// </summary>
        void Ereignis_TextBox_LostFocus(object sender, EventArgs ea)
        {
            // Any parse failure (empty text, letters, overflow) and any value outside 1 to 50 end
            // in the catch block. For example, "70" beeps and restores the last accepted value,
            // while "12" is accepted into EreignisAbfrage. BGlobals is not changed here.
            try
            {
                Int32 Wert = Convert.ToInt32(Ereignis_TextBox.Text);
                if (Wert < 1 || Wert > 50) throw new Exception();
                EreignisAbfrage = Wert;
            }
            catch
            {
                SystemSounds.Hand.Play();
                Ereignis_TextBox.Text = EreignisAbfrage.ToString();
            }
        }

        void OKButton_Click(object sender, EventArgs ea)
        {
            try
            {
                Ereignis_TextBox_LostFocus(sender, ea);     //auch bei Enter ohne Fokuswechsel
                BGlobals.GrafikQualitaet = Qualitaet_ComboBox.SelectedIndex;
                BGlobals.PixelOffset = PixelOffset_ComboBox.SelectedIndex;
                BGlobals.EreignisAbfrageMax = EreignisAbfrage;
                BGlobals.BasisHauptMenueAnzeige = Hauptmenue_CheckBox.Checked;
                // Hiding the main menu detaches it by setting Menu to null; the menu object itself
                // stays in BasisHauptMenue, so it can be attached again later.
                BGlobals.BPrj.Menu = BGlobals.BasisHauptMenueAnzeige ? BGlobals.BasisHauptMenue : null;
                BGlobals.StBarAnzeige = StBar_CheckBox.Checked;
                BGlobals.StBar.Visible = BGlobals.StBarAnzeige;
                BGlobals.BPrj.PanelNeuZeichnen();   //Zeichenfläche mit neuer Qualität
                // Queues a repaint of the drawing panel after its contents were rebuilt.
                BGlobals.FormPanel.Invalidate();
            }
            catch (Exception exc)
            {
                // Errors are logged, and the dialog still closes with OK, so any settings assigned
                // before the failing line stay changed.
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
            }
        }

        #endregion
    }

    #endregion
}
