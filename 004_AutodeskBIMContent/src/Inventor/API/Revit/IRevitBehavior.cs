/*
 * Gives a Revit template name and unit system; Metric is 0, the default.
 */
namespace Autodesk.BIMContent.Inventor.API.Revit
{
    public interface IRevitBehavior
    {
        string TemplateName { get; }

        RevitUnitSystem UnitSystem { get; }        
    }    

    public enum RevitUnitSystem
    {
        Metric,
        Imperial
    }    
}
