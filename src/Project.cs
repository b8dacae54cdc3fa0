using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Obviren
{
    /// <summary>
    /// A project: its scripts and options, saved as XML in the .ATA file.
    /// </summary>
    [Serializable]
    public class Project
    {
        public string Name = "";
        public string Filename = "";
        public string Filepath = "";
        public string Fullpath = "";
        public List<Script> Scripts = new List<Script>();
        public bool MinOnPlay;
        public bool MinOnRecord;
        public bool AutoSave;

        public static Project New(string name, string filename, string filepath, string fullpath)
        {
            return new Project
            {
                Name = name,
                Filename = filename,
                Filepath = filepath,
                Fullpath = fullpath
            };
        }
    }

    /// <summary>
    /// A script: its code (the text of its .txt file) with the header's name, hotkey and loops.
    /// </summary>
    [Serializable]
    public class Script
    {
        public string Name = "";
        public string Hotkey = "";
        public int LoopCount = 1;
        public string CodeTxt = "";
        public string Notes = "";
        public string Filename = "";
        public string Filepath = "";
        public string FullPath = "";
        public string UID = Guid.NewGuid().ToString();
        public string ID = "0";
        public int TotalTimeMS;

        // the play thread; a Thread cannot be serialised
        [XmlIgnore]
        public Uthread uthread = new Uthread();

        public static Script New(string projectPath, string name, string filepath, string filename, string fullpath)
        {
            return new Script
            {
                Name = name,
                Filepath = filepath,
                Filename = filename,
                FullPath = fullpath
            };
        }
    }
}
