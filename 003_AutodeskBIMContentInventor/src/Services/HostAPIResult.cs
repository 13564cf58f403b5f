/*
 * Pairs a result value of type T with an error message string.
 */
namespace Autodesk.BIMContent.Inventor.Services
{
    public class HostAPIResult<T>
    {
        public T Content { get; set; }
        public string ErrorMessage { get; set; }
    }
}
