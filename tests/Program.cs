namespace АРМКонтроляохраны.Tests
{
    using System;
    using System.Runtime.InteropServices;

    internal static class Program
    {
        /// <summary>
        /// Runs xunit's console runner, then leaves at once: Mono 6.8 can abort while shutting down
        /// a runner's pending timer, after every test has finished.
        /// </summary>
        public static int Main(string[] args)
        {
            // The program ends itself with Environment.Exit(0) on a read failure; in a test run that is a failure.
            AppDomain.CurrentDomain.ProcessExit += delegate { Console.Out.Flush(); _exit(1); };
            int Result = Xunit.Runner.InProc.SystemConsole.ConsoleRunner.Run(args).GetAwaiter().GetResult();
            Console.Out.Flush();
            _exit(Result);
            return Result;
        }

        [DllImport("libc")]
        private static extern void _exit(int status);
    }
}
