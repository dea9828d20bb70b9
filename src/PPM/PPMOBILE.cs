/*
 * Computes a per-call step value, Kugelweg, and has a PPMKUGELVERW instance draw with it through
 * Ausgabe. PPMobile is the outside entry point. It first runs any pending one-time output and 3D
 * sound setup, then calls PPMobile_Aufrufkontrolle, then draws unless a pause blocks it.
 * PPMobile_Aufrufkontrolle recomputes the base step only when BPrj.Sekunden changes or PPM_AKNeu
 * is set. When bit 0x100 of Kv_dynamisch is set, it hands the step to PPMobile_Dynamisch, which
 * scales it by a triangle wave, by an exponential of that wave, or by a timed step table. State is
 * shared through BASIS_GLOBALS and PPMOBILE_GLOBALS, and PPMKUGELVERW is given this object when it
 * is built.
 */
namespace PPM
{
    using System;
    using zenraTra;
    using TheaterPrj;

    [CLSCompliant(true)]
    public class PPMOBILE
    {
        private BASIS_GLOBALS BGlobals;
        private PPMOBILE_GLOBALS PPMGlobals;
        public PPMOBILE_PROCS PPMProcs;
        public PPMDRAWOBJECT_MT PPMDrawObj_MT;
        /// <summary>
        /// Step table read by PPMobile_Dynamisch in records of four shorts: [i] hold time in
        /// milliseconds, [i+1] percent of BasisKugelweg, [i+2] repeat count (0 means none), [i+3]
        /// index to jump back to while repeats remain.
        /// </summary>
        private short[] Dynamik_Programm;
        public PPMKUGELVERW PPMKgVw;
        /// <summary>
        /// Start index of the current record in Dynamik_Programm; it is rounded down to a multiple
        /// of 4 after every move.
        /// </summary>
        private int ProgrammIndex;
        /// <summary>
        /// Jumps left for the repeat record last reached; one counter serves every repeat record,
        /// and 0 means no loop is running.
        /// </summary>
        private int Wiederholungen;
        /// <summary>
        /// Step from the last recompute, before any dynamic scaling; PPMobile_Dynamisch starts from
        /// it on every call, so scalings never compound.
        /// </summary>
        private float BasisKugelweg;
        /// <summary>
        /// Step held for the current table record; it is recalculated only when a record's hold
        /// time runs out.
        /// </summary>
        private float Kw_Programm;
        /// <summary>
        /// Start time of the current table record; its default value has zero ticks, so the first
        /// table check passes at once and moves past record 0.
        /// </summary>
        private DateTime Dynamikzeit;
        /// <summary>
        /// Highest Kugel_Anz seen while Mit_Blocker is set; it starts at 1 and only grows.
        /// </summary>
        public int Kugel_Hoch;
        /// <summary>
        /// Value of BPrj.Sekunden at the last recompute; a different value triggers the next one.
        /// </summary>
        public int PPM_Sekunden;
        public bool Pause_Merker;
        public float Kugelweg;
        public float Schwerkraftbasis;
        /// <summary>
        /// Divisor for Kugelweg; every path through PPMobile_Aufrufkontrolle leaves it at 20 or
        /// more, so the division there never sees zero.
        /// </summary>
        public int PPM_Aufruf_Anz;
        /// <summary>
        /// Divisor kept for synchronous mode; it is reused when PPM_AKNeu is set while
        /// SynchronSignal is on.
        /// </summary>
        public int PPM_Aufruf_Anz_Sync;

