using System;
using System.Reflection;

namespace WelnoLin.Models
{
    class PrintTemplateModel
    {
        [Obfuscation(Feature = "renaming")]
        public int Id { get; set; }

        [Obfuscation(Feature = "renaming")]
        public string Name { get; set; }

        [Obfuscation(Feature = "renaming")]
        public string Type { get; set; }

        [Obfuscation(Feature = "renaming")]
        public DateTime CreateTime { get; set; }

        public string LocalFilePath { get; set; }

        /// <summary>
        /// Defaults to true, so an instance that never sets it, including one deserialized without
        /// the field, counts as online.
        /// </summary>
        public bool IsOnline { get; set; } = true;
    }
}
