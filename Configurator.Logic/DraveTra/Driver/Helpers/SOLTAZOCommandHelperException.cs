/*
 * Exception type that only carries a message, passed unchanged to the base Exception constructor.
 */
using System;
using System.Net.Sockets;
using System.Resources;
using DraveTra.Driver.Helpers;

namespace DraveTra.Driver.Helpers
{
    public class SOLTAZOCommandHelperException : Exception
    {
        /// <summary>
        /// Internal use only
        /// </summary>
        /// <param name="msg"></param>
        public SOLTAZOCommandHelperException(String msg)
            : base(msg) 
        {
        }
    }
}
