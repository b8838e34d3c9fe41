/*
 * Checks the division trainer's answer check, thirteen-item topic menu, results table and
 * saved-mark round trip, including the table waiting for Enter when it shows thirteen rows.
 */
using System.Threading;
using DivisionTrainer;
using Xunit;

namespace Tests
{
  public class DivisionTests : Window
  {
    public DivisionTests() => DivisionTest.InitializeState();

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter() =>
      AssertAnswerCheck(DivisionTest.otvet, DivisionTest.Keypress, "7", " 7 ", "07");

    [Fact]
    public void TopicMenuWrapsOverThirteenItems()
    {
      DivisionTest.SelectedItem = 1;
      AssertMenuWraps(DivisionTest.menusl, 13, DivisionTest.KeyDown);
    }

    [Fact]
    public void ResultsTableShowsEachTopicsOwnMarkAndWaitsForEnterAfterThirteen()
    {
      DivisionTest.schet = 49;
      DivisionTest.otm.NullBasedArray[47] = 1;
      DivisionTest.otm.NullBasedArray[48] = 2;
      DivisionTest.otm.NullBasedArray[49] = 6;
      AssertResultsTable(DivisionTest.ShowResultTable, 3, () => DivisionTest.sum, 9);

      DivisionTest.LastKeyChar = ' ';
      // LastKeyChar is set to a space first, so the thirteen-row table must still be running after
      // 300 ms and must finish once Enter arrives.
      var table = Start(() => DivisionTest.ShowResultTable(13));
      Thread.Sleep(300);
      Assert.True(table.IsAlive);
      DivisionTest.Keypress('\r');
      Assert.True(table.Join(5000));
    }

    [Fact]
    public void SavedMarkOfTopicOneIsReadBackForRowOne()
    {
      // A 60-character entry at index 46 is saved and loaded again, and its mark text must come
      // back as "6".
      DivisionTest.schet_rez.NullBasedArray[46] = new string('x', 60);
      DivisionTest.rez_save();
      DivisionTest.otm_rezS.NullBasedArray[46] = "";
      DivisionTest.rez_load();
      Assert.Equal("6", DivisionTest.otm_rezS.NullBasedArray[46]);
      DivisionTest.znach();
    }
  }
}
