/*
 * Checks low-level translation rules: number formatting through a full program run, the message
 * text of two error objects, and newline rewriting by Print.
 */
using System.IO;
using Xunit;

namespace Tm2elf.Tests
{
	/// <summary>
	/// The rules the translation rests on: the lexer's numbers, the error line of a RuntimeError and the platform
	/// newline of Print.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void NumbersAreReadFromTheTokenStart()
		{
			ProgramTests.Run run = ProgramTests.Start(ProgramTests.Document(
				"<meta-constant|<a>|2.5>\n<meta-constant|<b>|1.25e1>\n<meta-constant|<c>|3e2>\n<meta-constant|<d>|-7>"));
			// Exponent forms print as decimals, e.g. 1.25e1 as 12.5 and 3e2 as 300.0, while -7
			// keeps its integer form.
			Assert.Equal("\na = 2.5.\n\nb = 12.5.\n\nc = 300.0.\n\nd = -7.\n", run.Out);
		}

		[Fact]
		public void AnErrorWithNoMessageEndsWithTheSeparator()
		{
			// With no message, the separator ": " is still written after the error name.
			Assert.Equal("List.Empty: ", new p.List.Empty().ExnMessage());
			Assert.Equal("General.Fail: Incorrect number", new p.General.Fail("Incorrect number").ExnMessage());
		}

		[Fact]
		public void PrintWritesTheRecordedNewline()
		{
			// The newline settings are static and shared, so they are saved here and restored in
			// finally for other tests.
			int shape = q.Globals.NewlineShape, first = q.Globals.NewlineFirst, second = q.Globals.NewlineSecond;
			try
			{
				var text = new StringWriter();
				q.Globals.NewlineShape = 2;
				q.Globals.NewlineFirst = '\r';
				q.Globals.NewlineSecond = '\n';
				q.Globals.Print(text, "a\nb\n");
				q.Globals.NewlineShape = 1;
				q.Globals.Print(text, "c\n");
				// Shape 2 turns each \n into \r\n. After switching to shape 1, only the first
				// character, \r, is written.
				Assert.Equal("a\r\nb\r\nc\r", text.ToString());
			}
			finally
			{
				q.Globals.NewlineShape = shape;
				q.Globals.NewlineFirst = first;
				q.Globals.NewlineSecond = second;
			}
		}
	}
}
