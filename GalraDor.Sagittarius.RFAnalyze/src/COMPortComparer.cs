/*
 * Orders serial port names by the number after their first three characters, so COM2 sorts before
 * COM10; a null name, one shorter than four characters, or a non-numeric or out-of-range suffix
 * throws.
 */
using System;
using System.Collections.Generic;

namespace GalraDor.Sagittarius.RFAnalyze
{
    class COMPortComparer: IComparer<string>
    {
        public int Compare(string s1, string s2)
        {
            if ((s1 == null) || (s2 == null))
                throw new System.ArgumentNullException();
            if ((s1.Length < 4) || (s2.Length < 4))
                throw new System.ArgumentException();

            // extract the port numbers following the "COM" prefix
            short n1 = Convert.ToInt16(s1.Substring(3));
            short n2 = Convert.ToInt16(s2.Substring(3));

            return n1.CompareTo(n2);
        }
    }
}
