using System;

namespace PrisaDex.Atmel.SamBaDriver
{
    public class InterfaceBusyEcception : Exception
    {
        public InterfaceBusyEcception()
        {
        }
    }
}
