/*
 * Runs a multiplication drill in a GraphABC window. RunQuiz loads saved scores from mat1.key and
 * then blocks in zebra until the text stored in mat.key matches a code derived from the processor
 * ID. After that it loops over a main menu of twelve topics plus Exit. Each topic generates
 * problems that do not repeat, reads digit input, marks each answer through otvet and adds to a
 * score slot in the shared otm array. A results table and a four-option menu then decide whether
 * to return to the menu, save through rez_save, or quit. The input handlers only write static
 * fields such as LastChar, SelectedMenuItem, key_old and MouseX/MouseY, and the drawing code polls
 * those fields in busy loops, so all input reaches the logic through these shared statics.
 */
using System.Numerics;

namespace MultiplicationTrainer
{
  [BuildInfo]
  public partial class MultiplicationTrainer2
  {
    /// <summary>
    /// Product of FirstOperand and SecondOperand for the question on screen. Its decimal text is
    /// stored in ExpectedAnswer, and that text is what otvet compares against.
    /// </summary>
    public static int CurrentProduct;
    /// <summary>
    /// Points for a perfect topic. RunQuiz sets it to 10, and each correct answer adds ball divided
    /// by the topic's question count. With 20 questions, 20 correct answers give 20 * 0.5 = 10.
    /// </summary>
    public static int ball;
    /// <summary>
    /// Index into otm of the current topic's score, equal to 34 plus the topic number. Topic 9, for
    /// example, uses otm[43]. The save code uses schet - 1 for schet_rez and otm_rezS.
    /// </summary>
    public static int schet;
    /// <summary>
    /// Topic number 1..12. It selects the title slot tema[schet2 - 1] and is passed to ShowResults
    /// as the number of rows to list.
    /// </summary>
    public static int schet2;
    /// <summary>
    /// 1-based counter for the loop that appends one random character per tenth of a point when a
    /// score is saved.
    /// </summary>
    public static int RecordCharIndex;
    /// <summary>
    /// Two factors of the current problem. Topics 1..8 fix FirstOperand to the table number and
    /// draw SecondOperand at random.
    /// </summary>
    public static int FirstOperand;
    public static int SecondOperand;
    /// <summary>
    /// 1-based position of the next free slot in prim1. It is reset to 1 at the start of each topic
    /// and incremented after each question is stored, so it also bounds the duplicate scan.
    /// </summary>
    public static int UsedProblemCount;
    /// <summary>
    /// 1 for a correct answer and 0 for a wrong one. The Esc branch sets it to 0 directly, and it
    /// is multiplied into the score increment.
    /// </summary>
    public static int AnswerScore;
    /// <summary>
    /// Loop counter for the duplicate scan over prim1, running from 1 to UsedProblemCount.
    /// </summary>
    public static int CheckIndex;
    /// <summary>
    /// Last key code passed to KeyDown. The menu polling loops redraw only when it is 38 or 40,
    /// then overwrite it with 20, a code they do not act on, so each arrow press causes one redraw.
    /// </summary>
    public static int key_old;
    /// <summary>
    /// 1-based highlighted row, shared by both menus. KeyDown and the hover tests in RunQuiz change
    /// it, and menusl and menu_per draw from it and return it.
    /// </summary>
    public static int SelectedMenuItem;
    /// <summary>
    /// Number of rows in the menu on screen, 13 or 4. It is set on each menusl or menu_per call and
    /// bounds the wrap-around in KeyDown.
    /// </summary>
    public static int max;
    /// <summary>
    /// Row confirmed by the last menu, reused for both the main menu and the result menu. For
    /// topics 1..8 it also supplies the fixed factor as MenuChoice + 1.
    /// </summary>
    public static int MenuChoice;
    /// <summary>
    /// 1-based number of the question being asked. The Esc branch sets it to 100, so the following
    /// increment ends any topic.
    /// </summary>
    public static int QuestionNumber;
    /// <summary>
    /// Set to 5 by a hover test when the pointer selects a menu row. MouseDown reads it to turn a
    /// left click into Enter and always resets it to 0.
    /// </summary>
    public static int MouseMode;
    /// <summary>
    /// Raw pointer coordinates from the last mouse event. They are not shifted by the canvas
    /// origin, so the hit tests add WindowOffsetX and WindowOffsetY to the drawn row bounds.
    /// </summary>
    public static int MouseX;
    public static int MouseY;
    /// <summary>
    /// Shift of the 800x600 canvas inside the maximised window, computed once in RunQuiz from the
    /// window size.
    /// </summary>
    public static int WindowOffsetX;
    public static int WindowOffsetY;
    /// <summary>
    /// Scratch text for the row numbers and scores written by ShowResults.
    /// </summary>
    public static string ResultText;
    /// <summary>
    /// Rounded score text drawn in the circle at the top right during a topic.
    /// </summary>
    public static string ScoreText;
    public static string FirstOperandText;
    public static string stry;
    /// <summary>
    /// Decimal text of MenuChoice + 1, placed in the topic titles for topics 1..8. Choice 3, for
    /// example, gives "4".
    /// </summary>
    public static string MultiplierText;
    /// <summary>
    /// Digits typed so far for the current question. The Esc branch replaces it with the sentinel
    /// "-1234567890000000", which RunQuiz tests to skip marking.
    /// </summary>
    public static string AnswerInput;
    /// <summary>
    /// Decimal text of CurrentProduct. It is the text otvet compares against, and its length limits
    /// how many digits the input loop accepts.
    /// </summary>
    public static string ExpectedAnswer;
    /// <summary>
    /// Problem text such as "3 ∙ 4=?". It is shown on screen and compared against the entries in
    /// prim1 to reject repeats within a topic.
    /// </summary>
    public static string prim;
    public static string QuestionNumberText;
    /// <summary>
    /// File variable that zebra uses to read and rewrite mat.key.
    /// </summary>
    public static PABCSystem.Text ScoreFile;
    /// <summary>
    /// File variable that rez_load and rez_save use for the 300-line mat1.key.
    /// </summary>
    public static PABCSystem.Text ResultFile;
    /// <summary>
    /// Single-character mailbox between the keyboard and mouse handlers and the polling loops. Code
    /// 13 means Enter, 249 means no key and 248 means a fresh question. It is volatile so that
    /// every pass of a busy-wait loop reads the latest value written by a handler instead of a
    /// cached one.
    /// </summary>
    public static volatile char LastChar;
    public static GraphABC.Picture Pict3;
    /// <summary>
    /// Set to 1 when the duplicate scan finds prim already in prim1, which makes the do-while draw
    /// a new problem.
    /// </summary>
    public static byte flag;
    /// <summary>
    /// Total of the scores listed by the last ShowResults call.
    /// </summary>
    public static double sum;
    /// <summary>
    /// Set once in RunQuiz as Trunc(total * 100 / 161), where total is the sum returned by
    /// rez_load. A total of 80.5, for example, gives Trunc(50.0) = 50.
    /// </summary>
    public static double PercentScore;
    /// <summary>
    /// Guard for EnsureInitialized. It starts false, and the first call sets it to true.
    /// </summary>
    public static bool IsInitialized = false;

    /// <summary>
    /// The runtime units are initialised once, in this order, before any PABCSystem or GraphABC
    /// call. The flag is set first, so a second call does nothing.
    /// </summary>
    public static void EnsureInitialized()
    {
      if (!IsInitialized)
      {
        IsInitialized = true;
        // These settings are written before the module initialisers below run, so they are already
        // in place while those initialisers execute.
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
    /// Any mouse button records the position and clears MouseMode, but only the left button (mb ==
    /// 1) can confirm. Leaving a row does not clear MouseMode, so a left click anywhere after a
    /// hover confirms the row that was hovered last.
    /// </summary>
    public static void MouseDown(int x1, int y1, int mb)
    {
      GraphABC.GraphABC.MoveTo(x1, y1);
      // The coordinates are stored unshifted, and the RunQuiz polling loops compare them against
      // the row bounds plus the window offsets.
      MouseX = x1;
      MouseY = y1;
      // A left click confirms a menu item only after the mouse has hovered over one, because
      // hovering sets MouseMode to 5. The click then acts like pressing Enter, and MouseMode is
      // cleared afterwards so the next click needs a new hover.
      if (mb == 1 && MouseMode == 5) LastChar = PABCSystem.PABCSystem.Chr(13);
      MouseMode = 0;
    }

    /// <summary>
    /// Movement only records the pointer position. Selecting a row under the pointer is done by the
    /// polling loops in RunQuiz, which read these fields about every 100 ms.
    /// </summary>
    public static void MouseMove(int x1, int y1, int mb)
    {
      GraphABC.GraphABC.MoveTo(x1, y1);
      MouseX = x1;
      MouseY = y1;
    }

    /// <summary>
    /// This builds a machine code from the ProcessorID of the last processor WMI returns. Each
    /// character's code is squared and multiplied by its 1-based position, and the results are
    /// summed. For example, "AB" gives 65² * 1 + 66² * 2 = 12937. An empty ID gives "0".
    /// </summary>
    public static string ser_nomer()
    {
      string Result = "";
      System.Management.ManagementObjectCollection moc;
      System.Management.ManagementObjectSearcher mos;
      string s = "";
      string s1 = "";
      long i;
      long ss = 0;
      moc = null;
      // The WMI query lists the processors. If it returns none, s stays empty and the loop below
      // adds nothing, so the result is "0".
      mos = new System.Management.ManagementObjectSearcher("Select * From Win32_processor");
      moc = mos.Get();
      s = "";
      foreach (System.Management.ManagementObject mo in moc)
      {
        s = mo["ProcessorID"].ToString();
      }
      // The loop is 1-based: i runs from 1 to the length, and character i is read at index i - 1.
      long last = PABCSystem.PABCSystem.Length(s);
      i = 1;
      if (!(i > last))
      {
        while (true)
        {
          // For example, a '0' (code 48) at position 3 adds 48² * 3 = 2304 * 3 = 6912.
          ss += (long)PABCSystem.PABCSystem.Sqr(PABCSystem.PABCSystem.Ord(s[(int)i - 1])) * i;
          if (i >= last) break;
          i++;
        }
      }
      // Str writes the sum as plain decimal digits, which is the form purgen parses digit by
      // digit.
      PABCSystem.PABCSystem.Str(ss, ref s1);
      Result = s1;
      return Result;
    }

    /// <summary>
    /// The expected key is derived digit by digit from the decimal text of ser_nomer. Each digit is
    /// transformed using its 1-based position, and the square of each result is summed into e. The
    /// same machine always yields the same key text.
    /// </summary>
    public static string purgen()
    {
      string Result = "";
      long i, ss = default(long), e;
      int code = default(int);
      string s = "";
      string s2 = "";
      // ser_nomer runs its WMI query again here, so each call of purgen queries the processor list
      // once.
      s2 = ser_nomer();
      e = 0;
      long last = PABCSystem.PABCSystem.Length(s2);
      i = 1;
      if (!(i > last))
      {
        while (true)
        {
          // Val parses one character at a time, so ss holds a single digit (0..9) before the
          // even/odd branch.
          PABCSystem.PABCSystem.Val(s2[(int)i - 1].ToString(), ref ss, ref code);
          // Even digits: (d + i)⁴ * i². For example, digit 2 at position 2 gives (2 + 2)⁴ * 4 =
          // 256 * 4 = 1024, and e gains 1024² = 1048576.
          if (ss % 2L == 0L) ss = PABCSystem.PABCSystem.Sqr(PABCSystem.PABCSystem.Sqr(ss + i)) * PABCSystem.PABCSystem.Sqr(i);
          else ss = PABCSystem.PABCSystem.Sqr(ss + i) * (ss + i) + PABCSystem.PABCSystem.Sqr(i);
          e += PABCSystem.PABCSystem.Sqr(ss);
          if (i >= last) break;
          i++;
        }
      }
      PABCSystem.PABCSystem.Str(e, ref s);
      Result = s;
      return Result;
    }

    public static void ClearProblemList()
    {
      byte b;
      // Clears all 100 slots of prim1, the most any topic uses, because "whole table" asks 100
      // questions.
      byte last = 100;
      b = 1;
      if (!(b > last))
      {
        while (true)
        {
          // Clearing all 100 slots is required before each topic, otherwise the duplicate check
          // would reject problems asked in an earlier topic.
          prim1.NullBasedArray[b - 1] = PABCSystem.PABCSystem.ClipShortString("", 80);
          if (b >= last) break;
          b++;
        }
      }
    }

    public static void DrawWindowBorder()
    {
      // Sets up the fixed 800x600 frame. It is redrawn before every screen because many screens
      // paint over it.
      GraphABC.GraphABC.SetWindowTitle("Умножение. Авторы: Иванов Пётр Сергеевич, Иванова Мария Петровна, 2024 год");
      GraphABC.GraphABC.CenterWindow();
      // The hatch brush set here is still active when this method returns. Callers that need solid
      // fills switch back right after the call, as RunQuiz does after drawing the frame.
      GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
      GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
      GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Red);
      GraphABC.GraphABC.SetPenWidth(10);
      // A red outer frame and a green inner frame are both drawn with a pen 10 pixels wide,
      // covering the canvas edge at 800x600.
      GraphABC.GraphABC.Rectangle(1, 1, 799, 599);
      GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Green);
      GraphABC.GraphABC.Rectangle(10, 10, 790, 590);
      GraphABC.GraphABC.SetWindowIsFixedSize(true);
    }

