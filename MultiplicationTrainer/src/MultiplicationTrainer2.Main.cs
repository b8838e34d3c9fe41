/*
 * Main calls EnsureInitialized, InitializeState and then RunQuiz in that order. The quiz's tables
 * are the static fields declared here, each a class around a fixed array.
 */
using System;
using System.Linq;

namespace MultiplicationTrainer
{
  public partial class MultiplicationTrainer2
  {
    public static TopicTexts tema, prim1;
    public static TopicScores otm;
    public static ResultRecords schet_rez;
    public static ResultScores otm_rez;
    public static ResultScoreTexts otm_rezS;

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

  // The PascalABC fixed arrays: slot i-1 holds element i; string slots start as "".
  public sealed class TopicTexts { public string[] NullBasedArray = Enumerable.Repeat("", 100).ToArray(); }
  /// <summary>
  /// Only 47 score slots, indices 0 to 46, each starting at 0.
  /// </summary>
  public sealed class TopicScores { public double[] NullBasedArray = new double[47]; }
  public sealed class ResultRecords { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
  public sealed class ResultScores { public double[] NullBasedArray = new double[300]; }
  public sealed class ResultScoreTexts { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
  /// <summary>
  /// Menu label slots start null: 13 in the main menu and 4 in the result menu.
  /// </summary>
  public sealed class MainMenuItems { public string[] NullBasedArray = new string[13]; }
  public sealed class ResultMenuItems { public string[] NullBasedArray = new string[4]; }
}
