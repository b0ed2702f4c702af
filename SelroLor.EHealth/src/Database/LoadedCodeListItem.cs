/*
 * Row class for the LoadedCodeLists table. It records, for each code list name, when it was
 * loaded, its checksum, its validity window and its last modification.
 */
using System;
using ServiceStack.DataAnnotations;

namespace SelroLor.EHealth.Database
{
    [Alias("LoadedCodeLists")]
    public class LoadedCodeListItem
    {
        [Alias("lclName")]
        public string Name { get; set; }

        [Alias("lclDateLoaded")]
        public DateTime DateLoaded { get; set; }

        [Alias("lclChecksum")]
        public string Checksum { get; set; }

        /// <summary>
        /// The DateTime fields are non-nullable, so an unset instance holds DateTime.MinValue.
        /// </summary>
        [Alias("lclValidFrom")]
        public DateTime ValidFrom { get; set; }

        [Alias("lclValidTo")]
        public DateTime ValidTo { get; set; }

        [Alias("lclLastModified")]
        public DateTime LastModified { get; set; }
    }
}
