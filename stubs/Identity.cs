// Stand-in for ASP.NET Identity (Microsoft.AspNet.Identity.EntityFramework), which no registry here serves: only what IdentityModels.cs uses.
namespace Microsoft.AspNet.Identity.EntityFramework
{
    using System.Data.Entity;

    /// <summary>
    /// Empty here; ASP.NET Identity's IdentityUser carries Id, UserName and more.
    /// </summary>
    public class IdentityUser
    {
    }

    public class IdentityDbContext<TUser> : DbContext where TUser : IdentityUser
    {
        public IdentityDbContext(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }
    }
}
