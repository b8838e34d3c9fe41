/*
 * Tests the multiplication trainer through the shared Window helpers. It covers digit answers
 * compared regardless of spaces, wrap-around of both menus, a two-row results table that sums its
 * marks, and reading back a saved mark.
 */
using MultiplicationTrainer;
using Xunit;

namespace Tests
{
  public class MultiplicationTests : Window
  {
    public MultiplicationTests() => MultiplicationTrainer2.InitializeState();

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter() =>
      AssertAnswerCheck(MultiplicationTrainer2.otvet, MultiplicationTrainer2.Keypress, "12", "1 2", "21");

    [Fact]
    public void MenusWrapAroundTheirItems()
    {
      MultiplicationTrainer2.SelectedMenuItem = 1;
      AssertMenuWraps(MultiplicationTrainer2.menusl, 13, MultiplicationTrainer2.KeyDown);
      AssertMenuWraps(MultiplicationTrainer2.menu_per, 4, MultiplicationTrainer2.KeyDown);
    }

    [Fact]
    public void ResultsTableShowsEachTopicsOwnMarkOnItsOwnRow()
    {
      // With schet 36, slots 35 and 36 hold the marks of rows 1 and 2, so sum must be 1 + 4 = 5.
      MultiplicationTrainer2.schet = 36;
      MultiplicationTrainer2.otm.NullBasedArray[35] = 1;
      MultiplicationTrainer2.otm.NullBasedArray[36] = 4;
      AssertResultsTable(MultiplicationTrainer2.ShowResults, 2, () => MultiplicationTrainer2.sum, 5);
    }

    [Fact]
    public void SavedMarkOfTopicOneIsReadBackForRowOne()
    {
      // A 90-character line at slot 34 reads back as the mark "9", a whole number written without
      // a decimal point.
      LoadMark(MultiplicationTrainer2.rez_load, 34, 90);
      Assert.Equal("9", MultiplicationTrainer2.otm_rezS.NullBasedArray[34]);
      MultiplicationTrainer2.znach();
    }
  }
}
