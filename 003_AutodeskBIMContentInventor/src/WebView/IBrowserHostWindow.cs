/*
 * Host-window file dialogs that pick files, a save path or a folder, each opened at a starting
 * directory.
 */
namespace Autodesk.BIMContent.Inventor.WebView
{
    public interface IBrowserHostWindow
    {
        string[] SelectFileDialog(string initialDirectory, string filterString, bool multiSelect);
        string SaveFileDialog(string initialDirectory, string initialFileName, string filterString);
        string SelectFolderDialog(string initialDirectory);
    }
}
