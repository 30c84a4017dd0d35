/*
 * Declares the menu commands of a File menu, the root entries of two pads and an options entry. It
 * also registers, through an assembly attribute, this assembly's commands and the two pads with
 * their permissions, and provides the label node, command and menu item that open an add-in's
 * view. Each File command decides in OnParentPopup, when its parent menu opens, whether it is
 * enabled, reading the workspace's active window and its content flags. Run then acts on the
 * window that is active at that moment. A node click or an add-in menu item runs a command
 * registered under a path, and that command either focuses an open view of the add-in's content
 * type or creates and shows one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.GUI;
using ZalmeDor.Services;
using ZalmeDor.Security;
using ZalmeDor.Commands;

namespace ZalmeDor.Workspace.Pads {

    /// <summary>
    /// Root entry of the File menu; it holds the child commands below through their shared path
    /// prefix, and its own Run does nothing.
    /// </summary>
    [oXMenuItem("velvaVio\\File\\", 0)]
    public class FileMenu : AbstractMenuCommand {

        public FileMenu() {
            Index = 0;
            Text = oXMultiLang.Language.GetString("STR_File");
            Path = "velvaVio\\File\\";
        }

        public override object Run() {
            return null;
        }
    }


    [oXMenuItem("velvaVio\\File\\New\\", 1)]
    public class FileMenuNew : AbstractMenuCommand {

        public FileMenuNew() {
            ImageID = "BMP_New_Button";
            Index = 1;
            Text = oXMultiLang.Language.GetString("STR_New");
            Path = "velvaVio\\File\\New\\";
        }

        /// <summary>
        /// New is offered only for content that is editable (neither read-only nor view-only) and
        /// has no unsaved changes. With no active window or no content it is disabled.
        /// </summary>
        public override void OnParentPopup() {
            base.OnParentPopup();
            IWorkspaceWindow wi = calreNiaSingleton.WorkSpace.ActivWindow;
            if (wi != null && wi.WindowContent != null) {
                if (!wi.WindowContent.IsReadOnly && !wi.WindowContent.IsViewOnly && !wi.WindowContent.IsDirty) {
                    IsEnabled = true;
                }
                else {
                    IsEnabled = false;
                }
            }
            else {
                IsEnabled = false;
            }
        }
        /// <summary>
        /// Run checks the flags again because the active window may have changed since the menu
        /// opened. For read-only or view-only content it disables itself instead of creating
        /// anything. The dirty flag is not rechecked here.
        /// </summary>
        public override object Run() {
            IWorkspaceWindow wi = calreNiaSingleton.WorkSpace.ActivWindow;
            if (wi != null && wi.WindowContent != null) {
                if (!wi.WindowContent.IsReadOnly && !wi.WindowContent.IsViewOnly) {
                    wi.WindowContent.NewContent();
                }
                else {
                    IsEnabled = false;
                }
            }
            return null;
        }
    }

    [oXMenuItem("velvaVio\\File\\Save\\", 2)]
    public class FileMenuSave : AbstractMenuCommand {

        public FileMenuSave() {
            ImageID = "BMP_Save_Button";
            Index = 2;
            Text = oXMultiLang.Language.GetString("STR_Save");
            Path = "velvaVio\\File\\Save\\";
        }

        /// <summary>
        /// Save is enabled purely on the dirty flag, so a dirty read-only document still shows Save
        /// enabled. Run is what refuses to save such content.
        /// </summary>
        public override void OnParentPopup() {
            base.OnParentPopup();
            IWorkspaceWindow wi = calreNiaSingleton.WorkSpace.ActivWindow;
            if (wi != null && wi.WindowContent != null) {
                if (wi.WindowContent.IsDirty) {
                    IsEnabled = true;
                }
                else {
                    IsEnabled = false;
                }
            }
            else {
                IsEnabled = false;
            }
        }
        public override object Run() {
            IWorkspaceWindow wi = calreNiaSingleton.WorkSpace.ActivWindow;
            if (wi != null && wi.WindowContent != null) {
                if (!wi.WindowContent.IsReadOnly && !wi.WindowContent.IsViewOnly) {
                    wi.WindowContent.SaveContent();
                }
            }
            return null;
        }
    }
    [oXMenuItem("velvaVio\\File\\Close\\", 3)]
    public class FileMenuClose : AbstractMenuCommand {
        public FileMenuClose() {
            ImageID = "BMP_Close_Button";
            Index = 3;
            Text = oXMultiLang.Language.GetString("STR_Close");
            Path = "velvaVio\\File\\Close\\";
        }

        /// <summary>
        /// Close needs only an active window here, while Run also requires content. So a window
        /// without content shows Close enabled, but clicking it does nothing.
        /// </summary>
        public override void OnParentPopup() {
            base.OnParentPopup();
            IWorkspaceWindow wi = calreNiaSingleton.WorkSpace.ActivWindow;
            if (wi != null) {
                IsEnabled = true;
            }
            else {
                IsEnabled = false;
            }
        }
        public override object Run() {
            IWorkspaceWindow wi = calreNiaSingleton.WorkSpace.ActivWindow;
            if (wi != null && wi.WindowContent != null) {
                wi.CloseWindow();
            }
            return null;
        }
    }
    [oXMenuItem("velvaVio\\File\\Exit\\", 4)]
    public class FileMenuExit : AbstractMenuCommand {
        public FileMenuExit() {
            ImageID = "BMP_Exit_Button";
            Index = 4;
            Text = oXMultiLang.Language.GetString("STR_Exit");
            Path = "velvaVio\\File\\Exit\\";
        }
        /// <summary>
        /// Hands shutdown entirely to the workspace and returns null like the other commands.
        /// </summary>
        public override object Run() {

            calreNiaSingleton.WorkSpace.Exit();
            return null;
        }
    }

    /// <summary>
    /// The session operator changes his own password in the change-password dialog, which the
    /// dialog factory builds for the operator.
    /// </summary>
    [oXMenuItem("velvaVio\\File\\ChangePassword\\", 5)]
    public class FileMenuChangePassword : AbstractMenuCommand {
        public FileMenuChangePassword() {
            Index = 5;
            Text = oXMultiLang.Language.GetString("STR_ChangePassword");
            Path = "velvaVio\\File\\ChangePassword\\";
        }

        /// <summary>
        /// Shows the change-password dialog modally over the main form, passing oXGlobal.Lice as
        /// the only element of the argument array. Whatever ShowDialog returns becomes this
        /// command's result.
        /// </summary>
        public override object Run() {
            return ZalmeDor.Factory.oXFactory<CIDEDialogFcatory, IDialogContent, ZalmeDor.Factory.IBaseBuilder<IDialogContent>>.Factory
                .ShowDialog<velvaVio.Dialogs.IChangeLicePassword>(new object[] { ZalmeDor.oXGlobal.Lice }, calreNiaSingleton.WorkSpace.MainForm);
        }
    }

    /// <summary>
    /// Applied to an assembly; the add-in host calls BildItems to contribute this assembly's menu
    /// entries and pads.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public class PadAddin : ZalmeDor.AddinAttribute {
        public PadAddin() {
            
        }
        /// <summary>
        /// Menu commands are registered first, from this whole assembly. Each pad then gets its
        /// permission path set before a permission with that same path is added and the pad is
        /// shown. Its path matches the root menu entry of the same name further down in this file.
        /// </summary>
        public override void BildItems() {
            base.BildItems();

            IMenuService cService = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
            cService.AddMenuCommand(GetType().Assembly);

            WorkspaceAddinPad padAddin = new WorkspaceAddinPad("velvaVio\\Azuriranja\\", "STR_Azuriranja", "BMP_Azuriranja");
            padAddin.PermissionPath = "velvaVio\\Azuriranja\\";
            oXSecurity.Permissions.Add(new CPermission("STR_Azuriranja", padAddin.PermissionPath, 99));
            calreNiaSingleton.WorkSpace.ShowPad(padAddin);

            WorkspaceAddinPad padAddin2 = new WorkspaceAddinPad("velvaVio\\Kandidat\\", "STR_Kandidat", "BMP_Kandidat");
            padAddin2.PermissionPath = "velvaVio\\Kandidat\\";
            oXSecurity.Permissions.Add(new CPermission("STR_Kandidat", padAddin2.PermissionPath, 200));
            calreNiaSingleton.WorkSpace.ShowPad(padAddin2);
           
            
        }
    }

    #region Zungla

    /// <summary>
    /// Root entry for the Azuriranja pad path. Its Path and PermissionPath equal the pad path
    /// registered in PadAddin.BildItems.
    /// </summary>
    [oXMenuItem("velvaVio\\Azuriranja\\", 1)]
    public class AzuriranjaMenuItem : AbstractMenuCommand {
        
        public AzuriranjaMenuItem() {
            Index = 1;
            Text = oXMultiLang.Language.GetString("STR_Azuriranja");
            Path = "velvaVio\\Azuriranja\\";
            PermissionPath = "velvaVio\\Azuriranja\\";
        }

        void AddSecurity() {
            PermissionPath = Path;
            oXSecurity.Permissions.Add(new CPermission("STR_Azuriranja", PermissionPath, 0));
        }

        public override object Run() {
            return null;
        }
    }

    #endregion

    #region Zungla
    /// <summary>
    /// Root entry for the Kandidat pad path, mirroring the Azuriranja entry with index 2.
    /// </summary>
    [oXMenuItem("velvaVio\\Kandidat\\", 2)]
    public class KandidatiMenuItem : AbstractMenuCommand {

        public KandidatiMenuItem() {
            Index = 2;
            Text = oXMultiLang.Language.GetString("STR_Kandidat");
            Path = "velvaVio\\Kandidat\\";
            PermissionPath = "velvaVio\\Kandidat\\";
        }

        void AddSecurity() {
            
        }

        public override object Run() {
            return null;
        }
    }
    #endregion

    /// <summary>
    /// Top-level Options entry whose Run does nothing; its permission path equals its menu path.
    /// </summary>
    [oXMenuItem("velvaVio\\Options\\", 5)]
    public class OptionsMenuItem : AbstractMenuCommand {

        public OptionsMenuItem() {
            Index = 5;
            Text = oXMultiLang.Language.GetString("STR_Options");
            Path = "velvaVio\\Options\\";
            PermissionPath = "velvaVio\\Options\\";
        }

        public override object Run() {
            return null;
        }
    }

    #region Zungla
    /// <summary>
    /// Unlike the entries above, this one carries no oXMenuItem attribute. It still defines its
    /// index, text, path and permission path the same way.
    /// </summary>
    public class ProizvodstvoMenuItem : AbstractMenuCommand {
       
        public ProizvodstvoMenuItem() {
            Index = 3;
            Text = oXMultiLang.Language.GetString("STR_Proizvodstvo");
            Path = "velvaVio\\Proizvodstvo\\";
            PermissionPath = "velvaVio\\Proizvodstvo\\";
        }

        void AddSecurity() {
            PermissionPath = Path;
            oXSecurity.Permissions.Add(new CPermission("velvaVio\\Proizvodstvo\\", PermissionPath, 0));
        }

        public override object Run() {
            return null;
        }
    }
    #endregion

    #region Zungla
    /// <summary>
    /// Entry for the Popisi path, built the same way as ProizvodstvoMenuItem with index 4.
    /// </summary>
    public class ManagingPopis : AbstractMenuCommand {

        public ManagingPopis() {
            Index = 4;
            Text = oXMultiLang.Language.GetString("STR_ManagingPopis");
            Path = "velvaVio\\Popisi\\";
            PermissionPath = "velvaVio\\Popisi\\";
        }

        void AddSecurity() {
            PermissionPath = Path;
            oXSecurity.Permissions.Add(new CPermission("velvaVio\\Popisi\\", PermissionPath, 0));
        }

        public override object Run() {
            return null;
        }
    }
    #endregion

    #region Zungla
    /// <summary>
    /// Entry for the Izlezi path, built the same way with index 5.
    /// </summary>
    public class IzleziMenuItem : AbstractMenuCommand {

        public IzleziMenuItem() {
            Index = 5;
            Text = oXMultiLang.Language.GetString("STR_Izlezi");
            Path = "velvaVio\\Izlezi\\";
            PermissionPath = "velvaVio\\Izlezi\\";
        }

        void AddSecurity() {
            PermissionPath = Path;
            oXSecurity.Permissions.Add(new CPermission("velvaVio\\Izlezi\\", PermissionPath, 0));
        }

        public override object Run() {
            return null;
        }
    }
    #endregion
       

    #region Addins

    /// <summary>
    /// A transparent, hand-cursor label docked to the top of its container that stands for one
    /// workspace add-in. Clicking it runs the command registered under its path, passing the add-in
    /// as owner, and hovering paints an orange highlight.
    /// </summary>
    public class WorkSpaceAddinNode : Label {

        IWorkSpaceAddin m_Addin;
        String m_Path = "";
        Color m_Color;
        bool Drag = false;
        bool MouseIN = false;

        public WorkSpaceAddinNode() {
            InitializeComponent();
            Height = 18;
            Dock = DockStyle.Top;
            TextAlign = ContentAlignment.MiddleLeft;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            m_Color = Color.Orange;
            ForeColor = Color.Navy;
            Width = 170;
            // The height is recalculated on every text change so that long captions wrap into
            // extra 20-pixel rows.
            TextChanged += new EventHandler(WorkSpaceAddinNode_TextChanged);

        }

        /// <summary>
        /// Measures the text in the control's font and divides by the control width, rounding up to
        /// whole rows. For example, a 400-pixel caption in the 170-pixel width gives 2.35, which
        /// becomes 3 rows and a height of 60. Reading Handle creates the window handle if needed,
        /// and any failure is swallowed, leaving the height unchanged.
        /// </summary>
        void WorkSpaceAddinNode_TextChanged(object sender, EventArgs e) {
            try {
                Console.WriteLine(Handle);
                Graphics g = Graphics.FromHwnd(Handle);
                SizeF s = g.MeasureString(Text, Font);
                float size = s.Width / Width;
                int sizeInt = (int)Math.Ceiling(size);
                Height = sizeInt * 20;
                g.Dispose();
                g = null;
                
                
            }
            catch { }
        }

        public WorkSpaceAddinNode(String path) : this() {
            m_Path = path;
        }

        /// <summary>
        /// Sets the caption from the add-in's string ID, which triggers the height recalculation.
        /// It registers WorkspaceAddinComand under the node's path so that OnClick can execute it.
        /// It also adds a menu item for the add-in under the add-in's own Path.
        /// </summary>
        public WorkSpaceAddinNode(IWorkSpaceAddin addin, String path) : this(path) {
            m_Addin = addin;
            Text = oXMultiLang.Language.GetString(m_Addin.STR_ID);
            oXCommndFactory.Factory.AddCommand(path, typeof(WorkspaceAddinComand));
            IMenuService cService = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
            cService.AddMenuCommand(m_Addin.Path, new WorkspaceAddinMenuItem(m_Addin));
        }

        public String Path {
            get { return m_Path; }
        }

        public IWorkSpaceAddin iAddin {
            get { return m_Addin; }
        }

        /// <summary>
        /// The node is disabled while the command runs so that repeated clicks cannot start it
        /// twice. It is enabled again after the command returns.
        /// </summary>
        protected override void OnClick(EventArgs e) {
            base.OnClick(e);
            Enabled = false;
            oXCommndFactory.Factory.ExecudeCommand(m_Path, m_Addin);
            Enabled = true;
        }
        /// <summary>
        /// A double-click runs the same command a second time, after the click events already
        /// raised for it.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e) {
            base.OnDoubleClick(e);
            Enabled = false;
            oXCommndFactory.Factory.ExecudeCommand(m_Path, m_Addin);
            Enabled = true;
        }

        void InitializeComponent() {
            SuspendLayout();
            Cursor = Cursors.Hand;
            Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ResumeLayout(false);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);

        }
        /// <summary>
        /// A left-button move starts a link drag carrying the add-in only while Drag is set. Drag
        /// is reset on every move, so one press starts at most one drag.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (Drag && e.Button == MouseButtons.Left) {
                DoDragDrop(new WorkSpaceAddinDrag(m_Addin), DragDropEffects.Link);
            }
            Drag = false;
        }

        protected override void OnMouseEnter(EventArgs e) {
            base.OnMouseEnter(e);
            MouseIN = true;
            Invalidate();
        }

        /// <summary>
        /// Resetting the back colour and repainting removes the hover gradient drawn in
        /// OnPaintBackground.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            BackColor = Color.Transparent;
            MouseIN = false;
            Invalidate();
        }
        /// <summary>
        /// On hover, a vertical gradient runs from alpha 125 at the top to 41 at the bottom (125 /
        /// 3 in integer division) in the highlight colour. It is drawn over the normal background
        /// and framed with a solid border of the same colour.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e) {
            Rectangle r = new Rectangle(0, 0, Width, Height);
            if (MouseIN) {
                int alpha = 125;
                Color baseColor = m_Color;
                System.Drawing.Drawing2D.LinearGradientBrush lgbr = new System.Drawing.Drawing2D.LinearGradientBrush(r, Color.FromArgb(alpha, baseColor), Color.FromArgb(alpha / 3, baseColor), System.Drawing.Drawing2D.LinearGradientMode.Vertical);
                base.OnPaintBackground(e);
                e.Graphics.FillRectangle(lgbr, r);
                ControlPaint.DrawBorder(e.Graphics, r, m_Color, ButtonBorderStyle.Solid);
            }
            else {
                base.OnPaintBackground(e);
            }
        }
    }

    /// <summary>
    /// The command that opens an add-in's view; the add-in arrives as Owner, either from the node
    /// click or from the add-in menu item.
    /// </summary>
    public class WorkspaceAddinComand : AbstractCommand {
        public WorkspaceAddinComand() {
        }
        /// <summary>
        /// Scans the workspace's views for one whose runtime type exactly equals the add-in's
        /// content type, so a subclass does not count as a match. A found view is brought to front.
        /// Otherwise a new content is created, shown, linked back to its window and titled with the
        /// add-in's localized name. Returns the view, or null when Owner is not an add-in.
        /// </summary>
        public override object Run() {
            if (Owner is IWorkSpaceAddin) {
                IWorkSpaceAddin addin = Owner as IWorkSpaceAddin;
                IWindowContent view = null;
                Type viewType = addin.GetGetWindowContentType();
                foreach (IWindowContent item in calreNiaSingleton.WorkSpace.Views) {
                    if (item.GetType().Equals(viewType)) {
                        view = item;
                        break;
                    }
                }
                if (view != null) {
                    view.WorkspaceWindow.SelectWindow();
                }
                else {
                    view = addin.GetWindowContent();
                    IWorkspaceWindow window = calreNiaSingleton.WorkSpace.ShowView(view);
                    view.WorkspaceWindow = window;
                    window.Title = oXMultiLang.Language.GetString(addin.STR_ID);
                }
                return view;
            }
            return null;
        }
    }

    /// <summary>
    /// A menu entry that opens an add-in's view by executing the command registered under the
    /// add-in's Path.
    /// </summary>
    public class WorkspaceAddinMenuItem : AbstractMenuCommand {

        IWorkSpaceAddin m_Addin;
        public WorkspaceAddinMenuItem() {
            Text = "Test";
        }

        /// <summary>
        /// Copies the image, position and localized caption from the add-in. Path is left for the
        /// menu service to assign.
        /// </summary>
        public WorkspaceAddinMenuItem(IWorkSpaceAddin wAddin) {
            m_Addin = wAddin;
            ImageID = wAddin.BMP_ID;
            Index = wAddin.Index;
            Text = oXMultiLang.Language.GetString(wAddin.STR_ID);
        }

        /// <summary>
        /// Builds an entry from raw IDs without an add-in, so Run returns null unless a later Path
        /// assignment finds one.
        /// </summary>
        public WorkspaceAddinMenuItem(String stringID, String imageID, int index) {
            ImageID = imageID;
            Index = index;
            Text = oXMultiLang.Language.GetString(stringID);
        }

        public override object Run() {
            if (m_Addin !=null)
            return oXCommndFactory.Factory.ExecudeCommand(m_Addin.Path, m_Addin);
            return null;
        }


        /// <summary>
        /// Assigning a path also looks up a configured pad with that path. When one is found, the
        /// entry adopts it as its add-in and takes its image, index and caption. When none is
        /// found, the earlier values stay.
        /// </summary>
        public override string Path {
            get {
                return base.Path;
            }
            set {
                base.Path = value;

                IWorkSpaceAddin result = calreNiaAddins.Addins.FindConfigPadByPath(Path);
                if (result != null) {
                    m_Addin = result;
                    ImageID = result.BMP_ID;
                    Index = result.Index;
                    Text = oXMultiLang.Language.GetString(result.STR_ID);
                }
            }
        }

        public override object Owner {
            get {
                return base.Owner;
            }
            set {
            }
        }
    }
    #endregion
}
