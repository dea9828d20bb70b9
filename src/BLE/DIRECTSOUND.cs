/*
 * Plays sound effects through either Managed DirectSound buffers or Windows Forms SoundPlayer
 * objects, after loading a sound theme numbered 1 to 8 from the resources of BLOCKER_EBENEN.
 * BLEKlangthema must run first. It fills a per-theme stream cache and points Sounds at the chosen
 * theme. It then either builds DirectSound base, clone and 3D buffers or wraps each stream in a
 * SoundPlayer, and sets DS_Ausg or Sound_Ausg to match. Sound_Play and Klangstopp take 1-based
 * sound numbers and prefer the SoundPlayer path when Sound_Ausg is set, while Klangstatus and
 * Klangstaerke work only on DirectSound buffers. Each sound owns one base buffer plus a run of
 * clone buffers in one flat array, located by summing the earlier Backbuffer_Datei counts. A lost
 * DirectSound buffer makes Sound_Play rebuild the whole object through BLEKlangthema.
 */
using System;
using System.ComponentModel;
using System.Media;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using zenraTra;
using System.IO;
using Microsoft.DirectX.DirectSound;

namespace BLE
{
    /// <summary>
    /// Extends the zenraTra base class and uses its inherited members DirectSoundOK, MMSoundOK,
    /// DS_Ausg, Sound_Ausg, RefDS and the buffer-building helpers; the arrays below are sized by
    /// the file count or by the sum of clone counts passed to the constructor.
    /// </summary>
    [CLSCompliant(true)]
    public class DIRECTSOUND : zenraTra.DIRECTSOUND
    {
        private BASISPROJEKT BPrj;
        private BASIS_GLOBALS BGlobals;
        private BLOCKER_GLOBALS BLEGlobals;
        private int Klangthemen;         // Anzahl aller Klangthemen
        public int Klangdateien;         // Anzahl der Klangdateien
        /// <summary>
        /// Static, so shared by every instance, yet each constructor call replaces it with a fresh
        /// Themen-by-Dateien array. Rows are theme number minus one; columns are sound slots, 0 to
        /// 11 for the named effects and 12 to 27 for the sixteen wall sounds, so at least 28
        /// columns are needed.
        /// </summary>
        private static Stream[,] Klangstreams;
        /// <summary>
        /// One flag per row of Klangstreams; the loading branches in BLEKlangthema run only while
        /// the row's flag is false. Each constructor call also replaces this array.
        /// </summary>
        private static bool[] Klangthema_geladen;  //false=Resourcentream geladen    
        /// <summary>
        /// References into the Klangstreams row of the theme chosen last, indexed by sound number
        /// minus one.
        /// </summary>
        public Stream[] Sounds;
        /// <summary>
        /// Filled only on the SoundPlayer path, one player per Sounds entry.
        /// </summary>
        public SoundPlayer[] MMSoundPlayer;
        public bool Hochstand_Klang;     //true=Hochstandsklang wird anzeigt
        public bool Rang_Klang;    //true=Rang-Klang wird angezeigt
        /// <summary>
        /// Set when Sound_Play catches a BufferLostException; it makes BLEKlangthema replace the
        /// object in BLEGlobals.DSound instead of loading a theme.
        /// </summary>
        private bool BuffersLost;
        /// <summary>
        /// Total clone count, which sizes both backbuffer arrays.
        /// </summary>
        private int Backbuffer_Gesamt;
        /// <summary>
        /// Clone count per sound; the caller's array is kept, not copied. Clones of sound i start
        /// at the sum of entries 0 to i-1, e.g. with {2, 0, 3} sound 3 occupies slots 2 to 4 of a
        /// 5-slot array.
        /// </summary>
        public int[] Backbuffer_Datei;
        /// <summary>
        /// Base buffer per sound, indexed by sound number minus one; RefDS3DBuffer holds the
        /// matching 3D interfaces at the same index.
        /// </summary>
        private SecondaryBuffer[] RefDSBuffer;
        /// <summary>
        /// Clone buffers in the flat layout described for Backbuffer_Datei; RefDS3DBackbuffer
        /// matches it slot for slot.
        /// </summary>
        private SecondaryBuffer[] RefDSBackbuffer;
        public Buffer3D[] RefDS3DBuffer;
        public Buffer3D[] RefDS3DBackbuffer;

