/*
 * Shows an image in a DataGridView cell shrunk to the row height, and shows it full size in a
 * popup when the cell is clicked. The shrunk bitmap is cached together with the value it was made
 * from, and the cache is dropped when the grid reports a value change at this cell's row and
 * column. The cell keeps its CellValueChanged subscription on whichever grid currently holds it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using ZalmeDor.Controls.Properties;

namespace ZalmeDor.Controls
{
    public class oXGridViewImageCell : DataGridViewImageCell
    {
        protected Image m_FormatedImage;
        protected Image m_FormatedImageSource;
        /// <summary>
        /// Grid the handler is attached to, kept so the handler can be removed when the cell moves
        /// to another grid.
        /// </summary>
        private DataGridView oldDataGridView;

        public override object DefaultNewRowValue
        {
            get
            {
                return Resources.NoPreview;
            }
        }

        public oXGridViewImageCell()
            : base()
        {
            this.ImageLayout = DataGridViewImageCellLayout.NotSet;
            this.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The 1-pixel padding matches the row height minus 2 used for the thumbnail height.
            this.Style.Padding = new Padding(1);
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();

            if (this.oldDataGridView != null)
            {
                // The handler is removed from the old grid first, so a grid that no longer holds
                // this cell stops reaching it.
                this.oldDataGridView.CellValueChanged -= new DataGridViewCellEventHandler(DataGridView_CellValueChanged);
            }

            this.oldDataGridView = this.DataGridView;
            if (this.DataGridView != null)
            {

                this.DataGridView.CellValueChanged += new DataGridViewCellEventHandler(DataGridView_CellValueChanged);
            }
        }

        private void DataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only a change at this cell's own row and column clears the cache.
            if (e.ColumnIndex == this.OwningColumn.Index && e.RowIndex == this.OwningRow.Index)
            {
                m_FormatedImage = null;
            }
        }

        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            ShowPopupImage();
            base.OnClick(e);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {



            // && binds tighter than ||, so the thumbnail is rebuilt when an image has no cache yet
            // or when the value is not the object the cache came from. A null value with no cached
            // source takes the else branch.
            if (value is Image && m_FormatedImage == null || value != m_FormatedImageSource)
            {
                Image originalImage = value as Image;

                if (originalImage != null)
                {
                    double imageHeight = originalImage.Height;
                    double imageWidth = originalImage.Width;
                    int iconHeigth = (this.OwningRow.Height - 2);
                    // Keeps the aspect ratio. Example: a 640x480 image in a 26-pixel row gives 24
                    // high and 32 wide.
                    int iconWidth = (int)((iconHeigth * imageWidth) / imageHeight);

                    Bitmap resizeedImage = new Bitmap(iconWidth, iconHeigth);
                    Graphics g = Graphics.FromImage(resizeedImage);
                    g.DrawImage(originalImage, new Rectangle(0, 0, iconWidth, iconHeigth));

                    g.Dispose();
                    g = null;

                    m_FormatedImage = resizeedImage;
                    m_FormatedImageSource = (Image)value;

                    return resizeedImage;
                }
            }
            else
            {
                if (m_FormatedImage != null)
                {
                    return m_FormatedImage;
                }
                else
                {
                    // With no cached thumbnail, the resource image for new rows is shown.
                    return DefaultNewRowValue;
                }
            }



            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        protected void ShowPopupImage()
        {
            // The popup is anchored at the cell's top-left corner in grid coordinates.
            Rectangle cellRectangle = DataGridView.GetCellDisplayRectangle(OwningColumn.Index, OwningRow.Index, true);
            int popupX = cellRectangle.X;
            int popupY = cellRectangle.Y;

            if (Value != DefaultNewRowValue)
            {
                oXGridViewImageCollumn.PopupCellImage.Show((Image)Value, DataGridView, popupX, popupY);
            }
        }

        protected override void Dispose(bool disposing)
        {
           
            // Only the cached thumbnail is disposed; the source image is just unreferenced.
            if (m_FormatedImage != null)
            {
                m_FormatedImage.Dispose();
            }

            m_FormatedImage = null;
            m_FormatedImageSource = null;
            
            System.GC.Collect();

            
            
            base.Dispose(disposing);
        }


    }
}
