/*
 * Drives an animation window in which balls move inside a perspective room. It prepares sound and
 * drawing tools, derives the room, floor, ball and cursor sizes from the client area, handles
 * mouse and keyboard input, paints the room background into a cached bitmap and copies it onto the
 * shared base bitmap, and loads or saves settings as key=value lines under a bracketed section of
 * a text file. Nearly all state lives in the two globals objects given to the constructor, so
 * methods talk to each other by writing fields that later calls read rather than by returning
 * values. Groessen must run once the client size is known; loading a file applies its values by
 * calling Groessen again.
 */
#region Using directives

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Media;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using zenraTra;

#endregion

namespace PPM
{
  [CLSCompliant(true)]
  public class PPMOBILE_PROCS
  {
    /// <summary>
    /// Project form used for screen coordinates, thread synchronisation, exception logging and
    /// menus; it is taken from BGlobals in the constructor, so it is the project those globals held
    /// at that time.
    /// </summary>
    private zenraTra.BASISPROJEKT BPrj;
    private zenraTra.BASIS_GLOBALS BGlobals;
    /// <summary>
    /// Shared animation state: sizes, flags and settings that this class reads and writes instead
    /// of passing results back.
    /// </summary>
    private PPMOBILE_GLOBALS PPMGlobals;

    /// <summary>
    /// Cached room background at client size. Showraum rebuilds it when a redraw is forced or when
    /// it is missing, and otherwise only copies it, so the wall patterns are not repainted on every
    /// call.
    /// </summary>
    private Bitmap HintergrundBitmap;
    /// <summary>
    /// Graphics bound to HintergrundBitmap; it is disposed and recreated together with the bitmap,
    /// and every pattern method draws through it.
    /// </summary>
    private Graphics HintergrundGrafik;

    /// <summary>
    /// Base colours for the left wall, ceiling and front floor in Raumfarben; they keep their last
    /// value between redraws and change only when Farbwechsel is set. The right wall reuses
    /// Farbe_Links.
    /// </summary>
    private Color Farbe_Links = Color.Red;
    private Color Farbe_Oben = Color.Beige;
    private Color Farbe_Unten = Color.Beige;
    /// <summary>
    /// Four colours shared by the linear and path gradient patterns. They persist between redraws,
    /// so the same palette returns until Farbwechsel picks four new random ones. Index order
    /// matters: the linear walls pair 0/1, 1/2 and 2/3, and the path brushes give colour i to
    /// corner i of the quadrilateral.
    /// </summary>
    private Color[] SurroundColor = new Color[] { Color.LimeGreen, Color.CadetBlue, Color.Blue, Color.OrangeRed };
    /// <summary>
    /// Centre colour for the side wall and back wall path gradients; replaced only when Farbwechsel
    /// is set.
    /// </summary>
    private Color Zentralfarbe = Color.White;
    /// <summary>
    /// Scratch quadrilateral reused for every surface in PathGradientmuster; each block overwrites
    /// all four points before it draws.
    /// </summary>
    private Point[] Plg_Points = new Point[4];

    /// <summary>
    /// Signature matches Hintergrund, so that method can be bound to this delegate type.
    /// </summary>
    private delegate void HintergrundDelegate(Rectangle RaumbodenRect, float Raumfaktor, int Raumgrafik, bool Farbwechsel, Point Raumtiefe, ref int HatchStyle);
    /// <summary>
    /// Lets StatusBarText_Init queue itself on the status bar's thread.
    /// </summary>
    private delegate void StatusBarTextInitDelegate();

    /// <summary>
    /// Only stores references; nothing is sized or drawn until Aufbauen and Groessen are called.
    /// </summary>
    public PPMOBILE_PROCS(zenraTra.BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals)
    {
      BGlobals = BasisGlobals;
      BPrj = BGlobals.BPrj;
      PPMGlobals = PPMobileGlobals;
    }

    #region Aufbau und Groessen

    /// <summary>
    /// Klang und Zeichenwerkzeuge für die Animation bereitstellen
    /// </summary>
    public void Aufbauen()
    {
      try
      {
        // A missing sound object or one that reports a failed setup produces a warning box;
        // otherwise Sound_Ausg is cleared. Setup continues in both cases.
        if (PPMGlobals.DSound == null || !PPMGlobals.DSound.DirectSoundOK)
        {
          SystemSounds.Exclamation.Play();
          MessageBox.Show(PPM_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 5], PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }
        else
        {
          PPMGlobals.DSound.Sound_Ausg = false;
        }

        // The sound theme is set whenever the sound object exists, even after a failed setup,
        // using copies of the current room rectangle and depth.
        Rectangle kugelRect = PPMGlobals.KugelRect;
        Point raumtiefe = new Point(PPMGlobals.Raumtiefe.X, PPMGlobals.Raumtiefe.Y);
        if (PPMGlobals.DSound != null)
          PPMGlobals.DSound.PPMKlangthema(kugelRect, raumtiefe, PPMGlobals.Klangthema, PPMGlobals.Klang3D);

        // SynchronSignal is passed by reference, so this test can change the flag for later code.
        if (PPMGlobals.SynchronSignal && PPMGlobals.DDraw != null)
        {
          int synchronWert = 0;
          PPMGlobals.DDraw.SynchronAblauftest(false, ref PPMGlobals.SynchronSignal, ref synchronWert);
        }

        // Brushes and pens go into the globals rather than locals so they outlive this call. The
        // hatch background is Color.Empty, which is transparent, so only its white lines cover
        // what lies underneath.
        PPMGlobals.HatchBrush = new HatchBrush(System.Drawing.Drawing2D.HatchStyle.DiagonalCross, Color.White, Color.Empty);
        PPMGlobals.SolidWhiteBrush = new SolidBrush(Color.White);
        PPMGlobals.SolidBlackBrush = new SolidBrush(Color.Black);
        PPMGlobals.WhitePen = new Pen(Color.White, 1f);
        PPMGlobals.BlackPen = new Pen(Color.Black, 1f);

        BGlobals.Pause_Aussetzen = true;
      }
      catch (Exception e)
      {
        // Exceptions are logged, not rethrown; a failure part-way leaves the later tools and the
        // pause flag unset.
        BPrj.Ausnahmeprotokollierung(e, true);
      }
    }

