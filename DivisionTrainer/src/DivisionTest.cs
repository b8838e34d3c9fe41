/*
 * Runs a division practice program in a GraphABC window. RunTest drives it: it reads saved scores
 * from mat1.key, waits in zebra until mat.key holds the key that purgen derives from the processor
 * ID, attaches the input handlers, and then loops over a 13-item topic menu. Each topic session
 * draws random exact-division problems, rejects repeats through the prim1 history, polls for typed
 * digits, grades them with otvet into otm[schet], shows ShowResultTable and then a four-item menu
 * whose save choices store the score as a string length and rewrite mat1.key. The event handlers
 * only write shared static fields such as LastKeyChar, key_old, SelectedItem and the mouse
 * position, and the busy-wait loops in RunTest and otvet read them, so input takes effect at the
 * next poll. RunTest indexes the lists that InitializeState creates when they are null.
 */
using System;
using System.Drawing;
using System.Management;
using SysConsts = PABCSystem.PABCSystem;

namespace DivisionTrainer
{
    [AppInfo]
    public partial class DivisionTest
    {
        /// <summary>
        /// The quotient of the current problem. Its decimal text in AnswerText is what otvet
        /// compares with the typed digits, so the expected answer is always a whole number.
        /// </summary>
        public static int Answer;
        /// <summary>
        /// Full mark of a topic. Each scoring step adds AnswerResult divided by the topic's
        /// question count, times ball, so a session with every question answered correctly reaches
        /// exactly ball, and a session with none correct stays at 0.
        /// </summary>
        public static int ball;
        /// <summary>
        /// Index of the current topic's score in otm: 47..58 for topics 1..12. schet - 1 is the
        /// matching entry in schet_rez, otm_rezS and the lines of mat1.key, so topic 1 reads and
        /// writes index 46 and topic 12 index 57.
        /// </summary>
        public static int schet;
        /// <summary>
        /// Divisor of the current problem. Its range depends on the topic: a fixed 2..9 for topics
        /// 1..8, 1..9 for topic 9, 2..9 for topics 10 and 11, and 10..99 for topic 12.
        /// </summary>
        public static int Divisor;
        public static int Quotient;
        /// <summary>
        /// Next free 1-based slot in the prim1 history. It restarts at 1 in each session and rises
        /// by one per asked problem, so it always equals the number of problems asked so far plus
        /// one.
        /// </summary>
        public static int AskedCount;
        /// <summary>
        /// 1 for a correct answer and 0 for a wrong one, as returned by otvet. Escape forces it to
        /// 0 so the abandoned question adds nothing to the score.
        /// </summary>
        public static int AnswerResult;
        /// <summary>
        /// Topic number 1..12. It selects the title in tema at index schet2 - 1 and is the row
        /// count passed to ShowResultTable, so the table lists rows 1 through the current topic.
        /// </summary>
        public static int schet2;
        public static int SaveCounter;
        /// <summary>
        /// Loop variable of the duplicate scan over prim1, shared by all five topic blocks.
        /// </summary>
        public static int CheckIndex;
        /// <summary>
        /// Key code of the last KeyDown event. The polling loops redraw a menu when it is 38 or 40
        /// and then set it to 20, a code no branch reacts to, so one arrow press causes exactly one
        /// redraw.
        /// </summary>
        public static int key_old;
        /// <summary>
        /// Highlighted row of whichever menu is on screen, kept in 1..max by KeyDown and set
        /// directly by the hover checks. The menu drawers return it as the choice, so its value at
        /// the last redraw before Enter decides what runs.
        /// </summary>
        public static int SelectedItem;
        /// <summary>
        /// Row count of the menu drawn last, 13 after menusl and 4 after menu_per. KeyDown wraps
        /// SelectedItem within 1..max using this value.
        /// </summary>
        public static int max;
        /// <summary>
        /// Result of the last menu drawing. Read after Enter, it picks a topic in the main menu and
        /// an action in the after-test menu, where 1 and 2 repeat, 2 and 3 save, and 3 and 4 end
        /// the program.
        /// </summary>
        public static int MenuChoice;
        /// <summary>
        /// 1-based number of the current question, drawn in the left circle. Escape sets it to 100,
        /// which exceeds every topic's limit, so the question loop ends after that pass.
        /// </summary>
        public static int QuestionNumber;
        /// <summary>
        /// Set to 5 when a hover check has just moved the highlight onto a row, and cleared to 0 by
        /// every mouse button press. MouseDown turns a left click into Enter only in state 5.
        /// </summary>
        public static int MouseState;
        /// <summary>
        /// Last pointer position in window pixels, without the layout offset. MouseMove and
        /// MouseDown write it, and the polling loops compare it with hit boxes shifted by
        /// WindowOffsetX/Y.
        /// </summary>
        public static int MouseX;
        public static int MouseY;
        /// <summary>
        /// Offsets of the 800 × 600 layout inside the maximized window. They equal the coordinate
        /// origin set in RunTest and are added to every hit-box bound.
        /// </summary>
        public static int WindowOffsetX;
        public static int WindowOffsetY;
        public static String ResultText;
        public static String ScoreText;
        public static String DivisorText;
        /// <summary>
        /// Decimal text of the dividend, Quotient × Divisor, used to build prim.
        /// </summary>
        public static String stry;
        public static String TopicNumberText;
        /// <summary>
        /// Digits typed for the current problem, or the sentinel text "-1234567890000000" after
        /// Escape, which the session checks to skip grading.
        /// </summary>
        public static String TypedAnswer;
        /// <summary>
        /// Decimal text of Answer. Its length also limits how many digits the prompt accepts.
        /// </summary>
        public static String AnswerText;
        /// <summary>
        /// Problem text built as dividend, " : ", divisor and "=?", for example "28 : 4=?". The
        /// same text is stored in prim1 and compared whole when repeats are checked.
        /// </summary>
        public static String prim;
        public static String QuestionNumberText;
        /// <summary>
        /// Text file handle bound to mat.key, whose first line holds the activation key.
        /// </summary>
        public static PABCSystem.Text KeyFile;
        /// <summary>
        /// Text file handle bound to mat1.key, the 300-line score store that rez_load reads and
        /// rez_save rewrites.
        /// </summary>
        public static PABCSystem.Text ResultFile;
        /// <summary>
        /// Last character received. Keypress, MouseDown and the polling loops all write it, and the
        /// busy-wait loops read it. volatile makes each pass of those loops read the field again
        /// instead of reusing an earlier value. Chr(13) ends a wait, while Chr(248), Chr(249) and
        /// Chr(255) are written to mean that no key is pending.
        /// </summary>
        public static volatile char LastKeyChar;
        /// <summary>
        /// Picture loaded from the file "3" and drawn on the activation screen. A new one is
        /// created on each pass of zebra's loop.
        /// </summary>
        public static GraphABC.Picture Pict3;
        /// <summary>
        /// Set to 1 when a newly drawn problem matches one already in the history, which makes the
        /// do-loop draw again.
        /// </summary>
        public static byte flag;
        /// <summary>
        /// Running total of the scores shown by ShowResultTable, reset to 0 on each call. ser_nomer
        /// and purgen declare their own local sum, which hides this field inside them.
        /// </summary>
        public static double sum;
        /// <summary>
        /// Saved total as a truncated percentage, computed once at start from the value rez_load
        /// returns.
        /// </summary>
        public static double ScoreTotal;

        /// <summary>
        /// Updates the pointer position just as MouseMove does, then decides whether the click
        /// confirms. Worked case: the pointer enters row 3, the next poll highlights it and sets
        /// MouseState to 5, and a left click then becomes Enter. A click on the row that is already
        /// highlighted, such as row 1 right after the menu opens, confirms only if MouseState is
        /// still 5 from an earlier hover, because the hover checks set it only when SelectedItem
        /// changes.
        /// </summary>
        public static void MouseDown(int x1, int y1, int mb)
        {
            GraphABC.GraphABC.MoveTo(x1, y1);
            MouseX = x1; MouseY = y1;
            // A left click while the pointer is over a menu row (the polling loops set MouseState
            // to 5 on hover) is turned into Enter, so a click confirms the highlighted item just
            // as the Enter key does. The state is then cleared, so only the first click after a
            // hover counts until the pointer moves onto a row again.
            if ((mb == 1) && (MouseState == 5)) LastKeyChar = SysConsts.Chr(13);
            MouseState = 0;
        }

        /// <summary>
        /// Pointer position in window coordinates, without the layout offset. The menu hit tests
        /// add WindowOffsetX/Y themselves.
        /// </summary>
        public static void MouseMove(int x1, int y1, int mb)
        {
            // Only stores the position. The polling loops compare it with the hit boxes about
            // every 100 ms, so the hover highlight follows the pointer with a delay of up to one
            // poll.
            GraphABC.GraphABC.MoveTo(x1, y1);
            MouseX = x1; MouseY = y1;
        }

        /// <summary>
        /// Builds the machine code shown on the activation screen from the processor ID reported by
        /// WMI. If several processors are listed, the last one's ID is used. The code is the sum of
        /// (character code)² × 1-based position. For example, the ID "AB" gives 65² × 1 + 66² × 2 =
        /// 4225 + 8712 = 12937. An empty ID gives "0".
        /// </summary>
        public static String ser_nomer()
        {
            string Result = "";

            ManagementObjectCollection mbsList;
            ManagementObjectSearcher mbs;
            mbsList = null;
            // Queries WMI for every Win32_Processor instance. Get runs the query and returns the
            // collection that the loop below walks through.
            mbs = new ManagementObjectSearcher("Select * From Win32_processor");
            mbsList = mbs.Get();
            string id = "";
            foreach (ManagementObject mo in mbsList)
            {
                id = mo["ProcessorID"].ToString();
            }

            int i;
            long zz, sum = 0;
            string zn2 = "";
            // Positions in the formula are 1-based while the C# string index is 0-based, hence
            // id[i - 1]. For example, the third character contributes its code squared times 3.
            for (i = 1; i <= SysConsts.Length(id); i++)
            {
                zz = SysConsts.Sqr(SysConsts.Ord(id[i - 1])) * i;
                sum = sum + zz;
            }
            // Str writes the decimal text of sum into zn2. purgen later reads this text digit by
            // digit, so the result must contain only digits.
            SysConsts.Str(sum, ref zn2);
            Result = zn2;
            return Result;
        }

