// Stand-in for the Windows API Code Pack (Microsoft.WindowsAPICodePack.Sensors and .Shell.PropertySystem, not served
// by any registry). No sensor is present unless an environment variable gives its readings:
//   BASIS_ACCELEROMETER="x,y,z"  acceleration in g (e.g. "0.1,-0.2,-1")      -> one Accelerometer3D
//   BASIS_LIGHT="lux"            illuminance in lux (e.g. "350")               -> one AmbientLightSensor
// A present sensor raises DataReportChanged with those readings every ReportInterval ms while AutoUpdateDataReport is on.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
    public struct PropertyKey
    {
        readonly int Nummer;
        /// <summary>
        /// The property id is stored but no PropertyId property exposes it, unlike the Code Pack's
        /// PropertyKey, which has one.
        /// </summary>
        public PropertyKey(Guid formatId, int propertyId) { FormatId = formatId; Nummer = propertyId; }
        public Guid FormatId { get; }
    }
}

namespace Microsoft.WindowsAPICodePack.Sensors
{
    public delegate void DataReportChangedEventHandler(Sensor sender, EventArgs e);

    public static class SensorPropertyKeys
    {
        static readonly Guid Bewegung = new Guid("3F8A69A2-07C5-4E48-A965-CD797AAB56D5");
        internal static readonly Guid Licht = new Guid("E4C77CE2-DCB7-46E9-8439-4FEC548833A6");
        public static readonly PropertyKey SensorDataTypeAccelerationXG = new PropertyKey(Bewegung, 2);
        public static readonly PropertyKey SensorDataTypeAccelerationYG = new PropertyKey(Bewegung, 3);
        public static readonly PropertyKey SensorDataTypeAccelerationZG = new PropertyKey(Bewegung, 4);
    }

    public class SensorReport
    {
        // . Je Datentyp (FormatId) die Messwerte in der Reihenfolge ihrer PropertyIds
        public Dictionary<Guid, IList<object>> Values { get; } = new Dictionary<Guid, IList<object>>();
    }

    public class SensorList<T> : List<T> where T : Sensor { }

    public static class SensorManager
    {
        public static SensorList<T> GetSensorsByTypeId<T>() where T : Sensor, new()
        {
            SensorList<T> Liste = new SensorList<T>();
            T Geraet = new T();
            if (Geraet.Messwerte() != null) Liste.Add(Geraet);
            return Liste;
        }
    }

    public abstract class Sensor
    {
        readonly Timer Uhr;
        DataReportChangedEventHandler Abnehmer;
        bool Automatisch;
        int Intervall = 100;

        protected Sensor() { Uhr = new Timer(delegate { if (TryUpdateData()) Abnehmer?.Invoke(this, EventArgs.Empty); }); }

        internal abstract string Variable { get; }
        internal abstract Guid Datentyp { get; }

        internal List<object> Messwerte()
        {
            string Text = Environment.GetEnvironmentVariable(Variable);
            if (string.IsNullOrEmpty(Text)) return null;
            List<object> Werte = new List<object>();
            foreach (string Teil in Text.Split(','))
                Werte.Add(double.Parse(Teil, CultureInfo.InvariantCulture));
            return Werte;
        }

        /// <summary>
        /// Fixed at 100 ms here, whereas the Code Pack reads the minimum interval from the sensor
        /// device.
        /// </summary>
        public int MinimumReportInterval { get { return 100; } }
        public int ReportInterval { get { return Intervall; } set { Intervall = Math.Max(value, MinimumReportInterval); Stellen(); } }
        public bool AutoUpdateDataReport { get { return Automatisch; } set { Automatisch = value; Stellen(); } }
        public SensorReport DataReport { get; private set; }

        public event DataReportChangedEventHandler DataReportChanged
        {
            add { Abnehmer += value; Stellen(); }
            remove { Abnehmer -= value; Stellen(); }
        }

        public bool TryUpdateData()
        {
            List<object> Werte = Messwerte();
            if (Werte == null) return false;
            SensorReport Bericht = new SensorReport();
            Bericht.Values[Datentyp] = Werte;
            DataReport = Bericht;
            return true;
        }

        // . Berichte laufen nur bei AutoUpdateDataReport und angemeldetem Empfänger
        void Stellen()
        {
            int Zeit = Automatisch && Abnehmer != null ? Intervall : Timeout.Infinite;
            Uhr.Change(Zeit, Zeit);
        }
    }

    public class Accelerometer3D : Sensor
    {
        internal override string Variable { get { return "BASIS_ACCELEROMETER"; } }
        internal override Guid Datentyp { get { return SensorPropertyKeys.SensorDataTypeAccelerationXG.FormatId; } }
    }

    public struct LuminousIntensity
    {
        internal LuminousIntensity(float lux) { Intensity = lux; }
        public float Intensity { get; }
    }

    public class AmbientLightSensor : Sensor
    {
        internal override string Variable { get { return "BASIS_LIGHT"; } }
        internal override Guid Datentyp { get { return SensorPropertyKeys.Licht; } }
        public LuminousIntensity CurrentLuminousIntensity
        {
            get { return new LuminousIntensity((float)(double)DataReport.Values[Datentyp][0]); }
        }
    }
}
