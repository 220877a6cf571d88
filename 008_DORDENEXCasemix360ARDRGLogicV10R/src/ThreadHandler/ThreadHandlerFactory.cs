/*
 * Maps a handler type name to a thread handler. The name "multiple" gives a MultipleThreadHandler
 * and writes a status message first.
 */
using System.Windows.Forms;
using DORDENEX.Casemix360.ARDRGLogicV10.Common;


namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.ThreadHandler
{
    public class ThreadHandlerFactory
    {
        /// <summary>
        /// Any other name, including null, returns null, so callers must check the result before
        /// they use it.
        /// </summary>
        public static IThreadHandler CreateThreadHandler(string threadtype, Label lblStatus)
        {
            switch (threadtype)
            {
                case "multiple":
                    Constant.WriteMessage("Using multithreaded threadhandler - Fastest execution", lblStatus);
                    return new MultipleThreadHandler();
                default:
                    return null;
            }
        }
    }
}
