// ReSharper disable InconsistentNaming
// ReSharper disable UnusedAutoPropertyAccessor.Global
#pragma warning disable CS8618
namespace Autodesk.InformedDesign.Client.Entities.Responses;

/// <summary>
/// This is an empty common base for response types.
/// </summary>
public class BaseResponse
{
}
