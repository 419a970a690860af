// Stand-in for System.Management (WMI) on Mono, where ManagementClass.GetInstances throws
// NotImplementedException. Only what GetDeviceNames calls: the Win32_PnPEntity instances are
// the serial ports that Mono's SerialPort can open under a COM name, that is the entries of the
// working directory named COM1 to COM999 that lead to a terminal device, each named
// "<the device it leads to> (COMn)". A Windows build uses the framework's System.Management.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementClass
    {
        readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            List<ManagementObject> found = new List<ManagementObject>();
            if (path != "Win32_PnPEntity") return new ManagementObjectCollection(found);
            foreach (string entry in Directory.GetFileSystemEntries(Directory.GetCurrentDirectory(), "COM*"))
            {
                string com = Path.GetFileName(entry);
                if (!Regex.IsMatch(com, "^COM[1-9][0-9]{0,2}$")) continue;
                string device = Terminal(entry);
                if (device != null) found.Add(new ManagementObject(device + " (" + com + ")"));
            }
            return new ManagementObjectCollection(found);
        }

        const int O_RDONLY_NOCTTY_NONBLOCK = 0x100 | 0x800;
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int isatty(int fd);
        [DllImport("libc")] static extern IntPtr realpath(string path, IntPtr resolved);
        [DllImport("libc")] static extern void free(IntPtr ptr);

        // The device an entry leads to, when it is a terminal; otherwise null.
        static string Terminal(string entry)
        {
            int fd = open(entry, O_RDONLY_NOCTTY_NONBLOCK);
            if (fd < 0) return null;
            bool tty = isatty(fd) == 1;
            close(fd);
            if (!tty) return null;
            IntPtr real = realpath(entry, IntPtr.Zero);
            string device = Marshal.PtrToStringAnsi(real);
            free(real);
            return device;
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        readonly string name;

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
