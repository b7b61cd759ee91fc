/*
 * Gives a family of function objects that share one virtual interface, Fun, so callers can pass
 * behaviour around and invoke it later through whichever method the object overrides. Builtins
 * supplies string and slice helpers. Here a Slice is a (text, start, length) triple and a CharList
 * is a chain through _2 that ends in null. Small predicate classes test single chars or strings,
 * and Not and EqualsName wrap another Fun. The Clos_ classes capture five values at construction
 * and pass them, with a term given at call time, to Globals.RenderNode or Globals.RenderLine. Data
 * and its subclasses are tagged values whose con field tells readers which subclass to cast to.
 */
namespace q {
  /// <summary>
  /// Every method here runs throw null, which throws NullReferenceException. A subclass therefore
  /// answers only the calls it overrides, and any other call on it fails at run time.
  /// </summary>
  internal class Fun {
    internal Fun() {}
    internal virtual bool Same(string s, string @as) { throw null; }
    internal virtual string TextOf(Slice s) { throw null; }
    internal virtual string Implode(CharList s) { throw null; }
    internal virtual CharAndPosition CharAt(int s) { throw null; }
    internal virtual CharAndSlice Next(Slice s) { throw null; }
    internal virtual bool TestChar(char s) { throw null; }
    internal virtual bool TestString(string s) { throw null; }
    internal virtual bool TestPair(StringPair s) { throw null; }
    internal virtual void Run(Fun s) { throw null; }
    internal virtual bool TestNode(Data s) { throw null; }
    internal virtual string MapString(string s) { throw null; }
    internal virtual string Text(Data s) { throw null; }
    internal virtual StringList Pieces(Data s) { throw null; }
    internal virtual OptionList Abort() { throw null; }
    internal virtual Data ToData(Slice s) { throw null; }
  }
  /// <summary>
  /// Holds no state, so one instance can serve as comparer, slice reader, char test, node test,
  /// name mapper, rendering entry point and slice wrapper all at once.
  /// </summary>
  internal sealed class Builtins : Fun {
    internal Builtins() {}
    internal override sealed bool Same(string left, string right) {
      // Ordinal, case-sensitive comparison. A null left argument throws NullReferenceException,
      // while a null right argument just gives false.
      return left.Equals(right);
    }
    internal override sealed string TextOf(Slice slice) {
      string text = slice._1;
      int start = slice._2;
      int length = slice._3;
      // Cuts a new string out of the text, for example ("hello", 1, 3) gives "ell". Substring
      // throws ArgumentOutOfRangeException if start or start plus length falls outside the text.
      string part = text.Substring(start, length);
      return part;
    }
    internal override sealed string Implode(CharList chars) {
      // A null CharList is the empty list and yields "".
      bool isEmpty = chars == null;
      string result = "";
      if (!isEmpty) {
        // A one-element list skips the StringBuilder and converts its single char directly, so
        // ['x'] gives "x".
        bool isSingle = chars._2 == null;
        if (!isSingle) {
          System.Text.StringBuilder builder = new System.Text.StringBuilder();
          // Walks the chain through _2 until it reaches null, appending each char in order, so
          // ['a', 'b', 'c'] gives "abc".
          while (true) {
            isEmpty = chars == null;
            if (isEmpty) {
              break;
            }
            builder.Append(chars._1);
            chars = chars._2;
          }
          result = builder.ToString();
          return result;
        }
        result = char.ToString(chars._1);
        return result;
      }
      return result;
    }
    internal override sealed CharAndSlice Next(Slice slice) {
      int remaining = slice._3;
      // A zero-length slice is used up and yields null without reading the text, so null marks the
      // end of a scan.
      if (remaining == 0) {
        return null;
      }
      string text = slice._1;
      int position = slice._2;
      // Reads the char at start and returns it with a slice that starts one later and is one
      // shorter. For example ("abc", 1, 2) yields 'b' and ("abc", 2, 1). Only the indices move;
      // the text itself is passed along unchanged.
      char current = text[position];
      position = position + 1;
      remaining = remaining - 1;
      CharAndSlice result = new CharAndSlice(current, new Slice(text, position, remaining));
      return result;
    }
    /// <summary>
    /// Compares against the marker char in Globals.Separator, which is set somewhere else.
    /// </summary>
    internal override sealed bool TestChar(char c) {
      bool matches = c == Globals.Separator;
      return matches;
    }
    /// <summary>
    /// True only for a tag-2 node holding exactly one item, where that item is a tag-0 head with no
    /// arguments whose name is "dummy" or maps through BaseName to "meta-wildcard". The single-item check
    /// comes before the BaseName call.
    /// </summary>
    internal override sealed bool TestNode(Data term) {
      if (term.con == 2) {
        // The cast trusts con. A value tagged 2 must really be a GroupData, and a tag-0 item must
        // be a TagData, or the cast throws InvalidCastException.
        GroupData node = (GroupData)term;
        DataList items = node._1;
        bool isEmpty = items == null;
        if (!isEmpty) {
          term = items._1;
          if (term.con == 0) {
            TagData head = (TagData)term;
            string name = head._1;
            DataList arguments = head._2;
            bool isDummy = name.Equals("dummy");
            if (!isDummy) {
              if (arguments != null) {
                return false;
              }
              if (items._2 != null) {
                return false;
              }
              // The name is normalised only after the shape checks pass, so terms that fail the
              // checks never reach BaseName.
              name = Globals.BaseName(name);
              return name.Equals("meta-wildcard");
            }
            if (arguments != null) {
              return false;
            }
            if (items._2 != null) {
              return false;
            }
            // "dummy" is still accepted so older input works, but it writes a warning to
            // Globals.StdErr each time it is matched. It is compared raw, without going through BaseName.
            Globals.Print(Globals.StdErr, "dummy is deprecated\n");
            return true;
          }
          return false;
        }
        return false;
      }
      return false;
    }
    internal override sealed string MapString(string name) {
      // Strips at most one leading underscore. Only the first char is tested, and if it is '_' the
      // rest of the list is turned back into a string, so "_tmp" becomes "tmp" and "__tmp" becomes
      // "_tmp". Any other name is returned as the same string object it came in as.
      CharList chars = Globals.ToChars(name);
      bool isEmpty = chars == null;
      if (!isEmpty) {
        if (chars._1 == '_') {
          return Globals.FromChars(chars._2);
        }
        return name;
      }
      // Reached only when ToChars gives a null list, that is, no chars at all.
      return "";
    }
    /// <summary>
    /// Wraps the term in a one-element list and starts Render with a null first argument and false.
    /// </summary>
    internal override sealed StringList Pieces(Data term) {
      DataList items = new DataList(term, null);
      StringList result = Globals.Render(null, false, items);
      return result;
    }
    internal override sealed Data ToData(Slice slice) {
      // Keeps the whole text plus start and length in a SliceData tagged 5. No substring is cut
      // out here, which is the difference from Identifiers.ToData.
      Data result = new SliceData(slice._1, slice._2, slice._3, 5);
      return result;
    }
  }
  /// <summary>
  /// This closure and the ones like it capture the arguments for Globals.RenderNode so the term can be
  /// supplied later. Watch the order: this group passes _4 and then _5, while the Clos_ac group
  /// passes _5 and then _4. Check the field order before merging any two classes.
  /// </summary>
  internal sealed class Clos_aa : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    /// <summary>
    /// Stores the five arguments as given and checks nothing, so a null BinderList or StringList
    /// reaches RenderNode unchanged.
    /// </summary>
    internal Clos_aa(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      // The third field is passed fifth, after the bool _4 and the list _5. For example,
      // Clos_aa(a, b, c, d, e).Pieces(t) calls RenderNode(a, b, d, e, c, t).
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same fields, constructor order and forwarding as Clos_aa, so Clos_ab(a, b, c, d, e) makes the
  /// same RenderNode call as Clos_aa(a, b, c, d, e) for the same term.
  /// </summary>
  internal sealed class Clos_ab : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_ab(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// The constructor takes the list fourth and the bool fifth, the reverse of Clos_aa. A caller
  /// moving between the two groups must swap those two constructor arguments.
  /// </summary>
  internal sealed class Clos_ac : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    /// <summary>
    /// Here _4 is the record and _5 is the bool, so RenderNode gets (_1, _2, _5, _4, _3). The argument
    /// order ends up the same as in Clos_aa even though the fields are laid out differently.
    /// </summary>
    internal Clos_ac(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      // For example, Clos_ac(a, b, c, d, e).Pieces(t) calls RenderNode(a, b, e, d, c, t).
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_ac: the StringList goes fourth and the bool
  /// fifth.
  /// </summary>
  internal sealed class Clos_ad : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_ad(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_ac.
  /// </summary>
  internal sealed class Clos_ae : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_ae(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_ac.
  /// </summary>
  internal sealed class Clos_af : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_af(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_ac.
  /// </summary>
  internal sealed class Clos_ag : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_ag(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_ac.
  /// </summary>
  internal sealed class Clos_ah : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_ah(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_ac, and like the others it overrides only
  /// Pieces.
  /// </summary>
  internal sealed class Clos_ai : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_ai(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class IsLineEnd : Fun {
    internal IsLineEnd() {}
    internal override sealed bool TestChar(char c) {
      bool isNewline = c == '\n';
      // '\n' and '\r' are accepted separately, so a "\r\n" pair matches twice, once for each char.
      return isNewline || c == '\r';
    }
  }
  internal sealed class IsQuote : Fun {
    internal IsQuote() {}
    internal override sealed bool TestChar(char c) {
      // Only the double quote counts; an apostrophe does not match.
      bool isQuote = c == '"';
      return isQuote;
    }
  }
  /// <summary>
  /// Overrides none of Fun's members, so any method called on it throws NullReferenceException just
  /// as Fun's own methods do.
  /// </summary>
  internal sealed class NoAction : Fun {
    internal NoAction() {}
  }
  internal sealed class Usage : Fun {
    internal Usage() {}
    /// <summary>
    /// The answer to a bad command line: writes the usage line to Globals.StdErr and exits with code 1.
    /// </summary>
    internal override sealed OptionList Abort() {
      Globals.Print(Globals.StdErr, "Usage: tm2elf [-v] [-o OUTPUT] INPUT.tm\n");
      // Environment.Exit ends the process, so in a normal run the null below is not handed back.
      // The OptionList return type only lets this object fill the Abort slot.
      System.Environment.Exit(1);
      return null;
    }
  }
  internal sealed class IsNotHash : Fun {
    internal IsNotHash() {}
    /// <summary>
    /// The opposite of IsHash: true for every char except '#'.
    /// </summary>
    internal override sealed bool TestChar(char c) {
      bool isHash = c == '#';
      if (isHash) {
        return false;
      }
      return true;
    }
  }
  /// <summary>
  /// Hands out the chars of _1 one at a time by index, with _2 as the exclusive end, so a cursor
  /// can cover just a prefix of the string. The cursor keeps no position of its own: each call
  /// takes a position and returns the next one.
  /// </summary>
  internal sealed class StringCursor : Fun {
    internal string _1;
    internal int _2;
    internal StringCursor(string _1, int _2) {
      this._1 = _1;
      this._2 = _2;
    }
    internal override sealed CharAndPosition CharAt(int position) {
      string text = _1;
      int length = _2;
      // Any position at or past _2 yields null. For example, with ("ab", 2), CharAt(0) gives ('a',
      // 1), CharAt(1) gives ('b', 2) and CharAt(2) gives null.
      bool atEnd = !(position < length);
      if (!atEnd) {
        char current = text[position];
        position = position + 1;
        CharAndPosition result = new CharAndPosition(current, position);
        return result;
      }
      return null;
    }
  }
  internal sealed class Not : Fun {
    internal Fun _1;
    internal Not(Fun _1) {
      this._1 = _1;
    }
    internal override sealed bool TestChar(char c) {
      bool expected = true;
      bool matches = _1.TestChar(c);
      // Returns the negation of the wrapped test, so Not(new IsQuote()) accepts every char except
      // '"'. The wrapped Fun must override TestChar, or the inner call throws.
      if (matches == expected) {
        return false;
      }
      return true;
    }
  }
  internal sealed class EqualsName : Fun {
    internal string _1;
    internal Fun _2;
    internal EqualsName(string _1, Fun _2) {
      this._1 = _1;
      this._2 = _2;
    }
    /// <summary>
    /// Equality to the captured name goes through the comparer in _2, so whatever rule _2.Same uses
    /// applies to both TestString and TestPair.
    /// </summary>
    internal override sealed bool TestString(string other) {
      string name = _1;
      bool equal = _2.Same(name, other);
      return equal;
    }
    /// <summary>
    /// Only the pair's first element is compared and its second is ignored, so entries with the
    /// same key match whatever value they carry.
    /// </summary>
    internal override sealed bool TestPair(StringPair entry) {
      string name = _1;
      string key = entry._1;
      bool equal = _2.Same(name, key);
      return equal;
    }
  }
  internal sealed class EqualsString : Fun {
    internal string _1;
    internal EqualsString(string _1) {
      this._1 = _1;
    }
    internal override sealed bool TestString(string other) {
      string name = _1;
      // Compares with string.Equals directly, ordinal and case-sensitive, with no comparer in
      // between. Only TestString is overridden, so TestPair on this object throws as in Fun.
      bool equal = name.Equals(other);
      return equal;
    }
  }
  internal sealed class Identifiers : Fun {
    internal Identifiers() {}
    /// <summary>
    /// Identifier chars are apostrophe, underscore, and anything IsAlphaNumeric accepts.
    /// </summary>
    internal override sealed bool TestChar(char c) {
      // Apostrophe and underscore are checked before IsAlphaNumeric, so every char of "x'" and of
      // "_1" is accepted.
      bool matches = c == '\'';
      if (matches) {
        return true;
      }
      matches = c == '_';
      return matches || Globals.IsAlphaNumeric(c);
    }
    /// <summary>
    /// Like Builtins.TestNode, except the head's arguments are not checked and only "meta-braces" matches
    /// after BaseName. There is also no deprecated alias.
    /// </summary>
    internal override sealed bool TestNode(Data term) {
      if (term.con == 2) {
        GroupData node = (GroupData)term;
        DataList items = node._1;
        bool isEmpty = items == null;
        if (!isEmpty) {
          term = items._1;
          if (term.con == 0) {
            TagData head = (TagData)term;
            string name = head._1;
            if (items._2 != null) {
              return false;
            }
            name = Globals.BaseName(name);
            return name.Equals("meta-braces");
          }
          return false;
        }
        return false;
      }
      return false;
    }
    /// <summary>
    /// Unlike Builtins.ToData, this copies the substring out and tags it 8.
    /// </summary>
    internal override sealed Data ToData(Slice slice) {
      string text = slice._1;
      int start = slice._2;
      int length = slice._3;
      string part = text.Substring(start, length);
      // The result is a StringData tagged 8, so for example ("abcdef", 2, 3) gives
      // StringData("cde", 8).
      Data result = new StringData(part, 8);
      return result;
    }
  }
  internal sealed class IsHash : Fun {
    internal IsHash() {}
    internal override sealed bool TestChar(char c) {
      bool isHash = c == '#';
      // Matches exactly '#'. IsNotHash gives the opposite answer for every char.
      return isHash;
    }
  }
  /// <summary>
  /// Like the RenderNode closures above, but also answers l through Globals.RenderLine with the same argument
  /// order, so l and m always see the same captured state.
  /// </summary>
  internal sealed class Clos_i : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_i(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed string Text(Data term) {
      // Text and Pieces pass the same six arguments in the same order. The only difference is the
      // target: RenderLine returns one string, while RenderNode returns a StringList.
      string result = Globals.RenderLine(_1, _2, _4, _5, _3, term);
      return result;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Uses the Clos_ac layout, list fourth and bool fifth, and overrides both Text and Pieces. For
  /// example, Clos_j(a, b, c, d, e).Text(t) calls RenderLine(a, b, e, d, c, t).
  /// </summary>
  internal sealed class Clos_j : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_j(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed string Text(Data term) {
      string result = Globals.RenderLine(_1, _2, _5, _4, _3, term);
      return result;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and forwarding as Clos_j, for both Text and Pieces.
  /// </summary>
  internal sealed class Clos_k : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_k(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed string Text(Data term) {
      string result = Globals.RenderLine(_1, _2, _5, _4, _3, term);
      return result;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and forwarding as Clos_j, for both Text and Pieces.
  /// </summary>
  internal sealed class Clos_l : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_l(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed string Text(Data term) {
      string result = Globals.RenderLine(_1, _2, _5, _4, _3, term);
      return result;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout as Clos_ac with only Pieces overridden, so calling Text on this object throws as
  /// in Fun, unlike Clos_j.
  /// </summary>
  internal sealed class Clos_m : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_m(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same as Clos_m: the Clos_ac layout with only Pieces overridden.
  /// </summary>
  internal sealed class Clos_n : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_n(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same as Clos_m: the Clos_ac layout with only Pieces overridden.
  /// </summary>
  internal sealed class Clos_o : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal StringList _4;
    internal bool _5;
    internal Clos_o(bool _1, BinderList _2, bool _3, StringList _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa. Only Pieces is overridden, so Text throws,
  /// unlike Clos_i.
  /// </summary>
  internal sealed class Clos_p : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_p(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa.
  /// </summary>
  internal sealed class Clos_q : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_q(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa.
  /// </summary>
  internal sealed class Clos_r : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_r(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa.
  /// </summary>
  internal sealed class Clos_s : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_s(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa.
  /// </summary>
  internal sealed class Clos_t : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_t(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa.
  /// </summary>
  internal sealed class Clos_u : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_u(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa.
  /// </summary>
  internal sealed class Clos_v : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_v(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa.
  /// </summary>
  internal sealed class Clos_w : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_w(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa.
  /// </summary>
  internal sealed class Clos_x : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_x(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa.
  /// </summary>
  internal sealed class Clos_y : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_y(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Same layout and RenderNode forwarding as Clos_aa, the last of that group.
  /// </summary>
  internal sealed class Clos_z : Fun {
    internal bool _1;
    internal BinderList _2;
    internal bool _3;
    internal bool _4;
    internal StringList _5;
    internal Clos_z(bool _1, BinderList _2, bool _3, bool _4, StringList _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed StringList Pieces(Data term) {
      StringList result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Tagged value. Con holds the constructor tag, and callers check it before casting. The j
  /// methods above cast tag 2 to GroupData and tag 0 to TagData, so a new constructor must not reuse
  /// those tags with a different shape.
  /// </summary>
  internal class Data {
    /// <summary>
    /// Set once in the constructor from the tag that each subclass passes through. No subclass
    /// fixes its own tag; whoever builds the value chooses it.
    /// </summary>
    internal int con;
    internal Data(int con) {
      this.con = con;
    }
  }
  /// <summary>
  /// Holds a DataList of items. The TestNode methods cast values tagged 2 to this class and read
  /// the first item and whether a second one exists.
  /// </summary>
  internal sealed class GroupData : Data {
    internal DataList _1;
    internal GroupData(DataList _1
    , int tag) : base(tag) {
      this._1 = _1;
    }
  }
  /// <summary>
  /// Identifiers.ToData builds these with tag 8 from a copied substring.
  /// </summary>
  internal sealed class StringData : Data {
    internal string _1;
    internal StringData(string _1
    , int tag) : base(tag) {
      this._1 = _1;
    }
  }
  internal sealed class IntData : Data {
    internal int _1;
    internal IntData(int _1
    , int tag) : base(tag) {
      this._1 = _1;
    }
  }
  internal sealed class RealData : Data {
    internal double _1;
    internal RealData(double _1
    , int tag) : base(tag) {
      this._1 = _1;
    }
  }
  /// <summary>
  /// A name in _1 with an argument list in _2, where null means no arguments. The TestNode methods
  /// cast tag-0 items to this class.
  /// </summary>
  internal sealed class TagData : Data {
    internal string _1;
    internal DataList _2;
    internal TagData(string _1
    , DataList _2
    , int tag) : base(tag) {
      this._1 = _1;
      this._2 = _2;
    }
  }
  /// <summary>
  /// A text with start and length kept as separate fields. Builtins.ToData builds one with tag 5
  /// straight from a Slice's three fields.
  /// </summary>
  internal sealed class SliceData : Data {
    internal string _1;
    internal int _2;
    internal int _3;
    internal SliceData(string _1
    , int _2
    , int _3
    , int tag) : base(tag) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
    }
  }
}
