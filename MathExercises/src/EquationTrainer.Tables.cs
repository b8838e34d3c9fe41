/*
 * Runs one-time runtime setup and holds the fixed-size tables behind EquationTrainer's static
 * state. Initialize configures PABCSystem and starts its modules, and ResetState then blanks the
 * text fields, reinitializes KeyFile and ReportFile, and creates any of the six tables that is
 * still null. Each table class wraps a single array. MarkValues is indexed 0..200 directly, while
 * the others map indices 1..UpperIndex onto slots 0..UpperIndex-1. Every table offers Clone,
 * enumeration over all slots, and slot-by-slot == and != operators.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Numerics;

namespace MathExercises
{
	public partial class EquationTrainer
	{
		/// <summary>
		/// Later calls do nothing while IsInitialized is true.
		/// </summary>
		public static void Initialize()
		{
			if (!IsInitialized)
			{
				IsInitialized = true;
				// The console flag and both locale entries are set before any module init runs,
				// and only on the first pass through this guard.
				PABCSystem.PABCSystem.IsConsoleApplication = false;
				PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
				PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
				// Module inits run in a fixed order: the system module first, then extensions,
				// then the graphics helper before the graphics module itself.
				PABCSystem_implementation______.PABCSystem_implementation______.__InitModule__();
				PABCExtensions_implementation______.PABCExtensions_implementation______.__InitModule__();
				GraphABCHelper_implementation______.GraphABCHelper_implementation______.__InitModule__();
				GraphABC_implementation______.GraphABC_implementation______.__InitModule__();
			}
		}
		
		/// <summary>
		/// Returns the session to a blank state. Every text field becomes the empty string, and
		/// both files go through TextFileInit, which takes them by ref so it can assign the fields
		/// themselves.
		/// </summary>
		public static void ResetState()
		{
			FirstText = "";
			SecondText = "";
			ThirdText = "";
			FourthText = "";
			ResultText = "";
			Mark = "";
			CorrectAnswerText = "";
			AnswerInput = "";
			prim = "";
			QuestionNumberText = "";
			PABCSystem.PABCSystem.TextFileInit(ref KeyFile);
			PABCSystem.PABCSystem.TextFileInit(ref ReportFile);
			// Casting to object makes this a plain reference null check, so the table's own ==
			// operator, which reads both operands' arrays, is not used here. A table that already
			// exists is kept with its contents; only null ones are created.
			if ((object)schet_rez == null) schet_rez = new ResultTable(); 
			if ((object)otm_rez == null) otm_rez = new ResultValues(); 
			if ((object)otm_rezS == null) otm_rezS = new ResultSymbols(); 
			if ((object)tema == null) tema = new TopicStrings(); 
			if ((object)prim1 == null) prim1 = new TopicStrings(); 
			if ((object)otm == null) otm = new MarkValues(); 
		}
	}
	/// <summary>
	/// Carries no data, so code that looks for it can only test whether a target bears it.
	/// </summary>
	public class SessionMarkerAttribute : Attribute
	{
	}
}
namespace MathExercises
{
	public sealed partial class ResultTable : IEnumerable, System.Collections.Generic.IEnumerable<string>
	{
		/// <summary>
		/// Every slot starts as the empty string, so reading a slot that was never set returns ""
		/// rather than null.
		/// </summary>
		public ResultTable()
		{
			NullBasedArray = new System.String [UpperIndex];
			for (int i = 0; i < UpperIndex; i++)
				NullBasedArray[i] = "";
		}
		/// <summary>
		/// Builds a fresh table and copies all UpperIndex slots into it. Later assignments to
		/// either table leave the other unchanged.
		/// </summary>
		public ResultTable Clone()
		{
			ResultTable copy = new ResultTable();
			Array.Copy(NullBasedArray, copy.NullBasedArray, UpperIndex);
			return copy;
		}
		/// <summary>
		/// IndexerName changes the indexer's metadata name from Item to index; C# callers still use
		/// brackets. Indices are 1-based: t[1] is slot 0 and t[UpperIndex] is the last slot, while
		/// t[0] or t[UpperIndex+1] throws IndexOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal System.String this[System.Int32 param]
		{
			get { return NullBasedArray[param - 1]; }
			set { NullBasedArray[param - 1] = value; }
		}
		/// <summary>
		/// Both enumerators walk the whole array in slot order, including slots still holding "". A
		/// foreach therefore yields exactly UpperIndex items.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		public IEnumerator<System.String> GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<System.String>)NullBasedArray).GetEnumerator();
		}
		/// <summary>
		/// Compares slot by slot using string value equality and stops at the first mismatch. Both
		/// operands have their arrays read, so both must be non-null.
		/// </summary>
		public static bool operator == (ResultTable left, ResultTable right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return false;
			return true;
		}
		/// <summary>
		/// Mirrors ==, returning true at the first differing slot, so for any two tables exactly
		/// one of the operators is true.
		/// </summary>
		public static bool operator != (ResultTable left, ResultTable right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return true;
			return false;
		}
	}
	public sealed partial class ResultValues : IEnumerable, System.Collections.Generic.IEnumerable<double>
	{
		/// <summary>
		/// No fill loop is needed, because a new double array already holds 0.0 in every slot.
		/// </summary>
		public ResultValues() => NullBasedArray = new System.Double [UpperIndex];
		public ResultValues Clone()
		{
			ResultValues copy = new ResultValues();
			Array.Copy(NullBasedArray, copy.NullBasedArray, UpperIndex);
			return copy;
		}
		/// <summary>
		/// Same 1-based mapping as the string tables: v[3] = 2.5 stores into slot 2.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal System.Double this[System.Int32 param]
		{
			get { return NullBasedArray[param - 1]; }
			set { NullBasedArray[param - 1] = value; }
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		public IEnumerator<System.Double> GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<System.Double>)NullBasedArray).GetEnumerator();
		}
		/// <summary>
		/// Each slot is tested with !(a == b), so a NaN counts as a difference. Two tables that
		/// both hold NaN at index 1 give == false and != true.
		/// </summary>
		public static bool operator == (ResultValues left, ResultValues right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (!(left.NullBasedArray[i] == right.NullBasedArray[i]))
					return false;
			return true;
		}
		public static bool operator != (ResultValues left, ResultValues right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (!(left.NullBasedArray[i] == right.NullBasedArray[i]))
					return true;
			return false;
		}
	}
	public sealed partial class ResultSymbols : IEnumerable, System.Collections.Generic.IEnumerable<string>
	{
		/// <summary>
		/// Same layout and rules as ResultTable: a 1-based indexer over UpperIndex slots, each
		/// starting as "".
		/// </summary>
		public ResultSymbols()
		{
			NullBasedArray = new System.String [UpperIndex];
			for (int i = 0; i < UpperIndex; i++)
				NullBasedArray[i] = "";
		}
		public ResultSymbols Clone()
		{
			ResultSymbols copy = new ResultSymbols();
			Array.Copy(NullBasedArray, copy.NullBasedArray, UpperIndex);
			return copy;
		}
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal System.String this[System.Int32 param]
		{
			get { return NullBasedArray[param - 1]; }
			set { NullBasedArray[param - 1] = value; }
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		public IEnumerator<System.String> GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<System.String>)NullBasedArray).GetEnumerator();
		}
		public static bool operator == (ResultSymbols left, ResultSymbols right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return false;
			return true;
		}
		public static bool operator != (ResultSymbols left, ResultSymbols right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return true;
			return false;
		}
	}
	public sealed partial class TopicStrings : IEnumerable, System.Collections.Generic.IEnumerable<string>
	{
		/// <summary>
		/// ResetState creates tema and prim1 as separate instances of this type. Assigning one to
		/// the other would share a single array, while Clone gives an independent copy.
		/// </summary>
		public TopicStrings()
		{
			NullBasedArray = new System.String [UpperIndex];
			for (int i = 0; i < UpperIndex; i++)
				NullBasedArray[i] = "";
		}
		public TopicStrings Clone()
		{
			TopicStrings copy = new TopicStrings();
			Array.Copy(NullBasedArray, copy.NullBasedArray, UpperIndex);
			return copy;
		}
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal System.String this[System.Int32 param]
		{
			get { return NullBasedArray[param - 1]; }
			set { NullBasedArray[param - 1] = value; }
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		public IEnumerator<System.String> GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<System.String>)NullBasedArray).GetEnumerator();
		}
		public static bool operator == (TopicStrings left, TopicStrings right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return false;
			return true;
		}
		public static bool operator != (TopicStrings left, TopicStrings right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return true;
			return false;
		}
	}
	public sealed partial class MarkValues : IEnumerable, System.Collections.Generic.IEnumerable<double>
	{
		/// <summary>
		/// Unlike the other tables, the size is a fixed 201 slots rather than UpperIndex, and every
		/// slot starts at 0.0.
		/// </summary>
		public MarkValues() => NullBasedArray = new System.Double [201];
		public MarkValues Clone()
		{
			MarkValues copy = new MarkValues();
			Array.Copy(NullBasedArray, copy.NullBasedArray, 201);
			return copy;
		}
		/// <summary>
		/// Indexing is zero-based with no offset: m[0] is slot 0 and m[200] is the last slot, while
		/// m[201] or m[-1] throws IndexOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal System.Double this[System.Int32 param]
		{
			get { return NullBasedArray[param]; }
			set { NullBasedArray[param] = value; }
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		public IEnumerator<System.Double> GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<System.Double>)NullBasedArray).GetEnumerator();
		}
		/// <summary>
		/// Applies the same NaN rule as ResultValues, and the loop covers all 201 slots.
		/// </summary>
		public static bool operator == (MarkValues left, MarkValues right)
		{
			for(int i = 0; i < 201; i++)
				if (!(left.NullBasedArray[i] == right.NullBasedArray[i]))
					return false;
			return true;
		}
		public static bool operator != (MarkValues left, MarkValues right)
		{
			for(int i = 0; i < 201; i++)
				if (!(left.NullBasedArray[i] == right.NullBasedArray[i]))
					return true;
			return false;
		}
	}
	public sealed partial class MenuLabels : IEnumerable, System.Collections.Generic.IEnumerable<string>
	{
		/// <summary>
		/// Same 1-based, ""-filled layout as ResultTable, sized by UpperIndex.
		/// </summary>
		public MenuLabels()
		{
			NullBasedArray = new System.String [UpperIndex];
			for (int i = 0; i < UpperIndex; i++)
				NullBasedArray[i] = "";
		}
		public MenuLabels Clone()
		{
			MenuLabels copy = new MenuLabels();
			Array.Copy(NullBasedArray, copy.NullBasedArray, UpperIndex);
			return copy;
		}
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal System.String this[System.Int32 param]
		{
			get { return NullBasedArray[param - 1]; }
			set { NullBasedArray[param - 1] = value; }
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		public IEnumerator<System.String> GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<System.String>)NullBasedArray).GetEnumerator();
		}
		/// <summary>
		/// Slot-by-slot value comparison with an early exit; != below is its exact negation.
		/// </summary>
		public static bool operator == (MenuLabels left, MenuLabels right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return false;
			return true;
		}
		public static bool operator != (MenuLabels left, MenuLabels right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return true;
			return false;
		}
	}
	public sealed partial class ChoiceLabels : IEnumerable, System.Collections.Generic.IEnumerable<string>
	{
		/// <summary>
		/// Same 1-based, ""-filled layout as ResultTable. Clone and the operators follow the same
		/// rules.
		/// </summary>
		public ChoiceLabels()
		{
			NullBasedArray = new System.String [UpperIndex];
			for (int i = 0; i < UpperIndex; i++)
				NullBasedArray[i] = "";
		}
		public ChoiceLabels Clone()
		{
			ChoiceLabels copy = new ChoiceLabels();
			Array.Copy(NullBasedArray, copy.NullBasedArray, UpperIndex);
			return copy;
		}
		[System.Runtime.CompilerServices.IndexerName("index")]
		internal System.String this[System.Int32 param]
		{
			get { return NullBasedArray[param - 1]; }
			set { NullBasedArray[param - 1] = value; }
		}
		IEnumerator IEnumerable.GetEnumerator()
		{
			return NullBasedArray.GetEnumerator();
		}
		public IEnumerator<System.String> GetEnumerator()
		{
			return ((System.Collections.Generic.IEnumerable<System.String>)NullBasedArray).GetEnumerator();
		}
		/// <summary>
		/// Stops at the first slot whose strings differ, so two fresh instances compare equal
		/// because every slot holds "".
		/// </summary>
		public static bool operator == (ChoiceLabels left, ChoiceLabels right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return false;
			return true;
		}
		public static bool operator != (ChoiceLabels left, ChoiceLabels right)
		{
			for(int i = 0; i < UpperIndex; i++)
				if (left.NullBasedArray[i] != right.NullBasedArray[i])
					return true;
			return false;
		}
	}
}