    /// <summary>
    /// Größen von Kugelraum, Boden und Cursorbereich neu berechnen
    /// </summary>
    public void Groessen()
    {
      try
      {
        // Paired with ThreadSynchroEnde in the finally block so the end call runs even when an
        // exception is logged.
        BPrj.ThreadSynchroStart();

        // All sizes follow the smaller client dimension; an 800x600 client gives SpfGrmin 600.
        if (BGlobals.GDIPlusClientSize.Width > BGlobals.GDIPlusClientSize.Height)
          PPMGlobals.SpfGrmin = BGlobals.GDIPlusClientSize.Height;
        else
          PPMGlobals.SpfGrmin = BGlobals.GDIPlusClientSize.Width;

        PPMGlobals.KugelRect.X = PPMGlobals.KugelRect.Y = 0;
        PPMGlobals.KugelRect.Size = BGlobals.GDIPlusClientSize;

        // cxBorder is the horizontal distance in screen pixels between the window's outer left
        // edge and its client area.
        PPMGlobals.ScrClRect = BPrj.RectangleToScreen(BPrj.ClientRectangle);
        PPMGlobals.cxBorder = PPMGlobals.ScrClRect.X - BPrj.Location.X;

        // Must come before Showraumboden: Kugelbegrenzung can lower Raumfaktor, and the depth and
        // floor rectangle are computed from it.
        Kugelbegrenzung(PPMGlobals.SpfGrmin, ref PPMGlobals.Kugel_d_min, PPMGlobals.Mit_Blocker);

        // The default viewer stands at the centre of the front plane, for example (400, 300, 0)
        // for an 800x600 room.
        zenraTra.BASIS_GLOBALS.Point3D zuschauerPos = new zenraTra.BASIS_GLOBALS.Point3D(PPMGlobals.KugelRect.Right / 2, PPMGlobals.KugelRect.Bottom / 2, 0);
        Showraumboden(PPMGlobals.SpfGrmin, PPMGlobals.KugelRect, PPMGlobals.Raumfaktor, zuschauerPos, ref PPMGlobals.Raumtiefe, ref PPMGlobals.KugelbodenRect);

        // The blocker is a square three ball diameters wide: Kugel_d_min 30 gives 90x90.
        PPMGlobals.BlGr.X = PPMGlobals.Kugel_d_min * 3;
        PPMGlobals.BlGr.Y = PPMGlobals.BlGr.X;

        // CursorRect is in screen coordinates. Width and height shrink by the block size minus one
        // so a block whose top-left corner follows the cursor stays inside the room: room width
        // 800 with BlGr.X 90 gives 711.
        PPMGlobals.CursorRect.X = PPMGlobals.ScrClRect.Left + PPMGlobals.KugelRect.Left;
        PPMGlobals.CursorRect.Y = PPMGlobals.ScrClRect.Top + PPMGlobals.KugelRect.Top;
        PPMGlobals.CursorRect.Width = PPMGlobals.KugelRect.Width - PPMGlobals.BlGr.X + 1;
        PPMGlobals.CursorRect.Height = PPMGlobals.KugelRect.Height - PPMGlobals.BlGr.Y + 1;

        // The background is rebuilt at the new size before the panel is invalidated, so the
        // repaint sees the new bitmap.
        Showraum(true, false);
        BGlobals.FormPanel.Invalidate();

        if (PPMGlobals.DSound != null)
          PPMGlobals.DSound.Klangstaerke(9, 1, 9);

        // These flags are set only after every earlier step succeeded; an exception skips them.
        PPMGlobals.PPM_AKNeu = true;
        PPMGlobals.PPM_Init = 1;
        PPMGlobals.Gr_Init = 65535;
      }
      catch (Exception e)
      {
        BPrj.Ausnahmeprotokollierung(e, true);
      }
      finally
      {
        BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Cursorbereich nach dem Verschieben des Fensters anpassen
    /// </summary>
    public void Verschieben(Point BlGr, Rectangle KugelRect, ref Rectangle CursorRect, ref Rectangle ScrClRect)
    {
      // Same cursor-area arithmetic as in Groessen, but through parameters. A move changes only
      // the screen position of the client area, so ScrClRect is refreshed first and the sizes are
      // taken as given.
      ScrClRect = BPrj.RectangleToScreen(BPrj.ClientRectangle);
      CursorRect.X = ScrClRect.Left + KugelRect.Left;
      CursorRect.Y = ScrClRect.Top + KugelRect.Top;
      CursorRect.Width = KugelRect.Width - BlGr.X + 1;
      CursorRect.Height = KugelRect.Height - BlGr.Y + 1;
    }

    /// <summary>
    /// Dateiname bzw. Standardtext in die Statusleiste schreiben
    /// </summary>
    public void StatusBarText_Init()
    {
      StatusBar statusBar = BGlobals.StBar;
      // Without a status bar nothing happens.
      if (statusBar == null) return;

      // From another thread the call is queued with BeginInvoke and returns at once; the panel
      // text changes later, on the status bar's thread.
      if (statusBar.InvokeRequired)
      {
        Delegate initDelegate = new StatusBarTextInitDelegate(StatusBarText_Init);
        statusBar.BeginInvoke(initDelegate, new object[0]);
        return;
      }

      StatusBarPanel panel = statusBar.Panels[0];
      // With a file name set, only its file-name part is shown, not the full path; with none, the
      // panel shows the default project text.
      if (PPMGlobals.PPM_Dateiname.Length != 0)
      {
        string dateiname = Path.GetFileName(PPMGlobals.PPM_Dateiname.ToString());
        panel.Text = dateiname;
        panel.ToolTipText = PPM_TEXTE.MessageBoxTexte2[BGlobals.User_Language - 1, 1];
        return;
      }
      panel.Text = PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 2];
      panel.ToolTipText = zenraTra.BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
    }

    #endregion Aufbau und Groessen

    #region Maus und Tastatur

    public void Mausbewegung(MouseEventArgs mea)
    {
      // && binds before ||: the blocker follows the mouse when it is active and not paused, or in
      // show mode with position mode 3.
      if (PPMGlobals.Mit_Blocker && !BGlobals.Pause || PPMGlobals.Showablauf && PPMGlobals.Positionsmodus == 3)
      {
        Point altePos = PPMGlobals.Blocker_Pos;
        PPMGlobals.Blocker_Pos.X = mea.X;
        PPMGlobals.Blocker_Pos.Y = mea.Y;

        // A point outside KugelRect is rejected and the previous position is kept, so the blocker
        // cannot leave the room.
        if (!PPMGlobals.KugelRect.Contains(PPMGlobals.Blocker_Pos))
          PPMGlobals.Blocker_Pos = altePos;

        // An upward move (Y decreasing) raises CursorPos_Diff by 5; every other move, including a
        // purely horizontal one, lowers it by 5. The result is held within -200 to 600, so from 0
        // it takes 120 upward moves to reach the top.
        if (altePos.Y - PPMGlobals.Blocker_Pos.Y > 0)
          PPMGlobals.CursorPos_Diff += 5;
        else
          PPMGlobals.CursorPos_Diff -= 5;

        if (PPMGlobals.CursorPos_Diff < -200) PPMGlobals.CursorPos_Diff = -200;
        if (PPMGlobals.CursorPos_Diff > 600) PPMGlobals.CursorPos_Diff = 600;
      }
    }

    public void LMausTaste(MouseEventArgs mea)
    {
      // A left click pauses only without the blocker; with the blocker active it does nothing
      // here.
      if (!PPMGlobals.Mit_Blocker)
        BGlobals.Pause = true;
    }

    public void RMausTaste(MouseEventArgs mea)
    {
      // While paused, a right click hands the cursor back to the user; otherwise, with the blocker
      // active, it captures the cursor.
      if (BGlobals.Pause)
      {
        if (PPMGlobals.Mit_Blocker)
        {
          TheaterPrj.ALMEZO_THEATER theater = PPMGlobals.Perpetuum_Mobile.MdiParent as TheaterPrj.ALMEZO_THEATER;
          if (theater != null)
          {
            // Increment first, then pre-decrement in the loop: from 2 the counter becomes 3 and
            // Show runs at 2, 1 and 0, three times. From any start of -1 or more the counter ends
            // at -1.
            theater.TheaterGlobals.Cursor_Zustand++;
            while (--theater.TheaterGlobals.Cursor_Zustand >= 0)
              Cursor.Show();
          }
        }
        // Releases the clip to the bounds of the screen that contains point (0, 0).
        Cursor.Clip = Screen.GetBounds(Point.Empty);
      }
      else if (PPMGlobals.Mit_Blocker)
      {
        // The cursor jumps to the blocker, converted from client to screen coordinates, and is
        // clipped to CursorRect so it cannot leave the room.
        Point blockerPos = new Point(PPMGlobals.Blocker_Pos.X, PPMGlobals.Blocker_Pos.Y);
        Cursor.Position = BPrj.PointToScreen(blockerPos);
        Cursor.Clip = PPMGlobals.CursorRect;

        TheaterPrj.ALMEZO_THEATER theater = PPMGlobals.Perpetuum_Mobile.MdiParent as TheaterPrj.ALMEZO_THEATER;
        if (theater != null)
        {
          // Mirror of the show loop: from 0 the counter becomes -1, Hide runs once at 0 and the
          // loop stops at 1. From any start of 1 or less the counter ends at 1.
          theater.TheaterGlobals.Cursor_Zustand--;
          while (++theater.TheaterGlobals.Cursor_Zustand <= 0)
            Cursor.Hide();
        }
      }
      // Both flags are set after either branch, and also when neither branch ran.
      PPMGlobals.PPM_AKNeu = PPMGlobals.Perpetuum_Mobile.PPMobile.Pause_Merker = true;
    }

    public void Tastatur(KeyEventArgs kea)
    {
      BPrj.ThreadSynchroStart();

      Point cursorPos = Cursor.Position;
      // Holding Ctrl gives a quarter step: BlGr.X 90 moves 22 pixels, otherwise 90.
      int schritt = kea.Control ? PPMGlobals.BlGr.X / 4 : PPMGlobals.BlGr.X;

      switch (kea.KeyCode)
      {
        // Pause and Space both clear the pause flag first and then click the first item of the
        // first main menu; Space also sets Pause_Aussetzen.
        case Keys.Pause:
          BGlobals.Pause = false;
          BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
          break;
        case Keys.Right:
        case Keys.NumPad6:
          cursorPos.X += schritt;
          break;
        case Keys.Left:
        case Keys.NumPad4:
          cursorPos.X -= schritt;
          break;
        case Keys.Down:
        case Keys.NumPad2:
          cursorPos.Y += schritt;
          break;
        case Keys.Up:
        case Keys.NumPad8:
          cursorPos.Y -= schritt;
          break;
        case Keys.Space:
          BGlobals.Pause = false;
          BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].PerformClick();
          BGlobals.Pause_Aussetzen = true;
          break;
        case Keys.D0:
        case Keys.D1:
        case Keys.D2:
        case Keys.D3:
        case Keys.D4:
        case Keys.D5:
        case Keys.D6:
        case Keys.D7:
        case Keys.D8:
        case Keys.D9:
          // Keys.D0 to Keys.D9 are consecutive values, so the difference is 0 to 9; 0 is mapped to
          // 10, giving factors 1 to 10. The factor is only stored; sizes derived from it change
          // when Kugelbegrenzung next runs.
          PPMGlobals.KgGrFaktor = kea.KeyCode - Keys.D0;
          if (PPMGlobals.KgGrFaktor == 0) PPMGlobals.KgGrFaktor = 10;
          break;
      }

      // The cursor is written back for every key, unchanged for keys that are not arrows; an
      // active Cursor.Clip keeps it inside CursorRect.
      Cursor.Position = cursorPos;
      BPrj.ThreadSynchroEnde();
    }

    #endregion Maus und Tastatur

    #region Showraum und Hintergrund

