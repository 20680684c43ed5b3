/*
 * Queues broker calls for a background task that sends them one at a time through the owning
 * VDIBrokerOperationsClient. Enqueue stores the method name, the arguments and the caller's
 * thread-local user account context, then signals the wake event. WorkerRoutine drains the queue,
 * re-applies that context on its own thread and calls Invoke. Communication errors pause the
 * worker and retry the same call, while any other error drops it. Shutdown is the only way to end
 * the loop: it sets the shutdown event, wakes the worker and waits for it to finish.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using VDIBrokerContract;

namespace CommunicationLib
{        
    public class VDIBrokerOperationsAsyncWorker<TChannel> where TChannel:class
    {
        /// <summary>
        /// Enqueue rejects a call only when more than this many items are already queued, so the
        /// queue can reach 10001 items.
        /// </summary>
        private const int MAXIMUM_ITEMS_IN_QUEUE = 10000;

        /// <summary>
        /// Milliseconds the worker pauses after a communication error before it retries; the pause
        /// ends early on shutdown.
        /// </summary>
        private const int TIMEOUT_BETWEEN_FAILED_CALLS = 15000;
        
        private readonly Task _workerTask;
        
        private readonly VDIBrokerOperationsClient<TChannel> _operationsClient;
        
        private readonly ManualResetEventSlim _shutdownEvent = new ManualResetEventSlim(initialState:false);
        
        /// <summary>
        /// Auto-reset, so several Enqueue signals while the worker is busy collapse into one; the
        /// worker therefore checks the queue count before waiting instead of relying on one signal
        /// per item.
        /// </summary>
        private readonly AutoResetEvent _wakeEvent = new AutoResetEvent(initialState:false);
        
        private readonly ConcurrentQueue<Tuple<string, object[], UserAccountBasic>> _itemsQueue = new ConcurrentQueue<Tuple<string, object[], UserAccountBasic>>();

        public VDIBrokerOperationsAsyncWorker(VDIBrokerOperationsClient<TChannel> operationsClient)
        {
            _operationsClient = operationsClient;
            _workerTask = Task.Factory.StartNew(WorkerRoutine);
        }
        
        private void WorkerRoutine()
        {
            Tuple<string, object[], UserAccountBasic> queuedItem = null;

            // A call that fails with CommunicationException, other than a fault the service
            // returned, keeps queuedItem set, so the same call is retried after the pause instead
            // of being lost.
            while (!_shutdownEvent.IsSet)
            {
                if (queuedItem == null)
                {
                    if (_itemsQueue.Count == 0)
                    {
                        // Blocks until Enqueue or Shutdown signals.
                        _wakeEvent.WaitOne();

                        VDIBrokerOperationsLogger.WriteLogEntry(Logger.LogLevel.Verbose, "Async worker wake event was fired");
                    }

                    // After a wake from Shutdown the queue may be empty; the failed dequeue loops
                    // back to the shutdown check.
                    if (!_itemsQueue.TryDequeue(out queuedItem))
                    {
                        continue;
                    }

                    VDIBrokerOperationsLogger.WriteLogEntry(Logger.LogLevel.Verbose, "The following call is dequeued: " + queuedItem.Item1 + " with args " + string.Join(", ", queuedItem.Item2));
                }


                try
                {
                    // The user account context is thread-local, so the one the caller had when
                    // enqueueing is set on this thread.
                    _operationsClient.SetUserAccountContext(queuedItem.Item3);
                    _operationsClient.Invoke(queuedItem.Item1, queuedItem.Item2);
                    VDIBrokerOperationsLogger.WriteLogEntry(Logger.LogLevel.Info, "Queued item has been sent to Broker. " + _itemsQueue.Count + " items left");
                }
                catch (Exception ex)
                {
                    if (ex is CommunicationException && !(ex is FaultException))
                    {
                        VDIBrokerOperationsLogger.WriteLogEntry(Logger.LogLevel.Error, "Unable to send info to Broker: " + ex.Message);
                        // Waits on the shutdown event rather than sleeping, so Shutdown cuts the
                        // pause short; the loop then exits and the pending call is not sent.
                        _shutdownEvent.Wait(TIMEOUT_BETWEEN_FAILED_CALLS);
                        continue;
                    }
                    else
                    {
                        // Any other failure, a fault included, drops the call, since retrying
                        // would not help.
                        VDIBrokerOperationsLogger.WriteLogEntry(Logger.LogLevel.Error, "Failed to send info to Broker via " + queuedItem.Item1 + " with " + string.Join(", ", queuedItem.Item2) + ": " + ex.Message);
                    }
                }

                // Reached after a successful call or a dropped one, so the next pass dequeues a
                // new item.
                queuedItem = null;
            }
        }

        public void Enqueue(string methodName, params object[] args)
        {
            StringBuilder logger = new StringBuilder();          
            Stopwatch st = new Stopwatch();
            st.Start();

            // Calls enqueued after Shutdown are refused with an exception.
            if (_shutdownEvent.IsSet)
            {
                throw new ApplicationException("Worker is being shutdowned");
            }
            // Phase times are whole seconds from integer division, e.g. 4999 ms is recorded as 4.
            logger.Append("1 phase = "+st.ElapsedMilliseconds/1000);
            if (_itemsQueue.Count > MAXIMUM_ITEMS_IN_QUEUE)
            {
                throw new ApplicationException("Maximum number of worker items in the queue is reached");
            }
            logger.Append("2 phase = " + st.ElapsedMilliseconds / 1000);
            // The context is captured here on the caller's thread, because the worker thread has
            // its own thread-local value.
            _itemsQueue.Enqueue(new Tuple<string, object[], UserAccountBasic>(methodName, args, _operationsClient.GetUserAccountContext()));
            logger.Append("3 phase = " + st.ElapsedMilliseconds / 1000);
            _wakeEvent.Set();// set signal.Waiting thread goes on processing data.
            logger.Append("4 phase = " + st.ElapsedMilliseconds / 1000);
            // Logs the phase timings only when enqueueing took 6 seconds or more, since 5999 ms
            // divides to 5.
            if (st.ElapsedMilliseconds/1000>5)
            {
                VDIBrokerOperationsLogger.WriteLogEntry(Logger.LogLevel.Verbose, "Enqueueing time out: " + logger);
            }
            VDIBrokerOperationsLogger.WriteLogEntry(Logger.LogLevel.Verbose, "The following call is enqueued: " + methodName + " with args " + string.Join(", ", args));
        }

        public void Shutdown()
        {
            // The flag is set before the wake so the woken worker sees it; a worker that finds
            // items queued still sends one more before its loop check.
            _shutdownEvent.Set();
            _wakeEvent.Set();
            // Blocks until the worker finishes any call in progress; items still queued are left
            // unsent.
            _workerTask.Wait();
        }
    }        
}
