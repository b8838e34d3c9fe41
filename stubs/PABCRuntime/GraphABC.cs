// Stand-in for the PascalABC.NET graphics unit GraphABC (and its init classes), written from what
// the programs of this suite call. Not the real unit: one window on its own STA thread, drawing
// into a back-buffer bitmap that the window paints; only the members the parts use.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;

namespace GraphABC
{
  public enum BrushStyleType
    {
    bsSolid = 0,
    bsClear = 1,
    bsHatch = 2,
    bsGradient = 3,
    bsNone = 4
  }

  public enum FontStyleType
    {
    /// <summary>
    /// The styles combine as bits: bold is 1, italic is 2 and underline is 4. For example, bold,
    /// italic and underline together give 1 + 2 + 4 = 7.
    /// </summary>
    fsNormal = 0,
    fsBold = 1,
    fsItalic = 2,
    fsBoldItalic = 3,
    fsUnderline = 4,
    fsBoldUnderline = 5,
    fsItalicUnderline = 6,
    fsBoldItalicUnderline = 7
  }

  /// <summary>The drawing font that Font() returns; TextOut uses it as it is at the call.</summary>
  public class FontSettings
  {
    public Color Color = Color.Black;
    public int Size = 10;
    public FontStyleType Style = FontStyleType.fsNormal;
    public string Name = "Arial";
  }

  /// <summary>An image loaded from a file, drawn at its own size or stretched.</summary>
  public class Picture
  {
    readonly Image image;
    public Picture(string fileName) { image = Image.FromFile(fileName); }
    public void Draw(int x, int y) => Draw(x, y, image.Width, image.Height);
    public void Draw(int x, int y, int w, int h) => GraphABC.Paint(g => g.DrawImage(image, x, y, w, h));
  }

  public static class GraphABC
  {
    public static Action<int> OnKeyDown;
    public static Action<char> OnKeyPress;
    public static Action<int, int, int> OnMouseDown, OnMouseMove;

    static readonly FontSettings font = new FontSettings();
    static Color penColor = Color.Black, brushColor = Color.White;
    static int penWidth = 1;
    static BrushStyleType brushStyle = BrushStyleType.bsSolid;
    static HatchStyle hatch = HatchStyle.Cross;

    static GraphForm Window => GraphABC_implementation______.GraphABC_implementation______.Window;

    /// <summary>Runs a drawing on the back buffer under its lock and marks the window for repaint.</summary>
    internal static void Paint(Action<Graphics> draw)
    {
      var w = Window;
      lock (w.Buffer)
      {
        draw(w.Canvas);
        w.Dirty = true;
      }
    }

    static Pen MakePen() => new Pen(penColor, penWidth);

    static Brush MakeBrush() => brushStyle == BrushStyleType.bsHatch
      ? new HatchBrush(hatch, brushColor, Color.White)
      : (Brush)new SolidBrush(brushColor);

    static bool Filled => brushStyle != BrushStyleType.bsClear && brushStyle != BrushStyleType.bsNone;

    static void Shape(Action<Graphics, Brush> fill, Action<Graphics, Pen> outline) => Paint(g =>
    {
      if (fill != null && Filled) using (var b = MakeBrush()) fill(g, b);
      if (outline != null) using (var p = MakePen()) outline(g, p);
    });

