using System;

namespace Autodesk.BIMContent.Inventor.Utility
{
    /// <summary>
    /// Re-entrancy flag for a using block: the setter gets true on entry and false on Dispose.
    /// </summary>
    public sealed class CommandGuard : IDisposable
    {
        private readonly Action<bool> set;

        public CommandGuard(Action<bool> set)
        {
            this.set = set;
            set(true);
        }

        public void Dispose()
        {
            set(false);
        }
    }
}
