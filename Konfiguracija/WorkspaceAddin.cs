/*
 * Pad registered under the Options configuration path that supplies the configuration view to the
 * menu command. The command uses the reported content type to find an already open view before
 * asking for a new one.
 */
using System;
using ZalmeDor.DataBinding;
using ZalmeDor.GUI;
using ZalmeDor.Commands;
using ZalmeDor.Security;
using velvaVio.Data;
using static ZalmeDor.oXSecurity;
using ZalmeDor;

namespace Konfiguracija
{
    public class WorkspaceAddin : CWorkSpaceAddin
    {

      public WorkspaceAddin()
        {
            this.m_BMP_ID = "BMP_Konfiguracija";
            this.m_STR_ID = "STR_Konfiguracija";
            this.m_Path = @"velvaVio\Options\Konfiguracija\";
          
            this.m_Index = 1;
        }


        public override IWindowContent GetWindowContent()
        {
          return new ucKonfiguracia();
        }

        public override Type GetGetWindowContentType()
        {
            // Must stay the same type that GetWindowContent creates, or the command never finds
            // the open view and opens duplicates.
            return typeof(ucKonfiguracia);
        }

    }
}
