/*
 * Tests the launcher: summing marks from mat1.key for the title screen, noun endings that depend
 * on a count, main menu wrapping, mouse clicks acting as Enter, and the registration loop that
 * saves a typed key to mat.key.
 */
using System.IO;
using System.Linq;
using System.Threading;
using Launcher = MathTraining.MathTrainer;
using Xunit;

namespace Tests
{
  public class LauncherTests : Window
  {
    public LauncherTests() => Launcher.InitializeData();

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
      Assert.Equal(17.5, Launcher.rez_load());
      Assert.Equal("7.5", Launcher.otm_rezS.NullBasedArray[1]);
      Assert.Equal("0", Launcher.otm_rezS.NullBasedArray[2]);
      // okonchanie picks the form by count: 1 and 21 take the first form, 2 and 22 the second, and
      // 5 and 11 the third.
      Assert.Equal(new[] { "шаг", "шага", "шагов", "шагов", "шаг", "шага" },
        new[] { 1, 2, 5, 11, 21, 22 }.Select(n => Launcher.okonchanie(n, "шаг", "шага", "шагов")));
    }

    [Fact]
    public void MainMenuWrapsAroundWithUpAndDown()
    {
      Launcher.SelectedMenuItem = 1;
      AssertMenuWraps(Launcher.menugl, 14, Launcher.KeyDown);
      // Key code 39 leaves the selection unchanged.
      Launcher.KeyDown(39);
      Assert.Equal(1, Launcher.SelectedMenuItem);
    }

    [Fact]
    public void LeftClickIsEnterOnlyRightAfterAHover()
    {
      Launcher.PressedChar = ' ';
      Launcher.LastMouseAction = 0;
      Launcher.MouseDown(300, 40, 1);
      Assert.Equal(' ', Launcher.PressedChar);
      Launcher.LastMouseAction = 5;
      // A button-2 click after a hover gives no Enter, and the left click right after it also
      // gives none until LastMouseAction is set to 5 again.
      Launcher.MouseDown(300, 40, 2);
      Assert.Equal(' ', Launcher.PressedChar);
      Launcher.MouseDown(300, 40, 1);
      Assert.Equal(' ', Launcher.PressedChar);
      Launcher.LastMouseAction = 5;
      Launcher.MouseDown(300, 40, 1);
      Assert.Equal('\r', Launcher.PressedChar);
    }

    [Fact]
    public void RegistrationScreenSavesATypedWrongKeyAndAsksAgain()
    {
      // An empty mat.key makes zebra ask for a key. The typed key 12345 is written to mat.key, the
      // input box appears again, and the thread keeps running.
      File.WriteAllText("mat.key", "");
      var licence = new Thread(Launcher.zebra) { IsBackground = true };
      licence.Start();
      WaitFor(AsksForInput);
      TypeLine("12345");
      WaitFor(() => File.ReadAllText("mat.key").Trim() == "12345");
      WaitFor(AsksForInput);
      Assert.True(licence.IsAlive);
    }
  }
}
