using System;
using System.IO;
using System.Reflection;

namespace Jalsavik.Security
{
    /// <summary>
    /// Resolves the program's assemblies that the runtime does not find by itself from the folder
    /// of the program's own files.
    /// </summary>
    public static class AssemblyLoader
    {
        private static bool _initialized;

        public static void Init()
        {
            if (_initialized)
            {
                return;
            }
            _initialized = true;
            AppDomain.CurrentDomain.AssemblyResolve += _CurrentDomain_AssemblyResolve;
        }

        private static Assembly _CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, new AssemblyName(args.Name).Name + ".dll");
            return File.Exists(fileName) ? Assembly.LoadFrom(fileName) : null;
        }
    }
}
