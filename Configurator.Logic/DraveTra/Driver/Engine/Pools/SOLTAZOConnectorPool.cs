/*
 * Holds connector pools, keyed by connection string, in one dictionary inside the single shared
 * ConnectorPoolMgr. Every read or change of a pool happens under lock(this) on that instance. Each
 * RequestConnector of a pooled connection raises InUse, and it should be matched by one
 * ReleaseConnector or one FixPoolCountBecauseOfConnectionDisposeFalse, which lowers it again.
 * Non-pooled connectors skip the lock and the counts entirely.
 */
using System;
using System.Collections.Generic;
using DraveTra.Driver.Connection;

namespace DraveTra.Driver.Engine.Pools
{
    /// <summary>
    /// Connector pools, one per connection string. A pooled connection takes an open idle
    /// connector of its pool or opens a new one while fewer than MaxPoolSize are out; Close gives
    /// it back. A non-pooled connection gets a connector of its own, closed on release.
    /// </summary>
    internal class SOLTAZOConnectorPool
    {
        internal static readonly SOLTAZOConnectorPool ConnectorPoolMgr = new SOLTAZOConnectorPool();

        private class Pool
        {
            /// <summary>
            /// Last in, first out: the connector returned most recently is the first one reused.
            /// </summary>
            public readonly Stack<SOLTAZOConnectorImpl> Idle = new Stack<SOLTAZOConnectorImpl>();
            /// <summary>
            /// Counts connectors handed out and not yet given back; idle connectors are not
            /// included.
            /// </summary>
            public int InUse;
        }

        private readonly Dictionary<string, Pool> _pools = new Dictionary<string, Pool>();

        private Pool GetPool(SOLTAZOConnection connection)
        {
            // A null connection string shares the pool of the empty string.
            string key = connection.ConnectionString ?? String.Empty;
            Pool pool;
            if (!_pools.TryGetValue(key, out pool))
            {
                pool = new Pool();
                _pools.Add(key, pool);
            }
            return pool;
        }

        internal SOLTAZOConnectorImpl RequestConnector(SOLTAZOConnection connection)
        {
            // This connector is opened outside the lock and is never counted in any pool.
            if (!connection.Pooling)
            {
                SOLTAZOConnectorImpl own = new SOLTAZOConnectorImpl(connection.ConnectionStringValues, false);
                own.Open();
                return own;
            }

            lock (this)
            {
                Pool pool = GetPool(connection);
                // Idle connectors that have since closed are closed and dropped until an open one
                // turns up. For example, with closed on top of open, the closed one is dropped and
                // the open one is returned.
                while (pool.Idle.Count > 0)
                {
                    SOLTAZOConnectorImpl idle = pool.Idle.Pop();
                    if (idle.State == ConnectionState.Open)
                    {
                        pool.InUse++;
                        return idle;
                    }
                    idle.Close();
                }
                // The limit is checked only once no open idle connector is left. For example, with
                // MaxPoolSize 2 and InUse 2, this throws.
                if (pool.InUse >= connection.MaxPoolSize)
                    throw new InvalidOperationException("Connection pool exhausted");

                SOLTAZOConnectorImpl connector = new SOLTAZOConnectorImpl(connection.ConnectionStringValues, true);
                // Open runs inside the lock, so other requests wait for it. If Open throws, InUse
                // is not raised.
                connector.Open();
                pool.InUse++;
                return connector;
            }
        }

        internal void ReleaseConnector(SOLTAZOConnection connection, SOLTAZOConnectorImpl connector)
        {
            if (!connector.Pooled)
            {
                connector.Close();
                return;
            }
            lock (this)
            {
                Pool pool = GetPool(connection);
                // The clamp keeps the count at zero when a release follows a count that
                // FixPoolCountBecauseOfConnectionDisposeFalse has already lowered.
                pool.InUse = Math.Max(0, pool.InUse - 1);
                if (connector.State == ConnectionState.Open)
                    pool.Idle.Push(connector);
                else
                    connector.Close();
            }
        }

        /// <summary>
        /// A connection finalised while open never returns its connector: it no longer counts.
        /// </summary>
        internal void FixPoolCountBecauseOfConnectionDisposeFalse(SOLTAZOConnection connection)
        {
            if (!connection.Pooling)
                return;
            lock (this)
            {
                Pool pool = GetPool(connection);
                pool.InUse = Math.Max(0, pool.InUse - 1);
            }
        }

        internal void ClearAllPools()
        {
            lock (this)
            {
                foreach (Pool pool in _pools.Values)
                    while (pool.Idle.Count > 0)
                        pool.Idle.Pop().Close();
                // Counts are lost with the pools. A connector handed out earlier and released
                // afterwards lands in a new pool, where the clamp holds InUse at 0, and it is
                // pushed onto that pool's idle stack if still open.
                _pools.Clear();
            }
        }
    }
}
