/*
 * Gives a cache that works inside and outside a web request, falling back to the process-wide
 * runtime cache.
 */
using System.Web;
using System.Web.Caching;

namespace WindowsFormsApplication1.BLL
{
    public class AppCache
    {
        public class Caching
        {
            public static Cache Cache { get { return HttpContext.Current == null ? HttpRuntime.Cache : HttpContext.Current.Cache; } }
        }
    }
}
