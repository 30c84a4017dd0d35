/*
 * A toolbar button bound to one workspace add-in. It shows the add-in's bitmap above its text and
 * takes its tooltip from the add-in's string ID. On click it passes the add-in's Path and the
 * add-in itself to the command factory's ExecudeCommand.
 */
using static ZalmeDor.oXMultiLang;
using ZalmeDor.Services;
using System.Drawing;
using System.Windows.Forms;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// 工具栏按钮命
    /// </summary>
    internal class wsToolStripButton : ToolStripButton
    {
        private IWorkSpaceAddin wsAddin;

        #region Construtors
        public wsToolStripButton()
        {
            TextImageRelation = TextImageRelation.ImageAboveText;
            ImageAlign = ContentAlignment.TopCenter;
            ImageScaling = ToolStripItemImageScaling.SizeToFit;
            // With AutoSize off, the button keeps its set size and SizeToFit scales the image into
            // it.
            AutoSize = false;
        }

        public wsToolStripButton(IWorkSpaceAddin addin)
            : this()
        {
            // The add-in's STR_ID and BMP_ID are read once here; later changes to them do not
            // update the tooltip or image.
            wsAddin = addin;
            IResourceService resourceService = ZalmeDor.Services.oXServices.Services.GetService(typeof(IResourceService)) as IResourceService;
            ToolTipText = Language.GetString(wsAddin.STR_ID);
            Image = resourceService.GetBitmap(wsAddin.BMP_ID);
        }
        #endregion

        #region override method
        protected override void OnClick(System.EventArgs e)
        {
            // base.OnClick runs first, so Click handlers fire before the command executes.
            base.OnClick(e);
            ZalmeDor.oXCommndFactory.Factory.ExecudeCommand(wsAddin.Path, wsAddin);
        }

        protected override void Dispose(bool disposing)
        {
            // Drops the add-in reference before the base disposal.
            wsAddin = null;
            base.Dispose(disposing);
        }
        #endregion
    }
}
