/*
 * Adds the square roots of 0 through 99,999,999 into a shared static total, taking a lock on the
 * class type for each addition.
 */
using System;
using System.Threading;
namespace Thread1
{
	public class MathClass 
	{
		public static double dSum;

		public static void Calculate()
		 {
			 Console.WriteLine ("Calculate läuft.");
			 double dSqrt;
			 for (int i=0;i<100000000;i++) 
			 {
				// The root is computed outside the lock, so only the read-modify-write of dSum is
				// serialized between threads.
				dSqrt = Math.Sqrt(i);
				Monitor.Enter(typeof(MathClass));
				try 
				{
					dSum += dSqrt;
				}
				finally
				{
					Monitor.Exit(typeof(MathClass));
				}
			 }
			 
		 }
	}
}
