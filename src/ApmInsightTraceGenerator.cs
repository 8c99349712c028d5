/*
 * Serializes a trace object graph into a JSON string by hand. GetStartTrace passes its dictionary
 * to ToJson, which recurses through dictionaries and sequences and quotes strings, booleans and
 * non-numeric values. A null input yields null, which containers write as the literal null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
namespace Evsavo.Agent 
{
	internal class ApmInsightTraceGenerator
	{
		internal static string GetStartTrace(Dictionary<string, object> jsonObj)
		{
            return ToJson(jsonObj);
		}

		internal static string  ToJson(object jsonObj)
		{
			
			if(jsonObj == null)
			{
				return null; 
			}
			try
			{
				// Strings are IEnumerable, so this check must come before the sequence branch.
				if(jsonObj is string)
				{
					// Surrounding double quotes are trimmed before escaping, so an already quoted
					// value is not quoted twice.
					return string.Format("\"{0}\"", JsonEncodedText.Encode(jsonObj.ToString().Trim(new char[]{'"'})));
				}
				else if(jsonObj is IDictionary<string,object>)
				{
					string tempStr = String.Empty;
				
					IDictionary<string,object> tempDic = jsonObj as IDictionary<string,object>;
					foreach(string key in tempDic.Keys)
					{
						tempStr += string.Format("{0}:{1},", ToJson(key), ToJson(tempDic[key]) ?? "null");
					}
					if(!string.IsNullOrEmpty(tempStr))
					{
						// Drops the trailing comma; entries a=1, b=2 build "a":1,"b":2, then
						// {"a":1,"b":2}.
						tempStr = string.Format("{{{0}}}", tempStr.LastIndexOf(",")==tempStr.Length-1 ? tempStr.Remove(tempStr.Length-1,1) : tempStr);
					}
					else
					{
						tempStr = "{}";
					}
					return tempStr;

				}
				else if(jsonObj is IEnumerable)
				{
					string tempStr = String.Empty;
					foreach(object val in jsonObj as IEnumerable)
					{
						tempStr += string.Format("{0},",ToJson(val) ?? "null");
					}
					if(!string.IsNullOrEmpty(tempStr))
					{
						tempStr = string.Format("[{0}]", tempStr.LastIndexOf(",")==tempStr.Length-1 ? tempStr.Remove(tempStr.Length-1,1) : tempStr);
					}
					else
					{
						tempStr = "[]";
					}
					return tempStr;

				}
				else if(jsonObj is bool)
				{
					// Booleans become quoted upper-case text such as "TRUE".
					return string.Format("\"{0}\"", jsonObj.ToString().ToUpper());
				}
				else if(jsonObj is Enum || Convert.GetTypeCode(jsonObj) is < TypeCode.SByte or > TypeCode.Decimal)
				{
					// Numeric type codes SByte through Decimal go to the else branch; enums, chars
					// and dates become quoted strings.
					return ToJson(Convert.ToString(jsonObj, CultureInfo.InvariantCulture));
				}
				else
				{
					return Convert.ToString(jsonObj, CultureInfo.InvariantCulture);
				}
			}
			catch(Exception)
			{
				// Any exception yields an empty string.
				return "";
			} 	
		}
	}
}
