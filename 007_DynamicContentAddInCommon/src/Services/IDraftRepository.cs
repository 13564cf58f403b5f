/*
 * Reads and writes draft metadata as a string, each call wrapped in a Result.
 */
using MID.AddIn.Common;

namespace DynamicContentAddIn.Common.Services
{
    public interface IDraftRepository
    {
        Result<string> GetMetaData();

        Result<bool> PutMetaData(string data);
    }
}