    /// <summary>
    /// Showraum berechnen und den Hintergrund in die Basisbitmap zeichnen
    /// </summary>
    /// <param name="neu_zeichnen">Hintergrund neu aufbauen</param>
    /// <param name="Farbwechsel">neue Farben bzw. Muster wählen</param>
    public void Showraum(bool neu_zeichnen, bool Farbwechsel)
    {
      // Nothing can be drawn without the shared base bitmap.
      if (BGlobals.BasisBitmap == null) return;
      // The cached background is first created only on the thread that owns BPrj; calls from other
      // threads before that return without drawing.
      if (HintergrundBitmap == null && BPrj.InvokeRequired) return;

      try
      {
        Graphics basisGrafik = Graphics.FromImage(BGlobals.BasisBitmap);
        float raumfaktor = 0f;
        Point raumtiefe = Point.Empty;

        // Position mode 2 puts the viewer at the room centre at half depth, so the remaining depth
        // and the dimming factor are halved: Raumtiefe.Y 1800 with Raumfaktor 3 gives depth 900
        // and raumfaktor 1.5. The depth returned through the local raumtiefe is not kept.
        if (PPMGlobals.Showablauf && PPMGlobals.Positionsmodus == 2)
        {
          PPMGlobals.SrD.ShowraumRect = PPMGlobals.KugelRect;
          PPMGlobals.SrD.ShowraumTiefe.X = PPMGlobals.SrD.ShowraumTiefe.Y = PPMGlobals.Raumtiefe.Y / 2;
          PPMGlobals.SrD.ZuschauerPos.X = (PPMGlobals.SrD.ShowraumRect.Right - PPMGlobals.SrD.ShowraumRect.Left) / 2;
          PPMGlobals.SrD.ZuschauerPos.Y = (PPMGlobals.SrD.ShowraumRect.Bottom - PPMGlobals.SrD.ShowraumRect.Top) / 2;
          PPMGlobals.SrD.ZuschauerPos.Z = PPMGlobals.SrD.ShowraumTiefe.X;
          raumfaktor = PPMGlobals.SrD.ShowraumTiefe.Y * PPMGlobals.Raumfaktor / (float)PPMGlobals.Raumtiefe.Y;
          Showraumboden(PPMGlobals.SpfGrmin, PPMGlobals.SrD.ShowraumRect, raumfaktor, PPMGlobals.SrD.ZuschauerPos, ref raumtiefe, ref PPMGlobals.SrD.ShowraumBodenRect);
        }
        else if (PPMGlobals.Showablauf && (PPMGlobals.Positionsmodus == 3 || PPMGlobals.Positionsmodus == 4))
        {
          // Modes 3 and 4 take the viewer position from SrD but recentre an X or Y outside the
          // room and clamp Z to 0 through Raumtiefe.Y.
          if (PPMGlobals.SrD.ZuschauerPos.X < 0 || PPMGlobals.SrD.ZuschauerPos.X > PPMGlobals.KugelRect.Width)
            PPMGlobals.SrD.ZuschauerPos.X = PPMGlobals.KugelRect.Width / 2;
          if (PPMGlobals.SrD.ZuschauerPos.Y < 0 || PPMGlobals.SrD.ZuschauerPos.Y > PPMGlobals.KugelRect.Height)
            PPMGlobals.SrD.ZuschauerPos.Y = PPMGlobals.KugelRect.Height / 2;
          if (PPMGlobals.SrD.ZuschauerPos.Z < 0)
            PPMGlobals.SrD.ZuschauerPos.Z = 0;
          if (PPMGlobals.SrD.ZuschauerPos.Z > PPMGlobals.Raumtiefe.Y)
            PPMGlobals.SrD.ZuschauerPos.Z = PPMGlobals.Raumtiefe.Y;

          PPMGlobals.SrD.ShowraumRect = PPMGlobals.KugelRect;
          // The viewer's Z splits the depth into the part behind the viewer and the part ahead: Z
          // 600 of 1800 leaves 1200, so Raumfaktor 3 becomes 3 * 1200 / 1800 = 2.
          PPMGlobals.SrD.ShowraumTiefe.X = PPMGlobals.SrD.ZuschauerPos.Z;
          PPMGlobals.SrD.ShowraumTiefe.Y = PPMGlobals.Raumtiefe.Y - PPMGlobals.SrD.ShowraumTiefe.X;
          raumfaktor = PPMGlobals.SrD.ShowraumTiefe.Y * PPMGlobals.Raumfaktor / (float)PPMGlobals.Raumtiefe.Y;
          Showraumboden(PPMGlobals.SpfGrmin, PPMGlobals.SrD.ShowraumRect, raumfaktor, PPMGlobals.SrD.ZuschauerPos, ref raumtiefe, ref PPMGlobals.SrD.ShowraumBodenRect);
        }
        else
        {
          // Outside show mode the viewer stands at the front centre and the floor rectangle, depth
          // and factor computed by Groessen are used unchanged.
          PPMGlobals.SrD.ShowraumRect = PPMGlobals.KugelRect;
          PPMGlobals.SrD.ShowraumBodenRect = PPMGlobals.KugelbodenRect;
          PPMGlobals.SrD.ShowraumTiefe = PPMGlobals.Raumtiefe;
          PPMGlobals.SrD.ZuschauerPos.X = PPMGlobals.SrD.ShowraumRect.Width / 2;
          PPMGlobals.SrD.ZuschauerPos.Y = PPMGlobals.SrD.ShowraumRect.Height / 2;
          PPMGlobals.SrD.ZuschauerPos.Z = 0;
          raumfaktor = PPMGlobals.Raumfaktor;
        }

        // A new bitmap forces a full redraw even when neu_zeichnen was false, because its content
        // is empty.
        if (neu_zeichnen || HintergrundBitmap == null)
        {
          if (HintergrundBitmap != null)
          {
            HintergrundBitmap.Dispose();
            HintergrundBitmap = null;
          }
          if (HintergrundGrafik != null)
          {
            HintergrundGrafik.Dispose();
            HintergrundGrafik = null;
          }
          HintergrundBitmap = new Bitmap(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height);
          HintergrundGrafik = Graphics.FromImage(HintergrundBitmap);
          neu_zeichnen = true;
        }

        if (neu_zeichnen)
          Hintergrund(PPMGlobals.SrD.ShowraumBodenRect, raumfaktor, PPMGlobals.Raumgrafik, Farbwechsel, PPMGlobals.Raumtiefe, ref PPMGlobals.HatchStyle);

        // Only the finished background is copied onto the base bitmap.
        basisGrafik.DrawImage(HintergrundBitmap, 0, 0);
        basisGrafik.Dispose();
      }
      catch (Exception e)
      {
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
        // By this point neu_zeichnen may already have been forced to true. The catch records 2
        // when both a rebuild and a colour change were requested and 1 otherwise.
        if (neu_zeichnen & Farbwechsel)
          PPMGlobals.Showraum_zeichnen = 2;
        else
          PPMGlobals.Showraum_zeichnen = 1;
      }
    }

    /// <summary>
    /// Hintergrund je nach Raumgrafik zeichnen: 0 = Pfadverlauf, 1 = Schraffur, 2 = Linearverlauf, 3 = Bildschirmkopie, 4 = Einfarbig
    /// </summary>
    private void Hintergrund(Rectangle RaumbodenRect, float Raumfaktor, int Raumgrafik, bool Farbwechsel, Point Raumtiefe, ref int HatchStyle)
    {
      // Mode 4, or a missing graphics object, fills the background with one colour, picked at
      // random when Farbwechsel is set. Without a graphics object only the colour is chosen.
      if (HintergrundGrafik == null || Raumgrafik == 4)
      {
        Raumgrafik = 4;
        if (Farbwechsel)
          PPMGlobals.Hintergrundfarbe = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        if (HintergrundGrafik != null)
          HintergrundGrafik.Clear(PPMGlobals.Hintergrundfarbe);
        return;
      }

      if (Raumgrafik == 3)
      {
        // Mode 3 copies the screen area under the room into the background, but only when the
        // parent is the theater form; otherwise nothing is drawn.
        if (BPrj.MdiParent is TheaterPrj.ALMEZO_THEATER)
        {
          BPrj.MdiParent.Visible = false;
          try
          {
            // The parent stays hidden for one second before the copy; the finally block makes it
            // visible again even if the copy throws.
            Thread.Sleep(1000);
            Point kugelEcke = new Point(PPMGlobals.KugelRect.Left, PPMGlobals.KugelRect.Top);
            Point bildschirmEcke = BPrj.PointToScreen(kugelEcke);
            HintergrundGrafik.CopyFromScreen(bildschirmEcke, kugelEcke, PPMGlobals.KugelRect.Size);
          }
          finally
          {
            BPrj.MdiParent.Visible = true;
          }
        }
        return;
      }

      // Mode 2 draws linear gradients, mode 1 hatches over linear gradients with unchanged
      // colours, and mode 0 draws path gradients. Any other value gets only the outline.
      if (Raumgrafik == 2)
      {
        LinearGradient_Farbmuster(RaumbodenRect, Raumfaktor, Farbwechsel);
      }
      else if (Raumgrafik == 1)
      {
        LinearGradient_Farbmuster(RaumbodenRect, Raumfaktor, false);
        // In mode 1 Farbwechsel does not recolour; it advances the hatch style instead.
        Hatchmuster(RaumbodenRect, Raumfaktor, Farbwechsel, ref HatchStyle);
      }
      else if (Raumgrafik == 0)
      {
        PathGradientmuster(RaumbodenRect, Raumfaktor, Farbwechsel);
      }

      // The back-wall rectangle plus four lines from the client corners to the back-wall corners
      // draw the room edges in perspective.
      using (Pen pen = new Pen(Color.Black, 1f))
      {
        HintergrundGrafik.DrawRectangle(pen, RaumbodenRect);
        HintergrundGrafik.DrawLine(pen, 0, 0, RaumbodenRect.Left, RaumbodenRect.Top);
        HintergrundGrafik.DrawLine(pen, BGlobals.GDIPlusClientSize.Width, 0, RaumbodenRect.Right, RaumbodenRect.Top);
        HintergrundGrafik.DrawLine(pen, 0, BGlobals.GDIPlusClientSize.Height, RaumbodenRect.Left, RaumbodenRect.Bottom);
        HintergrundGrafik.DrawLine(pen, BGlobals.GDIPlusClientSize.Width - 1, BGlobals.GDIPlusClientSize.Height, RaumbodenRect.Right, RaumbodenRect.Bottom);
      }
    }

    /// <summary>
    /// Fills the side walls, ceiling and front floor with single-colour gradients that darken
    /// toward the back wall, then fills the back wall itself. Each block reuses points left in the
    /// array by the block before it, so the order of the blocks matters.
    /// </summary>
    private void Raumfarben(Rectangle RaumbodenRect, float Raumfaktor, bool Farbwechsel)
    {
      Point[] polygon = new Point[4];
      Point start, ende;
      SolidBrush bodenBrush = new SolidBrush(Color.Blue);
      Color startFarbe, endFarbe;

      // linke Wand
      polygon[0].X = 0;
      polygon[0].Y = BGlobals.GDIPlusClientSize.Height;
      polygon[1].X = RaumbodenRect.Left;
      polygon[1].Y = RaumbodenRect.Bottom;
      polygon[2].X = RaumbodenRect.Left;
      polygon[2].Y = RaumbodenRect.Top;
      polygon[3].X = 0;
      polygon[3].Y = 0;
      // The gradient runs horizontally from the window edge to the back wall. The edge is dimmed
      // with factor 0.5 and the back edge with Raumfaktor: with light value 100 and Raumfaktor 3 a
      // channel of 255 becomes 241 at the edge and 162 at the back wall.
      start = new Point(0, BGlobals.GDIPlusClientSize.Height / 2);
      ende = new Point(RaumbodenRect.Left, start.Y);

      if (Farbwechsel)
        startFarbe = endFarbe = Farbe_Links = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
      else
        startFarbe = endFarbe = Farbe_Links;

      Diffuse_Reflexion(ref endFarbe, Raumfaktor);
      Diffuse_Reflexion(ref startFarbe, 0.5f);
      // A linear gradient needs two distinct points; a wall of zero width, with the back wall
      // touching the window edge, is skipped.
      if (start != ende)
      {
        using (LinearGradientBrush brush = new LinearGradientBrush(start, ende, startFarbe, endFarbe))
          HintergrundGrafik.FillPolygon(brush, polygon);
      }

      // Decke
      polygon[0].X = BGlobals.GDIPlusClientSize.Width;
      // Points 2 and 3 keep (Left, Top) and (0, 0) from the left wall, so the ceiling is (W, 0),
      // (Right, Top), (Left, Top), (0, 0).
      polygon[0].Y = 0;
      polygon[1].X = RaumbodenRect.Right;
      polygon[1].Y = RaumbodenRect.Top;
      start = new Point(BGlobals.GDIPlusClientSize.Width / 2, 0);
      ende = new Point(start.X, RaumbodenRect.Top);

      if (Farbwechsel)
        startFarbe = endFarbe = Farbe_Oben = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
      else
        startFarbe = endFarbe = Farbe_Oben;

      Diffuse_Reflexion(ref endFarbe, Raumfaktor);
      Diffuse_Reflexion(ref startFarbe, 0.5f);
      if (start != ende)
      {
        using (LinearGradientBrush brush = new LinearGradientBrush(start, ende, startFarbe, endFarbe))
          HintergrundGrafik.FillPolygon(brush, polygon);
      }

      // rechte Wand
      polygon[2].X = RaumbodenRect.Right;
      // Points 0 and 1 keep (W, 0) and (Right, Top) from the ceiling, so only the lower two
      // corners of the right wall are set here.
      polygon[2].Y = RaumbodenRect.Bottom;
      polygon[3].X = BGlobals.GDIPlusClientSize.Width;
      polygon[3].Y = BGlobals.GDIPlusClientSize.Height;
      start = new Point(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height / 2);
      ende = new Point(RaumbodenRect.Right, start.Y);

      // The right wall takes Farbe_Links without a new random value, so both side walls share one
      // colour.
      startFarbe = endFarbe = Farbe_Links;

      Diffuse_Reflexion(ref endFarbe, Raumfaktor);
      Diffuse_Reflexion(ref startFarbe, 0.5f);
      if (start != ende)
      {
        using (LinearGradientBrush brush = new LinearGradientBrush(start, ende, startFarbe, endFarbe))
          HintergrundGrafik.FillPolygon(brush, polygon);
      }

      // Boden vorne
      polygon[0].X = 0;
      // Points 2 and 3 keep the right wall's lower corners, so the front floor is (0, H), (Left,
      // Bottom), (Right, Bottom), (W, H).
      polygon[0].Y = BGlobals.GDIPlusClientSize.Height;
      polygon[1].X = RaumbodenRect.Left;
      polygon[1].Y = RaumbodenRect.Bottom;
      start = new Point(BGlobals.GDIPlusClientSize.Width / 2, BGlobals.GDIPlusClientSize.Height);
      ende = new Point(start.X, RaumbodenRect.Bottom);

      if (Farbwechsel)
        startFarbe = endFarbe = Farbe_Unten = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
      else
        startFarbe = endFarbe = Farbe_Unten;

      Diffuse_Reflexion(ref endFarbe, Raumfaktor);
      Diffuse_Reflexion(ref startFarbe, 0.5f);
      if (start != ende)
      {
        using (LinearGradientBrush brush = new LinearGradientBrush(start, ende, startFarbe, endFarbe))
          HintergrundGrafik.FillPolygon(brush, polygon);
      }

      // Rückwand
      endFarbe = Color.Lime;
      // The back wall uses a fixed colour dimmed with the full depth factor.
      Diffuse_Reflexion(ref endFarbe, Raumfaktor);
      bodenBrush.Color = endFarbe;
      HintergrundGrafik.FillRectangle(bodenBrush, RaumbodenRect);
      bodenBrush.Dispose();
    }

