/*
 * Product kind with explicit values; zero, the default, is Nedefiniran.
 */
namespace velvaVio.Data
{
    public enum TipNaProizvodEnum
    {
        Nedefiniran = 0,
        Proizvod = 1,
        Surovina = 2,
    }
}
