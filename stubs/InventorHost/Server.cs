// Part of the stand-in host (stands in for the host program): its server object, the entry to the
// host's transaction manager and transient geometry.
using System;

namespace InventorHost
{
    public class Server : Inventor.InventorServer
    {
        public Inventor.TransactionManager TransactionManager { get; } = new TransactionManager();

        public Inventor.TransientGeometry TransientGeometry { get; } = new TransientGeometry();

        public Inventor.TransientObjects TransientObjects => throw NotInHost(nameof(TransientObjects));

        public Inventor.Documents Documents => throw NotInHost(nameof(Documents));

        public Inventor.FileManager FileManager => throw NotInHost(nameof(FileManager));

        public Inventor.TransientBRep TransientBRep => throw NotInHost(nameof(TransientBRep));

        public Inventor.ApplicationAddIns ApplicationAddIns => throw NotInHost(nameof(ApplicationAddIns));

        public Inventor.SoftwareVersion SoftwareVersion => throw NotInHost(nameof(SoftwareVersion));

        internal static NotSupportedException NotInHost(string member)
        {
            return new NotSupportedException(member + " is not in the stand-in host yet");
        }
    }
}
