/*
 * Exercises the arithmetic trainer's members, private ones through reflection, to check that
 * generated sums match their own text, that answer reading handles digits, Backspace, Enter and
 * Escape, and that results, saved marks and the main menu behave. Reading loops run in the
 * background while the test feeds keys and polls LastKeyChar.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ArithmeticTrainer;
using Xunit;

namespace Tests
{
  public class ArithmeticTests : Window
  {
    public ArithmeticTests() => ArithmeticTest.InitializeState();

    /// <summary>
    /// Finds a private static method of ArithmeticTest by name and invokes it; an unknown name
    /// gives null from GetMethod, so Invoke throws.
    /// </summary>
    static object Call(string name, params object[] args) =>
      typeof(ArithmeticTest).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);

    /// <summary>Hands a key to the program's handler and waits until its loop has taken it.</summary>
    static void Press(char key)
    {
      ArithmeticTest.Keypress(key);
      // LastKeyChar no longer holding the key is taken as the sign that the loop consumed it.
      WaitFor(() => ArithmeticTest.LastKeyChar != key);
    }

    [Fact]
    public void EachTopicAsksSumsWhoseAnswerFitsTheText()
    {
      for (int topic = 1; topic <= 11; topic++)
        for (int n = 0; n < 200; n++)
        {
          bool rejected = (bool)Call("GenerateExample", topic);
          // Putting the answer in place of '?' turns the text into an equation, e.g. "3+?=10" with
          // answer 7 becomes 3+7 on the left, summing to 10 on the right.
          var sides = ArithmeticTest.prim.Replace("?", ArithmeticTest.CorrectAnswer.ToString()).Split('=');
          Assert.Equal(int.Parse(sides[1]), sides[0].Split('+').Sum(int.Parse));
          int sum = ArithmeticTest.CorrectAnswer;
          // Topic 1 rejects exactly the sums above 10, topic 5 exactly those of 10 or less, and
          // topic 4 always adds 10 to the first operand.
          if (topic == 1) Assert.Equal(sum > 10, rejected);
          if (topic == 4) Assert.Equal(ArithmeticTest.FirstOperand + 10, sum);
          if (topic == 5) Assert.Equal(sum <= 10, rejected);
        }
    }

    [Fact]
    public void AnswerTakesDigitsAndBackspaceEnterOnlyAfterADigitEscapeEndsTheTopic()
    {
      ArithmeticTest.CorrectAnswerText = "12";
      var reading = Start(() => Call("ReadAnswer"));
      // Char 248 in LastKeyChar is waited for as the sign that ReadAnswer is ready; an Enter
      // before any digit must leave it running.
      WaitFor(() => ArithmeticTest.LastKeyChar == (char)248);
      ArithmeticTest.Keypress('\r');
      Thread.Sleep(100);
      Assert.True(reading.IsAlive);
      // "12", Backspace, "3" leaves "13", which the following Enter accepts.
      foreach (var key in "12\b3") Press(key);
      ArithmeticTest.Keypress('\r');
      Assert.True(reading.Join(5000));
      Assert.Equal("13", ArithmeticTest.AnswerInput);

      ArithmeticTest.QuestionIndex = 3;
      reading = Start(() => Call("ReadAnswer"));
      WaitFor(() => ArithmeticTest.LastKeyChar == (char)248);
      // Escape at question 3 must set the index to 100 and leave the fixed text asserted below in
      // AnswerInput.
      ArithmeticTest.Keypress((char)27);
      Assert.True(reading.Join(5000));
      Assert.Equal(100, ArithmeticTest.QuestionIndex);
      Assert.Equal("-1234567890000000", ArithmeticTest.AnswerInput);
    }

    [Fact]
    public void AnswerCheckIgnoresSpacesAndAWrongAnswerWaitsForEnter() =>
      AssertAnswerCheck(ArithmeticTest.otvet, ArithmeticTest.Keypress, "12", "1 2", "13");

    [Fact]
    public void ResultsTableShowsEachTopicsOwnMarkOnItsOwnRow()
    {
      // With schet at 11 + 3 the last three marks sit at 12 to 14, and their total is 1 + 2 + 6 =
      // 9.
      ArithmeticTest.schet = 11 + 3;
      ArithmeticTest.otm.NullBasedArray[12] = 1;
      ArithmeticTest.otm.NullBasedArray[13] = 2;
      ArithmeticTest.otm.NullBasedArray[14] = 6;
      AssertResultsTable(ArithmeticTest.ShowResults, 3, () => ArithmeticTest.sum, 9);
    }

    [Fact]
    public void SavedMarkIsALineOfTenCharactersAPointReadBackAsText()
    {
      ArithmeticTest.schet = 11 + 3;
      ArithmeticTest.otm.NullBasedArray[ArithmeticTest.schet] = 7.46;
      Call("SaveResult");
      var lines = File.ReadAllLines("mat1.key");
      Assert.Equal(300, lines.Length);
      Assert.Equal(75, lines[13].Length);
      ArithmeticTest.otm_rezS.NullBasedArray[13] = "";
      Assert.Equal(7.5, ArithmeticTest.rez_load());
      Assert.Equal("7.5", ArithmeticTest.otm_rezS.NullBasedArray[13]);
    }

    [Fact]
    public void MainMenuWrapsAndTheStripBelowExitSelectsNothing()
    {
      ArithmeticTest.MenuSelection = 1;
      AssertMenuWraps(ArithmeticTest.menusl, 12, ArithmeticTest.KeyDown);

      ArithmeticTest.LastKeyChar = ' ';
      // y = 13*40+15 lies below item 12, so hovering there must leave the selection at 1; y =
      // 12*40+15 selects item 12, and a left click (button 1) ends the wait with choice 12.
      ArithmeticTest.MouseMove(300, 13 * 40 + 15, 0);
      var waiting = Start(() => Call("WaitForMainMenuChoice"));
      Thread.Sleep(400);
      Assert.Equal(1, ArithmeticTest.MenuSelection);
      ArithmeticTest.MouseMove(300, 12 * 40 + 15, 0);
      WaitFor(() => ArithmeticTest.MenuSelection == 12);
      ArithmeticTest.MouseDown(300, 12 * 40 + 15, 1);
      Assert.True(waiting.Join(5000));
      Assert.Equal(12, ArithmeticTest.MenuChoice);
    }
  }
}
