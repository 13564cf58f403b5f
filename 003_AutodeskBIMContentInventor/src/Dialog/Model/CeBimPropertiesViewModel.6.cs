using System.ComponentModel;
using Autodesk.BIMContent.Inventor.Commands;

namespace Autodesk.BIMContent.Inventor.Dialog.Model
{
    /// <summary>
    /// The Ce Bim Properties view model.
    /// </summary>
    public partial class CeBimPropertiesViewModel : INotifyPropertyChanged, IPropertiesCommandEventHandler
    {
    }
}