        // einschl. Initialisiert der DirectSound
        // Sound wird grunds酷zlich erst einmal nicht ausgegeben
        public DIRECTSOUND(BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, IntPtr Handle, int Themen, int Dateien, int[] BackBuffer)
            : base(BasisGlobals, Handle)
        {
            // Any exception is only logged, so later fields stay unassigned; a null BackBuffer,
            // for example, fails in Sum.
            try
            {
                BGlobals = BasisGlobals;
                BPrj = BGlobals.BPrj;
                BLEGlobals = BLEbenenGlobals;
                Klangthemen = Themen;
                Klangdateien = Dateien;
                Klangstreams = new Stream[Klangthemen, Klangdateien];
                Klangthema_geladen = new bool[Klangthemen];
                Sounds = new Stream[Klangdateien];
                MMSoundPlayer = new SoundPlayer[Klangdateien];
                // Set true here so the SoundPlayer path can serve when DirectSound buffers cannot
                // be built.
                MMSoundOK = true;
                Backbuffer_Datei = BackBuffer;
                Backbuffer_Gesamt = 0;
                Backbuffer_Gesamt = Backbuffer_Datei.Sum();
                RefDSBuffer = new SecondaryBuffer[Klangdateien];
                RefDS3DBuffer = new Buffer3D[Klangdateien];
                RefDSBackbuffer = new SecondaryBuffer[Backbuffer_Gesamt];
                RefDS3DBackbuffer = new Buffer3D[Backbuffer_Gesamt];
            }
            catch (Exception theException)
            {
                // BPrj is assigned first inside the try, so it is available for logging when a
                // later step throws.
                BPrj.Ausnahmeprotokollierung(theException, true);
            }
        }

        // Automatische Erzeugung des gew黮schten Hintergrundklangs
        private delegate void BLEKlangthema_Delegate(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D);

