using System.IO;
using System.Linq;
using System.Threading;
using Subtraction.Quiz;
using Xunit;

namespace Tests
{
  public class SubtractionTests : Window
  {
    public SubtractionTests() => Trainer.InitializeState();

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter()
    {
      Assert.Equal(1, Trainer.otvet("12", "1 2", "15-3=?"));
      int result = -1;
      var checking = Start(() => result = Trainer.otvet("12", "21", "15-3=?"));
      Thread.Sleep(300);
      Assert.True(checking.IsAlive);
      Trainer.Keypress('\r');
      Assert.True(checking.Join(5000));
      Assert.Equal(0, result);
    }

    [Fact]
    public void MenusWrapAroundTheirItems()
    {
      Trainer.MenuSelection = 1;
      Trainer.menusl(13);
      Trainer.KeyDown(38);
      Assert.Equal(13, Trainer.menusl(13));
      Trainer.menu_per(4);
      Trainer.KeyDown(40);
      Assert.Equal(1, Trainer.MenuSelection);
    }

    [Fact]
    public void ResultsTableCountsTheCurrentMarkOnEachRow()
    {
      Trainer.schet = 24;
      Trainer.otm.NullBasedArray[24] = 4;
      Trainer.ShowResults(2);
      Assert.Equal(8, Trainer.sum);
    }

    [Fact]
    public void SavedMarkOfTopicOneIsReadBackForRowOne()
    {
      var lines = Enumerable.Repeat("", 300).ToArray();
      lines[22] = new string('x', 90);
      File.WriteAllLines("mat1.key", lines);
      Trainer.rez_load();
      Assert.Equal("9", Trainer.otm_rezS.NullBasedArray[22]);
      Trainer.znach();
    }
  }
}
