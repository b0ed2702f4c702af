using System;

namespace ziadanky
{
    public static class CGlobals
    {
        /// <summary>
        /// lekar/id_amb of the init XML; written to ziadanky_odoslane_s.id_amb and, when above 0,
        /// filters the daily summary.
        /// </summary>
        public static int id_amb = 0;
    }
}
