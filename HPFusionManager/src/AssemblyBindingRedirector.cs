/*
 * Loads an XML config and hooks the AppDomain's AssemblyResolve event so failed loads are
 * redirected to the same-named DLL beside the executing assembly, at the config's newVersion.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

public class AssemblyBindingRedirector
{
    private readonly XmlDocument _config;

    public AssemblyBindingRedirector(string configPath)
    {
        _config = new XmlDocument();
        // A null resolver keeps Load from fetching external DTDs or entities.
        _config.XmlResolver = null;
        _config.Load(configPath);
        AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
    }

    private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
    {
        // args.Name is a full display name, so only its simple Name is matched.
        var requestedAssembly = new AssemblyName(args.Name);
        var bindingNode = _config.SelectSingleNode(
            $"/configuration/assemblyBindings/dependentAssembly[assemblyIdentity/@name='{requestedAssembly.Name}']");

        if (bindingNode != null)
        {
            var newVersion = bindingNode.SelectSingleNode("bindingRedirect").Attributes["newVersion"].Value;
            // Version equality is exact: newVersion "2.0" differs from a file stamped 2.0.0.0.
            requestedAssembly.Version = new Version(newVersion);
            var assemblyPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), requestedAssembly.Name + ".dll");
            // Only a file of the configured version stands in for the requested one.
            if (AssemblyName.GetAssemblyName(assemblyPath).Version != requestedAssembly.Version)
            {
                return null;
            }
            return Assembly.LoadFrom(assemblyPath);
        }

        // Null tells the runtime this handler could not resolve the request.
        return null;
    }
}
