/*
 * A message-only exception, so any catch of InvalidOperationException also catches it.
 */
using System;

namespace ZalmeDor.Factory
{
    public class NoBuilderException : System.InvalidOperationException
    {
        public NoBuilderException(string msg) : base(msg){}
    }
}
