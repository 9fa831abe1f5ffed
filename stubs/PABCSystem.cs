// Stand-in for the PascalABC.NET runtime (PABCSystem and its implementation units), which no
// package registry serves. It holds only the members that src/Program.cs calls.
namespace PABCSystem
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Linq;

  public static class PABCSystem
  {
    public static bool IsConsoleApplication;
    public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();

    public static int Length(Array a)
    {
      return a == null ? 0 : a.Length;
    }

    public static T[] Arr<T>(params T[] items)
    {
      return items;
    }

    /// <summary>
    /// Skips white space, then reads one whitespace-delimited integer from Console.In.
    /// </summary>
    public static void Read(ref int x)
    {
      System.IO.TextReader input = Console.In;
      while (input.Peek() >= 0 && char.IsWhiteSpace((char)input.Peek()))
      {
        input.Read();
      }
      string text = "";
      while (input.Peek() >= 0 && !char.IsWhiteSpace((char)input.Peek()))
      {
        text += (char)input.Read();
      }
      x = int.Parse(text);
    }

    public static void Read(ref string x)
    {
      x = Console.In.ReadLine() ?? "";
    }

    public static void Println(params object[] items)
    {
      Console.WriteLine(string.Join(" ", items.Select(Text)));
    }

    /// <summary>
    /// An array is written as its items between brackets, separated by commas. Numbers follow the
    /// culture that PABCSystem_implementation______.InitModule() sets, so they are written with a dot.
    /// </summary>
    static string Text(object item)
    {
      if (item is Array array)
      {
        return "[" + string.Join(",", array.Cast<object>().Select(Text)) + "]";
      }
      return Convert.ToString(item);
    }

    public static string Concat(string text, object value)
    {
      return text + Text(value);
    }

    public static double Tan(double x) => Math.Tan(x);
    public static double Cos(double x) => Math.Cos(x);
    public static double Sin(double x) => Math.Sin(x);
    public static double ArcTan(double x) => Math.Atan(x);
    public static int Round(double x) => (int)Math.Round(x, MidpointRounding.AwayFromZero);
    public static int Min(int a, int b) => Math.Min(a, b);

    public static void TypedSetInit(ref TypedSet s)
    {
      s = new TypedSet(null, null);
    }

    public static TypedSet Union(TypedSet a, TypedSet b)
    {
      TypedSet result = new TypedSet(a);
      result.AddAll(b);
      return result;
    }

    public static TypedSet CreateSet(params object[] items)
    {
      TypedSet result = new TypedSet(null, null);
      result.AddAll(items);
      return result;
    }

    public static void ClipSet(ref TypedSet s, object low, object high)
    {
      TypedSet result = new TypedSet(null, null);
      result.AddAll(s.Cast<object>().Where(item => Comparer.Default.Compare(item, low) >= 0 && Comparer.Default.Compare(item, high) <= 0));
      s = result;
    }
  }

  /// <summary>
  /// A set that holds each element once, by Equals, and enumerates them in the order first added.
  /// </summary>
  public class TypedSet : IEnumerable
  {
    List<object> elements = new List<object>();

    public TypedSet(object low, object high)
    {
    }

    public TypedSet(TypedSet other)
    {
      AddAll(other);
    }

    internal void AddAll(IEnumerable items)
    {
      foreach (object item in items)
      {
        if (!elements.Contains(item))
        {
          elements.Add(item);
        }
      }
    }

    public void AssignSetFrom(TypedSet other)
    {
      elements.Clear();
      AddAll(other);
    }

    public TypedSet CloneSet()
    {
      return new TypedSet(this);
    }

    public IEnumerator GetEnumerator()
    {
      return elements.GetEnumerator();
    }
  }
}

namespace PABCSystem_implementation______
{
  using System;
  using System.Globalization;

  public static class PABCSystem_implementation______
  {
    /// <summary>
    /// Runtime setup: numbers are written with a dot, whatever the machine's culture.
    /// </summary>
    public static void InitModule()
    {
      CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
      CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
    }

    /// <summary>
    /// Runtime shutdown: flushes standard output and closes nothing.
    /// </summary>
    public static void FinalizeModule()
    {
      Console.Out.Flush();
    }

    /// <summary>
    /// Strings count from 1; situation tells which bounds were left out (1 from, 2 to, 3 both).
    /// </summary>
    public static string SystemSlice(string source, int situation, int from, int to, int step)
    {
      return new string(SystemSlice(source.ToCharArray(), situation, from - 1, to - 1, step));
    }

    /// <summary>
    /// Copies the items at from, from+step, ... up to but not including to. A left-out bound runs
    /// to that end of the array in the step's direction.
    /// </summary>
    public static T[] SystemSlice<T>(T[] source, int situation, int from, int to, int step)
    {
      int count = source.Length;
      if ((situation & 1) != 0)
      {
        from = step > 0 ? 0 : count - 1;
      }
      if ((situation & 2) != 0)
      {
        to = step > 0 ? count : -1;
      }
      System.Collections.Generic.List<T> result = new System.Collections.Generic.List<T>();
      for (int index = from; step > 0 ? index < to && index < count : index > to && index >= 0; index += step)
      {
        result.Add(source[index]);
      }
      return result.ToArray();
    }
  }
}

namespace PABCExtensions_implementation______
{
  public static class PABCExtensions_implementation______
  {
    /// <summary>
    /// The extensions' setup; the stand-in has nothing to set up.
    /// </summary>
    public static void InitModule()
    {
    }
  }
}
