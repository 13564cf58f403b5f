/*
 * Converts DateTime values to and from ISO 8601 text in UTC through XmlConvert, so text written by
 * one method reads back with the other.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Xml;

namespace Autodesk.BIMContent.Inventor.Utility
{
    [ExcludeFromCodeCoverage]
    internal static class DateTimeUtils
    {
        public static string DateTimeToString(DateTime dateTime)
        {
            // ISO 8601 standard, UTC time with trailing Z, e.g. "2008-04-10T06:30:00.000Z"
            return XmlConvert.ToString(dateTime, XmlDateTimeSerializationMode.Utc);
        }

        public static DateTime StringToDateTime(string dateTimeStr)
        {
            return XmlConvert.ToDateTime(dateTimeStr, XmlDateTimeSerializationMode.Utc);
        }
    }
}
