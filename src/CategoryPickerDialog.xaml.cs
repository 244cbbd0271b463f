/*
 * Shows a searchable list of business categories plus popular chips, and returns the choice
 * through SelectedCategory and DialogResult. The constructor builds a deduplicated, sorted master
 * list once. Each search text change reruns ApplyFilter, which rebuilds the visible list, selects
 * its first row and refreshes the count, the empty state and the footer. Enter, double-click, the
 * select button or a chip commits a category. Escape or cancel closes with SelectedCategory null
 * and DialogResult false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Google
{
    public partial class CategoryPickerDialog : Window
    {
        /// <summary>The category the user picked, or null if cancelled.</summary>
        public string SelectedCategory { get; private set; }

        /// <summary>
        /// Filled once in the constructor and only read afterwards, so filtering never drops
        /// entries; among names differing only by case, the first one from BusinessCategories.All
        /// is kept.
        /// </summary>
        private readonly List<string> _all;

        public CategoryPickerDialog(string initialFilter = null)
        {
            InitializeComponent();

            // Keep every category (dupes removed, blanks skipped), sorted.
            _all = BusinessCategories.All
                .Where(c => !string.IsNullOrWhiteSpace(c))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .OrderBy(c => c, StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Chips bind to the popular source as given; it is not deduplicated, sorted or
            // filtered here.
            popularItems.ItemsSource = BusinessCategories.Popular;

            if (!string.IsNullOrWhiteSpace(initialFilter))
                txtSearch.Text = initialFilter;

            // Runs the first filter directly so the list is populated even when no text change
            // happens, as when there is no initial filter.
            ApplyFilter(txtSearch.Text);

            MouseLeftButtonDown += (s, e) =>
            {
                // Lets the window be dragged by any area that does not handle the mouse press
                // itself.
                if (e.ChangedButton == MouseButton.Left) DragMove();
            };

            Loaded += (_, __) =>
            {
                txtSearch.Focus();
                // Focus starts in the search box so typing filters at once, and a selected first
                // row gives Enter a target.
                if (lstCategories.Items.Count > 0) lstCategories.SelectedIndex = 0;
            };

            // Keeps the footer in step with mouse and arrow-key selection changes as well.
            lstCategories.SelectionChanged += (_, __) => UpdateSelectedFooter();
        }

        // ── Search ────────────────────────────────────────────────────────

        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The hint and clear button test the raw text, so a lone space hides the hint while
            // ApplyFilter trims it and still shows every category.
            var query = txtSearch.Text ?? "";

            // Hint + clear button visibility
            lblSearchHint.Visibility  = string.IsNullOrEmpty(query) ? Visibility.Visible   : Visibility.Collapsed;
            btnClearSearch.Visibility = string.IsNullOrEmpty(query) ? Visibility.Collapsed : Visibility.Visible;

            ApplyFilter(query);
        }

        private void btnClearSearch_Click(object sender, RoutedEventArgs e)
        {
            // Clearing raises TextChanged, which reruns the filter and restores the hint;
            // refocusing lets the user type again.
            txtSearch.Clear();
            txtSearch.Focus();
        }

        /// <summary>
        /// Keyboard flow for the search box:
        ///   • Enter → pick the top category in the list
        ///   • Esc   → close without selecting
        ///   • ↓     → move focus into the list
        /// </summary>
        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                SelectTop();
                e.Handled = true;
            }
            else if (e.Key == Key.Down && lstCategories.Items.Count > 0)
            {
                lstCategories.Focus();
                if (lstCategories.SelectedIndex < 0) lstCategories.SelectedIndex = 0;
                // Focusing the ListBox alone does not focus a row, so the row's container gets
                // focus for arrow keys; the container can be null if not yet generated, and then
                // only the list is focused.
                var item = lstCategories.ItemContainerGenerator
                                        .ContainerFromIndex(lstCategories.SelectedIndex) as ListBoxItem;
                item?.Focus();
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                // Escape reuses the cancel path, giving the same result as clicking Cancel.
                BtnCancel_Click(this, new RoutedEventArgs());
                e.Handled = true;
            }
        }

        private void ApplyFilter(string query)
        {
            query = (query ?? "").Trim();

            IEnumerable<string> filtered;
            if (query.Length == 0)
            {
                filtered = _all;
                pnlPopular.Visibility = Visibility.Visible;
                lblSectionHeader.Text = "ALL CATEGORIES";
            }
            else
            {
                // Prefix matches first, then any-substring matches.
                var startsWith = _all.Where(c => c.StartsWith(query, StringComparison.OrdinalIgnoreCase));
                // Prefix matches are excluded so no category appears twice; for "bar", "Bar" and
                // "Barber" come first, then "Wine bar".
                var contains = _all.Where(c => !c.StartsWith(query, StringComparison.OrdinalIgnoreCase)
                                               && c.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0);
                filtered = startsWith.Concat(contains);
                pnlPopular.Visibility = Visibility.Collapsed;
                lblSectionHeader.Text = "SEARCH RESULTS";
            }

            var filteredList = filtered.ToList();
            lstCategories.ItemsSource = filteredList;

            // Resetting to the first row after each filter makes Enter and Select pick the top
            // result.
            if (filteredList.Count > 0) lstCategories.SelectedIndex = 0;

            int total = _all.Count;
            int shown = filteredList.Count;
            // With 250 categories, an empty query shows "250 total" and a query matching 3 shows
            // "3 of 250".
            lblCount.Text = query.Length == 0
                ? $"{total} total"
                : $"{shown} of {total}";

            pnlEmpty.Visibility       = shown == 0 ? Visibility.Visible   : Visibility.Collapsed;
            lstCategories.Visibility  = shown == 0 ? Visibility.Collapsed : Visibility.Visible;

            // Called here as well so the footer updates even when no selection event fires, such
            // as when there are no results.
            UpdateSelectedFooter();
        }

        // ── Popular chip click ────────────────────────────────────────────

        private void popularChip_Click(object sender, RoutedEventArgs e)
        {
            // The category comes from the chip's Tag, and the chip commits at once without
            // touching the list.
            if (sender is Button btn && btn.Tag is string cat)
            {
                if (!string.IsNullOrWhiteSpace(cat))
                {
                    SelectedCategory = cat;
                    DialogResult = true;
                    Close();
                }
            }
        }

        // ── List interactions ─────────────────────────────────────────────

        private void lstCategories_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Commit();
        }

        private void lstCategories_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                Commit();
                e.Handled = true;
            }
            else if (e.Key == Key.Escape)
            {
                BtnCancel_Click(this, new RoutedEventArgs());
                e.Handled = true;
            }
        }

        private void BtnSelect_Click(object sender, RoutedEventArgs e)
        {
            Commit();
        }

        /// <summary>
        /// Pick the first category in the list and close.
        /// Enter in the search box routes here.
        /// </summary>
        private void SelectTop()
        {
            // Does nothing when there are no results, so Enter on an empty search leaves the
            // dialog open.
            if (lstCategories.Items.Count == 0) return;
            lstCategories.SelectedIndex = 0;
            Commit();
        }

        private void Commit()
        {
            // Without a non-blank string selection nothing happens and the dialog stays open.
            if (lstCategories.SelectedItem is string cat && !string.IsNullOrWhiteSpace(cat))
            {
                SelectedCategory = cat;
                DialogResult      = true;
                Close();
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            SelectedCategory = null;
            DialogResult      = false;
            Close();
        }

        // ── Misc ──────────────────────────────────────────────────────────

        private void UpdateSelectedFooter()
        {
            var sel = lstCategories.SelectedItem as string;
            // The footer goes blank when nothing is selected.
            lblSelected.Text = (sel != null && !string.IsNullOrWhiteSpace(sel)) ? "Selected: " + sel : "";
        }
    }
}
