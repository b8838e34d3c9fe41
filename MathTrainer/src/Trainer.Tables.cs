/*
 * Provides Trainer's one-time runtime setup, its per-session reset, and the fixed-size tables that
 * ResetState stores in Trainer's fields. EnsureInitialized sets up the runtime modules once.
 * ResetState then blanks the string fields, initializes the InputFile and OutputFile variables and
 * creates any table that is still null. Each table class wraps a backing array NullBasedArray and
 * adds an indexer, a Clone that copies every slot into a fresh instance, enumeration over the raw
 * array, and slot-by-slot == and != operators. The tables differ in element type, in size
 * (UpperIndex, or a fixed 151 for MarkArray) and in whether the indexer is 0-based by reference or
 * 1-based by value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Management;
using System.Resources;
using System.Windows.Forms;
using PABCSystem;
using GraphABC;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using System.Numerics;

namespace MathTrainer
{
  public partial class Trainer
  {
    /// <summary>
    /// Runs the runtime setup only once per process: after the first call, the IsConfigured guard
    /// makes every later call return at once.
    /// </summary>
    public static void EnsureInitialized()
    {
      if (IsConfigured) return;
      // The flag is set before any module is initialized, so a call to EnsureInitialized made
      // during the module initialization below also returns at once instead of starting the setup
      // again.
      IsConfigured = true;
      PABCSystem.PABCSystem.IsConsoleApplication = false;
      // The locale entries are added to __CONFIG__ before any __InitModule__ call runs, so they
      // are already present when the modules start.
      PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
      PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
      PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
      PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
      GraphABCHelper_implementation______.GraphABCHelper_implementation______.__InitModule__();
      GraphABC_implementation______.GraphABC_implementation______.__InitModule__();
    }
    /// <summary>
    /// String fields go back to "" on every call, but each table is created only when it is null. A
    /// second reset therefore keeps whatever earlier work wrote into existing tables.
    /// </summary>
    public static void ResetState()
    {
      sa = "";
      sb = "";
      sc = "";
      sd = "";
      se = "";
      sf = "";
      OutText = "";
      otmetka = "";
      z_zn = "";
      zn = "";
      prim = "";
      cc = "";
      pr1 = "";
      pr2 = "";
      pr3 = "";
      pr4 = "";
      pr5 = "";
      pr6 = "";
      pr7 = "";
      // The file variables are passed by ref, so TextFileInit acts on the static InputFile and
      // OutputFile fields themselves.
      PABCSystem.PABCSystem.TextFileInit(ref InputFile);
      PABCSystem.PABCSystem.TextFileInit(ref OutputFile);
      if (schet_rez is null) schet_rez = new ResultTextArray();
      if (otm_rez is null) otm_rez = new ResultMarkArray();
      if (otm_rezS is null) otm_rezS = new ResultMarkTextArray();
      if (tema is null) tema = new TextArray();
      if (prim1 is null) prim1 = new TextArray();
      if (otm is null) otm = new MarkArray();
    }
  }
  
  /// <summary>
  /// Declares no members, so applying it only marks its target.
  /// </summary>
  public class ProgramMarkAttribute : Attribute
    {}
}
namespace MathTrainer
{
  using System.Collections;
  using System;
  
  /// <summary>
  /// Результат расчета
  /// </summary>
  public sealed partial class ResultTextArray : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<string>
    { // класс с нулевой базой индексации
    
    /// <summary>
    /// Every slot is filled with "" rather than left null, so an unset entry reads, enumerates and
    /// compares as an empty string.
    /// </summary>
    public ResultTextArray() : base()
    {
      this.NullBasedArray = new string[UpperIndex];
      {
        int count = UpperIndex;
        System.Int32 i = 0;
        while (i < count)
          {
          this.NullBasedArray[i] = "";
          i++;
        }
      }
    }
    
    /// <summary>
    /// Array.Copy overwrites the "" fill of the new instance. Because strings are immutable, a
    /// later write to a slot of either table leaves the other table unchanged.
    /// </summary>
    public ResultTextArray Clone()
    {
      ResultTextArray copy = new ResultTextArray();
      System.Array.Copy(this.NullBasedArray, copy.NullBasedArray, UpperIndex);
      return copy;
    }
    #region Index Operator
    
    /// <summary>
    /// There is no setter: an assignment such as t[3] = "x" stores "x" straight into slot 3 through
    /// the returned reference.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal ref System.String this[int param]
    {
      get
      {
        // Indices run from 0 to UpperIndex-1, each the slot with the same number, as Run indexes
        // the table (schet-1). The slot is returned by reference, so it can be passed as ref. An
        // index below 0 or from UpperIndex up throws IndexOutOfRangeException.
        return ref NullBasedArray[param];
      }
    }
    #endregion  
    
    /// <summary>
    /// Enumeration walks the whole backing array from slot 0. Index 0 therefore comes first, and
    /// all UpperIndex slots are yielded, including ones never set.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      // The non-generic enumerator boxes nothing here, since the elements are strings; both
      // enumerators walk the same array in slot order.
      return this.NullBasedArray.GetEnumerator();
    }
    
    System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
    {
      return ((System.Collections.Generic.IEnumerable<string>)this.NullBasedArray).GetEnumerator();
    }
    
    /// <summary>
    /// Compares slot by slot with string ==, which is ordinal and case-sensitive, and returns false
    /// at the first differing slot. If either operand is null, reading its NullBasedArray throws
    /// NullReferenceException, so x == null throws instead of giving false.
    /// </summary>
    public static System.Boolean operator==(ResultTextArray a, ResultTextArray b)
    {
      System.Int32 i = 0;
      while (i < ResultTextArray.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return false;
        }
        i++;
      }
      return true;
    }
    
    /// <summary>
    /// Mirrors ==, returning true at the first differing slot, so for two non-null tables it always
    /// gives the opposite result. A null operand throws here too.
    /// </summary>
    public static System.Boolean operator!=(ResultTextArray a, ResultTextArray b)
    {
      System.Int32 i = 0;
      while (i < ResultTextArray.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return true;
        }
        i++;
      }
      return false;
    }
  }
  
  /// <summary>
  /// Результат расчета
  /// </summary>
  public sealed partial class ResultMarkArray : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<double>
    { // класс с нулевой базой индексации
    
    /// <summary>
    /// The doubles start at 0.0, so a mark that was never set reads as 0.
    /// </summary>
    public ResultMarkArray() : base()
    {
      this.NullBasedArray = new double[UpperIndex];
    }
    
    public ResultMarkArray Clone()
    {
      ResultMarkArray copy = new ResultMarkArray();
      System.Array.Copy(this.NullBasedArray, copy.NullBasedArray, UpperIndex);
      return copy;
    }
    #region Index Operator
    
    /// <summary>
    /// The indexer works by value, not by reference. Index 0 maps to slot -1 and throws
    /// IndexOutOfRangeException, while index UpperIndex is the last slot. For example, m[1] = 5
    /// stores 5 in NullBasedArray[0].
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal System.Double this[int param]
    {
      get
      {
        // 1-based: index 1 is slot 0.
        return NullBasedArray[param-1];
      }
      set
      {
        NullBasedArray[param-1] = value;
      }
    }
    #endregion  
    
    /// <summary>
    /// Enumeration starts at slot 0, so the first value yielded is the one stored at index 1.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      return this.NullBasedArray.GetEnumerator();
    }
    
    System.Collections.Generic.IEnumerator<double> System.Collections.Generic.IEnumerable<double>.GetEnumerator()
    {
      return ((System.Collections.Generic.IEnumerable<double>)this.NullBasedArray).GetEnumerator();
    }
    
    /// <summary>
    /// Uses double ==, so a table that holds NaN does not equal even its own clone, while 0.0 and
    /// -0.0 count as equal.
    /// </summary>
    public static System.Boolean operator==(ResultMarkArray a, ResultMarkArray b)
    {
      System.Int32 i = 0;
      while (i < ResultMarkArray.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return false;
        }
        i++;
      }
      return true;
    }
    
    public static System.Boolean operator!=(ResultMarkArray a, ResultMarkArray b)
    {
      System.Int32 i = 0;
      while (i < ResultMarkArray.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return true;
        }
        i++;
      }
      return false;
    }
  }
  
  /// <summary>
  /// Результат расчета
  /// </summary>
  public sealed partial class ResultMarkTextArray : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<string>
    { // класс с нулевой базой индексации
    
    /// <summary>
    /// Slots start as "" for the same reason as in ResultTextArray: so that no read, enumeration or
    /// comparison meets a null from an untouched slot.
    /// </summary>
    public ResultMarkTextArray() : base()
    {
      this.NullBasedArray = new string[UpperIndex];
      {
        int count = UpperIndex;
        System.Int32 i = 0;
        while (i < count)
          {
          this.NullBasedArray[i] = "";
          i++;
        }
      }
    }
    
    /// <summary>
    /// Copies all UpperIndex slots, so the new table starts with the same contents and later writes
    /// to one table leave the other unchanged.
    /// </summary>
    public ResultMarkTextArray Clone()
    {
      ResultMarkTextArray copy = new ResultMarkTextArray();
      System.Array.Copy(this.NullBasedArray, copy.NullBasedArray, UpperIndex);
      return copy;
    }
    #region Index Operator
    
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal ref System.String this[int param]
    {
      get
      {
        // Uses the same 0-based mapping as ResultTextArray, by reference: index 0 is slot 0.
        return ref NullBasedArray[param];
      }
    }
    #endregion  
    
    public System.Collections.IEnumerator GetEnumerator()
    {
      return this.NullBasedArray.GetEnumerator();
    }
    
    System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
    {
      return ((System.Collections.Generic.IEnumerable<string>)this.NullBasedArray).GetEnumerator();
    }
    
    /// <summary>
    /// Slot-by-slot ordinal comparison that stops at the first mismatch; a null operand throws
    /// NullReferenceException.
    /// </summary>
    public static System.Boolean operator==(ResultMarkTextArray a, ResultMarkTextArray b)
    {
      System.Int32 i = 0;
      while (i < ResultMarkTextArray.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return false;
        }
        i++;
      }
      return true;
    }
    
    public static System.Boolean operator!=(ResultMarkTextArray a, ResultMarkTextArray b)
    {
      System.Int32 i = 0;
      while (i < ResultMarkTextArray.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return true;
        }
        i++;
      }
      return false;
    }
  }
  
  public sealed partial class TextArray : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<string>
    { // класс с нулевой базой индексации
    
    /// <summary>
    /// Fills every slot with "", so an entry that was never set reads as an empty string rather
    /// than null.
    /// </summary>
    public TextArray() : base()
    {
      this.NullBasedArray = new string[UpperIndex];
      {
        int count = UpperIndex;
        System.Int32 i = 0;
        while (i < count)
          {
          this.NullBasedArray[i] = "";
          i++;
        }
      }
    }
    
    /// <summary>
    /// The clone holds the same strings in the same slots; assigning a new string through either
    /// table's indexer does not affect the other.
    /// </summary>
    public TextArray Clone()
    {
      TextArray copy = new TextArray();
      System.Array.Copy(this.NullBasedArray, copy.NullBasedArray, UpperIndex);
      return copy;
    }
    #region Index Operator
    
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal ref System.String this[int param]
    {
      get
      {
        // Uses the same 0-based mapping as ResultTextArray, by reference: index 0 is slot 0.
        return ref NullBasedArray[param];
      }
    }
    #endregion  
    
    public System.Collections.IEnumerator GetEnumerator()
    {
      return this.NullBasedArray.GetEnumerator();
    }
    
    System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
    {
      return ((System.Collections.Generic.IEnumerable<string>)this.NullBasedArray).GetEnumerator();
    }
    
    /// <summary>
    /// Equality requires every one of the UpperIndex slots to match; an unset "" slot matches only
    /// another "".
    /// </summary>
    public static System.Boolean operator==(TextArray a, TextArray b)
    {
      System.Int32 i = 0;
      while (i < TextArray.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return false;
        }
        i++;
      }
      return true;
    }
    
    public static System.Boolean operator!=(TextArray a, TextArray b)
    {
      System.Int32 i = 0;
      while (i < TextArray.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return true;
        }
        i++;
      }
      return false;
    }
  }
  
  public sealed partial class MarkArray : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<double>
    { // класс с нулевой базой индексации
    
    /// <summary>
    /// The size is the literal 151, not UpperIndex, so valid indices run from 0 to 150. The same
    /// literal also appears in Clone and both operators, and all of them must change together.
    /// </summary>
    public MarkArray() : base()
    {
      this.NullBasedArray = new double[151];
    }
    
    public MarkArray Clone()
    {
      MarkArray copy = new MarkArray();
      System.Array.Copy(this.NullBasedArray, copy.NullBasedArray, 151);
      return copy;
    }
    #region Index Operator
    
    /// <summary>
    /// The index is 0-based and works by value: m[150] is the last slot, and m[151] throws
    /// IndexOutOfRangeException.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal System.Double this[int param]
    {
      get
      {
        return NullBasedArray[param];
      }
      set
      {
        NullBasedArray[param] = value;
      }
    }
    #endregion  
    
    public System.Collections.IEnumerator GetEnumerator()
    {
      return this.NullBasedArray.GetEnumerator();
    }
    
    System.Collections.Generic.IEnumerator<double> System.Collections.Generic.IEnumerable<double>.GetEnumerator()
    {
      return ((System.Collections.Generic.IEnumerable<double>)this.NullBasedArray).GetEnumerator();
    }
    
    public static System.Boolean operator==(MarkArray a, MarkArray b)
    {
      System.Int32 i = 0;
      // Walks all 151 slots, so marks that were never set take part in the comparison as 0.
      while (i < 151)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return false;
        }
        i++;
      }
      return true;
    }
    
    public static System.Boolean operator!=(MarkArray a, MarkArray b)
    {
      System.Int32 i = 0;
      while (i < 151)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return true;
        }
        i++;
      }
      return false;
    }
  }
  
  public sealed partial class MenuLabels : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<string>
    { // класс с нулевой базой индексации
    
    /// <summary>
    /// Labels start as "", so a menu entry that was never assigned reads as an empty string.
    /// </summary>
    public MenuLabels() : base()
    {
      this.NullBasedArray = new string[UpperIndex];
      {
        int count = UpperIndex;
        System.Int32 i = 0;
        while (i < count)
          {
          this.NullBasedArray[i] = "";
          i++;
        }
      }
    }
    
    public MenuLabels Clone()
    {
      MenuLabels copy = new MenuLabels();
      System.Array.Copy(this.NullBasedArray, copy.NullBasedArray, UpperIndex);
      return copy;
    }
    #region Index Operator
    
    /// <summary>
    /// The index is 1-based and works by value: labels[1] reads slot 0, and labels[0] throws
    /// IndexOutOfRangeException.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal System.String this[int param]
    {
      get
      {
        // 1-based: index 1 is slot 0.
        return NullBasedArray[param-1];
      }
      set
      {
        NullBasedArray[param-1] = value;
      }
    }
    #endregion  
    
    /// <summary>
    /// The enumerator yields the raw slots, so the first label produced is the one stored at index
    /// 1.
    /// </summary>
    public System.Collections.IEnumerator GetEnumerator()
    {
      return this.NullBasedArray.GetEnumerator();
    }
    
    System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
    {
      return ((System.Collections.Generic.IEnumerable<string>)this.NullBasedArray).GetEnumerator();
    }
    
    /// <summary>
    /// Two label sets are equal only if all UpperIndex entries match exactly, case included.
    /// </summary>
    public static System.Boolean operator==(MenuLabels a, MenuLabels b)
    {
      System.Int32 i = 0;
      while (i < MenuLabels.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return false;
        }
        i++;
      }
      return true;
    }
    
    public static System.Boolean operator!=(MenuLabels a, MenuLabels b)
    {
      System.Int32 i = 0;
      while (i < MenuLabels.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return true;
        }
        i++;
      }
      return false;
    }
  }
  
  public sealed partial class PeriodMenuLabels : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<string>
    { // класс с нулевой базой индексации
    
    /// <summary>
    /// Slots start as "" so that the indexer, enumeration and the operators never meet a null from
    /// an entry that was never assigned.
    /// </summary>
    public PeriodMenuLabels() : base()
    {
      this.NullBasedArray = new string[UpperIndex];
      {
        int count = UpperIndex;
        System.Int32 i = 0;
        while (i < count)
          {
          this.NullBasedArray[i] = "";
          i++;
        }
      }
    }
    
    public PeriodMenuLabels Clone()
    {
      PeriodMenuLabels copy = new PeriodMenuLabels();
      System.Array.Copy(this.NullBasedArray, copy.NullBasedArray, UpperIndex);
      return copy;
    }
    #region Index Operator
    
    /// <summary>
    /// The index is 1-based, like MenuLabels: index k reads slot k-1, so valid indices run from 1
    /// to UpperIndex.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("index")]
    internal System.String this[int param]
    {
      get
      {
        // 1-based: index 1 is slot 0.
        return NullBasedArray[param-1];
      }
      set
      {
        NullBasedArray[param-1] = value;
      }
    }
    #endregion  
    
    public System.Collections.IEnumerator GetEnumerator()
    {
      return this.NullBasedArray.GetEnumerator();
    }
    
    System.Collections.Generic.IEnumerator<string> System.Collections.Generic.IEnumerable<string>.GetEnumerator()
    {
      return ((System.Collections.Generic.IEnumerable<string>)this.NullBasedArray).GetEnumerator();
    }
    
    /// <summary>
    /// Stops at the first differing entry; a null operand throws NullReferenceException rather than
    /// comparing unequal.
    /// </summary>
    public static System.Boolean operator==(PeriodMenuLabels a, PeriodMenuLabels b)
    {
      System.Int32 i = 0;
      while (i < PeriodMenuLabels.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return false;
        }
        i++;
      }
      return true;
    }
    
    /// <summary>
    /// Returns true at the first differing entry and false only when all UpperIndex entries match.
    /// </summary>
    public static System.Boolean operator!=(PeriodMenuLabels a, PeriodMenuLabels b)
    {
      System.Int32 i = 0;
      while (i < PeriodMenuLabels.UpperIndex)
        {
        if (!(a.NullBasedArray[i] == b.NullBasedArray[i]))
          {
          return true;
        }
        i++;
      }
      return false;
    }
  }
}
