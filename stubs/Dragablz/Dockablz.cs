// Stand-in for Dragablz.Dockablz (Layout, Branch): a Branch shows its two items side by side
// (Horizontal) or stacked (Vertical) with a splitter between them; FirstItemLength is the size of
// the first item, as the splitter leaves it.
using System.Windows;
using System.Windows.Controls;

namespace Dragablz.Dockablz
{
    /// <summary>
    /// An empty ContentControl here: it only shows its content, without the docking, floating items
    /// or branch building that Dragablz's Layout provides.
    /// </summary>
    public class Layout : ContentControl
    {
    }

    public class Branch : ContentControl
    {
        private readonly Grid grid = new Grid();
        private readonly ContentControl first = new ContentControl();
        private readonly ContentControl second = new ContentControl();
        private readonly GridSplitter splitter = new GridSplitter { ResizeBehavior = GridResizeBehavior.PreviousAndNext };
        private readonly DefinitionBase[] columns = { new ColumnDefinition(), new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition() };
        private readonly DefinitionBase[] rows = { new RowDefinition(), new RowDefinition { Height = GridLength.Auto }, new RowDefinition() };
        private Orientation orientation;
        private GridLength firstItemLength = new GridLength(1, GridUnitType.Star);

        public Branch()
        {
            grid.Children.Add(first);
            grid.Children.Add(splitter);
            grid.Children.Add(second);
            Content = grid;
            Orientation = Orientation.Horizontal;
        }

        /// <summary>
        /// Orientation, FirstItem, SecondItem and FirstItemLength are plain properties here, so
        /// XAML can set them but cannot bind them, unlike the dependency properties of Dragablz's
        /// Branch.
        /// </summary>
        public Orientation Orientation
        {
            get => orientation;
            set
            {
                orientation = value;
                var horizontal = value == Orientation.Horizontal;
                grid.ColumnDefinitions.Clear();
                grid.RowDefinitions.Clear();
                var definitions = horizontal ? columns : rows;
                foreach (var definition in definitions)
                {
                    if (horizontal)
                    {
                        grid.ColumnDefinitions.Add((ColumnDefinition)definition);
                    }
                    else
                    {
                        grid.RowDefinitions.Add((RowDefinition)definition);
                    }
                }
                for (int i = 0; i < grid.Children.Count; i++)
                {
                    Grid.SetColumn(grid.Children[i], horizontal ? i : 0);
                    Grid.SetRow(grid.Children[i], horizontal ? 0 : i);
                }
                splitter.Width = horizontal ? 5 : double.NaN;
                splitter.Height = horizontal ? double.NaN : 5;
                splitter.HorizontalAlignment = horizontal ? HorizontalAlignment.Center : HorizontalAlignment.Stretch;
                splitter.VerticalAlignment = horizontal ? VerticalAlignment.Stretch : VerticalAlignment.Center;
                FirstItemLength = firstItemLength;
            }
        }

        public GridLength FirstItemLength
        {
            get => orientation == Orientation.Horizontal ? ((ColumnDefinition)columns[0]).Width : ((RowDefinition)rows[0]).Height;
            set
            {
                firstItemLength = value;
                ((ColumnDefinition)columns[0]).Width = orientation == Orientation.Horizontal ? value : new GridLength(1, GridUnitType.Star);
                ((RowDefinition)rows[0]).Height = orientation == Orientation.Vertical ? value : new GridLength(1, GridUnitType.Star);
            }
        }

        public object FirstItem
        {
            get => first.Content;
            set => first.Content = value;
        }

        public object SecondItem
        {
            get => second.Content;
            set => second.Content = value;
        }
    }
}
