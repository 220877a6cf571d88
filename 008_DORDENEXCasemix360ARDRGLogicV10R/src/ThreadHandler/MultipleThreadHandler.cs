/*
 * Groups patient records in parallel while writing their results in the original row order. One
 * producer thread copies each record from the input sequence into a shared queue under a monitor,
 * and sleeps briefly whenever the queue holds 10000 or more records. One consumer thread per
 * processor takes records from the queue, groups each one, and writes it. A result is written only
 * when its row number is one past the last row written, so rows go out in order whichever consumer
 * finishes first. Execute resets the static counters, starts all the threads and returns after
 * joining them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DORDENEX.Casemix360.ARDRGLogicV10.Common;
using DORDENEX.Casemix360.ARDRGLogicV10.Common.Model;


namespace DORDENEX.Casemix360.ARDRGLogicV10.R20220421.ThreadHandler
{
    public class MultipleThreadHandler : IThreadHandler
    {
        /// <summary>
        /// Sets how many consumer threads run, one per logical processor by default; a derived
        /// class can override it.
        /// </summary>
        protected virtual int ThreadCount => System.Environment.ProcessorCount;

        /// <summary>
        /// This is a soft cap: the producer checks it after each enqueue and then pauses, so the
        /// queue can briefly hold one more record than this.
        /// </summary>
        private static int inputBufferMaxSize = 10000;
        /// <summary>
        /// Used both for the producer's pause and for the writers' polling while they wait for
        /// their row's turn.
        /// </summary>
        private static int inputBufferWaitDurationMs = 10;
        private static object writeOutputLock = new object();
        private static object writeCompareLock = new object();
        /// <summary>
        /// Static row counters, reset at the start of each Execute call.
        /// </summary>
        private static int lastOutputRowNoWritten = 0;
        private static int lastCompareRowNoWritten = 0;
        /// <summary>
        /// Last progress percentage shown; a new message is shown only after progress rises by
        /// another 0.5.
        /// </summary>
        private static double oldPercentComplete = 0;


        /// <summary>
        /// Set by the producer under inputLockObject; a consumer exits only when this is true and
        /// the queue is empty.
        /// </summary>
        private bool doneReadingInput;
        private object inputLockObject = new object();
        private Queue<PatientData> parsedInput = new Queue<PatientData>();
        private IEnumerable<PatientData> stamData;
        private AllReferenceValues codes;
        private StreamWriter fileout;
        private StreamWriter filecompare;
        public Label lblStatus;

        public void Execute(IEnumerable<PatientData> stamData, AllReferenceValues codes, StreamWriter fileout, StreamWriter filecompare, Label lblStatus)
        {
            this.stamData = stamData;
            this.codes = codes;
            this.fileout = fileout;
            this.filecompare = filecompare;
            this.lblStatus = lblStatus;
            // These counters are static, so they must be reset here or a second run would wait on
            // row numbers from the first.
            lastOutputRowNoWritten = 0;
            lastCompareRowNoWritten = 0;
            oldPercentComplete = 0;

            var inputThread = new Thread(() => ProcessInput());
            inputThread.Start();

            var inputProcessThreads = new List<Thread>();

            for (int i = 0; i < this.ThreadCount; i++)
            {
                var inputProcessThread = new Thread(() => ProcessPatient());
                inputProcessThread.Start();
                inputProcessThreads.Add(inputProcessThread);
            }

            // Execute blocks until the input is exhausted and every consumer has drained the
            // queue.
            inputThread.Join();
            foreach (var inputProcessThread in inputProcessThreads)
                inputProcessThread.Join();
        }

        private void ProcessInput()
        {
            foreach (var pa in stamData)
            {
                bool pause = false;
                Monitor.Enter(inputLockObject);
                try
                {
                    parsedInput.Enqueue(pa);
                    // The pause is decided while holding the lock but taken after releasing it, so
                    // consumers can drain the queue during the sleep.
                    pause = parsedInput.Count >= inputBufferMaxSize;
                    // Wakes one waiting consumer for the record just added.
                    Monitor.Pulse(inputLockObject);
                }
                finally
                {
                    Monitor.Exit(inputLockObject);
                }
                if (pause)
                    Thread.Sleep(inputBufferWaitDurationMs);
            }

            Monitor.Enter(inputLockObject);
            try
            {
                this.doneReadingInput = true;
            }
            finally
            {
                // PulseAll wakes every waiting consumer so each one sees doneReadingInput and
                // leaves its loop.
                Monitor.PulseAll(inputLockObject);
                Monitor.Exit(inputLockObject);
            }
        }

        private void ProcessPatient()
        {
            while (true)
            {
                var p = (PatientData)null;
                Monitor.Enter(inputLockObject);
                try
                {
                    if (parsedInput.Count == 0)
                    {
                        // The break runs inside the try, so the finally block still releases the
                        // lock.
                        if (this.doneReadingInput)
                            break;

                        // Wait releases the lock until pulsed; on waking the count is checked
                        // again, because the pulse may only signal the end of input, and then p
                        // stays null and the loop repeats.
                        Monitor.Wait(inputLockObject);
                    }

                    if (parsedInput.Count > 0)
                        p = parsedInput.Dequeue();
                }
                finally
                {
                    Monitor.Exit(inputLockObject);
                }

                if (p != null)
                {
                    // Row numbers must start at 1 and go up by one per record, because the writers
                    // below wait for each row's predecessor.
                    PatientData pDone = GroupAndCompare.GroupPatient(p, this.codes);

                    WriteOutput(pDone);

                    // A null compare writer turns off the compare file.
                    if (this.filecompare != null)
                    {
                        WriteCompare(pDone);
                    }
                }
            }
        }

        private void WriteOutput(PatientData patient)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            //The following loop should not loop endlessly since every row/count is sent and written from the tasks above.
            //It will just wait for the tasks to run, which begins before this method is called.
            try
            {
                // Example: the thread holding row 5 polls until lastOutputRowNoWritten reaches 4.
                while (patient.RowNumber != lastOutputRowNoWritten + 1) { Thread.Sleep(inputBufferWaitDurationMs); }
                Monitor.Enter(writeOutputLock);
                this.fileout.WriteLine(patient.OutputLine());
                // Updating this counter releases the thread holding the next row number.
                lastOutputRowNoWritten = patient.RowNumber; //Assign so that other threads might continue.
                // Example: 250 rows written out of 1000 gives 25.0 percent, rounded to one
                // decimal.
                var percentComplete = Math.Round(Convert.ToDouble(lastOutputRowNoWritten) / Convert.ToDouble(this.stamData.Count()) * 100, 1, MidpointRounding.AwayFromZero);

                if (percentComplete >= oldPercentComplete + 0.5)
                {
                    Constant.WriteMessage("Grouped: " + System.Environment.NewLine + percentComplete.ToString() + "% (" + lastOutputRowNoWritten.ToString() + " / " + this.stamData.Count().ToString() + ").", lblStatus);
                    oldPercentComplete = percentComplete;
                    sw.Restart();
                }
                Monitor.Pulse(writeOutputLock);
            }
            finally
            {
                Monitor.Exit(writeOutputLock);
            }
        }

        private void WriteCompare(PatientData patient)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            //The following loop should not loop endlessly since every row/count is sent and written from the tasks above.
            //It will just wait for the tasks to run, which begins before this method is called.
            try
            {
                while (patient.RowNumber != lastCompareRowNoWritten + 1) { Thread.Sleep(inputBufferWaitDurationMs); }
                Monitor.Enter(writeCompareLock);
                // The ID and the compare result are joined with no separator.
                this.filecompare.WriteLine(patient.ID.ToString() + patient.compareResult);
                lastCompareRowNoWritten = patient.RowNumber; //Assign so that other threads might continue.
                if (lastCompareRowNoWritten % 1000 == 0)
                    sw.Restart();

                Monitor.Pulse(writeCompareLock);
            }
            finally
            {
                Monitor.Exit(writeCompareLock);
            }
        }



    }
}
