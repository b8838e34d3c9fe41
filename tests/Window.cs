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
    protected readonly string Folder = Path.Combine(Path.GetTempPath(), "mat-tests-" + Guid.NewGuid().ToString("N"));

    protected Window()
    {
      GraphABC_implementation______.GraphABC_implementation______.init();
      Directory.CreateDirectory(Folder);
      foreach (var image in new[] { "3", "kubik" })
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, image), Path.Combine(Folder, image));
      Environment.CurrentDirectory = Folder;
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

    /// <summary>Hands a key to a program's key handler and waits until its loop has taken it.</summary>
    protected static void Press(Action<char> keypress, Func<char> lastKey, char key)
    {
      keypress(key);
      WaitFor(() => lastKey() != key);
    }

    /// <summary>The colour the window shows at (x, y).</summary>
    protected static Color Pixel(int x, int y)
    {
      var buffer = ((GraphABC.GraphForm)Form).Buffer;
      lock (buffer) return buffer.GetPixel(x, y);
    }

    static void Xdotool(string args) => Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }).WaitForExit();
  }
}
