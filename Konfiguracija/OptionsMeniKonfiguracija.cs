/*
 * Opens the configuration view from the Options menu, or brings it to the front if it is already
 * open. The constructor sets the menu path and text and registers a matching permission. Run finds
 * the config pad registered under the same path. It then looks through the open workspace views
 * for one whose type equals the pad's content type. If one is found it is selected; otherwise a
 * new content is created, shown and titled. Run returns that content, or null when no pad is
 * registered.
 */
using System;
using System.Text;
using ZalmeDor.DataBinding;
using ZalmeDor.GUI;
using ZalmeDor.Commands;
using ZalmeDor.Security;
using static ZalmeDor.oXSecurity;
using ZalmeDor;

namespace Konfiguracija
{
  [oXMenuItem("velvaVio\\Options\\Konfiguracija\\", 7)]
    public class OptionsMeniKonfiguracija : AbstractMenuCommand
    {
        public OptionsMeniKonfiguracija()
        {
            this.Index = 0;
            this.Text = oXMultiLang.Language.GetString("STR_Konfiguracija");
            this.Path = @"velvaVio\Options\Konfiguracija\";
            this.ImageID = "";
            this.PermissionPath = @"velvaVio\Options\Konfiguracija\";

            // The permission ID is 100 plus m_Index, so each menu index gets its own ID.
            oXSecurity.Permissions.Add(new CPermission("STR_Konfiguracija", this.PermissionPath, 100 + this.m_Index));
        }


        public override void OnParentPopup()
        {
        }

        public override object Run()
        {

            IWorkSpaceAddin AddinView = null;
            // The lookup path must match this.Path; if no pad is registered there, Run returns
            // null below.
            AddinView = calreNiaAddins.Addins.FindConfigPadByPath(@"velvaVio\Options\Konfiguracija\");
            if (AddinView != null)
            {
                this.Owner = AddinView;


                if (this.Owner is IWorkSpaceAddin)
                {
                    IWorkSpaceAddin OwnerAddin = (IWorkSpaceAddin)this.Owner;
                    IWindowContent AddinWindowContent = null;

                    Type AddinContentType = OwnerAddin.GetGetWindowContentType();

                    // Matching uses exact type equality, so the first view of the same type is
                    // reused and subclasses never match.
                    foreach (IWindowContent iwc in calreNiaSingleton.WorkSpace.Views)
                    {
                        if (iwc.GetType().Equals(AddinContentType))
                        {
                            AddinWindowContent = iwc;
                            break;
                        }
                    }
                    if (AddinWindowContent != null)
                    {
                        AddinWindowContent.WorkspaceWindow.SelectWindow();
                    }
                    else
                    {
                        AddinWindowContent = OwnerAddin.GetWindowContent();

                        IWorkspaceWindow Window = calreNiaSingleton.WorkSpace.ShowView(AddinWindowContent);

                        // Storing the window on the content lets later Run calls select it instead
                        // of opening a duplicate.
                        AddinWindowContent.WorkspaceWindow = Window;
                        Window.Title = oXMultiLang.Language.GetString(OwnerAddin.STR_ID);
                    }
                    return AddinWindowContent;

                }
                else
                {
                    return null;
                }

            }

            return null;
        }



    }

}
