/*
 * Compares the public methods of TestClass and AnotherClass via reflection, first by count, then
 * by name, and prints the result.
 */
using System;
using TestLib;
using System.Reflection;

namespace Demo1
{
    class MethodSetComparer
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Without binding flags this returns public instance and static methods, including
            // those inherited from object.
            MethodInfo[] methodsTestClass = typeof(TestClass).GetMethods();
            MethodInfo[] methodsAnotherClass = typeof(AnotherClass).GetMethods();

            if (methodsTestClass.Length != methodsAnotherClass.Length)
            {
                Console.WriteLine("Ungleich, da unterschiedliche Methodenanzahl.");
            }
            else
            {
                foreach (MethodInfo m1 in methodsTestClass)
                {
                    bool hasFound = false;

                    foreach (MethodInfo m2 in methodsAnotherClass)
                    {
                        // Only names are compared, so parameters and return types are ignored.
                        if (m1.Name == m2.Name)
                        {
                            hasFound = true;
                            break;
                        }
                    }

                    if (!hasFound)
                    {
                        Console.WriteLine("Methode '{0}' nicht gefunden", m1.Name);
                        // Ends at the first missing name, so the equal message needs every name
                        // found.
                        return;
                    }
                }

                Console.WriteLine("*** GLEICH ***");
            }
        }
    }
}
