namespace Jalsavik.Project
{
    /// <summary>
    /// Declared internal, so other assemblies can neither see nor implement it without
    /// InternalsVisibleTo.
    /// </summary>
    internal interface ICommand
    {
        // This is the interface to what clients can see (from other dlls in the platform & external api)
        //This ICommand should NOT be implemented outside Platform.dll

        string Description { get; }
        CommandStatus Status { get; }
        bool Faulty { get; }
        bool Undoable { get; }
        Context Context { get; }

        CommandList Execute(); // Return the list of offspring, or null if there're none.
        void Undo();
    }

    public enum CommandUndoable { Undoable, NOTUndoable }

    public enum CommandStatus { Uninitialized, Ready, Executed, Hidden = Ready }
}
