/*
 * A named bag of values keyed by string identifiers, holding one saved state.
 */
namespace ZalmeDor.Memento
{
    public interface IMementoState
    {
        string Identifier
        {
            get;
            set;
        }

        void AddValue(string identifier, object value);
        object GetValue(string identifier);
    }
}
