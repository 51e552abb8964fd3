using System.Threading;

namespace Thread1
{

	// helper class to perform the heavy background calculation
	// An instance handles one calculation at a time

	public class MathClass2 {

		private int iStart, iEnde;
		private double dSum;
		private bool bInUse;

		// Builds a thread for the calculation (the caller starts it)
		public Thread Calculate(int i1, int i2) {
			// if the object is in use, then return null
			if (bInUse)
				return null;

			bInUse = true;
			// set parameter values
			iStart = i1; iEnde = i2;

			// Build a thread
			Thread t = new Thread(new ThreadStart(CalcBackground));
			return t;
		}

		// Do the math in background 
		private void CalcBackground() {
			// Calculate Sum(Sqrt) of the numbers from iStart to iEnde
			dSum = 0;
			// The upper bound is exclusive, so the ranges 0 to 49999999 and 50000000 to 99999999
			// neither overlap nor leave gaps.
			for (int i = iStart; i < iEnde; i++)
				dSum += System.Math.Sqrt(i);
            
			// Cleared only after the loop ends, so the instance can take a new calculation
			// afterwards.
			bInUse = false;
		}

		// readonly property for the result
		public double Result {
			get { return dSum;}
		}
	}

	public class class1
	{
		[System.STAThread]
		static void Main(string[] args)
		{
			int iTime = System.Environment.TickCount;
            
			MathClass2 m = new MathClass2();
			Thread t1 = m.Calculate(0, 50000000);  
			t1.Start();
			// A second instance is needed because a busy instance returns null from Calculate.
			MathClass2 m2 = new MathClass2();
			Thread t2 = m2.Calculate(50000000, 100000000);
			t2.Start();
			// Both joins must finish before the elapsed time is taken.
			t1.Join();
			t2.Join();
			
			// Get time difference
			iTime = (System.Environment.TickCount - iTime);
			System.Console.WriteLine("Summe: {0}, Zeit: {1} ms", m.Result + m2.Result, iTime);
		}
	}
}
