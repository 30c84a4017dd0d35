/*
 * Grid row that carries a PropertyRowAtribute and keeps the cell at index 1 selected whenever its
 * Selected property is assigned.
 */
using System.Windows.Forms ;

namespace ZalmeDor.PropertyGrid
{
    public class PropertyRow:DataGridViewRow
    {
        private PropertyRowAtribute m_PropertyRowAttribute ;
        public PropertyRow():base()
        {
           
        }

        public PropertyRow(PropertyRowAtribute propertyRowAttribute):this()
        {
            m_PropertyRowAttribute = propertyRowAttribute;
        }

        public PropertyRowAtribute PropertyRowAtribute
        {
            get { return m_PropertyRowAttribute; }
        }

        public override object Clone()
        {
            // base.Clone does not copy subclass fields, so the attribute reference is copied here.
            // The clone and the original then share one attribute object.
            PropertyRow row = base.Clone() as PropertyRow;

            row.m_PropertyRowAttribute = this.m_PropertyRowAttribute;

            return row;
        }

        public override bool Selected
        {
            get
            {
               
                return base.Selected;
            }
            set
            {
                base.Selected = value;
                this.OnSelectedChanged();
            }
        }

        private void OnSelectedChanged()
        {
            // This runs for both true and false assignments, and Cells[1] requires the row to have
            // at least two cells.
            this.Cells[1].Selected = true;  
        }
    }
}
