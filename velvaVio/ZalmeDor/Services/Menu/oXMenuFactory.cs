/*
 * Builds WinForms menus around IMenuCommand objects. CMenuFactory creates CMenuItem wrappers and
 * CContexMenu instances. A CMenuItem takes its text and image from its command and mirrors the
 * command's Text, IsEnabled and IsChecked changes. It runs the command on click and forwards the
 * IMenuCommand and ICommand members to it. When a context menu or an item's drop-down opens, each
 * direct child that is an IMenuCommand gets OnParentPopup. The opened item's own command also gets
 * OnPopup.
 */
using System;
using System.Windows.Forms;

using ZalmeDor.Commands;
using ZalmeDor;
using System.Drawing;
using System.ComponentModel;

namespace ZalmeDor.Services.Menu
{
    public class CMenuFactory: IMenuFactory
    {
        #region Constructor

        public CMenuFactory() { }

        #endregion

        #region IMenuFactory Members

        public ToolStripMenuItem CreateMenuItem(IMenuCommand iMenuCommand)
        {
            return new CMenuItem(iMenuCommand);
        }


        public ContextMenuStrip CretateContexMenu()
        {
            return new CContexMenu();
        }
        #endregion
    }

    public class CContexMenu : ContextMenuStrip
    {
        public CContexMenu() { }

        protected override void OnOpening(CancelEventArgs e)
        {
            base.OnOpening(e);

            // Only top-level items are notified here. Nested items are notified when their own
            // drop-down opens, in CMenuItem.OnDropDownOpened.
            foreach (ToolStripItem item in this.Items)
            {
                if (item is IMenuCommand)
                {
                    (item as IMenuCommand).OnParentPopup();
                }
            }
        }
    }

    public class CMenuItem : ToolStripMenuItem, IMenuCommand
    {

        #region Hidden Fields

        /// <summary>
        /// The wrapped command; every interface member on this item reads or writes through it.
        /// </summary>
        private IMenuCommand iMenuCommand;

        #endregion

        public CMenuItem(IMenuCommand mc)
        {
            iMenuCommand = mc;
            this.Text = mc.Text;
            // The image is looked up by ImageID through the registered IResourceService when the
            // item is built. Later ImageID changes do not update it.
            IResourceService rService = (IResourceService)oXServices.Services.GetService(typeof(IResourceService));
            this.Image = rService.GetBitmap(mc.ImageID);
            // Keeps the item in step with changes made on the command itself.
            mc.PropertyChanged += this.mc_PropertyChanged;
            this.Padding = new Padding(1);
        }

        /// <summary>
        /// Only Text, IsEnabled and IsChecked are handled; any other property name is ignored.
        /// </summary>
        private void mc_PropertyChanged(string propertyName)
        {
            if (propertyName == "Text")
            {
                this.Text = iMenuCommand.Text;
            }
            else if (propertyName == "IsEnabled")
            {
                this.Enabled = iMenuCommand.IsEnabled;
            }
            else if (propertyName == "IsChecked")
            {
                this.Checked = iMenuCommand.IsChecked;
            }
        }
        #region IMenuCommand Members

        event PropertyChangeDelegate IMenuCommand.PropertyChanged
        {
            add
            {
                throw new Exception("The method or operation is not implemented.");
            }
            remove
            {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        string IMenuCommand.Text
        {
            get
            {
                return iMenuCommand.Text;
            }
            // Setting through the interface updates both the command and the visible text, without
            // waiting for a PropertyChanged notification. IsEnabled and IsChecked below work the
            // same way.
            set
            {
                iMenuCommand.Text = value;
                this.Text = value;
            }
        }

        string IMenuCommand.Path
        {
            get
            {
                return iMenuCommand.Path;
            }
            set
            {
                iMenuCommand.Path = value;
            }
        }

        bool IMenuCommand.IsEnabled
        {
            get
            {
                return iMenuCommand.IsEnabled;
            }
            set
            {
                iMenuCommand.IsEnabled = value;
                this.Enabled = value;
            }
        }

        bool IMenuCommand.IsChecked
        {
            get
            {
                return iMenuCommand.IsChecked;
            }
            set
            {
                iMenuCommand.IsChecked = value;
                this.Checked = value;
            }
        }

        int IMenuCommand.Index
        {
            get
            {
                return iMenuCommand.Index;
            }
            set
            {
                iMenuCommand.Index = value;
            }
        }

        string IMenuCommand.ImageID
        {
            get
            {
                return iMenuCommand.ImageID;
            }
            set
            {
                iMenuCommand.ImageID = value;
            }
        }

        void IMenuCommand.OnPopup()
        {
            iMenuCommand.OnPopup();
        }

        void IMenuCommand.OnParentPopup()
        {
            iMenuCommand.OnParentPopup();
        }

        #endregion

        #region ICommand Members

        object ZalmeDor.Commands.ICommand.Owner
        {
            get
            {
                return iMenuCommand.Owner;
            }
            set
            {
                iMenuCommand.Owner = value;
            }
        }

        string ZalmeDor.Commands.ICommand.CommandID
        {
            get
            {
                return iMenuCommand.CommandID;
            }
            set
            {
                iMenuCommand.CommandID = value;
            }
        }

        object ZalmeDor.Commands.ICommand.Run()
        {
            return iMenuCommand.Run();
        }

        #endregion

        /// <summary>
        /// base.OnClick raises Click first, then the command runs, and its return value is
        /// discarded.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            iMenuCommand.Run();
        }

        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);
            // The item's own command is told first, then each direct child in the drop-down.
            iMenuCommand.OnPopup();

            foreach (ToolStripItem item in this.DropDownItems)
            {
                if (item is IMenuCommand)
                {
                    (item as IMenuCommand).OnParentPopup();
                }
            }
        }
    }
}
