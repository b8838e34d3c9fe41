/*
 * Draws a set of fixed flowchart diagrams on the GraphABC window from hard-coded pixel
 * coordinates, one diagram per public shema method, with y growing downward. Circles serve as
 * terminals, rectangles as process blocks and four-line diamonds as decisions. Each arrowhead is
 * two short strokes that meet at the tip of a connector. Each shemaNN method sets a black pen of
 * width 2 before drawing, but shema19a sets no pen and relies on its caller. shema17 and shema18
 * build on shema11a, and shema19 to shema22 build on shema19a, so the blocks and return lines they
 * add only join up if the shared layout's coordinates stay as they are; shema23 to shema30 draw
 * everything themselves.
 */
namespace BlockSchemeViewer{
public partial class BlockSchemeViewer2{
/// <summary>
/// Calls shema11a first, then extends it rightwards from x 560, so the added connector assumes the
/// shared drawing has an output point at (560,290); moving either side breaks the join.
/// </summary>
public static void shema17(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
shema11a();
// Arrow from x 560 to the new block's left edge at 590; the strokes from (580,287) and (580,293)
// meet at (590,290) to form the head.
GraphABC.GraphABC.Line (560,290,590,290);
GraphABC.GraphABC.Line (580,287,590,290);
GraphABC.GraphABC.Line (580,293,590,290);
GraphABC.GraphABC.Rectangle (590,265,670,315);
// Return path: from the new block's top centre (640,265) up to y 255, then left to x 400, ending
// in a left-pointing head at (400,255).
GraphABC.GraphABC.Line (640,265,640,255);
GraphABC.GraphABC.Line (640,255,400,255);
GraphABC.GraphABC.Line (410,252,400,255);
GraphABC.GraphABC.Line (410,258,400,255);
// Exit: from the bottom centre (280,315) down 10 pixels to y 325, across to x 400, then down into
// the end circle; that circle, centred at (400,360) with radius 25, has its top at 335, exactly
// where the arrow tip lands.
GraphABC.GraphABC.Line (280,315,280,325);
GraphABC.GraphABC.Line (280,325,400,325);
GraphABC.GraphABC.Line (400,325,400,335);
GraphABC.GraphABC.Line (397,330,400,335);
GraphABC.GraphABC.Line (403,330,400,335);
GraphABC.GraphABC.Circle (400,360,25);
}

/// <summary>
/// Same as shema17 plus a second side block left of x 240; the exit line then starts from that
/// block instead of from x 280.
/// </summary>
public static void shema18(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
shema11a();
GraphABC.GraphABC.Line (560,290,590,290);
GraphABC.GraphABC.Line (580,287,590,290);
GraphABC.GraphABC.Line (580,293,590,290);
GraphABC.GraphABC.Rectangle (590,265,670,315);
GraphABC.GraphABC.Line (640,265,640,255);
GraphABC.GraphABC.Line (640,255,400,255);
GraphABC.GraphABC.Line (410,252,400,255);
GraphABC.GraphABC.Line (410,258,400,255);
// Arrow pointing left from x 240 to 210, with its head at (210,290); the rectangle is given its
// right x first (210, then 130).
GraphABC.GraphABC.Line (240,290,210,290);
GraphABC.GraphABC.Line (220,287,210,290);
GraphABC.GraphABC.Line (220,293,210,290);
GraphABC.GraphABC.Rectangle (210,265,130,315);
// Exit taken from x 170, the centre of the left block 130..210, and carried along y 325 to x 400.
GraphABC.GraphABC.Line (170,315,170,325);
GraphABC.GraphABC.Line (170,325,400,325);
GraphABC.GraphABC.Line (400,325,400,335);
GraphABC.GraphABC.Line (397,330,400,335);
GraphABC.GraphABC.Line (403,330,400,335);
GraphABC.GraphABC.Circle (400,360,25);
}


/// <summary>
/// Shared base for shema19 to shema22: a start circle at (400,170) whose bottom is at 195, an arrow
/// to block 350..450 x 210..250, an arrow to a six-sided figure spanning x 320..480 and y 265..315,
/// then one block on each side of it, plus the end circle. It sets no pen, so calling it alone
/// draws with whatever pen is current.
/// </summary>
public static void shema19a(){
GraphABC.GraphABC.Circle (400,170,25);
GraphABC.GraphABC.Line (400,195,400,210);
GraphABC.GraphABC.Line (397,202,400,210);
GraphABC.GraphABC.Line (403,202,400,210);
GraphABC.GraphABC.Rectangle (350,210,450,250);
// The 15-pixel gap between the block's bottom (250) and the figure's top (265) is where the
// callers' return lines re-enter, at y 255.
GraphABC.GraphABC.Line (400,250,400,265);
GraphABC.GraphABC.Line (397,258,400,265);
GraphABC.GraphABC.Line (403,258,400,265);
// Six edges: top and bottom horizontals from x 350 to 450, and four slanted edges that meet at the
// side points (480,290) and (320,290), from which the side arrows leave.
GraphABC.GraphABC.Line (350,265,450,265);
GraphABC.GraphABC.Line (480,290,450,265);
GraphABC.GraphABC.Line (450,315,480,290);
GraphABC.GraphABC.Line (350,315,450,315);
GraphABC.GraphABC.Line (350,315,320,290);
GraphABC.GraphABC.Line (350,265,320,290);
GraphABC.GraphABC.Line (480,290,515,290);
GraphABC.GraphABC.Line (500,287,515,290);
GraphABC.GraphABC.Line (500,293,515,290);
GraphABC.GraphABC.Rectangle (515,265,595,315);
GraphABC.GraphABC.Line (320,290,285,290);
GraphABC.GraphABC.Line (300,287,285,290);
GraphABC.GraphABC.Line (300,293,285,290);
GraphABC.GraphABC.Rectangle (205,265,285,315);
// Stub from y 325 down to the end circle's top at 335; nothing here reaches y 325, so each caller
// draws a horizontal feed along y 325 to x 400.
GraphABC.GraphABC.Line (400,325,400,335);
GraphABC.GraphABC.Line (397,330,400,335);
GraphABC.GraphABC.Line (403,330,400,335);
GraphABC.GraphABC.Circle (400,360,25);
}

/// <summary>
/// Adds a loop back from the right block and an exit from the left block to shema19a's base.
/// </summary>
public static void shema19(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
shema19a();
// Loop: from the right block's top centre (545,265) up to 255 and left to x 400, with its head at
// (400,255), between the first block and the six-sided figure.
GraphABC.GraphABC.Line (545,265,545,255);
GraphABC.GraphABC.Line (545,255,400,255);
GraphABC.GraphABC.Line (410,252,400,255);
GraphABC.GraphABC.Line (410,258,400,255);
// Exit: from the left block's bottom centre (245,315) down to 325 and right to x 400, where
// shema19a's stub carries on to the end circle.
GraphABC.GraphABC.Line (245,315,245,325);
GraphABC.GraphABC.Line (245,325,400,325);
}

/// <summary>
/// Variant of shema19 with a second block chained after the right one; the loop then starts from
/// this outer block.
/// </summary>
public static void shema20(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
shema19a();
// The new block 635..715 sits 40 pixels right of the first right block's edge at 595; the arrow
// spans that gap, with its head at (635,290).
GraphABC.GraphABC.Rectangle (635,265,715,315);
GraphABC.GraphABC.Line (595,290,635,290);
GraphABC.GraphABC.Line (625,287,635,290);
GraphABC.GraphABC.Line (625,293,635,290);
// The loop rises from x 675, the centre of the new block, instead of from 545.
GraphABC.GraphABC.Line (675,265,675,255);
GraphABC.GraphABC.Line (675,255,400,255);
GraphABC.GraphABC.Line (410,252,400,255);
GraphABC.GraphABC.Line (410,258,400,255);
GraphABC.GraphABC.Line (245,315,245,325);
GraphABC.GraphABC.Line (245,325,400,325);
}

/// <summary>
/// Variant of shema19 with an extra block to the left of the left block; the exit then starts from
/// this outer block.
/// </summary>
public static void shema21(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
shema19a();
GraphABC.GraphABC.Rectangle (90,265,170,315);
// Connector from 170 to 205; the head strokes start at x 180 and meet at (170,290), so this arrow
// points left into the new block.
GraphABC.GraphABC.Line (170,290,205,290);
GraphABC.GraphABC.Line (180,287,170,290);
GraphABC.GraphABC.Line (180,293,170,290);
GraphABC.GraphABC.Line (545,265,545,255);
GraphABC.GraphABC.Line (545,255,400,255);
GraphABC.GraphABC.Line (410,252,400,255);
GraphABC.GraphABC.Line (410,258,400,255);
// Exit taken from x 130, the centre of 90..170.
GraphABC.GraphABC.Line (130,315,130,325);
GraphABC.GraphABC.Line (130,325,400,325);
}

/// <summary>
/// Combines shema20's right extension and loop with shema21's left extension and exit.
/// </summary>
public static void shema22(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
shema19a();
GraphABC.GraphABC.Rectangle (635,265,715,315);
GraphABC.GraphABC.Line (595,290,635,290);
GraphABC.GraphABC.Line (625,287,635,290);
GraphABC.GraphABC.Line (625,293,635,290);
GraphABC.GraphABC.Rectangle (90,265,170,315);
GraphABC.GraphABC.Line (170,290,205,290);
GraphABC.GraphABC.Line (180,287,170,290);
GraphABC.GraphABC.Line (180,293,170,290);
GraphABC.GraphABC.Line (675,265,675,255);
GraphABC.GraphABC.Line (675,255,400,255);
GraphABC.GraphABC.Line (410,252,400,255);
GraphABC.GraphABC.Line (410,258,400,255);
GraphABC.GraphABC.Line (130,315,130,325);
GraphABC.GraphABC.Line (130,325,400,325);
}

/// <summary>
/// Self-contained diagram: a decision diamond whose right branch loops back to the top and whose
/// left branch runs through a block to an end circle.
/// </summary>
public static void shema23(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
GraphABC.GraphABC.Circle (400,170,24);
GraphABC.GraphABC.Line (400,195,400,210);
GraphABC.GraphABC.Line (397,202,400,210);
GraphABC.GraphABC.Line (403,202,400,210);
GraphABC.GraphABC.Rectangle (350,210,450,250);
GraphABC.GraphABC.Line (400,250,400,265);
GraphABC.GraphABC.Line (397,258,400,265);
GraphABC.GraphABC.Line (403,258,400,265);
// Diamond with vertices (400,265), (450,290), (400,315) and (350,290), so it is 100 wide and 50
// high.
GraphABC.GraphABC.Line (400,265,450,290);
GraphABC.GraphABC.Line (450,290,400,315);
GraphABC.GraphABC.Line (400,315,350,290);
GraphABC.GraphABC.Line (350,290,400,265);
// Loop: from the right vertex right to x 490, up to y 198, then left to x 400; the head tip
// (400,198) lands on the start arrow, so the loop re-enters before the first block.
GraphABC.GraphABC.Line (450,290,490,290);
GraphABC.GraphABC.Line (490,290,490,198);
GraphABC.GraphABC.Line (490,198,400,198);
GraphABC.GraphABC.Line (400,198,410,200);
GraphABC.GraphABC.Line (400,198,410,196);
// The left vertex leads to block 240..320 (corners given right first), then to an arrow whose tip
// at x 210 is the right edge of the end circle at (185,290), radius 25.
GraphABC.GraphABC.Line (350,290,320,290);
GraphABC.GraphABC.Line (330,287,320,290);
GraphABC.GraphABC.Line (330,293,320,290);
GraphABC.GraphABC.Rectangle (320,265,240,315);
GraphABC.GraphABC.Line (210,290,240,290);
GraphABC.GraphABC.Line (210,290,220,288);
GraphABC.GraphABC.Line (210,290,220,292);
GraphABC.GraphABC.Circle (185,290,25);
}

/// <summary>
/// Same as shema23 with one more block before the end circle, which moves the circle 110 pixels
/// left.
/// </summary>
public static void shema24(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
GraphABC.GraphABC.Circle (400,170,24);
GraphABC.GraphABC.Line (400,195,400,210);
GraphABC.GraphABC.Line (397,202,400,210);
GraphABC.GraphABC.Line (403,202,400,210);
GraphABC.GraphABC.Rectangle (350,210,450,250);
GraphABC.GraphABC.Line (400,250,400,265);
GraphABC.GraphABC.Line (397,258,400,265);
GraphABC.GraphABC.Line (403,258,400,265);
GraphABC.GraphABC.Line (400,265,450,290);
GraphABC.GraphABC.Line (450,290,400,315);
GraphABC.GraphABC.Line (400,315,350,290);
GraphABC.GraphABC.Line (350,290,400,265);
GraphABC.GraphABC.Line (450,290,490,290);
GraphABC.GraphABC.Line (490,290,490,198);
GraphABC.GraphABC.Line (490,198,400,198);
GraphABC.GraphABC.Line (400,198,410,200);
GraphABC.GraphABC.Line (400,198,410,196);
GraphABC.GraphABC.Line (350,290,320,290);
GraphABC.GraphABC.Line (330,287,320,290);
GraphABC.GraphABC.Line (330,293,320,290);
GraphABC.GraphABC.Rectangle (320,265,240,315);
GraphABC.GraphABC.Line (210,290,240,290);
GraphABC.GraphABC.Line (210,290,220,288);
GraphABC.GraphABC.Line (210,290,220,292);
// Block 130..210 stands where shema23's end circle was; the next arrow tip, at x 100, is the right
// edge of the circle at (75,290).
GraphABC.GraphABC.Rectangle (130,265,210,315);
GraphABC.GraphABC.Line (100,290,130,290);
GraphABC.GraphABC.Line (100,290,110,288);
GraphABC.GraphABC.Line (100,290,110,292);
GraphABC.GraphABC.Circle (75,290,25);
}

/// <summary>
/// Same pattern as shema23 but with two stacked blocks before the diamond, so the diamond, the side
/// block and the end circle all move down by 55 pixels (centre y 290 becomes 345).
/// </summary>
public static void shema25(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
GraphABC.GraphABC.Circle (400,170,24);
GraphABC.GraphABC.Line (400,195,400,210);
GraphABC.GraphABC.Line (397,202,400,210);
GraphABC.GraphABC.Line (403,202,400,210);
GraphABC.GraphABC.Rectangle (350,210,450,250);
GraphABC.GraphABC.Line (400,250,400,265);
GraphABC.GraphABC.Line (397,258,400,265);
GraphABC.GraphABC.Line (403,258,400,265);
// Second block 265..305, followed by a 15-pixel arrow to the diamond's top vertex at y 320.
GraphABC.GraphABC.Rectangle (350,265,450,305);
GraphABC.GraphABC.Line (400,305,400,320);
GraphABC.GraphABC.Line (397,313,400,320);
GraphABC.GraphABC.Line (403,313,400,320);
GraphABC.GraphABC.Line (400,320,450,345);
GraphABC.GraphABC.Line (450,345,400,370);
GraphABC.GraphABC.Line (400,370,350,345);
GraphABC.GraphABC.Line (350,345,400,320);
// The loop climbs from y 345 to 198 and re-enters on the start arrow, ahead of both blocks.
GraphABC.GraphABC.Line (450,345,490,345);
GraphABC.GraphABC.Line (490,345,490,198);
GraphABC.GraphABC.Line (490,198,400,198);
GraphABC.GraphABC.Line (400,198,410,200);
GraphABC.GraphABC.Line (400,198,410,196);
GraphABC.GraphABC.Line (350,345,320,345);
GraphABC.GraphABC.Line (330,342,320,345);
GraphABC.GraphABC.Line (330,348,320,345);
GraphABC.GraphABC.Rectangle (320,325,240,365);
GraphABC.GraphABC.Line (210,345,240,345);
GraphABC.GraphABC.Line (210,345,220,347);
GraphABC.GraphABC.Line (210,345,220,343);
GraphABC.GraphABC.Circle (185,345,25);
}

/// <summary>
/// shema25 with one more block on the left, extending it the same way shema24 extends shema23.
/// </summary>
public static void shema26(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
GraphABC.GraphABC.Circle (400,170,24);
GraphABC.GraphABC.Line (400,195,400,210);
GraphABC.GraphABC.Line (397,202,400,210);
GraphABC.GraphABC.Line (403,202,400,210);
GraphABC.GraphABC.Rectangle (350,210,450,250);
GraphABC.GraphABC.Line (400,250,400,265);
GraphABC.GraphABC.Line (397,258,400,265);
GraphABC.GraphABC.Line (403,258,400,265);
GraphABC.GraphABC.Rectangle (350,265,450,305);
GraphABC.GraphABC.Line (400,305,400,320);
GraphABC.GraphABC.Line (397,313,400,320);
GraphABC.GraphABC.Line (403,313,400,320);
GraphABC.GraphABC.Line (400,320,450,345);
GraphABC.GraphABC.Line (450,345,400,370);
GraphABC.GraphABC.Line (400,370,350,345);
GraphABC.GraphABC.Line (350,345,400,320);
GraphABC.GraphABC.Line (450,345,490,345);
GraphABC.GraphABC.Line (490,345,490,198);
GraphABC.GraphABC.Line (490,198,400,198);
GraphABC.GraphABC.Line (400,198,410,200);
GraphABC.GraphABC.Line (400,198,410,196);
GraphABC.GraphABC.Line (350,345,320,345);
GraphABC.GraphABC.Line (330,342,320,345);
GraphABC.GraphABC.Line (330,348,320,345);
GraphABC.GraphABC.Rectangle (320,325,240,365);
GraphABC.GraphABC.Line (210,345,240,345);
GraphABC.GraphABC.Line (210,345,220,348);
GraphABC.GraphABC.Line (210,345,220,342);
// Block 120..210 is 90 wide; the circle at (65,345) has its right edge at 90, where the arrow tip
// lands.
GraphABC.GraphABC.Rectangle (120,325,210,365);
GraphABC.GraphABC.Line (90,345,120,345);
GraphABC.GraphABC.Line (90,345,100,348);
GraphABC.GraphABC.Line (90,345,100,342);
GraphABC.GraphABC.Circle (65,345,25);
}

/// <summary>
/// Two decisions in a row: the first diamond's right branch runs through a block into a second
/// diamond whose top vertex loops back. The first diamond's left branch and the second diamond's
/// right branch both join a shared exit.
/// </summary>
public static void shema27(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
GraphABC.GraphABC.Circle (400,170,25);
GraphABC.GraphABC.Line (400,195,400,210);
GraphABC.GraphABC.Line (397,202,400,210);
GraphABC.GraphABC.Line (403,202,400,210);
GraphABC.GraphABC.Rectangle (350,210,450,250);
GraphABC.GraphABC.Line (400,250,400,265);
GraphABC.GraphABC.Line (397,258,400,265);
GraphABC.GraphABC.Line (403,258,400,265);
GraphABC.GraphABC.Line (400,265,450,290);
GraphABC.GraphABC.Line (450,290,400,315);
GraphABC.GraphABC.Line (400,315,350,290);
GraphABC.GraphABC.Line (350,290,400,265);
// Arrow from the first diamond's right vertex to block 480..560.
GraphABC.GraphABC.Line (450,290,480,290);
GraphABC.GraphABC.Line (470,287,480,290);
GraphABC.GraphABC.Line (470,293,480,290);
GraphABC.GraphABC.Rectangle (480,265,560,315);
GraphABC.GraphABC.Line (560,290,590,290);
GraphABC.GraphABC.Line (580,287,590,290);
GraphABC.GraphABC.Line (580,293,590,290);
// Second diamond, with vertices (590,290), (630,261), (670,290) and (630,319).
GraphABC.GraphABC.Line (590,290,630,261);
GraphABC.GraphABC.Line (630,261,670,290);
GraphABC.GraphABC.Line (670,290,630,319);
GraphABC.GraphABC.Line (630,319,590,290);
// Loop: from the top vertex up to 245, left to x 466, then down to y 290 with a downward head; x
// 466 lies on the 450..480 connector, so the loop re-enters just before block 480..560.
GraphABC.GraphABC.Line (630,261,630,245);
GraphABC.GraphABC.Line (630,245,466,245);
GraphABC.GraphABC.Line (466,245,466,290);
GraphABC.GraphABC.Line (464,280,466,290);
GraphABC.GraphABC.Line (468,280,466,290);
GraphABC.GraphABC.Line (670,290,700,290);
GraphABC.GraphABC.Line (690,287,700,290);
GraphABC.GraphABC.Line (690,293,700,290);
GraphABC.GraphABC.Rectangle (700,265,775,315);
GraphABC.GraphABC.Line (350,290,320,290);
GraphABC.GraphABC.Line (330,287,320,290);
GraphABC.GraphABC.Line (330,293,320,290);
GraphABC.GraphABC.Rectangle (320,265,240,315);
// Exit merge: both branch blocks drop to y 325 from x 280 and x 735, and one horizontal joins
// them. Two heads at (400,325), one from each side, mark where the flow turns down to the end
// circle.
GraphABC.GraphABC.Line (280,315,280,325);
GraphABC.GraphABC.Line (735,315,735,325);
GraphABC.GraphABC.Line (280,325,735,325);
GraphABC.GraphABC.Line (390,322,400,325);
GraphABC.GraphABC.Line (390,328,400,325);
GraphABC.GraphABC.Line (410,322,400,325);
GraphABC.GraphABC.Line (410,328,400,325);
GraphABC.GraphABC.Line (400,325,400,335);
GraphABC.GraphABC.Line (397,330,400,335);
GraphABC.GraphABC.Line (403,330,400,335);
GraphABC.GraphABC.Circle (400,360,25);
}

/// <summary>
/// shema27 with the left branch mirrored: a third diamond left of block 240..320 loops back and
/// then exits to block 30..100.
/// </summary>
public static void shema28(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
GraphABC.GraphABC.Circle (400,170,25);
GraphABC.GraphABC.Line (400,195,400,210);
GraphABC.GraphABC.Line (397,202,400,210);
GraphABC.GraphABC.Line (403,202,400,210);
GraphABC.GraphABC.Rectangle (350,210,450,250);
GraphABC.GraphABC.Line (400,250,400,265);
GraphABC.GraphABC.Line (397,258,400,265);
GraphABC.GraphABC.Line (403,258,400,265);
GraphABC.GraphABC.Line (400,265,450,290);
GraphABC.GraphABC.Line (450,290,400,315);
GraphABC.GraphABC.Line (400,315,350,290);
GraphABC.GraphABC.Line (350,290,400,265);
GraphABC.GraphABC.Line (450,290,480,290);
GraphABC.GraphABC.Line (470,287,480,290);
GraphABC.GraphABC.Line (470,293,480,290);
GraphABC.GraphABC.Rectangle (480,265,560,315);
GraphABC.GraphABC.Line (560,290,590,290);
GraphABC.GraphABC.Line (580,287,590,290);
GraphABC.GraphABC.Line (580,293,590,290);
GraphABC.GraphABC.Line (590,290,630,261);
GraphABC.GraphABC.Line (630,261,670,290);
GraphABC.GraphABC.Line (670,290,630,319);
GraphABC.GraphABC.Line (630,319,590,290);
GraphABC.GraphABC.Line (630,261,630,245);
GraphABC.GraphABC.Line (630,245,466,245);
GraphABC.GraphABC.Line (466,245,466,290);
GraphABC.GraphABC.Line (464,280,466,290);
GraphABC.GraphABC.Line (468,280,466,290);
GraphABC.GraphABC.Line (670,290,700,290);
GraphABC.GraphABC.Line (690,287,700,290);
GraphABC.GraphABC.Line (690,293,700,290);
GraphABC.GraphABC.Rectangle (700,265,775,315);
GraphABC.GraphABC.Line (350,290,320,290);
GraphABC.GraphABC.Line (330,287,320,290);
GraphABC.GraphABC.Line (330,293,320,290);
GraphABC.GraphABC.Rectangle (320,265,240,315);
GraphABC.GraphABC.Line (240,290,210,290);
GraphABC.GraphABC.Line (220,287,210,290);
GraphABC.GraphABC.Line (220,293,210,290);
// Diamond with vertices (210,290), (170,261), (130,290) and (170,319); its edges are drawn in a
// different order from the right-hand diamond but close the same shape.
GraphABC.GraphABC.Line (210,290,170,261);
GraphABC.GraphABC.Line (170,261,130,290);
GraphABC.GraphABC.Line (170,319,130,290);
GraphABC.GraphABC.Line (170,319,210,290);
// Loop: from the top vertex (170,261) up to 245, right to x 328, then down to 290; x 328 lies on
// the 320..350 connector, so the loop re-enters just before block 240..320.
GraphABC.GraphABC.Line (170,261,170,245);
GraphABC.GraphABC.Line (170,245,328,245);
GraphABC.GraphABC.Line (328,290,328,245);
GraphABC.GraphABC.Line (328,290,330,280);
GraphABC.GraphABC.Line (328,290,326,280);
GraphABC.GraphABC.Line (130,290,100,290);
GraphABC.GraphABC.Line (110,287,100,290);
GraphABC.GraphABC.Line (110,293,100,290);
GraphABC.GraphABC.Rectangle (30,265,100,315);
// The exit now leaves from x 65, the centre of 30..100, instead of from 280, so the y 325 line
// spans 65..735.
GraphABC.GraphABC.Line (65,315,65,325);
GraphABC.GraphABC.Line (735,315,735,325);
GraphABC.GraphABC.Line (65,325,735,325);
GraphABC.GraphABC.Line (390,322,400,325);
GraphABC.GraphABC.Line (390,328,400,325);
GraphABC.GraphABC.Line (410,322,400,325);
GraphABC.GraphABC.Line (410,328,400,325);
GraphABC.GraphABC.Line (400,325,400,335);
GraphABC.GraphABC.Line (397,330,400,335);
GraphABC.GraphABC.Line (403,330,400,335);
GraphABC.GraphABC.Circle (400,360,25);
}

/// <summary>
/// Same base as shema19a, drawn inline, followed by a decision after the right block whose two
/// branches merge and loop back.
/// </summary>
public static void shema29(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
GraphABC.GraphABC.Circle (400,170,25);
GraphABC.GraphABC.Line (400,195,400,210);
GraphABC.GraphABC.Line (397,202,400,210);
GraphABC.GraphABC.Line (403,202,400,210);
GraphABC.GraphABC.Rectangle (350,210,450,250);
GraphABC.GraphABC.Line (400,250,400,265);
GraphABC.GraphABC.Line (397,258,400,265);
GraphABC.GraphABC.Line (403,258,400,265);
GraphABC.GraphABC.Line (350,265,450,265);
GraphABC.GraphABC.Line (480,290,450,265);
GraphABC.GraphABC.Line (450,315,480,290);
GraphABC.GraphABC.Line (350,315,450,315);
GraphABC.GraphABC.Line (350,315,320,290);
GraphABC.GraphABC.Line (350,265,320,290);
GraphABC.GraphABC.Line (480,290,515,290);
GraphABC.GraphABC.Line (500,287,515,290);
GraphABC.GraphABC.Line (500,293,515,290);
GraphABC.GraphABC.Rectangle (515,265,595,315);
GraphABC.GraphABC.Line (320,290,285,290);
GraphABC.GraphABC.Line (300,287,285,290);
GraphABC.GraphABC.Line (300,293,285,290);
GraphABC.GraphABC.Rectangle (205,265,285,315);
GraphABC.GraphABC.Line (400,325,400,335);
GraphABC.GraphABC.Line (397,330,400,335);
GraphABC.GraphABC.Line (403,330,400,335);
GraphABC.GraphABC.Circle (400,360,25);
GraphABC.GraphABC.Line (595,290,635,290);
GraphABC.GraphABC.Line (625,287,635,290);
GraphABC.GraphABC.Line (625,293,635,290);
// Diamond with vertices (635,290), (675,261), (715,290) and (675,319).
GraphABC.GraphABC.Line (635,290,675,261);
GraphABC.GraphABC.Line (675,261,715,290);
GraphABC.GraphABC.Line (675,319,715,290);
GraphABC.GraphABC.Line (675,319,635,290);
// The top vertex leads up into block 635..715 x 205..245 (corners given bottom first), with an
// upward head at (675,245); the bottom vertex leads down into block 340..380.
GraphABC.GraphABC.Line (675,261,675,245);
GraphABC.GraphABC.Line (677,250,675,245);
GraphABC.GraphABC.Line (673,250,675,245);
GraphABC.GraphABC.Rectangle (635,245,715,205);
GraphABC.GraphABC.Line (675,319,675,340);
GraphABC.GraphABC.Line (677,335,675,340);
GraphABC.GraphABC.Line (673,335,675,340);
GraphABC.GraphABC.Rectangle (635,340,715,380);
// The right edges of both branch blocks, at y 225 and y 360, run out to x 730 and are joined by a
// vertical. From its middle at y 290 the loop goes right to 745, up to 190, left to 460, down to
// 257, then left to x 400.
GraphABC.GraphABC.Line (715,225,730,225);
GraphABC.GraphABC.Line (715,360,730,360);
GraphABC.GraphABC.Line (730,225,730,360);
GraphABC.GraphABC.Line (730,290,745,290);
GraphABC.GraphABC.Line (745,190,745,290);
GraphABC.GraphABC.Line (745,190,460,190);
GraphABC.GraphABC.Line (460,257,460,190);
// The head at (400,257) sits between the first block (bottom 250) and the six-sided figure (top
// 265); the vertical at x 460 passes right of the start circle, whose rightmost point is 425.
GraphABC.GraphABC.Line (460,257,400,257);
GraphABC.GraphABC.Line (410,255,400,257);
GraphABC.GraphABC.Line (410,259,400,257);
// Exit from the left block along y 325, as in shema19.
GraphABC.GraphABC.Line (245,315,245,325);
GraphABC.GraphABC.Line (245,325,400,325);
}

/// <summary>
/// Like shema29, but block 515..595 is not drawn and the diamond takes its place right after the
/// six-sided figure, so the branch blocks and the merge sit 120 pixels further left.
/// </summary>
public static void shema30(){
GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
GraphABC.GraphABC.SetPenWidth(2);
GraphABC.GraphABC.Circle (400,170,25);
GraphABC.GraphABC.Line (400,195,400,210);
GraphABC.GraphABC.Line (397,202,400,210);
GraphABC.GraphABC.Line (403,202,400,210);
GraphABC.GraphABC.Rectangle (350,210,450,250);
GraphABC.GraphABC.Line (400,250,400,265);
GraphABC.GraphABC.Line (397,258,400,265);
GraphABC.GraphABC.Line (403,258,400,265);
GraphABC.GraphABC.Line (350,265,450,265);
GraphABC.GraphABC.Line (480,290,450,265);
GraphABC.GraphABC.Line (450,315,480,290);
GraphABC.GraphABC.Line (350,315,450,315);
GraphABC.GraphABC.Line (350,315,320,290);
GraphABC.GraphABC.Line (350,265,320,290);
GraphABC.GraphABC.Line (480,290,515,290);
GraphABC.GraphABC.Line (500,287,515,290);
GraphABC.GraphABC.Line (500,293,515,290);
GraphABC.GraphABC.Line (320,290,285,290);
GraphABC.GraphABC.Line (300,287,285,290);
GraphABC.GraphABC.Line (300,293,285,290);
GraphABC.GraphABC.Rectangle (205,265,285,315);
GraphABC.GraphABC.Line (400,325,400,335);
GraphABC.GraphABC.Line (397,330,400,335);
GraphABC.GraphABC.Line (403,330,400,335);
GraphABC.GraphABC.Circle (400,360,25);
// Diamond with vertices (515,290), (555,261), (595,290) and (555,319); its left vertex is the tip
// of the arrow from x 480.
GraphABC.GraphABC.Line (515,290,555,261);
GraphABC.GraphABC.Line (555,261,595,290);
GraphABC.GraphABC.Line (555,319,595,290);
GraphABC.GraphABC.Line (555,319,515,290);
GraphABC.GraphABC.Line (555,261,555,245);
GraphABC.GraphABC.Line (557,250,555,245);
GraphABC.GraphABC.Line (553,250,555,245);
GraphABC.GraphABC.Rectangle (515,245,595,205);
GraphABC.GraphABC.Line (555,319,555,340);
GraphABC.GraphABC.Line (557,335,555,340);
GraphABC.GraphABC.Line (553,335,555,340);
GraphABC.GraphABC.Rectangle (515,340,595,380);
// The merge line at x 610 and the loop riser at x 625 are each 120 pixels left of shema29's 730
// and 745; the rest of the loop path is unchanged.
GraphABC.GraphABC.Line (595,225,610,225);
GraphABC.GraphABC.Line (595,360,610,360);
GraphABC.GraphABC.Line (610,225,610,360);
GraphABC.GraphABC.Line (610,290,625,290);
GraphABC.GraphABC.Line (625,190,625,290);
GraphABC.GraphABC.Line (625,190,460,190);
GraphABC.GraphABC.Line (460,257,460,190);
GraphABC.GraphABC.Line (460,257,400,257);
GraphABC.GraphABC.Line (410,255,400,257);
GraphABC.GraphABC.Line (410,259,400,257);
GraphABC.GraphABC.Line (245,315,245,325);
GraphABC.GraphABC.Line (245,325,400,325);
}

}}
