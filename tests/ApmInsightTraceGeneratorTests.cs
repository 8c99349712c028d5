using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
namespace Evsavo.Agent
{
	public class ApmInsightTraceGeneratorTests
	{
		[Fact]
		public void GetStartTraceWritesOneObject()
		{
			Dictionary<string, object> trace = new Dictionary<string, object> { { "agent", "dotnet" }, { "pid", 42 }, { "enabled", true }, { "host", new Dictionary<string, object> { { "os", "linux" } } } };
			Assert.Equal("{\"agent\":\"dotnet\",\"pid\":42,\"enabled\":\"TRUE\",\"host\":{\"os\":\"linux\"}}", ApmInsightTraceGenerator.GetStartTrace(trace));
		}

		[Fact]
		public void ToJsonWritesSequenceWithQuotesTrimmed()
		{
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
			Assert.Equal("", ApmInsightTraceGenerator.ToJson(new[] { 1 }.Select<int, object>(i => throw new InvalidOperationException())));
		}
	}
}
