/*
 * Stores, fetches and removes IMementoState objects by identifier, and saves or restores an
 * object's state under an identifier.
 */
using ZalmeDor.Memento;

namespace ZalmeDor.Services
{
    public interface IMementoService
    {
        void SaveMemento(IMementoState iMementoState);
        IMementoState GetMemento(string memetoIdentifier);
        void RemoveMemento(string memetoIdentifier);
        void SetMemntoState(object obj, string mementoIdentifier);
        void SaveMemento(object obj, string memetoIdentifier);
    }
}
