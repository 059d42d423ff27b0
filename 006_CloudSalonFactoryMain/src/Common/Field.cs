/*
 * Holds one column description (a default position, a lookup key and a display name), fixed at
 * construction and exposed only through read-only properties.
 */
namespace Cloud.SalonFactory.Main.Common
{
    public class Field
    {
        private int defaultIndex;
        private string key;
        private string name;

        /// <summary>
        /// Leaves the index at 0 and both strings null, and no setters exist to fill them in later.
        /// </summary>
        public Field()
        {
        }

        public Field(int defaultIndex, string key, string name)
        {
            this.defaultIndex = defaultIndex;
            this.key = key;
            this.name = name;
        }

        public int DefaultIndex
        {
            get 
            {
                return this.defaultIndex;
            }
        }

        public string Key
        {
            get 
            {
                return this.key;
            }
        }

        public string Name
        {
            get 
            {
                return this.name;
            }
        }
    }
}
