/*
 * Turns a stored design into exported files. A copy of the document is loaded, its parameters are
 * set from the inputs, and then a Revit family or a bitmap thumbnail is written to the temp folder
 * for each requested output type and model state. Parameter changes are wrapped in a delayed
 * rule-running mode on the automation object of the add-in found by ID, through the static
 * BeginUpdate and EndUpdate. The copy is closed without saving and its folder deleted whether
 * generation succeeds or throws.
 */
using Autodesk.BIMContent.Inventor.API;
using DynamicContentAddIn.Common.Models;
using DynamicContentAddIn.Common.Utils;
using MID.AddIn.Common.Logger;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DynamicContentAddIn.Common.Services
{
    public class OutputGenerator : IOutputGenerator
    {
        /// <summary>
        /// One requested value. ConfigureDesign skips entries with IsProperty set, and UnitType is
        /// only used when the matched parameter is a ParameterModel.
        /// </summary>
        public class Input
        {
            public string Name { get; set; }
            public string Value { get; set; }
            public bool IsProperty { get; set; }
            public string UnitType { get; set; }
        }

        /// <summary>
        /// A null ModelStates means only the document's default model state is exported.
        /// </summary>
        public class Output
        {
            public string Type { get; set; }
            public string[] ModelStates { get; set; }
        }

        public class OutputFile
        {
            public string Type { get; set; }
            public string ModelState { get; set; }
            public string FilePath { get; set; }
        }

        /// <summary>
        /// Output.Type is matched against these case-insensitively with the invariant culture, so
        /// "rfa" selects the RFA branch.
        /// </summary>
        public static readonly string kOutputTypeRFA = "RFA";
        public static readonly string kOutputTypeBOM = "BOM";
        public static readonly string kOutputTypeThumbnail = "Thumbnail";

        private readonly Inventor.Application inventorApp;
        private readonly IDocumentLoader documentLoader;

        /// <summary>
        /// Static, so it is shared by all instances, and each constructor that finds the add-in
        /// overwrites it. It stays null if the add-in is never found, which makes BeginUpdate and
        /// EndUpdate do nothing.
        /// </summary>
        public static dynamic ILogicAutomation;

        public OutputGenerator(Inventor.Application inventorApp, IDocumentLoader documentLoader)
        {
            this.inventorApp = inventorApp;
            this.documentLoader = documentLoader;
            Inventor.ApplicationAddIn oILogicAddin = FindILogicAddin();
            if (oILogicAddin != null)
            {
                // The add-in is activated before its Automation object is read.
                oILogicAddin.Activate();
                ILogicAutomation = oILogicAddin.Automation;
            }
        }

        /// <summary>
        /// The exception log is cleared so that after this update it holds only errors raised by
        /// rules during this update.
        /// </summary>
        public static void BeginUpdate()
        {
            if (ILogicAutomation != null)
                ILogicAutomation.EnterDelayedRuleRunningMode();
            if (ILogicAutomation != null)
                ILogicAutomation.RuleExceptionsLog.Clear();
        }

        /// <summary>
        /// With true, the rules deferred since BeginUpdate run on exit; with false, delayed mode
        /// ends without running them, which is how failures are handled.
        /// </summary>
        public static void EndUpdate(bool runRules)
        {
            if (ILogicAutomation != null)
                ILogicAutomation.ExitDelayedRuleRunningMode(runRules);
        }

        private Inventor.ApplicationAddIn FindILogicAddin()
        {
            try
            {
                // An unregistered ID makes this lookup throw; the exception is logged and null is
                // returned, so the constructor skips activation.
                return inventorApp.ApplicationAddIns.get_ItemById("{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}");
            }
            catch (Exception ex)
            {
                Logger.Error("Error in FindLogicAddin", ex);
            }

            return null;
        }

        public IEnumerable<OutputFile> GenerateOutputs(string topFolderPath, string documentPath, IEnumerable<Input> inputs, IEnumerable<Output> outputs)
        {
            // The arguments are serialized for the log before the null checks, so a null argument
            // is logged before the exception is thrown.
            Logger.Info($"Start GenerateOutputs, documentPath:{documentPath}, inputs: {JsonConvert.SerializeObject(inputs)}, outputs: {JsonConvert.SerializeObject(outputs)}");
            if (inputs == null)
                throw new ArgumentNullException("inputs");
            if (outputs == null)
                throw new ArgumentNullException("outputs");
            // Count() enumerates outputs once here, and the foreach below enumerates it again.
            if (outputs.Count() == 0)
                throw new ArgumentException("Outputs must not be empty.", "outputs");

            // Edits are made to a copy, whose top folder is deleted in the finally block.
            DocumentLoader.Result documentLoadResult = documentLoader.LoadDocumentAsCopy(topFolderPath, documentPath);
            var document = documentLoadResult.Document;
            var outputFiles = new List<OutputFile>();

            try
            {
                ConfigureDesign(document, inputs);
                foreach (var output in outputs)
                {
                    if (string.Compare(output.Type, kOutputTypeRFA, true, CultureInfo.InvariantCulture) == 0)
                    {
                        // For example, null ModelStates gives a one-item list holding
                        // DefaultModelState, so one RFA is produced.
                        foreach (var modelState in output.ModelStates ?? new string[] { document.DefaultModelState })
                        {
                            Logger.Info("Start generate RFA for modelState: " + modelState);
                            document.ChangeModelState(modelState);
                            // For example, DisplayName "Bracket.ipt" and model state "Large" give
                            // "Bracket Large.rfa".
                            var filename = GetFileNameForExport(document, modelState, "rfa");
                            var fullPath = Path.Combine(Path.GetTempPath(), filename);
                            document.GenerateRevitFamily(fullPath);
                            outputFiles.Add(new OutputFile()
                            {
                                Type = kOutputTypeRFA,
                                FilePath = fullPath,
                                ModelState = modelState
                            });
                            Logger.Info("End generate RFA for modelState: " + modelState + ", file: " + fullPath);
                        }
                    }
                    else if (string.Compare(output.Type, kOutputTypeThumbnail, true, CultureInfo.InvariantCulture) == 0)
                    {
                        foreach (var modelState in output.ModelStates ?? new string[] { document.DefaultModelState })
                        {
                            Logger.Info("Start generate Thumbnail for modelState: " + modelState);
                            document.ChangeModelState(modelState);
                            var filename = GetFileNameForExport(document, modelState, "bmp");
                            var fullPath = Path.Combine(Path.GetTempPath(), filename);
                            document.GeneratePartOrAssemblyDocThumbnail(inventorApp, fullPath);
                            outputFiles.Add(new OutputFile()
                            {
                                Type = kOutputTypeThumbnail,
                                FilePath = fullPath,
                                ModelState = modelState
                            });
                            Logger.Info("End generate Thumbnail for modelState: " + modelState + ", file: " + fullPath);
                        }
                    }
                    else if (string.Compare(output.Type, kOutputTypeBOM, true, CultureInfo.InvariantCulture) == 0)
                    {
                    }
                    else
                    {
                        // Throwing here also discards the list collected so far, though files
                        // already written stay in the temp folder.
                        throw new InvalidOperationException("Unsupported output type: " + output.Type);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error in GenerateOutputs", ex);
                // A bare throw rethrows the exception with its original stack trace after it is
                // logged.
                throw;
            }
            finally
            {
                // Runs on both success and failure, so the loaded copy does not stay open and its
                // folder does not remain on disk.
                document.CloseWithoutSaving();
                FileUtils.DeleteDirectory(documentLoadResult.TopFolderPath);
                Logger.Info("End GenerateOutputs");
            }

            return outputFiles;
        }

        private static void ChangeParameters(IEnumerable<IParameterModel> parameters, IEnumerable<Input> inputs)
        {
            foreach (var input in inputs)
            {

                IParameterModel parameter;
                try
                {
                    // First throws when no name matches exactly, with case-sensitive comparison;
                    // that is turned into an error naming the missing parameter.
                    parameter = parameters.First(p => p.Name == input.Name);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error in ChangeParameters", ex);
                    throw new InvalidOperationException("Parameter " + input.Name + " does not exist.");
                }

                // A ParameterModel converts the value from the input's UnitType; other parameter
                // types take the string unchanged.
                if (parameter is ParameterModel)
                    ((ParameterModel)parameter).ChangeValueWithUnitConversion(input.Value, input.UnitType);
                else
                    parameter.ChangeValue(input.Value);

            }
        }

        private static string GetFileNameForExport(IDocumentModel document, string modelStateName, string extension)
        {
            return Path.ChangeExtension(Path.GetFileNameWithoutExtension(document.DisplayName) + " " +
                modelStateName, extension);
        }

        private static void ConfigureDesign(IDocumentModel document, IEnumerable<Input> inputs)
        {
            try
            {
                // When Parameters is null, the inputs are ignored, but the document is still
                // updated below.
                if (document.Parameters != null)
                {
                    BeginUpdate();
                    var parameterInputs = inputs.Where(input => input.IsProperty == false);
                    ChangeParameters(document.Parameters, parameterInputs);
                    // With all values set, the deferred rules run once instead of after each
                    // change.
                    EndUpdate(true);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Error in ConfigureDesign", ex);
                // Leaves delayed mode without running rules, so the failed set of changes does not
                // trigger them.
                EndUpdate(false);
                throw;
            }

            // Runs only after rules have run, so the update sees their results.
            document.Update();
        }

        public void OpenDocumentAndUpdateParameters(string documentPath, IEnumerable<Input> inputs)
        {
            // A null result means the document is not open, and nothing is changed. The document
            // is left open and unsaved here.
            var documentLoadResult = documentLoader.GetOpenDocument(documentPath);
            if (documentLoadResult != null)
            {
                var document = documentLoadResult.Document;

                if (inputs != null)
                {
                    ConfigureDesign(document, inputs);
                }
            }
        }
    }
}
