/*
 * Checks the quiz program's answer check, menu wrapping, results table and saved-mark reading
 * through the Window base class's assert helpers, resetting the program's static state first.
 */
using Xunit;

namespace Tests
{
  public class ArithmeticQuizTests : Window
  {
    /// <summary>
    /// xUnit builds a new instance for every test, so InitializeState runs before each one.
    /// </summary>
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
    public void ResultsTableShowsEachTopicsOwnMarkOnItsOwnRow()
    {
      // Marks 5 and 7.5 on rows 1 and 2 must appear as given and add up to 12.5.
      ArithmeticQuiz.otm.NullBasedArray[1] = 5;
      ArithmeticQuiz.otm.NullBasedArray[2] = 7.5;
      AssertResultsTable(ArithmeticQuiz.ShowResultsTable, 2, () => ArithmeticQuiz.sum, 12.5);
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
