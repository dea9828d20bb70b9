// Stand-in for Managed DirectX DirectSound (not served by any registry): a device and buffers that accept the calls
// and keep the state they are given (format, data, volume, play/loop status, 3D positions and velocities, listener
// settings); no audio is played. A sound played once reports Playing for its duration (data bytes / AverageBytesPerSecond).
using System;
using System.IO;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Priority = 2 }

    public enum WaveFormatTag : short { Pcm = 1 }

    [Flags]
    public enum BufferPlayFlags { Default = 0, Looping = 1 }

    public enum Mode3D { Normal = 0, Disable = 2 }

    public class Device : IDisposable
    {
        /// <summary>
        /// Owner and level are ignored and nothing is set, unlike DirectSound, which ties the
        /// device's cooperative level to the owner window.
        /// </summary>
        public void SetCooperativeLevel(IntPtr owner, CooperativeLevel level) { }
        public void Dispose() { }
    }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public short Channels, BitsPerSample, BlockAlign;
        public int SamplesPerSecond, AverageBytesPerSecond;
    }

    public class BufferDescription
    {
        public WaveFormat Format;
        public int BufferBytes;
        public bool PrimaryBuffer, Control3D, ControlVolume, ControlFrequency, StaticBuffer, StickyFocus;
        public BufferDescription(WaveFormat format) { Format = format; }
    }

    public struct BufferStatus
    {
        /// <summary>
        /// BufferLost is always false here, whereas DirectSound reports it when the buffer's memory
        /// has been lost.
        /// </summary>
        internal BufferStatus(bool playing, bool looping) { Playing = playing; Looping = looping; BufferLost = false; }
        public bool Playing { get; }
        public bool Looping { get; }
        public bool BufferLost { get; }
    }

    public class BufferLostException : DirectXException { }

    public class Buffer : IDisposable
    {
        internal byte[] Daten;
        bool Schleife;
        DateTime Ende;

        internal Buffer(WaveFormat format, byte[] daten) { Format = format; Daten = daten; }
        public Buffer(BufferDescription desc, Device device) : this(desc.Format, new byte[desc.BufferBytes]) { }

        public WaveFormat Format { get; set; }
        public int Volume { get; set; }

        public BufferStatus Status
        {
            get { return new BufferStatus(Schleife || DateTime.UtcNow < Ende, Schleife); }
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            Schleife = (flags & BufferPlayFlags.Looping) != 0;
            if (!Schleife) Ende = DateTime.UtcNow.AddSeconds((double)Daten.Length / Format.AverageBytesPerSecond);
        }

        public void Stop() { Schleife = false; Ende = DateTime.MinValue; }

        public void Dispose() { Stop(); }
    }

    public class SecondaryBuffer : Buffer
    {
        SecondaryBuffer(WaveFormat format, byte[] daten) : base(format, daten) { }

        // . Format und Daten aus den RIFF-Blöcken "fmt " und "data" der WAV-Datei
        public SecondaryBuffer(Stream source, BufferDescription desc, Device device) : base(desc.Format, null)
        {
            BinaryReader Leser = new BinaryReader(source, System.Text.Encoding.ASCII);
            Leser.ReadBytes(12);                           // . "RIFF", Länge, "WAVE"
            while (Daten == null)
            {
                string Block = new string(Leser.ReadChars(4));
                int Laenge = Leser.ReadInt32();
                byte[] Inhalt = Leser.ReadBytes(Laenge + (Laenge & 1));
                if (Block == "data")
                {
                    Daten = Inhalt;
                    Array.Resize(ref Daten, Math.Min(Laenge, Inhalt.Length));
                }
                else if (Block == "fmt ")
                {
                    WaveFormat F;
                    F.FormatTag = (WaveFormatTag)BitConverter.ToInt16(Inhalt, 0);
                    F.Channels = BitConverter.ToInt16(Inhalt, 2);
                    F.SamplesPerSecond = BitConverter.ToInt32(Inhalt, 4);
                    F.AverageBytesPerSecond = BitConverter.ToInt32(Inhalt, 8);
                    F.BlockAlign = BitConverter.ToInt16(Inhalt, 12);
                    F.BitsPerSample = BitConverter.ToInt16(Inhalt, 14);
                    Format = F;
                }
            }
        }

        public SecondaryBuffer Clone(Device device) { return new SecondaryBuffer(Format, Daten); }
    }

    public struct Buffer3DSettings
    {
        public int InsideConeAngle, OutsideConeAngle, ConeOutsideVolume;
        public Vector3 ConeOrientation, Position;
        public float MinDistance, MaxDistance;
        public Mode3D Mode;
    }

    public class Buffer3D : IDisposable
    {
        Buffer3DSettings Werte;
        /// <summary>
        /// The buffer argument is ignored, so the 3D settings stay in this object and reach no
        /// sound, unlike DirectSound, where they position the given buffer.
        /// </summary>
        public Buffer3D(SecondaryBuffer buffer) { }
        public Buffer3DSettings AllParameters { get { return Werte; } set { Werte = value; } }
        public Vector3 Position { get { return Werte.Position; } set { Werte.Position = value; } }
        public Vector3 Velocity { get; set; }
        public void Dispose() { }
    }

    public struct Listener3DSettings
    {
        public Vector3 OrientFront, OrientTop, Position;
        public float DistanceFactor, RolloffFactor, DopplerFactor;
    }

    public struct Listener3DOrientation
    {
        internal Vector3 Vorne, Oben;
        public Listener3DOrientation(Vector3 front, Vector3 top) { Vorne = front; Oben = top; }
    }

    // . Bei Deferred gelten neue Werte erst nach CommitDeferredSettings
    public class Listener3D : IDisposable
    {
        Listener3DSettings Offen, Gueltig;
        Vector3 OffenV, GueltigV;

        public Listener3D(Buffer primary) { }

        public bool Deferred { get; set; }
        public Listener3DSettings AllParameters { get { return Gueltig; } set { Offen = value; Uebernehmen(); } }
        public Vector3 Position { get { return Gueltig.Position; } set { Offen.Position = value; Uebernehmen(); } }
        public Vector3 Velocity { get { return GueltigV; } set { OffenV = value; Uebernehmen(); } }
        public Listener3DOrientation Orientation
        {
            get { return new Listener3DOrientation(Gueltig.OrientFront, Gueltig.OrientTop); }
            set { Offen.OrientFront = value.Vorne; Offen.OrientTop = value.Oben; Uebernehmen(); }
        }

        void Uebernehmen() { if (!Deferred) CommitDeferredSettings(); }
        public void CommitDeferredSettings() { Gueltig = Offen; GueltigV = OffenV; }
        public void Dispose() { }
    }
}
