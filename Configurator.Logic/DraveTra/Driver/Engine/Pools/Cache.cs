using System;
using System.Collections.Generic;

namespace DraveTra.Driver.Engine.Pools
{
	/// <summary>
	/// A simple, thread-safe LRU cache.
	/// </summary>
	/// <typeparam name="TEntity">The objects to cache.</typeparam>
	internal class Cache <TEntity> : LinkedList<KeyValuePair<string, TEntity>>
		where TEntity : class
	{
		/// <summary>
		/// Default of 20 entries; zero disables adding, negative values are rejected by the setter.
		/// </summary>
		private int _cache_size = 20;

		/// <summary>
		/// Returns or sets the cache size.
		/// </summary>
		public int CacheSize
		{
			get { return _cache_size; }
			set
			{
				if (value < 0)
					throw new ArgumentOutOfRangeException("CacheSize");
				_cache_size = value;
				// Shrinking drops the least recently used entries from the tail until Count fits
				// the new size.
				if (base.Count > _cache_size)
				{
					lock (this)
					{
						while (_cache_size < base.Count)
						{
							RemoveLast();
						}
					}
				}
			}
		}

		/// <summary>
		/// Instantiate the cache with a default size.
		/// </summary>
		public Cache() { }

		/// <summary>
		/// Instantiate the cache with a size.
		/// </summary>
		/// <param name="cacheSize"></param>
		public Cache(int cacheSize) { this._cache_size = cacheSize; }

		/// <summary>
		/// The index to use to retrieve appropriate item.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		/// <remarks>If the key is missing, null is returned.</remarks>
		public TEntity this[string key]
		{
			get
			{
				lock (this)
				{
					LinkedListNode<KeyValuePair<string, TEntity>> node = base.First;
					while (node != null)
					{
						// Keys compare by ordinal string equality, so a connection string
						// differing only in case or spacing gets its own entry.
						if (node.Value.Key == key)
						{
							// Moving the hit to the front keeps the list ordered from most to
							// least recently used.
							base.Remove(node);
							base.AddFirst(node);
							return node.Value.Value;
						}
						node = node.Next;
					}
				}
				return null;
			}
			set
			{
				lock (this)
				{
					LinkedListNode<KeyValuePair<string, TEntity>> node = base.First;
					while (node != null)
					{
						// An existing key is only promoted; the stored value is not replaced by
						// the new one.
						if (node.Value.Key == key)
						{
							base.Remove(node);
							base.AddFirst(node);
							return;
						}
						node = node.Next;
					}
					if (CacheSize > 0)
					{
						base.AddFirst(new KeyValuePair<string, TEntity>(key, value));
						// Adding one entry can exceed the size by at most one, so a single tail
						// removal restores the limit.
						if (base.Count > CacheSize)
						{
							RemoveLast();
						}
					}
				}
			}
		}
	}
}
