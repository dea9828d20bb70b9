/*
 * Builds a fixed-size about dialog in code: a stretched logo on the left, a product name label and
 * a read-only description on the right, and one OK button. The logo, label and text box are
 * public, so a caller can set them before showing the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TheaterPrj
{
	/// <summary>
	/// Info-Dialog von Theater, Color LIFE Sound und Blocker Ebenen:
	/// Logo links, Produktname oben, Beschreibung (mit Link-Label des Aufrufers) darunter, OK
	/// </summary>
	[CLSCompliantAttribute(true)]
	public class ABOUTBOX : Form
	{
		public Label      labelProductName;
		public PictureBox logoPictureBox;
		public TextBox    textBoxDescription;
		private Button    okButton;

		public ABOUTBOX()
		{
			logoPictureBox = new PictureBox();
			logoPictureBox.Location = new Point(12, 12);
			// The logo bottom, 12 + 225 = 237, lines up with the description bottom, 40 + 197 =
			// 237.
			logoPictureBox.Size     = new Size(131, 225);
			logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;

			labelProductName = new Label();
			labelProductName.Location  = new Point(155, 12);
			labelProductName.Size      = new Size(268, 20);
			labelProductName.TextAlign = ContentAlignment.MiddleLeft;

			textBoxDescription = new TextBox();
			textBoxDescription.Location   = new Point(155, 40);
			textBoxDescription.Size       = new Size(268, 197);
			textBoxDescription.Multiline  = true;
			textBoxDescription.ReadOnly   = true;
			textBoxDescription.TabStop    = false;

			okButton = new Button();
			okButton.Text         = "&OK";
			okButton.DialogResult = DialogResult.OK;
			// The right edge, 348 + 75 = 423, matches the text column (155 + 268) and leaves a
			// 12-pixel margin in the 435-wide client area. The bottom edge, 248 + 23 = 271, leaves
			// 12 of the 283 pixels of height.
			okButton.Location     = new Point(348, 248);
			okButton.Size         = new Size(75, 23);

			// Enter and Esc both press OK, so either key closes a ShowDialog call with
			// DialogResult.OK.
			this.AcceptButton    = this.CancelButton = okButton;
			this.ClientSize      = new Size(435, 283);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox     = this.MinimizeBox = false;
			this.ShowInTaskbar   = false;
			this.StartPosition   = FormStartPosition.CenterParent;
			this.Controls.AddRange(new Control[] { logoPictureBox, labelProductName, textBoxDescription, okButton });
		}
	}
}
