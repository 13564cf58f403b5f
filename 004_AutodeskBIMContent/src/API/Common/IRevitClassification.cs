using Autodesk.BIMContent.Inventor.API.Revit;

namespace Autodesk.BIMContent.API.Common
{
    /// <summary>
    /// Represents Revit parameter classification information for Autodesk Revit parameter management.
    /// This interface provides access to Revit-specific parameter configurations and values.
    /// </summary>
    public interface IRevitClassification
    {
        /// <summary>
        /// Gets the current classification behavior settings for Revit parameters.
        /// Defines the general behavior and constraints for Revit parameter processing.
        /// </summary>
        IRevitBehavior Behavior { get; set; }

        /// <summary>
        /// Gets the Revit category information, including the category name, type identifier, and associated parameters.
        /// </summary>
        IRevitCategory Category { get; set; }

        /// <summary>
        /// Gets the family name associated with the current classification.
        /// </summary>
        string FamilyName { get; set; }

        /// <summary>
        /// Gets the family type name associated with the current classification.
        /// </summary>
        string FamilyTypeName { get; set; }

        /// <summary>
        /// Validates whether the current classification instance has valid data.
        /// </summary>
        /// <returns>True if the classification is valid and can be used; false if invalid or empty.</returns>
        bool IsValid();
    }
}
