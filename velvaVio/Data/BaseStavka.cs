/*
 * Abstract line item that belongs to a document through DokumentID and DokumentNumeracia, plus the
 * generic collection that holds such items. Most setters save the old value, store the new one and
 * call the virtual OnPropertyChanged, which does nothing here so derived items can react;
 * VrstaNaMaterijal and DokumentNumeracia store directly without it. BaseDokumnet writes both
 * document keys onto an item when it is added and rewrites DokumentID on every item when the
 * document's ID changes. StavkaCollection wraps a List and lets outside code read, enumerate, look
 * up by StavkaID and clear, keeping adding and removing internal to this assembly.
 */
using System;
using System.Collections.Generic;
using ZalmeDor.DataBinding;

namespace velvaVio.Data
{
    public abstract class BaseStavka : IBaseStavka, IDisposable
    {        
        /// <summary>
        /// Quantities and prices are single-precision floats, so they keep about seven significant
        /// digits; for example 16777217 is stored as 16777216.
        /// </summary>
        protected float m_Kolicina;
        protected float m_ProdaznaCena;
        protected float m_NabavnaCena;
        /// <summary>
        /// Stays -1 until AddStavka copies the owning document's ID onto the item.
        /// </summary>
        protected int m_DokumentID = -1;
        protected string m_StavkaID = string.Empty;
        protected string m_Opis = "";
        protected string m_DokumentNumeracia = string.Empty;
        protected string m_EdMerka = "";
        protected string m_Tarifa = "";
        protected string m_VrstaNaMaterijal="";                

        public virtual int DokumentID
        {
            get { return m_DokumentID; }
            set 
            {
                var oldValue = m_DokumentID;
                m_DokumentID = value;
                // Fires after the field changes; when BaseDokumnet propagates a new document ID,
                // this call runs once per item.
                OnPropertyChanged("DokumentID", oldValue);
            }
        }
        /// <summary>
        /// Several attribute types tag the same property so each item grid can give it its own
        /// header key, width and position; here Index 10 is the same in all five.
        /// </summary>
        [IspratnicaKlientiStavkaCollumnAtrribute("STR_StavkaID", Width=75, Index=10)]
        [PovratStavkaCollumnAtrribute("STR_StavkaID", Width = 75, Index = 10)]
        [IsprStavkaProizvodCollumnAtrribute("STR_StavkaID", Width = 75, Index = 10)]
        [PriemStavkaCollumnAtrribute("STR_StavkaID", Width = 75, Index = 10)]
        [IsprStavkaSurovinaCollumnAtrribute("STR_StavkaID", Width = 75, Index = 10)]
        public virtual string StavkaID
        {
            get { return m_StavkaID; }
            set
            {
                var oldValue = m_StavkaID;
                m_StavkaID = value;
                OnPropertyChanged("StavkaID", oldValue);
            }
        }
        [IspratnicaKlientiStavkaCollumnAtrribute("STR_VrstaNaMaterial", Width = 150, Index = 30)]
        [PovratStavkaCollumnAtrribute("STR_VrstaNaMaterial", Width = 150, Index = 30)]
        [PriemStavkaCollumnAtrribute("STR_VrstaNaMaterial", Width = 150, Index = 30)]
        [IsprStavkaSurovinaCollumnAtrribute("STR_VrstaNaMaterial", Width = 150, Index = 30)]
        public virtual string VrstaNaMaterijal
        {
            get { return m_VrstaNaMaterijal; }
            // Unlike most setters here, this one does not call OnPropertyChanged, so derived items
            // get no notice of the change.
            set
            {
                m_VrstaNaMaterijal = value;                
            }
        }        
        [IsprStavkaSurovinaCollumnAtrribute("STR_SurovinaIme", Width = 150, Index = 20)]
        [IspratnicaKlientiStavkaCollumnAtrribute("STR_SurovinaIme", Width=150, Index=20)]
        [IsprStavkaProizvodCollumnAtrribute("STR_SurovinaIme", Width=150, Index=20)]
        [PovratStavkaCollumnAtrribute("STR_SurovinaIme", Width = 150, Index = 20)]
        [PriemStavkaCollumnAtrribute("STR_SurovinaIme", Width = 150, Index = 20)]
        public virtual string Opis
        {
            get { return m_Opis; }
            set 
            {
                var oldValue = m_Opis;
                m_Opis = value;
                OnPropertyChanged("Opis", oldValue); 
            }
        }
        /// <summary>
        /// Index differs per grid (40, 90 or 30), so where the quantity column sits depends on
        /// which attribute type a grid reads.
        /// </summary>
        [PriemStavkaCollumnAtrribute("Kolicina", Width = 75, Index = 40)]
        [IspratnicaKlientiStavkaCollumnAtrribute("Kolicina", Width=75, Index=90)]        
        [PovratStavkaCollumnAtrribute("Kolicina", Width = 75, Index = 40)]
        [IsprStavkaSurovinaCollumnAtrribute("Kolicina", Width=75, Index=90)]
        [IsprStavkaProizvodCollumnAtrribute("Kolicina", Width=75, Index=30)]
        public virtual float Kolicina 
        { 
            get 
            { 
                return m_Kolicina; 
            }
            set 
            {
                var oldValue = m_Kolicina;
                m_Kolicina = value;
                OnPropertyChanged("Kolicina", oldValue);                
            }
        }
        public virtual string DokumentNumeracia
        {
            get { return m_DokumentNumeracia; }
            // Also stored without notification; AddStavka writes it from the document, and
            // BaseDokumnet's OnPropertyChanged rewrites it on every item when that method is
            // called with the name DokumentNumeracia.
            set
            {
                m_DokumentNumeracia = value;                
            }
        }
        [PovratStavkaCollumnAtrribute("PrCena", Width = 140, Index = 70)]
        [IsprStavkaSurovinaCollumnAtrribute("PrCena", Width=140, Index=120)]
        [IspratnicaKlientiStavkaCollumnAtrribute("PrCena", Width=140, Index=120)]
        [PriemStavkaCollumnAtrribute("PrCena", Width = 140, Index = 70)]
        [IsprStavkaProizvodCollumnAtrribute("PrCena", Width = 140, Index = 60)]
        public virtual float ProdaznaCena 
        { 
            get 
            { 
                return m_ProdaznaCena; 
            }
            set 
            {
                var oldValue = m_ProdaznaCena;
                m_ProdaznaCena = value;
                OnPropertyChanged("ProdaznaCena", oldValue); 
            }
        }
        [PovratStavkaCollumnAtrribute("STR_NabavnaCena", Width = 140, Index = 60)]
        [IsprStavkaProizvodCollumnAtrribute("STR_NabavnaCena", Width = 140, Index = 50)]
        [IsprStavkaSurovinaCollumnAtrribute("STR_NabavnaCena", Width=140, Index=110)]
        [IspratnicaKlientiStavkaCollumnAtrribute("STR_NabavnaCena", Width = 120, Index = 110)]
        [PriemStavkaCollumnAtrribute("STR_NabavnaCena", Width = 140, Index = 60)]
        public virtual float NabavnaCena 
        { 
            get 
            { 
                return m_NabavnaCena; 
            }
            set 
            {
                var oldValue = m_NabavnaCena;
                m_NabavnaCena = value;
                OnPropertyChanged("NabavnaCena", oldValue); 
            }
        }
        [PriemStavkaCollumnAtrribute("EM", Width = 40, Index = 50)]
        [PovratStavkaCollumnAtrribute("EM", Width = 40, Index = 50)]
        [IsprStavkaProizvodCollumnAtrribute("EM", Width=40, Index=40)]
        [IsprStavkaSurovinaCollumnAtrribute("EM", Width=40, Index=100)]
        [IspratnicaKlientiStavkaCollumnAtrribute("EM", Width = 40, Index = 100)]
        public virtual string EdMerka
        {
            get { return m_EdMerka; }
            set 
            {
                var oldValue = m_EdMerka;
                m_EdMerka = value;
                OnPropertyChanged("EdMerka", oldValue); 
            }
        }
        [IsprStavkaSurovinaCollumnAtrribute("Tarifa", Width=80, Index=130)]
        [PriemStavkaCollumnAtrribute("Tarifa", Width = 80, Index = 100)]
        [IspratnicaKlientiStavkaCollumnAtrribute("Tarifa", Width = 80, Index = 130)]
        [PovratStavkaCollumnAtrribute("Tarifa", Width = 80, Index = 100)]
        public virtual string Tarifa
        {
            get { return m_Tarifa; }
            set 
            {
                var oldValue = m_Tarifa;
                m_Tarifa = value;
                OnPropertyChanged("Tarifa", oldValue); 
            }
        }
        public BaseStavka()
        {
        }

