/*
 * Loads server add-on classes from assemblies that sit in one directory and are named by the rule
 * set, then checks that each add-on the rule set declares was found. After that check it plugs
 * every loaded add-on into the rule set's writable node set. initServerAddonsList scans the
 * directory and calls loadAddonAssembly for each matching file, which creates an instance of each
 * concrete IServerAddon type. PlugExternalServerAddons matches those instances to declarations by
 * name before calling plugEachServerAddon. A mandatory add-on that is missing in regular mode
 * throws before any add-on is plugged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
using TypedRuleSet = Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using LogTools = Norrizo.Tools.Common.LogTools;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    public static class ServerPlugger
    {
        public static List<IServerAddon> PlugExternalServerAddons(TypedRuleSet.TypedRuleSet ruleSet, ServerMode serverMode)
        {
            List<IServerAddon> serverAddons = new List<IServerAddon>();
            // Files are matched on the declared file name, but declarations are checked below on
            // the add-on's Name, so one file can supply several add-ons.
            initServerAddonsList(serverAddons, ruleSet.Root.AddOnManager.ServerAddOns);
            foreach (TypedRuleSet.ServerAddOn serverAddOn in ruleSet.Root.AddOnManager.ServerAddOns)
            {
                bool found = false;
                foreach (IServerAddon instance in serverAddons)
                {
                    if (instance.Name == serverAddOn.Name)
                    {
                        found = true;
                        break;
                    }
                }
                // Only a mandatory add-on missing in regular server mode throws; in other modes it
                // is logged as an error, and a missing optional one is logged as a warning.
                if (!found)
                {
                    if (!serverAddOn.Mandatory)
                        Log.Warning(String.Format(Internationalization.Properties.Resources.ServerPluggerMissingOptionalAddonTitle, serverAddOn.Name), String.Format(Internationalization.Properties.Resources.ServerPluggerMissingOptionalAddonBody, serverAddOn.Description));
                    else
                    {
                        if (serverMode == ServerMode.Regular)
                        {
                            throw new Data.ApplicationErrorException("ServerPluggerMissingMandatoryAddonException", serverAddOn.Name, serverAddOn.Description);
                        }
                        else
                        {
                            Log.DsetaError(String.Format(Internationalization.Properties.Resources.ServerPluggerMissingMandatoryAddonTitle, serverAddOn.Name), String.Format(Internationalization.Properties.Resources.ServerPluggerMissingMandatoryAddonBody, serverAddOn.Description));
                        }
                    }
                }
            }
            // Every loaded instance is plugged, including any whose Name matches no declaration.
            plugEachServerAddon(serverAddons, ruleSet.WritableNodeSet);
            return serverAddons;
        }

        private static void initServerAddonsList(List<IServerAddon> serverAddons, ServerAddOns rsServerAddons)
        {
            try
            {
                serverAddons.Clear();
                // Searches the directory of the assembly returned by Assembly.GetCallingAssembly,
                // and GetFiles lists only its top level.
                DirectoryInfo binDirectory = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetCallingAssembly().Location));
                // on suppose que les fichiers sont copiés dans le même directory que le IServerAddon implementation assembly.
                foreach (FileInfo fileInfo in binDirectory.GetFiles())
                {
                    bool found = false;
                    foreach (TypedRuleSet.ServerAddOn rsServerAddon in rsServerAddons)
                    {
                        // This comparison is exact and case-sensitive, unlike the extension test
                        // below, which lower-cases the path.
                        if (fileInfo.Name == rsServerAddon.FileName)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (found && (fileInfo.FullName.ToLower().EndsWith(".dll") || fileInfo.FullName.ToLower().EndsWith(".exe")))
                    {
                        // ici on ignore les fichiers dseta dont on sait qu'on ne doit pas en tenter le chargement.
                        loadAddonAssembly(serverAddons, fileInfo);
                    }
                }
            }
            catch (Exception e)
            {
                // A failure while listing the directory is logged, leaving the list empty or
                // partly filled, so the declaration check then treats add-ons that were not loaded
                // as missing.
                Log.CodeError(e);
            }
        }

        private static void loadAddonAssembly(List<IServerAddon> serverAddons, FileInfo fileInfo)
        {
            string fileName = fileInfo.FullName;
            try
            {
                Assembly assembly = Assembly.LoadFrom(fileName);
                // GetTypes loads every type, so one type that fails to load raises
                // ReflectionTypeLoadException and no add-on from that file is added.
                foreach (Type type in assembly.GetTypes())
                {
                    if (type.IsClass && !type.IsAbstract)
                    {
                        if (typeof(IServerAddon).IsAssignableFrom(type))
                        {
                            // Only a public parameterless constructor is found this way; a type
                            // without one is logged and skipped while the rest of the assembly is
                            // still scanned.
                            ConstructorInfo emptyConstructor = type.GetConstructor(new Type[0]);
                            if (emptyConstructor == null)
                            {
                                Log.DsetaError("Unable to find the empty constructor for classs '" + type.FullName + "' in assembly '" + assembly.FullName + "'.");
                                continue;
                            }
                            IServerAddon instance = (IServerAddon)emptyConstructor.Invoke(new object[0]);
                            serverAddons.Add(instance);
                        }
                    }
                }
            }
            catch (BadImageFormatException e)
            {
                // A named file that is not a .NET assembly is only noted at debug level.
                Log.CodeDebug("File is not a .net assembly.\nFile='" + fileName + "'\nException= " + e.Message);
            }
            catch (ReflectionTypeLoadException e)
            {
                // afficher les details dans le log visible clients.
                Log.DsetaError("Error loading assembly '" + fileName + "'", e.ToString());
                Log.Singleton.Indent(LogTools.LogLevel.CODE_INFO_DEBUG);
                // Each loader exception is written one level indented under the error, and the
                // indent is undone afterwards.
                foreach (Exception subE in new List<Exception>(e.LoaderExceptions))
                {
                    Log.CodeDebug(subE.ToString());
                }
                Log.Singleton.Unindent(LogTools.LogLevel.CODE_INFO_DEBUG);
            }
            catch (Exception e)
            {
                Log.CodeError("Error loading assembly '" + fileName + "'", e);
            }
        }

        private static void plugEachServerAddon(List<IServerAddon> serverAddons, WritableNodeSet.WritableNodeSet writableNodeSet)
        {
            foreach (IServerAddon serverAddon in serverAddons)
            {
                try
                {
                    // affichage admin constant de cette information pour se faciliter la tache
                    Log.AdminInfo("Loading ServerAddon '" + serverAddon.GetType().Name + "'... ");
                    serverAddon.Plug(writableNodeSet);
                }
                catch (Exception e)
                {
                    Log.DsetaError("While adding '" + serverAddon.GetType().FullName + "' server addon : " + e);
                    // Rethrowing ends the loop, so add-ons after the failing one are not plugged
                    // while those before it stay plugged.
                    throw;
                }
            }
        }
    }
}