    private void Hatchmuster(Rectangle RaumbodenRect, float Raumfaktor, bool Musterwechsel, ref int HatchStyle)
    {
      Point[] polygon = new Point[4];

      // The stored style is cast to HatchStyle and kept within 6 to 52; any value outside that
      // range starts again at 6.
      if (HatchStyle < 6 || HatchStyle > 52)
        HatchStyle = 6;

      polygon[0].X = 0;
      polygon[0].Y = BGlobals.GDIPlusClientSize.Height;
      polygon[1].X = RaumbodenRect.Left;
      polygon[1].Y = RaumbodenRect.Bottom;
      polygon[2].X = RaumbodenRect.Left;
      polygon[2].Y = RaumbodenRect.Top;
      polygon[3].X = 0;
      polygon[3].Y = 0;

      Color farbe = Color.White;
      // White dimmed by depth; the Color.Empty background is transparent, so the gradient drawn
      // earlier shows between the hatch lines.
      Diffuse_Reflexion(ref farbe, Raumfaktor);
      HatchBrush brush = new HatchBrush((System.Drawing.Drawing2D.HatchStyle)HatchStyle, farbe, Color.Empty);
      HintergrundGrafik.FillPolygon(brush, polygon);

      // Same vertex reuse as in Raumfarben: the ceiling keeps the left wall's points 2 and 3, and
      // the right wall keeps the ceiling's points 0 and 1. Only the left wall, ceiling and right
      // wall are hatched.
      polygon[0].X = BGlobals.GDIPlusClientSize.Width;
      polygon[0].Y = 0;
      polygon[1].X = RaumbodenRect.Right;
      polygon[1].Y = RaumbodenRect.Top;
      HintergrundGrafik.FillPolygon(brush, polygon);

      polygon[2].X = RaumbodenRect.Right;
      polygon[2].Y = RaumbodenRect.Bottom;
      polygon[3].X = BGlobals.GDIPlusClientSize.Width;
      polygon[3].Y = BGlobals.GDIPlusClientSize.Height;
      HintergrundGrafik.FillPolygon(brush, polygon);

      brush.Dispose();

      // Each colour change moves to the next style and wraps 52 back to 6.
      if (Musterwechsel)
      {
        HatchStyle++;
        if (HatchStyle > 52)
          HatchStyle = 6;
      }
    }

    private void LinearGradient_Farbmuster(Rectangle RaumbodenRect, float Raumfaktor, bool Farbwechsel)
    {
      Point[] polygon = new Point[4];

      // New random colours are kept in SurroundColor, so the next call without Farbwechsel repeats
      // them.
      if (Farbwechsel)
      {
        SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
      }

      // linke Wand
      polygon[0].X = 0;
      polygon[0].Y = BGlobals.GDIPlusClientSize.Height;
      polygon[1].X = RaumbodenRect.Left;
      polygon[1].Y = RaumbodenRect.Bottom;
      polygon[2].X = RaumbodenRect.Left;
      polygon[2].Y = RaumbodenRect.Top;
      polygon[3].X = 0;
      polygon[3].Y = 0;
      Point start = new Point(0, BGlobals.GDIPlusClientSize.Height / 2);
      Point ende = new Point(RaumbodenRect.Left, start.Y);
      // Left wall runs from colour 0 at the window edge to colour 1 at the back wall; the edge is
      // dimmed with factor 0.5 and the back edge with Raumfaktor.
      Color startFarbe = SurroundColor[0];
      Color endFarbe = SurroundColor[1];
      Diffuse_Reflexion(ref startFarbe, 0.5f);
      Diffuse_Reflexion(ref endFarbe, Raumfaktor);
      // Skipped when the wall has zero width, because a linear gradient needs two distinct points.
      if (start != ende)
      {
        using (LinearGradientBrush brush = new LinearGradientBrush(start, ende, startFarbe, endFarbe))
          HintergrundGrafik.FillPolygon(brush, polygon);
      }

      // Decke
      polygon[0].X = BGlobals.GDIPlusClientSize.Width;
      polygon[0].Y = 0;
      polygon[1].X = RaumbodenRect.Right;
      polygon[1].Y = RaumbodenRect.Top;
      start = new Point(BGlobals.GDIPlusClientSize.Width / 2, 0);
      ende = new Point(start.X, RaumbodenRect.Top);
      // Ceiling runs from colour 1 to colour 2, reusing the left wall's points 2 and 3 for its
      // back-left and outer-left corners.
      startFarbe = SurroundColor[1];
      endFarbe = SurroundColor[2];
      Diffuse_Reflexion(ref startFarbe, 0.5f);
      Diffuse_Reflexion(ref endFarbe, Raumfaktor);
      if (start != ende)
      {
        using (LinearGradientBrush brush = new LinearGradientBrush(start, ende, startFarbe, endFarbe))
          HintergrundGrafik.FillPolygon(brush, polygon);
      }

      // rechte Wand
      polygon[2].X = RaumbodenRect.Right;
      polygon[2].Y = RaumbodenRect.Bottom;
      polygon[3].X = BGlobals.GDIPlusClientSize.Width;
      polygon[3].Y = BGlobals.GDIPlusClientSize.Height;
      start = new Point(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height / 2);
      ende = new Point(RaumbodenRect.Right, start.Y);
      // The right wall repeats the left wall's colour pair, so both side walls match.
      startFarbe = SurroundColor[0];
      endFarbe = SurroundColor[1];
      Diffuse_Reflexion(ref startFarbe, 0.5f);
      Diffuse_Reflexion(ref endFarbe, Raumfaktor);
      if (start != ende)
      {
        using (LinearGradientBrush brush = new LinearGradientBrush(start, ende, startFarbe, endFarbe))
          HintergrundGrafik.FillPolygon(brush, polygon);
      }

      // Boden vorne
      polygon[0].X = 0;
      polygon[0].Y = BGlobals.GDIPlusClientSize.Height;
      polygon[1].X = RaumbodenRect.Left;
      polygon[1].Y = RaumbodenRect.Bottom;
      start = new Point(BGlobals.GDIPlusClientSize.Width / 2, BGlobals.GDIPlusClientSize.Height);
      ende = new Point(start.X, RaumbodenRect.Bottom);
      // The front floor runs from colour 2 to colour 3 and reuses the right wall's lower corners.
      startFarbe = SurroundColor[2];
      endFarbe = SurroundColor[3];
      Diffuse_Reflexion(ref startFarbe, 0.5f);
      Diffuse_Reflexion(ref endFarbe, Raumfaktor);
      if (start != ende)
      {
        using (LinearGradientBrush brush = new LinearGradientBrush(start, ende, startFarbe, endFarbe))
          HintergrundGrafik.FillPolygon(brush, polygon);
      }

      // Rückwand
      Point verlaufStart = new Point(20, 110);
      Point verlaufEnde = new Point(140, 110);
      float[] positionen = new float[] { 0f, 0.4f, 0.6f, 1f };
      // A copy is dimmed so the stored palette keeps its full brightness for the next redraw.
      Color[] farben = (Color[])SurroundColor.Clone();
      Diffuse_Reflexion(ref farben[0], Raumfaktor);
      Diffuse_Reflexion(ref farben[1], Raumfaktor);
      Diffuse_Reflexion(ref farben[2], Raumfaktor);
      Diffuse_Reflexion(ref farben[3], Raumfaktor);

      using (LinearGradientBrush brush = new LinearGradientBrush(verlaufStart, verlaufEnde, farben[0], farben[1]))
      {
        ColorBlend blend = new ColorBlend();
        blend.Colors = farben;
        blend.Positions = positionen;
        brush.InterpolationColors = blend;
        brush.WrapMode = WrapMode.TileFlipXY;
        HintergrundGrafik.FillRectangle(brush, RaumbodenRect);
      }
    }

