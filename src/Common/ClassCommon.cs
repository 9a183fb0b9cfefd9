/*
 * Shared helpers used across the forms and data classes: time-based data IDs, input checks, a
 * month-aligned date range, padded serial numbers, Base64 encoding, capital-letter codes for
 * Chinese names, swapping the host in a service URL, and reading a small list through a
 * parameterised OleDb query. All members are static. The only shared state is the last tick handed
 * out by NewDataID, guarded by its own lock. LoadList opens and closes its own connection on each
 * call, so callers need no setup beyond the connection string in ClassSystemSetting.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using MELNOZO.StaticData;

namespace MELNOZO.Common
{
    /// <summary>
    /// 公共函数：编号、数据校验、日期范围、单据流水号、编码、拼音码、服务地址与列表读取
    /// </summary>
    public class ClassCommon
    {
        /// <summary>
        /// Last tick value returned by NewDataID; it only ever increases within this process.
        /// </summary>
        private static long lastDataIDTicks = 0;
        /// <summary>
        /// Serialises NewDataID so two threads cannot read the same lastDataIDTicks and return the
        /// same ID.
        /// </summary>
        private static readonly object dataIDLock = new object();

        /// <summary>
        /// 生成新的数据编号（同一毫秒内多次调用也不重复）
        /// </summary>
        public static string NewDataID()
        {
            lock (dataIDLock)
            {
                long ticks = DateTime.Now.Ticks;
                // If the clock has not moved on, or has gone back, the new ID is one tick past the
                // last one. For example, two calls that both read tick T return T and T+1.
                if (ticks <= lastDataIDTicks)
                {
                    ticks = lastDataIDTicks + 1;
                }
                lastDataIDTicks = ticks;
                // The seven "f" digits print the full 100-nanosecond tick, so each distinct tick
                // gives a distinct 21-digit string. Uniqueness holds only within this process.
                return new DateTime(ticks).ToString("yyyyMMddHHmmssfffffff");
            }
        }

        /// <summary>
        /// 是否为有效数字
        /// </summary>
        public static bool IsValidNumber(string value)
        {
            decimal number;
            // Parsing follows the current culture; null or text that is not a number returns
            // false.
            return decimal.TryParse(value, out number);
        }

        /// <summary>
        /// 检查字符串长度是否在指定范围内，不符合时在ErrorMessage中返回提示
        /// </summary>
        public static bool ValidString(string value, int minLength, int maxLength, string fieldName, ref string ErrorMessage)
        {
            // Null counts as an empty string, so a null value fails any minLength above zero.
            int length = (value ?? "").Length;
            if (length < minLength)
            {
                // With minLength 1 the message says the field must not be empty. Otherwise it
                // names the minimum; for example, minLength 2 with "a" gives a length of 1, and
                // the minimum-length message is returned.
                ErrorMessage = (minLength == 1) ? fieldName + "不能为空，请输入" + fieldName + "。" : fieldName + "的长度不能少于" + minLength + "个字符，请重新输入。";
                return false;
            }
            if (length > maxLength)
            {
                ErrorMessage = fieldName + "的长度不能超过" + maxLength + "个字符，请重新输入。";
                return false;
            }
            // ErrorMessage is left untouched when the length is within range.
            return true;
        }

        /// <summary>
        /// 设置日期范围：自N-1个月前的月初至本月月末
        /// </summary>
        public static void SetDateRange(ref DateTimePicker dateFrom, ref DateTimePicker dateTo, int months)
        {
            DateTime firstDay = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Counting the current month as month M, months 3 starts on the first day of month
            // M-2; months 1 starts at the start of the current month.
            dateFrom.Value = firstDay.AddMonths(1 - months);
            // One second before the first day of next month, that is, the last second of the
            // current month, so a "<=" comparison takes in the whole month.
            dateTo.Value = firstDay.AddMonths(1).AddSeconds(-1);
        }

        /// <summary>
        /// 流水号加一，保持位数，如"001"→"002"
        /// </summary>
        public static string GetNewMaxID(string digits)
        {
            // The "0"-repeated format pads back to the input's width: "009" gives "010". When the
            // number overflows the width it grows, so "999" gives "1000". Empty or non-numeric
            // input throws from long.Parse.
            return (long.Parse(digits) + 1).ToString(new string('0', digits.Length));
        }

        /// <summary>
        /// 对帐户编码后传给服务器（服务器按相同规则解码）
        /// </summary>
        public static string DataEncode(string value)
        {
            // UTF-8 bytes, then Base64. Null encodes the same as an empty string, giving "".
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value ?? ""));
        }

        /// <summary>
        /// 取汉字的拼音首字母，如“张三”→“ZS”
        /// </summary>
        public static string ChineseCap(string value)
        {
            // Holds 23 letters, one fewer than areaStarts, so areaStarts[i + 1] is always in range
            // inside the loop.
            const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";
            int[] areaStarts = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
            Encoding gb2312 = Encoding.GetEncoding("GB2312");
            StringBuilder caps = new StringBuilder();
            foreach (char c in value ?? "")
            {
                // Only characters that GB2312 encodes as two bytes are looked up. Any other
                // character, such as an ASCII letter or digit, is kept but uppercased.
                byte[] bytes = gb2312.GetBytes(c.ToString());
                char cap = char.ToUpper(c);
                if (bytes.Length == 2)
                {
                    // The two bytes are joined big-endian into one number. The loop finds the i
                    // where areaStarts[i] <= code < areaStarts[i + 1] and takes letters[i]; for
                    // example, a code equal to areaStarts[2] gives 'C'. A code outside every range
                    // keeps the uppercased character.
                    int code = bytes[0] * 256 + bytes[1];
                    for (int i = 0; i < letters.Length; i++)
                    {
                        if (code >= areaStarts[i] && code < areaStarts[i + 1])
                        {
                            cap = letters[i];
                            break;
                        }
                    }
                }
                caps.Append(cap);
            }
            return caps.ToString();
        }

        /// <summary>
        /// 将Web服务默认地址中的主机[:端口]换成指定的服务器地址，路径不变；服务器地址为空时不变
        /// </summary>
        public static void SetUrl(ref string url, string server)
        {
            if (string.IsNullOrEmpty(server))
            {
                return;
            }
            // The url must contain "://". Everything after it, up to the next '/', is treated as
            // host and optional port.
            int hostStart = url.IndexOf("://") + 3;
            int pathStart = url.IndexOf('/', hostStart);
            // The scheme and "://" are kept, the host part is replaced by server, and the path
            // from the next '/' is appended unchanged. If there is no '/' after the host, the
            // result ends with server.
            url = url.Substring(0, hostStart) + server + (pathStart < 0 ? "" : url.Substring(pathStart));
        }

        /// <summary>
        /// 读取列表：执行查询（values 依次对应 sql 中的 ?）；失败时提示“加载〈what〉列表失败”并返回 null
        /// </summary>
        public static DataTable LoadList(IWin32Window owner, string what, string sql, params object[] values)
        {
            // A new connection on each call; the finally block closes it on both success and
            // failure.
            OleDbConnection conn = new OleDbConnection(ClassSystemSetting.ConnectionString);
            try
            {
                conn.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter(sql, conn);
                for (int i = 0; i < values.Length; i++)
                {
                    // OleDb binds "?" markers by position, not by name, so values must be in the
                    // same order as the "?" in sql; the "@P" names are only labels.
                    adapter.SelectCommand.Parameters.AddWithValue("@P" + i, values[i]);
                }
                DataTable tempDT = new DataTable();
                adapter.Fill(tempDT);
                return tempDT;
            }
            catch (OleDbException ex)
            {
                MessageBox.Show(owner, "加载" + what + "列表失败。\n" + ex.ToString(), "加载失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
            }
        }
    }

    /// <summary>
    /// 数据访问的公共函数
    /// </summary>
    public class ClassData
    {
        public static void SetUrl(ref string url, string server)
        {
            // Forwards to ClassCommon.SetUrl, which does the work.
            ClassCommon.SetUrl(ref url, server);
        }
    }
}
