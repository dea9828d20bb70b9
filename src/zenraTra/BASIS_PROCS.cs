/*
 * Keeps the two scroll bars of the drawing panel in step with the loaded bitmap. Rollbalkenverw
 * sets range, step sizes and visibility from the difference between bitmap size and panel client
 * size, so it has to run again whenever either of them changes. VertRollbalken and HorzRollbalken
 * turn a scroll event into a new position and clamp it to the range set there. They store it in
 * VSProps or HSProps and report through the out flag whether the view must be redrawn. All state
 * lives in the shared BASIS_GLOBALS object.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace zenraTra
{
    #region Basisprozeduren

    /// <summary>
    /// Klasse für die Rollbalken eines geladenen Bildes, das größer als die Zeichenfläche ist
    /// </summary>
    [CLSCompliant(true)]
    public class BASIS_PROCS
    {
        #region -> Variablen

        /// <summary>
        /// Shared settings object holding the panel, the bitmap and the scroll properties VSProps
        /// and HSProps that all three methods read and write.
        /// </summary>
        BASIS_GLOBALS BGlobals;

        #endregion

        #region -> Methoden

        public BASIS_PROCS(BASIS_GLOBALS BasisGlobals)
        {
            BGlobals = BasisGlobals;
        }

        /// <summary>
        /// Rollbalkenverwaltung: Bereich 0 .. Bildgröße - Clientgröße, Rollbalken ausgeblendet, wenn das Bild hineinpasst
        /// </summary>
        public void Rollbalkenverw()
        {
            // Without a panel or a bitmap there is nothing to scroll, and the scroll bars keep
            // their current state.
            if (BGlobals.FormPanel == null || BGlobals.BasisBitmap == null)
                return;
            BGlobals.FormPanel.SuspendLayout();     //kein Layout, das die Rollbalken wieder ausblendet (Mono)
            try
            {
                Size Client = BGlobals.FormPanel.ClientSize;
                // Size subtraction gives the scrollable overhang per axis. For example, a 1000 x
                // 600 bitmap in an 800 x 700 client gives 200 x -100, so only the horizontal bar
                // is shown, with range 0 to 200.
                Size Bereich = BGlobals.BasisBitmap.Size - Client;
                if (Bereich.Height <= 0)
                {
                    BGlobals.FormPanel.VerticalScroll.Visible = false;
                    BGlobals.VSProps.Visible = false;
                    // The position goes back to 0, so the image is drawn from its top edge again.
                    BGlobals.VSProps.Value = 0;
                }
                else
                {
                    BGlobals.FormPanel.VerticalScroll.Visible = true;
                    BGlobals.VSProps.Visible = true;
                    BGlobals.VSProps.Minimum = 0;
                    BGlobals.VSProps.Maximum = Bereich.Height;
                    // Step sizes are a twentieth and a half of the visible height, but at least 1.
                    // A client height of 400 gives 20 and 200.
                    BGlobals.VSProps.SmallChange = Math.Max(1, Client.Height / 20);
                    BGlobals.VSProps.LargeChange = Math.Max(1, Client.Height / 2);
                    // The old position is kept while it still fits; otherwise it moves to the new
                    // end, so 300 with a new range of 250 becomes 250.
                    BGlobals.VSProps.Value = Math.Min(BGlobals.VSProps.Value, Bereich.Height);
                    BGlobals.VSProps.Enabled = true;
                }
                // Same rules as for the vertical bar, applied to the width.
                if (Bereich.Width <= 0)
                {
                    BGlobals.FormPanel.HorizontalScroll.Visible = false;
                    BGlobals.HSProps.Visible = false;
                    BGlobals.HSProps.Value = 0;
                }
                else
                {
                    BGlobals.FormPanel.HorizontalScroll.Visible = true;
                    BGlobals.HSProps.Visible = true;
                    BGlobals.HSProps.Minimum = 0;
                    BGlobals.HSProps.Maximum = Bereich.Width;
                    BGlobals.HSProps.SmallChange = Math.Max(1, Client.Width / 20);
                    BGlobals.HSProps.LargeChange = Math.Max(1, Client.Width / 2);
                    BGlobals.HSProps.Value = Math.Min(BGlobals.HSProps.Value, Bereich.Width);
                    BGlobals.HSProps.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                // Runs even after an error, so the panel layout is always resumed; false skips an
                // immediate layout pass.
                BGlobals.FormPanel.ResumeLayout(false);
            }
        }

        /// <summary>
        /// Vertikaler Rollbalken wurde bewegt
        /// </summary>
        /// <param name="Aktualisieren">true, wenn sich die Position geändert hat</param>
        public void VertRollbalken(ScrollEventArgs sea, out bool Aktualisieren)
        {
            // Default result is nothing to redraw, which is also what unlisted event types such as
            // EndScroll return.
            Aktualisieren = false;
            if (sea.OldValue < 0)
            {//Ereignis ohne alten Wert und Richtung (Mono): der Rollbalken setzt seinen Wert selbst
                Aktualisieren = true;
                return;
            }
            Int32 Wert = BGlobals.VSProps.Value;
            switch (sea.Type)
            {
                case ScrollEventType.SmallDecrement:
                    Wert -= BGlobals.VSProps.SmallChange;
                    break;
                case ScrollEventType.SmallIncrement:
                    Wert += BGlobals.VSProps.SmallChange;
                    break;
                case ScrollEventType.LargeDecrement:
                    Wert -= BGlobals.VSProps.LargeChange;
                    break;
                case ScrollEventType.LargeIncrement:
                    Wert += BGlobals.VSProps.LargeChange;
                    break;
                // Thumb drags take the position reported by the scroll bar instead of adding a
                // step.
                case ScrollEventType.ThumbPosition:
                case ScrollEventType.ThumbTrack:
                    Wert = sea.NewValue;
                    break;
                case ScrollEventType.First:
                    Wert = BGlobals.VSProps.Minimum;
                    break;
                case ScrollEventType.Last:
                    Wert = BGlobals.VSProps.Maximum;
                    break;
                default:
                    return;
            }
            // The new position is clamped to Minimum..Maximum. For example, value 190 plus
            // LargeChange 50 gives 240, which a Maximum of 200 clamps to 200.
            Wert = Math.Max(BGlobals.VSProps.Minimum, Math.Min(Wert, BGlobals.VSProps.Maximum));
            // The redraw flag is set only when the clamped position differs from the stored one,
            // so a click at the end of the range causes no redraw.
            if (Wert != BGlobals.VSProps.Value)
            {
                BGlobals.VSProps.Value = Wert;
                Aktualisieren = true;
            }
        }

        /// <summary>
        /// Horizontaler Rollbalken wurde bewegt (wie <see cref="VertRollbalken"/>)
        /// </summary>
        public void HorzRollbalken(ScrollEventArgs sea, out bool Aktualisieren)
        {
            // Mirrors VertRollbalken on HSProps, with the same steps, clamping and redraw rule.
            Aktualisieren = false;
            if (sea.OldValue < 0)
            {//Ereignis ohne alten Wert und Richtung (Mono): der Rollbalken setzt seinen Wert selbst
                Aktualisieren = true;
                return;
            }
            Int32 Wert = BGlobals.HSProps.Value;
            switch (sea.Type)
            {
                case ScrollEventType.SmallDecrement:
                    Wert -= BGlobals.HSProps.SmallChange;
                    break;
                case ScrollEventType.SmallIncrement:
                    Wert += BGlobals.HSProps.SmallChange;
                    break;
                case ScrollEventType.LargeDecrement:
                    Wert -= BGlobals.HSProps.LargeChange;
                    break;
                case ScrollEventType.LargeIncrement:
                    Wert += BGlobals.HSProps.LargeChange;
                    break;
                case ScrollEventType.ThumbPosition:
                case ScrollEventType.ThumbTrack:
                    Wert = sea.NewValue;
                    break;
                case ScrollEventType.First:
                    Wert = BGlobals.HSProps.Minimum;
                    break;
                case ScrollEventType.Last:
                    Wert = BGlobals.HSProps.Maximum;
                    break;
                default:
                    return;
            }
            Wert = Math.Max(BGlobals.HSProps.Minimum, Math.Min(Wert, BGlobals.HSProps.Maximum));
            if (Wert != BGlobals.HSProps.Value)
            {
                BGlobals.HSProps.Value = Wert;
                Aktualisieren = true;
            }
        }

        #endregion
    }

    #endregion
}
