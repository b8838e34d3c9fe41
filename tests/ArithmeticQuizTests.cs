using Xunit;

namespace Tests
{
  public class ArithmeticQuizTests : Window
  {
    public ArithmeticQuizTests() => ArithmeticQuiz.InitializeState();

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter() =>
      AssertAnswerCheck(ArithmeticQuiz.otvet, ArithmeticQuiz.Keypress, "10", "1 0", "9");

    [Fact]
    public void MenusWrapAroundTheirItems()
    {
      ArithmeticQuiz.MenuSelection = 1;
      AssertMenuWraps(ArithmeticQuiz.menusl, 12, ArithmeticQuiz.KeyDown);
      AssertMenuWraps(ArithmeticQuiz.menu_per, 4, ArithmeticQuiz.KeyDown);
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
      LoadMark(ArithmeticQuiz.rez_load, 0, 74);
      Assert.Equal("7.4", ArithmeticQuiz.otm_rezS.NullBasedArray[0]);
      ArithmeticQuiz.znach();
    }
  }
}
