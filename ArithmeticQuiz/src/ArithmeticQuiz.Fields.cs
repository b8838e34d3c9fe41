public partial class ArithmeticQuiz
{
	/// <summary>
	/// Every field here is static, so one copy of the quiz state is shared by all methods of the
	/// partial class; the numeric fields start at 0 until some code assigns them.
	/// </summary>
	public static int RandomLow;
	public static int RandomHigh;
	public static int PatternKind;
	public static int Answer;
	public static int ball;
	public static int schet;
	public static int OperandX;
	public static int OperandY;
	public static int Tally;
	public static int AnswerScore;
	public static int InnerIndex;
	public static int key_old;
	public static int MenuSelection;
	public static int max;
	public static int SymbolIndex;
	public static int MenuChoice;
	public static int QuestionIndex;
	public static int FillIndex;
	public static int MouseMode;
	public static int MouseX;
	public static int MouseY;
	public static int WindowOffsetX;
	public static int WindowOffsetY;
	public static int TextWidthValue;
	/// <summary>
	/// The string fields have no initializer, so they hold null until some code assigns them.
	/// </summary>
	public static string AnswerTextA;
	public static string AnswerTextB;
	public static string AnswerTextC;
	public static string ResultText;
	public static string ScoreText;
	public static string SymbolText;
	public static string stry;
	public static string InputAnswer;
	public static string ExpectedText;
	public static string QuestionNumberText;
	public static string prim;
	public static string prim2;
	public static string prim3;
	public static string prim4;
	public static PABCSystem.Text KeyFile;
	public static PABCSystem.Text ResultFile;
	/// <summary>
	/// Declared volatile, so each read fetches the current value rather than a cached one, which
	/// matters when another thread writes it.
	/// </summary>
	public static volatile char LastKey;
	public static GraphABC.Picture Pict3;
	public static byte flag;
	public static double sum;
	public static double PercentScore;
	/// <summary>
	/// Starts false, as a static bool without an initializer does.
	/// </summary>
	public static bool Initialized;
}
