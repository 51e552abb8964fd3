namespace TestLib
{
    public class TestClass
    {
        public int MyMethod(int i1, int i2)
        {
            // Under unchecked arithmetic, int.MaxValue + 1 wraps to int.MinValue.
            return i1 + i2;
        }
        public double Trara(string strTest, ref double d)
        {
            // Writes 5 into the caller's variable through ref, so after the call it holds 5 and
            // the return value is 10.
            d = 5;
            return d * 2;
        }
        int XXXpriv()
        {
            return 5;
        }
    }

    public class AnotherClass
    {
        public int MyMethod(int i1, int i2)
        {
            return i1 + i2;
        }
        public double Trara(string strTest, ref double d)
        {
            // As in TestClass, the caller's variable becomes 5 and the result is 10.
            d = 5;
            return d * 2;
        }
        int XXXpriv()
        {
            return 5;
        }
    }
}
