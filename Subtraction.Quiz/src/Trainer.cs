/*
 * A full-screen subtraction drill with twelve topic levels, drawn with GraphABC. RunTrainer drives
 * the whole session: it loads saved per-topic scores from mat1.key, runs the key check in zebra,
 * hooks the keyboard and mouse handlers, and then loops through a main menu, a run of generated
 * questions, a results table and a follow-up menu. The event handlers and the polling loops share
 * data only through static fields: the handlers write LastChar, MenuSelection, key_old and the
 * mouse position, and the loops spin on those fields until Enter arrives. InitializeState creates
 * the file variables and arrays that RunTrainer reads, so it has to run first.
 */
using System;

using GraphABC;
using System.Drawing;
using System.Media;
using System.Timers;
using PABCSystem;
using System.Management;
using System.Security.Principal;
using Color = System.Drawing.Color;




namespace Subtraction.Quiz
{
	[TrainerInfo]
	public partial class Trainer
	{ 
		public static int Difference = 0;
		/// <summary>
		/// Full-marks scale for one topic. RunTrainer sets it to 10, so answering every question of
		/// a topic correctly gives a score of 10.
		/// </summary>
		public static int ball = 0;
		/// <summary>
		/// Index of the current topic in otm, equal to 22 plus the topic number. The same value
		/// minus one indexes schet_rez and otm_rezS, so topic 1 uses otm[23] and schet_rez[22].
		/// </summary>
		public static int schet = 0;
		/// <summary>
		/// The current topic number (1-based). It indexes tema as schet2-1 and tells ShowResults
		/// how many rows to list.
		/// </summary>
		public static int schet2 = 0;
		public static int AnswerIndex = 0;
		public static int FirstOperand = 0;
		public static int SecondOperand = 0;
		/// <summary>
		/// Next free 1-based slot in prim1. It starts at 1 for each topic and grows by one per
		/// stored question.
		/// </summary>
		public static int QuestionsStored = 0;
		public static int AnswerScore = 0;
		public static int CheckIndex = 0;
		/// <summary>
		/// Last key code that KeyDown saw. The menu polling loops redraw when it is an arrow, then
		/// overwrite it with 20, which is neither arrow code, so each key press causes only one
		/// redraw.
		/// </summary>
		public static int key_old = 0;
		/// <summary>
		/// 1-based highlighted menu item. KeyDown, the mouse hit tests and the two menu drawers all
		/// read or write it.
		/// </summary>
		public static int MenuSelection = 0;
		/// <summary>
		/// Item count of the menu drawn last. menusl and menu_per set it, and KeyDown wraps
		/// MenuSelection within 1..max.
		/// </summary>
		public static int max = 0;
		public static int MenuChoice = 0;
		public static int QuestionNumber = 0;
		/// <summary>
		/// Set to 5 by the polling loops when the pointer moves onto a new menu item. MouseDown
		/// clears it on every click.
		/// </summary>
		public static int MouseMode = 0;
		public static int MouseX = 0;
		public static int MouseY = 0;
		/// <summary>
		/// Horizontal shift of the 800x600 layout inside the maximized window. It is added to
		/// drawing coordinates in mouse hit tests so they can be compared with the raw pointer
		/// position.
		/// </summary>
		public static int WindowOffsetX = 0;
		public static int WindowOffsetY = 0;
		public static string ResultText;
		public static string ScoreText;
		public static string FirstOperandText;
		public static string stry;
		public static string UserAnswer;
		public static string CorrectAnswer;
		public static string prim;
		public static string QuestionNumberText;
		public static PABCSystem.Text AnswerFile = null;
		public static PABCSystem.Text ResultFile = null;
		/// <summary>
		/// Last typed character. It is written by the key and mouse handlers and polled in busy
		/// loops, which is why it is volatile. Enter (13) ends waits; the other placeholder codes
		/// the loops write are anything that no loop treats as input.
		/// </summary>
		public static volatile char LastChar = new char();
		public static Picture Pict3;
		/// <summary>
		/// Set to 1 while generating a question when the candidate repeats a stored one or breaks
		/// the topic's rule. The generation loop repeats until it stays 0.
		/// </summary>
		public static byte flag;
		public static double sum;
		public static double FinalPercent;
		public static bool Initialized = false;
		
		public static void MouseDown(int x1, int y1, int mb)
		{
			// Only a left click (mb == 1) made while MouseMode is 5, right after hovering onto a
			// new item, is turned into Enter, and that selects the highlighted menu entry.
			// MouseMode is reset afterwards, so a second click on the same item does nothing until
			// the pointer enters an item again.
			GraphABC.GraphABC.MoveTo(x1, y1);
			MouseX = x1;
			MouseY = y1;
			if (mb == 1 && (MouseMode == 5))
				LastChar = PABCSystem.PABCSystem.Chr(13);
			MouseMode = 0;
		}
		
		public static void MouseMove(int x1, int y1, int mb)
		{
			// Only records the pointer. The menu loops in RunTrainer do the hit testing against
			// these coordinates.
			GraphABC.GraphABC.MoveTo(x1, y1);
			MouseX = x1;
			MouseY = y1;
		}
		
		/// <summary>
		/// Builds a number from the processor ID that WMI reports. If more than one processor is
		/// listed, the ID of the last one enumerated is used. Each character's code is squared and
		/// weighted by its 1-based position, and the results are summed. For "AB" that gives 65²·1
		/// + 66²·2 = 4225 + 8712 = 12937, returned as the text "12937".
		/// </summary>
		public static string ser_nomer()
		{
			string Result = "";
			ManagementObjectCollection ProcessorID = null;
			ManagementObject mymbo = null;
			ManagementObjectSearcher queryObj = null;
			string lID = "";
			string s = "";
			long q = (long)0;
			long q1 = 0;
			ProcessorID = null;
			queryObj = new ManagementObjectSearcher("Select * From Win32_processor");
			ProcessorID = queryObj.Get();
			lID = "";
			foreach (ManagementObject processor in ProcessorID)
			{
				mymbo = processor;
				lID = mymbo["ProcessorID"].ToString();
			}
			long l = PABCSystem.PABCSystem.Length(lID);
			q = (long)1;
			if (q <= l)
				while(true)
				{
					q1 += (long)PABCSystem.PABCSystem.Sqr(PABCSystem.PABCSystem.Ord(lID[(int)q - 1])) * q;
					if (q >= l)
						break;
					q++;
				}
			PABCSystem.PABCSystem.Str(q1, ref s);
			Result = s;
			return Result;
		}
		
