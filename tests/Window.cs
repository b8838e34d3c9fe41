using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
  /// <summary>Opens the one graphics window of the test process and runs each test in a fresh folder holding the shipped images.</summary>
  public abstract class Window
  {
    protected Window()
    {
      GraphABC_implementation______.GraphABC_implementation______.__InitModule__();
      string folder = Path.Combine(Path.GetTempPath(), "mat-tests-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(folder);
      foreach (var image in new[] { "3", "kubik" })
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, image), Path.Combine(folder, image));
      Environment.CurrentDirectory = folder;
    }

    protected static Form Form => Application.OpenForms[0];

    /// <summary>True while the window shows its input box, that is while the program waits in Read.</summary>
    protected static bool AsksForInput() => (bool)Form.Invoke(new Func<bool>(() => Form.Controls.OfType<TextBox>().Any()));

    protected static void WaitFor(Func<bool> condition, int seconds = 20)
    {
      var clock = Stopwatch.StartNew();
      while (!condition())
      {
        Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
        Thread.Sleep(50);
      }
    }

    /// <summary>Types a line into the window with real key presses (xdotool), ending it with Enter.</summary>
    protected static void TypeLine(string text)
    {
      var corner = (Point)Form.Invoke(new Func<Point>(() => Form.PointToScreen(Point.Empty)));
      Xdotool($"mousemove {corner.X + 100} {corner.Y + 100}");
      Xdotool($"type --delay 30 {text}");
      Xdotool("key Return");
    }

    protected static Thread Start(ThreadStart body)
    {
      var thread = new Thread(body) { IsBackground = true };
      thread.Start();
      return thread;
    }

    /// <summary>A program's otvet: a right answer counts 1 whatever its spaces; a wrong one 0, and only after Enter.</summary>
    protected static void AssertAnswerCheck(Func<string, string, string, int> otvet, Action<char> keypress, string right, string spaced, string wrong)
    {
      Assert.Equal(1, otvet(right, spaced, ""));
      int result = -1;
      var checking = Start(() => result = otvet(right, wrong, ""));
      Thread.Sleep(300);
      Assert.True(checking.IsAlive);
      keypress('\r');
      Assert.True(checking.Join(5000));
      Assert.Equal(0, result);
    }

    /// <summary>With item 1 selected, Up selects the menu's last item and Down item 1 again.</summary>
    protected static void AssertMenuWraps(Func<int, int> menu, int items, Action<int> keyDown)
    {
      menu(items);
      keyDown(38);
      Assert.Equal(items, menu(items));
      keyDown(40);
      Assert.Equal(1, menu(items));
    }

    /// <summary>Draws a results table of rows from origin 0, 0: row n's number box at y 40n..40n+30, and sum the total of the rows' own marks.</summary>
    protected static void AssertResultsTable(Action<int> table, int rows, Func<double> sum, double total)
    {
      GraphABC.GraphABC.SetCoordinateOrigin(0, 0);
      table(rows);
      Assert.Equal(total, sum());
      var buffer = ((GraphABC.GraphForm)Form).Buffer;
      lock (buffer)
        Assert.All(Enumerable.Range(1, rows), row => Assert.Equal(Color.Blue.ToArgb(), buffer.GetPixel(185, 40 * row + 15).ToArgb()));
    }

    /// <summary>Writes mat1.key with a mark of length/10 in line slot+1 and reads it with the program's rez_load.</summary>
    protected static void LoadMark(Func<double> rezLoad, int slot, int length)
    {
      var lines = Enumerable.Repeat("", 300).ToArray();
      lines[slot] = new string('x', length);
      File.WriteAllLines("mat1.key", lines);
      rezLoad();
    }

    static void Xdotool(string args) => Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
  }
}
