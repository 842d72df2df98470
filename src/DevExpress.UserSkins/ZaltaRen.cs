/*
 * Holds five fixed skin entries, each exposed through its own property as a two-element array of a
 * name and a lowercase prefix ending in a period.
 */
namespace DevExpress.UserSkins
{
    public class ZaltaRen
    {
        public ZaltaRen()
        {
        }

        /// <summary>
        /// Each getter builds a new array on every read, so changing a returned element affects no
        /// later read.
        /// </summary>
        public string[] SkinInfo1
        {
            get { return new string[] { "RenteviaMetro", "renteviametro." }; }
        }

        public string[] SkinInfo2
        {
            get { return new string[] { "MetroLight", "metrolight." }; }
        }

        public string[] SkinInfo3
        {
            get { return new string[] { "Bendex8", "bendex8." }; }
        }

        public string[] SkinInfo4
        {
            get { return new string[] { "Flat", "flat." }; }
        }

        public string[] SkinInfo5
        {
            get { return new string[] { "Test", "test." }; }
        }
    }
}
