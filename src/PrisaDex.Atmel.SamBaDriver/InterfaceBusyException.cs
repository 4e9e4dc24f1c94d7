using System;

namespace PrisaDex.Atmel.SamBaDriver
{
    public class InterfaceBusyException : Exception
    {
        public InterfaceBusyException()
        {
        }
    }
}
