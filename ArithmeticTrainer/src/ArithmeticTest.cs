/*
 * Runs a graphical addition drill for primary pupils across eleven topics, each with its own
 * random example generator and question count. RunTest first loads saved scores from mat1.key,
 * then checks a licence key against a value derived from the processor ID, then loops between a
 * main menu, a topic run and a repeat-or-exit menu. GraphABC event handlers write the mouse
 * position and LastKeyChar, and busy-wait loops poll those shared statics to advance. Per-topic
 * marks are kept in static arrays and saved as strings whose length encodes the score, so rez_load
 * must run before the first save.
 */
using System.Drawing;
using Graph = GraphABC.GraphABC;
using Pabc = PABCSystem.PABCSystem;

namespace ArithmeticTrainer
{
	[ProgramMark]
	public partial class ArithmeticTest
	{
		/// <summary>
		/// Integer sum for the current example; its decimal text in CorrectAnswerText is what the
		/// typed answer is compared with.
		/// </summary>
		public static int CorrectAnswer;
		/// <summary>
		/// Mark a topic is worth when every answer is right; each correct answer adds ball /
		/// questionCount, so 20 questions give 0.5 each.
		/// </summary>
		public static int ball;
		/// <summary>
		/// Slot of the current topic's running mark in otm, set to 11 + topic; SaveResult also uses
		/// schet - 1 as the topic's slot in schet_rez and otm_rezS.
		/// </summary>
		public static int schet;
		/// <summary>
		/// Current topic number, used as the 1-based index into tema and as the row count passed to
		/// ShowResults.
		/// </summary>
		public static int schet2;
		public static int FirstOperand;
		public static int SecondOperand;
		/// <summary>
		/// Next free 1-based slot in prim1, the list of examples already asked in this topic run.
		/// </summary>
		public static int StoredCount;
		public static int AnswerCorrect;
		public static int ScanIndex;
		public static int ResultRepeatIndex;
		/// <summary>
		/// Last arrow key code seen by KeyDown; the wait loops redraw the menu when it is 38 or 40
		/// and then set it to 20 so each press redraws once.
		/// </summary>
		public static int key_old;
		public static int MenuSelection;
		/// <summary>
		/// Item count of the menu drawn last; KeyDown wraps MenuSelection within 1..max, so it
		/// follows whichever menu is on screen.
		/// </summary>
		public static int max;
		public static int MenuChoice;
		public static int QuestionIndex;
		/// <summary>
		/// Set to 5 when hovering moves the menu selection; MouseDown treats a left click as Enter
		/// only in that state.
		/// </summary>
		public static int MouseMode;
		public static int MouseX;
		public static int MouseY;
		/// <summary>
		/// Offset of the centred 800x600 layout; the menu hit tests add it to layout coordinates
		/// before comparing with raw mouse positions.
		/// </summary>
		public static int WindowOffsetX;
		public static int WindowOffsetY;
		public static string ResultText;
		public static string ScoreText;
		public static string FirstOperandText;
		public static string stry;
		public static string ComplementText;
		public static string AnswerInput;
		public static string CorrectAnswerText;
		/// <summary>
		/// Text of the current example, shown on screen and compared with prim1 to avoid repeats.
		/// </summary>
		public static string prim;
		public static string QuestionNumberText;
		public static PABCSystem.Text MatFile;
		public static PABCSystem.Text ResultFile;
		/// <summary>
		/// Written by the Keypress and MouseDown handlers and read in busy-wait loops; volatile
		/// makes those loops read the latest value. Codes 248, 249 and 255 reset it to something
		/// other than Enter, Backspace, Escape or a digit.
		/// </summary>
		public static volatile char LastKeyChar;
		public static GraphABC.Picture Pict3;
		/// <summary>
		/// Set to 1 when a generated example must be redrawn, because it repeats an earlier one or
		/// falls outside the topic's sum range.
		/// </summary>
		public static byte flag;
		/// <summary>
		/// Running total of the marks ShowResults lists, reset at the start of each table.
		/// </summary>
		public static double sum;
		public static double PercentScore;
		public static bool IsInitialized;

		/// <summary>
		/// Topic titles indexed by topic - 1, copied into tema when a topic starts; DrawQuestion
		/// splits some of them at fixed character positions.
		/// </summary>
		private static readonly string[] TopicThemes =
		{
			"Сложение  до  десятка",
			"Дополнение  до  десятка",
			"Прибавление  к  десятку",
			"Выделение  десятка и  прибавление",
			"Переходящий  десяток",
			"Сложение  однозначных",
			"Сложение десятков и  однозначных",
			"Сложение двузначных и однозначных",
			"Сложение  двузначных",
			"Сложение  трехзначных",
			"Сложение  многозначных"
		};

		/// <summary>
		/// Questions per topic, indexed by topic - 1. Each count stays within the distinct examples
		/// a topic can produce, so the repeat check ends; topic 1 has 66 pairs summing to at most
		/// 10 for its 50 questions.
		/// </summary>
		private static readonly int[] TopicQuestionCounts = { 50, 20, 20, 30, 50, 50, 50, 50, 50, 10, 10 };

