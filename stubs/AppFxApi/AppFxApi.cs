// Replacement for the missing DVDVideoSoft framework (outside code): the extender contract a
// program can be given through its properties, the do-nothing extender used when none is given,
// and the framework's exceptions. Nothing is handed on.
using System;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.AppFxApi
{
    /// <summary>Code that changes or extends a program: told of its actions, asked for values.</summary>
    public interface IAppExtender
    {
        object DoAction(Defs.ACT action, object a, object b, object c);
        object Get(Defs.PN name);
        object Get(string name);
        void Init(Logger log, System.Windows.Forms.Form main, DVDVideoSoft.AppFx.LocalizationManager locMgr, PropsProvider provider, string regKey);
    }

    /// <summary>Stands in when no extender is configured: does nothing, knows nothing.</summary>
    public class DummyExtender : IAppExtender
    {
        public object DoAction(Defs.ACT action, object a, object b, object c) { return null; }
        public object Get(Defs.PN name) { return null; }
        public object Get(string name) { return null; }
        public void Init(Logger log, System.Windows.Forms.Form main, DVDVideoSoft.AppFx.LocalizationManager locMgr, PropsProvider provider, string regKey) { }
    }

    public class FileAdditionException : Exception
    {
        public enum ErrorTypeEnum { AlreadyExist, Unknown }

        public FileAdditionException(string message, ErrorTypeEnum type) : base(message)
        {
            ErrorType = type;
        }

        public ErrorTypeEnum ErrorType { get; private set; }
    }

    public class InitException : Exception
    {
        public InitException(string message) : base(message) { }
    }

    public class ModuleMissingException : Exception
    {
        public ModuleMissingException(string message) : base(message) { }
    }
}
