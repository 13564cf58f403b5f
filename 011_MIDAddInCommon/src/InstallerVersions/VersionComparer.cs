/*
 * Orders dotted numeric version strings one part at a time. When all shared parts tie, the string
 * with more parts is greater.
 */
using System;
using System.Collections.Generic;

namespace MID.AddIn.Common.InstallerVersions
{
    internal class VersionComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            string[] xSplit = x.Split('.');
            string[] ySplit = y.Split('.');
            int len = Math.Min(xSplit.Length, ySplit.Length);

            if (len == 0)
            {
                return xSplit.Length > ySplit.Length ? 1 : -1;
            }

            for (int i = 0; i < len; ++i)
            {
                // A non-numeric or empty part throws FormatException.
                int xValue = Convert.ToInt32(xSplit[i]);
                int yValue = Convert.ToInt32(ySplit[i]);
                if (xValue > yValue)
                {
                    return 1;
                }
                else if (xValue < yValue)
                {
                    return -1;
                }
            }

            if (xSplit.Length == ySplit.Length)
            {
                return 0;
            }

            // For example, "1.2" against "1.2.0" ties on both shared parts, so the longer "1.2.0"
            // is greater.
            return xSplit.Length > ySplit.Length ? 1 : -1;
        }
    }
}
