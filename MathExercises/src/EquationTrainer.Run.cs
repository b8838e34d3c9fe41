using System;
using static PABCSystem.PABCSystem;
using static GraphABC.GraphABC;
using Color = System.Drawing.Color;

namespace MathExercises
{
	public partial class EquationTrainer
	{
		public static ResultTable schet_rez;
		public static ResultValues otm_rez;
		public static ResultSymbols otm_rezS;
		public static TopicStrings tema, prim1;
		public static MarkValues otm;

		[STAThread]
		public static void Main()
		{
			Initialize();
			ResetState();
			Run();
		}

		public static void Run()
		{
			SetFontName("Times New Roman");
			// The saved marks total as a truncated percentage of 161.
			PercentScore = Trunc(rez_load() * 100d / 161d);
			zebra();
			MaximizeWindow();
			schet = 0;
			OnKeyPress = Keypress;
			OnKeyDown = KeyDown;
			OnMouseDown = MouseDown;
			OnMouseMove = MouseMove;
			ClearWindow(Color.Black);
			SetCoordinateOrigin((WindowWidth() - 800) / 2, (WindowHeight() - 600) / 2);
			WindowOffsetX = (WindowWidth() - 800) / 2;
			WindowOffsetY = (WindowHeight() - 600) / 2;
			ball = 10;
			while (true)
			{
				LastChar = Chr(249);
				DrawWindowFrame();
				SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
				MenuSelection = 1;
				znach();
				// Item i of menusl spans x 200..640, y 40i..40i+30; item 13 is "Выход".
				MenuChoice = WaitForChoice(menusl, 13, 200, 640, 0, 40, 30);
				if (MenuChoice == 13) break;
				RunTopic(MenuChoice);
				ShowResults(schet2);
				SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
				MenuSelection = 1;
				// Item i of menu_per spans y 205+50i..240+50i; the mouse picks it between x 280 and 550.
				MenuChoice = WaitForChoice(menu_per, 4, 280, 550, 205, 50, 35);
				// Choices 2 and 3 save. Choices 1 and 2 return to the menu, and 3 and 4 quit.
				if (MenuChoice == 2 || MenuChoice == 3) SaveResult();
				if (MenuChoice == 3 || MenuChoice == 4) break;
			}
			DrawWindowFrame();
			Font().Color = Color.Red;
			Font().Style = GraphABC.FontStyleType.fsBold;
			Font().Size = 70;
			TextOut(200, 220, "К О Н Е Ц");
			Sleep(2000);
			Exec("mat1-4-1.exe");
			CloseWindow();
		}

		/// <summary>
		/// Draws the menu and waits for Enter (or a click after a hover), redrawing on arrow keys and
		/// when the pointer moves onto another item. Mouse coordinates are window coordinates, so the
		/// hit boxes add the window offsets.
		/// </summary>
		private static int WaitForChoice(Func<int, int> menu, int items, int left, int right, int top, int pitch, int height)
		{
			int choice = menu(items);
			while (Ord(LastChar) != 13)
			{
				Sleep(100);
				if (key_old == 40 || key_old == 38) choice = menu(items);
				key_old = 20;
				for (int item = 1; item <= items; item++)
				{
					if (MouseX > left + WindowOffsetX && MouseX < right + WindowOffsetX
						&& MouseY > top + item * pitch + WindowOffsetY && MouseY < top + height + item * pitch + WindowOffsetY
						&& MenuSelection != item)
					{
						MenuSelection = item;
						MouseMode = 5;
						choice = menu(items);
					}
				}
			}
			return choice;
		}

		private static readonly string[] TopicThemes =
		{
			"Нахождение неизвестного слагаемого",
			"Нахождение уменьшаемого и вычитаемого",
			"Нахождение неизвестного множителя",
			"Нахождение делителя и делимого",
			"Решение всех простых уравнений",
			"Неизвестное слагаемое *",
			"Неизвестное уменьшаемое-вычитаемое *",
			"Неизвестный множитель *",
			"Неизвестный делитель и делимое *",
			"Комбинированные уравнения - 1*",
			"Комбинированные уравнения - 2*",
			"Комбинированные уравнения - 3*"
		};

