using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using zenraTra;
using static BLE.BLEMAUER;

namespace BLE
{
    /// <summary>
    ///  Klasse  BLESTEIN enthaelt alle fuer ein BLESTEIN-Objekt noetigen Daten und Methoden.
    /// </summary>
    [CLSCompliant(true)]
    public class BLESTEIN
    {
        #region private Felder

        private zenraTra.BASIS_GLOBALS BGlobals;
        private BLOCKER_GLOBALS BLEGlobals;
        private Color[] SurroundColor = {Color.LimeGreen, Color.CadetBlue, Color.Blue, Color.OrangeRed};
        private int Treffer;
        private int HatchStyle;

        #endregion

        #region Eigenschaften

        /// <summary>
        ///   Ende der einfach verketteten Liste von BLESTEINs
        /// </summary>
        public BLESTEIN Next;

        /// <summary>
        ///   Steinposition innerhalb des Spielfeldes
        /// </summary>
        public zenraTra.BASIS_GLOBALS.Point3D StPos;

        /// <summary>
        ///   Dimension des Steines
        /// </summary>
        public zenraTra.BASIS_GLOBALS.Point3D StGr;

        /// <summary>
        ///   Anfangsposition in der Grafik
        /// </summary>
        public Point GrafikStPos;

        /// <summary>
        ///   Groesse des Steines in der Grafik
        /// </summary>
        public Point GrafikStGr;

        /// <summary>
        ///   Anzahl der noetigen Treffer, um den BLESTEIN zu entfernen
        /// </summary>
        public int StTrefferAnz;

        /// <summary>
        ///   Index in der Palette des Spiels
        /// </summary>
        public int StFarbIndex;

        #endregion

        #region Konstruktoren