    private void PathGradientmuster(Rectangle RaumbodenRect, float Raumfaktor, bool Farbwechsel)
    {
      try
      {
        // New random palette and centre colour persist in the fields until the next Farbwechsel.
        if (Farbwechsel)
        {
          SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
          SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
          SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
          SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
          Zentralfarbe = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        }

        // Boden vorne
        Plg_Points[0].X = 0;
        Plg_Points[0].Y = BGlobals.GDIPlusClientSize.Height;
        Plg_Points[1].X = RaumbodenRect.Left;
        Plg_Points[1].Y = RaumbodenRect.Bottom;
        Plg_Points[2].X = RaumbodenRect.Right;
        Plg_Points[2].Y = RaumbodenRect.Bottom;
        Plg_Points[3].X = BGlobals.GDIPlusClientSize.Width;
        Plg_Points[3].Y = BGlobals.GDIPlusClientSize.Height;
        // The floor is skipped when a side edge has zero width, with the back wall touching a
        // window edge, since the quadrilateral would degenerate.
        if (Plg_Points[0].X != Plg_Points[1].X && Plg_Points[2].X != Plg_Points[3].X)
        {
          using (PathGradientBrush brush = new PathGradientBrush(Plg_Points, WrapMode.Clamp))
          {
            // For path gradient interpolation, position 0 lies on the boundary and 1 at the
            // centre, so undimmed colour 0 sits at the floor edges and the dimmed colours darken
            // toward its middle.
            Color[] farben = (Color[])SurroundColor.Clone();
            Diffuse_Reflexion(ref farben[1], Raumfaktor);
            Diffuse_Reflexion(ref farben[2], Raumfaktor);
            Diffuse_Reflexion(ref farben[3], Raumfaktor);
            ColorBlend blend = new ColorBlend();
            blend.Colors = farben;
            float[] positionen = new float[] { 0f, 0.3f, 0.6f, 1f };
            blend.Positions = positionen;
            brush.InterpolationColors = blend;
            HintergrundGrafik.FillPolygon(brush, Plg_Points);
          }
        }

        // Decke
        Plg_Points[0].X = BGlobals.GDIPlusClientSize.Width;
        Plg_Points[0].Y = 0;
        Plg_Points[1].X = RaumbodenRect.Right;
        Plg_Points[1].Y = RaumbodenRect.Top;
        Plg_Points[2].X = RaumbodenRect.Left;
        Plg_Points[2].Y = RaumbodenRect.Top;
        Plg_Points[3].X = 0;
        Plg_Points[3].Y = 0;
        // The ceiling test compares Y values because its degenerate case is the back wall touching
        // the top of the window.
        if (Plg_Points[0].Y != Plg_Points[1].Y && Plg_Points[2].Y != Plg_Points[3].Y)
        {
          using (PathGradientBrush brush = new PathGradientBrush(Plg_Points, WrapMode.TileFlipXY))
          {
            Color mittelFarbe = SurroundColor[0];
            Diffuse_Reflexion(ref mittelFarbe, Raumfaktor);
            brush.CenterColor = mittelFarbe;
            // Four surround colours, one for each of the four corners; the centre colour is colour
            // 0, dimmed.
            Color[] farben = (Color[])SurroundColor.Clone();
            brush.SurroundColors = farben;
            // Blend peaks at 40 % of the way from edge to centre with 60 % of the centre colour,
            // not at the centre itself.
            brush.SetBlendTriangularShape(0.4f, 0.6f);
            HintergrundGrafik.FillPolygon(brush, Plg_Points);
          }
        }

        // linke Wand
        Plg_Points[0].X = 0;
        Plg_Points[0].Y = 0;
        Plg_Points[1].X = RaumbodenRect.Left;
        Plg_Points[1].Y = RaumbodenRect.Top;
        Plg_Points[2].X = RaumbodenRect.Left;
        Plg_Points[2].Y = RaumbodenRect.Bottom;
        Plg_Points[3].X = 0;
        Plg_Points[3].Y = BGlobals.GDIPlusClientSize.Height;
        if (Plg_Points[0].X != Plg_Points[1].X && Plg_Points[2].X != Plg_Points[3].X)
        {
          using (PathGradientBrush brush = new PathGradientBrush(Plg_Points, WrapMode.Clamp))
          {
            // Both side walls use the dimmed central colour with a symmetric blend peaking halfway
            // between edge and centre.
            Color mittelFarbe = Zentralfarbe;
            Diffuse_Reflexion(ref mittelFarbe, Raumfaktor);
            brush.CenterColor = mittelFarbe;
            Color[] farben = (Color[])SurroundColor.Clone();
            brush.SurroundColors = farben;
            brush.SetBlendTriangularShape(0.5f, 0.5f);
            HintergrundGrafik.FillPolygon(brush, Plg_Points);
          }
        }

        // rechte Wand
        Plg_Points[0].X = BGlobals.GDIPlusClientSize.Width;
        Plg_Points[0].Y = 0;
        Plg_Points[1].X = RaumbodenRect.Right;
        Plg_Points[1].Y = RaumbodenRect.Top;
        Plg_Points[2].X = RaumbodenRect.Right;
        Plg_Points[2].Y = RaumbodenRect.Bottom;
        Plg_Points[3].X = BGlobals.GDIPlusClientSize.Width;
        Plg_Points[3].Y = BGlobals.GDIPlusClientSize.Height;
        if (Plg_Points[0].X != Plg_Points[1].X && Plg_Points[2].X != Plg_Points[3].X)
        {
          using (PathGradientBrush brush = new PathGradientBrush(Plg_Points, WrapMode.Clamp))
          {
            Color mittelFarbe = Zentralfarbe;
            Diffuse_Reflexion(ref mittelFarbe, Raumfaktor);
            brush.CenterColor = mittelFarbe;
            Color[] farben = (Color[])SurroundColor.Clone();
            brush.SurroundColors = farben;
            brush.SetBlendTriangularShape(0.5f, 0.5f);
            HintergrundGrafik.FillPolygon(brush, Plg_Points);
          }
        }

        // Rückwand
        Plg_Points[0].X = RaumbodenRect.Left;
        Plg_Points[0].Y = RaumbodenRect.Top;
        Plg_Points[1].X = RaumbodenRect.Right;
        Plg_Points[1].Y = RaumbodenRect.Top;
        Plg_Points[2].X = RaumbodenRect.Right;
        Plg_Points[2].Y = RaumbodenRect.Bottom;
        Plg_Points[3].X = RaumbodenRect.Left;
        Plg_Points[3].Y = RaumbodenRect.Bottom;
        // The back wall is drawn without a degenerate-shape test, unlike the other four surfaces.
        using (PathGradientBrush brush = new PathGradientBrush(Plg_Points, WrapMode.Clamp))
        {
          Color mittelFarbe = Zentralfarbe;
          Diffuse_Reflexion(ref mittelFarbe, Raumfaktor);
          brush.CenterColor = mittelFarbe;
          // Integer division places the centre: a rectangle at (258, 193) with size 285x214 gives
          // (400, 300).
          brush.CenterPoint = new PointF(RaumbodenRect.Left + RaumbodenRect.Width / 2, RaumbodenRect.Top + RaumbodenRect.Height / 2);
          Color[] farben = (Color[])SurroundColor.Clone();
          brush.SurroundColors = farben;
          brush.SetBlendTriangularShape(0.5f, 0.5f);
          HintergrundGrafik.FillPolygon(brush, Plg_Points);
        }
      }
      catch (Exception e)
      {
        // A failure is logged, and the surfaces after the failing one stay undrawn.
        BGlobals.BPrj.Ausnahmeprotokollierung(e, true);
      }
    }

    /// <summary>
    /// Farbe je nach Raumtiefe und Umgebungslicht abdunkeln
    /// </summary>
    public void Diffuse_Reflexion(ref Color Farbwert, float Raumfaktor)
    {
      int rot = Farbwert.R;
      int gruen = Farbwert.G;
      int blau = Farbwert.B;

      // The depth factor is scaled by 100 divided by the ambient light value: light 50 doubles it,
      // light 200 halves it, and light 0 sets it to 1e6, which turns every channel to 0.
      if (PPMGlobals.Umgebungslichtwert != 0)
        Raumfaktor *= 100f / PPMGlobals.Umgebungslichtwert;
      else
        Raumfaktor = 1e+06f;

      float konstant = 1f;
      float linear = 0.1f;
      float quadratisch = 0.03f;
      // Attenuation is 1 + 0.1f + 0.03f squared: f 3 gives 1.57, so 255 becomes 162; f 0.5 gives
      // 1.0575, so 255 becomes 241. Values below 1 are raised to 1, so a colour is never
      // brightened.
      float daempfung = konstant + linear * Raumfaktor + quadratisch * Raumfaktor * Raumfaktor;
      if (daempfung < 1f) daempfung = 1f;

      rot = (int)(rot / daempfung);
      gruen = (int)(gruen / daempfung);
      blau = (int)(blau / daempfung);
      // The three-argument FromArgb returns an opaque colour, so any alpha of the input is lost.
      Farbwert = Color.FromArgb(rot, gruen, blau);
    }

    #endregion Showraum und Hintergrund

    #region Begrenzungen

