namespace Jalsavik.Shape.Ide
{
    /// <summary>Drop-down of the project's dialogs (SelectedTag: a UIDialogEntityBase).</summary>
    internal class DialogsComboBox : ListEntityComboBox
    {
    }
}
