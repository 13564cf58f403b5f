/*
 * Wraps one Inventor iProperty as a dialog grid row with Checked and Selected flags. The view
 * model counts the row as picked when either flag is true. Each setter raises PropertyChanged even
 * when the value is unchanged.
 */
using System.ComponentModel;
using Inventor;

namespace Autodesk.BIMContent.Inventor.Dialog.Model;

public class FormulaDialogPropertyItem : INotifyPropertyChanged
{
    private bool isChecked;
    private bool isSelected;

    public FormulaDialogPropertyItem(Property property)
    {
        Parameter = property;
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
    /// Holds the Property passed to the constructor; its Name drives search and exclusion.
    /// </summary>
    public Property Parameter { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        if (PropertyChanged != null)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
