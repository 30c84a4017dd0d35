/*
 * Keeps a registry from command ID strings to types that implement ICommand, and builds new
 * command instances from it on request. Types are added one at a time through AddCommand, or in
 * bulk by scanning an assembly for CommandAttribute. CreateCommand, ExecudeCommand and
 * CreateCommands instantiate fresh objects every time and stamp them with their owner and ID. No
 * command instance is cached or reused.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using ZalmeDor.Log;

namespace ZalmeDor.Commands
{
    public class DefaultCommandFactory: ICommandFactory
    {

        /// <summary>
        /// Maps command ID to Type; the last registration for an ID wins.
        /// </summary>
        private Hashtable m_Commands = new Hashtable();
		
        public DefaultCommandFactory()
        {
        }

        #region ICommandFactory Members

        public ICommand CreateCommand(string commandID, object owner)
        {
            Type t = null;
            ICommand command = null;
            t = (Type)m_Commands[commandID];

            // Unknown IDs throw rather than returning null, so callers that probe for optional
            // commands need a try/catch, as the status bar code does.
            if (t == null)
            {
                throw new Exception(string.Format("Command with ID: {0} , could not be found!", commandID));
            }

            // Activator.CreateInstance needs a public parameterless constructor on the registered
            // type, and throws otherwise.
            command = (ICommand)Activator.CreateInstance(t);
            command.Owner = owner;
            command.CommandID = commandID;
            return command;
        }

        public object ExecudeCommand(string commandID, object owner)
        {
            object result = null;
            ICommand command = null;
            try
            {
                command = CreateCommand(commandID, owner);
                if (command != null)
                {
                    // Returns whatever Run returns; exceptions from lookup, construction or Run
                    // reach the caller unchanged.
                    result = command.Run();
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                command = null;
            }
            return result;
        }

        public void AddCommand(string commandID, Type commandType)
        {
 
            // Matches the interface by its full name, ignoring case, so a type that does not
            // implement ICommand is rejected before it is stored.
            Type commandInterface = commandType.GetInterface(typeof (ICommand).ToString(),true);

            if (commandInterface == null)
            {
                throw new Exception(string.Format("Type: {0} must implement ICommand interface!", commandType.ToString()));
            }

            // A duplicate ID silently replaces the earlier type instead of throwing.
            if (m_Commands.ContainsKey(commandID))
            {
                //raise an exeption, or override the copmmand
                m_Commands[commandID] = commandType;
                return;
            }

            m_Commands.Add(commandID, commandType);
        }

        public void AddCommands(Assembly asm)
        {
            try
            {
                object[] attributes = null;
                foreach (Type t in asm.GetExportedTypes())
                {
                    // Inherited attributes count too, and a type carrying several
                    // CommandAttributes is registered under each of their IDs.
                    attributes = t.GetCustomAttributes(typeof(CommandAttribute), true);
                    if (attributes != null)
                    {
                        foreach (CommandAttribute ca in attributes)
                        {
                            try
                            {
                                AddCommand(ca.CommandID, t);
                            }
                            catch (Exception ex1)
                            {
                                // A bad attribute is logged and skipped, so one failing type does
                                // not stop the rest of the scan.
                                oXLog.Log.Error(String.Format("AddCommands: " + ex1.ToString()));
                            }
                        }
                    }
                }
            }
            catch (Exception ex2)
            {
                // Failures of the scan itself, such as GetExportedTypes throwing, are logged and
                // swallowed. Commands registered before the failure stay registered.
                oXLog.Log.Error(String.Format("AddCommands: " + ex2.ToString()));
                
            }
                

        }

        /// <summary>
        /// Lazy: each command is created only as the caller enumerates. Registering commands while
        /// an enumeration is in progress makes the Hashtable enumerator throw.
        /// </summary>
        public IEnumerable<ICommand> CreateCommands(string startWith, object owner)
        {
            foreach (string id in m_Commands.Keys)
            {
                // Prefix match that excludes the exact ID: for startWith "File.", the IDs
                // "File.Open" and "File.Save" match but "File." itself does not. The order follows
                // the Hashtable, not the order of registration.
                if (id.StartsWith(startWith) && id != startWith)
                {
                    Type t = null;
                    ICommand command = null;
                    t = (Type)m_Commands[id];

                    command = (ICommand)Activator.CreateInstance(t);
                    command.Owner = owner;
                    command.CommandID = id;
                    yield return command;
                }
            }
            yield break;
        }

        #endregion
    }
}
