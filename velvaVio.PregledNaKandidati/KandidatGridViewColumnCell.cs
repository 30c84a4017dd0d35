/*
 * Resolves what a grid cell shows by walking a dotted property path, taken from the column's
 * DataPropertyName, through the candidate object at the row's position in the grid's
 * KandidatBindingSource. Formatting gets that object from GetKandidat and the value at the end of
 * the path from GetSubValue, then hands the value to the text box cell's own formatting.
 * GetSubType walks the same path over declared types to report ValueType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace velvaVio.PregledNaKandidati
{
  public class KandidatGridViewColumnCell : DataGridViewTextBoxCell
  {
    public KandidatGridViewColumnCell()
    {
    }

    protected velvaVio.Kandidat.KandidatBindingSource KandidatBindingSource
    {
      get
      {
        if (this.DataGridView == null)
        {
          return null;
        }
        return this.DataGridView.DataSource as velvaVio.Kandidat.KandidatBindingSource;
      }
    }

    protected velvaVio.Data.CKandidat Kandidat
    {
      get
      {
        // Only the lower bound is checked here, so a shared row with index -1 yields no candidate,
        // while GetKandidat also checks the index against List.Count.
        if (this.OwningRow.Index < 0)
        {
          return null;
        }
        if (this.KandidatBindingSource == null)
        {
          return null;
        }
        return this.KandidatBindingSource.List[this.OwningRow.Index] as velvaVio.Data.CKandidat;
      }
    }

    public override Type ValueType
    {
      get
      {
        // A ValueType other than object is replaced by the declared type at the end of the path,
        // so "Adresa.Grad" gives the type of Grad on the type of CKandidat's Adresa property. When
        // ValueType is object, object is returned.
        if (base.ValueType != typeof(object))
        {
          return GetSubType(typeof(velvaVio.Data.CKandidat), this.DataPropertyName);
        }
        return base.ValueType;
      }
      set
      {
        base.ValueType = value;
      }
    }

    protected override object GetFormattedValue(object value, int rowIndex, 
      ref DataGridViewCellStyle cellStyle, 
      System.ComponentModel.TypeConverter valueTypeConverter, 
      System.ComponentModel.TypeConverter formattedValueTypeConverter, 
      DataGridViewDataErrorContexts context)
    {
      velvaVio.Data.CKandidat kandidat = this.GetKandidat(rowIndex);
      // Without a path or a candidate at this row, the value the grid passed in is formatted
      // unchanged.
      if (!(string.IsNullOrEmpty(this.DataPropertyName)) && kandidat != null)
      {
        object obj = this.GetSubValue(kandidat, this.DataPropertyName);
        return base.GetFormattedValue(obj, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
      }
      return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
    } 

    protected string DataPropertyName
    {
      get
      {
        // Requires the owning column to be a KandidatGridViewColumn, since any other column leaves
        // kGvc null and the next line throws.
        KandidatGridViewColumn kGvc = this.OwningColumn as KandidatGridViewColumn;
        return kGvc.DataPropertyName;
      }
    }

    private velvaVio.Data.CKandidat GetKandidat(int rowIndex)
    {
      // Negative indexes and indexes past the end of the list give null, which makes formatting
      // fall back to the grid's own value.
      if (rowIndex < 0 || this.KandidatBindingSource == null || rowIndex >= this.KandidatBindingSource.List.Count)
      {
        return null;
      }
      return this.KandidatBindingSource.List[rowIndex] as velvaVio.Data.CKandidat;
    }

    protected object DataPropertyValue
    {
      get
      {
        return this.GetSubValue(this.Kandidat, this.DataPropertyName);
      }
    }

    private object GetSubValue(object obj, string dataPropertyName)
    {
      object objSubValue = null;

      if (string.IsNullOrEmpty(dataPropertyName))
      {
        return null;
      }
      
      // A null at any level of the path ends the walk with null, so "Adresa.Grad" on a candidate
      // whose Adresa is null yields null rather than an exception.
      if (obj == null)
      {
        return null;
      }

      if (dataPropertyName.Contains("."))
      {
        string tempParaProperty = "";
        string tempRezvProperty = "";

        // The path splits at its first dot only, so "A.B.C" reads A here and recurses with "B.C".
        int indexOfDot = dataPropertyName.IndexOf(".");

        tempParaProperty = dataPropertyName.Substring(0, indexOfDot);
        tempRezvProperty = dataPropertyName.Substring(indexOfDot + 1, dataPropertyName.Length - indexOfDot - 1);

        // Each segment is looked up on the runtime type of the current object, and a name that
        // matches no public property throws InvalidOperationException.
        System.Reflection.PropertyInfo pif1 = obj.GetType().GetProperty(tempParaProperty);
        if (pif1 == null)
        {
          throw new InvalidOperationException("Could not find property: " + tempParaProperty);
        }

        objSubValue = pif1.GetValue(obj, null);
        return GetSubValue(objSubValue, tempRezvProperty);
      }

      System.Reflection.PropertyInfo pif = obj.GetType().GetProperty(dataPropertyName);

      if (pif == null)
      {
        throw new InvalidOperationException("Could not find property: " + dataPropertyName);
      }

      objSubValue = pif.GetValue(obj, null);
      return objSubValue;
    }

    private Type GetSubType(Type objType, string dataPropertyName)
    {
      Type objSubType = null;

      // This walks declared property types instead of values and makes no null check on the path,
      // so the path must not be null.
      if (dataPropertyName.Contains("."))
      {
        string tempParaProperty = "";
        string tempRezvProperty = "";

        int indexOfDot = dataPropertyName.IndexOf(".");

        tempParaProperty = dataPropertyName.Substring(0, indexOfDot);
        tempRezvProperty = dataPropertyName.Substring(indexOfDot + 1, dataPropertyName.Length - indexOfDot - 1);

        System.Reflection.PropertyInfo pif1 = objType.GetProperty(tempParaProperty);
        if (pif1 == null)
        {
          throw new InvalidOperationException("Could not find property: " + tempParaProperty);
        }

        objSubType = pif1.PropertyType;
        return GetSubType(objSubType, tempRezvProperty);
      }

      System.Reflection.PropertyInfo pif = objType.GetProperty(dataPropertyName);

      if (pif == null)
      {
        throw new InvalidOperationException("Could not find property: " + dataPropertyName);
      }

      objSubType = pif.PropertyType;
      return objSubType;
    }
  }
}
