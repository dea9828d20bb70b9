/*
 * Builds fixed mesh data for three shapes, once per instance, and collects it into twelve drawable
 * entries. Each shape has one array of corner points with lx, ly and lz coordinates, and one table
 * of index rows in which each row names the points of one face. Four variant arrays per shape then
 * pair every row with a corner count and a colour. The constructor fills the points first, then
 * the rows, then the variant polygons, and last Objekte. Because Objekte only stores references,
 * every variant of a shape shares the same points and the same rows.
 */
using System.Drawing;
using System.Drawing.Drawing2D; 


namespace PPM
{
    public partial class PPMDRAWOBJECT_MT
    {
        /// <summary>
        /// Holds the sixty corner points shared by all four Fussball variants and by Objekte[0] to
        /// Objekte[3]. The coordinates lie roughly 105 to 113 units from the origin. For example,
        /// point 0 at (-35, -104, -11) gives sqrt(1225 + 10816 + 121) ≈ 110.3. The shape is
        /// therefore centred on the origin, and any size or position comes from whatever transform
        /// is applied when the points are drawn.
        /// </summary>
        public sbvertex[] Fussball_vertices = new sbvertex[60];
        /// <summary>
        /// Index table for the 32 Fussball faces. Row k lists the points of face k by their
        /// position in Fussball_vertices, so every entry must stay within 0..59. Every row has six
        /// slots. The twelve five-point faces leave slot 5 at its default 0, so a reader must stop
        /// at the polygon's number_of_vertices. The four variant arrays reference these rows rather
        /// than copying them, so editing an entry reshapes that face in every variant at once.
        /// </summary>
        int[][] Fussball_Plg_vertices = new int[32][];
        /// <summary>
        /// Holds one sbpolygon per face, in the same order as Fussball_Plg_vertices, so polygon k
        /// and row k always describe the same face. The other three Fussball variant arrays use the
        /// identical layout and differ only in colour. An Objekte entry can therefore switch
        /// variant by pointing at a different polygon array while keeping the same point array.
        /// </summary>
        public sbpolygon[] Fussball_1_Polygone = new sbpolygon[32];
        public sbpolygon[] Fussball_2_Polygone = new sbpolygon[32];
        public sbpolygon[] Fussball_3_Polygone = new sbpolygon[32];
        public sbpolygon[] Fussball_4_Polygone = new sbpolygon[32];
        
        /// <summary>
        /// Holds the fifty-eight Kugel points. They lie on eight half-circles that run from point 4
        /// at (110, 0, 0) to point 12 at (-110, 0, 0), spaced 45 degrees apart around the x axis.
        /// Each half-circle holds seven inner points at x = 101, 78, 42, 0, -42, -78 and -101,
        /// which gives 8 × 7 + 2 = 58.
        /// </summary>
        public sbvertex[] Kugel_vertices = new sbvertex[58];
        /// <summary>
        /// Index table for the 64 Kugel faces; every row is allocated with four slots. The sixteen
        /// faces that touch point 4 or point 12 are triangles and leave slot 3 at 0, so only the
        /// first number_of_vertices entries of a row carry meaning. The other 48 faces are
        /// four-sided.
        /// </summary>
        int[][] Kugel_Plg_vertices = new int[64][];
        /// <summary>
        /// The Kugel variant arrays keep the face order of Kugel_Plg_vertices. Indices 0 to 31 are
        /// the faces on the z ≥ 0 side (points 0 to 36 only), and indices 32 to 63 are the faces on
        /// the z ≤ 0 side (points 0 to 15 and 37 to 57). The colour blocks in the constructor are
        /// laid out along that split.
        /// </summary>
        public sbpolygon[] Kugel_1_Polygone = new sbpolygon[64];
        public sbpolygon[] Kugel_2_Polygone = new sbpolygon[64];
        public sbpolygon[] Kugel_3_Polygone = new sbpolygon[64];
        public sbpolygon[] Kugel_4_Polygone = new sbpolygon[64];        

        /// <summary>
        /// Holds the fifty-six Handball points. There are six groups of eight at distance 100 along
        /// one axis: 0-7 at y = -100, 8-15 at y = 100, 16-23 at z = 100, 24-31 at x = 100, 32-39 at
        /// z = -100 and 40-47 at x = -100. The last eight, points 48-55, are corner points at (±62,
        /// ±62, ±62).
        /// </summary>
        public sbvertex[] Handball_vertices = new sbvertex[56];
        /// <summary>
        /// The Handball index rows come in two sizes. Rows 0 to 5 get eight slots for the
        /// eight-sided faces, and rows 6 to 29 get five slots for the five-sided ones. Unlike the
        /// other two tables, every slot is filled, so each polygon's number_of_vertices equals its
        /// row length.
        /// </summary>
        int[][] Handball_Plg_vertices = new int[30][];
        /// <summary>
        /// In each Handball variant, polygons 0 to 5 are the eight-sided faces and polygons 6 to 29
        /// are the five-sided ones. The colours in the constructor mostly alternate between even
        /// and odd indices within each of these blocks.
        /// </summary>
        public sbpolygon[] Handball_1_Polygone = new sbpolygon[30];
        public sbpolygon[] Handball_2_Polygone = new sbpolygon[30];
        public sbpolygon[] Handball_3_Polygone = new sbpolygon[30];
        public sbpolygon[] Handball_4_Polygone = new sbpolygon[30];
        
        /// <summary>
        /// Holds twelve drawable entries, grouped by shape in blocks of four: index = 4 × shape +
        /// (variant − 1), where shape is 0 for Fussball, 1 for Kugel and 2 for Handball. For
        /// example, Kugel variant 3 sits at 4 × 1 + 2 = 6. Each entry only references a point array
        /// and a polygon array, so the four entries of one shape share a single set of points.
        /// </summary>
        sbobject[] Objekte = new sbobject[12];

        

        /// <summary>
        /// The 4 × 4 size fits homogeneous coordinates: a point (x, y, z) is carried as (x, y, z,
        /// 1), so scaling, rotation and translation can be folded into one product. Like the other
        /// float matrices here, it starts zero-filled by the runtime. An all-zero matrix maps every
        /// point to the origin, so the cells must be written before the matrix is used.
        /// </summary>
        float[,] matrix = new float[4, 4]; /* transformation matrix */
        float[,] smat = new float[4, 4]; /* scaling matrix */
        float[,] xmat = new float[4, 4]; /* rotation matrix around x axis */
        float[,] ymat = new float[4, 4]; /* rotation matrix around y axis */
        float[,] zmat = new float[4, 4]; /* rotation matrix around z axis */

        /// <summary>
        /// These are integer 4 × 4 counterparts of the float matrices above. An int cell holds no
        /// fraction, so a value such as cos 45° ≈ 0.707 stored directly would truncate to 0. Only
        /// whole-number values survive in these arrays.
        /// </summary>
        int[,] int_matrix = new int[4, 4]; /* transformation matrix */
        int[,] int_smat = new int[4, 4]; /* scaling matrix */
        int[,] int_xmat = new int[4, 4]; /* rotation matrix around x axis */
        int[,] int_ymat = new int[4, 4]; /* rotation matrix around y axis */
        int[,] int_zmat = new int[4, 4]; /* rotation matrix around z axis */

