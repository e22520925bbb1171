/*
 * Lets the user pick one or several attachment tags. The constructor loads every tag name once
 * from the constituent API and wraps each one in an AttachmentTagView. SearchAsync filters that
 * list locally by substring. In multi-select mode a check box column binds to each view's Selected
 * flag, and SelectedItems reads those flags back. Filtered results hold the same view objects, so
 * checks survive changes to the search text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Data.Models;
using Microsoft.Extensions.Logging;
using ApiModels = PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent.Models;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Windows
{
    /// <summary>
    /// One grid row: a tag name plus a check state that raises PropertyChanged, so the bound check
    /// box and the row stay in step.
    /// </summary>
    public class AttachmentTagView : INotifyPropertyChanged
    {
        public string TagName { get; set; }

        private bool _selected;
        public bool Selected 
        {
            get { return _selected; }
            set
            {
                _selected = value;
                // CallerMemberName supplies "Selected" as the property name.
                NotifyPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// A List of tag rows that also raises a notification when IsLoading changes; adding or
    /// removing items raises none.
    /// </summary>
    public class AttachmentTagCollectionView : System.Collections.Generic.List<AttachmentTagView>, INotifyPropertyChanged
    {
        private bool _isLoading;
        public bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                NotifyPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged([CallerMemberName] String propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    class AttachmentTagSearchWindow 
        : SearchWindowBase<AttachmentTagView>
    {
        private readonly AttachmentTagCollectionView _collection;
        private bool _multiSelect;

        /// <summary>
        /// In multi-select mode returns the names of the checked rows in load order; otherwise
        /// returns a one-element list holding the name of the grid's SelectedItem.
        /// </summary>
        public List<string> SelectedItems 
        {
            get
            {
                if (_multiSelect)
                    return _collection.Where(x => x.Selected).Select(x => x.TagName).ToList();

                return new List<string> { SelectedItem.TagName };
            }
        }

        public AttachmentTagSearchWindow(ILogger logger, ApiClientFactory client_factory, bool multi_select = false)
            : base(logger, client_factory)
        {
            _multiSelect = multi_select;

            using(var client = ClientFactory.CreateConstituentClient())
            {
                // Task.Run runs the API call on the thread pool and .Result waits for it, so the
                // window is built with every tag already loaded; a failed call surfaces here
                // wrapped in an AggregateException.
                var tags = Task.Run(() => client.AttachmentTagsListAsync()).Result
                    .Value
                    .Select(x => new AttachmentTagView { TagName = x })
                    .ToList();

                _collection = new AttachmentTagCollectionView();
                _collection.AddRange(tags);
            }
        }

        protected override async Task<System.Collections.Generic.IEnumerable<AttachmentTagView>> SearchAsync(string search_text, CancellationToken cancellation_token)
        {
            // Returns the full collection itself, so every row keeps its Selected state.
            if (string.IsNullOrEmpty(search_text))
                return _collection;

            // A new list holding the same AttachmentTagView objects, so a box checked here also
            // marks that row in _collection.
            var tags = new AttachmentTagCollectionView();
            var results = _collection.Where(item => FilterPredicate(search_text, item.TagName)).ToList();
            tags.AddRange(results);

            return tags;
        }

        private bool FilterPredicate(string search_text, string item)
        {
            // A null name counts as empty. For example, "don" matches "Major Donor" in any letter
            // case.
            return (item ?? string.Empty).IndexOf(search_text, System.StringComparison.CurrentCultureIgnoreCase) > -1;
        }

        protected override void SetupColumnBindings(ObservableCollection<DataGridColumn> columns)
        {
            if(_multiSelect)
            {
                //// We have to define a data grid template because when rows are sorted the indexes no longer match and we need the checkbox value to change when the user checks the box.
                var check_box_factory = new FrameworkElementFactory(typeof(CheckBox));
                check_box_factory.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                check_box_factory.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);
                // Writes each click straight to the row's Selected flag, which SelectedItems
                // reads.
                check_box_factory.SetBinding(CheckBox.IsCheckedProperty, new Binding("Selected") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });

                // Template column hosting the check box; it is added only in multi-select mode,
                // before the name column.
                columns.Add(new DataGridTemplateColumn
                {
                    Header = "Selected",
                    CellTemplate = new DataTemplate { VisualTree = check_box_factory },
                    Width = DataGridLength.Auto
                });
            }

            columns
               .Add(new DataGridTextColumn
               {
                   Header = "Tag Name",
                   Binding = new Binding("TagName"),
                   Width = new DataGridLength(1.0, DataGridLengthUnitType.Star),
                   MinWidth = 100.0
               });
        }
    }
}
