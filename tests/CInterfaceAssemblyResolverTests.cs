/*
 * Tests the resolver against a built stub assembly: one test loads it by full name in a fresh
 * domain, the other calls the resolve handler directly with varied names and paths.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;
namespace c
{
    public sealed class CInterfaceAssemblyResolverTests
    {
        private static readonly string m_folder = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../../stubs/bin/Debug/net48");
        /// <summary>
        /// The name comes from the first DLL found in that folder, without its extension.
        /// </summary>
        private static readonly string m_name = Path.GetFileNameWithoutExtension(Directory.GetFiles(m_folder, "*.dll")[0]);

        [Fact]
        public void LoadsTheAssemblyFromPath()
        {
            // A new domain, as at a start: the other test may load the assembly here.
            AppDomain.CreateDomain("job", null, AppDomain.CurrentDomain.SetupInformation).DoCallBack(Load);
        }

        private static void Load()
        {
            CInterfaceAssemblyResolver.Path = m_folder;
            // The location prefix shows the load was served from the set folder.
            Assert.StartsWith(m_folder, Assembly.Load(m_name + ", Version=1.0.0.0, Culture=neutral, PublicKeyToken=null").Location);
        }

        [Fact]
        public void ResolvesOnlyItsNameFromAFileThatLoads()
        {
            CInterfaceAssemblyResolver.Path = m_folder;
            // Setting a folder reads back as the path of its DLL.
            Assert.Equal(m_folder + @"\" + m_name + ".dll", CInterfaceAssemblyResolver.Path);
            // Leading spaces, case and a different version still match.
            Assert.NotNull(Resolve("  " + m_name.ToUpperInvariant() + ", Version=2.0.0.0"));
            Assert.Null(Resolve("System.Other"));
            Assert.Null(Resolve(""));
            CInterfaceAssemblyResolver.Path = Path.GetTempPath();
            Assert.Null(Resolve(m_name));
        }

        private static Assembly Resolve(string name)
        {
            return CInterfaceAssemblyResolver.Resolver(null, new ResolveEventArgs(name));
        }
    }
}
