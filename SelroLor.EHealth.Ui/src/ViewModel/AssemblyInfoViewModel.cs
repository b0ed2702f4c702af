/*
 * Read-only description of one assembly for display, exposing name, version, code base, location
 * and file timestamp. The assembly name and file info are fetched lazily on first use and cached.
 */
using System;
using System.IO;
using System.Reflection;

namespace SelroLor.EHealth.Ui.ViewModel
{
    public class AssemblyInfoViewModel
    {
        private readonly Assembly _assembly;
        private AssemblyName _assemblyName;
        private FileInfo _fileInfo;

        private AssemblyName AssemblyName => _assemblyName ?? (_assemblyName = _assembly.GetName());

        /// <summary>
        /// When Location is null the cache stays null, so the location is read again on every
        /// access.
        /// </summary>
        private FileInfo FileInfo => _fileInfo ?? (_fileInfo = Location == null ? null : new FileInfo(Location));

        public AssemblyInfoViewModel(Assembly assembly)
        {
            _assembly = assembly;
        }

        public string CodeBase => AssemblyName?.CodeBase;

        public string FullName => AssemblyName?.FullName;

        public DateTime? GeneratedOn => FileInfo?.LastWriteTime;

        public string Location
        {
            get
            {
                try
                {
                    // Any exception from reading the location is swallowed and reported as a null
                    // location.
                    return _assembly.Location;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        public string Name => AssemblyName?.Name;

        public string Version => AssemblyName?.Version?.ToString();
    }
}
