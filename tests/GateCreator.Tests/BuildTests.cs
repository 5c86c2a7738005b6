/*
 * Checks the app's build output without running it: the exe's compiled resource names, the event
 * hookups in Window1's generated code, and the template file copied beside the exe. Every path is
 * derived once, in static fields, from the test's own output folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using Xunit;

namespace GateCreator.Tests
{
    /// <summary>
    /// Reads what the app's build writes, built in the same configuration as these tests. No type
    /// of GateCreator.exe is loaded: they all need WPF.
    /// </summary>
    public class BuildTests
    {
        /// <summary>
        /// The test output folder ends in bin/&lt;configuration&gt;/net48, so its parent's name
        /// gives the configuration, for example Debug.
        /// </summary>
        static readonly string configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent.Name;
        /// <summary>
        /// Five levels up from tests/GateCreator.Tests/bin/Debug/net48 is the folder that holds
        /// both tests and src.
        /// </summary>
        static readonly string src = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..", "src");
        static readonly string appFolder = Path.Combine(src, "bin", configuration, "net48");
        /// <summary>
        /// This file is read during type initialization, so if it is missing, every test here
        /// fails.
        /// </summary>
        static readonly string window1Connections = File.ReadAllText(Path.Combine(src, "obj", configuration, "net48", "Window1.g.cs"));

        [Fact]
        public void StartFindsTheWindowThatStartupUriNames()
        {
            // Only a manifest resource is read from the assembly, so none of its WPF types has to
            // resolve.
            Assembly exe = Assembly.LoadFile(Path.GetFullPath(Path.Combine(appFolder, "GateCreator.exe")));
            List<string> keys = new List<string>();
            using (ResourceReader reader = new ResourceReader(exe.GetManifestResourceStream("GateCreator.g.resources")))
            {
                IDictionaryEnumerator entry = reader.GetEnumerator();
                while (entry.MoveNext())
                    keys.Add((string)entry.Key);
            }
            Assert.Contains("window1.baml", keys);
        }

        [Fact]
        public void PreviewHandlersAreJoinedToEachGatesAddressAndNameBoxes()
        {
            // Each gate checks two text boxes: gate 1 uses textBox1 and textBox7, and gate 5 uses
            // textBox5 and textBox11.
            for (int gate = 1; gate <= 5; gate++)
                foreach (int box in new[] { gate, gate + 6 })
                    Assert.Contains("this.textBox" + box + ".TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.textBox" + box + "_TextChanged);", window1Connections);
        }

        [Fact]
        public void CreateIsJoinedToTheButtonAndReadsATemplateWithEachPlaceholder()
        {
            Assert.Contains("this.button1.Click += new System.Windows.RoutedEventHandler(this.button1_Click);", window1Connections);
            string template = File.ReadAllText(Path.Combine(appFolder, "porteModele.vmf"));
            Assert.Contains("***IDGROUP***", template);
            Assert.Contains("***FOND_STARGATE***", template);
            Assert.Contains("***GATEADDR***", template);
        }
    }
}
