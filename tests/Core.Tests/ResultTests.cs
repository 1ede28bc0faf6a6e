/*
 * Checks the Result type: how results combine through Add and the + operator, how success, failure
 * and no-data flags read for each severity, and how Assert turns only a failed result into a
 * ResultException.
 */
using System;
using Welririx.Core;
using Xunit;

namespace Welririx.Core.Tests
{
	public class ResultTests
	{
		[Fact]
		public void AddAndPlusCombineWithoutChangingTheSharedSuccess()
		{
			Result failure = new Result(28011, ResultSeverity.Error, "bad value");
			// Add is called on the shared Result.Success, so the asserts below check that it
			// returned a new result and left Success empty; entries keep their order, with the
			// failure first and the warning second.
			Result sum = Result.Success.Add(failure) + new Result(5, ResultSeverity.Warning, "careful");

			Assert.True(Result.Success.IsSuccess);
			Assert.Equal(0, Result.Success.Count);
			Assert.True(sum.HasFailed);
			Assert.Equal(28011, sum[0].Code);
			Assert.Equal(5, sum[1].Code);
			Assert.Contains("bad value", sum.Description);
		}

		[Fact]
		public void NoDataFoundIsASuccessAndWarningsAreNeitherSuccessNorFailure()
		{
			Assert.True(Result.NoDataFound.IsSuccess);
			Assert.True(Result.NoDataFound.IsNoDataFound);
			Assert.False(Result.Success.IsNoDataFound);
			// A warning result reports neither IsSuccess nor HasFailed, so code that checks only
			// one of the two flags treats warnings differently.
			Result warning = new Result(900002, ResultSeverity.Warning, "not found");
			Assert.False(warning.IsSuccess);
			Assert.False(warning.HasFailed);
			Assert.True(new Result(-1, ResultSeverity.Fail, "no").HasFailed);
		}

		[Fact]
		public void AssertThrowsOnlyOnFailure()
		{
			// NoDataFound counts as success, so this call must return without throwing.
			Result.NoDataFound.Assert("never thrown");
			ResultException e = Assert.Throws<ResultException>(() =>
				new Result(-1, ResultSeverity.Error, new InvalidOperationException("boom")).Assert("Unable to load"));
			Assert.Contains("Unable to load", e.Message);
			Assert.Contains("boom", e.Message);
			Assert.Equal(-1, e.Result[0].Code);
		}
	}
}
