// Stand-in for the WPF behaviors library (Microsoft.Xaml.Behaviors): the connector window creates an
// EventTrigger only so that the library is loaded before its XAML is read.
namespace Microsoft.Xaml.Behaviors
{
    /// <summary>A trigger of the behaviors library; the add-in only creates one.</summary>
    public class EventTrigger
    {
    }
}
