/*
 * Main calls EnsureRuntimeInitialized, InitializeData and then RunMainLoop in that order. The
 * static fields declared here hold the trainer's tables, each wrapped in a class around a fixed
 * array.
 */
using System;
using System.Linq;

namespace MathTraining
{
    public partial class MathTrainer
    {
        public static ResultTextArray schet_rez;
        public static ResultMarkArray otm_rez;
        public static ResultMarkTextArray otm_rezS;
        public static TextArray tema, prim1;
        public static MarkArray otm;

        [STAThread]
        public static void Main()
        {
            EnsureRuntimeInitialized();
            InitializeData();
            RunMainLoop();
        }
    }

    /// <summary>
    /// An attribute with no members.
    /// </summary>
    public class PABCSystemTypeAttribute : Attribute
    {}

    // The PascalABC fixed arrays: slot i-1 holds element i; string slots start as "".
    public sealed class ResultTextArray { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
    public sealed class ResultMarkArray { public double[] NullBasedArray = new double[300]; }
    public sealed class ResultMarkTextArray { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
    public sealed class TextArray { public string[] NullBasedArray = Enumerable.Repeat("", 100).ToArray(); }
    /// <summary>
    /// 100 mark slots, each starting at 0.
    /// </summary>
    public sealed class MarkArray { public double[] NullBasedArray = new double[100]; }
    /// <summary>
    /// Menu label slots start null, unlike the other string tables: 14 for the main menu and 3 for
    /// the second.
    /// </summary>
    public sealed class MainMenuLabels { public string[] NullBasedArray = new string[14]; }
    public sealed class PersonalMenuLabels { public string[] NullBasedArray = new string[3]; }
}
