/*
 * Serializable record pairing a header and remark with a byte table.
 */
using System;

namespace sideClasses
{
    [Serializable]
    internal struct Shita
    {
        internal string header;
        internal string remark;
        internal byte[,] table;
    }
}
