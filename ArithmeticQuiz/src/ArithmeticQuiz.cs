/*
 * Runs an arithmetic drill on the PascalABC.NET runtime. It checks a key bound to this machine,
 * then shows a twelve-item main menu. Eleven topics each ask fifty generated questions, followed
 * by a results table and a save menu. The keyboard and mouse handlers only store state (LastKey,
 * MenuSelection, MouseX/MouseY, key_old, MouseMode), and polling loops in RunQuiz read it, so
 * every wait is a loop that ends when a handler writes Enter into LastKey. Per-topic scores live
 * in otm and tema, and saved scores round-trip through mat1.key as lines whose length encodes the
 * score. RunQuiz relies on the arrays, symbol codes and file variables that InitializeState
 * creates.
 */
using System;
using System.Drawing;
using System.Management;
using Graph = GraphABC.GraphABC;
using Pabc = PABCSystem.PABCSystem;

[BuildInfo]
public partial class ArithmeticQuiz
{
	/// <summary>
	/// Records the press position and moves the graphics pen there. A left-button press (mb 1)
	/// becomes an Enter keystroke only while MouseMode is 5, and that Enter is what ends the menu
	/// polling loops. The menu loops set MouseMode to 5 whenever hovering moves MenuSelection to a
	/// different row. MouseMode is cleared on every press, so a second click on the same row does
	/// nothing until hovering changes MenuSelection again.
	/// </summary>
	public static void MouseDown(int x1, int y1, int mb)
	{
		Graph.MoveTo(x1, y1);
		MouseX = x1;
		MouseY = y1;
		if (mb == 1 && MouseMode == 5)
			LastKey = Pabc.Chr(13);
		// Cleared after the check, so one hover change arms at most one confirming click.
		MouseMode = 0;
	}

	/// <summary>
	/// Keeps MouseX/MouseY current for the hover tests in RunQuiz's menu loops. Those tests add
	/// WindowOffsetX/WindowOffsetY to the layout bounds, so the coordinates are stored exactly as
	/// received.
	/// </summary>
	public static void MouseMove(int x1, int y1, int mb)
	{
		Graph.MoveTo(x1, y1);
		MouseX = x1;
		MouseY = y1;
	}

	/// <summary>
	/// Builds a numeric fingerprint of the processor. It queries WMI's Win32_Processor class, takes
	/// the ProcessorID text and sums the square of each character code times its 1-based position.
	/// For the two-character ID "AB" that is 65²·1 + 66²·2 = 4225 + 8712 = 12937, returned as
	/// "12937". With no instances the ID stays empty and the result is "0". zebra shows this value
	/// on screen, and purgen derives the expected key from it.
	/// </summary>
	public static string ser_nomer()
	{
		string result = "";
		ManagementObjectCollection colItems;
		ManagementObjectSearcher searcher;
		string i_ser_nomer;
		string res = "";
		long s_ser = 0;
		colItems = null;
		searcher = new ManagementObjectSearcher("Select * From Win32_processor");
		colItems = searcher.Get();
		i_ser_nomer = "";
		// Each iteration overwrites the previous value, so when several instances are reported
		// only the last one enumerated is used. A null ProcessorID property value would make
		// ToString throw.
		foreach (ManagementObject objItem in colItems)
			i_ser_nomer = objItem["ProcessorID"].ToString();
		// The loop is 1-based like Pascal string positions, hence i - 1 when reading the C#
		// string; i also serves as the weight for that character.
		for (long i = 1; i <= Pabc.Length(i_ser_nomer); i++)
			s_ser = s_ser + Pabc.Sqr(Pabc.Ord(i_ser_nomer[(int)i - 1])) * i;
		Pabc.Str(s_ser, ref res);
		result = res;
		return result;
	}

	/// <summary>
	/// Derives the expected key text from ser_nomer's decimal string. Each digit d at 1-based
	/// position p becomes ((d + p)²)²·p² when d is even or (d + p)³ + p² when it is odd, and the
	/// square of that term is added to the total. The total's decimal text is returned. zebra
	/// compares this string with the first line of mat.key, so any change to the formula
	/// invalidates every existing key file.
	/// </summary>
	public static string purgen()
	{
		string result = "";
		long s_mat;
		long num1 = 0;
		int num = 0;
		string i1 = "";
		string l_mat = "";
		l_mat = ser_nomer();
		s_mat = 0;
		for (long ii = 1; ii <= Pabc.Length(l_mat); ii++)
		{
			// Val parses the single character into num1 and reports an error position in num,
			// which this method does not examine. ser_nomer produces its text with Str from a sum
			// of non-negative terms, so each character is a decimal digit.
			Pabc.Val(char.ToString(l_mat[(int)ii - 1]), ref num1, ref num);

			// Example for the text "12": at p = 1, d = 1 is odd, giving 2³ + 1 = 9 and adding 81;
			// at p = 2, d = 2 is even, giving (4²)²·4 = 1024 and adding 1048576; the result is
			// "1048657".
			if (num1 % 2 == 0)
				num1 = Pabc.Sqr(Pabc.Sqr(num1 + ii)) * Pabc.Sqr(ii);
			else num1 = Pabc.Sqr(num1 + ii) * (num1 + ii) + Pabc.Sqr(ii);
			s_mat = s_mat + Pabc.Sqr(num1);
		}
		Pabc.Str(s_mat, ref i1);
		result = i1;
		return result;
	}

	/// <summary>
	/// Blanks the first 100 slots of prim1; each topic in RunQuiz calls this before its first
	/// question.
	/// </summary>
	public static void ClearPromptArray()
	{
		for (int i = 1; i <= 100; i++)
			prim1.NullBasedArray[i - 1] = "";
	}

