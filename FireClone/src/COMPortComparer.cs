/*
 * Orders serial port names by the number that follows their first three characters, so COM9 sorts
 * before COM10, not after it as string order would put it.
 */
using System;

namespace FireClone
{
    class COMPortComparer : System.Collections.Generic.IComparer<string>
    {
        #region IComparer<string> Members

        public int Compare(string s1, string s2)
        {
            if (s1 == null || s2 == null)
            {
                throw new ArgumentNullException();
            }
            if (s1.Length < 4 || s2.Length < 4)
            {
                throw new ArgumentException();
            }

            // A suffix that is not a number throws FormatException, and a number above 32767
            // throws OverflowException.
            short x = Convert.ToInt16(s1.Substring(3));
            short y = Convert.ToInt16(s2.Substring(3));

            return x.CompareTo(y);
        }

        #endregion
    }
}
