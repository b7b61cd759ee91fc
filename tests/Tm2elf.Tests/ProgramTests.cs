/*
 * Runs the built program as a child process against temporary TeXmacs files, then checks its exit
 * code, standard output and standard error. Write puts text in a uniquely named temp file.
 * Document wraps a block in a body with one meta-begin/meta-end pair. Start launches the program
 * and collects both streams into a Run. Each test builds its input this way, runs it and asserts
 * on the Run.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tm2elf.Tests
{
	/// <summary>
	/// Each use of the program, run as a user runs it: the built program in a child process,
	/// since the error exits end the process.
	/// </summary>
	public class ProgramTests
	{
		/// <summary>
		/// Captured result of one child run: exit code plus the full standard output and standard
		/// error text.
		/// </summary>
		internal sealed class Run
		{
			public int Code;
			public string Out;
			public string Err;
		}

		internal static string Write(string text)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".tm");
			File.WriteAllText(path, text);
			return path;
		}

		internal static string Document(string block)
		{
			// The body's text before meta-begin holds the word "outside", which tests assert never
			// reaches the output.
			return Write("<TeXmacs|1.99>\n<body>\nText <em|outside>.\n<meta-begin>\n" + block + "\n<meta-end>\n</body>\n");
		}

		internal static Run Start(params string[] args)
		{
			// Uses the host named by DOTNET_HOST_PATH when set, otherwise "dotnet" resolved from
			// PATH, to run the DLL copied beside the tests.
			var info = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
			{
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Tm2elf.dll"));
			foreach (string arg in args)
			{
				info.ArgumentList.Add(arg);
			}
			using Process process = Process.Start(info);
			// Standard error is drained asynchronously while standard output is read, so a child
			// filling one pipe cannot block waiting on the other.
			var err = process.StandardError.ReadToEndAsync();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return new Run { Code = process.ExitCode, Out = output, Err = err.Result };
		}

		[Fact]
		public void TranslatesTheMetaBlocksOnly()
		{
			// The inner meta-end/meta-begin pair closes and reopens the translated region, so the
			// "no" declaration between them is plain text and must be skipped.
			Run run = Start(Document(
				"<section|Numbers>\n<meta-decl|<nat>|<meta-type>>\n<meta-decl|<s|<nat>>|<nat>>\n" +
				"<\\meta-defn>\n<meta-rule||<plus|<z>|n|n>|plus-z>\n</meta-defn>\n" +
				"<meta-end>\nnot translated <meta-decl|<no>|<meta-type>>\n<meta-begin>\n<meta-constant|<two>|2>"));
			Assert.Equal(0, run.Code);
			Assert.Equal("", run.Err);
			Assert.Contains("%{ Numbers }%", run.Out);
			Assert.Contains("\nnat : type.\n", run.Out);
			Assert.Contains("\ns : nat -> nat.\n", run.Out);
			// The rule variable n comes out as _n in both places.
			Assert.Contains("plus-z : \n\t(plus z _n _n)\n\t.\n", run.Out);
			Assert.Contains("two = 2.", run.Out);
			Assert.DoesNotContain("no", run.Out);
			Assert.DoesNotContain("outside", run.Out);
		}

		[Fact]
		public void DeprecatedTagsAndWrongDeclarationsLetTheTranslationGoOn()
		{
			Run run = Start(Document("<decl|<a>|<b>>\n<meta-decl|<a> <b>|<c>>\n<meta-decl|<d>|<e>>"));
			Assert.Equal(0, run.Code);
			Assert.Equal("decl is deprecated\n", run.Err);
			Assert.Contains("a : b.", run.Out);
			// The two tokens of the bad head show up joined as "ab" inside the error marker, and
			// the declaration after it is still translated.
			Assert.Contains(" *** [ERROR] incorrect declaration ab *** ", run.Out);
			Assert.Contains("d : e.", run.Out);
		}

		[Fact]
		public void VerboseAnnotatesTermsAndRules()
		{
			string document = Document("<meta-term|<nat>|n>\n<meta-rule|<p|m>|<q|m>|r>");
			Run plain = Start(document);
			Run verbose = Start("-v", document);
			// Without -v the term's type and the rule's conclusion are left out. With -v they are
			// added as (_n : nat) and as ":" followed by the conclusion.
			Assert.Equal("_n(r \n(p _m)\n)", plain.Out);
			Assert.Equal("(_n : nat)((r \n(p _m)\n):\n(q _m)\n)", verbose.Out);
		}

		[Fact]
		public void MetaBindWritesBinders()
		{
			Run run = Start(Document("<meta-decl|<lam|<exp>|<exp>>|<exp>>\n<meta-bind|<lam>|1|2>\n<lam|x|x>"));
			// The bind marks argument 1 of lam as bound in argument 2. The declared type's first
			// argument becomes exp -> exp, and <lam|x|x> becomes (lam ([_x] _x)).
			Assert.Equal("\nlam : (exp -> exp) -> exp.\n\n(lam ([_x] _x))\n", run.Out);
		}

		[Fact]
		public void OutputGoesToTheFileNamedByO()
		{
			string output = Path.GetTempFileName();
			Run run = Start("-o", output, Document("<meta-decl|<nat>|<meta-type>>"));
			Assert.Equal(0, run.Code);
			// With -o the translation goes only to the named file, leaving standard output empty.
			Assert.Equal("", run.Out);
			Assert.Equal("\nnat : type.\n", File.ReadAllText(output));
		}

		[Theory]
		[InlineData("<meta-begin>\n<meta-decl|<a>|\"b>\n<meta-end>", "Error line 2 : unclosed string\n")]
		[InlineData("<meta-begin>\n<meta-decl|<a>|<b>>\n\n|<meta-end>", "Error line 4 : parseComplex\n")]
		[InlineData("<meta-begin>\n<meta-decl|<a>|<b>>\n", "Error : EOF while looking for <meta-end>\n")]
		public void MalformedInputEndsThroughTheErrorExit(string text, string message)
		{
			Run run = Start(Write(text));
			Assert.Equal(1, run.Code);
			Assert.Equal(message, run.Err);
			Assert.Equal("", run.Out);
		}

		[Fact]
		public void ABadCommandLineGivesTheUsage()
		{
			// Covers both no arguments at all and two positional arguments given without -o.
			foreach (string[] args in new[] { new string[0], new[] { "out", "in.tm" } })
			{
				Run run = Start(args);
				Assert.Equal(1, run.Code);
				Assert.StartsWith("Usage: tm2elf [-v] [-o OUTPUT] INPUT.tm", run.Err);
			}
		}

		[Theory]
		[InlineData("<meta-bind|<lam>|1>", "General.Fail: Incorrect bind declaration at ")]
		[InlineData("<meta-bind|<lam>|x|2>", "General.Fail: Incorrect bind declaration at ")]
		[InlineData("<meta-constant|<a>|99999999999>", "Arithmetic operation resulted in an overflow. at ")]
		public void AnythingThrownEndsTheRunWithOneLine(string block, string message)
		{
			Run run = Start(Document(block));
			Assert.Equal(1, run.Code);
			Assert.StartsWith(message, run.Err);
			// Trimming the final newline and splitting must leave a single line, so the message
			// and its location share one line.
			Assert.Single(run.Err.TrimEnd('\n').Split('\n'));
		}
	}
}