        /// <summary>
        /// Fills every shape table in one pass. Nothing after the first two assignments reads the
        /// arguments, so the geometry and colours are identical for every instance. Each instance
        /// allocates its own copies: 60 + 58 + 56 = 174 points and 4 × (32 + 64 + 30) = 504 polygon
        /// entries.
        /// </summary>
        public PPMDRAWOBJECT_MT(zenraTra.BASIS_GLOBALS BasisGlobals, PPMOBILE_GLOBALS PPMobileGlobals, PPMOBILE_PROCS PPMobile_Procs)
        {
            // Keeps the passed globals and procedures in fields so other members of the class can
            // reach them.
            BGlobals = BasisGlobals;
            PPMProcs = PPMobile_Procs;
            
            #region "Fussball"
            // Sets lt and wt to 1 on every Fussball point before any coordinates are written. The
            // coordinate writes below touch only lx, ly and lz, so these two values stay at 1. The
            // loop bound 60 must match the array size: a smaller bound leaves the last points with
            // lt and wt at 0, and a larger one throws IndexOutOfRangeException.
            for(int i=0; i<60; i++)
            {
                Fussball_vertices[i].lt = 1;
                Fussball_vertices[i].wt = 1;
            }

            // Points 0 to 4 form face 0, the five-sided face at the -y end, with y between -100
            // and -104. In the x–z plane they sit at (-35, -11), (-22, 24), (22, 24), (35, -11)
            // and (0, -37). Their angle falls steadily from about 197° to 270°−360°, so the points
            // in index order walk once around the face without crossing.
            Fussball_vertices[0].lx = -35;
            Fussball_vertices[0].ly = -104;
            Fussball_vertices[0].lz = -11;

            Fussball_vertices[1].lx = -22;
            Fussball_vertices[1].ly = -100;
            Fussball_vertices[1].lz = 24;

            Fussball_vertices[2].lx = 22;
            Fussball_vertices[2].ly = -100;
            Fussball_vertices[2].lz = 24;

            Fussball_vertices[3].lx = 35;
            Fussball_vertices[3].ly = -104;
            Fussball_vertices[3].lz = -11;

            Fussball_vertices[4].lx = 0;
            Fussball_vertices[4].ly = -103;
            Fussball_vertices[4].lz = -37;

            // Points 5 to 8 continue outward from the bottom face toward +z. Points 5 and 8 are
            // mirror images across x = 0, as are 6 and 7. The same left/right pairing holds for
            // most points in this table, which helps when checking an edit against its mirror.
            Fussball_vertices[5].lx = -44;
            Fussball_vertices[5].ly = -80;
            Fussball_vertices[5].lz = 62;

            Fussball_vertices[6].lx = -22;
            Fussball_vertices[6].ly = -59;
            Fussball_vertices[6].lz = 90;

            Fussball_vertices[7].lx = 22;
            Fussball_vertices[7].ly = -59;
            Fussball_vertices[7].lz = 90;

            Fussball_vertices[8].lx = 44;
            Fussball_vertices[8].ly = -80;
            Fussball_vertices[8].lz = 62;

            // Points 9 to 12 sit on the +z side at z = 100. Point 9 is sqrt(44² + 19² + 100²) =
            // sqrt(12297) ≈ 110.9 from the centre. As mirror pairs, 9 goes with 12 and 10 goes
            // with 11.
            Fussball_vertices[9].lx = -44;
            Fussball_vertices[9].ly = -19;
            Fussball_vertices[9].lz = 100;

            Fussball_vertices[10].lx = -22;
            Fussball_vertices[10].ly = 19;
            Fussball_vertices[10].lz = 100;

            Fussball_vertices[11].lx = 22;
            Fussball_vertices[11].ly = 19;
            Fussball_vertices[11].lz = 100;

            Fussball_vertices[12].lx = 44;
            Fussball_vertices[12].ly = -19;
            Fussball_vertices[12].lz = 100;

            // Points 13 to 15 lead over toward +y. Together with 10 and 11 they close the
            // five-sided face 23 (10, 11, 15, 14, 13). Point 14 at (0, 80, 75) lies on the mirror
            // plane x = 0, so it has no partner.
            Fussball_vertices[13].lx = -35;
            Fussball_vertices[13].ly = 59;
            Fussball_vertices[13].lz = 88;

            Fussball_vertices[14].lx = 0;
            Fussball_vertices[14].ly = 80;
            Fussball_vertices[14].lz = 75;

            Fussball_vertices[15].lx = 35;
            Fussball_vertices[15].ly = 59;
            Fussball_vertices[15].lz = 88;

            // Points 16 to 20 form face 16, the five-sided face at the +y end. Point 16 is point 0
            // turned 180 degrees about the x axis: (-35, -104, -11) becomes (-35, 104, 11). Point
            // 20 relates to point 4 the same way. Points 17 and 18 use y = 108, where points 1 and
            // 2 use -100, so the two caps are close to, but not exact, copies of each other.
            Fussball_vertices[16].lx = -35;
            Fussball_vertices[16].ly = 104;
            Fussball_vertices[16].lz = 11;

            Fussball_vertices[17].lx = -22;
            Fussball_vertices[17].ly = 108;
            Fussball_vertices[17].lz = -24;

            Fussball_vertices[18].lx = 22;
            Fussball_vertices[18].ly = 108;
            Fussball_vertices[18].lz = -24;

            Fussball_vertices[19].lx = 35;
            Fussball_vertices[19].ly = 104;
            Fussball_vertices[19].lz = 11;

            Fussball_vertices[20].lx = 0;
            Fussball_vertices[20].ly = 103;
            Fussball_vertices[20].lz = 37;

            // Points 21 to 24 correspond to points 5 to 8 with the signs of y and z flipped. Point
            // 21 (-44, 80, -62) matches point 5 (-44, -80, 62) exactly, while point 22 uses z =
            // -88 where point 6 has 90.
            Fussball_vertices[21].lx = -44;
            Fussball_vertices[21].ly = 80;
            Fussball_vertices[21].lz = -62;

            Fussball_vertices[22].lx = -22;
            Fussball_vertices[22].ly = 59;
            Fussball_vertices[22].lz = -88;

            Fussball_vertices[23].lx = 22;
            Fussball_vertices[23].ly = 59;
            Fussball_vertices[23].lz = -88;

            Fussball_vertices[24].lx = 44;
            Fussball_vertices[24].ly = 80;
            Fussball_vertices[24].lz = -62;

            // Points 25 to 28 lie on the -z side at z = -100. They are points 9 to 12 with y and z
            // negated, for example 25 (-44, 19, -100) against 9 (-44, -19, 100).
            Fussball_vertices[25].lx = -44;
            Fussball_vertices[25].ly = 19;
            Fussball_vertices[25].lz = -100;

            Fussball_vertices[26].lx = -22;
            Fussball_vertices[26].ly = -19;
            Fussball_vertices[26].lz = -100;

            Fussball_vertices[27].lx = 22;
            Fussball_vertices[27].ly = -19;
            Fussball_vertices[27].lz = -100;

            Fussball_vertices[28].lx = 44;
            Fussball_vertices[28].ly = 19;
            Fussball_vertices[28].lz = -100;

            // Points 29 to 31 correspond to points 13 to 15 the same way, for example (-35, -59,
            // -88) against (-35, 59, 88). Together with 26 and 27 they close the five-sided face
            // 9, whose points have z between -75 and -100.
            Fussball_vertices[29].lx = -35;
            Fussball_vertices[29].ly = -59;
            Fussball_vertices[29].lz = -88;

            Fussball_vertices[30].lx = 0;
            Fussball_vertices[30].ly = -80;
            Fussball_vertices[30].lz = -75;

            Fussball_vertices[31].lx = 35;
            Fussball_vertices[31].ly = -59;
            Fussball_vertices[31].lz = -88;

            // Points 32 to 43 are the twelve points on the -x side, with x from -71 to -94. Their
            // +x mirrors are not numbered in one run: 32 to 41 map to 44 to 53, while 42 and 43
            // map to 58 and 59. Index arithmetic such as i + 12 therefore finds the mirror only
            // for the first ten.
            Fussball_vertices[32].lx = -92;
            Fussball_vertices[32].ly = -59;
            Fussball_vertices[32].lz = 7;

            Fussball_vertices[33].lx = -80;
            Fussball_vertices[33].ly = -59;
            Fussball_vertices[33].lz = 50;

            Fussball_vertices[34].lx = -80;
            Fussball_vertices[34].ly = -19;
            Fussball_vertices[34].lz = 75;

            Fussball_vertices[35].lx = -94;
            Fussball_vertices[35].ly = 19;
            Fussball_vertices[35].lz = 56;

            Fussball_vertices[36].lx = -71;
            Fussball_vertices[36].ly = 59;
            Fussball_vertices[36].lz = 62;

            Fussball_vertices[37].lx = -71;
            Fussball_vertices[37].ly = 80;
            Fussball_vertices[37].lz = 24;

            Fussball_vertices[38].lx = -92;
            Fussball_vertices[38].ly = 59;
            Fussball_vertices[38].lz = -7;

            Fussball_vertices[39].lx = -80;
            Fussball_vertices[39].ly = 59;
            Fussball_vertices[39].lz = -50;

            Fussball_vertices[40].lx = -80;
            Fussball_vertices[40].ly = 19;
            Fussball_vertices[40].lz = -75;

            Fussball_vertices[41].lx = -94;
            Fussball_vertices[41].ly = -19;
            Fussball_vertices[41].lz = -56;

            Fussball_vertices[42].lx = -71;
            Fussball_vertices[42].ly = -59;
            Fussball_vertices[42].lz = -62;

            Fussball_vertices[43].lx = -71;
            Fussball_vertices[43].ly = -80;
            Fussball_vertices[43].lz = -24;

            // Points 44 to 53 mirror points 32 to 41 across x = 0, for example 44 (92, -59, 7)
            // against 32 (-92, -59, 7). Changing one side without its mirror makes the shape
            // lopsided, and the faces on the two sides would no longer have matching outlines.
            Fussball_vertices[44].lx = 92;
            Fussball_vertices[44].ly = -59;
            Fussball_vertices[44].lz = 7;

            Fussball_vertices[45].lx = 80;
            Fussball_vertices[45].ly = -59;
            Fussball_vertices[45].lz = 50;

            Fussball_vertices[46].lx = 80;
            Fussball_vertices[46].ly = -19;
            Fussball_vertices[46].lz = 75;

            Fussball_vertices[47].lx = 94;
            Fussball_vertices[47].ly = 19;
            Fussball_vertices[47].lz = 56;

            Fussball_vertices[48].lx = 71;
            Fussball_vertices[48].ly = 59;
            Fussball_vertices[48].lz = 62;

            Fussball_vertices[49].lx = 71;
            Fussball_vertices[49].ly = 80;
            Fussball_vertices[49].lz = 24;

            Fussball_vertices[50].lx = 92;
            Fussball_vertices[50].ly = 59;
            Fussball_vertices[50].lz = -7;

            Fussball_vertices[51].lx = 80;
            Fussball_vertices[51].ly = 59;
            Fussball_vertices[51].lz = -50;

            Fussball_vertices[52].lx = 80;
            Fussball_vertices[52].ly = 19;
            Fussball_vertices[52].lz = -75;

            Fussball_vertices[53].lx = 94;
            Fussball_vertices[53].ly = -19;
            Fussball_vertices[53].lz = -56;

            // Points 54 and 55 are the outermost +x points, at x = 108. Point 54 belongs to the
            // five-sided face 8 and point 55 to face 22. They also form the edge 54–55 shared by
            // the six-sided faces 13 and 27, so the +x end of the axis meets an edge, not a face
            // centre.
            Fussball_vertices[54].lx = 108;
            Fussball_vertices[54].ly = -19;
            Fussball_vertices[54].lz = -11;

            Fussball_vertices[55].lx = 108;
            Fussball_vertices[55].ly = 19;
            Fussball_vertices[55].lz = 11;

            // Points 56 and 57 mirror 54 and 55 at x = -108. Point 56 belongs to face 10 and point
            // 57 to face 24. The edge 56–57 is shared by the six-sided faces 11 and 30, mirroring
            // the edge on the +x side.
            Fussball_vertices[56].lx = -108;
            Fussball_vertices[56].ly = -19;
            Fussball_vertices[56].lz = -11;

            Fussball_vertices[57].lx = -108;
            Fussball_vertices[57].ly = 19;
            Fussball_vertices[57].lz = 11;

            // Points 58 and 59 complete the +x set as mirrors of 42 and 43. Because they come
            // after 54 to 57 rather than next to 44 to 53, they are referenced from faces 3, 4, 8
            // and 14 at the end of the range.
            Fussball_vertices[58].lx = 71;
            Fussball_vertices[58].ly = -59;
            Fussball_vertices[58].lz = -62;

            Fussball_vertices[59].lx = 71;
            Fussball_vertices[59].ly = -80;
            Fussball_vertices[59].lz = -24;

            // Gives each of the 32 rows its own six-slot array before any entry is written.
            // Without this every row is null, and the first index write throws
            // NullReferenceException. Six is the largest face size in this shape, so one length
            // serves both the five- and six-sided faces.
            for (int i = 0; i < 32; i++)
            {
                Fussball_Plg_vertices[i] = new int[6];
            }

            // Face 0 is the bottom five-sided face through points 0 to 4. Only five slots are
            // written, and slot 5 keeps its default 0. The twelve five-sided faces together use
            // each of the 60 points exactly once. This makes a quick check after an edit: a point
            // missing from them, or listed twice, means a face gained or lost a corner.
            Fussball_Plg_vertices[0][0] = 0;
            Fussball_Plg_vertices[0][1] = 1;
            Fussball_Plg_vertices[0][2] = 2;
            Fussball_Plg_vertices[0][3] = 3;
            Fussball_Plg_vertices[0][4] = 4;

            // Face 1 is six-sided. It shares edge 0–1 with face 0 and then turns through 5, 33, 32
            // and 43 on the -x side. Faces 1 to 5 each share one edge of face 0, in order 0–1,
            // 1–2, 2–3, 3–4 and 4–0, so together they ring the bottom cap.
            Fussball_Plg_vertices[1][0] = 0;
            Fussball_Plg_vertices[1][1] = 1;
            Fussball_Plg_vertices[1][2] = 5;
            Fussball_Plg_vertices[1][3] = 33;
            Fussball_Plg_vertices[1][4] = 32;
            Fussball_Plg_vertices[1][5] = 43;

            // Face 2 runs along the +z side of the bottom cap: edge 1–2 of face 0, then 5, 6, 7
            // and 8. Points 6 and 7 also belong to face 12, so faces 2 and 12 meet along the edge
            // 6–7.
            Fussball_Plg_vertices[2][0] = 1;
            Fussball_Plg_vertices[2][1] = 5;
            Fussball_Plg_vertices[2][2] = 6;
            Fussball_Plg_vertices[2][3] = 7;
            Fussball_Plg_vertices[2][4] = 8;
            Fussball_Plg_vertices[2][5] = 2;

            // Face 3 leaves face 0 along 2–3 and turns to the +x side through 8, 45, 44 and 59. It
            // mirrors face 1 (0, 1, 5, 33, 32, 43) point for point: 3↔0, 2↔1, 8↔5, 45↔33, 44↔32
            // and 59↔43.
            Fussball_Plg_vertices[3][0] = 2;
            Fussball_Plg_vertices[3][1] = 8;
            Fussball_Plg_vertices[3][2] = 45;
            Fussball_Plg_vertices[3][3] = 44;
            Fussball_Plg_vertices[3][4] = 59;
            Fussball_Plg_vertices[3][5] = 3;

            // Faces 4 and 5 close the bottom ring on the -z side. Face 4 uses 59 and 58, face 5
            // uses their mirrors 43 and 42, and the two faces meet along the shared edge 4–30,
            // which lies on the mirror plane.
            Fussball_Plg_vertices[4][0] = 3;
            Fussball_Plg_vertices[4][1] = 59;
            Fussball_Plg_vertices[4][2] = 58;
            Fussball_Plg_vertices[4][3] = 31;
            Fussball_Plg_vertices[4][4] = 30;
            Fussball_Plg_vertices[4][5] = 4;

            Fussball_Plg_vertices[5][0] = 0;
            Fussball_Plg_vertices[5][1] = 4;
            Fussball_Plg_vertices[5][2] = 30;
            Fussball_Plg_vertices[5][3] = 29;
            Fussball_Plg_vertices[5][4] = 42;
            Fussball_Plg_vertices[5][5] = 43;

            // Faces 6 to 10 are the five-sided faces one step out from the bottom ring. Face 6 (5,
            // 6, 9, 34, 33) lies toward +z and -x. Face 7 (7, 8, 45, 46, 12) is its mirror,
            // through the pairs 5↔8, 6↔7, 9↔12, 33↔45 and 34↔46.
            Fussball_Plg_vertices[6][0] = 5;
            Fussball_Plg_vertices[6][1] = 6;
            Fussball_Plg_vertices[6][2] = 9;
            Fussball_Plg_vertices[6][3] = 34;
            Fussball_Plg_vertices[6][4] = 33;

            Fussball_Plg_vertices[7][0] = 7;
            Fussball_Plg_vertices[7][1] = 8;
            Fussball_Plg_vertices[7][2] = 45;
            Fussball_Plg_vertices[7][3] = 46;
            Fussball_Plg_vertices[7][4] = 12;

            // Face 8 is the +x five-sided face around point 54. It mirrors face 10 (42, 43, 32,
            // 56, 41) through the pairs 44↔32, 59↔43, 58↔42, 53↔41 and 54↔56, so an edit to either
            // face needs the matching edit on the other.
            Fussball_Plg_vertices[8][0] = 44;
            Fussball_Plg_vertices[8][1] = 59;
            Fussball_Plg_vertices[8][2] = 58;
            Fussball_Plg_vertices[8][3] = 53;
            Fussball_Plg_vertices[8][4] = 54;

            // Face 9 is the five-sided face on the -z side next to the bottom ring. Its points 26,
            // 27, 29, 30 and 31 all have z between -75 and -100, and 30 at (0, -80, -75) is the
            // one on the mirror plane.
            Fussball_Plg_vertices[9][0] = 31;
            Fussball_Plg_vertices[9][1] = 30;
            Fussball_Plg_vertices[9][2] = 29;
            Fussball_Plg_vertices[9][3] = 26;
            Fussball_Plg_vertices[9][4] = 27;

            Fussball_Plg_vertices[10][0] = 42;
            Fussball_Plg_vertices[10][1] = 43;
            Fussball_Plg_vertices[10][2] = 32;
            Fussball_Plg_vertices[10][3] = 56;
            Fussball_Plg_vertices[10][4] = 41;

            // Face 11 is the six-sided face at the -x end that uses the edge 56–57. Its other four
            // points, 32 to 35, step from y = -59 up to y = 19 along that end.
            Fussball_Plg_vertices[11][0] = 56;
            Fussball_Plg_vertices[11][1] = 32;
            Fussball_Plg_vertices[11][2] = 33;
            Fussball_Plg_vertices[11][3] = 34;
            Fussball_Plg_vertices[11][4] = 35;
            Fussball_Plg_vertices[11][5] = 57;

            // Face 12 is the six-sided face on +z, bordered by the five-sided faces 6, 7 and 23.
            // It holds points 9 to 12 with 7 and 6, all with z of 90 or 100.
            Fussball_Plg_vertices[12][0] = 9;
            Fussball_Plg_vertices[12][1] = 10;
            Fussball_Plg_vertices[12][2] = 11;
            Fussball_Plg_vertices[12][3] = 12;
            Fussball_Plg_vertices[12][4] = 7;
            Fussball_Plg_vertices[12][5] = 6;

            // Faces 11 to 15 form a middle band of six-sided faces, and faces 27 to 31 form
            // another. Neither band touches face 0 or face 16. In variants 3 and 4 these ten faces
            // share one colour, separate from the cap rings 1 to 5 and 17 to 21.
            Fussball_Plg_vertices[13][0] = 45;
            Fussball_Plg_vertices[13][1] = 44;
            Fussball_Plg_vertices[13][2] = 54;
            Fussball_Plg_vertices[13][3] = 55;
            Fussball_Plg_vertices[13][4] = 47;
            Fussball_Plg_vertices[13][5] = 46;

            // Face 14 (58, 31, 27, 28, 52, 53) and face 15 (26, 29, 42, 41, 40, 25) are mirrors on
            // the -z side, pairing 58↔42, 31↔29, 27↔26, 28↔25, 52↔40 and 53↔41.
            Fussball_Plg_vertices[14][0] = 58;
            Fussball_Plg_vertices[14][1] = 31;
            Fussball_Plg_vertices[14][2] = 27;
            Fussball_Plg_vertices[14][3] = 28;
            Fussball_Plg_vertices[14][4] = 52;
            Fussball_Plg_vertices[14][5] = 53;

            Fussball_Plg_vertices[15][0] = 26;
            Fussball_Plg_vertices[15][1] = 29;
            Fussball_Plg_vertices[15][2] = 42;
            Fussball_Plg_vertices[15][3] = 41;
            Fussball_Plg_vertices[15][4] = 40;
            Fussball_Plg_vertices[15][5] = 25;

            // Face 16 is the top five-sided face through points 16 to 20, the counterpart of face
            // 0. Faces 17 to 21 ring it by its edges 18–19, 19–20, 20–16, 16–17 and 17–18, just as
            // faces 1 to 5 ring face 0.
            Fussball_Plg_vertices[16][0] = 16;
            Fussball_Plg_vertices[16][1] = 17;
            Fussball_Plg_vertices[16][2] = 18;
            Fussball_Plg_vertices[16][3] = 19;
            Fussball_Plg_vertices[16][4] = 20;

            // Within the top ring, face 18 (19, 20, 14, 15, 48, 49) and face 19 (20, 16, 37, 36,
            // 13, 14) are mirror images across x = 0. They meet along the edge 20–14, which lies
            // on the mirror plane.
            Fussball_Plg_vertices[17][0] = 18;
            Fussball_Plg_vertices[17][1] = 19;
            Fussball_Plg_vertices[17][2] = 49;
            Fussball_Plg_vertices[17][3] = 50;
            Fussball_Plg_vertices[17][4] = 51;
            Fussball_Plg_vertices[17][5] = 24;

            Fussball_Plg_vertices[18][0] = 19;
            Fussball_Plg_vertices[18][1] = 20;
            Fussball_Plg_vertices[18][2] = 14;
            Fussball_Plg_vertices[18][3] = 15;
            Fussball_Plg_vertices[18][4] = 48;
            Fussball_Plg_vertices[18][5] = 49;

            Fussball_Plg_vertices[19][0] = 20;
            Fussball_Plg_vertices[19][1] = 16;
            Fussball_Plg_vertices[19][2] = 37;
            Fussball_Plg_vertices[19][3] = 36;
            Fussball_Plg_vertices[19][4] = 13;
            Fussball_Plg_vertices[19][5] = 14;

            Fussball_Plg_vertices[20][0] = 16;
            Fussball_Plg_vertices[20][1] = 17;
            Fussball_Plg_vertices[20][2] = 21;
            Fussball_Plg_vertices[20][3] = 39;
            Fussball_Plg_vertices[20][4] = 38;
            Fussball_Plg_vertices[20][5] = 37;

            Fussball_Plg_vertices[21][0] = 17;
            Fussball_Plg_vertices[21][1] = 18;
            Fussball_Plg_vertices[21][2] = 24;
            Fussball_Plg_vertices[21][3] = 23;
            Fussball_Plg_vertices[21][4] = 22;
            Fussball_Plg_vertices[21][5] = 21;

            // Faces 22 to 26 are the five-sided faces one step out from the top ring. Face 22 is
            // the +x one around 55, and face 24 the -x one around 57; they mirror each other
            // through 47↔35, 48↔36, 49↔37, 50↔38 and 55↔57.
            Fussball_Plg_vertices[22][0] = 47;
            Fussball_Plg_vertices[22][1] = 48;
            Fussball_Plg_vertices[22][2] = 49;
            Fussball_Plg_vertices[22][3] = 50;
            Fussball_Plg_vertices[22][4] = 55;

            Fussball_Plg_vertices[23][0] = 10;
            Fussball_Plg_vertices[23][1] = 11;
            Fussball_Plg_vertices[23][2] = 15;
            Fussball_Plg_vertices[23][3] = 14;
            Fussball_Plg_vertices[23][4] = 13;

            Fussball_Plg_vertices[24][0] = 35;
            Fussball_Plg_vertices[24][1] = 36;
            Fussball_Plg_vertices[24][2] = 37;
            Fussball_Plg_vertices[24][3] = 38;
            Fussball_Plg_vertices[24][4] = 57;

            // Faces 25 and 26 are the -z five-sided faces next to the top ring. They mirror each
            // other through 21↔24, 22↔23, 25↔28, 40↔52 and 39↔51.
            Fussball_Plg_vertices[25][0] = 21;
            Fussball_Plg_vertices[25][1] = 22;
            Fussball_Plg_vertices[25][2] = 25;
            Fussball_Plg_vertices[25][3] = 40;
            Fussball_Plg_vertices[25][4] = 39;

            Fussball_Plg_vertices[26][0] = 23;
            Fussball_Plg_vertices[26][1] = 24;
            Fussball_Plg_vertices[26][2] = 51;
            Fussball_Plg_vertices[26][3] = 52;
            Fussball_Plg_vertices[26][4] = 28;

            // Face 27 is the six-sided +x face through points 50 to 55. It mirrors face 30 (56,
            // 57, 38, 39, 40, 41) on the -x side, through 50↔38, 51↔39, 52↔40, 53↔41, 54↔56 and
            // 55↔57.
            Fussball_Plg_vertices[27][0] = 50;
            Fussball_Plg_vertices[27][1] = 51;
            Fussball_Plg_vertices[27][2] = 52;
            Fussball_Plg_vertices[27][3] = 53;
            Fussball_Plg_vertices[27][4] = 54;
            Fussball_Plg_vertices[27][5] = 55;

            // Faces 28 and 29 are six-sided faces on +z that border face 23. Face 28 (11, 12, 46,
            // 47, 48, 15) mirrors face 29 (9, 10, 13, 36, 35, 34), so both sides of face 23 have
            // the same outline.
            Fussball_Plg_vertices[28][0] = 11;
            Fussball_Plg_vertices[28][1] = 12;
            Fussball_Plg_vertices[28][2] = 46;
            Fussball_Plg_vertices[28][3] = 47;
            Fussball_Plg_vertices[28][4] = 48;
            Fussball_Plg_vertices[28][5] = 15;

            Fussball_Plg_vertices[29][0] = 9;
            Fussball_Plg_vertices[29][1] = 10;
            Fussball_Plg_vertices[29][2] = 13;
            Fussball_Plg_vertices[29][3] = 36;
            Fussball_Plg_vertices[29][4] = 35;
            Fussball_Plg_vertices[29][5] = 34;

            Fussball_Plg_vertices[30][0] = 56;
            Fussball_Plg_vertices[30][1] = 57;
            Fussball_Plg_vertices[30][2] = 38;
            Fussball_Plg_vertices[30][3] = 39;
            Fussball_Plg_vertices[30][4] = 40;
            Fussball_Plg_vertices[30][5] = 41;

            // Face 31 is the last six-sided face, on -z, bordered by faces 9, 25 and 26. With it
            // there are twelve five-sided faces using 12 × 5 = 60 corner slots and twenty
            // six-sided faces using 20 × 6 = 120. That is one slot per point plus two more, the
            // count for three faces meeting at each point.
            Fussball_Plg_vertices[31][0] = 25;
            Fussball_Plg_vertices[31][1] = 26;
            Fussball_Plg_vertices[31][2] = 27;
            Fussball_Plg_vertices[31][3] = 28;
            Fussball_Plg_vertices[31][4] = 23;
            Fussball_Plg_vertices[31][5] = 22;

            // Variant 1 colours by face kind only: every five-sided face is blue (0, 0, 255) and
            // every six-sided face is (255, 204, 0). Color.FromArgb with three arguments sets
            // alpha to 255, so every face is opaque. number_of_vertices must equal the slots
            // actually written in the row, 5 or 6; otherwise the default slot adds a corner at
            // point 0.
            Fussball_1_Polygone[0].number_of_vertices = 5;
            Fussball_1_Polygone[0].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[0].vertex = Fussball_Plg_vertices[0];

            Fussball_1_Polygone[1].number_of_vertices = 6;
            Fussball_1_Polygone[1].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[1].vertex = Fussball_Plg_vertices[1];

            Fussball_1_Polygone[2].number_of_vertices = 6;
            Fussball_1_Polygone[2].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[2].vertex = Fussball_Plg_vertices[2];

            Fussball_1_Polygone[3].number_of_vertices = 6;
            Fussball_1_Polygone[3].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[3].vertex = Fussball_Plg_vertices[3];

            Fussball_1_Polygone[4].number_of_vertices = 6;
            Fussball_1_Polygone[4].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[4].vertex = Fussball_Plg_vertices[4];

            Fussball_1_Polygone[5].number_of_vertices = 6;
            Fussball_1_Polygone[5].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[5].vertex = Fussball_Plg_vertices[5];

            // Faces 6 to 10 are five-sided, so the colour switches back to blue here after the
            // six-sided faces 1 to 5. In this variant the colour is tied to number_of_vertices, so
            // the two always change together.
            Fussball_1_Polygone[6].number_of_vertices = 5;
            Fussball_1_Polygone[6].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[6].vertex = Fussball_Plg_vertices[6];

            Fussball_1_Polygone[7].number_of_vertices = 5;
            Fussball_1_Polygone[7].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[7].vertex = Fussball_Plg_vertices[7];

            Fussball_1_Polygone[8].number_of_vertices = 5;
            Fussball_1_Polygone[8].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[8].vertex = Fussball_Plg_vertices[8];

            Fussball_1_Polygone[9].number_of_vertices = 5;
            Fussball_1_Polygone[9].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[9].vertex = Fussball_Plg_vertices[9];

            Fussball_1_Polygone[10].number_of_vertices = 5;
            Fussball_1_Polygone[10].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[10].vertex = Fussball_Plg_vertices[10];

            Fussball_1_Polygone[11].number_of_vertices = 6;
            Fussball_1_Polygone[11].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[11].vertex = Fussball_Plg_vertices[11];

            Fussball_1_Polygone[12].number_of_vertices = 6;
            Fussball_1_Polygone[12].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[12].vertex = Fussball_Plg_vertices[12];

            Fussball_1_Polygone[13].number_of_vertices = 6;
            Fussball_1_Polygone[13].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[13].vertex = Fussball_Plg_vertices[13];

            Fussball_1_Polygone[14].number_of_vertices = 6;
            Fussball_1_Polygone[14].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[14].vertex = Fussball_Plg_vertices[14];

            Fussball_1_Polygone[15].number_of_vertices = 6;
            Fussball_1_Polygone[15].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[15].vertex = Fussball_Plg_vertices[15];

            // Face 16, the top cap, is the only five-sided face between indices 11 and 21. It
            // therefore takes the blue while its neighbours on both sides of the index range keep
            // (255, 204, 0).
            Fussball_1_Polygone[16].number_of_vertices = 5;
            Fussball_1_Polygone[16].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[16].vertex = Fussball_Plg_vertices[16];

            Fussball_1_Polygone[17].number_of_vertices = 6;
            Fussball_1_Polygone[17].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[17].vertex = Fussball_Plg_vertices[17];

            Fussball_1_Polygone[18].number_of_vertices = 6;
            Fussball_1_Polygone[18].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[18].vertex = Fussball_Plg_vertices[18];

            Fussball_1_Polygone[19].number_of_vertices = 6;
            Fussball_1_Polygone[19].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[19].vertex = Fussball_Plg_vertices[19];

            Fussball_1_Polygone[20].number_of_vertices = 6;
            Fussball_1_Polygone[20].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[20].vertex = Fussball_Plg_vertices[20];

            Fussball_1_Polygone[21].number_of_vertices = 6;
            Fussball_1_Polygone[21].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[21].vertex = Fussball_Plg_vertices[21];

            Fussball_1_Polygone[22].number_of_vertices = 5;
            Fussball_1_Polygone[22].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[22].vertex = Fussball_Plg_vertices[22];

            Fussball_1_Polygone[23].number_of_vertices = 5;
            Fussball_1_Polygone[23].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[23].vertex = Fussball_Plg_vertices[23];

            Fussball_1_Polygone[24].number_of_vertices = 5;
            Fussball_1_Polygone[24].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[24].vertex = Fussball_Plg_vertices[24];

            Fussball_1_Polygone[25].number_of_vertices = 5;
            Fussball_1_Polygone[25].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[25].vertex = Fussball_Plg_vertices[25];

            Fussball_1_Polygone[26].number_of_vertices = 5;
            Fussball_1_Polygone[26].color = Color.FromArgb(0, 0, 255);
            Fussball_1_Polygone[26].vertex = Fussball_Plg_vertices[26];

            Fussball_1_Polygone[27].number_of_vertices = 6;
            Fussball_1_Polygone[27].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[27].vertex = Fussball_Plg_vertices[27];

            Fussball_1_Polygone[28].number_of_vertices = 6;
            Fussball_1_Polygone[28].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[28].vertex = Fussball_Plg_vertices[28];

            Fussball_1_Polygone[29].number_of_vertices = 6;
            Fussball_1_Polygone[29].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[29].vertex = Fussball_Plg_vertices[29];

            Fussball_1_Polygone[30].number_of_vertices = 6;
            Fussball_1_Polygone[30].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[30].vertex = Fussball_Plg_vertices[30];

            Fussball_1_Polygone[31].number_of_vertices = 6;
            Fussball_1_Polygone[31].color = Color.FromArgb(255, 204, 0);
            Fussball_1_Polygone[31].vertex = Fussball_Plg_vertices[31];

            // Variant 2 uses the same kind-based split as variant 1, with black (0, 0, 0) for the
            // five-sided faces and (254, 254, 254) for the six-sided ones. Only the colour field
            // differs from variant 1, and each entry points at the same shared row.
            Fussball_2_Polygone[0].number_of_vertices = 5;
            Fussball_2_Polygone[0].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[0].vertex = Fussball_Plg_vertices[0];

            Fussball_2_Polygone[1].number_of_vertices = 6;
            Fussball_2_Polygone[1].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[1].vertex = Fussball_Plg_vertices[1];

            Fussball_2_Polygone[2].number_of_vertices = 6;
            Fussball_2_Polygone[2].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[2].vertex = Fussball_Plg_vertices[2];

            Fussball_2_Polygone[3].number_of_vertices = 6;
            Fussball_2_Polygone[3].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[3].vertex = Fussball_Plg_vertices[3];

            Fussball_2_Polygone[4].number_of_vertices = 6;
            Fussball_2_Polygone[4].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[4].vertex = Fussball_Plg_vertices[4];

            Fussball_2_Polygone[5].number_of_vertices = 6;
            Fussball_2_Polygone[5].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[5].vertex = Fussball_Plg_vertices[5];

            Fussball_2_Polygone[6].number_of_vertices = 5;
            Fussball_2_Polygone[6].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[6].vertex = Fussball_Plg_vertices[6];

            Fussball_2_Polygone[7].number_of_vertices = 5;
            Fussball_2_Polygone[7].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[7].vertex = Fussball_Plg_vertices[7];

            Fussball_2_Polygone[8].number_of_vertices = 5;
            Fussball_2_Polygone[8].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[8].vertex = Fussball_Plg_vertices[8];

            Fussball_2_Polygone[9].number_of_vertices = 5;
            Fussball_2_Polygone[9].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[9].vertex = Fussball_Plg_vertices[9];

            Fussball_2_Polygone[10].number_of_vertices = 5;
            Fussball_2_Polygone[10].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[10].vertex = Fussball_Plg_vertices[10];

            Fussball_2_Polygone[11].number_of_vertices = 6;
            Fussball_2_Polygone[11].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[11].vertex = Fussball_Plg_vertices[11];

            Fussball_2_Polygone[12].number_of_vertices = 6;
            Fussball_2_Polygone[12].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[12].vertex = Fussball_Plg_vertices[12];

            Fussball_2_Polygone[13].number_of_vertices = 6;
            Fussball_2_Polygone[13].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[13].vertex = Fussball_Plg_vertices[13];

            Fussball_2_Polygone[14].number_of_vertices = 6;
            Fussball_2_Polygone[14].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[14].vertex = Fussball_Plg_vertices[14];

            Fussball_2_Polygone[15].number_of_vertices = 6;
            Fussball_2_Polygone[15].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[15].vertex = Fussball_Plg_vertices[15];

            Fussball_2_Polygone[16].number_of_vertices = 5;
            Fussball_2_Polygone[16].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[16].vertex = Fussball_Plg_vertices[16];

            Fussball_2_Polygone[17].number_of_vertices = 6;
            Fussball_2_Polygone[17].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[17].vertex = Fussball_Plg_vertices[17];

            Fussball_2_Polygone[18].number_of_vertices = 6;
            Fussball_2_Polygone[18].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[18].vertex = Fussball_Plg_vertices[18];

            Fussball_2_Polygone[19].number_of_vertices = 6;
            Fussball_2_Polygone[19].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[19].vertex = Fussball_Plg_vertices[19];

            Fussball_2_Polygone[20].number_of_vertices = 6;
            Fussball_2_Polygone[20].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[20].vertex = Fussball_Plg_vertices[20];

            Fussball_2_Polygone[21].number_of_vertices = 6;
            Fussball_2_Polygone[21].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[21].vertex = Fussball_Plg_vertices[21];

            Fussball_2_Polygone[22].number_of_vertices = 5;
            Fussball_2_Polygone[22].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[22].vertex = Fussball_Plg_vertices[22];

            Fussball_2_Polygone[23].number_of_vertices = 5;
            Fussball_2_Polygone[23].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[23].vertex = Fussball_Plg_vertices[23];

            Fussball_2_Polygone[24].number_of_vertices = 5;
            Fussball_2_Polygone[24].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[24].vertex = Fussball_Plg_vertices[24];

            Fussball_2_Polygone[25].number_of_vertices = 5;
            Fussball_2_Polygone[25].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[25].vertex = Fussball_Plg_vertices[25];

            Fussball_2_Polygone[26].number_of_vertices = 5;
            Fussball_2_Polygone[26].color = Color.FromArgb(0, 0, 0);
            Fussball_2_Polygone[26].vertex = Fussball_Plg_vertices[26];

            Fussball_2_Polygone[27].number_of_vertices = 6;
            Fussball_2_Polygone[27].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[27].vertex = Fussball_Plg_vertices[27];

            Fussball_2_Polygone[28].number_of_vertices = 6;
            Fussball_2_Polygone[28].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[28].vertex = Fussball_Plg_vertices[28];

            Fussball_2_Polygone[29].number_of_vertices = 6;
            Fussball_2_Polygone[29].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[29].vertex = Fussball_Plg_vertices[29];

            Fussball_2_Polygone[30].number_of_vertices = 6;
            Fussball_2_Polygone[30].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[30].vertex = Fussball_Plg_vertices[30];

            Fussball_2_Polygone[31].number_of_vertices = 6;
            Fussball_2_Polygone[31].color = Color.FromArgb(254, 254, 254);
            Fussball_2_Polygone[31].vertex = Fussball_Plg_vertices[31];

            // Variant 3 colours by region instead of face kind. The caps, faces 0 and 16, are
            // yellow (255, 255, 0), and the rings around them, faces 1 to 5 and 17 to 21, are
            // black. The remaining ten five-sided faces are red (255, 0, 0), and the middle bands
            // 11 to 15 and 27 to 31 are yellow like the caps.
            Fussball_3_Polygone[0].number_of_vertices = 5;
            Fussball_3_Polygone[0].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[0].vertex = Fussball_Plg_vertices[0];

            Fussball_3_Polygone[1].number_of_vertices = 6;
            Fussball_3_Polygone[1].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[1].vertex = Fussball_Plg_vertices[1];

            Fussball_3_Polygone[2].number_of_vertices = 6;
            Fussball_3_Polygone[2].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[2].vertex = Fussball_Plg_vertices[2];

            Fussball_3_Polygone[3].number_of_vertices = 6;
            Fussball_3_Polygone[3].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[3].vertex = Fussball_Plg_vertices[3];

            Fussball_3_Polygone[4].number_of_vertices = 6;
            Fussball_3_Polygone[4].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[4].vertex = Fussball_Plg_vertices[4];

            Fussball_3_Polygone[5].number_of_vertices = 6;
            Fussball_3_Polygone[5].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[5].vertex = Fussball_Plg_vertices[5];

            // Faces 6 to 10 switch to red here, although faces 0 and 16, of the same kind, stay
            // yellow. In this variant the face's position decides the colour, so the index k, not
            // the corner count, is what an edit has to follow.
            Fussball_3_Polygone[6].number_of_vertices = 5;
            Fussball_3_Polygone[6].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[6].vertex = Fussball_Plg_vertices[6];

            Fussball_3_Polygone[7].number_of_vertices = 5;
            Fussball_3_Polygone[7].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[7].vertex = Fussball_Plg_vertices[7];

            Fussball_3_Polygone[8].number_of_vertices = 5;
            Fussball_3_Polygone[8].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[8].vertex = Fussball_Plg_vertices[8];

            Fussball_3_Polygone[9].number_of_vertices = 5;
            Fussball_3_Polygone[9].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[9].vertex = Fussball_Plg_vertices[9];

            Fussball_3_Polygone[10].number_of_vertices = 5;
            Fussball_3_Polygone[10].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[10].vertex = Fussball_Plg_vertices[10];

            Fussball_3_Polygone[11].number_of_vertices = 6;
            Fussball_3_Polygone[11].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[11].vertex = Fussball_Plg_vertices[11];

            Fussball_3_Polygone[12].number_of_vertices = 6;
            Fussball_3_Polygone[12].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[12].vertex = Fussball_Plg_vertices[12];

            Fussball_3_Polygone[13].number_of_vertices = 6;
            Fussball_3_Polygone[13].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[13].vertex = Fussball_Plg_vertices[13];

            Fussball_3_Polygone[14].number_of_vertices = 6;
            Fussball_3_Polygone[14].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[14].vertex = Fussball_Plg_vertices[14];

            Fussball_3_Polygone[15].number_of_vertices = 6;
            Fussball_3_Polygone[15].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[15].vertex = Fussball_Plg_vertices[15];

            // Face 16 repeats the yellow of face 0, so both ends along y look the same. The black
            // run that follows covers exactly the five faces that share an edge with face 16.
            Fussball_3_Polygone[16].number_of_vertices = 5;
            Fussball_3_Polygone[16].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[16].vertex = Fussball_Plg_vertices[16];

            Fussball_3_Polygone[17].number_of_vertices = 6;
            Fussball_3_Polygone[17].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[17].vertex = Fussball_Plg_vertices[17];

            Fussball_3_Polygone[18].number_of_vertices = 6;
            Fussball_3_Polygone[18].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[18].vertex = Fussball_Plg_vertices[18];

            Fussball_3_Polygone[19].number_of_vertices = 6;
            Fussball_3_Polygone[19].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[19].vertex = Fussball_Plg_vertices[19];

            Fussball_3_Polygone[20].number_of_vertices = 6;
            Fussball_3_Polygone[20].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[20].vertex = Fussball_Plg_vertices[20];

            Fussball_3_Polygone[21].number_of_vertices = 6;
            Fussball_3_Polygone[21].color = Color.FromArgb(0, 0, 0);
            Fussball_3_Polygone[21].vertex = Fussball_Plg_vertices[21];

            Fussball_3_Polygone[22].number_of_vertices = 5;
            Fussball_3_Polygone[22].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[22].vertex = Fussball_Plg_vertices[22];

            Fussball_3_Polygone[23].number_of_vertices = 5;
            Fussball_3_Polygone[23].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[23].vertex = Fussball_Plg_vertices[23];

            Fussball_3_Polygone[24].number_of_vertices = 5;
            Fussball_3_Polygone[24].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[24].vertex = Fussball_Plg_vertices[24];

            Fussball_3_Polygone[25].number_of_vertices = 5;
            Fussball_3_Polygone[25].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[25].vertex = Fussball_Plg_vertices[25];

            Fussball_3_Polygone[26].number_of_vertices = 5;
            Fussball_3_Polygone[26].color = Color.FromArgb(255, 0, 0);
            Fussball_3_Polygone[26].vertex = Fussball_Plg_vertices[26];

            Fussball_3_Polygone[27].number_of_vertices = 6;
            Fussball_3_Polygone[27].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[27].vertex = Fussball_Plg_vertices[27];

            Fussball_3_Polygone[28].number_of_vertices = 6;
            Fussball_3_Polygone[28].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[28].vertex = Fussball_Plg_vertices[28];

            Fussball_3_Polygone[29].number_of_vertices = 6;
            Fussball_3_Polygone[29].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[29].vertex = Fussball_Plg_vertices[29];

            Fussball_3_Polygone[30].number_of_vertices = 6;
            Fussball_3_Polygone[30].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[30].vertex = Fussball_Plg_vertices[30];

            Fussball_3_Polygone[31].number_of_vertices = 6;
            Fussball_3_Polygone[31].color = Color.FromArgb(255, 255, 0);
            Fussball_3_Polygone[31].vertex = Fussball_Plg_vertices[31];

            // Variant 4 uses the region layout of variant 3 with other colours. The caps 0 and 16
            // and the middle bands are (254, 254, 254), the cap rings 1 to 5 and 17 to 21 are blue
            // (0, 0, 255), and the other five-sided faces are red (255, 0, 0).
            Fussball_4_Polygone[0].number_of_vertices = 5;
            Fussball_4_Polygone[0].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[0].vertex = Fussball_Plg_vertices[0];

            Fussball_4_Polygone[1].number_of_vertices = 6;
            Fussball_4_Polygone[1].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[1].vertex = Fussball_Plg_vertices[1];

            Fussball_4_Polygone[2].number_of_vertices = 6;
            Fussball_4_Polygone[2].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[2].vertex = Fussball_Plg_vertices[2];

            Fussball_4_Polygone[3].number_of_vertices = 6;
            Fussball_4_Polygone[3].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[3].vertex = Fussball_Plg_vertices[3];

            Fussball_4_Polygone[4].number_of_vertices = 6;
            Fussball_4_Polygone[4].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[4].vertex = Fussball_Plg_vertices[4];

            Fussball_4_Polygone[5].number_of_vertices = 6;
            Fussball_4_Polygone[5].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[5].vertex = Fussball_Plg_vertices[5];

            Fussball_4_Polygone[6].number_of_vertices = 5;
            Fussball_4_Polygone[6].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[6].vertex = Fussball_Plg_vertices[6];

            Fussball_4_Polygone[7].number_of_vertices = 5;
            Fussball_4_Polygone[7].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[7].vertex = Fussball_Plg_vertices[7];

            Fussball_4_Polygone[8].number_of_vertices = 5;
            Fussball_4_Polygone[8].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[8].vertex = Fussball_Plg_vertices[8];

            Fussball_4_Polygone[9].number_of_vertices = 5;
            Fussball_4_Polygone[9].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[9].vertex = Fussball_Plg_vertices[9];

            Fussball_4_Polygone[10].number_of_vertices = 5;
            Fussball_4_Polygone[10].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[10].vertex = Fussball_Plg_vertices[10];

            Fussball_4_Polygone[11].number_of_vertices = 6;
            Fussball_4_Polygone[11].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[11].vertex = Fussball_Plg_vertices[11];

            Fussball_4_Polygone[12].number_of_vertices = 6;
            Fussball_4_Polygone[12].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[12].vertex = Fussball_Plg_vertices[12];

            Fussball_4_Polygone[13].number_of_vertices = 6;
            Fussball_4_Polygone[13].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[13].vertex = Fussball_Plg_vertices[13];

            Fussball_4_Polygone[14].number_of_vertices = 6;
            Fussball_4_Polygone[14].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[14].vertex = Fussball_Plg_vertices[14];

            Fussball_4_Polygone[15].number_of_vertices = 6;
            Fussball_4_Polygone[15].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[15].vertex = Fussball_Plg_vertices[15];

            Fussball_4_Polygone[16].number_of_vertices = 5;
            Fussball_4_Polygone[16].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[16].vertex = Fussball_Plg_vertices[16];

            Fussball_4_Polygone[17].number_of_vertices = 6;
            Fussball_4_Polygone[17].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[17].vertex = Fussball_Plg_vertices[17];

            Fussball_4_Polygone[18].number_of_vertices = 6;
            Fussball_4_Polygone[18].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[18].vertex = Fussball_Plg_vertices[18];

            Fussball_4_Polygone[19].number_of_vertices = 6;
            Fussball_4_Polygone[19].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[19].vertex = Fussball_Plg_vertices[19];

            Fussball_4_Polygone[20].number_of_vertices = 6;
            Fussball_4_Polygone[20].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[20].vertex = Fussball_Plg_vertices[20];

            Fussball_4_Polygone[21].number_of_vertices = 6;
            Fussball_4_Polygone[21].color = Color.FromArgb(0, 0, 255);
            Fussball_4_Polygone[21].vertex = Fussball_Plg_vertices[21];

            Fussball_4_Polygone[22].number_of_vertices = 5;
            Fussball_4_Polygone[22].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[22].vertex = Fussball_Plg_vertices[22];

            Fussball_4_Polygone[23].number_of_vertices = 5;
            Fussball_4_Polygone[23].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[23].vertex = Fussball_Plg_vertices[23];

            Fussball_4_Polygone[24].number_of_vertices = 5;
            Fussball_4_Polygone[24].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[24].vertex = Fussball_Plg_vertices[24];

            Fussball_4_Polygone[25].number_of_vertices = 5;
            Fussball_4_Polygone[25].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[25].vertex = Fussball_Plg_vertices[25];

            Fussball_4_Polygone[26].number_of_vertices = 5;
            Fussball_4_Polygone[26].color = Color.FromArgb(255, 0, 0);
            Fussball_4_Polygone[26].vertex = Fussball_Plg_vertices[26];

            Fussball_4_Polygone[27].number_of_vertices = 6;
            Fussball_4_Polygone[27].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[27].vertex = Fussball_Plg_vertices[27];

            Fussball_4_Polygone[28].number_of_vertices = 6;
            Fussball_4_Polygone[28].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[28].vertex = Fussball_Plg_vertices[28];

            Fussball_4_Polygone[29].number_of_vertices = 6;
            Fussball_4_Polygone[29].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[29].vertex = Fussball_Plg_vertices[29];

            Fussball_4_Polygone[30].number_of_vertices = 6;
            Fussball_4_Polygone[30].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[30].vertex = Fussball_Plg_vertices[30];

            Fussball_4_Polygone[31].number_of_vertices = 6;
            Fussball_4_Polygone[31].color = Color.FromArgb(254, 254, 254);
            Fussball_4_Polygone[31].vertex = Fussball_Plg_vertices[31];

            #endregion

            #region "Kugel"

            // Gives the 58 Kugel points the same lt and wt preparation. It runs as a separate
            // pass, so the coordinate writes below can be reordered without losing these values.
            // The bound must again equal the array size from the declaration.
            for (int i = 0; i < 58; i++)
            {
                Kugel_vertices[i].lt = 1;
                Kugel_vertices[i].wt = 1;
            }

            // Points 0 to 15 form a full circle of radius 110 in the plane z = 0, one point every
            // 22.5 degrees from +y toward +x. Point 1 comes from 110 × sin 22.5° ≈ 42 and 110 ×
            // cos 22.5° ≈ 101, giving (42, 101); point 2 from 110 × cos 45° ≈ 78, giving (78, 78).
            // Points 4 and 12 are the two poles where all eight half-circles meet.
            Kugel_vertices[0].lx = 0;
            Kugel_vertices[0].ly = 110;
            Kugel_vertices[0].lz = 0;

            Kugel_vertices[1].lx = 42;
            Kugel_vertices[1].ly = 101;
            Kugel_vertices[1].lz = 0;

            Kugel_vertices[2].lx = 78;
            Kugel_vertices[2].ly = 78;
            Kugel_vertices[2].lz = 0;

            Kugel_vertices[3].lx = 101;
            Kugel_vertices[3].ly = 42;
            Kugel_vertices[3].lz = 0;

            Kugel_vertices[4].lx = 110;
            Kugel_vertices[4].ly = 0;
            Kugel_vertices[4].lz = 0;

            Kugel_vertices[5].lx = 101;
            Kugel_vertices[5].ly = -42;
            Kugel_vertices[5].lz = 0;

            Kugel_vertices[6].lx = 78;
            Kugel_vertices[6].ly = -78;
            Kugel_vertices[6].lz = 0;

            Kugel_vertices[7].lx = 42;
            Kugel_vertices[7].ly = -101;
            Kugel_vertices[7].lz = 0;

            Kugel_vertices[8].lx = 0;
            Kugel_vertices[8].ly = -110;
            Kugel_vertices[8].lz = 0;

            Kugel_vertices[9].lx = -42;
            Kugel_vertices[9].ly = -101;
            Kugel_vertices[9].lz = 0;

            Kugel_vertices[10].lx = -78;
            Kugel_vertices[10].ly = -78;
            Kugel_vertices[10].lz = 0;

            Kugel_vertices[11].lx = -101;
            Kugel_vertices[11].ly = -42;
            Kugel_vertices[11].lz = 0;

            Kugel_vertices[12].lx = -110;
            Kugel_vertices[12].ly = 0;
            Kugel_vertices[12].lz = 0;

            Kugel_vertices[13].lx = -101;
            Kugel_vertices[13].ly = 42;
            Kugel_vertices[13].lz = 0;

            Kugel_vertices[14].lx = -78;
            Kugel_vertices[14].ly = 78;
            Kugel_vertices[14].lz = 0;

            Kugel_vertices[15].lx = -42;
            Kugel_vertices[15].ly = 101;
            Kugel_vertices[15].lz = 0;

            // Points 16 to 31 lie on the half-circles at 45 and 135 degrees from +y toward +z.
            // Each takes a circle point's x and splits its distance from the x axis onto y and z
            // by cos 45° ≈ 0.707. Point 17 comes from point 1: 101 × 0.707 ≈ 71.4, stored as 72,
            // so (42, 72, 72). Points with negative y, such as 21 to 27, keep z positive.
            Kugel_vertices[16].lx = 0;
            Kugel_vertices[16].ly = 78;
            Kugel_vertices[16].lz = 78;

            Kugel_vertices[17].lx = 42;
            Kugel_vertices[17].ly = 72;
            Kugel_vertices[17].lz = 72;

            Kugel_vertices[18].lx = 78;
            Kugel_vertices[18].ly = 55;
            Kugel_vertices[18].lz = 55;

            Kugel_vertices[19].lx = 101;
            Kugel_vertices[19].ly = 30;
            Kugel_vertices[19].lz = 30;

            // Point 20 does not follow that pattern. It is (101, 0, 42), the point at x = 101 on
            // the half-circle along +z, and point 28 is its -x twin. Both are shared across that
            // half-circle: faces 18, 19, 20 and 30 all use point 20.
            Kugel_vertices[20].lx = 101;
            Kugel_vertices[20].ly = 0;
            Kugel_vertices[20].lz = 42;

            Kugel_vertices[21].lx = 101;
            Kugel_vertices[21].ly = -30;
            Kugel_vertices[21].lz = 30;

            Kugel_vertices[22].lx = 78;
            Kugel_vertices[22].ly = -55;
            Kugel_vertices[22].lz = 55;

            Kugel_vertices[23].lx = 42;
            Kugel_vertices[23].ly = -72;
            Kugel_vertices[23].lz = 72;

            Kugel_vertices[24].lx = 0;
            Kugel_vertices[24].ly = -78;
            Kugel_vertices[24].lz = 78;

            Kugel_vertices[25].lx = -42;
            Kugel_vertices[25].ly = -72;
            Kugel_vertices[25].lz = 72;

            Kugel_vertices[26].lx = -78;
            Kugel_vertices[26].ly = -55;
            Kugel_vertices[26].lz = 55;

            Kugel_vertices[27].lx = -101;
            Kugel_vertices[27].ly = -30;
            Kugel_vertices[27].lz = 30;

            Kugel_vertices[28].lx = -101;
            Kugel_vertices[28].ly = 0;
            Kugel_vertices[28].lz = 42;

            Kugel_vertices[29].lx = -101;
            Kugel_vertices[29].ly = 30;
            Kugel_vertices[29].lz = 30;

            Kugel_vertices[30].lx = -78;
            Kugel_vertices[30].ly = 55;
            Kugel_vertices[30].lz = 55;

            Kugel_vertices[31].lx = -42;
            Kugel_vertices[31].ly = 72;
            Kugel_vertices[31].lz = 72;

            // Points 32 to 36 fill the rest of the half-circle along +z (y = 0). Their x values
            // are 78, 42, 0, -42 and -78 with z values 78, 101, 110, 101 and 78, so point 34 sits
            // at (0, 0, 110) on the z axis. With 20 and 28, this half-circle gets its seven inner
            // points.
            Kugel_vertices[32].lx = 78;
            Kugel_vertices[32].ly = 0;
            Kugel_vertices[32].lz = 78;

            Kugel_vertices[33].lx = 42;
            Kugel_vertices[33].ly = 0;
            Kugel_vertices[33].lz = 101;

            Kugel_vertices[34].lx = 0;
            Kugel_vertices[34].ly = 0;
            Kugel_vertices[34].lz = 110;

            Kugel_vertices[35].lx = -42;
            Kugel_vertices[35].ly = 0;
            Kugel_vertices[35].lz = 101;

            Kugel_vertices[36].lx = -78;
            Kugel_vertices[36].ly = 0;
            Kugel_vertices[36].lz = 78;

            // Points 37 to 52 are points 16 to 31 with z negated, index for index: 37 against 16,
            // 41 against 20, 49 against 28. They cover the half-circles at 45 and 135 degrees
            // toward -z, so the index offset between mirrored points here is always 21.
            Kugel_vertices[37].lx = 0;
            Kugel_vertices[37].ly = 78;
            Kugel_vertices[37].lz = -78;

            Kugel_vertices[38].lx = 42;
            Kugel_vertices[38].ly = 72;
            Kugel_vertices[38].lz = -72;

            Kugel_vertices[39].lx = 78;
            Kugel_vertices[39].ly = 55;
            Kugel_vertices[39].lz = -55;

            Kugel_vertices[40].lx = 101;
            Kugel_vertices[40].ly = 30;
            Kugel_vertices[40].lz = -30;

            Kugel_vertices[41].lx = 101;
            Kugel_vertices[41].ly = 0;
            Kugel_vertices[41].lz = -42;

            Kugel_vertices[42].lx = 101;
            Kugel_vertices[42].ly = -30;
            Kugel_vertices[42].lz = -30;

            Kugel_vertices[43].lx = 78;
            Kugel_vertices[43].ly = -55;
            Kugel_vertices[43].lz = -55;

            Kugel_vertices[44].lx = 42;
            Kugel_vertices[44].ly = -72;
            Kugel_vertices[44].lz = -72;

            Kugel_vertices[45].lx = 0;
            Kugel_vertices[45].ly = -78;
            Kugel_vertices[45].lz = -78;

            Kugel_vertices[46].lx = -42;
            Kugel_vertices[46].ly = -72;
            Kugel_vertices[46].lz = -72;

            Kugel_vertices[47].lx = -78;
            Kugel_vertices[47].ly = -55;
            Kugel_vertices[47].lz = -55;

            Kugel_vertices[48].lx = -101;
            Kugel_vertices[48].ly = -30;
            Kugel_vertices[48].lz = -30;

            Kugel_vertices[49].lx = -101;
            Kugel_vertices[49].ly = 0;
            Kugel_vertices[49].lz = -42;

            Kugel_vertices[50].lx = -101;
            Kugel_vertices[50].ly = 30;
            Kugel_vertices[50].lz = -30;

            Kugel_vertices[51].lx = -78;
            Kugel_vertices[51].ly = 55;
            Kugel_vertices[51].lz = -55;

            Kugel_vertices[52].lx = -42;
            Kugel_vertices[52].ly = 72;
            Kugel_vertices[52].lz = -72;

            // Points 53 to 57 are points 32 to 36 with z negated, giving the half-circle along -z.
            // Point 55 at (0, 0, -110) is the opposite of point 34.
            Kugel_vertices[53].lx = 78;
            Kugel_vertices[53].ly = 0;
            Kugel_vertices[53].lz = -78;

            Kugel_vertices[54].lx = 42;
            Kugel_vertices[54].ly = 0;
            Kugel_vertices[54].lz = -101;

            Kugel_vertices[55].lx = 0;
            Kugel_vertices[55].ly = 0;
            Kugel_vertices[55].lz = -110;

            Kugel_vertices[56].lx = -42;
            Kugel_vertices[56].ly = 0;
            Kugel_vertices[56].lz = -101;

            Kugel_vertices[57].lx = -78;
            Kugel_vertices[57].ly = 0;
            Kugel_vertices[57].lz = -78;


            // Gives every Kugel row four slots, the size of the largest face in this shape.
            // Triangle rows write only three entries and keep slot 3 at 0.
            for (int i = 0; i < 64; i++)
            {
                Kugel_Plg_vertices[i] = new int[4];
            }

            // Face 0 joins points 0 and 1 on the z = 0 circle with 17 and 16 on the 45-degree
            // half-circle. It spans the strip between those two half-circles from x = 0 to x = 42.
            // Faces 0 to 3 walk that strip toward pole 4, and faces 15 down to 12 walk it toward
            // pole 12.
            Kugel_Plg_vertices[0][0] = 0;
            Kugel_Plg_vertices[0][1] = 1;
            Kugel_Plg_vertices[0][2] = 17;
            Kugel_Plg_vertices[0][3] = 16;

            Kugel_Plg_vertices[1][0] = 1;
            Kugel_Plg_vertices[1][1] = 2;
            Kugel_Plg_vertices[1][2] = 18;
            Kugel_Plg_vertices[1][3] = 17;

            Kugel_Plg_vertices[2][0] = 2;
            Kugel_Plg_vertices[2][1] = 3;
            Kugel_Plg_vertices[2][2] = 19;
            Kugel_Plg_vertices[2][3] = 18;

            // Face 3 is a triangle because the strip narrows to the single pole point 4, so its
            // row has three entries. The eight faces that include point 4 are 3, 4, 19, 30, 35,
            // 47, 59 and 60. The eight that include point 12 are 11, 12, 26, 31, 36, 40, 51 and
            // 55.
            Kugel_Plg_vertices[3][0] = 3;
            Kugel_Plg_vertices[3][1] = 4;
            Kugel_Plg_vertices[3][2] = 19;

            Kugel_Plg_vertices[4][0] = 4;
            Kugel_Plg_vertices[4][1] = 5;
            Kugel_Plg_vertices[4][2] = 21;

            // Faces 5 to 10 continue the strip between the -y half of the z = 0 circle (points 5
            // to 12) and the 135-degree half-circle (points 21 to 27). Face 4 starts this strip
            // with a triangle at pole 4, and face 11 ends it with a triangle at pole 12.
            Kugel_Plg_vertices[5][0] = 21;
            Kugel_Plg_vertices[5][1] = 5;
            Kugel_Plg_vertices[5][2] = 6;
            Kugel_Plg_vertices[5][3] = 22;

            Kugel_Plg_vertices[6][0] = 22;
            Kugel_Plg_vertices[6][1] = 6;
            Kugel_Plg_vertices[6][2] = 7;
            Kugel_Plg_vertices[6][3] = 23;

            Kugel_Plg_vertices[7][0] = 23;
            Kugel_Plg_vertices[7][1] = 7;
            Kugel_Plg_vertices[7][2] = 8;
            Kugel_Plg_vertices[7][3] = 24;

            Kugel_Plg_vertices[8][0] = 24;
            Kugel_Plg_vertices[8][1] = 8;
            Kugel_Plg_vertices[8][2] = 9;
            Kugel_Plg_vertices[8][3] = 25;

            Kugel_Plg_vertices[9][0] = 25;
            Kugel_Plg_vertices[9][1] = 9;
            Kugel_Plg_vertices[9][2] = 10;
            Kugel_Plg_vertices[9][3] = 26;

            Kugel_Plg_vertices[10][0] = 26;
            Kugel_Plg_vertices[10][1] = 10;
            Kugel_Plg_vertices[10][2] = 11;
            Kugel_Plg_vertices[10][3] = 27;

            Kugel_Plg_vertices[11][0] = 27;
            Kugel_Plg_vertices[11][1] = 11;
            Kugel_Plg_vertices[11][2] = 12;

            Kugel_Plg_vertices[12][0] = 12;
            Kugel_Plg_vertices[12][1] = 13;
            Kugel_Plg_vertices[12][2] = 29;

            Kugel_Plg_vertices[13][0] = 14;
            Kugel_Plg_vertices[13][1] = 30;
            Kugel_Plg_vertices[13][2] = 29;
            Kugel_Plg_vertices[13][3] = 13;

            Kugel_Plg_vertices[14][0] = 15;
            Kugel_Plg_vertices[14][1] = 31;
            Kugel_Plg_vertices[14][2] = 30;
            Kugel_Plg_vertices[14][3] = 14;

            Kugel_Plg_vertices[15][0] = 0;
            Kugel_Plg_vertices[15][1] = 16;
            Kugel_Plg_vertices[15][2] = 31;
            Kugel_Plg_vertices[15][3] = 15;

            // Faces 16 to 19 on the +x side, and 29, 28, 27 and 31 on the -x side, cover the strip
            // between the 45-degree half-circle and the half-circle along +z. Face 16 (16, 17, 33,
            // 34) starts at point 34 on the z axis.
            Kugel_Plg_vertices[16][0] = 16;
            Kugel_Plg_vertices[16][1] = 17;
            Kugel_Plg_vertices[16][2] = 33;
            Kugel_Plg_vertices[16][3] = 34;

            Kugel_Plg_vertices[17][0] = 17;
            Kugel_Plg_vertices[17][1] = 18;
            Kugel_Plg_vertices[17][2] = 32;
            Kugel_Plg_vertices[17][3] = 33;

            Kugel_Plg_vertices[18][0] = 18;
            Kugel_Plg_vertices[18][1] = 19;
            Kugel_Plg_vertices[18][2] = 20;
            Kugel_Plg_vertices[18][3] = 32;

            Kugel_Plg_vertices[19][0] = 19;
            Kugel_Plg_vertices[19][1] = 4;
            Kugel_Plg_vertices[19][2] = 20;

            // Faces 20 to 22 and 30 (+x), and 23 to 26 (-x), cover the strip between the
            // half-circle along +z and the 135-degree one. With these, faces 0 to 31 close the z ≥
            // 0 side in four strips of eight faces each: 4 × 8 = 32.
            Kugel_Plg_vertices[20][0] = 32;
            Kugel_Plg_vertices[20][1] = 20;
            Kugel_Plg_vertices[20][2] = 21;
            Kugel_Plg_vertices[20][3] = 22;

            Kugel_Plg_vertices[21][0] = 33;
            Kugel_Plg_vertices[21][1] = 32;
            Kugel_Plg_vertices[21][2] = 22;
            Kugel_Plg_vertices[21][3] = 23;

            Kugel_Plg_vertices[22][0] = 34;
            Kugel_Plg_vertices[22][1] = 33;
            Kugel_Plg_vertices[22][2] = 23;
            Kugel_Plg_vertices[22][3] = 24;

            Kugel_Plg_vertices[23][0] = 35;
            Kugel_Plg_vertices[23][1] = 34;
            Kugel_Plg_vertices[23][2] = 24;
            Kugel_Plg_vertices[23][3] = 25;

            Kugel_Plg_vertices[24][0] = 36;
            Kugel_Plg_vertices[24][1] = 35;
            Kugel_Plg_vertices[24][2] = 25;
            Kugel_Plg_vertices[24][3] = 26;

            Kugel_Plg_vertices[25][0] = 28;
            Kugel_Plg_vertices[25][1] = 36;
            Kugel_Plg_vertices[25][2] = 26;
            Kugel_Plg_vertices[25][3] = 27;

            Kugel_Plg_vertices[26][0] = 12;
            Kugel_Plg_vertices[26][1] = 28;
            Kugel_Plg_vertices[26][2] = 27;

            Kugel_Plg_vertices[27][0] = 29;
            Kugel_Plg_vertices[27][1] = 30;
            Kugel_Plg_vertices[27][2] = 36;
            Kugel_Plg_vertices[27][3] = 28;

            Kugel_Plg_vertices[28][0] = 30;
            Kugel_Plg_vertices[28][1] = 31;
            Kugel_Plg_vertices[28][2] = 35;
            Kugel_Plg_vertices[28][3] = 36;

            Kugel_Plg_vertices[29][0] = 31;
            Kugel_Plg_vertices[29][1] = 16;
            Kugel_Plg_vertices[29][2] = 34;
            Kugel_Plg_vertices[29][3] = 35;

            // Face 30 sits between faces 19 and 20 in the strip but is numbered after 29. Face
            // numbers do not follow position, so a colour change aimed at one area has to be
            // checked against the rows in this table, not assumed from the index.
            Kugel_Plg_vertices[30][0] = 20;
            Kugel_Plg_vertices[30][1] = 4;
            Kugel_Plg_vertices[30][2] = 21;

            Kugel_Plg_vertices[31][0] = 12;
            Kugel_Plg_vertices[31][1] = 29;
            Kugel_Plg_vertices[31][2] = 28;

            // Faces 32 to 63 repeat the layout on the z ≤ 0 side. Face 32 (1, 0, 37, 38) is face 0
            // (0, 1, 17, 16) mirrored in z and listed in reverse: the mirror gives 0, 1, 38, 37,
            // and reversing that gives 37, 38, 1, 0, which cycles to 1, 0, 37, 38. Reversing
            // cancels the turn the mirror flips, so both faces wind the same way seen from
            // outside.
            Kugel_Plg_vertices[32][0] = 1;
            Kugel_Plg_vertices[32][1] = 0;
            Kugel_Plg_vertices[32][2] = 37;
            Kugel_Plg_vertices[32][3] = 38;

            Kugel_Plg_vertices[33][0] = 1;
            Kugel_Plg_vertices[33][1] = 38;
            Kugel_Plg_vertices[33][2] = 39;
            Kugel_Plg_vertices[33][3] = 2;

            Kugel_Plg_vertices[34][0] = 2;
            Kugel_Plg_vertices[34][1] = 39;
            Kugel_Plg_vertices[34][2] = 40;
            Kugel_Plg_vertices[34][3] = 3;

            Kugel_Plg_vertices[35][0] = 3;
            Kugel_Plg_vertices[35][1] = 40;
            Kugel_Plg_vertices[35][2] = 4;

            // Face 36 (13, 12, 50) is the z ≤ 0 triangle at pole 12 next to the circle. It is face
            // 12 (12, 13, 29) with 29 replaced by its mirror 50 and the order reversed, by the
            // same rule as face 32.
            Kugel_Plg_vertices[36][0] = 13;
            Kugel_Plg_vertices[36][1] = 12;
            Kugel_Plg_vertices[36][2] = 50;

            Kugel_Plg_vertices[37][0] = 14;
            Kugel_Plg_vertices[37][1] = 13;
            Kugel_Plg_vertices[37][2] = 50;
            Kugel_Plg_vertices[37][3] = 51;

            Kugel_Plg_vertices[38][0] = 15;
            Kugel_Plg_vertices[38][1] = 14;
            Kugel_Plg_vertices[38][2] = 51;
            Kugel_Plg_vertices[38][3] = 52;

            Kugel_Plg_vertices[39][0] = 0;
            Kugel_Plg_vertices[39][1] = 15;
            Kugel_Plg_vertices[39][2] = 52;
            Kugel_Plg_vertices[39][3] = 37;

            Kugel_Plg_vertices[40][0] = 50;
            Kugel_Plg_vertices[40][1] = 12;
            Kugel_Plg_vertices[40][2] = 49;

            Kugel_Plg_vertices[41][0] = 51;
            Kugel_Plg_vertices[41][1] = 50;
            Kugel_Plg_vertices[41][2] = 49;
            Kugel_Plg_vertices[41][3] = 57;

            Kugel_Plg_vertices[42][0] = 52;
            Kugel_Plg_vertices[42][1] = 51;
            Kugel_Plg_vertices[42][2] = 57;
            Kugel_Plg_vertices[42][3] = 56;

            Kugel_Plg_vertices[43][0] = 37;
            Kugel_Plg_vertices[43][1] = 52;
            Kugel_Plg_vertices[43][2] = 56;
            Kugel_Plg_vertices[43][3] = 55;

            Kugel_Plg_vertices[44][0] = 38;
            Kugel_Plg_vertices[44][1] = 37;
            Kugel_Plg_vertices[44][2] = 55;
            Kugel_Plg_vertices[44][3] = 54;

            Kugel_Plg_vertices[45][0] = 39;
            Kugel_Plg_vertices[45][1] = 38;
            Kugel_Plg_vertices[45][2] = 54;
            Kugel_Plg_vertices[45][3] = 53;

            Kugel_Plg_vertices[46][0] = 40;
            Kugel_Plg_vertices[46][1] = 39;
            Kugel_Plg_vertices[46][2] = 53;
            Kugel_Plg_vertices[46][3] = 41;

            Kugel_Plg_vertices[47][0] = 4;
            Kugel_Plg_vertices[47][1] = 40;
            Kugel_Plg_vertices[47][2] = 41;

            // Faces 48 to 51 cover the -x run of the strip between the -y half of the circle and
            // the half-circle through 45 to 48. Face 48 (45, 46, 9, 8) is face 8 (24, 8, 9, 25)
            // mirrored and reversed, which is why it starts at a half-circle point rather than a
            // circle point.
            Kugel_Plg_vertices[48][0] = 45;
            Kugel_Plg_vertices[48][1] = 46;
            Kugel_Plg_vertices[48][2] = 9;
            Kugel_Plg_vertices[48][3] = 8;

            Kugel_Plg_vertices[49][0] = 46;
            Kugel_Plg_vertices[49][1] = 47;
            Kugel_Plg_vertices[49][2] = 10;
            Kugel_Plg_vertices[49][3] = 9;

            Kugel_Plg_vertices[50][0] = 47;
            Kugel_Plg_vertices[50][1] = 48;
            Kugel_Plg_vertices[50][2] = 11;
            Kugel_Plg_vertices[50][3] = 10;

            Kugel_Plg_vertices[51][0] = 48;
            Kugel_Plg_vertices[51][1] = 12;
            Kugel_Plg_vertices[51][2] = 11;

            // Faces 52 to 55 are the -x run of the strip between the half-circle along -z (55, 56,
            // 57, 49) and the one through 45 to 48. Face 55 (12, 48, 49) is its triangle at pole
            // 12.
            Kugel_Plg_vertices[52][0] = 55;
            Kugel_Plg_vertices[52][1] = 56;
            Kugel_Plg_vertices[52][2] = 46;
            Kugel_Plg_vertices[52][3] = 45;

            Kugel_Plg_vertices[53][0] = 56;
            Kugel_Plg_vertices[53][1] = 57;
            Kugel_Plg_vertices[53][2] = 47;
            Kugel_Plg_vertices[53][3] = 46;

            Kugel_Plg_vertices[54][0] = 57;
            Kugel_Plg_vertices[54][1] = 49;
            Kugel_Plg_vertices[54][2] = 48;
            Kugel_Plg_vertices[54][3] = 47;

            Kugel_Plg_vertices[55][0] = 12;
            Kugel_Plg_vertices[55][1] = 48;
            Kugel_Plg_vertices[55][2] = 49;

            Kugel_Plg_vertices[56][0] = 54;
            Kugel_Plg_vertices[56][1] = 55;
            Kugel_Plg_vertices[56][2] = 45;
            Kugel_Plg_vertices[56][3] = 44;

            Kugel_Plg_vertices[57][0] = 53;
            Kugel_Plg_vertices[57][1] = 54;
            Kugel_Plg_vertices[57][2] = 44;
            Kugel_Plg_vertices[57][3] = 43;

            Kugel_Plg_vertices[58][0] = 41;
            Kugel_Plg_vertices[58][1] = 53;
            Kugel_Plg_vertices[58][2] = 43;
            Kugel_Plg_vertices[58][3] = 42;

            // Faces 59 and 60 are the last triangles at pole 4, mirrors of faces 30 and 4. Face 30
            // (20, 4, 21) mirrored gives 41, 4, 42, and reversed that becomes 4, 41, 42. Face 4
            // (4, 5, 21) gives 4, 42, 5 the same way.
            Kugel_Plg_vertices[59][0] = 4;
            Kugel_Plg_vertices[59][1] = 41;
            Kugel_Plg_vertices[59][2] = 42;

            Kugel_Plg_vertices[60][0] = 4;
            Kugel_Plg_vertices[60][1] = 42;
            Kugel_Plg_vertices[60][2] = 5;

            Kugel_Plg_vertices[61][0] = 42;
            Kugel_Plg_vertices[61][1] = 43;
            Kugel_Plg_vertices[61][2] = 6;
            Kugel_Plg_vertices[61][3] = 5;

            Kugel_Plg_vertices[62][0] = 43;
            Kugel_Plg_vertices[62][1] = 44;
            Kugel_Plg_vertices[62][2] = 7;
            Kugel_Plg_vertices[62][3] = 6;

            Kugel_Plg_vertices[63][0] = 44;
            Kugel_Plg_vertices[63][1] = 45;
            Kugel_Plg_vertices[63][2] = 8;
            Kugel_Plg_vertices[63][3] = 7;


            // Variant 1 colours the Kugel in eight bands across the x axis, one per step between
            // the x levels. Going from +x to -x: faces at pole 4 are black, then (0, 0, 128) from
            // x = 101 to 78, (0, 128, 0) from 78 to 42, blue from 42 to 0, (0, 255, 0) from 0 to
            // -42, (128, 255, 0) from -42 to -78, (128, 255, 255) from -78 to -101, and (254, 254,
            // 254) at pole 12. Each band holds one face from each of the eight strips.
            Kugel_1_Polygone[0].number_of_vertices = 4;
            Kugel_1_Polygone[0].color = Color.FromArgb(0, 0, 255);
            Kugel_1_Polygone[0].vertex = Kugel_Plg_vertices[0];

            Kugel_1_Polygone[1].number_of_vertices = 4;
            Kugel_1_Polygone[1].color = Color.FromArgb(0, 128, 0);
            Kugel_1_Polygone[1].vertex = Kugel_Plg_vertices[1];

            Kugel_1_Polygone[2].number_of_vertices = 4;
            Kugel_1_Polygone[2].color = Color.FromArgb(0, 0, 128);
            Kugel_1_Polygone[2].vertex = Kugel_Plg_vertices[2];

            // Faces 3 and 4 are triangles at point 4, so they take number_of_vertices 3 and the
            // band's black. In every Kugel variant the count must match the row: 3 for the sixteen
            // pole faces and 4 for all others. A 4 on a triangle would add a corner at point 0.
            Kugel_1_Polygone[3].number_of_vertices = 3;
            Kugel_1_Polygone[3].color = Color.FromArgb(0, 0, 0);
            Kugel_1_Polygone[3].vertex = Kugel_Plg_vertices[3];

            Kugel_1_Polygone[4].number_of_vertices = 3;
            Kugel_1_Polygone[4].color = Color.FromArgb(0, 0, 0);
            Kugel_1_Polygone[4].vertex = Kugel_Plg_vertices[4];

            Kugel_1_Polygone[5].number_of_vertices = 4;
            Kugel_1_Polygone[5].color = Color.FromArgb(0, 0, 128);
            Kugel_1_Polygone[5].vertex = Kugel_Plg_vertices[5];

            Kugel_1_Polygone[6].number_of_vertices = 4;
            Kugel_1_Polygone[6].color = Color.FromArgb(0, 128, 0);
            Kugel_1_Polygone[6].vertex = Kugel_Plg_vertices[6];

            Kugel_1_Polygone[7].number_of_vertices = 4;
            Kugel_1_Polygone[7].color = Color.FromArgb(0, 0, 255);
            Kugel_1_Polygone[7].vertex = Kugel_Plg_vertices[7];

            Kugel_1_Polygone[8].number_of_vertices = 4;
            Kugel_1_Polygone[8].color = Color.FromArgb(0, 255, 0);
            Kugel_1_Polygone[8].vertex = Kugel_Plg_vertices[8];

            Kugel_1_Polygone[9].number_of_vertices = 4;
            Kugel_1_Polygone[9].color = Color.FromArgb(128, 255, 0);
            Kugel_1_Polygone[9].vertex = Kugel_Plg_vertices[9];

            Kugel_1_Polygone[10].number_of_vertices = 4;
            Kugel_1_Polygone[10].color = Color.FromArgb(128, 255, 255);
            Kugel_1_Polygone[10].vertex = Kugel_Plg_vertices[10];

            // Faces 11 and 12 meet point 12 and so take the last band's colour, (254, 254, 254).
            // Faces 26, 31, 36, 40, 51 and 55 complete that band.
            Kugel_1_Polygone[11].number_of_vertices = 3;
            Kugel_1_Polygone[11].color = Color.FromArgb(254, 254, 254);
            Kugel_1_Polygone[11].vertex = Kugel_Plg_vertices[11];

            Kugel_1_Polygone[12].number_of_vertices = 3;
            Kugel_1_Polygone[12].color = Color.FromArgb(254, 254, 254);
            Kugel_1_Polygone[12].vertex = Kugel_Plg_vertices[12];

            Kugel_1_Polygone[13].number_of_vertices = 4;
            Kugel_1_Polygone[13].color = Color.FromArgb(128, 255, 255);
            Kugel_1_Polygone[13].vertex = Kugel_Plg_vertices[13];

            Kugel_1_Polygone[14].number_of_vertices = 4;
            Kugel_1_Polygone[14].color = Color.FromArgb(128, 255, 0);
            Kugel_1_Polygone[14].vertex = Kugel_Plg_vertices[14];

            Kugel_1_Polygone[15].number_of_vertices = 4;
            Kugel_1_Polygone[15].color = Color.FromArgb(0, 255, 0);
            Kugel_1_Polygone[15].vertex = Kugel_Plg_vertices[15];

            Kugel_1_Polygone[16].number_of_vertices = 4;
            Kugel_1_Polygone[16].color = Color.FromArgb(0, 0, 255);
            Kugel_1_Polygone[16].vertex = Kugel_Plg_vertices[16];

            Kugel_1_Polygone[17].number_of_vertices = 4;
            Kugel_1_Polygone[17].color = Color.FromArgb(0, 128, 0);
            Kugel_1_Polygone[17].vertex = Kugel_Plg_vertices[17];

            Kugel_1_Polygone[18].number_of_vertices = 4;
            Kugel_1_Polygone[18].color = Color.FromArgb(0, 0, 128);
            Kugel_1_Polygone[18].vertex = Kugel_Plg_vertices[18];

            Kugel_1_Polygone[19].number_of_vertices = 3;
            Kugel_1_Polygone[19].color = Color.FromArgb(0, 0, 0);
            Kugel_1_Polygone[19].vertex = Kugel_Plg_vertices[19];

            Kugel_1_Polygone[20].number_of_vertices = 4;
            Kugel_1_Polygone[20].color = Color.FromArgb(0, 0, 128);
            Kugel_1_Polygone[20].vertex = Kugel_Plg_vertices[20];

            Kugel_1_Polygone[21].number_of_vertices = 4;
            Kugel_1_Polygone[21].color = Color.FromArgb(0, 128, 0);
            Kugel_1_Polygone[21].vertex = Kugel_Plg_vertices[21];

            Kugel_1_Polygone[22].number_of_vertices = 4;
            Kugel_1_Polygone[22].color = Color.FromArgb(0, 0, 255);
            Kugel_1_Polygone[22].vertex = Kugel_Plg_vertices[22];

            Kugel_1_Polygone[23].number_of_vertices = 4;
            Kugel_1_Polygone[23].color = Color.FromArgb(0, 255, 0);
            Kugel_1_Polygone[23].vertex = Kugel_Plg_vertices[23];

            Kugel_1_Polygone[24].number_of_vertices = 4;
            Kugel_1_Polygone[24].color = Color.FromArgb(128, 255, 0);
            Kugel_1_Polygone[24].vertex = Kugel_Plg_vertices[24];

            Kugel_1_Polygone[25].number_of_vertices = 4;
            Kugel_1_Polygone[25].color = Color.FromArgb(128, 255, 255);
            Kugel_1_Polygone[25].vertex = Kugel_Plg_vertices[25];

            Kugel_1_Polygone[26].number_of_vertices = 3;
            Kugel_1_Polygone[26].color = Color.FromArgb(254, 254, 254);
            Kugel_1_Polygone[26].vertex = Kugel_Plg_vertices[26];

            Kugel_1_Polygone[27].number_of_vertices = 4;
            Kugel_1_Polygone[27].color = Color.FromArgb(128, 255, 255);
            Kugel_1_Polygone[27].vertex = Kugel_Plg_vertices[27];

            Kugel_1_Polygone[28].number_of_vertices = 4;
            Kugel_1_Polygone[28].color = Color.FromArgb(128, 255, 0);
            Kugel_1_Polygone[28].vertex = Kugel_Plg_vertices[28];

            Kugel_1_Polygone[29].number_of_vertices = 4;
            Kugel_1_Polygone[29].color = Color.FromArgb(0, 255, 0);
            Kugel_1_Polygone[29].vertex = Kugel_Plg_vertices[29];

            Kugel_1_Polygone[30].number_of_vertices = 3;
            Kugel_1_Polygone[30].color = Color.FromArgb(0, 0, 0);
            Kugel_1_Polygone[30].vertex = Kugel_Plg_vertices[30];

            Kugel_1_Polygone[31].number_of_vertices = 3;
            Kugel_1_Polygone[31].color = Color.FromArgb(254, 254, 254);
            Kugel_1_Polygone[31].vertex = Kugel_Plg_vertices[31];

            // From face 32 on, each face on the z ≤ 0 side takes the same colour as the face it
            // mirrors. For example, face 32 is blue like face 0, and face 35 is black like face 3,
            // so the bands continue unbroken around the ball.
            Kugel_1_Polygone[32].number_of_vertices = 4;
            Kugel_1_Polygone[32].color = Color.FromArgb(0, 0, 255);
            Kugel_1_Polygone[32].vertex = Kugel_Plg_vertices[32];

            Kugel_1_Polygone[33].number_of_vertices = 4;
            Kugel_1_Polygone[33].color = Color.FromArgb(0, 128, 0);
            Kugel_1_Polygone[33].vertex = Kugel_Plg_vertices[33];

            Kugel_1_Polygone[34].number_of_vertices = 4;
            Kugel_1_Polygone[34].color = Color.FromArgb(0, 0, 128);
            Kugel_1_Polygone[34].vertex = Kugel_Plg_vertices[34];

            Kugel_1_Polygone[35].number_of_vertices = 3;
            Kugel_1_Polygone[35].color = Color.FromArgb(0, 0, 0);
            Kugel_1_Polygone[35].vertex = Kugel_Plg_vertices[35];

            Kugel_1_Polygone[36].number_of_vertices = 3;
            Kugel_1_Polygone[36].color = Color.FromArgb(254, 254, 254);
            Kugel_1_Polygone[36].vertex = Kugel_Plg_vertices[36];

            Kugel_1_Polygone[37].number_of_vertices = 4;
            Kugel_1_Polygone[37].color = Color.FromArgb(128, 255, 255);
            Kugel_1_Polygone[37].vertex = Kugel_Plg_vertices[37];

            Kugel_1_Polygone[38].number_of_vertices = 4;
            Kugel_1_Polygone[38].color = Color.FromArgb(128, 255, 0);
            Kugel_1_Polygone[38].vertex = Kugel_Plg_vertices[38];

            Kugel_1_Polygone[39].number_of_vertices = 4;
            Kugel_1_Polygone[39].color = Color.FromArgb(0, 255, 0);
            Kugel_1_Polygone[39].vertex = Kugel_Plg_vertices[39];

            Kugel_1_Polygone[40].number_of_vertices = 3;
            Kugel_1_Polygone[40].color = Color.FromArgb(254, 254, 254);
            Kugel_1_Polygone[40].vertex = Kugel_Plg_vertices[40];

            Kugel_1_Polygone[41].number_of_vertices = 4;
            Kugel_1_Polygone[41].color = Color.FromArgb(128, 255, 255);
            Kugel_1_Polygone[41].vertex = Kugel_Plg_vertices[41];

            Kugel_1_Polygone[42].number_of_vertices = 4;
            Kugel_1_Polygone[42].color = Color.FromArgb(128, 255, 0);
            Kugel_1_Polygone[42].vertex = Kugel_Plg_vertices[42];

            Kugel_1_Polygone[43].number_of_vertices = 4;
            Kugel_1_Polygone[43].color = Color.FromArgb(0, 255, 0);
            Kugel_1_Polygone[43].vertex = Kugel_Plg_vertices[43];

            Kugel_1_Polygone[44].number_of_vertices = 4;
            Kugel_1_Polygone[44].color = Color.FromArgb(0, 0, 255);
            Kugel_1_Polygone[44].vertex = Kugel_Plg_vertices[44];

            Kugel_1_Polygone[45].number_of_vertices = 4;
            Kugel_1_Polygone[45].color = Color.FromArgb(0, 128, 0);
            Kugel_1_Polygone[45].vertex = Kugel_Plg_vertices[45];

            Kugel_1_Polygone[46].number_of_vertices = 4;
            Kugel_1_Polygone[46].color = Color.FromArgb(0, 0, 128);
            Kugel_1_Polygone[46].vertex = Kugel_Plg_vertices[46];

            Kugel_1_Polygone[47].number_of_vertices = 3;
            Kugel_1_Polygone[47].color = Color.FromArgb(0, 0, 0);
            Kugel_1_Polygone[47].vertex = Kugel_Plg_vertices[47];

            Kugel_1_Polygone[48].number_of_vertices = 4;
            Kugel_1_Polygone[48].color = Color.FromArgb(0, 255, 0);
            Kugel_1_Polygone[48].vertex = Kugel_Plg_vertices[48];

            Kugel_1_Polygone[49].number_of_vertices = 4;
            Kugel_1_Polygone[49].color = Color.FromArgb(128, 255, 0);
            Kugel_1_Polygone[49].vertex = Kugel_Plg_vertices[49];

            Kugel_1_Polygone[50].number_of_vertices = 4;
            Kugel_1_Polygone[50].color = Color.FromArgb(128, 255, 255);
            Kugel_1_Polygone[50].vertex = Kugel_Plg_vertices[50];

            Kugel_1_Polygone[51].number_of_vertices = 3;
            Kugel_1_Polygone[51].color = Color.FromArgb(254, 254, 254);
            Kugel_1_Polygone[51].vertex = Kugel_Plg_vertices[51];

            Kugel_1_Polygone[52].number_of_vertices = 4;
            Kugel_1_Polygone[52].color = Color.FromArgb(0, 255, 0);
            Kugel_1_Polygone[52].vertex = Kugel_Plg_vertices[52];

            Kugel_1_Polygone[53].number_of_vertices = 4;
            Kugel_1_Polygone[53].color = Color.FromArgb(128, 255, 0);
            Kugel_1_Polygone[53].vertex = Kugel_Plg_vertices[53];

            Kugel_1_Polygone[54].number_of_vertices = 4;
            Kugel_1_Polygone[54].color = Color.FromArgb(128, 255, 255);
            Kugel_1_Polygone[54].vertex = Kugel_Plg_vertices[54];

            Kugel_1_Polygone[55].number_of_vertices = 3;
            Kugel_1_Polygone[55].color = Color.FromArgb(254, 254, 254);
            Kugel_1_Polygone[55].vertex = Kugel_Plg_vertices[55];

            Kugel_1_Polygone[56].number_of_vertices = 4;
            Kugel_1_Polygone[56].color = Color.FromArgb(0, 0, 255);
            Kugel_1_Polygone[56].vertex = Kugel_Plg_vertices[56];

            Kugel_1_Polygone[57].number_of_vertices = 4;
            Kugel_1_Polygone[57].color = Color.FromArgb(0, 128, 0);
            Kugel_1_Polygone[57].vertex = Kugel_Plg_vertices[57];

            Kugel_1_Polygone[58].number_of_vertices = 4;
            Kugel_1_Polygone[58].color = Color.FromArgb(0, 0, 128);
            Kugel_1_Polygone[58].vertex = Kugel_Plg_vertices[58];

            Kugel_1_Polygone[59].number_of_vertices = 3;
            Kugel_1_Polygone[59].color = Color.FromArgb(0, 0, 0);
            Kugel_1_Polygone[59].vertex = Kugel_Plg_vertices[59];

            Kugel_1_Polygone[60].number_of_vertices = 3;
            Kugel_1_Polygone[60].color = Color.FromArgb(0, 0, 0);
            Kugel_1_Polygone[60].vertex = Kugel_Plg_vertices[60];

            Kugel_1_Polygone[61].number_of_vertices = 4;
            Kugel_1_Polygone[61].color = Color.FromArgb(0, 0, 128);
            Kugel_1_Polygone[61].vertex = Kugel_Plg_vertices[61];

            Kugel_1_Polygone[62].number_of_vertices = 4;
            Kugel_1_Polygone[62].color = Color.FromArgb(0, 128, 0);
            Kugel_1_Polygone[62].vertex = Kugel_Plg_vertices[62];

            Kugel_1_Polygone[63].number_of_vertices = 4;
            Kugel_1_Polygone[63].color = Color.FromArgb(0, 0, 255);
            Kugel_1_Polygone[63].vertex = Kugel_Plg_vertices[63];

            // Variant 2 colours by patch. Each strip is split at x = 0 into two runs of four
            // faces, and each run gets one colour, giving sixteen patches of four faces. Faces 0
            // to 3, the +x run of the first strip, are blue. Faces 4 to 7, the +x run of the strip
            // along the -y half of the circle, are (64, 128, 255).
            Kugel_2_Polygone[0].number_of_vertices = 4;
            Kugel_2_Polygone[0].color = Color.FromArgb(0, 0, 255);
            Kugel_2_Polygone[0].vertex = Kugel_Plg_vertices[0];

            Kugel_2_Polygone[1].number_of_vertices = 4;
            Kugel_2_Polygone[1].color = Color.FromArgb(0, 0, 255);
            Kugel_2_Polygone[1].vertex = Kugel_Plg_vertices[1];

            Kugel_2_Polygone[2].number_of_vertices = 4;
            Kugel_2_Polygone[2].color = Color.FromArgb(0, 0, 255);
            Kugel_2_Polygone[2].vertex = Kugel_Plg_vertices[2];

            Kugel_2_Polygone[3].number_of_vertices = 3;
            Kugel_2_Polygone[3].color = Color.FromArgb(0, 0, 255);
            Kugel_2_Polygone[3].vertex = Kugel_Plg_vertices[3];

            Kugel_2_Polygone[4].number_of_vertices = 3;
            Kugel_2_Polygone[4].color = Color.FromArgb(64, 128, 255);
            Kugel_2_Polygone[4].vertex = Kugel_Plg_vertices[4];

            Kugel_2_Polygone[5].number_of_vertices = 4;
            Kugel_2_Polygone[5].color = Color.FromArgb(64, 128, 255);
            Kugel_2_Polygone[5].vertex = Kugel_Plg_vertices[5];

            Kugel_2_Polygone[6].number_of_vertices = 4;
            Kugel_2_Polygone[6].color = Color.FromArgb(64, 128, 255);
            Kugel_2_Polygone[6].vertex = Kugel_Plg_vertices[6];

            Kugel_2_Polygone[7].number_of_vertices = 4;
            Kugel_2_Polygone[7].color = Color.FromArgb(64, 128, 255);
            Kugel_2_Polygone[7].vertex = Kugel_Plg_vertices[7];

            Kugel_2_Polygone[8].number_of_vertices = 4;
            Kugel_2_Polygone[8].color = Color.FromArgb(255, 0, 255);
            Kugel_2_Polygone[8].vertex = Kugel_Plg_vertices[8];

            Kugel_2_Polygone[9].number_of_vertices = 4;
            Kugel_2_Polygone[9].color = Color.FromArgb(255, 0, 255);
            Kugel_2_Polygone[9].vertex = Kugel_Plg_vertices[9];

            Kugel_2_Polygone[10].number_of_vertices = 4;
            Kugel_2_Polygone[10].color = Color.FromArgb(255, 0, 255);
            Kugel_2_Polygone[10].vertex = Kugel_Plg_vertices[10];

            Kugel_2_Polygone[11].number_of_vertices = 3;
            Kugel_2_Polygone[11].color = Color.FromArgb(255, 0, 255);
            Kugel_2_Polygone[11].vertex = Kugel_Plg_vertices[11];

            Kugel_2_Polygone[12].number_of_vertices = 3;
            Kugel_2_Polygone[12].color = Color.FromArgb(255, 128, 128);
            Kugel_2_Polygone[12].vertex = Kugel_Plg_vertices[12];

            Kugel_2_Polygone[13].number_of_vertices = 4;
            Kugel_2_Polygone[13].color = Color.FromArgb(255, 128, 128);
            Kugel_2_Polygone[13].vertex = Kugel_Plg_vertices[13];

            Kugel_2_Polygone[14].number_of_vertices = 4;
            Kugel_2_Polygone[14].color = Color.FromArgb(255, 128, 128);
            Kugel_2_Polygone[14].vertex = Kugel_Plg_vertices[14];

            Kugel_2_Polygone[15].number_of_vertices = 4;
            Kugel_2_Polygone[15].color = Color.FromArgb(255, 128, 128);
            Kugel_2_Polygone[15].vertex = Kugel_Plg_vertices[15];

            // Faces 16 to 19 are the +x run of the strip next to the +z half-circle and share (0,
            // 128, 0). The -x partner run is 27, 28, 29 and 31, which is why face 31 takes (128,
            // 0, 0) together with 27 to 29.
            Kugel_2_Polygone[16].number_of_vertices = 4;
            Kugel_2_Polygone[16].color = Color.FromArgb(0, 128, 0);
            Kugel_2_Polygone[16].vertex = Kugel_Plg_vertices[16];

            Kugel_2_Polygone[17].number_of_vertices = 4;
            Kugel_2_Polygone[17].color = Color.FromArgb(0, 128, 0);
            Kugel_2_Polygone[17].vertex = Kugel_Plg_vertices[17];

            Kugel_2_Polygone[18].number_of_vertices = 4;
            Kugel_2_Polygone[18].color = Color.FromArgb(0, 128, 0);
            Kugel_2_Polygone[18].vertex = Kugel_Plg_vertices[18];

            Kugel_2_Polygone[19].number_of_vertices = 3;
            Kugel_2_Polygone[19].color = Color.FromArgb(0, 128, 0);
            Kugel_2_Polygone[19].vertex = Kugel_Plg_vertices[19];

            Kugel_2_Polygone[20].number_of_vertices = 4;
            Kugel_2_Polygone[20].color = Color.FromArgb(0, 255, 0);
            Kugel_2_Polygone[20].vertex = Kugel_Plg_vertices[20];

            Kugel_2_Polygone[21].number_of_vertices = 4;
            Kugel_2_Polygone[21].color = Color.FromArgb(0, 255, 0);
            Kugel_2_Polygone[21].vertex = Kugel_Plg_vertices[21];

            Kugel_2_Polygone[22].number_of_vertices = 4;
            Kugel_2_Polygone[22].color = Color.FromArgb(0, 255, 0);
            Kugel_2_Polygone[22].vertex = Kugel_Plg_vertices[22];

            Kugel_2_Polygone[23].number_of_vertices = 4;
            Kugel_2_Polygone[23].color = Color.FromArgb(255, 255, 0);
            Kugel_2_Polygone[23].vertex = Kugel_Plg_vertices[23];

            Kugel_2_Polygone[24].number_of_vertices = 4;
            Kugel_2_Polygone[24].color = Color.FromArgb(255, 255, 0);
            Kugel_2_Polygone[24].vertex = Kugel_Plg_vertices[24];

            Kugel_2_Polygone[25].number_of_vertices = 4;
            Kugel_2_Polygone[25].color = Color.FromArgb(255, 255, 0);
            Kugel_2_Polygone[25].vertex = Kugel_Plg_vertices[25];

            Kugel_2_Polygone[26].number_of_vertices = 3;
            Kugel_2_Polygone[26].color = Color.FromArgb(255, 255, 0);
            Kugel_2_Polygone[26].vertex = Kugel_Plg_vertices[26];

            Kugel_2_Polygone[27].number_of_vertices = 4;
            Kugel_2_Polygone[27].color = Color.FromArgb(128, 0, 0);
            Kugel_2_Polygone[27].vertex = Kugel_Plg_vertices[27];

            Kugel_2_Polygone[28].number_of_vertices = 4;
            Kugel_2_Polygone[28].color = Color.FromArgb(128, 0, 0);
            Kugel_2_Polygone[28].vertex = Kugel_Plg_vertices[28];

            Kugel_2_Polygone[29].number_of_vertices = 4;
            Kugel_2_Polygone[29].color = Color.FromArgb(128, 0, 0);
            Kugel_2_Polygone[29].vertex = Kugel_Plg_vertices[29];

            // Face 30 belongs to the +x run of the strip between the +z and 135-degree
            // half-circles. It therefore carries (0, 255, 0) like faces 20 to 22, not the (128, 0,
            // 0) of its index neighbour 31.
            Kugel_2_Polygone[30].number_of_vertices = 3;
            Kugel_2_Polygone[30].color = Color.FromArgb(0, 255, 0);
            Kugel_2_Polygone[30].vertex = Kugel_Plg_vertices[30];

            Kugel_2_Polygone[31].number_of_vertices = 3;
            Kugel_2_Polygone[31].color = Color.FromArgb(128, 0, 0);
            Kugel_2_Polygone[31].vertex = Kugel_Plg_vertices[31];

            // The z ≤ 0 side reuses the colours in another arrangement, one patch of four per run:
            // 32-35 cyan, 36-39 blue, 40-43 (0, 128, 0), 44-47 (128, 0, 0), 48-51 (64, 128, 255),
            // 52-55 (0, 255, 0), 56-59 yellow and 60-63 magenta.
            Kugel_2_Polygone[32].number_of_vertices = 4;
            Kugel_2_Polygone[32].color = Color.FromArgb(0, 255, 255);
            Kugel_2_Polygone[32].vertex = Kugel_Plg_vertices[32];

            Kugel_2_Polygone[33].number_of_vertices = 4;
            Kugel_2_Polygone[33].color = Color.FromArgb(0, 255, 255);
            Kugel_2_Polygone[33].vertex = Kugel_Plg_vertices[33];

            Kugel_2_Polygone[34].number_of_vertices = 4;
            Kugel_2_Polygone[34].color = Color.FromArgb(0, 255, 255);
            Kugel_2_Polygone[34].vertex = Kugel_Plg_vertices[34];

            Kugel_2_Polygone[35].number_of_vertices = 3;
            Kugel_2_Polygone[35].color = Color.FromArgb(0, 255, 255);
            Kugel_2_Polygone[35].vertex = Kugel_Plg_vertices[35];

            Kugel_2_Polygone[36].number_of_vertices = 3;
            Kugel_2_Polygone[36].color = Color.FromArgb(0, 0, 255);
            Kugel_2_Polygone[36].vertex = Kugel_Plg_vertices[36];

            Kugel_2_Polygone[37].number_of_vertices = 4;
            Kugel_2_Polygone[37].color = Color.FromArgb(0, 0, 255);
            Kugel_2_Polygone[37].vertex = Kugel_Plg_vertices[37];

            Kugel_2_Polygone[38].number_of_vertices = 4;
            Kugel_2_Polygone[38].color = Color.FromArgb(0, 0, 255);
            Kugel_2_Polygone[38].vertex = Kugel_Plg_vertices[38];

            Kugel_2_Polygone[39].number_of_vertices = 4;
            Kugel_2_Polygone[39].color = Color.FromArgb(0, 0, 255);
            Kugel_2_Polygone[39].vertex = Kugel_Plg_vertices[39];

            Kugel_2_Polygone[40].number_of_vertices = 3;
            Kugel_2_Polygone[40].color = Color.FromArgb(0, 128, 0);
            Kugel_2_Polygone[40].vertex = Kugel_Plg_vertices[40];

            Kugel_2_Polygone[41].number_of_vertices = 4;
            Kugel_2_Polygone[41].color = Color.FromArgb(0, 128, 0);
            Kugel_2_Polygone[41].vertex = Kugel_Plg_vertices[41];

            Kugel_2_Polygone[42].number_of_vertices = 4;
            Kugel_2_Polygone[42].color = Color.FromArgb(0, 128, 0);
            Kugel_2_Polygone[42].vertex = Kugel_Plg_vertices[42];

            Kugel_2_Polygone[43].number_of_vertices = 4;
            Kugel_2_Polygone[43].color = Color.FromArgb(0, 128, 0);
            Kugel_2_Polygone[43].vertex = Kugel_Plg_vertices[43];

            Kugel_2_Polygone[44].number_of_vertices = 4;
            Kugel_2_Polygone[44].color = Color.FromArgb(128, 0, 0);
            Kugel_2_Polygone[44].vertex = Kugel_Plg_vertices[44];

            Kugel_2_Polygone[45].number_of_vertices = 4;
            Kugel_2_Polygone[45].color = Color.FromArgb(128, 0, 0);
            Kugel_2_Polygone[45].vertex = Kugel_Plg_vertices[45];

            Kugel_2_Polygone[46].number_of_vertices = 4;
            Kugel_2_Polygone[46].color = Color.FromArgb(128, 0, 0);
            Kugel_2_Polygone[46].vertex = Kugel_Plg_vertices[46];

            Kugel_2_Polygone[47].number_of_vertices = 3;
            Kugel_2_Polygone[47].color = Color.FromArgb(128, 0, 0);
            Kugel_2_Polygone[47].vertex = Kugel_Plg_vertices[47];

            Kugel_2_Polygone[48].number_of_vertices = 4;
            Kugel_2_Polygone[48].color = Color.FromArgb(64, 128, 255);
            Kugel_2_Polygone[48].vertex = Kugel_Plg_vertices[48];

            Kugel_2_Polygone[49].number_of_vertices = 4;
            Kugel_2_Polygone[49].color = Color.FromArgb(64, 128, 255);
            Kugel_2_Polygone[49].vertex = Kugel_Plg_vertices[49];

            Kugel_2_Polygone[50].number_of_vertices = 4;
            Kugel_2_Polygone[50].color = Color.FromArgb(64, 128, 255);
            Kugel_2_Polygone[50].vertex = Kugel_Plg_vertices[50];

            Kugel_2_Polygone[51].number_of_vertices = 3;
            Kugel_2_Polygone[51].color = Color.FromArgb(64, 128, 255);
            Kugel_2_Polygone[51].vertex = Kugel_Plg_vertices[51];

            Kugel_2_Polygone[52].number_of_vertices = 4;
            Kugel_2_Polygone[52].color = Color.FromArgb(0, 255, 0);
            Kugel_2_Polygone[52].vertex = Kugel_Plg_vertices[52];

            Kugel_2_Polygone[53].number_of_vertices = 4;
            Kugel_2_Polygone[53].color = Color.FromArgb(0, 255, 0);
            Kugel_2_Polygone[53].vertex = Kugel_Plg_vertices[53];

            Kugel_2_Polygone[54].number_of_vertices = 4;
            Kugel_2_Polygone[54].color = Color.FromArgb(0, 255, 0);
            Kugel_2_Polygone[54].vertex = Kugel_Plg_vertices[54];

            Kugel_2_Polygone[55].number_of_vertices = 3;
            Kugel_2_Polygone[55].color = Color.FromArgb(0, 255, 0);
            Kugel_2_Polygone[55].vertex = Kugel_Plg_vertices[55];

            Kugel_2_Polygone[56].number_of_vertices = 4;
            Kugel_2_Polygone[56].color = Color.FromArgb(255, 255, 0);
            Kugel_2_Polygone[56].vertex = Kugel_Plg_vertices[56];

            Kugel_2_Polygone[57].number_of_vertices = 4;
            Kugel_2_Polygone[57].color = Color.FromArgb(255, 255, 0);
            Kugel_2_Polygone[57].vertex = Kugel_Plg_vertices[57];

            Kugel_2_Polygone[58].number_of_vertices = 4;
            Kugel_2_Polygone[58].color = Color.FromArgb(255, 255, 0);
            Kugel_2_Polygone[58].vertex = Kugel_Plg_vertices[58];

            Kugel_2_Polygone[59].number_of_vertices = 3;
            Kugel_2_Polygone[59].color = Color.FromArgb(255, 255, 0);
            Kugel_2_Polygone[59].vertex = Kugel_Plg_vertices[59];

            Kugel_2_Polygone[60].number_of_vertices = 3;
            Kugel_2_Polygone[60].color = Color.FromArgb(255, 0, 255);
            Kugel_2_Polygone[60].vertex = Kugel_Plg_vertices[60];

            Kugel_2_Polygone[61].number_of_vertices = 4;
            Kugel_2_Polygone[61].color = Color.FromArgb(255, 0, 255);
            Kugel_2_Polygone[61].vertex = Kugel_Plg_vertices[61];

            Kugel_2_Polygone[62].number_of_vertices = 4;
            Kugel_2_Polygone[62].color = Color.FromArgb(255, 0, 255);
            Kugel_2_Polygone[62].vertex = Kugel_Plg_vertices[62];

            Kugel_2_Polygone[63].number_of_vertices = 4;
            Kugel_2_Polygone[63].color = Color.FromArgb(255, 0, 255);
            Kugel_2_Polygone[63].vertex = Kugel_Plg_vertices[63];

            // Variant 3 has no band or patch structure. Most faces are (128, 255, 255), and the
            // rest take (0, 255, 0), (255, 255, 0), (0, 0, 255), (255, 128, 0) or (143, 255, 255)
            // face by face. Each entry has to be read on its own when changing this variant.
            Kugel_3_Polygone[0].number_of_vertices = 4;
            Kugel_3_Polygone[0].color = Color.FromArgb(0, 255, 0);
            Kugel_3_Polygone[0].vertex = Kugel_Plg_vertices[0];

            Kugel_3_Polygone[1].number_of_vertices = 4;
            Kugel_3_Polygone[1].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[1].vertex = Kugel_Plg_vertices[1];

            Kugel_3_Polygone[2].number_of_vertices = 4;
            Kugel_3_Polygone[2].color = Color.FromArgb(255, 255, 0);
            Kugel_3_Polygone[2].vertex = Kugel_Plg_vertices[2];

            Kugel_3_Polygone[3].number_of_vertices = 3;
            Kugel_3_Polygone[3].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[3].vertex = Kugel_Plg_vertices[3];

            Kugel_3_Polygone[4].number_of_vertices = 3;
            Kugel_3_Polygone[4].color = Color.FromArgb(0, 255, 0);
            Kugel_3_Polygone[4].vertex = Kugel_Plg_vertices[4];

            Kugel_3_Polygone[5].number_of_vertices = 4;
            Kugel_3_Polygone[5].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[5].vertex = Kugel_Plg_vertices[5];

            Kugel_3_Polygone[6].number_of_vertices = 4;
            Kugel_3_Polygone[6].color = Color.FromArgb(0, 0, 255);
            Kugel_3_Polygone[6].vertex = Kugel_Plg_vertices[6];

            Kugel_3_Polygone[7].number_of_vertices = 4;
            Kugel_3_Polygone[7].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[7].vertex = Kugel_Plg_vertices[7];

            Kugel_3_Polygone[8].number_of_vertices = 4;
            Kugel_3_Polygone[8].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[8].vertex = Kugel_Plg_vertices[8];

            Kugel_3_Polygone[9].number_of_vertices = 4;
            Kugel_3_Polygone[9].color = Color.FromArgb(255, 128, 0);
            Kugel_3_Polygone[9].vertex = Kugel_Plg_vertices[9];

            Kugel_3_Polygone[10].number_of_vertices = 4;
            Kugel_3_Polygone[10].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[10].vertex = Kugel_Plg_vertices[10];

            // Faces 11, 26 and 36 use (143, 255, 255), whose red component is 15 higher than the
            // common (128, 255, 255). All three are triangles at pole 12.
            Kugel_3_Polygone[11].number_of_vertices = 3;
            Kugel_3_Polygone[11].color = Color.FromArgb(143, 255, 255);
            Kugel_3_Polygone[11].vertex = Kugel_Plg_vertices[11];

            Kugel_3_Polygone[12].number_of_vertices = 3;
            Kugel_3_Polygone[12].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[12].vertex = Kugel_Plg_vertices[12];

            Kugel_3_Polygone[13].number_of_vertices = 4;
            Kugel_3_Polygone[13].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[13].vertex = Kugel_Plg_vertices[13];

            Kugel_3_Polygone[14].number_of_vertices = 4;
            Kugel_3_Polygone[14].color = Color.FromArgb(0, 0, 255);
            Kugel_3_Polygone[14].vertex = Kugel_Plg_vertices[14];

            Kugel_3_Polygone[15].number_of_vertices = 4;
            Kugel_3_Polygone[15].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[15].vertex = Kugel_Plg_vertices[15];

            Kugel_3_Polygone[16].number_of_vertices = 4;
            Kugel_3_Polygone[16].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[16].vertex = Kugel_Plg_vertices[16];

            Kugel_3_Polygone[17].number_of_vertices = 4;
            Kugel_3_Polygone[17].color = Color.FromArgb(0, 255, 0);
            Kugel_3_Polygone[17].vertex = Kugel_Plg_vertices[17];

            Kugel_3_Polygone[18].number_of_vertices = 4;
            Kugel_3_Polygone[18].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[18].vertex = Kugel_Plg_vertices[18];

            Kugel_3_Polygone[19].number_of_vertices = 3;
            Kugel_3_Polygone[19].color = Color.FromArgb(255, 255, 0);
            Kugel_3_Polygone[19].vertex = Kugel_Plg_vertices[19];

            Kugel_3_Polygone[20].number_of_vertices = 4;
            Kugel_3_Polygone[20].color = Color.FromArgb(0, 255, 0);
            Kugel_3_Polygone[20].vertex = Kugel_Plg_vertices[20];

            Kugel_3_Polygone[21].number_of_vertices = 4;
            Kugel_3_Polygone[21].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[21].vertex = Kugel_Plg_vertices[21];

            Kugel_3_Polygone[22].number_of_vertices = 4;
            Kugel_3_Polygone[22].color = Color.FromArgb(0, 0, 255);
            Kugel_3_Polygone[22].vertex = Kugel_Plg_vertices[22];

            Kugel_3_Polygone[23].number_of_vertices = 4;
            Kugel_3_Polygone[23].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[23].vertex = Kugel_Plg_vertices[23];

            Kugel_3_Polygone[24].number_of_vertices = 4;
            Kugel_3_Polygone[24].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[24].vertex = Kugel_Plg_vertices[24];

            Kugel_3_Polygone[25].number_of_vertices = 4;
            Kugel_3_Polygone[25].color = Color.FromArgb(255, 128, 0);
            Kugel_3_Polygone[25].vertex = Kugel_Plg_vertices[25];

            Kugel_3_Polygone[26].number_of_vertices = 3;
            Kugel_3_Polygone[26].color = Color.FromArgb(143, 255, 255);
            Kugel_3_Polygone[26].vertex = Kugel_Plg_vertices[26];

            Kugel_3_Polygone[27].number_of_vertices = 4;
            Kugel_3_Polygone[27].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[27].vertex = Kugel_Plg_vertices[27];

            Kugel_3_Polygone[28].number_of_vertices = 4;
            Kugel_3_Polygone[28].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[28].vertex = Kugel_Plg_vertices[28];

            Kugel_3_Polygone[29].number_of_vertices = 4;
            Kugel_3_Polygone[29].color = Color.FromArgb(0, 0, 255);
            Kugel_3_Polygone[29].vertex = Kugel_Plg_vertices[29];

            Kugel_3_Polygone[30].number_of_vertices = 3;
            Kugel_3_Polygone[30].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[30].vertex = Kugel_Plg_vertices[30];

            Kugel_3_Polygone[31].number_of_vertices = 3;
            Kugel_3_Polygone[31].color = Color.FromArgb(255, 128, 0);
            Kugel_3_Polygone[31].vertex = Kugel_Plg_vertices[31];

            Kugel_3_Polygone[32].number_of_vertices = 4;
            Kugel_3_Polygone[32].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[32].vertex = Kugel_Plg_vertices[32];

            Kugel_3_Polygone[33].number_of_vertices = 4;
            Kugel_3_Polygone[33].color = Color.FromArgb(255, 255, 0);
            Kugel_3_Polygone[33].vertex = Kugel_Plg_vertices[33];

            Kugel_3_Polygone[34].number_of_vertices = 4;
            Kugel_3_Polygone[34].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[34].vertex = Kugel_Plg_vertices[34];

            Kugel_3_Polygone[35].number_of_vertices = 3;
            Kugel_3_Polygone[35].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[35].vertex = Kugel_Plg_vertices[35];

            Kugel_3_Polygone[36].number_of_vertices = 3;
            Kugel_3_Polygone[36].color = Color.FromArgb(143, 255, 255);
            Kugel_3_Polygone[36].vertex = Kugel_Plg_vertices[36];

            Kugel_3_Polygone[37].number_of_vertices = 4;
            Kugel_3_Polygone[37].color = Color.FromArgb(0, 0, 255);
            Kugel_3_Polygone[37].vertex = Kugel_Plg_vertices[37];

            Kugel_3_Polygone[38].number_of_vertices = 4;
            Kugel_3_Polygone[38].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[38].vertex = Kugel_Plg_vertices[38];

            Kugel_3_Polygone[39].number_of_vertices = 4;
            Kugel_3_Polygone[39].color = Color.FromArgb(0, 255, 0);
            Kugel_3_Polygone[39].vertex = Kugel_Plg_vertices[39];

            Kugel_3_Polygone[40].number_of_vertices = 3;
            Kugel_3_Polygone[40].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[40].vertex = Kugel_Plg_vertices[40];

            Kugel_3_Polygone[41].number_of_vertices = 4;
            Kugel_3_Polygone[41].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[41].vertex = Kugel_Plg_vertices[41];

            Kugel_3_Polygone[42].number_of_vertices = 4;
            Kugel_3_Polygone[42].color = Color.FromArgb(0, 0, 255);
            Kugel_3_Polygone[42].vertex = Kugel_Plg_vertices[42];

            Kugel_3_Polygone[43].number_of_vertices = 4;
            Kugel_3_Polygone[43].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[43].vertex = Kugel_Plg_vertices[43];

            Kugel_3_Polygone[44].number_of_vertices = 4;
            Kugel_3_Polygone[44].color = Color.FromArgb(0, 255, 0);
            Kugel_3_Polygone[44].vertex = Kugel_Plg_vertices[44];

            Kugel_3_Polygone[45].number_of_vertices = 4;
            Kugel_3_Polygone[45].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[45].vertex = Kugel_Plg_vertices[45];

            Kugel_3_Polygone[46].number_of_vertices = 4;
            Kugel_3_Polygone[46].color = Color.FromArgb(255, 255, 0);
            Kugel_3_Polygone[46].vertex = Kugel_Plg_vertices[46];

            Kugel_3_Polygone[47].number_of_vertices = 3;
            Kugel_3_Polygone[47].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[47].vertex = Kugel_Plg_vertices[47];

            Kugel_3_Polygone[48].number_of_vertices = 4;
            Kugel_3_Polygone[48].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[48].vertex = Kugel_Plg_vertices[48];

            Kugel_3_Polygone[49].number_of_vertices = 4;
            Kugel_3_Polygone[49].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[49].vertex = Kugel_Plg_vertices[49];

            Kugel_3_Polygone[50].number_of_vertices = 4;
            Kugel_3_Polygone[50].color = Color.FromArgb(255, 128, 0);
            Kugel_3_Polygone[50].vertex = Kugel_Plg_vertices[50];

            Kugel_3_Polygone[51].number_of_vertices = 3;
            Kugel_3_Polygone[51].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[51].vertex = Kugel_Plg_vertices[51];

            Kugel_3_Polygone[52].number_of_vertices = 4;
            Kugel_3_Polygone[52].color = Color.FromArgb(0, 0, 255);
            Kugel_3_Polygone[52].vertex = Kugel_Plg_vertices[52];

            Kugel_3_Polygone[53].number_of_vertices = 4;
            Kugel_3_Polygone[53].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[53].vertex = Kugel_Plg_vertices[53];

            Kugel_3_Polygone[54].number_of_vertices = 4;
            Kugel_3_Polygone[54].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[54].vertex = Kugel_Plg_vertices[54];

            Kugel_3_Polygone[55].number_of_vertices = 3;
            Kugel_3_Polygone[55].color = Color.FromArgb(255, 128, 0);
            Kugel_3_Polygone[55].vertex = Kugel_Plg_vertices[55];

            Kugel_3_Polygone[56].number_of_vertices = 4;
            Kugel_3_Polygone[56].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[56].vertex = Kugel_Plg_vertices[56];

            Kugel_3_Polygone[57].number_of_vertices = 4;
            Kugel_3_Polygone[57].color = Color.FromArgb(0, 255, 0);
            Kugel_3_Polygone[57].vertex = Kugel_Plg_vertices[57];

            Kugel_3_Polygone[58].number_of_vertices = 4;
            Kugel_3_Polygone[58].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[58].vertex = Kugel_Plg_vertices[58];

            Kugel_3_Polygone[59].number_of_vertices = 3;
            Kugel_3_Polygone[59].color = Color.FromArgb(255, 255, 0);
            Kugel_3_Polygone[59].vertex = Kugel_Plg_vertices[59];

            Kugel_3_Polygone[60].number_of_vertices = 3;
            Kugel_3_Polygone[60].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[60].vertex = Kugel_Plg_vertices[60];

            Kugel_3_Polygone[61].number_of_vertices = 4;
            Kugel_3_Polygone[61].color = Color.FromArgb(0, 255, 0);
            Kugel_3_Polygone[61].vertex = Kugel_Plg_vertices[61];

            Kugel_3_Polygone[62].number_of_vertices = 4;
            Kugel_3_Polygone[62].color = Color.FromArgb(128, 255, 255);
            Kugel_3_Polygone[62].vertex = Kugel_Plg_vertices[62];

            Kugel_3_Polygone[63].number_of_vertices = 4;
            Kugel_3_Polygone[63].color = Color.FromArgb(0, 0, 255);
            Kugel_3_Polygone[63].vertex = Kugel_Plg_vertices[63];

            // Variant 4 uses the same sixteen four-face patches as variant 2, but gives every
            // patch a colour of its own. For example, faces 0 to 3 are (0, 0, 168) and faces 4 to
            // 7 are (128, 96, 240). Faces 30 and 31 again follow their patches rather than their
            // index neighbours.
            Kugel_4_Polygone[0].number_of_vertices = 4;
            Kugel_4_Polygone[0].color = Color.FromArgb(0, 0, 168);
            Kugel_4_Polygone[0].vertex = Kugel_Plg_vertices[0];

            Kugel_4_Polygone[1].number_of_vertices = 4;
            Kugel_4_Polygone[1].color = Color.FromArgb(0, 0, 168);
            Kugel_4_Polygone[1].vertex = Kugel_Plg_vertices[1];

            Kugel_4_Polygone[2].number_of_vertices = 4;
            Kugel_4_Polygone[2].color = Color.FromArgb(0, 0, 168);
            Kugel_4_Polygone[2].vertex = Kugel_Plg_vertices[2];

            Kugel_4_Polygone[3].number_of_vertices = 3;
            Kugel_4_Polygone[3].color = Color.FromArgb(0, 0, 168);
            Kugel_4_Polygone[3].vertex = Kugel_Plg_vertices[3];

            Kugel_4_Polygone[4].number_of_vertices = 3;
            Kugel_4_Polygone[4].color = Color.FromArgb(128, 96, 240);
            Kugel_4_Polygone[4].vertex = Kugel_Plg_vertices[4];

            Kugel_4_Polygone[5].number_of_vertices = 4;
            Kugel_4_Polygone[5].color = Color.FromArgb(128, 96, 240);
            Kugel_4_Polygone[5].vertex = Kugel_Plg_vertices[5];

            Kugel_4_Polygone[6].number_of_vertices = 4;
            Kugel_4_Polygone[6].color = Color.FromArgb(128, 96, 240);
            Kugel_4_Polygone[6].vertex = Kugel_Plg_vertices[6];

            Kugel_4_Polygone[7].number_of_vertices = 4;
            Kugel_4_Polygone[7].color = Color.FromArgb(128, 96, 240);
            Kugel_4_Polygone[7].vertex = Kugel_Plg_vertices[7];

            Kugel_4_Polygone[8].number_of_vertices = 4;
            Kugel_4_Polygone[8].color = Color.FromArgb(240, 192, 144);
            Kugel_4_Polygone[8].vertex = Kugel_Plg_vertices[8];

            Kugel_4_Polygone[9].number_of_vertices = 4;
            Kugel_4_Polygone[9].color = Color.FromArgb(240, 192, 144);
            Kugel_4_Polygone[9].vertex = Kugel_Plg_vertices[9];

            Kugel_4_Polygone[10].number_of_vertices = 4;
            Kugel_4_Polygone[10].color = Color.FromArgb(240, 192, 144);
            Kugel_4_Polygone[10].vertex = Kugel_Plg_vertices[10];

            Kugel_4_Polygone[11].number_of_vertices = 3;
            Kugel_4_Polygone[11].color = Color.FromArgb(240, 192, 144);
            Kugel_4_Polygone[11].vertex = Kugel_Plg_vertices[11];

            Kugel_4_Polygone[12].number_of_vertices = 3;
            Kugel_4_Polygone[12].color = Color.FromArgb(112, 216, 48);
            Kugel_4_Polygone[12].vertex = Kugel_Plg_vertices[12];

            Kugel_4_Polygone[13].number_of_vertices = 4;
            Kugel_4_Polygone[13].color = Color.FromArgb(112, 216, 48);
            Kugel_4_Polygone[13].vertex = Kugel_Plg_vertices[13];

            Kugel_4_Polygone[14].number_of_vertices = 4;
            Kugel_4_Polygone[14].color = Color.FromArgb(112, 216, 48);
            Kugel_4_Polygone[14].vertex = Kugel_Plg_vertices[14];

            Kugel_4_Polygone[15].number_of_vertices = 4;
            Kugel_4_Polygone[15].color = Color.FromArgb(112, 216, 48);
            Kugel_4_Polygone[15].vertex = Kugel_Plg_vertices[15];

            Kugel_4_Polygone[16].number_of_vertices = 4;
            Kugel_4_Polygone[16].color = Color.FromArgb(16, 120, 48);
            Kugel_4_Polygone[16].vertex = Kugel_Plg_vertices[16];

            Kugel_4_Polygone[17].number_of_vertices = 4;
            Kugel_4_Polygone[17].color = Color.FromArgb(16, 120, 48);
            Kugel_4_Polygone[17].vertex = Kugel_Plg_vertices[17];

            Kugel_4_Polygone[18].number_of_vertices = 4;
            Kugel_4_Polygone[18].color = Color.FromArgb(16, 120, 48);
            Kugel_4_Polygone[18].vertex = Kugel_Plg_vertices[18];

            Kugel_4_Polygone[19].number_of_vertices = 3;
            Kugel_4_Polygone[19].color = Color.FromArgb(16, 120, 48);
            Kugel_4_Polygone[19].vertex = Kugel_Plg_vertices[19];

            Kugel_4_Polygone[20].number_of_vertices = 4;
            Kugel_4_Polygone[20].color = Color.FromArgb(144, 24, 144);
            Kugel_4_Polygone[20].vertex = Kugel_Plg_vertices[20];

            Kugel_4_Polygone[21].number_of_vertices = 4;
            Kugel_4_Polygone[21].color = Color.FromArgb(144, 24, 144);
            Kugel_4_Polygone[21].vertex = Kugel_Plg_vertices[21];

            Kugel_4_Polygone[22].number_of_vertices = 4;
            Kugel_4_Polygone[22].color = Color.FromArgb(144, 24, 144);
            Kugel_4_Polygone[22].vertex = Kugel_Plg_vertices[22];

            Kugel_4_Polygone[23].number_of_vertices = 4;
            Kugel_4_Polygone[23].color = Color.FromArgb(224, 72, 240);
            Kugel_4_Polygone[23].vertex = Kugel_Plg_vertices[23];

            Kugel_4_Polygone[24].number_of_vertices = 4;
            Kugel_4_Polygone[24].color = Color.FromArgb(224, 72, 240);
            Kugel_4_Polygone[24].vertex = Kugel_Plg_vertices[24];

            Kugel_4_Polygone[25].number_of_vertices = 4;
            Kugel_4_Polygone[25].color = Color.FromArgb(224, 72, 240);
            Kugel_4_Polygone[25].vertex = Kugel_Plg_vertices[25];

            Kugel_4_Polygone[26].number_of_vertices = 3;
            Kugel_4_Polygone[26].color = Color.FromArgb(224, 72, 240);
            Kugel_4_Polygone[26].vertex = Kugel_Plg_vertices[26];

            Kugel_4_Polygone[27].number_of_vertices = 4;
            Kugel_4_Polygone[27].color = Color.FromArgb(96, 168, 168);
            Kugel_4_Polygone[27].vertex = Kugel_Plg_vertices[27];

            Kugel_4_Polygone[28].number_of_vertices = 4;
            Kugel_4_Polygone[28].color = Color.FromArgb(96, 168, 168);
            Kugel_4_Polygone[28].vertex = Kugel_Plg_vertices[28];

            Kugel_4_Polygone[29].number_of_vertices = 4;
            Kugel_4_Polygone[29].color = Color.FromArgb(96, 168, 168);
            Kugel_4_Polygone[29].vertex = Kugel_Plg_vertices[29];

            Kugel_4_Polygone[30].number_of_vertices = 3;
            Kugel_4_Polygone[30].color = Color.FromArgb(144, 24, 144);
            Kugel_4_Polygone[30].vertex = Kugel_Plg_vertices[30];

            Kugel_4_Polygone[31].number_of_vertices = 3;
            Kugel_4_Polygone[31].color = Color.FromArgb(96, 168, 168);
            Kugel_4_Polygone[31].vertex = Kugel_Plg_vertices[31];

            Kugel_4_Polygone[32].number_of_vertices = 4;
            Kugel_4_Polygone[32].color = Color.FromArgb(32, 240, 72);
            Kugel_4_Polygone[32].vertex = Kugel_Plg_vertices[32];

            Kugel_4_Polygone[33].number_of_vertices = 4;
            Kugel_4_Polygone[33].color = Color.FromArgb(32, 240, 72);
            Kugel_4_Polygone[33].vertex = Kugel_Plg_vertices[33];

            Kugel_4_Polygone[34].number_of_vertices = 4;
            Kugel_4_Polygone[34].color = Color.FromArgb(32, 240, 72);
            Kugel_4_Polygone[34].vertex = Kugel_Plg_vertices[34];

            Kugel_4_Polygone[35].number_of_vertices = 3;
            Kugel_4_Polygone[35].color = Color.FromArgb(32, 240, 72);
            Kugel_4_Polygone[35].vertex = Kugel_Plg_vertices[35];

            Kugel_4_Polygone[36].number_of_vertices = 3;
            Kugel_4_Polygone[36].color = Color.FromArgb(160, 144, 24);
            Kugel_4_Polygone[36].vertex = Kugel_Plg_vertices[36];

            Kugel_4_Polygone[37].number_of_vertices = 4;
            Kugel_4_Polygone[37].color = Color.FromArgb(160, 144, 24);
            Kugel_4_Polygone[37].vertex = Kugel_Plg_vertices[37];

            Kugel_4_Polygone[38].number_of_vertices = 4;
            Kugel_4_Polygone[38].color = Color.FromArgb(160, 144, 24);
            Kugel_4_Polygone[38].vertex = Kugel_Plg_vertices[38];

            Kugel_4_Polygone[39].number_of_vertices = 4;
            Kugel_4_Polygone[39].color = Color.FromArgb(160, 144, 24);
            Kugel_4_Polygone[39].vertex = Kugel_Plg_vertices[39];

            Kugel_4_Polygone[40].number_of_vertices = 3;
            Kugel_4_Polygone[40].color = Color.FromArgb(208, 48, 120);
            Kugel_4_Polygone[40].vertex = Kugel_Plg_vertices[40];

            Kugel_4_Polygone[41].number_of_vertices = 4;
            Kugel_4_Polygone[41].color = Color.FromArgb(208, 48, 120);
            Kugel_4_Polygone[41].vertex = Kugel_Plg_vertices[41];

            Kugel_4_Polygone[42].number_of_vertices = 4;
            Kugel_4_Polygone[42].color = Color.FromArgb(208, 48, 120);
            Kugel_4_Polygone[42].vertex = Kugel_Plg_vertices[42];

            Kugel_4_Polygone[43].number_of_vertices = 4;
            Kugel_4_Polygone[43].color = Color.FromArgb(208, 48, 120);
            Kugel_4_Polygone[43].vertex = Kugel_Plg_vertices[43];

            Kugel_4_Polygone[44].number_of_vertices = 4;
            Kugel_4_Polygone[44].color = Color.FromArgb(80, 48, 216);
            Kugel_4_Polygone[44].vertex = Kugel_Plg_vertices[44];

            Kugel_4_Polygone[45].number_of_vertices = 4;
            Kugel_4_Polygone[45].color = Color.FromArgb(80, 48, 216);
            Kugel_4_Polygone[45].vertex = Kugel_Plg_vertices[45];

            Kugel_4_Polygone[46].number_of_vertices = 4;
            Kugel_4_Polygone[46].color = Color.FromArgb(80, 48, 216);
            Kugel_4_Polygone[46].vertex = Kugel_Plg_vertices[46];

            Kugel_4_Polygone[47].number_of_vertices = 3;
            Kugel_4_Polygone[47].color = Color.FromArgb(80, 48, 216);
            Kugel_4_Polygone[47].vertex = Kugel_Plg_vertices[47];

            Kugel_4_Polygone[48].number_of_vertices = 4;
            Kugel_4_Polygone[48].color = Color.FromArgb(48, 144, 192);
            Kugel_4_Polygone[48].vertex = Kugel_Plg_vertices[48];

            Kugel_4_Polygone[49].number_of_vertices = 4;
            Kugel_4_Polygone[49].color = Color.FromArgb(48, 144, 192);
            Kugel_4_Polygone[49].vertex = Kugel_Plg_vertices[49];

            Kugel_4_Polygone[50].number_of_vertices = 4;
            Kugel_4_Polygone[50].color = Color.FromArgb(48, 144, 192);
            Kugel_4_Polygone[50].vertex = Kugel_Plg_vertices[50];

            Kugel_4_Polygone[51].number_of_vertices = 3;
            Kugel_4_Polygone[51].color = Color.FromArgb(48, 144, 192);
            Kugel_4_Polygone[51].vertex = Kugel_Plg_vertices[51];

            Kugel_4_Polygone[52].number_of_vertices = 4;
            Kugel_4_Polygone[52].color = Color.FromArgb(176, 240, 96);
            Kugel_4_Polygone[52].vertex = Kugel_Plg_vertices[52];

            Kugel_4_Polygone[53].number_of_vertices = 4;
            Kugel_4_Polygone[53].color = Color.FromArgb(176, 240, 96);
            Kugel_4_Polygone[53].vertex = Kugel_Plg_vertices[53];

            Kugel_4_Polygone[54].number_of_vertices = 4;
            Kugel_4_Polygone[54].color = Color.FromArgb(176, 240, 96);
            Kugel_4_Polygone[54].vertex = Kugel_Plg_vertices[54];

            Kugel_4_Polygone[55].number_of_vertices = 3;
            Kugel_4_Polygone[55].color = Color.FromArgb(176, 240, 96);
            Kugel_4_Polygone[55].vertex = Kugel_Plg_vertices[55];

            Kugel_4_Polygone[56].number_of_vertices = 4;
            Kugel_4_Polygone[56].color = Color.FromArgb(192, 168, 0);
            Kugel_4_Polygone[56].vertex = Kugel_Plg_vertices[56];

            Kugel_4_Polygone[57].number_of_vertices = 4;
            Kugel_4_Polygone[57].color = Color.FromArgb(192, 168, 0);
            Kugel_4_Polygone[57].vertex = Kugel_Plg_vertices[57];

            Kugel_4_Polygone[58].number_of_vertices = 4;
            Kugel_4_Polygone[58].color = Color.FromArgb(192, 168, 0);
            Kugel_4_Polygone[58].vertex = Kugel_Plg_vertices[58];

            Kugel_4_Polygone[59].number_of_vertices = 3;
            Kugel_4_Polygone[59].color = Color.FromArgb(192, 168, 0);
            Kugel_4_Polygone[59].vertex = Kugel_Plg_vertices[59];

            Kugel_4_Polygone[60].number_of_vertices = 3;
            Kugel_4_Polygone[60].color = Color.FromArgb(64, 72, 96);
            Kugel_4_Polygone[60].vertex = Kugel_Plg_vertices[60];

            Kugel_4_Polygone[61].number_of_vertices = 4;
            Kugel_4_Polygone[61].color = Color.FromArgb(64, 72, 96);
            Kugel_4_Polygone[61].vertex = Kugel_Plg_vertices[61];

            Kugel_4_Polygone[62].number_of_vertices = 4;
            Kugel_4_Polygone[62].color = Color.FromArgb(64, 72, 96);
            Kugel_4_Polygone[62].vertex = Kugel_Plg_vertices[62];

            Kugel_4_Polygone[63].number_of_vertices = 4;
            Kugel_4_Polygone[63].color = Color.FromArgb(64, 72, 96);
            Kugel_4_Polygone[63].vertex = Kugel_Plg_vertices[63];

            #endregion

            #region "Handball"

            // Gives the 56 Handball points the same lt and wt preparation. The bound is a literal,
            // so it has to change together with the array size in the declaration.
            for(int i=0; i<56; i++)
            {
                Handball_vertices[i].lt = 1;
                Handball_vertices[i].wt = 1;
            }
            

            // Points 0 to 7 outline the eight-sided face at y = -100. Going round, they alternate
            // between diagonal positions (±42, ±42) and axis positions at 50, in (x, z): (-42,
            // -42), (-50, 0), (-42, 42), (0, 50) and so on. Point 0 is sqrt(42² + 100² + 42²) =
            // sqrt(13528) ≈ 116 from the centre, and point 1 is sqrt(50² + 100²) ≈ 112.
            Handball_vertices[0].lx = -42;
            Handball_vertices[0].ly = -100;
            Handball_vertices[0].lz = -42;

            Handball_vertices[1].lx = -50;
            Handball_vertices[1].ly = -100;
            Handball_vertices[1].lz = 0;

            Handball_vertices[2].lx = -42;
            Handball_vertices[2].ly = -100;
            Handball_vertices[2].lz = 42;

            Handball_vertices[3].lx = 0;
            Handball_vertices[3].ly = -100;
            Handball_vertices[3].lz = 50;

            Handball_vertices[4].lx = 42;
            Handball_vertices[4].ly = -100;
            Handball_vertices[4].lz = 42;

            Handball_vertices[5].lx = 50;
            Handball_vertices[5].ly = -100;
            Handball_vertices[5].lz = 0;

            Handball_vertices[6].lx = 42;
            Handball_vertices[6].ly = -100;
            Handball_vertices[6].lz = -42;

            Handball_vertices[7].lx = 0;
            Handball_vertices[7].ly = -100;
            Handball_vertices[7].lz = -50;

            // Points 8 to 15 form the face at y = 100, but they do not copy points 0 to 7. Points
            // 0 to 7 run clockwise in (x, z), with angles 225°, 180°, 135° and so on, while 8 to
            // 15 run 315°, 0°, 45° and so on, the other way. Because the two faces point in
            // opposite directions, both turn the same way seen from outside.
            Handball_vertices[8].lx = 42;
            Handball_vertices[8].ly = 100;
            Handball_vertices[8].lz = -42;

            Handball_vertices[9].lx = 50;
            Handball_vertices[9].ly = 100;
            Handball_vertices[9].lz = 0;

            Handball_vertices[10].lx = 42;
            Handball_vertices[10].ly = 100;
            Handball_vertices[10].lz = 42;

            Handball_vertices[11].lx = 0;
            Handball_vertices[11].ly = 100;
            Handball_vertices[11].lz = 50;

            Handball_vertices[12].lx = -42;
            Handball_vertices[12].ly = 100;
            Handball_vertices[12].lz = 42;

            Handball_vertices[13].lx = -50;
            Handball_vertices[13].ly = 100;
            Handball_vertices[13].lz = 0;

            Handball_vertices[14].lx = -42;
            Handball_vertices[14].ly = 100;
            Handball_vertices[14].lz = -42;

            Handball_vertices[15].lx = 0;
            Handball_vertices[15].ly = 100;
            Handball_vertices[15].lz = -50;

            // Points 16 to 23 make the face at z = 100. Points 16 and 23 are the two nearest the
            // -y face, and face 8 (2, 49, 16, 23, 3) joins that edge to the edge 2–3 of face 0
            // through corner 49.
            Handball_vertices[16].lx = -42;
            Handball_vertices[16].ly = -42;
            Handball_vertices[16].lz = 100;

            Handball_vertices[17].lx = -50;
            Handball_vertices[17].ly = 0;
            Handball_vertices[17].lz = 100;

            Handball_vertices[18].lx = -42;
            Handball_vertices[18].ly = 42;
            Handball_vertices[18].lz = 100;

            Handball_vertices[19].lx = 0;
            Handball_vertices[19].ly = 50;
            Handball_vertices[19].lz = 100;

            Handball_vertices[20].lx = 42;
            Handball_vertices[20].ly = 42;
            Handball_vertices[20].lz = 100;

            Handball_vertices[21].lx = 50;
            Handball_vertices[21].ly = 0;
            Handball_vertices[21].lz = 100;

            Handball_vertices[22].lx = 42;
            Handball_vertices[22].ly = -42;
            Handball_vertices[22].lz = 100;

            Handball_vertices[23].lx = 0;
            Handball_vertices[23].ly = -50;
            Handball_vertices[23].lz = 100;

            // Points 24 to 31 make the face at x = 100. As in every group of eight, the points
            // alternate between a diagonal position at ±42 and an axis position at 50. Each
            // eight-sided face therefore has four corners near its own diagonals and four on the
            // centre lines of its edges.
            Handball_vertices[24].lx = 100;
            Handball_vertices[24].ly = -42;
            Handball_vertices[24].lz = -42;

            Handball_vertices[25].lx = 100;
            Handball_vertices[25].ly = -50;
            Handball_vertices[25].lz = 0;

            Handball_vertices[26].lx = 100;
            Handball_vertices[26].ly = -42;
            Handball_vertices[26].lz = 42;

            Handball_vertices[27].lx = 100;
            Handball_vertices[27].ly = 0;
            Handball_vertices[27].lz = 50;

            Handball_vertices[28].lx = 100;
            Handball_vertices[28].ly = 42;
            Handball_vertices[28].lz = 42;

            Handball_vertices[29].lx = 100;
            Handball_vertices[29].ly = 50;
            Handball_vertices[29].lz = 0;

            Handball_vertices[30].lx = 100;
            Handball_vertices[30].ly = 42;
            Handball_vertices[30].lz = -42;

            Handball_vertices[31].lx = 100;
            Handball_vertices[31].ly = 0;
            Handball_vertices[31].lz = -50;

            // The z = -100 group starts at (-42, 42), so the run 34, 35, 36 borders the -y face,
            // used by faces 12 (6, 51, 36, 35, 7) and 13 (7, 35, 34, 48, 0).
            Handball_vertices[32].lx = -42;
            Handball_vertices[32].ly = 42;
            Handball_vertices[32].lz = -100;

            Handball_vertices[33].lx = -50;
            Handball_vertices[33].ly = 0;
            Handball_vertices[33].lz = -100;

            Handball_vertices[34].lx = -42;
            Handball_vertices[34].ly = -42;
            Handball_vertices[34].lz = -100;

            Handball_vertices[35].lx = 0;
            Handball_vertices[35].ly = -50;
            Handball_vertices[35].lz = -100;

            Handball_vertices[36].lx = 42;
            Handball_vertices[36].ly = -42;
            Handball_vertices[36].lz = -100;

            Handball_vertices[37].lx = 50;
            Handball_vertices[37].ly = 0;
            Handball_vertices[37].lz = -100;

            Handball_vertices[38].lx = 42;
            Handball_vertices[38].ly = 42;
            Handball_vertices[38].lz = -100;

            Handball_vertices[39].lx = 0;
            Handball_vertices[39].ly = 50;
            Handball_vertices[39].lz = -100;

            // The x = -100 group runs from (y, z) = (42, -42) round to (0, -50). Points 45 (-100,
            // -50, 0) and 46 sit against the -y face and appear in face 6 together with points 0
            // and 1.
            Handball_vertices[40].lx = -100;
            Handball_vertices[40].ly = 42;
            Handball_vertices[40].lz = -42;

            Handball_vertices[41].lx = -100;
            Handball_vertices[41].ly = 50;
            Handball_vertices[41].lz = 0;

            Handball_vertices[42].lx = -100;
            Handball_vertices[42].ly = 42;
            Handball_vertices[42].lz = 42;

            Handball_vertices[43].lx = -100;
            Handball_vertices[43].ly = 0;
            Handball_vertices[43].lz = 50;

            Handball_vertices[44].lx = -100;
            Handball_vertices[44].ly = -42;
            Handball_vertices[44].lz = 42;

            Handball_vertices[45].lx = -100;
            Handball_vertices[45].ly = -50;
            Handball_vertices[45].lz = 0;

            Handball_vertices[46].lx = -100;
            Handball_vertices[46].ly = -42;
            Handball_vertices[46].lz = -42;

            Handball_vertices[47].lx = -100;
            Handball_vertices[47].ly = 0;
            Handball_vertices[47].lz = -50;

            // Points 48 to 55 are the eight corners at (±62, ±62, ±62), each sqrt(3 × 62²) ≈ 107
            // from the centre. Each corner sits between three eight-sided faces. For example, 48
            // at (-62, -62, -62) lies between the -y, -z and -x faces and is used by faces 6, 13
            // and 22.
            Handball_vertices[48].lx = -62;
            Handball_vertices[48].ly = -62;
            Handball_vertices[48].lz = -62;

            Handball_vertices[49].lx = -62;
            Handball_vertices[49].ly = -62;
            Handball_vertices[49].lz = 62;

            Handball_vertices[50].lx = 62;
            Handball_vertices[50].ly = -62;
            Handball_vertices[50].lz = 62;

            Handball_vertices[51].lx = 62;
            Handball_vertices[51].ly = -62;
            Handball_vertices[51].lz = -62;

            Handball_vertices[52].lx = 62;
            Handball_vertices[52].ly = 62;
            Handball_vertices[52].lz = -62;

            Handball_vertices[53].lx = 62;
            Handball_vertices[53].ly = 62;
            Handball_vertices[53].lz = 62;

            Handball_vertices[54].lx = -62;
            Handball_vertices[54].ly = 62;
            Handball_vertices[54].lz = 62;

            Handball_vertices[55].lx = -62;
            Handball_vertices[55].ly = 62;
            Handball_vertices[55].lz = -62;

            // Gives rows 0 to 5 eight slots. The split at 6 must match both the row contents and
            // the polygon arrays, where the first six entries are the eight-sided faces with
            // number_of_vertices 8.
            for (int i = 0; i < 6; i++)
            {
                Handball_Plg_vertices[i] = new int[8];
            }
            // Gives rows 6 to 29 five slots. Writing a sixth entry to any of them throws
            // IndexOutOfRangeException, so a face that needs more corners also needs a longer row
            // here.
            for (int i = 6; i < 30; i++)
            {
                Handball_Plg_vertices[i] = new int[5];
            }

            // Face 0 lists points 0 to 7 in order, and faces 1 to 5 do the same for the next
            // groups. Eight-sided face k therefore uses points 8k to 8k + 7; for k = 3 that is 24
            // to 31, the x = 100 face.
            Handball_Plg_vertices[0][0] = 0;
            Handball_Plg_vertices[0][1] = 1;
            Handball_Plg_vertices[0][2] = 2;
            Handball_Plg_vertices[0][3] = 3;
            Handball_Plg_vertices[0][4] = 4;
            Handball_Plg_vertices[0][5] = 5;
            Handball_Plg_vertices[0][6] = 6;
            Handball_Plg_vertices[0][7] = 7;

            Handball_Plg_vertices[1][0] = 8;
            Handball_Plg_vertices[1][1] = 9;
            Handball_Plg_vertices[1][2] = 10;
            Handball_Plg_vertices[1][3] = 11;
            Handball_Plg_vertices[1][4] = 12;
            Handball_Plg_vertices[1][5] = 13;
            Handball_Plg_vertices[1][6] = 14;
            Handball_Plg_vertices[1][7] = 15;

            Handball_Plg_vertices[2][0] = 16;
            Handball_Plg_vertices[2][1] = 17;
            Handball_Plg_vertices[2][2] = 18;
            Handball_Plg_vertices[2][3] = 19;
            Handball_Plg_vertices[2][4] = 20;
            Handball_Plg_vertices[2][5] = 21;
            Handball_Plg_vertices[2][6] = 22;
            Handball_Plg_vertices[2][7] = 23;

            Handball_Plg_vertices[3][0] = 24;
            Handball_Plg_vertices[3][1] = 25;
            Handball_Plg_vertices[3][2] = 26;
            Handball_Plg_vertices[3][3] = 27;
            Handball_Plg_vertices[3][4] = 28;
            Handball_Plg_vertices[3][5] = 29;
            Handball_Plg_vertices[3][6] = 30;
            Handball_Plg_vertices[3][7] = 31;

            Handball_Plg_vertices[4][0] = 32;
            Handball_Plg_vertices[4][1] = 33;
            Handball_Plg_vertices[4][2] = 34;
            Handball_Plg_vertices[4][3] = 35;
            Handball_Plg_vertices[4][4] = 36;
            Handball_Plg_vertices[4][5] = 37;
            Handball_Plg_vertices[4][6] = 38;
            Handball_Plg_vertices[4][7] = 39;

            Handball_Plg_vertices[5][0] = 40;
            Handball_Plg_vertices[5][1] = 41;
            Handball_Plg_vertices[5][2] = 42;
            Handball_Plg_vertices[5][3] = 43;
            Handball_Plg_vertices[5][4] = 44;
            Handball_Plg_vertices[5][5] = 45;
            Handball_Plg_vertices[5][6] = 46;
            Handball_Plg_vertices[5][7] = 47;

            // Faces 6 to 13 ring the -y face. Face 6 + j starts at point j of face 0 and ends at
            // point j + 1, with face 13 wrapping from 7 back to 0. Each uses one edge of face 0,
            // one corner and one edge of a side face. Face 6 (0, 48, 46, 45, 1) joins edge 0–1 to
            // the x = -100 edge 46–45 through corner 48.
            Handball_Plg_vertices[6][0] = 0;
            Handball_Plg_vertices[6][1] = 48;
            Handball_Plg_vertices[6][2] = 46;
            Handball_Plg_vertices[6][3] = 45;
            Handball_Plg_vertices[6][4] = 1;

            Handball_Plg_vertices[7][0] = 1;
            Handball_Plg_vertices[7][1] = 45;
            Handball_Plg_vertices[7][2] = 44;
            Handball_Plg_vertices[7][3] = 49;
            Handball_Plg_vertices[7][4] = 2;

            Handball_Plg_vertices[8][0] = 2;
            Handball_Plg_vertices[8][1] = 49;
            Handball_Plg_vertices[8][2] = 16;
            Handball_Plg_vertices[8][3] = 23;
            Handball_Plg_vertices[8][4] = 3;

            Handball_Plg_vertices[9][0] = 3;
            Handball_Plg_vertices[9][1] = 23;
            Handball_Plg_vertices[9][2] = 22;
            Handball_Plg_vertices[9][3] = 50;
            Handball_Plg_vertices[9][4] = 4;

            Handball_Plg_vertices[10][0] = 4;
            Handball_Plg_vertices[10][1] = 50;
            Handball_Plg_vertices[10][2] = 26;
            Handball_Plg_vertices[10][3] = 25;
            Handball_Plg_vertices[10][4] = 5;

            Handball_Plg_vertices[11][0] = 5;
            Handball_Plg_vertices[11][1] = 25;
            Handball_Plg_vertices[11][2] = 24;
            Handball_Plg_vertices[11][3] = 51;
            Handball_Plg_vertices[11][4] = 6;

            Handball_Plg_vertices[12][0] = 6;
            Handball_Plg_vertices[12][1] = 51;
            Handball_Plg_vertices[12][2] = 36;
            Handball_Plg_vertices[12][3] = 35;
            Handball_Plg_vertices[12][4] = 7;

            Handball_Plg_vertices[13][0] = 7;
            Handball_Plg_vertices[13][1] = 35;
            Handball_Plg_vertices[13][2] = 34;
            Handball_Plg_vertices[13][3] = 48;
            Handball_Plg_vertices[13][4] = 0;

            // Faces 14 to 21 ring the y = 100 face the same way: face 14 + j begins at point 8 + j
            // and ends at the next point, with face 21 wrapping back to 8. Face 14 (8, 52, 30, 29,
            // 9) uses corner 52 and the x = 100 edge 30–29.
            Handball_Plg_vertices[14][0] = 8;
            Handball_Plg_vertices[14][1] = 52;
            Handball_Plg_vertices[14][2] = 30;
            Handball_Plg_vertices[14][3] = 29;
            Handball_Plg_vertices[14][4] = 9;

            Handball_Plg_vertices[15][0] = 9;
            Handball_Plg_vertices[15][1] = 29;
            Handball_Plg_vertices[15][2] = 28;
            Handball_Plg_vertices[15][3] = 53;
            Handball_Plg_vertices[15][4] = 10;

            Handball_Plg_vertices[16][0] = 10;
            Handball_Plg_vertices[16][1] = 53;
            Handball_Plg_vertices[16][2] = 20;
            Handball_Plg_vertices[16][3] = 19;
            Handball_Plg_vertices[16][4] = 11;

            Handball_Plg_vertices[17][0] = 11;
            Handball_Plg_vertices[17][1] = 19;
            Handball_Plg_vertices[17][2] = 18;
            Handball_Plg_vertices[17][3] = 54;
            Handball_Plg_vertices[17][4] = 12;

            Handball_Plg_vertices[18][0] = 12;
            Handball_Plg_vertices[18][1] = 54;
            Handball_Plg_vertices[18][2] = 42;
            Handball_Plg_vertices[18][3] = 41;
            Handball_Plg_vertices[18][4] = 13;

            Handball_Plg_vertices[19][0] = 13;
            Handball_Plg_vertices[19][1] = 41;
            Handball_Plg_vertices[19][2] = 40;
            Handball_Plg_vertices[19][3] = 55;
            Handball_Plg_vertices[19][4] = 14;

            Handball_Plg_vertices[20][0] = 14;
            Handball_Plg_vertices[20][1] = 55;
            Handball_Plg_vertices[20][2] = 32;
            Handball_Plg_vertices[20][3] = 39;
            Handball_Plg_vertices[20][4] = 15;

            Handball_Plg_vertices[21][0] = 15;
            Handball_Plg_vertices[21][1] = 39;
            Handball_Plg_vertices[21][2] = 38;
            Handball_Plg_vertices[21][3] = 52;
            Handball_Plg_vertices[21][4] = 8;

            // Faces 22 to 29 fill the belt between the four side faces, one per corner, each
            // listing its corner first: face 22 starts at 48 and face 29 at 55. Face 22 (48, 34,
            // 33, 47, 46) joins the z = -100 edge 34–33 to the x = -100 edge 47–46. Counting all
            // 24 five-sided faces, each corner appears in exactly three.
            Handball_Plg_vertices[22][0] = 48;
            Handball_Plg_vertices[22][1] = 34;
            Handball_Plg_vertices[22][2] = 33;
            Handball_Plg_vertices[22][3] = 47;
            Handball_Plg_vertices[22][4] = 46;

            Handball_Plg_vertices[23][0] = 49;
            Handball_Plg_vertices[23][1] = 44;
            Handball_Plg_vertices[23][2] = 43;
            Handball_Plg_vertices[23][3] = 17;
            Handball_Plg_vertices[23][4] = 16;

            Handball_Plg_vertices[24][0] = 50;
            Handball_Plg_vertices[24][1] = 22;
            Handball_Plg_vertices[24][2] = 21;
            Handball_Plg_vertices[24][3] = 27;
            Handball_Plg_vertices[24][4] = 26;

            Handball_Plg_vertices[25][0] = 51;
            Handball_Plg_vertices[25][1] = 24;
            Handball_Plg_vertices[25][2] = 31;
            Handball_Plg_vertices[25][3] = 37;
            Handball_Plg_vertices[25][4] = 36;

            Handball_Plg_vertices[26][0] = 52;
            Handball_Plg_vertices[26][1] = 38;
            Handball_Plg_vertices[26][2] = 37;
            Handball_Plg_vertices[26][3] = 31;
            Handball_Plg_vertices[26][4] = 30;

            Handball_Plg_vertices[27][0] = 53;
            Handball_Plg_vertices[27][1] = 28;
            Handball_Plg_vertices[27][2] = 27;
            Handball_Plg_vertices[27][3] = 21;
            Handball_Plg_vertices[27][4] = 20;

            Handball_Plg_vertices[28][0] = 54;
            Handball_Plg_vertices[28][1] = 18;
            Handball_Plg_vertices[28][2] = 17;
            Handball_Plg_vertices[28][3] = 43;
            Handball_Plg_vertices[28][4] = 42;

            Handball_Plg_vertices[29][0] = 55;
            Handball_Plg_vertices[29][1] = 40;
            Handball_Plg_vertices[29][2] = 47;
            Handball_Plg_vertices[29][3] = 33;
            Handball_Plg_vertices[29][4] = 32;

            // Variant 1 paints all six eight-sided faces yellow (255, 255, 0). number_of_vertices
            // is 8 for these faces and 5 from face 6 on, matching the row lengths exactly.
            Handball_1_Polygone[0].number_of_vertices = 8;
            Handball_1_Polygone[0].color = Color.FromArgb(255, 255, 0);
            Handball_1_Polygone[0].vertex = Handball_Plg_vertices[0];

            Handball_1_Polygone[1].number_of_vertices = 8;
            Handball_1_Polygone[1].color = Color.FromArgb(255, 255, 0);
            Handball_1_Polygone[1].vertex = Handball_Plg_vertices[1];

            Handball_1_Polygone[2].number_of_vertices = 8;
            Handball_1_Polygone[2].color = Color.FromArgb(255, 255, 0);
            Handball_1_Polygone[2].vertex = Handball_Plg_vertices[2];

            Handball_1_Polygone[3].number_of_vertices = 8;
            Handball_1_Polygone[3].color = Color.FromArgb(255, 255, 0);
            Handball_1_Polygone[3].vertex = Handball_Plg_vertices[3];

            Handball_1_Polygone[4].number_of_vertices = 8;
            Handball_1_Polygone[4].color = Color.FromArgb(255, 255, 0);
            Handball_1_Polygone[4].vertex = Handball_Plg_vertices[4];

            Handball_1_Polygone[5].number_of_vertices = 8;
            Handball_1_Polygone[5].color = Color.FromArgb(255, 255, 0);
            Handball_1_Polygone[5].vertex = Handball_Plg_vertices[5];

            // The ring around the -y face alternates red (255, 0, 0) on the even indices 6, 8, 10
            // and 12 and grey (153, 153, 153) on the odd ones. Consecutive faces share an edge,
            // for example 6 and 7 along 1–45, so neighbours always differ in colour.
            Handball_1_Polygone[6].number_of_vertices = 5;
            Handball_1_Polygone[6].color = Color.FromArgb(255, 0, 0);
            Handball_1_Polygone[6].vertex = Handball_Plg_vertices[6];

            Handball_1_Polygone[7].number_of_vertices = 5;
            Handball_1_Polygone[7].color = Color.FromArgb(153, 153, 153);
            Handball_1_Polygone[7].vertex = Handball_Plg_vertices[7];

            Handball_1_Polygone[8].number_of_vertices = 5;
            Handball_1_Polygone[8].color = Color.FromArgb(255, 0, 0);
            Handball_1_Polygone[8].vertex = Handball_Plg_vertices[8];

            Handball_1_Polygone[9].number_of_vertices = 5;
            Handball_1_Polygone[9].color = Color.FromArgb(153, 153, 153);
            Handball_1_Polygone[9].vertex = Handball_Plg_vertices[9];

            Handball_1_Polygone[10].number_of_vertices = 5;
            Handball_1_Polygone[10].color = Color.FromArgb(255, 0, 0);
            Handball_1_Polygone[10].vertex = Handball_Plg_vertices[10];

            Handball_1_Polygone[11].number_of_vertices = 5;
            Handball_1_Polygone[11].color = Color.FromArgb(153, 153, 153);
            Handball_1_Polygone[11].vertex = Handball_Plg_vertices[11];

            Handball_1_Polygone[12].number_of_vertices = 5;
            Handball_1_Polygone[12].color = Color.FromArgb(255, 0, 0);
            Handball_1_Polygone[12].vertex = Handball_Plg_vertices[12];

            Handball_1_Polygone[13].number_of_vertices = 5;
            Handball_1_Polygone[13].color = Color.FromArgb(153, 153, 153);
            Handball_1_Polygone[13].vertex = Handball_Plg_vertices[13];

            // The ring around the +y face alternates black on even indices and (255, 102, 0) on
            // odd ones, so the two rings look different. Faces 22 to 25 continue this black/orange
            // pair, and faces 26 to 29 return to red and grey.
            Handball_1_Polygone[14].number_of_vertices = 5;
            Handball_1_Polygone[14].color = Color.FromArgb(0, 0, 0);
            Handball_1_Polygone[14].vertex = Handball_Plg_vertices[14];

            Handball_1_Polygone[15].number_of_vertices = 5;
            Handball_1_Polygone[15].color = Color.FromArgb(255, 102, 0);
            Handball_1_Polygone[15].vertex = Handball_Plg_vertices[15];

            Handball_1_Polygone[16].number_of_vertices = 5;
            Handball_1_Polygone[16].color = Color.FromArgb(0, 0, 0);
            Handball_1_Polygone[16].vertex = Handball_Plg_vertices[16];

            Handball_1_Polygone[17].number_of_vertices = 5;
            Handball_1_Polygone[17].color = Color.FromArgb(255, 102, 0);
            Handball_1_Polygone[17].vertex = Handball_Plg_vertices[17];

            Handball_1_Polygone[18].number_of_vertices = 5;
            Handball_1_Polygone[18].color = Color.FromArgb(0, 0, 0);
            Handball_1_Polygone[18].vertex = Handball_Plg_vertices[18];

            Handball_1_Polygone[19].number_of_vertices = 5;
            Handball_1_Polygone[19].color = Color.FromArgb(255, 102, 0);
            Handball_1_Polygone[19].vertex = Handball_Plg_vertices[19];

            Handball_1_Polygone[20].number_of_vertices = 5;
            Handball_1_Polygone[20].color = Color.FromArgb(0, 0, 0);
            Handball_1_Polygone[20].vertex = Handball_Plg_vertices[20];

            Handball_1_Polygone[21].number_of_vertices = 5;
            Handball_1_Polygone[21].color = Color.FromArgb(255, 102, 0);
            Handball_1_Polygone[21].vertex = Handball_Plg_vertices[21];

            Handball_1_Polygone[22].number_of_vertices = 5;
            Handball_1_Polygone[22].color = Color.FromArgb(0, 0, 0);
            Handball_1_Polygone[22].vertex = Handball_Plg_vertices[22];

            Handball_1_Polygone[23].number_of_vertices = 5;
            Handball_1_Polygone[23].color = Color.FromArgb(255, 102, 0);
            Handball_1_Polygone[23].vertex = Handball_Plg_vertices[23];

            Handball_1_Polygone[24].number_of_vertices = 5;
            Handball_1_Polygone[24].color = Color.FromArgb(0, 0, 0);
            Handball_1_Polygone[24].vertex = Handball_Plg_vertices[24];

            Handball_1_Polygone[25].number_of_vertices = 5;
            Handball_1_Polygone[25].color = Color.FromArgb(255, 102, 0);
            Handball_1_Polygone[25].vertex = Handball_Plg_vertices[25];

            Handball_1_Polygone[26].number_of_vertices = 5;
            Handball_1_Polygone[26].color = Color.FromArgb(255, 0, 0);
            Handball_1_Polygone[26].vertex = Handball_Plg_vertices[26];

            Handball_1_Polygone[27].number_of_vertices = 5;
            Handball_1_Polygone[27].color = Color.FromArgb(153, 153, 153);
            Handball_1_Polygone[27].vertex = Handball_Plg_vertices[27];

            Handball_1_Polygone[28].number_of_vertices = 5;
            Handball_1_Polygone[28].color = Color.FromArgb(255, 0, 0);
            Handball_1_Polygone[28].vertex = Handball_Plg_vertices[28];

            Handball_1_Polygone[29].number_of_vertices = 5;
            Handball_1_Polygone[29].color = Color.FromArgb(153, 153, 153);
            Handball_1_Polygone[29].vertex = Handball_Plg_vertices[29];

            // Variant 2 gives the eight-sided faces two greens by index parity: faces 0, 2 and 4
            // get (153, 204, 0) and faces 1, 3 and 5 get (102, 204, 0). The five-sided faces use
            // (204, 0, b): b is 204 or 51 around the -y face and on faces 26 to 29, and 153 or 102
            // around the +y face and on faces 22 to 25.
            Handball_2_Polygone[0].number_of_vertices = 8;
            Handball_2_Polygone[0].color = Color.FromArgb(153, 204, 0);
            Handball_2_Polygone[0].vertex = Handball_Plg_vertices[0];

            Handball_2_Polygone[1].number_of_vertices = 8;
            Handball_2_Polygone[1].color = Color.FromArgb(102, 204, 0);
            Handball_2_Polygone[1].vertex = Handball_Plg_vertices[1];

            Handball_2_Polygone[2].number_of_vertices = 8;
            Handball_2_Polygone[2].color = Color.FromArgb(153, 204, 0);
            Handball_2_Polygone[2].vertex = Handball_Plg_vertices[2];

            Handball_2_Polygone[3].number_of_vertices = 8;
            Handball_2_Polygone[3].color = Color.FromArgb(102, 204, 0);
            Handball_2_Polygone[3].vertex = Handball_Plg_vertices[3];

            Handball_2_Polygone[4].number_of_vertices = 8;
            Handball_2_Polygone[4].color = Color.FromArgb(153, 204, 0);
            Handball_2_Polygone[4].vertex = Handball_Plg_vertices[4];

            Handball_2_Polygone[5].number_of_vertices = 8;
            Handball_2_Polygone[5].color = Color.FromArgb(102, 204, 0);
            Handball_2_Polygone[5].vertex = Handball_Plg_vertices[5];

            Handball_2_Polygone[6].number_of_vertices = 5;
            Handball_2_Polygone[6].color = Color.FromArgb(204, 0, 204);
            Handball_2_Polygone[6].vertex = Handball_Plg_vertices[6];

            Handball_2_Polygone[7].number_of_vertices = 5;
            Handball_2_Polygone[7].color = Color.FromArgb(204, 0, 51);
            Handball_2_Polygone[7].vertex = Handball_Plg_vertices[7];

            Handball_2_Polygone[8].number_of_vertices = 5;
            Handball_2_Polygone[8].color = Color.FromArgb(204, 0, 204);
            Handball_2_Polygone[8].vertex = Handball_Plg_vertices[8];

            Handball_2_Polygone[9].number_of_vertices = 5;
            Handball_2_Polygone[9].color = Color.FromArgb(204, 0, 51);
            Handball_2_Polygone[9].vertex = Handball_Plg_vertices[9];

            Handball_2_Polygone[10].number_of_vertices = 5;
            Handball_2_Polygone[10].color = Color.FromArgb(204, 0, 204);
            Handball_2_Polygone[10].vertex = Handball_Plg_vertices[10];

            Handball_2_Polygone[11].number_of_vertices = 5;
            Handball_2_Polygone[11].color = Color.FromArgb(204, 0, 51);
            Handball_2_Polygone[11].vertex = Handball_Plg_vertices[11];

            Handball_2_Polygone[12].number_of_vertices = 5;
            Handball_2_Polygone[12].color = Color.FromArgb(204, 0, 204);
            Handball_2_Polygone[12].vertex = Handball_Plg_vertices[12];

            Handball_2_Polygone[13].number_of_vertices = 5;
            Handball_2_Polygone[13].color = Color.FromArgb(204, 0, 51);
            Handball_2_Polygone[13].vertex = Handball_Plg_vertices[13];

            Handball_2_Polygone[14].number_of_vertices = 5;
            Handball_2_Polygone[14].color = Color.FromArgb(204, 0, 153);
            Handball_2_Polygone[14].vertex = Handball_Plg_vertices[14];

            Handball_2_Polygone[15].number_of_vertices = 5;
            Handball_2_Polygone[15].color = Color.FromArgb(204, 0, 102);
            Handball_2_Polygone[15].vertex = Handball_Plg_vertices[15];

            Handball_2_Polygone[16].number_of_vertices = 5;
            Handball_2_Polygone[16].color = Color.FromArgb(204, 0, 153);
            Handball_2_Polygone[16].vertex = Handball_Plg_vertices[16];

            Handball_2_Polygone[17].number_of_vertices = 5;
            Handball_2_Polygone[17].color = Color.FromArgb(204, 0, 102);
            Handball_2_Polygone[17].vertex = Handball_Plg_vertices[17];

            Handball_2_Polygone[18].number_of_vertices = 5;
            Handball_2_Polygone[18].color = Color.FromArgb(204, 0, 153);
            Handball_2_Polygone[18].vertex = Handball_Plg_vertices[18];

            Handball_2_Polygone[19].number_of_vertices = 5;
            Handball_2_Polygone[19].color = Color.FromArgb(204, 0, 102);
            Handball_2_Polygone[19].vertex = Handball_Plg_vertices[19];

            Handball_2_Polygone[20].number_of_vertices = 5;
            Handball_2_Polygone[20].color = Color.FromArgb(204, 0, 153);
            Handball_2_Polygone[20].vertex = Handball_Plg_vertices[20];

            Handball_2_Polygone[21].number_of_vertices = 5;
            Handball_2_Polygone[21].color = Color.FromArgb(204, 0, 102);
            Handball_2_Polygone[21].vertex = Handball_Plg_vertices[21];

            Handball_2_Polygone[22].number_of_vertices = 5;
            Handball_2_Polygone[22].color = Color.FromArgb(204, 0, 102);
            Handball_2_Polygone[22].vertex = Handball_Plg_vertices[22];

            Handball_2_Polygone[23].number_of_vertices = 5;
            Handball_2_Polygone[23].color = Color.FromArgb(204, 0, 153);
            Handball_2_Polygone[23].vertex = Handball_Plg_vertices[23];

            Handball_2_Polygone[24].number_of_vertices = 5;
            Handball_2_Polygone[24].color = Color.FromArgb(204, 0, 102);
            Handball_2_Polygone[24].vertex = Handball_Plg_vertices[24];

            Handball_2_Polygone[25].number_of_vertices = 5;
            Handball_2_Polygone[25].color = Color.FromArgb(204, 0, 153);
            Handball_2_Polygone[25].vertex = Handball_Plg_vertices[25];

            Handball_2_Polygone[26].number_of_vertices = 5;
            Handball_2_Polygone[26].color = Color.FromArgb(204, 0, 204);
            Handball_2_Polygone[26].vertex = Handball_Plg_vertices[26];

            Handball_2_Polygone[27].number_of_vertices = 5;
            Handball_2_Polygone[27].color = Color.FromArgb(204, 0, 51);
            Handball_2_Polygone[27].vertex = Handball_Plg_vertices[27];

            Handball_2_Polygone[28].number_of_vertices = 5;
            Handball_2_Polygone[28].color = Color.FromArgb(204, 0, 204);
            Handball_2_Polygone[28].vertex = Handball_Plg_vertices[28];

            Handball_2_Polygone[29].number_of_vertices = 5;
            Handball_2_Polygone[29].color = Color.FromArgb(204, 0, 51);
            Handball_2_Polygone[29].vertex = Handball_Plg_vertices[29];

            // Variant 3 follows the same layout in warm and green tones. The eight-sided faces
            // alternate (255, 204, 0) and (255, 153, 0). The -y ring and faces 26 to 29 alternate
            // (255, 255, 0) and (204, 255, 0), and the +y ring and faces 22 to 25 alternate (102,
            // 255, 0) and (0, 255, 102).
            Handball_3_Polygone[0].number_of_vertices = 8;
            Handball_3_Polygone[0].color = Color.FromArgb(255, 204, 0);
            Handball_3_Polygone[0].vertex = Handball_Plg_vertices[0];

            Handball_3_Polygone[1].number_of_vertices = 8;
            Handball_3_Polygone[1].color = Color.FromArgb(255, 153, 0);
            Handball_3_Polygone[1].vertex = Handball_Plg_vertices[1];

            Handball_3_Polygone[2].number_of_vertices = 8;
            Handball_3_Polygone[2].color = Color.FromArgb(255, 204, 0);
            Handball_3_Polygone[2].vertex = Handball_Plg_vertices[2];

            Handball_3_Polygone[3].number_of_vertices = 8;
            Handball_3_Polygone[3].color = Color.FromArgb(255, 153, 0);
            Handball_3_Polygone[3].vertex = Handball_Plg_vertices[3];

            Handball_3_Polygone[4].number_of_vertices = 8;
            Handball_3_Polygone[4].color = Color.FromArgb(255, 204, 0);
            Handball_3_Polygone[4].vertex = Handball_Plg_vertices[4];

            Handball_3_Polygone[5].number_of_vertices = 8;
            Handball_3_Polygone[5].color = Color.FromArgb(255, 153, 0);
            Handball_3_Polygone[5].vertex = Handball_Plg_vertices[5];

            Handball_3_Polygone[6].number_of_vertices = 5;
            Handball_3_Polygone[6].color = Color.FromArgb(255, 255, 0);
            Handball_3_Polygone[6].vertex = Handball_Plg_vertices[6];

            Handball_3_Polygone[7].number_of_vertices = 5;
            Handball_3_Polygone[7].color = Color.FromArgb(204, 255, 0);
            Handball_3_Polygone[7].vertex = Handball_Plg_vertices[7];

            Handball_3_Polygone[8].number_of_vertices = 5;
            Handball_3_Polygone[8].color = Color.FromArgb(255, 255, 0);
            Handball_3_Polygone[8].vertex = Handball_Plg_vertices[8];

            Handball_3_Polygone[9].number_of_vertices = 5;
            Handball_3_Polygone[9].color = Color.FromArgb(204, 255, 0);
            Handball_3_Polygone[9].vertex = Handball_Plg_vertices[9];

            Handball_3_Polygone[10].number_of_vertices = 5;
            Handball_3_Polygone[10].color = Color.FromArgb(255, 255, 0);
            Handball_3_Polygone[10].vertex = Handball_Plg_vertices[10];

            Handball_3_Polygone[11].number_of_vertices = 5;
            Handball_3_Polygone[11].color = Color.FromArgb(204, 255, 0);
            Handball_3_Polygone[11].vertex = Handball_Plg_vertices[11];

            Handball_3_Polygone[12].number_of_vertices = 5;
            Handball_3_Polygone[12].color = Color.FromArgb(255, 255, 0);
            Handball_3_Polygone[12].vertex = Handball_Plg_vertices[12];

            Handball_3_Polygone[13].number_of_vertices = 5;
            Handball_3_Polygone[13].color = Color.FromArgb(204, 255, 0);
            Handball_3_Polygone[13].vertex = Handball_Plg_vertices[13];

            Handball_3_Polygone[14].number_of_vertices = 5;
            Handball_3_Polygone[14].color = Color.FromArgb(102, 255, 0);
            Handball_3_Polygone[14].vertex = Handball_Plg_vertices[14];

            Handball_3_Polygone[15].number_of_vertices = 5;
            Handball_3_Polygone[15].color = Color.FromArgb(0, 255, 102);
            Handball_3_Polygone[15].vertex = Handball_Plg_vertices[15];

            Handball_3_Polygone[16].number_of_vertices = 5;
            Handball_3_Polygone[16].color = Color.FromArgb(102, 255, 0);
            Handball_3_Polygone[16].vertex = Handball_Plg_vertices[16];

            Handball_3_Polygone[17].number_of_vertices = 5;
            Handball_3_Polygone[17].color = Color.FromArgb(0, 255, 102);
            Handball_3_Polygone[17].vertex = Handball_Plg_vertices[17];

            Handball_3_Polygone[18].number_of_vertices = 5;
            Handball_3_Polygone[18].color = Color.FromArgb(102, 255, 0);
            Handball_3_Polygone[18].vertex = Handball_Plg_vertices[18];

            Handball_3_Polygone[19].number_of_vertices = 5;
            Handball_3_Polygone[19].color = Color.FromArgb(0, 255, 102);
            Handball_3_Polygone[19].vertex = Handball_Plg_vertices[19];

            Handball_3_Polygone[20].number_of_vertices = 5;
            Handball_3_Polygone[20].color = Color.FromArgb(102, 255, 0);
            Handball_3_Polygone[20].vertex = Handball_Plg_vertices[20];

            Handball_3_Polygone[21].number_of_vertices = 5;
            Handball_3_Polygone[21].color = Color.FromArgb(0, 255, 102);
            Handball_3_Polygone[21].vertex = Handball_Plg_vertices[21];

            Handball_3_Polygone[22].number_of_vertices = 5;
            Handball_3_Polygone[22].color = Color.FromArgb(102, 255, 0);
            Handball_3_Polygone[22].vertex = Handball_Plg_vertices[22];

            Handball_3_Polygone[23].number_of_vertices = 5;
            Handball_3_Polygone[23].color = Color.FromArgb(0, 255, 102);
            Handball_3_Polygone[23].vertex = Handball_Plg_vertices[23];

            Handball_3_Polygone[24].number_of_vertices = 5;
            Handball_3_Polygone[24].color = Color.FromArgb(102, 255, 0);
            Handball_3_Polygone[24].vertex = Handball_Plg_vertices[24];

            Handball_3_Polygone[25].number_of_vertices = 5;
            Handball_3_Polygone[25].color = Color.FromArgb(0, 255, 102);
            Handball_3_Polygone[25].vertex = Handball_Plg_vertices[25];

            Handball_3_Polygone[26].number_of_vertices = 5;
            Handball_3_Polygone[26].color = Color.FromArgb(255, 255, 0);
            Handball_3_Polygone[26].vertex = Handball_Plg_vertices[26];

            Handball_3_Polygone[27].number_of_vertices = 5;
            Handball_3_Polygone[27].color = Color.FromArgb(204, 255, 0);
            Handball_3_Polygone[27].vertex = Handball_Plg_vertices[27];

            Handball_3_Polygone[28].number_of_vertices = 5;
            Handball_3_Polygone[28].color = Color.FromArgb(255, 255, 0);
            Handball_3_Polygone[28].vertex = Handball_Plg_vertices[28];

            Handball_3_Polygone[29].number_of_vertices = 5;
            Handball_3_Polygone[29].color = Color.FromArgb(204, 255, 0);
            Handball_3_Polygone[29].vertex = Handball_Plg_vertices[29];

            // Variant 4 uses cyan tones. The eight-sided faces alternate (204, 255, 255) and (102,
            // 255, 255), the -y ring alternates (0, 255, 204) and (0, 204, 255), and the +y ring
            // and faces 22 to 25 alternate (0, 255, 255) and (0, 153, 255).
            Handball_4_Polygone[0].number_of_vertices = 8;
            Handball_4_Polygone[0].color = Color.FromArgb(204, 255, 255);
            Handball_4_Polygone[0].vertex = Handball_Plg_vertices[0];

            Handball_4_Polygone[1].number_of_vertices = 8;
            Handball_4_Polygone[1].color = Color.FromArgb(102, 255, 255);
            Handball_4_Polygone[1].vertex = Handball_Plg_vertices[1];

            Handball_4_Polygone[2].number_of_vertices = 8;
            Handball_4_Polygone[2].color = Color.FromArgb(204, 255, 255);
            Handball_4_Polygone[2].vertex = Handball_Plg_vertices[2];

            Handball_4_Polygone[3].number_of_vertices = 8;
            Handball_4_Polygone[3].color = Color.FromArgb(102, 255, 255);
            Handball_4_Polygone[3].vertex = Handball_Plg_vertices[3];

            Handball_4_Polygone[4].number_of_vertices = 8;
            Handball_4_Polygone[4].color = Color.FromArgb(204, 255, 255);
            Handball_4_Polygone[4].vertex = Handball_Plg_vertices[4];

            Handball_4_Polygone[5].number_of_vertices = 8;
            Handball_4_Polygone[5].color = Color.FromArgb(102, 255, 255);
            Handball_4_Polygone[5].vertex = Handball_Plg_vertices[5];

            Handball_4_Polygone[6].number_of_vertices = 5;
            Handball_4_Polygone[6].color = Color.FromArgb(0, 255, 204);
            Handball_4_Polygone[6].vertex = Handball_Plg_vertices[6];

            Handball_4_Polygone[7].number_of_vertices = 5;
            Handball_4_Polygone[7].color = Color.FromArgb(0, 204, 255);
            Handball_4_Polygone[7].vertex = Handball_Plg_vertices[7];

            Handball_4_Polygone[8].number_of_vertices = 5;
            Handball_4_Polygone[8].color = Color.FromArgb(0, 255, 204);
            Handball_4_Polygone[8].vertex = Handball_Plg_vertices[8];

            Handball_4_Polygone[9].number_of_vertices = 5;
            Handball_4_Polygone[9].color = Color.FromArgb(0, 204, 255);
            Handball_4_Polygone[9].vertex = Handball_Plg_vertices[9];

            Handball_4_Polygone[10].number_of_vertices = 5;
            Handball_4_Polygone[10].color = Color.FromArgb(0, 255, 204);
            Handball_4_Polygone[10].vertex = Handball_Plg_vertices[10];

            Handball_4_Polygone[11].number_of_vertices = 5;
            Handball_4_Polygone[11].color = Color.FromArgb(0, 204, 255);
            Handball_4_Polygone[11].vertex = Handball_Plg_vertices[11];

            Handball_4_Polygone[12].number_of_vertices = 5;
            Handball_4_Polygone[12].color = Color.FromArgb(0, 255, 204);
            Handball_4_Polygone[12].vertex = Handball_Plg_vertices[12];

            Handball_4_Polygone[13].number_of_vertices = 5;
            Handball_4_Polygone[13].color = Color.FromArgb(0, 204, 255);
            Handball_4_Polygone[13].vertex = Handball_Plg_vertices[13];

            Handball_4_Polygone[14].number_of_vertices = 5;
            Handball_4_Polygone[14].color = Color.FromArgb(0, 255, 255);
            Handball_4_Polygone[14].vertex = Handball_Plg_vertices[14];

            Handball_4_Polygone[15].number_of_vertices = 5;
            Handball_4_Polygone[15].color = Color.FromArgb(0, 153, 255);
            Handball_4_Polygone[15].vertex = Handball_Plg_vertices[15];

            Handball_4_Polygone[16].number_of_vertices = 5;
            Handball_4_Polygone[16].color = Color.FromArgb(0, 255, 255);
            Handball_4_Polygone[16].vertex = Handball_Plg_vertices[16];

            Handball_4_Polygone[17].number_of_vertices = 5;
            Handball_4_Polygone[17].color = Color.FromArgb(0, 153, 255);
            Handball_4_Polygone[17].vertex = Handball_Plg_vertices[17];

            Handball_4_Polygone[18].number_of_vertices = 5;
            Handball_4_Polygone[18].color = Color.FromArgb(0, 255, 255);
            Handball_4_Polygone[18].vertex = Handball_Plg_vertices[18];

            Handball_4_Polygone[19].number_of_vertices = 5;
            Handball_4_Polygone[19].color = Color.FromArgb(0, 153, 255);
            Handball_4_Polygone[19].vertex = Handball_Plg_vertices[19];

            Handball_4_Polygone[20].number_of_vertices = 5;
            Handball_4_Polygone[20].color = Color.FromArgb(0, 255, 255);
            Handball_4_Polygone[20].vertex = Handball_Plg_vertices[20];

            Handball_4_Polygone[21].number_of_vertices = 5;
            Handball_4_Polygone[21].color = Color.FromArgb(0, 153, 255);
            Handball_4_Polygone[21].vertex = Handball_Plg_vertices[21];

            Handball_4_Polygone[22].number_of_vertices = 5;
            Handball_4_Polygone[22].color = Color.FromArgb(0, 255, 255);
            Handball_4_Polygone[22].vertex = Handball_Plg_vertices[22];

            Handball_4_Polygone[23].number_of_vertices = 5;
            Handball_4_Polygone[23].color = Color.FromArgb(0, 153, 255);
            Handball_4_Polygone[23].vertex = Handball_Plg_vertices[23];

            Handball_4_Polygone[24].number_of_vertices = 5;
            Handball_4_Polygone[24].color = Color.FromArgb(0, 255, 255);
            Handball_4_Polygone[24].vertex = Handball_Plg_vertices[24];

            Handball_4_Polygone[25].number_of_vertices = 5;
            Handball_4_Polygone[25].color = Color.FromArgb(0, 153, 255);
            Handball_4_Polygone[25].vertex = Handball_Plg_vertices[25];

            Handball_4_Polygone[26].number_of_vertices = 5;
            Handball_4_Polygone[26].color = Color.FromArgb(0, 204, 255);
            Handball_4_Polygone[26].vertex = Handball_Plg_vertices[26];

            Handball_4_Polygone[27].number_of_vertices = 5;
            Handball_4_Polygone[27].color = Color.FromArgb(0, 255, 204);
            Handball_4_Polygone[27].vertex = Handball_Plg_vertices[27];

            Handball_4_Polygone[28].number_of_vertices = 5;
            Handball_4_Polygone[28].color = Color.FromArgb(0, 255, 255);
            Handball_4_Polygone[28].vertex = Handball_Plg_vertices[28];

            Handball_4_Polygone[29].number_of_vertices = 5;
            Handball_4_Polygone[29].color = Color.FromArgb(0, 153, 255);
            Handball_4_Polygone[29].vertex = Handball_Plg_vertices[29];

            #endregion
            
            // Each Fussball entry gets 60 points and 32 polygons, the exact array sizes. Both
            // counts are separate literals, so adding a point or face means changing the
            // declaration, the fill loops and these four lines together. All four entries hold the
            // same Fussball_vertices array, so a change to one point's lx, ly or lz shows in every
            // variant.
            Objekte[0].number_of_vertices = 60; Objekte[0].number_of_polygons = 32; Objekte[0].polygon = Fussball_1_Polygone; Objekte[0].vertex = Fussball_vertices;
            Objekte[1].number_of_vertices = 60; Objekte[1].number_of_polygons = 32; Objekte[1].polygon = Fussball_2_Polygone; Objekte[1].vertex = Fussball_vertices;
            Objekte[2].number_of_vertices = 60; Objekte[2].number_of_polygons = 32; Objekte[2].polygon = Fussball_3_Polygone; Objekte[2].vertex = Fussball_vertices;
            Objekte[3].number_of_vertices = 60; Objekte[3].number_of_polygons = 32; Objekte[3].polygon = Fussball_4_Polygone; Objekte[3].vertex = Fussball_vertices;
            
            // The Kugel entries 4 to 7 use 58 points and 64 polygons. Only the polygon array
            // differs between them, so choosing a variant changes the colours and nothing else.
            Objekte[4].number_of_vertices = 58; Objekte[4].number_of_polygons = 64; Objekte[4].polygon = Kugel_1_Polygone; Objekte[4].vertex = Kugel_vertices;
            Objekte[5].number_of_vertices = 58; Objekte[5].number_of_polygons = 64; Objekte[5].polygon = Kugel_2_Polygone; Objekte[5].vertex = Kugel_vertices;
            Objekte[6].number_of_vertices = 58; Objekte[6].number_of_polygons = 64; Objekte[6].polygon = Kugel_3_Polygone; Objekte[6].vertex = Kugel_vertices;
            Objekte[7].number_of_vertices = 58; Objekte[7].number_of_polygons = 64; Objekte[7].polygon = Kugel_4_Polygone; Objekte[7].vertex = Kugel_vertices;
            
            // The Handball entries 8 to 11 use 56 points and 30 polygons. By the index rule,
            // Handball variant 2 sits at 4 × 2 + 1 = 9, which holds Handball_2_Polygone.
            Objekte[8].number_of_vertices = 56; Objekte[8].number_of_polygons = 30; Objekte[8].polygon = Handball_1_Polygone; Objekte[8].vertex = Handball_vertices;
            Objekte[9].number_of_vertices = 56; Objekte[9].number_of_polygons = 30; Objekte[9].polygon = Handball_2_Polygone; Objekte[9].vertex = Handball_vertices;
            Objekte[10].number_of_vertices = 56; Objekte[10].number_of_polygons = 30; Objekte[10].polygon = Handball_3_Polygone; Objekte[10].vertex = Handball_vertices;
            Objekte[11].number_of_vertices = 56; Objekte[11].number_of_polygons = 30; Objekte[11].polygon = Handball_4_Polygone; Objekte[11].vertex = Handball_vertices;
           

        }

    }
}
