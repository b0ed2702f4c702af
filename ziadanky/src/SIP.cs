using System;

namespace ziadanky
{
    /// <summary>
    /// One nastaveniaLab/lab element of the init XML: the lab service address, the lab id and
    /// the data-standard version the lab expects.
    /// </summary>
    public class SIP
    {
        public string server;
        public int id;
        public string dasta_verzia;

        public SIP(string pserver, int pid, string pdasta_verzia)
        {
            server = pserver;
            id = pid;
            dasta_verzia = pdasta_verzia;
        }
    }
}
