/*
 * Tests the inequality trainer, whose answers are comparison signs. It covers answer checking,
 * wrap-around of the topic and second menus, the results table and its pause after thirteen rows,
 * and loading and saving marks in mat1.key.
 */
using System.IO;
using System.Linq;
using System.Threading;
using MathTrainer;
using Xunit;

namespace Tests
{
  public class InequalityTests : Window
  {
    public InequalityTests() => Trainer.ResetState();

    [Fact]
    public void SignAnswerIsCheckedAndAWrongSignWaitsForEnter() =>
      AssertAnswerCheck(Trainer.otvet, Trainer.Keypress, ">", " > ", "<");

    [Fact]
    public void TopicMenuWrapsOverThirteenItems()
    {
      Trainer.men = 1;
      AssertMenuWraps(Trainer.menusl, 13, Trainer.KeyDown);
      AssertMenuWraps(Trainer.menu_per, 4, Trainer.KeyDown);
    }

    [Fact]
    public void ResultsTableShowsEachTopicsOwnMarkAndPagesAfterThirteen()
    {
      Trainer.schet = 84;
      Trainer.otm.NullBasedArray[83] = 1;
      Trainer.otm.NullBasedArray[84] = 6;
      AssertResultsTable(Trainer.rez, 2, () => Trainer.sum, 7);

      // With ch cleared, drawing 13 rows blocks: the thread is still alive after 300 ms and
      // finishes only once Keypress sends '\r'.
      Trainer.ch = ' ';
      var table = Start(() => Trainer.rez(13));
      Thread.Sleep(300);
      Assert.True(table.IsAlive);
      Trainer.Keypress('\r');
      Assert.True(table.Join(5000));
    }

    [Fact]
    public void MarkSavedForTopicOneIsTheLineZnachShowsInRowOne()
    {
      LoadMark(Trainer.rez_load, 82, 65);
      Assert.Equal("6.5", Trainer.otm_rezS.NullBasedArray[82]);
      Assert.Equal(65, Trainer.schet_rez.NullBasedArray[82].Length);

      // After a slot is overwritten and rez_save runs, slot 82 must come back as index 82 of
      // ReadAllLines.
      Trainer.schet_rez.NullBasedArray[82] = new string('y', 30);
      Trainer.rez_save();
      Assert.Equal(new string('y', 30), File.ReadAllLines("mat1.key")[82]);
      Trainer.znach();
    }
  }
}
