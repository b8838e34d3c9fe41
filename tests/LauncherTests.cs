using System.IO;
using System.Linq;
using System.Threading;
using MathTraining;
using Xunit;

namespace Tests
{
  public class LauncherTests : Window
  {
    public LauncherTests() => MathTrainer.InitializeData();

    [Fact]
    public void TitleScreenSumsTheFirst161MarksAndNamesTheSteps()
    {
      // Marks are line length / 10; a line over 100 characters counts as empty; line 162 is not read.
      var lines = Enumerable.Repeat("", 162).ToArray();
      lines[0] = new string('a', 100);
      lines[1] = new string('b', 75);
      lines[2] = new string('c', 101);
      lines[161] = new string('d', 50);
      File.WriteAllLines("mat1.key", lines);
      Assert.Equal(17.5, MathTrainer.rez_load());
      Assert.Equal("7.5", MathTrainer.otm_rezS.NullBasedArray[1]);
      Assert.Equal("0", MathTrainer.otm_rezS.NullBasedArray[2]);
      Assert.Equal(new[] { "шаг", "шага", "шагов", "шагов", "шаг", "шага" },
        new[] { 1, 2, 5, 11, 21, 22 }.Select(n => MathTrainer.okonchanie(n, "шаг", "шага", "шагов")));
    }

    [Fact]
    public void MainMenuWrapsAroundWithUpAndDown()
    {
      MathTrainer.SelectedMenuItem = 1;
      MathTrainer.menugl(14);
      MathTrainer.KeyDown(38);
      Assert.Equal(14, MathTrainer.menugl(14));
      MathTrainer.KeyDown(40);
      Assert.Equal(1, MathTrainer.SelectedMenuItem);
      MathTrainer.KeyDown(39);
      Assert.Equal(1, MathTrainer.SelectedMenuItem);
    }

    [Fact]
    public void LeftClickIsEnterOnlyRightAfterAHover()
    {
      MathTrainer.PressedChar = ' ';
      MathTrainer.LastMouseAction = 0;
      MathTrainer.MouseDown(300, 40, 1);
      Assert.Equal(' ', MathTrainer.PressedChar);
      MathTrainer.LastMouseAction = 5;
      MathTrainer.MouseDown(300, 40, 2);
      Assert.Equal(' ', MathTrainer.PressedChar);
      MathTrainer.MouseDown(300, 40, 1);
      Assert.Equal(' ', MathTrainer.PressedChar);
      MathTrainer.LastMouseAction = 5;
      MathTrainer.MouseDown(300, 40, 1);
      Assert.Equal('\r', MathTrainer.PressedChar);
    }

    [Fact]
    public void RegistrationScreenSavesATypedWrongKeyAndAsksAgain()
    {
      File.WriteAllText("mat.key", "");
      var licence = new Thread(MathTrainer.zebra) { IsBackground = true };
      licence.Start();
      WaitFor(AsksForInput);
      TypeLine("12345");
      WaitFor(() => File.ReadAllText("mat.key").Trim() == "12345");
      WaitFor(AsksForInput);
      Assert.True(licence.IsAlive);
    }
  }
}
