using System.Collections.Generic;

namespace ZalmeDor.GUI
{
    /// <summary>
    /// Represents a collection of WindowContents for the display on the IDE.
    /// </summary>
    public class WindowContentCollection : System.Collections.Generic.List<IWindowContent>
    {
        /// <summary>
        /// Plain list of window contents. Order is insertion order and duplicates are allowed.
        /// </summary>
        public WindowContentCollection()
        {
        }
    }
}
