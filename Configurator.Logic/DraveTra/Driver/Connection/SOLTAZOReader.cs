using DraveTra.Driver.Engine;
using DraveTra.Driver.Helpers;
using System;
using System.Collections;
using System.Timers;

namespace DraveTra.Driver.Connection
{
    /// <summary>
    /// Matches replies to pending commands by sequence number. A 3 second timer fails commands
    /// whose deadline has passed; a lost connection fails all of them.
    /// </summary>
    public class SOLTAZOReader
    {
        public delegate void InvokeCommandAsyncCallback(SOLTAZOCommandResults results, Boolean isConnectionError);

        private SOLTAZOConnectionStringBuilder con;
        private SOLTAZOEngine _engine;

        private readonly object _syncRoot;
        /// <summary>
        /// Every access goes through _syncRoot. Both the timer thread and the engine's worker
        /// thread touch this table.
        /// </summary>
        private Hashtable /* int -> SOLTAZOAsyncResult<SOLTAZOCommandResults> */ _awaitingCommands;
        private readonly Timer Timer;

        public SOLTAZOReader(SOLTAZOConnectionStringBuilder con)
        {
            this.con = con;
            _engine = new SOLTAZOEngine(this, con.Host, con.Port, con.AnalyserName, con.Password);
            _awaitingCommands = new Hashtable();
            _syncRoot = new Object();
            // Expiry is checked only every 3000 ms, so a command can outlive its deadline by up to
            // about 3 seconds.
            Timer = new Timer(3000);
            Timer.AutoReset = true;
            Timer.Elapsed += new ElapsedEventHandler(TimerElapsedHandler);
            Timer.Start();
        }

        ~SOLTAZOReader()
        {
            Timer.Stop();
        }

        private void TimerElapsedHandler(object sender, ElapsedEventArgs e)
        {
            lock (_syncRoot)
            {
                if (_awaitingCommands.Count > 0)
                {
                    DateTime dtNow = DateTime.UtcNow;
                    // Keys are copied first so that entries can be removed while iterating.
                    Object[] keys = new Object[_awaitingCommands.Count];
                    _awaitingCommands.Keys.CopyTo(keys, 0);
                    for (int i = keys.Length - 1; i >= 0; --i)
                    {
                        Object key = keys[i];
                        SOLTAZOAsyncResult<SOLTAZOCommandResults> res = (SOLTAZOAsyncResult<SOLTAZOCommandResults>)_awaitingCommands[key];
                        if (res.dateCommandDelayed < dtNow)
                        {
                            // Same arguments as in connectionLost, so callers cannot tell a
                            // timeout from a lost connection.
                            res.Complete(null, false, true);
                            _awaitingCommands.Remove(key);
                        }
                    }
                }
            }
        }

        public int TTL
        {
            get { return _engine.TTL; }
            set { _engine.TTL = value; }
        }

        internal void Close()
        {
            _engine.RequestStop();
            Timer.Stop();
        }

        internal void Open()
        {
            Timer.Start();
            _engine.openTCPConnection();
            if (_engine.isConnected())
            {
            }
        }

        internal void connectionLost()
        {
            lock (_syncRoot)
            {
                // Monitor locks are reentrant, so this works when reached from a failed send
                // inside InvokeCommandAsync, which already holds _syncRoot.
                foreach (SOLTAZOAsyncResult<SOLTAZOCommandResults> res in _awaitingCommands.Values)
                {
                    res.Complete(null, false, true);
                }
                _awaitingCommands.Clear();
            }
        }

        internal bool isConnected()
        {
            return _engine.isConnected();
        }

        internal void Test()
        {
            _engine.test();
        }

        /// <summary>
        /// This method can be used to call a command and wait for its results.
        /// </summary>
        /// <param name="commandName">the requested command to execute</param>
        /// <param name="args">the arguments or null if no argument is required</param>
        /// <param name="invocationType">value indicating the command invocation type: SingleResult or MultipleResults</param>
        public SOLTAZOCommandResults InvokeCommand(String commandName, SOLTAZOCommandArgument[] args, SOLTAZOInvocationType invocationType)
        {
            return InvokeCommand(commandName, args, invocationType, null);
        }

        /// <summary>
        /// This method can be used to call a command that only needs to return a single result (sharing the same SQ number).
        /// 
        /// The method blocks until the result values are received.
        /// </summary>
        /// <param name="commandName">the requested command to execute</param>
        /// <param name="args">the arguments or null if no argument is required</param>
        /// <param name="userData">User specified value which is stored with the command results</param>
        public SOLTAZOCommandResults InvokeCommand(String commandName, SOLTAZOCommandArgument[] args, Object userData)
        {
            return InvokeCommand(commandName, args, SOLTAZOInvocationType.SingleResult, userData);
        }

        /// <summary>
        /// This method can be used to call a command and wait for its results.
        /// 
        /// The method blocks until the result values are received.
        /// </summary>
        /// <param name="commandName">the requested command to execute</param>
        /// <param name="args">the arguments or null if no argument is required</param>
        /// <param name="invocationType">value indicating the command invocation type: SingleResult or MultipleResults</param>
        /// <param name="userData">User specified value which is stored with the command results</param>
        public SOLTAZOCommandResults InvokeCommand(String commandName, SOLTAZOCommandArgument[] args, SOLTAZOInvocationType invocationType, Object userData)
        {
            SOLTAZOAsyncResult<SOLTAZOCommandResults> result = (SOLTAZOAsyncResult<SOLTAZOCommandResults>)InvokeCommandAsync(commandName, args, null, invocationType, userData);
            // Has no timeout of its own. Only a reply, the expiry timer or a connection loss
            // releases it.
            result.AsyncWaitHandle.WaitOne();
            if (result.isConnectionError)
                throw new SOLTAZOCommandHelperException("Connection closed");
            return result.Result;
        }