		private static void RunTopic(int topic)
		{
			// Topic t keeps its mark in otm slot 70 + t and saves it in slot 69 + t, the slot
			// that znach shows in row t.
			schet = 70 + topic;
			otm.NullBasedArray[schet] = 0;
			schet2 = topic;
			tema.NullBasedArray[schet2 - 1] = ClipShortString(TopicThemes[topic - 1], 80);
			LastChar = Chr(249);
			DrawWindowFrame();
			ClearQuestionBank();
			StoredCount = 1;
			QuestionIndex = 1;
			while (QuestionIndex <= 20)
			{
				// A new equation is drawn while its text matches one already asked in this run.
				do
				{
					flag = 0;
					GenerateEquation(topic);
					for (ScanIndex = 1; ScanIndex < StoredCount; ScanIndex++)
					{
						if (prim == prim1.NullBasedArray[ScanIndex - 1]) flag = 1;
					}
				} while (flag != 0);
				prim1.NullBasedArray[StoredCount - 1] = ClipShortString(prim, 80);
				StoredCount++;
				Str(chislo, ref CorrectAnswerText);
				DrawQuestion();
				ReadAnswer();
				// The Escape sentinel skips otvet, so the answer counts as wrong.
				int correct = AnswerInput != "-1234567890000000" ? otvet(CorrectAnswerText, AnswerInput, prim) : 0;
				otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + correct / 20d * ball;
				Str(Round(otm.NullBasedArray[schet] * 10d) / 10d, ref Mark);
				FillCircle(745, 55, 30);
				Font().Color = Color.Red;
				Font().Size = 20;
				TextOut(725, 37, Mark);
				QuestionIndex++;
				FillRoundRect(20, 150, 780, 580, 10, 10);
				LastChar = Chr(249);
			}
		}

		/// <summary>
		/// Sets prim to an equation of the topic and chislo to its unknown x, a whole number from 0.
		/// Kinds: 1 x + a, 2 x - a, 3 x ∙ a, 4 x : a (x on either side). Topics 1-4 ask one kind each
		/// and topic 5 any, with numbers up to 100 and factors from the multiplication table;
		/// topics 6-9 ask the four kinds with numbers up to 1000; topics 10-12 write the right side
		/// as an expression of two numbers: 10 with + and -, 11 with ∙ and :, 12 with all four.
		/// </summary>
		public static void GenerateEquation(int topic)
		{
			bool large = topic > 5;
			int kind = topic <= 4 ? topic : topic <= 9 ? (topic == 5 ? Random(1, 4) : topic - 5)
				: topic == 10 ? Random(1, 2) : topic == 11 ? Random(3, 4) : Random(1, 4);
			bool xFirst = Random(2) == 0;
			if (kind <= 2)
			{
				chislo = large ? Random(100, 500) : Random(0, 50);
				FirstValue = large ? Random(10, 499) : Random(0, 50);
			}
			else
			{
				chislo = large ? Random(10, 99) : Random(1, 10);
				FirstValue = large ? Random(2, 9) : Random(1, 10);
			}
			string op = kind == 1 ? " + " : kind == 2 ? " - " : kind == 3 ? " ∙ " : " : ";
			switch (kind)
			{
				case 1:
					SecondValue = chislo + FirstValue;
					break;
				case 2:
					// x - a = b needs a <= x; a - x = b takes a = x + b.
					if (xFirst) { FirstValue = Random(0, chislo); SecondValue = chislo - FirstValue; }
					else { SecondValue = FirstValue; FirstValue = chislo + SecondValue; }
					break;
				case 3:
					SecondValue = chislo * FirstValue;
					break;
				default:
					// x : a = b takes x = a ∙ b; a : x = b takes a = x ∙ b.
					if (xFirst) { SecondValue = chislo; chislo = FirstValue * SecondValue; }
					else { SecondValue = FirstValue; FirstValue = chislo * SecondValue; }
					break;
			}
			Str(FirstValue, ref FirstText);
			Str(SecondValue, ref SecondText);
			prim = (xFirst ? "x" + op + FirstText : FirstText + op + "x") + " = ";
			if (topic < 10)
			{
				prim = prim + SecondText;
				return;
			}
			// The right side: two numbers whose + - ∙ or : gives SecondValue.
			int rightOp = topic == 10 ? Random(0, 1) : topic == 11 ? Random(2, 3) : Random(0, 3);
			switch (rightOp)
			{
				case 0:
					ThirdValue = Random(0, SecondValue);
					FourthValue = SecondValue - ThirdValue;
					break;
				case 1:
					FourthValue = Random(1, 50);
					ThirdValue = SecondValue + FourthValue;
					break;
				case 2:
					FourthValue = Random(2, 9);
					while (SecondValue % FourthValue != 0) FourthValue--;
					ThirdValue = SecondValue / FourthValue;
					break;
				default:
					FourthValue = Random(2, Math.Max(2, Math.Min(9, 1000 / Math.Max(1, SecondValue))));
					ThirdValue = SecondValue * FourthValue;
					break;
			}
			Str(ThirdValue, ref ThirdText);
			Str(FourthValue, ref FourthText);
			prim = prim + ThirdText + (rightOp == 0 ? " + " : rightOp == 1 ? " - " : rightOp == 2 ? " ∙ " : " : ") + FourthText;
		}

