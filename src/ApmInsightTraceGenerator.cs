using System;
using System.Collections.Generic;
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
				if(jsonObj is string)
				{
					return string.Format("{1}{0}{1}", jsonObj.ToString().Trim(new char[]{'"'}), "\"");
				}
				else if(jsonObj is IDictionary<string,object>)
				{
					string tempStr = String.Empty;
				
					IDictionary<string,object> tempDic = jsonObj as IDictionary<string,object>;
					foreach(string key in tempDic.Keys)
					{
						tempStr += string.Format("{0}:{1},", ToJson(key), ToJson(tempDic[key]));
					}
					if(!string.IsNullOrEmpty(tempStr))
					{
						tempStr = string.Format("{{{0}}}", tempStr.LastIndexOf(",")==tempStr.Length-1 ? tempStr.Remove(tempStr.Length-1,1) : tempStr);
					}
					else
					{
						tempStr = "{}";
					}
					return tempStr;

				}
				else if(jsonObj is IEnumerable<object>)
				{
					string tempStr = String.Empty;
					foreach(object val in jsonObj as IEnumerable<object>)
					{
						tempStr += string.Format("{0},",ToJson(val));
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
					return string.Format("\"{0}\"", jsonObj.ToString().ToUpper());
				}
				else
				{
					return jsonObj.ToString();
				}
			}
			catch(Exception)
			{
				return "";
			} 	
		}
	}
}
