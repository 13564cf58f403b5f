/*
 * Stores product definitions as a JSON array in a fixed-name file in the folder of the active
 * Inventor document. Each entry's topLevelFolder is kept relative to that folder on disk, but is
 * absolute for callers. GetMetaData reads the file and makes these paths absolute, and PutMetaData
 * makes them relative again before writing. AnyProductDefinitions and CopyDefinitions both start
 * from GetMetaData's output. CopyDefinitions carries the entries for a saved-as assembly into the
 * destination folder's file, creating that file or appending to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DynamicContentAddIn.Common.Models;
using DynamicContentAddIn.Common.Utils;
using MID.AddIn.Common;
using MID.AddIn.Common.Logger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DynamicContentAddIn.Common.Services
{
    public class ProductDefinitionsRepository : IProductDefinitionsRepository
    {
        /// <summary>
        /// The definitions file always sits in the same folder as the active document, so each
        /// document folder has at most one.
        /// </summary>
        private const string ProductDefinitionsFileName = "mid-product-definitions.mpd";

        /// <summary>
        /// Gets product definitions from product level
        /// </summary>
        /// <param name="inventorApp"></param>
        /// <returns></returns>
        public Result<string> GetMetaData(Inventor.Application inventorApp)
        {
            try
            {
                // This exception is thrown inside the try, so it is caught below and returned as a
                // Result holding the exception message.
                if (inventorApp == null)
                {
                    throw new ArgumentNullException(nameof(inventorApp));
                }

                if (inventorApp.ActiveDocument == null)
                {
                    return new Result<string>(null,
                        "Not any active documents, please open model first!");
                }

                // The active document's folder is both where the file lives and the base for
                // relative topLevelFolder values.
                var inventorProject = Path.GetDirectoryName(inventorApp.ActiveDocument.FullFileName);
                var productDefinitionsFilePath = Path.Combine(inventorProject, ProductDefinitionsFileName);

                // With no file, the Value is an empty string and there is no error message;
                // CopyDefinitions treats that as nothing to copy.
                string documentJson = string.Empty;
                if (File.Exists(productDefinitionsFilePath))
                {
                    documentJson = File.ReadAllText(productDefinitionsFilePath);
                    var productDefinitions = JsonConvert.DeserializeObject<List<dynamic>>(documentJson);
                    foreach (dynamic productDefinition in productDefinitions)
                    {
                        var token = productDefinition.topLevelFolder.ToString();
                        // Only relative values are resolved; rooted ones pass unchanged. For
                        // example, folder C:\Work\Proj and token ..\Shared give C:\Work\Shared.
                        // Uri collapses the "..", while AbsolutePath uses forward slashes and
                        // percent-escapes, hence the Replace and UnescapeDataString.
                        if (!string.IsNullOrEmpty(token) && !Path.IsPathRooted(token))
                        {
                            // Build a fully qualified path name.
                            string fullFilePath = new Uri(Path.Combine(inventorProject, token)).AbsolutePath.Replace('/', Path.DirectorySeparatorChar);

                            // Replace the old name with the new name.
                            productDefinition.topLevelFolder = Uri.UnescapeDataString(fullFilePath);
                        }
                    }

                    documentJson = JsonConvert.SerializeObject(productDefinitions);
                }

                return new Result<string>(documentJson);
            }
            catch (Exception exception)
            {
                Logger.Error("Error in GetMetaData", exception);
                return new Result<string>(null, exception.Message);
            }
        }

        /// <summary>
        /// Save the metadata into the product level
        /// </summary>
        /// <param name="inventorApp"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public Result<bool> PutMetaData(Inventor.Application inventorApp, string data)
        {
            try
            {
                if (inventorApp == null)
                {
                    throw new ArgumentNullException(nameof(inventorApp));
                }

                if (inventorApp.ActiveDocument == null)
                {
                    return new Result<bool>(false,
                        "Not any active documents, please open model first!");
                }

                var inventorProject = Path.GetDirectoryName(inventorApp.ActiveDocument.FullFileName);
                var productDefinitionsFilePath = Path.Combine(inventorProject, ProductDefinitionsFileName);

                var productDefinitions = JsonConvert.DeserializeObject<List<dynamic>>(data);
                foreach (dynamic productDefinition in productDefinitions)
                {
                    var token = productDefinition.topLevelFolder.ToString();
                    // This is the inverse of GetMetaData: a rooted value becomes relative to the
                    // document folder. For example, C:\Work\Shared against C:\Work\Proj becomes
                    // ..\Shared.
                    if (!string.IsNullOrEmpty(token) && Path.IsPathRooted(token))
                    {
                        productDefinition.topLevelFolder = GetRelativePath(token,
                            inventorProject);
                    }
                }
                var json = JsonConvert.SerializeObject(productDefinitions);

                // The whole file is overwritten with the submitted list, so any entry left out of
                // data is lost.
                File.WriteAllText(productDefinitionsFilePath, json);
                return new Result<bool>(true);
            }
            catch (Exception ex)
            {
                Logger.Error("Error in PutMetaData", ex);
                return new Result<bool>(false, ex.Message);
            }
        }

        public bool AnyProductDefinitions(Inventor.Application inventorApplication)
        {
            var propductDefinitions = this.GetMetaData(inventorApplication);
            // An error result has a null Value, so failures also yield false. An existing file
            // holding an empty array serializes back as "[]", which is excluded explicitly.
            return string.IsNullOrEmpty(propductDefinitions.Value) == false &&
                   propductDefinitions.Value != "[]";
        }

        public bool CopyDefinitions(Inventor.Application inventorApp, SaveAsInfo saveAsInfo)
        {
            if (saveAsInfo == null)
            {
                throw new ArgumentNullException(nameof(saveAsInfo));
            }

            if (string.IsNullOrEmpty(saveAsInfo.SourceFileName) || string.IsNullOrEmpty(saveAsInfo.DestinationFileName))
            {
                throw new ArgumentException(nameof(saveAsInfo));
            }

            // Paths come back absolute relative to the active document's folder, not necessarily
            // the source document's folder.
            var productDefinitionsResult = this.GetMetaData(inventorApp);
            if (productDefinitionsResult.ErrorMessage != null)
            {
                Logger.Error($"Cannot load product definitions, error: {productDefinitionsResult.ErrorMessage}");
                return false;
            }

            if (string.IsNullOrEmpty(productDefinitionsResult.Value))
            {
                Logger.Info($"There is no existing product definition");
                return true;
            }
            
            var productDefinitions = JsonConvert.DeserializeObject<List<dynamic>>(productDefinitionsResult.Value);

            var sourceDocumentPath = SaveDocumentUtils.StripModelStateNameFromDocumentPath(saveAsInfo.SourceFileName);
            var destinationDocumentPath = SaveDocumentUtils.StripModelStateNameFromDocumentPath(saveAsInfo.DestinationFileName);

            var sourceDocumentPrimayProject = Path.GetDirectoryName(sourceDocumentPath);
            var destinationDocumentPrimaryProject = Path.GetDirectoryName(destinationDocumentPath);

            var newProductDefinitions = new List<dynamic>();
            try
            {
                foreach (dynamic productDefinition in productDefinitions)
                {
                    var productDefinitionPath = productDefinition.topLevelFolder.ToString();

                    // Path.Combine returns its second argument when that argument is rooted, so
                    // already-absolute values survive; relative ones are resolved against the
                    // source folder.
                    var fullFilePath = new Uri(Path.Combine(sourceDocumentPrimayProject, productDefinitionPath)).AbsolutePath.Replace(
                        '/',
                        Path.DirectorySeparatorChar);
                    productDefinitionPath = Uri.UnescapeDataString(fullFilePath);


                    // The assembly value is stored with a leading backslash (as written below), so
                    // C:\Work\Proj plus \Top.iam gives C:\Work\Proj\Top.iam. This is compared with
                    // the source path after the model-state name is stripped.
                    var destinationPath = $"{productDefinitionPath}{productDefinition.assembly}".Replace('\\', Path.DirectorySeparatorChar);
                    // Only unarchived entries whose assembly is the saved document are copied;
                    // every other entry is left out of the new list.
                    if (sourceDocumentPath == destinationPath &&
                        (productDefinition.isArchived == null || productDefinition.isArchived == false))
                    {
                        // A fresh id keeps the copy distinct from the entry it was cloned from.
                        productDefinition.id = Guid.NewGuid().ToString();
                        // The folder is rewritten relative to the destination folder, and the
                        // assembly becomes the new file name.
                        productDefinition.topLevelFolder = this.GetRelativePath(destinationDocumentPrimaryProject, destinationDocumentPrimaryProject);
                        productDefinition.assembly = $"\\{Path.GetFileName(destinationDocumentPath)}";

                        // When the copy moves to another folder, inventorProject is cleared and
                        // drawing-type outputs are dropped; in the same folder the entry is kept
                        // whole.
                        if (sourceDocumentPrimayProject != destinationDocumentPrimaryProject)
                        {
                            productDefinition.inventorProject = string.Empty;
                            newProductDefinitions.Add(this.RemoveDrawingTemplateOutputs(productDefinition));
                        }
                        else
                        {
                            newProductDefinitions.Add(productDefinition);
                        }
                    }
                }

                var existingProductDefinitionsFilePath = Path.Combine(destinationDocumentPrimaryProject, ProductDefinitionsFileName);
                // Entries are appended to whatever the destination file already holds, with no
                // check for duplicates.
                if (File.Exists(existingProductDefinitionsFilePath))
                {
                    Logger.Info($"The {existingProductDefinitionsFilePath} already exist");
                    this.AppendDefinitionsToFile(existingProductDefinitionsFilePath,newProductDefinitions);
                }
                else
                {
                    Logger.Info($"Create {existingProductDefinitionsFilePath} file");
                    var json = JsonConvert.SerializeObject(newProductDefinitions);
                    // The destination folder may not exist yet when the save-as target is new.
                    if (!Directory.Exists(destinationDocumentPrimaryProject))
                    {
                        Directory.CreateDirectory(destinationDocumentPrimaryProject);
                    }

                    File.WriteAllText(existingProductDefinitionsFilePath, json);
                }

                return true;
            }                
            catch(Exception ex)
            {
                Logger.Error("Get Error when try to copy releated definitions to destination folder", ex);
                return false;
            }
        }

        private dynamic RemoveDrawingTemplateOutputs(dynamic definition)
        {
            // Outputs whose type is a drawing format are skipped. The kept ones are rebuilt as a
            // JArray so the dynamic JSON object still serializes as an array.
            if (definition.outputs != null && definition.outputs.Count > 0)
            {
                var outputsToKeep = new List<dynamic>();

                foreach (dynamic output in definition.outputs)
                {
                    if (this.IsDrawingTemplatePathType((string)output.type))
                    {
                        continue;
                    }

                    outputsToKeep.Add(output);
                }

                definition.outputs = JArray.FromObject(outputsToKeep);
            }

            return definition;
        }

        private bool IsDrawingTemplatePathType(string type)
        {
            // Matching is case-insensitive, so "PDF" and "Idw" also count as drawing types.
            var typeToLower = type.ToLower();
            return typeToLower == "dwg" || typeToLower == "pdf" || typeToLower == "idw";
        }

        private void AppendDefinitionsToFile(string fileName, List<dynamic> definitions)
        {
            // The existing file must hold a JSON array; it is read, extended, and rewritten in
            // full.
            var existingDefinitions = JsonConvert.DeserializeObject<List<dynamic>>(File.ReadAllText(fileName));
            existingDefinitions.AddRange(definitions);
            var serializedDefinitions = JsonConvert.SerializeObject(existingDefinitions);
            File.WriteAllText(fileName, serializedDefinitions);
        }

        private string GetRelativePath(string fullPath, string basePath)
        {
            // Without the trailing backslash, Uri treats the last segment as a file name. Then
            // C:\Work\Proj\Sub against C:\Work\Proj would come out as Proj\Sub instead of Sub.
            if (!basePath.EndsWith(@"\"))
            {
                basePath += @"\";
            }

            var aBaseUri = new Uri(basePath);
            var fullPathUri = new Uri(fullPath);
            var relativeUri = aBaseUri.MakeRelativeUri(fullPathUri);

            // MakeRelativeUri returns forward slashes and percent-escapes such as %20; both are
            // turned back into a Windows-style path.
            return Uri.UnescapeDataString(relativeUri.ToString().Replace("/", @"\"));
        }
    }
}
