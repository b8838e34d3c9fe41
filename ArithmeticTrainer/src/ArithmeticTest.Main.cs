/*
 * Declares the test's array-holder fields and its entry point, which calls InitializeRuntime,
 * InitializeState and RunTest in that order. Each holder class wraps one fixed-size array.
 */
using System;
using System.Linq;

namespace ArithmeticTrainer
{
	public partial class ArithmeticTest
	{
		public static ResultLog schet_rez;
		public static ScoreValues otm_rez;
		public static ScoreTexts otm_rezS;
		public static TextList tema, prim1;
		public static ScoreList otm;

		/// <summary>
		/// Puts the entry thread in a single-threaded apartment, which Windows Forms and other
		/// COM-based UI need.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			InitializeRuntime();
			InitializeState();
			RunTest();
		}
	}

	public class ProgramMarkAttribute : Attribute
	{
	}

	// The PascalABC fixed arrays: slot i-1 holds element i; string slots start as "".
	public sealed class ResultLog { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
	public sealed class ScoreValues { public double[] NullBasedArray = new double[300]; }
	public sealed class ScoreTexts { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
	public sealed class TextList { public string[] NullBasedArray = Enumerable.Repeat("", 100).ToArray(); }
	/// <summary>
	/// Its 23 doubles start at 0. The two menu label arrays below are not prefilled, so their slots
	/// start as null.
	/// </summary>
	public sealed class ScoreList { public double[] NullBasedArray = new double[23]; }
	public sealed class MenuItemList { public string[] NullBasedArray = new string[12]; }
	public sealed class PeriodMenuItemList { public string[] NullBasedArray = new string[4]; }
}
