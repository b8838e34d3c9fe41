using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Tests
{
  public class ArithmeticQuizTests : Window
  {
    public ArithmeticQuizTests() => ArithmeticQuiz.InitializeState();

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter()
    {
      Assert.Equal(1, ArithmeticQuiz.otvet("10", "1 0", ""));
      int result = -1;
      var checking = Start(() => result = ArithmeticQuiz.otvet("10", "9", ""));
      Thread.Sleep(300);
      Assert.True(checking.IsAlive);
      ArithmeticQuiz.Keypress('\r');
      Assert.True(checking.Join(5000));
      Assert.Equal(0, result);
    }

    [Fact]
    public void MenusWrapAroundTheirItems()
    {
      ArithmeticQuiz.MenuSelection = 1;
      ArithmeticQuiz.menusl(12);
      ArithmeticQuiz.KeyDown(38);
      Assert.Equal(12, ArithmeticQuiz.menusl(12));
      ArithmeticQuiz.menu_per(4);
      ArithmeticQuiz.KeyDown(40);
      Assert.Equal(1, ArithmeticQuiz.MenuSelection);
      ArithmeticQuiz.KeyDown(38);
      Assert.Equal(4, ArithmeticQuiz.menu_per(4));
    }

    [Fact]
    public void ResultsTableSumsEachTopicsOwnMark()
    {
      ArithmeticQuiz.otm.NullBasedArray[1] = 5;
      ArithmeticQuiz.otm.NullBasedArray[2] = 7.5;
      ArithmeticQuiz.ShowResultsTable(2);
      Assert.Equal(12.5, ArithmeticQuiz.sum);
    }

    [Fact]
    public void SavedMarkOfTopicOneIsReadBackForRowOne()
    {
      var lines = Enumerable.Repeat("", 300).ToArray();
      lines[0] = new string('x', 74);
      File.WriteAllLines("mat1.key", lines);
      Assert.Equal(7.4, ArithmeticQuiz.rez_load(), 6);
      Assert.Equal("7.4", ArithmeticQuiz.otm_rezS.NullBasedArray[0]);
      ArithmeticQuiz.znach();
    }
  }
}
