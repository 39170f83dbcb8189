// Stand-in for the BepInEx plug-in loader, a host program: only the base class and attribute the plug-in uses.
using System;

namespace BepInEx
{
    public class BaseUnityPlugin
    {
    }

    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }
}
