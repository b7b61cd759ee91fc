/*
 * Static state and helpers for a translator that turns marked-up text into lines of %-directives
 * and declarations. Lex cuts text chunks with SplitFields, PairFields and SplitTokens into
 * line-tagged tokens. SkipToMetaBegin and CopyToMetaEnd keep only the tokens between meta-begin
 * and meta-end markers, and DropSpaces removes space and tab tokens. ParseNodes, ParseNode and
 * ParseComplex build a tree of tag, text and group nodes, which RenderNode walks into a list of
 * string pieces, using binder entries that CollectBinders gathers from meta-bind tags. The static
 * constructor fills every shared constant before first use, and errors go through ErrorExit, which
 * writes to StdErr, runs the AtExit entries once and ends the process.
 */
namespace q {
  /// <summary>
  /// All members are static and shared by every caller in the process; the constant piece lists and
  /// error objects are built once by the static constructor.
  /// </summary>
  internal class Globals {
    /// <summary>
    /// Set to a position text immediately before most throws in this class, so after a throw it
    /// holds the site of the latest one.
    /// </summary>
    internal static string Location;
    internal static int cd;
    /// <summary>
    /// Equality used by Contains, through EqualsName, and by FindBinders, which calls its Same
    /// method with the wanted name and each binder entry's key.
    /// </summary>
    internal static Fun NameEquals;
    /// <summary>
    /// BaseName converts each field slice to text through MapSlices, which calls this object's
    /// TextOf method.
    /// </summary>
    internal static Fun SliceText;
    /// <summary>
    /// Thrown by ToChar for codes outside the char range; IntToString and SplitTokens can reach it
    /// because they build characters through ToChar.
    /// </summary>
    internal static System.Exception ChrError;
    /// <summary>
    /// Its Implode method turns the digit list built by IntToString into the returned string.
    /// </summary>
    internal static Fun CharsText;
    /// <summary>
    /// Thrown by ParseInt and by the integer reader written out inside SplitTokens when a decimal
    /// literal does not fit in an int.
    /// </summary>
    internal static System.Exception OverflowError;
    /// <summary>
    /// Thrown by MakeSlice for a start or length outside the string, and by MatchWord for a
    /// negative length.
    /// </summary>
    internal static System.Exception SubscriptError;
    /// <summary>
    /// Character reader for SplitTokens and its helpers: Next returns the first character of a
    /// slice with the slice that remains after it, or null when the slice is empty.
    /// </summary>
    internal static Fun NextChar;
    /// <summary>
    /// Copied from Environment.NewLine in the static constructor and read only there, to fill
    /// NewlineShape, NewlineFirst and NewlineSecond.
    /// </summary>
    internal static string LineSeparator;
    /// <summary>
    /// Read by Print on every call; assigned once in the static constructor and never changed
    /// afterwards.
    /// </summary>
    internal static int NewlineShape;
    internal static int NewlineSecond;
    internal static int NewlineFirst;
    /// <summary>
    /// Console.Out, captured once by the static constructor.
    /// </summary>
    internal static System.IO.TextWriter StdOut;
    /// <summary>
    /// Console.Error, captured once; ErrorExit and its variants, the inline exits in ParseTagName
    /// and ParseNode, and the deprecation notices in RenderNode all write to it through Print.
    /// </summary>
    internal static System.IO.TextWriter StdErr;
    /// <summary>
    /// A one-character "\n" built with FromChars; Print turns it into the platform newline when it
    /// is written after an error message.
    /// </summary>
    internal static string Newline;
    /// <summary>
    /// Path.DirectorySeparatorChar; SplitPath and TrimSeparator compare against it, and JoinPath
    /// and PushParts insert its text form SeparatorText between parts.
    /// </summary>
    internal static char Separator;
    internal static string SeparatorText;
    /// <summary>
    /// True when the directory separator is a backslash; SplitPath and JoinPath then accept a drive prefix such
    /// as "C:".
    /// </summary>
    internal static bool HasVolumes;
    internal static Fun OptionEquals;
    /// <summary>
    /// Thrown by JoinPath for a volume that is neither "" nor a letter followed by ':', and for a
    /// relative path whose first part is "".
    /// </summary>
    internal static System.Exception PathError;
    /// <summary>
    /// Exiting._1 is set by the first error exit; AtExit._1 holds the entries that exit passes to RunEach before
    /// calling Environment.Exit.
    /// </summary>
    internal static FunListCell AtExit;
    /// <summary>
    /// A shared mutable cell, so every error-exit path in this class reads and sets the same flag;
    /// it is only ever set to true, so once set it stays set.
    /// </summary>
    internal static BoolCell Exiting;
    /// <summary>
    /// SplitTokens calls its TestChar on each character to find where a word ends.
    /// </summary>
    internal static Fun IdentifierChar;
    /// <summary>
    /// Thrown instead of exiting when an error exit starts while Exiting._1 is already true, for
    /// example from inside one of the AtExit entries.
    /// </summary>
    internal static System.Exception ExitError;
    /// <summary>
    /// The symbol spellings as one flat list; Append with a null second list returns a fresh copy
    /// of its first list, so this holds the same spellings in the same order.
    /// </summary>
    internal static StringList Symbols;
    /// <summary>
    /// Thrown by TokenText when formatting a real token gives null.
    /// </summary>
    internal static System.Exception OptionError;
    /// <summary>
    /// ErrorMarker puts this " *** [ERROR] " piece in front of a message and ErrorClose after it,
    /// so an inline error reads " *** [ERROR] text *** " followed by a newline, in the middle of
    /// the translated output.
    /// </summary>
    internal static StringList ErrorOpen;
    /// <summary>
    /// The single "\n" piece. Many other constants use it as their tail, so the static constructor
    /// must assign it before them.
    /// </summary>
    internal static StringList NewlinePiece;
    internal static StringList ErrorClose;
    /// <summary>
    /// RenderNode and DropWildcards call its TestNode on child nodes; when every child of a tag
    /// passes, the tag is written in a short form or by bare name.
    /// </summary>
    internal static Fun WildcardTest;
    /// <summary>
    /// In meta-decl, its TestNode flag for each argument decides whether JoinArrows writes " -&gt;
    /// " or a single space after that argument's text.
    /// </summary>
    internal static Fun BracesTest;
    /// <summary>
    /// Applied with MapString to rendered texts before they become comment text, verbatim text, or
    /// the name of a rule.
    /// </summary>
    internal static Fun StripUnderscore;
    /// <summary>
    /// Error text that Parenthesize wraps with ErrorMarker when the text list is shorter than the
    /// positions need.
    /// </summary>
    internal static StringList HoasError;
    /// <summary>
    /// Error text that Bind wraps with ErrorMarker when the text list is shorter than the positions
    /// need.
    /// </summary>
    internal static StringList BinderError;
    internal static StringList DroppedTags;
    internal static StringList InlineTags;
    internal static StringList CommentTags;
    internal static StringList WideTags;
    /// <summary>
    /// The StringList fields from here to Caret are fixed piece lists. Append copies the cells of
    /// its first list and links the second in unchanged, so these constants end up as shared tails
    /// of output; no code in this class writes to a list cell after building it.
    /// </summary>
    internal static StringList BlankLine;
    internal static StringList Space;
    internal static StringList CommentOpen;
    internal static StringList CommentClose;
    internal static StringList CloseLine;
    /// <summary>
    /// The *Unsupported texts are wrapped by ErrorMarker for rule-hyps, rule-def and par tags of
    /// the matching arity, and the *Name lists beside them are what those tags write when they have
    /// no children.
    /// </summary>
    internal static StringList RuleHypsUnsupported;
    internal static StringList RuleHypsName;
    internal static StringList RuleDefUnsupported;
    internal static StringList RuleDefName;
    internal static StringList ParUnsupported;
    internal static StringList ParName;
    internal static StringList OpenParen;
    internal static StringList CloseParen;
    internal static StringList BracesName;
    internal static StringList ParenName;
    /// <summary>
    /// Three pieces, " ", "-&gt;", " ", used between hypotheses, in meta-imp, in deprecated to tags
    /// and after the hypotheses of a rule declaration.
    /// </summary>
    internal static StringList Arrow;
    internal static StringList ToName;
    internal static StringList RuleName;
    internal static StringList AbbrevName;
    internal static StringList DeclName;
    internal static StringList OpenBracket;
    internal static StringList CloseBracket;
    internal static StringList MetaBracketsName;
    internal static StringList OpenBrace;
    internal static StringList CloseBrace;
    internal static StringList MetaBracesName;
    internal static StringList MetaParenName;
    internal static StringList EqualsSign;
    /// <summary>
    /// ".\n", the ending of every directive and declaration line that RenderNode writes.
    /// </summary>
    internal static StringList DotLine;
    internal static StringList BindClose;
    internal static StringList MetaConstantName;
    internal static StringList AbbrevKeyword;
    internal static StringList MetaAbbrevName;
    internal static StringList DefineKeyword;
    internal static StringList MetaDefineName;
    internal static StringList Colon;
    internal static StringList MetaDeclName;
    internal static StringList MetaImpName;
    internal static StringList OpenAll;
    internal static StringList MetaAllName;
    internal static StringList OpenAbs;
    internal static StringList MetaAbsName;
    internal static StringList MetaHypsName;
    internal static StringList MetaTermName;
    internal static StringList MetaTypedVarName;
    /// <summary>
    /// A bare ":" with no spaces, used only inside the annotated meta-rule application "((r h):T)".
    /// </summary>
    internal static StringList TypeColon;
    internal static StringList MetaRuleName;
    internal static StringList Bar;
    internal static StringList MetaSumName;
    internal static StringList SomeKeyword;
    internal static StringList BlockKeyword;
    internal static StringList BlockDirective;
    internal static StringList MetaBlockDefnName;
    internal static StringList MetaBlockDeclName;
    internal static StringList QueryDirective;
    internal static StringList MetaQueryName;
    internal static StringList SolveAnyDirective;
    internal static StringList SolveDirective;
    internal static StringList SpacedColon;
    internal static StringList MetaSolveName;
    internal static StringList TerminatesDirective;
    internal static StringList CoversDirective;
    internal static StringList TotalDirective;
    internal static StringList UniqueDirective;
    internal static StringList WorldsDirective;
    internal static StringList ModeDirective;
    internal static StringList ThawDirective;
    internal static StringList ProveDirective;
    internal static StringList TheoremDirective;
    internal static StringList TrueLine;
    internal static StringList MetaTheoremName;
    internal static StringList ExistsKeyword;
    internal static StringList ForallKeyword;
    internal static StringList ForallStarKeyword;
    internal static StringList ForallGKeyword;
    internal static StringList PiKeyword;
    internal static StringList TrustmeDirective;
    internal static StringList NameDirective;
    internal static StringList MetaNameName;
    internal static StringList Underscore;
    internal static StringList TypeKeyword;
    internal static StringList MetaNumberOpen;
    internal static StringList MetaIdentOpen;
    internal static StringList QuoteClose;
    internal static StringList Caret;
    /// <summary>
    /// Its Pieces method renders each child of a meta-bind tag in BinderOf.
    /// </summary>
    internal static Fun PlainRenderer;
    /// <summary>
    /// Thrown by BinderOf for a meta-bind tag whose children do not give a name and two integers.
    /// </summary>
    internal static System.Exception BindError;
    internal static System.Exception EmptyError;
    /// <summary>
    /// Thrown by SplitTokens when its integer reader returns no value for text that began like a
    /// number.
    /// </summary>
    internal static System.Exception NumberError;
    /// <summary>
    /// Thrown by SplitTokens when a mantissa with an exponent is neither negative, zero nor
    /// positive, which only a NaN can be.
    /// </summary>
    internal static System.Exception UnorderedError;
    internal static Data SpaceToken;
    internal static Data TabToken;
    internal static Data EndToken;
    /// <summary>
    /// Fixed leaves that ParseNode returns for escape sequences; one instance is shared by every
    /// occurrence rather than built anew.
    /// </summary>
    internal static Data LessLeaf;
    internal static Data LeftArrowLeaf;
    internal static Data MinusLeaf;
    internal static Data StarLeaf;
    internal static Data BbbLeaf;
    internal static Data BoldLeaf;
    internal static Data CalLeaf;
    internal static Data ArrowLeaf;
    internal static System.Exception UnclosedError;
    internal static System.Exception AbortError;
    internal static System.Exception ReaderError;
    /// <summary>
    /// Splits the name into fields: leading characters accepted by IsHash.TestChar are skipped, each field
    /// runs while IsNotHash.TestChar holds, and runs of IsHash characters separate fields. Every field goes
    /// through SliceText.TextOf, but only the first result is returned. A name with no field is returned
    /// unchanged, so "" stays "".
    /// </summary>
    internal static string BaseName(string name) {
      // One IsHash instance serves as the DropWhile test for every separator run, while a fresh
      // IsNotHash is made for each field.
      IsHash a = new IsHash();
      Fun b = a;
      int c = name.Length;
      // The leading run of IsHash characters is skipped before the first field is looked for.
      Slice d = DropWhile(b, new Slice(name, 0, c));
      string m = d._1;
      int n = d._2;
      int o = d._3;
      string e;
      int f;
      // g collects field slices newest first; the second loop reverses it so that MapSlices sees
      // the fields in text order and the first list element is the first field.
      SliceList g = null;
      f = o;
      c = n;
      e = m;
      bool h;
      IsNotHash i;
      SlicePair j;
      while (true) {
        // f is the length left in the current slice; the loop ends only when no characters remain.
        h = f==0;
        if (h) {
          break;
        }
        i = new IsNotHash();
        j = SplitWhile(i, new Slice(e, c, f));
        // After a field is taken, the separator run that follows it is dropped so that the next
        // pass starts on a field character or at the end.
        d = DropWhile(b, j._2);
        string s = d._1;
        int @as = d._2;
        int by = d._3;
        g = new SliceList(j._1, g);
        f = by;
        c = @as;
        e = s;
      }
      SliceList k = null;
      while (true) {
        h = g==null;
        if (h) {
          break;
        }
        SliceList @if = g._2;
        k = new SliceList(g._1, k);
        g = @if;
      }
      StringList l = MapSlices(SliceText, k);
      // A null list means that no field was found, as with "" or a name made only of IsHash
      // characters.
      h = l==null;
      if (!h) {
        return l._1;
      }
      return name;
    }
    /// <summary>
    /// Writes the text, each "\n" as the platform newline recorded in NewlineShape: "\n" itself for 0, NewlineFirst
    /// for 1, NewlineFirst then NewlineSecond for 2.
    /// </summary>
    internal static void Print(System.IO.TextWriter writer, string text) {
      // Shape 0 writes the text unchanged, so a platform whose newline is a bare "\n" needs no
      // Replace.
      bool a = NewlineShape==0;
      if (!a) {
        // NewlineFirst and NewlineSecond hold character codes as ints and are cast back here; with
        // shape 1 NewlineSecond is -1 and is never read.
        string b = char.ToString((char)NewlineFirst);
        if (NewlineShape==2) {
          b = b+(char)NewlineSecond;
        }
        // Every "\n" is replaced; with first '\r' and second '\n', for example, the text "a\nb" is
        // written as "a\r\nb".
        text = text.Replace("\n", b);
      }
      writer.Write(text);
    }
    /// <summary>
    /// Builds a CharList of the text's characters in order by walking from the last index to the
    /// first and pushing each character in front, so no reversal is needed; "" gives null.
    /// </summary>
    internal static CharList ToChars(string text) {
      int a = text.Length;
      CharList b = null;
      while (true) {
        if (a==0) {
          return b;
        }
        a--;
        char c = text[a];
        b = new CharList(c, b);
      }
    }
    /// <summary>
    /// Inverse of ToChars; null gives "" and a one-element list skips the builder.
    /// </summary>
    internal static string FromChars(CharList chars) {
      bool a = chars==null;
      if (!a) {
        a = chars._2==null;
        System.Text.StringBuilder b;
        string c;
        if (!a) {
          b = new System.Text.StringBuilder();
          // Two or more characters: every element is appended to one builder in list order.
          while (true) {
            a = chars==null;
            if (a) {
              break;
            }
            b.Append(chars._1);
            chars = chars._2;
          }
          c = b.ToString();
          return c;
        }
        c = char.ToString(chars._1);
        return c;
      }
      return "";
    }
    /// <summary>
    /// RenderInline with inDefinition, arrowHyps cleared and no indentation.
    /// </summary>
    internal static StringList Render(BinderList binders, bool annotate, DataList nodes) {
      return RenderInline(annotate, binders, false, null, false, nodes);
    }
    /// <summary>
    /// Calls action.Run on each element in list order; an empty list does nothing.
    /// </summary>
    internal static void RunEach(Fun action, FunList entries) {
      while (true) {
        bool a = entries==null;
        if (a) {
          break;
        }
        action.Run(entries._1);
        entries = entries._2;
      }
    }
    /// <summary>
    /// Renders one node into a list of output pieces. node is the node. indent is the indentation,
    /// one "\t" piece per level; "\t" is pushed before rendering the body of directives and
    /// binders. annotate, inDefinition and arrowHyps pick the alternative layouts of meta-term, meta-rule and
    /// meta-hyps. binders supplies argument layouts keyed by name. A null result means no output, and
    /// Append accepts it as an empty list.
    /// </summary>
    internal static StringList RenderNode(bool annotate, BinderList binders, bool inDefinition, StringList indent, bool arrowHyps, Data node) {
      TagData a;
      string b;
      DataList c;
      bool d;
      StringList e;
      BinderList f;
      StringList g, h;
      Clos_i i;
      Fun j;
      Clos_j k;
      StringListList l;
      Clos_k m;
      Clos_l n;
      Clos_m o;
      Clos_n s;
      Clos_o @as;
      DataList by;
      Clos_p @do;
      Clos_q @if;
      Clos_r @in;
      Clos_s @is;
      Clos_t lj;
      Clos_u lk;
      Clos_v ll;
      Clos_w lm;
      Clos_x ln;
      Clos_y lo;
      Clos_z lp;
      Clos_aa lq;
      Clos_ab lr;
      DataList ls;
      Clos_ac lt;
      Clos_ad lu;
      Clos_ae lv;
      Clos_af lw;
      Data lx, ly;
      GroupData lz;
      Clos_ag ma;
      Clos_ah mb;
      BoolList mc;
      string md;
      // Parameters are reassigned inside this method. node holds the rewritten tag after a
      // deprecated form, and indent is reused as the output accumulator once a branch starts
      // building its result, so after that point it no longer holds the indentation.
      while (true) {
        // con 0 is a tag node (TagData: name and child list), 1 a text leaf (StringData) and 2 a group
        // (GroupData). The loop repeats only when a deprecated tag has been rewritten.
        switch (node.con) {
          case 0:
            break;
          case 1: goto L11;
          case 2: goto L12;
        }
        // con 0 guarantees this cast; a is the tag, b its name and c its child list, which may be
        // null for a tag with no children.
        a = node as TagData;
        b = a._1;
        c = a._2;
        // These four list tests use the name before BaseName is applied, so the lists must hold full tag
        // names.
        d = Contains(NameEquals, b, DroppedTags);
        if (d) {
          goto L10;
        }
        d = Contains(NameEquals, b, WideTags);
        if (d) {
          goto L9;
        }
        d = Contains(NameEquals, b, InlineTags);
        if (d) {
          goto L8;
        }
        d = Contains(NameEquals, b, CommentTags);
        if (d) {
          goto L7;
        }
        // From here on the name is BaseName(b): SliceText.TextOf of its first field, or the name itself when it has
        // no field.
        b = BaseName(b);
        // space writes one " " piece whatever children it has.
        d = b.Equals("space");
        if (d) {
          goto L5;
        }
        d = b.Equals("rule-hyps");
        if (d) {
          goto L4;
        }
        d = b.Equals("rule-def");
        if (d) {
          goto L3;
        }
        d = b.Equals("par");
        if (d) {
          goto L2;
        }
        d = b.Equals("meta-inst");
        if (d) {
          goto L1;
        }
        // The remaining names are tested one at a time. When a test matches, the code that runs is
        // the code placed after the closing brace of the if block that the test guards, so each
        // handler below sits after the block of its own test. A name that matches none reaches the
        // innermost test.
        d = b.Equals("braces");
        if (!d) {
          d = b.Equals("paren");
          if (!d) {
            d = b.Equals("to");
            if (!d) {
              d = b.Equals("rule");
              if (!d) {
                d = b.Equals("abbrev");
                if (!d) {
                  d = b.Equals("decl");
                  if (!d) {
                    d = b.Equals("meta-brackets");
                    if (!d) {
                      d = b.Equals("meta-braces");
                      if (!d) {
                        d = b.Equals("meta-paren");
                        if (!d) {
                          d = b.Equals("meta-constant");
                          if (!d) {
                            d = b.Equals("meta-abbrev");
                            if (!d) {
                              d = b.Equals("meta-define");
                              if (!d) {
                                d = b.Equals("meta-decl");
                                if (!d) {
                                  d = b.Equals("meta-imp");
                                  if (!d) {
                                    d = b.Equals("meta-all");
                                    if (!d) {
                                      d = b.Equals("meta-abs");
                                      if (!d) {
                                        d = b.Equals("meta-app");
                                        if (!d) {
                                          d = b.Equals("meta-hyps");
                                          if (!d) {
                                            d = b.Equals("meta-term");
                                            if (!d) {
                                              d = b.Equals("meta-typed-var");
                                              if (!d) {
                                                d = b.Equals("meta-rule");
                                                if (!d) {
                                                  d = b.Equals("meta-defn");
                                                  if (!d) {
                                                    d = b.Equals("meta-sum");
                                                    if (!d) {
                                                      d = b.Equals("meta-some");
                                                      if (!d) {
                                                        d = b.Equals("meta-block");
                                                        if (!d) {
                                                          d = b.Equals("meta-block-defn");
                                                          if (!d) {
                                                            d = b.Equals("meta-block-decl");
                                                            if (!d) {
                                                              d = b.Equals("meta-query");
                                                              if (!d) {
                                                                d = b.Equals("meta-solve");
                                                                if (!d) {
                                                                  d = b.Equals("meta-terminates");
                                                                  if (!d) {
                                                                    d = b.Equals("meta-covers");
                                                                    if (!d) {
                                                                      d = b.Equals("meta-total");
                                                                      if (!d) {
                                                                        d = b.Equals("meta-unique");
                                                                        if (!d) {
                                                                          d = b.Equals("meta-worlds");
                                                                          if (!d) {
                                                                            d = b.Equals("meta-mode");
                                                                            if (!d) {
                                                                              d = b.Equals("meta-thaw");
                                                                              if (!d) {
                                                                                d = b.Equals("meta-prove");
                                                                                if (!d) {
                                                                                  d = b.Equals("meta-theorem");
                                                                                  if (!d) {
                                                                                    d = b.Equals("meta-exists");
                                                                                    if (!d) {
                                                                                      d = b.Equals("meta-forall");
                                                                                      if (!d) {
                                                                                        d = b.Equals("meta-forall*");
                                                                                        if (!d) {
                                                                                          d = b.Equals("meta-forallG");
                                                                                          if (!d) {
                                                                                            d = b.Equals("meta-pi");
                                                                                            if (!d) {
                                                                                              d = b.Equals("meta-trustme");
                                                                                              if (!d) {
                                                                                                d = b.Equals("meta-name");
                                                                                                if (!d) {
                                                                                                  d = b.Equals("meta-wildcard");
                                                                                                  if (!d) {
                                                                                                    d = b.Equals("meta-type");
                                                                                                    if (!d) {
                                                                                                      d = b.Equals("meta-number");
                                                                                                      if (!d) {
                                                                                                        d = b.Equals("meta-ident");
                                                                                                        if (!d) {
                                                                                                          d = b.Equals("meta-bind");
                                                                                                          if (!d) {
                                                                                                            d = b.Equals("rsup");
                                                                                                            if (!d) {
                                                                                                              d = b.Equals("rsub");
                                                                                                              if (!d) {
                                                                                                                d = b.Equals("rprime");
                                                                                                                if (!d) {
                                                                                                                  d = b.Equals("verbatim");
                                                                                                                  if (!d) {
                                                                                                                    d = b.Equals("next-line");
                                                                                                                    if (!d) {
                                                                                                                      // No rule matched: a tag with no children is written
                                                                                                                      // as its bare name, and a tag with children takes
                                                                                                                      // the generic form at L6 under its BaseName.
                                                                                                                      d = c==null;
                                                                                                                      if (!d) {
                                                                                                                        goto L6;
                                                                                                                      }
                                                                                                                      return new StringList(b, null);
                                                                                                                    }
                                                                                                                    // next-line writes one "\n" piece and ignores its
                                                                                                                    // children.
                                                                                                                    return NewlinePiece;
                                                                                                                  }
                                                                                                                  // Each child text goes through StripUnderscore.MapString, and the results
                                                                                                                  // are joined with single spaces.
                                                                                                                  k = new Clos_j(annotate, binders, arrowHyps, indent, inDefinition);
                                                                                                                  j = k;
                                                                                                                  l = MapNodes(j, c);
                                                                                                                  // From here indent holds the concatenated child
                                                                                                                  // pieces, not the indentation.
                                                                                                                  indent = Concat(l);
                                                                                                                  indent = MapTexts(StripUnderscore, indent);
                                                                                                                  b = Join(" ", indent);
                                                                                                                  return new StringList(b, null);
                                                                                                                }
                                                                                                                // rprime returns its children's pieces as they are,
                                                                                                                // with nothing added; RenderInline moves a directly
                                                                                                                // following rsub in front of it.
                                                                                                                m = new Clos_k(annotate, binders, arrowHyps, indent, inDefinition);
                                                                                                                j = m;
                                                                                                                l = MapNodes(j, c);
                                                                                                                return Concat(l);
                                                                                                              }
                                                                                                              // rsub writes its child pieces with a "_" piece in
                                                                                                              // front.
                                                                                                              n = new Clos_l(annotate, binders, arrowHyps, indent, inDefinition);
                                                                                                              j = n;
                                                                                                              l = MapNodes(j, c);
                                                                                                              indent = Concat(l);
                                                                                                              return Append(Underscore, indent);
                                                                                                            }
                                                                                                            // rsup writes its child pieces with a "^" piece in
                                                                                                            // front.
                                                                                                            o = new Clos_m(annotate, binders, arrowHyps, indent, inDefinition);
                                                                                                            j = o;
                                                                                                            l = MapNodes(j, c);
                                                                                                            indent = Concat(l);
                                                                                                            return Append(Caret, indent);
                                                                                                          }
                                                                                                          // meta-bind writes nothing here; meta-bind tags are
                                                                                                          // read by BinderOf to build binder entries instead.
                                                                                                          return null;
                                                                                                        }
                                                                                                        // Written as (meta-ident "text"): MetaIdentOpen and QuoteClose carry
                                                                                                        // the double-quote string j built in the static
                                                                                                        // constructor.
                                                                                                        s = new Clos_n(annotate, binders, arrowHyps, indent, inDefinition);
                                                                                                        j = s;
                                                                                                        l = MapNodes(j, c);
                                                                                                        indent = Concat(l);
                                                                                                        indent = Append(indent, QuoteClose);
                                                                                                        return Append(MetaIdentOpen, indent);
                                                                                                      }
                                                                                                      // meta-number writes "(meta-number " followed by the
                                                                                                      // child pieces and ")".
                                                                                                      @as = new Clos_o(annotate, binders, arrowHyps, indent, inDefinition);
                                                                                                      j = @as;
                                                                                                      l = MapNodes(j, c);
                                                                                                      indent = Concat(l);
                                                                                                      indent = Append(indent, CloseParen);
                                                                                                      return Append(MetaNumberOpen, indent);
                                                                                                    }
                                                                                                    // meta-type with no children writes "type"; with
                                                                                                    // children it takes the generic form at L6.
                                                                                                    d = c==null;
                                                                                                    if (!d) {
                                                                                                      b = "meta-type";
                                                                                                      goto L6;
                                                                                                    }
                                                                                                    return TypeKeyword;
                                                                                                  }
                                                                                                  // meta-wildcard with no children writes "_"; with
                                                                                                  // children it takes the generic form at L6.
                                                                                                  d = c==null;
                                                                                                  if (!d) {
                                                                                                    b = "meta-wildcard";
                                                                                                    goto L6;
                                                                                                  }
                                                                                                  return Underscore;
                                                                                                }
                                                                                                // Exactly two children: "\n%name first second.\n".
                                                                                                // The second child is flattened to one line by RenderLine
                                                                                                // and then passed to VariableName, so a name that starts with
                                                                                                // a lowercase letter gets a leading underscore ("x"
                                                                                                // becomes "_x").
                                                                                                d = c==null;
                                                                                                if (!d) {
                                                                                                  by = c._2;
                                                                                                  d = by==null;
                                                                                                  if (!d) {
                                                                                                    d = by._2==null;
                                                                                                    if (!d) {
                                                                                                      b = "meta-name";
                                                                                                      goto L6;
                                                                                                    }
                                                                                                    // Here the first child is rendered with the current
                                                                                                    // indent, while the second goes through RenderLine, which
                                                                                                    // drops "\t" pieces and turns newlines into spaces.
                                                                                                    e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                                                                                    b = RenderLine(annotate, binders, inDefinition, indent, arrowHyps, by._1);
                                                                                                    b = VariableName(b);
                                                                                                    indent = Append(new StringList(b, null), DotLine);
                                                                                                    indent = Append(Space, indent);
                                                                                                    indent = Append(e, indent);
                                                                                                    return Append(NameDirective, indent);
                                                                                                  }
                                                                                                  b = "meta-name";
                                                                                                  goto L6;
                                                                                                }
                                                                                                return MetaNameName;
                                                                                              }
                                                                                              // meta-trustme writes "\n%trustme " only when it has
                                                                                              // no children; with children it takes the generic
                                                                                              // form at L6.
                                                                                              d = c==null;
                                                                                              if (!d) {
                                                                                                b = "meta-trustme";
                                                                                                goto L6;
                                                                                              }
                                                                                              return TrustmeDirective;
                                                                                            }
                                                                                            // pi, forallG, forall*, forall and exists share one
                                                                                            // shape: the keyword on a new line, then the
                                                                                            // concatenated child pieces rendered one indent
                                                                                            // level deeper. There is no arity check and no
                                                                                            // closing piece, so the following text continues on
                                                                                            // the same line.
                                                                                            i = new Clos_i(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                                            j = i;
                                                                                            l = MapNodes(j, c);
                                                                                            indent = Concat(l);
                                                                                            return Append(PiKeyword, indent);
                                                                                          }
                                                                                          @do = new Clos_p(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                                          j = @do;
                                                                                          l = MapNodes(j, c);
                                                                                          indent = Concat(l);
                                                                                          return Append(ForallGKeyword, indent);
                                                                                        }
                                                                                        @if = new Clos_q(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                                        j = @if;
                                                                                        l = MapNodes(j, c);
                                                                                        indent = Concat(l);
                                                                                        return Append(ForallStarKeyword, indent);
                                                                                      }
                                                                                      @in = new Clos_r(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                                      j = @in;
                                                                                      l = MapNodes(j, c);
                                                                                      indent = Concat(l);
                                                                                      return Append(ForallKeyword, indent);
                                                                                    }
                                                                                    @is = new Clos_s(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                                    j = @is;
                                                                                    l = MapNodes(j, c);
                                                                                    indent = Concat(l);
                                                                                    return Append(ExistsKeyword, indent);
                                                                                  }
                                                                                  // meta-theorem needs exactly two children and writes
                                                                                  // "\n%theorem A : B true.\n"; other counts take the
                                                                                  // generic form, and no children writes the bare
                                                                                  // name.
                                                                                  d = c==null;
                                                                                  if (!d) {
                                                                                    by = c._2;
                                                                                    d = by==null;
                                                                                    if (!d) {
                                                                                      d = by._2==null;
                                                                                      if (!d) {
                                                                                        b = "meta-theorem";
                                                                                        goto L6;
                                                                                      }
                                                                                      e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                                                                      indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, by._1);
                                                                                      indent = Append(indent, TrueLine);
                                                                                      indent = Append(SpacedColon, indent);
                                                                                      indent = Append(e, indent);
                                                                                      return Append(TheoremDirective, indent);
                                                                                    }
                                                                                    b = "meta-theorem";
                                                                                    goto L6;
                                                                                  }
                                                                                  return MetaTheoremName;
                                                                                }
                                                                                // prove, thaw, mode, worlds, unique, total, covers
                                                                                // and terminates share one shape: "\n%keyword ", the
                                                                                // concatenated child pieces one indent level deeper,
                                                                                // then ".\n". Any child count is accepted, and with
                                                                                // none the line is "\n%prove .\n".
                                                                                lj = new Clos_t(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                                j = lj;
                                                                                l = MapNodes(j, c);
                                                                                indent = Concat(l);
                                                                                indent = Append(indent, DotLine);
                                                                                return Append(ProveDirective, indent);
                                                                              }
                                                                              lk = new Clos_u(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                              j = lk;
                                                                              l = MapNodes(j, c);
                                                                              indent = Concat(l);
                                                                              indent = Append(indent, DotLine);
                                                                              return Append(ThawDirective, indent);
                                                                            }
                                                                            ll = new Clos_v(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                            j = ll;
                                                                            l = MapNodes(j, c);
                                                                            indent = Concat(l);
                                                                            indent = Append(indent, DotLine);
                                                                            return Append(ModeDirective, indent);
                                                                          }
                                                                          lm = new Clos_w(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                          j = lm;
                                                                          l = MapNodes(j, c);
                                                                          indent = Concat(l);
                                                                          indent = Append(indent, DotLine);
                                                                          return Append(WorldsDirective, indent);
                                                                        }
                                                                        ln = new Clos_x(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                        j = ln;
                                                                        l = MapNodes(j, c);
                                                                        indent = Concat(l);
                                                                        indent = Append(indent, DotLine);
                                                                        return Append(UniqueDirective, indent);
                                                                      }
                                                                      lo = new Clos_y(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                      j = lo;
                                                                      l = MapNodes(j, c);
                                                                      indent = Concat(l);
                                                                      indent = Append(indent, DotLine);
                                                                      return Append(TotalDirective, indent);
                                                                    }
                                                                    lp = new Clos_z(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                    j = lp;
                                                                    l = MapNodes(j, c);
                                                                    indent = Concat(l);
                                                                    indent = Append(indent, DotLine);
                                                                    return Append(CoversDirective, indent);
                                                                  }
                                                                  lq = new Clos_aa(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
                                                                  j = lq;
                                                                  l = MapNodes(j, c);
                                                                  indent = Concat(l);
                                                                  indent = Append(indent, DotLine);
                                                                  return Append(TerminatesDirective, indent);
                                                                }
                                                                // meta-solve with one child writes "\n%solve _ :
                                                                // X.\n". With two or more, the first child names the
                                                                // solution and the rest are concatenated after " :
                                                                // ", as "\n%solve n : rest.\n". Every child, the
                                                                // first included, is rendered one indent level
                                                                // deeper.
                                                                d = c==null;
                                                                if (!d) {
                                                                  by = c._2;
                                                                  d = by==null;
                                                                  if (!d) {
                                                                    indent = new StringList("\t", indent);
                                                                    e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                                                    // The remaining children share one Clos_ab built
                                                                    // with the deeper indent; Clos_i to Clos_ab take the
                                                                    // indent as the last constructor argument, the other
                                                                    // closures take it before inDefinition.
                                                                    lr = new Clos_ab(annotate, binders, arrowHyps, inDefinition, indent);
                                                                    j = lr;
                                                                    l = MapNodes(j, by);
                                                                    indent = Concat(l);
                                                                    indent = Append(indent, DotLine);
                                                                    indent = Append(SpacedColon, indent);
                                                                    indent = Append(e, indent);
                                                                    return Append(SolveDirective, indent);
                                                                  }
                                                                  indent = RenderNode(annotate, binders, inDefinition, new StringList("\t", indent), arrowHyps, c._1);
                                                                  indent = Append(indent, DotLine);
                                                                  return Append(SolveAnyDirective, indent);
                                                                }
                                                                return MetaSolveName;
                                                              }
                                                              // meta-query needs exactly three children and writes
                                                              // them in order after "\n%query ", separated by
                                                              // single spaces and followed by ".\n"; one, two or
                                                              // more than three children take the generic form.
                                                              d = c==null;
                                                              if (!d) {
                                                                by = c._2;
                                                                d = by==null;
                                                                if (!d) {
                                                                  ls = by._2;
                                                                  d = ls==null;
                                                                  if (!d) {
                                                                    d = ls._2==null;
                                                                    if (!d) {
                                                                      b = "meta-query";
                                                                      goto L6;
                                                                    }
                                                                    // All three query children are rendered with the
                                                                    // same indent, one level deeper than the caller's.
                                                                    indent = new StringList("\t", indent);
                                                                    e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                                                    g = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, by._1);
                                                                    indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, ls._1);
                                                                    indent = Append(indent, DotLine);
                                                                    indent = Append(Space, indent);
                                                                    indent = Append(g, indent);
                                                                    indent = Append(Space, indent);
                                                                    indent = Append(e, indent);
                                                                    return Append(QueryDirective, indent);
                                                                  }
                                                                  b = "meta-query";
                                                                  goto L6;
                                                                }
                                                                b = "meta-query";
                                                                goto L6;
                                                              }
                                                              return MetaQueryName;
                                                            }
                                                            // meta-block-decl writes "\n%block first : rest.\n",
                                                            // where rest is the concatenated pieces of the
                                                            // children after the first, all at the caller's
                                                            // indent. A single child gives "\n%block first :
                                                            // .\n".
                                                            d = c==null;
                                                            if (!d) {
                                                              e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                                              lt = new Clos_ac(annotate, binders, arrowHyps, indent, inDefinition);
                                                              j = lt;
                                                              l = MapNodes(j, c._2);
                                                              indent = Concat(l);
                                                              indent = Append(indent, DotLine);
                                                              indent = Append(Colon, indent);
                                                              indent = Append(e, indent);
                                                              return Append(BlockDirective, indent);
                                                            }
                                                            return MetaBlockDeclName;
                                                          }
                                                          // meta-block-defn writes the same line as
                                                          // meta-block-decl, with " = " in place of " : ".
                                                          d = c==null;
                                                          if (!d) {
                                                            e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                                            lu = new Clos_ad(annotate, binders, arrowHyps, indent, inDefinition);
                                                            j = lu;
                                                            l = MapNodes(j, c._2);
                                                            indent = Concat(l);
                                                            indent = Append(indent, DotLine);
                                                            indent = Append(EqualsSign, indent);
                                                            indent = Append(e, indent);
                                                            return Append(BlockDirective, indent);
                                                          }
                                                          return MetaBlockDefnName;
                                                        }
                                                        // meta-block writes "block " and then the child
                                                        // pieces, inline, with no newline or closing piece.
                                                        lv = new Clos_ae(annotate, binders, arrowHyps, indent, inDefinition);
                                                        j = lv;
                                                        l = MapNodes(j, c);
                                                        indent = Concat(l);
                                                        return Append(BlockKeyword, indent);
                                                      }
                                                      // meta-some writes "some " and then the child
                                                      // pieces, inline.
                                                      lw = new Clos_af(annotate, binders, arrowHyps, indent, inDefinition);
                                                      j = lw;
                                                      l = MapNodes(j, c);
                                                      indent = Concat(l);
                                                      return Append(SomeKeyword, indent);
                                                    }
                                                    // meta-sum needs exactly two children and writes "A
                                                    // | B".
                                                    d = c==null;
                                                    if (!d) {
                                                      by = c._2;
                                                      d = by==null;
                                                      if (!d) {
                                                        d = by._2==null;
                                                        if (!d) {
                                                          b = "meta-sum";
                                                          goto L6;
                                                        }
                                                        e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                                        indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, by._1);
                                                        indent = Append(Bar, indent);
                                                        return Append(e, indent);
                                                      }
                                                      b = "meta-sum";
                                                      goto L6;
                                                    }
                                                    return MetaSumName;
                                                  }
                                                  // Children are rendered with inDefinition forced true, which
                                                  // switches any meta-rule inside them to the
                                                  // declaration form, and one indent level deeper.
                                                  return RenderSpaced(annotate, binders, true, new StringList("\t", indent), arrowHyps, c);
                                                }
                                                // meta-rule needs exactly three children; any other
                                                // count takes the generic form, and none writes the
                                                // bare name.
                                                d = c==null;
                                                if (!d) {
                                                  by = c._2;
                                                  d = by==null;
                                                  if (!d) {
                                                    ls = by._2;
                                                    d = ls==null;
                                                    if (!d) {
                                                      d = ls._2==null;
                                                      if (!d) {
                                                        b = "meta-rule";
                                                        goto L6;
                                                      }
                                                      // node, lx and ly now hold the first, second and
                                                      // third children; node no longer refers to the tag
                                                      // itself.
                                                      node = c._1;
                                                      lx = by._1;
                                                      ly = ls._1;
                                                      // Outside a definition (inDefinition false) a three-child
                                                      // rule becomes an application: "(" third " " first
                                                      // ")". When the annotation test below holds it
                                                      // becomes "((" third " " first "):" second ")".
                                                      // Inside a meta-defn, inDefinition is true and the else
                                                      // branch writes a declaration line instead, so the
                                                      // same tag has two layouts depending on where it
                                                      // sits.
                                                      if (!inDefinition) {
                                                        // The annotation is written only when annotate is set
                                                        // and the second child is not an empty group (GroupData
                                                        // with a null list). A second child that is not a
                                                        // group at all always counts as present.
                                                        if (!annotate) {
                                                          d = false;
                                                        } else if (lx.con==2) {
                                                          lz = lx as GroupData;
                                                          d = lz._1==null;
                                                          if (!d) {
                                                            d = true;
                                                          } else {
                                                            d = false;
                                                          }
                                                        } else {
                                                          d = true;
                                                        }
                                                        if (!d) {
                                                          e = null;
                                                        } else {
                                                          e = OpenParen;
                                                        }
                                                        // Both the third and first children are rendered
                                                        // with inDefinition and arrowHyps cleared. A meta-rule or
                                                        // meta-hyps nested in them therefore uses the
                                                        // application and space-joined forms, whatever the
                                                        // caller passed.
                                                        g = RenderNode(annotate, binders, false, indent, false, ly);
                                                        // The third child names the rule, so StripUnderscore
                                                        // is applied to its texts before it is written.
                                                        g = MapTexts(StripUnderscore, g);
                                                        h = RenderNode(annotate, binders, false, indent, false, node);
                                                        // The "(" that e opens is closed by the ")" added here,
                                                        // so both decisions read the same test in d, or the
                                                        // parentheses stop balancing.
                                                        if (!d) {
                                                          indent = null;
                                                        } else {
                                                          indent = RenderNode(annotate, binders, false, indent, false, lx);
                                                          indent = Append(indent, CloseParen);
                                                          indent = Append(TypeColon, indent);
                                                        }
                                                        indent = Append(CloseParen, indent);
                                                        indent = Append(h, indent);
                                                        indent = Append(Space, indent);
                                                        indent = Append(g, indent);
                                                        // The pieces are added from the end backwards: the
                                                        // closing ")", the first child, a space, the third
                                                        // child, the inner "(", and finally the optional
                                                        // outer "(" in e. Without annotation, third child r
                                                        // and first child h give "(r h)".
                                                        indent = Append(OpenParen, indent);
                                                        return Append(e, indent);
                                                      }
                                                      // Declaration form: "\n" third " : " first " -> "
                                                      // second ".\n". The third child names the rule, the
                                                      // first holds the hypotheses and the second the
                                                      // conclusion. The first child is rendered with arrowHyps
                                                      // true, so a meta-hyps inside it is joined with " ->
                                                      // " instead of a space.
                                                      e = RenderNode(annotate, binders, false, indent, arrowHyps, ly);
                                                      e = MapTexts(StripUnderscore, e);
                                                      // A first child that is an empty group, meaning no
                                                      // hypotheses, drops the hypotheses and their arrow,
                                                      // so the line becomes "\nname : conclusion.\n". Any
                                                      // other first child, including one that is not a
                                                      // group, is written with " -> " after it.
                                                      if (node.con==2) {
                                                        lz = node as GroupData;
                                                        d = lz._1==null;
                                                        if (!d) {
                                                          d = false;
                                                        } else {
                                                          d = true;
                                                        }
                                                      } else {
                                                        d = false;
                                                      }
                                                      if (!d) {
                                                        g = RenderNode(annotate, binders, false, indent, true, node);
                                                        g = Append(g, Arrow);
                                                      } else {
                                                        g = null;
                                                      }
                                                      indent = RenderNode(annotate, binders, false, indent, arrowHyps, lx);
                                                      indent = Append(indent, DotLine);
                                                      indent = Append(g, indent);
                                                      indent = Append(Colon, indent);
                                                      indent = Append(e, indent);
                                                      return Append(NewlinePiece, indent);
                                                    }
                                                    b = "meta-rule";
                                                    goto L6;
                                                  }
                                                  b = "meta-rule";
                                                  goto L6;
                                                }
                                                return MetaRuleName;
                                              }
                                              // meta-typed-var needs exactly two children and
                                              // writes "A : B".
                                              d = c==null;
                                              if (!d) {
                                                by = c._2;
                                                d = by==null;
                                                if (!d) {
                                                  d = by._2==null;
                                                  if (!d) {
                                                    b = "meta-typed-var";
                                                    goto L6;
                                                  }
                                                  e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                                  indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, by._1);
                                                  indent = Append(Colon, indent);
                                                  return Append(e, indent);
                                                }
                                                b = "meta-typed-var";
                                                goto L6;
                                              }
                                              return MetaTypedVarName;
                                            }
                                            // Exactly two children. With annotate set, term(T, X) is
                                            // written "(X : T)", second child first. With annotate
                                            // clear only X is written and the first child is never
                                            // rendered.
                                            d = c==null;
                                            if (!d) {
                                              by = c._2;
                                              d = by==null;
                                              if (!d) {
                                                d = by._2==null;
                                                if (!d) {
                                                  b = "meta-term";
                                                  goto L6;
                                                }
                                                if (!annotate) {
                                                  e = null;
                                                } else {
                                                  e = OpenParen;
                                                }
                                                g = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, by._1);
                                                if (!annotate) {
                                                  // Append with a null second list copies g; e is null
                                                  // here, so the result is just the second child's
                                                  // pieces.
                                                  indent = Append(g, null);
                                                  return Append(e, indent);
                                                }
                                                indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                                indent = Append(indent, CloseParen);
                                                indent = Append(Colon, indent);
                                                indent = Append(g, indent);
                                                return Append(e, indent);
                                              }
                                              b = "meta-term";
                                              goto L6;
                                            }
                                            return MetaTermName;
                                          }
                                          // Exactly two children, written in reverse order.
                                          // hyps(A, B) gives "B A", or "B -> A" when arrowHyps is set,
                                          // as it is for the hypotheses of a rule declaration.
                                          // Swapping the two RenderNode calls would reverse every
                                          // hypothesis chain in the output.
                                          d = c==null;
                                          if (!d) {
                                            by = c._2;
                                            d = by==null;
                                            if (!d) {
                                              d = by._2==null;
                                              if (!d) {
                                                b = "meta-hyps";
                                                goto L6;
                                              }
                                              node = by._1;
                                              lx = c._1;
                                              // arrowHyps is passed on unchanged in both branches, so
                                              // nested meta-hyps chains keep one separator
                                              // throughout.
                                              if (!arrowHyps) {
                                                e = RenderNode(annotate, binders, inDefinition, indent, false, node);
                                                indent = RenderNode(annotate, binders, inDefinition, indent, false, lx);
                                                indent = Append(Space, indent);
                                                return Append(e, indent);
                                              }
                                              e = RenderNode(annotate, binders, inDefinition, indent, true, node);
                                              indent = RenderNode(annotate, binders, inDefinition, indent, true, lx);
                                              indent = Append(Arrow, indent);
                                              return Append(e, indent);
                                            }
                                            b = "meta-hyps";
                                            goto L6;
                                          }
                                          return MetaHypsName;
                                        }
                                        // RenderSpaced puts a space before every child, so app(f, x) gives
                                        // "( f x)".
                                        indent = RenderSpaced(annotate, binders, inDefinition, indent, arrowHyps, c);
                                        indent = Append(indent, CloseParen);
                                        return Append(OpenParen, indent);
                                      }
                                      // meta-abs with one or more children writes "([first]rest)",
                                      // with the rest concatenated and no space after the bracket,
                                      // as in "([x]body)"; no children writes the bare name.
                                      d = c==null;
                                      if (!d) {
                                        e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                        ma = new Clos_ag(annotate, binders, arrowHyps, indent, inDefinition);
                                        j = ma;
                                        l = MapNodes(j, c._2);
                                        indent = Concat(l);
                                        indent = Append(indent, CloseParen);
                                        indent = Append(CloseBracket, indent);
                                        indent = Append(e, indent);
                                        return Append(OpenAbs, indent);
                                      }
                                      return MetaAbsName;
                                    }
                                    // meta-all has the same shape as meta-abs with braces, as in
                                    // "({x}body)".
                                    d = c==null;
                                    if (!d) {
                                      e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                      mb = new Clos_ah(annotate, binders, arrowHyps, indent, inDefinition);
                                      j = mb;
                                      l = MapNodes(j, c._2);
                                      indent = Concat(l);
                                      indent = Append(indent, CloseParen);
                                      indent = Append(CloseBrace, indent);
                                      indent = Append(e, indent);
                                      return Append(OpenAll, indent);
                                    }
                                    return MetaAllName;
                                  }
                                  // meta-imp needs exactly two children and writes "(A -> B)".
                                  d = c==null;
                                  if (!d) {
                                    by = c._2;
                                    d = by==null;
                                    if (!d) {
                                      d = by._2==null;
                                      if (!d) {
                                        b = "meta-imp";
                                        goto L6;
                                      }
                                      e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                      indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, by._1);
                                      indent = Append(indent, CloseParen);
                                      indent = Append(Arrow, indent);
                                      indent = Append(e, indent);
                                      return Append(OpenParen, indent);
                                    }
                                    b = "meta-imp";
                                    goto L6;
                                  }
                                  return MetaImpName;
                                }
                                // Exactly two children. The first must be a group holding exactly
                                // one tag node. That tag becomes "name : arg-chain result." when
                                // its arguments call for it, and the plain "first : second." form
                                // otherwise. Every other shape of the first child writes an inline
                                // "incorrect declaration" marker through ErrorMarker, and translation
                                // continues.
                                d = c==null;
                                if (!d) {
                                  by = c._2;
                                  d = by==null;
                                  if (!d) {
                                    d = by._2==null;
                                    if (!d) {
                                      b = "meta-decl";
                                      goto L6;
                                    }
                                    // The first child must be a group with a non-empty item list
                                    // whose first item is a tag and which has no second item. Each
                                    // failed test writes the "incorrect declaration" marker with
                                    // the rendered first child, and the second child is not
                                    // rendered.
                                    node = c._1;
                                    if (node.con==2) {
                                      lz = node as GroupData;
                                      c = lz._1;
                                      d = c==null;
                                      if (!d) {
                                        lx = c._1;
                                        if (lx.con==0) {
                                          a = lx as TagData;
                                          b = a._1;
                                          ls = a._2;
                                          d = c._2==null;
                                          if (!d) {
                                            indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, node);
                                            return ErrorMarker(new StringList("incorrect declaration ", indent));
                                          }
                                          lx = by._1;
                                          // Unlike meta-constant, the name is passed through BaseName
                                          // before it is written and before the binders lookup.
                                          b = BaseName(b);
                                          // When every argument passes WildcardTest.TestNode the tag is written as
                                          // it stands, through the plain form after this block.
                                          // Otherwise each argument becomes one step of an arrow
                                          // chain built from its text.
                                          d = All(WildcardTest, ls);
                                          if (!d) {
                                            // FindBinders picks the binders entries registered for this name.
                                            // When there are any, ParenthesizeAll rearranges the argument texts
                                            // by their position pairs before the chain is joined.
                                            // Without entries the texts are used in order.
                                            f = FindBinders(NameEquals, binders, b);
                                            d = f==null;
                                            if (!d) {
                                              // mc holds BracesTest.TestNode for each argument, in the same order
                                              // as the texts. JoinArrows puts " -> " after a text whose
                                              // flag is false and a single space after one whose
                                              // flag is true, and stops at the shorter of the two
                                              // lists.
                                              mc = MapNodeFlags(BracesTest, ls);
                                              k = new Clos_j(annotate, binders, arrowHyps, indent, inDefinition);
                                              j = k;
                                              e = MapNodeTexts(j, ls);
                                              e = ParenthesizeAll(f, e);
                                              md = JoinArrows(mc, e);
                                              e = new StringList(md, null);
                                            } else {
                                              mc = MapNodeFlags(BracesTest, ls);
                                              m = new Clos_k(annotate, binders, arrowHyps, indent, inDefinition);
                                              j = m;
                                              e = MapNodeTexts(j, ls);
                                              md = JoinArrows(mc, e);
                                              e = new StringList(md, null);
                                            }
                                            // The second child is the result type, written after
                                            // the arrow chain and before ".\n". With name f,
                                            // argument texts "a" and "b" whose flags are false,
                                            // and second child "type", the line is "\nf : a -> b
                                            // -> type.\n".
                                            indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, lx);
                                            indent = Append(indent, DotLine);
                                            indent = Append(e, indent);
                                            indent = Append(Colon, indent);
                                            // The name written here is the BaseName form held in
                                            // b.
                                            indent = Append(new StringList(b, null), indent);
                                            return Append(NewlinePiece, indent);
                                          }
                                          // Plain form: the whole head group, then " : ", the
                                          // second child and ".\n", after a leading newline.
                                          e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, node);
                                          indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, lx);
                                          indent = Append(indent, DotLine);
                                          indent = Append(Colon, indent);
                                          indent = Append(e, indent);
                                          return Append(NewlinePiece, indent);
                                        }
                                        indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, node);
                                        return ErrorMarker(new StringList("incorrect declaration ", indent));
                                      }
                                      indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, node);
                                      return ErrorMarker(new StringList("incorrect declaration ", indent));
                                    }
                                    indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, node);
                                    return ErrorMarker(new StringList("incorrect declaration ", indent));
                                  }
                                  b = "meta-decl";
                                  goto L6;
                                }
                                return MetaDeclName;
                              }
                              // meta-define needs exactly two children and writes "\n%define A =
                              // B\n", with B rendered one indent level deeper; the line ends in
                              // "\n" without a period.
                              d = c==null;
                              if (!d) {
                                by = c._2;
                                d = by==null;
                                if (!d) {
                                  d = by._2==null;
                                  if (!d) {
                                    b = "meta-define";
                                    goto L6;
                                  }
                                  e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                                  indent = RenderNode(annotate, binders, inDefinition, new StringList("\t", indent), arrowHyps, by._1);
                                  indent = Append(indent, NewlinePiece);
                                  indent = Append(EqualsSign, indent);
                                  indent = Append(e, indent);
                                  return Append(DefineKeyword, indent);
                                }
                                b = "meta-define";
                                goto L6;
                              }
                              return MetaDefineName;
                            }
                            d = c==null;
                            if (!d) {
                              by = c._2;
                              d = by==null;
                              if (!d) {
                                d = by._2==null;
                                if (!d) {
                                  b = "meta-abbrev";
                                  goto L6;
                                }
                                // Rendered as meta-constant with AbbrevKeyword in front. That rendering
                                // begins with its own newline, so "%abbrev " ends its line and the
                                // constant starts on the next one.
                                indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, new TagData("meta-constant", new DataList(c._1, new DataList(by._1, null)), 0));
                                return Append(AbbrevKeyword, indent);
                              }
                              b = "meta-abbrev";
                              goto L6;
                            }
                            return MetaAbbrevName;
                          }
                          // Exactly two children, a head and a body, normally written "\nhead =
                          // body.\n". A head group holding one tag whose arguments do not all pass
                          // WildcardTest.TestNode is written "\nname = [x] [y] body.\n" instead, one bracket pair
                          // per kept argument.
                          d = c==null;
                          if (!d) {
                            by = c._2;
                            d = by==null;
                            if (!d) {
                              d = by._2==null;
                              if (!d) {
                                b = "meta-constant";
                                goto L6;
                              }
                              node = by._1;
                              lx = c._1;
                              if (lx.con==2) {
                                lz = lx as GroupData;
                                c = lz._1;
                                d = c==null;
                                if (!d) {
                                  ly = c._1;
                                  if (ly.con==0) {
                                    a = ly as TagData;
                                    b = a._1;
                                    by = a._2;
                                    d = c._2==null;
                                    if (!d) {
                                      goto L0;
                                    }
                                    d = All(WildcardTest, by);
                                    if (!d) {
                                      // DropWildcards keeps only the arguments for which WildcardTest.TestNode is false, in
                                      // their original order. The ones that pass are left out of
                                      // the bracket list.
                                      c = DropWildcards(by);
                                      n = new Clos_l(annotate, binders, arrowHyps, indent, inDefinition);
                                      j = n;
                                      e = MapNodeTexts(j, c);
                                      // The kept argument texts are joined with "] [" and then
                                      // framed by " = [" and "] ", so texts x and y become " = [x]
                                      // [y] " in front of the body.
                                      md = Join("] [", e);
                                      indent = RenderNode(annotate, binders, inDefinition, new StringList("\t", indent), arrowHyps, node);
                                      indent = Append(indent, DotLine);
                                      indent = Append(new StringList(" = [", new StringList(md, BindClose)), indent);
                                      // The raw tag name is written here. meta-decl writes its BaseName
                                      // form instead, so the same head can be spelt differently in
                                      // the two directives.
                                      indent = Append(new StringList(b, null), indent);
                                      return Append(NewlinePiece, indent);
                                    }
                                    // All arguments pass WildcardTest.TestNode, so the head group is rendered whole
                                    // in front of " = ".
                                    e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, lx);
                                    indent = RenderNode(annotate, binders, inDefinition, new StringList("\t", indent), arrowHyps, node);
                                    indent = Append(indent, DotLine);
                                    indent = Append(EqualsSign, indent);
                                    indent = Append(e, indent);
                                    return Append(NewlinePiece, indent);
                                  }
                                }
                                else {
                                  // Empty head group. c is cleared, RenderInline at L0 writes nothing, and
                                  // the line starts "\n = ".
                                  c = null;
                                }
                              }
                              else {
                                // A head that is not a group writes the inline "incorrect constant
                                // definition" marker with the rendered head, and the body is not
                                // rendered.
                                indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, lx);
                                return ErrorMarker(new StringList("incorrect constant definition ", indent));
                              }
                              // Reached for a head group with several items, or one whose first
                              // item is not a tag. All items are rendered inline by RenderInline as the
                              // head.
                              L0: ;
                              e = RenderInline(annotate, binders, inDefinition, indent, arrowHyps, c);
                              indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, node);
                              indent = Append(indent, DotLine);
                              indent = Append(EqualsSign, indent);
                              indent = Append(e, indent);
                              return Append(NewlinePiece, indent);
                            }
                            b = "meta-constant";
                            goto L6;
                          }
                          return MetaConstantName;
                        }
                        // meta-paren, meta-braces and meta-brackets take exactly one child and
                        // wrap its pieces in "(" and ")", "{" and "}", or "[" and "]". More
                        // children take the generic form, and none writes the bare name.
                        d = c==null;
                        if (!d) {
                          d = c._2==null;
                          if (!d) {
                            b = "meta-paren";
                            goto L6;
                          }
                          indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                          indent = Append(indent, CloseParen);
                          return Append(OpenParen, indent);
                        }
                        return MetaParenName;
                      }
                      // meta-braces: one child inside "{" and "}".
                      d = c==null;
                      if (!d) {
                        d = c._2==null;
                        if (!d) {
                          b = "meta-braces";
                          goto L6;
                        }
                        indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                        indent = Append(indent, CloseBrace);
                        return Append(OpenBrace, indent);
                      }
                      return MetaBracesName;
                    }
                    // meta-brackets: one child inside "[" and "]".
                    d = c==null;
                    if (!d) {
                      d = c._2==null;
                      if (!d) {
                        b = "meta-brackets";
                        goto L6;
                      }
                      indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                      indent = Append(indent, CloseBracket);
                      return Append(OpenBracket, indent);
                    }
                    return MetaBracketsName;
                  }
                  // decl with exactly two children is rewritten as meta-decl; other counts take
                  // the generic form and none writes "decl".
                  d = c==null;
                  if (!d) {
                    by = c._2;
                    d = by==null;
                    if (!d) {
                      d = by._2==null;
                      if (!d) {
                        b = "decl";
                        goto L6;
                      }
                      // Deprecation notices go through Print with StdErr, which holds Console.Error, so
                      // they never mix into the translated text. Only the exact arity is
                      // rewritten; other child counts fall to the generic form without a notice.
                      Print(StdErr, "decl is deprecated\n");
                      node = new TagData("meta-decl", new DataList(c._1, new DataList(by._1, null)), 0);
                      // continue restarts the dispatch with the rewritten node. The new name is
                      // checked again against DroppedTags, WideTags, InlineTags and CommentTags, and then against BaseName. The saved
                      // and restored parameters keep their values.
                      continue;
                    }
                    b = "decl";
                    goto L6;
                  }
                  return DeclName;
                }
                // abbrev with exactly two children is rewritten as meta-constant, not as
                // meta-abbrev, so no "%abbrev" keyword is written for it.
                d = c==null;
                if (!d) {
                  by = c._2;
                  d = by==null;
                  if (!d) {
                    d = by._2==null;
                    if (!d) {
                      b = "abbrev";
                      goto L6;
                    }
                    Print(StdErr, "abbrev is deprecated\n");
                    node = new TagData("meta-constant", new DataList(c._1, new DataList(by._1, null)), 0);
                    continue;
                  }
                  b = "abbrev";
                  goto L6;
                }
                return AbbrevName;
              }
              // rule with exactly three children is rewritten as meta-rule with the children in
              // the same order.
              d = c==null;
              if (!d) {
                by = c._2;
                d = by==null;
                if (!d) {
                  ls = by._2;
                  d = ls==null;
                  if (!d) {
                    d = ls._2==null;
                    if (!d) {
                      b = "rule";
                      goto L6;
                    }
                    Print(StdErr, "rule is deprecated\n");
                    node = new TagData("meta-rule", new DataList(c._1, new DataList(by._1, new DataList(ls._1, null))), 0);
                    continue;
                  }
                  b = "rule";
                  goto L6;
                }
                b = "rule";
                goto L6;
              }
              return RuleName;
            }
            // to is not rewritten: exactly two children are written directly as "A -> B" with the
            // caller's flags, after the notice.
            d = c==null;
            if (!d) {
              by = c._2;
              d = by==null;
              if (!d) {
                d = by._2==null;
                if (!d) {
                  b = "to";
                  goto L6;
                }
                Print(StdErr, "to is deprecated\n");
                e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, c._1);
                indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, by._1);
                indent = Append(Arrow, indent);
                return Append(e, indent);
              }
              b = "to";
              goto L6;
            }
            return ToName;
          }
          // paren with exactly one child is rewritten as meta-paren.
          d = c==null;
          if (!d) {
            d = c._2==null;
            if (!d) {
              b = "paren";
              goto L6;
            }
            Print(StdErr, "paren is deprecated\n");
            node = new TagData("meta-paren", new DataList(c._1, null), 0);
            continue;
          }
          return ParenName;
        }
        // Reached for braces. No children breaks out of the loop to return "braces", and one child
        // is rewritten as meta-braces. The loop body then ends, which repeats the dispatch as the
        // continue statements above do.
        d = c==null;
        if (d) {
          break;
        }
        d = c._2==null;
        if (!d) {
          b = "braces";
          goto L6;
        }
        Print(StdErr, "braces is deprecated\n");
        node = new TagData("meta-braces", new DataList(c._1, null), 0);
      }
      return BracesName;
      L1: ;
      // meta-inst is written like meta-app, "(" then each child after a space and then ")", after
      // a notice on StdErr; it is not rewritten to another tag.
      Print(StdErr, "meta-inst is deprecated\n");
      indent = RenderSpaced(annotate, binders, inDefinition, indent, arrowHyps, c);
      indent = Append(indent, CloseParen);
      return Append(OpenParen, indent);
      L2: ;
      // par with one child writes the " *** [ERROR] par unsupported *** " marker, with no child it
      // writes "par", and with more it takes the generic form.
      d = c==null;
      if (!d) {
        d = c._2==null;
        if (!d) {
          b = "par";
          goto L6;
        }
        return ErrorMarker(ParUnsupported);
      }
      return ParName;
      L3: ;
      // rule-def with exactly three children writes its unsupported marker; other nonzero counts
      // take the generic form.
      d = c==null;
      if (!d) {
        by = c._2;
        d = by==null;
        if (!d) {
          by = by._2;
          d = by==null;
          if (!d) {
            d = by._2==null;
            if (!d) {
              b = "rule-def";
              goto L6;
            }
            return ErrorMarker(RuleDefUnsupported);
          }
          b = "rule-def";
          goto L6;
        }
        b = "rule-def";
        goto L6;
      }
      return RuleDefName;
      L4: ;
      // rule-hyps with exactly two children writes its unsupported marker; other nonzero counts
      // take the generic form.
      d = c==null;
      if (!d) {
        by = c._2;
        d = by==null;
        if (!d) {
          d = by._2==null;
          if (!d) {
            b = "rule-hyps";
            goto L6;
          }
          return ErrorMarker(RuleHypsUnsupported);
        }
        b = "rule-hyps";
        goto L6;
      }
      return RuleHypsName;
      L5: ;
      return Space;
      // Generic form, used for names with no rule of their own or with the wrong number of
      // children. It writes "\n" indent "(" name args ")" "\n" indent. When every child passes
      // WildcardTest.TestNode only the bare name is written.
      L6: ;
      d = All(WildcardTest, c);
      if (!d) {
        e = new StringList(b, null);
        // With binders entries for this name, the child texts are rearranged by BindAll into bracketed
        // binder groups and joined with spaces. Each child is rendered one indent level deeper.
        f = FindBinders(NameEquals, binders, b);
        d = f==null;
        if (!d) {
          i = new Clos_i(annotate, binders, arrowHyps, inDefinition, new StringList("\t", indent));
          j = i;
          g = MapNodeTexts(j, c);
          // With a binder entry holding positions (1, 2) and child texts x and b, Bind gives
          // "([x]" and "b)", and the join gives "([x] b)".
          g = BindAll(f, g);
          b = Join(" ", g);
          g = new StringList(" ", new StringList(b, null));
        }
        else {
          // Without entries, RenderSpaced writes each child after a space, one indent level deeper.
          g = RenderSpaced(annotate, binders, inDefinition, new StringList("\t", indent), arrowHyps, c);
        }
        // The result is assembled as "\n", indent, "(", name, children, ")", "\n", indent. With
        // one tab of indent, name f and children x and y this gives "\n\t(f x y)\n\t".
        h = Append(CloseLine, indent);
        g = Append(g, h);
        e = Append(new StringList("(", e), g);
        indent = Append(indent, e);
        return Append(NewlinePiece, indent);
      }
      return new StringList(b, null);
      // A name matched in CommentTags becomes a comment block, "\n%{ " then the child texts joined by
      // spaces and " }%\n". Each child text is passed through StripUnderscore.MapString first.
      L7: ;
      Clos_ai me = new Clos_ai(annotate, binders, arrowHyps, indent, inDefinition);
      j = me;
      l = MapNodes(j, c);
      indent = Concat(l);
      indent = MapTexts(StripUnderscore, indent);
      b = Join(" ", indent);
      indent = Append(new StringList(b, null), CommentClose);
      return Append(CommentOpen, indent);
      // A name matched in InlineTags writes each child after a space, with no wrapper.
      L8: ;
      return RenderSpaced(annotate, binders, inDefinition, indent, arrowHyps, c);
      // A name matched in WideTags renders its children inline through RenderInline, with no wrapper.
      L9: ;
      return RenderInline(annotate, binders, inDefinition, indent, arrowHyps, c);
      // A name matched in DroppedTags produces no output at all, children included.
      L10: ;
      return null;
      // Text leaves: "\;" writes two newlines, "\" a single space, and any other text goes through
      // VariableName.
      L11: ;
      StringData mf = node as StringData;
      b = mf._1;
      d = b.Equals("\\;");
      if (!d) {
        d = b.Equals("\\");
        if (!d) {
          b = VariableName(b);
          return new StringList(b, null);
        }
        return Space;
      }
      return BlankLine;
      // A group renders its items inline through RenderInline.
      L12: ;
      lz = node as GroupData;
      return RenderInline(annotate, binders, inDefinition, indent, arrowHyps, lz._1);
    }
    /// <summary>
    /// True exactly for the ASCII ranges 'A' to 'Z', 'a' to 'z' and '0' to '9'. The nested tests
    /// settle uppercase first, then lowercase, then fall back to the digit range, so characters
    /// between the ranges, such as '[' or ':', and every non-ASCII letter give false.
    /// </summary>
    internal static bool IsAlphaNumeric(char ch) {
      bool a = 'A'>ch;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        a = false;
      }
      else {
        a = ch>'Z';
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
      }
      if (!a) {
        a = 'a'>ch;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          a = '0'>ch;
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
          if (!a) {
            return false;
          }
          a = ch>'9';
          if (!a) {
            return true;
          }
          return false;
        }
        a = ch>'z';
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          a = '0'>ch;
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
          if (!a) {
            return false;
          }
          a = ch>'9';
          if (!a) {
            return true;
          }
          return false;
        }
        return true;
      }
      return true;
    }
    /// <summary>
    /// RenderNode followed by FlattenLine, so the result is always a single line with no tabs.
    /// </summary>
    internal static string RenderLine(bool annotate, BinderList binders, bool inDefinition, StringList indent, bool arrowHyps, Data node) {
      indent = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, node);
      return FlattenLine(indent);
    }
    /// <summary>
    /// Runs once before the first use of any Globals member. The newline shape is decided first and
    /// the other fields are assigned only afterwards, so a throw here leaves them unset, and the
    /// runtime then reports TypeInitializationException on every later use of the class.
    /// </summary>
    static Globals() {
      NameEquals = new Builtins();
      SliceText = new Builtins();
      ChrError = new p.PrimUtils_.Char.Chr();
      CharsText = new Builtins();
      // Each exception object is created once here and thrown again from every site that uses it,
      // so all throws of one kind share the same instance.
      OverflowError = new System.OverflowException();
      SubscriptError = new System.IndexOutOfRangeException();
      NextChar = new Builtins();
      LineSeparator = System.Environment.NewLine;
      bool c = LineSeparator==null;
      if (!c) {
        // d is the first character of the separator; its length then decides the shape.
        char d = LineSeparator[0];
        int e = LineSeparator.Length;
        int l = e;
        CharList f;
        string j;
        // NewlineShape records the newline shape: 0 for a bare "\n", 1 for another single character (kept in
        // NewlineFirst), 2 for a pair (first in NewlineFirst, second in NewlineSecond). An unused slot is -1.
        if (e==1) {
          c = d=='\n';
          if (!c) {
            char m = d;
            int n = -1;
            NewlineShape = 1;
            NewlineSecond = n;
            NewlineFirst = m;
          }
          else {
            int o = -1;
            int s = -1;
            NewlineShape = 0;
            NewlineSecond = s;
            NewlineFirst = o;
          }
        }
        else if (l==2) {
          // A two-character separator is stored as its two codes, and Print writes them in this
          // order.
          char k = LineSeparator[1];
          char @as = d;
          char by = k;
          NewlineShape = 2;
          NewlineSecond = by;
          NewlineFirst = @as;
        }
        else {
          // Any separator length other than 1 or 2 is rejected here.
          Location = " at TextIO:125.26-79";
          throw new p.General.Fail("Unexpected line separator length");
        }
        StdOut = System.Console.Out;
        StdErr = System.Console.Error;
        // Newline is "\n" whatever the platform newline is, and error lines end with it.
        Newline = FromChars(new CharList('\n', null));
        f = new CharList('"', null);
        Separator = System.IO.Path.DirectorySeparatorChar;
        SeparatorText = char.ToString(Separator);
        // HasVolumes depends on the separator alone: a backslash platform gets drive-letter
        // handling in SplitPath and JoinPath.
        HasVolumes = Separator=='\\';
        OptionEquals = new Builtins();
        PathError = new p.OS.Path.Path();
        // AtExit._1 starts empty and Exiting._1 false. The error exit reads both to run once.
        AtExit = new FunListCell(null);
        Exiting = new BoolCell(false);
        IdentifierChar = new Identifiers();
        ExitError = new p.General.Fail("exit entered");
        // j is the one-character text of the double quote in f; MetaIdentOpen and QuoteClose below
        // place it around an identifier's text.
        j = FromChars(f);
        // Append(list, null) returns a fresh copy of the literal list.
        Symbols = Append(new StringList("(", new StringList(")", new StringList("[", new StringList("]", new StringList(":=", new StringList(") @ (", new StringList(":", new StringList(",", new StringList("->", new StringList("=", new StringList("_", new StringList("?", new StringList("<", new StringList(">", new StringList("{", new StringList("}", new StringList("#", new StringList(".", new StringList("|", new StringList("'", new StringList("\\", new StringList("#", new StringList("'", new StringList("`", new StringList(";", new StringList("+", new StringList("-", new StringList("*", new StringList("/", new StringList("^", new StringList("'", new StringList("@", new StringList("&", new StringList("~", new StringList("$", new StringList("</", new StringList("<\\", new StringList("<|", new StringList("\\<", new StringList("\\>", new StringList("\\;", new StringList("%", new StringList("-", null))))))))))))))))))))))))))))))))))))))))))), null);
        OptionError = new p.Option.Option();
        ErrorOpen = new StringList(" *** [ERROR] ", null);
        // NewlinePiece, Space, OpenBrace, OpenBracket, CloseParen and DotLine are assigned before
        // the constants that use them as tails. A static field read before its assignment is still
        // null, and Append(x, null) would silently drop the tail, so this order must be kept.
        NewlinePiece = new StringList("\n", null);
        ErrorClose = new StringList(" *** ", NewlinePiece);
        // WildcardTest, StripUnderscore and PlainRenderer are separate Builtins instances, and
        // BracesTest and IdentifierChar separate Identifiers instances; each is used only through
        // the operation its callers invoke on it.
        WildcardTest = new Builtins();
        BracesTest = new Identifiers();
        StripUnderscore = new Builtins();
        HoasError = new StringList("incorrect higher-order abstract syntax declaration", null);
        BinderError = new StringList("incorrect binder arguments", null);
        // DroppedTags lists names whose nodes are dropped from the output with their whole content.
        DroppedTags = new StringList("meta-ignore", new StringList("vspace", new StringList("slide2", new StringList("slide3", new StringList("slide4", new StringList("slide5", new StringList("paragraph", new StringList("remark", new StringList("remark*", new StringList("lemma", new StringList("lemma*", new StringList("padded", new StringList("bibliography", null)))))))))))));
        // InlineTags lists names whose children are written inline after spaces, with no wrapper.
        InlineTags = new StringList("meta-hide", new StringList("math", new StringList("text", new StringList("small", new StringList("very-small", new StringList("tiny", new StringList("proof", new StringList("micro", new StringList("lbox2", new StringList("lbox4", new StringList("lbox6", new StringList("lbox8", new StringList("lbox10", new StringList("lbox12", new StringList("lbox14", new StringList("lbox16", new StringList("lbox18", new StringList("lbox20", null))))))))))))))))));
        // CommentTags lists names whose content is turned into a "%{ ... }%" comment block.
        CommentTags = new StringList("meta-comment", new StringList("slide", new StringList("section", new StringList("subsection", new StringList("subsubsection", new StringList("section*", new StringList("subsection*", new StringList("subsubsection*", null))))))));
        WideTags = new StringList("wide", null);
        BlankLine = new StringList("\n", NewlinePiece);
        Space = new StringList(" ", null);
        CommentOpen = new StringList("\n", new StringList("%{", Space));
        CommentClose = new StringList(" ", new StringList("}%", NewlinePiece));
        CloseLine = new StringList(")", NewlinePiece);
        RuleHypsUnsupported = new StringList("rule-hyps unsupported", null);
        RuleHypsName = new StringList("rule-hyps", null);
        RuleDefUnsupported = new StringList("rule-def unsupported", null);
        RuleDefName = new StringList("rule-def", null);
        ParUnsupported = new StringList("par unsupported", null);
        ParName = new StringList("par", null);
        OpenParen = new StringList("(", null);
        CloseParen = new StringList(")", null);
        BracesName = new StringList("braces", null);
        ParenName = new StringList("paren", null);
        Arrow = new StringList(" ", new StringList("->", Space));
        ToName = new StringList("to", null);
        RuleName = new StringList("rule", null);
        AbbrevName = new StringList("abbrev", null);
        DeclName = new StringList("decl", null);
        OpenBracket = new StringList("[", null);
        CloseBracket = new StringList("]", null);
        MetaBracketsName = new StringList("meta-brackets", null);
        OpenBrace = new StringList("{", null);
        CloseBrace = new StringList("}", null);
        MetaBracesName = new StringList("meta-braces", null);
        MetaParenName = new StringList("meta-paren", null);
        EqualsSign = new StringList(" = ", null);
        DotLine = new StringList(".", NewlinePiece);
        BindClose = new StringList("] ", null);
        MetaConstantName = new StringList("meta-constant", null);
        AbbrevKeyword = new StringList("\n", new StringList("%abbrev ", null));
        MetaAbbrevName = new StringList("meta-abbrev", null);
        DefineKeyword = new StringList("\n", new StringList("%define ", null));
        MetaDefineName = new StringList("meta-define", null);
        Colon = new StringList(" : ", null);
        MetaDeclName = new StringList("meta-decl", null);
        MetaImpName = new StringList("meta-imp", null);
        OpenAll = new StringList("(", OpenBrace);
        MetaAllName = new StringList("meta-all", null);
        OpenAbs = new StringList("(", OpenBracket);
        MetaAbsName = new StringList("meta-abs", null);
        MetaHypsName = new StringList("meta-hyps", null);
        MetaTermName = new StringList("meta-term", null);
        MetaTypedVarName = new StringList("meta-typed-var", null);
        TypeColon = new StringList(":", null);
        MetaRuleName = new StringList("meta-rule", null);
        Bar = new StringList(" | ", null);
        MetaSumName = new StringList("meta-sum", null);
        SomeKeyword = new StringList("some ", null);
        BlockKeyword = new StringList("block ", null);
        BlockDirective = new StringList("\n", new StringList("%block ", null));
        MetaBlockDefnName = new StringList("meta-block-defn", null);
        MetaBlockDeclName = new StringList("meta-block-decl", null);
        QueryDirective = new StringList("\n", new StringList("%query ", null));
        MetaQueryName = new StringList("meta-query", null);
        SolveAnyDirective = new StringList("\n", new StringList("%solve _ : ", null));
        SolveDirective = new StringList("\n", new StringList("%solve ", null));
        SpacedColon = new StringList(" ", new StringList(":", Space));
        MetaSolveName = new StringList("meta-solve", null);
        TerminatesDirective = new StringList("\n", new StringList("%terminates ", null));
        CoversDirective = new StringList("\n", new StringList("%covers ", null));
        TotalDirective = new StringList("\n", new StringList("%total ", null));
        UniqueDirective = new StringList("\n", new StringList("%unique ", null));
        WorldsDirective = new StringList("\n", new StringList("%worlds ", null));
        ModeDirective = new StringList("\n", new StringList("%mode ", null));
        ThawDirective = new StringList("\n", new StringList("%thaw ", null));
        ProveDirective = new StringList("\n", new StringList("%prove ", null));
        TheoremDirective = new StringList("\n", new StringList("%theorem ", null));
        // " true" followed by ".\n", the end of a %theorem line.
        TrueLine = new StringList(" ", new StringList("true", DotLine));
        MetaTheoremName = new StringList("meta-theorem", null);
        ExistsKeyword = new StringList("\n", new StringList("exists ", null));
        ForallKeyword = new StringList("\n", new StringList("forall ", null));
        ForallStarKeyword = new StringList("\n", new StringList("forall* ", null));
        ForallGKeyword = new StringList("\n", new StringList("forallG ", null));
        PiKeyword = new StringList("\n", new StringList("pi ", null));
        TrustmeDirective = new StringList("\n", new StringList("%trustme ", null));
        NameDirective = new StringList("\n", new StringList("%name ", null));
        MetaNameName = new StringList("meta-name", null);
        Underscore = new StringList("_", null);
        TypeKeyword = new StringList("type", null);
        // The pieces "(", "meta-number" and " " that open meta-number output.
        MetaNumberOpen = new StringList("(", new StringList("meta-number", Space));
        MetaIdentOpen = new StringList("(", new StringList("meta-ident", new StringList(" ", new StringList(j, null))));
        QuoteClose = new StringList(j, CloseParen);
        Caret = new StringList("^", null);
        PlainRenderer = new Builtins();
        BindError = new p.General.Fail("Incorrect bind declaration");
        EmptyError = new p.List.Empty();
        NumberError = new p.General.Fail("Incorrect number");
        UnorderedError = new p.IEEEReal.Unordered();
        // The lexer's space and tab tokens (con 1 and 0) and the end token (con 3), matching the
        // cases in TokenText.
        SpaceToken = new Data(1);
        TabToken = new Data(0);
        EndToken = new Data(3);
        // Leaves produced by the escape sequences that ParseNode recognises.
        LessLeaf = new StringData("less", 1);
        LeftArrowLeaf = new StringData("<-", 1);
        MinusLeaf = new StringData("-", 1);
        StarLeaf = new StringData("*", 1);
        BbbLeaf = new StringData("bbb", 1);
        BoldLeaf = new StringData("b", 1);
        CalLeaf = new StringData("cal", 1);
        ArrowLeaf = new StringData("->", 1);
        UnclosedError = new p.General.Fail("Unclosed error message");
        AbortError = new p.General.Fail("Translation aborted (exit delayed from previous errors).");
        ReaderError = new p.IO.Io(new IoInfo("PushbackReader", new p.General.Fail("bad tr in input"), "input"));
        return;
      }
      Location = " at TextIO:118.20-68";
      throw new p.General.Fail("No line separator available");
    }
    /// <summary>
    /// Returns first followed by second. Each cell of first is copied, one recursive call per
    /// element, while second is linked in unchanged; a null first returns second itself, and
    /// Append(x, null) returns a fresh copy of x.
    /// </summary>
    internal static StringList Append(StringList first, StringList second) {
      bool a = first==null;
      if (!a) {
        second = Append(first._2, second);
        return new StringList(first._1, second);
      }
      return second;
    }
    /// <summary>
    /// The body is empty, but calling it still makes the runtime run the static constructor first
    /// if it has not run yet, so initialisation and any throw from it happen at the call.
    /// </summary>
    internal static void Init() {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ib() {
    }
    /// <summary>
    /// Tests whether a character is a digit in base radix. Up to base 10 only '0' to '0'+base-1
    /// count. Above it, letters up to 'a'/'A' + base - 11 count as well, so 'f' and 'F' pass in
    /// base 16 and 'g' fails.
    /// </summary>
    internal static bool IsDigitIn(char ch, int radix) {
      // A radix of 10 or less takes the short path at the end; a radix of 11 or more also accepts
      // the letter ranges.
      bool a = radix<11;
      if (!a) {
        a = '0'>ch;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          a = false;
        }
        else {
          a = '9'<ch;
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
        }
        if (!a) {
          a = 'a'>ch;
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
          if (!a) {
            a = false;
          }
          else {
            // Lowercase bound: for radix 16 it is 97 + 6 = 103, so 'a' to 'f' pass; the uppercase
            // bound below is 65 + 6 = 71, giving 'A' to 'F'.
            int b = radix-10;
            b = 97+b;
            a = ch<b;
          }
        }
        else {
          a = true;
        }
        if (!a) {
          a = 'A'>ch;
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
          if (!a) {
            return false;
          }
          radix = radix-10;
          radix = 65+radix;
          return ch<radix;
        }
        return true;
      }
      a = '0'>ch;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        return false;
      }
      // For radix 8 the bound is 48 + 8 = 56, so '0' to '7' pass; every code from '0' up to a
      // bound of at most 58 is a digit, so no other test is needed.
      radix = 48+radix;
      return ch<radix;
    }
    /// <summary>
    /// True exactly for ASCII 'A' to 'Z' and 'a' to 'z'. Below 'A' only the lowercase test is
    /// tried, which fails, and above 'Z' the lowercase range decides; non-ASCII letters give false.
    /// </summary>
    internal static bool IsLetter(char ch) {
      bool a = 'A'>ch;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        a = 'a'>ch;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          return false;
        }
        a = ch>'z';
        if (!a) {
          return true;
        }
        return false;
      }
      a = ch>'Z';
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        a = 'a'>ch;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          return false;
        }
        a = ch>'z';
        if (!a) {
          return true;
        }
        return false;
      }
      return true;
    }
    /// <summary>
    /// True for ' ' and for '\t' through '\r', codes 9 to 13, which covers tab, line feed, vertical
    /// tab, form feed and carriage return; every other character, including non-ASCII spaces, gives
    /// false.
    /// </summary>
    internal static bool IsSpace(char ch) {
      bool a = '\t'>ch;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        return ch==' ';
      }
      a = ch>'\r';
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      return a||ch==' ';
    }
    /// <summary>
    /// Converts a code to a char; codes outside 0 to 65535 throw ChrError.
    /// </summary>
    internal static char ToChar(int code) {
      bool a = code<0;
      if (!a) {
        a = code>char.MaxValue;
        if (!a) {
          return (char)code;
        }
        Location = " at PrimUtils_:562.9-18";
        throw ChrError;
      }
      Location = " at PrimUtils_:562.9-18";
      throw ChrError;
    }
    /// <summary>
    /// Same copying as Append, for token lists: the cells of first are copied one by one and second
    /// is shared.
    /// </summary>
    internal static TokenList AppendTokens(TokenList first, TokenList second) {
      bool a = first==null;
      if (!a) {
        second = AppendTokens(first._2, second);
        return new TokenList(first._1, second);
      }
      return second;
    }
    /// <summary>
    /// Same copying as Append, for node lists; ParseNode and ParseComplex join children with it,
    /// and SplitTokens joins split tokens with the rest of the line.
    /// </summary>
    internal static DataList AppendNodes(DataList first, DataList second) {
      bool a = first==null;
      if (!a) {
        second = AppendNodes(first._2, second);
        return new DataList(first._1, second);
      }
      return second;
    }
    /// <summary>
    /// Flattens a list of lists into one list in order. ConcatFrom copies the cells of the current
    /// inner list and then moves to the next, so an empty inner list is skipped and every cell of
    /// the result is new; the recursion is as deep as the total number of pieces.
    /// </summary>
    internal static StringList Concat(StringListList lists) {
      bool a = lists==null;
      if (!a) {
        return ConcatFrom(lists._1, lists._2);
      }
      return null;
    }
    internal static StringList ConcatFrom(StringList head, StringListList rest) {
      bool a = head==null;
      if (!a) {
        StringList b = ConcatFrom(head._2,rest);
        return new StringList(head._1,b);
      }
      return Concat(rest);
    }
    /// <summary>
    /// Same flattening as Concat, for lists of BinderList.
    /// </summary>
    internal static BinderList ConcatBinders(BinderListList lists) {
      bool a = lists==null;
      if (!a) {
        return ConcatBindersFrom(lists._1, lists._2);
      }
      return null;
    }
    internal static BinderList ConcatBindersFrom(BinderList head, BinderListList rest) {
      bool a = head==null;
      if (!a) {
        BinderList b = ConcatBindersFrom(head._2,rest);
        return new BinderList(head._1,b);
      }
      return ConcatBinders(rest);
    }
    /// <summary>
    /// Entry point for MapSlicesFrom; the MapNodes, MapNodeFlags, MapNodeTexts and MapTexts pairs
    /// below follow the same pattern with other operations.
    /// </summary>
    internal static StringList MapSlices(Fun fn, SliceList slices) {
      return MapSlicesFrom(fn, slices);
    }
    /// <summary>
    /// Builds a list from fn.TextOf of each element, in order; the recursion goes as deep as the list
    /// is long.
    /// </summary>
    internal static StringList MapSlicesFrom(Fun fn, SliceList slices) {
      bool a = slices==null;
      if (!a) {
        string b = fn.TextOf(slices._1);
        StringList c = MapSlicesFrom(fn, slices._2);
        return new StringList(b, c);
      }
      return null;
    }
    internal static StringListList MapNodes(Fun fn, DataList nodes) {
      return MapNodesFrom(fn, nodes);
    }
    /// <summary>
    /// Same per-element pattern, with Pieces.
    /// </summary>
    internal static StringListList MapNodesFrom(Fun fn, DataList nodes) {
      bool a = nodes==null;
      if (!a) {
        StringList b = fn.Pieces(nodes._1);
        StringListList c = MapNodesFrom(fn, nodes._2);
        return new StringListList(b, c);
      }
      return null;
    }
    internal static BoolList MapNodeFlags(Fun fn, DataList nodes) {
      return MapNodeFlagsFrom(fn, nodes);
    }
    /// <summary>
    /// Same per-element pattern, with TestNode, giving flags.
    /// </summary>
    internal static BoolList MapNodeFlagsFrom(Fun fn, DataList nodes) {
      bool a = nodes==null;
      if (!a) {
        a = fn.TestNode(nodes._1);
        BoolList b = MapNodeFlagsFrom(fn, nodes._2);
        return new BoolList(a, b);
      }
      return null;
    }
    internal static StringList MapNodeTexts(Fun fn, DataList nodes) {
      return MapNodeTextsFrom(fn, nodes);
    }
    /// <summary>
    /// Same per-element pattern, with Text.
    /// </summary>
    internal static StringList MapNodeTextsFrom(Fun fn, DataList nodes) {
      bool a = nodes==null;
      if (!a) {
        string b = fn.Text(nodes._1);
        StringList c = MapNodeTextsFrom(fn, nodes._2);
        return new StringList(b, c);
      }
      return null;
    }
    internal static StringList MapTexts(Fun fn, StringList texts) {
      return MapTextsFrom(fn, texts);
    }
    /// <summary>
    /// Same per-element pattern, with MapString.
    /// </summary>
    internal static StringList MapTextsFrom(Fun fn, StringList texts) {
      bool a = texts==null;
      if (!a) {
        string b = fn.MapString(texts._1);
        texts = MapTextsFrom(fn, texts._2);
        return new StringList(b, texts);
      }
      return null;
    }
    /// <summary>
    /// True as soon as TestString holds for one element; an empty list gives false.
    /// </summary>
    internal static bool Exists(Fun fn, StringList texts) {
      while (true) {
        bool a = texts==null;
        if (a) {
          goto L0;
        }
        a = fn.TestString(texts._1);
        if (a) {
          break;
        }
        texts = texts._2;
      }
      return true;
      L0: ;
      return false;
    }
    /// <summary>
    /// False as soon as TestNode fails for one element; an empty list gives true. RenderNode relies on the empty
    /// case, where a node with no children passes.
    /// </summary>
    internal static bool All(Fun fn, DataList nodes) {
      while (true) {
        bool a = nodes==null;
        if (a) {
          break;
        }
        a = fn.TestNode(nodes._1);
        if (!a) {
          return false;
        }
        Fun b = fn;
        nodes = nodes._2;
        fn = b;
      }
      return true;
    }
    /// <summary>
    /// Returns the value of ch as a digit, or -1 when it is not one: mode 0 decimal, 1 binary ('0'
    /// and '1' only), 2 octal, 3 hexadecimal. A mode outside 0 to 3 matches no case and falls
    /// through to the decimal code after the switch.
    /// </summary>
    internal static int DigitValue(char ch, int mode) {
      switch (mode) {
        case 0: break;
        case 1: goto L0;
        case 2: goto L1;
        case 3: goto L2;
      }
      bool a = IsDigitIn(ch, 10);
      if (!a) {
        return -1;
      }
      return ch-48;
      L0: ;
      char b = ch;
      if (ch=='0') {
        return 0;
      }
      if (b=='1') {
        return 1;
      }
      return -1;
      L1: ;
      a = IsDigitIn(ch, 8);
      if (!a) {
        return -1;
      }
      return ch-48;
      L2: ;
      a = IsDigitIn(ch, 16);
      if (!a) {
        return -1;
      }
      a = '0'>ch;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        a = false;
      }
      else {
        a = ch>'9';
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
      }
      if (!a) {
        a = 'a'>ch;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          a = false;
        }
        else {
          a = ch>'z';
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
        }
        if (!a) {
          // Uppercase hex letter: 'A' gives 0 + 10 = 10 and 'F' gives 5 + 10 = 15.
          mode = ch-65;
          return mode+10;
        }
        // Lowercase letters are shifted down by 32 first, so 'f' gives 102 - 32 - 65 + 10 = 15,
        // the same value as 'F'.
        mode = ch-32;
        mode = mode-65;
        return mode+10;
      }
      return ch-48;
    }
    /// <summary>
    /// Decimal digits, most significant first, with a '~' in front for negative input; the digit
    /// list is passed to CharsText.Implode. Digits come from negated remainders rather than from negating the
    /// value, so int.MinValue does not overflow. Examples: -42 gives "~42" and 0 gives "0".
    /// </summary>
    internal static string IntToString(int value) {
      // The sign is recorded before the loop, because the loop consumes value.
      bool a = value<0;
      CharList b;
      bool c = value==0;
      if (!c) {
        b = null;
      }
      else {
        return "0";
      }
      while (true) {
        c = value==0;
        if (c) {
          break;
        }
        _ = value/10;
        c = value==0;
        if (!c) {
          // Division truncates toward zero and the remainder takes the sign of value. For -42: d =
          // -4, remainder -2, negated to 2, gives '2'; then d = 0, remainder -4 gives '4'. Each
          // digit is pushed in front, so the list reads "42".
          int d = value/10;
          value = value%10;
          c = value<0;
          if (!c) {
          }
          else {
            value = -value;
          }
          c = value<10;
          int e;
          char f;
          if (!c) {
            e = unchecked(65-10);
            value = e+value;
            f = ToChar(value);
            int h = d;
            b = new CharList(f, b);
            value = h;
          }
          else {
            value = 48+value;
            f = ToChar(value);
            int i = d;
            b = new CharList(f, b);
            value = i;
          }
        }
        else {
          value = value%10;
          c = value<0;
          if (!c) {
            continue;
          }
          value = -value;
        }
      }
      if (!a) {
        return CharsText.Implode(b);
      }
      return CharsText.Implode(new CharList('~', b));
    }
    /// <summary>
    /// Reads an optional sign ('+', '~' or '-') after leading whitespace, then decimal digits. It
    /// stops at the first non-digit without error, returns null when no digit follows, and throws
    /// OverflowError on overflow.
    /// </summary>
    internal static IntCell ParseInt(string text) {
      // The StringCursor's CharAt returns the character at a position with the position after it,
      // or null at the end of the text.
      int a = text.Length;
      StringCursor b = new StringCursor(text, a);
      Fun c = b;
      SignAndPosition d;
      int e = 0;
      bool f;
      CharAndPosition g;
      IntPair h;
      int i, j;
      char k;
      // Whitespace is skipped; a '+', '~' or '-' is consumed as the sign and ends this scan, and
      // any other character ends it without being consumed. No whitespace is allowed after the
      // sign, so "- 5" gives null.
      while (true) {
        g = c.CharAt(e);
        f = g==null;
        if (f) {
          break;
        }
        k = g._1;
        char m = k;
        if (k=='+') {
          d = new SignAndPosition(false, g._2);
          goto L0;
        }
        if (m=='~') {
          d = new SignAndPosition(true, g._2);
          goto L0;
        }
        if (m=='-') {
          d = new SignAndPosition(true, g._2);
          goto L0;
        }
        f = IsSpace(k);
        if (!f) {
          d = new SignAndPosition(false, e);
          goto L0;
        }
        e = g._2;
      }
      d = new SignAndPosition(false, e);
      L0: ;
      e = d._2;
      f = e<a;
      if (!f) {
        f = true;
      }
      else {
        f = false;
      }
      // The first character after the sign must be a digit, otherwise the result is null: "", "+"
      // and "-x" all give null.
      if (!f) {
        k = text[e];
        e = e + 1;
        g = new CharAndPosition(k, e);
      }
      else {
        g = null;
      }
      f = g==null;
      if (!f) {
        e = DigitValue(g._1, 0);
        f = e<0;
        if (!f) {
          i = g._2;
          if (!d._1) {
            while (true) {
              f = i<a;
              if (!f) {
                f = true;
              }
              else {
                f = false;
              }
              if (!f) {
                k = text[i];
                j = i + 1;
                g = new CharAndPosition(k, j);
              }
              else {
                g = null;
              }
              f = g==null;
              if (f) {
                goto L2;
              }
              j = DigitValue(g._1, 0);
              f = j<0;
              if (f) {
                goto L1;
              }
              // The guard runs before each multiplication. 214748364 * 10 still fits, but adding a
              // digit can pass int.MaxValue and wrap negative, which the e < 0 tests catch. So
              // "2147483647" is accepted, "2147483648" wraps and throws OverflowError, and any
              // longer digit run throws here.
              f = e>214748364;
              if (f) {
                break;
              }
              e = e * 10;
              e = e + j;
              i = g._2;
            }
            Location = " at Utils_:350.28-50";
            throw OverflowError;
            L1: ;
            f = e<0;
            if (!f) {
              h = new IntPair(e, i);
              goto L5;
            }
            Location = " at Utils_:336.53-75";
            throw OverflowError;
            L2: ;
            f = e<0;
            if (!f) {
              h = new IntPair(e, i);
            }
            else {
              Location = " at Utils_:336.53-75";
              throw OverflowError;
            }
          }
          else {
            // Negative numbers are accumulated downward from minus the first digit, so
            // int.MinValue is reachable: "-2147483648" is accepted, while "-2147483649" wraps to a
            // positive value and throws OverflowError.
            e = -e;
            while (true) {
              f = i<a;
              if (!f) {
                f = true;
              }
              else {
                f = false;
              }
              if (!f) {
                k = text[i];
                j = i + 1;
                g = new CharAndPosition(k, j);
              }
              else {
                g = null;
              }
              f = g==null;
              if (f) {
                goto L4;
              }
              j = DigitValue(g._1, 0);
              f = j<0;
              if (f) {
                goto L3;
              }
              f = e<-214748364;
              if (f) {
                break;
              }
              e = e * 10;
              e = e - j;
              i = g._2;
            }
            Location = " at Utils_:375.28-50";
            throw OverflowError;
            L3: ;
            f = e>0;
            if (!f) {
              h = new IntPair(e, i);
              goto L5;
            }
            Location = " at Utils_:361.53-75";
            throw OverflowError;
            L4: ;
            f = e>0;
            if (!f) {
              h = new IntPair(e, i);
            }
            else {
              Location = " at Utils_:361.53-75";
              throw OverflowError;
            }
          }
        }
        else {
          h = null;
        }
      }
      else {
        h = null;
      }
      L5: ;
      f = h==null;
      if (!f) {
        // Only the value is returned; the stop position is dropped, so trailing text such as
        // "12ab" still gives 12.
        return new IntCell(h._1);
      }
      return null;
    }
    /// <summary>
    /// Builds a (string, start, length) slice. Without a length it runs to the end and requires 0
    /// &lt;= start &lt;= Length. With a length it requires start &gt;= 0, length &gt;= 0 and start
    /// + length &lt;= Length. A violation throws SubscriptError.
    /// </summary>
    internal static Slice MakeSlice(string text, int start, IntCell length) {
      bool a = length==null;
      int b;
      if (!a) {
        b = length._1;
        a = 0>start;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          a = false;
        }
        else {
          a = 0>b;
          if (!a) {
            a = true;
          } else {
            a = false;
          }
        }
        if (!a) {
          Location = " at Substring_:28.11-34";
          throw SubscriptError;
        }
        // start + length <= Length is tested as length <= Length - start, which cannot overflow
        // once start >= 0.
        int c = text.Length;
        c = c-start;
        a = b>c;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          Location = " at Substring_:28.11-34";
          throw SubscriptError;
        }
        return new Slice(text, start, b);
      }
      a = 0>start;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        Location = " at Substring_:25.11-34";
        throw SubscriptError;
      }
      b = text.Length;
      a = start>b;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        Location = " at Substring_:25.11-34";
        throw SubscriptError;
      }
      b = text.Length;
      b = b-start;
      return new Slice(text, start, b);
    }
    /// <summary>
    /// Splits a slice at the first character where fn.TestChar fails into (prefix, rest). Both can be
    /// empty, and their lengths add up to the original.
    /// </summary>
    internal static SlicePair SplitWhile(Fun fn, Slice slice) {
      int a = slice._3;
      string b = slice._1;
      int c = slice._2;
      int d = c+a;
      int e = c;
      while (true) {
        // e is the first index not yet accepted; whether the loop stops at the end or at a failing
        // character, d is set to e, so d always ends as the stop index.
        bool f = e<d;
        if (!f) {
          d = e;
          break;
        }
        char g = b[e];
        f = fn.TestChar(g);
        if (!f) {
          d = e;
          break;
        }
        e = e + 1;
      }
      // Example: the slice "ab1c" with a letter test gives the prefix "ab" of length 2 and the
      // rest "1c", starting two characters later with length 2.
      d = d-c;
      e = c+d;
      a = a-d;
      return new SlicePair(new Slice(b, c, d), new Slice(b, e, a));
    }
    /// <summary>
    /// Same scan as SplitWhile, keeping only the rest.
    /// </summary>
    internal static Slice DropWhile(Fun fn, Slice slice) {
      int a = slice._3;
      string b = slice._1;
      int c = slice._2;
      int d = c+a;
      int e = c;
      while (true) {
        bool f = e<d;
        if (!f) {
          d = e;
          break;
        }
        char g = b[e];
        f = fn.TestChar(g);
        if (!f) {
          d = e;
          break;
        }
        e = e + 1;
      }
      d = d-c;
      c = c+d;
      a = a-d;
      return new Slice(b, c, a);
    }
    /// <summary>
    /// Cuts a slice into fields. Each field is the prefix that SplitWhile takes under Not, and exactly
    /// one character is then skipped before the next field. n stopping characters therefore always
    /// give n+1 fields: an empty slice gives one empty field, and a trailing stop character adds an
    /// empty final field.
    /// </summary>
    internal static SliceList SplitFields(Fun isStop, Slice slice) {
      string k = slice._1;
      int l = slice._2;
      int m = slice._3;
      string a;
      int b, c;
      SliceList d = null;
      c = m;
      b = l;
      a = k;
      Not e;
      Fun f;
      SlicePair g;
      Slice h;
      bool i;
      while (true) {
        // Not turns the stop test into a keep test, so SplitWhile ends each field at the next stop
        // character.
        e = new Not(isStop);
        f = e;
        g = SplitWhile(f, new Slice(a, b, c));
        slice = g._2;
        b = slice._3;
        h = g._1;
        // A rest of length 0 means that no stop character followed this field, so it is the last
        // one.
        i = b==0;
        if (i) {
          break;
        }
        a = slice._1;
        c = slice._2;
        i = b==0;
        if (!i) {
          // Exactly one character is skipped: the stop character that ended the field.
          c = c + 1;
          b = b - 1;
          string n = a;
          int o = c;
          int s = b;
          d = new SliceList(h, d);
          c = s;
          b = o;
          a = n;
        }
        else {
          string @as = a;
          int by = c;
          int @do = b;
          d = new SliceList(h, d);
          c = @do;
          b = by;
          a = @as;
        }
      }
      // The last field is added after the loop. With '"' as the stop character, a"b"c gives a, b
      // and c; a"b gives a and b; "" gives one empty field.
      SliceList @if = new SliceList(h, d);
      SliceList j = null;
      d = @if;
      // The fields were gathered newest first and are reversed here into text order.
      while (true) {
        i = d==null;
        if (i) {
          break;
        }
        SliceList @in = d._2;
        j = new SliceList(d._1, j);
        d = @in;
      }
      return j;
    }
    /// <summary>
    /// Gives "" for an empty list, the single piece itself for one, a plain concatenation for two,
    /// and a StringBuilder seeded with the first piece for three or more.
    /// </summary>
    internal static string ConcatTexts(StringList pieces) {
      bool a = pieces==null;
      if (!a) {
        StringList b = pieces._2;
        a = b==null;
        if (!a) {
          a = b._2==null;
          System.Text.StringBuilder c;
          string d;
          if (!a) {
            c = new System.Text.StringBuilder(pieces._1);
            pieces = b;
            while (true) {
              a = pieces==null;
              if (a) {
                break;
              }
              c.Append(pieces._1);
              pieces = pieces._2;
            }
            d = c.ToString();
            return d;
          }
          d = pieces._1 + b._1;
          return d;
        }
        return pieces._1;
      }
      return "";
    }
    /// <summary>
    /// Copies the text with every '~' replaced by '-'; TokenText uses it to turn the '~' minus of
    /// IntToString and of its real format into '-'.
    /// </summary>
    internal static string TildeToMinus(string text) {
      int a = text.Length;
      System.Text.StringBuilder b = new System.Text.StringBuilder(a);
      int c = 0;
      while (true) {
        bool d = c==a;
        if (d) {
          break;
        }
        char e = text[c];
        d = e=='~';
        if (!d) {
          b.Append(e);
          c = c + 1;
        }
        else {
          b.Append('-');
          c = c + 1;
        }
      }
      text = b.ToString();
      return text;
    }
    /// <summary>
    /// EqualsName pairs the wanted name with the equality, and Exists then tests each list entry
    /// against it; the first match ends the scan.
    /// </summary>
    internal static bool Contains(Fun equal, string name, StringList names) {
      EqualsName a = new EqualsName(name, equal);
      equal = a;
      return Exists(equal, names);
    }
    /// <summary>
    /// Like Exists, over an OptionList with TestPair.
    /// </summary>
    internal static bool ContainsKey(Fun equal, string key, OptionList pairs) {
      EqualsName a = new EqualsName(key, equal);
      equal = a;
      while (true) {
        bool b = pairs==null;
        if (b) {
          goto L0;
        }
        b = equal.TestPair(pairs._1);
        if (b) {
          break;
        }
        Fun c = equal;
        pairs = pairs._2;
        equal = c;
      }
      return true;
      L0: ;
      return false;
    }
    /// <summary>
    /// Joins with a separator: Join(" ", ["a", "b", "c"]) gives "a b c". An empty list gives "", and
    /// a single item is returned as it is.
    /// </summary>
    internal static string Join(string separator, StringList texts) {
      bool a = texts==null;
      if (!a) {
        StringList b = texts._2;
        a = b==null;
        if (!a) {
          // The recursion is as deep as the number of items.
          string c = texts._1+separator;
          separator = Join(separator, b);
          separator = c+separator;
          return separator;
        }
        return texts._1;
      }
      return "";
    }
    /// <summary>
    /// Splits a path into (absolute, volume, rest). A drive prefix is recognised only when HasVolumes is
    /// set and the second character is ':'. Examples: "C:\x" gives (true, "C:", "x"), "C:x" gives
    /// (false, "C:", "x"), and "/a/b" without HasVolumes gives (true, "", "a/b").
    /// </summary>
    internal static PathParts SplitPath(string path) {
      bool a;
      int b;
      if (!HasVolumes) {
        a = false;
      }
      else {
        b = path.Length;
        a = b<2;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
      }
      char c;
      // Without a drive prefix, only a leading Separator marks the path as absolute, and that one
      // separator is removed.
      if (!a) {
        a = false;
      }
      else {
        c = path[1];
        a = c==':';
      }
      if (!a) {
        b = path.Length;
        a = b<1;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          a = false;
        }
        else {
          c = path[0];
          a = c==Separator;
        }
        if (!a) {
          return new PathParts(false, "", path);
        }
        path = path.Substring(1);
        return new PathParts(true, "", path);
      }
      // With a drive prefix, a Separator right after it marks the path as absolute and is dropped;
      // "C:" alone gives (false, "C:", "").
      b = path.Length;
      a = b<3;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        a = false;
      }
      else {
        c = path[2];
        a = c==Separator;
      }
      string d;
      if (!a) {
        d = path.Substring(0, 2);
        path = path.Substring(2);
        return new PathParts(false, d, path);
      }
      d = path.Substring(0, 2);
      path = path.Substring(3);
      return new PathParts(true, d, path);
    }
    /// <summary>
    /// Joins a volume and parts with SeparatorText. The volume must be "" or, when HasVolumes is set, a letter
    /// followed by ':'; anything else throws PathError. Examples: ("C:", ["a", "b"], true) gives "C:\a\b",
    /// and an absolute path with no parts gives the volume plus one separator.
    /// </summary>
    internal static string JoinPath(string volume, StringList parts, bool isAbsolute) {
      bool j = true;
      bool a;
      StringList b;
      string c;
      // Without HasVolumes the only accepted volume is "".
      if (!HasVolumes) {
        a = volume.Equals("");
      }
      else {
        int d = volume.Length;
        a = d==2;
        char e;
        if (!a) {
          a = false;
        }
        else {
          e = volume[0];
          a = IsLetter(e);
        }
        if (!a) {
          a = volume.Equals("");
        }
        else {
          e = volume[1];
          a = e==':';
          if (!a) {
            a = volume.Equals("");
          }
          else {
            a = true;
          }
        }
      }
      if (!a) {
        Location = " at OS:130.14-24";
        throw PathError;
      }
      // Absolute: the pieces are built in reverse, starting from volume, separator and first part;
      // PushParts adds a separator and each later part, and the loop reverses the list. ("", ["a",
      // "b"], true) on a '/' platform gives "/a/b".
      if (isAbsolute==j) {
        isAbsolute = parts==null;
        if (!isAbsolute) {
          parts = PushParts(parts._2, new StringList(parts._1, new StringList(SeparatorText, new StringList(volume, null))));
          b = null;
          while (true) {
            isAbsolute = parts==null;
            if (isAbsolute) {
              break;
            }
            StringList g = parts._2;
            b = new StringList(parts._1, b);
            parts = g;
          }
          return ConcatTexts(b);
        }
        volume = volume + SeparatorText;
        return volume;
      }
      // A relative path whose first part is "" throws PathError, because it would produce a leading
      // separator and read as absolute. With no parts the volume alone is returned.
      isAbsolute = parts==null;
      if (!isAbsolute) {
        c = parts._1;
        isAbsolute = c.Equals("");
        if (!isAbsolute) {
          // Relative: the parts are joined the same way and the volume is put in front after the
          // reversal, so "C:" with ["a", "b"] on a backslash platform gives "C:a\b".
          parts = PushParts(parts._2, new StringList(c, null));
          b = null;
          while (true) {
            isAbsolute = parts==null;
            if (isAbsolute) {
              break;
            }
            StringList i = parts._2;
            b = new StringList(parts._1, b);
            parts = i;
          }
          return ConcatTexts(new StringList(volume, b));
        }
        Location = " at OS:122.42-52";
        throw PathError;
      }
      return volume;
    }
    /// <summary>
    /// Pushes each element of parts in front of result with a separator between; the list comes out
    /// reversed, and callers reverse it again.
    /// </summary>
    internal static StringList PushParts(StringList parts, StringList result) {
      while (true) {
        bool a = parts==null;
        if (a) {
          break;
        }
        StringList b = parts._2;
        result = new StringList(parts._1, new StringList(SeparatorText, result));
        parts = b;
      }
      return result;
    }
    /// <summary>
    /// Looks text up in a table bucketed by the code of its first character: table[code] holds the
    /// spellings that start with that character. "" uses bucket 0, and a first character whose code
    /// is at or past the table length gives false without a lookup.
    /// </summary>
    internal static bool IsSymbol(StringList[] table, string text) {
      int a, b;
      bool c = text.Equals("");
      StringList d;
      EqualsString e;
      Fun f;
      if (!c) {
        char g = text[0];
        a = g;
      }
      else {
        a = 0;
      }
      b = table.Length;
      c = a<b;
      if (!c) {
        return false;
      }
      d = table[a];
      e = new EqualsString(text);
      f = e;
      return Exists(f, d);
    }
    /// <summary>
    /// Writes "Error line N : message", or "Error : message" when no line is known, and the "\n" in
    /// Newline. On the first call it marks Exiting, passes each entry of AtExit._1 to RunEach, and exits with code 1.
    /// </summary>
    internal static DataList ErrorExit(string message, IntCell line) {
      bool a = line==null;
      Builtins b;
      FunList c;
      if (!a) {
        string d = IntToString(line._1);
        d = "Error line "+d;
        d = d+" : ";
        message = d+message;
      }
      else {
        message = "Error : "+message;
      }
      Print(StdErr, message);
      Print(StdErr, Newline);
      a = Exiting._1;
      // Exiting._1 is set before the entries run. An error raised while they run therefore throws ExitError
      // instead of starting a second exit.
      if (!a) {
        Exiting._1 = true;
        // RunEach receives a new Builtins as the action and calls its Run on each AtExit entry in
        // order.
        b = new Builtins();
        c = AtExit._1;
        RunEach(b, c);
        // Environment.Exit does not return; the empty loop after it only gives this path an end
        // that needs no return value.
        System.Environment.Exit(1);
        while (true) {
        }
      }
      Location = " at OS:552.22-55";
      throw ExitError;
    }
    /// <summary>
    /// Same behaviour as ErrorExit, with a different return type for its callers.
    /// </summary>
    internal static TokenList ErrorExitTokens(string message, IntCell line) {
      bool a = line==null;
      Identifiers b;
      FunList c;
      if (!a) {
        string d = IntToString(line._1);
        d = "Error line "+d;
        d = d+" : ";
        message = d+message;
      }
      else {
        message = "Error : "+message;
      }
      Print(StdErr, message);
      Print(StdErr, Newline);
      a = Exiting._1;
      if (!a) {
        Exiting._1 = true;
        // The only difference from ErrorExit is the action passed to RunEach, here a new
        // Identifiers.
        b = new Identifiers();
        c = AtExit._1;
        RunEach(b, c);
        System.Environment.Exit(1);
        while (true) {
        }
      }
      Location = " at OS:552.22-55";
      throw ExitError;
    }
    /// <summary>
    /// Same behaviour as ErrorExit, with a different return type for its callers.
    /// </summary>
    internal static DataListAndTokens ErrorExitParse(string message, IntCell line) {
      bool a = line==null;
      IsHash b;
      FunList c;
      if (!a) {
        string d = IntToString(line._1);
        d = "Error line "+d;
        d = d+" : ";
        message = d+message;
      }
      else {
        message = "Error : "+message;
      }
      Print(StdErr, message);
      Print(StdErr, Newline);
      a = Exiting._1;
      if (!a) {
        Exiting._1 = true;
        // The only difference from ErrorExit is the action passed to RunEach, here a new IsHash.
        b = new IsHash();
        c = AtExit._1;
        RunEach(b, c);
        System.Environment.Exit(1);
        while (true) {
        }
      }
      Location = " at OS:552.22-55";
      throw ExitError;
    }
    /// <summary>
    /// Text of one token by kind: 0 tab, 1 space, 2, 7 and 8 the stored text, 3 the end token as
    /// "", 4 an integer written with '-', 5 raw text behind a "Raw string:" prefix, 6 a real. Any
    /// other kind matches no case and falls through to the tab result.
    /// </summary>
    internal static string TokenText(Data token) {
      switch (token.con) {
        case 0: break;
        case 1: goto L0;
        case 2: goto L1;
        case 3: goto L2;
        case 4: goto L3;
        case 5: goto L4;
        case 6: goto L5;
        case 7: goto L7;
        case 8: goto L8;
      }
      return "\t";
      L0: ;
      return " ";
      L1: ;
      StringData a = token as StringData;
      return a._1;
      L2: ;
      return "";
      L3: ;
      IntData b = token as IntData;
      string c = IntToString(b._1);
      // IntToString writes negatives with '~', and TildeToMinus turns that into '-': -5 becomes "-5".
      return TildeToMinus(c);
      L4: ;
      SliceData d = token as SliceData;
      // The raw slice is copied out with Substring before the prefix is added.
      c = d._1.Substring(d._2, d._3);
      c = string.Concat("Raw string:", c);
      return c;
      L5: ;
      RealData e = token as RealData;
      // A new NumberFormatInfo is culture-independent, so the decimal separator is '.' whatever
      // the current culture.
      System.Globalization.NumberFormatInfo f = new System.Globalization.NumberFormatInfo();
      f.NegativeSign = "~";
      f.PositiveSign = "";
      f.NaNSymbol = "nan";
      f.NegativeInfinitySymbol = "~inf";
      f.PositiveInfinitySymbol = "inf";
      // The real format is "G12", built through IntToString. NumberFormatInfo supplies "~" as the minus
      // sign so that TildeToMinus below can turn it into "-".
      c = IntToString(12);
      c = string.Concat("G", c);
      double g = e._1;
      ref double h = ref g;
      c = h.ToString(c, (System.IFormatProvider)f);
      bool i = c==null;
      if (!i) {
        int j = c.Length;
        j = j - 1;
        // Scans from the last character; the first character that is neither a digit nor '~' ends
        // the scan with i false, and the text is then left without ".0".
        while (true) {
          i = j<0;
          if (i) {
            break;
          }
          char k = c[j];
          i = k=='~';
          if (!i) {
            i = '0'>k;
            if (!i) {
              i = true;
            }
            else {
              i = false;
            }
            if (!i) {
              i = false;
              goto L6;
            }
            i = k>'9';
            if (!i) {
              i = true;
            }
            else {
              i = false;
            }
            if (!i) {
              i = false;
              goto L6;
            }
            j = j - 1;
          }
          else {
            j = j - 1;
          }
        }
        // Text made only of digits and '~' gets ".0" appended, so that it still reads as a real.
        // Example: 3.0 formats as "3" and becomes "3.0", and -2.0 becomes "-2.0" after TildeToMinus. "2.5",
        // "1E+20" and "inf" are left as they are.
        i = true;
        L6: ;
        if (!i) {
          return TildeToMinus(c);
        }
        c = c+".0";
        return TildeToMinus(c);
      }
      Location = " at Option:14.23-35";
      throw OptionError;
      L7: ;
      a = token as StringData;
      return a._1;
      L8: ;
      a = token as StringData;
      return a._1;
    }
    /// <summary>
    /// Example: ["par unsupported"] becomes " *** [ERROR] ", "par unsupported", " *** ", "\n".
    /// </summary>
    internal static StringList ErrorMarker(StringList message) {
      message = Append(message, ErrorClose);
      return Append(ErrorOpen, message);
    }
    /// <summary>
    /// Puts "_" in front of a text whose first character is 'a' to 'z'. Uppercase letters, digits
    /// and every other start are returned unchanged, and "" gives ""; only the first element of the
    /// char list is read.
    /// </summary>
    internal static string VariableName(string text) {
      CharList a = ToChars(text);
      bool b = a==null;
      if (!b) {
        char c = a._1;
        b = 'a'>c;
        if (!b) {
          b = true;
        }
        else {
          b = false;
        }
        if (!b) {
          return text;
        }
        b = c>'z';
        if (!b) {
          b = true;
        }
        else {
          b = false;
        }
        if (!b) {
          return text;
        }
        text = "_"+text;
        return text;
      }
      return "";
    }
    /// <summary>
    /// Moves the text at position from (1-based) to just before position to and joins the two
    /// with parentheses; the texts in between shift left. Example: Parenthesize(1, 3, ["a", "b", "c"]) gives
    /// ["b", "(a", "c)"]. A list too short for the positions returns the inline marker HoasError instead
    /// of texts.
    /// </summary>
    internal static StringList Parenthesize(int from, int to, StringList texts) {
      bool a;
      StringList b;
      if (from==1) {
        if (to==2) {
          a = texts==null;
          if (!a) {
            b = texts._2;
            a = b==null;
            if (!a) {
              string c = string.Concat("(", texts._1);
              string d = string.Concat(b._1, ")");
              return new StringList(c, new StringList(d, b._2));
            }
            // A marker returned by a nested call replaces only the remaining tail, so the texts
            // already passed stay in front of it.
            return ErrorMarker(HoasError);
          }
          return ErrorMarker(HoasError);
        }
        // From 1 with a target beyond 2: the second text is kept in front, and the first moves on
        // with the target reduced by one, until it sits just before its target.
        a = texts==null;
        if (!a) {
          b = texts._2;
          a = b==null;
          if (!a) {
            from = to-1;
            texts = Parenthesize(1, from, new StringList(texts._1, b._2));
            return new StringList(b._1, texts);
          }
          return ErrorMarker(HoasError);
        }
        return ErrorMarker(HoasError);
      }
      // From beyond 1: the first text stays where it is and both positions shift down by one, so
      // Parenthesize(2, 3, ["a", "b", "c"]) gives ["a", "(b", "c)"].
      a = texts==null;
      if (!a) {
        b = texts._2;
        a = b==null;
        if (!a) {
          from = from-1;
          to = to-1;
          b = Parenthesize(from, to, new StringList(b._1, b._2));
          return new StringList(texts._1, b);
        }
        return ErrorMarker(HoasError);
      }
      return ErrorMarker(HoasError);
    }
    /// <summary>
    /// Applies each entry's position pair (_2) with Parenthesize. Entries are applied last first, because the
    /// recursion rearranges with the tail before this entry is used; positions in earlier entries
    /// therefore refer to the already-rearranged list.
    /// </summary>
    internal static StringList ParenthesizeAll(BinderList binders, StringList texts) {
      bool a = binders==null;
      if (!a) {
        IntPair b = binders._1._2;
        texts = ParenthesizeAll(binders._2, texts);
        return Parenthesize(b._1, b._2, texts);
      }
      return texts;
    }
    /// <summary>
    /// Like Parenthesize, but the moved text becomes a bracketed binder: Bind(1, 2, ["x", "b"]) gives ["([x]",
    /// "b)"]. A moved "_" becomes "" and leaves the target text without parentheses, giving ["",
    /// "b"]. A list that is too short returns the marker BinderError.
    /// </summary>
    internal static StringList Bind(int from, int to, StringList texts) {
      bool a;
      StringList b;
      if (from==1) {
        if (to==2) {
          a = texts==null;
          if (!a) {
            b = texts._2;
            a = b==null;
            if (!a) {
              string c = b._1;
              string d = texts._1;
              texts = b._2;
              a = d.Equals("_");
              if (!a) {
                string e = string.Concat("(","[");
                d = string.Concat(e, d);
                d = d+"]";
                c = c+")";
                return new StringList(d, new StringList(c, texts));
              }
              return new StringList("", new StringList(c, texts));
            }
            return ErrorMarker(BinderError);
          }
          return ErrorMarker(BinderError);
        }
        a = texts==null;
        if (!a) {
          b = texts._2;
          a = b==null;
          if (!a) {
            from = to-1;
            texts = Bind(1, from, new StringList(texts._1, b._2));
            return new StringList(b._1, texts);
          }
          return ErrorMarker(BinderError);
        }
        return ErrorMarker(BinderError);
      }
      a = texts==null;
      if (!a) {
        b = texts._2;
        a = b==null;
        if (!a) {
          from = from-1;
          to = to-1;
          b = Bind(from, to, new StringList(b._1, b._2));
          return new StringList(texts._1, b);
        }
        return ErrorMarker(BinderError);
      }
      return ErrorMarker(BinderError);
    }
    /// <summary>
    /// Same order rule as ParenthesizeAll, using Bind.
    /// </summary>
    internal static StringList BindAll(BinderList binders, StringList texts) {
      bool a = binders==null;
      if (!a) {
        IntPair b = binders._1._2;
        texts = BindAll(binders._2, texts);
        return Bind(b._1, b._2, texts);
      }
      return texts;
    }
    internal static BinderList FindBinders(Fun equal, BinderList binders, string name) {
      return FilterBinders(name, equal, binders);
    }
    /// <summary>
    /// Keeps, in order, the entries whose key passes equal.Same with the name; no match gives null.
    /// </summary>
    internal static BinderList FilterBinders(string name, Fun equal, BinderList binders) {
      bool a;
      BinderList b;
      Binder c;
      while (true) {
        a = binders==null;
        if (a) {
          goto L0;
        }
        b = binders._2;
        c = binders._1;
        a = equal.Same(name, c._1);
        if (a) {
          break;
        }
        binders = b;
      }
      // The loop skips entries whose key does not match; each match is kept by one recursive call
      // on the entries after it.
      binders = FilterBinders(name, equal, b);
      return new BinderList(c, binders);
      L0: ;
      return null;
    }
    /// <summary>
    /// Joins texts, putting " -&gt; " after a text whose flag is false and " " after one whose flag
    /// is true. The separator follows every text, the last one included, so the result ends with
    /// one; an empty list gives "". Texts ["A", "B"] with flags [false, true] give "A -&gt; B ".
    /// </summary>
    internal static string JoinArrows(BoolList flags, StringList texts) {
      bool a = flags==null;
      if (!a) {
        a = texts==null;
        if (!a) {
          BoolList b = flags._2;
          string c = texts._1;
          texts = texts._2;
          string d;
          if (!flags._1) {
            c = c+" -> ";
            d = JoinArrows(b, texts);
            c = c+d;
            return c;
          }
          c = c+" ";
          d = JoinArrows(b, texts);
          c = c+d;
          return c;
        }
        return "";
      }
      return "";
    }
    /// <summary>
    /// Renders a node list with RenderNode, in order, with one exception: a tag named exactly
    /// rprime followed at once by a tag named exactly rsub is swapped, so the subscript comes
    /// before the prime. The swap repeats, so a run of rsub tags after one rprime all move in front
    /// of it. Names are compared raw, without BaseName, and an empty list gives null.
    /// </summary>
    internal static StringList RenderInline(bool annotate, BinderList binders, bool inDefinition, StringList indent, bool arrowHyps, DataList nodes) {
      bool a;
      Data b;
      TagData c;
      DataList d;
      StringList e;
      while (true) {
        a = nodes==null;
        if (a) {
          goto L2;
        }
        b = nodes._1;
        if (b.con!=0) {
          goto L1;
        }
        c = b as TagData;
        d = c._2;
        a = c._1.Equals("rprime");
        if (!a) {
          e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, b);
          indent = RenderInline(annotate, binders, inDefinition, indent, arrowHyps, nodes._2);
          return Append(e, indent);
        }
        nodes = nodes._2;
        a = nodes==null;
        if (a) {
          goto L0;
        }
        Data f = nodes._1;
        if (f.con!=0) {
          break;
        }
        c = f as TagData;
        DataList g = c._2;
        a = c._1.Equals("rsub");
        if (!a) {
          e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, b);
          indent = RenderInline(annotate, binders, inDefinition, indent, arrowHyps, nodes);
          return Append(e, indent);
        }
        // The pair is rebuilt as new tags, rsub first, and the loop starts again on it; [x,
        // rprime(p), rsub(i)] writes x's pieces, then "_" and i, then p.
        nodes = new DataList(new TagData("rsub", g, 0), new DataList(new TagData("rprime", d, 0), nodes._2));
      }
      e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, b);
      indent = RenderInline(annotate, binders, inDefinition, indent, arrowHyps, nodes);
      return Append(e, indent);
      L0: ;
      e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, b);
      indent = RenderInline(annotate, binders, inDefinition, indent, arrowHyps, null);
      return Append(e, indent);
      L1: ;
      e = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, b);
      indent = RenderInline(annotate, binders, inDefinition, indent, arrowHyps, nodes._2);
      return Append(e, indent);
      L2: ;
      return null;
    }
    /// <summary>
    /// Writes " " and then the pieces of each node in order, so every child, the first included, is
    /// preceded by a space; an empty list gives null. The recursion is as deep as the list is long.
    /// </summary>
    internal static StringList RenderSpaced(bool annotate, BinderList binders, bool inDefinition, StringList indent, bool arrowHyps, DataList nodes) {
      bool a = nodes==null;
      if (!a) {
        StringList b = RenderNode(annotate, binders, inDefinition, indent, arrowHyps, nodes._1);
        indent = RenderSpaced(annotate, binders, inDefinition, indent, arrowHyps, nodes._2);
        indent = Append(b, indent);
        return Append(Space, indent);
      }
      return null;
    }
    /// <summary>
    /// Joins pieces into one string, dropping pieces that are exactly "\t" and writing a space for
    /// pieces that are exactly "\n"; a piece that merely contains a newline is kept as it is.
    /// ["\n", "\t", "a", "\n"] gives " a ".
    /// </summary>
    internal static string FlattenLine(StringList pieces) {
      while (true) {
        bool a = pieces==null;
        if (a) {
          break;
        }
        string b = pieces._1;
        a = b.Equals("\t");
        if (!a) {
          a = b.Equals("\n");
          if (!a) {
            string c = FlattenLine(pieces._2);
            b = b+c;
            return b;
          }
          b = FlattenLine(pieces._2);
          b = string.Concat(" ", b);
          return b;
        }
        pieces = pieces._2;
      }
      return "";
    }
    /// <summary>
    /// Keeps, in order, only the elements for which WildcardTest.TestNode is false.
    /// </summary>
    internal static DataList DropWildcards(DataList nodes) {
      bool c = true;
      while (true) {
        bool a = nodes!=null;
        if (!a) {
          break;
        }
        Data b = nodes._1;
        a = WildcardTest.TestNode(b);
        // a becomes the negation of TestNode, so true here means the node is kept.
        if (a==c) {
          a = false;
        }
        else {
          a = true;
        }
        nodes = nodes._2;
        if (!a) {
          continue;
        }
        nodes = DropWildcards(nodes);
        return new DataList(b, nodes);
      }
      return null;
    }
    /// <summary>
    /// The binder entry of a top-level meta-bind: its three children, each rendered by PlainRenderer.Pieces and
    /// joined, give the name and the two positions read by ParseInt. Any other node gives null; a
    /// meta-bind of another shape, or a position that is not a number, throws BindError.
    /// </summary>
    internal static BinderList BinderOf(Data node) {
      if (node.con!=0) {
        return null;
      }
      TagData a = node as TagData;
      bool b = BaseName(a._1).Equals("meta-bind");
      if (!b) {
        return null;
      }
      DataList c = a._2;
      // Exactly three children are required. The positions come from ParseInt, which stops at the
      // first non-digit, so a position text "2x" still reads as 2.
      b = c!=null && c._2!=null && c._2._2!=null && c._2._2._2==null;
      if (b) {
        string d = ConcatTexts(PlainRenderer.Pieces(c._1));
        IntCell e = ParseInt(ConcatTexts(PlainRenderer.Pieces(c._2._1)));
        IntCell f = ParseInt(ConcatTexts(PlainRenderer.Pieces(c._2._2._1)));
        if (e!=null && f!=null) {
          return new BinderList(new Binder(d, new IntPair(e._1, f._1)), null);
        }
      }
      Location = " at Globals.ki";
      throw BindError;
    }
    /// <summary>
    /// Concatenates the BinderOf result for every element, in order.
    /// </summary>
    internal static BinderList CollectBinders(DataList nodes) {
      BinderListList a = BinderLists(nodes);
      return ConcatBinders(a);
    }
    /// <summary>
    /// One BinderOf result per node, in order; a node that is not a meta-bind tag contributes an
    /// empty list.
    /// </summary>
    internal static BinderListList BinderLists(DataList nodes) {
      bool a = nodes==null;
      if (!a) {
        BinderList b = BinderOf(nodes._1);
        BinderListList c = BinderLists(nodes._2);
        return new BinderListList(b, c);
      }
      return null;
    }
    /// <summary>
    /// Pairs option strings: ["-o", "out", "-v"] gives [("-o", "out"), ("-v", null)]. A dash
    /// followed by another dash-string gets no value. A list that starts with a non-dash string
    /// ends through usage.Abort(). Every string must be non-empty, because its first character is read.
    /// </summary>
    internal static OptionList ParseOptions(Fun usage, StringList args) {
      bool a = args==null;
      if (!a) {
        StringList b = args._2;
        a = b==null;
        string c;
        char d;
        if (!a) {
          c = args._1;
          d = c[0];
          a = d=='-';
          // Here a ends true when the first string does not start with '-', and that case goes to
          // usage.Abort().
          if ((a ? 1 : 0)==1) {
            a = false;
          }
          else {
            a = true;
          }
          if (!a) {
            string e = b._1;
            args = b._2;
            d = e[0];
            a = d=='-';
            OptionList f;
            // The following string is taken as a value when it does not start with '-'; otherwise
            // it is put back and parsed as the next option.
            if (!a) {
              f = ParseOptions(usage, args);
              return new OptionList(new StringPair(c, e), f);
            }
            f = ParseOptions(usage, new StringList(e, args));
            return new OptionList(new StringPair(c, null), f);
          }
          return usage.Abort();
        }
        c = args._1;
        d = c[0];
        a = d=='-';
        if (!a) {
          return usage.Abort();
        }
        return new OptionList(new StringPair(c, null), null);
      }
      return null;
    }
    /// <summary>
    /// Splits texts into those whose first character code equals code and the rest, each keeping
    /// its order; "" counts as code 0. With the code of '-', ["-a", "b", "-c"] gives (["-a", "-c"],
    /// ["b"]). The recursion is as deep as the list is long.
    /// </summary>
    internal static StringListPair PartitionByCode(int code, StringList texts) {
      bool a = texts==null;
      if (!a) {
        string b = texts._1;
        a = b.Equals("");
        int c;
        StringListPair d;
        StringList e;
        if (!a) {
          char f = b[0];
          c = f;
        }
        else {
          c = 0;
        }
        a = c==code;
        d = PartitionByCode(code, texts._2);
        texts = d._2;
        e = d._1;
        if (!a) {
          return new StringListPair(e, new StringList(b, texts));
        }
        return new StringListPair(new StringList(b, e), texts);
      }
      return new StringListPair(null, null);
    }
    /// <summary>
    /// Pairs consecutive fields through the two closures; an odd last field goes through outside
    /// alone.
    /// </summary>
    internal static DataList PairFields(Fun outside, Fun inside, SliceList fields) {
      bool a = fields==null;
      if (!a) {
        SliceList b = fields._2;
        a = b==null;
        Data c;
        if (!a) {
          c = outside.ToData(fields._1);
          Data d = inside.ToData(b._1);
          DataList e = PairFields(outside, inside, b._2);
          return new DataList(c, new DataList(d, e));
        }
        c = outside.ToData(fields._1);
        return new DataList(c, null);
      }
      return null;
    }
    /// <summary>
    /// Splits every raw text token (con 5) of a line into tokens; all other tokens pass through
    /// unchanged. Kinds produced: symbol StringData con 2, word StringData con 7, integer IntData con 4,
    /// real RealData con 6, space SpaceToken, tab TabToken, and escaped raw text SliceData con 5. table is the symbol
    /// table that IsSymbol consults.
    /// </summary>
    internal static DataList SplitTokens(StringList[] table, DataList tokens) {
      bool mn = true;
      double mo = 0d;
      bool a = tokens==null;
      if (!a) {
        Data b = tokens._1;
        // Only raw text tokens are split. d gathers the new tokens newest first and is reversed at
        // L12.
        if (b.con==5) {
          SliceData c = b as SliceData;
          tokens = tokens._2;
          DataList d;
          Slice e = new Slice(c._1, c._2, c._3);
          d = null;
          CharAndSlice f;
          Slice g;
          char h;
          string i;
          int j;
          DataAndSlice k;
          string l;
          SlicePair m;
          SignAndSlice n;
          IntAndSlice o;
          RealAndSlice s;
          double @as;
          Slice by;
          int @do;
          RealAndSlice @if;
          double @in;
          Fun @is;
          double lj, lk;
          int ll;
          char lm;
          while (true) {
            f = NextChar.Next(e);
            a = f==null;
            if (a) {
              goto L12;
            }
            g = f._2;
            h = f._1;
            // A number starts at a digit or at a '-' directly followed by a digit; a '-' before
            // anything else goes on to the symbol test.
            a = h=='-';
            if (!a) {
              a = false;
            }
            else {
              f = NextChar.Next(g);
              a = f==null;
              if (!a) {
                lm = f._1;
                a = '0'>lm;
                if (!a) {
                  a = true;
                }
                else {
                  a = false;
                }
                if (!a) {
                  a = false;
                }
                else {
                  a = lm>'9';
                  if (!a) {
                    a = true;
                  }
                  else {
                    a = false;
                  }
                }
              }
              else {
                a = false;
              }
            }
            if (!a) {
              a = '0'>h;
              if (!a) {
                a = true;
              }
              else {
                a = false;
              }
              if (!a) {
                a = false;
              }
              else {
                a = h>'9';
                if (!a) {
                  a = true;
                }
                else {
                  a = false;
                }
              }
            }
            else {
              a = true;
            }
            if (!a) {
              // A letter starts a word.
              a = IsLetter(h);
              if (!a) {
                // a ends true for printable ASCII, '!' to '~' or ' ', that is neither whitespace
                // nor alphanumeric, that is for punctuation, which starts a symbol.
                a = '!'>h;
                if (!a) {
                  a = true;
                }
                else {
                  a = false;
                }
                if (!a) {
                  a = false;
                }
                else {
                  a = h>'~';
                  if (!a) {
                    a = true;
                  }
                  else {
                    a = false;
                  }
                }
                if (!a) {
                  a = h==' ';
                }
                else {
                  a = true;
                }
                if (!a) {
                  a = false;
                }
                else {
                  a = IsSpace(h);
                  if (a==mn) {
                    a = false;
                  }
                  else {
                    a = true;
                  }
                }
                if (!a) {
                  a = false;
                }
                else {
                  a = IsAlphaNumeric(h);
                  if (a==mn) {
                    a = false;
                  }
                  else {
                    a = true;
                  }
                }
                // What is left is written as follows: a space gives SpaceToken, a tab gives
                // TabToken, and any other character becomes a raw escape text token.
                if (!a) {
                  a = h==' ';
                  if (!a) {
                    a = h=='\t';
                    if (!a) {
                      char lo = h;
                      // Control characters with a C-style escape get it: 7 "\a", 8 "\b", 10 "\n",
                      // 11 "\v", 12 "\f", 13 "\r".
                      if (h==7) {
                        i = "\\a";
                      }
                      else if (lo=='"') {
                        i = "\\\"";
                      }
                      else if (lo=='\\') {
                        i = "\\\\";
                      }
                      else if (lo=='\r') {
                        i = "\\r";
                      }
                      else if (lo==12) {
                        i = "\\f";
                      }
                      else if (lo==11) {
                        i = "\\v";
                      }
                      else if (lo=='\n') {
                        i = "\\n";
                      }
                      else if (lo=='\t') {
                        i = "\\t";
                      }
                      else if (lo==8) {
                        i = "\\b";
                      }
                      else {
                        // Other codes below ' ' are written as "\^" and the character 64 codes
                        // higher, so code 1 gives "\^A"; codes from 127 up are written as "\" and
                        // the decimal code, so 233 gives "\233".
                        a = h<' ';
                        if (!a) {
                          a = h<127;
                          if (!a) {
                            a = true;
                          }
                          else {
                            a = false;
                          }
                          if (!a) {
                            i = char.ToString(h);
                          }
                          else {
                            i = IntToString(h);
                            i = string.Concat("\\", i);
                          }
                        }
                        else {
                          j = h+64;
                          h = ToChar(j);
                          i = char.ToString(h);
                          i = string.Concat("\\^", i);
                        }
                      }
                      // MakeSlice with no length makes the whole escape text the slice of the new
                      // token.
                      e = MakeSlice(i, 0, null);
                      DataList lp = new DataList(new SliceData(e._1, e._2, e._3, 5), d);
                      e = g;
                      d = lp;
                    }
                    else {
                      DataList lq = new DataList(TabToken, d);
                      e = g;
                      d = lq;
                    }
                  }
                  else {
                    DataList lr = new DataList(SpaceToken, d);
                    e = g;
                    d = lr;
                  }
                }
                else {
                  // Longest-match symbol scan. While i is not a symbol it absorbs the next
                  // character, whatever that is; once i is a symbol, the next character is taken
                  // only if i plus that character is also a symbol. If the table holds "<" and
                  // "</", the input "</x" gives "</" and leaves "x".
                  i = char.ToString(h);
                  e = g;
                  while (true) {
                    f = NextChar.Next(e);
                    a = f==null;
                    if (a) {
                      goto L0;
                    }
                    g = f._2;
                    h = f._1;
                    a = IsSymbol(table, i);
                    if (!a) {
                      l = char.ToString(h);
                      i = i+l;
                      e = g;
                    }
                    else {
                      l = char.ToString(h);
                      l = string.Concat(i, l);
                      a = IsSymbol(table, l);
                      if (a!=mn) {
                        // On a stop, e still points at h, so the outer loop reads h again as the
                        // start of the next token.
                        break;
                      }
                      l = char.ToString(h);
                      i = i+l;
                      e = g;
                    }
                  }
                  k = new DataAndSlice(new StringData(i, 2), e);
                  goto L1;
                  L0: ;
                  // At the end of input, a text that never became a symbol is kept as a raw text
                  // token instead of a symbol.
                  a = IsSymbol(table, i);
                  if (!a) {
                    g = MakeSlice(i, 0, null);
                    k = new DataAndSlice(new SliceData(g._1, g._2, g._3, 5), e);
                  }
                  else {
                    k = new DataAndSlice(new StringData(i, 2), e);
                  }
                  L1: ;
                  DataList lv = new DataList(k._1, d);
                  e = k._2;
                  d = lv;
                }
              }
              else {
                // The word runs for as long as IdentifierChar.TestChar holds. A word that is itself a table entry
                // becomes a symbol token rather than a word.
                m = SplitWhile(IdentifierChar, e);
                e = m._1;
                g = m._2;
                i = e._1.Substring(e._2, e._3);
                a = IsSymbol(table, i);
                if (!a) {
                  DataList lw = new DataList(new StringData(i, 7), d);
                  e = g;
                  d = lw;
                }
                else {
                  DataList lx = new DataList(new StringData(i, 2), d);
                  e = g;
                  d = lx;
                }
              }
            }
            else {
              // Same integer reader as ParseInt, written out over NextChar.Next: whitespace skipped, then an
              // optional '+', '~' or '-', then decimal digits.
              Slice mp = e;
              @is = NextChar;
              while (true) {
                f = @is.Next(e);
                a = f==null;
                if (a) {
                  break;
                }
                h = f._1;
                char ly = h;
                if (h=='+') {
                  n = new SignAndSlice(false, f._2);
                  goto L2;
                }
                if (ly=='~') {
                  n = new SignAndSlice(true, f._2);
                  goto L2;
                }
                if (ly=='-') {
                  n = new SignAndSlice(true, f._2);
                  goto L2;
                }
                a = IsSpace(h);
                if (!a) {
                  n = new SignAndSlice(false, e);
                  goto L2;
                }
                e = f._2;
              }
              n = new SignAndSlice(false, e);
              L2: ;
              f = NextChar.Next(n._2);
              a = f==null;
              if (!a) {
                j = DigitValue(f._1, 0);
                a = j<0;
                if (!a) {
                  e = f._2;
                  if (!n._1) {
                    while (true) {
                      f = NextChar.Next(e);
                      a = f==null;
                      if (a) {
                        goto L4;
                      }
                      @do = DigitValue(f._1, 0);
                      a = @do<0;
                      if (a) {
                        goto L3;
                      }
                      a = j>214748364;
                      if (a) {
                        break;
                      }
                      j = j * 10;
                      j = j + @do;
                      e = f._2;
                    }
                    Location = " at Utils_:350.28-50";
                    throw OverflowError;
                    L3: ;
                    a = j<0;
                    if (!a) {
                      o = new IntAndSlice(j, e);
                      goto L7;
                    }
                    Location = " at Utils_:336.53-75";
                    throw OverflowError;
                    L4: ;
                    a = j<0;
                    if (!a) {
                      o = new IntAndSlice(j, e);
                    }
                    else {
                      Location = " at Utils_:336.53-75";
                      throw OverflowError;
                    }
                  }
                  else {
                    j = -j;
                    while (true) {
                      f = NextChar.Next(e);
                      a = f==null;
                      if (a) {
                        goto L6;
                      }
                      @do = DigitValue(f._1, 0);
                      a = @do<0;
                      if (a) {
                        goto L5;
                      }
                      a = j<-214748364;
                      if (a) {
                        break;
                      }
                      j = j * 10;
                      j = j - @do;
                      e = f._2;
                    }
                    Location = " at Utils_:375.28-50";
                    throw OverflowError;
                    L5: ;
                    a = j>0;
                    if (!a) {
                      o = new IntAndSlice(j, e);
                      goto L7;
                    }
                    Location = " at Utils_:361.53-75";
                    throw OverflowError;
                    L6: ;
                    a = j>0;
                    if (!a) {
                      o = new IntAndSlice(j, e);
                    }
                    else {
                      Location = " at Utils_:361.53-75";
                      throw OverflowError;
                    }
                  }
                }
                else {
                  o = null;
                }
              }
              else {
                o = null;
              }
              L7: ;
              // A null result here leaves the outer loop and throws NumberError ("Incorrect number").
              a = o==null;
              if (a) {
                break;
              }
              // j is reused for the length left after the integer; a real that leaves the same
              // length consumed nothing beyond the integer.
              e = o._2;
              j = e._3;
              string mc = e._1;
              int md = e._2;
              ll = j;
              @do = md;
              i = mc;
              while (true) {
                g = new Slice(i, @do, ll);
                f = NextChar.Next(g);
                a = f==null;
                if (a) {
                  break;
                }
                a = IsSpace(f._1);
                if (!a) {
                  break;
                }
                g = f._2;
                string me = g._1;
                int mf = g._2;
                ll = g._3;
                @do = mf;
                i = me;
              }
              // ReadSign reads the sign. "infinity" is tried before "inf" so that the longer spelling is
              // consumed whole; in the other order "infinity" would match "inf" and leave "inity".
              // MatchWord folds only uppercase ASCII, so these words must stay lowercase.
              s = ReadSign(NextChar, mp);
              g = s._2;
              @as = s._1;
              by = MakeSlice("infinity", 0, null);
              by = MatchWord(by._1, by._2, by._3, NextChar, g);
              a = by==null;
              if (!a) {
                @as = @as*double.PositiveInfinity;
                s = new RealAndSlice(@as, by);
              }
              else {
                by = MakeSlice("inf", 0, null);
                by = MatchWord(by._1, by._2, by._3, NextChar, g);
                a = by==null;
                if (!a) {
                  @as = @as*double.PositiveInfinity;
                  s = new RealAndSlice(@as, by);
                }
                else {
                  by = MakeSlice("nan", 0, null);
                  by = MatchWord(by._1, by._2, by._3, NextChar, g);
                  a = by==null;
                  if (!a) {
                    @as = mo*double.PositiveInfinity;
                    s = new RealAndSlice(@as, by);
                  }
                  else {
                    f = NextChar.Next(g);
                    a = f==null;
                    if (!a) {
                      h = f._1;
                      if (h=='.') {
                        s = ReadFraction(NextChar, f._2);
                      }
                      else {
                        a = '0'>h;
                        if (!a) {
                          a = true;
                        }
                        else {
                          a = false;
                        }
                        if (!a) {
                          s = null;
                        }
                        else {
                          a = h>'9';
                          if (!a) {
                            a = true;
                          }
                          else {
                            a = false;
                          }
                          if (!a) {
                            s = null;
                          }
                          else {
                            Fun mg = NextChar;
                            @in = 0d;
                            @is = mg;
                            while (true) {
                              f = @is.Next(g);
                              a = f==null;
                              if (a) {
                                break;
                              }
                              h = f._1;
                              if (h=='.') {
                                s = ReadFraction(@is, f._2);
                                a = s==null;
                                if (!a) {
                                  @in = @in+s._1;
                                  s = new RealAndSlice(@in, s._2);
                                  goto L8;
                                }
                                s = new RealAndSlice(@in, g);
                                goto L8;
                              }
                              a = '0'>h;
                              if (!a) {
                                a = true;
                              }
                              else {
                                a = false;
                              }
                              if (!a) {
                                a = false;
                              }
                              else {
                                a = h>'9';
                                if (!a) {
                                  a = true;
                                }
                                else {
                                  a = false;
                                }
                              }
                              if (!a) {
                                s = new RealAndSlice(@in, g);
                                goto L8;
                              }
                              // The integer part of the real is accumulated as a double, so this
                              // part does not overflow the way the int reader does.
                              @in = 10d*@in;
                              lj = h;
                              lk = 48;
                              lj = lj-lk;
                              @in = @in+lj;
                              g = f._2;
                            }
                            s = new RealAndSlice(@in, g);
                            L8: ;
                          }
                        }
                      }
                    }
                    else {
                      s = null;
                    }
                    a = s==null;
                    if (!a) {
                      g = s._2;
                      f = NextChar.Next(g);
                      a = f==null;
                      if (!a) {
                        char mj = f._1;
                        // An exponent needs 'e' or 'E' followed by a signed digit run. When ReadExponent
                        // returns null the letter is not consumed and no exponent applies.
                        if (mj=='e') {
                          @if = ReadExponent(NextChar, f._2);
                        }
                        else if (mj=='E') {
                          @if = ReadExponent(NextChar, f._2);
                        }
                        else {
                          @if = null;
                        }
                      }
                      else {
                        @if = null;
                      }
                      @in = s._1;
                      a = @if==null;
                      if (!a) {
                        // The mantissa is classed as negative, zero or positive; a NaN fits none
                        // of these and throws UnorderedError.
                        a = @in<0d;
                        if (!a) {
                          a = @in==0d;
                          if (!a) {
                            a = @in>0d;
                            if (!a) {
                              Location = " at Real:262.15-39";
                              throw UnorderedError;
                            }
                            @do = 2;
                          }
                          else {
                            @do = 1;
                          }
                        }
                        else {
                          @do = 0;
                        }
                        switch (@do) {
                          case 0: break;
                          case 1: goto L9;
                          case 2: goto L10;
                        }
                        a = false;
                        goto L11;
                        L9: ;
                        a = true;
                        goto L11;
                        L10: ;
                        a = false;
                        L11: ;
                        g = @if._2;
                        // A zero mantissa gives 0 with no power of ten taken, so a large exponent
                        // such as "0e400" does not produce 0 times infinity, which is NaN.
                        if (!a) {
                          @as = @as*@in;
                          @in = System.Math.Pow(10d, @if._1);
                          @as = @as*@in;
                          s = new RealAndSlice(@as, g);
                        }
                        else {
                          s = new RealAndSlice(0d, g);
                        }
                      }
                      else {
                        @as = @as*@in;
                        s = new RealAndSlice(@as, g);
                      }
                    }
                    else {
                      s = null;
                    }
                  }
                }
              }
              // The real is kept only when it consumed more text than the integer. "12" stays
              // IntData 12, "12.5" and "3e2" become RealData 12.5 and 300, and "5." stays IntData
              // 5 with "." left for the next token, because ReadFraction needs a digit after the
              // point. The integer reader runs first, so a literal whose integer part does not fit
              // in an int throws OverflowError even when it would read as a real.
              @do = o._1;
              a = s!=null;
              if (!a) {
                d = new DataList(new IntData(@do, 4), d);
              }
              else {
                g = s._2;
                a = g._3==j;
                if (!a) {
                  a = true;
                }
                else {
                  a = false;
                }
                if (!a) {
                  d = new DataList(new IntData(@do, 4), d);
                }
                else {
                  DataList mk = new DataList(new RealData(s._1, 6), d);
                  e = g;
                  d = mk;
                }
              }
            }
          }
          Location = " at Util:139.20-34";
          throw NumberError;
          L12: ;
          DataList ln = null;
          while (true) {
            a = d==null;
            if (a) {
              break;
            }
            DataList mm = d._2;
            ln = new DataList(d._1, ln);
            d = mm;
          }
          // The rest of the token list is split by recursion, and this token's new tokens are
          // placed in front of it.
          tokens = SplitTokens(table, tokens);
          return AppendNodes(ln, tokens);
        }
        tokens = SplitTokens(table, tokens._2);
        return new DataList(b, tokens);
      }
      return null;
    }
    /// <summary>
    /// Reads an optional '-', '+' or '~' and returns the sign as -1 or 1 with the slice after it;
    /// any other first character, or an empty slice, gives 1 and the slice unchanged.
    /// </summary>
    internal static RealAndSlice ReadSign(Fun getc, Slice slice) {
      CharAndSlice a = getc.Next(slice);
      bool b = a==null;
      if (!b) {
        char d = a._1;
        double c;
        if (d=='-') {
          c = 0d-1d;
          return new RealAndSlice(c, a._2);
        }
        if (d=='+') {
          return new RealAndSlice(1d, a._2);
        }
        if (d=='~') {
          c = 0d-1d;
          return new RealAndSlice(c, a._2);
        }
        return new RealAndSlice(1d, slice);
      }
      return new RealAndSlice(1d, slice);
    }
    /// <summary>
    /// Matches word[start .. start+length) against the next characters of slice, folding only 'A'
    /// to 'Z' of the input to lowercase. Returns the slice after the match, or null at the first
    /// mismatch or when the input ends first; a negative length throws SubscriptError. The word
    /// "inf" matches "INFx" and leaves "x".
    /// </summary>
    internal static Slice MatchWord(string word, int start, int length, Fun getc, Slice slice) {
      while (true) {
        bool a = length==0;
        if (a) {
          goto L1;
        }
        CharAndSlice b = getc.Next(slice);
        a = b==null;
        if (a) {
          goto L0;
        }
        char c = b._1;
        a = 'A'>c;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          a = false;
        }
        else {
          a = c>'Z';
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
        }
        int d;
        if (!a) {
        }
        else {
          d = c+32;
          c = (char)d;
        }
        a = 0<length;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (a) {
          break;
        }
        d = 0+start;
        char e = word[d];
        a = c==e;
        if (!a) {
          return null;
        }
        slice = b._2;
        a = 1>length;
        if (!a) {
          start = start + 1;
          length = length - 1;
        }
        else {
          start = start + length;
          length = 0;
        }
      }
      Location = " at Substring_:247.31-46";
      throw SubscriptError;
      L0: ;
      return null;
      L1: ;
      return slice;
    }
    /// <summary>
    /// Reads the digits after a decimal point as a fraction and needs at least one digit, otherwise
    /// it returns null. The first digit is weighted 0.1 and each later one a tenth of the one
    /// before, so "25x" gives 0.2 + 0.05 = 0.25 with "x" left.
    /// </summary>
    internal static RealAndSlice ReadFraction(Fun getc, Slice slice) {
      CharAndSlice a = getc.Next(slice);
      bool b = a==null;
      if (!b) {
        char c = a._1;
        b = '0'>c;
        if (!b) {
          b = true;
        }
        else {
          b = false;
        }
        if (!b) {
          return null;
        }
        b = c>'9';
        if (!b) {
          b = true;
        }
        else {
          b = false;
        }
        if (!b) {
          return null;
        }
        Fun i = getc;
        Slice j = slice;
        double k = 0d;
        RealAndSlice d;
        double e;
        double f = 0.1;
        e = k;
        slice = j;
        getc = i;
        while (true) {
          a = getc.Next(slice);
          b = a==null;
          if (b) {
            break;
          }
          c = a._1;
          b = '0'>c;
          if (!b) {
            b = true;
          }
          else {
            b = false;
          }
          if (!b) {
            b = false;
          }
          else {
            b = c>'9';
            if (!b) {
              b = true;
            }
            else {
              b = false;
            }
          }
          if (!b) {
            d = new RealAndSlice(e, slice);
            goto L0;
          }
          double g = c;
          double h = 48;
          g = g-h;
          g = f * g;
          e = e+g;
          f = f/10d;
          slice = a._2;
        }
        d = new RealAndSlice(e, slice);
        L0: ;
        return d;
      }
      return null;
    }
    /// <summary>
    /// Reads an optional sign and then at least one decimal digit, returning sign times the digit
    /// value as a double with the slice after the digits. With no digit after the sign it returns
    /// null, even though the sign was read.
    /// </summary>
    internal static RealAndSlice ReadExponent(Fun getc, Slice slice) {
      RealAndSlice a = ReadSign(getc, slice);
      slice = a._2;
      CharAndSlice b = getc.Next(slice);
      bool c = b==null;
      if (!c) {
        char d = b._1;
        c = '0'>d;
        if (!c) {
          c = true;
        }
        else {
          c = false;
        }
        if (!c) {
          c = false;
        }
        else {
          c = d>'9';
          if (!c) {
            c = true;
          }
          else {
            c = false;
          }
        }
        if (!c) {
          return null;
        }
        RealAndSlice e;
        double f = 0d;
        while (true) {
          b = getc.Next(slice);
          c = b==null;
          if (c) {
            break;
          }
          d = b._1;
          c = '0'>d;
          if (!c) {
            c = true;
          }
          else {
            c = false;
          }
          if (!c) {
            c = false;
          }
          else {
            c = d>'9';
            if (!c) {
              c = true;
            }
            else {
              c = false;
            }
          }
          if (!c) {
            e = new RealAndSlice(f, slice);
            goto L0;
          }
          f = 10d*f;
          double g = d;
          double h = 48;
          g = g-h;
          f = f+g;
          slice = b._2;
        }
        e = new RealAndSlice(f, slice);
        L0: ;
        f = a._1*e._1;
        return new RealAndSlice(f, e._2);
      }
      return null;
    }
    /// <summary>
    /// Turns each line into a slice over the line text with one space appended, keeping the order.
    /// </summary>
    internal static SliceList AppendSpaces(StringList lines) {
      bool a = lines==null;
      if (!a) {
        string b = lines._1+" ";
        Slice c = MakeSlice(b, 0, null);
        SliceList d = AppendSpaces(lines._2);
        return new SliceList(c, d);
      }
      return null;
    }
    /// <summary>
    /// Turns each text chunk of lines into line-tagged tokens: split with SplitFields, parity check, PairFields, SplitTokens,
    /// then WithLine with the chunk's line number. After the last chunk, one end token EndToken is appended,
    /// carrying the number of entries in allLines.
    /// </summary>
    internal static TokenList Lex(StringList[] table, LineList allLines, LineList lines) {
      bool a = lines==null;
      NumberedLine b;
      int c;
      if (!a) {
        b = lines._1;
        c = b._2;
        lines = lines._2;
        IsQuote d = new IsQuote();
        // The chunk's text is cut at every IsQuote character, so the fields alternate between text
        // outside and inside the stop characters.
        SliceList e = SplitFields(d, b._1);
        IntCell f = new IntCell(c);
        SliceList o = e;
        SliceList g;
        int h = 0;
        g = o;
        while (true) {
          a = g==null;
          if (a) {
            break;
          }
          h = h + 1;
          g = g._2;
        }
        a = h<0;
        int i;
        if (!a) {
          i = 1;
        }
        else {
          i = -1;
        }
        // The field count from SplitFields is one more than the number of stop characters. An odd count
        // means the stop characters pair up: 3 fields are accepted and 2 fields report "unclosed
        // string" for this line.
        a = i==1;
        if (!a) {
          h = h + 1;
          h = h % 2;
          h = 1+h;
        }
        else {
          h = h % 2;
        }
        a = h==0;
        DataList j;
        TokenList k, l;
        if (!a) {
          Builtins m = new Builtins();
          Identifiers n = new Identifiers();
          // Fields alternate between the two closures: positions 0, 2, 4 go through Builtins.ToData and
          // positions 1, 3, 5 through Identifiers.ToData.
          j = PairFields(m, n, e);
        }
        else {
          // ErrorExit either exits the process or throws, so this assignment is never completed.
          j = ErrorExit("unclosed string", f);
        }
        j = SplitTokens(table, j);
        // Every token of the chunk is tagged with the chunk's line number c.
        k = WithLine(c, j);
        // Later chunks are lexed by recursion and appended after this one, so tokens stay in chunk
        // order.
        l = Lex(table, allLines, lines);
        return AppendTokens(k, l);
      }
      // The end token's line value is the number of entries in allLines, counted here.
      c = 0;
      while (true) {
        a = allLines==null;
        if (a) {
          break;
        }
        c = c + 1;
        allLines = allLines._2;
      }
      return new TokenList(new LineToken(EndToken, c), null);
    }
    /// <summary>
    /// Pairs each token with the same line number, keeping the order.
    /// </summary>
    internal static TokenList WithLine(int line, DataList tokens) {
      bool a = tokens==null;
      if (!a) {
        TokenList b = WithLine(line, tokens._2);
        return new TokenList(new LineToken(tokens._1, line), b);
      }
      return null;
    }
    /// <summary>
    /// Removes every token whose data kind is 0 or 1, the tab and space tokens, and keeps the rest
    /// in order; a skipped token costs one loop step and a kept one a recursive call.
    /// </summary>
    internal static TokenList DropSpaces(TokenList tokens) {
      bool a;
      LineToken b;
      while (true) {
        a = tokens==null;
        if (a) {
          goto L0;
        }
        b = tokens._1;
        int c = b._1.con;
        if (c==1) {
          tokens = tokens._2;
        }
        else {
          if (c!=0) {
            break;
          }
          tokens = tokens._2;
        }
      }
      tokens = DropSpaces(tokens._2);
      return new TokenList(b, tokens);
      L0: ;
      return null;
    }
    /// <summary>
    /// Reads a tag name by concatenating the TokenText of each token up to the first "|" or "&gt;"
    /// symbol, which stays in the list. Every token kind takes part, so "meta", "-", "rule", "|"
    /// gives "meta-rule". Running out of tokens writes "Error : EOF while parsing a tag" and exits
    /// as ErrorExit does without a line.
    /// </summary>
    internal static NameAndTokens ParseTagName(TokenList tokens) {
      bool a = tokens==null;
      Data b;
      StringData c;
      string d;
      if (!a) {
        b = tokens._1._1;
        NameAndTokens e;
        if (b.con==2) {
          c = b as StringData;
          d = c._1;
          a = d.Equals("|");
          if (!a) {
            a = d.Equals(">");
            if (!a) {
              e = ParseTagName(tokens._2);
              d = TokenText(b);
              d = d+e._1;
              return new NameAndTokens(d, e._2);
            }
            return new NameAndTokens("", tokens);
          }
          return new NameAndTokens("", tokens);
        }
        e = ParseTagName(tokens._2);
        d = TokenText(b);
        d = d+e._1;
        return new NameAndTokens(d, e._2);
      }
      d = string.Concat("Error : ", "EOF while parsing a tag");
      Print(StdErr, d);
      Print(StdErr, Newline);
      a = Exiting._1;
      if (!a) {
        Exiting._1 = true;
        IsQuote f = new IsQuote();
        FunList g = AtExit._1;
        RunEach(f, g);
        System.Environment.Exit(1);
        while (true) {
        }
      }
      Location = " at OS:552.22-55";
      throw ExitError;
    }
    /// <summary>
    /// Reads "| child | child ... &gt;". Each child is a group read by ParseGroup, and the "&gt;" is
    /// consumed. Any other token reports "parseSimple" with that token's line.
    /// </summary>
    internal static DataListAndTokens ParseChildren(TokenList tokens) {
      bool a = tokens==null;
      if (!a) {
        LineToken b = tokens._1;
        Data c = b._1;
        if (c.con==2) {
          StringData d = c as StringData;
          string e = d._1;
          a = e.Equals(">");
          if (!a) {
            a = e.Equals("|");
            if (!a) {
              // A symbol other than "|" or ">", such as "<", is reported with this token's line.
              return ErrorExitParse("parseSimple", new IntCell(b._2));
            }
            // Each "|" introduces one child group; the recursion continues until the ">".
            DataAndTokens f = ParseGroup(tokens._2);
            DataListAndTokens g = ParseChildren(f._2);
            return new DataListAndTokens(new DataList(f._1, g._1), g._2);
          }
          return new DataListAndTokens(null, tokens._2);
        }
        return ErrorExitParse("parseSimple", new IntCell(b._2));
      }
      return ErrorExitParse("EOF in parseSimple", null);
    }
    /// <summary>
    /// Wraps a node sequence as a group (GroupData, con 2); every tag child is such a group.
    /// </summary>
    internal static DataAndTokens ParseGroup(TokenList tokens) {
      DataListAndTokens a = ParseNodes(tokens);
      return new DataAndTokens(new GroupData(a._1, 2), a._2);
    }
    /// <summary>
    /// Reads one node. "&lt;name|a|b&gt;" becomes TagData with group children. "&lt;\name ... &gt;"
    /// opens a complex node, closed by ParseComplex. "\&lt;word\&gt;" sequences become escape leaves. "-"
    /// followed by "\&lt;gtr\&gt;" becomes "-&gt;". Every other token becomes a text leaf holding
    /// its TokenText text. The end of input exits with "EOF while expecting a node".
    /// </summary>
    internal static DataAndTokens ParseNode(TokenList tokens) {
      bool a = tokens==null;
      Data b;
      StringData c;
      string d;
      if (!a) {
        b = tokens._1._1;
        if (b.con==2) {
          c = b as StringData;
          d = c._1;
          // "<" opens a simple tag: its name, then "|" children until ">".
          a = d.Equals("<");
          NameAndTokens e;
          DataListAndTokens f;
          if (!a) {
            // "\<" starts an escape, and the word after it picks the leaf.
            a = d.Equals("\\<");
            DataAndTokens g;
            DataListAndTokens h;
            DataList i;
            Data j;
            TokenList k;
            if (!a) {
              a = d.Equals("-");
              if (!a) {
                // Complex node: simple children, then the group that follows, then whatever ParseComplex
                // collects. The children are in that order.
                a = d.Equals("<\\");
                if (!a) {
                  d = TokenText(b);
                  return new DataAndTokens(new StringData(d, 1), tokens._2);
                }
                // The name after "<\" becomes the tag name; the names read after later "<|" and
                // "</" markers are not stored.
                e = ParseTagName(tokens._2);
                f = ParseChildren(e._2);
                g = ParseGroup(f._2);
                h = ParseComplex(g._2);
                i = AppendNodes(new DataList(g._1, null), h._1);
                i = AppendNodes(f._1, i);
                return new DataAndTokens(new TagData(e._1, i, 0), h._2);
              }
              // Only the full "-" "\<" "gtr" "\>" sequence gives the "->" leaf (ArrowLeaf); anything
              // shorter leaves a plain "-".
              tokens = tokens._2;
              a = tokens==null;
              if (!a) {
                j = tokens._1._1;
                if (j.con==2) {
                  c = j as StringData;
                  a = c._1.Equals("\\<");
                  if (!a) {
                    d = TokenText(b);
                    return new DataAndTokens(new StringData(d, 1), tokens);
                  }
                  k = tokens._2;
                  a = k==null;
                  if (!a) {
                    j = k._1._1;
                    if (j.con==7) {
                      c = j as StringData;
                      a = c._1.Equals("gtr");
                      if (!a) {
                        d = TokenText(b);
                        return new DataAndTokens(new StringData(d, 1), tokens);
                      }
                      k = k._2;
                      a = k==null;
                      if (!a) {
                        j = k._1._1;
                        if (j.con==2) {
                          c = j as StringData;
                          a = c._1.Equals("\\>");
                          if (!a) {
                            d = TokenText(b);
                            return new DataAndTokens(new StringData(d, 1), tokens);
                          }
                          return new DataAndTokens(ArrowLeaf, k._2);
                        }
                        d = TokenText(b);
                        return new DataAndTokens(new StringData(d, 1), tokens);
                      }
                      d = TokenText(b);
                      return new DataAndTokens(new StringData(d, 1), tokens);
                    }
                    d = TokenText(b);
                    return new DataAndTokens(new StringData(d, 1), tokens);
                  }
                  d = TokenText(b);
                  return new DataAndTokens(new StringData(d, 1), tokens);
                }
                d = TokenText(b);
                return new DataAndTokens(new StringData(d, 1), tokens);
              }
              d = TokenText(b);
              return new DataAndTokens(new StringData(d, 1), null);
            }
            // The "\<" is consumed here; when the sequence after it does not complete, the leaf is
            // the "\<" token's own text and parsing resumes right after it.
            tokens = tokens._2;
            a = tokens==null;
            if (!a) {
              j = tokens._1._1;
              if (j.con==7) {
                c = j as StringData;
                d = c._1;
                a = d.Equals("less");
                if (!a) {
                  a = d.Equals("cdummy");
                  if (!a) {
                    a = d.Equals("ast");
                    if (!a) {
                      a = d.Equals("bbb");
                      if (!a) {
                        a = d.Equals("b");
                        if (!a) {
                          a = d.Equals("cal");
                          if (!a) {
                            // Any other word w written as "\<w\>" becomes a text leaf holding w.
                            k = tokens._2;
                            a = k==null;
                            if (!a) {
                              j = k._1._1;
                              if (j.con==2) {
                                c = j as StringData;
                                a = c._1.Equals("\\>");
                                if (!a) {
                                  d = TokenText(b);
                                  return new DataAndTokens(new StringData(d, 1), tokens);
                                }
                                return new DataAndTokens(new StringData(d, 1), k._2);
                              }
                              d = TokenText(b);
                              return new DataAndTokens(new StringData(d, 1), tokens);
                            }
                            d = TokenText(b);
                            return new DataAndTokens(new StringData(d, 1), tokens);
                          }
                          // cal, b and bbb accept either "\<x\>", giving the shared leaf, or
                          // "\<x-w\>", giving a leaf with a prefix in front of w: "Cal_w", "B_w"
                          // or "BBB_w".
                          k = tokens._2;
                          a = k==null;
                          if (!a) {
                            j = k._1._1;
                            if (j.con==2) {
                              c = j as StringData;
                              d = c._1;
                              a = d.Equals("-");
                              if (!a) {
                                a = d.Equals("\\>");
                                if (!a) {
                                  d = TokenText(b);
                                  return new DataAndTokens(new StringData(d, 1), tokens);
                                }
                                return new DataAndTokens(CalLeaf, k._2);
                              }
                              k = k._2;
                              a = k==null;
                              if (!a) {
                                j = k._1._1;
                                if (j.con==7) {
                                  c = j as StringData;
                                  d = c._1;
                                  k = k._2;
                                  a = k==null;
                                  if (!a) {
                                    j = k._1._1;
                                    if (j.con==2) {
                                      c = j as StringData;
                                      a = c._1.Equals("\\>");
                                      if (!a) {
                                        d = TokenText(b);
                                        return new DataAndTokens(new StringData(d, 1), tokens);
                                      }
                                      d = string.Concat("Cal_", d);
                                      return new DataAndTokens(new StringData(d, 1), k._2);
                                    }
                                    d = TokenText(b);
                                    return new DataAndTokens(new StringData(d, 1), tokens);
                                  }
                                  d = TokenText(b);
                                  return new DataAndTokens(new StringData(d, 1), tokens);
                                }
                                d = TokenText(b);
                                return new DataAndTokens(new StringData(d, 1), tokens);
                              }
                              d = TokenText(b);
                              return new DataAndTokens(new StringData(d, 1), tokens);
                            }
                            d = TokenText(b);
                            return new DataAndTokens(new StringData(d, 1), tokens);
                          }
                          d = TokenText(b);
                          return new DataAndTokens(new StringData(d, 1), tokens);
                        }
                        k = tokens._2;
                        a = k==null;
                        if (!a) {
                          j = k._1._1;
                          if (j.con==2) {
                            c = j as StringData;
                            d = c._1;
                            a = d.Equals("-");
                            if (!a) {
                              a = d.Equals("\\>");
                              if (!a) {
                                d = TokenText(b);
                                return new DataAndTokens(new StringData(d, 1), tokens);
                              }
                              return new DataAndTokens(BoldLeaf, k._2);
                            }
                            k = k._2;
                            a = k==null;
                            if (!a) {
                              j = k._1._1;
                              if (j.con==7) {
                                c = j as StringData;
                                d = c._1;
                                k = k._2;
                                a = k==null;
                                if (!a) {
                                  j = k._1._1;
                                  if (j.con==2) {
                                    c = j as StringData;
                                    a = c._1.Equals("\\>");
                                    if (!a) {
                                      d = TokenText(b);
                                      return new DataAndTokens(new StringData(d, 1), tokens);
                                    }
                                    d = string.Concat("B_", d);
                                    return new DataAndTokens(new StringData(d, 1), k._2);
                                  }
                                  d = TokenText(b);
                                  return new DataAndTokens(new StringData(d, 1), tokens);
                                }
                                d = TokenText(b);
                                return new DataAndTokens(new StringData(d, 1), tokens);
                              }
                              d = TokenText(b);
                              return new DataAndTokens(new StringData(d, 1), tokens);
                            }
                            d = TokenText(b);
                            return new DataAndTokens(new StringData(d, 1), tokens);
                          }
                          d = TokenText(b);
                          return new DataAndTokens(new StringData(d, 1), tokens);
                        }
                        d = TokenText(b);
                        return new DataAndTokens(new StringData(d, 1), tokens);
                      }
                      k = tokens._2;
                      a = k==null;
                      if (!a) {
                        j = k._1._1;
                        if (j.con==2) {
                          c = j as StringData;
                          d = c._1;
                          a = d.Equals("-");
                          if (!a) {
                            a = d.Equals("\\>");
                            if (!a) {
                              d = TokenText(b);
                              return new DataAndTokens(new StringData(d, 1), tokens);
                            }
                            return new DataAndTokens(BbbLeaf, k._2);
                          }
                          k = k._2;
                          a = k==null;
                          if (!a) {
                            j = k._1._1;
                            if (j.con==7) {
                              c = j as StringData;
                              d = c._1;
                              k = k._2;
                              a = k==null;
                              if (!a) {
                                j = k._1._1;
                                if (j.con==2) {
                                  c = j as StringData;
                                  a = c._1.Equals("\\>");
                                  if (!a) {
                                    d = TokenText(b);
                                    return new DataAndTokens(new StringData(d, 1), tokens);
                                  }
                                  d = string.Concat("BBB_", d);
                                  return new DataAndTokens(new StringData(d, 1), k._2);
                                }
                                d = TokenText(b);
                                return new DataAndTokens(new StringData(d, 1), tokens);
                              }
                              d = TokenText(b);
                              return new DataAndTokens(new StringData(d, 1), tokens);
                            }
                            d = TokenText(b);
                            return new DataAndTokens(new StringData(d, 1), tokens);
                          }
                          d = TokenText(b);
                          return new DataAndTokens(new StringData(d, 1), tokens);
                        }
                        d = TokenText(b);
                        return new DataAndTokens(new StringData(d, 1), tokens);
                      }
                      d = TokenText(b);
                      return new DataAndTokens(new StringData(d, 1), tokens);
                    }
                    // "\<ast\>" gives the shared "*" leaf.
                    k = tokens._2;
                    a = k==null;
                    if (!a) {
                      j = k._1._1;
                      if (j.con==2) {
                        c = j as StringData;
                        a = c._1.Equals("\\>");
                        if (!a) {
                          d = TokenText(b);
                          return new DataAndTokens(new StringData(d, 1), tokens);
                        }
                        return new DataAndTokens(StarLeaf, k._2);
                      }
                      d = TokenText(b);
                      return new DataAndTokens(new StringData(d, 1), tokens);
                    }
                    d = TokenText(b);
                    return new DataAndTokens(new StringData(d, 1), tokens);
                  }
                  // "\<cdummy\>" gives the shared "-" leaf.
                  k = tokens._2;
                  a = k==null;
                  if (!a) {
                    j = k._1._1;
                    if (j.con==2) {
                      c = j as StringData;
                      a = c._1.Equals("\\>");
                      if (!a) {
                        d = TokenText(b);
                        return new DataAndTokens(new StringData(d, 1), tokens);
                      }
                      return new DataAndTokens(MinusLeaf, k._2);
                    }
                    d = TokenText(b);
                    return new DataAndTokens(new StringData(d, 1), tokens);
                  }
                  d = TokenText(b);
                  return new DataAndTokens(new StringData(d, 1), tokens);
                }
                // "\<less\>" gives "less", or "<-" when a "-" symbol follows it; that "-" is
                // consumed only in the "<-" case.
                k = tokens._2;
                a = k==null;
                if (!a) {
                  j = k._1._1;
                  if (j.con==2) {
                    c = j as StringData;
                    a = c._1.Equals("\\>");
                    if (!a) {
                      d = TokenText(b);
                      return new DataAndTokens(new StringData(d, 1), tokens);
                    }
                    tokens = k._2;
                    a = tokens==null;
                    if (!a) {
                      b = tokens._1._1;
                      if (b.con==2) {
                        c = b as StringData;
                        a = c._1.Equals("-");
                        if (!a) {
                          return new DataAndTokens(LessLeaf, tokens);
                        }
                        return new DataAndTokens(LeftArrowLeaf, tokens._2);
                      }
                      return new DataAndTokens(LessLeaf, tokens);
                    }
                    return new DataAndTokens(LessLeaf, null);
                  }
                  d = TokenText(b);
                  return new DataAndTokens(new StringData(d, 1), tokens);
                }
                d = TokenText(b);
                return new DataAndTokens(new StringData(d, 1), tokens);
              }
              d = TokenText(b);
              return new DataAndTokens(new StringData(d, 1), tokens);
            }
            d = TokenText(b);
            return new DataAndTokens(new StringData(d, 1), null);
          }
          e = ParseTagName(tokens._2);
          f = ParseChildren(e._2);
          return new DataAndTokens(new TagData(e._1, f._1, 0), f._2);
        }
        // Any token that is not a symbol, such as a word, a number or raw text, becomes a text
        // leaf holding its TokenText.
        d = TokenText(b);
        return new DataAndTokens(new StringData(d, 1), tokens._2);
      }
      d = string.Concat("Error : ", "EOF while expecting a node");
      Print(StdErr, d);
      Print(StdErr, Newline);
      a = Exiting._1;
      if (!a) {
        Exiting._1 = true;
        NoAction l = new NoAction();
        FunList m = AtExit._1;
        RunEach(l, m);
        System.Environment.Exit(1);
        while (true) {
        }
      }
      Location = " at OS:552.22-55";
      throw ExitError;
    }
    /// <summary>
    /// Continues a complex node. "&lt;|name|...&gt;" adds its simple children and a following group
    /// and then recurses. "&lt;/name ... &gt;" ends the node. The name after either marker is read
    /// by ParseTagName and not compared with the opening name.
    /// </summary>
    internal static DataListAndTokens ParseComplex(TokenList tokens) {
      bool a = tokens==null;
      if (!a) {
        LineToken b = tokens._1;
        Data c = b._1;
        if (c.con==2) {
          StringData d = c as StringData;
          string e = d._1;
          a = e.Equals("</");
          NameAndTokens f;
          if (!a) {
            a = e.Equals("<|");
            if (!a) {
              return ErrorExitParse("parseComplex", new IntCell(b._2));
            }
            // "<|" continues the node with another section: its name is read and dropped, and its
            // simple children and the group that follows are added.
            f = ParseTagName(tokens._2);
            DataListAndTokens g = ParseChildren(f._2);
            DataAndTokens h = ParseGroup(g._2);
            DataListAndTokens i = ParseComplex(h._2);
            DataList j = AppendNodes(new DataList(h._1, null), i._1);
            j = AppendNodes(g._1, j);
            return new DataListAndTokens(j, i._2);
          }
          // "</" ends the node; its name is read and dropped, and any "|" children after it become
          // the last children of the node.
          f = ParseTagName(tokens._2);
          return ParseChildren(f._2);
        }
        return ErrorExitParse("parseComplex", new IntCell(b._2));
      }
      return ErrorExitParse("EOF in parseComplex", null);
    }
    /// <summary>
    /// Reads nodes until one of the symbols "|", "&lt;|", "&lt;/" or "&gt;", which stays in the
    /// list for the caller, or until the tokens run out; each node costs one recursive call.
    /// </summary>
    internal static DataListAndTokens ParseNodes(TokenList tokens) {
      DataAndTokens a;
      DataListAndTokens b;
      bool c = tokens==null;
      if (!c) {
        Data d = tokens._1._1;
        if (d.con==2) {
          StringData e = d as StringData;
          string f = e._1;
          c = f.Equals("|");
          if (!c) {
            c = f.Equals("<|");
            if (!c) {
              c = f.Equals("</");
              if (!c) {
                c = f.Equals(">");
                if (!c) {
                  goto L0;
                }
                return new DataListAndTokens(null, tokens);
              }
              else {
                return new DataListAndTokens(null, tokens);
              }
            }
            else {
              return new DataListAndTokens(null, tokens);
            }
          }
          else {
            return new DataListAndTokens(null, tokens);
          }
        }
      }
      else {
        return new DataListAndTokens(null, null);
      }
      L0: ;
      a = ParseNode(tokens);
      b = ParseNodes(a._2);
      return new DataListAndTokens(new DataList(a._1, b._1), b._2);
    }
    /// <summary>
    /// Discards tokens until the sequence "&lt;" "meta" "-" "begin" "&gt;", then hands the rest to
    /// CopyToMetaEnd. Only text between begin and end markers is translated, and a missing begin marker gives
    /// null with no error.
    /// </summary>
    internal static TokenList SkipToMetaBegin(TokenList tokens) {
      while (true) {
        bool a = tokens==null;
        if (a) {
          break;
        }
        Data b = tokens._1._1;
        if (b.con==2) {
          StringData c = b as StringData;
          a = c._1.Equals("<");
          if (!a) {
            tokens = tokens._2;
          }
          else {
            // A partial marker resumes the scan at the token after the "<", so "< < meta - begin
            // >" still matches at the second "<".
            tokens = tokens._2;
            a = tokens==null;
            if (!a) {
              b = tokens._1._1;
              if (b.con==7) {
                c = b as StringData;
                a = c._1.Equals("meta");
                if (!a) {
                  continue;
                }
                TokenList d = tokens._2;
                a = d==null;
                if (!a) {
                  b = d._1._1;
                  if (b.con==2) {
                    c = b as StringData;
                    a = c._1.Equals("-");
                    if (!a) {
                      continue;
                    }
                    d = d._2;
                    a = d==null;
                    if (!a) {
                      b = d._1._1;
                      if (b.con==7) {
                        c = b as StringData;
                        a = c._1.Equals("begin");
                        if (!a) {
                          continue;
                        }
                        d = d._2;
                        a = d==null;
                        if (!a) {
                          b = d._1._1;
                          if (b.con==2) {
                            c = b as StringData;
                            a = c._1.Equals(">");
                            if (!a) {
                              continue;
                            }
                            return CopyToMetaEnd(d._2);
                          }
                        } else {
                          continue;
                        }
                      }
                    } else {
                      continue;
                    }
                  }
                } else {
                  continue;
                }
              }
            }
            else {
              tokens = null;
            }
          }
        }
        else {
          tokens = tokens._2;
        }
      }
      return null;
    }
    /// <summary>
    /// Copies tokens up to the sequence "&lt;" "meta" "-" "end" "&gt;", drops the marker, and
    /// resumes SkipToMetaBegin for the next block. The end of input inside a block exits through ErrorExitTokens with "EOF
    /// while looking for &lt;meta-end&gt;".
    /// </summary>
    internal static TokenList CopyToMetaEnd(TokenList tokens) {
      bool a = tokens==null;
      if (!a) {
        LineToken b = tokens._1;
        Data c = b._1;
        if (c.con==2) {
          StringData d = c as StringData;
          a = d._1.Equals("<");
          if (!a) {
            tokens = CopyToMetaEnd(tokens._2);
            return new TokenList(b, tokens);
          }
          // A partial marker is copied: the "<" is kept and copying resumes at the token after it,
          // so no token is lost. The recursion goes one level per copied token.
          tokens = tokens._2;
          a = tokens==null;
          if (!a) {
            c = tokens._1._1;
            if (c.con==7) {
              d = c as StringData;
              a = d._1.Equals("meta");
              if (!a) {
                tokens = CopyToMetaEnd(tokens);
                return new TokenList(b, tokens);
              }
              TokenList e = tokens._2;
              a = e==null;
              if (!a) {
                c = e._1._1;
                if (c.con==2) {
                  d = c as StringData;
                  a = d._1.Equals("-");
                  if (!a) {
                    tokens = CopyToMetaEnd(tokens);
                    return new TokenList(b, tokens);
                  }
                  e = e._2;
                  a = e==null;
                  if (!a) {
                    c = e._1._1;
                    if (c.con==7) {
                      d = c as StringData;
                      a = d._1.Equals("end");
                      if (!a) {
                        tokens = CopyToMetaEnd(tokens);
                        return new TokenList(b, tokens);
                      }
                      e = e._2;
                      a = e==null;
                      if (!a) {
                        c = e._1._1;
                        if (c.con==2) {
                          d = c as StringData;
                          a = d._1.Equals(">");
                          if (!a) {
                            tokens = CopyToMetaEnd(tokens);
                            return new TokenList(b, tokens);
                          }
                          return SkipToMetaBegin(e._2);
                        }
                        tokens = CopyToMetaEnd(tokens);
                        return new TokenList(b, tokens);
                      }
                      tokens = CopyToMetaEnd(tokens);
                      return new TokenList(b, tokens);
                    }
                    tokens = CopyToMetaEnd(tokens);
                    return new TokenList(b, tokens);
                  }
                  tokens = CopyToMetaEnd(tokens);
                  return new TokenList(b, tokens);
                }
                tokens = CopyToMetaEnd(tokens);
                return new TokenList(b, tokens);
              }
              tokens = CopyToMetaEnd(tokens);
              return new TokenList(b, tokens);
            }
            tokens = CopyToMetaEnd(tokens);
            return new TokenList(b, tokens);
          }
          tokens = CopyToMetaEnd(null);
          return new TokenList(b, tokens);
        }
        tokens = CopyToMetaEnd(tokens._2);
        return new TokenList(b, tokens);
      }
      return ErrorExitTokens("EOF while looking for <meta-end>", null);
    }
    /// <summary>
    /// Removes one trailing Separator: "a/b/" gives "a/b" and "a/b" is returned unchanged. path
    /// must not be empty, because path[Length - 1] on "" throws IndexOutOfRangeException.
    /// </summary>
    internal static string TrimSeparator(string path) {
      int a = path.Length;
      a = a - 1;
      char b = path[a];
      bool c = b==Separator;
      if (!c) {
        return path;
      }
      a = path.Length;
      a = a - 1;
      path = path.Substring(0, a);
      return path;
    }
  }
}
