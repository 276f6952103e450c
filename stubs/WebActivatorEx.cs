// A small replacement for WebActivatorEx: Run calls the start methods that these attributes name.
using System;
using System.Reflection;
using System.Web.Compilation;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.PreApplicationStartMethodAttribute), "Run")]

namespace WebActivatorEx
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class PreApplicationStartMethodAttribute : Attribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName)
        {
            Method = type.GetMethod(methodName);
        }

        public MethodInfo Method { get; }

        /// <summary>
        /// Unlike WebActivatorEx, this stub takes no Order value, so methods run in assembly and
        /// attribute order.
        /// </summary>
        public static void Run()
        {
            foreach (Assembly assembly in BuildManager.GetReferencedAssemblies())
                foreach (var start in assembly.GetCustomAttributes<PreApplicationStartMethodAttribute>())
                    start.Method.Invoke(null, null);
        }
    }
}
