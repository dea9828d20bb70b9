/*
 * Draws the playing field's background and frame, paints the live score, builds the paddle
 * (blocker) image and runs timed shrink and grow animations for bricks and balls. Showraum caches
 * the full client-area background in HintergrundBitmap. Hintergrund fills the floor inside
 * KugelRect, and Spielfeldumrandung with Kopfleiste and Seitenleiste paints the bevelled frame
 * with the same colors, images and hatch style. Kopfleiste also sets the score rectangles, font
 * and line metrics that Spielstand needs; Spielstand draws nothing until that font exists.
 * Grafik_Animation claims a free slot in Animationsdaten and starts that slot's WinForms timer,
 * whose ticks go to Animationsaufrufe, which runs one step for that slot.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using TheaterPrj;


namespace BLE
{
[CLSCompliant(true)]
public class BLOCKER_GRAFIK
{

/// <summary>
/// Signature of Grafik_Animation, so that a call from another thread can queue the same call on the
/// UI thread with BeginInvoke.
/// </summary>
private delegate void Grafik_Animation_Delegate(Object obj, int Animation);
private delegate void HintergrundDelegate(Rectangle RaumbodenRect, float Raumfaktor, int Raumgrafik, Boolean Farbwechsel,
										 Point Raumtiefe, int HatchStyle); 

private zenraTra.BASISPROJEKT BPrj;
private zenraTra.BASIS_GLOBALS BGlobals;
private BLOCKER_GLOBALS BLEGlobals;
private BLOCKER_PROCS BLEProcs;
/// <summary>
/// Offscreen copy of the whole client area with floor and frame but no bricks. Other methods copy
/// rectangles from it to erase bricks or the paddle.
/// </summary>
private Bitmap HintergrundBitmap;
private Graphics HintergrundGrafik;
/// <summary>
/// Number of background images. Each index picked with rand.Next(HGRBILDERANZ) falls in 0..23, and
/// Bildmuster loads them from the resources HGRBM1 to HGRBM24.
/// </summary>
private const int HGRBILDERANZ = 24;
private Bitmap[] HgrBilder = new Bitmap[HGRBILDERANZ];
/// <summary>
/// Bildindex picks the floor image and UmrandungsBildindex the frame image. Showraum makes them
/// differ whenever it picks a new frame image.
/// </summary>
private int Bildindex;  private int UmrandungsBildindex;
/// <summary>
/// Reused brush whose color Spielstand changes for each text item it draws.
/// </summary>
private SolidBrush SolidBrush;
/// <summary>
/// Random value in 0..52, cast to the HatchStyle enum wherever a hatch brush is built.
/// </summary>
private int HatchStyle;
/// <summary>
/// Graphics on the form panel, used by Spielstand to draw straight to the screen. It is recreated
/// after each header rebuild.
/// </summary>
private Graphics Display;
/// <summary>
/// Set by Kopfleiste. SpielstandRect holds the two score lines, and Spielst2Rect holds the ball
/// count and wall index.
/// </summary>
private Rectangle SpielstandRect, Spielst2Rect;
private Font Schrift;
private Color Farbe_Links = Color.Red, Farbe_Oben = Color.Beige, Farbe_Unten = Color.Beige;
/// <summary>
/// Shared palette. The floor gradients and the frame interiors both read these colors, so a color
/// change shows on both.
/// </summary>
private Color[] SurroundColor = new Color[4] {Color.LimeGreen, Color.CadetBlue, Color.Blue, Color.OrangeRed};
private Color Zentralfarbe = Color.CadetBlue;
/// <summary>
/// Set by Kopfleiste. aveCharWidth indents one-digit numbers, and Height is the line spacing for
/// the two-line score display.
/// </summary>
private float aveCharWidth, Height;
		// durchschnittliche Zeichenbreite
		// Hoehe
public Boolean SpstAnzNeu;
public Bitmap BlockerBitmap;
public Graphics BlockerGrafik;
private Brush BlMusterBrush;
/// <summary>
/// Inner face of the paddle, set by Blocker_Polygonumrandung and filled afterwards by
/// BLE_Blockergrafik.
/// </summary>
private Rectangle Blocker_InnenRect;
private int BlMusterIndex;
/// <summary>
/// Fractional bonus points carried between Spielstand calls so that small per-call gains still add
/// up.
/// </summary>
private float ZPunkte_Rest;
/// <summary>
/// Counts unpaused Spielstand calls. On every tenth call the point gain is shown and reset.
/// </summary>
private int Spielstandaufrufe;
/// <summary>
/// Number of animations that can run at once. Each one uses its own slot and timer.
/// </summary>
public const int GRAFIKTIMERANZ = 32;

/// <summary>
/// One animation slot. GrafikZs2 == 0 marks the slot as free; otherwise it counts the ticks.
/// GrafikPos and GrafikGr store the starting position and size, and Aufrufzeit is the first timer
/// interval in milliseconds.
/// </summary>
public struct Animationsstruktur
				 {public int Animationsnummer;
				  public BLESTEIN Stein;
				  public BLEKUGEL Kugel;
				  public Graphics DisplayGrafik;
				  public System.Windows.Forms.Timer GrafikTimer;
				  public int Aufrufzeit;
				  public Point GrafikPos;
				  public Point GrafikGr;
				  public int GrafikFarbIndex;
				  public int GrafikZs1;
				  public int GrafikZs2;
				 }

public Animationsstruktur[] Animationsdaten = new Animationsstruktur[GRAFIKTIMERANZ];

/// <summary>
/// Keeps the shared globals and procedures and picks a starting hatch style (0..52) and a floor
/// image (0..23).
/// </summary>
public BLOCKER_GRAFIK(zenraTra.BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLOCKER_PROCS BLEbenen_Procs)
			   {BGlobals = BasisGlobals;
				BPrj = BGlobals.BPrj;
				BLEGlobals = BLEbenenGlobals;
				BLEProcs = BLEbenen_Procs;
			    SolidBrush = new SolidBrush(Color.White);
			    HatchStyle = BGlobals.rand.Next(53);
			    Bildindex = BGlobals.rand.Next(HGRBILDERANZ);
			  }

/// <summary>
/// Finalizer. It releases the cached bitmaps, graphics, font and brush, then stops, unhooks and
/// disposes each slot's timer and panel graphics.
/// </summary>
~BLOCKER_GRAFIK()
			   {if (HintergrundBitmap != null) HintergrundBitmap.Dispose();
				if (HintergrundGrafik != null) HintergrundGrafik.Dispose();
				if (BlockerBitmap != null) BlockerBitmap.Dispose();
				if (BlockerGrafik != null) BlockerGrafik.Dispose();
				if (Display != null) Display.Dispose();
				if (Schrift != null) Schrift.Dispose();
				if (SolidBrush != null) SolidBrush.Dispose();
				for (int i = 0; i < HGRBILDERANZ; ++i)
					if (HgrBilder[i] != null) HgrBilder[i].Dispose();
				for (int i = 0; i < GRAFIKTIMERANZ; ++i)
					{if (Animationsdaten[i].GrafikTimer != null)
						{Animationsdaten[i].GrafikTimer.Stop();
					 	 Animationsdaten[i].GrafikTimer.Tick -= new EventHandler(Animationsaufrufe);
					 	 Animationsdaten[i].GrafikTimer.Dispose();
					    }
					 if (Animationsdaten[i].DisplayGrafik != null)
						 Animationsdaten[i].DisplayGrafik.Dispose();
					}
			  }

/// <summary>
/// Raumgrafik repaints the floor, Farbwechsel picks new random colors, images and hatch, and
/// Umrandung rebuilds the background bitmap with its frame. The result is copied to BasisBitmap,
/// and the wall's bricks are drawn on top.
/// </summary>
public void Showraum(Boolean Raumgrafik, Boolean Farbwechsel, Boolean Umrandung)
			   {if (BGlobals.BasisBitmap == null) return;
				// Before the background exists, a call from a non-UI thread does nothing, because
				// building the bitmap may need UI calls such as the screen copy in Hintergrund.
				if (HintergrundBitmap == null && BPrj.InvokeRequired) return;
		    	try{
					using (Graphics G = Graphics.FromImage(BGlobals.BasisBitmap))
					{
					if (Umrandung || HintergrundBitmap == null)
					   {if (HintergrundBitmap != null)
						   {HintergrundBitmap.Dispose();  	HintergrundBitmap = null;}
					 	if (HintergrundGrafik != null)
					   	   {HintergrundGrafik.Dispose();  	HintergrundGrafik = null;}
					 	HintergrundBitmap = new Bitmap(BGlobals.GDIPlusClientSize.Width, BGlobals.GDIPlusClientSize.Height);
					 	HintergrundGrafik = Graphics.FromImage(HintergrundBitmap);
					 	Umrandung = Raumgrafik = true;
					   }
					if (Farbwechsel)
					   {HatchStyle = BGlobals.rand.Next(53);
					    Bildindex = BGlobals.rand.Next(HGRBILDERANZ);
					   }
					if (Raumgrafik || Umrandung)
					{if (Raumgrafik)
						 Hintergrund(BLEGlobals.KugelRect, 0.0f, BLEGlobals.Raumgrafik, Farbwechsel, BLEGlobals.Raumtiefe, HatchStyle, Bildindex);
					 if (Umrandung)
					    {if (Farbwechsel)
						    	do {UmrandungsBildindex = BGlobals.rand.Next(HGRBILDERANZ);}
						    	while (UmrandungsBildindex == Bildindex);
						 Spielfeldumrandung(BLEGlobals.Raumgrafik, HatchStyle, UmrandungsBildindex); }}
					G.DrawImage(HintergrundBitmap, 0, 0);
					if (BLEGlobals.Blocker_Ebenen.BLEbenen != null && BLEGlobals.Blocker_Ebenen.BLEbenen.Mauer != null)
						BLEGlobals.Blocker_Ebenen.BLEbenen.Mauer.Ausgabe(BLEGlobals.KugelRect, BLEGlobals.SteinPal, G, Farbwechsel);
					// While paused, no game loop repaints, so the panel is invalidated to show the
					// new image.
					if (BGlobals.Pause) BGlobals.FormPanel.Invalidate();
					}
				  }
				catch (Exception ex)
					 {BGlobals.BPrj.Ausnahmeprotokollierung(ex, false);
					  // On failure, Showraum_zeichnen records what was asked for: 2 for a
					  // recolored floor redraw and 1 for anything else.
					  if (Raumgrafik && Farbwechsel)
						  BLEGlobals.Showraum_zeichnen = 2;
					  else
						  BLEGlobals.Showraum_zeichnen = 1;
					 }
			  }

/// <summary>
/// Chooses the floor fill by Raumgrafik. 4 gives a solid color, 3 a copy of the screen behind the
/// window, 2 a tiled linear gradient, 1 a texture image and 0 a path gradient. Other values draw
/// nothing.
/// </summary>
private void Hintergrund(Rectangle RaumbodenRect, float Raumfaktor, int Raumgrafik, Boolean Farbwechsel, Point Raumtiefe, int HatchStyle, int Bildindex)
		 	   {if (HintergrundGrafik == null || Raumgrafik == 4)
					   	{if (Farbwechsel) BLEGlobals.Hintergrundfarbe = Color.FromArgb(BGlobals.rand.Next(256),
																		  						      BGlobals.rand.Next(256),
																			  						  BGlobals.rand.Next(256));
						 if (HintergrundGrafik != null)
						    {using (Brush brush = new SolidBrush(BLEGlobals.Hintergrundfarbe))
						 		HintergrundGrafik.FillRectangle(brush, BLEGlobals.KugelRect);}
						 else BLEGlobals.Raumgrafik = 4;  // wenn noetig!
					    }
				 else
				 if (Raumgrafik == 3)
				    {if (BPrj.MdiParent is ALMEZO_THEATER)
				        {BPrj.MdiParent.Visible = false;
					     try{Thread.Sleep(1000);
						 Point Pos1 = new Point(BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Top);
					 	 // PointToScreen turns the field's client corner into the screen source
					 	 // point. The pixels land at the same client position in the bitmap.
					 	 Point Pos2 = BPrj.PointToScreen(Pos1);
					 	 HintergrundGrafik.CopyFromScreen(Pos2, Pos1, BLEGlobals.KugelRect.Size);}
						 finally {BPrj.MdiParent.Visible = true;}}
					}
				 else
				 if (Raumgrafik == 2)
				    LinearGradient_Farbmuster(RaumbodenRect, Raumfaktor, Farbwechsel);
				 else
				 if (Raumgrafik == 1)
						 Bildmuster(RaumbodenRect, Raumfaktor, Farbwechsel, Bildindex);
				 else
				 if (Raumgrafik == 0)
				     PathGradientmuster(RaumbodenRect, Raumfaktor, Farbwechsel);
			    }

		 private void Raumfarben(Rectangle RaumbodenRect, float Raumfaktor, Boolean Farbwechsel)
		 	   {SolidBrush Brush = new SolidBrush(Color.Blue);
			    Color Farbe = Color.Lime;
			    Diffuse_Reflexion(ref Farbe, Raumfaktor);
			    Brush.Color = Farbe;
			    HintergrundGrafik.FillRectangle(Brush, RaumbodenRect);
			  	Brush.Dispose();}

		 private void Hatchmuster(Rectangle RaumbodenRect, float Raumfaktor, int HatchStyle)
		 	   {Color Farbe = Color.White;
			    Diffuse_Reflexion(ref Farbe, Raumfaktor);
				HatchBrush Brush = new HatchBrush((HatchStyle) HatchStyle, Farbe, Color.Empty);
			  	Brush.Dispose();}


		 /// <summary>
		 /// The gradient axis runs from x=20 to x=140, a 120-pixel band with four colors at 0, 40,
		 /// 60 and 100 percent. TileFlipXY mirrors each repeat across the rectangle so neighboring
		 /// bands meet at the same color.
		 /// </summary>
		 private void LinearGradient_Farbmuster(Rectangle RaumbodenRect,
										float Raumfaktor, Boolean Farbwechsel)
		 	   {LinearGradientBrush Brush;
			    Point[] points = new Point[4];
			    Point P1 = new Point(20, 110), P2 = new Point(140, 110);
			    Color[] Farben;
		        float[] PositionArray = {0.0f, 0.4f, 0.6f, 1.0f}; // Interpolationsfarben
			    // New colors go into the shared SurroundColor, so the frame drawn later uses the
			    // same palette.
			    if (Farbwechsel)
			       {SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256),
												      BGlobals.rand.Next(256),
												      BGlobals.rand.Next(256));
				 	SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256),
												      BGlobals.rand.Next(256),
												      BGlobals.rand.Next(256));
					SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256),
												      BGlobals.rand.Next(256),
												      BGlobals.rand.Next(256));
					SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256),
												      BGlobals.rand.Next(256),
												      BGlobals.rand.Next(256));
				   }
				// Dims a copy, leaving the shared palette at full brightness for the frame.
				Farben = (Color[]) SurroundColor.Clone();
				Diffuse_Reflexion(ref Farben[0], Raumfaktor);
				Diffuse_Reflexion(ref Farben[1], Raumfaktor);
				Diffuse_Reflexion(ref Farben[2], Raumfaktor);
				Diffuse_Reflexion(ref Farben[3], Raumfaktor);
			    using (Brush = new LinearGradientBrush(P1, P2, Farben[0], Farben[1]))
					   {ColorBlend Linear_Blend = new ColorBlend();
						Linear_Blend.Colors = Farben;
						Linear_Blend.Positions = PositionArray;
						Brush.InterpolationColors = Linear_Blend;
						Brush.WrapMode = WrapMode.TileFlipXY;
						HintergrundGrafik.FillRectangle(Brush, RaumbodenRect);}
			  }

        /// <summary>
        /// Fills the floor rectangle with a gradient that runs from the four corner colors to
        /// Zentralfarbe at the center. Exceptions are logged and not rethrown.
        /// </summary>
        private void PathGradientmuster(Rectangle RaumbodenRect, float Raumfaktor, Boolean Farbwechsel)
			    {try{
					 Point[] points = new Point[4];
			         if (Farbwechsel)
				        {SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256),
												   		   BGlobals.rand.Next(256),
												      	   BGlobals.rand.Next(256));
					     SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256),
												      	   BGlobals.rand.Next(256),
												      	   BGlobals.rand.Next(256));
					     SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256),
												      	   BGlobals.rand.Next(256),
												      	   BGlobals.rand.Next(256));
					     SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256),
												      	   BGlobals.rand.Next(256),
												      	   BGlobals.rand.Next(256));
						 Zentralfarbe    = Color.FromArgb(BGlobals.rand.Next(256),
												      	   BGlobals.rand.Next(256),
												      	   BGlobals.rand.Next(256));}
					 points[0].X = RaumbodenRect.Left;   points[0].Y = RaumbodenRect.Top;
					 points[1].X = RaumbodenRect.Right;  points[1].Y = RaumbodenRect.Top;
					 points[2].X = RaumbodenRect.Right;  points[2].Y = RaumbodenRect.Bottom;
					 points[3].X = RaumbodenRect.Left;   points[3].Y = RaumbodenRect.Bottom;
					 PathGradientBrush Brush;
					 using (Brush = new PathGradientBrush(points, WrapMode.Clamp))
					 	   {Color Zentralfarbe = this.Zentralfarbe;
						    Diffuse_Reflexion(ref Zentralfarbe, Raumfaktor);
					  		Brush.CenterColor = Zentralfarbe;
				  			Brush.CenterPoint = new Point(RaumbodenRect.Left + RaumbodenRect.Width/2, RaumbodenRect.Top + RaumbodenRect.Height/2);
					 		Color[] SurroundColor = (Color[]) this.SurroundColor.Clone();
					  		Brush.SurroundColors = SurroundColor;
				  			// Triangular blend with focus 0.5 and scale 0.5. The center color
				  			// reaches its peak halfway between the edge and the center point, at
				  			// half strength.
				  			Brush.SetBlendTriangularShape(0.5f, 0.5f);
      						HintergrundGrafik.FillPolygon(Brush, points);}
			        	}
				 catch (Exception ex)
					 {BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);}
			    }

        /// <summary>
        /// On first use, all 24 images are loaded from the resources of BLOCKER_EBENEN. The chosen
        /// image is then tiled over the rectangle, and a missing image leaves the area unpainted.
        /// </summary>
        private void Bildmuster(Rectangle RaumbodenRect,
								float Raumfaktor, Boolean Farbwechsel, int Bildindex)
			    {
			     try{
					// Loading is keyed on slot 0 only, so it runs again on each call while the
					// first image is null.
					if (HgrBilder[0] == null)   
					   {ComponentResourceManager resources = new ComponentResourceManager(typeof(BLOCKER_EBENEN));
					    if (resources != null)
						  {for (int i = 0; i < HGRBILDERANZ; ++i)
							 HgrBilder[i] = (Bitmap)resources.GetObject("HGRBM"+(i+1).ToString());}
						}
					if (HgrBilder[Bildindex] != null)
					 {TextureBrush Brush = new TextureBrush(HgrBilder[Bildindex]);
					  HintergrundGrafik.FillRectangle(Brush, RaumbodenRect);
					  Brush.Dispose();}
			      }
				 catch (Exception ex)
					   {BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);}
			  }

		/// <summary>
		/// Divides R, G and B by 1 + 0.1f·f + 0.03f·f², where f is Raumfaktor. Example: f=10 gives
		/// 1+1+3=5, so (200,100,50) becomes (40,20,10). A divisor below 1 is raised to 1, so
		/// nothing gets brighter, and the result is always opaque.
		/// </summary>
		public void Diffuse_Reflexion(ref Color Farbwert, float Raumfaktor)
		  {if (Raumfaktor == 0) return;
		   int intensity = Farbwert.R, intensity1 = Farbwert.G, intensity2 = Farbwert.B;
		   float Grundhelligkeit = 1.0f, Steigung_lin = 0.1f, Steigung_quad = 0.03f;
		   float Minderungsfaktor = Grundhelligkeit + Steigung_lin * Raumfaktor
													+ Steigung_quad * Raumfaktor * Raumfaktor;
		   if (Minderungsfaktor < 1.0)
			   Minderungsfaktor = 1.0f;
		   intensity =  (int)(intensity / Minderungsfaktor);
		   intensity1 = (int)(intensity1 / Minderungsfaktor);
		   intensity2 = (int)(intensity2 / Minderungsfaktor);
		   Farbwert = Color.FromArgb(intensity, intensity1, intensity2);
		  }

		/// <summary>
		/// Splits the area outside KugelRect into a left strip, a right strip of the same width and
		/// the band above the field, then draws each with its bevel.
		/// </summary>
		public void Spielfeldumrandung(int Raumgrafik, int HatchStyle, int Bildindex)
			   {// Spielfeldumrandung
				 Rectangle KopfleistenRect = new Rectangle(0, BLEGlobals.KugelRect.Top,
													   BLEGlobals.KugelRect.Left,
													   BLEGlobals.KugelRect.Bottom - BLEGlobals.KugelRect.Top);
				 Rectangle SeitenleistenRect = new Rectangle(BLEGlobals.KugelRect.Right,
													     BLEGlobals.KugelRect.Top, BLEGlobals.KugelRect.Left,
													     BLEGlobals.KugelRect.Bottom - BLEGlobals.KugelRect.Top);
			     // Top band runs the full client width down to one pixel above the field.
			     Rectangle SchirmRect = new Rectangle(0, 0, BGlobals.GDIPlusClientSize.Width, BLEGlobals.KugelRect.Top - 1);
				 int PlgBrt;
				 if (BLEGlobals.KugelRect.Height < BLEGlobals.KugelRect.Left)
					PlgBrt = BLEGlobals.KugelRect.Height / 5;
				 else
					PlgBrt = BLEGlobals.KugelRect.Left / 5;
				 // Bevel width is a fifth of the smaller of field height and left margin. Example:
				 // height 600 and margin 100 give 20.
				 PlgBrt = (System.Math.Min(BLEGlobals.KugelRect.Height, BLEGlobals.KugelRect.Left))/ 5;
				 // Seitenleiste links
				 Seitenleiste(Raumgrafik, KopfleistenRect, BLEGlobals.SteinPal, PlgBrt, HatchStyle, Bildindex);
				 // Seitenleiste rechts
				 Seitenleiste(Raumgrafik, SeitenleistenRect, BLEGlobals.SteinPal, PlgBrt, HatchStyle, Bildindex);
				 // Schirmkopfteil
				 Kopfleiste(Raumgrafik, SchirmRect, BLEGlobals.SteinPal, PlgBrt, HatchStyle, Bildindex);
				}

		/// <summary>
		/// Draws the top band's bevels and interior, then the gray ledge over the field. It also
		/// lays out the score rectangles and font and draws the player name, remaining tries and
		/// labels.
		/// </summary>
		private void Kopfleiste(int Raumgrafik, Rectangle AusgRect, Color[] SteinPal, int PlgBrt, int HatchStyle, int Bildindex)
			    {
				 int i;
				 Point[] points1 = new Point[6];
				 HintergrundGrafik.FillRectangle(Brushes.LightGray, AusgRect.Right - PlgBrt, 0, PlgBrt - 1, AusgRect.Height);
				 HintergrundGrafik.DrawRectangle(Pens.Black, AusgRect.Right - PlgBrt, 0, PlgBrt - 1, AusgRect.Height);
				 // Six points trace the white top-left L: up the left edge, across the top, in by
				 // PlgBrt, back to the left and down to the band's bottom.
				 points1[0].X = 0;               		points1[0].Y = AusgRect.Bottom;
				 points1[1].X = 0;               		points1[1].Y = 0;
				 points1[2].X = AusgRect.Right - 1;  	points1[2].Y = 0;
				 points1[3].X = AusgRect.Right - PlgBrt;	points1[3].Y = PlgBrt;
				 points1[4].X = PlgBrt;  				 	points1[4].Y = PlgBrt;
				 points1[5].X = PlgBrt;  				 	points1[5].Y = points1[0].Y;
				 HintergrundGrafik.FillPolygon(Brushes.White, points1);
				 HintergrundGrafik.DrawPolygon(Pens.Black, points1);
				 HintergrundGrafik.DrawLine(Pens.Black, 0, 0, points1[4].X, points1[4].Y);
				 HintergrundGrafik.DrawLine(Pens.White, AusgRect.Left + 1, points1[0].Y, AusgRect.Left + PlgBrt -1, points1[0].Y);
                 HintergrundGrafik.DrawLine(Pens.LightGray, AusgRect.Right - PlgBrt +1, points1[0].Y, AusgRect.Right-2, points1[0].Y);
				 // Same mode numbers as the floor. Modes 3, 4 and any other value fall to the
				 // hatch case. The path gradient uses the undimmed shared colors.
				 switch (Raumgrafik)
				    {case 0:// PathGradient
						 {Point[] points2 = new Point[4];
						  points2[0].X = AusgRect.Left + PlgBrt + 1;  points2[0].Y = AusgRect.Top + PlgBrt + 1;
						  points2[1].X = AusgRect.Right - PlgBrt;     points2[1].Y = points2[0].Y;
						  points2[2].X = points2[1].X;  			   points2[2].Y = AusgRect.Bottom + 1;
						  points2[3].X = points2[0].X;  			   points2[3].Y = points2[2].Y;
						  using (PathGradientBrush Brush = new PathGradientBrush(points2))
							    {Brush.CenterColor = Zentralfarbe;
							  			Brush.SurroundColors = SurroundColor;
						  				Brush.SetBlendTriangularShape(0.5f, 0.5f);
										HintergrundGrafik.FillPolygon(Brush, points2);}
						 }
						 break;
				 	case 1: //Bild
						 Rectangle FarbRect = new Rectangle(AusgRect.Left + PlgBrt + 1, AusgRect.Top + PlgBrt + 1,
													  AusgRect.Width - 2 * PlgBrt - 1,
													  AusgRect.Height - PlgBrt);
					     if (HgrBilder[Bildindex] != null)
					 	    {TextureBrush Brush = new TextureBrush(HgrBilder[Bildindex]);
					 	     HintergrundGrafik.FillRectangle(Brush, FarbRect);
					 	     Brush.Dispose();}
						 break;
				 	case 2:  // vertikal in Farbe
					 	 FarbRect = new Rectangle(AusgRect.Left + PlgBrt + 1, AusgRect.Top + PlgBrt + 1,
													  AusgRect.Width - 2 * PlgBrt - 1,
													  AusgRect.Height - PlgBrt);
					 	// Vertical gradient from SurroundColor[2] at the top to SurroundColor[1]
					 	// at the bottom. The side strips start with [1], so the colors meet at the
					 	// corners.
					 	using (LinearGradientBrush Brush = new LinearGradientBrush(FarbRect, SurroundColor[2], SurroundColor[1],
						 							 			LinearGradientMode.Vertical))
					 		   {HintergrundGrafik.FillRectangle(Brush, FarbRect);}
					 	 break;
					 default: // Hatch
					 		using (HatchBrush Brush = new HatchBrush((HatchStyle) HatchStyle, SteinPal[15], SteinPal[0]))
					 	 		HintergrundGrafik.FillRectangle(Brush, PlgBrt + 1, PlgBrt + 1, AusgRect.Right - 2 * PlgBrt - 1,
											AusgRect.Bottom - PlgBrt);
					 	 break;
					 }
				 // Gray ledge just above the field, wider than the field by PlgBrt on each side.
				 HintergrundGrafik.FillRectangle(Brushes.LightGray, BLEGlobals.KugelRect.Left - PlgBrt, BLEGlobals.KugelRect.Top - PlgBrt - 1,
												 BLEGlobals.KugelRect.Width + 2 * PlgBrt, PlgBrt + 1);
				 HintergrundGrafik.DrawRectangle(Pens.Black, BLEGlobals.KugelRect.Left - PlgBrt, BLEGlobals.KugelRect.Top - PlgBrt - 1,
												 BLEGlobals.KugelRect.Width + 2 * PlgBrt, PlgBrt);
			     HintergrundGrafik.DrawLine(Pens.LightGray, BLEGlobals.KugelRect.Left - 2, BLEGlobals.KugelRect.Top - 1, BLEGlobals.KugelRect.Left - PlgBrt +1, BLEGlobals.KugelRect.Top - 1);
			     HintergrundGrafik.DrawLine(Pens.Black, BLEGlobals.KugelRect.Left, BLEGlobals.KugelRect.Top, BLEGlobals.KugelRect.Left - PlgBrt, BLEGlobals.KugelRect.Top - PlgBrt - 1);
			     // Small white triangle at the field's top-right corner that continues the bevel.
			     Point[] points3 = new Point[3];
				 points3[0].X = BLEGlobals.KugelRect.Right;  		points3[0].Y = BLEGlobals.KugelRect.Top - 1;
				 points3[1].X = BLEGlobals.KugelRect.Right + PlgBrt - 1;  	points3[1].Y = BLEGlobals.KugelRect.Top - PlgBrt + 1;
				 points3[2].X = points3[1].X;  						points3[2].Y = points3[0].Y;
				 HintergrundGrafik.FillPolygon(Brushes.White, points3);
				 HintergrundGrafik.DrawPolygon(Pens.White, points3);
				 HintergrundGrafik.DrawLine(Pens.Black, points3[0].X, points3[0].Y, points3[1].X+1, points3[1].Y -2);
				 // Score box is the band height minus 6 tall, three times as wide as it is tall
				 // and centered. Example: a band 66 tall gives 60 by 180 at x=(Right-180)/2.
				 SpielstandRect.Y = AusgRect.Top + 3; SpielstandRect.Height = AusgRect.Height - 6;
				 i = SpielstandRect.Height * 3;
				 SpielstandRect.X = (AusgRect.Right - i)/2;  SpielstandRect.Width = i;
				 if (Schrift != null){Schrift.Dispose();  Schrift = null;}
			 	 // Pixel font size is half the box height minus 4, so two lines fit. Height is
			 	 // then reset to the font's line height less 5 percent and serves as line spacing.
			 	 Height = SpielstandRect.Height / 2.0f - 4.0f;
				 Schrift = new Font("Arial",  Height, System.Drawing.FontStyle.Bold, GraphicsUnit.Pixel);
				 Height = Schrift.Height - Schrift.Height / 20;
				 // Spielstände
				 SizeF sizF = new SizeF();
				 string L1 = "AbcdefGhijklm NopqrsTuvwxyz";
				 sizF = HintergrundGrafik.MeasureString(L1, Schrift);
			 	 // Average character width is measured from a sample of mixed letters and used for
			 	 // all text placement.
			 	 aveCharWidth = sizF.Width / L1.Length;
				 // Name box width: the name length in average characters, but at least enough for
				 // every try circle (z+2 each) plus 10.
				 float y = (int)(aveCharWidth * BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp].ToString().Length);
				 float z = (int)(aveCharWidth + 4.0f);
				 if (y < (z + 2) * BLEGlobals.Mitspieler.Versuche[BLEGlobals.Mitspieler.Mitsp] + 10)
					 y = (z + 2) * BLEGlobals.Mitspieler.Versuche[BLEGlobals.Mitspieler.Mitsp] + 10;
				 // Left edge of the blue name box, placed to the left of the score labels. If it
				 // would reach into the bevel, the score box moves right by the shortfall and the
				 // edge is clamped.
				 float x = SpielstandRect.Left - (int)(aveCharWidth * (BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language-1,0].Length + 4)) - y;
				 if (x < PlgBrt + 5)
					 {int Offset = PlgBrt + 5 - (int)x;
					  SpielstandRect.Offset(Offset, 0);
					  x = PlgBrt + 5;}
				 // Right edge mirrors the left edge across the band, so the blue box is symmetric.
				 // Spielst2Rect is four characters wide at its right end.
				 float Pos_y = AusgRect.Right - x;
				 int Offset2 = (int)(aveCharWidth * 4);
				 Spielst2Rect.Y = SpielstandRect.Top;
				 Spielst2Rect.Height = SpielstandRect.Height;
				 Spielst2Rect.X = (int)Pos_y - Offset2;
				 Spielst2Rect.Width = Offset2;
				 HintergrundGrafik.FillRectangle(Brushes.Blue, (int)x,
												 SpielstandRect.Top, (int)Pos_y - (int)x, SpielstandRect.Height + 1);
				 float Offset1 = SpielstandRect.Top;
				 HintergrundGrafik.DrawString(BLEGlobals.Mitspieler.MitspNamen[BLEGlobals.Mitspieler.Mitsp].ToString(),
						 					Schrift, Brushes.White, x + aveCharWidth, Offset1);
				 y = x + (int)aveCharWidth + 4;  int xx;
				 // One red circle of diameter z for each remaining try, spaced z+2 apart, on the
				 // line below the name.
				 for(xx = 0; xx < BLEGlobals.Mitspieler.Versuche[BLEGlobals.Mitspieler.Mitsp]; ++xx)
					HintergrundGrafik.FillEllipse(Brushes.Red, (float)y + xx * (z + 2), Offset1 + Height + 3, (float)z, (float)z);
				 // Labels 0 and 1 sit in two lines just left of the score box. Language numbers
				 // start at 1, hence the -1 index.
				 x = SpielstandRect.Left - (int)(aveCharWidth * (BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language-1,0].Length + 1));
				 HintergrundGrafik.DrawString(BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language-1,0],
						 					  Schrift, Brushes.White, x, Offset1);
				 Offset1 += Height;
				 HintergrundGrafik.DrawString(BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language-1,1],
						 					  Schrift, Brushes.White, x, Offset1);
				 x = Spielst2Rect.Left - (int)(aveCharWidth * (BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language-1,3].Length + 1));
				 Offset1 = SpielstandRect.Top;
				 // The right-hand labels are drawn only when Spielst2Rect's left edge lies outside
				 // the score box, so an overlapping layout drops them. Spielstand uses the same
				 // test.
				 if (!SpielstandRect.Contains(Spielst2Rect.Left, (int)Offset1))
				    {HintergrundGrafik.DrawString(BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language-1,2],
						 					  	  Schrift, Brushes.White, x, Offset1);
					 Offset1 += Height;
					 HintergrundGrafik.DrawString(BLE_TEXTE.KopfleistenTexte[BGlobals.User_Language-1,3],
						 					  	  Schrift, Brushes.White, x, Offset1);}
				 // Tells Spielstand to rebuild its panel graphics and redraw everything, including
				 // the wall index.
				 SpstAnzNeu = true;
				}

		/// <summary>
		/// Draws a side strip with a white bevel along its left edge and a gray L along its bottom
		/// and right, then fills the interior by mode. Modes 3 and up use the hatch.
		/// </summary>
		private void Seitenleiste(int Raumgrafik, Rectangle AusgRect, Color[] SteinPal, int PlgBrt, int HatchStyle, int Bildindex)
			   {
				 System.Drawing.Point[] points1, points2;
				 points1 = new Point[4];
				 points2 = new Point[6];
				 // White quad: bottom-left corner, inner corner PlgBrt up and right, straight up
				 // to the top, and back to the left edge.
				 points1[0].X = AusgRect.Left;  points1[0].Y = AusgRect.Bottom - 1;
				 points1[1].X = points1[0].X + PlgBrt;  points1[1].Y = points1[0].Y - PlgBrt;
				 points1[2].X = points1[1].X;   points1[2].Y = AusgRect.Top;
				 points1[3].X = points1[0].X;   points1[3].Y = points1[2].Y;
				 HintergrundGrafik.FillPolygon(Brushes.White, points1);
				 HintergrundGrafik.DrawPolygon(Pens.Black, points1);
				 HintergrundGrafik.DrawLine(Pens.White, points1[3].X + 1, points1[3].Y, points1[2].X - 1, points1[2].Y);
				 // Gray L: along the bottom to the inner corner, across to Right-PlgBrt, up to the
				 // top, out to the right edge and down.
				 points2[0].X = AusgRect.Left;        points2[0].Y = AusgRect.Bottom -1;
				 points2[1].X = points2[0].X + PlgBrt;  points2[1].Y = points2[0].Y - PlgBrt;
				 points2[2].X = AusgRect.Right - PlgBrt;   points2[2].Y = points2[1].Y;
				 points2[3].X = points2[2].X;   points2[3].Y = AusgRect.Top;
				 points2[4].X = AusgRect.Right - 1;   points2[4].Y = points2[3].Y;
				 points2[5].X = points2[4].X;  points2[5].Y = points2[0].Y;
				 HintergrundGrafik.FillPolygon(Brushes.LightGray, points2);
				 HintergrundGrafik.DrawPolygon(Pens.Black, points2);
				 HintergrundGrafik.DrawLine(Pens.Black, points2[2], points2[5]);
				 HintergrundGrafik.DrawLine(Pens.LightGray, points2[3].X + 1, points2[3].Y, points2[4].X - 1, points2[4].Y);
				 switch (Raumgrafik) // 0 = PathGradient 1 = Bild 2 = Farblinear sonst Hatch
				    {case 0:
						 points1[0].X = AusgRect.Left + PlgBrt + 1;  points1[0].Y = AusgRect.Top;
						 points1[1].X = AusgRect.Right - PlgBrt;     points1[1].Y = points1[0].Y;
						 points1[2].X = points1[1].X;  				 points1[2].Y = AusgRect.Bottom - PlgBrt - 1;
						 points1[3].X = points1[0].X;  				 points1[3].Y = points1[2].Y;
						 using (PathGradientBrush Brush = new PathGradientBrush(points1))
							    {Brush.CenterColor = Zentralfarbe;
							   Brush.SurroundColors = SurroundColor;
						  	   Brush.SetBlendTriangularShape(0.5f, 0.5f);
							   HintergrundGrafik.FillPolygon(Brush, points1);}
						 break;
				    case 1:
						 Rectangle FarbRect = new Rectangle(AusgRect.Left + PlgBrt + 1, AusgRect.Top,
															AusgRect.Width - 2 * PlgBrt - 1,
															AusgRect.Height - PlgBrt - 1);
					     if (HgrBilder[Bildindex] != null)
					 	    {TextureBrush Brush = new TextureBrush(HgrBilder[Bildindex]);
					 	     HintergrundGrafik.FillRectangle(Brush, FarbRect);
					 	     Brush.Dispose();}
						 break;
				 	case 2:  //vertikal in Farbe
						 FarbRect = new Rectangle(AusgRect.Left + PlgBrt + 1, AusgRect.Top,
														 AusgRect.Width - 2*PlgBrt - 1, AusgRect.Height - PlgBrt - 1);
					     // SurroundColor[1] at the top matches the bottom color of the top band's
					     // gradient.
					     using (LinearGradientBrush Brush = new LinearGradientBrush(FarbRect, SurroundColor[1], SurroundColor[0],
						 							 					LinearGradientMode.Vertical))
					 		   {HintergrundGrafik.FillRectangle(Brush, FarbRect);}
						 break;
				    default:
					 	using (HatchBrush Brush = new HatchBrush((HatchStyle) HatchStyle, SteinPal[15], SteinPal[0]))
					 	 	HintergrundGrafik.FillRectangle(Brush, points2[1].X + 1, AusgRect.Top, (AusgRect.Width - 2*PlgBrt - 1), points2[2].Y - AusgRect.Top);
					 	 break;
				 }
				}

		/// <summary>
		/// Updates the current player's points on each unpaused call, plays the record sounds,
		/// ranks the scores against the 15 best values and paints them straight on the panel.
		/// Exceptions are logged and not rethrown.
		/// </summary>
		public void Spielstand()
          		  {try{
					   // Rebuilds the panel graphics after a header rebuild or when none exist
					   // yet.
					   if (SpstAnzNeu || (Display == null && BGlobals.FormPanel != null))
					      {if (Display != null)
						      {Display.Dispose();  Display = null;}
					       Display = BGlobals.FormPanel.CreateGraphics();}
					   // Nothing is drawn while Image_Anzeige is set or before Kopfleiste has
					   // created the font.
					   if (BGlobals.Image_Anzeige || Display == null || Schrift == null) return;
					   string L1;  int i = 16, xx = 16, r;
					   Color Farbe = Color.White;
					   float x, y;  SizeF sizF;
				       // Sound position at the center of the field and halfway through its depth,
				       // with a zero direction vector.
				       zenraTra.BASIS_GLOBALS.Point3D MitPos = new zenraTra.BASIS_GLOBALS.Point3D(BLEGlobals.KugelRect.Width / 2, BLEGlobals.KugelRect.Height / 2,
													(BLEGlobals.Raumtiefe.Y - BLEGlobals.Raumtiefe.X) / 2);
				       zenraTra.BASIS_GLOBALS.Point3D RiPunkte = new zenraTra.BASIS_GLOBALS.Point3D(0, 0, 0);
					   if (!BGlobals.Pause)
						   {float FPunkte = Zusatzpunkte();
							ZPunkte_Rest += FPunkte - (int)FPunkte;
					        BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] += (int)FPunkte + (int)ZPunkte_Rest;
					 	    // The total never drops below zero, and the high score follows it
					 	    // upward.
					 	    if (BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] < 0)
							   BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] = 0;
					 		if (BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] > BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp])
						    	BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp] = BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp];
					        BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp] += (int)(FPunkte + (int)ZPunkte_Rest);
							ZPunkte_Rest -= (int)ZPunkte_Rest;
							// On every tenth call the summed gain goes to the dialog label, when
							// this Blocker_Ebenen owns the dialog. The sum is then reset.
							if (++Spielstandaufrufe >= 10)
								{TheaterPrj.ALMEZO_THEATER MForm = BLEGlobals.Blocker_Ebenen.MdiParent as TheaterPrj.ALMEZO_THEATER;
								if (MForm != null && MForm.TheaterGlobals.BLEbenen_Dialog != null &&
									 MForm.TheaterGlobals.BLEbenen_Dialog.Owner == BLEGlobals.Blocker_Ebenen)
									{MForm.TheaterGlobals.BLEbenen_Dialog.Punktzuwachs_Label.Text = BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp].ToString();}
								 BLEGlobals.Mitspieler.Punktzuwachs[BLEGlobals.Mitspieler.Mitsp] = 0;
								 Spielstandaufrufe = 0;}}
					   else ZPunkte_Rest = 0;
					   // The high score turns red while the total is within 5 of it and it beats
					   // Bestwerte[14]. Sound 8 starts once, guarded by Hochstand_Klang, and is
					   // stopped again otherwise.
					   if (BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp] - BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] <= 5
						   && BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp] > BLEProcs.Bestwerte[14])
						  {Farbe = Color.Red;
						   if (BLEGlobals.DSound != null && !BLEGlobals.DSound.Hochstand_Klang && BLEGlobals.DSound.DS_Ausg)
						      {BLEGlobals.DSound.Sound_Play(8, true, false, true, MitPos, RiPunkte);
						       BLEGlobals.DSound.Hochstand_Klang = true;}}
					   else
					      {Farbe = Color.White;
						   if (BLEGlobals.DSound != null && BLEGlobals.DSound.Hochstand_Klang && BLEGlobals.DSound.DS_Ausg)
					          {BLEGlobals.DSound.Klangstopp(8);}
						   if (BLEGlobals.DSound != null) BLEGlobals.DSound.Hochstand_Klang = false;
						  }
					   // Sound 7 plays once while the total beats Bestwerte[14] and stops when it
					   // no longer does.
					   if (BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp] > BLEProcs.Bestwerte[14])
						  {if (BLEGlobals.DSound != null && !BLEGlobals.DSound.Rang_Klang && BLEGlobals.DSound.DS_Ausg)
						      {BLEGlobals.DSound.Sound_Play(7, true, false, true, MitPos, RiPunkte);
						       BLEGlobals.DSound.Rang_Klang = true;}}
					   else if (BLEGlobals.DSound != null)
						  {if (BLEGlobals.DSound.Rang_Klang && BLEGlobals.DSound.DS_Ausg)
						      {BLEGlobals.DSound.Klangstopp(7);}
						   BLEGlobals.DSound.Rang_Klang = false;
						  }
					   // Walks from entry 14 upward and stops at the first value greater than the
					   // high score; the rank is one more than the last index passed. Example:
					   // beating entries 14 to 5 but not 4 gives rank 6. If entry 14 is not
					   // beaten, the rank stays 16.
					   for (r = 14; r >= 0; --r)
						  {if (BLEProcs.Bestwerte[r] > BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp])
							  break;
						   i = r + 1;}
					   // Same walk for the current total, but a tie with an entry stops the walk,
					   // so a tie ranks below that entry.
					   for (r = 14; r >= 0; --r)
						  {if (BLEProcs.Bestwerte[r] >= BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp])
							  break;
						   xx = r + 1;}
					   // Sound 9 plays when either rank number went down since the last call.
					   if ((BLEGlobals.Mitspieler.RangHoch[BLEGlobals.Mitspieler.Mitsp] > i ||
						   BLEGlobals.Mitspieler.RangGesamt[BLEGlobals.Mitspieler.Mitsp] > xx) && BLEGlobals.DSound != null)
						  {BLEGlobals.DSound.Sound_Play(9, false, false, true, MitPos, RiPunkte);}
					   BLEGlobals.Mitspieler.RangHoch[BLEGlobals.Mitspieler.Mitsp] = i;
					   BLEGlobals.Mitspieler.RangGesamt[BLEGlobals.Mitspieler.Mitsp] = xx;
					   //Brushes
					   SolidBrush.Color = Farbe;
					   //Anzeigen  i = Rang höchster Punktestand,
		               L1 = i.ToString() + ". " + BLEGlobals.Mitspieler.Hochstand_Punkte[BLEGlobals.Mitspieler.Mitsp].ToString();
					   // Ranks below 10 are indented by one character so one- and two-digit ranks
					   // line up. The blue backdrop is widened to match and erases the old text
					   // first.
					   if (i < 10)	x = SpielstandRect.Left + aveCharWidth;
					   else 		x = SpielstandRect.Left;
					   y = SpielstandRect.Top;  
					   sizF = Display.MeasureString(L1, Schrift);
					   if (i < 10) sizF.Width += aveCharWidth;
					   Display.FillRectangle(Brushes.Blue, SpielstandRect.Left, y, sizF.Width, Height);
					   Display.DrawString(L1, Schrift, SolidBrush, x, y);
					   L1 = xx.ToString() + ". " + BLEGlobals.Mitspieler.Gesamt_Punkte[BLEGlobals.Mitspieler.Mitsp].ToString();
					   if (xx < 10) x = SpielstandRect.Left + aveCharWidth;
					   else 		x = SpielstandRect.Left;
					   y = SpielstandRect.Top + Height;
					   sizF = Display.MeasureString(L1, Schrift); sizF.Width += aveCharWidth;
					   if (xx < 10) sizF.Width += aveCharWidth;
					   Display.FillRectangle(Brushes.Blue, SpielstandRect.Left, y, sizF.Width, Height);
					   Display.DrawString(L1, Schrift, SolidBrush, x, y);
					   // aktuelle Kugelzahl und Mauerzahl
					   if (!SpielstandRect.Contains(Spielst2Rect.Left, (int)y))
					      {if (BLEGlobals.Blocker_Ebenen.BLEbenen != null &&
							   	BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw != null)
						     {L1 = BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.Kugel_Anz.ToString();
						      if (L1.Length < 2) x = Spielst2Rect.Left + aveCharWidth;
					          else x = Spielst2Rect.Left;
					          y = Spielst2Rect.Top;
					          // Three or more balls show in red.
					          if (BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.Kugel_Anz >= 3) SolidBrush.Color = Color.Red;
					          else SolidBrush.Color = Color.White;
					          sizF = Display.MeasureString(L1, Schrift);
							  if (L1.Length < 2) sizF.Width += aveCharWidth;
							  Display.FillRectangle(Brushes.Blue, Spielst2Rect.Left, y, sizF.Width, Height);
							  Display.DrawString(L1, Schrift, SolidBrush, x, y);}
						   // The wall index is redrawn only after a header rebuild.
						   if (SpstAnzNeu)
							  {L1 = BLEGlobals.Mauer_Index.ToString();
						       if (L1.Length < 2) x = Spielst2Rect.Left + aveCharWidth;
					           else x = Spielst2Rect.Left;
					           y = Spielst2Rect.Top + Height;
					           SolidBrush.Color = Color.White;
					           sizF = Display.MeasureString(L1, Schrift);
							   if (L1.Length < 2) sizF.Width += aveCharWidth;
							   Display.FillRectangle(Brushes.Blue, Spielst2Rect.Left, y, sizF.Width, Height);
							   Display.DrawString(L1, Schrift, SolidBrush, x, y);}}
					   SpstAnzNeu = false;                          
					   // Each unpaused call also runs the BSSensor handler when that option is
					   // set.
					   if (!BGlobals.Pause && BLEGlobals.BSSensor)
						   BLEGlobals.Blocker_Ebenen.BSSensor_Handler(null, EventArgs.Empty);
				      }
				  catch (Exception ex)
						{BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);}
			  }

        /// <summary>
        /// Bonus per call: ball speed (doubled with bit 0x100, tripled with 0x100 and 0x01), minus
        /// BlGrXFaktor, minus KgGrFaktor (plus 2 when KgGrvariabel is set), plus gravity. The sum
        /// is multiplied by the ball count and divided by 50. Example: (5-2-1)·2/50 = 0.08.
        /// </summary>
        private float Zusatzpunkte()
			   {float Zus_Punkte;
		        Zus_Punkte = -BLEGlobals.BlGrXFaktor;
				if ((BLEGlobals.Kv_dynamisch & 0x100) != 0)
				   {if ((BLEGlobals.Kv_dynamisch & 0x01) != 0) Zus_Punkte = Zus_Punkte + 3.0f * BLEGlobals.Kugel_v;
					else Zus_Punkte = Zus_Punkte + 2.0f * BLEGlobals.Kugel_v;}
				else
					Zus_Punkte = Zus_Punkte + BLEGlobals.Kugel_v;
				if (BLEGlobals.KgGrvariabel != 0)
					Zus_Punkte = Zus_Punkte - (BLEGlobals.KgGrFaktor + 2);
				else
					Zus_Punkte = Zus_Punkte - BLEGlobals.KgGrFaktor;
				if (BLEGlobals.Mit_Schwerkraft)
					Zus_Punkte = Zus_Punkte + BLEGlobals.BLESchwerkraftfaktor;
				if (BLEGlobals.Blocker_Ebenen.BLEbenen != null && BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw != null)
						Zus_Punkte *= BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.Kugel_Anz;  // Anzahl der Kugeln
				Zus_Punkte = Zus_Punkte / 50;
				return Zus_Punkte;
			   }

        /// <summary>
        /// Clips the mouse to the field shrunk by the paddle size plus 1, so the paddle's top-left
        /// corner stays inside. Example: field 800 wide and paddle 100 gives a clip width of 701.
        /// The paddle bitmap is then rebuilt with a random hatch and palette color.
        /// </summary>
        public void BLE_Blockergrafik(Point BlGr)
			    {try{BLEGlobals.CursorRect.X = BLEGlobals.ScrClRect.Left + BLEGlobals.KugelRect.Left;
		 	    	 BLEGlobals.CursorRect.Y = BLEGlobals.ScrClRect.Top + BLEGlobals.KugelRect.Top;
		 	    	 BLEGlobals.CursorRect.Width = BLEGlobals.KugelRect.Width - BLEGlobals.BlGr.X + 1;
		 	    	 BLEGlobals.CursorRect.Height = BLEGlobals.KugelRect.Height - BLEGlobals.BlGr.Y + 1;
		 	    	 // No clipping while Pause_Aussetzen is set.
		 	    	 if (!BGlobals.Pause_Aussetzen)
		 	    	    Cursor.Clip = BLEGlobals.CursorRect;
					 if (BlockerBitmap != null)
					    {BlockerBitmap.Dispose();  BlockerBitmap = null;}
					 if (BlockerGrafik != null)
					    {BlockerGrafik.Dispose(); BlockerGrafik = null;}
			     	 // The bitmap size comes from the global BlGr, and the bevel uses the
			     	 // parameter.
			     	 BlockerBitmap = new Bitmap(BLEGlobals.BlGr.X, BLEGlobals.BlGr.Y);
			     	 BlockerGrafik = Graphics.FromImage(BlockerBitmap);
			     	 Blocker_Polygonumrandung(BlockerGrafik, BlGr);
			     	 BlMusterIndex = BGlobals.rand.Next(16);
			     	 HatchStyle = BGlobals.rand.Next(53);
					 // Hatch lines use Color.Empty, which has zero alpha, and the background is
					 // palette entry 0..15.
					 using (BlMusterBrush = new HatchBrush((HatchStyle)HatchStyle, Color.Empty, BLEGlobals.SteinPal[BlMusterIndex]))
			     		{BlockerGrafik.FillRectangle(BlMusterBrush, Blocker_InnenRect);
              	     	 BlockerGrafik.DrawRectangle(Pens.Black, Blocker_InnenRect);
						 BLEGlobals.BlGrXFaktor_Alt = BLEGlobals.BlGrXFaktor;
						 if (BLEGlobals.Blocker_Ebenen.MdiParent is ALMEZO_THEATER)
						     {ALMEZO_THEATER MForm = (ALMEZO_THEATER) BLEGlobals.Blocker_Ebenen.MdiParent;
							  if (MForm.TheaterGlobals.BLEbenen_Dialog != null &&
								  MForm.TheaterGlobals.BLEbenen_Dialog.Owner == BLEGlobals.Blocker_Ebenen)
								 MForm.TheaterGlobals.BLEbenen_Dialog.Basis2_Init(true, false);}
						 if (HintergrundBitmap != null && BGlobals.GDIPlus != null && BLEGlobals.Grafikausgabemodus == 1)
							{Rectangle SourceRect = new Rectangle();
							 SourceRect.X = BLEGlobals.Blocker_Pos.X;   SourceRect.Y = BLEGlobals.Blocker_Pos.Y;
							 SourceRect.Width = BLEGlobals.BlGrAlt.X;  ; SourceRect.Height = BLEGlobals.BlGrAlt.Y;
							 // In output mode 1, the background restores the old paddle area at
							 // the current position with the old size, then the new paddle is
							 // drawn there. A shrinking paddle leaves no remnants.
							 BGlobals.GDIPlus.DrawImage(HintergrundBitmap, SourceRect, SourceRect, GraphicsUnit.Pixel);
							 SourceRect.Width = BLEGlobals.BlGr.X;  SourceRect.Height = BLEGlobals.BlGr.Y;
							 if (BlockerBitmap != null)
								BGlobals.GDIPlus.DrawImage(BlockerBitmap, SourceRect);}
						 BLEGlobals.BlGrAlt = BLEGlobals.BlGr;}
					}
				 catch (Exception ex)
					 {BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);}
			    }

		 /// <summary>
		 /// Bevel depth is a quarter of the height, clamped to 2..20. Example: 100×24 gives 6, with
		 /// inner rectangle X=6, Y=6, W=87, H=11 between a gray bottom-right L and a white top-left
		 /// L.
		 /// </summary>
		 private void Blocker_Polygonumrandung(Graphics BlockerGrafik, Point BlGr)
			   	   {Point[] points = new Point[6];
				    int Offset = BlGr.Y / 4;
				    if (Offset < 2) Offset = 2;
				    else if (Offset > 20) Offset = 20;
				    points[0].X = 0;        points[0].Y = BlGr.Y - 1;
				    points[1].X = Offset;   points[1].Y = points[0].Y - Offset;
				    points[2].X = BlGr.X - Offset -1; points[2].Y = points[1].Y;
				    points[3].X = points[2].X;   	  points[3].Y = Offset;
				    points[4].X = BlGr.X - 1;		  points[4].Y = 0;
				    points[5].X = points[4].X;        points[5].Y = points[0].Y;
				    Blocker_InnenRect.X = points[1].X; Blocker_InnenRect.Y = points[3].Y;
				    Blocker_InnenRect.Width = points[2].X - points[1].X;
				    Blocker_InnenRect.Height = points[2].Y - points[3].Y;
				    BlockerGrafik.FillPolygon(Brushes.LightGray, points);
				    BlockerGrafik.DrawPolygon(Pens.Black, points);
				    BlockerGrafik.DrawLine(Pens.Black, points[2], points[5]);
				    // Moving two corners turns the gray L into the white one:
				    // (0,23),(6,17),(6,6),(93,6),(99,0),(0,0).
				    points[2].X = points[1].X;   points[2].Y = points[3].Y;
				    points[5].X = 0; points[5].Y = 0;
				    BlockerGrafik.FillPolygon(Brushes.White, points);
				    BlockerGrafik.DrawPolygon(Pens.Black, points);
				    BlockerGrafik.DrawLine(Pens.Black, points[2], points[5]);
			  	   }

		/// <summary>
		/// Number 0 draws a brick once, 1 shrinks a brick away and 2 grows a ball. The call is
		/// moved to the UI thread, then takes the first free slot. Exceptions are logged and not
		/// rethrown.
		/// </summary>
		public void Grafik_Animation(Object Animationsobjekt, int Animation_Nr)
		 	   {		   
			    try{if (BPrj.InvokeRequired)
						 	 {Grafik_Animation_Delegate animation = new Grafik_Animation_Delegate(Grafik_Animation);
						 	  BPrj.BeginInvoke(animation, Animationsobjekt, Animation_Nr);  return;}
				 int zs;
				 for (zs = 0; zs < GRAFIKTIMERANZ;)
					 {if (Animationsdaten[zs].GrafikZs2 == 0) break; zs = zs + 1;}
				 // With no free slot, a ball starts moving right away. For number 1, the brick
				 // area is copied back from the background when both targets exist and the mode is
				 // not 2.
				 if (zs >= GRAFIKTIMERANZ)
					 {if (Animation_Nr == 2 && Animationsobjekt is BLEKUGEL)
						  {((BLEKUGEL)Animationsobjekt).Bewegung = true;}
					  if (Animation_Nr ==1 && Animationsobjekt is BLESTEIN && BGlobals.BitmapGrafik != null &&
							HintergrundBitmap != null && BLEGlobals.Grafikausgabemodus != 2)
						 {Rectangle Rct = new Rectangle();
						  BLESTEIN Stein = (BLESTEIN)Animationsobjekt;
						  Rct.Location = Stein.GrafikStPos;  Rct.Width = Stein.GrafikStGr.X; Rct.Height = Stein.GrafikStGr.Y; 
						  BGlobals.GDIPlus.DrawImage(HintergrundBitmap, Rct, Rct, GraphicsUnit.Pixel);	
						  BGlobals.BitmapGrafik.DrawImage(HintergrundBitmap, Rct, Rct, GraphicsUnit.Pixel);}
					  return;}
				 Animationsdaten[zs].Animationsnummer = Animation_Nr;
				 // Brick slots tick first after 10 ms and keep the brick's hit count in GrafikZs1.
				 // Values below 0 also count as brick animations.
				 if (Animation_Nr <= 1 && Animationsobjekt is BLESTEIN)
				 	{Animationsdaten[zs].Stein = (BLESTEIN)Animationsobjekt;
					 Animationsdaten[zs].GrafikPos = Animationsdaten[zs].Stein.GrafikStPos;
				 	 Animationsdaten[zs].GrafikGr = Animationsdaten[zs].Stein.GrafikStGr;
				 	 Animationsdaten[zs].GrafikFarbIndex = Animationsdaten[zs].Stein.StFarbIndex;
				 	 Animationsdaten[zs].GrafikZs1 = Animationsdaten[zs].Stein.StTrefferAnz;
				 	 Animationsdaten[zs].GrafikZs2 = 1;
				 	 Animationsdaten[zs].Aufrufzeit = 10;
				 	}
				 else
				 if (Animation_Nr == 2 && Animationsobjekt is BLEKUGEL)
				 	{Animationsdaten[zs].Kugel = (BLEKUGEL)Animationsobjekt;
					 Animationsdaten[zs].GrafikPos = Animationsdaten[zs].Kugel.GrafikPos;
					 Animationsdaten[zs].GrafikGr.X = Animationsdaten[zs].Kugel.Dm;
					 Animationsdaten[zs].GrafikGr.Y = Animationsdaten[zs].Kugel.Dm;
				 	 Animationsdaten[zs].GrafikFarbIndex = 0;
				 	 Animationsdaten[zs].GrafikZs1 = 0;
				 	 Animationsdaten[zs].GrafikZs2 = 1;
				 	 Animationsdaten[zs].Aufrufzeit = 1;
				 	 // The ball's real diameter is saved in GrafikGr.X and its table entry set to
				 	 // 11, so the ball is drawn small until Kugel_Animation restores it.
				 	 if (BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw != null)
					    {Animationsdaten[zs].GrafikGr.X = BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.KgDm[Animationsdaten[zs].Kugel.Kugelform][Animationsdaten[zs].Kugel.MemDCIndex];
						 BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.KgDm[Animationsdaten[zs].Kugel.Kugelform][Animationsdaten[zs].Kugel.MemDCIndex] = 11;}
				 	}
				 else return;
				 // Each start gets fresh panel graphics. A slot's timer is created once and
				 // reused.
				 if (Animationsdaten[zs].DisplayGrafik != null)
					 Animationsdaten[zs].DisplayGrafik.Dispose();
				 Animationsdaten[zs].DisplayGrafik = BGlobals.FormPanel.CreateGraphics();
			 	 if (Animationsdaten[zs].GrafikTimer == null)
				 	 {Animationsdaten[zs].GrafikTimer = new System.Windows.Forms.Timer();
					  Animationsdaten[zs].GrafikTimer.Tick += new EventHandler(Animationsaufrufe);}
				 Animationsdaten[zs].GrafikTimer.Interval = Animationsdaten[zs].Aufrufzeit;
				 Animationsdaten[zs].GrafikTimer.Start();
				}
				 catch (Exception ex)
					   {BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);}
			  }

        /// <summary>
        /// Finds the slot by comparing the sending timer by reference. Ticks do nothing during a
        /// pause or for a freed slot, and the timer keeps running in that case.
        /// </summary>
        private void Animationsaufrufe(Object obj, EventArgs ea)
		  	    {
			     try{System.Windows.Forms.Timer Timer = (System.Windows.Forms.Timer)obj;
				     int zs;
				     for (zs = 0; zs < GRAFIKTIMERANZ;)
					     {if (Animationsdaten[zs].GrafikTimer == Timer) break; zs = zs + 1;}
                     if (zs >= GRAFIKTIMERANZ) return;
				     if (BGlobals.Pause || Animationsdaten[zs].GrafikZs2 == 0) return;
				     // Number 0 is one-shot. The brick is drawn, the slot freed and the timer
				     // stopped, and in mode 0 the brick is also drawn into the bitmap.
				     if (Animationsdaten[zs].Animationsnummer == 0)
				        {Animationsdaten[zs].Stein.Ausgabe(BLEGlobals.KugelRect, BLEGlobals.SteinPal, Animationsdaten[zs].DisplayGrafik, true, true);
				         Animationsdaten[zs].GrafikZs2 = 0;
				         Timer.Stop();
						 if (BLEGlobals.Grafikausgabemodus == 0)
					         Animationsdaten[zs].Stein.Ausgabe(BLEGlobals.KugelRect, BLEGlobals.SteinPal, BGlobals.BitmapGrafik, true, false);
				        }
				     else
				     if (Animationsdaten[zs].Animationsnummer == 1)
					        Stein_Animation(zs);
				     else
				     if (Animationsdaten[zs].Animationsnummer == 2)
					        Kugel_Animation(zs);
				    }
					 catch (Exception ex)
						 {BGlobals.BPrj.Ausnahmeprotokollierung(ex, true);}
			    }

        /// <summary>
        /// The first tick sets the interval from the hit count: above 12 gives 333 ms, above 8
        /// gives 266, above 4 gives 200, otherwise 133. Ticks with counter 2 to 4 erase the
        /// previous frame and shrink the brick. At counter 5 the timer is disabled and the slot
        /// freed.
        /// </summary>
        private void Stein_Animation(int ADIndex)
			   {
			    int timerint;  int Val;
			    Point Schritt = Point.Empty;
				Rectangle Quell_Rechteck = new Rectangle();
				Animationsdaten[ADIndex].GrafikZs2 = Animationsdaten[ADIndex].GrafikZs2 + 1;
				if (Animationsdaten[ADIndex].GrafikZs2 == 2)
					{Val = Animationsdaten[ADIndex].GrafikZs1;
				     if (Val > 12) timerint = 1000;
					 else if (Val > 8) timerint = 800;
					 else if (Val > 4) timerint = 600;
					 else timerint = 400;
			         Animationsdaten[ADIndex].GrafikTimer.Interval = timerint / 3;}
				if (BGlobals.BitmapGrafik != null && HintergrundBitmap != null && BLEGlobals.Grafikausgabemodus != 2)
				     {Rectangle Kollis_Rechteck = new Rectangle(Animationsdaten[ADIndex].Stein.GrafikStPos.X,
                            Animationsdaten[ADIndex].Stein.GrafikStPos.Y, Animationsdaten[ADIndex].Stein.GrafikStGr.X,
                            Animationsdaten[ADIndex].Stein.GrafikStGr.Y);
				      Rectangle FormRect = new Rectangle(BLEGlobals.Blocker_Pos.X, BLEGlobals.Blocker_Pos.Y, BLEGlobals.BlGr.X, BLEGlobals.BlGr.Y);
				      Quell_Rechteck.Location = Animationsdaten[ADIndex].Stein.GrafikStPos;
				      Quell_Rechteck.Width = Animationsdaten[ADIndex].Stein.GrafikStGr.X; Quell_Rechteck.Height = Animationsdaten[ADIndex].Stein.GrafikStGr.Y;
				      BGlobals.BitmapGrafik.DrawImage(HintergrundBitmap, Quell_Rechteck, Quell_Rechteck, GraphicsUnit.Pixel);
				      // The screen is not erased where the brick overlaps the paddle rectangle,
				      // but the bitmap always is.
				      if (Rectangle.Intersect(FormRect, Kollis_Rechteck) == Rectangle.Empty)
						  // keine Streifen ausgeben wenn animiertes Rechteck am Blocker kollidiert
					      Animationsdaten[ADIndex].DisplayGrafik.DrawImage(HintergrundBitmap, Quell_Rechteck,
                                                   Quell_Rechteck, GraphicsUnit.Pixel);
				     }
				if (Animationsdaten[ADIndex].GrafikZs2 > 4)
				   {Animationsdaten[ADIndex].GrafikTimer.Enabled = false;
			        Animationsdaten[ADIndex].GrafikZs2 = 0;
				    return;}
				if (BLEGlobals.Grafikausgabemodus != 2)
				   {Schritt.X = Animationsdaten[ADIndex].GrafikGr.X / (Animationsdaten[ADIndex].GrafikZs2 * 3);
			        Schritt.Y = Animationsdaten[ADIndex].GrafikGr.Y / (Animationsdaten[ADIndex].GrafikZs2 * 3);
			        Animationsdaten[ADIndex].Stein.GrafikStPos.X += Schritt.X;
			        Animationsdaten[ADIndex].Stein.GrafikStPos.Y += Schritt.Y;
			        Animationsdaten[ADIndex].Stein.GrafikStGr.X -= Schritt.X * 2;
			        Animationsdaten[ADIndex].Stein.GrafikStGr.Y -= Schritt.Y * 2;
			        if (Animationsdaten[ADIndex].Stein.GrafikStGr.X <= 3) Animationsdaten[ADIndex].Stein.GrafikStGr.X = 4;
			        if (Animationsdaten[ADIndex].Stein.GrafikStGr.Y <= 3) Animationsdaten[ADIndex].Stein.GrafikStGr.Y = 4;
			        Animationsdaten[ADIndex].Stein.Animierte_Ausgabe(Animationsdaten[ADIndex].DisplayGrafik, true);
					Animationsdaten[ADIndex].Stein.Animierte_Ausgabe(BGlobals.BitmapGrafik, false);
				   }
			   }

        /// <summary>
        /// At counter 2 the ball stays at 11 and the interval becomes 200 ms. At counters 3 to 6
        /// the size grows by (original−11)/5 each tick. At counter 7 the original diameter comes
        /// back, the ball moves and the slot is freed. Example: 36 gives 16, 21, 26, 31, then 36.
        /// </summary>
        private void Kugel_Animation(int ADIndex)
 			   {int Groesse = 11;
				Animationsdaten[ADIndex].GrafikZs2 = Animationsdaten[ADIndex].GrafikZs2 + 1;
				if (Animationsdaten[ADIndex].GrafikZs2 == 2)
					{Animationsdaten[ADIndex].GrafikTimer.Interval = 200;}
				if (Animationsdaten[ADIndex].GrafikZs2 > 6)
				   {BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.KgDm[Animationsdaten[ADIndex].Kugel.Kugelform][Animationsdaten[ADIndex].Kugel.MemDCIndex] = Animationsdaten[ADIndex].GrafikGr.X;
					Animationsdaten[ADIndex].Kugel.Bewegung = true;
					Animationsdaten[ADIndex].GrafikTimer.Enabled = false;
				    Animationsdaten[ADIndex].GrafikZs2 = 0;
				    return;
				    }
			    else if (Animationsdaten[ADIndex].GrafikZs2 > 2)
					 {int Schritt = (Animationsdaten[ADIndex].GrafikGr.X - Groesse) / 5;
						Groesse = Groesse + Schritt * (Animationsdaten[ADIndex].GrafikZs2 - 2);}
                BLEGlobals.Blocker_Ebenen.BLEbenen.Kugelverw.KgDm[Animationsdaten[ADIndex].Kugel.Kugelform][Animationsdaten[ADIndex].Kugel.MemDCIndex] = Groesse;
			   }

}
}
