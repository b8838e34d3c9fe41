using System.Drawing;
using System.IO;
using System.Threading;
using DivisionTrainer;
using Xunit;

namespace Tests
{
  public class DivisionTests : Window
  {
    public DivisionTests() => DivisionTest.InitializeState();

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter()
    {
      Assert.Equal(1, DivisionTest.otvet("7", " 7 ", "21 : 3=?"));
      int result = -1;
      var checking = Start(() => result = DivisionTest.otvet("7", "07", "21 : 3=?"));
      Thread.Sleep(300);
      Assert.True(checking.IsAlive);
      DivisionTest.Keypress('\r');
      Assert.True(checking.Join(5000));
      Assert.Equal(0, result);
    }

    [Fact]
    public void TopicMenuWrapsOverThirteenItems()
    {
      DivisionTest.SelectedItem = 1;
      DivisionTest.menusl(13);
      DivisionTest.KeyDown(38);
      Assert.Equal(13, DivisionTest.menusl(13));
      DivisionTest.KeyDown(40);
      Assert.Equal(1, DivisionTest.SelectedItem);
    }

    [Fact]
    public void ResultsTableListsTheTopicsAndWaitsForEnterAfterThirteen()
    {
      DivisionTest.schet = 50;
      DivisionTest.otm.NullBasedArray[50] = 6;
      DivisionTest.ShowResultTable(3);
      Assert.Equal(18, DivisionTest.sum);
      Assert.Equal(Color.Blue.ToArgb(), Pixel(155, 3 * 40 + 27).ToArgb());

      DivisionTest.LastKeyChar = ' ';
      var table = Start(() => DivisionTest.ShowResultTable(13));
      Thread.Sleep(300);
      Assert.True(table.IsAlive);
      DivisionTest.Keypress('\r');
      Assert.True(table.Join(5000));
    }

    [Fact]
    public void SavedMarkIsReadBackForItsMenuRow()
    {
      DivisionTest.schet_rez.NullBasedArray[47 - 1] = new string('x', 60);
      DivisionTest.rez_save();
      Assert.Equal(60, File.ReadAllLines("mat1.key")[46].Length);
      DivisionTest.otm_rezS.NullBasedArray[46] = "";
      DivisionTest.rez_load();
      Assert.Equal("6", DivisionTest.otm_rezS.NullBasedArray[46]);
      DivisionTest.znach();
    }
  }
}
