/*
 * Sizes a play rectangle from the form panel, moves a rectangular blocker inside it by mouse or
 * keys while rejecting moves that would overlap a ball or wall stone, and keeps a 15-place
 * leaderboard and player names in a binary file. Aufbauen loads the list through Rangliste;
 * Groessen derives KugelRect, BlGr, CursorRect and the start position, which the move handlers
 * then read and write through BLOCKER_GLOBALS. Mouse handlers and Dialogformanzeige call
 * themselves again on BPrj's UI thread. A score passed to Rangliste(2) reaches Rangliste_Update,
 * which opens the nested name dialog, waits for it, and inserts the entry into Bestenliste and
 * Bestwerte together.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Media;
using TheaterPrj;
using zenraTra;

namespace BLE
{
   /// <summary>
   /// Holds no game state of its own apart from the leaderboard and a few counters. Every size,
   /// position and flag it works on lives in the two globals objects passed to the constructor, so
   /// other parts of the program see each change at once.
   /// </summary>
   [CLSCompliant(true)]
   public class BLOCKER_PROCS
   {
      /// <summary>
      /// Set once in the constructor. BPrj is read from BGlobals, so it is the same form object
      /// that BGlobals refers to. It supplies thread marshalling, screen/client conversion and
      /// exception logging.
      /// </summary>
      private BASISPROJEKT BPrj;
      private BASIS_GLOBALS BGlobals;
      private BLOCKER_GLOBALS BLEGlobals;

      /// <summary>
      /// Counts consecutive rejected mouse moves in Mausbewegung. It is reset to 0 by every
      /// accepted move.
      /// </summary>
      private int BlockerPos_Fehler;
      /// <summary>
      /// Player 1's stone size settings. Rangliste copies them from the globals when it writes for
      /// player 0 and copies them back when it reads for any other player. They stay 0 and false
      /// until such a write has happened.
      /// </summary>
      private int SteinGrFaktor_Mitsp1;
      private bool SteinGrVariabel_Mitsp1;

      /// <summary>
      /// Leaderboard entries as display strings, score first, best at index 0. Bestwerte holds the
      /// leading number of each entry at the same index, in descending order. Rangliste_Update
      /// relies on that order to find where a new score goes, so the two must always be changed
      /// together.
      /// </summary>
      private ArrayList Bestenliste = new ArrayList(15);
      public int[] Bestwerte = new int[15];

      private MITSPIELERNAMEN_DIALOG MitspielerDialog;
      private TEXTEINGABE_DIALOG TextDialog;
      private BESTENLISTE_DIALOG BestenlisteDialog;
      /// <summary>
      /// Name typed into the text dialog. It is set in that dialog's OnClosed and read by
      /// Rangliste_Update right after the dialog finishes.
      /// </summary>
      public string Eingabetext;

      /// <summary>
      /// Default leaderboard, used by the constructor, after a failed file access and by the Reset
      /// button. The leading spaces pad shorter scores so the names start at roughly the same place
      /// when the list is painted.
      /// </summary>
      public String[] ResetString = new String[15];

      /// <summary>
      /// Used to call the mouse handlers and Dialogformanzeige again on the thread that owns BPrj
      /// when they arrive from another thread.
      /// </summary>
      private delegate void MausEADelegate(MouseEventArgs mea);
      private delegate void DialogformanzeigeDelegate();

      /// <summary>
      /// Seeds the leaderboard with the defaults, so the list and scores are usable even before
      /// Rangliste has read the file.
      /// </summary>
      public BLOCKER_PROCS(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals)
      {
         BGlobals = BasisGlobals;
         BPrj = BGlobals.BPrj;
         BLEGlobals = BLEbenenGlobals;

         ResetString[0] = "10000 N.N. Geschäftsleiter";
         ResetString[1] = "  8000 N.N. Vertriebsleiter";
         ResetString[2] = "  7000 N.N. Entwicklungsleiter";
         ResetString[3] = "  6000 N.N. Einkaufsleiter";
         ResetString[4] = "  5000 N.N. Diplom-Ingenieur";
         ResetString[5] = "  4000 N.N. Meister";
         ResetString[6] = "  3000 N.N. Techniker";
         ResetString[7] = "  2500 N.N. Geselle";
         ResetString[8] = "  2000 N.N. Fachkraft";
         ResetString[9] = "  1500 N.N. Arbeitskraft";
         ResetString[10] = "  1000 N.N. Auszubildender";
         ResetString[11] = "    750 N.N. Laufbursche";
         ResetString[12] = "    500 N.N. Zwangsarbeiter";
         ResetString[13] = "    250 N.N. Asozialer";
         ResetString[14] = "    100 N.N. Flüchtling";

         for (int i = 0; i < 15; i++)
            Bestenliste.Add(ResetString[i]);

         // Recovers each score from the text, because Bestwerte must match Bestenliste index for
         // index.
         for (int i = 0; i < 15; i++)
         {
            int j = 0;
            string mytext = (Bestenliste[i].ToString()).Trim();

            // The post-increment leaves j one past the first non-digit. For "10000 N.N.
            // Geschäftsleiter" the test fails at index 5, j becomes 6, and Remove(5) keeps
            // "10000".
            while (Char.IsNumber(mytext, j++))  /* Start-Zahl isolieren */
               ;

            mytext = mytext.Remove(j - 1);

            Bestwerte[i] = Convert.ToInt32(mytext);
         }
      }

      /// <summary>
      /// One-time setup before play: checks sound, loads the leaderboard, picks a wall and arms the
      /// start-up dialogs. It also creates the shared brushes and pens. Any exception is logged and
      /// setup stops at that point.
      /// </summary>
      public void Aufbauen()
      {
         try
         {
            // Without a working DirectSound object the user only gets a warning and play
            // continues. Otherwise Sound_Ausg is cleared.
            if (BLEGlobals.DSound == null || !BLEGlobals.DSound.DirectSoundOK)
            {
               SystemSounds.Exclamation.Play();

               MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 5],
                               BLE_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
                               MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                               MessageBoxDefaultButton.Button1);
            }
            else
               BLEGlobals.DSound.Sound_Ausg = false;

            // SNum receives a value from the test but is not used afterwards.
            if (BLEGlobals.SynchronSignal && BLEGlobals.DDraw != null)
            {
               int SNum = 0;
               BLEGlobals.DDraw.SynchronAblauftest(false, ref BLEGlobals.SynchronSignal, ref SNum);
            }

            BLEGlobals.SteinPal[0] = System.Drawing.SystemColors.ButtonFace;

            // Action 1 reads the leaderboard, the player names and player 1's program data. If the
            // file is missing, Rangliste shows a message and keeps the defaults set in the
            // constructor.
            Rangliste(1, 0);

            // Next(50) gives a wall index from 0 to 49.
            BLEGlobals.Mauer_Index = BGlobals.rand.Next(50);

            // These flags make the next Dialogformanzeige call show the player-name dialog and
            // then the leaderboard. That call clears the flags again.
            BLEGlobals.MitspielerDialogAnzeige = true;
            BLEGlobals.BestenlisteDialogAnzeige = true;

            BGlobals.Pause_Aussetzen = true;

            // Shared GDI objects kept in the globals for the drawing code; they are created here
            // rather than on each paint.
            BLEGlobals.HatchBrush = new System.Drawing.Drawing2D.HatchBrush(
                                    System.Drawing.Drawing2D.HatchStyle.DiagonalCross,
                                                                System.Drawing.Color.Black,
                                                                System.Drawing.Color.White);
            BLEGlobals.SolidWhiteBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
            BLEGlobals.SolidBlackBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);

            BLEGlobals.WhitePen = new System.Drawing.Pen(System.Drawing.Color.White, 1);
            BLEGlobals.BlackPen = new System.Drawing.Pen(System.Drawing.Color.Black, 1);
         }
         catch (Exception eo)
         {
            BPrj.Ausnahmeprotokollierung(eo, true);
         }
      }

      /// <summary>
      /// Recomputes every size from the current panel. It runs inside the thread sync bracket, and
      /// ThreadSynchroEnde sits in finally so it also runs after an exception. It finishes by
      /// setting flags that ask for a rebuild on the next frame.
      /// </summary>
      public void Groessen()
      {
         try
         {
            BPrj.ThreadSynchroStart();

            // Setting SymbolSize pauses play while resizing.
            if (BGlobals.SymbolSize) BGlobals.Pause = true;

            // Margins start at a twelfth of the panel's right and bottom edges, and both are then
            // set to the smaller one. Example: a 960x600 panel gives 80 and 50, so both margins
            // become 50.
            BLEGlobals.KugelRect.X = BGlobals.FormPanel.Right / 12;
            BLEGlobals.KugelRect.Y = BGlobals.FormPanel.Bottom / 12;

            if (BLEGlobals.KugelRect.Left < BLEGlobals.KugelRect.Top)
               BLEGlobals.KugelRect.Y = BLEGlobals.KugelRect.Left;
            else
               BLEGlobals.KugelRect.X = BLEGlobals.KugelRect.Top;

            // Lower limits of 40 for the top margin and 20 for the left margin.
            if (BLEGlobals.KugelRect.Top < 40)
               BLEGlobals.KugelRect.Y = 40;
            if (BLEGlobals.KugelRect.Left < 20)
               BLEGlobals.KugelRect.X = 20;

            // The margin is subtracted on both sides horizontally but only at the top. The 960x600
            // example gives a play area of 860x550.
            BLEGlobals.KugelRect.Width = BGlobals.FormPanel.Right - 2 * BLEGlobals.KugelRect.Left;
            BLEGlobals.KugelRect.Height = BGlobals.FormPanel.Bottom - BLEGlobals.KugelRect.Top;

            // SpfGrmin, the shorter side of the play area, scales the room depth and the ball size
            // below.
            BLEGlobals.SpfGrmin = Math.Min(
               BLEGlobals.KugelRect.Width, BLEGlobals.KugelRect.Height);

            BLEGlobals.ScrClRect = BPrj.RectangleToScreen(BPrj.ClientRectangle);

            // Needs SpfGrmin and KugelRect from the lines above, so it cannot move earlier.
            Showraumboden(BLEGlobals.SpfGrmin, BLEGlobals.KugelRect, BLEGlobals.Raumfaktor,
                          ref BLEGlobals.Raumtiefe, ref BLEGlobals.KugelbodenRect);

            // A twentieth of the shorter side, at least 11. The 550 of the example gives 27, so
            // the blocker is 27 high and 27 times BlGrXFaktor wide.
            BLEGlobals.Kugel_d_min = BLEGlobals.SpfGrmin / 20;
            if (BLEGlobals.Kugel_d_min < 11) BLEGlobals.Kugel_d_min = 11;

            BLEGlobals.BlGr.X = BLEGlobals.Kugel_d_min * BLEGlobals.BlGrXFaktor;
            BLEGlobals.BlGr.Y = BLEGlobals.Kugel_d_min;

            // Screen rectangle for Cursor.Clip. Because the blocker's top-left corner follows the
            // cursor, width and height are reduced by the blocker size so the blocker cannot cross
            // the right or bottom edge. The same formula is used in Verschieben and in
            // Mausbewegung.
            BLEGlobals.CursorRect.X = BLEGlobals.ScrClRect.Left + BLEGlobals.KugelRect.Left;
            BLEGlobals.CursorRect.Y = BLEGlobals.ScrClRect.Top + BLEGlobals.KugelRect.Top;
            BLEGlobals.CursorRect.Width = BLEGlobals.KugelRect.Width - BLEGlobals.BlGr.X + 1;
            BLEGlobals.CursorRect.Height = BLEGlobals.KugelRect.Height - BLEGlobals.BlGr.Y + 1;

            // The start position is half the clip width across and flush with the bottom of the
            // play area.
            BLEGlobals.Blocker_Pos.X = BLEGlobals.CursorRect.Width / 2;
            BLEGlobals.Blocker_Pos.Y = BLEGlobals.KugelRect.Bottom - BLEGlobals.BlGr.Y;

            if (BLEGlobals.DSound != null)
               BLEGlobals.DSound.Klangstaerke(28, 1, 28);

            BGlobals.Pause_Aussetzen = true;
            BLEGlobals.BLE_AKNeu = true;
            BLEGlobals.BLE_Init = 1;
            BLEGlobals.Gr_Init = 65535;
         }
         catch (Exception ee)
         {
            BPrj.Ausnahmeprotokollierung(ee, true);
         }
         finally
         {
            BPrj.ThreadSynchroEnde();
         }
      }

      /// <summary>
      /// Recomputes the clip rectangle after the form's screen position may have changed. It uses
      /// the same formula as Groessen, taking the sizes as parameters. Example: KugelRect 860 wide
      /// with BlGr.X 54 gives a clip width of 807.
      /// </summary>
      public void Verschieben(System.Drawing.Point BlGr, System.Drawing.Rectangle KugelRect,
                              ref System.Drawing.Rectangle CursorRect,
                              ref System.Drawing.Rectangle ScrClRect)
      {
         ScrClRect = BPrj.RectangleToScreen(BPrj.ClientRectangle);

         CursorRect.X = ScrClRect.Left + KugelRect.Left;
         CursorRect.Y = ScrClRect.Top + KugelRect.Top;
         CursorRect.Width = KugelRect.Width - BlGr.X + 1;
         CursorRect.Height = KugelRect.Height - BlGr.Y + 1;
      }

      /// <summary>
      /// Accepts or rejects a move of the blocker to the mouse point, which is used as its new
      /// top-left corner. When a move is refused, the cursor is pulled back to the old position.
      /// </summary>
      public void Mausbewegung(MouseEventArgs mea)
      {
         // BeginInvoke followed at once by EndInvoke blocks the calling thread until the UI thread
         // has handled the move.
         if (BPrj.InvokeRequired)
         {
            MausEADelegate myDelegate = new MausEADelegate(Mausbewegung);
            IAsyncResult result = BPrj.BeginInvoke(myDelegate, new object[] { mea });
            BPrj.EndInvoke(result);
         }
         else
         {
            // Moves are ignored during a pause and until the level, its ball list and its wall
            // exist.
            if (BGlobals.Pause ||
                  BLEGlobals.Blocker_Ebenen.BLEbenen == null ||
                  BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw == null ||
                  BLEGlobals.Blocker_Ebenen.BLEbenen.Mauer == null)
            {
               return;
            }
            // The rectangle swept from the old to the new position, so that collisions along the
            // path are caught as well as those at the end point.
            Rectangle AltBlGrRect = new Rectangle(BLEGlobals.Blocker_Pos.X,
                                                  BLEGlobals.Blocker_Pos.Y,
                                                  BLEGlobals.BlGr.X,
                                                  BLEGlobals.BlGr.Y);
            BASIS_GLOBALS.Point3D MausPt = new BASIS_GLOBALS.Point3D();
            bool KugelBlocker = false, MauerBlocker = false;
            Point RectPt1 = Point.Empty, RectPt2 = Point.Empty;

            BLEGlobals.Blocker_Versatz.X = BLEGlobals.Blocker_Versatz.Y = BLEGlobals.Blocker_Versatz.Z = 0;

            MausPt.X = mea.X;
            MausPt.Y = mea.Y;

            // The offset is also handed to the wall query below.
            BLEGlobals.Blocker_Versatz.X = MausPt.X - BLEGlobals.Blocker_Pos.X;
            BLEGlobals.Blocker_Versatz.Y = MausPt.Y - BLEGlobals.Blocker_Pos.Y;

            // Example with Blocker_Pos.X 100 and BlGr.X 40: mouse at 90 gives X 90 and width
            // 10+40-1 = 49, covering 90 to 138. Mouse at 110 gives X 101 and width 10+40 = 50,
            // covering 101 to 150.
            if (MausPt.X < BLEGlobals.Blocker_Pos.X)
            {
               AltBlGrRect.X = MausPt.X;
               AltBlGrRect.Width = Math.Abs(BLEGlobals.Blocker_Versatz.X) +
                                   BLEGlobals.BlGr.X - 1;
            }
            else
            {
               AltBlGrRect.X = BLEGlobals.Blocker_Pos.X + 1;
               AltBlGrRect.Width = Math.Abs(BLEGlobals.Blocker_Versatz.X) +
                                   BLEGlobals.BlGr.X;
            }

            if (MausPt.Y < BLEGlobals.Blocker_Pos.Y)
            {
               AltBlGrRect.Y = MausPt.Y;
               AltBlGrRect.Height = Math.Abs(BLEGlobals.Blocker_Versatz.Y) +
                                    BLEGlobals.BlGr.Y - 1;
            }
            else
            {
               AltBlGrRect.Y = BLEGlobals.Blocker_Pos.Y + 1;
               AltBlGrRect.Height = Math.Abs(BLEGlobals.Blocker_Versatz.Y) +
                                    BLEGlobals.BlGr.Y;
            }

            // Corners inset by one pixel, tested against KugelRect below. Per the existing note,
            // this lets the blocker sit flush against neighbouring stones.
            RectPt1.X = AltBlGrRect.Left + 1;      /* Zur Steinverdraengung mit angrenzenden Steinen */
            RectPt1.Y = AltBlGrRect.Top + 1;
            RectPt2.X = AltBlGrRect.Right - 2;
            RectPt2.Y = AltBlGrRect.Bottom - 2;

            BLEKUGEL MyKugel = BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.First;
            BLEKUGEL[] EKugel = new BLEKUGEL[2];
            BLESTEIN[] ESteine = new BLESTEIN[2];
            Point KugelErmVers = new Point(0, BLEGlobals.Kugel_d_min);
            BASIS_GLOBALS.Point3D EckenPt = new BASIS_GLOBALS.Point3D(BLEGlobals.BlGr.X, BLEGlobals.BlGr.Y, 0);

            // The ball test runs only when the ball list has a first element; otherwise
            // KugelBlocker stays false.
            if (MyKugel != null)
               KugelBlocker = MyKugel.RectTest(AltBlGrRect, KugelErmVers,
                                              false, MyKugel, EKugel, null);

            MauerBlocker = BLEGlobals.Blocker_Ebenen.BLEbenen.Mauer.Abfrage(BLEGlobals.Blocker_Pos, EckenPt,
                                                                BLEGlobals.Blocker_Versatz, ESteine, 0, false);

            // A move is accepted only if both inset corners lie inside the play area and neither
            // ball nor wall blocks the swept rectangle.
            if (BLEGlobals.KugelRect.Contains(RectPt1) && BLEGlobals.KugelRect.Contains(RectPt2) &&
                !KugelBlocker && !MauerBlocker)
            {
               // The blocker graphic is rebuilt only when BlGr differs from BlGrAlt.
               if (BLEGlobals.BlGr.X != BLEGlobals.BlGrAlt.X || BLEGlobals.BlGr.Y != BLEGlobals.BlGrAlt.Y)
                  BLEGlobals.Blocker_Ebenen.BLEGrafik.BLE_Blockergrafik(BLEGlobals.BlGr);
               // Blocker_Pos_Update is raised around the position write and lowered afterwards.
               BLEGlobals.Blocker_Pos_Update = true;

               BLEGlobals.Blocker_Pos.X = MausPt.X;
               BLEGlobals.Blocker_Pos.Y = MausPt.Y;

               BLEGlobals.Blocker_Pos_Update = false;
               BlockerPos_Fehler = 0;
            }
            else
            {
               // On rejection the size falls back to BlGrAlt. A width change made in RMausTaste is
               // undone here if the first move after it is refused. The clip rectangle is
               // recomputed for that size.
               BLEGlobals.BlGr = BLEGlobals.BlGrAlt;

               BLEGlobals.CursorRect.X = BLEGlobals.ScrClRect.Left + BLEGlobals.KugelRect.Left;
               BLEGlobals.CursorRect.Y = BLEGlobals.ScrClRect.Top + BLEGlobals.KugelRect.Top;
               BLEGlobals.CursorRect.Width = BLEGlobals.KugelRect.Width - BLEGlobals.BlGr.X + 1;
               BLEGlobals.CursorRect.Height = BLEGlobals.KugelRect.Height - BLEGlobals.BlGr.Y + 1;

               Cursor.Clip = BLEGlobals.CursorRect;

               // After more than five rejections in a row, the update flag is toggled on each
               // further rejection until a move succeeds.
               if (++BlockerPos_Fehler > 5)
               {
                  BLEGlobals.Blocker_Pos_Update = true;
                  BLEGlobals.Blocker_Pos_Update = false;
               }

               // Moving the cursor back to the unchanged top-left corner keeps pointer and blocker
               // together.
               RectPt1.X = BLEGlobals.Blocker_Pos.X;
               RectPt1.Y = BLEGlobals.Blocker_Pos.Y;

               Cursor.Position = BPrj.PointToScreen(RectPt1);
            }
         }
      }

      /// <summary>
      /// Right click toggles between the paused state, with a visible free cursor and the context
      /// menu, and play, with the cursor hidden and clipped to the play area. The call is posted to
      /// the UI thread without waiting. Both branches are skipped while SymbolSize is set.
      /// </summary>
      public void RMausTaste(MouseEventArgs mea)
      {
         if (BPrj.InvokeRequired)
         {
            MausEADelegate myDelegate = new MausEADelegate(RMausTaste);
            BPrj.BeginInvoke(myDelegate, new object[] { mea });
         }
         else
         {
            if (!BGlobals.SymbolSize)
            {
               if (BGlobals.Pause)
               {
                  // The loop leaves Cursor_Zustand at -1 and calls Cursor.Show once per step above
                  // that. Trace from 0: the increment gives 1, the test decrements to 0 and shows,
                  // then to -1 and stops, so one Show. From -1 nothing is shown.
                  ALMEZO_THEATER MDParent = BLEGlobals.Blocker_Ebenen.MdiParent as ALMEZO_THEATER;
                  if (MDParent != null)
                     for (MDParent.TheaterGlobals.Cursor_Zustand++;
                          --MDParent.TheaterGlobals.Cursor_Zustand >= 0; )
                        Cursor.Show();

                  // Clip is widened to the bounds of the screen containing point (0,0), so the
                  // cursor can reach the menu.
                  Cursor.Clip = Screen.GetBounds(Point.Empty);
                  BGlobals.FormPanel.Cursor = Cursors.Arrow;

                  // Menus are rebuilt only after a language change was flagged, and the flag is
                  // cleared first.
                  if (BLEGlobals.Neue_User_Language)
                  {
                     BLEGlobals.Neue_User_Language = false;

                     BLEGlobals.Blocker_Ebenen.ErzeugeFormMenues(
                        ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
                  }

                  // The cursor position is converted to BPrj client coordinates and then used to
                  // place the menu on FormPanel.
                  Point ScrPt = new Point(Cursor.Position.X, Cursor.Position.Y);

                  ScrPt = BPrj.PointToClient(ScrPt);

                  BGlobals.BasisKontextMenue.Show(BGlobals.FormPanel, ScrPt);
               }
               else
               {
                  // The blocker width is recalculated only when the width factor changed. Example:
                  // SteinGrMult (2.0, 1.5) and factor 4 give 5 x 1.5 x 4 = 30 pixels.
                  if (BLEGlobals.BlGrXFaktor != BLEGlobals.BlGrXFaktor_Alt)
                  {
                     float SteinGrFaktor = Math.Min(BLEGlobals.Blocker_Ebenen.BLEbenen.SteinGrMult.X,
                                                    BLEGlobals.Blocker_Ebenen.BLEbenen.SteinGrMult.Y);
                     BLEGlobals.BlGr.X = (int)(5f * SteinGrFaktor * BLEGlobals.BlGrXFaktor);
                     BLEGlobals.BlGr.Y = BLEGlobals.Kugel_d_min;
                  }

                  // Before play resumes, the cursor is put back on the blocker and clipped again.
                  Point HomePt = new Point(BLEGlobals.Blocker_Pos.X, BLEGlobals.Blocker_Pos.Y);

                  Cursor.Position = BPrj.PointToScreen(HomePt);
                  Cursor.Clip = BLEGlobals.CursorRect;

                  // The mirror of the show loop leaves Cursor_Zustand at 1. From -1 the decrement
                  // gives -2, then the test reaches -1 and 0, hiding twice, and stops at 1.
                  ALMEZO_THEATER MDParent = BLEGlobals.Blocker_Ebenen.MdiParent as ALMEZO_THEATER;
                  if (MDParent != null)
                     for (MDParent.TheaterGlobals.Cursor_Zustand--;
                          ++MDParent.TheaterGlobals.Cursor_Zustand <= 0; )
                        Cursor.Hide();
               }
            }
            // Set on every call, including while SymbolSize is set.
            BLEGlobals.BLE_AKNeu = BLEGlobals.Blocker_Ebenen.BLEbenen.Pause_Merker = true;
         }
      }

      /// <summary>
      /// Arrow and keypad keys move the real cursor by one blocker width, so the blocker follows
      /// through the normal mouse handling. With Ctrl held the step is a quarter of the width.
      /// </summary>
      public void Tastatur(System.Windows.Forms.KeyEventArgs kea)
      {
         BPrj.ThreadSynchroStart();
         System.Drawing.Point HomePt = Cursor.Position;
         // Integer division: a blocker 54 wide moves 54 pixels, or 13 with Ctrl.
         int Bitsp = (kea.Control ? (BLEGlobals.BlGr.X / 4) : BLEGlobals.BlGr.X);

         switch (kea.KeyCode)
         {
            case System.Windows.Forms.Keys.NumPad6:
            case System.Windows.Forms.Keys.Right: HomePt.X += Bitsp; break;

            case System.Windows.Forms.Keys.NumPad4:
            case System.Windows.Forms.Keys.Left: HomePt.X -= Bitsp; break;

            case System.Windows.Forms.Keys.NumPad2:
            case System.Windows.Forms.Keys.Down: HomePt.Y += Bitsp; break;

            case System.Windows.Forms.Keys.NumPad8:
            case System.Windows.Forms.Keys.Up: HomePt.Y -= Bitsp; break;

            // Pause clears the pause flag and then clicks the first item of the first main menu.
            case System.Windows.Forms.Keys.Pause:
               BGlobals.Pause = false;
               BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
               break;

            // These keys are consumed without effect, and the cursor is written back to where it
            // was.
            case System.Windows.Forms.Keys.Prior: break;
            case System.Windows.Forms.Keys.Next: break;
            case System.Windows.Forms.Keys.End: break;
            case System.Windows.Forms.Keys.Home: break;
            case System.Windows.Forms.Keys.NumPad3: break;
            case System.Windows.Forms.Keys.NumPad5: break;
            case System.Windows.Forms.Keys.NumPad7: break;
         }
         Cursor.Position = HomePt;
         BPrj.ThreadSynchroEnde();
      }



      /// <summary>
      /// Computes the room depth and a floor rectangle centred inside the play rectangle. The floor
      /// shrinks by the factor 1/(0.6 x Raumfaktor + 1) on both axes.
      /// </summary>
      private void Showraumboden(int SpfGrmin,
                                 System.Drawing.Rectangle ShowraumRect,
                                 float Raumfaktor,
                                 ref System.Drawing.Point Raumtiefe,
                                 ref System.Drawing.Rectangle ShowraumBodenRect)
      {
         Raumtiefe.X = 0;
         // Only the Y component carries depth; X is always 0.
         Raumtiefe.Y = (int)(SpfGrmin * Raumfaktor);

         // Example with Raumfaktor 0.5 (divisor 1.3) and a play rectangle at (50,50) of size
         // 860x550: height 423, Y = 50+275-211 = 114; width 661, X = 50+430-330 = 150.
         int Bodenbreite = (int)(ShowraumRect.Height / (Raumfaktor * 0.6f + 1f));
         ShowraumBodenRect.Y = ShowraumRect.Top + ShowraumRect.Height / 2 - Bodenbreite / 2;
         ShowraumBodenRect.Height = Bodenbreite;

         Bodenbreite = (int)(ShowraumRect.Width / (Raumfaktor * 0.6f + 1f));
         ShowraumBodenRect.X = ShowraumRect.Left + ShowraumRect.Width / 2 - Bodenbreite / 2;
         ShowraumBodenRect.Width = Bodenbreite;
      }

      /// <summary>
      /// Shows a warning box in which each "%u" marker is followed by the next value from Daten,
      /// after which the markers are removed. The caption comes from the language table, with
      /// User_Language counted from 1.
      /// </summary>
      public DialogResult Daten_MessageBox(String Anzeigetext, int[] Daten)
      {
         int ii = 0;

         // Example: "Level %u of %u" with {3, 10}. The first marker is found at 6, and "3" goes in
         // at 8. The search resumes at 8 and finds the marker at 13, and "10" goes in at 15.
         // Replace then gives "Level 3 of 10".
         if (Anzeigetext.Contains("%u") && Daten.Length > 0)
         {
            for (int i = 0; i < Daten.Length; i++)
            {
               ii = Anzeigetext.IndexOf("%u", ii);
               ii += 2;
               Anzeigetext = Anzeigetext.Insert(ii, Daten[i].ToString());
            }
            Anzeigetext = Anzeigetext.Replace("%u", "");
         }

         return MessageBox.Show(Anzeigetext, BLE_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
            MessageBoxDefaultButton.Button1);
      }

      /// <summary>
      /// Reads an INI-style value: it finds "[ApplicationName]", limits the search to the text
      /// before the next "[", and copies what follows "KeyName=" up to the line end. Missing
      /// section or key, an empty file or any exception all put DefString into KeyString. The
      /// return value is the length of what was stored.
      /// </summary>
      private int GetPPString(string ApplicationName, string KeyName, string DefString,
                              StringBuilder KeyString, int Buffersize, string Filename)
      {
         StreamReader sr = null;
         int ApplPos = 0, KeyPos = 0, APPos = 0;
         string Datei_Buffer = String.Empty;

         try
         {
            sr = new StreamReader(Filename);
            Datei_Buffer = sr.ReadToEnd();

            // An empty file is handled by throwing into the catch block below, which supplies the
            // default.
            if (Datei_Buffer == null || Datei_Buffer == String.Empty)
               throw new NullReferenceException("Datei_Buffer in GetPPString");

            bool ApplOk = false, KeyOk = false;

            /* Für "ApplicationName" Kopfzeile suchen */
            ApplPos = Datei_Buffer.IndexOf("[" + ApplicationName + "]");
            // Section header found anywhere in the file.
            if (ApplPos >= 0) ApplOk = true;

            if (ApplOk)
            {
               // The section ends at the next "[" after its header. If there is none, the key
               // search runs to the end of the file.
               APPos = Datei_Buffer.IndexOf("[", ApplPos + 1);

               /* In Applikations-Sektion für "KeyName" suchen */
               if (APPos > ApplPos)
                  KeyPos = Datei_Buffer.IndexOf(KeyName, ApplPos, APPos - ApplPos);
               else
                  KeyPos = Datei_Buffer.IndexOf(KeyName, ApplPos);

               // The first occurrence of the key text within the section counts as the key.
               if (KeyPos > 0) KeyOk = true;
            }

            KeyString.Remove(0, KeyString.Length);

            /* Wert der Variablen "KeyName" aus Applikations-Sektion holen */
            if ((ApplOk & KeyOk) == true)
            {
               // Skips the key name and the single character after it, expected to be '='.
               // Example: in "Tempo=12" with KeyName "Tempo", KeyPos moves from 'T' to '1'.
               KeyPos = KeyPos + KeyName.Length + 1;  /* auf Gleichheitszeichen positionieren */

               // Copies at most Buffersize characters and stops at CR, LF or the end of the text.
               for (int i = 0; i < Buffersize && KeyPos < Datei_Buffer.Length &&
                    Datei_Buffer[KeyPos] != '\n' && Datei_Buffer[KeyPos] != '\r'; i++, KeyPos++)
               {
                  KeyString.Insert(i, Datei_Buffer[KeyPos]);
               }
            }
            else
               KeyString.Insert(0, DefString);

            sr.Close();
            return KeyString.Length;
         }
         catch
         {
            if (sr != null) sr.Close();

            KeyString.Remove(0, KeyString.Length);
            KeyString.Insert(0, DefString);

            return DefString.Length;
         }
      }

      /// <summary>
      /// Reads an integer through GetPPString, taking at most 20 characters. DefRetVal is returned
      /// when the key is absent or the text is not a valid Int32.
      /// </summary>
      public int GetPPInt(string ApplicationName, string KeyName,
                          int DefRetVal, string Filename)
      {
         // A marker text used as the default. If it comes back unchanged, nothing was found.
         string DefWert = "IntDef:85609tz8hr";
         StringBuilder strb = new StringBuilder(100);

         try
         {
            GetPPString(ApplicationName, KeyName, DefWert, strb, 20, Filename);
            if (strb.ToString() == DefWert)
               return DefRetVal;

            return Convert.ToInt32((strb.ToString()).Trim());
         }
         catch { return DefRetVal; }
      }

      /// <summary>
      /// Writes KeyName=KeyString into the section, handling three cases. If the key exists, the
      /// rest of its line is replaced. If only the section exists, a new line is inserted.
      /// Otherwise the section and key are appended at the end. The whole file is then rewritten;
      /// it returns true on success and false if writing fails.
      /// </summary>
      private bool WritePPString(string ApplicationName, string KeyName, StringBuilder KeyString,
                                 string Filename)
      {
         StreamReader sr = null;
         StreamWriter sw = null;

         int ApplPos = 0, KeyPos = 0, APPos = 0;
         string Datei_Buffer = String.Empty;

         /* Applikations-Kopfzeile suchen */
         bool ApplOk = false, KeyOk = false;
         // KeyValue begins with a line break so it can be inserted directly after existing text.
         string AppName = "[" + ApplicationName + "]";
         string KeyValue = Environment.NewLine + KeyName + "=" + KeyString;

         try
         {
            sr = new StreamReader(Filename);
            Datei_Buffer = sr.ReadToEnd();

            if (Datei_Buffer == null) throw new NullReferenceException();

            // A missing or unreadable file lands in the empty catch below. Then ApplOk is false
            // and KeyPos is 0, so the insert step creates a file holding only the new section and
            // key.
            ApplPos = Datei_Buffer.IndexOf(AppName);

            if (ApplPos >= 0) ApplOk = true;

            if (ApplOk)
            {
               APPos = Datei_Buffer.IndexOf("[", ApplPos + 1);

               /* Variable in Applikations-Sektion suchen */
               if (APPos > ApplPos)
                  KeyPos = Datei_Buffer.IndexOf(KeyName, ApplPos, APPos - ApplPos);
               else
                  KeyPos = Datei_Buffer.IndexOf(KeyName, ApplPos);

               if (KeyPos > 0) KeyOk = true;
            }
            // The new key goes one character before the next section header or, for the last
            // section, at the end of the file.
            if (ApplOk && KeyOk)
            {
               /* Zeiger auf Anfang des Variablen-Wertes setzen */
               KeyPos = KeyPos + KeyName.Length + 1;
            }
            else if (ApplOk && !KeyOk)
            {
               /* Zeiger auf Anfang der neu zu definierenden Variablen */
               if (APPos > ApplPos) KeyPos = APPos - 1;
               else KeyPos = Datei_Buffer.Length;
            }
            else
            {
               /* Zeiger auf Anfang der neu zu definierenden Applikation und Variablen */
               KeyPos = Datei_Buffer.Length;
            }
         }
         catch { }
         finally
         {
            if (sr != null) sr.Close();
         }

         try
         {
            if (!ApplOk)
               Datei_Buffer = Datei_Buffer.Insert(KeyPos, Environment.NewLine + AppName + KeyValue);
            else if (!KeyOk)
               Datei_Buffer = Datei_Buffer.Insert(KeyPos, KeyValue);
            else
            {
               // Counts the old value up to the line end and swaps it for the new one. Example:
               // "Tempo=12" with KeyString "30" removes 2 characters and becomes "Tempo=30".
               int i = 0;
               for (int j = KeyPos; j < Datei_Buffer.Length &&
                    Datei_Buffer[j] != '\r' && Datei_Buffer[j] != '\n'; j++)
               {
                  i += 1;
               }

               Datei_Buffer = Datei_Buffer.Remove(KeyPos, i).Insert(KeyPos, KeyString.ToString());
            }

            sw = new StreamWriter(Filename);
            sw.Write(Datei_Buffer);
            sw.Close();
            return true;
         }
         catch
         {
            if (sw != null) sw.Close();
            return false;
         }
      }

      /// <summary>
      /// RlAktion 1 reads the leaderboard file, the player names and the player's program data.
      /// Action 2 enters the player's score into the list in memory. Action 3 writes all of them.
      /// Mitspieler is the player index counted from 0. Only actions 1 and 3 open the file, and any
      /// other action value opens nothing.
      /// </summary>
      public void Rangliste(int RlAktion, int Mitspieler)
      {
         // The leaderboard file lies in the same folder as the main data file.
         string Rangliste = Path.GetDirectoryName(BLEGlobals.BLE_Daten_FilenamePath) +
                            "\\BLE_Rangliste.bin";
         /* Buffer für die Bestenliste-, Mitspieler- und Programm-Strukturen */

         string Init_Section = "\\Init_Daten\\BLE_Mitspieler_" + (Mitspieler + 1).ToString() + ".bin";

         FileStream RL_File = null;
         int RlPktMemo = 0;

         /* Bestenliste-Datei im Binary-Mode oeffnen */
         try
         {
            if (RlAktion == 1)
               RL_File = new FileStream(Rangliste, FileMode.Open, FileAccess.Read);
            else if (RlAktion == 3)
               RL_File = new FileStream(Rangliste, FileMode.Create, FileAccess.Write);
         }
         catch
         {
            // If the file cannot be opened, the user is warned and the method returns, leaving the
            // list in memory as it was.
            MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 3], BPrj.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
         }

         BinaryReader br = null;
         BinaryWriter bw = null;

         try
         {
            if (RlAktion == 1)
            {
               /* Bestenliste-Datei lesen */
               br = new BinaryReader(RL_File);

               // File layout: 15 length-prefixed strings for the list, then MITSPANZ name strings,
               // in the same order as action 3 writes them.
               Bestenliste.Clear();

               for (int i = 0; i < 15; i++)
                  Bestenliste.Add(br.ReadString());

               BLEGlobals.Mitspieler.MitspNamen.Clear();

               for (int i = 0; i < BLOCKER_GLOBALS.MITSPANZ; i++)
                  BLEGlobals.Mitspieler.MitspNamen.Add(br.ReadString());

               // The appended space gives every entry a non-digit after its number, so the scan
               // below always stops inside the string.
               for (int i = 0; i < 15; i++)
               {
                  int j = 0;
                  string mytext = (Bestenliste[i].ToString()).Trim() + " ";

                  while (Char.IsNumber(mytext, j++))  /* Start-Zahl isolieren */
                     ;

                  mytext = mytext.Remove(j - 1);

                  Bestwerte[i] = Convert.ToInt32(mytext);
               }

               /* Programm-Datei initialisieren */
               BLEGlobals.Blocker_Ebenen.Programm_Init(1, Init_Section);

               // Every player other than the first gets player 1's stone size settings, as cached
               // at the last write for player 0.
               if (Mitspieler != 0)
               {
                  BLEGlobals.SteinGrFaktor = SteinGrFaktor_Mitsp1;
                  BLEGlobals.SteinGrVariabel = SteinGrVariabel_Mitsp1;
               }
            }
            else if (RlAktion == 2)
            {
               // The player's new high score is used when their high-score rank is within the top
               // 15 and it beats the value recorded in RlpHochPkt, which is then updated.
               // Otherwise the total score is used if its rank is within the top 15. RlPktMemo
               // stays 0 when neither holds, and nothing is entered.
               if (BLEGlobals.Mitspieler.RangHoch[Mitspieler] <= 15 &&
                   BLEGlobals.Mitspieler.RlpHochPkt[Mitspieler] <
                   BLEGlobals.Mitspieler.Hochstand_Punkte[Mitspieler])
               {
                  RlPktMemo = BLEGlobals.Mitspieler.RlpHochPkt[Mitspieler] =
                              BLEGlobals.Mitspieler.Hochstand_Punkte[Mitspieler];
               }
               else if (BLEGlobals.Mitspieler.RangGesamt[Mitspieler] <= 15)
                  RlPktMemo = BLEGlobals.Mitspieler.Gesamt_Punkte[Mitspieler];

               if (RlPktMemo != 0)
                  Rangliste_Update(RlPktMemo);
            }
            else if (RlAktion == 3)
            {
               /* Bestenliste-Datei schreiben */
               bw = new BinaryWriter(RL_File);

               for (int i = 0; i < 15; i++)
                  bw.Write(Bestenliste[i].ToString());

               for (int i = 0; i < BLOCKER_GLOBALS.MITSPANZ; i++)
                  bw.Write(BLEGlobals.Mitspieler.MitspNamen[i].ToString());

               /* Programm-Datei schreiben */
               BLEGlobals.Blocker_Ebenen.Programm_Init(2, Init_Section);

               // Caches player 1's stone settings for later reads by the other players.
               if (Mitspieler == 0)
               {
                  SteinGrFaktor_Mitsp1 = BLEGlobals.SteinGrFaktor;
                  SteinGrVariabel_Mitsp1 = BLEGlobals.SteinGrVariabel;
               }
            }
         }
         catch
         {
            // On any read or write error, the name list is padded to MITSPANZ entries, "N.N."
            // first and empty strings after, so later indexing works. The leaderboard is reset to
            // the defaults, which also happens after a failed write.
            while (BLEGlobals.Mitspieler.MitspNamen.Count < BLOCKER_GLOBALS.MITSPANZ)
               BLEGlobals.Mitspieler.MitspNamen.Add(BLEGlobals.Mitspieler.MitspNamen.Count == 0 ? "N.N." : String.Empty);

            MessageBox.Show(BLE_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 4], BPrj.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            Bestenliste.Clear();

            for (int i = 0; i < 15; i++)
               Bestenliste.Add(ResetString[i]);

            for (int i = 0; i < 15; i++)
            {
               int j = 0;
               string mytext = (Bestenliste[i].ToString()).Trim();

               while (Char.IsNumber(mytext, j++))  /* Start-Zahl isolieren */
                  ;

               mytext = mytext.Remove(j - 1);

               Bestwerte[i] = Convert.ToInt32(mytext);
            }
         }
         finally
         {
            // Closes the reader or writer that was opened, then the file.
            if (RlAktion == 1 && br != null) br.Close();
            else if (RlAktion == 3 && bw != null) bw.Close();

            if (RL_File != null) RL_File.Close();
         }
      }

      /// <summary>
      /// Inserts a score into the leaderboard if it beats an existing entry. It asks for a name
      /// through the text dialog first, and the last entry falls off the end.
      /// </summary>
      private void Rangliste_Update(int ListenPunkte)
      {
         String ListenName;
         int i = 0;

         /* Einsortier-Position bestimmen */
         for (i = 0; i < 15; i++)
         {
            // Pos is the first index with a strictly lower score, so equal scores stay above the
            // new one. Example: with 10000, 8000, 7000, 6000, 5000 and 5500 points, the loop stops
            // at 4.
            if (ListenPunkte > Bestwerte[i])
               break;
         }

         if (i >= 15) return;

         int Pos = i;

         /* Dialog AutoPlay - Texteingabe */
         BASIS_GLOBALS.Point3D MausPt = new BASIS_GLOBALS.Point3D(BLEGlobals.KugelRect.Width / 2,
                                                                  BLEGlobals.KugelRect.Height / 2, 0);

         // Plays sound 9, positioned at the centre of the play area.
         if (BLEGlobals.DSound != null)
            BLEGlobals.DSound.Sound_Play(9, false, false, true, MausPt,
                                          new BASIS_GLOBALS.Point3D(0, 0, 0));
         BLEGlobals.TexteingabeDialogAnzeige = true;

         Dialogformanzeige();

         // Called from a worker thread, Dialogformanzeige only posts the dialog, so this thread
         // polls every 100 ms until the dialog clears the flag. On the UI thread the modal dialog
         // has already finished by this point. Afterwards the loop shifts Bestwerte[Pos..13] down
         // one place, dropping the old last score.
         if (BPrj.InvokeRequired)
            while (BLEGlobals.TexteingabeDialogAnzeige)
               BGlobals.BPrj.Arbeitsthread_pausieren(100);

         /* Platz im Einsortier-Segment schaffen */
         for (i = 13; i >= Pos; i--)
            Bestwerte[i+1] = Bestwerte[i];

         /* Namenstexte im Einsortier-Segment schaffen */
         Bestwerte[Pos] = ListenPunkte;
         // Pads like ResetString: five-digit scores get no spaces, four-digit scores two and
         // shorter ones four.
         if (ListenPunkte > 9999)
            ListenName = ListenPunkte.ToString() + " " + Eingabetext;
         else if (ListenPunkte > 999)
            ListenName = "  " + ListenPunkte.ToString() + " " + Eingabetext;
         else
            ListenName = "    " + ListenPunkte.ToString() + " " + Eingabetext;

         // The last entry is removed before the insert so the list stays at 15 entries, matching
         // the shift in Bestwerte.
         Bestenliste.RemoveAt(14);                          /* Platz im Einsortier-Segment schaffen */
         Bestenliste.Insert(Pos, ListenName);          /* Einsortieren    */
      }

      /// <summary>
      /// Shows each dialog whose flag is set, one after another and each modal: player names,
      /// leaderboard-name entry, then the leaderboard. A dialog's field is non-null only while it
      /// is open, which stops a second copy from opening. Each flag is cleared when its dialog
      /// closes.
      /// </summary>
      public void Dialogformanzeige()
      {
         // The call is posted without waiting for it, so callers on other threads must wait on the
         // flags themselves.
         if (BPrj.InvokeRequired)
         {
            DialogformanzeigeDelegate myDelegate = new DialogformanzeigeDelegate(Dialogformanzeige);
            IAsyncResult result = BPrj.BeginInvoke(myDelegate, new object[] { });
         }
         else
         {
            if (BLEGlobals.MitspielerDialogAnzeige && MitspielerDialog == null)
            {
               MitspielerDialog = new MITSPIELERNAMEN_DIALOG(this);
               MitspielerDialog.Owner = BLEGlobals.Blocker_Ebenen;
               MitspielerDialog.ShowDialog();
               MitspielerDialog.Dispose();

               BLEGlobals.MitspielerDialogAnzeige = false;
               MitspielerDialog = null;

               // After the player names change, the name label in the theater's level dialog is
               // updated, provided that dialog belongs to this game form.
               ALMEZO_THEATER MDParent = BLEGlobals.Blocker_Ebenen.MdiParent as ALMEZO_THEATER;
               if (MDParent != null && MDParent.TheaterGlobals.BLEbenen_Dialog != null &&
                   MDParent.TheaterGlobals.BLEbenen_Dialog.Owner == BLEGlobals.Blocker_Ebenen)
               {
                  MDParent.TheaterGlobals.BLEbenen_Dialog.Mitspielername_Label.Text =
                  BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp].ToString();
               }

               // Redraws the room and the panel, since the dialog covered it.
               BLEGlobals.Blocker_Ebenen.BLEGrafik.Showraum(false, false, true);
               BGlobals.FormPanel.Invalidate();
            }
            if (BLEGlobals.TexteingabeDialogAnzeige && TextDialog == null)
            {
               TextDialog = new TEXTEINGABE_DIALOG(this);
               TextDialog.Owner = BLEGlobals.Blocker_Ebenen;
               TextDialog.ShowDialog();
               TextDialog.Dispose();

               BLEGlobals.TexteingabeDialogAnzeige = false;
               TextDialog = null;
            }

            if (BLEGlobals.BestenlisteDialogAnzeige && BestenlisteDialog == null)
            {
               BestenlisteDialog = new BESTENLISTE_DIALOG(this);
               BestenlisteDialog.Owner = BLEGlobals.Blocker_Ebenen;
               BestenlisteDialog.ShowDialog();
               BestenlisteDialog.Dispose();

               BLEGlobals.BestenlisteDialogAnzeige = false;
               BestenlisteDialog = null;
            }
         }
      }

      /// <summary>
      /// Modal prompt for the name stored with a new leaderboard score. It is pre-filled with the
      /// current player's name and passes the result back through Eingabetext.
      /// </summary>
      [CLSCompliant(true)]
      public class TEXTEINGABE_DIALOG : System.Windows.Forms.Form
      {
         private System.Windows.Forms.Button OK;
         private System.Windows.Forms.TextBox TextBox;
         private System.Windows.Forms.Panel TextDialogPanel;

         private BLOCKER_PROCS BLEProcs;
         private int Language;

         /// <summary>
         /// One row per language, indexed by User_Language - 1: German, English, Spanish,
         /// Portuguese, Italian, French.
         /// </summary>
         private string[,] Dialog_Texte =
         {
            { "Gratulation!\nSie haben die Bestenliste erreicht.\n" +
              "Bitte geben Sie Ihren Namen und einen beliebigen Zusatztext ein\n" +
              "(bis zu 40 Zeichen)" },

            { "Congratulations!\nYou have reached the leaderboard.\n"+
              "Please enter your name and any additional text\n"+
              "(up to 40 characters)" },

            { "¡Enhorabuena!\nHas llegado a la tabla de clasificación.\n"+
              "Por favor, introduzca su nombre y cualquier texto adicional\n"+
              "(hasta 40 caracteres)" },

            { "Parabéns!\nVocê alcançou o classificações.\n"+
              "Por favor, indique o seu nome e qualquer texto adicional\n"+
              "(até 40 caracteres)" },

            { "Complimenti!\nHai raggiunto il classifiche.\n"+
              "Inserisci il tuo nome e il testo aggiuntivo\n"+
              "(fino a 40 caratteri)" },

            { "Félicitations!\nVous avez atteint le classement.\n"+
              "S'il vous plaît entrer votre nom et tout texte supplémentaire\n"+
              "(jusqu'à 40 caractères)" }
         };
 
         public TEXTEINGABE_DIALOG(BLOCKER_PROCS BLE_Procs)
         {
            BLEProcs = BLE_Procs;
            Language = BLEProcs.BGlobals.User_Language - 1;

            InitializeComponent();
         }

         /// <summary>
         /// OK carries DialogResult.Ignore, so clicking it or pressing Enter (AcceptButton) closes
         /// the modal dialog. OnClosed then replaces the result. The info panel is attached through
         /// Parent rather than Controls.AddRange.
         /// </summary>
         private void InitializeComponent()
         {
            this.OK = new System.Windows.Forms.Button();
            this.TextBox = new System.Windows.Forms.TextBox();
            this.TextDialogPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            //
            // OK
            //
            this.OK.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.OK.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OK.Location = new System.Drawing.Point(108, 45);
            this.OK.Size = new System.Drawing.Size(34, 24);
            this.OK.Name = "OK";
            this.OK.TabIndex = 20;
            this.OK.Text = "OK";
            //
            // TextBox
            //
            this.TextBox.BackColor = System.Drawing.Color.SpringGreen;
            this.TextBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.TextBox.Location = new System.Drawing.Point(4, 16);
            this.TextBox.Size = new System.Drawing.Size(100, 24);
            this.TextBox.MaxLength = 40;
            this.TextBox.TabIndex = 1;
            //
            // TextDialogPanel
            //
            this.TextDialogPanel.BackColor = System.Drawing.SystemColors.Info;
            this.TextDialogPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextDialogPanel.Parent = this;
            this.TextDialogPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.TexteingabeDialogPanelOnPaint);
            //
            // TEXTEINGABE_DIALOG
            //
            this.AcceptButton = this.OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(240, 175);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.OK,
            this.TextBox});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.Name = "TEXTEINGABE_DIALOG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
         }

         /// <summary>
         /// Places the dialog from the MDI parent's position plus half the owner's size minus half
         /// its own, adding the parent's non-client height vertically. Example: parent at (100,50),
         /// height 700 with client height 650, owner 800x600, dialog 250x200 gives X = 100+400-125
         /// = 375 and Y = 50+50+300-100 = 300.
         /// </summary>
         protected override void OnLoad(EventArgs ea)
         {
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new Point(Owner.MdiParent.Location.X + Owner.Size.Width / 2 - this.Size.Width / 2,
                                      Owner.MdiParent.Location.Y + Owner.MdiParent.Height -
                                      Owner.MdiParent.ClientSize.Height + Owner.Size.Height / 2 - this.Size.Height / 2);
            this.Text = BLEProcs.BPrj.Text;

            TextBox.Size = new Size(this.ClientSize.Width - 8, 24);
            TextBox.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[BLEProcs.BLEGlobals.Mitspieler.Mitsp].ToString();

            // The panel fills the space under the OK button. With the 240x175 client area it
            // starts at 45+24+6 = 75 and is 232x96.
            int PanelYPos = OK.Location.Y + OK.Size.Height + 6;
            TextDialogPanel.Bounds = new Rectangle(4, PanelYPos, this.ClientSize.Width - 8, this.ClientSize.Height - PanelYPos - 4);
         }

         protected void TexteingabeDialogPanelOnPaint(Object obj, PaintEventArgs pea)
         {
            try
            {
               // The text rectangle uses the form's outer size, not the panel's; the panel's own
               // bounds clip the drawing.
               Rectangle FormRectangle = new Rectangle(3, 3, Width - 30, Height - 10);

               using (StringFormat strfmt = new StringFormat())
               {
                  strfmt.Alignment = StringAlignment.Center;
                  Font MyFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
                  pea.Graphics.DrawString(
                     Dialog_Texte[Language, 0], MyFont, Brushes.Black, FormRectangle, strfmt);
                  MyFont.Dispose();
               }

            }
            catch (Exception e)
            {
               BLEProcs.BPrj.Ausnahmeprotokollierung(e, true);
            }
         }

         /// <summary>
         /// Names shorter than 2 characters are replaced by "N.N." with a beep and a Cancel result.
         /// Rangliste_Update uses Eingabetext in either case.
         /// </summary>
         protected override void OnClosed(System.EventArgs ea)
         {
            if (TextBox.TextLength >= 2)
            {
               BLEProcs.Eingabetext = TextBox.Text;
               this.DialogResult = DialogResult.OK;
            }
            else
            {
               BLEProcs.Eingabetext = "N.N.";
               SystemSounds.Beep.Play();
               this.DialogResult = DialogResult.Cancel;
            }
         }
      }

      /// <summary>
      /// Modal form for the first six player names, each at most 12 characters, shown in two
      /// columns of three. It reads and writes the shared name list directly.
      /// </summary>
      [CLSCompliant(true)]
      public class MITSPIELERNAMEN_DIALOG : System.Windows.Forms.Form
      {
         private System.Windows.Forms.Button OK;
         private System.Windows.Forms.TextBox textBox;
         private System.Windows.Forms.TextBox textBox1;
         private System.Windows.Forms.TextBox textBox2;
         private System.Windows.Forms.TextBox textBox3;
         private System.Windows.Forms.TextBox textBox4;
         private System.Windows.Forms.TextBox textBox5;
         private System.Windows.Forms.Panel TextDialogPanel;

         private BLOCKER_PROCS BLEProcs;
         private int Language;

         /// <summary>
         /// Same language order as the other dialogs, indexed by User_Language - 1.
         /// </summary>
         private string[,] Dialog_Texte =
         {
            { "Geben Sie bitte die Namen aller Mitspieler in die Textfelder ein\n"+
              "(bis zu 12 Zeichen für jeden Namen):" },

            { "Please enter the names of all players into the text boxes\n(up to 12 characters for each name):" },

            { "Por favor, introduzca los nombres de todos los jugadores en los cuadros de texto\n"+
              "(hasta 12 caracteres para cada nombre):" },

            { "Por favor insira os nomes de todos os jogadores nas caixas de texto\n"+
              "(até 12 caracteres para cade nome):" },

            { "Si prega di inserire i nomi di tutti i giocatori nelle caselle di testo\n"+
              "(fino a 12 caratteri per ciascun nome):" },

            { "S'il vous plaît entrer les noms de tous joueurs dans les zones de texte\n"+
              "(jusqu'à 12 caractères pour chaque nom):" }
         };

         public MITSPIELERNAMEN_DIALOG(BLOCKER_PROCS BLE_Procs)
         {
            BLEProcs = BLE_Procs;
            Language = BLEProcs.BGlobals.User_Language - 1;

            InitializeComponent();
         }

         /// <summary>
         /// Boxes sit at x 12 and 148 on rows 75, 101 and 127, with tab order following the name
         /// index.
         /// </summary>
         private void InitializeComponent()
         {
            this.OK = new System.Windows.Forms.Button();
            this.textBox = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.TextDialogPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            //
            // OK
            //
            this.OK.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.OK.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OK.Location = new System.Drawing.Point(112, 155);
            this.OK.Size = new System.Drawing.Size(34, 24);
            this.OK.Name = "OK";
            this.OK.TabIndex = 20;
            this.OK.Text = "OK";
            //
            // textBox
            //
            this.textBox.BackColor = System.Drawing.Color.SpringGreen;
            this.textBox.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left);
            this.textBox.Location = new System.Drawing.Point(12, 75);
            this.textBox.Name = "textBox";
            this.textBox.Size = new System.Drawing.Size(100, 24);
            this.textBox.MaxLength = 12;
            this.textBox.TabIndex = 1;
            //
            // textBox1
            //
            this.textBox1.BackColor = System.Drawing.Color.SpringGreen;
            this.textBox1.Location = new System.Drawing.Point(148, 75);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 24);
            this.textBox1.MaxLength = 12;
            this.textBox1.TabIndex = 2;
            //
            // textBox2
            //
            this.textBox2.BackColor = System.Drawing.Color.SpringGreen;
            this.textBox2.Location = new System.Drawing.Point(12, 101);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 24);
            this.textBox2.MaxLength = 12;
            this.textBox2.TabIndex = 3;
            //
            // textBox3
            //
            this.textBox3.BackColor = System.Drawing.Color.SpringGreen;
            this.textBox3.Location = new System.Drawing.Point(148, 101);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 24);
            this.textBox3.MaxLength = 12;
            this.textBox3.TabIndex = 4;
            //
            // textBox4
            //
            this.textBox4.BackColor = System.Drawing.Color.SpringGreen;
            this.textBox4.Location = new System.Drawing.Point(12, 127);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 24);
            this.textBox4.MaxLength = 12;
            this.textBox4.TabIndex = 5;
            //
            // textBox5
            //
            this.textBox5.BackColor = System.Drawing.Color.SpringGreen;
            this.textBox5.Location = new System.Drawing.Point(148, 127);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(100, 24);
            this.textBox5.MaxLength = 12;
            this.textBox5.TabIndex = 6;
            //
            // TextDialogPanel
            //
            this.TextDialogPanel.BackColor = System.Drawing.SystemColors.Info;
            this.TextDialogPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextDialogPanel.Parent = this;
            this.TextDialogPanel.Location = new System.Drawing.Point(4, 4);
            this.TextDialogPanel.Name = "TextDialogPanel";
            this.TextDialogPanel.Size = new System.Drawing.Size(253, 66);
            this.TextDialogPanel.TabIndex = 0;
            this.TextDialogPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.MitspielernamenDialogPanelOnPaint);
            //
            // MITSPIELERNAMEN_DIALOG
            //
            this.AcceptButton = this.OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(260, 190);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.OK,
            this.textBox,
            this.textBox1,
            this.textBox2,
            this.textBox3,
            this.textBox4,
            this.textBox5,
            this.TextDialogPanel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.Name = "MITSPIELERNAMEN_DIALOG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
         }

         /// <summary>
         /// Uses the same placement formula as the text dialog. The name list must hold at least
         /// six entries, which Rangliste's error path ensures by padding.
         /// </summary>
         protected override void OnLoad(EventArgs ea)
         {
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new Point(Owner.MdiParent.Location.X + Owner.Size.Width / 2 - this.Size.Width / 2,
                                      Owner.MdiParent.Location.Y + Owner.MdiParent.Height -
                                      Owner.MdiParent.ClientSize.Height + Owner.Size.Height / 2 - this.Size.Height / 2);
            this.Text = BLEProcs.BPrj.Text;

            this.textBox.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[0].ToString();
            this.textBox1.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[1].ToString();
            this.textBox2.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[2].ToString();
            this.textBox3.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[3].ToString();
            this.textBox4.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[4].ToString();
            this.textBox5.Text = BLEProcs.BLEGlobals.Mitspieler.MitspNamen[5].ToString();
         }

         /// <summary>
         /// Draws the instruction into the panel, using the form's outer size for the text
         /// rectangle.
         /// </summary>
         protected void MitspielernamenDialogPanelOnPaint(Object obj, PaintEventArgs pea)
         {
            try
            {
               Rectangle FormRectangle = new Rectangle(3, 3, Width - 30, Height - 10);

               using (StringFormat strfmt = new StringFormat())
               {
                  strfmt.Alignment = StringAlignment.Center;
                  Font MyFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
                  pea.Graphics.DrawString(
                     Dialog_Texte[Language, 0], MyFont, Brushes.Black, FormRectangle, strfmt);
                  MyFont.Dispose();
               }

            }
            catch (Exception e)
            {
               BLEProcs.BPrj.Ausnahmeprotokollierung(e, true);
            }
         }

         /// <summary>
         /// Names 2 to 6 are stored as typed, even when empty. The first name must have at least 2
         /// characters; otherwise it becomes "N.N." with a beep.
         /// </summary>
         protected override void OnClosed(System.EventArgs ea)
         {
            BLEProcs.BLEGlobals.Mitspieler.MitspNamen[1] = textBox1.Text;
            BLEProcs.BLEGlobals.Mitspieler.MitspNamen[2] = textBox2.Text;
            BLEProcs.BLEGlobals.Mitspieler.MitspNamen[3] = textBox3.Text;
            BLEProcs.BLEGlobals.Mitspieler.MitspNamen[4] = textBox4.Text;
            BLEProcs.BLEGlobals.Mitspieler.MitspNamen[5] = textBox5.Text;

            if (textBox.TextLength >= 2)
            {
               BLEProcs.BLEGlobals.Mitspieler.MitspNamen[0] = textBox.Text;
               this.DialogResult = DialogResult.OK;
            }
            else
            {
               BLEProcs.BLEGlobals.Mitspieler.MitspNamen[0] = "N.N.";
               SystemSounds.Beep.Play();
               this.DialogResult = DialogResult.Cancel;
            }
         }
      }

      /// <summary>
      /// Modal view of the 15 leaderboard entries, with a Reset button that restores the defaults
      /// in memory.
      /// </summary>
      [CLSCompliant(true)]
      public class BESTENLISTE_DIALOG : System.Windows.Forms.Form
      {
         private System.Windows.Forms.Button OK;
         private System.Windows.Forms.Button Reset;
         private System.Windows.Forms.Panel BestenlisteDialogPanel;
         private System.Windows.Forms.ToolTip DialogToolTip;

         private BLOCKER_PROCS BLEProcs;
         private int Language;

         /// <summary>
         /// Column 0 is appended to the window title, so it starts with a space. Column 1 is the
         /// Reset tooltip.
         /// </summary>
         private string[,] Dialog_Texte =
         {
            { " Bestenliste", "setzt die Bestenliste in den Anfangszustand zurück!" },

            { " Leaderboard", "constitutes the leaderboard back to the initial state!" },

            { " Tabla de Clasificación", "¡constituya el tabla de clasificación de vuelta al estado inicial!" },

            { " Classificações", "constitua da leaderboard de volta ao estado inicial!" },

            { " Classifica", "costituisca la classifica torna allo stato iniziale!"},

            { " Tableau de Classement", "constitue le leaderboard retour dans son état initial!" }
         };


         public BESTENLISTE_DIALOG(BLOCKER_PROCS BLE_Procs)
         {
            BLEProcs = BLE_Procs;
            Language = BLEProcs.BGlobals.User_Language - 1;

            InitializeComponent();
         }

         /// <summary>
         /// OK is anchored bottom-left and Reset bottom-right. Only Reset has a click handler; OK
         /// closes through its DialogResult.
         /// </summary>
         private void InitializeComponent()
         {
            this.OK = new System.Windows.Forms.Button();
            this.Reset = new System.Windows.Forms.Button();
            this.BestenlisteDialogPanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            //
            // OK
            //
            this.OK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.OK.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OK.Location = new System.Drawing.Point(100, 232);
            this.OK.Size = new System.Drawing.Size(60, 40);
            this.OK.Name = "OK";
            this.OK.TabIndex = 20;
            this.OK.Text = "OK";
            //
            // Reset
            //
            this.Reset.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.Reset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Reset.Location = new System.Drawing.Point(245, 240);
            this.Reset.Size = new System.Drawing.Size(50, 24);
            this.Reset.Name = "Reset";
            this.Reset.TabIndex = 30;
            this.Reset.Text = "Reset";
            this.Reset.Click += new System.EventHandler(this.Reset_ButtonOnClick);
            //
            // BestenlisteDialogPanel
            //
            this.BestenlisteDialogPanel.BackColor = System.Drawing.SystemColors.Info;
            this.BestenlisteDialogPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BestenlisteDialogPanel.Parent = this;
            this.BestenlisteDialogPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.BestenlisteDialogPanelOnPaint);
            //
            // BESTENLISTE_DIALOG
            //
            this.AcceptButton = this.OK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(320, 280);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.OK,
            this.BestenlisteDialogPanel,
            this.Reset});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.Name = "BESTENLISTE_DIALOG";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
         }

         /// <summary>
         /// Takes the owner's icon and uses the same placement formula as the other dialogs.
         /// </summary>
         protected override void OnLoad(EventArgs ea)
         {
            this.Icon = Owner.Icon;

            DialogToolTip = new ToolTip();
            DialogToolTip.AutoPopDelay = 5000;
            DialogToolTip.InitialDelay = 50;
            DialogToolTip.ReshowDelay = 500;
            DialogToolTip.ShowAlways = true;
            DialogToolTip.SetToolTip(Reset, Dialog_Texte[Language, 1]);

            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Location = new Point(Owner.MdiParent.Location.X + Owner.Size.Width / 2 - this.Size.Width / 2,
                                      Owner.MdiParent.Location.Y + Owner.MdiParent.Height - 
                                      Owner.MdiParent.ClientSize.Height + Owner.Size.Height / 2 - this.Size.Height / 2);
            this.Text = BLEProcs.BPrj.Text + Dialog_Texte[Language, 0];
            // The panel ends 12 pixels above the OK button: 312x220 with the 320x280 client area.
            this.BestenlisteDialogPanel.Bounds = new Rectangle(4, 4, this.ClientSize.Width - 8, this.OK.Location.Y - 12);
         }

         /// <summary>
         /// Draws one entry per line, each moved down by the font height, starting at (3,3).
         /// </summary>
         protected void BestenlisteDialogPanelOnPaint(Object obj, PaintEventArgs pea)
         {
            try
            {
               float hoeheWert = 3, breiteWert = 3;

               using (Font MyFont = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel))
               {
                  for (int i = 0; i < 15; i++)
                  {
                     pea.Graphics.DrawString(
                        BLEProcs.Bestenliste[i].ToString(), MyFont, Brushes.Black, breiteWert, hoeheWert);
                     hoeheWert += MyFont.Height;
                  }
               }
            }
            catch (Exception e)
            {
               BLEProcs.BPrj.Ausnahmeprotokollierung(e, true);
            }
         }

         /// <summary>
         /// Restores the defaults and re-parses the scores so Bestwerte matches again. The change
         /// reaches the file only when Rangliste is later called with action 3.
         /// </summary>
         protected void Reset_ButtonOnClick(Object obj, EventArgs ea)
         {
            BLEProcs.Bestenliste.Clear();

            for (int i = 0; i < 15; i++)
               BLEProcs.Bestenliste.Add(BLEProcs.ResetString[i]);

            for (int i = 0; i < 15; i++)
            {
               int j = 0;
               string mytext = (BLEProcs.Bestenliste[i].ToString()).Trim();

               while (Char.IsNumber(mytext, j++))  /* Start-Zahl isolieren */
                  ;

               mytext = mytext.Remove(j - 1);

               BLEProcs.Bestwerte[i] = Convert.ToInt32(mytext);
            }

            // Refresh repaints the panel at once so the reset list shows immediately.
            BestenlisteDialogPanel.Refresh();
         }

         /// <summary>
         /// Every way of closing reports OK.
         /// </summary>
         protected override void OnClosed(System.EventArgs ea)
         {
            this.DialogResult = DialogResult.OK;
         }
      }
   }
}