    /// <summary>
    /// Key 38 (Up) and key 40 (Down) move the highlight. key_old tells the polling loops to redraw.
    /// The highlight wraps around between 1 and max, so max must be set by menusl or menu_per
    /// before keys arrive.
    /// </summary>
    public static void KeyDown(int Key1)
    {
      switch (Key1)
      {
        case 38:
          // Up moves the highlight one row towards the top. Wrap-around below handles going past
          // row 1.
          SelectedMenuItem--;
          break;
        // Right arrow is matched but changes nothing. key_old still records 39, which the polling
        // loops ignore because they redraw only on 38 or 40.
        case 39:
          break;
        case 40:
          SelectedMenuItem++;
          break;
      }
      // Every key is recorded here, not only arrows, so any key press overwrites the 20 that the
      // polling loops left in key_old.
      key_old = Key1;
      // Wrap-around: going past max returns to 1, and going up from 1 reaches max.
      if (SelectedMenuItem > max) SelectedMenuItem = 1;
      if (SelectedMenuItem == 0) SelectedMenuItem = max;
    }

    public static void Keypress(char Key)
    {
      // This is the only place typed characters enter the program. Enter (13), Backspace (8), Esc
      // (27) and digits arrive here, and the loops in RunQuiz, otvet and ShowResults read and
      // reset LastChar.
      LastChar = Key;
    }

    /// <summary>
    /// Blocks start-up until a valid key is present. The first line of mat.key is read once, and
    /// only when it differs from purgen() does the prompt loop run.
    /// </summary>
    public static void zebra()
    {
      string s = "";
      string rrr = "";
      PABCSystem.PABCSystem.Assign(ScoreFile, "mat.key");
      PABCSystem.PABCSystem.Reset(ScoreFile);
      // Only the first line is read. Any further lines in mat.key are ignored.
      PABCSystem.PABCSystem.Readln(ScoreFile, ref s);
      PABCSystem.PABCSystem.Close(ScoreFile);
      // The expected key is computed once, before the loop, so each retry compares against the
      // same text.
      rrr = purgen();
      while (true)
      {
        // This loop is left only when the text read from mat.key, or typed in afterwards, equals
        // purgen() for this machine. Each wrong entry is written back to mat.key and the prompt is
        // shown again.
        if (s == rrr) break;
        GraphABC.GraphABC.CenterWindow();
        DrawWindowBorder();
        Pict3 = new GraphABC.Picture("3");
        Pict3.Draw(50, 20, 300, 250);
        GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
        GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
        GraphABC.GraphABC.Font().Size = 30;
        GraphABC.GraphABC.TextOut(375, 20, "Начальная");
        GraphABC.GraphABC.TextOut(395, 60, "ШКОЛА");
        GraphABC.GraphABC.Font().Size = 18;
        GraphABC.GraphABC.TextOut(60, 280, "Введите серийный номер Программы!!!");
        GraphABC.GraphABC.TextOut(60, 310, "Если у вас его нет, вышлите следующий код");
        GraphABC.GraphABC.Font().Size = 25;
        GraphABC.GraphABC.Font().Color = System.Drawing.Color.Blue;
        // The code shown to the user is ser_nomer, not the key itself. purgen derives the key from
        // that code.
        GraphABC.GraphABC.TextOut(260, 340, ser_nomer());
        GraphABC.GraphABC.Font().Size = 18;
        GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
        GraphABC.GraphABC.TextOut(60, 370, "по адресу:  author@trainer.example");
        // The key is read from standard input, not through the GraphABC key handlers. Those
        // handlers are attached only later, in RunQuiz.
        PABCSystem.PABCSystem.Read(ref s);
        PABCSystem.PABCSystem.Readln();
        // Whatever was typed is written back as the only line of mat.key, right or wrong. A
        // correct entry is therefore found by the Readln at the top on the next start, and the
        // prompt is skipped.
        PABCSystem.PABCSystem.Assign(ScoreFile, "mat.key");
        PABCSystem.PABCSystem.Rewrite(ScoreFile);
        PABCSystem.PABCSystem.Writeln(ScoreFile, s);
        PABCSystem.PABCSystem.Close(ScoreFile);
        GraphABC.GraphABC.ClearWindow(System.Drawing.Color.Green);
        DrawWindowBorder();
        GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
        GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
        GraphABC.GraphABC.Font().Size = 30;
        GraphABC.GraphABC.TextOut(160, 220, "ФАЙЛ СОЗДАН");
        // The "file created" message stays for 2 seconds before the loop compares the new text
        // with the key.
        PABCSystem.PABCSystem.Sleep(2000);
        // Chr(255) is not Enter, Backspace, Esc or a digit, so no input loop acts on it.
        LastChar = PABCSystem.PABCSystem.Chr(255);
      }
    }

    /// <summary>
    /// Draws the main menu rows 1..mm, with the selected row highlighted, and returns the current
    /// selection. Row i is drawn at y = 40i.
    /// </summary>
    public static int menusl(int mm)
    {
      int Result = default(int);
      // The label array is rebuilt on every call, and row i shows labels[i - 1]. MainMenuItems
      // must therefore hold at least 13 entries for menusl(13).
      MainMenuItems labels = new MainMenuItems();
      labels.NullBasedArray[0] = "Умножение на 2";
      labels.NullBasedArray[1] = "Умножение на 3";
      labels.NullBasedArray[2] = "Умножение на 4";
      labels.NullBasedArray[3] = "Умножение на 5";
      labels.NullBasedArray[4] = "Умножение на 6";
      labels.NullBasedArray[5] = "Умножение на 7";
      labels.NullBasedArray[6] = "Умножение на 8";
      labels.NullBasedArray[7] = "Умножение на 9";
      labels.NullBasedArray[8] = "Вся таблица умножения";
      labels.NullBasedArray[9] = "Умножение двузначных и однозначных";
      labels.NullBasedArray[10] = "Умножение трехзначных и двузначных";
      labels.NullBasedArray[11] = "Умножение многозначных";
      labels.NullBasedArray[12] = "Выход";
      // Storing mm in max sets the wrap-around bound used by KeyDown, so the main menu wraps
      // between rows 1 and 13.
      max = mm;
      GraphABC.GraphABC.Font().Size = 14;
      GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
      int last = max;
      int i = 1;
      if (!(i > last))
      {
        while (true)
        {
          // The selected row is drawn blue with yellow text and the others spring green with red
          // text. Each call repaints every row, so the previous highlight is erased.
          if (SelectedMenuItem == i)
          {
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
            // For example, row 13 (Exit) is the box from (200, 520) to (620, 550). These are the
            // same bounds the hover tests in RunQuiz check.
            GraphABC.GraphABC.FillRoundRect(200, i * 40, 620, 30 + i * 40, 10, 10);
            GraphABC.GraphABC.TextOut(210, 4 + i * 40, labels.NullBasedArray[i - 1]);
          }
          else
          {
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.SpringGreen);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            GraphABC.GraphABC.FillRoundRect(200, i * 40, 620, 30 + i * 40, 10, 10);
            GraphABC.GraphABC.TextOut(210, 4 + i * 40, labels.NullBasedArray[i - 1]);
          }
          if (i >= last) break;
          i++;
        }
      }
      // The selection is returned unchanged. This method draws only, and the value comes from the
      // last KeyDown or hover test.
      Result = SelectedMenuItem;
      return Result;
    }

