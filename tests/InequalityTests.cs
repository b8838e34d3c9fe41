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
    public void SignAnswerIsCheckedAndAWrongSignWaitsForEnter()
    {
      Assert.Equal(1, Trainer.otvet(">", ">", "7  >  3"));
      int result = -1;
      var checking = Start(() => result = Trainer.otvet(">", "<", "7  <  3"));
      Thread.Sleep(300);
      Assert.True(checking.IsAlive);
      Trainer.Keypress('\r');
      Assert.True(checking.Join(5000));
      Assert.Equal(0, result);
    }

    [Fact]
    public void TopicMenuWrapsOverThirteenItems()
    {
      Trainer.men = 1;
      Trainer.menusl(13);
      Trainer.KeyDown(38);
      Assert.Equal(13, Trainer.menusl(13));
      Trainer.KeyDown(40);
      Assert.Equal(1, Trainer.men);
      Trainer.menu_per(4);
      Trainer.KeyDown(38);
      Assert.Equal(4, Trainer.men);
    }

    [Fact]
    public void ResultsTableCountsTheCurrentMarkOnEachRowAndPagesAfterThirteen()
    {
      Trainer.schet = 84;
      Trainer.otm.NullBasedArray[84] = 6;
      Trainer.rez(2);
      Assert.Equal(12, Trainer.sum);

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
      var lines = Enumerable.Repeat("", 300).ToArray();
      lines[82] = new string('x', 65);
      File.WriteAllLines("mat1.key", lines);
      Trainer.rez_load();
      Assert.Equal("6.5", Trainer.otm_rezS.NullBasedArray[82]);
      Assert.Equal(65, Trainer.schet_rez.NullBasedArray[82].Length);

      Trainer.schet_rez.NullBasedArray[82] = new string('y', 30);
      Trainer.rez_save();
      Assert.Equal(new string('y', 30), File.ReadAllLines("mat1.key")[82]);
      Trainer.znach();
    }
  }
}
