
namespace EvvaVel { public partial class IpcTemplate
{
    #region private fields

    static private string s_strNamedPipe = "TemplateEnginePipe";
	#endregion
}
}
