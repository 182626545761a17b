using System;

namespace Memory
{
    /// <summary>
    /// class handling Event Options for CPX
    /// </summary>
    public class CPX_EVENT_OPTIONS : DtaParam
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CPX_EVENT_OPTIONS() : base(0, false) { }

        /// <summary>
        /// returns MemoryStream of Value
        /// </summary>
        /// <returns>MemoryStream of Value</returns>
        public System.IO.Stream GetInputStream()
        {
            // The stream wraps the current Value array directly, so later changes to Value's
            // contents are visible through it until Value is replaced.
            return new System.IO.MemoryStream(Value);
        }
    }
}
