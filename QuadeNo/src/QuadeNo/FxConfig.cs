/*
 * Holds a config table as column names mapped to column positions (m_header) and row numbers
 * mapped to ArrayLists of cells (m_data). The table loads from JSON, where the header names are
 * Base64-encoded, or from tab-separated text whose first line is the header. GetString reads a
 * cell by row and column name or index. A missing column, row or cell gives an empty string
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace QuadeNo
{
	/// <summary>
	/// 配置数据读写类
	/// </summary>
	public class FxConfig
	{
		/// <summary>
		/// 表列头数据: ["columnName": row]
		/// </summary>
		Hashtable m_header = new Hashtable();

		/// <summary>
		/// 表数据
		/// </summary>
		Hashtable m_data = new Hashtable();	//HashMap<int,ArrayList>

        /// <summary>
        /// 从json格式中，加载配置
        /// 这个东西看着有点复杂，其实转成json观察一下，就很简单了
        /// </summary>
        public bool LoadConfigFromTextJson(string text)
        {
            // Neither loader clears m_header or m_data first, so loading into a used instance
            // overwrites matching keys and keeps the rest.
            try
            {
                IDictionary map = MiniJSON.jsonDecode(text) as IDictionary;
                // Expects {"Config": {"header": [...], "units": [[...], ...]}}; any missing level
                // throws and the catch returns false.
                IDictionary configMap = map["Config"] as IDictionary;
                ArrayList headerAL = configMap["header"] as ArrayList;
                ArrayList dataAL = configMap["units"] as ArrayList;

                for (int i = 0; i < headerAL.Count; i++)
                {
                    // Header entries are Base64 text, decoded and trimmed into column names; row i
                    // of units is stored under key i.
                    byte[] columnBytes = Utility.Base64Decode(headerAL[i].ToString());
                    string strColumnName = Utility.BytesToString(columnBytes).Trim();
                    m_header[strColumnName] = i;
                }


                for (int i = 0; i < dataAL.Count; ++i)
                {
                    ArrayList data = dataAL[i] as ArrayList;
                    m_data[i] = data;
                }
                return true;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("Load config failed: " + e + ". Content:" + text);
                return false;
            }
        }

        public void SplitHeader(string strHeader)
        {
            byte[] buffer = Utility.StringToBytes(strHeader);
            // A leading UTF-8 byte-order mark is removed so the first column name matches; names
            // are not trimmed, and a repeated name keeps its last index.
            if (buffer.Length >= 3 && buffer[0] == 0xEF && buffer[1] == 0xBB && buffer[2] == 0xBF)
            {
                byte[] b = new byte[buffer.Length-3];
                for (int i = 0; i < buffer.Length-3; ++i)
                {
                    b[i] = buffer[i + 3];
                }
                strHeader = Utility.BytesToString(b);
            }
            string[] headers = strHeader.Split('\t');
            for (int i = 0; i < headers.Length; i++)
                m_header[headers[i]] = i;
        }

		/// <summary>
		/// 从文本加载配置
		/// 结构中包括	1.表头，指定列，在获取的时候就等于直接指定列名称了
		/// 			2.行索引  程序一共调用三次，一次是调用这个函数的时候，在读head的时候；第二个预留的for循环得到string[]字符串，str_1 = row;第三次是遍历元素
		/// 如果出现乱码，那么大多就是格式问题
		/// </summary>
		public bool LoadConfigFromText(string text)
		{
			try
			{
                string[] lineSplit;
                // The line separator is chosen by first match: CRLF if present, else a lone CR,
                // else LF; empty entries are dropped.
                if (text.IndexOf("\r\n") != -1)
                {
                    lineSplit = new string[] { "\r\n" };
                }
                else if (text.IndexOf('\r') != -1)
                {
                    lineSplit = new string[] { "\r" };
                }
                else
                {
                    lineSplit = new string[] { "\n" };
                }
				string[] lines = text.Split(lineSplit, StringSplitOptions.RemoveEmptyEntries);
				// Empty text leaves lines empty, so lines[0] throws and the catch returns false.
				string str_0 = lines[0];
				if (str_0 == null)
				{
					UnityEngine.Debug.LogError("Header not found! Loading: " );
					return false;
				}
				SplitHeader(str_0);

				int row = 0;
				for (int i = 1; i < lines.Length; i++)
				{
					// Trim also strips tabs, so empty cells at either end of a line are lost and a
					// leading empty cell shifts the rest left. For header "id\tname" and lines
					// "1\tA" and "2\tB", GetString(1, "name") returns "B".
					lines[i] = lines[i].Trim();
					if (!String.IsNullOrEmpty(lines[i]))
					{
						string[] strArray = lines[i].Split('\t');
						ArrayList array = new ArrayList();
						for (int j = 0; j < strArray.Length; j++)
						{
							array.Add(strArray[j]);
						}
						// row counts only kept lines, so row keys run from 0 to GetCount()-1 even
						// when whitespace-only lines are skipped.
						m_data[row++]=array;
					}
				}
			}
			catch (Exception e)
			{
				UnityEngine.Debug.LogError("Load config failed: " + e + ". Content:" + text);
				return false;
			}
			return true;
		}
        /// <summary>
        /// GetCount - 返回表行数
        /// @return - int
        /// </summary>
        public int GetCount()
        {
            return m_data.Count;
        }
			
		/// <summary>
        /// GetString - [strColName], nRow行列，返回配置字符串
        /// @nRow - int
        /// @strColName - string，例如"status",
        /// @return - string
		/// </summary>
        public string GetString(int nRow, string strColName)
        {
            if (!m_header.Contains(strColName))
            {
                UnityEngine.Debug.LogWarning("String not found, row: "+nRow+", column name: "+ strColName);
                return string.Empty;
            }
            try
            {
                // Cells are cast to string, so a non-string cell throws here and is logged, giving
                // an empty result.
                int index = (int)m_header[strColName];
                ArrayList strAL = (ArrayList)m_data[nRow];
                if (index >= strAL.Count)
                {
                    UnityEngine.Debug.LogWarning("Now column is bigger than str.Count");
                    return string.Empty;
                }
                return (string)strAL[index];
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError("Exception accurred. nRow: " + nRow + ", col: " + strColName + ". Exception info: " + e);
            }
			return string.Empty;	
        }

        /// <summary>
        /// GetString - [nCol], nRow行列，返回配置字符串
        /// @return - string
        /// </summary>
        public string GetString(int nRow, int nCol)
        {
			// Gives an empty string for a row past the end or a column beyond that row's cells;
			// unlike the name-based overload, this one has no catch.
			if (m_data.Count <= nRow)
				return string.Empty;

            ArrayList strAL = (ArrayList)m_data[nRow];
            if (nCol >= strAL.Count)//lenth
                return string.Empty;
            return (string)strAL[nCol];
        }
    }
}