    /// <summary>
    /// Marking compares the texts after spaces are removed, not the numbers. An answer with a
    /// leading zero, such as "07" for 7, is marked wrong. Returns 1 if correct and 0 otherwise.
    /// </summary>
    public static int otvet(string aa, string bb, string cc)
    {
      int Result = default(int);
      int z = default(int), zn = default(int), code = default(int);
      // Spaces are removed one at a time: Pos finds the first one, Delete removes it, and the loop
      // stops when Pos returns 0. Both texts are stripped before they are compared.
      while (true)
      {
        if (PABCSystem.PABCSystem.Pos(" ", aa, 1) == 0) break;
        PABCSystem.PABCSystem.Delete(ref aa, PABCSystem.PABCSystem.Pos(" ", aa, 1), 1);
      }
      while (true)
      {
        if (PABCSystem.PABCSystem.Pos(" ", bb, 1) == 0) break;
        PABCSystem.PABCSystem.Delete(ref bb, PABCSystem.PABCSystem.Pos(" ", bb, 1), 1);
      }
      PABCSystem.PABCSystem.Val(aa, ref z, ref code);
      PABCSystem.PABCSystem.Val(bb, ref zn, ref code);
      // aa is the expected answer and bb is the typed input. Input such as "7" against "7" gives
      // 1, but "07" against "7" gives 0.
      if (aa == bb)
      {
        Result = 1;
        GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
        GraphABC.GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);
        GraphABC.GraphABC.Font().Size = 40;
        // Random(2) returns 0 or 1, so either of the two praise messages appears with equal odds.
        if (PABCSystem.PABCSystem.Random(2) == 1) GraphABC.GraphABC.TextOut(190, 460, "Правильно!");
        else GraphABC.GraphABC.TextOut(190, 460, "Молодец!!!");
        // On a correct answer there is no wait for Enter. The message stays for 1 second, and the
        // caller then clears the area and resets LastChar.
        PABCSystem.PABCSystem.Sleep(1000);
      }
      else
      {
        Result = 0;
        GraphABC.GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);
        GraphABC.GraphABC.Font().Size = 32;
        GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
        // The expected answer is shown as stripped of spaces, so the user sees the text their
        // input was compared with.
        GraphABC.GraphABC.TextOut(20, 450, "Правильный ответ:  " + aa);
        LastChar = PABCSystem.PABCSystem.Chr(249);
        GraphABC.GraphABC.Font().Size = 20;
        GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
        GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Blue);
        GraphABC.GraphABC.SetPenWidth(3);
        GraphABC.GraphABC.Rectangle(85, 517, 720, 560);
        GraphABC.GraphABC.TextOut(95, 520, "Для продолжения нажмите клавишу ENTER");
        GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
        // This waits, busy-looping, until the key handlers or a mouse click set LastChar to Enter.
        // Chr(249) is the "no key" marker used everywhere, so it is reset before the wait and
        // again after it.
        while (PABCSystem.PABCSystem.Ord(LastChar) != 13) {}
        LastChar = PABCSystem.PABCSystem.Chr(249);
      }
      return Result;
    }

    /// <summary>
    /// Prints topics 1..rezult together with scores. sum accumulates the score values shown.
    /// </summary>
    public static void ShowResults(int rezult)
    {
      // sum restarts at 0 on each call, so after the loop it holds the total of the scores listed,
      // with full precision rather than rounded.
      sum = 0;
      DrawWindowBorder();
      int row = 1;
      GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
      GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
      GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
      GraphABC.GraphABC.Font().Size = 11;
      GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
      GraphABC.GraphABC.TextOut(335, 19, " Таблица   результатов ");
      int last = rezult;
      int i = 1;
      if (!(i > last))
      {
        while (true)
        {
          // Every 13th row pauses for Enter and starts a new page. rezult is at most 12 here, so
          // only the first branch runs.
          if (i % 13 != 0)
          {
            GraphABC.GraphABC.Font().Size = 14;
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
            PABCSystem.PABCSystem.Str(i, ref ResultText);
            GraphABC.GraphABC.FillRoundRect(150, row * 40, 190, 30 + row * 40, 10, 10);
            GraphABC.GraphABC.TextOut(160, 4 + row * 40, ResultText);
            GraphABC.GraphABC.FillRoundRect(200, row * 40, 650, 30 + row * 40, 10, 10);
            GraphABC.GraphABC.TextOut(210, 4 + row * 40, tema.NullBasedArray[i - 1]);
            // Topic i's score is read from otm[34 + i], the slot its block writes through schet.
            // Topic 3, for example, uses otm[37]. Round(x * 10) / 10 keeps one decimal place, so
            // 6.666… is shown as 6.7.
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[34 + i] * 10.0) / 10.0, ref ResultText);
            GraphABC.GraphABC.FillRoundRect(660, row * 40, 720, 30 + row * 40, 10, 10);
            GraphABC.GraphABC.TextOut(670, 4 + row * 40, ResultText);
            sum += otm.NullBasedArray[34 + i];
            row++;
          }
          else
          {
            GraphABC.GraphABC.Font().Size = 14;
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
            PABCSystem.PABCSystem.Str(i, ref ResultText);
            GraphABC.GraphABC.FillRoundRect(150, row * 40, 190, 30 + row * 40, 10, 10);
            GraphABC.GraphABC.TextOut(160, 4 + row * 40, ResultText);
            GraphABC.GraphABC.FillRoundRect(200, row * 40, 650, 30 + row * 40, 10, 10);
            GraphABC.GraphABC.TextOut(210, 4 + row * 40, tema.NullBasedArray[i - 1]);
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[i] * 10.0) / 10.0, ref ResultText);
            GraphABC.GraphABC.FillRoundRect(660, row * 40, 720, 30 + row * 40, 10, 10);
            GraphABC.GraphABC.TextOut(670, 4 + row * 40, ResultText);
            LastChar = PABCSystem.PABCSystem.Chr(249);
            GraphABC.GraphABC.Font().Size = 13;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
            GraphABC.GraphABC.TextOut(220, 555, " Для продолжения нажмите клавишу ENTER ");
            while (PABCSystem.PABCSystem.Ord(LastChar) != 13) {}
            LastChar = PABCSystem.PABCSystem.Chr(249);
            row = 1;
            DrawWindowBorder();
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.DarkGreen);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
            GraphABC.GraphABC.Font().Size = 12;
            GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
            GraphABC.GraphABC.TextOut(345, 19, " Таблица   результатов ");
          }
          if (i >= last) break;
          i++;
        }
      }
    }

    /// <summary>
    /// Draws the four result options at y = 205 + 50i and returns the current selection.
    /// </summary>
    public static int menu_per(int mm)
    {
      int Result = default(int);
      ResultMenuItems labels = new ResultMenuItems();
      labels.NullBasedArray[0] = "Повторить тест без сохранения результата";
      labels.NullBasedArray[1] = "Повторить тест с сохранением результата";
      labels.NullBasedArray[2] = "Выход c сохранением результата";
      labels.NullBasedArray[3] = "Выход без сохранения результата";
      // Storing mm in max makes KeyDown wrap between rows 1 and 4 while this menu is active.
      max = mm;
      GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
      GraphABC.GraphABC.Font().Size = 15;
      GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
      int last = max;
      int i = 1;
      if (!(i > last))
      {
        while (true)
        {
          if (SelectedMenuItem == i)
          {
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Yellow);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            // Row i is the box from y = 205 + 50i to 240 + 50i. For example, row 4 spans 405 to
            // 440, and the hover tests in RunQuiz use the same ranges.
            GraphABC.GraphABC.FillRoundRect(200, 205 + i * 50, 600, 240 + i * 50, 10, 10);
            GraphABC.GraphABC.TextOut(210, 210 + i * 50, labels.NullBasedArray[i - 1]);
          }
          else
          {
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
            GraphABC.GraphABC.FillRoundRect(200, 205 + i * 50, 600, 240 + i * 50, 10, 10);
            GraphABC.GraphABC.TextOut(210, 210 + i * 50, labels.NullBasedArray[i - 1]);
          }
          if (i >= last) break;
          i++;
        }
      }
      // Like menusl, this returns the current selection without changing it.
      Result = SelectedMenuItem;
      return Result;
    }

    /// <summary>
    /// Reads all 300 result lines and draws one progress mark per line. Returns the sum of the
    /// recovered scores.
    /// </summary>
    public static double rez_load()
    {
      // Reset opens mat1.key for reading. Lines are read in order into slots 0..299, the same
      // order in which rez_save writes them.
      PABCSystem.PABCSystem.Assign(ResultFile, "mat1.key");
      PABCSystem.PABCSystem.Reset(ResultFile);
      int line;
      double total = 0;
      int last = 300;
      line = 1;
      if (!(line > last))
      {
        while (true)
        {
          // Each of the 300 lines holds one saved score, written as a run of characters whose
          // length is ten times the score. Lines longer than 100 characters are emptied, so any
          // score above 10.0 loads as 0.
          PABCSystem.PABCSystem.Readln(ResultFile, ref schet_rez.NullBasedArray[line - 1]);
          if (PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[line - 1]) > 100)
          {
            schet_rez.NullBasedArray[line - 1] = "";
          }
          // The score comes back from the line length alone, never from the characters. For
          // example, a 75-character line gives 7.5.
          otm_rez.NullBasedArray[line - 1] = PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[line - 1]) / 10.0;
          // The score is also kept as text in otm_rezS, which is what znach displays beside the
          // main menu.
          PABCSystem.PABCSystem.Str(otm_rez.NullBasedArray[line - 1], ref otm_rezS.NullBasedArray[line - 1]);
          GraphABC.GraphABC.SetFontSize(20);
          // Each mark is drawn one pixel to the right of the last, so the 300 marks run from x =
          // 246 to 545 and form a progress bar.
          GraphABC.GraphABC.TextOut(245 + line, 150, "▉");
          // For example, 12 topics saved at 10.0 each and every other line empty give a total of
          // 120.
          total += otm_rez.NullBasedArray[line - 1];
          if (line >= last) break;
          line++;
        }
      }
      PABCSystem.PABCSystem.Close(ResultFile);
      return total;
    }

    /// <summary>
    /// Writes all 300 result lines back, drawing one progress mark per line.
    /// </summary>
    public static void rez_save()
    {
      PABCSystem.PABCSystem.Assign(ResultFile, "mat1.key");
      // Rewrite empties mat1.key before writing, so the file ends up holding exactly the 300 lines
      // of schet_rez.
      PABCSystem.PABCSystem.Rewrite(ResultFile);
      // The marks are drawn in red at the same positions rez_load used, so saving visibly
      // overdraws the load bar.
      GraphABC.GraphABC.SetFontColor(System.Drawing.Color.Red);
      int line;
      int last = 300;
      line = 1;
      if (!(line > last))
      {
        while (true)
        {
          // Slot k is written as line k + 1, matching the order rez_load reads. Each score's line
          // keeps its position between runs.
          PABCSystem.PABCSystem.Writeln(ResultFile, schet_rez.NullBasedArray[line - 1]);
          GraphABC.GraphABC.TextOut(245 + line, 150, "▉");
          if (line >= last) break;
          line++;
        }
      }
      PABCSystem.PABCSystem.Close(ResultFile);
    }

    /// <summary>
    /// Shows the saved score of each of the 12 topics in a column beside the main menu.
    /// </summary>
    public static void znach()
    {
      int yyy;
      GraphABC.GraphABC.Font().Size = 15;
      GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
      int last = 12;
      yyy = 1;
      if (!(yyy > last))
      {
        while (true)
        {
          GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Blue);
          GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
          // Score boxes sit in the column x = 100..150, left of the menu rows at x = 200, at the
          // same y = 40 * row so each score lines up with its topic.
          GraphABC.GraphABC.FillRoundRect(100, yyy * 40, 150, 30 + yyy * 40, 10, 10);
          // Slots 34..45 of otm_rezS hold the saved scores of topics 1..12, because each topic
          // sets schet to 35..46 and saves at schet - 1.
          GraphABC.GraphABC.TextOut(110, 4 + yyy * 40, otm_rezS.NullBasedArray[yyy + 34 - 1]);
          if (yyy >= last) break;
          yyy++;
        }
      }
      // Row 13 is the Exit row of the menu. Its left column gets the caption "Баллы" instead of a
      // score.
      yyy = 13;
      GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.Black);
      GraphABC.GraphABC.Font().Color = System.Drawing.Color.Yellow;
      GraphABC.GraphABC.FillRoundRect(80, yyy * 40, 165, 30 + yyy * 40, 10, 10);
      GraphABC.GraphABC.TextOut(90, 4 + yyy * 40, "Баллы");
    }

    /// <summary>
    /// Runs the whole session: loads results, checks the key, attaches the input handlers, then
    /// repeats the main menu, topic and result-menu cycle until an exit choice or menu item 13 ends
    /// it, and finally shows the farewell screen.
    /// </summary>
    public static void RunQuiz()
    {
      GraphABC.GraphABC.SetFontName("Times New Roman");
      // rez_load runs before the key check in zebra, so mat1.key is read and its progress bar
      // drawn even when no valid key has been entered yet.
      PercentScore = PABCSystem.PABCSystem.Trunc(rez_load() * 100 / 161.0);
      zebra();
      GraphABC.GraphABC.MaximizeWindow();
      schet = 0;
      // The handlers are attached only after zebra returns, so the key prompt runs without them,
      // and all later input goes through these four methods.
      GraphABC.GraphABC.OnKeyPress = Keypress;
      GraphABC.GraphABC.OnKeyDown = KeyDown;
      GraphABC.GraphABC.OnMouseDown = MouseDown;
      GraphABC.GraphABC.OnMouseMove = MouseMove;
      GraphABC.GraphABC.ClearWindow(System.Drawing.Color.Black);
      // The logical 800x600 canvas is centred in the maximised window. Mouse events arrive in
      // window coordinates, so the offsets are kept separately for the hit tests below.
      GraphABC.GraphABC.SetCoordinateOrigin((GraphABC.GraphABC.WindowWidth() - 800) / 2, (GraphABC.GraphABC.WindowHeight() - 600) / 2);
      WindowOffsetX = (GraphABC.GraphABC.WindowWidth() - 800) / 2;
      WindowOffsetY = (GraphABC.GraphABC.WindowHeight() - 600) / 2;
      ball = 10;
      int charCount;
      // Each pass shows the main menu once. continue in the result-menu switches returns here, and
      // break leaves for the farewell screen.
      while (true)
      {
        // Clearing LastChar first stops the Enter that ended the previous screen from confirming a
        // menu row at once.
        LastChar = PABCSystem.PABCSystem.Chr(249);
        DrawWindowBorder();
        GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
        // The highlight starts on row 1 on every visit to the menu.
        SelectedMenuItem = 1;
        znach();
        // The first draw also sets max to 13 before any arrow key can be processed for this menu.
        MenuChoice = menusl(13);
        // Enter can come from the keyboard, or from MouseDown after a hover, which also sets
        // Enter.
        while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
        {
          // The loop wakes about ten times a second. Key and mouse changes between wakes are
          // picked up on the next pass.
          PABCSystem.PABCSystem.Sleep(100);
          // The menu is redrawn only after an arrow key. Setting key_old to 20 afterwards marks
          // that change as handled.
          if (key_old == 40 || key_old == 38) MenuChoice = menusl(13);
          key_old = 20;
          // Hit boxes match the rows drawn by menusl: row i spans y = 40i to 40i + 30 and x = 200
          // to 620. The test for SelectedMenuItem != i stops the menu from being redrawn on every
          // poll while the pointer stays on the same row.
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 40 + WindowOffsetY && MouseY < 70 + WindowOffsetY && SelectedMenuItem != 1)
          {
            // The test fires whenever the pointer's row differs from the selection. A pointer
            // resting on a row therefore pulls the highlight back on the next poll after an arrow
            // key moves it away.
            SelectedMenuItem = 1;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 80 + WindowOffsetY && MouseY < 110 + WindowOffsetY && SelectedMenuItem != 2)
          {
            SelectedMenuItem = 2;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 120 + WindowOffsetY && MouseY < 150 + WindowOffsetY && SelectedMenuItem != 3)
          {
            SelectedMenuItem = 3;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 160 + WindowOffsetY && MouseY < 190 + WindowOffsetY && SelectedMenuItem != 4)
          {
            SelectedMenuItem = 4;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 200 + WindowOffsetY && MouseY < 230 + WindowOffsetY && SelectedMenuItem != 5)
          {
            SelectedMenuItem = 5;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 240 + WindowOffsetY && MouseY < 270 + WindowOffsetY && SelectedMenuItem != 6)
          {
            SelectedMenuItem = 6;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 280 + WindowOffsetY && MouseY < 310 + WindowOffsetY && SelectedMenuItem != 7)
          {
            SelectedMenuItem = 7;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 320 + WindowOffsetY && MouseY < 350 + WindowOffsetY && SelectedMenuItem != 8)
          {
            SelectedMenuItem = 8;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 360 + WindowOffsetY && MouseY < 390 + WindowOffsetY && SelectedMenuItem != 9)
          {
            SelectedMenuItem = 9;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 400 + WindowOffsetY && MouseY < 430 + WindowOffsetY && SelectedMenuItem != 10)
          {
            SelectedMenuItem = 10;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 440 + WindowOffsetY && MouseY < 470 + WindowOffsetY && SelectedMenuItem != 11)
          {
            SelectedMenuItem = 11;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 480 + WindowOffsetY && MouseY < 510 + WindowOffsetY && SelectedMenuItem != 12)
          {
            SelectedMenuItem = 12;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
          // Row 13 (Exit) spans y 520 to 550. Because the bounds are strict, a pointer on a row
          // edge, in the 10-pixel gaps or outside x 200 to 620 leaves the selection unchanged.
          if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 520 + WindowOffsetY && MouseY < 550 + WindowOffsetY && SelectedMenuItem != 13)
          {
            SelectedMenuItem = 13;
            MouseMode = 5;
            MenuChoice = menusl(13);
          }
        }
        // Item 13 is Exit. Items 1..8 use the single-table branch, and items 9..12 skip straight
        // to their own blocks.
        if (MenuChoice == 13) break;
        // topic decides which of the blocks below runs. Choices 9..12 jump straight to their own
        // block because the first block is skipped for them.
        int topic = MenuChoice;
        bool exitRequested = false;
        // Topics chain forward: when a block finishes without Exit or a return to the menu, topic
        // is set to the next number, so the following block runs. This happens only when
        // MenuChoice is none of 1..4.
        if (topic < 9 || topic > 12)
        {
          // Each case sets schet to 34 + MenuChoice and schet2 to MenuChoice, zeroes that score
          // slot and builds the title from MenuChoice + 1. Choice 5, for example, gives schet 39,
          // schet2 5 and the title for multiplying by 6.
          switch (MenuChoice)
          {
            case 1:
              schet = 35;
              otm.NullBasedArray[schet] = 0;
              schet2 = 1;
              PABCSystem.PABCSystem.Str(MenuChoice + 1, ref MultiplierText);
              tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение  на  " + MultiplierText, 80);
              break;
            case 2:
              schet = 36;
              otm.NullBasedArray[schet] = 0;
              schet2 = 2;
              PABCSystem.PABCSystem.Str(MenuChoice + 1, ref MultiplierText);
              tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение  на  " + MultiplierText, 80);
              break;
            case 3:
              schet = 37;
              otm.NullBasedArray[schet] = 0;
              schet2 = 3;
              PABCSystem.PABCSystem.Str(MenuChoice + 1, ref MultiplierText);
              tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение  на  " + MultiplierText, 80);
              break;
            case 4:
              schet = 38;
              otm.NullBasedArray[schet] = 0;
              schet2 = 4;
              PABCSystem.PABCSystem.Str(MenuChoice + 1, ref MultiplierText);
              tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение  на  " + MultiplierText, 80);
              break;
            case 5:
              schet = 39;
              otm.NullBasedArray[schet] = 0;
              schet2 = 5;
              PABCSystem.PABCSystem.Str(MenuChoice + 1, ref MultiplierText);
              tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение  на  " + MultiplierText, 80);
              break;
            case 6:
              schet = 40;
              otm.NullBasedArray[schet] = 0;
              schet2 = 6;
              PABCSystem.PABCSystem.Str(MenuChoice + 1, ref MultiplierText);
              tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение  на  " + MultiplierText, 80);
              break;
            case 7:
              schet = 41;
              otm.NullBasedArray[schet] = 0;
              schet2 = 7;
              PABCSystem.PABCSystem.Str(MenuChoice + 1, ref MultiplierText);
              tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение  на  " + MultiplierText, 80);
              break;
            case 8:
              schet = 42;
              otm.NullBasedArray[schet] = 0;
              schet2 = 8;
              PABCSystem.PABCSystem.Str(MenuChoice + 1, ref MultiplierText);
              tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение  на  " + MultiplierText, 80);
              break;
          }
          // The Enter that confirmed the menu row is discarded before questions start.
          LastChar = PABCSystem.PABCSystem.Chr(249);
          DrawWindowBorder();
          // The problem list is emptied and UsedProblemCount returns to 1, so repeats are checked
          // only within this topic.
          ClearProblemList();
          flag = 0;
          UsedProblemCount = 1;
          QuestionNumber = 1;
          while (true)
          {
            // Twenty questions. Esc pushes QuestionNumber past this limit, so the loop ends after
            // the current question is handled.
            if (QuestionNumber > 20) break;
            do
            {
              flag = 0;
              // In topics 1..8 the fixed factor is MenuChoice + 1, so the choices run from 2 to 9.
              // Random(11) gives 0..10, and either order may be shown. That gives 22 distinct
              // problem texts, enough for 20 questions, so the retry loop always ends.
              FirstOperand = MenuChoice + 1;
              SecondOperand = PABCSystem.PABCSystem.Random(11);
              PABCSystem.PABCSystem.Str(FirstOperand, ref FirstOperandText);
              PABCSystem.PABCSystem.Str(SecondOperand, ref stry);
              // Random(2) decides the order, so the same pair can appear as "7 ∙ 3=?" or "3 ∙
              // 7=?".
              if (PABCSystem.PABCSystem.Random(2) == 0) prim = FirstOperandText + " ∙ " + stry + "=?";
              else prim = stry + " ∙ " + FirstOperandText + "=?";
              // The scan includes slot UsedProblemCount - 1, which is still empty. prim is never
              // empty, so this slot never matches.
              int last = UsedProblemCount;
              CheckIndex = 1;
              if (!(CheckIndex > last))
              {
                while (true)
                {
                  // Repeats are detected by the displayed text, so "3 ∙ 4=?" and "4 ∙ 3=?" count
                  // as different questions.
                  if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                  if (CheckIndex >= last) break;
                  CheckIndex++;
                }
              }
            }
            while (!(flag == 0));
            // The product is taken from the operands, not from the displayed order, so either
            // order has the same expected answer.
            CurrentProduct = FirstOperand * SecondOperand;
            PABCSystem.PABCSystem.Str(CurrentProduct, ref ExpectedAnswer);
            // The text is stored at slot UsedProblemCount - 1, and the count then moves on, so the
            // next scan covers this problem too.
            prim1.NullBasedArray[UsedProblemCount - 1] = PABCSystem.PABCSystem.ClipShortString(prim, 80);
            UsedProblemCount++;
            GraphABC.GraphABC.Font().Size = 20;
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            PABCSystem.PABCSystem.Str(QuestionNumber, ref QuestionNumberText);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Green);
            GraphABC.GraphABC.SetPenWidth(3);
            // The circle at (55, 55) shows the question number, the one at (250, 55) the total of
            // 20, and the outline at (745, 55) is filled with the running score after each answer.
            GraphABC.GraphABC.DrawCircle(55, 55, 30);
            GraphABC.GraphABC.FillCircle(55, 55, 30);
            GraphABC.GraphABC.TextOut(38, 37, QuestionNumberText);
            GraphABC.GraphABC.DrawCircle(745, 55, 30);
            GraphABC.GraphABC.DrawCircle(250, 55, 30);
            GraphABC.GraphABC.FillCircle(250, 55, 30);
            GraphABC.GraphABC.TextOut(235, 37, "20");
            GraphABC.GraphABC.Font().Size = 11;
            GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
            GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
            GraphABC.GraphABC.Font().Size = 14;
            GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
            GraphABC.GraphABC.Font().Size = 11;
            GraphABC.GraphABC.TextOut(330, 50, tema.NullBasedArray[schet2 - 1]);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Blue);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawRectangle(320, 48, 520, 75);
            GraphABC.GraphABC.Font().Size = 80;
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Blue;
            GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Red);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
            // The problem is drawn at (180, 180) in an 80-point font inside the blue panel, which
            // spans 100 to 390 vertically.
            GraphABC.GraphABC.TextOut(180, 180, prim);
            // Input starts empty, and the loop below will not accept Enter until at least one
            // digit has been added.
            AnswerInput = "";
            // Chr(248) marks a fresh question, which differs from the Chr(249) "no key" marker. No
            // branch in the switch below matches either value.
            LastChar = PABCSystem.PABCSystem.Chr(248);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkGreen;
            GraphABC.GraphABC.Font().Size = 35;
            GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
            GraphABC.GraphABC.SetPenWidth(3);
            int key;
            // Input ends only on Enter with at least one digit typed. Esc forces Enter through the
            // sentinel answer below.
            while (PABCSystem.PABCSystem.Ord(LastChar) != 13 || PABCSystem.PABCSystem.Length(AnswerInput) == 0)
            {
              GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
              GraphABC.GraphABC.Font().Size = 40;
              // LastChar is read once per pass, so the switch works on one value even if a handler
              // changes LastChar during the pass.
              key = PABCSystem.PABCSystem.Ord(LastChar);
              switch (key)
              {
                case 8:
                  // Backspace removes the last digit, if any. The input box (455, 394)–(780, 500)
                  // is then refilled so the shorter text does not leave the old last digit
                  // visible.
                  if (PABCSystem.PABCSystem.Length(AnswerInput) > 0) PABCSystem.PABCSystem.Delete(ref AnswerInput, PABCSystem.PABCSystem.Length(AnswerInput), 1);
                  GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);
                  GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                  // Resetting to the "no key" marker makes each key press act once. Without it the
                  // busy loop would repeat the action on every pass.
                  LastChar = PABCSystem.PABCSystem.Chr(249);
                  break;
                case 27:
                  // Esc ends the topic. QuestionNumber is set to 100 and then incremented, so it
                  // passes every question limit (at most 100). The sentinel answer skips marking,
                  // and AnswerScore = 0 adds nothing.
                  QuestionNumber = 100;
                  AnswerInput = "-1234567890000000";
                  LastChar = PABCSystem.PABCSystem.Chr(13);
                  AnswerScore = 0;
                  break;
                default:
                  if (!(key >= 48 && key <= 57)) break;
                  // A digit is accepted while the input length is at most the length of the
                  // expected answer. Input can therefore reach one digit more than the answer
                  // before further digits are ignored.
                  if (PABCSystem.PABCSystem.Length(AnswerInput) >= 0 && PABCSystem.PABCSystem.Length(AnswerInput) <= PABCSystem.PABCSystem.Length(ExpectedAnswer))
                    AnswerInput += LastChar.ToString();
                  // Digits only extend the text, so it is drawn over the old text without clearing
                  // the box first.
                  GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                  LastChar = PABCSystem.PABCSystem.Chr(249);
                  break;
              }
              // Random(10) pauses 0..9 ms between passes of this input loop.
              PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Random(10));
            }
            // otvet runs only for a real answer. It draws the verdict and, on a wrong answer,
            // waits for Enter before returning 1 or 0.
            if (AnswerInput != "-1234567890000000") AnswerScore = otvet(ExpectedAnswer, AnswerInput, prim);
            // Each correct answer adds ball / 20, so 20 correct answers give exactly ball (10).
            // The other topics divide by their own question count: 100, 12 or 10.
            otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + AnswerScore / 20.0 * ball;
            // The score on screen is rounded to one decimal place. The stored value in otm keeps
            // full precision.
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0) / 10.0, ref ScoreText);
            // Filling the circle erases the previous score before the new text is drawn at (725,
            // 37).
            GraphABC.GraphABC.FillCircle(745, 55, 30);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            GraphABC.GraphABC.Font().Size = 20;
            GraphABC.GraphABC.TextOut(725, 37, ScoreText);
            QuestionNumber++;
            // This clears the problem and answer area from y = 150 down, ready for the next
            // question. The header row with the counters is left in place.
            GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
            LastChar = PABCSystem.PABCSystem.Chr(249);
          }
          // ShowResults lists rows 1..schet2, so finishing topic 5 shows topics 1 to 5 with their
          // stored scores.
          ShowResults(schet2);
          GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
          // The result menu also starts with row 1 highlighted, and menu_per sets max to 4 for
          // KeyDown.
          SelectedMenuItem = 1;
          MenuChoice = menu_per(4);
          // Same polling pattern as the main menu: arrow keys trigger a redraw through key_old,
          // and hovering selects a row and arms a mouse click as Enter.
          while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
          {
            PABCSystem.PABCSystem.Sleep(100);
            if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
            key_old = 20;
            // Hit boxes for the result menu follow menu_per, where row i starts at y = 205 + 50i.
            // For example, row 1 spans 255..290. The x range 280..550 is narrower than the drawn
            // row.
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && SelectedMenuItem != 1)
            {
              SelectedMenuItem = 1;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && SelectedMenuItem != 2)
            {
              SelectedMenuItem = 2;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && SelectedMenuItem != 3)
            {
              SelectedMenuItem = 3;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && SelectedMenuItem != 4)
            {
              SelectedMenuItem = 4;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
          }
          // Choice 1 returns to the main menu without saving. Choice 2 saves and returns. Choice 3
          // saves and exits. Choice 4 exits without saving.
          switch (MenuChoice)
          {
            case 1:
              // The score stays in otm[schet] without being written to schet_rez, so it appears in
              // later result tables of this session but is not saved.
              continue;
            case 2:
              // schet_rez and otm_rezS are indexed by schet - 1 (34..45), but otm is indexed by
              // schet (35..46). Both layouts must stay in step with the offset of 34 used in
              // znach.
              schet_rez.NullBasedArray[schet - 1] = "";
              // The score is stored as a string of Round(score * 10) random characters with codes
              // 65 to 199. For example, 7.46 rounds to 75 characters, and rez_load reads that back
              // as 7.5. A score of 0 still writes one character, because the loop body runs once
              // before its exit test.
              charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
              RecordCharIndex = 1;
              if (!(RecordCharIndex > charCount))
              {
                while (true)
                {
                  schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                  if (RecordCharIndex >= charCount) break;
                  RecordCharIndex++;
                }
              }
              // otm_rezS is refreshed from the record length, so znach shows the new value at
              // once. For example, 75 characters give "7.5" without reloading mat1.key.
              PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
              // rez_save rewrites all 300 lines of mat1.key from schet_rez, so any slot not loaded
              // or set is written back empty.
              rez_save();
              // After saving, control returns to the main menu for another topic.
              continue;
            case 3:
              schet_rez.NullBasedArray[schet - 1] = "";
              charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
              RecordCharIndex = 1;
              if (!(RecordCharIndex > charCount))
              {
                while (true)
                {
                  schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                  if (RecordCharIndex >= charCount) break;
                  RecordCharIndex++;
                }
              }
              PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
              rez_save();
              // The break below leaves only the switch. exitRequested then stops the outer loop.
              exitRequested = true;
              break;
            case 4:
              exitRequested = true;
              break;
          }
          if (exitRequested) break;
          // Setting topic to 9 makes the next block run without going back through the main menu.
          topic = 9;
        }
        if (topic == 9)
        {
          // "Whole table" uses schet 43 (34 + 9) and schet2 9, so its score sits in otm[43] and is
          // saved in slot 42.
          schet = 43;
          otm.NullBasedArray[schet] = 0;
          schet2 = 9;
          tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Вся таблица умножения", 80);
          LastChar = PABCSystem.PABCSystem.Chr(249);
          DrawWindowBorder();
          ClearProblemList();
          flag = 0;
          UsedProblemCount = 1;
          QuestionNumber = 1;
          while (true)
          {
            // "Whole table" asks 100 questions drawn from 11 * 11 = 121 ordered pairs (0..10
            // each), so unused pairs always remain. prim1 holds exactly 100 entries, which matches
            // this maximum.
            if (QuestionNumber > 100) break;
            do
            {
              flag = 0;
              FirstOperand = PABCSystem.PABCSystem.Random(11);
              SecondOperand = PABCSystem.PABCSystem.Random(11);
              PABCSystem.PABCSystem.Str(FirstOperand, ref FirstOperandText);
              PABCSystem.PABCSystem.Str(SecondOperand, ref stry);
              // The operands are not swapped here, so "3 ∙ 4=?" and "4 ∙ 3=?" are two of the 121
              // possible texts.
              prim = FirstOperandText + " ∙ " + stry + "=?";
              int last = UsedProblemCount;
              CheckIndex = 1;
              if (!(CheckIndex > last))
              {
                while (true)
                {
                  if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                  if (CheckIndex >= last) break;
                  CheckIndex++;
                }
              }
            }
            while (!(flag == 0));
            CurrentProduct = FirstOperand * SecondOperand;
            PABCSystem.PABCSystem.Str(CurrentProduct, ref ExpectedAnswer);
            prim1.NullBasedArray[UsedProblemCount - 1] = PABCSystem.PABCSystem.ClipShortString(prim, 80);
            UsedProblemCount++;
            GraphABC.GraphABC.Font().Size = 18;
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            PABCSystem.PABCSystem.Str(QuestionNumber, ref QuestionNumberText);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Green);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawCircle(55, 55, 30);
            GraphABC.GraphABC.FillCircle(55, 55, 30);
            // The question number is drawn at x = 33, left of the 38 used elsewhere, so three
            // digits such as "100" fit in the circle.
            GraphABC.GraphABC.TextOut(33, 37, QuestionNumberText);
            GraphABC.GraphABC.DrawCircle(745, 55, 30);
            GraphABC.GraphABC.DrawCircle(250, 55, 30);
            GraphABC.GraphABC.FillCircle(250, 55, 30);
            GraphABC.GraphABC.Font().Size = 18;
            // The total shown is 100, matching the loop limit above.
            GraphABC.GraphABC.TextOut(229, 37, "100");
            GraphABC.GraphABC.Font().Size = 11;
            GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
            GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
            GraphABC.GraphABC.Font().Size = 14;
            GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
            GraphABC.GraphABC.Font().Size = 11;
            GraphABC.GraphABC.TextOut(330, 50, tema.NullBasedArray[schet2 - 1]);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Blue);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawRectangle(320, 48, 525, 75);
            GraphABC.GraphABC.Font().Size = 80;
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Blue;
            GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Red);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
            GraphABC.GraphABC.TextOut(180, 180, prim);
            AnswerInput = "";
            LastChar = PABCSystem.PABCSystem.Chr(248);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkGreen;
            GraphABC.GraphABC.Font().Size = 35;
            GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
            GraphABC.GraphABC.SetPenWidth(3);
            int key1;
            // Same input loop as topics 1..8. The expected answer is at most "100", so at most
            // four digits can be typed.
            while (PABCSystem.PABCSystem.Ord(LastChar) != 13 || PABCSystem.PABCSystem.Length(AnswerInput) == 0)
            {
              GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
              GraphABC.GraphABC.Font().Size = 40;
              key1 = PABCSystem.PABCSystem.Ord(LastChar);
              switch (key1)
              {
                case 8:
                  if (PABCSystem.PABCSystem.Length(AnswerInput) > 0) PABCSystem.PABCSystem.Delete(ref AnswerInput, PABCSystem.PABCSystem.Length(AnswerInput), 1);
                  GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);
                  GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                  LastChar = PABCSystem.PABCSystem.Chr(249);
                  break;
                case 27:
                  QuestionNumber = 100;
                  AnswerInput = "-1234567890000000";
                  LastChar = PABCSystem.PABCSystem.Chr(13);
                  AnswerScore = 0;
                  break;
                default:
                  if (!(key1 >= 48 && key1 <= 57)) break;
                  if (PABCSystem.PABCSystem.Length(AnswerInput) >= 0 && PABCSystem.PABCSystem.Length(AnswerInput) <= PABCSystem.PABCSystem.Length(ExpectedAnswer))
                    AnswerInput += LastChar.ToString();
                  GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                  LastChar = PABCSystem.PABCSystem.Chr(249);
                  break;
              }
              PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Random(10));
            }
            if (AnswerInput != "-1234567890000000") AnswerScore = otvet(ExpectedAnswer, AnswerInput, prim);
            // With 100 questions, each correct answer adds ball / 100.
            otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + AnswerScore / 100.0 * ball;
            // For example, 73 correct answers add 0.1 each, giving about 7.3, which is shown and
            // later saved as 73 characters.
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0) / 10.0, ref ScoreText);
            GraphABC.GraphABC.FillCircle(745, 55, 30);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            GraphABC.GraphABC.Font().Size = 20;
            GraphABC.GraphABC.TextOut(725, 37, ScoreText);
            QuestionNumber++;
            GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
            LastChar = PABCSystem.PABCSystem.Chr(249);
          }
          // Each block ends with the same results table, result menu and save switch. Only schet
          // and schet2 differ between them.
          ShowResults(schet2);
          GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
          SelectedMenuItem = 1;
          MenuChoice = menu_per(4);
          while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
          {
            PABCSystem.PABCSystem.Sleep(100);
            if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
            key_old = 20;
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && SelectedMenuItem != 1)
            {
              SelectedMenuItem = 1;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && SelectedMenuItem != 2)
            {
              SelectedMenuItem = 2;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && SelectedMenuItem != 3)
            {
              SelectedMenuItem = 3;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && SelectedMenuItem != 4)
            {
              SelectedMenuItem = 4;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
          }
          switch (MenuChoice)
          {
            case 1:
              continue;
            case 2:
              schet_rez.NullBasedArray[schet - 1] = "";
              charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
              RecordCharIndex = 1;
              if (!(RecordCharIndex > charCount))
              {
                while (true)
                {
                  schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                  if (RecordCharIndex >= charCount) break;
                  RecordCharIndex++;
                }
              }
              PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
              rez_save();
              // As in the block above, a save returns to the main menu rather than chaining to the
              // next topic.
              continue;
            case 3:
              schet_rez.NullBasedArray[schet - 1] = "";
              charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
              RecordCharIndex = 1;
              if (!(RecordCharIndex > charCount))
              {
                while (true)
                {
                  schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                  if (RecordCharIndex >= charCount) break;
                  RecordCharIndex++;
                }
              }
              PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
              rez_save();
              exitRequested = true;
              break;
            case 4:
              exitRequested = true;
              break;
          }
          if (exitRequested) break;
          topic = 10;
        }
        if (topic == 10)
        {
          // Topic 10 uses schet 44 and schet2 10.
          schet = 44;
          otm.NullBasedArray[schet] = 0;
          schet2 = 10;
          tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение двузначных и однозначных", 80);
          LastChar = PABCSystem.PABCSystem.Chr(249);
          DrawWindowBorder();
          ClearProblemList();
          flag = 0;
          UsedProblemCount = 1;
          QuestionNumber = 1;
          while (true)
          {
            // Twenty questions, scored with ball / 20 as in topics 1..8.
            if (QuestionNumber > 20) break;
            do
            {
              flag = 0;
              // In topic 10, one factor is 10..99 and the other 2..9, both bounds included as the
              // ranges are written.
              FirstOperand = PABCSystem.PABCSystem.Random(10, 99);
              SecondOperand = PABCSystem.PABCSystem.Random(2, 9);
              PABCSystem.PABCSystem.Str(FirstOperand, ref FirstOperandText);
              PABCSystem.PABCSystem.Str(SecondOperand, ref stry);
              if (PABCSystem.PABCSystem.Random(2) == 0) prim = FirstOperandText + " ∙ " + stry + "=?";
              else prim = stry + " ∙ " + FirstOperandText + "=?";
              int last = UsedProblemCount;
              CheckIndex = 1;
              if (!(CheckIndex > last))
              {
                while (true)
                {
                  if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                  if (CheckIndex >= last) break;
                  CheckIndex++;
                }
              }
            }
            while (!(flag == 0));
            // The largest product here is 99 * 9 = 891, so the expected answer has at most three
            // digits.
            CurrentProduct = FirstOperand * SecondOperand;
            PABCSystem.PABCSystem.Str(CurrentProduct, ref ExpectedAnswer);
            prim1.NullBasedArray[UsedProblemCount - 1] = PABCSystem.PABCSystem.ClipShortString(prim, 80);
            UsedProblemCount++;
            GraphABC.GraphABC.Font().Size = 20;
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            PABCSystem.PABCSystem.Str(QuestionNumber, ref QuestionNumberText);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Green);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawCircle(55, 55, 30);
            GraphABC.GraphABC.FillCircle(55, 55, 30);
            GraphABC.GraphABC.TextOut(38, 37, QuestionNumberText);
            GraphABC.GraphABC.DrawCircle(745, 55, 30);
            GraphABC.GraphABC.DrawCircle(250, 55, 30);
            GraphABC.GraphABC.FillCircle(250, 55, 30);
            GraphABC.GraphABC.TextOut(235, 37, "20");
            GraphABC.GraphABC.Font().Size = 11;
            GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
            GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
            GraphABC.GraphABC.Font().Size = 14;
            GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
            GraphABC.GraphABC.Font().Size = 11;
            // The topic title is split into two lines of 21 characters each to fit the frame.
            GraphABC.GraphABC.TextOut(330, 50, PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet2 - 1], 1, 21));
            // The title "Умножение двузначных и однозначных" splits after 21 characters, which is
            // the first two words with their trailing space. The second line starts at character
            // 22, with "и".
            GraphABC.GraphABC.TextOut(330, 70, PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet2 - 1], 22, 21));
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Blue);
            GraphABC.GraphABC.SetPenWidth(3);
            // The title frame extends down to y = 95 to enclose both title lines.
            GraphABC.GraphABC.DrawRectangle(320, 48, 530, 95);
            GraphABC.GraphABC.Font().Size = 80;
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Blue;
            GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Red);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
            GraphABC.GraphABC.TextOut(180, 180, prim);
            AnswerInput = "";
            LastChar = PABCSystem.PABCSystem.Chr(248);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkGreen;
            GraphABC.GraphABC.Font().Size = 35;
            GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
            GraphABC.GraphABC.SetPenWidth(3);
            int key2;
            while (PABCSystem.PABCSystem.Ord(LastChar) != 13 || PABCSystem.PABCSystem.Length(AnswerInput) == 0)
            {
              GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
              GraphABC.GraphABC.Font().Size = 40;
              key2 = PABCSystem.PABCSystem.Ord(LastChar);
              switch (key2)
              {
                case 8:
                  if (PABCSystem.PABCSystem.Length(AnswerInput) > 0) PABCSystem.PABCSystem.Delete(ref AnswerInput, PABCSystem.PABCSystem.Length(AnswerInput), 1);
                  GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);
                  GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                  LastChar = PABCSystem.PABCSystem.Chr(249);
                  break;
                case 27:
                  QuestionNumber = 100;
                  AnswerInput = "-1234567890000000";
                  LastChar = PABCSystem.PABCSystem.Chr(13);
                  AnswerScore = 0;
                  break;
                default:
                  if (!(key2 >= 48 && key2 <= 57)) break;
                  if (PABCSystem.PABCSystem.Length(AnswerInput) >= 0 && PABCSystem.PABCSystem.Length(AnswerInput) <= PABCSystem.PABCSystem.Length(ExpectedAnswer))
                    AnswerInput += LastChar.ToString();
                  GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                  LastChar = PABCSystem.PABCSystem.Chr(249);
                  break;
              }
              PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Random(10));
            }
            if (AnswerInput != "-1234567890000000") AnswerScore = otvet(ExpectedAnswer, AnswerInput, prim);
            // Each of the 20 questions is worth ball / 20, the same as in topics 1..8.
            otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + AnswerScore / 20.0 * ball;
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0) / 10.0, ref ScoreText);
            GraphABC.GraphABC.FillCircle(745, 55, 30);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            GraphABC.GraphABC.Font().Size = 20;
            GraphABC.GraphABC.TextOut(725, 37, ScoreText);
            QuestionNumber++;
            GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
            LastChar = PABCSystem.PABCSystem.Chr(249);
          }
          ShowResults(schet2);
          GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
          SelectedMenuItem = 1;
          MenuChoice = menu_per(4);
          while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
          {
            PABCSystem.PABCSystem.Sleep(100);
            if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
            key_old = 20;
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && SelectedMenuItem != 1)
            {
              SelectedMenuItem = 1;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && SelectedMenuItem != 2)
            {
              SelectedMenuItem = 2;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && SelectedMenuItem != 3)
            {
              SelectedMenuItem = 3;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && SelectedMenuItem != 4)
            {
              SelectedMenuItem = 4;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
          }
          switch (MenuChoice)
          {
            case 1:
              continue;
            case 2:
              schet_rez.NullBasedArray[schet - 1] = "";
              charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
              RecordCharIndex = 1;
              if (!(RecordCharIndex > charCount))
              {
                while (true)
                {
                  schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                  if (RecordCharIndex >= charCount) break;
                  RecordCharIndex++;
                }
              }
              PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
              rez_save();
              continue;
            case 3:
              schet_rez.NullBasedArray[schet - 1] = "";
              charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
              RecordCharIndex = 1;
              if (!(RecordCharIndex > charCount))
              {
                while (true)
                {
                  schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                  if (RecordCharIndex >= charCount) break;
                  RecordCharIndex++;
                }
              }
              PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
              rez_save();
              exitRequested = true;
              break;
            case 4:
              exitRequested = true;
              break;
          }
          if (exitRequested) break;
          topic = 11;
        }
        if (topic == 11)
        {
          // Topic 11 uses schet 45 and schet2 11.
          schet = 45;
          otm.NullBasedArray[schet] = 0;
          schet2 = 11;
          tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение трехзначных и двузначных", 80);
          LastChar = PABCSystem.PABCSystem.Chr(249);
          DrawWindowBorder();
          ClearProblemList();
          flag = 0;
          UsedProblemCount = 1;
          QuestionNumber = 1;
          while (true)
          {
            // Topic 11 has 12 questions, and each correct answer adds ball / 12.
            if (QuestionNumber > 12) break;
            do
            {
              flag = 0;
              // Products reach 999 * 99 = 98901, so answers have up to five digits and the input
              // loop accepts up to six.
              FirstOperand = PABCSystem.PABCSystem.Random(100, 999);
              SecondOperand = PABCSystem.PABCSystem.Random(10, 99);
              PABCSystem.PABCSystem.Str(FirstOperand, ref FirstOperandText);
              PABCSystem.PABCSystem.Str(SecondOperand, ref stry);
              if (PABCSystem.PABCSystem.Random(2) == 0) prim = FirstOperandText + " ∙ " + stry + "=?";
              else prim = stry + " ∙ " + FirstOperandText + "=?";
              int last = UsedProblemCount;
              CheckIndex = 1;
              if (!(CheckIndex > last))
              {
                while (true)
                {
                  if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                  if (CheckIndex >= last) break;
                  CheckIndex++;
                }
              }
            }
            while (!(flag == 0));
            CurrentProduct = FirstOperand * SecondOperand;
            PABCSystem.PABCSystem.Str(CurrentProduct, ref ExpectedAnswer);
            prim1.NullBasedArray[UsedProblemCount - 1] = PABCSystem.PABCSystem.ClipShortString(prim, 80);
            UsedProblemCount++;
            GraphABC.GraphABC.Font().Size = 20;
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            PABCSystem.PABCSystem.Str(QuestionNumber, ref QuestionNumberText);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Green);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawCircle(55, 55, 30);
            GraphABC.GraphABC.FillCircle(55, 55, 30);
            GraphABC.GraphABC.TextOut(38, 37, QuestionNumberText);
            GraphABC.GraphABC.DrawCircle(745, 55, 30);
            GraphABC.GraphABC.DrawCircle(250, 55, 30);
            GraphABC.GraphABC.FillCircle(250, 55, 30);
            GraphABC.GraphABC.TextOut(235, 37, "12");
            GraphABC.GraphABC.Font().Size = 11;
            GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
            GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
            GraphABC.GraphABC.Font().Size = 14;
            GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
            GraphABC.GraphABC.Font().Size = 11;
            // Here the split is after 22 characters rather than 21, because "трехзначных" is one
            // letter longer than "двузначных".
            GraphABC.GraphABC.TextOut(330, 50, PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet2 - 1], 1, 22));
            GraphABC.GraphABC.TextOut(330, 70, PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet2 - 1], 23, 21));
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Blue);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawRectangle(320, 48, 530, 95);
            GraphABC.GraphABC.Font().Size = 80;
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Blue;
            GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
            GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Red);
            GraphABC.GraphABC.SetPenWidth(3);
            GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
            GraphABC.GraphABC.TextOut(180, 180, prim);
            AnswerInput = "";
            LastChar = PABCSystem.PABCSystem.Chr(248);
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkGreen;
            GraphABC.GraphABC.Font().Size = 35;
            GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
            GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
            GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
            GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
            GraphABC.GraphABC.SetPenWidth(3);
            int key3;
            while (PABCSystem.PABCSystem.Ord(LastChar) != 13 || PABCSystem.PABCSystem.Length(AnswerInput) == 0)
            {
              GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
              GraphABC.GraphABC.Font().Size = 40;
              key3 = PABCSystem.PABCSystem.Ord(LastChar);
              switch (key3)
              {
                case 8:
                  if (PABCSystem.PABCSystem.Length(AnswerInput) > 0) PABCSystem.PABCSystem.Delete(ref AnswerInput, PABCSystem.PABCSystem.Length(AnswerInput), 1);
                  GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);
                  GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                  LastChar = PABCSystem.PABCSystem.Chr(249);
                  break;
                case 27:
                  QuestionNumber = 100;
                  AnswerInput = "-1234567890000000";
                  LastChar = PABCSystem.PABCSystem.Chr(13);
                  AnswerScore = 0;
                  break;
                default:
                  if (!(key3 >= 48 && key3 <= 57)) break;
                  if (PABCSystem.PABCSystem.Length(AnswerInput) >= 0 && PABCSystem.PABCSystem.Length(AnswerInput) <= PABCSystem.PABCSystem.Length(ExpectedAnswer))
                    AnswerInput += LastChar.ToString();
                  GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                  LastChar = PABCSystem.PABCSystem.Chr(249);
                  break;
              }
              PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Random(10));
            }
            if (AnswerInput != "-1234567890000000") AnswerScore = otvet(ExpectedAnswer, AnswerInput, prim);
            otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + AnswerScore / 12.0 * ball;
            // For example, 8 correct answers give 8 * 10 / 12 = 6.67, shown as 6.7, while otm
            // keeps 6.666….
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0) / 10.0, ref ScoreText);
            GraphABC.GraphABC.FillCircle(745, 55, 30);
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
            GraphABC.GraphABC.Font().Size = 20;
            GraphABC.GraphABC.TextOut(725, 37, ScoreText);
            QuestionNumber++;
            GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
            LastChar = PABCSystem.PABCSystem.Chr(249);
          }
          ShowResults(schet2);
          GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
          SelectedMenuItem = 1;
          MenuChoice = menu_per(4);
          while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
          {
            PABCSystem.PABCSystem.Sleep(100);
            if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
            key_old = 20;
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && SelectedMenuItem != 1)
            {
              SelectedMenuItem = 1;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && SelectedMenuItem != 2)
            {
              SelectedMenuItem = 2;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && SelectedMenuItem != 3)
            {
              SelectedMenuItem = 3;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
            if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && SelectedMenuItem != 4)
            {
              SelectedMenuItem = 4;
              MouseMode = 5;
              MenuChoice = menu_per(4);
            }
          }
          switch (MenuChoice)
          {
            case 1:
              continue;
            case 2:
              schet_rez.NullBasedArray[schet - 1] = "";
              charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
              RecordCharIndex = 1;
              if (!(RecordCharIndex > charCount))
              {
                while (true)
                {
                  schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                  if (RecordCharIndex >= charCount) break;
                  RecordCharIndex++;
                }
              }
              PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
              rez_save();
              continue;
            case 3:
              schet_rez.NullBasedArray[schet - 1] = "";
              charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
              RecordCharIndex = 1;
              if (!(RecordCharIndex > charCount))
              {
                while (true)
                {
                  schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                  if (RecordCharIndex >= charCount) break;
                  RecordCharIndex++;
                }
              }
              PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
              rez_save();
              exitRequested = true;
              break;
            case 4:
              exitRequested = true;
              break;
          }
          if (exitRequested) break;
          topic = 12;
        }
        // Topic 12 is the last block and runs whenever control reaches this point. It can be
        // reached by choosing item 12 or by chaining from topic 11.
        schet = 46;
        // Topic 12 uses schet 46 and schet2 12, the last of the twelve slots 35..46 in otm.
        otm.NullBasedArray[schet] = 0;
        schet2 = 12;
        tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString("Умножение многозначных", 80);
        LastChar = PABCSystem.PABCSystem.Chr(249);
        DrawWindowBorder();
        ClearProblemList();
        flag = 0;
        UsedProblemCount = 1;
        QuestionNumber = 1;
        while (true)
        {
          // Ten questions, each worth ball / 10.
          if (QuestionNumber > 10) break;
          do
          {
            flag = 0;
            // In topic 12, half the problems pair a four-digit number with a two-digit one. The
            // other half use a thousands digit plus 1..99, times a hundreds digit plus 1..99. The
            // largest product, 9999 * 99 or 9099 * 999, still fits in an int.
            if (PABCSystem.PABCSystem.Random(1, 2) == 1)
            {
              FirstOperand = PABCSystem.PABCSystem.Random(1000, 9999);
              SecondOperand = PABCSystem.PABCSystem.Random(10, 99);
            }
            else
            {
              FirstOperand = PABCSystem.PABCSystem.Random(1, 9) * 1000 + PABCSystem.PABCSystem.Random(1, 99);
              SecondOperand = PABCSystem.PABCSystem.Random(1, 9) * 100 + PABCSystem.PABCSystem.Random(1, 99);
            }
            PABCSystem.PABCSystem.Str(FirstOperand, ref FirstOperandText);
            PABCSystem.PABCSystem.Str(SecondOperand, ref stry);
            // Operands keep their generated order, so the same pair never appears swapped in this
            // topic.
            prim = FirstOperandText + " ∙ " + stry + "=?";
            int last = UsedProblemCount;
            CheckIndex = 1;
            if (!(CheckIndex > last))
            {
              while (true)
              {
                if (prim == prim1.NullBasedArray[CheckIndex - 1]) flag = 1;
                if (CheckIndex >= last) break;
                CheckIndex++;
              }
            }
          }
          while (!(flag == 0));
          CurrentProduct = FirstOperand * SecondOperand;
          PABCSystem.PABCSystem.Str(CurrentProduct, ref ExpectedAnswer);
          prim1.NullBasedArray[UsedProblemCount - 1] = PABCSystem.PABCSystem.ClipShortString(prim, 80);
          UsedProblemCount++;
          GraphABC.GraphABC.Font().Size = 20;
          GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
          PABCSystem.PABCSystem.Str(QuestionNumber, ref QuestionNumberText);
          GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Green);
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
          GraphABC.GraphABC.Font().Color = System.Drawing.Color.Black;
          GraphABC.GraphABC.Font().Size = 11;
          GraphABC.GraphABC.TextOut(330, 50, tema.NullBasedArray[schet2 - 1]);
          GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Blue);
          GraphABC.GraphABC.SetPenWidth(3);
          GraphABC.GraphABC.DrawRectangle(320, 48, 535, 75);
          // The font is 70 points instead of 80 and the text starts at x = 80 instead of 180,
          // making room for texts such as "9999 ∙ 99=?".
          GraphABC.GraphABC.Font().Size = 70;
          GraphABC.GraphABC.Font().Color = System.Drawing.Color.Blue;
          GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
          GraphABC.GraphABC.SetPenColor(System.Drawing.Color.Red);
          GraphABC.GraphABC.SetPenWidth(3);
          GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
          GraphABC.GraphABC.TextOut(80, 180, prim);
          AnswerInput = "";
          LastChar = PABCSystem.PABCSystem.Chr(248);
          GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
          GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkGreen;
          GraphABC.GraphABC.Font().Size = 35;
          GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
          GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
          GraphABC.GraphABC.SetBrushColor(System.Drawing.Color.LightBlue);
          GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
          GraphABC.GraphABC.SetPenWidth(3);
          int key4;
          while (PABCSystem.PABCSystem.Ord(LastChar) != 13 || PABCSystem.PABCSystem.Length(AnswerInput) == 0)
          {
            GraphABC.GraphABC.Font().Color = System.Drawing.Color.DarkBlue;
            GraphABC.GraphABC.Font().Size = 40;
            key4 = PABCSystem.PABCSystem.Ord(LastChar);
            switch (key4)
            {
              case 8:
                if (PABCSystem.PABCSystem.Length(AnswerInput) > 0) PABCSystem.PABCSystem.Delete(ref AnswerInput, PABCSystem.PABCSystem.Length(AnswerInput), 1);
                GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);
                GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                LastChar = PABCSystem.PABCSystem.Chr(249);
                break;
              case 27:
                QuestionNumber = 100;
                AnswerInput = "-1234567890000000";
                LastChar = PABCSystem.PABCSystem.Chr(13);
                AnswerScore = 0;
                break;
              default:
                if (!(key4 >= 48 && key4 <= 57)) break;
                if (PABCSystem.PABCSystem.Length(AnswerInput) >= 0 && PABCSystem.PABCSystem.Length(AnswerInput) <= PABCSystem.PABCSystem.Length(ExpectedAnswer))
                  AnswerInput += LastChar.ToString();
                GraphABC.GraphABC.TextOut(460, 395, AnswerInput);
                LastChar = PABCSystem.PABCSystem.Chr(249);
                break;
            }
            PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Random(10));
          }
          if (AnswerInput != "-1234567890000000") AnswerScore = otvet(ExpectedAnswer, AnswerInput, prim);
          // Ten questions, so each correct answer adds ball / 10.
          otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + AnswerScore / 10.0 * ball;
          // For example, 7 correct answers give exactly 7.0, which is shown as "7" or "7.0"
          // depending on how Str formats the value.
          PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0) / 10.0, ref ScoreText);
          GraphABC.GraphABC.FillCircle(745, 55, 30);
          GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
          GraphABC.GraphABC.Font().Size = 20;
          GraphABC.GraphABC.TextOut(725, 37, ScoreText);
          QuestionNumber++;
          GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
          LastChar = PABCSystem.PABCSystem.Chr(249);
        }
        ShowResults(schet2);
        GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
        SelectedMenuItem = 1;
        MenuChoice = menu_per(4);
        while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
        {
          PABCSystem.PABCSystem.Sleep(100);
          if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
          key_old = 20;
          if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && SelectedMenuItem != 1)
          {
            SelectedMenuItem = 1;
            MouseMode = 5;
            MenuChoice = menu_per(4);
          }
          if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && SelectedMenuItem != 2)
          {
            SelectedMenuItem = 2;
            MouseMode = 5;
            MenuChoice = menu_per(4);
          }
          if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && SelectedMenuItem != 3)
          {
            SelectedMenuItem = 3;
            MouseMode = 5;
            MenuChoice = menu_per(4);
          }
          if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && SelectedMenuItem != 4)
          {
            SelectedMenuItem = 4;
            MouseMode = 5;
            MenuChoice = menu_per(4);
          }
        }
        switch (MenuChoice)
        {
          case 1:
            // Returning to the menu after topic 12 works as in the other blocks. The score stays
            // in otm[46] unsaved.
            continue;
          case 2:
            schet_rez.NullBasedArray[schet - 1] = "";
            charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
            RecordCharIndex = 1;
            if (!(RecordCharIndex > charCount))
            {
              while (true)
              {
                schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                if (RecordCharIndex >= charCount) break;
                RecordCharIndex++;
              }
            }
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
            rez_save();
            // Saving and returning works as in the other blocks.
            continue;
          case 3:
            schet_rez.NullBasedArray[schet - 1] = "";
            charCount = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10.0));
            RecordCharIndex = 1;
            if (!(RecordCharIndex > charCount))
            {
              while (true)
              {
                schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
                if (RecordCharIndex >= charCount) break;
                RecordCharIndex++;
              }
            }
            PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10.0, ref otm_rezS.NullBasedArray[schet - 1]);
            rez_save();
            // This break leaves only the switch. The unconditional break after it ends the outer
            // loop.
            break;
        }
        // After topic 12, any result-menu choice other than 1 or 2 leaves the outer loop.
        break;
      }
      // The farewell screen is drawn with the usual frame and shown for 2 seconds.
      DrawWindowBorder();
      GraphABC.GraphABC.Font().Color = System.Drawing.Color.Red;
      GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
      GraphABC.GraphABC.Font().Size = 70;
      GraphABC.GraphABC.TextOut(200, 220, "К О Н Е Ц");
      PABCSystem.PABCSystem.Sleep(2000);
      // After the farewell screen the program starts another executable and then closes its own
      // window, so every path out of the outer loop ends here.
      PABCSystem.PABCSystem.Exec("mat1-4-1.exe");
      // CloseWindow runs right after Exec starts the other program, so the two programs are not
      // shown together for long.
      GraphABC.GraphABC.CloseWindow();
    }

    /// <summary>
    /// File variables and all shared arrays must exist before RunQuiz. Arrays are created only when
    /// they are still null, so calling this again keeps existing scores.
    /// </summary>
    public static void InitializeState()
    {
      // The shared strings start empty so that the first Str calls and concatenations work on
      // known values.
      ResultText = "";
      ScoreText = "";
      FirstOperandText = "";
      stry = "";
      MultiplierText = "";
      AnswerInput = "";
      ExpectedAnswer = "";
      prim = "";
      QuestionNumberText = "";
      // Both file variables are prepared here. Assign in zebra, rez_load and rez_save then binds
      // them to mat.key and mat1.key.
      PABCSystem.PABCSystem.TextFileInit(ref ScoreFile);
      PABCSystem.PABCSystem.TextFileInit(ref ResultFile);
      // Each array is created only when missing. The code indexes schet_rez, otm_rez and otm_rezS
      // up to 299, and otm up to 46.
      if (schet_rez == null) schet_rez = new ResultRecords();
      if (otm_rez == null) otm_rez = new ResultScores();
      if (otm_rezS == null) otm_rezS = new ResultScoreTexts();
      if (tema == null) tema = new TopicTexts();
      // prim1 uses the same type as tema but holds problem texts. ClearProblemList and the
      // duplicate scans index it up to 99.
      if (prim1 == null) prim1 = new TopicTexts();
      if (otm == null) otm = new TopicScores();
    }

    // End of Class MultiplicationTrainer2
  }
}
