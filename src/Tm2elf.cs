/// <summary>
/// Runs the translator from the command line: the last argument is the input file and the earlier
/// ones are options. The input's lines are numbered from 1, lexed with a 128-entry table, parsed
/// into nodes and rendered to standard output or the -o file. An exception raised during that work
/// is printed to standard error and ends the process with status 1.
/// </summary>
public sealed class Tm2elf
{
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
		q.Fun usage = new q.Usage();
		int last = args.Length - 1;
		if (last < 0)
		{
			usage.Abort();
		}
		try
		{
			q.StringList options = null;
			// Prepends from the end so the list keeps the arguments' order; for
			// {"-v","-o","out","in"} it holds "-v","-o","out", and the input path is left out.
			for (int i = last - 1; i >= 0; i--)
			{
				options = new q.StringList(args[i], options);
			}
			q.OptionList pairs = q.Globals.ParseOptions(usage, options);
			bool annotate = q.Globals.ContainsKey(q.Globals.OptionEquals, "-v", pairs);
			string output = null;
			// If -o appears more than once, the value nearest the end of the list wins, since each
			// match overwrites output.
			for (q.OptionList p = pairs; p != null; p = p._2)
			{
				if (p._1._1 == "-o")
				{
					output = p._1._2;
				}
			}

			string text = System.IO.File.ReadAllText(args[last]);
			q.SliceList slices = q.Globals.SplitFields(new q.IsLineEnd(), new q.Slice(text, 0, text.Length));
			var lines = new System.Collections.Generic.List<q.Slice>();
			for (q.SliceList l = q.Globals.AppendSpaces(q.Globals.MapSlices(new q.Builtins(), slices)); l != null; l = l._2)
			{
				lines.Add(l._1);
			}
			q.LineList numbered = null;
			for (int i = lines.Count; i > 0; i--)
			{
				numbered = new q.LineList(new q.NumberedLine(lines[i - 1], i), numbered);
			}

			q.StringList[] table = new q.StringList[128];
			for (int i = 0; i < table.Length; i++)
			{
				table[i] = q.Globals.PartitionByCode(i, q.Globals.Symbols)._1;
			}

			q.TokenList tokens = q.Globals.SkipToMetaBegin(q.Globals.DropSpaces(q.Globals.Lex(table, numbered, numbered)));
			q.DataListAndTokens parsed = q.Globals.ParseNodes(tokens);
			// Leftover tokens mean parsing stopped early; the line of the first unparsed token is
			// reported.
			if (parsed._2 != null)
			{
				q.Globals.ErrorExitParse("parseComplex", new q.IntCell(parsed._2._1._2));
			}
			q.StringList pieces = q.Globals.Render(q.Globals.CollectBinders(parsed._1), annotate, parsed._1);

			System.IO.TextWriter writer = output == null ? q.Globals.StdOut : new System.IO.StreamWriter(output);
			for (; pieces != null; pieces = pieces._2)
			{
				q.Globals.Print(writer, pieces._1);
			}
			writer.Flush();
			// Only a writer opened on a file is disposed; the shared standard output stays open.
			if (output != null)
			{
				writer.Dispose();
			}
		}
		catch (System.Exception e)
		{
			q.Globals.Print(q.Globals.StdErr, e is q.RuntimeError ? e.ToString() : e.Message + q.Globals.Location);
			q.Globals.Print(q.Globals.StdErr, q.Globals.Newline);
			System.Environment.Exit(1);
		}
	}
}
