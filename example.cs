#:project src
using System;
using System.Collections.Generic;
namespace Evsavo.Agent
{
	internal class Example
	{
		static void Main()
		{
			Dictionary<string, object> trace = new Dictionary<string, object>();
			trace.Add("agent", "dotnet");
			trace.Add("pid", 4242);
			trace.Add("enabled", true);
			trace.Add("ports", new List<object> { 80, 443 });
			trace.Add("host", new Dictionary<string, object> { { "os", "linux" } });
			Console.WriteLine(ApmInsightTraceGenerator.GetStartTrace(trace));
		}
	}
}
