/*
 * Declares the small data shapes the translator passes around: each class is sealed, with internal
 * fields named _1, _2 and sometimes _3, and a constructor that stores its arguments as given.
 * Classes ending in List are singly linked cells whose _1 is the element and _2 the rest, with a
 * null reference as the empty list. The other classes bundle two or three values in one object, as
 * Main reads a parse result through _1 and _2. The Cell classes box one value. No field is
 * readonly and none of the classes overrides Equals or GetHashCode, so instances compare by
 * reference.
 */
using System;

namespace q
{
	/// <summary>
	/// Holds a single reference to a FunList list head; a null field stands for an empty list.
	/// </summary>
	internal sealed class FunListCell
	{
		/// <summary>
		/// Not readonly, so every holder of the same cell sees a later reassignment of the head.
		/// </summary>
		internal FunList _1;
		internal FunListCell(FunList _1)
		{
			this._1 = _1;
		}
	}

	/// <summary>
	/// Mutable box for one bool; any code holding the same instance observes writes to _1.
	/// </summary>
	internal sealed class BoolCell
	{
		internal bool _1;
		internal BoolCell(bool _1)
		{
			this._1 = _1;
		}
	}

	/// <summary>
	/// Main wraps the line number of the first unparsed token in one of these when it reports a
	/// parse error.
	/// </summary>
	internal sealed class IntCell
	{
		internal int _1;
		internal IntCell(int _1)
		{
			this._1 = _1;
		}
	}

	/// <summary>
	/// Second level of wrapping: _1 itself can be swapped for another IntCell.
	/// </summary>
	internal sealed class IntCellCell
	{
		internal IntCell _1;
		internal IntCellCell(IntCell _1)
		{
			this._1 = _1;
		}
	}

