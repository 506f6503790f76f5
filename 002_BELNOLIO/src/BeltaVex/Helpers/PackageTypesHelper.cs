using System.Collections.Generic;
using System.Linq;

namespace BeltaVex.Helpers
{
    /// <summary>
    /// A package type (kollislag) that a package may be given.
    /// </summary>
    public class PackageTypeLM
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// The package types offered for packages. They are the package codes of UN/ECE
    /// Recommendation 21 and need no connection to the company.
    /// </summary>
    public static class PackageTypesHelper
    {
        private static readonly string[,] types =
        {
            { "PX", "Pall", "Pallet" },
            { "PE", "EUR-pall", "Pallet, modular, collars 80cm x 120cm" },
            { "AF", "Halvpall", "Pallet, modular, collars 80cm x 60cm" },
            { "CT", "Kartong", "Carton" },
            { "BX", "Låda", "Box" },
            { "CS", "Back", "Case" },
            { "CR", "Bur", "Crate" },
            { "PK", "Paket", "Package" },
            { "BG", "Påse", "Bag" },
            { "SA", "Säck", "Sack" },
            { "RO", "Rulle", "Roll" },
            { "DR", "Fat", "Drum" },
            { "BE", "Bunt", "Bundle" },
            { "EN", "Kuvert", "Envelope" },
            { "NE", "Oemballerat", "Unpacked or unpackaged" },
        };

        public static List<PackageTypeLM> GetPackageTypes()
        {
            return Enumerable.Range(0, types.GetLength(0))
                .Select(i => new PackageTypeLM { Code = types[i, 0], Name = types[i, 1], Description = types[i, 2] })
                .ToList();
        }
    }
}