        /// <summary>
        /// Derives the expected activation key from the digits of ser_nomer. Each digit d at
        /// 1-based position i becomes ((d + i)²)² × i² when d is even, and (d + i)³ + i² when d is
        /// odd. The squares of these values are summed. For example, a leading digit 3 gives 4³ + 1
        /// = 65, which contributes 65² = 4225.
        /// </summary>
        public static String purgen()
        {
            string Result = "";

            long zz = 0, sum;
            string zn, zn2 = "";
            // Calls ser_nomer, so every call to purgen runs the WMI query again. The expected key
            // therefore depends on the same processor data that the activation screen shows.
            zn = ser_nomer();
            int ss = 0;
            sum = 0;
            for (long i = 1; i <= SysConsts.Length(zn); i++)
            {
                // Val parses one decimal character, so zz is always 0..9 here, because Str
                // produced only digits.
                SysConsts.Val(zn[(int)i - 1].ToString(), ref zz, ref ss);
                // Worked even cases: digit 2 at position 1 gives (2 + 1)² = 9, 9² = 81, times 1² =
                // 81, which contributes 81² = 6561. Digit 0 at position 2 counts as even, giving
                // (0 + 2)⁴ = 16, times 2² = 64, which contributes 64² = 4096.
                if (zz % 2 == 0) zz = SysConsts.Sqr(SysConsts.Sqr(zz + i)) * SysConsts.Sqr(i);
                else zz = SysConsts.Sqr(zz + i) * (zz + i) + SysConsts.Sqr(i);
                // Every term is squared before it is added, so the sum grows fast with the length
                // of the machine code. Both the term and the sum are long.
                sum = sum + SysConsts.Sqr(zz);
            }

            // The key is the decimal text of this sum. zebra compares it as a string with the
            // first line of mat.key, so any extra characters in that line, such as leading zeros
            // or spaces, make the comparison fail.
            SysConsts.Str(sum, ref zn2);
            Result = zn2;
            return Result;
        }

        /// <summary>
        /// Empties all 100 history slots; the topic sessions fill them from slot 1 onward.
        /// </summary>
        public static void ResetQuestionHistory()
        {
            // The loop counts 1..100 and writes index ii - 1, so entries 0..99 are cleared. An
            // empty entry never equals a built problem, which always contains " : " and "=?".
            for (int ii = 1; ii <= 100; ii++) prim1.NullBasedArray[ii - 1] = "";
        }

        /// <summary>
        /// Draws the double border around the 800 × 600 area and fixes the window size so that the
        /// layout coordinates stay valid.
        /// </summary>
        public static void DrawWindowFrame()
        {
            GraphABC.GraphABC.SetWindowTitle("Деление. Авторы: Иванов Пётр Сергеевич, Иванова Ольга Николаевна, 2024 год");
            GraphABC.GraphABC.CenterWindow();
            // The hatch brush stays active after this method returns, so callers that want solid
            // fills set bsSolid again afterwards, as RunTest and ShowResultTable do.
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
            GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
            GraphABC.GraphABC.SetPenColor(Color.Red);
            // Rectangle fills with the current brush as well as drawing the outline, so this call
            // repaints the whole 800 × 600 area. That is why calling DrawWindowFrame also clears
            // the previous view.
            GraphABC.GraphABC.SetPenWidth(10); GraphABC.GraphABC.Rectangle(1, 1, 799, 599);
            GraphABC.GraphABC.SetPenColor(Color.Green);
            // The inner border uses the same 10-pixel pen, leaving a green frame inside the red
            // one and a hatched area inside both.
            GraphABC.GraphABC.Rectangle(10, 10, 790, 590);
            GraphABC.GraphABC.SetWindowIsFixedSize(true);
        }

        /// <summary>
        /// Arrow up (38) and down (40) move the highlight, which wraps at both ends within 1..max.
        /// key_old tells the polling loops to redraw; they reset it to 20 after each poll.
        /// </summary>
        public static void KeyDown(int Key1)
        {
            // Keys other than the two arrows leave the highlight unchanged but are still stored in
            // key_old below.
            switch (Key1)
            {
                case 38: SelectedItem = SelectedItem - 1; break;
                case 40: SelectedItem = SelectedItem + 1; break;
            }
            key_old = Key1;
            // max is set by whichever menu was drawn last, so wrap-around follows the menu
            // currently shown: 13 for topics, 4 for the after-test menu.
            if (SelectedItem > max) SelectedItem = 1;
            // Worked case with max 13: Up on item 1 gives 0, which becomes 13, and Down on item 13
            // gives 14, which becomes 1. With max 4 the same steps wrap between 1 and 4.
            if (SelectedItem == 0) SelectedItem = max;
        }

        /// <summary>
        /// Only records the character. The polling loops in RunTest and otvet act on it.
        /// </summary>
        public static void Keypress(char Key)
        {
            // Enter reaches the wait loops only through this assignment or through MouseDown's
            // click translation, so every wait that checks for Chr(13) depends on these two
            // handlers.
            LastKeyChar = Key;
        }

        /// <summary>
        /// Blocks start-up until the first line of mat.key equals the key derived from this
        /// processor. The file must exist, because Reset is called before any check.
        /// </summary>
        public static void zebra()
        {
            string zn = "", b = "";
            // Binds the shared KeyFile handle to mat.key. The same handle is bound again before
            // each rewrite inside the loop.
            SysConsts.Assign(KeyFile, "mat.key");
            // Only the first line is read. zn holds the stored key and is later replaced by each
            // candidate that is typed.
            SysConsts.Reset(KeyFile); SysConsts.Readln(KeyFile, ref zn);
            SysConsts.Close(KeyFile);
            b = purgen();

            // The expected key is computed once. Each pass reads a new candidate from the console
            // and stores it in mat.key, so a correct entry persists for the next start.
            while (zn != b)
            {
                // Each pass redraws the whole activation screen, because the confirmation screen
                // at the end of the previous pass covers it.
                GraphABC.GraphABC.CenterWindow();
                DrawWindowFrame();
                Pict3 = new GraphABC.Picture("3");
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
                // Shows the machine code from ser_nomer, which runs the WMI query again on every
                // pass.
                GraphABC.GraphABC.TextOut(260, 340, ser_nomer());
                GraphABC.GraphABC.Font().Size = 18;
                GraphABC.GraphABC.Font().Color = Color.Red;

                GraphABC.GraphABC.TextOut(60, 370, "по адресу:  trainer@mail.example");
                //Ввод ключа
                SysConsts.Read(ref zn); SysConsts.Readln();
                // The typed candidate is written even when it is wrong, so mat.key always holds
                // the last entry and the loop condition checks that same value.
                SysConsts.Assign(KeyFile, "mat.key");
                // Rewrite empties the file before the single line is written.
                SysConsts.Rewrite(KeyFile);
                SysConsts.Writeln(KeyFile, (object)zn);
                SysConsts.Close(KeyFile);

                // The confirmation screen appears after every entry, correct or not. Only the loop
                // condition decides whether the activation screen comes back.
                GraphABC.GraphABC.ClearWindow(Color.Green);
                DrawWindowFrame();
                GraphABC.GraphABC.Font().Color = Color.Red;
                GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.Font().Size = 30;
                GraphABC.GraphABC.TextOut(160, 220, "ФАЙЛ СОЗДАН");

                // Two-second pause so that the confirmation stays readable before the next pass or
                // before start-up continues.
                SysConsts.Sleep(2000);
                // Clears the key state so no key pressed here acts as Enter in the first menu.
                LastKeyChar = SysConsts.Chr(255);
            }
        }

        /// <summary>
        /// Draws the 13-item topic menu with row ii at y = ii × 40. Returns the highlighted item,
        /// not a confirmed choice. Confirmation happens in RunTest when Enter arrives.
        /// </summary>
        public static int menusl(int mm)
        {
            int Result = 0;
            // The item texts are rebuilt on each call. Only indexes 0..12 are filled, so callers
            // pass at most 13.
            MenuItemList pp = new MenuItemList();
            pp.NullBasedArray[0] = "Деление на 2";
            pp.NullBasedArray[1] = "Деление на 3";
            pp.NullBasedArray[2] = "Деление на 4";
            pp.NullBasedArray[3] = "Деление на 5";
            pp.NullBasedArray[4] = "Деление на 6";
            pp.NullBasedArray[5] = "Деление на 7";
            pp.NullBasedArray[6] = "Деление на 8";
            pp.NullBasedArray[7] = "Деление на 9";
            pp.NullBasedArray[8] = "Деление на однозначные";
            pp.NullBasedArray[9] = "Деление двузначных на однозначные";
            pp.NullBasedArray[10] = "Деление многозначных на однозначные";
            pp.NullBasedArray[11] = "Деление многозначных на двузначные";
            pp.NullBasedArray[12] = "Выход";
            // max is set before drawing, so KeyDown wraps within this menu from the first arrow
            // press on.
            max = mm;
            GraphABC.GraphABC.Font().Size = 14;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
            // Every row is repainted on each call, so a redraw after an arrow key also removes the
            // old highlight.
            for (int ii = 1; ii <= max; ii++)
                if (SelectedItem == ii)
                {
                    GraphABC.GraphABC.SetBrushColor(Color.Blue);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    // Row ii spans y ii × 40 to 30 + ii × 40, with its text 4 pixels lower. Item 3
                    // covers 120..150, which is the band that RunTest's hit box for item 3 tests.
                    GraphABC.GraphABC.FillRoundRect(200, ii * 40, 653, 30 + ii * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 4 + ii * 40, pp.NullBasedArray[ii - 1]);
                }
                else
                {
                    GraphABC.GraphABC.SetBrushColor(Color.SpringGreen);
                    GraphABC.GraphABC.Font().Color = Color.Red;
                    GraphABC.GraphABC.FillRoundRect(200, ii * 40, 653, 30 + ii * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 4 + ii * 40, pp.NullBasedArray[ii - 1]);
                }
            // MenuChoice keeps the value from the last drawing, so a new selection counts only
            // once a poll has redrawn the menu with it.
            Result = SelectedItem;
            return Result;
        }

        /// <summary>
        /// Returns 1 when the expected and typed answers match after all spaces are removed,
        /// otherwise 0. The comparison is textual, so a typed leading zero such as "07" counts as
        /// wrong against "7".
        /// </summary>
        public static int otvet(String aa, String bb, String cc)
        {
            int Result = 0;
            while (true)
            {
                // Removes spaces one at a time until Pos finds none. Delete positions are 1-based
                // like Pos, so the space Pos found is the one removed. Example: " 7" becomes "7".
                if (SysConsts.Pos(" ", aa, 1) == 0) break;
                SysConsts.Delete(ref aa, SysConsts.Pos(" ", aa, 1), 1);
            }
            while (true)
            {
                // The typed text gets the same treatment, so both sides are compared without any
                // spaces.
                if (SysConsts.Pos(" ", bb, 1) == 0) break;
                SysConsts.Delete(ref bb, SysConsts.Pos(" ", bb, 1), 1);
            }

            int a;
            // Worked cases: expected "12" and typed "12" give 1. Typed "21" gives 0, and 12 is
            // shown as the correct answer.
            if (aa == bb)
            {
                a = 1;
                // FillRoundRect uses the current brush, so the banner takes the fill the caller
                // set, which is light blue hatch during the topic sessions.
                GraphABC.GraphABC.Font().Color = Color.DarkBlue;
                GraphABC.GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);

                GraphABC.GraphABC.Font().Size = 40;
                // Random(2) yields 0 or 1, so the two praise texts appear about equally often.
                if (SysConsts.Random(2) == 1) GraphABC.GraphABC.TextOut(190, 460, "Правильно!");
                else GraphABC.GraphABC.TextOut(190, 460, "Молодец!!!");
                // A correct answer pauses one second and returns without waiting for Enter.
                SysConsts.Sleep(1000);
            }
            else
            {
                a = 0;
                GraphABC.GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);

