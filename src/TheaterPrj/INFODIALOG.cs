/*
 * Builds a fixed-size modal notice window. The caller fills its read-only, centred, multi-line
 * text box through the public Info_TextBox field. Its single button closes the window with
 * DialogResult.OK. The button caption comes from OK_Texte at the language number minus one, so
 * only language numbers 1 to 6 work; other values throw IndexOutOfRangeException in the
 * constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TheaterPrj
{
	/// <summary>
	/// Modaler Hinweisdialog (z.B. Testversion): Text in Info_TextBox, Schließen mit OK
	/// </summary>
	[CLSCompliantAttribute(true)]
	public class INFODIALOG : Form
	{
		public TextBox Info_TextBox;
		private Button OK_Button;

		// OK-Beschriftung je Sprache (Zeile = User_Language - 1)
		private static readonly string[] OK_Texte = { "OK", "OK", "Aceptar", "OK", "OK", "OK" };

		public INFODIALOG(int User_Language)
		{
			Info_TextBox = new TextBox();
			Info_TextBox.Multiline   = true;
			Info_TextBox.ReadOnly    = true;
			Info_TextBox.TabStop     = false;
			Info_TextBox.TextAlign   = HorizontalAlignment.Center;
			Info_TextBox.Location    = new Point(12, 12);
			Info_TextBox.Size        = new Size(336, 80);
			Info_TextBox.Anchor      = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			OK_Button = new Button();
			OK_Button.Text         = OK_Texte[User_Language - 1];
			OK_Button.DialogResult = DialogResult.OK;
			OK_Button.Location     = new Point(273, 104);
			OK_Button.Size         = new Size(75, 23);
			OK_Button.Anchor       = AnchorStyles.Bottom | AnchorStyles.Right;

			// Enter and Escape both trigger the one button, so closing the dialog by keyboard
			// always returns OK.
			this.AcceptButton    = this.CancelButton = OK_Button;
			this.ClientSize      = new Size(360, 139);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox     = this.MinimizeBox = false;
			this.ShowInTaskbar   = false;
			this.StartPosition   = FormStartPosition.CenterParent;
			this.Controls.AddRange(new Control[] { Info_TextBox, OK_Button });
		}
	}
}
