using System.IO;
using System.Linq;
using System.Threading;
using MultiplicationTrainer;
using Xunit;

namespace Tests
{
  public class MultiplicationTests : Window
  {
    public MultiplicationTests() => MultiplicationTrainer2.InitializeState();

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter()
    {
      Assert.Equal(1, MultiplicationTrainer2.otvet("12", "1 2", "3 ∙ 4=?"));
      int result = -1;
      var checking = Start(() => result = MultiplicationTrainer2.otvet("12", "21", "3 ∙ 4=?"));
      Thread.Sleep(300);
      Assert.True(checking.IsAlive);
      MultiplicationTrainer2.Keypress('\r');
      Assert.True(checking.Join(5000));
      Assert.Equal(0, result);
    }

    [Fact]
    public void MenusWrapAroundTheirItems()
    {
      MultiplicationTrainer2.SelectedMenuItem = 1;
      MultiplicationTrainer2.menusl(13);
      MultiplicationTrainer2.KeyDown(38);
      Assert.Equal(13, MultiplicationTrainer2.menusl(13));
      MultiplicationTrainer2.menu_per(4);
      MultiplicationTrainer2.KeyDown(40);
      Assert.Equal(1, MultiplicationTrainer2.SelectedMenuItem);
    }

    [Fact]
    public void ResultsTableCountsTheCurrentMarkOnEachRow()
    {
      MultiplicationTrainer2.schet = 36;
      MultiplicationTrainer2.otm.NullBasedArray[36] = 4;
      MultiplicationTrainer2.ShowResults(2);
      Assert.Equal(8, MultiplicationTrainer2.sum);
    }

    [Fact]
    public void SavedMarkOfTopicOneIsReadBackForRowOne()
    {
      var lines = Enumerable.Repeat("", 300).ToArray();
      lines[34] = new string('x', 90);
      File.WriteAllLines("mat1.key", lines);
      MultiplicationTrainer2.rez_load();
      Assert.Equal("9", MultiplicationTrainer2.otm_rezS.NullBasedArray[34]);
      MultiplicationTrainer2.znach();
    }
  }
}
