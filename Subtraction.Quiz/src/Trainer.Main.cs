/*
 * Main calls EnsureRuntimeInitialized, InitializeState and then RunTrainer in that order. The
 * static fields declared here hold the trainer's tables, each a class around a fixed array.
 */
using System;
using System.Linq;

namespace Subtraction.Quiz
{
	public partial class Trainer
	{
		public static StringList tema, prim1;
		public static ScoreList otm;
		public static SavedAnswers schet_rez;
		public static SavedScores otm_rez;
		public static SavedScoreTexts otm_rezS;

		[STAThread]
		public static void Main()
		{
			EnsureRuntimeInitialized();
			InitializeState();
			RunTrainer();
		}
	}

	public class TrainerInfoAttribute : Attribute
	{
	}

	// The PascalABC fixed arrays: slot i-1 holds element i; string slots start as "".
	public sealed class StringList { public string[] NullBasedArray = Enumerable.Repeat("", 100).ToArray(); }
	/// <summary>
	/// Only 35 score slots, indices 0 to 34, each starting at 0.
	/// </summary>
	public sealed class ScoreList { public double[] NullBasedArray = new double[35]; }
	public sealed class SavedAnswers { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
	public sealed class SavedScores { public double[] NullBasedArray = new double[300]; }
	public sealed class SavedScoreTexts { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
	/// <summary>
	/// Menu label slots start null: 13 main items and 4 result items.
	/// </summary>
	public sealed class MainMenuItems { public string[] NullBasedArray = new string[13]; }
	public sealed class ResultMenuItems { public string[] NullBasedArray = new string[4]; }
}
