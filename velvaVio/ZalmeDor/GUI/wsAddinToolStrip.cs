/*
 * A ToolStrip that accepts dragged WorkSpaceAddinDrag data. DragEnter offers a link effect for
 * that type, and DragDrop turns the carried add-in into a new wsToolStripButton appended to Items.
 * After the drop the drag wrapper is disposed, which clears its add-in reference.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.Services;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// 重定义工具条，呈现工作空间加法功能按钮
    /// </summary>
    public class wsAddinToolStrip :ToolStrip
    {
        
        #region Fields
        private IContainer components = null;

        #endregion 

        #region Construtors
        public wsAddinToolStrip()
        {
            InitializeComponent();
            BackColor = Color.FromArgb(215,215,215);
            RenderMode = ToolStripRenderMode.Professional;
            DragEnter += new DragEventHandler(wsAddinToolStrip_DragEnter);
            DragDrop += new DragEventHandler(wsAddinToolStrip_DragDrop);
            // Without AllowDrop, the DragEnter and DragDrop handlers wired above would get no drag
            // events.
            AllowDrop = true;
        }
        #endregion 

        #region orverride method

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改 
        /// 此方法的内容。 
        /// </summary> 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        #region EventMethod

        /// <summary>
        /// 拖动进入工具条
        /// </summary>
        private void wsAddinToolStrip_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(WorkSpaceAddinDrag)))
            {
                // GetData with the type returns the wrapper that the drag source placed; its
                // add-in is read here, before Dispose clears it.
                WorkSpaceAddinDrag addins = (WorkSpaceAddinDrag)e.Data.GetData(typeof(WorkSpaceAddinDrag));
                IWorkSpaceAddin addin = addins.Addin;
                if (addin != null)
                {
                    Items.Add(new wsToolStripButton(addin));
                }
                // Disposed whether or not an add-in was present, so the same wrapper carries null
                // if it is dropped again.
                addins.Dispose();

            }

        }

        private void wsAddinToolStrip_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(WorkSpaceAddinDrag)))
            {
                // Only WorkSpaceAddinDrag data is given the Link effect here.
                e.Effect = DragDropEffects.Link;
            }
        }

        #endregion
    }
}
