/*
 * Two static helpers: one maps sex codes to display text, the other measures text width in
 * columns. For example, "ab中" counts 1 + 1 + 2 = 4, and null counts 0.
 */
namespace BraveTra.Engine
{
    /// <summary>通用的小工具</summary>
    public class CommonUtils
    {
        /// <summary>性别代码转文字：1 男，2 女，其他原样返回</summary>
        public static string GetSex(string sex)
        {
            if (sex == "1")
                return "男";
            if (sex == "2")
                return "女";
            return sex;
        }

        /// <summary>文本的显示长度：全角（非 ASCII/Latin-1）字符算 2，其余算 1</summary>
        public static int GetLength(string text)
        {
            int length = 0;
            foreach (char c in text ?? "")
                length += c > 0xFF ? 2 : 1;
            return length;
        }
    }
}