        /// <summary>
        ///   Konstruktor von BLESTEIN
        /// </summary>
        /// <param name="BasisGlobals">BASIS_GLOBALS-Struktur</param>
        /// <param name="BLEbenenGlobals">BLOCKER_GLOBALS-Struktur</param>
        /// <param name="Steindaten">Steindaten-Struktur</param>
        public BLESTEIN(zenraTra.BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, ref Stein_Daten Steindaten)
        {
            BGlobals = BasisGlobals;
            BLEGlobals = BLEbenenGlobals;
            StPos = Steindaten.Position;
            StGr = Steindaten.Groesse;
            StTrefferAnz = Steindaten.Treffer;
            /* if 0, chaos colors are used */
            StFarbIndex = 0;
            GrafikStPos.X = StPos.X;
            GrafikStPos.Y = StPos.Y;
            GrafikStGr.X = StGr.X;
            GrafikStGr.Y = StGr.Y;
            Treffer = 0;
            HatchStyle = BGlobals.rand.Next(52);
            SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                BGlobals.rand.Next(0x100));
            SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                BGlobals.rand.Next(0x100));
            SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                BGlobals.rand.Next(0x100));
            SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                BGlobals.rand.Next(0x100));
        }

        #endregion

        #region oeffentliche Methoden

        /// <summary>
        ///   Methode zur Steinzeichnung und -ausgabe.
        /// </summary>
        /// <param name="KugelRect">Schaetzrechteck des Blockers.</param>
        /// <param name="SteinPal">Palette der BLE.</param>
        /// <param name="Ausgabegrafik">Grafikobjekt in welches der Stein gezeichnet wird</param>
        /// <param name="Teilausgabe">true, wenn nur der Stein direkt gezeichnet werden soll, false, falls das ganze Spielfeld neu gezeichnet (z.B.: lb_FrmSpielfeld_Paint) wird</param>
        /// <param name="Farbwechsel">Farbwechsel benutzen?</param>

        public void Ausgabe(Rectangle KugelRect, Color[] SteinPal, Graphics Ausgabegrafik,
            bool Teilausgabe, bool Farbwechsel)
        {
            try
            {
                Color StCol;
                Point[] Plg = new Point[6];

                if (StFarbIndex == 0)
                {
                    if ((StTrefferAnz - Treffer) > 15)
                        StCol = SteinPal[15];
                    else
                        StCol = SteinPal[StTrefferAnz - Treffer];
                }
                else
                {
                    StCol = SteinPal[StFarbIndex];
                }

                Rectangle InnRect = default(Rectangle);
                int PlgBrt;
                float diffusion = (float) StPos.Z / KugelRect.Height;
                //Grenzen der Helligkeitsskala fuer die 16 naechsten Treffer
                BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref StCol, diffusion);

                SolidBrush StBrush = new SolidBrush(StCol);

                if (GrafikStGr.Y < GrafikStGr.X)
                    PlgBrt = GrafikStGr.Y / 6;
                else
                    PlgBrt = GrafikStGr.X / 6;

                if (PlgBrt < 2)
                    PlgBrt = 2;

                if (StTrefferAnz > 16) /* main color is set to Beam */
                {
                    /* Umrandung mit den Punkten 2 3 4 5 */
                    Umrandung(Ausgabegrafik, Teilausgabe, Plg, PlgBrt);
                    InnRect.X = Plg[2].X + 1;
                    InnRect.Y = Plg[2].Y + 1;
                    InnRect.Width = Math.Max((Plg[3].X - InnRect.X), 1);
                    InnRect.Height = Math.Max((Plg[1].Y - InnRect.Y), 1);


                    Point[] SurroundPoints =
                    {
                        new Point(), new Point(), new Point(),
                        new Point()
                    };


                    SurroundPoints[0].X = InnRect.X - 1;
                    SurroundPoints[0].Y = InnRect.Y - 1 + InnRect.Height;

                    SurroundPoints[1].X = SurroundPoints[0].X;
                    SurroundPoints[1].Y = InnRect.Y - 1;

                    SurroundPoints[2].X = SurroundPoints[0].X + InnRect.Width + 1;
                    SurroundPoints[2].Y = SurroundPoints[1].Y;

                    SurroundPoints[3].X = SurroundPoints[2].X;
                    SurroundPoints[3].Y = SurroundPoints[0].Y + 1;

                    using (PathGradientBrush pthGrBrush =
                        new PathGradientBrush(SurroundPoints, WrapMode.Clamp))
                    {
                        if (Farbwechsel)
                        {
                            SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                                BGlobals.rand.Next(0x100));
                            SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                                BGlobals.rand.Next(0x100));
                            SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                                BGlobals.rand.Next(0x100));
                            SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                                BGlobals.rand.Next(0x100));
                        }

                        //diffuse reflexion has to be calculated for every color individual
                        Color[] colorArray = (Color[]) (SurroundColor.Clone());
                        BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref colorArray[0], diffusion);
                        BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref colorArray[1], diffusion);
                        BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref colorArray[2], diffusion);
                        BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref colorArray[3], diffusion);
                        ColorBlend cb = new ColorBlend();
                        cb.Colors = colorArray;
                        float[] positions = {0.0f, 0.3f, 0.6f, 1.0f};
                        cb.Positions = positions;

                        pthGrBrush.InterpolationColors = cb;
                        Ausgabegrafik.FillRectangle(pthGrBrush, InnRect);
                    }
                }
                else if (StTrefferAnz > 12) /* main color is set to Bea */
                {
                    /* Umrandung mit den Punkten 2 3 4 5 */
                    Umrandung(Ausgabegrafik, Teilausgabe, Plg, PlgBrt);
                    InnRect.X = Plg[2].X + 1;
                    InnRect.Y = Plg[2].Y + 1;
                    InnRect.Width = Math.Max((Plg[3].X - InnRect.X), 1);
                    InnRect.Height = Math.Max((Plg[1].Y - InnRect.Y), 1);

                    Point LGBStart = new Point(0, 100);
                    Point LGBEnd = new Point(10, 100);

                    if (Farbwechsel)
                    {
                        SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                            BGlobals.rand.Next(0x100));
                        SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                            BGlobals.rand.Next(0x100));
                    }

                    //only colors are copied, not the address
                    Color[] colorArray = (Color[]) (SurroundColor.Clone());
                    //diffuse reflexion has to be calculated for every color individual
                    BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref colorArray[0], diffusion);
                    BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref colorArray[1], diffusion);

                    using (LinearGradientBrush lgb =
                        new LinearGradientBrush(LGBStart, LGBEnd, colorArray[0],
                            colorArray[1]))
                    {
                        lgb.WrapMode = WrapMode.TileFlipXY;
                        Ausgabegrafik.FillRectangle(lgb, InnRect);
                    }
                }
                else if (StTrefferAnz > 8) /* main color is set to Brick_1 */
                {
                    /* Umrandung mit den Punkten 2 3 4 5 */
                    Umrandung(Ausgabegrafik, Teilausgabe, Plg, PlgBrt);
                    InnRect.X = Plg[2].X + 1;
                    InnRect.Y = Plg[2].Y + 1;
                    InnRect.Width = Math.Max((Plg[3].X - InnRect.X - 1), 1);
                    InnRect.Height = Math.Max((Plg[1].Y - InnRect.Y - 1), 1);
                    InnRect.Inflate(-InnRect.Width >> 3, -InnRect.Height >> 3);
                    Ausgabegrafik.FillRectangle(StBrush, InnRect.Left, InnRect.Top, InnRect.Width, InnRect.Height);
                    Ausgabegrafik.DrawRectangle(Pens.Black, InnRect.Left, InnRect.Top, InnRect.Width,
                        InnRect.Height);
                    Ausgabegrafik.DrawLine(Pens.Black, Plg[2].X + 1, Plg[2].Y + 1, InnRect.Left, InnRect.Top);
                    Ausgabegrafik.DrawLine(Pens.Black, Plg[2].X + 1, Plg[1].Y - 1, InnRect.Left,
                        InnRect.Bottom - 1);
                    Ausgabegrafik.DrawLine(Pens.Black, Plg[3].X - 1, Plg[1].Y - 1, InnRect.Right - 1,
                        InnRect.Bottom - 1);
                    Ausgabegrafik.DrawLine(Pens.Black, Plg[3].X - 1, Plg[2].Y + 1, InnRect.Right - 1,
                        InnRect.Top);
                }
                else if (StTrefferAnz > 4) /* main color is set to Alu */
                {
                    /* Umrandung mit den Punkten 2 3 4 5 */
                    Umrandung(Ausgabegrafik, Teilausgabe, Plg, PlgBrt);
                    InnRect.X = Plg[2].X + 1;
                    InnRect.Y = Plg[2].Y + 1;
                    InnRect.Width = Math.Max((Plg[3].X - InnRect.X), 1);
                    InnRect.Height = Math.Max((Plg[1].Y - InnRect.Y), 1);

                    if (Farbwechsel)
                    {
                        SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                            BGlobals.rand.Next(0x100));
                        SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                            BGlobals.rand.Next(0x100));
                    }

                    //only colors are copied, not the address
                    Color[] colorArray = (Color[]) (SurroundColor.Clone());

                    //diffuse reflexion has to be calculated for every color individual
                    BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref colorArray[0], diffusion);
                    BLEGlobals.Blocker_Ebenen.BLEGrafik.Diffuse_Reflexion(ref colorArray[1], diffusion);

                    using (LinearGradientBrush lgb =
                        new LinearGradientBrush(InnRect, colorArray[0], colorArray[1],
                            LinearGradientMode.Horizontal))
                    {
                        Ausgabegrafik.FillRectangle(lgb, InnRect);
                    }

                    InnRect.Inflate(-InnRect.Width >> 2, -InnRect.Height >> 2);
                    Ausgabegrafik.FillRectangle(StBrush, InnRect.Left - 1, InnRect.Top - 1, InnRect.Width,
                        InnRect.Height);
                    Ausgabegrafik.DrawRectangle(Pens.Black, InnRect.Left - 1, InnRect.Top - 1, InnRect.Width,
                        InnRect.Height);
                }
                else
                {
                    /* Umrandung mit den Punkten 2 3 4 5 */
                    Umrandung(Ausgabegrafik, Teilausgabe, Plg, PlgBrt);
                    InnRect.X = Plg[2].X;
                    InnRect.Y = Plg[2].Y;
                    InnRect.Width = Math.Max((Plg[3].X - InnRect.X), 1);
                    InnRect.Height = Math.Max((Plg[1].Y - InnRect.Y), 1);

                    if (Farbwechsel)
                        HatchStyle = BGlobals.rand.Next(52);

                    HatchBrush StBrush_1 = new HatchBrush((HatchStyle) HatchStyle, Color.Empty, SteinPal[0]);
                    Ausgabegrafik.FillRectangle(StBrush_1, InnRect);
                    Ausgabegrafik.DrawRectangle(Pens.Black, InnRect);
                    StBrush_1.Dispose();
                }

                StBrush?.Dispose();
            }
            catch (Exception Ausnahme)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
        }

        /// <summary>
        ///   Methode zur Zeichnung der Umrandung und oberen rechten Ecke fuer die 3D-Effekte
        /// </summary>
        /// <param name="Ausgabegrafik">       zu benutzendes Grafikobjekt zur Zeichnung </param>
        /// <param name="Teilausgabe">       true, wenn nur der Stein direkt gezeichnet werden soll, false, falls das ganze Spielfeld neu gezeichnet (z.B.: lb_FrmSpielfeld_Paint) wird</param>
        /// <param name="Plg">       vektorielles 6-Punkte-Praeferenzfeld fuer den 3D-Effekt </param>
        /// <param name="PlgBrt">       zusaetzlicher Breitenspielraum </param>
        private void Umrandung(Graphics Ausgabegrafik, bool Teilausgabe, Point[] Plg, int PlgBrt)
        {
            Plg[0].X = GrafikStPos.X;
            Plg[0].Y = GrafikStPos.Y + GrafikStGr.Y - 1;
            Plg[1].X = GrafikStPos.X + PlgBrt;
            Plg[1].Y = GrafikStPos.Y + GrafikStGr.Y - PlgBrt - 1;
            Plg[2].X = GrafikStPos.X + GrafikStGr.X - PlgBrt - 1;
            Plg[2].Y = Plg[1].Y;
            Plg[3].X = Plg[2].X;
            Plg[3].Y = GrafikStPos.Y + PlgBrt;
            Plg[4].X = GrafikStPos.X + GrafikStGr.X - 1;
            Plg[4].Y = GrafikStPos.Y;
            Plg[5].X = Plg[4].X;
            Plg[5].Y = Plg[0].Y;

            /* Umrandung ist nur direkt beim Steine zeichnen notwendig */

            if (!Teilausgabe)
            {
                Ausgabegrafik.FillPolygon(Brushes.LightGray, Plg);
                Ausgabegrafik.DrawPolygon(Pens.Black, Plg);
                Ausgabegrafik.DrawLine(Pens.Black, Plg[2], Plg[5]);
            }

            Plg[2].X = Plg[1].X;
            Plg[2].Y = Plg[3].Y;
            Plg[5].X = GrafikStPos.X;
            Plg[5].Y = GrafikStPos.Y;

            if (!Teilausgabe)
            {
                Ausgabegrafik.FillPolygon(Brushes.White, Plg);
                Ausgabegrafik.DrawPolygon(Pens.Black, Plg);
                Ausgabegrafik.DrawLine(Pens.Black, Plg[2].X, Plg[2].Y, GrafikStPos.X, GrafikStPos.Y);
            }
        }


        /// <summary>
        /// Methode zur Zeichnung eines animierten Steines, dieser wird jeweils von der paint-Methode des Omega-lb_Blockers aufgerufen
        /// besitzt Ähnlichkeiten zu Ausgabe, doch liegt bei der Methode der Schwerpunkt auf dmaprageschwindigkeit
        /// </summary>
        /// <param name="Ausgabegrafik">        zu benutzendes Grafikobjekt zur Zeichnung </param>
        /// <param name="Farbwechsel">      setzt einenen neuen farbverlauf fest, wenn einer benutzt wird</param>
        public void Animierte_Ausgabe(Graphics Ausgabegrafik, bool Farbwechsel)
        {
            try
            {
                Color StCol = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                    BGlobals.rand.Next(0x100));

                SolidBrush SolBru = new SolidBrush(StCol);

                Rectangle InnRect = new Rectangle(GrafikStPos.X, GrafikStPos.Y, GrafikStGr.X - 1,
                    GrafikStGr.Y - 1);

                //Button darf nicht mit Blocker kollidieren
                if (Rectangle.Intersect(new Rectangle(BLEGlobals.Blocker_Pos.X, BLEGlobals.Blocker_Pos.Y, BLEGlobals.BlGr.X, BLEGlobals.BlGr.Y), InnRect) != Rectangle.Empty)
                {
                    SolBru.Dispose();
                    return;
                }

                if (StTrefferAnz > 16) /* main color is set to Beam */
                {
                    Point[] SurroundPoints =
                    {
                        InnRect.Location, new Point(),
                        new Point(), new Point()
                    };
                    SurroundPoints[1].X = InnRect.Right;
                    SurroundPoints[1].Y = InnRect.Top;

                    SurroundPoints[2].X = SurroundPoints[1].X;
                    SurroundPoints[2].Y = InnRect.Bottom;

                    SurroundPoints[3].X = SurroundPoints[0].X;
                    SurroundPoints[3].Y = SurroundPoints[2].Y;

                    using (PathGradientBrush pthGrBrush =
                        new PathGradientBrush(SurroundPoints, WrapMode.Clamp))
                    {
                        if (Farbwechsel)
                        {
                            SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                                BGlobals.rand.Next(0x100));
                            SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                                BGlobals.rand.Next(0x100));
                            SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                                BGlobals.rand.Next(0x100));
                            SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                                BGlobals.rand.Next(0x100));
                        }
                        ColorBlend cb = new ColorBlend();
                        cb.Colors = SurroundColor;
                        float[] positions = {0.0f, 0.3f, 0.6f, 1.0f};
                        cb.Positions = positions;

                        pthGrBrush.InterpolationColors = cb;
                        Ausgabegrafik.FillRectangle(pthGrBrush, InnRect);
                    }
                }
                else if (StTrefferAnz > 12) /* main color is set to Bea */
                {
                    Point LGBStart = new Point(0, 100);
                    Point LGBEnd = new Point(10, 100);

                    if (Farbwechsel)
                    {
                        SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                            BGlobals.rand.Next(0x100));
                        SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                            BGlobals.rand.Next(0x100));
                    }
                    using (LinearGradientBrush lgb =
                        new LinearGradientBrush(LGBStart, LGBEnd, SurroundColor[0],
                            SurroundColor[1]))
                    {
                        lgb.WrapMode = WrapMode.TileFlipXY;
                        Ausgabegrafik.FillRectangle(lgb, InnRect);
                    }
                }
                else if (StTrefferAnz > 8) /* main color is set to Brick_1 */
                {
                    Ausgabegrafik.FillRectangle(SolBru, InnRect);
                }
                else if (StTrefferAnz > 4) /* main color is set to Alu */
                {
                    if (Farbwechsel)
                    {
                        SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                            BGlobals.rand.Next(0x100));
                        SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(0x100), BGlobals.rand.Next(0x100),
                            BGlobals.rand.Next(0x100));
                    }
                    using (LinearGradientBrush lgb =
                        new LinearGradientBrush(InnRect, SurroundColor[0], SurroundColor[1],
                            LinearGradientMode.Horizontal))
                    {
                        Ausgabegrafik.FillRectangle(lgb, InnRect);
                    }

                    Rectangle InnRect_1 = InnRect;
                    InnRect_1.Inflate(-InnRect_1.Width >> 2, -InnRect_1.Height >> 2);
                    Ausgabegrafik.FillRectangle(SolBru, InnRect_1);
                    Ausgabegrafik.DrawRectangle(Pens.Black, InnRect_1);
                }
                else
                {
                    /* set hatchstyle randomly */
                    HatchStyle = BGlobals.rand.Next(52);
                    HatchBrush hb = new HatchBrush((HatchStyle) HatchStyle, Color.Empty, StCol);
                    Ausgabegrafik.FillRectangle(hb, InnRect);
                    hb.Dispose();
                }

                SolBru.Dispose();
            }
            catch (Exception Ausnahme)
            {
                BGlobals.BPrj.Ausnahmeprotokollierung(Ausnahme, true);
            }
        }

        /// <summary>
        ///   Methode die von der Blocker-Prozedur aufgerufen wird, wenn der Stein getroffen wurde.
        ///   Stein wird evtl. geloescht.
        /// </summary>
        /// <returns> nur true bei Elementlöschung: dann Suche beenden! </returns>
        public bool Getroffen()
        {
            bool BLESTEIN_GetroffenRet = false;
            Treffer = Treffer + 1;

            if (StFarbIndex == 0 || Treffer >= StTrefferAnz)
            {
                if (Treffer >= StTrefferAnz)
                {
                    BLEGlobals.Blocker_Ebenen.BLEGrafik.Grafik_Animation(this, 1);

                    BLEGlobals.Blocker_Ebenen.BLEbenen.Spielvariation(0);

                    BLESTEIN_GetroffenRet =
                        true; /* wegen moeglicherweiser geloeschtem Stein Durchlauf beenden lassen! */
                }
                else
                {
                    BLEGlobals.Blocker_Ebenen.BLEGrafik.Grafik_Animation(this, 0);
                }
            }

            return BLESTEIN_GetroffenRet;
        }

        /// <summary>
        ///   Eine einfache Funktion, um mit dem Rechteck zu schnell ermittelter Trefferkontrolle zu bekommen
        /// </summary>
        /// <param name="KontrRect">         Zu kontrollierende Rechteck </param>
        /// <param name="RaumPos">         Das gesamte Raumrechteck, meistens lb_Blocker.Raumrechteck </param>
        /// <returns> eine Angabe ueber Trefferberuehrungen </returns>
        public bool Abfrage(Rectangle KontrRect, Point RaumPos)
        {
            if (RaumPos.X <= StPos.Z && RaumPos.Y >= (StPos.Z - StGr.Z) && KontrRect.Bottom >= StPos.Y &&
                KontrRect.Top <= (StPos.Y + StGr.Y) && KontrRect.Right >= StPos.X &&
                KontrRect.Left <= (StPos.X + StGr.X))
                return true;

            return false;
        }

        /// <summary>
        ///   Die genauere Treffererkennung anhand 3dimensionaler Koordinaten.
        /// </summary>
        /// <param name="PosNeu">  Vektor zur Bestimmung des Aufruferortes </param>
        /// <param name="KGr">   Radius der Kugel. </param>
        /// <returns> hier: -1, falls kein, 0, falls beruehrend, 1 fals ein Treffer vorhanden ist </returns>
        public int KontrAbfr2(zenraTra.BASIS_GLOBALS.Point3D PosNeu, int KGr)
        {
            int Ergebnis = -1;
            if (PosNeu.Y + KGr < StPos.Y || PosNeu.Y > StPos.Y + StGr.Y || PosNeu.X + KGr < StPos.X ||
                PosNeu.X > StPos.X + StGr.X || PosNeu.Z - KGr > StPos.Z || PosNeu.Z < StPos.Z - StGr.Z)
            {
                Ergebnis = -1;
            }
            else if (PosNeu.Y + KGr > StPos.Y && PosNeu.Y < StPos.Y + StGr.Y && PosNeu.X + KGr > StPos.X &&
                     PosNeu.X < StPos.X + StGr.X && PosNeu.Z - KGr < StPos.Z && PosNeu.Z > StPos.Z - StGr.Z)
            {
                Ergebnis = 1;
            }
            else
            {
                Ergebnis = 0;
            }

            return Ergebnis;
        }

        /// <summary>
        ///   Die Seitenangabe des anprallenden Steins.
        /// </summary>
        /// <param name="PosNeu">        Vektor zur Bestimmung des Aufruferortes </param>
        /// <param name="KGr">        Radius der Kugel. </param>
        /// <param name="mehrdeutig">       hoehere Gewalt: 2 Seiten wurden gleichzeitig getroffen </param>
        /// <returns> Die getroffene Seite (1 bis 6), 0 falls keine </returns>
        public int Seitenangabe(BASIS_GLOBALS.Point3D PosNeu, int KGr, ref bool mehrdeutig)
        {
            int Seitangabe = 0;

            if (PosNeu.X + KGr == StPos.X)
                Seitangabe = 1;

            // Seite Y vertikal - Unten
            if (PosNeu.Y == StPos.Y + StGr.Y)
            {
                if (Seitangabe != 0)
                    mehrdeutig = true;
                else
                    Seitangabe = 2;
            } // Seite Y vertikal - Unten

            // Seite X horizontal - Oben
            if (PosNeu.X == StPos.X + StGr.X)
            {
                if (Seitangabe != 0)
                    mehrdeutig = true;
                else
                    Seitangabe = 3;
            }// Seite X horizontal - Oben

            // Seite Y vertikal - Oben
            if (PosNeu.Y + KGr == StPos.Y)
            {
                if (Seitangabe != 0)
                    mehrdeutig = true;
                else
                    Seitangabe = 4;
            }// Seite Y vertikal - Oben

            // Seite Z vorne
            if (PosNeu.Z == StPos.Z - StGr.Z)
            {
                if (Seitangabe != 0)
                    mehrdeutig = true;
                else
                    Seitangabe = 5;
            }// Seite Z vorne

            // Seite Z hinten
            if (PosNeu.Z - KGr == StPos.Z)
            {
                if (Seitangabe != 0)
                    mehrdeutig = true;
                else
                    Seitangabe = 6;
            }// Seite Z hinten

            return Seitangabe;
        }

        #endregion
    }
}
