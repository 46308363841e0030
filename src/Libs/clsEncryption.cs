namespace Plclike
{
    /// <summary>
    /// ライセンス(暗号化ファイル)確認
    /// </summary>
    /// <remarks>
    /// ライセンスキーは存在しないため、どのパスに対しても未登録(-1)を返す。
    /// </remarks>
    public class clsEncryption
    {
        /// <summary>
        /// 暗号化ファイルの確認
        /// </summary>
        /// <param name="sPath">暗号化ファイルのパス</param>
        /// <returns>0:ライセンス有効 -1:未登録</returns>
        public static int EncryptCheck(string sPath)
        {
            return -1;
        }
    }
}
