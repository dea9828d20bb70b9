using System.Drawing;

/// <summary>
/// Eckpunkt eines 3D-Objekts: lokale (l..) und transformierte Welt-Koordinaten (w..)
/// </summary>
public struct sbvertex
{
	public int lx, ly, lz, lt;
	public int wx, wy, wz, wt;
}

/// <summary>
/// Fläche eines 3D-Objekts: Eckpunkt-Indizes, Farbe, Sichtbarkeits- und Zeichenstatus
/// </summary>
public struct sbpolygon
{
	public int number_of_vertices;
	public int[] vertex;
	public Color color;
	public int sichtbar;
	public int gezeichnet;
}

/// <summary>
/// 3D-Objekt (Kugel, Ball) aus Eckpunkten und Flächen
/// </summary>
public struct sbobject
{
	public int number_of_vertices, number_of_polygons;
	public sbvertex[] vertex;
	public sbpolygon[] polygon;
}
