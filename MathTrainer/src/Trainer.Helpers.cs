/*
 * Shared state and helpers for a number-comparison trainer. Keypress, KeyDown, MouseDown and
 * MouseMove write ch, men, key_old, mx, my and mmd. The menu drawers read men and set max, and
 * otvet and rez spin on ch until a handler stores Enter (13). zebra keeps asking until the first
 * line of mat.key equals the number purgen derives from ser_nomer's processor hash. rez_load and
 * rez_save move a 300-line mat1.key table, where each line's length in characters gives a mark in
 * tenths.
 */
using System;
using System.Drawing;
using System.Management;
using GraphABC;

namespace MathTrainer
{
	using GraphABC = global::GraphABC.GraphABC;
	using PABCSystem = global::PABCSystem.PABCSystem;

	public partial class Trainer
	{
		/// <summary>
		/// Volatile because the empty loops in otvet and rez keep rereading ch while Keypress or
		/// MouseDown change it. Without it, the read could be lifted out of the loop and Enter
		/// never seen.
		/// </summary>
		public static volatile char ch;
		public static char simv;
		/// <summary>
		/// men is the highlighted menu item, kept in 1..max, and max is the item count of the menu
		/// drawn last. key_old holds the last KeyDown code. mmd set to 5 lets the next left click
		/// act as Enter.
		/// </summary>
		public static int men, t1, mmd, mx, my, xsrwindow, ysrwindow, key_old, max, ball, schet, schet2, ii, j, i1, k, znak_rav, a, b, c, d, e, f, err, itt;
		public static byte flag;
		public static double sum1, sum;
		public static string sa, sb, sc, sd, se, sf, prim, z_zn, zn, cc, otmetka, OutText;
		public static string pr1, pr2, pr3, pr4, pr5, pr6, pr7;
		/// <summary>
		/// InputFile carries mat.key; OutputFile carries mat1.key.
		/// </summary>
		public static global::PABCSystem.Text InputFile, OutputFile;
		public static Picture Pict3;
		public static bool IsConfigured;
		public static ResultTextArray schet_rez;
		public static ResultMarkArray otm_rez;
		public static ResultMarkTextArray otm_rezS;
		public static TextArray tema, prim1;
		public static MarkArray otm;

		[STAThread]
		public static void Main()
		{
			EnsureInitialized();
			ResetState();
			Run();
		}

		public static void MouseDown(int x1, int y1, int mb)
		{
			GraphABC.MoveTo(x1, y1);
			mx = x1;
			my = y1;
			// A left click acts as Enter only after the pointer has selected a menu item, which
			// sets mmd to 5. Any click then clears the mode.
			if (mb == 1 && mmd == 5) ch = PABCSystem.Chr(13);
			mmd = 0;
		}

		public static void MouseMove(int x1, int y1, int mb)
		{
			GraphABC.MoveTo(x1, y1);
			mx = x1;
			my = y1;
		}

		/// <summary>
		/// Hashes the processor ID read through WMI's Win32_Processor: each character code is
		/// squared, weighted by its 1-based position, and the sum is returned as decimal text. With
		/// several processors the last one enumerated wins, since each pass overwrites processorId.
		/// With none, the result is "0". Example: "AB" gives 65² × 1 + 66² × 2 = 4225 + 8712, so
		/// "12937".
		/// </summary>
		public static string ser_nomer()
		{
			string processorId = "";
			string result = "";
			long total = 0L;
			var searcher = new ManagementObjectSearcher("Select * From Win32_processor");
			ManagementObjectCollection processors = searcher.Get();
			foreach (ManagementObject processor in processors)
			{
				processorId = processor["ProcessorID"].ToString();
			}
			long length = PABCSystem.Length(processorId);
			for (long position = 1L; position <= length; position++)
			{
				total += (long)PABCSystem.Sqr(PABCSystem.Ord(processorId[(int)position - 1])) * position;
			}
			PABCSystem.Str(total, ref result);
			return result;
		}

