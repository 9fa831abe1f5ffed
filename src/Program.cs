namespace taltalin
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  
  public class Program
  {
    /// <summary>
    /// Grows only through tocache. Each string's position is the integer cacheMonomial stores in a
    /// term, so entries are never removed or reordered, and a repeated string gets a second slot.
    /// It stays null until the first append.
    /// </summary>
    public static string[] cache;
    public static double pi;
    /// <summary>
    /// Set by initModules so its setup body runs once.
    /// </summary>
    public static bool initialized;
    
    public static void Main()
    {
      // The order matters: module setup first, then pi, then the work, because run needs pi
      // already set.
      initModules();
      initGlobals();
      run();
      PABCSystem_implementation______.PABCSystem_implementation______.FinalizeModule();
    }
    
    public static int len(string q)
    {
      int Result = q.Length;
      return Result;
    }
    
    public static int len(string[] q)
    {
      // The array overloads share one body. They exist so that every nesting depth of int, double
      // and string arrays resolves to a len call.
      int Result = PABCSystem.PABCSystem.Length(q);
      return Result;
    }
    
    public static int len(string[][] q)
    {
      int Result = PABCSystem.PABCSystem.Length(q);
      return Result;
    }
    
    public static int len(string[][][] q)
    {
      int Result = PABCSystem.PABCSystem.Length(q);
      return Result;
    }
    
    public static int len(int[] q)
    {
      int Result = PABCSystem.PABCSystem.Length(q);
      return Result;
    }
    
    public static int len(int[][] q)
    {
      int Result = PABCSystem.PABCSystem.Length(q);
      return Result;
    }
    
    public static int len(int[][][] q)
    {
      int Result = PABCSystem.PABCSystem.Length(q);
      return Result;
    }
    
    public static int len(double[] q)
    {
      int Result = PABCSystem.PABCSystem.Length(q);
      return Result;
    }
    
    public static int len(double[][] q)
    {
      int Result = PABCSystem.PABCSystem.Length(q);
      return Result;
    }
    
    public static int len(double[][][] q)
    {
      int Result = PABCSystem.PABCSystem.Length(q);
      return Result;
    }
    
    public static void push_back(ref int[] a, int value)
    {
      // Array.Resize allocates a new array one longer and copies the old items, then the value
      // goes into the last slot. Each append therefore costs time proportional to the current
      // length, and n appends cost quadratic time. Array.Resize turns a null a into a new array of
      // the requested length.
      System.Array.Resize<int>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref int[][] a, int[] value)
    {
      System.Array.Resize<int[]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref int[][][] a, int[][] value)
    {
      System.Array.Resize<int[][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref int[][][][] a, int[][][] value)
    {
      System.Array.Resize<int[][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref int[][][][][] a, int[][][][] value)
    {
      System.Array.Resize<int[][][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref int[][][][][][] a, int[][][][][] value)
    {
      System.Array.Resize<int[][][][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref int[][][][][][][] a, int[][][][][][] value)
    {
      System.Array.Resize<int[][][][][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref double[] a, double value)
    {
      System.Array.Resize<double>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref double[][] a, double[] value)
    {
      System.Array.Resize<double[]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref double[][][] a, double[][] value)
    {
      System.Array.Resize<double[][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref double[][][][] a, double[][][] value)
    {
      System.Array.Resize<double[][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref double[][][][][] a, double[][][][] value)
    {
      System.Array.Resize<double[][][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref double[][][][][][] a, double[][][][][] value)
    {
      System.Array.Resize<double[][][][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref double[][][][][][][] a, double[][][][][][] value)
    {
      System.Array.Resize<double[][][][][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref string[] a, string value)
    {
      // index begins at the old length, or 0 when a is null, so the loop visits only the slot
      // Resize just added. For example, an old length of 3 gives index 3 and newLength 4, so the
      // loop makes one pass.
      int index = 0;
      if (a != null)
      {
        index = a.Length;
      }
      int newLength = PABCSystem.PABCSystem.Length(a) + 1;
      System.Array.Resize<string>(ref a, newLength);
      while (index < newLength)
      {
        // A fresh slot holds null, so it is set to "". The assignment after the loop then
        // overwrites it with value, which may itself be null.
        if (a[index] == null || object.ReferenceEquals(a[index], ""))
        {
          a[index] = "";
        }
        index++;
      }
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref string[][] a, string[] value)
    {
      System.Array.Resize<string[]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref string[][][] a, string[][] value)
    {
      System.Array.Resize<string[][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref string[][][][] a, string[][][] value)
    {
      System.Array.Resize<string[][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref string[][][][][] a, string[][][][] value)
    {
      System.Array.Resize<string[][][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static void push_back(ref string[][][][][][] a, string[][][][][] value)
    {
      System.Array.Resize<string[][][][][]>(ref a, PABCSystem.PABCSystem.Length(a) + 1);
      a[PABCSystem.PABCSystem.Length(a) - 1] = value;
    }
    
    public static int[] stoa(System.Collections.Generic.IEnumerable<int> a)
    {
      // Result stays null if the sequence is empty, because push_back is never called. Callers
      // then get null, not a zero-length array.
      int[] Result = default(int[]);
      System.Collections.Generic.IEnumerable<int> items = a;
      int element;
      foreach (int item in items)
      {
        element = System.Convert.ToInt32(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[][] stoa(System.Collections.Generic.IEnumerable<int[]> a)
    {
      // This is the same pattern one level deeper: each inner array is stored by reference into
      // the new outer array. An empty sequence again returns null.
      int[][] Result = default(int[][]);
      System.Collections.Generic.IEnumerable<int[]> items = a;
      int[] element;
      foreach (int[] item in items)
      {
        element = (int[])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[][][] stoa(System.Collections.Generic.IEnumerable<int[][]> a)
    {
      int[][][] Result = default(int[][][]);
      System.Collections.Generic.IEnumerable<int[][]> items = a;
      int[][] element;
      foreach (int[][] item in items)
      {
        element = (int[][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[][][][] stoa(System.Collections.Generic.IEnumerable<int[][][]> a)
    {
      int[][][][] Result = default(int[][][][]);
      System.Collections.Generic.IEnumerable<int[][][]> items = a;
      int[][][] element;
      foreach (int[][][] item in items)
      {
        element = (int[][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[][][][][] stoa(System.Collections.Generic.IEnumerable<int[][][][]> a)
    {
      int[][][][][] Result = default(int[][][][][]);
      System.Collections.Generic.IEnumerable<int[][][][]> items = a;
      int[][][][] element;
      foreach (int[][][][] item in items)
      {
        element = (int[][][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[][][][][][] stoa(System.Collections.Generic.IEnumerable<int[][][][][]> a)
    {
      int[][][][][][] Result = default(int[][][][][][]);
      System.Collections.Generic.IEnumerable<int[][][][][]> items = a;
      int[][][][][] element;
      foreach (int[][][][][] item in items)
      {
        element = (int[][][][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static double[] stoa(System.Collections.Generic.IEnumerable<double> a)
    {
      double[] Result = default(double[]);
      System.Collections.Generic.IEnumerable<double> items = a;
      double element;
      foreach (double item in items)
      {
        element = System.Convert.ToDouble(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static double[][] stoa(System.Collections.Generic.IEnumerable<double[]> a)
    {
      double[][] Result = default(double[][]);
      System.Collections.Generic.IEnumerable<double[]> items = a;
      double[] element;
      foreach (double[] item in items)
      {
        element = (double[])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static double[][][] stoa(System.Collections.Generic.IEnumerable<double[][]> a)
    {
      double[][][] Result = default(double[][][]);
      System.Collections.Generic.IEnumerable<double[][]> items = a;
      double[][] element;
      foreach (double[][] item in items)
      {
        element = (double[][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static double[][][][] stoa(System.Collections.Generic.IEnumerable<double[][][]> a)
    {
      double[][][][] Result = default(double[][][][]);
      System.Collections.Generic.IEnumerable<double[][][]> items = a;
      double[][][] element;
      foreach (double[][][] item in items)
      {
        element = (double[][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static double[][][][][] stoa(System.Collections.Generic.IEnumerable<double[][][][]> a)
    {
      double[][][][][] Result = default(double[][][][][]);
      System.Collections.Generic.IEnumerable<double[][][][]> items = a;
      double[][][][] element;
      foreach (double[][][][] item in items)
      {
        element = (double[][][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static double[][][][][][] stoa(System.Collections.Generic.IEnumerable<double[][][][][]> a)
    {
      double[][][][][][] Result = default(double[][][][][][]);
      System.Collections.Generic.IEnumerable<double[][][][][]> items = a;
      double[][][][][] element;
      foreach (double[][][][][] item in items)
      {
        element = (double[][][][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[] stoa(System.Collections.Generic.IEnumerable<string> a)
    {
      // Strings go through the string push_back, which writes "" into the new slot before storing
      // the item.
      string[] Result = default(string[]);
      System.Collections.Generic.IEnumerable<string> items = a;
      string element = "";
      foreach (string item in items)
      {
        element = (string)(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[][] stoa(System.Collections.Generic.IEnumerable<string[]> a)
    {
      string[][] Result = default(string[][]);
      System.Collections.Generic.IEnumerable<string[]> items = a;
      string[] element;
      foreach (string[] item in items)
      {
        element = (string[])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[][][] stoa(System.Collections.Generic.IEnumerable<string[][]> a)
    {
      string[][][] Result = default(string[][][]);
      System.Collections.Generic.IEnumerable<string[][]> items = a;
      string[][] element;
      foreach (string[][] item in items)
      {
        element = (string[][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[][][][] stoa(System.Collections.Generic.IEnumerable<string[][][]> a)
    {
      string[][][][] Result = default(string[][][][]);
      System.Collections.Generic.IEnumerable<string[][][]> items = a;
      string[][][] element;
      foreach (string[][][] item in items)
      {
        element = (string[][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[][][][][] stoa(System.Collections.Generic.IEnumerable<string[][][][]> a)
    {
      string[][][][][] Result = default(string[][][][][]);
      System.Collections.Generic.IEnumerable<string[][][][]> items = a;
      string[][][][] element;
      foreach (string[][][][] item in items)
      {
        element = (string[][][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[][][][][][] stoa(System.Collections.Generic.IEnumerable<string[][][][][]> a)
    {
      string[][][][][][] Result = default(string[][][][][][]);
      System.Collections.Generic.IEnumerable<string[][][][][]> items = a;
      string[][][][][] element;
      foreach (string[][][][][] item in items)
      {
        element = (string[][][][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[] stoa(PABCSystem.TypedSet a)
    {
      // The set is passed through ClipSet with the full int range, then copied into items. Each
      // element comes out as object and is converted with Convert.ToInt32. An empty set yields
      // null.
      int[] Result = default(int[]);
      PABCSystem.TypedSet items = new PABCSystem.TypedSet((object)null, (object)null);
      PABCSystem.PABCSystem.ClipSet(ref a, int.MinValue, int.MaxValue);
      items = new PABCSystem.TypedSet(a);
      int element;
      foreach (object item in items)
      {
        element = System.Convert.ToInt32(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[][] setToIntArrays(PABCSystem.TypedSet a)
    {
      // Iterates a copy of a. The foreach casts each element to int[], so an element of another
      // type throws InvalidCastException. Results follow the set's enumeration order, and an empty
      // set yields null.
      int[][] Result = default(int[][]);
      PABCSystem.TypedSet items = new PABCSystem.TypedSet((object)null, (object)null);
      items = new PABCSystem.TypedSet(a);
      int[] element;
      foreach (int[] item in items)
      {
        element = (int[])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[][][] setToIntArrays2(PABCSystem.TypedSet a)
    {
      int[][][] Result = default(int[][][]);
      PABCSystem.TypedSet items = new PABCSystem.TypedSet((object)null, (object)null);
      items = new PABCSystem.TypedSet(a);
      int[][] element;
      foreach (int[][] item in items)
      {
        element = (int[][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[][][][] setToIntArrays3(PABCSystem.TypedSet a)
    {
      int[][][][] Result = default(int[][][][]);
      PABCSystem.TypedSet items = new PABCSystem.TypedSet((object)null, (object)null);
      items = new PABCSystem.TypedSet(a);
      int[][][] element;
      foreach (int[][][] item in items)
      {
        element = (int[][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[] setToStrings(PABCSystem.TypedSet a)
    {
      // run uses this to turn the key set into a string array for ToDictionary. The foreach casts
      // each element to string.
      string[] Result = default(string[]);
      PABCSystem.TypedSet items = new PABCSystem.TypedSet((object)null, (object)null);
      items = new PABCSystem.TypedSet(a);
      string element = "";
      foreach (string item in items)
      {
        element = (string)(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[][] setToStringArrays(PABCSystem.TypedSet a)
    {
      string[][] Result = default(string[][]);
      PABCSystem.TypedSet items = new PABCSystem.TypedSet((object)null, (object)null);
      items = new PABCSystem.TypedSet(a);
      string[] element;
      foreach (string[] item in items)
      {
        element = (string[])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[][][] setToStringArrays2(PABCSystem.TypedSet a)
    {
      string[][][] Result = default(string[][][]);
      PABCSystem.TypedSet items = new PABCSystem.TypedSet((object)null, (object)null);
      items = new PABCSystem.TypedSet(a);
      string[][] element;
      foreach (string[][] item in items)
      {
        element = (string[][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static string[][][][] setToStringArrays3(PABCSystem.TypedSet a)
    {
      string[][][][] Result = default(string[][][][]);
      PABCSystem.TypedSet items = new PABCSystem.TypedSet((object)null, (object)null);
      items = new PABCSystem.TypedSet(a);
      string[][][] element;
      foreach (string[][][] item in items)
      {
        element = (string[][][])(item);
        push_back(ref Result, element);
      }
      return Result;
    }
    
    public static int[] tarr(int q)
    {
      int[] Result;
      // Returns a one-element array holding 0, built by Arr. q only selects the overload; its
      // value is ignored.
      Result = PABCSystem.PABCSystem.Arr<int>(0);
      return Result;
    }
    
    public static int[][] tarr(int[] q)
    {
      // Maps each element to the template one level deeper, so the result has q's length with one
      // [0] array per element. For example, q = [7, 8] gives [[0], [0]]. An empty q gives null
      // from stoa.
      int[][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfInt));
      return Result;
    }
    
    /// <summary>
    /// A named wrapper so Select can take a method group for the tarr overload of this depth.
    /// tarrOfInt1 to tarrOfInt4 repeat this for deeper levels.
    /// </summary>
    public static int[] tarrOfInt(int item)
    {
      int[] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static int[][][] tarr(int[][] q)
    {
      int[][][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfInt1));
      return Result;
    }
    
    public static int[][] tarrOfInt1(int[] item)
    {
      int[][] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static int[][][][] tarr(int[][][] q)
    {
      int[][][][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfInt2));
      return Result;
    }
    
    public static int[][][] tarrOfInt2(int[][] item)
    {
      int[][][] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static int[][][][][] tarr(int[][][][] q)
    {
      int[][][][][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfInt3));
      return Result;
    }
    
    public static int[][][][] tarrOfInt3(int[][][] item)
    {
      int[][][][] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static int[][][][][][] tarr(int[][][][][] q)
    {
      int[][][][][][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfInt4));
      return Result;
    }
    
    public static int[][][][][] tarrOfInt4(int[][][][] item)
    {
      int[][][][][] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static double[] tarr(double q)
    {
      double[] Result;
      // The double overloads mirror the int ones, with 0d as the single element.
      Result = PABCSystem.PABCSystem.Arr<double>(0d);
      return Result;
    }
    
    public static double[][] tarr(double[] q)
    {
      double[][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfDouble));
      return Result;
    }
    
    public static double[] tarrOfDouble(double item)
    {
      double[] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static double[][][] tarr(double[][] q)
    {
      double[][][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfDouble1));
      return Result;
    }
    
    public static double[][] tarrOfDouble1(double[] item)
    {
      double[][] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static double[][][][] tarr(double[][][] q)
    {
      double[][][][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfDouble2));
      return Result;
    }
    
    public static double[][][] tarrOfDouble2(double[][] item)
    {
      double[][][] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static double[][][][][] tarr(double[][][][] q)
    {
      double[][][][][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfDouble3));
      return Result;
    }
    
    public static double[][][][] tarrOfDouble3(double[][][] item)
    {
      double[][][][] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static double[][][][][][] tarr(double[][][][][] q)
    {
      double[][][][][][] Result = stoa(System.Linq.Enumerable.Select(q, tarrOfDouble4));
      return Result;
    }
    
    public static double[][][][][] tarrOfDouble4(double[][][][] item)
    {
      double[][][][][] Result;
      Result = tarr(item);
      return Result;
    }
    
    public static int[] emparr(int q)
    {
      int[] Result;
      // Every emparr overload returns a zero-length array whose element type is one level deeper
      // than q. tarr only fixes the type, and resizing to 0 empties it. For example, emparr(0) is
      // int[0], and emparr(emparr(0)) is an int[][] of length 0.
      Result = PABCSystem.PABCSystem.Arr<int>(0);
      int size = 0;
      System.Array.Resize<int>(ref Result, size);
      return Result;
    }
    
    public static int[][] emparr(int[] q)
    {
      // tarr returns null for an empty q. Array.Resize on null still produces a zero-length array,
      // so the result is never null.
      int[][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<int[]>(ref Result, size);
      return Result;
    }
    
    public static int[][][] emparr(int[][] q)
    {
      int[][][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<int[][]>(ref Result, size);
      return Result;
    }
    
    public static int[][][][] emparr(int[][][] q)
    {
      int[][][][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<int[][][]>(ref Result, size);
      return Result;
    }
    
    public static int[][][][][] emparr(int[][][][] q)
    {
      int[][][][][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<int[][][][]>(ref Result, size);
      return Result;
    }
    
    public static int[][][][][][] emparr(int[][][][][] q)
    {
      int[][][][][][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<int[][][][][]>(ref Result, size);
      return Result;
    }
    
    public static double[] emparr(double q)
    {
      double[] Result;
      Result = PABCSystem.PABCSystem.Arr<double>(0d);
      int size = 0;
      System.Array.Resize<double>(ref Result, size);
      return Result;
    }
    
    public static double[][] emparr(double[] q)
    {
      double[][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<double[]>(ref Result, size);
      return Result;
    }
    
    public static double[][][] emparr(double[][] q)
    {
      double[][][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<double[][]>(ref Result, size);
      return Result;
    }
    
    public static double[][][][] emparr(double[][][] q)
    {
      double[][][][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<double[][][]>(ref Result, size);
      return Result;
    }
    
    public static double[][][][][] emparr(double[][][][] q)
    {
      double[][][][][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<double[][][][]>(ref Result, size);
      return Result;
    }
    
    public static double[][][][][][] emparr(double[][][][][] q)
    {
      double[][][][][][] Result = tarr(q);
      int size = 0;
      System.Array.Resize<double[][][][][]>(ref Result, size);
      return Result;
    }
    
    public static int @int(string q)
    {
      int Result;
      int value = 0;
      // On failure, including null or empty text, TryParse leaves value at 0. A bad token
      // therefore prints the message and yields 0 instead of throwing. For example, "" and "x"
      // give 0, while "-12" gives -12.
      if (!int.TryParse(q, out value))
      {
        PABCSystem.PABCSystem.Println(new object[]{"error in int"});
      }
      Result = value;
      return Result;
    }
    
    public static int tocache(string q)
    {
      int Result;
      // Appends q to the shared cache and returns its index, the last slot. The first call creates
      // the array. If cache already holds two strings, the next call returns 2.
      push_back(ref cache, q);
      Result = len(cache) - 1;
      return Result;
    }
    
    /// <summary>
    /// This is a two-argument arctangent with y as the vertical and x as the horizontal component.
    /// Results lie in (-pi, pi]. Example: atan2(1, -1) = ArcTan(-1) + pi = 3*pi/4.
    /// </summary>
    public static double atan2(double y, double x)
    {
      double Result = default(double);
      // The nine conditions split y and x each into negative, zero and positive, so for ordinary
      // numbers exactly one assignment runs. If either input is NaN, none matches and the default
      // 0 is returned.
      if (y < 0 && x < 0)
      {
        // With both negative, y/x is positive, so ArcTan gives an angle in (0, pi/2), and
        // subtracting pi moves it into the third quadrant. For example, (-1, -1) gives pi/4 - pi =
        // -3*pi/4.
        Result = PABCSystem.PABCSystem.ArcTan(y / x) - pi;
      }
      if (y < 0 && x == 0)
      {
        Result = -pi / 2;
      }
      if (y < 0 && x > 0)
      {
        // With x positive, ArcTan of y/x already lies in (-pi/2, pi/2), which is the right
        // half-plane.
        Result = PABCSystem.PABCSystem.ArcTan(y / x);
      }
      // Whenever y is 0, the result is 0, even when x is negative.
      if (y == 0 && x < 0)
      {
        Result = 0;
      }
      if (y == 0 && x == 0)
      {
        Result = 0;
      }
      if (y == 0 && x > 0)
      {
        Result = 0;
      }
      if (y > 0 && x < 0)
      {
        Result = PABCSystem.PABCSystem.ArcTan(y / x) + pi;
      }
      if (y > 0 && x == 0)
      {
        Result = pi / 2;
      }
      if (y > 0 && x > 0)
      {
        Result = PABCSystem.PABCSystem.ArcTan(y / x);
      }
      return Result;
    }
    
    /// <summary>
    /// Takes two [length, angle] pairs and returns their vector sum as a new pair [length, angle].
    /// The curve is d1[0]*cos(x + d1[1]) + d2[0]*cos(x + d2[1]), the two vectors turned through x;
    /// it peaks at minus the sum's angle, and its peak value is the sum's length.
    /// </summary>
    public static double[] makesum(double[] d1, double[] d2)
    {
      // Example: d1 = [1, 0] and d2 = [1, pi/2] give cos x - sin x = sqrt(2)*cos(x + pi/4), which
      // peaks at x = 7*pi/4. The result is therefore about [sqrt(2), pi/4], matching (1,0) + (0,1)
      // = (1,1). A window near the second peak at 7*pi/4 + 2*pi gives the same answer once the
      // angle is folded back into [0, 2*pi].
      double[] Result = default(double[]);
      System.Func<double, double> curve = x => d1[0] * PABCSystem.PABCSystem.Cos(x + d1[1]) + d2[0] * PABCSystem.PABCSystem.Cos(x + d2[1]);
      // Samples are 1/16 apart. lastStep = Round(16*pi*4) = Round(201.06) = 201, so 202 samples
      // cover x from 0 to 12.5625, just past 4*pi. That span is longer than one period of 2*pi, so
      // a peak of the curve always lies inside it.
      int stepsPerUnit = 16;
      int windowSize = 4;
      double[][] samples = default(double[][]);
      int lastStep = PABCSystem.PABCSystem.Round(stepsPerUnit * pi * 4);
      double[] sample;
      for (int step = 0; step <= lastStep; step += 1)
      {
        // Each sample is [curve value, x]. The x is kept so the chosen window can be turned back
        // into a search interval.
        sample = new double[]{curve((double)(step) / stepsPerUnit), (double)(step) / stepsPerUnit};
        push_back(ref samples, PABCSystem.PABCSystem.Arr<double>(sample));
      }
      double[] sums = emparr(0d);
      int lastSample = len(samples) - 1;
      int windowLast;
      int lastSum;
      // sums[first] totals up to windowSize (4) consecutive sample values starting at first. Near
      // the end, Min shrinks the window, so sums has one entry per sample. For example, first =
      // 200 sums only samples 200 and 201.
      for (int first = 0; first <= lastSample; first += 1)
      {
        push_back(ref sums, 0);
        windowLast = PABCSystem.PABCSystem.Min(first + windowSize - 1, len(samples) - 1);
        for (int k = first; k <= windowLast; k += 1)
        {
          lastSum = len(sums) - 1;
          sums[lastSum] = sums[lastSum] + samples[k][0];
        }
      }
      double best = sums[0];
      int bestIndex = 0;
      int lastSumIndex = len(sums) - 1;
      // The strict > keeps the earliest maximum, so on a tie the lowest window start wins.
      for (int k = 0; k <= lastSumIndex; k += 1)
      {
        if (sums[k] > best)
        {
          best = sums[k];
          bestIndex = k;
        }
      }
      int start = bestIndex;
      // samples is narrowed by the slice from start to start + windowSize. Its first and last x
      // values become the bracket [low, high] that the search below narrows around the peak.
      samples = PABCSystem_implementation______.PABCSystem_implementation______.SystemSlice(samples, 0, start, start + windowSize, 1);
      double low = samples[0][1];
      double high = samples[len(samples) - 1][1];
      int iterations = 64;
      double nearHigh;
      double nearLow;
      // This is a ternary search for the maximum. The bracket is cut at its thirds, and the outer
      // third on the lower-valued side is dropped; equal values keep only the middle third. Each
      // round keeps at most 2/3 of the width, so 64 rounds shrink it by a factor of at least
      // (2/3)^64, about 5.3e-12. The curve is deterministic, so exactly one of the three branches
      // applies per round.
      for (int iteration = 1; iteration <= iterations; iteration += 1)
      {
        nearHigh = (high + high + low) / 3;
        nearLow = (high + low + low) / 3;
        if (curve(nearHigh) < curve(nearLow))
        {
          high = nearHigh;
        }
        if (curve(nearHigh) > curve(nearLow))
        {
          low = nearLow;
        }
        if (curve(nearHigh) == curve(nearLow))
        {
          high = nearHigh;
          low = nearLow;
        }
      }
      // Takes the midpoint of the final bracket. The loops fold it into [0, 2*pi], so the returned
      // angle 2*pi - angle also lies in [0, 2*pi].
      double angle = (low + high) / 2;
      while (angle > pi * 2)
      {
        angle = angle - pi * 2;
      }
      while (angle < 0)
      {
        angle = angle + pi * 2;
      }
      // The curve peaks at minus the sum's angle, so 2*pi minus the found angle is the sum's
      // angle.
      Result = PABCSystem.PABCSystem.Arr<double>(new double[]{curve(angle), 2 * pi - angle});
      return Result;
    }
    
    public static string[] splitTerms(string text)
    {
      string[] Result;
      // Splits only on '+', so each piece must be a whole monomial text. For example,
      // "1x^2y^0+3x^0y^1" becomes two pieces.
      Result = text.Split(new char[]{'+'});
      return Result;
    }
    
    public static string[][] parseTerms(string[] terms)
    {
      string[][] Result;
      Result = stoa(System.Linq.Enumerable.Select(terms, parseMonomial));
      return Result;
    }
    
    public static string[] parseMonomial(string text)
    {
      string[] Result;
      // For "5x^1y^3": splitting on "x^" gives "5" and "1y^3", and the latter split on "y^" gives
      // the x exponent "1". Splitting the whole text on "y^" gives "3", so the result is
      // ["5","1","3"], still as text. A piece missing either marker fails at index [1] with
      // IndexOutOfRangeException. An empty coefficient, as in "x^1y^0", becomes "" and later 0
      // through @int.
      Result = PABCSystem.PABCSystem.Arr<string>(new string[]{text.Split(new string[]{"x^"}, System.StringSplitOptions.None)[0], text.Split(new string[]{"x^"}, System.StringSplitOptions.None)[1].Split(new string[]{"y^"}, System.StringSplitOptions.None)[0], text.Split(new string[]{"y^"}, System.StringSplitOptions.None)[1]});
      return Result;
    }
    
    public static int[][] termsToInts(string[][] terms)
    {
      int[][] Result;
      // Converts each term's three strings to ints through monomialToInts, toInt and @int. The
      // result is [coefficient, x exponent, y exponent] per term.
      Result = stoa(System.Linq.Enumerable.Select(terms, monomialToInts));
      return Result;
    }
    
    public static int[] monomialToInts(string[] parts)
    {
      int[] Result;
      Result = stoa(System.Linq.Enumerable.Select(parts, toInt));
      return Result;
    }
    
    public static int toInt(string text)
    {
      int Result;
      Result = @int(text);
      return Result;
    }
    
    public static int[] cacheMonomial(int[] term)
    {
      int[] Result;
      // Keeps the coefficient and replaces the two exponents with the cache index of a key text
      // built from "x^", the x exponent, "y^" and the y exponent. For example, [6, 2, 0] stores a
      // key like "x^2y^0" and returns [6, i], where i is that key's slot. Equal exponent pairs
      // give equal key strings but different slots, so run compares keys through cache[term[1]],
      // not by index.
      Result = PABCSystem.PABCSystem.Arr<int>(new int[]{term[0], tocache(PABCSystem.PABCSystem.Concat(PABCSystem.PABCSystem.Concat("x^", term[1]) + "y^", term[2]))});
      return Result;
    }
    
    public static string keyOf(string text)
    {
      string Result = default(string);
      // keyOf and zeroOf are the key and value selectors for ToDictionary in run: each distinct
      // key maps to itself with a starting coefficient of 0.
      Result = text;
      return Result;
    }
    
    public static int zeroOf(string text)
    {
      int Result = default(int);
      Result = 0;
      return Result;
    }
    
    public static double[] toDoubledAngle(double[] point)
    {
      double[] Result;
      // Produces [x*x + y*y, pi - 2*atan2(y, x)]. For example, (1,1) gives [2, pi/2], (1,0) gives
      // [1, pi] and (0,1) gives [1, 0]. It reads pi, so initGlobals must have run.
      Result = PABCSystem.PABCSystem.Arr<double>(new double[]{point[0] * point[0] + point[1] * point[1], pi - atan2(point[1], point[0]) * 2});
      return Result;
    }
    
    public static void run()
    {
      // mode is a local set to 2, so of the three branches below only the mode 2 branch runs.
      int mode = 2;
      if (mode == 1)
      {
        PABCSystem.TypedSet keys = default(PABCSystem.TypedSet);
        PABCSystem.PABCSystem.TypedSetInit(ref keys);
        PABCSystem.TypedSet orderedKeys = new PABCSystem.TypedSet(null, null);
        
        string line = "";
        PABCSystem.PABCSystem.Read(ref line);
        // The first and last characters, the outer brackets, are left out, and the rest is split
        // on ")(".
        string[] factors = PABCSystem_implementation______.PABCSystem_implementation______.SystemSlice(line, 0, 2, len(line), 1).Split(new string[]{")("}, System.StringSplitOptions.None);
        // Each factor text is split into term texts, each term into [coef, xExp, yExp] strings,
        // and then into ints. This gives polynomials[f][t] = [coefficient, x exponent, y
        // exponent].
        string[][] termTexts = stoa(System.Linq.Enumerable.Select(factors, splitTerms));
        string[][][] termParts = stoa(System.Linq.Enumerable.Select(termTexts, parseTerms));
        int[][][] polynomials = stoa(System.Linq.Enumerable.Select(termParts, termsToInts));
        int[][] products = default(int[][]);
        // Only polynomials[0] and polynomials[1] are multiplied. Every left term is paired with
        // every right term, multiplying coefficients and adding exponents. For example, [2,1,0]
        // times [3,1,0] gives [6,2,0].
        int[][] leftTerms = polynomials[0];
        foreach (int[] left in leftTerms)
        {
          int[][] rightTerms = polynomials[1];
          foreach (int[] right in rightTerms)
          {
            int[] product = new int[]{left[0] * right[0], left[1] + right[1], left[2] + right[2]};
            push_back(ref products, PABCSystem.PABCSystem.Arr<int>(product));
          }
        }
        int[][] cachedTerms = stoa(System.Linq.Enumerable.Select(products, cacheMonomial));
        int[][] keyTerms = cachedTerms;
        foreach (int[] term in keyTerms)
        {
          // The union adds each term's key text to keys, so keys ends up with one copy of each
          // distinct monomial.
          keys.AssignSetFrom(PABCSystem.PABCSystem.Union(keys, PABCSystem.PABCSystem.CreateSet(new object[]{cache[term[1]]})));
        }
        // The dictionary starts each distinct key at 0. The keys come from a set, so ToDictionary
        // sees no duplicates.
        Dictionary<string, int> coefficients = System.Linq.Enumerable.ToDictionary(setToStrings(keys.CloneSet()), keyOf, zeroOf);
        int[][] sumTerms = cachedTerms;
        foreach (int[] term in sumTerms)
        {
          // Like terms meet here. For example, products [3,1,1] and [-1,1,1] both update key
          // "x^1y^1", leaving 2.
          coefficients[cache[term[1]]] = coefficients[cache[term[1]]] + term[0];
        }
        orderedKeys = new PABCSystem.TypedSet(keys);
        string[] output = default(string[]);
        // Output order follows the enumeration of the copied key set. Each entry is the
        // coefficient followed by the key, joined with "+", as in "6x^2y^0+2x^1y^1". Keys whose
        // sum is 0 are still printed.
        foreach (string key in orderedKeys)
        {
          push_back(ref output, string.Concat(coefficients[key].ToString(), key));
        }
        PABCSystem.PABCSystem.Println(new object[]{string.Join("+", output)});
      }
      int[][] grid = default(int[][]);
      double[][] points = default(double[][]);
      if (mode == 3)
      {
        int rows = 0;
        int columns = 0;
        // Columns are read before rows, and the cells then come row by row.
        PABCSystem.PABCSystem.Read(ref columns);
        PABCSystem.PABCSystem.Read(ref rows);
        for (int row = 1; row <= rows; row += 1)
        {
          push_back(ref grid, emparr(0));
          for (int column = 1; column <= columns; column += 1)
          {
            int cell = 0;
            PABCSystem.PABCSystem.Read(ref cell);
            // grid[row - 1] is passed by ref so push_back can replace that inner array in place.
            push_back(ref grid[row - 1], cell);
          }
        }
        // The grid is sliced with step -1 before the path table is built, so y and x below index
        // the sliced grid.
        grid = PABCSystem_implementation______.PABCSystem_implementation______.SystemSlice(grid, 3, int.MaxValue, int.MaxValue, -1);
        // paths[y][x] = [smallest sum to reach (y, x), previous y, previous x], built row by row
        // so the cells above and to the left already exist. For the grid [[1,3],[2,1]]: [0][0] =
        // [1,-1,-1], [0][1] = [4,0,0], [1][0] = [3,0,0], and [1][1] = [4,1,0], because above (4)
        // is not less than left (3).
        int[][][] paths = emparr(emparr(emparr(0)));
        for (int row = 1; row <= rows; row += 1)
        {
          push_back(ref paths, emparr(emparr(0)));
          for (int column = 1; column <= columns; column += 1)
          {
            int y = row - 1;
            int x = column - 1;
            if (y == 0 && x == 0)
            {
              // At the start cell the cost is the cell's own value, and the predecessor (-1, -1)
              // is the marker that stops the walk back below.
              push_back(ref paths[row - 1], PABCSystem.PABCSystem.Arr<int>(new int[]{grid[y][x], -1, -1}));
            }
            else
              if (y == 0)
              {
                // In the first row a cell can only be reached from the left.
                push_back(ref paths[row - 1], PABCSystem.PABCSystem.Arr<int>(new int[]{grid[y][x] + paths[y][x - 1][0], y, x - 1}));
              }
              else
                if (x == 0)
                {
                  // In the first column a cell can only be reached from above.
                  push_back(ref paths[row - 1], PABCSystem.PABCSystem.Arr<int>(new int[]{grid[y][x] + paths[y - 1][x][0], y - 1, x}));
                }
                else
                  if (paths[y - 1][x][0] < paths[y][x - 1][0])
                  {
                    push_back(ref paths[row - 1], PABCSystem.PABCSystem.Arr<int>(new int[]{grid[y][x] + paths[y - 1][x][0], y - 1, x}));
                  }
                  else
                  {
                    // This branch is reached when the left sum is smaller or the two sums are
                    // equal, so ties go to the left neighbour.
                    push_back(ref paths[row - 1], PABCSystem.PABCSystem.Arr<int>(new int[]{grid[y][x] + paths[y][x - 1][0], y, x - 1}));
                  }
          }
        }
        // The walk starts at the last row and last column.
        int[] position = PABCSystem.PABCSystem.Arr<int>(new int[]{len(grid) - 1, len(grid[0]) - 1});
        int[][] route = emparr(emparr(0));
        // Follows predecessors until (-1, -1). In the example above, route collects (1,1), (1,0)
        // and (0,0).
        while (position[0] != -1 || position[1] != -1)
        {
          push_back(ref route, position);
          position = PABCSystem.PABCSystem.Arr<int>(new int[]{paths[position[0]][position[1]][1], paths[position[0]][position[1]][2]});
        }
        // route is collected from the end cell back to the start, and is sliced with step -1
        // before printing.
        route = PABCSystem_implementation______.PABCSystem_implementation______.SystemSlice(route, 3, int.MaxValue, int.MaxValue, -1);
        int[][] steps = route;
        foreach (int[] step in steps)
        {
          // Each step is printed as column then row, both 1-based.
          PABCSystem.PABCSystem.Println(new object[]{step[1] + 1, step[0] + 1});
        }
      }
      if (mode == 2)
      {
        int count = 0;
        int dimensions = 2;
        // count is read first, then two integer coordinates per point. They go into double arrays
        // through implicit int-to-double conversion.
        PABCSystem.PABCSystem.Read(ref count);
        for (int index = 1; index <= count; index += 1)
        {
          push_back(ref points, emparr(0d));
          for (int axis = 1; axis <= dimensions; axis += 1)
          {
            int coordinate = 0;
            PABCSystem.PABCSystem.Read(ref coordinate);
            push_back(ref points[index - 1], coordinate);
          }
        }
        // doubled[0] below needs count to be at least 1; with count 0, points stays null.
        double[][] doubled = stoa(System.Linq.Enumerable.Select(points, toDoubledAngle));
        // The running pair starts as the first doubled point. The items from index 1 onward are
        // folded in through makesum.
        double[] total = doubled[0];
        double[][] rest = PABCSystem_implementation______.PABCSystem_implementation______.SystemSlice(doubled, 2, 1, int.MaxValue, 1);
        foreach (double[] item in rest)
        {
          // Prints the running pair and the next item before each fold, and the new total after
          // it.
          PABCSystem.PABCSystem.Println(new object[]{total, item});
          total = makesum(total, item);
          PABCSystem.PABCSystem.Println(new object[]{total});
        }
        PABCSystem.PABCSystem.Println(new object[]{total[1]});
        // Halves the summed angle to undo the doubling. For example, one point (1,1) gives total
        // [2, pi/2] and direction pi/4.
        double direction = total[1] / 2;
        PABCSystem.PABCSystem.Println(new object[]{direction});
        // For direction strictly between pi/4 and 3*pi/4, the line is written as y in terms of x;
        // otherwise as x in terms of y. For example, (1,0) gives direction pi/2 and "y=0*x"; (0,1)
        // gives direction 0 and "x=0*y"; (1,1) gives direction pi/4, which falls in the else
        // branch as x = Tan(pi/4)*y, about 1*y.
        if (pi / 4 < direction && direction < 3 * pi / 4)
        {
          PABCSystem.PABCSystem.Println(new object[]{string.Concat(PABCSystem.PABCSystem.Concat("y=", PABCSystem.PABCSystem.Tan(pi / 2 - direction)), "*x")});
        }
        else
        {
          PABCSystem.PABCSystem.Println(new object[]{string.Concat(PABCSystem.PABCSystem.Concat("x=", PABCSystem.PABCSystem.Tan(direction)), "*y")});
        }
      }
    }
    
    public static void initModules()
    {
      // The guard makes a second call do nothing, so the config entries are added and the modules
      // initialised only once.
      if (!initialized)
      {
        initialized = true;
        PABCSystem.PABCSystem.IsConsoleApplication = true;
        PABCSystem.PABCSystem.__CONFIG__.Add("locale", "ru");
        PABCSystem.PABCSystem.__CONFIG__.Add("full_locale", "ru-RU");
        PABCSystem_implementation______.PABCSystem_implementation______.InitModule();
        PABCExtensions_implementation______.PABCExtensions_implementation______.InitModule();
      }
    }
    
    public static void initGlobals()
    {
      // This must run before run, since every angle computation reads pi.
      pi = Math.PI;
    }
  }
}
