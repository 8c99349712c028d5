/*
 * Checks with xUnit how ApmInsightTraceGenerator writes dictionaries, lists and scalars as JSON,
 * including culture, escaping, null, empty and failing input.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xunit;
namespace Evsavo.Agent
{
	public class ApmInsightTraceGeneratorTests
	{
		[Fact]
		public void GetStartTraceWritesOneObject()
		{
			// German culture would write 1.5 as 1,5 and put the day first; the expected text shows
			// neither.
			CultureInfo.CurrentCulture = new CultureInfo("de-DE");
			Dictionary<string, object> trace = new Dictionary<string, object> { { "agent", "dotnet" }, { "pid", 42 }, { "enabled", true }, { "host", new Dictionary<string, object> { { "os", "linux" } } }, { "msg", "a\"\n" }, { "proxy", null }, { "load", new double?[] { 1.5, null } }, { "at", new DateTime(2026, 12, 11) } };
			Assert.Equal("{\"agent\":\"dotnet\",\"pid\":42,\"enabled\":\"TRUE\",\"host\":{\"os\":\"linux\"},\"msg\":\"a\\u0022\\n\",\"proxy\":null,\"load\":[1.5,null],\"at\":\"12/11/2026 00:00:00\"}", ApmInsightTraceGenerator.GetStartTrace(trace));
		}

		[Fact]
		public void ToJsonWritesSequenceWithQuotesTrimmed()
		{
			// Quotes already around "x" are trimmed, not doubled.
			Assert.Equal("[\"x\",7]", ApmInsightTraceGenerator.ToJson(new List<object> { "\"x\"", 7 }));
		}

		[Fact]
		public void ToJsonKeepsNullAndEmpties()
		{
			Assert.Null(ApmInsightTraceGenerator.ToJson(null));
			Assert.Equal("{}", ApmInsightTraceGenerator.ToJson(new Dictionary<string, object>()));
			Assert.Equal("[]", ApmInsightTraceGenerator.ToJson(new List<object>()));
		}

		[Fact]
		public void ToJsonGivesEmptyTextOnFailure()
		{
			// The lambda throws only once ToJson enumerates the sequence.
			Assert.Equal("", ApmInsightTraceGenerator.ToJson(new[] { 1 }.Select<int, object>(i => throw new InvalidOperationException())));
		}
	}
}
