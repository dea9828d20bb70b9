// Stand-in for Managed DirectX DirectDraw (not served by any registry): a device that behaves like a 60 Hz display;
// WaitForVerticalBlank returns at the next 1/60 s tick. Nothing is drawn.
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectDraw
{
    public enum CooperativeLevelFlags { Normal = 8 }

    public enum WaitVbFlags { BlockEnd = 4 }

    public class Device : IDisposable
    {
        const double Bildzeit = 1000.0 / 60;              // ms je Bild bei 60 Hz
        static readonly Stopwatch Uhr = Stopwatch.StartNew();

        public void SetCooperativeLevel(Control owner, CooperativeLevelFlags flags) { }

        public void WaitForVerticalBlank(WaitVbFlags flags)
        {
            double Jetzt = Uhr.Elapsed.TotalMilliseconds;
            Thread.Sleep((int)Math.Ceiling((Math.Floor(Jetzt / Bildzeit) + 1) * Bildzeit - Jetzt));
        }

        public void Dispose() { }
    }
}
