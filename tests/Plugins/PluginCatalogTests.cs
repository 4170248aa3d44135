/*
 * Loads each Plugin.*.dll from the program's bin/Debug folder, reached by going up three folders
 * from the test assembly, in the reflection-only context. It lists every two-argument export as
 * group, contract type and type name. The sorted list must match the seven expected exports
 * exactly, so a tile added, dropped or moved to another group fails the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace BraveTra.Tests.Plugins
{
    public class PluginCatalogTests
    {
        /// <summary>
        /// TopView's DirectoryCatalog takes Plugin.*.dll beside SydaRa.exe and asks for BaseTile
        /// under each group name; the tiles derive from WPF types, so their export attributes are
        /// read from metadata only.
        /// </summary>
        [Fact]
        public void EveryPluginInTheProgramFolderExportsItsTilesUnderTopViewsGroups()
        {
            string dir = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(PluginCatalogTests).Assembly.Location), "../../../006_SydaRa/bin/Debug"));
            // Reflection-only loads resolve no dependencies by themselves; this handler takes them
            // from the program folder, or else by full name.
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(dir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.ReflectionOnlyLoadFrom(file) : Assembly.ReflectionOnlyLoad(e.Name);
            };
            var exports = new List<string>();
            foreach (string file in Directory.GetFiles(dir, "Plugin.*.dll"))
            {
                Type[] types;
                // When some types cannot load, GetTypes throws and the catch keeps the ones that
                // did.
                try { types = Assembly.ReflectionOnlyLoadFrom(file).GetTypes(); }
                catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                // Attributes of reflection-only types cannot be instantiated, so exports are
                // matched by attribute type name through CustomAttributeData.
                foreach (Type t in types)
                    foreach (CustomAttributeData a in CustomAttributeData.GetCustomAttributes(t))
                        if (a.AttributeType.FullName == "System.ComponentModel.Composition.ExportAttribute" && a.ConstructorArguments.Count == 2)
                            exports.Add(a.ConstructorArguments[0].Value + ":" + ((Type)a.ConstructorArguments[1].Value).FullName + ":" + t.Name);
            }
            exports.Sort();
            Assert.Equal(new[]
            {
                "HIS:BraveTra.Engine.BaseTile:ThreeTestDoc", "LIS:BraveTra.Engine.BaseTile:Germiculture", "LIS:BraveTra.Engine.BaseTile:Laboratory",
                "LIS:BraveTra.Engine.BaseTile:LifeCurve", "PACS:BraveTra.Engine.BaseTile:StudyTile", "Remote:BraveTra.Engine.BaseTile:Remote",
                "SingleDisease:BraveTra.Engine.BaseTile:SingleDiseaseTile"
            }, exports);
        }
    }
}
