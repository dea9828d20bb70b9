/*
 * Plays the game's sound effects through DirectSound, falls back to System.Media.SoundPlayer, and
 * plays the system exclamation when neither works. PPMKlangthema loads one theme's streams from
 * the PERPETUUM_MOBILE resources into Sounds and builds either DirectSound buffers or SoundPlayers
 * from them. Klangstaerke sets buffer volumes from the ratio of playfield size to screen size, and
 * Sound_Play picks a free buffer for a sound number and starts it. Each file has one reference
 * buffer plus a set number of reserve buffers, so the same sound can overlap itself. The inherited
 * flags DirectSoundOK, DS_Ausg and Sound_Ausg, together with MMSoundOK, choose the output path, so
 * PPMKlangthema must run before Sound_Play can play anything.
 */
using System;
using System.Drawing;
using System.Media;
using System.IO;
using System.Windows.Forms;

using zenraTra;
using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;

namespace PPM
{
    [CLSCompliant(true)]
    public class DIRECTSOUND : zenraTra.DIRECTSOUND
    {
        /// <summary>
        /// Has the same signature as PPMKlangthema, so a rebuild requested off the UI thread can be
        /// posted again to BPrj with BeginInvoke.
        /// </summary>
        private delegate void PPMKlangthema_Delegate(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D);

        private BASISPROJEKT BPrj;			// BasisProjekt-Obejkt
        private BASIS_GLOBALS BGlobals;		// globale Variablen
        private PPMOBILE_GLOBALS PPMGlobals;	// für das Spiel PPMobile
        /// <summary>
        /// Number of themes and first dimension of Klangstreams; a theme number t uses row t - 1.
        /// </summary>
        private int Klangthemen;
        /// <summary>
        /// Number of sound files per theme; sound numbers passed to Sound_Play and Klangstaerke are
        /// 1-based indexes into this range.
        /// </summary>
        public int Klangdateien;
        /// <summary>
        /// Streams indexed by [theme - 1, file index]. The field is static, so every instance
        /// shares one set, and each constructor call replaces it with a new empty array.
        /// </summary>
        static private Stream[,] Klangstreams;
        static private bool[] Klangthema_geladen;
        /// <summary>
        /// Streams of the active theme, copied from one row of Klangstreams; Sound_Play checks an
        /// entry for null before it uses DirectSound.
        /// </summary>
        public Stream[] Sounds;

        /// <summary>
        /// One player per file, created only on the path taken when DirectSound is not available.
        /// </summary>
        public System.Media.SoundPlayer[] MMSoundPlayer;

        /// <summary>
        /// One reference buffer per file, at index sound number - 1.
        /// </summary>
        private Microsoft.DirectX.DirectSound.SecondaryBuffer[] RefDSBuffer;		// DirectSound Reservebuffer
        /// <summary>
        /// Reserve buffers of all files in one flat array: the slots of file k come after those of
        /// files 0..k-1, and file k has Backbuffer_Datei[k] slots.
        /// </summary>
        private Microsoft.DirectX.DirectSound.SecondaryBuffer[] RefDSBackbuffer;	// DirectSound Reservebackbuffer
        /// <summary>
        /// The 3D views use the same indexes as RefDSBuffer and RefDSBackbuffer.
        /// </summary>
        public Microsoft.DirectX.DirectSound.Buffer3D[] RefDS3DBuffer;
        public Microsoft.DirectX.DirectSound.Buffer3D[] RefDS3DBackbuffer;
        /// <summary>
        /// Set by Sound_Play when DirectSound reports a lost buffer; the next PPMKlangthema call
        /// then rebuilds the whole object instead of loading a theme.
        /// </summary>
        private bool BuffersLost;
        int Backbuffer_Gesamt;										// Summe aller Reservebuffer
        /// <summary>
        /// Reserve slot counts per file. It needs at least Klangdateien entries, because the offset
        /// loops read one entry per file. Example: {2,3,1} puts file 1 in slots 0–1, file 2 in
        /// slots 2–4 and file 3 in slot 5.
        /// </summary>
        public int[] Backbuffer_Datei;								// Reservebuffer je Datei

