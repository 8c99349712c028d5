/*
 * Prints the JSON text that GetStartTrace produces for one sample trace dictionary.
 */
#:project src
using System;
using System.Collections.Generic;
namespace Evsavo.Agent
{
	internal class Example
	{
		static void Main()
		{
			// Mixes text, a number, a boolean, a list and a nested dictionary.
			Dictionary<string, object> trace = new Dictionary<string, object> { { "agent", "dotnet" }, { "pid", 4242 }, { "enabled", true }, { "ports", new List<object> { 80, 443 } }, { "host", new Dictionary<string, object> { { "os", "linux" } } } };
			Console.WriteLine(ApmInsightTraceGenerator.GetStartTrace(trace));
		}
	}
}
