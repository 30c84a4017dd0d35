using System;
using System.Text;

using static ZalmeDor.oXMultiLang;
using ZalmeDor.GUI;
using ZalmeDor.Commands;
using velvaVio.Data;


namespace SecurityEditor
{
    /// <summary>
    /// The menu and permission path here is spelled differently from the add-in path looked up in
    /// Run.
    /// </summary>
    [oXMenuItemAttribute("velvaVio\\Options\\SecurutyEditor\\",6)]
    public class OptionsMeniSecurutyEditor : AbstractMenuCommand
    {
        public OptionsMeniSecurutyEditor()
        {
            // редослед
            Index = 0;
            // Име кое ќе се прикаже
            Text = Language.GetString("STR_SecurityEditor");
            // патека до каде е
            Path = "velvaVio\\Options\\SecurutyEditor\\";
            // Податочен идентификатор
            ImageID = "";
            // Патека на привилегија
            PermissionPath = "velvaVio\\Options\\SecurityEditor\\";
        }

        /// <summary>
        /// Овде може да се провери дали сите предуслови го овозможуваат извршувањето на командата
        /// </summary>
        public override void OnParentPopup()
        {
        }
        /// <summary>
        /// Методата ће се повика во моментот во кој треба да ја извршиме функционалноста
        /// </summary>
        /// <returns>Враќам класа кој треба да си ја гледа функционалноста</returns>
        public override object Run()
        {
            // Opens the security editor, or brings it forward if a view of the same type is
            // already open. Returns the content, or null when no add-in is registered under the
            // looked-up path.
            IWorkSpaceAddin pad = null;
            //Иницијализирај го потоворител за workspace-от
            pad = ZalmeDor.calreNiaAddins.Addins.FindConfigPadByPath("velvaVio\\Options\\SecurityEditor\\");

            if (pad != null)
            {
                Owner = pad;
               
                //Побарувај го IIWorkspacePad
                if (Owner is IWorkSpaceAddin)
                {
                    IWorkSpaceAddin pd = Owner as IWorkSpaceAddin;
                    IWindowContent content = null;
                    //побарај контент кој веќе е отворен
                    Type contntPadType = pd.GetGetWindowContentType();
                    //обиди се да набиндит контен
                    foreach (IWindowContent cnt in calreNiaSingleton.WorkSpace.Views)
                    {
                        // An exact type match, so a subclass of the content type is not reused.
                        if (cnt.GetType().Equals(contntPadType))
                        {
                            content = cnt;
                            break;
                        }
                    }
                    //ако веќе е отворен го селектира
                    if (content != null)
                    {
                        content.WorkspaceWindow.SelectWindow();
                    }
                    else// не е отворен, прво го креирај content-от
                    {
                        //Побарај контент и нека се поклопи со патеката на padot
                        content = pd.GetWindowContent();
                        // Прикачи го на workspace-от
                        IWorkspaceWindow win = calreNiaSingleton.WorkSpace.ShowView(content);
                        //Сетирај го твојот прозорец на доменот
                        content.WorkspaceWindow = win;
                        // The title comes from the add-in's STR_ID, not from this menu item's
                        // Text.
                        win.Title = Language.GetString(pd.STR_ID);
                    }
                    return content;
                }
                else
                    return null;
            }
            else
                return null;
        }
    }
}
