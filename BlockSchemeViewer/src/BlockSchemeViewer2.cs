/*
 * Draws a set of fixed diagrams on the GraphABC window: trees of circles joined by lines, a chain
 * of boxes with arrows, and flowcharts with a start circle, process box, decision diamond, side
 * branches and an end circle. It also handles mouse and keyboard events by writing to shared
 * static fields (cursor position, menu index, last character), and derives a decimal digit string
 * from the processor ID reported by WMI. All state is static and shared across the partial class,
 * so the handlers and the drawing code communicate only through these fields. The shema methods
 * set their own pen, except shema11a, which uses whatever pen its caller has already set.
 */
using System;
using System.Management;
using PABCSystem;


namespace BlockSchemeViewer
{
    [Serializable]public partial class BlockSchemeViewer2
    {
        /// <summary>
        /// Static integers shared by the whole partial class. In this part, MouseX/MouseY track the
        /// cursor, MouseMode gates the click-to-Enter behaviour, MenuIndex and max drive menu
        /// wrapping, and key_old keeps the last key code.
        /// </summary>
        public static int ScratchCountA,ScratchCountB,AnswerCorrect,ScratchCountD,ScratchCountE,ScratchCountF,CorrectAnswer,ScratchCountA1,ScratchCountB1,ScratchCountC1,ScratchCountD1,ScratchCountE1,ScratchCountF1,
        ball,schet,schet2,CountSecondary,x,y,SecondaryX,SecondaryY,j,k,key_old,MenuIndex,max,TimerTick,ii,
        QuestionIndex,MouseMode,MouseX,MouseY,WindowOffsetX,WindowOffsetY;
        
        public static string TextSlotA,TextSlotB,TextSlotC,TextSlotD,TextSlotE,TextSlotF,TextSlotA1,TextSlotB1,TextSlotC1,TextSlotD1,TextSlotE1,TextSlotF1,
        TextSlotX,TextSlotX1,TextSlotY,TextSlotY1,OutputText,Mark,CorrectAnswerText,AnswerInput,prim,QuestionNumberText,nom_zads,
        PromptText1,PromptText2,PromptText3,PromptText4,PromptText5,PromptText6,PromptText7;
        
        public static PABCSystem.Text KeyFile,ResultFile;
        
        /// <summary>
        /// Holds the most recent typed character, or a carriage return from a qualifying click. It
        /// is volatile so that writes made by the event handlers become visible to any thread that
        /// reads it.
        /// </summary>
        public static volatile char LastChar;
        public static GraphABC.Picture Pict3;
        public static byte flag;
        public static double sum;
        public static double PercentScore;
        public static bool ElementSelected;
        
        /// <summary>
        /// Mouse-button handler: it moves the GraphABC pen position to the click, records the
        /// coordinates, and may turn the click into an Enter keystroke.
        /// </summary>
        public static void MouseDown(int x,int y, int mb)
        {
            GraphABC.GraphABC.MoveTo(x,y);
            MouseX = x;
            MouseY = y;
            // A left click (mb == 1) counts as Enter only while MouseMode is 5. Chr(13) is a
            // carriage return, so code that waits on LastChar sees the same value a keypress of
            // Enter would store. The non-short-circuit & evaluates both comparisons, but they have
            // no side effects.
            if ((mb == 1)&(MouseMode == 5)){
                LastChar = PABCSystem.PABCSystem.Chr(13);
            }
            // MouseMode always ends at 0, whichever button was pressed.
            MouseMode = 0;
        }
        /// <summary>
        /// Mouse-move handler: it keeps the pen position and MouseX/MouseY in step with the cursor
        /// and leaves MouseMode and LastChar untouched.
        /// </summary>
        public static void MouseMove(int x, int y, int mb)
        {
            GraphABC.GraphABC.MoveTo(x,y);
            MouseX = x;
            MouseY = y;
        }
        /// <summary>
        /// Builds a decimal string from the processor ID. Each character's code is squared and
        /// weighted by its 1-based position, and the results are summed. Example for the ID "AB":
        /// 65² × 1 = 4225 plus 66² × 2 = 8712 gives "12937". An empty ID gives "0".
        /// </summary>
        public static string ser_nomer()
        {
            string ser_nomer=default(string);
            ManagementObjectCollection qoc;
            ManagementObjectSearcher query;
            string a4aserver="";
            string str="";
            long b4bal=0;
            qoc = null;
            // WMI query over Win32_Processor. Get() returns one ManagementObject per processor the
            // system reports.
            query = new ManagementObjectSearcher("Select * From Win32_processor");
            qoc = query.Get();
            a4aserver = "";
            // Each pass overwrites a4aserver, so with several processors only the last one's
            // ProcessorID is used. Convert.ToString turns a null property value into an empty
            // string, which leaves the sum at 0.
            foreach (ManagementObject mo in qoc){
                a4aserver = Convert.ToString(mo["ProcessorID"]);
            }
            // The loop index j runs from 1, so a4aserver[j - 1] reads the string from its first
            // character and j serves as the position weight.
            for(int j = 1; j <= PABCSystem.PABCSystem.Length(a4aserver); j += 1){
                b4bal += Convert.ToInt64(PABCSystem.PABCSystem.Sqr(PABCSystem.PABCSystem.Ord(a4aserver[j - 1])) * j);
            }
            // Str writes the long as decimal text. For a non-negative total, the result contains
            // only digits, which purgen relies on when it parses it one character at a time.
            PABCSystem.PABCSystem.Str(b4bal,ref str);
            ser_nomer=str;
            return ser_nomer;
        }
        /// <summary>
        /// Turns the ser_nomer digit string into a second, larger number. Each digit b at 1-based
        /// position i is transformed, squared and summed. Even digits become ((b+i)²)² × i², odd
        /// digits become (b+i)³ + i². Example "12": digit 1 (odd) gives 2³ + 1 = 9, which squares
        /// to 81; digit 2 (even) gives 16² × 4 = 1024, which squares to 1048576; the result is
        /// "1048657".
        /// </summary>
        public static string purgen()
        {
            string purgen=default(string);
            long b=0,total;int c=default(int),i;
            string str="";
            string a="";
            // ser_nomer returns at least "0", so a has at least one character. For "0" the loop
            // runs once: b = ((0+1)²)² × 1² = 1, giving "1".
            a=ser_nomer();
            total=0;
            i=1;
            int ii2=PABCSystem.PABCSystem.Length(a);
            // The guard skips the loop for an empty string. Inside, the exit test comes before the
            // increment, so i covers exactly 1..ii2 and is never advanced past the last character.
            if(i<=ii2)while(true){
                // Val parses the single character a[i-1] into b. c receives Val's error position
                // and is not consulted afterwards.
                PABCSystem.PABCSystem.Val(Convert.ToString(a[i-1]),ref b,ref c);
                // The parity of the parsed digit chooses the formula. b is overwritten with the
                // transformed value before it is squared into total, so the same variable carries
                // the digit and then the term.
                if(b%2==0)b=Convert.ToInt64(PABCSystem.PABCSystem.Sqr(PABCSystem.PABCSystem.Sqr(b+i))*PABCSystem.PABCSystem.Sqr(i));
                else b=Convert.ToInt64(PABCSystem.PABCSystem.Sqr(b+i)*(b+i)+PABCSystem.PABCSystem.Sqr(i));
                // Each term adds the square of the transformed digit. With a long string the
                // weights grow quickly, because i enters squared and then squared again.
                total+=PABCSystem.PABCSystem.Sqr(b);
                if(i==ii2)break;i+=1;
            }
            // total is converted to its decimal text, which becomes the function's return value.
            PABCSystem.PABCSystem.Str(total,ref str);
            purgen=str;
            return purgen;
        }
        
        /// <summary>
        /// Resets the question bank by storing an empty string, clipped to a 90-character short
        /// string, in prim1.NullBasedArray elements 0 through 99. The byte counter i runs 1..100
        /// and is shifted down by one to index from zero.
        /// </summary>
        public static void ClearQuestionBank()
        {
            byte i;
            for(i = 1; i <= 100; i += 1)
            {
                prim1.NullBasedArray[i - 1] = PABCSystem.PABCSystem.ClipShortString("",90);
            }
        }
        /// <summary>
        /// Draws the window chrome: sets the title, centres the window, draws a double border and
        /// then locks the window size. The title text is passed in as a fixed string.
        /// </summary>
        public static void ShowWindowFrame()
        {
            GraphABC.GraphABC.SetWindowTitle("Схемы и блок-схемы. Авторы: Иванов И. И., Петрова П. П., 2024 год");
            GraphABC.GraphABC.CenterWindow();
            // The hatched light-blue brush set here fills the rectangles drawn next, and it stays
            // in effect for later drawing unless other code changes it.
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Red);
            // With a 10-pixel pen, the outer red rectangle at 1..799 × 1..599 and the inner green
            // one at 10..790 × 10..590 form two thick bands around an 800 × 600 drawing area.
            GraphABC.GraphABC.SetPenWidth(10);
            GraphABC.GraphABC.Rectangle(1,1,799,599);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Green);
            // The green rectangle is drawn after the red one, so its fill and border cover the red
            // rectangle's interior. Only a red band outside about x = 10 and y = 10 stays visible.
            GraphABC.GraphABC.Rectangle(10,10,790,590);
            // Fixing the size last means the centring and border above are computed at the
            // window's size before it is locked.
            GraphABC.GraphABC.SetWindowIsFixedSize(true);
        }
        /// <summary>
        /// Arrow-key handler for the menu. Up decrements MenuIndex and Down increments it. Right is
        /// matched but changes nothing, and other keys fall through untouched.
        /// </summary>
        public static void KeyDown ( int Key1 )
        {
            switch (Key1){
                case ((int)(System.Windows.Forms.Keys.Up)):
                    MenuIndex -= 1;
                    break;
                case ((int)(System.Windows.Forms.Keys.Right)):
                    break;
                case ((int)(System.Windows.Forms.Keys.Down)):
                    MenuIndex += 1;
                    break;
            }
            // key_old is updated for every key code, including keys the switch ignores.
            key_old = Key1;
            // Wrap-around keeps MenuIndex within 1..max when it starts there. With max = 3, Down
            // from 3 gives 4, which becomes 1, and Up from 1 gives 0, which becomes 3. Only
            // exactly max+1 and exactly 0 are caught, so one step past either end is handled.
            if ( MenuIndex > max )
                MenuIndex = 1;
            if ( MenuIndex == 0 )
                MenuIndex = max;
        }
        /// <summary>
        /// Character handler that stores the typed character in LastChar for whichever code is
        /// waiting on input.
        /// </summary>
        public static void Keypress(char Key)
        {
            LastChar = Key;
        }
        /// <summary>
        /// Draws three radius-30 nodes: two at the top corners (150,180) and (650,180), each joined
        /// by a line to a lower middle node at (400,330). The lines are drawn before the circles,
        /// so they run to the node centres.
        /// </summary>
        public static void shema1()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Line(150,180,400,330);
            GraphABC.GraphABC.Line(650,180,400,330);
            GraphABC.GraphABC.Circle(150,180,30);
            GraphABC.GraphABC.Circle(650,180,30);
            GraphABC.GraphABC.Circle(400,330,30);
        }
        /// <summary>
        /// Five-node variant of shema1. The left edge from (150,180) to (400,330) carries two extra
        /// circles, at (235,235) and (320,180), and the right side has one node at (570,235) joined
        /// to the bottom node.
        /// </summary>
        public static void shema2()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Line(150,180,400,330);
            GraphABC.GraphABC.Line(570,235,400,330);
            GraphABC.GraphABC.Line(330,180,235,235);
            GraphABC.GraphABC.Circle(150,180,30);
            GraphABC.GraphABC.Circle(570,235,30);
            GraphABC.GraphABC.Circle(400,330,30);
            GraphABC.GraphABC.Circle(320,180,30);
            GraphABC.GraphABC.Circle(235,235,30);
        }
        /// <summary>
        /// Vertical mirror of shema1: the single node sits at the top (400,180) and the two corner
        /// nodes at (150,330) and (650,330) hang below it.
        /// </summary>
        public static void shema3()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Line(150,330,400,180);
            GraphABC.GraphABC.Line(650,330,400,180);
            GraphABC.GraphABC.Circle(650,330,30);
            GraphABC.GraphABC.Circle(150,330,30);
            GraphABC.GraphABC.Circle(400,180,30);
        }
        /// <summary>
        /// Five-node tree rooted at (400,180), with edges to (280,260) and (650,330). A further
        /// edge runs from (540,260) toward (450,330), ending beside the node centred at (430,330).
        /// </summary>
        public static void shema4()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Line(280,260,400,180);
            GraphABC.GraphABC.Line(650,330,400,180);
            GraphABC.GraphABC.Line(540,260,450,330);
            GraphABC.GraphABC.Circle(540,260,30);
            GraphABC.GraphABC.Circle(430,330,30);
            GraphABC.GraphABC.Circle(650,330,30);
            GraphABC.GraphABC.Circle(280,260,30);
            GraphABC.GraphABC.Circle(400,180,30);
        }
        /// <summary>
        /// Extends shema4 with two more nodes under (280,260), at (180,330) and (360,330), joined
        /// to it by separate edges. This gives seven circles in total.
        /// </summary>
        public static void shema5()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Line(280,260,400,180);
            GraphABC.GraphABC.Line(650,330,400,180);
            GraphABC.GraphABC.Line(540,260,450,330);
            GraphABC.GraphABC.Line(280,260,180,330);
            GraphABC.GraphABC.Line(280,260,360,330);
            GraphABC.GraphABC.Circle(540,260,30);
            GraphABC.GraphABC.Circle(430,330,30);
            GraphABC.GraphABC.Circle(650,330,30);
            GraphABC.GraphABC.Circle(280,260,30);
            GraphABC.GraphABC.Circle(400,180,30);
            GraphABC.GraphABC.Circle(180,330,30);
            GraphABC.GraphABC.Circle(360,330,30);
        }
        /// <summary>
        /// Draws a horizontal chain: a line from the circle at (80,280) to the circle at (710,280),
        /// with four 80 × 60 boxes on it. A right-pointing arrowhead sits at the left edge of each
        /// box and one sits before the right-hand circle.
        /// </summary>
        public static void shema6()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Line(80,280,710,280);
            GraphABC.GraphABC.Rectangle(160,250,240,310);
            GraphABC.GraphABC.Rectangle(290,250,370,310);
            GraphABC.GraphABC.Rectangle(420,250,500,310);
            GraphABC.GraphABC.Rectangle(550,250,630,310);
            GraphABC.GraphABC.Circle(80,280,30);
            GraphABC.GraphABC.Circle(710,280,30);
            // Each arrowhead is two 10-pixel strokes that start 4 pixels above and below the line
            // and meet at the tip. Here the tip is (160,280), the left edge of the first box.
            GraphABC.GraphABC.Line(150,276,160,280);
            GraphABC.GraphABC.Line(150,284,160,280);
            GraphABC.GraphABC.Line(280,276,290,280);
            GraphABC.GraphABC.Line(280,284,290,280);
            GraphABC.GraphABC.Line(410,276,420,280);
            GraphABC.GraphABC.Line(410,284,420,280);
            GraphABC.GraphABC.Line(540,276,550,280);
            GraphABC.GraphABC.Line(540,284,550,280);
            GraphABC.GraphABC.Line(670,276,680,280);
            GraphABC.GraphABC.Line(670,284,680,280);
        }
        /// <summary>
        /// Full flowchart: start circle, arrow, process box, arrow, decision diamond, then three
        /// boxes chained to the right and three to the left. The bottom ends of the two outermost
        /// boxes are joined by a merge line, with an arrow down to the end circle at (400,360).
        /// </summary>
        public static void shema7()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            // Start circle of radius 25 centred at (400,170). Its bottom point at y = 195 is where
            // the first arrow begins.
            GraphABC.GraphABC.Circle(400,170,25);
            GraphABC.GraphABC.Line(400,195,400,210);
            GraphABC.GraphABC.Line(397,202,400,210);
            GraphABC.GraphABC.Line(403,202,400,210);
            GraphABC.GraphABC.Rectangle(350,210,450,250);
            GraphABC.GraphABC.Line(400,250,400,265);
            GraphABC.GraphABC.Line(397,258,400,265);
            GraphABC.GraphABC.Line(403,258,400,265);
            // The four lines form the decision diamond, with its top at (400,265), right at
            // (450,290), bottom at (400,315) and left at (350,290). The side branches leave from
            // the right and left vertices.
            GraphABC.GraphABC.Line(400,265,450,290);
            GraphABC.GraphABC.Line(450,290,400,315);
            GraphABC.GraphABC.Line(400,315,350,290);
            GraphABC.GraphABC.Line(350,290,400,265);
            // The right branch starts at the diamond's right vertex. Each box is 25 pixels from
            // the previous one, and the arrowhead tip sits on the next box's left edge.
            GraphABC.GraphABC.Line(450,290,480,290);
            GraphABC.GraphABC.Line(470,287,480,290);
            GraphABC.GraphABC.Line(470,293,480,290);
            GraphABC.GraphABC.Rectangle(480,265,560,315);
            GraphABC.GraphABC.Line(560,290,590,290);
            GraphABC.GraphABC.Line(580,287,590,290);
            GraphABC.GraphABC.Line(580,293,590,290);
            GraphABC.GraphABC.Rectangle(590,265,670,315);
            GraphABC.GraphABC.Line(670,290,700,290);
            GraphABC.GraphABC.Line(690,287,700,290);
            GraphABC.GraphABC.Line(690,293,700,290);
            GraphABC.GraphABC.Rectangle(700,265,775,315);
            // The left branch mirrors the right branch, with arrows pointing left from the
            // diamond's left vertex.
            GraphABC.GraphABC.Line(350,290,320,290);
            GraphABC.GraphABC.Line(330,287,320,290);
            GraphABC.GraphABC.Line(330,293,320,290);
            // The left-side boxes are given with the right edge first, so this one spans x
            // 240..320 and its arrow tip at x = 320 meets its right edge.
            GraphABC.GraphABC.Rectangle(320,265,240,315);
            GraphABC.GraphABC.Line(240,290,210,290);
            GraphABC.GraphABC.Line(220,287,210,290);
            GraphABC.GraphABC.Line(220,293,210,290);
            GraphABC.GraphABC.Rectangle(210,265,130,315);
            GraphABC.GraphABC.Line(130,290,100,290);
            GraphABC.GraphABC.Line(110,287,100,290);
            GraphABC.GraphABC.Line(110,293,100,290);
            GraphABC.GraphABC.Rectangle(100,265,25,315);
            // The merge starts under the outermost boxes, at about their horizontal centres: 60
            // for the box spanning 25..100 and 735 for the box spanning 700..775. Both ticks drop
            // to y = 325, where the horizontal merge line runs.
            GraphABC.GraphABC.Line(60,315,60,325);
            GraphABC.GraphABC.Line(735,315,735,325);
            GraphABC.GraphABC.Line(60,325,735,325);
            // Two arrowheads point at (400,325), one from each side, showing both branches joining
            // at the centre before the final arrow down.
            GraphABC.GraphABC.Line(390,322,400,325);
            GraphABC.GraphABC.Line(390,328,400,325);
            GraphABC.GraphABC.Line(410,322,400,325);
            GraphABC.GraphABC.Line(410,328,400,325);
            // A short arrow from the merge point down to y = 335, the top of the end circle of
            // radius 25 centred at (400,360).
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
        /// <summary>
        /// The same flowchart as shema7, except that the left branch stops after two boxes. The
        /// merge therefore begins at x = 170, the centre of the box spanning 130..210.
        /// </summary>
        public static void shema8()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Circle(400,170,25);
            GraphABC.GraphABC.Line(400,195,400,210);
            GraphABC.GraphABC.Line(397,202,400,210);
            GraphABC.GraphABC.Line(403,202,400,210);
            GraphABC.GraphABC.Rectangle(350,210,450,250);
            GraphABC.GraphABC.Line(400,250,400,265);
            GraphABC.GraphABC.Line(397,258,400,265);
            GraphABC.GraphABC.Line(403,258,400,265);
            GraphABC.GraphABC.Line(400,265,450,290);
            GraphABC.GraphABC.Line(450,290,400,315);
            GraphABC.GraphABC.Line(400,315,350,290);
            GraphABC.GraphABC.Line(350,290,400,265);
            GraphABC.GraphABC.Line(450,290,480,290);
            GraphABC.GraphABC.Line(470,287,480,290);
            GraphABC.GraphABC.Line(470,293,480,290);
            GraphABC.GraphABC.Rectangle(480,265,560,315);
            GraphABC.GraphABC.Line(560,290,590,290);
            GraphABC.GraphABC.Line(580,287,590,290);
            GraphABC.GraphABC.Line(580,293,590,290);
            GraphABC.GraphABC.Rectangle(590,265,670,315);
            GraphABC.GraphABC.Line(670,290,700,290);
            GraphABC.GraphABC.Line(690,287,700,290);
            GraphABC.GraphABC.Line(690,293,700,290);
            GraphABC.GraphABC.Rectangle(700,265,775,315);
            GraphABC.GraphABC.Line(350,290,320,290);
            GraphABC.GraphABC.Line(330,287,320,290);
            GraphABC.GraphABC.Line(330,293,320,290);
            GraphABC.GraphABC.Rectangle(320,265,240,315);
            GraphABC.GraphABC.Line(240,290,210,290);
            GraphABC.GraphABC.Line(220,287,210,290);
            GraphABC.GraphABC.Line(220,293,210,290);
            GraphABC.GraphABC.Rectangle(210,265,130,315);
            // The left tick starts under the second left box (centre 170) instead of the third.
            GraphABC.GraphABC.Line(170,315,170,325);
            GraphABC.GraphABC.Line(735,315,735,325);
            GraphABC.GraphABC.Line(170,325,735,325);
            GraphABC.GraphABC.Line(390,322,400,325);
            GraphABC.GraphABC.Line(390,328,400,325);
            GraphABC.GraphABC.Line(410,322,400,325);
            GraphABC.GraphABC.Line(410,328,400,325);
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
        /// <summary>
        /// Flowchart with a single left box and three right boxes. The merge begins at x = 280, the
        /// centre of the box spanning 240..320.
        /// </summary>
        public static void shema9()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Circle(400,170,25);
            GraphABC.GraphABC.Line(400,195,400,210);
            GraphABC.GraphABC.Line(397,202,400,210);
            GraphABC.GraphABC.Line(403,202,400,210);
            GraphABC.GraphABC.Rectangle(350,210,450,250);
            GraphABC.GraphABC.Line(400,250,400,265);
            GraphABC.GraphABC.Line(397,258,400,265);
            GraphABC.GraphABC.Line(403,258,400,265);
            GraphABC.GraphABC.Line(400,265,450,290);
            GraphABC.GraphABC.Line(450,290,400,315);
            GraphABC.GraphABC.Line(400,315,350,290);
            GraphABC.GraphABC.Line(350,290,400,265);
            GraphABC.GraphABC.Line(450,290,480,290);
            GraphABC.GraphABC.Line(470,287,480,290);
            GraphABC.GraphABC.Line(470,293,480,290);
            GraphABC.GraphABC.Rectangle(480,265,560,315);
            GraphABC.GraphABC.Line(560,290,590,290);
            GraphABC.GraphABC.Line(580,287,590,290);
            GraphABC.GraphABC.Line(580,293,590,290);
            GraphABC.GraphABC.Rectangle(590,265,670,315);
            GraphABC.GraphABC.Line(670,290,700,290);
            GraphABC.GraphABC.Line(690,287,700,290);
            GraphABC.GraphABC.Line(690,293,700,290);
            GraphABC.GraphABC.Rectangle(700,265,775,315);
            GraphABC.GraphABC.Line(350,290,320,290);
            GraphABC.GraphABC.Line(330,287,320,290);
            GraphABC.GraphABC.Line(330,293,320,290);
            GraphABC.GraphABC.Rectangle(320,265,240,315);
            // The left tick is under the only left box, at centre 280, and the merge line spans
            // 280..735.
            GraphABC.GraphABC.Line(280,315,280,325);
            GraphABC.GraphABC.Line(735,315,735,325);
            GraphABC.GraphABC.Line(280,325,735,325);
            GraphABC.GraphABC.Line(390,322,400,325);
            GraphABC.GraphABC.Line(390,328,400,325);
            GraphABC.GraphABC.Line(410,322,400,325);
            GraphABC.GraphABC.Line(410,328,400,325);
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
        /// <summary>
        /// Flowchart with one left box and two right boxes. The merge line spans 280..630, the
        /// centres of the outermost boxes on each side.
        /// </summary>
        public static void shema10()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            GraphABC.GraphABC.Circle(400,170,25);
            GraphABC.GraphABC.Line(400,195,400,210);
            GraphABC.GraphABC.Line(397,202,400,210);
            GraphABC.GraphABC.Line(403,202,400,210);
            GraphABC.GraphABC.Rectangle(350,210,450,250);
            GraphABC.GraphABC.Line(400,250,400,265);
            GraphABC.GraphABC.Line(397,258,400,265);
            GraphABC.GraphABC.Line(403,258,400,265);
            GraphABC.GraphABC.Line(400,265,450,290);
            GraphABC.GraphABC.Line(450,290,400,315);
            GraphABC.GraphABC.Line(400,315,350,290);
            GraphABC.GraphABC.Line(350,290,400,265);
            GraphABC.GraphABC.Line(450,290,480,290);
            GraphABC.GraphABC.Line(470,287,480,290);
            GraphABC.GraphABC.Line(470,293,480,290);
            GraphABC.GraphABC.Rectangle(480,265,560,315);
            GraphABC.GraphABC.Line(560,290,590,290);
            GraphABC.GraphABC.Line(580,287,590,290);
            GraphABC.GraphABC.Line(580,293,590,290);
            GraphABC.GraphABC.Rectangle(590,265,670,315);
            // The right branch ends at the box spanning 590..670, so no third right arrow or box
            // is drawn before the left branch begins.
            GraphABC.GraphABC.Line(350,290,320,290);
            GraphABC.GraphABC.Line(330,287,320,290);
            GraphABC.GraphABC.Line(330,293,320,290);
            GraphABC.GraphABC.Rectangle(320,265,240,315);
            // The merge ends are at x = 280 (left box centre) and x = 630 (centre of the box
            // spanning 590..670).
            GraphABC.GraphABC.Line(280,315,280,325);
            GraphABC.GraphABC.Line(630,315,630,325);
            GraphABC.GraphABC.Line(280,325,630,325);
            GraphABC.GraphABC.Line(390,322,400,325);
            GraphABC.GraphABC.Line(390,328,400,325);
            GraphABC.GraphABC.Line(410,322,400,325);
            GraphABC.GraphABC.Line(410,328,400,325);
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
        /// <summary>
        /// Draws the part shared by shema11 to shema16: start circle, process box, diamond and one
        /// box on each side (480..560 and 240..320). It sets no pen, so its callers set colour and
        /// width first.
        /// </summary>
        public static void shema11a()
        {
            GraphABC.GraphABC.Circle(400,170,25);
            GraphABC.GraphABC.Line(400,195,400,210);
            GraphABC.GraphABC.Line(397,202,400,210);
            GraphABC.GraphABC.Line(403,202,400,210);
            GraphABC.GraphABC.Rectangle(350,210,450,250);
            GraphABC.GraphABC.Line(400,250,400,265);
            GraphABC.GraphABC.Line(397,258,400,265);
            GraphABC.GraphABC.Line(403,258,400,265);
            GraphABC.GraphABC.Line(400,265,450,290);
            GraphABC.GraphABC.Line(450,290,400,315);
            GraphABC.GraphABC.Line(400,315,350,290);
            GraphABC.GraphABC.Line(350,290,400,265);
            GraphABC.GraphABC.Line(450,290,480,290);
            GraphABC.GraphABC.Line(470,287,480,290);
            GraphABC.GraphABC.Line(470,293,480,290);
            GraphABC.GraphABC.Rectangle(480,265,560,315);
            GraphABC.GraphABC.Line(350,290,320,290);
            GraphABC.GraphABC.Line(330,287,320,290);
            GraphABC.GraphABC.Line(330,293,320,290);
            GraphABC.GraphABC.Rectangle(320,265,240,315);
        }
        /// <summary>
        /// Flowchart with one box on each side of the diamond. The merge line spans 280..520, the
        /// centres of those two boxes.
        /// </summary>
        public static void shema11()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            shema11a();
            // Bottom ticks go under the two boxes from shema11a, at their centres 280 and 520.
            GraphABC.GraphABC.Line(280,315,280,325);
            GraphABC.GraphABC.Line(520,315,520,325);
            GraphABC.GraphABC.Line(280,325,520,325);
            GraphABC.GraphABC.Line(390,322,400,325);
            GraphABC.GraphABC.Line(390,328,400,325);
            GraphABC.GraphABC.Line(410,322,400,325);
            GraphABC.GraphABC.Line(410,328,400,325);
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
        /// <summary>
        /// Builds on shema11a with one more right box (590..670) and two more left boxes (130..210
        /// and 25..100). The merge line spans 60..630.
        /// </summary>
        public static void shema12()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            shema11a();
            GraphABC.GraphABC.Line(560,290,590,290);
            GraphABC.GraphABC.Line(580,287,590,290);
            GraphABC.GraphABC.Line(580,293,590,290);
            GraphABC.GraphABC.Rectangle(590,265,670,315);
            GraphABC.GraphABC.Line(240,290,210,290);
            GraphABC.GraphABC.Line(220,287,210,290);
            GraphABC.GraphABC.Line(220,293,210,290);
            GraphABC.GraphABC.Rectangle(210,265,130,315);
            GraphABC.GraphABC.Line(130,290,100,290);
            GraphABC.GraphABC.Line(110,287,100,290);
            GraphABC.GraphABC.Line(110,293,100,290);
            GraphABC.GraphABC.Rectangle(100,265,25,315);
            GraphABC.GraphABC.Line(60,315,60,325);
            GraphABC.GraphABC.Line(630,315,630,325);
            GraphABC.GraphABC.Line(60,325,630,325);
            GraphABC.GraphABC.Line(390,322,400,325);
            GraphABC.GraphABC.Line(390,328,400,325);
            GraphABC.GraphABC.Line(410,322,400,325);
            GraphABC.GraphABC.Line(410,328,400,325);
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
        /// <summary>
        /// Builds on shema11a with two more left boxes, for three on the left and one on the right.
        /// The merge line spans from 60 (leftmost box centre) to 520 (right box centre).
        /// </summary>
        public static void shema13()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            shema11a();
            GraphABC.GraphABC.Line(240,290,210,290);
            GraphABC.GraphABC.Line(220,287,210,290);
            GraphABC.GraphABC.Line(220,293,210,290);
            GraphABC.GraphABC.Rectangle(210,265,130,315);
            GraphABC.GraphABC.Line(130,290,100,290);
            GraphABC.GraphABC.Line(110,287,100,290);
            GraphABC.GraphABC.Line(110,293,100,290);
            GraphABC.GraphABC.Rectangle(100,265,25,315);
            GraphABC.GraphABC.Line(60,315,60,325);
            GraphABC.GraphABC.Line(520,315,520,325);
            GraphABC.GraphABC.Line(60,325,520,325);
            GraphABC.GraphABC.Line(390,322,400,325);
            GraphABC.GraphABC.Line(390,328,400,325);
            GraphABC.GraphABC.Line(410,322,400,325);
            GraphABC.GraphABC.Line(410,328,400,325);
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
        /// <summary>
        /// Builds on shema11a with one more box on each side, for two on each side. The merge line
        /// spans 170..630.
        /// </summary>
        public static void shema14()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            shema11a();
            GraphABC.GraphABC.Line(560,290,590,290);
            GraphABC.GraphABC.Line(580,287,590,290);
            GraphABC.GraphABC.Line(580,293,590,290);
            GraphABC.GraphABC.Rectangle(590,265,670,315);
            GraphABC.GraphABC.Line(240,290,210,290);
            GraphABC.GraphABC.Line(220,287,210,290);
            GraphABC.GraphABC.Line(220,293,210,290);
            GraphABC.GraphABC.Rectangle(210,265,130,315);
            GraphABC.GraphABC.Line(170,315,170,325);
            GraphABC.GraphABC.Line(630,315,630,325);
            GraphABC.GraphABC.Line(170,325,630,325);
            GraphABC.GraphABC.Line(390,322,400,325);
            GraphABC.GraphABC.Line(390,328,400,325);
            GraphABC.GraphABC.Line(410,322,400,325);
            GraphABC.GraphABC.Line(410,328,400,325);
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
        /// <summary>
        /// Builds on shema11a with one more left box, for two on the left and one on the right. The
        /// merge line spans 170..520.
        /// </summary>
        public static void shema15()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            shema11a();
            GraphABC.GraphABC.Line(240,290,210,290);
            GraphABC.GraphABC.Line(220,287,210,290);
            GraphABC.GraphABC.Line(220,293,210,290);
            GraphABC.GraphABC.Rectangle(210,265,130,315);
            GraphABC.GraphABC.Line(170,315,170,325);
            GraphABC.GraphABC.Line(520,315,520,325);
            GraphABC.GraphABC.Line(170,325,520,325);
            GraphABC.GraphABC.Line(390,322,400,325);
            GraphABC.GraphABC.Line(390,328,400,325);
            GraphABC.GraphABC.Line(410,322,400,325);
            GraphABC.GraphABC.Line(410,328,400,325);
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
        /// <summary>
        /// Loop variant: the right box does not go to the merge. Its top is routed up and back to
        /// the centre line instead, and only the left box continues down to the end circle.
        /// </summary>
        public static void shema16()
        {
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Black);
            GraphABC.GraphABC.SetPenWidth(2);
            shema11a();
            // From the top of the right box at x = 520, a line rises to y = 255 and runs left to x
            // = 400. The arrowhead there points at the arrow between the process box and the
            // diamond, drawing a return path back above the decision.
            GraphABC.GraphABC.Line(520,265,520,255);
            GraphABC.GraphABC.Line(520,255,400,255);
            GraphABC.GraphABC.Line(410,252,400,255);
            GraphABC.GraphABC.Line(410,258,400,255);
            // The left box's tick at x = 280 joins the centre at (400,325) without a right-hand
            // segment. Only the final arrow down to the end circle follows.
            GraphABC.GraphABC.Line(280,315,280,325);
            GraphABC.GraphABC.Line(280,325,400,325);
            GraphABC.GraphABC.Line(400,325,400,335);
            GraphABC.GraphABC.Line(397,330,400,335);
            GraphABC.GraphABC.Line(403,330,400,335);
            GraphABC.GraphABC.Circle(400,360,25);
        }
    }
}