		/// <summary>
		/// Derives the expected key text from the digits of ser_nomer. Each digit q at 1-based
		/// position i becomes ((q+i)²)²·i² if q is even, or (q+i)³+i² if q is odd, and the square
		/// of that is added to the total. For the digit 2 at position 1: (2+1)^4·1 = 81, so 6561 is
		/// added; for the digit 1 at position 1: 2³+1 = 9, so 81 is added.
		/// </summary>
		public static string purgen()
		{
			string Result = "";
			long i = (long)0;
			long l = (long)0;
			int kod = 0;
			long q = (long)0;
			long q1 = (long)0;
			long ss = (long)0;
			string s = "";
			string s1 = "";
			s1 = ser_nomer();
			q1 = (long)0;
			l = PABCSystem.PABCSystem.Length(s1);
			i = (long)1;
			if (i <= l)
				while(true)
				{
					PABCSystem.PABCSystem.Val(char.ToString(s1[(int)i - 1]), ref q, ref kod);
					if (q % (long)2 == 0)
						q = (long)PABCSystem.PABCSystem.Sqr(PABCSystem.PABCSystem.Sqr(q + i)) * (long)PABCSystem.PABCSystem.Sqr(i);
					else
						q = (long)PABCSystem.PABCSystem.Sqr(q + i) * (q + i) + (long)PABCSystem.PABCSystem.Sqr(i);
					q1 = q1 + (long)PABCSystem.PABCSystem.Sqr(q);
					if (i >= l)
						break;
					i++;
				}
			ss = q1;
			PABCSystem.PABCSystem.Str(ss, ref s);
			Result = s;
			return Result;
		}
		
		/// <summary>
		/// Empties the first 100 question slots so duplicate checks for a new topic do not match
		/// questions from a previous run.
		/// </summary>
		public static void ClearQuestionBank()
		{
			byte i = 0;
			for (i = 1; i <= 100; i++)
			{
				prim1.NullBasedArray[i-1] = PABCSystem.PABCSystem.ClipShortString("", 80);
			}
		}
		
		/// <summary>
		/// Redraws the border and fixes the window size. It leaves the brush in hatch style, so
		/// callers that need solid fills set bsSolid again afterwards.
		/// </summary>
		public static void DrawFrame()
		{
			GraphABC.GraphABC.SetWindowTitle("Вычитание. Авторы: Иванов Пётр Сергеевич, Иванова Мария Петровна, 2024 год");
			GraphABC.GraphABC.CenterWindow();
			GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
			// Устанавливаем цвет закрашивания
			GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
			// Устанавливаем цвет рисования
			GraphABC.GraphABC.SetPenColor(Color.Red);
			GraphABC.GraphABC.SetPenWidth(10);
			GraphABC.GraphABC.Rectangle(1, 1, 799, 599);
			GraphABC.GraphABC.SetPenColor(Color.Green);
			GraphABC.GraphABC.Rectangle(10, 10, 790, 590);
			GraphABC.GraphABC.SetWindowIsFixedSize(true);
		}
		
		/// <summary>
		/// Arrow keys move the highlight up or down. Out-of-range values wrap: going past max
		/// returns to 1, and going to 0 moves to max. Right is accepted but changes nothing.
		/// </summary>
		public static void KeyDown(int Key1)
		{
			switch (Key1)
			{
				case (int)System.Windows.Forms.Keys.Up:
					MenuSelection = MenuSelection - 1;
					break;
				case (int)System.Windows.Forms.Keys.Right:
					break;
				case (int)System.Windows.Forms.Keys.Down:
					MenuSelection = MenuSelection + 1;
					break;
			}
			key_old = Key1;
			if (MenuSelection > max)
				MenuSelection = 1;
			if (MenuSelection == 0)
				MenuSelection = max;
		}
		
		/// <summary>
		/// Every typed character is stored here. The input loops in RunTrainer and otvet read it
		/// and then overwrite it with a placeholder to mark it as consumed.
		/// </summary>
		public static void Keypress(char Key)
		{
			LastChar = Key;
		}
		
		/// <summary>
		/// Reads the first line of mat.key and compares it with purgen(). While they differ, it
		/// shows the ser_nomer code, reads a line from the user and writes that line back to
		/// mat.key. The loop compares that freshly typed line with the expected key, so it ends
		/// only when the typed text matches exactly.
		/// </summary>
		public static void zebra()
		{
			string aa = "";
			string bb = "";
			PABCSystem.PABCSystem.Assign(AnswerFile, "mat.key");
			PABCSystem.PABCSystem.Reset(AnswerFile);
			PABCSystem.PABCSystem.Readln(AnswerFile, ref aa);
			PABCSystem.PABCSystem.Close(AnswerFile);
			bb = purgen();
			while (aa != bb)
			{
				GraphABC.GraphABC.CenterWindow();
				DrawFrame();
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
				PABCSystem.PABCSystem.Read(ref aa);
				PABCSystem.PABCSystem.Readln();
				PABCSystem.PABCSystem.Assign(AnswerFile, "mat.key");
				PABCSystem.PABCSystem.Rewrite(AnswerFile);
				PABCSystem.PABCSystem.Writeln(AnswerFile, aa);
				PABCSystem.PABCSystem.Close(AnswerFile);
				GraphABC.GraphABC.ClearWindow(Color.Green);
				DrawFrame();
				GraphABC.GraphABC.Font().Color = Color.Red;
				GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
				GraphABC.GraphABC.Font().Size = 30;
				GraphABC.GraphABC.TextOut(160, 220, "ФАЙЛ СОЗДАН");
				PABCSystem.PABCSystem.Sleep(2000);
				LastChar = PABCSystem.PABCSystem.Chr(255);
			}
		}
		
