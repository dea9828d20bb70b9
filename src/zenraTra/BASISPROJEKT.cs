/*
 * A Windows Forms base window that runs a drawing routine on a background worker thread and shows
 * the result in a panel backed by an off-screen bitmap. OnLoad reads saved settings, builds the
 * panel, status bar and localized menus, creates the drawing surfaces and then starts the worker,
 * which calls Basis and through it the overridable Programm in a loop while counting calls per
 * second. UI-thread handlers that touch the shared graphics state bracket their work with
 * ThreadSynchroStart and ThreadSynchroEnde, which ask the worker to stop at a safe point and wait
 * for it. The window can also load, save and print that bitmap, scroll it with keys and wheel, and
 * read an accelerometer and a light sensor. On close it writes the settings back, stops the worker
 * and releases the resources.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.WindowsAPICodePack.Sensors;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace zenraTra
{
    //----------------------------------------------------------------------------------------------
    // Basisklasse des Projektes (erbt von Form)
    //-----------------------------------------------------------------------------------------------
    [CLSCompliant(true)]
    public class BASISPROJEKT : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shared state object handed on to the helper objects; it holds the drawing surfaces,
        /// settings, menus and status bar that the UI thread and the worker both read and write. It
        /// is created in the constructor, so every member that reaches through it relies on that
        /// having run.
        /// </summary>
        public BASIS_GLOBALS BGlobals;
        /// <summary>
        /// Helper that receives the same BGlobals; this class calls it for scrollbar handling
        /// (Rollbalkenverw, VertRollbalken, HorzRollbalken).
        /// </summary>
        BASIS_PROCS BasisProcs;
        /// <summary>
        /// Exists only while a data dialog opened from the basis or context menu is showing; it is
        /// disposed and set back to null as soon as ShowDialog returns.
        /// </summary>
        BASIS_DIALOG BDialog;

        /// <summary>
        /// Nothing in this class assigns it, so Dispose only disposes it when something else does.
        /// </summary>
        System.ComponentModel.Container components = null;

        /// <summary>
        /// First accelerometer found by BSSensor_Init, or null when none is present or setup
        /// failed; BSSensor_Exit detaches and clears it.
        /// </summary>
        public Accelerometer3D BSSensor;
        public AmbientLightSensor Lichtsensor;
        /// <summary>
        /// Latest acceleration in X, Y and Z, written by BSSensor_Handler inside a synchronization
        /// block so the worker thread does not run while the three values are only partly replaced.
        /// </summary>
        public BASIS_GLOBALS.PointF3D Beschleunigung;
        /// <summary>
        /// Latest light intensity, written by Lichtsensor_Handler under the same synchronization
        /// block.
        /// </summary>
        public Single Lichtstaerke;
        /// <summary>
        /// Set to true whenever a new reading is stored; nothing in this class sets them back to
        /// false, so a reader that wants to notice the next update has to clear the flag after
        /// taking the value.
        /// </summary>
        public bool Neue_Beschleunigung;
        public bool Neue_Lichtstaerke;

        /// <summary>
        /// Settings file path relative to Application.StartupPath; Programm_Init appends the
        /// program number to the base name when ProgrammNr is above 1.
        /// </summary>
        string Init_Dateiname = @"\Init_Daten\Init_Daten.bin";
        /// <summary>
        /// Loop condition of the worker thread; OnClosed sets it to false so MT_Programmschleife
        /// leaves its loop, runs Basis once more and ends.
        /// </summary>
        bool ProgLoop = true;
        /// <summary>
        /// When true, Aufrufkontrolle restarts its per-second measurement; Basis sets it while
        /// paused so the time spent paused is not counted as one long second.
        /// </summary>
        bool InitZeit = true;

        /// <summary>
        /// Start of the current one-second measuring interval.
        /// </summary>
        public DateTime Systemzeit;
        /// <summary>
        /// Number of completed one-second intervals since the measurement was last restarted.
        /// </summary>
        public Int32 Sekunden;
        /// <summary>
        /// Calls of Basis counted within the current second; compared against
        /// BGlobals.AufrufFilterAnz when the second ends.
        /// </summary>
        Int32 AufrufAnz;

        /// <summary>
        /// Set to Application.StartupPath in OnLoad.
        /// </summary>
        public String DirectoryPath;

        //Druckstuff
        System.Drawing.Printing.PrintDocument PrtDoc;
        /// <summary>
        /// Print tiling state shared between successive OnPrintPage calls: remaining columns and
        /// rows, pages still to print, and the current column and row. A value of -1 in the counts
        /// tells OnPrintPage to compute the grid on its next page.
        /// </summary>
        Int32 SeitenAnzHoriz, SeitenAnzVert, DruckerSeitenAnz, SeitenNrHoriz, SeitenNrVert;
        /// <summary>
        /// Created on the first print and reused afterwards, so page range and printer choice stay
        /// as they were set in the previous print dialog.
        /// </summary>
        System.Windows.Forms.PrintDialog PrtDialog;
        /// <summary>
        /// Last file saved or opened; seeds folder and name of the next save or open dialog and is
        /// only updated after a successful save or a confirmed open.
        /// </summary>
        string DialogFileName;

        /// <summary>
        /// Frame-change handler for animated images; created once in BasisBitmapLaden and reused so
        /// the very same delegate can be handed to ImageAnimator.StopAnimate.
        /// </summary>
        EventHandler ehAnimBitmap;

        /// <summary>
        /// Worker thread running MT_Programmschleife; created at the end of OnLoad and joined in
        /// OnClosed.
        /// </summary>
        Thread Arbeitsthread;
        /// <summary>
        /// True while the worker is at a point where it does not touch the shared graphics; it
        /// starts true so a synchronization request made before the worker runs does not wait.
        /// </summary>
        protected bool SynchroStatus = true;
        /// <summary>
        /// Request flag set by ThreadSynchroStart; while it is true the worker skips Basis and only
        /// sleeps.
        /// </summary>
        bool ThreadSynchro = false;
        /// <summary>
        /// Nesting depth of ThreadSynchroStart calls; the request is only released after the same
        /// number of ThreadSynchroEnde calls.
        /// </summary>
        Int32 SynchroStarts;

        //------------------------------------------------------------------------------------------
        // Beschleunigungssensor
        //------------------------------------------------------------------------------------------
        public virtual bool BSSensor_Init()
        {
            // Picks the first accelerometer reported by SensorManager, asks for automatic reports
            // at the sensor's shortest interval, hooks BSSensor_Handler and requests a first
            // reading. Returns true only when a sensor was found and setup did not throw; an
            // exception clears BSSensor and returns false.
            try
            {
                SensorList<Accelerometer3D> Sensoren = SensorManager.GetSensorsByTypeId<Accelerometer3D>();
                if (Sensoren.Count > 0)
                {
                    BSSensor = Sensoren[0];
                    BSSensor.AutoUpdateDataReport = true;
                    BSSensor.ReportInterval = BSSensor.MinimumReportInterval;
                    BSSensor.DataReportChanged += new DataReportChangedEventHandler(BSSensor_Handler);
                    BSSensor.TryUpdateData();
                }
            }
            catch
            {
                BSSensor = null;
                return false;
            }
            return BSSensor != null;
        }

        /// <summary>
        /// Runs on the sensor's event thread, so it takes the synchronization block first and the
        /// worker is idle while the three axes are replaced. The finally block releases the block
        /// even when reading the report throws.
        /// </summary>
        public virtual void BSSensor_Handler(object sender, EventArgs ea)
        {
            try
            {
                ThreadSynchroStart();   //Multithreading: Beginn Synchroblock
                if (BSSensor != null)
                {
                    SensorReport Bericht = BSSensor.DataReport;
                    if (Bericht != null)
                    {
                        // Each axis is looked up through its own property key's FormatId, taking
                        // element 0, 1 and 2 of the value list stored under that id, and is
                        // converted from double to single.
                        PropertyKey Schluessel = SensorPropertyKeys.SensorDataTypeAccelerationXG;
                        Beschleunigung.X = (Single)(Double)Bericht.Values[Schluessel.FormatId][0];
                        Schluessel = SensorPropertyKeys.SensorDataTypeAccelerationYG;
                        Beschleunigung.Y = (Single)(Double)Bericht.Values[Schluessel.FormatId][1];
                        Schluessel = SensorPropertyKeys.SensorDataTypeAccelerationZG;
                        Beschleunigung.Z = (Single)(Double)Bericht.Values[Schluessel.FormatId][2];
                        // Raised only after all three components from this report are stored.
                        Neue_Beschleunigung = true;
                    }
                }
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                ThreadSynchroEnde();    //Multithreading: Ende Synchroblock
            }
        }

        /// <summary>
        /// Removes the handler with a newly created delegate for the same method and instance,
        /// which delegate equality lets the -= match, then drops the sensor reference so a later
        /// BSSensor_Init starts over.
        /// </summary>
        public virtual void BSSensor_Exit()
        {
            if (BSSensor != null)
            {
                BSSensor.DataReportChanged -= new DataReportChangedEventHandler(BSSensor_Handler);
                BSSensor = null;
            }
        }

        //------------------------------------------------------------------------------------------
        // Lichtsensor
        //------------------------------------------------------------------------------------------
        public virtual bool Lichtsensor_Init()
        {
            // Same pattern as BSSensor_Init for the first ambient light sensor: automatic reports
            // at the minimum interval, Lichtsensor_Handler attached, first reading requested;
            // returns true only when a sensor was found and setup did not throw.
            try
            {
                SensorList<AmbientLightSensor> Sensoren = SensorManager.GetSensorsByTypeId<AmbientLightSensor>();
                if (Sensoren.Count > 0)
                {
                    Lichtsensor = Sensoren[0];
                    Lichtsensor.AutoUpdateDataReport = true;
                    Lichtsensor.ReportInterval = Lichtsensor.MinimumReportInterval;
                    Lichtsensor.DataReportChanged += new DataReportChangedEventHandler(Lichtsensor_Handler);
                    Lichtsensor.TryUpdateData();
                }
            }
            catch
            {
                Lichtsensor = null;
                return false;
            }
            return Lichtsensor != null;
        }

        /// <summary>
        /// Stores the current luminous intensity under the synchronization block so the worker is
        /// paused while it changes; errors are passed to the Ausnahmeprotokollierung of
        /// BGlobals.BPrj.
        /// </summary>
        public virtual void Lichtsensor_Handler(object sender, EventArgs ea)
        {
            try
            {
                ThreadSynchroStart();   //Multithreading: Beginn Synchroblock
                if (Lichtsensor != null)
                {
                    Lichtstaerke = Lichtsensor.CurrentLuminousIntensity.Intensity;
                    Neue_Lichtstaerke = true;
                }
            }
            catch (Exception exc)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                ThreadSynchroEnde();    //Multithreading: Ende Synchroblock
            }
        }

        /// <summary>
        /// Detaches Lichtsensor_Handler through delegate equality and clears the reference, as
        /// BSSensor_Exit does for the accelerometer.
        /// </summary>
        public virtual void Lichtsensor_Exit()
        {
            if (Lichtsensor != null)
            {
                Lichtsensor.DataReportChanged -= new DataReportChangedEventHandler(Lichtsensor_Handler);
                Lichtsensor = null;
            }
        }

        //------------------------------------------------------------------------------------------
        public BASISPROJEKT()
        {
            // BGlobals receives this form as its owner and is then passed to BASIS_PROCS, so the
            // helper works on the same state object. Controls, menus and the worker thread are
            // created later in OnLoad, not here.
            BGlobals = new BASIS_GLOBALS(/*Form*/this);
            BasisProcs = new BASIS_PROCS(BGlobals);
        }

        //------------------------------------------------------------------------------------------
        // Titeltext setzen
        //------------------------------------------------------------------------------------------
        protected virtual void Titeltext()
        {
            // Window title is the program number, a period and the localized base text in column
            // 0; User_Language is 1-based, so language 1 reads row 0. Example: ProgrammNr 2 gives
            // a title starting with 2 and a period.
            this.Text = BGlobals.ProgrammNr.ToString() + ". " + BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0];
        }

        public virtual void Titeltext(String Titel, Boolean Symbol)
        {
            // May be called from other threads: off the UI thread the call is queued with
            // BeginInvoke and returns at once, and the queued call repeats this check on the UI
            // thread.
            if (this.InvokeRequired)
            {
                TiteltextDelegate DelegateText1 = new TiteltextDelegate(Titeltext);
                this.BeginInvoke(DelegateText1, new Object[] { Titel, Symbol });
                return;
            }

            // The title only changes when Symbol matches the minimized state in
            // BGlobals.SymbolSize: a title for the minimized window (Symbol true) is applied only
            // while minimized, a normal title only while not; the other two combinations change
            // nothing.
            if (Symbol == true && BGlobals.SymbolSize == true)
            {
                /*Form*/this.Text = Titel;
                return;
            }
            if (Symbol == false && BGlobals.SymbolSize == false)
            {
                /*Form*/this.Text = Titel;
                return;
            }
        }

        /// <summary>
        /// Delegate matching the two-argument Titeltext so the call can be marshalled with
        /// BeginInvoke.
        /// </summary>
        private delegate void TiteltextDelegate(String Titel, Boolean Symbol);

        //----------------------------------------------------------------------------------------------
        // Form Designer unterstützende Methode - Inhalt nicht im Code-Editor ändern
        //----------------------------------------------------------------------------------------------
        protected virtual void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            /*Form*/this.BackColor = System.Drawing.Color.Bisque;
            this.ClientSize = new System.Drawing.Size(313, 299);
            /*Form*/this.MinimumSize = new System.Drawing.Size(100, 150);
            this.Name = "BASISPROJEKT";
            /*Form*/this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Basisprojekt";

            this.ResumeLayout(false);
        }

        //----------------------------------------------------------------------------------------------
        // Thread-Arbeitsmethode
        //----------------------------------------------------------------------------------------------
        public void MT_Programmschleife()
        {
            //OBACHT: Diese Methode läuft parallel zu den Methoden, die Basis-Methoden aufrufen(zB BasisBitmapLaden)!!
            //Blockieren von Benutzereingaben während der Programmausführung notwendig!
            while (BGlobals.GDIPlus == null || BGlobals.BitmapGrafik == null)
            {
                // Worker thread body. It first polls every 10 ms until PanelOnResize, called from
                // OnLoad, has created both the screen Graphics and the bitmap Graphics, because
                // Programm draws on both. Arbeitsthread_pausieren marks the worker as idle during
                // each wait, so a ThreadSynchroStart in that period does not block.
                Arbeitsthread_pausieren(10);
            }

            // Each pass either runs Basis with SynchroStatus false (busy) or, while a UI handler
            // has requested synchronization, reports SynchroStatus true (idle) and sleeps 1 ms
            // until ThreadSynchroEnde releases the request.
            do   //Thread-Programmschleife
            {
                if (ThreadSynchro == false)
                {
                    SynchroStatus = false;

                    Basis();
                    // While paused outside the Pause_Aussetzen mode, Basis only counts calls, so a
                    // 1 ms idle pause keeps the loop from spinning at full speed.
                    if (BGlobals.Pause == true && BGlobals.Pause_Aussetzen == false)
                    {
                        Arbeitsthread_pausieren(1);
                    }
                }
                else
                {
                    //OBACHT: Diese Methode läuft parallel zu den Methoden, die Basis-Methoden aufrufen(zB BasisBitmapLaden)!!
                    //Blockieren von Benutzereingaben während der Programmausführung notwendig!
                    SynchroStatus = true;

                    Thread.Sleep(1);
                }
            } while (ProgLoop == true);   //Ende Thread-Programmschleife
            // One last Basis call after ProgLoop turned false, made without checking for a
            // synchronization request.
            Basis();
        }

        //Intervall: vom ThreadSynchroStart bis zum ThreadSynchroEnde
        public void ThreadSynchroStart()
        {
            // Sets the request flag first so the worker stops before its next Basis call, and
            // counts the nesting depth. Without a worker it returns at once. If the worker is busy
            // it waits 10 ms and then polls every 20 ms up to 100 times, about 2 s in all; if the
            // worker still has not gone idle it beeps, sets Pause and throws, and the exception is
            // caught and logged here, so the caller carries on with the request flag still set.
            ThreadSynchro = true;       //anfordern
            SynchroStarts++;

            if (Arbeitsthread == null)
                return;
            try
            {
                if (SynchroStatus == false && Arbeitsthread.IsAlive == true)    //warten auf Threadpause
                {
                    Thread.Sleep(10);
                    while (SynchroStatus == false)
                    {
                        Int32 i = 0;
                        do
                        {
                            Thread.Sleep(20);
                            if (SynchroStatus == true)
                                break;
                            i++;
                        } while (i < 100);
                        if (SynchroStatus == false)
                        {
                            System.Media.SystemSounds.Beep.Play();
                            BGlobals.Pause = true;
                            throw new Exception("keine Synchronisation in ThreadSynchroStart");
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc, false);
            }
        }

        /// <summary>
        /// Releases the request only when the outermost block ends: after two nested starts the
        /// first end leaves the count at 1 and the flag set, the second brings it to 0 and clears
        /// the flag. A surplus end call is absorbed by resetting the count to 0.
        /// </summary>
        public void ThreadSynchroEnde()
        {
            if (--SynchroStarts <= 0)
            {
                ThreadSynchro = false;      //freigeben
                SynchroStarts = 0;
            }
        }

        /// <summary>
        /// Sleep used by the worker that marks it idle for its duration, so UI handlers waiting in
        /// ThreadSynchroStart can go ahead during the sleep; afterwards the worker is marked busy
        /// again.
        /// </summary>
        public void Arbeitsthread_pausieren(Int32 Pausezeit)
        {
            SynchroStatus = true;
            Thread.Sleep(Pausezeit);
            SynchroStatus = false;
        }

        //------------------------------------------------------------------------------------------
        // Basisschleife
        //------------------------------------------------------------------------------------------
        void Basis()
        {
            // Counts the call in every case, then runs Programm when not paused, or when paused
            // but Pause_Aussetzen is set and no loaded image is shown. Otherwise InitZeit is set,
            // so once drawing resumes the per-second count starts fresh.
            Aufrufkontrolle();

            if (BGlobals.Pause == false || (BGlobals.Pause_Aussetzen == true && BGlobals.Image_Anzeige == false))
            {//Nur, wenn Programm nicht pausiert ist
                Programm();
            }
            else
            {
                InitZeit = true;
            }
        }

        //--------------------------------------------------------------------------------------------
        // Kontrolle der Ereignisabfragen pro Sekunde
        //--------------------------------------------------------------------------------------------
        void Aufrufkontrolle()
        {
            // Measures how often Basis runs per second and pulls BGlobals.AufrufFilterAnz toward
            // that rate. On the first call, or after InitZeit was set, it restarts the interval
            // start, the call counter and the seconds count.
            if (InitZeit == true)
            {
                Systemzeit = System.DateTime.Now;
                AufrufAnz = 0;
                Sekunden = 0;
                InitZeit = false;
            }

            DateTime Neuzeit = System.DateTime.Now;
            AufrufAnz++;

            //Kontrolle, ob 1s um ist
            if ((Systemzeit.Ticks / 10000) + 1000 <= (Neuzeit.Ticks / 10000))//Ticks/10000 entspricht Milliseckunde
            { //1s um
                // A second has passed once the start time in milliseconds (Ticks / 10000) plus
                // 1000 is reached; the next interval starts at the current time, not at exactly
                // one second after the previous start.
                Systemzeit = Neuzeit;
                Sekunden++;

                if (BGlobals.Pause == false)
                {//Nur, wenn Programm nicht pausiert ist
                    // Filter step is 2 % of the current filter value. Example: filter 1000 gives a
                    // step of 20; 1030 calls deviate by 30, more than 20 but not more than 60, so
                    // the filter moves one step to 1020; 1100 calls deviate by 100, more than
                    // three steps, so the filter jumps straight to 1100. A deviation of 20 or less
                    // leaves it unchanged.
                    Int32 FilterZuAbw = AufrufAnz - BGlobals.AufrufFilterAnz;
                    Int32 FilterWert = BGlobals.AufrufFilterAnz / 50;

                    // With a filter value below 50 the integer division gives a step of 0, so any
                    // non-zero deviation exceeds both thresholds and the filter is set directly to
                    // the measured count.
                    if (Math.Abs(FilterZuAbw) > FilterWert)
                    {//soll der Filter nachgestellt werden?
                        if (Math.Abs(FilterZuAbw) > 3 * FilterWert)   //Abweichung so stark?
                            BGlobals.AufrufFilterAnz = AufrufAnz;
                        else
                        {
                            if (FilterZuAbw > 0)
                                BGlobals.AufrufFilterAnz += FilterWert;
                            else
                                BGlobals.AufrufFilterAnz -= FilterWert;
                        }
                        // Keeps the filter from going negative after a downward step.
                        if (BGlobals.AufrufFilterAnz < 0)
                            BGlobals.AufrufFilterAnz = 0;
                    }
                }
                // The call counter restarts every second, also while paused, whereas the filter is
                // only adjusted when not paused.
                AufrufAnz = 0;
            }
        }

        //------------------------------------------------------------------------------------------
        // Erstes Beispielprogramm (kann überschrieben werden)
        //------------------------------------------------------------------------------------------
        protected virtual void Programm()
        {
            // Sample drawing routine meant to be overridden; it runs on the worker thread and
            // draws one random shape per call. Start and Stop are both picked in the top-left
            // quarter of the client area and Stop serves as width and height, so start plus size
            // stays below the full width and height of the panel.
            try
            {
                Point Start = new Point(), Stop = new Point();
                Rectangle Rechteck = new Rectangle();

                Start.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2);
                Start.Y = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2);
                Stop.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2);
                Stop.Y = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2);

                Rechteck.X = Start.X;
                Rechteck.Y = Start.Y;
                Rechteck.Width = Stop.X;
                Rechteck.Height = Stop.Y;

                // Colour comes from KnownColor values 0 to 167, pen width is 1 to 6 pixels, and
                // DarstFunkt 0 to 4 selects one of the five cases below.
                Color Zfarbe = Color.FromKnownColor((KnownColor)BGlobals.rand.Next(168));
                Pen Stift = new Pen(Zfarbe, BGlobals.rand.Next(6) + 1);
                Brush Pinsel = new SolidBrush(Zfarbe);
                Int32 DarstFunkt = BGlobals.rand.Next(5);
                switch (DarstFunkt)
                {
                    // Each shape is drawn twice: on the panel so it appears at once, and into the
                    // backing bitmap so PanelOnPaint can restore it after the window is covered or
                    // repainted.
                    case 0:
                        BGlobals.GDIPlus.DrawLine(Stift, Start, Stop);
                        BGlobals.BitmapGrafik.DrawLine(Stift, Start, Stop);
                        break;
                    case 1:
                        BGlobals.GDIPlus.DrawRectangle(Stift, Rechteck);
                        BGlobals.BitmapGrafik.DrawRectangle(Stift, Rechteck);
                        break;
                    case 2:
                        BGlobals.GDIPlus.DrawEllipse(Stift, Rechteck);
                        BGlobals.BitmapGrafik.DrawEllipse(Stift, Rechteck);
                        break;
                    case 3:
                        BGlobals.GDIPlus.FillRectangle(Pinsel, Rechteck);
                        BGlobals.BitmapGrafik.FillRectangle(Pinsel, Rechteck);
                        break;
                    case 4:
                        BGlobals.GDIPlus.FillEllipse(Pinsel, Rechteck);
                        BGlobals.BitmapGrafik.FillEllipse(Pinsel, Rechteck);
                        break;
                }
                // Pen and brush are created on every call and released here once the shape is
                // drawn.
                Stift.Dispose();
                Pinsel.Dispose();
            }
            catch (Exception exc)
            {
                // Errors are logged without leaving the worker loop, which calls Programm again on
                // its next pass.
                Ausnahmeprotokollierung(exc, false);
            }
        }

        //------------------------------------------------------------------------------------
        // Pause-Methode
        //------------------------------------------------------------------------------------
        public void Pause_Methode(Boolean Pause)
        {
            // Reflects a pause state in the menus and, when leaving pause while a loaded image is
            // shown, ends image mode. Calls from other threads are queued to the UI thread with
            // BeginInvoke and return at once.
            try
            {
                if (this.InvokeRequired)
                {
                    Pause_MethodeDelegate DelegatePM1 = new Pause_MethodeDelegate(Pause_Methode);
                    this.BeginInvoke(DelegatePM1, new Object[] { Pause });
                    return;
                }
                //Statusanzeige der Pause im Menü
                if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
                {
                    // Item 0 of the first main menu entry and item 0 of the context menu are the
                    // Pause entries built in ErzeugeFormMenues and ErzeugeKontextMenue; they are
                    // only updated when both menus exist.
                    BGlobals.BasisHauptMenue.MenuItems[0].MenuItems[0].Checked = Pause;
                    BGlobals.BasisKontextMenue.MenuItems[0].Checked = Pause;
                }
                //ggf. Animation stoppen
                if (BGlobals.Image_Anzeige == true && Pause == false)
                {
                    // Leaving image mode: a running GIF animation is stopped with the same handler
                    // that started it, then shown scrollbars of the image view are hidden; if none
                    // were shown, PanelOnResize is called directly to rebuild the drawing surfaces
                    // for the current panel size.
                    BGlobals.Image_Anzeige = false;
                    if (BGlobals.BasisBitmap != null)
                    {
                        if (ImageAnimator.CanAnimate(BGlobals.BasisBitmap) == true &&
                            ehAnimBitmap != null)
                        {//ggf. Animation stoppen
                            ImageAnimator.StopAnimate(BGlobals.BasisBitmap, this.ehAnimBitmap);
                        }
                    }
                    if (BGlobals.FormPanel != null)
                    {
                        if (BGlobals.VSProps.Visible == true || BGlobals.HSProps.Visible == true)
                        {
                            BGlobals.FormPanel.VerticalScroll.Visible = false;
                            BGlobals.VSProps.Visible = false;
                            BGlobals.FormPanel.HorizontalScroll.Visible = false;
                            BGlobals.HSProps.Visible = false;
                        }
                        else
                            PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
                    }
                }
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }
        }

        private delegate void Pause_MethodeDelegate(Boolean Pause);

        //------------------------------------------------------------------------------------
        // Fehlerausgabe
        //------------------------------------------------------------------------------------
        public void Ausnahmeprotokollierung(Exception exc, Boolean Messagebox)
        {
            // Null exceptions are ignored. Every other exception raises BGlobals.catch_Ausnahmen,
            // which OnClosed reports to the user, but only the first 25 are written to the shared
            // log, each as timestamp, message, and source followed by stack trace; with no writer
            // open nothing is written.
            if (exc == null)
                return;

            BGlobals.catch_Ausnahmen++;

            if (BGlobals.SWriter != null && BGlobals.catch_Ausnahmen <= 25)
            {
                BGlobals.SWriter.WriteLine(DateTime.Now.ToString());
                BGlobals.SWriter.WriteLine(exc.Message);
                BGlobals.SWriter.WriteLine(exc.Source + exc.StackTrace);
            }
        }

        //------------------------------------------------------------------------------------------
        // Lexen der Initialisierungsdateneingabe
        //------------------------------------------------------------------------------------------
        public virtual String Programm_Init(Int32 Aktion, String Filename)
        {
            // Reads (Aktion 1) or writes (Aktion 2) the binary settings file and returns its full
            // path, also after a failure. The file has a fixed 100-byte header: five Int32 values
            // and four Booleans, 24 bytes, followed by Boolean padding up to byte 100 reserved for
            // more parameters. Any other Aktion value opens no file and only returns the path.
            Boolean TestFlag = true;
            String PfadDateiname = Application.StartupPath + Filename;
            FileStream FStream = null;

            //------------------------------------------------------------------------------------------
            //ggf. Programmnummer an Dateinamen anhängen
            //------------------------------------------------------------------------------------------
            if (BGlobals.ProgrammNr > 1)
            {
                // With ProgrammNr above 1 the number is inserted before the extension, so program
                // 3 uses Init_Daten3.bin in the same folder; program 1 keeps the plain name.
                String Extension = System.IO.Path.GetFileNameWithoutExtension(PfadDateiname)
                    + BGlobals.ProgrammNr.ToString() + System.IO.Path.GetExtension(PfadDateiname);
                PfadDateiname = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(PfadDateiname), Extension);
            }

            //------------------------------------------------------------------------------------------
            //Datei öffnen
            //------------------------------------------------------------------------------------------
            try
            {
                if (Aktion == 1)
                {
                    // Open requires an existing file; Create replaces an existing one.
                    FStream = new System.IO.FileStream(PfadDateiname, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                }
                else if (Aktion == 2)
                {
                    FStream = new System.IO.FileStream(PfadDateiname, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                }
            }
            catch
            {
                // A missing or locked file only shows a localized warning (text row 1), and the
                // values already in BGlobals stay as they are.
                MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return PfadDateiname;
            }

            //------------------------------------------------------------------------------------------
            //Datei auslesen
            //------------------------------------------------------------------------------------------
            BinaryReader BReader = null;
            BinaryWriter BWriter = null;
            try
            {
                if (Aktion == 1)
                {   //Einlesen der Parameter
                    BReader = new System.IO.BinaryReader(FStream);

                    // The read order must match the write order below field by field; reading one
                    // field more or less would shift every later value.
                    BGlobals.GrafikQualitaet = BReader.ReadInt32();
                    BGlobals.PixelOffset = BReader.ReadInt32();
                    BGlobals.EreignisAbfrageMax = BReader.ReadInt32();
                    // The two Int32 slots written from User_Language and Help_Language are read
                    // but discarded, so this method does not restore the languages from the file.
                    Int32 Dummy_Int32 = BReader.ReadInt32();
                    Dummy_Int32 = BReader.ReadInt32();
                    BGlobals.BasisHauptMenueAnzeige = BReader.ReadBoolean();
                    BGlobals.StBarAnzeige = BReader.ReadBoolean();
                    BGlobals.Pause = BReader.ReadBoolean();
                    TestFlag = BReader.ReadBoolean();
                    // Skips the reserved padding. A file shorter than 100 bytes makes ReadBoolean
                    // throw at its end, which the catch below reports with text row 2.
                    while (FStream.Position < 100)   //reserviert für zusätzliche Parameter
                    {
                        TestFlag = BReader.ReadBoolean();
                    }

                    // Position after the header, 100 after a complete read, stored in BGlobals.
                    BGlobals.FileStreamPos = FStream.Position;
                }
                else if (Aktion == 2)
                {   //Schreiben der Parameter
                    BWriter = new System.IO.BinaryWriter(FStream);
                    BWriter.Write(BGlobals.GrafikQualitaet);
                    BWriter.Write(BGlobals.PixelOffset);
                    BWriter.Write(BGlobals.EreignisAbfrageMax);
                    BWriter.Write(BGlobals.User_Language);
                    BWriter.Write(BGlobals.Help_Language);
                    BWriter.Write(BGlobals.BasisHauptMenueAnzeige);
                    BWriter.Write(BGlobals.StBarAnzeige);
                    BWriter.Write(BGlobals.Pause);
                    BWriter.Write(BGlobals.TESTVERSION);
                    // Pads with Boolean bytes until the stream position reaches 100; after the
                    // nine fields (24 bytes) this writes 76 bytes, each holding TestFlag, which is
                    // true here.
                    while (FStream.Position < 100)   //reserviert für zusätzliche Parameter
                        BWriter.Write(TestFlag);
                }
            }
            catch
            {
                // Read errors show text row 2 and write errors text row 3; fields read before the
                // error keep their new values.
                if (Aktion == 1)
                    System.Windows.Forms.MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                else if (Aktion == 2)
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Closing the reader or writer also closes the underlying FileStream.
                if (Aktion == 1 && BReader != null)
                    BReader.Close();
                else if (Aktion == 2 && BWriter != null)
                    BWriter.Close();
            }
            return PfadDateiname;
        }

        //------------------------------------------------------------------------------------------
        // Erzeugung von Statusbar, Formpanel, Menüleisten
        //------------------------------------------------------------------------------------------
        protected void ErzeugeStatusBar(out StatusBar StBar)
        {
            // Creates the status bar on this form, hidden if the saved setting says so, with one
            // sunken panel that fills the width and shows localized text rows 2 and 3 as default
            // text and tooltip. The menu Select handlers later overwrite panel 0 with item hints,
            // and MenuCompleteHandler puts row 2 back.
            StBar = new System.Windows.Forms.StatusBar();
            if (BGlobals.StBarAnzeige == false)
                StBar.Hide();
            StBar.Parent = /*Form*/this;
            StBar.ShowPanels = true;

            StBar.Cursor = System.Windows.Forms.Cursors.Help;

            StatusBarPanel StBarPanel = new StatusBarPanel();
            StBarPanel.BorderStyle = System.Windows.Forms.StatusBarPanelBorderStyle.Sunken;
            StBarPanel.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 2];
            StBarPanel.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;

            StBarPanel.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
            StBar.Panels.Add(StBarPanel);
        }

        /// <summary>
        /// Creates the fill-docked drawing panel with AutoScroll off, so its scrollbars are driven
        /// only through the VScrollProperties and HScrollProperties objects returned here, and
        /// wires the panel's size, paint, mouse, scroll and layout events plus the form's Move
        /// event to the overridable handlers.
        /// </summary>
        protected void ErzeugeFormPanel(out Panel FormPanel, out VScrollProperties VSProps, out HScrollProperties HSProps)
        {
            FormPanel = new System.Windows.Forms.Panel();
            FormPanel.Parent = /*Form*/this;
            FormPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            FormPanel.AutoScroll = false;
            VSProps = new System.Windows.Forms.VScrollProperties(FormPanel);
            HSProps = new System.Windows.Forms.HScrollProperties(FormPanel);
            // SizeChanged is what rebuilds the Graphics and the backing bitmap after every size
            // change, through PanelOnResize.
            FormPanel.SizeChanged += new EventHandler(PanelOnResize);
            /*Form*/this.Move += new EventHandler(FormOnMove);
            FormPanel.Paint += new PaintEventHandler(PanelOnPaint);
            FormPanel.MouseDown += new MouseEventHandler(PanelOnMouseDown);
            FormPanel.MouseMove += new MouseEventHandler(PanelOnMouseMove);
            FormPanel.Scroll += new ScrollEventHandler(PanelOnScroll);
            FormPanel.Layout += new LayoutEventHandler(PanelOnLayout);
        }

        //Mono blendet Rollbalken eines Panels ohne AutoScroll beim Layout aus
        void PanelOnLayout(object obj, LayoutEventArgs lea)
        {
            // Only in image mode are the scrollbars recalculated through BasisProcs.Rollbalkenverw
            // after a layout pass.
            if (BGlobals.Image_Anzeige == true)
                BasisProcs.Rollbalkenverw();
        }

        //------------------------------------------------------------------------------------------
        // Erzeugung von Formenmenüs
        //------------------------------------------------------------------------------------------
        public virtual void ErzeugeFormMenues(ref MainMenu BasisHauptMenue, ref ContextMenu BasisKontextMenue, Int32 User_Language)
        {
            // Rebuilds the whole main menu in the given 1-based language, then the context menu.
            // Off the UI thread the call is queued with BeginInvoke and returns at once. The text
            // tables are indexed as [language, item, 0] for the caption and [language, item, 1]
            // for the status-bar hint, and the item count of each menu comes from their second
            // dimension.
            try
            {
                if (this.InvokeRequired)
                {
                    ErzeugeFormMenuesDelegate DelegateMenu2 = new ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
                    this.BeginInvoke(DelegateMenu2, new Object[] { BasisHauptMenue, BasisKontextMenue, User_Language });
                    return;
                }
                MainMenu NeuesHauptMenue = new MainMenu();
                Int32 Sprache = User_Language - 1;
                EventHandler ehHauptMenueOnSelect = new EventHandler(HauptMenueOnSelect);

                // Top-level entries: index 0 receives the program submenu, 1 the basis submenu and
                // 2 the help submenu, so this table needs at least three columns.
                MenuItem[] HauptMenues = new MenuItem[BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1); i++)
                {
                    HauptMenues[i] = new MenuItem(BASIS_MENUE_TEXTE.HauptMenueTexte[Sprache, i, 0]);
                    HauptMenues[i].Select += ehHauptMenueOnSelect;
                }
                // Popup is hooked only on the first entry, giving derived classes a place to
                // adjust the program menu before it opens.
                HauptMenues[0].Popup += new EventHandler(ProgrammMenueOnPopup);

                NeuesHauptMenue.MenuItems.AddRange(HauptMenues);

                EventHandler ehProgrammMenueOnClick = new EventHandler(ProgrammMenueOnClick);
                EventHandler ehProgrammMenueOnSelect = new EventHandler(ProgrammMenueOnSelect);
                MenuItem[] ProgrammMenues = new MenuItem[BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1); i++)
                {
                    ProgrammMenues[i] = new MenuItem(BASIS_MENUE_TEXTE.ProgrammMenueTexte[Sprache, i, 0], ehProgrammMenueOnClick);
                    ProgrammMenues[i].Select += ehProgrammMenueOnSelect;
                }
                // Entry 0 of the program menu is Pause: F3 triggers it, and its check mark starts
                // from the current Pause value.
                ProgrammMenues[0].Shortcut = System.Windows.Forms.Shortcut.F3;
                if (BGlobals.Pause == true)
                    ProgrammMenues[0].Checked = true;

                NeuesHauptMenue.MenuItems[0].MenuItems.AddRange(ProgrammMenues);

                EventHandler ehBasisMenueOnClick = new EventHandler(BasisMenueOnClick);
                EventHandler ehBasisMenueOnSelect = new EventHandler(BasisMenueOnSelect);
                MenuItem[] BasisMenues = new MenuItem[BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1); i++)
                {
                    BasisMenues[i] = new MenuItem(BASIS_MENUE_TEXTE.BasisMenueTexte[Sprache, i, 0], ehBasisMenueOnClick);
                    BasisMenues[i].Select += ehBasisMenueOnSelect;
                }
                // Shortcuts for basis entries 0 to 3 (data dialog, print, save, open as numbered
                // in Basismenues); entry 5 is the status bar toggle and starts checked from
                // StBarAnzeige.
                BasisMenues[0].Shortcut = System.Windows.Forms.Shortcut.CtrlB;
                BasisMenues[1].Shortcut = System.Windows.Forms.Shortcut.CtrlP;
                BasisMenues[2].Shortcut = System.Windows.Forms.Shortcut.CtrlS;
                BasisMenues[3].Shortcut = System.Windows.Forms.Shortcut.CtrlL;
                BasisMenues[5].Checked = BGlobals.StBarAnzeige;

                NeuesHauptMenue.MenuItems[1].MenuItems.AddRange(BasisMenues);

                EventHandler ehHilfeMenueOnClick = new EventHandler(HilfeMenueOnClick);
                EventHandler ehHilfeMenueOnSelect = new EventHandler(HilfeMenueOnSelect);
                MenuItem[] HilfeMenues = new MenuItem[BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1); i++)
                {
                    HilfeMenues[i] = new MenuItem(BASIS_MENUE_TEXTE.HilfeMenueTexte[Sprache, i, 0], ehHilfeMenueOnClick);
                    HilfeMenues[i].Select += ehHilfeMenueOnSelect;
                }
                NeuesHauptMenue.MenuItems[2].MenuItems.AddRange(HilfeMenues);

                EventHandler ehSpracheMenueOnClick = new EventHandler(SpracheMenueOnClick);
                EventHandler ehSpracheMenueOnSelect = new EventHandler(SpracheMenueOnSelect);
                MenuItem[] SpracheMenues = new MenuItem[BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1); i++)
                {
                    SpracheMenues[i] = new MenuItem(BASIS_MENUE_TEXTE.SpracheMenueTexte[Sprache, i, 0], ehSpracheMenueOnClick);
                    SpracheMenues[i].Select += ehSpracheMenueOnSelect;
                    SpracheMenues[i].RadioCheck = true;
                }
                // The item at User_Language - 1 gets the radio check. These items become the
                // submenu of help entry 0.
                SpracheMenues[Sprache].Checked = true;
                NeuesHauptMenue.MenuItems[2].MenuItems[0].MenuItems.AddRange(SpracheMenues);

                EventHandler ehHtSpracheMenueOnClick = new EventHandler(HilfeTextSpracheMenueOnClick);
                EventHandler ehHtSpracheMenueOnSelect = new EventHandler(HilfeTextSpracheMenueOnSelect);
                MenuItem[] HtSpracheMenues = new MenuItem[BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1); i++)
                {
                    HtSpracheMenues[i] = new MenuItem(BASIS_MENUE_TEXTE.HtSpracheMenueTexte[Sprache, i, 0], ehHtSpracheMenueOnClick);
                    HtSpracheMenues[i].Select += ehHtSpracheMenueOnSelect;
                    HtSpracheMenues[i].RadioCheck = true;
                }
                // Help-text language items go under entry 6 of that language submenu, so the
                // language table needs at least seven columns; the item at Help_Language - 1 is
                // checked.
                HtSpracheMenues[BGlobals.Help_Language - 1].Checked = true;
                NeuesHauptMenue.MenuItems[2].MenuItems[0].MenuItems[6].MenuItems.AddRange(HtSpracheMenues);

                //Wenn die Abänderungen durchgeführt sind, Formmenü setzen
                if (BGlobals.BasisHauptMenueAnzeige == true)
                    /*Form*/this.Menu = NeuesHauptMenue;
                // The old menu is disposed only after the new one is fully built and, if menus are
                // shown, already attached to the form. When BasisHauptMenueAnzeige is false the
                // new menu is kept in BGlobals but not attached.
                if (BasisHauptMenue != null)
                    BasisHauptMenue.Dispose();
                BasisHauptMenue = NeuesHauptMenue;
                // Title and status-bar texts switch to the new language here; BGlobals.StBar must
                // already exist, which OnLoad ensures by creating the status bar before the menus.
                Titeltext();
                StatusBarPanel StBarPanel = BGlobals.StBar.Panels[0];
                StBarPanel.Text = BASIS_TEXTE.BasisTexte[User_Language - 1, 2];
                StBarPanel.ToolTipText = BASIS_TEXTE.BasisTexte[User_Language - 1, 3];

                // The context menu is rebuilt last, in the same language.
                ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }
        }

        /// <summary>
        /// Delegate with the same signature, used to queue the call through BeginInvoke.
        /// </summary>
        private delegate void ErzeugeFormMenuesDelegate(ref MainMenu BasisHauptMenue, ref ContextMenu BasisKontextMenue, Int32 User_Language);

        public virtual void ErzeugeKontextMenue(ref ContextMenu BasisKontextMenue, Int32 User_Language)
        {
            try
            {
                // Disposes the previous context menu, builds one item per column of
                // KontextMenueTexte with click and select handlers, checks item 0 (Pause) when
                // already paused, and installs the result as the form's ContextMenu with
                // KontextMenueOnPopup attached. The indexes in KontextMenueOnClick follow the
                // order built here.
                if (BasisKontextMenue != null)
                    BasisKontextMenue.Dispose();
                BasisKontextMenue = new ContextMenu();
                Int32 Sprache = User_Language - 1;

                EventHandler ehKontextMenueOnClick = new EventHandler(KontextMenueOnClick);
                EventHandler ehKontextMenueOnSelect = new EventHandler(KontextMenueOnSelect);
                MenuItem[] KontextMenues = new MenuItem[BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
                for (int i = 0; i < BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++)
                {
                    KontextMenues[i] = new MenuItem(BASIS_MENUE_TEXTE.KontextMenueTexte[Sprache, i, 0], ehKontextMenueOnClick);
                    KontextMenues[i].Select += ehKontextMenueOnSelect;
                    KontextMenues[i].RadioCheck = false;
                }
                if (BGlobals.Pause == true)    //Pause von Anfang an
                    KontextMenues[0].Checked = true;
                BasisKontextMenue.MenuItems.AddRange(KontextMenues);

                ContextMenu = BasisKontextMenue;
                ContextMenu.Popup += new EventHandler(KontextMenueOnPopup);
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }
        }

        //------------------------------------------------------------------------------------------
        // Laden des Programms
        //------------------------------------------------------------------------------------------
        protected override void OnLoad(EventArgs ea)
        {
            // Startup sequence. InitializeComponent runs here rather than in the constructor; this
            // first try block sets up title, exception log and saved settings, and a failure in it
            // is logged while the second block still runs.
            try
            {
                InitializeComponent();
                DirectoryPath = Application.StartupPath;
                Titeltext();

                //------------------------------------------------------------------------------------------
                //Exception StreamWriter
                //------------------------------------------------------------------------------------------
                if (MdiParent != null)
                foreach (Form mdiChild in MdiParent.MdiChildren)
                {//schon haupt-Form vorhanden?(ggf. über Teilform)
                    // Each MDI sibling is cast to BASISPROJEKT, so every child of the parent must
                    // derive from this class; the first sibling with an open writer shares it, so
                    // all windows log into one file.
                    if (((BASISPROJEKT)mdiChild).BGlobals.SWriter != null)
                    {//ja
                        BGlobals.SWriter = ((BASISPROJEKT)mdiChild).BGlobals.SWriter;
                        break;
                    }
                }
                if (BGlobals.SWriter == null)
                {//Schreibzugriffobjekt muss also für Ausnahmeprotokollierung erzeugt werden
                    // Log file lies next to the executable; once it exceeds 1,000,000 bytes it is
                    // started over, otherwise new entries are appended.
                    String DateiPfad = Application.StartupPath + "\\MDIFormen_Exceptions.txt";
                    System.IO.FileInfo finfo = new System.IO.FileInfo(DateiPfad);
                    if (finfo.Exists && (finfo.Length > 1000000))
                        BGlobals.SWriter = new System.IO.StreamWriter(DateiPfad, false); //neu erstellen
                    else
                        BGlobals.SWriter = new System.IO.StreamWriter(DateiPfad, true); //an schon vorhandene Datei anhängen
                    // AutoFlush writes every line at once, so entries survive an abrupt end of the
                    // process.
                    BGlobals.SWriter.AutoFlush = true;
                }

                //------------------------------------------------------------------------------------------
                //Parameter einlesen
                //------------------------------------------------------------------------------------------
                Programm_Init(1, Init_Dateiname);

                //Anwendungssymbol (ab FW 3.5)
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BASISPROJEKT));
                // Window icon from the form's resources under the name Basis1; if that entry is
                // missing or not an Icon, the as-cast yields null instead of throwing.
                Icon = resources.GetObject("Basis1") as Icon;
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }

            // Order matters: the panel must exist before PanelOnResize, the status bar before
            // ErzeugeFormMenues writes its panel text, and the drawing surfaces before the worker
            // starts, since MT_Programmschleife waits for them. The settings read above already
            // decide whether the status bar is hidden and the menu attached.
            try
            {
                //Handler für Menue-Hilfefenster ausblenden
                MenuComplete += new EventHandler(MenuCompleteHandler);

                // The out and ref arguments point directly at BGlobals fields, so the created
                // objects land in the shared state.
                ErzeugeFormPanel(out BGlobals.FormPanel, out BGlobals.VSProps, out BGlobals.HSProps);
                ErzeugeStatusBar(out BGlobals.StBar);
                ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
                // This call also creates GDIPlus and the backing bitmap that the worker waits for.
                PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);    //Zeichenfläche auch ohne Größenänderung (Statusleiste ausgeblendet)

                //------------------------------------------------------------------------------------------
                //Thread erzeugen und starten
                //------------------------------------------------------------------------------------------
                Arbeitsthread = new Thread(new ThreadStart(MT_Programmschleife));
                // The thread is named after the window title set earlier in OnLoad.
                Arbeitsthread.Name = this.Text; //Multithreading: Beginn Hauptthread
                Arbeitsthread.Start();
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }
        }

        //hier wird bei Minimieren der Argument OnResize-FormWindowState.Minimized verarbeitet
        //------------------------------------------------------------------------------------------
        // OnResize-Methoden der Form und der (Client-)Panels
        //------------------------------------------------------------------------------------------
        protected override void OnResize(EventArgs ea)
        {
            // Minimizing sets SymbolSize and skips the base handling; the next resize, the
            // restore, clears it and also skips the base call, so only resizes of a visible window
            // reach base.OnResize. Titeltext with Symbol uses this flag to choose which title
            // applies.
            if (FormWindowState.Minimized == /*Form*/this.WindowState)
            {
                BGlobals.SymbolSize = true;
                return;
            }
            if (BGlobals.SymbolSize == true)
            {
                BGlobals.SymbolSize = false;
                return;
            }
            base.OnResize(ea);
        }

        //------------------------------------------------------------------------------------------
        // OnResize-Methoden der Panels
        //------------------------------------------------------------------------------------------
        protected virtual void PanelOnResize(object obj, EventArgs ea)
        {
            // Runs under the synchronization block because it replaces the Graphics objects the
            // worker draws on. A new screen Graphics is always created for the panel, and its
            // client size is cached in GDIPlusClientSize for Programm and OnMouseWheel.
            ThreadSynchroStart();   //Multithreading: Beginn Synchroblock
            if (this.BGlobals.GDIPlus != null)
            {
                this.BGlobals.GDIPlus.Dispose();
                this.BGlobals.GDIPlus = null;
            }
            this.BGlobals.GDIPlus = this.BGlobals.FormPanel.CreateGraphics();
            //Größe des zum Zeichnen zur Verfügung stehenden Clientbereichs(um Invalidate-Methode im Paint-Event zu verringern)
            this.BGlobals.GDIPlusClientSize = this.BGlobals.FormPanel.ClientSize;
            // Quality mapping used for both settings: Default gives None, High gives AntiAlias
            // (Half for pixel offset), Highest HighQuality, Low HighSpeed; any other stored number
            // leaves the Graphics defaults.
            if (BGlobals.GrafikQualitaet == (int)Quality.Default)
                this.BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            else if (BGlobals.GrafikQualitaet == (int)Quality.High)
                this.BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            else if (BGlobals.GrafikQualitaet == (int)Quality.Highest)
                this.BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            else if (BGlobals.GrafikQualitaet == (int)Quality.Low)
                this.BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

            if (BGlobals.PixelOffset == (int)Quality.Default)
                this.BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
            else if (BGlobals.PixelOffset == (int)Quality.High)
                this.BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
            else if (BGlobals.PixelOffset == (int)Quality.Highest)
                this.BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
            else if (BGlobals.PixelOffset == (int)Quality.Low)
                this.BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

            // Only in plain drawing mode is the backing bitmap replaced by a blank one of the new
            // client size, so everything drawn before is dropped on each resize; in image mode the
            // bitmap is kept and only the scrollbars are recalculated, and in graphic mode the
            // bitmap is kept as well.
            if (BGlobals.Grafik_Anzeige == false && BGlobals.Image_Anzeige == false)
            {
                if (BGlobals.BasisBitmap != null)
                {
                    BGlobals.BasisBitmap.Dispose();
                    BGlobals.BasisBitmap = null;
                }
                if (BGlobals.BitmapGrafik != null)
                {
                    BGlobals.BitmapGrafik.Dispose();
                    BGlobals.BitmapGrafik = null;
                }
                try
                {
                    // The bitmap takes its resolution from the screen Graphics. A zero width or
                    // height, for example a panel collapsed to nothing, makes the constructor
                    // throw and leads to the catch below.
                    BGlobals.BasisBitmap = new Bitmap(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height, BGlobals.GDIPlus);
                    BGlobals.BitmapGrafik = Graphics.FromImage(BGlobals.BasisBitmap);
                    // Same quality mapping as for the screen Graphics, so both surfaces render
                    // alike.
                    if (BGlobals.GrafikQualitaet == (int)Quality.Default)
                        BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    else if (BGlobals.GrafikQualitaet == (int)Quality.High)
                        BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    else if (BGlobals.GrafikQualitaet == (int)Quality.Highest)
                        BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    else if (BGlobals.GrafikQualitaet == (int)Quality.Low)
                        BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

                    if (BGlobals.PixelOffset == (int)Quality.Default)
                        BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
                    else if (BGlobals.PixelOffset == (int)Quality.High)
                        BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
                    else if (BGlobals.PixelOffset == (int)Quality.Highest)
                        BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    else if (BGlobals.PixelOffset == (int)Quality.Low)
                        BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
                }
                catch
                {   //Ausnahme: Ersatzanzeige, damit Programm nicht abstürzt
                    // After a failure both bitmap objects are null; Programm's draw calls then
                    // throw and are logged until a later resize succeeds.
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    if (BGlobals.BasisBitmap != null)
                    {
                        BGlobals.BasisBitmap.Dispose();
                        BGlobals.BasisBitmap = null;
                    }
                    if (BGlobals.BitmapGrafik != null)
                    {
                        BGlobals.BitmapGrafik.Dispose();
                        BGlobals.BitmapGrafik = null;
                    }
                }
                finally
                {
                    // Ends the block for both outcomes of the bitmap creation; the other branch
                    // ends it directly.
                    ThreadSynchroEnde();    //Multithreading: Ende Synchroblock
                }
            }
            else
            {
                if (BGlobals.Image_Anzeige == true)
                    BasisProcs.Rollbalkenverw();
                ThreadSynchroEnde();    //Multithreading: Ende Synchroblock
            }
        }

        /// <summary>
        /// Lets other classes of the assembly force a rebuild of the drawing surfaces without a
        /// size change.
        /// </summary>
        internal void PanelNeuZeichnen()
        {
            PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
        }

        protected virtual void FormOnMove(object obj, EventArgs ea)
        {
        }

        /// <summary>
        /// Restores the panel from the backing bitmap under the synchronization block. In graphic
        /// or image mode the bitmap is drawn shifted by the negated scroll positions: horizontal
        /// value 120 and vertical value 40 put its top-left corner at (-120, -40), so the scrolled
        /// part is visible; otherwise it is drawn at the origin.
        /// </summary>
        protected virtual void PanelOnPaint(object obj, PaintEventArgs pea)
        {
            try
            {
                ThreadSynchroStart();	//Multithreading: Beginn Synchroblock
                // Draws through the shared BGlobals.GDIPlus, not the Graphics from the paint
                // arguments, and does nothing while no backing bitmap exists.
                if (BGlobals.BasisBitmap != null)
                {
                    if (BGlobals.Grafik_Anzeige == true || BGlobals.Image_Anzeige == true)
                    {
                        Point Ziel = new Point(-BGlobals.HSProps.Value, -BGlobals.VSProps.Value);
                        Rectangle DatenRahmen = new Rectangle(Ziel, BGlobals.BasisBitmap.Size);
                        BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, DatenRahmen);
                    }
                    else
                        BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
                }
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }
            finally
            {
                ThreadSynchroEnde();	//Multithreading: Ende Synchroblock
            }
        }

        //------------------------------------------------------------------------------------------
        // OnMouseWheel/OnMouseMove/OnKeyDown-Methode der Panels
        //------------------------------------------------------------------------------------------
        //Feuerungsreihenfolge: WndProc|OnMouseWheel|OnMouseEnter
        protected override void OnMouseWheel(MouseEventArgs mea)
        {
            // Mouse in the upper half of the cached client height scrolls vertically, in the lower
            // half horizontally, by the raw wheel delta. Example: vertical value 0, maximum 500,
            // delta 120 gives 120; a value of 450 would become 570 and be clamped to 500. The
            // panel is only invalidated when a value actually changed.
            Int32 Y = BGlobals.VSProps.Value, X = BGlobals.HSProps.Value;
            if (mea.Y <= BGlobals.GDIPlusClientSize.Height / 2)
                Y += mea.Delta;
            else
                X += mea.Delta;

            if (Y < BGlobals.VSProps.Minimum)
                Y = BGlobals.VSProps.Minimum;
            if (Y > BGlobals.VSProps.Maximum)
                Y = BGlobals.VSProps.Maximum;
            if (X < BGlobals.HSProps.Minimum)
                X = BGlobals.HSProps.Minimum;
            if (X > BGlobals.HSProps.Maximum)
                X = BGlobals.HSProps.Maximum;


            if (Y != BGlobals.VSProps.Value || X != BGlobals.HSProps.Value)
            {
                BGlobals.VSProps.Value = Y;
                BGlobals.HSProps.Value = X;
                BGlobals.FormPanel.Invalidate();
            }
        }

        /// <summary>
        /// Right button pauses the program; other buttons do nothing here.
        /// </summary>
        protected virtual void PanelOnMouseDown(object obj, MouseEventArgs mea)
        {
            if (mea.Button == System.Windows.Forms.MouseButtons.Right)  //kein Idle
                BGlobals.Pause = true;
        }

        protected virtual void PanelOnMouseMove(object obj, MouseEventArgs mea)
        {
        }

        /// <summary>
        /// The orientation-specific helper in BasisProcs updates the scroll state and reports
        /// through ScrollUpd whether a repaint is needed.
        /// </summary>
        protected virtual void PanelOnScroll(object obj, ScrollEventArgs sea)
        {
            Boolean ScrollUpd = false;
            if (sea.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {   //->Scrollbar vertikal wurde bewegt
                BasisProcs.VertRollbalken(sea, out ScrollUpd);
            }
            else if (sea.ScrollOrientation == ScrollOrientation.HorizontalScroll)
            {//->Scrollbar horizontal wurde bewegt
                BasisProcs.HorzRollbalken(sea, out ScrollUpd);
            }
            if (ScrollUpd == true)
                BGlobals.FormPanel.Invalidate();
        }

        /// <summary>
        /// Keyboard control of the view. With Ctrl held, arrows use SmallChange when a scrollbar is
        /// visible and move the mouse cursor by 5 pixels when not; without Ctrl they use
        /// LargeChange or 20 pixels. Home and End jump to the limits of visible bars, Page Down and
        /// Page Up step vertically by LargeChange, and the Pause key sets Pause.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs kea)
        {
            Int32 Y = BGlobals.VSProps.Value, X = BGlobals.HSProps.Value;
            Point MausPos = Cursor.Position, MausVer = Point.Empty;
            //Tastensteuerung
            Int32 TastVerschieb = kea.Control == true ? 5 : 20;
            MausVer.X = kea.Control == true ? BGlobals.HSProps.SmallChange : BGlobals.HSProps.LargeChange;    //kleine/große Schritte
            MausVer.Y = kea.Control == true ? BGlobals.VSProps.SmallChange : BGlobals.VSProps.LargeChange;
            //--Taste Pause
            if (kea.KeyCode == System.Windows.Forms.Keys.Pause)
                BGlobals.Pause = true;
            if (kea.KeyCode == System.Windows.Forms.Keys.Home)
            {
                if (BGlobals.HSProps.Visible == true)
                    X = BGlobals.HSProps.Minimum;
                if (BGlobals.VSProps.Visible == true)
                    Y = BGlobals.VSProps.Minimum;
            }
            if (kea.KeyCode == System.Windows.Forms.Keys.End)
            {
                if (BGlobals.HSProps.Visible == true)
                    X = BGlobals.HSProps.Maximum;
                if (BGlobals.VSProps.Visible == true)
                    Y = BGlobals.VSProps.Maximum;
            }
            if (kea.KeyCode == System.Windows.Forms.Keys.Next)
            {
                if (BGlobals.VSProps.Visible == true)	//PgDn
                    Y = Math.Min(BGlobals.VSProps.Maximum, Y + BGlobals.VSProps.LargeChange);
            }
            if (kea.KeyCode == System.Windows.Forms.Keys.Prior)
            {
                if (BGlobals.VSProps.Visible == true)	//PgUp
                    Y = Math.Max(BGlobals.VSProps.Minimum, Y - BGlobals.VSProps.LargeChange);
            }
            if (kea.KeyCode == System.Windows.Forms.Keys.Right || kea.KeyCode == System.Windows.Forms.Keys.NumPad6)
            {
                if (BGlobals.HSProps.Visible == true)
                    X = Math.Min(BGlobals.HSProps.Maximum, X + MausVer.X);
                else    //Cursor bewegen
                    MausPos.X += TastVerschieb;
            }
            if (kea.KeyCode == System.Windows.Forms.Keys.Left || kea.KeyCode == System.Windows.Forms.Keys.NumPad4)
            {
                if (BGlobals.HSProps.Visible == true)
                    X = Math.Max(BGlobals.HSProps.Minimum, X - MausVer.X);
                else    //Cursor bewegen
                    MausPos.X -= TastVerschieb;
            }
            if (kea.KeyCode == System.Windows.Forms.Keys.Down || kea.KeyCode == System.Windows.Forms.Keys.NumPad2)
            {
                if (BGlobals.VSProps.Visible == true)
                    Y = Math.Min(BGlobals.VSProps.Maximum, Y + MausVer.Y);
                else    //Cursor bewegen
                    MausPos.Y += TastVerschieb;
            }
            if (kea.KeyCode == System.Windows.Forms.Keys.Up || kea.KeyCode == System.Windows.Forms.Keys.NumPad8)
            {
                if (BGlobals.VSProps.Visible == true)
                    Y = Math.Max(BGlobals.VSProps.Minimum, Y - MausVer.Y);
                else    //Cursor bewegen
                    MausPos.Y -= TastVerschieb;
            }

            // Final clamp to the scrollbar ranges; the positions are only written, and the panel
            // only repainted, when X or Y differs from the current values.
            if (Y < BGlobals.VSProps.Minimum)
                Y = BGlobals.VSProps.Minimum;
            if (Y > BGlobals.VSProps.Maximum)
                Y = BGlobals.VSProps.Maximum;
            if (X < BGlobals.HSProps.Minimum)
                X = BGlobals.HSProps.Minimum;
            if (X > BGlobals.HSProps.Maximum)
                X = BGlobals.HSProps.Maximum;
            if (Y != BGlobals.VSProps.Value || X != BGlobals.HSProps.Value)
            {
                BGlobals.VSProps.Value = Y;
                BGlobals.HSProps.Value = X;
                BGlobals.FormPanel.Invalidate();
            }
            // The cursor is always written back; unless an arrow key moved it, this is the
            // position read at the start.
            Cursor.Position = MausPos;
        }

        //------------------------------------------------------------------------------------------
        // OnCloses-Methode
        //------------------------------------------------------------------------------------------

        protected override void OnClosed(EventArgs ea)
        {
            // Settings are written first, then the worker loop is told to stop and up to 3 seconds
            // are allowed for the thread to end. The count of logged exceptions is shown whether
            // or not the thread ended.
            Programm_Init(2, Init_Dateiname);
            ProgLoop = false; //Multithreading: Ende Hauptthread
            
            try
            {
                Boolean BeendeOK = Arbeitsthread.Join(3000);
                
                if (BGlobals.catch_Ausnahmen > 0)
                    MessageBox.Show(BGlobals.catch_Ausnahmen + BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 5],
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                // Graphics, bitmaps, panel, status bar and menus are released only when the worker
                // has ended, since a still-running worker may draw on them.
                if (BeendeOK == true)
                {
                    if (BGlobals.GDIPlus != null)
                    {
                        BGlobals.GDIPlus.Dispose();
                        BGlobals.GDIPlus = null;
                    }
                    if (BGlobals.BasisBitmap != null)
                    {
                        if (ImageAnimator.CanAnimate(this.BGlobals.BasisBitmap) == true &&
                            this.ehAnimBitmap != null)
                        {//ggf. Animation stoppen
                            ImageAnimator.StopAnimate(/*Image*/BGlobals.BasisBitmap, this.ehAnimBitmap);
                        }
                        BGlobals.BasisBitmap.Dispose();
                        BGlobals.BasisBitmap = null;
                    }
                    if (BGlobals.BitmapGrafik != null)
                    {
                        BGlobals.BitmapGrafik.Dispose();
                        BGlobals.BitmapGrafik = null;
                    }
                    if (BGlobals.FormPanel != null)
                    {
                        BGlobals.FormPanel.Dispose();
                        BGlobals.FormPanel = null;
                    }
                    if (BGlobals.StBar != null)
                    {
                        BGlobals.StBar.Dispose();
                        BGlobals.StBar = null;
                    }
                    if (BGlobals.BasisHauptMenue != null)
                    {
                        BGlobals.BasisHauptMenue.Dispose();
                        BGlobals.BasisHauptMenue = null;
                    }
                    if (BGlobals.BasisKontextMenue != null)
                    {
                        BGlobals.BasisKontextMenue.Dispose();
                        BGlobals.BasisKontextMenue = null;
                    }
                    //StreamWriter für Ausnahmeprotokollierung (nur bei letzter Form)
                    if ((MdiParent == null || MdiParent.MdiChildren.Length <= 1) && BGlobals.SWriter != null)
                    {
                        // The log writer is shared among MDI windows, so only the last remaining
                        // child, or a window without MDI parent, closes it.
                        BGlobals.SWriter.Close();
                        BGlobals.SWriter.Dispose();
                        BGlobals.SWriter = null;
                    }
                }
            }
            catch
            {
            }
        }

        //------------------------------------------------------------------------------------------
        // Dispose-Methode
        //------------------------------------------------------------------------------------------

        protected override void Dispose(Boolean disposing)
        {
            // Standard Forms pattern: managed components are disposed only on an explicit Dispose,
            // not from the finalizer.
            if (disposing)
            {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        //------------------------------------------------------------------------------------------
        // EventHandler-Methoden zum Schließen der Menüs verlegen
        //------------------------------------------------------------------------------------------
        //Feuerungsreihenfolge: MenuComplete|Select|Close
        public virtual void MenuCompleteHandler(object obj, EventArgs ea)
        {
            // When a menu closes, the hint set by the Select handlers is replaced by default text
            // row 2 of the current language.
            BGlobals.StBar.Panels[0].Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 2];
        }

        //------------------------------------------------------------------------------------------
        // EventHandler-Methoden zum Schließen der Menüs(HauptMenues,KontextMenues)
        //------------------------------------------------------------------------------------------
        //Feuerungsreihenfolge: Select|Click
        protected virtual void HauptMenueOnSelect(object obj, EventArgs ea)
        {
            // In an MDI child the form's menu is merged behind the parent's entries, so the index
            // is shifted back by the number of foreign entries. Example: 2 parent entries and 3
            // own ones give Count 5; the first own entry has Index 2, and 2 - 5 + 3 = 0. Without
            // merging Count equals the own count and the index stays as it is.
            MenuItem item = (MenuItem)obj;
            //im MDI-Fenster stehen die eigenen Hauptmenüs hinter denen des Hauptfensters
            Int32 Index = item.Index - item.Parent.MenuItems.Count + BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1);
            BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.HauptMenueTexte[BGlobals.User_Language - 1, Index, 1];
        }

        //------------------------------------------------------------------------------------------
        // EventHandler-Methoden des ProgrammMenues
        //------------------------------------------------------------------------------------------
        public virtual void ProgrammMenueOnClick(object obj, EventArgs ea)
        {
            // Only entry 0 (Pause) does anything; it toggles BGlobals.Pause, which the worker
            // checks on its next Basis call.
            Int32 Index = ((MenuItem)obj).Index;
            if (Index == 0) //Pause
                BGlobals.Pause = !BGlobals.Pause;
        }

        /// <summary>
        /// Empty hook called before the program menu opens.
        /// </summary>
        protected virtual void ProgrammMenueOnPopup(object obj, EventArgs ea)
        {
        }

        protected virtual void ProgrammMenueOnSelect(object obj, EventArgs ea)
        {
            // The Select handlers of all submenus show column 1 of their text table, the hint, for
            // the highlighted item in the status bar.
            MenuItem item = (MenuItem)obj;
            BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.ProgrammMenueTexte[BGlobals.User_Language - 1, item.Index, 1];
        }

        //------------------------------------------------------------------------------------------
        // EventHandler-Methoden des KontextMenues
        //------------------------------------------------------------------------------------------
        protected virtual void KontextMenueOnClick(object obj, EventArgs ea)
        {
            // Indexes follow the context menu table order: 0 toggles Pause, 2 opens the data
            // dialog modally and disposes it afterwards, 3 prints and 4 saves the bitmap; 1 and
            // any further items do nothing.
            switch (((MenuItem)obj).Index)
            {
                case 0: //Pause
                    BGlobals.Pause = !BGlobals.Pause;
                    break;
                case 2:	//Dialogdaten
                    // The dialog receives the shared BGlobals, and ShowDialog blocks until it is
                    // closed.
                    BDialog = new BASIS_DIALOG(BGlobals);
                    BDialog.Owner = /*Form*/this;
                    BDialog.ShowDialog();
                    BDialog.Dispose();
                    BDialog = null;
                    break;
                case 3:
                    BasisBitmapDrucken();
                    break;
                case 4:
                    BasisBitmapSpeichern();
                    break;
                case 1:
                    break;
                default:
                    break;
            }
        }

        protected virtual void KontextMenueOnPopup(object obj, EventArgs ea)
        {
        }

        protected virtual void KontextMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem item = (MenuItem)obj;
            BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, item.Index, 1];
        }

        //------------------------------------------------------------------------------------------
        // EventHandler-Methoden des BasisMenues
        //------------------------------------------------------------------------------------------
        protected virtual void BasisMenueOnClick(object obj, System.EventArgs ea)
        {
            // Indexes match the Basismenues values; entry 4 has no case. Opening, printing and
            // saving each set Pause first inside their own methods.
            switch (((MenuItem)obj).Index)
            {
                case (int)Basismenues.Datenfelder:	//Dialogdaten
                    BDialog = new BASIS_DIALOG(BGlobals);
                    BDialog.Owner = /*Form*/this;
                    BDialog.ShowDialog();
                    BDialog.Dispose();
                    BDialog = null;
                    break;
                case (int)Basismenues.Drucken:      //drucken
                    BasisBitmapDrucken();
                    break;
                case (int)Basismenues.Speichern:    //speichern
                    BasisBitmapSpeichern();
                    break;
                case (int)Basismenues.OeffnenBild:  //öffnen
                    BasisBitmapLaden();
                    break;
                case (int)Basismenues.Statusbaranz: //Statusbaranz
                    // The status bar toggle also stores the new state in StBarAnzeige, which
                    // OnClosed writes to the settings file.
                    BGlobals.StBar.Visible = !BGlobals.StBar.Visible;
                    BGlobals.StBarAnzeige = BGlobals.StBar.Visible;
                    break;
                default:
                    break;
            }
        }

        protected virtual void BasisMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem item = (MenuItem)obj;
            BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.BasisMenueTexte[BGlobals.User_Language - 1, item.Index, 1];
        }

        //------------------------------------------------------------------------------------------
        // EventHandler-Methoden des HilfeMenues
        //------------------------------------------------------------------------------------------
        public virtual void HilfeMenueOnClick(object obj, System.EventArgs ea)
        {
            // Help topics and the menu page open a compiled help file chosen by Help_Language and
            // passed as a plain file name; a Help_Language outside 1 to 7 opens nothing.
            Int32 Index = ((MenuItem)obj).Index;
            switch (Index)
            {
                case (int)Hilfemenues.HilfeThemen:   //Hilfe Themen
                    switch (BGlobals.Help_Language)
                    {
                        case (int)HelpSprachen.Deutsch:     //Deutsch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_Deutsch.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HelpSprachen.Englisch:    //Englisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_English.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HelpSprachen.Spanisch:    //Spanisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_Spanish.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HelpSprachen.Portugiesisch:    //Portugiesisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_Portuguese.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HelpSprachen.Italienisch:    //Italienisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_Italian.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HelpSprachen.Franzoesisch:    //Franzoesisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_French.chm", HelpNavigator.TableOfContents);
                            break;
                        case (int)HelpSprachen.Andere:    //Chinesisch,Türkisch,Russisch...
                            Help.ShowHelp(/*Form*/this, "Basis3_0_other.chm", HelpNavigator.TableOfContents);
                            break;
                        default:    //soll nicht vorkommen
                            break;
                    }
                    break;
                case (int)Hilfemenues.Hmenues:	//Menues
                    switch (BGlobals.Help_Language)
                    {
                        case (int)HelpSprachen.Deutsch:		    //Deutsch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_Deutsch.chm", @"html/Menue.htm");
                            break;
                        case (int)HelpSprachen.Englisch:	    //Englisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_English.chm", @"html/Menue.htm");
                            break;
                        case (int)HelpSprachen.Spanisch:	    //Spanisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_Spanish.chm", @"html/Menue.htm");
                            break;
                        case (int)HelpSprachen.Portugiesisch:	//Portugiesisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_Portuguese.chm", @"html/Menue.htm");
                            break;
                        case (int)HelpSprachen.Italienisch:	    //Italienisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_Italian.chm", @"html/Menue.htm");
                            break;
                        case (int)HelpSprachen.Franzoesisch:	//Franzoesisch
                            Help.ShowHelp(/*Form*/this, "Basis3_0_French.chm", @"html/Menue.htm");
                            break;
                        case (int)HelpSprachen.Andere:	        //Chinesisch,Türkisch,Russisch...
                            Help.ShowHelp(/*Form*/this, "Basis3_0_other.chm", @"html/Menue.htm");
                            break;
                        default:    //soll nicht vorkommen
                            break;
                    }
                    break;
                case (int)Hilfemenues.Ueber:	//Über
                    // About dialog: localized text row 1, then assembly full name, CLR version,
                    // operating system and process bitness from the pointer size, 4 bytes giving
                    // 32 and 8 bytes giving 64.
                    UEBERDIALOG UeberD = new UEBERDIALOG(BGlobals.User_Language);
                    UeberD.Owner = /*Form*/this;
                    UeberD.Text = this.Text;

                    //Assembly-Info
                    Assembly Assem = /*System.Reflection.*/Assembly.GetExecutingAssembly();
                    Int32 ProzInfo = System.IntPtr.Size * 8;
                    UeberD.Ueber_TextBox.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 1] + System.Environment.NewLine + System.Environment.NewLine +
                        Assem.GetName().ToString() + System.Environment.NewLine + System.Environment.NewLine +
                        "CLR " + System.Environment.Version.ToString() + System.Environment.NewLine +
                        System.Environment.OSVersion.ToString() + System.Environment.NewLine +
                        ".Net-Platform: " + ProzInfo.ToString() + " Bit" + System.Environment.NewLine;
                    UeberD.ShowDialog();
                    UeberD.Dispose();
                    break;
                default:
                    break;
            }
        }

        protected virtual void HilfeMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem item = (MenuItem)obj;
            BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.HilfeMenueTexte[BGlobals.User_Language - 1, item.Index, 1];
        }

        protected virtual void SpracheMenueOnClick(object obj, EventArgs ea)
        {
            // Item index 0 stands for language 1. The choice sets both interface and help language
            // and rebuilds all menus, which also updates title and status bar.
            MenuItem item = (MenuItem)obj;
            BGlobals.User_Language = BGlobals.Help_Language = item.Index + 1;
            ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);    //Formmenüs neu erzeugen
        }

        protected virtual void SpracheMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem item = (MenuItem)obj;
            BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.SpracheMenueTexte[BGlobals.User_Language - 1, item.Index, 1];
        }

        //--------------------------------------------------------------------------------
        // Wird Menüitem 'Texte, Systemmeldungen, Hilfetexten:' geclickt, wird hier die zugehörige Sprache gesetzt
        // außerdem die nachgeordneten Menüitems angekreuzt
        //--------------------------------------------------------------------------------
        protected virtual void HilfeTextSpracheMenueOnClick(object obj, EventArgs ea)
        {
            // Changes only the help language, then rebuilds the menus so the radio check moves to
            // the chosen item.
            MenuItem item = (MenuItem)obj;
            BGlobals.Help_Language = item.Index + 1;
            //Formmenüs neu erzeugen
            ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
        }

        protected virtual void HilfeTextSpracheMenueOnSelect(object obj, EventArgs ea)
        {
            MenuItem item = (MenuItem)obj;
            BGlobals.StBar.Panels[0].Text = BASIS_MENUE_TEXTE.HtSpracheMenueTexte[BGlobals.User_Language - 1, item.Index, 1];
        }

        //------------------------------------------------------------------------------------------
        // Speichern des Bitmaps im Client-Bereich
        //------------------------------------------------------------------------------------------
        protected virtual void BasisBitmapSpeichern()
        {
            // Pauses the worker's drawing first, then asks for a target file starting from the
            // last used folder and name. The format follows the extension, compared
            // case-sensitively: .jpg, .jpeg and .jfif give JPEG, .tif and .tiff TIFF, and
            // extensions not listed, upper-case ones included, go to the default branch, where
            // Image.Save picks the format.
            BGlobals.Pause = true;
            SaveFileDialog BitmapSpeichern = new SaveFileDialog();
            BitmapSpeichern.InitialDirectory = Path.GetDirectoryName(this.DialogFileName);
            BitmapSpeichern.FileName = Path.GetFileNameWithoutExtension(this.DialogFileName);
            BitmapSpeichern.AddExtension = true;
            BitmapSpeichern.Filter =
                "Windows Bitmap (*.bmp)|*.bmp" +
                "|Portable Network Graphics (*.png)|*.png" +
                "|Graphics Interchange Format (*.gif)|*.gif" +
                "|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif" +
                "|Tagged Imaged File Format (*.tif)|*.tif;*.tiff";
            // The filter offers five types; the further cases are only reached when such an
            // extension is typed in by hand.
            if (BitmapSpeichern.ShowDialog() == DialogResult.OK)
            {
                String Extension = Path.GetExtension(BitmapSpeichern.FileName);
                try
                {
                    switch (Extension)
                    {
                        case ".bmp":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                        case ".png":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Png);
                            break;
                        case ".gif":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                        case ".jpg":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".jpeg":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".jfif":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".tif":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                            break;
                        case ".tiff":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                            break;
                        case ".exif":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Exif);
                            break;
                        case ".wmf":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Wmf);
                            break;
                        case ".emf":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Emf);
                            break;
                        case ".mbmp":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.MemoryBmp);
                            break;
                        case ".ico":
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName, System.Drawing.Imaging.ImageFormat.Icon);
                            break;

                        default:
                            BGlobals.BasisBitmap.Save(BitmapSpeichern.FileName);
                            break;
                    }
                }
                catch (Exception exc)
                {
                    // A failed save, also when no bitmap exists, shows the exception text and
                    // leaves DialogFileName unchanged.
                    MessageBox.Show(exc.Message, this.Text);
                    return;
                }
                this.DialogFileName = BitmapSpeichern.FileName;
            }
        }

        //----------------------------------------------------------------------------------
        // Laden eines Bitmaps aus Datei
        //----------------------------------------------------------------------------------
        protected virtual void BasisBitmapLaden()
        {
            // Pauses drawing, lets the user pick an image and replaces the backing bitmap with it.
            // The old bitmap's animation is stopped before it is disposed, and its Graphics is
            // disposed as well.
            BGlobals.Pause = true;
            OpenFileDialog BitmapOeffnen = new OpenFileDialog();
            BitmapOeffnen.FileName = Path.GetFileNameWithoutExtension(this.DialogFileName);
            BitmapOeffnen.InitialDirectory = Path.GetDirectoryName(this.DialogFileName);
            BitmapOeffnen.Filter =
                "All Image Files|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff;*.wmf;*.emf" +
                "|Windows Bitmap (*.bmp)|*.bmp" +
                "|Windows Icon (*.ico)|*.ico" +
                "|Graphics Interchange Format (*.gif)|*.gif" +
                "|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif" +
                "|Portable Network Graphics (*.png)|*.png" +
                "|Tag Image File Format (*.tif)|*.tif;*.tiff" +
                "|Windows Metafile (*.wmf)|*.wmf" +
                "|Enhanced Metafile (*.emf)|*.emf" +
                "|All Files (*.*)|*.*";
            if (BitmapOeffnen.ShowDialog() == DialogResult.OK)
            {
                this.DialogFileName = BitmapOeffnen.FileName;
                if (BGlobals.BasisBitmap != null)
                {
                    if (ImageAnimator.CanAnimate(this.BGlobals.BasisBitmap) == true &&
                        this.ehAnimBitmap != null)
                    {//ggf. Animation stoppen
                        ImageAnimator.StopAnimate(this.BGlobals.BasisBitmap, this.ehAnimBitmap);
                    }
                    BGlobals.BasisBitmap.Dispose();
                    BGlobals.BasisBitmap = null;
                }
                if (BGlobals.BitmapGrafik != null)
                {
                    BGlobals.BitmapGrafik.Dispose();
                    BGlobals.BitmapGrafik = null;
                }
                try
                {
                    // The first load tells whether the file is animated. An animated image keeps
                    // this Bitmap and is driven by ImageAnimator through Animated_Bitmap, and
                    // BitmapGrafik then stays null.
                    this.BGlobals.BasisBitmap = new Bitmap(BitmapOeffnen.FileName);
                    if (ImageAnimator.CanAnimate(this.BGlobals.BasisBitmap) == true)
                    {
                        if (this.ehAnimBitmap == null)
                            this.ehAnimBitmap = new EventHandler(Animated_Bitmap);
                        ImageAnimator.Animate(this.BGlobals.BasisBitmap, this.ehAnimBitmap);
                    }
                    else
                    {//normale Laderoutine
                        // A still image is loaded again and copied into a new Bitmap: the copy
                        // does not keep the file open, and its pixel format is one
                        // Graphics.FromImage accepts even when the file is indexed.
                        if (BGlobals.BasisBitmap != null)
                        {
                            BGlobals.BasisBitmap.Dispose();
                            BGlobals.BasisBitmap = null;
                        }
                        Image BitmapImage = Image.FromFile(BitmapOeffnen.FileName);
                        BGlobals.BasisBitmap = new Bitmap(BitmapImage);
                        BitmapImage.Dispose();
                        BGlobals.BitmapGrafik = Graphics.FromImage(BGlobals.BasisBitmap);   //nicht aus indizierter (GIF-)Animation
                    }
                    // Image mode makes PanelOnPaint draw with scroll offsets and PanelOnResize
                    // keep the bitmap; Rollbalkenverw fits the scrollbars to the image size and
                    // Refresh repaints at once.
                    BGlobals.Image_Anzeige = true;
                    BasisProcs.Rollbalkenverw();    //Größe des Bildes

                    this.Refresh();
                }
                catch (Exception exc)
                {
                    // On failure the partial state is rolled back, image mode is left, and
                    // PanelOnResize creates a fresh drawing bitmap for the panel.
                    Ausnahmeprotokollierung(exc, true);
                    MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0], this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    //Ersatzanzeige, damit Programm nicht abstürzt
                    if (BGlobals.BasisBitmap != null)
                    {
                        if (ImageAnimator.CanAnimate(this.BGlobals.BasisBitmap) == true &&
                            this.ehAnimBitmap != null)
                        {//ggf. Animation stoppen
                            ImageAnimator.StopAnimate(this.BGlobals.BasisBitmap, this.ehAnimBitmap);
                        }
                        BGlobals.BasisBitmap.Dispose();
                        BGlobals.BasisBitmap = null;
                    }
                    if (BGlobals.BitmapGrafik != null)
                    {
                        BGlobals.BitmapGrafik.Dispose();
                        BGlobals.BitmapGrafik = null;
                    }
                    BGlobals.Image_Anzeige = false;
                    PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
                }
            }
        }

        protected virtual void Animated_Bitmap(object obj, EventArgs ea)
        {
            //Diese Methode wird vom ImageAnimator ggf. aus einem anderen Thread aufgerufen
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(Animated_Bitmap), new Object[] { obj, ea });
                return;
            }

            // On the UI thread the next frame is selected, then the panel is cleared and the frame
            // drawn at the origin, independent of the scroll position.
            ImageAnimator.UpdateFrames(BGlobals.BasisBitmap);

            BGlobals.GDIPlus.Clear(this.BackColor);
            BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
        }

        //---------------------------------------------------------------
        //Drucken des Bitmaps im Client-Bereich-----------------------
        //---------------------------------------------------------------
        protected virtual void BasisBitmapDrucken()
        {
            // Pauses drawing, resets the tiling counters to -1 so OnPrintPage computes a fresh
            // grid, and creates a new PrintDocument on every call. The dialog preselects pages 1
            // to 1 and allows a range; OK prints directly, Cancel offers page setup and, if that
            // is confirmed, a preview of the same document.
            BGlobals.Pause = true;
            SeitenAnzHoriz = SeitenAnzVert = this.DruckerSeitenAnz = -1; //Initialisierung
            try
            {
                PrtDoc = new PrintDocument();
                PrtDoc.DocumentName = this.Text;    //wegen "Warteschlange"
                PrtDoc.PrintController = new StandardPrintController(); //ohne Printworker-Meldung
                PrtDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(OnPrintPage);

                if (this.PrtDialog == null)
                    this.PrtDialog = new System.Windows.Forms.PrintDialog();
                this.PrtDialog.Document = PrtDoc;
                this.PrtDialog.PrinterSettings.FromPage = 1;
                this.PrtDialog.PrinterSettings.ToPage = 1;
                this.PrtDialog.AllowSomePages = true;
                this.PrtDialog.AllowPrintToFile = true;
                this.PrtDialog.UseEXDialog = true;
                if (this.PrtDialog.ShowDialog() == DialogResult.OK)
                {
                    this.PrtDoc.Print();
                }
                else
                { //Print-Preview,PageSetup  
                    PageSetupDialog PrtSetupDialog = new PageSetupDialog();
                    PrtSetupDialog.Document = PrtDoc;
                    PrtSetupDialog.AllowMargins = false;
                    if (PrtSetupDialog.ShowDialog() == DialogResult.OK)
                    {
                        PrintPreviewDialog PrtPreView = new PrintPreviewDialog();
                        PrtPreView.Owner = /*Form*/this;
                        PrtPreView.Document = PrtDoc;
                        PrtPreView.ShowDialog();
                    }
                }
            }
            catch (Exception exc)
            {
                Ausnahmeprotokollierung(exc, true);
            }
        }

        /// <summary>
        /// Prints the bitmap as a grid of page-sized tiles. On the first page the grid is the
        /// bitmap size divided by the printable area plus one: a 2000 x 1500 bitmap on an 800 x
        /// 1100 area gives 3 columns and 2 rows, 6 pages.
        /// </summary>
        protected virtual void OnPrintPage(object obj, System.Drawing.Printing.PrintPageEventArgs ppea)
        {
            if (SeitenAnzHoriz == -1)
            {
                this.SeitenAnzHoriz = BGlobals.BasisBitmap.Width / (Int32)(ppea.Graphics.VisibleClipBounds.Width) + 1;
                this.SeitenAnzVert = BGlobals.BasisBitmap.Height / (Int32)(ppea.Graphics.VisibleClipBounds.Height) + 1;
                DruckerSeitenAnz = SeitenAnzHoriz * SeitenAnzVert;
                SeitenNrHoriz = SeitenNrVert = 0;
                // With a page range, pages are numbered row by row: FromPage 4 in that 3-column
                // grid starts at column 3 % 3 = 0 and row 3 / 3 = 1, leaves 1 row, and the page
                // count becomes ToPage - FromPage + 1.
                if (this.PrtDialog.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
                {//Seitenauswahl
                    this.SeitenNrHoriz = (this.PrtDialog.PrinterSettings.FromPage - 1) % SeitenAnzHoriz;
                    this.SeitenNrVert = (this.PrtDialog.PrinterSettings.FromPage - 1) / SeitenAnzHoriz;
                    this.SeitenAnzHoriz -= SeitenNrHoriz;
                    this.SeitenAnzVert -= SeitenNrVert;
                    DruckerSeitenAnz = this.PrtDialog.PrinterSettings.ToPage - this.PrtDialog.PrinterSettings.FromPage + 1;
                }
            }

            // A bitmap smaller than the page is centred: 600 x 400 on 800 x 1100 starts at (100,
            // 350) with size 600 x 400, since the remainder of a smaller value is the value
            // itself. When a dimension exceeds the page, the start turns negative, is set to 0,
            // and the tile takes the full page size in that dimension.
            PointF Zielpunkt = new PointF(ppea.Graphics.VisibleClipBounds.Width / 2 - BGlobals.BasisBitmap.Width / 2,
                ppea.Graphics.VisibleClipBounds.Height / 2 - BGlobals.BasisBitmap.Height / 2);
            SizeF ZielSize = new SizeF(BGlobals.BasisBitmap.Width % ppea.Graphics.VisibleClipBounds.Width,
                BGlobals.BasisBitmap.Height % ppea.Graphics.VisibleClipBounds.Height);
            if (Zielpunkt.X < 0)
            {
                Zielpunkt.X = 0; ZielSize.Width = ppea.Graphics.VisibleClipBounds.Width;
            }
            if (Zielpunkt.Y < 0)
            {
                Zielpunkt.Y = 0; ZielSize.Height = ppea.Graphics.VisibleClipBounds.Height;
            }
            RectangleF ZielRect = new RectangleF(Zielpunkt, ZielSize);

            // Source rectangle of the current tile: column and row times the page size, with the
            // same size as the target.
            RectangleF DatenRect = new RectangleF(SeitenNrHoriz * ppea.Graphics.VisibleClipBounds.Width,
                SeitenNrVert * ppea.Graphics.VisibleClipBounds.Height, ZielSize.Width, ZielSize.Height);

            try
            {
                ppea.Graphics.DrawImage(BGlobals.BasisBitmap, ZielRect, DatenRect, GraphicsUnit.Pixel);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, this.Text);
            }

            // Moves through the grid row by row: while columns remain the next tile is one to the
            // right; at the end of a row the column returns to 0, the column count is recomputed
            // and the next row follows. For 3 x 2 the order is (0,0), (1,0), (2,0), (0,1), (1,1),
            // (2,1).
            if (this.SeitenAnzHoriz > 1)
            {
                this.SeitenAnzHoriz--;
                SeitenNrHoriz++;
            }
            else if (this.SeitenAnzVert > 1)
            {
                SeitenNrHoriz = 0;
                this.SeitenAnzHoriz = BGlobals.BasisBitmap.Width / (Int32)(ppea.Graphics.VisibleClipBounds.Width) + 1;
                this.SeitenAnzVert--;
                SeitenNrVert++;
            }
            // Pages continue until the count reaches 0; then the counters return to -1 so a later
            // print or preview recomputes the grid.
            if (--this.DruckerSeitenAnz > 0)
            {
                ppea.HasMorePages = true;
            }
            else
            {
                ppea.HasMorePages = false;
                SeitenAnzHoriz = SeitenAnzVert = this.DruckerSeitenAnz = -1;    //Initialisierung
            }
        }
    }


    //------------------------------------------------------------------------------------
    // Schlüsselwertaufzählungstypen
    //------------------------------------------------------------------------------------

    public enum Quality
    { //Grafikqualität
        /// <summary>
        /// Stored as Int32 in the settings file (GrafikQualitaet and PixelOffset) and mapped in
        /// PanelOnResize to SmoothingMode and PixelOffsetMode.
        /// </summary>
        Default = 0,
        High = 1,
        Highest = 2,
        Low = 3
    }

    /// <summary>
    /// Values equal BGlobals.Help_Language, which is 1-based, and select the help file in
    /// HilfeMenueOnClick.
    /// </summary>
    public enum HelpSprachen
    { //Hilfesprache
        Deutsch = 1,
        Englisch = 2,
        Spanisch = 3,
        Portugiesisch = 4,
        Italienisch = 5,
        Franzoesisch = 6,
        Andere = 7
    }

    /// <summary>
    /// Indexes into the basis submenu built in ErzeugeFormMenues; index 4 has no value.
    /// </summary>
    public enum Basismenues
    { //Auswahl der Basismenues
        Datenfelder = 0,
        Drucken = 1,
        Speichern = 2,
        OeffnenBild = 3,
        Statusbaranz = 5
    }
    /// <summary>
    /// Indexes into the help submenu; entry 0 holds the language submenu, and entries 1 and 4 have
    /// no value.
    /// </summary>
    public enum Hilfemenues
    { //Auswahl der Hilfemenues
        HilfeThemen = 2,
        Hmenues = 3,
        Ueber = 5
    }
}