        /// <summary>
        /// Empty hook receiving the property name and the value before the change; an override can
        /// compare it with the current field to see what changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName, object oldValue)
        {            
        }

        /// <summary>
        /// Empty virtual Dispose for derived items to override.
        /// </summary>
        public virtual void Dispose()
        {            
        }
    }
    /// <summary>
    /// Outside this assembly items can only be read, looked up, enumerated or cleared; Add and
    /// Remove are internal, leaving BaseDokumnet's AddStavka and RemoveStavka, which also set keys
    /// and call hooks, as the way to change the list.
    /// </summary>
    public class StavkaCollection<TStaka> : System.Collections.Generic.IEnumerable<TStaka> where TStaka : BaseStavka
    {
        private System.Collections.Generic.List<TStaka> m_Stavki = new System.Collections.Generic.List<TStaka>();
    
        internal void Add(TStaka stavka)
        {
            this.m_Stavki.Add(stavka);
        }
        /// <summary>
        /// Removes only the first entry equal to stavka, so an item added twice is still present
        /// once afterwards.
        /// </summary>
        internal void Remove(TStaka stavka)
        {
            m_Stavki.Remove(stavka);
        }
        public void Clear()
        {
            m_Stavki.Clear();
        }
        /// <summary>
        /// Linear search returning the first item whose StavkaID equals the argument under ordinal
        /// string comparison, or null when none matches. Example: with items A1, B2, A1, this["A1"]
        /// returns the first A1 and this["C3"] returns null, so a second item sharing an ID is
        /// never reached here.
        /// </summary>
        public TStaka this[string stavkaID]
        {
            get
            {
                BaseStavka returnStavka = null;                
                foreach(var item in m_Stavki)
                {
                    var stavka = (BaseStavka)item;
                    if (stavka.StavkaID == stavkaID)
                    {
                        returnStavka = stavka;
                        break;
                    }
                }
                return (TStaka)returnStavka;
            }
        }        
        #region IEnumerable<TStaka> Members

        /// <summary>
        /// Returns the List's own enumerator, so adding or removing items while a loop runs over it
        /// throws InvalidOperationException.
        /// </summary>
        public System.Collections.Generic.IEnumerator<TStaka> GetEnumerator()
        {
            return m_Stavki.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_Stavki.GetEnumerator();
        }

        #endregion
    }

}
