/*
 * Handles the sounds page of the dialog. Twenty-four check boxes switch single sounds on and off
 * as bits 0 to 23 of CLSGlobals.ClSounds. Clicking or entering a box makes it the focus sound, and
 * its stored volume is shown on Lautstaerke_TrackBar. Moving the slider writes a new volume for
 * the focus sound and passes it to DSound.Klangstaerke; slider positions and volumes are converted
 * by linear interpolation in CLSGlobals.LAUTSTAERKE_TABELLE. The theme radio buttons ask DSound to
 * switch themes and roll the choice back when the switch is not accepted, while the check box and
 * theme click handlers wrap their work in BPrj.ThreadSynchroStart and ThreadSynchroEnde.
 */
namespace CLS
{
    using zenraTra;
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Media;
    using System.Windows.Forms;

    public partial class ABLAUF_DIALOG : Form
    {
        /// <summary>
        /// Signature of a dialog method that takes separate initialisation flags, one for the
        /// controls and one for the texts.
        /// </summary>
        private delegate void DialogDelegate(bool Kontrollen_Init, bool Text_Init);
        /// <summary>
        /// Delegate with the shape of a standard event handler (sender and EventArgs), for load
        /// handlers.
        /// </summary>
        private delegate void LoadHandlerDelegate(object obj, EventArgs ea);
        
        /// <summary>
        /// Runs when one of the 24 sound check boxes is clicked. The box becomes the focus sound,
        /// the slider jumps to that sound's stored volume, and the box's bit in ClSounds follows
        /// its Checked state. Sound n uses volume index n-1 and bit n-1 (value 1 &lt;&lt; (n-1)).
        /// The clear masks also zero the top byte, so only bits 0 to 23 can survive a clear.
        /// </summary>
        private void SoundsDialogseite_CheckBox_Click(object sender, EventArgs e)
        {
            try
            {
                // Taken before any shared global is touched; the finally block releases it on
                // every exit, including after an exception.
                BGlobals.BPrj.ThreadSynchroStart();

                // The cast throws for any sender that is not a CheckBox, and the catch below
                // reports that like any other failure.
                CheckBox p = (CheckBox)sender;

                // Sound 1

                if (p == Sound_1_CheckBox)
                {
                    // The focus number is set before the slider is moved, so a ValueChanged raised
                    // by the assignment on the next line reads and writes this sound's volume
                    // entry.
                    CLSGlobals.ClSoundsFocusNr = 1;
                    // Converts the stored volume into the slider's scale through the table (see
                    // Lautstaerke_Sliderposition).
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[0]);

                    if (Sound_1_CheckBox.Checked)
                    {
                        // Sets bit 0 (value 0x1) to enable sound 1; the bits of the other sounds
                        // are left as they are.
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x1;
                    }
                    else
                    {
                        // Clears bit 0. The mask 0x00FFFFFE also clears bits 24 to 31, so for
                        // example 0x01000003 becomes 0x00000002.
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFFFE;
                    }
                }

                // Each following branch repeats the same pattern: focus number n, volume index
                // n-1, set with 1 << (n-1), and clear with that bit removed from 0x00FFFFFF.
                if (p == Sound_2_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 2;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[1]);

                    if (Sound_2_CheckBox.Checked)
                    {
                        // Sound 2 owns bit 1 (value 0x2).
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x2;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFFFD;
                    }
                }

                if (p == Sound_3_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 3;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[2]);

                    if (Sound_3_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x4;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFFFB;
                    }
                }

                if (p == Sound_4_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 4;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[3]);

