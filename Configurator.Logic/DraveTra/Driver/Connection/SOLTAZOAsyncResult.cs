using System;
using System.Threading;

namespace DraveTra.Driver.Connection
{
    /// <summary>
    /// Pending command of a SOLTAZOReader: holds the results gathered so far, the caller's
    /// callback and the moment (send time plus the command's ttl) after which the command expires.
    /// </summary>
    /// <typeparam name="T">Type of the command results.</typeparam>
    public class SOLTAZOAsyncResult<T> : IAsyncResult where T : class
    {
        private readonly AsyncCallback _afterEnd;
        private readonly ManualResetEvent _waitHandle = new ManualResetEvent(false);
        private bool _completed;
        private bool _completedSynchronously;

        internal readonly DateTime dateCommandDelayed;
        internal bool isConnectionError;

        public SOLTAZOAsyncResult(AsyncCallback afterEnd, object asyncState, SOLTAZOReader.InvokeCommandAsyncCallback asyncDelegate,
            SOLTAZOInvocationType invocationType, int ttlSeconds, object userData)
        {
            _afterEnd = afterEnd;
            AsyncState = asyncState;
            AsyncDelegate = asyncDelegate;
            InvocationType = invocationType;
            UserData = userData;
            dateCommandDelayed = DateTime.UtcNow.AddSeconds(ttlSeconds);
        }

        public T Result { get; set; }

        public SOLTAZOReader.InvokeCommandAsyncCallback AsyncDelegate { get; private set; }

        public SOLTAZOInvocationType InvocationType { get; private set; }

        public object UserData { get; private set; }

        public object AsyncState { get; private set; }

        public WaitHandle AsyncWaitHandle { get { return _waitHandle; } }

        public bool CompletedSynchronously { get { return _completedSynchronously; } }

        public bool IsCompleted { get { return _completed; } }

        /// <summary>
        /// Ends the command: a non-null result replaces the gathered one, then the after-end
        /// callback runs and waiters are released. Only the first call counts.
        /// </summary>
        internal void Complete(T result, bool completedSynchronously, bool connectionError)
        {
            lock (this)
            {
                if (_completed)
                    return;
                _completed = true;
            }
            if (result != null)
                Result = result;
            _completedSynchronously = completedSynchronously;
            isConnectionError = connectionError;
            try
            {
                if (_afterEnd != null)
                    _afterEnd(this);
            }
            finally
            {
                _waitHandle.Set();
            }
        }
    }
}
