/*
 * Draws the screens of a flowchart exercise program with GraphABC: four fixed flowchart pictures,
 * two menus, an answer check with feedback, a paged results table and a startup key check.
 * GraphABC keeps pen, brush and font as global state, so each method sets what it needs first and
 * leaves its own settings in force for whatever draws next. The methods share static class fields.
 * MenuIndex picks the highlighted menu row and max holds the row count. LastChar is polled until
 * it holds Enter (code 13), and sum and otm carry the marks for the table. The menu methods only
 * paint the current MenuIndex and return it; they read no keys themselves.
 */
using System;
using System.Drawing;
using PABCSystem;
using GraphABC;
namespace BlockSchemeViewer
{
    public partial class BlockSchemeViewer2
    {
        /// <summary>
        /// Draws a fixed flowchart at absolute pixel coordinates: a start circle, a box, and a
        /// hexagon with two side exits. Each exit leads into a diamond whose upper and lower boxes
        /// are joined by a bracket. The left bracket ends at an end circle, and the right bracket
        /// loops back above the hexagon. Every arrowhead is two short lines meeting at the tip, so
        /// moving a tip means changing the same point in three calls.
        /// </summary>
        public static void shema31()
        {
            // Pen colour and width are set first because otvet leaves a blue pen of width 3, and
            // without these lines the scheme would take on whatever the last screen used.
            GraphABC.GraphABC.SetPenColor(Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Circle(400, 170, 25);
            GraphABC.GraphABC.Line(400, 195, 400, 210);
            GraphABC.GraphABC.Line(397, 202, 400, 210);
            GraphABC.GraphABC.Line(403, 202, 400, 210);
            GraphABC.GraphABC.Rectangle(350, 210, 450, 250);
            GraphABC.GraphABC.Line(400, 250, 400, 265);
            GraphABC.GraphABC.Line(397, 258, 400, 265);
            GraphABC.GraphABC.Line(403, 258, 400, 265);
            // These six lines outline the hexagon: a flat top at y 265 and bottom at y 315 from x
            // 350 to 450, with side points at (320, 290) and (480, 290).
            GraphABC.GraphABC.Line(350, 265, 450, 265);
            GraphABC.GraphABC.Line(480, 290, 450, 265);
            GraphABC.GraphABC.Line(450, 315, 480, 290);
            GraphABC.GraphABC.Line(350, 315, 450, 315);
            GraphABC.GraphABC.Line(350, 315, 320, 290);
            GraphABC.GraphABC.Line(350, 265, 320, 290);
            GraphABC.GraphABC.Line(480, 290, 515, 290);
            GraphABC.GraphABC.Line(500, 287, 515, 290);
            GraphABC.GraphABC.Line(500, 293, 515, 290);
            GraphABC.GraphABC.Line(320, 290, 285, 290);
            GraphABC.GraphABC.Line(300, 287, 285, 290);
            GraphABC.GraphABC.Line(300, 293, 285, 290);
            // The left diamond is centred on x 245 between y 261 and 319. Its top vertex feeds up
            // into the box from y 205 to 245, and its bottom vertex feeds down into the box from y
            // 335 to 375.
            GraphABC.GraphABC.Line(285, 290, 245, 261);
            GraphABC.GraphABC.Line(205, 290, 245, 261);
            GraphABC.GraphABC.Line(205, 290, 245, 319);
            GraphABC.GraphABC.Line(285, 290, 245, 319);
            GraphABC.GraphABC.Line(245, 261, 245, 245);
            GraphABC.GraphABC.Line(243, 250, 245, 245);
            GraphABC.GraphABC.Line(247, 250, 245, 245);
            GraphABC.GraphABC.Rectangle(205, 245, 285, 205);
            GraphABC.GraphABC.Line(245, 319, 245, 335);
            GraphABC.GraphABC.Line(243, 330, 245, 335);
            GraphABC.GraphABC.Line(247, 330, 245, 335);
            GraphABC.GraphABC.Rectangle(205, 335, 285, 375);
            // The bracket at x 190 joins both left boxes. Its midpoint arrow ends at x 175, which
            // is the right edge of the end circle of radius 25 centred at x 150.
            GraphABC.GraphABC.Line(205, 225, 190, 225);
            GraphABC.GraphABC.Line(205, 355, 190, 355);
            GraphABC.GraphABC.Line(190, 225, 190, 355);
            GraphABC.GraphABC.Line(175, 290, 190, 290);
            GraphABC.GraphABC.Line(175, 290, 180, 292);
            GraphABC.GraphABC.Line(175, 290, 180, 288);
            GraphABC.GraphABC.Circle(150, 290, 25);
            // The right diamond mirrors the left one around x 555, with boxes above it (y
            // 205..245) and below it (y 340..380).
            GraphABC.GraphABC.Line(515, 290, 555, 261);
            GraphABC.GraphABC.Line(555, 261, 595, 290);
            GraphABC.GraphABC.Line(555, 319, 595, 290);
            GraphABC.GraphABC.Line(555, 319, 515, 290);
            GraphABC.GraphABC.Line(555, 261, 555, 245);
            GraphABC.GraphABC.Line(557, 250, 555, 245);
            GraphABC.GraphABC.Line(553, 250, 555, 245);
            GraphABC.GraphABC.Rectangle(515, 245, 595, 205);
            GraphABC.GraphABC.Line(555, 319, 555, 340);
            GraphABC.GraphABC.Line(557, 335, 555, 340);
            GraphABC.GraphABC.Line(553, 335, 555, 340);
            GraphABC.GraphABC.Rectangle(515, 340, 595, 380);
            // The right bracket at x 610 collects both boxes. The return line then runs right to
            // 625, up to y 190, left to 460 and down to y 257, ending in a left-pointing arrow on
            // the connector between the first box and the hexagon.
            GraphABC.GraphABC.Line(595, 225, 610, 225);
            GraphABC.GraphABC.Line(595, 360, 610, 360);
            GraphABC.GraphABC.Line(610, 225, 610, 360);
            GraphABC.GraphABC.Line(610, 290, 625, 290);
            GraphABC.GraphABC.Line(625, 190, 625, 290);
            GraphABC.GraphABC.Line(625, 190, 460, 190);
            GraphABC.GraphABC.Line(460, 257, 460, 190);
            GraphABC.GraphABC.Line(460, 257, 400, 257);
            GraphABC.GraphABC.Line(410, 255, 400, 257);
            GraphABC.GraphABC.Line(410, 259, 400, 257);
        }

        /// <summary>
        /// Uses the same layout as shema31 but adds one box on each exit path. The left bracket
        /// passes through a box from x 90 to 170 before a smaller end circle. The right bracket
        /// passes through a box from x 630 to 710 before the return line, which therefore climbs at
        /// x 730 instead of 625.
        /// </summary>
        public static void shema32()
        {
            GraphABC.GraphABC.SetPenColor(Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Circle(400, 170, 25);
            GraphABC.GraphABC.Line(400, 195, 400, 210);
            GraphABC.GraphABC.Line(397, 202, 400, 210);
            GraphABC.GraphABC.Line(403, 202, 400, 210);
            GraphABC.GraphABC.Rectangle(350, 210, 450, 250);
            GraphABC.GraphABC.Line(400, 250, 400, 265);
            GraphABC.GraphABC.Line(397, 258, 400, 265);
            GraphABC.GraphABC.Line(403, 258, 400, 265);
            GraphABC.GraphABC.Line(350, 265, 450, 265);
            GraphABC.GraphABC.Line(480, 290, 450, 265);
            GraphABC.GraphABC.Line(450, 315, 480, 290);
            GraphABC.GraphABC.Line(350, 315, 450, 315);
            GraphABC.GraphABC.Line(350, 315, 320, 290);
            GraphABC.GraphABC.Line(350, 265, 320, 290);
            GraphABC.GraphABC.Line(480, 290, 515, 290);
            GraphABC.GraphABC.Line(500, 287, 515, 290);
            GraphABC.GraphABC.Line(500, 293, 515, 290);
            GraphABC.GraphABC.Line(320, 290, 285, 290);
            GraphABC.GraphABC.Line(300, 287, 285, 290);
            GraphABC.GraphABC.Line(300, 293, 285, 290);
            GraphABC.GraphABC.Line(285, 290, 245, 261);
            GraphABC.GraphABC.Line(205, 290, 245, 261);
            GraphABC.GraphABC.Line(205, 290, 245, 319);
            GraphABC.GraphABC.Line(285, 290, 245, 319);
            GraphABC.GraphABC.Line(245, 261, 245, 245);
            GraphABC.GraphABC.Line(243, 250, 245, 245);
            GraphABC.GraphABC.Line(247, 250, 245, 245);
            GraphABC.GraphABC.Rectangle(205, 245, 285, 205);
            GraphABC.GraphABC.Line(245, 319, 245, 335);
            GraphABC.GraphABC.Line(243, 330, 245, 335);
            GraphABC.GraphABC.Line(247, 330, 245, 335);
            GraphABC.GraphABC.Rectangle(205, 335, 285, 375);
            GraphABC.GraphABC.Line(205, 225, 190, 225);
            GraphABC.GraphABC.Line(205, 355, 190, 355);
            GraphABC.GraphABC.Line(190, 225, 190, 355);
            GraphABC.GraphABC.Line(170, 290, 190, 290);
            GraphABC.GraphABC.Line(170, 290, 180, 292);
            GraphABC.GraphABC.Line(170, 290, 180, 288);
            // This is the extra box on the left exit. The arrow after it stops at x 70, the right
            // edge of the end circle of radius 20 centred at x 50.
            GraphABC.GraphABC.Rectangle(170, 310, 90, 270);
            GraphABC.GraphABC.Line(70, 290, 90, 290);
            GraphABC.GraphABC.Line(70, 290, 80, 292);
            GraphABC.GraphABC.Line(70, 290, 80, 288);
            GraphABC.GraphABC.Circle(50, 290, 20);
            GraphABC.GraphABC.Line(515, 290, 555, 261);
            GraphABC.GraphABC.Line(555, 261, 595, 290);
            GraphABC.GraphABC.Line(555, 319, 595, 290);
            GraphABC.GraphABC.Line(555, 319, 515, 290);
            GraphABC.GraphABC.Line(555, 261, 555, 245);
            GraphABC.GraphABC.Line(557, 250, 555, 245);
            GraphABC.GraphABC.Line(553, 250, 555, 245);
            GraphABC.GraphABC.Rectangle(515, 245, 595, 205);
            GraphABC.GraphABC.Line(555, 319, 555, 340);
            GraphABC.GraphABC.Line(557, 335, 555, 340);
            GraphABC.GraphABC.Line(553, 335, 555, 340);
            GraphABC.GraphABC.Rectangle(515, 340, 595, 380);
            GraphABC.GraphABC.Line(595, 225, 610, 225);
            GraphABC.GraphABC.Line(595, 360, 610, 360);
            GraphABC.GraphABC.Line(610, 225, 610, 360);
            // The right bracket now ends in an arrow into the added box at x 630, and the
            // loop-back starts from that box's right edge at 710.
            GraphABC.GraphABC.Line(610, 290, 630, 290);
            GraphABC.GraphABC.Line(620, 292, 630, 290);
            GraphABC.GraphABC.Line(620, 288, 630, 290);
            GraphABC.GraphABC.Rectangle(630, 270, 710, 310);
            GraphABC.GraphABC.Line(710, 290, 730, 290);
            GraphABC.GraphABC.Line(730, 190, 730, 290);
            GraphABC.GraphABC.Line(730, 190, 460, 190);
            GraphABC.GraphABC.Line(460, 257, 460, 190);
            GraphABC.GraphABC.Line(460, 257, 400, 257);
            GraphABC.GraphABC.Line(410, 255, 400, 257);
            GraphABC.GraphABC.Line(410, 259, 400, 257);
        }

        /// <summary>
        /// Draws a second fixed flowchart: a start circle at (650, 170), two stacked boxes and a
        /// diamond centred at (650, 345). The diamond's right exit climbs at x 740 and returns left
        /// to an arrow at (650, 198), on the connector under the start circle. The left exit runs
        /// through a box to a hexagon lying on its side between x 300 and 460. Two boxes stacked
        /// above the hexagon loop back through y 180 and x 475 to an arrow just right of the
        /// hexagon's tip, and the hexagon's left exit ends at the end circle.
        /// </summary>
        public static void shema33()
        {
            GraphABC.GraphABC.SetPenColor(Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Circle(650, 170, 24);
            GraphABC.GraphABC.Line(650, 195, 650, 210);
            GraphABC.GraphABC.Line(647, 202, 650, 210);
            GraphABC.GraphABC.Line(653, 202, 650, 210);
            GraphABC.GraphABC.Rectangle(600, 210, 700, 250);
            GraphABC.GraphABC.Line(650, 250, 650, 265);
            GraphABC.GraphABC.Line(647, 258, 650, 265);
            GraphABC.GraphABC.Line(653, 258, 650, 265);
            GraphABC.GraphABC.Rectangle(600, 265, 700, 305);
            GraphABC.GraphABC.Line(650, 305, 650, 320);
            GraphABC.GraphABC.Line(647, 313, 650, 320);
            GraphABC.GraphABC.Line(653, 313, 650, 320);
            // Diamond vertices: top (650, 320), right (700, 345), bottom (650, 370), left (600,
            // 345).
            GraphABC.GraphABC.Line(650, 320, 700, 345);
            GraphABC.GraphABC.Line(700, 345, 650, 370);
            GraphABC.GraphABC.Line(650, 370, 600, 345);
            GraphABC.GraphABC.Line(600, 345, 650, 320);
            GraphABC.GraphABC.Line(700, 345, 740, 345);
            GraphABC.GraphABC.Line(740, 345, 740, 198);
            GraphABC.GraphABC.Line(740, 198, 650, 198);
            GraphABC.GraphABC.Line(650, 198, 660, 200);
            GraphABC.GraphABC.Line(650, 198, 660, 196);
            GraphABC.GraphABC.Line(600, 345, 570, 345);
            GraphABC.GraphABC.Line(580, 342, 570, 345);
            GraphABC.GraphABC.Line(580, 348, 570, 345);
            GraphABC.GraphABC.Rectangle(570, 325, 490, 365);
            GraphABC.GraphABC.Line(460, 345, 490, 345);
            GraphABC.GraphABC.Line(460, 345, 470, 347);
            GraphABC.GraphABC.Line(460, 345, 470, 343);
            // The hexagon is drawn from its right point (460, 345), with top and bottom edges at y
            // 325 and 365 from x 330 to 430 and its left point at (300, 345).
            GraphABC.GraphABC.Line(460, 345, 430, 325);
            GraphABC.GraphABC.Line(460, 345, 430, 365);
            GraphABC.GraphABC.Line(330, 325, 430, 325);
            GraphABC.GraphABC.Line(330, 365, 430, 365);
            GraphABC.GraphABC.Line(330, 325, 300, 345);
            GraphABC.GraphABC.Line(330, 365, 300, 345);
            // The loop body stacks upward: one arrow runs from the hexagon's top edge to the box
            // from y 260 to 300, and another runs from there to the box from y 200 to 240.
            GraphABC.GraphABC.Line(380, 325, 380, 300);
            GraphABC.GraphABC.Line(382, 310, 380, 300);
            GraphABC.GraphABC.Line(378, 310, 380, 300);
            GraphABC.GraphABC.Rectangle(340, 300, 420, 260);
            GraphABC.GraphABC.Line(380, 260, 380, 240);
            GraphABC.GraphABC.Line(382, 250, 380, 240);
            GraphABC.GraphABC.Line(378, 250, 380, 240);
            // The exit arrow ends at x 260, the right edge of the end circle of radius 25 centred
            // at x 235.
            GraphABC.GraphABC.Line(300, 345, 260, 345);
            GraphABC.GraphABC.Line(260, 345, 270, 347);
            GraphABC.GraphABC.Line(260, 345, 270, 343);
            GraphABC.GraphABC.Rectangle(340, 240, 420, 200);
            // The loop-back line from the top box rises to y 180, runs right to x 475 and down to
            // y 345. There the arrowhead points down onto the connector between the box at x 490
            // and the hexagon.
            GraphABC.GraphABC.Line(380, 200, 380, 180);
            GraphABC.GraphABC.Line(380, 180, 475, 180);
            GraphABC.GraphABC.Line(475, 180, 475, 345);
            GraphABC.GraphABC.Line(477, 335, 475, 345);
            GraphABC.GraphABC.Line(473, 335, 475, 345);
            GraphABC.GraphABC.Circle(235, 345, 25);
        }

        /// <summary>
        /// Matches shema33 up to the hexagon, but the hexagon's left exit leads on into more steps
        /// instead of ending. These are a box, then a diamond centred at (200, 280) whose side
        /// exits each lead to a box, then a join line at y 240 that rises to the end circle at
        /// (200, 190).
        /// </summary>
        public static void shema34()
        {
            GraphABC.GraphABC.SetPenColor(Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Circle(650, 170, 24);
            GraphABC.GraphABC.Line(650, 195, 650, 210);
            GraphABC.GraphABC.Line(647, 202, 650, 210);
            GraphABC.GraphABC.Line(653, 202, 650, 210);
            GraphABC.GraphABC.Rectangle(600, 210, 700, 250);
            GraphABC.GraphABC.Line(650, 250, 650, 265);
            GraphABC.GraphABC.Line(647, 258, 650, 265);
            GraphABC.GraphABC.Line(653, 258, 650, 265);
            GraphABC.GraphABC.Rectangle(600, 265, 700, 305);
            GraphABC.GraphABC.Line(650, 305, 650, 320);
            GraphABC.GraphABC.Line(647, 313, 650, 320);
            GraphABC.GraphABC.Line(653, 313, 650, 320);
            GraphABC.GraphABC.Line(650, 320, 700, 345);
            GraphABC.GraphABC.Line(700, 345, 650, 370);
            GraphABC.GraphABC.Line(650, 370, 600, 345);
            GraphABC.GraphABC.Line(600, 345, 650, 320);
            GraphABC.GraphABC.Line(700, 345, 740, 345);
            GraphABC.GraphABC.Line(740, 345, 740, 198);
            GraphABC.GraphABC.Line(740, 198, 650, 198);
            GraphABC.GraphABC.Line(650, 198, 660, 200);
            GraphABC.GraphABC.Line(650, 198, 660, 196);
            GraphABC.GraphABC.Line(600, 345, 570, 345);
            GraphABC.GraphABC.Line(580, 342, 570, 345);
            GraphABC.GraphABC.Line(580, 348, 570, 345);
            GraphABC.GraphABC.Rectangle(570, 325, 490, 365);
            GraphABC.GraphABC.Line(460, 345, 490, 345);
            GraphABC.GraphABC.Line(460, 345, 470, 347);
            GraphABC.GraphABC.Line(460, 345, 470, 343);
            GraphABC.GraphABC.Line(460, 345, 430, 325);
            GraphABC.GraphABC.Line(460, 345, 430, 365);
            GraphABC.GraphABC.Line(330, 325, 430, 325);
            GraphABC.GraphABC.Line(330, 365, 430, 365);
            GraphABC.GraphABC.Line(330, 325, 300, 345);
            GraphABC.GraphABC.Line(330, 365, 300, 345);
            GraphABC.GraphABC.Line(380, 325, 380, 300);
            GraphABC.GraphABC.Line(382, 310, 380, 300);
            GraphABC.GraphABC.Line(378, 310, 380, 300);
            GraphABC.GraphABC.Rectangle(340, 300, 420, 260);
            GraphABC.GraphABC.Line(380, 260, 380, 240);
            GraphABC.GraphABC.Line(382, 250, 380, 240);
            GraphABC.GraphABC.Line(378, 250, 380, 240);
            // The exit arrow now ends at x 240, the right edge of the box from x 160 to 240,
            // instead of at an end circle.
            GraphABC.GraphABC.Line(300, 345, 240, 345);
            GraphABC.GraphABC.Line(240, 345, 250, 347);
            GraphABC.GraphABC.Line(240, 345, 250, 343);
            GraphABC.GraphABC.Rectangle(340, 240, 420, 200);
            GraphABC.GraphABC.Line(380, 200, 380, 180);
            GraphABC.GraphABC.Line(380, 180, 475, 180);
            GraphABC.GraphABC.Line(475, 180, 475, 345);
            GraphABC.GraphABC.Line(477, 335, 475, 345);
            GraphABC.GraphABC.Line(473, 335, 475, 345);
            // This is the box under the diamond; its arrow points up from y 325 to the diamond's
            // bottom vertex at 305.
            GraphABC.GraphABC.Rectangle(240, 365, 160, 325);
            GraphABC.GraphABC.Line(200, 325, 200, 305);
            GraphABC.GraphABC.Line(202, 315, 200, 305);
            GraphABC.GraphABC.Line(198, 315, 200, 305);
            // Diamond vertices: bottom (200, 305), right (240, 280), top (200, 255), left (160,
            // 280).
            GraphABC.GraphABC.Line(200, 305, 240, 280);
            GraphABC.GraphABC.Line(200, 255, 240, 280);
            GraphABC.GraphABC.Line(200, 255, 160, 280);
            GraphABC.GraphABC.Line(200, 305, 160, 280);
            GraphABC.GraphABC.Line(240, 280, 265, 280);
            GraphABC.GraphABC.Line(255, 282, 265, 280);
            GraphABC.GraphABC.Line(255, 278, 265, 280);
            GraphABC.GraphABC.Rectangle(265, 260, 335, 300);
            GraphABC.GraphABC.Line(160, 280, 130, 280);
            GraphABC.GraphABC.Line(140, 282, 130, 280);
            GraphABC.GraphABC.Line(140, 278, 130, 280);
            GraphABC.GraphABC.Rectangle(130, 260, 60, 300);
            // Both side boxes rise from their top edges (x 100 and 300) to a shared line at y 240.
            // That line's midpoint arrow tips at y 215, the bottom of the circle of radius 25
            // centred at y 190.
            GraphABC.GraphABC.Line(100, 260, 100, 240);
            GraphABC.GraphABC.Line(300, 260, 300, 240);
            GraphABC.GraphABC.Line(100, 240, 300, 240);
            GraphABC.GraphABC.Line(200, 240, 200, 215);
            GraphABC.GraphABC.Line(202, 225, 200, 215);
            GraphABC.GraphABC.Line(198, 225, 200, 215);
            GraphABC.GraphABC.Circle(200, 190, 25);
        }

        /// <summary>
        /// Holds control until a stored key matches purgen(). It reads the first line of mat.key
        /// into k1 and compares it with k2 from purgen(). Each pass shows a prompt with the code
        /// from ser_nomer(), reads a line typed by the user, overwrites mat.key with it, and shows
        /// a confirmation for two seconds before comparing again. k2 is computed once, so the loop
        /// ends only when the typed text equals it. Whatever is typed is saved, so a wrong entry is
        /// read back by the next call and prompts again.
        /// </summary>
        public static void zebra()
        {
            string k1 = "", k2 = "";
            // KeyFile is a class field used for both the read and the write. Assign binds it to
            // the file name, Reset opens it for reading, and Readln takes one line into k1.
            PABCSystem.PABCSystem.Assign(KeyFile, "mat.key");
            PABCSystem.PABCSystem.Reset(KeyFile);
            PABCSystem.PABCSystem.Readln(KeyFile, ref k1);
            PABCSystem.PABCSystem.Close(KeyFile);
            k2 = purgen();
            // This is an exact string comparison, so any difference in case or spacing keeps the
            // prompt loop running.
            while (k1 != k2)
            {
                GraphABC.GraphABC.CenterWindow();
                ShowWindowFrame();
                Pict3 = new Picture("3");
                Pict3.Draw(50, 20, 300, 250);
                GraphABC.GraphABC.Font().Color = Color.Red;
                GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.Font().Size = 30;
                GraphABC.GraphABC.TextOut(375, 20, "Начальная");
                GraphABC.GraphABC.TextOut(395, 60, "ШКОЛА");
                GraphABC.GraphABC.Font().Size = 18;
                GraphABC.GraphABC.TextOut(60, 280, "Введите серийный номер Программы!!!");
                GraphABC.GraphABC.TextOut(60, 310, "Если у вас его нет, вышлите следующий код");
                GraphABC.GraphABC.Font().Size = 25;
                GraphABC.GraphABC.Font().Color = Color.Blue;
                GraphABC.GraphABC.TextOut(260, 340, ser_nomer());
                GraphABC.GraphABC.Font().Size = 18;
                GraphABC.GraphABC.Font().Color = Color.Red;
                GraphABC.GraphABC.TextOut(60, 370, "по адресу:  author@mail.example");

                // Read takes the entered text into k1, and Readln discards the rest of that input
                // line so the next pass starts on a fresh line.
                PABCSystem.PABCSystem.Read(ref k1);
                PABCSystem.PABCSystem.Readln();
                PABCSystem.PABCSystem.Assign(KeyFile, "mat.key");
                // Rewrite empties mat.key, so only the latest entry is kept, as the single line
                // that the opening Readln of the next call reads.
                PABCSystem.PABCSystem.Rewrite(KeyFile);
                PABCSystem.PABCSystem.Writeln(KeyFile, k1);
                PABCSystem.PABCSystem.Close(KeyFile);
                // Clears the window to green for the confirmation; the next pass draws the prompt
                // again over this screen.
                GraphABC.GraphABC.ClearWindow(Color.Green);
                ShowWindowFrame();
                GraphABC.GraphABC.Font().Color = Color.Red;
                GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.Font().Size = 30;
                GraphABC.GraphABC.TextOut(160, 220, "ФАЙЛ СОЗДАН");
                PABCSystem.PABCSystem.Sleep(2000);
                LastChar = PABCSystem.PABCSystem.Chr(255);
            }
        }

        /// <summary>
        /// Paints the topic menu without reading any input. Rows 1..mm are drawn as rounded bars
        /// from y 40k to 40k + 30, each labelled with entry k - 1 of the twelve labels set below.
        /// The row equal to MenuIndex gets a blue bar with yellow text, and the others get green
        /// bars with red text. The method returns MenuIndex unchanged, so moving the selection and
        /// redrawing are left to the caller. Example: k = 3 fills y 120..150 with text at y 124.
        /// </summary>
        public static int menuzadpr(int mm)
        {
            MenuLabels labels = new MenuLabels();
            labels.NullBasedArray[0] = "Линейные схемы: сложение, вычитание";
            labels.NullBasedArray[1] = "Линейные схемы: все действия";
            labels.NullBasedArray[2] = "Ветвление: сложение, вычитание";
            labels.NullBasedArray[3] = "Ветвление: все действия";
            labels.NullBasedArray[4] = "Цикл c предусловием: сложение, вычитание";
            labels.NullBasedArray[5] = "Цикл с предусловием: все действия";
            labels.NullBasedArray[6] = "Цикл с параметром: сложение, вычитание";
            labels.NullBasedArray[7] = "Цикл с параметром: все действия";
            labels.NullBasedArray[8] = "Цикл c постусловием: сложение, вычитание";
            labels.NullBasedArray[9] = "Цикл с постусловием: все действия";
            labels.NullBasedArray[10] = "Схемы повышенной сложности*";
            labels.NullBasedArray[11] = "Выход";
            // max is a class field, so the row count set here stays in force for any code that
            // reads max after this call.
            max = mm;
            GraphABC.GraphABC.Font().Size = 15;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
            int k;
            for (k = 1; k <= max; k++)
            {
                // Rows never overlap: each is 30 pixels tall on a 40-pixel pitch, which leaves a
                // 10-pixel gap.
                if (MenuIndex == k)
                {
                    GraphABC.GraphABC.SetBrushColor(Color.Blue);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    GraphABC.GraphABC.FillRoundRect(200, k * 40, 660, 30 + k * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 4 + k * 40, labels.NullBasedArray[k - 1]);
                }
                else
                {
                    GraphABC.GraphABC.SetBrushColor(Color.SpringGreen);
                    GraphABC.GraphABC.Font().Color = Color.Red;
                    GraphABC.GraphABC.FillRoundRect(200, k * 40, 660, 30 + k * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 4 + k * 40, labels.NullBasedArray[k - 1]);
                }
            }
            return MenuIndex;
        }

        /// <summary>
        /// Compares an expected answer aa with the user's answer bb after removing every space from
        /// both. It returns 1 on a match and 0 otherwise, drawing feedback either way. The test is
        /// on the stripped strings, not on numbers, so "1 2" and "12" match but "012" and "12" do
        /// not.
        /// </summary>
        public static int otvet(string aa, string bb, string cc)
        {
            int otm = 0, pp = 0, cod = 0;
            // Each pass finds the first space and deletes that one character. The loop stops when
            // Pos returns 0, so "3 + 4" becomes "3+4" after two passes, and a string without
            // spaces is left as it is.
            while (true)
            {
                if (PABCSystem.PABCSystem.Pos(" ", aa, 1) == 0)
                    break;
                PABCSystem.PABCSystem.Delete(ref aa, PABCSystem.PABCSystem.Pos(" ", aa, 1), 1);
            };
            while (true)
            {
                if (PABCSystem.PABCSystem.Pos(" ", bb, 1) == 0)
                    break;
                PABCSystem.PABCSystem.Delete(ref bb, PABCSystem.PABCSystem.Pos(" ", bb, 1), 1);
            };
            PABCSystem.PABCSystem.Val(aa, ref otm, ref cod);
            PABCSystem.PABCSystem.Val(bb, ref pp, ref cod);
            int Result;
            // On a match the method shows brief praise over a rounded box in whatever brush colour
            // is current, then pauses one second before returning; no key press is needed.
            if (aa == bb)
            {
                Result = 1;
                GraphABC.GraphABC.Font().Color = Color.DarkBlue;
                GraphABC.GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);
                GraphABC.GraphABC.Font().Size = 40;
                // Random(2) yields 0 or 1, so each message appears about half the time.
                if (PABCSystem.PABCSystem.Random(2) == 1) GraphABC.GraphABC.TextOut(190, 460, "Правильно!"); else GraphABC.GraphABC.TextOut(190, 460, "Молодец!!!");
                PABCSystem.PABCSystem.Sleep(1000);
            }
            else
            {
                Result = 0;
                GraphABC.GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);
                GraphABC.GraphABC.Font().Size = 32;
                GraphABC.GraphABC.Font().Color = Color.Red;
                // Shows aa after space removal, so the displayed answer can differ from the text
                // the caller passed in.
                GraphABC.GraphABC.TextOut(20, 450, "Правильный ответ:  " + aa);
                // LastChar is set to a value other than 13 before waiting, so an Enter recorded
                // earlier does not skip the pause.
                LastChar = PABCSystem.PABCSystem.Chr(249);
                GraphABC.GraphABC.Font().Size = 20;
                GraphABC.GraphABC.Font().Color = Color.DarkBlue;
                GraphABC.GraphABC.SetBrushColor(Color.Yellow);
                GraphABC.GraphABC.SetPenColor(Color.Blue);
                GraphABC.GraphABC.SetPenWidth(3);
                GraphABC.GraphABC.Rectangle(85, 517, 720, 560);
                GraphABC.GraphABC.TextOut(95, 520, "Для продолжения нажмите клавишу ENTER");
                // The light blue brush, blue pen and 3-pixel width stay set after return and
                // affect the next drawing that does not set its own.
                GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
                // The loop body is empty and nothing in this method changes LastChar, so the loop
                // ends only when LastChar becomes 13 (Enter) through code outside this method.
                while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
                {
                }
                // Setting LastChar again means the same Enter is not seen by the next wait.
                LastChar = PABCSystem.PABCSystem.Chr(249);
            }
            return Result;
        }

        /// <summary>
        /// Lists rezult rows of topic names and marks, 12 rows per page at y = 40q. Each row k with
        /// k % 13 == 0 is drawn, waits for Enter, and then starts a new page. For example, rezult
        /// 20 puts rows 1..12 on page one, row 13 at q = 13 (y 520), then rows 14..20 on the next
        /// page. sum adds the mark of every row.
        /// </summary>
        public static void ShowResultsTable(int rezult)
        {
            // sum is a shared field; zeroing it here means the total covers only this call's rows.
            sum = 0;
            ShowWindowFrame();
            // q is the row slot on the current page, kept apart from k. The y position restarts at
            // 40 after each page break while k keeps counting topics.
            int q = 1;
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            GraphABC.GraphABC.SetBrushColor(Color.Yellow);
            GraphABC.GraphABC.Font().Color = Color.Black;
            GraphABC.GraphABC.Font().Size = 11;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
            GraphABC.GraphABC.TextOut(335, 19, " Таблица   результатов ");
            int k;
            for (k = 1; k <= rezult; k++)
            {
                // Row k shows and sums topic k's own mark, kept in otm slot 139 + k.
                if (k % 13 != 0)
                {
                    GraphABC.GraphABC.Font().Size = 14;
                    GraphABC.GraphABC.SetBrushColor(Color.Blue);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    PABCSystem.PABCSystem.Str(k, ref OutputText);
                    GraphABC.GraphABC.FillRoundRect(150, q * 40, 190, 30 + q * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(160, 4 + q * 40, OutputText);
                    GraphABC.GraphABC.FillRoundRect(200, q * 40, 650, 30 + q * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 4 + q * 40, tema.NullBasedArray[k - 1]);
                    // Rounds the mark to one decimal for display: 4.36 becomes 43.6, rounds to 44,
                    // and is then shown as 4.4. sum still adds the unrounded mark.
                    PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[139 + k] * 10d) / 10d, ref OutputText);
                    GraphABC.GraphABC.FillRoundRect(660, q * 40, 720, 30 + q * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(670, 4 + q * 40, OutputText);
                    sum += otm.NullBasedArray[139 + k];
                    q++;
                }
                else
                {
                    // Draws the same row as the other branch, but q is not increased here because
                    // it is reset to 1 after the pause.
                    GraphABC.GraphABC.Font().Size = 14;
                    GraphABC.GraphABC.SetBrushColor(Color.Blue);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    PABCSystem.PABCSystem.Str(k, ref OutputText);
                    GraphABC.GraphABC.FillRoundRect(150, q * 40, 190, 30 + q * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(160, 4 + q * 40, OutputText);
                    GraphABC.GraphABC.FillRoundRect(200, q * 40, 650, 30 + q * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 4 + q * 40, tema.NullBasedArray[k - 1]);
                    PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[139 + k] * 10d) / 10d, ref OutputText);
                    GraphABC.GraphABC.FillRoundRect(660, q * 40, 720, 30 + q * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(670, 4 + q * 40, OutputText);
                    sum += otm.NullBasedArray[139 + k];
                    // Clearing LastChar first keeps an earlier Enter from ending the wait below,
                    // which ends only when LastChar turns 13 from outside this method.
                    LastChar = PABCSystem.PABCSystem.Chr(249);
                    GraphABC.GraphABC.Font().Size = 13;
                    GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
                    GraphABC.GraphABC.TextOut(220, 555, " Для продолжения нажмите клавишу ENTER ");
                    while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
                    {
                    }
                    LastChar = PABCSystem.PABCSystem.Chr(249);
                    // After a break the new page holds only its header. When rezult is a multiple
                    // of 13, the method returns with this empty page on screen. The final page has
                    // no Enter wait of its own, so control returns as soon as its rows are drawn.
                    q = 1;
                    ShowWindowFrame();
                    GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                    // Later pages draw their header with a dark green brush and size 12 at x 345,
                    // unlike the first page's yellow brush and size 11 at x 335. The next row sets
                    // the brush and size again before drawing.
                    GraphABC.GraphABC.SetBrushColor(Color.DarkGreen);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    GraphABC.GraphABC.Font().Size = 12;
                    GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
                    GraphABC.GraphABC.TextOut(345, 19, " Таблица   результатов ");
                }
            }
        }

        /// <summary>
        /// Paints the four-entry repeat/exit menu. Rows 1..mm are rounded bars from y 205 + 50k to
        /// 240 + 50k, with the MenuIndex row yellow with red text and the rest blue with yellow
        /// text. Like menuzadpr, it stores mm in max, reads no input and returns MenuIndex as it
        /// stands. Example: k = 1 covers y 255..290 with text at 260, and k = 4 covers 405..440.
        /// </summary>
        public static int menu_per(int mm)
        {
            RepeatMenuLabels labels = new RepeatMenuLabels();
            labels.NullBasedArray[0] = "Повторить тест без сохранения результата";
            labels.NullBasedArray[1] = "Повторить тест с сохранением результата";
            labels.NullBasedArray[2] = "Выход c сохранением результата";
            labels.NullBasedArray[3] = "Выход без сохранения результата";
            max = mm;
            // Each row sets its own brush before filling, so this light blue brush is only left in
            // place when mm is below 1 and nothing is drawn.
            GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
            GraphABC.GraphABC.Font().Size = 15;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
            // The font name is global GraphABC state, so Times New Roman stays in effect for text
            // drawn after this menu until another font is set.
            GraphABC.GraphABC.SetFontName("Times New Roman");
            int k;
            for (k = 1; k <= max; k++)
            {
                if (MenuIndex == k)
                {
                    GraphABC.GraphABC.SetBrushColor(Color.Yellow);
                    GraphABC.GraphABC.Font().Color = Color.Red;
                    // Rows are 35 pixels tall on a 50-pixel pitch, which leaves 15-pixel gaps
                    // between bars.
                    GraphABC.GraphABC.FillRoundRect(200, 205 + k * 50, 600, 240 + k * 50, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 210 + k * 50, labels.NullBasedArray[k - 1]);
                }
                else
                {
                    GraphABC.GraphABC.SetBrushColor(Color.Blue);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    GraphABC.GraphABC.FillRoundRect(200, 205 + k * 50, 600, 240 + k * 50, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 210 + k * 50, labels.NullBasedArray[k - 1]);
                }
            }
            return MenuIndex;
        }
    }
}