		/// <summary>
		/// Derives the expected key from ser_nomer's digits. A digit d at position p becomes ((d +
		/// p)²)² × p² if even, or (d + p)³ + p² if odd, and the squares of these are summed.
		/// Example: for "12", p = 1 gives 2³ + 1 = 9, adding 81; p = 2 gives 4⁴ × 4 = 1024, adding
		/// 1048576; the result is "1048657".
		/// </summary>
		public static string purgen()
		{
			long digit = 0L;
			long total = 0L;
			int errorCode = 0;
			string result = "";
			string serial = ser_nomer();
			long length = PABCSystem.Length(serial);
			for (long position = 1L; position <= length; position++)
			{
				PABCSystem.Val(char.ToString(serial[(int)position - 1]), ref digit, ref errorCode);
				if (digit % 2L == 0L) digit = PABCSystem.Sqr(PABCSystem.Sqr(digit + position)) * PABCSystem.Sqr(position);
				else digit = PABCSystem.Sqr(digit + position) * (digit + position) + PABCSystem.Sqr(position);
				total += PABCSystem.Sqr(digit);
			}
			PABCSystem.Str(total, ref result);
			return result;
		}

		/// <summary>
		/// Resets all 100 prim1 slots to empty text.
		/// </summary>
		public static void nul()
		{
			for (byte index = 1; index <= 100; index++)
			{
				prim1[index - 1] = PABCSystem.ClipShortString("", 80);
			}
		}

		/// <summary>
		/// Draws the page frame: a thick red border at the window edge, a green one 10 px inside
		/// it, then fixes the window size.
		/// </summary>
		public static void oknogl()
		{
			GraphABC.SetWindowTitle("Неравенства. Авторы: Петров Иван Сергеевич, Петрова Анна Викторовна, 2024 год");
			GraphABC.CenterWindow();
			GraphABC.SetBrushStyle(BrushStyleType.bsHatch);
			GraphABC.SetBrushColor(Color.LightBlue);
			GraphABC.SetPenColor(Color.Red);
			GraphABC.SetPenWidth(10);
			GraphABC.Rectangle(1, 1, 799, 599);
			GraphABC.SetPenColor(Color.Green);
			GraphABC.Rectangle(10, 10, 790, 590);
			GraphABC.SetWindowIsFixedSize(true);
		}

		/// <summary>
		/// Up (38) and Down (40) move men by one and wrap inside 1..max. Other keys leave men as it
		/// is but still land in key_old. Example with max 13: Down from 13 gives 14, which wraps to
		/// 1; Up from 1 gives 0, which wraps to 13.
		/// </summary>
		public static void KeyDown(int Key1)
		{
			if (Key1 == 38) men--;
			else if (Key1 == 40) men++;
			key_old = Key1;
			if (men > max) men = 1;
			if (men == 0) men = max;
		}

		/// <summary>
		/// Every typed character lands in ch; the waits here react only to Enter (13).
		/// </summary>
		public static void Keypress(char Key)
		{
			ch = Key;
		}

		/// <summary>
		/// Each failing pass shows the processor hash and reads a key from console input. It then
		/// rewrites mat.key with that key, shows a confirmation for two seconds, and compares the
		/// new key again.
		/// </summary>
		public static void zebra()
		{
			string storedKey = "";
			PABCSystem.Assign(InputFile, "mat.key");
			PABCSystem.Reset(InputFile);
			PABCSystem.Readln(InputFile, ref storedKey);
			PABCSystem.Close(InputFile);
			string expectedKey = purgen();
			while (storedKey != expectedKey)
			{
				GraphABC.CenterWindow();
				oknogl();
				Pict3 = new Picture("3");
				Pict3.Draw(50, 20, 300, 250);
				GraphABC.Font().Color = Color.Red;
				GraphABC.Font().Style = FontStyleType.fsBold;
				GraphABC.Font().Size = 30;
				GraphABC.TextOut(375, 20, "Начальная");
				GraphABC.TextOut(395, 60, "ШКОЛА");
				GraphABC.Font().Size = 18;
				GraphABC.TextOut(60, 280, "Введите серийный номер Программы!!!");
				GraphABC.TextOut(60, 310, "Если у вас его нет, вышлите следующий код");
				GraphABC.Font().Size = 25;
				GraphABC.Font().Color = Color.Blue;
				GraphABC.TextOut(260, 340, ser_nomer());
				GraphABC.Font().Size = 18;
				GraphABC.Font().Color = Color.Red;
				GraphABC.TextOut(60, 370, "по адресу:  author@mail.example");
				PABCSystem.Read(ref storedKey);
				PABCSystem.Readln();
				PABCSystem.Assign(InputFile, "mat.key");
				PABCSystem.Rewrite(InputFile);
				PABCSystem.Writeln(InputFile, (object)storedKey);
				PABCSystem.Close(InputFile);
				GraphABC.ClearWindow(Color.Green);
				oknogl();
				GraphABC.Font().Color = Color.Red;
				GraphABC.Font().Style = FontStyleType.fsBold;
				GraphABC.Font().Size = 30;
				GraphABC.TextOut(160, 220, "ФАЙЛ СОЗДАН");
				PABCSystem.Sleep(2000);
				// Leaves ch at a non-Enter code so this screen's Enter does not end the next wait.
				ch = PABCSystem.Chr(255);
			}
		}