		/// <summary>
		/// Draws the 13 main-menu items at y = i·40 with the current MenuSelection highlighted, and
		/// returns MenuSelection unchanged. Passing mm also sets max, which fixes the wrap range
		/// KeyDown uses for this menu.
		/// </summary>
		public static int menusl(int mm)
		{
			MainMenuItems mn = new MainMenuItems();
			mn.NullBasedArray[0] = "Вычитание до десятка";
			mn.NullBasedArray[1] = "Вычитание из десятка";
			mn.NullBasedArray[2] = "Вычитание однозначных из десятков";
			mn.NullBasedArray[3] = "Вычитание не переходящее десяток";
			mn.NullBasedArray[4] = "Вычитание однозначных до 20";
			mn.NullBasedArray[5] = "Вычитание переходящее десяток";
			mn.NullBasedArray[6] = "Вычитание однозначных из двузначных";
			mn.NullBasedArray[7] = "Вычитание однозначных из трехзначных";
			mn.NullBasedArray[8] = "Вычитание десятков из трехзначных";
			mn.NullBasedArray[9] = "Вычитание двузначных из трехзначных";
			mn.NullBasedArray[10] = "Вычитание трехзначных";
			mn.NullBasedArray[11] = "Вычитание многозначных";
			mn.NullBasedArray[12] = "Выход";
			max = mm;
			GraphABC.GraphABC.Font().Size = 14;
			GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
			for (int i = 1; i <= max; i++)
			{
				if (MenuSelection == i)
				{
					GraphABC.GraphABC.SetBrushColor(Color.Blue);
					GraphABC.GraphABC.Font().Color = Color.Yellow;
					GraphABC.GraphABC.FillRoundRect(200, i * 40, 625, 30 + i * 40, 10, 10);
					GraphABC.GraphABC.TextOut(210, 4 + i * 40, mn.NullBasedArray[i - 1]);
				}
				else
				{
					GraphABC.GraphABC.SetBrushColor(Color.SpringGreen);
					GraphABC.GraphABC.Font().Color = Color.Red;
					GraphABC.GraphABC.FillRoundRect(200, i * 40, 625, 30 + i * 40, 10, 10);
					GraphABC.GraphABC.TextOut(210, 4 + i * 40, mn.NullBasedArray[i - 1]);
				}
			}
			return MenuSelection;
		}
		