    /// <summary>
    /// Kugelgröße, Raumfaktor und Kugelanzahl an die Fenstergröße anpassen und Änderungen melden
    /// </summary>
    public void Kugelbegrenzung(int SpfGrmin, ref int Kugel_d_min, bool Mit_Blocker)
    {
      int kugelAnzahl, groessenFaktor, kugelRaum;
      float raumGrenze, teiler;

      // && binds before ||: with the blocker active, a room or gravity factor above 3 is cut to 3
      // and the user is told the limit 3.
      if (Mit_Blocker && PPMGlobals.Raumfaktor > 3 || Mit_Blocker && PPMGlobals.PPMSchwerkraftfaktor > 3)
      {
        if (PPMGlobals.Raumfaktor > 3) PPMGlobals.Raumfaktor = 3;
        if (PPMGlobals.PPMSchwerkraftfaktor > 3) PPMGlobals.PPMSchwerkraftfaktor = 3;
        int[] daten = new int[] { 3 };
        SystemSounds.Exclamation.Play();
        Daten_MessageBox(PPM_TEXTE.MessageBoxTexte3[BGlobals.User_Language - 1, 0], daten);
      }

      // The diameter starts at a twentieth of the smaller client side and grows by a third of that
      // per factor step: SpfGrmin 600 gives 30, and factor 4 gives 30 + 30 * 3 / 3 = 60. Anything
      // below 11 is raised to 11.
      Kugel_d_min = SpfGrmin / 20;
      Kugel_d_min = Kugel_d_min + Kugel_d_min * (PPMGlobals.KgGrFaktor - 1) / 3;
      if (Kugel_d_min < 11) Kugel_d_min = 11;

      // The room factor is checked only when flagged as changed. Fixed size: 600 / (1.7 * 60) - 1
      // = 4.88, divided by 0.6 gives 8.14, so a factor of 12 drops to 8; a result below 1 is
      // raised to 1.
      if (PPMGlobals.Raumfaktor_Neu != 0)
      {
        if (PPMGlobals.KgGrvariabel != 0)
          raumGrenze = SpfGrmin / (3.4f * Kugel_d_min) - 1f;
        else
          raumGrenze = SpfGrmin / (1.7f * Kugel_d_min) - 1f;
        raumGrenze /= 0.6f;

        if (raumGrenze < PPMGlobals.Raumfaktor)
        {
          PPMGlobals.Raumfaktor = (int)raumGrenze;
          if (PPMGlobals.Raumfaktor < 1) PPMGlobals.Raumfaktor = 1;
          int[] daten = new int[] { PPMGlobals.Raumfaktor, 12 };
          SystemSounds.Exclamation.Play();
          Daten_MessageBox(PPM_TEXTE.MessageBoxTexte3[BGlobals.User_Language - 1, 1], daten);
        }
      }

      // The size factor is checked when flagged as changed and on every call with the blocker.
      // With the blocker, SpfGrmin 600 and Raumfaktor 3: space = 600 / (2 * 3 * 2.8) = 35, limit =
      // 60 * 35 / 600 - 3 + 1 = 1. A larger factor drops to that limit and the diameter is
      // recomputed.
      if (PPMGlobals.KgGrFaktor_Neu != 0 || Mit_Blocker)
      {
        if (Mit_Blocker)
          teiler = 3f;
        else
          teiler = 1.7f;

        kugelRaum = (int)(SpfGrmin / (2f * teiler * (1f + PPMGlobals.Raumfaktor * 0.6f)));
        // The doubling applies only to fixed ball size without the blocker.
        if (PPMGlobals.KgGrvariabel == 0 && !Mit_Blocker)
          kugelRaum *= 2;

        groessenFaktor = 60 * kugelRaum / SpfGrmin - 3 + 1;
        if (groessenFaktor < PPMGlobals.KgGrFaktor)
        {
          PPMGlobals.KgGrFaktor = groessenFaktor;
          if (PPMGlobals.KgGrFaktor < 1) PPMGlobals.KgGrFaktor = 1;

          Kugel_d_min = SpfGrmin / 20;
          Kugel_d_min = Kugel_d_min + Kugel_d_min * (PPMGlobals.KgGrFaktor - 1) / 3;
          if (Kugel_d_min < 11) Kugel_d_min = 11;

          SystemSounds.Exclamation.Play();
          if (Mit_Blocker)
            Daten_MessageBox(PPM_TEXTE.MessageBoxTexte3[BGlobals.User_Language - 1, 2], new int[] { PPMGlobals.KgGrFaktor });
          else
            Daten_MessageBox(PPM_TEXTE.MessageBoxTexte3[BGlobals.User_Language - 1, 3], new int[] { PPMGlobals.KgGrFaktor });
        }
      }

      // The ball count is limited only without the blocker. With SpfGrmin 600, diameter 30,
      // Raumfaktor 3 and fixed size: 600 / 84 = 7.14, cubed and tripled gives 1093, divided by 3
      // plus 1 gives 365, then capped at PPMKUGELMAX_ANZ.
      if (!Mit_Blocker)
      {
        teiler = (float)(SpfGrmin / (Kugel_d_min * (1f + PPMGlobals.Raumfaktor * 0.6f)));
        if (PPMGlobals.KgGrvariabel != 0)
          teiler *= 0.55f;
        if (teiler < 1.7f)
          teiler = 1.7f;

        kugelAnzahl = (int)(teiler * teiler * teiler * PPMGlobals.Raumfaktor);
        if (PPMGlobals.KgGrvariabel == 0)
          kugelAnzahl = kugelAnzahl / 3 + 1;
        if (kugelAnzahl > PPMGlobals.PPMKUGELMAX_ANZ)
          kugelAnzahl = PPMGlobals.PPMKUGELMAX_ANZ;

        // The count is only ever lowered here: a computed value above the current Kugelmax leaves
        // it unchanged and shows no message.
        if (kugelAnzahl < PPMGlobals.Kugelmax)
        {
          PPMGlobals.Kugelmax = kugelAnzahl;
          int[] daten = new int[] { PPMGlobals.KgGrFaktor, PPMGlobals.Raumfaktor, PPMGlobals.Kugelmax };
          SystemSounds.Exclamation.Play();
          Daten_MessageBox(PPM_TEXTE.MessageBoxTexte3[BGlobals.User_Language - 1, 4], daten);
        }
      }

      // The settings dialog is refreshed only when it is owned by this animation form, so it shows
      // the limited values.
      TheaterPrj.ALMEZO_THEATER theater = PPMGlobals.Perpetuum_Mobile.MdiParent as TheaterPrj.ALMEZO_THEATER;
      if (theater != null && theater.TheaterGlobals.PPMobile_Dialog != null
        && object.ReferenceEquals(theater.TheaterGlobals.PPMobile_Dialog.Owner, PPMGlobals.Perpetuum_Mobile))
      {
        theater.TheaterGlobals.PPMobile_Dialog.Grafik2_Init(true, false);
        theater.TheaterGlobals.PPMobile_Dialog.Basis2_Init(true, false);
      }

      // All three change flags are cleared at the end, so the next call without new changes skips
      // the room and size limits.
      PPMGlobals.Kugelmax_Neu = PPMGlobals.KgGrFaktor_Neu = PPMGlobals.Raumfaktor_Neu = 0;
    }

    /// <summary>
    /// Raumtiefe und das perspektivische Bodenrechteck aus Raumfaktor und Zuschauerposition berechnen
    /// </summary>
    private void Showraumboden(int SpfGrmin, Rectangle ShowraumRect, float Raumfaktor, zenraTra.BASIS_GLOBALS.Point3D ZuschauerPos, ref Point Raumtiefe, ref Rectangle ShowraumBodenRect)
    {
      int laenge;
      Point verschiebung = Point.Empty;

      Raumtiefe.X = 0;
      Raumtiefe.Y = (int)(SpfGrmin * Raumfaktor);

      laenge = (int)(ShowraumRect.Height / (Raumfaktor * 0.6f + 1f));
      ShowraumBodenRect.Y = ShowraumRect.Height / 2 - laenge / 2;
      ShowraumBodenRect.Height = laenge;

      laenge = (int)(ShowraumRect.Width / (Raumfaktor * 0.6f + 1f));
      ShowraumBodenRect.X = ShowraumRect.Width / 2 - laenge / 2;
      ShowraumBodenRect.Width = laenge;

      verschiebung.X = (ZuschauerPos.X - ShowraumRect.Width / 2) * 2 * (ShowraumBodenRect.Left - ShowraumRect.Left) / ShowraumRect.Width;
      verschiebung.Y = (ZuschauerPos.Y - ShowraumRect.Height / 2) * 2 * (ShowraumBodenRect.Top - ShowraumRect.Top) / ShowraumRect.Height;
      ShowraumBodenRect.Offset(verschiebung.X, verschiebung.Y);
    }

    /// <summary>
    /// Meldung mit eingesetzten Zahlenwerten anzeigen; jedes "%u" im Text wird durch den nächsten Wert ersetzt
    /// </summary>
    public DialogResult Daten_MessageBox(string Anzeigetext, int[] Daten)
    {
      int position = 0;
      // Each number is inserted just after the next placeholder, and the search for the following
      // one starts past it; then every placeholder is removed. "max %u balls" with {5} becomes
      // "max %u5 balls", then "max 5 balls". Text without a placeholder or an empty array is shown
      // unchanged.
      if (Anzeigetext.Contains("%u") && Daten.Length != 0)
      {
        for (int i = 0; i < Daten.Length; i++)
        {
          position = Anzeigetext.IndexOf("%u", position);
          position += 2;
          Anzeigetext = Anzeigetext.Insert(position, Daten[i].ToString());
        }
        Anzeigetext = Anzeigetext.Replace("%u", "");
      }
      return MessageBox.Show(Anzeigetext, PPM_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0],
        MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
    }

    #endregion Begrenzungen

    #region Konfigurationsdatei

