/*
 * Renders a scrollable vertical list of collapsible categories, each holding items with text, an
 * optional wrapped description and an image. Each category and item caches a rendered bitmap and
 * its top offset in an InternalInfo object. Setting text, image, visibility or expansion clears
 * that cache and reports to the selector, which clears every cache and schedules a repaint. On
 * paint, a Drawer lays out every entry top to bottom, re-rendering invalid bitmaps and setting
 * AutoScrollMinSize, then draws the bitmaps shifted by the scroll position with a translucent
 * hover overlay. Mouse handlers map pointer positions onto the same cached offsets through
 * FindElementAt to track hover, toggle expansion, change selection and raise ItemClicked or
 * RightClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;

using Jalsavik.Misc;

namespace Jalsavik.Controls
{
	/// <summary>
	/// The control paints all content itself from cached bitmaps; ScrollableControl supplies the
	/// vertical scrollbar, which is sized by the AutoScrollMinSize that layout computes.
	/// </summary>
	[DefaultEvent("ItemClicked")]
	public class CategorySelector : ScrollableControl
	{
		// classes
		public class CategoriesList : IEnumerable<Category>
		{
			/// <summary>
			/// The owning selector is passed to every category that Add creates so the category can
			/// report changes back. List order is display order from top to bottom.
			/// </summary>
			CategorySelector _parentCategorySelector;
			List<Category> _categories = new List<Category>();

			public CategoriesList(CategorySelector parentCategorySelector)
			{
				_parentCategorySelector = parentCategorySelector;
			}

			public Category this[int index]
			{
				get
				{
					return _categories[index];
				}
			}

			public int Count
			{
				get
				{
					return _categories.Count;
				}
			}

			/// <summary>
			/// Building the category runs its change notification, which invalidates the whole
			/// selector and requests a repaint, so the new category shows on the next paint without
			/// further calls. Its item list starts empty.
			/// </summary>
			public Category Add(string text, Image image, bool expanded, bool visible)
			{
				Category category = new Category(_parentCategorySelector, text, image, expanded, visible);
				_categories.Add(category);
				return category;
			}

			public void Clear()
			{
				_categories.Clear();
			}

			/// <summary>
			/// Only clears the cached bitmaps and offsets of every category and item; it does not
			/// repaint. CategorySelector.InvalidateAll calls this and then Invalidate.
			/// </summary>
			public void InvalidateAll()
			{
				foreach (Category category in _categories)
				{
					category._InternalInfo.InvalidateAll();
					category.Items.InvalidateAll();
				}
			}

			#region IEnumerable<CategorySelecor.Category> Member

			IEnumerator<Category> IEnumerable<Category>.GetEnumerator()
			{
				foreach (Category category in _categories)
				{
					yield return category;
				}
			}

			#endregion

			#region IEnumerable Member

			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<Category>)this).GetEnumerator();
			}

			#endregion

			/// <summary>
			/// Finds an item with the specified tag in the list.
			/// </summary>
			/// <param name="tag">The tag to search for.</param>
			/// <returns>An object of type <see cref="Item"/> that contains the item, or null if no item with the specified tag was found.</returns>
			/// <exception cref="T:System.ArgumentNullException">The tag was null.</exception>
			public Item GetItemByTag(object tag)
			{
				if (tag == null) { throw new ArgumentNullException("tag"); }

				// Linear search in category order, then item order, including hidden items and
				// items of collapsed categories. It returns the first item whose stored
				// Tag.Equals(tag); items with a null Tag never match.
				foreach (Category category in _categories)
				{
					foreach (Item item in category.Items)
					{
						if (item.Tag != null && item.Tag.Equals(tag))
						{
							return item;
						}
					}
				}

				return null;
			}

			public override string ToString()
			{
				return String.Format("Count = {0}", _categories.Count);
			}
		}

		/// <summary>
		/// Every setter stores the value, clears this category's cached rendering and notifies the
		/// parent selector, so the layout is rebuilt on the next paint.
		/// </summary>
		public class Category
		{
			// internal classes
			internal class InternalInfo
			{
				/// <summary>
				/// Layout cache written by Drawer.UpdateInternalData. Valid means Image and YStart
				/// are current. YStart is the header's top in unscrolled content coordinates and is
				/// -1 while invalid.
				/// </summary>
				private bool _valid;
				private Image _image;

				public bool Valid
				{
					get
					{
						return _valid;
					}
				}

				public void SetValid()
				{
					_valid = true;
				}

				public Image Image
				{
					get
					{
						return _image;
					}
				}

				public void SetImage(Image image)
				{
					_image = image;
				}

				public int YStart
				{
					get
					{
						return _yStart;
					}
				}

				public void SetYStart(int yStart)
				{
					_yStart = yStart;
				}

				#region Implementation
				/// <summary>
				/// Drops the cached bitmap reference and offset. The next layout pass renders a
				/// fresh header and assigns a new YStart.
				/// </summary>
				public void InvalidateAll()
				{
					_valid = false;
					_image = null;
					_yStart = -1;
				}

				private int _yStart = -1;
				#endregion
			}

			#region Private Definitions

			/// <summary>The parent category selector.</summary>
			private CategorySelector _parentCategorySelector;
			/// <summary>
			/// Created once in the constructor and never replaced, so callers may hold on to the
			/// Items reference.
			/// </summary>
			private CategorySelector.ItemsList _items;
			private string _text;
			private Image _image;
			private bool _expanded;
			private bool _visible;

			private InternalInfo _internalInfo = new InternalInfo();

			#endregion

			#region Definitions

			/// <summary>The category selector that contains this category.</summary>
			public CategorySelector ParentCategorySelector
			{
				get
				{
					return _parentCategorySelector;
				}
			}

			/// <summary>Gets the list of items contained in this category.</summary>
			public ItemsList Items
			{
				get
				{
					return _items;
				}
			}

			/// <summary>The text of the category.</summary>
			public string Text
			{
				get
				{
					// A null text reads as empty, so measuring and drawing always receive a
					// string.
					if (_text == null) { return ""; }
					return _text;
				}
				set
				{
					_text = value;
					_CategoryHasChanged();
				}
			}

			/// <summary>The image of the category.</summary>
			public Image Image
			{
				get
				{
					return _image;
				}
				set
				{
					_image = value;
					_CategoryHasChanged();
				}
			}

			/// <summary>The expanded state of the category.</summary>
			public bool Expanded
			{
				get
				{
					return _expanded;
				}
				set
				{
					_expanded = value;
					_CategoryHasChanged();
				}
			}

			/// <summary>The visibility state of the category.</summary>
			public bool Visible
			{
				get
				{
					return _visible;
				}
				set
				{
					_visible = value;
					_CategoryHasChanged();
				}
			}

			#endregion

			public Category(CategorySelector parentCategorySelector, string text, Image image, bool expanded, bool visible)
			{
				_parentCategorySelector = parentCategorySelector;
				_text = text;
				_image = image;
				_expanded = expanded;
				_visible = visible;

				_items = new ItemsList(this);

				// Calling this last leaves the new category invalid and asks the selector, when
				// there is one, to repaint.
				_CategoryHasChanged();
			}

			#region CategoryHasChanged Functions
			/// <summary>
			/// The selector reacts by invalidating every category and item, not just this one. A
			/// change in this header's height shifts the YStart of everything below it. With a null
			/// parent only the local cache is cleared.
			/// </summary>
			private void _CategoryHasChanged()
			{
				// invalidate internal stuff
				_InternalInfo.InvalidateAll();

				// notify the category selector that we changed
				if (_parentCategorySelector != null)
				{
					_parentCategorySelector.CategoryHasChanged(this);
				}
			}
			#endregion

			#region Private Interface

			internal InternalInfo _InternalInfo
			{
				get
				{
					return _internalInfo;
				}
			}

			#endregion

			public override string ToString()
			{
				return String.Format("Category: \"{0}\"", _text);
			}
		}

		public class ItemClickedEventArgs : EventArgs
		{
			Item _item;

			public ItemClickedEventArgs(Item item)
			{
				_item = item;
			}

			public Item Item
			{
				get
				{
					return _item;
				}
			}
		}

		/// <summary>
		/// Handlers receive only the event arguments, with no sender.
		/// </summary>
		public delegate void ItemClickedHandler(ItemClickedEventArgs e);
		// event definitions
		[Browsable(true), Category("CategorySelector"),
		Description("Event raised when an item is clicked.")]
		public event ItemClickedHandler ItemClicked;

		/// <summary>
		/// Raised from OnMouseClick only when a left click selects an item that was not already
		/// selected.
		/// </summary>
		protected virtual void OnItemClicked(ItemClickedEventArgs e)
		{
			if (ItemClicked != null)
			{
				ItemClicked(e);
			}
		}

		/// <summary>
		/// Copies the button, click count, position and wheel delta of the original mouse event.
		/// Category and Item come from FindElementAt, so at most one is non-null, and both are null
		/// over empty space.
		/// </summary>
		public class RightClickedEventArgs : MouseEventArgs
		{
			Category _category;
			Item _item;

			public RightClickedEventArgs(MouseEventArgs mea, Category category, Item item)
				: base(mea.Button, mea.Clicks, mea.X, mea.Y, mea.Delta)
			{
				_category = category;
				_item = item;
			}

			public Category Category
			{
				get
				{
					return _category;
				}
			}

			public Item Item
			{
				get
				{
					return _item;
				}
			}
		}

		public delegate void RightClickedHandler(RightClickedEventArgs e);
		// event definitions
		[Browsable(true), Category("CategorySelector"),
		Description("Event raised when the user right clicked.")]
		public event RightClickedHandler RightClicked;

		protected virtual void OnRightClicked(RightClickedEventArgs e)
		{
			if (RightClicked != null)
			{
				RightClicked(e);
			}
		}

		/// <summary>
		/// Same caching scheme as Category. Each setter except Tag clears the cache and notifies
		/// the selector through the parent category.
		/// </summary>
		public class Item
		{
			#region Structures

			/// <summary>
			/// YStart is the item's top in unscrolled content coordinates and is -1 while invalid.
			/// Image is its rendered bitmap in either the normal or the selected style.
			/// </summary>
			internal class InternalInfo
			{
				private bool _valid;
				private Image _image;

				public bool Valid
				{
					get
					{
						return _valid;
					}
				}

				public void SetValid()
				{
					_valid = true;
				}

				public Image Image
				{
					get
					{
						return _image;
					}
				}

				public void SetImage(Image image)
				{
					_image = image;
				}

				public int YStart
				{
					get
					{
						return _yStart;
					}
				}

				public void SetYStart(int yStart)
				{
					_yStart = yStart;
				}

				#region Implementation
				public void InvalidateAll()
				{
					_valid = false;
					_image = null;
					_yStart = -1;
				}

				private int _yStart = -1;
				#endregion
			}

			#endregion

			#region Member Variables

			private Category _parentCategory;
			private string _text;
			private string _description;
			private Image _image;
			private bool _visible;
			private object _tag;

			private InternalInfo _internalInfo = new InternalInfo();

			#endregion

			#region Public Interface

			public Category ParentCategory
			{
				get
				{
					return _parentCategory;
				}
			}

			public string Text
			{
				get
				{
					if (_text == null) { return ""; }
					return _text;
				}
				set
				{
					_text = value;
					_ItemHasChanged();
				}
			}

			public string Description
			{
				get
				{
					if (_description == null) { return ""; }
					return _description;
				}
				set
				{
					_description = value;
					_ItemHasChanged();
				}
			}

			public Image Image
			{
				get
				{
					return _image;
				}
				set
				{
					_image = value;
					_ItemHasChanged();
				}
			}

			public bool Visible
			{
				get
				{
					return _visible;
				}
				set
				{
					_visible = value;
					_ItemHasChanged();
				}
			}

			public object Tag
			{
				get
				{
					return _tag;
				}
				// Changing the tag does not invalidate, because the tag is never drawn.
				// GetItemByTag searches on it.
				set
				{
					_tag = value;
				}
			}

			#endregion

			/// <summary>
			/// A null parentCategory, or a category without a selector, only resets the local cache
			/// and notifies nobody.
			/// </summary>
			public Item(Category parentCategory, string text, string description, Image image, bool visible, object tag)
			{
				_parentCategory = parentCategory;
				_text = text;
				_description = description;
				_image = image;
				_visible = visible;
				_tag = tag;

				_ItemHasChanged();
			}

			#region ItemHasChanged Functions
			/// <summary>
			/// The whole control is invalidated because this item's new height can move every entry
			/// that follows it.
			/// </summary>
			private void _ItemHasChanged()
			{
				// invalidate internal stuff
				_InternalInfo.InvalidateAll();

				// notify the category selector that we changed
				if (_parentCategory != null && _parentCategory.ParentCategorySelector != null)
				{
					_parentCategory.ParentCategorySelector.ItemHasChanged(_parentCategory, this);
				}
			}
			#endregion

			#region Private Interface

			internal InternalInfo _InternalInfo
			{
				get
				{
					return _internalInfo;
				}
			}

			#endregion

			public override string ToString()
			{
				return String.Format("Item: \"{0}\"", _text);
			}
		}

		public class ItemsList : IEnumerable<Item>
		{
			Category _parentCategory;

			List<Item> _items = new List<Item>();

			public ItemsList(Category parentCategory)
			{
				_parentCategory = parentCategory;
			}

			public Item this[int index]
			{
				get
				{
					return _items[index];
				}
			}

			public int Count
			{
				get
				{
					return _items.Count;
				}
			}

			/// <summary>
			/// Convenience overload that stores a null tag, so GetItemByTag cannot find the item
			/// until Tag is set.
			/// </summary>
			public Item Add(string text, string description, Image image, bool visible)
			{
				return Add(text, description, image, visible, null);
			}

			/// <summary>
			/// Constructing the item already triggers the selector's invalidation, so no extra
			/// notification is needed after appending.
			/// </summary>
			public Item Add(string text, string description, Image image, bool visible, object tag)
			{
				Item item = new Item(_parentCategory, text, description, image, visible, tag);
				_items.Add(item);
				return item;
			}

			/// <summary>
			/// Removing items produces no per-item notification, so the selector is invalidated
			/// here explicitly to rebuild heights and offsets.
			/// </summary>
			public void Clear()
			{
				_items.Clear();

				// notify the category selector that the layout changed
				if (_parentCategory != null && _parentCategory.ParentCategorySelector != null)
				{
					_parentCategory.ParentCategorySelector.InvalidateAll();
				}
			}

			public void InvalidateAll()
			{
				foreach (Item item in _items)
				{
					item._InternalInfo.InvalidateAll();
				}
			}

			#region IEnumerable<CategorySelector.Item> Member

			IEnumerator<Item> IEnumerable<Item>.GetEnumerator()
			{
				foreach (Item item in _items)
				{
					yield return item;
				}
			}

			#endregion

			#region IEnumerable Member

			IEnumerator IEnumerable.GetEnumerator()
			{
				return ((IEnumerable<Item>)this).GetEnumerator();
			}

			#endregion

			public override string ToString()
			{
				return String.Format("Count = {0}", _items.Count);
			}
		}

		/// <summary>
		/// Short-lived helper created for each paint or layout update. Its brushes are built from
		/// the selector's colours at construction, so colour changes only show through a new
		/// Drawer. Each instance must be disposed to release its brushes.
		/// </summary>
		class Drawer : IDisposable
		{
			#region private structures
			/// <summary>
			/// Pixel positions inside one header bitmap. The defaults leave 5 pixels of spacing
			/// above and below the text.
			/// </summary>
			public class CategoryMeasurement
			{
				public SizeF TextStringSize;
				public int ImageLeft;
				public int ImageTop;
				public int TextLeft;
				public int TextTop;

				public int Width = 1;
				public int Height = 1;

				public int TopSpacing = 5;
				public int BottomSpacing = 5;
			}

			/// <summary>
			/// TextWidth is the wrap width for the description. DescriptionTop sits directly below
			/// the item text.
			/// </summary>
			public class ItemMeasurement
			{
				public SizeF TextStringSize;
				public SizeF DescriptionStringSize;
				public int TextWidth;
				public int TextLeft;
				public int TextTop;
				public int DescriptionTop;
				public int ImageLeft;
				public int ImageTop;

				public int Width = 1;
				public int Height = 1;

				public int TopSpacing = 5;
				public int BottomSpacing = 5;
			}
			#endregion

			#region private member variables
			private CategorySelector _categorySelector;

			/// <summary>
			/// Non-null only when the Drawer created its own Graphics. Dispose uses it to decide
			/// whether it owns _graphics.
			/// </summary>
			private Bitmap _emptyBitmap;
			private Graphics _graphics;

			private Brush _categoryTextBrush;
			private Brush _itemTextBrush;
			private Brush _itemDescriptionBrush;
			private Brush _itemBackgroundBrush;
			private Brush _itemSelectedBackgroundBrush;
			private Brush _selectedItemTextBrush;
			private Brush _selectedItemDescriptionBrush;
			private Brush _selectedItemBackgroundBrush;
			private Brush _hooverBrush;
			#endregion

			/// <summary>
			/// With a null graphics, a 1x1 bitmap supplies a Graphics that is used only for
			/// MeasureString during layout, outside a paint.
			/// </summary>
			public Drawer(CategorySelector categorySelector, Graphics graphics)
			{
				_categorySelector = categorySelector;

				_emptyBitmap = null;
				_graphics = graphics;
				if (_graphics == null)
				{
					_emptyBitmap = new Bitmap(1, 1);
					_graphics = Graphics.FromImage(_emptyBitmap);
				}

				_categoryTextBrush = new SolidBrush(_categorySelector.CategoryTextColor);
				_itemTextBrush = new SolidBrush(_categorySelector.ItemTextColor);
				_itemDescriptionBrush = new SolidBrush(_categorySelector.ItemDescriptionColor);
				_itemBackgroundBrush = new SolidBrush(_categorySelector.ItemBackgroundColor);
				_itemSelectedBackgroundBrush = new SolidBrush(_categorySelector.SelectedItemBackgroundColor);
				_selectedItemTextBrush = new SolidBrush(_categorySelector.SelectedItemTextColor);
				_selectedItemDescriptionBrush = new SolidBrush(_categorySelector.SelectedItemDescriptionColor);
				_selectedItemBackgroundBrush = new SolidBrush(_categorySelector.SelectedItemBackgroundColor);
				// HooverTransparency is used as the alpha channel of HooverColor. Its setter
				// clamps it to 0..255, so Color.FromArgb accepts it.
				_hooverBrush = new SolidBrush(Color.FromArgb(_categorySelector._hooverTransparency, _categorySelector._hooverColor));
			}

			public Drawer(CategorySelector categorySelector): this(categorySelector, null)
			{
			}

			#region IDisposable Member

			/// <summary>
			/// A Graphics passed in by OnPaint belongs to the caller, so it is disposed only when
			/// this Drawer created it.
			/// </summary>
			public void Dispose()
			{
				if (_emptyBitmap != null)
				{
					_graphics.Dispose();
					_emptyBitmap.Dispose();
				}

				_categoryTextBrush.Dispose();
				_itemTextBrush.Dispose();
				_itemDescriptionBrush.Dispose();
				_itemBackgroundBrush.Dispose();
				_itemSelectedBackgroundBrush.Dispose();
				_selectedItemTextBrush.Dispose();
				_selectedItemDescriptionBrush.Dispose();
				_selectedItemBackgroundBrush.Dispose();
				_hooverBrush.Dispose();
			}

			#endregion

			public void Draw()
			{
				// Layout runs first so every visible entry has a bitmap and a YStart. The loop
				// below dereferences Image without null checks.
				UpdateInternalData();

				// AutoScrollPosition.Y is zero or negative once scrolled down, so this moves
				// content up. For example, YStart 300 with scroll -120 is drawn at client y 180.
				_graphics.TranslateTransform(0, _categorySelector._ScrollPos);

				// A disabled control draws every bitmap through grayscale attributes and shows no
				// hover overlay.
				ImageAttributes imageAttributes = (_categorySelector.Enabled ? new ImageAttributes() : ImageHelper.GetGrayscaleImageAttributes());

				foreach (Category category in _categorySelector.Categories)
				{
					if (category.Visible)
					{
						Category.InternalInfo iiCategory = category._InternalInfo;
						_graphics.DrawImage(iiCategory.Image, new Rectangle(0, iiCategory.YStart, iiCategory.Image.Width, iiCategory.Image.Height),
							                0, 0, iiCategory.Image.Width, iiCategory.Image.Height, GraphicsUnit.Pixel, imageAttributes);
						if (category == _categorySelector._hooveredCategory && _categorySelector.Enabled)
						{
							_graphics.FillRectangle(_hooverBrush, 0, iiCategory.YStart, iiCategory.Image.Width, iiCategory.Image.Height);
						}
						// Collapsed categories draw only their header; their items keep cached
						// bitmaps but are skipped.
						if (category.Expanded)
						{
							foreach (Item item in category.Items)
							{
								if (item.Visible)
								{
									Item.InternalInfo iiItem = item._InternalInfo;
									_graphics.DrawImage(iiItem.Image, new Rectangle(0, iiItem.YStart, iiItem.Image.Width, iiItem.Image.Height),
														0, 0, iiItem.Image.Width, iiItem.Image.Height, GraphicsUnit.Pixel, imageAttributes);
									if (item == _categorySelector._hooveredItem && _categorySelector.Enabled)
									{
										_graphics.FillRectangle(_hooverBrush, 0, iiItem.YStart, iiItem.Image.Width, iiItem.Image.Height);
									}
								}
							}
						}
					}
				}
			}

			/// <summary>
			/// Walks categories and items in display order with a running y cursor. Invalid entries
			/// get a new bitmap and YStart = cursor; valid ones keep theirs. The cursor grows by
			/// each visible header, each visible item of a visible expanded category, and
			/// CategorySpacing after each visible category. Example: header 27, items 40 and 30,
			/// spacing 1 give header 0, items 27 and 67, next header 98.
			/// </summary>
			public void UpdateInternalData()
			{
				int currentYPos = 0;					// incremental y position (used to calc item positions)

				foreach (Category category in _categorySelector.Categories)
				{
					if (!category._InternalInfo.Valid)
					{
						category._InternalInfo.SetImage(DrawCategoryHeader(category));
						category._InternalInfo.SetYStart(currentYPos);
						category._InternalInfo.SetValid();
					}

					if (category.Visible)
					{
						currentYPos += category._InternalInfo.Image.Height;
					}
					
					// Items of hidden or collapsed categories are still rendered and positioned,
					// but they do not advance the cursor. Their YStart therefore equals that of
					// the next visible entry.
					foreach (Item item in category.Items)
					{
						if (!item._InternalInfo.Valid)
						{
							item._InternalInfo.SetImage(DrawItem(item));
							item._InternalInfo.SetYStart(currentYPos);
							item._InternalInfo.SetValid();
						}

						if (category.Expanded && category.Visible && item.Visible)
						{
							currentYPos += item._InternalInfo.Image.Height;
						}
					}

					if (category.Visible)
					{
						currentYPos += _categorySelector.CategorySpacing;
					}
				}

				// The total becomes the scrollable height, with width 0 so no horizontal range.
				// Changing it can show or hide the scrollbar and so change DisplayRectangle.Width,
				// which measurement uses. Another pass follows, and recursion stops once a pass
				// computes the stored total.
				if (_categorySelector.AutoScrollMinSize.Height != currentYPos)
				{
					_categorySelector.AutoScrollMinSize = new Size(0, currentYPos);
					UpdateInternalData();
				}
			}

			/// <summary>
			/// Example: text height 16.2 rounds up to 17, giving height 5+17+5 = 27. A 32x32 image
			/// with ImageIndention 5 raises the height to 42, centres the image at ImageTop
			/// (42-32)/2 = 5 and moves TextLeft to 5+32+5 = 42. TextTop stays 5.
			/// </summary>
			public CategoryMeasurement MeasureCategory(Category category)
			{
				CategoryMeasurement result = new CategoryMeasurement();
				
				// Every header bitmap spans the full display width, which is why a resize must
				// re-render everything.
				result.Width = _categorySelector.DisplayRectangle.Width;

				result.TextStringSize = _graphics.MeasureString(category.Text, _categorySelector.CategoryTextFont);

				result.TextLeft = _categorySelector.CategoryIndentation;
				result.TextTop = result.TopSpacing;

				result.Height = result.TopSpacing + (int)Math.Ceiling(result.TextStringSize.Height) + result.BottomSpacing;

				if (category.Image != null)
				{
					result.ImageLeft = result.TextLeft;
					result.TextLeft += category.Image.Width + _categorySelector.ImageIndention;

					// The header must fit the image with ImageIndention pixels above and below it.
					result.Height = Math.Max(result.Height, 2 * _categorySelector.ImageIndention + category.Image.Height);
					result.ImageTop = (result.Height - category.Image.Height) / 2;
				}

				return result;
			}
			
			public Image DrawCategoryHeader(Category category)
			{
				CategoryMeasurement cm = MeasureCategory(category);
				Bitmap categoryBitmap = new Bitmap(cm.Width, cm.Height);
				Graphics g = Graphics.FromImage(categoryBitmap);

				// paint background gradient
				g.SmoothingMode = SmoothingMode.Default;
				Rectangle bgr = new Rectangle(0, 0, categoryBitmap.Width, categoryBitmap.Height);
				Brush bgb = new LinearGradientBrush(bgr, _categorySelector.CategoryBackgroundColor1,
					_categorySelector.CategoryBackgroundColor2, LinearGradientMode.Vertical);
				g.FillRectangle(bgb, bgr);
				bgb.Dispose();

				// draw texts
				g.SmoothingMode = SmoothingMode.AntiAlias;

				if (category.Image != null)
				{
					g.DrawImage(category.Image, new Rectangle(cm.ImageLeft, cm.ImageTop, category.Image.Size.Width, category.Image.Size.Height));
				}

				g.DrawString(category.Text, _categorySelector.CategoryTextFont, _categoryTextBrush, cm.TextLeft, cm.TextTop);

				// clean up
				g.Dispose();
				return categoryBitmap;
			}

			public ItemMeasurement MeasureItem(Item item)
			{
				// The selected item is measured with the selected fonts, so its height can differ
				// from the normal style.
				if (item == _categorySelector._selectedItem)
				{
					return MeasureSelectedItem(item);
				}

				ItemMeasurement im = new ItemMeasurement();

				im.Width = _categorySelector.DisplayRectangle.Width;

				im.TextLeft = _categorySelector.ItemIndentation;
				if (item.Image != null)
				{
					im.ImageLeft = im.TextLeft;
					im.TextLeft += item.Image.Width + _categorySelector.ImageIndention;
				}
				// The wrap width is everything right of the text start, but never below
				// ItemMinDescriptionWidth. Example: width 250, indentation 8, 16-pixel image,
				// ImageIndention 5 give TextLeft 29 and TextWidth 221. At width 60, TextWidth
				// would be 31 and is raised to 50.
				im.TextWidth = _categorySelector.DisplayRectangle.Width - im.TextLeft;
				if (im.TextWidth < _categorySelector.ItemMinDescriptionWidth) { im.TextWidth = _categorySelector.ItemMinDescriptionWidth; }

				im.TextStringSize = _graphics.MeasureString(item.Text, _categorySelector.ItemTextFont);
				// An empty description leaves DescriptionStringSize at (0,0), so it adds nothing
				// to the height.
				if (item.Description.Length > 0)
				{
					im.DescriptionStringSize = _graphics.MeasureString(item.Description, _categorySelector.ItemDescriptionFont, im.TextWidth);
				}

				// Example: spacing 5, text 17, description 26 (two wrapped lines) gives height
				// 5+17+26+5 = 53.
				im.Height = im.TopSpacing + (int)Math.Ceiling(im.TextStringSize.Height)
					+ (int)Math.Ceiling(im.DescriptionStringSize.Height) + im.BottomSpacing;

				im.TextTop = im.TopSpacing;
				im.DescriptionTop = im.TextTop + (int)Math.Ceiling(im.TextStringSize.Height);

				if (item.Image != null)
				{
					im.Height = Math.Max(im.Height, 2 * _categorySelector.ImageIndention + item.Image.Height);
					im.ImageTop = (im.Height - item.Image.Height) / 2;
				}

				return im;
			}

			public Image DrawItem(Item item)
			{
				// Same dispatch as MeasureItem, so measuring and drawing always use one style for
				// a given item.
				if (item == _categorySelector._selectedItem)
				{
					return DrawSelectedItem(item);
				}

				ItemMeasurement im = MeasureItem(item);

				Bitmap itemBitmap = new Bitmap(im.Width, im.Height);
				Graphics g = Graphics.FromImage(itemBitmap);

				// paint background
				g.SmoothingMode = SmoothingMode.Default;
				// The background fills the whole bitmap; a 1-pixel separator line is then drawn
				// along the top edge.
				g.FillRectangle(_itemBackgroundBrush, 0, 0, itemBitmap.Width, itemBitmap.Height);
				// The gradient covers the left half, and TileFlipX mirrors it into the right half.
				// The line runs from the background colour at both edges to the separator colour
				// in the middle.
				LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, itemBitmap.Width / 2, 1),
					_categorySelector.ItemBackgroundColor, _categorySelector.ItemSeperatorColor, LinearGradientMode.Horizontal);
				lgb.WrapMode = WrapMode.TileFlipX;
				g.FillRectangle(lgb, new Rectangle(0, 0, itemBitmap.Width, 1));
				lgb.Dispose();

				// draw texts
				g.SmoothingMode = SmoothingMode.AntiAlias;

				if (item.Image != null)
				{
					g.DrawImage(item.Image, new Rectangle(im.ImageLeft, im.ImageTop, item.Image.Size.Width, item.Image.Size.Height));
				}

				g.DrawString(item.Text, _categorySelector.ItemTextFont, _itemTextBrush, im.TextLeft, im.TextTop);
				// Drawing into the measured rectangle makes the description wrap at the same
				// points that the height was computed from.
				g.DrawString(item.Description, _categorySelector.ItemDescriptionFont, _itemDescriptionBrush,
					new RectangleF(im.TextLeft, im.DescriptionTop, im.DescriptionStringSize.Width, im.DescriptionStringSize.Height));

				// clean up
				g.Dispose();
				return itemBitmap;
			}

			/// <summary>
			/// Same layout rules as MeasureItem, but text and description are measured with the
			/// selected fonts.
			/// </summary>
			public ItemMeasurement MeasureSelectedItem(Item item)
			{
				ItemMeasurement im = new ItemMeasurement();

				im.Width = _categorySelector.DisplayRectangle.Width;

				im.TextLeft = _categorySelector.ItemIndentation;
				if (item.Image != null)
				{
					im.ImageLeft = im.TextLeft;
					im.TextLeft += item.Image.Width + _categorySelector.ImageIndention;
				}
				im.TextWidth = _categorySelector.DisplayRectangle.Width - im.TextLeft;
				if (im.TextWidth < _categorySelector.ItemMinDescriptionWidth) { im.TextWidth = _categorySelector.ItemMinDescriptionWidth; }

				im.TextStringSize = _graphics.MeasureString(item.Text, _categorySelector.SelectedItemTextFont);
				if (item.Description.Length > 0)
				{
					im.DescriptionStringSize = _graphics.MeasureString(item.Description, _categorySelector.SelectedItemDescriptionFont, im.TextWidth);
				}

				im.Height = im.TopSpacing + (int)Math.Ceiling(im.TextStringSize.Height)
					+ (int)Math.Ceiling(im.DescriptionStringSize.Height) + im.BottomSpacing;

				im.TextTop = im.TopSpacing;
				im.DescriptionTop = im.TextTop + (int)Math.Ceiling(im.TextStringSize.Height);

				if (item.Image != null)
				{
					im.Height = Math.Max(im.Height, 2 * _categorySelector.ImageIndention + item.Image.Height);
					im.ImageTop = (im.Height - item.Image.Height) / 2;
				}

				return im;
			}

			/// <summary>
			/// Uses the selected background, text and description brushes and fonts. The separator
			/// line still blends ItemBackgroundColor into ItemSeperatorColor.
			/// </summary>
			public Image DrawSelectedItem(Item item)
			{
				ItemMeasurement im = MeasureSelectedItem(item);

				Bitmap itemBitmap = new Bitmap(im.Width, im.Height);
				Graphics g = Graphics.FromImage(itemBitmap);

				// paint background
				g.SmoothingMode = SmoothingMode.Default;
				g.FillRectangle(_selectedItemBackgroundBrush, 0, 0, itemBitmap.Width, itemBitmap.Height);
				LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, itemBitmap.Width / 2, 1),
					_categorySelector.ItemBackgroundColor, _categorySelector.ItemSeperatorColor, LinearGradientMode.Horizontal);
				lgb.WrapMode = WrapMode.TileFlipX;
				g.FillRectangle(lgb, new Rectangle(0, 0, itemBitmap.Width, 1));
				lgb.Dispose();

				// draw texts
				g.SmoothingMode = SmoothingMode.AntiAlias;

				if (item.Image != null)
				{
					g.DrawImage(item.Image, new Rectangle(im.ImageLeft, im.ImageTop, item.Image.Size.Width, item.Image.Size.Height));
				}

				g.DrawString(item.Text, _categorySelector.SelectedItemTextFont, _selectedItemTextBrush, im.TextLeft, im.TextTop);
				g.DrawString(item.Description, _categorySelector.SelectedItemDescriptionFont, _selectedItemDescriptionBrush, 
					new RectangleF(im.TextLeft, im.DescriptionTop, im.DescriptionStringSize.Width, im.DescriptionStringSize.Height));

				// clean up
				g.Dispose();
				return itemBitmap;
			}
		}

		#region Private Definitions

		private CategorySelector.CategoriesList _categories;

		/// <summary>
		/// Defaults for appearance properties; each matching setter invalidates every cached
		/// bitmap.
		/// </summary>
		private Font _categoryTextFont = new Font("Tahoma", 10, FontStyle.Bold);
		private Color _categoryTextColor = Color.Navy;
		private Color _categoryBackgroundColor1 = SystemColors.ControlLightLight;
		private Color _categoryBackgroundColor2 = Color.LightSteelBlue;

		private Font _itemTextFont = new Font("Tahoma", 10, FontStyle.Bold);
		private Color _itemTextColor = Color.Black;
		private Font _itemDescriptionFont = new Font("Tahoma", 8.25f);
		private Color _itemDescriptionColor = Color.DarkGray;
		private Color _itemBackgroundColor = Color.White;
		private Color _itemSeperatorColor = Color.LightSteelBlue;
		private Font _selectedItemTextFont = new Font("Tahoma", 10, FontStyle.Bold);
		private Color _selectedItemTextColor = Color.Navy;
		private Font _selectedItemDescriptionFont = new Font("Tahoma", 8.25f);
		private Color _selectedItemDescriptionColor = Color.Navy;
		private Color _selectedItemBackgroundColor = Color.DarkGray;

		private Color _hooverColor = Color.LightSteelBlue;
		/// <summary>
		/// Alpha of the hover overlay, kept in 0..255 by HooverTransparency.
		/// </summary>
		private int _hooverTransparency = 85;

		private int _categorySpacing = 1;
		private int _categoryIndentation = 5;
		private int _itemIndentation = 8;
		private int _itemMinDescriptionWidth = 50;
		private int _imageIndention = 5;
		#endregion

		#region Definitions

		public CategorySelector()
		{
			_categories = new CategoriesList(this);

			#region default init
			// Painting composes many bitmaps per frame; double buffering shows the result at once
			// rather than piece by piece.
			DoubleBuffered = true;

			Size = new Size(250, 350);
			// Scrolling range comes from AutoScrollMinSize, which Drawer.UpdateInternalData sets.
			AutoScroll = true;

			// dummy data for designer/debug
			if (DesignTime.InDesignTime)
			{
				// Sample content is added only when DesignTime.InDesignTime reports design mode.
				// One item is selected and one set as hovered so the designer shows every style.
				CategorySelector.Category c1 = _categories.Add("Category 1", null, true, true);
				c1.Items.Add("Item 1 Name", "Detailed Item Description.", null, true);
				c1.Items.Add("Item 2 Name", "Detailed Item Description.", null, true);
				c1.Items.Add("Item 3 Without Description", "", null, true);
				CategorySelector.Category c2 = _categories.Add("Category 2", null, true, true);
				c2.Items.Add("Item 1 Name", "Detailed Item Description.", null, true);
				this.SelectedItem = c2.Items.Add("Selected Item", "Selected Item Description.", null, true);
				c2.Items.Add("Item 3 Name", "Detailed Item Description.", null, true);
				_hooveredItem = c2.Items.Add("Hoovered Item", "Hoovered Item Description.", null, true);
			}
			#endregion
		}

		[Browsable(false)]
		public CategorySelector.CategoriesList Categories
		{
			get
			{
				return _categories;
			}
		}
		#endregion

		#region public methods

		// This call is required to invalidate all elements in all categories, for example when the size (width) changed.
		// Note: Invalidating all elements wil invalidate all the images, so call UpdateInternalData after invalidating!
		// There is no need for calling InvalidateAll after setting properties of CatogoryList, as they are already called
		// in the properties' setters.
		public void InvalidateAll()
		{
			// invalidate all categories
			_categories.InvalidateAll();

			// Schedules a repaint; OnPaint rebuilds the cleared caches through the Drawer.
			Invalidate();
		}

		/// <summary>
		/// Arguments are ignored; any change can shift the offsets of every later entry, so
		/// everything is invalidated.
		/// </summary>
		public void CategoryHasChanged(Category category)
		{
			// invalidate all elements, including the given category
			InvalidateAll();
		}

		public void ItemHasChanged(Category category, Item item)
		{
			// invalidate all element, including the given item
			InvalidateAll();
		}
		#endregion

		#region Overridden Events

		/// <summary>
		/// Bitmap widths come from DisplayRectangle.Width, so every entry must be re-rendered after
		/// a size change.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// invalidates all..
			InvalidateAll();
		}

		/// <summary>
		/// Cached offsets are in unscrolled coordinates and the scroll shift is applied in Draw, so
		/// a repaint is enough.
		/// </summary>
		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);

			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// draw.
			Drawer drawer = new Drawer(this, e.Graphics);
			drawer.Draw();
			drawer.Dispose();
		}
		#endregion

		#region Internal Methods

		/// <summary>
		/// True as soon as any item or category has an invalid cache.
		/// </summary>
		protected bool _IsUpdateNecessary()
		{
			// test for invalid items or categories
			foreach (Category category in _categories)
			{
				foreach (Item item in category.Items)
				{
					if (!item._InternalInfo.Valid)
					{
						return true;
					}
				}

				if (!category._InternalInfo.Valid)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Rebuilds the layout immediately with a measure-only Drawer. FindElementAt and
		/// EnsureVisibility can then use current offsets without waiting for a paint.
		/// </summary>
		protected void UpdateInternalData()
		{
			if (!_IsUpdateNecessary()) { return; }

			Drawer drawer = new Drawer(this);
			drawer.UpdateInternalData();
			drawer.Dispose();
		}

		#endregion

		#region Scrolling-Support Methods

		/// <summary>
		/// The getter is zero or negative; the setter takes the positive distance scrolled down.
		/// </summary>
		private int _ScrollPos
		{
			get
			{
				return AutoScrollPosition.Y;
			}
			set
			{
				AutoScrollPosition = new Point(0, value);
			}
		}

		public void EnsureVisibility(Category category)
		{
			// invalid internal data
			if (!category._InternalInfo.Valid) { return; }

			// too much scrolled down!
			if (category._InternalInfo.YStart + _ScrollPos < 0)
			{
				// The header's top is above the visible area, so it is scrolled to the top.
				// Example: YStart 300 with ScrollPos -350 gives -50, so it scrolls to 300.
				_ScrollPos = category._InternalInfo.YStart;
				Invalidate();
				return;
			}

			// calc max Y-value
			int maxY = 0;
			// maxY is the bottom of the lowest item, hidden ones included. With no items it stays
			// 0 and only the header test can scroll.
			foreach (Item item in category.Items)
			{
				if (item._InternalInfo.YStart + item._InternalInfo.Image.Height > maxY)
				{
					maxY = item._InternalInfo.YStart + item._InternalInfo.Image.Height;
				}
			}

			// too much scrolled up!
			if (maxY + _ScrollPos > Height)
			{
				// Aligns the lowest item's bottom with the control's Height. Example: maxY 500,
				// Height 350, ScrollPos -100 gives 400 > 350, so it scrolls to 150.
				_ScrollPos = maxY - Height;
				Invalidate();
			}
		}

		public void EnsureVisibility(Item item)
		{
			// Expanding changes the layout, so it is rebuilt synchronously before YStart is read
			// below.
			if (!item.ParentCategory.Expanded)
			{
				item.ParentCategory.Expanded = true;

				// internal data will have been changed by setting Expanded to true => invalidate internal data
				InvalidateAll();

				// update internal data
				UpdateInternalData();
			}

			// invalid internal data
			if (!item._InternalInfo.Valid) { return; }

			// The top test wins. An item taller than the control is aligned at its top, not its
			// bottom.
			if (item._InternalInfo.YStart + _ScrollPos < 0)
			{
				_ScrollPos = item._InternalInfo.YStart;
				Invalidate();
				return;
			}

			if (item._InternalInfo.YStart + item._InternalInfo.Image.Height + _ScrollPos > Height)
			{
				_ScrollPos = item._InternalInfo.YStart + item._InternalInfo.Image.Height - Height;
				Invalidate();
			}
		}
		#endregion

		#region utility functions

		/// <summary>
		/// Finds the category or item at the given position.
		/// </summary>
		/// <param name="x">The x-position in client coordinates.</param>
		/// <param name="y">the y-position in client coordinates.</param>
		/// <returns>A <see cref="Category"/>, <see cref="Item"/> or null.</returns>
		public object FindElementAt(int x, int y)
		{
			// Converts client y to content y. Scrolled 100 down, ScrollPos is -100 and a click at
			// y 10 becomes 110. The x coordinate is not used.
			y -= _ScrollPos;

			UpdateInternalData();

			foreach (Category category in _categories)
			{
				if (category.Visible)
				{
					// Headers are tested before their items. Hidden categories with all their
					// items, hidden items, and items of collapsed categories are skipped.
					if (y >= category._InternalInfo.YStart && y < category._InternalInfo.YStart + category._InternalInfo.Image.Height)
					{
						return category;
					}

					if (category.Expanded)
					{
						foreach (Item item in category.Items)
						{
							if (item.Visible && y >= item._InternalInfo.YStart && y < item._InternalInfo.YStart + item._InternalInfo.Image.Height)
							{
								return item;
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Finds the category or item at the given position.
		/// </summary>
		/// <param name="x">The x-position in client coordinates</param>
		/// <param name="y">The y-position in client coordinates</param>
		/// <param name="category">The category at the given position, or null.</param>
		/// <param name="item">The item at the given position, or null.</param>
		public void FindElementAt(int x, int y, out Category category, out Item item)
		{
			object o = FindElementAt(x, y);

			category = o as Category;
			item = o as Item;
		}
		#endregion

		#region events
		/// <summary>
		/// Clears hover state so Draw stops painting the overlay, repainting only if something was
		/// hovered.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			if (_hooveredCategory != null || _hooveredItem != null)
			{
				_hooveredCategory = null;
				_hooveredItem = null;
				Invalidate();
			}

			base.OnMouseLeave(e);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			Category category = null;
			Item item = null;
			object o = FindElementAt(e.X, e.Y);

			category = o as Category;
			item = o as Item;

			// Repaints only when the hovered element changes, not on every mouse move.
			if (category != _hooveredCategory || item != _hooveredItem)
			{
				_hooveredCategory = category;
				_hooveredItem = item;
				Invalidate();
			}

			base.OnMouseMove(e);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			Category category;
			Item item;

			FindElementAt(e.X, e.Y, out category, out item);

			if (e.Button == MouseButtons.Left)
			{
				if (category != null)
				{
					// The rebuild right after toggling gives EnsureVisibility valid offsets;
					// otherwise it would return without scrolling.
					category.Expanded = !category.Expanded;

					InvalidateAll();
					UpdateInternalData();

					EnsureVisibility(category);
				}

				if (item != null)
				{
					EnsureVisibility(item);
					
					// Clicking the already selected item only scrolls it into view and raises no
					// event.
					if (item != SelectedItem)
					{
						SelectedItem = item;
						OnItemClicked(new ItemClickedEventArgs(item));
					}
				}
			}
			else if (e.Button == MouseButtons.Right)
			{
				// Reports the element under the pointer, or none, without changing selection or
				// expansion.
				OnRightClicked(new RightClickedEventArgs(e, category, item));
			}

			// focus hovered control
			if (CanFocus)
			{
				Focus();
			}

			base.OnMouseClick(e);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// Quarters the wheel delta before the base scroll handling: a notch of 120 becomes 30.
			MouseEventArgs mwea = new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta / 4); 
			base.OnMouseWheel(mwea);
        }
#endregion

		/// <summary>
		/// Compared by reference in MeasureItem and DrawItem to pick the selected style.
		/// </summary>
		private Item _selectedItem;
		/// <summary>
		/// Set by OnMouseMove, cleared by OnMouseLeave and read by Draw for the hover overlay.
		/// </summary>
		private Category _hooveredCategory;
		private Item _hooveredItem;
 
 
		#region property hides

		[Browsable(false)]
		public Item SelectedItem
		{
			get
			{
				return _selectedItem;
			}
			set
			{
				// A null value clears the selection without scrolling. Everything is then
				// invalidated because the old and new selected items render with different fonts,
				// colours and possibly heights.
				_selectedItem = value;

				if (_selectedItem != null)
				{
					EnsureVisibility(_selectedItem);
				}

				InvalidateAll();
			}
		}

		[Browsable(false)]
		public new Font Font
		{
			// Hidden from the designer: the getter returns a fixed value and the setter discards
			// input. Text uses the dedicated font properties.
			get
			{
				return null; // unused
			}
			set
			{
				// do nothing
			}
		}

		[Browsable(false)]
		public new Color ForeColor
		{
			get
			{
				return Color.Black; // unused
			}
			set
			{
				// do nothing
			}
		}

		[Browsable(false)]
		public new String Text
		{
			get
			{
				return null; // unused
			}
			set
			{
				// do nothing
			}
		}

		[Browsable(true), DefaultValue(true)]
		public override bool AutoScroll
		{
			get
			{
				return base.AutoScroll;
			}
			set
			{
				base.AutoScroll = value;
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The font used for category headline texts"),
		DefaultValue(typeof(Font), "Tahoma, 10pt, style=Bold")]
		public Font CategoryTextFont
		{
			get
			{
				return _categoryTextFont;
			}
			set
			{
				// Like every appearance setter below, this invalidates all caches because the
				// existing bitmaps were drawn with the old value.
				_categoryTextFont = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The color used for category headlines."),
		DefaultValue(typeof(Color), "Navy")]
		public Color CategoryTextColor
		{
			get
			{
				return _categoryTextColor;
			}
			set
			{
				_categoryTextColor = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The upper background color used for the category headlines."),
		DefaultValue(typeof(Color), "ControlLightLight")]
		public Color CategoryBackgroundColor1
		{
			get
			{
				return _categoryBackgroundColor1;
			}
			set
			{
				_categoryBackgroundColor1 = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The lower background color used for the category headlines."),
		DefaultValue(typeof(Color), "LightSteelBlue")]
		public Color CategoryBackgroundColor2
		{
			get
			{
				return _categoryBackgroundColor2;
			}
			set
			{
				_categoryBackgroundColor2 = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The font used for displaying items in the categories."),
		DefaultValue(typeof(Font), "Tahoma, 10pt, style=Bold")]
		public Font ItemTextFont
		{
			get
			{
				return _itemTextFont;
			}
			set
			{
				_itemTextFont = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The color used for items in categories."),
		DefaultValue(typeof(Color), "Black")]
		public Color ItemTextColor
		{
			get
			{
				return _itemTextColor;
			}
			set
			{
				_itemTextColor = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The font used for the description text below the item text."),
		DefaultValue(typeof(Font), "Tahoma, 8.25pt")]
		public Font ItemDescriptionFont
		{
			get
			{
				return _itemDescriptionFont;
			}
			set
			{
				_itemDescriptionFont = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The color used for the description text below the item text."),
		DefaultValue(typeof(Color), "DarkGray")]

		public Color ItemDescriptionColor
		{
			get
			{
				return _itemDescriptionColor;
			}
			set
			{
				_itemDescriptionColor = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The background color for unselected and unhovered items in categories."),
		DefaultValue(typeof(Color), "White")]
		public Color ItemBackgroundColor
		{
			get
			{
				return _itemBackgroundColor;
			}
			set
			{
				_itemBackgroundColor = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The middle color of the seperator line between items."),
		DefaultValue(typeof(Color), "LightSteelBlue")]
		public Color ItemSeperatorColor
		{
			get
			{
				return _itemSeperatorColor;
			}
			set
			{
				_itemSeperatorColor = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The font used for the selected item"),
		DefaultValue(typeof(Font), "Tahoma, 10pt, style=Bold")]
		public Font SelectedItemTextFont
		{
			get
			{
				return _selectedItemTextFont;
			}
			set
			{
				_selectedItemTextFont = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The color of the text of the selected item."),
		DefaultValue(typeof(Color), "Navy")]
		public Color SelectedItemTextColor
		{
			get
			{
				return _selectedItemTextColor;
			}
			set
			{
				_selectedItemTextColor = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The font used for the description below the item text of the selected item."),
		DefaultValue(typeof(Font), "Tahoma, 8.25pt")]
		public Font SelectedItemDescriptionFont
		{
			get
			{
				return _selectedItemDescriptionFont;
			}
			set
			{
				_selectedItemDescriptionFont = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The color used for the description below the item text of the selected item."),
		DefaultValue(typeof(Color), "Navy")]
		public Color SelectedItemDescriptionColor
		{
			get
			{
				return _selectedItemDescriptionColor;
			}
			set
			{
				_selectedItemDescriptionColor = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The background color of the selected item."),
		DefaultValue(typeof(Color), "DarkGray")]
		public Color SelectedItemBackgroundColor
		{
			get
			{
				return _selectedItemBackgroundColor;
			}
			set
			{
				_selectedItemBackgroundColor = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The background color of the currently hoovered item."),
		DefaultValue(typeof(Color), "LightSteelBlue")]
		public Color HooverColor
		{
			get
			{
				return _hooverColor;
			}
			set
			{
				_hooverColor = value;
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The hoover background color's transparency level (between 0 = no transparency to 255 = full transparency)."),
		DefaultValue(85)]
		public int HooverTransparency
		{
			get
			{
				return _hooverTransparency;
			}
			set
			{
				_hooverTransparency = value;
				// Clamped so Color.FromArgb in the Drawer always receives a legal alpha.
				if (_hooverTransparency < 0) { _hooverTransparency = 0; }
				if (_hooverTransparency > 255) { _hooverTransparency = 255; }
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The number of pixels used for spacing between categories."),
		DefaultValue(1)]
		public int CategorySpacing
		{
			get
			{
				return _categorySpacing;
			}
			set
			{
				_categorySpacing = value;
				// Negative spacing is stored as 0, so categories never overlap.
				if (_categorySpacing < 0) { _categorySpacing = 0; }
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The number of pixels used for indentation of category names."),
		DefaultValue(5)]
		public int CategoryIndentation
		{
			get
			{
				return _categoryIndentation;
			}
			set
			{
				_categoryIndentation = value;
				if (_categoryIndentation < 0) { _categoryIndentation = 0; }
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The number of pixels used for indentation of item texts."),
		DefaultValue(12)]
		public int ItemIndentation
		{
			get
			{
				return _itemIndentation;
			}
			set
			{
				_itemIndentation = value;
				if (_itemIndentation < 0) { _itemIndentation = 0; }
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The minimum width for item description texts."),
		DefaultValue(50)]
		public int ItemMinDescriptionWidth
		{
			get
			{
				return _itemMinDescriptionWidth;
			}
			set
			{
				_itemMinDescriptionWidth = value;
				if (_itemMinDescriptionWidth < 0) { _itemMinDescriptionWidth = 0; }
				InvalidateAll();
			}
		}

		[Browsable(true), Category("CategorySelector"),
		Description("The number of pixels used for indentation of images in category names or item texts."),
		DefaultValue(5)]
		public int ImageIndention
		{
			get
			{
				return _imageIndention;
			}
			set
			{
				_imageIndention = value;
				if (_imageIndention < 0) { _imageIndention = 0; }
				InvalidateAll();
			}
		}
		#endregion
	}
}
