/*
 * Declares the quiz's array-holder fields and its entry point. Main calls EnsureInitialized, then
 * InitializeState, then RunQuiz. Each holder class wraps one fixed-size array.
 */
using System;
using System.Linq;

public partial class ArithmeticQuiz
{
	public static TextArray tema, prim1;
	public static ScoreArray otm;
	public static SymbolCodeArray simvol;
	public static ResultTextArray schet_rez;
	public static ResultScoreArray otm_rez;
	public static ResultScoreTextArray otm_rezS;

	/// <summary>
	/// Runs the entry thread in a single-threaded apartment, which Windows Forms and other
	/// COM-based UI require.
	/// </summary>
	[STAThread]
	public static void Main()
	{
		EnsureInitialized();
		InitializeState();
		RunQuiz();
	}
}

public class BuildInfoAttribute : Attribute
{
}

// The PascalABC fixed arrays: slot i-1 holds element i (otm: slot i); string slots start as "".
public sealed class TextArray { public string[] NullBasedArray = Enumerable.Repeat("", 100).ToArray(); }
public sealed class ScoreArray { public double[] NullBasedArray = new double[12]; }
public sealed class SymbolCodeArray { public int[] NullBasedArray = new int[20]; }
public sealed class ResultTextArray { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
public sealed class ResultScoreArray { public double[] NullBasedArray = new double[300]; }
public sealed class ResultScoreTextArray { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
/// <summary>
/// Unlike the text holders, the two menu arrays are not prefilled, so their slots start as null.
/// </summary>
public sealed class MainMenuItems { public string[] NullBasedArray = new string[12]; }
public sealed class PostTestMenuItems { public string[] NullBasedArray = new string[4]; }
