/*
 * Loads themed sets of embedded sound resources and plays them either through DirectSound
 * secondary buffers, with optional 3D positioning, or through SoundPlayer as a fallback.
 * CLSKlangthema must run before playback: it picks the streams of one theme from 1 to 4 and builds
 * the DirectSound buffers or the SoundPlayer instances. It also sets the Sound_Ausg and DS_Ausg
 * flags that Sound_Play, Stop_Sound and Klangstaerke test. Each sound file has one main buffer
 * plus a configurable number of extra copies held in one flat array, so the same sound can overlap
 * itself. When Sound_Play meets a lost buffer it marks the instance and re-runs CLSKlangthema,
 * which replaces the whole object in CLSGlobals.DSound on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using zenraTra;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;

namespace CLS
{
    [CLSCompliant(true)]
    // ReSharper disable once UnusedMember.Global
    public class DIRECTSOUND : zenraTra.DIRECTSOUND
    {
        //////////////////////////////////////////////////////////////////////////
        //             DATENSTRUKTUREN FÜR FELDER UND LOKALE VARIABLEN          //
        //////////////////////////////////////////////////////////////////////////
        private readonly BASISPROJEKT BPrj;
        private readonly BASIS_GLOBALS BGlobals;
        private readonly CLIFES_GLOBALS CLSGlobals;

        private readonly int Klangthemen;
        public int Klangdateien;
        /// <summary>
        /// Stream table indexed by [theme − 1, file index]; it is static, so every instance shares
        /// it, and each constructor call allocates it anew.
        /// </summary>
        private static Stream[,] Klangstreams;
        private static bool[] Klangthema_geladen;
        /// <summary>
        /// Streams of the currently selected theme, one per file index; the SoundPlayer instances
        /// and DirectSound buffers are built from these.
        /// </summary>
        public Stream[] Sounds;
        public SoundPlayer[] MMSoundPlayer;

        /// <summary>
        /// Set after a BufferLostException, so the next CLSKlangthema call rebuilds the whole
        /// object instead of loading into the existing buffers.
        /// </summary>
        private bool BuffersLost;
        private readonly int Backbuffer_Gesamt;
        /// <summary>
        /// Number of extra copies per file; prefix sums of it give each file's start in the flat
        /// backbuffer arrays, e.g. {2,3,1} puts the single copy of the third file at slot 5.
        /// </summary>
        public int[] Backbuffer_Datei;
        /// <summary>
        /// One main buffer per file index, tried first by Sound_Play.
        /// </summary>
        private SecondaryBuffer[] RefDSBuffer;
        /// <summary>
        /// Extra copies of all files in one array of length Backbuffer_Gesamt, sliced per file by
        /// Backbuffer_Datei.
        /// </summary>
        private SecondaryBuffer[] RefDSBackbuffer;
        public Buffer3D[] RefDS3DBuffer;
        public Buffer3D[] RefDS3DBackbuffer;



        //////////////////////////////////////////////////////////////////////////
        //                             KONSTRUKTOR                              //
        //////////////////////////////////////////////////////////////////////////
        public DIRECTSOUND(BASIS_GLOBALS BasisGlobals, CLIFES_GLOBALS CLifeSGlobals, IntPtr Handle, int Themen,
            int Dateien, int[] BackBuffer) : base(BasisGlobals, Handle)
        {
            try
            {
                // All arrays are sized once here from Themen, Dateien and the sum of BackBuffer;
                // the BackBuffer array is kept by reference.
                BGlobals = BasisGlobals;
                BPrj = BGlobals.BPrj;
                CLSGlobals = CLifeSGlobals;
                Klangthemen = Themen;
                Klangdateien = Dateien;
                Klangstreams = new Stream[Klangthemen,Klangdateien];
                Klangthema_geladen = new bool[Klangthemen];
                Sounds = new Stream[Klangdateien];
                MMSoundPlayer = new SoundPlayer[Klangdateien];
                // MMSoundOK starts true, so the SoundPlayer path stays available when
                // DirectSoundOK is false.
                MMSoundOK = true;
                Backbuffer_Datei = BackBuffer;
                Backbuffer_Gesamt = Backbuffer_Datei.Sum();
                RefDSBuffer = new SecondaryBuffer[Klangdateien];
                RefDS3DBuffer = new Buffer3D[Klangdateien];
                RefDSBackbuffer = new SecondaryBuffer[Backbuffer_Gesamt];
                RefDS3DBackbuffer = new Buffer3D[Backbuffer_Gesamt];
            }
            catch (Exception ex)
            {
                BPrj.Ausnahmeprotokollierung(ex, Messagebox: true);
            }
        }



        //////////////////////////////////////////////////////////////////////////
        //                             DELEGATEN                                //
        //////////////////////////////////////////////////////////////////////////
        private delegate void CLSKlangthema_Delegate(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D);



        //////////////////////////////////////////////////////////////////////////
        //                             METHODEN                                 //
        //////////////////////////////////////////////////////////////////////////
        public void CLSKlangthema(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D)
        {
            try
            {
                // Only themes 1 to 4 are accepted; any other value switches off both output paths
                // and records DS_Art 0, so later Sound_Play calls play nothing.
                if (Thema <= 0 || Thema > 4)
                {
                    Thema = 0;
                    Sound_Ausg = false;
                    DS_Ausg = false;
                    CLSGlobals.DS_Art = 0;
                    return;
                }
                // With neither back end usable the call only beeps and leaves all buffers as they
                // were.
                if (!DirectSoundOK && !MMSoundOK)
                {
                    SystemSounds.Exclamation.Play();
                    return;
                }

                //////////////////////////// INITIALISIERUNG ////////////////////////////
                if (BuffersLost)
                {
                    // A call from a worker thread, such as Sound_Play's lost-buffer handler, is
                    // re-posted to the UI thread asynchronously and returns at once, so the
                    // rebuild below runs on the UI thread.
                    if (BPrj.InvokeRequired)
                    {
                        var Delegate = new CLSKlangthema_Delegate(CLSKlangthema);
                        // ReSharper disable once CoVariantArrayConversion
                        BPrj.BeginInvoke(Delegate, Spielfeld, Tiefe, Thema, Klang3D); 
                        return;
                    }
                    BPrj.ThreadSynchroStart();
                    // RefDS is disposed before the replacement is built; the new instance, created
                    // with 4 themes and 24 files whatever this one's sizes are, starts with
                    // BuffersLost false, so its own CLSKlangthema call takes the normal loading
                    // path.
                    if (RefDS != null)
                    {
                        RefDS.Dispose();
                        RefDS = null;
                    }
                    CLSGlobals.DSound = new CLS.DIRECTSOUND(BGlobals, CLSGlobals, BPrj.Handle, 4, 24, CLSGlobals.CLSBACKBUFFERANZ);
                    CLSGlobals.DSound.CLSKlangthema(Spielfeld, Tiefe, Thema, Klang3D);
                    BPrj.ThreadSynchroEnde();
                    return;
                }
                var RM = new ComponentResourceManager(typeof(COLORLIFESOUND));
                // Streams of the previously selected theme are disposed and cleared before the new
                // theme's streams are assigned.
                for (var Sndnr = 0; Sndnr < Klangdateien; Sndnr++)
                {
                    if (Sounds[Sndnr] != null)
                    {
                        Sounds[Sndnr].Dispose();
                        Sounds[Sndnr] = null;
                    }
                }

                //////////////////////////// DATEIPUFFER LADEN ////////////////////////////
                if (!Klangthema_geladen[Thema - 1])
                {
                    for (var Sndnr = 0; Sndnr < Klangdateien; Sndnr++)
                    {
                        // Resource names join "clkl", the theme and the 1-based file number, e.g.
                        // theme 2 and index 0 give "clkl2_1"; they are read from the resources of
                        // COLORLIFESOUND.
                        Klangstreams[(Thema - 1),Sndnr] = (Stream)RM.GetObject("clkl" + Thema + "_" + (Sndnr + 1));
                    }

                    Klangthema_geladen[Thema - 1] = false;
                }

                for (var Sndnr = 0; Sndnr < Klangdateien; Sndnr++)
                {
                    Sounds[Sndnr] = Klangstreams[(Thema - 1), Sndnr];
                }
                DS_Ausg = false;
                // DirectSoundOK is cleared during buffer creation and set again only when
                // CreateBuffer succeeds, so a failure leaves DS_Ausg false and sends later calls
                // of this method to the SoundPlayer branch.
                if (DirectSoundOK)
                {
                    DirectSoundOK = false;
                    if (CreateBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, Sounds))
                    {
                        Create3DBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, RefDS3DBuffer, RefDS3DBackbuffer);
                        Set3DBuffer(Klang3D, Spielfeld, Tiefe, RefDS3DBuffer, Backbuffer_Datei, RefDS3DBackbuffer);
                        DS_Ausg = true;
                        DirectSoundOK = true;
                        CLSGlobals.DS_Art = Thema;
                    }
                }
                else if (MMSoundOK)
                {
                    // Sound_Ausg stays false while the players are rebuilt; each old player is
                    // stopped and disposed before a new one wraps the stream with the same index.
                    Sound_Ausg = false;
                    for (var Sndnr = 0; Sndnr < Klangdateien; Sndnr++)
                    {
                        if (MMSoundPlayer[Sndnr] != null)
                        {
                            MMSoundPlayer[Sndnr].Stop();
                            MMSoundPlayer[Sndnr].Dispose();
                        }
                        MMSoundPlayer[Sndnr] = new SoundPlayer(Sounds[Sndnr]);
                    }
                    Sound_Ausg = true;
                }
            }
            catch (Exception ex)
            {
                BPrj.Ausnahmeprotokollierung(ex, Messagebox: true);
            }
        }

        /// <summary>
        /// Sets Lautstaerke on the main buffers and all extra copies of files Start_SndNr to
        /// End_SndNr (1-based, inclusive), only in DirectSound mode. Bounds out of range are reset:
        /// with Klangdateien 24, Start 0 and End 30 become 1 and 24; a Start above End is lowered
        /// to End, so one file changes. The Klangdateien parameter, not the field, sets the range.
        /// </summary>
        public void Klangstaerke(int Klangdateien, int Start_SndNr, int End_SndNr, int Lautstaerke)
        {
            try
            {
                // A null first main buffer is taken to mean no buffers have been created yet.
                if (!DirectSoundOK || RefDSBuffer[0] == null)
                {
                    return;
                }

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

                for (var Sndnr = Start_SndNr - 1; Sndnr < End_SndNr; Sndnr++)
                {
                    if (RefDSBuffer[Sndnr] != null)
                    {
                        RefDSBuffer[Sndnr].Volume = Lautstaerke;
                    }
                }

                // Backbuffer becomes the flat-array offset of the first file's copies by summing
                // the counts of all earlier files, then advances by each file's count as the loop
                // walks the range.
                int Selector;
                Start_SndNr -= 1;
                int Backbuffer = Selector = 0;
                for (var Sndnr = 0; Sndnr < Start_SndNr; Sndnr++)
                {
                    Backbuffer += Backbuffer_Datei[Sndnr];
                }

                for (; Start_SndNr < End_SndNr; Start_SndNr++)
                {
                    for (Selector = 0; Selector < Backbuffer_Datei[Start_SndNr]; Selector++)
                    {
                        if (RefDSBackbuffer[Backbuffer + Selector] != null)
                        {
                            RefDSBackbuffer[Backbuffer + Selector].Volume = Lautstaerke;
                        }
                    }

                    Backbuffer += Backbuffer_Datei[Start_SndNr];
                }
            }
            catch (Exception ex)
            {
                BPrj.Ausnahmeprotokollierung(ex, Messagebox: true);
            }
        }

        /// <summary>
        /// Plays file Klangnummer (1-based). With SoundPlayer, wiederholend loops, otherwise
        /// synchron blocks until the end, otherwise playback is asynchronous; beendend never
        /// changes which call is made. In DirectSound mode the main buffer is used if idle,
        /// otherwise the first idle copy; if all are busy nothing plays.
        /// </summary>
        public void Sound_Play(int Klangnummer, bool wiederholend, bool synchron, bool beendend, BASIS_GLOBALS.Point3D ObjektPos, BASIS_GLOBALS.Point3D Distanz)
        {
            var Sndnr = Klangnummer - 1;
            try
            {
                // Sound_Ausg is tested first, so SoundPlayer takes precedence when both flags are
                // set.
                if (Sound_Ausg && MMSoundPlayer[Sndnr] != null)
                {
                    if (wiederholend & beendend)
                    {
                        MMSoundPlayer[Sndnr].PlayLooping();
                    }
                    else if (wiederholend && !beendend)
                    {
                        MMSoundPlayer[Sndnr].PlayLooping();
                    }
                    else if (synchron & beendend)
                    {
                        MMSoundPlayer[Sndnr].PlaySync();
                    }
                    else if (synchron && !beendend)
                    {
                        MMSoundPlayer[Sndnr].PlaySync();
                    }
                    else if (beendend)
                    {
                        MMSoundPlayer[Sndnr].Play();
                    }
                    else
                    {
                        MMSoundPlayer[Sndnr].Play();
                    }
                }
                else if (DS_Ausg && Sounds[Sndnr] != null)
                {
                    Microsoft.DirectX.DirectSound.Buffer DSBuffer = null;
                    Buffer3D DS3DBuffer = null;
                    var Selector = 0;
                    // A default status reads as idle, so a missing main buffer leads to the
                    // main-buffer branch with null buffers, and nothing plays.
                    var Status = new BufferStatus();
                    if (RefDSBuffer[Sndnr] != null)
                    {
                        Status = RefDSBuffer[Sndnr].Status;
                    }

                    if (!Status.Playing && !Status.Looping && !Status.BufferLost)
                    {
                        DSBuffer = RefDSBuffer[Sndnr];
                        DS3DBuffer = RefDS3DBuffer[Sndnr];
                    }
                    else
                    {
                        // Offset of this file's copies, computed as in Klangstaerke by summing the
                        // copy counts of all earlier files.
                        int Backbuffer = 0;
                        for (var Snd = 0; Snd < Sndnr; Snd++)
                        {
                            Backbuffer += Backbuffer_Datei[Snd];
                        }

                        for (; Selector < Backbuffer_Datei[Sndnr]; Selector++)
                        {
                            if (RefDSBackbuffer[Backbuffer + Selector] != null)
                            {
                                Status = RefDSBackbuffer[Backbuffer + Selector].Status;
                            }
                            if (!Status.Playing && !Status.Looping && !Status.BufferLost)
                            {
                                DSBuffer = RefDSBackbuffer[Backbuffer + Selector];
                                DS3DBuffer = RefDS3DBackbuffer[Backbuffer + Selector];
                                break;
                            }
                        }
                    }

                    // 3D positioning from ObjektPos and Distanz is applied to the chosen buffer by
                    // Direct3D_Sound before playback starts.
                    if (DS3DBuffer != null) Direct3D_Sound(DS3DBuffer, ObjektPos, Distanz);
                    if (wiederholend && DSBuffer != null)
                    {
                        DSBuffer.Play(0, BufferPlayFlags.Looping);
                    }
                    else
                    {
                        if (DSBuffer != null)
                            DSBuffer.Play(0, BufferPlayFlags.Default);
                        if (!synchron || DSBuffer == null) return;
                        // Synchronous DirectSound playback busy-polls the buffer status until it
                        // stops playing or reports a lost buffer, blocking the calling thread
                        // meanwhile.
                        do
                        {
                            Status = DSBuffer.Status;
                            if (!Status.Playing && !Status.Looping)
                            {
                                break;
                            }
                        } while (!Status.BufferLost);
                    }
                }
            }
            catch (BufferLostException ex)
            {
                // A lost buffer is logged; if DirectSound is still in use, the rebuild flag is set
                // and CLSKlangthema runs again with the stored theme, 3D on, a 1000 × 1000 field
                // and depth point (0, 128), and that call replaces this instance via
                // CLSGlobals.DSound.
                BPrj.Ausnahmeprotokollierung(ex, Messagebox: true);
                if (!DirectSoundOK) return;
                BuffersLost = true;
                var Theater = new Rectangle(0, 0, 1000, 1000);
                var Tiefpkt = new Point(0, 128);
                CLSKlangthema(Theater, Tiefpkt, CLSGlobals.ClKlangthema, true);
            }
            catch (Exception ex)
            {
                // Other failures, such as a Klangnummer outside the arrays, are logged without a
                // message box.
                BPrj.Ausnahmeprotokollierung(ex, false);
            }
        }

        /// <summary>
        /// Stops file Klangnummer (1-based): the SoundPlayer in fallback mode, otherwise the main
        /// buffer and every extra copy of that file, found at the same prefix-sum offset Sound_Play
        /// uses.
        /// </summary>
        public void Stop_Sound(int Klangnummer)
        {
            var Sndnr = Klangnummer - 1;
            try
            {
                if (Sound_Ausg && MMSoundPlayer[Sndnr] != null)
                {
                    MMSoundPlayer[Sndnr].Stop();
                }
                else if (DS_Ausg)
                {
                    if (RefDSBuffer[Sndnr] != null) RefDSBuffer[Sndnr].Stop();

                    var Nr = 0;
                    for (var Snd = 0; Snd < Sndnr; Snd++)
                    {
                        Nr += Backbuffer_Datei[Snd];
                    }
                    for (var Selector = 0; Selector < Backbuffer_Datei[Sndnr]; Selector++)
                    {
                        if (RefDSBackbuffer[Nr + Selector] != null) RefDSBackbuffer[Nr + Selector].Stop();
                    }
                }
            }
            catch (Exception ex)
            {
                BPrj.Ausnahmeprotokollierung(ex, false);
            }
        }
    }
}
