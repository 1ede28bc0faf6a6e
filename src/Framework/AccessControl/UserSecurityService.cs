namespace Welririx.Core.Security
{
	using System;
	using Welririx.Core.AccessControl;

	/// <summary>The signed-in user of this thread; by default the process's user on the default provider.</summary>
	public static class UserSecurityService
	{
		[ThreadStatic] private static IAccessUser s_CurrentUser;

		public static IAccessUser CurrentUser
		{
			get
			{
				if (s_CurrentUser == null)
				{
					IAccessUser user;
					ServerApplication.NewUserComponent(ServerApplication.DefaultProvider, out user);
					user.UserName = Environment.UserName;
					s_CurrentUser = user;
				}
				return s_CurrentUser;
			}
			set { s_CurrentUser = value; }
		}
	}
}
