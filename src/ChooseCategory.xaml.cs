using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace ListBoxDrillDown
{
    /// <summary>
    /// Lists the children of one category; choosing one that has subcategories lists its children in turn.
    /// </summary>
    public sealed partial class ChooseCategory : Page
    {
        public ChooseCategory()
        {
            this.InitializeComponent();
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            // The parameter is the ID of the category to list; App passes its launch arguments on first
            // launch, which means the top level, -1.
            int categoryId = e.Parameter is int ? (int)e.Parameter : -1;

            Categories categories = await new CategoriesDataSource().CallGetCategoryInfo(categoryId);

            this.CategoryList.ItemsSource = categories.Items;
        }

        private void CategoryList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            CategoryDetails item = this.CategoryList.SelectedItem as CategoryDetails;

            // Only a category with subcategories, marked with the arrow, drills down.
            if (item != null && item.categoryName.EndsWith(" ->"))
            {
                this.Frame.Navigate(typeof(ChooseCategory), item.categoryId);
            }
        }

        private void Back_Click(object sender, RoutedEventArgs e)
        {
            if (this.Frame.CanGoBack)
            {
                this.Frame.GoBack();
            }
        }
    }
}
