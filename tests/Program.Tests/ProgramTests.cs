/*
 * Tests run Program by swapping the console: Run feeds text to Program.Main through Console.In and
 * splits what it prints, and Slope reads the number that follows a prefix. The other tests call
 * Program's helpers directly, and some call initGlobals first.
 */
namespace taltalin.Tests
{
  using System;
  using System.IO;
  using Xunit;

  // One class, because these tests swap Console.In and Console.Out and xunit runs classes in parallel.
  public class ProgramTests
  {
    // Runs action with input as Console.In and gives what it wrote to Console.Out.
    static string Capture(string input, Action action)
    {
      TextReader oldIn = Console.In;
      TextWriter oldOut = Console.Out;
      StringWriter output = new StringWriter();
      Console.SetIn(new StringReader(input));
      Console.SetOut(output);
      // The finally block puts the old reader and writer back even if the action throws, so later
      // tests don't read from or write to these string streams.
      try
      {
        action();
      }
      finally
      {
        Console.SetIn(oldIn);
        Console.SetOut(oldOut);
      }
      return output.ToString();
    }

    static string[] Run(string input)
    {
      // Blank lines are dropped, so lines[^1] is the last line with text in it.
      return Capture(input, Program.Main).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
    }

    static double Slope(string line, string prefix)
    {
      Assert.StartsWith(prefix, line);
      // The number is the text between the prefix and the last two characters of the line. For
      // prefix "x=" on a line of length n, that is n - 4 characters starting at index 2.
      return double.Parse(line.Substring(prefix.Length, line.Length - prefix.Length - 2), System.Globalization.CultureInfo.InvariantCulture);
    }

    [Fact]
    public void OnePointGivesTheLineThroughIt()
    {
      string[] lines = Run("1\n3 4\n");
      Assert.Equal(0.75, Slope(lines[^1], "x="), 1e-6);
    }

    [Fact]
    public void SeveralPointsGiveTheirPrincipalDirection()
    {
      // Sxx = 56, Syy = 14, Sxy = 26: the slope is tan(atan2(2*26, 56 - 14) / 2) = 0.4777...
      string[] lines = Run("3\n2 1\n4 3\n6 2\n");
      Assert.Equal(Math.Tan(Math.Atan2(52, 42) / 2), Slope(lines[^1], "y="), 1e-6);
    }

    [Fact]
    public void MakesumAddsTwoLengthAnglePairs()
    {
      Program.initGlobals();
      // The pairs (1, 0) and (1, π/2) are unit vectors along x and y. Their sum has length √2 and
      // angle π/4.
      double[] sum = Program.makesum(new double[]{1, 0}, new double[]{1, Math.PI / 2});
      Assert.Equal(Math.Sqrt(2), sum[0], 6);
      Assert.Equal(Math.PI / 4, sum[1], 6);
    }

    [Fact]
    public void Atan2CoversEveryQuadrantAndAxis()
    {
      Program.initGlobals();
      Assert.Equal(Math.PI / 4, Program.atan2(1, 1), 9);
      Assert.Equal(3 * Math.PI / 4, Program.atan2(1, -1), 9);
      Assert.Equal(-3 * Math.PI / 4, Program.atan2(-1, -1), 9);
      Assert.Equal(-Math.PI / 4, Program.atan2(-1, 1), 9);
      Assert.Equal(Math.PI / 2, Program.atan2(1, 0), 9);
      Assert.Equal(-Math.PI / 2, Program.atan2(-1, 0), 9);
      Assert.Equal(0, Program.atan2(0, 1), 9);
    }

    [Fact]
    public void PolynomialTermsParseAndCache()
    {
      int[][] terms = Program.termsToInts(Program.parseTerms(Program.splitTerms("2x^1y^0+-3x^0y^1")));
      Assert.Equal(new[]{new[]{2, 1, 0}, new[]{-3, 0, 1}}, terms);

      // The result holds the coefficient, then an index into Program.cache where the monomial's
      // text is stored.
      int[] cached = Program.cacheMonomial(new[]{6, 1, 1});
      Assert.Equal(6, cached[0]);
      Assert.Equal("x^1y^1", Program.cache[cached[1]]);
    }

    [Fact]
    public void IntOfMalformedTextReportsAndGivesZero()
    {
      int value = -1;
      string printed = Capture("", () => value = Program.@int("1))"));
      Assert.Equal(0, value);
      Assert.Equal("error in int", printed.Trim());
    }
  }
}
