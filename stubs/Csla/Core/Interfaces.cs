// Stand-in for CSLA .NET's status and child-change interfaces of Csla.Core, written for this project.
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Csla.Core
{
    /// <summary>
    /// Status of an editable object or list.
    /// </summary>
    public interface ITrackStatus
    {
        bool IsValid { get; }
        bool IsSelfValid { get; }
        bool IsDirty { get; }
        bool IsSelfDirty { get; }
        bool IsDeleted { get; }
        bool IsNew { get; }
        bool IsSavable { get; }
        bool IsChild { get; }
        bool IsBusy { get; }
    }

    /// <summary>
    /// An object that holds child objects.
    /// </summary>
    public interface IParent
    {
        void RemoveChild(object child);
    }

    /// <summary>
    /// An object or list that raises ChildChanged for changes of itself or of its children.
    /// </summary>
    public interface INotifyChildChanged
    {
        event EventHandler<ChildChangedEventArgs> ChildChanged;
    }

    /// <summary>
    /// Editable child kept by a parent: parent link and the child data portal's state changes.
    /// </summary>
    internal interface IEditableChild : ITrackStatus, INotifyChildChanged
    {
        void SetParent(IParent parent);
        void MarkAsChildInternal();
        void MarkNewInternal();
        void MarkOldInternal();
        void MarkDeletedInternal();
        void UpdateChildInternal(object[] parameters);
    }

    /// <summary>
    /// Tells which child changed: ChildObject is the changed object (or the list whose items were
    /// added/removed, then CollectionChangedArgs is set).
    /// </summary>
    public class ChildChangedEventArgs : EventArgs
    {
        public ChildChangedEventArgs(object childObject, PropertyChangedEventArgs propertyArgs, NotifyCollectionChangedEventArgs collectionArgs)
        {
            ChildObject = childObject;
            PropertyChangedArgs = propertyArgs;
            CollectionChangedArgs = collectionArgs;
        }

        public object ChildObject { get; }
        public PropertyChangedEventArgs PropertyChangedArgs { get; }
        public NotifyCollectionChangedEventArgs CollectionChangedArgs { get; }
    }
}