		/// <summary>
		/// Draws the first mm of the 13 fixed topic labels as boxes 40 px apart (item i spans y
		/// 40i..40i+30), highlights the one equal to men, and returns men. max = mm keeps KeyDown's
		/// wrap within the drawn items, so mm must not exceed 13.
		/// </summary>
		public static int menusl(int mm)
		{
			var labels = new MenuLabels();
			labels.NullBasedArray[0] = "Сравнение чисел до десятка";
			labels.NullBasedArray[1] = "Сравнение чисел до ста";
			labels.NullBasedArray[2] = "Сравнение больших чисел";
			labels.NullBasedArray[3] = "Сравнение простейших выражений-1";
			labels.NullBasedArray[4] = "Сравнение простейших выражений-2";
			labels.NullBasedArray[5] = "Сравнение простейших выражений-3";
			labels.NullBasedArray[6] = "Неизвестная цифра";
			labels.NullBasedArray[7] = "Цифра разряда числа";
			labels.NullBasedArray[8] = "Классы в записи числа";
			labels.NullBasedArray[9] = "Сравнение единиц измерения массы";
			labels.NullBasedArray[10] = "Сравнение единиц измерения длины";
			labels.NullBasedArray[11] = "Сравнение единиц длины и массы";
			labels.NullBasedArray[12] = "Выход";
			max = mm;
			GraphABC.Font().Size = 14;
			GraphABC.Font().Style = FontStyleType.fsBold;
			for (int item = 1; item <= max; item++)
			{
				if (men == item)
				{
					GraphABC.SetBrushColor(Color.Blue);
					GraphABC.Font().Color = Color.Yellow;
				}
				else
				{
					GraphABC.SetBrushColor(Color.SpringGreen);
					GraphABC.Font().Color = Color.Red;
				}
				GraphABC.FillRoundRect(200, item * 40, 640, 30 + item * 40, 10, 10);
				GraphABC.TextOut(210, 4 + item * 40, labels.NullBasedArray[item - 1]);
			}
			return men;
		}

		/// <summary>
		/// A match returns 1 after one of two praise lines shows for a second. A mismatch prints
		/// the expected text, waits for Enter and returns 0. Example: "1 000" against "1000" counts
		/// as a match.
		/// </summary>
		public static int otvet(string aa, string bb, string cc)
		{
			// Spaces are removed from both texts before they are compared as strings.
			while (PABCSystem.Pos(" ", aa, 1) != 0)
			{
				PABCSystem.Delete(ref aa, PABCSystem.Pos(" ", aa, 1), 1);
			}
			while (PABCSystem.Pos(" ", bb, 1) != 0)
			{
				PABCSystem.Delete(ref bb, PABCSystem.Pos(" ", bb, 1), 1);
			}
			int result;
			if (aa == bb)
			{
				result = 1;
				GraphABC.Font().Color = Color.DarkBlue;
				GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);
				GraphABC.Font().Size = 40;
				if (PABCSystem.Random(2) == 1) GraphABC.TextOut(190, 460, "Правильно!");
				else GraphABC.TextOut(190, 460, "Молодец!!!");
				PABCSystem.Sleep(1000);
			}
			else
			{
				result = 0;
				GraphABC.FillRoundRect(20, 500, 780, 580, 10, 10);
				GraphABC.Font().Size = 32;
				GraphABC.Font().Color = Color.Red;
				GraphABC.TextOut(20, 450, "Правильный ответ:  " + aa);
				ch = PABCSystem.Chr(249);
				GraphABC.Font().Size = 20;
				GraphABC.Font().Color = Color.DarkBlue;
				GraphABC.SetBrushColor(Color.Yellow);
				GraphABC.SetPenColor(Color.Blue);
				GraphABC.SetPenWidth(3);
				GraphABC.Rectangle(85, 517, 720, 560);
				GraphABC.TextOut(95, 520, "Для продолжения нажмите клавишу ENTER");
				GraphABC.SetBrushColor(Color.LightBlue);
				// This busy-wait ends only when the key or mouse handler sets ch to Enter.
				while (PABCSystem.Ord(ch) != 13)
				{
				}
				// Reset after the wait so the Enter just pressed does not end the next wait at
				// once.
				ch = PABCSystem.Chr(249);
			}
			return result;
		}

