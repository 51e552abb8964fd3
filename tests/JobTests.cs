/*
 * Tests classes from other assemblies: unchecked integer addition, a ref parameter, console output
 * of program entry points, and how MathClass and MathClass2 behave under threads. RunMain runs an
 * entry point and returns what it printed, and SumOfSqrt computes the sums the tests expect.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using TestLib;
using Thread1;
using Xunit;

// The program tests swap Console.Out, and MathClass.Calculate writes to it: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    /// <summary>
    /// Console.Out is swapped for a StringWriter while Main runs, so the output can be returned as
    /// a string. The finally block restores the old writer even if Main throws, so later tests
    /// don't write into this one.
    /// </summary>
    static string RunMain(Assembly program)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            MethodInfo main = program.EntryPoint;
            // Passes an empty args array only when Main declares a parameter, because Invoke needs
            // the argument count to match.
            main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] });
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    static double SumOfSqrt(int from, int to)
    {
        double sum = 0;
        // The range is half-open: from 0 to 3 sums sqrt 0, 1 and 2.
        for (int i = from; i < to; i++)
            sum += Math.Sqrt(i);
        return sum;
    }

    [Fact]
    public void MyMethodAddsUnchecked()
    {
        // int.MaxValue + 1 gives int.MinValue only when the addition is unchecked; checked code
        // would throw OverflowException instead.
        Assert.Equal(int.MinValue, new TestClass().MyMethod(int.MaxValue, 1));
        Assert.Equal(int.MinValue, new AnotherClass().MyMethod(int.MaxValue, 1));
    }

    [Fact]
    public void TraraSetsDToFiveAndReturnsTen()
    {
        double d1 = -3.5, d2 = 42;
        Assert.Equal(10, new TestClass().Trara("x", ref d1));
        Assert.Equal(10, new AnotherClass().Trara("x", ref d2));
        Assert.Equal(5, d1);
        Assert.Equal(5, d2);
    }

    [Fact]
    public void AppWaitsForTheWorker()
    {
        // TrimEnd drops the trailing newline, so the last element is the last printed line and not
        // an empty string.
        string[] lines = RunMain(Assembly.Load("part")).TrimEnd().Split(Environment.NewLine);
        Assert.Contains("Thread: Now calculating......", lines);
        Assert.Contains("Master thread continues here.....", lines);
        Assert.Equal("Ready!!!", lines[lines.Length - 1]);
    }

    [Fact]
    public void MethodSetComparerFindsTheShippedClassesEqual()
    {
        Assert.Equal("*** GLEICH ***", RunMain(Assembly.Load("Demo1")).Trim());
    }

    [Fact]
    public void Thread1PrintsTheTotalOfBothHalves()
    {
        // Adding the two halves in this order keeps the floating-point result, and its string
        // form, comparable to the printed total.
        double total = SumOfSqrt(0, 50000000) + SumOfSqrt(50000000, 100000000);
        Assert.Contains("Summe: " + total + ",", RunMain(typeof(class1).Assembly));
    }

    [Fact]
    public void MathClassCalculateIsSafeFromTwoThreads()
    {
        MathClass.dSum = 0;
        Thread t1 = new Thread(MathClass.Calculate), t2 = new Thread(MathClass.Calculate);
        t1.Start(); t2.Start();
        t1.Join(); t2.Join();
        // Only the order of the additions differs (far under 1e-9 of the total); lost updates cost far more.
        double expected = 2 * SumOfSqrt(0, 100000000);
        Assert.Equal(expected, MathClass.dSum, expected * 1e-9);
    }

    [Fact]
    public void MathClass2CalculateOnABusyInstanceReturnsNull()
    {
        MathClass2 m = new MathClass2();
        Thread t = m.Calculate(0, 10);
        Assert.NotNull(t);
        // The first worker has just started on the same instance, so this call is expected to be
        // refused with null.
        Assert.Null(m.Calculate(0, 10));
    }
}
