// **********************************************************************************************
//                                DXBASIS07 (16.05.13)
//                                 für Basisprojekt 7
// ----------------------------------------------------------------------------------------------
//  Programm: DXBASIS07_vb.vb, DXBASIS07_cs.cs      (~[ 13] kB, netto ~[ 10.5] kB), 16.05.13
//  Funktion: Grundfunktion zum Aufruf des Programms über DirectSound in NET
// **********************************************************************************************
#region DXBASIS07_cs

using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace zenraTra
{
  // . ***** Klassendeklaration - Basis-Klasse für DirectSound und Multimedia-Soundsystem  *****
  [CLSCompliant(true)]
  public class DIRECTSOUND
  {
    private BASISPROJEKT        BPrj;                      // . Referenz auf übergeordnetes Programm
    private BASIS_GLOBALS       BGlobals;                  // . Referenz auf übergeordnete Globalvariablen
    
    public bool                 DirectSoundOK = false;     // . True bei Verfügbarem DirectSound
    protected bool              MMSoundOK = false;         // . True bei Verfgbarem Windows MM-Soundsystem
    public bool                 Sound_Ausg = false;        // . True bei verfügbarer Soundausgabe
    public bool                 DS_Ausg = false;           // . True bei akt.Ausgabe m.Direct3D-Soundsystem

    protected Device            RefDS = null;              // . Referenz auf globales DirectSoundobjekt
    private Microsoft.DirectX.DirectSound.Buffer RefDSPrimB = null; // . Referenz Original-Puffer für 3D-Sound
    private Microsoft.DirectX.DirectSound.Buffer3DSettings D3DB_Struct; // . Datenstr. für Standardwerte für 3D-Puffer
    private Microsoft.DirectX.DirectSound.Listener3D RefDS3DListener = null; // . Referenz DirectSound für 3D Hörerposition
    private Microsoft.DirectX.DirectSound.Listener3DSettings D3DL_Struct; // . Datenstruk. für Standardwerte für Hörerpos.

    private bool                zPos_add;                  // . True, wenn zPos vergrößert, sonst verkleinert wird

//  ***** Kontruktor der Klasse zum Aufbau der Grundstrukturen für das Soundsystem *****
    protected DIRECTSOUND(BASIS_GLOBALS BasisGlobals, IntPtr Handle)
    {
      BGlobals = BasisGlobals;                             // . Referenz auf übergeordnete Globalvariablen
      BPrj = BGlobals.BPrj;                                // . Referenz auf übergeordnetes Programm

      try
      {
        RefDS = new Device();                              // . DirectSound mit Standardtreiber erzeugen
        RefDS.SetCooperativeLevel(Handle, CooperativeLevel.Priority);  // . Kooperationspegel mit anderen Programmen einstellen
        
        // . WaveFormat-Datenstruktur definieren
        Microsoft.DirectX.DirectSound.WaveFormat WF_Struct = new Microsoft.DirectX.DirectSound.WaveFormat();
        WF_Struct.FormatTag = WaveFormatTag.Pcm;           // . WF-Datenstruktur die Umformung zuweisen
        WF_Struct.Channels = 2;                            // . WF-Datenstruktur Anzahl Kanäle zuweisen
        WF_Struct.BitsPerSample = 16;                      // . WF-Datenstruktur die Bitrate zuweisen
        WF_Struct.SamplesPerSecond = 22050;                // . WF-Datenstruktur die Abtastrate zuweisen
        WF_Struct.BlockAlign = (short)(WF_Struct.Channels * WF_Struct.BitsPerSample / 8);
        WF_Struct.AverageBytesPerSecond = WF_Struct.SamplesPerSecond * WF_Struct.BlockAlign;

        // . BufferDescription-Datenstruktur erzeugen
        BufferDescription BD_Struct = new BufferDescription(WF_Struct);

        // . Originalpuffer für 3D-Sound erzeugen
        BD_Struct.PrimaryBuffer = true;                    // . BD-Datenstr. Originalpuffer für 3D-Sound 
        BD_Struct.Control3D = true;                        // . BD-Datenstr. 3D-Kontrolle beim Original-3D-Puffer 
        BD_Struct.BufferBytes = 0;                         // . BD-Datenstruktur Original-Puffer-Länge (nur frequenz)
        RefDSPrimB = new Microsoft.DirectX.DirectSound.Buffer(BD_Struct, RefDS); // . Referenz DirectSoundpuffer erzeugen

        // . Pufferformat dem Original-Puffer zuweisen
        RefDSPrimB.Format = WF_Struct;
        RefDSPrimB.Play(0, BufferPlayFlags.Looping);       // . Original-Puffer Soundkarte öffnen

        // . Listener für 3D-Hörerposition erzeugen
        RefDS3DListener = new Listener3D(RefDSPrimB);      // . Listener für Hörerpositionen in 3D-Sound erzeugen

        DirectSoundOK = true;                              // . True bei Erfolgreichem Aufbau der Soundstruktur

        return;
      }

      catch (Exception e)
      {
        if (RefDS != null)
        {
          RefDS.Dispose();
          RefDS = null;
        }

        BPrj.Ausnahmeprotokollierung(e, true);             // . Fehlerprotokollierung durchführen
      }
      return;
    }
//  ***** Ende Konstruktor *****

//  ***** Klassendestruktor zum Löschen der Soundstrukturen beim Beenden der Anwendung *****
    ~DIRECTSOUND()
    {
      if (RefDS != null)                                   // . Referenz auf DirectSound löschen
      {
        RefDS.Dispose();
        RefDS = null;
      }

      if (RefDSPrimB != null)                              // . Referenz auf Orginalpu. DirectSound löschen
      {
        RefDSPrimB.Dispose();
        RefDSPrimB = null;
      }

      if (RefDS3DListener != null)                         // . Referenz auf 3D DS Hörerposition löschen
      {
        RefDS3DListener.Dispose();
        RefDS3DListener = null;
      }
      return;
    }
//  ***** Ende Destruktor *****

//  ***** Methode zum Erzeugen des DirectSound-Pufferarrays *****
    protected bool CreateBuffer(SecondaryBuffer[] RefDSB, int[] Backbuffer, SecondaryBuffer[] RefDSBackbuffer, System.IO.Stream[] Sounds)
    {
      try
      {
        // . WaveFormat-Datenstruktur definieren
        Microsoft.DirectX.DirectSound.WaveFormat WF_Struct = new Microsoft.DirectX.DirectSound.WaveFormat();
        WF_Struct.FormatTag = WaveFormatTag.Pcm;           // . WF-Datenstruktur die Umformung zuweisen
        WF_Struct.Channels = 1;                            // . WF-Datenstruktur Anzahl Kanäle zuweisen
        WF_Struct.BitsPerSample = 16;                      // . WF-Datenstruktur die Bitrate zuweisen
        WF_Struct.SamplesPerSecond = 22050;                // . WF-Datenstruktur die Abtastrate zuweisen
        WF_Struct.BlockAlign = (short)(WF_Struct.Channels * WF_Struct.BitsPerSample / 8);
        WF_Struct.AverageBytesPerSecond = WF_Struct.SamplesPerSecond * WF_Struct.BlockAlign;

        // . BufferDescription-Datenstruktur für Sound im Sekundärpuffer definieren
        BufferDescription BD_Struct = new BufferDescription(WF_Struct);
        BD_Struct.ControlVolume = true;                   // . BD-Datenstruktur Volumenkontrolle
        BD_Struct.ControlFrequency = true;                 // . BD-Datenstruktur Frequenzkontrolle
        BD_Struct.Control3D = true;                        // . BD-Datenstruktur 3D-Kontrolle
        BD_Struct.StaticBuffer = true;                     // . BD-Datenstruktur Sekundärpufferart 1 oder 0
        BD_Struct.StickyFocus = true;                      // . BD-Datenstruktur Sekundärpuffer aktiv/inaktiv     
        BD_Struct.Format = WF_Struct;                      // . BD-Datenstruktur Wiedergabeformat

        int Index = 0;
        int BackIndex = 0;
        int BackStart = 0;
        do
        {
          if (RefDSB[Index] != null)                       // . Falls Referenz Bezug, löschen
          {
            RefDSB[Index].Dispose();
            RefDSB[Index] = null;
          }
          if (Sounds[Index] != null)
          {
            RefDSB[Index] = new SecondaryBuffer(Sounds[Index], BD_Struct, RefDS);
            // . Backbuffer für die Audio-DirectSoundpuffer erzeugen (nur wenn Backbuffer>0)
            try
            {
              for (BackIndex = 0; BackIndex < Backbuffer[Index]; BackIndex++)
              {
                if (RefDSBackbuffer[BackStart + BackIndex] != null)  // . Falls Referenz Bezug, löschen
                {
                  RefDSBackbuffer[BackStart + BackIndex].Dispose();
                  RefDSBackbuffer[BackStart + BackIndex] = null;
                }
                RefDSBackbuffer[BackStart + BackIndex] = RefDSB[Index].Clone(RefDS);
              }
            }
            catch (Exception err)
            {
              BPrj.Ausnahmeprotokollierung(err, true);     // . Fehlerprotokollierung durchführen
            }
          }
          BackStart = BackStart + Backbuffer[Index];
          Index = Index + 1;
        } while (Index < RefDSB.Length);

        return true;
      }

      catch (Exception err)
      {
        BPrj.Ausnahmeprotokollierung(err, true);           // . Fehlerprotokollierung durchführen
        return false;
      }
    }
//  ***** Ende der Methode zum Erzeugen des DirectSound-Pufferarrays *****

//  ***** Methode zum Aufbau der DirectSoundstrukturen für den Sekundär- und Backbufferarray *****
    protected void Create3DBuffer(SecondaryBuffer[] RefDSB, int[] Backbuffer, SecondaryBuffer[] RefDSBackbuffer,
      Microsoft.DirectX.DirectSound.Buffer3D[] RefDS3DBuffer, Microsoft.DirectX.DirectSound.Buffer3D[] RefDS3DBackbuffer)
    {
      try
      {
        int Index = 0;
        int BackIndex = 0;
        int BackStart = 0;

        // . DirectSound Audioausgänge aufbauen, alle Audioelementparameter als 3D Struktur einsetzen
        do
        {
          if (RefDS3DBuffer[Index] != null)                // . Falls Referenz Bezug zu 3D Sound, löschen
          {
            RefDS3DBuffer[Index].Dispose();
            RefDS3DBuffer[Index] = null;
          }
          if (RefDSB[Index] != null)                       // . Prüfung, falls Referenz Bezug
          {
            RefDS3DBuffer[Index] = new Microsoft.DirectX.DirectSound.Buffer3D(RefDSB[Index]);

            // . Backbuffer für die Audio-3D-Sound-DirectSoundpuffer erzeugen(nur wenn Backbuffer>0)
            try
            {
              for (BackIndex = 0; BackIndex < Backbuffer[Index]; BackIndex++)
              {
                if (RefDS3DBackbuffer[BackStart + BackIndex] != null)  // . Falls Referenz Bezug, löschen
                {
                  RefDS3DBackbuffer[BackStart + BackIndex].Dispose();
                  RefDS3DBackbuffer[BackStart + BackIndex] = null;
                }
                if (RefDSBackbuffer[BackStart + BackIndex] != null)    // . Sicherheitsabfr., falls Backbuffer Referenz Bezug
                  RefDS3DBackbuffer[BackStart + BackIndex] = new Microsoft.DirectX.DirectSound.Buffer3D(RefDSBackbuffer[BackStart + BackIndex]);
              }
            }
            catch (Exception err)
            {
              BPrj.Ausnahmeprotokollierung(err, true);     // . Fehlerprotokollierung durchführen
            }
          }
          BackStart = BackStart + Backbuffer[Index];
          Index = Index + 1;
        } while (Index < RefDSB.Length);
        return;
      }

      catch (Exception err)
      {
        BPrj.Ausnahmeprotokollierung(err, true);           // . Fehlerprotokollierung durchführen
      }
      return;
    }
//  ***** Ende der Methode zum Aufbau der DirectSoundstrukturen für den Sekundär- und Backbufferarray *****

//  ***** Standardwerte für DirectSound 3D Buffer Struktur setzen *****
    public void Set3DBuffer(bool Klang3D, Rectangle Spielfeld, Point Raumtiefe,
      Microsoft.DirectX.DirectSound.Buffer3D[] RefDS3DB, int[] Backbuffer, Microsoft.DirectX.DirectSound.Buffer3D[] RefDS3DBackbuffer)
    {
      try
      {
        int      Index = 0;                                // . Zähler
        int      BackIndex = 0;                            // . Zähler
        int      BackStart = 0;                            // . Zähler
        Index = Math.Max(Spielfeld.Width, Spielfeld.Height);
        if (Index < 10) { Index = 10; }

        // . Standardwerte für DirectSound 3D Buffer Struktur setzen
        D3DB_Struct.InsideConeAngle = 360;                 // . D3DB-Datenstr. innerer Winkel der Soundschallkeule
        D3DB_Struct.OutsideConeAngle = 360;                // . D3DB-Datenstr. äußerer Winkel der Soundschallkeule
        D3DB_Struct.ConeOrientation = new Microsoft.DirectX.Vector3(0, 0, 1); // . D3DB-Datenstr. Soundausrichtung
        D3DB_Struct.ConeOutsideVolume = 0;                 // . D3DB-Datenstr. max. Lautstärkeverhältnis offenem Kegel
        D3DB_Struct.MinDistance = Index;                   // . D3DB-Datenstr. min. Wirkungsreichweite Audiosignal
        D3DB_Struct.MaxDistance = 1000000;                 // . D3DB-Datenstr. max. Wirkungsreichweite Audiosignal
        
        // . D3DB-Datenstr. Position der Soundquelle im 3D-Raum
        D3DB_Struct.Position = new Microsoft.DirectX.Vector3(Spielfeld.Width / 2, Spielfeld.Height / 2, (Raumtiefe.Y - Raumtiefe.X) / 2f);
        if (Klang3D)
          D3DB_Struct.Mode = Microsoft.DirectX.DirectSound.Mode3D.Normal;
        else
          D3DB_Struct.Mode = Microsoft.DirectX.DirectSound.Mode3D.Disable;

        // . 3D-Buffer im Standard-Puffer (RefDS3DBuffer) und im Backbuffer (RefDS3DBackbuffer) setzen
        Index = 0;
        do
        {
          if (RefDS3DB[Index] != null)                     // . Falls Referenz Bezug->Standardpuffer u.Backbuffer
          {
            RefDS3DB[Index].AllParameters = D3DB_Struct;   // . Alte 3D-Buffer-Struktur im Standatdpuffer mit Werten ändern
          }
          for (BackIndex = 0; BackIndex < Backbuffer[Index]; BackIndex++)  // . Alte 3D-Buffer-Struktur im Backbuffer mit Werten ändern
          {
            if (RefDS3DBackbuffer[BackStart + BackIndex] != null)          // . Falls Referenz Bezug, setzen
              RefDS3DBackbuffer[BackStart + BackIndex].AllParameters = D3DB_Struct;
          }
          BackStart = BackStart + Backbuffer[Index];
          Index = Index + 1;
        } while (Index < RefDS3DB.Length);

        return;
      }

      catch (Exception err)
      {
        BPrj.Ausnahmeprotokollierung(err, true);           // . Fehlerprotokollierung durchführen
      }
      return;
    }
//  ***** Ende der Methode zum Setzen der Standardwerte für die DirectSound 3D Buffer Struktur *****

//  ***** Setzen der dynamischen Werte für die 3D-Soundstruktur nach Änderung und Update nach angegebenem Zeitintervall *****
    public void Direct3D_Sound(Microsoft.DirectX.DirectSound.Buffer3D RefDS3DB, BASIS_GLOBALS.Point3D ObjektPos, BASIS_GLOBALS.Point3D Distanz)
    {
      try
      {
        // . Bewegungsgeschwindigkeit und Position des 3D-Sound-Buffers
        RefDS3DB.Velocity = new Microsoft.DirectX.Vector3(Distanz.X, Distanz.Y, Distanz.Z);
        RefDS3DB.Position = new Microsoft.DirectX.Vector3(ObjektPos.X, ObjektPos.Y, ObjektPos.Z);
        return;
      }

      catch (Exception err)
      {
        BPrj.Ausnahmeprotokollierung(err, true);           // . Fehlerprotokollierung durchführen
      }
      return;
    }
//  ***** Ende der Methode zur Änderung der Werte der 3D-Soundstruktur *****

//  ***** Standardwerte für DirectSound 3D Listener Struktur setzen *****
    public void Set3DListener(Rectangle Spielfeld, int Positionsmodus, Point Raumtiefe)
    {
      try
      {
        // . DirectSound Struktur des 3D Audiowiedergabeelements aufbauen, alle Audioelem.param. als 3D Str.
        RefDS3DListener.Deferred = true;                   // . Bestimmung der Parameterart in 3D-Strukturen
        
        // . Standardwerte für DirectSound 3D Listener Struktur setzen
        D3DL_Struct.OrientFront = new Microsoft.DirectX.Vector3(0, 0, 1); // . D3DL-Datenstr. Richtung Hörerblickwinkel
        D3DL_Struct.OrientTop = new Microsoft.DirectX.Vector3(0, 1, 0);   // . D3DL-Datenstr. Richtungskorrektur im 3D
        D3DL_Struct.DistanceFactor = 1;                    // . D3DL-Datenstr. meter/Einheit siehe Soundausg.
        D3DL_Struct.RolloffFactor = 1;                     // . D3DL-Datenstr. Abschwächungseffekt in 3D-Umgebung normal
        D3DL_Struct.DopplerFactor = 1;                     // . D3DL-Datenstr. Doppler-Effekt für Sound normal
        
        // . D3DL-Datenstr. Hörerpositionsvektor in der Mitte im 3D-Raum
        BASIS_GLOBALS.PointF3D XYZ;
        XYZ = new BASIS_GLOBALS.PointF3D();
        XYZ.X = Spielfeld.Width / 2f;                      // . D3DL-Datenstr. Hörer über Mitte Spielfeld
        XYZ.Y = Spielfeld.Height / 2f;                     // . D3DL-Datenstr. Hörer über Mitte Spielfeld
        if (Positionsmodus == 1)
        {                                                  // . D3DL-Datenstr. Hörer am Rand Vordergrund
          XYZ.Z = Raumtiefe.X;
        }
        else
        {                                                  // . D3DL-Datenstr. Hörer in Mitte Raumtiefe
          XYZ.Z = (Raumtiefe.Y - Raumtiefe.X) / 2f;
        }
        D3DL_Struct.Position = new Microsoft.DirectX.Vector3(XYZ.X, XYZ.Y, XYZ.Z);
        // . 3D-Listener-Struktur ändern
        RefDS3DListener.AllParameters = D3DL_Struct;       // . 3D-ListenerWerte in 3D-ListenerStruktur schreiben
        RefDS3DListener.CommitDeferredSettings();          // . Alle Parameterwerte in Puff. einsetzen u.überprüfen
        return;
      }

      catch (Exception err)
      {
        BPrj.Ausnahmeprotokollierung(err, true);           // . Fehlerprotokollierung durchführen
      }
      return;
    }
//  ***** Ende der Methode zum Setzen der Standardwerte für die DirectSound 3D Listener Struktur *****

//  ***** Setzen der dynamischen Werte für die 3D-Listenerstruktur nach Änderung und Update nach angegebenem Zeitintervall *****
    public void Direct3D_Listener(int Positionsmodus, Point Raumtiefe, int Aufrufe, BASIS_GLOBALS.Point3D ObjektPos, BASIS_GLOBALS.Point3D Distanz,
      BASIS_GLOBALS.Point3D Front_Vektor, BASIS_GLOBALS.Point3D Top_Vektor)
    {
      try
      {
        Microsoft.DirectX.Vector3 Start = D3DL_Struct.Position;
        BASIS_GLOBALS.PointF3D Position = new BASIS_GLOBALS.PointF3D(Start.X, Start.Y, Start.Z);
        switch (Positionsmodus)
        {
          case 3:  // . Hörerbewegung z-Ebene
            if (zPos_add)
            {
              Position.Z = Position.Z + (Raumtiefe.Y - Raumtiefe.X) / Aufrufe;
              if (Position.Z > Raumtiefe.Y)
              {
                Position.Z = Raumtiefe.Y;
                zPos_add = false;
              }
            }
            else
            {
              Position.Z = Position.Z - (Raumtiefe.Y - Raumtiefe.X) / Aufrufe;
              if (Position.Z < Raumtiefe.X)
              {
                Position.Z = Raumtiefe.X;
                zPos_add = true;
              }
            }
            D3DL_Struct.Position = new Microsoft.DirectX.Vector3(Position.X, Position.Y, Position.Z);
            RefDS3DListener.Velocity = new Microsoft.DirectX.Vector3(D3DL_Struct.Position.X - Start.X,
              D3DL_Struct.Position.Y - Start.Y, D3DL_Struct.Position.Z - Start.Z);
            RefDS3DListener.Position = D3DL_Struct.Position;
            RefDS3DListener.CommitDeferredSettings();
            break;
          case 4: // . Hörerbewegung x/y-Ebene - Parallaxa-Sound
            RefDS3DListener.Velocity = new Microsoft.DirectX.Vector3(Distanz.X, Distanz.Y, Distanz.Z);
            RefDS3DListener.Position = new Microsoft.DirectX.Vector3(ObjektPos.X, ObjektPos.Y, ObjektPos.Z);
            Microsoft.DirectX.Vector3 Vorne = new Microsoft.DirectX.Vector3(Front_Vektor.X, Front_Vektor.Y, Front_Vektor.Z);
            Microsoft.DirectX.Vector3 Oben = new Microsoft.DirectX.Vector3(Top_Vektor.X, Top_Vektor.Y, Top_Vektor.Z);
            RefDS3DListener.Orientation = new Listener3DOrientation(Vorne, Oben);
            RefDS3DListener.CommitDeferredSettings();
            break;
        }
        return;
      }

      catch (Exception err)
      {
        BPrj.Ausnahmeprotokollierung(err, true);           // . Fehlerprotokollierung durchführen
      }
      return;
    }
//  ***** Ende der Methode zur Änderung der Werte der 3D-Listenerstruktur *****

  }
}
#endregion DXBASIS07_cs
