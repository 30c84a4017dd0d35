/*
 * Provides a grid column whose cells are KandidatGridViewColumnCell, so every value it shows is
 * read from the bound candidate object. A column built from a property name gets that name as
 * DataPropertyName and a header text looked up by key. Format and alignment are passed straight to
 * the column's default cell style.
 */
using System.Text;
using System.Windows.Forms;

using static ZalmeDor.oXMultiLang;

namespace velvaVio.PregledNaKandidati
{
  public class KandidatGridViewColumn : DataGridViewColumn, System.ComponentModel.ISupportInitialize
  {
    private string m_DataChaildPropertyName;

    public KandidatGridViewColumn()
      : base(new KandidatGridViewColumnCell())
    {
    }

    public KandidatGridViewColumn(string propertyName) : this()
    {
      this.DataPropertyName = propertyName;
      // The header key is the property name with an STR_ prefix, so "Ime" looks up "STR_Ime" and a
      // path "Adresa.Grad" looks up "STR_Adresa.Grad".
      this.HeaderText = Language.GetString("STR_" + propertyName);
    }

    protected KandidatGridViewColumn(DataGridViewCell cellTemplate)
      : base(cellTemplate)
    {
    }

    ~KandidatGridViewColumn()
    {
    }

    public string DataChaildPropertyName
    {
      get
      {
        return m_DataChaildPropertyName;
      }
      set
      {
        m_DataChaildPropertyName = value;
      }
    }

    public string FormatString
    {
      get
      {
        return this.DefaultCellStyle.Format;
      }
      set
      {
        this.DefaultCellStyle.Format = value;
      }
    }

    public DataGridViewContentAlignment Alignment
    {
      get
      {
        return this.DefaultCellStyle.Alignment;
      }
      set
      {
        this.DefaultCellStyle.Alignment = value;
      }
    }


    #region ISupportInitialize methods
    public void BeginInit()
    {
    }

    public void EndInit()
    {
      this.DataPropertyName = this.DataPropertyName;
    }
    #endregion
  }
}
