public sealed class Tm2elf
{
	/// <summary>
	/// Runs once per AppDomain, before the first use of Tm2elf, so the shared global state is set
	/// up before any access.
	/// </summary>
	static Tm2elf()
	{
		q.Globals.Init();
	}

	/// <summary>
	/// tm2elf [-v] [-o OUTPUT] INPUT: translates the meta blocks of INPUT to standard output, or to
	/// OUTPUT; -v annotates terms and rules.
	/// </summary>
	public static void Main(string[] args)
	{
		q.Fun usage = new q.Clos_am();
		int last = args.Length - 1;
		if (last < 0)
		{
			usage.n();
		}
		try
		{
			q.Tuple2_b options = null;
			for (int i = last - 1; i >= 0; i--)
			{
				options = new q.Tuple2_b(args[i], options);
			}
			q.Tuple2_i pairs = q.Globals.ParseOptions(usage, options);
			bool annotate = q.Globals.ContainsKey(q.Globals.OptionEquals, "-v", pairs);
			string output = null;
			for (q.Tuple2_i p = pairs; p != null; p = p._2)
			{
				if (p._1._1 == "-o")
				{
					output = p._1._2;
				}
			}

			string text = System.IO.File.ReadAllText(args[last]);
			q.Tuple2_n slices = q.Globals.SplitFields(new q.Clos_aj(), new q.Tuple3_a(text, 0, text.Length));
			var lines = new System.Collections.Generic.List<q.Tuple3_a>();
			for (q.Tuple2_n l = q.Globals.AppendSpaces(q.Globals.MapSlices(new q.Clos_a(), slices)); l != null; l = l._2)
			{
				lines.Add(l._1);
			}
			q.Tuple2_o numbered = null;
			for (int i = lines.Count; i > 0; i--)
			{
				numbered = new q.Tuple2_o(new q.Tuple2_p(lines[i - 1], i), numbered);
			}

			q.Tuple2_b[] table = new q.Tuple2_b[128];
			for (int i = 0; i < table.Length; i++)
			{
				table[i] = q.Globals.PartitionByCode(i, q.Globals.Symbols)._1;
			}

			q.Tuple2_q tokens = q.Globals.SkipToMetaBegin(q.Globals.DropSpaces(q.Globals.Lex(table, numbered, numbered)));
			q.Tuple2_t parsed = q.Globals.ParseNodes(tokens);
			if (parsed._2 != null)
			{
				q.Globals.ErrorExitParse("parseComplex", new q.Tuple1_c(parsed._2._1._2));
			}
			q.Tuple2_b pieces = q.Globals.Render(q.Globals.CollectBinders(parsed._1), annotate, parsed._1);

			System.IO.TextWriter writer = output == null ? q.Globals.StdOut : new System.IO.StreamWriter(output);
			for (; pieces != null; pieces = pieces._2)
			{
				q.Globals.Print(writer, pieces._1);
			}
			writer.Flush();
			if (output != null)
			{
				writer.Dispose();
			}
		}
		catch (System.Exception e)
		{
			q.Globals.Print(q.Globals.StdErr, e is q.Class_a ? e.ToString() : e.Message + q.Globals.Location);
			q.Globals.Print(q.Globals.StdErr, q.Globals.Newline);
			System.Environment.Exit(1);
		}
	}
}
