using System;

namespace ZalmeDor.Memento
{
    /// <summary>
    /// Idea z knihy Design Patterns Element of Reusable Object-Oriented Software
    ///  ISBN 0-201-63361-2 . 
    /// </summary>
    public interface IMemento
    {
        /// <summary>
        /// CreateMemento captures state and SetMemento restores it.
        /// </summary>
        IMementoState CreateMemento();
        void SetMemento(IMementoState iMementoState);
    }
}
