/*
 * Starts the native bindings once per process. The custom resolver must be stored before
 * Initialize runs, because Initialize installs it for this assembly and afterwards the setter
 * refuses changes.
 */
using GObject;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;

namespace HarfBuzz;

public static class Module
{
    private static bool IsInitialized;
    
    private static DllImportResolver? CustomDllImportResolver;
    
    public static void Initialize()
    {
        // The flag is set only after all three steps finish, so later calls return at once.
        if (IsInitialized) return;
        
        GObject.Module.Initialize();
        // The stored custom resolver wins; Internal.ImportResolver.Resolve is used only when none
        // was set.
        NativeLibrary.SetDllImportResolver(typeof(Module).Assembly, CustomDllImportResolver ?? Internal.ImportResolver.Resolve);

        Internal.TypeRegistration.RegisterTypes();
            
        IsInitialized = true;
    }

    [Experimental("GirCore1009", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1009.html")]
    public static void SetCustomDllImportResolver(DllImportResolver customDllImportResolver)
    {
        // This fails once the resolver has been installed, so SetCustomDllImportResolver must be
        // called before Initialize.
        if (IsInitialized)
            throw new Exception($"Can't set a custom DllImportResolver after initialization is done.");
            
        CustomDllImportResolver = customDllImportResolver;
    }
}
