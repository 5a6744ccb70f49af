
namespace EvvaVel { public partial class IpcSleuth
{
    #region private fields

    static private string s_strNamedPipe = "SleuthEnginePipe";
	#endregion
}
}
