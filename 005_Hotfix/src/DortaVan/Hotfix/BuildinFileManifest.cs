/*
 * A Unity asset that holds a serializable list of built-in files, each with a package name, file
 * name and CRC32 string.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace DortaVan.Hotfix
{
    public class BuildinFileManifest : ScriptableObject
    {
        [Serializable]
        public class Element
        {
            public string PackageName;
            public string FileName;
            public string FileCRC32;
        }

        public List<Element> BuildinFiles = new List<Element>();
    }
}