        public DIRECTSOUND(BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, IntPtr Handle, int Themen, int Dateien, int[] BackBuffer)
            : base(BasisGlobals, Handle)
        {
            try
            {
                BGlobals = BasisGlobals;
                BPrj = BGlobals.BPrj;
                PPMGlobals = PPMobileGlobals;
                Klangthemen = Themen;
                Klangdateien = Dateien;
                Klangstreams = new Stream[Klangthemen, Klangdateien];
                Klangthema_geladen = new bool[Klangthemen];
                Sounds = new Stream[Klangdateien];
                MMSoundPlayer = new System.Media.SoundPlayer[Klangdateien];
                MMSoundOK = true;
                Backbuffer_Datei = BackBuffer;
                Backbuffer_Gesamt = 0;
                // The total sizes the flat reserve arrays; {2,3,1} gives 6.
                Backbuffer_Gesamt = System.Linq.Enumerable.Sum(Backbuffer_Datei);
                RefDSBuffer = new Microsoft.DirectX.DirectSound.SecondaryBuffer[Klangdateien];
                RefDS3DBuffer = new Microsoft.DirectX.DirectSound.Buffer3D[Klangdateien];
                RefDSBackbuffer = new Microsoft.DirectX.DirectSound.SecondaryBuffer[Backbuffer_Gesamt];
                RefDS3DBackbuffer = new Microsoft.DirectX.DirectSound.Buffer3D[Backbuffer_Gesamt];
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        public void PPMKlangthema(Rectangle Spielfeld, Point Tiefe, int Thema, bool Klang3D)
        {
            try
            {
                // Theme numbers outside 1..14 switch off both output paths, so Sound_Play plays
                // nothing; only 1..14 reach the Thema - 1 indexing below.
                if (Thema <= 0 || Thema > 14) // Storch (13) und NippelDruck (14) nacharbeiten
                {
                    Thema = 0;
                    Sound_Ausg = false;
                    DS_Ausg = false;
                    return;
                }
                // falls weder DS, noch MM funktioniert
                if (!DirectSoundOK && !MMSoundOK)
                {
                    // Neither path works, so only the system exclamation sounds and no theme is
                    // loaded.
                    SystemSounds.Exclamation.Play();
                    return;
                }
                // nach Denklusion des Reservebuffers, neu anlegen

                if (BuffersLost)
                {
                    // The rebuild touches the form, so a call from another thread is posted to
                    // BPrj's thread and returns at once; the posted call repeats this check and
                    // takes the else branch.
                    if (BPrj.InvokeRequired)
                    {
                        PPMKlangthema_Delegate x = new PPMKlangthema_Delegate(PPMKlangthema);
                        BPrj.BeginInvoke(x, new object[] { Spielfeld, Tiefe, Thema, Klang3D });
                    }
                    else
                    {
                        // The rebuild runs between ThreadSynchroStart and ThreadSynchroEnde. It
                        // disposes RefDS, stores a new instance with 14 themes and 9 files in
                        // PPMGlobals.DSound, and loads the requested theme on that new instance,
                        // whose BuffersLost is false.
                        BPrj.ThreadSynchroStart();
                        if (RefDS != null)
                        {
                            RefDS.Dispose();
                            RefDS = null;
                        }
                        PPMGlobals.DSound = new DIRECTSOUND(BGlobals, PPMGlobals, BPrj.Handle, 14, 9, PPMGlobals.PPMBACKBUFFERANZ);
                        PPMGlobals.DSound.PPMKlangthema(Spielfeld, Tiefe, Thema, Klang3D);
                        BPrj.ThreadSynchroEnde();
                    }
                    return;
                }
                // neue Parameter
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PERPETUUM_MOBILE));
                int i;
                // Releases the streams bound by the previous call, so that Sounds can be filled
                // again.
                for (i = 0; i < Klangdateien; i++)
                {
                    if (Sounds[i] != null)
                    {
                        Sounds[i].Dispose();
                        Sounds[i] = null;
                    }
                }
                // Ressourcen in lokale Strings laden und der Player wird an diese gebunden
                if (Thema == 1 && !Klangthema_geladen[Thema - 1])
                {
                    // Theme 1 uses the resource names without a suffix. The column order gives
                    // sound number minus 1, so "ball" is sound 1 and "ohneball" is sound 9.
                    Klangstreams[Thema - 1, 0] = (Stream)resources.GetObject("ball");
                    Klangstreams[Thema - 1, 1] = (Stream)resources.GetObject("wand_o");
                    Klangstreams[Thema - 1, 2] = (Stream)resources.GetObject("wand_v");
                    Klangstreams[Thema - 1, 3] = (Stream)resources.GetObject("wand_l");
                    Klangstreams[Thema - 1, 4] = (Stream)resources.GetObject("wand_r");
                    Klangstreams[Thema - 1, 5] = (Stream)resources.GetObject("wand_h");
                    Klangstreams[Thema - 1, 6] = (Stream)resources.GetObject("wand_u");
                    Klangstreams[Thema - 1, 7] = (Stream)resources.GetObject("block");
                    Klangstreams[Thema - 1, 8] = (Stream)resources.GetObject("ohneball");
                    Klangthema_geladen[Thema - 1] = false;
                }
                else if (!Klangthema_geladen[Thema - 1])
                {
                    // Themes 2..14 add the theme number to each name; theme 3, for example, loads
                    // ball3, wand_o3 … block3 and ohneb3.
                    Klangstreams[Thema - 1, 0] = (Stream)resources.GetObject("ball" + Thema);
                    Klangstreams[Thema - 1, 1] = (Stream)resources.GetObject("wand_o" + Thema);
                    Klangstreams[Thema - 1, 2] = (Stream)resources.GetObject("wand_v" + Thema);
                    Klangstreams[Thema - 1, 3] = (Stream)resources.GetObject("wand_l" + Thema);
                    Klangstreams[Thema - 1, 4] = (Stream)resources.GetObject("wand_r" + Thema);
                    Klangstreams[Thema - 1, 5] = (Stream)resources.GetObject("wand_h" + Thema);
                    Klangstreams[Thema - 1, 6] = (Stream)resources.GetObject("wand_u" + Thema);
                    Klangstreams[Thema - 1, 7] = (Stream)resources.GetObject("block" + Thema);
                    Klangstreams[Thema - 1, 8] = (Stream)resources.GetObject("ohneb" + Thema);
                    Klangthema_geladen[Thema - 1] = false;
                }
                // Sounds indizieren
                for (i = 0; i < Klangdateien; i++)
                {
                    // Binds the chosen theme's row as the active sounds; Sounds[k] is sound number
                    // k + 1.
                    Sounds[i] = Klangstreams[Thema - 1, i];
                }
                // Sound erstellen (nur bei Themenwechsel aufzurufen)
                DS_Ausg = false;
                if (DirectSoundOK)
                {
                    // DirectSoundOK is cleared during the build and set again only after
                    // CreateBuffer succeeds. A failed build therefore leaves it false, and later
                    // calls fall back to SoundPlayer or the exclamation.
                    DirectSoundOK = false;
                    // Indizierung
                    if (CreateBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, Sounds))
                    {
                        // 3D-Parameter
                        Create3DBuffer(RefDSBuffer, Backbuffer_Datei, RefDSBackbuffer, RefDS3DBuffer, RefDS3DBackbuffer);
                        // 3D Buffer Konfiguration
                        Set3DBuffer(Klang3D, Spielfeld, Tiefe, RefDS3DBuffer, Backbuffer_Datei, RefDS3DBackbuffer);
                        // Wahrnehmung
                        PPMGlobals.DSound.Set3DListener(PPMGlobals.KugelRect, PPMGlobals.Positionsmodus, PPMGlobals.Raumtiefe);
                        // DirectSound vollständig erstellt
                        DS_Ausg = true;
                        // The flags must be true before the volume call, because Klangstaerke
                        // returns at once while DirectSoundOK is false. The call goes through
                        // PPMGlobals.DSound with 9 files and the range 1..9, so the reference and
                        // reserve buffers of all nine sounds get the size-based volume.
                        DirectSoundOK = true;
                        // Lautstärke
                        PPMGlobals.DSound.Klangstaerke(9, 1, 9);
                    }
                }
                else if (MMSoundOK)	// falls DirectX nicht funktioniert
                {
                    // Sound_Ausg stays false while the players are replaced, so Sound_Play does
                    // not use a half-built set; old players are stopped and disposed first.
                    Sound_Ausg = false;
                    for (i = 0; i < Klangdateien; i++)
                    {	// alte Player entsorgen
                        if (MMSoundPlayer[i] != null)
                        {
                            MMSoundPlayer[i].Stop();
                            MMSoundPlayer[i].Dispose();
                        }
                        MMSoundPlayer[i] = new System.Media.SoundPlayer(Sounds[i]);
                    }
                    Sound_Ausg = true;
                }
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /// <summary>
        /// Sets the volume of the reference and reserve buffers for sound numbers
        /// Start_SndNr..End_SndNr, 1-based and inclusive. The Klangdateien parameter hides the
        /// field of the same name and bounds the range.
        /// </summary>
        public void Klangstaerke(int Klangdateien, int Start_SndNr, int End_SndNr)
        {
            try
            {
                // Does nothing until DirectSound is active and the first reference buffer exists.
                if (!DirectSoundOK || RefDSBuffer[0] == null) return;

                int Lautstaerke;
                int i, Nr, n;
                int XPixel, YPixel;
                int BildMin;

                System.Drawing.Rectangle ScreenBnd = Screen.PrimaryScreen.WorkingArea;
                XPixel = ScreenBnd.Width;
                YPixel = ScreenBnd.Height;
                if (XPixel > YPixel)
                    BildMin = YPixel;
                else
                    BildMin = XPixel;  // jeweilige kleinste Kantengröße
                // BildMin is the shorter edge of the primary screen's working area. Volume is in
                // DirectSound's hundredths of a decibel, where 0 is full volume and negative
                // values attenuate. Example: SpfGrmin 400 on an 800-pixel edge gives (1 - 0.5)² ×
                // -1500 = -375, and a playfield as large as the edge gives 0.
                BildMin = Math.Min(XPixel, YPixel);

                // Lautstärke = -1500 * (1 - Spielfeldmaß / Bildmaß)²
                Lautstaerke = (int)((1 - ((float)PPMGlobals.SpfGrmin / BildMin)) * (1 - ((float)PPMGlobals.SpfGrmin / BildMin)) * -1500);

                // Bounds outside the range fall back to the full range, so (9, 0, 20) becomes
                // 1..9. A start above the end is pulled down to the end, which leaves one sound.
                if (Start_SndNr < 1 || Start_SndNr > Klangdateien) Start_SndNr = 1;
                if (End_SndNr < 1 || End_SndNr > Klangdateien) End_SndNr = Klangdateien;
                if (Start_SndNr > End_SndNr) Start_SndNr = End_SndNr;

                for (Nr = Start_SndNr - 1; Nr < End_SndNr; Nr++)
                {
                    if (RefDSBuffer[Nr] != null)
                    {	// an das derzeitge Themenmaterial anpassen
                        RefDSBuffer[Nr].Volume = Lautstaerke;
                    }
                }

                Nr = Start_SndNr - 1;
                // The first reserve slot of Start_SndNr is the sum of the slot counts of all files
                // before it.
                int Start_Nr_Backbuffer = 0;
                for (n = 0; n < Nr; n++)
                {
                    Start_Nr_Backbuffer += Backbuffer_Datei[n];
                }

                for (Nr = Start_SndNr - 1; Nr < End_SndNr; Nr++)
                {
                    for (i = 0; i < Backbuffer_Datei[Nr]; i++)
                    {
                        if (RefDSBackbuffer[(Start_Nr_Backbuffer + i)] != null) RefDSBackbuffer[(Start_Nr_Backbuffer + i)].Volume = Lautstaerke;
                    }
                    // Adding this file's count moves the offset to the first slot of the next
                    // file.
                    Start_Nr_Backbuffer += Backbuffer_Datei[Nr];
                }
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
            }
        }

        /// <summary>
        /// Plays sound number Klangnummer, 1-based. With SoundPlayer, wiederholend selects looping,
        /// otherwise synchron selects blocking playback, otherwise playback is asynchronous;
        /// beendend changes nothing on that path. With DirectSound, ObjektPos and Distanz place the
        /// chosen buffer in 3D.
        /// </summary>
        public void Sound_Play(int Klangnummer, bool wiederholend, bool synchron, bool beendend,
                                BASIS_GLOBALS.Point3D ObjektPos, BASIS_GLOBALS.Point3D Distanz)
        {
            try
            {
                int id = Klangnummer - 1;
                if (Sound_Ausg && MMSoundPlayer[id] != null)	// falls MS Sounds statt Directx
                {
                    if (wiederholend && beendend) MMSoundPlayer[id].PlayLooping();	// Mischform, denn keine END-Möglichkeit
                    else if (wiederholend && !beendend) MMSoundPlayer[id].PlayLooping();
                    else if (synchron && beendend) MMSoundPlayer[id].PlaySync();
                    else if (synchron && !beendend) MMSoundPlayer[id].PlaySync();
                    else if (!synchron && beendend) MMSoundPlayer[id].Play();	// Mischform, denn keine END-Möglichkeit
                    else MMSoundPlayer[id].Play();
                }
                else if (DS_Ausg && Sounds[Klangnummer - 1] != null)
                {
                    Microsoft.DirectX.DirectSound.Buffer Buffer = null;
                    Microsoft.DirectX.DirectSound.Buffer3D Buffer3D = null;
                    int i = 0;
                    BufferStatus PlayStatus = new BufferStatus();

                    // Referenz
                    if (RefDSBuffer[Klangnummer - 1] != null) PlayStatus = RefDSBuffer[Klangnummer - 1].Status;
                    // The reference buffer is used when it is idle and not lost. Otherwise the
                    // file's reserve slots are searched for the first idle one; if all are busy,
                    // Buffer stays null and the sound is skipped.
                    if (!PlayStatus.Playing && !PlayStatus.Looping && !PlayStatus.BufferLost)
                    {
                        Buffer = RefDSBuffer[Klangnummer - 1];
                        Buffer3D = RefDS3DBuffer[Klangnummer - 1];
                    }
                    else // Backbuffer, falls Referenzbuffer belegt
                    {
                        // Offset of this file's reserve slots, found the same way as in
                        // Klangstaerke.
                        int Start_Nr_Backbuffer = 0;
                        for (int Nr = 0; Nr < Klangnummer - 1; Nr++)
                            Start_Nr_Backbuffer += Backbuffer_Datei[Nr];
                        while (i < Backbuffer_Datei[Klangnummer - 1])
                        {
                            if (RefDSBackbuffer[(Start_Nr_Backbuffer + i)] != null) PlayStatus = RefDSBackbuffer[(Start_Nr_Backbuffer + i)].Status;
                            if (!PlayStatus.Playing && !PlayStatus.Looping && !PlayStatus.BufferLost)
                            {
                                Buffer = RefDSBackbuffer[(Start_Nr_Backbuffer + i)];
                                Buffer3D = RefDS3DBackbuffer[(Start_Nr_Backbuffer + i)];
                                break;
                            }
                            i++;
                        }
                    }

                    // aktives 3D Teilchen
                    if (Buffer3D != null) Direct3D_Sound(Buffer3D, ObjektPos, Distanz);

                    // abspielen
                    if (wiederholend && Buffer != null)
                    {
                        // Looping playback starts at position 0 and runs until it is stopped
                        // somewhere else.
                        Buffer.Play(0, BufferPlayFlags.Looping);	// Mischform, END fehlt
                    }
                    else
                    {
                        if (Buffer != null) Buffer.Play(0, 0);

                        if (synchron && Buffer != null)
                        {
                            // Synchronous playback polls Status in a busy loop on the calling
                            // thread until the buffer stops or is lost.
                            do
                            {
                                PlayStatus = Buffer.Status;
                                if (!PlayStatus.Playing && !PlayStatus.Looping) break; // "schleifenlos" und "END"
                            }
                            while (!PlayStatus.BufferLost); // System-Fehlermeldung
                        }
                    }
                }
            }
            catch (BufferLostException e)
            {
                BPrj.Ausnahmeprotokollierung(e, true);
                // A lost buffer marks the object for rebuild and calls PPMKlangthema with the
                // current theme settings from PPMGlobals, which replaces PPMGlobals.DSound. This
                // happens only while DirectSoundOK is true.
                if (DirectSoundOK)
                {
                    BuffersLost = true;
                    PPMKlangthema(PPMGlobals.KugelRect, PPMGlobals.Raumtiefe, PPMGlobals.Klangthema, PPMGlobals.Klang3D);
                }
            }
            catch (Exception e)
            {
                BPrj.Ausnahmeprotokollierung(e, false);
            }
        }
    }
}
