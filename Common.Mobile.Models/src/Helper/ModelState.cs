/*
 * A US state or district pairing a two-letter abbreviation with its name; ToString gives "AL -
 * Alabama".
 */
namespace Common.Mobile.Models.Helper
{
    public class ModelState
    {
        public string Name { get; set; }
        public string Abbreviation { get; set; }

        /// <summary>
        /// Takes the abbreviation first, the reverse of the property order.
        /// </summary>
        public ModelState(string abbreviation, string name)
        {
            Name = name;
            Abbreviation = abbreviation;
        }

        public override string ToString() => $"{Abbreviation} - {Name}";
    }
}