		private static void DrawQuestion()
		{
			Font().Size = 20;
			Font().Color = Color.Red;
			Str(QuestionIndex, ref QuestionNumberText);
			SetPenColor(Color.Green);
			SetPenWidth(3);
			DrawCircle(55, 55, 30);
			FillCircle(55, 55, 30);
			TextOut(38, 37, QuestionNumberText);
			DrawCircle(745, 55, 30);
			DrawCircle(250, 55, 30);
			FillCircle(250, 55, 30);
			TextOut(235, 37, "20");
			Font().Size = 11;
			TextOut(93, 45, "<- Вопрос из ->");
			TextOut(555, 45, "Текущая отметка ->");
			Font().Size = 14;
			TextOut(380, 25, "ТЕМА:");
			Font().Color = Color.Black;
			Font().Size = 11;
			// A theme longer than the frame is split at its last space before position 26.
			string theme = tema.NullBasedArray[schet2 - 1];
			int cut = Length(theme) > 25 ? theme.LastIndexOf(' ', 25) : Length(theme);
			TextOut(330, 50, Copy(theme, 1, cut));
			TextOut(330, 70, Copy(theme, cut + 2, 40));
			SetPenColor(Color.Blue);
			SetPenWidth(3);
			DrawRectangle(320, 48, 540, 95);
			Font().Size = Length(prim) > 16 ? 45 : 70;
			Font().Color = Color.Blue;
			FillRoundRect(20, 100, 780, 390, 10, 10);
			SetPenColor(Color.Red);
			SetPenWidth(3);
			DrawRectangle(20, 110, 780, 390);
			TextOut((800 - TextWidth(prim)) / 2, 180, prim);
		}

		private static void ReadAnswer()
		{
			AnswerInput = "";
			// 248 and 249 serve as neutral values that none of the key branches react to.
			LastChar = Chr(248);
			SetFontStyle(GraphABC.FontStyleType.fsBoldItalic);
			Font().Color = Color.DarkGreen;
			Font().Size = 35;
			TextOut(20, 395, "Введите  ответ:");
			SetFontStyle(GraphABC.FontStyleType.fsBold);
			SetBrushColor(Color.LightBlue);
			SetBrushStyle(GraphABC.BrushStyleType.bsHatch);
			SetPenWidth(3);
			// Enter is ignored until at least one digit has been entered.
			while (Ord(LastChar) != 13 || Length(AnswerInput) == 0)
			{
				Font().Color = Color.DarkBlue;
				Font().Size = 40;
				KeyCode = Ord(LastChar);
				if (KeyCode == 8)
				{
					if (Length(AnswerInput) > 0) Delete(ref AnswerInput, Length(AnswerInput), 1);
					FillRoundRect(455, 394, 780, 500, 10, 10);
					TextOut(460, 395, AnswerInput);
					LastChar = Chr(249);
				}
				else if (KeyCode == 27)
				{
					// QuestionIndex 100 ends the topic's question loop.
					QuestionIndex = 100;
					AnswerInput = "-1234567890000000";
					LastChar = Chr(13);
				}
				else if (KeyCode >= 48 && KeyCode <= 57)
				{
					// Input may reach one digit longer than the answer, so a longer wrong answer
					// can still be typed.
					if (Length(AnswerInput) <= Length(CorrectAnswerText)) AnswerInput += char.ToString(LastChar);
					TextOut(460, 395, AnswerInput);
					LastChar = Chr(249);
				}
				Sleep(Random(10));
			}
		}

		private static void SaveResult()
		{
			schet_rez.NullBasedArray[schet - 1] = "";
			// The mark is stored as the length of a line, one random character per tenth.
			int length = Trunc(Round(otm.NullBasedArray[schet] * 10d));
			for (ScanIndex = 1; ScanIndex <= length; ScanIndex++)
			{
				schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Random(65, 200));
			}
			Str(Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
			rez_save();
		}
	}

	// The other halves of the table classes: their backing arrays and sizes.
	public sealed partial class ResultTable { public string[] NullBasedArray; public const int UpperIndex = 300; }
	public sealed partial class ResultValues { public double[] NullBasedArray; public const int UpperIndex = 300; }
	public sealed partial class ResultSymbols { public string[] NullBasedArray; public const int UpperIndex = 300; }
	public sealed partial class TopicStrings { public string[] NullBasedArray; public const int UpperIndex = 100; }
	public sealed partial class MarkValues { public double[] NullBasedArray; }
	public sealed partial class MenuLabels { public string[] NullBasedArray; public const int UpperIndex = 13; }
	public sealed partial class ChoiceLabels { public string[] NullBasedArray; public const int UpperIndex = 4; }
}