        /// <summary>
        /// This method can be used to call a command that only needs to return a single result (sharing the same SQ number).
        /// 
        /// The method returns without any result values. The result values are provided to the caller over the callback provided.
        /// </summary>
        /// <param name="commandName">the requested command to execute</param>
        /// <param name="args">the arguments or null if no argument is required</param>
        /// <param name="callback">The <see cref="InvokeCommandAsyncCallback"/> instance to call when the command invocation is completed</param>
        /// <param name="userData">User specified value which will be passed to the InvokeCommandAsyncCallback instance when the command results are received</param>
        public IAsyncResult InvokeCommandAsync(String commandName, SOLTAZOCommandArgument[] args, InvokeCommandAsyncCallback callback, Object userData)
        {
            return InvokeCommandAsync(commandName, args, callback, SOLTAZOInvocationType.SingleResult, userData);
        }


        /// <summary>
        /// This method can be used to invoke a command that returns a multiple results (share the same SQ number).
        /// 
        /// An example is 'dir' which returns information on the folder(s) and subfolder(s).
        /// </summary>
        /// <param name="commandName">the requested command to execute</param>
        /// <param name="args">the arguments or null if no argument is required</param>
        /// <param name="callback">The <see cref="InvokeCommandAsyncCallback"/> instance to call when the command invocation is completed</param>
        /// <param name="invocationType">value indicating the command invocation type: SingleResult or MultipleResults</param>
        /// <param name="userData">User specified value which will be passed to the InvokeCommandAsyncCallback instance when the command results are received</param>
        public IAsyncResult InvokeCommandAsync(String commandName, SOLTAZOCommandArgument[] args, InvokeCommandAsyncCallback callback, SOLTAZOInvocationType invocationType, Object userData)
        {
            int iSQ, iTTLSeconds;
            // Sending and registering happen under the same lock. This way the worker thread
            // cannot look up the sq before it is in the table, and a fast reply is not dropped.
            lock (_syncRoot)
            {
                if (_engine.sendCommand(commandName, args, out iSQ, out iTTLSeconds))
                {
                    SOLTAZOAsyncResult<SOLTAZOCommandResults> result = new SOLTAZOAsyncResult<SOLTAZOCommandResults>(AfterEnd, null, callback, invocationType, iTTLSeconds, userData);
                    _awaitingCommands.Add(iSQ, result);
                    return result;
                }
            }
            // Reached when the send failed or no connection is open.
            throw new SOLTAZOCommandHelperException("Connection closed");
        }

        /// <summary>
        /// Passes null and true on a connection error, otherwise the accumulated Result and false.
        /// </summary>
        private static void AfterEnd(IAsyncResult result)
        {
            SOLTAZOAsyncResult<SOLTAZOCommandResults> ar = (SOLTAZOAsyncResult<SOLTAZOCommandResults>)result;
            InvokeCommandAsyncCallback invocation = ar.AsyncDelegate;
            if (invocation != null)
                if (ar.isConnectionError)
                    invocation.Invoke(null, true);
                else
                    invocation.Invoke(ar.Result, false);
        }


        /// <summary>
        /// Runs on the engine's worker thread. A reply whose sq is no longer pending, for example
        /// one that already expired, is ignored. The lookup and each removal happen under the lock,
        /// but completion happens outside it.
        /// </summary>
        internal void resultsReceived(int iSQ, SOLTAZOCommandResult[] results, Boolean elemNameIsMsg)
        {
            SOLTAZOAsyncResult<SOLTAZOCommandResults> res = null;

            lock (_syncRoot)
            {
                if (_awaitingCommands.ContainsKey(iSQ))
                {
                    res = (SOLTAZOAsyncResult<SOLTAZOCommandResults>)_awaitingCommands[iSQ];
                }
            }

            if (res != null)
            {
                if (res.InvocationType == SOLTAZOInvocationType.SingleResult)
                {
                    lock (_syncRoot)
                    {
                        // Removed before completing so that neither the timer nor connectionLost
                        // finds it again.
                        _awaitingCommands.Remove(iSQ);
                    }
                    res.Complete(new SOLTAZOCommandSingleResults(results, res.UserData), false, false);
                }
                else if (res.InvocationType == SOLTAZOInvocationType.MultipleResults)
                {
                    foreach (SOLTAZOCommandResult currentResult in results)
                    {
                        // A batch with an empty type or with any errorCode ends the command. That
                        // batch is not added to the result.
                        if ((currentResult.Name == "type" && currentResult.Value == "") || (currentResult.Name == "errorCode"))
                        {
                            lock (_syncRoot)
                            {
                                _awaitingCommands.Remove(iSQ);
                            }
                            res.Complete(null, false, false);
                            return;
                        }
                    }
                    if (res.Result == null)
                        res.Result = new SOLTAZOCommandMultipleResults(results, res.UserData);
                    else
                        res.Result.append(results);
                }
                else
                {
                    // For other invocation types every nested element is accumulated. The closing
                    // msg adds its own attributes and ends the command.
                    if (elemNameIsMsg)
                    {
                        if (res.Result == null)
                            res.Result = new SOLTAZOCommandMultipleResults(results, res.UserData);
                        else
                            res.Result.append(results);
                        lock (_syncRoot)
                        {
                            _awaitingCommands.Remove(iSQ);
                        }
                        res.Complete(null, false, false);
                        return;
                    }
                    else
                    {
                        if (res.Result == null)
                            res.Result = new SOLTAZOCommandMultipleResults(results, res.UserData);
                        else
                            res.Result.append(results);
                    }
                }
            }
        }
    }
}
