// Stand-in for the host's Ocean API (Slb.Ocean.Petrel): the host's registries and its project.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Slb.Ocean.Petrel.DomainObject;
using Slb.Ocean.Petrel.Workflow;

namespace Slb.Ocean.Petrel
{
    public static class PetrelSystem
    {
        public static readonly WorkflowEditor WorkflowEditor = new WorkflowEditor();
        public static readonly ProcessDiagram ProcessDiagram = new ProcessDiagram();
        public static readonly ConfigurationService ConfigurationService = new ConfigurationService();
    }

    public class WorkflowEditor
    {
        internal readonly List<Workstep> Worksteps = new List<Workstep>();
        internal readonly Dictionary<Type, WorkflowEditorUIFactory> UIFactories = new Dictionary<Type, WorkflowEditorUIFactory>();

        public void Add(Workstep workstep) { Worksteps.Add(workstep); }
        public void AddUIFactory<TArgs>(WorkflowEditorUIFactory factory) { UIFactories[typeof(TArgs)] = factory; }
        public void RemoveUIFactory<TArgs>() { UIFactories.Remove(typeof(TArgs)); }

        /// <summary>Shows, as a modal dialog, the UI that the factory registered for the package's type builds.</summary>
        internal void ShowDialog(Workstep workstep, object argumentPackage, WorkflowContext context)
        {
            using (Form form = new Form())
            {
                Control ui = UIFactories[argumentPackage.GetType()].CreateDialogUI(workstep, argumentPackage, context);
                form.ClientSize = ui.Size;
                form.Controls.Add(ui);
                form.ShowDialog();
            }
        }
    }

    public class ProcessDiagram
    {
        internal readonly Dictionary<string, List<Process>> Folders = new Dictionary<string, List<Process>>();

        public void Add(Process process, string folder)
        {
            if (!Folders.ContainsKey(folder))
                Folders[folder] = new List<Process>();
            Folders[folder].Add(process);
        }

        public void Remove(Process process)
        {
            foreach (List<Process> processes in Folders.Values)
                processes.Remove(process);
        }
    }

    public class ConfigurationService
    {
        internal readonly List<XmlDocument> Configurations = new List<XmlDocument>();

        /// <summary>Parses and keeps the ribbon layout; the stand-in draws no ribbon.</summary>
        public void AddConfiguration(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            Configurations.Add(document);
        }
    }

    public static class PetrelLogger
    {
        /// <summary>
        /// Prints to the console in this stub; in Petrel the message goes to the host's output
        /// window.
        /// </summary>
        public static void InfoOutputWindow(string message) { Console.WriteLine(message); }
    }

    public static class PetrelProject
    {
        static PetrelProject() { PrimaryProject = new Project(); }
        public static Project PrimaryProject { get; internal set; }
    }
}
