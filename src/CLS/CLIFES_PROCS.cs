/*
 * Supplies the procedures behind a cellular-automaton window: filling its status bar, deriving
 * 259-entry colour tables, mapping mouse pixels to cell coordinates, driving the scroll bars and
 * zoom tables, and reading or writing rule, design, sound and palette files. All state lives in
 * the shared BASIS_GLOBALS and CLIFES_GLOBALS objects, so the methods mostly read and write fields
 * there instead of returning results. Aufbauen builds the status bar, and until it has run
 * StatusBarText does nothing because the bar is null. The file methods share one small section/key
 * reader and writer (GetPPString, GetPPInt, WritePPString), which rereads and rewrites the whole
 * file for every key, and the rule parser RREingUmw, which checks every rule before it is stored
 * or written.
 */
namespace CLS
{
   using zenraTra;
   using System;
   using System.Drawing;
   using System.Diagnostics.CodeAnalysis;
   using System.Drawing.Design;
   using System.Media;
   using System.IO;
   using System.Text;
   using System.Windows.Forms;

   /// <summary>
   /// Keeps no simulation data of its own. Besides the two globals objects it holds only the last
   /// scroll-bar ranges applied by Rollbalkenverw and the text caches of the file reader and
   /// writer, so every call works on the shared state.
   /// </summary>
   [CLSCompliant(true)]
   public class CLIFES_PROCS
   {
      /// <summary>
      /// Taken from BGlobals in the constructor; supplies the thread-sync bracket, the exception
      /// logger and the window size used to size the status bar.
      /// </summary>
      private BASISPROJEKT BPrj;
      private BASIS_GLOBALS BGlobals;
      /// <summary>
      /// Shared with the rest of the program; nearly every method here reads or writes its fields,
      /// so changes show up elsewhere without any return value.
      /// </summary>
      private CLIFES_GLOBALS CLSGlobals;
      /// <summary>
      /// Last ranges and thumb positions that Rollbalkenverw applied. New values are compared
      /// against these to skip repeated scroll-bar setup unless a refresh is forced; they start at
      /// Point.Empty.
      /// </summary>
      private Point VertRbGrAlt;
      private Point HorzRbGrAlt;
      private Point AbgriffPosAlt;
      /// <summary>
      /// Delegate types matching the UI methods, so a call from a worker thread can be re-queued
      /// onto the control's thread with BeginInvoke.
      /// </summary>
      private delegate void RollbalkenverwDelegate(Point VertRbGr, Point HorzRbGr, Point AbgriffPos, bool Aktualisieren);
      private delegate void StatusBarTextDelegate(int StBar_Paneltext, int Aktion, bool konstant, bool alternierend, bool ausgestorben, int Generation, long ZellenAnz, Point MausZellenPos, int Gestalten_Neu);
      private delegate void StatusBarTextInitDelegate();
      /// <summary>
      /// Whole text of the last file GetPPString read. A null file name passed to GetPPString
      /// reuses this text instead of reading again, which Paletten_Array_Init relies on.
      /// </summary>
      private string Datei_Buffer = string.Empty;
      /// <summary>
      /// Whole text of the file WritePPString is editing; it is rebuilt in memory and written back
      /// in full on every call.
      /// </summary>
      private string Dateipuffer = string.Empty;

      public CLIFES_PROCS(BASIS_GLOBALS BasisGlobals, CLIFES_GLOBALS CLifeSGlobals)
      {
         // Only stores references; no controls or tables exist until Aufbauen runs.
         BGlobals = BasisGlobals;
         BPrj = BGlobals.BPrj;
         CLSGlobals = CLifeSGlobals;
      }
      ~CLIFES_PROCS()
      {
      }

      /// <summary>
      /// Runs setup in a fixed order: the status bar first, then the built-in shadings, then the
      /// palettes found on disk, and finally the sound check.
      /// </summary>
      public void Aufbauen()
      {
         ErzeugeCLifeSStatusBar(ref CLSGlobals.CLifeS_StBar);
         Init_Schattierungen(CLSGlobals.ZPalHgrweiss, CLSGlobals.ZPalHgrgruen, CLSGlobals.ZPalHgrhellgrau, CLSGlobals.ZPalHgrschwarz, CLSGlobals.ZSPal1, CLSGlobals.ZSPal2, CLSGlobals.ZSPal3, CLSGlobals.ZSPal4);
         Paletten_Array_Init();

         // With no sound object, or one that reports failure, only a message is shown; otherwise
         // the theme in ClKlangthema is started with a fixed rectangle and point.
         if (CLSGlobals.DSound == null || !CLSGlobals.DSound.DirectSoundOK)
         {
            System.Media.SystemSounds.Exclamation.Play();
            System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 5], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
         }
         else
         {
            Rectangle r = new Rectangle(0, 0, 1000, 1000);
            Point p = new Point(0, 128);
            CLSGlobals.DSound.CLSKlangthema(r, p, CLSGlobals.ClKlangthema, true);
         }
         // DS_Art is zeroed unless the window's ClKlangausgabe flag was set, and the flag is
         // cleared either way, so it affects only this one setup.
         if (!CLSGlobals.ColorLIFESound.CLifeS.ClKlangausgabe)
            CLSGlobals.DS_Art = 0;
         CLSGlobals.ColorLIFESound.CLifeS.ClKlangausgabe = false;
      }

      /// <summary>
      /// The four ZPalHgr tables and ZSPal4 are shaded block by block from each block's own first
      /// colour, while ZSPal1 to ZSPal3 form one chain from the colour at index 3; each table gets
      /// its own per-channel step sizes.
      /// </summary>
      private void Init_Schattierungen(Color[] ZPalHgrweiss, Color[] ZPalHgrgruen, Color[] ZPalHgrhellgrau, Color[] ZPalHgrschwarz, Color[] ZSPal1, Color[] ZSPal2, Color[] ZSPal3, Color[] ZSPal4)
      {
         Schattierungen(ZPalHgrweiss, false, -4, -4, -4);
         Schattierungen(ZPalHgrgruen, false, -4, -4, -4);
         Schattierungen(ZPalHgrhellgrau, false, -4, -4, -4);
         Schattierungen(ZPalHgrschwarz, false, -4, -4, -4);
         Schattierungen(ZSPal1, true, 3, 7, 3);
         Schattierungen(ZSPal2, true, 4, 4, -4);
         Schattierungen(ZSPal3, true, -2, -4, -6);
         Schattierungen(ZSPal4, false, -8, -2, 6);
      }

      /// <summary>
      /// Writes entries 4 to 258 of ZellenPal, so the array needs at least 259 entries; entries 0
      /// to 2 are never touched. With eine_Grundfarbe false the table is cut into 16 blocks
      /// starting at 3, 19, 35 … 243, and each block keeps its first entry as its base and fills
      /// the next 15 by stepping from it. With eine_Grundfarbe true all 255 entries from 4 on form
      /// one chain stepped from entry 3, so block starts are overwritten as well.
      /// </summary>
      public void Schattierungen(Color[] ZellenPal, bool eine_Grundfarbe, int Farbschrw_rot, int Farbschrw_gruen, int Farbschrw_blau)
      {
         int j, row;
         bool plus_rot = false, plus_blau = false, plus_gruen = false;
         Color HGrundfarbe;
         // j is advanced before each write, so starting at 2 makes the first block base index 3,
         // and starting at 3 makes the first shaded entry 4.
         if (!eine_Grundfarbe)
            j = 2;
         else
            j = 3;
         HGrundfarbe = ZellenPal[3];
         do
         // spaltenloop
         {
            // In one-base mode the first block already has its base at 3, so row starts at 1 and
            // still gives 15 entries; later blocks start at 0 and give a full 16, which makes j
            // end exactly at 258.
            if (eine_Grundfarbe && j == 3)
               row = 1;
            else
               row = 0;
            // Per-block mode steps past the block's first entry and reloads the shading start from
            // it, so every block restarts from its own stored colour.
            if (!eine_Grundfarbe)
            {
               j++;
               row++;
               HGrundfarbe = ZellenPal[j];
            }
            do
            // zeilenloop
            {
               j++;
               row++;
               byte r = HGrundfarbe.R;
               byte g = HGrundfarbe.G;
               byte b = HGrundfarbe.B;
               // Each channel moves by its step until the next move would leave 0–255, then flips
               // direction; the plus flags keep their state across blocks within one call. Example
               // with step 3: red 253 would reach 256, so the flag flips and red becomes 250, then
               // 247, and so on down until it would drop below 0.
               if (!plus_rot)
               {
                  if (r + Farbschrw_rot > 255 || r + Farbschrw_rot < 0)
                     plus_rot = true;
               }
               else
               {
                  if (r - Farbschrw_rot > 255 || r - Farbschrw_rot < 0)
                     plus_rot = false;
               }
               // The byte cast makes a negative step wrap, so subtracting it adds its size: red 2
               // with step −4 fails the check (2 − 4 < 0), the flag flips, and 2 − (byte)(−4)
               // wraps to 6.
               if (plus_rot)
                  r -= (byte)Farbschrw_rot;
               else
                  r += (byte)Farbschrw_rot;

               if (!plus_blau)
               {
                  if (b + Farbschrw_blau > 255 || b + Farbschrw_blau < 0)
                     plus_blau = true;
               }
               else
               {
                  if (b - Farbschrw_blau > 255 || b - Farbschrw_blau < 0)
                     plus_blau = false;
               }
               if (plus_blau)
                  b -= (byte)Farbschrw_blau;
               else
                  b += (byte)Farbschrw_blau;

               if (!plus_gruen)
               {
                  if (g + Farbschrw_gruen > 255 || g + Farbschrw_gruen < 0)
                     plus_gruen = true;
               }
               else
               {
                  if (g - Farbschrw_gruen > 255 || g - Farbschrw_gruen < 0)
                     plus_gruen = false;
               }
               if (plus_gruen)
                  g -= (byte)Farbschrw_gruen;
               else
                  g += (byte)Farbschrw_gruen;
               // No alpha is passed, so every derived entry is fully opaque.
               HGrundfarbe = Color.FromArgb(r, g, b);
               ZellenPal[j] = HGrundfarbe;
            } while (row % 16 != 0);
         } while (j < 258);
      }