        public PPMOBILE(BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMOBILE_PROCS PPMobile_Procs, PPMDRAWOBJECT_MT PPMobile_DrawObj_MT)
        {
            // 313 slots: records start at multiples of 4 up to 0x134, and slot 0x138 stays 0 as
            // the end marker; any slot not assigned below is 0.
            this.Dynamik_Programm = new short[0x139];
            this.BGlobals = BasisGlobals;
            this.PPMGlobals = PPMobileGlobals;
            this.PPMProcs = PPMobile_Procs;
            this.PPMDrawObj_MT = PPMobile_DrawObj_MT;
            this.Kugelweg = 20f;
            // Unless BPrj.Sekunden equals this value at the first call, the first
            // PPMobile_Aufrufkontrolle call recomputes the step.
            this.PPM_Sekunden = 0x63;
            this.PPM_Aufruf_Anz_Sync = 60;
            this.Kugel_Hoch = 1;
            this.PPM_Aufruf_Anz = 0x1388;
            // Records 0x00 to 0x50 each hold 200 ms, with percents rising from 10 to 200 and
            // falling back to 10; record 0x50 repeats twice back to index 0.
            this.Dynamik_Programm[0] = 200;
            this.Dynamik_Programm[1] = 10;
            this.Dynamik_Programm[2] = 0;
            this.Dynamik_Programm[3] = 0;
            this.Dynamik_Programm[4] = 200;
            this.Dynamik_Programm[5] = 30;
            this.Dynamik_Programm[8] = 200;
            this.Dynamik_Programm[9] = 50;
            this.Dynamik_Programm[12] = 200;
            this.Dynamik_Programm[13] = 60;
            this.Dynamik_Programm[0x10] = 200;
            this.Dynamik_Programm[0x11] = 90;
            this.Dynamik_Programm[20] = 200;
            this.Dynamik_Programm[0x15] = 110;
            this.Dynamik_Programm[0x18] = 200;
            this.Dynamik_Programm[0x19] = 130;
            this.Dynamik_Programm[0x1c] = 200;
            this.Dynamik_Programm[0x1d] = 150;
            this.Dynamik_Programm[0x20] = 200;
            this.Dynamik_Programm[0x21] = 170;
            this.Dynamik_Programm[0x24] = 200;
            this.Dynamik_Programm[0x25] = 190;
            this.Dynamik_Programm[40] = 200;
            this.Dynamik_Programm[0x29] = 200;
            this.Dynamik_Programm[0x2c] = 200;
            this.Dynamik_Programm[0x2d] = 190;
            this.Dynamik_Programm[0x30] = 200;
            this.Dynamik_Programm[0x31] = 170;
            this.Dynamik_Programm[0x34] = 200;
            this.Dynamik_Programm[0x35] = 150;
            this.Dynamik_Programm[0x38] = 200;
            this.Dynamik_Programm[0x39] = 130;
            this.Dynamik_Programm[60] = 200;
            this.Dynamik_Programm[0x3d] = 110;
            this.Dynamik_Programm[0x40] = 200;
            this.Dynamik_Programm[0x41] = 90;
            this.Dynamik_Programm[0x44] = 200;
            this.Dynamik_Programm[0x45] = 70;
            this.Dynamik_Programm[0x48] = 200;
            this.Dynamik_Programm[0x49] = 50;
            this.Dynamik_Programm[0x4c] = 200;
            this.Dynamik_Programm[0x4d] = 30;
            this.Dynamik_Programm[80] = 200;
            this.Dynamik_Programm[0x51] = 10;
            this.Dynamik_Programm[0x52] = 2;
            this.Dynamik_Programm[0x53] = 0;
            // Record 0x54 holds 2000 ms at 0 percent; records 0x58 to 0x64 then form a loop that
            // repeats 3 times back to 0x58.
            this.Dynamik_Programm[0x54] = 0x7d0;
            this.Dynamik_Programm[0x55] = 0;
            this.Dynamik_Programm[0x58] = 500;
            this.Dynamik_Programm[0x59] = 100;
            this.Dynamik_Programm[0x5c] = 500;
            this.Dynamik_Programm[0x5d] = 0;
            this.Dynamik_Programm[0x60] = 0x5dc;
            this.Dynamik_Programm[0x61] = 150;
            this.Dynamik_Programm[100] = 500;
            this.Dynamik_Programm[0x65] = 0;
            this.Dynamik_Programm[0x66] = 3;
            this.Dynamik_Programm[0x67] = 0x58;
            this.Dynamik_Programm[0x68] = 0x7d0;
            this.Dynamik_Programm[0x69] = 0;
            this.Dynamik_Programm[0x6c] = 500;
            this.Dynamik_Programm[0x6d] = 100;
            this.Dynamik_Programm[0x70] = 200;
            this.Dynamik_Programm[0x71] = 0;
            this.Dynamik_Programm[0x72] = 0x10;
            this.Dynamik_Programm[0x73] = 0x6c;
            this.Dynamik_Programm[0x74] = 0x708;
            this.Dynamik_Programm[0x75] = 0;
            this.Dynamik_Programm[120] = 200;
            this.Dynamik_Programm[0x79] = 0;
            this.Dynamik_Programm[0x7c] = 400;
            this.Dynamik_Programm[0x7d] = 100;
            this.Dynamik_Programm[0x80] = 200;
            this.Dynamik_Programm[0x81] = 0;
            this.Dynamik_Programm[0x84] = 400;
            this.Dynamik_Programm[0x85] = 100;
            this.Dynamik_Programm[0x88] = 400;
            this.Dynamik_Programm[0x89] = 0;
            this.Dynamik_Programm[140] = 800;
            this.Dynamik_Programm[0x8d] = 150;
            this.Dynamik_Programm[0x90] = 400;
            this.Dynamik_Programm[0x91] = 0;
            this.Dynamik_Programm[0x92] = 4;
            this.Dynamik_Programm[0x93] = 120;
            this.Dynamik_Programm[0x94] = 0x76c;
            this.Dynamik_Programm[0x95] = 0;
            this.Dynamik_Programm[0x98] = 100;
            this.Dynamik_Programm[0x99] = 0;
            this.Dynamik_Programm[0x9c] = 200;
            this.Dynamik_Programm[0x9d] = 100;
            this.Dynamik_Programm[160] = 100;
            this.Dynamik_Programm[0xa1] = 0;
            this.Dynamik_Programm[0xa4] = 200;
            this.Dynamik_Programm[0xa5] = 100;
            this.Dynamik_Programm[0xa8] = 100;
            this.Dynamik_Programm[0xa9] = 0;
            this.Dynamik_Programm[0xac] = 200;
            this.Dynamik_Programm[0xad] = 100;
            this.Dynamik_Programm[0xb0] = 100;
            this.Dynamik_Programm[0xb1] = 0;
            this.Dynamik_Programm[180] = 400;
            this.Dynamik_Programm[0xb5] = 150;
            this.Dynamik_Programm[0xb8] = 100;
            this.Dynamik_Programm[0xb9] = 0;
            this.Dynamik_Programm[0xbc] = 400;
            this.Dynamik_Programm[0xbd] = 150;
            this.Dynamik_Programm[0xc0] = 100;
            this.Dynamik_Programm[0xc1] = 0;
            this.Dynamik_Programm[0xc4] = 400;
            this.Dynamik_Programm[0xc5] = 150;
            this.Dynamik_Programm[200] = 100;
            this.Dynamik_Programm[0xc9] = 0;
            this.Dynamik_Programm[0xcc] = 400;
            this.Dynamik_Programm[0xcd] = 150;
            this.Dynamik_Programm[0xce] = 3;
            this.Dynamik_Programm[0xcf] = 0x98;
            this.Dynamik_Programm[0xd0] = 0x7d0;
            this.Dynamik_Programm[0xd1] = 0;
            this.Dynamik_Programm[0xd4] = 120;
            this.Dynamik_Programm[0xd5] = 150;
            this.Dynamik_Programm[0xd8] = 80;
            this.Dynamik_Programm[0xd9] = 0;
            this.Dynamik_Programm[0xda] = 0x3b;
            this.Dynamik_Programm[0xdb] = 0xd4;
            this.Dynamik_Programm[220] = 0x7d0;
            this.Dynamik_Programm[0xdd] = 0;
            this.Dynamik_Programm[0xe0] = 300;
            this.Dynamik_Programm[0xe1] = 150;
            this.Dynamik_Programm[0xe4] = 150;
            this.Dynamik_Programm[0xe5] = 0;
            this.Dynamik_Programm[0xe8] = 300;
            this.Dynamik_Programm[0xe9] = 150;
            this.Dynamik_Programm[0xec] = 0x87;
            this.Dynamik_Programm[0xed] = 0;
            this.Dynamik_Programm[240] = 300;
            this.Dynamik_Programm[0xf1] = 150;
            this.Dynamik_Programm[0xf4] = 120;
            this.Dynamik_Programm[0xf5] = 0;
            this.Dynamik_Programm[0xf8] = 300;
            this.Dynamik_Programm[0xf9] = 150;
            this.Dynamik_Programm[0xfc] = 0x69;
            this.Dynamik_Programm[0xfd] = 0;
            this.Dynamik_Programm[0x100] = 300;
            this.Dynamik_Programm[0x101] = 150;
            this.Dynamik_Programm[260] = 90;
            this.Dynamik_Programm[0x105] = 0;
            this.Dynamik_Programm[0x108] = 300;
            this.Dynamik_Programm[0x109] = 150;
            this.Dynamik_Programm[0x10c] = 0x4b;
            this.Dynamik_Programm[0x10d] = 0;
            this.Dynamik_Programm[0x110] = 300;
            this.Dynamik_Programm[0x111] = 150;
            this.Dynamik_Programm[0x114] = 60;
            this.Dynamik_Programm[0x115] = 0;
            this.Dynamik_Programm[0x118] = 300;
            this.Dynamik_Programm[0x119] = 150;
            this.Dynamik_Programm[0x11c] = 0x2d;
            this.Dynamik_Programm[0x11d] = 0;
            this.Dynamik_Programm[0x120] = 300;
            this.Dynamik_Programm[0x121] = 150;
            this.Dynamik_Programm[0x124] = 30;
            this.Dynamik_Programm[0x125] = 0;
            this.Dynamik_Programm[0x128] = 300;
            this.Dynamik_Programm[0x129] = 150;
            this.Dynamik_Programm[300] = 15;
            this.Dynamik_Programm[0x12d] = 0;
            this.Dynamik_Programm[0x130] = 0x3e8;
            this.Dynamik_Programm[0x131] = 150;
            this.Dynamik_Programm[0x132] = 2;
            this.Dynamik_Programm[0x133] = 0xe0;
            // Record 0x134 is the last one; once it ends, reading 0 at 0x138 sends play back to
            // index 0.
            this.Dynamik_Programm[0x134] = 0x1388;
            this.Dynamik_Programm[0x135] = 0;
            this.Dynamik_Programm[0x138] = 0;
            // Built last and handed this instance, with every other field already set.
            this.PPMKgVw = new PPMKUGELVERW(BGlobals, PPMGlobals, this);
        }

