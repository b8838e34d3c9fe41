/*
 * Checks the block-scheme viewer by recomputing each generated question's answer from its
 * SchemeStep tree, by looking for drawn box edges in the back buffer, and through the shared
 * helpers for answers, menus, results and saved marks. Run follows a scheme as a pupil would,
 * asserting that the arithmetic stays whole and non-negative and that loops stay short.
 */
using System.IO;
using System.Linq;
using System.Threading;
using BlockSchemeViewer;
using Xunit;
using Step = BlockSchemeViewer.BlockSchemeViewer2.SchemeStep;

namespace Tests
{
  public class BlockSchemeTests : Window
  {
    public BlockSchemeTests() => BlockSchemeViewer2.InitializeState();

    /// <summary>
    /// '&gt;' holds when x is greater than Number; any other sign holds when x is smaller.
    /// </summary>
    static bool Test(Step s, int x) => s.Sign == '>' ? x > s.Number : x < s.Number;

    /// <summary>
    /// Each step's result becomes the next step's input.
    /// </summary>
    static int Run(Step[] steps, int x, string signs)
    {
      foreach (var s in steps) x = Run(s, x, signs);
      return x;
    }

    /// <summary>What a pupil computes by following the scheme, checking each step stays a whole number from 0.</summary>
    static int Run(Step s, int x, string signs)
    {
      // Loops pre-increment passes on each repeat, so one that would repeat a fifth time leaves
      // passes at 5 and fails the final check; kind 'r' runs exactly Number times instead.
      int passes = 0;
      switch (s.Kind)
      {
        case 'v': case 'l': return s.Number;
        case 'i': return Run(Test(s, x) ? s.Yes : s.No, x, signs);
        case 'w': while (Test(s, x) && ++passes <= 4) x = Run(s.Yes, x, signs); break;
        case 'd': do x = Run(s.Yes, x, signs); while (Test(s, x) && ++passes <= 4); break;
        case 'r': for (; passes < s.Number; passes++) x = Run(s.Yes, x, signs); break;
        case 'o': case 'n':
          // Kind 'o' takes Number as its right operand, while 'n' computes both operands from 0
          // through Yes[0] and No[0]. ':' must divide evenly, so 8 ':' 2 gives 4 but 7 ':' 2
          // fails, and every result must stay at or above 0.
          int right = s.Kind == 'n' ? Run(s.No[0], 0, signs) : s.Number;
          if (s.Kind == 'n') x = Run(s.Yes[0], 0, signs);
          Assert.Contains(s.Sign, signs);
          if (s.Sign == ':') Assert.Equal(0, x % right);
          x = s.Sign == '+' ? x + right : s.Sign == '-' ? x - right : s.Sign == '∙' ? x * right : x / right;
          Assert.True(x >= 0);
          break;
      }
      Assert.True(passes <= 4 || s.Kind == 'r');
      return x;
    }

    [Fact]
    public void EveryTopicsQuestionHasTheAnswerItsSchemeGives()
    {
      // first and last bound the scheme numbers each topic may pick; odd topics below 11 may use
      // only + and -.
      int[] first = { 1, 1, 7, 7, 16, 16, 19, 19, 23, 23, 27 }, last = { 6, 6, 15, 15, 18, 18, 22, 22, 26, 26, 34 };
      for (int topic = 1; topic <= 11; topic++)
        for (int n = 0; n < 200; n++)
        {
          BlockSchemeViewer2.MakeQuestion(topic);
          int scheme = BlockSchemeViewer2.ii;
          Assert.InRange(scheme, first[topic - 1], last[topic - 1]);
          string signs = topic % 2 == 1 && topic < 11 ? "+-" : "+-∙:";
          Assert.Equal(Run(BlockSchemeViewer2.Schemes[scheme - 1], 0, signs), BlockSchemeViewer2.CorrectAnswer);
        }
    }

    [Fact]
    public void EveryBranchOperationIsWrittenInABoxItsSchemeDraws()
    {
      // For schemes 7 to 15, each scheme is drawn at origin 0,0 on a white buffer. Then a dark
      // pixel (red below 128) must lie 30 to 45 pixels left and right of every Yes and No
      // operation of step [1].
      var buffer = ((GraphABC.GraphForm)Form).Buffer;
      for (int scheme = 7; scheme <= 15; scheme++)
      {
        GraphABC.GraphABC.SetCoordinateOrigin(0, 0);
        GraphABC.GraphABC.ClearWindow(System.Drawing.Color.White);
        typeof(BlockSchemeViewer2).GetMethod("shema" + scheme).Invoke(null, null);
        var test = BlockSchemeViewer2.Schemes[scheme - 1][1];
        // A box's left and right sides lie 37 to 40 pixels from its centre.
        lock (buffer)
          Assert.All(test.Yes.Concat(test.No), op => Assert.True(new[] { -1, 1 }.All(side =>
            Enumerable.Range(30, 16).Any(d => buffer.GetPixel(op.X + side * d, op.Y).R < 128)), $"shema{scheme}: no box at x {op.X}"));
      }
    }

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter() =>
      AssertAnswerCheck(BlockSchemeViewer2.otvet, BlockSchemeViewer2.Keypress, "25", "2 5", "025");

    [Fact]
    public void TopicMenuWrapsOverTwelveItems()
    {
      BlockSchemeViewer2.MenuIndex = 1;
      AssertMenuWraps(BlockSchemeViewer2.menuzadpr, 12, BlockSchemeViewer2.KeyDown);
    }

    [Fact]
    public void ResultsTableShowsEachTopicsOwnMark()
    {
      // With schet at 142, the marks at 140 to 142 form three rows, 1, 2 and 2.5, totalling 5.5.
      BlockSchemeViewer2.schet = 142;
      BlockSchemeViewer2.otm.NullBasedArray[140] = 1;
      BlockSchemeViewer2.otm.NullBasedArray[141] = 2;
      BlockSchemeViewer2.otm.NullBasedArray[142] = 2.5;
      AssertResultsTable(BlockSchemeViewer2.ShowResultsTable, 3, () => BlockSchemeViewer2.sum, 5.5);
    }

    [Fact]
    public void SavedMarkOfTopicOneIsReadBackForRowOne()
    {
      // A stored 40 at index 139 must read back as the text "4", with no decimal part.
      LoadMark(BlockSchemeViewer2.rez_load, 139, 40);
      Assert.Equal("4", BlockSchemeViewer2.otm_rezS.NullBasedArray[139]);
      BlockSchemeViewer2.znach();
    }
  }
}
