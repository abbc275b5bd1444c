/*
 * Defines the program's own exception type, which only passes a message on to Exception.
 */
using System;

namespace LanreVel
{
    class GALVORIOException : Exception
    {
        /// <summary>Message</summary>
        /// <param name="message">message</param>
        internal GALVORIOException(String message)
            : base(message) { }
    }
}
