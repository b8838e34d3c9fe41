/*
 * Runs the start screen of a school math trainer drawn with GraphABC. It first loops until the key
 * file matches a code derived from the processor ID. It then shows a title screen whose step count
 * comes from saved results and drives a three-item menu and a fourteen-item menu. The keyboard and
 * mouse handlers only write shared static fields (PressedChar, key_old, SelectedMenuItem,
 * MouseX/MouseY, LastMouseAction), and the polling loops in RunMainLoop read those fields to
 * redraw or confirm a choice. EnsureRuntimeInitialized and InitializeData have to run before
 * RunMainLoop, because the main loop uses the arrays and file variables they prepare.
 */
using System;
using System.Management;
using System.Collections;
using GraphABC;
using PABCSystem;

namespace MathTraining
{
    [PABCSystemType]
    public partial class MathTrainer
    {
        /// <summary>
        /// Shared menu and input state. SelectedMenuItem is the 1-based highlighted item, and max
        /// is the item count of the menu drawn last, which KeyDown uses for wrapping. key_old keeps
        /// the last key code until a polling loop consumes it. LastMouseAction is set to 5 when
        /// hovering changes the highlight, which arms the next left click. WindowOffsetX/Y hold the
        /// shift of the 800x600 layout inside the maximized window.
        /// </summary>
        public static int key_old, SelectedMenuItem, max, MainMenuChoice, PersonalMenuChoice, MouseX, MouseY, LastMouseAction, WindowOffsetX, WindowOffsetY, CompletedSteps;
        public static string OutputText, ssum1, StepsWord;
        public static Text KeyFile, ResultFile;
        /// <summary>
        /// Event handlers write this field and busy-wait loops read it. volatile keeps each loop
        /// read from being cached. Code 13 (Enter) ends a wait. Code 249 or 255 is written
        /// beforehand as a neutral value, so an earlier Enter cannot end the next wait.
        /// </summary>
        public static volatile char PressedChar;
        public static Picture Pict3, Pict2;
        public static double sum;
        
        /// <summary>
        /// Stores the pointer position for the hover tests in RunMainLoop. A left button press (mb
        /// 1) acts as Enter only while LastMouseAction is 5, that is, after hovering has just moved
        /// the highlight. Because the flag is then reset to 0, a later click does nothing until
        /// hovering selects a different item.
        /// </summary>
        public static void MouseDown(int x, int y, int mb)
        {
            // Moves the GraphABC pen's current position to the pointer; nothing else in this class
            // draws from that position.
            GraphABC.GraphABC.MoveTo(x, y);
            MouseX = x;MouseY = y;
            if (mb == 1 & LastMouseAction == 5) PressedChar = PABCSystem.PABCSystem.Chr(13);
            LastMouseAction = 0;
        }
        
        /// <summary>
        /// Updates the pointer position that the polling loops compare against each item rectangle;
        /// it never selects or confirms anything itself.
        /// </summary>
        public static void MouseMove(int x, int y, int mb)
        {
            GraphABC.GraphABC.MoveTo(x, y);
            MouseX = x;MouseY = y;
            
        }
        
        /// <summary>
        /// Blanks entries 1 to 100 of prim1. Each value is passed through ClipShortString with
        /// limit 80, so it is stored as a short string. The counter is a byte, and the loop breaks
        /// before incrementing once i reaches last, so i never goes past 100.
        /// </summary>
        public static void ClearQuestionBank()
        {
            byte i, last;
            last = 100;
            i = 1;
            if (i <= last)
                while (true)
                {
                    prim1.NullBasedArray[i-1] = PABCSystem.PABCSystem.ClipShortString("", 80);
                    if (i >= last) break;
                    i += 1;
                }
            
        }
        