    /// <summary>
    /// Einstellungen aus einer .ppm-Datei laden bzw. in eine .ppm-Datei speichern
    /// </summary>
    /// <param name="PPM_Laden">true = laden, false = speichern</param>
    /// <param name="PPMDateiFehler">true, wenn der Dateidialog abgebrochen wurde</param>
    public void PPM_Datei(bool PPM_Laden, ref bool PPMDateiFehler)
    {
      PPMDateiFehler = false;

      // With no file name yet, a default file in the Animationen folder under the program
      // directory is offered.
      if (PPMGlobals.PPM_Dateiname.Length == 0)
        PPMGlobals.PPM_Dateiname.Insert(0, BGlobals.BPrj.DirectoryPath + "\\Animationen\\Konfig1.ppm");

      if (PPM_Laden)
      {
        OpenFileDialog oeffnenDialog = new OpenFileDialog();
        oeffnenDialog.FileName = Path.GetFileNameWithoutExtension(PPMGlobals.PPM_Dateiname.ToString());
        oeffnenDialog.InitialDirectory = Path.GetDirectoryName(PPMGlobals.PPM_Dateiname.ToString());
        oeffnenDialog.Filter = "Perpetuum mobile (*.ppm)|*.ppm";
        // A cancelled dialog sets the error flag and returns before any file is read or written.
        if (oeffnenDialog.ShowDialog() != DialogResult.OK)
        {
          PPMDateiFehler = true;
          return;
        }
        PPMGlobals.PPM_Dateiname.Remove(0, PPMGlobals.PPM_Dateiname.Length);
        PPMGlobals.PPM_Dateiname.Insert(0, oeffnenDialog.FileName);
        // The status bar shows the newly chosen file name straight away, before the values are
        // read.
        StatusBarText_Init();
      }
      else
      {
        SaveFileDialog speichernDialog = new SaveFileDialog();
        speichernDialog.InitialDirectory = Path.GetDirectoryName(PPMGlobals.PPM_Dateiname.ToString());
        speichernDialog.FileName = Path.GetFileNameWithoutExtension(PPMGlobals.PPM_Dateiname.ToString());
        speichernDialog.AddExtension = true;
        speichernDialog.Filter = "Perpetuum mobile (*.ppm)|*.ppm";
        if (speichernDialog.ShowDialog() != DialogResult.OK)
        {
          PPMDateiFehler = true;
          return;
        }
        PPMGlobals.PPM_Dateiname.Remove(0, PPMGlobals.PPM_Dateiname.Length);
        PPMGlobals.PPM_Dateiname.Insert(0, speichernDialog.FileName);
        // Creating the file empties any existing one, so every save writes the section anew into
        // an empty file; other sections a previous file held are not kept.
        File.Create(speichernDialog.FileName).Close();
      }

      try
      {
        // Reading and writing run between ThreadSynchroStart and ThreadSynchroEnde, and the
        // finally block runs the end call on every path.
        BPrj.ThreadSynchroStart();

        string sektion = "Perpetuum mobile";
        string schluessel;
        StringBuilder wert = new StringBuilder(10);
        int zahl = 0;

        if (PPM_Laden)
        {
          schluessel = "Grafikmodus";
          // Each value has a default for a missing or unreadable key; several are also
          // range-checked, for example a speed outside 0 to 12 falls back to 3.
          PPMGlobals.Grafikausgabemodus = GetPPInt(sektion, schluessel, 2, PPMGlobals.PPM_Dateiname.ToString());
          if (PPMGlobals.Grafikausgabemodus < 0 || PPMGlobals.Grafikausgabemodus > 2)
            PPMGlobals.Grafikausgabemodus = 2;

          schluessel = "Ball_v";
          PPMGlobals.Kugel_v = GetPPInt(sektion, schluessel, 3, PPMGlobals.PPM_Dateiname.ToString());
          if (PPMGlobals.Kugel_v < 0 || PPMGlobals.Kugel_v > 12)
            PPMGlobals.Kugel_v = 3;

          schluessel = "Kv_impulsiv";
          zahl = GetPPInt(sektion, schluessel, 1, PPMGlobals.PPM_Dateiname.ToString());
          PPMGlobals.Kv_impulsiv = zahl != 0;

          schluessel = "Schwerkraft";
          zahl = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());
          PPMGlobals.Mit_Schwerkraft = zahl != 0;

          schluessel = "Kv_dynamisch";
          PPMGlobals.Kv_dynamisch = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());

          // In the test version show mode is forced off whatever the file holds.
          if (!BGlobals.TESTVERSION)
          {
            schluessel = "Showablauf";
            zahl = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());
            PPMGlobals.Showablauf = zahl != 0;
          }
          else
          {
            PPMGlobals.Showablauf = false;
          }

