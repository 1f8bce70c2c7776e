/*
 * Fetches the child categories of one category from a remote shopping API and turns the XML reply
 * into a Categories object. Each Category element in the reply becomes a CategoryDetails entry,
 * except the requested category itself and any entry with ID -1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Storage;
using System.Xml.Linq;

namespace ListBoxDrillDown
{
    public class CategoriesDataSource
    {

        public async Task<Categories> CallGetCategoryInfo(int CategoryID)
        {
            using HttpClient httpClient = new HttpClient();

            string AppID = "YOUR-EBAY-APP-ID";

            string callname = "http://open.api.ebay.com/Shopping?callname=GetCategoryInfo";

            string RequestURL = callname + "&appid=" + AppID + "&version=679&siteid=0&CategoryID=" + CategoryID.ToString() + "&IncludeSelector=ChildCategories";

            using HttpResponseMessage httpResponse = await httpClient.GetAsync(RequestURL);

            using Stream responseStream = await httpResponse.Content.ReadAsStreamAsync();

            XDocument xDoc = XDocument.Load(responseStream);

            XNamespace ns = "urn:ebay:apis:eBLBaseComponents";

            // The query runs lazily during the foreach. A Category element missing any of these
            // children throws NullReferenceException.
            var CategoriesXmlList =
                from CategoryXml in xDoc.Descendants(ns + "Category")
                select new
                {
                    CategoryID = CategoryXml.Element(ns + "CategoryID").Value,

                    CategoryParentID = CategoryXml.Element(ns + "CategoryParentID").Value,

                    CategoryName = CategoryXml.Element(ns + "CategoryName").Value,

                    LeafCategory = CategoryXml.Element(ns + "LeafCategory").Value

                };

            List<CategoryDetails> Categories = new List<CategoryDetails>();

            Categories c = new Categories();

            foreach (var CategoryXml in CategoriesXmlList)
            {
                // The reply includes the requested category. For example, a request for 20081
                // keeps only its children.
                if ((CategoryXml.CategoryID != "-1")&& (CategoryXml.CategoryID != CategoryID.ToString()))
                {
                    CategoryDetails item = new CategoryDetails();

                    item.categoryId = Convert.ToInt32 (CategoryXml.CategoryID);

                    // Convert.ToBoolean accepts only "true" or "false", in any letter case. A
                    // non-leaf "Antiques" is shown as "Antiques ->".
                    item.categoryName = Convert.ToBoolean(CategoryXml.LeafCategory) ? CategoryXml.CategoryName : CategoryXml.CategoryName +" ->";

                    Categories.Add(item);
                }

            }

            c.Items = Categories;

            return c;
        }
    }
}