		/// <summary>
		/// Draws topics 1..rezult, 40 px apart; after every 13th row it waits for Enter and starts a
		/// new page.
		/// </summary>
		public static void rez(int rezult)
		{
			sum = 0;
			oknogl();
			int n = 1;
			GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
			GraphABC.SetBrushColor(Color.Yellow);
			GraphABC.Font().Color = Color.Black;
			GraphABC.Font().Size = 11;
			GraphABC.Font().Style = FontStyleType.fsBold;
			GraphABC.TextOut(335, 19, " Таблица   результатов ");
			for (int i = 1; i <= rezult; i++)
			{
				GraphABC.Font().Size = 14;
				GraphABC.SetBrushColor(Color.Blue);
				GraphABC.Font().Color = Color.Yellow;
				PABCSystem.Str(i, ref OutText);
				GraphABC.FillRoundRect(150, n * 40, 190, 30 + n * 40, 10, 10);
				GraphABC.TextOut(160, 4 + n * 40, OutText);
				GraphABC.FillRoundRect(200, n * 40, 650, 30 + n * 40, 10, 10);
				GraphABC.TextOut(210, 4 + n * 40, tema[i - 1]);
				// Rows not a multiple of 13 read mark 82 + i, so row 5 reads otm[87]. Rows 13, 26
				// and so on read otm[i] and are left out of sum.
				int scoreIndex = i % 13 != 0 ? 82 + i : i;
				// Rounds to one decimal: 7.46 × 10 = 74.6 rounds to 75 and shows as 7.5.
				PABCSystem.Str(PABCSystem.Round(otm[scoreIndex] * 10) / 10d, ref OutText);
				GraphABC.FillRoundRect(660, n * 40, 720, 30 + n * 40, 10, 10);
				GraphABC.TextOut(670, 4 + n * 40, OutText);
				if (i % 13 != 0)
				{
					sum = sum + otm[scoreIndex];
					n++;
				}
				else
				{
					ch = PABCSystem.Chr(249);
					GraphABC.Font().Size = 13;
					GraphABC.Font().Style = FontStyleType.fsBold;
					GraphABC.TextOut(220, 555, " Для продолжения нажмите клавишу ENTER ");
					while (PABCSystem.Ord(ch) != 13)
					{
					}
					ch = PABCSystem.Chr(249);
					n = 1;
					oknogl();
					GraphABC.SetBrushStyle(BrushStyleType.bsSolid);
					GraphABC.SetBrushColor(Color.DarkGreen);
					GraphABC.Font().Color = Color.Yellow;
					GraphABC.Font().Size = 12;
					GraphABC.Font().Style = FontStyleType.fsBold;
					GraphABC.TextOut(345, 19, " Таблица   результатов ");
				}
			}
		}

		/// <summary>
		/// Draws the four end-of-test choices 50 px apart (item i spans y 205 + 50i..240 + 50i),
		/// highlights the one equal to men, and returns men. mm must not exceed 4.
		/// </summary>
		public static int menu_per(int mm)
		{
			var labels = new PeriodMenuLabels();
			labels.NullBasedArray[0] = "Повторить тест без сохранения результата";
			labels.NullBasedArray[1] = "Повторить тест с сохранением результата";
			labels.NullBasedArray[2] = "Выход c сохранением результата";
			labels.NullBasedArray[3] = "Выход без сохранения результата";
			max = mm;
			GraphABC.SetBrushColor(Color.LightBlue);
			GraphABC.Font().Size = 15;
			GraphABC.Font().Style = FontStyleType.fsBold;
			for (int item = 1; item <= max; item++)
			{
				if (men == item)
				{
					GraphABC.SetBrushColor(Color.Yellow);
					GraphABC.Font().Color = Color.Red;
				}
				else
				{
					GraphABC.SetBrushColor(Color.Blue);
					GraphABC.Font().Color = Color.Yellow;
				}
				GraphABC.FillRoundRect(200, 205 + item * 50, 600, 240 + item * 50, 10, 10);
				GraphABC.TextOut(210, 210 + item * 50, labels.NullBasedArray[item - 1]);
			}
			return men;
		}

