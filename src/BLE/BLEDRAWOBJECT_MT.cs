/*
 * Builds four fixed polyhedral ball meshes in the constructor and registers twelve coloured
 * variants of them in Objekte. Each model is built in the same order. First every vertex gets lt
 * and wt of 1, then its lx, ly, lz coordinates are written. Next the rows of the face index table
 * are allocated and filled. Last comes one sbpolygon array per colour scheme, whose entries pair a
 * corner count and a colour with a shared index row. Each Objekte slot then gets one polygon array
 * plus the model's vertex array, so all colour variants of a shape share coordinates and index
 * rows and differ only in colour.
 */

namespace BLE
{
    public partial class BLEDRAWOBJECT_MT
    {
        /////------------"Footballobject"--------------------
        public sbvertex[] Fussball_vertices = new sbvertex[60];
        /// <summary>
        /// Face table of the football: 32 rows, one per face, each row a list of indices into
        /// Fussball_vertices. The constructor gives every row length 6, so pentagon rows carry one
        /// spare slot that keeps its default 0. The same row objects are handed to all four
        /// Fussball_n_Polygone arrays, because an int[] is a reference type. Editing an index
        /// through any one scheme therefore changes the outline in every scheme.
        /// </summary>
        int[][] Fussball_Plg_vertices = new int[32][];
        /// <summary>
        /// Football colour scheme 1, used by Objekte[0]: pentagons (0,0,255), hexagons (255,204,0).
        /// Each entry's vertex field refers to a row of Fussball_Plg_vertices instead of owning its
        /// own indices, so this array holds only counts, colours and references.
        /// </summary>
        public sbpolygon[] Fussball_1_Polygone = new sbpolygon[32];
        /// <summary>
        /// Football scheme 2, used by Objekte[1]: pentagons black, hexagons (254,254,254). The 32
        /// faces are in the same order as in scheme 1, so entry k here and entry k in any other
        /// football scheme always name the same outline.
        /// </summary>
        public sbpolygon[] Fussball_2_Polygone = new sbpolygon[32];
        /// <summary>
        /// Football scheme 3, used by Objekte[2]. The two cap pentagons 0 and 16 and the ten
        /// middle-band hexagons are (255,255,0). The other ten pentagons are (255,0,0), and the ten
        /// hexagons ringing the caps are black.
        /// </summary>
        public sbpolygon[] Fussball_3_Polygone = new sbpolygon[32];
        /// <summary>
        /// Football scheme 4, used by Objekte[3]: the same split as scheme 3. The yellow faces
        /// become (254,254,254) and the black ring hexagons become (0,0,255), while the ten non-cap
        /// pentagons stay (255,0,0).
        /// </summary>
        public sbpolygon[] Fussball_4_Polygone = new sbpolygon[32];
        /////------------End of "Footballobject"----------------

        /////------------"Kugelobject"--------------------
        public sbvertex[] Kugel_vertices = new sbvertex[58];
        /// <summary>
        /// Face table of the sphere: 64 rows of length 4. Sixteen faces are triangles that use only
        /// slots 0 to 2 and leave slot 3 at 0. Every one of these triangles touches vertex 4 or
        /// vertex 12.
        /// </summary>
        int[][] Kugel_Plg_vertices = new int[64][];
        /// <summary>
        /// Sphere scheme 1, used by Objekte[4]. Colours are mirrored along the equator, so faces
        /// the same number of steps from vertex 4 or vertex 12 share a colour. Triangles at vertex
        /// 4 are black and those at vertex 12 are (254,254,254).
        /// </summary>
        public sbpolygon[] Kugel_1_Polygone = new sbpolygon[64];
        /// <summary>
        /// Sphere scheme 2, used by Objekte[5]. The faces fall into sixteen groups of four, each
        /// painted one colour, and some colours recur in two groups. Most groups are four
        /// consecutive indices. Faces 30 and 31 instead join 20 to 22 and 27 to 29.
        /// </summary>
        public sbpolygon[] Kugel_2_Polygone = new sbpolygon[64];
        /// <summary>
        /// Sphere scheme 3, used by Objekte[6]: a ground colour of (128,255,255) with single faces
        /// picked out in (0,255,0), (0,0,255), (255,255,0) and (255,128,0), and faces 11, 26 and 36
        /// in (143,255,255).
        /// </summary>
        public sbpolygon[] Kugel_3_Polygone = new sbpolygon[64];
        /// <summary>
        /// Sphere scheme 4, used by Objekte[7]: the same sixteen four-face groups as scheme 2, but
        /// every group has its own colour and none repeats. Switching between schemes 2 and 4
        /// therefore recolours whole groups without moving their boundaries.
        /// </summary>
        public sbpolygon[] Kugel_4_Polygone = new sbpolygon[64];

        /////------------End of "Kugelobject"----------------

        /////------------"Achteckballobject"--------------------
        public sbvertex[] Achteckball_vertices = new sbvertex[56];
        /// <summary>
        /// Face table of the octagonal ball. Rows 0 to 5 are octagons with 8 slots and rows 6 to 29
        /// are pentagons with 5 slots. Every row is filled to its length, so unlike the football
        /// and sphere there are no spare zero slots.
        /// </summary>
        int[][] Achteckball_Plg_vertices = new int[30][];
        /// <summary>
        /// Octagonal-ball scheme 1, used by Objekte[8]: octagons (255,255,0), and pentagons in two
        /// alternating colour pairs, red and grey on one set, black and orange on the other.
        /// </summary>
        public sbpolygon[] Achteckball_1_Polygone = new sbpolygon[30];
        /// <summary>
        /// Octagonal-ball scheme 2, used by Objekte[9]: octagons alternate between two greens by
        /// index parity, and pentagons use four shades that all have red 204, green 0 and a varying
        /// blue.
        /// </summary>
        public sbpolygon[] Achteckball_2_Polygone = new sbpolygon[30];
        /////------------End of "Achteckballobject"----------------

        /////------------"Viereckballobject"--------------------
        public sbvertex[] Viereckball_vertices = new sbvertex[12];
        /// <summary>
        /// Face table of the cube-based ball. Rows 0 to 5 are squares with 4 slots and rows 6 to 13
        /// are triangles with 3 slots. Each row is filled exactly, so a corner count larger than
        /// the row length would index past its end.
        /// </summary>
        int[][] Viereckball_Plg_vertices = new int[14][];
        /// <summary>
        /// Colours used by Objekte[10]: squares alternate (255,204,0) and (255,153,0), triangles
        /// alternate (255,255,0) and (204,255,0).
        /// </summary>
        public sbpolygon[] Viereckball_3_Polygone = new sbpolygon[14];
        /// <summary>
        /// Colours used by Objekte[11]: squares alternate (204,255,255) and (102,255,255),
        /// triangles alternate (0,255,204) and (0,204,255).
        /// </summary>
        public sbpolygon[] Viereckball_4_Polygone = new sbpolygon[14];
        /////------------End of "Viereckballobject"----------------
        sbobject[] Objekte = new sbobject[12];

        /// <summary>
        /// Five 4×4 float arrays, allocated for each instance with every element 0; the constructor
        /// below does not write them, so they are still all zero when it returns.
        /// </summary>
        float[,] matrix = new float[4, 4];
        float[,] smat = new float[4, 4];
        float[,] xmat = new float[4, 4];
        float[,] ymat = new float[4, 4];
        float[,] zmat = new float[4, 4];

        /// <summary>
        /// Integer 4×4 arrays alongside the float ones, likewise allocated per instance and left at
        /// 0 by the constructor.
        /// </summary>
        int[,] int_matrix = new int[4, 4];
        int[,] int_smat = new int[4, 4];
        int[,] int_xmat = new int[4, 4];
        int[,] int_ymat = new int[4, 4];
        int[,] int_zmat = new int[4, 4];

