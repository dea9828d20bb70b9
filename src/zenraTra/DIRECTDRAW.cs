// **********************************************************************************************
//                                DXBASIS07 (16.05.13)
//                                 für Basisprojekt 7
// ----------------------------------------------------------------------------------------------
//  Programm: DXBASIS07_vb.vb, DXBASIS07_cs.cs      (~[ 13] kB, netto ~[ 10.5] kB), 16.05.13
//  Funktion: Grundfunktion zum Aufruf des Programms über DirectDraw in NET
// **********************************************************************************************
#region DXBASIS07_cs

using System;
using System.Windows.Forms;
using Microsoft.DirectX.DirectDraw;

namespace zenraTra
{
  // . ***** Klassendeklaration - DirectDraw-Grafik *****
  [CLSCompliant(true)]
  public class DIRECTDRAW
  {
    private BASISPROJEKT        BPrj;                      // . Referenz auf übergeordnetes Programm
    private BASIS_GLOBALS       BGlobals;                  // . Referenz auf übergeordnete Globalvariablen

    protected bool              DirectDrawOK = false;      // . True bei Verfügbarem DirectDraw
    protected Device            RefDD = null;              // . Referenz auf globales DirectDrawobjekt
    private long                Zeitaufloesung = 0;        // . Zeitaufl. Monitor in Millisek.
    private DateTime            Aufrufzeit;                // . Zeit letzter Vertikal-Retrace

//  ***** Kontruktor der Klasse zum Bilddarstellungsaufbau *****
    public DIRECTDRAW(BASIS_GLOBALS BasisGlobals, Control parent)
    {
      BGlobals = BasisGlobals;                             // . Referenz auf übergeordnete Globalvariablen
      BPrj = BGlobals.BPrj;                                // . Referenz auf übergeordnetes Programm

      try
      {
        // . DirectDraw
        RefDD = new Device();                              // . DirectDraw-Objekt erzeugen
        RefDD.SetCooperativeLevel(parent, CooperativeLevelFlags.Normal);  // . Koop.-Medienausg. setzen
        
        DirectDrawOK = true;                               // . True bei Erfolgreicher Erzeugung der Bildstruktur
      }

      catch (Exception e)
      {
        if (RefDD != null)
        {
          RefDD.Dispose();
          RefDD = null;
        }

        BPrj.Ausnahmeprotokollierung(e, true);             // . Fehlerprotokollierung durchführen
      }
      return;
    }
//  ***** Ende Konstruktor *****

//  ***** Klassendestruktor zum Löschen der DirectDraw-Strukturen beim Beenden der Anwendung *****
    ~DIRECTDRAW()
    {
      if (RefDD != null)
      {
        RefDD.Dispose();                                   // . DirectDraw-Objekt löschen
        RefDD = null;
      }
      return;
    }
//  ***** Ende Destruktor *****

//  ***** Anlauf der Interrupt90-Routine zum Test der Synchronfrequenz *****
    public void SynchronAblauftest(bool SynchronNachricht, ref bool SynchronSignal, ref int VertStrahlRl)
    {
      try
      {
        SynchronSignal = false;                            // . Synchronsignalindikatorvorbereitung
        VertStrahlRl = 0;                                  // . Laufvariable für Vertikalretrace

        // . Zeitauflösung PC testen
        Zeitaufloesung = 65535;
        DateTime Ausgang;
        DateTime Zahl;
        {
          long    Zaehler;
          int     Testlauf;

          for (Testlauf = 1; Testlauf <= 5; Testlauf++)
          { // . 5 mal Testlauf der Zeitinterruptfunktion
            Ausgang = DateTime.Now;
            do
            {
              Zahl = DateTime.Now;
              Zaehler = (Zahl.Ticks - Ausgang.Ticks) / 10000;  // . Millisek
            } while (Zaehler <= 0);
            if (Zaehler < Zeitaufloesung)
            {
              Zeitaufloesung = Zaehler;
            }
          }
        }

        // . Testlauf auf Vertikalretrace
        Ausgang = DateTime.Now;
        do
        {
          if (WfVertRetrace())
          {                                                // . Wartefunktion auf Vertikal-Retrace
            VertStrahlRl = VertStrahlRl + 1;               // . Erhöhung der Anzahl der VertStrahl-Ablaufe
          }
          Zahl = DateTime.Now;
        } while (Ausgang.Ticks / 10000 + 1000 >= Zahl.Ticks / 10000);

        // . Prüfung der Funktionalität des Vertikalretrace
        if (VertStrahlRl > 25 && VertStrahlRl < 1000)
        {
          SynchronSignal = true;
        }
        if (SynchronNachricht && !SynchronSignal)
        {                                                  // . Nachricht bei Signal solange der Retrace läuft
          System.Media.SystemSounds.Asterisk.Play();       // . Sound für Mitteilung
          MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 6], BPrj.Text,
            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        if (!SynchronSignal)
        {
          VertStrahlRl = 85;
        }
        return;
      }

      catch (Exception err)
      {
        BPrj.Ausnahmeprotokollierung(err, true);           // . Fehlerprotokollierung durchführen
      }
      return;
    }
//  ***** Ende Methode - Anlauf der Interrupt90-Routine zum Test der Synchronfrequenz *****

//  ***** Unterfunktion für WfVertStrahlRl *****
    public bool WfVertRetrace()
    {          // . Wartefunktion auf Vertikal-Retrace
      try
      {
        if (RefDD != null)
        {
          if (Zeitaufloesung < 6)
          {
            DateTime Zahl;
            do
            {
              Zahl = DateTime.Now;
            } while (Zahl.Ticks / 10000 - 2 < Aufrufzeit.Ticks / 10000); // . ca. 4 Millisek
          }
          RefDD.WaitForVerticalBlank(WaitVbFlags.BlockEnd);  // . ca 18-20 Millisek warten
          Aufrufzeit = DateTime.Now;                       // . Zeit ab auf Vertikal-Retrace
          return true;
        }
        else
        {
          return false;
        }
      }

      catch (Exception err)
      {
        BPrj.Ausnahmeprotokollierung(err, true);           // . Fehlerprotokollierung durchführen
        return false;
      }
    }
//  ***** Ende Unterfunktion - WfVertRetrace *****
  }
}
#endregion DXBASIS07_cs
