// Stand-in for DevExpress reporting (DevExpress.DataAccess.ObjectBinding), which NuGet does not serve.
using System.ComponentModel;

namespace DevExpress.DataAccess.ObjectBinding
{
    /// <summary>A report's data source naming the object type (DataSource) its fields come from; kept as set.</summary>
    public class ObjectDataSource : Component, ISupportInitialize
    {
        public ObjectDataSource(IContainer container)
        {
            container?.Add(this);
        }

        public object DataSource { get; set; }

        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
