// Stand-in for the Entity Framework Core provider for Firebird: the options extension that UseFirebird adds.
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.DependencyInjection;

namespace FirebirdSql.EntityFrameworkCore.Firebird
{
    /// <summary>
    /// Holds the connection string and registers the provider's services.
    /// </summary>
    public class FbOptionsExtension : RelationalOptionsExtension
    {
        private DbContextOptionsExtensionInfo _info;

        public FbOptionsExtension()
        {
        }

        protected FbOptionsExtension(FbOptionsExtension copyFrom)
            : base(copyFrom)
        {
        }

        public override DbContextOptionsExtensionInfo Info => _info ?? (_info = new ExtensionInfo(this));

        protected override RelationalOptionsExtension Clone() => new FbOptionsExtension(this);

        public override void ApplyServices(IServiceCollection services) => services.AddEntityFrameworkFirebird();

        private sealed class ExtensionInfo : RelationalExtensionInfo
        {
            public ExtensionInfo(IDbContextOptionsExtension extension)
                : base(extension)
            {
            }

            public override void PopulateDebugInfo(IDictionary<string, string> debugInfo)
            {
                debugInfo["Firebird"] = "1";
            }
        }
    }
}
