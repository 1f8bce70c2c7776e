/*
 * Runs the category data source against the local shopping service that the fixture starts, and
 * checks each listed item's ID and name in order.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using ListBoxDrillDown.Stubs;
using Xunit;

namespace ListBoxDrillDown.Tests
{
    /// <summary>
    /// Starts the stand-in web service once for the tests, and sends HttpClient's requests to it as a proxy.
    /// </summary>
    public class ServiceFixture : IDisposable
    {
        private ShoppingService _Service = new ShoppingService("http://*:5081/", "categories.txt");

        public ServiceFixture()
        {
            // The data source's plain HTTP requests go through this default proxy, so they reach
            // the local listener.
            HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:5081");
        }

        public void Dispose()
        {
            this._Service.Dispose();
        }
    }

    public class CategoriesDataSourceTests : IClassFixture<ServiceFixture>
    {
        private static async Task<string[]> List(int categoryId)
        {
            Categories c = await new CategoriesDataSource().CallGetCategoryInfo(categoryId);

            // Joining ID and name, such as 1 and "Books ->" into "1 Books ->", lets one string
            // check both.
            return c.Items.Select(item => item.categoryId + " " + item.categoryName).ToArray();
        }

        [Fact]
        public async Task TopLevelListsChildrenOfRootWithArrowsOnThoseThatHaveChildren()
        {
            // -1 is the top-level ID that ChooseCategory uses on first launch.
            Assert.Equal(new[] { "1 Books ->", "2 Music ->", "3 Toys" }, await List(-1));
        }

        [Fact]
        public async Task DrillingDownListsOnlyTheChildrenOfTheChosenCategory()
        {
            // The service also returns the requested category's own row, yet only its children are
            // expected.
            Assert.Equal(new[] { "11 Fiction", "12 Science ->" }, await List(1));
        }
    }
}