		/// <summary>
		/// A left click (mb == 1) stands in for Enter only after a hover has set MouseMode to 5;
		/// the mode is then cleared, so a second click without a new hover does nothing.
		/// </summary>
		public static void MouseDown(int x1, int y1, int mb)
		{
			Graph.MoveTo(x1, y1);
			MouseX = x1;
			MouseY = y1;
			if (mb == 1 && MouseMode == 5) LastKeyChar = Pabc.Chr(13);
			MouseMode = 0;
		}

		public static void MouseMove(int x1, int y1, int mb)
		{
			Graph.MoveTo(x1, y1);
			MouseX = x1;
			MouseY = y1;
		}

		/// <summary>
		/// Reads the ProcessorID of the last processor WMI returns and sums the square of each
		/// character code times its 1-based position. For "AB" this is 65²·1 + 66²·2 = 12937,
		/// returned as decimal text.
		/// </summary>
		public static string ser_nomer()
		{
			string processorId = "";
			string result = "";
			long total = 0L;
			var searcher = new System.Management.ManagementObjectSearcher("Select * From Win32_processor");
			System.Management.ManagementObjectCollection processors = searcher.Get();
			foreach (System.Management.ManagementObject processor in processors)
			{
				processorId = processor["ProcessorID"].ToString();
			}
			long length = Pabc.Length(processorId);
			for (long position = 1L; position <= length; position++)
			{
				total += (long)Pabc.Sqr(Pabc.Ord(processorId[(int)position - 1])) * position;
			}
			Pabc.Str(total, ref result);
			return result;
		}

		/// <summary>
		/// Derives the expected licence key from ser_nomer's digits. Each digit d at position p
		/// becomes ((d+p)²)²·p² when even and (d+p)³+p² when odd, and the squares of these are
		/// summed; for serial "12" the result is 9² + 1024² = 1048657.
		/// </summary>
		public static string purgen()
		{
			long digit = 0L;
			long total = 0L;
			int errorCode = 0;
			string result = "";
			string serial = ser_nomer();
			long length = Pabc.Length(serial);
			for (long position = 1L; position <= length; position++)
			{
				Pabc.Val(char.ToString(serial[(int)position - 1]), ref digit, ref errorCode);
				if (digit % 2L == 0L) digit = Pabc.Sqr(Pabc.Sqr(digit + position)) * Pabc.Sqr(position);
				else digit = Pabc.Sqr(digit + position) * (digit + position) + Pabc.Sqr(position);
				total += Pabc.Sqr(digit);
			}
			Pabc.Str(total, ref result);
			return result;
		}

		/// <summary>
		/// Empties all 100 slots of prim1, so the repeat check in RunTopic starts fresh for each
		/// topic.
		/// </summary>
		public static void ClearQuestionBank()
		{
			for (byte index = 1; index <= 100; index++)
			{
				prim1.NullBasedArray[index - 1] = Pabc.ClipShortString("", 80);
			}
		}

		/// <summary>
		/// Sets the title, centres the window, and draws the two nested frame rectangles inside the
		/// 800x600 layout. It is called before every new screen and leaves the brush hatched.
		/// </summary>
		public static void DrawWindowFrame()
		{
			Graph.SetWindowTitle("Сложение. Авторы: Иванов Пётр Сергеевич, Иванова Мария Николаевна, 2024 год");
			Graph.CenterWindow();
			Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
			Graph.SetBrushColor(Color.LightBlue);
			Graph.SetPenColor(Color.Red);
			Graph.SetPenWidth(10);
			Graph.Rectangle(1, 1, 799, 599);
			Graph.SetPenColor(Color.Green);
			Graph.Rectangle(10, 10, 790, 590);
			Graph.SetWindowIsFixedSize(true);
		}

		/// <summary>
		/// Keys 38 and 40 (Up and Down) move the selection, wrapping from max+1 to 1 and from 0 to
		/// max.
		/// </summary>
		public static void KeyDown(int Key1)
		{
			if (Key1 == 38) MenuSelection--;
			else if (Key1 == 40) MenuSelection++;
			key_old = Key1;
			if (MenuSelection > max) MenuSelection = 1;
			if (MenuSelection == 0) MenuSelection = max;
		}

		public static void Keypress(char Key)
		{
			LastKeyChar = Key;
		}

