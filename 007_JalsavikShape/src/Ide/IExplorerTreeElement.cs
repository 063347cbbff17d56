using Jalsavik.Shape.Project;

namespace Jalsavik.Shape.Ide
{
    /// <summary>
    /// An entity an explorer shows as a tree node (e.g. a registry key). Its sub-entities that are tree
    /// elements themselves are its child nodes; the others are the entries of the list view.
    /// </summary>
    internal interface IExplorerTreeElement : ISubEntities
    {
    }
}