      /// <summary>
      /// Builds one 259-entry colour table per *.pal file in the Paletten_Grafikliste folder under
      /// the program folder, in the order GetFiles returns them. A missing folder leaves
      /// ZPal_Palettenordner as it was, and any exception is logged instead of thrown.
      /// </summary>
      private void Paletten_Array_Init()
      {
         try
         {
            string Pfad_Paletten = CLSGlobals.ProgOrdnerpfad + "\\Paletten_Grafikliste";
            DirectoryInfo Dir = new DirectoryInfo(Pfad_Paletten);
            int i, j, listenindex, listen_anzahl = 8;
            if (Dir.Exists)
            {
               FileInfo[] DatInfo = Array.FindAll(Dir.GetFiles(), f => f.Extension.ToLower() == ".pal");
               bool alles_vorhanden;
               // listen_anzahl keeps its value 8 when the folder is absent; it then only feeds the
               // PalettenListenIndex check below.
               listen_anzahl = DatInfo.GetLength(0);
               CLSGlobals.ZPal_Palettenordner = new Color[listen_anzahl][];
               for (i = 0; i < listen_anzahl; i++)
               {
                  CLSGlobals.ZPal_Palettenordner[i] = new Color[259];
               }

               for (listenindex = 0; listenindex < listen_anzahl; listenindex++)
               {
                  string Dateiname = Path.Combine(Pfad_Paletten, DatInfo[listenindex].ToString());
                  alles_vorhanden = true;
                  i = j = 0;
                  // Keys FW0 to FW256 map to indices 0 and 3 to 258; after FW0 the index jumps to
                  // 3, so entries 1 and 2 stay unset. The first read opens the file, and Dateiname
                  // is then set to null so the next 256 reads reuse the cached Datei_Buffer
                  // instead of reopening it.
                  do // zweidimensionale Matrix
                  {
                     int Farbwert;
                     string Keyname = "FW" + j.ToString();
                     Farbwert = this.GetPPInt("Color LIFE", Keyname, 0x73E1C562, Dateiname);
                     Dateiname = null;
                     // The default passed to GetPPInt serves as a marker: getting it back means
                     // the key was absent, so that entry stays unset and the file is reported once
                     // as incomplete.
                     if (Farbwert == 0x73E1C562)
                     {
                        alles_vorhanden = false;
                     }
                     else
                     {
                        // Stored numbers keep red in the low byte; the conversion moves it to the
                        // ARGB layout and makes it opaque before Color.FromArgb.
                        this.Farbwert_Format_Umwandlung(ref Farbwert, false);
                        CLSGlobals.ZPal_Palettenordner[listenindex][i] = Color.FromArgb(Farbwert);
                     }
                     if (j == 0)
                        i = 3;
                     else
                        i++;
                     j++;
                  } while (i < 259);
                  if (!alles_vorhanden)
                  {
                     System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 7], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                  }
               }
            }
            // A stored list index larger than the palette count plus 8 is reset to 0; any other
            // value is left as it is.
            if (CLSGlobals.PalettenListenIndex > listen_anzahl + 8)
               CLSGlobals.PalettenListenIndex = 0;
            else
               CLSGlobals.PalettenListenIndex = CLSGlobals.PalettenListenIndex;
         }
         catch (Exception ex)
         {
            BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);
         }
      }

      /// <summary>
      /// Chooses which rule file to load at start-up. A stored RRDateiname that exists is used as
      /// is; otherwise the name is rebuilt in the Rechnen folder under the program folder, from the
      /// stored title if there is one and from Start.rr if not. While TESTVERSION is set the stored
      /// name and title are never accepted. Whatever happens in the try block, the finally block
      /// always leaves RRLeben and RRNeue set, from a file or from slot 0 of RRAdr.
      /// </summary>
      public void Programm_Init_Kontrolle()
      {
         bool vollst = false, kwdvollst = false, RRListe = false;
         try
         {
            // CLSGlobals.RRDateiname vollständig und vorhanden??
            if (File.Exists(CLSGlobals.RRDateiname.ToString()) && !BGlobals.TESTVERSION)
            {
               vollst = true;
            }
            string r_titel = Path.GetFileName(CLSGlobals.RRDateiname.ToString());
            // A non-empty file-name part is copied into RRDateititel and remembered, so the
            // rebuild below can look for the same title in the Rechnen folder.
            if (r_titel != null && r_titel != string.Empty && !BGlobals.TESTVERSION)
            {
               this.CLSGlobals.RRDateititel.Remove(0, this.CLSGlobals.RRDateititel.Length);
               this.CLSGlobals.RRDateititel.Insert(0, r_titel);
               RRListe = true;
            }
            // irgendwas falsch, dann kwd zurück setzen
            if (!vollst)
            {
               CLSGlobals.RRDateiname.Remove(0, CLSGlobals.RRDateiname.Length);
               CLSGlobals.RRDateiname.Insert(0, CLSGlobals.ProgOrdnerpfad);
               CLSGlobals.RRDateiname.Append("\\Rechnen\\");
               // Without a title the fallback is Start.rr; finding it sets kwdvollst, which loads
               // that file but leaves vollst false, so the reset and message further down still
               // happen.
               if (!RRListe)
               {
                  CLSGlobals.RRDateiname.Append("Start.rr");
                  CLSGlobals.RRDateititel.Remove(0, CLSGlobals.RRDateititel.Length);
                  CLSGlobals.RRDateititel.Insert(0, "Start.rr");
                  if (File.Exists(CLSGlobals.RRDateiname.ToString()))
                  {
                     kwdvollst = true;
                  }
               }
               else
               {
                  CLSGlobals.RRDateiname.Append(CLSGlobals.RRDateititel.ToString());
                  if (File.Exists(CLSGlobals.RRDateiname.ToString()) && !BGlobals.TESTVERSION)
                  {
                     vollst = true; // Titel war korrekt
                  }
               }
            }
         }
         catch
         {
         }
         finally
         {
            // The single | evaluates both flags; either a confirmed stored path or the Start.rr
            // fallback is read with RRLesen, which also sets RRLeben and RRNeue from slot RRIndex.
            if (vollst | kwdvollst)
            {
               RRLesen(CLSGlobals.RRDateiname, CLSGlobals.RRIndex, CLSGlobals.RRAdr, ref this.CLSGlobals.RRLeben, ref this.CLSGlobals.RRNeue);
            }
            else
            {
               // With no file at all, slot 0's text in RRAdr is parsed, the stored name is cleared
               // and the title shows Start.rr.
               CLSGlobals.RRIndex = 0;
               RREingUmw(ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue, CLSGlobals.RRAdr[CLSGlobals.RRIndex].ToString());
               CLSGlobals.RRDateiname.Remove(0, CLSGlobals.RRDateiname.Length);
               CLSGlobals.RRDateititel.Remove(0, this.CLSGlobals.RRDateititel.Length);
               CLSGlobals.RRDateititel.Insert(0, "Start.rr");
            }
            // Gestaltungsregel
            if (CLSGlobals.Gestalten && !CLSGlobals.ausRRListe && CLSGlobals.Gen_0_RR.Length > 0 && !BGlobals.TESTVERSION)
            {
               // When Gestalten is set and the rule does not come from a list, Gen_0_RR overrides
               // the current slot, but only if it parses; since RREingUmw changes its outputs only
               // on success, an invalid text leaves both the slot and the loaded values as they
               // were.
               if (RREingUmw(ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue, this.CLSGlobals.Gen_0_RR.ToString()))
               {
                  CLSGlobals.RRAdr[CLSGlobals.RRIndex].Remove(0, CLSGlobals.RRAdr[this.CLSGlobals.RRIndex].Length);
                  CLSGlobals.RRAdr[CLSGlobals.RRIndex].Insert(0, CLSGlobals.Gen_0_RR.ToString());
               }
            }
            // Whenever the stored path was not usable, Gestalten and ausRRListe are switched off
            // and the design file name is cleared, even if Start.rr was loaded.
            if (!vollst) // wenn RRDateiname nicht vollständig ist
            {
               CLSGlobals.ausRRListe = CLSGlobals.Gestalten = false;
               CLSGlobals.Gestaltungsablauf_Dateiname.Remove(0, CLSGlobals.Gestaltungsablauf_Dateiname.Length);
               if (!BGlobals.TESTVERSION)
                  System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 10], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
         } //Ende Finally

      }

      // Procedure für die CLS-BasisStatusLeiste
      public void ErzeugeCLifeSStatusBar(ref StatusBar StBar)
      {
         // Replaces the given bar, disposing any old one; because StBar is passed by ref, the
         // caller's field ends up pointing at the new control. The work runs between
         // ThreadSynchroStart and ThreadSynchroEnde, and finally makes sure the end call happens
         // even after an exception, which is only logged.
         try
         {
            this.BPrj.ThreadSynchroStart();
            if (StBar != null)
               StBar.Dispose();
            StBar = new System.Windows.Forms.StatusBar();
            // Kept hidden while panels and size are set, then shown once complete.
            StBar.Visible = false;
            StBar.Parent = this.CLSGlobals.ColorLIFESound;
            StBar.Dock = System.Windows.Forms.DockStyle.Top;
            StBar.SizingGrip = false;
            StBar.Cursor = System.Windows.Forms.Cursors.Arrow;
            StBar.ShowPanels = true;
            // Seven panels 0 to 6, each sized to its text; StatusBarText addresses them by these
            // indices, so count and order must match.
            StatusBarPanel sbp00 = new System.Windows.Forms.StatusBarPanel();
            sbp00.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            sbp00.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StBar.Panels.Add(sbp00);

            StatusBarPanel sbp01 = new System.Windows.Forms.StatusBarPanel();
            sbp01.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            sbp01.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StBar.Panels.Add(sbp01);

            StatusBarPanel sbp02 = new System.Windows.Forms.StatusBarPanel();
            sbp02.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            sbp02.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StBar.Panels.Add(sbp02);

            StatusBarPanel sbp03 = new System.Windows.Forms.StatusBarPanel();
            sbp03.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            sbp03.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StBar.Panels.Add(sbp03);

            StatusBarPanel sbp04 = new System.Windows.Forms.StatusBarPanel();
            sbp04.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            sbp04.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StBar.Panels.Add(sbp04);

            StatusBarPanel sbp05 = new System.Windows.Forms.StatusBarPanel();
            sbp05.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            sbp05.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StBar.Panels.Add(sbp05);

            StatusBarPanel sbp06 = new System.Windows.Forms.StatusBarPanel();
            sbp06.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.None;
            sbp06.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            StBar.Panels.Add(sbp06);


            // Height is the smaller window side divided by 16, kept between 16 and 36 pixels, and
            // the font takes 60% of it. Example: an 800 × 600 window gives 600 / 16 = 37, capped
            // to 36, so the font size is 21.6 and MinStatustextPixel becomes 35 × 21.6 = 756.
            int stb_h = Math.Min(BPrj.Width, BPrj.Height);
            StBar.Height = Math.Max(16, stb_h / 16);
            StBar.Height = Math.Min(36, StBar.Height);
            StBar.Width = BPrj.ClientSize.Width;
            StBar.Font = new Font("Arial", StBar.Height - 0.4f * StBar.Height, FontStyle.Bold);
            StBar.Visible = true;
            CLSGlobals.MinStatustextPixel = 35 * StBar.Font.Size;
            // 65535 sets every panel bit, so all seven panels are filled from the current values
            // at once.
            StatusBarText(65535, CLSGlobals.Aktion, CLSGlobals.konstant, CLSGlobals.alternierend, CLSGlobals.ausgestorben, CLSGlobals.Generation, CLSGlobals.ZellenAnz, CLSGlobals.MausZellenPos, CLSGlobals.ColorLIFESound.CLifeS.Gestalten_Neu);
         }
         catch (Exception ex)
         {
            BPrj.Ausnahmeprotokollierung(ex, true);
         }
         finally
         {
            BPrj.ThreadSynchroEnde();
         }
      }

      /// <summary>
      /// StBar_Paneltext is a bit mask choosing which panels to rewrite: 1 the label in panel 0, 2
      /// the generation number in 1, 4 the state words in 2, 8 the cell count in 3, 16 the cell
      /// word in 4, and 32 the cursor cell in 5 and 6. Callers can pass only the bits they need, as
      /// Mausbewegung passes 32. Texts follow BGlobals.User_Language 1 to 6, and other values use
      /// the default case.
      /// </summary>
      public void StatusBarText(int StBar_Paneltext, int Aktion, bool konstant, bool alternierend, bool ausgestorben, int Generation, long ZellenAnz, Point MausZellenPos, int Gestalten_Neu)
      {
         try
         {
            StatusBar StBar = CLSGlobals.CLifeS_StBar;
            if (StBar == null)
            {
               return;
            }
            // From another thread the call is queued on the bar's UI thread with the same
            // arguments and returns at once, so the panels change later.
            if (StBar.InvokeRequired)
            {
               StatusBarTextDelegate txtdg = new StatusBarTextDelegate(StatusBarText);
               StBar.BeginInvoke(txtdg, new object[] { StBar_Paneltext, Aktion, konstant, alternierend, ausgestorben, Generation, ZellenAnz, MausZellenPos, Gestalten_Neu });
               return;
            }
            if ((StBar_Paneltext & 1) != 0)
            {
               // A bar narrower than MinStatustextPixel, which was derived from the font size when
               // the bar was built, gets the short label.
               if (StBar.Width > CLSGlobals.MinStatustextPixel)
               {
                  switch (BGlobals.User_Language)
                  {
                     case 1:
                     case 2:
                        StBar.Panels[0].Text = " Generation";
                        break;
                     case 3:
                        StBar.Panels[0].Text = " Generación";
                        break;
                     case 4:
                        StBar.Panels[0].Text = " Geração";
                        break;
                     case 5:
                        StBar.Panels[0].Text = " Generazione";
                        break;
                     case 6:
                        StBar.Panels[0].Text = " Génération";
                        break;
                     default:
                        StBar.Panels[0].Text = " Generation";
                        break;
                  }
               }
               else
                  StBar.Panels[0].Text = " G.";
            }
            if ((StBar_Paneltext & 2) != 0)
            {
               StBar.Panels[1].Text = Generation.ToString();
            }
            if ((StBar_Paneltext & 4) != 0)
            {
               // Extinction is reported only after generation 0, and it also empties panels 3 and
               // 4.
               if (ausgestorben && Generation > 0)
               {
                  switch (BGlobals.User_Language)
                  {
                     case 1:
                        StBar.Panels[2].Text = "ausgestorben.";
                        break;
                     case 2:
                        StBar.Panels[2].Text = "extinct.";
                        break;
                     case 3:
                        StBar.Panels[2].Text = "extinto.";
                        break;
                     case 4:
                        StBar.Panels[2].Text = "extinto.";
                        break;
                     case 5:
                        StBar.Panels[2].Text = "estinto.";
                        break;
                     case 6:
                        StBar.Panels[2].Text = "disparu.";
                        break;
                     default:
                        StBar.Panels[2].Text = "ausgestorben.";
                        break;
                  }
                  StBar.Panels[3].Text = StBar.Panels[4].Text = "";
               }
               else
               {
                  // The konstant and alternierend words are never shown while Aktion is 4; then,
                  // and when neither flag is set, only the joining word is shown.
                  if (konstant && Aktion != 4)
                  {
                     switch (BGlobals.User_Language)
                     {
                        case 1:
                           StBar.Panels[2].Text = "konstant mit";
                           break;
                        case 2:
                           StBar.Panels[2].Text = "constant with";
                           break;
                        case 3:
                           StBar.Panels[2].Text = "constante con";
                           break;
                        case 4:
                           StBar.Panels[2].Text = "constante com";
                           break;
                        case 5:
                           StBar.Panels[2].Text = "costante con";
                           break;
                        case 6:
                           StBar.Panels[2].Text = "constant avec";
                           break;
                        default:
                           StBar.Panels[2].Text = "konstant mit";
                           break;
                     }
                  }
                  else
                  {
                     if (alternierend && Aktion != 4)
                     {
                        switch (BGlobals.User_Language)
                        {
                           case 1:
                              StBar.Panels[2].Text = "alternierend mit";
                              break;
                           case 2:
                              StBar.Panels[2].Text = "alternating with";
                              break;
                           case 3:
                              StBar.Panels[2].Text = "alternando con";
                              break;
                           case 4:
                              StBar.Panels[2].Text = "alternando com";
                              break;
                           case 5:
                              StBar.Panels[2].Text = "avvicendando con";
                              break;
                           case 6:
                              StBar.Panels[2].Text = "alterner avec";
                              break;
                           default:
                              StBar.Panels[2].Text = "alternierend mit";
                              break;
                        }
                     }
                     else
                     {
                        switch (BGlobals.User_Language)
                        {
                           case 1:
                              StBar.Panels[2].Text = "mit";
                              break;
                           case 2:
                              StBar.Panels[2].Text = "with";
                              break;
                           case 3:
                              StBar.Panels[2].Text = "con";
                              break;
                           case 4:
                              StBar.Panels[2].Text = "com";
                              break;
                           case 5:
                              StBar.Panels[2].Text = "con";
                              break;
                           case 6:
                              StBar.Panels[2].Text = "avec";
                              break;
                           default:
                              StBar.Panels[2].Text = "mit";
                              break;
                        }
                     }
                  }
               }
            }
            // The count and word panels are left as they are while ausgestorben is set, so the
            // blanks written under bit 4 stay.
            if ((StBar_Paneltext & 8) != 0 && !ausgestorben)
            {
               StBar.Panels[3].Text = ZellenAnz.ToString();
            }
            if ((StBar_Paneltext & 16) != 0 && !ausgestorben)
            {
               // The short cell word is used only in a narrow bar while Aktion is 4; language 1
               // has its own short form and all others share one.
               if (StBar.Width < CLSGlobals.MinStatustextPixel && Aktion == 4)
               {
                  switch (BGlobals.User_Language)
                  {
                     case 1:
                        StBar.Panels[4].Text = "Z.";
                        break;
                     default:
                        StBar.Panels[4].Text = "c.";
                        break;
                  }
               }
               else
               {
                  switch (BGlobals.User_Language)
                  {
                     case 1:
                        StBar.Panels[4].Text = "Zellen.";
                        break;
                     case 2:
                        StBar.Panels[4].Text = "cells.";
                        break;
                     case 3:
                        StBar.Panels[4].Text = "células.";
                        break;
                     case 4:
                        StBar.Panels[4].Text = "celas.";
                        break;
                     case 5:
                        StBar.Panels[4].Text = "cellule.";
                        break;
                     case 6:
                        StBar.Panels[4].Text = "cellules.";
                        break;
                     default:
                        StBar.Panels[4].Text = "Zellen.";
                        break;
                  }
               }
            }
            if ((StBar_Paneltext & 32) != 0)
            {
               // Coordinates are shown only while Aktion is 4 and bit 32 of Gestalten_Neu is
               // clear; otherwise both panels are blanked.
               if (Aktion == 4 && (Gestalten_Neu & 32) == 0)
               {
                  StBar.Panels[5].Text = "X: " + MausZellenPos.X;
                  StBar.Panels[6].Text = "Y: " + MausZellenPos.Y;
               }
               else
                  StBar.Panels[5].Text = StBar.Panels[6].Text = "";
            }
         }
         catch (Exception ex)
         {
            BPrj.Ausnahmeprotokollierung(ex, true);
         }
      }

      public void StatusBarText_Init()
      {
         // Sets panel 0 of the bar in BGlobals.StBar, not of the bar built by
         // ErzeugeCLifeSStatusBar. With Gestalten set it shows the design file name if one is
         // known, then the 1-based slot number and its rule: file x.Gen, RRIndex 0 and rule
         // Leben2,3 Neue3 give "x.Gen: 1. Leben2,3 Neue3". Calls from other threads are re-queued
         // on the UI thread.
         StatusBar StBar = BGlobals.StBar;
         if (StBar == null)
         {
            return;
         }
         StatusBarPanel stp;
         if (StBar.InvokeRequired)
         {
            StatusBarTextInitDelegate stxt_init = new StatusBarTextInitDelegate(StatusBarText_Init);
            StBar.BeginInvoke(stxt_init, new object[] { });
            return;
         }
         stp = StBar.Panels[0];
         if (CLSGlobals.Gestalten)
         {
            string txt = string.Empty;
            if (CLSGlobals.Gestaltungsablauf_Dateiname.Length != 0)
            {
               txt = Path.GetFileName(CLSGlobals.Gestaltungsablauf_Dateiname.ToString()) + ": ";
            }
            txt = txt + (CLSGlobals.RRIndex + 1) + ". " + CLSGlobals.RRAdr[CLSGlobals.RRIndex].ToString();
            stp.Text = txt;
            stp.ToolTipText = CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0];
         }
         else
         {
            stp.Text = CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 2];
            stp.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
         }
      }

      public void Mausbewegung(MouseEventArgs mea)
      {
         // Acts only while Aktion is 4 and BGlobals.Pause is clear. It turns the mouse pixel into
         // a cell coordinate in MausZellenPos, refreshes the coordinate panels, and during a left
         // drag calls LMausTaste only when that cell differs from the one at the last recorded
         // CursorPos, so moves within one cell trigger nothing.
         Point MausPos = Point.Empty;
         Point Vergleich = Point.Empty;
         try
         {
            if (CLSGlobals.Aktion == 4 && !BGlobals.Pause)
            {
               MausPos.X = mea.X;
               MausPos.Y = mea.Y;
               // In Grafikmodus 204, points from ClHalbe2 onward are shifted left by ClHalbe2,
               // which Zellen_d_Array_Index sets to the first cell boundary past the middle, so
               // both halves map onto the same cells.
               if (CLSGlobals.Grafikmodus == 204 && MausPos.X >= CLSGlobals.ClHalbe2)
                  MausPos.X -= CLSGlobals.ClHalbe2;
               if (MausPos.X < 0)
                  MausPos.X = 0;
               if (MausPos.Y < 0)
                  MausPos.Y = 0;
               // With negative ZPGr the pixel is multiplied by −ZPGr: origin (10,5), ZPGr −3 and
               // mouse (37,20) give cell (121,65).
               if (CLSGlobals.ZPGr < 0)
               {
                  CLSGlobals.MausZellenPos.X = CLSGlobals.MatrAusgNp.X + MausPos.X * -CLSGlobals.ZPGr;
                  CLSGlobals.MausZellenPos.Y = CLSGlobals.MatrAusgNp.Y + MausPos.Y * -CLSGlobals.ZPGr;
                  Vergleich.X = CLSGlobals.MatrAusgNp.X + CLSGlobals.CursorPos.X * -CLSGlobals.ZPGr;
                  Vergleich.Y = CLSGlobals.MatrAusgNp.Y + CLSGlobals.CursorPos.Y * -CLSGlobals.ZPGr;
               }
               else
                  if (CLSGlobals.ZPGr < 4)
                  {
                     CLSGlobals.MausZellenPos.X = CLSGlobals.MatrAusgNp.X + (int)(MausPos.X / CLSGlobals.Zellen_d);
                     CLSGlobals.MausZellenPos.Y = CLSGlobals.MatrAusgNp.Y + (int)(MausPos.Y / CLSGlobals.Zellen_d);
                     Vergleich.X = CLSGlobals.MatrAusgNp.X + (int)(CLSGlobals.CursorPos.X / CLSGlobals.Zellen_d);
                     Vergleich.Y = CLSGlobals.MatrAusgNp.Y + (int)(CLSGlobals.CursorPos.Y / CLSGlobals.Zellen_d);
                  }
                  else
                  {
                     // From 4 upward, integer division by ZPGr applies: origin (10,5), ZPGr 8 and
                     // mouse (37,20) give cell (14,7).
                     CLSGlobals.MausZellenPos.X = CLSGlobals.MatrAusgNp.X + MausPos.X / CLSGlobals.ZPGr;
                     CLSGlobals.MausZellenPos.Y = CLSGlobals.MatrAusgNp.Y + MausPos.Y / CLSGlobals.ZPGr;
                     Vergleich.X = CLSGlobals.MatrAusgNp.X + CLSGlobals.CursorPos.X / CLSGlobals.ZPGr;
                     Vergleich.Y = CLSGlobals.MatrAusgNp.Y + CLSGlobals.CursorPos.Y / CLSGlobals.ZPGr;
                  }
               StatusBarText(32, CLSGlobals.Aktion, CLSGlobals.konstant, CLSGlobals.alternierend, CLSGlobals.ausgestorben, CLSGlobals.Generation, CLSGlobals.ZellenAnz, CLSGlobals.MausZellenPos, CLSGlobals.ColorLIFESound.CLifeS.Gestalten_Neu);
               // Vergleich uses the same mapping on the last CursorPos, so cells rather than
               // pixels are compared and a drag inside one cell does not repeat the action.
               if (mea.Button == MouseButtons.Left)
               {
                  if (CLSGlobals.MausZellenPos.X != Vergleich.X || CLSGlobals.MausZellenPos.Y != Vergleich.Y)
                  {
                     LMausTaste(mea);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            BPrj.Ausnahmeprotokollierung(ex, true);
         }
      }

      public void LMausTaste(MouseEventArgs mea)
      {
         // While Aktion is 4 and not paused, it only records the pixel position and raises LMTaste
         // for other code to act on. Otherwise a cross cursor gets a beep, and any other cursor
         // sets Pause and opens the basic context menu at the click.
         if (CLSGlobals.Aktion == 4 && !BGlobals.Pause)
         {
            CLSGlobals.CursorPos.X = mea.X;
            CLSGlobals.CursorPos.Y = mea.Y;
            CLSGlobals.LMTaste = true;
         }
         else
            if (BGlobals.FormPanel.Cursor == Cursors.Cross)
               System.Media.SystemSounds.Beep.Play();
            else
            {
               BGlobals.Pause = true;
               BGlobals.BasisKontextMenue.Show(BGlobals.FormPanel, mea.Location);
            }
      }

      public void RMausTaste(MouseEventArgs mea)
      {
         // Clears the four generation flags and restores the arrow cursor; Pause and the cell
         // position are left as they are.
         CLSGlobals.GenNull = CLSGlobals.HzGenNull = false;
         CLSGlobals.AktGen = CLSGlobals.Ende = false;
         BGlobals.FormPanel.Cursor = Cursors.Arrow;
      }

      // Rollbalkenverwaltung
      public void Rollbalkenverw(Point VertRbGr, Point HorzRbGr, Point AbgriffPos, bool Aktualisieren)
      {
         // Each range Point holds X as minimum and Y as maximum, and AbgriffPos holds the thumb
         // positions. Calls from other threads are re-queued on the panel's UI thread. Each bar is
         // set up again only when its range or thumb differs from the last applied values or
         // Aktualisieren forces it.
         if (BGlobals.FormPanel.InvokeRequired)
         {
            RollbalkenverwDelegate rbvdg = new RollbalkenverwDelegate(Rollbalkenverw);
            BGlobals.FormPanel.BeginInvoke(rbvdg, new object[] { VertRbGr, HorzRbGr, AbgriffPos, Aktualisieren });
            return;
         }
         BGlobals.FormPanel.SuspendLayout(); // kein Layout, das die Rollbalken wieder ausblendet (Mono)
         try
         {
            if ((VertRbGrAlt.X != VertRbGr.X || VertRbGrAlt.Y != VertRbGr.Y || AbgriffPosAlt.Y != AbgriffPos.Y) | Aktualisieren)
            {
               // A minimum above the maximum is taken as nothing to scroll, so the bar is hidden
               // instead of being given a range.
               if (VertRbGr.X > VertRbGr.Y)
               {
                  BGlobals.FormPanel.VerticalScroll.Visible = false;
                  BGlobals.VSProps.Visible = false;
               }
               else
               {
                  BGlobals.FormPanel.VerticalScroll.Visible = true;
                  BGlobals.VSProps.Visible = true;
                  BGlobals.VSProps.Minimum = VertRbGr.X;
                  BGlobals.VSProps.Maximum = VertRbGr.Y;
                  // The thumb is capped at the new maximum so a shrunken range keeps a reachable
                  // position.
                  BGlobals.VSProps.Value = Math.Min(AbgriffPos.Y, VertRbGr.Y);
                  BGlobals.VSProps.Enabled = true;
               }
               // The cache is updated only after the setup above succeeded; if a setter throws,
               // the next call tries again.
               VertRbGrAlt = VertRbGr;
               AbgriffPosAlt.Y = AbgriffPos.Y;
            }
            if ((HorzRbGrAlt.X != HorzRbGr.X || HorzRbGrAlt.Y != HorzRbGr.Y || AbgriffPosAlt.X != AbgriffPos.X) | Aktualisieren)
            {
               if (HorzRbGr.X > HorzRbGr.Y)
               {
                  BGlobals.FormPanel.HorizontalScroll.Visible = false;
                  BGlobals.HSProps.Visible = false;
               }
               else
               {
                  BGlobals.FormPanel.HorizontalScroll.Visible = true;
                  BGlobals.HSProps.Visible = true;
                  BGlobals.HSProps.Minimum = HorzRbGr.X;
                  BGlobals.HSProps.Maximum = HorzRbGr.Y;
                  BGlobals.HSProps.Value = Math.Min(AbgriffPos.X, HorzRbGr.Y);
                  BGlobals.HSProps.Enabled = true;
               }
               HorzRbGrAlt = HorzRbGr;
               AbgriffPosAlt.X = AbgriffPos.X;
            }
         }
         catch (Exception ex)
         {
            BPrj.Ausnahmeprotokollierung(ex, true);
         }
         finally
         {
            BGlobals.FormPanel.ResumeLayout(false);
         }
      }

      public void VertRollbalken(ScrollEventArgs sea, Point FensterGr, ref Point MatrAusgNp, out bool Aktualisieren)
      {
         // Moves the origin MatrAusgNp.Y by one cell for small steps and by the window height
         // FensterGr.Y for large ones, or takes the thumb value directly; EndScroll and other
         // types return with nothing changed. The result is clamped to the bar's range, and
         // Aktualisieren is true only when the bar's value really changed. Example: range 0–500,
         // origin 490, FensterGr.Y 40 and LargeIncrement give 530, clamped to 500; with the bar at
         // 490 its value becomes 500 and Aktualisieren is true.
         Aktualisieren = false;
         switch (sea.Type)
         {
            case ScrollEventType.SmallDecrement:
               MatrAusgNp.Y -= 1;
               break;
            case ScrollEventType.SmallIncrement:
               MatrAusgNp.Y += 1;
               break;
            case ScrollEventType.LargeDecrement:
               MatrAusgNp.Y -= FensterGr.Y;
               break;
            case ScrollEventType.LargeIncrement:
               MatrAusgNp.Y += FensterGr.Y;
               break;
            case ScrollEventType.ThumbPosition:
               MatrAusgNp.Y = sea.NewValue;
               break;
            case ScrollEventType.ThumbTrack:
               MatrAusgNp.Y = sea.NewValue;
               break;
            case ScrollEventType.First:
               MatrAusgNp.Y = BGlobals.VSProps.Minimum;
               break;
            case ScrollEventType.Last:
               MatrAusgNp.Y = BGlobals.VSProps.Maximum;
               break;
            default:
               return;
         }
         if (MatrAusgNp.Y < BGlobals.VSProps.Minimum)
            MatrAusgNp.Y = BGlobals.VSProps.Minimum;
         if (MatrAusgNp.Y > BGlobals.VSProps.Maximum)
            MatrAusgNp.Y = BGlobals.VSProps.Maximum;
         if (MatrAusgNp.Y != BGlobals.VSProps.Value)
         {
            BGlobals.VSProps.Value = MatrAusgNp.Y;
            Aktualisieren = true;
         }
      }

      public void HorzRollbalken(ScrollEventArgs sea, Point FensterGr, ref Point MatrAusgNp, out bool Aktualisieren)
      {
         // Same rules as VertRollbalken on the X axis, clamped against HSProps and stepped by
         // FensterGr.X.
         Aktualisieren = false;
         switch (sea.Type)
         {
            case ScrollEventType.SmallDecrement:
               MatrAusgNp.X -= 1;
               break;
            case ScrollEventType.SmallIncrement:
               MatrAusgNp.X += 1;
               break;
            case ScrollEventType.LargeDecrement:
               MatrAusgNp.X -= FensterGr.X;
               break;
            case ScrollEventType.LargeIncrement:
               MatrAusgNp.X += FensterGr.X;
               break;
            case ScrollEventType.ThumbPosition:
               MatrAusgNp.X = sea.NewValue;
               break;
            case ScrollEventType.ThumbTrack:
               MatrAusgNp.X = sea.NewValue;
               break;
            case ScrollEventType.First:
               MatrAusgNp.X = BGlobals.HSProps.Minimum;
               break;
            case ScrollEventType.Last:
               MatrAusgNp.X = BGlobals.HSProps.Maximum;
               break;
            default:
               return;
         }
         if (MatrAusgNp.X < BGlobals.HSProps.Minimum)
            MatrAusgNp.X = BGlobals.HSProps.Minimum;
         if (MatrAusgNp.X > BGlobals.HSProps.Maximum)
            MatrAusgNp.X = BGlobals.HSProps.Maximum;
         if (MatrAusgNp.X != BGlobals.HSProps.Value)
         {
            BGlobals.HSProps.Value = MatrAusgNp.X;
            Aktualisieren = true;
         }
      }

      // Zellengröße Umsetzung
      public void Zellen_d_Array_Index(ref float Zellen_d, int Neu)
      {
         // Chooses the cell size from the Z_D_DEZI table (67 entries) or the Z_D_EINF table (40),
         // depending on Dezimaler_Z_d. Neu 16 computes a start size from the client area, 1 steps
         // one entry up, −1 one entry down, any other non-zero value reloads the current entry,
         // and 0 keeps Zellen_d. Every path ends by snapping Zellen_d to a table entry and taking
         // the matching ZPGr, edit limits and ClHalbe2, so these always stay in step.
         int index = 0;
         if (Neu == 16)
         {
            // Startgröße
            if (BGlobals.GDIPlusClientSize.Width > BGlobals.GDIPlusClientSize.Height)
               CLSGlobals.ZPGr = BGlobals.GDIPlusClientSize.Width / 24;
            else
               CLSGlobals.ZPGr = BGlobals.GDIPlusClientSize.Height / 24;
            // ZPGr is the larger client side divided by 24 and Z_dDef four fifths of it, kept
            // between 8 and 30. Example: 1200 × 800 gives ZPGr 50 and Z_dDef 40, capped to 30.
            // ZPGr is overwritten again from the tables below.
            CLSGlobals.Z_dDef = 4 * CLSGlobals.ZPGr / 5;
            if (CLSGlobals.Z_dDef > 30)
               CLSGlobals.Z_dDef = 30;
            if (CLSGlobals.Z_dDef < 8)
               CLSGlobals.Z_dDef = 8;

            // With bit 16 of Gestalten_Neu and ZPGrvar set, a size above 1 is cut to 1; without
            // bit 16 the default size is taken; with bit 16 but no cut the size stays. The bit is
            // then cleared (239 is every bit but 16), so this runs once.
            if ((CLSGlobals.ColorLIFESound.CLifeS.Gestalten_Neu & 16) != 0 && CLSGlobals.ZPGrvar && CLSGlobals.Zellen_d > 1)
               CLSGlobals.Zellen_d = 1;
            else
               if ((CLSGlobals.ColorLIFESound.CLifeS.Gestalten_Neu & 16) == 0) // Zoomfaktor auf Zpgrdef setzen
                  CLSGlobals.Zellen_d = CLSGlobals.Z_dDef;
            CLSGlobals.ColorLIFESound.CLifeS.Gestalten_Neu &= 239;
         }
         else
            if (Neu != 0)
            {
               if (Neu == 1) // Zoom +
               {
                  // Index steps are clamped to the table ends, 0 to 66 or 0 to 39, so further zoom
                  // steps at a limit change nothing.
                  if (CLSGlobals.Dezimaler_Z_d)
                  {
                     if (++CLSGlobals.Z_d_Dezi_Index >= 67)
                        CLSGlobals.Z_d_Dezi_Index = 66;
                  }
                  else
                  {
                     if (++CLSGlobals.Z_d_Einf_Index >= 40)
                        CLSGlobals.Z_d_Einf_Index = 39;
                  }
               }
               else
                  if (Neu == -1) // Zoom -
                  {
                     if (CLSGlobals.Dezimaler_Z_d)
                     {
                        if (--CLSGlobals.Z_d_Dezi_Index < 0)
                           CLSGlobals.Z_d_Dezi_Index = 0;
                     }
                     else
                     {
                        if (--CLSGlobals.Z_d_Einf_Index < 0)
                           CLSGlobals.Z_d_Einf_Index = 0;
                     }
                  }
               if (CLSGlobals.Dezimaler_Z_d)
                  CLSGlobals.Zellen_d = CLSGlobals.Z_D_DEZI[CLSGlobals.Z_d_Dezi_Index];
               else
                  CLSGlobals.Zellen_d = CLSGlobals.Z_D_EINF[CLSGlobals.Z_d_Einf_Index];
            }
         // Unless ZPGrkleiner1 is set, sizes below 1 are raised to 1 before the search.
         if (!CLSGlobals.ZPGrkleiner1 && CLSGlobals.Zellen_d < 1)
         {
            CLSGlobals.Zellen_d = 1;
         }

         // Linear search for the first entry not smaller than Zellen_d; if none is, the loop stops
         // at the last index, 66 or 39. Zellen_d is then replaced by that entry, so a computed
         // value such as the start size becomes a table value.
         index = 0;
         if (CLSGlobals.Dezimaler_Z_d)
         {
            do
            {
               if (CLSGlobals.Z_D_DEZI[index] >= CLSGlobals.Zellen_d)
               {
                  break;
               }
               else
               {
                  index++;
               }
            } while (index < 66);
            CLSGlobals.ZPGr = CLSGlobals.ZPGR_DEZI[index];
            CLSGlobals.Zellen_d = CLSGlobals.Z_D_DEZI[index];
            CLSGlobals.Z_d_Dezi_Index = index;
            CLSGlobals.Z_d_EditMin = CLSGlobals.EDITANZ_DEZI[0];
            CLSGlobals.Z_d_EditMax = CLSGlobals.EDITANZ_DEZI[66];
         }
         else
         {
            do
            {
               if (CLSGlobals.Z_D_EINF[index] >= CLSGlobals.Zellen_d)
               {
                  break;
               }
               else
               {
                  index++;
               }
            } while (index < 39);
            CLSGlobals.ZPGr = CLSGlobals.ZPGR_EINF[index];
            CLSGlobals.Zellen_d = CLSGlobals.Z_D_EINF[index];
            CLSGlobals.Z_d_Einf_Index = index;
            CLSGlobals.Z_d_EditMin = CLSGlobals.EDITANZ_EINF[0];
            CLSGlobals.Z_d_EditMax = CLSGlobals.EDITANZ_EINF[39];
         }
         // Without ZPGrkleiner1 the lowest size offered for editing is 1, matching the clamp
         // above. Afterwards ClHalbe2 is set: with negative ZPGr to half the width plus 1,
         // otherwise to half the width cut down to a multiple of ZPGr plus one ZPGr, so width 1000
         // and ZPGr 30 give 500 − 20 + 30 = 510.
         if (!CLSGlobals.ZPGrkleiner1)
         {
            CLSGlobals.Z_d_EditMin = 1;
         }
         // Halbe2.X setzen
         if (CLSGlobals.ZPGr < 0)
            CLSGlobals.ClHalbe2 = (BGlobals.GDIPlusClientSize.Width / 2) + 1;
         else
            CLSGlobals.ClHalbe2 = BGlobals.GDIPlusClientSize.Width / 2 - (BGlobals.GDIPlusClientSize.Width / 2) % CLSGlobals.ZPGr + CLSGlobals.ZPGr;
      }

      /// <summary>
      /// Reads keys RR1 to RR25 from the Color LIFE section into slots 0 to 24 of RRAdr, which must
      /// hold 25 builders; each key rereads the file. Every text is checked by RREingUmw with
      /// throwaway outputs, and a missing key returns the default 123, which does not start with
      /// Leben and so fails too. A failed slot gets Leben Neue, which parses with both masks 0, and
      /// one message covers all failures. Finally slot RRIndex is parsed into RRLeben and RRNeue.
      /// </summary>
      public void RRLesen(StringBuilder RRDateiname, int RRIndex, StringBuilder[] RRAdr, ref int RRLeben, ref int RRNeue)
      {
         int index = 0;
         bool alle_vorhanden = true;
         string KeyName;
         StringBuilder RRString = new StringBuilder(102);
         int dum = 0;
         do
         {
            KeyName = "RR" + (index + 1).ToString();
            GetPPString("Color LIFE", KeyName, "123", RRString, 100, RRDateiname.ToString());
            if (!RREingUmw(ref dum, ref dum, RRString.ToString()))
            {
               RRString.Remove(0, RRString.Length);
               RRString.Insert(0, "Leben Neue");
               alle_vorhanden = false;
            }
            RRAdr[index].Remove(0, RRAdr[index].Length);
            RRAdr[index].Insert(0, RRString.ToString());
            index++;
         } while (index <= 24);
         if (!alle_vorhanden)
            System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 2], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
         RREingUmw(ref RRLeben, ref RRNeue, RRAdr[RRIndex].ToString());
      }

      /// <summary>
      /// Parses a rule of the form Leben&lt;list&gt; Neue&lt;list&gt; into two bit masks, where
      /// items are digits 0 to 8 separated by commas or joined by a dash into a range. The outputs
      /// are assigned only when the whole text is valid, so a failed call leaves earlier values in
      /// place, and callers pass a dummy to use it as a pure check. Example: Leben2,3 Neue3 sets
      /// bits 2 and 3 for Leben (12) and bit 3 for Neue (8).
      /// </summary>
      public bool RREingUmw(ref int RRLeben, ref int RRNeue, string RRString)
      {
         int lebenundneue = 0, leben = 0;
         bool fehler = false;
         // The appended ; is a terminator: after Leben or Neue is cut off at the end of the text
         // there is still a character to inspect, and RRZahlUmw accepts it as the end.
         string RREintrag = string.Copy(RRString) + ";";
         try
         {
            // Whitespace
            RREintrag = RREintrag.Trim();
            // lebenundneue
            if (!RREintrag.StartsWith("Leben"))
            {
               // An empty text, or any text not starting with Leben after trimming, fails here.
               return false;
            }
            RREintrag = RREintrag.Remove(0, 5).TrimStart();
            // Leben with no digits after it gives an empty mask, as in Leben Neue3.
            if (char.IsDigit(RREintrag[0]))
            {   // String muss eine Zahl beinhalten
               // RRZahlUmw returns the rest of the text after the list, which must begin with
               // Neue.
               RREintrag = RRZahlUmw(RREintrag, ref fehler, ref leben);
               if (fehler)
               {
                  return false;
               }
            }
            else
            {   // Default beim Auschneiden am str. Ende
               leben = 0;
            }
            // neue
            if (!RREintrag.StartsWith("Neue"))
            {
               return false;
            }
            RREintrag = RREintrag.Remove(0, 4).TrimStart();
            if (RREintrag.Length > 0 && char.IsDigit(RREintrag[0]))
            {   // String muss eine Zahl beinhalten
               RRZahlUmw(RREintrag, ref fehler, ref lebenundneue);
               // A Neue list that includes 0 sets bit 0 and is refused. Digits above 8, bad
               // separators and digit runs too long for an int also end in false, the last through
               // the catch below.
               if (fehler || (lebenundneue & 1) > 0)
               {
                  return false;
               }
            }
            else
            {   // Default beim Auschneiden am str. Ende
               lebenundneue = 0;
            }
            RRLeben = leben;
            RRNeue = lebenundneue;
            return true;
         }
         catch
         {
            return false;
         }
      }

      /// <summary>
      /// Reads a list of numbers from the start of RRZiffer into RRVs, which it zeroes first, and
      /// returns the unread rest. Each number sets bit 1 &lt;&lt; n; a dash remembers the number
      /// before it, and the next number then fills the range through RRBindestrich. Trace for 2-4,7
      /// Neue3;: 2 sets bit 2 and notes the dash, 4 sets bits 2 to 4, 7 sets bit 7, giving 156 and
      /// the rest Neue3;.
      /// </summary>
      private string RRZahlUmw(string RRZiffer, ref bool RRFehler, ref int RRVs)
      {
         int startzahl = 0;
         int zahl;
         bool bindestrich = false;

         RRFehler = false;
         RRVs = 0;
         do
         {
            int n;
            string str0;
            for (n = 0; n < RRZiffer.Length && char.IsDigit(RRZiffer[n]); n++)
            {
               // Loop hat die Aufgabe solange hochzuzählen bis n = Anzahl der Ziffern, also ein Zeichen hinter der Zahl
            }
            if (n < RRZiffer.Length)
            {
               str0 = RRZiffer.Remove(n, RRZiffer.Length - n);
            }
            else
            {
               str0 = RRZiffer;
            }
            // Callers and the loop condition ensure the text starts with a digit here; a digit run
            // beyond the int range throws, and RREingUmw's catch turns that into false.
            zahl = System.Convert.ToInt32(str0);
            // String nach der Lebenszahl herrichten
            RRZiffer = RRZiffer.Remove(0, n).TrimStart();

            // Values above 8 are refused, so the mask fits in bits 0 to 8 and is at most 511.
            if (zahl > 8)
            {   // ungültige Lebenszahl
               RRFehler = true;
            }
            else
               if (bindestrich)
               {   // Lebenszahlenbereich
                  RRBindestrich(ref RRFehler, ref RRVs, startzahl, zahl);
               }
               else
               {
                  int einser = 1;
                  RRVs |= einser << zahl;
               }
            // String ist auf entweder Zahl, "Neue" oder Ende getrimmt (soll korrekt sein)
            // nächste Lebenszahl oder "Neue" fälig
            if (RRZiffer.Length > 0)
            {   // String kann leer sein, falls Lebensregel am Ende steht
               // After a number only a comma, a dash, the N of Neue or the ; terminator may
               // follow; anything else fails. TrimStart then drops a whole run of commas, dashes
               // and spaces, so 2,,3 reads like 2,3.
               if (RRZiffer[0] == ',' || RRZiffer[0] == '-' || RRZiffer[0] == 'N' || RRZiffer[0] == ';')
               {
                  if (RRZiffer[0] == '-')
                  {
                     bindestrich = true;
                     startzahl = zahl;
                  }
                  else bindestrich = false;
                  // nix gewesen? is aber ok, "," wurde schon geprüft, vom letzteren Bind darf keins mehr stehen
                  RRZiffer = RRZiffer.TrimStart(new char[] { ',', '-', ' ' });

               }
               else
               {   // sonst Fehler
                  RRFehler = true;
               }
            }
            // muss entweder leer oder "Neue" sein
         } while (!RRFehler && (RRZiffer.Length > 0 && char.IsDigit(RRZiffer[0])));
         // The loop ends at the first non-digit, which must again be N or ;.
         if (RRZiffer.Length > 0 && RRZiffer[0] != 'N' && RRZiffer[0] != ';')
         {
            RRFehler = true;
         }
         return RRZiffer;
      }

      /// <summary>
      /// Sets bits Startzahl to Zahl inclusive; a start not below the end, as in 3-3 or 5-2, is an
      /// error. Example: 2 and 4 add 4 + 8 + 16 = 28 to RRVs.
      /// </summary>
      private void RRBindestrich(ref bool RRFehler, ref int RRVs, int Startzahl, int Zahl)
      {
         if (Startzahl >= Zahl)
         {
            RRFehler = true;
            return;
         }
         do
         {
            int einser = 1;
            RRVs |= einser << Startzahl;
            Startzahl++;
         } while (Startzahl <= Zahl);
      }


      // Rechenregel in Datei schreiben oder Datei ins Programm laden, jeweils Fehlermeldung wenn do
      public void RR_Datei(bool RR_Laden, ref bool RRDateiFehler)
      {
         // Loads or saves the 25-slot rule list through a file dialog; cancelling sets
         // RRDateiFehler and returns. On success the new name and title are stored and shown in
         // the label of CLS_Ablauf_Dialog before reading or writing starts. Exceptions are logged.
         try
         {
            RRDateiFehler = false;
            // An empty name is seeded with the program folder so GetDirectoryName gives the
            // dialogs a folder to start in.
            if (CLSGlobals.RRDateiname.Length == 0)
            {
               CLSGlobals.RRDateiname.Insert(0, CLSGlobals.ProgOrdnerpfad);
            }
            if (RR_Laden)
            {
               OpenFileDialog ofd = new OpenFileDialog();
               ofd.FileName = Path.GetFileNameWithoutExtension(CLSGlobals.RRDateititel.ToString());
               ofd.InitialDirectory = Path.GetDirectoryName(CLSGlobals.RRDateiname.ToString());
               ofd.Filter = "Rechenregeln (*.RR)|*.RR";
               if (ofd.ShowDialog() != DialogResult.OK)
               {
                  RRDateiFehler = true;
                  return;
               }
               CLSGlobals.RRDateiname.Remove(0, CLSGlobals.RRDateiname.Length);
               CLSGlobals.RRDateiname.Insert(0, ofd.FileName);
            }
            else
            {
               SaveFileDialog sfd = new SaveFileDialog();
               sfd.InitialDirectory = Path.GetDirectoryName(CLSGlobals.RRDateiname.ToString());
               sfd.FileName = Path.GetFileNameWithoutExtension(CLSGlobals.RRDateititel.ToString());
               sfd.AddExtension = true;
               sfd.Filter = "Rechenregeln (*.RR)|*.RR";
               if (sfd.ShowDialog() != DialogResult.OK)
               {
                  RRDateiFehler = true;
                  return;
               }
               CLSGlobals.RRDateiname.Remove(0, CLSGlobals.RRDateiname.Length);
               CLSGlobals.RRDateiname.Insert(0, sfd.FileName);
               // The chosen file is created or emptied first, because WritePPString needs an
               // existing file to read, so every key is added to a fresh text.
               File.Create(sfd.FileName).Close();
            }
            CLSGlobals.RRDateititel.Remove(0, CLSGlobals.RRDateititel.Length);
            CLSGlobals.RRDateititel.Insert(0, Path.GetFileName(CLSGlobals.RRDateiname.ToString()));
            // Titel in Lifesbasis und Lifesound aktualiseren
            TheaterPrj.ALMEZO_THEATER parentTHEATER = CLSGlobals.ColorLIFESound.MdiParent as TheaterPrj.ALMEZO_THEATER;
            // The parent form is taken with an as cast, and its label is updated so it shows the
            // file just chosen.
            parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.RRDateiname_Label.Text = CLSGlobals.RRDateititel.ToString();
            int n = 0;
            int KeyWert = 0;
            bool alle_okay = true;
            StringBuilder Value = new StringBuilder(102);
            int dum = 0;
            // Rechenregel laden oder schreiben
            if (RR_Laden)
            {
               // Loading goes through RRLesen, which checks every slot and reports bad ones
               // itself; the dialog is then set up again from the new slots.
               RRLesen(CLSGlobals.RRDateiname, CLSGlobals.RRIndex, CLSGlobals.RRAdr, ref this.CLSGlobals.RRLeben, ref this.CLSGlobals.RRNeue);
               parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Generationen_Init(true, false);
            }
            else
            {
               // Saving takes combo box items 0 to 24 in order and writes only those that parse,
               // numbering keys without gaps: with items 0 and 2 valid and 1 invalid, the keys are
               // RR1 and RR2. The first failed write ends the loop.
               do
               {
                  string KeyName = "RR" + (KeyWert + 1).ToString();
                  Value.Remove(0, Value.Length);
                  Value.Insert(0, parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Rechenregel_ComboBox.Items[n].ToString());
                  if (RREingUmw(ref dum, ref dum, Value.ToString()))
                  {
                     if (!WritePPString("Color LIFE", KeyName, Value, CLSGlobals.RRDateiname.ToString()))
                     {
                        RRDateiFehler = true;
                     }
                     KeyWert++;
                  }
                  else
                  {
                     alle_okay = false;
                  }
                  n++;
               } while (n <= 24 && !RRDateiFehler);
            }
            // A write failure is reported first; otherwise skipped invalid items get their own
            // message.
            if (RRDateiFehler)
               System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 1], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            else
               if (!alle_okay)
               {
                  if (RR_Laden)
                     System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 2], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                  else
                     System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 3], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
               }
         }
         catch (Exception ex)
         {
            BPrj.Ausnahmeprotokollierung(ex, true);
         }
      }

      // Gestaltungsdatei in Datei schreiben oder Datei ins Programm laden
      public void Gen_Datei(bool Gen_Laden, ref bool GenDateiFehler)
      {
         // Loads or saves a design file holding one rule (RR in Color LIFE), the settings in Daten
         // and up to 100 coordinate pairs in Koord. The dialogs run before ThreadSynchroStart, so
         // a cancel returns without touching the sync bracket; reading and writing then run inside
         // it, and finally guarantees the end call. Exceptions are logged.
         GenDateiFehler = false;
         if (CLSGlobals.Gen_Dateiname.Length == 0) // sonst wird beim WritePP keine Datei angelegt
         {
            CLSGlobals.Gen_Dateiname.Insert(0, CLSGlobals.ProgOrdnerpfad);
         }
         if (Gen_Laden)
         {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = Path.GetFileNameWithoutExtension(CLSGlobals.Gen_Dateiname.ToString());
            ofd.InitialDirectory = Path.GetDirectoryName(CLSGlobals.Gen_Dateiname.ToString());
            ofd.Filter = "Gestaltungsdaten (*.Gen)|*.Gen";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
               GenDateiFehler = true;
               return;
            }
            CLSGlobals.Gen_Dateiname.Remove(0, CLSGlobals.Gen_Dateiname.Length);
            CLSGlobals.Gen_Dateiname.Insert(0, ofd.FileName);
         }
         else
         {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Path.GetDirectoryName(CLSGlobals.Gen_Dateiname.ToString());
            sfd.FileName = Path.GetFileNameWithoutExtension(CLSGlobals.Gen_Dateiname.ToString());
            sfd.AddExtension = true;
            sfd.Filter = "Gestaltungsdaten (*.Gen)|*.Gen";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
               GenDateiFehler = true;
               return;
            }
            CLSGlobals.Gen_Dateiname.Remove(0, CLSGlobals.Gen_Dateiname.Length);
            CLSGlobals.Gen_Dateiname.Insert(0, sfd.FileName);
            File.Create(sfd.FileName).Close();
         }

         try
         {
            this.BPrj.ThreadSynchroStart();

            int oldrrindex = CLSGlobals.RRIndex;
            bool alle_okay = true;
            string section, keyname;
            StringBuilder buffer = new StringBuilder(102);
            StringBuilder buffer1 = new StringBuilder(10);
            int dum = 0;
            TheaterPrj.ALMEZO_THEATER parentTHEATER = CLSGlobals.ColorLIFESound.MdiParent as TheaterPrj.ALMEZO_THEATER;
            // An invalid or missing RR key falls back to Leben2,3 Neue3 with its parsed masks 12
            // and 8, so text and masks agree either way. The rule goes into the slot that was
            // current before loading, into Gen_0_RR and the Gen0 masks, and replaces that combo
            // box item and text.
            if (Gen_Laden)
            {
               keyname = "RR";
               GetPPString("Color LIFE", keyname, "123", buffer, 100, CLSGlobals.Gen_Dateiname.ToString());
               if (!RREingUmw(ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue, buffer.ToString()))
               {
                  buffer.Remove(0, buffer.Length);
                  buffer.Insert(0, "Leben2,3 Neue3");
                  CLSGlobals.RRLeben = 12;
                  CLSGlobals.RRNeue = 8;
                  alle_okay = false;
               }
               CLSGlobals.Gen0_RRLeben = CLSGlobals.RRLeben;
               CLSGlobals.Gen0_RRNeue = CLSGlobals.RRNeue;
               CLSGlobals.RRAdr[oldrrindex].Remove(0, CLSGlobals.RRAdr[oldrrindex].Length);
               CLSGlobals.RRAdr[oldrrindex].Insert(0, buffer.ToString());
               CLSGlobals.Gen_0_RR.Remove(0, CLSGlobals.Gen_0_RR.Length);
               CLSGlobals.Gen_0_RR.Insert(0, buffer.ToString());
               // RR in ComboBox einlesen
               parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Rechenregel_ComboBox.Items.RemoveAt(CLSGlobals.RRIndex);
               parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Rechenregel_ComboBox.Items.Insert(CLSGlobals.RRIndex, buffer.ToString());
               parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Rechenregel_ComboBox.Text = buffer.ToString();
            }
            else
            {
               // RR in Datei schreiben
               if (RREingUmw(ref dum, ref dum, CLSGlobals.Gen_0_RR.ToString()))
               {
                  keyname = "RR";
                  if (!WritePPString("Color LIFE", keyname, CLSGlobals.Gen_0_RR, CLSGlobals.Gen_Dateiname.ToString()))
                  {
                     GenDateiFehler = true;
                  }
               }
               else
               {
                  alle_okay = false;
               }
            }
            if (!alle_okay)
               System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 6], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            // Loaded Daten values are clamped: Leben at most 511, Neue at most 255, Wechsel and
            // Ende at least 1. Bereich, Nachfrage and RRListe are flags where any non-zero value
            // counts as set.
            section = "Daten";
            if (Gen_Laden)
            {
               keyname = "Leben";
               CLSGlobals.Schrw_Leben = GetPPInt(section, keyname, 2, CLSGlobals.Gen_Dateiname.ToString());
               if (CLSGlobals.Schrw_Leben > 511)
               {
                  CLSGlobals.Schrw_Leben = 511;
               }
               keyname = "Neue";
               CLSGlobals.Schrw_Neue = GetPPInt(section, keyname, 2, CLSGlobals.Gen_Dateiname.ToString());
               if (CLSGlobals.Schrw_Neue > 255)
               {
                  CLSGlobals.Schrw_Neue = 255;
               }
               keyname = "Bereich";
               dum = GetPPInt(section, keyname, 0, CLSGlobals.Gen_Dateiname.ToString());
               if (dum == 0)
                  CLSGlobals.Schrw_Zufall = false;
               else
                  CLSGlobals.Schrw_Zufall = true;
               keyname = "Wechsel";
               CLSGlobals.Gen_Wechsel = GetPPInt(section, keyname, 30, CLSGlobals.Gen_Dateiname.ToString());
               if (CLSGlobals.Gen_Wechsel < 1) CLSGlobals.Gen_Wechsel = 1;
               keyname = "Ende";
               CLSGlobals.Gen_Ende = GetPPInt(section, keyname, 300, CLSGlobals.Gen_Dateiname.ToString());
               if (CLSGlobals.Gen_Ende < 1) CLSGlobals.Gen_Ende = 1;
               keyname = "Nachfrage";
               dum = GetPPInt(section, keyname, 0, CLSGlobals.Gen_Dateiname.ToString());
               if (dum == 0)
                  CLSGlobals.Gen0_Nachfrage = false;
               else
                  CLSGlobals.Gen0_Nachfrage = true;
               keyname = "RRListe";
               dum = GetPPInt(section, keyname, 0, CLSGlobals.Gen_Dateiname.ToString());
               if (dum == 0)
               {
                  CLSGlobals.ausRRListe = false;
               }
               else
               {
                  CLSGlobals.ausRRListe = true;
               }
               // With RRListe set, the rule comes from a list file named by RRDateititel: it is
               // looked for first in the Rechnen folder under the program folder, then in the
               // folder of the design file.
               if (CLSGlobals.ausRRListe)
               {
                  keyname = "RRDateititel";
                  GetPPString(section, keyname, "123", this.CLSGlobals.RRDateititel, 255, CLSGlobals.Gen_Dateiname.ToString());
                  StringBuilder RR_Pfad = new StringBuilder(CLSGlobals.ProgOrdnerpfad, 256);
                  RR_Pfad.Append("\\Rechnen\\" + this.CLSGlobals.RRDateititel.ToString());
                  FileInfo DatInfo = new FileInfo(RR_Pfad.ToString());
                  if (!DatInfo.Exists)
                  {   // falls nicht im Rechnenordner, dann im Pfad der Gestaltungsregel suchen
                     RR_Pfad.Remove(0, RR_Pfad.Length);
                     RR_Pfad.Insert(0, Path.GetDirectoryName(CLSGlobals.Gen_Dateiname.ToString()));
                     RR_Pfad.Append("\\" + this.CLSGlobals.RRDateititel.ToString());
                     DatInfo = new FileInfo(RR_Pfad.ToString());
                  }
                  if (DatInfo.Exists)
                  {
                     // With Bereich set, the slot is drawn at random between Schrw_Leben − 1 and
                     // Schrw_Neue − 1: values 3 and 7 give Next(5) + 2, so slots 2 to 6. Slots
                     // outside 0 to 24 fall back to 0, as does Bereich unset.
                     if (CLSGlobals.Schrw_Zufall)
                     {
                        CLSGlobals.RRIndex = BGlobals.rand.Next(Math.Max(0, CLSGlobals.Schrw_Neue - CLSGlobals.Schrw_Leben + 1)) + CLSGlobals.Schrw_Leben - 1;
                        if (CLSGlobals.RRIndex < 0 || CLSGlobals.RRIndex > 24)
                        {
                           CLSGlobals.RRIndex = 0;
                        }
                     }
                     else
                     {
                        CLSGlobals.RRIndex = 0;
                     }
                     // The whole list is read, the chosen slot becomes the design's rule, and the
                     // list file's path and title replace the current ones.
                     RRLesen(RR_Pfad, CLSGlobals.RRIndex, CLSGlobals.RRAdr, ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue);
                     CLSGlobals.Gen_0_RR.Remove(0, CLSGlobals.Gen_0_RR.Length);
                     CLSGlobals.Gen_0_RR.Insert(0, CLSGlobals.RRAdr[CLSGlobals.RRIndex].ToString());
                     CLSGlobals.Gen0_RRLeben = CLSGlobals.RRLeben;
                     CLSGlobals.Gen0_RRNeue = CLSGlobals.RRNeue;
                     parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Generationen_Init(true, false);
                     this.CLSGlobals.RRDateiname.Remove(0, CLSGlobals.RRDateiname.Length);
                     this.CLSGlobals.RRDateiname.Insert(0, RR_Pfad.ToString());
                     this.CLSGlobals.RRDateititel.Remove(0, CLSGlobals.RRDateititel.Length);
                     this.CLSGlobals.RRDateititel.Insert(0, Path.GetFileName(CLSGlobals.RRDateiname.ToString()));
                     parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.RRDateiname_Label.Text = CLSGlobals.RRDateititel.ToString();
                  }
                  else
                  {
                     System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 7], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                  }

               }
            }
            else
            {
               // Saving writes the same Daten keys; flags are stored as 1 or 0, and RRDateititel
               // only when RRListe is set.
               keyname = "Leben";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Schrw_Leben.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Gen_Dateiname.ToString());
               keyname = "Neue";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Schrw_Neue.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Gen_Dateiname.ToString());
               keyname = "Bereich";
               buffer1.Remove(0, buffer1.Length);
               if (CLSGlobals.Schrw_Zufall)
                  dum = 1;
               else
                  dum = 0;
               buffer1.Insert(0, dum);
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Gen_Dateiname.ToString());
               keyname = "Wechsel";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Gen_Wechsel.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Gen_Dateiname.ToString());
               keyname = "Ende";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Gen_Ende.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Gen_Dateiname.ToString());
               keyname = "Nachfrage";
               buffer1.Remove(0, buffer1.Length);
               if (CLSGlobals.Gen0_Nachfrage)
                  dum = 1;
               else
                  dum = 0;
               buffer1.Insert(0, dum);
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Gen_Dateiname.ToString());
               keyname = "RRListe";
               buffer1.Remove(0, buffer1.Length);
               if (CLSGlobals.ausRRListe)
               {
                  dum = 1;
               }
               else
               {
                  dum = 0;
               }
               buffer1.Insert(0, dum);
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Gen_Dateiname.ToString());
               if (CLSGlobals.ausRRListe)
               {
                  keyname = "RRDateititel";
                  WritePPString(section, keyname, this.CLSGlobals.RRDateititel, this.CLSGlobals.Gen_Dateiname.ToString());
               }
            }
            // Pairs are stored as X1/Y1, X2/Y2 and so on. The loop stops after a pair whose X is
            // −1 or after 100 pairs, so the list is −1-terminated: on load a missing X key yields
            // −1 and ends the list, and on save the terminating pair is written too. Gen_0_Koord
            // needs at least 100 entries.
            section = "Koord";
            int kc = 0;
            do
            {
               keyname = "X" + (kc + 1).ToString();
               if (Gen_Laden)
               {
                  this.CLSGlobals.Gen_0_Koord[kc].X = GetPPInt(section, keyname, -1, this.CLSGlobals.Gen_Dateiname.ToString());
               }
               else
               {
                  buffer1.Remove(0, buffer1.Length);
                  buffer1.Insert(0, this.CLSGlobals.Gen_0_Koord[kc].X.ToString());
                  WritePPString(section, keyname, buffer1, this.CLSGlobals.Gen_Dateiname.ToString());
               }
               keyname = "Y" + (kc + 1).ToString();
               if (Gen_Laden)
               {
                  this.CLSGlobals.Gen_0_Koord[kc].Y = GetPPInt(section, keyname, -1, this.CLSGlobals.Gen_Dateiname.ToString());
               }
               else
               {
                  buffer1.Remove(0, buffer1.Length);
                  buffer1.Insert(0, this.CLSGlobals.Gen_0_Koord[kc].Y.ToString());
                  WritePPString(section, keyname, buffer1, this.CLSGlobals.Gen_Dateiname.ToString());
               }
               kc++;
            } while (this.CLSGlobals.Gen_0_Koord[kc - 1].X != -1 && kc < 100);
            // Returning here still runs finally, so the sync bracket is closed.
            if (GenDateiFehler)
            {
               System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 1], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
               return;
            }
            else
            {
               // A successful load sets Gestalten, stores the file as Gestaltungsablauf_Dateiname,
               // and sets Ausgabezwang, GenNull, HzGenNull and every bit of Gestalten_Neu (255)
               // for the code that acts on them.
               if (Gen_Laden)
               {
                  CLSGlobals.Gestalten = true;
                  parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Gestalten_Init(true, true);
                  this.BGlobals.FormPanel.Cursor = Cursors.Arrow;
                  CLSGlobals.Gestaltungsablauf_Dateiname.Remove(0, CLSGlobals.Gestaltungsablauf_Dateiname.Length);
                  CLSGlobals.Gestaltungsablauf_Dateiname.Insert(0, CLSGlobals.Gen_Dateiname.ToString());
                  CLSGlobals.Ausgabezwang = true;
                  CLSGlobals.GenNull = CLSGlobals.HzGenNull = true;
                  this.CLSGlobals.ColorLIFESound.CLifeS.Gestalten_Neu = 255;
               }
            }
            // Refreshes panel 0 of the basic bar so it shows the design file and rule; saving
            // refreshes it too.
            StatusBarText_Init();
         }

         catch (Exception ex)
         {
            BPrj.Ausnahmeprotokollierung(ex, true);
         }
         finally
         {
            this.BPrj.ThreadSynchroEnde();
         }
      }

      // Klangdatei
      public void Klangdatei(bool Klang_Laden, ref bool KlangDateiFehler)
      {
         // Loads or saves a sound file: the same RR, Koord and Daten content as a design file, in
         // that order, plus the Farben, Rechnen and Klang sections. Loading also refreshes
         // CLS_Darstellung_Dialog and CLS_Ablauf_Dialog and sets the same flags as Gen_Datei;
         // saving writes every value back as it is.
         KlangDateiFehler = false;
         if (CLSGlobals.Klang_Dateiname.Length == 0) // sonst wird beim WritePP keine Datei angelegt
         {
            CLSGlobals.Klang_Dateiname.Insert(0, CLSGlobals.ProgOrdnerpfad);
         }
         if (Klang_Laden)
         {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.FileName = Path.GetFileNameWithoutExtension(CLSGlobals.Klang_Dateiname.ToString());
            ofd.InitialDirectory = Path.GetDirectoryName(CLSGlobals.Klang_Dateiname.ToString());
            ofd.Filter = "Klangdaten (*.Klg)|*.Klg";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
               KlangDateiFehler = true;
               return;
            }
            CLSGlobals.Klang_Dateiname.Remove(0, CLSGlobals.Klang_Dateiname.Length);
            CLSGlobals.Klang_Dateiname.Insert(0, ofd.FileName);
         }
         else
         {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = Path.GetDirectoryName(CLSGlobals.Klang_Dateiname.ToString());
            sfd.FileName = Path.GetFileNameWithoutExtension(CLSGlobals.Klang_Dateiname.ToString());
            sfd.AddExtension = true;
            sfd.Filter = "Klangdaten (*.Klg)|*.Klg";
            if (sfd.ShowDialog() != DialogResult.OK)
            {
               KlangDateiFehler = true;
               return;
            }
            CLSGlobals.Klang_Dateiname.Remove(0, CLSGlobals.Klang_Dateiname.Length);
            CLSGlobals.Klang_Dateiname.Insert(0, sfd.FileName);
            File.Create(sfd.FileName).Close();
         }
         // Lese- und Schreibvorgang passiert in Threads, weswegen durch BPrj.ThreadSynchroStart diese abgebrochen werden müssen, sonst hohes CPULoad
         try
         {
            this.BPrj.ThreadSynchroStart();

            int oldrrindex = CLSGlobals.RRIndex;
            bool alle_okay = true;
            string section, keyname;
            StringBuilder buffer = new StringBuilder(102);
            StringBuilder buffer1 = new StringBuilder(10);
            int dum = 0;
            int dum1;
            TheaterPrj.ALMEZO_THEATER parentTHEATER = CLSGlobals.ColorLIFESound.MdiParent as TheaterPrj.ALMEZO_THEATER;
            if (Klang_Laden)
            {
               keyname = "RR";
               GetPPString("Color LIFE", keyname, "123", buffer, 100, CLSGlobals.Klang_Dateiname.ToString());
               // Same fallback as in Gen_Datei: an invalid text becomes Leben2,3 Neue3 with masks
               // 12 and 8.
               if (!RREingUmw(ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue, buffer.ToString()))
               {
                  buffer.Remove(0, buffer.Length);
                  buffer.Insert(0, "Leben2,3 Neue3");
                  CLSGlobals.RRLeben = 12;
                  CLSGlobals.RRNeue = 8;
                  alle_okay = false;
               }
               CLSGlobals.Gen0_RRLeben = CLSGlobals.RRLeben;
               CLSGlobals.Gen0_RRNeue = CLSGlobals.RRNeue;
               CLSGlobals.RRAdr[oldrrindex].Remove(0, CLSGlobals.RRAdr[oldrrindex].Length);
               CLSGlobals.RRAdr[oldrrindex].Insert(0, buffer.ToString());
               CLSGlobals.Gen_0_RR.Remove(0, CLSGlobals.Gen_0_RR.Length);
               CLSGlobals.Gen_0_RR.Insert(0, buffer.ToString());
               // RR in ComboBox einlesen
               parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Rechenregel_ComboBox.Items.RemoveAt(CLSGlobals.RRIndex);
               parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Rechenregel_ComboBox.Items.Insert(CLSGlobals.RRIndex, buffer.ToString());
               parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Rechenregel_ComboBox.Text = buffer.ToString();
            }
            else
            {
               // RR in Datei schreiben
               if (RREingUmw(ref dum, ref dum, CLSGlobals.Gen_0_RR.ToString()))
               {
                  keyname = "RR";
                  if (!WritePPString("Color LIFE", keyname, CLSGlobals.Gen_0_RR, CLSGlobals.Klang_Dateiname.ToString()))
                  {
                     KlangDateiFehler = true;
                  }
               }
               else
               {
                  alle_okay = false;
               }
            }
            if (!alle_okay)
               System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 6], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                              MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            // Same −1-terminated list of at most 100 pairs as in Gen_Datei.
            section = "Koord";
            int kc = 0;
            do
            {
               keyname = "X" + (kc + 1).ToString();
               if (Klang_Laden)
               {
                  this.CLSGlobals.Gen_0_Koord[kc].X = GetPPInt(section, keyname, -1, CLSGlobals.Klang_Dateiname.ToString());
               }
               else
               {
                  buffer1.Remove(0, buffer1.Length);
                  buffer1.Insert(0, this.CLSGlobals.Gen_0_Koord[kc].X.ToString());
                  WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               }
               keyname = "Y" + (kc + 1).ToString();
               if (Klang_Laden)
               {
                  this.CLSGlobals.Gen_0_Koord[kc].Y = GetPPInt(section, keyname, -1, CLSGlobals.Klang_Dateiname.ToString());
               }
               else
               {
                  buffer1.Remove(0, buffer1.Length);
                  buffer1.Insert(0, this.CLSGlobals.Gen_0_Koord[kc].Y.ToString());
                  WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               }
               kc++;
            } while (this.CLSGlobals.Gen_0_Koord[kc - 1].X != -1 && kc < 100);
            // Daten keys, clamps and the list-file lookup match Gen_Datei, except that the
            // fallback folder is that of the sound file.
            section = "Daten";
            if (Klang_Laden)
            {
               keyname = "Leben";
               CLSGlobals.Schrw_Leben = GetPPInt(section, keyname, 2, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.Schrw_Leben > 511)
               {
                  CLSGlobals.Schrw_Leben = 511;
               }
               keyname = "Neue";
               CLSGlobals.Schrw_Neue = GetPPInt(section, keyname, 2, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.Schrw_Neue > 255)
               {
                  CLSGlobals.Schrw_Neue = 255;
               }
               keyname = "Bereich";
               dum = GetPPInt(section, keyname, 0, CLSGlobals.Klang_Dateiname.ToString());
               if (dum == 0)
                  CLSGlobals.Schrw_Zufall = false;
               else
                  CLSGlobals.Schrw_Zufall = true;
               keyname = "Wechsel";
               CLSGlobals.Gen_Wechsel = GetPPInt(section, keyname, 30, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.Gen_Wechsel < 1) CLSGlobals.Gen_Wechsel = 1;
               keyname = "Ende";
               CLSGlobals.Gen_Ende = GetPPInt(section, keyname, 300, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.Gen_Ende < 1) CLSGlobals.Gen_Ende = 1;
               keyname = "Nachfrage";
               dum = GetPPInt(section, keyname, 0, CLSGlobals.Klang_Dateiname.ToString());
               if (dum == 0)
                  CLSGlobals.Gen0_Nachfrage = false;
               else
                  CLSGlobals.Gen0_Nachfrage = true;
               keyname = "RRListe";
               dum = GetPPInt(section, keyname, 0, CLSGlobals.Klang_Dateiname.ToString());
               if (dum == 0)
               {
                  CLSGlobals.ausRRListe = false;
               }
               else
               {
                  CLSGlobals.ausRRListe = true;
               }
               if (CLSGlobals.ausRRListe)
               {
                  keyname = "RRDateititel";
                  GetPPString(section, keyname, "123", this.CLSGlobals.RRDateititel, 255, CLSGlobals.Klang_Dateiname.ToString());
                  StringBuilder RR_Pfad = new StringBuilder(CLSGlobals.ProgOrdnerpfad, 256);
                  RR_Pfad.Append("\\Rechnen\\" + this.CLSGlobals.RRDateititel.ToString());
                  FileInfo DatInfo = new FileInfo(RR_Pfad.ToString());
                  if (!DatInfo.Exists)
                  {   // falls nicht im Rechnenordner, dann im Pfad der Gestaltungsregel suchen
                     RR_Pfad.Remove(0, RR_Pfad.Length);
                     RR_Pfad.Insert(0, Path.GetDirectoryName(CLSGlobals.Klang_Dateiname.ToString()));
                     RR_Pfad.Append("\\" + this.CLSGlobals.RRDateititel.ToString());
                     DatInfo = new FileInfo(RR_Pfad.ToString());
                  }
                  if (DatInfo.Exists)
                  {
                     if (CLSGlobals.Schrw_Zufall)
                     {
                        CLSGlobals.RRIndex = BGlobals.rand.Next(Math.Max(0, CLSGlobals.Schrw_Neue - CLSGlobals.Schrw_Leben + 1)) + CLSGlobals.Schrw_Leben - 1;
                        if (CLSGlobals.RRIndex < 0 || CLSGlobals.RRIndex > 24)
                        {
                           CLSGlobals.RRIndex = 0;
                        }
                     }
                     else
                     {
                        CLSGlobals.RRIndex = 0;
                     }
                     RRLesen(RR_Pfad, CLSGlobals.RRIndex, CLSGlobals.RRAdr, ref CLSGlobals.RRLeben, ref CLSGlobals.RRNeue);
                     CLSGlobals.Gen_0_RR.Remove(0, CLSGlobals.Gen_0_RR.Length);
                     CLSGlobals.Gen_0_RR.Insert(0, CLSGlobals.RRAdr[CLSGlobals.RRIndex].ToString());
                     CLSGlobals.Gen0_RRLeben = CLSGlobals.RRLeben;
                     CLSGlobals.Gen0_RRNeue = CLSGlobals.RRNeue;
                     parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.Generationen_Init(true, false);
                     this.CLSGlobals.RRDateiname.Remove(0, CLSGlobals.RRDateiname.Length);
                     this.CLSGlobals.RRDateiname.Insert(0, RR_Pfad.ToString());
                     this.CLSGlobals.RRDateititel.Remove(0, CLSGlobals.RRDateititel.Length);
                     this.CLSGlobals.RRDateititel.Insert(0, Path.GetFileName(CLSGlobals.RRDateiname.ToString()));
                     parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.RRDateiname_Label.Text = CLSGlobals.RRDateititel.ToString();
                  }
                  else
                  {
                     System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 7], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                  }
               }
               // Farbmodus accepts only 403 or 404 and otherwise becomes 403; Farbwechsel is at
               // least 1, and Farbanzahl below 1 becomes 16.
               section = "Farben";
               keyname = "Modus";
               CLSGlobals.Farbmodus = GetPPInt(section, keyname, 404, this.CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.Farbmodus != 403 && CLSGlobals.Farbmodus != 404)
                  CLSGlobals.Farbmodus = 403;
               keyname = "Wechsel";
               CLSGlobals.Farbwechsel = GetPPInt(section, keyname, 1, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.Farbwechsel < 1)
               {
                  CLSGlobals.Farbwechsel = 1;
               }
               keyname = "Anzahl";
               CLSGlobals.Farbanzahl = GetPPInt(section, keyname, 16, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.Farbanzahl < 1)
               {
                  CLSGlobals.Farbanzahl = 16;
               }
               // Mindestzeit outside 0 to 99999 becomes 1, and a negative Schrittweite becomes 1.
               section = "Rechnen";
               keyname = "Zeit";
               CLSGlobals.Mindestzeit = GetPPInt(section, keyname, 1, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.Mindestzeit > 99999 || CLSGlobals.Mindestzeit < 0)
               {
                  CLSGlobals.Mindestzeit = 1;
               }
               keyname = "Schrw";
               CLSGlobals.Schrittweite = GetPPInt(section, keyname, 1, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.Schrittweite < 0)
               {
                  CLSGlobals.Schrittweite = 1;
               }
               // Klang values outside their ranges get fixed defaults: Modus 1 to 6, Leerfeld 1 to
               // 5, Tiefe 0 to 99, and Takt 0 to 99999 else 100. Sounds is taken as read, and
               // Musterausgabe counts as set unless stored as 0.
               section = "Klang";
               keyname = "Modus";
               CLSGlobals.ClKlangmodus = GetPPInt(section, keyname, 1, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.ClKlangmodus < 1 || CLSGlobals.ClKlangmodus > 6)
               {
                  CLSGlobals.ClKlangmodus = 1;
               }
               keyname = "Musterausgabe";
               dum = GetPPInt(section, keyname, 1, CLSGlobals.Klang_Dateiname.ToString());
               if (dum == 0)
                  CLSGlobals.Musterausgabe = false;
               else
                  CLSGlobals.Musterausgabe = true;
               keyname = "Leerfeld";
               CLSGlobals.ClLeerfeldpos = GetPPInt(section, keyname, 1, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.ClLeerfeldpos < 1 || CLSGlobals.ClLeerfeldpos > 5)
               {
                  CLSGlobals.ClLeerfeldpos = 1;
               }
               keyname = "Tiefe";
               CLSGlobals.ClKlangtiefe = GetPPInt(section, keyname, 1, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.ClKlangtiefe < 0 || CLSGlobals.ClKlangtiefe > 99)
               {
                  CLSGlobals.ClKlangtiefe = 1;
               }
               keyname = "Takt";
               CLSGlobals.ClKlangtakt = GetPPInt(section, keyname, 100, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.ClKlangtakt < 0 || CLSGlobals.ClKlangtakt > 99999)
               {
                  CLSGlobals.ClKlangtakt = 100;
               }
               keyname = "Sounds";
               CLSGlobals.ClSounds = GetPPInt(section, keyname, 1, CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Klangthema";
               // Klangthema values 603 to 606 are mapped to 1 to 4 by subtracting 602, so 604
               // becomes 2; anything then outside 0 to 4 becomes 1.
               CLSGlobals.ClKlangthema = GetPPInt(section, keyname, 1, CLSGlobals.Klang_Dateiname.ToString());
               if (CLSGlobals.ClKlangthema >= 603 && CLSGlobals.ClKlangthema <= 606)
                  CLSGlobals.ClKlangthema -= 602;
               if (CLSGlobals.ClKlangthema < 0 || CLSGlobals.ClKlangthema > 4)
               {
                  CLSGlobals.ClKlangthema = 1;
               }
               if (CLSGlobals.DSound != null && CLSGlobals.DSound.DS_Ausg) // Wenn Ausgabe garantiert ist
               {
                  // Only then is the theme handed to DS_Art and ClGrafikklangInit set to 4;
                  // otherwise the theme is stored and DS_Art keeps its value.
                  CLSGlobals.DS_Art = CLSGlobals.ClKlangthema;
                  CLSGlobals.ClGrafikklangInit = 4;
               }
               // VOL1 to VOL24 fill ClSoundsLautstaerke[0] to [23]; positive values are cut to 0,
               // so every level read is 0 or below.
               dum = 1;
               dum1 = 0;
               do
               {
                  keyname = "VOL" + dum.ToString();
                  CLSGlobals.ClSoundsLautstaerke[dum1] = GetPPInt(section, keyname, 0, CLSGlobals.Klang_Dateiname.ToString());
                  if (CLSGlobals.ClSoundsLautstaerke[dum1] > 0) CLSGlobals.ClSoundsLautstaerke[dum1] = 0;
                  dum++;
                  dum1++;
               } while (dum1 < 24);
            }
            else
            {
               // Saving writes the Daten keys, then Farben, Rechnen and Klang including VOL1 to
               // VOL24, each with its own full read and rewrite of the file.
               keyname = "Leben";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Schrw_Leben.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Neue";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Schrw_Neue.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Bereich";
               buffer1.Remove(0, buffer1.Length);
               if (CLSGlobals.Schrw_Zufall)
                  dum = 1;
               else
                  dum = 0;
               buffer1.Insert(0, dum);
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Wechsel";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Gen_Wechsel.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Ende";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Gen_Ende.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Nachfrage";
               buffer1.Remove(0, buffer1.Length);
               if (CLSGlobals.Gen0_Nachfrage)
                  dum = 1;
               else
                  dum = 0;
               buffer1.Insert(0, dum);
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "RRListe";
               buffer1.Remove(0, buffer1.Length);
               if (this.CLSGlobals.ausRRListe)
               {
                  dum = 1;
               }
               else
               {
                  dum = 0;
               }
               buffer1.Insert(0, dum);
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               if (this.CLSGlobals.ausRRListe)
               {
                  keyname = "RRDateititel";
                  WritePPString(section, keyname, this.CLSGlobals.RRDateititel, this.CLSGlobals.Klang_Dateiname.ToString());
               }
               section = "Farben";
               keyname = "Modus";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Farbmodus.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Wechsel";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Farbwechsel.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Anzahl";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Farbanzahl.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               section = "Rechnen";
               keyname = "Zeit";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Mindestzeit.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Schrw";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.Schrittweite.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               section = "Klang";
               keyname = "Modus";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.ClKlangmodus.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Musterausgabe";
               buffer1.Remove(0, buffer1.Length);
               if (CLSGlobals.Musterausgabe)
                  dum = 1;
               else
                  dum = 0;
               buffer1.Insert(0, dum);
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Leerfeld";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.ClLeerfeldpos.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Tiefe";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.ClKlangtiefe.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Takt";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.ClKlangtakt.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Sounds";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.ClSounds.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               keyname = "Klangthema";
               buffer1.Remove(0, buffer1.Length);
               buffer1.Insert(0, this.CLSGlobals.ClKlangthema.ToString());
               WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
               dum = 1;
               dum1 = 0;
               do
               {
                  keyname = "VOL" + dum.ToString();
                  buffer1.Remove(0, buffer1.Length);
                  buffer1.Insert(0, this.CLSGlobals.ClSoundsLautstaerke[dum1].ToString());
                  WritePPString(section, keyname, buffer1, this.CLSGlobals.Klang_Dateiname.ToString());
                  dum++;
                  dum1++;
               } while (dum1 < 24);
            }
            if (KlangDateiFehler)
            {
               System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 1], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                               MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
               return;
            }
            else
            {
               // After a load the colours of CLS_Darstellung_Dialog are set up again when that
               // dialog exists, the two handlers of CLS_Ablauf_Dialog are called directly with a
               // null sender, and the same flags as in Gen_Datei are set.
               if (Klang_Laden)
               {
                  CLSGlobals.Gestalten = true;
                  if (parentTHEATER.TheaterGlobals.CLS_Darstellung_Dialog != null)
                  {
                     parentTHEATER.TheaterGlobals.CLS_Darstellung_Dialog.Farben_Init(true, false);
                  }
                  // RR zurück holen wegen akustischer Ausgabe
                  parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.LoadHandler(null, EventArgs.Empty);
                  parentTHEATER.TheaterGlobals.CLS_Ablauf_Dialog.KlangthemaRadioButton_Click(null, EventArgs.Empty);

                  this.BGlobals.FormPanel.Cursor = Cursors.Arrow;
                  CLSGlobals.Gestaltungsablauf_Dateiname.Remove(0, CLSGlobals.Gestaltungsablauf_Dateiname.Length);
                  CLSGlobals.Gestaltungsablauf_Dateiname.Insert(0, CLSGlobals.Klang_Dateiname.ToString());
                  CLSGlobals.Ausgabezwang = true;
                  CLSGlobals.GenNull = CLSGlobals.HzGenNull = true;
                  this.CLSGlobals.ColorLIFESound.CLifeS.Gestalten_Neu = 255;
               }
            }
            StatusBarText_Init();
         }

         catch (Exception ex)
         {
            BPrj.Ausnahmeprotokollierung(ex, true);
         }
         finally
         {
            this.BPrj.ThreadSynchroEnde();
         }
      }

      // Palettendatei
      public void Pal_Datei(bool Pal_Laden, ref bool PalDateiFehler)
      {
         // Loads or saves the palette ZPalAnwender through a file dialog, with the same FW0 to
         // FW256 keys and index mapping (0, then 3 to 258) as Paletten_Array_Init. The title shown
         // is the full path with the program folder removed. Each key is read or written with its
         // own pass over the whole file, and exceptions are logged.
         try
         {
            PalDateiFehler = false;
            if (CLSGlobals.Pal_Dateiname.Length == 0) // sonst wird beim WritePP keine Datei angelegt
            {
               CLSGlobals.Pal_Dateiname.Insert(0, CLSGlobals.ProgOrdnerpfad);
            }
            if (Pal_Laden)
            {
               OpenFileDialog ofd = new OpenFileDialog();
               ofd.InitialDirectory = Path.GetDirectoryName(CLSGlobals.Pal_Dateiname.ToString());
               ofd.Filter = "Farbpalette (*.PAL)|*.PAL";
               if (ofd.ShowDialog() != DialogResult.OK)
               {
                  PalDateiFehler = true;
                  return;
               }
               CLSGlobals.Pal_Dateiname.Remove(0, CLSGlobals.Pal_Dateiname.Length);
               CLSGlobals.Pal_Dateiname.Insert(0, ofd.FileName);
            }
            else
            {
               SaveFileDialog sfd = new SaveFileDialog();
               sfd.InitialDirectory = Path.GetDirectoryName(CLSGlobals.Pal_Dateiname.ToString());
               sfd.AddExtension = true;
               sfd.Filter = "Farbpalette (*.PAL)|*.PAL";
               if (sfd.ShowDialog() != DialogResult.OK)
               {
                  PalDateiFehler = true;
                  return;
               }
               CLSGlobals.Pal_Dateiname.Remove(0, CLSGlobals.Pal_Dateiname.Length);
               CLSGlobals.Pal_Dateiname.Insert(0, sfd.FileName);
               File.Create(sfd.FileName).Close();
            }
            CLSGlobals.Pal_Dateititel.Remove(0, CLSGlobals.Pal_Dateititel.Length);
            CLSGlobals.Pal_Dateititel.Insert(0, CLSGlobals.Pal_Dateiname.ToString());
            CLSGlobals.Pal_Dateititel.Replace(CLSGlobals.ProgOrdnerpfad, "");
            (CLSGlobals.ColorLIFESound.MdiParent as TheaterPrj.ALMEZO_THEATER).TheaterGlobals.CLS_Darstellung_Dialog.Palette_Label.Text = CLSGlobals.Pal_Dateititel.ToString();
            // Datei öffnen oder schreiben
            int i = 0;
            int j = 0;
            bool alles_vorhanden = true;
            StringBuilder Farbe = new StringBuilder(102);
            do
            {
               string Key_Name = "FW" + j.ToString();
               if (Pal_Laden)
               {
                  // −5 marks a missing key, and values above 0xFFFFFF count as missing too; such
                  // entries keep their previous colour.
                  int farbwert = GetPPInt("Color LIFE", Key_Name, -5, CLSGlobals.Pal_Dateiname.ToString());
                  if (farbwert > 0xffffff || farbwert == -5)
                  {
                     alles_vorhanden = false;
                  }
                  else
                  {
                     Farbwert_Format_Umwandlung(ref farbwert, false);
                     CLSGlobals.ZPalAnwender[i] = Color.FromArgb(farbwert);
                  }
               }
               else
               {
                  // Saving converts the colour back to the stored layout, red in the low byte and
                  // alpha dropped, and writes it in decimal: pure red, ARGB FF FF 00 00, is
                  // written as 255.
                  int farbwert = CLSGlobals.ZPalAnwender[i].ToArgb();
                  Farbwert_Format_Umwandlung(ref farbwert, true);
                  Farbe.Remove(0, Farbe.Length);
                  Farbe.Insert(0, farbwert.ToString());
                  if (!WritePPString("Color LIFE", Key_Name, Farbe, CLSGlobals.Pal_Dateiname.ToString()))
                  {
                     PalDateiFehler = true;
                  }
               }
               if (j == 0)
                  i = 3;
               else
                  i++;
               j++;
            } while (i < 259 && !PalDateiFehler);
            // A write failure is reported first; otherwise missing keys get their own message.
            if (PalDateiFehler)
               System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 6], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0], MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            else
               if (!alles_vorhanden)
               {
                  System.Windows.Forms.MessageBox.Show(CLIFES_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 7], CLIFES_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                                  MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
               }
         }
         catch (Exception ex)
         {
            BPrj.Ausnahmeprotokollierung(ex, true);
         }
      }

      // GetPPString
      private int GetPPString(string ApplicationName, string KeyName, string DefString, StringBuilder KeyString, int Buffersize, string Filename)
      {
         // Reads the value of KeyName in section [ApplicationName] into KeyString and returns its
         // length, or copies DefString when the section or key is absent. A non-null Filename is
         // read whole into Datei_Buffer, and a null one reuses the previous text. Example: [Color
         // LIFE] followed by the line RR1=Leben2,3 Neue3 gives Leben2,3 Neue3, length 14.
         StreamReader sr = null;
         int i = 0;
         int key = 0;
         int index1 = 0;
         try
         {
            if (Filename != null)
            {
               sr = new StreamReader(Filename);
               Datei_Buffer = sr.ReadToEnd();
            }
            // An empty text is turned into an exception so the catch hands back the default; the
            // same happens when Filename is null and nothing was read before.
            if (Datei_Buffer == null || Datei_Buffer == string.Empty)
            {
               throw new NullReferenceException("Datei_Buffer in GetPPString");
            }

            // Lesebereich der ini-Datei kontrollieren
            bool App_Gefunden = false;
            bool Key_Gefunden = false;
            i = Datei_Buffer.IndexOf("[" + ApplicationName + "]");
            if (i >= 0)   // Application wurde gefunden
            {
               App_Gefunden = true;
            }
            if (App_Gefunden)
            {
               // The key is looked for only between the section header and the next [, or to the
               // end of the text when no later section follows, by plain substring search.
               index1 = Datei_Buffer.IndexOf("[", i + 1);
               if (index1 > i)
               {
                  key = Datei_Buffer.IndexOf(KeyName, i, index1 - i); // den neuen Abschnitt beinhaltet der Rest
               }
               else
               {
                  key = Datei_Buffer.IndexOf(KeyName, i); // Suche des Keys von i aus
               }
               if (key > 0)   // Key wurde gefunden
               {
                  Key_Gefunden = true;
               }
            }
            KeyString.Remove(0, KeyString.Length);
            if (App_Gefunden & Key_Gefunden)
            {
               // The value starts one character after the key name, skipping the = that
               // WritePPString writes, and runs to the line end or Buffersize characters.
               key += KeyName.Length + 1;
               for (int j = 0; (j < Buffersize && key < Datei_Buffer.Length && (Datei_Buffer[key] != '\n' && Datei_Buffer[key] != '\r')); j++, key++)
               {
                  KeyString.Insert(j, Datei_Buffer[key]);
               }
            }
            else
            {
               KeyString.Insert(0, DefString);
            }
            return KeyString.Length;
         }
         catch
         {
            KeyString.Remove(0, KeyString.Length);
            KeyString.Insert(0, DefString);
            return DefString.Length;
         }
         finally
         {
            if (sr != null)
            {
               sr.Close();
               sr = null;
            }
         }
      }

      // GetPPInt
      private int GetPPInt(string ApplicationName, string KeyName, int DefRetVal, string Filename)
      {
         string DefString = "IntDef:85609tz8hr"; // wird benutzt um die Länge des Buffers nahe an die der erwarteten Rückgabe zu setzen.
         // Returns DefRetVal when the marker string comes back or the trimmed text is not an int,
         // so Takt=abc yields the given default; at most 20 characters of the value are read.
         StringBuilder KeyString = new StringBuilder(102);
         try
         {
            GetPPString(ApplicationName, KeyName, DefString, KeyString, 20, Filename);
            if (KeyString.ToString() == DefString)
            {
               return DefRetVal;
            }
            return Convert.ToInt32(KeyString.ToString().Trim());
         }
         catch
         {
            return DefRetVal;
         }
      }

      // WritePPString
      private bool WritePPString(string ApplicationName, string KeyName, StringBuilder KeyString, string Filename)
      {
         // Sets KeyName in section [ApplicationName] to KeyString by reading the whole file,
         // editing the text and writing it back in full. The file must already exist, which is why
         // the save paths create it empty first. Returns false only when editing or writing
         // throws.
         StreamReader sr = null;
         StreamWriter sw = null;
         int i = 0, key = 0, index1 = 0;
         bool App_Gefunden = false, Key_Gefunden = false;
         string Application = "[" + ApplicationName + "]";
         // Each new entry starts on a new line in key=value form, the layout GetPPString reads
         // back.
         string KeyAuftrag = Environment.NewLine + KeyName + '=' + KeyString;

         try
         {
            sr = new StreamReader(Filename);
            Dateipuffer = sr.ReadToEnd();
            if (Dateipuffer == null)
            {
               throw new NullReferenceException();
            }

            // Lesebereich der ini-Datei kontrollieren
            i = Dateipuffer.IndexOf(Application);
            if (i >= 0)   // Application wurde gefunden
            {
               App_Gefunden = true;
            }
            if (App_Gefunden)
            {
               index1 = Dateipuffer.IndexOf("[", i + 1);
               if (index1 > i)
               {
                  key = Dateipuffer.IndexOf(KeyName, i, index1 - i); // den neuen Abschnitt beinhaltet der Rest
               }
               else
               {
                  key = Dateipuffer.IndexOf(KeyName, i); // Suche des Keys von i aus
               }
               if (key > 0)   // Key wurde gefunden
               {
                  Key_Gefunden = true;
               }
            }
            // Three cases set the insert point: key found, just after its = so the value is
            // replaced; section without the key, one character before the next section's [ or at
            // the end of the text; no section, at the end.
            if (App_Gefunden & Key_Gefunden)
            {
               key += KeyName.Length + 1;
            }
            else
               if (App_Gefunden && !Key_Gefunden)
               {
                  if (index1 > i)
                  {
                     key = index1 - 1;
                  }
                  else
                  {
                     key = Dateipuffer.Length;
                  }
               }
               else
               {
                  key = Dateipuffer.Length;
               }
         }
         catch
         {
         }
         finally
         {
            if (sr != null)
            {
               sr.Close();
               sr = null;
            }
         }
         // jetzt key rein
         try
         {
            // A missing section is appended as a new header line followed by the entry, so an
            // empty file becomes a line break, [Color LIFE] and the first key.
            if (!App_Gefunden) // Application nicht gefunden
            {
               Dateipuffer = Dateipuffer.Insert(key, Environment.NewLine + Application + KeyAuftrag);
            }
            else  // App. gefunden
               if (!Key_Gefunden) // Application, aber nicht Key
               {
                  Dateipuffer = Dateipuffer.Insert(key, KeyAuftrag);
               }
               else   // gefunden, ersetzen
               {
                  // Replacing removes the old value up to the line end and inserts the new one in
                  // place: Zeit=5 set to 12 becomes Zeit=12 and the rest of the file is kept.
                  int schreib_anzahl = 0;
                  for (int n = key; (n < Dateipuffer.Length && (Dateipuffer[n] != '\r' && Dateipuffer[n] != '\n')); n++)
                  {
                     schreib_anzahl++;
                  }
                  Dateipuffer = Dateipuffer.Remove(key, schreib_anzahl).Insert(key, KeyString.ToString());
               }
            // StreamWriter overwrites the file with the edited text; finally closes it so the next
            // call can read it.
            sw = new StreamWriter(Filename);
            sw.Write(Dateipuffer);
            return true;
         }
         catch
         {
            return false;
         }
         finally
         {
            if (sw != null)
            {
               sw.Close();
               sw = null;
            }
         }
      }

      /// <summary>
      /// Swaps the red and blue bytes between the file layout, with red in the low byte, and the
      /// ARGB layout of Color. true converts ARGB to the file layout and clears alpha; false
      /// converts back and sets alpha to opaque. Example: file value 255 (0x0000FF) becomes
      /// 0xFFFF0000, opaque red, and back again.
      /// </summary>
      public void Farbwert_Format_Umwandlung(ref int Farbwert, bool RGBzuBGR)
      {
         int rot, gelb, blau;
         if (RGBzuBGR)
         {
            rot = (Farbwert & 0xff0000) >> 16;
            gelb = Farbwert & 0x00ff00;
            blau = (Farbwert & 0x0000ff) << 16;
            Farbwert = blau | gelb | rot;
            Farbwert = Farbwert & 0x00ffffff;
         }
         else
         {
            rot = (Farbwert & 0x0000ff) << 16;
            gelb = Farbwert & 0x00ff00;
            blau = (Farbwert & 0xff0000) >> 16;
            Farbwert = rot | gelb | blau;
            Farbwert = Farbwert | unchecked((int)0xff000000);
         }
      }

      /// <summary>
      /// Averages the two colours channel by channel, alpha included, truncating halves:
      /// (255,200,0,0) and (255,0,0,101) give (255,100,0,50). Shifting 255 into the top byte makes
      /// the int negative, which Color.FromArgb still reads as alpha 255.
      /// </summary>
      public Color Color_Add(Color Color1, Color Color2)
      {
         int a = ((Color1.A + Color2.A) / 2) << 24;
         int r = ((Color1.R + Color2.R) / 2) << 16;
         int g = ((Color1.G + Color2.G) / 2) << 8;
         int b = (Color1.B + Color2.B) / 2;
         return Color.FromArgb(a | r | g | b);
      }

      /// <summary>
      /// Scales red, green and blue by Faktor and keeps alpha. Each product is truncated and only
      /// its low eight bits are kept, so results above 255 do not stop at 255: green 200 × 1.5 =
      /// 300 becomes 44.
      /// </summary>
      public Color Color_RGBMul(Color Color1, float Faktor)
      {
         int a, r, g, b;
         a = Color1.A << 24;
         r = Color1.R;
         g = Color1.G;
         b = Color1.B;
         r = (Math.Min((int)(r * Faktor), 255) << 16) & 0x00FF0000;
         g = (Math.Min((int)(g * Faktor), 255) << 8) & 0x0000FF00;
         b = (Math.Min((int)(b * Faktor), 255)) & 0x000000FF;
         return Color.FromArgb(a | r | g | b);
      }

      /// <summary>
      /// Divides red, green and blue by Divisor and keeps alpha; a Divisor of 0 returns the colour
      /// unchanged. Example: (255,200,100,50) divided by 2 gives (255,100,50,25).
      /// </summary>
      public Color Color_RGBDiv(Color Color1, float Divisor)
      {
         if (Divisor == 0)
            return Color1;

         int a, r, g, b;
         a = Color1.A << 24;
         r = Color1.R;
         g = Color1.G;
         b = Color1.B;
         r = ((int)(r / Divisor) << 16) & 0x00FF0000;
         g = ((int)(g / Divisor) << 8) & 0x0000FF00;
         b = ((int)(b / Divisor)) & 0x000000FF;
         return Color.FromArgb(a | r | g | b);
      }

      /// <summary>
      /// Scales only alpha by Faktor and keeps the colour channels. The truncated product is
      /// shifted into the top byte, so only its low eight bits remain: alpha 128 × 0.5 gives 64,
      /// while 200 × 2 = 400 leaves 144.
      /// </summary>
      public Color Color_AMul(Color Color1, float Faktor)
      {
         int a, r, g, b;
         a = (int)(Color1.A * Faktor) << 24;
         r = Color1.R << 16;
         g = Color1.G << 8;
         b = Color1.B;
         return Color.FromArgb(a | r | g | b);
      }

      /// <summary>
      /// Divides only alpha by Divisor, so alpha 200 divided by 4 gives 50 and the colour channels
      /// stay as they are.
      /// </summary>
      public Color Color_ADiv(Color Color1, float Divisor)
      {
         if (Divisor == 0)
            return Color1; // Division durch 0

         int a, r, g, b;
         a = (int)(Color1.A / Divisor) << 24;
         r = Color1.R << 16;
         g = Color1.G << 8;
         b = Color1.B;
         return Color.FromArgb(a | r | g | b);
      }
   }
}
