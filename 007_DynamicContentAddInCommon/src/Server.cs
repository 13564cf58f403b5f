namespace DynamicContentAddIn.Common
{
    /// <summary>
    /// The servers ILoginManager.GetServer() reports the user signed in to.
    /// </summary>
    public static class Server
    {
        public const int Production = 0;
        public const int Staging = 1;
    }
}
