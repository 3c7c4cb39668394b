/*
 * Translates interface texts between Chinese and English through one fixed table, which can be
 * searched in either direction.
 */
namespace WindowsApplication1
{
    // the texts of the program in Chinese and English
    public static class Language
    {
        /// <summary>
        /// Each row is a pair, with Chinese in column 0 and English in column 1, and Translate
        /// picks the columns by these indexes.
        /// </summary>
        private static readonly string[,] Texts = {
            { "串口", "Serial Port" },
            { "端口", "Port" },
            { "打开串口", "Open Port" },
            { "关闭串口", "Close Port" },
            { "操作", "Operation" },
            { "读取参数", "Read" },
            { "写入参数", "Write" },
            { "恢复默认", "Default" },
            { "复位模块", "Reset" },
            { "模块参数", "Module Parameters" },
            { "无线参数", "Radio Parameters" },
            { "带宽", "Bandwidth" },
            { "发射功率", "TX Power" },
            { "扩频因子", "Spreading Factor" },
            { "串口参数", "UART Parameters" },
            { "波特率", "Baud Rate" },
            { "数据格式", "Data Format" },
            { "通信测试", "Communication Test" },
            { "发送", "Send" },
            { "打开串口再继续操作", "Open the serial port first" },
            { "串口未打开", "Serial port not open" },
            { "参数错误", "Parameter error" },
            { "操作超时", "Operation timed out" },
            { "操作成功", "Operation succeeded" },
            { "操作失败", "Operation failed" }
        };

        // Chinese for an English text
        public static string GetString_From_EN(string Text)
        {
            return Translate(Text, 1, 0);
        }

        // English for a Chinese text
        public static string GetString_From_CN(string Text)
        {
            return Translate(Text, 0, 1);
        }

        /// <summary>
        /// Scans the rows in order and returns the To column of the first row whose From column
        /// equals Text exactly, so a later duplicate row is never reached. A text that is not in
        /// the table comes back unchanged: GetString_From_CN("发送") gives "Send", while
        /// GetString_From_CN("Hello") gives "Hello". Null matches no row and is returned as null.
        /// </summary>
        private static string Translate(string Text, int From, int To)
        {
            for (int i = 0; i < Texts.GetLength(0); i++)
            {
                if (Texts[i, From] == Text)
                {
                    return Texts[i, To];
                }
            }
            return Text;
        }
    }
}