		/// <summary>
		/// Reads 300 lines of mat1.key into schet_rez and scores each at one tenth per character,
		/// so a 73-character line gives 7.3. Lines over 100 characters are emptied, so a mark is at
		/// most 10.0 and the returned total at most 3000. Each line adds a progress block at x 245
		/// + line.
		/// </summary>
		public static double rez_load()
		{
			PABCSystem.Assign(OutputFile, "mat1.key");
			PABCSystem.Reset(OutputFile);
			double total = 0d;
			for (int line = 1; line <= 300; line++)
			{
				PABCSystem.Readln(OutputFile, ref schet_rez[line - 1]);
				if (PABCSystem.Length(schet_rez[line - 1]) > 100) schet_rez[line - 1] = "";
				otm_rez.NullBasedArray[line - 1] = PABCSystem.Length(schet_rez[line - 1]) / 10d;
				PABCSystem.Str(otm_rez.NullBasedArray[line - 1], ref otm_rezS[line - 1]);
				GraphABC.SetFontSize(20);
				GraphABC.TextOut(245 + line, 150, "▉");
				total += otm_rez.NullBasedArray[line - 1];
			}
			PABCSystem.Close(OutputFile);
			return total;
		}

		/// <summary>
		/// Rewrites all 300 lines, so every schet_rez slot must hold its loaded or updated text
		/// before this call.
		/// </summary>
		public static void rez_save()
		{
			PABCSystem.Assign(OutputFile, "mat1.key");
			PABCSystem.Rewrite(OutputFile);
			GraphABC.SetFontColor(Color.Red);
			for (int line = 1; line <= 300; line++)
			{
				PABCSystem.Writeln(OutputFile, schet_rez[line - 1]);
				GraphABC.TextOut(245 + line, 150, "▉");
			}
			PABCSystem.Close(OutputFile);
		}

		/// <summary>
		/// Draws the saved mark texts in a column at x 100..150 on the same 40 px rows menusl uses,
		/// with a black box reading Баллы in row 13 below them.
		/// </summary>
		public static void znach()
		{
			GraphABC.Font().Size = 15;
			GraphABC.Font().Style = FontStyleType.fsBold;
			int row;
			for (row = 1; row <= 12; row++)
			{
				GraphABC.SetBrushColor(Color.Blue);
				GraphABC.Font().Color = Color.Yellow;
				GraphABC.FillRoundRect(100, row * 40, 150, 30 + row * 40, 10, 10);
				// Shows stored marks 82 to 93, the slots that topics 1 to 12 save to (schet - 1).
				GraphABC.TextOut(110, 4 + row * 40, otm_rezS.NullBasedArray[row + 82 - 1]);
			}
			row = 13;
			GraphABC.SetBrushColor(Color.Black);
			GraphABC.Font().Color = Color.Yellow;
			GraphABC.FillRoundRect(80, row * 40, 165, 30 + row * 40, 10, 10);
			GraphABC.TextOut(90, 4 + row * 40, "Баллы");
		}
	}

	// The other halves of the table classes: their backing arrays and sizes.
	public sealed partial class ResultTextArray { public string[] NullBasedArray; public const int UpperIndex = 300; }
	public sealed partial class ResultMarkArray { public double[] NullBasedArray; public const int UpperIndex = 300; }
	public sealed partial class ResultMarkTextArray { public string[] NullBasedArray; public const int UpperIndex = 300; }
	public sealed partial class TextArray { public string[] NullBasedArray; public const int UpperIndex = 100; }
	public sealed partial class MarkArray { public double[] NullBasedArray; }
	public sealed partial class MenuLabels { public string[] NullBasedArray; public const int UpperIndex = 13; }
	public sealed partial class PeriodMenuLabels { public string[] NullBasedArray; public const int UpperIndex = 4; }
}