		/// <summary>
		/// Removes spaces from both strings and compares them as text, not as numbers. So if the
		/// correct answer is 7, an input of 07 counts as wrong. A right answer shows one of two
		/// random praise lines and pauses 1 s, then returns 1. A wrong answer shows the correct
		/// value, spins until Enter arrives through LastChar, and then returns 0.
		/// </summary>
		public static int otvet(string aa, string bb, string cc)
		{
			int a = 0;
			int b = 0;
			int c = 0;
			int result;
			while (PABCSystem.PABCSystem.Pos(" ", aa, 1) != 0)
				PABCSystem.PABCSystem.Delete(ref aa, PABCSystem.PABCSystem.Pos(" ", aa, 1), 1);
			while (PABCSystem.PABCSystem.Pos(" ", bb, 1) != 0)
				PABCSystem.PABCSystem.Delete(ref bb, PABCSystem.PABCSystem.Pos(" ", bb, 1), 1);
			PABCSystem.PABCSystem.Val(aa, ref b, ref c);
			PABCSystem.PABCSystem.Val(bb, ref a, ref c);
			if (aa == bb)
			{
				result = 1;
				GraphABC.GraphABC.Font().Color = Color.DarkBlue;
				GraphABC.GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);
				GraphABC.GraphABC.Font().Size = 40;
				if (PABCSystem.PABCSystem.Random(2) == 1)
					GraphABC.GraphABC.TextOut(190, 460, "Правильно!");
				else
					GraphABC.GraphABC.TextOut(190, 460, "Молодец!!!");
				PABCSystem.PABCSystem.Sleep(1000);
			}
			else
			{
				result = 0;
				GraphABC.GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);
				GraphABC.GraphABC.Font().Size = 32;
				GraphABC.GraphABC.Font().Color = Color.Red;
				GraphABC.GraphABC.TextOut(20, 450, "Правильный ответ:  " + aa);
				// The character is replaced so that the Enter that submitted the answer cannot end
				// the wait below straight away.
				LastChar = PABCSystem.PABCSystem.Chr(249);
				GraphABC.GraphABC.Font().Size = 20;
				GraphABC.GraphABC.Font().Color = Color.DarkBlue;
				GraphABC.GraphABC.SetBrushColor(Color.Yellow);
				GraphABC.GraphABC.SetPenColor(Color.Blue);
				GraphABC.GraphABC.SetPenWidth(3);
				GraphABC.GraphABC.Rectangle(85, 517, 720, 560);
				GraphABC.GraphABC.TextOut(95, 520, "Для продолжения нажмите клавишу ENTER");
				GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
				while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
				{
				}
				// очистка буфера клавиатуры
				LastChar = PABCSystem.PABCSystem.Chr(249);
			}
			return result;
		}
		
		/// <summary>
		/// Lists topics 1..rezult, one row per topic with its number, title and score rounded to
		/// one decimal. For example, 6.666 is shown as Round(66.66)/10 = 6.7. Every 13th row starts
		/// a new page after Enter.
		/// </summary>
		public static void ShowResults(int rezult)
		{
			sum = 0d;
			DrawFrame();
			int row = 1;
			GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
			GraphABC.GraphABC.SetBrushColor(Color.Yellow);
			GraphABC.GraphABC.Font().Color = Color.Black;
			GraphABC.GraphABC.Font().Size = 11;
			GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
			GraphABC.GraphABC.TextOut(335, 19, " Таблица   результатов ");
			for (int i = 1; i <= rezult; i++)
			{
				// Normal rows read the score from otm[22+i], which is the slot RunTrainer fills
				// for topic i.
				if (i % 13 != 0)
				{
					GraphABC.GraphABC.Font().Size = 14;
					GraphABC.GraphABC.SetBrushColor(Color.Blue);
					GraphABC.GraphABC.Font().Color = Color.Yellow;
					PABCSystem.PABCSystem.Str(i, ref ResultText);
					GraphABC.GraphABC.FillRoundRect(150, row * 40, 190, 30 + row * 40, 10, 10);
					GraphABC.GraphABC.TextOut(160, 4 + row * 40, ResultText);
					GraphABC.GraphABC.FillRoundRect(200, row * 40, 650, 30 + row * 40, 10, 10);
					GraphABC.GraphABC.TextOut(210, 4 + row * 40, tema.NullBasedArray[i - 1]);
					PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[22 + i] * 10d) / 10d, ref ResultText);
					GraphABC.GraphABC.FillRoundRect(660, row * 40, 720, 30 + row * 40, 10, 10);
					GraphABC.GraphABC.TextOut(670, 4 + row * 40, ResultText);
					sum += otm.NullBasedArray[22 + i];
					row++;
				}
				else
				{
					GraphABC.GraphABC.Font().Size = 14;
					GraphABC.GraphABC.SetBrushColor(Color.Blue);
					GraphABC.GraphABC.Font().Color = Color.Yellow;
					PABCSystem.PABCSystem.Str(i, ref ResultText);
					GraphABC.GraphABC.FillRoundRect(150, row * 40, 190, 30 + row * 40, 10, 10);
					GraphABC.GraphABC.TextOut(160, 4 + row * 40, ResultText);
					GraphABC.GraphABC.FillRoundRect(200, row * 40, 650, 30 + row * 40, 10, 10);
					GraphABC.GraphABC.TextOut(210, 4 + row * 40, tema.NullBasedArray[i - 1]);
					PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[i] * 10d) / 10d, ref ResultText);
					GraphABC.GraphABC.FillRoundRect(660, row * 40, 720, 30 + row * 40, 10, 10);
					GraphABC.GraphABC.TextOut(670, 4 + row * 40, ResultText);
					LastChar = PABCSystem.PABCSystem.Chr(249);
					GraphABC.GraphABC.Font().Size = 13;
					GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
					GraphABC.GraphABC.TextOut(220, 555, " Для продолжения нажмите клавишу ENTER ");
					while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
					{
					}
					LastChar = PABCSystem.PABCSystem.Chr(249);
					row = 1;
					DrawFrame();
					GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					GraphABC.GraphABC.SetBrushColor(Color.DarkGreen);
					GraphABC.GraphABC.Font().Color = Color.Yellow;
					GraphABC.GraphABC.Font().Size = 12;
					GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
					GraphABC.GraphABC.TextOut(345, 19, " Таблица   результатов ");
				}
			}
		}
		
		/// <summary>
		/// Same drawing scheme as menusl, but with four items at y = 205 + i·50. Because it sets
		/// max to mm, arrow keys wrap within 1..4 while this menu is shown.
		/// </summary>
		public static int menu_per(int mm)
		{
			ResultMenuItems mn = new ResultMenuItems();
			mn.NullBasedArray[0] = "Повторить тест без сохранения результата";
			mn.NullBasedArray[1] = "Повторить тест с сохранением результата";
			mn.NullBasedArray[2] = "Выход c сохранением результата";
			mn.NullBasedArray[3] = "Выход без сохранения результата";
			max = mm;
			GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
			GraphABC.GraphABC.Font().Size = 15;
			GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
			for (int i = 1; i <= max; i++)
			{
				if (MenuSelection == i)
				{
					GraphABC.GraphABC.SetBrushColor(Color.Yellow);
					GraphABC.GraphABC.Font().Color = Color.Red;
					GraphABC.GraphABC.FillRoundRect(200, 205 + i * 50, 600, 240 + i * 50, 10, 10);
					GraphABC.GraphABC.TextOut(210, 210 + i * 50, mn.NullBasedArray[i - 1]);
				}
				else
				{
					GraphABC.GraphABC.SetBrushColor(Color.Blue);
					GraphABC.GraphABC.Font().Color = Color.Yellow;
					GraphABC.GraphABC.FillRoundRect(200, 205 + i * 50, 600, 240 + i * 50, 10, 10);
					GraphABC.GraphABC.TextOut(210, 210 + i * 50, mn.NullBasedArray[i - 1]);
				}
			}
			return MenuSelection;
		}
		
		/// <summary>
		/// Reads 300 lines from mat1.key into schet_rez. A line's score is its length divided by
		/// 10, and a line longer than 100 characters is discarded as empty, so each score stays
		/// within 0..10. It also fills the text copies in otm_rezS, draws one progress glyph per
		/// line, and returns the sum of all scores.
		/// </summary>
		public static double rez_load()
		{
			PABCSystem.PABCSystem.Assign(ResultFile, "mat1.key");
			PABCSystem.PABCSystem.Reset(ResultFile);
			double total = 0d;
			for (int k = 1; k <= 300; k++)
			{
				PABCSystem.PABCSystem.Readln(ResultFile, ref schet_rez.NullBasedArray[k - 1]);
				if (PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[k - 1]) > 100)
					schet_rez.NullBasedArray[k - 1] = "";
				otm_rez.NullBasedArray[k - 1] = PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[k - 1]) / 10d;
				PABCSystem.PABCSystem.Str(otm_rez.NullBasedArray[k - 1], ref otm_rezS.NullBasedArray[k - 1]);
				GraphABC.GraphABC.SetFontSize(20);
				GraphABC.GraphABC.TextOut(245 + k, 150, "▉");
				total += otm_rez.NullBasedArray[k - 1];
			}
			PABCSystem.PABCSystem.Close(ResultFile);
			return total;
		}
		
		/// <summary>
		/// Writes all 300 schet_rez lines back, so the file keeps the layout rez_load expects. One
		/// progress glyph is drawn per line.
		/// </summary>
		public static void rez_save()
		{
			PABCSystem.PABCSystem.Assign(ResultFile, "mat1.key");
			PABCSystem.PABCSystem.Rewrite(ResultFile);
			GraphABC.GraphABC.SetFontColor(Color.Red);
			for (int k = 1; k <= 300; k++)
			{
				PABCSystem.PABCSystem.Writeln(ResultFile, schet_rez.NullBasedArray[k - 1]);
				GraphABC.GraphABC.TextOut(245 + k, 150, "▉");
			}
			PABCSystem.PABCSystem.Close(ResultFile);
		}
		
		/// <summary>
		/// Shows saved scores for topics 1..12 from otm_rezS[22..33] in a column at the same
		/// heights as the main-menu rows. The label in row 13 sits beside the exit item.
		/// </summary>
		public static void znach()
		{
			GraphABC.GraphABC.Font().Size = 15;
			GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
			int i;
			for (i = 1; i <= 12; i++)
			{
				GraphABC.GraphABC.SetBrushColor(Color.Blue);
				GraphABC.GraphABC.Font().Color = Color.Yellow;
				GraphABC.GraphABC.FillRoundRect(100, i * 40, 150, 30 + i * 40, 10, 10);
				GraphABC.GraphABC.TextOut(110, 4 + i * 40, otm_rezS.NullBasedArray[i + 22 - 1]);
			}
			i = 13;
			GraphABC.GraphABC.SetBrushColor(Color.Black);
			GraphABC.GraphABC.Font().Color = Color.Yellow;
			GraphABC.GraphABC.FillRoundRect(80, i * 40, 165, 30 + i * 40, 10, 10);
			GraphABC.GraphABC.TextOut(90, 4 + i * 40, "Баллы");
		}
		
		/// <summary>
		/// Runs the whole session. rez_load and zebra run before the event handlers are attached,
		/// so typing during the key check goes through PABCSystem.Read and not through LastChar.
		/// </summary>
		public static void RunTrainer()
		{
			GraphABC.GraphABC.SetFontName("Times New Roman");
			// The total of saved scores is scaled by 100/161 and truncated.
			FinalPercent = PABCSystem.PABCSystem.Trunc(rez_load() * 100d / 161d);
			zebra();
			GraphABC.GraphABC.MaximizeWindow();
			schet = 0;
			GraphABC.GraphABC.OnKeyPress = Keypress;
			GraphABC.GraphABC.OnKeyDown = KeyDown;
			GraphABC.GraphABC.OnMouseDown = MouseDown;
			GraphABC.GraphABC.OnMouseMove = MouseMove;
			GraphABC.GraphABC.ClearWindow(Color.Black);
			// Centres the fixed 800x600 layout in the maximized window. The same offsets are kept
			// so the mouse hit tests can compare pointer positions with item rectangles.
			GraphABC.GraphABC.SetCoordinateOrigin((GraphABC.GraphABC.WindowWidth() - 800) / 2, (GraphABC.GraphABC.WindowHeight() - 600) / 2);
			WindowOffsetX = (GraphABC.GraphABC.WindowWidth() - 800) / 2;
			WindowOffsetY = (GraphABC.GraphABC.WindowHeight() - 600) / 2;
			ball = 10;
			while (true)
			{
				LastChar = PABCSystem.PABCSystem.Chr(249);
				DrawFrame();
				GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
				MenuSelection = 1;
				znach();
				MenuChoice = menusl(13);
				// Polls every 100 ms until Enter arrives, either typed or made by MouseDown from a
				// click. Arrow keys redraw the menu, and moving the pointer onto another item
				// selects it and sets MouseMode so that a click confirms it.
				while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
				{
					PABCSystem.PABCSystem.Sleep(100);
					if (key_old == (int)System.Windows.Forms.Keys.Down || key_old == (int)System.Windows.Forms.Keys.Up)
						MenuChoice = menusl(13);
					key_old = 20;
					for (int item = 1; item <= 13; item++)
					{
						if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX
							&& MouseY > item * 40 + WindowOffsetY && MouseY < item * 40 + 30 + WindowOffsetY
							&& MenuSelection != item)
						{
							MenuSelection = item;
							MouseMode = 5;
							MenuChoice = menusl(13);
						}
					}
				}
				// Item 13 is the exit item. It leaves the outer loop before any topic settings are
				// used.
				if (MenuChoice == 13)
					break;

				// Default settings suit single-line titles with 50 questions. Each case changes
				// only what differs. A non-zero firstPartLength splits the title into two lines at
				// fixed character positions in that title's own text, so changing a title means
				// changing these positions too.
				int topic = MenuChoice;
				string title = "";
				int questionCount = 50;
				string questionTotal = "50";
				int firstPartLength = 0;
				int secondPartStart = 0;
				int secondPartLength = 0;
				int frameRight = 535;
				int frameBottom = 95;
				int exampleX = 180;
				int exampleFontSize = 80;
				switch (topic)
				{
					case 1:
						title = "Вычитание  до  десятка";
						frameRight = 520;
						frameBottom = 75;
						break;
					case 2:
						title = "Вычитание из десятка";
						questionCount = 30;
						questionTotal = "30";
						frameRight = 530;
						frameBottom = 75;
						break;
					case 3:
						title = "Вычитание однозначных из десятков";
						firstPartLength = 21; secondPartStart = 22; secondPartLength = 21;
						frameRight = 530;
						break;
					case 4:
						title = "Вычитание  не переходящее  десяток";
						firstPartLength = 13; secondPartStart = 14; secondPartLength = 21;
						frameRight = 530;
						break;
					case 5:
						title = "Вычитание однозначных до 20";
						firstPartLength = 10; secondPartStart = 11; secondPartLength = 23;
						frameRight = 530;
						break;
					case 6:
						title = "Вычитание переходящее  десяток";
						firstPartLength = 10; secondPartStart = 11; secondPartLength = 23;
						frameRight = 530;
						break;
					case 7:
						title = "Вычитание однозначных из двузначных";
						firstPartLength = 21; secondPartStart = 23; secondPartLength = 15;
						break;
					case 8:
						title = "Вычитание однозначных из трехзначных";
						firstPartLength = 21; secondPartStart = 23; secondPartLength = 15;
						break;
					case 9:
						title = "Вычитание десятков из трехзначных";
						questionCount = 10;
						questionTotal = "10";
						firstPartLength = 19; secondPartStart = 20; secondPartLength = 15;
						break;
					case 10:
						title = "Вычитание двузначных из трехзначных";
						questionCount = 10;
						questionTotal = "10";
						firstPartLength = 21; secondPartStart = 22; secondPartLength = 15;
						break;
					case 11:
						title = "Вычитание трехзначных из трехзначных";
						questionCount = 10;
						questionTotal = "10";
						firstPartLength = 21; secondPartStart = 22; secondPartLength = 15;
						exampleX = 60;
						break;
					case 12:
						title = "Вычитание многозначных из многозначных";
						questionCount = 10;
						questionTotal = "10";
						firstPartLength = 22; secondPartStart = 23; secondPartLength = 16;
						exampleX = 80;
						exampleFontSize = 40;
						break;
				}

				// Resets the current topic's score to zero before the run and stores its title
				// where the header and ShowResults read it.
				schet = 22 + topic;
				otm.NullBasedArray[schet] = 0d;
				schet2 = topic;
				tema.NullBasedArray[schet2 - 1] = PABCSystem.PABCSystem.ClipShortString(title, 80);
				LastChar = PABCSystem.PABCSystem.Chr(249);
				DrawFrame();
				ClearQuestionBank();
				flag = 0;
				QuestionsStored = 1;
				QuestionNumber = 1;
				while (QuestionNumber <= questionCount)
				{
					// Topic 2 always subtracts from 10 and skips the duplicate check, because its
					// 30 questions draw from fewer distinct subtrahends than that.
					if (topic == 2)
					{
						flag = 0;
						FirstOperand = 10;
						SecondOperand = PABCSystem.PABCSystem.Random(1, 10);
						PABCSystem.PABCSystem.Str(FirstOperand, ref FirstOperandText);
						PABCSystem.PABCSystem.Str(SecondOperand, ref stry);
						prim = FirstOperandText + "-" + stry + "=?";
					}
					else
					{
						do
						{
							// Each candidate is rebuilt as the text "a-b=?" and rejected if that
							// text is already in prim1 or if the topic rule set rejected. For
							// topic 4, 47-5 is kept because 7-5 ≥ 0, and 42-5 is rejected; topic 6
							// uses the opposite test, so 42-5 is kept there.
							flag = 0;
							bool rejected = false;
							switch (topic)
							{
								case 1:
									FirstOperand = PABCSystem.PABCSystem.Random(11);
									SecondOperand = PABCSystem.PABCSystem.Random(11);
									rejected = FirstOperand < SecondOperand;
									break;
								case 3:
									FirstOperand = PABCSystem.PABCSystem.Random(1, 9) * 10;
									SecondOperand = PABCSystem.PABCSystem.Random(0, 9);
									break;
								case 4:
									FirstOperand = PABCSystem.PABCSystem.Random(90) + 10;
									SecondOperand = PABCSystem.PABCSystem.Random(9) + 1;
									rejected = FirstOperand % 10 - SecondOperand < 0;
									break;
								case 5:
									FirstOperand = PABCSystem.PABCSystem.Random(11) + 10;
									SecondOperand = PABCSystem.PABCSystem.Random(9) + 1;
									rejected = FirstOperand - SecondOperand < 0;
									break;
								case 6:
									FirstOperand = PABCSystem.PABCSystem.Random(10, 99);
									SecondOperand = PABCSystem.PABCSystem.Random(1, 9);
									rejected = FirstOperand % 10 - SecondOperand >= 0;
									break;
								case 7:
									FirstOperand = PABCSystem.PABCSystem.Random(10, 99);
									SecondOperand = PABCSystem.PABCSystem.Random(0, 9);
									break;
								case 8:
									FirstOperand = PABCSystem.PABCSystem.Random(100, 999);
									SecondOperand = PABCSystem.PABCSystem.Random(0, 9);
									break;
								case 9:
									FirstOperand = PABCSystem.PABCSystem.Random(100, 999);
									SecondOperand = PABCSystem.PABCSystem.Random(1, 9) * 10;
									rejected = FirstOperand - SecondOperand < 0;
									break;
								case 10:
									FirstOperand = PABCSystem.PABCSystem.Random(100, 999);
									SecondOperand = PABCSystem.PABCSystem.Random(10, 99);
									rejected = FirstOperand - SecondOperand < 0;
									break;
								case 11:
									FirstOperand = PABCSystem.PABCSystem.Random(100, 999);
									SecondOperand = PABCSystem.PABCSystem.Random(100, 999);
									rejected = FirstOperand - SecondOperand < 0;
									break;
								case 12:
									// Topic 12 picks one of two shapes at random: two six-digit
									// numbers, or a millions digit plus up to four digits minus a
									// number from one million upward. Either way, a negative
									// difference is drawn again.
									if (PABCSystem.PABCSystem.Random(1, 2) == 1)
									{
										FirstOperand = PABCSystem.PABCSystem.Random(100000, 1000000);
										SecondOperand = PABCSystem.PABCSystem.Random(100000, 1000000);
									}
									else
									{
										FirstOperand = PABCSystem.PABCSystem.Random(10000) + 1000000 * PABCSystem.PABCSystem.Random(1, 9);
										SecondOperand = PABCSystem.PABCSystem.Random(1000000) + 1000000;
									}
									rejected = FirstOperand - SecondOperand < 0;
									break;
							}
							PABCSystem.PABCSystem.Str(FirstOperand, ref FirstOperandText);
							PABCSystem.PABCSystem.Str(SecondOperand, ref stry);
							prim = FirstOperandText + "-" + stry + "=?";
							// The scan also checks the next empty slot, which cannot match a real
							// question.
							for (CheckIndex = 1; CheckIndex <= QuestionsStored; CheckIndex++)
								if (prim == prim1.NullBasedArray[CheckIndex - 1] || rejected)
									flag = 1;
						} while (flag != 0);
					}
					Difference = FirstOperand - SecondOperand;
					PABCSystem.PABCSystem.Str(Difference, ref CorrectAnswer);
					// Only questions that went through the duplicate check are stored, which keeps
					// topic 2 out of prim1.
					if (topic != 2)
					{
						prim1.NullBasedArray[QuestionsStored - 1] = PABCSystem.PABCSystem.ClipShortString(prim, 80);
						QuestionsStored++;
					}

					GraphABC.GraphABC.Font().Size = 20;
					GraphABC.GraphABC.Font().Color = Color.Red;
					PABCSystem.PABCSystem.Str(QuestionNumber, ref QuestionNumberText);
					GraphABC.GraphABC.SetPenColor(Color.Green);
					GraphABC.GraphABC.SetPenWidth(3);
					GraphABC.GraphABC.DrawCircle(55, 55, 30);
					GraphABC.GraphABC.FillCircle(55, 55, 30);
					GraphABC.GraphABC.TextOut(38, 37, QuestionNumberText);
					GraphABC.GraphABC.DrawCircle(745, 55, 30);
					GraphABC.GraphABC.DrawCircle(250, 55, 30);
					GraphABC.GraphABC.FillCircle(250, 55, 30);
					GraphABC.GraphABC.TextOut(235, 37, questionTotal);
					GraphABC.GraphABC.Font().Size = 11;
					GraphABC.GraphABC.TextOut(93, 45, "<- Вопрос из ->");
					GraphABC.GraphABC.TextOut(555, 45, "Текущая отметка ->");
					GraphABC.GraphABC.Font().Size = 14;
					GraphABC.GraphABC.TextOut(380, 25, "ТЕМА:");
					GraphABC.GraphABC.Font().Color = Color.Black;
					GraphABC.GraphABC.Font().Size = 11;
					if (firstPartLength == 0)
					{
						GraphABC.GraphABC.TextOut(330, 50, tema.NullBasedArray[schet2 - 1]);
					}
					else
					{
						GraphABC.GraphABC.TextOut(330, 50, PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet2 - 1], 1, firstPartLength));
						GraphABC.GraphABC.TextOut(330, 70, PABCSystem.PABCSystem.Copy(tema.NullBasedArray[schet2 - 1], secondPartStart, secondPartLength));
					}
					GraphABC.GraphABC.SetPenColor(Color.Blue);
					GraphABC.GraphABC.SetPenWidth(3);
					GraphABC.GraphABC.DrawRectangle(320, 48, frameRight, frameBottom);
					GraphABC.GraphABC.Font().Size = exampleFontSize;
					GraphABC.GraphABC.Font().Color = Color.Blue;
					GraphABC.GraphABC.FillRoundRect(20, 100, 780, 390, 10, 10);
					GraphABC.GraphABC.SetPenColor(Color.Red);
					GraphABC.GraphABC.SetPenWidth(3);
					GraphABC.GraphABC.DrawRectangle(20, 110, 780, 390);
					GraphABC.GraphABC.TextOut(exampleX, 180, prim);
					UserAnswer = "";
					// A placeholder character, so the answer loop starts by waiting rather than
					// reacting to the key that chose the menu item.
					LastChar = PABCSystem.PABCSystem.Chr(248);
					GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
					GraphABC.GraphABC.Font().Color = Color.DarkGreen;
					GraphABC.GraphABC.Font().Size = 35;
					GraphABC.GraphABC.TextOut(20, 395, "Введите  ответ:");
					GraphABC.GraphABC.SetFontStyle(GraphABC.FontStyleType.fsBold);
					GraphABC.GraphABC.SetBrushColor(Color.LightBlue);
					GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
					GraphABC.GraphABC.SetPenWidth(3);
					// Leaves only when Enter is pressed and at least one digit has been typed, so
					// an empty Enter is ignored. Keys other than digits, Backspace and Escape
					// leave LastChar unchanged and are skipped on each pass.
					while (PABCSystem.PABCSystem.Ord(LastChar) != 13 || PABCSystem.PABCSystem.Length(UserAnswer) == 0)
					{
						GraphABC.GraphABC.Font().Color = Color.DarkBlue;
						GraphABC.GraphABC.Font().Size = 40;
						int key = PABCSystem.PABCSystem.Ord(LastChar);
						if (key == 8)
						{
							// Backspace
							if (PABCSystem.PABCSystem.Length(UserAnswer) > 0)
								PABCSystem.PABCSystem.Delete(ref UserAnswer, PABCSystem.PABCSystem.Length(UserAnswer), 1);
							// The answer area is painted over before redrawing, because the
							// shorter text would not cover the removed digit.
							GraphABC.GraphABC.FillRoundRect(455, 394, 780, 500, 10, 10);
							GraphABC.GraphABC.TextOut(460, 395, UserAnswer);
							LastChar = PABCSystem.PABCSystem.Chr(249);
						}
						else if (key == 27)
						{
							// Escape ends the topic. QuestionNumber 100 is above every
							// questionCount, the sentinel answer makes the code below skip otvet,
							// and AnswerScore 0 adds nothing to the score.
							QuestionNumber = 100;
							UserAnswer = "-1234567890000000";
							LastChar = PABCSystem.PABCSystem.Chr(13);
							AnswerScore = 0;
						}
						else if (key >= 48 && key <= 57)
						{
							// цифры
							if (PABCSystem.PABCSystem.Length(UserAnswer) >= 0 && PABCSystem.PABCSystem.Length(UserAnswer) <= PABCSystem.PABCSystem.Length(CorrectAnswer))
								UserAnswer += char.ToString(LastChar);
							GraphABC.GraphABC.TextOut(460, 395, UserAnswer);
							LastChar = PABCSystem.PABCSystem.Chr(249);
						}
						PABCSystem.PABCSystem.Sleep(PABCSystem.PABCSystem.Random(10));
					}
					if (UserAnswer != "-1234567890000000")
						AnswerScore = otvet(CorrectAnswer, UserAnswer, prim);
					// Each correct answer adds ball/questionCount. With 30 questions and ball 10,
					// that is about 0.333 per answer, and 30 correct answers reach 10.
					otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + AnswerScore / (double)questionCount * ball;
					PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10d) / 10d, ref ScoreText);
					GraphABC.GraphABC.FillCircle(745, 55, 30);
					GraphABC.GraphABC.Font().Color = Color.Red;
					GraphABC.GraphABC.Font().Size = 20;
					GraphABC.GraphABC.TextOut(725, 37, ScoreText);
					QuestionNumber++;
					// Clears the example and answer area for the next question. The header circles
					// are redrawn on the next pass.
					GraphABC.GraphABC.FillRoundRect(20, 150, 780, 580, 10, 10);
					// очистка буфера
					LastChar = PABCSystem.PABCSystem.Chr(249);
				}

				// Passing the topic number lists every topic from 1 up to the one just run.
				ShowResults(schet2);
				GraphABC.GraphABC.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
				MenuSelection = 1;
				MenuChoice = menu_per(4);
				// Same polling as the main menu, but with this menu's geometry. The choices are: 1
				// returns to the top of the outer loop without saving; 2 saves and loops; 3 saves
				// and leaves; 4 leaves without saving.
				while (PABCSystem.PABCSystem.Ord(LastChar) != 13)
				{
					PABCSystem.PABCSystem.Sleep(100);
					if (key_old == (int)System.Windows.Forms.Keys.Down || key_old == (int)System.Windows.Forms.Keys.Up)
						MenuChoice = menu_per(4);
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

				// сохранить результаты
				if (MenuChoice == 1)
					continue;
				if (MenuChoice == 2 || MenuChoice == 3)
				{
					// The score is stored as a line of random characters whose length is the score
					// times ten. For example, 6.666 gives Round(66.66) = 67 characters, which
					// rez_load reads back as 6.7.
					schet_rez.NullBasedArray[schet - 1] = "";
					int scoreLength = PABCSystem.PABCSystem.Trunc(PABCSystem.PABCSystem.Round(otm.NullBasedArray[schet] * 10d));
					for (AnswerIndex = 1; AnswerIndex <= scoreLength; AnswerIndex++)
						schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)PABCSystem.PABCSystem.Random(65, 200));
					// Updates the text copy so that znach shows the new score on the main menu
					// without reloading the file.
					PABCSystem.PABCSystem.Str(PABCSystem.PABCSystem.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
					rez_save();
				}
				if (MenuChoice != 2)
					break;
			}
			// Reached from exit item 13 or from follow-up choices 3 and 4. It shows the end screen
			// for 2 s, launches mat1-4-1.exe and closes the window.
			DrawFrame();
			GraphABC.GraphABC.Font().Color = Color.Red;
			GraphABC.GraphABC.Font().Style = GraphABC.FontStyleType.fsBold;
			GraphABC.GraphABC.Font().Size = 70;
			GraphABC.GraphABC.TextOut(200, 220, "К О Н Е Ц");
			PABCSystem.PABCSystem.Sleep(2000);
			PABCSystem.PABCSystem.Exec("mat1-4-1.exe");
			GraphABC.GraphABC.CloseWindow();
		}
		
		/// <summary>
		/// The flag is set first, so any later call returns without doing anything. The first call
		/// turns off console mode, adds the Russian locale settings and runs each runtime module's
		/// initializer in the order listed.
		/// </summary>
		public static void EnsureRuntimeInitialized()
		{
			if (!Initialized)
			{
				Initialized = true;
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
		/// Resets the shared strings and prepares both text-file variables for the Assign calls in
		/// zebra, rez_load and rez_save. The arrays are created only when they are null, so calling
		/// it again keeps existing scores and titles.
		/// </summary>
		public static void InitializeState()
		{
			ResultText = "";
			ScoreText = "";
			FirstOperandText = "";
			stry = "";
			UserAnswer = "";
			CorrectAnswer = "";
			prim = "";
			QuestionNumberText = "";
			PABCSystem.PABCSystem.TextFileInit(ref AnswerFile);
			PABCSystem.PABCSystem.TextFileInit(ref ResultFile);
			if (schet_rez == null) schet_rez = new SavedAnswers();
			if (otm_rez == null) otm_rez = new SavedScores();
			if (otm_rezS == null) otm_rezS = new SavedScoreTexts();
			if (tema == null) tema = new StringList();
			if (prim1 == null) prim1 = new StringList();
			if (otm == null) otm = new ScoreList();
		}
	}
}
