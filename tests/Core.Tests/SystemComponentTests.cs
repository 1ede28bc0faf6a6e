using System;
using System.Xml;
using Welririx.Core;
using Welririx.Core.AccessControl;
using Welririx.Core.Business;
using Welririx.Core.Data;
using Xunit;

namespace Welririx.Core.Tests
{
	public class SystemComponentTests
	{
		private static T New<T>(string moniker) where T : class
		{
			return (T)ServerApplication.NewComponent(moniker, UserSecurityService.CurrentUser);
		}

		[Fact]
		public void UserLogAddsLoadsUpdatesAndDeletes()
		{
			ISystemUserLog first = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			first.UserName = "alice";
			first.SessionID = "s-1";
			Assert.True(first.Add().IsSuccess);
			ISystemUserLog second = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			second.UserName = "bob";
			Assert.True(second.Add().IsSuccess);
			Assert.NotEqual(first.UserLogKey, second.UserLogKey);

			ISystemUserLog loaded = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			loaded.UserLogKey = first.UserLogKey;
			Assert.Equal("alice", loaded.UserName);
			Assert.True(loaded.IsValidSession);
			loaded.WindowsName = "DOMAIN\\alice";
			Assert.True(loaded.Update().IsSuccess);

			ISystemUserLog again = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			again.UserLogKey = first.UserLogKey;
			Assert.True(again.LoadByKey().IsSuccess);
			Assert.Equal("DOMAIN\\alice", again.WindowsName);
			Assert.Equal("s-1", again.SessionID);

			Assert.True(again.Delete().IsSuccess);
			Assert.True(again.LoadByKey().IsNoDataFound);

			ISystemUserLog nameless = New<ISystemUserLog>("Welririx.Core.SystemUserLog");
			nameless.SessionID = "s-2";
			Result refused = nameless.Add();
			Assert.True(refused.HasFailed);
			Assert.Contains("UserName is required for SystemUserLog", refused.Description);
		}
	}
}
