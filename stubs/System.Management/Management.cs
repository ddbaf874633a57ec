// Stand-in for the framework's System.Management (WMI), used off Windows, where Mono's
// throws NotImplementedException. Only what CheckPrg's GetDeviceName calls. Win32_PnPEntity
// has one device for each COM<n> entry of the working directory, where the board stand-in
// links its port, named "Serial Port (COM<n>)".
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementClass
    {
        private string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObjectCollection moc = new ManagementObjectCollection();
            if (path != "Win32_PnPEntity") return moc;
            foreach (string entry in Directory.GetFileSystemEntries(Directory.GetCurrentDirectory(), "COM*"))
            {
                string name = Path.GetFileName(entry);
                if (Regex.IsMatch(name, @"^COM[0-9]+$")) moc.Add(new ManagementObject("Serial Port (" + name + ")"));
            }
            return moc;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject
    {
        private string name;

        internal ManagementObject(string name)
        {
            this.name = name;
        }

        public object GetPropertyValue(string propertyName)
        {
            return propertyName == "Name" ? name : null;
        }
    }
}
