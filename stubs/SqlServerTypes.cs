// Stand-in for SqlServerTypes.Utilities (the native-library loader that older
// Microsoft.SqlServer.Types packages added to a project). Its work was loading the Windows native
// SQL Server types libraries (SqlServerSpatial*.dll), which no machine here has and nothing in the
// program uses; this stand-in loads nothing.
namespace SqlServerTypes
{
    public static class Utilities
    {
        public static void LoadNativeAssemblies(string rootApplicationPath)
        {
        }
    }
}
