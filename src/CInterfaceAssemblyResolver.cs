/*
 * Loads a support DLL from a configured folder when the runtime cannot find it. Setting Path first
 * touches the class, so the static constructor hooks Resolver into the current AppDomain's
 * AssemblyResolve event; later failed lookups whose name begins with that DLL's name load it from
 * the stored file.
 */
using System;
using System.Globalization;
using System.Reflection;
namespace c
{
    internal sealed class CInterfaceAssemblyResolver
    {
        private static string m_path = null;
        private static AssemblyName m_assemblyName;

        public static string Path
        {
            get
            {
                return m_path;
            }
            set
            {
                // Stores the folder joined to the file name, so Path reads back the full file
                // path, not the folder passed in.
                m_path = value + @"\NationalInstruments.LabVIEW.DotNetExecutionSupport_NXG20.dll";
            }
        }

        static CInterfaceAssemblyResolver()
        {
            m_path = null;
            m_assemblyName = null;
            AppDomain.CurrentDomain.AssemblyResolve += Resolver;
        }

        public static Assembly Resolver(object unused, ResolveEventArgs args)
        {
            Assembly assembly = null;
            string name;
            try
            {
                name = args.Name;
                if (!string.IsNullOrEmpty(name))
                {
                    name = name.Trim();
                    // Compares only a prefix, ignoring case, so a full display name such as the
                    // DLL name followed by Version and Culture parts still matches.
                    if (string.Compare(name.ToLower(CultureInfo.InvariantCulture), 0, @"nationalinstruments.labview.dotnetexecutionsupport_nxg20", 0, "nationalinstruments.labview.dotnetexecutionsupport_nxg20".Length, true, CultureInfo.InvariantCulture) == 0)
                    {
                        assembly = Assembly.LoadFrom(m_path);
                    }
                }
            }
            catch (Exception)
            {
                // Any load failure, including a path never set, returns null, which the runtime
                // treats as unresolved.
                assembly = null;
            }
            return assembly;
        }
    }
}