        /// <summary>
        /// Redraws the fixed window chrome: a title, a thick red outer rectangle at 1..799 and
        /// 1..599, and a green inner one at 10..790 and 10..590, over a hatched light-blue fill,
        /// and then locks the window size. It leaves the brush hatched and the pen width at 10, so
        /// callers that fill menu boxes set a solid brush after calling it.
        /// </summary>
        public static void DrawWindowFrame()
        {
            GraphABC.GraphABC.SetWindowTitle("Математика 1-4. Авторы: Петров Иван Сергеевич, Петрова Анна Викторовна, 2024 год");
            GraphABC.GraphABC.CenterWindow();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Red);GraphABC.GraphABC.SetPenWidth(10);
            GraphABC.GraphABC.Rectangle(1, 1, 799, 599);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Green);
            GraphABC.GraphABC.Rectangle(10, 10, 790, 590);
            GraphABC.GraphABC.SetWindowIsFixedSize(true);
        }
        
        /// <summary>
        /// Handles standard virtual-key codes: 38 (up) moves the highlight up and 40 (down) moves
        /// it down, while 39 (right) and all other keys leave it unchanged. Every code is still
        /// stored in key_old, and the polling loop redraws the menu only when that code is 38 or
        /// 40.
        /// </summary>
        public static void KeyDown(int Key1)
        {
            switch (Key1)
            {
                case 39: break;
                case 38: {
                        SelectedMenuItem -= 1;
                    break;
                }
                case 40: {
                        SelectedMenuItem += 1;
                    break;
                }
            }
            key_old = Key1;
            // Wraps the highlight within 1..max. With max 3, pressing down on item 3 gives 4,
            // which becomes 1, and pressing up on item 1 gives 0, which becomes 3.
            if (SelectedMenuItem > max) SelectedMenuItem = 1;if (SelectedMenuItem == 0) SelectedMenuItem = max;
        }
        
        /// <summary>
        /// Stores the typed character; the polling and wait loops end only when it is Enter (code
        /// 13).
        /// </summary>
        public static void Keypress(char Key)
        {
            PressedChar = Key;
        }
        
        /// <summary>
        /// Draws a paged table of rows 1..rezult: the row number, the tema text and the otm mark
        /// rounded to one decimal, with the row's y position at row*40. Items 1 to 12 take rows 1
        /// to 12. Item 13 (i % 13 == 0) is drawn in row 13, after which the code waits for Enter
        /// and starts a new page at row 1, so each page holds 13 items. A final row shows sum
        /// divided by i, rounded to one decimal.
        /// </summary>
        public static void ShowResultsTable(int rezult)
        {
            sum = 0;DrawWindowFrame();
            int row  = 1;GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
            GraphABC.GraphABC.Font().Color=System.Drawing.Color.Black;
            GraphABC.GraphABC.Font().Size=11;GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
            GraphABC.GraphABC.TextOut(335,19," Таблица   результатов ");
            int i, last, step;
            last = rezult;
            step = 1;
            i = step;
            if (i <= last)
                while (true)
                {
                    // The two branches draw the same cells. Only the else branch, taken for i =
                    // 13, 26, 39 and so on, ends the page, and it does not advance row, because
                    // row is reset to 1 afterwards.
                    if (i % 13 != 0)
                    {
                        GraphABC.GraphABC.Font().Size=14;
                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                        GraphABC.GraphABC.Font().Color=System.Drawing.Color.Yellow;
                        PABCSystem.PABCSystem.Str(i, ref OutputText);
                        GraphABC.GraphABC.FillRoundRect(150,row * 40,190,30+row * 40, 10, 10);
                        GraphABC.GraphABC.TextOut(160,4+row * 40, OutputText);
                        GraphABC.GraphABC.FillRoundRect(200,row * 40,650,30+row *40, 10, 10);
                        GraphABC.GraphABC.TextOut(210,4+row * 40, tema.NullBasedArray[i-1]);
                        // One-decimal rounding: for a mark of 4.46, 44.6 rounds to 45, and 45 /
                        // 10.0 gives 4.5.
                        PABCSystem.PABCSystem.Str((PABCSystem.PABCSystem.Round(otm.NullBasedArray[i-1] * 10) / 10.0), ref OutputText);
                        GraphABC.GraphABC.FillRoundRect(660,row * 40,720,30+row * 40, 10, 10);
                        GraphABC.GraphABC.TextOut(670,4+row * 40, OutputText);
                        row += 1;
                        sum += otm.NullBasedArray[i-1];
                    }
                    else
                    {
                        GraphABC.GraphABC.Font().Size=14;
                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                        GraphABC.GraphABC.Font().Color=System.Drawing.Color.Yellow;
                        PABCSystem.PABCSystem.Str(i, ref OutputText);
                        GraphABC.GraphABC.FillRoundRect(150,row * 40,190,30+row * 40, 10, 10);
                        GraphABC.GraphABC.TextOut(160,4+row * 40, OutputText);
                        GraphABC.GraphABC.FillRoundRect(200,row * 40,650,30+row *40, 10, 10);
                        GraphABC.GraphABC.TextOut(210,4+row * 40, tema.NullBasedArray[i-1]);
                        PABCSystem.PABCSystem.Str((PABCSystem.PABCSystem.Round(otm.NullBasedArray[i-1] * 10) / 10.0), ref OutputText);
                        GraphABC.GraphABC.FillRoundRect(660,row * 40,720,30+row * 40, 10, 10);
                        GraphABC.GraphABC.TextOut(670,4+row * 40, OutputText);
                        sum += otm.NullBasedArray[i-1];
                        // Neutralizes PressedChar before showing the prompt, so an Enter pressed
                        // earlier cannot skip this page.
                        PressedChar = PABCSystem.PABCSystem.Chr(249);
                        GraphABC.GraphABC.Font().Size=13;
                        GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                        GraphABC.GraphABC.TextOut(220,555," Для продолжения нажмите клавишу ENTER ");
                        // Spins without sleeping until Keypress or an armed mouse click sets
                        // PressedChar to 13.
                        while (true)
                        {
                            if (PABCSystem.PABCSystem.Ord(PressedChar) == 13) break;
                        }
                        
                        // Starts the next page: it clears PressedChar again, resets row to 1,
                        // redraws the frame and re-enables the solid brush that DrawWindowFrame
                        // replaced with hatching.
                        PressedChar = PABCSystem.PABCSystem.Chr(249);row = 1;DrawWindowFrame();GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.DarkGreen);
                        GraphABC.GraphABC.Font().Color=System.Drawing.Color.Yellow;
                        GraphABC.GraphABC.Font().Size=12;GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                        GraphABC.GraphABC.TextOut(345,19," Таблица   результатов ");
                    }
                    if (i >= last) break;
                    i += step;
                }
            
            GraphABC.GraphABC.Font().Size=14;
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.DarkGreen);
            GraphABC.GraphABC.Font().Color=System.Drawing.Color.Yellow;
            GraphABC.GraphABC.FillRoundRect(200,row * 40,620,30+row *40, 10, 10);
            GraphABC.GraphABC.TextOut(210,4+row * 40,"Средняя отметка за урок:");
            // After the loop, i equals rezult, so the result is the mean mark rounded to one
            // decimal. For marks 4.5, 5 and 3.5, 13 / 3 * 10 = 43.3, which rounds to 43 and gives
            // 4.3. If rezult is below 1, the loop is skipped, i stays 1 and sum stays 0, so 0 is
            // shown.
            sum = PABCSystem.PABCSystem.Round(sum / i * 10) / 10.0;
            PABCSystem.PABCSystem.Str(sum, ref OutputText);
            GraphABC.GraphABC.FillRoundRect(630,row * 40,680,30+row * 40, 10, 10);
            GraphABC.GraphABC.TextOut(640,4+row * 40, OutputText);
            // Clears PressedChar again before the final wait, so the Enter that closed the last
            // page does not also dismiss the average row.
            PressedChar = PABCSystem.PABCSystem.Chr(249);
            GraphABC.GraphABC.Font().Size=13;
            GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
            GraphABC.GraphABC.TextOut(220,560," Для продолжения нажмите клавишу ENTER ");
            while (true)
            {
                if (PABCSystem.PABCSystem.Ord(PressedChar) == 13) break;
            }
            
            PressedChar = PABCSystem.PABCSystem.Chr(249);DrawWindowFrame();
        }
        
        /// <summary>
        /// Builds the machine code shown on the registration screen. It reads ProcessorID from the
        /// WMI Win32_Processor class, keeping the value of the last instance enumerated. It then
        /// sums the square of each character code times its 1-based position. For "AB" this gives
        /// 65²·1 + 66²·2 = 4225 + 8712 = 12937, returned as "12937". With no instances, the ID
        /// stays empty and the result is "0".
        /// </summary>
        public static string ser_nomer()
        {
            string result  = "";
            ManagementObjectCollection processors ;
            ManagementObjectSearcher searcher;
            string processorId  = "";
            string serialText  = "";
            long i;
            long checksum  = 0;
            processors = null;
            searcher = new ManagementObjectSearcher("Select * From Win32_processor");
            processors = searcher.Get();
            processorId = "";
            ManagementObjectCollection collection = processors;
            ManagementObject processor;
            IEnumerator enumerator = ((IEnumerable)(collection)).GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    processor = (ManagementObject)(enumerator.Current);
                    // Each instance overwrites processorId. A null property value would throw at
                    // ToString.
                    processorId = processor["ProcessorID"].ToString();
                }
            }
            finally
            {
                enumerator = null;
            }
            long length = PABCSystem.PABCSystem.Length(processorId);
            i = 1;
            if (i <= length)
                while (true)
                {
                    // Squaring the character code and weighting it by position makes the sum
                    // depend on both which characters appear and where they appear.
                    checksum += PABCSystem.PABCSystem.Sqr(PABCSystem.PABCSystem.Ord(processorId[(int)(i-1)]))*i;
                    if (i >= length) break;
                    i += 1;
                }
            
            PABCSystem.PABCSystem.Str(checksum, ref serialText);
            result = serialText;
            return result;
        }
        
        /// <summary>
        /// Derives the expected key from the digits of ser_nomer. For each digit n at 1-based
        /// position i, the term is ((n+i)²)²·i² when n is even and (n+i)³ + i² when n is odd, and
        /// each term's square is added to j. For serial "12": digit 1 gives 2³+1 = 9, adding 81;
        /// digit 2 gives 4⁴·4 = 1024, adding 1048576; the key is "1048657".
        /// </summary>
        public static string purgen()
        {
            string result  = "";
            long i = default, n = default, j;
            int code = default;
            string keyText  = "";
            string serial  = "";
            serial = ser_nomer();
            j = 0;
            long length = PABCSystem.PABCSystem.Length(serial);
            i = 1;
            if (i <= length)
            {
                while (true)
                {
                    // Val parses one character of the decimal serial, so n is a single digit 0–9.
                    // code receives the position of a parse error and is not checked.
                    PABCSystem.PABCSystem.Val(Convert.ToString(serial[(int)(i-1)]), ref n, ref code);
                    if (n % 2 == 0)
                        n = PABCSystem.PABCSystem.Sqr(PABCSystem.PABCSystem.Sqr(n+i)) * PABCSystem.PABCSystem.Sqr(i);
                    else
                        n = PABCSystem.PABCSystem.Sqr(n+i) * (n+i)+PABCSystem.PABCSystem.Sqr(i);
                    j += PABCSystem.PABCSystem.Sqr(n);
                    if (i >= length) break;
                    i += 1;
                }
                
            }
            PABCSystem.PABCSystem.Str(j, ref keyText);
            result = keyText;
            return result;
        }
        
        /// <summary>
        /// Licence gate. It reads the first line of mat.key, compares it with purgen(), and returns
        /// only when they are equal. On a mismatch it shows the machine code from ser_nomer with
        /// contact text and reads a line of input. It writes that line back to mat.key, shows a
        /// confirmation for two seconds, and repeats the comparison against the newly entered
        /// value.
        /// </summary>
        public static void zebra()
        {
            string s  = "";
            string s1  = "";
            GraphABC.GraphABC.SetFontName("Times New Roman");
            PABCSystem.PABCSystem.Assign(KeyFile, "mat.key");
            PABCSystem.PABCSystem.Reset(KeyFile);
            PABCSystem.PABCSystem.Readln(KeyFile, ref s);
            PABCSystem.PABCSystem.Close(KeyFile);
            // The expected key is computed once, so the loop compares each new entry with the same
            // value.
            s1 = purgen();
            while (true)
            {
                if (s == s1) break;
                GraphABC.GraphABC.CenterWindow();
                DrawWindowFrame();
                GraphABC.GraphABC.SetWindowPos(1, 1);
                GraphABC.GraphABC.SetWindowSize(800, 490);
                // Loads the picture resource named "3" and draws it scaled into a 300x240 box at
                // 50,20.
                Pict3 = new Picture("3");
                Pict3.Draw(50, 20, 300, 240);
                GraphABC.GraphABC.Font().Color=System.Drawing.Color.Red;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.Font().Size=30;
                GraphABC.GraphABC.TextOut(375,20,"Начальная");
                GraphABC.GraphABC.TextOut(375,60,"ШКОЛА 1 - 4");
                GraphABC.GraphABC.Font().Size=18;
                GraphABC.GraphABC.TextOut(60,280,"Введите серийный номер Программы!!!");
                GraphABC.GraphABC.TextOut(60,310,"Если у вас его нет, вышлите следующий код");
                GraphABC.GraphABC.Font().Size=25;
                GraphABC.GraphABC.Font().Color=System.Drawing.Color.Blue;
                GraphABC.GraphABC.TextOut(260,340,ser_nomer());
                GraphABC.GraphABC.Font().Size=18;
                GraphABC.GraphABC.Font().Color=System.Drawing.Color.Red;
                GraphABC.GraphABC.TextOut(60,370,"по адресу:  author@mail.example");
                GraphABC.GraphABC.TextOut(60,410,"или телефону: +000(00)0000001");
                GraphABC.GraphABC.TextOut(60,450,"для его приобретения");
                // The typed value becomes both the next comparison input and the new contents of
                // mat.key, so a correct entry is kept for the next start.
                PABCSystem.PABCSystem.Read(ref s);
                PABCSystem.PABCSystem.Readln();
                PABCSystem.PABCSystem.Assign(KeyFile, "mat.key");
                // Rewrite truncates mat.key, so only the latest entry is kept.
                PABCSystem.PABCSystem.Rewrite(KeyFile);
                PABCSystem.PABCSystem.Writeln(KeyFile, s);
                PABCSystem.PABCSystem.Close(KeyFile);
                GraphABC.GraphABC.ClearWindow(System.Drawing.Color.Green);
                DrawWindowFrame();
                GraphABC.GraphABC.Font().Color=System.Drawing.Color.Red;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.Font().Size=30;
                GraphABC.GraphABC.TextOut(160,220,"ФАЙЛ СОЗДАН");
                // Sets PressedChar to the neutral 255, so no stray Enter carries over into the
                // menus.
                PABCSystem.PABCSystem.Sleep(2000);PressedChar = PABCSystem.PABCSystem.Chr(255);
            }
            
        }
        
        /// <summary>
        /// Reads 161 lines from mat1.key into schet_rez and derives each mark as the line length
        /// divided by 10, so a line of 45 characters gives 4.5. The text form of each mark goes
        /// into otm_rezS. The method returns the sum of all marks, which is at most 161 × 10 = 1610
        /// because longer lines are dropped. Each line also draws one block glyph at x = 245+i, so
        /// the glyphs build a loading bar.
        /// </summary>
        public static double rez_load()
        {
            PABCSystem.PABCSystem.Assign(ResultFile, "mat1.key");
            PABCSystem.PABCSystem.Reset(ResultFile);
            int i  = 0;double suma  = 0;
            int count = 161;
            i = 1;
            if (i <= count)
                while (true)
                {
                    PABCSystem.PABCSystem.Readln(ResultFile, ref schet_rez.NullBasedArray[i-1]);
                    // Lines over 100 characters are replaced by an empty string, which caps each
                    // mark at 10.0 and gives such lines a mark of 0.
                    if (PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[i-1]) > 100) schet_rez.NullBasedArray[i-1] = "";
                    otm_rez.NullBasedArray[i-1] = PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[i-1]) / 10.0;
                    PABCSystem.PABCSystem.Str(otm_rez.NullBasedArray[i-1], ref otm_rezS.NullBasedArray[i-1]);
                    GraphABC.GraphABC.SetFontSize(20);GraphABC.GraphABC.TextOut((245+i),150,"▉");
                    suma += otm_rez.NullBasedArray[i-1];
                    if (i >= count) break;
                    i += 1;
                }
            
            PABCSystem.PABCSystem.Close(ResultFile);
            return suma;
        }
        
        /// <summary>
        /// Rewrites mat1.key from schet_rez, one line per entry for entries 1..300. Each line also
        /// draws a red block glyph at x = 245+j as a progress bar.
        /// </summary>
        public static void rez_save()
        {
            PABCSystem.PABCSystem.Assign(ResultFile, "mat1.key");
            PABCSystem.PABCSystem.Rewrite(ResultFile);
            GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Red);int j  = 0;
            int count = 300;
            j = 1;
            if (j <= count)
                while (true)
                {
                    PABCSystem.PABCSystem.Writeln(ResultFile, schet_rez.NullBasedArray[j-1]);
                    GraphABC.GraphABC.TextOut((245+j),150,"▉");
                    if (j >= count) break;
                    j += 1;
                }
            
            PABCSystem.PABCSystem.Close(ResultFile);
        }
        
        /// <summary>
        /// Draws the three-item first menu. Item i fills the rectangle 220..600 by 425+i·40 ..
        /// 460+i·40, so item 1 spans y 465..500, item 2 spans 505..540 and item 3 spans 545..580.
        /// These are the bands used by the hover tests. The highlighted item is drawn yellow with
        /// red text and the others blue with yellow text. The method returns the current
        /// SelectedMenuItem.
        /// </summary>
        public static int menu_per(int mm)
        {
            var punkt = new PersonalMenuLabels();
            punkt.NullBasedArray[0] = "Основные задачи математики 1-4";punkt.NullBasedArray[1] = " Задачи повышенной сложности  ";
            punkt.NullBasedArray[2] = "           Выход из программы             ";
            // Setting max here makes KeyDown wrap the highlight within this menu's item count;
            // callers pass 3, one for each label set above.
            max = mm;GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
            GraphABC.GraphABC.Font().Size=15;GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
            int count = max;
            int i = 1;
            if (i <= count)
                while (true)
                {
                    if (SelectedMenuItem == i)
                    {
                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
                        GraphABC.GraphABC.Font().Color=System.Drawing.Color.Red;
                        GraphABC.GraphABC.FillRoundRect(220,425+i * 40,600,460+i * 40, 10, 10);
                        GraphABC.GraphABC.TextOut(230,430+i * 40,punkt.NullBasedArray[i-1]);
                    }
                    else
                    {
                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                        GraphABC.GraphABC.Font().Color=System.Drawing.Color.Yellow;
                        GraphABC.GraphABC.FillRoundRect(220,425+i * 40,600,460+i * 40, 10, 10);
                        GraphABC.GraphABC.TextOut(230,430+i * 40,punkt.NullBasedArray[i-1]);
                    }
                    if (i >= count) break;
                    i += 1;
                }
            
            return SelectedMenuItem;
        }
        
        /// <summary>
        /// Draws the fourteen-item main menu. Item i occupies y from i·40−20 to i·40+10, so item 1
        /// spans 20..50 and item 14 spans 540..570, matching the hover bands in RunMainLoop. It
        /// sets max to mm for wrapping and returns SelectedMenuItem.
        /// </summary>
        public static int menugl(int mm)
        {
            var punkt = new MainMenuLabels();
            punkt.NullBasedArray[0] = "Арифметика в рисунках";punkt.NullBasedArray[1] = "Сложение";
            punkt.NullBasedArray[2] = "Вычитание";punkt.NullBasedArray[3] = "Умножение";
            punkt.NullBasedArray[4] = "Деление";punkt.NullBasedArray[5] = "Числовые выражения";
            punkt.NullBasedArray[6] = "Уравнения";punkt.NullBasedArray[7] = "Неравенства";punkt.NullBasedArray[8] = "Простейшие задачи";
            punkt.NullBasedArray[9] = "Составные задачи";punkt.NullBasedArray[10] = "На движение, периметр и площадь";
            punkt.NullBasedArray[11] = "Последовательности и величины";punkt.NullBasedArray[12] = "Схемы и блок-схемы";
            punkt.NullBasedArray[13] = "Выход";max = mm;
            GraphABC.GraphABC.Font().Size=15;GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
            int count = max;
            int i = 1;
            if (i <= count)
                while (true)
                {
                    if (SelectedMenuItem == i)
                    {
                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
                        GraphABC.GraphABC.Font().Color=System.Drawing.Color.Red;GraphABC.GraphABC.FillRoundRect(200,(i * 40)-20,600,30+(i*40)-20, 10, 10);
                        GraphABC.GraphABC.TextOut(210,3+(i * 40)-20,punkt.NullBasedArray[i-1]);
                    }
                    else
                    {
                        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
                        GraphABC.GraphABC.Font().Color=System.Drawing.Color.Yellow;GraphABC.GraphABC.FillRoundRect(200,(i * 40)-20,600,30+(i*40)-20, 10, 10);
                        GraphABC.GraphABC.TextOut(210,3+(i * 40)-20,punkt.NullBasedArray[i-1]);
                    }
                    if (i >= count) break;
                    i += 1;
                }
            
            return SelectedMenuItem;
        }
        
        /// <summary>
        /// Picks the Russian noun form that agrees with a count. A number ending in 1 but not 11
        /// takes slov_1, one ending in 2–4 but not 12–14 takes slov_2_4, and everything else takes
        /// slov_5_9. For example, 21 gives slov_1, 22 gives slov_2_4, and 12 or 0 gives slov_5_9. A
        /// negative number keeps its sign under %, so -1 falls to slov_5_9.
        /// </summary>
        public static string okonchanie(int chislo_a, string slov_1, string slov_2_4, string slov_5_9)
        {
            string result  = "";
            if ((chislo_a % 10 == 1) & (chislo_a % 100 != 11)) result = slov_1;
            else if (((chislo_a % 10 >= 2) & (chislo_a % 10 <= 4)) & (chislo_a % 100 != 12) & (chislo_a % 100 != 13) & (chislo_a % 100 != 14)) result = slov_2_4;
            else result = slov_5_9;
            return result;
        }
        
        /// <summary>
        /// Top-level program loop. Each pass runs the licence check, draws the title screen with
        /// progress, and polls the first menu. Choice 1 moves on to the topic menu, choice 2
        /// launches another program and halts, and choice 3 leaves the loop. In the topic menu,
        /// items 1–13 launch a program and leave the loop, while item 14 repeats the whole pass.
        /// Leaving the loop shows a closing screen and halts.
        /// </summary>
        public static void RunMainLoop()
        {
            bool finished = false;
            while (true)
            {
                GraphABC.GraphABC.SetFontName("Times New Roman");
                // The licence check runs once before the handlers are attached and once more after
                // the window is maximized.
                zebra();GraphABC.GraphABC.MaximizeWindow();
                GraphABC.GraphABC.OnKeyPress=Keypress;GraphABC.GraphABC.OnKeyDown=KeyDown;
                GraphABC.GraphABC.OnMouseDown=MouseDown;GraphABC.GraphABC.OnMouseMove=MouseMove;
                zebra();GraphABC.GraphABC.ClearWindow(System.Drawing.Color.Black);
                // Centers the 800x600 layout in the maximized window. For a window 1280 wide, the
                // x origin is (1280−800)/2 = 240.
                GraphABC.GraphABC.SetCoordinateOrigin((GraphABC.GraphABC.WindowWidth()-800) / 2, (GraphABC.GraphABC.WindowHeight()-600) / 2);
                // Stores the same shift so the hover tests can add it to layout rectangles before
                // comparing them with the unshifted pointer positions from MouseDown and
                // MouseMove.
                WindowOffsetX = (GraphABC.GraphABC.WindowWidth()-800) / 2;WindowOffsetY = (GraphABC.GraphABC.WindowHeight()-600) / 2;
                GraphABC.GraphABC.SetBrushHatch(System.Drawing.Drawing2D.HatchStyle.Cross);DrawWindowFrame();
                GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
                GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Azure);
                GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Blue);GraphABC.GraphABC.SetPenWidth(3);
                GraphABC.GraphABC.Rectangle(115, 22, 700, 190);GraphABC.GraphABC.Rectangle(25, 200, 195, 390);
                GraphABC.GraphABC.Rectangle(615, 200, 775, 390);
                GraphABC.GraphABC.Font().Color=System.Drawing.Color.Black;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.Font().Size=10;
                GraphABC.GraphABC.TextOut(620,270,"Авторы: Петров И.С.");GraphABC.GraphABC.TextOut(670,290,"Петрова А.В.");
                GraphABC.GraphABC.TextOut(40,270,"Р Е К В И З И Т Ы :");GraphABC.GraphABC.Font().Color=System.Drawing.Color.Red;
                GraphABC.GraphABC.TextOut(33,290,"Республика   Беларусь");GraphABC.GraphABC.Font().Color=System.Drawing.Color.Red;
                GraphABC.GraphABC.Font().Size=13;GraphABC.GraphABC.TextOut(636,205,"ВЕРСИЯ - 3.9");
                GraphABC.GraphABC.Font().Size=12;GraphABC.GraphABC.Font().Color=System.Drawing.Color.Green;
                GraphABC.GraphABC.TextOut(640,225,"от 05.01.2024");GraphABC.GraphABC.Font().Color=System.Drawing.Color.Blue;
                GraphABC.GraphABC.TextOut(650,245,"г. Энск");
                GraphABC.GraphABC.Font().Size=11;GraphABC.GraphABC.TextOut(620,310,"MTC:");
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsNormal;
                GraphABC.GraphABC.Font().Size=9;GraphABC.GraphABC.TextOut(670,312,"+000(00)0000002");
                GraphABC.GraphABC.Font().Size=11;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.TextOut(620,330,"E-mail:");
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsNormal;
                GraphABC.GraphABC.Font().Size=9;GraphABC.GraphABC.TextOut(685,331,"author@mail.example");
                GraphABC.GraphABC.Font().Size=11;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.TextOut(620,350,"URL:");
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsNormal;
                GraphABC.GraphABC.Font().Size=11;GraphABC.GraphABC.TextOut(625,367,"http://author-site.example");
                GraphABC.GraphABC.Font().Size=11;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.TextOut(30,310,"Velcom:");
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsNormal;
                GraphABC.GraphABC.Font().Size=9;GraphABC.GraphABC.TextOut(91,313,"+000(00)0000001");
                GraphABC.GraphABC.Font().Size=11;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.TextOut(33,330,"E-mail:");
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsNormal;
                GraphABC.GraphABC.Font().Size=9;GraphABC.GraphABC.TextOut(82,331,"author2@mail.example");
                GraphABC.GraphABC.Font().Size=11;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.TextOut(33,350,"URL:");
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsNormal;
                GraphABC.GraphABC.Font().Size=9;GraphABC.GraphABC.TextOut(71,351,"http://author-home.example");
                GraphABC.GraphABC.Font().Color=System.Drawing.Color.Black;
                GraphABC.GraphABC.Font().Size=11;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBoldItalic;
                Pict3 = new Picture("3");Pict2 = new Picture("kubik");
                Pict3.Draw(205,200);Pict2.Draw(30,210,160,60);
                GraphABC.GraphABC.Font().Name="Tahoma";GraphABC.GraphABC.Font().Color=System.Drawing.Color.Red;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBoldItalic;
                GraphABC.GraphABC.Font().Size=20;GraphABC.GraphABC.TextOut(135,25,"Компьютерный тренинг по математике");
                GraphABC.GraphABC.Font().Color=System.Drawing.Color.Green;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBoldUnderline;
                GraphABC.GraphABC.Font().Size=35;GraphABC.GraphABC.TextOut(140,55,"НАЧАЛЬНАЯ ШКОЛА");
                GraphABC.GraphABC.Font().Color=System.Drawing.Color.Blue;
                GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
                GraphABC.GraphABC.Font().Size=20;
                GraphABC.GraphABC.TextOut(170,110,"1000  шагов  к  IT-гимназии");
                // Turns the summed marks into steps out of 1000, truncated. A sum of 80.5 gives
                // 8050/161 = 50, and the maximum sum of 1610 gives 1000.
                CompletedSteps = PABCSystem.PABCSystem.Trunc((rez_load() * 100) / 161);
                PABCSystem.PABCSystem.Str(CompletedSteps, ref ssum1);
                GraphABC.GraphABC.Font().Color=System.Drawing.Color.Black;
                // Chooses the noun ending for the step count, so 21 reads with the singular form
                // and 23 with the 2–4 form.
                GraphABC.GraphABC.Font().Size=19;StepsWord = okonchanie(CompletedSteps, "  шаг ", "  шага", "  шагов");
                GraphABC.GraphABC.TextOut(130,150,"Вы сделали " + ssum1 + StepsWord + " к успеху из 1000");
                // Starts with item 1 highlighted and a solid brush, since DrawWindowFrame left the
                // brush hatched.
                GraphABC.GraphABC.Font().Size=20;SelectedMenuItem = 1;GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                PersonalMenuChoice = menu_per(3);
                // Polls about every 100 ms until Enter arrives from a key or from an armed click.
                while (true)
                {
                    if (PABCSystem.PABCSystem.Ord(PressedChar) == 13) break;
                    PABCSystem.PABCSystem.Sleep(100);
                    // Redraws only after an arrow key. Replacing key_old with 20, which is not an
                    // arrow code, makes each press cause a single redraw.
                    if ((key_old == 40) | (key_old == 38)) PersonalMenuChoice = menu_per(3);
                    key_old = 20;
                    // Hover selection: when the pointer is inside an item's band, shifted by the
                    // window offsets, and that item is not already highlighted, it becomes
                    // selected. LastMouseAction is then set to 5, so the next left click confirms
                    // it.
                    if ((MouseX > 220+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 465+WindowOffsetY) & (MouseY < 500+WindowOffsetY) & (SelectedMenuItem != 1))
                    {
                        SelectedMenuItem = 1;LastMouseAction = 5;PersonalMenuChoice = menu_per(3);
                    }
                    if ((MouseX > 220+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 505+WindowOffsetY) & (MouseY < 540+WindowOffsetY) & (SelectedMenuItem != 2))
                    {
                        SelectedMenuItem = 2;LastMouseAction = 5;PersonalMenuChoice = menu_per(3);
                    }
                    if ((MouseX > 220+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 545+WindowOffsetY) & (MouseY < 585+WindowOffsetY) & (SelectedMenuItem != 3))
                    {
                        SelectedMenuItem = 3;LastMouseAction = 5;PersonalMenuChoice = menu_per(3);
                    }
                }
                
                // Choice 1 falls through to the topic menu. Choice 2 starts another executable and
                // then halts this process. Choice 3 sets finished so the loop ends at the next
                // check.
                switch (PersonalMenuChoice) {
                    case 1: break;case 2: {
                            PABCSystem.PABCSystem.Exec("zadpovsl1.exe");
                            PABCSystem.PABCSystem.Halt();break;
                        }
                    
                    case 3: finished = true; break;
                }
                if (finished) break;
                
                // Clears the Enter that confirmed the first menu, so it does not also confirm the
                // topic menu.
                PressedChar = PABCSystem.PABCSystem.Chr(249);
                DrawWindowFrame();GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);SelectedMenuItem = 1;
                MainMenuChoice = menugl(14);
                while (true)
                {
                    if (PABCSystem.PABCSystem.Ord(PressedChar) == 13) break;
                    PABCSystem.PABCSystem.Sleep(100);
                    if ((key_old == 40) | (key_old == 38)) MainMenuChoice = menugl(14);
                    key_old = 20;
                    // Same hover scheme as the first menu, with 30-pixel bands every 40 pixels
                    // starting at y 20, matching the rectangles drawn by menugl.
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 20+WindowOffsetY) & (MouseY < 50+WindowOffsetY) & (SelectedMenuItem != 1))
                    {
                        SelectedMenuItem = 1;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 60+WindowOffsetY) & (MouseY < 90+WindowOffsetY) & (SelectedMenuItem != 2))
                    {
                        SelectedMenuItem = 2;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 100+WindowOffsetY) & (MouseY < 130+WindowOffsetY) & (SelectedMenuItem != 3))
                    {
                        SelectedMenuItem = 3;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 140+WindowOffsetY) & (MouseY < 170+WindowOffsetY) & (SelectedMenuItem != 4))
                    {
                        SelectedMenuItem = 4;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 180+WindowOffsetY) & (MouseY < 210+WindowOffsetY) & (SelectedMenuItem != 5))
                    {
                        SelectedMenuItem = 5;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 220+WindowOffsetY) & (MouseY < 250+WindowOffsetY) & (SelectedMenuItem != 6))
                    {
                        SelectedMenuItem = 6;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 260+WindowOffsetY) & (MouseY < 290+WindowOffsetY) & (SelectedMenuItem != 7))
                    {
                        SelectedMenuItem = 7;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 300+WindowOffsetY) & (MouseY < 330+WindowOffsetY) & (SelectedMenuItem != 8))
                    {
                        SelectedMenuItem = 8;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 340+WindowOffsetY) & (MouseY < 370+WindowOffsetY) & (SelectedMenuItem != 9))
                    {
                        SelectedMenuItem = 9;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 380+WindowOffsetY) & (MouseY < 410+WindowOffsetY) & (SelectedMenuItem != 10))
                    {
                        SelectedMenuItem = 10;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 420+WindowOffsetY) & (MouseY < 450+WindowOffsetY) & (SelectedMenuItem != 11))
                    {
                        SelectedMenuItem = 11;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 460+WindowOffsetY) & (MouseY < 490+WindowOffsetY) & (SelectedMenuItem != 12))
                    {
                        SelectedMenuItem = 12;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 500+WindowOffsetY) & (MouseY < 530+WindowOffsetY) & (SelectedMenuItem != 13))
                    {
                        SelectedMenuItem = 13;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                    if ((MouseX > 200+WindowOffsetX) & (MouseX < 600+WindowOffsetX) & (MouseY > 540+WindowOffsetY) & (MouseY < 570+WindowOffsetY) & (SelectedMenuItem != 14))
                    {
                        SelectedMenuItem = 14;LastMouseAction = 5;MainMenuChoice = menugl(14);
                    }
                }
                
                // Items 1–13 each start their own executable and set finished, so this launcher
                // then shows the closing screen and halts. Any value outside 1–14 also finishes.
                switch (MainMenuChoice) {
                    case 1: {
                            PABCSystem.PABCSystem.Exec("matris1.exe");
                        finished = true; break;
                    }
                    
                    case 2: {
                            PABCSystem.PABCSystem.Exec("sl1.exe");
                        finished = true; break;
                    }
                    
                    case 3: {
                            PABCSystem.PABCSystem.Exec("vh1.exe");
                        finished = true; break;
                    }
                    
                    case 4: {
                            PABCSystem.PABCSystem.Exec("um1.exe");
                        finished = true; break;
                    }
                    
                    case 5: {
                            PABCSystem.PABCSystem.Exec("dl1.exe");
                        finished = true; break;
                    }
                    
                    case 6: {
                            PABCSystem.PABCSystem.Exec("hv1.exe");
                        finished = true; break;
                    }
                    
                    case 7: {
                            PABCSystem.PABCSystem.Exec("ur1.exe");
                        finished = true; break;
                    }
                    
                    case 8: {
                            PABCSystem.PABCSystem.Exec("ner1.exe");
                        finished = true; break;
                    }
                    
                    case 9: {
                            PABCSystem.PABCSystem.Exec("przad1.exe");
                        finished = true; break;
                    }
                    
                    case 10: {
                            PABCSystem.PABCSystem.Exec("sostzad1.exe");
                        finished = true; break;
                    }
                    
                    case 11: {
                            PABCSystem.PABCSystem.Exec("zadiro1.exe");
                        finished = true; break;
                    }
                    
                    case 12: {
                            PABCSystem.PABCSystem.Exec("zadpr1.exe");
                        finished = true; break;
                    }
                    
                    case 13: {
                            PABCSystem.PABCSystem.Exec("zadpu1.exe");
                        finished = true; break;
                    }
                    
                    // The last item leaves finished false, so the outer loop runs again from the
                    // licence check and title screen.
                    case 14: break;
                    
                    default: finished = true; break;
                }
                if (finished) break;
                
                // Neutralizes PressedChar before the next pass, so the Enter just used does not
                // confirm the first menu straight away.
                PressedChar = PABCSystem.PABCSystem.Chr(249);
            }
            // Closing screen: it redraws the frame, shows a large message for 200 ms, closes the
            // window and halts the process.
            DrawWindowFrame();GraphABC.GraphABC.Font().Color=System.Drawing.Color.Red;
            GraphABC.GraphABC.Font().Style=GraphABC.FontStyleType.fsBold;
            GraphABC.GraphABC.Font().Size=70;GraphABC.GraphABC.TextOut(200,220,"К О Н Е Ц");
            PABCSystem.PABCSystem.Sleep(200);GraphABC.GraphABC.CloseWindow();
            PABCSystem.PABCSystem.Halt();
        }
        
        /// <summary>
        /// Set by EnsureRuntimeInitialized so its setup runs once, however often it is called.
        /// </summary>
        public static bool IsInitialized;
        
        /// <summary>
        /// One-time runtime setup. It switches the runtime out of console mode, registers the
        /// Russian locale keys and then initializes the system, extensions, GraphABC helper and
        /// GraphABC modules in that order. Later calls return without doing anything.
        /// </summary>
        public static void EnsureRuntimeInitialized()
        {
            if (!IsInitialized)
            {
                IsInitialized = true;
                PABCSystem.PABCSystem.IsConsoleApplication = false;
                PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
                PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
                PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
                PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
                GraphABCHelper_implementation______.GraphABCHelper_implementation______.__InitModule__();
                GraphABC_implementation______.GraphABC_implementation______.__InitModule__();
            }
        }
        
        /// <summary>
        /// Resets the output strings and creates the mark and text arrays only when they are null,
        /// so a repeated call keeps existing data. It also prepares KeyFile and ResultFile with
        /// TextFileInit, which has to happen before zebra, rez_load or rez_save assign them.
        /// </summary>
        public static void InitializeData()
        {
            OutputText = "";ssum1 = "";StepsWord = "";
            if (tema == null) tema = new TextArray();
            if (prim1 == null) prim1 = new TextArray();
            if (otm == null) otm = new MarkArray();
            PABCSystem.PABCSystem.TextFileInit(ref KeyFile);PABCSystem.PABCSystem.TextFileInit(ref ResultFile);
            if (schet_rez == null) schet_rez = new ResultTextArray();
            if (otm_rez == null) otm_rez = new ResultMarkArray();
            if (otm_rezS == null) otm_rezS = new ResultMarkTextArray();
        }
    }
}