                GraphABC.GraphABC.Font().Size = 32;
                GraphABC.GraphABC.Font().Color = Color.Red;
                // aa is the expected answer after space removal, so the shown value is the same
                // text that was compared.
                GraphABC.GraphABC.TextOut(20, 450, "Правильный ответ:  " + aa);
                LastKeyChar = SysConsts.Chr(249);
                GraphABC.GraphABC.Font().Size = 20;
                GraphABC.GraphABC.Font().Color = Color.DarkBlue;
                GraphABC.GraphABC.SetBrushColor(Color.Yellow);
                GraphABC.GraphABC.SetPenColor(Color.Blue);
                GraphABC.GraphABC.SetPenWidth(3);
                // A yellow box with a blue 3-pixel frame holds the continue prompt. The brush is
                // set back to light blue afterwards so later fills in the session keep their usual
                // look.
                GraphABC.GraphABC.Rectangle(85, 517, 720, 560);
                GraphABC.GraphABC.TextOut(95, 520, "Для продолжения нажмите клавишу ENTER");
                GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
                // Waits for Enter from the key handler before moving on, so the correct answer
                // stays visible. LastKeyChar is set to 249 beforehand so that an Enter already in
                // the field does not skip the wait.
                while (SysConsts.Ord(LastKeyChar) != 13)
                {
                }
                LastKeyChar = SysConsts.Chr(249);
            }
            Result = a;
            return Result;
        }

        /// <summary>
        /// Draws one row per topic slot 1..rezult, with 13 rows per page. Each 13th row waits for
        /// Enter and clears the screen. The counter k restarts at 1 and is then incremented, so the
        /// following page starts on row 2.
        /// </summary>
        public static void ShowResultTable(int rezult)
        {
            // sum is rebuilt from scratch on every call from the scores of the rows drawn.
            sum = 0;

            DrawWindowFrame();

            // k is the screen row and ii is the topic slot. They are kept apart so rows can
            // restart from the top on a new page.
            int k = 1;
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);

            GraphABC.GraphABC.SetBrushColor(Color.Yellow);
            GraphABC.GraphABC.Font().Color = Color.Black;
            GraphABC.GraphABC.Font().Size = 11;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
            GraphABC.GraphABC.TextOut(335, 19, " Таблица   результатов ");

            // rezult is schet2, so the table lists every topic slot up to the current one. Slots
            // not yet played show whatever text tema holds for them.
            for (int ii = 1; ii <= rezult; ii++)
            {
                if (ii % 13 != 0)
                {
                    GraphABC.GraphABC.Font().Size = 14;
                    GraphABC.GraphABC.SetBrushColor(Color.Blue);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    // The first box holds the row number ii as text.
                    SysConsts.Str(ii, ref ResultText);
                    GraphABC.GraphABC.FillRoundRect(150, k * 40, 190, 30 + k * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(160, 4 + k * 40, ResultText);

                    GraphABC.GraphABC.FillRoundRect(200, k * 40, 653, 30 + k * 40, 10, 10);
                    // Titles come from tema entry ii - 1, which each session writes for its own
                    // topic number when it starts.
                    GraphABC.GraphABC.TextOut(210, 4 + k * 40, tema.NullBasedArray[ii - 1]);
                    // Scores are shown to one decimal: 6.666… × 10 = 66.66 rounds to 67 and is
                    // shown as 6.7. Row ii reads otm slot 46 + ii, the slot that topic ii scores
                    // into, since each session uses schet = 46 + topic number.
                    SysConsts.Str(SysConsts.Round(otm.NullBasedArray[46 + ii] * 10) / 10d, ref ResultText);

                    GraphABC.GraphABC.FillRoundRect(660, k * 40, 720, 30 + k * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(670, 4 + k * 40, ResultText);
                    sum = sum + otm.NullBasedArray[46 + ii];
                }
                else
                {
                    GraphABC.GraphABC.Font().Size = 14;
                    GraphABC.GraphABC.SetBrushColor(Color.Blue);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    SysConsts.Str(ii, ref ResultText);
                    GraphABC.GraphABC.FillRoundRect(150, k * 40, 190, 30 + k * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(160, 4 + k * 40, ResultText);

                    GraphABC.GraphABC.FillRoundRect(200, k * 40, 650, 30 + k * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 4 + k * 40, tema.NullBasedArray[ii - 1]);
                    SysConsts.Str(SysConsts.Round(otm.NullBasedArray[ii] * 10) / 10d, ref ResultText);
                    GraphABC.GraphABC.FillRoundRect(660, k * 40, 720, 30 + k * 40, 10, 10);
                    GraphABC.GraphABC.TextOut(670, 4 + k * 40, ResultText);

                    LastKeyChar = SysConsts.Chr(249);
                    GraphABC.GraphABC.Font().Size = 13;
                    GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
                    GraphABC.GraphABC.TextOut(220, 555, " Для продолжения нажмите клавишу ENTER ");

                    while (SysConsts.Ord(LastKeyChar) != 13)
                    {
                    }
                    LastKeyChar = SysConsts.Chr(249);
                    k = 1;

                    DrawWindowFrame();

                    GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);

                    GraphABC.GraphABC.SetBrushColor(Color.DarkGreen);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    GraphABC.GraphABC.Font().Size = 12;
                    GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
                    GraphABC.GraphABC.TextOut(345, 19, " Таблица   результатов ");
                }

                k = k + 1;
            }
        }

        /// <summary>
        /// Draws the four after-test choices with row ii at y = 205 + ii × 50. The mouse hit boxes
        /// in RunTest use the same spacing: 255..290 for row 1, and so on.
        /// </summary>
        public static int menu_per(int mm)
        {
            int Result = 0;
            // The four texts are rebuilt on each call, so mm must not exceed 4.
            PeriodMenuItemList pp = new PeriodMenuItemList();
            pp.NullBasedArray[0] = "Повторить тест без сохранения результата";
            pp.NullBasedArray[1] = "Повторить тест с сохранением результата";
            pp.NullBasedArray[2] = "Выход c сохранением результата";
            pp.NullBasedArray[3] = "Выход без сохранения результата";

            max = mm;

            GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
            GraphABC.GraphABC.Font().Size = 15;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
            // Worked rows: item 1 covers y 255..290 and item 4 covers 405..440. The drawn rows run
            // from x 200 to 600 while the hit boxes test 280..550, so only the middle of each row
            // reacts to the pointer.
            for (int ii = 1; ii <= max; ii++)
                if (SelectedItem == ii)
                {
                    GraphABC.GraphABC.SetBrushColor(Color.Yellow);
                    GraphABC.GraphABC.Font().Color = Color.Red;
                    GraphABC.GraphABC.FillRoundRect(200, 205 + ii * 50, 600, 240 + ii * 50, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 210 + ii * 50, pp.NullBasedArray[ii - 1]);
                }
                else
                {
                    GraphABC.GraphABC.SetBrushColor(Color.Blue);
                    GraphABC.GraphABC.Font().Color = Color.Yellow;
                    GraphABC.GraphABC.FillRoundRect(200, 205 + ii * 50, 600, 240 + ii * 50, 10, 10);
                    GraphABC.GraphABC.TextOut(210, 210 + ii * 50, pp.NullBasedArray[ii - 1]);
                }
            Result = SelectedItem;
            return Result;
        }

        /// <summary>
        /// Reads the 300 lines of mat1.key. Each line's length / 10 becomes a score, so a
        /// 60-character line reads as 6.0. Lines over 100 characters, which would mean a score
        /// above 10, are cleared to 0. The file must exist, because Reset is used. The return value
        /// is the sum of all scores.
        /// </summary>
        public static double rez_load()
        {
            double Result = 0;
            SysConsts.Assign(ResultFile, "mat1.key");
            // Reset opens mat1.key for reading. All 300 lines are read in order, one per topic
            // slot.
            SysConsts.Reset(ResultFile);
            for (int ii = 1; ii <= 300; ii++)
            {
                // Readln fills schet_rez entry ii - 1 directly, so these strings are the ones
                // rez_save later writes back unchanged unless a topic is saved.
                SysConsts.Readln(ResultFile, ref schet_rez.NullBasedArray[ii - 1]);
                // Example: a 120-character line is cleared and reads as 0, while a line of exactly
                // 100 characters stays and reads as 10.0.
                if (SysConsts.Length(schet_rez.NullBasedArray[ii - 1]) > 100) schet_rez.NullBasedArray[ii - 1] = "";

                otm_rez.NullBasedArray[ii - 1] = SysConsts.Length(schet_rez.NullBasedArray[ii - 1]) / 10d;

                // otm_rezS keeps each score as text, so znach can show it without converting it
                // again.
                SysConsts.Str(otm_rez.NullBasedArray[ii - 1], ref otm_rezS.NullBasedArray[ii - 1]);

                GraphABC.GraphABC.SetFontSize(20);

                // Draws a progress bar that advances one pixel per line read.
                GraphABC.GraphABC.TextOut(245 + ii, 150, "▉");
                // The total can reach 300 × 10 = 3000 if every line held 100 characters. RunTest
                // uses it only through ScoreTotal.
                Result = Result + otm_rez.NullBasedArray[ii - 1];
            }
            SysConsts.Close(ResultFile);
            return Result;
        }

        /// <summary>
        /// Rewrites the whole 300-line file from schet_rez, so every topic's saved score survives a
        /// save for another topic.
        /// </summary>
        public static void rez_save()
        {
            SysConsts.Assign(ResultFile, "mat1.key");
            // Rewrite truncates mat1.key. Every entry of schet_rez is then written in slot order,
            // so the file keeps its 300-line layout for the next rez_load.
            SysConsts.Rewrite(ResultFile);
            // Red applies to the progress bar drawn below.
            GraphABC.GraphABC.SetFontColor(Color.Red);
            for (int ii = 1; ii <= 300; ii++)
            {
                SysConsts.Writeln(ResultFile, schet_rez.NullBasedArray[ii - 1]);

                // The bar advances one pixel per written line at y 150, drawn over whatever screen
                // is showing.
                GraphABC.GraphABC.TextOut(245 + ii, 150, "▉");
            }
            SysConsts.Close(ResultFile);
        }

        /// <summary>
        /// Shows the saved scores for topic slots 47..58, which are the schet values assigned to
        /// the 12 topics, as rows 1..12 beside the menu.
        /// </summary>
        public static void znach()
        {
            GraphABC.GraphABC.Font().Size = 15;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;

            int ii;
            // Row ii sits at y ii × 40, level with menu row ii, in a box at x 100..150 just left
            // of the menu, which starts at x 200.
            for (ii = 1; ii <= 12; ii++)
            {
                GraphABC.GraphABC.SetBrushColor(Color.Blue);
                GraphABC.GraphABC.Font().Color = Color.Yellow;
                GraphABC.GraphABC.FillRoundRect(100, ii * 40, 150, 30 + ii * 40, 10, 10);
                // Index 46 + ii - 1 equals schet - 1 for topic ii. Row 1 shows entry 46, which is
                // written when topic 1, with schet 47, is saved.
                GraphABC.GraphABC.TextOut(110, 4 + ii * 40, otm_rezS.NullBasedArray[46 + ii - 1]);
            }

            // Row 13, level with the Exit item, gets a label box instead of a score.
            ii = 13;
            GraphABC.GraphABC.SetBrushColor(Color.Black);
            GraphABC.GraphABC.Font().Color = Color.Yellow;
            GraphABC.GraphABC.FillRoundRect(80, ii * 40, 165, 30 + ii * 40, 10, 10);

            GraphABC.GraphABC.TextOut(90, 4 + ii * 40, "Баллы");
        }

        /// <summary>
        /// Loads saved scores, checks activation, then runs the menu loop until an exit choice or
        /// the Exit item.
        /// </summary>
        public static void RunTest()
        {
            // Every later TextOut uses this font family.
            GraphABC.GraphABC.SetFontName("Times New Roman");
            // Total saved score as a truncated percentage of 161. For example, a sum of 80.5 gives
            // Trunc(50.0) = 50.
            ScoreTotal = SysConsts.Trunc(rez_load() * 100 / 161);

            // Activation runs after the scores file has been read, so mat1.key must exist even
            // before a valid key has been entered.
            zebra();
            GraphABC.GraphABC.MaximizeWindow();
            schet = 0;

            // The handlers are attached only after zebra returns, so keys typed during activation
            // never reach Keypress or KeyDown.
            GraphABC.GraphABC.OnKeyPress = Keypress;
            GraphABC.GraphABC.OnKeyDown = KeyDown;
            GraphABC.GraphABC.OnMouseDown = MouseDown;
            GraphABC.GraphABC.OnMouseMove = MouseMove;
            // The black clear covers the whole maximized window. The framed 800 × 600 area is then
            // drawn over its centre.
            GraphABC.GraphABC.ClearWindow(Color.Black);
            // The layout is drawn for a fixed 800 × 600 area centred in the maximized window. The
            // same offsets are kept so that mouse coordinates, which are measured from the window
            // corner, can be compared with the drawn rows.
            GraphABC.GraphABC.SetCoordinateOrigin((GraphABC.GraphABC.WindowWidth() - 800) / 2, (GraphABC.GraphABC.WindowHeight() - 600) / 2);
            // Example: a 1280 × 1024 window gives offsets (1280 - 800) / 2 = 240 and (1024 - 600)
            // / 2 = 212, so menu item 1's hit box spans y 252..282 in window pixels.
            WindowOffsetX = (GraphABC.GraphABC.WindowWidth() - 800) / 2;
            WindowOffsetY = (GraphABC.GraphABC.WindowHeight() - 600) / 2;
            // ball is the full mark for a topic, divided evenly among its questions.
            ball = 10;
            // Each pass shows the topic menu and runs one topic. break leaves the loop for Exit or
            // for the after-test exit choices.
            while (true)
            {
                // Clears any Enter left over so the menu wait does not end at once.
                LastKeyChar = SysConsts.Chr(249);
                DrawWindowFrame();

                GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                // The highlight starts again on item 1 each time the menu reappears.
                SelectedItem = 1;

                znach();
                // Draws the menu once before the wait, so something is visible before any key or
                // mouse event.
                MenuChoice = menusl(13);
                // The loop exits only on Enter, whether from the keyboard or from MouseDown. Arrow
                // keys and hovering only move the highlight and redraw.
                while (SysConsts.Ord(LastKeyChar) != 13)
                {
                    SysConsts.Sleep(100);
                    // Only arrow codes cause a redraw here. Any other key stored by KeyDown is
                    // discarded by the reset below.
                    if ((key_old == 40) || (key_old == 38)) MenuChoice = menusl(13);
                    key_old = 20;
                    // Each hit box spans one menu row, for example y 40..70 for item 1, shifted by
                    // the window offset. The SelectedItem check redraws only when the highlight
                    // actually changes, and MouseState 5 arms click-to-confirm.
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 40 + WindowOffsetY) && (MouseY < 70 + WindowOffsetY) && (SelectedItem != 1))
                    { SelectedItem = 1; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 80 + WindowOffsetY) && (MouseY < 110 + WindowOffsetY) && (SelectedItem != 2))
                    { SelectedItem = 2; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 120 + WindowOffsetY) && (MouseY < 150 + WindowOffsetY) && (SelectedItem != 3))
                    { SelectedItem = 3; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 160 + WindowOffsetY) && (MouseY < 190 + WindowOffsetY) && (SelectedItem != 4))
                    { SelectedItem = 4; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 200 + WindowOffsetY) && (MouseY < 230 + WindowOffsetY) && (SelectedItem != 5))
                    { SelectedItem = 5; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 240 + WindowOffsetY) && (MouseY < 270 + WindowOffsetY) && (SelectedItem != 6))
                    { SelectedItem = 6; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 280 + WindowOffsetY) && (MouseY < 310 + WindowOffsetY) && (SelectedItem != 7))
                    { SelectedItem = 7; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 320 + WindowOffsetY) && (MouseY < 350 + WindowOffsetY) && (SelectedItem != 8))
                    { SelectedItem = 8; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 360 + WindowOffsetY) && (MouseY < 390 + WindowOffsetY) && (SelectedItem != 9))
                    { SelectedItem = 9; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 400 + WindowOffsetY) && (MouseY < 430 + WindowOffsetY) && (SelectedItem != 10))
                    { SelectedItem = 10; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 440 + WindowOffsetY) && (MouseY < 470 + WindowOffsetY) && (SelectedItem != 11))
                    { SelectedItem = 11; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 480 + WindowOffsetY) && (MouseY < 510 + WindowOffsetY) && (SelectedItem != 12))
                    { SelectedItem = 12; MouseState = 5; MenuChoice = menusl(13); }
                    if ((MouseX > 200 + WindowOffsetX) && (MouseX < 630 + WindowOffsetX) && (MouseY > 520 + WindowOffsetY) && (MouseY < 550 + WindowOffsetY) && (SelectedItem != 13))
                    { SelectedItem = 13; MouseState = 5; MenuChoice = menusl(13); }
                }

                // Item 13 is Exit.
                if (MenuChoice == 13) break;

                // Topics 1..8 share one body. Only the divisor differs, and it is derived from
                // MenuChoice.
                if (MenuChoice >= 1 && MenuChoice <= 8)
                {
                    // Each case follows schet = 46 + MenuChoice and schet2 = MenuChoice. For
                    // example, item 3 sets schet 49 and schet2 3 and titles the topic as division
                    // by 4. Zeroing otm[schet] starts the score from 0 even if the topic was
                    // played earlier in this run.
                    switch (MenuChoice)
                    {
                        case 1:
                            schet = 47;
                            // The topic title uses the divisor, which is MenuChoice + 1. For
                            // example, item 1 shows division by 2.
                            otm.NullBasedArray[schet] = 0; schet2 = 1; SysConsts.Str(MenuChoice + 1, ref TopicNumberText); tema.NullBasedArray[schet2 - 1] = "Деление  на  " + TopicNumberText;
                            break;
                        case 2:
                            schet = 48;
                            otm.NullBasedArray[schet] = 0; schet2 = 2; SysConsts.Str(MenuChoice + 1, ref TopicNumberText); tema.NullBasedArray[schet2 - 1] = "Деление  на  " + TopicNumberText;
                            break;
                        case 3:
                            schet = 49;
                            otm.NullBasedArray[schet] = 0; schet2 = 3; SysConsts.Str(MenuChoice + 1, ref TopicNumberText); tema.NullBasedArray[schet2 - 1] = "Деление  на  " + TopicNumberText;
                            break;
                        case 4:
                            schet = 50;
                            otm.NullBasedArray[schet] = 0; schet2 = 4; SysConsts.Str(MenuChoice + 1, ref TopicNumberText); tema.NullBasedArray[schet2 - 1] = "Деление  на  " + TopicNumberText;
                            break;
                        case 5:
                            schet = 51;
                            otm.NullBasedArray[schet] = 0; schet2 = 5; SysConsts.Str(MenuChoice + 1, ref TopicNumberText); tema.NullBasedArray[schet2 - 1] = "Деление  на  " + TopicNumberText;
                            break;
                        case 6:
                            schet = 52;
                            otm.NullBasedArray[schet] = 0; schet2 = 6; SysConsts.Str(MenuChoice + 1, ref TopicNumberText); tema.NullBasedArray[schet2 - 1] = "Деление  на  " + TopicNumberText;
                            break;
                        case 7:
                            schet = 53;
                            otm.NullBasedArray[schet] = 0; schet2 = 7; SysConsts.Str(MenuChoice + 1, ref TopicNumberText); tema.NullBasedArray[schet2 - 1] = "Деление  на  " + TopicNumberText;
                            break;
                        case 8:
                            schet = 54;
                            otm.NullBasedArray[schet] = 0; schet2 = 8; SysConsts.Str(MenuChoice + 1, ref TopicNumberText); tema.NullBasedArray[schet2 - 1] = "Деление  на  " + TopicNumberText;
                            break;
                    }
                    // Discards the Enter that confirmed the menu choice, so the first prompt does
                    // not see it.
                    LastKeyChar = SysConsts.Chr(249);
                    // Repaints the framed area, which removes the menu before the first question.
                    DrawWindowFrame();
                    // Clears the history of asked problems so that problems from an earlier
                    // session do not block new ones.
                    ResetQuestionHistory();

                    flag = 0;
                    // AskedCount and QuestionNumber both restart at 1 and advance together, once
                    // per question. AskedCount indexes the history and QuestionNumber is shown and
                    // checked against the limit.
                    AskedCount = 1;
                    QuestionNumber = 1;
                    // Ten questions, each worth ball / 10.
                    while (QuestionNumber <= 10)
                    {
                        do
                        {
                            flag = 0;
                            // Topics 1..8 map to divisors 2..9.
                            Divisor = MenuChoice + 1;
                            // Random(11) gives 0..10, so each of these topics has 11 distinct
                            // problems. The duplicate check below can therefore always find a new
                            // one within the 10 questions.
                            Quotient = SysConsts.Random(11);
                            SysConsts.Str(Divisor, ref DivisorText);
                            // The dividend is built as Quotient × Divisor, so every problem
                            // divides exactly. Divisor 4 and Quotient 7 give "28 : 4=?" with
                            // answer 7, and Quotient 0 gives "0 : 4=?" with answer 0.
                            SysConsts.Str(Quotient * Divisor, ref stry);
                            prim = stry + " : " + DivisorText + "=?";
                            // The scan also reaches slot AskedCount, which is still empty after
                            // ResetQuestionHistory. A built problem is never empty, so that slot
                            // never matches.
                            for (CheckIndex = 1; CheckIndex <= AskedCount; CheckIndex++)
                            {
                                // A repeat sets flag and the do-loop draws again. Problems are
                                // compared as their full text, for example "12 : 3=?".
                                if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                            }
                        } while (flag != 0);
                        Answer = Quotient;
                        // The answer text also limits how many digits the prompt accepts.
                        SysConsts.Str(Answer, ref AnswerText);
                        // Records the problem so later draws in this session reject it. The
                        // history holds 100 entries, which is enough for the 99-question topic.
                        prim1.NullBasedArray[AskedCount - 1] = prim;
                        AskedCount = AskedCount + 1;
                        // The header is redrawn for every question: the question counter in the
                        // left circle at (55, 55), the total count at (250, 55) and the score
                        // circle outline at (745, 55).
                        GraphABC.GraphABC.Font().Size = 20;
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        SysConsts.Str(QuestionNumber, ref QuestionNumberText);
                        GraphABC.GraphABC.SetPenColor(Color.Green);

                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawCircle(55, 55, 30);
                        GraphABC.GraphABC.FillCircle(55, 55, 30);
                        GraphABC.GraphABC.TextOut(38, 37, QuestionNumberText);
                        GraphABC.GraphABC.DrawCircle(745, 55, 30);

                        GraphABC.GraphABC.DrawCircle(250, 55, 30);
                        GraphABC.GraphABC.FillCircle(250, 55, 30);
                        GraphABC.GraphABC.TextOut(235, 37, "10");

                        GraphABC.GraphABC.Font().Size = 11;
                        GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
                        GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
                        GraphABC.GraphABC.Font().Size = 14;
                        GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
                        GraphABC.GraphABC.Font().Color = Color.Black;
                        GraphABC.GraphABC.Font().Size = 11;
                        GraphABC.GraphABC.TextOut(330, 50, tema.NullBasedArray[schet2 - 1]);
                        GraphABC.GraphABC.SetPenColor(Color.Blue);
                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawRectangle(320, 48, 520, 75);

                        GraphABC.GraphABC.Font().Size = 80;
                        GraphABC.GraphABC.Font().Color = Color.Blue;
                        // Clears the problem area with the current brush before the large problem
                        // text is drawn.
                        GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
                        GraphABC.GraphABC.SetPenColor(Color.Red);
                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
                        GraphABC.GraphABC.TextOut(180, 180, prim);
                        TypedAnswer = "";
                        // Chr(248) matches no key case, so the prompt starts idle. Chr(249) is
                        // written back after each keystroke is handled, so the same key is not
                        // processed twice on the next poll.
                        LastKeyChar = SysConsts.Chr(248);
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
                        GraphABC.GraphABC.Font().Color = Color.DarkGreen;
                        GraphABC.GraphABC.Font().Size = 35;
                        GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
                        GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
                        GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
                        GraphABC.GraphABC.SetPenWidth(3);
                        // The prompt ends only on Enter with at least one digit typed, so Enter on
                        // an empty field is ignored. Escape satisfies both conditions by filling
                        // in the sentinel text and forcing Enter.
                        while ((SysConsts.Ord(LastKeyChar) != 13) || (SysConsts.Length(TypedAnswer) == 0))
                        {
                            GraphABC.GraphABC.Font().Color = Color.DarkBlue;
                            GraphABC.GraphABC.Font().Size = 40;

                            // code is read once per pass, so a key that arrives during a pass is
                            // handled on the next one.
                            int code = SysConsts.Ord(LastKeyChar);
                            switch (code)
                            {
                                // Backspace
                                case 8:
                                    // Delete removes the last character at 1-based position
                                    // Length. On an empty field nothing is removed, but the field
                                    // is still repainted.
                                    if (SysConsts.Length(TypedAnswer) > 0)
                                        SysConsts.Delete(ref TypedAnswer, SysConsts.Length(TypedAnswer), 1);
                                    // The answer area is filled before the text is drawn again,
                                    // because shorter text would not cover the removed digit.
                                    GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);
                                    GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);
                                    // Marks the keystroke as consumed so the next poll does not
                                    // delete another digit.
                                    LastKeyChar = SysConsts.Chr(249);
                                    break;
                                // esc
                                case 27:
                                    // Setting QuestionNumber to 100 leaves every topic loop,
                                    // including the 99-question one, after this pass. The sentinel
                                    // answer makes the caller skip otvet, and AnswerResult 0 adds
                                    // nothing to the grade.
                                    QuestionNumber = 100;
                                    TypedAnswer = "-1234567890000000";
                                    LastKeyChar = SysConsts.Chr(13);
                                    AnswerResult = 0;
                                    break;
                                // Enter and any non-digit end up here and change nothing. Enter
                                // ends the loop only through the while condition once a digit is
                                // typed. A non-digit is not replaced by Chr(249), so it is looked
                                // at again on each pass until the next key arrives.
                                default:
                                    //0 1 2 3 4 5 6 7 8 9
                                    if (code >= 48 && code <= 57)
                                    {
                                        // The length test runs before appending, so the field
                                        // takes one digit more than the answer has. With answer 7,
                                        // "7" and then "73" are accepted and a third digit is
                                        // dropped. A dropped digit is still marked as consumed
                                        // below.
                                        if ((SysConsts.Length(TypedAnswer) >= 0) && (SysConsts.Length(TypedAnswer) <= SysConsts.Length(AnswerText)))
                                            TypedAnswer = TypedAnswer + LastKeyChar;
                                        GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);
                                        LastKeyChar = SysConsts.Chr(249);
                                    }
                                    break;
                            }
                            // The loop polls LastKeyChar, which the key-press handler sets from
                            // another event. The short sleep keeps the wait from spinning at full
                            // speed.
                            SysConsts.Sleep(SysConsts.Random(10));
                        }

                        // Only a real answer is checked. After Escape, AnswerResult stays 0 and
                        // the loop exits through QuestionNumber.
                        if (TypedAnswer != "-1234567890000000") AnswerResult = otvet(AnswerText, TypedAnswer, prim);

                        // Each correct answer adds ball / 10, so ten correct answers give the full
                        // 10. For example, 7 correct answers give 7 × 1.0 = 7.0.
                        otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + (AnswerResult / 10d) * ball;
                        // Rounding is for display only. otm keeps the unrounded value for the
                        // table and for saving.
                        SysConsts.Str(SysConsts.Round(otm.NullBasedArray[schet] * 10) / 10d, ref ScoreText);
                        // Filling the circle erases the previous score before the new text is
                        // drawn.
                        GraphABC.GraphABC.FillCircle(745, 55, 30);
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        GraphABC.GraphABC.Font().Size = 20;
                        GraphABC.GraphABC.TextOut(725, 37, ScoreText);

                        QuestionNumber = QuestionNumber + 1;
                        // Clears from the problem area down through the answer and feedback area
                        // before the next question.
                        GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
                        // Marks the Enter that ended the prompt, or the one otvet waited for, as
                        // consumed.
                        LastKeyChar = SysConsts.Chr(249);
                    }

                    // schet2 is the topic's row in the table, 1..12.
                    ShowResultTable(schet2);

                    GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                    SelectedItem = 1;

                    // SelectedItem was reset to 1 above, so choice 1 is highlighted first.
                    MenuChoice = menu_per(4);
                    // Same wait as the topic menu, with the four after-test rows and their own hit
                    // boxes.
                    while (SysConsts.Ord(LastKeyChar) != 13)
                    {
                        SysConsts.Sleep(100);
                        if ((key_old == 40) || (key_old == 38)) MenuChoice = menu_per(4);
                        key_old = 20;
                        // Hit box for row 1. The rows are 50 pixels apart, so row n tests y 205 +
                        // 50n to 240 + 50n, shifted by the window offset.
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 255 + WindowOffsetY) && (MouseY < 290 + WindowOffsetY) && (SelectedItem != 1))
                        { SelectedItem = 1; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 305 + WindowOffsetY) && (MouseY < 340 + WindowOffsetY) && (SelectedItem != 2))
                        { SelectedItem = 2; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 355 + WindowOffsetY) && (MouseY < 390 + WindowOffsetY) && (SelectedItem != 3))
                        { SelectedItem = 3; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 405 + WindowOffsetY) && (MouseY < 440 + WindowOffsetY) && (SelectedItem != 4))
                        { SelectedItem = 4; MouseState = 5; MenuChoice = menu_per(4); }
                    }

                    // Choices 2 and 3 save the score. The saved line for a topic is a string whose
                    // length is the score × 10. For example, a score of 7.5 becomes 75 random
                    // characters, and rez_load turns that back into 75 / 10 = 7.5. The character
                    // values themselves carry no meaning.
                    if (MenuChoice == 2 || MenuChoice == 3)
                    {
                        // schet - 1 is the file line for this topic. Topic 1 uses schet 47, so it
                        // writes line index 46, the first slot znach displays.
                        schet_rez.NullBasedArray[schet - 1] = "";
                        // Rounding before truncating turns a score such as 6.999 into 70
                        // characters rather than 69.
                        int saveCount = SysConsts.Trunc(SysConsts.Round(otm.NullBasedArray[schet] * 10));
                        // Appends saveCount characters. With a score of 0 the loop does not run
                        // and the entry stays empty, which rez_load reads back as 0.
                        for (SaveCounter = 1; SaveCounter <= saveCount; SaveCounter++)
                            schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + (char)SysConsts.Random(65, 200);

                        // Updates the displayed text at once from the new length, so the summary
                        // in znach matches what rez_save writes.
                        SysConsts.Str(SysConsts.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
                        // The file is written before the exit check, so choice 3 saves and then
                        // leaves the loop, while choice 2 saves and returns to the topic menu.
                        rez_save();
                    }
                    // Choices 3 and 4 end the program. Choices 1 and 2 return to the topic menu.
                    if (MenuChoice == 3 || MenuChoice == 4) break;
                }
                else if (MenuChoice == 9)
                {
                    // Topic 9 uses schet 55 and schet2 9. Its entry in schet_rez and mat1.key is
                    // index 54.
                    schet = 55;
                    otm.NullBasedArray[schet] = 0; schet2 = 9; tema.NullBasedArray[schet2 - 1] = "Деление на однозначные";
                    LastKeyChar = SysConsts.Chr(249);
                    DrawWindowFrame();
                    ResetQuestionHistory();

                    flag = 0;
                    AskedCount = 1;
                    // The counters restart for this topic's longer run, with the history cleared
                    // just above.
                    QuestionNumber = 1;
                    // Each correct answer in this topic adds 10 / 99, so the full mark of 10 needs
                    // all 99 answers correct.
                    while (QuestionNumber <= 99)
                    {
                        do
                        {
                            flag = 0;
                            // Divisor 1..9 and quotient 0..10 give 99 pairs. Each pair produces
                            // distinct problem text, so all 99 questions can be asked without
                            // repeats, and the last draw keeps retrying until it hits the single
                            // remaining pair.
                            Divisor = SysConsts.Random(1, 9);
                            Quotient = SysConsts.Random(0, 10);
                            SysConsts.Str(Divisor, ref DivisorText);
                            SysConsts.Str(Quotient * Divisor, ref stry);
                            prim = stry + " : " + DivisorText + "=?";
                            for (CheckIndex = 1; CheckIndex <= AskedCount; CheckIndex++)
                            {
                                if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                            }
                        } while (flag != 0);
                        Answer = Quotient;
                        SysConsts.Str(Answer, ref AnswerText);
                        prim1.NullBasedArray[AskedCount - 1] = prim;
                        AskedCount = AskedCount + 1;

                        GraphABC.GraphABC.Font().Size = 17;
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        SysConsts.Str(QuestionNumber, ref QuestionNumberText);
                        GraphABC.GraphABC.SetPenColor(Color.Green);

                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawCircle(55, 55, 30);
                        GraphABC.GraphABC.FillCircle(55, 55, 30);
                        GraphABC.GraphABC.TextOut(33, 37, QuestionNumberText);
                        GraphABC.GraphABC.DrawCircle(745, 55, 30);

                        GraphABC.GraphABC.DrawCircle(250, 55, 30);
                        GraphABC.GraphABC.FillCircle(250, 55, 30);
                        GraphABC.GraphABC.TextOut(228, 37, "99");

                        GraphABC.GraphABC.Font().Size = 11;
                        GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
                        GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
                        GraphABC.GraphABC.Font().Size = 14;
                        GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
                        GraphABC.GraphABC.Font().Color = Color.Black;
                        GraphABC.GraphABC.Font().Size = 11;
                        GraphABC.GraphABC.TextOut(330, 50, tema.NullBasedArray[schet2 - 1]);
                        GraphABC.GraphABC.SetPenColor(Color.Blue);
                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawRectangle(320, 48, 535, 75);

                        GraphABC.GraphABC.Font().Size = 80;
                        GraphABC.GraphABC.Font().Color = Color.Blue;

                        GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
                        GraphABC.GraphABC.SetPenColor(Color.Red);
                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
                        GraphABC.GraphABC.TextOut(180, 180, prim);

                        TypedAnswer = "";
                        LastKeyChar = SysConsts.Chr(248);
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
                        GraphABC.GraphABC.Font().Color = Color.DarkGreen;
                        GraphABC.GraphABC.Font().Size = 35;
                        GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
                        GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
                        GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
                        GraphABC.GraphABC.SetPenWidth(3);
                        // Same prompt loop as in topics 1..8: digits, Backspace and Escape are
                        // handled, and Enter ends it once a digit exists.
                        while ((SysConsts.Ord(LastKeyChar) != 13) || (SysConsts.Length(TypedAnswer) == 0))
                        {
                            GraphABC.GraphABC.Font().Color = Color.DarkBlue;
                            GraphABC.GraphABC.Font().Size = 40;

                            int code = SysConsts.Ord(LastKeyChar);
                            switch (code)
                            {
                                // Backspace
                                case 8:
                                    if (SysConsts.Length(TypedAnswer) > 0)
                                        SysConsts.Delete(ref TypedAnswer, SysConsts.Length(TypedAnswer), 1);
                                    GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);

                                    GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);

                                    LastKeyChar = SysConsts.Chr(249);
                                    break;
                                // esc
                                case 27:
                                    // 100 exceeds the 99-question limit, so Escape ends this topic
                                    // as well.
                                    QuestionNumber = 100;

                                    TypedAnswer = "-1234567890000000";
                                    LastKeyChar = SysConsts.Chr(13);
                                    AnswerResult = 0;
                                    break;
                                default:
                                    //0 1 2 3 4 5 6 7 8 9
                                    if (code >= 48 && code <= 57)
                                    {
                                        // Answers here run from 0 to 10, so a two-digit answer
                                        // such as 10 allows up to three typed digits.
                                        if ((SysConsts.Length(TypedAnswer) >= 0) && (SysConsts.Length(TypedAnswer) <= SysConsts.Length(AnswerText)))
                                            TypedAnswer = TypedAnswer + LastKeyChar;
                                        GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);
                                        LastKeyChar = SysConsts.Chr(249);
                                    }
                                    break;
                            }
                            SysConsts.Sleep(SysConsts.Random(10));
                        }

                        if (TypedAnswer != "-1234567890000000") AnswerResult = otvet(AnswerText, TypedAnswer, prim);

                        // With 99 questions each correct answer is worth 10 / 99 ≈ 0.101, so all
                        // correct gives 10.
                        otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + (AnswerResult / 99d) * ball;
                        // Example: three correct answers give 3 × 10 / 99 = 0.3030…, shown as 0.3.
                        SysConsts.Str(SysConsts.Round(otm.NullBasedArray[schet] * 10) / 10d, ref ScoreText);
                        GraphABC.GraphABC.FillCircle(745, 55, 30);
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        GraphABC.GraphABC.Font().Size = 20;
                        GraphABC.GraphABC.TextOut(725, 37, ScoreText);

                        QuestionNumber = QuestionNumber + 1;
                        GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
                        LastKeyChar = SysConsts.Chr(249);
                    }

                    // Passes 9, so the table shows rows 1..9.
                    ShowResultTable(schet2);

                    GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                    SelectedItem = 1;

                    MenuChoice = menu_per(4);
                    while (SysConsts.Ord(LastKeyChar) != 13)
                    {
                        SysConsts.Sleep(100);
                        if ((key_old == 40) || (key_old == 38)) MenuChoice = menu_per(4);
                        // Resetting key_old prevents a redraw on every poll after a single arrow
                        // press.
                        key_old = 20;
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 255 + WindowOffsetY) && (MouseY < 290 + WindowOffsetY) && (SelectedItem != 1))
                        { SelectedItem = 1; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 305 + WindowOffsetY) && (MouseY < 340 + WindowOffsetY) && (SelectedItem != 2))
                        { SelectedItem = 2; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 355 + WindowOffsetY) && (MouseY < 390 + WindowOffsetY) && (SelectedItem != 3))
                        { SelectedItem = 3; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 405 + WindowOffsetY) && (MouseY < 440 + WindowOffsetY) && (SelectedItem != 4))
                        { SelectedItem = 4; MouseState = 5; MenuChoice = menu_per(4); }
                    }

                    if (MenuChoice == 2 || MenuChoice == 3)
                    {
                        // Topic 9's entry is index 54, which is schet 55 minus 1.
                        schet_rez.NullBasedArray[schet - 1] = "";
                        // Example: 0.3030… × 10 = 3.03 rounds to 3, so three characters are
                        // written and rez_load reads back 0.3.
                        int saveCount = SysConsts.Trunc(SysConsts.Round(otm.NullBasedArray[schet] * 10));
                        for (SaveCounter = 1; SaveCounter <= saveCount; SaveCounter++)
                            schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + (char)SysConsts.Random(65, 200);

                        SysConsts.Str(SysConsts.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
                        rez_save();
                    }
                    // Choices 3 and 4 end the program, and choices 1 and 2 return to the topic
                    // menu.
                    if (MenuChoice == 3 || MenuChoice == 4) break;
                }
                else if (MenuChoice == 10)
                {
                    // Topic 10 uses schet 56 and schet2 10. Its entry is index 55.
                    schet = 56;
                    otm.NullBasedArray[schet] = 0; schet2 = 10; tema.NullBasedArray[schet2 - 1] = "Деление двузначных на однозначные";
                    LastKeyChar = SysConsts.Chr(249);
                    DrawWindowFrame();
                    ResetQuestionHistory();

                    flag = 0;
                    AskedCount = 1;
                    QuestionNumber = 1;
                    // Twenty questions for this topic. Escape sets QuestionNumber to 100, which
                    // also ends it.
                    while (QuestionNumber <= 20)
                    {
                        do
                        {
                            flag = 0;

                            // Quotients of 10..50 with divisors of 2..9 can exceed two digits, so
                            // the loop condition below redraws until the dividend lies between 11
                            // and 99.
                            Divisor = SysConsts.Random(2, 9);
                            // Worked draws: Divisor 3 and Quotient 20 give 60 and are kept.
                            // Divisor 9 and Quotient 12 give 108 and are drawn again, so with
                            // divisor 9 only quotients 10 and 11 pass, giving 90 and 99.
                            Quotient = SysConsts.Random(10, 50);
                            SysConsts.Str(Divisor, ref DivisorText);
                            SysConsts.Str(Quotient * Divisor, ref stry);
                            prim = stry + " : " + DivisorText + "=?";
                            for (CheckIndex = 1; CheckIndex <= AskedCount; CheckIndex++)
                            {
                                if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                            }
                        } while (!((flag == 0) && (Divisor * Quotient < 100) && (Divisor * Quotient > 10)));
                        Answer = Quotient;
                        SysConsts.Str(Answer, ref AnswerText);
                        prim1.NullBasedArray[AskedCount - 1] = prim;
                        AskedCount = AskedCount + 1;

                        GraphABC.GraphABC.Font().Size = 18;
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        SysConsts.Str(QuestionNumber, ref QuestionNumberText);
                        GraphABC.GraphABC.SetPenColor(Color.Green);

                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawCircle(55, 55, 30);
                        GraphABC.GraphABC.FillCircle(55, 55, 30);
                        GraphABC.GraphABC.TextOut(37, 37, QuestionNumberText);
                        GraphABC.GraphABC.DrawCircle(745, 55, 30);

                        GraphABC.GraphABC.DrawCircle(250, 55, 30);
                        GraphABC.GraphABC.FillCircle(250, 55, 30);
                        GraphABC.GraphABC.TextOut(235, 37, "20");

                        GraphABC.GraphABC.Font().Size = 11;
                        GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
                        GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
                        GraphABC.GraphABC.Font().Size = 14;
                        GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
                        GraphABC.GraphABC.Font().Color = Color.Black;
                        GraphABC.GraphABC.Font().Size = 11;
                        // The topic title is split over two lines at a fixed character position so
                        // it fits the 200-pixel title box. Copy returns only what exists, so a
                        // shorter title leaves the second line empty.
                        GraphABC.GraphABC.TextOut(330, 50, SysConsts.Copy(tema.NullBasedArray[schet2 - 1], 1, 22));
                        GraphABC.GraphABC.TextOut(330, 70, SysConsts.Copy(tema.NullBasedArray[schet2 - 1], 23, 30));
                        GraphABC.GraphABC.SetPenColor(Color.Blue);
                        GraphABC.GraphABC.SetPenWidth(3);
                        // The title box reaches y 95 so it encloses both title lines.
                        GraphABC.GraphABC.DrawRectangle(320, 48, 535, 95);

                        GraphABC.GraphABC.Font().Size = 80;
                        GraphABC.GraphABC.Font().Color = Color.Blue;

                        GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
                        GraphABC.GraphABC.SetPenColor(Color.Red);
                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
                        GraphABC.GraphABC.TextOut(130, 180, prim);

                        TypedAnswer = "";
                        LastKeyChar = SysConsts.Chr(248);
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
                        GraphABC.GraphABC.Font().Color = Color.DarkGreen;
                        GraphABC.GraphABC.Font().Size = 35;
                        GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
                        GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
                        GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
                        GraphABC.GraphABC.SetPenWidth(3);
                        while ((SysConsts.Ord(LastKeyChar) != 13) || (SysConsts.Length(TypedAnswer) == 0))
                        {
                            GraphABC.GraphABC.Font().Color = Color.DarkBlue;
                            GraphABC.GraphABC.Font().Size = 40;

                            int code = SysConsts.Ord(LastKeyChar);
                            switch (code)
                            {
                                // Backspace
                                case 8:
                                    if (SysConsts.Length(TypedAnswer) > 0)
                                        SysConsts.Delete(ref TypedAnswer, SysConsts.Length(TypedAnswer), 1);
                                    GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);

                                    GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);

                                    LastKeyChar = SysConsts.Chr(249);
                                    break;
                                // esc
                                case 27:
                                    QuestionNumber = 100;

                                    TypedAnswer = "-1234567890000000";
                                    LastKeyChar = SysConsts.Chr(13);
                                    AnswerResult = 0;
                                    break;
                                default:
                                    //0 1 2 3 4 5 6 7 8 9
                                    if (code >= 48 && code <= 57)
                                    {
                                        // Answers here are 10..50, so two-digit answers allow up
                                        // to three typed digits.
                                        if ((SysConsts.Length(TypedAnswer) >= 0) && (SysConsts.Length(TypedAnswer) <= SysConsts.Length(AnswerText)))
                                            TypedAnswer = TypedAnswer + LastKeyChar;

                                        GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);
                                        LastKeyChar = SysConsts.Chr(249);
                                    }
                                    break;
                            }
                            SysConsts.Sleep(SysConsts.Random(10));
                        }

                        if (TypedAnswer != "-1234567890000000") AnswerResult = otvet(AnswerText, TypedAnswer, prim);

                        // Twenty questions, so each correct answer is worth 10 / 20 = 0.5.
                        otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + (AnswerResult / 20d) * ball;
                        // Example: 13 correct answers give 13 × 0.5 = 6.5.
                        SysConsts.Str(SysConsts.Round(otm.NullBasedArray[schet] * 10) / 10d, ref ScoreText);
                        GraphABC.GraphABC.FillCircle(745, 55, 30);
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        GraphABC.GraphABC.Font().Size = 20;
                        GraphABC.GraphABC.TextOut(725, 37, ScoreText);

                        QuestionNumber = QuestionNumber + 1;
                        GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
                        LastKeyChar = SysConsts.Chr(249);
                    }

                    ShowResultTable(schet2);

                    GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                    SelectedItem = 1;

                    MenuChoice = menu_per(4);
                    while (SysConsts.Ord(LastKeyChar) != 13)
                    {
                        SysConsts.Sleep(100);
                        if ((key_old == 40) || (key_old == 38)) MenuChoice = menu_per(4);
                        key_old = 20;
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 255 + WindowOffsetY) && (MouseY < 290 + WindowOffsetY) && (SelectedItem != 1))
                        { SelectedItem = 1; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 305 + WindowOffsetY) && (MouseY < 340 + WindowOffsetY) && (SelectedItem != 2))
                        { SelectedItem = 2; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 355 + WindowOffsetY) && (MouseY < 390 + WindowOffsetY) && (SelectedItem != 3))
                        { SelectedItem = 3; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 405 + WindowOffsetY) && (MouseY < 440 + WindowOffsetY) && (SelectedItem != 4))
                        { SelectedItem = 4; MouseState = 5; MenuChoice = menu_per(4); }
                    }

                    if (MenuChoice == 2 || MenuChoice == 3)
                    {
                        schet_rez.NullBasedArray[schet - 1] = "";
                        // Example: a score of 6.5 becomes Round(65) = 65 characters at entry 55.
                        int saveCount = SysConsts.Trunc(SysConsts.Round(otm.NullBasedArray[schet] * 10));
                        for (SaveCounter = 1; SaveCounter <= saveCount; SaveCounter++)
                            schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + (char)SysConsts.Random(65, 200);

                        SysConsts.Str(SysConsts.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
                        rez_save();
                    }
                    if (MenuChoice == 3 || MenuChoice == 4) break;
                }
                else if (MenuChoice == 11)
                {
                    // Topic 11 uses schet 57 and schet2 11. Its entry is index 56.
                    schet = 57;
                    otm.NullBasedArray[schet] = 0; schet2 = 11; tema.NullBasedArray[schet2 - 1] = "Деление многозначных на однозначные";
                    LastKeyChar = SysConsts.Chr(249);
                    DrawWindowFrame();
                    ResetQuestionHistory();

                    flag = 0;
                    AskedCount = 1;
                    QuestionNumber = 1;
                    // Ten questions. The wide quotient range makes repeats rare.
                    while (QuestionNumber <= 10)
                    {
                        do
                        {
                            flag = 0;
                            Divisor = SysConsts.Random(2, 9);
                            // Quotient up to 9999 and divisor up to 9 give dividends of up to five
                            // digits. The question is drawn further left, at x 60, to fit.
                            Quotient = SysConsts.Random(100, 9999);
                            SysConsts.Str(Divisor, ref DivisorText);
                            // Example: Divisor 7 and Quotient 1234 give "8638 : 7=?" with answer
                            // 1234.
                            SysConsts.Str(Quotient * Divisor, ref stry);
                            prim = stry + " : " + DivisorText + "=?";
                            for (CheckIndex = 1; CheckIndex <= AskedCount; CheckIndex++)
                            {
                                if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                            }
                        } while (flag != 0);
                        Answer = Quotient;
                        SysConsts.Str(Answer, ref AnswerText);
                        prim1.NullBasedArray[AskedCount - 1] = prim;
                        AskedCount = AskedCount + 1;

                        GraphABC.GraphABC.Font().Size = 18;
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        SysConsts.Str(QuestionNumber, ref QuestionNumberText);
                        GraphABC.GraphABC.SetPenColor(Color.Green);

                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawCircle(55, 55, 30);
                        GraphABC.GraphABC.FillCircle(55, 55, 30);
                        GraphABC.GraphABC.TextOut(37, 37, QuestionNumberText);
                        GraphABC.GraphABC.DrawCircle(745, 55, 30);

                        GraphABC.GraphABC.DrawCircle(250, 55, 30);
                        GraphABC.GraphABC.FillCircle(250, 55, 30);
                        GraphABC.GraphABC.TextOut(235, 37, "10");

                        GraphABC.GraphABC.Font().Size = 11;
                        GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
                        GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
                        GraphABC.GraphABC.Font().Size = 14;
                        GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
                        GraphABC.GraphABC.Font().Color = Color.Black;
                        GraphABC.GraphABC.Font().Size = 11;
                        // This title is split after 21 characters, and the second line takes up to
                        // 20 more.
                        GraphABC.GraphABC.TextOut(330, 50, SysConsts.Copy(tema.NullBasedArray[schet2 - 1], 1, 21));
                        GraphABC.GraphABC.TextOut(330, 70, SysConsts.Copy(tema.NullBasedArray[schet2 - 1], 22, 20));
                        GraphABC.GraphABC.SetPenColor(Color.Blue);
                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawRectangle(320, 48, 535, 95);

                        GraphABC.GraphABC.Font().Size = 80;
                        GraphABC.GraphABC.Font().Color = Color.Blue;

                        GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
                        GraphABC.GraphABC.SetPenColor(Color.Red);
                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
                        GraphABC.GraphABC.TextOut(60, 180, prim);

                        TypedAnswer = "";
                        LastKeyChar = SysConsts.Chr(248);
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
                        GraphABC.GraphABC.Font().Color = Color.DarkGreen;
                        GraphABC.GraphABC.Font().Size = 35;
                        GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
                        GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
                        GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
                        GraphABC.GraphABC.SetPenWidth(3);
                        while ((SysConsts.Ord(LastKeyChar) != 13) || (SysConsts.Length(TypedAnswer) == 0))
                        {
                            GraphABC.GraphABC.Font().Color = Color.DarkBlue;
                            GraphABC.GraphABC.Font().Size = 40;

                            int code = SysConsts.Ord(LastKeyChar);
                            switch (code)
                            {
                                // Backspace
                                case 8:
                                    if (SysConsts.Length(TypedAnswer) > 0)
                                        SysConsts.Delete(ref TypedAnswer, SysConsts.Length(TypedAnswer), 1);
                                    GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);

                                    GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);

                                    LastKeyChar = SysConsts.Chr(249);
                                    break;
                                // esc
                                case 27:
                                    QuestionNumber = 100;

                                    TypedAnswer = "-1234567890000000";
                                    LastKeyChar = SysConsts.Chr(13);
                                    AnswerResult = 0;
                                    break;
                                default:
                                    //0 1 2 3 4 5 6 7 8 9
                                    if (code >= 48 && code <= 57)
                                    {
                                        // Answers run from three to four digits, so up to four or
                                        // five digits can be typed.
                                        if ((SysConsts.Length(TypedAnswer) >= 0) && (SysConsts.Length(TypedAnswer) <= SysConsts.Length(AnswerText)))
                                            TypedAnswer = TypedAnswer + LastKeyChar;

                                        GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);
                                        LastKeyChar = SysConsts.Chr(249);
                                    }
                                    break;
                            }
                            SysConsts.Sleep(SysConsts.Random(10));
                        }

                        if (TypedAnswer != "-1234567890000000") AnswerResult = otvet(AnswerText, TypedAnswer, prim);

                        // Ten questions at 1.0 each, as in topics 1..8.
                        otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + (AnswerResult / 10d) * ball;
                        SysConsts.Str(SysConsts.Round(otm.NullBasedArray[schet] * 10) / 10d, ref ScoreText);
                        GraphABC.GraphABC.FillCircle(745, 55, 30);
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        GraphABC.GraphABC.Font().Size = 20;
                        GraphABC.GraphABC.TextOut(725, 37, ScoreText);

                        QuestionNumber = QuestionNumber + 1;
                        GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
                        LastKeyChar = SysConsts.Chr(249);
                    }

                    ShowResultTable(schet2);

                    GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                    SelectedItem = 1;

                    MenuChoice = menu_per(4);
                    while (SysConsts.Ord(LastKeyChar) != 13)
                    {
                        SysConsts.Sleep(100);
                        if ((key_old == 40) || (key_old == 38)) MenuChoice = menu_per(4);
                        key_old = 20;
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 255 + WindowOffsetY) && (MouseY < 290 + WindowOffsetY) && (SelectedItem != 1))
                        { SelectedItem = 1; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 305 + WindowOffsetY) && (MouseY < 340 + WindowOffsetY) && (SelectedItem != 2))
                        { SelectedItem = 2; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 355 + WindowOffsetY) && (MouseY < 390 + WindowOffsetY) && (SelectedItem != 3))
                        { SelectedItem = 3; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 405 + WindowOffsetY) && (MouseY < 440 + WindowOffsetY) && (SelectedItem != 4))
                        { SelectedItem = 4; MouseState = 5; MenuChoice = menu_per(4); }
                    }

                    if (MenuChoice == 2 || MenuChoice == 3)
                    {
                        schet_rez.NullBasedArray[schet - 1] = "";
                        // Example: 8 correct answers give 8.0 and 80 characters at entry 56.
                        int saveCount = SysConsts.Trunc(SysConsts.Round(otm.NullBasedArray[schet] * 10));
                        for (SaveCounter = 1; SaveCounter <= saveCount; SaveCounter++)
                            schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + (char)SysConsts.Random(65, 200);

                        SysConsts.Str(SysConsts.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
                        rez_save();
                    }
                    if (MenuChoice == 3 || MenuChoice == 4) break;
                }
                else if (MenuChoice == 12)
                {
                    // Topic 12 uses schet 58 and schet2 12. Its entry is index 57, the last one
                    // znach shows.
                    schet = 58;
                    otm.NullBasedArray[schet] = 0; schet2 = 12; tema.NullBasedArray[schet2 - 1] = "Деление многозначных на двузначные";
                    LastKeyChar = SysConsts.Chr(249);
                    DrawWindowFrame();
                    ResetQuestionHistory();

                    flag = 0;
                    AskedCount = 1;
                    QuestionNumber = 1;
                    // Ten questions, with divisors from 10 to 99.
                    while (QuestionNumber <= 10)
                    {
                        do
                        {
                            flag = 0;
                            // Both the divisor and the quotient can be two-digit, so the dividend
                            // ranges from 20 to 9801.
                            Divisor = SysConsts.Random(10, 99);
                            Quotient = SysConsts.Random(2, 99);
                            SysConsts.Str(Divisor, ref DivisorText);
                            SysConsts.Str(Quotient * Divisor, ref stry);
                            // Example: Divisor 23 and Quotient 45 give "1035 : 23=?" with answer
                            // 45.
                            prim = stry + " : " + DivisorText + "=?";
                            for (CheckIndex = 1; CheckIndex <= AskedCount; CheckIndex++)
                            {
                                if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                            }
                        } while (flag != 0);
                        Answer = Quotient;
                        SysConsts.Str(Answer, ref AnswerText);
                        prim1.NullBasedArray[AskedCount - 1] = prim;
                        AskedCount = AskedCount + 1;

                        GraphABC.GraphABC.Font().Size = 18;
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        SysConsts.Str(QuestionNumber, ref QuestionNumberText);
                        GraphABC.GraphABC.SetPenColor(Color.Green);

                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawCircle(55, 55, 30);
                        GraphABC.GraphABC.FillCircle(55, 55, 30);
                        GraphABC.GraphABC.TextOut(37, 37, QuestionNumberText);
                        GraphABC.GraphABC.DrawCircle(745, 55, 30);

                        GraphABC.GraphABC.DrawCircle(250, 55, 30);
                        GraphABC.GraphABC.FillCircle(250, 55, 30);
                        GraphABC.GraphABC.TextOut(235, 37, "10");

                        GraphABC.GraphABC.Font().Size = 11;
                        GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
                        GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
                        GraphABC.GraphABC.Font().Size = 14;
                        GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
                        GraphABC.GraphABC.Font().Color = Color.Black;
                        GraphABC.GraphABC.Font().Size = 11;
                        GraphABC.GraphABC.TextOut(330, 50, SysConsts.Copy(tema.NullBasedArray[schet2 - 1], 1, 21));
                        GraphABC.GraphABC.TextOut(330, 70, SysConsts.Copy(tema.NullBasedArray[schet2 - 1], 22, 20));
                        GraphABC.GraphABC.SetPenColor(Color.Blue);
                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawRectangle(320, 48, 535, 95);

                        GraphABC.GraphABC.Font().Size = 80;
                        GraphABC.GraphABC.Font().Color = Color.Blue;

                        GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
                        GraphABC.GraphABC.SetPenColor(Color.Red);
                        GraphABC.GraphABC.SetPenWidth(3);
                        GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
                        GraphABC.GraphABC.TextOut(60, 180, prim);

                        TypedAnswer = "";
                        LastKeyChar = SysConsts.Chr(248);
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
                        GraphABC.GraphABC.Font().Color = Color.DarkGreen;
                        GraphABC.GraphABC.Font().Size = 35;
                        GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
                        GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
                        GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
                        GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
                        GraphABC.GraphABC.SetPenWidth(3);
                        while ((SysConsts.Ord(LastKeyChar) != 13) || (SysConsts.Length(TypedAnswer) == 0))
                        {
                            GraphABC.GraphABC.Font().Color = Color.DarkBlue;
                            GraphABC.GraphABC.Font().Size = 40;

                            int code = SysConsts.Ord(LastKeyChar);
                            switch (code)
                            {
                                // Backspace
                                case 8:
                                    if (SysConsts.Length(TypedAnswer) > 0)
                                        SysConsts.Delete(ref TypedAnswer, SysConsts.Length(TypedAnswer), 1);
                                    GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);

                                    GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);

                                    LastKeyChar = SysConsts.Chr(249);
                                    break;
                                // esc
                                case 27:
                                    QuestionNumber = 100;

                                    TypedAnswer = "-1234567890000000";
                                    LastKeyChar = SysConsts.Chr(13);
                                    AnswerResult = 0;
                                    break;
                                default:
                                    //0 1 2 3 4 5 6 7 8 9
                                    if (code >= 48 && code <= 57)
                                    {
                                        // Answers are 2..99, so a one-digit answer allows two
                                        // typed digits and a two-digit answer allows three.
                                        if ((SysConsts.Length(TypedAnswer) >= 0) && (SysConsts.Length(TypedAnswer) <= SysConsts.Length(AnswerText)))
                                            TypedAnswer = TypedAnswer + LastKeyChar;

                                        GraphABC.GraphABC.TextOut(460, 395, TypedAnswer);
                                        LastKeyChar = SysConsts.Chr(249);
                                    }
                                    break;
                            }
                            SysConsts.Sleep(SysConsts.Random(10));
                        }

                        if (TypedAnswer != "-1234567890000000") AnswerResult = otvet(AnswerText, TypedAnswer, prim);

                        // Ten questions, so each correct answer adds 1.0.
                        otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + (AnswerResult / 10d) * ball;
                        SysConsts.Str(SysConsts.Round(otm.NullBasedArray[schet] * 10) / 10d, ref ScoreText);
                        GraphABC.GraphABC.FillCircle(745, 55, 30);
                        GraphABC.GraphABC.Font().Color = Color.Red;
                        GraphABC.GraphABC.Font().Size = 20;
                        GraphABC.GraphABC.TextOut(725, 37, ScoreText);

                        QuestionNumber = QuestionNumber + 1;
                        GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
                        LastKeyChar = SysConsts.Chr(249);
                    }

                    ShowResultTable(schet2);

                    GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                    SelectedItem = 1;

                    MenuChoice = menu_per(4);
                    while (SysConsts.Ord(LastKeyChar) != 13)
                    {
                        SysConsts.Sleep(100);
                        if ((key_old == 40) || (key_old == 38)) MenuChoice = menu_per(4);
                        key_old = 20;
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 255 + WindowOffsetY) && (MouseY < 290 + WindowOffsetY) && (SelectedItem != 1))
                        { SelectedItem = 1; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 305 + WindowOffsetY) && (MouseY < 340 + WindowOffsetY) && (SelectedItem != 2))
                        { SelectedItem = 2; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 355 + WindowOffsetY) && (MouseY < 390 + WindowOffsetY) && (SelectedItem != 3))
                        { SelectedItem = 3; MouseState = 5; MenuChoice = menu_per(4); }
                        if ((MouseX > 280 + WindowOffsetX) && (MouseX < 550 + WindowOffsetX) && (MouseY > 405 + WindowOffsetY) && (MouseY < 440 + WindowOffsetY) && (SelectedItem != 4))
                        { SelectedItem = 4; MouseState = 5; MenuChoice = menu_per(4); }
                    }

                    if (MenuChoice == 2 || MenuChoice == 3)
                    {
                        schet_rez.NullBasedArray[schet - 1] = "";
                        // Entry 57 receives Round(score × 10) characters, for example 70 for a
                        // score of 7.0.
                        int saveCount = SysConsts.Trunc(SysConsts.Round(otm.NullBasedArray[schet] * 10));
                        for (SaveCounter = 1; SaveCounter <= saveCount; SaveCounter++)
                            schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + (char)SysConsts.Random(65, 200);

                        SysConsts.Str(SysConsts.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
                        rez_save();
                    }
                    // Same exit rule as the other topics, written as the complement: anything
                    // other than choices 1 and 2 ends the program.
                    if (MenuChoice != 1 && MenuChoice != 2) break;
                }
            }

            // Repaints the framed area for the closing screen, whichever exit path led here.
            DrawWindowFrame();

            GraphABC.GraphABC.Font().Color = Color.Red;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
            GraphABC.GraphABC.Font().Size = 70;
            GraphABC.GraphABC.TextOut(200, 220, "К О Н Е Ц");

            // The closing text stays for two seconds before the next program is started.
            SysConsts.Sleep(2000);
            // Starts the executable mat1-4-1.exe from the working directory before closing this
            // window.
            SysConsts.Exec("mat1-4-1.exe");
            // Closes the GraphABC window once the exit screen and the Exec call are done.
            GraphABC.GraphABC.CloseWindow();
        }

        /// <summary>
        /// Empty strings avoid null text on first drawing. The lists are created only once, so a
        /// repeated call keeps the scores already loaded.
        /// </summary>
        public static void InitializeState()
        {
            ResultText = "";
            ScoreText = "";
            DivisorText = "";
            stry = "";
            TopicNumberText = "";
            TypedAnswer = "";
            AnswerText = "";
            prim = "";
            QuestionNumberText = "";
            // TextFileInit prepares both handles. zebra, rez_load and rez_save only Assign and
            // open them.
            SysConsts.TextFileInit(ref KeyFile);
            SysConsts.TextFileInit(ref ResultFile);
            // schet_rez receives the 300 lines from rez_load, and the topic sessions write their
            // saved strings into it.
            if (schet_rez == null) schet_rez = new ResultTextList();
            if (otm_rez == null) otm_rez = new ResultScoreList();
            if (otm_rezS == null) otm_rezS = new ResultScoreTextList();
            if (tema == null) tema = new TopicList();
            // prim1 uses the same list type as tema. It holds the problem history that
            // ResetQuestionHistory clears in 100 entries.
            if (prim1 == null) prim1 = new TopicList();
            // otm holds the per-topic scores. RunTest writes only indexes 47..58, and
            // ShowResultTable reads them as 46 + row.
            if (otm == null) otm = new ScoreList();
        }
    }
}
