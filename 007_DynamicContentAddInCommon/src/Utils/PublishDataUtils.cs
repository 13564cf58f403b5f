/*
 * Appends one publish record to a JSON array file kept under the local application data folder, in
 * a subfolder for each app version. WriteToPublishData creates the folder if needed and parses the
 * incoming JSON into a PublishData. It then stores the file path in shared static state and calls
 * AddDataToPublishData. That method reads the existing list, adds the record and rewrites the
 * whole file. A missing or unreadable file starts a new list.
 */
using Newtonsoft.Json;
using System.Diagnostics.CodeAnalysis;

namespace DynamicContentAddIn.Common.Utils
{
    [ExcludeFromCodeCoverage]
    public static class PublishDataUtils
    {
        private const string PublishDataFileName = "publishData.json";

        public static readonly string DataPath = @"Autodesk\MID\Inventor";

        public static readonly string PublishDataFolderName = "PublishData";

        /// <summary>
        /// Set by WriteToPublishData before AddDataToPublishData reads it; it stays null until the
        /// first write.
        /// </summary>
        private static string _publishDataFilePath;

        public static string PublishDataFilePath { get { return _publishDataFilePath; } }

        public static void WriteToPublishData(string publishDataJsonStr , string appVersion)
        {
            // The folder is LocalApplicationData, then DataPath, then appVersion, then
            // PublishData, so each app version keeps its own file.
            var publishDataFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), DataPath, appVersion, PublishDataFolderName);

            if (!Directory.Exists(publishDataFolderPath))
            {
                _ = Directory.CreateDirectory(publishDataFolderPath);
            }
            // The input must be a single JSON object; it is parsed before the file path is set.
            var publishedData = JsonConvert.DeserializeObject<PublishData>(publishDataJsonStr);

            _publishDataFilePath = Path.Combine(publishDataFolderPath, PublishDataFileName);
            AddDataToPublishData(publishedData);
        }

        private static void AddDataToPublishData(PublishData data)
        {
            // GetPublishData returns null on any read or parse failure, so an absent or corrupt
            // file is overwritten with a one-item list.
            var publishedDataList = GetPublishData(PublishDataFilePath) ?? new List<PublishData>();

            publishedDataList.Add(data);
            // The whole list is serialized again on each call, so the file grows by one record per
            // write.
            File.WriteAllText(PublishDataFilePath, JsonConvert.SerializeObject(publishedDataList));
        }

        /// <summary>
        /// Every exception is caught and turned into null, including a missing file.
        /// </summary>
        private static List<PublishData>? GetPublishData(string filePath)
        {
            try
            {
                var jsonString = File.ReadAllText(filePath);
                return JsonConvert.DeserializeObject<List<PublishData>>(jsonString);
            }
            catch
            {
                return null;
            }
        }
    }

    public class PublishData
    {
        [JsonProperty("productId", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductId { get; set; }

        [JsonProperty("productDefinitionName", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductDefinitionName { get; set; }

        [JsonProperty("productName", NullValueHandling = NullValueHandling.Ignore)]
        public string ProductName { get; set; }

        /// <summary>
        /// Release and the timing values are value types, so NullValueHandling.Ignore never leaves
        /// them out; an unset value is written as 0.
        /// </summary>
        [JsonProperty("release", NullValueHandling = NullValueHandling.Ignore)]
        public int Release { get; set; }

        [JsonProperty("timeToGenerateOutputs", NullValueHandling = NullValueHandling.Ignore)]
        public double TimeToGenerateOutputs { get; set; }

        [JsonProperty("timeToUploadDatasetFiles", NullValueHandling = NullValueHandling.Ignore)]
        public double TimeToUploadDatasetFiles { get; set; }

        [JsonProperty("timeToPostProduct", NullValueHandling = NullValueHandling.Ignore)]
        public double TimeToPostProduct { get; set; }

        [JsonProperty("timeToPostVariant", NullValueHandling = NullValueHandling.Ignore)]
        public double TimeToPostVariant { get; set; }

        [JsonProperty("totalTimeTakenToPublishProduct", NullValueHandling = NullValueHandling.Ignore)]
        public double TotalTimeTakenToPublishProduct { get; set; }
    }
}