		/// <summary>
		/// Compares the first line of mat.key with purgen. Until they match, it shows the ser_nomer
		/// code, reads a key from standard input, writes it back to mat.key and loops. expectedKey
		/// is computed once, so only a typed key equal to it ends the loop.
		/// </summary>
		public static void zebra()
		{
			string storedKey = "";
			Pabc.Assign(MatFile, "mat.key");
			Pabc.Reset(MatFile);
			Pabc.Readln(MatFile, ref storedKey);
			Pabc.Close(MatFile);
			string expectedKey = purgen();
			while (storedKey != expectedKey)
			{
				Graph.CenterWindow();
				DrawWindowFrame();
				Pict3 = new GraphABC.Picture("3");
				Pict3.Draw(50, 20, 300, 250);
				Graph.Font().Color = Color.Red;
				Graph.Font().Style = GraphABC.FontStyleType.fsBold;
				Graph.Font().Size = 30;
				Graph.TextOut(375, 20, "Начальная");
				Graph.TextOut(395, 60, "ШКОЛА");
				Graph.Font().Size = 18;
				Graph.TextOut(60, 280, "Введите серийный номер Программы!!!");
				Graph.TextOut(60, 310, "Если у вас его нет, вышлите следующий код");
				Graph.Font().Size = 25;
				Graph.Font().Color = Color.Blue;
				Graph.TextOut(260, 340, ser_nomer());
				Graph.Font().Size = 18;
				Graph.Font().Color = Color.Red;
				Graph.TextOut(60, 370, "по адресу:  teacher@school.example");
				Pabc.Read(ref storedKey);
				Pabc.Readln();
				Pabc.Assign(MatFile, "mat.key");
				Pabc.Rewrite(MatFile);
				Pabc.Writeln(MatFile, (object)storedKey);
				Pabc.Close(MatFile);
				Graph.ClearWindow(Color.Green);
				DrawWindowFrame();
				Graph.Font().Color = Color.Red;
				Graph.Font().Style = GraphABC.FontStyleType.fsBold;
				Graph.Font().Size = 30;
				Graph.TextOut(160, 220, "ФАЙЛ СОЗДАН");
				Pabc.Sleep(2000);
				LastKeyChar = Pabc.Chr(255);
			}
		}

		/// <summary>
		/// Draws the twelve-item main menu, one 40-pixel row per item with the selected row
		/// highlighted, and sets max so arrow keys wrap at mm. It returns MenuSelection unchanged;
		/// the choice is final only when the caller's wait loop sees Enter.
		/// </summary>
		public static int menusl(int mm)
		{
			var items = new MenuItemList();
			items.NullBasedArray[0] = "Сложение до десятка";
			items.NullBasedArray[1] = "Дополнение до десятка";
			items.NullBasedArray[2] = "Прибавление к десятку";
			items.NullBasedArray[3] = "Выделение десятка и прибавление";
			items.NullBasedArray[4] = "Переходящий десяток";
			items.NullBasedArray[5] = "Сложение однозначных";
			items.NullBasedArray[6] = "Сложение десятков и  однозначных";
			items.NullBasedArray[7] = "Сложение двузначных и однозначных";
			items.NullBasedArray[8] = "Сложение двузначных";
			items.NullBasedArray[9] = "Сложение трехзначных";
			items.NullBasedArray[10] = "Сложение многозначных";
			items.NullBasedArray[11] = "Выход";
			max = mm;
			Graph.Font().Size = 15;
			Graph.Font().Style = GraphABC.FontStyleType.fsBold;
			for (int item = 1; item <= max; item++)
			{
				if (MenuSelection == item)
				{
					Graph.SetBrushColor(Color.Blue);
					Graph.Font().Color = Color.Yellow;
				}
				else
				{
					Graph.SetBrushColor(Color.SpringGreen);
					Graph.Font().Color = Color.Red;
				}
				Graph.FillRoundRect(200, item * 40, 620, 30 + item * 40, 10, 10);
				Graph.TextOut(210, 4 + item * 40, items.NullBasedArray[item - 1]);
			}
			return MenuSelection;
		}

		/// <summary>
		/// Removes every space from both the expected and the entered answer, then compares them as
		/// strings. A match shows praise for one second and returns 1. A mismatch shows the correct
		/// answer, busy-waits until the key handler sets Enter, and returns 0.
		/// </summary>
		public static int otvet(string aa, string bb, string cc)
		{
			while (Pabc.Pos(" ", aa, 1) != 0)
			{
				Pabc.Delete(ref aa, Pabc.Pos(" ", aa, 1), 1);
			}
			while (Pabc.Pos(" ", bb, 1) != 0)
			{
				Pabc.Delete(ref bb, Pabc.Pos(" ", bb, 1), 1);
			}
			int result;
			if (aa == bb)
			{
				result = 1;
				Graph.Font().Color = Color.DarkBlue;
				Graph.FillRoundRect(20, 500, 780, 580, 10, 10);
				Graph.Font().Size = 40;
				if (Pabc.Random(2) == 1) Graph.TextOut(190, 460, "Правильно!");
				else Graph.TextOut(190, 460, "Молодец!!!");
				Pabc.Sleep(1000);
			}
			else
			{
				result = 0;
				Graph.FillRoundRect(20, 500, 780, 580, 10, 10);
				Graph.Font().Size = 32;
				Graph.Font().Color = Color.Red;
				Graph.TextOut(20, 450, "Правильный ответ:  " + aa);
				LastKeyChar = Pabc.Chr(249);
				Graph.Font().Size = 20;
				Graph.Font().Color = Color.DarkBlue;
				Graph.SetBrushColor(Color.Yellow);
				Graph.SetPenColor(Color.Blue);
				Graph.SetPenWidth(3);
				Graph.Rectangle(85, 517, 720, 560);
				Graph.TextOut(95, 520, "Для продолжения нажмите клавишу ENTER");
				Graph.SetBrushColor(Color.LightBlue);
				while (Pabc.Ord(LastKeyChar) != 13)
				{
				}
				LastKeyChar = Pabc.Chr(249);
			}
			return result;
		}