          schluessel = "Posmodus";
          PPMGlobals.Positionsmodus = GetPPInt(sektion, schluessel, 1, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Schwerkraftfaktor";
          PPMGlobals.PPMSchwerkraftfaktor = GetPPInt(sektion, schluessel, 9, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Ballanordnung";
          PPMGlobals.Ballanordnung = GetPPInt(sektion, schluessel, 2, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Ballbewegung_X";
          GetPPString(sektion, schluessel, "1", wert, 20, PPMGlobals.PPM_Dateiname.ToString());
          // The text is parsed as a float with the current culture's number format; a malformed
          // value throws and aborts the rest of the load.
          PPMGlobals.Ballbewegung.X = Convert.ToSingle(wert.ToString());
          schluessel = "Ballbewegung_Y";
          GetPPString(sektion, schluessel, "0", wert, 20, PPMGlobals.PPM_Dateiname.ToString());
          PPMGlobals.Ballbewegung.Y = Convert.ToSingle(wert.ToString());
          schluessel = "Ballbewegung_Z";
          GetPPString(sektion, schluessel, "0", wert, 20, PPMGlobals.PPM_Dateiname.ToString());
          PPMGlobals.Ballbewegung.Z = Convert.ToSingle(wert.ToString());

          schluessel = "Bbw_zufaellig";
          zahl = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());
          PPMGlobals.Bbw_zufaellig = zahl != 0;

          schluessel = "Ballmax";
          PPMGlobals.Kugelmax = GetPPInt(sektion, schluessel, 3, PPMGlobals.PPM_Dateiname.ToString());
          // A ball count outside 1 to PPMKUGELMAX_ANZ falls back to 1, not to the default 3.
          if (PPMGlobals.Kugelmax < 1 || PPMGlobals.Kugelmax > PPMGlobals.PPMKUGELMAX_ANZ)
            PPMGlobals.Kugelmax = 1;

          schluessel = "Faktor";
          PPMGlobals.KgGrFaktor = GetPPInt(sektion, schluessel, 1, PPMGlobals.PPM_Dateiname.ToString());
          if (PPMGlobals.KgGrFaktor < 1)
            PPMGlobals.KgGrFaktor = 1;

          schluessel = "Raumgrafik";
          PPMGlobals.Raumgrafik = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());
          // Only values above 4 are corrected, to 2; Hintergrund draws just the outline for a
          // negative value.
          if (PPMGlobals.Raumgrafik > 4)
            PPMGlobals.Raumgrafik = 2;

          schluessel = "Rotation";
          PPMGlobals.Rotation = GetPPInt(sektion, schluessel, 4, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Rotat_Zufall";
          zahl = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());
          PPMGlobals.Rotat_Zufall = zahl != 0;

          schluessel = "Drehachse-x";
          PPMGlobals.Drehachse.X = GetPPInt(sektion, schluessel, 1, PPMGlobals.PPM_Dateiname.ToString());
          schluessel = "Drehachse-y";
          PPMGlobals.Drehachse.Y = GetPPInt(sektion, schluessel, 1, PPMGlobals.PPM_Dateiname.ToString());
          schluessel = "Drehachse-z";
          PPMGlobals.Drehachse.Z = GetPPInt(sektion, schluessel, 1, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Objektart";
          PPMGlobals.Objekt_Art = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Raumtiefe";
          // The key named Raumtiefe stores the room factor, not a pixel depth; values above 12
          // fall back to 3.
          PPMGlobals.Raumfaktor = GetPPInt(sektion, schluessel, 3, PPMGlobals.PPM_Dateiname.ToString());
          if (PPMGlobals.Raumfaktor > 12)
            PPMGlobals.Raumfaktor = 3;

          schluessel = "KgGrvariabel";
          PPMGlobals.KgGrvariabel = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Klang3D";
          zahl = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());
          PPMGlobals.Klang3D = zahl != 0;

          int altesKlangthema = PPMGlobals.Klangthema;
          schluessel = "Klangthema";
          PPMGlobals.Klangthema = GetPPInt(sektion, schluessel, 0, PPMGlobals.PPM_Dateiname.ToString());
          // Allowed themes are 0 to 3 in the test version and 0 to 14 otherwise; anything else
          // becomes 1. The sound theme is reloaded only when the value actually changed.
          if (PPMGlobals.Klangthema < 0 || (BGlobals.TESTVERSION && PPMGlobals.Klangthema > 3 || !BGlobals.TESTVERSION && PPMGlobals.Klangthema > 14))
            PPMGlobals.Klangthema = 1;
          if (altesKlangthema != PPMGlobals.Klangthema && PPMGlobals.DSound != null)
            PPMGlobals.DSound.PPMKlangthema(PPMGlobals.KugelRect, PPMGlobals.Raumtiefe, PPMGlobals.Klangthema, PPMGlobals.Klang3D);

          // Menus are rebuilt and Groessen runs, which applies the limits in Kugelbegrenzung and
          // redraws the room with the loaded values.
          BPrj.ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
          Groessen();
        }
        else
        {
          schluessel = "Grafikmodus";
          // The buffer is emptied and refilled for each key; booleans are written as 1 or 0 so
          // GetPPInt can read them back.
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Grafikausgabemodus.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Ball_v";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Kugel_v.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Kv_impulsiv";
          wert.Remove(0, wert.Length);
          zahl = PPMGlobals.Kv_impulsiv ? 1 : 0;
          wert.Insert(0, zahl.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Schwerkraft";
          wert.Remove(0, wert.Length);
          zahl = PPMGlobals.Mit_Schwerkraft ? 1 : 0;
          wert.Insert(0, zahl.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Kv_dynamisch";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Kv_dynamisch.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Showablauf";
          wert.Remove(0, wert.Length);
          zahl = PPMGlobals.Showablauf ? 1 : 0;
          wert.Insert(0, zahl.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Posmodus";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Positionsmodus.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Schwerkraftfaktor";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.PPMSchwerkraftfaktor.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Ballanordnung";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Ballanordnung.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Ballbewegung_X";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Ballbewegung.X.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Ballbewegung_Y";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Ballbewegung.Y.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Ballbewegung_Z";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Ballbewegung.Z.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Bbw_zufaellig";
          wert.Remove(0, wert.Length);
          zahl = PPMGlobals.Bbw_zufaellig ? 1 : 0;
          wert.Insert(0, zahl.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Ballmax";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Kugelmax.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Faktor";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.KgGrFaktor.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Raumgrafik";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Raumgrafik.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Rotation";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Rotation.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Rotat_Zufall";
          wert.Remove(0, wert.Length);
          zahl = PPMGlobals.Rotat_Zufall ? 1 : 0;
          wert.Insert(0, zahl.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Drehachse-x";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Drehachse.X.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Drehachse-y";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Drehachse.Y.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Drehachse-z";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Drehachse.Z.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Objektart";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Objekt_Art.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Raumtiefe";
          wert.Remove(0, wert.Length);
          // Raumfaktor is saved under the key Raumtiefe, matching the key the load branch reads.
          wert.Insert(0, PPMGlobals.Raumfaktor.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "KgGrvariabel";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.KgGrvariabel.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Klang3D";
          wert.Remove(0, wert.Length);
          zahl = PPMGlobals.Klang3D ? 1 : 0;
          wert.Insert(0, zahl.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());

          schluessel = "Klangthema";
          wert.Remove(0, wert.Length);
          wert.Insert(0, PPMGlobals.Klangthema.ToString());
          WritePPString(sektion, schluessel, wert, PPMGlobals.PPM_Dateiname.ToString());
        }
      }
      catch (Exception e)
      {
        BPrj.Ausnahmeprotokollierung(e, true);
      }
      finally
      {
        BPrj.ThreadSynchroEnde();
      }
    }

    /// <summary>
    /// Wert eines Schlüssels aus einer Sektion der Datei lesen (wie GetPrivateProfileString)
    /// </summary>
    /// <returns>Länge des gelesenen Werts</returns>
    private int GetPPString(string ApplicationName, string KeyName, string DefString, StringBuilder KeyString, int Buffersize, string Filename)
    {
      StreamReader reader = null;
      int sektionPos = 0;
      int schluesselPos = 0;
      int naechsteSektion = 0;
      string inhalt = string.Empty;

      try
      {
        // The whole file is read into memory; an empty file throws, and the catch then returns the
        // default.
        reader = new StreamReader(Filename);
        inhalt = reader.ReadToEnd();
        if (inhalt == null || inhalt == string.Empty)
          throw new NullReferenceException("Datei_Buffer in GetPPString");

        bool sektionGefunden = false;
        bool schluesselGefunden = false;

        // The key is searched only between the section header and the next "[", or to the end of
        // the file when no further section follows. The first occurrence of the key text in that
        // span wins, even inside a longer key name.
        sektionPos = inhalt.IndexOf("[" + ApplicationName + "]");
        if (sektionPos >= 0) sektionGefunden = true;

        if (sektionGefunden)
        {
          naechsteSektion = inhalt.IndexOf("[", sektionPos + 1);
          if (naechsteSektion > sektionPos)
            schluesselPos = inhalt.IndexOf(KeyName, sektionPos, naechsteSektion - sektionPos);
          else
            schluesselPos = inhalt.IndexOf(KeyName, sektionPos);
          if (schluesselPos > 0) schluesselGefunden = true;
        }

        KeyString.Remove(0, KeyString.Length);
        if (sektionGefunden & schluesselGefunden)
        {
          // Skips the key and the character after it, the "=", then copies up to Buffersize
          // characters until the line ends: "Ballmax=7" yields "7".
          schluesselPos += KeyName.Length + 1;
          for (int i = 0; i < Buffersize && schluesselPos < inhalt.Length && inhalt[schluesselPos] != '\n' && inhalt[schluesselPos] != '\r'; i++, schluesselPos++)
            KeyString.Insert(i, inhalt[schluesselPos].ToString());
        }
        else
        {
          // A missing section or key yields the default text.
          KeyString.Insert(0, DefString);
        }

        reader.Close();
        return KeyString.Length;
      }
      catch
      {
        // Any failure, such as a missing file, gives the default text and its length.
        if (reader != null) reader.Close();
        KeyString.Remove(0, KeyString.Length);
        KeyString.Insert(0, DefString);
        return DefString.Length;
      }
    }

    /// <summary>
    /// Ganzzahligen Wert eines Schlüssels lesen (wie GetPrivateProfileInt)
    /// </summary>
    public int GetPPInt(string ApplicationName, string KeyName, int DefRetVal, string Filename)
    {
      // A marker string is passed as the default so a missing key can be told apart from a key
      // whose text is present but not a number.
      string kennung = "IntDef:85609tz8hr";
      StringBuilder wert = new StringBuilder(100);
      try
      {
        GetPPString(ApplicationName, KeyName, kennung, wert, 20, Filename);
        if (wert.ToString() == kennung)
          return DefRetVal;
        // Surrounding spaces are trimmed; text that is not a whole number ends in the catch and
        // returns the default.
        return Convert.ToInt32(wert.ToString().Trim());
      }
      catch
      {
        return DefRetVal;
      }
    }

    /// <summary>
    /// Wert eines Schlüssels in einer Sektion der Datei schreiben (wie WritePrivateProfileString)
    /// </summary>
    private bool WritePPString(string ApplicationName, string KeyName, StringBuilder KeyString, string Filename)
    {
      StreamReader reader = null;
      StreamWriter writer = null;
      int sektionPos = 0;
      int einfuegePos = 0;
      int naechsteSektion = 0;
      string inhalt = string.Empty;
      bool sektionGefunden = false;
      bool schluesselGefunden = false;
      string sektionKopf = "[" + ApplicationName + "]";
      // The new line starts with a line break, so it can be appended straight after existing text.
      string schluesselZeile = string.Concat(new object[] { Environment.NewLine, KeyName, "=", KeyString });

      try
      {
        reader = new StreamReader(Filename);
        inhalt = reader.ReadToEnd();
        if (inhalt == null)
          throw new NullReferenceException();

        sektionPos = inhalt.IndexOf(sektionKopf);
        if (sektionPos >= 0) sektionGefunden = true;

        if (sektionGefunden)
        {
          naechsteSektion = inhalt.IndexOf("[", sektionPos + 1);
          // Section and key are located with the same span search as in GetPPString.
          if (naechsteSektion > sektionPos)
            einfuegePos = inhalt.IndexOf(KeyName, sektionPos, naechsteSektion - sektionPos);
          else
            einfuegePos = inhalt.IndexOf(KeyName, sektionPos);
          if (einfuegePos > 0) schluesselGefunden = true;
        }

        if (sektionGefunden & schluesselGefunden)
        {
          // For an existing key the write position is just past "key=".
          einfuegePos += KeyName.Length + 1;
        }
        else if (sektionGefunden && !schluesselGefunden)
        {
          // A new key is placed one character before the next section header, or at the end of the
          // file when the section is the last one.
          if (naechsteSektion > sektionPos)
            einfuegePos = naechsteSektion - 1;
          else
            einfuegePos = inhalt.Length;
        }
        else
        {
          // A missing section is appended at the end of the file.
          einfuegePos = inhalt.Length;
        }
      }
      catch
      {
      }
      finally
      {
        if (reader != null) reader.Close();
      }

      try
      {
        if (!sektionGefunden)
        {
          inhalt = inhalt.Insert(einfuegePos, Environment.NewLine + sektionKopf + schluesselZeile);
        }
        else if (!schluesselGefunden)
        {
          inhalt = inhalt.Insert(einfuegePos, schluesselZeile);
        }
        else
        {
          // The old value runs to the next line break or end of file; it is removed and the new
          // value inserted in its place, leaving the rest of the file as it was.
          int alteLaenge = 0;
          int pos = einfuegePos;
          while (pos < inhalt.Length && (inhalt[pos] != '\r' && inhalt[pos] != '\n'))
          {
            pos++;
            alteLaenge++;
          }
          inhalt = inhalt.Remove(einfuegePos, alteLaenge).Insert(einfuegePos, KeyString.ToString());
        }

        // The whole content is written back, replacing the file; any failure returns false.
        writer = new StreamWriter(Filename);
        writer.Write(inhalt);
        writer.Close();
        return true;
      }
      catch
      {
        if (writer != null) writer.Close();
        return false;
      }
    }

    #endregion Konfigurationsdatei

    #region Farbfunktionen

    /// <summary>
    /// Farbwert zwischen RGB- und BGR-Anordnung umwandeln
    /// </summary>
    public void Farbwert_Format_Umwandlung(ref int Farbwert, bool RGBzuBGR)
    {
      int teil1, teil2, teil3;
      // Swaps the lowest and third-lowest bytes: 0x112233 becomes 0x332211. The RGB to BGR
      // direction clears the top byte, while the other direction sets it to 0xFF, giving an opaque
      // packed colour.
      if (RGBzuBGR)
      {
        teil1 = (Farbwert & 0xFF0000) >> 16;
        teil2 = Farbwert & 0x00FF00;
        teil3 = (Farbwert & 0x0000FF) << 16;
        Farbwert = teil3 | teil2 | teil1;
        Farbwert = Farbwert & 0xFFFFFF;
        return;
      }
      teil1 = (Farbwert & 0x0000FF) << 16;
      teil2 = Farbwert & 0x00FF00;
      teil3 = (Farbwert & 0xFF0000) >> 16;
      Farbwert = teil1 | teil2 | teil3;
      Farbwert = Farbwert | unchecked((int)0xFF000000);
    }

    public Color Color_Add(Color Color1, Color Color2)
    {
      // Averages each channel rather than adding them: red 200 and 100 give 150, so no channel can
      // exceed 255.
      int alpha = (Color1.A + Color2.A) / 2 << 24;
      int rot = (Color1.R + Color2.R) / 2 << 16;
      int gruen = (Color1.G + Color2.G) / 2 << 8;
      int blau = (Color1.B + Color2.B) / 2;
      return Color.FromArgb(alpha | rot | gruen | blau);
    }

    public Color Color_RGBMul(Color Color1, float Faktor)
    {
      int alpha = Color1.A << 24;
      int rot = Color1.R;
      int gruen = Color1.G;
      int blau = Color1.B;
      // Scales red, green and blue, caps each at 255 and keeps alpha: (100, 200, 50) times 1.5
      // gives (150, 255, 75). & binds after <<, so each masked value stays within its own byte.
      rot = Math.Min((int)(rot * Faktor), 255) << 16 & 0xFF0000;
      gruen = Math.Min((int)(gruen * Faktor), 255) << 8 & 0x00FF00;
      blau = Math.Min((int)(blau * Faktor), 255) & 0x0000FF;
      return Color.FromArgb(alpha | rot | gruen | blau);
    }

    public Color Color_RGBDiv(Color Color1, float Divisor)
    {
      // A zero divisor returns the colour unchanged; otherwise each of red, green and blue is
      // divided and masked into its byte, with alpha kept.
      if (Divisor == 0f) return Color1;
      int alpha = Color1.A << 24;
      int rot = Color1.R;
      int gruen = Color1.G;
      int blau = Color1.B;
      rot = (int)(rot / Divisor) << 16 & 0xFF0000;
      gruen = (int)(gruen / Divisor) << 8 & 0x00FF00;
      blau = (int)(blau / Divisor) & 0x0000FF;
      return Color.FromArgb(alpha | rot | gruen | blau);
    }

    public Color Color_AMul(Color Color1, float Faktor)
    {
      // Scales only alpha; red, green and blue are kept as they are.
      int alpha = (int)(Color1.A * Faktor) << 24;
      int rot = Color1.R << 16;
      int gruen = Color1.G << 8;
      int blau = Color1.B;
      return Color.FromArgb(alpha | rot | gruen | blau);
    }

    public Color Color_ADiv(Color Color1, float Divisor)
    {
      // A zero divisor returns the colour unchanged; otherwise only alpha is divided.
      if (Divisor == 0f) return Color1;
      int alpha = (int)(Color1.A / Divisor) << 24;
      int rot = Color1.R << 16;
      int gruen = Color1.G << 8;
      int blau = Color1.B;
      return Color.FromArgb(alpha | rot | gruen | blau);
    }

    #endregion Farbfunktionen
  }
}