        public void PPMobile()
        {
            // A nonzero PPM_Init asks for one-time output: value 1 draws through Ausgabe(false,
            // 0), and any other nonzero value through Ausgabe(false, 1); resetting it to 0 below
            // makes each request run once.
            if (this.PPMGlobals.PPM_Init != 0)
            {
                if (this.PPMGlobals.PPM_Init == 1)
                {
                    this.PPMKgVw.Ausgabe(false, 0);
                }
                else
                {
                    this.PPMKgVw.Ausgabe(false, 1);
                }
                // The 3D sound buffer and listener are positioned from KugelRect and Raumtiefe
                // only when DirectSound reports ready.
                if (this.PPMGlobals.DSound.DirectSoundOK)
                {
                    this.PPMGlobals.DSound.Set3DBuffer(this.PPMGlobals.Klang3D, this.PPMGlobals.KugelRect, this.PPMGlobals.Raumtiefe, this.PPMGlobals.DSound.RefDS3DBuffer, this.PPMGlobals.DSound.Backbuffer_Datei, this.PPMGlobals.DSound.RefDS3DBackbuffer);
                    this.PPMGlobals.DSound.Set3DListener(this.PPMGlobals.KugelRect, this.PPMGlobals.Positionsmodus, this.PPMGlobals.Raumtiefe);
                }
                this.PPMGlobals.PPM_Init = 0;
            }
            // Runs on every call, paused or not, so Kugelweg stays current.
            this.PPMobile_Aufrufkontrolle();
            // Draws when not paused, when Pause_Aussetzen asks for a single pass during a pause,
            // or when Showraum_zeichnen holds a pending redraw request.
            if (!this.BGlobals.Pause || this.BGlobals.Pause_Aussetzen || (this.PPMGlobals.Showraum_zeichnen > 0))
            {
                int index1 = this.PPMGlobals.Showraum_zeichnen;
                // Cleared before drawing so each request is used once; its old value becomes
                // Ausgabe's second argument.
                this.PPMGlobals.Showraum_zeichnen = 0;
                // Ausgabe's first argument is false only for the Pause_Aussetzen pass; it is true
                // otherwise, including a paused redraw caused by Showraum_zeichnen alone.
                if (this.BGlobals.Pause_Aussetzen)
                {
                    this.PPMKgVw.Ausgabe(false, index1);
                }
                else
                {
                    this.PPMKgVw.Ausgabe(true, index1);
                }
                if (this.PPMGlobals.Mit_Blocker)
                {
                    if (this.PPMKgVw.Kugel_Anz > this.Kugel_Hoch)
                    {
                        this.Kugel_Hoch = this.PPMKgVw.Kugel_Anz;
                    }
                    // The dialog is refreshed only when the MDI parent is an ALMEZO_THEATER whose
                    // PPMobile_Dialog is owned by this Perpetuum_Mobile form; in any other case
                    // nothing happens.
                    ALMEZO_THEATER almezo_theater = this.PPMGlobals.Perpetuum_Mobile.MdiParent as ALMEZO_THEATER;
                    if ((almezo_theater != null) && (almezo_theater.TheaterGlobals.PPMobile_Dialog != null))
                    {
                        object owner = almezo_theater.TheaterGlobals.PPMobile_Dialog.Owner;
                        if (ReferenceEquals(owner, this.PPMGlobals.Perpetuum_Mobile))
                        {
                            almezo_theater.TheaterGlobals.PPMobile_Dialog.Grafik_Init(true, false);
                        }
                    }
                }
                // Reset so the pause exception lasts for exactly one pass.
                this.BGlobals.Pause_Aussetzen = false;
            }
        }

