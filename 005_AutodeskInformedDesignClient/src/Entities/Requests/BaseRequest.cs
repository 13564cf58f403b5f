// ReSharper disable InconsistentNaming
// ReSharper disable UnusedAutoPropertyAccessor.Global
#pragma warning disable CS8618
namespace Autodesk.InformedDesign.Client.Entities.Requests;

/// <summary>
/// This is an empty common base for request types.
/// </summary>
public class BaseRequest
{
}
