/*
 * Builds text reports for one RFA export item from a shared add-in log. Within that log, each
 * item's client messages sit between a start marker line and an end marker line built from the
 * item id. FilterMessagesFromAddInLog cuts out the lines between the last such pair. The two
 * public methods then either write those lines to a new file or place them before an existing
 * report, with each section wrapped in its own header lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autodesk.BIMContent.Inventor.Utility
{
    public static class RFAExportReportUtils
    {
        internal static readonly string s_clientLogStartMarker = ">>> RFA Export";
        internal static readonly string s_clientLogEndMarker = "<<< RFA Export";

        /// <summary>
        /// The marker is the fixed prefix, a space and the id, so id "42" gives "&gt;&gt;&gt; RFA
        /// Export 42".
        /// </summary>
        public static string GetMessageStartMarker(string itemId)
        {
            return s_clientLogStartMarker + " " + itemId;
        }

        public static string GetMessageEndMarker(string itemId)
        {
            return s_clientLogEndMarker + " " + itemId;
        }

        /// <summary>
        /// For "Pump.ipt" the result is "Pump_", then 17 digits of local time down to milliseconds,
        /// then ".txt".
        /// </summary>
        public static string GetReportFileName(string modelFileName)
        {
            string modelFileNameNoExt = Path.GetFileNameWithoutExtension(modelFileName);
            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            return modelFileNameNoExt + "_" + timestamp + ".txt";
        }

        /// <summary>
        /// Creates or overwrites the report file. If no marked messages are found, the file is left
        /// empty.
        /// </summary>
        public static void CreateReportFromAddInLog(string addInLogFilePath, string itemId, string reportFilePath)
        {
            IEnumerable<string> messages = FilterMessagesFromAddInLog(addInLogFilePath, itemId);

            using (StreamWriter writer = File.CreateText(reportFilePath))
            {
                foreach (string message in messages)
                {
                    writer.WriteLine(message);
                }
            }
        }

        public static void MergeAddInLogIntoReport(string addInLogFilePath, string itemId, string reportFilePath)
        {
            IEnumerable<string> clientMessages = FilterMessagesFromAddInLog(addInLogFilePath, itemId);
            // The whole report is read into memory first because File.CreateText on the next line
            // truncates that same file.
            IEnumerable<string> reportLines = File.ReadAllLines(reportFilePath);

            using (StreamWriter writer = File.CreateText(reportFilePath))
            {
                // Each section is written only if it has lines. When both are empty, the report
                // ends up as an empty file.
                if (clientMessages.Any())
                {
                    writer.WriteLine(">>> Client Log");
                    foreach (string message in clientMessages)
                    {
                        writer.WriteLine(message);
                    }
                    writer.WriteLine("<<< Client Log");
                }

                if (reportLines.Any())
                {
                    writer.WriteLine(">>> Design Automation Report");
                    foreach (string line in reportLines)
                    {
                        writer.WriteLine(line);
                    }
                    writer.WriteLine("<<< Design Automation Report");
                }
            }
        }

        private static IEnumerable<string> FilterMessagesFromAddInLog(string addInLogFilePath, string itemId)
        {
            string[] lines = File.ReadAllLines(addInLogFilePath);

            string startMarker = GetMessageStartMarker(itemId);
            // Matching uses Contains, so the marker for id "4" also matches lines containing the
            // marker for "42". The last occurrence of each marker is used, so a repeated export
            // for the same item takes the newest block.
            int startMarkerIndex = Array.FindLastIndex(lines, (element) => element.Contains(startMarker));

            string endMarker = GetMessageEndMarker(itemId);
            int endMarkerIndex = Array.FindLastIndex(lines, (element) => element.Contains(endMarker));

            int messagesStartIndex = startMarkerIndex + 1;
            int messagesCount = endMarkerIndex - messagesStartIndex;
            // With the start marker at index 5 and the end marker at 9, the result is indexes 6 to
            // 8, a count of 3. A missing end marker (-1), or an end at or before the start, gives
            // a count of zero or less. A missing start is checked separately because its index
            // becomes 0.
            if (startMarkerIndex < 0 || messagesCount <= 0)
            {
                return Enumerable.Empty<string>();
            }

            return lines.Skip(messagesStartIndex).Take(messagesCount);
        }
    }
}
