using System;
using System.Linq;
using static PABCSystem.PABCSystem;
using static GraphABC.GraphABC;
using Color = System.Drawing.Color;

namespace BlockSchemeViewer
{
    public partial class BlockSchemeViewer2
    {
        public static ResultTexts schet_rez, otm_rezS;
        public static ResultMarks otm_rez;
        public static TopicTexts tema, prim1;
        public static TopicMarks otm;
        // The even topics and topic 11 use all four operations, the odd ones + and - only.
        public static bool AllOperations;

        [STAThread]
        public static void Main()
        {
            IsConsoleApplication = false;
            __CONFIG__.Add("locale", "ru");
            __CONFIG__.Add("full_locale", "ru-RU");
            PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
            PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
            GraphABCHelper_implementation______.GraphABCHelper_implementation______.__InitModule__();
            GraphABC_implementation______.GraphABC_implementation______.__InitModule__();
            InitializeState();
            Run();
        }

        /// <summary>
        /// Empties the texts and prepares both text files. The tables are created only when
        /// missing, so a repeated call keeps the loaded marks.
        /// </summary>
        public static void InitializeState()
        {
            OutputText = "";
            Mark = "";
            CorrectAnswerText = "";
            AnswerInput = "";
            prim = "";
            QuestionNumberText = "";
            nom_zads = "";
            TextFileInit(ref KeyFile);
            TextFileInit(ref ResultFile);
            if (schet_rez == null) schet_rez = new ResultTexts();
            if (otm_rez == null) otm_rez = new ResultMarks();
            if (otm_rezS == null) otm_rezS = new ResultTexts();
            if (tema == null) tema = new TopicTexts();
            if (prim1 == null) prim1 = new TopicTexts();
            if (otm == null) otm = new TopicMarks();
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
                ShowWindowFrame();
                SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                MenuIndex = 1;
                znach();
                // Item i of menuzadpr spans x 200..660, y 40i..40i+30; item 12 is "Выход".
                int choice = WaitForChoice(menuzadpr, 12, 200, 660, 0, 40, 30);
                if (choice == 12) break;
                RunTopic(choice);
                ShowResultsTable(schet2);
                SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
                MenuIndex = 1;
                // Item i of menu_per spans y 205+50i..240+50i; the mouse picks it between x 280 and 550.
                choice = WaitForChoice(menu_per, 4, 280, 550, 205, 50, 35);
                // Choices 2 and 3 save. Choices 1 and 2 return to the menu, and 3 and 4 quit.
                if (choice == 2 || choice == 3) SaveResult();
                if (choice == 3 || choice == 4) break;
            }
            ShowWindowFrame();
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
                        && MenuIndex != item)
                    {
                        MenuIndex = item;
                        MouseMode = 5;
                        choice = menu(items);
                    }
                }
            }
            return choice;
        }

        private static readonly string[] TopicThemes =
        {
            "Линейные схемы: сложение, вычитание",
            "Линейные схемы: все действия",
            "Ветвление: сложение, вычитание",
            "Ветвление: все действия",
            "Цикл c предусловием: сложение, вычитание",
            "Цикл с предусловием: все действия",
            "Цикл с параметром: сложение, вычитание",
            "Цикл с параметром: все действия",
            "Цикл c постусловием: сложение, вычитание",
            "Цикл с постусловием: все действия",
            "Схемы повышенной сложности*"
        };

        // The schemes each topic draws from: topic t asks shema TopicSchemes[t-1][0]..[1].
        private static readonly int[][] TopicSchemes =
        {
            new[] { 1, 6 }, new[] { 1, 6 }, new[] { 7, 15 }, new[] { 7, 15 }, new[] { 16, 18 }, new[] { 16, 18 },
            new[] { 19, 22 }, new[] { 19, 22 }, new[] { 23, 26 }, new[] { 23, 26 }, new[] { 27, 34 }
        };

        private static readonly Action[] Drawings =
        {
            shema1, shema2, shema3, shema4, shema5, shema6, shema7, shema8, shema9, shema10, shema11, shema12,
            shema13, shema14, shema15, shema16, shema17, shema18, shema19, shema20, shema21, shema22, shema23,
            shema24, shema25, shema26, shema27, shema28, shema29, shema30, shema31, shema32, shema33, shema34
        };

        private static void RunTopic(int topic)
        {
            // Topic t keeps its mark in otm slot 139 + t and saves it in slot 138 + t, the slot
            // that znach shows in row t.
            schet = 139 + topic;
            otm.NullBasedArray[schet] = 0;
            schet2 = topic;
            tema.NullBasedArray[schet2 - 1] = ClipShortString(TopicThemes[topic - 1], 80);
            LastChar = Chr(249);
            ShowWindowFrame();
            ClearQuestionBank();
            j = 1;
            QuestionIndex = 1;
            while (QuestionIndex <= 10)
            {
                // A new question is made while it matches one already asked in this run.
                do
                {
                    flag = 0;
                    MakeQuestion(topic);
                    for (int scan = 1; scan < j; scan++)
                    {
                        if (prim == prim1.NullBasedArray[scan - 1]) flag = 1;
                    }
                } while (flag != 0);
                prim1.NullBasedArray[j - 1] = ClipShortString(prim, 90);
                j++;
                Str(CorrectAnswer, ref CorrectAnswerText);
                DrawQuestion();
                ReadAnswer();
                // The Escape sentinel skips otvet, so the answer counts as wrong.
                AnswerCorrect = AnswerInput != "-1234567890000000" ? otvet(CorrectAnswerText, AnswerInput, prim) : 0;
                otm.NullBasedArray[schet] = otm.NullBasedArray[schet] + AnswerCorrect / 10d * ball;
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
        /// Picks one of the topic's schemes and fills in its numbers and operations: x (written
        /// "x=…") goes through the operation boxes ("+3", "∙2" …), the tests ("x>10") and the loops
        /// ("3 раза"), and CorrectAnswer is the value that reaches "?". Odd topics use + and -
        /// only; every value stays a whole number from 0 to 999 and a loop runs at most four passes.
        /// </summary>
        public static void MakeQuestion(int topic)
        {
            AllOperations = topic % 2 == 0 || topic == 11;
            ii = Random(TopicSchemes[topic - 1][0], TopicSchemes[topic - 1][1]);
            Str(ii, ref nom_zads);
            var scheme = Schemes[ii - 1];
            int value = 0;
            do
            {
                Forget(scheme);
            } while (!(scheme[0].Kind == 'n' ? TreeValue(scheme[0], ref value) : Pass(scheme, ref value)));
            CorrectAnswer = value;
            Fill(scheme);
            prim = nom_zads + ":" + string.Concat(Steps(scheme).Select(s => s.Text + "|"));
        }

        /// <summary>One element of a scheme: where its text goes and what it does.</summary>
        public class SchemeStep
        {
            // 'v' start value, 'o' operation, 'i' if, 'w' while (test first), 'd' do-while (test
            // last), 'r' repeat, 'e' the end ("?"); in a tree 'l' a leaf and 'n' an inner node.
            public char Kind;
            public int X, Y;
            // if: the "да" and "нет" branches; loops: Yes is the body; tree: the two children.
            public SchemeStep[] Yes = { }, No = { };
            // Where "да" and "нет" are written beside a test: 'r', 'l', 'u' or 'd'.
            public char YesSide, NoSide;
            // The operation or comparison sign, and its number, value, threshold or pass count.
            public char Sign;
            public int Number;
            public bool Chosen;

            public string Text => Kind == 'v' ? "x=" + Number : Kind == 'l' ? Number.ToString() : Kind == 'o' ? Sign.ToString() + Number
                : Kind == 'r' ? Number + " раза" : Kind == 'e' ? "?" : Kind == 'n' ? Sign.ToString() : "x" + Sign + Number;
        }

        private static SchemeStep Step(char kind, int x, int y, SchemeStep[] yes = null, SchemeStep[] no = null, string sides = "rl") =>
            new SchemeStep { Kind = kind, X = x, Y = y, Yes = yes ?? new SchemeStep[0], No = no ?? new SchemeStep[0], YesSide = sides[0], NoSide = sides[1] };

        private static SchemeStep[] Ops(int y, params int[] xs) => xs.Select(x => Step('o', x, y)).ToArray();

        private static SchemeStep[] Seq(params object[] parts) =>
            parts.SelectMany(p => p as SchemeStep[] ?? new[] { (SchemeStep)p }).ToArray();

        private static SchemeStep Leaf(int x, int y) => Step('l', x, y);

        private static SchemeStep Node(int x, int y, SchemeStep left, SchemeStep right) => Step('n', x, y, new[] { left }, new[] { right });

        /// <summary>
        /// The elements of shema1..shema34 at the centres where the drawings put their circles,
        /// boxes, diamonds and hexagons.
        /// </summary>
        public static readonly SchemeStep[][] Schemes = MakeSchemes();

        private static SchemeStep[][] MakeSchemes()
        {
            var schemes = new SchemeStep[34][];
            // Trees: numbers in the leaves, the root shows "?".
            schemes[0] = new[] { Node(400, 330, Leaf(150, 180), Leaf(650, 180)) };
            schemes[1] = new[] { Node(400, 330, Node(235, 235, Leaf(150, 180), Leaf(320, 180)), Leaf(570, 235)) };
            schemes[2] = new[] { Node(400, 180, Leaf(150, 330), Leaf(650, 330)) };
            schemes[3] = new[] { Node(400, 180, Leaf(280, 260), Node(540, 260, Leaf(430, 330), Leaf(650, 330))) };
            schemes[4] = new[] { Node(400, 180, Node(280, 260, Leaf(180, 330), Leaf(360, 330)), Node(540, 260, Leaf(430, 330), Leaf(650, 330))) };
            schemes[5] = Seq(Step('v', 80, 280), Ops(280, 200, 330, 460, 590), Step('e', 710, 280));
            // Branching: boxes to the right (да) at 520/630/737 and to the left (нет) at 280/170/62.
            int[] right = { 520, 630, 737 }, left = { 280, 170, 62 };
            int[][] branches = { new[] { 3, 3 }, new[] { 2, 3 }, new[] { 1, 3 }, new[] { 1, 2 }, new[] { 1, 1 }, new[] { 3, 2 }, new[] { 3, 1 }, new[] { 2, 2 }, new[] { 2, 1 } };
            for (int n = 0; n < 9; n++)
                schemes[6 + n] = Seq(Step('v', 400, 230),
                    Step('i', 400, 290, Ops(290, right.Take(branches[n][1]).ToArray()), Ops(290, left.Take(branches[n][0]).ToArray())), Step('e', 400, 360));
            // Loops with the test first: body to the right, then the boxes to the left.
            int[][] loops = { new[] { 1, 1 }, new[] { 2, 1 }, new[] { 2, 2 } };
            for (int n = 0; n < 3; n++)
                schemes[15 + n] = Seq(Step('v', 400, 230), Step('w', 400, 290, Ops(290, right.Take(loops[n][0]).ToArray())),
                    Ops(290, left.Take(loops[n][1]).ToArray()), Step('e', 400, 360));
            // Loops with a count in the hexagon: body at 555/675, then 245/130.
            int[][] counted = { new[] { 1, 1 }, new[] { 2, 1 }, new[] { 1, 2 }, new[] { 2, 2 } };
            for (int n = 0; n < 4; n++)
                schemes[18 + n] = Seq(Step('v', 400, 230), Step('r', 400, 290, Ops(290, new[] { 555, 675 }.Take(counted[n][0]).ToArray())),
                    Ops(290, new[] { 245, 130 }.Take(counted[n][1]).ToArray()), Step('e', 400, 360));
            // Loops with the test last: the start value in the start circle.
            schemes[22] = Seq(Step('v', 400, 170), Step('d', 400, 290, Ops(230, 400)), Ops(290, 280), Step('e', 185, 290));
            schemes[23] = Seq(Step('v', 400, 170), Step('d', 400, 290, Ops(230, 400)), Ops(290, 280, 170), Step('e', 75, 290));
            schemes[24] = Seq(Step('v', 400, 170), Step('d', 400, 345, Seq(Ops(230, 400), Ops(285, 400))), Ops(345, 280), Step('e', 185, 345));
            schemes[25] = Seq(Step('v', 400, 170), Step('d', 400, 345, Seq(Ops(230, 400), Ops(285, 400))), Ops(345, 280, 165), Step('e', 65, 345));
            // Harder schemes.
            schemes[26] = Seq(Step('v', 400, 230),
                Step('i', 400, 290, Seq(Step('d', 630, 290, Ops(290, 520), null, "ur"), Ops(290, 737)), Ops(290, 280)), Step('e', 400, 360));
            schemes[27] = Seq(Step('v', 400, 230),
                Step('i', 400, 290, Seq(Step('d', 630, 290, Ops(290, 520), null, "ur"), Ops(290, 737)),
                    Seq(Step('d', 170, 290, Ops(290, 280), null, "ul"), Ops(290, 65))), Step('e', 400, 360));
            schemes[28] = Seq(Step('v', 400, 230),
                Step('r', 400, 290, Seq(Ops(290, 555), Step('i', 675, 290, Ops(225, 675), Ops(360, 675), "ud"))), Ops(290, 245), Step('e', 400, 360));
            schemes[29] = Seq(Step('v', 400, 230),
                Step('r', 400, 290, new[] { Step('i', 555, 290, Ops(225, 555), Ops(360, 555), "ud") }), Ops(290, 245), Step('e', 400, 360));
            schemes[30] = Seq(Step('v', 400, 230),
                Step('r', 400, 290, new[] { Step('i', 555, 290, Ops(225, 555), Ops(360, 555), "ud") }),
                Step('i', 245, 290, Ops(225, 245), Ops(355, 245), "ud"), Step('e', 150, 290));
            schemes[31] = Seq(Step('v', 400, 230),
                Step('r', 400, 290, Seq(Step('i', 555, 290, Ops(225, 555), Ops(360, 555), "ud"), Ops(290, 670))),
                Step('i', 245, 290, Ops(225, 245), Ops(355, 245), "ud"), Ops(290, 130), Step('e', 50, 290));
            schemes[32] = Seq(Step('v', 650, 170), Step('d', 650, 345, Seq(Ops(230, 650), Ops(285, 650))), Ops(345, 530),
                Step('r', 380, 345, Seq(Ops(280, 380), Ops(220, 380))), Step('e', 235, 345));
            schemes[33] = Seq(Step('v', 650, 170), Step('d', 650, 345, Seq(Ops(230, 650), Ops(285, 650))), Ops(345, 530),
                Step('r', 380, 345, Seq(Ops(280, 380), Ops(220, 380))), Ops(345, 200),
                Step('i', 200, 280, Ops(280, 95), Ops(280, 300), "lr"), Step('e', 200, 190));
            return schemes;
        }

        private static System.Collections.Generic.IEnumerable<SchemeStep> Steps(SchemeStep[] steps) =>
            steps.SelectMany(s => new[] { s }.Concat(Steps(s.Yes)).Concat(Steps(s.No)));

        private static void Forget(SchemeStep[] steps)
        {
            foreach (var s in Steps(steps)) s.Chosen = false;
        }

        /// <summary>Applies an operation box to x; false when the result is not a whole number from 0 to 999.</summary>
        private static bool Apply(SchemeStep s, ref int value)
        {
            int result = s.Sign == '+' ? value + s.Number : s.Sign == '-' ? value - s.Number
                : s.Sign == '∙' ? value * s.Number : s.Number != 0 && value % s.Number == 0 ? value / s.Number : -1;
            value = result;
            return result >= 0 && result <= 999;
        }

        private static bool Holds(SchemeStep test, int value) => test.Sign == '>' ? value > test.Number : value < test.Number;

        /// <summary>Chooses an operation that gives a whole number from value: + and -, and ∙ and : in the even topics.</summary>
        private static void ChooseOperation(SchemeStep s, int value)
        {
            var signs = AllOperations ? "+-∙:" : "+-";
            do
            {
                s.Sign = signs[Random(signs.Length)];
                s.Number = s.Sign == '+' || s.Sign == '-' ? Random(1, 9) : Random(2, 4);
            } while (s.Sign == '-' && value < s.Number || s.Sign == ':' && value % s.Number != 0);
            s.Chosen = true;
        }

        /// <summary>Chooses a test "x>n" or "x<n" with n near value, so either answer can come out.</summary>
        private static void ChooseTest(SchemeStep s, int value)
        {
            s.Sign = Random(2) == 0 ? '<' : '>';
            s.Number = Random(Math.Max(0, value - 8), value + 8);
            s.Chosen = true;
        }

        /// <summary>
        /// Runs the steps on value, choosing each element's numbers the first time it is reached;
        /// false when a value leaves 0..999 or a loop would run more than four passes.
        /// </summary>
        private static bool Pass(SchemeStep[] steps, ref int value)
        {
            foreach (var s in steps)
            {
                int passes = 0;
                if (!s.Chosen && s.Kind == 'v')
                {
                    s.Number = AllOperations ? Random(2, 12) : Random(0, 20);
                    s.Chosen = true;
                }
                if (!s.Chosen && s.Kind == 'o') ChooseOperation(s, value);
                if (!s.Chosen && (s.Kind == 'i' || s.Kind == 'w')) ChooseTest(s, value);
                if (!s.Chosen && s.Kind == 'r')
                {
                    s.Number = Random(2, 3);
                    s.Chosen = true;
                }
                switch (s.Kind)
                {
                    case 'v':
                        value = s.Number;
                        break;
                    case 'o':
                        if (!Apply(s, ref value)) return false;
                        break;
                    case 'i':
                        if (!Pass(Holds(s, value) ? s.Yes : s.No, ref value)) return false;
                        break;
                    case 'w':
                        while (Holds(s, value))
                            if (++passes > 4 || !Pass(s.Yes, ref value)) return false;
                        break;
                    case 'd':
                        do
                        {
                            if (++passes > 4 || !Pass(s.Yes, ref value)) return false;
                            if (!s.Chosen) ChooseTest(s, value);
                        } while (Holds(s, value));
                        break;
                    case 'r':
                        for (passes = 1; passes <= s.Number; passes++)
                            if (!Pass(s.Yes, ref value)) return false;
                        break;
                }
            }
            return true;
        }

        /// <summary>The value of a tree node: a leaf's number, or its children joined by its sign; false when that is not a whole number from 0.</summary>
        private static bool TreeValue(SchemeStep node, ref int value)
        {
            var signs = AllOperations ? "+-∙:" : "+-";
            node.Sign = signs[Random(signs.Length)];
            node.Number = AllOperations ? Random(1, 10) : Random(1, 20);
            node.Chosen = true;
            value = node.Number;
            if (node.Kind == 'l') return true;
            bool whole = TreeValue(node.Yes[0], ref value) & TreeValue(node.No[0], ref node.Number);
            return whole && Apply(node, ref value);
        }

        /// <summary>Gives the elements that no pass reached numbers of their own, for the drawing.</summary>
        private static void Fill(SchemeStep[] steps)
        {
            foreach (var s in Steps(steps).Where(s => !s.Chosen))
            {
                if (s.Kind == 'o') ChooseOperation(s, 12);
                if (s.Kind == 'i' || s.Kind == 'w' || s.Kind == 'd') ChooseTest(s, 12);
                if (s.Kind == 'r') s.Number = Random(2, 3);
            }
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
            TextOut(235, 37, "10");
            Font().Size = 11;
            TextOut(93, 45, "<- Вопрос из ->");
            TextOut(555, 45, "Текущая отметка ->");
            Font().Size = 14;
            TextOut(380, 25, "ТЕМА:");
            Font().Color = Color.Black;
            Font().Size = 11;
            // The theme is split after its colon, or at its last space before position 26.
            string theme = tema.NullBasedArray[schet2 - 1];
            int cut = Pos(":", theme, 1) > 0 ? Pos(":", theme, 1) : theme.LastIndexOf(' ', 25);
            TextOut(330, 50, Copy(theme, 1, cut));
            TextOut(330, 70, Copy(theme, cut + 2, 40));
            SetPenColor(Color.Blue);
            SetPenWidth(3);
            DrawRectangle(320, 48, 540, 95);
            FillRoundRect(20, 100, 780, 390, 10, 10);
            SetPenColor(Color.Red);
            SetPenWidth(3);
            DrawRectangle(20, 110, 780, 390);
            Font().Color = Color.DarkBlue;
            Font().Size = 14;
            TextOut(30, 115, "Какое число получится в «?»");
            // A plain white brush, so the frame's hatch does not fill the scheme's shapes.
            SetBrushStyle(GraphABC.BrushStyleType.bsSolid);
            SetBrushColor(Color.White);
            Drawings[ii - 1]();
            Font().Color = Color.Black;
            var scheme = Schemes[ii - 1];
            foreach (var s in Steps(scheme))
            {
                string text = s.Text;
                Font().Size = 20;
                if (s.Kind == 'n')
                {
                    // An inner node of a tree: its sign beside the circle, "?" in the root.
                    TextOut(s.X - 52, s.Y - 18, text);
                    text = s == scheme[0] ? "?" : "";
                }
                Font().Size = 14;
                TextOut(s.X - TextWidth(text) / 2, s.Y - 12, text);
                if (s.Kind != 'i' && s.Kind != 'w' && s.Kind != 'd') continue;
                Font().Size = 9;
                TextOut(s.X + SideX(s.YesSide), s.Y + SideY(s.YesSide), "да");
                TextOut(s.X + SideX(s.NoSide), s.Y + SideY(s.NoSide), "нет");
            }
        }

        // Where "да" and "нет" go beside a test, from its centre.
        private static int SideX(char side) => side == 'r' ? 48 : side == 'l' ? -70 : 8;

        private static int SideY(char side) => side == 'u' ? -45 : side == 'd' ? 28 : -22;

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
                k = Ord(LastChar);
                if (k == 8)
                {
                    if (Length(AnswerInput) > 0) Delete(ref AnswerInput, Length(AnswerInput), 1);
                    FillRoundRect(455, 394, 780, 500, 10, 10);
                    TextOut(460, 395, AnswerInput);
                    LastChar = Chr(249);
                }
                else if (k == 27)
                {
                    // QuestionIndex 100 ends the topic's question loop.
                    QuestionIndex = 100;
                    AnswerInput = "-1234567890000000";
                    LastChar = Chr(13);
                }
                else if (k >= 48 && k <= 57)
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
            for (k = 1; k <= length; k++)
            {
                schet_rez.NullBasedArray[schet - 1] = schet_rez.NullBasedArray[schet - 1] + char.ToString((char)Random(65, 200));
            }
            Str(Length(schet_rez.NullBasedArray[schet - 1]) / 10d, ref otm_rezS.NullBasedArray[schet - 1]);
            rez_save();
        }
    }

    // The PascalABC fixed arrays: slot i-1 holds element i (otm: slot i); string slots start as "".
    public sealed class ResultTexts { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
    public sealed class ResultMarks { public double[] NullBasedArray = new double[300]; }
    public sealed class TopicTexts { public string[] NullBasedArray = Enumerable.Repeat("", 100).ToArray(); }
    public sealed class TopicMarks { public double[] NullBasedArray = new double[153]; }
    public sealed class MenuLabels { public string[] NullBasedArray = new string[12]; }
    public sealed class RepeatMenuLabels { public string[] NullBasedArray = new string[4]; }
}
