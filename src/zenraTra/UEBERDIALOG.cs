/*
 * Builds a fixed-size modal "About" window. The caller fills its read-only, vertically scrollable
 * multi-line text box through the public Ueber_TextBox field, and its one button closes the window
 * with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
    #region Über-Dialog

    /// <summary>
    /// Modaler Dialog "Über": Besitzer, Titel und Text setzt der Aufrufer
    /// </summary>
    [CLSCompliant(true)]
    public class UEBERDIALOG : System.Windows.Forms.Form
    {
        public System.Windows.Forms.TextBox Ueber_TextBox;
        System.Windows.Forms.Button OK;

        public UEBERDIALOG(int User_Language)
        {
            Ueber_TextBox = new TextBox();
            OK = new Button();
            this.SuspendLayout();

            OK.DialogResult = DialogResult.OK;
            OK.Location = new Point(162, 232);
            OK.Size = new Size(75, 23);
            OK.TabIndex = 0;
            // The caption reuses column 7 of BASIS_DIALOG.DialogTexte, so User_Language must be 1
            // to 6 or the constructor throws IndexOutOfRangeException.
            OK.Text = BASIS_DIALOG.DialogTexte[User_Language - 1, 7];

            Ueber_TextBox.Location = new Point(8, 8);
            Ueber_TextBox.Size = new Size(384, 216);
            Ueber_TextBox.Multiline = true;
            Ueber_TextBox.ReadOnly = true;
            Ueber_TextBox.ScrollBars = ScrollBars.Vertical;
            Ueber_TextBox.TabIndex = 1;

            // OK serves as both the accept and the cancel button, so Enter and Escape both close
            // the window with OK.
            this.AcceptButton = OK;
            this.CancelButton = OK;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(400, 264);
            this.Controls.Add(OK);
            this.Controls.Add(Ueber_TextBox);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UEBERDIALOG";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }

    #endregion
}
