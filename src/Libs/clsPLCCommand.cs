namespace Plclike.Libs
{
    /// <summary>
    /// PLC通信コマンド(メーカー別の応答電文作成と TCP クライアント)
    /// </summary>
    public partial class clsPLCCommand
    {
    }
}
