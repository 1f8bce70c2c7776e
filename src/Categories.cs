using System.Collections.Generic;



using System.Net.Http;

using Windows.Web.Http;

using Windows.Foundation;

using Windows.Storage;




namespace ListBoxDrillDown

{
    /// <summary>

    /// The list of Item objects.

    /// </summary>

    public class Categories

    {

        /// <summary>
        /// Starts as an empty list, so Items is never null unless a caller assigns null.
        /// </summary>
        private List<CategoryDetails> _Items = new List<CategoryDetails>();

        public List<CategoryDetails> Items

        {

            get

            {

                return this._Items;

            }

            set

            {

                this._Items = value;

            }

        }

    }



    /// <summary>

    /// Holds the data for a single row in the data source.  This includes category ID and name.

    /// </summary>

    public class CategoryDetails

    {

        /// <summary>
        /// Holds the numeric ID that is passed back to the web service to fetch this category's
        /// children.
        /// </summary>
        int _categoryId;

        public int categoryId { get { return this._categoryId; } set { this._categoryId = value; } }

        string _categoryName;

        /// <summary>
        /// Carries a trailing arrow when the category has subcategories, so it is display text
        /// rather than the raw name.
        /// </summary>
        public string categoryName { get { return this._categoryName; } set { this._categoryName = value; } }

    }

}
