namespace CommonAccess
{
    /// <summary>
    /// 静态工具方法类
    /// </summary>
    public class StaticTool
    {
        /// <summary>
        /// 将文本转换为整数（为空或不是数字时返回0）
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int ToInt(string str)
        {
            int result;
            int.TryParse(str, out result);
            return result;
        }
    }
}