        /// <summary>
        /// Fills every mesh and the Objekte table from literal data in one pass. Nothing in the
        /// body reads the three parameters, so the mesh data is the same for any arguments and
        /// cannot fail on them. Each new instance allocates and fills its own copies of all arrays,
        /// so two instances never share vertex or face data.
        /// </summary>
        public BLEDRAWOBJECT_MT(zenraTra.BASIS_GLOBALS BasisGlobals, BLOCKER_GLOBALS BLEbenenGlobals, BLOCKER_PROCS BLEbenen_Procs)
        {
            // Keeps the passed globals in BGlobals and BLEGlobals; the mesh setup that follows
            // does not use them, so these two assignments could sit anywhere in the body.
            BGlobals = BasisGlobals;
            BLEGlobals = BLEbenenGlobals;

            /////------------"Footballobject"--------------------
            for (int FussInitvert = 0; FussInitvert < 60; FussInitvert++)
            {
                // Every football vertex gets lt and wt of 1 before its coordinates are written.
                // The coordinate lines below never touch these two fields, so the 1 set here is
                // what each vertex keeps. Fields are written straight into array slots, with no
                // object created first. Under the language rules that relies on sbvertex being a
                // value type, whose slots start as zeroed instances instead of null.
                Fussball_vertices[FussInitvert].lt = 1;
                Fussball_vertices[FussInitvert].wt = 1;
            }

            // Each line sets one vertex as lx, ly, lz. Vertices 0 to 4 form the pentagon at the
            // low end of y, with ly from −100 to −104. Across the whole football, lx runs from
            // −108 to 108, ly from −104 to 108 and lz from −100 to 100.
            Fussball_vertices[0].lx = -35; Fussball_vertices[0].ly = -104; Fussball_vertices[0].lz = -11;
            Fussball_vertices[1].lx = -22; Fussball_vertices[1].ly = -100; Fussball_vertices[1].lz = 24;
            Fussball_vertices[2].lx = 22; Fussball_vertices[2].ly = -100; Fussball_vertices[2].lz = 24;
            Fussball_vertices[3].lx = 35; Fussball_vertices[3].ly = -104; Fussball_vertices[3].lz = -11;
            // Vertex 4 at (0, −103, −37) is the only corner of the low pentagon on lx = 0. The
            // other four pair up by the sign of lx: 0 and 3 are (∓35, −104, −11), and 1 and 2 are
            // (∓22, −100, 24).
            Fussball_vertices[4].lx = 0; Fussball_vertices[4].ly = -103; Fussball_vertices[4].lz = -37;
            // Vertices 5 to 15 lie on the positive-z side, with lz from 62 to 100. Among them, 9
            // to 12 sit exactly on lz = 100 and are four of the six corners of hexagon 12.
            Fussball_vertices[5].lx = -44; Fussball_vertices[5].ly = -80; Fussball_vertices[5].lz = 62;
            Fussball_vertices[6].lx = -22; Fussball_vertices[6].ly = -59; Fussball_vertices[6].lz = 90;
            Fussball_vertices[7].lx = 22; Fussball_vertices[7].ly = -59; Fussball_vertices[7].lz = 90;
            Fussball_vertices[8].lx = 44; Fussball_vertices[8].ly = -80; Fussball_vertices[8].lz = 62;
            Fussball_vertices[9].lx = -44; Fussball_vertices[9].ly = -19; Fussball_vertices[9].lz = 100;
            Fussball_vertices[10].lx = -22; Fussball_vertices[10].ly = 19; Fussball_vertices[10].lz = 100;
            Fussball_vertices[11].lx = 22; Fussball_vertices[11].ly = 19; Fussball_vertices[11].lz = 100;
            Fussball_vertices[12].lx = 44; Fussball_vertices[12].ly = -19; Fussball_vertices[12].lz = 100;
            Fussball_vertices[13].lx = -35; Fussball_vertices[13].ly = 59; Fussball_vertices[13].lz = 88;
            Fussball_vertices[14].lx = 0; Fussball_vertices[14].ly = 80; Fussball_vertices[14].lz = 75;
            Fussball_vertices[15].lx = 35; Fussball_vertices[15].ly = 59; Fussball_vertices[15].lz = 88;
            // Vertices 16 to 20 form the pentagon at the high end of y, with ly from 103 to 108,
            // opposite 0 to 4. Their lz signs are the reverse of those of 0 to 4: vertex 0 has lz
            // −11 and vertex 16 has lz 11.
            Fussball_vertices[16].lx = -35; Fussball_vertices[16].ly = 104; Fussball_vertices[16].lz = 11;
            Fussball_vertices[17].lx = -22; Fussball_vertices[17].ly = 108; Fussball_vertices[17].lz = -24;
            Fussball_vertices[18].lx = 22; Fussball_vertices[18].ly = 108; Fussball_vertices[18].lz = -24;
            Fussball_vertices[19].lx = 35; Fussball_vertices[19].ly = 104; Fussball_vertices[19].lz = 11;
            Fussball_vertices[20].lx = 0; Fussball_vertices[20].ly = 103; Fussball_vertices[20].lz = 37;
            // Vertices 21 to 31 repeat the layout of 5 to 15 on the negative-z side with ly and lz
            // negated. Vertex 21 (−44, 80, −62) is exactly vertex 5 negated in y and z. Vertex 22
            // (−22, 59, −88) is only close to vertex 6 (−22, −59, 90) negated, so the match is not
            // exact everywhere.
            Fussball_vertices[21].lx = -44; Fussball_vertices[21].ly = 80; Fussball_vertices[21].lz = -62;
            Fussball_vertices[22].lx = -22; Fussball_vertices[22].ly = 59; Fussball_vertices[22].lz = -88;
            Fussball_vertices[23].lx = 22; Fussball_vertices[23].ly = 59; Fussball_vertices[23].lz = -88;
            Fussball_vertices[24].lx = 44; Fussball_vertices[24].ly = 80; Fussball_vertices[24].lz = -62;
            // Vertices 25 to 28 sit on lz = −100, opposite 9 to 12 on lz = 100. With 22 and 23
            // they form hexagon 31, the counterpart of hexagon 12.
            Fussball_vertices[25].lx = -44; Fussball_vertices[25].ly = 19; Fussball_vertices[25].lz = -100;
            Fussball_vertices[26].lx = -22; Fussball_vertices[26].ly = -19; Fussball_vertices[26].lz = -100;
            Fussball_vertices[27].lx = 22; Fussball_vertices[27].ly = -19; Fussball_vertices[27].lz = -100;
            Fussball_vertices[28].lx = 44; Fussball_vertices[28].ly = 19; Fussball_vertices[28].lz = -100;
            Fussball_vertices[29].lx = -35; Fussball_vertices[29].ly = -59; Fussball_vertices[29].lz = -88;
            Fussball_vertices[30].lx = 0; Fussball_vertices[30].ly = -80; Fussball_vertices[30].lz = -75;
            Fussball_vertices[31].lx = 35; Fussball_vertices[31].ly = -59; Fussball_vertices[31].lz = -88;
            // Vertices 32 to 43 ring the negative-x side, with lx from −71 to −94. They are
            // arranged round the axis in the order faces 1, 6, 29, 24, 20, 25, 15, 5 and 10 visit
            // them.
            Fussball_vertices[32].lx = -92; Fussball_vertices[32].ly = -59; Fussball_vertices[32].lz = 7;
            Fussball_vertices[33].lx = -80; Fussball_vertices[33].ly = -59; Fussball_vertices[33].lz = 50;
            Fussball_vertices[34].lx = -80; Fussball_vertices[34].ly = -19; Fussball_vertices[34].lz = 75;
            Fussball_vertices[35].lx = -94; Fussball_vertices[35].ly = 19; Fussball_vertices[35].lz = 56;
            Fussball_vertices[36].lx = -71; Fussball_vertices[36].ly = 59; Fussball_vertices[36].lz = 62;
            Fussball_vertices[37].lx = -71; Fussball_vertices[37].ly = 80; Fussball_vertices[37].lz = 24;
            Fussball_vertices[38].lx = -92; Fussball_vertices[38].ly = 59; Fussball_vertices[38].lz = -7;
            Fussball_vertices[39].lx = -80; Fussball_vertices[39].ly = 59; Fussball_vertices[39].lz = -50;
            Fussball_vertices[40].lx = -80; Fussball_vertices[40].ly = 19; Fussball_vertices[40].lz = -75;
            Fussball_vertices[41].lx = -94; Fussball_vertices[41].ly = -19; Fussball_vertices[41].lz = -56;
            Fussball_vertices[42].lx = -71; Fussball_vertices[42].ly = -59; Fussball_vertices[42].lz = -62;
            Fussball_vertices[43].lx = -71; Fussball_vertices[43].ly = -80; Fussball_vertices[43].lz = -24;
            // Vertices 44 to 53 mirror 32 to 41 in lx only: 32 is (−92, −59, 7) and 44 is (92,
            // −59, 7). The mirrors of 42 and 43 are not 54 and 55 but 58 and 59 at the end of the
            // list.
            Fussball_vertices[44].lx = 92; Fussball_vertices[44].ly = -59; Fussball_vertices[44].lz = 7;
            Fussball_vertices[45].lx = 80; Fussball_vertices[45].ly = -59; Fussball_vertices[45].lz = 50;
            Fussball_vertices[46].lx = 80; Fussball_vertices[46].ly = -19; Fussball_vertices[46].lz = 75;
            Fussball_vertices[47].lx = 94; Fussball_vertices[47].ly = 19; Fussball_vertices[47].lz = 56;
            Fussball_vertices[48].lx = 71; Fussball_vertices[48].ly = 59; Fussball_vertices[48].lz = 62;
            Fussball_vertices[49].lx = 71; Fussball_vertices[49].ly = 80; Fussball_vertices[49].lz = 24;
            Fussball_vertices[50].lx = 92; Fussball_vertices[50].ly = 59; Fussball_vertices[50].lz = -7;
            Fussball_vertices[51].lx = 80; Fussball_vertices[51].ly = 59; Fussball_vertices[51].lz = -50;
            Fussball_vertices[52].lx = 80; Fussball_vertices[52].ly = 19; Fussball_vertices[52].lz = -75;
            Fussball_vertices[53].lx = 94; Fussball_vertices[53].ly = -19; Fussball_vertices[53].lz = -56;
            // Vertices 54 to 57 are the points farthest out in x, at lx ±108. Edge 54–55 is shared
            // by hexagons 13 and 27 on the positive-x side, and edge 56–57 by hexagons 11 and 30
            // on the negative side.
            Fussball_vertices[54].lx = 108; Fussball_vertices[54].ly = -19; Fussball_vertices[54].lz = -11;
            Fussball_vertices[55].lx = 108; Fussball_vertices[55].ly = 19; Fussball_vertices[55].lz = 11;
            Fussball_vertices[56].lx = -108; Fussball_vertices[56].ly = -19; Fussball_vertices[56].lz = -11;
            Fussball_vertices[57].lx = -108; Fussball_vertices[57].ly = 19; Fussball_vertices[57].lz = 11;
            // Vertices 58 and 59 belong to the positive-x group, mirroring 42 and 43. Faces 3, 4,
            // 8 and 14 are the ones that use them.
            Fussball_vertices[58].lx = 71; Fussball_vertices[58].ly = -59; Fussball_vertices[58].lz = -62;
            Fussball_vertices[59].lx = 71; Fussball_vertices[59].ly = -80; Fussball_vertices[59].lz = -24;

            // Each football face row gets six slots, enough for a hexagon. Pentagon rows fill five
            // and leave slot 5 at 0. Since 0 is also a real vertex index, code walking a face must
            // stop at number_of_vertices rather than at the row length, or a pentagon would gain a
            // sixth corner at vertex 0.
            for (int FussobjInitvert = 0; FussobjInitvert < 32; FussobjInitvert++)
            {
                Fussball_Plg_vertices[FussobjInitvert] = new int[6];
            }

            // Face 0 is the low pentagon over vertices 0 to 4, listed in order round its outline.
            // Seen in the xz plane, its corners run (−35, −11), (−22, 24), (22, 24), (35, −11),
            // (0, −37).
            Fussball_Plg_vertices[0][0] = 0; Fussball_Plg_vertices[0][1] = 1; Fussball_Plg_vertices[0][2] = 2; Fussball_Plg_vertices[0][3] = 3; Fussball_Plg_vertices[0][4] = 4;
            // Faces 1 to 5 are the hexagons round pentagon 0. Face k shares the edge between
            // entries k−1 and k of face 0, and face 5 closes on edge 4–0. For face 1 that edge is
            // 0–1, which is why the row starts 0, 1.
            Fussball_Plg_vertices[1][0] = 0; Fussball_Plg_vertices[1][1] = 1; Fussball_Plg_vertices[1][2] = 5; Fussball_Plg_vertices[1][3] = 33; Fussball_Plg_vertices[1][4] = 32; Fussball_Plg_vertices[1][5] = 43;
            Fussball_Plg_vertices[2][0] = 1; Fussball_Plg_vertices[2][1] = 5; Fussball_Plg_vertices[2][2] = 6; Fussball_Plg_vertices[2][3] = 7; Fussball_Plg_vertices[2][4] = 8; Fussball_Plg_vertices[2][5] = 2;
            Fussball_Plg_vertices[3][0] = 2; Fussball_Plg_vertices[3][1] = 8; Fussball_Plg_vertices[3][2] = 45; Fussball_Plg_vertices[3][3] = 44; Fussball_Plg_vertices[3][4] = 59; Fussball_Plg_vertices[3][5] = 3;
            Fussball_Plg_vertices[4][0] = 3; Fussball_Plg_vertices[4][1] = 59; Fussball_Plg_vertices[4][2] = 58; Fussball_Plg_vertices[4][3] = 31; Fussball_Plg_vertices[4][4] = 30; Fussball_Plg_vertices[4][5] = 4;
            Fussball_Plg_vertices[5][0] = 0; Fussball_Plg_vertices[5][1] = 4; Fussball_Plg_vertices[5][2] = 30; Fussball_Plg_vertices[5][3] = 29; Fussball_Plg_vertices[5][4] = 42; Fussball_Plg_vertices[5][5] = 43;
            // Faces 6 to 10 are pentagons, each sitting where two neighbouring ring hexagons meet.
            // Face 6 shares edge 5–33 with hexagon 1 and edge 5–6 with hexagon 2. Face 10 closes
            // the ring by touching hexagons 5 and 1.
            Fussball_Plg_vertices[6][0] = 5; Fussball_Plg_vertices[6][1] = 6; Fussball_Plg_vertices[6][2] = 9; Fussball_Plg_vertices[6][3] = 34; Fussball_Plg_vertices[6][4] = 33;
            Fussball_Plg_vertices[7][0] = 7; Fussball_Plg_vertices[7][1] = 8; Fussball_Plg_vertices[7][2] = 45; Fussball_Plg_vertices[7][3] = 46; Fussball_Plg_vertices[7][4] = 12;
            Fussball_Plg_vertices[8][0] = 44; Fussball_Plg_vertices[8][1] = 59; Fussball_Plg_vertices[8][2] = 58; Fussball_Plg_vertices[8][3] = 53; Fussball_Plg_vertices[8][4] = 54;
            Fussball_Plg_vertices[9][0] = 31; Fussball_Plg_vertices[9][1] = 30; Fussball_Plg_vertices[9][2] = 29; Fussball_Plg_vertices[9][3] = 26; Fussball_Plg_vertices[9][4] = 27;
            Fussball_Plg_vertices[10][0] = 42; Fussball_Plg_vertices[10][1] = 43; Fussball_Plg_vertices[10][2] = 32; Fussball_Plg_vertices[10][3] = 56; Fussball_Plg_vertices[10][4] = 41;
            // Faces 11 to 15 are hexagons of the middle band. Together with 27 to 31 they make up
            // the ten hexagons that schemes 3 and 4 colour apart from the ring hexagons 1 to 5 and
            // 17 to 21.
            Fussball_Plg_vertices[11][0] = 56; Fussball_Plg_vertices[11][1] = 32; Fussball_Plg_vertices[11][2] = 33; Fussball_Plg_vertices[11][3] = 34; Fussball_Plg_vertices[11][4] = 35; Fussball_Plg_vertices[11][5] = 57;
            Fussball_Plg_vertices[12][0] = 9; Fussball_Plg_vertices[12][1] = 10; Fussball_Plg_vertices[12][2] = 11; Fussball_Plg_vertices[12][3] = 12; Fussball_Plg_vertices[12][4] = 7; Fussball_Plg_vertices[12][5] = 6;
            Fussball_Plg_vertices[13][0] = 45; Fussball_Plg_vertices[13][1] = 44; Fussball_Plg_vertices[13][2] = 54; Fussball_Plg_vertices[13][3] = 55; Fussball_Plg_vertices[13][4] = 47; Fussball_Plg_vertices[13][5] = 46;
            Fussball_Plg_vertices[14][0] = 58; Fussball_Plg_vertices[14][1] = 31; Fussball_Plg_vertices[14][2] = 27; Fussball_Plg_vertices[14][3] = 28; Fussball_Plg_vertices[14][4] = 52; Fussball_Plg_vertices[14][5] = 53;
            Fussball_Plg_vertices[15][0] = 26; Fussball_Plg_vertices[15][1] = 29; Fussball_Plg_vertices[15][2] = 42; Fussball_Plg_vertices[15][3] = 41; Fussball_Plg_vertices[15][4] = 40; Fussball_Plg_vertices[15][5] = 25;
            // Face 16 is the opposite cap pentagon over vertices 16 to 20, and faces 17 to 21 ring
            // it as 1 to 5 ring face 0.
            Fussball_Plg_vertices[16][0] = 16; Fussball_Plg_vertices[16][1] = 17; Fussball_Plg_vertices[16][2] = 18; Fussball_Plg_vertices[16][3] = 19; Fussball_Plg_vertices[16][4] = 20;
            // The ring round face 16 starts one edge later than the ring round face 0. Face 17
            // shares edge 18–19, face 18 edge 19–20, face 19 edge 20–16, face 20 edge 16–17 and
            // face 21 edge 17–18.
            Fussball_Plg_vertices[17][0] = 18; Fussball_Plg_vertices[17][1] = 19; Fussball_Plg_vertices[17][2] = 49; Fussball_Plg_vertices[17][3] = 50; Fussball_Plg_vertices[17][4] = 51; Fussball_Plg_vertices[17][5] = 24;
            Fussball_Plg_vertices[18][0] = 19; Fussball_Plg_vertices[18][1] = 20; Fussball_Plg_vertices[18][2] = 14; Fussball_Plg_vertices[18][3] = 15; Fussball_Plg_vertices[18][4] = 48; Fussball_Plg_vertices[18][5] = 49;
            Fussball_Plg_vertices[19][0] = 20; Fussball_Plg_vertices[19][1] = 16; Fussball_Plg_vertices[19][2] = 37; Fussball_Plg_vertices[19][3] = 36; Fussball_Plg_vertices[19][4] = 13; Fussball_Plg_vertices[19][5] = 14;
            Fussball_Plg_vertices[20][0] = 16; Fussball_Plg_vertices[20][1] = 17; Fussball_Plg_vertices[20][2] = 21; Fussball_Plg_vertices[20][3] = 39; Fussball_Plg_vertices[20][4] = 38; Fussball_Plg_vertices[20][5] = 37;
            Fussball_Plg_vertices[21][0] = 17; Fussball_Plg_vertices[21][1] = 18; Fussball_Plg_vertices[21][2] = 24; Fussball_Plg_vertices[21][3] = 23; Fussball_Plg_vertices[21][4] = 22; Fussball_Plg_vertices[21][5] = 21;
            // Faces 22 to 26 are the five pentagons between the hexagons ringing face 16, matching
            // 6 to 10 on the other side. Face 22 touches hexagon 18 along 48–49 and hexagon 17
            // along 49–50.
            Fussball_Plg_vertices[22][0] = 47; Fussball_Plg_vertices[22][1] = 48; Fussball_Plg_vertices[22][2] = 49; Fussball_Plg_vertices[22][3] = 50; Fussball_Plg_vertices[22][4] = 55;
            Fussball_Plg_vertices[23][0] = 10; Fussball_Plg_vertices[23][1] = 11; Fussball_Plg_vertices[23][2] = 15; Fussball_Plg_vertices[23][3] = 14; Fussball_Plg_vertices[23][4] = 13;
            Fussball_Plg_vertices[24][0] = 35; Fussball_Plg_vertices[24][1] = 36; Fussball_Plg_vertices[24][2] = 37; Fussball_Plg_vertices[24][3] = 38; Fussball_Plg_vertices[24][4] = 57;
            Fussball_Plg_vertices[25][0] = 21; Fussball_Plg_vertices[25][1] = 22; Fussball_Plg_vertices[25][2] = 25; Fussball_Plg_vertices[25][3] = 40; Fussball_Plg_vertices[25][4] = 39;
            Fussball_Plg_vertices[26][0] = 23; Fussball_Plg_vertices[26][1] = 24; Fussball_Plg_vertices[26][2] = 51; Fussball_Plg_vertices[26][3] = 52; Fussball_Plg_vertices[26][4] = 28;
            // Faces 27 to 31 complete the middle band, and each shares edges with ring hexagons on
            // both sides. Face 27 touches face 17 along 50–51 and face 13 along 54–55.
            Fussball_Plg_vertices[27][0] = 50; Fussball_Plg_vertices[27][1] = 51; Fussball_Plg_vertices[27][2] = 52; Fussball_Plg_vertices[27][3] = 53; Fussball_Plg_vertices[27][4] = 54; Fussball_Plg_vertices[27][5] = 55;
            Fussball_Plg_vertices[28][0] = 11; Fussball_Plg_vertices[28][1] = 12; Fussball_Plg_vertices[28][2] = 46; Fussball_Plg_vertices[28][3] = 47; Fussball_Plg_vertices[28][4] = 48; Fussball_Plg_vertices[28][5] = 15;
            Fussball_Plg_vertices[29][0] = 9; Fussball_Plg_vertices[29][1] = 10; Fussball_Plg_vertices[29][2] = 13; Fussball_Plg_vertices[29][3] = 36; Fussball_Plg_vertices[29][4] = 35; Fussball_Plg_vertices[29][5] = 34;
            Fussball_Plg_vertices[30][0] = 56; Fussball_Plg_vertices[30][1] = 57; Fussball_Plg_vertices[30][2] = 38; Fussball_Plg_vertices[30][3] = 39; Fussball_Plg_vertices[30][4] = 40; Fussball_Plg_vertices[30][5] = 41;
            // Last football face. Twelve pentagons and twenty hexagons give 12·5 + 20·6 = 180
            // corner slots, which is exactly three per vertex over 60 vertices. An index edit that
            // breaks this count leaves some vertex in fewer or more than three faces.
            Fussball_Plg_vertices[31][0] = 25; Fussball_Plg_vertices[31][1] = 26; Fussball_Plg_vertices[31][2] = 27; Fussball_Plg_vertices[31][3] = 28; Fussball_Plg_vertices[31][4] = 23; Fussball_Plg_vertices[31][5] = 22;

            //polygon_1
            Fussball_1_Polygone[0].number_of_vertices = 5; Fussball_1_Polygone[0].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[0].vertex = Fussball_Plg_vertices[0];
            // In scheme 1 all hexagons are (255,204,0). The hexagons are entries 1 to 5, 11 to 15,
            // 17 to 21 and 27 to 31, and they are the same entries in every football scheme
            // because the rows they reference never change.
            Fussball_1_Polygone[1].number_of_vertices = 6; Fussball_1_Polygone[1].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[1].vertex = Fussball_Plg_vertices[1];
            Fussball_1_Polygone[2].number_of_vertices = 6; Fussball_1_Polygone[2].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[2].vertex = Fussball_Plg_vertices[2];
            Fussball_1_Polygone[3].number_of_vertices = 6; Fussball_1_Polygone[3].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[3].vertex = Fussball_Plg_vertices[3];
            Fussball_1_Polygone[4].number_of_vertices = 6; Fussball_1_Polygone[4].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[4].vertex = Fussball_Plg_vertices[4];
            Fussball_1_Polygone[5].number_of_vertices = 6; Fussball_1_Polygone[5].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[5].vertex = Fussball_Plg_vertices[5];
            // Entries 6 to 10 reuse the pentagon blue. With 0, 16 and 22 to 26 they make up the
            // twelve pentagons, all with a count of 5.
            Fussball_1_Polygone[6].number_of_vertices = 5; Fussball_1_Polygone[6].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[6].vertex = Fussball_Plg_vertices[6];
            Fussball_1_Polygone[7].number_of_vertices = 5; Fussball_1_Polygone[7].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[7].vertex = Fussball_Plg_vertices[7];
            Fussball_1_Polygone[8].number_of_vertices = 5; Fussball_1_Polygone[8].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[8].vertex = Fussball_Plg_vertices[8];
            Fussball_1_Polygone[9].number_of_vertices = 5; Fussball_1_Polygone[9].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[9].vertex = Fussball_Plg_vertices[9];
            Fussball_1_Polygone[10].number_of_vertices = 5; Fussball_1_Polygone[10].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[10].vertex = Fussball_Plg_vertices[10];
            Fussball_1_Polygone[11].number_of_vertices = 6; Fussball_1_Polygone[11].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[11].vertex = Fussball_Plg_vertices[11];
            Fussball_1_Polygone[12].number_of_vertices = 6; Fussball_1_Polygone[12].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[12].vertex = Fussball_Plg_vertices[12];
            Fussball_1_Polygone[13].number_of_vertices = 6; Fussball_1_Polygone[13].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[13].vertex = Fussball_Plg_vertices[13];
            Fussball_1_Polygone[14].number_of_vertices = 6; Fussball_1_Polygone[14].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[14].vertex = Fussball_Plg_vertices[14];
            Fussball_1_Polygone[15].number_of_vertices = 6; Fussball_1_Polygone[15].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[15].vertex = Fussball_Plg_vertices[15];
            Fussball_1_Polygone[16].number_of_vertices = 5; Fussball_1_Polygone[16].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[16].vertex = Fussball_Plg_vertices[16];
            Fussball_1_Polygone[17].number_of_vertices = 6; Fussball_1_Polygone[17].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[17].vertex = Fussball_Plg_vertices[17];
            Fussball_1_Polygone[18].number_of_vertices = 6; Fussball_1_Polygone[18].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[18].vertex = Fussball_Plg_vertices[18];
            Fussball_1_Polygone[19].number_of_vertices = 6; Fussball_1_Polygone[19].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[19].vertex = Fussball_Plg_vertices[19];
            Fussball_1_Polygone[20].number_of_vertices = 6; Fussball_1_Polygone[20].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[20].vertex = Fussball_Plg_vertices[20];
            Fussball_1_Polygone[21].number_of_vertices = 6; Fussball_1_Polygone[21].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[21].vertex = Fussball_Plg_vertices[21];
            Fussball_1_Polygone[22].number_of_vertices = 5; Fussball_1_Polygone[22].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[22].vertex = Fussball_Plg_vertices[22];
            Fussball_1_Polygone[23].number_of_vertices = 5; Fussball_1_Polygone[23].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[23].vertex = Fussball_Plg_vertices[23];
            Fussball_1_Polygone[24].number_of_vertices = 5; Fussball_1_Polygone[24].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[24].vertex = Fussball_Plg_vertices[24];
            Fussball_1_Polygone[25].number_of_vertices = 5; Fussball_1_Polygone[25].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[25].vertex = Fussball_Plg_vertices[25];
            Fussball_1_Polygone[26].number_of_vertices = 5; Fussball_1_Polygone[26].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_1_Polygone[26].vertex = Fussball_Plg_vertices[26];
            Fussball_1_Polygone[27].number_of_vertices = 6; Fussball_1_Polygone[27].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[27].vertex = Fussball_Plg_vertices[27];
            Fussball_1_Polygone[28].number_of_vertices = 6; Fussball_1_Polygone[28].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[28].vertex = Fussball_Plg_vertices[28];
            Fussball_1_Polygone[29].number_of_vertices = 6; Fussball_1_Polygone[29].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[29].vertex = Fussball_Plg_vertices[29];
            Fussball_1_Polygone[30].number_of_vertices = 6; Fussball_1_Polygone[30].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[30].vertex = Fussball_Plg_vertices[30];
            Fussball_1_Polygone[31].number_of_vertices = 6; Fussball_1_Polygone[31].color = System.Drawing.Color.FromArgb(255, 204, 0); Fussball_1_Polygone[31].vertex = Fussball_Plg_vertices[31];
            //polygon_2
            Fussball_2_Polygone[0].number_of_vertices = 5; Fussball_2_Polygone[0].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[0].vertex = Fussball_Plg_vertices[0];
            // The hexagon colour is (254,254,254). Sphere scheme 1 and football scheme 4 use this
            // same value for their light faces.
            Fussball_2_Polygone[1].number_of_vertices = 6; Fussball_2_Polygone[1].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[1].vertex = Fussball_Plg_vertices[1];
            Fussball_2_Polygone[2].number_of_vertices = 6; Fussball_2_Polygone[2].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[2].vertex = Fussball_Plg_vertices[2];
            Fussball_2_Polygone[3].number_of_vertices = 6; Fussball_2_Polygone[3].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[3].vertex = Fussball_Plg_vertices[3];
            Fussball_2_Polygone[4].number_of_vertices = 6; Fussball_2_Polygone[4].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[4].vertex = Fussball_Plg_vertices[4];
            Fussball_2_Polygone[5].number_of_vertices = 6; Fussball_2_Polygone[5].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[5].vertex = Fussball_Plg_vertices[5];
            Fussball_2_Polygone[6].number_of_vertices = 5; Fussball_2_Polygone[6].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[6].vertex = Fussball_Plg_vertices[6];
            Fussball_2_Polygone[7].number_of_vertices = 5; Fussball_2_Polygone[7].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[7].vertex = Fussball_Plg_vertices[7];
            Fussball_2_Polygone[8].number_of_vertices = 5; Fussball_2_Polygone[8].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[8].vertex = Fussball_Plg_vertices[8];
            Fussball_2_Polygone[9].number_of_vertices = 5; Fussball_2_Polygone[9].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[9].vertex = Fussball_Plg_vertices[9];
            Fussball_2_Polygone[10].number_of_vertices = 5; Fussball_2_Polygone[10].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[10].vertex = Fussball_Plg_vertices[10];
            Fussball_2_Polygone[11].number_of_vertices = 6; Fussball_2_Polygone[11].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[11].vertex = Fussball_Plg_vertices[11];
            Fussball_2_Polygone[12].number_of_vertices = 6; Fussball_2_Polygone[12].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[12].vertex = Fussball_Plg_vertices[12];
            Fussball_2_Polygone[13].number_of_vertices = 6; Fussball_2_Polygone[13].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[13].vertex = Fussball_Plg_vertices[13];
            Fussball_2_Polygone[14].number_of_vertices = 6; Fussball_2_Polygone[14].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[14].vertex = Fussball_Plg_vertices[14];
            Fussball_2_Polygone[15].number_of_vertices = 6; Fussball_2_Polygone[15].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[15].vertex = Fussball_Plg_vertices[15];
            Fussball_2_Polygone[16].number_of_vertices = 5; Fussball_2_Polygone[16].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[16].vertex = Fussball_Plg_vertices[16];
            Fussball_2_Polygone[17].number_of_vertices = 6; Fussball_2_Polygone[17].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[17].vertex = Fussball_Plg_vertices[17];
            Fussball_2_Polygone[18].number_of_vertices = 6; Fussball_2_Polygone[18].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[18].vertex = Fussball_Plg_vertices[18];
            Fussball_2_Polygone[19].number_of_vertices = 6; Fussball_2_Polygone[19].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[19].vertex = Fussball_Plg_vertices[19];
            Fussball_2_Polygone[20].number_of_vertices = 6; Fussball_2_Polygone[20].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[20].vertex = Fussball_Plg_vertices[20];
            Fussball_2_Polygone[21].number_of_vertices = 6; Fussball_2_Polygone[21].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[21].vertex = Fussball_Plg_vertices[21];
            Fussball_2_Polygone[22].number_of_vertices = 5; Fussball_2_Polygone[22].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[22].vertex = Fussball_Plg_vertices[22];
            Fussball_2_Polygone[23].number_of_vertices = 5; Fussball_2_Polygone[23].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[23].vertex = Fussball_Plg_vertices[23];
            Fussball_2_Polygone[24].number_of_vertices = 5; Fussball_2_Polygone[24].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[24].vertex = Fussball_Plg_vertices[24];
            Fussball_2_Polygone[25].number_of_vertices = 5; Fussball_2_Polygone[25].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[25].vertex = Fussball_Plg_vertices[25];
            Fussball_2_Polygone[26].number_of_vertices = 5; Fussball_2_Polygone[26].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_2_Polygone[26].vertex = Fussball_Plg_vertices[26];
            Fussball_2_Polygone[27].number_of_vertices = 6; Fussball_2_Polygone[27].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[27].vertex = Fussball_Plg_vertices[27];
            Fussball_2_Polygone[28].number_of_vertices = 6; Fussball_2_Polygone[28].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[28].vertex = Fussball_Plg_vertices[28];
            Fussball_2_Polygone[29].number_of_vertices = 6; Fussball_2_Polygone[29].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[29].vertex = Fussball_Plg_vertices[29];
            Fussball_2_Polygone[30].number_of_vertices = 6; Fussball_2_Polygone[30].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[30].vertex = Fussball_Plg_vertices[30];
            Fussball_2_Polygone[31].number_of_vertices = 6; Fussball_2_Polygone[31].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_2_Polygone[31].vertex = Fussball_Plg_vertices[31];
            // polygon_3
            Fussball_3_Polygone[0].number_of_vertices = 5; Fussball_3_Polygone[0].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[0].vertex = Fussball_Plg_vertices[0];
            // The five hexagons round cap 0 are black, as are 17 to 21 round cap 16.
            Fussball_3_Polygone[1].number_of_vertices = 6; Fussball_3_Polygone[1].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[1].vertex = Fussball_Plg_vertices[1];
            Fussball_3_Polygone[2].number_of_vertices = 6; Fussball_3_Polygone[2].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[2].vertex = Fussball_Plg_vertices[2];
            Fussball_3_Polygone[3].number_of_vertices = 6; Fussball_3_Polygone[3].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[3].vertex = Fussball_Plg_vertices[3];
            Fussball_3_Polygone[4].number_of_vertices = 6; Fussball_3_Polygone[4].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[4].vertex = Fussball_Plg_vertices[4];
            Fussball_3_Polygone[5].number_of_vertices = 6; Fussball_3_Polygone[5].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[5].vertex = Fussball_Plg_vertices[5];
            // Entries 6 to 10 and 22 to 26 are the ten non-cap pentagons, (255,0,0) here and again
            // in scheme 4.
            Fussball_3_Polygone[6].number_of_vertices = 5; Fussball_3_Polygone[6].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[6].vertex = Fussball_Plg_vertices[6];
            Fussball_3_Polygone[7].number_of_vertices = 5; Fussball_3_Polygone[7].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[7].vertex = Fussball_Plg_vertices[7];
            Fussball_3_Polygone[8].number_of_vertices = 5; Fussball_3_Polygone[8].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[8].vertex = Fussball_Plg_vertices[8];
            Fussball_3_Polygone[9].number_of_vertices = 5; Fussball_3_Polygone[9].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[9].vertex = Fussball_Plg_vertices[9];
            Fussball_3_Polygone[10].number_of_vertices = 5; Fussball_3_Polygone[10].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[10].vertex = Fussball_Plg_vertices[10];
            // Middle-band hexagons 11 to 15 share the cap colour (255,255,0), and so do 27 to 31.
            Fussball_3_Polygone[11].number_of_vertices = 6; Fussball_3_Polygone[11].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[11].vertex = Fussball_Plg_vertices[11];
            Fussball_3_Polygone[12].number_of_vertices = 6; Fussball_3_Polygone[12].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[12].vertex = Fussball_Plg_vertices[12];
            Fussball_3_Polygone[13].number_of_vertices = 6; Fussball_3_Polygone[13].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[13].vertex = Fussball_Plg_vertices[13];
            Fussball_3_Polygone[14].number_of_vertices = 6; Fussball_3_Polygone[14].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[14].vertex = Fussball_Plg_vertices[14];
            Fussball_3_Polygone[15].number_of_vertices = 6; Fussball_3_Polygone[15].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[15].vertex = Fussball_Plg_vertices[15];
            // Cap 16 is yellow although it is a pentagon. Giving it the red of entries 6 to 10
            // would break the match with cap 0.
            Fussball_3_Polygone[16].number_of_vertices = 5; Fussball_3_Polygone[16].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[16].vertex = Fussball_Plg_vertices[16];
            Fussball_3_Polygone[17].number_of_vertices = 6; Fussball_3_Polygone[17].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[17].vertex = Fussball_Plg_vertices[17];
            Fussball_3_Polygone[18].number_of_vertices = 6; Fussball_3_Polygone[18].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[18].vertex = Fussball_Plg_vertices[18];
            Fussball_3_Polygone[19].number_of_vertices = 6; Fussball_3_Polygone[19].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[19].vertex = Fussball_Plg_vertices[19];
            Fussball_3_Polygone[20].number_of_vertices = 6; Fussball_3_Polygone[20].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[20].vertex = Fussball_Plg_vertices[20];
            Fussball_3_Polygone[21].number_of_vertices = 6; Fussball_3_Polygone[21].color = System.Drawing.Color.FromArgb(0, 0, 0); Fussball_3_Polygone[21].vertex = Fussball_Plg_vertices[21];
            Fussball_3_Polygone[22].number_of_vertices = 5; Fussball_3_Polygone[22].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[22].vertex = Fussball_Plg_vertices[22];
            Fussball_3_Polygone[23].number_of_vertices = 5; Fussball_3_Polygone[23].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[23].vertex = Fussball_Plg_vertices[23];
            Fussball_3_Polygone[24].number_of_vertices = 5; Fussball_3_Polygone[24].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[24].vertex = Fussball_Plg_vertices[24];
            Fussball_3_Polygone[25].number_of_vertices = 5; Fussball_3_Polygone[25].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[25].vertex = Fussball_Plg_vertices[25];
            Fussball_3_Polygone[26].number_of_vertices = 5; Fussball_3_Polygone[26].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_3_Polygone[26].vertex = Fussball_Plg_vertices[26];
            Fussball_3_Polygone[27].number_of_vertices = 6; Fussball_3_Polygone[27].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[27].vertex = Fussball_Plg_vertices[27];
            Fussball_3_Polygone[28].number_of_vertices = 6; Fussball_3_Polygone[28].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[28].vertex = Fussball_Plg_vertices[28];
            Fussball_3_Polygone[29].number_of_vertices = 6; Fussball_3_Polygone[29].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[29].vertex = Fussball_Plg_vertices[29];
            Fussball_3_Polygone[30].number_of_vertices = 6; Fussball_3_Polygone[30].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[30].vertex = Fussball_Plg_vertices[30];
            Fussball_3_Polygone[31].number_of_vertices = 6; Fussball_3_Polygone[31].color = System.Drawing.Color.FromArgb(255, 255, 0); Fussball_3_Polygone[31].vertex = Fussball_Plg_vertices[31];
            // polygon_4
            Fussball_4_Polygone[0].number_of_vertices = 5; Fussball_4_Polygone[0].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[0].vertex = Fussball_Plg_vertices[0];
            // Hexagons 1 to 5 round cap 0 take the ring colour (0,0,255).
            Fussball_4_Polygone[1].number_of_vertices = 6; Fussball_4_Polygone[1].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[1].vertex = Fussball_Plg_vertices[1];
            Fussball_4_Polygone[2].number_of_vertices = 6; Fussball_4_Polygone[2].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[2].vertex = Fussball_Plg_vertices[2];
            Fussball_4_Polygone[3].number_of_vertices = 6; Fussball_4_Polygone[3].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[3].vertex = Fussball_Plg_vertices[3];
            Fussball_4_Polygone[4].number_of_vertices = 6; Fussball_4_Polygone[4].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[4].vertex = Fussball_Plg_vertices[4];
            Fussball_4_Polygone[5].number_of_vertices = 6; Fussball_4_Polygone[5].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[5].vertex = Fussball_Plg_vertices[5];
            // Non-cap pentagons 6 to 10 are (255,0,0), as in scheme 3.
            Fussball_4_Polygone[6].number_of_vertices = 5; Fussball_4_Polygone[6].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[6].vertex = Fussball_Plg_vertices[6];
            Fussball_4_Polygone[7].number_of_vertices = 5; Fussball_4_Polygone[7].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[7].vertex = Fussball_Plg_vertices[7];
            Fussball_4_Polygone[8].number_of_vertices = 5; Fussball_4_Polygone[8].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[8].vertex = Fussball_Plg_vertices[8];
            Fussball_4_Polygone[9].number_of_vertices = 5; Fussball_4_Polygone[9].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[9].vertex = Fussball_Plg_vertices[9];
            Fussball_4_Polygone[10].number_of_vertices = 5; Fussball_4_Polygone[10].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[10].vertex = Fussball_Plg_vertices[10];
            // Middle-band hexagons 11 to 15 share the light cap colour.
            Fussball_4_Polygone[11].number_of_vertices = 6; Fussball_4_Polygone[11].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[11].vertex = Fussball_Plg_vertices[11];
            Fussball_4_Polygone[12].number_of_vertices = 6; Fussball_4_Polygone[12].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[12].vertex = Fussball_Plg_vertices[12];
            Fussball_4_Polygone[13].number_of_vertices = 6; Fussball_4_Polygone[13].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[13].vertex = Fussball_Plg_vertices[13];
            Fussball_4_Polygone[14].number_of_vertices = 6; Fussball_4_Polygone[14].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[14].vertex = Fussball_Plg_vertices[14];
            Fussball_4_Polygone[15].number_of_vertices = 6; Fussball_4_Polygone[15].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[15].vertex = Fussball_Plg_vertices[15];
            Fussball_4_Polygone[16].number_of_vertices = 5; Fussball_4_Polygone[16].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[16].vertex = Fussball_Plg_vertices[16];
            // Hexagons 17 to 21 round cap 16 take the ring colour (0,0,255), as 1 to 5 do.
            Fussball_4_Polygone[17].number_of_vertices = 6; Fussball_4_Polygone[17].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[17].vertex = Fussball_Plg_vertices[17];
            Fussball_4_Polygone[18].number_of_vertices = 6; Fussball_4_Polygone[18].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[18].vertex = Fussball_Plg_vertices[18];
            Fussball_4_Polygone[19].number_of_vertices = 6; Fussball_4_Polygone[19].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[19].vertex = Fussball_Plg_vertices[19];
            Fussball_4_Polygone[20].number_of_vertices = 6; Fussball_4_Polygone[20].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[20].vertex = Fussball_Plg_vertices[20];
            Fussball_4_Polygone[21].number_of_vertices = 6; Fussball_4_Polygone[21].color = System.Drawing.Color.FromArgb(0, 0, 255); Fussball_4_Polygone[21].vertex = Fussball_Plg_vertices[21];
            Fussball_4_Polygone[22].number_of_vertices = 5; Fussball_4_Polygone[22].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[22].vertex = Fussball_Plg_vertices[22];
            Fussball_4_Polygone[23].number_of_vertices = 5; Fussball_4_Polygone[23].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[23].vertex = Fussball_Plg_vertices[23];
            Fussball_4_Polygone[24].number_of_vertices = 5; Fussball_4_Polygone[24].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[24].vertex = Fussball_Plg_vertices[24];
            Fussball_4_Polygone[25].number_of_vertices = 5; Fussball_4_Polygone[25].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[25].vertex = Fussball_Plg_vertices[25];
            Fussball_4_Polygone[26].number_of_vertices = 5; Fussball_4_Polygone[26].color = System.Drawing.Color.FromArgb(255, 0, 0); Fussball_4_Polygone[26].vertex = Fussball_Plg_vertices[26];
            // The middle band is again (254,254,254). All four football arrays now point at the
            // same 32 rows.
            Fussball_4_Polygone[27].number_of_vertices = 6; Fussball_4_Polygone[27].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[27].vertex = Fussball_Plg_vertices[27];
            Fussball_4_Polygone[28].number_of_vertices = 6; Fussball_4_Polygone[28].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[28].vertex = Fussball_Plg_vertices[28];
            Fussball_4_Polygone[29].number_of_vertices = 6; Fussball_4_Polygone[29].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[29].vertex = Fussball_Plg_vertices[29];
            Fussball_4_Polygone[30].number_of_vertices = 6; Fussball_4_Polygone[30].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[30].vertex = Fussball_Plg_vertices[30];
            Fussball_4_Polygone[31].number_of_vertices = 6; Fussball_4_Polygone[31].color = System.Drawing.Color.FromArgb(254, 254, 254); Fussball_4_Polygone[31].vertex = Fussball_Plg_vertices[31];

            /////------------End of "Footballobject"----------------

            /////------------"Kugelobject"--------------------
            for (int KugelInitvert = 0; KugelInitvert < 58; KugelInitvert++)
            {
                // Sphere vertices get the same lt and wt of 1 as the football vertices, before any
                // coordinates.
                Kugel_vertices[KugelInitvert].lt = 1;
                Kugel_vertices[KugelInitvert].wt = 1;
            }

            // Vertices 0 to 15 form the equator in the plane lz = 0, one every 22.5° starting at
            // (0, 110). The values 42, 78 and 101 are whole numbers near 110·sin 22.5° ≈ 42.1,
            // 110·sin 45° ≈ 77.8 and 110·cos 22.5° ≈ 101.6.
            Kugel_vertices[0].lx = 0; Kugel_vertices[0].ly = 110; Kugel_vertices[0].lz = 0;
            Kugel_vertices[1].lx = 42; Kugel_vertices[1].ly = 101; Kugel_vertices[1].lz = 0;
            Kugel_vertices[2].lx = 78; Kugel_vertices[2].ly = 78; Kugel_vertices[2].lz = 0;
            Kugel_vertices[3].lx = 101; Kugel_vertices[3].ly = 42; Kugel_vertices[3].lz = 0;
            // Vertex 4 at (110, 0, 0) and vertex 12 at (−110, 0, 0) are the two points where all
            // sixteen triangles meet, eight at each.
            Kugel_vertices[4].lx = 110; Kugel_vertices[4].ly = 0; Kugel_vertices[4].lz = 0;
            Kugel_vertices[5].lx = 101; Kugel_vertices[5].ly = -42; Kugel_vertices[5].lz = 0;
            Kugel_vertices[6].lx = 78; Kugel_vertices[6].ly = -78; Kugel_vertices[6].lz = 0;
            Kugel_vertices[7].lx = 42; Kugel_vertices[7].ly = -101; Kugel_vertices[7].lz = 0;
            Kugel_vertices[8].lx = 0; Kugel_vertices[8].ly = -110; Kugel_vertices[8].lz = 0;
            Kugel_vertices[9].lx = -42; Kugel_vertices[9].ly = -101; Kugel_vertices[9].lz = 0;
            Kugel_vertices[10].lx = -78; Kugel_vertices[10].ly = -78; Kugel_vertices[10].lz = 0;
            Kugel_vertices[11].lx = -101; Kugel_vertices[11].ly = -42; Kugel_vertices[11].lz = 0;
            Kugel_vertices[12].lx = -110; Kugel_vertices[12].ly = 0; Kugel_vertices[12].lz = 0;
            Kugel_vertices[13].lx = -101; Kugel_vertices[13].ly = 42; Kugel_vertices[13].lz = 0;
            Kugel_vertices[14].lx = -78; Kugel_vertices[14].ly = 78; Kugel_vertices[14].lz = 0;
            Kugel_vertices[15].lx = -42; Kugel_vertices[15].ly = 101; Kugel_vertices[15].lz = 0;
            // Vertices 16 to 31 form a second ring on the positive-z side, running the same way as
            // the equator from (0, 78, 78). Near lx = ±101 the ring bends out towards z. Vertices
            // 19 to 21 are (101, 30, 30), (101, 0, 42) and (101, −30, 30).
            Kugel_vertices[16].lx = 0; Kugel_vertices[16].ly = 78; Kugel_vertices[16].lz = 78;
            Kugel_vertices[17].lx = 42; Kugel_vertices[17].ly = 72; Kugel_vertices[17].lz = 72;
            Kugel_vertices[18].lx = 78; Kugel_vertices[18].ly = 55; Kugel_vertices[18].lz = 55;
            Kugel_vertices[19].lx = 101; Kugel_vertices[19].ly = 30; Kugel_vertices[19].lz = 30;
            Kugel_vertices[20].lx = 101; Kugel_vertices[20].ly = 0; Kugel_vertices[20].lz = 42;
            Kugel_vertices[21].lx = 101; Kugel_vertices[21].ly = -30; Kugel_vertices[21].lz = 30;
            Kugel_vertices[22].lx = 78; Kugel_vertices[22].ly = -55; Kugel_vertices[22].lz = 55;
            Kugel_vertices[23].lx = 42; Kugel_vertices[23].ly = -72; Kugel_vertices[23].lz = 72;
            Kugel_vertices[24].lx = 0; Kugel_vertices[24].ly = -78; Kugel_vertices[24].lz = 78;
            Kugel_vertices[25].lx = -42; Kugel_vertices[25].ly = -72; Kugel_vertices[25].lz = 72;
            Kugel_vertices[26].lx = -78; Kugel_vertices[26].ly = -55; Kugel_vertices[26].lz = 55;
            Kugel_vertices[27].lx = -101; Kugel_vertices[27].ly = -30; Kugel_vertices[27].lz = 30;
            Kugel_vertices[28].lx = -101; Kugel_vertices[28].ly = 0; Kugel_vertices[28].lz = 42;
            Kugel_vertices[29].lx = -101; Kugel_vertices[29].ly = 30; Kugel_vertices[29].lz = 30;
            Kugel_vertices[30].lx = -78; Kugel_vertices[30].ly = 55; Kugel_vertices[30].lz = 55;
            Kugel_vertices[31].lx = -42; Kugel_vertices[31].ly = 72; Kugel_vertices[31].lz = 72;
            // Vertices 32 to 36 run along ly = 0 over the top of the positive-z half, from (78, 0,
            // 78) through (0, 0, 110) to (−78, 0, 78).
            Kugel_vertices[32].lx = 78; Kugel_vertices[32].ly = 0; Kugel_vertices[32].lz = 78;
            Kugel_vertices[33].lx = 42; Kugel_vertices[33].ly = 0; Kugel_vertices[33].lz = 101;
            Kugel_vertices[34].lx = 0; Kugel_vertices[34].ly = 0; Kugel_vertices[34].lz = 110;
            Kugel_vertices[35].lx = -42; Kugel_vertices[35].ly = 0; Kugel_vertices[35].lz = 101;
            Kugel_vertices[36].lx = -78; Kugel_vertices[36].ly = 0; Kugel_vertices[36].lz = 78;
            // Vertices 37 to 57 repeat 16 to 36 with lz negated, each index 21 higher. For
            // example, 37 is (0, 78, −78) against 16 at (0, 78, 78), and 55 is (0, 0, −110)
            // against 34.
            Kugel_vertices[37].lx = 0; Kugel_vertices[37].ly = 78; Kugel_vertices[37].lz = -78;
            Kugel_vertices[38].lx = 42; Kugel_vertices[38].ly = 72; Kugel_vertices[38].lz = -72;
            Kugel_vertices[39].lx = 78; Kugel_vertices[39].ly = 55; Kugel_vertices[39].lz = -55;
            Kugel_vertices[40].lx = 101; Kugel_vertices[40].ly = 30; Kugel_vertices[40].lz = -30;
            Kugel_vertices[41].lx = 101; Kugel_vertices[41].ly = 0; Kugel_vertices[41].lz = -42;
            Kugel_vertices[42].lx = 101; Kugel_vertices[42].ly = -30; Kugel_vertices[42].lz = -30;
            Kugel_vertices[43].lx = 78; Kugel_vertices[43].ly = -55; Kugel_vertices[43].lz = -55;
            Kugel_vertices[44].lx = 42; Kugel_vertices[44].ly = -72; Kugel_vertices[44].lz = -72;
            Kugel_vertices[45].lx = 0; Kugel_vertices[45].ly = -78; Kugel_vertices[45].lz = -78;
            Kugel_vertices[46].lx = -42; Kugel_vertices[46].ly = -72; Kugel_vertices[46].lz = -72;
            Kugel_vertices[47].lx = -78; Kugel_vertices[47].ly = -55; Kugel_vertices[47].lz = -55;
            Kugel_vertices[48].lx = -101; Kugel_vertices[48].ly = -30; Kugel_vertices[48].lz = -30;
            Kugel_vertices[49].lx = -101; Kugel_vertices[49].ly = 0; Kugel_vertices[49].lz = -42;
            Kugel_vertices[50].lx = -101; Kugel_vertices[50].ly = 30; Kugel_vertices[50].lz = -30;
            Kugel_vertices[51].lx = -78; Kugel_vertices[51].ly = 55; Kugel_vertices[51].lz = -55;
            Kugel_vertices[52].lx = -42; Kugel_vertices[52].ly = 72; Kugel_vertices[52].lz = -72;
            Kugel_vertices[53].lx = 78; Kugel_vertices[53].ly = 0; Kugel_vertices[53].lz = -78;
            Kugel_vertices[54].lx = 42; Kugel_vertices[54].ly = 0; Kugel_vertices[54].lz = -101;
            Kugel_vertices[55].lx = 0; Kugel_vertices[55].ly = 0; Kugel_vertices[55].lz = -110;
            Kugel_vertices[56].lx = -42; Kugel_vertices[56].ly = 0; Kugel_vertices[56].lz = -101;
            Kugel_vertices[57].lx = -78; Kugel_vertices[57].ly = 0; Kugel_vertices[57].lz = -78;

            // Sphere face rows all get four slots. The sixteen triangles leave slot 3 at 0, which
            // also names vertex 0 at (0, 110, 0). Only number_of_vertices tells a triangle from a
            // quad.
            for (int KugelobjInitvert = 0; KugelobjInitvert < 64; KugelobjInitvert++)
            {
                Kugel_Plg_vertices[KugelobjInitvert] = new int[4];
            }

            // Faces 0 to 15 join the equator to the ring 16 to 31. Face 0 is the quad 0, 1, 17, 16
            // between two neighbouring points on each ring.
            Kugel_Plg_vertices[0][0] = 0; Kugel_Plg_vertices[0][1] = 1; Kugel_Plg_vertices[0][2] = 17; Kugel_Plg_vertices[0][3] = 16;
            Kugel_Plg_vertices[1][0] = 1; Kugel_Plg_vertices[1][1] = 2; Kugel_Plg_vertices[1][2] = 18; Kugel_Plg_vertices[1][3] = 17;
            Kugel_Plg_vertices[2][0] = 2; Kugel_Plg_vertices[2][1] = 3; Kugel_Plg_vertices[2][2] = 19; Kugel_Plg_vertices[2][3] = 18;
            // Face 3 is a triangle, 3, 4, 19, because the second ring has no point over vertex 4
            // and the band narrows to it.
            Kugel_Plg_vertices[3][0] = 3; Kugel_Plg_vertices[3][1] = 4; Kugel_Plg_vertices[3][2] = 19;
            Kugel_Plg_vertices[4][0] = 4; Kugel_Plg_vertices[4][1] = 5; Kugel_Plg_vertices[4][2] = 21;
            // Face 5 lists 21, 5, 6, 22, the same cyclic pattern as face 0 started at a different
            // corner: along the equator, up to the ring, then back.
            Kugel_Plg_vertices[5][0] = 21; Kugel_Plg_vertices[5][1] = 5; Kugel_Plg_vertices[5][2] = 6; Kugel_Plg_vertices[5][3] = 22;
            Kugel_Plg_vertices[6][0] = 22; Kugel_Plg_vertices[6][1] = 6; Kugel_Plg_vertices[6][2] = 7; Kugel_Plg_vertices[6][3] = 23;
            Kugel_Plg_vertices[7][0] = 23; Kugel_Plg_vertices[7][1] = 7; Kugel_Plg_vertices[7][2] = 8; Kugel_Plg_vertices[7][3] = 24;
            Kugel_Plg_vertices[8][0] = 24; Kugel_Plg_vertices[8][1] = 8; Kugel_Plg_vertices[8][2] = 9; Kugel_Plg_vertices[8][3] = 25;
            Kugel_Plg_vertices[9][0] = 25; Kugel_Plg_vertices[9][1] = 9; Kugel_Plg_vertices[9][2] = 10; Kugel_Plg_vertices[9][3] = 26;
            Kugel_Plg_vertices[10][0] = 26; Kugel_Plg_vertices[10][1] = 10; Kugel_Plg_vertices[10][2] = 11; Kugel_Plg_vertices[10][3] = 27;
            // Face 11 closes on vertex 12 with only three corners, the counterpart of face 3 at
            // vertex 4.
            Kugel_Plg_vertices[11][0] = 27; Kugel_Plg_vertices[11][1] = 11; Kugel_Plg_vertices[11][2] = 12;
            Kugel_Plg_vertices[12][0] = 12; Kugel_Plg_vertices[12][1] = 13; Kugel_Plg_vertices[12][2] = 29;
            Kugel_Plg_vertices[13][0] = 14; Kugel_Plg_vertices[13][1] = 30; Kugel_Plg_vertices[13][2] = 29; Kugel_Plg_vertices[13][3] = 13;
            Kugel_Plg_vertices[14][0] = 15; Kugel_Plg_vertices[14][1] = 31; Kugel_Plg_vertices[14][2] = 30; Kugel_Plg_vertices[14][3] = 14;
            Kugel_Plg_vertices[15][0] = 0; Kugel_Plg_vertices[15][1] = 16; Kugel_Plg_vertices[15][2] = 31; Kugel_Plg_vertices[15][3] = 15;
            Kugel_Plg_vertices[16][0] = 16; Kugel_Plg_vertices[16][1] = 17; Kugel_Plg_vertices[16][2] = 33; Kugel_Plg_vertices[16][3] = 34;
            Kugel_Plg_vertices[17][0] = 17; Kugel_Plg_vertices[17][1] = 18; Kugel_Plg_vertices[17][2] = 32; Kugel_Plg_vertices[17][3] = 33;
            Kugel_Plg_vertices[18][0] = 18; Kugel_Plg_vertices[18][1] = 19; Kugel_Plg_vertices[18][2] = 20; Kugel_Plg_vertices[18][3] = 32;
            // Faces 19 (19, 4, 20) and 30 (20, 4, 21) are the triangles filling the ring's bend
            // round vertex 4.
            Kugel_Plg_vertices[19][0] = 19; Kugel_Plg_vertices[19][1] = 4; Kugel_Plg_vertices[19][2] = 20;
            Kugel_Plg_vertices[20][0] = 32; Kugel_Plg_vertices[20][1] = 20; Kugel_Plg_vertices[20][2] = 21; Kugel_Plg_vertices[20][3] = 22;
            Kugel_Plg_vertices[21][0] = 33; Kugel_Plg_vertices[21][1] = 32; Kugel_Plg_vertices[21][2] = 22; Kugel_Plg_vertices[21][3] = 23;
            Kugel_Plg_vertices[22][0] = 34; Kugel_Plg_vertices[22][1] = 33; Kugel_Plg_vertices[22][2] = 23; Kugel_Plg_vertices[22][3] = 24;
            Kugel_Plg_vertices[23][0] = 35; Kugel_Plg_vertices[23][1] = 34; Kugel_Plg_vertices[23][2] = 24; Kugel_Plg_vertices[23][3] = 25;
            Kugel_Plg_vertices[24][0] = 36; Kugel_Plg_vertices[24][1] = 35; Kugel_Plg_vertices[24][2] = 25; Kugel_Plg_vertices[24][3] = 26;
            Kugel_Plg_vertices[25][0] = 28; Kugel_Plg_vertices[25][1] = 36; Kugel_Plg_vertices[25][2] = 26; Kugel_Plg_vertices[25][3] = 27;
            // Face 26 (12, 28, 27) and face 31 (12, 29, 28) fill the ring's bend round vertex 12.
            Kugel_Plg_vertices[26][0] = 12; Kugel_Plg_vertices[26][1] = 28; Kugel_Plg_vertices[26][2] = 27;
            Kugel_Plg_vertices[27][0] = 29; Kugel_Plg_vertices[27][1] = 30; Kugel_Plg_vertices[27][2] = 36; Kugel_Plg_vertices[27][3] = 28;
            Kugel_Plg_vertices[28][0] = 30; Kugel_Plg_vertices[28][1] = 31; Kugel_Plg_vertices[28][2] = 35; Kugel_Plg_vertices[28][3] = 36;
            Kugel_Plg_vertices[29][0] = 31; Kugel_Plg_vertices[29][1] = 16; Kugel_Plg_vertices[29][2] = 34; Kugel_Plg_vertices[29][3] = 35;
            Kugel_Plg_vertices[30][0] = 20; Kugel_Plg_vertices[30][1] = 4; Kugel_Plg_vertices[30][2] = 21;
            Kugel_Plg_vertices[31][0] = 12; Kugel_Plg_vertices[31][1] = 29; Kugel_Plg_vertices[31][2] = 28;
            // Faces 32 to 63 build the negative-z half from the equator and vertices 37 to 57, and
            // never use 16 to 36. Face 32 (1, 0, 37, 38) walks the equator edge 0–1 the other way
            // round from face 0, as a mirror image does.
            Kugel_Plg_vertices[32][0] = 1; Kugel_Plg_vertices[32][1] = 0; Kugel_Plg_vertices[32][2] = 37; Kugel_Plg_vertices[32][3] = 38;
            Kugel_Plg_vertices[33][0] = 1; Kugel_Plg_vertices[33][1] = 38; Kugel_Plg_vertices[33][2] = 39; Kugel_Plg_vertices[33][3] = 2;
            Kugel_Plg_vertices[34][0] = 2; Kugel_Plg_vertices[34][1] = 39; Kugel_Plg_vertices[34][2] = 40; Kugel_Plg_vertices[34][3] = 3;
            Kugel_Plg_vertices[35][0] = 3; Kugel_Plg_vertices[35][1] = 40; Kugel_Plg_vertices[35][2] = 4;
            Kugel_Plg_vertices[36][0] = 13; Kugel_Plg_vertices[36][1] = 12; Kugel_Plg_vertices[36][2] = 50;
            // Faces 36 to 39 mirror 12 to 15 with each ring index raised by 21. Front vertex 29 in
            // face 12 becomes 50 in face 36, and 16 in face 15 becomes 37 in face 39.
            Kugel_Plg_vertices[37][0] = 14; Kugel_Plg_vertices[37][1] = 13; Kugel_Plg_vertices[37][2] = 50; Kugel_Plg_vertices[37][3] = 51;
            Kugel_Plg_vertices[38][0] = 15; Kugel_Plg_vertices[38][1] = 14; Kugel_Plg_vertices[38][2] = 51; Kugel_Plg_vertices[38][3] = 52;
            Kugel_Plg_vertices[39][0] = 0; Kugel_Plg_vertices[39][1] = 15; Kugel_Plg_vertices[39][2] = 52; Kugel_Plg_vertices[39][3] = 37;
            Kugel_Plg_vertices[40][0] = 50; Kugel_Plg_vertices[40][1] = 12; Kugel_Plg_vertices[40][2] = 49;
            Kugel_Plg_vertices[41][0] = 51; Kugel_Plg_vertices[41][1] = 50; Kugel_Plg_vertices[41][2] = 49; Kugel_Plg_vertices[41][3] = 57;
            Kugel_Plg_vertices[42][0] = 52; Kugel_Plg_vertices[42][1] = 51; Kugel_Plg_vertices[42][2] = 57; Kugel_Plg_vertices[42][3] = 56;
            Kugel_Plg_vertices[43][0] = 37; Kugel_Plg_vertices[43][1] = 52; Kugel_Plg_vertices[43][2] = 56; Kugel_Plg_vertices[43][3] = 55;
            Kugel_Plg_vertices[44][0] = 38; Kugel_Plg_vertices[44][1] = 37; Kugel_Plg_vertices[44][2] = 55; Kugel_Plg_vertices[44][3] = 54;
            Kugel_Plg_vertices[45][0] = 39; Kugel_Plg_vertices[45][1] = 38; Kugel_Plg_vertices[45][2] = 54; Kugel_Plg_vertices[45][3] = 53;
            Kugel_Plg_vertices[46][0] = 40; Kugel_Plg_vertices[46][1] = 39; Kugel_Plg_vertices[46][2] = 53; Kugel_Plg_vertices[46][3] = 41;
            Kugel_Plg_vertices[47][0] = 4; Kugel_Plg_vertices[47][1] = 40; Kugel_Plg_vertices[47][2] = 41;
            // Faces 48 to 51 and 60 to 63 tie the equator vertices 5 to 11 to the back ring. Faces
            // 51 and 60 are the triangles at vertices 12 and 4.
            Kugel_Plg_vertices[48][0] = 45; Kugel_Plg_vertices[48][1] = 46; Kugel_Plg_vertices[48][2] = 9; Kugel_Plg_vertices[48][3] = 8;
            Kugel_Plg_vertices[49][0] = 46; Kugel_Plg_vertices[49][1] = 47; Kugel_Plg_vertices[49][2] = 10; Kugel_Plg_vertices[49][3] = 9;
            Kugel_Plg_vertices[50][0] = 47; Kugel_Plg_vertices[50][1] = 48; Kugel_Plg_vertices[50][2] = 11; Kugel_Plg_vertices[50][3] = 10;
            Kugel_Plg_vertices[51][0] = 48; Kugel_Plg_vertices[51][1] = 12; Kugel_Plg_vertices[51][2] = 11;
            Kugel_Plg_vertices[52][0] = 55; Kugel_Plg_vertices[52][1] = 56; Kugel_Plg_vertices[52][2] = 46; Kugel_Plg_vertices[52][3] = 45;
            Kugel_Plg_vertices[53][0] = 56; Kugel_Plg_vertices[53][1] = 57; Kugel_Plg_vertices[53][2] = 47; Kugel_Plg_vertices[53][3] = 46;
            Kugel_Plg_vertices[54][0] = 57; Kugel_Plg_vertices[54][1] = 49; Kugel_Plg_vertices[54][2] = 48; Kugel_Plg_vertices[54][3] = 47;
            Kugel_Plg_vertices[55][0] = 12; Kugel_Plg_vertices[55][1] = 48; Kugel_Plg_vertices[55][2] = 49;
            Kugel_Plg_vertices[56][0] = 54; Kugel_Plg_vertices[56][1] = 55; Kugel_Plg_vertices[56][2] = 45; Kugel_Plg_vertices[56][3] = 44;
            Kugel_Plg_vertices[57][0] = 53; Kugel_Plg_vertices[57][1] = 54; Kugel_Plg_vertices[57][2] = 44; Kugel_Plg_vertices[57][3] = 43;
            Kugel_Plg_vertices[58][0] = 41; Kugel_Plg_vertices[58][1] = 53; Kugel_Plg_vertices[58][2] = 43; Kugel_Plg_vertices[58][3] = 42;
            Kugel_Plg_vertices[59][0] = 4; Kugel_Plg_vertices[59][1] = 41; Kugel_Plg_vertices[59][2] = 42;
            Kugel_Plg_vertices[60][0] = 4; Kugel_Plg_vertices[60][1] = 42; Kugel_Plg_vertices[60][2] = 5;
            Kugel_Plg_vertices[61][0] = 42; Kugel_Plg_vertices[61][1] = 43; Kugel_Plg_vertices[61][2] = 6; Kugel_Plg_vertices[61][3] = 5;
            Kugel_Plg_vertices[62][0] = 43; Kugel_Plg_vertices[62][1] = 44; Kugel_Plg_vertices[62][2] = 7; Kugel_Plg_vertices[62][3] = 6;
            // Last sphere face. 48 quads and 16 triangles give 48·4 + 16·3 = 240 corner slots.
            Kugel_Plg_vertices[63][0] = 44; Kugel_Plg_vertices[63][1] = 45; Kugel_Plg_vertices[63][2] = 8; Kugel_Plg_vertices[63][3] = 7;


            //polygon_1
            Kugel_1_Polygone[0].number_of_vertices = 4; Kugel_1_Polygone[0].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_1_Polygone[0].vertex = Kugel_Plg_vertices[0];
            Kugel_1_Polygone[1].number_of_vertices = 4; Kugel_1_Polygone[1].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_1_Polygone[1].vertex = Kugel_Plg_vertices[1];
            Kugel_1_Polygone[2].number_of_vertices = 4; Kugel_1_Polygone[2].color = System.Drawing.Color.FromArgb(0, 0, 128); Kugel_1_Polygone[2].vertex = Kugel_Plg_vertices[2];
            // Triangles touching vertex 4 are black. Faces at equal steps along the equator from
            // there share colours, such as 2 and 5 at (0,0,128) or 1 and 6 at (0,128,0).
            Kugel_1_Polygone[3].number_of_vertices = 3; Kugel_1_Polygone[3].color = System.Drawing.Color.FromArgb(0, 0, 0); Kugel_1_Polygone[3].vertex = Kugel_Plg_vertices[3];
            Kugel_1_Polygone[4].number_of_vertices = 3; Kugel_1_Polygone[4].color = System.Drawing.Color.FromArgb(0, 0, 0); Kugel_1_Polygone[4].vertex = Kugel_Plg_vertices[4];
            Kugel_1_Polygone[5].number_of_vertices = 4; Kugel_1_Polygone[5].color = System.Drawing.Color.FromArgb(0, 0, 128); Kugel_1_Polygone[5].vertex = Kugel_Plg_vertices[5];
            Kugel_1_Polygone[6].number_of_vertices = 4; Kugel_1_Polygone[6].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_1_Polygone[6].vertex = Kugel_Plg_vertices[6];
            Kugel_1_Polygone[7].number_of_vertices = 4; Kugel_1_Polygone[7].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_1_Polygone[7].vertex = Kugel_Plg_vertices[7];
            Kugel_1_Polygone[8].number_of_vertices = 4; Kugel_1_Polygone[8].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_1_Polygone[8].vertex = Kugel_Plg_vertices[8];
            Kugel_1_Polygone[9].number_of_vertices = 4; Kugel_1_Polygone[9].color = System.Drawing.Color.FromArgb(128, 255, 0); Kugel_1_Polygone[9].vertex = Kugel_Plg_vertices[9];
            Kugel_1_Polygone[10].number_of_vertices = 4; Kugel_1_Polygone[10].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_1_Polygone[10].vertex = Kugel_Plg_vertices[10];
            // Triangles touching vertex 12 are (254,254,254), the counterpart of the black ones at
            // vertex 4.
            Kugel_1_Polygone[11].number_of_vertices = 3; Kugel_1_Polygone[11].color = System.Drawing.Color.FromArgb(254, 254, 254); Kugel_1_Polygone[11].vertex = Kugel_Plg_vertices[11];
            Kugel_1_Polygone[12].number_of_vertices = 3; Kugel_1_Polygone[12].color = System.Drawing.Color.FromArgb(254, 254, 254); Kugel_1_Polygone[12].vertex = Kugel_Plg_vertices[12];
            Kugel_1_Polygone[13].number_of_vertices = 4; Kugel_1_Polygone[13].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_1_Polygone[13].vertex = Kugel_Plg_vertices[13];
            Kugel_1_Polygone[14].number_of_vertices = 4; Kugel_1_Polygone[14].color = System.Drawing.Color.FromArgb(128, 255, 0); Kugel_1_Polygone[14].vertex = Kugel_Plg_vertices[14];
            Kugel_1_Polygone[15].number_of_vertices = 4; Kugel_1_Polygone[15].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_1_Polygone[15].vertex = Kugel_Plg_vertices[15];
            Kugel_1_Polygone[16].number_of_vertices = 4; Kugel_1_Polygone[16].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_1_Polygone[16].vertex = Kugel_Plg_vertices[16];
            Kugel_1_Polygone[17].number_of_vertices = 4; Kugel_1_Polygone[17].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_1_Polygone[17].vertex = Kugel_Plg_vertices[17];
            Kugel_1_Polygone[18].number_of_vertices = 4; Kugel_1_Polygone[18].color = System.Drawing.Color.FromArgb(0, 0, 128); Kugel_1_Polygone[18].vertex = Kugel_Plg_vertices[18];
            Kugel_1_Polygone[19].number_of_vertices = 3; Kugel_1_Polygone[19].color = System.Drawing.Color.FromArgb(0, 0, 0); Kugel_1_Polygone[19].vertex = Kugel_Plg_vertices[19];
            Kugel_1_Polygone[20].number_of_vertices = 4; Kugel_1_Polygone[20].color = System.Drawing.Color.FromArgb(0, 0, 128); Kugel_1_Polygone[20].vertex = Kugel_Plg_vertices[20];
            Kugel_1_Polygone[21].number_of_vertices = 4; Kugel_1_Polygone[21].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_1_Polygone[21].vertex = Kugel_Plg_vertices[21];
            Kugel_1_Polygone[22].number_of_vertices = 4; Kugel_1_Polygone[22].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_1_Polygone[22].vertex = Kugel_Plg_vertices[22];
            Kugel_1_Polygone[23].number_of_vertices = 4; Kugel_1_Polygone[23].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_1_Polygone[23].vertex = Kugel_Plg_vertices[23];
            Kugel_1_Polygone[24].number_of_vertices = 4; Kugel_1_Polygone[24].color = System.Drawing.Color.FromArgb(128, 255, 0); Kugel_1_Polygone[24].vertex = Kugel_Plg_vertices[24];
            Kugel_1_Polygone[25].number_of_vertices = 4; Kugel_1_Polygone[25].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_1_Polygone[25].vertex = Kugel_Plg_vertices[25];
            Kugel_1_Polygone[26].number_of_vertices = 3; Kugel_1_Polygone[26].color = System.Drawing.Color.FromArgb(254, 254, 254); Kugel_1_Polygone[26].vertex = Kugel_Plg_vertices[26];
            Kugel_1_Polygone[27].number_of_vertices = 4; Kugel_1_Polygone[27].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_1_Polygone[27].vertex = Kugel_Plg_vertices[27];
            Kugel_1_Polygone[28].number_of_vertices = 4; Kugel_1_Polygone[28].color = System.Drawing.Color.FromArgb(128, 255, 0); Kugel_1_Polygone[28].vertex = Kugel_Plg_vertices[28];
            Kugel_1_Polygone[29].number_of_vertices = 4; Kugel_1_Polygone[29].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_1_Polygone[29].vertex = Kugel_Plg_vertices[29];
            Kugel_1_Polygone[30].number_of_vertices = 3; Kugel_1_Polygone[30].color = System.Drawing.Color.FromArgb(0, 0, 0); Kugel_1_Polygone[30].vertex = Kugel_Plg_vertices[30];
            Kugel_1_Polygone[31].number_of_vertices = 3; Kugel_1_Polygone[31].color = System.Drawing.Color.FromArgb(254, 254, 254); Kugel_1_Polygone[31].vertex = Kugel_Plg_vertices[31];
            // Entries 32 to 35 repeat the colours of 0 to 3, and 36 to 39 those of 12 to 15, so
            // the back half copies the front's colouring.
            Kugel_1_Polygone[32].number_of_vertices = 4; Kugel_1_Polygone[32].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_1_Polygone[32].vertex = Kugel_Plg_vertices[32];
            Kugel_1_Polygone[33].number_of_vertices = 4; Kugel_1_Polygone[33].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_1_Polygone[33].vertex = Kugel_Plg_vertices[33];
            Kugel_1_Polygone[34].number_of_vertices = 4; Kugel_1_Polygone[34].color = System.Drawing.Color.FromArgb(0, 0, 128); Kugel_1_Polygone[34].vertex = Kugel_Plg_vertices[34];
            Kugel_1_Polygone[35].number_of_vertices = 3; Kugel_1_Polygone[35].color = System.Drawing.Color.FromArgb(0, 0, 0); Kugel_1_Polygone[35].vertex = Kugel_Plg_vertices[35];
            Kugel_1_Polygone[36].number_of_vertices = 3; Kugel_1_Polygone[36].color = System.Drawing.Color.FromArgb(254, 254, 254); Kugel_1_Polygone[36].vertex = Kugel_Plg_vertices[36];
            Kugel_1_Polygone[37].number_of_vertices = 4; Kugel_1_Polygone[37].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_1_Polygone[37].vertex = Kugel_Plg_vertices[37];
            Kugel_1_Polygone[38].number_of_vertices = 4; Kugel_1_Polygone[38].color = System.Drawing.Color.FromArgb(128, 255, 0); Kugel_1_Polygone[38].vertex = Kugel_Plg_vertices[38];
            Kugel_1_Polygone[39].number_of_vertices = 4; Kugel_1_Polygone[39].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_1_Polygone[39].vertex = Kugel_Plg_vertices[39];
            Kugel_1_Polygone[40].number_of_vertices = 3; Kugel_1_Polygone[40].color = System.Drawing.Color.FromArgb(254, 254, 254); Kugel_1_Polygone[40].vertex = Kugel_Plg_vertices[40];
            Kugel_1_Polygone[41].number_of_vertices = 4; Kugel_1_Polygone[41].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_1_Polygone[41].vertex = Kugel_Plg_vertices[41];
            Kugel_1_Polygone[42].number_of_vertices = 4; Kugel_1_Polygone[42].color = System.Drawing.Color.FromArgb(128, 255, 0); Kugel_1_Polygone[42].vertex = Kugel_Plg_vertices[42];
            Kugel_1_Polygone[43].number_of_vertices = 4; Kugel_1_Polygone[43].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_1_Polygone[43].vertex = Kugel_Plg_vertices[43];
            Kugel_1_Polygone[44].number_of_vertices = 4; Kugel_1_Polygone[44].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_1_Polygone[44].vertex = Kugel_Plg_vertices[44];
            Kugel_1_Polygone[45].number_of_vertices = 4; Kugel_1_Polygone[45].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_1_Polygone[45].vertex = Kugel_Plg_vertices[45];
            Kugel_1_Polygone[46].number_of_vertices = 4; Kugel_1_Polygone[46].color = System.Drawing.Color.FromArgb(0, 0, 128); Kugel_1_Polygone[46].vertex = Kugel_Plg_vertices[46];
            Kugel_1_Polygone[47].number_of_vertices = 3; Kugel_1_Polygone[47].color = System.Drawing.Color.FromArgb(0, 0, 0); Kugel_1_Polygone[47].vertex = Kugel_Plg_vertices[47];
            // Entries 48 to 51 take the colours of 8 to 11, and entries 60 to 63 take those of 4
            // to 7.
            Kugel_1_Polygone[48].number_of_vertices = 4; Kugel_1_Polygone[48].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_1_Polygone[48].vertex = Kugel_Plg_vertices[48];
            Kugel_1_Polygone[49].number_of_vertices = 4; Kugel_1_Polygone[49].color = System.Drawing.Color.FromArgb(128, 255, 0); Kugel_1_Polygone[49].vertex = Kugel_Plg_vertices[49];
            Kugel_1_Polygone[50].number_of_vertices = 4; Kugel_1_Polygone[50].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_1_Polygone[50].vertex = Kugel_Plg_vertices[50];
            Kugel_1_Polygone[51].number_of_vertices = 3; Kugel_1_Polygone[51].color = System.Drawing.Color.FromArgb(254, 254, 254); Kugel_1_Polygone[51].vertex = Kugel_Plg_vertices[51];
            Kugel_1_Polygone[52].number_of_vertices = 4; Kugel_1_Polygone[52].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_1_Polygone[52].vertex = Kugel_Plg_vertices[52];
            Kugel_1_Polygone[53].number_of_vertices = 4; Kugel_1_Polygone[53].color = System.Drawing.Color.FromArgb(128, 255, 0); Kugel_1_Polygone[53].vertex = Kugel_Plg_vertices[53];
            Kugel_1_Polygone[54].number_of_vertices = 4; Kugel_1_Polygone[54].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_1_Polygone[54].vertex = Kugel_Plg_vertices[54];
            Kugel_1_Polygone[55].number_of_vertices = 3; Kugel_1_Polygone[55].color = System.Drawing.Color.FromArgb(254, 254, 254); Kugel_1_Polygone[55].vertex = Kugel_Plg_vertices[55];
            Kugel_1_Polygone[56].number_of_vertices = 4; Kugel_1_Polygone[56].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_1_Polygone[56].vertex = Kugel_Plg_vertices[56];
            Kugel_1_Polygone[57].number_of_vertices = 4; Kugel_1_Polygone[57].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_1_Polygone[57].vertex = Kugel_Plg_vertices[57];
            Kugel_1_Polygone[58].number_of_vertices = 4; Kugel_1_Polygone[58].color = System.Drawing.Color.FromArgb(0, 0, 128); Kugel_1_Polygone[58].vertex = Kugel_Plg_vertices[58];
            Kugel_1_Polygone[59].number_of_vertices = 3; Kugel_1_Polygone[59].color = System.Drawing.Color.FromArgb(0, 0, 0); Kugel_1_Polygone[59].vertex = Kugel_Plg_vertices[59];
            Kugel_1_Polygone[60].number_of_vertices = 3; Kugel_1_Polygone[60].color = System.Drawing.Color.FromArgb(0, 0, 0); Kugel_1_Polygone[60].vertex = Kugel_Plg_vertices[60];
            Kugel_1_Polygone[61].number_of_vertices = 4; Kugel_1_Polygone[61].color = System.Drawing.Color.FromArgb(0, 0, 128); Kugel_1_Polygone[61].vertex = Kugel_Plg_vertices[61];
            Kugel_1_Polygone[62].number_of_vertices = 4; Kugel_1_Polygone[62].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_1_Polygone[62].vertex = Kugel_Plg_vertices[62];
            Kugel_1_Polygone[63].number_of_vertices = 4; Kugel_1_Polygone[63].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_1_Polygone[63].vertex = Kugel_Plg_vertices[63];
            //polygon_2
            Kugel_2_Polygone[0].number_of_vertices = 4; Kugel_2_Polygone[0].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_2_Polygone[0].vertex = Kugel_Plg_vertices[0];
            Kugel_2_Polygone[1].number_of_vertices = 4; Kugel_2_Polygone[1].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_2_Polygone[1].vertex = Kugel_Plg_vertices[1];
            Kugel_2_Polygone[2].number_of_vertices = 4; Kugel_2_Polygone[2].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_2_Polygone[2].vertex = Kugel_Plg_vertices[2];
            Kugel_2_Polygone[3].number_of_vertices = 3; Kugel_2_Polygone[3].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_2_Polygone[3].vertex = Kugel_Plg_vertices[3];
            Kugel_2_Polygone[4].number_of_vertices = 3; Kugel_2_Polygone[4].color = System.Drawing.Color.FromArgb(64, 128, 255); Kugel_2_Polygone[4].vertex = Kugel_Plg_vertices[4];
            Kugel_2_Polygone[5].number_of_vertices = 4; Kugel_2_Polygone[5].color = System.Drawing.Color.FromArgb(64, 128, 255); Kugel_2_Polygone[5].vertex = Kugel_Plg_vertices[5];
            Kugel_2_Polygone[6].number_of_vertices = 4; Kugel_2_Polygone[6].color = System.Drawing.Color.FromArgb(64, 128, 255); Kugel_2_Polygone[6].vertex = Kugel_Plg_vertices[6];
            Kugel_2_Polygone[7].number_of_vertices = 4; Kugel_2_Polygone[7].color = System.Drawing.Color.FromArgb(64, 128, 255); Kugel_2_Polygone[7].vertex = Kugel_Plg_vertices[7];
            Kugel_2_Polygone[8].number_of_vertices = 4; Kugel_2_Polygone[8].color = System.Drawing.Color.FromArgb(255, 0, 255); Kugel_2_Polygone[8].vertex = Kugel_Plg_vertices[8];
            Kugel_2_Polygone[9].number_of_vertices = 4; Kugel_2_Polygone[9].color = System.Drawing.Color.FromArgb(255, 0, 255); Kugel_2_Polygone[9].vertex = Kugel_Plg_vertices[9];
            Kugel_2_Polygone[10].number_of_vertices = 4; Kugel_2_Polygone[10].color = System.Drawing.Color.FromArgb(255, 0, 255); Kugel_2_Polygone[10].vertex = Kugel_Plg_vertices[10];
            Kugel_2_Polygone[11].number_of_vertices = 3; Kugel_2_Polygone[11].color = System.Drawing.Color.FromArgb(255, 0, 255); Kugel_2_Polygone[11].vertex = Kugel_Plg_vertices[11];
            Kugel_2_Polygone[12].number_of_vertices = 3; Kugel_2_Polygone[12].color = System.Drawing.Color.FromArgb(255, 128, 128); Kugel_2_Polygone[12].vertex = Kugel_Plg_vertices[12];
            Kugel_2_Polygone[13].number_of_vertices = 4; Kugel_2_Polygone[13].color = System.Drawing.Color.FromArgb(255, 128, 128); Kugel_2_Polygone[13].vertex = Kugel_Plg_vertices[13];
            Kugel_2_Polygone[14].number_of_vertices = 4; Kugel_2_Polygone[14].color = System.Drawing.Color.FromArgb(255, 128, 128); Kugel_2_Polygone[14].vertex = Kugel_Plg_vertices[14];
            Kugel_2_Polygone[15].number_of_vertices = 4; Kugel_2_Polygone[15].color = System.Drawing.Color.FromArgb(255, 128, 128); Kugel_2_Polygone[15].vertex = Kugel_Plg_vertices[15];
            Kugel_2_Polygone[16].number_of_vertices = 4; Kugel_2_Polygone[16].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_2_Polygone[16].vertex = Kugel_Plg_vertices[16];
            Kugel_2_Polygone[17].number_of_vertices = 4; Kugel_2_Polygone[17].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_2_Polygone[17].vertex = Kugel_Plg_vertices[17];
            Kugel_2_Polygone[18].number_of_vertices = 4; Kugel_2_Polygone[18].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_2_Polygone[18].vertex = Kugel_Plg_vertices[18];
            Kugel_2_Polygone[19].number_of_vertices = 3; Kugel_2_Polygone[19].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_2_Polygone[19].vertex = Kugel_Plg_vertices[19];
            // Faces 20 to 22 share (0,255,0) with triangle 30, which lies beside them. This group
            // is therefore 20, 21, 22 and 30, not 20 to 23.
            Kugel_2_Polygone[20].number_of_vertices = 4; Kugel_2_Polygone[20].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_2_Polygone[20].vertex = Kugel_Plg_vertices[20];
            Kugel_2_Polygone[21].number_of_vertices = 4; Kugel_2_Polygone[21].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_2_Polygone[21].vertex = Kugel_Plg_vertices[21];
            Kugel_2_Polygone[22].number_of_vertices = 4; Kugel_2_Polygone[22].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_2_Polygone[22].vertex = Kugel_Plg_vertices[22];
            Kugel_2_Polygone[23].number_of_vertices = 4; Kugel_2_Polygone[23].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_2_Polygone[23].vertex = Kugel_Plg_vertices[23];
            Kugel_2_Polygone[24].number_of_vertices = 4; Kugel_2_Polygone[24].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_2_Polygone[24].vertex = Kugel_Plg_vertices[24];
            Kugel_2_Polygone[25].number_of_vertices = 4; Kugel_2_Polygone[25].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_2_Polygone[25].vertex = Kugel_Plg_vertices[25];
            Kugel_2_Polygone[26].number_of_vertices = 3; Kugel_2_Polygone[26].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_2_Polygone[26].vertex = Kugel_Plg_vertices[26];
            // In the same way, 27 to 29 form a group with triangle 31 in (128,0,0).
            Kugel_2_Polygone[27].number_of_vertices = 4; Kugel_2_Polygone[27].color = System.Drawing.Color.FromArgb(128, 0, 0); Kugel_2_Polygone[27].vertex = Kugel_Plg_vertices[27];
            Kugel_2_Polygone[28].number_of_vertices = 4; Kugel_2_Polygone[28].color = System.Drawing.Color.FromArgb(128, 0, 0); Kugel_2_Polygone[28].vertex = Kugel_Plg_vertices[28];
            Kugel_2_Polygone[29].number_of_vertices = 4; Kugel_2_Polygone[29].color = System.Drawing.Color.FromArgb(128, 0, 0); Kugel_2_Polygone[29].vertex = Kugel_Plg_vertices[29];
            Kugel_2_Polygone[30].number_of_vertices = 3; Kugel_2_Polygone[30].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_2_Polygone[30].vertex = Kugel_Plg_vertices[30];
            Kugel_2_Polygone[31].number_of_vertices = 3; Kugel_2_Polygone[31].color = System.Drawing.Color.FromArgb(128, 0, 0); Kugel_2_Polygone[31].vertex = Kugel_Plg_vertices[31];
            // Group 32 to 35 is the only one in (0,255,255). Group 36 to 39 reuses the blue of 0
            // to 3.
            Kugel_2_Polygone[32].number_of_vertices = 4; Kugel_2_Polygone[32].color = System.Drawing.Color.FromArgb(0, 255, 255); Kugel_2_Polygone[32].vertex = Kugel_Plg_vertices[32];
            Kugel_2_Polygone[33].number_of_vertices = 4; Kugel_2_Polygone[33].color = System.Drawing.Color.FromArgb(0, 255, 255); Kugel_2_Polygone[33].vertex = Kugel_Plg_vertices[33];
            Kugel_2_Polygone[34].number_of_vertices = 4; Kugel_2_Polygone[34].color = System.Drawing.Color.FromArgb(0, 255, 255); Kugel_2_Polygone[34].vertex = Kugel_Plg_vertices[34];
            Kugel_2_Polygone[35].number_of_vertices = 3; Kugel_2_Polygone[35].color = System.Drawing.Color.FromArgb(0, 255, 255); Kugel_2_Polygone[35].vertex = Kugel_Plg_vertices[35];
            Kugel_2_Polygone[36].number_of_vertices = 3; Kugel_2_Polygone[36].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_2_Polygone[36].vertex = Kugel_Plg_vertices[36];
            Kugel_2_Polygone[37].number_of_vertices = 4; Kugel_2_Polygone[37].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_2_Polygone[37].vertex = Kugel_Plg_vertices[37];
            Kugel_2_Polygone[38].number_of_vertices = 4; Kugel_2_Polygone[38].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_2_Polygone[38].vertex = Kugel_Plg_vertices[38];
            Kugel_2_Polygone[39].number_of_vertices = 4; Kugel_2_Polygone[39].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_2_Polygone[39].vertex = Kugel_Plg_vertices[39];
            Kugel_2_Polygone[40].number_of_vertices = 3; Kugel_2_Polygone[40].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_2_Polygone[40].vertex = Kugel_Plg_vertices[40];
            Kugel_2_Polygone[41].number_of_vertices = 4; Kugel_2_Polygone[41].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_2_Polygone[41].vertex = Kugel_Plg_vertices[41];
            Kugel_2_Polygone[42].number_of_vertices = 4; Kugel_2_Polygone[42].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_2_Polygone[42].vertex = Kugel_Plg_vertices[42];
            Kugel_2_Polygone[43].number_of_vertices = 4; Kugel_2_Polygone[43].color = System.Drawing.Color.FromArgb(0, 128, 0); Kugel_2_Polygone[43].vertex = Kugel_Plg_vertices[43];
            Kugel_2_Polygone[44].number_of_vertices = 4; Kugel_2_Polygone[44].color = System.Drawing.Color.FromArgb(128, 0, 0); Kugel_2_Polygone[44].vertex = Kugel_Plg_vertices[44];
            Kugel_2_Polygone[45].number_of_vertices = 4; Kugel_2_Polygone[45].color = System.Drawing.Color.FromArgb(128, 0, 0); Kugel_2_Polygone[45].vertex = Kugel_Plg_vertices[45];
            Kugel_2_Polygone[46].number_of_vertices = 4; Kugel_2_Polygone[46].color = System.Drawing.Color.FromArgb(128, 0, 0); Kugel_2_Polygone[46].vertex = Kugel_Plg_vertices[46];
            Kugel_2_Polygone[47].number_of_vertices = 3; Kugel_2_Polygone[47].color = System.Drawing.Color.FromArgb(128, 0, 0); Kugel_2_Polygone[47].vertex = Kugel_Plg_vertices[47];
            Kugel_2_Polygone[48].number_of_vertices = 4; Kugel_2_Polygone[48].color = System.Drawing.Color.FromArgb(64, 128, 255); Kugel_2_Polygone[48].vertex = Kugel_Plg_vertices[48];
            Kugel_2_Polygone[49].number_of_vertices = 4; Kugel_2_Polygone[49].color = System.Drawing.Color.FromArgb(64, 128, 255); Kugel_2_Polygone[49].vertex = Kugel_Plg_vertices[49];
            Kugel_2_Polygone[50].number_of_vertices = 4; Kugel_2_Polygone[50].color = System.Drawing.Color.FromArgb(64, 128, 255); Kugel_2_Polygone[50].vertex = Kugel_Plg_vertices[50];
            Kugel_2_Polygone[51].number_of_vertices = 3; Kugel_2_Polygone[51].color = System.Drawing.Color.FromArgb(64, 128, 255); Kugel_2_Polygone[51].vertex = Kugel_Plg_vertices[51];
            Kugel_2_Polygone[52].number_of_vertices = 4; Kugel_2_Polygone[52].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_2_Polygone[52].vertex = Kugel_Plg_vertices[52];
            Kugel_2_Polygone[53].number_of_vertices = 4; Kugel_2_Polygone[53].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_2_Polygone[53].vertex = Kugel_Plg_vertices[53];
            Kugel_2_Polygone[54].number_of_vertices = 4; Kugel_2_Polygone[54].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_2_Polygone[54].vertex = Kugel_Plg_vertices[54];
            Kugel_2_Polygone[55].number_of_vertices = 3; Kugel_2_Polygone[55].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_2_Polygone[55].vertex = Kugel_Plg_vertices[55];
            Kugel_2_Polygone[56].number_of_vertices = 4; Kugel_2_Polygone[56].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_2_Polygone[56].vertex = Kugel_Plg_vertices[56];
            Kugel_2_Polygone[57].number_of_vertices = 4; Kugel_2_Polygone[57].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_2_Polygone[57].vertex = Kugel_Plg_vertices[57];
            Kugel_2_Polygone[58].number_of_vertices = 4; Kugel_2_Polygone[58].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_2_Polygone[58].vertex = Kugel_Plg_vertices[58];
            Kugel_2_Polygone[59].number_of_vertices = 3; Kugel_2_Polygone[59].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_2_Polygone[59].vertex = Kugel_Plg_vertices[59];
            Kugel_2_Polygone[60].number_of_vertices = 3; Kugel_2_Polygone[60].color = System.Drawing.Color.FromArgb(255, 0, 255); Kugel_2_Polygone[60].vertex = Kugel_Plg_vertices[60];
            Kugel_2_Polygone[61].number_of_vertices = 4; Kugel_2_Polygone[61].color = System.Drawing.Color.FromArgb(255, 0, 255); Kugel_2_Polygone[61].vertex = Kugel_Plg_vertices[61];
            Kugel_2_Polygone[62].number_of_vertices = 4; Kugel_2_Polygone[62].color = System.Drawing.Color.FromArgb(255, 0, 255); Kugel_2_Polygone[62].vertex = Kugel_Plg_vertices[62];
            Kugel_2_Polygone[63].number_of_vertices = 4; Kugel_2_Polygone[63].color = System.Drawing.Color.FromArgb(255, 0, 255); Kugel_2_Polygone[63].vertex = Kugel_Plg_vertices[63];
            // polygon_3
            Kugel_3_Polygone[0].number_of_vertices = 4; Kugel_3_Polygone[0].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_3_Polygone[0].vertex = Kugel_Plg_vertices[0];
            Kugel_3_Polygone[1].number_of_vertices = 4; Kugel_3_Polygone[1].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[1].vertex = Kugel_Plg_vertices[1];
            Kugel_3_Polygone[2].number_of_vertices = 4; Kugel_3_Polygone[2].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_3_Polygone[2].vertex = Kugel_Plg_vertices[2];
            Kugel_3_Polygone[3].number_of_vertices = 3; Kugel_3_Polygone[3].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[3].vertex = Kugel_Plg_vertices[3];
            Kugel_3_Polygone[4].number_of_vertices = 3; Kugel_3_Polygone[4].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_3_Polygone[4].vertex = Kugel_Plg_vertices[4];
            Kugel_3_Polygone[5].number_of_vertices = 4; Kugel_3_Polygone[5].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[5].vertex = Kugel_Plg_vertices[5];
            Kugel_3_Polygone[6].number_of_vertices = 4; Kugel_3_Polygone[6].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_3_Polygone[6].vertex = Kugel_Plg_vertices[6];
            Kugel_3_Polygone[7].number_of_vertices = 4; Kugel_3_Polygone[7].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[7].vertex = Kugel_Plg_vertices[7];
            Kugel_3_Polygone[8].number_of_vertices = 4; Kugel_3_Polygone[8].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[8].vertex = Kugel_Plg_vertices[8];
            Kugel_3_Polygone[9].number_of_vertices = 4; Kugel_3_Polygone[9].color = System.Drawing.Color.FromArgb(255, 128, 0); Kugel_3_Polygone[9].vertex = Kugel_Plg_vertices[9];
            Kugel_3_Polygone[10].number_of_vertices = 4; Kugel_3_Polygone[10].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[10].vertex = Kugel_Plg_vertices[10];
            // Faces 11, 26 and 36 use (143,255,255), a shade different from the ground colour
            // (128,255,255).
            Kugel_3_Polygone[11].number_of_vertices = 3; Kugel_3_Polygone[11].color = System.Drawing.Color.FromArgb(143, 255, 255); Kugel_3_Polygone[11].vertex = Kugel_Plg_vertices[11];
            Kugel_3_Polygone[12].number_of_vertices = 3; Kugel_3_Polygone[12].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[12].vertex = Kugel_Plg_vertices[12];
            Kugel_3_Polygone[13].number_of_vertices = 4; Kugel_3_Polygone[13].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[13].vertex = Kugel_Plg_vertices[13];
            Kugel_3_Polygone[14].number_of_vertices = 4; Kugel_3_Polygone[14].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_3_Polygone[14].vertex = Kugel_Plg_vertices[14];
            Kugel_3_Polygone[15].number_of_vertices = 4; Kugel_3_Polygone[15].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[15].vertex = Kugel_Plg_vertices[15];
            Kugel_3_Polygone[16].number_of_vertices = 4; Kugel_3_Polygone[16].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[16].vertex = Kugel_Plg_vertices[16];
            Kugel_3_Polygone[17].number_of_vertices = 4; Kugel_3_Polygone[17].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_3_Polygone[17].vertex = Kugel_Plg_vertices[17];
            Kugel_3_Polygone[18].number_of_vertices = 4; Kugel_3_Polygone[18].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[18].vertex = Kugel_Plg_vertices[18];
            Kugel_3_Polygone[19].number_of_vertices = 3; Kugel_3_Polygone[19].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_3_Polygone[19].vertex = Kugel_Plg_vertices[19];
            Kugel_3_Polygone[20].number_of_vertices = 4; Kugel_3_Polygone[20].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_3_Polygone[20].vertex = Kugel_Plg_vertices[20];
            Kugel_3_Polygone[21].number_of_vertices = 4; Kugel_3_Polygone[21].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[21].vertex = Kugel_Plg_vertices[21];
            Kugel_3_Polygone[22].number_of_vertices = 4; Kugel_3_Polygone[22].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_3_Polygone[22].vertex = Kugel_Plg_vertices[22];
            Kugel_3_Polygone[23].number_of_vertices = 4; Kugel_3_Polygone[23].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[23].vertex = Kugel_Plg_vertices[23];
            Kugel_3_Polygone[24].number_of_vertices = 4; Kugel_3_Polygone[24].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[24].vertex = Kugel_Plg_vertices[24];
            Kugel_3_Polygone[25].number_of_vertices = 4; Kugel_3_Polygone[25].color = System.Drawing.Color.FromArgb(255, 128, 0); Kugel_3_Polygone[25].vertex = Kugel_Plg_vertices[25];
            Kugel_3_Polygone[26].number_of_vertices = 3; Kugel_3_Polygone[26].color = System.Drawing.Color.FromArgb(143, 255, 255); Kugel_3_Polygone[26].vertex = Kugel_Plg_vertices[26];
            Kugel_3_Polygone[27].number_of_vertices = 4; Kugel_3_Polygone[27].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[27].vertex = Kugel_Plg_vertices[27];
            Kugel_3_Polygone[28].number_of_vertices = 4; Kugel_3_Polygone[28].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[28].vertex = Kugel_Plg_vertices[28];
            Kugel_3_Polygone[29].number_of_vertices = 4; Kugel_3_Polygone[29].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_3_Polygone[29].vertex = Kugel_Plg_vertices[29];
            Kugel_3_Polygone[30].number_of_vertices = 3; Kugel_3_Polygone[30].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[30].vertex = Kugel_Plg_vertices[30];
            Kugel_3_Polygone[31].number_of_vertices = 3; Kugel_3_Polygone[31].color = System.Drawing.Color.FromArgb(255, 128, 0); Kugel_3_Polygone[31].vertex = Kugel_Plg_vertices[31];
            Kugel_3_Polygone[32].number_of_vertices = 4; Kugel_3_Polygone[32].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[32].vertex = Kugel_Plg_vertices[32];
            Kugel_3_Polygone[33].number_of_vertices = 4; Kugel_3_Polygone[33].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_3_Polygone[33].vertex = Kugel_Plg_vertices[33];
            Kugel_3_Polygone[34].number_of_vertices = 4; Kugel_3_Polygone[34].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[34].vertex = Kugel_Plg_vertices[34];
            Kugel_3_Polygone[35].number_of_vertices = 3; Kugel_3_Polygone[35].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[35].vertex = Kugel_Plg_vertices[35];
            Kugel_3_Polygone[36].number_of_vertices = 3; Kugel_3_Polygone[36].color = System.Drawing.Color.FromArgb(143, 255, 255); Kugel_3_Polygone[36].vertex = Kugel_Plg_vertices[36];
            Kugel_3_Polygone[37].number_of_vertices = 4; Kugel_3_Polygone[37].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_3_Polygone[37].vertex = Kugel_Plg_vertices[37];
            Kugel_3_Polygone[38].number_of_vertices = 4; Kugel_3_Polygone[38].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[38].vertex = Kugel_Plg_vertices[38];
            Kugel_3_Polygone[39].number_of_vertices = 4; Kugel_3_Polygone[39].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_3_Polygone[39].vertex = Kugel_Plg_vertices[39];
            Kugel_3_Polygone[40].number_of_vertices = 3; Kugel_3_Polygone[40].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[40].vertex = Kugel_Plg_vertices[40];
            Kugel_3_Polygone[41].number_of_vertices = 4; Kugel_3_Polygone[41].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[41].vertex = Kugel_Plg_vertices[41];
            Kugel_3_Polygone[42].number_of_vertices = 4; Kugel_3_Polygone[42].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_3_Polygone[42].vertex = Kugel_Plg_vertices[42];
            Kugel_3_Polygone[43].number_of_vertices = 4; Kugel_3_Polygone[43].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[43].vertex = Kugel_Plg_vertices[43];
            Kugel_3_Polygone[44].number_of_vertices = 4; Kugel_3_Polygone[44].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_3_Polygone[44].vertex = Kugel_Plg_vertices[44];
            Kugel_3_Polygone[45].number_of_vertices = 4; Kugel_3_Polygone[45].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[45].vertex = Kugel_Plg_vertices[45];
            Kugel_3_Polygone[46].number_of_vertices = 4; Kugel_3_Polygone[46].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_3_Polygone[46].vertex = Kugel_Plg_vertices[46];
            Kugel_3_Polygone[47].number_of_vertices = 3; Kugel_3_Polygone[47].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[47].vertex = Kugel_Plg_vertices[47];
            Kugel_3_Polygone[48].number_of_vertices = 4; Kugel_3_Polygone[48].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[48].vertex = Kugel_Plg_vertices[48];
            Kugel_3_Polygone[49].number_of_vertices = 4; Kugel_3_Polygone[49].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[49].vertex = Kugel_Plg_vertices[49];
            Kugel_3_Polygone[50].number_of_vertices = 4; Kugel_3_Polygone[50].color = System.Drawing.Color.FromArgb(255, 128, 0); Kugel_3_Polygone[50].vertex = Kugel_Plg_vertices[50];
            Kugel_3_Polygone[51].number_of_vertices = 3; Kugel_3_Polygone[51].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[51].vertex = Kugel_Plg_vertices[51];
            Kugel_3_Polygone[52].number_of_vertices = 4; Kugel_3_Polygone[52].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_3_Polygone[52].vertex = Kugel_Plg_vertices[52];
            Kugel_3_Polygone[53].number_of_vertices = 4; Kugel_3_Polygone[53].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[53].vertex = Kugel_Plg_vertices[53];
            Kugel_3_Polygone[54].number_of_vertices = 4; Kugel_3_Polygone[54].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[54].vertex = Kugel_Plg_vertices[54];
            Kugel_3_Polygone[55].number_of_vertices = 3; Kugel_3_Polygone[55].color = System.Drawing.Color.FromArgb(255, 128, 0); Kugel_3_Polygone[55].vertex = Kugel_Plg_vertices[55];
            Kugel_3_Polygone[56].number_of_vertices = 4; Kugel_3_Polygone[56].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[56].vertex = Kugel_Plg_vertices[56];
            Kugel_3_Polygone[57].number_of_vertices = 4; Kugel_3_Polygone[57].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_3_Polygone[57].vertex = Kugel_Plg_vertices[57];
            Kugel_3_Polygone[58].number_of_vertices = 4; Kugel_3_Polygone[58].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[58].vertex = Kugel_Plg_vertices[58];
            Kugel_3_Polygone[59].number_of_vertices = 3; Kugel_3_Polygone[59].color = System.Drawing.Color.FromArgb(255, 255, 0); Kugel_3_Polygone[59].vertex = Kugel_Plg_vertices[59];
            Kugel_3_Polygone[60].number_of_vertices = 3; Kugel_3_Polygone[60].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[60].vertex = Kugel_Plg_vertices[60];
            Kugel_3_Polygone[61].number_of_vertices = 4; Kugel_3_Polygone[61].color = System.Drawing.Color.FromArgb(0, 255, 0); Kugel_3_Polygone[61].vertex = Kugel_Plg_vertices[61];
            Kugel_3_Polygone[62].number_of_vertices = 4; Kugel_3_Polygone[62].color = System.Drawing.Color.FromArgb(128, 255, 255); Kugel_3_Polygone[62].vertex = Kugel_Plg_vertices[62];
            Kugel_3_Polygone[63].number_of_vertices = 4; Kugel_3_Polygone[63].color = System.Drawing.Color.FromArgb(0, 0, 255); Kugel_3_Polygone[63].vertex = Kugel_Plg_vertices[63];
            //polygon_4
            Kugel_4_Polygone[0].number_of_vertices = 4; Kugel_4_Polygone[0].color = System.Drawing.Color.FromArgb(0, 0, 168); Kugel_4_Polygone[0].vertex = Kugel_Plg_vertices[0];
            Kugel_4_Polygone[1].number_of_vertices = 4; Kugel_4_Polygone[1].color = System.Drawing.Color.FromArgb(0, 0, 168); Kugel_4_Polygone[1].vertex = Kugel_Plg_vertices[1];
            Kugel_4_Polygone[2].number_of_vertices = 4; Kugel_4_Polygone[2].color = System.Drawing.Color.FromArgb(0, 0, 168); Kugel_4_Polygone[2].vertex = Kugel_Plg_vertices[2];
            Kugel_4_Polygone[3].number_of_vertices = 3; Kugel_4_Polygone[3].color = System.Drawing.Color.FromArgb(0, 0, 168); Kugel_4_Polygone[3].vertex = Kugel_Plg_vertices[3];
            Kugel_4_Polygone[4].number_of_vertices = 3; Kugel_4_Polygone[4].color = System.Drawing.Color.FromArgb(128, 96, 240); Kugel_4_Polygone[4].vertex = Kugel_Plg_vertices[4];
            Kugel_4_Polygone[5].number_of_vertices = 4; Kugel_4_Polygone[5].color = System.Drawing.Color.FromArgb(128, 96, 240); Kugel_4_Polygone[5].vertex = Kugel_Plg_vertices[5];
            Kugel_4_Polygone[6].number_of_vertices = 4; Kugel_4_Polygone[6].color = System.Drawing.Color.FromArgb(128, 96, 240); Kugel_4_Polygone[6].vertex = Kugel_Plg_vertices[6];
            Kugel_4_Polygone[7].number_of_vertices = 4; Kugel_4_Polygone[7].color = System.Drawing.Color.FromArgb(128, 96, 240); Kugel_4_Polygone[7].vertex = Kugel_Plg_vertices[7];
            Kugel_4_Polygone[8].number_of_vertices = 4; Kugel_4_Polygone[8].color = System.Drawing.Color.FromArgb(240, 192, 144); Kugel_4_Polygone[8].vertex = Kugel_Plg_vertices[8];
            Kugel_4_Polygone[9].number_of_vertices = 4; Kugel_4_Polygone[9].color = System.Drawing.Color.FromArgb(240, 192, 144); Kugel_4_Polygone[9].vertex = Kugel_Plg_vertices[9];
            Kugel_4_Polygone[10].number_of_vertices = 4; Kugel_4_Polygone[10].color = System.Drawing.Color.FromArgb(240, 192, 144); Kugel_4_Polygone[10].vertex = Kugel_Plg_vertices[10];
            Kugel_4_Polygone[11].number_of_vertices = 3; Kugel_4_Polygone[11].color = System.Drawing.Color.FromArgb(240, 192, 144); Kugel_4_Polygone[11].vertex = Kugel_Plg_vertices[11];
            Kugel_4_Polygone[12].number_of_vertices = 3; Kugel_4_Polygone[12].color = System.Drawing.Color.FromArgb(112, 216, 48); Kugel_4_Polygone[12].vertex = Kugel_Plg_vertices[12];
            Kugel_4_Polygone[13].number_of_vertices = 4; Kugel_4_Polygone[13].color = System.Drawing.Color.FromArgb(112, 216, 48); Kugel_4_Polygone[13].vertex = Kugel_Plg_vertices[13];
            Kugel_4_Polygone[14].number_of_vertices = 4; Kugel_4_Polygone[14].color = System.Drawing.Color.FromArgb(112, 216, 48); Kugel_4_Polygone[14].vertex = Kugel_Plg_vertices[14];
            Kugel_4_Polygone[15].number_of_vertices = 4; Kugel_4_Polygone[15].color = System.Drawing.Color.FromArgb(112, 216, 48); Kugel_4_Polygone[15].vertex = Kugel_Plg_vertices[15];
            Kugel_4_Polygone[16].number_of_vertices = 4; Kugel_4_Polygone[16].color = System.Drawing.Color.FromArgb(16, 120, 48); Kugel_4_Polygone[16].vertex = Kugel_Plg_vertices[16];
            Kugel_4_Polygone[17].number_of_vertices = 4; Kugel_4_Polygone[17].color = System.Drawing.Color.FromArgb(16, 120, 48); Kugel_4_Polygone[17].vertex = Kugel_Plg_vertices[17];
            Kugel_4_Polygone[18].number_of_vertices = 4; Kugel_4_Polygone[18].color = System.Drawing.Color.FromArgb(16, 120, 48); Kugel_4_Polygone[18].vertex = Kugel_Plg_vertices[18];
            Kugel_4_Polygone[19].number_of_vertices = 3; Kugel_4_Polygone[19].color = System.Drawing.Color.FromArgb(16, 120, 48); Kugel_4_Polygone[19].vertex = Kugel_Plg_vertices[19];
            // Group 20, 21, 22 and 30 is (144,24,144), matching scheme 2's grouping.
            Kugel_4_Polygone[20].number_of_vertices = 4; Kugel_4_Polygone[20].color = System.Drawing.Color.FromArgb(144, 24, 144); Kugel_4_Polygone[20].vertex = Kugel_Plg_vertices[20];
            Kugel_4_Polygone[21].number_of_vertices = 4; Kugel_4_Polygone[21].color = System.Drawing.Color.FromArgb(144, 24, 144); Kugel_4_Polygone[21].vertex = Kugel_Plg_vertices[21];
            Kugel_4_Polygone[22].number_of_vertices = 4; Kugel_4_Polygone[22].color = System.Drawing.Color.FromArgb(144, 24, 144); Kugel_4_Polygone[22].vertex = Kugel_Plg_vertices[22];
            Kugel_4_Polygone[23].number_of_vertices = 4; Kugel_4_Polygone[23].color = System.Drawing.Color.FromArgb(224, 72, 240); Kugel_4_Polygone[23].vertex = Kugel_Plg_vertices[23];
            Kugel_4_Polygone[24].number_of_vertices = 4; Kugel_4_Polygone[24].color = System.Drawing.Color.FromArgb(224, 72, 240); Kugel_4_Polygone[24].vertex = Kugel_Plg_vertices[24];
            Kugel_4_Polygone[25].number_of_vertices = 4; Kugel_4_Polygone[25].color = System.Drawing.Color.FromArgb(224, 72, 240); Kugel_4_Polygone[25].vertex = Kugel_Plg_vertices[25];
            Kugel_4_Polygone[26].number_of_vertices = 3; Kugel_4_Polygone[26].color = System.Drawing.Color.FromArgb(224, 72, 240); Kugel_4_Polygone[26].vertex = Kugel_Plg_vertices[26];
            // Group 27, 28, 29 and 31 is (96,168,168).
            Kugel_4_Polygone[27].number_of_vertices = 4; Kugel_4_Polygone[27].color = System.Drawing.Color.FromArgb(96, 168, 168); Kugel_4_Polygone[27].vertex = Kugel_Plg_vertices[27];
            Kugel_4_Polygone[28].number_of_vertices = 4; Kugel_4_Polygone[28].color = System.Drawing.Color.FromArgb(96, 168, 168); Kugel_4_Polygone[28].vertex = Kugel_Plg_vertices[28];
            Kugel_4_Polygone[29].number_of_vertices = 4; Kugel_4_Polygone[29].color = System.Drawing.Color.FromArgb(96, 168, 168); Kugel_4_Polygone[29].vertex = Kugel_Plg_vertices[29];
            Kugel_4_Polygone[30].number_of_vertices = 3; Kugel_4_Polygone[30].color = System.Drawing.Color.FromArgb(144, 24, 144); Kugel_4_Polygone[30].vertex = Kugel_Plg_vertices[30];
            Kugel_4_Polygone[31].number_of_vertices = 3; Kugel_4_Polygone[31].color = System.Drawing.Color.FromArgb(96, 168, 168); Kugel_4_Polygone[31].vertex = Kugel_Plg_vertices[31];
            Kugel_4_Polygone[32].number_of_vertices = 4; Kugel_4_Polygone[32].color = System.Drawing.Color.FromArgb(32, 240, 72); Kugel_4_Polygone[32].vertex = Kugel_Plg_vertices[32];
            Kugel_4_Polygone[33].number_of_vertices = 4; Kugel_4_Polygone[33].color = System.Drawing.Color.FromArgb(32, 240, 72); Kugel_4_Polygone[33].vertex = Kugel_Plg_vertices[33];
            Kugel_4_Polygone[34].number_of_vertices = 4; Kugel_4_Polygone[34].color = System.Drawing.Color.FromArgb(32, 240, 72); Kugel_4_Polygone[34].vertex = Kugel_Plg_vertices[34];
            Kugel_4_Polygone[35].number_of_vertices = 3; Kugel_4_Polygone[35].color = System.Drawing.Color.FromArgb(32, 240, 72); Kugel_4_Polygone[35].vertex = Kugel_Plg_vertices[35];
            Kugel_4_Polygone[36].number_of_vertices = 3; Kugel_4_Polygone[36].color = System.Drawing.Color.FromArgb(160, 144, 24); Kugel_4_Polygone[36].vertex = Kugel_Plg_vertices[36];
            Kugel_4_Polygone[37].number_of_vertices = 4; Kugel_4_Polygone[37].color = System.Drawing.Color.FromArgb(160, 144, 24); Kugel_4_Polygone[37].vertex = Kugel_Plg_vertices[37];
            Kugel_4_Polygone[38].number_of_vertices = 4; Kugel_4_Polygone[38].color = System.Drawing.Color.FromArgb(160, 144, 24); Kugel_4_Polygone[38].vertex = Kugel_Plg_vertices[38];
            Kugel_4_Polygone[39].number_of_vertices = 4; Kugel_4_Polygone[39].color = System.Drawing.Color.FromArgb(160, 144, 24); Kugel_4_Polygone[39].vertex = Kugel_Plg_vertices[39];
            Kugel_4_Polygone[40].number_of_vertices = 3; Kugel_4_Polygone[40].color = System.Drawing.Color.FromArgb(208, 48, 120); Kugel_4_Polygone[40].vertex = Kugel_Plg_vertices[40];
            Kugel_4_Polygone[41].number_of_vertices = 4; Kugel_4_Polygone[41].color = System.Drawing.Color.FromArgb(208, 48, 120); Kugel_4_Polygone[41].vertex = Kugel_Plg_vertices[41];
            Kugel_4_Polygone[42].number_of_vertices = 4; Kugel_4_Polygone[42].color = System.Drawing.Color.FromArgb(208, 48, 120); Kugel_4_Polygone[42].vertex = Kugel_Plg_vertices[42];
            Kugel_4_Polygone[43].number_of_vertices = 4; Kugel_4_Polygone[43].color = System.Drawing.Color.FromArgb(208, 48, 120); Kugel_4_Polygone[43].vertex = Kugel_Plg_vertices[43];
            Kugel_4_Polygone[44].number_of_vertices = 4; Kugel_4_Polygone[44].color = System.Drawing.Color.FromArgb(80, 48, 216); Kugel_4_Polygone[44].vertex = Kugel_Plg_vertices[44];
            Kugel_4_Polygone[45].number_of_vertices = 4; Kugel_4_Polygone[45].color = System.Drawing.Color.FromArgb(80, 48, 216); Kugel_4_Polygone[45].vertex = Kugel_Plg_vertices[45];
            Kugel_4_Polygone[46].number_of_vertices = 4; Kugel_4_Polygone[46].color = System.Drawing.Color.FromArgb(80, 48, 216); Kugel_4_Polygone[46].vertex = Kugel_Plg_vertices[46];
            Kugel_4_Polygone[47].number_of_vertices = 3; Kugel_4_Polygone[47].color = System.Drawing.Color.FromArgb(80, 48, 216); Kugel_4_Polygone[47].vertex = Kugel_Plg_vertices[47];
            Kugel_4_Polygone[48].number_of_vertices = 4; Kugel_4_Polygone[48].color = System.Drawing.Color.FromArgb(48, 144, 192); Kugel_4_Polygone[48].vertex = Kugel_Plg_vertices[48];
            Kugel_4_Polygone[49].number_of_vertices = 4; Kugel_4_Polygone[49].color = System.Drawing.Color.FromArgb(48, 144, 192); Kugel_4_Polygone[49].vertex = Kugel_Plg_vertices[49];
            Kugel_4_Polygone[50].number_of_vertices = 4; Kugel_4_Polygone[50].color = System.Drawing.Color.FromArgb(48, 144, 192); Kugel_4_Polygone[50].vertex = Kugel_Plg_vertices[50];
            Kugel_4_Polygone[51].number_of_vertices = 3; Kugel_4_Polygone[51].color = System.Drawing.Color.FromArgb(48, 144, 192); Kugel_4_Polygone[51].vertex = Kugel_Plg_vertices[51];
            Kugel_4_Polygone[52].number_of_vertices = 4; Kugel_4_Polygone[52].color = System.Drawing.Color.FromArgb(176, 240, 96); Kugel_4_Polygone[52].vertex = Kugel_Plg_vertices[52];
            Kugel_4_Polygone[53].number_of_vertices = 4; Kugel_4_Polygone[53].color = System.Drawing.Color.FromArgb(176, 240, 96); Kugel_4_Polygone[53].vertex = Kugel_Plg_vertices[53];
            Kugel_4_Polygone[54].number_of_vertices = 4; Kugel_4_Polygone[54].color = System.Drawing.Color.FromArgb(176, 240, 96); Kugel_4_Polygone[54].vertex = Kugel_Plg_vertices[54];
            Kugel_4_Polygone[55].number_of_vertices = 3; Kugel_4_Polygone[55].color = System.Drawing.Color.FromArgb(176, 240, 96); Kugel_4_Polygone[55].vertex = Kugel_Plg_vertices[55];
            Kugel_4_Polygone[56].number_of_vertices = 4; Kugel_4_Polygone[56].color = System.Drawing.Color.FromArgb(192, 168, 0); Kugel_4_Polygone[56].vertex = Kugel_Plg_vertices[56];
            Kugel_4_Polygone[57].number_of_vertices = 4; Kugel_4_Polygone[57].color = System.Drawing.Color.FromArgb(192, 168, 0); Kugel_4_Polygone[57].vertex = Kugel_Plg_vertices[57];
            Kugel_4_Polygone[58].number_of_vertices = 4; Kugel_4_Polygone[58].color = System.Drawing.Color.FromArgb(192, 168, 0); Kugel_4_Polygone[58].vertex = Kugel_Plg_vertices[58];
            Kugel_4_Polygone[59].number_of_vertices = 3; Kugel_4_Polygone[59].color = System.Drawing.Color.FromArgb(192, 168, 0); Kugel_4_Polygone[59].vertex = Kugel_Plg_vertices[59];
            Kugel_4_Polygone[60].number_of_vertices = 3; Kugel_4_Polygone[60].color = System.Drawing.Color.FromArgb(64, 72, 96); Kugel_4_Polygone[60].vertex = Kugel_Plg_vertices[60];
            Kugel_4_Polygone[61].number_of_vertices = 4; Kugel_4_Polygone[61].color = System.Drawing.Color.FromArgb(64, 72, 96); Kugel_4_Polygone[61].vertex = Kugel_Plg_vertices[61];
            Kugel_4_Polygone[62].number_of_vertices = 4; Kugel_4_Polygone[62].color = System.Drawing.Color.FromArgb(64, 72, 96); Kugel_4_Polygone[62].vertex = Kugel_Plg_vertices[62];
            // Last sphere entry. All four sphere arrays now share the 64 rows of
            // Kugel_Plg_vertices.
            Kugel_4_Polygone[63].number_of_vertices = 4; Kugel_4_Polygone[63].color = System.Drawing.Color.FromArgb(64, 72, 96); Kugel_4_Polygone[63].vertex = Kugel_Plg_vertices[63];
            /////------------End of "Kugelobject"----------------

            /////------------"Achteckballobject"--------------------
            for (int AchteckInitvert = 0; AchteckInitvert < 56; AchteckInitvert++)
            {
                // Octagonal-ball vertices also start with lt and wt of 1.
                Achteckball_vertices[AchteckInitvert].lt = 1;
                Achteckball_vertices[AchteckInitvert].wt = 1;
            }

            // Vertices 0 to 7 form the octagon on ly = −100, going round the xz plane through
            // (−42, −42), (−50, 0), (−42, 42) and (0, 50). The octagon is not regular. Its
            // diagonal corners lie √(42² + 42²) ≈ 59.4 from the centre, but its axis corners only
            // 50.
            Achteckball_vertices[0].lx = -42; Achteckball_vertices[0].ly = -100; Achteckball_vertices[0].lz = -42;
            Achteckball_vertices[1].lx = -50; Achteckball_vertices[1].ly = -100; Achteckball_vertices[1].lz = 0;
            Achteckball_vertices[2].lx = -42; Achteckball_vertices[2].ly = -100; Achteckball_vertices[2].lz = 42;
            Achteckball_vertices[3].lx = 0; Achteckball_vertices[3].ly = -100; Achteckball_vertices[3].lz = 50;
            Achteckball_vertices[4].lx = 42; Achteckball_vertices[4].ly = -100; Achteckball_vertices[4].lz = 42;
            Achteckball_vertices[5].lx = 50; Achteckball_vertices[5].ly = -100; Achteckball_vertices[5].lz = 0;
            Achteckball_vertices[6].lx = 42; Achteckball_vertices[6].ly = -100; Achteckball_vertices[6].lz = -42;
            Achteckball_vertices[7].lx = 0; Achteckball_vertices[7].ly = -100; Achteckball_vertices[7].lz = -50;
            // Vertices 8 to 15 form the octagon on ly = 100, starting at (42, −42) in xz. Index
            // k+8 is therefore not vertex k moved straight up.
            Achteckball_vertices[8].lx = 42; Achteckball_vertices[8].ly = 100; Achteckball_vertices[8].lz = -42;
            Achteckball_vertices[9].lx = 50; Achteckball_vertices[9].ly = 100; Achteckball_vertices[9].lz = 0;
            Achteckball_vertices[10].lx = 42; Achteckball_vertices[10].ly = 100; Achteckball_vertices[10].lz = 42;
            Achteckball_vertices[11].lx = 0; Achteckball_vertices[11].ly = 100; Achteckball_vertices[11].lz = 50;
            Achteckball_vertices[12].lx = -42; Achteckball_vertices[12].ly = 100; Achteckball_vertices[12].lz = 42;
            Achteckball_vertices[13].lx = -50; Achteckball_vertices[13].ly = 100; Achteckball_vertices[13].lz = 0;
            Achteckball_vertices[14].lx = -42; Achteckball_vertices[14].ly = 100; Achteckball_vertices[14].lz = -42;
            Achteckball_vertices[15].lx = 0; Achteckball_vertices[15].ly = 100; Achteckball_vertices[15].lz = -50;
            // One octagon follows for each remaining cube face, eight vertices each: 16 to 23 on
            // lz = 100, 24 to 31 on lx = 100, 32 to 39 on lz = −100 and 40 to 47 on lx = −100.
            Achteckball_vertices[16].lx = -42; Achteckball_vertices[16].ly = -42; Achteckball_vertices[16].lz = 100;
            Achteckball_vertices[17].lx = -50; Achteckball_vertices[17].ly = 0; Achteckball_vertices[17].lz = 100;
            Achteckball_vertices[18].lx = -42; Achteckball_vertices[18].ly = 42; Achteckball_vertices[18].lz = 100;
            Achteckball_vertices[19].lx = 0; Achteckball_vertices[19].ly = 50; Achteckball_vertices[19].lz = 100;
            Achteckball_vertices[20].lx = 42; Achteckball_vertices[20].ly = 42; Achteckball_vertices[20].lz = 100;
            Achteckball_vertices[21].lx = 50; Achteckball_vertices[21].ly = 0; Achteckball_vertices[21].lz = 100;
            Achteckball_vertices[22].lx = 42; Achteckball_vertices[22].ly = -42; Achteckball_vertices[22].lz = 100;
            Achteckball_vertices[23].lx = 0; Achteckball_vertices[23].ly = -50; Achteckball_vertices[23].lz = 100;
            Achteckball_vertices[24].lx = 100; Achteckball_vertices[24].ly = -42; Achteckball_vertices[24].lz = -42;
            Achteckball_vertices[25].lx = 100; Achteckball_vertices[25].ly = -50; Achteckball_vertices[25].lz = 0;
            Achteckball_vertices[26].lx = 100; Achteckball_vertices[26].ly = -42; Achteckball_vertices[26].lz = 42;
            Achteckball_vertices[27].lx = 100; Achteckball_vertices[27].ly = 0; Achteckball_vertices[27].lz = 50;
            Achteckball_vertices[28].lx = 100; Achteckball_vertices[28].ly = 42; Achteckball_vertices[28].lz = 42;
            Achteckball_vertices[29].lx = 100; Achteckball_vertices[29].ly = 50; Achteckball_vertices[29].lz = 0;
            Achteckball_vertices[30].lx = 100; Achteckball_vertices[30].ly = 42; Achteckball_vertices[30].lz = -42;
            Achteckball_vertices[31].lx = 100; Achteckball_vertices[31].ly = 0; Achteckball_vertices[31].lz = -50;
            Achteckball_vertices[32].lx = -42; Achteckball_vertices[32].ly = 42; Achteckball_vertices[32].lz = -100;
            Achteckball_vertices[33].lx = -50; Achteckball_vertices[33].ly = 0; Achteckball_vertices[33].lz = -100;
            Achteckball_vertices[34].lx = -42; Achteckball_vertices[34].ly = -42; Achteckball_vertices[34].lz = -100;
            Achteckball_vertices[35].lx = 0; Achteckball_vertices[35].ly = -50; Achteckball_vertices[35].lz = -100;
            Achteckball_vertices[36].lx = 42; Achteckball_vertices[36].ly = -42; Achteckball_vertices[36].lz = -100;
            Achteckball_vertices[37].lx = 50; Achteckball_vertices[37].ly = 0; Achteckball_vertices[37].lz = -100;
            Achteckball_vertices[38].lx = 42; Achteckball_vertices[38].ly = 42; Achteckball_vertices[38].lz = -100;
            Achteckball_vertices[39].lx = 0; Achteckball_vertices[39].ly = 50; Achteckball_vertices[39].lz = -100;
            Achteckball_vertices[40].lx = -100; Achteckball_vertices[40].ly = 42; Achteckball_vertices[40].lz = -42;
            Achteckball_vertices[41].lx = -100; Achteckball_vertices[41].ly = 50; Achteckball_vertices[41].lz = 0;
            Achteckball_vertices[42].lx = -100; Achteckball_vertices[42].ly = 42; Achteckball_vertices[42].lz = 42;
            Achteckball_vertices[43].lx = -100; Achteckball_vertices[43].ly = 0; Achteckball_vertices[43].lz = 50;
            Achteckball_vertices[44].lx = -100; Achteckball_vertices[44].ly = -42; Achteckball_vertices[44].lz = 42;
            Achteckball_vertices[45].lx = -100; Achteckball_vertices[45].ly = -50; Achteckball_vertices[45].lz = 0;
            Achteckball_vertices[46].lx = -100; Achteckball_vertices[46].ly = -42; Achteckball_vertices[46].lz = -42;
            Achteckball_vertices[47].lx = -100; Achteckball_vertices[47].ly = 0; Achteckball_vertices[47].lz = -50;
            // Vertices 48 to 55 are the eight cube corners, at ±62 on every axis. They lie well
            // inside the octagon planes at ±100, and each is shared by three pentagons.
            Achteckball_vertices[48].lx = -62; Achteckball_vertices[48].ly = -62; Achteckball_vertices[48].lz = -62;
            Achteckball_vertices[49].lx = -62; Achteckball_vertices[49].ly = -62; Achteckball_vertices[49].lz = 62;
            Achteckball_vertices[50].lx = 62; Achteckball_vertices[50].ly = -62; Achteckball_vertices[50].lz = 62;
            Achteckball_vertices[51].lx = 62; Achteckball_vertices[51].ly = -62; Achteckball_vertices[51].lz = -62;
            Achteckball_vertices[52].lx = 62; Achteckball_vertices[52].ly = 62; Achteckball_vertices[52].lz = -62;
            Achteckball_vertices[53].lx = 62; Achteckball_vertices[53].ly = 62; Achteckball_vertices[53].lz = 62;
            Achteckball_vertices[54].lx = -62; Achteckball_vertices[54].ly = 62; Achteckball_vertices[54].lz = 62;
            Achteckball_vertices[55].lx = -62; Achteckball_vertices[55].ly = 62; Achteckball_vertices[55].lz = -62;

            // Rows 0 to 5 get eight slots for the octagons and rows 6 to 29 get five for the
            // pentagons. A change in face count or size must match both loop bounds and the
            // indices written below.
            for (int AchteckobjInitvert = 0; AchteckobjInitvert < 6; AchteckobjInitvert++)
            {
                Achteckball_Plg_vertices[AchteckobjInitvert] = new int[8];
            }

            for (int AchteckobjInitvert = 6; AchteckobjInitvert < 30; AchteckobjInitvert++)
            {
                Achteckball_Plg_vertices[AchteckobjInitvert] = new int[5];
            }

            // Faces 0 to 5 are the octagons, each listing its eight vertices in the order they
            // were set, so face k uses vertices 8k to 8k+7.
            Achteckball_Plg_vertices[0][0] = 0; Achteckball_Plg_vertices[0][1] = 1; Achteckball_Plg_vertices[0][2] = 2; Achteckball_Plg_vertices[0][3] = 3; Achteckball_Plg_vertices[0][4] = 4; Achteckball_Plg_vertices[0][5] = 5; Achteckball_Plg_vertices[0][6] = 6; Achteckball_Plg_vertices[0][7] = 7;
            Achteckball_Plg_vertices[1][0] = 8; Achteckball_Plg_vertices[1][1] = 9; Achteckball_Plg_vertices[1][2] = 10; Achteckball_Plg_vertices[1][3] = 11; Achteckball_Plg_vertices[1][4] = 12; Achteckball_Plg_vertices[1][5] = 13; Achteckball_Plg_vertices[1][6] = 14; Achteckball_Plg_vertices[1][7] = 15;
            Achteckball_Plg_vertices[2][0] = 16; Achteckball_Plg_vertices[2][1] = 17; Achteckball_Plg_vertices[2][2] = 18; Achteckball_Plg_vertices[2][3] = 19; Achteckball_Plg_vertices[2][4] = 20; Achteckball_Plg_vertices[2][5] = 21; Achteckball_Plg_vertices[2][6] = 22; Achteckball_Plg_vertices[2][7] = 23;
            Achteckball_Plg_vertices[3][0] = 24; Achteckball_Plg_vertices[3][1] = 25; Achteckball_Plg_vertices[3][2] = 26; Achteckball_Plg_vertices[3][3] = 27; Achteckball_Plg_vertices[3][4] = 28; Achteckball_Plg_vertices[3][5] = 29; Achteckball_Plg_vertices[3][6] = 30; Achteckball_Plg_vertices[3][7] = 31;
            Achteckball_Plg_vertices[4][0] = 32; Achteckball_Plg_vertices[4][1] = 33; Achteckball_Plg_vertices[4][2] = 34; Achteckball_Plg_vertices[4][3] = 35; Achteckball_Plg_vertices[4][4] = 36; Achteckball_Plg_vertices[4][5] = 37; Achteckball_Plg_vertices[4][6] = 38; Achteckball_Plg_vertices[4][7] = 39;
            Achteckball_Plg_vertices[5][0] = 40; Achteckball_Plg_vertices[5][1] = 41; Achteckball_Plg_vertices[5][2] = 42; Achteckball_Plg_vertices[5][3] = 43; Achteckball_Plg_vertices[5][4] = 44; Achteckball_Plg_vertices[5][5] = 45; Achteckball_Plg_vertices[5][6] = 46; Achteckball_Plg_vertices[5][7] = 47;
            // Faces 6 to 29 are pentagons, each made of one cube corner plus one edge from each of
            // two neighbouring octagons. Face 6 takes corner 48, edge 0–1 of the low octagon and
            // edge 46–45 of the lx = −100 octagon.
            Achteckball_Plg_vertices[6][0] = 0; Achteckball_Plg_vertices[6][1] = 48; Achteckball_Plg_vertices[6][2] = 46; Achteckball_Plg_vertices[6][3] = 45; Achteckball_Plg_vertices[6][4] = 1;
            Achteckball_Plg_vertices[7][0] = 1; Achteckball_Plg_vertices[7][1] = 45; Achteckball_Plg_vertices[7][2] = 44; Achteckball_Plg_vertices[7][3] = 49; Achteckball_Plg_vertices[7][4] = 2;
            Achteckball_Plg_vertices[8][0] = 2; Achteckball_Plg_vertices[8][1] = 49; Achteckball_Plg_vertices[8][2] = 16; Achteckball_Plg_vertices[8][3] = 23; Achteckball_Plg_vertices[8][4] = 3;
            Achteckball_Plg_vertices[9][0] = 3; Achteckball_Plg_vertices[9][1] = 23; Achteckball_Plg_vertices[9][2] = 22; Achteckball_Plg_vertices[9][3] = 50; Achteckball_Plg_vertices[9][4] = 4;
            Achteckball_Plg_vertices[10][0] = 4; Achteckball_Plg_vertices[10][1] = 50; Achteckball_Plg_vertices[10][2] = 26; Achteckball_Plg_vertices[10][3] = 25; Achteckball_Plg_vertices[10][4] = 5;
            Achteckball_Plg_vertices[11][0] = 5; Achteckball_Plg_vertices[11][1] = 25; Achteckball_Plg_vertices[11][2] = 24; Achteckball_Plg_vertices[11][3] = 51; Achteckball_Plg_vertices[11][4] = 6;
            Achteckball_Plg_vertices[12][0] = 6; Achteckball_Plg_vertices[12][1] = 51; Achteckball_Plg_vertices[12][2] = 36; Achteckball_Plg_vertices[12][3] = 35; Achteckball_Plg_vertices[12][4] = 7;
            Achteckball_Plg_vertices[13][0] = 7; Achteckball_Plg_vertices[13][1] = 35; Achteckball_Plg_vertices[13][2] = 34; Achteckball_Plg_vertices[13][3] = 48; Achteckball_Plg_vertices[13][4] = 0;
            // Faces 14 to 21 ring the top octagon as 6 to 13 ring the bottom one, each taking one
            // of its eight edges in turn.
            Achteckball_Plg_vertices[14][0] = 8; Achteckball_Plg_vertices[14][1] = 52; Achteckball_Plg_vertices[14][2] = 30; Achteckball_Plg_vertices[14][3] = 29; Achteckball_Plg_vertices[14][4] = 9;
            Achteckball_Plg_vertices[15][0] = 9; Achteckball_Plg_vertices[15][1] = 29; Achteckball_Plg_vertices[15][2] = 28; Achteckball_Plg_vertices[15][3] = 53; Achteckball_Plg_vertices[15][4] = 10;
            Achteckball_Plg_vertices[16][0] = 10; Achteckball_Plg_vertices[16][1] = 53; Achteckball_Plg_vertices[16][2] = 20; Achteckball_Plg_vertices[16][3] = 19; Achteckball_Plg_vertices[16][4] = 11;
            Achteckball_Plg_vertices[17][0] = 11; Achteckball_Plg_vertices[17][1] = 19; Achteckball_Plg_vertices[17][2] = 18; Achteckball_Plg_vertices[17][3] = 54; Achteckball_Plg_vertices[17][4] = 12;
            Achteckball_Plg_vertices[18][0] = 12; Achteckball_Plg_vertices[18][1] = 54; Achteckball_Plg_vertices[18][2] = 42; Achteckball_Plg_vertices[18][3] = 41; Achteckball_Plg_vertices[18][4] = 13;
            Achteckball_Plg_vertices[19][0] = 13; Achteckball_Plg_vertices[19][1] = 41; Achteckball_Plg_vertices[19][2] = 40; Achteckball_Plg_vertices[19][3] = 55; Achteckball_Plg_vertices[19][4] = 14;
            Achteckball_Plg_vertices[20][0] = 14; Achteckball_Plg_vertices[20][1] = 55; Achteckball_Plg_vertices[20][2] = 32; Achteckball_Plg_vertices[20][3] = 39; Achteckball_Plg_vertices[20][4] = 15;
            Achteckball_Plg_vertices[21][0] = 15; Achteckball_Plg_vertices[21][1] = 39; Achteckball_Plg_vertices[21][2] = 38; Achteckball_Plg_vertices[21][3] = 52; Achteckball_Plg_vertices[21][4] = 8;
            // Faces 22 to 29 start with corners 48 to 55 in turn and join the four side octagons
            // to each other. Face 22 uses edge 34–33 on lz = −100 and edge 47–46 on lx = −100.
            Achteckball_Plg_vertices[22][0] = 48; Achteckball_Plg_vertices[22][1] = 34; Achteckball_Plg_vertices[22][2] = 33; Achteckball_Plg_vertices[22][3] = 47; Achteckball_Plg_vertices[22][4] = 46;
            Achteckball_Plg_vertices[23][0] = 49; Achteckball_Plg_vertices[23][1] = 44; Achteckball_Plg_vertices[23][2] = 43; Achteckball_Plg_vertices[23][3] = 17; Achteckball_Plg_vertices[23][4] = 16;
            Achteckball_Plg_vertices[24][0] = 50; Achteckball_Plg_vertices[24][1] = 22; Achteckball_Plg_vertices[24][2] = 21; Achteckball_Plg_vertices[24][3] = 27; Achteckball_Plg_vertices[24][4] = 26;
            Achteckball_Plg_vertices[25][0] = 51; Achteckball_Plg_vertices[25][1] = 24; Achteckball_Plg_vertices[25][2] = 31; Achteckball_Plg_vertices[25][3] = 37; Achteckball_Plg_vertices[25][4] = 36;
            Achteckball_Plg_vertices[26][0] = 52; Achteckball_Plg_vertices[26][1] = 38; Achteckball_Plg_vertices[26][2] = 37; Achteckball_Plg_vertices[26][3] = 31; Achteckball_Plg_vertices[26][4] = 30;
            Achteckball_Plg_vertices[27][0] = 53; Achteckball_Plg_vertices[27][1] = 28; Achteckball_Plg_vertices[27][2] = 27; Achteckball_Plg_vertices[27][3] = 21; Achteckball_Plg_vertices[27][4] = 20;
            Achteckball_Plg_vertices[28][0] = 54; Achteckball_Plg_vertices[28][1] = 18; Achteckball_Plg_vertices[28][2] = 17; Achteckball_Plg_vertices[28][3] = 43; Achteckball_Plg_vertices[28][4] = 42;
            // Last octagonal-ball face. Every corner 48 to 55 now appears in exactly three
            // pentagons; corner 48, for example, is in faces 6, 13 and 22.
            Achteckball_Plg_vertices[29][0] = 55; Achteckball_Plg_vertices[29][1] = 40; Achteckball_Plg_vertices[29][2] = 47; Achteckball_Plg_vertices[29][3] = 33; Achteckball_Plg_vertices[29][4] = 32;

            //polygon_1
            Achteckball_1_Polygone[0].number_of_vertices = 8; Achteckball_1_Polygone[0].color = System.Drawing.Color.FromArgb(255, 255, 0); Achteckball_1_Polygone[0].vertex = Achteckball_Plg_vertices[0];
            Achteckball_1_Polygone[1].number_of_vertices = 8; Achteckball_1_Polygone[1].color = System.Drawing.Color.FromArgb(255, 255, 0); Achteckball_1_Polygone[1].vertex = Achteckball_Plg_vertices[1];
            Achteckball_1_Polygone[2].number_of_vertices = 8; Achteckball_1_Polygone[2].color = System.Drawing.Color.FromArgb(255, 255, 0); Achteckball_1_Polygone[2].vertex = Achteckball_Plg_vertices[2];
            Achteckball_1_Polygone[3].number_of_vertices = 8; Achteckball_1_Polygone[3].color = System.Drawing.Color.FromArgb(255, 255, 0); Achteckball_1_Polygone[3].vertex = Achteckball_Plg_vertices[3];
            Achteckball_1_Polygone[4].number_of_vertices = 8; Achteckball_1_Polygone[4].color = System.Drawing.Color.FromArgb(255, 255, 0); Achteckball_1_Polygone[4].vertex = Achteckball_Plg_vertices[4];
            Achteckball_1_Polygone[5].number_of_vertices = 8; Achteckball_1_Polygone[5].color = System.Drawing.Color.FromArgb(255, 255, 0); Achteckball_1_Polygone[5].vertex = Achteckball_Plg_vertices[5];
            // Pentagons 6 to 13 round the bottom octagon alternate (255,0,0) and (153,153,153).
            Achteckball_1_Polygone[6].number_of_vertices = 5; Achteckball_1_Polygone[6].color = System.Drawing.Color.FromArgb(255, 0, 0); Achteckball_1_Polygone[6].vertex = Achteckball_Plg_vertices[6];
            Achteckball_1_Polygone[7].number_of_vertices = 5; Achteckball_1_Polygone[7].color = System.Drawing.Color.FromArgb(153, 153, 153); Achteckball_1_Polygone[7].vertex = Achteckball_Plg_vertices[7];
            Achteckball_1_Polygone[8].number_of_vertices = 5; Achteckball_1_Polygone[8].color = System.Drawing.Color.FromArgb(255, 0, 0); Achteckball_1_Polygone[8].vertex = Achteckball_Plg_vertices[8];
            Achteckball_1_Polygone[9].number_of_vertices = 5; Achteckball_1_Polygone[9].color = System.Drawing.Color.FromArgb(153, 153, 153); Achteckball_1_Polygone[9].vertex = Achteckball_Plg_vertices[9];
            Achteckball_1_Polygone[10].number_of_vertices = 5; Achteckball_1_Polygone[10].color = System.Drawing.Color.FromArgb(255, 0, 0); Achteckball_1_Polygone[10].vertex = Achteckball_Plg_vertices[10];
            Achteckball_1_Polygone[11].number_of_vertices = 5; Achteckball_1_Polygone[11].color = System.Drawing.Color.FromArgb(153, 153, 153); Achteckball_1_Polygone[11].vertex = Achteckball_Plg_vertices[11];
            Achteckball_1_Polygone[12].number_of_vertices = 5; Achteckball_1_Polygone[12].color = System.Drawing.Color.FromArgb(255, 0, 0); Achteckball_1_Polygone[12].vertex = Achteckball_Plg_vertices[12];
            Achteckball_1_Polygone[13].number_of_vertices = 5; Achteckball_1_Polygone[13].color = System.Drawing.Color.FromArgb(153, 153, 153); Achteckball_1_Polygone[13].vertex = Achteckball_Plg_vertices[13];
            // Pentagons 14 to 21 round the top octagon alternate (0,0,0) and (255,102,0).
            Achteckball_1_Polygone[14].number_of_vertices = 5; Achteckball_1_Polygone[14].color = System.Drawing.Color.FromArgb(0, 0, 0); Achteckball_1_Polygone[14].vertex = Achteckball_Plg_vertices[14];
            Achteckball_1_Polygone[15].number_of_vertices = 5; Achteckball_1_Polygone[15].color = System.Drawing.Color.FromArgb(255, 102, 0); Achteckball_1_Polygone[15].vertex = Achteckball_Plg_vertices[15];
            Achteckball_1_Polygone[16].number_of_vertices = 5; Achteckball_1_Polygone[16].color = System.Drawing.Color.FromArgb(0, 0, 0); Achteckball_1_Polygone[16].vertex = Achteckball_Plg_vertices[16];
            Achteckball_1_Polygone[17].number_of_vertices = 5; Achteckball_1_Polygone[17].color = System.Drawing.Color.FromArgb(255, 102, 0); Achteckball_1_Polygone[17].vertex = Achteckball_Plg_vertices[17];
            Achteckball_1_Polygone[18].number_of_vertices = 5; Achteckball_1_Polygone[18].color = System.Drawing.Color.FromArgb(0, 0, 0); Achteckball_1_Polygone[18].vertex = Achteckball_Plg_vertices[18];
            Achteckball_1_Polygone[19].number_of_vertices = 5; Achteckball_1_Polygone[19].color = System.Drawing.Color.FromArgb(255, 102, 0); Achteckball_1_Polygone[19].vertex = Achteckball_Plg_vertices[19];
            Achteckball_1_Polygone[20].number_of_vertices = 5; Achteckball_1_Polygone[20].color = System.Drawing.Color.FromArgb(0, 0, 0); Achteckball_1_Polygone[20].vertex = Achteckball_Plg_vertices[20];
            Achteckball_1_Polygone[21].number_of_vertices = 5; Achteckball_1_Polygone[21].color = System.Drawing.Color.FromArgb(255, 102, 0); Achteckball_1_Polygone[21].vertex = Achteckball_Plg_vertices[21];
            // Faces 22 to 25 continue black and orange, and 26 to 29 continue red and grey. Each
            // colour pair therefore covers twelve faces: 8 + 4.
            Achteckball_1_Polygone[22].number_of_vertices = 5; Achteckball_1_Polygone[22].color = System.Drawing.Color.FromArgb(0, 0, 0); Achteckball_1_Polygone[22].vertex = Achteckball_Plg_vertices[22];
            Achteckball_1_Polygone[23].number_of_vertices = 5; Achteckball_1_Polygone[23].color = System.Drawing.Color.FromArgb(255, 102, 0); Achteckball_1_Polygone[23].vertex = Achteckball_Plg_vertices[23];
            Achteckball_1_Polygone[24].number_of_vertices = 5; Achteckball_1_Polygone[24].color = System.Drawing.Color.FromArgb(0, 0, 0); Achteckball_1_Polygone[24].vertex = Achteckball_Plg_vertices[24];
            Achteckball_1_Polygone[25].number_of_vertices = 5; Achteckball_1_Polygone[25].color = System.Drawing.Color.FromArgb(255, 102, 0); Achteckball_1_Polygone[25].vertex = Achteckball_Plg_vertices[25];
            Achteckball_1_Polygone[26].number_of_vertices = 5; Achteckball_1_Polygone[26].color = System.Drawing.Color.FromArgb(255, 0, 0); Achteckball_1_Polygone[26].vertex = Achteckball_Plg_vertices[26];
            Achteckball_1_Polygone[27].number_of_vertices = 5; Achteckball_1_Polygone[27].color = System.Drawing.Color.FromArgb(153, 153, 153); Achteckball_1_Polygone[27].vertex = Achteckball_Plg_vertices[27];
            Achteckball_1_Polygone[28].number_of_vertices = 5; Achteckball_1_Polygone[28].color = System.Drawing.Color.FromArgb(255, 0, 0); Achteckball_1_Polygone[28].vertex = Achteckball_Plg_vertices[28];
            Achteckball_1_Polygone[29].number_of_vertices = 5; Achteckball_1_Polygone[29].color = System.Drawing.Color.FromArgb(153, 153, 153); Achteckball_1_Polygone[29].vertex = Achteckball_Plg_vertices[29];
            // polygon_2
            Achteckball_2_Polygone[0].number_of_vertices = 8; Achteckball_2_Polygone[0].color = System.Drawing.Color.FromArgb(153, 204, 0); Achteckball_2_Polygone[0].vertex = Achteckball_Plg_vertices[0];
            Achteckball_2_Polygone[1].number_of_vertices = 8; Achteckball_2_Polygone[1].color = System.Drawing.Color.FromArgb(102, 204, 0); Achteckball_2_Polygone[1].vertex = Achteckball_Plg_vertices[1];
            Achteckball_2_Polygone[2].number_of_vertices = 8; Achteckball_2_Polygone[2].color = System.Drawing.Color.FromArgb(153, 204, 0); Achteckball_2_Polygone[2].vertex = Achteckball_Plg_vertices[2];
            Achteckball_2_Polygone[3].number_of_vertices = 8; Achteckball_2_Polygone[3].color = System.Drawing.Color.FromArgb(102, 204, 0); Achteckball_2_Polygone[3].vertex = Achteckball_Plg_vertices[3];
            Achteckball_2_Polygone[4].number_of_vertices = 8; Achteckball_2_Polygone[4].color = System.Drawing.Color.FromArgb(153, 204, 0); Achteckball_2_Polygone[4].vertex = Achteckball_Plg_vertices[4];
            Achteckball_2_Polygone[5].number_of_vertices = 8; Achteckball_2_Polygone[5].color = System.Drawing.Color.FromArgb(102, 204, 0); Achteckball_2_Polygone[5].vertex = Achteckball_Plg_vertices[5];
            // Pentagons 6 to 13 alternate (204,0,204) and (204,0,51), in the places of scheme 1's
            // red and grey.
            Achteckball_2_Polygone[6].number_of_vertices = 5; Achteckball_2_Polygone[6].color = System.Drawing.Color.FromArgb(204, 0, 204); Achteckball_2_Polygone[6].vertex = Achteckball_Plg_vertices[6];
            Achteckball_2_Polygone[7].number_of_vertices = 5; Achteckball_2_Polygone[7].color = System.Drawing.Color.FromArgb(204, 0, 51); Achteckball_2_Polygone[7].vertex = Achteckball_Plg_vertices[7];
            Achteckball_2_Polygone[8].number_of_vertices = 5; Achteckball_2_Polygone[8].color = System.Drawing.Color.FromArgb(204, 0, 204); Achteckball_2_Polygone[8].vertex = Achteckball_Plg_vertices[8];
            Achteckball_2_Polygone[9].number_of_vertices = 5; Achteckball_2_Polygone[9].color = System.Drawing.Color.FromArgb(204, 0, 51); Achteckball_2_Polygone[9].vertex = Achteckball_Plg_vertices[9];
            Achteckball_2_Polygone[10].number_of_vertices = 5; Achteckball_2_Polygone[10].color = System.Drawing.Color.FromArgb(204, 0, 204); Achteckball_2_Polygone[10].vertex = Achteckball_Plg_vertices[10];
            Achteckball_2_Polygone[11].number_of_vertices = 5; Achteckball_2_Polygone[11].color = System.Drawing.Color.FromArgb(204, 0, 51); Achteckball_2_Polygone[11].vertex = Achteckball_Plg_vertices[11];
            Achteckball_2_Polygone[12].number_of_vertices = 5; Achteckball_2_Polygone[12].color = System.Drawing.Color.FromArgb(204, 0, 204); Achteckball_2_Polygone[12].vertex = Achteckball_Plg_vertices[12];
            Achteckball_2_Polygone[13].number_of_vertices = 5; Achteckball_2_Polygone[13].color = System.Drawing.Color.FromArgb(204, 0, 51); Achteckball_2_Polygone[13].vertex = Achteckball_Plg_vertices[13];
            // Pentagons 14 to 21 alternate (204,0,153) and (204,0,102).
            Achteckball_2_Polygone[14].number_of_vertices = 5; Achteckball_2_Polygone[14].color = System.Drawing.Color.FromArgb(204, 0, 153); Achteckball_2_Polygone[14].vertex = Achteckball_Plg_vertices[14];
            Achteckball_2_Polygone[15].number_of_vertices = 5; Achteckball_2_Polygone[15].color = System.Drawing.Color.FromArgb(204, 0, 102); Achteckball_2_Polygone[15].vertex = Achteckball_Plg_vertices[15];
            Achteckball_2_Polygone[16].number_of_vertices = 5; Achteckball_2_Polygone[16].color = System.Drawing.Color.FromArgb(204, 0, 153); Achteckball_2_Polygone[16].vertex = Achteckball_Plg_vertices[16];
            Achteckball_2_Polygone[17].number_of_vertices = 5; Achteckball_2_Polygone[17].color = System.Drawing.Color.FromArgb(204, 0, 102); Achteckball_2_Polygone[17].vertex = Achteckball_Plg_vertices[17];
            Achteckball_2_Polygone[18].number_of_vertices = 5; Achteckball_2_Polygone[18].color = System.Drawing.Color.FromArgb(204, 0, 153); Achteckball_2_Polygone[18].vertex = Achteckball_Plg_vertices[18];
            Achteckball_2_Polygone[19].number_of_vertices = 5; Achteckball_2_Polygone[19].color = System.Drawing.Color.FromArgb(204, 0, 102); Achteckball_2_Polygone[19].vertex = Achteckball_Plg_vertices[19];
            Achteckball_2_Polygone[20].number_of_vertices = 5; Achteckball_2_Polygone[20].color = System.Drawing.Color.FromArgb(204, 0, 153); Achteckball_2_Polygone[20].vertex = Achteckball_Plg_vertices[20];
            Achteckball_2_Polygone[21].number_of_vertices = 5; Achteckball_2_Polygone[21].color = System.Drawing.Color.FromArgb(204, 0, 102); Achteckball_2_Polygone[21].vertex = Achteckball_Plg_vertices[21];
            // From face 22 the two shades swap phase. Even faces 22 and 24 get (204,0,102),
            // whereas even faces in 14 to 21 got (204,0,153).
            Achteckball_2_Polygone[22].number_of_vertices = 5; Achteckball_2_Polygone[22].color = System.Drawing.Color.FromArgb(204, 0, 102); Achteckball_2_Polygone[22].vertex = Achteckball_Plg_vertices[22];
            Achteckball_2_Polygone[23].number_of_vertices = 5; Achteckball_2_Polygone[23].color = System.Drawing.Color.FromArgb(204, 0, 153); Achteckball_2_Polygone[23].vertex = Achteckball_Plg_vertices[23];
            Achteckball_2_Polygone[24].number_of_vertices = 5; Achteckball_2_Polygone[24].color = System.Drawing.Color.FromArgb(204, 0, 102); Achteckball_2_Polygone[24].vertex = Achteckball_Plg_vertices[24];
            Achteckball_2_Polygone[25].number_of_vertices = 5; Achteckball_2_Polygone[25].color = System.Drawing.Color.FromArgb(204, 0, 153); Achteckball_2_Polygone[25].vertex = Achteckball_Plg_vertices[25];
            // Faces 26 to 29 return to the bottom-ring pair (204,0,204) and (204,0,51).
            Achteckball_2_Polygone[26].number_of_vertices = 5; Achteckball_2_Polygone[26].color = System.Drawing.Color.FromArgb(204, 0, 204); Achteckball_2_Polygone[26].vertex = Achteckball_Plg_vertices[26];
            Achteckball_2_Polygone[27].number_of_vertices = 5; Achteckball_2_Polygone[27].color = System.Drawing.Color.FromArgb(204, 0, 51); Achteckball_2_Polygone[27].vertex = Achteckball_Plg_vertices[27];
            Achteckball_2_Polygone[28].number_of_vertices = 5; Achteckball_2_Polygone[28].color = System.Drawing.Color.FromArgb(204, 0, 204); Achteckball_2_Polygone[28].vertex = Achteckball_Plg_vertices[28];
            Achteckball_2_Polygone[29].number_of_vertices = 5; Achteckball_2_Polygone[29].color = System.Drawing.Color.FromArgb(204, 0, 51); Achteckball_2_Polygone[29].vertex = Achteckball_Plg_vertices[29];

            /////------------End of "Achteckballobject"----------------

            /////------------"Viereckballobject"--------------------
            for (int ViereckInitvert = 0; ViereckInitvert < 12; ViereckInitvert++)
            {
                // The cube-based ball starts like the others, with lt and wt set to 1 on all
                // twelve vertices.
                Viereckball_vertices[ViereckInitvert].lt = 1;
                Viereckball_vertices[ViereckInitvert].wt = 1;
            }
            // The twelve vertices are the edge midpoints of a cube with corners at ±100, so each
            // has one coordinate 0 and two at ±100. Vertices 0 to 3 lie on ly = −100, and 4 to 7
            // on ly = 100.
            Viereckball_vertices[0].lx = 0; Viereckball_vertices[0].ly = -100; Viereckball_vertices[0].lz = -100;
            Viereckball_vertices[1].lx = -100; Viereckball_vertices[1].ly = -100; Viereckball_vertices[1].lz = 0;
            Viereckball_vertices[2].lx = 0; Viereckball_vertices[2].ly = -100; Viereckball_vertices[2].lz = 100;
            Viereckball_vertices[3].lx = 100; Viereckball_vertices[3].ly = -100; Viereckball_vertices[3].lz = 0;
            Viereckball_vertices[4].lx = 0; Viereckball_vertices[4].ly = 100; Viereckball_vertices[4].lz = 100;
            Viereckball_vertices[5].lx = -100; Viereckball_vertices[5].ly = 100; Viereckball_vertices[5].lz = 0;
            Viereckball_vertices[6].lx = 0; Viereckball_vertices[6].ly = 100; Viereckball_vertices[6].lz = -100;
            Viereckball_vertices[7].lx = 100; Viereckball_vertices[7].ly = 100; Viereckball_vertices[7].lz = 0;
            // Vertices 8 to 11 are the four midpoints of the edges parallel to y, all on ly = 0.
            Viereckball_vertices[8].lx = 100; Viereckball_vertices[8].ly = 0; Viereckball_vertices[8].lz = 100;
            Viereckball_vertices[9].lx = 100; Viereckball_vertices[9].ly = 0; Viereckball_vertices[9].lz = -100;
            Viereckball_vertices[10].lx = -100; Viereckball_vertices[10].ly = 0; Viereckball_vertices[10].lz = -100;
            Viereckball_vertices[11].lx = -100; Viereckball_vertices[11].ly = 0; Viereckball_vertices[11].lz = 100;

            // Rows 0 to 5 hold the six squares with four slots each, and rows 6 to 13 hold the
            // eight triangles with three slots each.
            for (int ViereckobjInitvert = 0; ViereckobjInitvert < 6; ViereckobjInitvert++)
            {
                Viereckball_Plg_vertices[ViereckobjInitvert] = new int[4];
            }

            for (int ViereckobjInitvert = 6; ViereckobjInitvert < 14; ViereckobjInitvert++)
            {
                Viereckball_Plg_vertices[ViereckobjInitvert] = new int[3];
            }

            // Face 0 is the square on ly = −100 and face 1 the square on ly = 100. Neighbouring
            // corners are √(100² + 100²) ≈ 141.4 apart.
            Viereckball_Plg_vertices[0][0] = 0; Viereckball_Plg_vertices[0][1] = 1; Viereckball_Plg_vertices[0][2] = 2; Viereckball_Plg_vertices[0][3] = 3;
            Viereckball_Plg_vertices[1][0] = 4; Viereckball_Plg_vertices[1][1] = 5; Viereckball_Plg_vertices[1][2] = 6; Viereckball_Plg_vertices[1][3] = 7;
            // Faces 2 to 5 are the squares on the side planes: 2 on lz = 100, 3 on lx = 100, 4 on
            // lz = −100 and 5 on lx = −100.
            Viereckball_Plg_vertices[2][0] = 4; Viereckball_Plg_vertices[2][1] = 8; Viereckball_Plg_vertices[2][2] = 2; Viereckball_Plg_vertices[2][3] = 11;
            Viereckball_Plg_vertices[3][0] = 7; Viereckball_Plg_vertices[3][1] = 9; Viereckball_Plg_vertices[3][2] = 3; Viereckball_Plg_vertices[3][3] = 8;
            Viereckball_Plg_vertices[4][0] = 6; Viereckball_Plg_vertices[4][1] = 10; Viereckball_Plg_vertices[4][2] = 0; Viereckball_Plg_vertices[4][3] = 9;
            Viereckball_Plg_vertices[5][0] = 5; Viereckball_Plg_vertices[5][1] = 11; Viereckball_Plg_vertices[5][2] = 1; Viereckball_Plg_vertices[5][3] = 10;
            // Faces 6 to 13 are the triangles at the cube's corners, 6 to 9 at the bottom and 10
            // to 13 at the top. Face 6 is 3, 2, 8 near the corner (100, −100, 100).
            Viereckball_Plg_vertices[6][0] = 3; Viereckball_Plg_vertices[6][1] = 2; Viereckball_Plg_vertices[6][2] = 8;
            Viereckball_Plg_vertices[7][0] = 0; Viereckball_Plg_vertices[7][1] = 3; Viereckball_Plg_vertices[7][2] = 9;
            Viereckball_Plg_vertices[8][0] = 1; Viereckball_Plg_vertices[8][1] = 0; Viereckball_Plg_vertices[8][2] = 10;
            Viereckball_Plg_vertices[9][0] = 2; Viereckball_Plg_vertices[9][1] = 1; Viereckball_Plg_vertices[9][2] = 11;
            Viereckball_Plg_vertices[10][0] = 5; Viereckball_Plg_vertices[10][1] = 4; Viereckball_Plg_vertices[10][2] = 11;
            Viereckball_Plg_vertices[11][0] = 6; Viereckball_Plg_vertices[11][1] = 5; Viereckball_Plg_vertices[11][2] = 10;
            Viereckball_Plg_vertices[12][0] = 7; Viereckball_Plg_vertices[12][1] = 6; Viereckball_Plg_vertices[12][2] = 9;
            // Last triangle. 6·4 + 8·3 = 48 corner slots gives four per vertex over 12 vertices.
            Viereckball_Plg_vertices[13][0] = 4; Viereckball_Plg_vertices[13][1] = 7; Viereckball_Plg_vertices[13][2] = 8;

            //polygon_3
            Viereckball_3_Polygone[0].number_of_vertices = 4; Viereckball_3_Polygone[0].color = System.Drawing.Color.FromArgb(255, 204, 0); Viereckball_3_Polygone[0].vertex = Viereckball_Plg_vertices[0];
            Viereckball_3_Polygone[1].number_of_vertices = 4; Viereckball_3_Polygone[1].color = System.Drawing.Color.FromArgb(255, 153, 0); Viereckball_3_Polygone[1].vertex = Viereckball_Plg_vertices[1];
            Viereckball_3_Polygone[2].number_of_vertices = 4; Viereckball_3_Polygone[2].color = System.Drawing.Color.FromArgb(255, 204, 0); Viereckball_3_Polygone[2].vertex = Viereckball_Plg_vertices[2];
            Viereckball_3_Polygone[3].number_of_vertices = 4; Viereckball_3_Polygone[3].color = System.Drawing.Color.FromArgb(255, 153, 0); Viereckball_3_Polygone[3].vertex = Viereckball_Plg_vertices[3];
            Viereckball_3_Polygone[4].number_of_vertices = 4; Viereckball_3_Polygone[4].color = System.Drawing.Color.FromArgb(255, 204, 0); Viereckball_3_Polygone[4].vertex = Viereckball_Plg_vertices[4];
            Viereckball_3_Polygone[5].number_of_vertices = 4; Viereckball_3_Polygone[5].color = System.Drawing.Color.FromArgb(255, 153, 0); Viereckball_3_Polygone[5].vertex = Viereckball_Plg_vertices[5];
            // Triangles alternate (255,255,0) and (204,255,0). Counts of 3 here and 4 above must
            // equal the row lengths, because these rows have no spare slot.
            Viereckball_3_Polygone[6].number_of_vertices = 3; Viereckball_3_Polygone[6].color = System.Drawing.Color.FromArgb(255, 255, 0); Viereckball_3_Polygone[6].vertex = Viereckball_Plg_vertices[6];
            Viereckball_3_Polygone[7].number_of_vertices = 3; Viereckball_3_Polygone[7].color = System.Drawing.Color.FromArgb(204, 255, 0); Viereckball_3_Polygone[7].vertex = Viereckball_Plg_vertices[7];
            Viereckball_3_Polygone[8].number_of_vertices = 3; Viereckball_3_Polygone[8].color = System.Drawing.Color.FromArgb(255, 255, 0); Viereckball_3_Polygone[8].vertex = Viereckball_Plg_vertices[8];
            Viereckball_3_Polygone[9].number_of_vertices = 3; Viereckball_3_Polygone[9].color = System.Drawing.Color.FromArgb(204, 255, 0); Viereckball_3_Polygone[9].vertex = Viereckball_Plg_vertices[9];
            Viereckball_3_Polygone[10].number_of_vertices = 3; Viereckball_3_Polygone[10].color = System.Drawing.Color.FromArgb(255, 255, 0); Viereckball_3_Polygone[10].vertex = Viereckball_Plg_vertices[10];
            Viereckball_3_Polygone[11].number_of_vertices = 3; Viereckball_3_Polygone[11].color = System.Drawing.Color.FromArgb(204, 255, 0); Viereckball_3_Polygone[11].vertex = Viereckball_Plg_vertices[11];
            Viereckball_3_Polygone[12].number_of_vertices = 3; Viereckball_3_Polygone[12].color = System.Drawing.Color.FromArgb(255, 255, 0); Viereckball_3_Polygone[12].vertex = Viereckball_Plg_vertices[12];
            Viereckball_3_Polygone[13].number_of_vertices = 3; Viereckball_3_Polygone[13].color = System.Drawing.Color.FromArgb(204, 255, 0); Viereckball_3_Polygone[13].vertex = Viereckball_Plg_vertices[13];
            // polygon_4
            Viereckball_4_Polygone[0].number_of_vertices = 4; Viereckball_4_Polygone[0].color = System.Drawing.Color.FromArgb(204, 255, 255); Viereckball_4_Polygone[0].vertex = Viereckball_Plg_vertices[0];
            Viereckball_4_Polygone[1].number_of_vertices = 4; Viereckball_4_Polygone[1].color = System.Drawing.Color.FromArgb(102, 255, 255); Viereckball_4_Polygone[1].vertex = Viereckball_Plg_vertices[1];
            Viereckball_4_Polygone[2].number_of_vertices = 4; Viereckball_4_Polygone[2].color = System.Drawing.Color.FromArgb(204, 255, 255); Viereckball_4_Polygone[2].vertex = Viereckball_Plg_vertices[2];
            Viereckball_4_Polygone[3].number_of_vertices = 4; Viereckball_4_Polygone[3].color = System.Drawing.Color.FromArgb(102, 255, 255); Viereckball_4_Polygone[3].vertex = Viereckball_Plg_vertices[3];
            Viereckball_4_Polygone[4].number_of_vertices = 4; Viereckball_4_Polygone[4].color = System.Drawing.Color.FromArgb(204, 255, 255); Viereckball_4_Polygone[4].vertex = Viereckball_Plg_vertices[4];
            Viereckball_4_Polygone[5].number_of_vertices = 4; Viereckball_4_Polygone[5].color = System.Drawing.Color.FromArgb(102, 255, 255); Viereckball_4_Polygone[5].vertex = Viereckball_Plg_vertices[5];
            // Triangles alternate (0,255,204) and (0,204,255).
            Viereckball_4_Polygone[6].number_of_vertices = 3; Viereckball_4_Polygone[6].color = System.Drawing.Color.FromArgb(0, 255, 204); Viereckball_4_Polygone[6].vertex = Viereckball_Plg_vertices[6];
            Viereckball_4_Polygone[7].number_of_vertices = 3; Viereckball_4_Polygone[7].color = System.Drawing.Color.FromArgb(0, 204, 255); Viereckball_4_Polygone[7].vertex = Viereckball_Plg_vertices[7];
            Viereckball_4_Polygone[8].number_of_vertices = 3; Viereckball_4_Polygone[8].color = System.Drawing.Color.FromArgb(0, 255, 204); Viereckball_4_Polygone[8].vertex = Viereckball_Plg_vertices[8];
            Viereckball_4_Polygone[9].number_of_vertices = 3; Viereckball_4_Polygone[9].color = System.Drawing.Color.FromArgb(0, 204, 255); Viereckball_4_Polygone[9].vertex = Viereckball_Plg_vertices[9];
            Viereckball_4_Polygone[10].number_of_vertices = 3; Viereckball_4_Polygone[10].color = System.Drawing.Color.FromArgb(0, 255, 204); Viereckball_4_Polygone[10].vertex = Viereckball_Plg_vertices[10];
            Viereckball_4_Polygone[11].number_of_vertices = 3; Viereckball_4_Polygone[11].color = System.Drawing.Color.FromArgb(0, 204, 255); Viereckball_4_Polygone[11].vertex = Viereckball_Plg_vertices[11];
            Viereckball_4_Polygone[12].number_of_vertices = 3; Viereckball_4_Polygone[12].color = System.Drawing.Color.FromArgb(0, 255, 204); Viereckball_4_Polygone[12].vertex = Viereckball_Plg_vertices[12];
            Viereckball_4_Polygone[13].number_of_vertices = 3; Viereckball_4_Polygone[13].color = System.Drawing.Color.FromArgb(0, 204, 255); Viereckball_4_Polygone[13].vertex = Viereckball_Plg_vertices[13];
            /////------------End of "Viereckballobject"----------------


            Objekte[0].number_of_vertices = 60; Objekte[0].number_of_polygons = 32; Objekte[0].polygon = Fussball_1_Polygone; Objekte[0].vertex = Fussball_vertices;
            Objekte[1].number_of_vertices = 60; Objekte[1].number_of_polygons = 32; Objekte[1].polygon = Fussball_2_Polygone; Objekte[1].vertex = Fussball_vertices;
            Objekte[2].number_of_vertices = 60; Objekte[2].number_of_polygons = 32; Objekte[2].polygon = Fussball_3_Polygone; Objekte[2].vertex = Fussball_vertices;
            Objekte[3].number_of_vertices = 60; Objekte[3].number_of_polygons = 32; Objekte[3].polygon = Fussball_4_Polygone; Objekte[3].vertex = Fussball_vertices;
            // Slots 4 to 7 are the sphere, with 58 vertices and 64 faces, again sharing one vertex
            // array.
            Objekte[4].number_of_vertices = 58; Objekte[4].number_of_polygons = 64; Objekte[4].polygon = Kugel_1_Polygone; Objekte[4].vertex = Kugel_vertices;
            Objekte[5].number_of_vertices = 58; Objekte[5].number_of_polygons = 64; Objekte[5].polygon = Kugel_2_Polygone; Objekte[5].vertex = Kugel_vertices;
            Objekte[6].number_of_vertices = 58; Objekte[6].number_of_polygons = 64; Objekte[6].polygon = Kugel_3_Polygone; Objekte[6].vertex = Kugel_vertices;
            Objekte[7].number_of_vertices = 58; Objekte[7].number_of_polygons = 64; Objekte[7].polygon = Kugel_4_Polygone; Objekte[7].vertex = Kugel_vertices;
            // Slots 8 and 9 are the octagonal ball, with 56 vertices and 30 faces.
            Objekte[8].number_of_vertices = 56; Objekte[8].number_of_polygons = 30; Objekte[8].polygon = Achteckball_1_Polygone; Objekte[8].vertex = Achteckball_vertices;
            Objekte[9].number_of_vertices = 56; Objekte[9].number_of_polygons = 30; Objekte[9].polygon = Achteckball_2_Polygone; Objekte[9].vertex = Achteckball_vertices;
            // Slots 10 and 11 are the cube-based ball, with 12 vertices and 14 faces.
            Objekte[10].number_of_vertices = 12; Objekte[10].number_of_polygons = 14; Objekte[10].polygon = Viereckball_3_Polygone; Objekte[10].vertex = Viereckball_vertices;
            // Every slot now refers to the shared arrays rather than copies. A later change to
            // Fussball_1_Polygone[0].color is what Objekte[0] shows, and a change to
            // Fussball_vertices reaches slots 0 to 3 at once.
            Objekte[11].number_of_vertices = 12; Objekte[11].number_of_polygons = 14; Objekte[11].polygon = Viereckball_4_Polygone; Objekte[11].vertex = Viereckball_vertices;
        }
    }
}
