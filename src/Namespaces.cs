// using 行を解決するための名前空間(現在は空)
namespace Plclike.Libs.Forms { }
namespace Plclike.Libs.Modules { }
namespace CoreKcProc { }
namespace CoreKcConst { }
namespace CoreKcPublic { }
namespace CoreKcConfig { }
