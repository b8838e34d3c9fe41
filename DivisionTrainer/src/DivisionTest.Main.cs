/*
 * Main prepares the PascalABC runtime for a window program with Russian locale and initializes the
 * system, extension and graphics modules. It then calls InitializeState and RunTest, which use the
 * static tables declared here.
 */
using System;
using System.Linq;
using SysConsts = PABCSystem.PABCSystem;

namespace DivisionTrainer
{
    public partial class DivisionTest
    {
        public static ResultTextList schet_rez;
        public static ResultScoreList otm_rez;
        public static ResultScoreTextList otm_rezS;
        public static TopicList tema, prim1;
        public static ScoreList otm;

        [STAThread]
        public static void Main()
        {
            // The window mode and both locale entries are set before any module's __InitModule__
            // runs.
            SysConsts.IsConsoleApplication = false;
            SysConsts.__CONFIG__.Add("locale", "ru");
            SysConsts.__CONFIG__.Add("full_locale", "ru-RU");
            // The system module initializes first and the GraphABC module last.
            PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
            PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
            GraphABCHelper_implementation______.GraphABCHelper_implementation______.__InitModule__();
            GraphABC_implementation______.GraphABC_implementation______.__InitModule__();
            InitializeState();
            RunTest();
        }
    }

    public class AppInfoAttribute : Attribute
    {
    }

    // The PascalABC fixed arrays: slot i-1 holds element i; string slots start as "".
    public sealed class ResultTextList { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
    /// <summary>
    /// Number tables start at 0 in every slot.
    /// </summary>
    public sealed class ResultScoreList { public double[] NullBasedArray = new double[300]; }
    public sealed class ResultScoreTextList { public string[] NullBasedArray = Enumerable.Repeat("", 300).ToArray(); }
    public sealed class TopicList { public string[] NullBasedArray = Enumerable.Repeat("", 100).ToArray(); }
    /// <summary>
    /// Only 59 mark slots, indices 0 to 58.
    /// </summary>
    public sealed class ScoreList { public double[] NullBasedArray = new double[59]; }
    /// <summary>
    /// Menu label slots start null, unlike the other string tables.
    /// </summary>
    public sealed class MenuItemList { public string[] NullBasedArray = new string[13]; }
    public sealed class PeriodMenuItemList { public string[] NullBasedArray = new string[4]; }
}