    static Rectangle Box(int x1, int y1, int x2, int y2) =>
      System.Drawing.Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));

    public static FontSettings Font() => font;
    public static void SetFontName(string name) => font.Name = name;
    public static void SetFontSize(int size) => font.Size = size;
    public static void SetFontColor(Color c) => font.Color = c;
    public static void SetFontStyle(FontStyleType style) => font.Style = style;
    public static void SetPenColor(Color c) => penColor = c;
    public static void SetPenWidth(int w) => penWidth = w;
    public static void SetBrushColor(Color c) => brushColor = c;
    public static void SetBrushStyle(BrushStyleType style) => brushStyle = style;
    public static void SetBrushHatch(HatchStyle h) => hatch = h;

    public static void MoveTo(int x, int y) { }

    public static void Line(int x1, int y1, int x2, int y2) => Shape(null, (g, p) => g.DrawLine(p, x1, y1, x2, y2));
    public static void Rectangle(int x1, int y1, int x2, int y2) =>
      Shape((g, b) => g.FillRectangle(b, Box(x1, y1, x2, y2)), (g, p) => g.DrawRectangle(p, Box(x1, y1, x2, y2)));
    public static void DrawRectangle(int x1, int y1, int x2, int y2) => Shape(null, (g, p) => g.DrawRectangle(p, Box(x1, y1, x2, y2)));
    public static void Circle(int x, int y, int r) =>
      Shape((g, b) => g.FillEllipse(b, x - r, y - r, 2 * r, 2 * r), (g, p) => g.DrawEllipse(p, x - r, y - r, 2 * r, 2 * r));
    public static void DrawCircle(int x, int y, int r) => Shape(null, (g, p) => g.DrawEllipse(p, x - r, y - r, 2 * r, 2 * r));
    public static void FillCircle(int x, int y, int r) => Shape((g, b) => g.FillEllipse(b, x - r, y - r, 2 * r, 2 * r), null);

    public static void FillRoundRect(int x1, int y1, int x2, int y2, int w, int h) => Shape((g, b) =>
    {
      var r = Box(x1, y1, x2, y2);
      using (var path = new GraphicsPath())
      {
        path.AddArc(r.Left, r.Top, w, h, 180, 90);
        path.AddArc(r.Right - w, r.Top, w, h, 270, 90);
        path.AddArc(r.Right - w, r.Bottom - h, w, h, 0, 90);
        path.AddArc(r.Left, r.Bottom - h, w, h, 90, 90);
        path.CloseFigure();
        g.FillPath(b, path);
      }
    }, null);

    static System.Drawing.Font MakeFont() => new System.Drawing.Font(font.Name, Math.Max(1, font.Size), (FontStyle)(int)font.Style);

    /// <summary>Width in pixels of s in the current font.</summary>
    public static int TextWidth(string s)
    {
      var w = Window;
      lock (w.Buffer) using (var f = MakeFont()) return (int)w.Canvas.MeasureString(s, f).Width;
    }

    /// <summary>Writes s with its top left at (x, y) in the current font, on the brush unless it is clear.</summary>
    public static void TextOut(int x, int y, string s) => Paint(g =>
    {
      using (var f = MakeFont())
      using (var c = new SolidBrush(font.Color))
      {
        if (Filled)
          using (var b = MakeBrush())
            g.FillRectangle(b, new RectangleF(new PointF(x, y), g.MeasureString(s, f)));
        g.DrawString(s, f, c, x, y);
      }
    });

    public static void ClearWindow() => ClearWindow(Color.White);
    public static void ClearWindow(Color c) => Paint(g => g.Clear(c));

    /// <summary>Later drawing is shifted by (x, y); mouse coordinates are not.</summary>
    public static void SetCoordinateOrigin(int x, int y) => Paint(g => { g.ResetTransform(); g.TranslateTransform(x, y); });

    public static int WindowWidth() => (int)Window.Invoke(new Func<int>(() => Window.ClientSize.Width));
    public static int WindowHeight() => (int)Window.Invoke(new Func<int>(() => Window.ClientSize.Height));
    public static void SetWindowTitle(string title) => Window.Invoke(new Action(() => Window.Text = title));
    public static void SetWindowSize(int w, int h) => Window.Invoke(new Action(() => Window.ClientSize = new Size(w, h)));
    public static void SetWindowPos(int x, int y) => Window.Invoke(new Action(() => Window.Location = new Point(x, y)));

    public static void SetWindowIsFixedSize(bool fixedSize) => Window.Invoke(new Action(() =>
      Window.FormBorderStyle = fixedSize ? FormBorderStyle.FixedSingle : FormBorderStyle.Sizable));

    public static void CenterWindow() => Window.Invoke(new Action(() =>
    {
      var screen = Screen.PrimaryScreen.WorkingArea;
      Window.Location = new Point(screen.Left + (screen.Width - Window.Width) / 2, screen.Top + (screen.Height - Window.Height) / 2);
    }));

    public static void MaximizeWindow()
    {
      Window.Invoke(new Action(() =>
      {
        Window.WindowState = FormWindowState.Maximized;
        // Without a window manager the state alone does not resize the window.
        Window.Bounds = Screen.PrimaryScreen.WorkingArea;
      }));
      Thread.Sleep(200);
    }

    /// <summary>Closes the window and ends the program.</summary>
    public static void CloseWindow()
    {
      Window.BeginInvoke(new Action(Window.Close));
      Thread.Sleep(100);
      Environment.Exit(0);
    }
  }

  /// <summary>The graphics window: paints the back buffer and hands keys and mouse to the program's handlers.</summary>
  public class GraphForm : Form
  {
    public readonly Bitmap Buffer;
    public readonly Graphics Canvas;
    public volatile bool Dirty;
    TextBox input;
    string typedLine;
    readonly ManualResetEventSlim lineTyped = new ManualResetEventSlim();

    public GraphForm()
    {
      var screen = Screen.PrimaryScreen.Bounds;
      Buffer = new Bitmap(Math.Max(screen.Width, 800), Math.Max(screen.Height, 600));
      Canvas = Graphics.FromImage(Buffer);
      Canvas.Clear(Color.White);
      Canvas.SmoothingMode = SmoothingMode.AntiAlias;
      DoubleBuffered = true;
      KeyPreview = true;
      ClientSize = new Size(640, 480);
      var timer = new System.Windows.Forms.Timer { Interval = 40 };
      timer.Tick += (s, e) => { if (Dirty) { Dirty = false; Invalidate(); } };
      timer.Start();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      lock (Buffer) e.Graphics.DrawImageUnscaled(Buffer, 0, 0);
    }

    protected override void OnPaintBackground(PaintEventArgs e) { }

    bool Reading => input != null;

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Arrow keys would otherwise move the focus instead of reaching KeyDown.
      if (!Reading && (keyData == Keys.Up || keyData == Keys.Down || keyData == Keys.Left || keyData == Keys.Right))
      {
        GraphABC.OnKeyDown?.Invoke((int)keyData);
        return true;
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
      if (Reading) return;
      GraphABC.OnKeyDown?.Invoke((int)e.KeyCode);
      // Mono without an X input method sends no KeyPress for Escape, so char 27 is handed on here.
      if (e.KeyCode == Keys.Escape) GraphABC.OnKeyPress?.Invoke((char)27);
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      if (!Reading && e.KeyChar != (char)27) GraphABC.OnKeyPress?.Invoke(e.KeyChar);
    }

    static int Button(MouseButtons b) => b == MouseButtons.Left ? 1 : b == MouseButtons.Right ? 2 : 0;

    protected override void OnMouseDown(MouseEventArgs e) => GraphABC.OnMouseDown?.Invoke(e.X, e.Y, Button(e.Button));
    protected override void OnMouseMove(MouseEventArgs e) => GraphABC.OnMouseMove?.Invoke(e.X, e.Y, Button(e.Button));

    /// <summary>Shows an input box at the bottom of the window and waits until a line is typed and Enter pressed.</summary>
    public string ReadLine()
    {
      lineTyped.Reset();
      Invoke(new Action(() =>
      {
        input = new TextBox { Left = 0, Width = ClientSize.Width };
        input.Top = ClientSize.Height - input.Height;
        input.KeyDown += (s, e) =>
        {
          if (e.KeyCode != Keys.Enter) return;
          e.SuppressKeyPress = true;
          typedLine = input.Text;
          Controls.Remove(input);
          input.Dispose();
          input = null;
          Focus();
          lineTyped.Set();
        };
        Controls.Add(input);
        input.Focus();
      }));
      lineTyped.Wait();
      return typedLine;
    }
  }
}

namespace GraphABCHelper_implementation______
{
  public static class GraphABCHelper_implementation______
  {
    public static void __InitModule__() { }
  }
}

namespace GraphABC_implementation______
{
  /// <summary>Module init of GraphABC: starts the window on its own STA thread and waits until it is shown.</summary>
  public static class GraphABC_implementation______
  {
    internal static GraphABC.GraphForm Window;

    public static void __InitModule__()
    {
      if (Window != null) return;
      var shown = new ManualResetEventSlim();
      var thread = new Thread(() =>
      {
        Window = new GraphABC.GraphForm();
        Window.Shown += (s, e) => shown.Set();
        Application.Run(Window);
      }) { IsBackground = true };
      thread.SetApartmentState(ApartmentState.STA);
      thread.Start();
      shown.Wait();
    }

    internal static string ReadLine() => Window.ReadLine();
  }
}
