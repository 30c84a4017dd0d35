/*
 * Exception type derived from InvalidOperationException that carries only a message.
 */
using System;

namespace ZalmeDor.Factory
{
    public class DuplicateBuilderException : System.InvalidOperationException
    {
        public DuplicateBuilderException(string msg) : base(msg){}
    }
}
