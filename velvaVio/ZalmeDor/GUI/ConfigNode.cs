namespace ZalmeDor.GUI
{
    /// <summary>
    /// Represents TreeNode for config tree.
    /// </summary>
    public class ConfigNode : System.Windows.Forms.TreeNode
    {
        /// <summary>
        /// Configuration path relativie to the root node.
        /// </summary>
        public string ConfigPath
        {
            get { return m_ConfigPath; }
        }
        /// <summary>
        /// Configuration path relativie to the root node.
        /// </summary>
        protected string m_ConfigPath = string.Empty;

        /// <summary>
        /// Represents TreeNode for config tree.
        /// </summary>
        /// <param name="text">Tree node text.</param>
        public ConfigNode(string text) : base(text)
        {                        
            // The path starts as the node text. ConfigPadNode later changes Text but keeps the
            // path it was given.
            this.m_ConfigPath = text;
            // Image index 0 is used unselected and 1 when selected. Pad nodes use 3 and 2 instead.
            this.ImageIndex = 0;
            this.SelectedImageIndex = 1;
        }
    }

    /// <summary>
    /// Tree node implementation for treeView controls that should hold IConfigPads.
    /// </summary>
    public class ConfigPadNode : ConfigNode
    {
        private IConfigPad m_ConfigPad;

        /// <summary>
        /// Tree node implementation for treeView controls that should hold IConfigPads.
        /// </summary>
        /// <param name="configPad">IConfigPad to represent on the treeView.</param>
        /// <param name="path">Configuration path of the node.</param>
        public ConfigPadNode(IConfigPad configPad, string path)
            : base(path)
        {
            this.ImageIndex = 3;
            this.SelectedImageIndex = 2;
            // The displayed text comes from the pad title, while ConfigPath keeps the path
            // argument. configPad must not be null.
            this.Text = configPad.Title;
            this.m_ConfigPad = configPad;
        }
               
        /// <summary>
        /// Config pad for wich node is initialized.
        /// </summary>
        public IConfigPad iConfigPad
        {
            get { return m_ConfigPad; }
        }


  
    }
}