        /// <summary>
        /// Three outcomes: an out-of-range theme number silences sounds 7 and 8 and turns output
        /// off; a previously lost buffer rebuilds the whole object; otherwise the theme is loaded
        /// and DirectSound or SoundPlayer output is prepared. Spielfeld, Tiefe and Klang3D reach
        /// only the 3D buffer setup.
        /// </summary>
        public void BLEKlangthema(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D)
        {
            try
            {
                // Falsche Themennummer 0=Aus; ab DLL-Version 1.7.0 (8-fach) 
                if (Thema <= 0 || Thema > 8)
                {
                    // Sound numbers 7 and 8 are slots 6 and 7, the Loop1 and Loop2 streams. The
                    // stops and flag resets go through BLEGlobals.DSound, which need not be this
                    // instance.
                    Thema = 0;
                    if (DS_Ausg || Sound_Ausg)
                    {
                        BLEGlobals.DSound.Klangstopp(7);
                        BLEGlobals.DSound.Klangstopp(8);
                        BLEGlobals.DSound.Rang_Klang = false;
                        BLEGlobals.DSound.Hochstand_Klang = false;
                        DS_Ausg = false;
                    }
                    Sound_Ausg = false;
                    return;
                }
                //  zuerst etwas die Rechenzeit beanspruchende Initialisierung
                //  weil Verz鰃erung nicht schlimm und so die Hauptinitialisierung etwas schneller geht
                if (DirectSoundOK == false && MMSoundOK == false)
                {
                    // Neither output works, so only a system beep is played and no theme is
                    // loaded.
                    SystemSounds.Exclamation.Play();
                }
                // O.K. weiter
                else if (BuffersLost)
                {
                    // The rebuild runs on the thread that owns BPrj. From any other thread the
                    // same call is queued with BeginInvoke, and this call returns without waiting.
                    if (BPrj.InvokeRequired)
                    {
                        BLEKlangthema_Delegate DB = BLEKlangthema;
                        BPrj.BeginInvoke(DB, new object[] { Spielfeld, Tiefe, Thema, Klang3D });
                    }
                    else
                    {
                        BPrj.ThreadSynchroStart();
                        if (RefDS != null)
                        {
                            // The inherited device RefDS is disposed and cleared before the
                            // replacement is built.
                            RefDS.Dispose();
                            RefDS = null;
                        }
                        // The new instance, with 8 themes and 28 files, replaces
                        // BLEGlobals.DSound, and its constructor also replaces the static stream
                        // cache. Its BuffersLost starts false, so the nested call loads the theme,
                        // while this instance keeps its own flag set.
                        BLEGlobals.DSound = new DIRECTSOUND(BGlobals, BLEGlobals, BPrj.Handle, 8, 28, BLEGlobals.BLEBACKBUFFERANZ);
                        BLEGlobals.DSound.BLEKlangthema(Spielfeld, Tiefe, Thema, Klang3D);
                        BPrj.ThreadSynchroEnde();
                    }
                }
                else
                {
                    // Streams are read from the resources of the BLOCKER_EBENEN type; GetObject
                    // returns null for a missing name, which leaves that slot empty.
                    ComponentResourceManager resources = new ComponentResourceManager(typeof(BLOCKER_EBENEN));

                    // Sounds der alten Themenanzeige l飉chen - Speicherplatz freimachen
                    for (int i = 0; i < Klangdateien; i++)
                    {
                        if (Sounds[i] != null)
                        {
                            Sounds[i].Dispose();
                            Sounds[i] = null;
                        }
                    }
                    // Resourcen als Streams ablegen
                    // In das erste Array schreiben dann kommen die anderen Sounds darunter

                    if (Thema == 1 && !Klangthema_geladen[Thema - 1])
                    {
                        // Resourcen Dateinamen f黵 Thema Standard
                        Klangstreams[Thema - 1, 0] = (Stream)resources.GetObject("Kgneu");
                        Klangstreams[Thema - 1, 1] = (Stream)resources.GetObject("Blockzs");
                        Klangstreams[Thema - 1, 2] = (Stream)resources.GetObject("Kugelaus");
                        Klangstreams[Thema - 1, 3] = (Stream)resources.GetObject("Fenster");
                        Klangstreams[Thema - 1, 4] = (Stream)resources.GetObject("Steinzs");
                        Klangstreams[Thema - 1, 5] = (Stream)resources.GetObject("Kugelzs");
                        Klangstreams[Thema - 1, 6] = (Stream)resources.GetObject("Loop1");
                        Klangstreams[Thema - 1, 7] = (Stream)resources.GetObject("Loop2");
                        Klangstreams[Thema - 1, 8] = (Stream)resources.GetObject("Becken");
                        Klangstreams[Thema - 1, 9] = (Stream)resources.GetObject("Hurra");
                        Klangstreams[Thema - 1, 10] = (Stream)resources.GetObject("Rangl");
                        Klangstreams[Thema - 1, 11] = (Stream)resources.GetObject("Silv");
                        // Resourcen Dateinamen f黵 Thema Standard - 16 Scheibenklnge
                        for (int i = 1, j = 12; i <= 16; i++, j++)
                        {
                            // j runs from 12 to 27 while i runs from 1 to 16, so Mauer1 lands in
                            // slot 12 and Mauer16 in slot 27.
                            Klangstreams[Thema - 1, j] = (Stream)resources.GetObject("Mauer" + i);
                        }
                        // Ein Thema kann vorher nicht geladen sein
                        Klangthema_geladen[Thema - 1] = false;
                    }
                        // Andere Sounds in Abh鋘gigkeit vom Themenarray
                    else if (Klangthema_geladen[Thema - 1] == false)
                    {
                        // Themes 2 to 8 use the slot order of theme 1 with an underscore and the
                        // theme number appended, e.g. Kgneu_3 in slot 0 for theme 3. Theme 1 never
                        // reaches this branch.
                        Klangstreams[Thema - 1, 0] = (Stream)resources.GetObject("Kgneu_" + Thema);
                        Klangstreams[Thema - 1, 1] = (Stream)resources.GetObject("Blzs_" + Thema);
                        Klangstreams[Thema - 1, 2] = (Stream)resources.GetObject("Kgaus_" + Thema);
                        Klangstreams[Thema - 1, 3] = (Stream)resources.GetObject("Fenst_" + Thema);
                        Klangstreams[Thema - 1, 4] = (Stream)resources.GetObject("Stzs_" + Thema);
                        Klangstreams[Thema - 1, 5] = (Stream)resources.GetObject("Kgzs_" + Thema);
                        Klangstreams[Thema - 1, 6] = (Stream)resources.GetObject("Loop1_" + Thema);
                        Klangstreams[Thema - 1, 7] = (Stream)resources.GetObject("Loop2_" + Thema);
                        Klangstreams[Thema - 1, 8] = (Stream)resources.GetObject("Becken_" + Thema);
                        Klangstreams[Thema - 1, 9] = (Stream)resources.GetObject("Hurra_" + Thema);
                        Klangstreams[Thema - 1, 10] = (Stream)resources.GetObject("Rangl_" + Thema);
                        Klangstreams[Thema - 1, 11] = (Stream)resources.GetObject("Silv_" + Thema);
                        // Resourcen Dateinamen f黵 Thema Standard - 16 Scheibenklnge
                        for (int i = 1, j = 12; i <= 16; i++, j++)
                        {
                            // Same slot mapping with the names M1_n to M16_n, e.g. M5_3 in slot 16
                            // for theme 3.
                            Klangstreams[Thema - 1, j] = (Stream)resources.GetObject("M" + i + "_" + Thema);
                        }
                        // Ein Thema kann vorher nicht geladen sein
                        Klangthema_geladen[Thema - 1] = false;
                    }
                    // Das Thema setzen
                    for (int i = 0; i < Klangdateien; i++)
                    {
                        // Copies references, not stream contents, for every slot up to
                        // Klangdateien.
                        Sounds[i] = Klangstreams[Thema - 1, i];
                    }

                    DS_Ausg = false;
                    // DirectSoundOK is cleared first and set back only after CreateBuffer succeeds
                    // and the 3D setup finishes. If creation fails or throws, both DirectSoundOK
                    // and DS_Ausg stay false, and the next theme call takes the SoundPlayer
                    // branch.
                    if (DirectSoundOK)
                    {
                        // Ist NT_4.0 oder XP mit entsprechendem DLL-Direct-X gem鋓 root-Registry
                        DirectSoundOK = false;
                        if (CreateBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, Sounds))
                        {
                            Create3DBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, RefDS3DBuffer, RefDS3DBackbuffer);
                            Set3DBuffer(Klang3D, Spielfeld, Tiefe, RefDS3DBuffer, Backbuffer_Datei, RefDS3DBackbuffer);
                            BLEGlobals.DSound.Set3DListener(BLEGlobals.KugelRect, BLEGlobals.Positionsmodus, BLEGlobals.Raumtiefe);
                            DS_Ausg = true;
                            DirectSoundOK = true;
                            // Sets one volume for sounds 1 to 28 and all their clones, through the
                            // instance held in BLEGlobals.DSound.
                            BLEGlobals.DSound.Klangstaerke(28, 1, 28);
                        }
                    }
                    else if (MMSoundOK)
                    {
                        // Sound_Ausg reads as off while the players are swapped. Each old player
                        // is stopped and disposed before a new one wraps the same-index stream.
                        Sound_Ausg = false;
                        for (int i = 0; i < Klangdateien; i++)
                        {
                            if (MMSoundPlayer[i] != null)
                            {
                                MMSoundPlayer[i].Stop();
                                MMSoundPlayer[i].Dispose();
                            }
                            MMSoundPlayer[i] = new SoundPlayer(Sounds[i]);
                        }
                        Sound_Ausg = true;
                    }
                    // Both flags are cleared on every completed theme load of this instance.
                    Hochstand_Klang = false;
                    Rang_Klang = false;
                }
            }
            catch (Exception theException)
            {
                BPrj.Ausnahmeprotokollierung(theException, true);
            }
        }

        // Abspielen des Sounds
        // Klangnummer geht von 1 -> Klangdateien
        public void Sound_Play(int Klangnummer, bool wiederholend, bool synchron, bool beendend, BASIS_GLOBALS.Point3D ObjektPos, BASIS_GLOBALS.Point3D Distanz)
        {
            // With SoundPlayer output the sound loops when wiederholend is set, otherwise plays
            // synchronously when synchron is set, otherwise plays once; beendend never changes the
            // outcome there. A number outside 1 to Klangdateien throws an index exception, which
            // the general handler logs.
            int i = Klangnummer - 1;
            try
            {
                if (Sound_Ausg == true && MMSoundPlayer[i] != null)
                {
                    if (wiederholend & beendend)
                    {
                        // Wiederholender Ton wird mit dem S鋍ken beendet
                        MMSoundPlayer[i].PlayLooping();    // Async
                    }
                    else if (wiederholend && !beendend)
                    {
                        // Wiederholender Ton - kann nur mit Stop beendet werden
                        MMSoundPlayer[i].PlayLooping();    // Async
                    }
                    else if (synchron & beendend)
                    {
                        // Synchroner Ton mit Abwarten des Ende
                        MMSoundPlayer[i].PlaySync();
                    }
                    else if (synchron && !beendend)
                    {
                        // Synchroner Ton mit Abwarten des Ende
                        MMSoundPlayer[i].PlaySync();
                    }
                    else if (beendend)
                    {
                        // Einmaliger Ton 
                        MMSoundPlayer[i].Play();
                    }
                    else
                    {
                        // Fast die gleiche Aktion einmaliger Ton 
                        MMSoundPlayer[i].Play();
                    }
                }
                else if (DS_Ausg == true && Sounds[i] != null)
                {
                    // Streams/Buffer sind im BLEOberklassen-Sound getrennt vorbereitet worden
                    // Immer versuchen zuerst das RefDSBuffer[] zu nutzen - Load im BLE-Sound
                    // Wiederholender Ton - kann nur mit Stop beendet werden oder 
                    // das gesamte Programm; einmaliger Ton - wird variabel ausgegeben

                    Microsoft.DirectX.DirectSound.Buffer BasisBuffer = null;
                    Buffer3D TeilBuffer3D = null;
                    int m = 0;    //Backbuffer-Clone-Z鋄ler
                    // A BufferStatus made with new has every flag false, so a null base buffer
                    // counts as idle; BasisBuffer is then null and nothing is played.
                    BufferStatus theBufferStatus = new BufferStatus();

                    if (RefDSBuffer[i] != null)
                    {
                        theBufferStatus = RefDSBuffer[i].Status;
                    }
                    // The base buffer is used only if it is not playing, not looping and not lost;
                    // otherwise a free clone is searched.
                    if (theBufferStatus.Playing == false && theBufferStatus.Looping == false && theBufferStatus.BufferLost == false)
                    {
                        // Soundbuffer ist noch nicht aktiv (f鋜bi) und nicht im Wiederholmodus
                        BasisBuffer = RefDSBuffer[i];
                        TeilBuffer3D = RefDS3DBuffer[i];
                    }
                    else
                    {
                        // BasisBuffer ist aktiv und fordert einen geklonten Backbuffer an, wenn vorhanden
                        int k = 0;
                        // k is this sound's first clone slot: with Backbuffer_Datei {2, 0, 3} and
                        // sound 3 (i = 2), k = 2 + 0 = 2.
                        for (int j = 0; j < i; j++)
                        {
                            k = k + Backbuffer_Datei[j];
                        }
                        while (m < Backbuffer_Datei[i])
                        {
                            // A null slot keeps the status read before it, which was busy, so null
                            // clones are skipped. If every clone is busy or the count is 0,
                            // BasisBuffer stays null and the request is dropped.
                            if (RefDSBackbuffer[k + m] != null)
                            {
                                theBufferStatus = RefDSBackbuffer[k + m].Status;
                            }
                            if (theBufferStatus.Playing == false && theBufferStatus.Looping == false && theBufferStatus.BufferLost == false)
                            {
                                // Der Backbuffer gilt nur bei den geklonte Buffern, die jeweils der letzte der 
                                // Klangdatei kennzeichnen ist - das w鋜e sonst der gleiche Buffer wie nach dem Abspielen...
                                // Die Backbuffer stehen nach Abspielende weiter zur Verf黦ung, bis eine neuer Aufruf zum Klang erfolgt - Sinnlos also

                                // freier Soundbuffer gefunden
                                BasisBuffer = RefDSBackbuffer[k + m];
                                TeilBuffer3D = RefDS3DBackbuffer[k + m];
                                break;
                            }
                            else
                            {
                                m++;    // n鋍hster geklonter Soundbuffer
                            }
                        }
                    }
                    if (TeilBuffer3D != null)
                    {
                        // The chosen buffer's 3D interface is positioned from ObjektPos and
                        // Distanz before playback starts.
                        Direct3D_Sound(TeilBuffer3D, ObjektPos, Distanz);
                    }
                    if (wiederholend == true && BasisBuffer != null)
                    {
                        // Plays from offset 0; a looping buffer keeps playing until Klangstopp
                        // stops it.
                        BasisBuffer.Play(0, BufferPlayFlags.Looping);
                    }
                    else
                    {
                        if (BasisBuffer != null)
                        {
                            BasisBuffer.Play(0, BufferPlayFlags.Default);
                        }
                        if (synchron == true && BasisBuffer != null)
                        {
                            // Busy-waits on the buffer status and blocks the caller until playback
                            // ends or the buffer reports lost.
                            do
                            {
                                theBufferStatus = BasisBuffer.Status;
                                if (!theBufferStatus.Playing && !theBufferStatus.Looping)
                                {
                                    break;
                                }
                            } while (theBufferStatus.BufferLost == false);
                        }
                    }
                }
            }
            catch (BufferLostException theException)
            {
                // On a working DirectSound device, a lost buffer sets BuffersLost and calls
                // BLEKlangthema with the global theme settings, which rebuilds BLEGlobals.DSound;
                // the requested sound is not replayed.
                BPrj.Ausnahmeprotokollierung(theException, true);
                if (DirectSoundOK)
                {
                    BuffersLost = true;
                    BLEKlangthema(BLEGlobals.KugelRect, BLEGlobals.Raumtiefe, BLEGlobals.Klangthema, BLEGlobals.Klang3D);
                }
            }
            catch (Exception theException)
            {
                // Other errors, including a bad sound number, are logged with false as the second
                // argument and otherwise ignored.
                BPrj.Ausnahmeprotokollierung(theException, false);
            }
        }

        // Einstellen der Lautstrke in Dezibel f黵 die Klangdateien
        // gilt immer f黵 den gesamten DirectSound einschl. Backbuffer
        public void Klangstaerke(int Klangdateien, int Start_SndNr, int End_SndNr)
        {
            try
            {
                // Only DirectSound buffers change; with no first base buffer the call does
                // nothing. The parameter Klangdateien hides the field, so the clamping below uses
                // the caller's count.
                if (DirectSoundOK != true || RefDSBuffer[0] == null)
                {
                    return;
                }
                int n, i, j, bre, hoe, k;
                int SpfDistance, DeziBel;

                Rectangle ScreenPos = Screen.PrimaryScreen.WorkingArea;

                bre = ScreenPos.Width;
                hoe = ScreenPos.Height;
                if (bre > hoe)
                {
                    k = hoe;
                }
                else
                {
                    k = bre;
                }
                SpfDistance = Math.Min(bre, hoe);
                // One volume for every buffer: (1 - SpfGrmin / SpfDistance) squared times -1500,
                // where SpfDistance is the smaller side of the primary screen's working area. E.g.
                // SpfGrmin 500 and a 1000-pixel side give 0.25 * -1500 = -375, in DirectSound's
                // hundredths of a decibel.
                DeziBel = (int)(((1F - (float)BLEGlobals.SpfGrmin / SpfDistance) * (1F - (float)BLEGlobals.SpfGrmin / SpfDistance)) * -1500F);

                // An out-of-range start becomes 1, an out-of-range end becomes Klangdateien, and a
                // start past the end is pulled down to it, e.g. (28, 5, 3) covers only sound 3.
                if (Start_SndNr < 1 || Start_SndNr > Klangdateien)
                {
                    Start_SndNr = 1;
                }
                if (End_SndNr < 1 || End_SndNr > Klangdateien)
                {
                    End_SndNr = Klangdateien;
                }
                if (Start_SndNr > End_SndNr)
                {
                    Start_SndNr = End_SndNr;
                }
                // Erstmal die Basisbuffer bestimmen
                for (i = Start_SndNr - 1; i < End_SndNr; i++)
                {
                    if (RefDSBuffer[i] != null)
                    {
                        RefDSBuffer[i].Volume = DeziBel;
                    }
                }
                // Mit den geklonten Buffern henangehen
                i = Start_SndNr - 1;
                // n becomes Start_SndNr's first clone slot. Its clones are set first, then the
                // loop below walks each later sound's run, adding that run's count to n each time,
                // so every clone of Start_SndNr to End_SndNr gets the volume.
                for (j = n = 0; j < i; j++)
                {
                    n = n + Backbuffer_Datei[j];
                }
                i = Start_SndNr - 1;
                for (j = 0; j < Backbuffer_Datei[i]; j++)
                {
                    if (RefDSBackbuffer[n + j] != null)
                    {
                        RefDSBackbuffer[n + j].Volume = DeziBel;
                    }
                }
                n = n + Backbuffer_Datei[i];
                for (i = i + 1; i < End_SndNr; i++)
                {
                    for (j = 0; j < Backbuffer_Datei[i]; j++)
                    {
                        if (RefDSBackbuffer[n + j] != null)
                        {
                            RefDSBackbuffer[n + j].Volume = DeziBel;
                        }
                    }
                    n = n + Backbuffer_Datei[i];
                }
            }
            catch (Exception theException)
            {
                BPrj.Ausnahmeprotokollierung(theException, true);
            }
        }

        // Status wird nur bei DirectSound unterst黷zt also Basis- und Backbuffer
        // Klangnummer geht von 1 -> n
        public bool Klangstatus(int Klangnummer)
        {
            //Backbuffer-Z鋄ler
            int j = 0;
            // Funktionswert diese und die folgende Zeilen sind wichtig
            bool fw = false;
            // True when sound Klangnummer plays or loops in its base buffer or in any clone. With
            // DS_Ausg off, as with SoundPlayer output, the result is always false; errors are
            // logged and also give false.
            try
            {
                if (DS_Ausg == false)
                {
                    return fw;
                }
                BufferStatus theBufferStatus = new BufferStatus();
                // A null base buffer leaves the all-false status, so it counts as silent.
                if (RefDSBuffer[Klangnummer - 1] != null)
                {
                    theBufferStatus = RefDSBuffer[Klangnummer - 1].Status;
                }
                if (theBufferStatus.Playing || theBufferStatus.Looping)
                {
                    fw = true;
                    return fw;
                }
                int k = 0;
                for (int i = 0; i < (Klangnummer - 1); i++)
                {
                    k = k + Backbuffer_Datei[i];
                }
                // k locates the sound's clones as in Sound_Play. A null clone slot keeps the last
                // status read, which was not busy, so it also counts as silent.
                while (j < Backbuffer_Datei[(Klangnummer - 1)])
                {
                    if (RefDSBackbuffer[k + j] != null)
                    {
                        theBufferStatus = RefDSBackbuffer[k + j].Status;
                    }
                    if (theBufferStatus.Playing || theBufferStatus.Looping)
                    {
                        fw = true;
                        break;
                    }
                    j++; //n鋍hster Soundbuffer
                }
                return fw;
            }
            catch (Exception theException)
            {
                BPrj.Ausnahmeprotokollierung(theException, true);
                return fw;
            }
        }

        // Klangdateien stoppen
        // Klangnummer geht von 1 -> Klangdateien
        public void Klangstopp(int Klangnummer)
        {
            // Uses the SoundPlayer when Sound_Ausg is set and a player exists. Otherwise, with
            // DS_Ausg set, it stops the base buffer and every clone of the sound, found through
            // the same offset sum as in Sound_Play.
            try
            {
                if (Sound_Ausg == true && MMSoundPlayer[Klangnummer - 1] != null)
                {
                    // MMSound
                    MMSoundPlayer[(Klangnummer - 1)].Stop();
                }
                else if (DS_Ausg == true)
                {
                    int j, k, l;
                    if (RefDSBuffer[Klangnummer - 1] != null)
                    {
                        RefDSBuffer[(Klangnummer - 1)].Stop();
                    }
                    k = j = 0;
                    for (l = 0; l < (Klangnummer - 1); l++)
                    {
                        k = k + Backbuffer_Datei[l];
                    }
                    while (j < Backbuffer_Datei[(Klangnummer - 1)])
                    {
                        if (RefDSBackbuffer[k + j] != null)
                        {
                            RefDSBackbuffer[(k + j)].Stop();
                        }
                        j++; // n鋍hster Backbuffer
                    }
                }
            }
            catch (Exception theException)
            {
                BPrj.Ausnahmeprotokollierung(theException, true);
            }
        }     
    }
}
