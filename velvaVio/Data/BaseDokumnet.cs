/*
 * Abstract base for a document that owns a list of line items of type TStavka, each a BaseStavka.
 * Each property setter stores the new value and then passes the old one to OnPropertyChanged. When
 * DokumentID changes, that method copies the new ID down to every item already in Stavki.
 * AddStavka stamps the document's keys onto an item before storing it and then calls the
 * OnStavkaAdded hook; RemoveStavka calls OnStavkaRemoved in the same way. Column attributes give
 * each property a header key, width and position for several grid layouts.
 */
using System;
using System.Collections.Generic;
using ZalmeDor.DataBinding;

namespace velvaVio.Data
{
    public abstract class BaseDokumnet<TStavka> : IBaseDokumnet where TStavka: BaseStavka
    {
        /// <summary>
        /// Starts at -1, and items added before an ID is set receive -1 as well; setting DokumentID
        /// later rewrites them through OnPropertyChanged.
        /// </summary>
        protected int m_DokumentID = -1;
        /// <summary>
        /// Each attribute type describes this property as a column in a different grid, and Index
        /// orders columns within that grid, so Broj sits at 10 in three grids but at 20 in the
        /// Klienti one.
        /// </summary>
        [IspratnicaCollumnAtrribute("STR_Broj", Width = 100, Index = 10)]
        [PovratnicaCollumnAtrribute("STR_Broj", Width = 100, Index = 10)]        
        [PriemnicaCollumnAtrribute("STR_Broj", Width = 100, Index = 10)]        
        [IspratnicaKlientiCollumnAtrribute("STR_Broj", Width = 100, Index = 20)]
        public virtual string Broj
        {
            get { return m_Broj; }
            set 
            { 
                var oldValue = m_Broj;
                m_Broj = value;                
                OnPropertyChanged("Broj", oldValue); 
            }
        }
        [PriemnicaCollumnAtrribute("STR_Datum", Width = 100, Index = 20)]
        [PovratnicaCollumnAtrribute("STR_Datum", Width = 100, Index = 20)]        
        [IspratnicaCollumnAtrribute("STR_Datum", Width = 100, Index = 20)]
        [IspratnicaKlientiCollumnAtrribute("STR_Datum", Width = 100, Index = 30)]
        public virtual DateTime Datum
        {
            get { return m_Datum; }
            set 
            {
                var oldValue = m_Datum;
                m_Datum = value;
                OnPropertyChanged("Datum", oldValue);                 
            }
        }
        public virtual int DokumentID
        {
            get { return m_DokumentID; }
            set 
            {
                var oldValue = m_DokumentID;
                m_DokumentID = value;
                // The change is raised after the field is updated because OnPropertyChanged reads
                // this.DokumentID to push the new value to the items.
                OnPropertyChanged("DokumentID", oldValue); 
            }
        }
        protected string m_Broj = string.Empty;
        protected DateTime m_Datum = DateTime.Now;
        protected string m_DokumentNumeracia = string.Empty;
        protected int m_MagacinID;
        protected string m_Izdal = string.Empty;
        protected string m_Primil = string.Empty;
        protected string m_DokumentPrajcac = string.Empty;
        protected string m_DokumentPrimac = string.Empty;

        /// <summary>
        /// Created once per document and exposed read-only through Stavki; outside this assembly
        /// items are added and removed only through AddStavka and RemoveStavka, since the
        /// collection's Add and Remove are internal.
        /// </summary>
        protected StavkaCollection<TStavka> m_Stavki = new StavkaCollection<TStavka>();
        public abstract TStavka NewStavka();
        /// <summary>
        /// Has no setter here, so only a derived class can change m_DokumentNumeracia, and its
        /// current value is what AddStavka copies to new items.
        /// </summary>
        public virtual string DokumentNumeracia
        {
            get { return m_DokumentNumeracia; }            
        }

        public virtual int MagacinID
        {
            get { return m_MagacinID; }
            set 
            {
                var oldValue = m_MagacinID;
                m_MagacinID = value;
                OnPropertyChanged("MagacinID", oldValue); 
            }
        }

        public virtual string Izdal
        {
            get { return m_Izdal; }
            set 
            {
                var oldValue = m_Izdal;
                m_Izdal = value;
                OnPropertyChanged("Izdal", oldValue); 
            }
        }

        public virtual string Primil
        {
            get { return m_Primil; }
            set 
            {
                var oldValue = m_Primil;
                m_Primil = value;
                OnPropertyChanged("Primil", oldValue); 
            }
        }
        public virtual string DokumetPrajcac
        {
            get { return m_DokumentPrajcac; }
            set 
            {
                var oldValue = m_DokumentPrajcac;
                m_DokumentPrajcac = value;
                OnPropertyChanged("DokumentPrajcac", oldValue); 
            }
        }
        [IspratnicaKlientiCollumnAtrribute("STR_Kupuvac", Width=150, Index=150,
            ColumnType="DGVDatabaseCollumn", ColumnTypeConstructorValues = new object[]{"tblKomintent", "Firma", "Ime"})]
        public virtual string DokumetPrimac
        {
            get { return m_DokumentPrimac; }
            set 
            {
                var oldValue = m_DokumentPrimac;
                m_DokumentPrimac = value;
                OnPropertyChanged("DokumentPrimac", oldValue);
            }
        }

        public BaseDokumnet()
        {
        }

        ~BaseDokumnet()
        {
            if (m_Stavki != null)
            {
                m_Stavki.Clear();
            }            
        }
        
        public virtual StavkaCollection<TStavka> Stavki 
        { 
            get { return m_Stavki; }
        }

        public void AddStavka(TStavka stavka)
        {
            // Both keys are copied before Add, so the item is already tied to this document when
            // OnStavkaAdded runs; a null stavka throws here before anything is added.
            stavka.DokumentNumeracia = this.DokumentNumeracia;
            stavka.DokumentID = this.DokumentID;
            this.Stavki.Add(stavka);
            this.OnStavkaAdded(stavka);            
        }

        public void RemoveStavka(TStavka stavka)
        {            
            // List removal compares with Equals and drops only the first match; if the item is
            // absent nothing changes, yet OnStavkaRemoved is still called.
            this.Stavki.Remove(stavka);
            this.OnStavkaRemoved(stavka);
        }

        protected virtual void OnPropertyChanged(string propertyName, object oldValue)
        {
            // Example: setting DokumentID to 42 on a document holding three items runs each item's
            // DokumentID setter, so all three end at 42 and each raises its own OnPropertyChanged.
            if (propertyName =="DokumentID")
            {
                foreach(var item in this.Stavki)
                {
                    var stavka = (IBaseStavka)item;
                    stavka.DokumentID = this.DokumentID;
                }
            }
            else if (propertyName == "DokumentNumeracia")
            {
                foreach (var item in this.Stavki)
                {
                    var baseStavka = (IBaseStavka)item;
                    baseStavka.DokumentNumeracia = this.DokumentNumeracia;
                }
            }
        }
        /// <summary>
        /// Empty hooks for derived documents, called after the list has been changed.
        /// </summary>
        protected virtual void OnStavkaAdded(BaseStavka stavka)
        {
        }
        protected virtual void OnStavkaRemoved(BaseStavka stavka)
        {
        }
    }
}
