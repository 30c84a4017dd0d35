/*
 * Contract for one configuration entry keyed by ImeID. The value and its default are held as
 * strings in Vrednost and DefaultVrednost, and also exposed as get-only object members. Type names
 * one ConfigObjectEnumeration kind, with Dolzina, Ogranicuvanje and Opis alongside.
 */
using System;

namespace velvaVio.Data
{
    public interface IConfigObject
    {
        #region Properties
        /// <summary>
        /// Property ImeID
        /// </summary>
        string ImeID
        {
            get;
            set;
        }

        /// <summary>
        /// Property Vrednost
        /// </summary>
        string Vrednost
        {
            get;
            set;
        }

        /// <summary>
        /// Property Type
        /// </summary>
        ConfigObjectEnumeration Type
        {
            get;
            set;
        }

        /// <summary>
        /// Property Dolzina
        /// </summary>
        int Dolzina
        {
            get;
            set;
        }

        /// <summary>
        /// Property Opis
        /// </summary>
        string Opis
        {
            get;
            set;
        }

        /// <summary>
        /// Property ObjectVrednost
        /// </summary>
        object ObjectVrednost
        {
            // Get-only object view of the entry's value; Type tells which kind a caller should
            // expect.
            get;
        }

        int Ogranicuvanje
        {
            get;
            set;
        }

        string DefaultVrednost
        {
            get;
            set;
        }

        object ObjectDefaultVrednost
        {
            get;
        }

        /// <summary>
        /// Get-only, like the two object-valued members, so it can't be assigned through the
        /// interface.
        /// </summary>
        string MultilangIme
        {
            get;
        }

        #endregion
    }
}