		/// <summary>
		/// Lists topics 1..rezult with their marks rounded to one decimal, one 40-pixel row per
		/// topic.
		/// </summary>
		public static void ShowResults(int rezult)
		{
			sum = 0d;
			DrawWindowFrame();
			int row = 1;
			Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
			Graph.SetBrushColor(Color.Yellow);
			Graph.Font().Color = Color.Black;
			Graph.Font().Size = 11;
			Graph.Font().Style = GraphABC.FontStyleType.fsBold;
			Graph.TextOut(335, 19, " Таблица   результатов ");
			for (int topic = 1; topic <= rezult; topic++)
			{
				Graph.Font().Size = 14;
				Graph.SetBrushColor(Color.Blue);
				Graph.Font().Color = Color.Yellow;
				// ResultText is reused here: it first holds the topic number, then the rounded
				// mark.
				Pabc.Str(topic, ref ResultText);
				Graph.FillRoundRect(150, row * 40, 190, 30 + row * 40, 10, 10);
				Graph.TextOut(160, 4 + row * 40, ResultText);
				Graph.FillRoundRect(200, row * 40, 650, 30 + row * 40, 10, 10);
				Graph.TextOut(210, 4 + row * 40, tema.NullBasedArray[topic - 1]);
				// For topics up to 11 the remainder is never 0, so the mark shown is the topic's
				// own slot 11 + topic. The Enter pause and page reset below run only when topic is
				// a multiple of 13.
				int scoreIndex = topic % 13 != 0 ? 11 + topic : topic;
				Pabc.Str(Pabc.Round(otm.NullBasedArray[scoreIndex] * 10d) / 10d, ref ResultText);
				Graph.FillRoundRect(660, row * 40, 720, 30 + row * 40, 10, 10);
				Graph.TextOut(670, 4 + row * 40, ResultText);
				if (topic % 13 != 0)
				{
					sum += otm.NullBasedArray[scoreIndex];
					row++;
				}
				else
				{
					LastKeyChar = Pabc.Chr(249);
					Graph.Font().Size = 13;
					Graph.Font().Style = GraphABC.FontStyleType.fsBold;
					Graph.TextOut(220, 555, " Для продолжения нажмите клавишу ENTER ");
					while (Pabc.Ord(LastKeyChar) != 13)
					{
					}
					LastKeyChar = Pabc.Chr(249);
					row = 1;
					DrawWindowFrame();
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					Graph.SetBrushColor(Color.DarkGreen);
					Graph.Font().Color = Color.Yellow;
					Graph.Font().Size = 12;
					Graph.Font().Style = GraphABC.FontStyleType.fsBold;
					Graph.TextOut(345, 19, " Таблица   результатов ");
				}
			}
		}

		/// <summary>
		/// Draws the four-item menu shown after a topic, 50-pixel rows starting at y = 255, and
		/// sets max to mm for KeyDown's wrap. Choices 2 and 3 save the result, 1 and 2 go back to
		/// the main menu, 3 and 4 end the program.
		/// </summary>
		public static int menu_per(int mm)
		{
			var items = new PeriodMenuItemList();
			items.NullBasedArray[0] = "Повторить тест без сохранения результата";
			items.NullBasedArray[1] = "Повторить тест с сохранением результата";
			items.NullBasedArray[2] = "Выход c сохранением результата";
			items.NullBasedArray[3] = "Выход без сохранения результата";
			max = mm;
			Graph.SetBrushColor(Color.LightBlue);
			Graph.Font().Size = 15;
			Graph.Font().Style = GraphABC.FontStyleType.fsBold;
			for (int item = 1; item <= max; item++)
			{
				if (MenuSelection == item)
				{
					Graph.SetBrushColor(Color.Yellow);
					Graph.Font().Color = Color.Red;
				}
				else
				{
					Graph.SetBrushColor(Color.Blue);
					Graph.Font().Color = Color.Yellow;
				}
				Graph.FillRoundRect(200, 205 + item * 50, 600, 240 + item * 50, 10, 10);
				Graph.TextOut(210, 210 + item * 50, items.NullBasedArray[item - 1]);
			}
			return MenuSelection;
		}

