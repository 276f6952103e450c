/*
 * At pre-application start, registers a view engine for Razor views precompiled into this
 * assembly. It is placed first, so it is consulted before other engines.
 */
using System.Web.Mvc;

using RazorGenerator.Mvc;

using WebActivatorEx;

[assembly: WebActivatorEx.PreApplicationStartMethod(typeof(Branerex.RazorGeneratorMvcStart), "Start")]

namespace Branerex
{
    public static class RazorGeneratorMvcStart
    {
        public static void Start()
        {
            var engine = new PrecompiledMvcEngine(typeof(RazorGeneratorMvcStart).Assembly)
            {
                UsePhysicalViewsIfNewer = System.Web.HttpContext.Current.Request.IsLocal
            };

            ViewEngines.Engines.Insert(0, engine);

            // StartPage lookups are done by WebPages 
            System.Web.WebPages.VirtualPathFactoryManager.RegisterVirtualPathFactory(engine);
        }
    }
}
