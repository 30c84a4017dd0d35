/*
 * Two Cyrillic-named values; renaming a member changes its ToString text.
 */
namespace velvaVio.Data
{
    public enum KandidatPolEnum
    {
        Машки,
        Женски,
    }
}