		/// <summary>
		/// Reads 300 lines of mat1.key into schet_rez and decodes each line's length divided by 10
		/// as a mark, so 75 characters read back as 7.5. Lines longer than 100 characters, beyond
		/// the top mark of 10, are emptied. A block glyph is drawn one pixel further right per line
		/// as a progress bar, and the sum of all marks is returned.
		/// </summary>
		public static double rez_load()
		{
			Pabc.Assign(ResultFile, "mat1.key");
			Pabc.Reset(ResultFile);
			double total = 0d;
			for (int line = 1; line <= 300; line++)
			{
				Pabc.Readln(ResultFile, ref schet_rez.NullBasedArray[line - 1]);
				if (Pabc.Length(schet_rez.NullBasedArray[line - 1]) > 100)
				{
					schet_rez.NullBasedArray[line - 1] = "";
				}
				otm_rez.NullBasedArray[line - 1] = Pabc.Length(schet_rez.NullBasedArray[line - 1]) / 10d;
				Pabc.Str(otm_rez.NullBasedArray[line - 1], ref otm_rezS.NullBasedArray[line - 1]);
				Graph.SetFontSize(20);
				Graph.TextOut(245 + line, 150, "▉");
				total += otm_rez.NullBasedArray[line - 1];
			}
			Pabc.Close(ResultFile);
			return total;
		}

		/// <summary>
		/// Rewrites all 300 lines from schet_rez, so the slots a run did not change keep only the
		/// values rez_load read earlier.
		/// </summary>
		public static void rez_save()
		{
			Pabc.Assign(ResultFile, "mat1.key");
			Pabc.Rewrite(ResultFile);
			Graph.SetFontColor(Color.Red);
			for (int line = 1; line <= 300; line++)
			{
				Pabc.Writeln(ResultFile, schet_rez.NullBasedArray[line - 1]);
				Graph.TextOut(245 + line, 150, "▉");
			}
			Pabc.Close(ResultFile);
		}

		/// <summary>
		/// Shows saved marks beside the main menu. Row r displays otm_rezS[10 + r], which is the
		/// slot SaveResult fills for topic r. Row 12 is then covered by the label box.
		/// </summary>
		public static void znach()
		{
			Graph.Font().Size = 15;
			Graph.Font().Style = GraphABC.FontStyleType.fsBold;
			for (int row = 1; row <= 12; row++)
			{
				Graph.SetBrushColor(Color.Blue);
				Graph.Font().Color = Color.Yellow;
				Graph.FillRoundRect(100, row * 40, 150, 30 + row * 40, 10, 10);
				Graph.TextOut(110, 4 + row * 40, otm_rezS.NullBasedArray[row + 11 - 1]);
			}
			int lastRow = 12;
			Graph.SetBrushColor(Color.Black);
			Graph.Font().Color = Color.Yellow;
			Graph.FillRoundRect(80, lastRow * 40, 165, 30 + lastRow * 40, 10, 10);
			Graph.TextOut(90, 4 + lastRow * 40, "Баллы");
		}

		/// <summary>
		/// Order matters here. Saved results are loaded and the licence is checked before the event
		/// handlers are attached, the window is maximised, and the 800x600 layout is centred. topic
		/// == 0 stands for showing the main menu.
		/// </summary>
		public static void RunTest()
		{
			Graph.SetFontName("Times New Roman");
			// The loaded total is scaled by 100/161 and truncated.
			PercentScore = Pabc.Trunc(rez_load() * 100d / 161d);
			zebra();
			Graph.MaximizeWindow();
			schet = 0;
			Graph.OnKeyPress = Keypress;
			Graph.OnKeyDown = KeyDown;
			Graph.OnMouseDown = MouseDown;
			Graph.OnMouseMove = MouseMove;
			Graph.ClearWindow(Color.Black);
			Graph.SetCoordinateOrigin((Graph.WindowWidth() - 800) / 2, (Graph.WindowHeight() - 600) / 2);
			WindowOffsetX = (Graph.WindowWidth() - 800) / 2;
			WindowOffsetY = (Graph.WindowHeight() - 600) / 2;
			ball = 10;
			int topic = 0;
			while (true)
			{
				if (topic == 0)
				{
					LastKeyChar = Pabc.Chr(249);
					DrawWindowFrame();
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					znach();
					MenuChoice = menusl(12);
					// Blocks until LastKeyChar is Enter, from the keyboard or from a click after
					// hovering.
					WaitForMainMenuChoice();
					if (MenuChoice == 12) break;
					// Choice 12 is Exit; anything outside 1..11 falls back to topic 1.
					topic = MenuChoice >= 1 && MenuChoice <= 11 ? MenuChoice : 1;
				}
				RunTopic(topic);
				ShowResults(schet2);
				Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
				MenuSelection = 1;
				MenuChoice = menu_per(4);
				WaitForPeriodMenuChoice();
				if (MenuChoice == 2 || MenuChoice == 3) SaveResult();
				if (MenuChoice == 1 || MenuChoice == 2) topic = 0;
				else if (MenuChoice == 3 || MenuChoice == 4) break;
				else if (++topic > 11) break;
			}
			DrawWindowFrame();
			Graph.Font().Color = Color.Red;
			Graph.Font().Style = GraphABC.FontStyleType.fsBold;
			Graph.Font().Size = 70;
			Graph.TextOut(200, 220, "К О Н Е Ц");
			Pabc.Sleep(2000);
			Pabc.Exec("mat1-4-1.exe");
			Graph.CloseWindow();
		}