        public void PPMobile_Aufrufkontrolle()
        {
            // Recomputes at most once per change of BPrj.Sekunden, or at once when PPM_AKNeu is
            // set.
            if ((this.PPM_Sekunden != this.BGlobals.BPrj.Sekunden) || this.PPMGlobals.PPM_AKNeu)
            {
                this.PPM_Aufruf_Anz = this.BGlobals.AufrufFilterAnz;
                if (this.PPM_Aufruf_Anz < 20)
                {
                    this.PPM_Aufruf_Anz = 20;
                }
                // A PPM_AKNeu request overrides the filter value: it uses the stored synchronous
                // divisor when SynchronSignal is on, and 0x1388 otherwise.
                if (this.PPMGlobals.PPM_AKNeu)
                {
                    if (this.PPMGlobals.SynchronSignal)
                    {
                        this.PPM_Aufruf_Anz = this.PPM_Aufruf_Anz_Sync;
                    }
                    else
                    {
                        this.PPM_Aufruf_Anz = 0x1388;
                    }
                }
                // While in synchronous mode with Kugel_Anz at most PPMKUGELANF_ANZ, the current
                // divisor is stored for later PPM_AKNeu requests.
                if (this.PPMGlobals.SynchronSignal && (this.PPMKgVw.Kugel_Anz <= this.PPMGlobals.PPMKUGELANF_ANZ))
                {
                    this.PPM_Aufruf_Anz_Sync = this.PPM_Aufruf_Anz;
                }
                // Example: SpfGrmin 800 with a divisor of 20 gives 800 * 0.5 / 20 = 20.
                this.Kugelweg = (this.PPMGlobals.SpfGrmin * 0.5f) / PPM_Aufruf_Anz;
                this.BasisKugelweg = this.Kugelweg;
                this.Schwerkraftbasis = this.PPMGlobals.PPMSchwerkraftfaktor / 50f;
                this.PPM_Sekunden = this.BGlobals.BPrj.Sekunden;
                this.PPMGlobals.PPM_AKNeu = false;
            }
            // Bit 0x100 of Kv_dynamisch turns dynamic scaling on; PPMobile_Dynamisch chooses the
            // mode from the full value.
            if ((this.PPMGlobals.Kv_dynamisch & 0x100) != 0)
            {
                this.PPMobile_Dynamisch();
            }
            // A Kugel_v of 0 sets the step to 0 after any scaling, so dynamic mode cannot override
            // it.
            if (this.PPMGlobals.Kugel_v == 0)
            {
                this.Kugelweg = 0f;
            }
        }

