namespace q {
  internal class Globals {
    /// <summary>
    /// Set to a location text just before each throw in this class, and not cleared afterwards.
    /// </summary>
    internal static string cc;
    internal static int cd;
    internal static Fun ce;
    internal static Fun cf;
    internal static System.Exception cg;
    internal static Fun ch;
    internal static System.Exception ci;
    internal static System.Exception cj;
    internal static Fun ck;
    internal static string cl;
    internal static int cm;
    internal static int cn;
    internal static int co;
    internal static System.IO.TextWriter cp;
    internal static System.IO.TextWriter cq;
    internal static string cr;
    internal static char cs;
    internal static string ct;
    /// <summary>
    /// True when the directory separator is a backslash; jn and jo then accept a drive prefix such
    /// as "C:".
    /// </summary>
    internal static bool cu;
    internal static Fun cv;
    internal static System.Exception cw;
    /// <summary>
    /// cy._1 is set by the first error exit; cx._1 holds the entries that exit passes to hv before
    /// calling Environment.Exit.
    /// </summary>
    internal static Tuple1_a cx;
    internal static Tuple1_b cy;
    internal static Fun cz;
    internal static System.Exception da;
    internal static Tuple2_b db;
    internal static System.Exception dc;
    internal static Tuple2_b dd;
    internal static Tuple2_b de;
    internal static Tuple2_b df;
    internal static Fun dg;
    internal static Fun dh;
    internal static Fun di;
    internal static Tuple2_b dj;
    internal static Tuple2_b dk;
    internal static Tuple2_b dl;
    internal static Tuple2_b dm;
    internal static Tuple2_b dn;
    internal static Tuple2_b dp;
    internal static Tuple2_b dq;
    internal static Tuple2_b dr;
    internal static Tuple2_b ds;
    internal static Tuple2_b dt;
    internal static Tuple2_b du;
    internal static Tuple2_b dv;
    internal static Tuple2_b dw;
    internal static Tuple2_b dx;
    internal static Tuple2_b dy;
    internal static Tuple2_b dz;
    internal static Tuple2_b ea;
    internal static Tuple2_b eb;
    internal static Tuple2_b ec;
    internal static Tuple2_b ed;
    internal static Tuple2_b ee;
    internal static Tuple2_b ef;
    internal static Tuple2_b eg;
    internal static Tuple2_b eh;
    internal static Tuple2_b ei;
    internal static Tuple2_b ej;
    internal static Tuple2_b ek;
    internal static Tuple2_b el;
    internal static Tuple2_b em;
    internal static Tuple2_b en;
    internal static Tuple2_b eo;
    internal static Tuple2_b ep;
    internal static Tuple2_b eq;
    internal static Tuple2_b er;
    internal static Tuple2_b es;
    internal static Tuple2_b et;
    internal static Tuple2_b eu;
    internal static Tuple2_b ev;
    internal static Tuple2_b ew;
    internal static Tuple2_b ex;
    internal static Tuple2_b ey;
    internal static Tuple2_b ez;
    internal static Tuple2_b fa;
    internal static Tuple2_b fb;
    internal static Tuple2_b fc;
    internal static Tuple2_b fd;
    internal static Tuple2_b fe;
    internal static Tuple2_b ff;
    internal static Tuple2_b fg;
    internal static Tuple2_b fh;
    internal static Tuple2_b fi;
    internal static Tuple2_b fj;
    internal static Tuple2_b fk;
    internal static Tuple2_b fl;
    internal static Tuple2_b fm;
    internal static Tuple2_b fn;
    internal static Tuple2_b fo;
    internal static Tuple2_b fp;
    internal static Tuple2_b fq;
    internal static Tuple2_b fr;
    internal static Tuple2_b fs;
    internal static Tuple2_b ft;
    internal static Tuple2_b fu;
    internal static Tuple2_b fv;
    internal static Tuple2_b fw;
    internal static Tuple2_b fx;
    internal static Tuple2_b fy;
    internal static Tuple2_b fz;
    internal static Tuple2_b ga;
    internal static Tuple2_b gb;
    internal static Tuple2_b gc;
    internal static Tuple2_b gd;
    internal static Tuple2_b ge;
    internal static Tuple2_b gf;
    internal static Tuple2_b gg;
    internal static Tuple2_b gh;
    internal static Tuple2_b gi;
    internal static Tuple2_b gj;
    internal static Tuple2_b gk;
    internal static Tuple2_b gl;
    internal static Tuple2_b gm;
    internal static Tuple2_b gn;
    internal static Tuple2_b go;
    internal static Tuple2_b gp;
    internal static Tuple2_b gq;
    internal static Tuple2_b gr;
    internal static Tuple2_b gs;
    internal static Tuple2_b gt;
    internal static Tuple2_b gu;
    internal static Tuple2_b gv;
    internal static Tuple2_b gw;
    internal static Fun gx;
    internal static System.Exception gy;
    internal static System.Exception gz;
    internal static System.Exception ha;
    internal static System.Exception hb;
    internal static Data hc;
    internal static Data hd;
    internal static Data he;
    internal static Data hf;
    internal static Data hg;
    internal static Data hh;
    internal static Data hi;
    internal static Data hj;
    internal static Data hk;
    internal static Data hl;
    internal static Data hm;
    internal static System.Exception hn;
    internal static System.Exception ho;
    internal static System.Exception hp;
    /// <summary>
    /// Splits the name into fields: leading characters accepted by Clos_h.f are skipped, each field
    /// runs while Clos_b.f holds, and runs of Clos_h characters separate fields. Every field goes
    /// through cf.b, but only the first result is returned. A name with no field is returned
    /// unchanged, so "" stays "".
    /// </summary>
    internal static string hq(string idjf) {
      Clos_h a = new Clos_h();
      Fun b = a;
      int c = idjf.Length;
      Tuple3_a d = jg(b, new Tuple3_a(idjf, 0, c));
      string m = d._1;
      int n = d._2;
      int o = d._3;
      string e;
      int f;
      Tuple2_n g = null;
      f = o;
      c = n;
      e = m;
      bool h;
      Clos_b i;
      Tuple2_y j;
      while (true) {
        h = f==0;
        if (h) {
          break;
        }
        i = new Clos_b();
        j = jf(i, new Tuple3_a(e, c, f));
        d = jg(b, j._2);
        string s = d._1;
        int @as = d._2;
        int by = d._3;
        g = new Tuple2_n(j._1, g);
        f = by;
        c = @as;
        e = s;
      }
      Tuple2_n @do = g;
      Tuple2_n k = null;
      g = @do;
      while (true) {
        h = g==null;
        if (h) {
          break;
        }
        Tuple2_n @if = g._2;
        k = new Tuple2_n(g._1, k);
        g = @if;
      }
      Tuple2_b l = io(cf, k);
      h = l==null;
      if (!h) {
        return l._1;
      }
      return idjf;
    }
    /// <summary>
    /// Writes the text, each "\n" as the platform newline recorded in cm: "\n" itself for 0, co
    /// for 1, co then cn for 2.
    /// </summary>
    internal static void hr(System.IO.TextWriter icvb, string icva) {
      bool a = cm==0;
      if (!a) {
        string b = char.ToString((char)co);
        if (cm==2) {
          b = b+(char)cn;
        }
        icva = icva.Replace("\n", b);
      }
      icvb.Write(icva);
    }
    /// <summary>
    /// Builds the list from the last character backwards so that it comes out in string order. ""
    /// gives null.
    /// </summary>
    internal static Tuple2_c hs(string icvf) {
      int a = icvf.Length;
      int d = a;
      Tuple2_c b = null;
      a = d;
      while (true) {
        if (a==0) {
          return b;
        }
        a--;
        char c = icvf[a];
        int e = a;
        b = new Tuple2_c(c, b);
        a = e;
      }
    }
    /// <summary>
    /// Inverse of hs; null gives "" and a one-element list skips the builder.
    /// </summary>
    internal static string ht(Tuple2_c icuq) {
      bool a = icuq==null;
      if (!a) {
        a = icuq._2==null;
        System.Text.StringBuilder b;
        string c;
        if (!a) {
          b = new System.Text.StringBuilder();
          while (true) {
            a = icuq==null;
            if (a) {
              break;
            }
            b.Append(icuq._1);
            icuq = icuq._2;
          }
          c = b.ToString();
          return c;
        }
        c = char.ToString(icuq._1);
        return c;
      }
      return "";
    }
    /// <summary>
    /// ke with iedt, iedr cleared and no indentation.
    /// </summary>
    internal static Tuple2_b hu(Tuple2_f iebv, bool iebu, Tuple2_e iebt) {
      return ke(iebu, iebv, false, null, false, iebt);
    }
    /// <summary>
    /// Calls iimn.i on each element in list order; an empty list does nothing.
    /// </summary>
    internal static void hv(Fun iimn, Tuple2_a iimo) {
      while (true) {
        bool a = iimo==null;
        if (a) {
          break;
        }
        iimn.i(iimo._1);
        Fun b = iimn;
        iimo = iimo._2;
        iimn = b;
      }
    }
    /// <summary>
    /// Renders one node into a list of output pieces. iedq is the node. ieds is the indentation,
    /// one "\t" piece per level; "\t" is pushed before rendering the body of directives and
    /// binders. iirm, iedt and iedr pick the alternative layouts of meta-term, meta-rule and
    /// meta-hyps. iirl supplies argument layouts keyed by name. A null result means no output, and
    /// hz accepts it as an empty list.
    /// </summary>
    internal static Tuple2_b hw(bool iirm, Tuple2_f iirl, bool iedt, Tuple2_b ieds, bool iedr, Data iedq) {
      Con2_a a;
      string b;
      Tuple2_e c;
      bool d;
      Tuple2_b e;
      Tuple2_f f;
      Tuple2_b g, h;
      Clos_i i;
      Fun j;
      Clos_j k;
      Tuple2_l l;
      Clos_k m;
      Clos_l n;
      Clos_m o;
      Clos_n s;
      Clos_o @as;
      Tuple2_e by;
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
      Tuple2_e ls;
      Clos_ac lt;
      Clos_ad lu;
      Clos_ae lv;
      Clos_af lw;
      Data lx, ly;
      Con1_a lz;
      Clos_ag ma;
      Clos_ah mb;
      Tuple2_w mc;
      string md;
      while (true) {
        // con 0 is a tag node (Con2_a: name and child list), 1 a text leaf (Con1_b) and 2 a group
        // (Con1_a). The loop repeats only when a deprecated tag has been rewritten.
        switch (iedq.con) {
          case 0:
            break;
          case 1: goto L11;
          case 2: goto L12;
        }
        a = (object)iedq as Con2_a;
        b = a._1;
        c = a._2;
        // These four list tests use the name before hq is applied, so the lists must hold full tag
        // names.
        d = jk(ce, b, dl);
        if (d) {
          goto L10;
        }
        d = jk(ce, b, dp);
        if (d) {
          goto L9;
        }
        d = jk(ce, b, dm);
        if (d) {
          goto L8;
        }
        d = jk(ce, b, dn);
        if (d) {
          goto L7;
        }
        // From here on the name is hq(b): cf.b of its first field, or the name itself when it has
        // no field.
        b = hq(b);
        d = b.Equals((object)"space");
        if (d) {
          goto L5;
        }
        // rule-hyps with exactly two children, rule-def with exactly three and par with exactly
        // one write an inline "unsupported" marker. Other nonzero counts use the generic form, and
        // no children writes the bare name.
        d = b.Equals((object)"rule-hyps");
        if (d) {
          goto L4;
        }
        d = b.Equals((object)"rule-def");
        if (d) {
          goto L3;
        }
        d = b.Equals((object)"par");
        if (d) {
          goto L2;
        }
        d = b.Equals((object)"meta-inst");
        if (d) {
          goto L1;
        }
        d = b.Equals((object)"braces");
        if (!d) {
          d = b.Equals((object)"paren");
          if (!d) {
            d = b.Equals((object)"to");
            if (!d) {
              d = b.Equals((object)"rule");
              if (!d) {
                d = b.Equals((object)"abbrev");
                if (!d) {
                  d = b.Equals((object)"decl");
                  if (!d) {
                    d = b.Equals((object)"meta-brackets");
                    if (!d) {
                      d = b.Equals((object)"meta-braces");
                      if (!d) {
                        d = b.Equals((object)"meta-paren");
                        if (!d) {
                          d = b.Equals((object)"meta-constant");
                          if (!d) {
                            d = b.Equals((object)"meta-abbrev");
                            if (!d) {
                              d = b.Equals((object)"meta-define");
                              if (!d) {
                                d = b.Equals((object)"meta-decl");
                                if (!d) {
                                  d = b.Equals((object)"meta-imp");
                                  if (!d) {
                                    d = b.Equals((object)"meta-all");
                                    if (!d) {
                                      d = b.Equals((object)"meta-abs");
                                      if (!d) {
                                        d = b.Equals((object)"meta-app");
                                        if (!d) {
                                          d = b.Equals((object)"meta-hyps");
                                          if (!d) {
                                            d = b.Equals((object)"meta-term");
                                            if (!d) {
                                              d = b.Equals((object)"meta-typed-var");
                                              if (!d) {
                                                d = b.Equals((object)"meta-rule");
                                                if (!d) {
                                                  d = b.Equals((object)"meta-defn");
                                                  if (!d) {
                                                    d = b.Equals((object)"meta-sum");
                                                    if (!d) {
                                                      d = b.Equals((object)"meta-some");
                                                      if (!d) {
                                                        d = b.Equals((object)"meta-block");
                                                        if (!d) {
                                                          d = b.Equals((object)"meta-block-defn");
                                                          if (!d) {
                                                            d = b.Equals((object)"meta-block-decl");
                                                            if (!d) {
                                                              d = b.Equals((object)"meta-query");
                                                              if (!d) {
                                                                d = b.Equals((object)"meta-solve");
                                                                if (!d) {
                                                                  d = b.Equals((object)"meta-terminates");
                                                                  if (!d) {
                                                                    d = b.Equals((object)"meta-covers");
                                                                    if (!d) {
                                                                      d = b.Equals((object)"meta-total");
                                                                      if (!d) {
                                                                        d = b.Equals((object)"meta-unique");
                                                                        if (!d) {
                                                                          d = b.Equals((object)"meta-worlds");
                                                                          if (!d) {
                                                                            d = b.Equals((object)"meta-mode");
                                                                            if (!d) {
                                                                              d = b.Equals((object)"meta-thaw");
                                                                              if (!d) {
                                                                                d = b.Equals((object)"meta-prove");
                                                                                if (!d) {
                                                                                  d = b.Equals((object)"meta-theorem");
                                                                                  if (!d) {
                                                                                    d = b.Equals((object)"meta-exists");
                                                                                    if (!d) {
                                                                                      d = b.Equals((object)"meta-forall");
                                                                                      if (!d) {
                                                                                        d = b.Equals((object)"meta-forall*");
                                                                                        if (!d) {
                                                                                          d = b.Equals((object)"meta-forallG");
                                                                                          if (!d) {
                                                                                            d = b.Equals((object)"meta-pi");
                                                                                            if (!d) {
                                                                                              d = b.Equals((object)"meta-trustme");
                                                                                              if (!d) {
                                                                                                d = b.Equals((object)"meta-name");
                                                                                                if (!d) {
                                                                                                  d = b.Equals((object)"meta-wildcard");
                                                                                                  if (!d) {
                                                                                                    d = b.Equals((object)"meta-type");
                                                                                                    if (!d) {
                                                                                                      d = b.Equals((object)"meta-number");
                                                                                                      if (!d) {
                                                                                                        d = b.Equals((object)"meta-ident");
                                                                                                        if (!d) {
                                                                                                          d = b.Equals((object)"meta-bind");
                                                                                                          if (!d) {
                                                                                                            d = b.Equals((object)"rsup");
                                                                                                            if (!d) {
                                                                                                              d = b.Equals((object)"rsub");
                                                                                                              if (!d) {
                                                                                                                d = b.Equals((object)"rprime");
                                                                                                                if (!d) {
                                                                                                                  d = b.Equals((object)"verbatim");
                                                                                                                  if (!d) {
                                                                                                                    d = b.Equals((object)"next-line");
                                                                                                                    if (!d) {
                                                                                                                      // Unknown name. With no children the normalized name
                                                                                                                      // is written as text; with children it takes the
                                                                                                                      // generic form.
                                                                                                                      d = c==null;
                                                                                                                      if (!d) {
                                                                                                                        goto L6;
                                                                                                                      }
                                                                                                                      return new Tuple2_b(b, null);
                                                                                                                    }
                                                                                                                    // next-line writes a single newline and ignores its
                                                                                                                    // children.
                                                                                                                    return de;
                                                                                                                  }
                                                                                                                  // Each child text goes through di.k, and the results
                                                                                                                  // are joined with single spaces.
                                                                                                                  k = new Clos_j(iirm, iirl, iedr, ieds, iedt);
                                                                                                                  j = k;
                                                                                                                  l = iq(j, c);
                                                                                                                  ieds = ij(l);
                                                                                                                  ieds = ix(di, ieds);
                                                                                                                  b = jm(" ", ieds);
                                                                                                                  return new Tuple2_b(b, null);
                                                                                                                }
                                                                                                                m = new Clos_k(iirm, iirl, iedr, ieds, iedt);
                                                                                                                j = m;
                                                                                                                l = iq(j, c);
                                                                                                                return ij(l);
                                                                                                              }
                                                                                                              // rsub writes "_" before the child texts and rsup
                                                                                                              // writes "^"; rprime writes its child texts bare.
                                                                                                              n = new Clos_l(iirm, iirl, iedr, ieds, iedt);
                                                                                                              j = n;
                                                                                                              l = iq(j, c);
                                                                                                              ieds = ij(l);
                                                                                                              return hz(gr, ieds);
                                                                                                            }
                                                                                                            o = new Clos_m(iirm, iirl, iedr, ieds, iedt);
                                                                                                            j = o;
                                                                                                            l = iq(j, c);
                                                                                                            ieds = ij(l);
                                                                                                            return hz(gw, ieds);
                                                                                                          }
                                                                                                          // meta-bind writes nothing.
                                                                                                          return null;
                                                                                                        }
                                                                                                        // Written as (meta-ident "text"): gu and gv carry
                                                                                                        // the double-quote string j built in the static
                                                                                                        // constructor.
                                                                                                        s = new Clos_n(iirm, iirl, iedr, ieds, iedt);
                                                                                                        j = s;
                                                                                                        l = iq(j, c);
                                                                                                        ieds = ij(l);
                                                                                                        ieds = hz(ieds, gv);
                                                                                                        return hz(gu, ieds);
                                                                                                      }
                                                                                                      @as = new Clos_o(iirm, iirl, iedr, ieds, iedt);
                                                                                                      j = @as;
                                                                                                      l = iq(j, c);
                                                                                                      ieds = ij(l);
                                                                                                      ieds = hz(ieds, ec);
                                                                                                      return hz(gt, ieds);
                                                                                                    }
                                                                                                    // meta-type, meta-wildcard and meta-trustme write a
                                                                                                    // keyword ("type", "_", "\n%trustme ") only when
                                                                                                    // they have no children. With children they go to
                                                                                                    // the generic form under their own name.
                                                                                                    d = c==null;
                                                                                                    if (!d) {
                                                                                                      Tuple2_e mg = c;
                                                                                                      b = "meta-type";
                                                                                                      c = mg;
                                                                                                      goto L6;
                                                                                                    }
                                                                                                    return gs;
                                                                                                  }
                                                                                                  d = c==null;
                                                                                                  if (!d) {
                                                                                                    Tuple2_e mh = c;
                                                                                                    b = "meta-wildcard";
                                                                                                    c = mh;
                                                                                                    goto L6;
                                                                                                  }
                                                                                                  return gr;
                                                                                                }
                                                                                                // Exactly two children: "\n%name first second.\n".
                                                                                                // The second child is flattened to one line by hy
                                                                                                // and then passed to jw, so a name that starts with
                                                                                                // a lowercase letter gets a leading underscore ("x"
                                                                                                // becomes "_x").
                                                                                                d = c==null;
                                                                                                if (!d) {
                                                                                                  by = c._2;
                                                                                                  d = by==null;
                                                                                                  if (!d) {
                                                                                                    d = by._2==null;
                                                                                                    if (!d) {
                                                                                                      Tuple2_e mi = c;
                                                                                                      b = "meta-name";
                                                                                                      c = mi;
                                                                                                      goto L6;
                                                                                                    }
                                                                                                    // Here the first child is rendered with the current
                                                                                                    // indent, while the second goes through hy, which
                                                                                                    // drops "\t" pieces and turns newlines into spaces.
                                                                                                    e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                                                                                    b = hy(iirm, iirl, iedt, ieds, iedr, by._1);
                                                                                                    b = jw(b);
                                                                                                    ieds = hz(new Tuple2_b(b, null), es);
                                                                                                    ieds = hz(dr, ieds);
                                                                                                    ieds = hz(e, ieds);
                                                                                                    return hz(gp, ieds);
                                                                                                  }
                                                                                                  Tuple2_e mj = c;
                                                                                                  b = "meta-name";
                                                                                                  c = mj;
                                                                                                  goto L6;
                                                                                                }
                                                                                                return gq;
                                                                                              }
                                                                                              d = c==null;
                                                                                              if (!d) {
                                                                                                Tuple2_e mk = c;
                                                                                                b = "meta-trustme";
                                                                                                c = mk;
                                                                                                goto L6;
                                                                                              }
                                                                                              return go;
                                                                                            }
                                                                                            // pi, forallG, forall*, forall and exists write "\n"
                                                                                            // and the keyword, then their children one level
                                                                                            // deeper, with no terminator. meta-theorem appends "
                                                                                            // true.\n" after its second child.
                                                                                            i = new Clos_i(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                                            j = i;
                                                                                            l = iq(j, c);
                                                                                            ieds = ij(l);
                                                                                            return hz(gn, ieds);
                                                                                          }
                                                                                          @do = new Clos_p(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                                          j = @do;
                                                                                          l = iq(j, c);
                                                                                          ieds = ij(l);
                                                                                          return hz(gm, ieds);
                                                                                        }
                                                                                        @if = new Clos_q(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                                        j = @if;
                                                                                        l = iq(j, c);
                                                                                        ieds = ij(l);
                                                                                        return hz(gl, ieds);
                                                                                      }
                                                                                      @in = new Clos_r(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                                      j = @in;
                                                                                      l = iq(j, c);
                                                                                      ieds = ij(l);
                                                                                      return hz(gk, ieds);
                                                                                    }
                                                                                    @is = new Clos_s(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                                    j = @is;
                                                                                    l = iq(j, c);
                                                                                    ieds = ij(l);
                                                                                    return hz(gj, ieds);
                                                                                  }
                                                                                  // Exactly two children: "\n%theorem first : second
                                                                                  // true.\n".
                                                                                  d = c==null;
                                                                                  if (!d) {
                                                                                    by = c._2;
                                                                                    d = by==null;
                                                                                    if (!d) {
                                                                                      d = by._2==null;
                                                                                      if (!d) {
                                                                                        Tuple2_e ml = c;
                                                                                        b = "meta-theorem";
                                                                                        c = ml;
                                                                                        goto L6;
                                                                                      }
                                                                                      e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                                                                      ieds = hw(iirm, iirl, iedt, ieds, iedr, by._1);
                                                                                      ieds = hz(ieds, gh);
                                                                                      ieds = hz(fw, ieds);
                                                                                      ieds = hz(e, ieds);
                                                                                      return hz(gg, ieds);
                                                                                    }
                                                                                    Tuple2_e mm = c;
                                                                                    b = "meta-theorem";
                                                                                    c = mm;
                                                                                    goto L6;
                                                                                  }
                                                                                  return gi;
                                                                                }
                                                                                // prove, thaw, mode, worlds, unique, total, covers
                                                                                // and terminates all write "\n%keyword ", then their
                                                                                // children one level deeper, then ".\n".
                                                                                lj = new Clos_t(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                                j = lj;
                                                                                l = iq(j, c);
                                                                                ieds = ij(l);
                                                                                ieds = hz(ieds, es);
                                                                                return hz(gf, ieds);
                                                                              }
                                                                              lk = new Clos_u(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                              j = lk;
                                                                              l = iq(j, c);
                                                                              ieds = ij(l);
                                                                              ieds = hz(ieds, es);
                                                                              return hz(ge, ieds);
                                                                            }
                                                                            ll = new Clos_v(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                            j = ll;
                                                                            l = iq(j, c);
                                                                            ieds = ij(l);
                                                                            ieds = hz(ieds, es);
                                                                            return hz(gd, ieds);
                                                                          }
                                                                          lm = new Clos_w(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                          j = lm;
                                                                          l = iq(j, c);
                                                                          ieds = ij(l);
                                                                          ieds = hz(ieds, es);
                                                                          return hz(gc, ieds);
                                                                        }
                                                                        ln = new Clos_x(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                        j = ln;
                                                                        l = iq(j, c);
                                                                        ieds = ij(l);
                                                                        ieds = hz(ieds, es);
                                                                        return hz(gb, ieds);
                                                                      }
                                                                      lo = new Clos_y(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                      j = lo;
                                                                      l = iq(j, c);
                                                                      ieds = ij(l);
                                                                      ieds = hz(ieds, es);
                                                                      return hz(ga, ieds);
                                                                    }
                                                                    lp = new Clos_z(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                    j = lp;
                                                                    l = iq(j, c);
                                                                    ieds = ij(l);
                                                                    ieds = hz(ieds, es);
                                                                    return hz(fz, ieds);
                                                                  }
                                                                  lq = new Clos_aa(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
                                                                  j = lq;
                                                                  l = iq(j, c);
                                                                  ieds = ij(l);
                                                                  ieds = hz(ieds, es);
                                                                  return hz(fy, ieds);
                                                                }
                                                                // With one child: "\n%solve _ : x.\n". With two or
                                                                // more: "\n%solve first : rest.\n", where every
                                                                // remaining child is concatenated; the count is not
                                                                // checked.
                                                                d = c==null;
                                                                if (!d) {
                                                                  by = c._2;
                                                                  d = by==null;
                                                                  if (!d) {
                                                                    // The deeper indent applies to the first child as
                                                                    // well as the rest.
                                                                    ieds = new Tuple2_b("\t", ieds);
                                                                    e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                                                    lr = new Clos_ab(iirm, iirl, iedr, iedt, ieds);
                                                                    j = lr;
                                                                    l = iq(j, by);
                                                                    ieds = ij(l);
                                                                    ieds = hz(ieds, es);
                                                                    ieds = hz(fw, ieds);
                                                                    ieds = hz(e, ieds);
                                                                    return hz(fv, ieds);
                                                                  }
                                                                  ieds = hw(iirm, iirl, iedt, new Tuple2_b("\t", ieds), iedr, c._1);
                                                                  ieds = hz(ieds, es);
                                                                  return hz(fu, ieds);
                                                                }
                                                                return fx;
                                                              }
                                                              // Needs exactly three children: "\n%query a b c.\n".
                                                              // Any other nonzero count takes the generic form.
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
                                                                      Tuple2_e mn = c;
                                                                      b = "meta-query";
                                                                      c = mn;
                                                                      goto L6;
                                                                    }
                                                                    // All three parts share one pushed indent level.
                                                                    ieds = new Tuple2_b("\t", ieds);
                                                                    e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                                                    g = hw(iirm, iirl, iedt, ieds, iedr, by._1);
                                                                    ieds = hw(iirm, iirl, iedt, ieds, iedr, ls._1);
                                                                    ieds = hz(ieds, es);
                                                                    ieds = hz(dr, ieds);
                                                                    ieds = hz(g, ieds);
                                                                    ieds = hz(dr, ieds);
                                                                    ieds = hz(e, ieds);
                                                                    return hz(fs, ieds);
                                                                  }
                                                                  Tuple2_e mo = c;
                                                                  b = "meta-query";
                                                                  c = mo;
                                                                  goto L6;
                                                                }
                                                                Tuple2_e mp = c;
                                                                b = "meta-query";
                                                                c = mp;
                                                                goto L6;
                                                              }
                                                              return ft;
                                                            }
                                                            // block-decl and block-defn both start "\n%block
                                                            // first". They differ only in " : " versus " = "
                                                            // before the remaining children and ".\n".
                                                            d = c==null;
                                                            if (!d) {
                                                              e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                                              lt = new Clos_ac(iirm, iirl, iedr, ieds, iedt);
                                                              j = lt;
                                                              l = iq(j, c._2);
                                                              ieds = ij(l);
                                                              ieds = hz(ieds, es);
                                                              ieds = hz(ez, ieds);
                                                              ieds = hz(e, ieds);
                                                              return hz(fp, ieds);
                                                            }
                                                            return fr;
                                                          }
                                                          d = c==null;
                                                          if (!d) {
                                                            e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                                            lu = new Clos_ad(iirm, iirl, iedr, ieds, iedt);
                                                            j = lu;
                                                            l = iq(j, c._2);
                                                            ieds = ij(l);
                                                            ieds = hz(ieds, es);
                                                            ieds = hz(er, ieds);
                                                            ieds = hz(e, ieds);
                                                            return hz(fp, ieds);
                                                          }
                                                          return fq;
                                                        }
                                                        // meta-block and meta-some write their keyword and
                                                        // then the children, with no wrapper or terminator.
                                                        lv = new Clos_ae(iirm, iirl, iedr, ieds, iedt);
                                                        j = lv;
                                                        l = iq(j, c);
                                                        ieds = ij(l);
                                                        return hz(fo, ieds);
                                                      }
                                                      lw = new Clos_af(iirm, iirl, iedr, ieds, iedt);
                                                      j = lw;
                                                      l = iq(j, c);
                                                      ieds = ij(l);
                                                      return hz(fn, ieds);
                                                    }
                                                    // Exactly two children: "a | b".
                                                    d = c==null;
                                                    if (!d) {
                                                      by = c._2;
                                                      d = by==null;
                                                      if (!d) {
                                                        d = by._2==null;
                                                        if (!d) {
                                                          Tuple2_e mq = c;
                                                          b = "meta-sum";
                                                          c = mq;
                                                          goto L6;
                                                        }
                                                        e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                                        ieds = hw(iirm, iirl, iedt, ieds, iedr, by._1);
                                                        ieds = hz(fl, ieds);
                                                        return hz(e, ieds);
                                                      }
                                                      Tuple2_e mr = c;
                                                      b = "meta-sum";
                                                      c = mr;
                                                      goto L6;
                                                    }
                                                    return fm;
                                                  }
                                                  // Children are rendered with iedt forced true, which
                                                  // switches any meta-rule inside them to the
                                                  // declaration form, and one indent level deeper.
                                                  return kf(iirm, iirl, true, new Tuple2_b("\t", ieds), iedr, c);
                                                }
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
                                                        Tuple2_e ms = c;
                                                        b = "meta-rule";
                                                        c = ms;
                                                        goto L6;
                                                      }
                                                      // Only exactly three children reach here; two or
                                                      // four and more go to the generic form under the
                                                      // name meta-rule, and no children writes the bare
                                                      // name.
                                                      iedq = c._1;
                                                      lx = by._1;
                                                      ly = ls._1;
                                                      // Outside a definition (iedt false) a three-child
                                                      // rule becomes an application: "(" third " " first
                                                      // ")". When the annotation test below holds it
                                                      // becomes "((" third " " first "):" second ")".
                                                      // Inside a meta-defn, iedt is true and the else
                                                      // branch writes a declaration line instead, so the
                                                      // same tag has two layouts depending on where it
                                                      // sits.
                                                      if (!iedt) {
                                                        // The annotation is written only when iirm is set
                                                        // and the second child is not an empty group (Con1_a
                                                        // with a null list). A second child that is not a
                                                        // group at all always counts as present.
                                                        if (!iirm) {
                                                          iedt = false;
                                                        } else if (lx.con==2) {
                                                          lz = (object)lx as Con1_a;
                                                          iedt = lz._1==null;
                                                          if (!iedt) {
                                                            iedt = true;
                                                          } else {
                                                            iedt = false;
                                                          }
                                                        } else {
                                                          iedt = true;
                                                        }
                                                        if (!iedt) {
                                                          e = null;
                                                        } else {
                                                          e = eb;
                                                        }
                                                        // Both the third and first children are rendered
                                                        // with iedt and iedr cleared. A meta-rule or
                                                        // meta-hyps nested in them therefore uses the
                                                        // application and space-joined forms, whatever the
                                                        // caller passed.
                                                        g = hw(iirm, iirl, false, ieds, false, ly);
                                                        g = ix(di, g);
                                                        h = hw(iirm, iirl, false, ieds, false, iedq);
                                                        // Repeats the test made before e was chosen. The "("
                                                        // that e opens is closed by the ")" added here, so
                                                        // both decisions must come from the same test or the
                                                        // parentheses stop balancing.
                                                        if (!iirm) {
                                                          iedt = false;
                                                        } else if (lx.con==2) {
                                                          lz = (object)lx as Con1_a;
                                                          iedt = lz._1==null;
                                                          if (!iedt) {
                                                            iedt = true;
                                                          } else {
                                                            iedt = false;
                                                          }
                                                        } else {
                                                          iedt = true;
                                                        }
                                                        if (!iedt) {
                                                          ieds = null;
                                                        } else {
                                                          ieds = hw(iirm, iirl, false, ieds, false, lx);
                                                          ieds = hz(ieds, ec);
                                                          ieds = hz(fj, ieds);
                                                        }
                                                        ieds = hz(ec, ieds);
                                                        ieds = hz(h, ieds);
                                                        ieds = hz(dr, ieds);
                                                        ieds = hz(g, ieds);
                                                        ieds = hz(eb, ieds);
                                                        return hz(e, ieds);
                                                      }
                                                      // Declaration form: "\n" third " : " first " -> "
                                                      // second ".\n". The third child names the rule, the
                                                      // first holds the hypotheses and the second the
                                                      // conclusion. The first child is rendered with iedr
                                                      // true, so a meta-hyps inside it is joined with " ->
                                                      // " instead of a space.
                                                      e = hw(iirm, iirl, false, ieds, iedr, ly);
                                                      e = ix(di, e);
                                                      // A first child that is an empty group means no
                                                      // hypotheses. g stays null, the arrow disappears,
                                                      // and the line reads "\n" third " : " second ".\n".
                                                      if (iedq.con==2) {
                                                        lz = (object)iedq as Con1_a;
                                                        iedt = lz._1==null;
                                                        if (!iedt) {
                                                          iedt = false;
                                                        } else {
                                                          iedt = true;
                                                        }
                                                      } else {
                                                        iedt = false;
                                                      }
                                                      if (!iedt) {
                                                        g = hw(iirm, iirl, false, ieds, true, iedq);
                                                        g = hz(g, ef);
                                                      } else {
                                                        g = null;
                                                      }
                                                      ieds = hw(iirm, iirl, false, ieds, iedr, lx);
                                                      ieds = hz(ieds, es);
                                                      ieds = hz(g, ieds);
                                                      ieds = hz(ez, ieds);
                                                      ieds = hz(e, ieds);
                                                      return hz(de, ieds);
                                                    }
                                                    Tuple2_e mt = c;
                                                    b = "meta-rule";
                                                    c = mt;
                                                    goto L6;
                                                  }
                                                  Tuple2_e mu = c;
                                                  b = "meta-rule";
                                                  c = mu;
                                                  goto L6;
                                                }
                                                return fk;
                                              }
                                              // Exactly two children: "a : b", with no
                                              // parentheses.
                                              d = c==null;
                                              if (!d) {
                                                by = c._2;
                                                d = by==null;
                                                if (!d) {
                                                  d = by._2==null;
                                                  if (!d) {
                                                    Tuple2_e mv = c;
                                                    b = "meta-typed-var";
                                                    c = mv;
                                                    goto L6;
                                                  }
                                                  e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                                  ieds = hw(iirm, iirl, iedt, ieds, iedr, by._1);
                                                  ieds = hz(ez, ieds);
                                                  return hz(e, ieds);
                                                }
                                                Tuple2_e mw = c;
                                                b = "meta-typed-var";
                                                c = mw;
                                                goto L6;
                                              }
                                              return fi;
                                            }
                                            // Exactly two children. With iirm set, term(T, X) is
                                            // written "(X : T)", second child first. With iirm
                                            // clear only X is written and the first child is never
                                            // rendered.
                                            d = c==null;
                                            if (!d) {
                                              by = c._2;
                                              d = by==null;
                                              if (!d) {
                                                d = by._2==null;
                                                if (!d) {
                                                  Tuple2_e mx = c;
                                                  b = "meta-term";
                                                  c = mx;
                                                  goto L6;
                                                }
                                                if (!iirm) {
                                                  e = null;
                                                } else {
                                                  e = eb;
                                                }
                                                g = hw(iirm, iirl, iedt, ieds, iedr, by._1);
                                                if (!iirm) {
                                                  ieds = hz(g, null);
                                                  return hz(e, ieds);
                                                }
                                                ieds = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                                ieds = hz(ieds, ec);
                                                ieds = hz(ez, ieds);
                                                ieds = hz(g, ieds);
                                                return hz(e, ieds);
                                              }
                                              Tuple2_e my = c;
                                              b = "meta-term";
                                              c = my;
                                              goto L6;
                                            }
                                            return fh;
                                          }
                                          // Exactly two children, written in reverse order.
                                          // hyps(A, B) gives "B A", or "B -> A" when iedr is set,
                                          // as it is for the hypotheses of a rule declaration.
                                          // Swapping the two hw calls would reverse every
                                          // hypothesis chain in the output.
                                          d = c==null;
                                          if (!d) {
                                            by = c._2;
                                            d = by==null;
                                            if (!d) {
                                              d = by._2==null;
                                              if (!d) {
                                                Tuple2_e mz = c;
                                                b = "meta-hyps";
                                                c = mz;
                                                goto L6;
                                              }
                                              iedq = by._1;
                                              lx = c._1;
                                              // iedr is passed on unchanged in both branches, so
                                              // nested meta-hyps chains keep one separator
                                              // throughout.
                                              if (!iedr) {
                                                e = hw(iirm, iirl, iedt, ieds, false, iedq);
                                                ieds = hw(iirm, iirl, iedt, ieds, false, lx);
                                                ieds = hz(dr, ieds);
                                                return hz(e, ieds);
                                              }
                                              e = hw(iirm, iirl, iedt, ieds, true, iedq);
                                              ieds = hw(iirm, iirl, iedt, ieds, true, lx);
                                              ieds = hz(ef, ieds);
                                              return hz(e, ieds);
                                            }
                                            Tuple2_e na = c;
                                            b = "meta-hyps";
                                            c = na;
                                            goto L6;
                                          }
                                          return fg;
                                        }
                                        // kf puts a space before every child, so app(f, x) gives
                                        // "( f x)".
                                        ieds = kf(iirm, iirl, iedt, ieds, iedr, c);
                                        ieds = hz(ieds, ec);
                                        return hz(eb, ieds);
                                      }
                                      // meta-abs writes "([first] rest)" and meta-all writes
                                      // "({first} rest)". The rest are rendered by their own
                                      // closures, with no separator added.
                                      d = c==null;
                                      if (!d) {
                                        e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                        ma = new Clos_ag(iirm, iirl, iedr, ieds, iedt);
                                        j = ma;
                                        l = iq(j, c._2);
                                        ieds = ij(l);
                                        ieds = hz(ieds, ec);
                                        ieds = hz(el, ieds);
                                        ieds = hz(e, ieds);
                                        return hz(fe, ieds);
                                      }
                                      return ff;
                                    }
                                    d = c==null;
                                    if (!d) {
                                      e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                      mb = new Clos_ah(iirm, iirl, iedr, ieds, iedt);
                                      j = mb;
                                      l = iq(j, c._2);
                                      ieds = ij(l);
                                      ieds = hz(ieds, ec);
                                      ieds = hz(eo, ieds);
                                      ieds = hz(e, ieds);
                                      return hz(fc, ieds);
                                    }
                                    return fd;
                                  }
                                  // Exactly two children: "(a -> b)".
                                  d = c==null;
                                  if (!d) {
                                    by = c._2;
                                    d = by==null;
                                    if (!d) {
                                      d = by._2==null;
                                      if (!d) {
                                        Tuple2_e nb = c;
                                        b = "meta-imp";
                                        c = nb;
                                        goto L6;
                                      }
                                      e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                      ieds = hw(iirm, iirl, iedt, ieds, iedr, by._1);
                                      ieds = hz(ieds, ec);
                                      ieds = hz(ef, ieds);
                                      ieds = hz(e, ieds);
                                      return hz(eb, ieds);
                                    }
                                    Tuple2_e nc = c;
                                    b = "meta-imp";
                                    c = nc;
                                    goto L6;
                                  }
                                  return fb;
                                }
                                // Exactly two children. The first must be a group holding exactly
                                // one tag node. That tag becomes "name : arg-chain result." when
                                // its arguments call for it, and the plain "first : second." form
                                // otherwise. Every other shape of the first child writes an inline
                                // "incorrect declaration" marker through jv, and translation
                                // continues.
                                d = c==null;
                                if (!d) {
                                  by = c._2;
                                  d = by==null;
                                  if (!d) {
                                    d = by._2==null;
                                    if (!d) {
                                      Tuple2_e nd = c;
                                      b = "meta-decl";
                                      c = nd;
                                      goto L6;
                                    }
                                    iedq = c._1;
                                    if (iedq.con==2) {
                                      lz = (object)iedq as Con1_a;
                                      c = lz._1;
                                      d = c==null;
                                      if (!d) {
                                        lx = c._1;
                                        if (lx.con==0) {
                                          a = (object)lx as Con2_a;
                                          b = a._1;
                                          ls = a._2;
                                          // A group with more than one item is rejected even when
                                          // its first item is a tag.
                                          d = c._2==null;
                                          if (!d) {
                                            ieds = hw(iirm, iirl, iedt, ieds, iedr, iedq);
                                            return jv(new Tuple2_b("incorrect declaration ", ieds));
                                          }
                                          lx = by._1;
                                          // Unlike meta-constant, the name is passed through hq
                                          // before it is written and before the iirl lookup.
                                          b = hq(b);
                                          // When every argument passes dg.j the tag is written as
                                          // it stands, through the plain form after this block.
                                          // Otherwise each argument becomes one step of an arrow
                                          // chain built from its text.
                                          d = ja(dg, ls);
                                          if (!d) {
                                            // kb picks the iirl entries registered for this name.
                                            // When there are any, jy rearranges the argument texts
                                            // by their position pairs before the chain is joined.
                                            // Without entries the texts are used in order.
                                            f = kb(ce, iirl, b);
                                            d = f==null;
                                            if (!d) {
                                              // mc holds dh.j for each argument, in the same order
                                              // as the texts. kd puts " -> " after a text whose
                                              // flag is false and a single space after one whose
                                              // flag is true, and stops at the shorter of the two
                                              // lists.
                                              mc = it(dh, ls);
                                              k = new Clos_j(iirm, iirl, iedr, ieds, iedt);
                                              j = k;
                                              e = iv(j, ls);
                                              e = jy(f, e);
                                              // md always ends with a separator, which is why the
                                              // result type is appended with no space of its own.
                                              // Example: texts ["nat", "nat"] with flags [false,
                                              // false] give "nat -> nat -> ", so the line becomes
                                              // "\nc : nat -> nat -> nat.\n".
                                              md = kd(mc, e);
                                              e = new Tuple2_b(md, null);
                                            } else {
                                              mc = it(dh, ls);
                                              m = new Clos_k(iirm, iirl, iedr, ieds, iedt);
                                              j = m;
                                              e = iv(j, ls);
                                              md = kd(mc, e);
                                              e = new Tuple2_b(md, null);
                                            }
                                            ieds = hw(iirm, iirl, iedt, ieds, iedr, lx);
                                            ieds = hz(ieds, es);
                                            ieds = hz(e, ieds);
                                            ieds = hz(ez, ieds);
                                            ieds = hz(new Tuple2_b(b, null), ieds);
                                            return hz(de, ieds);
                                          }
                                          // Plain form, "\n" first " : " second ".\n". Here the
                                          // whole first child is rendered, brackets and all.
                                          e = hw(iirm, iirl, iedt, ieds, iedr, iedq);
                                          ieds = hw(iirm, iirl, iedt, ieds, iedr, lx);
                                          ieds = hz(ieds, es);
                                          ieds = hz(ez, ieds);
                                          ieds = hz(e, ieds);
                                          return hz(de, ieds);
                                        }
                                        // The group's single item is not a tag node.
                                        ieds = hw(iirm, iirl, iedt, ieds, iedr, iedq);
                                        return jv(new Tuple2_b("incorrect declaration ", ieds));
                                      }
                                      ieds = hw(iirm, iirl, iedt, ieds, iedr, iedq);
                                      return jv(new Tuple2_b("incorrect declaration ", ieds));
                                    }
                                    ieds = hw(iirm, iirl, iedt, ieds, iedr, iedq);
                                    return jv(new Tuple2_b("incorrect declaration ", ieds));
                                  }
                                  Tuple2_e ne = c;
                                  b = "meta-decl";
                                  c = ne;
                                  goto L6;
                                }
                                return fa;
                              }
                              // Exactly two children: "\n%define a = b\n". No period is added, and
                              // the second child is rendered one level deeper.
                              d = c==null;
                              if (!d) {
                                by = c._2;
                                d = by==null;
                                if (!d) {
                                  d = by._2==null;
                                  if (!d) {
                                    Tuple2_e nf = c;
                                    b = "meta-define";
                                    c = nf;
                                    goto L6;
                                  }
                                  e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                                  ieds = hw(iirm, iirl, iedt, new Tuple2_b("\t", ieds), iedr, by._1);
                                  ieds = hz(ieds, de);
                                  ieds = hz(er, ieds);
                                  ieds = hz(e, ieds);
                                  return hz(ex, ieds);
                                }
                                Tuple2_e ng = c;
                                b = "meta-define";
                                c = ng;
                                goto L6;
                              }
                              return ey;
                            }
                            d = c==null;
                            if (!d) {
                              by = c._2;
                              d = by==null;
                              if (!d) {
                                d = by._2==null;
                                if (!d) {
                                  Tuple2_e nh = c;
                                  b = "meta-abbrev";
                                  c = nh;
                                  goto L6;
                                }
                                // Rendered as meta-constant with ev in front. That rendering
                                // begins with its own newline, so "%abbrev " ends its line and the
                                // constant starts on the next one.
                                ieds = hw(iirm, iirl, iedt, ieds, iedr, new Con2_a("meta-constant", new Tuple2_e(c._1, new Tuple2_e(by._1, null)), 0));
                                return hz(ev, ieds);
                              }
                              Tuple2_e ni = c;
                              b = "meta-abbrev";
                              c = ni;
                              goto L6;
                            }
                            return ew;
                          }
                          // Exactly two children, a head and a body, normally written "\nhead =
                          // body.\n". A head group holding one tag whose arguments do not all pass
                          // dg.j is written "\nname = [x] [y] body.\n" instead, one bracket pair
                          // per kept argument.
                          d = c==null;
                          if (!d) {
                            by = c._2;
                            d = by==null;
                            if (!d) {
                              d = by._2==null;
                              if (!d) {
                                Tuple2_e nj = c;
                                b = "meta-constant";
                                c = nj;
                                goto L6;
                              }
                              iedq = by._1;
                              lx = c._1;
                              if (lx.con==2) {
                                lz = (object)lx as Con1_a;
                                c = lz._1;
                                d = c==null;
                                if (!d) {
                                  ly = c._1;
                                  if (ly.con==0) {
                                    a = (object)ly as Con2_a;
                                    b = a._1;
                                    by = a._2;
                                    d = c._2==null;
                                    if (!d) {
                                      goto L0;
                                    }
                                    d = ja(dg, by);
                                    if (!d) {
                                      // kh keeps only the arguments for which dg.j is false, in
                                      // their original order. The ones that pass are left out of
                                      // the bracket list.
                                      c = kh(by);
                                      n = new Clos_l(iirm, iirl, iedr, ieds, iedt);
                                      j = n;
                                      e = iv(j, c);
                                      // Example: kept argument texts ["x", "y"] join to "x] [y".
                                      // Together with " = [" and "] " this gives "\nf = [x] [y]
                                      // body.\n".
                                      md = jm("] [", e);
                                      ieds = hw(iirm, iirl, iedt, new Tuple2_b("\t", ieds), iedr, iedq);
                                      ieds = hz(ieds, es);
                                      ieds = hz(new Tuple2_b(" = [", new Tuple2_b(md, et)), ieds);
                                      // The raw tag name is written here. meta-decl writes its hq
                                      // form instead, so the same head can be spelt differently in
                                      // the two directives.
                                      ieds = hz(new Tuple2_b(b, null), ieds);
                                      return hz(de, ieds);
                                    }
                                    // All arguments pass dg.j, so the head group is rendered whole
                                    // in front of " = ".
                                    e = hw(iirm, iirl, iedt, ieds, iedr, lx);
                                    ieds = hw(iirm, iirl, iedt, new Tuple2_b("\t", ieds), iedr, iedq);
                                    ieds = hz(ieds, es);
                                    ieds = hz(er, ieds);
                                    ieds = hz(e, ieds);
                                    return hz(de, ieds);
                                  }
                                }
                                else {
                                  // Empty head group. c is cleared, ke at L0 writes nothing, and
                                  // the line starts "\n = ".
                                  c = null;
                                }
                              }
                              else {
                                // A head that is not a group is rejected with an inline marker,
                                // and translation continues.
                                ieds = hw(iirm, iirl, iedt, ieds, iedr, lx);
                                return jv(new Tuple2_b("incorrect constant definition ", ieds));
                              }
                              // Reached for a head group with several items, or one whose first
                              // item is not a tag. All items are rendered inline by ke as the
                              // head.
                              L0: ;
                              e = ke(iirm, iirl, iedt, ieds, iedr, c);
                              ieds = hw(iirm, iirl, iedt, ieds, iedr, iedq);
                              ieds = hz(ieds, es);
                              ieds = hz(er, ieds);
                              ieds = hz(e, ieds);
                              return hz(de, ieds);
                            }
                            Tuple2_e nk = c;
                            b = "meta-constant";
                            c = nk;
                            goto L6;
                          }
                          return eu;
                        }
                        // meta-paren, meta-braces and meta-brackets take exactly one child and
                        // wrap it. With more children they use the generic form; with none they
                        // write their name.
                        d = c==null;
                        if (!d) {
                          d = c._2==null;
                          if (!d) {
                            Tuple2_e nl = c;
                            b = "meta-paren";
                            c = nl;
                            goto L6;
                          }
                          ieds = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                          ieds = hz(ieds, ec);
                          return hz(eb, ieds);
                        }
                        return eq;
                      }
                      d = c==null;
                      if (!d) {
                        d = c._2==null;
                        if (!d) {
                          Tuple2_e nm = c;
                          b = "meta-braces";
                          c = nm;
                          goto L6;
                        }
                        ieds = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                        ieds = hz(ieds, eo);
                        return hz(en, ieds);
                      }
                      return ep;
                    }
                    d = c==null;
                    if (!d) {
                      d = c._2==null;
                      if (!d) {
                        Tuple2_e nn = c;
                        b = "meta-brackets";
                        c = nn;
                        goto L6;
                      }
                      ieds = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                      ieds = hz(ieds, el);
                      return hz(ek, ieds);
                    }
                    return em;
                  }
                  d = c==null;
                  if (!d) {
                    by = c._2;
                    d = by==null;
                    if (!d) {
                      d = by._2==null;
                      if (!d) {
                        Tuple2_e no = c;
                        b = "decl";
                        c = no;
                        goto L6;
                      }
                      // Deprecation notices go through hr with cq, which holds Console.Error, so
                      // they never mix into the translated text. Only the exact arity is
                      // rewritten; other child counts fall to the generic form without a notice.
                      hr(cq, "decl is deprecated\n");
                      bool np = iedt;
                      Tuple2_b nq = ieds;
                      bool nr = iedr;
                      iedq = new Con2_a("meta-decl", new Tuple2_e(c._1, new Tuple2_e(by._1, null)), 0);
                      iedr = nr;
                      ieds = nq;
                      iedt = np;
                      // continue restarts the dispatch with the rewritten node. The new name is
                      // checked again against dl, dp, dm and dn, and then against hq. The saved
                      // and restored parameters keep their values.
                      continue;
                    }
                    Tuple2_e ns = c;
                    b = "decl";
                    c = ns;
                    goto L6;
                  }
                  return ej;
                }
                d = c==null;
                if (!d) {
                  by = c._2;
                  d = by==null;
                  if (!d) {
                    d = by._2==null;
                    if (!d) {
                      Tuple2_e nt = c;
                      b = "abbrev";
                      c = nt;
                      goto L6;
                    }
                    hr(cq, "abbrev is deprecated\n");
                    bool nu = iedt;
                    Tuple2_b nv = ieds;
                    bool nw = iedr;
                    // The deprecated abbrev tag is rewritten to meta-constant, not meta-abbrev, so
                    // its output carries no %abbrev line.
                    iedq = new Con2_a("meta-constant", new Tuple2_e(c._1, new Tuple2_e(by._1, null)), 0);
                    iedr = nw;
                    ieds = nv;
                    iedt = nu;
                    continue;
                  }
                  Tuple2_e nx = c;
                  b = "abbrev";
                  c = nx;
                  goto L6;
                }
                return ei;
              }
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
                      Tuple2_e ny = c;
                      b = "rule";
                      c = ny;
                      goto L6;
                    }
                    hr(cq, "rule is deprecated\n");
                    bool nz = iedt;
                    Tuple2_b oa = ieds;
                    bool ob = iedr;
                    iedq = new Con2_a("meta-rule", new Tuple2_e(c._1, new Tuple2_e(by._1, new Tuple2_e(ls._1, null))), 0);
                    iedr = ob;
                    ieds = oa;
                    iedt = nz;
                    continue;
                  }
                  Tuple2_e oc = c;
                  b = "rule";
                  c = oc;
                  goto L6;
                }
                Tuple2_e od = c;
                b = "rule";
                c = od;
                goto L6;
              }
              return eh;
            }
            d = c==null;
            if (!d) {
              by = c._2;
              d = by==null;
              if (!d) {
                d = by._2==null;
                if (!d) {
                  Tuple2_e oe = c;
                  b = "to";
                  c = oe;
                  goto L6;
                }
                // Unlike the other deprecated tags, to is not rewritten to a meta tag. It writes
                // "a -> b" directly, with no parentheses around it.
                hr(cq, "to is deprecated\n");
                e = hw(iirm, iirl, iedt, ieds, iedr, c._1);
                ieds = hw(iirm, iirl, iedt, ieds, iedr, by._1);
                ieds = hz(ef, ieds);
                return hz(e, ieds);
              }
              Tuple2_e of = c;
              b = "to";
              c = of;
              goto L6;
            }
            return eg;
          }
          d = c==null;
          if (!d) {
            d = c._2==null;
            if (!d) {
              Tuple2_e og = c;
              b = "paren";
              c = og;
              goto L6;
            }
            hr(cq, "paren is deprecated\n");
            bool oh = iedt;
            Tuple2_b oi = ieds;
            bool oj = iedr;
            iedq = new Con2_a("meta-paren", new Tuple2_e(c._1, null), 0);
            iedr = oj;
            ieds = oi;
            iedt = oh;
            continue;
          }
          return ee;
        }
        // braces with no children leaves the loop and writes the word "braces". With more than one
        // child it takes the generic form.
        d = c==null;
        if (d) {
          break;
        }
        d = c._2==null;
        if (!d) {
          Tuple2_e ok = c;
          b = "braces";
          c = ok;
          goto L6;
        }
        hr(cq, "braces is deprecated\n");
        bool ol = iedt;
        Tuple2_b om = ieds;
        bool on = iedr;
        iedq = new Con2_a("meta-braces", new Tuple2_e(c._1, null), 0);
        iedr = on;
        ieds = om;
        iedt = ol;
      }
      return ed;
      L1: ;
      hr(cq, "meta-inst is deprecated\n");
      ieds = kf(iirm, iirl, iedt, ieds, iedr, c);
      ieds = hz(ieds, ec);
      return hz(eb, ieds);
      L2: ;
      d = c==null;
      if (!d) {
        d = c._2==null;
        if (!d) {
          Tuple2_e oo = c;
          b = "par";
          c = oo;
          goto L6;
        }
        return jv(dz);
      }
      return ea;
      L3: ;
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
              Tuple2_e op = c;
              b = "rule-def";
              c = op;
              goto L6;
            }
            return jv(dx);
          }
          Tuple2_e oq = c;
          b = "rule-def";
          c = oq;
          goto L6;
        }
        Tuple2_e @or = c;
        b = "rule-def";
        c = @or;
        goto L6;
      }
      return dy;
      L4: ;
      d = c==null;
      if (!d) {
        by = c._2;
        d = by==null;
        if (!d) {
          d = by._2==null;
          if (!d) {
            Tuple2_e os = c;
            b = "rule-hyps";
            c = os;
            goto L6;
          }
          return jv(dv);
        }
        Tuple2_e ot = c;
        b = "rule-hyps";
        c = ot;
        goto L6;
      }
      return dw;
      L5: ;
      return dr;
      // Generic form, used for names with no rule of their own or with the wrong number of
      // children. It writes "\n" indent "(" name args ")" "\n" indent. When every child passes
      // dg.j only the bare name is written.
      L6: ;
      d = ja(dg, c);
      if (!d) {
        e = new Tuple2_b(b, null);
        // With iirl entries for this name, the child texts are rearranged by ka into bracketed
        // binder groups and joined with spaces. Each child is rendered one indent level deeper.
        f = kb(ce, iirl, b);
        d = f==null;
        if (!d) {
          i = new Clos_i(iirm, iirl, iedr, iedt, new Tuple2_b("\t", ieds));
          j = i;
          g = iv(j, c);
          g = ka(f, g);
          b = jm(" ", g);
          g = new Tuple2_b(" ", new Tuple2_b(b, null));
        }
        else {
          // Without entries, kf writes each child after a space, one indent level deeper.
          g = kf(iirm, iirl, iedt, new Tuple2_b("\t", ieds), iedr, c);
        }
        // The indent after ")" and the newline puts whatever follows back at this node's depth.
        h = hz(du, ieds);
        g = hz(g, h);
        e = hz(new Tuple2_b("(", e), g);
        ieds = hz(ieds, e);
        return hz(de, ieds);
      }
      return new Tuple2_b(b, null);
      // A name matched in dn becomes a comment block, "\n%{ " then the child texts joined by
      // spaces and " }%\n". Each child text is passed through di.k first.
      L7: ;
      Clos_ai me = new Clos_ai(iirm, iirl, iedr, ieds, iedt);
      j = me;
      l = iq(j, c);
      ieds = ij(l);
      ieds = ix(di, ieds);
      b = jm(" ", ieds);
      ieds = hz(new Tuple2_b(b, null), dt);
      return hz(ds, ieds);
      // A name matched in dm writes each child after a space, with no wrapper.
      L8: ;
      return kf(iirm, iirl, iedt, ieds, iedr, c);
      // A name matched in dp renders its children inline through ke, with no wrapper.
      L9: ;
      return ke(iirm, iirl, iedt, ieds, iedr, c);
      // A name matched in dl produces no output at all, children included.
      L10: ;
      return null;
      // Text leaves: "\;" writes two newlines, "\" a single space, and any other text goes through
      // jw.
      L11: ;
      Con1_b mf = (object)iedq as Con1_b;
      b = mf._1;
      iirm = b.Equals((object)"\\;");
      if (!iirm) {
        iirm = b.Equals((object)"\\");
        if (!iirm) {
          b = jw(b);
          return new Tuple2_b(b, null);
        }
        return dr;
      }
      return dq;
      // A group renders its items inline through ke.
      L12: ;
      lz = (object)iedq as Con1_a;
      return ke(iirm, iirl, iedt, ieds, iedr, lz._1);
    }
    /// <summary>
    /// True only for ASCII letters and digits.
    /// </summary>
    internal static bool hx(char icbh) {
      bool a = 'A'>icbh;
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
        a = icbh>'Z';
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
      }
      if (!a) {
        a = 'a'>icbh;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          a = '0'>icbh;
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
          if (!a) {
            return false;
          }
          a = icbh>'9';
          if (!a) {
            return true;
          }
          return false;
        }
        a = icbh>'z';
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          a = '0'>icbh;
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
          if (!a) {
            return false;
          }
          a = icbh>'9';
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
    /// hw followed by kg, so the result is always a single line with no tabs.
    /// </summary>
    internal static string hy(bool iiys, Tuple2_f iiyr, bool ifdo, Tuple2_b ifdn, bool ifdm, Data ifdl) {
      ifdn = hw(iiys, iiyr, ifdo, ifdn, ifdm, ifdl);
      return kg(ifdn);
    }
    /// <summary>
    /// Builds shared values once. It fails with Fail when the platform newline is missing or longer
    /// than two characters.
    /// </summary>
    static Globals() {
      Clos_a a = new Clos_a();
      ce = a;
      a = new Clos_a();
      cf = a;
      System.DateTime b = new System.DateTime(1970, 1, 1, 0, 0, 0);
      cg = new p.PrimUtils_.Char.Chr();
      a = new Clos_a();
      ch = a;
      ci = new System.OverflowException();
      cj = new System.IndexOutOfRangeException();
      a = new Clos_a();
      ck = a;
      cl = System.Environment.NewLine;
      bool c = cl==null;
      if (!c) {
        char d = cl[0];
        int e = cl.Length;
        int l = e;
        Tuple2_c f;
        System.DateTime g;
        Clos_g i;
        string j;
        // cm records the newline shape: 0 for a bare "\n", 1 for another single character (kept in
        // co), 2 for a pair (first in co, second in cn). An unused slot is -1.
        if (e==1) {
          c = d=='\n';
          if (!c) {
            char m = d;
            int n = -1;
            cm = 1;
            cn = n;
            co = m;
          }
          else {
            int o = -1;
            int s = -1;
            cm = 0;
            cn = s;
            co = o;
          }
        }
        else if (l==2) {
          char k = cl[1];
          char @as = d;
          char by = k;
          cm = 2;
          cn = by;
          co = @as;
        }
        else {
          cc = " at TextIO:125.26-79";
          throw new p.General.Fail("Unexpected line separator length");
        }
        _ = System.Console.In;
        cp = System.Console.Out;
        cq = System.Console.Error;
        // cr is "\n" whatever the platform newline is, and error lines end with it.
        cr = ht(new Tuple2_c('\n', null));
        ht(new Tuple2_c('\\', null));
        f = new Tuple2_c('"', null);
        ht(f);
        cs = System.IO.Path.DirectorySeparatorChar;
        ct = char.ToString(cs);
        cu = cs=='\\';
        a = new Clos_a();
        cv = a;
        cw = new p.OS.Path.Path();
        g = b;
        ref System.DateTime h = ref g;
        h.ToFileTime();
        // cx._1 starts empty and cy._1 false. The error exit reads both to run once.
        cx = new Tuple1_a(null);
        cy = new Tuple1_b(false);
        i = new Clos_g();
        cz = i;
        da = new p.General.Fail("exit entered");
        ht(new Tuple2_c('\t', null));
        j = ht(f);
        db = hz(new Tuple2_b("(", new Tuple2_b(")", new Tuple2_b("[", new Tuple2_b("]", new Tuple2_b(":=", new Tuple2_b(") @ (", new Tuple2_b(":", new Tuple2_b(",", new Tuple2_b("->", new Tuple2_b("=", new Tuple2_b("_", new Tuple2_b("?", new Tuple2_b("<", new Tuple2_b(">", new Tuple2_b("{", new Tuple2_b("}", new Tuple2_b("#", new Tuple2_b(".", new Tuple2_b("|", new Tuple2_b("'", new Tuple2_b("\\", new Tuple2_b("#", new Tuple2_b("'", new Tuple2_b("`", new Tuple2_b(";", new Tuple2_b("+", new Tuple2_b("-", new Tuple2_b("*", new Tuple2_b("/", new Tuple2_b("^", new Tuple2_b("'", new Tuple2_b("@", new Tuple2_b("&", new Tuple2_b("~", new Tuple2_b("$", new Tuple2_b("</", new Tuple2_b("<\\", new Tuple2_b("<|", new Tuple2_b("\\<", new Tuple2_b("\\>", new Tuple2_b("\\;", new Tuple2_b("%", new Tuple2_b("-", null))))))))))))))))))))))))))))))))))))))))))), null);
        dc = new p.Option.Option();
        dd = new Tuple2_b(" *** [ERROR] ", null);
        de = new Tuple2_b("\n", null);
        df = new Tuple2_b(" *** ", de);
        a = new Clos_a();
        dg = a;
        i = new Clos_g();
        dh = i;
        a = new Clos_a();
        di = a;
        dj = new Tuple2_b("incorrect higher-order abstract syntax declaration", null);
        dk = new Tuple2_b("incorrect binder arguments", null);
        // dl lists names whose nodes are dropped from the output with their whole content.
        dl = new Tuple2_b("meta-ignore", new Tuple2_b("vspace", new Tuple2_b("slide2", new Tuple2_b("slide3", new Tuple2_b("slide4", new Tuple2_b("slide5", new Tuple2_b("paragraph", new Tuple2_b("remark", new Tuple2_b("remark*", new Tuple2_b("lemma", new Tuple2_b("lemma*", new Tuple2_b("padded", new Tuple2_b("bibliography", null)))))))))))));
        // dm lists names whose children are written inline after spaces, with no wrapper.
        dm = new Tuple2_b("meta-hide", new Tuple2_b("math", new Tuple2_b("text", new Tuple2_b("small", new Tuple2_b("very-small", new Tuple2_b("tiny", new Tuple2_b("proof", new Tuple2_b("micro", new Tuple2_b("lbox2", new Tuple2_b("lbox4", new Tuple2_b("lbox6", new Tuple2_b("lbox8", new Tuple2_b("lbox10", new Tuple2_b("lbox12", new Tuple2_b("lbox14", new Tuple2_b("lbox16", new Tuple2_b("lbox18", new Tuple2_b("lbox20", null))))))))))))))))));
        // dn lists names whose content is turned into a "%{ ... }%" comment block.
        dn = new Tuple2_b("meta-comment", new Tuple2_b("slide", new Tuple2_b("section", new Tuple2_b("subsection", new Tuple2_b("subsubsection", new Tuple2_b("section*", new Tuple2_b("subsection*", new Tuple2_b("subsubsection*", null))))))));
        dp = new Tuple2_b("wide", null);
        dq = new Tuple2_b("\n", de);
        dr = new Tuple2_b(" ", null);
        ds = new Tuple2_b("\n", new Tuple2_b("%{", dr));
        dt = new Tuple2_b(" ", new Tuple2_b("}%", de));
        du = new Tuple2_b(")", de);
        dv = new Tuple2_b("rule-hyps unsupported", null);
        dw = new Tuple2_b("rule-hyps", null);
        dx = new Tuple2_b("rule-def unsupported", null);
        dy = new Tuple2_b("rule-def", null);
        dz = new Tuple2_b("par unsupported", null);
        ea = new Tuple2_b("par", null);
        eb = new Tuple2_b("(", null);
        ec = new Tuple2_b(")", null);
        ed = new Tuple2_b("braces", null);
        ee = new Tuple2_b("paren", null);
        ef = new Tuple2_b(" ", new Tuple2_b("->", dr));
        eg = new Tuple2_b("to", null);
        eh = new Tuple2_b("rule", null);
        ei = new Tuple2_b("abbrev", null);
        ej = new Tuple2_b("decl", null);
        ek = new Tuple2_b("[", null);
        el = new Tuple2_b("]", null);
        em = new Tuple2_b("meta-brackets", null);
        en = new Tuple2_b("{", null);
        eo = new Tuple2_b("}", null);
        ep = new Tuple2_b("meta-braces", null);
        eq = new Tuple2_b("meta-paren", null);
        er = new Tuple2_b(" = ", null);
        es = new Tuple2_b(".", de);
        et = new Tuple2_b("] ", null);
        eu = new Tuple2_b("meta-constant", null);
        ev = new Tuple2_b("\n", new Tuple2_b("%abbrev ", null));
        ew = new Tuple2_b("meta-abbrev", null);
        ex = new Tuple2_b("\n", new Tuple2_b("%define ", null));
        ey = new Tuple2_b("meta-define", null);
        ez = new Tuple2_b(" : ", null);
        fa = new Tuple2_b("meta-decl", null);
        fb = new Tuple2_b("meta-imp", null);
        fc = new Tuple2_b("(", en);
        fd = new Tuple2_b("meta-all", null);
        fe = new Tuple2_b("(", ek);
        ff = new Tuple2_b("meta-abs", null);
        fg = new Tuple2_b("meta-hyps", null);
        fh = new Tuple2_b("meta-term", null);
        fi = new Tuple2_b("meta-typed-var", null);
        fj = new Tuple2_b(":", null);
        fk = new Tuple2_b("meta-rule", null);
        fl = new Tuple2_b(" | ", null);
        fm = new Tuple2_b("meta-sum", null);
        fn = new Tuple2_b("some ", null);
        fo = new Tuple2_b("block ", null);
        fp = new Tuple2_b("\n", new Tuple2_b("%block ", null));
        fq = new Tuple2_b("meta-block-defn", null);
        fr = new Tuple2_b("meta-block-decl", null);
        fs = new Tuple2_b("\n", new Tuple2_b("%query ", null));
        ft = new Tuple2_b("meta-query", null);
        fu = new Tuple2_b("\n", new Tuple2_b("%solve _ : ", null));
        fv = new Tuple2_b("\n", new Tuple2_b("%solve ", null));
        fw = new Tuple2_b(" ", new Tuple2_b(":", dr));
        fx = new Tuple2_b("meta-solve", null);
        fy = new Tuple2_b("\n", new Tuple2_b("%terminates ", null));
        fz = new Tuple2_b("\n", new Tuple2_b("%covers ", null));
        ga = new Tuple2_b("\n", new Tuple2_b("%total ", null));
        gb = new Tuple2_b("\n", new Tuple2_b("%unique ", null));
        gc = new Tuple2_b("\n", new Tuple2_b("%worlds ", null));
        gd = new Tuple2_b("\n", new Tuple2_b("%mode ", null));
        ge = new Tuple2_b("\n", new Tuple2_b("%thaw ", null));
        gf = new Tuple2_b("\n", new Tuple2_b("%prove ", null));
        gg = new Tuple2_b("\n", new Tuple2_b("%theorem ", null));
        gh = new Tuple2_b(" ", new Tuple2_b("true", es));
        gi = new Tuple2_b("meta-theorem", null);
        gj = new Tuple2_b("\n", new Tuple2_b("exists ", null));
        gk = new Tuple2_b("\n", new Tuple2_b("forall ", null));
        gl = new Tuple2_b("\n", new Tuple2_b("forall* ", null));
        gm = new Tuple2_b("\n", new Tuple2_b("forallG ", null));
        gn = new Tuple2_b("\n", new Tuple2_b("pi ", null));
        go = new Tuple2_b("\n", new Tuple2_b("%trustme ", null));
        gp = new Tuple2_b("\n", new Tuple2_b("%name ", null));
        gq = new Tuple2_b("meta-name", null);
        gr = new Tuple2_b("_", null);
        gs = new Tuple2_b("type", null);
        gt = new Tuple2_b("(", new Tuple2_b("meta-number", dr));
        gu = new Tuple2_b("(", new Tuple2_b("meta-ident", new Tuple2_b(" ", new Tuple2_b(j, null))));
        gv = new Tuple2_b(j, ec);
        gw = new Tuple2_b("^", null);
        a = new Clos_a();
        gx = a;
        gy = new p.General.Fail("Incorrect bind declaration");
        gz = new p.List.Empty();
        ha = new p.General.Fail("Incorrect number");
        hb = new p.IEEEReal.Unordered();
        // The lexer's space and tab tokens (con 1 and 0) and the end token (con 3), matching the
        // cases in ju.
        hc = new Data(1);
        hd = new Data(0);
        he = new Data(3);
        // Leaves produced by the escape sequences that lb recognises.
        hf = new Con1_b("less", 1);
        hg = new Con1_b("<-", 1);
        hh = new Con1_b("-", 1);
        hi = new Con1_b("*", 1);
        hj = new Con1_b("bbb", 1);
        hk = new Con1_b("b", 1);
        hl = new Con1_b("cal", 1);
        hm = new Con1_b("->", 1);
        hn = new p.General.Fail("Unclosed error message");
        ho = new p.General.Fail("Translation aborted (exit delayed from previous errors).");
        hp = new p.IO.Io(new Tuple3_b("PushbackReader", new p.General.Fail("bad tr in input"), "input"));
        return;
      }
      cc = " at TextIO:118.20-68";
      throw new p.General.Fail("No line separator available");
    }
    /// <summary>
    /// Appends two lists by copying the first and sharing the second. A null first list returns the
    /// second unchanged. The recursion goes as deep as the first list is long.
    /// </summary>
    internal static Tuple2_b hz(Tuple2_b icdk, Tuple2_b icdj) {
      bool a = icdk==null;
      if (!a) {
        icdj = hz(icdk._2, icdj);
        return new Tuple2_b(icdk._1, icdj);
      }
      return icdj;
    }
    internal static void ia() {
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ib() {
    }
    /// <summary>
    /// Tests whether a character is a digit in base ibzj. Up to base 10 only '0' to '0'+base-1
    /// count. Above it, letters up to 'a'/'A' + base - 11 count as well, so 'f' and 'F' pass in
    /// base 16 and 'g' fails.
    /// </summary>
    internal static bool ic(char ibzk, int ibzj) {
      bool a = ibzj<11;
      if (!a) {
        a = '0'>ibzk;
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
          a = '9'<ibzk;
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
        }
        if (!a) {
          a = 'a'>ibzk;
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
            int b = ibzj-10;
            b = 97+b;
            a = ibzk<b;
          }
        }
        else {
          a = true;
        }
        if (!a) {
          a = 'A'>ibzk;
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
          if (!a) {
            return false;
          }
          ibzj = ibzj-10;
          ibzj = 65+ibzj;
          return ibzk<ibzj;
        }
        return true;
      }
      a = '0'>ibzk;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        return false;
      }
      ibzj = 48+ibzj;
      return ibzk<ibzj;
    }
    /// <summary>
    /// True only for ASCII letters.
    /// </summary>
    internal static bool id(char icar) {
      bool a = 'A'>icar;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        a = 'a'>icar;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          return false;
        }
        a = icar>'z';
        if (!a) {
          return true;
        }
        return false;
      }
      a = icar>'Z';
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        a = 'a'>icar;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          return false;
        }
        a = icar>'z';
        if (!a) {
          return true;
        }
        return false;
      }
      return true;
    }
    /// <summary>
    /// True for '\t' through '\r' and for ' '.
    /// </summary>
    internal static bool ie(char iccd) {
      bool a = '\t'>iccd;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        return iccd==' ';
      }
      a = iccd>'\r';
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      return a||iccd==' ';
    }
    /// <summary>
    /// Converts a code to a char; codes outside 0 to 65535 throw cg.
    /// </summary>
    internal static char ig(int iccn) {
      bool a = iccn<0;
      if (!a) {
        a = iccn>65535;
        if (!a) {
          return (char)iccn;
        }
        cc = " at PrimUtils_:562.9-18";
        throw cg;
      }
      cc = " at PrimUtils_:562.9-18";
      throw cg;
    }
    internal static Tuple2_q ih(Tuple2_q icdt, Tuple2_q icds) {
      bool a = icdt==null;
      if (!a) {
        icds = ih(icdt._2, icds);
        return new Tuple2_q(icdt._1, icds);
      }
      return icds;
    }
    internal static Tuple2_e ii(Tuple2_e icec, Tuple2_e iceb) {
      bool a = icec==null;
      if (!a) {
        iceb = ii(icec._2, iceb);
        return new Tuple2_e(icec._1, iceb);
      }
      return iceb;
    }
    /// <summary>
    /// Flattens a list of lists into one list, keeping order; empty inner lists contribute nothing.
    /// </summary>
    internal static Tuple2_b ij(Tuple2_l icek) {
      bool a = icek==null;
      if (!a) {
        return ik(icek._1, icek._2);
      }
      return null;
    }
    internal static Tuple2_b ik(Tuple2_b icer, Tuple2_l iceq) {
      bool a = icer==null;
      if (!a) {
        Tuple2_b b = ik(icer._2,iceq);
        return new Tuple2_b(icer._1,b);
      }
      return ij(iceq);
    }
    /// <summary>
    /// Same flattening as ij, for lists of Tuple2_f.
    /// </summary>
    internal static Tuple2_f il(Tuple2_v icez) {
      bool a = icez==null;
      if (!a) {
        return im(icez._1, icez._2);
      }
      return null;
    }
    internal static Tuple2_f im(Tuple2_f icfg, Tuple2_v icff) {
      bool a = icfg==null;
      if (!a) {
        Tuple2_f b = im(icfg._2,icff);
        return new Tuple2_f(icfg._1,b);
      }
      return il(icff);
    }
    internal static Tuple2_b io(Fun icfv, Tuple2_n icfu) {
      return ip(icfv, icfu);
    }
    /// <summary>
    /// Builds a list from iiqd.b of each element, in order; the recursion goes as deep as the list
    /// is long.
    /// </summary>
    internal static Tuple2_b ip(Fun iiqd, Tuple2_n icfy) {
      bool a = icfy==null;
      if (!a) {
        string b = iiqd.b(icfy._1);
        Tuple2_b c = ip(iiqd, icfy._2);
        return new Tuple2_b(b, c);
      }
      return null;
    }
    internal static Tuple2_l iq(Fun icgh, Tuple2_e icgg) {
      return ir(icgh, icgg);
    }
    /// <summary>
    /// Same per-element pattern, with m.
    /// </summary>
    internal static Tuple2_l ir(Fun iiqe, Tuple2_e icgk) {
      bool a = icgk==null;
      if (!a) {
        Tuple2_b b = iiqe.m(icgk._1);
        Tuple2_l c = ir(iiqe, icgk._2);
        return new Tuple2_l(b, c);
      }
      return null;
    }
    internal static Tuple2_w it(Fun icgt, Tuple2_e icgs) {
      return iu(icgt, icgs);
    }
    /// <summary>
    /// Same per-element pattern, with j, giving flags.
    /// </summary>
    internal static Tuple2_w iu(Fun iiqf, Tuple2_e icgw) {
      bool a = icgw==null;
      if (!a) {
        a = iiqf.j(icgw._1);
        Tuple2_w b = iu(iiqf, icgw._2);
        return new Tuple2_w(a, b);
      }
      return null;
    }
    internal static Tuple2_b iv(Fun ichf, Tuple2_e iche) {
      return iw(ichf, iche);
    }
    /// <summary>
    /// Same per-element pattern, with l.
    /// </summary>
    internal static Tuple2_b iw(Fun iiqg, Tuple2_e ichi) {
      bool a = ichi==null;
      if (!a) {
        string b = iiqg.l(ichi._1);
        Tuple2_b c = iw(iiqg, ichi._2);
        return new Tuple2_b(b, c);
      }
      return null;
    }
    internal static Tuple2_b ix(Fun ichr, Tuple2_b ichq) {
      return iy(ichr, ichq);
    }
    /// <summary>
    /// Same per-element pattern, with k.
    /// </summary>
    internal static Tuple2_b iy(Fun iiqh, Tuple2_b ichu) {
      bool a = ichu==null;
      if (!a) {
        string b = iiqh.k(ichu._1);
        ichu = iy(iiqh, ichu._2);
        return new Tuple2_b(b, ichu);
      }
      return null;
    }
    /// <summary>
    /// True as soon as g holds for one element; an empty list gives false.
    /// </summary>
    internal static bool iz(Fun icid, Tuple2_b icic) {
      while (true) {
        bool a = icic==null;
        if (a) {
          goto L0;
        }
        a = icid.g(icic._1);
        if (a) {
          break;
        }
        Fun b = icid;
        icic = icic._2;
        icid = b;
      }
      return true;
      L0: ;
      return false;
    }
    /// <summary>
    /// False as soon as j fails for one element; an empty list gives true. hw relies on the empty
    /// case, where a node with no children passes.
    /// </summary>
    internal static bool ja(Fun icio, Tuple2_e icin) {
      while (true) {
        bool a = icin==null;
        if (a) {
          break;
        }
        a = icio.j(icin._1);
        if (!a) {
          return false;
        }
        Fun b = icio;
        icin = icin._2;
        icio = b;
      }
      return true;
    }
    /// <summary>
    /// Value of one digit, -1 if it is not a digit in the base. Modes are 0 decimal, 1 binary, 2
    /// octal and 3 hexadecimal; any other mode is read as decimal. Hex letters count in either
    /// case: 'b' and 'B' are both 11.
    /// </summary>
    internal static int jb(char iciz, int iciy) {
      switch (iciy) {
        case 0: break;
        case 1: goto L0;
        case 2: goto L1;
        case 3: goto L2;
      }
      bool a = ic(iciz, 10);
      if (!a) {
        return -1;
      }
      return iciz-48;
      L0: ;
      char b = iciz;
      if (iciz=='0') {
        return 0;
      }
      if (b=='1') {
        return 1;
      }
      return -1;
      L1: ;
      a = ic(iciz, 8);
      if (!a) {
        return -1;
      }
      return iciz-48;
      L2: ;
      a = ic(iciz, 16);
      if (!a) {
        return -1;
      }
      a = '0'>iciz;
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
        a = iciz>'9';
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
      }
      if (!a) {
        a = 'a'>iciz;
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
          a = iciz>'z';
          if (!a) {
            a = true;
          }
          else {
            a = false;
          }
        }
        if (!a) {
          iciy = iciz-65;
          return iciy+10;
        }
        // A lowercase letter is shifted by 32 to its uppercase code before the 'A'-based value is
        // computed.
        iciy = iciz-32;
        iciy = iciy-65;
        return iciy+10;
      }
      return iciz-48;
    }
    /// <summary>
    /// Decimal digits, most significant first, with a '~' in front for negative input; the digit
    /// list is passed to ch.c. Digits come from negated remainders rather than from negating the
    /// value, so int.MinValue does not overflow. Examples: -42 gives "~42" and 0 gives "0".
    /// </summary>
    internal static string jc(int icki) {
      bool a = icki<0;
      Tuple2_c b;
      bool c = icki==0;
      if (!c) {
        int g = icki;
        b = null;
        icki = g;
      }
      else {
        return "0";
      }
      while (true) {
        c = icki==0;
        if (c) {
          break;
        }
        _ = icki/10;
        c = icki==0;
        if (!c) {
          int d = icki/10;
          icki = icki%10;
          c = icki<0;
          if (!c) {
          }
          else {
            icki = -icki;
          }
          c = icki<10;
          int e;
          char f;
          if (!c) {
            e = unchecked(65-10);
            icki = e+icki;
            f = ig(icki);
            int h = d;
            b = new Tuple2_c(f, b);
            icki = h;
          }
          else {
            icki = 48+icki;
            f = ig(icki);
            int i = d;
            b = new Tuple2_c(f, b);
            icki = i;
          }
        }
        else {
          icki = icki%10;
          c = icki<0;
          if (!c) {
            continue;
          }
          icki = -icki;
        }
      }
      if (!a) {
        return ch.c(b);
      }
      return ch.c(new Tuple2_c('~', b));
    }
    /// <summary>
    /// Reads an optional sign ('+', '~' or '-') after leading whitespace, then decimal digits. It
    /// stops at the first non-digit without error, returns null when no digit follows, and throws
    /// ci on overflow.
    /// </summary>
    internal static Tuple1_c jd(string iclq) {
      int a = iclq.Length;
      Clos_c b = new Clos_c(iclq, a);
      Fun c = b;
      Fun l = c;
      Tuple2_x d;
      int e = 0;
      c = l;
      bool f;
      Tuple2_k g;
      Tuple2_h h;
      int i, j;
      char k;
      while (true) {
        g = c.d(e);
        f = g==null;
        if (f) {
          break;
        }
        k = g._1;
        char m = k;
        if (k=='+') {
          d = new Tuple2_x(false, g._2);
          goto L0;
        }
        if (m=='~') {
          d = new Tuple2_x(true, g._2);
          goto L0;
        }
        if (m=='-') {
          d = new Tuple2_x(true, g._2);
          goto L0;
        }
        f = ie(k);
        if (!f) {
          d = new Tuple2_x(false, e);
          goto L0;
        }
        Fun n = c;
        e = g._2;
        c = n;
      }
      d = new Tuple2_x(false, e);
      L0: ;
      e = d._2;
      f = e<a;
      if (!f) {
        f = true;
      }
      else {
        f = false;
      }
      if (!f) {
        k = iclq[e];
        e = e + 1;
        g = new Tuple2_k(k, e);
      }
      else {
        g = null;
      }
      f = g==null;
      if (!f) {
        e = jb(g._1, 0);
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
                k = iclq[i];
                j = i + 1;
                g = new Tuple2_k(k, j);
              }
              else {
                g = null;
              }
              f = g==null;
              if (f) {
                goto L2;
              }
              j = jb(g._1, 0);
              f = j<0;
              if (f) {
                goto L1;
              }
              // Checked before multiplying: 214748364 × 10 + 9 is the largest value that can still
              // be formed. "2147483648" wraps negative, and the e<0 checks below throw.
              f = e>214748364;
              if (f) {
                break;
              }
              e = e * 10;
              e = e + j;
              int o = e;
              i = g._2;
              e = o;
            }
            cc = " at Utils_:350.28-50";
            throw ci;
            L1: ;
            f = e<0;
            if (!f) {
              h = new Tuple2_h(e, i);
              goto L5;
            }
            cc = " at Utils_:336.53-75";
            throw ci;
            L2: ;
            f = e<0;
            if (!f) {
              h = new Tuple2_h(e, i);
            }
            else {
              cc = " at Utils_:336.53-75";
              throw ci;
            }
          }
          else {
            // Negative numbers accumulate downward, so "-2147483648" fits. Anything lower wraps
            // positive and the e>0 checks throw.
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
                k = iclq[i];
                j = i + 1;
                g = new Tuple2_k(k, j);
              }
              else {
                g = null;
              }
              f = g==null;
              if (f) {
                goto L4;
              }
              j = jb(g._1, 0);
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
              int s = e;
              i = g._2;
              e = s;
            }
            cc = " at Utils_:375.28-50";
            throw ci;
            L3: ;
            f = e>0;
            if (!f) {
              h = new Tuple2_h(e, i);
              goto L5;
            }
            cc = " at Utils_:361.53-75";
            throw ci;
            L4: ;
            f = e>0;
            if (!f) {
              h = new Tuple2_h(e, i);
            }
            else {
              cc = " at Utils_:361.53-75";
              throw ci;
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
        return new Tuple1_c(h._1);
      }
      return null;
    }
    /// <summary>
    /// Builds a (string, start, length) slice. Without a length it runs to the end and requires 0
    /// &lt;= start &lt;= Length. With a length it requires start &gt;= 0, length &gt;= 0 and start
    /// + length &lt;= Length. A violation throws cj.
    /// </summary>
    internal static Tuple3_a je(string icpq, int icpp, Tuple1_c icpo) {
      bool a = icpo==null;
      int b;
      if (!a) {
        b = icpo._1;
        a = 0>icpp;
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
          cc = " at Substring_:28.11-34";
          throw cj;
        }
        int c = icpq.Length;
        c = c-icpp;
        a = b>c;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (!a) {
          cc = " at Substring_:28.11-34";
          throw cj;
        }
        return new Tuple3_a(icpq, icpp, b);
      }
      a = 0>icpp;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        cc = " at Substring_:25.11-34";
        throw cj;
      }
      b = icpq.Length;
      a = icpp>b;
      if (!a) {
        a = true;
      }
      else {
        a = false;
      }
      if (!a) {
        cc = " at Substring_:25.11-34";
        throw cj;
      }
      b = icpq.Length;
      b = b-icpp;
      return new Tuple3_a(icpq, icpp, b);
    }
    /// <summary>
    /// Splits a slice at the first character where icqy.f fails into (prefix, rest). Both can be
    /// empty, and their lengths add up to the original.
    /// </summary>
    internal static Tuple2_y jf(Fun icqy, Tuple3_a icqx) {
      int a = icqx._3;
      string b = icqx._1;
      int c = icqx._2;
      int d = c+a;
      int e = c;
      while (true) {
        bool f = e<d;
        if (!f) {
          d = e;
          break;
        }
        char g = b[e];
        f = icqy.f(g);
        if (!f) {
          d = e;
          break;
        }
        e = e + 1;
      }
      d = d-c;
      e = c+d;
      a = a-d;
      return new Tuple2_y(new Tuple3_a(b, c, d), new Tuple3_a(b, e, a));
    }
    /// <summary>
    /// Same scan as jf, keeping only the rest.
    /// </summary>
    internal static Tuple3_a jg(Fun icrt, Tuple3_a icrs) {
      int a = icrs._3;
      string b = icrs._1;
      int c = icrs._2;
      int d = c+a;
      int e = c;
      while (true) {
        bool f = e<d;
        if (!f) {
          d = e;
          break;
        }
        char g = b[e];
        f = icrt.f(g);
        if (!f) {
          d = e;
          break;
        }
        e = e + 1;
      }
      d = d-c;
      c = c+d;
      a = a-d;
      return new Tuple3_a(b, c, a);
    }
    /// <summary>
    /// Cuts a slice into fields. Each field is the prefix that jf takes under Clos_d, and exactly
    /// one character is then skipped before the next field. n stopping characters therefore always
    /// give n+1 fields: an empty slice gives one empty field, and a trailing stop character adds an
    /// empty final field.
    /// </summary>
    internal static Tuple2_n jh(Fun icsm, Tuple3_a icsl) {
      string k = icsl._1;
      int l = icsl._2;
      int m = icsl._3;
      string a;
      int b, c;
      Tuple2_n d = null;
      c = m;
      b = l;
      a = k;
      Clos_d e;
      Fun f;
      Tuple2_y g;
      Tuple3_a h;
      bool i;
      while (true) {
        e = new Clos_d(icsm);
        f = e;
        g = jf(f, new Tuple3_a(a, b, c));
        icsl = g._2;
        b = icsl._3;
        h = g._1;
        i = b==0;
        if (i) {
          break;
        }
        a = icsl._1;
        c = icsl._2;
        i = b==0;
        if (!i) {
          c = c + 1;
          b = b - 1;
          string n = a;
          int o = c;
          int s = b;
          d = new Tuple2_n(h, d);
          c = s;
          b = o;
          a = n;
        }
        else {
          string @as = a;
          int by = c;
          int @do = b;
          d = new Tuple2_n(h, d);
          c = @do;
          b = by;
          a = @as;
        }
      }
      Tuple2_n @if = new Tuple2_n(h, d);
      Tuple2_n j = null;
      d = @if;
      while (true) {
        i = d==null;
        if (i) {
          break;
        }
        Tuple2_n @in = d._2;
        j = new Tuple2_n(d._1, j);
        d = @in;
      }
      return j;
    }
    /// <summary>
    /// Concatenates all pieces; the lists of zero, one and two pieces skip the builder.
    /// </summary>
    internal static string ji(Tuple2_b ictw) {
      bool a = ictw==null;
      if (!a) {
        Tuple2_b b = ictw._2;
        a = b==null;
        if (!a) {
          a = b._2==null;
          System.Text.StringBuilder c;
          string d;
          if (!a) {
            c = new System.Text.StringBuilder(ictw._1);
            ictw = b;
            while (true) {
              a = ictw==null;
              if (a) {
                break;
              }
              c.Append(ictw._1);
              ictw = ictw._2;
            }
            d = c.ToString();
            return d;
          }
          d = ictw._1 + b._1;
          return d;
        }
        return ictw._1;
      }
      return "";
    }
    /// <summary>
    /// Replaces every '~' with '-', so "~12" becomes "-12".
    /// </summary>
    internal static string jj(string icwx) {
      int a = icwx.Length;
      System.Text.StringBuilder b = new System.Text.StringBuilder(a);
      int c = 0;
      while (true) {
        bool d = c==a;
        if (d) {
          break;
        }
        char e = icwx[c];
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
      icwx = b.ToString();
      return icwx;
    }
    internal static bool jk(Fun icxq, string icxp, Tuple2_b icxo) {
      Clos_e a = new Clos_e(icxp, icxq);
      icxq = a;
      return iz(icxq, icxo);
    }
    /// <summary>
    /// Like iz, over a Tuple2_i list with h.
    /// </summary>
    internal static bool jl(Fun icxw, string icxv, Tuple2_i icxu) {
      Clos_e a = new Clos_e(icxv, icxw);
      icxw = a;
      while (true) {
        bool b = icxu==null;
        if (b) {
          goto L0;
        }
        b = icxw.h(icxu._1);
        if (b) {
          break;
        }
        Fun c = icxw;
        icxu = icxu._2;
        icxw = c;
      }
      return true;
      L0: ;
      return false;
    }
    /// <summary>
    /// Joins with a separator: jm(" ", ["a", "b", "c"]) gives "a b c". An empty list gives "", and
    /// a single item is returned as it is.
    /// </summary>
    internal static string jm(string icyl, Tuple2_b icyk) {
      bool a = icyk==null;
      if (!a) {
        Tuple2_b b = icyk._2;
        a = b==null;
        if (!a) {
          string c = icyk._1+icyl;
          icyl = jm(icyl, b);
          icyl = c+icyl;
          return icyl;
        }
        return icyk._1;
      }
      return "";
    }
    /// <summary>
    /// Splits a path into (absolute, volume, rest). A drive prefix is recognised only when cu is
    /// set and the second character is ':'. Examples: "C:\x" gives (true, "C:", "x"), "C:x" gives
    /// (false, "C:", "x"), and "/a/b" without cu gives (true, "", "a/b").
    /// </summary>
    internal static Tuple3_c jn(string icza) {
      bool a;
      int b;
      if (!cu) {
        a = false;
      }
      else {
        b = icza.Length;
        a = b<2;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
      }
      char c;
      if (!a) {
        a = false;
      }
      else {
        c = icza[1];
        a = c==':';
      }
      if (!a) {
        b = icza.Length;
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
          c = icza[0];
          a = c==cs;
        }
        if (!a) {
          return new Tuple3_c(false, "", icza);
        }
        icza = icza.Substring(1);
        return new Tuple3_c(true, "", icza);
      }
      b = icza.Length;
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
        c = icza[2];
        a = c==cs;
      }
      string d;
      if (!a) {
        d = icza.Substring(0, 2);
        icza = icza.Substring(2);
        return new Tuple3_c(false, d, icza);
      }
      d = icza.Substring(0, 2);
      icza = icza.Substring(3);
      return new Tuple3_c(true, d, icza);
    }
    /// <summary>
    /// Joins a volume and parts with ct. The volume must be "" or, when cu is set, a letter
    /// followed by ':'; anything else throws cw. Examples: ("C:", ["a", "b"], true) gives "C:\a\b",
    /// and an absolute path with no parts gives the volume plus one separator.
    /// </summary>
    internal static string jo(string idaj, Tuple2_b idai, bool idah) {
      bool j = true;
      bool a;
      Tuple2_b b;
      string c;
      if (!cu) {
        a = idaj.Equals((object)"");
      }
      else {
        int d = idaj.Length;
        a = d==2;
        char e;
        if (!a) {
          a = false;
        }
        else {
          e = idaj[0];
          a = id(e);
        }
        if (!a) {
          a = idaj.Equals((object)"");
        }
        else {
          e = idaj[1];
          a = e==':';
          if (!a) {
            a = idaj.Equals((object)"");
          }
          else {
            a = true;
          }
        }
      }
      if (!a) {
        cc = " at OS:130.14-24";
        throw cw;
      }
      if (idah==j) {
        idah = idai==null;
        if (!idah) {
          idai = jp(idai._2, new Tuple2_b(idai._1, new Tuple2_b(ct, new Tuple2_b(idaj, null))));
          Tuple2_b f = idai;
          b = null;
          idai = f;
          while (true) {
            idah = idai==null;
            if (idah) {
              break;
            }
            Tuple2_b g = idai._2;
            b = new Tuple2_b(idai._1, b);
            idai = g;
          }
          return ji(b);
        }
        idaj = idaj + ct;
        return idaj;
      }
      // A relative path whose first part is "" throws cw, because it would produce a leading
      // separator and read as absolute. With no parts the volume alone is returned.
      idah = idai==null;
      if (!idah) {
        c = idai._1;
        idah = c.Equals((object)"");
        if (!idah) {
          idai = jp(idai._2, new Tuple2_b(c, null));
          Tuple2_b h = idai;
          b = null;
          idai = h;
          while (true) {
            idah = idai==null;
            if (idah) {
              break;
            }
            Tuple2_b i = idai._2;
            b = new Tuple2_b(idai._1, b);
            idai = i;
          }
          return ji(new Tuple2_b(idaj, b));
        }
        cc = " at OS:122.42-52";
        throw cw;
      }
      return idaj;
    }
    /// <summary>
    /// Pushes each element of idam in front of idal with a separator between; the list comes out
    /// reversed, and callers reverse it again.
    /// </summary>
    internal static Tuple2_b jp(Tuple2_b idam, Tuple2_b idal) {
      while (true) {
        bool a = idam==null;
        if (a) {
          break;
        }
        Tuple2_b b = idam._2;
        idal = new Tuple2_b(idam._1, new Tuple2_b(ct, idal));
        idam = b;
      }
      return idal;
    }
    /// <summary>
    /// The table is indexed by the code of the first character, with 0 for "". A string whose first
    /// code is not below the array length is never found.
    /// </summary>
    internal static bool jq(Tuple2_b[] idcv, string idcu) {
      int a, b;
      bool c = idcu.Equals((object)"");
      Tuple2_b d;
      Clos_f e;
      Fun f;
      if (!c) {
        char g = idcu[0];
        a = g;
      }
      else {
        a = 0;
      }
      b = idcv.Length;
      c = a<b;
      if (!c) {
        return false;
      }
      d = idcv[a];
      e = new Clos_f(idcu);
      f = e;
      return iz(f, d);
    }
    /// <summary>
    /// Writes "Error line N : message", or "Error : message" when no line is known, and the "\n" in
    /// cr. On the first call it marks cy, passes each entry of cx._1 to hv, and exits with code 1.
    /// </summary>
    internal static Tuple2_e jr(string iddm, Tuple1_c iddl) {
      bool a = iddl==null;
      Clos_a b;
      Tuple2_a c;
      if (!a) {
        string d = jc(iddl._1);
        d = "Error line "+d;
        d = d+" : ";
        iddm = d+iddm;
      }
      else {
        iddm = "Error : "+iddm;
      }
      hr(cq, iddm);
      hr(cq, cr);
      a = cy._1;
      // cy._1 is set before the entries run. An error raised while they run therefore throws da
      // instead of starting a second exit.
      if (!a) {
        cy._1 = true;
        b = new Clos_a();
        c = cx._1;
        hv(b, c);
        System.Environment.Exit(1);
        // Environment.Exit does not return; the empty loop only satisfies the method's return
        // type.
        while (true) {
        }
      }
      cc = " at OS:552.22-55";
      throw da;
    }
    /// <summary>
    /// Same behaviour as jr, with a different return type for its callers.
    /// </summary>
    internal static Tuple2_q js(string ideg, Tuple1_c idef) {
      bool a = idef==null;
      Clos_g b;
      Tuple2_a c;
      if (!a) {
        string d = jc(idef._1);
        d = "Error line "+d;
        d = d+" : ";
        ideg = d+ideg;
      }
      else {
        ideg = "Error : "+ideg;
      }
      hr(cq, ideg);
      hr(cq, cr);
      a = cy._1;
      if (!a) {
        cy._1 = true;
        b = new Clos_g();
        c = cx._1;
        hv(b, c);
        System.Environment.Exit(1);
        while (true) {
        }
      }
      cc = " at OS:552.22-55";
      throw da;
    }
    /// <summary>
    /// Same behaviour as jr, with a different return type for its callers.
    /// </summary>
    internal static Tuple2_t jt(string idfa, Tuple1_c idez) {
      bool a = idez==null;
      Clos_h b;
      Tuple2_a c;
      if (!a) {
        string d = jc(idez._1);
        d = "Error line "+d;
        d = d+" : ";
        idfa = d+idfa;
      }
      else {
        idfa = "Error : "+idfa;
      }
      hr(cq, idfa);
      hr(cq, cr);
      a = cy._1;
      if (!a) {
        cy._1 = true;
        b = new Clos_h();
        c = cx._1;
        hv(b, c);
        System.Environment.Exit(1);
        while (true) {
        }
      }
      cc = " at OS:552.22-55";
      throw da;
    }
    /// <summary>
    /// Text of one lexer token. con 0 is a tab, 1 a space, 3 the end token (empty), 4 an integer, 5
    /// raw text (prefixed "Raw string:"), 6 a real, and 2, 7 and 8 their stored text.
    /// </summary>
    internal static string ju(Data idhn) {
      switch (idhn.con) {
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
      Con1_b a = (object)idhn as Con1_b;
      return a._1;
      L2: ;
      return "";
      L3: ;
      Con1_c b = (object)idhn as Con1_c;
      string c = jc(b._1);
      // jc writes negatives with '~', and jj turns that into '-': -5 becomes "-5".
      return jj(c);
      L4: ;
      Con3_a d = (object)idhn as Con3_a;
      c = d._1.Substring(d._2, d._3);
      c = string.Concat("Raw string:", c);
      return c;
      L5: ;
      Con1_d e = (object)idhn as Con1_d;
      System.Globalization.NumberFormatInfo f = new System.Globalization.NumberFormatInfo();
      f.NegativeSign = "~";
      f.PositiveSign = "";
      f.NaNSymbol = "nan";
      f.NegativeInfinitySymbol = "~inf";
      f.PositiveInfinitySymbol = "inf";
      // The real format is "G12", built through jc. NumberFormatInfo supplies "~" as the minus
      // sign so that jj below can turn it into "-".
      c = jc(12);
      c = string.Concat("G", c);
      double g = e._1;
      ref double h = ref g;
      c = h.ToString(c, (System.IFormatProvider)f);
      bool i = c==null;
      if (!i) {
        int j = c.Length;
        j = j - 1;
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
        // Example: 3.0 formats as "3" and becomes "3.0", and -2.0 becomes "-2.0" after jj. "2.5",
        // "1E+20" and "inf" are left as they are.
        i = true;
        L6: ;
        if (!i) {
          return jj(c);
        }
        c = c+".0";
        return jj(c);
      }
      cc = " at Option:14.23-35";
      throw dc;
      L7: ;
      a = (object)idhn as Con1_b;
      return a._1;
      L8: ;
      a = (object)idhn as Con1_b;
      return a._1;
    }
    /// <summary>
    /// Wraps a message as " *** [ERROR] " message " *** \n". The marker is written into the output
    /// and translation goes on.
    /// </summary>
    internal static Tuple2_b jv(Tuple2_b idjc) {
      idjc = hz(idjc, df);
      return hz(dd, idjc);
    }
    /// <summary>
    /// Puts "_" in front of text whose first character is a lowercase ASCII letter, so "x" becomes
    /// "_x" and "X" stays "X". "" stays "".
    /// </summary>
    internal static string jw(string idlt) {
      Tuple2_c a = hs(idlt);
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
          return idlt;
        }
        b = c>'z';
        if (!b) {
          b = true;
        }
        else {
          b = false;
        }
        if (!b) {
          return idlt;
        }
        idlt = "_"+idlt;
        return idlt;
      }
      return "";
    }
    /// <summary>
    /// Moves the text at position idmu (1-based) to just before position idmt and joins the two
    /// with parentheses; the texts in between shift left. Example: jx(1, 3, ["a", "b", "c"]) gives
    /// ["b", "(a", "c)"]. A list too short for the positions returns the inline marker dj instead
    /// of texts.
    /// </summary>
    internal static Tuple2_b jx(int idmu, int idmt, Tuple2_b idms) {
      bool a;
      Tuple2_b b;
      if (idmu==1) {
        if (idmt==2) {
          a = idms==null;
          if (!a) {
            b = idms._2;
            a = b==null;
            if (!a) {
              string c = string.Concat("(", idms._1);
              string d = string.Concat(b._1, ")");
              return new Tuple2_b(c, new Tuple2_b(d, b._2));
            }
            return jv(dj);
          }
          return jv(dj);
        }
        a = idms==null;
        if (!a) {
          b = idms._2;
          a = b==null;
          if (!a) {
            idmu = idmt-1;
            idms = jx(1, idmu, new Tuple2_b(idms._1, b._2));
            return new Tuple2_b(b._1, idms);
          }
          return jv(dj);
        }
        return jv(dj);
      }
      a = idms==null;
      if (!a) {
        b = idms._2;
        a = b==null;
        if (!a) {
          idmu = idmu-1;
          idmt = idmt-1;
          b = jx(idmu, idmt, new Tuple2_b(b._1, b._2));
          return new Tuple2_b(idms._1, b);
        }
        return jv(dj);
      }
      return jv(dj);
    }
    /// <summary>
    /// Applies each entry's position pair (_2) with jx. Entries are applied last first, because the
    /// recursion rearranges with the tail before this entry is used; positions in earlier entries
    /// therefore refer to the already-rearranged list.
    /// </summary>
    internal static Tuple2_b jy(Tuple2_f idod, Tuple2_b idoc) {
      bool a = idod==null;
      if (!a) {
        Tuple2_h b = idod._1._2;
        idoc = jy(idod._2, idoc);
        return jx(b._1, b._2, idoc);
      }
      return idoc;
    }
    /// <summary>
    /// Like jx, but the moved text becomes a bracketed binder: jz(1, 2, ["x", "b"]) gives ["([x]",
    /// "b)"]. A moved "_" becomes "" and leaves the target text without parentheses, giving ["",
    /// "b"]. A list that is too short returns the marker dk.
    /// </summary>
    internal static Tuple2_b jz(int idov, int idou, Tuple2_b idot) {
      bool a;
      Tuple2_b b;
      if (idov==1) {
        if (idou==2) {
          a = idot==null;
          if (!a) {
            b = idot._2;
            a = b==null;
            if (!a) {
              string c = b._1;
              string d = idot._1;
              idot = b._2;
              a = d.Equals((object)"_");
              if (!a) {
                string e = string.Concat("(","[");
                d = string.Concat(e, d);
                d = d+"]";
                c = c+")";
                return new Tuple2_b(d, new Tuple2_b(c, idot));
              }
              return new Tuple2_b("", new Tuple2_b(c, idot));
            }
            return jv(dk);
          }
          return jv(dk);
        }
        a = idot==null;
        if (!a) {
          b = idot._2;
          a = b==null;
          if (!a) {
            idov = idou-1;
            idot = jz(1, idov, new Tuple2_b(idot._1, b._2));
            return new Tuple2_b(b._1, idot);
          }
          return jv(dk);
        }
        return jv(dk);
      }
      a = idot==null;
      if (!a) {
        b = idot._2;
        a = b==null;
        if (!a) {
          idov = idov-1;
          idou = idou-1;
          b = jz(idov, idou, new Tuple2_b(b._1, b._2));
          return new Tuple2_b(idot._1, b);
        }
        return jv(dk);
      }
      return jv(dk);
    }
    /// <summary>
    /// Same order rule as jy, using jz.
    /// </summary>
    internal static Tuple2_b ka(Tuple2_f idqj, Tuple2_b idqi) {
      bool a = idqj==null;
      if (!a) {
        Tuple2_h b = idqj._1._2;
        idqi = ka(idqj._2, idqi);
        return jz(b._1, b._2, idqi);
      }
      return idqi;
    }
    internal static Tuple2_f kb(Fun idqu, Tuple2_f idqt, string idqs) {
      return kc(idqs, idqu, idqt);
    }
    /// <summary>
    /// Keeps, in order, the entries whose key passes iirh.a with the name; no match gives null.
    /// </summary>
    internal static Tuple2_f kc(string iiri, Fun iirh, Tuple2_f idqx) {
      bool a;
      Tuple2_f b;
      Tuple2_g c;
      while (true) {
        a = idqx==null;
        if (a) {
          goto L0;
        }
        b = idqx._2;
        c = idqx._1;
        a = iirh.a(iiri, c._1);
        if (a) {
          break;
        }
        idqx = b;
      }
      idqx = kc(iiri, iirh, b);
      return new Tuple2_f(c, idqx);
      L0: ;
      return null;
    }
    /// <summary>
    /// Joins texts, putting " -&gt; " after a text whose flag is false and " " after one whose flag
    /// is true. It stops when either list runs out, so the result always ends with a separator. An
    /// empty list on either side gives "".
    /// </summary>
    internal static string kd(Tuple2_w idsz, Tuple2_b idsy) {
      bool a = idsz==null;
      if (!a) {
        a = idsy==null;
        if (!a) {
          Tuple2_w b = idsz._2;
          string c = idsy._1;
          idsy = idsy._2;
          string d;
          if (!idsz._1) {
            c = c+" -> ";
            d = kd(b, idsy);
            c = c+d;
            return c;
          }
          c = c+" ";
          d = kd(b, idsy);
          c = c+d;
          return c;
        }
        return "";
      }
      return "";
    }
    /// <summary>
    /// Renders a sequence inline. An "rprime" node directly followed by an "rsub" node is swapped,
    /// so the subscript is always written before the prime. Everything else is rendered in order
    /// with no separator.
    /// </summary>
    internal static Tuple2_b ke(bool iirk, Tuple2_f iirj, bool iech, Tuple2_b iecg, bool iecf, Tuple2_e iece) {
      bool a;
      Data b;
      Con2_a c;
      Tuple2_e d;
      Tuple2_b e;
      while (true) {
        a = iece==null;
        if (a) {
          goto L2;
        }
        b = iece._1;
        if (b.con!=0) {
          goto L1;
        }
        c = (object)b as Con2_a;
        d = c._2;
        a = c._1.Equals((object)"rprime");
        if (!a) {
          e = hw(iirk, iirj, iech, iecg, iecf, b);
          iecg = ke(iirk, iirj, iech, iecg, iecf, iece._2);
          return hz(e, iecg);
        }
        iece = iece._2;
        a = iece==null;
        if (a) {
          goto L0;
        }
        Data f = iece._1;
        if (f.con!=0) {
          break;
        }
        c = (object)f as Con2_a;
        Tuple2_e g = c._2;
        a = c._1.Equals((object)"rsub");
        if (!a) {
          e = hw(iirk, iirj, iech, iecg, iecf, b);
          iecg = ke(iirk, iirj, iech, iecg, iecf, iece);
          return hz(e, iecg);
        }
        // After the swap the loop restarts on the rebuilt list: the rsub is rendered next and the
        // rprime follows it.
        bool h = iech;
        Tuple2_b i = iecg;
        bool j = iecf;
        iece = new Tuple2_e(new Con2_a("rsub", g, 0), new Tuple2_e(new Con2_a("rprime", d, 0), iece._2));
        iecf = j;
        iecg = i;
        iech = h;
      }
      e = hw(iirk, iirj, iech, iecg, iecf, b);
      iecg = ke(iirk, iirj, iech, iecg, iecf, iece);
      return hz(e, iecg);
      L0: ;
      e = hw(iirk, iirj, iech, iecg, iecf, b);
      iecg = ke(iirk, iirj, iech, iecg, iecf, null);
      return hz(e, iecg);
      L1: ;
      e = hw(iirk, iirj, iech, iecg, iecf, b);
      iecg = ke(iirk, iirj, iech, iecg, iecf, iece._2);
      return hz(e, iecg);
      L2: ;
      return null;
    }
    /// <summary>
    /// Writes each node after a single space: [a, b] gives " a b". An empty list gives null,
    /// meaning nothing.
    /// </summary>
    internal static Tuple2_b kf(bool iiyu, Tuple2_f iiyt, bool ifek, Tuple2_b ifej, bool ifei, Tuple2_e ifeh) {
      bool a = ifeh==null;
      if (!a) {
        Tuple2_b b = hw(iiyu, iiyt, ifek, ifej, ifei, ifeh._1);
        ifej = kf(iiyu, iiyt, ifek, ifej, ifei, ifeh._2);
        ifej = hz(b, ifej);
        return hz(dr, ifej);
      }
      return null;
    }
    /// <summary>
    /// Flattens pieces to one line: "\t" pieces are dropped and each "\n" piece becomes a space.
    /// Example: ["\n", "\t", "a", " ", "b"] gives " a b".
    /// </summary>
    internal static string kg(Tuple2_b ifdr) {
      while (true) {
        bool a = ifdr==null;
        if (a) {
          break;
        }
        string b = ifdr._1;
        a = b.Equals((object)"\t");
        if (!a) {
          a = b.Equals((object)"\n");
          if (!a) {
            string c = kg(ifdr._2);
            b = b+c;
            return b;
          }
          b = kg(ifdr._2);
          b = string.Concat(" ", b);
          return b;
        }
        ifdr = ifdr._2;
      }
      return "";
    }
    /// <summary>
    /// Keeps, in order, only the elements for which dg.j is false.
    /// </summary>
    internal static Tuple2_e kh(Tuple2_e ieyd) {
      bool c = true;
      while (true) {
        bool a = ieyd!=null;
        if (!a) {
          break;
        }
        Data b = ieyd._1;
        a = dg.j(b);
        if (a==c) {
          a = false;
        }
        else {
          a = true;
        }
        ieyd = ieyd._2;
        if (!a) {
          continue;
        }
        ieyd = kh(ieyd);
        return new Tuple2_e(b, ieyd);
      }
      return null;
    }
    /// <summary>
    /// The binder entry of a top-level meta-bind: its three children, each rendered by gx.m and
    /// joined, give the name and the two positions read by jd. Any other node gives null; a
    /// meta-bind of another shape, or a position that is not a number, throws gy.
    /// </summary>
    internal static Tuple2_f ki(Data iffa) {
      if (iffa.con!=0) {
        return null;
      }
      Con2_a a = (object)iffa as Con2_a;
      bool b = hq(a._1).Equals((object)"meta-bind");
      if (!b) {
        return null;
      }
      Tuple2_e c = a._2;
      b = c!=null && c._2!=null && c._2._2!=null && c._2._2._2==null;
      if (b) {
        string d = ji(gx.m(c._1));
        Tuple1_c e = jd(ji(gx.m(c._2._1)));
        Tuple1_c f = jd(ji(gx.m(c._2._2._1)));
        if (e!=null && f!=null) {
          return new Tuple2_f(new Tuple2_g(d, new Tuple2_h(e._1, f._1)), null);
        }
      }
      cc = " at Globals.ki";
      throw gy;
    }
    /// <summary>
    /// Concatenates the ki result for every element, in order.
    /// </summary>
    internal static Tuple2_f kj(Tuple2_e iffc) {
      Tuple2_v a = kk(iffc);
      return il(a);
    }
    internal static Tuple2_v kk(Tuple2_e ifff) {
      bool a = ifff==null;
      if (!a) {
        Tuple2_f b = ki(ifff._1);
        Tuple2_v c = kk(ifff._2);
        return new Tuple2_v(b, c);
      }
      return null;
    }
    /// <summary>
    /// Pairs option strings: ["-o", "out", "-v"] gives [("-o", "out"), ("-v", null)]. A dash
    /// followed by another dash-string gets no value. A list that starts with a non-dash string
    /// ends through iiyz.n(). Every string must be non-empty, because its first character is read.
    /// </summary>
    internal static Tuple2_i km(Fun iiyz, Tuple2_b ifky) {
      bool a = ifky==null;
      if (!a) {
        Tuple2_b b = ifky._2;
        a = b==null;
        string c;
        char d;
        if (!a) {
          c = ifky._1;
          d = c[0];
          a = d=='-';
          if ((a ? 1 : 0)==1) {
            a = false;
          }
          else {
            a = true;
          }
          if (!a) {
            string e = b._1;
            ifky = b._2;
            d = e[0];
            a = d=='-';
            Tuple2_i f;
            if (!a) {
              f = km(iiyz, ifky);
              return new Tuple2_i(new Tuple2_j(c, e), f);
            }
            f = km(iiyz, new Tuple2_b(e, ifky));
            return new Tuple2_i(new Tuple2_j(c, null), f);
          }
          return iiyz.n();
        }
        c = ifky._1;
        d = c[0];
        a = d=='-';
        if (!a) {
          return iiyz.n();
        }
        return new Tuple2_i(new Tuple2_j(c, null), null);
      }
      return null;
    }
    /// <summary>
    /// Splits strings by first character code, with "" counting as 0, into (matching, rest), both
    /// in input order. Example: code 'a' on ["ab", "c", "ax"] gives (["ab", "ax"], ["c"]).
    /// </summary>
    internal static Tuple2_m kn(int iiza, Tuple2_b ifpc) {
      bool a = ifpc==null;
      if (!a) {
        string b = ifpc._1;
        a = b.Equals((object)"");
        int c;
        Tuple2_m d;
        Tuple2_b e;
        if (!a) {
          char f = b[0];
          c = f;
        }
        else {
          c = 0;
        }
        a = c==iiza;
        d = kn(iiza, ifpc._2);
        ifpc = d._2;
        e = d._1;
        if (!a) {
          return new Tuple2_m(e, new Tuple2_b(b, ifpc));
        }
        return new Tuple2_m(new Tuple2_b(b, e), ifpc);
      }
      return new Tuple2_m(null, null);
    }
    /// <summary>
    /// Pairs consecutive fields through the two closures; an odd last field goes through ifqx
    /// alone.
    /// </summary>
    internal static Tuple2_e ko(Fun ifqx, Fun ifqw, Tuple2_n ifqv) {
      bool a = ifqv==null;
      if (!a) {
        Tuple2_n b = ifqv._2;
        a = b==null;
        Data c;
        if (!a) {
          c = ifqx.o(ifqv._1);
          Data d = ifqw.o(b._1);
          Tuple2_e e = ko(ifqx, ifqw, b._2);
          return new Tuple2_e(c, new Tuple2_e(d, e));
        }
        c = ifqx.o(ifqv._1);
        return new Tuple2_e(c, null);
      }
      return null;
    }
    /// <summary>
    /// Splits every raw text token (con 5) of a line into tokens; all other tokens pass through
    /// unchanged. Kinds produced: symbol Con1_b con 2, word Con1_b con 7, integer Con1_c con 4,
    /// real Con1_d con 6, space hc, tab hd, and escaped raw text Con3_a con 5. iizc is the symbol
    /// table that jq consults.
    /// </summary>
    internal static Tuple2_e kp(Tuple2_b[] iizc, Tuple2_e ifrr) {
      bool mn = true;
      double mo = 0d;
      bool a = ifrr==null;
      if (!a) {
        Data b = ifrr._1;
        if (b.con==5) {
          Con3_a c = (object)b as Con3_a;
          ifrr = ifrr._2;
          Tuple2_e d;
          Tuple3_a e = new Tuple3_a(c._1, c._2, c._3);
          d = null;
          Tuple2_d f;
          Tuple3_a g;
          char h;
          string i;
          int j;
          Tuple2_z k;
          string l;
          Tuple2_y m;
          Tuple2_aa n;
          Tuple2_ab o;
          Tuple2_ac s;
          double @as;
          Tuple3_a by;
          int @do;
          Tuple2_ac @if;
          double @in;
          Fun @is;
          double lj, lk;
          int ll;
          char lm;
          while (true) {
            f = ck.e(e);
            a = f==null;
            if (a) {
              goto L12;
            }
            g = f._2;
            h = f._1;
            // A '-' starts a number only when a digit follows it. Otherwise it is treated as a
            // symbol.
            a = h=='-';
            if (!a) {
              a = false;
            }
            else {
              f = ck.e(g);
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
            // Letters start words. Printable ASCII that is neither whitespace nor a letter or
            // digit starts a symbol. Everything else becomes a space, a tab or escaped text.
            if (!a) {
              a = id(h);
              if (!a) {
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
                  a = ie(h);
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
                  a = hx(h);
                  if (a==mn) {
                    a = false;
                  }
                  else {
                    a = true;
                  }
                }
                if (!a) {
                  a = h==' ';
                  if (!a) {
                    a = h=='\t';
                    if (!a) {
                      char lo = h;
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
                        // Control characters below 32 use caret form (code 1 becomes "\^A"). Codes
                        // 127 and above become a backslash followed by the decimal code (200
                        // becomes "\200").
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
                            i = jc(h);
                            i = string.Concat("\\", i);
                          }
                        }
                        else {
                          j = h+64;
                          h = ig(j);
                          i = char.ToString(h);
                          i = string.Concat("\\^", i);
                        }
                      }
                      e = je(i, 0, null);
                      Tuple2_e lp = new Tuple2_e(new Con3_a(e._1, e._2, e._3, 5), d);
                      e = g;
                      d = lp;
                    }
                    else {
                      Tuple2_e lq = new Tuple2_e(hd, d);
                      e = g;
                      d = lq;
                    }
                  }
                  else {
                    Tuple2_e lr = new Tuple2_e(hc, d);
                    e = g;
                    d = lr;
                  }
                }
                else {
                  // Longest match against the symbol table. Characters are appended
                  // unconditionally until the text is a table entry, and after that only while the
                  // longer text is still an entry. For example, with "<" and "</" in the table,
                  // "</a" yields "</" and leaves "a" unread.
                  i = char.ToString(h);
                  string ls = i;
                  e = g;
                  i = ls;
                  while (true) {
                    f = ck.e(e);
                    a = f==null;
                    if (a) {
                      goto L0;
                    }
                    g = f._2;
                    h = f._1;
                    // While the text is not yet an entry, the next character is taken whatever it
                    // is, even a letter or a space.
                    a = jq(iizc, i);
                    if (!a) {
                      l = char.ToString(h);
                      i = i+l;
                      string lt = i;
                      e = g;
                      i = lt;
                    }
                    else {
                      l = char.ToString(h);
                      l = string.Concat(i, l);
                      a = jq(iizc, l);
                      if (a!=mn) {
                        break;
                      }
                      l = char.ToString(h);
                      i = i+l;
                      string lu = i;
                      e = g;
                      i = lu;
                    }
                  }
                  // The break leaves e before the character that did not extend the match, so that
                  // character starts the next token.
                  k = new Tuple2_z(new Con1_b(i, 2), e);
                  goto L1;
                  L0: ;
                  // At the end of the text, an accumulated string that never became a table entry
                  // is kept as raw text instead of a symbol.
                  a = jq(iizc, i);
                  if (!a) {
                    g = je(i, 0, null);
                    k = new Tuple2_z(new Con3_a(g._1, g._2, g._3, 5), e);
                  }
                  else {
                    k = new Tuple2_z(new Con1_b(i, 2), e);
                  }
                  L1: ;
                  Tuple2_e lv = new Tuple2_e(k._1, d);
                  e = k._2;
                  d = lv;
                }
              }
              else {
                // The word runs for as long as cz.f holds. A word that is itself a table entry
                // becomes a symbol token rather than a word.
                m = jf(cz, e);
                e = m._1;
                g = m._2;
                i = e._1.Substring(e._2, e._3);
                a = jq(iizc, i);
                if (!a) {
                  Tuple2_e lw = new Tuple2_e(new Con1_b(i, 7), d);
                  e = g;
                  d = lw;
                }
                else {
                  Tuple2_e lx = new Tuple2_e(new Con1_b(i, 2), d);
                  e = g;
                  d = lx;
                }
              }
            }
            else {
              // Same integer reader as jd, written out over ck.e: whitespace skipped, then an
              // optional '+', '~' or '-', then decimal digits.
              Tuple3_a mp = e;
              @is = ck;
              while (true) {
                f = @is.e(e);
                a = f==null;
                if (a) {
                  break;
                }
                h = f._1;
                char ly = h;
                if (h=='+') {
                  n = new Tuple2_aa(false, f._2);
                  goto L2;
                }
                if (ly=='~') {
                  n = new Tuple2_aa(true, f._2);
                  goto L2;
                }
                if (ly=='-') {
                  n = new Tuple2_aa(true, f._2);
                  goto L2;
                }
                a = ie(h);
                if (!a) {
                  n = new Tuple2_aa(false, e);
                  goto L2;
                }
                Fun lz = @is;
                e = f._2;
                @is = lz;
              }
              n = new Tuple2_aa(false, e);
              L2: ;
              f = ck.e(n._2);
              a = f==null;
              if (!a) {
                j = jb(f._1, 0);
                a = j<0;
                if (!a) {
                  e = f._2;
                  if (!n._1) {
                    while (true) {
                      f = ck.e(e);
                      a = f==null;
                      if (a) {
                        goto L4;
                      }
                      @do = jb(f._1, 0);
                      a = @do<0;
                      if (a) {
                        goto L3;
                      }
                      // Checked before multiplying: 214748364 × 10 + 9 is the largest value that
                      // can still be formed. Of the values it allows, 2147483648 and 2147483649
                      // wrap negative, and the j<0 checks below catch them.
                      a = j>214748364;
                      if (a) {
                        break;
                      }
                      j = j * 10;
                      j = j + @do;
                      int ma = j;
                      e = f._2;
                      j = ma;
                    }
                    cc = " at Utils_:350.28-50";
                    throw ci;
                    L3: ;
                    a = j<0;
                    if (!a) {
                      o = new Tuple2_ab(j, e);
                      goto L7;
                    }
                    cc = " at Utils_:336.53-75";
                    throw ci;
                    L4: ;
                    a = j<0;
                    if (!a) {
                      o = new Tuple2_ab(j, e);
                    }
                    else {
                      cc = " at Utils_:336.53-75";
                      throw ci;
                    }
                  }
                  else {
                    // Negative numbers accumulate downward, so "-2147483648" fits. Anything lower
                    // wraps positive and the j>0 checks throw.
                    j = -j;
                    while (true) {
                      f = ck.e(e);
                      a = f==null;
                      if (a) {
                        goto L6;
                      }
                      @do = jb(f._1, 0);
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
                      int mb = j;
                      e = f._2;
                      j = mb;
                    }
                    cc = " at Utils_:375.28-50";
                    throw ci;
                    L5: ;
                    a = j>0;
                    if (!a) {
                      o = new Tuple2_ab(j, e);
                      goto L7;
                    }
                    cc = " at Utils_:361.53-75";
                    throw ci;
                    L6: ;
                    a = j>0;
                    if (!a) {
                      o = new Tuple2_ab(j, e);
                    }
                    else {
                      cc = " at Utils_:361.53-75";
                      throw ci;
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
              // A null result here leaves the outer loop and throws ha ("Incorrect number").
              a = o==null;
              if (a) {
                break;
              }
              e = o._2;
              j = e._3;
              string mc = e._1;
              int md = e._2;
              ll = j;
              @do = md;
              i = mc;
              while (true) {
                g = new Tuple3_a(i, @do, ll);
                f = ck.e(g);
                a = f==null;
                if (a) {
                  break;
                }
                a = ie(f._1);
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
              // kq reads the sign. "infinity" is tried before "inf" so that the longer spelling is
              // consumed whole; in the other order "infinity" would match "inf" and leave "inity".
              // kr folds only uppercase ASCII, so these words must stay lowercase.
              s = kq(ck, mp);
              g = s._2;
              @as = s._1;
              by = je("infinity", 0, null);
              by = kr(by._1, by._2, by._3, ck, g);
              a = by==null;
              if (!a) {
                @as = @as*double.PositiveInfinity;
                s = new Tuple2_ac(@as, by);
              }
              else {
                by = je("inf", 0, null);
                by = kr(by._1, by._2, by._3, ck, g);
                a = by==null;
                if (!a) {
                  @as = @as*double.PositiveInfinity;
                  s = new Tuple2_ac(@as, by);
                }
                else {
                  by = je("nan", 0, null);
                  by = kr(by._1, by._2, by._3, ck, g);
                  a = by==null;
                  if (!a) {
                    // mo is 0, and 0 × positive infinity is NaN, so "nan" yields a NaN whatever
                    // its sign.
                    @as = mo*double.PositiveInfinity;
                    s = new Tuple2_ac(@as, by);
                  }
                  else {
                    f = ck.e(g);
                    a = f==null;
                    if (!a) {
                      h = f._1;
                      // A leading '.' reads a fraction with no integer part; a leading digit reads
                      // digits up to an optional '.' fraction.
                      if (h=='.') {
                        s = ks(ck, f._2);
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
                            Fun mg = ck;
                            Tuple3_a mh = g;
                            @in = 0d;
                            g = mh;
                            @is = mg;
                            while (true) {
                              f = @is.e(g);
                              a = f==null;
                              if (a) {
                                break;
                              }
                              h = f._1;
                              if (h=='.') {
                                s = ks(@is, f._2);
                                a = s==null;
                                if (!a) {
                                  @in = @in+s._1;
                                  s = new Tuple2_ac(@in, s._2);
                                  goto L8;
                                }
                                s = new Tuple2_ac(@in, g);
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
                                s = new Tuple2_ac(@in, g);
                                goto L8;
                              }
                              // Digits accumulate as a double, so long digit runs lose precision
                              // instead of overflowing.
                              @in = 10d*@in;
                              lj = h;
                              lk = 48;
                              lj = lj-lk;
                              @in = @in+lj;
                              Fun mi = @is;
                              g = f._2;
                              @is = mi;
                            }
                            s = new Tuple2_ac(@in, g);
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
                      f = ck.e(g);
                      a = f==null;
                      if (!a) {
                        char mj = f._1;
                        // An exponent needs 'e' or 'E' followed by a signed digit run. When kt
                        // returns null the letter is not consumed and no exponent applies.
                        if (mj=='e') {
                          @if = kt(ck, f._2);
                        }
                        else if (mj=='E') {
                          @if = kt(ck, f._2);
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
                        // of these and throws hb.
                        a = @in<0d;
                        if (!a) {
                          a = @in==0d;
                          if (!a) {
                            a = @in>0d;
                            if (!a) {
                              cc = " at Real:262.15-39";
                              throw hb;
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
                        // A zero mantissa returns 0 directly. Otherwise a value like 0e400 would
                        // compute 0 × Pow(10, 400), which is 0 × infinity, which is NaN.
                        if (!a) {
                          @as = @as*@in;
                          @in = System.Math.Pow(10d, @if._1);
                          @as = @as*@in;
                          s = new Tuple2_ac(@as, g);
                        }
                        else {
                          s = new Tuple2_ac(0d, g);
                        }
                      }
                      else {
                        @as = @as*@in;
                        s = new Tuple2_ac(@as, g);
                      }
                    }
                    else {
                      s = null;
                    }
                  }
                }
              }
              @do = o._1;
              a = s!=null;
              if (!a) {
                d = new Tuple2_e(new Con1_c(@do, 4), d);
              }
              else {
                g = s._2;
                // The token stays an integer when the real reader fails, or when it stops with the
                // same remaining length as after the integer digits. Only a reader that consumes
                // more moves e past its text.
                a = g._3==j;
                if (!a) {
                  a = true;
                }
                else {
                  a = false;
                }
                if (!a) {
                  d = new Tuple2_e(new Con1_c(@do, 4), d);
                }
                else {
                  Tuple2_e mk = new Tuple2_e(new Con1_d(s._1, 6), d);
                  e = g;
                  d = mk;
                }
              }
            }
          }
          cc = " at Util:139.20-34";
          throw ha;
          L12: ;
          // Tokens were collected newest first. Reversing restores text order before the lexed
          // rest of the line is appended.
          Tuple2_e ml = d;
          Tuple2_e ln = null;
          d = ml;
          while (true) {
            a = d==null;
            if (a) {
              break;
            }
            Tuple2_e mm = d._2;
            ln = new Tuple2_e(d._1, ln);
            d = mm;
          }
          // Non-raw tokens are kept in place, so the token order matches the input.
          ifrr = kp(iizc, ifrr);
          return ii(ln, ifrr);
        }
        ifrr = kp(iizc, ifrr._2);
        return new Tuple2_e(b, ifrr);
      }
      return null;
    }
    /// <summary>
    /// Reads a sign without requiring one. '-' and '~' give -1 and '+' gives 1, each consuming the
    /// character. Anything else gives 1 and consumes nothing.
    /// </summary>
    internal static Tuple2_ac kq(Fun ifwc, Tuple3_a ifwb) {
      Tuple2_d a = ifwc.e(ifwb);
      bool b = a==null;
      if (!b) {
        char d = a._1;
        double c;
        if (d=='-') {
          c = 0d-1d;
          return new Tuple2_ac(c, a._2);
        }
        if (d=='+') {
          return new Tuple2_ac(1d, a._2);
        }
        if (d=='~') {
          c = 0d-1d;
          return new Tuple2_ac(c, a._2);
        }
        return new Tuple2_ac(1d, ifwb);
      }
      return new Tuple2_ac(1d, ifwb);
    }
    /// <summary>
    /// Case-insensitive prefix match: only uppercase ASCII input is folded, so the word must be
    /// lowercase. It returns the slice after the match, or null on a mismatch or when the input
    /// ends first.
    /// </summary>
    internal static Tuple3_a kr(string ifwq, int ifwp, int ifwo, Fun ifwn, Tuple3_a ifwm) {
      while (true) {
        bool a = ifwo==0;
        if (a) {
          goto L1;
        }
        Tuple2_d b = ifwn.e(ifwm);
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
        a = 0<ifwo;
        if (!a) {
          a = true;
        }
        else {
          a = false;
        }
        if (a) {
          break;
        }
        d = 0+ifwp;
        char e = ifwq[d];
        a = c==e;
        if (!a) {
          return null;
        }
        ifwm = b._2;
        a = 1>ifwo;
        if (!a) {
          ifwp = ifwp + 1;
          ifwo = ifwo - 1;
        }
        else {
          ifwp = ifwp + ifwo;
          string f = ifwq;
          int g = ifwp;
          ifwo = 0;
          ifwp = g;
          ifwq = f;
        }
      }
      cc = " at Substring_:247.31-46";
      throw cj;
      L0: ;
      return null;
      L1: ;
      return ifwm;
    }
    /// <summary>
    /// Fraction digits after '.': at least one digit is required, otherwise null. Each digit is
    /// scaled by a further factor of 0.1, so ".25" gives 0.2 + 0.05 = 0.25.
    /// </summary>
    internal static Tuple2_ac ks(Fun ifxy, Tuple3_a ifxx) {
      Tuple2_d a = ifxy.e(ifxx);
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
        Fun i = ifxy;
        Tuple3_a j = ifxx;
        double k = 0d;
        Tuple2_ac d;
        double e;
        double f = 0.1;
        e = k;
        ifxx = j;
        ifxy = i;
        while (true) {
          a = ifxy.e(ifxx);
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
            d = new Tuple2_ac(e, ifxx);
            goto L0;
          }
          double g = c;
          double h = 48;
          g = g-h;
          g = f * g;
          e = e+g;
          f = f/10d;
          Fun l = ifxy;
          ifxx = a._2;
          ifxy = l;
        }
        d = new Tuple2_ac(e, ifxx);
        L0: ;
        return d;
      }
      return null;
    }
    /// <summary>
    /// Exponent digits after an optional sign; at least one digit is required, otherwise null.
    /// Example: "-3" gives -3.
    /// </summary>
    internal static Tuple2_ac kt(Fun ifzk, Tuple3_a ifzj) {
      Tuple2_ac a = kq(ifzk, ifzj);
      ifzj = a._2;
      Tuple2_d b = ifzk.e(ifzj);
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
        Fun i = ifzk;
        Tuple3_a j = ifzj;
        Tuple2_ac e;
        double f = 0d;
        ifzj = j;
        ifzk = i;
        while (true) {
          b = ifzk.e(ifzj);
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
            e = new Tuple2_ac(f, ifzj);
            goto L0;
          }
          f = 10d*f;
          double g = d;
          double h = 48;
          g = g-h;
          f = f+g;
          Fun k = ifzk;
          ifzj = b._2;
          ifzk = k;
        }
        e = new Tuple2_ac(f, ifzj);
        L0: ;
        f = a._1*e._1;
        return new Tuple2_ac(f, e._2);
      }
      return null;
    }
    /// <summary>
    /// Turns each string into a whole-string slice with one space appended.
    /// </summary>
    internal static Tuple2_n ku(Tuple2_b igkf) {
      bool a = igkf==null;
      if (!a) {
        string b = igkf._1+" ";
        Tuple3_a c = je(b, 0, null);
        Tuple2_n d = ku(igkf._2);
        return new Tuple2_n(c, d);
      }
      return null;
    }
    /// <summary>
    /// Turns each text chunk of iglj into line-tagged tokens: split with jh, parity check, ko, kp,
    /// then kw with the chunk's line number. After the last chunk, one end token he is appended,
    /// carrying the number of entries in iizd.
    /// </summary>
    internal static Tuple2_q kv(Tuple2_b[] iize, Tuple2_o iizd, Tuple2_o iglj) {
      bool a = iglj==null;
      Tuple2_p b;
      int c;
      if (!a) {
        b = iglj._1;
        c = b._2;
        iglj = iglj._2;
        Clos_ak d = new Clos_ak();
        Tuple2_n e = jh(d, b._1);
        Tuple1_c f = new Tuple1_c(c);
        Tuple2_n o = e;
        Tuple2_n g;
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
        // The field count from jh is one more than the number of stop characters. An odd count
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
        Tuple2_e j;
        Tuple2_q k, l;
        if (!a) {
          Clos_a m = new Clos_a();
          Clos_g n = new Clos_g();
          // Fields alternate between the two closures: positions 0, 2, 4 go through Clos_a.o and
          // positions 1, 3, 5 through Clos_g.o.
          j = ko(m, n, e);
        }
        else {
          j = jr("unclosed string", f);
        }
        j = kp(iize, j);
        k = kw(c, j);
        l = kv(iize, iizd, iglj);
        return ih(k, l);
      }
      Tuple2_o s = iizd;
      c = 0;
      iizd = s;
      while (true) {
        a = iizd==null;
        if (a) {
          break;
        }
        c = c + 1;
        iizd = iizd._2;
      }
      return new Tuple2_q(new Tuple2_r(he, c), null);
    }
    /// <summary>
    /// Tags every token with the same line number.
    /// </summary>
    internal static Tuple2_q kw(int iizg, Tuple2_e igmm) {
      bool a = igmm==null;
      if (!a) {
        Tuple2_q b = kw(iizg, igmm._2);
        return new Tuple2_q(new Tuple2_r(igmm._1, iizg), b);
      }
      return null;
    }
    /// <summary>
    /// Drops tab and space tokens (con 0 and 1) and keeps everything else in order.
    /// </summary>
    internal static Tuple2_q kx(Tuple2_q igny) {
      bool a;
      Tuple2_r b;
      while (true) {
        a = igny==null;
        if (a) {
          goto L0;
        }
        b = igny._1;
        int c = b._1.con;
        if (c==1) {
          igny = igny._2;
        }
        else {
          if (c!=0) {
            break;
          }
          igny = igny._2;
        }
      }
      igny = kx(igny._2);
      return new Tuple2_q(b, igny);
      L0: ;
      return null;
    }
    /// <summary>
    /// Builds a tag name from the texts of all tokens up to a "|" or "&gt;" symbol, which is left
    /// unread. Example: tokens "meta", "-", "decl" then "|" give "meta-decl". The end of input
    /// exits with "EOF while parsing a tag".
    /// </summary>
    internal static Tuple2_ad ky(Tuple2_q igpp) {
      bool a = igpp==null;
      Data b;
      Con1_b c;
      string d;
      if (!a) {
        b = igpp._1._1;
        Tuple2_ad e;
        if (b.con==2) {
          c = (object)b as Con1_b;
          d = c._1;
          a = d.Equals((object)"|");
          if (!a) {
            a = d.Equals((object)">");
            if (!a) {
              e = ky(igpp._2);
              d = ju(b);
              d = d+e._1;
              return new Tuple2_ad(d, e._2);
            }
            return new Tuple2_ad("", igpp);
          }
          return new Tuple2_ad("", igpp);
        }
        e = ky(igpp._2);
        d = ju(b);
        d = d+e._1;
        return new Tuple2_ad(d, e._2);
      }
      d = string.Concat("Error : ", "EOF while parsing a tag");
      hr(cq, d);
      hr(cq, cr);
      a = cy._1;
      if (!a) {
        cy._1 = true;
        Clos_ak f = new Clos_ak();
        Tuple2_a g = cx._1;
        hv(f, g);
        System.Environment.Exit(1);
        while (true) {
        }
      }
      cc = " at OS:552.22-55";
      throw da;
    }
    /// <summary>
    /// Reads "| child | child ... &gt;". Each child is a group read by la, and the "&gt;" is
    /// consumed. Any other token reports "parseSimple" with that token's line.
    /// </summary>
    internal static Tuple2_t kz(Tuple2_q ihdo) {
      bool a = ihdo==null;
      if (!a) {
        Tuple2_r b = ihdo._1;
        Data c = b._1;
        if (c.con==2) {
          Con1_b d = (object)c as Con1_b;
          string e = d._1;
          a = e.Equals((object)">");
          if (!a) {
            a = e.Equals((object)"|");
            if (!a) {
              return jt("parseSimple", new Tuple1_c(b._2));
            }
            Tuple2_ae f = la(ihdo._2);
            Tuple2_t g = kz(f._2);
            return new Tuple2_t(new Tuple2_e(f._1, g._1), g._2);
          }
          return new Tuple2_t(null, ihdo._2);
        }
        return jt("parseSimple", new Tuple1_c(b._2));
      }
      return jt("EOF in parseSimple", null);
    }
    /// <summary>
    /// Wraps a node sequence as a group (Con1_a, con 2); every tag child is such a group.
    /// </summary>
    internal static Tuple2_ae la(Tuple2_q igse) {
      Tuple2_t a = ld(igse);
      return new Tuple2_ae(new Con1_a(a._1, 2), a._2);
    }
    /// <summary>
    /// Reads one node. "&lt;name|a|b&gt;" becomes Con2_a with group children. "&lt;\name ... &gt;"
    /// opens a complex node, closed by lc. "\&lt;word\&gt;" sequences become escape leaves. "-"
    /// followed by "\&lt;gtr\&gt;" becomes "-&gt;". Every other token becomes a text leaf holding
    /// its ju text. The end of input exits with "EOF while expecting a node".
    /// </summary>
    internal static Tuple2_ae lb(Tuple2_q igta) {
      bool a = igta==null;
      Data b;
      Con1_b c;
      string d;
      if (!a) {
        b = igta._1._1;
        if (b.con==2) {
          c = (object)b as Con1_b;
          d = c._1;
          a = d.Equals((object)"<");
          Tuple2_ad e;
          Tuple2_t f;
          if (!a) {
            a = d.Equals((object)"\\<");
            Tuple2_ae g;
            Tuple2_t h;
            Tuple2_e i;
            Data j;
            Tuple2_q k;
            if (!a) {
              a = d.Equals((object)"-");
              if (!a) {
                // Complex node: simple children, then the group that follows, then whatever lc
                // collects. The children are in that order.
                a = d.Equals((object)"<\\");
                if (!a) {
                  d = ju(b);
                  return new Tuple2_ae(new Con1_b(d, 1), igta._2);
                }
                e = ky(igta._2);
                f = kz(e._2);
                g = la(f._2);
                h = lc(g._2);
                i = ii(new Tuple2_e(g._1, null), h._1);
                i = ii(f._1, i);
                return new Tuple2_ae(new Con2_a(e._1, i, 0), h._2);
              }
              // Only the full "-" "\<" "gtr" "\>" sequence gives the "->" leaf (hm); anything
              // shorter leaves a plain "-".
              igta = igta._2;
              a = igta==null;
              if (!a) {
                j = igta._1._1;
                if (j.con==2) {
                  c = (object)j as Con1_b;
                  a = c._1.Equals((object)"\\<");
                  if (!a) {
                    d = ju(b);
                    return new Tuple2_ae(new Con1_b(d, 1), igta);
                  }
                  k = igta._2;
                  a = k==null;
                  if (!a) {
                    j = k._1._1;
                    if (j.con==7) {
                      c = (object)j as Con1_b;
                      a = c._1.Equals((object)"gtr");
                      if (!a) {
                        d = ju(b);
                        return new Tuple2_ae(new Con1_b(d, 1), igta);
                      }
                      k = k._2;
                      a = k==null;
                      if (!a) {
                        j = k._1._1;
                        if (j.con==2) {
                          c = (object)j as Con1_b;
                          a = c._1.Equals((object)"\\>");
                          if (!a) {
                            d = ju(b);
                            return new Tuple2_ae(new Con1_b(d, 1), igta);
                          }
                          return new Tuple2_ae(hm, k._2);
                        }
                        d = ju(b);
                        return new Tuple2_ae(new Con1_b(d, 1), igta);
                      }
                      d = ju(b);
                      return new Tuple2_ae(new Con1_b(d, 1), igta);
                    }
                    d = ju(b);
                    return new Tuple2_ae(new Con1_b(d, 1), igta);
                  }
                  d = ju(b);
                  return new Tuple2_ae(new Con1_b(d, 1), igta);
                }
                d = ju(b);
                return new Tuple2_ae(new Con1_b(d, 1), igta);
              }
              d = ju(b);
              return new Tuple2_ae(new Con1_b(d, 1), null);
            }
            // An escape that does not match its expected shape falls back to the "\<" token's own
            // text. Only that token is consumed, so the following tokens are read again as
            // ordinary nodes.
            igta = igta._2;
            a = igta==null;
            if (!a) {
              j = igta._1._1;
              if (j.con==7) {
                c = (object)j as Con1_b;
                d = c._1;
                a = d.Equals((object)"less");
                if (!a) {
                  a = d.Equals((object)"cdummy");
                  if (!a) {
                    a = d.Equals((object)"ast");
                    if (!a) {
                      a = d.Equals((object)"bbb");
                      if (!a) {
                        a = d.Equals((object)"b");
                        if (!a) {
                          a = d.Equals((object)"cal");
                          if (!a) {
                            // Any other word w in "\<w\>" gives the leaf w itself.
                            k = igta._2;
                            a = k==null;
                            if (!a) {
                              j = k._1._1;
                              if (j.con==2) {
                                c = (object)j as Con1_b;
                                a = c._1.Equals((object)"\\>");
                                if (!a) {
                                  d = ju(b);
                                  return new Tuple2_ae(new Con1_b(d, 1), igta);
                                }
                                return new Tuple2_ae(new Con1_b(d, 1), k._2);
                              }
                              d = ju(b);
                              return new Tuple2_ae(new Con1_b(d, 1), igta);
                            }
                            d = ju(b);
                            return new Tuple2_ae(new Con1_b(d, 1), igta);
                          }
                          k = igta._2;
                          a = k==null;
                          if (!a) {
                            j = k._1._1;
                            if (j.con==2) {
                              c = (object)j as Con1_b;
                              d = c._1;
                              a = d.Equals((object)"-");
                              if (!a) {
                                a = d.Equals((object)"\\>");
                                if (!a) {
                                  d = ju(b);
                                  return new Tuple2_ae(new Con1_b(d, 1), igta);
                                }
                                return new Tuple2_ae(hl, k._2);
                              }
                              k = k._2;
                              a = k==null;
                              if (!a) {
                                j = k._1._1;
                                if (j.con==7) {
                                  c = (object)j as Con1_b;
                                  d = c._1;
                                  k = k._2;
                                  a = k==null;
                                  if (!a) {
                                    j = k._1._1;
                                    if (j.con==2) {
                                      c = (object)j as Con1_b;
                                      a = c._1.Equals((object)"\\>");
                                      if (!a) {
                                        d = ju(b);
                                        return new Tuple2_ae(new Con1_b(d, 1), igta);
                                      }
                                      d = string.Concat("Cal_", d);
                                      return new Tuple2_ae(new Con1_b(d, 1), k._2);
                                    }
                                    d = ju(b);
                                    return new Tuple2_ae(new Con1_b(d, 1), igta);
                                  }
                                  d = ju(b);
                                  return new Tuple2_ae(new Con1_b(d, 1), igta);
                                }
                                d = ju(b);
                                return new Tuple2_ae(new Con1_b(d, 1), igta);
                              }
                              d = ju(b);
                              return new Tuple2_ae(new Con1_b(d, 1), igta);
                            }
                            d = ju(b);
                            return new Tuple2_ae(new Con1_b(d, 1), igta);
                          }
                          d = ju(b);
                          return new Tuple2_ae(new Con1_b(d, 1), igta);
                        }
                        // For bbb, b and cal, "\<x\>" gives a fixed leaf, while "\<x-word\>" gives
                        // "BBB_word", "B_word" or "Cal_word".
                        k = igta._2;
                        a = k==null;
                        if (!a) {
                          j = k._1._1;
                          if (j.con==2) {
                            c = (object)j as Con1_b;
                            d = c._1;
                            a = d.Equals((object)"-");
                            if (!a) {
                              a = d.Equals((object)"\\>");
                              if (!a) {
                                d = ju(b);
                                return new Tuple2_ae(new Con1_b(d, 1), igta);
                              }
                              return new Tuple2_ae(hk, k._2);
                            }
                            k = k._2;
                            a = k==null;
                            if (!a) {
                              j = k._1._1;
                              if (j.con==7) {
                                c = (object)j as Con1_b;
                                d = c._1;
                                k = k._2;
                                a = k==null;
                                if (!a) {
                                  j = k._1._1;
                                  if (j.con==2) {
                                    c = (object)j as Con1_b;
                                    a = c._1.Equals((object)"\\>");
                                    if (!a) {
                                      d = ju(b);
                                      return new Tuple2_ae(new Con1_b(d, 1), igta);
                                    }
                                    d = string.Concat("B_", d);
                                    return new Tuple2_ae(new Con1_b(d, 1), k._2);
                                  }
                                  d = ju(b);
                                  return new Tuple2_ae(new Con1_b(d, 1), igta);
                                }
                                d = ju(b);
                                return new Tuple2_ae(new Con1_b(d, 1), igta);
                              }
                              d = ju(b);
                              return new Tuple2_ae(new Con1_b(d, 1), igta);
                            }
                            d = ju(b);
                            return new Tuple2_ae(new Con1_b(d, 1), igta);
                          }
                          d = ju(b);
                          return new Tuple2_ae(new Con1_b(d, 1), igta);
                        }
                        d = ju(b);
                        return new Tuple2_ae(new Con1_b(d, 1), igta);
                      }
                      k = igta._2;
                      a = k==null;
                      if (!a) {
                        j = k._1._1;
                        if (j.con==2) {
                          c = (object)j as Con1_b;
                          d = c._1;
                          a = d.Equals((object)"-");
                          if (!a) {
                            a = d.Equals((object)"\\>");
                            if (!a) {
                              d = ju(b);
                              return new Tuple2_ae(new Con1_b(d, 1), igta);
                            }
                            return new Tuple2_ae(hj, k._2);
                          }
                          k = k._2;
                          a = k==null;
                          if (!a) {
                            j = k._1._1;
                            if (j.con==7) {
                              c = (object)j as Con1_b;
                              d = c._1;
                              k = k._2;
                              a = k==null;
                              if (!a) {
                                j = k._1._1;
                                if (j.con==2) {
                                  c = (object)j as Con1_b;
                                  a = c._1.Equals((object)"\\>");
                                  if (!a) {
                                    d = ju(b);
                                    return new Tuple2_ae(new Con1_b(d, 1), igta);
                                  }
                                  d = string.Concat("BBB_", d);
                                  return new Tuple2_ae(new Con1_b(d, 1), k._2);
                                }
                                d = ju(b);
                                return new Tuple2_ae(new Con1_b(d, 1), igta);
                              }
                              d = ju(b);
                              return new Tuple2_ae(new Con1_b(d, 1), igta);
                            }
                            d = ju(b);
                            return new Tuple2_ae(new Con1_b(d, 1), igta);
                          }
                          d = ju(b);
                          return new Tuple2_ae(new Con1_b(d, 1), igta);
                        }
                        d = ju(b);
                        return new Tuple2_ae(new Con1_b(d, 1), igta);
                      }
                      d = ju(b);
                      return new Tuple2_ae(new Con1_b(d, 1), igta);
                    }
                    k = igta._2;
                    a = k==null;
                    if (!a) {
                      j = k._1._1;
                      if (j.con==2) {
                        c = (object)j as Con1_b;
                        a = c._1.Equals((object)"\\>");
                        if (!a) {
                          d = ju(b);
                          return new Tuple2_ae(new Con1_b(d, 1), igta);
                        }
                        return new Tuple2_ae(hi, k._2);
                      }
                      d = ju(b);
                      return new Tuple2_ae(new Con1_b(d, 1), igta);
                    }
                    d = ju(b);
                    return new Tuple2_ae(new Con1_b(d, 1), igta);
                  }
                  k = igta._2;
                  a = k==null;
                  if (!a) {
                    j = k._1._1;
                    if (j.con==2) {
                      c = (object)j as Con1_b;
                      a = c._1.Equals((object)"\\>");
                      if (!a) {
                        d = ju(b);
                        return new Tuple2_ae(new Con1_b(d, 1), igta);
                      }
                      return new Tuple2_ae(hh, k._2);
                    }
                    d = ju(b);
                    return new Tuple2_ae(new Con1_b(d, 1), igta);
                  }
                  d = ju(b);
                  return new Tuple2_ae(new Con1_b(d, 1), igta);
                }
                // "\<less\>" gives the leaf "less", or "<-" when a "-" symbol directly follows, in
                // which case the "-" is consumed too.
                k = igta._2;
                a = k==null;
                if (!a) {
                  j = k._1._1;
                  if (j.con==2) {
                    c = (object)j as Con1_b;
                    a = c._1.Equals((object)"\\>");
                    if (!a) {
                      d = ju(b);
                      return new Tuple2_ae(new Con1_b(d, 1), igta);
                    }
                    igta = k._2;
                    a = igta==null;
                    if (!a) {
                      b = igta._1._1;
                      if (b.con==2) {
                        c = (object)b as Con1_b;
                        a = c._1.Equals((object)"-");
                        if (!a) {
                          return new Tuple2_ae(hf, igta);
                        }
                        return new Tuple2_ae(hg, igta._2);
                      }
                      return new Tuple2_ae(hf, igta);
                    }
                    return new Tuple2_ae(hf, null);
                  }
                  d = ju(b);
                  return new Tuple2_ae(new Con1_b(d, 1), igta);
                }
                d = ju(b);
                return new Tuple2_ae(new Con1_b(d, 1), igta);
              }
              d = ju(b);
              return new Tuple2_ae(new Con1_b(d, 1), igta);
            }
            d = ju(b);
            return new Tuple2_ae(new Con1_b(d, 1), null);
          }
          e = ky(igta._2);
          f = kz(e._2);
          return new Tuple2_ae(new Con2_a(e._1, f._1, 0), f._2);
        }
        d = ju(b);
        return new Tuple2_ae(new Con1_b(d, 1), igta._2);
      }
      d = string.Concat("Error : ", "EOF while expecting a node");
      hr(cq, d);
      hr(cq, cr);
      a = cy._1;
      if (!a) {
        cy._1 = true;
        Clos_al l = new Clos_al();
        Tuple2_a m = cx._1;
        hv(l, m);
        System.Environment.Exit(1);
        while (true) {
        }
      }
      cc = " at OS:552.22-55";
      throw da;
    }
    /// <summary>
    /// Continues a complex node. "&lt;|name|...&gt;" adds its simple children and a following group
    /// and then recurses. "&lt;/name ... &gt;" ends the node. The name after either marker is read
    /// by ky and not compared with the opening name.
    /// </summary>
    internal static Tuple2_t lc(Tuple2_q igrb) {
      bool a = igrb==null;
      if (!a) {
        Tuple2_r b = igrb._1;
        Data c = b._1;
        if (c.con==2) {
          Con1_b d = (object)c as Con1_b;
          string e = d._1;
          a = e.Equals((object)"</");
          Tuple2_ad f;
          if (!a) {
            a = e.Equals((object)"<|");
            if (!a) {
              return jt("parseComplex", new Tuple1_c(b._2));
            }
            f = ky(igrb._2);
            Tuple2_t g = kz(f._2);
            Tuple2_ae h = la(g._2);
            Tuple2_t i = lc(h._2);
            Tuple2_e j = ii(new Tuple2_e(h._1, null), i._1);
            j = ii(g._1, j);
            return new Tuple2_t(j, i._2);
          }
          f = ky(igrb._2);
          return kz(f._2);
        }
        return jt("parseComplex", new Tuple1_c(b._2));
      }
      return jt("EOF in parseComplex", null);
    }
    /// <summary>
    /// Collects nodes up to "|", "&lt;|", "&lt;/" or "&gt;", which are left unread for the caller.
    /// The end of input returns an empty list and a null rest, not an error.
    /// </summary>
    internal static Tuple2_t ld(Tuple2_q igsj) {
      Tuple2_ae a;
      Tuple2_t b;
      bool c = igsj==null;
      if (!c) {
        Data d = igsj._1._1;
        if (d.con==2) {
          Con1_b e = (object)d as Con1_b;
          string f = e._1;
          c = f.Equals((object)"|");
          if (!c) {
            c = f.Equals((object)"<|");
            if (!c) {
              c = f.Equals((object)"</");
              if (!c) {
                c = f.Equals((object)">");
                if (!c) {
                  goto L0;
                }
                return new Tuple2_t(null, igsj);
              }
              else {
                return new Tuple2_t(null, igsj);
              }
            }
            else {
              return new Tuple2_t(null, igsj);
            }
          }
          else {
            return new Tuple2_t(null, igsj);
          }
        }
      }
      else {
        return new Tuple2_t(null, null);
      }
      L0: ;
      a = lb(igsj);
      b = ld(a._2);
      return new Tuple2_t(new Tuple2_e(a._1, b._1), b._2);
    }
    /// <summary>
    /// Discards tokens until the sequence "&lt;" "meta" "-" "begin" "&gt;", then hands the rest to
    /// lh. Only text between begin and end markers is translated, and a missing begin marker gives
    /// null with no error.
    /// </summary>
    internal static Tuple2_q lg(Tuple2_q ihln) {
      while (true) {
        bool a = ihln==null;
        if (a) {
          break;
        }
        Data b = ihln._1._1;
        if (b.con==2) {
          Con1_b c = (object)b as Con1_b;
          a = c._1.Equals((object)"<");
          if (!a) {
            ihln = ihln._2;
          }
          else {
            ihln = ihln._2;
            a = ihln==null;
            if (!a) {
              b = ihln._1._1;
              if (b.con==7) {
                c = (object)b as Con1_b;
                a = c._1.Equals((object)"meta");
                if (!a) {
                  // A partial match continues from the token after "<", so a "<" inside a failed
                  // match can still start the real marker.
                  continue;
                }
                Tuple2_q d = ihln._2;
                a = d==null;
                if (!a) {
                  b = d._1._1;
                  if (b.con==2) {
                    c = (object)b as Con1_b;
                    a = c._1.Equals((object)"-");
                    if (!a) {
                      continue;
                    }
                    d = d._2;
                    a = d==null;
                    if (!a) {
                      b = d._1._1;
                      if (b.con==7) {
                        c = (object)b as Con1_b;
                        a = c._1.Equals((object)"begin");
                        if (!a) {
                          continue;
                        }
                        d = d._2;
                        a = d==null;
                        if (!a) {
                          b = d._1._1;
                          if (b.con==2) {
                            c = (object)b as Con1_b;
                            a = c._1.Equals((object)">");
                            if (!a) {
                              continue;
                            }
                            return lh(d._2);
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
              // A "<" as the very last token ends the search.
              ihln = null;
            }
          }
        }
        else {
          ihln = ihln._2;
        }
      }
      return null;
    }
    /// <summary>
    /// Copies tokens up to the sequence "&lt;" "meta" "-" "end" "&gt;", drops the marker, and
    /// resumes lg for the next block. The end of input inside a block exits through js with "EOF
    /// while looking for &lt;meta-end&gt;".
    /// </summary>
    internal static Tuple2_q lh(Tuple2_q ihje) {
      bool a = ihje==null;
      if (!a) {
        Tuple2_r b = ihje._1;
        Data c = b._1;
        if (c.con==2) {
          Con1_b d = (object)c as Con1_b;
          a = d._1.Equals((object)"<");
          if (!a) {
            ihje = lh(ihje._2);
            return new Tuple2_q(b, ihje);
          }
          ihje = ihje._2;
          a = ihje==null;
          if (!a) {
            c = ihje._1._1;
            if (c.con==7) {
              d = (object)c as Con1_b;
              a = d._1.Equals((object)"meta");
              if (!a) {
                ihje = lh(ihje);
                // On a partial match the "<" is kept and scanning resumes at the token after it,
                // so nothing inside the block is lost.
                return new Tuple2_q(b, ihje);
              }
              Tuple2_q e = ihje._2;
              a = e==null;
              if (!a) {
                c = e._1._1;
                if (c.con==2) {
                  d = (object)c as Con1_b;
                  a = d._1.Equals((object)"-");
                  if (!a) {
                    ihje = lh(ihje);
                    return new Tuple2_q(b, ihje);
                  }
                  e = e._2;
                  a = e==null;
                  if (!a) {
                    c = e._1._1;
                    if (c.con==7) {
                      d = (object)c as Con1_b;
                      a = d._1.Equals((object)"end");
                      if (!a) {
                        ihje = lh(ihje);
                        return new Tuple2_q(b, ihje);
                      }
                      e = e._2;
                      a = e==null;
                      if (!a) {
                        c = e._1._1;
                        if (c.con==2) {
                          d = (object)c as Con1_b;
                          a = d._1.Equals((object)">");
                          if (!a) {
                            ihje = lh(ihje);
                            return new Tuple2_q(b, ihje);
                          }
                          return lg(e._2);
                        }
                        ihje = lh(ihje);
                        return new Tuple2_q(b, ihje);
                      }
                      ihje = lh(ihje);
                      return new Tuple2_q(b, ihje);
                    }
                    ihje = lh(ihje);
                    return new Tuple2_q(b, ihje);
                  }
                  ihje = lh(ihje);
                  return new Tuple2_q(b, ihje);
                }
                ihje = lh(ihje);
                return new Tuple2_q(b, ihje);
              }
              ihje = lh(ihje);
              return new Tuple2_q(b, ihje);
            }
            ihje = lh(ihje);
            return new Tuple2_q(b, ihje);
          }
          ihje = lh(null);
          return new Tuple2_q(b, ihje);
        }
        ihje = lh(ihje._2);
        return new Tuple2_q(b, ihje);
      }
      return js("EOF while looking for <meta-end>", null);
    }
    /// <summary>
    /// Drops one trailing separator: "a/b/" becomes "a/b". The string must be non-empty, because
    /// its last character is read.
    /// </summary>
    internal static string li(string ihss) {
      int a = ihss.Length;
      a = a - 1;
      char b = ihss[a];
      bool c = b==cs;
      if (!c) {
        return ihss;
      }
      a = ihss.Length;
      a = a - 1;
      ihss = ihss.Substring(0, a);
      return ihss;
    }
  }
}
