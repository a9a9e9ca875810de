/*
 * Points the resolver at the first argument, then loads each further argument as an assembly name,
 * printing its full name and location or the exception message.
 */
using System;
using System.Reflection;
namespace c
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            // Without arguments this throws.
            CInterfaceAssemblyResolver.Path = args[0];
            for (int i = 1; i < args.Length; i++)
            {
                try
                {
                    Assembly assembly = Assembly.Load(args[i]);
                    Console.WriteLine(assembly.FullName + " from " + assembly.Location);
                }
                catch (Exception exception)
                {
                    Console.WriteLine(exception.Message);
                }
            }
        }
    }
}
