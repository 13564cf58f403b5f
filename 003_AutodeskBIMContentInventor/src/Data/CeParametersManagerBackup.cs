/*
 * Snapshots a parameters manager as a Json.NET string at construction. GetBackup returns that
 * string rather than a manager, so a restore must deserialize it.
 */
using Autodesk.BIMContent.Inventor.API.InventorInternal;
using Newtonsoft.Json;

namespace Autodesk.BIMContent.Inventor.Data
{
    public class CeParametersManagerBackup : IBackup
    {
        private readonly string parametersManagerJson;

        public CeParametersManagerBackup(CeParametersManager parametersManager)
        {
            this.parametersManagerJson = JsonConvert.SerializeObject(parametersManager);
        }

        public object GetBackup()
        {
            return this.parametersManagerJson;
        }
    }
}