		/// <summary>
		/// Polls every 100 ms. It redraws after arrow keys and selects the item under the mouse
		/// when the pointer enters a row other than the current one. MouseMode 5 lets the next
		/// click confirm that item.
		/// </summary>
		private static void WaitForMainMenuChoice()
		{
			while (Pabc.Ord(LastKeyChar) != 13)
			{
				Pabc.Sleep(100);
				if (key_old == 40 || key_old == 38) MenuChoice = menusl(12);
				key_old = 20;
				for (int item = 1; item <= 12; item++)
				{
					if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX
						&& MouseY > item * 40 + WindowOffsetY && MouseY < 30 + item * 40 + WindowOffsetY
						&& MenuSelection != item)
					{
						MenuSelection = item;
						MouseMode = 5;
						MenuChoice = menusl(12);
					}
				}
			}
		}

		private static void WaitForPeriodMenuChoice()
		{
			while (Pabc.Ord(LastKeyChar) != 13)
			{
				Pabc.Sleep(100);
				if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
				key_old = 20;
				for (int item = 1; item <= 4; item++)
				{
					if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX
						&& MouseY > 205 + item * 50 + WindowOffsetY && MouseY < 240 + item * 50 + WindowOffsetY
						&& MenuSelection != item)
					{
						MenuSelection = item;
						MouseMode = 5;
						MenuChoice = menu_per(4);
					}
				}
			}
		}

		/// <summary>
		/// Runs one topic. It resets the topic's mark slot 11 + topic, records the title, and then
		/// asks questionCount distinct examples, adding ball/questionCount per correct answer and
		/// showing the running mark in the top-right circle. Escape in ReadAnswer sets
		/// QuestionIndex to 100, which ends the loop after the increment, because every count is at
		/// most 50.
		/// </summary>
		private static void RunTopic(int topic)
		{
			int questionCount = TopicQuestionCounts[topic - 1];
			schet = 11 + topic;
			otm.NullBasedArray[schet] = 0d;
			schet2 = topic;
			tema.NullBasedArray[schet2 - 1] = Pabc.ClipShortString(TopicThemes[topic - 1], 80);
			LastKeyChar = Pabc.Chr(249);
			DrawWindowFrame();
			ClearQuestionBank();
			flag = 0;
			StoredCount = 1;
			QuestionIndex = 1;
			while (QuestionIndex <= questionCount)
			{
				do
				{
					flag = 0;
					// The whole prim1 list up to StoredCount is scanned; that slot is still empty
					// and never equals a generated example.
					bool outOfRange = GenerateExample(topic);
					for (ScanIndex = 1; ScanIndex <= StoredCount; ScanIndex++)
					{
						if (prim == prim1.NullBasedArray[ScanIndex - 1] || outOfRange) flag = 1;
					}
				} while (flag != 0);
				Pabc.Str(CorrectAnswer, ref CorrectAnswerText);
				prim1.NullBasedArray[StoredCount - 1] = Pabc.ClipShortString(prim, 80);
				StoredCount++;
				DrawQuestion(topic, questionCount);
				ReadAnswer();
				// The fixed Escape marker skips otvet; ReadAnswer has already set AnswerCorrect to
				// 0, so the mark is unchanged.
				if (AnswerInput != "-1234567890000000") AnswerCorrect = otvet(CorrectAnswerText, AnswerInput, prim);
				otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + AnswerCorrect / (double)questionCount * ball;
				Pabc.Str(Pabc.Round(otm.NullBasedArray[schet] * 10d) / 10d, ref ScoreText);
				Graph.FillCircle(745, 55, 30);
				Graph.Font().Color = Color.Red;
				Graph.Font().Size = 20;
				Graph.TextOut(725, 37, ScoreText);
				QuestionIndex++;
				Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
				LastKeyChar = Pabc.Chr(249);
			}
		}

		/// <summary>
		/// Fills FirstOperand, prim and CorrectAnswer for the topic, using Random(n) in 0..n-1. It
		/// returns true when the example breaks the topic's rule and must be drawn again. Topic 1
		/// needs a sum of at most 10, and topic 5 needs a sum above 10 so the sum crosses ten.
		/// </summary>
		private static bool GenerateExample(int topic)
		{
			switch (topic)
			{
				case 1:
					SetSumExample(Pabc.Random(11), Pabc.Random(11), false);
					return FirstOperand + SecondOperand > 10;
				case 2:
					FirstOperand = Pabc.Random(11);
					Pabc.Str(FirstOperand, ref FirstOperandText);
					if (Pabc.Random(2) == 0) prim = FirstOperandText + "+?=10";
					else prim = "?+" + FirstOperandText + "=10";
					CorrectAnswer = 10 - FirstOperand;
					return false;
				case 3:
					FirstOperand = Pabc.Random(11);
					Pabc.Str(FirstOperand, ref FirstOperandText);
					if (Pabc.Random(2) == 0) prim = FirstOperandText + "+10=?";
					else prim = "10+" + FirstOperandText + "=?";
					CorrectAnswer = FirstOperand + 10;
					return false;
				// Builds a three-term sum where the complement and the second operand add up to
				// 10. With first 3 and second 7 the text is 3+3+7=? and the answer is 13.
				case 4:
					FirstOperand = Pabc.Random(9) + 1;
					SecondOperand = Pabc.Random(9) + 1;
					Pabc.Str(FirstOperand, ref FirstOperandText);
					Pabc.Str(SecondOperand, ref stry);
					Pabc.Str(10 - SecondOperand, ref ComplementText);
					if (Pabc.Random(2) == 0) prim = ComplementText + "+" + FirstOperandText + "+" + stry + "=?";
					else prim = FirstOperandText + "+" + ComplementText + "+" + stry + "=?";
					CorrectAnswer = FirstOperand + 10;
					return false;
				case 5:
					SetSumExample(Pabc.Random(10) + 1, Pabc.Random(10) + 1, false);
					return FirstOperand + SecondOperand <= 10;
				case 6:
					SetSumExample(Pabc.Random(9), Pabc.Random(9), false);
					return false;
				case 7:
					SetSumExample(Pabc.Random(10), (Pabc.Random(9) + 1) * 10, true);
					return false;
				case 8:
					SetSumExample(Pabc.Random(10), Pabc.Random(80) + 10, true);
					return false;
				case 9:
					SetSumExample(Pabc.Random(90) + 10, Pabc.Random(90) + 10, false);
					return false;
				case 10:
					SetSumExample(Pabc.Random(900) + 100, Pabc.Random(900) + 100, false);
					return false;
				default:
					SetSumExample(Pabc.Random(9000000) + 100000, Pabc.Random(9000000) + 100000, false);
					return false;
			}
		}

		/// <summary>
		/// With randomOrder set, the second operand is written first half the time. CorrectAnswer
		/// is the sum either way.
		/// </summary>
		private static void SetSumExample(int first, int second, bool randomOrder)
		{
			FirstOperand = first;
			SecondOperand = second;
			Pabc.Str(FirstOperand, ref FirstOperandText);
			Pabc.Str(SecondOperand, ref stry);
			if (randomOrder && Pabc.Random(2) != 0) prim = stry + "+" + FirstOperandText + "=?";
			else prim = FirstOperandText + "+" + stry + "=?";
			CorrectAnswer = FirstOperand + SecondOperand;
		}

		/// <summary>
		/// Draws the question number, the question count, the topic title in a blue frame and the
		/// example. Titles 4, 7 and 8 are split at fixed 1-based character positions onto two
		/// lines, and the frame grows to fit them. Topics 10 and 11 use a smaller left margin, and
		/// topic 11 a smaller font, so the longer numbers fit.
		/// </summary>
		private static void DrawQuestion(int topic, int questionCount)
		{
			Graph.Font().Size = 20;
			Graph.Font().Color = Color.Red;
			Pabc.Str(QuestionIndex, ref QuestionNumberText);
			Graph.SetPenColor(Color.Green);
			Graph.SetPenWidth(3);
			Graph.DrawCircle(55, 55, 30);
			Graph.FillCircle(55, 55, 30);
			Graph.TextOut(38, 37, QuestionNumberText);
			Graph.DrawCircle(745, 55, 30);
			Graph.DrawCircle(250, 55, 30);
			Graph.FillCircle(250, 55, 30);
			Graph.TextOut(235, 37, questionCount.ToString());
			Graph.Font().Size = 11;
			Graph.TextOut(93, 45, "<- Вопрос из ->");
			Graph.TextOut(555, 45, "Текущая отметка ->");
			Graph.Font().Size = 14;
			Graph.TextOut(380, 25, "ТЕМА:");
			Graph.Font().Color = Color.Black;
			Graph.Font().Size = 11;
			string theme = tema.NullBasedArray[schet2 - 1];
			int frameRight = 530;
			int frameBottom = 75;
			if (topic == 4)
			{
				Graph.TextOut(330, 50, Pabc.Copy(theme, 1, 18));
				Graph.TextOut(330, 70, Pabc.Copy(theme, 20, 14));
				frameRight = 520;
				frameBottom = 95;
			}
			else if (topic == 7)
			{
				Graph.TextOut(330, 50, Pabc.Copy(theme, 1, 20));
				Graph.TextOut(330, 70, Pabc.Copy(theme, 21, 12));
				frameRight = 520;
				frameBottom = 100;
			}
			else if (topic == 8)
			{
				Graph.TextOut(330, 50, Pabc.Copy(theme, 1, 20));
				Graph.TextOut(330, 70, Pabc.Copy(theme, 21, 15));
				frameRight = 520;
				frameBottom = 100;
			}
			else
			{
				Graph.TextOut(330, 50, theme);
				if (topic == 1 || topic == 5) frameRight = 520;
			}
			Graph.SetPenColor(Color.Blue);
			Graph.SetPenWidth(3);
			Graph.DrawRectangle(320, 48, frameRight, frameBottom);
			Graph.Font().Size = topic == 11 ? 45 : 80;
			Graph.Font().Color = Color.Blue;
			Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
			Graph.SetPenColor(Color.Red);
			Graph.SetPenWidth(3);
			Graph.DrawRectangle(20, 110, 780, 390);
			Graph.TextOut(topic == 10 ? 100 : topic == 11 ? 50 : 180, 180, prim);
		}

		/// <summary>
		/// Collects digits until Enter is pressed with at least one digit typed. A digit is
		/// appended only while the input is no longer than CorrectAnswerText, which allows one
		/// extra digit: up to 3 for the answer 15. Backspace removes the last digit and redraws.
		/// Escape sets the abort marker, forces Enter and scores the answer as 0. Other keys are
		/// ignored.
		/// </summary>
		private static void ReadAnswer()
		{
			AnswerInput = "";
			LastKeyChar = Pabc.Chr(248);
			Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			Graph.Font().Color = Color.DarkGreen;
			Graph.Font().Size = 35;
			Graph.TextOut(20, 395, "Введите  ответ:");
			Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
			Graph.SetBrushColor(Color.LightBlue);
			Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
			Graph.SetPenWidth(3);
			while (Pabc.Ord(LastKeyChar) != 13 || Pabc.Length(AnswerInput) == 0)
			{
				Graph.Font().Color = Color.DarkBlue;
				Graph.Font().Size = 40;
				int code = Pabc.Ord(LastKeyChar);
				if (code == 8)
				{
					if (Pabc.Length(AnswerInput) > 0) Pabc.Delete(ref AnswerInput, Pabc.Length(AnswerInput), 1);
					Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
					Graph.TextOut(460, 395, AnswerInput);
					LastKeyChar = Pabc.Chr(249);
				}
				else if (code == 27)
				{
					QuestionIndex = 100;
					AnswerInput = "-1234567890000000";
					LastKeyChar = Pabc.Chr(13);
					AnswerCorrect = 0;
				}
				else if (code >= 48 && code <= 57)
				{
					if (Pabc.Length(AnswerInput) <= Pabc.Length(CorrectAnswerText)) AnswerInput += char.ToString(LastKeyChar);
					Graph.TextOut(460, 395, AnswerInput);
					LastKeyChar = Pabc.Chr(249);
				}
				Pabc.Sleep(Pabc.Random(10));
			}
		}

		/// <summary>
		/// Stores the mark as a run of Round(mark·10) random characters in the topic's slot schet -
		/// 1, so 8.46 becomes 85 characters and reads back as 8.5. It then updates the shown text
		/// and rewrites the whole file.
		/// </summary>
		private static void SaveResult()
		{
			schet_rez.NullBasedArray[schet - 1] = "";
			int length = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet] * 10d));
			for (ResultRepeatIndex = 1; ResultRepeatIndex <= length; ResultRepeatIndex++)
			{
				schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
			}
			Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
			rez_save();
		}

		/// <summary>
		/// Guarded by IsInitialized so the runtime and graphics modules are set up only once, with
		/// a Russian locale and a non-console application.
		/// </summary>
		public static void InitializeRuntime()
		{
			if (!IsInitialized)
			{
				IsInitialized = true;
				Pabc.IsConsoleApplication = false;
				Pabc.__CONFIG__.Add("locale", "ru");
				Pabc.__CONFIG__.Add("full_locale", "ru-RU");
				PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
				PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
				GraphABCHelper_implementation______.GraphABCHelper_implementation______.__InitModule__();
				GraphABC_implementation______.GraphABC_implementation______.__InitModule__();
			}
		}

		/// <summary>
		/// Resets the shared strings to empty, prepares both text file variables, and creates any
		/// score or text arrays that are still null, keeping those that already exist.
		/// </summary>
		public static void InitializeState()
		{
			ResultText = "";
			ScoreText = "";
			FirstOperandText = "";
			stry = "";
			ComplementText = "";
			AnswerInput = "";
			CorrectAnswerText = "";
			prim = "";
			QuestionNumberText = "";
			Pabc.TextFileInit(ref MatFile);
			Pabc.TextFileInit(ref ResultFile);
			if (schet_rez == null) schet_rez = new ResultLog();
			if (otm_rez == null) otm_rez = new ScoreValues();
			if (otm_rezS == null) otm_rezS = new ScoreTexts();
			if (tema == null) tema = new TextList();
			if (prim1 == null) prim1 = new TextList();
			if (otm == null) otm = new ScoreList();
		}
	}
}
