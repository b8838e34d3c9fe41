/*
 * Tests the subtraction quiz trainer in the same way as the other trainers: answer checking, menu
 * wrapping, the results table, and reading a saved mark, each after InitializeState.
 */
using Subtraction.Quiz;
using Xunit;

namespace Tests
{
  public class SubtractionTests : Window
  {
    public SubtractionTests() => Trainer.InitializeState();

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter() =>
      AssertAnswerCheck(Trainer.otvet, Trainer.Keypress, "12", "1 2", "21");

    [Fact]
    public void MenusWrapAroundTheirItems()
    {
      Trainer.MenuSelection = 1;
      AssertMenuWraps(Trainer.menusl, 13, Trainer.KeyDown);
      AssertMenuWraps(Trainer.menu_per, 4, Trainer.KeyDown);
    }

    [Fact]
    public void ResultsTableShowsEachTopicsOwnMarkOnItsOwnRow()
    {
      // With schet 24, rows 1 and 2 take slots 23 and 24, so the sum is 1 + 4 = 5.
      Trainer.schet = 24;
      Trainer.otm.NullBasedArray[23] = 1;
      Trainer.otm.NullBasedArray[24] = 4;
      AssertResultsTable(Trainer.ShowResults, 2, () => Trainer.sum, 5);
    }

    [Fact]
    public void SavedMarkOfTopicOneIsReadBackForRowOne()
    {
      // A 90-character line at slot 22 reads back as the mark "9".
      LoadMark(Trainer.rez_load, 22, 90);
      Assert.Equal("9", Trainer.otm_rezS.NullBasedArray[22]);
      Trainer.znach();
    }
  }
}
