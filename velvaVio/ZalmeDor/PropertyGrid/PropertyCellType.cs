/*
 * Names the three cells of a property row: name, value and Edmerka.
 */
namespace ZalmeDor.PropertyGrid
{
    public enum PropertyCellType
    {
        Name, Value, Edmerka
    }
}
