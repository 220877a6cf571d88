using System;
using System.Threading;
using DORDENEX.Casemix360.ARDRGLogicV10.R20220421;
using DORDENEX.Casemix360.IGrouperLogic;

namespace ARDRGLogicExample
{
    /// <summary>
    /// A minimal grouping host: registers the logic, hands it the file names and the thread type,
    /// starts the grouping and exits when the logic reports that it is done.
    /// Usage: patients.csv output.csv nothread|multiple [test-results.csv compare.csv]
    /// </summary>
    public class Program : ILogicHost
    {
        private readonly ManualResetEvent done = new ManualResetEvent(false);

        public void Register(ILogic logic)
        {
            Console.WriteLine("Registered " + logic.GetType().FullName);
        }

        public void IsDone()
        {
            done.Set();
        }

        public static int Main(string[] args)
        {
            if (args.Length != 3 && args.Length != 5)
            {
                Console.WriteLine("Usage: patients.csv output.csv nothread|multiple [test-results.csv compare.csv]");
                return 2;
            }
            var host = new Program();
            var logic = new LogicImplementation();
            logic.Host = host;
            logic.patientDataFileName = args[0];
            logic.outputDataFileName = args[1];
            logic.threadtype = args[2];
            if (args.Length == 5)
            {
                logic.testDataFile = args[3];
                logic.compareFile = args[4];
            }
            logic.PerformGrouping();
            host.done.WaitOne();
            return 0;
        }
    }
}
