// A plain stand-in for RazorGenerator.Mvc: no view is compiled here, so lookups fall through.
using System.Reflection;
using System.Web.Mvc;
using System.Web.WebPages;

namespace RazorGenerator.Mvc
{
    public class PrecompiledMvcEngine : RazorViewEngine, IVirtualPathFactory
    {
        public PrecompiledMvcEngine(Assembly assembly)
        {
        }

        public bool UsePhysicalViewsIfNewer { get; set; }

        protected override bool FileExists(ControllerContext context, string virtualPath) => false;

        public bool Exists(string virtualPath) => false;

        public object CreateInstance(string virtualPath) => null;
    }
}
