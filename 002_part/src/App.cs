/*
 * Runs a long square-root sum on a pool thread while the main thread blocks on a shared event
 * until the worker signals.
 */
using System;
using System.Threading;
class App
{
	 public static void Main()
	 {
		    // Starts unsignaled, so WaitOne blocks until the worker calls Set.
		    AutoResetEvent wait = new AutoResetEvent(false);
		    //Insert a new job in the pool
		    ThreadPool.QueueUserWorkItem(new WaitCallback(MyAsyncOperation), wait);
		    Console.WriteLine("Master thread continues here.....");
			Console.WriteLine("Master thead wait now on the asynchronous thread......");
			wait.WaitOne();
			Console.WriteLine("Ready!!!");
	}	
		    
	 private static void MyAsyncOperation(Object state)
	 {
		  Console.WriteLine("Thread: Now calculating......");
           double sqrt = 0;
           for (int i = 0; i < 100000000; i++)
            sqrt += Math.Sqrt(i);
           ((AutoResetEvent)state).Set();
	 }
}
