// Framework namespaces (DVDVideoSoft.*) the program imports but takes no type from. An empty
// namespace exists only inside the assembly that declares it, so they are declared here.
namespace DVDVideoSoft.Constants { }
namespace DVDVideoSoft.Presets { }
namespace DVDVideoSoft.AppFx.Presets { }
namespace DVDVideoSoft.AppFx.Dialogs { }
namespace DVDVideoSoft.AppFx.Utils { }
