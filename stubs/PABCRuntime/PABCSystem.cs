// Stand-in for the PascalABC.NET runtime unit PABCSystem (and its init classes), written from
// what the programs of this suite call. Not the real runtime: only the members the parts use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text;

namespace PABCSystem
{
  /// <summary>A Pascal text file: Assign names it, Reset opens it for reading, Rewrite for writing.</summary>
  public class Text
  {
    internal string Name;
    internal StreamReader Reader;
    internal StreamWriter Writer;
  }

  public static class PABCSystem
  {
    public static bool IsConsoleApplication = true;
    public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
    static readonly Random Rnd = new Random();
    static readonly Encoding FileEncoding = new UTF8Encoding(false);
    // The rest of the line that Read left in the window's input, null when no line is pending.
    static string pendingLine;

    // Not inlined, so the busy-wait loops (while (Ord(key) != 13) {}) read the field on every pass.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int Ord(char c) => c;
    public static char Chr(int code) => (char)code;
    public static int Length(string s) => s == null ? 0 : s.Length;
    public static int Sqr(int x) => x * x;
    public static long Sqr(long x) => x * x;
    public static double Sqr(double x) => x * x;
    public static long Round(double x) => (long)Math.Round(x, MidpointRounding.AwayFromZero);
    public static int Trunc(double x) => (int)Math.Truncate(x);
    /// <summary>0 .. n-1.</summary>
    public static int Random(int n) => Rnd.Next(n);
    /// <summary>a .. b, both included.</summary>
    public static int Random(int a, int b) => Rnd.Next(a, b + 1);
    public static void Sleep(int ms) => System.Threading.Thread.Sleep(ms);
    public static void Halt() => Environment.Exit(0);

    public static void Exec(string name) =>
      System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.GetFullPath(name)) { UseShellExecute = false });

    public static void Str(long x, ref string s) => s = x.ToString(CultureInfo.InvariantCulture);
    /// <summary>Writes marks as "7.5" and "0".</summary>
    public static void Str(double x, ref string s) => s = x.ToString(CultureInfo.InvariantCulture);

    /// <summary>Converts s to a number; code is 0 on success, else the 1-based position of the fault.</summary>
    public static void Val(string s, ref long v, ref int code)
    {
      if (long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long r)) { v = r; code = 0; }
      else code = Math.Max(1, s.Length);
    }

    public static void Val(string s, ref int v, ref int code)
    {
      long r = v;
      Val(s, ref r, ref code);
      if (code == 0) v = (int)r;
    }

    public static void Val(string s, ref double v, ref int code)
    {
      if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out double r)) { v = r; code = 0; }
      else code = Math.Max(1, s.Length);
    }

    public static string LeftStr(string s, int count) => s.Substring(0, Math.Max(0, Math.Min(count, s.Length)));
    public static string RightStr(string s, int count) => s.Substring(s.Length - Math.Max(0, Math.Min(count, s.Length)));

    /// <summary>s[index] := c, index 0-based.</summary>
    public static void StringDefaultPropertySet(ref string s, int index, char c)
    {
      var chars = s.ToCharArray();
      chars[index] = c;
      s = new string(chars);
    }

    public static string ClipShortString(string s, int len) => s.Length > len ? s.Substring(0, len) : s;

    /// <summary>1-based position of sub in s from position from, 0 when absent.</summary>
    public static int Pos(string sub, string s, int from = 1) =>
      from < 1 || from > s.Length ? 0 : s.IndexOf(sub, from - 1, StringComparison.Ordinal) + 1;

    public static string Copy(string s, int index, int count)
    {
      if (index < 1) index = 1;
      if (index > s.Length || count <= 0) return "";
      return s.Substring(index - 1, Math.Min(count, s.Length - index + 1));
    }

    public static void Delete(ref string s, int index, int count)
    {
      if (index < 1 || index > s.Length || count <= 0) return;
      s = s.Remove(index - 1, Math.Min(count, s.Length - index + 1));
    }

    /// <summary>Reads a line typed into the window's input box; the end of the line stays for Readln.</summary>
    public static void Read(ref string s)
    {
      if (pendingLine == null) pendingLine = GraphABC_implementation______.GraphABC_implementation______.ReadLine();
      s = pendingLine;
      pendingLine = "";
    }

    /// <summary>Skips the rest of the typed line, asking for one when none is pending.</summary>
    public static void Readln()
    {
      if (pendingLine == null) GraphABC_implementation______.GraphABC_implementation______.ReadLine();
      pendingLine = null;
    }

    public static void TextFileInit(ref Text f) => f = new Text();
    public static void Assign(Text f, string name) => f.Name = name;
    /// <summary>Opens for reading; a missing file fails.</summary>
    public static void Reset(Text f) => f.Reader = new StreamReader(f.Name, FileEncoding);
    public static void Rewrite(Text f) => f.Writer = new StreamWriter(f.Name, false, FileEncoding);
    /// <summary>Past the end of the file the line read is "".</summary>
    public static void Readln(Text f, ref string s) => s = f.Reader.ReadLine() ?? "";
    public static void Writeln(Text f, object s) => f.Writer.WriteLine(s);

    public static void Close(Text f)
    {
      f.Reader?.Dispose();
      f.Writer?.Dispose();
      f.Reader = null;
      f.Writer = null;
    }
  }

  /// <summary>
  /// Each read overload stores its result in the argument passed by reference.
  /// </summary>
  public interface IOSystem
  {
    int peek();
    char read_symbol();
    void read(ref int x);
    void read(ref double x);
    void read(ref char x);
    void read(ref System.String x);
    void read(ref byte x);
    void read(ref sbyte x);
    void read(ref short x);
    void read(ref ushort x);
    void read(ref uint x);
    void read(ref long x);
    void read(ref ulong x);
    void read(ref float x);
    void read(ref System.Boolean x);
    void read(ref BigInteger x);
    void readln();
    System.String ReadLine();
    System.String ReadLexem();
    void write(System.Object obj);
    unsafe void write(void* p);
    void writeln();
  }
}

namespace PABCSystem_implementation______
{
  /// <summary>Module init of PABCSystem.</summary>
  public static class PABCSystem_implementation______
  {
    public static void __InitModule__() { }
  }
}

namespace PABCExtensions_implementation______
{
  public static class PABCExtensions_implementation______
  {
    public static void __InitModule__() { }
  }
}
