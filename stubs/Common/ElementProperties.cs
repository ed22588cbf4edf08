// Part of the stand-in for the Extender library: names and symbols of the elements.
using System;
using System.Globalization;

namespace NORVOLOR.Extender.Common
{
    /// <summary>
    /// Names and symbols of the elements 1 (hydrogen) to 103 (lawrencium), by atomic number.
    /// </summary>
    public static class ElementProperties
    {
        /// <summary>The highest atomic number known here.</summary>
        public const int MaximumAtomicNumber = 103;

        private static readonly string[] Symbols =
        {
            "H", "He", "Li", "Be", "B", "C", "N", "O", "F", "Ne", "Na", "Mg", "Al", "Si", "P", "S", "Cl", "Ar",
            "K", "Ca", "Sc", "Ti", "V", "Cr", "Mn", "Fe", "Co", "Ni", "Cu", "Zn", "Ga", "Ge", "As", "Se", "Br",
            "Kr", "Rb", "Sr", "Y", "Zr", "Nb", "Mo", "Tc", "Ru", "Rh", "Pd", "Ag", "Cd", "In", "Sn", "Sb", "Te",
            "I", "Xe", "Cs", "Ba", "La", "Ce", "Pr", "Nd", "Pm", "Sm", "Eu", "Gd", "Tb", "Dy", "Ho", "Er", "Tm",
            "Yb", "Lu", "Hf", "Ta", "W", "Re", "Os", "Ir", "Pt", "Au", "Hg", "Tl", "Pb", "Bi", "Po", "At", "Rn",
            "Fr", "Ra", "Ac", "Th", "Pa", "U", "Np", "Pu", "Am", "Cm", "Bk", "Cf", "Es", "Fm", "Md", "No", "Lr"
        };

        private static readonly string[] Names =
        {
            "Hydrogen", "Helium", "Lithium", "Beryllium", "Boron", "Carbon", "Nitrogen", "Oxygen", "Fluorine",
            "Neon", "Sodium", "Magnesium", "Aluminium", "Silicon", "Phosphorus", "Sulfur", "Chlorine", "Argon",
            "Potassium", "Calcium", "Scandium", "Titanium", "Vanadium", "Chromium", "Manganese", "Iron", "Cobalt",
            "Nickel", "Copper", "Zinc", "Gallium", "Germanium", "Arsenic", "Selenium", "Bromine", "Krypton",
            "Rubidium", "Strontium", "Yttrium", "Zirconium", "Niobium", "Molybdenum", "Technetium", "Ruthenium",
            "Rhodium", "Palladium", "Silver", "Cadmium", "Indium", "Tin", "Antimony", "Tellurium", "Iodine",
            "Xenon", "Caesium", "Barium", "Lanthanum", "Cerium", "Praseodymium", "Neodymium", "Promethium",
            "Samarium", "Europium", "Gadolinium", "Terbium", "Dysprosium", "Holmium", "Erbium", "Thulium",
            "Ytterbium", "Lutetium", "Hafnium", "Tantalum", "Tungsten", "Rhenium", "Osmium", "Iridium", "Platinum",
            "Gold", "Mercury", "Thallium", "Lead", "Bismuth", "Polonium", "Astatine", "Radon", "Francium", "Radium",
            "Actinium", "Thorium", "Protactinium", "Uranium", "Neptunium", "Plutonium", "Americium", "Curium",
            "Berkelium", "Californium", "Einsteinium", "Fermium", "Mendelevium", "Nobelium", "Lawrencium"
        };

        /// <summary>
        /// Gets the English name of an element, for example "Iron" for 26.
        /// </summary>
        public static string GetElementName(int atomicNumber)
        {
            return Names[CheckAtomicNumber(atomicNumber) - 1];
        }

        /// <summary>
        /// Gets the chemical symbol of an element, for example "Fe" for 26.
        /// </summary>
        public static string GetElementSymbol(int atomicNumber)
        {
            return Symbols[CheckAtomicNumber(atomicNumber) - 1];
        }

        /// <summary>
        /// Gets the atomic number of a symbol as typed; surrounding white space is ignored and the
        /// case must match ("Fe", not "FE"). Text that is no symbol throws FormatException.
        /// </summary>
        public static int GetAtomicNumberByElementSymbol(string symbol)
        {
            int index = Array.IndexOf(Symbols, (symbol ?? string.Empty).Trim());
            if (index < 0)
            {
                throw new FormatException(string.Format(CultureInfo.InvariantCulture, "'{0}' is not an element symbol.", symbol));
            }

            return index + 1;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for a number outside 1 to 103.
        /// </summary>
        internal static int CheckAtomicNumber(int atomicNumber)
        {
            if (atomicNumber < 1 || atomicNumber > MaximumAtomicNumber)
            {
                throw new ArgumentOutOfRangeException(nameof(atomicNumber), atomicNumber, "Atomic numbers run from 1 to 103.");
            }

            return atomicNumber;
        }
    }
}
