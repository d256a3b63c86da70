using MyUserControl;

namespace Example
{
    /// <summary>
    /// Logs as control code would; debug.log and exception.log appear in the current folder.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            MyLog.d("Program", "Main", "started");
            MyLog.e("Program", "Main", "example failure");
        }
    }
}
