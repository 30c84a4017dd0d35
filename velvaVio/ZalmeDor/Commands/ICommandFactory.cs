/*
 * Declares a factory that registers command types by string ID, either one at a time or from a
 * whole assembly. It then creates or executes commands for a given owner, singly by ID or as a set
 * selected by a start string.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ZalmeDor.Commands
{
    /// <summary>
    /// Factory for creating command
    /// </summary>
    public interface ICommandFactory
    {

        ICommand CreateCommand(string commandID, object owner);
        object ExecudeCommand(string commandID, object owner);
        void AddCommand(string commandID, Type commandType);
        void AddCommands(Assembly asm);

        IEnumerable<ICommand> CreateCommands(string startWith, object owner);
    }
}