                    if (Sound_4_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x8;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFFF7;
                    }
                }

                if (p == Sound_5_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 5;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[4]);

                    if (Sound_5_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x10;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFFEF;
                    }
                }

                if (p == Sound_6_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 6;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[5]);

                    if (Sound_6_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x20;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFFDF;
                    }
                }

                if (p == Sound_7_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 7;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[6]);

                    if (Sound_7_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x40;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFFBF;
                    }
                }

                if (p == Sound_8_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 8;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[7]);

                    if (Sound_8_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x80;
                    }
                    else
                    {
                        // Clears bit 7 (0x80); for example 0x000000FF & 0x00FFFF7F gives
                        // 0x0000007F.
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFF7F;
                    }
                }

                if (p == Sound_9_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 9;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[8]);

                    if (Sound_9_CheckBox.Checked)
                    {
                        // Sound 9 is the first sound in the second byte: bit 8, value 0x100.
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x100;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFEFF;
                    }
                }

                if (p == Sound_10_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 10;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[9]);

                    if (Sound_10_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x200;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFDFF;
                    }
                }

                if (p == Sound_11_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 11;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[10]);

                    if (Sound_11_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x400;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffFBFF;
                    }
                }

                if (p == Sound_12_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 12;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[11]);

                    if (Sound_12_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x800;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffF7FF;
                    }
                }

                if (p == Sound_13_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 13;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[12]);

                    if (Sound_13_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x1000;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffEFFF;
                    }
                }

                if (p == Sound_14_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 14;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[13]);

                    if (Sound_14_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x2000;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffDFFF;
                    }
                }

                if (p == Sound_15_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 15;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[14]);

                    if (Sound_15_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x4000;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ffBFFF;
                    }
                }

                if (p == Sound_16_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 16;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[15]);

                    if (Sound_16_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x8000;
                    }
                    else
                    {
                        // Clears bit 15 (0x8000), the highest bit of the lower 16.
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00ff7FFF;
                    }
                }

                if (p == Sound_17_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 17;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[16]);

                    if (Sound_17_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x10000;
                    }
                    else
                    {
                        // Bit 16 (0x10000) is the first sound bit in the third byte, and the mask
                        // 0x00FEFFFF clears it.
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00feFFFF;
                    }
                }

                if (p == Sound_18_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 18;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[17]);

                    if (Sound_18_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x20000;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00fdFFFF;
                    }
                }

                if (p == Sound_19_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 19;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[18]);

                    if (Sound_19_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x40000;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00fbFFFF;
                    }
                }

                if (p == Sound_20_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 20;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[19]);

                    if (Sound_20_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x80000;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00f7FFFF;
                    }
                }

                if (p == Sound_21_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 21;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[20]);

                    if (Sound_21_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x100000;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00efFFFF;
                    }
                }

                if (p == Sound_22_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 22;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[21]);

                    if (Sound_22_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x200000;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00dfFFFF;
                    }
                }

                if (p == Sound_23_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 23;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[22]);

                    if (Sound_23_CheckBox.Checked)
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x400000;
                    }
                    else
                    {
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x00bfFFFF;
                    }
                }

                if (p == Sound_24_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 24;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[23]);

                    if (Sound_24_CheckBox.Checked)
                    {
                        // Sets bit 23 (0x800000), the highest bit any sound uses.
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds | 0x800000;
                    }
                    else
                    {
                        // 0x007FFFFF clears bit 23 together with the whole top byte.
                        CLSGlobals.ClSounds = CLSGlobals.ClSounds & 0x007fFFFF;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an error the system Hand sound is played and the exception goes to
                // Ausnahmeprotokollierung with its second flag set; nothing is rethrown.
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
            finally
            {
                // Ends the synchronisation begun at the top, whether the body finished or threw.
                BGlobals.BPrj.ThreadSynchroEnde();
            }
        }

        /// <summary>
        /// Runs when a sound check box receives focus. It makes that box the focus sound and shows
        /// its volume on the slider without changing ClSounds. Unlike the Click handler, it does
        /// not take the thread synchronisation.
        /// </summary>
        private void SoundsDialogseite_CheckBox_Enter(object sender, EventArgs e)
        {
            try
            {
                // While SoundsInit is set, Lautstaerke_TrackBar_ValueChanged returns at once, so
                // moving the slider here is not written back as a new volume.
                SoundsInit = true;

                CheckBox p = (CheckBox)sender;

                // Sound 1
                if (p == Sound_1_CheckBox)
                {
                    // Same mapping as in the Click handler: sound n becomes the focus and reads
                    // volume index n-1.
                    CLSGlobals.ClSoundsFocusNr = 1;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[0]);
                }

                if (p == Sound_2_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 2;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[1]);
                }

                if (p == Sound_3_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 3;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[2]);
                }

                if (p == Sound_4_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 4;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[3]);
                }

                if (p == Sound_5_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 5;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[4]);
                }

                if (p == Sound_6_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 6;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[5]);
                }

                if (p == Sound_7_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 7;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[6]);
                }

                if (p == Sound_8_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 8;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[7]);
                }

                if (p == Sound_9_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 9;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[8]);
                }

                if (p == Sound_10_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 10;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[9]);
                }

                if (p == Sound_11_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 11;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[10]);
                }

                if (p == Sound_12_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 12;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[11]);
                }

                if (p == Sound_13_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 13;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[12]);
                }

                if (p == Sound_14_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 14;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[13]);
                }

                if (p == Sound_15_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 15;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[14]);
                }

                if (p == Sound_16_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 16;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[15]);
                }

                if (p == Sound_17_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 17;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[16]);
                }

                if (p == Sound_18_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 18;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[17]);
                }

                if (p == Sound_19_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 19;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[18]);
                }

                if (p == Sound_20_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 20;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[19]);
                }

                if (p == Sound_21_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 21;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[20]);
                }

                if (p == Sound_22_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 22;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[21]);
                }

                if (p == Sound_23_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 23;
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[22]);
                }

                if (p == Sound_24_CheckBox)
                {
                    CLSGlobals.ClSoundsFocusNr = 24;
                    // The last box, sound 24, reads index 23, the highest volume entry used.
                    Lautstaerke_TrackBar.Value = Lautstaerke_Sliderposition(CLSGlobals.ClSoundsLautstaerke[23]);
                }

                // Lowered once the slider has been positioned, so later slider moves are handled
                // as user changes again.
                SoundsInit = false;
            }
            catch (Exception ex)
            {
                // Reports the error the same way as the Click handler: Hand sound, then logging.
                SystemSounds.Hand.Play();
                BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
            }
        }

        /// <summary>
        /// Stores a slider change as the focus sound's volume and sends it to DSound.
        /// ClSoundsFocusNr is used minus one as the index, so it must already be 1 to 24, as set by
        /// the Click and Enter handlers.
        /// </summary>
        private void Lautstaerke_TrackBar_ValueChanged(object sender, EventArgs e)
        {
            // Returns while SoundsInit is set, or when the stored entry already equals the slider
            // value.
            if (SoundsInit || CLSGlobals.ClSoundsLautstaerke[CLSGlobals.ClSoundsFocusNr - 1] == Lautstaerke_TrackBar.Value)
            {
                return;
            }

			// Converts the slider position back into a volume through the table before storing it.
			CLSGlobals.ClSoundsLautstaerke[CLSGlobals.ClSoundsFocusNr - 1] = Lautstaerke_Variable(Lautstaerke_TrackBar.Value);
            // Passes 24, the focus number twice and the new volume to Klangstaerke.
            CLSGlobals.DSound.Klangstaerke(24, CLSGlobals.ClSoundsFocusNr, CLSGlobals.ClSoundsFocusNr, CLSGlobals.ClSoundsLautstaerke[CLSGlobals.ClSoundsFocusNr - 1]);
        }

        /// <summary>
        /// Maps a slider position to a volume by linear interpolation in LAUTSTAERKE_TABELLE, with
        /// one table entry every 10 slider steps going negative. Pos selects the table segment, and
        /// the remainder within that segment scales the gap between the two neighbouring entries.
        /// </summary>
        private int Lautstaerke_Variable(int Sliderpos)
        {
            // Integer division truncates toward zero: -37 / -10 is 3, and -100 / -10 is 10, which
            // is capped to 9 so that -100 still uses segment 9 to 10. A positive position of 10 or
            // more would give a negative index.
            int Pos = Math.Min(Sliderpos / -10, 9);
            // For -37 the result is T[3] + ((-37 + 30) * (T[4] - T[3])) / -10, which is T[3] plus
            // seven tenths of the gap, truncated. For -100 the added term is exactly T[10] - T[9],
            // so the result is T[10].
            return ((CLSGlobals.LAUTSTAERKE_TABELLE[Pos]) + (((Sliderpos + Pos * 10) * (CLSGlobals.LAUTSTAERKE_TABELLE[Pos + 1] - CLSGlobals.LAUTSTAERKE_TABELLE[Pos])) / -10));
        }

        /// <summary>
        /// Inverse of Lautstaerke_Variable. It finds the table segment that contains the volume and
        /// interpolates a slider position, ten steps per segment, growing more negative toward the
        /// end of the table. The search treats the table as falling from index 0 to index 10.
        /// </summary>
        private int Lautstaerke_Sliderposition(int Lautstaerke)
        {
            int Riegel = 0;

            // Volumes below the last table entry are raised to it, so the search below stops at
            // index 10 at the latest.
            if (Lautstaerke < CLSGlobals.LAUTSTAERKE_TABELLE[10])
            {
                Lautstaerke = CLSGlobals.LAUTSTAERKE_TABELLE[10];
            }

            // Advances past every entry that is greater than the volume; Riegel stops at the first
            // entry not above it.
            while (Lautstaerke < CLSGlobals.LAUTSTAERKE_TABELLE[Riegel])
            {
                Riegel++;
            }

            // Steps back to the start of the segment, so the volume lies between T[Riegel] and
            // T[Riegel + 1]. A volume at or above T[0] stays in segment 0.
            if (Riegel > 0)
            {
                Riegel--;
            }

            // Multiplication and divisions run left to right in integers. A volume three tenths of
            // the way from T[3] to T[4] gives -30 + (-3) = -33, and T[10] itself gives -90 + (-10)
            // = -100. Two equal neighbouring entries would divide by zero.
            return (Riegel * -100 / 10) + ((Lautstaerke - CLSGlobals.LAUTSTAERKE_TABELLE[Riegel]) * -100 / 10 / (CLSGlobals.LAUTSTAERKE_TABELLE[Riegel + 1] - CLSGlobals.LAUTSTAERKE_TABELLE[Riegel]));
        }

		/// <summary>
		/// Applies whichever theme radio button is now checked. It records the previous theme, asks
		/// DSound to switch, and keeps the new theme only if DS_Art afterwards matches it or is 0;
		/// otherwise it restores the previous theme. The radio buttons are then set to match the
		/// result. There is no catch, so exceptions propagate after the finally block releases the
		/// synchronisation.
		/// </summary>
		public void KlangthemaRadioButton_Click(Object sender, EventArgs e)
		{
			// Records whether DS_Art was 0 on entry, so it can be set back to 0 at the end.
			bool DS_Initialisiert = false;

			try
			{
				BGlobals.BPrj.ThreadSynchroStart();

				// The cast throws InvalidCastException for a sender that is not a RadioButton. A
				// null sender skips reading the buttons and leaves ClKlangthema unchanged, so the
				// comparison below returns.
				if ((RadioButton)sender != null)
				{
					// Saved first, so that a rejected switch can be rolled back.
					CLSGlobals.ClKlangthema_Alt = CLSGlobals.ClKlangthema;

					// The first checked button in order 1 to 4 wins; with none checked,
					// ClKlangthema stays as it was.
					if (Klangthema_1_RadioButton.Checked)
					{
						CLSGlobals.ClKlangthema = 1;
					}
					else if (Klangthema_2_RadioButton.Checked)
					{
						CLSGlobals.ClKlangthema = 2;
					}
					else if (Klangthema_3_RadioButton.Checked)
					{
						CLSGlobals.ClKlangthema = 3;
					}
					else if (Klangthema_4_RadioButton.Checked)
					{
						CLSGlobals.ClKlangthema = 4;
					}
				}
                
                // Soll-Ist-Vergleich => Return 

                if (CLSGlobals.ClKlangthema == CLSGlobals.ClKlangthema_Alt)
                {
                    // Returning here still runs the finally block, so the synchronisation is
                    // ended.
                    return;
                }

				if (CLSGlobals.DS_Art == 0)
				{
					DS_Initialisiert = true;
				}
				
				// Fixed arguments for CLSKlangthema: a 1000 by 1000 area at the origin and the
				// point (0, 128).
				System.Drawing.Rectangle Quadrat = new System.Drawing.Rectangle(0, 0, 1000, 1000);
				System.Drawing.Point Ursprung = new System.Drawing.Point(0, 128);
				CLSGlobals.DSound.CLSKlangthema(Quadrat, Ursprung, CLSGlobals.ClKlangthema, true);

				// DS_Art is compared with the requested theme after the call; a different non-zero
				// value means the new theme was not taken. Example: old 2, new 3, and DS_Art 2
				// afterwards sets ClKlangthema back to 2.
				if ((CLSGlobals.ClKlangthema != CLSGlobals.DS_Art) && (CLSGlobals.DS_Art != 0))
				{
					// das neue Klangthema muß akzepiert werden, sonst Abbruch
					CLSGlobals.ClKlangthema = CLSGlobals.ClKlangthema_Alt;
				}
				else
				{
					// Accepted: the old and current theme numbers now agree, so the next click
					// compares against this theme.
					CLSGlobals.ClKlangthema_Alt = CLSGlobals.ClKlangthema;
				}

				// Checks the button that matches the final theme, which also undoes the user's
				// selection after a rollback. Any value outside 1 to 4 is forced to 1.
				switch (CLSGlobals.ClKlangthema)
				{
					case 1:
						Klangthema_1_RadioButton.Checked = true;
						break;
					case 2:
						Klangthema_2_RadioButton.Checked = true;
						break;
					case 3:
						Klangthema_3_RadioButton.Checked = true;
						break;
					case 4:
						Klangthema_4_RadioButton.Checked = true;
						break;
					default:
						CLSGlobals.ClKlangthema = 1;
						Klangthema_1_RadioButton.Checked = true;
						break;
				}

				// Restores DS_Art to 0 if it was 0 on entry, whatever value CLSKlangthema left in
				// it.
				if (DS_Initialisiert)
				{
					CLSGlobals.DS_Art = 0;
				}
			}
			finally
			{
				// Runs on every exit, including the early return and any exception.
				BGlobals.BPrj.ThreadSynchroEnde();
			}
		}

        /// <summary>
        /// Save button: passes false as the first argument of Klangdatei, with a Checksum flag that
        /// starts true and is passed by reference.
        /// </summary>
        private void Klang_Speichern_Button_Click(Object sender, EventArgs e)
        {
            bool Checksum = true;
            CLSGlobals.ColorLIFESound.CLSProcs.Klangdatei(false, ref Checksum);
        }

        /// <summary>
        /// Load button: calls the same routine with true as the first argument.
        /// </summary>
        private void Klang_Laden_Button_Click(Object sender, EventArgs e)
        {
            bool Checksum = true;
            CLSGlobals.ColorLIFESound.CLSProcs.Klangdatei(true, ref Checksum);
        }
    }
}
