/*
 * Wraps one Inventor parameter as a dialog grid row with Checked and Selected flags. The view
 * model counts the row as picked when either flag is true. Each setter raises PropertyChanged even
 * when the value is unchanged.
 */
using System.ComponentModel;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Dialog.Model;

public class FormulaDialogParameterItem : INotifyPropertyChanged
{
    private bool isChecked;
    private bool isSelected;

    public FormulaDialogParameterItem(Parameter parameter)
    {
        Parameter = parameter;
    }

    public bool Checked
    {
        get => isChecked;
        set
        {
            isChecked = value;
            OnPropertyChanged(nameof(Checked));
        }
    }

    public bool Selected
    {
        get => isSelected;
        set
        {
            isSelected = value;
            OnPropertyChanged(nameof(Selected));
        }
    }

    /// <summary>
    /// Holds the parameter passed to the constructor; filtering reads its Name and Type.
    /// </summary>
    public Parameter Parameter { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
