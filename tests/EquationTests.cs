/*
 * Tests the equation trainer: generated equations for twelve topics, answer checking, topic menu
 * wrap-around, the results table, and reading a saved mark. The Window base gives each test a
 * fresh folder, and the constructor resets the trainer's shared static state. The generation test
 * evaluates both sides of prim with chislo put in for x and requires them to be equal.
 */
using System.IO;
using System.Linq;
using System.Threading;
using MathExercises;
using Xunit;

namespace Tests
{
  public class EquationTests : Window
  {
    public EquationTests() => EquationTrainer.ResetState();

    /// <summary>
    /// Evaluates one side of prim, which must be a single token or "a op b" with single spaces, and
    /// replaces x with the given value. Division asserts there is no remainder, so "x : 4" with x =
    /// 12 gives 3, while x = 13 fails the test.
    /// </summary>
    static int Value(string side, int x)
    {
      var t = side.Trim().Split(' ');
      int Number(string s) => s == "x" ? x : int.Parse(s);
      if (t.Length == 1) return Number(t[0]);
      int l = Number(t[0]), r = Number(t[2]);
      switch (t[1])
      {
        case "+": return l + r;
        case "-": return l - r;
        case "∙": return l * r;
        default: Assert.Equal(0, l % r); return l / r;
      }
    }

    [Fact]
    public void EveryTopicsEquationIsSolvedByItsStatedAnswer()
    {
      // Allowed operators for each topic, indexed by topic - 1. Topic 2 may use + and -, and topic
      // 5 may use all four.
      var allowed = new[] { "+", "+-", "∙", ":", "+-∙:", "+", "+-", "∙", ":", "+-", "∙:", "+-∙:" };
      for (int topic = 1; topic <= 12; topic++)
        for (int n = 0; n < 300; n++)
        {
          EquationTrainer.GenerateEquation(topic);
          var sides = EquationTrainer.prim.Split('=');
          int x = EquationTrainer.chislo;
          Assert.True(x >= 0, EquationTrainer.prim);
          Assert.Equal(Value(sides[1], x), Value(sides[0], x));
          Assert.Single(sides[0].Split(' '), t => t == "x");
          Assert.All(EquationTrainer.prim.Split(' ').Where(t => "+-∙:".Contains(t)), op => Assert.Contains(op, allowed[topic - 1]));
          // Topics 10 to 12 have a three-token expression on the right side. The other topics have
          // a single number there.
          Assert.Equal(topic >= 10 ? 3 : 1, sides[1].Trim().Split(' ').Length);
          // Every number token must be at most 100 for topics 1 to 5 and at most 2000 for topics 6
          // to 12.
          Assert.True(EquationTrainer.prim.Split(' ').Where(t => t != "x" && !"+-∙:".Contains(t) && t != "=").All(t => int.Parse(t) <= (topic <= 5 ? 100 : 2000)), EquationTrainer.prim);
        }
    }

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter() =>
      AssertAnswerCheck(EquationTrainer.otvet, EquationTrainer.Keypress, "17", "1 7", "71");

    [Fact]
    public void TopicMenuWrapsOverThirteenItems()
    {
      EquationTrainer.MenuSelection = 1;
      AssertMenuWraps(EquationTrainer.menusl, 13, EquationTrainer.KeyDown);
    }

    [Fact]
    public void ResultsTableShowsEachTopicsOwnMark()
    {
      // With schet 72, rows 1 and 2 are expected to take the marks in slots 71 and 72, so the
      // total is 1 + 3.5 = 4.5.
      EquationTrainer.schet = 72;
      EquationTrainer.otm.NullBasedArray[71] = 1;
      EquationTrainer.otm.NullBasedArray[72] = 3.5;
      AssertResultsTable(EquationTrainer.ShowResults, 2, () => EquationTrainer.sum, 4.5);
    }

    [Fact]
    public void SavedMarkOfTopicOneIsReadBackForRowOne()
    {
      // An 85-character line at slot 70 must read back as the mark "8.5". znach then runs on the
      // loaded state.
      LoadMark(EquationTrainer.rez_load, 70, 85);
      Assert.Equal("8.5", EquationTrainer.otm_rezS.NullBasedArray[70]);
      EquationTrainer.znach();
    }
  }
}