        public void PPMobile_Dynamisch()
        {
            // Read once so the wave and the table checks use the same instant.
            DateTime now = DateTime.Now;
            this.Kugelweg = this.BasisKugelweg;
            // num is a triangle wave between 0 and 2 with a period of 2 * (Kugel_v + 1) seconds:
            // it is twice the position within the half-period (whole seconds from
            // Perpetuum_Mobile.Sekunden plus the fraction since BPrj.Systemzeit, at 1e7 ticks per
            // second) divided by the half-period length. Example: Kugel_v 4, Sekunden 2 and 0.5 s
            // elapsed give 2 * 2.5 / 5 = 1.0. The + 1 keeps a Kugel_v of 0 from dividing by zero.
            float num = 2f * ((this.PPMGlobals.Perpetuum_Mobile.Sekunden % (this.PPMGlobals.Kugel_v + 1) + ((now.Ticks - this.BGlobals.BPrj.Systemzeit.Ticks) / 1E+07f)) / (this.PPMGlobals.Kugel_v + 1));
            // In odd half-periods of BPrj.Sekunden the wave runs back down, mirroring num to 2 -
            // num.
            if ((this.BGlobals.BPrj.Sekunden % (2 * (this.PPMGlobals.Kugel_v + 1))) >= (this.PPMGlobals.Kugel_v + 1))
            {
                num = 2f - num;
            }
            // Mode 0x103 plays Dynamik_Programm, 0x101 scales linearly by num, and any other value
            // with bit 0x100 set scales by 10^(num - 1.65).
            if (this.PPMGlobals.Kv_dynamisch == 0x103)
            {
                // Ticks / 10000 gives milliseconds; the record changes once its hold time has
                // passed since Dynamikzeit.
                if ((this.Dynamikzeit.Ticks / 0x2710L) + this.Dynamik_Programm[this.ProgrammIndex] <= (now.Ticks / 0x2710L))
                {
                    // The repeat fields checked here belong to the record that just finished.
                    if (this.Dynamik_Programm[this.ProgrammIndex + 2] != 0)
                    {
                        if (this.Wiederholungen == 0)
                        {
                            // Example: when record 0x50 (count 2) first ends, the counter becomes
                            // 2 + 1 - 1 = 2 and play jumps to 0; the second time it becomes 1 and
                            // jumps again; the third time it reaches 0 and play moves on to 0x54.
                            this.Wiederholungen = this.Dynamik_Programm[this.ProgrammIndex + 2] + 1;
                        }
                        this.Wiederholungen--;
                        if (this.Wiederholungen <= 0)
                        {
                            this.Wiederholungen = 0;
                            this.ProgrammIndex += 4;
                        }
                        else
                        {
                            this.ProgrammIndex = this.Dynamik_Programm[this.ProgrammIndex + 3];
                        }
                    }
                    else
                    {
                        this.ProgrammIndex += 4;
                    }
                    // A zero hold time marks the end, as does reaching index 0x138; either one
                    // restarts at record 0.
                    if ((this.Dynamik_Programm[this.ProgrammIndex] == 0) || (this.ProgrammIndex >= 0x138))
                    {
                        this.ProgrammIndex = 0;
                    }
                    // Rounding down to a multiple of 4 moves any jump target that lands inside a
                    // record to that record's start.
                    this.ProgrammIndex = (this.ProgrammIndex / 4) * 4;
                    // Kugelweg still equals BasisKugelweg here. Example: 0.5 at 30 percent gives
                    // 0.5 * 30 / 100 = 0.15.
                    this.Kw_Programm = this.Kugelweg * this.Dynamik_Programm[this.ProgrammIndex + 1];
                    this.Kw_Programm /= 100f;
                    this.Dynamikzeit = now;
                }
                // Between record changes the held value is reused, so the step stays flat for the
                // whole hold time.
                this.Kugelweg = this.Kw_Programm;
            }
            else if (this.PPMGlobals.Kv_dynamisch == 0x101)
            {
                this.Kugelweg *= num;
            }
            else
            {
                // Example: num 0 gives about 0.022, num 1 about 0.224 and num 2 about 2.24 times
                // the base step.
                this.Kugelweg *= (float) Math.Pow(10.0, (double) (num - 1.65f));
            }
        }
    }
}
