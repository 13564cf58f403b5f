using System;
using System.Windows.Forms;

namespace DynamicContentAddIn.Common.Utils
{
    /// <summary>
    /// Control.Invoke&lt;T&gt;(Func&lt;T&gt;) as .NET 7 has it, for .NET Framework.
    /// </summary>
    public static class ControlExtensions
    {
        public static T Invoke<T>(this Control control, Func<T> method)
        {
            return (T)control.Invoke(method);
        }
    }
}
