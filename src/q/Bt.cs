namespace q {
  /// <summary>
  /// Base function object. Each closure overrides only the slots it needs. Calling a slot that was
  /// not overridden throws (throw null raises NullReferenceException), so a caller must pick the
  /// slot that matches the closure's kind.
  /// </summary>
  internal class Fun {
    internal Fun() {}
    internal virtual bool a(string s, string @as) { throw null; }
    internal virtual string b(Tuple3_a s) { throw null; }
    internal virtual string c(Tuple2_c s) { throw null; }
    internal virtual Tuple2_k d(int s) { throw null; }
    internal virtual Tuple2_d e(Tuple3_a s) { throw null; }
    internal virtual bool f(char s) { throw null; }
    internal virtual bool g(string s) { throw null; }
    internal virtual bool h(Tuple2_j s) { throw null; }
    internal virtual void i(Fun s) { throw null; }
    internal virtual bool j(Data s) { throw null; }
    internal virtual string k(string s) { throw null; }
    internal virtual string l(Data s) { throw null; }
    internal virtual Tuple2_b m(Data s) { throw null; }
    internal virtual Tuple2_i n() { throw null; }
    internal virtual Data o(Tuple3_a s) { throw null; }
  }
  internal sealed class Clos_a : Fun {
    internal Clos_a() {}
    /// <summary>
    /// Ordinal string equality. A null left throws, while a null right gives false.
    /// </summary>
    internal override sealed bool a(string left, string right) {
      return left.Equals(right);
    }
    /// <summary>
    /// Slice is (text, start, length). Substring throws when start plus length runs past the end of
    /// the text.
    /// </summary>
    internal override sealed string b(Tuple3_a slice) {
      string text = slice._1;
      int start = slice._2;
      int length = slice._3;
      string part = text.Substring(start, length);
      return part;
    }
    /// <summary>
    /// Chars is a linked list ending in null. Null gives "", and one node is turned into a string
    /// without a builder. For example, 'a' -&gt; 'b' -&gt; null gives "ab".
    /// </summary>
    internal override sealed string c(Tuple2_c chars) {
      bool isEmpty = chars == null;
      string result = "";
      if (!isEmpty) {
        bool isSingle = chars._2 == null;
        if (!isSingle) {
          System.Text.StringBuilder builder = new System.Text.StringBuilder();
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
    /// <summary>
    /// Splits the first char off a slice and returns null once it is used up. For example, ("xyz",
    /// 1, 2) gives 'y' and ("xyz", 2, 1).
    /// </summary>
    internal override sealed Tuple2_d e(Tuple3_a slice) {
      int remaining = slice._3;
      if (remaining == 0) {
        return null;
      }
      string text = slice._1;
      int position = slice._2;
      char current = text[position];
      position = position + 1;
      remaining = remaining - 1;
      Tuple2_d result = new Tuple2_d(current, new Tuple3_a(text, position, remaining));
      return result;
    }
    /// <summary>
    /// Compares against the marker char in Globals.Separator, which is set somewhere else.
    /// </summary>
    internal override sealed bool f(char c) {
      bool matches = c == Globals.Separator;
      return matches;
    }
    /// <summary>
    /// True only for a tag-2 node holding exactly one item, where that item is a tag-0 head with no
    /// arguments whose name is "dummy" or maps through BaseName to "meta-wildcard". The single-item check
    /// comes before the BaseName call.
    /// </summary>
    internal override sealed bool j(Data term) {
      if (term.con == 2) {
        Con1_a node = (Con1_a)term;
        Tuple2_e items = node._1;
        bool isEmpty = items == null;
        if (!isEmpty) {
          term = items._1;
          if (term.con == 0) {
            Con2_a head = (Con2_a)term;
            string name = head._1;
            Tuple2_e arguments = head._2;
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
    /// <summary>
    /// Removes one leading underscore by rebuilding the string from the rest of the chars. Any
    /// other first char returns the name unchanged, and an empty char list returns "".
    /// </summary>
    internal override sealed string k(string name) {
      Tuple2_c chars = Globals.ToChars(name);
      bool isEmpty = chars == null;
      if (!isEmpty) {
        if (chars._1 == '_') {
          return Globals.FromChars(chars._2);
        }
        return name;
      }
      return "";
    }
    /// <summary>
    /// Wraps the term in a one-element list and starts Render with a null first argument and false.
    /// </summary>
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_e items = new Tuple2_e(term, null);
      Tuple2_b result = Globals.Render(null, false, items);
      return result;
    }
    internal override sealed Data o(Tuple3_a slice) {
      // Stores the slice fields as they are, without copying the substring, under tag 5.
      Data result = new Con3_a(slice._1, slice._2, slice._3, 5);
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
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_aa(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_ab : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_ab(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_ac : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    /// <summary>
    /// Here _4 is the record and _5 is the bool, so RenderNode gets (_1, _2, _5, _4, _3). The argument
    /// order ends up the same as in Clos_aa even though the fields are laid out differently.
    /// </summary>
    internal Clos_ac(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_ad : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_ad(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_ae : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_ae(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_af : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_af(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_ag : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_ag(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_ah : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_ah(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_ai : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_ai(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_aj : Fun {
    internal Clos_aj() {}
    internal override sealed bool f(char c) {
      // Both CR and LF count, so CRLF, bare CR and bare LF line endings are all recognised.
      bool isNewline = c == '\n';
      return isNewline || c == '\r';
    }
  }
  internal sealed class Clos_ak : Fun {
    internal Clos_ak() {}
    internal override sealed bool f(char c) {
      bool isQuote = c == '"';
      return isQuote;
    }
  }
  /// <summary>
  /// Overrides nothing, so every slot throws. Only its identity can be used.
  /// </summary>
  internal sealed class Clos_al : Fun {
    internal Clos_al() {}
  }
  internal sealed class Clos_am : Fun {
    internal Clos_am() {}
    /// <summary>
    /// The answer to a bad command line: writes the usage line to Globals.StdErr and exits with code 1.
    /// </summary>
    internal override sealed Tuple2_i n() {
      Globals.Print(Globals.StdErr, "Usage: tm2elf [-v] [-o OUTPUT] INPUT.tm\n");
      System.Environment.Exit(1);
      return null;
    }
  }
  internal sealed class Clos_b : Fun {
    internal Clos_b() {}
    /// <summary>
    /// The opposite of Clos_h: true for every char except '#'.
    /// </summary>
    internal override sealed bool f(char c) {
      bool isHash = c == '#';
      if (isHash) {
        return false;
      }
      return true;
    }
  }
  internal sealed class Clos_c : Fun {
    internal string _1;
    internal int _2;
    internal Clos_c(string _1, int _2) {
      this._1 = _1;
      this._2 = _2;
    }
    /// <summary>
    /// A cursor over a string, with the length taken once when the closure is built. It returns the
    /// char and the next position, or null when position &gt;= length. A negative position throws.
    /// </summary>
    internal override sealed Tuple2_k d(int position) {
      string text = _1;
      int length = _2;
      bool atEnd = !(position < length);
      if (!atEnd) {
        char current = text[position];
        position = position + 1;
        Tuple2_k result = new Tuple2_k(current, position);
        return result;
      }
      return null;
    }
  }
  internal sealed class Clos_d : Fun {
    internal Fun _1;
    internal Clos_d(Fun _1) {
      this._1 = _1;
    }
    /// <summary>
    /// Logical negation of the wrapped predicate _1.f.
    /// </summary>
    internal override sealed bool f(char c) {
      bool expected = true;
      bool matches = _1.f(c);
      if (matches == expected) {
        return false;
      }
      return true;
    }
  }
  internal sealed class Clos_e : Fun {
    internal string _1;
    internal Fun _2;
    internal Clos_e(string _1, Fun _2) {
      this._1 = _1;
      this._2 = _2;
    }
    /// <summary>
    /// Equality to the captured name goes through the comparer in _2, so whatever rule _2.a uses
    /// applies to both g and h.
    /// </summary>
    internal override sealed bool g(string other) {
      string name = _1;
      bool equal = _2.a(name, other);
      return equal;
    }
    /// <summary>
    /// Compares the captured name with the key in the first field of the entry. The second field is
    /// ignored.
    /// </summary>
    internal override sealed bool h(Tuple2_j entry) {
      string name = _1;
      string key = entry._1;
      bool equal = _2.a(name, key);
      return equal;
    }
  }
  internal sealed class Clos_f : Fun {
    internal string _1;
    internal Clos_f(string _1) {
      this._1 = _1;
    }
    internal override sealed bool g(string other) {
      string name = _1;
      bool equal = name.Equals(other);
      return equal;
    }
  }
  internal sealed class Clos_g : Fun {
    internal Clos_g() {}
    /// <summary>
    /// Identifier chars are apostrophe, underscore, and anything IsAlphaNumeric accepts.
    /// </summary>
    internal override sealed bool f(char c) {
      bool matches = c == '\'';
      if (matches) {
        return true;
      }
      matches = c == '_';
      return matches || Globals.IsAlphaNumeric(c);
    }
    /// <summary>
    /// Like Clos_a.j, except the head's arguments are not checked and only "meta-braces" matches
    /// after BaseName. There is also no deprecated alias.
    /// </summary>
    internal override sealed bool j(Data term) {
      if (term.con == 2) {
        Con1_a node = (Con1_a)term;
        Tuple2_e items = node._1;
        bool isEmpty = items == null;
        if (!isEmpty) {
          term = items._1;
          if (term.con == 0) {
            Con2_a head = (Con2_a)term;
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
    /// Unlike Clos_a.o, this copies the substring out and tags it 8.
    /// </summary>
    internal override sealed Data o(Tuple3_a slice) {
      string text = slice._1;
      int start = slice._2;
      int length = slice._3;
      string part = text.Substring(start, length);
      Data result = new Con1_b(part, 8);
      return result;
    }
  }
  internal sealed class Clos_h : Fun {
    internal Clos_h() {}
    internal override sealed bool f(char c) {
      bool isHash = c == '#';
      return isHash;
    }
  }
  /// <summary>
  /// Like the RenderNode closures above, but also answers l through Globals.RenderLine with the same argument
  /// order, so l and m always see the same captured state.
  /// </summary>
  internal sealed class Clos_i : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_i(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed string l(Data term) {
      string result = Globals.RenderLine(_1, _2, _4, _5, _3, term);
      return result;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Record and bool are swapped here compared with Clos_i. The calls pass _5 and then _4 to line
  /// up with it.
  /// </summary>
  internal sealed class Clos_j : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_j(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed string l(Data term) {
      string result = Globals.RenderLine(_1, _2, _5, _4, _3, term);
      return result;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_k : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_k(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed string l(Data term) {
      string result = Globals.RenderLine(_1, _2, _5, _4, _3, term);
      return result;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_l : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_l(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed string l(Data term) {
      string result = Globals.RenderLine(_1, _2, _5, _4, _3, term);
      return result;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_m : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_m(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_n : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_n(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_o : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal Tuple2_b _4;
    internal bool _5;
    internal Clos_o(bool _1, Tuple2_f _2, bool _3, Tuple2_b _4, bool _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _5, _4, _3, term);
      return result;
    }
  }
  internal sealed class Clos_p : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_p(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_q : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_q(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_r : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_r(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_s : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_s(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_t : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_t(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_u : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_u(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_v : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_v(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_w : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_w(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_x : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_x(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_y : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_y(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  internal sealed class Clos_z : Fun {
    internal bool _1;
    internal Tuple2_f _2;
    internal bool _3;
    internal bool _4;
    internal Tuple2_b _5;
    internal Clos_z(bool _1, Tuple2_f _2, bool _3, bool _4, Tuple2_b _5) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
      this._4 = _4;
      this._5 = _5;
    }
    internal override sealed Tuple2_b m(Data term) {
      Tuple2_b result = Globals.RenderNode(_1, _2, _4, _5, _3, term);
      return result;
    }
  }
  /// <summary>
  /// Tagged value. Con holds the constructor tag, and callers check it before casting. The j
  /// methods above cast tag 2 to Con1_a and tag 0 to Con2_a, so a new constructor must not reuse
  /// those tags with a different shape.
  /// </summary>
  internal class Data {
    internal int con;
    internal Data(int con) {
      this.con = con;
    }
  }
  /// <summary>
  /// Holds a linked list of terms. A null list means it is empty.
  /// </summary>
  internal sealed class Con1_a : Data {
    internal Tuple2_e _1;
    internal Con1_a(Tuple2_e _1
    , int tag) : base(tag) {
      this._1 = _1;
    }
  }
  internal sealed class Con1_b : Data {
    internal string _1;
    internal Con1_b(string _1
    , int tag) : base(tag) {
      this._1 = _1;
    }
  }
  internal sealed class Con1_c : Data {
    internal int _1;
    internal Con1_c(int _1
    , int tag) : base(tag) {
      this._1 = _1;
    }
  }
  internal sealed class Con1_d : Data {
    internal double _1;
    internal Con1_d(double _1
    , int tag) : base(tag) {
      this._1 = _1;
    }
  }
  /// <summary>
  /// A name followed by an argument list. A null list means the head has no arguments.
  /// </summary>
  internal sealed class Con2_a : Data {
    internal string _1;
    internal Tuple2_e _2;
    internal Con2_a(string _1
    , Tuple2_e _2
    , int tag) : base(tag) {
      this._1 = _1;
      this._2 = _2;
    }
  }
  /// <summary>
  /// Stores a slice by reference as (text, start, length), not as a copied string.
  /// </summary>
  internal sealed class Con3_a : Data {
    internal string _1;
    internal int _2;
    internal int _3;
    internal Con3_a(string _1
    , int _2
    , int _3
    , int tag) : base(tag) {
      this._1 = _1;
      this._2 = _2;
      this._3 = _3;
    }
  }
}
