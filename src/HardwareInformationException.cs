/*
 * Signals that a hardware identifier could not be read from any source.
 */
using System;

namespace RalmeRex
{
    public class HardwareInformationException : Exception
    {
        public HardwareInformationException(string info)
            : base(info)
        {
        }
    }  
}