	/// <summary>
	/// Re-applies the window settings and draws the red outer and green inner borders of the
	/// 800×600 layout that every coordinate in this class assumes. It leaves the brush hatched and
	/// light blue. Screens that need solid fills, such as the menus and the results table,
	/// therefore set the brush style back to solid after calling it.
	/// </summary>
	public static void DrawFrame()
	{
		Graph.SetWindowTitle("Сложение. Авторы: Иванов Пётр Сергеевич, Петрова Анна Николаевна, 2024 год");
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
	/// Handles navigation only: code 38 (up arrow) moves the highlight up and 40 (down arrow) moves
	/// it down, then the selection wraps using max, which the latest menusl or menu_per call set.
	/// With max = 4, down on row 4 gives 5, which wraps to 1; up on row 1 gives 0, which wraps to
	/// 4. Every key code is stored in key_old; the polling loops redraw the menu only when they
	/// find 38 or 40 there.
	/// </summary>
	public static void KeyDown(int Key1)
	{
		switch (Key1)
		{
			case 38:
				MenuSelection = MenuSelection - 1;
				break;
			case 40:
				MenuSelection = MenuSelection + 1;
				break;
		}
		key_old = Key1;
		if (MenuSelection > max) MenuSelection = 1;
		if (MenuSelection == 0) MenuSelection = max;
	}

	/// <summary>
	/// Stores the last typed character. Answer entry, menu confirmation and every "press Enter"
	/// wait read LastKey rather than taking input directly, so this is the only keyboard path into
	/// those loops.
	/// </summary>
	public static void Keypress(char Key)
	{
		LastKey = Key;
	}

	/// <summary>
	/// Blocks until the first line of mat.key equals purgen's value for this machine. Each failed
	/// pass draws a registration screen showing ser_nomer's code and reads one line of input. It
	/// writes that line as the whole new content of mat.key, shows a confirmation for two seconds,
	/// and compares again. A wrong entry therefore just brings the screen back. RunQuiz calls this
	/// before any input handler is attached.
	/// </summary>
	public static void zebra()
	{
		string c1 = "";
		string c2 = "";
		// The stored key is read once before the loop; an exact string match with purgen's result
		// skips the registration screen entirely.
		Pabc.Assign(KeyFile, "mat.key");
		Pabc.Reset(KeyFile);
		Pabc.Readln(KeyFile, ref c1);
		Pabc.Close(KeyFile);
		c2 = purgen();
		while (true)
		{
			if (c1 == c2)
				break;
			Graph.CenterWindow();
			DrawFrame();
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
			// The value shown is ser_nomer's fingerprint; the key that passes the check is
			// purgen's transformation of this same number.
			Graph.TextOut(260, 340, ser_nomer());
			Graph.Font().Size = 18;
			Graph.Font().Color = Color.Red;
			Graph.TextOut(60, 370, "по адресу:  info@school-math.example");
			// The typed value replaces c1 and is written out at once, so the comparison at the top
			// of the next pass uses it and later runs start from it.
			Pabc.Read(ref c1); Pabc.Readln();
			Pabc.Assign(KeyFile, "mat.key");
			Pabc.Rewrite(KeyFile);
			Pabc.Writeln(KeyFile, c1);
			Pabc.Close(KeyFile);
			Graph.ClearWindow(Color.Green);
			DrawFrame();
			Graph.Font().Color = Color.Red;
			Graph.Font().Style = GraphABC.FontStyleType.fsBold;
			Graph.Font().Size = 30;
			Graph.TextOut(160, 220, "ФАЙЛ СОЗДАН");
			Pabc.Sleep(2000);
			LastKey = Pabc.Chr(255);
		}
	}

	/// <summary>
	/// Draws the main menu and returns the current MenuSelection; it does not wait for input. mm
	/// sets how many of the twelve labels are drawn and is stored in the global max that KeyDown
	/// wraps against. Row i spans y = 40·i to 40·i + 30 and x = 200 to 620 in layout coordinates,
	/// so row 3 spans 120–150. RunQuiz's hover tests repeat exactly these bounds, so both must
	/// change together.
	/// </summary>
	public static int menusl(int mm)
	{
		// The label order is the numbering RunQuiz's switch dispatches on: entry k − 1 is topic k,
		// and the twelfth entry ends the session.
		MainMenuItems mn = new MainMenuItems();
		mn.NullBasedArray[0] = "Посчитать фигуры";
		mn.NullBasedArray[1] = "Выбрать фигуры";
		mn.NullBasedArray[2] = "Найти сумму фигур";
		mn.NullBasedArray[3] = "Найти сумму чисел и фигур";
		mn.NullBasedArray[4] = "Найти разность фигур";
		mn.NullBasedArray[5] = "Найти разность чисел и фигур";
		mn.NullBasedArray[6] = "Прибавление к десятку";
		mn.NullBasedArray[7] = "Вычитание из десятка";
		mn.NullBasedArray[8] = "Дополнение до десятка";
		mn.NullBasedArray[9] = "Сложение выделением десятка";
		mn.NullBasedArray[10] = "Сложение до 20";
		mn.NullBasedArray[11] = "Выход";
		max = mm;
		Graph.Font().Size = 15;
		Graph.Font().Style = GraphABC.FontStyleType.fsBold;
		for (int i = 1; i <= max; i++)
		{
			// The highlighted row is drawn blue with yellow text and every other row spring green
			// with red text. The whole menu is repainted on each call, so the previous highlight
			// never needs erasing.
			if (MenuSelection == i)
			{
				Graph.SetBrushColor(Color.Blue);
				Graph.Font().Color = Color.Yellow;
				Graph.FillRoundRect(200, i * 40, 620, 30 + i * 40, 10, 10);
				Graph.TextOut(210, 4 + i * 40, mn.NullBasedArray[i - 1]);
			}
			else
			{
				Graph.SetBrushColor(Color.SpringGreen);
				Graph.Font().Color = Color.Red;
				Graph.FillRoundRect(200, i * 40, 620, 30 + i * 40, 10, 10);
				Graph.TextOut(210, 4 + i * 40, mn.NullBasedArray[i - 1]);
			}
		}
		return MenuSelection;
	}

	/// <summary>
	/// Grades one answer by text. Spaces are removed from the expected text aa and the typed text
	/// bb, and the two strings must then be identical, so a typed "07" does not match "7". A match
	/// shows one of two praise messages, pauses one second and returns 1. A mismatch shows the
	/// expected value and waits until Keypress or MouseDown stores Enter in LastKey, then returns
	/// 0. RunQuiz adds the return value to the topic score.
	/// </summary>
	public static int otvet(string aa, string bb, string cc)
	{
		int result;
		int expected = 0, given = 0, code = 0;
		while (true)
		{
			// Pos and Delete use 1-based Pascal positions; each pass removes the first remaining
			// space until Pos reports 0.
			if (Pabc.Pos(" ", aa, 1) == 0)
				break;
			Pabc.Delete(ref aa, Pabc.Pos(" ", aa, 1), 1);
		}
		while (true)
		{
			if (Pabc.Pos(" ", bb, 1) == 0)
				break;
			Pabc.Delete(ref bb, Pabc.Pos(" ", bb, 1), 1);
		}
		Pabc.Val(aa, ref expected, ref code);
		Pabc.Val(bb, ref given, ref code);
		if (aa == bb)
		{
			result = 1;
			Graph.Font().Color = Color.DarkBlue;
			Graph.FillRoundRect(20, 500, 780, 580, 10, 10);
			Graph.Font().Size = 40;
			// Random(2) yields 0 or 1, so each praise message is picked with equal chance.
			if (Pabc.Random(2) == 1)
				Graph.TextOut(190, 460, "Правильно!");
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
			// The input loop ended on Enter, so LastKey is reset before the wait or that same
			// Enter would end it at once. It is reset again afterwards, so the caller does not see
			// the Enter that dismissed this message.
			LastKey = Pabc.Chr(249);
			Graph.Font().Size = 20;
			Graph.Font().Color = Color.DarkBlue;
			Graph.SetBrushColor(Color.Yellow);
			Graph.SetPenColor(Color.Blue);
			Graph.SetPenWidth(3);
			Graph.Rectangle(85, 517, 720, 560);
			Graph.TextOut(95, 520, "Для продолжения нажмите клавишу ENTER");
			Graph.SetBrushColor(Color.LightBlue);
			// Busy-wait with no sleep; it ends only when an event handler writes Enter (code 13)
			// into LastKey.
			while (Pabc.Ord(LastKey) != 13) { }
			LastKey = Pabc.Chr(249);
		}
		return result;
	}

	/// <summary>
	/// Draws a table of topic slots 1 through rezult: the number, the topic name from tema slot i −
	/// 1 and the score from otm slot i, rounded to one decimal (7.84 → 78.4 → 78 → 7.8). Every
	/// thirteenth row pauses for Enter and then starts a fresh page at row 1. sum is reset here and
	/// added to for each row that does not end a page. RunQuiz passes schet, which is at most 11,
	/// so its calls always fit on one page.
	/// </summary>
	public static void ShowResultsTable(int rezult)
	{
		sum = 0;
		DrawFrame();
		int row = 1;
		Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
		Graph.SetBrushColor(Color.Yellow);
		Graph.Font().Color = Color.Black;
		Graph.Font().Size = 11;
		Graph.Font().Style = GraphABC.FontStyleType.fsBold;
		Graph.TextOut(335, 19, " Таблица   результатов ");
		for (int i = 1; i <= rezult; i++)
		{
			// i % 13 == 0 marks the last row of a page: rows 1–12 fill y 40–510, and the
			// thirteenth lands at 520–550, just above the prompt at y 555.
			if (i % 13 != 0)
			{
				Graph.Font().Size = 14;
				Graph.SetBrushColor(Color.Blue);
				Graph.Font().Color = Color.Yellow;
				Pabc.Str(i, ref ResultText);
				Graph.FillRoundRect(150, row * 40, 190, 30 + row * 40, 10, 10);
				Graph.TextOut(160, 4 + row * 40, ResultText);
				Graph.FillRoundRect(200, row * 40, 650, 30 + row * 40, 10, 10);
				Graph.TextOut(210, 4 + row * 40, tema.NullBasedArray[i - 1]);
				// otm is indexed by the topic number itself while tema uses number − 1; RunQuiz
				// writes both with the same offsets, so any change must keep them paired.
				Pabc.Str(Pabc.Round(otm.NullBasedArray[i - 0] * 10) / 10d, ref ResultText);
				Graph.FillRoundRect(660, row * 40, 720, 30 + row * 40, 10, 10);
				Graph.TextOut(670, 4 + row * 40, ResultText);
				sum = sum + otm.NullBasedArray[i - 0];
				row++;
			}
			else
			{
				Graph.Font().Size = 14;
				Graph.SetBrushColor(Color.Blue);
				Graph.Font().Color = Color.Yellow;
				Pabc.Str(i, ref ResultText);
				Graph.FillRoundRect(150, row * 40, 190, 30 + row * 40, 10, 10);
				Graph.TextOut(160, 4 + row * 40, ResultText);
				Graph.FillRoundRect(200, row * 40, 650, 30 + row * 40, 10, 10);
				Graph.TextOut(210, 4 + row * 40, tema.NullBasedArray[i - 1]);
				Pabc.Str(Pabc.Round(otm.NullBasedArray[i - 0] * 10) / 10d, ref ResultText);
				Graph.FillRoundRect(660, row * 40, 720, 30 + row * 40, 10, 10);
				Graph.TextOut(670, 4 + row * 40, ResultText);
				LastKey = Pabc.Chr(249);
				Graph.Font().Size = 13;
				Graph.Font().Style = GraphABC.FontStyleType.fsBold;
				Graph.TextOut(220, 555, " Для продолжения нажмите клавишу ENTER ");
				// Same Enter wait as in otvet, with LastKey reset before and after so one press
				// turns exactly one page.
				while (Pabc.Ord(LastKey) != 13) { }
				LastKey = Pabc.Chr(249);
				// After the pause the page restarts at row 1 with a fresh frame and title, and the
				// next slot is drawn at the top.
				row = 1;
				DrawFrame();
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
	/// Draws the four-option menu shown after a topic and returns MenuSelection without waiting.
	/// Row i spans y = 205 + 50·i to 240 + 50·i (row 1: 255–290) and x = 200 to 600. RunQuiz's
	/// hover tests use the same y bands but only x = 280 to 550. As with menusl, mm goes into max
	/// for KeyDown's wrap-around. RunQuiz reads the returned 1–4 in the order of these labels.
	/// </summary>
	public static int menu_per(int mm)
	{
		PostTestMenuItems mn = new PostTestMenuItems();
		mn.NullBasedArray[0] = "Повторить тест без сохранения результата";
		mn.NullBasedArray[1] = "Повторить тест с сохранением результата";
		mn.NullBasedArray[2] = "Выход c сохранением результата";
		mn.NullBasedArray[3] = "Выход без сохранения результата";
		max = mm;
		Graph.SetBrushColor(Color.LightBlue);
		Graph.Font().Size = 15;
		Graph.Font().Style = GraphABC.FontStyleType.fsBold;
		for (int i = 1; i <= max; i++)
		{
			if (MenuSelection == i)
			{
				Graph.SetBrushColor(Color.Yellow);
				Graph.Font().Color = Color.Red;
				Graph.FillRoundRect(200, 205 + i * 50, 600, 240 + i * 50, 10, 10);
				Graph.TextOut(210, 210 + i * 50, mn.NullBasedArray[i - 1]);
			}
			else
			{
				Graph.SetBrushColor(Color.Blue);
				Graph.Font().Color = Color.Yellow;
				Graph.FillRoundRect(200, 205 + i * 50, 600, 240 + i * 50, 10, 10);
				Graph.TextOut(210, 210 + i * 50, mn.NullBasedArray[i - 1]);
			}
		}
		return MenuSelection;
	}

	/// <summary>
	/// Reads 300 lines of mat1.key into schet_rez and turns each into a score equal to its length
	/// divided by 10, so a 78-character line means 7.8. Lines longer than 100 characters are
	/// blanked and count as 0. Only the length matters, which is why RunQuiz saves random
	/// characters. The score text goes to otm_rezS for znach, one block is drawn per line as a
	/// progress bar, and the sum of all 300 scores is returned.
	/// </summary>
	public static double rez_load()
	{
		Pabc.Assign(ResultFile, "mat1.key");
		Pabc.Reset(ResultFile);
		double total = 0;
		for (int i = 1; i <= 300; i++)
		{
			Pabc.Readln(ResultFile, ref schet_rez.NullBasedArray[i - 1]);
			if (Pabc.Length(schet_rez.NullBasedArray[i - 1]) > 100)
				schet_rez.NullBasedArray[i - 1] = "";
			otm_rez.NullBasedArray[i - 1] = Pabc.Length(schet_rez.NullBasedArray[i - 1]) / 10d;
			Pabc.Str(otm_rez.NullBasedArray[i - 1], ref otm_rezS.NullBasedArray[i - 1]);
			Graph.SetFontSize(20);
			// Each block is drawn one pixel to the right of the previous one, so the 300 glyphs
			// overlap into a bar that grows as lines are read.
			Graph.TextOut(245 + i, 150, "▉");
			total = total + otm_rez.NullBasedArray[i - 1];
		}
		Pabc.Close(ResultFile);
		return total;
	}

	/// <summary>
	/// Rewrites mat1.key from scratch with all 300 entries of schet_rez. Entries not changed this
	/// session are written back as rez_load left them, including any it blanked for being too long.
	/// Callers must update the relevant schet_rez slot before calling. The red blocks repeat
	/// rez_load's progress bar.
	/// </summary>
	public static void rez_save()
	{
		Pabc.Assign(ResultFile, "mat1.key");
		Pabc.Rewrite(ResultFile);
		Graph.SetFontColor(Color.Red);
		for (int i = 1; i <= 300; i++)
		{
			Pabc.Writeln(ResultFile, schet_rez.NullBasedArray[i - 1]);
			Graph.TextOut(245 + i, 150, "▉");
		}
		Pabc.Close(ResultFile);
	}

	/// <summary>
	/// Draws the saved score texts from otm_rezS slots 0–10 down the left edge at y = 40·i, so slot
	/// k − 1 sits beside main-menu item k. A label box goes in row 12, level with the exit item.
	/// </summary>
	public static void znach()
	{
		Graph.Font().Size = 15;
		Graph.Font().Style = GraphABC.FontStyleType.fsBold;
		int i;
		for (i = 1; i <= 11; i++)
		{
			Graph.SetBrushColor(Color.Blue);
			Graph.Font().Color = Color.Yellow;
			Graph.FillRoundRect(100, i * 40, 150, 30 + i * 40, 10, 10);
			Graph.TextOut(110, 4 + i * 40, otm_rezS.NullBasedArray[i - 1]);
		}
		i = 12;
		Graph.SetBrushColor(Color.Black);
		Graph.Font().Color = Color.Yellow;
		Graph.FillRoundRect(80, i * 40, 165, 30 + i * 40, 10, 10);
		Graph.TextOut(90, 4 + i * 40, "Баллы");
	}

	/// <summary>
	/// Drives the whole session. It loads saved scores, derives PercentScore and runs the key
	/// check, then attaches the input handlers and centres the 800×600 layout in the maximised
	/// window. Each pass of the outer loop shows the main menu and waits for Enter, typed or
	/// produced by a click. It then runs the chosen topic's fifty questions and shows the results
	/// table and the post-test menu, which saves, quits or returns to the menu. The eleven topic
	/// blocks share one screen layout and input routine and differ in how they generate operands
	/// and draw the task.
	/// </summary>
	public static void RunQuiz()
	{
		bool quit = false;
		int symbolCount;
		Graph.SetFontName("Times New Roman");
		// rez_load's total is scaled by 100/161 and truncated: a total of 80.5 gives 8050 / 161 =
		// 50.
		PercentScore = Pabc.Trunc(rez_load() * 100 / 161);
		// The key check runs before the window is maximised and before any handler is attached, so
		// none of the polling loops below can start until it passes.
		zebra();
		Graph.MaximizeWindow();
		Graph.OnKeyPress = Keypress;
		Graph.OnKeyDown = KeyDown;
		Graph.OnMouseDown = MouseDown;
		Graph.OnMouseMove = MouseMove;
		Graph.ClearWindow(Color.Black);
		// SetCoordinateOrigin shifts all later drawing so the 800×600 layout is centred. The hover
		// tests compare raw MouseX/MouseY, so the same offsets are kept in
		// WindowOffsetX/WindowOffsetY and added to every bound. With a 1280×800 window the offsets
		// are (1280 − 800) / 2 = 240 and (800 − 600) / 2 = 100.
		Graph.SetCoordinateOrigin((Graph.WindowWidth() - 800) / 2, (Graph.WindowHeight() - 600) / 2);
		WindowOffsetX = (Graph.WindowWidth() - 800) / 2;
		WindowOffsetY = (Graph.WindowHeight() - 600) / 2;
		schet = 0;
		// ball is the most a topic can score: each question adds AnswerScore / 50 · ball, so a
		// correct answer is worth 0.2 and fifty correct answers give exactly 10.0.
		ball = 10;
		while (!quit)
		{
			// LastKey is cleared to a non-Enter code at the top of each pass, so the Enter that
			// closed the previous screen cannot immediately pick a menu item.
			LastKey = Pabc.Chr(249);
			DrawFrame();
			Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
			// The highlight always restarts on the first item. znach draws the saved scores before
			// the menu itself is painted.
			MenuSelection = 1;
			znach();
			MenuChoice = menusl(12);
			// Polls every 100 ms until LastKey holds Enter. An arrow key shows up as 38 or 40 in
			// key_old and triggers a redraw; key_old is then set to 20, so each press redraws
			// once. MenuChoice is refreshed by every redraw, so on exit it equals the highlighted
			// row.
			while (Pabc.Ord(LastKey) != 13)
			{
				System.Threading.Thread.Sleep(100);
				if (key_old == 40 || key_old == 38) MenuChoice = menusl(12);
				key_old = 20;
				// Twelve hover tests follow, one per row, using menusl's bounds (row i: y 40·i to
				// 40·i + 30, x 200–620) shifted by the window offsets. The bounds are exclusive,
				// so a pointer exactly on an edge selects nothing. The MenuSelection check redraws
				// only when the pointer enters a different row. MouseMode = 5 arms MouseDown so
				// the next left click confirms that row.
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 40 + WindowOffsetY && MouseY < 70 + WindowOffsetY && MenuSelection != 1)
				{
					MenuSelection = 1;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 80 + WindowOffsetY && MouseY < 110 + WindowOffsetY && MenuSelection != 2)
				{
					MenuSelection = 2;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 120 + WindowOffsetY && MouseY < 150 + WindowOffsetY && MenuSelection != 3)
				{
					MenuSelection = 3;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 160 + WindowOffsetY && MouseY < 190 + WindowOffsetY && MenuSelection != 4)
				{
					MenuSelection = 4;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 200 + WindowOffsetY && MouseY < 230 + WindowOffsetY && MenuSelection != 5)
				{
					MenuSelection = 5;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 240 + WindowOffsetY && MouseY < 270 + WindowOffsetY && MenuSelection != 6)
				{
					MenuSelection = 6;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 280 + WindowOffsetY && MouseY < 310 + WindowOffsetY && MenuSelection != 7)
				{
					MenuSelection = 7;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 320 + WindowOffsetY && MouseY < 350 + WindowOffsetY && MenuSelection != 8)
				{
					MenuSelection = 8;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 360 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 9)
				{
					MenuSelection = 9;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 400 + WindowOffsetY && MouseY < 430 + WindowOffsetY && MenuSelection != 10)
				{
					MenuSelection = 10;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 440 + WindowOffsetY && MouseY < 470 + WindowOffsetY && MenuSelection != 11)
				{
					MenuSelection = 11;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
				if (MouseX > 200 + WindowOffsetX && MouseX < 620 + WindowOffsetX && MouseY > 480 + WindowOffsetY && MouseY < 510 + WindowOffsetY && MenuSelection != 12)
				{
					MenuSelection = 12;
					MouseMode = 5;
					MenuChoice = menusl(12);
				}
			}
			// Cases 1–11 each run one topic through the same sequence; case 12 ends the loop.
			// Within a topic, schet is the topic number. It selects otm slot schet, tema slot
			// schet − 1 and schet_rez/otm_rezS slot schet − 1.
			switch (MenuChoice)
			{
				case 1:
					schet = 1;
					// The topic score is reset before its first question, so repeating a topic
					// starts again from 0 instead of adding to the earlier run.
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Посчитать фигуры";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					flag = 0;
					Tally = 1;

					QuestionIndex = 1;
					// Fifty questions per topic; Esc sets QuestionIndex to 100, which ends the
					// loop once the current question has been scored.
					while (QuestionIndex <= 50)
					{
						do
						{
							flag = 0;
							// Random(n) returns 0 to n − 1, so SymbolIndex is 1 to 20, covering
							// all twenty codes InitializeState puts in simvol. OperandY, the count
							// to recognise, is 1 to 10. With symbol 18 a count of 10 is lowered to
							// 9.
							SymbolIndex = 1 + Pabc.Random(20);
							OperandY = 1 + Pabc.Random(10);
							if (SymbolIndex == 18 && OperandY == 10)
								OperandY = 9;
							Pabc.Str(OperandY, ref stry);
							SymbolText = char.ToString((char)simvol.NullBasedArray[SymbolIndex - 1]);
							// prim is OperandY copies of the symbol separated by single spaces
							// with no trailing space; for OperandY = 3 and symbol S it reads "S S
							// S". flag stays 0, so the do-while body runs once.
							prim = "";
							for (int i1 = 1; i1 <= OperandY - 1; i1++)
							{
								prim = prim + SymbolText + " ";
							}
							prim = prim + SymbolText;
						} while (flag != 0);
						// ExpectedText is the decimal text of the answer. otvet compares the typed
						// digits with it, and the input loop below caps the typed length relative
						// to it.
						Answer = OperandY;
						Pabc.Str(Answer, ref ExpectedText);
						Graph.Font().Size = 20;
						Graph.Font().Color = Color.Red;
						Pabc.Str(QuestionIndex, ref QuestionNumberText);
						// The header is repainted for every question: the question number in the
						// left circle, the fixed total 50, the right circle that receives the
						// running score after each answer, and the topic name from tema.
						Graph.SetPenColor(Color.Green);
						Graph.SetPenWidth(3);
						Graph.DrawCircle(55, 55, 30);
						Graph.FillCircle(55, 55, 30);
						Graph.TextOut(38, 37, QuestionNumberText);
						Graph.DrawCircle(745, 55, 30);
						Graph.DrawCircle(250, 55, 30);
						Graph.FillCircle(250, 55, 30);
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 11;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 42;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						// The task is centred by measuring it at the current font size: x = (800 −
						// width) / 2, so a 300-pixel string starts at x = 250.
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						Graph.TextOut(375, 250, "?");
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						// LastKey gets a code that matches no case in the input switch, so the
						// loop below idles until a handler stores a real key.
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						// Input loop: it exits only on Enter with at least one character typed, so
						// an empty answer cannot be submitted. Each handled key is consumed by
						// resetting LastKey, so one keystroke is processed once.
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								// Backspace removes the last character (Delete is 1-based, so
								// position Length is the last one). The input area is then cleared
								// with a fill and the shorter text redrawn.
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								// Esc abandons the topic. QuestionIndex = 100 makes this the last
								// question, and the marker string tells the code below to skip
								// otvet. LastKey = Enter together with the non-empty marker meets
								// the loop's exit condition, and AnswerScore = 0 adds nothing to
								// the score.
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								// Digit codes 48–57 are appended only while the current length is
								// at most the length of ExpectedText, which allows one extra
								// digit. For an expected "7" the entry can reach two digits, and
								// for "15" three. The text is redrawn in place without clearing
								// the area first.
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							// Sleeps 0 to 9 ms between polls while waiting for handler input.
							Pabc.Sleep(Pabc.Random(10));
						}
						// The Esc marker is the only input that skips grading; AnswerScore then
						// keeps the 0 assigned in the Esc branch.
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						// Score update: each correct answer adds 1 / 50 · 10 = 0.2, so after 37
						// correct answers otm holds 7.4. Any floating-point residue is hidden by
						// the one-decimal display.
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						// The task area is cleared and LastKey reset before the next question is
						// drawn, so the Enter that submitted this answer does not carry over.
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					// After the last question, or after Esc, the table lists slots 1 through
					// schet. The post-test menu is then polled like the main menu, with hit boxes
					// at x 280–550 and y bands 255–290, 305–340, 355–390 and 405–440 matching
					// menu_per's rows.
					ShowResultsTable(schet);
					// DrawFrame inside the table left a hatched brush; solid fills are restored
					// for the menu boxes.
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					// Choice 1 jumps to the next pass of the outer while loop (continue applies to
					// the loop, not the switch) and so returns to the main menu without saving.
					// Choices 2 and 3 save the score. Choice 3 also ends the session, and choice 4
					// ends it without saving.
					switch (MenuChoice)
					{
						case 1: continue;
						// The score is stored as Round(score · 10) random characters with codes
						// from 65 to 200, because rez_load reads back only the length. A score of
						// 7.4 becomes 74 characters and reads back as 7.4. A full 10.0 becomes 100
						// characters, the longest line rez_load keeps.
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							// otm_rezS is refreshed from the new string's length, so znach shows
							// the saved score on the next menu pass without rereading the file.
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							// rez_save writes all 300 slots, so the whole file is replaced, not
							// just this topic's line.
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							// quit is set after saving, so the outer loop ends and the end screen
							// follows.
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 2:
					schet = 2;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Выбрать фигуры";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							flag = 0;
							// RandomLow is 1 to 12, and RandomHigh lies between RandomLow and
							// RandomLow + 8 inclusive. Symbols therefore come from a window of 1
							// to 9 consecutive simvol entries, never past entry 20. The target
							// symbol and all twenty displayed symbols are drawn from that same
							// window.
							RandomLow = 1 + Pabc.Random(12);
							RandomHigh = Pabc.Random(RandomLow, RandomLow + 8);
							SymbolText = char.ToString((char)simvol.NullBasedArray[Pabc.Random(RandomLow, RandomHigh) - 1]);
							prim3 = "";
							for (int i1 = 1; i1 <= 10; i1++)
							{
								prim3 = prim3 + char.ToString((char)simvol.NullBasedArray[Pabc.Random(RandomLow, RandomHigh) - 1]) + " ";
							}
							// LeftStr drops the trailing space left by the loop.
							prim3 = Pabc.LeftStr(prim3, prim3.Length - 1);
							prim2 = "";
							for (int i1 = 1; i1 <= 10; i1++)
							{
								prim2 = prim2 + char.ToString((char)simvol.NullBasedArray[Pabc.Random(RandomLow, RandomHigh) - 1]) + " ";
							}
							prim2 = Pabc.LeftStr(prim2, prim2.Length - 1);
							// The answer is how often the target appears among the twenty symbols.
							// Each symbol is a single char, so a one-character comparison never
							// matches a separating space.
							prim = prim3 + prim2;
							OperandY = 0;
							for (int i1 = 1; i1 <= prim.Length; i1++)
							{
								if (char.ToString(prim[i1 - 1]) == SymbolText) OperandY = OperandY + 1;
							}
							// Counts above 10 are rejected and regenerated, so the answer is 0 to
							// 10. A one-entry window (RandomLow = RandomHigh) always gives 20 and
							// is always rejected.
							if (OperandY > 10) flag = 1;
						} while (flag != 0);
						Answer = OperandY;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 11;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 42;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						// The two rows are drawn separately, prim2 above prim3, each centred. The
						// question line shows the target symbol followed by "-?".
						TextWidthValue = Graph.TextWidth(prim2);
						Graph.TextOut((800 - TextWidthValue) / 2, 130, prim2);
						TextWidthValue = Graph.TextWidth(prim3);
						Graph.TextOut((800 - TextWidthValue) / 2, 200, prim3);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 60;
						Graph.TextOut(360, 270, SymbolText + "-?");
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 3:
					schet = 3;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Найти сумму фигур";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					flag = 0;
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							flag = 0;
							// OperandX and OperandY are each 1 to 9 and are redrawn until their
							// sum is at most 10. With symbol 18 and a sum of exactly 10, both are
							// re-rolled to 1–4 and 1–5, so the sum is at most 9.
							OperandX = 1 + Pabc.Random(9);
							SymbolIndex = 1 + Pabc.Random(20);
							OperandY = 1 + Pabc.Random(9);
							if (SymbolIndex == 18 && OperandY + OperandX == 10)
							{
								OperandY = 1 + Pabc.Random(4);
								OperandX = 1 + Pabc.Random(5);
							}
						} while (OperandX + OperandY > 10);
						SymbolText = char.ToString((char)simvol.NullBasedArray[SymbolIndex - 1]);
						prim2 = "";
						// prim is OperandY symbols, "+ ", then OperandX symbols, all
						// space-separated with no trailing space. For Y = 2, X = 1 and symbol S it
						// reads "S S + S", answer 3.
						for (int i1 = 1; i1 <= OperandY; i1++)
						{
							prim2 = prim2 + SymbolText + " ";
						}
						prim2 = prim2 + "+ ";
						prim3 = "";
						for (int i1 = 1; i1 <= OperandX; i1++)
						{
							prim3 = prim3 + SymbolText + " ";
						}
						prim3 = Pabc.LeftStr(prim3, prim3.Length - 1);
						prim = prim2 + prim3;
						Answer = OperandX + OperandY;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 11;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 39;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						Graph.TextOut(375, 250, "?");
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 4:
					schet = 4;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Найти сумму чисел и фигур";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					flag = 0;
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							flag = 0;
							OperandX = 1 + Pabc.Random(9);
							SymbolIndex = 1 + Pabc.Random(20);
							OperandY = 1 + Pabc.Random(9);
							if (SymbolIndex == 18 && OperandY + OperandX == 10)
							{
								OperandY = 1 + Pabc.Random(4);
								OperandX = 1 + Pabc.Random(5);
							}
							// The operand texts are taken inside the retry loop, so they always
							// match the pair that passed the check.
							Pabc.Str(OperandX, ref AnswerTextA);
							Pabc.Str(OperandY, ref AnswerTextB);
						} while (OperandX + OperandY > 10);
						SymbolText = char.ToString((char)simvol.NullBasedArray[SymbolIndex - 1]);
						prim2 = "";
						for (int i1 = 1; i1 <= OperandY; i1++)
						{
							prim2 = prim2 + SymbolText + " ";
						}
						prim2 = prim2 + "+ ";
						prim3 = "";
						for (int i1 = 1; i1 <= OperandX; i1++)
						{
							prim3 = prim3 + SymbolText + " ";
						}
						prim3 = Pabc.LeftStr(prim3, prim3.Length - 1);
						prim = prim2 + prim3;
						// prim4 repeats the task in digits in the same order as the symbol groups,
						// OperandY first: Y = 4, X = 3 gives "4 + 3 = ?", answer 7.
						prim4 = AnswerTextB + " + " + AnswerTextA + " = ?";
						Answer = OperandX + OperandY;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 11;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 39;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						// The digit line takes the place of topic 3's large question mark and is
						// centred the same way as prim.
						TextWidthValue = Graph.TextWidth(prim4);
						Graph.TextOut((800 - TextWidthValue) / 2, 250, prim4);
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 5:
					schet = 5;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Найти разность фигур";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					flag = 0;
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							// Both operands are 1 to 10 and are redrawn until OperandX ≥ OperandY,
							// so the difference is 0 to 9 and 0 can be the answer. The symbol
							// comes from the first twelve simvol entries.
							OperandX = 1 + Pabc.Random(10);
							OperandY = 1 + Pabc.Random(10);
						} while (OperandX < OperandY);
						SymbolText = char.ToString((char)simvol.NullBasedArray[1 + Pabc.Random(12) - 1]);
						prim2 = "";
						// The groups are written without spaces: for X = 5 and Y = 2, prim is five
						// symbols, " - ", then two symbols, answer 3.
						for (int i1 = 1; i1 <= OperandX; i1++)
						{
							prim2 = prim2 + SymbolText;
						}
						prim2 = prim2 + " - ";
						prim3 = "";
						for (int i1 = 1; i1 <= OperandY; i1++)
						{
							prim3 = prim3 + SymbolText;
						}
						prim = prim2 + prim3;
						Answer = OperandX - OperandY;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 11;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 25;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						Graph.TextOut(375, 250, "?");
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 6:
					schet = 6;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Найти разность чисел и фигур";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							OperandX = 1 + Pabc.Random(10);
							// As in topic 4, the texts are taken inside the retry loop so they
							// match the accepted operands.
							Pabc.Str(OperandX, ref AnswerTextA);
							OperandY = 1 + Pabc.Random(10);
							Pabc.Str(OperandY, ref AnswerTextB);
						} while (OperandX < OperandY);
						SymbolText = char.ToString((char)simvol.NullBasedArray[1 + Pabc.Random(12) - 1]);
						prim2 = "";
						for (int i1 = 1; i1 <= OperandX; i1++)
						{
							prim2 = prim2 + SymbolText;
						}
						prim2 = prim2 + " - ";
						prim3 = "";
						for (int i1 = 1; i1 <= OperandY; i1++)
						{
							prim3 = prim3 + SymbolText;
						}
						prim = prim2 + prim3;
						// The digit form lists the minuend first, matching the symbol groups: X =
						// 8, Y = 3 gives "8 - 3 = ?", answer 5.
						prim4 = AnswerTextA + " - " + AnswerTextB + " = ?";
						Answer = OperandX - OperandY;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 10;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 25;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						TextWidthValue = Graph.TextWidth(prim4);
						Graph.TextOut((800 - TextWidthValue) / 2, 250, prim4);
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 7:
					schet = 7;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Прибавление к десятку";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					flag = 0;
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							flag = 0;
							OperandX = 1 + Pabc.Random(10);
							Pabc.Str(OperandX, ref AnswerTextA);
							// Random(10, 10) always yields 10, so OperandY is fixed and OperandX
							// is 1 to 10. The sum never exceeds 20, so the retry body runs once
							// and answers are 11 to 20.
							OperandY = Pabc.Random(10, 10);
							Pabc.Str(OperandY, ref AnswerTextB);
						} while (OperandX + OperandY > 20);
						SymbolText = char.ToString((char)simvol.NullBasedArray[1 + Pabc.Random(12) - 1]);
						prim2 = "";
						for (int i1 = 1; i1 <= OperandY; i1++)
						{
							prim2 = prim2 + SymbolText + "";
						}
						prim2 = prim2 + " + ";
						prim3 = "";
						for (int i1 = 1; i1 <= OperandX; i1++)
						{
							prim3 = prim3 + SymbolText + "";
						}
						prim = prim2 + prim3;
						// The ten-group comes first in both forms: OperandX = 4 gives ten symbols,
						// " + ", four symbols and "10 + 4 = ?", answer 14.
						prim4 = AnswerTextB + " + " + AnswerTextA + " = ?";
						Answer = OperandX + OperandY;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 11;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 25;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						TextWidthValue = Graph.TextWidth(prim4);
						Graph.TextOut((800 - TextWidthValue) / 2, 250, prim4);
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 8:
					schet = 8;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Вычитание из десятка";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							// OperandX is always 10 and OperandY is 1 to 10, so OperandX <
							// OperandY never holds, the body runs once, and answers are 0 to 9.
							OperandX = Pabc.Random(10, 10);
							Pabc.Str(OperandX, ref AnswerTextA);
							OperandY = 1 + Pabc.Random(10);
							Pabc.Str(OperandY, ref AnswerTextB);
						} while (OperandX < OperandY);
						SymbolText = char.ToString((char)simvol.NullBasedArray[1 + Pabc.Random(12) - 1]);
						prim2 = "";
						for (int i1 = 1; i1 <= OperandX; i1++)
						{
							prim2 = prim2 + SymbolText;
						}
						prim2 = prim2 + " - ";
						prim3 = "";
						for (int i1 = 1; i1 <= OperandY; i1++)
						{
							prim3 = prim3 + SymbolText;
						}
						prim = prim2 + prim3;
						prim4 = AnswerTextA + " - " + AnswerTextB + " = ?";
						Answer = OperandX - OperandY;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 10;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 25;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						TextWidthValue = Graph.TextWidth(prim4);
						Graph.TextOut((800 - TextWidthValue) / 2, 250, prim4);
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 9:
					schet = 9;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Дополнение до десятка";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							// OperandX is 1 to 9 inclusive, and OperandY, its complement to ten,
							// is the answer. X = 3 shows three symbols with " + ? = 10" and the
							// line "3 + ? = 10", expecting 7. The loop condition OperandX < 1
							// never holds for these values.
							OperandX = Pabc.Random(1, 9);
							Pabc.Str(OperandX, ref AnswerTextA);
							OperandY = 10 - OperandX;
							Pabc.Str(OperandY, ref AnswerTextB);
						} while (OperandX < 1);
						SymbolText = char.ToString((char)simvol.NullBasedArray[1 + Pabc.Random(12) - 1]);
						prim2 = "";
						for (int i1 = 1; i1 <= OperandX; i1++)
						{
							prim2 = prim2 + SymbolText;
						}
						prim2 = prim2 + " + ? = 10";
						// Only one symbol group is drawn, since the missing addend is what the
						// question asks for.
						prim = prim2;
						prim4 = AnswerTextA + " + ? = 10";
						Answer = OperandY;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 10;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 30;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						TextWidthValue = Graph.TextWidth(prim4);
						Graph.TextOut((800 - TextWidthValue) / 2, 250, prim4);
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 10:
					schet = 10;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Сложение выделением десятка";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							// OperandX and OperandY again sum to ten, and Answer temporarily holds
							// a third addend of 1 to 9, with its text in AnswerTextC. The final
							// answer is 10 plus that addend, so 11 to 19.
							OperandX = Pabc.Random(1, 9);
							Pabc.Str(OperandX, ref AnswerTextA);
							OperandY = 10 - OperandX;
							Pabc.Str(OperandY, ref AnswerTextB);
							Answer = 1 + Pabc.Random(9);
							Pabc.Str(Answer, ref AnswerTextC);
						} while (OperandX < 1);
						SymbolText = char.ToString((char)simvol.NullBasedArray[1 + Pabc.Random(12) - 1]);
						prim2 = "";
						for (int i1 = 1; i1 <= OperandX; i1++)
						{
							prim2 = prim2 + SymbolText;
						}
						prim3 = "";
						for (int i1 = 1; i1 <= OperandY; i1++)
						{
							prim3 = prim3 + SymbolText;
						}
						// prim4 first holds the third group of symbols. It has to be used in prim
						// before the digit form below overwrites it.
						prim4 = "";
						for (int i1 = 1; i1 <= Answer; i1++)
						{
							prim4 = prim4 + SymbolText;
						}
						// PatternKind 1–6 picks one of the six orders of the three groups, and the
						// matching line below writes the digits in the same order. Example: X = 3,
						// Y = 7, a third addend of 5 and PatternKind 4 give the order Y, third, X.
						// That is seven symbols, five, three, and "7 + 5 + 3 = ?", answer 15.
						PatternKind = 1 + Pabc.Random(6);
						if (PatternKind == 1) prim = prim2 + " + " + prim3 + " + " + prim4 + " =?";
						if (PatternKind == 2) prim = prim2 + " + " + prim4 + " + " + prim3 + " =?";
						if (PatternKind == 3) prim = prim3 + " + " + prim2 + " + " + prim4 + " =?";
						if (PatternKind == 4) prim = prim3 + " + " + prim4 + " + " + prim2 + " =?";
						if (PatternKind == 5) prim = prim4 + " + " + prim3 + " + " + prim2 + " =?";
						if (PatternKind == 6) prim = prim4 + " + " + prim2 + " + " + prim3 + " =?";
						if (PatternKind == 1) prim4 = AnswerTextA + " + " + AnswerTextB + " + " + AnswerTextC + " = ?";
						if (PatternKind == 2) prim4 = AnswerTextA + " + " + AnswerTextC + " + " + AnswerTextB + " = ?";
						if (PatternKind == 3) prim4 = AnswerTextB + " + " + AnswerTextA + " + " + AnswerTextC + " = ?";
						if (PatternKind == 4) prim4 = AnswerTextB + " + " + AnswerTextC + " + " + AnswerTextA + " = ?";
						if (PatternKind == 5) prim4 = AnswerTextC + " + " + AnswerTextB + " + " + AnswerTextA + " = ?";
						if (PatternKind == 6) prim4 = AnswerTextC + " + " + AnswerTextA + " + " + AnswerTextB + " = ?";
						// Answer changes from the third addend to the sum only after the strings
						// are built, because the prim4 loop above used it as its count.
						Answer = OperandY + OperandX + Answer;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 10;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 22;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						TextWidthValue = Graph.TextWidth(prim4);
						Graph.TextOut((800 - TextWidthValue) / 2, 250, prim4);
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						case 4:
							quit = true;
							break;
					}
					break;
				case 11:
					schet = 11;
					otm.NullBasedArray[schet - 0] = 0;
					tema.NullBasedArray[schet - 1] = "Сложение до 20";
					LastKey = Pabc.Chr(249);
					DrawFrame();
					ClearPromptArray();
					flag = 0;
					Tally = 1;
					QuestionIndex = 1;
					while (QuestionIndex <= 50)
					{
						do
						{
							flag = 0;
							// Both operands are 1 to 10, and pairs are redrawn until the sum is at
							// least 10 (it cannot exceed 20), so answers are 10 to 20.
							OperandX = 1 + Pabc.Random(10);
							Pabc.Str(OperandX, ref AnswerTextA);
							OperandY = 1 + Pabc.Random(10);
							Pabc.Str(OperandY, ref AnswerTextB);
						} while (!(OperandX + OperandY <= 20 && OperandX + OperandY >= 10));
						// Random(13) lets this topic draw from the first thirteen simvol entries,
						// one more than topics 5–10.
						SymbolText = char.ToString((char)simvol.NullBasedArray[1 + Pabc.Random(13) - 1]);
						prim2 = "";
						for (int i1 = 1; i1 <= OperandY; i1++)
						{
							prim2 = prim2 + SymbolText + "";
						}
						prim2 = prim2 + " + ";
						prim3 = "";
						for (int i1 = 1; i1 <= OperandX; i1++)
						{
							prim3 = prim3 + SymbolText + "";
						}
						prim = prim2 + prim3;
						prim4 = AnswerTextB + " + " + AnswerTextA + " = ?";
						Answer = OperandX + OperandY;
						Pabc.Str(Answer, ref ExpectedText);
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
						Graph.TextOut(235, 37, "50");
						Graph.Font().Size = 11;
						Graph.TextOut(93, 45, "<- Вопрос из ->");
						Graph.TextOut(555, 45, "Текущая отметка ->");
						Graph.Font().Size = 14;
						Graph.TextOut(380, 25, "ТЕМА:");
						Graph.Font().Color = Color.Black;
						Graph.Font().Size = 11;
						Graph.TextOut(330, 50, tema.NullBasedArray[schet - 1]);
						Graph.SetPenColor(Color.Blue);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(320, 48, 520, 75);
						Graph.Font().Size = 24;
						Graph.Font().Color = Color.Blue;
						Graph.FillRoundRect(20, 100, 780, 390, 10, 10);
						Graph.SetPenColor(Color.Red);
						Graph.SetPenWidth(3);
						Graph.DrawRectangle(20, 110, 780, 390);
						TextWidthValue = Graph.TextWidth(prim);
						Graph.TextOut((800 - TextWidthValue) / 2, 180, prim);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 80;
						TextWidthValue = Graph.TextWidth(prim4);
						Graph.TextOut((800 - TextWidthValue) / 2, 250, prim4);
						Graph.Font().Color = Color.Blue;
						InputAnswer = "";
						LastKey = Pabc.Chr(248);
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
						Graph.Font().Color = Color.DarkGreen;
						Graph.Font().Size = 35;
						Graph.TextOut(20, 395, "Введите  ответ:");
						Graph.SetFontStyle(GraphABC.FontStyleType.fsBold);
						Graph.SetBrushColor(Color.LightBlue);
						Graph.SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
						Graph.SetPenWidth(3);
						while (Pabc.Ord(LastKey) != 13 || Pabc.Length(InputAnswer) == 0)
						{
							Graph.Font().Color = Color.DarkBlue;
							Graph.Font().Size = 40;
							switch (Pabc.Ord(LastKey))
							{
								case 8:
									if (Pabc.Length(InputAnswer) > 0) Pabc.Delete(ref InputAnswer, Pabc.Length(InputAnswer), 1);
									Graph.FillRoundRect(455, 394, 780, 500, 10, 10);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
								case 27:
									QuestionIndex = 100;
									InputAnswer = "-1234567890000000";
									LastKey = Pabc.Chr(13);
									AnswerScore = 0;
									break;
								case 48: case 49: case 50: case 51: case 52: case 53: case 54: case 55: case 56: case 57:
									if (Pabc.Length(InputAnswer) >= 0 && Pabc.Length(InputAnswer) <= Pabc.Length(ExpectedText))
										InputAnswer = InputAnswer + char.ToString(LastKey);
									Graph.TextOut(460, 395, InputAnswer);
									LastKey = Pabc.Chr(249);
									break;
							}
							Pabc.Sleep(Pabc.Random(10));
						}
						if (InputAnswer != "-1234567890000000")
							AnswerScore = otvet(ExpectedText, InputAnswer, prim);
						otm.NullBasedArray[schet - 0] = otm.NullBasedArray[schet - 0] + AnswerScore / 50d * ball;
						Pabc.Str(Pabc.Round(otm.NullBasedArray[schet - 0] * 10) / 10d, ref ScoreText);
						Graph.FillCircle(745, 55, 30);
						Graph.Font().Color = Color.Red;
						Graph.Font().Size = 20;
						Graph.TextOut(725, 37, ScoreText);
						QuestionIndex = QuestionIndex + 1;
						Graph.FillRoundRect(20, 150, 780, 580, 10, 10);
						LastKey = Pabc.Chr(249);
					}

					ShowResultsTable(schet);
					Graph.SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
					MenuSelection = 1;
					MenuChoice = menu_per(4);
					while (Pabc.Ord(LastKey) != 13)
					{
						System.Threading.Thread.Sleep(100);
						if (key_old == 40 || key_old == 38) MenuChoice = menu_per(4);
						key_old = 20;
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 255 + WindowOffsetY && MouseY < 290 + WindowOffsetY && MenuSelection != 1)
						{
							MenuSelection = 1;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 305 + WindowOffsetY && MouseY < 340 + WindowOffsetY && MenuSelection != 2)
						{
							MenuSelection = 2;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 355 + WindowOffsetY && MouseY < 390 + WindowOffsetY && MenuSelection != 3)
						{
							MenuSelection = 3;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
						if (MouseX > 280 + WindowOffsetX && MouseX < 550 + WindowOffsetX && MouseY > 405 + WindowOffsetY && MouseY < 440 + WindowOffsetY && MenuSelection != 4)
						{
							MenuSelection = 4;
							MouseMode = 5;
							MenuChoice = menu_per(4);
						}
					}
					switch (MenuChoice)
					{
						case 1: continue;
						case 2:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							break;
						case 3:
							schet_rez.NullBasedArray[schet - 1] = "";
							symbolCount = Pabc.Trunc(Pabc.Round(otm.NullBasedArray[schet - 0] * 10));
							for (FillIndex = 1; FillIndex <= symbolCount; FillIndex++)
							{
								schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Pabc.Random(65, 200));
							}
							Pabc.Str(Pabc.Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
							rez_save();
							quit = true;
							break;
						// default ends the session for choice 4, as case 4 does in the other
						// topics.
						default:
							quit = true;
							break;
					}
					break;
				// Main-menu item 12 ends the loop without running a topic.
				case 12:
					quit = true;
					break;
			}
		}
		// After the loop: an end screen for two seconds, then Exec starts the program file
		// mat1-4-1.exe and the graphics window is closed.
		DrawFrame();
		Graph.Font().Color = Color.Red;
		Graph.Font().Style = GraphABC.FontStyleType.fsBold;
		Graph.Font().Size = 70;
		Graph.TextOut(200, 220, "К О Н Е Ц");
		Pabc.Sleep(2000);
		Pabc.Exec("mat1-4-1.exe");
		Graph.CloseWindow();
	}

	/// <summary>
	/// Runs the runtime setup once, guarded by Initialized. It marks the program as windowed rather
	/// than console and adds the "locale" and "full_locale" entries for Russian to __CONFIG__. It
	/// then initialises the system, extensions, graphics-helper and graphics modules in that order.
	/// The flag is set before the work, so later calls return without adding the configuration
	/// entries a second time.
	/// </summary>
	public static void EnsureInitialized()
	{
		if (!Initialized)
		{
			Initialized = true;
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
	/// Prepares the shared state RunQuiz uses. It creates each array object only if it is still
	/// null and writes the twenty character codes every topic draws symbols from. It also empties
	/// the text fields and initialises the two text-file variables later bound to mat.key and
	/// mat1.key. The codes are written on every call, so entries 0–19 of simvol always hold these
	/// values afterwards.
	/// </summary>
	public static void InitializeState()
	{
		if (simvol == null) simvol = new SymbolCodeArray();
		// Topics 1–4 read indices 1 to 20 (entry index − 1) and the others 1 to 12 or 13, casting
		// each code to a single char for display. The symbol-18 special cases in topics 1, 3 and 4
		// therefore refer to entry 17 here.
		int[] codes = simvol.NullBasedArray;
		codes[0] = 9786;
		codes[1] = 9787;
		codes[2] = 9788;
		codes[3] = 9688;
		codes[4] = 9689;
		codes[5] = 9829;
		codes[6] = 1769;
		codes[7] = 1138;
		codes[8] = 1758;
		codes[9] = 9650;
		codes[10] = 9660;
		codes[11] = 8745;
		codes[12] = 8710;
		codes[13] = 8730;
		codes[14] = 9619;
		codes[15] = 9617;
		codes[16] = 9618;
		codes[17] = 1148;
		codes[18] = 9668;
		codes[19] = 9658;
		// Every text field starts as an empty string, so RunQuiz's first concatenations, Length
		// checks and comparisons work on known values.
		AnswerTextA = "";
		AnswerTextB = "";
		AnswerTextC = "";
		ResultText = "";
		ScoreText = "";
		SymbolText = "";
		stry = "";
		InputAnswer = "";
		ExpectedText = "";
		QuestionNumberText = "";
		prim = "";
		prim2 = "";
		prim3 = "";
		prim4 = "";
		if (tema == null) tema = new TextArray();
		if (prim1 == null) prim1 = new TextArray();
		if (otm == null) otm = new ScoreArray();
		// TextFileInit prepares the file variables that zebra, rez_load and rez_save later Assign
		// to mat.key and mat1.key.
		Pabc.TextFileInit(ref KeyFile);
		Pabc.TextFileInit(ref ResultFile);
		if (schet_rez == null) schet_rez = new ResultTextArray();
		if (otm_rez == null) otm_rez = new ResultScoreArray();
		if (otm_rezS == null) otm_rezS = new ResultScoreTextArray();
	}
}
