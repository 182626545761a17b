/*
 * Holds a connector's name, type, state and traffic counters read from one list of name/value
 * results. The constructor matches each result by name, ignores unknown names and leaves a field
 * at its default when its number fails to parse. isValid checks the text fields, and ToString
 * prints every field as name=value pairs.
 */
using System;
using System.Text;
using DraveTra.Driver.Helpers;

namespace DraveTra.Driver.Helpers
{
    public class SOLTAZOConnector
    {
        /// <summary>
        /// Counters start at 0 and keep that value when their result is missing or not a valid
        /// integer.
        /// </summary>
        public long messagesIn = 0; 
        public long messagesOut = 0; 
        public long bytesIn = 0;
        public long bytesOut = 0;
        public long connectionCount = 0;
        public long errorCount = 0;
        public String name = null;
        public String type = null;
        public String state = null;
        public int GSMRange = 0;

        /// <summary>
        /// Internal use only
        /// </summary>
        /// <param name="results"></param>
        internal SOLTAZOConnector(SOLTAZOCommandResult[] results)
        {
            // Results are applied in order, so a repeated name overwrites the earlier value.
            foreach (SOLTAZOCommandResult result in results)
            {
                try
                {
                    switch (result.Name)
                    {
                        case "name":
                            this.name = result.Value;
                            break;
                        case "type":
                            this.type = result.Value;
                            break;
                        case "state":
                            this.state = result.Value;
                            break;
                        case "messagesIn":
                            // Int64.Parse throws on empty, non-numeric or out-of-range text; the
                            // catch below swallows it so the next result is still read.
                            this.messagesIn = Int64.Parse(result.Value);
                            break;
                        case "messagesOut":
                            this.messagesOut = Int64.Parse(result.Value);
                            break;
                        case "bytesIn":
                            this.bytesIn = Int64.Parse(result.Value);
                            break;
                        case "bytesOut":
                            this.bytesOut = Int64.Parse(result.Value);
                            break;
                        case "connectionCount":
                            this.connectionCount = Int64.Parse(result.Value);
                            break;
                        case "errorCount":
                            this.errorCount = Int64.Parse(result.Value);
                            break;
                        case "GSMRange":
                            this.GSMRange = Int32.Parse(result.Value);
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Internal use only
        /// </summary>
        /// <returns></returns>
        internal bool isValid()
        {
            // Only name, type and state are required; the counters and GSMRange are not checked,
            // so a connector with all-zero counters can still be valid.
            return (this.name != null && this.type != null && this.state != null);
        }

        override public string ToString()
        {
            System.Text.StringBuilder sb = new StringBuilder();
            // Null text fields print as an empty value, e.g. "name= type=...".
            sb.Append("name=" + this.name);
            sb.Append(" type=" + this.type);
            sb.Append(" state=" + this.state);
            sb.Append(" messagesIn=" + this.messagesIn);
            sb.Append(" messagesOut=" + this.messagesOut);
            sb.Append(" bytesIn=" + this.bytesIn);
            sb.Append(" bytesOut=" + this.bytesOut);
            sb.Append(" connectionCount=" + this.connectionCount);
            sb.Append(" errorCount=" + this.errorCount);
            sb.Append(" GSMRange=" + this.GSMRange);
            return sb.ToString();
        }
    }
}
