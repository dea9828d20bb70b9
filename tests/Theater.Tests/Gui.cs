using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Theater.Tests
{
    /// <summary>
    /// Runs the programs' forms on one UI thread with a message loop, as Application.Run does,
    /// and answers the modal dialogs and message boxes that come up (recording their texts).
    /// </summary>
    public static class Gui
    {
        static Control Bote;
        const BindingFlags Intern = BindingFlags.NonPublic | BindingFlags.Instance;
        static readonly List<string> meldungen = new List<string>();
        /// <summary>Answer to a modal form: return true when handled, else it is closed.</summary>
        public static Func<Form, bool> Antwort;

        static readonly object Sperre = new object();

        static void Starten()
        {
            lock (Sperre)
            {
                if (Bote != null)
                    return;
                // the programs read and write below Application.StartupPath (here the test host's folder)
                foreach (string Ordner in new[] { "Init_Daten", "Konfigurationen", "Rechnen", "Paletten_Grafikliste", "Animationen" })
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, Ordner));
                // Mono's SoundPlayer plays through ALSA; with no sound card each sound spins a pool thread for ever: use ALSA's null device
                string Alsa = Path.Combine(Path.GetTempPath(), "Theater_Tests_alsa.conf");
                File.WriteAllText(Alsa, "pcm.!default { type null }\n");
                Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", Alsa);
                var bereit = new ManualResetEvent(false);
                Exception Fehler = null;
                var t = new Thread(() =>
                {
                    try
                    {
                        var b = new Control();
                        IntPtr h = b.Handle;
                        var Waechter = new System.Windows.Forms.Timer { Interval = 100 };
                        Waechter.Tick += Beantworten;
                        Waechter.Start();
                        Bote = b;
                    }
                    catch (Exception e) { Fehler = e; }
                    bereit.Set();
                    Application.Run();
                });
                t.IsBackground = true;
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                bereit.WaitOne();
                if (Fehler != null)
                    throw new InvalidOperationException("UI thread did not start", Fehler);
            }
        }

        static readonly HashSet<Form> Offen = new HashSet<Form>();
        static readonly List<zenraTra.BASISPROJEKT> Programme = new List<zenraTra.BASISPROJEKT>();

        /// <summary>
        /// Closes the exception log that closed programs left open, as the end of their process would: the last
        /// MDI child closes it only when it closes alone, and one test process runs many program starts.
        /// </summary>
        public static void Frei()
        {
            Run(() =>
            {
                var Offene = new HashSet<StreamWriter>(Programme.Where(p => !p.IsDisposed).Select(p => p.BGlobals.SWriter));
                foreach (zenraTra.BASISPROJEKT p in Programme.Where(p => p.IsDisposed && !Offene.Contains(p.BGlobals.SWriter)))
                {
                    p.BGlobals.SWriter?.Close();
                    p.BGlobals.SWriter = null;      // a dialog left open (Mono) may still log for it
                }
                Programme.RemoveAll(p => p.IsDisposed && p.BGlobals.SWriter == null);
            });
        }

        static void Beantworten(object s, EventArgs e)
        {
            Offen.RemoveWhere(f => !f.Modal || !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().SelectMany(f => f.MdiChildren.Prepend(f)).ToArray())
            {
                if (f is zenraTra.BASISPROJEKT p)
                {
                    if (!Programme.Contains(p))
                        Programme.Add(p);
                    // a paused Blocker Ebenen pops up its context menu, under Mono a nested menu loop: close it as the user would
                    ContextMenu k = p.BGlobals.BasisKontextMenue;
                    if (k != null && typeof(Menu).GetField("Wnd", Intern).GetValue(k) != null)
                        typeof(ContextMenu).GetMethod("Hide", Intern).Invoke(k, null);
                }
                if (!f.Modal || !f.Visible)
                    continue;
                if (Offen.Add(f))
                    lock (meldungen)
                        meldungen.Add(f.Text + ": " + (f.GetType().GetField("msgbox_text", Intern)?.GetValue(f)
                            ?? string.Join(" ", Alle(f).Select(c => c.Text))));
                if (Antwort == null || !Antwort(f))
                    f.Close();
            }
        }

        public static IEnumerable<Control> Alle(Control c)
        {
            foreach (Control k in c.Controls)
            {
                yield return k;
                foreach (Control kk in Alle(k))
                    yield return kk;
            }
        }

        /// <summary>Texts of the dialogs answered since the last call.</summary>
        public static string[] Meldungen()
        {
            lock (meldungen)
            {
                string[] m = meldungen.ToArray();
                meldungen.Clear();
                return m;
            }
        }

        public static void Run(Action a) => Run(() => { a(); return 0; });

        /// <summary>Runs f on the UI thread; a UI thread that hangs fails the test instead of the whole run.</summary>
        public static T Run<T>(Func<T> f)
        {
            Starten();
            if (!Bote.InvokeRequired)
                return f();
            IAsyncResult r = Bote.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(120000))
                throw new TimeoutException("UI thread does not answer");
            return (T)Bote.EndInvoke(r);
        }

        /// <summary>Lets the programs run for a while.</summary>
        public static void Warten(int ms) => Thread.Sleep(ms);

        /// <summary>Waits until the condition (checked on the UI thread) holds, at most ms.</summary>
        public static bool Bis(Func<bool> Bedingung, int ms = 10000)
        {
            DateTime Ende = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < Ende)
            {
                if (Run(Bedingung))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>Clicks a menu item (by indices) as the user would.</summary>
        public static void Klick(Menu m, params int[] Pfad)
        {
            Run(() =>
            {
                MenuItem item = m.MenuItems[Pfad[0]];
                for (int i = 1; i < Pfad.Length; i++)
                    item = item.MenuItems[Pfad[i]];
                item.PerformClick();
            });
        }

        /// <summary>Answers a file dialog with the given path (Save/Open); false when d is none.</summary>
        public static bool DateiWaehlen(Form d, string Pfad)
        {
            ComboBox Name = Alle(d).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button Ok = Alle(d).OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
            if (Name == null || Ok == null)
                return false;
            // Mono's file view makes thumbnails on a thread that Invokes while it holds the lock the closing dialog
            // takes: stop it first and answer on the next tick
            Control Ansicht = Alle(d).FirstOrDefault(c => c.GetType().Name == "MWFFileView");
            object Vorschau = Ansicht?.GetType().GetField("thumbCreator", Intern)?.GetValue(Ansicht);
            FieldInfo Halt = Vorschau?.GetType().GetField("stopped", Intern);
            if (Halt != null && !(bool)Halt.GetValue(Vorschau))
            {
                Halt.SetValue(Vorschau, true);
                return true;
            }
            Name.Text = Pfad;
            Ok.PerformClick();
            return true;
        }

        /// <summary>Starts the Theater as Main does and waits until its licence check has made it the test version.</summary>
        public static TheaterPrj.ALMEZO_THEATER Theater()
        {
            Frei();
            Antwort = null;
            var t = Run(() => { var x = new TheaterPrj.ALMEZO_THEATER(); x.Show(); return x; });
            Assert.True(Bis(() => t.TheaterGlobals.TESTVERSION && t.TheaterGlobals.HauptMenue != null, 20000));
            Warten(300);
            Meldungen();
            return t;
        }

        /// <summary>Programme > Blocker Ebenen (0), Color LIFE Sound (1), Perpetuum Mobile (2): the new child, once it draws.</summary>
        public static T Kind<T>(TheaterPrj.ALMEZO_THEATER t, int Programm) where T : zenraTra.BASISPROJEKT
        {
            int Anzahl = Run(() => t.MdiChildren.Length);
            Klick(t.TheaterGlobals.HauptMenue, 0, Programm);
            Assert.True(Bis(() => t.MdiChildren.Length > Anzahl && t.ActiveMdiChild is T k && k.BGlobals.BasisBitmap != null, 20000));
            return Run(() => (T)t.ActiveMdiChild);
        }

        public static string Datei(string Name) => Path.Combine(Application.StartupPath, Name);
    }
}
