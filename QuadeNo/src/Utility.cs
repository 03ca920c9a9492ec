/*
 * General static helpers: struct-to-bytes marshalling, UTF-8 and Base64 conversion, MD5 hex
 * digests, timestamp and weekday arithmetic, comma formatting and random strings. GetDataPath
 * caches the persistent data folder path in a static field. CopyFileFromResourceToDocument is a
 * coroutine that yields on a WWW request, writes the bundled file under that folder and reports
 * through a callback. Other members trim display names, copy protobuf objects by round-tripping
 * them through a serializer, and wrap Unity logging and asset unloading.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;

public class Utility
{
    /// <summary>
    /// Width limit for GetCorrectName, where characters above code 128 count as two units.
    /// </summary>
    private const int NAME_MAX_LEN = 12;

    /// <summary>
    /// 结构体->字节数组
    /// </summary>
    /// <param name="structObj"></param>
    /// <returns></returns>
    public static byte[] StructToBytes(object structObj)
    {
        // The marshalled (unmanaged) size of the struct, which can differ from its managed layout.
        // The unmanaged buffer is freed before the bytes are returned.
        int size = Marshal.SizeOf(structObj);
        byte[] bytes = new byte[size];

        // StructureToPtr below is passed false for fDeleteOld because the block is freshly
        // allocated and holds no earlier structure.
        IntPtr structPtr = Marshal.AllocHGlobal(size);
        // 将结构体拷到分配好的内存空间
        Marshal.StructureToPtr(structObj, structPtr, false);
        // 从内存空间拷结构体到byte[]
        Marshal.Copy(structPtr, bytes, 0, size);
        // 释放内存空间 
        Marshal.FreeHGlobal(structPtr);
        return bytes;
    }

    /// <summary>
    /// 字节数组->结构体
    /// </summary>
    /// <param name="data"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    public static object BytesToStruct(byte[] data, Type type)
    {
        int size = Marshal.SizeOf(type);

        // Input shorter than the struct returns null. Extra bytes past size are ignored.
        if (size > data.Length)
        {
            return null;
        }

        IntPtr structPtr = Marshal.AllocHGlobal(size);
        // 将byte[]拷到分配好的内存空间
        Marshal.Copy(data, 0, structPtr, size);
        // 从内存空间拷到结构体)
        object obj = Marshal.PtrToStructure(structPtr, type);
        // 释放内存空间 
        Marshal.FreeHGlobal(structPtr);
        return obj;
    }

    /// <summary>
    /// 以UTF8形式拷贝字符数组
    /// </summary>
    /// <param name="szInput"></param>
    /// <returns></returns>
    public static byte[] StringToBytes(string szInput)
    {
        UTF8Encoding converter = new UTF8Encoding();
        return converter.GetBytes(szInput);
    }

    /// <summary>
    /// 字节数组->字符串
    /// </summary>
    /// <param name="array"></param>
    /// <returns></returns>
    public static string BytesToString(byte[] array)
    {
        UTF8Encoding converter = new UTF8Encoding();
        return converter.GetString(array);
    }

    /// <summary>
    /// 字节数组->zipBolb string
    /// </summary>
    /// <param name="array"></param>
    /// <returns></returns>
    public static string BytesToBlobString(byte[] array)
    {
        // Appends each byte's decimal value with no separator, so {1, 23, 255} gives "123255".
        string str = string.Empty;
        foreach (byte b in array)
        {
            str += b.ToString();
        }
        return str;
    }

    /// <summary>
    /// 将int类型的秒数转换为对应的时分秒
    /// </summary>
    /// <param name="nSecs"></param>
    /// <returns></returns>
    public static string IntToTime(int nSecs)
    {
        // For example, 3725 gives 1 hour, 125 seconds left, 2 minutes and 5 seconds, so
        // "01:02:05", while 125 gives "02:05". Negative parts are clamped, so -30 gives "00:00".
        int hour = nSecs / 3600;
        nSecs %= 3600;
        int min = nSecs / 60;
        int sec = nSecs % 60;

        string final_str = string.Empty;
        string hou = string.Empty;

        hour = hour > 0 ? hour : 0;
        min = min > 0 ? min : 0;
        sec = sec > 0 ? sec : 0;

        if (hour == 0)
        {
            hou = final_str + string.Format("{0:00}:{1:00}", min, sec);
        }
        else
        {
            hou = final_str + string.Format("{0:00}:{1:00}:{2:00}", hour, min, sec);
        }
        return hou;
    }

    /// <summary>  
    /// 将ulong类型的数据进行分隔  
    /// </summary>  
    public static string UlongToStringComma(ulong n)
    {
        // 从末尾往前每隔三位用逗号','分隔  
        string str = string.Empty + n;
        int length = str.Length;
        // The comma count is (length - 1) / 3, and each insert index steps back three digits plus
        // the commas already added. For 1234567 (length 7, count 2), the first insert at 4 gives
        // "1234,567" and the second at 8 - 6 - 1 = 1 gives "1,234,567".
        int count = (length - 1) / 3;
        for (int i = 0; i < count; i++)
        {
            str = str.Insert(str.Length - (i + 1) * 3 - i, ",");
        }
        return str;
    }

    /// <summary>
    /// 将逗号分隔的数字字符串转换为ulong
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static ulong StringCommaToUlong(string str)
    {
        int i = 0;

        // Removes every comma. ulong.Parse then throws if the remainder is empty, not numeric or
        // too large.
        while ((i = str.IndexOf(',')) != -1)
        {
            str = str.Remove(i, 1);
        }
        return ulong.Parse(str);
    }

    /// <summary>
    /// 返回转码后的字符串,将unicode数字通过16进制表示的编码解码 
    /// </summary>
    /// <param name="unicodeStr"></param>
    /// <returns></returns>
    public static string GetStringFromUnicode(string unicodeStr)
    {
        // Only references with exactly four hex digits are decoded; "&#x0041;" gives "A".
        string sReg = @"&#x([0-9a-fA-F]{4});";
        string decodeStr = Regex.Replace(unicodeStr, sReg, new MatchEvaluator(ReplaceUnicode));

        return decodeStr;
    }

    private static string ReplaceUnicode(Match m)
    {
        // Group 1 holds the four hex digits, parsed into one UTF-16 code unit.
        string matchStr = m.Groups[1].ToString();
        return Convert.ToChar(Convert.ToUInt16(matchStr, 16)).ToString();
        //以ToUInt16转化，时可解码到65535,以Int16转化时只能解码到32767.
    }

    /// <summary>
    /// 将当前的时间换算成UTC时间戳
    /// </summary>
    /// <returns></returns>
    public static int GetNowUTC()
    {
        // 621355968000000000 is the tick count of the Unix epoch. Dividing by 10,000,000 ticks per
        // second gives whole seconds, which are then cast to int.
        long timeStamp = (DateTime.Now.ToUniversalTime().Ticks - 621355968000000000) / 10000000;
        return (int)timeStamp;
    }

    /// <summary>  
    /// 解析uint为字符串时间, eg:2009-09-09 09:09:09  
    /// </summary>  
    public static string UTCToTimeString(int time, string format = "yyyy-MM-dd HH:mm:ss")
    {
        // Seconds become ticks and are added to the epoch converted to local time, so the text
        // shows local wall-clock time in the given format.
        long lTime = (long)time * 10000000;
        TimeSpan toNow = new TimeSpan(lTime);
        DateTime result = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        return result.Add(toNow).ToString(format);
    } 

    /// <summary>
    /// 格式化时间戳
    /// </summary>
    /// <param name="timeStamp"></param>
    /// <returns></returns>
    public static DateTime GetDateTimeOfUTC(uint timeStamp)
    {
        // Same conversion as UTCToTimeString, but the uint input keeps stamps above int.MaxValue
        // positive, and a DateTime is returned instead of text.
        long lTime = (long)timeStamp * 10000000;
        TimeSpan toNow = new TimeSpan(lTime);
        DateTime result = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        DateTime stamp = result.Add(toNow);

        return stamp;
    }

    /// <summary>
    /// 计算DateTime.now在之后day天，hour 点的时间到DateTime.now的剩余秒数
    /// </summary>
    /// <param name="day"></param>
    /// <param name="hour"></param>
    /// <param name="minute"></param>
    /// <returns></returns>
    public static long GetNextDaysTime(int day, int hour, int minute = 0)
    {
        // The target is midnight day days ahead, plus hour and minute. The result is whole seconds
        // until then, negative if already passed. At 22:00 with day 1 and hour 5, it returns
        // 25200.
        DateTime a = DateTime.Now.AddDays(day).Date.AddHours(hour).AddMinutes(minute);
        long ret = (a.Ticks - DateTime.Now.Ticks) / 10000000;

        return ret;
    }

    /// <summary>
    ///  已知年月日计算星期几，周日到周六为1-7
    /// </summary>
    /// <param name="y"></param>
    /// <param name="m"></param>
    /// <param name="d"></param>
    /// <returns></returns>
    public static int GetWeekDay(int y, int m, int d)
    {
        // January and February are treated as months 13 and 14 of the previous year before the
        // formula is applied.
        if (m == 1 || m == 2)
        {
            m += 12;
            y--;
        }

        // The final % 7 + 1 keeps the result in 1 to 7 for positive years.
        int week = (d + 2 * m + 3 * (m + 1) / 5 + y + y / 4 - y / 100 + y / 400 + 1) % 7 + 1;

        return week;
    }

    /// <summary>
    /// 计算两个 周中某日的 间格,没有做越界处理
    /// </summary>
    /// <param name="week1">周几</param>
    /// <param name="week2">周几</param>
    /// <returns></returns>
    public static int WeekInterval(int week1, int week2)
    {
        // Counts days from week2 forward to week1, giving 0 to 6 for inputs 1 to 7. For example,
        // week1 3 and week2 5 gives 3 + 7 - 5 = 5.
        if (week1 >= week2)
        {
            return (week1 - week2);
        }
        else
        {
            return (week1 + 7 - week2);
        }
    }

    /// <summary>
    /// MD5 加密
    /// </summary>
    /// <param name="tobeSigned"></param>
    /// <returns></returns>
    public static string MD5Encrypt(string tobeSigned)
    {
        // The input is hashed as UTF-8. Each digest byte is written as uppercase hex padded to two
        // characters, giving 32 characters.
        MD5 md5 = new MD5CryptoServiceProvider();
        byte[] buffer = StringToBytes(tobeSigned);
        byte[] md5Buff = md5.ComputeHash(buffer);
        md5.Clear();
        string md5str = string.Empty;
        for (int i = 0; i < md5Buff.Length; i++)
            md5str += md5Buff[i].ToString("X").PadLeft(2, '0');
        return md5str;
    }

    /// <summary>
    /// Base64加密
    /// </summary>
    /// <param name="tobeEncoded">需要加密的字符串</param>
    /// <returns>加密完成的字符串</returns>
    public static string Base64Encode(string tobeEncoded)
    {
        byte[] tobeEncodedBytes = StringToBytes(tobeEncoded);
        string encodedStr = Convert.ToBase64String(tobeEncodedBytes);
        return encodedStr;
    }

    public static string Base64Encode(byte[] bytes)
    {
        string encodedStr = Convert.ToBase64String(bytes);
        return encodedStr;
    }

    /// <summary>
    /// Base64解密
    /// </summary>
    /// <param name="tobeDecoded">需要解密的字符串</param>
    /// <returns>解密完成的字符串</returns>
    public static byte[] Base64Decode(string tobeDecoded)
    {
        byte[] decodedBytes = Convert.FromBase64String(tobeDecoded);
        return decodedBytes;
    }


    /// <summary>
    /// 使用ProtoBuf进行对象序列化与反序列化，返回一个新的对象副本(stream)
    /// 结果和Protobuf.Serializer.DeepClone(protoBufObj);一致
    /// </summary>
    /// <param name="protoBufObj"></param>
    /// <returns></returns>
    public static object ProtoBufBak(object protoBufObj)
    {
        // Serializes to one stream and copies the bytes into a second stream rewound to the start.
        // It then deserializes from that stream using the source object's runtime type.
        EmpriseSerializer serializer = new EmpriseSerializer();
        //序列化d
        Stream stream = new System.IO.MemoryStream();
        serializer.Serialize(stream, protoBufObj);
        //读出数据
        stream.Seek(0, SeekOrigin.Begin);
        byte[] bytes = new byte[stream.Length];
        stream.Read(bytes, 0, (int)stream.Length);
        Stream stream2 = new MemoryStream();
        stream2.Write(bytes, 0, bytes.Length);
        stream2.Seek(0, SeekOrigin.Begin);

        return serializer.Deserialize(stream2, null, protoBufObj.GetType());
    }

    /// <summary>
    /// 获取随机字符串
    /// </summary>
    public static string GetRandomStr()
    {
        // GetRandomFileName returns a name such as "abcdefgh.xyz". Dropping the dot leaves 11
        // letters and digits.
        string randomStr = Path.GetRandomFileName();
        randomStr = randomStr.Replace(".", string.Empty);
        return randomStr;
    }

    /// <summary>
    /// Cache for GetDataPath, set on the first call and returned afterwards.
    /// </summary>
    private static string dataPath = string.Empty;

    /// <summary>
    /// 获取手机文档目录
    /// </summary>
    public static string GetDataPath()
    {
        if (!string.IsNullOrEmpty(dataPath))
        {
            return dataPath;
        }

        dataPath = UnityEngine.Application.persistentDataPath + "/";
        UnityEngine.Debug.Log("****document path is:" + dataPath);
        return dataPath;
    }

    public delegate void OnCopyFileEndDelegate(bool bSuccess);
    public static IEnumerator CopyFileFromResourceToDocument(string fromPath, string toPath, OnCopyFileEndDelegate del)
    {
        string fromPathRoot = string.Empty;

        UnityEngine.Debug.Log("**1**");

        //Android默认压缩包的目录应该都在此目录下
        if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.WindowsEditor || UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXEditor)
        {
            fromPathRoot = "file://" + UnityEngine.Application.streamingAssetsPath + "/";
        }
        else//android
        {
            fromPathRoot = "jar:file://" + UnityEngine.Application.dataPath + "!/assets/";
        }
        UnityEngine.Debug.Log("fromRootPath:" + fromPathRoot + fromPath);
        string toPathRoot = GetDataPath();
        UnityEngine.Debug.Log("toRootPath:" + toPathRoot);
        UnityEngine.WWW www = new UnityEngine.WWW(fromPathRoot + fromPath);
        // Suspends the coroutine until the request completes.
        yield return www;

        // On success, the bytes overwrite any existing file at toPath under the data path and true
        // is reported. File.WriteAllBytes throws if the folder is missing.
        if (www.error == null)
        {
            File.WriteAllBytes(toPathRoot + toPath, www.bytes);
            del(true);
        }
        else
        {
            UnityEngine.Debug.LogWarning("Get file: " + www.url + ". WWW Error: " + www.error);
            del(false);
        }
        if (www != null)
        {
            // Disposed after the callback in both outcomes.
            www.Dispose();
        }
    }

    /// <summary>
    /// 随机生成长度为32的，包含数字和字母的字符串
    /// </summary>
    /// <returns></returns>
    public static string CreateRandomString()
    {
        // Each of the 32 characters comes from four random bytes masked to a non-negative int. If
        // the value divides by 3 it picks a letter from ret % 26, otherwise a digit from ret % 10.
        // So 30 gives 'E' and 31 gives '1'.
        int length = 32;
        int ret;
        char charRet;
        string sRet = string.Empty;
        RandomNumberGenerator rd = RandomNumberGenerator.Create();
        byte[] randomBytes = new byte[4];
        for (int i = 0; i < length; i++)
        {
            rd.GetBytes(randomBytes);
            ret = BitConverter.ToInt32(randomBytes, 0) & int.MaxValue;
            if (ret % 3 == 0)
            {
                charRet = (char)('A' + (ushort)(ret % 26));
            }
            else
            {
                charRet = (char)('0' + (ushort)(ret % 10));
            }
            sRet += charRet;
        }
        return sRet;
    }

    /// <summary>
    /// 通过汉字对名字进行裁剪
    /// 一个汉字算两个单位长度
    /// </summary>
    /// <param name="name">名字</param>
    /// <returns></returns>
    public static string GetCorrectName(string name)
    {
        // Counts code 128 and below as one unit and higher codes as two. The name is cut just
        // before the character that pushes the total past NAME_MAX_LEN. With seven two-unit
        // characters the seventh reaches 14, so six are kept.
        int total = 0;
        int index = 0;
        bool isLenNotValid = false;
        for (index = 0; index < name.Length; index++)
        {
            char c = name[index];
            if (c <= 128)
            {
                total++;
            }
            else
            {
                total += 2;
            }
            if (total > NAME_MAX_LEN)
            {
                isLenNotValid = true;
                break;
            }
        }

        if (isLenNotValid)
        {

            UnityEngine.Debug.Log("Name is too long");

            name = name.Substring(0, index);
        }
        return name;
    }

    public static void UnloadAndGC()
    {
        DebugStr("Unload And GC");

        // UnloadUnusedAssets runs asynchronously, so the collection below can run before it
        // finishes.
        UnityEngine.Resources.UnloadUnusedAssets();
        System.GC.Collect();
    }

    /// <summary>
    /// Thin pass-throughs to UnityEngine.Debug, one per log level.
    /// </summary>
    public static void DebugStr(string str)
    {
        UnityEngine.Debug.Log(str);
    }

    public static void WarnStr(string str)
    {
        UnityEngine.Debug.LogWarning(str);
    }

    public static void ErrorStr(string str)
    {
        UnityEngine.Debug.LogError(str);
    }


    /// <summary>
    /// 获取网页的数字
    /// </summary>
    /// <param name="str"></param>
    /// <returns></returns>
    public static decimal GetNumber(string str)
    {
        decimal rs = 0;

        if (str != null && str != string.Empty)
        {
            // Keeps only digits and dots, so signs are removed too; "¥1,234.5元" becomes "1234.5".
            // The next check rejects more than one dot. Null, empty or digit-free input returns 0.
            str = Regex.Replace(str, @"[^\d.\d]", "");

            if (Regex.IsMatch(str, @"\d") && Regex.IsMatch(str, @"^[+-]?\d*[.]?\d*$"))
            {
                rs = decimal.Parse(str);
            }
        }

        return rs;
    }

    /// <summary>
    ///  去除字符串中的数字
    /// </summary>
    public static string GetStrWithoutNumber(string str)
    {
        string strTemp = str;

        // Removes the digits 0 to 9. Null or empty input is returned unchanged.
        if (str != null && str != string.Empty)
        {
            strTemp = System.Text.RegularExpressions.Regex.Replace(str, "[0-9]", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        }

        return strTemp;
    }
}
