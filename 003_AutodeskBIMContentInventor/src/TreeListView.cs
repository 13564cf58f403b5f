/*
 * Extends the WPF TreeView with a shared set of grid columns, and adds a converter that indents an
 * element by how deeply it sits in the tree. The static constructor points the default style key
 * at TreeListView, so its appearance comes from a style keyed to that type. The converter turns an
 * element into a left offset of 10 units per TreeViewItem level above the top level.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace Autodesk.BIMContent.Inventor
{      
    public class TreeListView : TreeView 
    {
        /// <summary>
        /// Registered as dependency properties so they can be bound and styled. AllowsColumnReorder
        /// defaults to false, and Columns stays null until the constructor sets it.
        /// </summary>
        public static readonly DependencyProperty AllowsColumnReorderProperty = DependencyProperty.Register("AllowsColumnReorder", typeof(bool), typeof(TreeListView), new UIPropertyMetadata(false));
        public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register("Columns", typeof(GridViewColumnCollection), typeof(TreeListView), new UIPropertyMetadata(null));

        static TreeListView() 
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TreeListView), new FrameworkPropertyMetadata(typeof(TreeListView)));
        }

        public TreeListView() 
        {
            // Each instance gets its own collection, because a collection given as the metadata
            // default would be shared by every TreeListView.
            Columns = new GridViewColumnCollection();
        }

        public GridViewColumnCollection Columns 
        {
            get 
            {
                return (GridViewColumnCollection)GetValue(ColumnsProperty);
            }
            set 
            {
                SetValue(ColumnsProperty, value);
            }
        }

        public bool AllowsColumnReorder
        {
            get
            {
                return (bool)GetValue(AllowsColumnReorderProperty);
            }
            set
            {
                SetValue(AllowsColumnReorderProperty, value);
            }
        }
    }
  
    public class TreeListViewExpander : ToggleButton 
    {
        public TreeListViewExpander()
        {
        }
    }

    public class TreeListViewConverter : IValueConverter 
    {
        public static Double Indentation
        {
            get
            {
                return 10;
            }
        }

        public object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture) 
        {
            DependencyObject item = value as DependencyObject;
            if (item == null)
            {
                return null;
            }

            if (targetType == typeof(Double)) 
            {
                // Depth starts at -1 so the item's own container is not counted. An element inside
                // a top-level item finds one TreeViewItem, giving depth 0 and an indent of 0. One
                // level deeper finds two, giving depth 1 and an indent of 10.
                int depth = -1;
                for (; item != null; item = VisualTreeHelper.GetParent(item))
                {
                    if ((item as TreeViewItem) != null)
                    {
                        depth++;
                    }
                }

                return Indentation * depth;
            }

        // Only Double targets are handled; any other target type throws.
        throw new NotSupportedException(String.Format("Cannot convert from <{0}> to <{1}> using <TreeListViewConverter>.", value.GetType(), targetType));
        }

        public object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture) 
        {
          throw new NotSupportedException("This method is not supported.");
        }
    }
}
