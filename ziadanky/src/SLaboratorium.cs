/*
 * Plain data holder: the constructor copies the lab id and name into public fields without any
 * checks.
 */
using System;

namespace ziadanky
{
    /// <summary>
    /// One row of ziadanky_laboratorium.
    /// </summary>
    public class SLaboratorium
    {
        public int id;
        public string nazov;

        public SLaboratorium(int pid, string pnazov)
        {
            id = pid;
            nazov = pnazov;
        }
    }
}
