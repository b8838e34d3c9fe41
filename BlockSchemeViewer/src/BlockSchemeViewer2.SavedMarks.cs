/*
 * Reads and writes 300 lines of mat1.key, scoring each line at a tenth of a point per character
 * and drawing a progress bar as it goes. rez_load fills schet_rez, otm_rez and otm_rezS, and znach
 * reads otm_rezS to show eleven scores.
 */
using GraphABC;
using System.Drawing;
using static PABCSystem.PABCSystem;

namespace BlockSchemeViewer
{
  public partial class BlockSchemeViewer2
  {
    public static double rez_load()
    {
      Assign(ResultFile, "mat1.key");
      Reset(ResultFile);
      int i;
      double s = 0;
      for (i = 1; i <= 300; i++)
      {
        Readln(ResultFile, ref schet_rez.NullBasedArray[i - 1]);
        // Lines longer than 100 characters are blanked, so each score stays between 0 and 10; a
        // 37-character line scores 3.7.
        if (Length(schet_rez.NullBasedArray[i - 1]) > 100) schet_rez.NullBasedArray[i - 1] = "";
        otm_rez.NullBasedArray[i - 1] = Length(schet_rez.NullBasedArray[i - 1]) / 10.0;
        Str(otm_rez.NullBasedArray[i - 1], ref otm_rezS.NullBasedArray[i - 1]);
        GraphABC.GraphABC.SetFontSize(20);
        // Each step draws one block one pixel further right, from x 246 to 545.
        GraphABC.GraphABC.TextOut(245 + i, 150, "▉");
        s = s + otm_rez.NullBasedArray[i - 1];
      }
      Close(ResultFile);
      return s;
    }

    public static void rez_save()
    {
      Assign(ResultFile, "mat1.key");
      Rewrite(ResultFile);
      GraphABC.GraphABC.SetFontColor(Color.Red);
      for (int i = 1; i <= 300; i++)
      {
        // Writes the lines back in the order rez_load reads them.
        Writeln(ResultFile, schet_rez.NullBasedArray[i - 1]);
        GraphABC.GraphABC.TextOut(245 + i, 150, "▉");
      }
      Close(ResultFile);
    }

    public static void znach()
    {
      GraphABC.GraphABC.Font().Size = 15;
      GraphABC.GraphABC.Font().Style = FontStyleType.fsBold;
      int i;

      for (i = 1; i <= 11; i++)
      {
        GraphABC.GraphABC.SetBrushColor(Color.Blue);
        GraphABC.GraphABC.Font().Color = Color.Yellow;
        GraphABC.GraphABC.FillRoundRect(100, i * 40, 150, 30 + i * 40, 10, 10);
        // Shows zero-based entries 139 to 149, so rez_load must run first.
        GraphABC.GraphABC.TextOut(110, 4 + i * 40, otm_rezS.NullBasedArray[i + 139 - 1]);
      }
      i = 12;

      GraphABC.GraphABC.SetBrushColor(Color.Black);
      GraphABC.GraphABC.Font().Color = Color.Yellow;
      GraphABC.GraphABC.FillRoundRect(80, i * 40, 165, 30 + i * 40, 10, 10);
      GraphABC.GraphABC.TextOut(90, 4 + i * 40, "Баллы");
    }

  }
}
