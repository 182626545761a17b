/*
 * Dictionary of drawing objects keyed by name. Its indexer gives null for a missing key, and it
 * disposes the old entry when a store replaces one.
 */
using System;
using System.Collections.Generic;

namespace ProgramatorLX.Forms
{
    public class GraphicTable : Dictionary<string, object>
    {
        public new object this[string Key]	
        {
            get
			{
				if (!ContainsKey(Key)) 
					return null;
				else
					return (object)base[Key];
	        }
            set
            {
                if (this[Key] != null)
                {
                     // The old entry is disposed before the new value is stored, if it implements
                     // IDisposable.
                     if (this[Key].GetType().GetInterface("System.IDisposable") != null) 
                         ((IDisposable)this[Key]).Dispose();
                     base[Key] = value; 
                }
                else
                    base[Key] = value;
            }
        }
        /// <summary>
        /// Disposes every disposable entry but leaves all of them in the dictionary.
        /// </summary>
        public void DisposeAll()
        {
            foreach (object obj in base.Values)
            {
                if (obj != null && obj.GetType().GetInterface("System.IDisposable") != null)
                     ((IDisposable)obj).Dispose();
            }
        }

        public GraphicTable() { }
    }
}