	/// <summary>
	/// A null _2 ends the list; prepending a node stores the old list by reference, so the tail is
	/// shared rather than copied.
	/// </summary>
	internal sealed class FunList
	{
		internal Fun _1;
		internal FunList _2;
		internal FunList(Fun _1, FunList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Pairs a bool with a Slice; the Slice sits in _2 here and in each of the other classes whose
	/// names end in AndSlice.
	/// </summary>
	internal sealed class SignAndSlice
	{
		internal bool _1;
		internal Slice _2;
		internal SignAndSlice(bool _1, Slice _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class IntAndSlice
	{
		internal int _1;
		internal Slice _2;
		internal IntAndSlice(int _1, Slice _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class RealAndSlice
	{
		internal double _1;
		internal Slice _2;
		internal RealAndSlice(double _1, Slice _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Like DataAndTokens, carries a value in _1 together with a TokenList in _2.
	/// </summary>
	internal sealed class NameAndTokens
	{
		internal string _1;
		internal TokenList _2;
		internal NameAndTokens(string _1, TokenList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class DataAndTokens
	{
		internal Data _1;
		internal TokenList _2;
		internal DataAndTokens(Data _1, TokenList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Main builds one from the arguments before the input path, prepending from the end so the
	/// head holds the first argument.
	/// </summary>
	internal sealed class StringList
	{
		internal string _1;
		internal StringList _2;
		internal StringList(string _1, StringList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class CharList
	{
		internal char _1;
		internal CharList _2;
		internal CharList(char _1, CharList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class CharAndSlice
	{
		internal char _1;
		internal Slice _2;
		internal CharAndSlice(char _1, Slice _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class DataList
	{
		internal Data _1;
		internal DataList _2;
		internal DataList(Data _1, DataList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of Binder entries, each pairing a string with two ints.
	/// </summary>
	internal sealed class BinderList
	{
		internal Binder _1;
		internal BinderList _2;
		internal BinderList(Binder _1, BinderList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// The IntPair in _2 is kept by reference, so Binders built from the same IntPair share it.
	/// </summary>
	internal sealed class Binder
	{
		internal string _1;
		internal IntPair _2;
		internal Binder(string _1, IntPair _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class IntPair
	{
		internal int _1;
		internal int _2;
		internal IntPair(int _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Linked list of string pairs held as StringPair nodes.
	/// </summary>
	internal sealed class OptionList
	{
		internal StringPair _1;
		internal OptionList _2;
		internal OptionList(StringPair _1, OptionList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// In an OptionList entry, Main compares _1 against "-o" and takes _2 as that option's value.
	/// </summary>
	internal sealed class StringPair
	{
		internal string _1;
		internal string _2;
		internal StringPair(string _1, string _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Pairs a char with an int; SignAndPosition does the same for a bool.
	/// </summary>
	internal sealed class CharAndPosition
	{
		internal char _1;
		internal int _2;
		internal CharAndPosition(char _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// List of string lists: each node's _1 is itself a StringList chain.
	/// </summary>
	internal sealed class StringListList
	{
		internal StringList _1;
		internal StringListList _2;
		internal StringListList(StringList _1, StringListList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class StringListPair
	{
		internal StringList _1;
		internal StringList _2;
		internal StringListPair(StringList _1, StringList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class SliceList
	{
		internal Slice _1;
		internal SliceList _2;
		internal SliceList(Slice _1, SliceList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class LineList
	{
		internal NumberedLine _1;
		internal LineList _2;
		internal LineList(NumberedLine _1, LineList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// _1 is the line's text and _2 its number, counted from 1 when Main builds it.
	/// </summary>
	internal sealed class NumberedLine
	{
		internal Slice _1;
		internal int _2;
		internal NumberedLine(Slice _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class TokenList
	{
		internal LineToken _1;
		internal TokenList _2;
		internal TokenList(LineToken _1, TokenList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// _2 is the line number Main reports when parsing stops early at this token.
	/// </summary>
	internal sealed class LineToken
	{
		internal Data _1;
		internal int _2;
		internal LineToken(Data _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class IntList
	{
		internal int _1;
		internal IntList _2;
		internal IntList(int _1, IntList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// Main treats a non-null _2 as unconsumed input and stops with an error at the line of its
	/// first token.
	/// </summary>
	internal sealed class DataListAndTokens
	{
		internal DataList _1;
		internal TokenList _2;
		internal DataListAndTokens(DataList _1, TokenList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class StringAndOptions
	{
		internal string _1;
		internal OptionList _2;
		internal StringAndOptions(string _1, OptionList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// List of BinderList lists, giving two levels of linked nesting.
	/// </summary>
	internal sealed class BinderListList
	{
		internal BinderList _1;
		internal BinderListList _2;
		internal BinderListList(BinderList _1, BinderListList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class BoolList
	{
		internal bool _1;
		internal BoolList _2;
		internal BoolList(bool _1, BoolList _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class SignAndPosition
	{
		internal bool _1;
		internal int _2;
		internal SignAndPosition(bool _1, int _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class SlicePair
	{
		internal Slice _1;
		internal Slice _2;
		internal SlicePair(Slice _1, Slice _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	internal sealed class DataAndSlice
	{
		internal Data _1;
		internal Slice _2;
		internal DataAndSlice(Data _1, Slice _2)
		{
			this._1 = _1;
			this._2 = _2;
		}
	}

	/// <summary>
	/// A string with two ints; Main creates one over the whole input as (text, 0, text.Length)
	/// before splitting it into lines.
	/// </summary>
	internal sealed class Slice
	{
		internal string _1;
		internal int _2;
		internal int _3;
		internal Slice(string _1, int _2, int _3)
		{
			this._1 = _1;
			this._2 = _2;
			this._3 = _3;
		}
	}

	/// <summary>
	/// Groups two strings with an Exception in _2; the constructor does no checks, so _2 may be
	/// null.
	/// </summary>
	internal sealed class IoInfo
	{
		internal string _1;
		internal Exception _2;
		internal string _3;
		internal IoInfo(string _1, Exception _2, string _3)
		{
			this._1 = _1;
			this._2 = _2;
			this._3 = _3;
		}
	}

	/// <summary>
	/// Holds a bool with two strings; as with every class here, nothing keeps the fields consistent
	/// with each other after construction.
	/// </summary>
	internal sealed class PathParts
	{
		internal bool _1;
		internal string _2;
		internal string _3;
		internal PathParts(bool _1, string _2, string _3)
		{
			this._1 = _1;
			this._2 = _2;
			this._3 = _3;
		}
	}
}
