/*
 * Owns the application status bar and connects each of its items to a command made by an
 * ICommandFactory found among the services. The Statusbar property builds the bar lazily and tries
 * to give every item with a CommandID its command. Items that fail, or that are reached while no
 * factory is set, are parked in dctNotSupportedCommands. InitializeService applies the "visible"
 * setting and, when a "commandFactory" entry is configured and a factory service is found, retries
 * the parked items. Whether anything is parked depends on whether the bar was created before a
 * factory was set.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing.Design;
using ZalmeDor.Resources;
using ZalmeDor.Services.Resources;
using ZalmeDor.Services;
using ZalmeDor.Commands;

namespace ZalmeDor.BaseServices.Statusbar
{ 
    public class StatusbarService : AbstractService, IStatusbarService
    {
        /// <summary>
        /// Hides a base-class member of the same name; this field is the one the status bar code
        /// reads.
        /// </summary>
        public new ICommandFactory commandFactory;
        /// <summary>
        /// Items whose command could not be created yet, mapped to whether a later retry succeeded.
        /// </summary>
        private Dictionary<IStatusBarItem, bool> dctNotSupportedCommands = new Dictionary<IStatusBarItem, bool>();

        public override void InitializeService(ConfigCollection config)
        {
            base.InitializeService(config);
            #region Local variables

            bool bStatusbarIsVisible;
            string commandID;
            IService iService;
            bool bFindeddeCommand;
            #endregion

            
            //Get Statusbar status from "Config"
            if (Config.Contains("visible") && bool.TryParse(Config["visible"].ToString(), out bStatusbarIsVisible))
            {
                // Reading Statusbar here creates the bar before this method sets commandFactory.
                // Items with a CommandID therefore end up in dctNotSupportedCommands unless a
                // factory was already assigned to the field.
                Statusbar.Visible = bStatusbarIsVisible;
            }
            //Set commend Factory
            this.commandFactory = null;
            if (Config.Contains("commandFactory") )
            {
                commandID = Config["commandFactory"].ToString();

                // The factory is located by its ICommandFactory type among the services.
                if (Services.TryGetService(typeof(ICommandFactory), out iService) && iService is ICommandFactory)
                {
                    this.commandFactory = (ICommandFactory)iService;
                    bFindeddeCommand = false;
                    // The keys are copied into a list because assigning
                    // dctNotSupportedCommands[iItem] inside the loop would invalidate an
                    // enumerator over the dictionary itself.
                    foreach (IStatusBarItem iItem in new List<IStatusBarItem>(dctNotSupportedCommands.Keys))
                    {
                        if (dctNotSupportedCommands[iItem] == false)
                        {
                            try
                            {
                                // A failed creation, including a command that is not an
                                // IMenuCommand and so fails the cast, leaves the item marked
                                // false.
                                IMenuCommand iStatusBarItemCommand = (IMenuCommand)commandFactory.CreateCommand(iItem.CommandID, Services);
                                iItem.Command = iStatusBarItemCommand;
                                dctNotSupportedCommands[iItem] = true;
                                bFindeddeCommand = true;
                            }
                            catch
                            {
                            }
                        }
                    
                    }
                    //Clear if has finded commands
                    if (bFindeddeCommand == true)
                    {
                        // One success clears every entry, including items whose retry failed, so
                        // those are not retried again. Example: with items A and B parked, if A
                        // succeeds and B fails, both are removed.
                        dctNotSupportedCommands.Clear();
                    }
                }
            }


        }

        private Statusbar statusbar;
        public Statusbar Statusbar
        {
            get
            {
                // The bar is built once; later reads return the same instance without touching the
                // command wiring.
                if (this.statusbar == null)
                {
                    this.statusbar = new Statusbar();

                    foreach (IStatusBarItem item in this.statusbar.Items)
                    {
                        // Items without a CommandID get no command and are never parked.
                        if (item.CommandID != null && item.CommandID != String.Empty)
                        {
                            if (commandFactory != null)
                            {
                                try
                                {
                                    IMenuCommand iStatusBarItemCommand = (IMenuCommand)commandFactory.CreateCommand(item.CommandID, Services);
                                    item.Command = iStatusBarItemCommand;
                                }
                                catch
                                {
                                    // Dictionary.Add throws on a key already present, so each item
                                    // can be parked only once.
                                    dctNotSupportedCommands.Add(item, false);
                                }
                            }
                            else
                            {
                                dctNotSupportedCommands.Add(item, false);
                            }
                        }
                    }

                }
                return this.statusbar;
            }
        }
    }
}
